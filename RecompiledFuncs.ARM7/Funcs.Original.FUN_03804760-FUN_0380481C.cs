/*
 * Emulates a group of ARM7 Thumb routines on a RecompContext. Guest registers and the N, Z, C, V
 * flags live in ctx, and guest memory is reached through Memory and Loads. Each routine charges
 * Scheduler.Cycles and calls Recomp.HandleEvents once the count reaches NextEvent. FUN_03804760
 * checks a state word, then compares a stored threshold with a word read through a pointer; on
 * success it enters a loop where FUN_038047D0 and static_1_038047CA call each other until
 * FUN_037FEC48 returns zero. FUN_038047F0 and FUN_0380481C each keep their own two-word frame.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Pushes R3–R7 and LR as a 24-byte frame and never pops it itself. Its normal exits go
			/// through static_1_038047DE or FUN_038047D0, and each of those pops exactly those 24
			/// bytes and returns through the saved LR.
			/// </summary>
			public static void FUN_03804760(RecompContext ctx) {
				Recomp.NoteEntry(58738528u);
				// Holds the caller's return address with the Thumb bit cleared. It is passed to
				// TailJump on both exit paths.
				uint tm = ctx.R14 & 4294967294u;
				// While the runtime is resuming after an unwound call, the label after the
				// matching call is taken at once. This skips the prologue, so the frame already on
				// the guest stack is not pushed a second time.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(58738542u)) goto _resume_0;
					if (Recomp.TakePendingResume(58738568u)) goto _resume_1;
					if (Recomp.TakePendingResume(58738586u)) goto _resume_2;
					if (Recomp.TakePendingResume(58738598u)) goto _resume_3;
					if (Recomp.TakePendingResume(58738610u)) goto _resume_4;
				}
				// Charges the entry block's cycles and services due scheduler events before any
				// guest state is touched.
				Scheduler.Cycles += 14;
				Recomp.NoteBlock(ctx, 58738528u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738528u);
				// Example: with SP = 0x1000, the six words land at 0xFE8..0xFFC and SP ends at
				// 0xFE8. SequentialSaving is subtracted for the six-word burst.
				uint tn = ctx.R13;
				uint to = tn - 24u;
				Memory.Write32(to, ctx.R3);
				Memory.Write32(to + 4u, ctx.R4);
				Memory.Write32(to + 8u, ctx.R5);
				Memory.Write32(to + 12u, ctx.R6);
				Memory.Write32(to + 16u, ctx.R7);
				Memory.Write32(to + 20u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(to, 6);
				ctx.R13 = tn - 24u;
				// R5 keeps this pointer for the whole body. The word at R5+4 is tested here and
				// later set to 1, and any nonzero value here sends control straight to the early
				// exit.
				ctx.R5 = Loads.Word(58738660u);
				ctx.R0 = Loads.Word(ctx.R5 + 4u);
				uint _subResult = ctx.R0;					// imm : 0x00000000
				uint _subRHS = 0u;
				uint _subRes = _subResult - _subRHS;
				ctx.N = (int) _subRes < 0;
				ctx.Z = _subRes == 0;
				ctx.C = _subResult >= _subRHS; 
				ctx.V = (int) ((_subResult ^ _subRHS) & (_subResult ^ _subRes)) < 0;
				// Only a zero state word continues, and FUN_03803B78 must then return exactly 1,
				// or the routine exits.
				if (!ctx.Z) goto _L_038047de;
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738543u;
				Recomp.PushActiveCall(58738542u);
				Funcs.FUN_03803B78(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738542u)) return;
				_resume_0: 
				Scheduler.Cycles += 4;
				uint _subResult0 = ctx.R0;					// imm : 0x00000001
				uint _subRHS0 = 1u;
				uint _subRes0 = _subResult0 - _subRHS0;
				ctx.N = (int) _subRes0 < 0;
				ctx.Z = _subRes0 == 0;
				ctx.C = _subResult0 >= _subRHS0; 
				ctx.V = (int) ((_subResult0 ^ _subRHS0) & (_subResult0 ^ _subRes0)) < 0;
				if (!ctx.Z) goto _L_038047de;
				Scheduler.Cycles += 16;
				// R4 points to a second block whose word at +4 holds a threshold. R0 becomes
				// 0xFFFFFFFF by complementing zero, and an all-ones threshold takes the branch
				// that only stores a new threshold.
				ctx.R4 = Loads.Word(58738664u);
				ctx.R0 = 0u;
				ctx.R2 = Loads.Word(ctx.R4 + 4u);
				ctx.R0 = ~ctx.R0;
				uint _subResult1 = ctx.R2;
				uint _subRHS1 = ctx.R0;
				uint _subRes1 = _subResult1 - _subRHS1;
				ctx.Z = _subRes1 == 0;
				if (!ctx.Z) goto _L_03804786;
				// All-ones case: the word read through the fixed pointer, plus 10, is stored as
				// the new threshold, and the routine exits. Example: a value of 50 stores 60.
				Scheduler.Cycles += 14;
				ctx.R0 = Loads.Word(58738668u);
				ctx.R0 = Loads.Word(ctx.R0);
				uint _addResult = ctx.R0;					// imm : 0x0000000a
				uint _addRHS = 10u;
				uint _addRes = _addResult + _addRHS;
				ctx.N = (int) _addRes < 0;
				ctx.Z = _addRes == 0;
				ctx.C = _addRes < _addResult;
				ctx.V = (int) ((_addResult ^ _addRes) & (_addRHS ^ _addRes)) < 0;
				ctx.R0 = _addRes;
				Memory.Write32(ctx.R4 + 4u, ctx.R0);
				goto _L_038047de;
				_L_03804786:
				Scheduler.Cycles += 4;
				_resume_1: 
				Scheduler.Cycles += 12;
				// Unsigned compare of that word against the stored threshold. C is clear only on a
				// borrow, so a value below the threshold exits. Example: 50 against 40 has no
				// borrow and continues, storing 60; 30 against 40 borrows and exits.
				ctx.R1 = Loads.Word(58738668u);
				ctx.R0 = Loads.Word(ctx.R1);
				uint _subResult2 = ctx.R0;
				uint _subRHS2 = ctx.R2;
				uint _subRes2 = _subResult2 - _subRHS2;
				ctx.N = (int) _subRes2 < 0;
				ctx.Z = _subRes2 == 0;
				ctx.C = _subResult2 >= _subRHS2; 
				ctx.V = (int) ((_subResult2 ^ _subRHS2) & (_subResult2 ^ _subRes2)) < 0;
				if (!ctx.C) goto _L_038047de;
				// The word is read again through R1 instead of reusing R0, so the new threshold is
				// built from the value current at this point.
				Scheduler.Cycles += 12;
				ctx.R0 = Loads.Word(ctx.R1);
				uint _addResult0 = ctx.R0;					// imm : 0x0000000a
				uint _addRHS0 = 10u;
				uint _addRes0 = _addResult0 + _addRHS0;
				ctx.N = (int) _addRes0 < 0;
				ctx.Z = _addRes0 == 0;
				ctx.C = _addRes0 < _addResult0;
				ctx.V = (int) ((_addResult0 ^ _addRes0) & (_addRHS0 ^ _addRes0)) < 0;
				ctx.R0 = _addRes0;
				Memory.Write32(ctx.R4 + 4u, ctx.R0);
				Scheduler.Cycles += 4;
				ctx.R14 = 58738587u;
				Recomp.PushActiveCall(58738586u);
				Funcs.FUN_038046A8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738586u)) return;
				_resume_2: 
				Scheduler.Cycles += 4;
				uint _subResult3 = ctx.R0;					// imm : 0x00000000
				uint _subRHS3 = 0u;
				uint _subRes3 = _subResult3 - _subRHS3;
				ctx.Z = _subRes3 == 0;
				ctx.C = _subResult3 >= _subRHS3; 
				ctx.V = (int) ((_subResult3 ^ _subRHS3) & (_subResult3 ^ _subRes3)) < 0;
				// A zero result from FUN_038046A8 skips straight to clearing R4's first word. A
				// nonzero result first sets the state word at R5+4 to 1 and then calls
				// FUN_03803BC0.
				if (ctx.Z) goto _L_038047b0;
				Scheduler.Cycles += 8;
				uint _moveValue = 1u;
				ctx.N = (int) _moveValue < 0;
				ctx.Z = _moveValue == 0;
				ctx.R0 = _moveValue;
				Memory.Write32(ctx.R5 + 4u, ctx.R0);
				Scheduler.Cycles += 4;
				ctx.R14 = 58738599u;
				Recomp.PushActiveCall(58738598u);
				Funcs.FUN_03803BC0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738598u)) return;
				_resume_3: 
				Scheduler.Cycles += 8;
				// FUN_03803BC0 leaves a pointer in R0. A nonzero word at its +12 also leads to the
				// clearing step. A zero word there requires R4's first word to be zero as well, or
				// the routine exits.
				ctx.R0 = Loads.Word(ctx.R0 + 12u);
				uint _subResult4 = ctx.R0;					// imm : 0x00000000
				uint _subRHS4 = 0u;
				uint _subRes4 = _subResult4 - _subRHS4;
				ctx.Z = _subRes4 == 0;
				if (!ctx.Z) goto _L_038047b0;
				Scheduler.Cycles += 8;
				ctx.R0 = Loads.Word(ctx.R4);
				uint _subResult5 = ctx.R0;					// imm : 0x00000000
				uint _subRHS5 = 0u;
				uint _subRes5 = _subResult5 - _subRHS5;
				ctx.N = (int) _subRes5 < 0;
				ctx.Z = _subRes5 == 0;
				ctx.C = _subResult5 >= _subRHS5; 
				ctx.V = (int) ((_subResult5 ^ _subRHS5) & (_subResult5 ^ _subRes5)) < 0;
				if (!ctx.Z) goto _L_038047de;
				// _resume_4 is reached both here and from _L_038047b0, which only adds the 4-cycle
				// branch cost first.
				goto _resume_4;
				_L_038047b0:
				Scheduler.Cycles += 4;
				_resume_4: 
				Scheduler.Cycles += 20;
				// Clears the first word of the block that R4 pointed to, reloading its address
				// from the same fixed location R4 came from.
				ctx.R0 = Loads.Word(58738664u);
				ctx.R1 = 0u;
				Memory.Write32(ctx.R0, ctx.R1);
				// A zero state word exits here. Otherwise the loop runs with R4 = 14, R6 = 17 and
				// R7 = 0 as FUN_037FEC48's arguments, and R5 = 100 as FUN_037FB290's argument.
				ctx.R0 = Loads.Word(58738660u);
				ctx.R0 = Loads.Word(ctx.R0 + 4u);
				uint _subResult6 = ctx.R0;					// imm : 0x00000000
				uint _subRHS6 = 0u;
				uint _subRes6 = _subResult6 - _subRHS6;
				ctx.N = (int) _subRes6 < 0;
				ctx.Z = _subRes6 == 0;
				ctx.C = _subResult6 >= _subRHS6; 
				ctx.V = (int) ((_subResult6 ^ _subRHS6) & (_subResult6 ^ _subRes6)) < 0;
				if (ctx.Z) goto _L_038047de;
				Scheduler.Cycles += 10;
				ctx.R5 = 100u;
				ctx.R4 = 14u;
				ctx.R6 = 17u;
				uint _moveValue0 = ctx.R1;
				uint _addResult1 = _moveValue0;					// imm : 0x00000000
				uint _addRHS1 = 0u;
				uint _addRes1 = _addResult1 + _addRHS1;
				ctx.N = (int) _addRes1 < 0;
				ctx.Z = _addRes1 == 0;
				ctx.C = _addRes1 < _addResult1;
				ctx.V = (int) ((_addResult1 ^ _addRes1) & (_addRHS1 ^ _addRes1)) < 0;
				ctx.R7 = _addRes1;
				Scheduler.Cycles += 4;
				uint tr = ctx.R14;
				// FUN_038047D0 pops this routine's 24-byte frame when the loop finishes. The R14
				// read just before the call is what TailJump receives afterwards.
				Funcs.FUN_038047D0(ctx);
				Recomp.TailJump(ctx, tr, tm);
				return;
				_L_038047de:
				Scheduler.Cycles += 4;
				// Common early exit: static_1_038047DE pops the frame and returns without running
				// the loop.
				uint ts = ctx.R14;
				Funcs.static_1_038047DE(ctx);
				Recomp.TailJump(ctx, ts, tm);
			}
			/// <summary>
			/// Retry step of the loop. It passes R5 in R0 to FUN_037FB290, then re-enters
			/// FUN_038047D0 for another attempt with R4, R6 and R7 as they stand.
			/// </summary>
			public static void static_1_038047CA(RecompContext ctx) {
				Recomp.NoteEntry(58738634u);
				Scheduler.Cycles += 6;
				Recomp.NoteBlock(ctx, 58738634u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738634u);
				uint _addResult = ctx.R5;
				uint _addRHS = 0u;
				uint _addRes = _addResult + _addRHS;
				ctx.N = (int) _addRes < 0;
				ctx.Z = _addRes == 0;
				ctx.C = _addRes < _addResult;
				ctx.V = (int) ((_addResult ^ _addRes) & (_addRHS ^ _addRes)) < 0;
				ctx.R0 = _addRes;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738641u;
				Recomp.PushActiveCall(58738640u);
				Funcs.FUN_037FB290(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738640u)) return;
				Funcs.FUN_038047D0(ctx);
				return;
			}
			/// <summary>
			/// Loop head: calls FUN_037FEC48 with R0 = R4, R1 = R6 and R2 = R7. A nonzero result
			/// goes to static_1_038047CA, which calls back here, so the pair repeats until the
			/// result is zero. Only then is the 24-byte frame pushed by FUN_03804760 popped.
			/// </summary>
			public static void FUN_038047D0(RecompContext ctx) {
				Recomp.NoteEntry(58738640u);
				uint tm = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume && Recomp.TakePendingResume(58738650u)) goto _resume_0;
				Scheduler.Cycles += 10;
				Recomp.NoteBlock(ctx, 58738640u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738640u);
				ctx.R0 = ctx.R4;
				ctx.R1 = ctx.R6;
				uint _addResult = ctx.R7;
				uint _addRHS = 0u;
				uint _addRes = _addResult + _addRHS;
				ctx.N = (int) _addRes < 0;
				ctx.Z = _addRes == 0;
				ctx.C = _addRes < _addResult;
				ctx.V = (int) ((_addResult ^ _addRes) & (_addRHS ^ _addRes)) < 0;
				ctx.R2 = _addRes;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738651u;
				Recomp.PushActiveCall(58738650u);
				Funcs.FUN_037FEC48(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738650u)) return;
				_resume_0: 
				Scheduler.Cycles += 4;
				uint _subResult = ctx.R0;					// imm : 0x00000000
				uint _subRHS = 0u;
				uint _subRes = _subResult - _subRHS;
				ctx.N = (int) _subRes < 0;
				ctx.Z = _subRes == 0;
				ctx.C = _subResult >= _subRHS; 
				ctx.V = (int) ((_subResult ^ _subRHS) & (_subResult ^ _subRes)) < 0;
				if (!ctx.Z) goto _L_038047ca;
				Scheduler.Cycles += 10;
				// Pops five words, restoring R4–R7, then reads the saved LR slot into R3 as the
				// return target. The first R3 value is overwritten, and R13 ends 24 bytes higher
				// than on entry.
				uint ti = ctx.R13;
				uint tj = ti;
				ctx.R3 = Memory.Read32(tj);
				ctx.R4 = Memory.Read32(tj + 4u);
				ctx.R5 = Memory.Read32(tj + 8u);
				ctx.R6 = Memory.Read32(tj + 12u);
				ctx.R7 = Memory.Read32(tj + 16u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tj, 5);
				ctx.R13 = ti + 20u;
				uint tk = ctx.R13;
				uint tl = tk;
				ctx.R3 = Memory.Read32(tl);
				ctx.R13 = tk + 4u;
				uint tn = ctx.R3;
				Scheduler.Cycles += CPUTiming.JumpCycles(tn, (tn & 1u) != 0);
				// A target equal to the entry R14, ignoring the Thumb bit, returns normally. Any
				// other target is dispatched through IndirectJump and then TailJump.
				if ((tn & 4294967294u) != tm) {
					// A target inside the address range given here is reported with JumpError
					// instead of being dispatched.
					if ((tn & ~0x1u) >= 0x038047d2u && (tn & ~0x1u) < 0x038047e4u) throw Recomp.JumpError("FUN_038047D0", 0x038047e2u, tn);
					uint to = ctx.R14;
					Recomp.IndirectJump(ctx, tn);
					Recomp.TailJump(ctx, to, tm);
				}
				// Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address,
				// and all other bits are kept.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tn & 0x1u) << 5), 0xFF);
				return;
				_L_038047ca:
				Scheduler.Cycles += 4;
				uint tp = ctx.R14;
				Funcs.static_1_038047CA(ctx);
				Recomp.TailJump(ctx, tp, tm);
			}
			/// <summary>
			/// Early-exit epilogue for FUN_03804760, with the same 24-byte pop as FUN_038047D0.
			/// Example: with SP = 0xFE8, the words at 0xFE8..0xFF8 go to R3–R7, the word at 0xFFC
			/// becomes the return target, and SP ends at 0x1000.
			/// </summary>
			public static void static_1_038047DE(RecompContext ctx) {
				Recomp.NoteEntry(58738654u);
				uint tm = ctx.R14 & 4294967294u;
				Scheduler.Cycles += 10;
				Recomp.NoteBlock(ctx, 58738654u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738654u);
				uint tn = ctx.R13;
				uint to = tn;
				ctx.R3 = Memory.Read32(to);
				ctx.R4 = Memory.Read32(to + 4u);
				ctx.R5 = Memory.Read32(to + 8u);
				ctx.R6 = Memory.Read32(to + 12u);
				ctx.R7 = Memory.Read32(to + 16u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(to, 5);
				ctx.R13 = tn + 20u;
				uint tp = ctx.R13;
				uint tq = tp;
				ctx.R3 = Memory.Read32(tq);
				ctx.R13 = tp + 4u;
				uint ts = ctx.R3;
				Scheduler.Cycles += CPUTiming.JumpCycles(ts, (ts & 1u) != 0);
				if ((ts & 4294967294u) != tm) {
					if ((ts & ~0x1u) >= 0x038047e0u && (ts & ~0x1u) < 0x038047e4u) throw Recomp.JumpError("static_1_038047DE", 0x038047e2u, ts);
					uint tt = ctx.R14;
					Recomp.IndirectJump(ctx, ts);
					Recomp.TailJump(ctx, tt, tm);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
				return;
			}
			/// <summary>
			/// Pushes R3 and LR, then overwrites the saved-R3 slot with 0. It passes that slot's
			/// address in R0 to FUN_037FB2D0, with two fixed words in R1 and R2, so the callee
			/// receives a pointer to a zeroed local word.
			/// </summary>
			public static void FUN_038047F0(RecompContext ctx) {
				Recomp.NoteEntry(58738672u);
				uint tm = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(58738688u)) goto _resume_0;
					if (Recomp.TakePendingResume(58738692u)) goto _resume_1;
				}
				Scheduler.Cycles += 20;
				Recomp.NoteBlock(ctx, 58738672u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738672u);
				uint tn = ctx.R13;
				uint to = tn - 8u;
				Memory.Write32(to, ctx.R3);
				Memory.Write32(to + 4u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(to, 2);
				ctx.R13 = tn - 8u;
				uint _moveValue = 0u;
				ctx.N = (int) _moveValue < 0;
				ctx.Z = _moveValue == 0;
				ctx.R0 = _moveValue;
				Memory.Write32(ctx.R13, ctx.R0);
				ctx.R1 = Loads.Word(58738704u);
				ctx.R2 = Loads.Word(58738708u);
				ctx.R0 = ctx.R13;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738689u;
				Recomp.PushActiveCall(58738688u);
				Funcs.FUN_037FB2D0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738688u)) return;
				_resume_0: 
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738693u;
				Recomp.PushActiveCall(58738692u);
				Funcs.FUN_03804540(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738692u)) return;
				_resume_1: 
				Scheduler.Cycles += 16;
				ctx.R1 = Loads.Word(58738712u);
				// Stores the low 16 bits of FUN_03804540's R0 at offset 6 of the block addressed
				// by a fixed word. The ushort cast drops the upper bits; for example, 0x12345
				// stores 0x2345.
				Memory.Write16(ctx.R1 + 6u, (ushort) ctx.R0);
				// The first pop only steps over the local word. The second pop reads the saved LR
				// as the return target, which restores SP by 8 in total.
				uint tp = ctx.R13;
				uint tq = tp;
				ctx.R3 = Memory.Read32(tq);
				ctx.R13 = tp + 4u;
				uint ts = ctx.R13;
				uint tt = ts;
				ctx.R3 = Memory.Read32(tt);
				ctx.R13 = ts + 4u;
				uint tv = ctx.R3;
				Scheduler.Cycles += CPUTiming.JumpCycles(tv, (tv & 1u) != 0);
				if ((tv & 4294967294u) != tm) {
					// A target inside the address range given here raises JumpError instead of an
					// indirect jump.
					if ((tv & ~0x1u) >= 0x038047f2u && (tv & ~0x1u) < 0x0380480eu) throw Recomp.JumpError("FUN_038047F0", 0x0380480cu, tv);
					uint tw = ctx.R14;
					Recomp.IndirectJump(ctx, tv);
					Recomp.TailJump(ctx, tw, tm);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tv & 0x1u) << 5), 0xFF);
				return;
			}
			/// <summary>
			/// Returns 0 in R0 when the halfword at the block's start equals a fixed word.
			/// Otherwise it returns bit 1 of the byte at offset 5, calling FUN_03804850 first when
			/// that bit is clear and then reading the byte again.
			/// </summary>
			public static void FUN_0380481C(RecompContext ctx) {
				Recomp.NoteEntry(58738716u);
				uint tm = ctx.R14 & 4294967294u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(58738732u)) goto _resume_0;
					if (Recomp.TakePendingResume(58738744u)) goto _resume_1;
					if (Recomp.TakePendingResume(58738752u)) goto _resume_2;
				}
				Scheduler.Cycles += 18;
				Recomp.NoteBlock(ctx, 58738716u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58738716u);
				uint tn = ctx.R13;
				uint to = tn - 8u;
				Memory.Write32(to, ctx.R3);
				Memory.Write32(to + 4u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(to, 2);
				ctx.R13 = tn - 8u;
				ctx.R2 = Loads.Word(58738760u);
				ctx.R0 = Loads.Word(58738764u);
				ctx.R1 = Loads.Halfword(ctx.R2);
				uint _subResult = ctx.R1;
				uint _subRHS = ctx.R0;
				uint _subRes = _subResult - _subRHS;
				ctx.Z = _subRes == 0;
				ctx.C = _subResult >= _subRHS; 
				ctx.V = (int) ((_subResult ^ _subRHS) & (_subResult ^ _subRes)) < 0;
				// On equality, 0 is returned at once without touching the byte at offset 5.
				if (!ctx.Z) goto _L_0380482a;
				Scheduler.Cycles += 4;
				uint _moveValue = 0u;
				ctx.N = (int) _moveValue < 0;
				ctx.Z = _moveValue == 0;
				ctx.R0 = _moveValue;
				Scheduler.Cycles += 4;
				goto _resume_2;
				_L_0380482a:
				Scheduler.Cycles += 4;
				_resume_0: 
				Scheduler.Cycles += 10;
				// Shifting left by 30 and then right by 31 isolates bit 1 of the byte. Example:
				// 0x06 gives 0x80000000, then 1; 0x05 gives 0x40000000, then 0. C takes bit 0 of
				// the byte, which sits at bit 30 after the first shift.
				ctx.R0 = Memory.Read8(ctx.R2 + 5u);
				ctx.R0 = ctx.R0 << 30;
				uint _shiftOp = ctx.R0 >> 31;
				ctx.N = (int) _shiftOp < 0;
				ctx.Z = _shiftOp == 0;
				ctx.C = (ctx.R0 & 1u << 30) != 0;
				ctx.R0 = _shiftOp;
				// If the bit is already set, the call to FUN_03804850 is skipped.
				if (!ctx.Z) goto _L_03804836;
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 4;
				ctx.R14 = 58738745u;
				Recomp.PushActiveCall(58738744u);
				Funcs.FUN_03804850(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58738744u)) return;
				goto _resume_1;
				_L_03804836:
				Scheduler.Cycles += 4;
				_resume_1: 
				Scheduler.Cycles += 12;
				// The block address is reloaded and the bit is read again, so the result reflects
				// any change FUN_03804850 made to that byte.
				ctx.R0 = Loads.Word(58738760u);
				ctx.R0 = Memory.Read8(ctx.R0 + 5u);
				ctx.R0 = ctx.R0 << 30;
				uint _shiftOp0 = ctx.R0 >> 31;
				ctx.N = (int) _shiftOp0 < 0;
				ctx.Z = _shiftOp0 == 0;
				ctx.C = (ctx.R0 & 1u << 30) != 0;
				ctx.R0 = _shiftOp0;
				// Also reached from the equal-halfword path, with R0 already 0.
				_resume_2: 
				Scheduler.Cycles += 10;
				uint tp = ctx.R13;
				uint tq = tp;
				ctx.R3 = Memory.Read32(tq);
				ctx.R13 = tp + 4u;
				uint ts = ctx.R13;
				uint tt = ts;
				ctx.R3 = Memory.Read32(tt);
				ctx.R13 = ts + 4u;
				uint tu = ctx.R3;
				Scheduler.Cycles += CPUTiming.JumpCycles(tu, (tu & 1u) != 0);
				if ((tu & 4294967294u) != tm) {
					// A return target that is one of this routine's own resume points continues at
					// that label instead of leaving the routine.
					switch (tu & 4294967294u) {
					case 0x0380482cu: goto _resume_0;
					case 0x03804838u: goto _resume_1;
					case 0x03804840u: goto _resume_2;
					}
					if ((tu & ~0x1u) >= 0x0380481eu && (tu & ~0x1u) < 0x03804846u) throw Recomp.JumpError("FUN_0380481C", 0x03804844u, tu);
					uint tv = ctx.R14;
					Recomp.IndirectJump(ctx, tu);
					Recomp.TailJump(ctx, tv, tm);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tu & 0x1u) << 5), 0xFF);
				return;
			}
		}
	}
}
