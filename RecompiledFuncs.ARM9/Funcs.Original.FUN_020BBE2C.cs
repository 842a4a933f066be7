/*
 * Runs one ARM9 guest routine in C#, with guest registers and flags held in ctx and guest memory
 * reached through Memory, Word and Halfword, so every callee shares that state. After saving the
 * incoming R0–R3 and the callee-saved registers, it takes two values from FUN_020BBBF0 and, unless
 * the second argument is 1, updates the byte block at 0x021A9B00. It then tests values from
 * FUN_02087174 against bytes in a 38-byte-per-row table, and fills up to 12 six-byte entries at
 * 0x021A5E58 by weighted picks from a 112-byte record. Gotos between labels follow the guest
 * branches, and cycle costs are charged to Scheduler.Cycles block by block. Each call is bracketed
 * by PushActiveCall/PopActiveCall and followed by an unwinding check, and the ladder at entry lets
 * a pending resume re-enter at a listed label. The exit pops the saved return address and either
 * converges on the caller's R14, jumps back to a local label, or hands off to IndirectJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stack frame after the prologue, relative to R13: [0] running weight total, [4] saved low
        /// byte of a range, [8] and [0xC] the two FUN_020BBBF0 results, [0x10..0x24] saved R3–R7
        /// and return address, [0x28..0x34] the incoming R0–R3. R0 on exit is 0 or 1, except on the
        /// path that returns R6.
        /// </summary>
        public static void FUN_020BBE2C(RecompContext ctx) {
            NoteEntry(34324012u);
            // cret is the caller's return address with the Thumb bit cleared; the exit path
            // compares the popped return address against it to decide whether control can simply
            // fall back to the C# caller.
            uint cret = ctx.R14 & ~1u;
            // When a resume is pending, the ladder skips the prologue and jumps straight to the
            // label matching the stored guest address, so the stack frame and ctx registers must
            // already hold the state they had when this frame unwound.
            if (HasPendingResume) {
                if (TakePendingResume(34324034u)) goto L_FUN_020BBE2C_0_AFTER_CALL_020BBBF0;
                if (TakePendingResume(34324044u)) goto L_FUN_020BBE2C_1_AFTER_CALL_020BBBF0;
                if (TakePendingResume(34324058u)) goto L_FUN_020BBE2C_2_AFTER_CALL_02079C0C;
                if (TakePendingResume(34324062u)) goto L_FUN_020BBE2C_3;
                if (TakePendingResume(34324114u)) goto L_FUN_020BBE2C_4_AFTER_CALL_02079510;
                if (TakePendingResume(34324116u)) goto L_FUN_020BBE2C_5;
                if (TakePendingResume(34324126u)) goto L_FUN_020BBE2C_6_AFTER_CALL_020BBBF0;
                if (TakePendingResume(34324134u)) goto L_FUN_020BBE2C_7_AFTER_CALL_02087174;
                if (TakePendingResume(34324138u)) goto L_FUN_020BBE2C_8;
                if (TakePendingResume(34324140u)) goto L_FUN_020BBE2C_9;
                if (TakePendingResume(34324146u)) goto L_FUN_020BBE2C_10_AFTER_CALL_02087174;
                if (TakePendingResume(34324176u)) goto L_FUN_020BBE2C_11_AFTER_CALL_020185C8;
                if (TakePendingResume(34324204u)) goto L_FUN_020BBE2C_12_AFTER_CALL_020185C8;
                if (TakePendingResume(34324218u)) goto L_FUN_020BBE2C_13;
                if (TakePendingResume(34324226u)) goto L_FUN_020BBE2C_14;
                if (TakePendingResume(34324230u)) goto L_FUN_020BBE2C_15;
                if (TakePendingResume(34324240u)) goto L_FUN_020BBE2C_16_AFTER_CALL_020BB8DC;
                if (TakePendingResume(34324260u)) goto L_FUN_020BBE2C_17;
                if (TakePendingResume(34324280u)) goto L_FUN_020BBE2C_18;
                if (TakePendingResume(34324292u)) goto L_FUN_020BBE2C_19_AFTER_CALL_02087174;
                if (TakePendingResume(34324300u)) goto L_FUN_020BBE2C_20;
                if (TakePendingResume(34324320u)) goto L_FUN_020BBE2C_21;
                if (TakePendingResume(34324322u)) goto L_FUN_020BBE2C_22;
                if (TakePendingResume(34324328u)) goto L_FUN_020BBE2C_23;
                if (TakePendingResume(34324350u)) goto L_FUN_020BBE2C_24;
                if (TakePendingResume(34324374u)) goto L_FUN_020BBE2C_25_AFTER_CALL_02087174;
                if (TakePendingResume(34324416u)) goto L_FUN_020BBE2C_26;
                if (TakePendingResume(34324428u)) goto L_FUN_020BBE2C_27_AFTER_CALL_020BBA2C;
                if (TakePendingResume(34324430u)) goto L_FUN_020BBE2C_28;
                if (TakePendingResume(34324436u)) goto L_FUN_020BBE2C_29_AFTER_CALL_02087174;
                if (TakePendingResume(34324458u)) goto L_FUN_020BBE2C_30;
                if (TakePendingResume(34324480u)) goto L_FUN_020BBE2C_31;
                if (TakePendingResume(34324496u)) goto L_FUN_020BBE2C_32_AFTER_CALL_02087174;
                if (TakePendingResume(34324510u)) goto L_FUN_020BBE2C_33;
                if (TakePendingResume(34324536u)) goto L_FUN_020BBE2C_34;
                if (TakePendingResume(34324542u)) goto L_FUN_020BBE2C_35;
                if (TakePendingResume(34324546u)) goto L_FUN_020BBE2C_36;
                if (TakePendingResume(34324550u)) goto L_FUN_020BBE2C_37;
                if (TakePendingResume(34324554u)) goto L_FUN_020BBE2C_38;
                if (TakePendingResume(34324568u)) goto L_FUN_020BBE2C_39_AFTER_CALL_02079C0C;
                if (TakePendingResume(34324582u)) goto L_FUN_020BBE2C_40;
                if (TakePendingResume(34324590u)) goto L_FUN_020BBE2C_41_AFTER_CALL_02079C0C;
                if (TakePendingResume(34324592u)) goto L_FUN_020BBE2C_42;
            }
            // Charges instruction-fetch cycles for the prologue block; the pair of calls splits
            // the charge between two base addresses covered by the block.
            Scheduler.Cycles += FetchCycles(34324000, 10, true) + FetchCycles(34324032, 1, true);
            NoteBlock(ctx, 34324012u);
            // Scheduled events run here before any guest work, so an event due at entry is handled
            // with ctx still holding the incoming arguments.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324012u);
            uint r13 = ctx.R13;
            // Stores R0–R3 16 bytes below the current SP, ascending; SequentialSaving then refunds
            // the cost of the sequential stores.
            uint r13_1113 = r13 + 0xFFFFFFF0;
            Memory.Write32(r13_1113, ctx.R0);
            Memory.Write32(r13_1113 + 0x00000004, ctx.R1);
            Memory.Write32(r13_1113 + 0x00000008, ctx.R2);
            Memory.Write32(r13_1113 + 0x0000000C, ctx.R3);
            Scheduler.Cycles -= SequentialSaving(r13_1113, 4, true);
            ctx.R13 = r13 + 0xFFFFFFF0;
            uint r13_1112 = ctx.R13;
            // Pushes six words, R3 through R7 and R14; the extra R3 word keeps the push at six
            // words and is discarded when it is popped on exit.
            uint r13_1110 = r13_1112 + 0xFFFFFFE8;
            Memory.Write32(r13_1110, ctx.R3);
            Memory.Write32(r13_1110 + 0x00000004, ctx.R4);
            Memory.Write32(r13_1110 + 0x00000008, ctx.R5);
            Memory.Write32(r13_1110 + 0x0000000C, ctx.R6);
            Memory.Write32(r13_1110 + 0x00000010, ctx.R7);
            Memory.Write32(r13_1110 + 0x00000014, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(r13_1110, 6, true);
            ctx.R13 = r13_1112 + 0xFFFFFFE8;
            // Reserves 16 bytes of locals, so SP now sits 56 bytes below its entry value and
            // SP+0x28 lands on the saved R0.
            ctx.R13 = ctx.R13 + 0xFFFFFFF0;
            // R7 points at the spilled R0–R3 block and is passed as R0 to the FUN_020BBBF0 calls.
            ctx.R7 = ctx.R13 + 0x00000028;
            // R4 keeps the incoming R1, which decides at the first branch whether this is the
            // early-return case.
            ctx.R4 = ctx.R1;
            uint r0 = ctx.R7;
            uint r0_1114 = 0u;
            // Adding zero only copies R7 into R0 while setting flags the way the guest instruction
            // does; with a zero addend C and V always end false.
            uint r0_1115 = r0 + r0_1114;
            ctx.C = r0_1115 < r0;
            ctx.V = (int)((r0 ^ r0_1115) & (r0_1114 ^ r0_1115)) < 0;
            ctx.R0 = r0_1115;
            ctx.R1 = 0;
            Scheduler.Cycles += ReadWordCycles(34324604u);
            // ReadWordCycles charges for the guest literal load, while the value itself is set as
            // a constant; the same charge address accompanies every later load of 0x021A9B00.
            ctx.R5 = 0x021A9B00u;
            uint r6_1116 = 0u;
            ctx.N = (int)r6_1116 < 0;
            ctx.Z = r6_1116 == 0u;
            // R6 stays zero and serves later as the value written to clear bytes and as the
            // early-return result.
            ctx.R6 = r6_1116;
            Scheduler.Cycles += JumpCycles(34323440u, true);
            // R14 receives the resume address plus one; 0x020BBE43 is 34324034 with bit 0 set,
            // marking a Thumb return.
            ctx.R14 = 0x020BBE43;
            // PushActiveCall records the resume address for the duration of the call so an unwind
            // started inside the callee can later re-enter at the label below.
            PushActiveCall(34324034u);
            Funcs.FUN_020BBBF0(ctx);
            PopActiveCall();
            // If the callee is unwinding and this address is not the resume target, the frame
            // returns without running the rest, leaving ctx and the guest stack as they are.
            if (IsUnwinding && !TryResumeAt(34324034u)) return;
        L_FUN_020BBE2C_0_AFTER_CALL_020BBBF0:
            Scheduler.Cycles += FetchCycles(34324032u, 5, true);
            // The first FUN_020BBBF0 result is kept at [SP+0xC] because R0 is reused for the next
            // call.
            Memory.Write32(ctx.R13 + 0x00000000 + 0x0000000C, ctx.R0);
            uint r0_1116 = ctx.R7;
            uint r0_1118 = 0u;
            uint r0_1117 = r0_1116 + r0_1118;
            ctx.C = r0_1117 < r0_1116;
            ctx.V = (int)((r0_1116 ^ r0_1117) & (r0_1118 ^ r0_1117)) < 0;
            ctx.R0 = r0_1117;
            uint r0_1119 = 2u;
            ctx.N = (int)r0_1119 < 0;
            ctx.Z = r0_1119 == 0u;
            // Same pointer as the first call, with selector 2 in R1 instead of 0.
            ctx.R1 = r0_1119;
            Scheduler.Cycles += JumpCycles(34323440u, true);
            ctx.R14 = 0x020BBE4D;
            PushActiveCall(34324044u);
            Funcs.FUN_020BBBF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324044u)) return;
        L_FUN_020BBE2C_1_AFTER_CALL_020BBBF0:
            Scheduler.Cycles += FetchCycles(34324032u, 3, true);
            // The second result goes to [SP+8]; both stored results are passed to FUN_02079C0C on
            // the return-0 paths.
            Memory.Write32(ctx.R13 + 0x00000000 + 0x00000008, ctx.R0);
            uint r4 = ctx.R4;
            uint r4_1122 = 0x00000001u;
            uint r4_1127 = r4 - r4_1122;
            ctx.N = (int)r4_1127 < 0;
            ctx.Z = r4_1127 == 0u;
            ctx.C = r4 >= r4_1122;
            ctx.V = (int)((r4 ^ r4_1122) & (r4 ^ r4_1127)) < 0;
            // Only an incoming R1 of exactly 1 takes the short path below; any other value
            // continues at label 3.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324062u, true);
                goto L_FUN_020BBE2C_3;
            }
            Scheduler.Cycles += FetchCycles(34324032u, 4, true);
            // Reloads both stored results as arguments for FUN_02079C0C.
            ctx.R0 = Word(ctx.R13 + 0x00000000 + 0x0000000C);
            ctx.R1 = Word(ctx.R13 + 0x00000000 + 0x00000008);
            Scheduler.Cycles += JumpCycles(34053132u, true);
            ctx.R14 = 0x020BBE5B;
            PushActiveCall(34324058u);
            Funcs.FUN_02079C0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324058u)) return;
        L_FUN_020BBE2C_2_AFTER_CALL_02079C0C:
            Scheduler.Cycles += FetchCycles(34324032u, 2, true);
            uint r6 = ctx.R6;
            uint r6_1125 = 0u;
            uint r0_1129 = r6 + r6_1125;
            ctx.N = (int)r0_1129 < 0;
            ctx.Z = r0_1129 == 0u;
            ctx.C = r0_1129 < r6;
            ctx.V = (int)((r6 ^ r0_1129) & (r6_1125 ^ r0_1129)) < 0;
            // Returns R6, which was zeroed before the calls, with flags set from it.
            ctx.R0 = r0_1129;
            Scheduler.Cycles += JumpCycles(34324592u, true);
            goto L_FUN_020BBE2C_42;
        L_FUN_020BBE2C_3:
            Scheduler.Cycles += FetchCycles(34324032u, 1, true) + FetchCycles(34324064u, 5, true);
            // Increments the byte at 0x021A9B00; Write8 truncates, so 255 wraps to 0.
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000000 + 0u);
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write8(ctx.R5 + 0x00000000, unchecked((byte)ctx.R0));
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000000 + 0u);
            uint r0_1130 = ctx.R0;
            uint r0_1131 = 0x00000010u;
            uint r0_1134 = r0_1130 - r0_1131;
            ctx.N = (int)r0_1134 < 0;
            ctx.Z = r0_1134 == 0u;
            ctx.C = r0_1130 >= r0_1131;
            ctx.V = (int)((r0_1130 ^ r0_1131) & (r0_1130 ^ r0_1134)) < 0;
            // Unsigned compare with 16: a counter still below 16 jumps to label 8, which leads to
            // the return-0 path; at 16 or above the counter is reset.
            if (!ctx.C) {
                Scheduler.Cycles += JumpCycles(34324138u, true);
                goto L_FUN_020BBE2C_8;
            }
            Scheduler.Cycles += FetchCycles(34324064, 7, true);
            // Clears the counter, then adds 10 to the byte at offset 6, which wraps modulo 256
            // when stored.
            Memory.Write8(ctx.R5 + 0x00000000 + 0u, unchecked((byte)ctx.R6));
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000000 + 0x00000006);
            ctx.R0 = ctx.R0 + 0xA;
            Memory.Write8(ctx.R5 + 0x00000000 + 0x00000006, unchecked((byte)ctx.R0));
            ctx.R0 = Memory.Read8(ctx.R5 + 0x00000000 + 4u);
            uint r0_1137 = ctx.R0;
            uint r0_1138 = 0u;
            uint r0_1142 = r0_1137 - r0_1138;
            ctx.Z = r0_1142 == 0u;
            ctx.C = r0_1137 >= r0_1138;
            ctx.V = (int)((r0_1137 ^ r0_1138) & (r0_1137 ^ r0_1142)) < 0;
            // A zero byte at offset 4 skips the countdown step entirely.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324116u, true);
                goto L_FUN_020BBE2C_5;
            }
            Scheduler.Cycles += FetchCycles(34324064, 4, true);
            ctx.R1 = 0x00000003u;
            // The byte at offset 3 is read sign-extended, so values 0x80–0xFF count as negative
            // and fail the test below.
            ctx.R2 = (uint)unchecked((sbyte)Memory.Read8(ctx.R5 + ctx.R1 + 0u));
            uint r2 = ctx.R2;
            uint r2_1143 = 0x00000001u;
            uint r2_1149 = r2 - r2_1143;
            ctx.N = (int)r2_1149 < 0;
            ctx.C = r2 >= r2_1143;
            ctx.V = (int)((r2 ^ r2_1143) & (r2 ^ r2_1149)) < 0;
            // Signed less-than: a countdown below 1 is left unchanged.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324116u, true);
                goto L_FUN_020BBE2C_5;
            }
            Scheduler.Cycles += FetchCycles(34324096, 5, true);
            ctx.R2 = ctx.R2 - 0x1;
            Memory.Write8(ctx.R5 + 0x00000000 + 0x00000003, unchecked((byte)ctx.R2));
            // Rereads the decremented countdown: from 2 it becomes 1 and the step ends; from 1 it
            // becomes 0 and the table lookup and call below run.
            ctx.R1 = (uint)unchecked((sbyte)Memory.Read8(ctx.R5 + ctx.R1 + 0u));
            uint r1 = ctx.R1;
            uint r1_1151 = 0u;
            uint r1_1154 = r1 - r1_1151;
            ctx.N = (int)r1_1154 < 0;
            ctx.Z = r1_1154 == 0u;
            ctx.C = r1 >= r1_1151;
            ctx.V = (int)((r1 ^ r1_1151) & (r1 ^ r1_1154)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324116u, true);
                goto L_FUN_020BBE2C_5;
            }
            Scheduler.Cycles += FetchCycles(34324096, 4, true);
            Scheduler.Cycles += ReadWordCycles(34324608u);
            ctx.R1 = 0x020F8F7Cu;
            // R0 still holds the byte from offset 4, which indexes the byte table at 0x020F8F7C to
            // form FUN_02079510's argument.
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0 + 0u);
            Scheduler.Cycles += JumpCycles(34051344u, true);
            ctx.R14 = 0x020BBE93;
            PushActiveCall(34324114u);
            Funcs.FUN_02079510(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324114u)) return;
        L_FUN_020BBE2C_4_AFTER_CALL_02079510:
            Scheduler.Cycles += FetchCycles(34324096u, 1, true);
            // After the call, the byte at offset 4 is cleared with R6, so the countdown branch is
            // skipped until offset 4 is set nonzero again.
            Memory.Write8(ctx.R5 + 0x00000000 + 4u, unchecked((byte)ctx.R6));
        L_FUN_020BBE2C_5:
            Scheduler.Cycles += FetchCycles(34324096, 5, true);
            // Third FUN_020BBBF0 call, selector 1, on the spilled arguments; R7 is set to 1 and is
            // the value stored at 0x021A9B05 on one of the paths below.
            ctx.R0 = ctx.R13 + 0x00000028;
            ctx.R1 = 0x00000001u;
            uint r0_1160 = 1u;
            ctx.N = (int)r0_1160 < 0;
            ctx.Z = r0_1160 == 0u;
            ctx.R7 = r0_1160;
            Scheduler.Cycles += JumpCycles(34323440u, true);
            ctx.R14 = 0x020BBE9F;
            PushActiveCall(34324126u);
            Funcs.FUN_020BBBF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324126u)) return;
        L_FUN_020BBE2C_6_AFTER_CALL_020BBBF0:
            Scheduler.Cycles += FetchCycles(34324096u, 1, true) + FetchCycles(34324128u, 3, true);
            uint r0_1161 = ctx.R0;
            uint r0_1162 = 0u;
            uint r0_1164 = r0_1161 + r0_1162;
            ctx.C = r0_1164 < r0_1161;
            ctx.V = (int)((r0_1161 ^ r0_1164) & (r0_1162 ^ r0_1164)) < 0;
            // R4 takes the selector-1 result, and FUN_02087174 is then called with 0xFF.
            ctx.R4 = r0_1164;
            uint r0_1166 = 0x000000FFu;
            ctx.N = (int)r0_1166 < 0;
            ctx.Z = r0_1166 == 0u;
            ctx.R0 = r0_1166;
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BBEA7;
            PushActiveCall(34324134u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324134u)) return;
        L_FUN_020BBE2C_7_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324128u, 2, true);
            uint r0_1167 = ctx.R0;
            uint r4_1170 = ctx.R4;
            uint r4_1172 = r0_1167 - r4_1170;
            ctx.N = (int)r4_1172 < 0;
            ctx.Z = r4_1172 == 0u;
            ctx.C = r0_1167 >= r4_1170;
            ctx.V = (int)((r0_1167 ^ r4_1170) & (r0_1167 ^ r4_1172)) < 0;
            // Signed compare: only if FUN_02087174's result is below R4 does the code continue to
            // label 9; otherwise it falls into label 8.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324140u, true);
                goto L_FUN_020BBE2C_9;
            }
        L_FUN_020BBE2C_8:
            Scheduler.Cycles += FetchCycles(34324128u, 1, true);
            Scheduler.Cycles += JumpCycles(34324582u, true);
            goto L_FUN_020BBE2C_40;
        L_FUN_020BBE2C_9:
            Scheduler.Cycles += FetchCycles(34324128u, 3, true);
            uint r0_1173 = 0x00000064u;
            ctx.N = (int)r0_1173 < 0;
            ctx.Z = r0_1173 == 0u;
            ctx.R0 = r0_1173;
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BBEB3;
            PushActiveCall(34324146u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324146u)) return;
        L_FUN_020BBE2C_10_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324128u, 7, true) + FetchCycles(34324160u, 1, true);
            // R6 is the incoming R0 read back from the frame, and R4 becomes R6*38, the byte
            // offset of its row; for example, an argument of 3 gives offset 114.
            ctx.R6 = Word(ctx.R13 + 0x00000000 + 0x00000028);
            ctx.R1 = 0x00000026u;
            ctx.R4 = ctx.R6;
            uint r1_1177 = ctx.R1 * ctx.R4;
            ctx.R4 = r1_1177;
            Scheduler.Cycles += ReadWordCycles(34324612u);
            ctx.R1 = 0x020E8D26u;
            // Reads the threshold byte at offset 2 of that row; FUN_02087174(100)'s result at or
            // above it takes label 14.
            ctx.R1 = Memory.Read8(ctx.R1 + ctx.R4 + 0u);
            uint r0_1178 = ctx.R0;
            uint r1_1182 = ctx.R1;
            uint r1_1185 = r0_1178 - r1_1182;
            ctx.N = (int)r1_1185 < 0;
            ctx.Z = r1_1185 == 0u;
            ctx.C = r0_1178 >= r1_1182;
            ctx.V = (int)((r0_1178 ^ r1_1182) & (r0_1178 ^ r1_1185)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(34324226u, true);
                goto L_FUN_020BBE2C_14;
            }
            Scheduler.Cycles += FetchCycles(34324160u, 7, true);
            Scheduler.Cycles += ReadWordCycles(34324616u);
            // Loads two 64-bit pairs from 0x02121528, low word first: offsets 8/0xC into R0/R1 and
            // offsets 0/4 into R2/R3.
            ctx.R5 = 0x02121528u;
            ctx.R0 = Word(ctx.R5 + 0x00000000 + 0x00000008);
            ctx.R1 = Word(ctx.R5 + 0x00000000 + 0x0000000C);
            ctx.R2 = Word(ctx.R5 + 0x00000000 + 0u);
            ctx.R3 = Word(ctx.R5 + 0x00000000 + 0x00000004);
            Scheduler.Cycles += JumpCycles(33654216u, false);
            ctx.R14 = 0x020BBED1;
            PushActiveCall(34324176u);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324176u)) return;
        L_FUN_020BBE2C_11_AFTER_CALL_020185C8:
            Scheduler.Cycles += FetchCycles(34324160u, 8, true) + FetchCycles(34324192u, 6, true);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = Word(ctx.R5 + 0x00000000 + 0x00000010);
            ctx.R1 = Word(ctx.R5 + 0x00000000 + 0x00000014);
            uint r0_1190 = ctx.R0;
            uint r0_1193 = ctx.R2;
            uint r0_1197 = r0_1190 + r0_1193;
            ctx.C = r0_1197 < r0_1190;
            ctx.R0 = r0_1197;
            // 64-bit add: the low words add, and a wrap carries 1 into the high sum; for example,
            // 0xFFFFFFFF plus 1 gives low 0 and C set. The sum replaces the pair at offsets 0/4,
            // which was also an input to the call.
            ctx.R1 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
            Memory.Write32(ctx.R5 + 0x00000000 + 0u, ctx.R0);
            Memory.Write32(ctx.R5 + 0x00000000 + 0x00000004, ctx.R1);
            uint r1_1199 = ctx.R1;
            uint r0_1199 = 0u;
            uint r1_1202 = r1_1199 + r0_1199;
            ctx.C = r1_1202 < r1_1199;
            ctx.V = (int)((r1_1199 ^ r1_1202) & (r0_1199 ^ r1_1202)) < 0;
            ctx.R0 = r1_1202;
            // The second call takes the new high word with R1 zero and the pair 100/0 in R2/R3;
            // its returned R1 is what is compared next.
            ctx.R1 = 0u;
            ctx.R2 = 100;
            uint r3 = 0u;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0u;
            ctx.R3 = r3;
            Scheduler.Cycles += JumpCycles(33654216u, false);
            ctx.R14 = 0x020BBEED;
            PushActiveCall(34324204u);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324204u)) return;
        L_FUN_020BBE2C_12_AFTER_CALL_020185C8:
            Scheduler.Cycles += FetchCycles(34324192u, 4, true);
            Scheduler.Cycles += ReadWordCycles(34324620u);
            ctx.R0 = 0x020E8D27u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4 + 0u);
            uint r1_1203 = ctx.R1;
            uint r0_1205 = ctx.R0;
            uint r0_1207 = r1_1203 - r0_1205;
            ctx.N = (int)r0_1207 < 0;
            ctx.C = r1_1203 >= r0_1205;
            ctx.V = (int)((r1_1203 ^ r0_1205) & (r1_1203 ^ r0_1207)) < 0;
            // Signed compare of the returned R1 against the byte at offset 3 of the row: at or
            // above it writes 2, below it writes R7.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(34324218u, true);
                goto L_FUN_020BBE2C_13;
            }
            Scheduler.Cycles += FetchCycles(34324192u, 3, true);
            Scheduler.Cycles += ReadWordCycles(34324604u);
            ctx.R0 = 0x021A9B00u;
            // R7 is still 1 here from the selector-1 setup, so 1 is written to 0x021A9B05.
            Memory.Write8(ctx.R0 + 0x00000000 + 0x00000005, unchecked((byte)ctx.R7));
            Scheduler.Cycles += JumpCycles(34324230u, true);
            goto L_FUN_020BBE2C_15;
        L_FUN_020BBE2C_13:
            Scheduler.Cycles += FetchCycles(34324192u, 3, true) + FetchCycles(34324224u, 1, true);
            Scheduler.Cycles += ReadWordCycles(34324604u);
            ctx.R0 = 0x021A9B00u;
            ctx.R1 = 0x00000002u;
            Memory.Write8(ctx.R0 + 0x00000000 + 0x00000005, unchecked((byte)ctx.R1));
            Scheduler.Cycles += JumpCycles(34324230u, true);
            goto L_FUN_020BBE2C_15;
        L_FUN_020BBE2C_14:
            Scheduler.Cycles += FetchCycles(34324224u, 2, true);
            ctx.R0 = 0u;
            // R5 still holds 0x021A9B00 on this path, so offset 5 of that block is cleared.
            Memory.Write8(ctx.R5 + 0x00000000 + 0x00000005, unchecked((byte)ctx.R0));
        L_FUN_020BBE2C_15:
            Scheduler.Cycles += FetchCycles(34324224, 5, true);
            ctx.R0 = 0u;
            uint r7 = 0u;
            ctx.N = (int)r7 < 0;
            ctx.Z = r7 == 0u;
            ctx.R7 = r7;
            // R7 becomes the count of filled entries and [SP] the weight total; both start at
            // zero.
            Memory.Write32(ctx.R13 + 0x00000000 + 0u, ctx.R0);
            Scheduler.Cycles += JumpCycles(34322652u, true);
            ctx.R14 = 0x020BBF11;
            PushActiveCall(34324240u);
            // FUN_020BB8DC is called with R0 zero; the code after it assumes R4 and R6 survive the
            // call.
            Funcs.FUN_020BB8DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324240u)) return;
        L_FUN_020BBE2C_16_AFTER_CALL_020BB8DC:
            Scheduler.Cycles += FetchCycles(34324224u, 8, true) + FetchCycles(34324256u, 2, true);
            Scheduler.Cycles += ReadWordCycles(34324624u);
            ctx.R1 = 0x020E8D24u;
            ctx.R2 = 38u;
            uint r6_1220 = ctx.R6 * ctx.R2;
            ctx.R2 = r6_1220;
            // R6 now points at the argument's 38-byte row, whose halfwords from offset 6 act as
            // sixteen slot values.
            ctx.R6 = ctx.R1 + ctx.R2;
            // The row's first byte selects a 112-byte record at 0x0210C218, held in R5; for
            // example, a byte of 2 gives 0x0210C218 + 224.
            ctx.R3 = Memory.Read8(ctx.R1 + ctx.R4 + 0u);
            ctx.R1 = 112;
            Scheduler.Cycles += ReadWordCycles(34324628u);
            ctx.R2 = 0x0210C218u;
            uint r1_1228 = ctx.R3 * ctx.R1;
            ctx.R1 = r1_1228;
            ctx.R0 = 0u;
            ctx.R5 = ctx.R2 + ctx.R1;
        L_FUN_020BBE2C_17:
            Scheduler.Cycles += FetchCycles(34324256, 5, true);
            // Loop heads record the block and service events, so a long loop cannot hold off
            // scheduled events.
            NoteBlock(ctx, 34324260u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324260u);
            ctx.R1 = ctx.R0 << 1;
            ctx.R1 = ctx.R6 + ctx.R1;
            // Slot i is the halfword at R6 + 6 + 2*i; a zero slot contributes no weight.
            ctx.R1 = Halfword(ctx.R1 + 0x00000006);
            uint r1_1230 = ctx.R1;
            ctx.Z = r1_1230 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324280u, true);
                goto L_FUN_020BBE2C_18;
            }
            Scheduler.Cycles += FetchCycles(34324256, 5, true);
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R2 = Memory.Read8(ctx.R1 + 0x00000010);
            ctx.R1 = Word(ctx.R13 + 0x00000000 + 0u);
            // Adds the record's weight byte at R5 + 0x10 + i to the running total in [SP].
            ctx.R1 = ctx.R1 + ctx.R2;
            Memory.Write32(ctx.R13 + 0x00000000 + 0u, ctx.R1);
        L_FUN_020BBE2C_18:
            Scheduler.Cycles += FetchCycles(34324256, 3, true);
            ctx.R0 = ctx.R0 + 1u;
            uint r0_1238 = ctx.R0;
            uint r0_1240 = 16u;
            uint r0_1244 = r0_1238 - r0_1240;
            ctx.N = (int)r0_1244 < 0;
            ctx.Z = r0_1244 == 0u;
            ctx.C = r0_1238 >= r0_1240;
            ctx.V = (int)((r0_1238 ^ r0_1240) & (r0_1238 ^ r0_1244)) < 0;
            // Runs i from 0 to 15; the finished total is passed to FUN_02087174.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324260u, true);
                goto L_FUN_020BBE2C_17;
            }
            Scheduler.Cycles += FetchCycles(34324256, 1, true) + FetchCycles(34324288, 2, true);
            ctx.R0 = Word(ctx.R13 + 0x00000000 + 0u);
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BBF45;
            PushActiveCall(34324292u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324292u)) return;
        L_FUN_020BBE2C_19_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324288u, 4, true);
            // R2 holds the drawn value, and R0 and R4 restart as the running weight and slot index
            // for the pick loop.
            ctx.R2 = ctx.R0;
            ctx.R0 = 0x00000000u;
            ctx.R4 = 0u;
            Scheduler.Cycles += JumpCycles(34324322u, true);
            goto L_FUN_020BBE2C_22;
        L_FUN_020BBE2C_20:
            Scheduler.Cycles += FetchCycles(34324288, 5, true);
            NoteBlock(ctx, 34324300u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324300u);
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = ctx.R6 + ctx.R1;
            ctx.R1 = Halfword(ctx.R1 + 0x00000006);
            uint r1_1247 = ctx.R1;
            ctx.Z = r1_1247 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324320u, true);
            } else {
                Scheduler.Cycles += FetchCycles(34324288, 5, true);
                ctx.R1 = ctx.R5 + ctx.R4;
                ctx.R1 = Memory.Read8(ctx.R1 + 0x00000000 + 0x00000010);
                // Picks the first slot whose running weight exceeds R2. For example, weights 10
                // and 20 on slots 0 and 2 with slot 1 zero and R2 = 15: after slot 0, R0 = 10 (not
                // above 15); after slot 2, R0 = 30, so R4 = 2.
                ctx.R0 = ctx.R0 + ctx.R1;
                uint r2_1252 = ctx.R2;
                uint r0_1254 = ctx.R0;
                uint r2_1257 = r2_1252 - r0_1254;
                ctx.N = (int)r2_1257 < 0;
                ctx.V = (int)((r2_1252 ^ r0_1254) & (r2_1252 ^ r2_1257)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(34324550u, true);
                    goto L_FUN_020BBE2C_37;
                }
            }
        L_FUN_020BBE2C_21:
            Scheduler.Cycles += FetchCycles(34324320u, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L_FUN_020BBE2C_22:
            Scheduler.Cycles += FetchCycles(34324320u, 2, true);
            uint r4_1258 = ctx.R4;
            uint r4_1260 = 16u;
            uint r4_1263 = r4_1258 - r4_1260;
            ctx.N = (int)r4_1263 < 0;
            ctx.V = (int)((r4_1258 ^ r4_1260) & (r4_1258 ^ r4_1263)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324300u, true);
                goto L_FUN_020BBE2C_20;
            }
            Scheduler.Cycles += FetchCycles(34324320u, 1, true);
            // If no slot exceeds the draw, R4 leaves the loop as 16 and control still goes to
            // label 37.
            Scheduler.Cycles += JumpCycles(34324550u, true);
            goto L_FUN_020BBE2C_37;
        L_FUN_020BBE2C_23:
            Scheduler.Cycles += FetchCycles(34324320u, 3, true);
            NoteBlock(ctx, 34324328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324328u);
            // Reads the kind byte of slot R4 from the record; an unsigned value above 3 skips
            // straight to label 28.
            ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4 + 0u);
            uint r0_1264 = ctx.R0;
            uint r0_1266 = 0x00000003u;
            uint r0_1268 = r0_1264 - r0_1266;
            ctx.Z = r0_1268 == 0u;
            ctx.C = r0_1264 >= r0_1266;
            ctx.V = (int)((r0_1264 ^ r0_1266) & (r0_1264 ^ r0_1268)) < 0;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324430u, true);
                goto L_FUN_020BBE2C_28;
            }
            Scheduler.Cycles += FetchCycles(34324320, 6, true);
            // Guest table branch: a byte read from the code area at 0x020BBF7A + kind is
            // sign-extended by the shift pair and added to 0x020BBF7C.
            ctx.R0 = ctx.R0 + 0x020BBF74u;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x00000006);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint r0_1271 = 0x020BBF7Cu + ctx.R0;
            Scheduler.Cycles += JumpCycles(r0_1271, true);
            // Only two targets are accepted; any other computed address throws SwitchError.
            switch (r0_1271 & ~0x1u) {
                case 0x020BBF7E: {
                    goto L_FUN_020BBE2C_24;
                }
                case 0x020BBFC0: {
                    goto L_FUN_020BBE2C_26;
                }
                default: throw SwitchError("FUN_020BBE2C", 34324344u, r0_1271);
            }
        L_FUN_020BBE2C_24:
            Scheduler.Cycles += FetchCycles(34324320u, 1, true) + FetchCycles(34324352, 11, true);
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x00000020;
            ctx.R0 = Memory.Read8(ctx.R0 + 0u);
            // The slot's byte at offset 0x20 is kept at [SP+4] because R0 is needed for the span
            // calculation.
            Memory.Write32(ctx.R13 + 0x00000000 + 0x00000004, ctx.R0);
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x00000030;
            ctx.R1 = Memory.Read8(ctx.R0 + 0u);
            ctx.R0 = Word(ctx.R13 + 0x00000000 + 0x00000004);
            // Span is high byte (offset 0x30) minus low byte plus one; for example, low 5 and high
            // 9 give 5, which is passed to FUN_02087174.
            ctx.R0 = ctx.R1 - ctx.R0;
            uint r0_1272 = ctx.R0;
            uint r0_1273 = 0x00000001u;
            uint r0_1276 = r0_1272 + r0_1273;
            ctx.N = (int)r0_1276 < 0;
            ctx.Z = r0_1276 == 0u;
            ctx.C = r0_1276 < r0_1272;
            ctx.V = (int)((r0_1272 ^ r0_1276) & (r0_1273 ^ r0_1276)) < 0;
            ctx.R0 = r0_1276;
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BBF97;
            PushActiveCall(34324374u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324374u)) return;
        L_FUN_020BBE2C_25_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324352, 5, true) + FetchCycles(34324384, 16, true);
            ctx.R12 = ctx.R0;
            ctx.R3 = ctx.R7;
            ctx.R0 = 0x00000006u;
            // Entry address is 0x021A5E58 + R7*6, computed before R7 is incremented, so the first
            // entry written is entry 0.
            uint r3_1280 = ctx.R0 * ctx.R3;
            ctx.R3 = r3_1280;
            Scheduler.Cycles += ReadWordCycles(34324632u);
            ctx.R0 = 0x021A5E58u;
            ctx.R7 = ctx.R7 + 0x1;
            ctx.R2 = ctx.R0 + ctx.R3;
            ctx.R0 = ctx.R4 << 1;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R1 = Halfword(ctx.R0 + 0x00000006);
            Scheduler.Cycles += ReadWordCycles(34324632u);
            ctx.R0 = 0x021A5E58u;
            // Entry halfword 0 receives the slot value from the row.
            Memory.Write16(ctx.R0 + ctx.R3 + 0u, unchecked((ushort)ctx.R1));
            ctx.R0 = Word(ctx.R13 + 0x00000000 + 0x00000004);
            ctx.R1 = ctx.R12;
            uint r0_1291 = ctx.R0;
            uint r0_1292 = ctx.R1;
            uint r0_1295 = r0_1291 + r0_1292;
            ctx.C = r0_1295 < r0_1291;
            ctx.V = (int)((r0_1291 ^ r0_1295) & (r0_1292 ^ r0_1295)) < 0;
            ctx.R0 = r0_1295;
            // Entry byte 2 is the low byte plus the returned value, truncated to a byte.
            Memory.Write8(ctx.R2 + 0x00000002, unchecked((byte)ctx.R0));
            ctx.R0 = Memory.Read8(ctx.R5 + ctx.R4 + 0u);
            // Entry byte 3 copies the slot's kind byte and byte 4 is cleared.
            Memory.Write8(ctx.R2 + 0x00000003, unchecked((byte)ctx.R0));
            ctx.R0 = 0u;
            Memory.Write8(ctx.R2 + 0x00000004, unchecked((byte)ctx.R0));
            Scheduler.Cycles += JumpCycles(34324430u, true);
            goto L_FUN_020BBE2C_28;
        L_FUN_020BBE2C_26:
            Scheduler.Cycles += FetchCycles(34324416, 6, true);
            ctx.R0 = ctx.R4 << 1;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R0 = Halfword(ctx.R0 + 0x00000006);
            uint r7_1298 = ctx.R7;
            uint r7_1300 = 0u;
            uint r0_1299 = r7_1298 + r7_1300;
            ctx.N = (int)r0_1299 < 0;
            ctx.Z = r0_1299 == 0u;
            ctx.C = r0_1299 < r7_1298;
            ctx.V = (int)((r7_1298 ^ r0_1299) & (r7_1300 ^ r0_1299)) < 0;
            ctx.R1 = r0_1299;
            Scheduler.Cycles += JumpCycles(34322988u, true);
            ctx.R14 = 0x020BBFCD;
            PushActiveCall(34324428u);
            // The other table target passes the slot value and the current count to FUN_020BBA2C
            // and adopts its R0 as the new count.
            Funcs.FUN_020BBA2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324428u)) return;
        L_FUN_020BBE2C_27_AFTER_CALL_020BBA2C:
            Scheduler.Cycles += FetchCycles(34324416u, 1, true);
            uint r0_1301 = 0u;
            uint r0_1303 = ctx.R0;
            uint r7_1305 = r0_1303 + r0_1301;
            ctx.C = r7_1305 < r0_1303;
            ctx.V = (int)((r0_1303 ^ r7_1305) & (r0_1301 ^ r7_1305)) < 0;
            ctx.R7 = r7_1305;
        L_FUN_020BBE2C_28:
            Scheduler.Cycles += FetchCycles(34324416, 3, true);
            uint r0_1307 = 0x00000008u;
            ctx.N = (int)r0_1307 < 0;
            ctx.Z = r0_1307 == 0u;
            // FUN_02087174(8)'s result is compared with the slot's byte at offset 0x40; at or
            // above it the fill stops at label 38.
            ctx.R0 = r0_1307;
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BBFD5;
            PushActiveCall(34324436u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324436u)) return;
        L_FUN_020BBE2C_29_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324416, 5, true);
            ctx.R1 = ctx.R5 + ctx.R4;
            ctx.R1 = ctx.R1 + 0x00000040;
            ctx.R1 = Memory.Read8(ctx.R1 + 0u);
            uint r0_1309 = ctx.R0;
            uint r1_1311 = ctx.R1;
            uint r1_1313 = r0_1309 - r1_1311;
            ctx.N = (int)r1_1313 < 0;
            ctx.V = (int)((r0_1309 ^ r1_1311) & (r0_1309 ^ r1_1313)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(34324554u, true);
                goto L_FUN_020BBE2C_38;
            }
            Scheduler.Cycles += FetchCycles(34324416, 1, true) + FetchCycles(34324448, 5, true);
            // R4 is doubled so R5 + R4 + 0x50 addresses the slot's 16-bit mask halfword.
            ctx.R4 = ctx.R4 << 1;
            ctx.R0 = ctx.R5 + ctx.R4;
            ctx.R0 = ctx.R0 + 0x00000050;
            ctx.R1 = Halfword(ctx.R0 + 0u);
            ctx.R2 = 0;
            ctx.R0 = 0;
        L_FUN_020BBE2C_30:
            Scheduler.Cycles += FetchCycles(34324448, 3, true);
            NoteBlock(ctx, 34324458u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324458u);
            ctx.R3 = 0x00000001u;
            // Bit 0 of the shifting mask decides whether slot i takes part; a zero slot value also
            // excludes it.
            uint r3_1315 = ctx.R3 & ctx.R1;
            ctx.Z = r3_1315 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324480u, true);
            } else {
                Scheduler.Cycles += FetchCycles(34324448, 5, true);
                ctx.R3 = ctx.R0 << 1;
                ctx.R3 = ctx.R6 + ctx.R3;
                ctx.R3 = Halfword(ctx.R3 + 0x00000006);
                uint r3_1320 = ctx.R3;
                ctx.Z = r3_1320 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(34324480u, true);
                } else {
                    Scheduler.Cycles += FetchCycles(34324448, 3, true);
                    ctx.R3 = ctx.R5 + ctx.R0;
                    ctx.R3 = Memory.Read8(ctx.R3 + 0x00000000 + 0x00000010);
                    ctx.R2 = ctx.R2 + ctx.R3;
                }
            }
        L_FUN_020BBE2C_31:
            Scheduler.Cycles += FetchCycles(34324480, 5, true);
            // Shifting left 15 then right 16 moves the mask right by one: 0x0005 becomes 0x28000
            // and then 0x0002, so bit 0 tracks slot i.
            ctx.R1 = ctx.R1 << 15;
            ctx.R0 = ctx.R0 + 0x1;
            ctx.R1 = ctx.R1 >> 16;
            uint r0_1322 = ctx.R0;
            uint r0_1324 = 16u;
            uint r0_1327 = r0_1322 - r0_1324;
            ctx.N = (int)r0_1327 < 0;
            ctx.V = (int)((r0_1322 ^ r0_1324) & (r0_1322 ^ r0_1327)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324458u, true);
                goto L_FUN_020BBE2C_30;
            }
            Scheduler.Cycles += FetchCycles(34324480, 3, true);
            uint r0_1329 = ctx.R2;
            uint r2_1331 = 0u;
            uint r0_1333 = r0_1329 + r2_1331;
            ctx.N = (int)r0_1333 < 0;
            ctx.Z = r0_1333 == 0u;
            ctx.C = r0_1333 < r0_1329;
            ctx.V = (int)((r0_1329 ^ r0_1333) & (r2_1331 ^ r0_1333)) < 0;
            ctx.R0 = r0_1333;
            // The masked weight total is passed to FUN_02087174; if it is 0, the pick loop below
            // cannot exit early.
            Scheduler.Cycles += JumpCycles(34107764u, true);
            ctx.R14 = 0x020BC011;
            PushActiveCall(34324496u);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324496u)) return;
        L_FUN_020BBE2C_32_AFTER_CALL_02087174:
            Scheduler.Cycles += FetchCycles(34324480u, 7, true);
            ctx.R1 = ctx.R5 + ctx.R4;
            ctx.R1 = ctx.R1 + 0x00000050;
            ctx.R3 = ctx.R0;
            ctx.R0 = 0u;
            // The mask is reloaded because the weighing loop consumed R1, and R4 restarts as the
            // slot index.
            ctx.R1 = Halfword(ctx.R1 + 0u);
            ctx.R4 = 0u;
            Scheduler.Cycles += JumpCycles(34324542u, true);
            goto L_FUN_020BBE2C_35;
        L_FUN_020BBE2C_33:
            Scheduler.Cycles += FetchCycles(34324480, 1, true) + FetchCycles(34324512, 2, true);
            NoteBlock(ctx, 34324510u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34324510u);
            ctx.R2 = 0x00000001u;
            uint r2_1337 = ctx.R2 & ctx.R1;
            ctx.Z = r2_1337 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324536u, true);
            } else {
                Scheduler.Cycles += FetchCycles(34324512, 5, true);
                ctx.R2 = ctx.R4 << 1;
                ctx.R2 = ctx.R6 + ctx.R2;
                ctx.R2 = Halfword(ctx.R2 + 0x00000006);
                uint r2_1342 = ctx.R2;
                ctx.Z = r2_1342 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(34324536u, true);
                } else {
                    Scheduler.Cycles += FetchCycles(34324512, 5, true);
                    ctx.R2 = ctx.R5 + ctx.R4;
                    ctx.R2 = Memory.Read8(ctx.R2 + 0x00000000 + 0x00000010);
                    ctx.R0 = ctx.R0 + ctx.R2;
                    uint r3_1345 = ctx.R3;
                    uint r0_1346 = ctx.R0;
                    // Same first-running-weight-above-draw rule as the earlier pick, limited to
                    // masked slots.
                    uint r3_1349 = r3_1345 - r0_1346;
                    ctx.N = (int)r3_1349 < 0;
                    ctx.V = (int)((r3_1345 ^ r0_1346) & (r3_1345 ^ r3_1349)) < 0;
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += JumpCycles(34324546u, true);
                        goto L_FUN_020BBE2C_36;
                    }
                }
            }
        L_FUN_020BBE2C_34:
            Scheduler.Cycles += FetchCycles(34324512, 3, true);
            ctx.R1 = ctx.R1 << 15;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R4 = ctx.R4 + 1;
        L_FUN_020BBE2C_35:
            Scheduler.Cycles += FetchCycles(34324512, 1, true) + FetchCycles(34324544, 1, true);
            uint r4_1358 = ctx.R4;
            uint r4_1360 = 16u;
            uint r4_1363 = r4_1358 - r4_1360;
            ctx.N = (int)r4_1363 < 0;
            ctx.V = (int)((r4_1358 ^ r4_1360) & (r4_1358 ^ r4_1363)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324510u, true);
                goto L_FUN_020BBE2C_33;
            }
        L_FUN_020BBE2C_36:
            Scheduler.Cycles += FetchCycles(34324544, 2, true);
            // A pick loop that ran out with R4 = 16 ends the fill.
            uint r4_1364 = ctx.R4 - 0x10;
            ctx.Z = r4_1364 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(34324554u, true);
                goto L_FUN_020BBE2C_38;
            }
        L_FUN_020BBE2C_37:
            Scheduler.Cycles += FetchCycles(34324544, 2, true);
            uint r7_1366 = ctx.R7;
            uint r7_1369 = 12u;
            uint r7_1371 = r7_1366 - r7_1369;
            ctx.N = (int)r7_1371 < 0;
            ctx.V = (int)((r7_1366 ^ r7_1369) & (r7_1366 ^ r7_1371)) < 0;
            // Signed compare: while fewer than 12 entries are counted, the loop continues at label
            // 23 with the newly picked slot.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324328u, true);
                goto L_FUN_020BBE2C_23;
            }
        L_FUN_020BBE2C_38:
            Scheduler.Cycles += FetchCycles(34324544, 3, true);
            Scheduler.Cycles += ReadWordCycles(34324604u);
            ctx.R4 = 0x021A9B00u;
            uint r7_1372 = ctx.R7;
            uint r7_1375 = 1u;
            uint r7_1377 = r7_1372 - r7_1375;
            ctx.N = (int)r7_1377 < 0;
            ctx.Z = r7_1377 == 0u;
            ctx.C = r7_1372 >= r7_1375;
            ctx.V = (int)((r7_1372 ^ r7_1375) & (r7_1372 ^ r7_1377)) < 0;
            // Signed less-than 1: a count of zero or below leads to label 40 and returns 0.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(34324582u, true);
                goto L_FUN_020BBE2C_40;
            }
            Scheduler.Cycles += FetchCycles(34324544, 4, true);
            ctx.R1 = Word(ctx.R13 + 0x00000000 + 0x00000008);
            uint r0_1378 = 0x00000032u;
            ctx.N = (int)r0_1378 < 0;
            ctx.Z = r0_1378 == 0u;
            ctx.R0 = r0_1378;
            // On success, FUN_02079C0C gets 0x32 and the second stored result.
            Scheduler.Cycles += JumpCycles(34053132u, true);
            ctx.R14 = 0x020BC059;
            PushActiveCall(34324568u);
            Funcs.FUN_02079C0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324568u)) return;
        L_FUN_020BBE2C_39_AFTER_CALL_02079C0C:
            Scheduler.Cycles += FetchCycles(34324544, 4, true) + FetchCycles(34324576, 3, true);
            ctx.R1 = Word(ctx.R13 + 0x00000000 + 0x00000028);
            Scheduler.Cycles += ReadWordCycles(34324636u);
            ctx.R0 = 0x021A5CA1u;
            // Stores the low byte of the incoming R0 at 0x021A5CA1.
            Memory.Write8(ctx.R0 + 0u, unchecked((byte)ctx.R1));
            ctx.R0 = 0u;
            // Clears offset 6 of the 0x021A9B00 block, the byte that label 3 adds 10 to, and
            // returns 1.
            Memory.Write8(ctx.R4 + 0x00000006, unchecked((byte)ctx.R0));
            uint r0_1380 = 0x00000001u;
            ctx.N = (int)r0_1380 < 0;
            ctx.Z = r0_1380 == 0u;
            ctx.R0 = r0_1380;
            Scheduler.Cycles += JumpCycles(34324592u, true);
            goto L_FUN_020BBE2C_42;
        L_FUN_020BBE2C_40:
            Scheduler.Cycles += FetchCycles(34324576, 4, true);
            // Return-0 path: FUN_02079C0C gets both stored FUN_020BBBF0 results.
            ctx.R0 = Word(ctx.R13 + 0x00000000 + 0x0000000C);
            ctx.R1 = Word(ctx.R13 + 0x00000000 + 0x00000008);
            Scheduler.Cycles += JumpCycles(34053132u, true);
            ctx.R14 = 0x020BC06F;
            PushActiveCall(34324590u);
            Funcs.FUN_02079C0C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34324590u)) return;
        L_FUN_020BBE2C_41_AFTER_CALL_02079C0C:
            Scheduler.Cycles += FetchCycles(34324576u, 1, true);
            uint r0_1382 = 0x00000000u;
            ctx.N = (int)r0_1382 < 0;
            ctx.Z = r0_1382 == 0u;
            ctx.R0 = r0_1382;
        L_FUN_020BBE2C_42:
            uint pc;
            do {
                // Epilogue: frees the 16 bytes of locals, then pops the six pushed words.
                Scheduler.Cycles += 2 + FetchCycles(34324576, 5, true);
                ctx.R13 = ctx.R13 + 0x00000010;
                uint r13_1386 = ctx.R13;
                uint r13_1387 = r13_1386;
                // The pop restores R3–R7; R3 is then overwritten by the saved return address.
                ctx.R3 = Memory.Read32(r13_1387 + 0x00000000);
                ctx.R4 = Memory.Read32(r13_1387 + 0x00000000 + 0x00000004);
                ctx.R5 = Memory.Read32(r13_1387 + 0x00000000 + 0x00000008);
                ctx.R6 = Memory.Read32(r13_1387 + 0x00000000 + 0x0000000C);
                ctx.R7 = Memory.Read32(r13_1387 + 0x00000000 + 0x00000010);
                Scheduler.Cycles -= SequentialSaving(r13_1387, 5, false);
                ctx.R13 = r13_1386 + 0x00000014;
                uint r13_1390 = ctx.R13;
                uint r13_1391 = r13_1390;
                ctx.R3 = Memory.Read32(r13_1391 + 0x00000000);
                ctx.R13 = r13_1390 + 0x00000004;
                // The final 16 bytes drop the spilled R0–R3, so R13 ends exactly at its entry
                // value.
                ctx.R13 = ctx.R13 + 0x00000010;
                pc = ctx.R3;
                Scheduler.Cycles += JumpCycles(pc, (pc & 1) != 0);
                // The usual case: the popped address matches the caller's R14, so the method
                // returns normally.
                if ((pc & ~1u) == (cret & ~1u)) goto L_FUN_020BBE2C_43_CONVERGED;
                // A popped address inside this routine that matches a label resumes there; the set
                // covers the labels between 3 and 42.
                switch (pc & ~1u) {
                    case 0x020BBE5E: {
                        goto L_FUN_020BBE2C_3;
                    }
                    case 0x020BBE94: {
                        goto L_FUN_020BBE2C_5;
                    }
                    case 0x020BBEAA: {
                        goto L_FUN_020BBE2C_8;
                    }
                    case 0x020BBEAC: {
                        goto L_FUN_020BBE2C_9;
                    }
                    case 0x020BBEFA: {
                        goto L_FUN_020BBE2C_13;
                    }
                    case 0x020BBF02: {
                        goto L_FUN_020BBE2C_14;
                    }
                    case 0x020BBF06: {
                        goto L_FUN_020BBE2C_15;
                    }
                    case 0x020BBF24: {
                        goto L_FUN_020BBE2C_17;
                    }
                    case 0x020BBF38: {
                        goto L_FUN_020BBE2C_18;
                    }
                    case 0x020BBF4C: {
                        goto L_FUN_020BBE2C_20;
                    }
                    case 0x020BBF60: {
                        goto L_FUN_020BBE2C_21;
                    }
                    case 0x020BBF62: {
                        goto L_FUN_020BBE2C_22;
                    }
                    case 0x020BBF68: {
                        goto L_FUN_020BBE2C_23;
                    }
                    case 0x020BBF7E: {
                        goto L_FUN_020BBE2C_24;
                    }
                    case 0x020BBFC0: {
                        goto L_FUN_020BBE2C_26;
                    }
                    case 0x020BBFCE: {
                        goto L_FUN_020BBE2C_28;
                    }
                    case 0x020BBFEA: {
                        goto L_FUN_020BBE2C_30;
                    }
                    case 0x020BC000: {
                        goto L_FUN_020BBE2C_31;
                    }
                    case 0x020BC01E: {
                        goto L_FUN_020BBE2C_33;
                    }
                    case 0x020BC038: {
                        goto L_FUN_020BBE2C_34;
                    }
                    case 0x020BC03E: {
                        goto L_FUN_020BBE2C_35;
                    }
                    case 0x020BC042: {
                        goto L_FUN_020BBE2C_36;
                    }
                    case 0x020BC046: {
                        goto L_FUN_020BBE2C_37;
                    }
                    case 0x020BC04A: {
                        goto L_FUN_020BBE2C_38;
                    }
                    case 0x020BC066: {
                        goto L_FUN_020BBE2C_40;
                    }
                    case 0x020BC070: {
                        goto L_FUN_020BBE2C_42;
                    }
                    default: {
                        // Unsigned range check: an address below 34324014 wraps to a huge
                        // difference, so one compare covers the window from 34324014 up to
                        // 34324640. Unmatched addresses inside it throw JumpError.
                        if ((pc & ~1u) - 34324014u < 626u) {
                            throw JumpError("FUN_020BBE2C", 34324600u, pc);
                        }
                        // R14 is read before IndirectJump runs other guest code that may change
                        // it, and that value and cret are then passed to TailJump.
                        var jmp = ctx.R14;
                        IndirectJump(ctx, pc);
                        TailJump(ctx, jmp, cret);
                    }
                    goto L_FUN_020BBE2C_43_CONVERGED;
                }
            } while (true);
        L_FUN_020BBE2C_43_CONVERGED:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((pc & 1u) << 5)), 0xFF);
        }
    }
}
