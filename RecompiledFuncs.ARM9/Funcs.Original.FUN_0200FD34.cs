/*
 * Copies a zero-terminated byte string from the address in R1 to the address in R0, including the
 * terminator, while charging emulated cycles. R0 is never written, so the caller still holds the
 * destination. The low two bits of both pointers pick the path. If they differ, the byte loop
 * copies everything. If they match, leading bytes are copied until the source is word aligned,
 * whole words are then moved until a word holds a zero byte, and the byte loop finishes the rest.
 * R4 to R7 are spilled below R13 on entry and reloaded at the single exit, and each loop head
 * checks for due scheduler events.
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
        public static void FUN_0200FD34(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FD34u);
            // Link address at entry with its Thumb bit cleared; the exit compares R14 against it
            // to tell an ordinary return from a jump elsewhere.
            uint ReturnTarget = ctx.R14 & ~1u;
            // When a resume is pending, the first block address whose resume is taken jumps
            // straight to its label, skipping the cycle charge and the register spill below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200FD56u)) goto L_0200FD56;
                if (Recomp.TakePendingResume(0x0200FD66u)) goto L_0200FD66;
                if (Recomp.TakePendingResume(0x0200FD6Au)) goto L_0200FD6A;
                if (Recomp.TakePendingResume(0x0200FD7Cu)) goto L_0200FD7C;
                if (Recomp.TakePendingResume(0x0200FD90u)) goto L_0200FD90;
                if (Recomp.TakePendingResume(0x0200FD98u)) goto L_0200FD98;
                if (Recomp.TakePendingResume(0x0200FDA4u)) goto L_0200FDA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD20u, 6, true)
                      + CPUTiming.FetchCycles(0x0200FD40u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200FD34u);
            // Events are serviced before the block body once the cycle count reaches the next
            // scheduled event; the same check heads every loop, so long strings still let events
            // run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FD34u);
            uint entrySp = ctx.R13;
            // R4 to R7 go into a 16-byte area just below the stack pointer, lowest register at the
            // lowest address; the exit reads them back from R13 in the same order.
            uint saveArea = entrySp - 0x00000010u;
            Write32(saveArea + 0x00000000u, ctx.R4);
            Write32(saveArea + 0x00000004u, ctx.R5);
            Write32(saveArea + 0x00000008u, ctx.R6);
            Write32(saveArea + 0x0000000Cu, ctx.R7);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveArea, 4, true);
            ctx.R13 = entrySp - 0x00000010u;
            ctx.R3 = 0x00000003u;
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R0;
            // R5 and R4 keep only the offset of source and destination within a word (masked with
            // the 3 in R3), while R2 becomes the running destination pointer so that R0 survives.
            ctx.R5 = ctx.R5 & ctx.R3;
            ctx.R4 = ctx.R4 & ctx.R3;
            ctx.R2 = ctx.R0;
            // Word stores need both pointers at the same offset within a word; if the offsets
            // differ, everything is copied byte by byte from the start.
            uint alignDiff = ctx.R4 - ctx.R5;
            ctx.Z = alignDiff == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD90u, true);
                goto L_0200FD90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD40u, 2, true);
            uint srcMisalign = ctx.R5;
            ctx.Z = srcMisalign == 0u;
            // A source already on a word boundary needs no lead-in bytes.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD6Au, true);
                goto L_0200FD6A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD40u, 4, true);
            // The byte at the misaligned source position is copied first; if it is the terminator,
            // the string is empty and the function exits.
            ctx.R4 = Read8(ctx.R1);
            Write8(ctx.R0, (byte)(ctx.R4));
            uint firstByte = ctx.R4;
            uint firstZero = 0x00000000u;
            uint firstDiff = firstByte - firstZero;
            ctx.N = (int)(firstDiff) < 0;
            ctx.Z = firstDiff == 0u;
            ctx.C = firstByte >= firstZero;
            ctx.V = (uint)(((firstByte ^ firstZero) & (firstByte ^ firstDiff)) >> 31) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDA4u, true);
                goto L_0200FDA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD40u, 2, true);
            // Bytes still needed before the source reaches a word boundary, not counting the one
            // just copied. Example: offset 1 gives 3 - 1 = 2 more bytes (offsets 2 and 3); offset
            // 3 gives 0 and skips the loop.
            uint headBytes = ctx.R3 - ctx.R5;
            ctx.Z = headBytes == 0u;
            ctx.R4 = headBytes;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD66u, true);
                goto L_0200FD66;
            }
        L_0200FD56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD40u, 5, true)
                      + CPUTiming.FetchCycles(0x0200FD60u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200FD56u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FD56u);
            // Pointers advance before each access, so they address the last byte copied rather
            // than the next one.
            ctx.R1 = ctx.R1 + 0x00000001u;
            ctx.R3 = Read8(ctx.R1);
            ctx.R2 = ctx.R2 + 0x00000001u;
            Write8(ctx.R2, (byte)(ctx.R3));
            uint headByte = ctx.R3;
            uint headZero = 0x00000000u;
            uint headDiff = headByte - headZero;
            ctx.N = (int)(headDiff) < 0;
            ctx.Z = headDiff == 0u;
            ctx.C = headByte >= headZero;
            ctx.V = (uint)(((headByte ^ headZero) & (headByte ^ headDiff)) >> 31) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDA4u, true);
                goto L_0200FDA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD60u, 2, true);
            // R4 counts the lead-in bytes down, and the loop ends at zero with both pointers on
            // the last byte before the boundary.
            uint headLeft = ctx.R4 - 0x00000001u;
            ctx.Z = headLeft == 0u;
            ctx.R4 = headLeft;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD56u, true);
                goto L_0200FD56;
            }
        L_0200FD66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD60u, 2, true);
            // Steps both pointers onto the word-aligned position, which is also where an offset-3
            // source arrives directly.
            ctx.R2 = ctx.R2 + 0x00000001u;
            ctx.R1 = ctx.R1 + 0x00000001u;
        L_0200FD6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD60u, 7, true)
                      + CPUTiming.ReadWordCycles(0x0200FDA8u);
            // Zero-byte test: (w - 0x01010101) & ~w & 0x80808080, with 0x80808080 built as
            // 0x01010101 << 7, is nonzero exactly when some byte of w is zero. Example: w =
            // 0x41004242 gives 0x3FFF4141 & 0xBEFFBDBD = 0x3EFF0101, and masking leaves
            // 0x00800000.
            ctx.R5 = 0x01010101u;
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R4 = ctx.R5 << 7;
            ctx.R6 = ctx.R3 - ctx.R5;
            ctx.R6 = ctx.R6 & ~ctx.R3;
            uint wordHasZero = ctx.R4 & ctx.R6;
            ctx.Z = wordHasZero == 0u;
            // A zero byte in the first word sends that word to the byte loop, which copies up to
            // and including the terminator.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD90u, true);
                goto L_0200FD90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD60u, 2, true);
            // Destination is biased back one word because the loop adds 4 before each store.
            ctx.R2 = ctx.R2 - 0x00000004u;
            ctx.R4 = ctx.R5 << 7;
        L_0200FD7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD60u, 2, true)
                      + CPUTiming.FetchCycles(0x0200FD80u, 7, true);
            Recomp.NoteBlock(ctx, 0x0200FD7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FD7Cu);
            // Each pass stores the word already tested in R3 and then loads and tests the next
            // one, so a word is written only after it is known to hold no zero byte.
            ctx.R2 = ctx.R2 + 0x00000004u;
            ctx.R1 = ctx.R1 + 0x00000004u;
            // Aligned because source and destination share the same offset and the source is now
            // on a boundary.
            Write32(ctx.R2, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R7 = ctx.R3 - ctx.R5;
            ctx.R6 = ~ctx.R3;
            ctx.R6 = ctx.R6 & ctx.R7;
            uint loopHasZero = ctx.R6 & ctx.R4;
            ctx.Z = loopHasZero == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD7Cu, true);
                goto L_0200FD7C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD80u, 1, true);
            // On exit, R1 points at the word holding the zero byte, and this step brings R2 to the
            // matching destination address.
            ctx.R2 = ctx.R2 + 0x00000004u;
        L_0200FD90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD80u, 4, true);
            // Copies the first remaining byte; a zero ends the copy at once.
            ctx.R3 = Read8(ctx.R1);
            Write8(ctx.R2, (byte)(ctx.R3));
            uint tailByte = ctx.R3;
            uint tailZero = 0x00000000u;
            uint tailDiff = tailByte - tailZero;
            ctx.N = (int)(tailDiff) < 0;
            ctx.Z = tailDiff == 0u;
            ctx.C = tailByte >= tailZero;
            ctx.V = (uint)(((tailByte ^ tailZero) & (tailByte ^ tailDiff)) >> 31) != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FDA4u, true);
                goto L_0200FDA4;
            }
        L_0200FD98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FD80u, 4, true)
                      + CPUTiming.FetchCycles(0x0200FDA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200FD98u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200FD98u);
            // Pre-increment byte loop that runs until a zero byte has been written, so the
            // terminator is copied too.
            ctx.R1 = ctx.R1 + 0x00000001u;
            ctx.R3 = Read8(ctx.R1);
            ctx.R2 = ctx.R2 + 0x00000001u;
            Write8(ctx.R2, (byte)(ctx.R3));
            uint nextByte = ctx.R3;
            uint nextZero = 0x00000000u;
            uint nextDiff = nextByte - nextZero;
            ctx.N = (int)(nextDiff) < 0;
            ctx.Z = nextDiff == 0u;
            ctx.C = nextByte >= nextZero;
            ctx.V = (uint)(((nextByte ^ nextZero) & (nextByte ^ nextDiff)) >> 31) != 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD98u, true);
                goto L_0200FD98;
            }
        L_0200FDA4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200FDA0u, 2, true);
            // Reloads R4 to R7 from the spill area and pops its 16 bytes.
            uint restoreSp = ctx.R13;
            ctx.R4 = Read32(restoreSp + 0x00000000u);
            ctx.R5 = Read32(restoreSp + 0x00000004u);
            ctx.R6 = Read32(restoreSp + 0x00000008u);
            ctx.R7 = Read32(restoreSp + 0x0000000Cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreSp, 4, false);
            ctx.R13 = restoreSp + 0x00000010u;
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // R14 is not written by the body itself, so it can differ from the entry value only
            // through a call that receives ctx. An address matching a block label resumes there,
            // any other address inside the function raises JumpError, and anything outside is
            // dispatched with IndirectJump followed by TailJump.
            if ((returnAddress & ~1u) != ReturnTarget)
            {
                switch (returnAddress & ~1u)
                {
                    case 0x0200FD56u: goto L_0200FD56;
                    case 0x0200FD66u: goto L_0200FD66;
                    case 0x0200FD6Au: goto L_0200FD6A;
                    case 0x0200FD7Cu: goto L_0200FD7C;
                    case 0x0200FD90u: goto L_0200FD90;
                    case 0x0200FD98u: goto L_0200FD98;
                    case 0x0200FDA4u: goto L_0200FDA4;
                    default:
                        var __unhandled = returnAddress & ~1u;
                        if (__unhandled >= 0x0200FD36u && __unhandled < 0x0200FDACu)
                            throw Recomp.JumpError("FUN_0200FD34", 0x0200FDA6u, returnAddress);
                        var __next = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        Recomp.TailJump(ctx, __next, ReturnTarget);
                        break;
                }
            }
            // Bit 5 of the CPSR is the ARM Thumb state bit; it is taken from bit 0 of R14, so an
            // odd return address resumes in Thumb state and an even one in ARM state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
