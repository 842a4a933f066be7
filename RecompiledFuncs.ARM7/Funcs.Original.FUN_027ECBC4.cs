/*
 * Returns 20 or 10 in R0, chosen by bit 1 of the halfword at offset 16 of the 28-byte entry for
 * the index in R0. The table base is read from offset 796 of the structure whose pointer is stored
 * at 41864172u. A halfword of 3 gives 20, and a halfword of 4 gives 10.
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
                public static void FUN_027ECBC4(RecompContext ctx) {
                        NoteEntry(41864132u);
                        uint r14_func_return = ctx.R14 & 4294967294u;
                        Scheduler.Cycles += 48;
                        NoteBlock(ctx, 41864132u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                                HandleEvents(ctx, 41864132u);
                        ctx.R2 = Word(41864172u);
                        ctx.R1 = 28u;
                        ctx.R2 = Word(ctx.R2);
                        ctx.R2 = Word(ctx.R2 + 796);
                        // Two cycles are added on top of the multiply cost that CPUTiming.Multiply
                        // reports for the constant 28.
                        Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R1);
                        uint temp153_ = ctx.R0 * ctx.R1;
                        uint r1_ = temp153_ + ctx.R2;
                        ctx.R1 = r1_;
                        ctx.R0 = Halfword(ctx.R1+16);
                        // Only N and Z are updated by this test, and C and V keep their earlier
                        // values. Z alone selects the result.
                        uint temp154_ = ctx.R0 & 2u;
                        ctx.N = (int)(temp154_) < 0;
                        ctx.Z = temp154_ == 0;
                        // The two conditional moves are exclusive on Z, so exactly one of them
                        // sets R0.
                        if (!ctx.Z)
                                ctx.R0 = 20u;
                        if (ctx.Z)
                                ctx.R0 = 10u;
                        uint temp155_ = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp155_, (temp155_ & 1) != 0);
                        // A mismatched return target in 41864134u through 41864171u throws
                        // JumpError, a span of 38 because this method is longer. Any other target
                        // goes through IndirectJump and TailJump.
                        if ((temp155_ & 4294967294u) != r14_func_return)
                        {
                                if ((temp155_ & 4294967294u) - 41864134u < 38u) throw Recomp.JumpError("FUN_027ECBC4", 41864168u, temp155_);
                                else {
                                        uint temp156_ = ctx.R14;
                                        IndirectJump(ctx, temp155_);
                                        TailJump(ctx, temp156_, r14_func_return);
                                }
                        }
                        // Copies bit 0 of R14 into the CPSR Thumb bit, leaving the other bits
                        // unchanged.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1) << 5, 0xFF);
                }
        }
}
