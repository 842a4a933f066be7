/*
 * Walks four slots, indexed by R5 from 0 to 3. For each slot it compares the 56-byte entry of the
 * array passed in R0 with the matching entry of the table at 0x021A8048, then brings the table
 * entry in line by copying halfword bit fields and words and calling helper routines for each
 * field that differs. The whole pass is skipped when the word at 0x021A80C8 + 96 is zero;
 * otherwise a local block at sp+108 is prepared by FUN_020B3FB4 before the loop, handed to
 * FUN_020B3680 during it and to FUN_020B4A68 after it. For each flagged slot a second stage
 * unpacks a halfword of four 4-bit counts and drives slot objects reached through a pointer array
 * at 0x021A8048 + slot*48 + 996, and then forces bits 8-9 of the first word of each remaining
 * object to 2. Registers, condition flags, emulated memory and the cycle counter are shared
 * through RecompContext and the scheduler, and each direct call is bracketed by PushActiveCall and
 * PopActiveCall so an unwinding callee can resume at the label after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All arguments and results pass through ctx: R0 points to the caller's four-entry array,
        /// and R1 is kept at sp+0 and tested after the loop. On exit R3–R7 and R13 hold their saved
        /// values again, while R0–R2 and the flags keep whatever the last steps left in them.
        /// </summary>
        public static void FUN_020B40C0(RecompContext ctx) {
            NoteEntry(0x020B40C0);
            // The caller's R14 with bit 0 cleared; the epilogue compares the popped return address
            // with it to choose between a plain return and a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            uint lhs, rhs, result;
            // When the scheduler is resuming an unwound call chain, this jumps straight to the
            // matching label instead of running from the top. The list holds the return address of
            // every call in this body together with branch-target and loop-head labels, and each
            // entry must match a label and a TryResumeAt address below.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B40D2)) goto L_020B40D2;
                if (TakePendingResume(0x020B40D8)) goto L_020B40D8;
                if (TakePendingResume(0x020B40DA)) goto L_020B40DA;
                if (TakePendingResume(0x020B410C)) goto L_020B410C;
                if (TakePendingResume(0x020B4114)) goto L_020B4114;
                if (TakePendingResume(0x020B411E)) goto L_020B411E;
                if (TakePendingResume(0x020B412E)) goto L_020B412E;
                if (TakePendingResume(0x020B4134)) goto L_020B4134;
                if (TakePendingResume(0x020B4140)) goto L_020B4140;
                if (TakePendingResume(0x020B4142)) goto L_020B4142;
                if (TakePendingResume(0x020B414E)) goto L_020B414E;
                if (TakePendingResume(0x020B4150)) goto L_020B4150;
                if (TakePendingResume(0x020B41A4)) goto L_020B41A4;
                if (TakePendingResume(0x020B41B0)) goto L_020B41B0;
                if (TakePendingResume(0x020B41D0)) goto L_020B41D0;
                if (TakePendingResume(0x020B41DA)) goto L_020B41DA;
                if (TakePendingResume(0x020B41E4)) goto L_020B41E4;
                if (TakePendingResume(0x020B41F6)) goto L_020B41F6;
                if (TakePendingResume(0x020B4216)) goto L_020B4216;
                if (TakePendingResume(0x020B422C)) goto L_020B422C;
                if (TakePendingResume(0x020B4232)) goto L_020B4232;
                if (TakePendingResume(0x020B4250)) goto L_020B4250;
                if (TakePendingResume(0x020B4256)) goto L_020B4256;
                if (TakePendingResume(0x020B4260)) goto L_020B4260;
                if (TakePendingResume(0x020B4266)) goto L_020B4266;
                if (TakePendingResume(0x020B4270)) goto L_020B4270;
                if (TakePendingResume(0x020B4276)) goto L_020B4276;
                if (TakePendingResume(0x020B4284)) goto L_020B4284;
                if (TakePendingResume(0x020B428A)) goto L_020B428A;
                if (TakePendingResume(0x020B428C)) goto L_020B428C;
                if (TakePendingResume(0x020B4292)) goto L_020B4292;
                if (TakePendingResume(0x020B42A6)) goto L_020B42A6;
                if (TakePendingResume(0x020B42BA)) goto L_020B42BA;
                if (TakePendingResume(0x020B42C4)) goto L_020B42C4;
                if (TakePendingResume(0x020B42F2)) goto L_020B42F2;
                if (TakePendingResume(0x020B42FE)) goto L_020B42FE;
                if (TakePendingResume(0x020B4302)) goto L_020B4302;
                if (TakePendingResume(0x020B4308)) goto L_020B4308;
                if (TakePendingResume(0x020B432A)) goto L_020B432A;
                if (TakePendingResume(0x020B4336)) goto L_020B4336;
                if (TakePendingResume(0x020B433A)) goto L_020B433A;
                if (TakePendingResume(0x020B4340)) goto L_020B4340;
                if (TakePendingResume(0x020B4350)) goto L_020B4350;
                if (TakePendingResume(0x020B4386)) goto L_020B4386;
                if (TakePendingResume(0x020B43B4)) goto L_020B43B4;
                if (TakePendingResume(0x020B43B6)) goto L_020B43B6;
                if (TakePendingResume(0x020B43E4)) goto L_020B43E4;
                if (TakePendingResume(0x020B43EC)) goto L_020B43EC;
                if (TakePendingResume(0x020B43F0)) goto L_020B43F0;
                if (TakePendingResume(0x020B441C)) goto L_020B441C;
                if (TakePendingResume(0x020B4440)) goto L_020B4440;
                if (TakePendingResume(0x020B4454)) goto L_020B4454;
                if (TakePendingResume(0x020B44A8)) goto L_020B44A8;
                if (TakePendingResume(0x020B44C6)) goto L_020B44C6;
                if (TakePendingResume(0x020B44DA)) goto L_020B44DA;
                if (TakePendingResume(0x020B44DC)) goto L_020B44DC;
                if (TakePendingResume(0x020B44E2)) goto L_020B44E2;
                if (TakePendingResume(0x020B44E8)) goto L_020B44E8;
                if (TakePendingResume(0x020B44EE)) goto L_020B44EE;
                if (TakePendingResume(0x020B44FA)) goto L_020B44FA;
                if (TakePendingResume(0x020B4514)) goto L_020B4514;
                if (TakePendingResume(0x020B4516)) goto L_020B4516;
                if (TakePendingResume(0x020B451C)) goto L_020B451C;
                if (TakePendingResume(0x020B4580)) goto L_020B4580;
                if (TakePendingResume(0x020B45A4)) goto L_020B45A4;
                if (TakePendingResume(0x020B45AC)) goto L_020B45AC;
                if (TakePendingResume(0x020B45C4)) goto L_020B45C4;
                if (TakePendingResume(0x020B45D0)) goto L_020B45D0;
                if (TakePendingResume(0x020B45D8)) goto L_020B45D8;
                if (TakePendingResume(0x020B45F0)) goto L_020B45F0;
                if (TakePendingResume(0x020B45FC)) goto L_020B45FC;
                if (TakePendingResume(0x020B4604)) goto L_020B4604;
                if (TakePendingResume(0x020B461C)) goto L_020B461C;
                if (TakePendingResume(0x020B461E)) goto L_020B461E;
                if (TakePendingResume(0x020B4628)) goto L_020B4628;
                if (TakePendingResume(0x020B4638)) goto L_020B4638;
                if (TakePendingResume(0x020B464C)) goto L_020B464C;
                if (TakePendingResume(0x020B4658)) goto L_020B4658;
                if (TakePendingResume(0x020B4668)) goto L_020B4668;
                if (TakePendingResume(0x020B466E)) goto L_020B466E;
            }
            // Each block charges FetchCycles for its instructions, ReadWordCycles for each
            // literal-pool constant and JumpCycles for taken branches and calls, so Cycles follows
            // the emulated instruction stream rather than the C# statements.
            Cycles += FetchCycles(0x020B40C0, 8, true);
            NoteBlock(ctx, 0x020B40C0);
            // Lets the scheduler run any event that has come due before the frame is built.
            // NoteBlock and this check appear again only at the loop heads 0x020B40DA, 0x020B4580
            // and 0x020B4638, so long runs of the loops still yield to events.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B40C0);
            // Saves R3–R7 and R14 in a 24-byte frame below the incoming stack pointer, with the
            // lowest register at the lowest address; the epilogue reads them back from the same
            // offsets and uses the saved R14 as the return target.
            uint stackTop = ctx.R13;
            uint frame = stackTop - 24u;
            Write32(frame, ctx.R3);
            Write32(frame + 4u, ctx.R4);
            Write32(frame + 8u, ctx.R5);
            Write32(frame + 12u, ctx.R6);
            Write32(frame + 16u, ctx.R7);
            Write32(frame + 20u, ctx.R14);
            // SequentialSaving gives back the cycles saved because the six stores go to
            // consecutive addresses.
            Cycles -= SequentialSaving(frame, 6, true);
            ctx.R13 = stackTop - 24u;
            // Reserves 120 bytes of locals on top of the saved registers. sp+0 holds the incoming
            // R1, sp+4 to sp+94 hold spilled values and the nibble array, and sp+96 and sp+108 are
            // two blocks passed by address to helper routines.
            ctx.R13 -= 120u;
            // R7 keeps the caller's array pointer for the whole function; entry n of that array is
            // R7 + n*56, the same stride as the 0x021A8048 table.
            ctx.R7 = ctx.R0;
            // Each ReadWordCycles charges one literal-pool load, and the constant that load yields
            // is assigned on the next line.
            Cycles += ReadWordCycles(0x020B4408);
            ctx.R0 = 0x021A80C8;
            // The incoming R1 is parked at sp+0 and read again only after all four slots are done,
            // to decide whether FUN_020249A8 runs.
            Write32(ctx.R13, ctx.R1);
            // The word at 0x021A80C8 + 96 replaces R0 and is compared with zero. Subtracting 0
            // always sets C and always clears V.
            ctx.R0 = Word(ctx.R0 + 96u);
            lhs = ctx.R0;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            // A zero word skips the whole body and goes straight to the epilogue at 0x020B466E, so
            // in that case neither FUN_020B3FB4 nor FUN_020B4A68 runs for the sp+108 block.
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B40D2, true);
            } else {
                Cycles += FetchCycles(0x020B40C0, 1, true);
                Cycles += JumpCycles(0x020B466E, true);
                goto L_020B466E;
            }

            L_020B40D2:;
            Cycles += FetchCycles(0x020B40C0, 3, true);
            // sp+108 is a local block set up by FUN_020B3FB4. It is passed as R0 to every
            // FUN_020B3680 call below and finally handed to FUN_020B4A68.
            ctx.R0 = ctx.R13 + 108u;
            Cycles += JumpCycles(0x020B3FB4, true);
            // R14 is the return address 0x020B40D8 with bit 0 set to mark Thumb state;
            // PushActiveCall records the same address so an unwind can come back to L_020B40D8.
            ctx.R14 = 0x020B40D9;
            PushActiveCall(0x020B40D8);
            Funcs.FUN_020B3FB4(ctx);
            PopActiveCall();

            // If the callee started unwinding the emulated stack, this returns unless TryResumeAt
            // accepts this return address as the place to continue; the same guard follows every
            // call below.
            if (IsUnwinding && !TryResumeAt(0x020B40D8)) return;

            L_020B40D8:;
            Cycles += FetchCycles(0x020B40C0, 1, true);
            // R5 is the slot index, 0 to 3, and stays live across all helper calls; the loop tail
            // increments it and jumps back to L_020B40DA while it is below 4.
            ctx.R5 = 0u;

            // Per-slot loop head, which charges its cycles and checks for due events on every
            // iteration.
            L_020B40DA:;
            Cycles += FetchCycles(0x020B40C0, 3, true) + FetchCycles(0x020B40E0, 6, true);
            NoteBlock(ctx, 0x020B40DA);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B40DA);
            ctx.R0 = 56u;
            ctx.R1 = ctx.R5;
            // Byte offset of this slot's entry in both arrays; e.g. slot 2 gives 2*56 = 112. R4
            // keeps the table entry address 0x021A8048 + 112 for the rest of the iteration.
            ctx.R1 = ctx.R0 * ctx.R1;
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Halfword(ctx.R0 + ctx.R1);
            // Shifting left 31 and then right 31 isolates bit 0 of the entry's first halfword.
            // Together with the caller's bit 0, it sorts the slot into four cases: only the table
            // flagged, only the caller flagged, both flagged, or neither.
            ctx.R2 = ctx.R0 << 31;
            result = ctx.R2 >> 31;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            // Table flag clear: R2 stays 0 on the way to L_020B4142, which then tests the caller's
            // flag.
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4142, true);
                goto L_020B4142;
            }

            Cycles += FetchCycles(0x020B40E0, 5, true);
            // The caller's first halfword at the same offset, R7 + slot*56, is tested only when
            // the table flag is set.
            ctx.R3 = Halfword(ctx.R7 + ctx.R1);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R6 = 0x020F0B38;
            ctx.R3 = ctx.R3 << 31;
            result = ctx.R3 >> 31;
            ctx.Z = result == 0u;
            ctx.R3 = result;
            // Both flags set sends the slot to L_020B4142 with R2 = 1, which leads on to the
            // field-by-field update at L_020B4292.
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B4142, true);
                goto L_020B4142;
            }

            // Reached when the table entry is flagged but the caller's entry is not, so the table
            // entry is switched off here.
            Cycles += FetchCycles(0x020B40E0, 5, true) + FetchCycles(0x020B4100, 6, true);
            ctx.R1 = 1u;
            // Clears bit 0 of the table halfword, then bits 5 and 6 (mask 0x60) in a second
            // read-modify-write, so the two-bit field in bits 5-6 reads 0 afterwards.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Write16(ctx.R4, (ushort) ctx.R0);
            ctx.R1 = Halfword(ctx.R4);
            ctx.R0 = 96u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write16(ctx.R4, (ushort) ctx.R1);
            // Two flag-setting moves: adding zero copies R5 into R0 and updates C and V, then
            // loading 0 into R1 updates N and Z, leaving the arguments as the slot index and 0.
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            // FUN_020B3958, FUN_020B3A5C and FUN_020B35B0 are each called here with the slot index
            // and zero arguments. The activation path calls the same three with values taken from
            // the caller's entry instead.
            Cycles += JumpCycles(0x020B3958, true);
            ctx.R14 = 0x020B410D;
            PushActiveCall(0x020B410C);
            Funcs.FUN_020B3958(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B410C)) return;

            L_020B410C:;
            Cycles += FetchCycles(0x020B4100, 4, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020B3A5C, true);
            ctx.R14 = 0x020B4115;
            PushActiveCall(0x020B4114);
            Funcs.FUN_020B3A5C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4114)) return;

            L_020B4114:;
            Cycles += FetchCycles(0x020B4100, 5, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            ctx.R1 = 0u;
            result = 0u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            Cycles += JumpCycles(0x020B35B0, true);
            ctx.R14 = 0x020B411F;
            PushActiveCall(0x020B411E);
            Funcs.FUN_020B35B0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B411E)) return;

            L_020B411E:;
            Cycles += FetchCycles(0x020B4100, 1, true) + FetchCycles(0x020B4120, 7, true);
            // Word index into the per-slot tables at 0x020F0B38 and 0x020F0B48; C takes bit 30 of
            // R5, the last bit shifted out by a left shift of 2.
            result = ctx.R5 << 2;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R2 = result;
            Cycles += ReadWordCycles(0x020B4414);
            ctx.R1 = 0x020F0B48;
            // R6 was set to 0x020F0B38 before the caller-flag test, so R0 and R1 are this slot's
            // words from the two tables. They are passed with 64 and 40 to FUN_020B392C.
            ctx.R0 = Word(ctx.R6 + ctx.R2);
            ctx.R1 = Word(ctx.R1 + ctx.R2);
            ctx.R2 = 64u;
            result = 40u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R3 = result;
            Cycles += JumpCycles(0x020B392C, true);
            ctx.R14 = 0x020B412F;
            PushActiveCall(0x020B412E);
            Funcs.FUN_020B392C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B412E)) return;

            L_020B412E:;
            Cycles += FetchCycles(0x020B4120, 3, true);
            result = 1u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            // FUN_02059D88 is called with 1. Its returned pointer is used only to read the
            // halfword at offset 20, which becomes the third argument to FUN_020B3BE8 after the
            // slot index and 0.
            Cycles += JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020B4135;
            PushActiveCall(0x020B4134);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4134)) return;

            L_020B4134:;
            Cycles += FetchCycles(0x020B4120, 6, true);
            ctx.R2 = ctx.R0;
            ctx.R2 = Halfword(ctx.R2 + 20u);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 0u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020B3BE8, true);
            ctx.R14 = 0x020B4141;
            PushActiveCall(0x020B4140);
            Funcs.FUN_020B3BE8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4140)) return;

            L_020B4140:;
            Cycles += FetchCycles(0x020B4140, 1, true);
            // Deactivation is complete, so control skips to the shared per-slot tail at
            // L_020B43F0.
            Cycles += JumpCycles(0x020B43F0, true);
            goto L_020B43F0;

            L_020B4142:;
            Cycles += FetchCycles(0x020B4140, 2, true);
            // R2 still holds the table entry's bit 0. Nonzero means both flags were set; zero
            // means the table flag was clear and the caller's flag is read next.
            ctx.Z = ctx.R2 == 0u;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B414E, true);
            } else {
                Cycles += FetchCycles(0x020B4140, 4, true);
                // R1 is still the slot offset, so this rereads the caller's bit 0; when it is set,
                // the table entry is activated at L_020B4150.
                ctx.R0 = Halfword(ctx.R7 + ctx.R1);
                ctx.R0 = ctx.R0 << 31;
                result = ctx.R0 >> 31;
                ctx.Z = result == 0u;
                ctx.R0 = result;
                if (!ctx.Z) {
                    Cycles += JumpCycles(0x020B4150, true);
                    goto L_020B4150;
                }
            }

            L_020B414E:;
            Cycles += FetchCycles(0x020B4140, 1, true);
            // Slots flagged on both sides, and slots flagged on neither, both pass through
            // L_020B428C. It sends the unflagged case to L_020B43F0 and the flagged case to
            // L_020B4292.
            Cycles += JumpCycles(0x020B428C, true);
            goto L_020B428C;

            L_020B4150:;
            Cycles += FetchCycles(0x020B4140, 8, true) + FetchCycles(0x020B4160, 16, true)
                      + FetchCycles(0x020B4180, 16, true) + FetchCycles(0x020B41A0, 2, true);
            ctx.R0 = 56u;
            ctx.R6 = ctx.R5;
            // Activation path. R6 holds the slot offset from here on. sp+52 keeps the table entry
            // address and sp+48 the caller entry address, because R0-R3 do not survive the calls
            // below.
            ctx.R6 = ctx.R0 * ctx.R6;
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R0 = ctx.R0 + ctx.R6;
            Write32(ctx.R13 + 52u, ctx.R0);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R1 = Halfword(ctx.R0 + ctx.R6);
            ctx.R0 = 1u;
            // Clearing bit 0 and then setting it turns the table entry's flag on and leaves the
            // other bits as they were.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 | ctx.R0;
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            Write16(ctx.R0 + ctx.R6, (ushort) ctx.R1);
            ctx.R0 = ctx.R7 + ctx.R6;
            Write32(ctx.R13 + 48u, ctx.R0);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R1 = 0x60u;
            ctx.R0 = Halfword(ctx.R0 + ctx.R6);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = Halfword(ctx.R7 + ctx.R6);
            // The shift pairs keep bits 5-6 of the caller's halfword in place and drop the rest.
            // E.g. a caller halfword of 0x0047 gives (0x47 << 25) >> 30 = 2, then 2 << 5 = 0x40,
            // which is ORed into the table halfword after its bits 5-6 were cleared.
            ctx.R2 = ctx.R1 << 25;
            ctx.R2 = ctx.R2 >> 30;
            ctx.R2 = ctx.R2 << 30;
            ctx.R2 = ctx.R2 >> 25;
            ctx.R2 = ctx.R2 | ctx.R0;
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            // Same method for the four-bit field in bits 1-4. For 0x0047 the field value is 3,
            // shifted back to 6, and it replaces the table bits cleared by the mask 30 (0x1E).
            ctx.R1 = ctx.R1 << 27;
            Write16(ctx.R0 + ctx.R6, (ushort) ctx.R2);
            ctx.R1 = ctx.R1 >> 28;
            ctx.R1 = ctx.R1 << 28;
            ctx.R0 = Halfword(ctx.R0 + ctx.R6);
            ctx.R2 = 30u;
            ctx.R1 = ctx.R1 >> 27;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R1 = ctx.R1 | ctx.R0;
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            // The table halfword is rewritten once per field and reread before each write, so the
            // bit 0, bits 5-6 and bits 1-4 updates each build on the previous one.
            Write16(ctx.R0 + ctx.R6, (ushort) ctx.R1);
            ctx.R0 = Word(ctx.R13 + 48u);
            lhs = ctx.R0;
            rhs = 20u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // FUN_020B4694 is given caller entry + 20 in R0, and its R0 result is stored at table
            // + 28. The second call does the same with caller + 32, storing its result at table +
            // 40.
            Cycles += JumpCycles(0x020B4694, true);
            ctx.R14 = 0x020B41A5;
            PushActiveCall(0x020B41A4);
            Funcs.FUN_020B4694(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41A4)) return;

            L_020B41A4:;
            Cycles += FetchCycles(0x020B41A0, 6, true);
            ctx.R1 = Word(ctx.R13 + 52u);
            Write32(ctx.R1 + 28u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 48u);
            lhs = ctx.R0;
            rhs = 32u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B4694, true);
            ctx.R14 = 0x020B41B1;
            PushActiveCall(0x020B41B0);
            Funcs.FUN_020B4694(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41B0)) return;

            L_020B41B0:;
            Cycles += FetchCycles(0x020B41A0, 8, true) + FetchCycles(0x020B41C0, 8, true);
            ctx.R1 = Word(ctx.R13 + 52u);
            Write32(ctx.R1 + 40u, ctx.R0);
            // sp+44 is a third copy of the caller entry address, used by the later tests of the
            // caller's halfword at +16. The word at caller + 48 goes to table + 52 and the
            // halfword at caller + 16 to table + 16.
            ctx.R0 = ctx.R7 + ctx.R6;
            Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R1 = Word(ctx.R0 + 48u);
            ctx.R0 = Word(ctx.R13 + 52u);
            Write32(ctx.R0 + 52u, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 44u);
            ctx.R1 = Halfword(ctx.R0 + 16u);
            ctx.R0 = Word(ctx.R13 + 52u);
            Write16(ctx.R0 + 16u, (ushort) ctx.R1);
            ctx.R1 = Word(ctx.R13 + 48u);
            ctx.R0 = ctx.R0 + 4u;
            lhs = ctx.R1;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            // FUN_020122C0 receives table + 4 in R0 and caller + 4 in R1; FUN_020B3958 is then
            // called with the slot index and table + 4.
            Cycles += JumpCycles(0x020122C0, true);
            ctx.R14 = 0x020B41D1;
            PushActiveCall(0x020B41D0);
            Funcs.FUN_020122C0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41D0)) return;

            L_020B41D0:;
            Cycles += FetchCycles(0x020B41C0, 5, true);
            ctx.R1 = Word(ctx.R13 + 52u);
            ctx.R0 = ctx.R5;
            lhs = ctx.R1;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020B3958, true);
            ctx.R14 = 0x020B41DB;
            PushActiveCall(0x020B41DA);
            Funcs.FUN_020B3958(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41DA)) return;

            L_020B41DA:;
            Cycles += FetchCycles(0x020B41C0, 3, true) + FetchCycles(0x020B41E0, 2, true);
            ctx.R1 = Word(ctx.R13 + 52u);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // The halfword just copied to table + 16 is reread from the table entry and passed to
            // FUN_020B3A5C.
            ctx.R1 = Halfword(ctx.R1 + 16u);
            Cycles += JumpCycles(0x020B3A5C, true);
            ctx.R14 = 0x020B41E5;
            PushActiveCall(0x020B41E4);
            Funcs.FUN_020B3A5C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41E4)) return;

            L_020B41E4:;
            Cycles += FetchCycles(0x020B41E0, 9, true);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R1 = 0x021A8048;
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // Arguments for FUN_020B35B0 come from the updated table halfword: R1 is bit 0 (now 1)
            // and R2 is the bits 1-4 field. C records the last bit dropped by the right shift.
            ctx.R2 = Halfword(ctx.R1 + ctx.R6);
            ctx.R1 = ctx.R2 << 31;
            ctx.R2 = ctx.R2 << 27;
            ctx.R1 = ctx.R1 >> 31;
            result = ctx.R2 >> 28;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = (ctx.R2 & 0x08000000u) != 0u;
            ctx.R2 = result;
            Cycles += JumpCycles(0x020B35B0, true);
            ctx.R14 = 0x020B41F7;
            PushActiveCall(0x020B41F6);
            Funcs.FUN_020B35B0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B41F6)) return;

            L_020B41F6:;
            Cycles += FetchCycles(0x020B41E0, 5, true) + FetchCycles(0x020B4200, 11, true);
            Cycles += ReadWordCycles(0x020B440C);
            // The slot's two table words are spilled to sp+40 (from 0x020F0B48) and sp+36 (from
            // 0x020F0B38), because up to three FUN_020B3680 calls on this path need them. R3 is
            // the table's bits 5-6 field, as just copied from the caller.
            ctx.R3 = 0x021A8048;
            Cycles += ReadWordCycles(0x020B4414);
            ctx.R1 = 0x020F0B48;
            ctx.R0 = ctx.R5 << 2;
            ctx.R1 = Word(ctx.R1 + ctx.R0);
            ctx.R3 = Halfword(ctx.R3 + ctx.R6);
            Write32(ctx.R13 + 40u, ctx.R1);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R1 = 0x020F0B38;
            ctx.R3 = ctx.R3 << 25;
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            ctx.R2 = Word(ctx.R13 + 40u);
            Write32(ctx.R13 + 36u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 36u);
            ctx.R0 = ctx.R13 + 108u;
            result = ctx.R3 >> 30;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = (ctx.R3 & 0x20000000u) != 0u;
            ctx.R3 = result;
            Cycles += JumpCycles(0x020B3680, true);
            ctx.R14 = 0x020B4217;
            PushActiveCall(0x020B4216);
            Funcs.FUN_020B3680(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4216)) return;

            L_020B4216:;
            Cycles += FetchCycles(0x020B4200, 5, true);
            ctx.R0 = Word(ctx.R13 + 44u);
            ctx.R1 = Halfword(ctx.R0 + 16u);
            ctx.R0 = 4u;
            // Bit value 4 of the caller's halfword at +16 triggers an extra FUN_020B3680 call with
            // 3 in R3.
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B422C, true);
            } else {
                Cycles += FetchCycles(0x020B4220, 6, true);
                ctx.R1 = Word(ctx.R13 + 36u);
                ctx.R2 = Word(ctx.R13 + 40u);
                ctx.R0 = ctx.R13 + 108u;
                result = 3u;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.R3 = result;
                Cycles += JumpCycles(0x020B3680, true);
                ctx.R14 = 0x020B422D;
                PushActiveCall(0x020B422C);
                Funcs.FUN_020B3680(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x020B422C)) return;
            }

            L_020B422C:;
            Cycles += FetchCycles(0x020B4220, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // FUN_020B33F0 runs after the first FUN_020B3680 calls, and FUN_020B3504 runs after
            // the bits 5-6 test; each takes only the slot index.
            Cycles += JumpCycles(0x020B33F0, true);
            ctx.R14 = 0x020B4233;
            PushActiveCall(0x020B4232);
            Funcs.FUN_020B33F0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4232)) return;

            L_020B4232:;
            Cycles += FetchCycles(0x020B4220, 4, true);
            ctx.R0 = Halfword(ctx.R4);
            ctx.R0 = ctx.R0 << 25;
            result = ctx.R0 >> 30;
            ctx.Z = result == 0u;
            ctx.C = (ctx.R0 & 0x20000000u) != 0u;
            ctx.R0 = result;
            // The FUN_020B3680 call with 4 in R3 happens only when the table's bits 5-6 field is
            // nonzero and bit value 32 of the caller's +16 halfword is set.
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4250, true);
            } else {
                Cycles += FetchCycles(0x020B4220, 3, true) + FetchCycles(0x020B4240, 2, true);
                ctx.R0 = Word(ctx.R13 + 44u);
                ctx.R1 = Halfword(ctx.R0 + 16u);
                ctx.R0 = 32u;
                result = ctx.R0 & ctx.R1;
                ctx.Z = result == 0u;
                if (ctx.Z) {
                    Cycles += JumpCycles(0x020B4250, true);
                } else {
                    Cycles += FetchCycles(0x020B4240, 6, true);
                    ctx.R1 = Word(ctx.R13 + 36u);
                    ctx.R2 = Word(ctx.R13 + 40u);
                    ctx.R0 = ctx.R13 + 108u;
                    result = 4u;
                    ctx.N = (int) result < 0;
                    ctx.Z = result == 0u;
                    ctx.R3 = result;
                    Cycles += JumpCycles(0x020B3680, true);
                    ctx.R14 = 0x020B4251;
                    PushActiveCall(0x020B4250);
                    Funcs.FUN_020B3680(ctx);
                    PopActiveCall();

                    if (IsUnwinding && !TryResumeAt(0x020B4250)) return;
                }
            }

            L_020B4250:;
            Cycles += FetchCycles(0x020B4240, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B3504, true);
            ctx.R14 = 0x020B4257;
            PushActiveCall(0x020B4256);
            Funcs.FUN_020B3504(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4256)) return;

            L_020B4256:;
            Cycles += FetchCycles(0x020B4240, 5, true);
            // sp+96 is a second local block. FUN_020B3FC8 sets it up with 0x0210B3AC, FUN_020B4088
            // receives it with a halfword from FUN_02059D88's result, and FUN_0205A5CC receives it
            // last.
            ctx.R6 = ctx.R13 + 96u;
            Cycles += ReadWordCycles(0x020B4418);
            ctx.R1 = 0x0210B3AC;
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B3FC8, true);
            ctx.R14 = 0x020B4261;
            PushActiveCall(0x020B4260);
            Funcs.FUN_020B3FC8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4260)) return;

            L_020B4260:;
            Cycles += FetchCycles(0x020B4260, 3, true);
            result = 1u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            Cycles += JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020B4267;
            PushActiveCall(0x020B4266);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4266)) return;

            L_020B4266:;
            Cycles += FetchCycles(0x020B4260, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = Halfword(ctx.R1 + 20u);
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B4088, true);
            ctx.R14 = 0x020B4271;
            PushActiveCall(0x020B4270);
            Funcs.FUN_020B4088(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4270)) return;

            L_020B4270:;
            Cycles += FetchCycles(0x020B4260, 3, true);
            result = 1u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            Cycles += JumpCycles(0x02059D88, true);
            ctx.R14 = 0x020B4277;
            PushActiveCall(0x020B4276);
            Funcs.FUN_02059D88(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4276)) return;

            L_020B4276:;
            Cycles += FetchCycles(0x020B4260, 5, true) + FetchCycles(0x020B4280, 2, true);
            ctx.R2 = ctx.R0;
            // sp+104 lies eight bytes into the sp+96 block. The word there plus 12 is
            // FUN_020B3BE8's second argument, with the slot index first and the halfword at offset
            // 20 of FUN_02059D88's result third.
            ctx.R1 = Word(ctx.R13 + 104u);
            ctx.R2 = Halfword(ctx.R2 + 20u);
            ctx.R0 = ctx.R5;
            lhs = ctx.R1;
            rhs = 12u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020B3BE8, true);
            ctx.R14 = 0x020B4285;
            PushActiveCall(0x020B4284);
            Funcs.FUN_020B3BE8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4284)) return;

            L_020B4284:;
            Cycles += FetchCycles(0x020B4280, 3, true);
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // FUN_0205A5CC gets the sp+96 block once FUN_020B3BE8 has returned, and the activation
            // path then joins the shared tail.
            Cycles += JumpCycles(0x0205A5CC, true);
            ctx.R14 = 0x020B428B;
            PushActiveCall(0x020B428A);
            Funcs.FUN_0205A5CC(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B428A)) return;

            L_020B428A:;
            Cycles += FetchCycles(0x020B4280, 1, true);
            Cycles += JumpCycles(0x020B43F0, true);
            goto L_020B43F0;

            L_020B428C:;
            Cycles += FetchCycles(0x020B4280, 2, true);
            // R2 is the table entry's bit 0 carried from the loop head or from L_020B4142. Zero
            // means neither entry is flagged, so nothing is copied for this slot.
            ctx.Z = ctx.R2 == 0u;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B4292, true);
            } else {
                Cycles += FetchCycles(0x020B4280, 1, true);
                Cycles += JumpCycles(0x020B43F0, true);
                goto L_020B43F0;
            }

            L_020B4292:;
            Cycles += FetchCycles(0x020B4280, 7, true) + FetchCycles(0x020B42A0, 3, true);
            ctx.R0 = 56u;
            ctx.R6 = ctx.R5;
            // Update of a slot flagged on both sides. sp+32 holds the caller entry address.
            // FUN_020122D8 gets table + 4 and caller + 4, and a zero result skips the FUN_020122C0
            // and FUN_020B3958 calls.
            ctx.R6 = ctx.R0 * ctx.R6;
            ctx.R0 = ctx.R7 + ctx.R6;
            Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R4 + 4u;
            lhs = ctx.R1;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020122D8, true);
            ctx.R14 = 0x020B42A7;
            PushActiveCall(0x020B42A6);
            Funcs.FUN_020122D8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B42A6)) return;

            L_020B42A6:;
            Cycles += FetchCycles(0x020B42A0, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B42C4, true);
                goto L_020B42C4;
            }

            Cycles += FetchCycles(0x020B42A0, 8, true);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R1 = Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R0 + ctx.R6;
            // sp+28 keeps the table entry address so that FUN_020B3958 can be given table + 4
            // after FUN_020122C0 returns.
            Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = ctx.R0 + 4u;
            lhs = ctx.R1;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020122C0, true);
            ctx.R14 = 0x020B42BB;
            PushActiveCall(0x020B42BA);
            Funcs.FUN_020122C0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B42BA)) return;

            L_020B42BA:;
            Cycles += FetchCycles(0x020B42A0, 3, true) + FetchCycles(0x020B42C0, 2, true);
            ctx.R1 = Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R5;
            lhs = ctx.R1;
            rhs = 4u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020B3958, true);
            ctx.R14 = 0x020B42C5;
            PushActiveCall(0x020B42C4);
            Funcs.FUN_020B3958(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B42C4)) return;

            L_020B42C4:;
            Cycles += FetchCycles(0x020B42C0, 6, true);
            // Compares the halfword at +16 of both entries; equal values skip every step that
            // depends on it and go to the bits 1-4 comparison at L_020B4350.
            ctx.R0 = ctx.R7 + ctx.R6;
            Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Halfword(ctx.R0 + 16u);
            ctx.R1 = Halfword(ctx.R4 + 16u);
            lhs = ctx.R1;
            rhs = ctx.R0;
            result = lhs - rhs;
            ctx.Z = result == 0u;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4350, true);
                goto L_020B4350;
            }

            Cycles += FetchCycles(0x020B42C0, 7, true);
            // XOR followed by the 16-bit shift pair gives the bits that differ; e.g. a table value
            // of 0x0024 and a caller value of 0x0020 give 0x0004. The result is kept at sp+20
            // because its bit values 4 and 32 are tested on either side of calls.
            ctx.R1 = ctx.R1 ^ ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R2 = 4u;
            Write32(ctx.R13 + 20u, ctx.R1);
            result = ctx.R1 & ctx.R2;
            ctx.Z = result == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4308, true);
                goto L_020B4308;
            }

            // Bit value 4 changed: R3 becomes 3 if the caller now has it set and 5 if it is clear.
            // FUN_020B3680 then runs with the sp+108 block and the slot's two table words,
            // followed by FUN_020B33F0.
            Cycles += FetchCycles(0x020B42C0, 1, true) + FetchCycles(0x020B42E0, 2, true);
            result = ctx.R0 & ctx.R2;
            ctx.Z = result == 0u;
            ctx.R0 = ctx.R13 + 108u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B42F2, true);
            } else {
                Cycles += FetchCycles(0x020B42E0, 7, true);
                Cycles += ReadWordCycles(0x020B4410);
                ctx.R1 = 0x020F0B38;
                result = ctx.R5 << 2;
                ctx.C = (ctx.R5 & 0x40000000u) != 0u;
                ctx.R3 = result;
                Cycles += ReadWordCycles(0x020B4414);
                ctx.R2 = 0x020F0B48;
                ctx.R1 = Word(ctx.R1 + ctx.R3);
                ctx.R2 = Word(ctx.R2 + ctx.R3);
                result = 3u;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.R3 = result;
                Cycles += JumpCycles(0x020B42FE, true);
                goto L_020B42FE;
            }

            L_020B42F2:;
            Cycles += FetchCycles(0x020B42E0, 6, true);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R1 = 0x020F0B38;
            result = ctx.R5 << 2;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R3 = result;
            Cycles += ReadWordCycles(0x020B4414);
            ctx.R2 = 0x020F0B48;
            ctx.R1 = Word(ctx.R1 + ctx.R3);
            ctx.R2 = Word(ctx.R2 + ctx.R3);
            result = 5u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R3 = result;

            // Shared call for both outcomes of the bit value 4 test: R0 is sp+108, R1 and R2 are
            // the slot's words from 0x020F0B38 and 0x020F0B48, and R3 is 3 or 5.
            L_020B42FE:;
            Cycles += FetchCycles(0x020B42E0, 1, true) + FetchCycles(0x020B4300, 1, true);
            Cycles += JumpCycles(0x020B3680, true);
            ctx.R14 = 0x020B4303;
            PushActiveCall(0x020B4302);
            Funcs.FUN_020B3680(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4302)) return;

            L_020B4302:;
            Cycles += FetchCycles(0x020B4300, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B33F0, true);
            ctx.R14 = 0x020B4309;
            PushActiveCall(0x020B4308);
            Funcs.FUN_020B33F0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4308)) return;

            L_020B4308:;
            Cycles += FetchCycles(0x020B4300, 4, true);
            ctx.R0 = Word(ctx.R13 + 20u);
            ctx.R1 = 32u;
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0u;
            // Bit value 32 changed: R3 is 4 if the caller's halfword now has it set and 2 if not,
            // again followed by FUN_020B3680 and then FUN_020B3504.
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4340, true);
                goto L_020B4340;
            }

            Cycles += FetchCycles(0x020B4300, 5, true);
            ctx.R2 = Word(ctx.R13 + 24u);
            ctx.R0 = ctx.R13 + 108u;
            ctx.R2 = Halfword(ctx.R2 + 16u);
            result = ctx.R1 & ctx.R2;
            ctx.Z = result == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B432A, true);
            } else {
                Cycles += FetchCycles(0x020B4300, 3, true) + FetchCycles(0x020B4320, 5, true);
                Cycles += ReadWordCycles(0x020B4410);
                ctx.R1 = 0x020F0B38;
                result = ctx.R5 << 2;
                ctx.C = (ctx.R5 & 0x40000000u) != 0u;
                ctx.R3 = result;
                Cycles += ReadWordCycles(0x020B4414);
                ctx.R2 = 0x020F0B48;
                ctx.R0 = ctx.R13 + 108u;
                ctx.R1 = Word(ctx.R1 + ctx.R3);
                ctx.R2 = Word(ctx.R2 + ctx.R3);
                result = 4u;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.R3 = result;
                Cycles += JumpCycles(0x020B4336, true);
                goto L_020B4336;
            }

            L_020B432A:;
            Cycles += FetchCycles(0x020B4320, 6, true);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R1 = 0x020F0B38;
            result = ctx.R5 << 2;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R3 = result;
            Cycles += ReadWordCycles(0x020B4414);
            ctx.R2 = 0x020F0B48;
            ctx.R1 = Word(ctx.R1 + ctx.R3);
            ctx.R2 = Word(ctx.R2 + ctx.R3);
            result = 2u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R3 = result;

            // Shared call for both outcomes of the bit value 32 test, with the same R0-R2 as
            // before and R3 = 4 or 2.
            L_020B4336:;
            Cycles += FetchCycles(0x020B4320, 2, true);
            Cycles += JumpCycles(0x020B3680, true);
            ctx.R14 = 0x020B433B;
            PushActiveCall(0x020B433A);
            Funcs.FUN_020B3680(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B433A)) return;

            L_020B433A:;
            Cycles += FetchCycles(0x020B4320, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B3504, true);
            ctx.R14 = 0x020B4341;
            PushActiveCall(0x020B4340);
            Funcs.FUN_020B3504(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4340)) return;

            L_020B4340:;
            Cycles += FetchCycles(0x020B4340, 8, true);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R0 = 0x021A8048;
            ctx.R2 = ctx.R0 + ctx.R6;
            ctx.R0 = Word(ctx.R13 + 24u);
            ctx.R1 = Halfword(ctx.R0 + 16u);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // The caller's +16 halfword replaces the table's, and FUN_020B3A5C receives the new
            // value; this happens only when the two halfwords differed.
            Write16(ctx.R2 + 16u, (ushort) ctx.R1);
            Cycles += JumpCycles(0x020B3A5C, true);
            ctx.R14 = 0x020B4351;
            PushActiveCall(0x020B4350);
            Funcs.FUN_020B3A5C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4350)) return;

            L_020B4350:;
            Cycles += FetchCycles(0x020B4340, 8, true) + FetchCycles(0x020B4360, 1, true);
            // Extracts bits 1-4 of both first halfwords as values from 0 to 15; e.g. 0x0047 gives
            // 3. If the two are equal, the rewrite below is skipped.
            ctx.R0 = Word(ctx.R13 + 32u);
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 27;
            ctx.R1 = ctx.R0 >> 28;
            ctx.R0 = Halfword(ctx.R4);
            ctx.R0 = ctx.R0 << 27;
            ctx.R0 = ctx.R0 >> 28;
            result = ctx.R0 - ctx.R1;
            ctx.Z = result == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4386, true);
            } else {
                Cycles += FetchCycles(0x020B4360, 15, true) + FetchCycles(0x020B4380, 3, true);
                Cycles += ReadWordCycles(0x020B440C);
                ctx.R0 = 0x021A8048;
                // The caller's value, shifted back to bits 1-4, replaces the table's after the
                // 0x1E mask. FUN_020B35B0 then gets the slot, the table's bit 0 and the new field,
                // as on the activation path.
                ctx.R1 = ctx.R1 << 28;
                ctx.R0 = Halfword(ctx.R0 + ctx.R6);
                ctx.R2 = 30u;
                ctx.R1 = ctx.R1 >> 27;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R0;
                Cycles += ReadWordCycles(0x020B440C);
                ctx.R0 = 0x021A8048;
                Write16(ctx.R0 + ctx.R6, (ushort) ctx.R1);
                Cycles += ReadWordCycles(0x020B440C);
                ctx.R1 = 0x021A8048;
                lhs = ctx.R5;
                rhs = 0u;
                result = lhs + rhs;
                ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
                ctx.R2 = Halfword(ctx.R1 + ctx.R6);
                ctx.R1 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 << 27;
                ctx.R1 = ctx.R1 >> 31;
                result = ctx.R2 >> 28;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R2 & 0x08000000u) != 0u;
                ctx.R2 = result;
                Cycles += JumpCycles(0x020B35B0, true);
                ctx.R14 = 0x020B4387;
                PushActiveCall(0x020B4386);
                Funcs.FUN_020B35B0(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x020B4386)) return;
            }

            L_020B4386:;
            Cycles += FetchCycles(0x020B4380, 6, true);
            // Compares the bits 5-6 fields next, with R1 holding the table's value and R3 the
            // caller's. R6 and R2 are loaded with the 0x020F0B38 and 0x020F0B48 table bases for
            // whichever branch calls FUN_020B3680 or FUN_020B392C.
            ctx.R0 = Halfword(ctx.R4);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R6 = 0x020F0B38;
            Cycles += ReadWordCycles(0x020B4414);
            ctx.R2 = 0x020F0B48;
            ctx.R1 = ctx.R0 << 25;
            result = ctx.R1 >> 30;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B43B6, true);
                goto L_020B43B6;
            }

            Cycles += FetchCycles(0x020B4380, 5, true);
            ctx.R3 = Word(ctx.R13 + 32u);
            ctx.R3 = Halfword(ctx.R3);
            ctx.R3 = ctx.R3 << 25;
            result = ctx.R3 >> 30;
            ctx.Z = result == 0u;
            ctx.R3 = result;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B43B6, true);
                goto L_020B43B6;
            }

            // Table field nonzero but caller's zero: the table field is cleared and FUN_020B392C
            // is called with the slot's two table words (the second plus 26), 64 and 14. The
            // deactivation path calls the same routine with offset 0 and 40.
            Cycles += FetchCycles(0x020B4380, 2, true) + FetchCycles(0x020B43A0, 10, true);
            ctx.R1 = 96u;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Write16(ctx.R4, (ushort) ctx.R0);
            Cycles += ReadWordCycles(0x020B4410);
            ctx.R0 = 0x020F0B38;
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Word(ctx.R0 + ctx.R1);
            ctx.R1 = Word(ctx.R2 + ctx.R1);
            ctx.R2 = 64u;
            lhs = ctx.R1;
            rhs = 26u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            result = 14u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R3 = result;
            Cycles += JumpCycles(0x020B392C, true);
            ctx.R14 = 0x020B43B5;
            PushActiveCall(0x020B43B4);
            Funcs.FUN_020B392C(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B43B4)) return;

            L_020B43B4:;
            Cycles += FetchCycles(0x020B43A0, 1, true);
            Cycles += JumpCycles(0x020B43F0, true);
            goto L_020B43F0;

            L_020B43B6:;
            Cycles += FetchCycles(0x020B43A0, 2, true);
            // R1 is the table field here. Nonzero means both fields are nonzero and nothing
            // changes; zero leads to a test of the caller's field.
            lhs = ctx.R1;
            rhs = 0u;
            result = lhs - rhs;
            ctx.Z = result == 0u;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B43F0, true);
                goto L_020B43F0;
            }

            Cycles += FetchCycles(0x020B43A0, 3, true) + FetchCycles(0x020B43C0, 2, true);
            ctx.R0 = Word(ctx.R13 + 32u);
            ctx.R0 = Halfword(ctx.R0);
            ctx.R0 = ctx.R0 << 25;
            result = ctx.R0 >> 30;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B43F0, true);
                goto L_020B43F0;
            }

            // Table field zero and caller's nonzero: the table field is set to 1 (bits 5-6
            // cleared, then 32 ORed in), not to the caller's value. FUN_020B3680 then runs with 4
            // in R3 if the caller's +16 halfword has bit value 32 set, otherwise with 2.
            Cycles += FetchCycles(0x020B43C0, 11, true);
            ctx.R1 = Halfword(ctx.R4);
            ctx.R0 = 96u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 32u;
            ctx.R1 = ctx.R1 | ctx.R0;
            Write16(ctx.R4, (ushort) ctx.R1);
            ctx.R1 = Word(ctx.R13 + 24u);
            ctx.R1 = Halfword(ctx.R1 + 16u);
            result = ctx.R0 & ctx.R1;
            ctx.Z = result == 0u;
            ctx.R0 = ctx.R13 + 108u;
            // Both outcomes meet at L_020B43EC with R1 and R2 loaded through the table bases in R6
            // and R2. FUN_020B3680 then runs and control continues at L_020B43F0.
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B43E4, true);
            } else {
                Cycles += FetchCycles(0x020B43C0, 3, true) + FetchCycles(0x020B43E0, 2, true);
                result = ctx.R5 << 2;
                ctx.C = (ctx.R5 & 0x40000000u) != 0u;
                ctx.R3 = result;
                ctx.R1 = Word(ctx.R6 + ctx.R3);
                ctx.R2 = Word(ctx.R2 + ctx.R3);
                result = 4u;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.R3 = result;
                Cycles += JumpCycles(0x020B43EC, true);
                goto L_020B43EC;
            }

            L_020B43E4:;
            Cycles += FetchCycles(0x020B43E0, 4, true);
            result = ctx.R5 << 2;
            ctx.C = (ctx.R5 & 0x40000000u) != 0u;
            ctx.R3 = result;
            ctx.R1 = Word(ctx.R6 + ctx.R3);
            ctx.R2 = Word(ctx.R2 + ctx.R3);
            result = 2u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R3 = result;

            L_020B43EC:;
            Cycles += FetchCycles(0x020B43E0, 2, true);
            Cycles += JumpCycles(0x020B3680, true);
            ctx.R14 = 0x020B43F1;
            PushActiveCall(0x020B43F0);
            Funcs.FUN_020B3680(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B43F0)) return;

            L_020B43F0:;
            Cycles += FetchCycles(0x020B43E0, 4, true);
            // Shared tail for every slot. When the table entry's flag is set after the steps
            // above, several fields are copied from the caller entry; when it is clear, the copy
            // is skipped.
            ctx.R0 = Halfword(ctx.R4);
            ctx.R0 = ctx.R0 << 31;
            result = ctx.R0 >> 31;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B44A8, true);
                goto L_020B44A8;
            }

            Cycles += FetchCycles(0x020B43E0, 4, true) + FetchCycles(0x020B4400, 3, true);
            // sp+16 holds the slot offset and sp+12 the caller entry address, both reread after
            // the FUN_020B4694 calls; R1 is the table base used at L_020B441C.
            ctx.R0 = 56u;
            ctx.R0 = ctx.R5 * ctx.R0;
            Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R7 + ctx.R0;
            Write32(ctx.R13 + 12u, ctx.R0);
            Cycles += ReadWordCycles(0x020B440C);
            ctx.R1 = 0x021A8048;
            Cycles += JumpCycles(0x020B441C, true);

            L_020B441C:;
            Cycles += FetchCycles(0x020B4400, 2, true) + FetchCycles(0x020B4420, 16, true);
            ctx.R0 = Word(ctx.R13 + 16u);
            // Keeps the top six bits of the table halfword at +2 and takes the low ten bits from
            // the caller's, since 0xFFFFFC00 >> 22 is 0x3FF. E.g. a table value of 0xA401 and a
            // caller value of 0x0123 give 0xA400 | 0x123 = 0xA523.
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R1 = Halfword(ctx.R6 + 2u);
            Cycles += ReadWordCycles(0x020B4674);
            ctx.R0 = 0xFFFFFC00u;
            ctx.R2 = ctx.R1;
            ctx.R1 = Word(ctx.R13 + 12u);
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R1 = Halfword(ctx.R1 + 2u);
            ctx.R0 = ctx.R0 >> 22;
            ctx.R1 = ctx.R1 << 22;
            ctx.R1 = ctx.R1 >> 22;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R6 + 2u, (ushort) ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            lhs = ctx.R0;
            rhs = 20u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B4694, true);
            ctx.R14 = 0x020B4441;
            PushActiveCall(0x020B4440);
            Funcs.FUN_020B4694(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4440)) return;

            L_020B4440:;
            Cycles += FetchCycles(0x020B4440, 10, true);
            // FUN_020B4694's results for caller + 20 and caller + 32 go to table + 24 and table +
            // 36, and the raw words at caller + 20 and caller + 32 go to table + 20 and table +
            // 32. sp+8 holds the caller entry address across the second call.
            Write32(ctx.R6 + 24u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R7 + ctx.R0;
            Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = Word(ctx.R0 + 20u);
            Write32(ctx.R6 + 20u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 12u);
            lhs = ctx.R0;
            rhs = 32u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B4694, true);
            ctx.R14 = 0x020B4455;
            PushActiveCall(0x020B4454);
            Funcs.FUN_020B4694(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4454)) return;

            L_020B4454:;
            Cycles += FetchCycles(0x020B4440, 6, true) + FetchCycles(0x020B4460, 16, true)
                      + FetchCycles(0x020B4480, 16, true) + FetchCycles(0x020B44A0, 4, true);
            Write32(ctx.R6 + 36u, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R0 = Word(ctx.R0 + 32u);
            Write32(ctx.R6 + 32u, ctx.R0);
            // The halfword at +18 is copied one nibble at a time (bits 0-3, 4-7, 8-11 and 12-15),
            // each with its own read-modify-write of the table halfword. After the fourth write it
            // equals the caller's halfword.
            ctx.R3 = Halfword(ctx.R6 + 18u);
            ctx.R0 = 15u;
            ctx.R3 = ctx.R3 & ~ctx.R0;
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = Halfword(ctx.R0 + 18u);
            ctx.R0 = ctx.R1 << 28;
            ctx.R2 = ctx.R0 >> 28;
            ctx.R0 = 15u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R3;
            Write16(ctx.R6 + 18u, (ushort) ctx.R0);
            ctx.R0 = Halfword(ctx.R6 + 18u);
            ctx.R2 = 240u;
            ctx.R0 = ctx.R0 & ~ctx.R2;
            ctx.R2 = ctx.R1 << 24;
            ctx.R2 = ctx.R2 >> 28;
            ctx.R2 = ctx.R2 << 28;
            ctx.R2 = ctx.R2 >> 24;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R6 + 18u, (ushort) ctx.R0);
            ctx.R2 = Halfword(ctx.R6 + 18u);
            Cycles += ReadWordCycles(0x020B4678);
            ctx.R0 = 0xFFFFF0FFu;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R2 = ctx.R1 << 20;
            ctx.R2 = ctx.R2 >> 28;
            ctx.R2 = ctx.R2 << 28;
            ctx.R2 = ctx.R2 >> 20;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write16(ctx.R6 + 18u, (ushort) ctx.R0);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 28;
            ctx.R1 = ctx.R1 << 28;
            ctx.R2 = Halfword(ctx.R6 + 18u);
            Cycles += ReadWordCycles(0x020B467C);
            ctx.R0 = 0xFFFF0FFFu;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write16(ctx.R6 + 18u, (ushort) ctx.R0);

            L_020B44A8:;
            Cycles += FetchCycles(0x020B44A0, 5, true);
            // Next step depends on the table's bits 5-6 field. A value of 1 copies caller + 48 and
            // caller + 44 into the table, 2 zeroes table words +52, +48 and +44, and any other
            // value leaves them alone.
            ctx.R0 = Halfword(ctx.R4);
            ctx.R0 = ctx.R0 << 25;
            ctx.R0 = ctx.R0 >> 30;
            result = ctx.R0 - 1u;
            ctx.Z = result == 0u;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B44C6, true);
            } else {
                Cycles += FetchCycles(0x020B44A0, 7, true) + FetchCycles(0x020B44C0, 3, true);
                ctx.R0 = 56u;
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R0 * ctx.R1;
                Cycles += ReadWordCycles(0x020B4680);
                ctx.R0 = 0x021A8048;
                ctx.R2 = ctx.R7 + ctx.R1;
                ctx.R1 = ctx.R0 + ctx.R1;
                // Copies the caller's word at +48 directly and loads the one at +44 for the shared
                // store at L_020B44DA.
                ctx.R0 = Word(ctx.R2 + 48u);
                Write32(ctx.R1 + 48u, ctx.R0);
                ctx.R0 = Word(ctx.R2 + 44u);
                Cycles += JumpCycles(0x020B44DA, true);
                goto L_020B44DA;
            }

            L_020B44C6:;
            Cycles += FetchCycles(0x020B44C0, 2, true);
            result = ctx.R0 - 2u;
            ctx.Z = result == 0u;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B44DC, true);
                goto L_020B44DC;
            }

            Cycles += FetchCycles(0x020B44C0, 8, true);
            ctx.R0 = 56u;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R0 * ctx.R1;
            Cycles += ReadWordCycles(0x020B4680);
            ctx.R0 = 0x021A8048;
            ctx.R1 = ctx.R0 + ctx.R1;
            // Field value 2: the words at +52 and +48 are zeroed here, and +44 at the shared
            // store, since R0 is 0.
            ctx.R0 = 0u;
            Write32(ctx.R1 + 52u, ctx.R0);
            Write32(ctx.R1 + 48u, ctx.R0);

            L_020B44DA:;
            Cycles += FetchCycles(0x020B44C0, 1, true);
            // Shared store, reached with R1 holding the table entry and R0 holding either the
            // caller's word at +44 or 0.
            Write32(ctx.R1 + 44u, ctx.R0);

            L_020B44DC:;
            Cycles += FetchCycles(0x020B44C0, 2, true) + FetchCycles(0x020B44E0, 1, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            // FUN_020B33F0, FUN_020B3484 and FUN_020B3504 run for every slot, flagged or not, each
            // with only the slot index.
            Cycles += JumpCycles(0x020B33F0, true);
            ctx.R14 = 0x020B44E3;
            PushActiveCall(0x020B44E2);
            Funcs.FUN_020B33F0(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B44E2)) return;

            L_020B44E2:;
            Cycles += FetchCycles(0x020B44E0, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B3484, true);
            ctx.R14 = 0x020B44E9;
            PushActiveCall(0x020B44E8);
            Funcs.FUN_020B3484(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B44E8)) return;

            L_020B44E8:;
            Cycles += FetchCycles(0x020B44E0, 3, true);
            lhs = ctx.R5;
            rhs = 0u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            Cycles += JumpCycles(0x020B3504, true);
            ctx.R14 = 0x020B44EF;
            PushActiveCall(0x020B44EE);
            Funcs.FUN_020B3504(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B44EE)) return;

            L_020B44EE:;
            Cycles += FetchCycles(0x020B44E0, 5, true);
            ctx.R0 = Halfword(ctx.R4);
            // R6 restarts at 0 and counts the slot objects used by the nibble loop. When the table
            // flag is clear, that loop is skipped and all twelve objects from index 0 are reset at
            // L_020B4628.
            ctx.R6 = 0u;
            ctx.R0 = ctx.R0 << 31;
            result = ctx.R0 >> 31;
            ctx.Z = result == 0u;
            ctx.R0 = result;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B44FA, true);
            } else {
                Cycles += FetchCycles(0x020B44E0, 1, true);
                Cycles += JumpCycles(0x020B4628, true);
                goto L_020B4628;
            }

            L_020B44FA:;
            Cycles += FetchCycles(0x020B44E0, 3, true) + FetchCycles(0x020B4500, 4, true);
            Cycles += ReadWordCycles(0x020B4684);
            // sp+60 is this slot's signed halfword from 0x020F0AF8, indexed by R5*2; R1 keeps R5*2
            // for the lookup in 0x020F0B20 further down.
            ctx.R0 = 0x020F0AF8;
            ctx.R1 = ctx.R5 << 1;
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
            Write32(ctx.R13 + 60u, ctx.R0);
            ctx.R0 = Halfword(ctx.R4 + 16u);
            // A nonzero halfword at table + 16 shifts the sp+60 value by 16. Even slots add 16 and
            // odd slots add 1 - 17 = -16 (wrapped to 0xFFFFFFF0), so a value of 100 becomes 116
            // for slot 0 and 84 for slot 1.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B451C, true);
                goto L_020B451C;
            }

            Cycles += FetchCycles(0x020B4500, 4, true);
            ctx.R2 = 1u;
            ctx.R0 = ctx.R5;
            result = ctx.R0 & ctx.R2;
            ctx.Z = result == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B4514, true);
            } else {
                Cycles += FetchCycles(0x020B4500, 2, true);
                ctx.R2 = ctx.R2 - 17u;
                Cycles += JumpCycles(0x020B4516, true);
                goto L_020B4516;
            }

            L_020B4514:;
            Cycles += FetchCycles(0x020B4500, 1, true);
            ctx.R2 = 16u;

            L_020B4516:;
            Cycles += FetchCycles(0x020B4500, 3, true);
            ctx.R0 = Word(ctx.R13 + 60u);
            ctx.R0 = ctx.R0 + ctx.R2;
            Write32(ctx.R13 + 60u, ctx.R0);

            L_020B451C:;
            Cycles += FetchCycles(0x020B4500, 2, true) + FetchCycles(0x020B4520, 16, true)
                      + FetchCycles(0x020B4540, 16, true) + FetchCycles(0x020B4560, 16, true);
            ctx.R0 = 56u;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R0 * ctx.R2;
            Cycles += ReadWordCycles(0x020B4680);
            ctx.R0 = 0x021A8048;
            ctx.R0 = ctx.R0 + ctx.R2;
            // The four nibbles of the table's halfword at +18 are unpacked, low nibble first, into
            // halfwords at sp+88, sp+90, sp+92 and sp+94, one count per pass of the loop at
            // L_020B4580. E.g. 0x2031 gives 1, 3, 0, 2.
            ctx.R0 = Halfword(ctx.R0 + 18u);
            ctx.R2 = ctx.R0 << 28;
            ctx.R3 = ctx.R2 >> 28;
            ctx.R2 = ctx.R13 + 88u;
            Write16(ctx.R2, (ushort) ctx.R3);
            ctx.R3 = ctx.R0 << 24;
            ctx.R3 = ctx.R3 >> 28;
            Write16(ctx.R2 + 2u, (ushort) ctx.R3);
            ctx.R3 = ctx.R0 << 20;
            ctx.R3 = ctx.R3 >> 28;
            ctx.R0 = ctx.R0 << 16;
            Write16(ctx.R2 + 4u, (ushort) ctx.R3);
            ctx.R0 = ctx.R0 >> 28;
            Write16(ctx.R2 + 6u, (ushort) ctx.R0);
            // sp+64 is the pass counter j, which runs from 0 to 3.
            ctx.R0 = 0u;
            Write32(ctx.R13 + 64u, ctx.R0);
            // The base of the object-pointer array, held at sp+56, uses a 48-byte step, 0x021A8048
            // + R5*48, unlike the 56-byte entry stride used elsewhere.
            ctx.R0 = 48u;
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R0 * ctx.R2;
            Cycles += ReadWordCycles(0x020B4680);
            ctx.R0 = 0x021A8048;
            ctx.R0 = ctx.R0 + ctx.R2;
            Write32(ctx.R13 + 56u, ctx.R0);
            Cycles += ReadWordCycles(0x020B4688);
            // sp+68 is the signed halfword at 0x020F0B20 + R5*2, added to every second argument
            // passed to FUN_02058BAC in the loop.
            ctx.R0 = 0x020F0B20;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 0u;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R13 + 68u, ctx.R0);
            // 249 << 2 is 996. The stores leave sp+84 and sp+80 at 1000 and sp+76 and sp+72 at
            // 1004, because the first stores of 996 to sp+76 and sp+72 are replaced at once. With
            // R4 = base + R6*4, offsets 996, 1000 and 1004 read the pointers for objects R6, R6+1
            // and R6+2.
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 + 4u;
            Write32(ctx.R13 + 84u, ctx.R0);
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R0 + 4u;
            Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            Write32(ctx.R13 + 76u, ctx.R0);
            ctx.R0 = ctx.R0 + 8u;
            Write32(ctx.R13 + 76u, ctx.R0);
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            Write32(ctx.R13 + 72u, ctx.R0);
            ctx.R0 = ctx.R0 + 8u;
            Write32(ctx.R13 + 72u, ctx.R0);

            // Pass loop head, run four times with j at sp+64; it polls for events on each pass.
            L_020B4580:;
            Cycles += FetchCycles(0x020B4580, 7, true);
            NoteBlock(ctx, 0x020B4580);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B4580);
            ctx.R0 = Word(ctx.R13 + 64u);
            ctx.R1 = ctx.R0 << 1;
            ctx.R0 = ctx.R13 + 88u;
            // Loads nibble j (the halfword at sp+88 + j*2) and keeps it at sp+4; a zero count
            // skips the pass without using any objects.
            ctx.R0 = Halfword(ctx.R0 + ctx.R1);
            Write32(ctx.R13 + 4u, ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) {
                Cycles += JumpCycles(0x020B461E, true);
                goto L_020B461E;
            }

            Cycles += FetchCycles(0x020B4580, 9, true) + FetchCycles(0x020B45A0, 2, true);
            ctx.R0 = Word(ctx.R13 + 56u);
            ctx.R1 = ctx.R6 << 2;
            // Each non-empty pass uses three consecutive objects, R6, R6+1 and R6+2, whatever its
            // count; R4 points at pointer R6 relative to the sp+56 base.
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = Word(ctx.R13 + 64u);
            // FUN_02070148 receives the first object's pointer, 0 and j + 26, so pass 0 passes 26
            // and pass 3 passes 29.
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            ctx.R1 = 0u;
            lhs = ctx.R2;
            rhs = 26u;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R2 = result;
            Cycles += JumpCycles(0x02070148, true);
            ctx.R14 = 0x020B45A5;
            PushActiveCall(0x020B45A4);
            Funcs.FUN_02070148(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45A4)) return;

            L_020B45A4:;
            Cycles += FetchCycles(0x020B45A0, 4, true);
            lhs = ctx.R6;
            rhs = 0u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 3u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            // FUN_020185E8 is called with the object index and 3, and its result r feeds the
            // FUN_02058BAC argument below. Each FUN_020185E8 call charges JumpCycles with false,
            // unlike the other calls in this function.
            Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x020B45AD;
            PushActiveCall(0x020B45AC);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45AC)) return;

            L_020B45AC:;
            Cycles += FetchCycles(0x020B45A0, 10, true) + FetchCycles(0x020B45C0, 2, true);
            // FUN_02058BAC's second argument is 5 * (R6 + r) plus the sp+68 value, computed as x +
            // (x << 2); e.g. R6 = 3 and r = 1 give 20 plus sp+68. R2 is the sp+60 value.
            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R6 + ctx.R1;
            ctx.R1 = ctx.R2 << 2;
            ctx.R0 = 249u;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = Word(ctx.R13 + 68u);
            ctx.R0 = ctx.R0 << 2;
            lhs = ctx.R2;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            ctx.R2 = Word(ctx.R13 + 60u);
            Cycles += JumpCycles(0x02058BAC, true);
            ctx.R14 = 0x020B45C5;
            PushActiveCall(0x020B45C4);
            Funcs.FUN_02058BAC(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45C4)) return;

            L_020B45C4:;
            Cycles += FetchCycles(0x020B45C0, 6, true);
            // The middle object (pointer at R4 + 1000) gets FUN_02070148 with 0 and the fixed
            // value 30. It then gets the same FUN_020185E8 and FUN_02058BAC sequence, using R6 +
            // 1.
            ctx.R0 = Word(ctx.R13 + 84u);
            ctx.R1 = 0u;
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            result = 30u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R2 = result;
            Cycles += JumpCycles(0x02070148, true);
            ctx.R14 = 0x020B45D1;
            PushActiveCall(0x020B45D0);
            Funcs.FUN_02070148(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45D0)) return;

            L_020B45D0:;
            Cycles += FetchCycles(0x020B45C0, 4, true);
            lhs = ctx.R6;
            rhs = 1u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 3u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x020B45D9;
            PushActiveCall(0x020B45D8);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45D8)) return;

            L_020B45D8:;
            Cycles += FetchCycles(0x020B45C0, 4, true) + FetchCycles(0x020B45E0, 8, true);
            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R6 + 1u;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = ctx.R2 << 2;
            ctx.R0 = Word(ctx.R13 + 80u);
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = Word(ctx.R13 + 68u);
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            lhs = ctx.R2;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R2 = Word(ctx.R13 + 60u);
            Cycles += JumpCycles(0x02058BAC, true);
            ctx.R14 = 0x020B45F1;
            PushActiveCall(0x020B45F0);
            Funcs.FUN_02058BAC(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45F0)) return;

            L_020B45F0:;
            Cycles += FetchCycles(0x020B45E0, 6, true);
            ctx.R0 = Word(ctx.R13 + 76u);
            // The third object (pointer at R4 + 1004) receives the nibble count from sp+4 as
            // FUN_02070148's third argument. It then gets the same FUN_020185E8 and FUN_02058BAC
            // pair, using R6 + 2.
            ctx.R2 = Word(ctx.R13 + 4u);
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            result = 0u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Cycles += JumpCycles(0x02070148, true);
            ctx.R14 = 0x020B45FD;
            PushActiveCall(0x020B45FC);
            Funcs.FUN_02070148(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B45FC)) return;

            L_020B45FC:;
            Cycles += FetchCycles(0x020B45E0, 2, true) + FetchCycles(0x020B4600, 2, true);
            lhs = ctx.R6;
            rhs = 2u;
            result = lhs + rhs;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R0 = result;
            result = 3u;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.R1 = result;
            Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x020B4605;
            PushActiveCall(0x020B4604);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B4604)) return;

            L_020B4604:;
            Cycles += FetchCycles(0x020B4600, 12, true);
            ctx.R1 = ctx.R0;
            ctx.R2 = ctx.R6 + 2u;
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = ctx.R2 << 2;
            ctx.R0 = Word(ctx.R13 + 72u);
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = Word(ctx.R13 + 68u);
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            lhs = ctx.R2;
            rhs = ctx.R1;
            result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R1 = result;
            ctx.R2 = Word(ctx.R13 + 60u);
            Cycles += JumpCycles(0x02058BAC, true);
            ctx.R14 = 0x020B461D;
            PushActiveCall(0x020B461C);
            Funcs.FUN_02058BAC(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B461C)) return;

            L_020B461C:;
            Cycles += FetchCycles(0x020B4600, 1, true);
            // Three objects are used per non-empty pass, and there are at most four passes, so R6
            // ends between 0 and 12.
            ctx.R6 = ctx.R6 + 3u;

            L_020B461E:;
            // Increments j and repeats while j < 4, as a signed compare (N != V); after the fourth
            // pass control falls into L_020B4628.
            Cycles += FetchCycles(0x020B4600, 1, true) + FetchCycles(0x020B4620, 4, true);
            ctx.R0 = Word(ctx.R13 + 64u);
            ctx.R0 = ctx.R0 + 1u;
            Write32(ctx.R13 + 64u, ctx.R0);
            lhs = ctx.R0;
            rhs = 4u;
            result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles(0x020B4580, true);
                goto L_020B4580;
            }

            // Every object from the current R6 up to index 11 has bits 8-9 of its first word set
            // to 2, using the mask 0xFFFFFCFF in R4 and R2 = 2 << 8 = 0x200. E.g. after two
            // non-empty passes R6 is 6, so objects 6 through 11 are changed.
            L_020B4628:;
            Cycles += FetchCycles(0x020B4620, 8, true);
            ctx.R0 = 48u;
            ctx.R2 = 2u;
            Cycles += ReadWordCycles(0x020B4680);
            ctx.R1 = 0x021A8048;
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R1 = ctx.R1 + ctx.R0;
            Cycles += ReadWordCycles(0x020B468C);
            ctx.R4 = 0xFFFFFCFFu;
            ctx.R2 = ctx.R2 << 8;
            Cycles += JumpCycles(0x020B464C, true);
            goto L_020B464C;

            // R3 is base + R6*4, and the pointer is loaded from offset 996, the same array the
            // pass loop used. R6 is incremented before the word at that pointer is rewritten.
            L_020B4638:;
            Cycles += FetchCycles(0x020B4620, 4, true) + FetchCycles(0x020B4640, 6, true);
            NoteBlock(ctx, 0x020B4638);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020B4638);
            ctx.R0 = ctx.R6 << 2;
            ctx.R3 = ctx.R1 + ctx.R0;
            ctx.R0 = 249u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Word(ctx.R3 + ctx.R0);
            ctx.R6 = ctx.R6 + 1u;
            ctx.R3 = Word(ctx.R0);
            ctx.R3 = ctx.R3 & ctx.R4;
            ctx.R3 = ctx.R3 | ctx.R2;
            Write32(ctx.R0, ctx.R3);

            L_020B464C:;
            Cycles += FetchCycles(0x020B4640, 2, true);
            // Signed compare against 12: the body runs while R6 < 12, so when R6 is already 12 no
            // object word is rewritten.
            lhs = ctx.R6;
            rhs = 12u;
            result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N != ctx.V) {
                Cycles += JumpCycles(0x020B4638, true);
                goto L_020B4638;
            }

            Cycles += FetchCycles(0x020B4640, 3, true);
            // Next slot: while R5 < 4 control returns to the loop head L_020B40DA, and after slot
            // 3 it continues to the finish at L_020B4658.
            ctx.R5 = ctx.R5 + 1u;
            lhs = ctx.R5;
            rhs = 4u;
            result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (ctx.N == ctx.V) {
                Cycles += JumpCycles(0x020B4658, true);
            } else {
                Cycles += FetchCycles(0x020B4640, 1, true);
                Cycles += JumpCycles(0x020B40DA, true);
                goto L_020B40DA;
            }

            L_020B4658:;
            Cycles += FetchCycles(0x020B4640, 4, true) + FetchCycles(0x020B4660, 2, true);
            // After all four slots, the word at 0x021A8020 + 36 is set to 1.
            Cycles += ReadWordCycles(0x020B4690);
            ctx.R0 = 0x021A8020;
            ctx.R1 = 1u;
            Write32(ctx.R0 + 36u, ctx.R1);
            // Tests the R1 value saved at sp+0 on entry. When it is zero, FUN_020249A8 is called
            // with R0 still holding that zero; otherwise the call is skipped.
            ctx.R0 = Word(ctx.R13);
            lhs = ctx.R0;
            rhs = 0u;
            result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(0x020B4668, true);
            } else {
                Cycles += FetchCycles(0x020B4660, 2, true);
                Cycles += JumpCycles(0x020249A8, true);
                ctx.R14 = 0x020B4669;
                PushActiveCall(0x020B4668);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();

                if (IsUnwinding && !TryResumeAt(0x020B4668)) return;
            }

            L_020B4668:;
            Cycles += FetchCycles(0x020B4660, 3, true);
            // The sp+108 block prepared by FUN_020B3FB4 at the start is passed to FUN_020B4A68.
            // This runs on every path except the early exit taken when the 0x021A80C8 + 96 word is
            // zero.
            ctx.R0 = ctx.R13 + 108u;
            Cycles += JumpCycles(0x020B4A68, true);
            ctx.R14 = 0x020B466F;
            PushActiveCall(0x020B466E);
            Funcs.FUN_020B4A68(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(0x020B466E)) return;

            L_020B466E:;
            // Epilogue: dropping the 120-byte local area puts R13 back on the saved-register
            // frame.
            Cycles += 1L + FetchCycles(0x020B4660, 2, true);
            ctx.R13 = ctx.R13 + 120u;
            uint frameBase = ctx.R13;
            // R3–R7 are restored from the offsets they were saved to, and the saved R14 is read as
            // the new program counter.
            ctx.R3 = Read32(frameBase);
            ctx.R4 = Read32(frameBase + 4u);
            ctx.R5 = Read32(frameBase + 8u);
            ctx.R6 = Read32(frameBase + 12u);
            ctx.R7 = Read32(frameBase + 16u);
            uint poppedPc = Read32(frameBase + 20u);
            Cycles -= SequentialSaving(frameBase, 6, false);
            ctx.R13 = frameBase + 24u;
            // Bit 0 of the popped address selects Thumb timing for the jump, and the same bit is
            // written to the CPSR at L_Exit.
            Cycles += JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
            uint target = poppedPc & ~1u;
            // Usual case: the popped address is the one this call was entered from, so the
            // function returns normally.
            if (target == returnAddress) goto L_Exit;
            // A popped address that names a label in this function continues at that label instead
            // of returning.
            switch (target) {
                case 0x020B40D2u: goto L_020B40D2;
                case 0x020B40DAu: goto L_020B40DA;
                case 0x020B4142u: goto L_020B4142;
                case 0x020B414Eu: goto L_020B414E;
                case 0x020B4150u: goto L_020B4150;
                case 0x020B422Cu: goto L_020B422C;
                case 0x020B4250u: goto L_020B4250;
                case 0x020B428Cu: goto L_020B428C;
                case 0x020B4292u: goto L_020B4292;
                case 0x020B42C4u: goto L_020B42C4;
                case 0x020B42F2u: goto L_020B42F2;
                case 0x020B42FEu: goto L_020B42FE;
                case 0x020B4308u: goto L_020B4308;
                case 0x020B432Au: goto L_020B432A;
                case 0x020B4336u: goto L_020B4336;
                case 0x020B4340u: goto L_020B4340;
                case 0x020B4350u: goto L_020B4350;
                case 0x020B4386u: goto L_020B4386;
                case 0x020B43B6u: goto L_020B43B6;
                case 0x020B43E4u: goto L_020B43E4;
                case 0x020B43ECu: goto L_020B43EC;
                case 0x020B43F0u: goto L_020B43F0;
                case 0x020B441Cu: goto L_020B441C;
                case 0x020B44A8u: goto L_020B44A8;
                case 0x020B44C6u: goto L_020B44C6;
                case 0x020B44DAu: goto L_020B44DA;
                case 0x020B44DCu: goto L_020B44DC;
                case 0x020B44FAu: goto L_020B44FA;
                case 0x020B4514u: goto L_020B4514;
                case 0x020B4516u: goto L_020B4516;
                case 0x020B451Cu: goto L_020B451C;
                case 0x020B4580u: goto L_020B4580;
                case 0x020B461Eu: goto L_020B461E;
                case 0x020B4628u: goto L_020B4628;
                case 0x020B4638u: goto L_020B4638;
                case 0x020B464Cu: goto L_020B464C;
                case 0x020B4658u: goto L_020B4658;
                case 0x020B4668u: goto L_020B4668;
                case 0x020B466Eu: goto L_020B466E;
            }
            // Any other address from 0x020B40C2 up to 0x020B4693 has no label to jump to and
            // raises JumpError; for lower addresses the unsigned subtraction wraps, so they fall
            // through. E.g. 0x020B4670 - 0x020B40C2 = 0x5AE < 0x5D2 throws, while 0x02000000 wraps
            // to a large value and does not.
            if (target - 0x020B40C2u < 0x5D2u) {
                throw JumpError("FUN_020B40C0", 0x020B4670u, poppedPc);
            }
            // A target outside this function is run through IndirectJump, and TailJump then
            // receives the link register captured before that jump together with the entry return
            // address.
            uint linkRegister = ctx.R14;
            IndirectJump(ctx, poppedPc);
            TailJump(ctx, linkRegister, returnAddress);

            L_Exit:;
            // CPSR bit 5 is replaced by bit 0 of the return address, and all other CPSR bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((poppedPc & 1u) << 5), 255);
        }
    }
}
