/*
 * Makes software interrupt 0x0B with whatever arguments the caller left in the registers, then
 * returns to the address that R14 held on entry. Scheduler events that are due are handled both
 * before and after the interrupt.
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
        // Address: 0x037FB2D0
        public static void FUN_037FB2D0(RecompContext ctx)
        {
            NoteEntry(0x037FB2D0);
            var savedLR = ctx.R14 & ~1U;
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB2D0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2D0);
            }
            // swi #0xb
            Scheduler.Cycles += 4;
            SWI(ctx, 0x0B);
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB2D2);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2D2);
            }
            var targetLR = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetLR, (targetLR & 1U) != 0);
            // A changed R14 means the SWI redirected control. A target inside this two-byte
            // routine throws JumpError, and any other target is entered with IndirectJump followed
            // by TailJump back to savedLR.
            if ((targetLR & ~1U) != savedLR)
            {
                if ((targetLR & ~1U) is >= 0x037FB2D2 and <= 0x037FB2D3)
                {
                    throw JumpError("FUN_037FB2D0", 0x037FB2D2, targetLR);
                }
                var returnAddress = ctx.R14;
                IndirectJump(ctx, targetLR);
                TailJump(ctx, returnAddress, savedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
