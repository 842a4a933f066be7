/*
 * Reads the word at 0x0227e95c + 8 into R0 and returns through R14, charging fetch, load and jump
 * cycles to the scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled ARM functions.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DC39C(RecompContext ctx) {
            // Note: this block is a possible function entry point.
            Recomp.NoteEntry(0x020dc39c);
            // Return address with its Thumb bit cleared, compared against the jump target below.
            uint _as = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020dc380, 2, true) + CPUTiming.FetchCycles(0x020dc3a0, 1, true);
            Recomp.NoteBlock(ctx, 0x020dc39c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020dc39c);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dc3a4);
            ctx.R0 = 0x0227e95c;
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            uint _t3_6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t3_6, (_t3_6 & 1) != 0);
            // Any other target is reached by an indirect jump; a target from 0x020dc39e to
            // 0x020dc3a7 throws instead.
            if ((_t3_6 & 0xFFFFFFFEu) != _as)
            {
                if ((_t3_6 & 0xFFFFFFFEu) - 0x020dc39e < 0xA) throw Recomp.JumpError("FUN_020DC39C", 0x020dc3a0, _t3_6);
                uint _lr = ctx.R14; Recomp.IndirectJump(ctx, _t3_6); Recomp.TailJump(ctx, _lr, _as);
            }
            // Bit 0 of R14 sets CPSR bit 5, choosing Thumb or ARM state, as BX does.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
