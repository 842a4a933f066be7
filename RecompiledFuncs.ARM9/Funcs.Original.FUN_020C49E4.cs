/*
 * Does nothing but return: it charges one instruction fetch, lets due scheduler events run, then
 * branches to the address in R14.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C49E4(RecompContext ctx)
        {
            Recomp.NoteEntry(34359780u);
            uint cpsrSavedT = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(34359776u, 1);
            Recomp.NoteBlock(ctx, 34359780u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34359780u);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != cpsrSavedT)
            {
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retAddr, cpsrSavedT);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb flag, so a return address ending
            // in 1 leaves Thumb state set.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFFu);
        }
    }
}
