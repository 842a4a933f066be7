/*
 * Rebuilds one 0x70-byte record in the table at 0x021A0BCC, chosen by the index passed in R0, by
 * running an ARM Thumb routine against the register state in ctx and emulated memory. FUN_020765FC
 * and FUN_02075188 first work on a local buffer at SP+0x10, and the record's 16-bit value at +0x10
 * is then taken from other records named in the signed-byte slot list at 0x0219F7F4, or from the
 * buffer, and clamped between two buffer bytes. Buffer fields, six FUN_020770FC results and a
 * 0x26-byte table entry fill the rest of the record, and FUN_02077170 finishes it. Every step adds
 * to Scheduler.Cycles. After each call the routine returns early if an unwind is in progress and
 * not resumed, and on re-entry HasPendingResume sends control to the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Takes the record index in R0. It keeps R4–R7 and returns through the popped return address,
    /// and the return value of the last call is left in R0.
    /// </summary>
    public static void FUN_02076E28(RecompContext ctx) {
        NoteEntry(0x02076E28);
        // This is the caller's return address with the Thumb bit cleared. At the end it is
        // compared with the popped address to decide whether the return is an ordinary return or a
        // jump somewhere else.
        var TCO_Return = ctx.R14 & ~1u;
        // Re-entry after an unwind: TakePendingResume consumes the pending address, and control
        // goes straight to the label after the matching call or to a branch target, so no earlier
        // step runs twice.
        if (HasPendingResume) {
            if (TakePendingResume(0x02076E38)) goto Resume_02076E38;
            if (TakePendingResume(0x02076E4E)) goto Resume_02076E4E;
            if (TakePendingResume(0x02076E6C)) goto Branch_02076E6C;
            if (TakePendingResume(0x02076E70)) goto Branch_02076E70;
            if (TakePendingResume(0x02076E88)) goto Branch_02076E88;
            if (TakePendingResume(0x02076E96)) goto Resume_02076E96;
            if (TakePendingResume(0x02076E98)) goto Branch_02076E98;
            if (TakePendingResume(0x02076EAA)) goto Resume_02076EAA;
            if (TakePendingResume(0x02076EB0)) goto Branch_02076EB0;
            if (TakePendingResume(0x02076EB2)) goto Branch_02076EB2;
            if (TakePendingResume(0x02076EBE)) goto Branch_02076EBE;
            if (TakePendingResume(0x02076EC6)) goto Branch_02076EC6;
            if (TakePendingResume(0x02076F08)) goto Resume_02076F08;
            if (TakePendingResume(0x02076F2A)) goto Resume_02076F2A;
            if (TakePendingResume(0x02076F44)) goto Resume_02076F44;
            if (TakePendingResume(0x02076F5E)) goto Resume_02076F5E;
            if (TakePendingResume(0x02076F76)) goto Resume_02076F76;
            if (TakePendingResume(0x02076F8E)) goto Resume_02076F8E;
            if (TakePendingResume(0x02076F96)) goto Branch_02076F96;
            if (TakePendingResume(0x02076FAC)) goto Branch_02076FAC;
            if (TakePendingResume(0x02076FC8)) goto Branch_02076FC8;
            if (TakePendingResume(0x02077000)) goto Resume_02077000;
            if (TakePendingResume(0x02077006)) goto Branch_02077006;
            if (TakePendingResume(0x02077048)) goto Resume_02077048;
        }
        // NoteBlock marks the block start, and HandleEvents runs scheduled events once the cycle
        // count reaches NextEvent. The same check sits at each loop head, so events are also
        // handled inside long loops.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E20, 8, thumb: true);
        NoteBlock(ctx, 0x02076E28);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076E28);
        var R13_TMP_1 = ctx.R13;
        // 0xFFFFFFEC is −20 in 32-bit wraparound: five words (R4–R7 and LR) are stored as one
        // block below the old SP, lowest register at the lowest address.
        var R13_dec_1 = R13_TMP_1 + 0xFFFFFFEC;
        Memory.Write32(R13_dec_1, ctx.R4);
        Memory.Write32(R13_dec_1 + 4, ctx.R5);
        Memory.Write32(R13_dec_1 + 8, ctx.R6);
        Memory.Write32(R13_dec_1 + 12, ctx.R7);
        Memory.Write32(R13_dec_1 + 16, ctx.R14);
        // The five stores are charged as one sequential block, so SequentialSaving takes back the
        // cycles that the separate word accesses would otherwise count twice.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_dec_1, 5, true);
        ctx.R13 = R13_TMP_1 + 0xFFFFFFEC;
        // 0xFFFFFFD4 is −0x2C. The frame holds [SP] for the fifth call argument, [SP+4] for the
        // saved index, [SP+8] for a loop counter, [SP+12] for a table-entry pointer and a buffer
        // from SP+0x10 to SP+0x2B.
        ctx.R13 += 0xFFFFFFD4;
        // The index is kept on the stack because R0–R3 are argument and scratch registers that
        // every call below may overwrite.
        Memory.Write32(ctx.R13 + 4, ctx.R0);
        ctx.R0 = ctx.R13 + 0x10;
        ctx.R2 = 1;
        // Shown as a flag-setting move: R6 becomes 1 and N and Z are set from 1. R6 keeps this 1
        // if the slot list test below skips straight to Branch_02076E98.
        var TMP_1 = 1u;
        ctx.N = (int)(TMP_1) < 0;
        ctx.Z = TMP_1 == 0;
        ctx.R6 = TMP_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020765FC, thumb: true);
        // The stored return address has bit 0 set to mark Thumb state. The call is bracketed by
        // Push/PopActiveCall with the address it returns to, and that address is also the one
        // TryResumeAt checks.
        ctx.R14 = 0x02076E39;
        PushActiveCall(0x02076E38);
        FUN_020765FC(ctx);
        PopActiveCall();
        // If an unwind is running and this frame is not where it stops, return at once without
        // touching any more state.
        if (IsUnwinding && !TryResumeAt(0x02076E38)) return;
        Resume_02076E38:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E20, 4, thumb: true) + CPUTiming.FetchCycles(0x02076E40, 7, thumb: true);
        // R5 becomes the byte offset of the record, index × 0x70, and R7 becomes its address.
        // Example: index 3 gives R5 = 0x150 and R7 = 0x021A0BCC + 0x150 = 0x021A0D1C.
        ctx.R1 = Word(ctx.R13 + 4);
        ctx.R0 = 0x70;
        ctx.R5 = ctx.R1;
        var TMP_2 = unchecked(ctx.R0 * ctx.R5);
        ctx.R5 = TMP_2;
        // The constant is used directly, and ReadWordCycles charges the timing of the word read at
        // the given address. The same pair appears before every wide constant below.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207704C);
        ctx.R4 = 0x021A0BCC;
        ctx.R0 = ctx.R13 + 0x10;
        ctx.R7 = ctx.R4 + ctx.R5;
        // A move shown as adds R1, R7, #0: adding zero never carries or overflows, so C and V end
        // up false and R1 = R7.
        var R1_pre_1 = ctx.R7;
        var R1_pre_2 = 0u;
        var R1_result_1 = unchecked(R1_pre_1 + R1_pre_2 + 0);
        ctx.C = (ulong)R1_pre_1 + R1_pre_2 + 0 > 4294967295;
        ctx.V = ((R1_pre_1 ^ R1_result_1) & (R1_pre_2 ^ R1_result_1)) >> 31 != 0;
        ctx.R1 = R1_result_1;
        // With R0 = buffer, R1 = record address and R2 = 6, FUN_02075188 is called.
        var TMP_3 = 6u;
        ctx.N = (int)(TMP_3) < 0;
        ctx.Z = TMP_3 == 0;
        ctx.R2 = TMP_3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02075188, thumb: true);
        ctx.R14 = 0x02076E4F;
        PushActiveCall(0x02076E4E);
        FUN_02075188(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076E4E)) return;
        Resume_02076E4E:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E40, 6, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077050);
        // Reads slot 0 of the signed-byte list at 0x0219F7F4. R0 = 0 − 1 = 0xFFFFFFFF, so the
        // compare tests for −1, an empty slot. When slot 0 is empty, R6 stays 1 and the whole
        // averaging step is skipped.
        ctx.R0 = 0x0219F7F4;
        ctx.R2 = 0;
        ctx.R1 = (uint)(sbyte)(Memory.Read8(ctx.R0 + ctx.R2));
        ctx.R0 = ctx.R2 - 1;
        var TMP_4 = ctx.R1 - ctx.R0;
        ctx.Z = TMP_4 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E98, thumb: true);
            goto Branch_02076E98;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E40, 3, thumb: true) + CPUTiming.FetchCycles(0x02076E60, 3, thumb: true);
        // Slot 0 names another record. Its offset is value × 0x70, and 0x021A0BD8 is that record's
        // byte at +0x0C, the same field this routine later writes from buffer[2].
        ctx.R0 = 0x70;
        var TMP_5 = unchecked(ctx.R1 * ctx.R0);
        ctx.R0 = TMP_5;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077054);
        ctx.R1 = 0x021A0BD8;
        ctx.R1 = Memory.Read8(ctx.R1 + ctx.R0);
        var TMP_6 = ctx.R1;
        ctx.Z = TMP_6 == 0;
        // A non-zero +0x0C byte leads to the loop over all four slots. A zero byte makes R6 that
        // record's halfword at +0x10 (0x021A0BDC − 0x021A0BCC), and the loop is skipped.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E6C, thumb: true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E60, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
            ctx.R1 = 0x021A0BDC;
            ctx.R6 = Halfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E98, thumb: true);
            goto Branch_02076E98;
        }
        Branch_02076E6C:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E60, 2, thumb: true);
        // R2 is 0 here, so the count R2, the sum R6 and the slot index R1 all start from 0.
        ctx.R6 = ctx.R2;
        ctx.R1 = ctx.R2;
        Branch_02076E70:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E60, 6, thumb: true);
        NoteBlock(ctx, 0x02076E70);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076E70);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207705C);
        ctx.R0 = 0x0219F7F4;
        ctx.R3 = 0;
        ctx.R0 = (uint)(sbyte)(Memory.Read8(ctx.R0 + ctx.R1));
        // R3 = ~0 = 0xFFFFFFFF, the −1 that marks an empty slot.
        ctx.R3 = ~ctx.R3;
        var TMP_7 = ctx.R0 - ctx.R3;
        ctx.Z = TMP_7 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E88, thumb: true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E60, 2, thumb: true) + CPUTiming.FetchCycles(0x02076E80, 4, thumb: true);
            ctx.R3 = 0x70;
            // The slot's record offset plus R4 (still the table base) plus 0x10 reaches the same
            // +0x10 halfword as above. Each filled slot adds 1 to the count and its halfword to
            // the sum.
            var TMP_8 = unchecked(ctx.R0 * ctx.R3);
            ctx.R3 = TMP_8;
            ctx.R0 = ctx.R4 + ctx.R3;
            ctx.R0 = Halfword(ctx.R0 + 0x10);
            ctx.R2 = ctx.R2 + 1;
            ctx.R6 = ctx.R6 + ctx.R0;
        }
        Branch_02076E88:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E80, 3, thumb: true);
        ctx.R1 = ctx.R1 + 1;
        var TMP_9 = ctx.R1;
        var TMP_10 = 4u;
        var TMP_11 = unchecked(TMP_9 - TMP_10);
        ctx.N = (int)(TMP_11) < 0;
        ctx.V = ((TMP_9 ^ TMP_10) & (TMP_9 ^ TMP_11)) >> 31 != 0;
        // Signed R1 < 4 shows as N ≠ V after R1 − 4. Example: R1 = 3 gives −1, so N = 1, V = 0 and
        // the loop runs again. R1 = 4 gives 0 and the loop ends, so slots 0–3 are visited.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076E70, thumb: true);
            goto Branch_02076E70;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E80, 4, thumb: true);
        // R0 = sum and R1 = count go to FUN_020185E8, which runs in ARM state (thumb: false). Its
        // R0 result becomes R6.
        ctx.R0 = ctx.R6;
        var R2_pre_1 = ctx.R2;
        var R2_pre_2 = 0u;
        var R2_result_1 = unchecked(R2_pre_1 + R2_pre_2 + 0);
        ctx.N = (int)(R2_result_1) < 0;
        ctx.Z = R2_result_1 == 0;
        ctx.C = (ulong)R2_pre_1 + R2_pre_2 + 0 > 4294967295;
        ctx.V = ((R2_pre_1 ^ R2_result_1) & (R2_pre_2 ^ R2_result_1)) >> 31 != 0;
        ctx.R1 = R2_result_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, thumb: false);
        ctx.R14 = 0x02076E97;
        PushActiveCall(0x02076E96);
        FUN_020185E8(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076E96)) return;
        Resume_02076E96:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E80, 1, thumb: true);
        ctx.R6 = ctx.R0;
        Branch_02076E98:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076E80, 4, thumb: true);
        // R4 now points at the buffer. Byte buffer+6 decides how R6 is adjusted: if it is not
        // 0x64, the byte is added to R6 at Branch_02076EB0.
        ctx.R4 = ctx.R13 + 0x10;
        ctx.R0 = Memory.Read8(ctx.R4 + 6);
        var TMP_12 = ctx.R0;
        var TMP_13 = unchecked(TMP_12 - 0x64);
        ctx.Z = TMP_13 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076EB0, thumb: true);
            goto Branch_02076EB0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 5, thumb: true);
        // When buffer+6 is 0x64, R0 = buffer[4] − buffer[5] and R1 = buffer[4] are passed to
        // FUN_02087174. The flags are set by the subtraction.
        ctx.R1 = Memory.Read8(ctx.R4 + 4);
        ctx.R0 = Memory.Read8(ctx.R4 + 5);
        var TMP_14 = ctx.R1;
        var TMP_15 = ctx.R0;
        var TMP_16 = unchecked(TMP_14 - TMP_15);
        ctx.N = (int)(TMP_16) < 0;
        ctx.Z = TMP_16 == 0;
        ctx.C = TMP_14 >= TMP_15;
        ctx.V = ((TMP_14 ^ TMP_15) & (TMP_14 ^ TMP_16)) >> 31 != 0;
        ctx.R0 = TMP_16;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02087174, thumb: true);
        ctx.R14 = 0x02076EAB;
        PushActiveCall(0x02076EAA);
        FUN_02087174(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076EAA)) return;
        Resume_02076EAA:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 3, thumb: true);
        ctx.R1 = Memory.Read8(ctx.R4 + 5);
        // In this path R6 is replaced by buffer[5] plus the call's result, so the value worked out
        // above is not used.
        ctx.R6 = ctx.R1 + ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02076EB2, thumb: true);
        goto Branch_02076EB2;
        Branch_02076EB0:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 1, thumb: true);
        // R0 still holds the buffer+6 byte read at Branch_02076E98.
        ctx.R6 = ctx.R6 + ctx.R0;
        Branch_02076EB2:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 4, thumb: true);
        ctx.R0 = ctx.R13 + 0x10;
        // R6 is clamped with signed compares. If R6 > buffer[4], it becomes buffer[4]; otherwise,
        // if R6 < buffer[5], it becomes buffer[5]. Example: buffer[5] = 10 and buffer[4] = 50 turn
        // 7 into 10 and 80 into 50.
        ctx.R1 = Memory.Read8(ctx.R0 + 4);
        var TMP_17 = ctx.R6;
        var TMP_18 = ctx.R1;
        var TMP_19 = unchecked(TMP_17 - TMP_18);
        ctx.N = (int)(TMP_19) < 0;
        ctx.Z = TMP_19 == 0;
        ctx.V = ((TMP_17 ^ TMP_18) & (TMP_17 ^ TMP_19)) >> 31 != 0;
        if (ctx.Z || (ctx.N != ctx.V)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076EBE, thumb: true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 2, thumb: true);
            ctx.R6 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076EC6, thumb: true);
            goto Branch_02076EC6;
        }
        Branch_02076EBE:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EA0, 1, thumb: true) + CPUTiming.FetchCycles(0x02076EC0, 2, thumb: true);
        ctx.R0 = Memory.Read8(ctx.R0 + 5);
        var TMP_20 = ctx.R6;
        var TMP_21 = ctx.R0;
        var TMP_22 = unchecked(TMP_20 - TMP_21);
        ctx.N = (int)(TMP_22) < 0;
        ctx.V = ((TMP_20 ^ TMP_21) & (TMP_20 ^ TMP_22)) >> 31 != 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076EC6, thumb: true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EC0, 1, thumb: true);
            ctx.R6 = ctx.R0;
        }
        Branch_02076EC6:;
        // From here, fields of this record are written through record-base addresses plus R5.
        // 0x021A0BDC is +0x10, which receives the low 16 bits of the clamped R6.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076EC0, 13, thumb: true) + CPUTiming.FetchCycles(0x02076EE0, 16, thumb: true) + CPUTiming.FetchCycles(0x02076F00, 4, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R0 = 0x021A0BDC;
        ctx.R1 = 0x63;
        Memory.Write16(ctx.R0 + ctx.R5, ((ushort)(ctx.R6)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077060);
        ctx.R0 = 0x021A0BDE;
        ctx.R2 = ctx.R13 + 0x10;
        // +0x12 gets 0x63. buffer[2] goes to +0x0C and stays in R4 for the table lookup below.
        // buffer[3] goes to +0x0D.
        Memory.Write16(ctx.R0 + ctx.R5, ((ushort)(ctx.R1)));
        ctx.R0 = Memory.Read8(ctx.R2 + 2);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077054);
        ctx.R1 = 0x021A0BD8;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        ctx.R3 = Memory.Read8(ctx.R2 + 3);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077064);
        ctx.R1 = 0x021A0BD9;
        ctx.R4 = ctx.R0;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R3)));
        // The halfword at buffer+8 goes to +0x26, and the halfword at buffer+0xA, read
        // sign-extended, goes to +0x28. Only the low 16 bits are stored, so the sign extension
        // does not change memory.
        ctx.R3 = Halfword(ctx.R2 + 8);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077068);
        ctx.R1 = 0x021A0BF2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207706C);
        ctx.R0 = 0x020E67F0;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R3)));
        ctx.R1 = 0xA;
        ctx.R2 = SignedHalfword(ctx.R2 + ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077070);
        ctx.R1 = 0x021A0BF4;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R2)));
        ctx.R1 = 0x26;
        // R4 = buffer[2] × 0x26 selects an entry of the table at 0x020E67F0. Example: 5 gives
        // 0xBE, so the entry starts at 0x020E68AE.
        var TMP_23 = unchecked(ctx.R1 * ctx.R4);
        ctx.R4 = TMP_23;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077074);
        ctx.R1 = 0x270F;
        ctx.R0 = Halfword(ctx.R0 + ctx.R4);
        // Under the ARM calling convention, arguments after the first four are passed on the
        // stack, so [SP] is FUN_020770FC's fifth argument.
        Memory.Write32(ctx.R13, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077078);
        ctx.R1 = 0x020E67F6;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        // R3 is a copy of R0, the entry's first halfword. With R1 = entry+6 and R2 = the +0x10
        // value just stored, these are the arguments.
        var R0_pre_1 = ctx.R0;
        var R0_pre_2 = 0u;
        var R0_result_1 = unchecked(R0_pre_1 + R0_pre_2 + 0);
        ctx.N = (int)(R0_result_1) < 0;
        ctx.Z = R0_result_1 == 0;
        ctx.C = (ulong)R0_pre_1 + R0_pre_2 + 0 > 4294967295;
        ctx.V = ((R0_pre_1 ^ R0_result_1) & (R0_pre_2 ^ R0_result_1)) >> 31 != 0;
        ctx.R3 = R0_result_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F09;
        PushActiveCall(0x02076F08);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F08)) return;
        Resume_02076F08:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F00, 12, thumb: true) + CPUTiming.FetchCycles(0x02076F20, 5, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207707C);
        ctx.R1 = 0x021A0BE6;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        // The first result is written to +0x1A and then read back into +0x18, so both fields hold
        // the same 16-bit value.
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        ctx.R0 = ctx.R1;
        ctx.R1 = Halfword(ctx.R0 + ctx.R5);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077080);
        ctx.R0 = 0x021A0BE4;
        Memory.Write16(ctx.R0 + ctx.R5, ((ushort)(ctx.R1)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077074);
        ctx.R1 = 0x270F;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077084);
        ctx.R0 = 0x020E67F2;
        Memory.Write32(ctx.R13, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077088);
        ctx.R1 = 0x020E67F8;
        // The second call uses entry byte +2 (in both R0 and R3) and halfword +8, and its result
        // goes to +0x1C. The third and fourth calls follow the same pattern with bytes +3 and +4,
        // halfwords +0xA and +0xC, and fields +0x1E and +0x20.
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        var R0_pre_3 = ctx.R0;
        var R0_pre_4 = 0u;
        var R0_result_3 = unchecked(R0_pre_3 + R0_pre_4 + 0);
        ctx.N = (int)(R0_result_3) < 0;
        ctx.Z = R0_result_3 == 0;
        ctx.C = (ulong)R0_pre_3 + R0_pre_4 + 0 > 4294967295;
        ctx.V = ((R0_pre_3 ^ R0_result_3) & (R0_pre_4 ^ R0_result_3)) >> 31 != 0;
        ctx.R3 = R0_result_3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F2B;
        PushActiveCall(0x02076F2A);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F2A)) return;
        Resume_02076F2A:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F20, 11, thumb: true) + CPUTiming.FetchCycles(0x02076F40, 2, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207708C);
        ctx.R1 = 0x021A0BE8;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077074);
        ctx.R1 = 0x270F;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077090);
        ctx.R0 = 0x020E67F3;
        Memory.Write32(ctx.R13, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077094);
        ctx.R1 = 0x020E67FA;
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        var R0_pre_5 = ctx.R0;
        var R0_pre_6 = 0u;
        var R0_result_5 = unchecked(R0_pre_5 + R0_pre_6 + 0);
        ctx.N = (int)(R0_result_5) < 0;
        ctx.Z = R0_result_5 == 0;
        ctx.C = (ulong)R0_pre_5 + R0_pre_6 + 0 > 4294967295;
        ctx.V = ((R0_pre_5 ^ R0_result_5) & (R0_pre_6 ^ R0_result_5)) >> 31 != 0;
        ctx.R3 = R0_result_5;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F45;
        PushActiveCall(0x02076F44);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F44)) return;
        Resume_02076F44:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F40, 13, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077098);
        ctx.R1 = 0x021A0BEA;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077074);
        ctx.R1 = 0x270F;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207709C);
        ctx.R0 = 0x020E67F4;
        Memory.Write32(ctx.R13, ctx.R1);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770A0);
        ctx.R1 = 0x020E67FC;
        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        var R0_pre_7 = ctx.R0;
        var R0_pre_8 = 0u;
        var R0_result_7 = unchecked(R0_pre_7 + R0_pre_8 + 0);
        ctx.N = (int)(R0_result_7) < 0;
        ctx.Z = R0_result_7 == 0;
        ctx.C = (ulong)R0_pre_7 + R0_pre_8 + 0 > 4294967295;
        ctx.V = ((R0_pre_7 ^ R0_result_7) & (R0_pre_8 ^ R0_result_7)) >> 31 != 0;
        ctx.R3 = R0_result_7;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F5F;
        PushActiveCall(0x02076F5E);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F5E)) return;
        Resume_02076F5E:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F40, 1, thumb: true) + CPUTiming.FetchCycles(0x02076F60, 11, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770A4);
        ctx.R1 = 0x021A0BEC;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770A8);
        // The fifth and sixth calls pass 1 in R0 and R3 and 0x3E7 on the stack, with entry
        // halfwords +0xE and +0x10. Their results go to +0x22 and +0x24.
        ctx.R0 = 0x3E7;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770AC);
        ctx.R1 = 0x020E67FE;
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        ctx.R0 = 1;
        var TMP_28 = 1u;
        ctx.N = (int)(TMP_28) < 0;
        ctx.Z = TMP_28 == 0;
        ctx.R3 = TMP_28;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F77;
        PushActiveCall(0x02076F76);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F76)) return;
        Resume_02076F76:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F60, 5, thumb: true) + CPUTiming.FetchCycles(0x02076F80, 7, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770B0);
        ctx.R1 = 0x021A0BEE;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R2 = 0x021A0BDC;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770A8);
        ctx.R0 = 0x3E7;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770B4);
        ctx.R1 = 0x020E6800;
        Memory.Write32(ctx.R13, ctx.R0);
        ctx.R1 = Halfword(ctx.R1 + ctx.R4);
        ctx.R2 = Halfword(ctx.R2 + ctx.R5);
        ctx.R0 = 1;
        var TMP_29 = 1u;
        ctx.N = (int)(TMP_29) < 0;
        ctx.Z = TMP_29 == 0;
        ctx.R3 = TMP_29;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020770FC, thumb: true);
        ctx.R14 = 0x02076F8F;
        PushActiveCall(0x02076F8E);
        FUN_020770FC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02076F8E)) return;
        Resume_02076F8E:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F80, 4, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770B8);
        ctx.R1 = 0x021A0BF0;
        ctx.R2 = 0;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        // R2 counts 0 to 7 and R3 is the buffer base for the copy loop below.
        ctx.R3 = ctx.R13 + 0x10;
        Branch_02076F96:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076F80, 5, thumb: true) + CPUTiming.FetchCycles(0x02076FA0, 3, thumb: true);
        NoteBlock(ctx, 0x02076F96);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076F96);
        // Copies eight halfwords from buffer+0xC to record +0x2A. Example: i = 3 moves buffer+0x12
        // to record+0x30.
        ctx.R1 = ctx.R2 << 1;
        ctx.R0 = ctx.R3 + ctx.R1;
        ctx.R0 = Halfword(ctx.R0 + 0xC);
        ctx.R1 = ctx.R7 + ctx.R1;
        ctx.R2 = ctx.R2 + 1;
        Memory.Write16(ctx.R1 + 0x2A, ((ushort)(ctx.R0)));
        var TMP_31 = ctx.R2;
        var TMP_32 = 8u;
        var TMP_33 = unchecked(TMP_31 - TMP_32);
        ctx.N = (int)(TMP_33) < 0;
        ctx.V = ((TMP_31 ^ TMP_32) & (TMP_31 ^ TMP_33)) >> 31 != 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076F96, thumb: true);
            goto Branch_02076F96;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FA0, 3, thumb: true);
        // The counter is kept at [SP+8] rather than in a register because the next loop calls
        // FUN_02076AA4, which may overwrite R0–R3.
        ctx.R2 = 0;
        ctx.R0 = ctx.R2;
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        Branch_02076FAC:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FA0, 10, thumb: true) + CPUTiming.FetchCycles(0x02076FC0, 1, thumb: true);
        NoteBlock(ctx, 0x02076FAC);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076FAC);
        // Zeroes nine byte pairs at record +0x3A to +0x4B. R0 is the 0 just stored at [SP+8].
        ctx.R3 = ctx.R2 << 1;
        ctx.R1 = ctx.R7 + ctx.R3;
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R1 = ctx.R1 + 0x3A;
        Memory.Write8(ctx.R1, ((byte)(ctx.R0)));
        ctx.R1 = ctx.R7 + ctx.R3;
        ctx.R1 = ctx.R1 + 0x3B;
        ctx.R2 = ctx.R2 + 1;
        Memory.Write8(ctx.R1, ((byte)(ctx.R0)));
        var TMP_36 = ctx.R2;
        var TMP_37 = 9u;
        var TMP_38 = unchecked(TMP_36 - TMP_37);
        ctx.N = (int)(TMP_38) < 0;
        ctx.V = ((TMP_36 ^ TMP_37) & (TMP_36 ^ TMP_38)) >> 31 != 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076FAC, thumb: true);
            goto Branch_02076FAC;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FC0, 3, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207706C);
        // [SP+12] holds the table entry address for the loop below, because R4 is reused there as
        // the pair offset.
        ctx.R0 = 0x020E67F0;
        ctx.R0 = ctx.R0 + ctx.R4;
        Memory.Write32(ctx.R13 + 12, ctx.R0);
        Branch_02076FC8:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FC0, 7, thumb: true);
        NoteBlock(ctx, 0x02076FC8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076FC8);
        // For each i from 0 to 8, R4 = 2i, and the pair at record +0x3A+2i is filled only if its
        // first byte is still 0.
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R4 = ctx.R0 << 1;
        ctx.R0 = ctx.R7 + ctx.R4;
        ctx.R0 = ctx.R0 + 0x3A;
        ctx.R0 = Memory.Read8(ctx.R0);
        var TMP_39 = ctx.R0;
        ctx.Z = TMP_39 == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02077006, thumb: true);
            goto Branch_02077006;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FC0, 5, thumb: true) + CPUTiming.FetchCycles(0x02076FE0, 1, thumb: true);
        ctx.R1 = Word(ctx.R13 + 12);
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R0 = ctx.R1 + ctx.R0;
        // The candidate is the entry byte at +0x1C+i. A zero byte means no candidate for this
        // pair.
        ctx.R0 = Memory.Read8(ctx.R0 + 0x1C);
        var TMP_40 = ctx.R0;
        ctx.Z = TMP_40 == 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02077006, thumb: true);
            goto Branch_02077006;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FE0, 8, thumb: true);
        // The candidate selects a 0xE-byte row of the table at 0x020E6D48, and byte +4 of that row
        // is a threshold. Example: candidate 2 gives offset 0x1C, so the byte is read at
        // 0x020E6D68.
        ctx.R1 = 0xE;
        ctx.R2 = ctx.R0;
        var TMP_41 = unchecked(ctx.R1 * ctx.R2);
        ctx.R2 = TMP_41;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770BC);
        ctx.R1 = 0x020E6D48;
        ctx.R1 = ctx.R1 + ctx.R2;
        ctx.R1 = Memory.Read8(ctx.R1 + 4);
        var TMP_42 = ctx.R6;
        var TMP_43 = ctx.R1;
        var TMP_44 = unchecked(TMP_42 - TMP_43);
        ctx.N = (int)(TMP_44) < 0;
        ctx.V = ((TMP_42 ^ TMP_43) & (TMP_42 ^ TMP_44)) >> 31 != 0;
        // The pair is skipped when R6, the clamped value, is below the threshold (signed). R6
        // still holds it here because the ARM calling convention keeps R4–R7 across calls.
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02077006, thumb: true);
            goto Branch_02077006;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02076FE0, 7, thumb: true);
        ctx.R1 = ctx.R7 + ctx.R4;
        var R1_pre_5 = ctx.R1;
        var R1_pre_6 = 0x3Au;
        var R1_result_5 = unchecked(R1_pre_5 + R1_pre_6 + 0);
        ctx.N = (int)(R1_result_5) < 0;
        ctx.Z = R1_result_5 == 0;
        ctx.C = (ulong)R1_pre_5 + R1_pre_6 + 0 > 4294967295;
        ctx.V = ((R1_pre_5 ^ R1_result_5) & (R1_pre_6 ^ R1_result_5)) >> 31 != 0;
        ctx.R1 = R1_result_5;
        // The first byte of the pair gets the candidate. FUN_02076AA4 is then called with the
        // record index and i, and the low byte of its result goes into the second byte.
        Memory.Write8(ctx.R1, ((byte)(ctx.R0)));
        ctx.R0 = Word(ctx.R13 + 4);
        ctx.R1 = Word(ctx.R13 + 8);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02076AA4, thumb: true);
        ctx.R14 = 0x02077001;
        PushActiveCall(0x02077000);
        FUN_02076AA4(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02077000)) return;
        Resume_02077000:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02077000, 3, thumb: true);
        ctx.R1 = ctx.R7 + ctx.R4;
        ctx.R1 = ctx.R1 + 0x3B;
        Memory.Write8(ctx.R1, ((byte)(ctx.R0)));
        Branch_02077006:;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02077000, 5, thumb: true);
        // The stored counter goes up by one, and the loop repeats while it is signed below 9.
        ctx.R0 = Word(ctx.R13 + 8);
        ctx.R0 = ctx.R0 + 1;
        Memory.Write32(ctx.R13 + 8, ctx.R0);
        var TMP_48 = ctx.R0;
        var TMP_49 = 9u;
        var TMP_50 = unchecked(TMP_48 - TMP_49);
        ctx.N = (int)(TMP_50) < 0;
        ctx.V = ((TMP_48 ^ TMP_49) & (TMP_48 ^ TMP_50)) >> 31 != 0;
        if (ctx.N != ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076FC8, thumb: true);
            goto Branch_02076FC8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02077000, 8, thumb: true) + CPUTiming.FetchCycles(0x02077020, 16, thumb: true) + CPUTiming.FetchCycles(0x02077040, 4, thumb: true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770C0);
        // R0 = 0, which clears +0x0E. The +0x10 value × 4 indexes words at 0x020E645C, and the
        // word is copied to +0x14. Example: 20 reads 0x020E64AC.
        ctx.R1 = 0x021A0BDA;
        ctx.R0 = 0;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02077058);
        ctx.R1 = 0x021A0BDC;
        ctx.R1 = Halfword(ctx.R1 + ctx.R5);
        ctx.R2 = ctx.R1 << 2;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770C4);
        ctx.R1 = 0x020E645C;
        ctx.R2 = Word(ctx.R1 + ctx.R2);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770C8);
        ctx.R1 = 0x021A0BE0;
        Memory.Write32(ctx.R1 + ctx.R5, ctx.R2);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770CC);
        ctx.R1 = 0x021A0C1D;
        // R2 = 0 − 1, so the byte at +0x51 becomes 0xFF.
        ctx.R2 = ctx.R0 - 1;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R2)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770D0);
        ctx.R1 = 0x021A0C1E;
        // +0x52, +0x53, the halfword +0x4C and the bytes +0x4E, +0x4F and +0x50 are all cleared
        // with the 0 in R0.
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770D4);
        ctx.R1 = 0x021A0C1F;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770D8);
        ctx.R1 = 0x021A0C18;
        Memory.Write16(ctx.R1 + ctx.R5, ((ushort)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770DC);
        ctx.R1 = 0x021A0C1A;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770E0);
        ctx.R1 = 0x021A0C1B;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020770E4);
        ctx.R1 = 0x021A0C1C;
        Memory.Write8(ctx.R1 + ctx.R5, ((byte)(ctx.R0)));
        // A move shown as adds R0, R7, #0, so C and V end up false. The record address is
        // FUN_02077170's only argument.
        var R0_pre_9 = ctx.R7;
        var R0_pre_10 = 0u;
        var R0_result_9 = unchecked(R0_pre_9 + R0_pre_10 + 0);
        ctx.N = (int)(R0_result_9) < 0;
        ctx.Z = R0_result_9 == 0;
        ctx.C = (ulong)R0_pre_9 + R0_pre_10 + 0 > 4294967295;
        ctx.V = ((R0_pre_9 ^ R0_result_9) & (R0_pre_10 ^ R0_result_9)) >> 31 != 0;
        ctx.R0 = R0_result_9;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02077170, thumb: true);
        ctx.R14 = 0x02077049;
        PushActiveCall(0x02077048);
        FUN_02077170(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02077048)) return;
        Resume_02077048:;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02077040, 2, thumb: true);
        // Undoes the 0x2C frame, restores R4–R7 and takes the return address from the last of the
        // five saved words, in the same layout as the entry push.
        ctx.R13 = ctx.R13 + 0x2C;
        var R13_offsetLdm_1 = ctx.R13;
        ctx.R4 = Memory.Read32(R13_offsetLdm_1);
        ctx.R5 = Memory.Read32(R13_offsetLdm_1 + 4);
        ctx.R6 = Memory.Read32(R13_offsetLdm_1 + 8);
        ctx.R7 = Memory.Read32(R13_offsetLdm_1 + 12);
        var TMP_57 = Memory.Read32(R13_offsetLdm_1 + 16);
        // As at entry, the multi-word access is charged as a block by taking back
        // SequentialSaving.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(R13_offsetLdm_1, 5, false);
        ctx.R13 = R13_offsetLdm_1 + 0x14;
        Scheduler.Cycles += CPUTiming.JumpCycles(TMP_57, (TMP_57 & 0x1) != 0);
        // A return to the caller's own address falls through to the state update. Any other target
        // is a jump: known labels in this routine are reached with goto, grouped by address range
        // to cut the number of compares.
        if ((TMP_57 & ~1u) != TCO_Return) {
            var TCO_Target = TMP_57 & ~1u;
            if (TCO_Target <= 0x02076EB2) {
                if (TCO_Target <= 0x02076E88) {
                    if (TCO_Target == 0x02076E6C) goto Branch_02076E6C;
                    if (TCO_Target == 0x02076E70) goto Branch_02076E70;
                    if (TCO_Target == 0x02076E88) goto Branch_02076E88;
                } else {
                    if (TCO_Target == 0x02076E98) goto Branch_02076E98;
                    if (TCO_Target == 0x02076EB0) goto Branch_02076EB0;
                    if (TCO_Target == 0x02076EB2) goto Branch_02076EB2;
                }
            } else if (TCO_Target <= 0x02076F96) {
                if (TCO_Target == 0x02076EBE) goto Branch_02076EBE;
                if (TCO_Target == 0x02076EC6) goto Branch_02076EC6;
                if (TCO_Target == 0x02076F96) goto Branch_02076F96;
            } else {
                if (TCO_Target == 0x02076FAC) goto Branch_02076FAC;
                if (TCO_Target == 0x02076FC8) goto Branch_02076FC8;
                if (TCO_Target == 0x02077006) goto Branch_02077006;
            }
            // Unknown targets in 0x02076E2A–0x020770E7 are rejected with JumpError. Example:
            // 0x02076E50 is in range but is not a label, so it throws.
            if (((TMP_57 & ~1u) - 0x02076E2A) < 0x2BE) throw JumpError("FUN_02076E28", 0x0207704A, TMP_57);
            // Other targets run through IndirectJump, then TailJump, which is given the R14 from
            // before that jump and this routine's own return address.
            var SavedReturn = ctx.R14;
            IndirectJump(ctx, TMP_57);
            TailJump(ctx, SavedReturn, TCO_Return);
        }
        // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address, and the
        // other bits are kept.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((TMP_57 & 1u) << 5), 0xFF);
    }
  }
}
