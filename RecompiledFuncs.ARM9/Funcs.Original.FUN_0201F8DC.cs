/*
 * Replaces R0 with the word it points to and branches to the Thumb code at 0x0201fc60, with R1, R2
 * and LR unchanged.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F8DC(RecompContext ctx) {
            Recomp.NoteEntry(0x0201f8dc);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8c0, 2, true) + CPUTiming.FetchCycles(0x0201f8e0, 1, true);
            Recomp.NoteBlock(ctx, 0x0201f8dc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f8dc);
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201f8e4);
            // R3 is read from the literal at 0x0201f8e4, and its set low bit makes the branch
            // enter Thumb state.
            ctx.R3 = 0x0201fc61;
            uint addr0 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr0, (addr0 & 1u) != 0);
            // IndirectJump handles the branch; a target in 0x0201f8de..0x0201f8e7 would be
            // mid-function and throws JumpError.
            if ((addr0 & ~1u) != ret) {
                if ((addr0 & ~1u) - 0x0201f8deu <= 9u) throw Recomp.JumpError(nameof(FUN_0201F8DC), 0x0201f8e0, addr0);
                uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr0); Recomp.TailJump(ctx, saved, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
