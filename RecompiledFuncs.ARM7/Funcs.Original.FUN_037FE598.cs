/*
 * Rebuilds the CPSR IRQ-disable bit from R0 by clearing bit 7 and OR-ing in R0, then returns the
 * previous bit (128 or 0) in R0. R0 is expected to be 0 or 128, as the set and clear routines
 * return. Any other bits in R0 are OR-ed into CPSR as well.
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
        public static void FUN_037FE598(RecompContext ctx)
        {
            Recomp.NoteEntry(58713496u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58713496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713496u);
            }
            ctx.R1 = ctx.CPSR;
            ctx.R2 = ctx.R1 & ~128u;
            // Example: CPSR 0x1F with R0 = 128 becomes 0x9F and returns 0. CPSR 0x9F with R0 = 0
            // becomes 0x1F and returns 128.
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.WriteCPSR(ctx.R2, 1);
            Recomp.NoteBlock(ctx, 58713512u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713512u);
            }
            ctx.R0 = ctx.R1 & 128u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                // A return target from 58713498 to 58713519 raises JumpError.
                if ((target & ~1u) - 58713498u <= 21u)
                {
                    throw Recomp.JumpError("FUN_037FE598", 58713516u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
