/*
 * Runs a piece of guest ARM code against the register file in ctx and emulated memory. It walks a
 * zero-terminated byte string from R0 and fills the buffer passed in R2, keeping state in the
 * record at 0x21159E8 and the byte string at 0x2115AF8. A first segment ended by 0x3A goes to
 * FUN_020066F0, and a leading 0x2F or 0x5C byte is consumed. Each later segment between 0x2F/0x5C
 * bytes goes to FUN_020067C0, FUN_02006C14 or is skipped, and the finished buffer is passed to
 * FUN_02006C30. Cycles are charged to Scheduler.Cycles per block, and pending resumes and
 * unwinding let the scheduler re-enter at recorded block addresses.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// On entry R0 points at the byte string, R1 is an optional pointer to a word to fill, and
        /// R2 is the output buffer, which may be 0. The result is returned in R0. R3–R7 and R14 are
        /// saved on the stack and restored in the epilogue.
        /// </summary>
        public static void FUN_020067F8(RecompContext ctx) {
            NoteEntry(33581048);
            // The caller's return address with bit 0 cleared, kept so the epilogue can recognise a
            // plain return and leave through L_34 instead of dispatching.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // While the scheduler is re-entering an unwound call chain, control jumps straight to
            // the block whose address was recorded, skipping the prologue. The stack frame and
            // registers must therefore already match that point. Each listed address is a block
            // start or the return point after one of the calls.
            if (HasPendingResume) {
                if (TakePendingResume(33581084)) goto L_0;
                if (TakePendingResume(33581094)) goto L_1;
                if (TakePendingResume(33581106)) goto L_2;
                if (TakePendingResume(33581112)) goto L_3;
                if (TakePendingResume(33581118)) goto L_4;
                if (TakePendingResume(33581132)) goto L_5;
                if (TakePendingResume(33581146)) goto L_6;
                if (TakePendingResume(33581188)) goto L_7;
                if (TakePendingResume(33581206)) goto L_8;
                if (TakePendingResume(33581210)) goto L_9;
                if (TakePendingResume(33581222)) goto L_10;
                if (TakePendingResume(33581238)) goto L_11;
                if (TakePendingResume(33581240)) goto L_12;
                if (TakePendingResume(33581246)) goto L_13;
                if (TakePendingResume(33581258)) goto L_14;
                if (TakePendingResume(33581260)) goto L_15;
                if (TakePendingResume(33581266)) goto L_16;
                if (TakePendingResume(33581280)) goto L_17;
                if (TakePendingResume(33581304)) goto L_18;
                if (TakePendingResume(33581344)) goto L_19;
                if (TakePendingResume(33581352)) goto L_20;
                if (TakePendingResume(33581354)) goto L_21;
                if (TakePendingResume(33581358)) goto L_22;
                if (TakePendingResume(33581374)) goto L_23;
                if (TakePendingResume(33581400)) goto L_24;
                if (TakePendingResume(33581408)) goto L_25;
                if (TakePendingResume(33581412)) goto L_26;
                if (TakePendingResume(33581434)) goto L_27;
                if (TakePendingResume(33581462)) goto L_28;
                if (TakePendingResume(33581464)) goto L_29;
                if (TakePendingResume(33581474)) goto L_30;
                if (TakePendingResume(33581480)) goto L_31;
                if (TakePendingResume(33581490)) goto L_32;
                if (TakePendingResume(33581500)) goto L_33;
            }
            // Charges the entry block and lets due scheduler events run before any register or
            // memory is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(33581024, 4, true) + CPUTiming.FetchCycles(33581056, 7, true); NoteBlock(ctx, 33581048); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581048); uint temp_r13 = ctx.R13;
            // Pushes R3–R7 and R14 as six consecutive words, lowest register at the lowest
            // address, which the epilogue pops in the same order.
            uint var_r13 = temp_r13 - 0x18;
            Write32(var_r13 + 0, ctx.R3);
            Write32(var_r13 + 4, ctx.R4);
            Write32(var_r13 + 8, ctx.R5);
            Write32(var_r13 + 12, ctx.R6);
            Write32(var_r13 + 16, ctx.R7);
            Write32(var_r13 + 20, ctx.R14);
            // Takes back the saving for the six stores being sequential.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_r13, 6, true);
            ctx.R13 = temp_r13 - 0x18;
            // Reserves 16 bytes of locals. sp+0 is the stack argument for FUN_020067C0, and sp+4
            // holds the buffer pointer. sp+8 holds the value to return, and sp+12 is a stop flag
            // whose address goes to FUN_020067C0; it starts at 0.
            ctx.R13 = ctx.R13 - 0x10;
            // R5 becomes the read cursor into the string, R7 the optional out pointer, and R4 the
            // write offset into the buffer, starting at 0.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581508);
            ctx.R0 = 0x21159E8;
            ctx.R7 = ctx.R1;
            ctx.R4 = 0;
            // A zero word at 0x21159E8+4 makes the else branch set up the record before anything
            // reads it.
            ctx.R1 = Word(ctx.R0 + 4);
            Write32(ctx.R13 + 4, ctx.R2);
            Write32(ctx.R13 + 12, ctx.R4);
            uint temp_r1 = ctx.R1;
            ctx.Z = temp_r1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581084, true);
            }
            else {
                // Copies the record's first word into +4, zeroes the halfwords at +8 and +10 and
                // the word at +12, and clears the first byte at 0x2115AF8, so the later prefix
                // test sees an empty string.
                Scheduler.Cycles += CPUTiming.FetchCycles(33581056, 7, true);
                ctx.R1 = Word(ctx.R0);
                Write32(ctx.R0 + 4, ctx.R1);
                Write16(ctx.R0 + 8, (ushort)(ctx.R4));
                Write32(ctx.R0 + 12, ctx.R4);
                Write16(ctx.R0 + 10, (ushort)(ctx.R4));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33581512);
                ctx.R0 = 0x2115AF8;
                Write8(ctx.R0, (byte)(ctx.R4));
            }
        L_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581056, 2, true) + CPUTiming.FetchCycles(33581088, 1, true);
            // A first byte of 0x2F or 0x5C takes the L_1 path. Any other byte starts the scan of
            // the first segment at L_3.
            ctx.R0 = Read8(ctx.R5);
            uint temp_r0 = ctx.R0 - 0x2F;
            ctx.Z = temp_r0 == 0;
            uint temp_r0_2;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581094, true);
                goto L_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581088, 2, true);
            temp_r0_2 = ctx.R0 - 0x5C;
            ctx.Z = temp_r0_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581112, true);
                goto L_3;
            }
        L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581088, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581508);
            ctx.R0 = 0x21159E8;
            // Consumes the single leading 0x2F/0x5C byte. The result is set to the record's +4
            // word, and when R7 is nonzero it is cleared at L_2 before the segment loop at L_16.
            ctx.R5 = ctx.R5 + 1;
            ctx.R0 = Word(ctx.R0 + 4);
            uint temp_r7 = ctx.R7;
            ctx.Z = temp_r7 == 0;
            Write32(ctx.R13 + 8, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
                goto L_16;
            }
        L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581088, 3, true);
            NoteBlock(ctx, 33581106); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581106);
            ctx.R0 = 0;
            // Stores 0 in the caller's word. This is reached only when R7 is nonzero, from L_1 or
            // after a 0x3A prefix.
            Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
            goto L_16;
        L_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581088, 3, true);
            // R6 counts bytes of the first segment. R0 = 1 and R2 = 0x20 stay fixed as constants
            // for the two-byte test at L_13.
            ctx.R6 = 0;
            ctx.R0 = 1;
            ctx.R2 = 0x20;
        L_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581088, 1, true) + CPUTiming.FetchCycles(33581120, 2, true);
            NoteBlock(ctx, 33581118); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581118);
            // The scan stops on a zero byte or on 0x2F/0x5C, going to L_5. A 0x3A byte is handled
            // at L_9, and any other byte advances R6 at L_13.
            ctx.R1 = Read8(ctx.R5 + ctx.R6);
            uint temp_r1_2 = ctx.R1;
            ctx.Z = temp_r1_2 == 0;
            uint temp_r1_3;
            uint temp_r1_4;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581132, true);
                goto L_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581120, 2, true);
            temp_r1_3 = ctx.R1 - 0x2F;
            ctx.Z = temp_r1_3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581132, true);
                goto L_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581120, 2, true);
            temp_r1_4 = ctx.R1 - 0x5C;
            ctx.Z = temp_r1_4 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581210, true);
                goto L_9;
            }
        L_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581120, 5, true);
            // The first segment ended without a 0x3A byte. The result becomes the record's +4
            // word, and a nonzero R7 receives the record's halfword at +8.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581508);
            ctx.R1 = 0x21159E8;
            uint temp_r7_2 = ctx.R7;
            ctx.Z = temp_r7_2 == 0;
            ctx.R0 = Word(ctx.R1 + 4);
            Write32(ctx.R13 + 8, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581146, true);
                goto L_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581120, 2, true);
            ctx.R0 = Halfword(ctx.R1 + 8);
            Write32(ctx.R7, ctx.R0);
        L_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581120, 3, true);
            // The prefix at 0x2115AF8 is written only when a buffer was given, the halfword at +8
            // is zero and the prefix's first byte is nonzero. Otherwise the segment loop starts
            // with R4 = 0.
            ctx.R0 = Word(ctx.R13 + 4);
            uint temp_r0_3 = ctx.R0;
            ctx.Z = temp_r0_3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
                goto L_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581152, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581508);
            ctx.R0 = 0x21159E8;
            ctx.R0 = Halfword(ctx.R0 + 8);
            uint temp_r0_4 = ctx.R0;
            ctx.Z = temp_r0_4 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
                goto L_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581152, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581512);
            ctx.R2 = 0x2115AF8;
            ctx.R0 = 0;
            ctx.R0 = (uint)(sbyte)Read8(ctx.R2 + ctx.R0);
            uint temp_r0_5 = ctx.R0;
            ctx.Z = temp_r0_5 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
                goto L_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581152, 7, true) + CPUTiming.FetchCycles(33581184, 2, true);
            // R7 is reused here and becomes 0x41 << 2 = 0x104, the buffer capacity. The flag
            // update leaves R3 = 0x104 as well, and R6 = sp+12 is stored at sp+0 as the stack
            // argument.
            ctx.R7 = 0x41;
            ctx.R7 = ctx.R7 << 2;
            ctx.R6 = ctx.R13 + 12;
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = ctx.R7;
            uint temp_r7_3 = ctx.R7;
            uint temp_r2 = 0;
            uint var_r7 = temp_r7_3 + temp_r2;
            ctx.N = (int)(var_r7) < 0; ctx.Z = var_r7 == 0; ctx.C = var_r7 < temp_r7_3; ctx.V = (int)((temp_r7_3 ^ var_r7) & (temp_r2 ^ var_r7)) < 0;
            ctx.R3 = var_r7;
            Write32(ctx.R13 + 0, ctx.R6);
            // FUN_020067C0 gets R0 = buffer, R1 = 0x104 and R2 = 0x2115AF8. R14 is set to the
            // return point with bit 0 set. If the call starts unwinding and this point cannot
            // resume, the method returns at once and leaves the frame to the scheduler.
            Scheduler.Cycles += CPUTiming.JumpCycles(33580992, true); ctx.R14 = 33581189; PushActiveCall(33581188); Funcs.FUN_020067C0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581188)) return;
        L_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581184, 9, true);
            // R4 advances by the returned count. The second call passes buffer + R4, room 0x104 −
            // R4, source 0x20F9EC0 and count 1. For example, a first result of 5 gives R0 =
            // buffer+5 and R1 = 0xFF.
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R0 = Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581516);
            ctx.R2 = 0x20F9EC0;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint temp_r7_4 = ctx.R7;
            uint temp_r4 = ctx.R4;
            uint var_r1 = temp_r7_4 - temp_r4;
            ctx.C = temp_r7_4 >= temp_r4; ctx.V = (int)((temp_r7_4 ^ temp_r4) & (temp_r7_4 ^ var_r1)) < 0;
            ctx.R1 = var_r1;
            uint temp_r3 = 1;
            ctx.N = (int)(temp_r3) < 0; ctx.Z = temp_r3 == 0;
            ctx.R3 = temp_r3;
            Write32(ctx.R13 + 0, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33580992, true); ctx.R14 = 33581207; PushActiveCall(33581206); Funcs.FUN_020067C0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581206)) return;
        L_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581184, 2, true);
            ctx.R4 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
            goto L_16;
        L_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581184, 2, true);
            uint temp_r1_5 = ctx.R1 - 0x3A;
            ctx.Z = temp_r1_5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581246, true);
                goto L_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581184, 1, true) + CPUTiming.FetchCycles(33581216, 3, true);
            // A 0x3A byte at offset R6 ends the first segment. FUN_020066F0 receives its start in
            // R0 and its length in R1, and its result becomes the value returned.
            ctx.R0 = ctx.R5;
            uint temp_r6 = ctx.R6;
            uint temp_r2_2 = 0;
            uint var_r1_2 = temp_r6 + temp_r2_2;
            ctx.N = (int)(var_r1_2) < 0; ctx.Z = var_r1_2 == 0; ctx.C = var_r1_2 < temp_r6; ctx.V = (int)((temp_r6 ^ var_r1_2) & (temp_r2_2 ^ var_r1_2)) < 0;
            ctx.R1 = var_r1_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33580784, true); ctx.R14 = 33581223; PushActiveCall(33581222); Funcs.FUN_020066F0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581222)) return;
        L_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 6, true);
            Write32(ctx.R13 + 8, ctx.R0);
            // Skips the prefix and the 0x3A byte; for example, R6 = 3 moves R5 ahead by 4. One
            // following 0x2F or 0x5C byte is then skipped too.
            ctx.R0 = ctx.R6 + 1;
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R0 = Read8(ctx.R5);
            uint temp_r0_6 = ctx.R0 - 0x2F;
            ctx.Z = temp_r0_6 == 0;
            uint temp_r0_7;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581238, true);
                goto L_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 2, true);
            temp_r0_7 = ctx.R0 - 0x5C;
            ctx.Z = temp_r0_7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581240, true);
                goto L_12;
            }
        L_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 1, true);
            ctx.R5 = ctx.R5 + 1;
        L_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 2, true);
            uint temp_r7_5 = ctx.R7;
            ctx.Z = temp_r7_5 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581266, true);
                goto L_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33581106, true);
            goto L_2;
        L_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581216, 1, true) + CPUTiming.FetchCycles(33581248, 3, true);
            // Treats the byte as the first of a pair when (b ^ 0x20) − 0xA1 is below 0x3C
            // unsigned, which holds for b in 0x81–0x9F and 0xE0–0xFC. For example, 0x81 gives 0
            // and advances 2, while 0xA0 wraps to a huge value and advances 1.
            ctx.R1 = ctx.R1 ^ ctx.R2;
            ctx.R1 = ctx.R1 - 0xA1;
            uint temp_r1_6 = ctx.R1;
            uint temp_r3_2 = 0x3C;
            ctx.C = temp_r1_6 >= temp_r3_2;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581258, true);
                goto L_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581248, 2, true);
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581260, true);
            goto L_15;
        L_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581248, 1, true);
            ctx.R1 = 0;
        L_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581248, 3, true);
            // R6 grows by 1, plus 1 more when R1 holds R0 = 1 from the pair test above.
            ctx.R3 = ctx.R6 + 1;
            ctx.R6 = ctx.R3 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581118, true);
            goto L_4;
        L_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581248, 3, true);
            // The segment loop runs only when a buffer was given. Without one, control goes to
            // L_32 with the result chosen so far.
            ctx.R0 = Word(ctx.R13 + 4);
            uint temp_r0_9 = ctx.R0;
            ctx.Z = temp_r0_9 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581490, true);
                goto L_32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581248, 4, true);
            // If the stop flag is already nonzero, no segments are processed and the buffer is
            // just terminated at R4.
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R6 = 0;
            uint temp_r0_11 = ctx.R0;
            uint temp_r2_4 = 0;
            uint var_r2 = temp_r0_11 - temp_r2_4;
            ctx.Z = var_r2 == 0; ctx.C = temp_r0_11 >= temp_r2_4; ctx.V = (int)((temp_r0_11 ^ temp_r2_4) & (temp_r0_11 ^ var_r2)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581480, true);
                goto L_31;
            }
        L_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 4, true);
            NoteBlock(ctx, 33581280); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581280);
            // R7 holds the current byte sign-extended, and R1 its address. A zero byte ends the
            // segment at L_22.
            ctx.R7 = (uint)(sbyte)Read8(ctx.R5 + ctx.R6);
            ctx.R1 = ctx.R5 + ctx.R6;
            uint temp_r7_7 = ctx.R7;
            ctx.Z = temp_r7_7 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581358, true);
                goto L_22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 5, true);
            // Shifting by 24 both ways keeps only the low byte, so the sign extension of R7 does
            // not affect the 0x2F/0x5C compare. R0 = 1 marks a separator and sends control to
            // L_22.
            ctx.R2 = ctx.R7 << 24;
            ctx.R2 >>= 24;
            ctx.R0 = 1;
            uint temp_r2_6 = ctx.R2 - 0x2F;
            ctx.Z = temp_r2_6 == 0;
            uint temp_r2_7;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581304, true);
                goto L_18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 2, true);
            temp_r2_7 = ctx.R2 - 0x5C;
            ctx.Z = temp_r2_7 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581304, true);
                goto L_18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 1, true);
            ctx.R0 = 0;
        L_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 2, true);
            uint temp_r0_12 = ctx.R0;
            ctx.Z = temp_r0_12 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581358, true);
                goto L_22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581280, 2, true) + CPUTiming.FetchCycles(33581312, 6, true);
            // Applies the same pair test as L_13, now also checking the following byte before a
            // pair is taken.
            ctx.R2 = ctx.R7 << 24;
            ctx.R3 = ctx.R2 >> 24;
            ctx.R2 = 0x20;
            ctx.R2 = ctx.R2 ^ ctx.R3;
            ctx.R2 = ctx.R2 - 0xA1;
            ctx.R0 = 0;
            uint temp_r2_10 = ctx.R2;
            uint temp_r3_7 = 0x3C;
            ctx.C = temp_r2_10 >= temp_r3_7;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581344, true);
                goto L_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581312, 4, true);
            ctx.R2 = 1;
            // The following byte t is accepted unless t is 0x7F or (t − 0x40) & 0xFF exceeds 0xBC,
            // so 0x40–0xFC pass apart from 0x7F. A zero byte becomes 0xC0 and fails, so the
            // terminator is never swallowed.
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);
            uint temp_r1_7 = ctx.R1 - 0x7F;
            ctx.Z = temp_r1_7 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581344, true);
                goto L_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581312, 5, true);
            ctx.R1 = ctx.R1 - 0x40;
            ctx.R1 <<= 24;
            ctx.R1 >>= 24;
            uint temp_r1_8 = ctx.R1;
            uint temp_r3_8 = 0xBC;
            uint temp_r1_9 = temp_r1_8 - temp_r3_8;
            ctx.Z = temp_r1_9 == 0; ctx.C = temp_r1_8 >= temp_r3_8;
            if (ctx.C && !(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581344, true);
                goto L_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581312, 1, true);
            ctx.R0 = ctx.R2;
        L_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 2, true);
            uint temp_r0_13 = ctx.R0;
            ctx.Z = temp_r0_13 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581352, true);
                goto L_20;
            }
            // An accepted pair advances R6 by 2; any other byte advances it by 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 2, true);
            ctx.R0 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581354, true);
            goto L_21;
        L_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 1, true);
            ctx.R0 = 1;
        L_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 2, true);
            ctx.R6 = ctx.R6 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581474, true);
            goto L_30;
        L_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 2, true);
            // A zero-length segment, such as from two separators in a row or one before the
            // terminator, writes nothing.
            uint temp_r6_3 = ctx.R6;
            ctx.Z = temp_r6_3 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581464, true);
                goto L_29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 2, true);
            uint temp_r0_14 = ctx.R6 - 1;
            ctx.Z = temp_r0_14 == 0;
            uint temp_r0_15;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581374, true);
                goto L_23;
            }
            // A one-byte segment equal to 0x2E writes nothing.
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 4, true);
            ctx.R0 = 0;
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            temp_r0_15 = ctx.R0 - 0x2E;
            ctx.Z = temp_r0_15 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581464, true);
                goto L_29;
            }
        L_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581344, 1, true) + CPUTiming.FetchCycles(33581376, 1, true);
            uint temp_r0_16 = ctx.R6 - 2;
            ctx.Z = temp_r0_16 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581412, true);
                goto L_26;
            }
            // A two-byte segment of 0x2E 0x2E is handled by moving the write offset back through
            // FUN_02006C14.
            Scheduler.Cycles += CPUTiming.FetchCycles(33581376, 4, true);
            ctx.R0 = 0;
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            uint temp_r0_17 = ctx.R0 - 0x2E;
            ctx.Z = temp_r0_17 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581412, true);
                goto L_26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581376, 4, true);
            ctx.R0 = 1;
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            uint temp_r0_18 = ctx.R0 - 0x2E;
            ctx.Z = temp_r0_18 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581412, true);
                goto L_26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581376, 2, true);
            uint temp_r4_2 = ctx.R4;
            uint temp_r1_11 = 0;
            uint var_r1_3 = temp_r4_2 - temp_r1_11;
            // Flags as for R4 − 0: the branch is taken when R4 ≤ 0 signed, so the decrement
            // happens only for a positive offset.
            ctx.N = (int)(var_r1_3) < 0; ctx.Z = var_r1_3 == 0; ctx.V = (int)((temp_r4_2 ^ temp_r1_11) & (temp_r4_2 ^ var_r1_3)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581400, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33581376, 1, true);
                ctx.R4 = ctx.R4 - 1;
            }
        L_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581376, 4, true);
            ctx.R0 = Word(ctx.R13 + 4);
            uint temp_r4_3 = ctx.R4;
            uint temp_r1_13 = 0;
            uint var_r1_4 = temp_r4_3 + temp_r1_13;
            ctx.N = (int)(var_r1_4) < 0; ctx.Z = var_r1_4 == 0; ctx.C = var_r1_4 < temp_r4_3; ctx.V = (int)((temp_r4_3 ^ var_r1_4) & (temp_r1_13 ^ var_r1_4)) < 0;
            ctx.R1 = var_r1_4;
            // FUN_02006C14 gets the buffer and the offset. R4 becomes its result plus one; for
            // example, R4 = 7 is passed as 6, and a result of 2 leaves R4 = 3.
            Scheduler.Cycles += CPUTiming.JumpCycles(33582100, true); ctx.R14 = 33581409; PushActiveCall(33581408); Funcs.FUN_02006C14(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581408)) return;
        L_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581408, 2, true);
            ctx.R4 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33581464, true);
            goto L_29;
        L_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581408, 11, true);
            // Any other segment goes to FUN_020067C0 as buffer + R4, room 0x104 − R4, segment
            // start R5 and length R6, with &flag at sp+0. R4 then advances by the returned count.
            ctx.R0 = ctx.R13 + 12;
            Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = 0x41;
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + ctx.R4;
            ctx.R1 = ctx.R1 - ctx.R4;
            ctx.R2 = ctx.R5;
            uint temp_r6_2 = ctx.R6;
            uint temp_r3_11 = 0;
            uint var_r6 = temp_r6_2 + temp_r3_11;
            ctx.N = (int)(var_r6) < 0; ctx.Z = var_r6 == 0; ctx.C = var_r6 < temp_r6_2; ctx.V = (int)((temp_r6_2 ^ var_r6) & (temp_r3_11 ^ var_r6)) < 0;
            ctx.R3 = var_r6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33580992, true); ctx.R14 = 33581435; PushActiveCall(33581434); Funcs.FUN_020067C0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581434)) return;
        L_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581408, 3, true);
            ctx.R4 = ctx.R4 + ctx.R0;
            // R7 still holds the byte that ended the segment. If it was a separator rather than
            // the terminator, one byte from 0x20F9EC0 is added the same way.
            uint temp_r7_9 = ctx.R7;
            ctx.Z = temp_r7_9 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581464, true);
                goto L_29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581440, 11, true);
            ctx.R0 = ctx.R13 + 12;
            Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = 0x41;
            ctx.R1 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33581516);
            ctx.R2 = 0x20F9EC0;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint temp_r1_15 = ctx.R1;
            uint temp_r4_6 = ctx.R4;
            uint var_r1_7 = temp_r1_15 - temp_r4_6;
            ctx.C = temp_r1_15 >= temp_r4_6; ctx.V = (int)((temp_r1_15 ^ temp_r4_6) & (temp_r1_15 ^ var_r1_7)) < 0;
            ctx.R1 = var_r1_7;
            uint temp_r3_13 = 1;
            ctx.N = (int)(temp_r3_13) < 0; ctx.Z = temp_r3_13 == 0;
            ctx.R3 = temp_r3_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33580992, true); ctx.R14 = 33581463; PushActiveCall(33581462); Funcs.FUN_020067C0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581462)) return;
        L_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581440, 1, true);
            ctx.R4 = ctx.R4 + ctx.R0;
        L_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581440, 2, true);
            // The zero terminator ends the loop. Otherwise R5 moves past the segment and its
            // separator, and R6 restarts at 0.
            uint temp_r7_10 = ctx.R7;
            uint temp_r0_21 = 0;
            uint var_r7_2 = temp_r7_10 - temp_r0_21;
            ctx.Z = var_r7_2 == 0; ctx.C = temp_r7_10 >= temp_r0_21; ctx.V = (int)((temp_r7_10 ^ temp_r0_21) & (temp_r7_10 ^ var_r7_2)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581480, true);
                goto L_31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581440, 2, true) + CPUTiming.FetchCycles(33581472, 1, true);
            ctx.R0 = ctx.R6 + 1;
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R6 = 0;
        L_30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581472, 3, true);
            // The loop repeats only while the stop flag at sp+12 is zero.
            ctx.R0 = Word(ctx.R13 + 12);
            uint temp_r0_23 = ctx.R0;
            uint temp_r2_22 = 0;
            uint var_r0_2 = temp_r0_23 - temp_r2_22;
            ctx.Z = var_r0_2 == 0; ctx.C = temp_r0_23 >= temp_r2_22; ctx.V = (int)((temp_r0_23 ^ temp_r2_22) & (temp_r0_23 ^ var_r0_2)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581280, true);
                goto L_17;
            }
        L_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581472, 5, true);
            // Writes a zero byte at buffer[R4] and then calls FUN_02006C30 with R0 = buffer and R1
            // = 0.
            ctx.R0 = Word(ctx.R13 + 4);
            uint temp_r1_17 = 0;
            ctx.N = (int)(temp_r1_17) < 0; ctx.Z = temp_r1_17 == 0;
            ctx.R1 = temp_r1_17;
            Write8(ctx.R0 + ctx.R4, (byte)(ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(33582128, true); ctx.R14 = 33581491; PushActiveCall(33581490); Funcs.FUN_02006C30(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33581490)) return;
        L_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581472, 3, true);
            // A nonzero stop flag forces a result of 0, overriding whatever value was chosen
            // earlier.
            ctx.R0 = Word(ctx.R13 + 12);
            uint temp_r0_25 = ctx.R0;
            uint temp_r2_25 = 0;
            uint var_r0_3 = temp_r0_25 - temp_r2_25;
            ctx.N = (int)(var_r0_3) < 0; ctx.Z = var_r0_3 == 0; ctx.C = temp_r0_25 >= temp_r2_25; ctx.V = (int)((temp_r0_25 ^ temp_r2_25) & (temp_r0_25 ^ var_r0_3)) < 0;
            uint temp_r0_26;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581500, true);
                goto L_33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33581472, 2, true);
            temp_r0_26 = 0;
            ctx.N = (int)(temp_r0_26) < 0; ctx.Z = temp_r0_26 == 0;
            ctx.R0 = temp_r0_26;
            Write32(ctx.R13 + 8, ctx.R0);
        L_33:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33581472, 2, true) + CPUTiming.FetchCycles(33581504, 1, true);
            // Loads the result into R0 and drops the 16 bytes of locals before popping the saved
            // registers.
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R13 = ctx.R13 + 0x10;
            uint temp;
            {
                uint VAR_11 = ctx.R13;
                uint rvar_1 = VAR_11;
                ctx.R3 = Read32(rvar_1 + 0); ctx.R4 = Read32(rvar_1 + 4); ctx.R5 = Read32(rvar_1 + 8); ctx.R6 = Read32(rvar_1 + 12); ctx.R7 = Read32(rvar_1 + 16); temp = Read32(rvar_1 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rvar_1, 6, false);
                ctx.R13 = VAR_11 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp, (temp & 1) == 1);
                // A popped address equal to the caller's return address leaves normally. An
                // address matching one of this method's blocks jumps there. Any other address
                // inside 0x20067FA–0x20069CF throws JumpError, and an address outside that range
                // is passed to IndirectJump and then TailJump.
                if ((temp & ~1u) == (lr)) goto L_34;
                switch (temp & ~1u) {
                    case 33581084: goto L_0;
                    case 33581094: goto L_1;
                    case 33581106: goto L_2;
                    case 33581112: goto L_3;
                    case 33581118: goto L_4;
                    case 33581132: goto L_5;
                    case 33581146: goto L_6;
                    case 33581210: goto L_9;
                    case 33581238: goto L_11;
                    case 33581240: goto L_12;
                    case 33581246: goto L_13;
                    case 33581258: goto L_14;
                    case 33581260: goto L_15;
                    case 33581266: goto L_16;
                    case 33581280: goto L_17;
                    case 33581304: goto L_18;
                    case 33581344: goto L_19;
                    case 33581352: goto L_20;
                    case 33581354: goto L_21;
                    case 33581358: goto L_22;
                    case 33581374: goto L_23;
                    case 33581400: goto L_24;
                    case 33581412: goto L_26;
                    case 33581464: goto L_29;
                    case 33581474: goto L_30;
                    case 33581480: goto L_31;
                    case 33581490: goto L_32;
                    case 33581500: goto L_33;
                    default: if (((temp & ~1u) >= 0x20067FA && (temp & ~1u) <= 0x20069CF)) throw JumpError("FUN_020067F8", 33581504, temp); break;
                }
                uint temp_lr = ctx.R14;
                IndirectJump(ctx, temp);
                TailJump(ctx, temp_lr, lr);
            }
        L_34:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp & 1) << 5), 0xFF);
        }
    }
}
