/*
 * Fills one 598-byte record in emulated memory, chosen by the index passed in R0, from a 40-byte
 * stack buffer. The buffer is first passed to FUN_020765C0, and the record is passed to
 * FUN_01FF98E8. The record address is 35265420 plus 598 times the index. Halfwords and bytes from
 * the buffer are copied into a nine-entry and a five-entry table of 20-byte entries, and several
 * fields are cleared or set. A mode byte in the buffer then either marks table rows picked by
 * FUN_02087174 or fills up to six halfwords from FUN_020C9EE4. All state lives in ctx registers,
 * Memory and Scheduler.Cycles, and a pending resume can re-enter the method at any call return
 * point or loop head.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments come in ctx registers: R0 is the record index, and R1 is passed unchanged to
        /// the first call. R3–R7 and R14 are saved on entry and restored on the way out, and the
        /// method ends through the popped link value rather than a plain return.
        /// </summary>
        public static void FUN_02077714(RecompContext ctx)
        {
            // Entry is noted before the resume check, so it is recorded even when execution
            // resumes partway through.
            LibRecomp.ARM9.Recomp.NoteEntry(34043668u);
            // Captured before any call overwrites R14. Bit 0 is cleared because it only marks the
            // instruction set, so the epilogue can compare the popped link with the same bit
            // masked.
            uint returnAddress = ctx.R14 & ~1u;
            // Each resume address is either a call's return point (the value later put in R14,
            // minus one) or a block start also given to NoteBlock. A taken resume skips the
            // prologue, so the stack frame and registers must already be as they were at that
            // point. The first match wins.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043694u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043704u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043718u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043730u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043758u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043774u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043804u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043822u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043860u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043894u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043904u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043910u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043914u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043928u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043942u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043950u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043956u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043978u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34043996u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044002u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044010u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044022u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044032u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044034u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044036u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34044040u)) goto L25;
            }
            // Fetch cycles for the block are charged before its instructions run, in two groups.
            // Every block below follows the same pattern before doing its work.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043648u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043680u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043668u);
            // Pending scheduler events are serviced only at block starts, once the cycle count
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043668u);
            // The push stores R3–R7 and R14 in ascending order at sp−24. The epilogue reads them
            // back from the same offsets, so the two must stay in step.
            uint sp = ctx.R13;
            uint frameBase = sp - 24u;
            Memory.Write32(frameBase + 0u, ctx.R3);
            Memory.Write32(frameBase + 4u, ctx.R4);
            Memory.Write32(frameBase + 8u, ctx.R5);
            Memory.Write32(frameBase + 12u, ctx.R6);
            Memory.Write32(frameBase + 16u, ctx.R7);
            Memory.Write32(frameBase + 20u, ctx.R14);
            // The six-word sequential store is credited back through SequentialSaving, which
            // offsets the per-word cost.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frameBase, 6, true);
            // The stack drops 24 bytes for the saved registers, then 48 more for locals. The words
            // at sp+0 and sp+4 hold table base addresses, and sp+8 to sp+47 is a 40-byte buffer.
            ctx.R13 = sp - 24u;
            ctx.R13 = ctx.R13 - 48u;
            // R6 keeps the index argument until the slot comparison after the second call.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044044u);
            ctx.R0 = 598u;
            ctx.R4 = ctx.R6;
            // The record stride is 598 bytes. For example, index 2 gives R4 = 1196 and R5 =
            // 35265420 + 1196 = 35266616. R4 is kept because later stores add it to absolute
            // constants instead of using R5.
            uint idx = ctx.R0 * ctx.R4;
            ctx.R4 = idx;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044048u);
            // The literal load is charged through ReadWordCycles, but the constant is written
            // directly instead of being read from memory.
            ctx.R0 = 35265420u;
            ctx.R7 = ctx.R13 + 8u;
            ctx.R5 = ctx.R0 + ctx.R4;
            // R0 gets the buffer address; the C and V updates mirror the flag-setting add being
            // emulated.
            uint bufferAddr = ctx.R7, bufferOffset = 0u;
            uint bufferSum = bufferAddr + bufferOffset;
            ctx.C = bufferSum < bufferAddr;
            ctx.V = (((bufferAddr ^ bufferSum) & (bufferOffset ^ bufferSum)) >> 31) != 0;
            ctx.R0 = bufferSum;
            // R2 = 1 and N/Z are set from it. R1 still holds the caller's second argument when
            // FUN_020765C0 runs.
            uint sizeArg = 1u;
            ctx.N = (sizeArg >> 31) != 0;
            ctx.Z = sizeArg == 0;
            ctx.R2 = sizeArg;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34039232u, true);
            // R14 is the return point plus one, the odd low bit marking a Thumb-state return as in
            // ARM interworking. PushActiveCall records the same site so an unwind can resume here.
            ctx.R14 = 34043695u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043694u);
            Funcs.FUN_020765C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While an unwind is in progress and does not stop at this return point, the method
            // returns at once and skips everything after the call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043694u)) return;
        L0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043680u, 5, true);
            // Second call: R0 = record base, R1 = 0, R2 = 2.
            uint entryAddr = ctx.R5, entryOffset = 0u;
            uint entrySum = entryAddr + entryOffset;
            ctx.C = entrySum < entryAddr;
            ctx.V = (((entryAddr ^ entrySum) & (entryOffset ^ entrySum)) >> 31) != 0;
            ctx.R0 = entrySum;
            ctx.R1 = 0u;
            uint modeArg = 2u;
            ctx.N = (modeArg >> 31) != 0;
            ctx.Z = modeArg == 0;
            ctx.R2 = modeArg;
            Scheduler.Cycles += 2u;
            ctx.R14 = 34043705u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043704u);
            Funcs.FUN_01FF98E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043704u)) return;
        L1:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043680u, 2, true);
            // Signed compare of the index with 12. N != V means the index is less than 12 when
            // read as signed. For example, index 5 (or a negative index) skips the call, while
            // index 12 or more calls FUN_020751A4 with R0 = buffer, R1 = record and R2 = 8.
            uint slot = ctx.R6;
            uint slotLimit = 12u;
            uint slotDiff = slot - slotLimit;
            ctx.N = (slotDiff >> 31) != 0;
            ctx.V = (((slot ^ slotLimit) & (slot ^ slotDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043718u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043680u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043712u, 3, true);
                ctx.R0 = ctx.R7;
                uint copySrc = ctx.R5, copyOffset = 0u;
                uint copySum = copySrc + copyOffset;
                ctx.C = copySum < copySrc;
                ctx.V = (((copySrc ^ copySum) & (copyOffset ^ copySum)) >> 31) != 0;
                ctx.R1 = copySum;
                uint copyLength = 8u;
                ctx.N = (copyLength >> 31) != 0;
                ctx.Z = copyLength == 0;
                ctx.R2 = copyLength;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34034084u, true);
                ctx.R14 = 34043719u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34043718u);
                Funcs.FUN_020751A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043718u)) return;
            }
        L2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043712u, 6, true);
            // The first store of R5 at sp+0 is overwritten right away with R5+20, the base of the
            // nine-entry table. R6 (row counter) and R7 are both set to 0.
            ctx.R0 = ctx.R5;
            ctx.R6 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 + 20u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R7 = ctx.R6;
        L3:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043712u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043744u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043730u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043730u);
            // Row k reads the halfword at buffer+2+2k and writes it at R5+20+20k. For example, k =
            // 3 copies buffer+8 to R5+80.
            ctx.R2 = ctx.R6 << 1;
            ctx.R1 = ctx.R13 + 8u;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R0 = 20u;
            ctx.R2 = Loads.Halfword(ctx.R1 + 2u);
            uint rowOffset = ctx.R6 * ctx.R0;
            ctx.R0 = rowOffset;
            ctx.R1 = ctx.R5 + ctx.R0;
            Memory.Write16(ctx.R1 + 20u, (ushort)ctx.R2);
            // R0 becomes row k's address (R5+20+20k) and R1 becomes k. R2 comes from R7, which is
            // still 0 here.
            ctx.R1 = Loads.Word(ctx.R13 + 0u);
            ctx.R2 = ctx.R7;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint rowIndex = ctx.R7, rowIndexOffset = 0u;
            uint rowIndexSum = rowIndex + rowIndexOffset;
            ctx.N = (rowIndexSum >> 31) != 0;
            ctx.Z = rowIndexSum == 0;
            ctx.C = rowIndexSum < rowIndex;
            ctx.V = (((rowIndex ^ rowIndexSum) & (rowIndexOffset ^ rowIndexSum)) >> 31) != 0;
            ctx.R1 = rowIndexSum;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34042596u, true);
            ctx.R14 = 34043759u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043758u);
            Funcs.FUN_020772E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043758u)) return;
        L4:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043744u, 3, true);
            // The loop repeats while k < 9 (signed), so rows 0 to 8 fill nine 20-byte entries from
            // R5+20 to R5+199.
            ctx.R6 = ctx.R6 + 1u;
            uint row = ctx.R6;
            uint rowLimit = 9u;
            uint rowDiff = row - rowLimit;
            ctx.N = (rowDiff >> 31) != 0;
            ctx.V = (((row ^ rowLimit) & (row ^ rowDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043730u, true);
                goto L3;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043744u, 5, true);
            // sp+4 gets R5+200, the base of the five-entry table. R6 is reset to 0, and R7, still
            // 0 from before the row loop, becomes this loop's counter.
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R0 + 200u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R6 = 0u;
        L5:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043744u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043776u, 14, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043774u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043774u);
            // Entry j reads the halfword at buffer+20+2j and writes it at R5+200+20j. For example,
            // j = 4 copies buffer+28 to R5+280.
            ctx.R2 = ctx.R7 << 1;
            ctx.R1 = ctx.R13 + 8u;
            ctx.R0 = 20u;
            ctx.R1 = ctx.R1 + ctx.R2;
            uint colOffset = ctx.R7 * ctx.R0;
            ctx.R0 = colOffset;
            ctx.R2 = Loads.Halfword(ctx.R1 + 20u);
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R1 + 200u;
            Memory.Write16(ctx.R1 + 0u, (ushort)ctx.R2);
            // FUN_020772E4 gets R0 = entry address, but here both R1 and R2 come from R6, which is
            // 0. The row loop passed the row number in R1 instead.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R2 = ctx.R6;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint colIndex = ctx.R6, colIndexOffset = 0u;
            uint colIndexSum = colIndex + colIndexOffset;
            ctx.N = (colIndexSum >> 31) != 0;
            ctx.Z = colIndexSum == 0;
            ctx.C = colIndexSum < colIndex;
            ctx.V = (((colIndex ^ colIndexSum) & (colIndexOffset ^ colIndexSum)) >> 31) != 0;
            ctx.R1 = colIndexSum;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34042596u, true);
            ctx.R14 = 34043805u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043804u);
            Funcs.FUN_020772E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043804u)) return;
        L6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043776u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043808u, 1, true);
            // j runs from 0 to 4, giving five entries from R5+200 to R5+299.
            ctx.R7 = ctx.R7 + 1u;
            uint col = ctx.R7;
            uint colLimit = 5u;
            uint colDiff = col - colLimit;
            ctx.N = (colDiff >> 31) != 0;
            ctx.V = (((col ^ colLimit) & (col ^ colDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043774u, true);
                goto L5;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043808u, 6, true);
            // The byte at buffer+30 goes to 35265447 + R4. Since 35265447 − 35265420 = 27, that is
            // R5+27, offset 7 inside row 0. R2 = 20 is the stride for the next loop, and R1 points
            // at the buffer.
            ctx.R0 = ctx.R13 + 8u;
            ctx.R1 = Memory.Read8(ctx.R0 + 30u);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044052u);
            ctx.R0 = 35265447u;
            ctx.R2 = 20u;
            Memory.Write8(ctx.R0 + ctx.R4 + 0u, (byte)ctx.R1);
            ctx.R1 = ctx.R13 + 8u;
        L7:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043808u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043840u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043822u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043822u);
            // For m = 0 to 4, the byte at buffer+31+m goes to R5+20m+107, which is offset 7 inside
            // rows 4 to 8 (107 = 20 + 4·20 + 7). R6 is incremented before the store, but R3 was
            // already computed from the old m. For example, m = 2 copies buffer+33 to R5+147.
            ctx.R0 = ctx.R1 + ctx.R6;
            ctx.R3 = ctx.R6;
            uint byteOffset = ctx.R2 * ctx.R3;
            ctx.R3 = byteOffset;
            ctx.R3 = ctx.R5 + ctx.R3;
            ctx.R0 = Memory.Read8(ctx.R0 + 31u);
            ctx.R3 = ctx.R3 + 107u;
            ctx.R6 = ctx.R6 + 1u;
            Memory.Write8(ctx.R3 + 0u, (byte)ctx.R0);
            uint byteIndex = ctx.R6;
            uint byteLimit = 5u;
            uint byteDiff = byteIndex - byteLimit;
            ctx.N = (byteDiff >> 31) != 0;
            ctx.V = (((byteIndex ^ byteLimit) & (byteIndex ^ byteDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043822u, true);
                goto L7;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043840u, 9, true);
            // R1 = ~0, so byte 0xFF is written at 35266010 + R4, which is R5+590.
            ctx.R1 = 0u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044056u);
            ctx.R0 = 35266010u;
            ctx.R1 = ~ctx.R1;
            Memory.Write8(ctx.R0 + ctx.R4 + 0u, (byte)ctx.R1);
            // R1 = 35 << 4 = 560 and R2 = 561 are the offsets of each pair. R6 = 0 is the value
            // stored.
            ctx.R1 = 35u;
            ctx.R0 = 0u;
            ctx.R1 = ctx.R1 << 4;
            ctx.R6 = ctx.R0;
            ctx.R2 = ctx.R1 + 1u;
        L8:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043840u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043872u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043860u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043860u);
            // For p = 0 to 13, zero bytes go to R5+560+2p and R5+561+2p, clearing the 28 bytes
            // from R5+560 to R5+587.
            ctx.R3 = ctx.R0 << 1;
            ctx.R3 = ctx.R5 + ctx.R3;
            Memory.Write8(ctx.R3 + ctx.R1 + 0u, (byte)ctx.R6);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write8(ctx.R3 + ctx.R2 + 0u, (byte)ctx.R6);
            uint pairIndex = ctx.R0;
            uint pairLimit = 14u;
            uint pairDiff = pairIndex - pairLimit;
            ctx.N = (pairDiff >> 31) != 0;
            ctx.V = (((pairIndex ^ pairLimit) & (pairIndex ^ pairDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043860u, true);
                goto L8;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043872u, 6, true);
            // Reads the byte at sp+44 (buffer+36) sign-extended, and compares it with R0 = 4 − 5 =
            // 0xFFFFFFFF. Only byte 0xFF matches; any other value is stored directly at L11.
            ctx.R1 = ctx.R13 + 40u;
            ctx.R0 = 4u;
            ctx.R1 = unchecked((uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0 + 0u));
            ctx.R0 = ctx.R0 - 5u;
            uint flagDiff = ctx.R1 - ctx.R0;
            ctx.Z = flagDiff == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043910u, true);
                goto L11;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043872u, 4, true);
            // When the byte is 0xFF, FUN_02076A18 is called with R0 = record and R1 = 2, and its
            // result is used instead.
            uint queryAddr = ctx.R5, queryOffset = 0u;
            uint querySum = queryAddr + queryOffset;
            ctx.C = querySum < queryAddr;
            ctx.V = (((queryAddr ^ querySum) & (queryOffset ^ querySum)) >> 31) != 0;
            ctx.R0 = querySum;
            uint queryArg = 2u;
            ctx.N = (queryArg >> 31) != 0;
            ctx.Z = queryArg == 0;
            ctx.R1 = queryArg;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040344u, true);
            ctx.R14 = 34043895u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043894u);
            Funcs.FUN_02076A18(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043894u)) return;
        L9:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043872u, 2, true);
            // Signed compare of the result with 1. A result of 0 or below goes to L10 and stores
            // 0; otherwise the result's low 16 bits go to 35265438 + R4, which is R5+18.
            uint result = ctx.R0;
            uint resultMin = 1u;
            uint resultDiff = result - resultMin;
            ctx.N = (resultDiff >> 31) != 0;
            ctx.V = (((result ^ resultMin) & (result ^ resultDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043904u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043872u, 3, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044060u);
                ctx.R1 = 35265438u;
                Memory.Write16(ctx.R1 + ctx.R4 + 0u, (ushort)ctx.R0);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043914u, true);
                goto L12;
            }
        L10:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 3, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044060u);
            ctx.R0 = 35265438u;
            // R6 is still 0 from the pair loop setup, so this stores a zero halfword at R5+18.
            Memory.Write16(ctx.R0 + ctx.R4 + 0u, (ushort)ctx.R6);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043914u, true);
            goto L12;
        L11:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044060u);
            ctx.R0 = 35265438u;
            // Stores the low 16 bits of the sign-extended byte: 0x05 gives 5, and 0x80 gives
            // 0xFF80.
            Memory.Write16(ctx.R0 + ctx.R4 + 0u, (ushort)ctx.R1);
        L12:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 4, true);
            // The mode byte at sp+45 (buffer+37) selects what follows: 1 goes to L13, 2 goes to
            // L18, and any other value goes straight to the epilogue.
            ctx.R0 = ctx.R13 + 40u;
            ctx.R0 = Memory.Read8(ctx.R0 + 5u);
            uint modeDiff = ctx.R0 - 1u;
            ctx.Z = modeDiff == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043928u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 2, true);
                uint mode = ctx.R0, modeTwo = 2u;
                uint modeCmp = mode - modeTwo;
                ctx.N = (modeCmp >> 31) != 0;
                ctx.Z = modeCmp == 0;
                ctx.C = mode >= modeTwo;
                ctx.V = (((mode ^ modeTwo) & (mode ^ modeCmp)) >> 31) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043996u, true);
                    goto L18;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 1, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044040u, true);
                goto L25;
            }
        L13:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043904u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34043936u, 3, true);
            // Byte 100 goes to R5+46, offset 6 in row 1 (46 = 20 + 20 + 6). Because that byte is
            // then nonzero, the marking loop below always skips row 1.
            ctx.R0 = ctx.R5;
            ctx.R1 = 100u;
            uint fieldAddr = ctx.R0, fieldOffset = 46u;
            uint fieldSum = fieldAddr + fieldOffset;
            ctx.C = fieldSum < fieldAddr;
            ctx.V = (((fieldAddr ^ fieldSum) & (fieldOffset ^ fieldSum)) >> 31) != 0;
            ctx.R0 = fieldSum;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R1);
            // FUN_02087174 is called with 3, and its result sets how many rows to mark.
            uint rangeArg = 3u;
            ctx.N = (rangeArg >> 31) != 0;
            ctx.Z = rangeArg == 0;
            ctx.R0 = rangeArg;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107764u, true);
            ctx.R14 = 34043943u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043942u);
            Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043942u)) return;
        L14:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043936u, 4, true);
            // R6 is the target count (result + 2), R4 counts marked rows and R7 = 60 is the mark
            // value. For example, result 1 means three rows. The test at L17 runs first, so a
            // target of 0 or below marks nothing.
            ctx.R6 = ctx.R0 + 2u;
            ctx.R4 = 0u;
            ctx.R7 = 60u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043978u, true);
            goto L17;
        L15:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043936u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34043950u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34043950u);
            // FUN_02087174 is called with 9, matching the nine rows, and its result is used as a
            // row number r.
            uint pickRange = 9u;
            ctx.N = (pickRange >> 31) != 0;
            ctx.Z = pickRange == 0;
            ctx.R0 = pickRange;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107764u, true);
            ctx.R14 = 34043957u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34043956u);
            Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34043956u)) return;
        L16:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043936u, 6, true);
            // R1 = R5+20r, so R1+20 is row r's first halfword, the one copied from the buffer in
            // the row loop. A zero there skips the row.
            ctx.R1 = 20u;
            uint pickOffset = ctx.R0 * ctx.R1;
            ctx.R1 = pickOffset;
            ctx.R1 = ctx.R5 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R1 + 20u);
            uint pickValue = ctx.R0;
            ctx.Z = pickValue == 0;
            uint pickFlag;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043978u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043968u, 3, true);
                // Row r's byte at offset 6 (R1+26) must be zero. A nonzero byte, such as row 1's
                // 100 or an earlier 60, skips the row; otherwise 60 is written there and the count
                // grows.
                ctx.R0 = Memory.Read8(ctx.R1 + 26u);
                pickFlag = ctx.R0;
                ctx.Z = pickFlag == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043978u, true);
                }
                else
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043968u, 2, true);
                    Memory.Write8(ctx.R1 + 26u, (byte)ctx.R7);
                    ctx.R4 = ctx.R4 + 1u;
                }
            }
        L17:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043968u, 2, true);
            // Signed compare of marked against target: the pick repeats while fewer rows are
            // marked. R4 grows only when a row is actually marked, so skipped picks do not count.
            uint picked = ctx.R4;
            uint pickCount = ctx.R6;
            uint pickDiff = picked - pickCount;
            ctx.N = (pickDiff >> 31) != 0;
            ctx.C = picked >= pickCount;
            ctx.V = (((picked ^ pickCount) & (picked ^ pickDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34043950u, true);
                goto L15;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043968u, 7, true);
            // Zero bytes go to R5+108 and R5+148, offset 8 of rows 4 and 6. Advancing R5 has no
            // lasting effect because the epilogue restores it.
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 108u;
            Memory.Write8(ctx.R0 + 0u, (byte)ctx.R1);
            uint tailAddr = ctx.R5, tailOffset = 148u;
            uint tailSum = tailAddr + tailOffset;
            ctx.N = (tailSum >> 31) != 0;
            ctx.Z = tailSum == 0;
            ctx.C = tailSum < tailAddr;
            ctx.V = (((tailAddr ^ tailSum) & (tailOffset ^ tailSum)) >> 31) != 0;
            ctx.R5 = tailSum;
            Memory.Write8(ctx.R5 + 0u, (byte)ctx.R1);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044040u, true);
            goto L25;
        L18:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34043968u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34044000u, 1, true);
            // R6 = 7 is the fixed first argument, and R4 is the slot index i, counted from 0. The
            // branch goes to the loop test first.
            ctx.R4 = 0u;
            ctx.R6 = 7u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044036u, true);
            goto L24;
        L19:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044000u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34044002u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34044002u);
            // FUN_020C9EE4 is called with R0 = 7 and R1 = i.
            ctx.R0 = ctx.R6;
            uint itemIndex = ctx.R4, itemOffset = 0u;
            uint itemSum = itemIndex + itemOffset;
            ctx.N = (itemSum >> 31) != 0;
            ctx.Z = itemSum == 0;
            ctx.C = itemSum < itemIndex;
            ctx.V = (((itemIndex ^ itemSum) & (itemOffset ^ itemSum)) >> 31) != 0;
            ctx.R1 = itemSum;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381540u, true);
            ctx.R14 = 34044011u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34044010u);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34044010u)) return;
        L20:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044000u, 3, true);
            // The shift pair keeps only the result's low 16 bits. For example, 0x12340000 becomes
            // 0 and takes the L21 path.
            ctx.R0 = ctx.R0 << 16;
            uint halfword = ctx.R0 >> 16;
            ctx.Z = halfword == 0;
            ctx.R1 = halfword;
            if (ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044022u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044000u, 3, true);
                // A nonzero halfword is stored at R5+2i, so the record's first six halfwords, R5
                // to R5+11, fill in order.
                ctx.R0 = ctx.R4 << 1;
                Memory.Write16(ctx.R5 + ctx.R0 + 0u, (ushort)ctx.R1);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044034u, true);
                goto L23;
            }
        L21:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044000u, 5, true);
            // On the first zero, FUN_0203C1A0 gets R0 = R5+2i and a constant in R1. L22 then
            // leaves the loop, so later slots are left untouched.
            ctx.R0 = ctx.R4 << 1;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34044064u);
            ctx.R1 = 34627656u;
            uint destBase = ctx.R5, destOffset = ctx.R0;
            uint destAddr = destBase + destOffset;
            ctx.N = (destAddr >> 31) != 0;
            ctx.Z = destAddr == 0;
            ctx.C = destAddr < destBase;
            ctx.V = (((destBase ^ destAddr) & (destOffset ^ destAddr)) >> 31) != 0;
            ctx.R0 = destAddr;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608u, true);
            ctx.R14 = 34044033u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34044032u);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34044032u)) return;
        L22:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044032u, 1, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044040u, true);
            goto L25;
        L23:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044032u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
        L24:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34044032u, 2, true);
            // The loop runs while i < 6 (signed).
            uint item = ctx.R4;
            uint itemLimit = 6u;
            uint itemDiff = item - itemLimit;
            ctx.N = (itemDiff >> 31) != 0;
            ctx.Z = itemDiff == 0;
            ctx.C = item >= itemLimit;
            ctx.V = (((item ^ itemLimit) & (item ^ itemDiff)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34044002u, true);
                goto L19;
            }
        L25:
            uint frameTop;
            uint popBase;
            uint savedLink;
            uint popped;
            uint jumpTarget;
            // The do-while repeats only when the popped target is this epilogue's own block start.
            do
            {
                // Releases the 48-byte local area, restores R3–R7 from the offsets the prologue
                // used, and takes the saved R14 into popped. R13 ends where it was on entry.
                Scheduler.Cycles += 1u + LibRecomp.ARM9.CPUTiming.FetchCycles(34044032u, 2, true);
                ctx.R13 = ctx.R13 + 48u;
                frameTop = ctx.R13;
                popBase = frameTop;
                ctx.R3 = Memory.Read32(popBase + 0u);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                ctx.R6 = Memory.Read32(popBase + 12u);
                ctx.R7 = Memory.Read32(popBase + 16u);
                popped = Memory.Read32(popBase + 20u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = frameTop + 24u;
                // Branch cycles are charged for the popped target, and its bit 0 decides the
                // instruction set.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1) != 0);
                // The normal exit: the popped link matches the address saved on entry.
                if ((popped & ~1u) == returnAddress) goto L26;
                // Any other popped value is treated as a jump target. If it is one of this
                // method's block starts, found by comparing address ranges, control continues at
                // that label; unlisted targets fall through the switches.
                jumpTarget = popped & ~1u;
                if (jumpTarget <= 34043914)
                {
                    if (jumpTarget <= 34043822)
                    {
                        if (jumpTarget <= 34043730)
                        {
                            switch (jumpTarget)
                            {
                                case 34043718: goto L2;
                                case 34043730: goto L3;
                            }
                        }
                        else
                        {
                            switch (jumpTarget)
                            {
                                case 34043774: goto L5;
                                case 34043822: goto L7;
                            }
                        }
                    }
                    else if (jumpTarget <= 34043904)
                    {
                        switch (jumpTarget)
                        {
                            case 34043860: goto L8;
                            case 34043904: goto L10;
                        }
                    }
                    else
                    {
                        switch (jumpTarget)
                        {
                            case 34043910: goto L11;
                            case 34043914: goto L12;
                        }
                    }
                }
                else if (jumpTarget <= 34043996)
                {
                    if (jumpTarget <= 34043950)
                    {
                        switch (jumpTarget)
                        {
                            case 34043928: goto L13;
                            case 34043950: goto L15;
                        }
                    }
                    else
                    {
                        switch (jumpTarget)
                        {
                            case 34043978: goto L17;
                            case 34043996: goto L18;
                        }
                    }
                }
                else if (jumpTarget <= 34044022)
                {
                    switch (jumpTarget)
                    {
                        case 34044002: goto L19;
                        case 34044022: goto L21;
                    }
                }
                else
                {
                    switch (jumpTarget)
                    {
                        case 34044034: goto L23;
                        case 34044036: goto L24;
                    }
                }
            }
            while (jumpTarget == 34044040);
            // The unsigned subtraction wraps for addresses below 34043670, so one compare covers
            // the range 34043670 to 34044067. A target inside that range that is not a listed
            // block raises JumpError. For example, 34043669 wraps to a large value and is not
            // thrown.
            if ((popped & ~1u) - 34043670u < 398u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02077714", 34044042u, popped);
            // Targets outside the method go through IndirectJump, then TailJump with the R14 held
            // before the jump and the entry return address.
            savedLink = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped); LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
        // On a normal return, bit 5 of CPSR (the ARM Thumb state bit) is set from bit 0 of the
        // popped link, and the other bits are kept.
        L26:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popped & 1u) << 5), 0xFF);
        }
    }
}
