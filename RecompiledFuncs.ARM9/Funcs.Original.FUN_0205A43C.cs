/*
 * Runs one routine against the ARM9 context. It takes a byte buffer from FUN_02026998 and passes
 * it to FUN_02022F8C. It can then add an offset to the buffer's nonzero bytes. Finally it regroups
 * the bytes into 8×8 blocks of 64 bytes, calling FUN_020297B8 once per row of blocks with a
 * destination that advances by 1024 each row. Registers, flags and a 116-byte stack frame live in
 * ctx and emulated memory, so working values pass through Memory and Loads rather than C# locals.
 * Scheduler.Cycles is charged for each instruction run and branch, and loop heads call NoteBlock
 * and HandleEvents so events can fire mid-loop. Each call's return address is a resume point that
 * both the entry dispatch and the epilogue's return switch can jump to.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205A43C(RecompContext ctx)
            {
                NoteEntry(33924156U);
                // Bit 0 is cleared so the epilogue can compare the popped return address against
                // this value whatever mode bit either carries.
                uint callerReturn = ctx.R14 & 4294967294U;
                // When a resume is pending, the first address TakePendingResume accepts picks the
                // label to continue at. This skips the prologue, so execution goes on with
                // whatever R13 and the frame slots hold.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33924178U))
                        goto label_42;
                    if (TakePendingResume(33924186U))
                        goto label_45;
                    if (TakePendingResume(33924196U))
                        goto label_48;
                    if (TakePendingResume(33924200U))
                        goto label_51;
                    if (TakePendingResume(33924212U))
                        goto label_54;
                    if (TakePendingResume(33924224U))
                        goto label_59;
                    if (TakePendingResume(33924238U))
                        goto label_63;
                    if (TakePendingResume(33924242U))
                        goto label_67;
                    if (TakePendingResume(33924252U))
                        goto label_68;
                    if (TakePendingResume(33924254U))
                        goto label_69;
                    if (TakePendingResume(33924258U))
                        goto label_70;
                    if (TakePendingResume(33924272U))
                        goto label_73;
                    if (TakePendingResume(33924308U))
                        goto label_76;
                    if (TakePendingResume(33924320U))
                        goto label_81;
                    if (TakePendingResume(33924328U))
                        goto label_84;
                    if (TakePendingResume(33924388U))
                        goto label_92;
                    if (TakePendingResume(33924402U))
                        goto label_95;
                    if (TakePendingResume(33924424U))
                        goto label_102;
                    if (TakePendingResume(33924440U))
                        goto label_108;
                    if (TakePendingResume(33924450U))
                        goto label_111;
                    if (TakePendingResume(33924456U))
                        goto label_114;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33924128U, 2, true) + CPUTiming.FetchCycles(33924160U, 9, true);
                // At a block entry, NoteBlock records the address and pending scheduler events are
                // serviced once Cycles reaches NextEvent, before any register work.
                NoteBlock(ctx, 33924156U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 33924156U);
                // R4–R7 and R14 are stored as five ascending words below the incoming SP, the
                // layout the epilogue pops. SequentialSaving credits back cycles for the
                // sequential burst.
                uint entrySp = ctx.R13;
                uint pushBase = entrySp - 20U;
                Memory.Write32(pushBase, ctx.R4);
                Memory.Write32(pushBase + 4U, ctx.R5);
                Memory.Write32(pushBase + 8U, ctx.R6);
                Memory.Write32(pushBase + 12U, ctx.R7);
                Memory.Write32(pushBase + 16U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
                ctx.R13 = entrySp - 20U;
                // Frame slots: sp+0 is a zero stacked word for FUN_020297B8, sp+4 incoming R0,
                // sp+8 incoming R2, sp+12/16/20 strides, sp+24 write cursor, sp+28 incoming
                // R0+184, sp+32 saved buffer start, sp+36/40 read cursors, sp+44 row start, sp+48
                // the FUN_02059E0C result, and sp+52 to sp+115 a 64-byte block buffer.
                ctx.R13 -= 116U;
                Memory.Write32(ctx.R13 + 4U, ctx.R0);
                // sp+28 is written twice. Only the R0+184 value stored next survives, and it is
                // what later calls reload.
                Memory.Write32(ctx.R13 + 28U, ctx.R0);
                ctx.R0 += 184U;
                Memory.Write32(ctx.R13 + 28U, ctx.R0);
                Memory.Write32(ctx.R13 + 8U, ctx.R2);
                uint r5Source = ctx.R3;
                uint r5Addend = 0U;
                // Adding zero copies R3 into R5 as a flag-setting move: N and Z follow the value,
                // while C and V always come out clear. The same pattern recurs below for R4, R2,
                // R3, R1 and R0.
                uint r5Value = r5Source + r5Addend;
                ctx.N = (int)r5Value < 0;
                ctx.Z = r5Value == 0U;
                ctx.C = r5Value < r5Source;
                ctx.V = (int)((r5Source ^ r5Value) & (r5Addend ^ r5Value)) < 0;
                ctx.R5 = r5Value;
                // sp+136 is the entry SP (116 frame bytes plus 20 pushed bytes), so R6 is the word
                // at the caller's SP at entry. It serves as the byte offset and is later reused as
                // the destination base.
                ctx.R6 = Loads.Word(ctx.R13 + 136U);
                Scheduler.Cycles += CPUTiming.JumpCycles(33922572U, true);
                // R14 gets the resume address with bit 0 set, and the address without that bit is
                // pushed as the active call. If the callee unwinds and TryResumeAt rejects the
                // address, the method returns; otherwise execution continues at the next label.
                ctx.R14 = 33924179U;
                PushActiveCall(33924178U);
                Funcs.FUN_02059E0C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924178U))
                    return;
label_42:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924160U, 4, true);
                // FUN_02059E0C's result is kept at sp+48 and used as W, the number of 8-byte-wide
                // columns per row.
                Memory.Write32(ctx.R13 + 48U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 28U);
                Scheduler.Cycles += CPUTiming.JumpCycles(33922588U, true);
                ctx.R14 = 33924187U;
                PushActiveCall(33924186U);
                Funcs.FUN_02059E1C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924186U))
                    return;
label_45:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924160U, 3, true) + CPUTiming.FetchCycles(33924192U, 2, true);
                uint r4Source = ctx.R0;
                uint r4Addend = 0U;
                uint r4Value = r4Source + r4Addend;
                ctx.C = r4Value < r4Source;
                ctx.V = (int)((r4Source ^ r4Value) & (r4Addend ^ r4Value)) < 0;
                // FUN_02059E1C's result in R4 counts the outer iterations, one per row of blocks,
                // and is decremented after each row.
                ctx.R4 = r4Value;
                ctx.R0 = Loads.Word(ctx.R13 + 28U);
                uint r1Value = 1U;
                ctx.N = (int)r1Value < 0;
                ctx.Z = r1Value == 0U;
                ctx.R1 = r1Value;
                Scheduler.Cycles += CPUTiming.JumpCycles(33922480U, true);
                ctx.R14 = 33924197U;
                PushActiveCall(33924196U);
                Funcs.FUN_02059DB0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924196U))
                    return;
label_48:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924192U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
                ctx.R14 = 33924201U;
                PushActiveCall(33924200U);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924200U))
                    return;
label_51:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924192U, 5, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 28U);
                // R5 (incoming R3) is compared, signed, with the halfword at offset 20 of the
                // sp+28 object. Below it, R5 is kept; otherwise it becomes 0. With a halfword of
                // 4, R3 = 2 stays 2, R3 = 9 becomes 0, and a negative R3 counts as below and is
                // kept.
                ctx.R0 = Loads.Halfword(ctx.R0 + 20U);
                uint limitLhs = ctx.R5;
                uint limitRhs = ctx.R0;
                uint limitDiff = limitLhs - limitRhs;
                ctx.N = (int)limitDiff < 0;
                ctx.V = (int)((limitLhs ^ limitRhs) & (limitLhs ^ limitDiff)) < 0;
                if (ctx.N != ctx.V)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924212U, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33924192U, 1, true);
                    ctx.R5 = 0U;
                }
label_54:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924192U, 6, true);
                // FUN_02022F8C receives the incoming R0, the buffer R7, the adjusted R5 and 0.
                ctx.R0 = Loads.Word(ctx.R13 + 4U);
                ctx.R1 = ctx.R7;
                uint r2Source = ctx.R5;
                uint r2Addend = 0U;
                uint r2Value = r2Source + r2Addend;
                ctx.C = r2Value < r2Source;
                ctx.V = (int)((r2Source ^ r2Value) & (r2Addend ^ r2Value)) < 0;
                ctx.R2 = r2Value;
                uint r3Value = 0U;
                ctx.N = (int)r3Value < 0;
                ctx.Z = r3Value == 0U;
                ctx.R3 = r3Value;
                Scheduler.Cycles += CPUTiming.JumpCycles(33697676U, true);
                ctx.R14 = 33924225U;
                PushActiveCall(33924224U);
                Funcs.FUN_02022F8C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924224U))
                    return;
label_59:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 2, true);
                // When the stacked value R6 is zero, the whole offset pass is skipped.
                uint r6Test = ctx.R6;
                ctx.Z = r6Test == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924258U, true);
                    goto label_70;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 28U);
                ctx.R1 = 1U;
                uint cursorSource = ctx.R7;
                uint cursorAddend = 0U;
                uint cursorStart = cursorSource + cursorAddend;
                ctx.N = (int)cursorStart < 0;
                ctx.Z = cursorStart == 0U;
                ctx.C = cursorStart < cursorSource;
                ctx.V = (int)((cursorSource ^ cursorStart) & (cursorAddend ^ cursorStart)) < 0;
                ctx.R5 = cursorStart;
                Scheduler.Cycles += CPUTiming.JumpCycles(33922480U, true);
                ctx.R14 = 33924239U;
                PushActiveCall(33924238U);
                Funcs.FUN_02059DB0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924238U))
                    return;
label_63:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 2, true);
                // R1 = R7 plus the length returned by FUN_02059DB0 marks the end. Because the loop
                // is entered at its test, a length of 0 writes nothing.
                ctx.R1 = ctx.R7 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33924254U, true);
                goto label_69;
label_67:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 3, true);
                NoteBlock(ctx, 33924242U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 33924242U);
                // Each nonzero byte has R6 added and only the low 8 bits are stored, so 250 + 16
                // wraps to 10. Zero bytes are left unchanged.
                ctx.R0 = Memory.Read8(ctx.R5);
                uint byteValue = ctx.R0;
                ctx.Z = byteValue == 0U;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924252U, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 2, true);
                    ctx.R0 += ctx.R6;
                    Memory.Write8(ctx.R5, (byte)ctx.R0);
                }
label_68:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 1, true);
                ++ctx.R5;
label_69:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924224U, 1, true) + CPUTiming.FetchCycles(33924256U, 1, true);
                uint cursor = ctx.R5;
                uint cursorEnd = ctx.R1;
                // The compare is unsigned: the loop runs while R5 is below R1.
                ctx.C = cursor >= cursorEnd;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924242U, true);
                    goto label_67;
                }
label_70:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924256U, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 48U);
                uint widthSource = ctx.R0;
                uint widthAddend = 0U;
                uint widthValue = widthSource + widthAddend;
                ctx.V = (int)((widthSource ^ widthValue) & (widthAddend ^ widthValue)) < 0;
                ctx.R1 = widthValue;
                // The size passed to FUN_02026998 is R4 × W × 64, one 64-byte block per column per
                // row. With W = 4 and R4 = 2 that gives 512. The multiply and shift are 32-bit and
                // wrap on overflow.
                uint product = ctx.R4 * ctx.R1;
                ctx.R1 = product;
                uint allocSize = ctx.R1 << 6;
                ctx.N = (int)allocSize < 0;
                ctx.Z = allocSize == 0U;
                // C takes bit 26, the last bit shifted out by a shift of 6.
                ctx.C = (ctx.R1 & 67108864U) != 0U;
                ctx.R0 = allocSize;
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536U, true);
                ctx.R14 = 33924273U;
                PushActiveCall(33924272U);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924272U))
                    return;
label_73:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924256U, 8, true) + CPUTiming.FetchCycles(33924288U, 10, true);
                // The result is kept twice: sp+24 advances as the write cursor, while sp+32 keeps
                // the start for the FUN_02029854 call after the loops.
                Memory.Write32(ctx.R13 + 24U, ctx.R0);
                Memory.Write32(ctx.R13 + 32U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 8U);
                Memory.Write32(ctx.R13 + 36U, ctx.R7);
                // R6 becomes (incoming R2 << 5) + (102 << 20). For example, R2 = 3 gives 96 +
                // 106954752 = 106954848.
                ctx.R1 = ctx.R0 << 5;
                ctx.R0 = 102U;
                ctx.R0 <<= 20;
                ctx.R6 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 48U);
                // sp+20 = W × 8 is the byte stride between source lines. sp+16 = W × 64 is the
                // byte size of one row of blocks. sp+12 = sp+20 × 8, also W × 64, moves the source
                // down eight lines per row.
                ctx.R0 <<= 3;
                Memory.Write32(ctx.R13 + 20U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 48U);
                ctx.R0 <<= 6;
                Memory.Write32(ctx.R13 + 16U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 20U);
                ctx.R0 <<= 3;
                Memory.Write32(ctx.R13 + 12U, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33924440U, true);
                // Control enters at the outer loop test, so when R4 is 0 no rows are processed.
                goto label_108;
label_76:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924288U, 6, true);
                NoteBlock(ctx, 33924308U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 33924308U);
                // Each row starts the column read cursor sp+40 from sp+36 and records its first
                // output address in sp+44 for FUN_020297B8.
                ctx.R0 = Loads.Word(ctx.R13 + 36U);
                ctx.R5 = 0U;
                Memory.Write32(ctx.R13 + 40U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 24U);
                Memory.Write32(ctx.R13 + 44U, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33924402U, true);
                goto label_95;
label_81:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924320U, 4, true);
                NoteBlock(ctx, 33924320U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 33924320U);
                ctx.R0 = 0U;
                ctx.R3 = Loads.Word(ctx.R13 + 40U);
                ctx.R2 = ctx.R13 + 52U;
                ctx.R12 = ctx.R0;
label_84:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924320U, 12, true) + CPUTiming.FetchCycles(33924352U, 13, true);
                NoteBlock(ctx, 33924328U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 33924328U);
                // Eight bytes of one source line are copied byte by byte into the buffer, then the
                // source advances by W × 8. Over eight passes this gathers an 8×8 block whose
                // lines lie W × 8 bytes apart.
                ctx.R0 = Memory.Read8(ctx.R3);
                ctx.R1 = ctx.R2 + 7U;
                Memory.Write8(ctx.R2, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 1U);
                Memory.Write8(ctx.R2 + 1U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 2U);
                Memory.Write8(ctx.R2 + 2U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 3U);
                Memory.Write8(ctx.R2 + 3U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 4U);
                Memory.Write8(ctx.R2 + 4U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 5U);
                Memory.Write8(ctx.R2 + 5U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 6U);
                Memory.Write8(ctx.R2 + 6U, (byte)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R3 + 7U);
                ctx.R2 += 8U;
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 20U);
                ctx.R3 += ctx.R0;
                ctx.R0 = ctx.R12;
                ++ctx.R0;
                ctx.R12 = ctx.R0;
                uint rowIndex = ctx.R0;
                uint rowCount = 8U;
                uint rowDiff = rowIndex - rowCount;
                ctx.N = (int)rowDiff < 0;
                ctx.C = rowIndex >= rowCount;
                ctx.V = (int)((rowIndex ^ rowCount) & (rowIndex ^ rowDiff)) < 0;
                // This is a signed less-than test: the line loop repeats until R12 reaches 8,
                // filling exactly 64 bytes.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924328U, true);
                    goto label_84;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33924352U, 3, true) + CPUTiming.FetchCycles(33924384U, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 24U);
                ctx.R0 = ctx.R13 + 52U;
                uint copyLength = 64U;
                ctx.N = (int)copyLength < 0;
                ctx.Z = copyLength == 0U;
                ctx.R2 = copyLength;
                // FUN_01FF9A60 gets R0 = the buffer, R1 = the write cursor and R2 = 64, and is
                // charged a flat 2 cycles instead of JumpCycles.
                Scheduler.Cycles += 2L;
                ctx.R14 = 33924389U;
                PushActiveCall(33924388U);
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924388U))
                    return;
label_92:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924384U, 7, true);
                // After each block, the write cursor moves 64 bytes forward and the read cursor
                // moves 8 bytes right, to the next column.
                ctx.R0 = Loads.Word(ctx.R13 + 24U);
                ++ctx.R5;
                ctx.R0 += 64U;
                Memory.Write32(ctx.R13 + 24U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 40U);
                ctx.R0 += 8U;
                Memory.Write32(ctx.R13 + 40U, ctx.R0);
label_95:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924384U, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 48U);
                uint tileIndex = ctx.R5;
                uint tileCount = ctx.R0;
                uint tileDiff = tileIndex - tileCount;
                ctx.N = (int)tileDiff < 0;
                ctx.V = (int)((tileIndex ^ tileCount) & (tileIndex ^ tileDiff)) < 0;
                // The column index is compared, signed, against W, so a W of 0 or below skips the
                // column loop.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924320U, true);
                    goto label_81;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33924384U, 4, true) + CPUTiming.FetchCycles(33924416U, 4, true);
                // The word at sp+0 is set to 0 before the call. R0 = R6, R1 = the row start, R2 =
                // W × 64 and R3 = 0.
                ctx.R0 = 0U;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 44U);
                ctx.R2 = Loads.Word(ctx.R13 + 16U);
                uint destSource = ctx.R6;
                uint destAddend = 0U;
                uint destValue = destSource + destAddend;
                ctx.C = destValue < destSource;
                ctx.V = (int)((destSource ^ destValue) & (destAddend ^ destValue)) < 0;
                ctx.R0 = destValue;
                uint zeroArg = 0U;
                ctx.N = (int)zeroArg < 0;
                ctx.Z = zeroArg == 0U;
                ctx.R3 = zeroArg;
                Scheduler.Cycles += CPUTiming.JumpCycles(33724344U, true);
                ctx.R14 = 33924425U;
                PushActiveCall(33924424U);
                Funcs.FUN_020297B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924424U))
                    return;
label_102:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924416U, 8, true);
                // For each row, R6 advances by 1024 (1 << 10), R4 decrements, and the source
                // cursor sp+36 moves down by W × 64 bytes, which is eight lines.
                ctx.R0 = 1U;
                ctx.R0 <<= 10;
                ctx.R6 = ctx.R6 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 36U);
                ctx.R0 = Loads.Word(ctx.R13 + 12U);
                --ctx.R4;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R13 + 36U, ctx.R0);
label_108:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924416U, 2, true);
                uint remaining = ctx.R4;
                uint remainingZero = 0U;
                uint remainingDiff = remaining - remainingZero;
                ctx.N = (int)remainingDiff < 0;
                ctx.Z = remainingDiff == 0U;
                ctx.C = remaining >= remainingZero;
                ctx.V = (int)((remaining ^ remainingZero) & (remaining ^ remainingDiff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924308U, true);
                    goto label_76;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33924416U, 2, true) + CPUTiming.FetchCycles(33924448U, 1, true);
                // After all rows, the saved start from sp+32 goes to FUN_02029854, and R7 then
                // goes to FUN_02026CE8.
                ctx.R0 = Loads.Word(ctx.R13 + 32U);
                Scheduler.Cycles += CPUTiming.JumpCycles(33724500U, true);
                ctx.R14 = 33924451U;
                PushActiveCall(33924450U);
                Funcs.FUN_02029854(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924450U))
                    return;
label_111:
                Scheduler.Cycles += CPUTiming.FetchCycles(33924448U, 3, true);
                uint freeSource = ctx.R7;
                uint freeAddend = 0U;
                uint freeValue = freeSource + freeAddend;
                ctx.N = (int)freeValue < 0;
                ctx.Z = freeValue == 0U;
                ctx.C = freeValue < freeSource;
                ctx.V = (int)((freeSource ^ freeValue) & (freeAddend ^ freeValue)) < 0;
                ctx.R0 = freeValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384U, true);
                ctx.R14 = 33924457U;
                PushActiveCall(33924456U);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33924456U))
                    return;
label_114:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33924448U, 2, true);
                // The frame is released and R4–R7 and the return address are popped from the same
                // five-word layout, leaving SP at its entry value.
                ctx.R13 += 116U;
                uint popSp = ctx.R13;
                uint popAddress = popSp;
                ctx.R4 = Memory.Read32(popAddress);
                ctx.R5 = Memory.Read32(popAddress + 4U);
                ctx.R6 = Memory.Read32(popAddress + 8U);
                ctx.R7 = Memory.Read32(popAddress + 12U);
                uint poppedPc = Memory.Read32(popAddress + 16U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 5, false);
                ctx.R13 = popSp + 20U;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1U) != 0U);
                // A popped address equal to callerReturn is an ordinary return. Otherwise a match
                // against this method's branch targets continues there. Any other address in the
                // 302 bytes starting at entry + 2 throws JumpError, and an address outside that
                // span goes to IndirectJump, then TailJump with the current R14 and callerReturn.
                if ((poppedPc & 4294967294U) != callerReturn)
                {
                    switch (poppedPc & 4294967294U)
                    {
                        case 33924212:
                            goto label_54;
                        case 33924242:
                            goto label_67;
                        case 33924252:
                            goto label_68;
                        case 33924254:
                            goto label_69;
                        case 33924258:
                            goto label_70;
                        case 33924308:
                            goto label_76;
                        case 33924320:
                            goto label_81;
                        case 33924328:
                            goto label_84;
                        case 33924402:
                            goto label_95;
                        case 33924440:
                            goto label_108;
                    }
                    if ((poppedPc & 4294967294U) - 33924158U < 302U)
                        throw JumpError("FUN_0205A43C", 33924458U, poppedPc);
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, poppedPc);
                    TailJump(ctx, linkRegister, callerReturn);
                }
                // CPSR bit 5 is cleared and then set from bit 0 of the popped address, so the
                // state bit follows the return target's mode bit.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | (poppedPc & 1U) << 5, byte.MaxValue);
            }
        }
    }
}
