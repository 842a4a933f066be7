/*
 * Sets the CPSR IRQ-disable bit (bit 7, value 128) and returns its previous state in R0: 128 if it
 * was already set and 0 if not. Only R0 and R1 change.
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
        public static void FUN_037FE584(RecompContext ctx)
        {
            Recomp.NoteEntry(58713476u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58713476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713476u);
            }
            ctx.R0 = ctx.CPSR;
            ctx.R1 = ctx.R0 | 128u;
            ctx.WriteCPSR(ctx.R1, 1);
            // The event check after the write runs with the new CPSR value already in place.
            Recomp.NoteBlock(ctx, 58713488u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713488u);
            }
            // Example: an entry CPSR of 0x1F becomes 0x9F and returns 0. An entry of 0x9F stays as
            // it is and returns 128.
            ctx.R0 = ctx.R0 & 128u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A return target from 58713478 to 58713495 raises JumpError.
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713478u <= 17u)
                {
                    throw Recomp.JumpError("FUN_037FE584", 58713492u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
