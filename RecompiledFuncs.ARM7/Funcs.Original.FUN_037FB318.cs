/*
 * Makes software interrupt 0x1C and returns to the address that R14 held on entry. Scheduler
 * events that are due are handled before and after the interrupt, and the return branch is charged
 * by target.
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
        // Address: 0x037FB318
        public static void FUN_037FB318(RecompContext ctx)
        {
            NoteEntry(0x037FB318);
            var savedLR = ctx.R14 & ~1U;
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB318);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB318);
            }
            // swi #0x1c
            Scheduler.Cycles += 4;
            SWI(ctx, 0x1C);
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB31A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB31A);
            }
            var targetLR = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetLR, (targetLR & 1U) != 0);
            if ((targetLR & ~1U) != savedLR)
            {
                // Only the halfword after the SWI, 0x037FB31A–0x037FB31B, belongs to this routine,
                // so a redirect landing there throws JumpError instead of jumping.
                if ((targetLR & ~1U) is >= 0x037FB31A and <= 0x037FB31B)
                {
                    throw JumpError("FUN_037FB318", 0x037FB31A, targetLR);
                }
                var returnAddress = ctx.R14;
                IndirectJump(ctx, targetLR);
                TailJump(ctx, returnAddress, savedLR);
            }
            // CPSR bit 5 follows bit 0 of R14 so that the caller resumes in the instruction set
            // its return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
