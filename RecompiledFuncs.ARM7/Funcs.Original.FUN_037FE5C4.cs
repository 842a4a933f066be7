/*
 * Rebuilds both CPSR interrupt-disable bits from R0 by clearing bits 6 and 7 and OR-ing in R0. It
 * returns their previous state (mask 192) in R0. R0 is expected to hold only bits from 192, as
 * FUN_037FE5B0 returns them.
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
        public static void FUN_037FE5C4(RecompContext ctx)
        {
            Recomp.NoteEntry(58713540u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58713540u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713540u);
            }
            ctx.R1 = ctx.CPSR;
            ctx.R2 = ctx.R1 & ~192u;
            // Example: CPSR 0xDF with R0 = 0 becomes 0x1F and returns 192. CPSR 0x1F with R0 = 128
            // becomes 0x9F and returns 0.
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.WriteCPSR(ctx.R2, 1);
            Recomp.NoteBlock(ctx, 58713556u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713556u);
            }
            ctx.R0 = ctx.R1 & 192u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                // A return target from 58713542 to 58713563 raises JumpError.
                if ((target & ~1u) - 58713542u <= 21u)
                {
                    throw Recomp.JumpError("FUN_037FE5C4", 58713560u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
