/*
 * Copies R0 into R1, clears R0 and makes software interrupt 8, then returns through R14. Cycles
 * are charged before each block, and scheduler events run whenever Scheduler.Cycles reaches
 * Scheduler.NextEvent.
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
        // Address: 0x037FB2BE
        public static void FUN_037FB2BE(RecompContext ctx)
        {
            NoteEntry(0x037FB2BE);
            // Bit 0 of R14 only marks Thumb state, so it is cleared before being compared with R14
            // after the SWI.
            var savedLR = ctx.R14 & ~1U;
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x037FB2BE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2BE);
            }
            // add r1, r0, #0
            {
                uint arg1 = ctx.R0;
                uint arg2 = 0 /* 0x00000000 */;
                uint unused = arg1 + arg2;
                // Adding zero never wraps, so C and V both come out false and R1 equals R0.
                ctx.C = unused < arg1;
                ctx.V = ((int)((arg1 ^ unused) & (arg2 ^ unused))) < 0;
                ctx.R1 = unused;
            }
            // mov r0, #0
            {
                uint result = 0 /* 0x00000000 */;
                ctx.N = ((int)(result)) < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // swi #8
            Scheduler.Cycles += 4;
            SWI(ctx, 0x08);
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x037FB2C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB2C4);
            }
            var targetLR = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetLR, (targetLR & 1U) != 0);
            if ((targetLR & ~1U) != savedLR)
            {
                if ((targetLR & ~1U) is >= 0x037FB2C0 and <= 0x037FB2C5)
                {
                    throw JumpError("FUN_037FB2BE", 0x037FB2C4, targetLR);
                }
                var returnAddress = ctx.R14;
                IndirectJump(ctx, targetLR);
                TailJump(ctx, returnAddress, savedLR);
            }
            // Copies bit 0 of R14 into CPSR bit 5, so a return to an odd address such as
            // 0x02001235 leaves the T bit set, while an even address clears it.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
