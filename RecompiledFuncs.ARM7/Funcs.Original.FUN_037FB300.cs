/*
 * Optionally lowers R0 depending on two bits of a flag byte, then makes software interrupt 0x1B
 * and zero-extends the low 16 bits of R0. The flag byte is read from the address that
 * Word(0x037FB31C) yields. R0 is reduced by Word(0x037FB320) only when bit 2 of that byte is set
 * and bit 5 is clear. A pending resume at 0x037FB310 skips this test and goes straight to the SWI
 * loop.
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
        // Address: 0x037FB300
        public static void FUN_037FB300(RecompContext ctx)
        {
            NoteEntry(0x037FB300);
            var savedLR = ctx.R14 & ~1U;
            // When TakePendingResume accepts 0x037FB310, the flag test and its 12 cycles are
            // skipped and execution continues at the SWI.
            if (!HasPendingResume || !TakePendingResume(0x037FB310))
            {
                Scheduler.Cycles += 12;
                NoteBlock(ctx, 0x037FB300);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x037FB300);
                }
                // ldr r3, =[0x037FB31C]
                ctx.R3 = Word(0x037FB31C);
                // ldrb r2, [r3]
                ctx.R2 = Memory.Read8(ctx.R3);
                // lsls r1, r2, #30
                {
                    var result = ctx.R2 << 30;
                    // A left shift by 30 moves bit 2 of R2 out last, so C holds bit 2: R2 = 0x04
                    // sets it, and 0x03 leaves it clear.
                    ctx.C = (ctx.R2 & (1U << 2)) != 0;
                    ctx.R1 = result;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    // lsls r1, r2, #27
                    {
                        var result = ctx.R2 << 27;
                        // A shift by 27 puts bit 5 into C. For R2 = 0x24 it is set and R0 is left
                        // alone; for R2 = 0x04 it is clear and the subtraction runs.
                        ctx.C = (ctx.R2 & (1U << 5)) != 0;
                        ctx.R1 = result;
                    }
                    if (ctx.C)
                    {
                        Scheduler.Cycles += 4;
                    }
                    else
                    {
                        // ldr r1, =[0x037FB320]
                        Scheduler.Cycles += 6;
                        ctx.R1 = Word(0x037FB320);
                        // sub r0, r0, r1
                        {
                            uint arg1 = ctx.R0;
                            uint arg2 = ctx.R1;
                            // R0 is lowered by the loaded word with 32-bit wraparound.
                            uint result = arg1 - arg2;
                            ctx.V = ((int)((arg1 ^ arg2) & (arg1 ^ result))) < 0;
                            ctx.R0 = result;
                        }
                    }
                }
            }
            // Each pass costs 8 cycles plus 4 on each side of the SWI. The loop repeats only when
            // the return target is 0x037FB310.
            while (true)
            {
                Scheduler.Cycles += 8;
                // swi #0x1b
                Scheduler.Cycles += 4;
                SWI(ctx, 0x1B);
                Scheduler.Cycles += 4;
                NoteBlock(ctx, 0x037FB312);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x037FB312);
                }
                // lsls r0, r0, #16; lsrs r0, r0, #16
                ctx.R0 = ctx.R0 << 16;
                {
                    // Shifting left and then right by 16 keeps only the low halfword, so
                    // 0x12345678 becomes 0x5678. N is always false, Z is set only for a zero
                    // halfword, and C is always false because the low 16 bits of the left-shifted
                    // value are zero.
                    var result = ctx.R0 >> 16;
                    ctx.N = ((int)(result)) < 0;
                    ctx.Z = result == 0;
                    ctx.C = (ctx.R0 & (1U << 15)) != 0;
                    ctx.R0 = result;
                }
                var targetLR = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetLR, (targetLR & 1U) != 0);
                if ((targetLR & ~1U) != savedLR)
                {
                    // 0x037FB310 is the loop's start and the same point a pending resume enters,
                    // so a return there runs the SWI again instead of throwing.
                    if ((targetLR & ~1U) == 0x037FB310)
                    {
                        continue;
                    }
                    if ((targetLR & ~1U) is >= 0x037FB302 and <= 0x037FB317)
                    {
                        throw JumpError("FUN_037FB300", 0x037FB316, targetLR);
                    }
                    var returnAddress = ctx.R14;
                    IndirectJump(ctx, targetLR);
                    TailJump(ctx, returnAddress, savedLR);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
