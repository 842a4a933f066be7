/*
 * Two routines run ARM9 Thumb code against an emulated register context. They charge fetch and
 * memory cycles to Scheduler.Cycles and service scheduler events at block starts. FUN_0201C510
 * walks the entries of a table reached through the word at R0+8. It checks each entry with
 * FUN_0201E830, passing the incoming R1 plus 0x3C, and calls FUN_0201C42C for entries that pass
 * and have bit 0 of byte 3 clear. It returns 1 in R0 unless some check returned 0. FUN_0201C5AC
 * builds one 16-bit value from a word at R2+0x2C and the halfwords at R3, stores it at offset 0x1C
 * of each record picked by a list of index bytes, then sets bit 0 of the byte at R1+3. Both
 * functions save registers on the emulated stack, can resume at internal labels after an unwind,
 * and finish by dispatching on the return address.
 */
#pragma warning disable
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns 1 in R0 when every checked entry passed FUN_0201E830, and 0 otherwise; a zero
        /// incoming R1 makes every entry count as failed.
        /// </summary>
        public static void FUN_0201C510(RecompContext ctx) {
            Recomp.NoteEntry(0x0201C510);
            // The caller's return address is kept with the Thumb bit cleared because R14 is
            // overwritten by both calls below; the epilogue compares the popped PC with this value
            // to detect a plain return.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each internal label is offered to TakePendingResume in
            // turn, and the first one it accepts becomes the place where execution restarts,
            // skipping the prologue.
            if (Recomp.HasPendingResume) { { if (Recomp.TakePendingResume(0x0201C528)) { goto L_0201C528; } } { if (Recomp.TakePendingResume(0x0201C52A)) { goto L_0201C52A; } } { if (Recomp.TakePendingResume(0x0201C53E)) { goto L_0201C53E; } } { if (Recomp.TakePendingResume(0x0201C556)) { goto L_0201C556; } } { if (Recomp.TakePendingResume(0x0201C558)) { goto L_0201C558; } } { if (Recomp.TakePendingResume(0x0201C562)) { goto L_0201C562; } } { if (Recomp.TakePendingResume(0x0201C566)) { goto L_0201C566; } } { if (Recomp.TakePendingResume(0x0201C568)) { goto L_0201C568; } } { if (Recomp.TakePendingResume(0x0201C586)) { goto L_0201C586; } } { if (Recomp.TakePendingResume(0x0201C588)) { goto L_0201C588; } } { if (Recomp.TakePendingResume(0x0201C596)) { goto L_0201C596; } } { if (Recomp.TakePendingResume(0x0201C598)) { goto L_0201C598; } } { if (Recomp.TakePendingResume(0x0201C59C)) { goto L_0201C59C; } } { if (Recomp.TakePendingResume(0x0201C5A4)) { goto L_0201C5A4; } } }
            // Each block's fetch cost is added before its work runs, and JumpCycles is added on
            // every taken branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C500, 7, true);
            Recomp.NoteBlock(ctx, 0x0201C510);
            // Pending events are handled once the counter reaches NextEvent; the loop head
            // L_0201C53E repeats this check on every pass.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C510);
            }
            // Six words (R3 to R7, then R14) are stored below SP with the lowest register at the
            // lowest address; the saved R14 slot is what the epilogue loads as the return target.
            uint oldSP_00 = ctx.R13;
            uint writeBase_00 = (uint)(oldSP_00 - (6) * 4);
            Memory.Write32(writeBase_00 + 0x0, ctx.R3);
            Memory.Write32(writeBase_00 + 0x4, ctx.R4);
            Memory.Write32(writeBase_00 + 0x8, ctx.R5);
            Memory.Write32(writeBase_00 + 0xC, ctx.R6);
            Memory.Write32(writeBase_00 + 0x10, ctx.R7);
            Memory.Write32(writeBase_00 + 0x14, ctx.R14);
            // The amount SequentialSaving reports for the six consecutive stores is taken back off
            // the counter.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(writeBase_00, 6, true);
            ctx.R13 = oldSP_00 - (6) * 4;
            // Eight more bytes of locals: [SP] holds the result flag and [SP+4] the first argument
            // for FUN_0201E830.
            ctx.R13 = ctx.R13 - 0x8;
            // R6 keeps the incoming R1 for the whole loop.
            ctx.R6 = ctx.R1;
            // The result starts at 1 and is only cleared, at L_0201C598.
            ctx.R1 = 0x1;
            Memory.Write32(ctx.R13, ctx.R1);
            // R7 becomes R0 plus the word at R0+8, or 0 when R0 or that word is zero; e.g. R0 =
            // 0x02100000 with word 0x40 gives R7 = 0x02100040.
            uint op1_01 = ctx.R0;
            ctx.Z = op1_01 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C528, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C500, 1, true) + CPUTiming.FetchCycles(0x0201C520, 2, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0x8);
                uint op1_02 = ctx.R1;
                ctx.Z = op1_02 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C528, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C520, 2, true);
                    ctx.R7 = ctx.R0 + ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C52A, true);
                    goto L_0201C52A;
                }
            }
            L_0201C528:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C520, 1, true);
            ctx.R7 = 0x0;
            L_0201C52A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C520, 6, true);
            // R4 = R7 + halfword at R7 is the table header, the byte at R4+1 is the entry count
            // bounding the loop, and R5 is the entry index starting at 0.
            ctx.R0 = Loads.Halfword(ctx.R7);
            ctx.R5 = 0x0;
            ctx.R4 = ctx.R7 + ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R4 + 1);
            // Comparing with 0 always sets C, so the branch to the epilogue is taken only for a
            // zero count, which leaves the result at 1.
            uint op1_03 = ctx.R0;
            uint op2_03 = 0x0;
            uint res_03 = op1_03 - op2_03;
            ctx.N = unchecked((int)res_03) < 0;
            ctx.Z = res_03 == 0;
            ctx.C = op1_03 >= op2_03;
            ctx.V = (int)((op1_03 ^ op2_03) & (op1_03 ^ res_03)) < 0;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C5A4, true);
                goto L_0201C5A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C520, 4, true);
            // [SP+4] is written twice; only the second value, incoming R1 + 0x3C, remains, and it
            // is reloaded into R0 before each FUN_0201E830 call.
            ctx.R0 = ctx.R6;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = ctx.R0 + 0x3C;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            L_0201C53E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C520, 1, true) + CPUTiming.FetchCycles(0x0201C540, 1, true);
            Recomp.NoteBlock(ctx, 0x0201C53E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C53E);
            }
            // Entry lookup with a fixed 16-byte stride: R1 = R4 + h[R4+6], then R1 += h[R1+2],
            // then R1 += R5*16; e.g. 0x10, then 0x8, with R5 = 2 gives R4 + 0x38. A null R4 or an
            // index at or above the count gives R1 = 0.
            uint op1_04 = ctx.R4;
            ctx.Z = op1_04 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C556, true);
                goto L_0201C556;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C540, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 0x1);
            uint op1_05 = ctx.R5;
            uint op2_05 = ctx.R0;
            ctx.C = op1_05 >= op2_05;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C556, true);
                goto L_0201C556;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C540, 7, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x6);
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R1 + 0x2);
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R5 << 4;
            ctx.R1 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C558, true);
            goto L_0201C558;
            L_0201C556:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C540, 1, true);
            ctx.R1 = 0x0;
            L_0201C558:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C540, 2, true);
            // With R6 nonzero, FUN_0201E830 gets R0 = [SP+4] and R1 = the entry or 0; with R6 zero
            // the call is skipped and R3 = 0.
            uint op1_06 = ctx.R6;
            uint op2_06 = 0x0;
            uint res_06 = op1_06 - op2_06;
            ctx.N = unchecked((int)res_06) < 0;
            ctx.Z = res_06 == 0;
            ctx.C = op1_06 >= op2_06;
            ctx.V = (int)((op1_06 ^ op2_06) & (op1_06 ^ res_06)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C566, true);
                goto L_0201C566;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C540, 2, true) + CPUTiming.FetchCycles(0x0201C560, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E830, true);
            // R14 is set to the next instruction with bit 0 set for Thumb, and the call is
            // recorded on the active-call stack while it runs.
            ctx.R14 = 0x0201C563;
            Recomp.PushActiveCall(0x0201C562);
            Funcs.FUN_0201E830(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this function returns at once unless TryResumeAt
            // accepts this return site, in which case execution continues at L_0201C562.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C562)) {
                return;
            }
            L_0201C562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 2, true);
            // R3 holds the check result; zero sends the entry to L_0201C598, where the result is
            // cleared.
            ctx.R3 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C568, true);
            goto L_0201C568;
            L_0201C566:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 1, true);
            ctx.R3 = 0x0;
            L_0201C568:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 2, true);
            uint op1_07 = ctx.R3;
            ctx.Z = op1_07 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C598, true);
                goto L_0201C598;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 2, true);
            // The entry is recomputed with a variable stride: size = h[R4 + h[R4+6]], entries
            // start 4 bytes after that header, so R1 = R4 + h[R4+6] + 4 + R5*size; e.g. offset
            // 0x10, size 0xC, R5 = 2 gives R4 + 0x2C. A null R4 or an out-of-range index gives R1
            // = 0.
            uint op1_08 = ctx.R4;
            ctx.Z = op1_08 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C586, true);
                goto L_0201C586;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 0x1);
            uint op1_09 = ctx.R5;
            uint op2_09 = ctx.R0;
            ctx.C = op1_09 >= op2_09;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C586, true);
                goto L_0201C586;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C560, 5, true) + CPUTiming.FetchCycles(0x0201C580, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x6);
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R2 = ctx.R1 + 0x4;
            ctx.R1 = ctx.R0;
            uint _mul_op1_10 = ctx.R5;
            uint _mul_op2_10 = ctx.R1;
            uint _mul_res_10 = _mul_op1_10 * _mul_op2_10;
            ctx.R1 = _mul_res_10;
            ctx.R1 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C588, true);
            goto L_0201C588;
            L_0201C586:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 1, true);
            ctx.R1 = 0x0;
            L_0201C588:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 3, true);
            // Shifting the flag byte left by 31 keeps bit 0 alone; when it is set, FUN_0201C42C is
            // skipped for this entry.
            ctx.R2 = Memory.Read8(ctx.R1 + 0x3);
            uint _lsl_op_11 = ctx.R2;
            uint _lsl_amt_11 = 0x1F;
            uint _lsl_res_11 = _lsl_op_11 << (int)_lsl_amt_11;
            ctx.Z = _lsl_res_11 == 0;
            ctx.R2 = _lsl_res_11;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C59C, true);
                goto L_0201C59C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 4, true);
            // Arguments for FUN_0201C42C: R0 = R7, R1 = the entry, and R2 = R6 through an add of 0
            // that also sets flags; R3 still holds the FUN_0201E830 result.
            ctx.R0 = ctx.R7;
            uint op1_12 = ctx.R6;
            uint op2_12 = 0x0;
            uint res_12 = op1_12 + op2_12;
            uint _add_op1_12 = op1_12;
            uint _add_op2_12 = op2_12;
            uint _add_res_12 = res_12;
            ctx.N = unchecked((int)res_12) < 0;
            ctx.Z = res_12 == 0;
            ctx.C = res_12 < op1_12;
            ctx.V = (int)((_add_op1_12 ^ _add_res_12) & (_add_op2_12 ^ _add_res_12)) < 0;
            ctx.R2 = res_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C42C, true);
            // The call follows the same call and unwind steps as the FUN_0201E830 call, with
            // L_0201C596 as the return site.
            ctx.R14 = 0x0201C597;
            Recomp.PushActiveCall(0x0201C596);
            Funcs.FUN_0201C42C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C596)) {
                return;
            }
            L_0201C596:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C59C, true);
            goto L_0201C59C;
            // Reached when the check returned 0: the saved result becomes 0 and the loop moves on
            // to the next entry.
            L_0201C598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 2, true);
            ctx.R0 = 0x0;
            Memory.Write32(ctx.R13, ctx.R0);
            L_0201C59C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C580, 2, true) + CPUTiming.FetchCycles(0x0201C5A0, 2, true);
            // Loop step: the count byte is reread each pass, R5 is incremented, and the loop
            // repeats while R5 < count unsigned; with count 3 the body runs for R5 = 0, 1 and 2.
            ctx.R0 = Memory.Read8(ctx.R4 + 0x1);
            uint op1_13 = ctx.R5;
            uint op2_13 = 0x1;
            uint res_13 = op1_13 + op2_13;
            ctx.R5 = res_13;
            uint op1_14 = ctx.R5;
            uint op2_14 = ctx.R0;
            uint res_14 = op1_14 - op2_14;
            ctx.N = unchecked((int)res_14) < 0;
            ctx.Z = res_14 == 0;
            ctx.C = op1_14 >= op2_14;
            ctx.V = (int)((op1_14 ^ op2_14) & (op1_14 ^ res_14)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C53E, true);
                goto L_0201C53E;
            }
            L_0201C5A4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C5A0, 3, true);
            // R0 takes the flag from [SP], the locals are dropped, and the six saved words are
            // reloaded, the last one going to tmp_15 as the popped PC rather than to a register.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R13 = ctx.R13 + 0x8;
            uint oldSP_15 = ctx.R13;
            uint readBase_15 = (uint)(oldSP_15);
            ctx.R3 = Memory.Read32(readBase_15 + 0x0);
            ctx.R4 = Memory.Read32(readBase_15 + 0x4);
            ctx.R5 = Memory.Read32(readBase_15 + 0x8);
            ctx.R6 = Memory.Read32(readBase_15 + 0xC);
            ctx.R7 = Memory.Read32(readBase_15 + 0x10);
            uint tmp_15 = Memory.Read32(readBase_15 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(readBase_15, 6, false);
            ctx.R13 = oldSP_15 + 0x18;
            // A popped address equal to the entry R14 is a normal return through ReturnPoint.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_15, (tmp_15 & 1) != 0);
            if ((tmp_15 & ~1u) == returnAddress) {
                goto ReturnPoint;
            }
            // Any other popped address is dispatched: a known label here resumes there, any other
            // address inside this function's range raises JumpError, and outside addresses go
            // through IndirectJump and then TailJump toward the entry return address.
            switch (tmp_15 & ~1u) {
                case 0x0201C528:
                    goto L_0201C528;
                case 0x0201C52A:
                    goto L_0201C52A;
                case 0x0201C53E:
                    goto L_0201C53E;
                case 0x0201C556:
                    goto L_0201C556;
                case 0x0201C558:
                    goto L_0201C558;
                case 0x0201C566:
                    goto L_0201C566;
                case 0x0201C568:
                    goto L_0201C568;
                case 0x0201C586:
                    goto L_0201C586;
                case 0x0201C588:
                    goto L_0201C588;
                case 0x0201C598:
                    goto L_0201C598;
                case 0x0201C59C:
                    goto L_0201C59C;
                case 0x0201C5A4:
                    goto L_0201C5A4;
                default:
                    if ((tmp_15 & ~1u) >= 0x0201C512 && (tmp_15 & ~1u) < 0x0201C5AA) {
                        throw Recomp.JumpError(nameof(FUN_0201C510), 0x0201C5A8, tmp_15);
                    }
                    uint tr_15 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_15);
                    Recomp.TailJump(ctx, tr_15, returnAddress);
                    break;
            }
            // CPSR bit 5, the Thumb state bit, is copied from bit 0 of the return address. All
            // other bits are kept.
            ReturnPoint:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((tmp_15 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Writes a computed 16-bit value into offset 0x1C of records chosen by index bytes, then
        /// sets bit 0 of the byte at R1+3; R0 ends holding the incoming R1.
        /// </summary>
        public static void FUN_0201C5AC(RecompContext ctx) {
            Recomp.NoteEntry(0x0201C5AC);
            // The entry R14 is kept for the epilogue comparison; this function makes no calls and
            // never writes R14 itself.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume restarts at the first of these labels that TakePendingResume
            // accepts.
            if (Recomp.HasPendingResume) { { if (Recomp.TakePendingResume(0x0201C5D6)) { goto L_0201C5D6; } } { if (Recomp.TakePendingResume(0x0201C5E6)) { goto L_0201C5E6; } } { if (Recomp.TakePendingResume(0x0201C606)) { goto L_0201C606; } } { if (Recomp.TakePendingResume(0x0201C608)) { goto L_0201C608; } } { if (Recomp.TakePendingResume(0x0201C612)) { goto L_0201C612; } } { if (Recomp.TakePendingResume(0x0201C614)) { goto L_0201C614; } } { if (Recomp.TakePendingResume(0x0201C61E)) { goto L_0201C61E; } } }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5A0, 10, true) + CPUTiming.FetchCycles(0x0201C5C0, 7, true);
            Recomp.NoteBlock(ctx, 0x0201C5AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C5AC);
            }
            // Only R4 to R7 are saved, four words; the return goes through R14 rather than through
            // a stack slot.
            uint oldSP_00 = ctx.R13;
            uint writeBase_00 = (uint)(oldSP_00 - (4) * 4);
            Memory.Write32(writeBase_00 + 0x0, ctx.R4);
            Memory.Write32(writeBase_00 + 0x4, ctx.R5);
            Memory.Write32(writeBase_00 + 0x8, ctx.R6);
            Memory.Write32(writeBase_00 + 0xC, ctx.R7);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(writeBase_00, 4, true);
            ctx.R13 = oldSP_00 - (4) * 4;
            // R5 = low 16 bits of the word at R2+0x2C. The AND with 0x1FFFFFFF and the 16-bit
            // shifts that follow leave that value unchanged, so R2 ends as the same 16 bits.
            ctx.R2 = Loads.Word(ctx.R2 + 0x2C);
            ctx.R4 = ctx.R0;
            uint _lsl_op_00 = ctx.R2;
            uint _lsl_amt_00 = 0x10;
            uint _lsl_res_00 = _lsl_op_00 << (int)_lsl_amt_00;
            ctx.R2 = _lsl_res_00;
            ctx.R0 = ctx.R1;
            uint _lsr_op_01 = ctx.R2;
            uint _lsr_amt_01 = 0x10;
            uint _lsr_res_01 = unchecked((uint)_lsr_op_01 >> (int)_lsr_amt_01);
            ctx.R5 = _lsr_res_01;
            // This charges a word read at 0x0201C62C for the constant loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201C62C);
            ctx.R2 = 0x1FFFFFFF;
            ctx.R1 = Loads.Halfword(ctx.R0);
            uint _and_op1_02 = ctx.R2;
            uint _and_op2_02 = ctx.R5;
            uint _and_res_02 = _and_op1_02 & _and_op2_02;
            ctx.R2 = _and_res_02;
            uint _lsl_op_03 = ctx.R2;
            uint _lsl_amt_03 = 0x10;
            uint _lsl_res_03 = _lsl_op_03 << (int)_lsl_amt_03;
            ctx.R2 = _lsl_res_03;
            uint op1_04 = ctx.R4;
            uint op2_04 = ctx.R1;
            uint res_04 = op1_04 + op2_04;
            ctx.R1 = res_04;
            // R12 = R4 + h[incoming R1] is the start of the index-byte list walked by the loop; R0
            // now holds the incoming R1.
            ctx.R12 = ctx.R1;
            ctx.R5 = Loads.Halfword(ctx.R3 + 0x2);
            uint _lsr_op_05 = ctx.R2;
            uint _lsr_amt_05 = 0x10;
            uint _lsr_res_05 = unchecked((uint)_lsr_op_05 >> (int)_lsr_amt_05);
            ctx.R2 = _lsr_res_05;
            // R1 = h[R3] and R5 = h[R3+2]; bit 0 of the latter decides whether both values are
            // used as they are.
            ctx.R1 = Loads.Halfword(ctx.R3);
            uint _lsl_op_06 = ctx.R5;
            uint _lsl_amt_06 = 0x1F;
            uint _lsl_res_06 = _lsl_op_06 << (int)_lsl_amt_06;
            ctx.Z = _lsl_res_06 == 0;
            ctx.R5 = _lsl_res_06;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C5D6, true);
                goto L_0201C5D6;
            }
            // With bit 0 clear, R1 and R2 are both halved, since (x << 15) >> 16 equals x >> 1 for
            // a 16-bit x; e.g. 0x0101 becomes 0x0080.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5C0, 4, true);
            uint _lsl_op_07 = ctx.R1;
            uint _lsl_amt_07 = 0xF;
            uint _lsl_res_07 = _lsl_op_07 << (int)_lsl_amt_07;
            ctx.R1 = _lsl_res_07;
            uint _lsl_op_08 = ctx.R2;
            uint _lsl_amt_08 = 0xF;
            uint _lsl_res_08 = _lsl_op_08 << (int)_lsl_amt_08;
            ctx.R2 = _lsl_res_08;
            uint _lsr_op_09 = ctx.R1;
            uint _lsr_amt_09 = 0x10;
            uint _lsr_res_09 = unchecked((uint)_lsr_op_09 >> (int)_lsr_amt_09);
            ctx.R1 = _lsr_res_09;
            uint _lsr_op_10 = ctx.R2;
            uint _lsr_amt_10 = 0x10;
            uint _lsr_res_10 = unchecked((uint)_lsr_op_10 >> (int)_lsr_amt_10);
            ctx.R2 = _lsr_res_10;
            L_0201C5D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5C0, 4, true);
            // The count is the byte at R0+2; a zero count jumps straight to setting the flag bit
            // at L_0201C61E.
            ctx.R3 = Memory.Read8(ctx.R0 + 0x2);
            ctx.R5 = 0x0;
            uint op1_11 = ctx.R3;
            uint op2_11 = 0x0;
            uint res_11 = op1_11 - op2_11;
            ctx.Z = res_11 == 0;
            ctx.C = op1_11 >= op2_11;
            ctx.V = (int)((op1_11 ^ op2_11) & (op1_11 ^ res_11)) < 0;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C61E, true);
                goto L_0201C61E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5C0, 1, true) + CPUTiming.FetchCycles(0x0201C5E0, 3, true);
            // R7 = (R1 + R2) truncated to 16 bits is the value stored in every record; e.g. 0x9000
            // + 0x8000 gives 0x1000. R2 is then reused as R4 + 4.
            uint op1_12 = ctx.R1;
            uint op2_12 = ctx.R2;
            uint res_12 = op1_12 + op2_12;
            ctx.R1 = res_12;
            uint _lsl_op_13 = ctx.R1;
            uint _lsl_amt_13 = 0x10;
            uint _lsl_res_13 = _lsl_op_13 << (int)_lsl_amt_13;
            ctx.R1 = _lsl_res_13;
            uint op1_14 = ctx.R4;
            uint op2_14 = 0x4;
            uint res_14 = op1_14 + op2_14;
            ctx.R2 = res_14;
            uint _lsr_op_15 = ctx.R1;
            uint _lsr_amt_15 = 0x10;
            uint _lsr_res_15 = unchecked((uint)_lsr_op_15 >> (int)_lsr_amt_15);
            ctx.R7 = _lsr_res_15;
            L_0201C5E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5E0, 4, true);
            Recomp.NoteBlock(ctx, 0x0201C5E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0201C5E6);
            }
            // Each pass reads index byte R5 of the list at R12.
            ctx.R1 = ctx.R12;
            ctx.R3 = Memory.Read8(ctx.R1 + ctx.R5);
            // Record lookup: with R4 and R2 nonzero and the index below the byte at R4+5, entry =
            // R4 + 4 + h[R4+0xA] + 4 + index*size, where size is the halfword at R4 + 4 +
            // h[R4+0xA]; e.g. offset 0x8, size 0x10 and index 3 give R4 + 0x40.
            uint op1_16 = ctx.R4;
            ctx.Z = op1_16 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C612, true);
                goto L_0201C612;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5E0, 2, true);
            uint op1_17 = ctx.R2;
            ctx.Z = op1_17 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C606, true);
                goto L_0201C606;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5E0, 3, true);
            ctx.R1 = Memory.Read8(ctx.R4 + 0x5);
            uint op1_18 = ctx.R3;
            uint op2_18 = ctx.R1;
            ctx.C = op1_18 >= op2_18;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C606, true);
                goto L_0201C606;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C5E0, 4, true) + CPUTiming.FetchCycles(0x0201C600, 3, true);
            ctx.R6 = Loads.Halfword(ctx.R4 + 0xA);
            ctx.R1 = ctx.R2 + ctx.R6;
            ctx.R6 = Loads.Halfword(ctx.R2 + ctx.R6);
            ctx.R1 = ctx.R1 + 0x4;
            uint _mul_op1_19 = ctx.R6;
            uint _mul_op2_19 = ctx.R3;
            uint _mul_res_19 = _mul_op1_19 * _mul_op2_19;
            ctx.R3 = _mul_res_19;
            ctx.R1 = ctx.R1 + ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C608, true);
            goto L_0201C608;
            L_0201C606:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C600, 1, true);
            ctx.R1 = 0x0;
            L_0201C608:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C600, 2, true);
            // The word at the entry is an offset from R4 to the record; a failed lookup or a null
            // R4 leaves R1 = 0.
            uint op1_20 = ctx.R1;
            ctx.Z = op1_20 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C612, true);
                goto L_0201C612;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C600, 3, true);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R4 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C614, true);
            goto L_0201C614;
            L_0201C612:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C600, 1, true);
            ctx.R1 = 0x0;
            L_0201C614:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201C600, 5, true);
            // The value goes to offset 0x1C of the record; the count byte is then reread and the
            // loop repeats while the incremented R5 is below it, unsigned.
            Memory.Write16(ctx.R1 + 0x1C, (ushort)ctx.R7);
            ctx.R1 = Memory.Read8(ctx.R0 + 0x2);
            uint op1_21 = ctx.R5;
            uint op2_21 = 0x1;
            uint res_21 = op1_21 + op2_21;
            ctx.R5 = res_21;
            uint op1_22 = ctx.R5;
            uint op2_22 = ctx.R1;
            uint res_22 = op1_22 - op2_22;
            ctx.C = op1_22 >= op2_22;
            ctx.V = (int)((op1_22 ^ op2_22) & (op1_22 ^ res_22)) < 0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C5E6, true);
                goto L_0201C5E6;
            }
            L_0201C61E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201C600, 1, true) + CPUTiming.FetchCycles(0x0201C620, 5, true);
            // After the loop, or with a zero count, bit 0 of the byte at R0+3 is set and its other
            // bits are kept.
            ctx.R2 = Memory.Read8(ctx.R0 + 0x3);
            ctx.R1 = 0x1;
            uint op1_23 = ctx.R1;
            uint op2_23 = ctx.R2;
            uint res_23 = op1_23 | op2_23;
            ctx.N = unchecked((int)res_23) < 0;
            ctx.Z = res_23 == 0;
            ctx.R1 = res_23;
            Memory.Write8(ctx.R0 + 0x3, (byte)ctx.R1);
            // R4 to R7 are restored, and the return target is the current R14.
            uint oldSP_24 = ctx.R13;
            uint readBase_24 = (uint)(oldSP_24);
            ctx.R4 = Memory.Read32(readBase_24 + 0x0);
            ctx.R5 = Memory.Read32(readBase_24 + 0x4);
            ctx.R6 = Memory.Read32(readBase_24 + 0x8);
            ctx.R7 = Memory.Read32(readBase_24 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(readBase_24, 4, false);
            ctx.R13 = oldSP_24 + 0x10;
            uint tmp_24 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_24, (tmp_24 & 1) != 0);
            if ((tmp_24 & ~1u) == returnAddress) {
                goto ReturnPoint;
            }
            // Dispatch works as in FUN_0201C510, with the in-range test covering this function's
            // addresses.
            switch (tmp_24 & ~1u) {
                case 0x0201C5D6:
                    goto L_0201C5D6;
                case 0x0201C5E6:
                    goto L_0201C5E6;
                case 0x0201C606:
                    goto L_0201C606;
                case 0x0201C608:
                    goto L_0201C608;
                case 0x0201C612:
                    goto L_0201C612;
                case 0x0201C614:
                    goto L_0201C614;
                case 0x0201C61E:
                    goto L_0201C61E;
                default:
                    if ((tmp_24 & ~1u) >= 0x0201C5AE && (tmp_24 & ~1u) < 0x0201C630) {
                        throw Recomp.JumpError(nameof(FUN_0201C5AC), 0x0201C628, tmp_24);
                    }
                    uint tr_24 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_24);
                    Recomp.TailJump(ctx, tr_24, returnAddress);
                    break;
            }
            // Here bit 0 is taken from R14 directly, which holds the same value as tmp_24.
            ReturnPoint:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
