/*
 * Returns in R0 either 0 or 1: bit n of the halfword at offset 1330 (1280 + 50) of the structure
 * whose pointer is stored at 41864032u, where n is the low byte of R0. For a halfword of 4 and R0
 * = 2 the result is (4 >> 2) & 1 = 1, and for R0 = 1 it is 0.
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
                public static void FUN_027ECB44(RecompContext ctx) {
                        NoteEntry(41864004u);
                        uint r14_func_return = ctx.R14 & 4294967294u;
                        Scheduler.Cycles += 36;
                        NoteBlock(ctx, 41864004u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                                HandleEvents(ctx, 41864004u);
                        ctx.R1 = Word(41864032u);
                        ctx.R1 = Word(ctx.R1);
                        ctx.R1 = ctx.R1 + 1280u;
                        ctx.R1 = Halfword(ctx.R1+50);
                        // Only the low 8 bits of R0 set the shift, so an argument of 258 selects
                        // the same bit as 2.
                        ctx.R0 = ASR(ctx.R1, ctx.R0 & 255);
                        ctx.R0 = ctx.R0 & 1u;
                        uint temp142_ = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp142_, (temp142_ & 1) != 0);
                        // A mismatched return target in 41864006u through 41864031u throws
                        // JumpError; any other target goes through IndirectJump and TailJump.
                        if ((temp142_ & 4294967294u) != r14_func_return)
                        {
                                if ((temp142_ & 4294967294u) - 41864006u < 26u) throw Recomp.JumpError("FUN_027ECB44", 41864028u, temp142_);
                                else {
                                        uint temp143_ = ctx.R14;
                                        IndirectJump(ctx, temp142_);
                                        TailJump(ctx, temp143_, r14_func_return);
                                }
                        }
                        // Copies bit 0 of R14 into the CPSR Thumb bit, leaving the other bits
                        // unchanged.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1) << 5, 0xFF);
                }
        }
}
