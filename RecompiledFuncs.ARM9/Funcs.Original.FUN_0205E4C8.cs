/*
 * Returns in r0 bit 0 of the halfword 18 bytes past the fixed base, the same halfword FUN_0205E4B4
 * sets, as 0 or 1 with no other side effects.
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
            public static void FUN_0205E4C8(RecompContext ctx)
            {
            #pragma warning disable CS0162
                Recomp.NoteEntry(33940680U);
                uint __original_r14 = ctx.R14 & ~1u;

                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940672U, 5, true);
                Recomp.NoteBlock(ctx, 33940680U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940680U);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940692U);
                // ldr r0,=0x0219c1b8
                ctx.R0 = (uint)(35242424U);
                // ldrh r0,[r0,#0x12]
                ctx.R0 = Halfword(ctx.R0 + 18U);
                // lsl r0,r0,#0x1f
                ctx.R0 = ctx.R0 << 31;
                // lsrs r0,r0,#0x1f
                {
                    // After the left shift by 31 only bit 31 can be set, so C is always cleared
                    // and Z is set exactly when the stored bit is 0. For example, 0x0041 gives 1.
                    uint _val = ctx.R0 >> 31;
                    ctx.N = (_val & 0x80000000) == 0x80000000;
                    ctx.Z = _val == 0;
                    ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = _val;
                }
                // bx r14
                {
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) != __original_r14)
                    {
                        // The unsigned subtraction sends only addresses 33940682 through 33940695,
                        // which lie inside this routine, to the JumpError.
                        if ((__target & ~1u) - 33940682U < 0xeU)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E4C8), 33940688U, __target);
                        }
                        uint __tailtarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __tailtarget, __original_r14);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
        }
    }
}
