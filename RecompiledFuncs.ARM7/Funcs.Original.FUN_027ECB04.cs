/*
 * Returns in R0 the halfword at offset 0 of the 28-byte entry chosen by the index in R0. The table
 * base is read from offset 796 of a structure whose pointer is stored at 41863968u, so for index 2
 * the halfword comes from base + 56. No stack frame is built.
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
                public static void FUN_027ECB04(RecompContext ctx) {
                        NoteEntry(41863940u);
                        uint r14_func_return = ctx.R14 & 4294967294u;
                        Scheduler.Cycles += 36;
                        NoteBlock(ctx, 41863940u);
                        // Pending events are handled only when the cycle count has reached
                        // NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                                HandleEvents(ctx, 41863940u);
                        ctx.R2 = Word(41863968u);
                        ctx.R1 = 28u;
                        ctx.R2 = Word(ctx.R2);
                        Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                        // The product wraps at 32 bits, and R1 is left holding the byte offset
                        // index * 28 when the method returns.
                        uint temp137_ = ctx.R0 * ctx.R1;
                        uint r1_ = temp137_;
                        ctx.R1 = r1_;
                        ctx.R0 = Word(ctx.R2 + 796);
                        ctx.R0 = Halfword(ctx.R0+r1_);
                        uint temp138_ = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp138_, (temp138_ & 1) != 0);
                        // A mismatched return target in 41863942u through 41863967u throws
                        // JumpError; any other target goes through IndirectJump and TailJump.
                        if ((temp138_ & 4294967294u) != r14_func_return)
                        {
                                if ((temp138_ & 4294967294u) - 41863942u < 26u) throw Recomp.JumpError("FUN_027ECB04", 41863964u, temp138_);
                                else {
                                        uint temp139_ = ctx.R14;
                                        IndirectJump(ctx, temp138_);
                                        TailJump(ctx, temp139_, r14_func_return);
                                }
                        }
                        // Copies bit 0 of R14 into the CPSR Thumb bit, leaving the other bits as
                        // they were.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1) << 5, 0xFF);
                }
        }
}
