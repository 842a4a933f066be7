/*
 * Returns in R0 the halfword at 0x02128748 (0x02128744 + 4), with no stack frame.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02026F2C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02026F2C);
            uint ra = (uint)ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02026F20, 3, true);
            Recomp.NoteBlock(ctx, 0x02026F2C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02026F2C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02026F34);
            // 0x02128744 lies 0x24 past 0x02128720, one more stride in the same layout.
            ctx.R0 = 0x02128744u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 4);
            uint r1 = (uint)ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1, (r1 & 1) != 0);
            var t = r1 & 0xFFFFFFFEu;
            if (t != ra) {
                // A return target from 0x02026F2E to 0x02026F37 lands inside this routine and
                // raises JumpError.
                if (t - 0x02026F2Eu <= 0x9) throw Recomp.JumpError(@"FUN_02026F2C", 0x02026F30, r1);
                uint ra2 = (uint)ctx.R14; Recomp.IndirectJump(ctx, r1); Recomp.TailJump(ctx, ra2, ra);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
