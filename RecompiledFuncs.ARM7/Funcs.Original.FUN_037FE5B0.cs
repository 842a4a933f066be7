/*
 * Sets both CPSR interrupt-disable bits, IRQ (128) and FIQ (64), together as 192. It returns their
 * previous state in R0 as 0, 64, 128 or 192. Only R0 and R1 change.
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
        public static void FUN_037FE5B0(RecompContext ctx)
        {
            Recomp.NoteEntry(58713520u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58713520u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713520u);
            }
            ctx.R0 = ctx.CPSR;
            ctx.R1 = ctx.R0 | 192u;
            ctx.WriteCPSR(ctx.R1, 1);
            // The event check after the write runs with both bits already set.
            Recomp.NoteBlock(ctx, 58713532u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713532u);
            }
            // Example: an entry CPSR of 0x1F becomes 0xDF and returns 0. An entry of 0x9F returns
            // 128.
            ctx.R0 = ctx.R0 & 192u;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A return target from 58713522 to 58713539 raises JumpError.
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713522u <= 17u)
                {
                    throw Recomp.JumpError("FUN_037FE5B0", 58713536u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
