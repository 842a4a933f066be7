/*
 * Runs a loop that gets an index from FUN_0208B240 on each pass and changes one byte per index in
 * a table at 0x21A5EE8. The table uses 176-byte entries, and the entry is picked by the word at
 * offset 100 of the record at 0x21A5C98. When R2 is nonzero, the low byte of R2 is added to that
 * table byte. When R2 is zero, the byte is copied from a stack area whose address is passed to
 * FUN_0206B9A8. The loop ends when the index call returns -2, when the R1 count runs out, or when
 * the index plus one reaches 6. FUN_02087204 is then called with 0x70 or 0x71, depending on
 * whether R2 was zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Register contract from the body: R0 points at a structure that gets byte 10 at +14 and
        /// halfword 1 at +16. R1 is the maximum number of table updates. R2 both picks the mode
        /// (add or copy) and supplies the amount to add. The function returns through the saved LR,
        /// which is popped at the end.
        /// </summary>
        public static void FUN_0208B2A4(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0X208B2A4);
            // The entry return address with the Thumb bit cleared. It is compared with the popped
            // PC at exit: a match is an ordinary return, and anything else goes through the jump
            // dispatch.
            var saveR14 = ctx.R14 & 0xFFFFFFFE;
            // After an unwind, execution re-enters at the label matching the recorded resume
            // address. These addresses are the return points after each call and the branch
            // targets inside the body.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B2C0)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B2C8)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B2EA)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B2F8)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B2FA)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B318)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B33A)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B342)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B346)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B354)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B35C)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0X208B360)) goto L11;
            }
            // Each block adds its fetch cost to the scheduler's cycle count. If that count has
            // reached the next event time, pending events are handled before the block's own work
            // runs.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2A0, 14, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0X208B2A4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0X208B2A4);
            }
            // push {r4, r5, r6, r7, lr}
            var addr14085 = ((uint)(ctx.R13));
            // The five pushed words sit at SP-20 through SP-4, with R4 lowest and LR highest. The
            // pop at the end reads them back in the same order.
            var addr14086 = ((uint)((addr14085 - 20)));
            NTRModern.ARM9.Memory.Write32(((uint)(addr14086)), ((uint)(ctx.R4)));
            NTRModern.ARM9.Memory.Write32(((uint)((addr14086 + 4))), ((uint)(ctx.R5)));
            NTRModern.ARM9.Memory.Write32(((uint)((addr14086 + 8))), ((uint)(ctx.R6)));
            NTRModern.ARM9.Memory.Write32(((uint)((addr14086 + 12))), ((uint)(ctx.R7)));
            NTRModern.ARM9.Memory.Write32(((uint)((addr14086 + 16))), ((uint)(ctx.R14)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(((uint)(addr14086)), 5, true);
            ctx.R13 = ((uint)((((uint)((addr14085 - 20))))));
            // Reserves 116 more bytes. [SP] holds the amount byte, SP+4 is the address given to
            // FUN_0206B9A8, and the word at SP+112 is checked after that call.
            ctx.R13 = ((uint)((((uint)((ctx.R13 - 116))))));
            // R6 keeps the remaining update count. It is decremented once per table write at L6.
            ctx.R6 = ((uint)(ctx.R1));
            ctx.R1 = ((uint)((10)));
            NTRModern.ARM9.Memory.Write8(((uint)((ctx.R0 + 14))), ((byte)(ctx.R1)));
            ctx.R1 = ((uint)((1)));
            ctx.R5 = ((uint)(ctx.R2));
            NTRModern.ARM9.Memory.Write16(((uint)((ctx.R0 + 16))), ((ushort)(ctx.R1)));
            // Shifting left and then right by 24 keeps only the low byte of R2. For example,
            // 0x1234 becomes 0x34, which is stored at [SP] for the add path at L5.
            ctx.R0 = ((uint)((ctx.R5 << (int)((24)))));
            ctx.R0 = ((uint)((ctx.R0 >> (int)((24)))));
            // R4 starts at 0, so the first test at L7 (0 < 6) always enters the loop body.
            ctx.R4 = ((uint)((0)));
            NTRModern.ARM9.Memory.Write32(((uint)(ctx.R13)), ((uint)(ctx.R0)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B364);
            // R7 holds the record base for the whole loop. Its words at +100 and +104 feed each
            // index call, and the word at +100 also selects the table entry.
            ctx.R7 = ((uint)((0X21A5C98)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B342, true);
            goto L7;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2C0, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0X208B2C0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0X208B2C0);
            }
            // R0 and R1 are the two arguments to FUN_0208B240, reloaded on every pass.
            ctx.R0 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R7 + 104))))));
            ctx.R1 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R7 + 100))))));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B240, true);
            // 0x208B2C9 is the Thumb return address just after the call. If the callee unwinds and
            // cannot resume here, this function returns at once.
            ctx.R14 = ((uint)(((34124489u) | 1u)));
            LibRecomp.ARM9.Recomp.PushActiveCall(0X208B2C8);
            Funcs.FUN_0208B240(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0X208B2C8)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2C0, 5, true);
            // The loop index is replaced by the call's result, so the table slot comes from
            // FUN_0208B240 and not from a plain counter.
            ctx.R4 = ((uint)((ctx.R0)));
            ctx.R0 = ((uint)((1)));
            ctx.R0 = ((uint)((~ctx.R0)));
            // R0 is ~1 = 0xFFFFFFFE, which is -2. A returned -2 leaves the loop without touching
            // the table.
            var test14101 = ((uint)((ctx.R4 - ctx.R0)));
            ctx.Z = test14101 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B346, true);
                goto L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2C0, 2, true);
            var test14104 = ((uint)(ctx.R5));
            ctx.Z = test14104 == 0;
            // A nonzero R2 (kept in R5) takes the add path at L5. Zero falls through to the copy
            // path.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B318, true);
                goto L5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2C0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2E0, 5, true);
            ctx.R1 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R7 + 100))))));
            ctx.R2 = ((uint)((176)));
            // Entry offset is the word at +100 times 176. For example, a word of 2 gives 352, so
            // the entry starts at 0x21A6048.
            var soMul14115 = ((uint)((((uint)(((uint)((ctx.R1 * ctx.R2)))) & 0xFFFFFFFF))));
            ctx.R2 = ((uint)((soMul14115)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B368);
            ctx.R1 = ((uint)((((uint)((0x21A5EE8))))));
            ctx.R0 = ((uint)((ctx.R13 + 4)));
            var add14124 = ((ulong)((ulong)ctx.R1 + ctx.R2));
            var add14125 = ((uint)(add14124));
            ctx.C = (add14124 & 0x100000000ul) != 0;
            ctx.V = ((((ctx.R1 ^ add14125) & (ctx.R2 ^ add14125)) & 0x80000000u) != 0);
            ctx.R2 = ((uint)(add14125));
            var and14131 = ((uint)((2)));
            ctx.N = ((and14131 & 0x80000000u) != 0);
            ctx.Z = and14131 == 0;
            ctx.R1 = ((uint)(and14131));
            // Reads the signed halfword 2 bytes into the selected entry and passes it as R1, with
            // R0 = SP+4, to FUN_0206B9A8.
            ctx.R1 = ((uint)(LibRecomp.ARM9.Loads.SignedHalfword(((uint)((ctx.R2 + ctx.R1))))));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X206B9A8, true);
            ctx.R14 = ((uint)(((34124523u) | 1u)));
            LibRecomp.ARM9.Recomp.PushActiveCall(0X208B2EA);
            Funcs.FUN_0206B9A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0X208B2EA)) return;
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2E0, 5, true);
            ctx.R0 = ((uint)((1)));
            // Reads the word at SP+112 after the call. If it equals -2, the source base becomes 0
            // (at L4); otherwise it becomes SP+4 (at L3).
            ctx.R1 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R13 + 112))))));
            ctx.R0 = ((uint)((~ctx.R0)));
            var test14144 = ((uint)((ctx.R1 - ctx.R0)));
            ctx.Z = test14144 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B2F8, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2E0, 2, true);
                ctx.R1 = ((uint)((0)));
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B2FA, true);
                goto L4;
            }
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2E0, 1, true);
            ctx.R1 = ((uint)((ctx.R13 + 4)));
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B2E0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B300, 12, true);
            ctx.R0 = ((uint)((6)));
            ctx.R3 = ((uint)((ctx.R4)));
            // Each index selects a 6-byte slot. For example, index 3 gives 18, so the source byte
            // is at base+18+56 and the destination is at entry+18+114.
            var soMul14162 = ((uint)((((uint)(((uint)((ctx.R0 * ctx.R3)))) & 0xFFFFFFFF))));
            ctx.R3 = ((uint)((soMul14162)));
            ctx.R0 = ((uint)((ctx.R1 + ctx.R3)));
            ctx.R0 = ((uint)((ctx.R0 + 56)));
            ctx.R2 = ((uint)(NTRModern.ARM9.Memory.Read8(((uint)((ctx.R0))))));
            ctx.R0 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R7 + 100))))));
            ctx.R1 = ((uint)((176)));
            var soMul14168 = ((uint)((((uint)(((uint)((ctx.R0 * ctx.R1)))) & 0xFFFFFFFF))));
            ctx.R1 = ((uint)((soMul14168)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B368);
            ctx.R0 = ((uint)((((uint)((0x21A5EE8))))));
            ctx.R0 = ((uint)((ctx.R0 + ctx.R1)));
            ctx.R0 = ((uint)((ctx.R3 + ctx.R0)));
            ctx.R0 = ((uint)((ctx.R0 + 114)));
            // Only the low 8 bits of R2 are stored into the table slot.
            NTRModern.ARM9.Memory.Write8(((uint)((ctx.R0))), ((byte)(ctx.R2)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B33A, true);
            goto L6;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B300, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B320, 13, true);
            ctx.R1 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R7 + 100))))));
            ctx.R0 = ((uint)((176)));
            ctx.R2 = ((uint)((ctx.R1)));
            var soMul14180 = ((uint)((((uint)(((uint)((ctx.R0 * ctx.R2)))) & 0xFFFFFFFF))));
            ctx.R2 = ((uint)((soMul14180)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B368);
            ctx.R0 = ((uint)((((uint)((0x21A5EE8))))));
            ctx.R3 = ((uint)((ctx.R0 + ctx.R2)));
            ctx.R0 = ((uint)((6)));
            ctx.R2 = ((uint)((ctx.R4)));
            var soMul14186 = ((uint)((((uint)(((uint)((ctx.R0 * ctx.R2)))) & 0xFFFFFFFF))));
            ctx.R2 = ((uint)((soMul14186)));
            ctx.R0 = ((uint)((ctx.R3 + ctx.R2)));
            ctx.R0 = ((uint)((ctx.R0 + 114)));
            // Read-add-write of the slot byte using the amount saved at [SP]. The sum wraps on
            // store, so 0xF0 + 0x20 = 0x110 is written as 0x10.
            ctx.R1 = ((uint)(NTRModern.ARM9.Memory.Read8(((uint)((ctx.R0))))));
            ctx.R0 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R13))))));
            ctx.R0 = ((uint)((ctx.R1 + ctx.R0)));
            ctx.R1 = ((uint)((ctx.R3 + ctx.R2)));
            ctx.R1 = ((uint)((ctx.R1 + 114)));
            NTRModern.ARM9.Memory.Write8(((uint)((ctx.R1))), ((byte)(ctx.R0)));
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B320, 3, true);
            // One update has been made, so the remaining count drops by one.
            ctx.R6 = ((uint)((ctx.R6 - 1)));
            var test14203 = ((uint)((ctx.R6)));
            var test14204 = ((uint)((0)));
            var test14205 = ((uint)((test14203 - test14204)));
            ctx.N = ((test14205 & 0x80000000u) != 0);
            ctx.Z = test14205 == 0;
            ctx.V = ((((test14203 ^ test14204) & (test14203 ^ test14205)) & 0x80000000u) != 0);
            // Signed less-than-or-equal-to-zero test. A count of 1 exits after one update, and a
            // count of 0 on entry becomes -1 and also exits after one update.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B346, true);
                goto L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 1, true);
            // Advances past the returned index before the bound test.
            ctx.R4 = ((uint)((ctx.R4 + 1)));
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 2, true);
            var test14210 = ((uint)(ctx.R4));
            var test14211 = ((uint)((6)));
            var test14212 = ((uint)((test14210 - test14211)));
            ctx.N = ((test14212 & 0x80000000u) != 0);
            ctx.Z = test14212 == 0;
            ctx.C = test14210 >= test14211;
            ctx.V = ((((test14210 ^ test14211) & (test14210 ^ test14212)) & 0x80000000u) != 0);
            // Signed less-than test against 6. A returned index of 4 becomes 5 and loops again; a
            // returned index of 5 becomes 6 and ends the loop.
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B2C0, true);
                goto L0;
            }
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 2, true);
            // R5 still holds the original R2. Nonzero selects 0x71 at L9, and zero selects 0x70
            // below.
            var test14215 = ((uint)(ctx.R5));
            var test14216 = ((uint)((0)));
            var test14217 = ((uint)((test14215 - test14216)));
            ctx.Z = test14217 == 0;
            ctx.C = test14215 >= test14216;
            ctx.V = ((((test14215 ^ test14216) & (test14215 ^ test14217)) & 0x80000000u) != 0);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B354, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B364);
            ctx.R0 = ((uint)((0X21A5C98)));
            ctx.R1 = ((uint)((1)));
            // Both paths pass the word at record offset 100 in R0 and 1 in R1, and differ only in
            // R2.
            ctx.R0 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R0 + 100))))));
            ctx.R2 = ((uint)((0X70)));
            var test14225 = ((uint)((ctx.R2)));
            ctx.N = ((test14225 & 0x80000000u) != 0);
            ctx.Z = test14225 == 0;
            ctx.R2 = ((uint)((ctx.R2)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X208B35C, true);
            goto L10;
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0X208B364);
            ctx.R0 = ((uint)((0X21A5C98)));
            ctx.R1 = ((uint)((1)));
            ctx.R0 = ((uint)(LibRecomp.ARM9.Loads.Word(((uint)((ctx.R0 + 100))))));
            ctx.R2 = ((uint)((0X71)));
            var test14231 = ((uint)((ctx.R2)));
            ctx.N = ((test14231 & 0x80000000u) != 0);
            ctx.Z = test14231 == 0;
            ctx.R2 = ((uint)((ctx.R2)));
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B340, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0X2087204, true);
            // 0x208B361 is the Thumb return address just after this final call.
            ctx.R14 = ((uint)(((34124641u) | 1u)));
            LibRecomp.ARM9.Recomp.PushActiveCall(0X208B360);
            Funcs.FUN_02087204(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0X208B360)) return;
            L11:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0X208B360, 2, true);
            // pop {r4, r5, r6, r7, pc}
            ctx.R13 = ((uint)((ctx.R13 + 116)));
            var addr14242 = ((uint)((ctx.R13)));
            var addr14243 = ((uint)((addr14242)));
            ctx.R4 = ((uint)(NTRModern.ARM9.Memory.Read32(((uint)(addr14243)))));
            ctx.R5 = ((uint)(NTRModern.ARM9.Memory.Read32(((uint)((addr14243 + 4))))));
            ctx.R6 = ((uint)(NTRModern.ARM9.Memory.Read32(((uint)((addr14243 + 8))))));
            ctx.R7 = ((uint)(NTRModern.ARM9.Memory.Read32(((uint)((addr14243 + 12))))));
            var addr14244 = ((uint)(NTRModern.ARM9.Memory.Read32(((uint)((addr14243 + 16))))));
            // The pop's sequential reads cost less than separate ones, so that saving is
            // subtracted from the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(((uint)(addr14243)), 5, false);
            ctx.R13 = ((uint)((addr14242 + 20)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr14244, (addr14244 & 1) != 0);
            // A popped PC that differs from the entry LR is treated as a jump. A target inside the
            // body continues at the matching label.
            if ((addr14244 & 0xFFFFFFFE) != saveR14) {
                var switchNextAddr14245 = ((uint)(((addr14244 & 0xFFFFFFFE))));
                if (switchNextAddr14245 <= 0X208B318) {
                    if (switchNextAddr14245 <= 0X208B2F8) {
                        if (switchNextAddr14245 == 0X208B2C0) goto L0;
                        if (switchNextAddr14245 == 0X208B2F8) goto L3;
                    } else {
                        if (switchNextAddr14245 == 0X208B2FA) goto L4;
                        if (switchNextAddr14245 == 0X208B318) goto L5;
                    }
                } else if (switchNextAddr14245 <= 0X208B342) {
                    if (switchNextAddr14245 == 0X208B33A) goto L6;
                    if (switchNextAddr14245 == 0X208B342) goto L7;
                } else {
                    if (switchNextAddr14245 == 0X208B346) goto L8;
                    if (switchNextAddr14245 == 0X208B354) goto L9;
                    if (switchNextAddr14245 == 0X208B35C) goto L10;
                }
                // A target within this function's own address range that is not a known label
                // raises JumpError. Any other target is run through IndirectJump and then
                // TailJump, given the R14 value as it was before IndirectJump and the entry return
                // address.
                if ((((addr14244 & 0xFFFFFFFE) - 0X208B2A6)) < 198) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208B2A4", 0X208B362, addr14244);
                } else { // Indirect jump
                    var savedIndirectR14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr14244);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedIndirectR14, saveR14);
                }
            }
            // The CPSR T bit, bit 5, follows bit 0 of the return address, keeping the ARM or Thumb
            // state consistent with the value in the return address.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20) | ((uint)(((addr14244 & 1) << 5))), 0xFF);
        }
    }
}
