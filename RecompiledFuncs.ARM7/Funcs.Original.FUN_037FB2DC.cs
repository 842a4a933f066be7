/*
 * Makes software interrupt 0x0E and returns through R14. It charges 4 cycles on entry and 4 on
 * each side of the interrupt, and handles due scheduler events at both block addresses.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x037FB2DC
        public static void FUN_037FB2DC(RecompContext ctx)
        {
            NoteEntry(0x037FB2DC);
            var savedLR = ctx.R14 & ~1U;
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB2DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2DC);
            }
            // swi #0xe
            Scheduler.Cycles += 4;
            SWI(ctx, 0x0E);
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB2DE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2DE);
            }
            var targetLR = ctx.R14;
            // The cost of the return branch depends on the target and on whether its bit 0 selects
            // Thumb, so it is charged only after the SWI has settled R14.
            Scheduler.Cycles += CPUTiming.JumpCycles(targetLR, (targetLR & 1U) != 0);
            if ((targetLR & ~1U) != savedLR)
            {
                // 0x037FB2DE–0x037FB2DF lies inside this routine, so returning there is treated as
                // an error rather than followed.
                if ((targetLR & ~1U) is >= 0x037FB2DE and <= 0x037FB2DF)
                {
                    throw JumpError("FUN_037FB2DC", 0x037FB2DE, targetLR);
                }
                var returnAddress = ctx.R14;
                IndirectJump(ctx, targetLR);
                TailJump(ctx, returnAddress, savedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
