/*
 * Returns the processor mode field, the low five CPSR bits, in R0. The CPSR itself is left
 * unchanged and no other register is touched.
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
        public static void FUN_037FE5DC(RecompContext ctx)
        {
            Recomp.NoteEntry(58713564u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58713564u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713564u);
            }
            ctx.R0 = ctx.CPSR;
            // Example: CPSR 0x9F gives 31 (System mode), and 0x12 gives 18 (IRQ mode).
            ctx.R0 = ctx.R0 & 31u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A return target from 58713566 to 58713575 raises JumpError.
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713566u <= 9u)
                {
                    throw Recomp.JumpError("FUN_037FE5DC", 58713572u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
