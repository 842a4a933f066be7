/*
 * Returns in R0 the halfword found at the address stored in the word at 58713612. Two reads happen
 * in sequence: first the pointer, then the 16-bit value it points to. No other register changes.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FE600(RecompContext ctx)
        {
            Recomp.NoteEntry(58713600u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58713600u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713600u);
            }
            ctx.R0 = Word(58713612u);
            ctx.R0 = Halfword(ctx.R0);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                // A return target from 58713602 to 58713611 raises JumpError.
                if ((target & ~1u) - 58713602u <= 9u)
                {
                    throw Recomp.JumpError("FUN_037FE600", 58713608u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
