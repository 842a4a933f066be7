/*
 * Emulates an empty ARM9 routine that charges one fetch, handles any due scheduler event and
 * returns through R14 without touching registers or memory.
 */
using LibRecomp;
using LibRecomp.ARM9;

#nullable disable
#pragma warning disable CA1416

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static unsafe void FUN_0205A5A4(RecompContext ctx)
        {
            Recomp.NoteEntry(33924516u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924512u, 1, true);
            Recomp.NoteBlock(ctx, 33924516u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33924516u);
            }
            uint r = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r, (r & 1) != 0);
            // A return target whose bit 0 cleared differs from the entry value is followed through
            // IndirectJump and TailJump without a range check.
            if ((r & 0xFFFFFFFEu) != num)
            {
                uint num2 = ctx.R14;
                Recomp.IndirectJump(ctx, r);
                Recomp.TailJump(ctx, num2, num);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
