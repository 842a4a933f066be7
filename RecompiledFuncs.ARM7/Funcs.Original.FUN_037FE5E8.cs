/*
 * Divides the signed R0 by 4, rounding toward zero. It then jumps to the address read from
 * 58713596 with R14 still the caller's return link. R1 is left holding R0 shifted arithmetically
 * right by 1.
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
        public static void FUN_037FE5E8(RecompContext ctx)
        {
            Recomp.NoteEntry(58713576u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58713576u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713576u);
            }
            ctx.R12 = Word(58713596u);
            ctx.R1 = unchecked((uint)((int)ctx.R0 >> 1));
            // R1 >> 30 is 3 for a negative R0 and 0 otherwise, which is the bias that makes the
            // shift round toward zero. Example: -5 becomes -2, then -1. 7 stays 7, then becomes 1.
            ctx.R0 = ctx.R0 + (ctx.R1 >> 30);
            ctx.R0 = unchecked((uint)((int)ctx.R0 >> 2));
            // The jump goes to R12 rather than R14. A target from 58713578 to 58713595 raises
            // JumpError, and one equal to the entry R14 acts as a plain return.
            uint target = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713578u <= 17u)
                {
                    throw Recomp.JumpError("FUN_037FE5E8", 58713592u, target);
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
