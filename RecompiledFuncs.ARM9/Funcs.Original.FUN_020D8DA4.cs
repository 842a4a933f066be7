/*
 * Runs a routine that takes a record pointer in R0 and an index in R1. It makes up to two read
 * attempts, each an indirect call picked from an eight-byte-per-index table, and stores a status
 * code in the word at R4+20. When an attempt's call succeeds, it calls FUN_01FF97E4 to fill a
 * 16-byte local buffer. It checks the buffer's first word against a fixed constant and compares
 * its second word with the value FUN_0200CFF4 returns for the record's data. The body is bracketed
 * by FUN_02009A08 and FUN_02009A14, both given the halfword at 36168072. State lives in ctx
 * registers, Memory and a 64-byte stack frame, cycle costs are charged to Scheduler block by
 * block, and each call site has a matching resume label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Status left at R4+20: 0 when either attempt's buffer constant matches and the compared
        /// values agree, 4 when the second indirect call returns zero, 2 when the second buffer
        /// matches but its values differ, and 1 or 2 on a second constant mismatch, chosen by
        /// whether the first attempt reached a value mismatch (R7).
        /// </summary>
        public static void FUN_020D8DA4(LibRecomp.RecompContext ctx)
        {
            NoteEntry(34442660u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to choose between a plain return and a jump inside this
            // routine.
            uint _gameReturn = ctx.R14 & ~1u;
            // When a suspended run is resumed, control goes straight to the label just after the
            // call where it stopped and skips the prologue, so the frame at R13 and registers
            // R4-R7 are used as they stand.
            if (HasPendingResume)
            {
                if (TakePendingResume(34442676u)) goto L0;
                if (TakePendingResume(34442714u)) goto L1;
                if (TakePendingResume(34442728u)) goto L2;
                if (TakePendingResume(34442744u)) goto L3;
                if (TakePendingResume(34442766u)) goto L4;
                if (TakePendingResume(34442776u)) goto L5;
                if (TakePendingResume(34442778u)) goto L6;
                if (TakePendingResume(34442804u)) goto L7;
                if (TakePendingResume(34442820u)) goto L8;
                if (TakePendingResume(34442828u)) goto L9;
                if (TakePendingResume(34442830u)) goto L10;
                if (TakePendingResume(34442840u)) goto L11;
                if (TakePendingResume(34442854u)) goto L12;
                if (TakePendingResume(34442870u)) goto L13;
                if (TakePendingResume(34442872u)) goto L14;
                if (TakePendingResume(34442882u)) goto L15;
                if (TakePendingResume(34442884u)) goto L16;
                if (TakePendingResume(34442894u)) goto L17;
            }
            // Charges the entry block's fetch cycles and lets the scheduler run due events before
            // any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34442656u, 8, true);
            NoteBlock(ctx, 34442660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34442660u);
            // Pushes R3-R7 and the return address as six words below R13, lowest register at the
            // lowest address; the epilogue pops them in the same order, so the two lists must stay
            // in step.
            var r13_78 = ctx.R13;
            var r13_79 = r13_78 - 24u;
            Memory.Write32(r13_79, ctx.R3);
            Memory.Write32(r13_79 + 4u, ctx.R4);
            Memory.Write32(r13_79 + 8u, ctx.R5);
            Memory.Write32(r13_79 + 12u, ctx.R6);
            Memory.Write32(r13_79 + 16u, ctx.R7);
            Memory.Write32(r13_79 + 20u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r13_79, 6, true);
            ctx.R13 -= 24u;
            // Reserves 40 more bytes, giving a 64-byte frame: SP+0 index, SP+4 index times 8, SP+8
            // scratch, SP+12 and SP+16 per-attempt success flags, SP+24 to SP+39 the 16-byte
            // buffer.
            ctx.R13 -= 40u;
            // R4 keeps the record pointer from R0 for the whole routine; the flags are set as an
            // add of zero would set them.
            var r0_38 = ctx.R0;
            var imm_15 = 0u;
            var r4_9 = r0_38 + imm_15;
            ctx.N = (int)r4_9 < 0;
            ctx.Z = r4_9 == 0u;
            ctx.C = r4_9 < r0_38;
            ctx.V = (int)((r0_38 ^ r4_9) & (imm_15 ^ r4_9)) < 0;
            ctx.R4 = r4_9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442900u);
            ctx.R0 = 36168072u;
            // The index from R1 is saved at SP+0 before R1 is reused.
            Memory.Write32(ctx.R13, ctx.R1);
            // FUN_02009A08 receives the halfword at 36168072; the closing FUN_02009A14 call
            // receives a fresh load of the same halfword.
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33593864u, true);
            ctx.R14 = 34442677u;
            PushActiveCall(34442676u);
            Funcs.FUN_02009A08(ctx);
            PopActiveCall();
            // If the callee is unwinding, TryResumeAt decides whether execution continues at L0 or
            // this routine returns at once; the same pattern follows every call.
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442676u)) return;
            }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442656u, 6, true) + CPUTiming.FetchCycles(34442688u, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442904u);
            ctx.R0 = 36168076u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442908u);
            ctx.R2 = 34577684u;
            // R5 holds the word at 36168076; it is passed as R0 to the indirect call, and its
            // halfword at offset 4 is where a failure is recorded.
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R0 = 1u;
            // SP+16 starts at 1 and is cleared only when the first indirect call returns zero.
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R3 = Loads.Word(ctx.R4 + 12u);
            // Scaling the index by 8 turns it into a byte offset into two-word entries. The first
            // attempt reads the word at 34577684 plus the offset, the second the word four bytes
            // later. For index 3 the offset is 24, so the words at 34577708 and 34577712 are used.
            ctx.R0 <<= 3;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            var r5_1 = ctx.R5;
            var imm_16 = 0u;
            var r0_39 = r5_1 + imm_16;
            ctx.C = r0_39 < r5_1;
            ctx.V = (int)((r5_1 ^ r0_39) & (imm_16 ^ r0_39)) < 0;
            ctx.R0 = r0_39;
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            Memory.Write32(ctx.R13 + 8u, ctx.R6);
            // The call target is read through R5's object: its first word points to a table whose
            // first word is called, with R1 carrying the table word, R2 the word at R4+4 and R3
            // the word at R4+12.
            ctx.R6 = Loads.Word(ctx.R6);
            ctx.R2 = Loads.Word(ctx.R4 + 4u);
            var imm_17 = 0u;
            ctx.N = (int)imm_17 < 0;
            ctx.Z = imm_17 == 0u;
            // R7 starts at 0 and becomes 1 only when the first attempt's buffer constant matches
            // but its compared values differ; the second attempt reads it to choose between status
            // 1 and 2.
            ctx.R7 = imm_17;
            Memory.Write32(ctx.R13 + 8u, ctx.R6);
            var r14_170 = ctx.R6;
            ctx.R14 = 34442715u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_170, (r14_170 & 1u) != 0u);
            ctx.R14 = 34442715u;
            // LookupFunc resolves the guest address to a handler; bit 0 of the target selects
            // Thumb timing in JumpCycles.
            LookupFunc(r14_170)(ctx);
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442714u)) return;
            }
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442688u, 2, true);
            var r0_40 = ctx.R0;
            ctx.Z = r0_40 == 0u;
            // A zero return marks failure: 514 is ORed into the halfword at R5+4 and the SP+16
            // flag is cleared, which skips the buffer checks.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442728u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442688u, 1, true) + CPUTiming.FetchCycles(34442720u, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34442912u);
                ctx.R0 = 514u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
                Memory.Write32(ctx.R13 + 16u, ctx.R7);
            }
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442720u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            var r0_41 = ctx.R0;
            var imm_18 = 0u;
            var r1_2 = r0_41 - imm_18;
            ctx.Z = r1_2 == 0u;
            ctx.C = r0_41 >= imm_18;
            ctx.V = (int)((r0_41 ^ imm_18) & (r0_41 ^ r1_2)) < 0;
            // With the flag clear the first attempt is abandoned and the second attempt at L6
            // runs, with R7 still 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442778u, true);
                goto L6;
            }
            // Calls FUN_01FF97E4 with the word at R4+4, the buffer address SP+24 and a length of
            // 16; the steps after it read the buffer's first two words.
            Scheduler.Cycles += CPUTiming.FetchCycles(34442720u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R1 = ctx.R13 + 24u;
            var imm_19 = 16u;
            ctx.N = (int)imm_19 < 0;
            ctx.Z = imm_19 == 0u;
            ctx.R2 = imm_19;
            Scheduler.Cycles += 2;
            ctx.R14 = 34442745u;
            PushActiveCall(34442744u);
            Funcs.FUN_01FF97E4(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442744u)) return;
            }
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442720u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442916u);
            ctx.R0 = 1296904248u;
            var r1_3 = ctx.R1 - ctx.R0;
            ctx.Z = r1_3 == 0u;
            // A first buffer word other than 1296904248 abandons the first attempt without
            // touching R7.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442778u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442752u, 7, true);
            // FUN_0200CFF4 gets R0 from R4+8, R1 as the word at R4+4 plus 16 and R2 as the word at
            // R4+12 minus 16, so the 16 bytes already read are skipped; a word of 80 at R4+12
            // gives 64, and a value below 16 wraps as an unsigned subtraction.
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            ctx.R1 = ctx.R1 + 16u;
            var r2 = ctx.R2;
            var imm_20 = 16u;
            var r1_4 = r2 - imm_20;
            ctx.N = (int)r1_4 < 0;
            ctx.Z = r1_4 == 0u;
            ctx.C = r2 >= imm_20;
            ctx.V = (int)((r2 ^ imm_20) & (r2 ^ r1_4)) < 0;
            ctx.R2 = r1_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33607668u, true);
            ctx.R14 = 34442767u;
            PushActiveCall(34442766u);
            Funcs.FUN_0200CFF4(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442766u)) return;
            }
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442752u, 3, true);
            // The second buffer word is compared with FUN_0200CFF4's result; equality ends with
            // status 0 via L5 and L15, a mismatch sets R7 and falls through to the second attempt.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            var r1_5 = ctx.R1;
            var r0_42 = ctx.R0;
            var r1_6 = r1_5 - r0_42;
            ctx.Z = r1_6 == 0u;
            ctx.C = r1_5 >= r0_42;
            ctx.V = (int)((r1_5 ^ r0_42) & (r1_5 ^ r1_6)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442776u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442752u, 2, true);
                ctx.R7 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34442778u, true);
                goto L6;
            }
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442752u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34442882u, true);
            goto L15;
L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442752u, 3, true) + CPUTiming.FetchCycles(34442784u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442904u);
            ctx.R0 = 36168076u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442920u);
            ctx.R2 = 34577688u;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            var r6 = ctx.R6;
            var imm_21 = 0u;
            var r0_43 = r6 + imm_21;
            ctx.N = (int)r0_43 < 0;
            ctx.Z = r0_43 == 0u;
            ctx.C = r0_43 < r6;
            ctx.V = (int)((r6 ^ r0_43) & (imm_21 ^ r0_43)) < 0;
            ctx.R0 = r0_43;
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            ctx.R2 = Loads.Word(ctx.R4 + 4u);
            ctx.R3 = Loads.Word(ctx.R4 + 12u);
            ctx.R5 = Loads.Word(ctx.R5);
            var r14_171 = ctx.R5;
            ctx.R14 = 34442805u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_171, (r14_171 & 1u) != 0u);
            ctx.R14 = 34442805u;
            LookupFunc(r14_171)(ctx);
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442804u)) return;
            }
L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442784u, 2, true);
            var r0_44 = ctx.R0;
            ctx.Z = r0_44 == 0u;
            // As in the first attempt, a zero return ORs 514 into the halfword at R6+4 and clears
            // SP+12.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442820u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442784u, 4, true) + CPUTiming.FetchCycles(34442816u, 2, true);
                ctx.R1 = Loads.Halfword(ctx.R6 + 4u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34442912u);
                ctx.R0 = 514u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R6 + 4u, (ushort)ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
            }
L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442816u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            var r0_45 = ctx.R0;
            var imm_22 = 0u;
            var r3_3 = r0_45 - imm_22;
            ctx.Z = r3_3 == 0u;
            ctx.C = r0_45 >= imm_22;
            ctx.V = (int)((r0_45 ^ imm_22) & (r0_45 ^ r3_3)) < 0;
            // When the second call failed, status is 4 and both buffer checks are skipped.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442830u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442816u, 1, true);
            var imm_23 = 4u;
            ctx.N = (int)imm_23 < 0;
            ctx.Z = imm_23 == 0u;
            ctx.R0 = imm_23;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442816u, 1, true);
            // Every nonzero status meets here, where pending scheduler events may run before the
            // jump to the store at L16.
            NoteBlock(ctx, 34442828u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34442828u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34442884u, true);
            goto L16;
L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442816u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R1 = ctx.R13 + 24u;
            var imm_24 = 16u;
            ctx.N = (int)imm_24 < 0;
            ctx.Z = imm_24 == 0u;
            ctx.R2 = imm_24;
            Scheduler.Cycles += 2;
            ctx.R14 = 34442841u;
            PushActiveCall(34442840u);
            Funcs.FUN_01FF97E4(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442840u)) return;
            }
L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442816u, 4, true) + CPUTiming.FetchCycles(34442848u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            ctx.R2 = Loads.Word(ctx.R4 + 12u);
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            ctx.R1 = ctx.R1 + 16u;
            var r2_1 = ctx.R2;
            var imm_25 = 16u;
            var r1_7 = r2_1 - imm_25;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0u;
            ctx.C = r2_1 >= imm_25;
            ctx.V = (int)((r2_1 ^ imm_25) & (r2_1 ^ r1_7)) < 0;
            ctx.R2 = r1_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33607668u, true);
            ctx.R14 = 34442855u;
            PushActiveCall(34442854u);
            Funcs.FUN_0200CFF4(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442854u)) return;
            }
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 4, true);
            ctx.R2 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442916u);
            ctx.R1 = 1296904248u;
            var r1_8 = ctx.R2 - ctx.R1;
            ctx.Z = r1_8 == 0u;
            // A matching constant goes on to the value comparison at L14.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442872u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 3, true);
            // On a second constant mismatch the status is 2 if the first attempt reached a value
            // mismatch (R7 nonzero) and 1 otherwise.
            ctx.R0 = 2u;
            var r7 = ctx.R7;
            var imm_26 = 0u;
            var r0_46 = r7 - imm_26;
            ctx.N = (int)r0_46 < 0;
            ctx.Z = r0_46 == 0u;
            ctx.C = r7 >= imm_26;
            ctx.V = (int)((r7 ^ imm_26) & (r7 ^ r0_46)) < 0;
            uint r0_47;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442870u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 1, true);
                r0_47 = 1u;
                ctx.N = (int)r0_47 < 0;
                ctx.Z = r0_47 == 0u;
                ctx.R0 = r0_47;
            }
L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34442828u, true);
            goto L9;
L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 3, true);
            // A matching second value gives status 0 through L15; a mismatch gives status 2.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            var r1_9 = ctx.R1;
            var r0_48 = ctx.R0;
            var r0_49 = r1_9 - r0_48;
            ctx.Z = r0_49 == 0u;
            ctx.C = r1_9 >= r0_48;
            ctx.V = (int)((r1_9 ^ r0_48) & (r1_9 ^ r0_49)) < 0;
            uint r0_50;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34442882u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34442848u, 1, true) + CPUTiming.FetchCycles(34442880u, 1, true);
                r0_50 = 2u;
                ctx.N = (int)r0_50 < 0;
                ctx.Z = r0_50 == 0u;
                ctx.R0 = r0_50;
                Scheduler.Cycles += CPUTiming.JumpCycles(34442828u, true);
                goto L9;
            }
L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442880u, 1, true);
            var r0_51 = 0u;
            ctx.N = (int)r0_51 < 0;
            ctx.Z = r0_51 == 0u;
            ctx.R0 = r0_51;
L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34442880u, 5, true);
            // Every path stores its status in the word at R4+20 before the closing call.
            Memory.Write32(ctx.R4 + 20u, ctx.R0);
            // Reloads the halfword at 36168072 because R0 now holds the status.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34442900u);
            ctx.R0 = 36168072u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33593876u, true);
            ctx.R14 = 34442895u;
            PushActiveCall(34442894u);
            Funcs.FUN_02009A14(ctx);
            PopActiveCall();
            if (IsUnwinding)
            {
                if (!TryResumeAt(34442894u)) return;
            }
L17:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34442880u, 2, true);
            // Drops the 40 bytes of locals, pops the six saved words in push order and releases
            // their 24 bytes.
            ctx.R13 += 40u;
            var r13_80 = ctx.R13;
            var r13_81 = r13_80;
            ctx.R3 = Memory.Read32(r13_81);
            ctx.R4 = Memory.Read32(r13_81 + 4u);
            ctx.R5 = Memory.Read32(r13_81 + 8u);
            ctx.R6 = Memory.Read32(r13_81 + 12u);
            ctx.R7 = Memory.Read32(r13_81 + 16u);
            var r14_172 = Memory.Read32(r13_81 + 20u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r13_81, 6, false);
            ctx.R13 = r13_80 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_172, (r14_172 & 1u) != 0u);
            // A popped address other than the caller's return is handled in place: known addresses
            // inside this routine jump to their labels, other addresses in its range throw
            // JumpError, and addresses outside it go through IndirectJump and TailJump.
            if ((r14_172 & ~1u) != _gameReturn)
            {
                switch (r14_172 & ~1u)
                {
                    case 34442714u:
                        goto L1;
                    case 34442728u:
                        goto L2;
                    case 34442776u:
                        goto L5;
                    case 34442778u:
                        goto L6;
                    case 34442804u:
                        goto L7;
                    case 34442820u:
                        goto L8;
                    case 34442828u:
                        goto L9;
                    case 34442830u:
                        goto L10;
                    case 34442870u:
                        goto L13;
                    case 34442872u:
                        goto L14;
                    case 34442882u:
                        goto L15;
                    case 34442884u:
                        goto L16;
                    default:
                        // The unsigned subtraction lets one comparison cover 34442662 through
                        // 34442923; an address below 34442662 wraps to a large value and fails the
                        // test.
                        if ((r14_172 & ~1u) - 34442662u < 262u)
                        {
                            throw JumpError("FUN_020D8DA4", 34442896u, r14_172);
                        }
                        var ctx_tmp = ctx.R14;
                        IndirectJump(ctx, r14_172);
                        TailJump(ctx, ctx_tmp, _gameReturn);
                        break;
                }
            }
            // CPSR bit 5 is the Thumb flag. It is taken from bit 0 of the return address so
            // execution continues in the state of the return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_172 & 1u) << 5), 0xFF);
        }
    }
}
