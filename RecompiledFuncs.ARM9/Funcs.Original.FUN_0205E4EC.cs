/*
 * Returns in r0 the halfword 16 bytes past the fixed base, zero-extended, with no other reads or
 * writes.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205E4EC(RecompContext ctx)
            {
            #pragma warning disable CS0162
                Recomp.NoteEntry(33940716U);
                uint __original_r14 = ctx.R14 & ~1u;

                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940704U, 3, true);
                Recomp.NoteBlock(ctx, 33940716U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940716U);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940724U);
                // ldr r0,=0x0219c1b8
                ctx.R0 = (uint)(35242424U);
                // ldrh r0,[r0,#0x10]
                ctx.R0 = Halfword(ctx.R0 + 16U);
                // bx r14
                {
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) != __original_r14)
                    {
                        // The unsigned subtraction marks only 33940718 through 33940727 as inside
                        // the routine, so a return there raises JumpError instead of jumping
                        // mid-routine.
                        if ((__target & ~1u) - 33940718U < 0xaU)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E4EC), 33940720U, __target);
                        }
                        uint __tailtarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __tailtarget, __original_r14);
                    }
                    // The Thumb bit in CPSR follows bit 0 of r14, the address this routine returns
                    // through.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
        }
    }
}
