/*
 * Emulates a guest Thumb routine on the shared RecompContext. It pushes R1–R7 and LR as a 32-byte
 * frame, keeps the incoming R0–R3 in R5, R4, R6 and R7, and branches on the first word of the
 * structure R1 points to. When that word equals one of three constants, it fills an on-stack
 * record at SP+4 and calls a chain of helpers whose zero or nonzero results pick the later path;
 * otherwise it goes straight to FUN_020A8D40 and FUN_020B30B4. Three of the four epilogues return
 * 0 in R0 and the one after FUN_020A4174 returns 1. Each helper call is bracketed by
 * PushActiveCall/PopActiveCall and an unwinding check, and labelled sites can be re-entered
 * through the pending-resume checks at entry.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Guest addresses appear as decimal uints, labels are named after the address where
		/// execution picks up, and each odd value stored to R14 is its call site plus one, the
		/// Thumb-marked link the callee returns through.
		/// </summary>
		public static void FUN_020AFB18(RecompContext ctx) {
			NoteEntry(34274072u);
			// The caller's link with bit 0 cleared; each epilogue compares the popped return
			// target against it to choose between a plain return and an in-method or indirect
			// jump.
			uint returnAddress = ctx.R14 & ~1u;
			// When a resume is pending, the first TakePendingResume that claims one of these
			// twenty site addresses jumps straight to its label, skipping the prologue so the
			// frame already on the guest stack is reused; if none claims it, the method runs from
			// the start.
			if (HasPendingResume) {
				if (TakePendingResume(34274102u)) {
					goto resume_34274102u;
				}
				if (TakePendingResume(34274126u)) {
					goto resume_34274126u;
				}
				if (TakePendingResume(34274134u)) {
					goto resume_34274134u;
				}
				if (TakePendingResume(34274150u)) {
					goto resume_34274150u;
				}
				if (TakePendingResume(34274172u)) {
					goto resume_34274172u;
				}
				if (TakePendingResume(34274184u)) {
					goto resume_34274184u;
				}
				if (TakePendingResume(34274186u)) {
					goto resume_34274186u;
				}
				if (TakePendingResume(34274194u)) {
					goto resume_34274194u;
				}
				if (TakePendingResume(34274200u)) {
					goto resume_34274200u;
				}
				if (TakePendingResume(34274204u)) {
					goto resume_34274204u;
				}
				if (TakePendingResume(34274210u)) {
					goto resume_34274210u;
				}
				if (TakePendingResume(34274220u)) {
					goto resume_34274220u;
				}
				if (TakePendingResume(34274226u)) {
					goto resume_34274226u;
				}
				if (TakePendingResume(34274230u)) {
					goto resume_34274230u;
				}
				if (TakePendingResume(34274240u)) {
					goto resume_34274240u;
				}
				if (TakePendingResume(34274246u)) {
					goto resume_34274246u;
				}
				if (TakePendingResume(34274248u)) {
					goto resume_34274248u;
				}
				if (TakePendingResume(34274254u)) {
					goto resume_34274254u;
				}
				if (TakePendingResume(34274264u)) {
					goto resume_34274264u;
				}
				if (TakePendingResume(34274268u)) {
					goto resume_34274268u;
				}
			}
			// Charges the entry block's instruction fetches before any of its work; once the
			// running total reaches Scheduler.NextEvent, HandleEvents runs with this block's
			// address before the prologue executes.
			Scheduler.Cycles += CPUTiming.FetchCycles(34274048u, 4) + CPUTiming.FetchCycles(34274080u, 5);
			NoteBlock(ctx, 34274072u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 34274072u);
			}
			// Models push {r1-r7, lr}: eight words stored upward from SP−32, so with SP = 0x1000
			// the saved LR lands at 0x0FFC and the new SP is 0x0FE0. The slots at SP, SP+4 and
			// SP+8 are later reused as locals.
			uint newSP = ctx.R13;
			uint frame = newSP - 32;
			Memory.Write32(frame, ctx.R1);
			Memory.Write32(frame + 4, ctx.R2);
			Memory.Write32(frame + 8, ctx.R3);
			Memory.Write32(frame + 12, ctx.R4);
			Memory.Write32(frame + 16, ctx.R5);
			Memory.Write32(frame + 20, ctx.R6);
			Memory.Write32(frame + 24, ctx.R7);
			Memory.Write32(frame + 28, ctx.R14);
			// Credits back the sequential-access saving for the eight consecutive stores, after
			// they are written and before SP moves.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
			ctx.R13 = newSP - 32;
			// Incoming R0–R3 are parked in R5, R4, R6 and R7, which the called helpers preserve
			// under the ARM calling convention, so they survive every call below; R4 takes R1
			// before R1 is reused.
			ctx.R4 = ctx.R1;
			ctx.R5 = ctx.R0;
			// R1 now holds the first word of the structure the second argument points to; it is
			// compared with constants, charged as literal-pool reads, to pick the path.
			ctx.R1 = Word(ctx.R4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34274272u);
			ctx.R0 = 167772192u;
			ctx.R6 = ctx.R2;
			ctx.R7 = ctx.R3;
			// The compares model cmp: a match with the first constant or that constant plus 96
			// reaches resume_34274102u, a match with the third constant falls through to it as
			// well, and any other value branches to resume_34274248u.
			uint compare1 = ctx.R1 - ctx.R0;
			ctx.Z = compare1 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34274102u);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34274080u, 3);
				ctx.R0 += 96u;
				uint compare2 = ctx.R1 - ctx.R0;
				ctx.Z = compare2 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(34274102u);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(34274080u, 3);
					Scheduler.Cycles += CPUTiming.ReadWordCycles(34274276u);
					ctx.R0 = 167804928u;
					uint compare3 = ctx.R1 - ctx.R0;
					ctx.Z = compare3 == 0;
					if (!ctx.Z) {
						Scheduler.Cycles += CPUTiming.JumpCycles(34274248u);
						goto resume_34274248u;
					}
				}
			}
			resume_34274102u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274080u, 5) + CPUTiming.FetchCycles(34274112u, 3);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34274280u);
			// Fills the record that begins at SP+4: a constant at SP+4 and zero at SP+8. R0 is
			// zero after this, which matters if the test below skips ahead.
			ctx.R0 = 16777217u;
			ctx.R1 = Word(ctx.R4 + 4);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			// Loads the word at offset 24 of the object whose pointer sits at offset 4 of the R4
			// structure.
			ctx.R1 = Word(ctx.R1 + 24);
			uint testValue1 = ctx.R1;
			ctx.Z = testValue1 == 0;
			// When that word is zero, both FUN_020B0008 calls and FUN_020AFCAC are skipped; R0 is
			// still zero from the store above, so the test at resume_34274150u falls through to
			// the constant re-check instead of branching to resume_34274230u.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34274150u);
				goto resume_34274150u;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34274112u, 4);
				ctx.R0 = ctx.R5;
				// Models adds r1, r4, #0: with an addend of zero the sum equals the source, so C
				// and V always end false and only N and Z follow the value, e.g. source 0x80000000
				// gives N true, Z false.
				uint source1 = ctx.R4;
				uint addend1 = 0u;
				uint sum1 = source1 + addend1;
				ctx.N = (int)sum1 < 0;
				ctx.Z = sum1 == 0;
				ctx.C = sum1 < source1;
				ctx.V = (int)((source1 ^ sum1) & (addend1 ^ sum1)) < 0;
				ctx.R1 = sum1;
				Scheduler.Cycles += CPUTiming.JumpCycles(34275336u);
				// PushActiveCall records the call site so an unwind can later resume at the
				// matching label.
				ctx.R14 = 34274127u;
				PushActiveCall(34274126u);
				Funcs.FUN_020B0008(ctx);
				PopActiveCall();
				// If an unwind is in progress and TryResumeAt does not claim this site, the method
				// returns at once without popping its guest frame.
				if (IsUnwinding && !TryResumeAt(34274126u)) {
					return;
				}
			}
			resume_34274126u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274112u, 4);
			ctx.R0 = ctx.R5;
			uint source2 = ctx.R6;
			uint addend2 = 0u;
			uint sum2 = source2 + addend2;
			ctx.N = (int)sum2 < 0;
			ctx.Z = sum2 == 0;
			ctx.C = sum2 < source2;
			ctx.V = (int)((source2 ^ sum2) & (addend2 ^ sum2)) < 0;
			ctx.R1 = sum2;
			Scheduler.Cycles += CPUTiming.JumpCycles(34275336u);
			ctx.R14 = 34274135u;
			PushActiveCall(34274134u);
			Funcs.FUN_020B0008(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274134u)) {
				return;
			}
			resume_34274134u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274112u, 5) + CPUTiming.FetchCycles(34274144u, 3);
			// Stores a pointer to the SP+4 record in the word at SP, the stack-passed fifth
			// argument of FUN_020AFCAC; R0 to R3 carry the saved first argument, the pointer at
			// R4+4, 14 and 2.
			ctx.R0 = ctx.R13 + 4;
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R1 = Word(ctx.R4 + 4);
			uint source3 = ctx.R5;
			uint addend3 = 0u;
			uint sum3 = source3 + addend3;
			ctx.C = sum3 < source3;
			ctx.V = (int)((source3 ^ sum3) & (addend3 ^ sum3)) < 0;
			ctx.R0 = sum3;
			ctx.R2 = 14u;
			uint immediate1 = 2u;
			ctx.N = (int)immediate1 < 0;
			ctx.Z = immediate1 == 0;
			ctx.R3 = immediate1;
			Scheduler.Cycles += CPUTiming.JumpCycles(34274476u);
			ctx.R14 = 34274151u;
			PushActiveCall(34274150u);
			Funcs.FUN_020AFCAC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274150u)) {
				return;
			}
			resume_34274150u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274144u, 2);
			uint testValue2 = ctx.R0;
			ctx.Z = testValue2 == 0;
			// A nonzero R0 from FUN_020AFCAC sends control to resume_34274230u, the path that
			// returns 1.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34274230u);
				goto resume_34274230u;
			}
			// Re-reads the first word of the R4 structure; only the first of the three constants
			// continues to FUN_020AC2EC, the other two go to resume_34274204u.
			Scheduler.Cycles += CPUTiming.FetchCycles(34274144u, 4);
			ctx.R1 = Word(ctx.R4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34274272u);
			ctx.R0 = 167772192u;
			uint compare4 = ctx.R1 - ctx.R0;
			ctx.Z = compare4 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34274204u);
				goto resume_34274204u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34274144u, 5);
			ctx.R0 = Word(ctx.R4 + 4);
			uint source4 = ctx.R6;
			uint addend4 = 0u;
			uint sum4 = source4 + addend4;
			ctx.N = (int)sum4 < 0;
			ctx.Z = sum4 == 0;
			ctx.C = sum4 < source4;
			ctx.V = (int)((source4 ^ sum4) & (addend4 ^ sum4)) < 0;
			ctx.R1 = sum4;
			// The third argument is the SP+4 record, the same buffer FUN_020AFCAC was handed
			// through the stack slot.
			ctx.R2 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(34259692u);
			ctx.R14 = 34274173u;
			PushActiveCall(34274172u);
			Funcs.FUN_020AC2EC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274172u)) {
				return;
			}
			resume_34274172u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274144u, 2);
			uint testValue3 = ctx.R0;
			ctx.Z = testValue3 == 0;
			// A zero result goes to resume_34274186u, which returns 0; otherwise FUN_020AC11C runs
			// and control joins resume_34274230u.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34274186u);
				goto resume_34274186u;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34274176u, 4);
			ctx.R0 = Word(ctx.R4 + 4);
			uint source5 = ctx.R6;
			uint addend5 = 0u;
			uint sum5 = source5 + addend5;
			ctx.N = (int)sum5 < 0;
			ctx.Z = sum5 == 0;
			ctx.C = sum5 < source5;
			ctx.V = (int)((source5 ^ sum5) & (addend5 ^ sum5)) < 0;
			ctx.R1 = sum5;
			Scheduler.Cycles += CPUTiming.JumpCycles(34259228u);
			ctx.R14 = 34274185u;
			PushActiveCall(34274184u);
			Funcs.FUN_020AC11C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274184u)) {
				return;
			}
			resume_34274184u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274176u, 1);
			Scheduler.Cycles += CPUTiming.JumpCycles(34274230u);
			goto resume_34274230u;
			// Reached when FUN_020AC2EC returned zero; calls FUN_020B3200 with the saved first and
			// third arguments, then returns 0.
			resume_34274186u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274176u, 4);
			ctx.R0 = ctx.R5;
			uint source6 = ctx.R6;
			uint addend6 = 0u;
			uint sum6 = source6 + addend6;
			ctx.N = (int)sum6 < 0;
			ctx.Z = sum6 == 0;
			ctx.C = sum6 < source6;
			ctx.V = (int)((source6 ^ sum6) & (addend6 ^ sum6)) < 0;
			ctx.R1 = sum6;
			Scheduler.Cycles += CPUTiming.JumpCycles(34288128u);
			ctx.R14 = 34274195u;
			PushActiveCall(34274194u);
			Funcs.FUN_020B3200(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274194u)) {
				return;
			}
			// Passes the SP+4 record to FUN_020A414C; each path that started at resume_34274102u
			// makes this call before its epilogue.
			resume_34274194u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274176u, 3);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226508u);
			ctx.R14 = 34274201u;
			PushActiveCall(34274200u);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274200u)) {
				return;
			}
			resume_34274200u:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34274176u, 2);
			// R0 = 0 is the return value, so N ends false and Z true.
			uint result1 = (ctx.R0 = 0u);
			ctx.N = (int)result1 < 0;
			ctx.Z = result1 == 0;
			// Models pop {r1-r7, pc}: R1 to R3 come back from slots the body may have overwritten,
			// so they need not equal their entry values, and the eighth word becomes the jump
			// target.
			uint stackPointer1 = ctx.R13;
			uint address = stackPointer1;
			ctx.R1 = Memory.Read32(address);
			ctx.R2 = Memory.Read32(address + 4);
			ctx.R3 = Memory.Read32(address + 8);
			ctx.R4 = Memory.Read32(address + 12);
			ctx.R5 = Memory.Read32(address + 16);
			ctx.R6 = Memory.Read32(address + 20);
			ctx.R7 = Memory.Read32(address + 24);
			uint target1 = Memory.Read32(address + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, false);
			ctx.R13 = stackPointer1 + 32;
			Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
			// The usual case pops the caller's own link and skips this block; any other target is
			// matched against this method's labels first.
			if ((target1 & 0xFFFFFFFEu) != returnAddress) {
				switch (target1 & 0xFFFFFFFE) {
					case 34274102u:
						goto resume_34274102u;
					case 34274150u:
						goto resume_34274150u;
					case 34274186u:
						goto resume_34274186u;
					case 34274204u:
						goto resume_34274204u;
					case 34274230u:
						goto resume_34274230u;
					case 34274248u:
						goto resume_34274248u;
					case 34274268u:
						goto resume_34274268u;
				}
				// Unsigned subtraction makes this one range test: targets 34274074 to 34274291
				// that are not labels raise JumpError, e.g. 34274080 gives 6, while a target below
				// 34274074 wraps to a huge value and goes to IndirectJump.
				if ((target1 & 0xFFFFFFFEu) - 34274074u <= 217) {
					throw JumpError("FUN_020AFB18", 34274202u, target1);
				}
				// TailJump gets R14 as it stood before IndirectJump ran, together with this
				// method's own return address.
				uint returnAddress2 = ctx.R14;
				IndirectJump(ctx, target1);
				TailJump(ctx, returnAddress2, returnAddress);
			}
			// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, so the
			// caller continues in the instruction set its link value names.
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target1 & 1) << 5));
			return;
		// Reached from the re-check when the structure's first word is the second or third
		// constant and FUN_020AFCAC returned zero.
		resume_34274204u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274176u, 2) + CPUTiming.FetchCycles(34274208u, 1);
			uint source7 = ctx.R4;
			uint addend7 = 0u;
			uint sum7 = source7 + addend7;
			ctx.N = (int)sum7 < 0;
			ctx.Z = sum7 == 0;
			ctx.C = sum7 < source7;
			ctx.V = (int)((source7 ^ sum7) & (addend7 ^ sum7)) < 0;
			ctx.R0 = sum7;
			Scheduler.Cycles += CPUTiming.JumpCycles(34245952u);
			ctx.R14 = 34274211u;
			PushActiveCall(34274210u);
			Funcs.FUN_020A8D40(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274210u)) {
				return;
			}
			resume_34274210u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274208u, 5);
			// FUN_020A8D40's result becomes the third argument of FUN_020B30B4, with a literal
			// constant second and the saved first argument in R0.
			ctx.R2 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34274284u);
			ctx.R1 = 34645225u;
			uint source8 = ctx.R5;
			uint addend8 = 0u;
			uint sum8 = source8 + addend8;
			ctx.N = (int)sum8 < 0;
			ctx.Z = sum8 == 0;
			ctx.C = sum8 < source8;
			ctx.V = (int)((source8 ^ sum8) & (addend8 ^ sum8)) < 0;
			ctx.R0 = sum8;
			Scheduler.Cycles += CPUTiming.JumpCycles(34287796u);
			ctx.R14 = 34274221u;
			PushActiveCall(34274220u);
			Funcs.FUN_020B30B4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274220u)) {
				return;
			}
			resume_34274220u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274208u, 3);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226508u);
			ctx.R14 = 34274227u;
			PushActiveCall(34274226u);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274226u)) {
				return;
			}
			resume_34274226u:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34274208u, 2);
			// Returns 0 through the same pop and target dispatch as the first epilogue.
			uint result2 = (ctx.R0 = 0u);
			ctx.N = (int)result2 < 0;
			ctx.Z = result2 == 0;
			uint stackPointer2 = ctx.R13;
			uint address2 = stackPointer2;
			ctx.R1 = Memory.Read32(address2);
			ctx.R2 = Memory.Read32(address2 + 4);
			ctx.R3 = Memory.Read32(address2 + 8);
			ctx.R4 = Memory.Read32(address2 + 12);
			ctx.R5 = Memory.Read32(address2 + 16);
			ctx.R6 = Memory.Read32(address2 + 20);
			ctx.R7 = Memory.Read32(address2 + 24);
			uint target2 = Memory.Read32(address2 + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(address2, 8, false);
			ctx.R13 = stackPointer2 + 32;
			Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
			if ((target2 & 0xFFFFFFFEu) != returnAddress) {
				switch (target2 & 0xFFFFFFFE) {
					case 34274102u:
						goto resume_34274102u;
					case 34274150u:
						goto resume_34274150u;
					case 34274186u:
						goto resume_34274186u;
					case 34274204u:
						goto resume_34274204u;
					case 34274230u:
						goto resume_34274230u;
					case 34274248u:
						goto resume_34274248u;
					case 34274268u:
						goto resume_34274268u;
				}
				if ((target2 & 0xFFFFFFFEu) - 34274074u <= 217) {
					throw JumpError("FUN_020AFB18", 34274228u, target2);
				}
				uint returnAddress3 = ctx.R14;
				IndirectJump(ctx, target2);
				TailJump(ctx, returnAddress3, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target2 & 1) << 5));
			return;
		// Success path: R4 is repointed at the SP+4 record, dropping the structure pointer, and
		// R7, the fourth incoming argument, is passed with that record to FUN_020A4174.
		resume_34274230u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274208u, 5);
			ctx.R4 = ctx.R13 + 4;
			ctx.R0 = ctx.R7;
			uint source9 = ctx.R4;
			uint addend9 = 0u;
			uint sum9 = source9 + addend9;
			ctx.N = (int)sum9 < 0;
			ctx.Z = sum9 == 0;
			ctx.C = sum9 < source9;
			ctx.V = (int)((source9 ^ sum9) & (addend9 ^ sum9)) < 0;
			ctx.R1 = sum9;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226548u);
			ctx.R14 = 34274241u;
			PushActiveCall(34274240u);
			Funcs.FUN_020A4174(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274240u)) {
				return;
			}
			// Passes the record to FUN_020A414C, then falls into the epilogue that returns 1.
			resume_34274240u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274240u, 3);
			uint source10 = ctx.R4;
			uint addend10 = 0u;
			uint sum10 = source10 + addend10;
			ctx.N = (int)sum10 < 0;
			ctx.Z = sum10 == 0;
			ctx.C = sum10 < source10;
			ctx.V = (int)((source10 ^ sum10) & (addend10 ^ sum10)) < 0;
			ctx.R0 = sum10;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226508u);
			ctx.R14 = 34274247u;
			PushActiveCall(34274246u);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274246u)) {
				return;
			}
			resume_34274246u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274240u, 1);
			Scheduler.Cycles += CPUTiming.JumpCycles(34274268u);
			goto resume_34274268u;
			// Reached when the first word matched none of the three constants: no record is built,
			// FUN_020A414C is not called here, and the literal at 34274288 supplies a different
			// constant from the one used after resume_34274210u.
			resume_34274248u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274240u, 3);
			uint source11 = ctx.R4;
			uint addend11 = 0u;
			uint sum11 = source11 + addend11;
			ctx.N = (int)sum11 < 0;
			ctx.Z = sum11 == 0;
			ctx.C = sum11 < source11;
			ctx.V = (int)((source11 ^ sum11) & (addend11 ^ sum11)) < 0;
			ctx.R0 = sum11;
			Scheduler.Cycles += CPUTiming.JumpCycles(34245952u);
			ctx.R14 = 34274255u;
			PushActiveCall(34274254u);
			Funcs.FUN_020A8D40(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274254u)) {
				return;
			}
			resume_34274254u:
			Scheduler.Cycles += CPUTiming.FetchCycles(34274240u, 5);
			ctx.R2 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34274288u);
			ctx.R1 = 34645254u;
			uint source12 = ctx.R5;
			uint addend12 = 0u;
			uint sum12 = source12 + addend12;
			ctx.N = (int)sum12 < 0;
			ctx.Z = sum12 == 0;
			ctx.C = sum12 < source12;
			ctx.V = (int)((source12 ^ sum12) & (addend12 ^ sum12)) < 0;
			ctx.R0 = sum12;
			Scheduler.Cycles += CPUTiming.JumpCycles(34287796u);
			ctx.R14 = 34274265u;
			PushActiveCall(34274264u);
			Funcs.FUN_020B30B4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34274264u)) {
				return;
			}
			resume_34274264u:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34274240u, 2);
			// Returns 0; no record was built on this path, so nothing is passed to FUN_020A414C
			// first.
			uint result3 = (ctx.R0 = 0u);
			ctx.N = (int)result3 < 0;
			ctx.Z = result3 == 0;
			uint stackPointer3 = ctx.R13;
			uint address3 = stackPointer3;
			ctx.R1 = Memory.Read32(address3);
			ctx.R2 = Memory.Read32(address3 + 4);
			ctx.R3 = Memory.Read32(address3 + 8);
			ctx.R4 = Memory.Read32(address3 + 12);
			ctx.R5 = Memory.Read32(address3 + 16);
			ctx.R6 = Memory.Read32(address3 + 20);
			ctx.R7 = Memory.Read32(address3 + 24);
			uint target3 = Memory.Read32(address3 + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(address3, 8, false);
			ctx.R13 = stackPointer3 + 32;
			Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
			if ((target3 & 0xFFFFFFFEu) != returnAddress) {
				switch (target3 & 0xFFFFFFFE) {
					case 34274102u:
						goto resume_34274102u;
					case 34274150u:
						goto resume_34274150u;
					case 34274186u:
						goto resume_34274186u;
					case 34274204u:
						goto resume_34274204u;
					case 34274230u:
						goto resume_34274230u;
					case 34274248u:
						goto resume_34274248u;
					case 34274268u:
						goto resume_34274268u;
				}
				if ((target3 & 0xFFFFFFFEu) - 34274074u <= 217) {
					throw JumpError("FUN_020AFB18", 34274266u, target3);
				}
				uint returnAddress4 = ctx.R14;
				IndirectJump(ctx, target3);
				TailJump(ctx, returnAddress4, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target3 & 1) << 5));
			return;
		resume_34274268u:
			uint target4;
			// Loop form of the return-1 epilogue: a popped target equal to this label's own
			// address re-runs it with continue, the same effect as jumping to its own label.
			while (true) {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34274240u, 2);
				uint result4 = 1u;
				ctx.N = (int)result4 < 0;
				ctx.Z = result4 == 0;
				ctx.R0 = result4;
				uint stackPointer4 = ctx.R13;
				uint address4 = stackPointer4;
				ctx.R1 = Memory.Read32(address4);
				ctx.R2 = Memory.Read32(address4 + 4);
				ctx.R3 = Memory.Read32(address4 + 8);
				ctx.R4 = Memory.Read32(address4 + 12);
				ctx.R5 = Memory.Read32(address4 + 16);
				ctx.R6 = Memory.Read32(address4 + 20);
				ctx.R7 = Memory.Read32(address4 + 24);
				target4 = Memory.Read32(address4 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(address4, 8, false);
				ctx.R13 = stackPointer4 + 32;
				Scheduler.Cycles += CPUTiming.JumpCycles(target4, (target4 & 1) != 0);
				// break leaves with target4 set so the Thumb bit is written below; the break after
				// TailJump reaches the same write.
				if ((target4 & 0xFFFFFFFEu) == returnAddress) {
					break;
				}
				switch (target4 & 0xFFFFFFFE) {
					case 34274102u:
						goto resume_34274102u;
					case 34274150u:
						goto resume_34274150u;
					case 34274186u:
						goto resume_34274186u;
					case 34274204u:
						goto resume_34274204u;
					case 34274230u:
						goto resume_34274230u;
					case 34274248u:
						goto resume_34274248u;
					case 34274268u:
						continue;
				}
				if ((target4 & 0xFFFFFFFEu) - 34274074u <= 217) {
					throw JumpError("FUN_020AFB18", 34274270u, target4);
				}
				uint returnAddress5 = ctx.R14;
				IndirectJump(ctx, target4);
				TailJump(ctx, returnAddress5, returnAddress);
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target4 & 1) << 5));
		}
	}
}
