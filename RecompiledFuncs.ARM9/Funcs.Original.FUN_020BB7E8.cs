/*
 * Returns a word in R0 that is chosen by the incoming R0. When R0, compared as a signed value, is
 * below 69, it is scaled by four and used to index a word table at 34616012. Otherwise the word at
 * offset 20 from 34616268 is returned. Both paths end in the same return logic: it compares the
 * link register with the value captured at entry, then either returns, re-enters the local block,
 * or hands control to an indirect jump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BB7E8(RecompContext ctx)
        {
            Recomp.NoteEntry(34322408u);
            // Captured before any code runs, with the Thumb bit cleared, so that each exit can
            // tell a plain return (LR unchanged) from a redirected one.
            uint __retInit = ctx.R14 & ~1u;
            // A resume recorded for 34322420 skips the compare and goes straight to the
            // fixed-address load at L0.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(34322420u)))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34322400u, 2, true);
                Recomp.NoteBlock(ctx, 34322408u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34322408u);
                uint __lhs13 = ctx.R0;
                uint __rhs11 = 69u;
                uint __res15 = __lhs13 - __rhs11;
                ctx.N = (int)__res15 < 0; ctx.Z = __res15 == 0; ctx.C = __lhs13 >= __rhs11; ctx.V = ((int)((__lhs13 ^ __rhs11) & (__lhs13 ^ __res15)) < 0);
                // Signed greater-or-equal means N equals V after R0 - 69. R0 = 70 gives 1 with N =
                // V = false, so the table is skipped. R0 = -1 gives a negative result without
                // overflow, so it takes the table path.
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34322420u, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34322400u, 4, true);
                    {
                        uint __res24 = ctx.R0 << 2;
                        // Carry takes bit 30 of R0, the last bit shifted out by a left shift of
                        // two. For R0 = 5, R1 becomes 20 and the word at 34616032 is loaded.
                        ctx.N = (int)__res24 < 0; ctx.Z = __res24 == 0; ctx.C = (ctx.R0 & 1073741824u) != 0; ctx.R1 = __res24;
                    }
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34322428u);
                    {
                        ctx.R0 = 34616012u;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                    }
                    uint __v_lr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr, (__v_lr & 1u) != 0);
                    if ((__v_lr & ~1u) != __retInit)
                    {
                        if ((__v_lr & ~1u) == 34322420u) goto L0;
                        // The unsigned subtraction wraps for targets below 34322410, so one
                        // compare covers 34322410 to 34322435. A return into that part of the
                        // body, other than the L0 entry, cannot be followed and raises an error.
                        if ((__v_lr & ~1u) - 34322410u < 26u) throw Recomp.JumpError("FUN_020BB7E8", 34322418u, __v_lr);
                        uint __lr = ctx.R14; Recomp.IndirectJump(ctx, __v_lr); Recomp.TailJump(ctx, __lr, __retInit);
                    }
                    // Copies bit 0 of LR into the CPSR Thumb bit (0x20), so an odd return address
                    // continues in Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        L0:
            for (; ; )
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34322400u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34322432u);
                {
                    ctx.R0 = 34616268u;
                    ctx.R0 = Loads.Word(ctx.R0 + 20u);
                }
                uint __v_lr49 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__v_lr49, (__v_lr49 & 1u) != 0);
                if ((__v_lr49 & ~1u) != __retInit)
                {
                    // Returning to 34322420 reruns this block, which is why it is written as a
                    // loop.
                    if ((__v_lr49 & ~1u) == 34322420u) continue;
                    if ((__v_lr49 & ~1u) - 34322410u < 26u) throw Recomp.JumpError("FUN_020BB7E8", 34322424u, __v_lr49);
                    uint __lr49 = ctx.R14; Recomp.IndirectJump(ctx, __v_lr49); Recomp.TailJump(ctx, __lr49, __retInit);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
