/*
 * Returns in R0 the halfword at offset 22 of the 28-byte entry for the index in R0. The table base
 * is read from offset 796 of the structure whose pointer is stored at 41864236u. For index 1 the
 * entry starts at base + 28 and the halfword is read at base + 50.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Stores;
using static RecompiledFuncs.ARM7.Funcs.Original;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
        
        public static partial class Original {
                
                [MethodImpl(MethodImplOptions.AggressiveOptimization)]
                public static void FUN_027ECC10(RecompContext ctx) {
                        NoteEntry(41864208u);
                        uint r14_func_return = ctx.R14 & 4294967294u;
                        Scheduler.Cycles += 36;
                        NoteBlock(ctx, 41864208u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                                HandleEvents(ctx, 41864208u);
                        ctx.R2 = Word(41864236u);
                        ctx.R1 = 28u;
                        ctx.R2 = Word(ctx.R2);
                        ctx.R2 = Word(ctx.R2 + 796);
                        // Two cycles are added on top of the multiply cost that CPUTiming.Multiply
                        // reports for the constant 28.
                        Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                        uint temp160_ = ctx.R0 * ctx.R1;
                        // R1 holds the entry start, index * 28 + base, wrapping at 32 bits, and
                        // keeps it after return.
                        uint r1_ = temp160_ + ctx.R2;
                        ctx.R1 = r1_;
                        ctx.R0 = Halfword(ctx.R1+22);
                        uint temp161_ = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp161_, (temp161_ & 1) != 0);
                        // A mismatched return target in 41864210u through 41864235u throws
                        // JumpError; any other target goes through IndirectJump and TailJump.
                        if ((temp161_ & 4294967294u) != r14_func_return)
                        {
                                if ((temp161_ & 4294967294u) - 41864210u < 26u) throw Recomp.JumpError("FUN_027ECC10", 41864232u, temp161_);
                                else {
                                        uint temp162_ = ctx.R14;
                                        IndirectJump(ctx, temp161_);
                                        TailJump(ctx, temp162_, r14_func_return);
                                }
                        }
                        // Copies bit 0 of R14 into the CPSR Thumb bit, leaving the other bits
                        // unchanged.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1) << 5, 0xFF);
                }
        }
}
