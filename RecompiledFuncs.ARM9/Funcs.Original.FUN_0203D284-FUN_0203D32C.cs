/*
 * Five routines run fixed Thumb code paths on the register file in ctx. As they go they add to
 * Scheduler.Cycles and service events whenever the count reaches Scheduler.NextEvent at a block
 * start. FUN_0203D284 and FUN_0203D2B4 both fill a 16-byte stack buffer through FUN_0203C8C0 and
 * reduce fields of it to 0 or 1 in R0. FUN_0203D2E4 and FUN_0203D2F8 index records at a stride of
 * 598 bytes from 0x021A1B8C, and FUN_0203D32C compares R0 with 12. Each routine ends in one of
 * three ways: returning to the caller's R14, resuming at one of its own labels, or passing the
 * target to Recomp.IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns 1 in R0 only when the buffer from FUN_0203C8C0 holds a word above 2 (unsigned)
        /// at offset 4, a byte other than 11 at offset 2, and a byte other than 2 at offset 9;
        /// every other case yields 0. Example: word 3 with bytes 5 and 0 gives 1, while word 2
        /// gives 0 without reading either byte.
        /// </summary>
        public static void FUN_0203D284(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D284);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // target with it to choose between a plain return and a jump.
            uint savedTarget = ctx.R14 & ~1u;
            // When a resume is pending, control skips the prologue and re-enters at the label
            // whose address Recomp accepts, so each resumable point here needs a matching label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203D290)) goto nl_0203D290;
                if (Recomp.TakePendingResume(0x0203D298)) goto nl_0203D298;
                if (Recomp.TakePendingResume(0x0203D2A2)) goto nl_0203D2A2;
                if (Recomp.TakePendingResume(0x0203D2AC)) goto nl_0203D2AC;
                if (Recomp.TakePendingResume(0x0203D2AE)) goto nl_0203D2AE;
            }
            // Charges fetch cycles for the entry block, then services due events before any stack
            // writes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D280, 6, true);
            Recomp.NoteBlock(ctx, 0x0203D284);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D284);
            }
            // Pushes R3 and R14 as a pair, R3 at the lower address, matching the pop at
            // nl_0203D2AE that reads them back from the same offsets.
            uint spOrig = ctx.R13;
            uint spM = spOrig - 8u;
            Memory.Write32(spM, ctx.R3);
            Memory.Write32(spM + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spM, 2, true);
            ctx.R13 = spOrig - 8u;
            // Reserves 16 bytes of scratch; R0 is pointed at it below, so FUN_0203C8C0 gets the
            // buffer pointer in R0 and the incoming argument in R1.
            ctx.R13 -= 16u;
            // The argument moves to R1 as an add of zero so N and Z reflect it; C and V always end
            // false here.
            uint tmpR0 = ctx.R0;
            uint tmpR1 = 0u;
            uint tmpSum = tmpR0 + tmpR1;
            ctx.N = (int)tmpSum < 0;
            ctx.Z = tmpSum == 0u;
            ctx.C = tmpSum < tmpR0;
            ctx.V = (int)((tmpR0 ^ tmpSum) & (tmpR1 ^ tmpSum)) < 0;
            ctx.R1 = tmpSum;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
            // Return address 0x0203D290 with bit 0 set marks Thumb state for the callee's return.
            ctx.R14 = 0x0203D291;
            Recomp.PushActiveCall(0x0203D290);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            // If Recomp is unwinding and does not accept 0x0203D290 as the resume point, the rest
            // of this routine is abandoned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D290)) return;
            nl_0203D290:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D280, 3, true);
            {
                // Word at buffer offset 4 compared with 2; the branch below continues only on
                // unsigned higher (C set, Z clear), so 0, 1 and 2 go straight to the zero result.
                ctx.R0 = Word(ctx.R13 + 4);
                uint tmp = ctx.R0;
                uint rhs = 2u;
                uint val = tmp - rhs;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D298, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D280, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2AC, true);
                goto nl_0203D2AC;
            }
            nl_0203D298:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D280, 4, true);
            // R0 keeps the buffer base here, and the byte read at offset 9 below uses it as well.
            ctx.R0 = ctx.R13;
            // A byte at offset 2 equal to 11 yields 0.
            ctx.R1 = (uint)Memory.Read8(ctx.R0 + 2);
            {
                uint tmp = ctx.R1;
                uint rhs = 11u;
                uint val = tmp - rhs;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2A2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2AC, true);
                goto nl_0203D2AC;
            }
            nl_0203D2A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2A0, 3, true);
            // A byte at offset 9 equal to 2 yields 0; otherwise R0 becomes 1 and control skips the
            // zero store.
            ctx.R0 = (uint)Memory.Read8(ctx.R0 + 9);
            {
                uint tmp = ctx.R0;
                uint rhs = 2u;
                uint val = tmp - rhs;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2AC, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2A0, 2, true);
                uint val = 1u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2AE, true);
                goto nl_0203D2AE;
            }
            // Shared zero result for each failed check.
            nl_0203D2AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2A0, 1, true);
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }
            // Epilogue: releases the 16-byte buffer, restores R3 and takes the pushed R14 as the
            // return target.
            nl_0203D2AE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D2A0, 2, true);
            ctx.R13 += 16u;
            uint sp_0203D2AE = ctx.R13;
            uint spR_0203D2AE = sp_0203D2AE;
            ctx.R3 = Memory.Read32(spR_0203D2AE);
            uint target_0203D2B0 = Memory.Read32(spR_0203D2AE + 4);
            // The SequentialSaving amount for the two-word pop is subtracted, as for the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spR_0203D2AE, 2, false);
            ctx.R13 = sp_0203D2AE + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0203D2B0, (target_0203D2B0 & 1u) != 0);
            uint nextTarget_0203D2B0 = target_0203D2B0 & ~1u;
            // A target equal to the caller's address is a normal return; otherwise a target on one
            // of this routine's labels resumes there.
            if (nextTarget_0203D2B0 == savedTarget) goto done;
            uint tailMask_0203D2B0 = target_0203D2B0 & ~1u;
            if (tailMask_0203D2B0 <= 0x0203D2A2u) {
                if (tailMask_0203D2B0 == 0x0203D298u) goto nl_0203D298;
                if (tailMask_0203D2B0 == 0x0203D2A2u) goto nl_0203D2A2;
            } else {
                if (tailMask_0203D2B0 == 0x0203D2ACu) goto nl_0203D2AC;
                if (tailMask_0203D2B0 == 0x0203D2AEu) goto nl_0203D2AE;
            }
            // Targets from 0x0203D286 to 0x0203D2B1 that matched no label raise a jump error;
            // unsigned subtraction wraps lower addresses to large values so they fail the test.
            // Example: 0x0203D2B4 gives 0x2E, not below 0x2C, so it counts as an outside jump.
            if ((target_0203D2B0 & ~1u) - 0x0203D286u < 0x2Cu) throw Recomp.JumpError("FUN_0203D284", 0x0203D2B0, target_0203D2B0);
            {
                // Outside targets go through IndirectJump, then TailJump continues with the R14
                // read before that call and the caller's address.
                uint tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, target_0203D2B0);
                Recomp.TailJump(ctx, tailTarget, savedTarget);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped target, so an even target
            // clears Thumb state.
            done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0203D2B0 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Uses the same buffer fill as FUN_0203D284 with a different test. R0 becomes 0 if the
        /// word at offset 4 equals 1, or if the byte at offset 2 is 11, 17, 18 or 19; any other
        /// case gives 1.
        /// </summary>
        public static void FUN_0203D2B4(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D2B4);
            uint savedTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203D2C0)) goto nl_0203D2C0;
                if (Recomp.TakePendingResume(0x0203D2C6)) goto nl_0203D2C6;
                if (Recomp.TakePendingResume(0x0203D2CA)) goto nl_0203D2CA;
                if (Recomp.TakePendingResume(0x0203D2DC)) goto nl_0203D2DC;
                if (Recomp.TakePendingResume(0x0203D2DE)) goto nl_0203D2DE;
                if (Recomp.TakePendingResume(0x0203D2E0)) goto nl_0203D2E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2A0, 6, true);
            Recomp.NoteBlock(ctx, 0x0203D2B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D2B4);
            }
            uint spOrig = ctx.R13;
            uint spM = spOrig - 8u;
            Memory.Write32(spM, ctx.R3);
            Memory.Write32(spM + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spM, 2, true);
            ctx.R13 = spOrig - 8u;
            ctx.R13 -= 16u;
            uint tmpR0 = ctx.R0;
            uint tmpR1 = 0u;
            uint tmpSum = tmpR0 + tmpR1;
            ctx.N = (int)tmpSum < 0;
            ctx.Z = tmpSum == 0u;
            ctx.C = tmpSum < tmpR0;
            ctx.V = (int)((tmpR0 ^ tmpSum) & (tmpR1 ^ tmpSum)) < 0;
            ctx.R1 = tmpSum;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
            ctx.R14 = 0x0203D2C1;
            Recomp.PushActiveCall(0x0203D2C0);
            FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D2C0)) return;
            nl_0203D2C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 3, true);
            {
                ctx.R0 = Word(ctx.R13 + 4);
                uint tmp = ctx.R0;
                uint rhs = 1u;
                uint val = tmp - rhs;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            // A word at offset 4 other than 1 goes on to the byte check; exactly 1 falls into the
            // zero result.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2CA, true);
                goto nl_0203D2CA;
            }
            // Zero result block, also reached from nl_0203D2DC; as a block start it checks for due
            // events again.
            nl_0203D2C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 2, true);
            Recomp.NoteBlock(ctx, 0x0203D2C6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D2C6);
            }
            {
                uint val = 0u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2E0, true);
            goto nl_0203D2E0;
            nl_0203D2CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 4, true);
            ctx.R0 = ctx.R13;
            // The byte at offset 2 replaces the buffer pointer in R0; a value of 11 reaches the
            // zero result through nl_0203D2DC.
            ctx.R0 = (uint)Memory.Read8(ctx.R0 + 2);
            {
                uint tmp = ctx.R0;
                uint rhs = 11u;
                uint val = tmp - rhs;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2DC, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 5, true);
                // Adding 239 and keeping the low 8 bits subtracts 17 modulo 256. So 17, 18 and 19
                // map to 0, 1 and 2 and fall to zero, while 20 maps to 3 and 5 maps to 244, both
                // giving 1.
                ctx.R0 += 239u;
                ctx.R0 <<= 24;
                ctx.R0 >>= 24;
                {
                    uint tmp = ctx.R0;
                    uint rhs = 2u;
                    uint val = tmp - rhs;
                    ctx.Z = val == 0;
                    ctx.C = tmp >= rhs;
                    ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2DE, true);
                    goto nl_0203D2DE;
                }
            }
            // Only branches back to nl_0203D2C6 to share the zero result.
            nl_0203D2DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D2C6, true);
            goto nl_0203D2C6;
            nl_0203D2DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2C0, 1, true);
            {
                uint val = 1u;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }
            // Epilogue like FUN_0203D284's: frees the buffer, restores R3 and pops the return
            // target.
            nl_0203D2E0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D2E0, 2, true);
            ctx.R13 += 16u;
            uint sp_0203D2E0 = ctx.R13;
            uint spR_0203D2E0 = sp_0203D2E0;
            ctx.R3 = Memory.Read32(spR_0203D2E0);
            uint target_0203D2E2 = Memory.Read32(spR_0203D2E0 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spR_0203D2E0, 2, false);
            ctx.R13 = sp_0203D2E0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0203D2E2, (target_0203D2E2 & 1u) != 0);
            uint nextTarget_0203D2E2 = target_0203D2E2 & ~1u;
            // Return and in-routine dispatch follow FUN_0203D284, with a switch over the three
            // labels above 0x0203D2CA.
            if (nextTarget_0203D2E2 == savedTarget) goto done;
            uint tailMask_0203D2E2 = target_0203D2E2 & ~1u;
            if (tailMask_0203D2E2 <= 0x0203D2CAu) {
                if (tailMask_0203D2E2 == 0x0203D2C6u) goto nl_0203D2C6;
                if (tailMask_0203D2E2 == 0x0203D2CAu) goto nl_0203D2CA;
            } else {
                switch (tailMask_0203D2E2) {
                    case 0x0203D2DCu: goto nl_0203D2DC;
                    case 0x0203D2DEu: goto nl_0203D2DE;
                    case 0x0203D2E0u: goto nl_0203D2E0;
                }
            }
            // Unmatched targets from 0x0203D2B6 through 0x0203D2E3 raise a jump error.
            if ((target_0203D2E2 & ~1u) - 0x0203D2B6u < 0x2Eu) throw Recomp.JumpError("FUN_0203D2B4", 0x0203D2E2, target_0203D2E2);
            {
                uint tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, target_0203D2E2);
                Recomp.TailJump(ctx, tailTarget, savedTarget);
            }
            done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0203D2E2 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Returns in R0 the halfword at offset 34 of the record selected by R0, at a 598-byte
        /// stride from 0x021A1B8C. Example: R0 = 2 gives 0x021A1B8C + 1196 = 0x021A2038, so the
        /// read is at 0x021A205A.
        /// </summary>
        public static void FUN_0203D2E4(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D2E4);
            uint savedTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2E0, 6, true);
            Recomp.NoteBlock(ctx, 0x0203D2E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D2E4);
            }
            // Each constant load charges ReadWordCycles for its address in the routine before the
            // value is set.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D2F0);
            ctx.R1 = 598u;
            {
                // The product wraps modulo 2^32 for large R0.
                uint by = ctx.R0 * ctx.R1;
                ctx.R1 = by;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D2F4);
            ctx.R0 = 0x021A1B8Cu;
            {
                // Flag-setting add: N, Z, C and V are left as base plus offset produced them.
                uint left = ctx.R0;
                uint right = ctx.R1;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R0 = Halfword(ctx.R0 + 34u);
            // Nothing is pushed, so the return target is the live R14; a target other than the
            // caller's address is checked against this routine's 0x12-byte range and otherwise
            // jumped to.
            uint target_0203D2EE = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0203D2EE, (target_0203D2EE & 1u) != 0);
            uint nextTarget_0203D2EE = target_0203D2EE & ~1u;
            if (nextTarget_0203D2EE != savedTarget) {
                if ((target_0203D2EE & ~1u) - 0x0203D2E6u < 0x12u) throw Recomp.JumpError("FUN_0203D2E4", 0x0203D2EE, target_0203D2EE);
                {
                    uint tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0203D2EE);
                    Recomp.TailJump(ctx, tailTarget, savedTarget);
                }
            }
            // The T bit is taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Sums up to 14 byte values from the record selected by R0 (598-byte stride from
        /// 0x021A1B8C). For i from 0 to 13 it reads the byte at record offset 560 + 2i and, when
        /// that byte is nonzero, adds the byte at 561 + 2i to R0. Example: pairs (0,9) and (3,4)
        /// with all others zero give 4.
        /// </summary>
        public static void FUN_0203D2F8(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D2F8);
            uint savedTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203D30E)) goto nl_0203D30E;
                if (Recomp.TakePendingResume(0x0203D31C)) goto nl_0203D31C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D2E0, 4, true) + CPUTiming.FetchCycles(0x0203D300, 7, true);
            Recomp.NoteBlock(ctx, 0x0203D2F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D2F8);
            }
            // Saves R4, R5, R6 and R14 in ascending order; the pop at the end restores them from
            // the same offsets.
            uint spOrig = ctx.R13;
            uint spM = spOrig - 16u;
            Memory.Write32(spM, ctx.R4);
            Memory.Write32(spM + 4, ctx.R5);
            Memory.Write32(spM + 8, ctx.R6);
            Memory.Write32(spM + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spM, 4, true);
            ctx.R13 = spOrig - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D324);
            // R4 first holds the stride, then is reduced to 560, and R3 to 561: the in-record
            // offsets of the first tested byte and its added byte.
            ctx.R4 = 598u;
            ctx.R1 = ctx.R0;
            ctx.R3 = ctx.R4;
            {
                uint by = ctx.R4 * ctx.R1;
                ctx.R1 = by;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D328);
            // R2 becomes the record address, R0 the running total and R1 the loop index, all set
            // before the first pass.
            ctx.R2 = 0x021A1B8Cu;
            ctx.R0 = 0u;
            ctx.R2 += ctx.R1;
            ctx.R1 = 0u;
            ctx.R3 -= 37u;
            ctx.R4 -= 38u;
            nl_0203D30E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D300, 5, true);
            Recomp.NoteBlock(ctx, 0x0203D30E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D30E);
            }
            {
                // R5 = index * 2 and R6 = record + 2 * index, so pass i reads the pair at offsets
                // 560 + 2i and 561 + 2i.
                uint by = ctx.R1;
                uint shift = 1u;
                ctx.R5 = by << (int)shift;
            }
            ctx.R6 = ctx.R2 + ctx.R5;
            ctx.R5 = Memory.Read8(ctx.R6 + ctx.R4);
            {
                // Only Z is updated for the zero test; a zero tested byte skips the add.
                uint val = ctx.R5;
                ctx.Z = val == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D31C, true);
                goto nl_0203D31C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D300, 2, true);
            ctx.R5 = Memory.Read8(ctx.R6 + ctx.R3);
            // The total is not masked, so R0 can exceed 255; its maximum is 14 * 255 = 3570.
            ctx.R0 += ctx.R5;
            nl_0203D31C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D300, 2, true) + CPUTiming.FetchCycles(0x0203D320, 1, true);
            // The index is incremented and compared signed with 14. N != V (signed less than)
            // loops back, so passes run for indexes 0 to 13 and exit after the fourteenth.
            ctx.R1 += 1u;
            {
                uint tmp = ctx.R1;
                uint rhs = 0xEu;
                uint val = tmp - rhs;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.C = tmp >= rhs;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D30E, true);
                goto nl_0203D30E;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D320, 1, true);
            // Restores R4 to R6 and pops the return target; a target on either loop label
            // re-enters the loop, and other addresses from 0x0203D2FA to 0x0203D32B raise a jump
            // error.
            uint sp_0203D320 = ctx.R13;
            uint spR_0203D320 = sp_0203D320;
            ctx.R4 = Memory.Read32(spR_0203D320);
            ctx.R5 = Memory.Read32(spR_0203D320 + 4);
            ctx.R6 = Memory.Read32(spR_0203D320 + 8);
            uint target_0203D322 = Memory.Read32(spR_0203D320 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spR_0203D320, 4, false);
            ctx.R13 = sp_0203D320 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0203D322, (target_0203D322 & 1u) != 0);
            uint nextTarget_0203D322 = target_0203D322 & ~1u;
            if (nextTarget_0203D322 == savedTarget) goto done;
            uint tailMask_0203D322 = target_0203D322 & ~1u;
            if (tailMask_0203D322 == 0x0203D30Eu) goto nl_0203D30E;
            if (tailMask_0203D322 == 0x0203D31Cu) goto nl_0203D31C;
            if ((target_0203D322 & ~1u) - 0x0203D2FAu < 0x32u) throw Recomp.JumpError("FUN_0203D2F8", 0x0203D322, target_0203D322);
            {
                uint tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, target_0203D322);
                Recomp.TailJump(ctx, tailTarget, savedTarget);
            }
            done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Returns 1 in R0 when R0 is at least 12 as a signed value and 0 otherwise: 11 and -1 give
        /// 0, while 12 and 200 give 1.
        /// </summary>
        public static void FUN_0203D32C(RecompContext ctx) {
            Recomp.NoteEntry(0x0203D32C);
            uint savedTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203D334)) goto nl_0203D334;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D320, 3, true);
            Recomp.NoteBlock(ctx, 0x0203D32C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203D32C);
            }
            ctx.R1 = 0u;
            {
                // The signed comparison updates only N and V; Z and C keep their earlier values
                // until the add below.
                uint tmp = ctx.R0;
                uint rhs = 0xCu;
                uint val = tmp - rhs;
                ctx.N = (int)val < 0;
                ctx.V = (int)((tmp ^ rhs) & (tmp ^ val)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D334, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D320, 1, true);
                ctx.R1 = 1u;
            }
            nl_0203D334:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D320, 2, true);
            {
                // R0 is set by a flag-setting add of zero, which leaves Z set for a result of 0
                // and C and V clear.
                uint left = ctx.R1;
                uint right = 0u;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;
            }
            uint target_0203D336 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0203D336, (target_0203D336 & 1u) != 0);
            uint nextTarget_0203D336 = target_0203D336 & ~1u;
            // A return target of 0x0203D334 re-enters the result block; other targets from
            // 0x0203D32E to 0x0203D337 raise a jump error.
            if (nextTarget_0203D336 != savedTarget) {
                if (nextTarget_0203D336 == 0x0203D334u) goto nl_0203D334;
                if ((target_0203D336 & ~1u) - 0x0203D32Eu < 0xAu) throw Recomp.JumpError("FUN_0203D32C", 0x0203D336, target_0203D336);
                {
                    uint tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target_0203D336);
                    Recomp.TailJump(ctx, tailTarget, savedTarget);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
