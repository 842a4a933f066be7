/*
 * Returns to the caller at once, after charging the fetch cycles and servicing any due scheduler
 * events.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function with address range: 0x020698A8 - 0x020698C4
        public static void FUN_020698A8(RecompContext ctx)
        {
            NoteEntry(0x020698A8u);
            uint return_addr = (ctx.R14) & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020698A0, 1, true);

            NoteBlock(ctx, 0x020698A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020698A8u);
            uint _bxt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bxt, (_bxt & 1u) != 0);
            // _bxt and return_addr both come from R14, so this redirect runs only if R14 changes
            // after entry; the Thumb bit is then taken from bit 0 of R14.
            if ((_bxt & ~1u) != return_addr) {
                uint _tp = ctx.R14;
                IndirectJump(ctx, _bxt);
                TailJump(ctx, _tp, return_addr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
