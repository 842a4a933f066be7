/*
 * Copies at most R2 bytes of a zero-terminated string from R1 to R0, and if the terminator arrives
 * with count left over, fills the rest of the R2 bytes with zeros. R0 is never changed. R5 is the
 * write pointer, and R2 is a count that each written byte decrements. A source of R2 or more bytes
 * before its terminator leaves the destination unterminated. Both exits, the one after the zero
 * fill and the one for a zero or spent count, reload R4 and R5 from the 8-byte spill below R13 and
 * handle the return the same way.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FDAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FDACu);
            // Link address at entry without its Thumb bit, used at both exits to recognise an
            // ordinary return.
            uint ReturnTarget = ctx.R14 & ~1u;
            // A pending resume at one of the four block addresses jumps straight to that label,
            // skipping the spill.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200FDB4u)) goto L_0200FDB4;
                if (Recomp.TakePendingResume(0x0200FDCAu)) goto L_0200FDCA;
                if (Recomp.TakePendingResume(0x0200FDD6u)) goto L_0200FDD6;
                if (Recomp.TakePendingResume(0x0200FDDAu)) goto L_0200FDDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDA0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0200FDACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDACu);
            uint entrySp = ctx.R13;
            // Spill area for R4 and R5; both exits read them back from R13 and pop these 8 bytes.
            uint saveArea = entrySp - 0x00000008u;
            Write32(saveArea + 0x00000000u, ctx.R4);
            Write32(saveArea + 0x00000004u, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveArea, 2, true);
            ctx.R13 = entrySp - 0x00000008u;
            ctx.R5 = ctx.R0;
            uint count = ctx.R2;
            uint zero = 0x00000000u;
            uint countDiff = count - zero;
            ctx.N = (int)(countDiff) < 0;
            ctx.Z = countDiff == 0u;
            ctx.C = count >= zero;
            ctx.V = (uint)(((count ^ zero) & (count ^ countDiff)) >> 31) != 0u;
            // A count of zero writes nothing and goes directly to the exit.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDDAu, true);
                goto L_0200FDDA;
            }
        L_0200FDB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDA0u, 6, true)
                      + CPUTiming.FetchCycles(0x0200FDC0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200FDB4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDB4u);
            // Copies one source byte to R5, keeping its address in R4. The test uses the byte read
            // back from the destination, not the value in hand.
            ctx.R3 = Read8(ctx.R1);
            ctx.R4 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x00000001u;
            Write8(ctx.R5, (byte)(ctx.R3));
            ctx.R3 = Read8(ctx.R4);
            ctx.R5 = ctx.R5 + 0x00000001u;
            uint copied = ctx.R3;
            ctx.Z = copied == 0x00000000u;
            // A nonzero byte only decrements the count at L_0200FDD6 and repeats while any count
            // remains.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDD6u, true);
                goto L_0200FDD6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDC0u, 2, true);
            // The terminator itself uses one count, and whatever is left is the number of zero
            // bytes to pad.
            uint afterTerminator = ctx.R2 - 0x00000001u;
            ctx.N = (int)(afterTerminator) < 0;
            ctx.C = ctx.R2 >= 0x00000001u;
            ctx.V = (uint)(((ctx.R2 ^ 0x00000001u) & (ctx.R2 ^ afterTerminator)) >> 31) != 0u;
            ctx.Z = afterTerminator == 0u;
            ctx.R2 = afterTerminator;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDDAu, true);
                goto L_0200FDDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDC0u, 1, true);
            // R1 is done as the source pointer and is reused as the zero value the fill loop
            // stores.
            ctx.R1 = 0x00000000u;
        L_0200FDCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDC0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0200FDCAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FDCAu);
            // Example: R2 = 5 and source "ab" write 'a' (count 4), 'b' (3) and the terminator (2),
            // then two fill zeros here, five bytes in all.
            Write8(ctx.R5, (byte)(ctx.R1));
            ctx.R5 = ctx.R5 + 0x00000001u;
            uint padLeft = ctx.R2 - 0x00000001u;
            ctx.N = (int)(padLeft) < 0;
            ctx.C = ctx.R2 >= 0x00000001u;
            ctx.V = (uint)(((ctx.R2 ^ 0x00000001u) & (ctx.R2 ^ padLeft)) >> 31) != 0u;
            ctx.Z = padLeft == 0u;
            ctx.R2 = padLeft;
            // The fill repeats until the count reaches zero, so exactly the leftover count of
            // zeros is written.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDCAu, true);
                goto L_0200FDCA;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FDC0u, 2, true);
            // The fill path's own exit restores R4 and R5 and pops the spill area, then returns
            // the same way as the shared exit.
            uint fillSp = ctx.R13;
            ctx.R4 = Read32(fillSp + 0x00000000u);
            ctx.R5 = Read32(fillSp + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fillSp, 2, false);
            ctx.R13 = fillSp + 0x00000008u;
            uint fillReturn = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(fillReturn, (fillReturn & 1u) != 0u);
            // An address matching a block label resumes there, any other address inside the
            // function raises JumpError, and an outside address goes through IndirectJump and then
            // TailJump.
            if ((fillReturn & ~1u) != ReturnTarget)
            {
                switch (fillReturn & ~1u)
                {
                    case 0x0200FDB4u: goto L_0200FDB4;
                    case 0x0200FDCAu: goto L_0200FDCA;
                    case 0x0200FDD6u: goto L_0200FDD6;
                    case 0x0200FDDAu: goto L_0200FDDA;
                    default:
                        var __unhandled = fillReturn & ~1u;
                        if (__unhandled >= 0x0200FDAEu && __unhandled < 0x0200FDDEu)
                            throw Recomp.JumpError("FUN_0200FDAC", 0x0200FDD4u, fillReturn);
                        var __next = ctx.R14;
                        Recomp.IndirectJump(ctx, fillReturn);
                        Recomp.TailJump(ctx, __next, ReturnTarget);
                        break;
                }
            }
            // Sets the Thumb state bit (CPSR bit 5) from bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        L_0200FDD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FDC0u, 2, true);
            // Example: R2 = 2 and source "abc" write 'a' (count 1) and 'b', reach zero here and
            // exit with no terminator written.
            uint copyLeft = ctx.R2 - 0x00000001u;
            ctx.N = (int)(copyLeft) < 0;
            ctx.C = ctx.R2 >= 0x00000001u;
            ctx.V = (uint)(((ctx.R2 ^ 0x00000001u) & (ctx.R2 ^ copyLeft)) >> 31) != 0u;
            ctx.Z = copyLeft == 0u;
            ctx.R2 = copyLeft;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDB4u, true);
                goto L_0200FDB4;
            }
        L_0200FDDA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FDC0u, 2, true);
            uint exitSp = ctx.R13;
            ctx.R4 = Read32(exitSp + 0x00000000u);
            ctx.R5 = Read32(exitSp + 0x00000004u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(exitSp, 2, false);
            ctx.R13 = exitSp + 0x00000008u;
            uint exitReturn = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(exitReturn, (exitReturn & 1u) != 0u);
            // Same return handling as the fill exit, using the same labels and the same range
            // check.
            if ((exitReturn & ~1u) != ReturnTarget)
            {
                switch (exitReturn & ~1u)
                {
                    case 0x0200FDB4u: goto L_0200FDB4;
                    case 0x0200FDCAu: goto L_0200FDCA;
                    case 0x0200FDD6u: goto L_0200FDD6;
                    case 0x0200FDDAu: goto L_0200FDDA;
                    default:
                        var __unhandled = exitReturn & ~1u;
                        if (__unhandled >= 0x0200FDAEu && __unhandled < 0x0200FDDEu)
                            throw Recomp.JumpError("FUN_0200FDAC", 0x0200FDDCu, exitReturn);
                        var __next = ctx.R14;
                        Recomp.IndirectJump(ctx, exitReturn);
                        Recomp.TailJump(ctx, __next, ReturnTarget);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
