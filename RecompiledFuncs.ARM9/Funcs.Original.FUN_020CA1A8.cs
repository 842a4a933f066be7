/*
 * Replaces R0 with the word at offset 4 of the record it points to, and hands control to
 * 0x020A5B64 in Thumb state. R14 is left unchanged, so that callee returns straight to this
 * function's caller. With the record layout used elsewhere, offset 4 holds the second word of the
 * pair.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CA1A8(RecompContext ctx)
        {
            NoteEntry(0x020CA1A8U);
            uint link = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CA1A0, 3, true);

            NoteBlock(ctx, 0x020CA1A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CA1A8);

            ctx.R0 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CA1B0);
            // Bit 0 of the target selects Thumb state, so the entry is 0x020A5B64.
            ctx.R3 = 0x020A5B65;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1U) != link)
            {
                // A target from 0x020CA1AA to 0x020CA1B3 would land inside this function, so it is
                // treated as a jump error.
                if ((target & ~1U) - 0x020CA1AAU < 10) throw JumpError("FUN_020CA1A8", 0x020CA1ACU, target);
                uint ___ret0 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, ___ret0, link);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0x000000FF);
        }
    }
}
