/*
 * Forwards to the address read from 58713680 through R12 without touching any other register.
 * Arguments in R0 to R3 and the return link in R14 reach that target as they came in. In this
 * document, FUN_037FE610 calls it with R0 = 12 and R1 set.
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
        public static void FUN_037FE648(RecompContext ctx)
        {
            Recomp.NoteEntry(58713672u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58713672u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713672u);
            }
            ctx.R12 = Word(58713680u);
            // A target equal to the entry R14 acts as a plain return. A target from 58713674 to
            // 58713679 raises JumpError.
            uint target = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713674u <= 5u)
                {
                    throw Recomp.JumpError("FUN_037FE648", 58713676u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            // The Thumb bit comes from R14, not from the R12 target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
