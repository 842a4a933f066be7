/*
 * Runs the Thumb routine at 0x020ACCA0 against a RecompContext. R1 and R2 point to two structures:
 * their words at offset 0 select a branch, and their words at offset 4 are the operands. R0 is
 * passed through to several helpers, and R3 points to a result word. When the offset-0 words are
 * equal, a ladder of signed constant comparisons chooses a handler. When they differ, a bit-26
 * test and a few fixed values choose one. Most handlers store 0, 1, 0xFFFFFFFF, a difference or a
 * helper's result through R3 and return 1, while the two that call FUN_020B322C return 0 without
 * storing. Every call is bracketed by PushActiveCall/PopActiveCall, and the label after it is a
 * resume point reachable from the pending-resume dispatch at entry. Every exit pops the eight
 * words pushed at entry and either returns, continues at an internal label, or hands off to
 * IndirectJump and TailJump, depending on the popped address.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		// FUN_020ACCA0 @ 0x020ACCA0
		public static void FUN_020ACCA0(RecompContext ctx) {
			// Notes entry into 0x20ACCA0 before the resume dispatch, so it is recorded both on a
			// fresh call and on a re-entry that resumes partway through the body.
			Recomp.NoteEntry(0x20acca0);
			// Entry LR with bit 0 cleared. Each exit compares the popped return address (also
			// masked) against it: a match is an ordinary return to the caller, and a mismatch goes
			// through the label switch. Example: an entry LR of 0x20A0001 gives 0x20A0000, and a
			// popped 0x20A0001 then counts as a plain return.
			var base_reg_value = ctx.R14 & ~1u;
			// Scratch shared by all blocks: lhs, rhs and result hold ALU operands while flags are
			// derived, sp_tmp and sp_new hold the stack pointer around the push and the pops, and
			// ret_addr and ret_lr carry the popped address and LR into the non-local return path.
			uint lhs, rhs, result, sp_tmp, sp_new, ret_addr, ret_lr;
			// A pending resume means execution is continuing after a call that unwound. Each
			// TakePendingResume tests one saved address and jumps to its label, so every label
			// placed after a call must be listed here; if none matches, control falls through and
			// the routine runs from its prologue.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x20accb4)) goto L0x020accb4;
				if (Recomp.TakePendingResume(0x20accc4)) goto L0x020accc4;
				if (Recomp.TakePendingResume(0x20acce8)) goto L0x020acce8;
				if (Recomp.TakePendingResume(0x20accf0)) goto L0x020accf0;
				if (Recomp.TakePendingResume(0x20acd00)) goto L0x020acd00;
				if (Recomp.TakePendingResume(0x20acd08)) goto L0x020acd08;
				if (Recomp.TakePendingResume(0x20acd12)) goto L0x020acd12;
				if (Recomp.TakePendingResume(0x20acd1a)) goto L0x020acd1a;
				if (Recomp.TakePendingResume(0x20acd1e)) goto L0x020acd1e;
				if (Recomp.TakePendingResume(0x20acd2c)) goto L0x020acd2c;
				if (Recomp.TakePendingResume(0x20acd30)) goto L0x020acd30;
				if (Recomp.TakePendingResume(0x20acd38)) goto L0x020acd38;
				if (Recomp.TakePendingResume(0x20acd40)) goto L0x020acd40;
				if (Recomp.TakePendingResume(0x20acd42)) goto L0x020acd42;
				if (Recomp.TakePendingResume(0x20acd4a)) goto L0x020acd4a;
				if (Recomp.TakePendingResume(0x20acd4e)) goto L0x020acd4e;
				if (Recomp.TakePendingResume(0x20acd5e)) goto L0x020acd5e;
				if (Recomp.TakePendingResume(0x20acd66)) goto L0x020acd66;
				if (Recomp.TakePendingResume(0x20acd76)) goto L0x020acd76;
				if (Recomp.TakePendingResume(0x20acd7a)) goto L0x020acd7a;
				if (Recomp.TakePendingResume(0x20acd88)) goto L0x020acd88;
				if (Recomp.TakePendingResume(0x20acd8a)) goto L0x020acd8a;
				if (Recomp.TakePendingResume(0x20acd92)) goto L0x020acd92;
				if (Recomp.TakePendingResume(0x20acd96)) goto L0x020acd96;
				if (Recomp.TakePendingResume(0x20acda8)) goto L0x020acda8;
				if (Recomp.TakePendingResume(0x20acdae)) goto L0x020acdae;
				if (Recomp.TakePendingResume(0x20acdb2)) goto L0x020acdb2;
				if (Recomp.TakePendingResume(0x20acdbc)) goto L0x020acdbc;
				if (Recomp.TakePendingResume(0x20acdc0)) goto L0x020acdc0;
				if (Recomp.TakePendingResume(0x20acde4)) goto L0x020acde4;
				if (Recomp.TakePendingResume(0x20acdea)) goto L0x020acdea;
				if (Recomp.TakePendingResume(0x20acdf4)) goto L0x020acdf4;
				if (Recomp.TakePendingResume(0x20acdfa)) goto L0x020acdfa;
				if (Recomp.TakePendingResume(0x20ace00)) goto L0x020ace00;
				if (Recomp.TakePendingResume(0x20ace0c)) goto L0x020ace0c;
				if (Recomp.TakePendingResume(0x20ace12)) goto L0x020ace12;
				if (Recomp.TakePendingResume(0x20ace1a)) goto L0x020ace1a;
				if (Recomp.TakePendingResume(0x20ace22)) goto L0x020ace22;
				if (Recomp.TakePendingResume(0x20ace2c)) goto L0x020ace2c;
				if (Recomp.TakePendingResume(0x20ace32)) goto L0x020ace32;
				if (Recomp.TakePendingResume(0x20ace3a)) goto L0x020ace3a;
				if (Recomp.TakePendingResume(0x20ace46)) goto L0x020ace46;
				if (Recomp.TakePendingResume(0x20ace4c)) goto L0x020ace4c;
				if (Recomp.TakePendingResume(0x20ace5c)) goto L0x020ace5c;
				if (Recomp.TakePendingResume(0x20ace66)) goto L0x020ace66;
				if (Recomp.TakePendingResume(0x20ace70)) goto L0x020ace70;
			}
			// Charges FetchCycles for the entry block, notes the block, and runs scheduler events
			// once Cycles has reached NextEvent, all before the prologue writes to memory.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acca0, 9, true);
			Recomp.NoteBlock(ctx, 0x20acca0);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20acca0);
			// Push of R1–R7 and LR as eight words in the 0x20 bytes below SP, with R1 at the
			// lowest address and LR at sp+28. The slots at sp, sp+4 and sp+8 later double as
			// locals, and each exit pops them back into R1–R3, so those registers come back
			// holding the locals rather than the caller's values.
			sp_tmp = ctx.R13;
			sp_new = sp_tmp - 0x20u;
			Memory.Write32(sp_new, ctx.R1);
			Memory.Write32(sp_new + 4, ctx.R2);
			Memory.Write32(sp_new + 8, ctx.R3);
			Memory.Write32(sp_new + 12, ctx.R4);
			Memory.Write32(sp_new + 16, ctx.R5);
			Memory.Write32(sp_new + 20, ctx.R6);
			Memory.Write32(sp_new + 24, ctx.R7);
			Memory.Write32(sp_new + 28, ctx.R14);
			// Adjusts Scheduler.Cycles by the SequentialSaving amount for the 8-word burst at
			// sp_new; each pop makes the same call with false.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, true);
			// SP is lowered only after the stores; each exit raises it by the same 0x20 after
			// reading the eight words back.
			ctx.R13 = sp_tmp - 0x20u;
			// R5 and R6 keep the two structure pointers, R7 keeps the incoming R0 for
			// FUN_020B0008, FUN_020AFCAC and FUN_020B322C, and R4 keeps the result pointer from
			// R3. R5 and R6 are later overwritten by their own offset-4 words on the bit-26 paths
			// only.
			ctx.R5 = ctx.R1;
			ctx.R6 = ctx.R2;
			// The offset-0 words go into R1 and R2 and stay there for every constant comparison
			// that follows, including the bit-26 tests at 0x20ACDC0.
			ctx.R1 = Loads.Word(ctx.R5);
			ctx.R2 = Loads.Word(ctx.R6);
			ctx.R7 = ctx.R0;
			ctx.R4 = ctx.R3;
			// Only Z is derived because only equality is tested here. Equal offset-0 words
			// continue at 0x20ACCB4, and different ones jump to 0x20ACDC0.
			result = ctx.R1 - ctx.R2;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20accb4, true);
			} else {
				// Different offset-0 words: one more fetch plus the branch cost is charged before
				// jumping to the bit-26 checks.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acca0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acdc0, true);
				goto L0x020acdc0;
			}
			L0x020accb4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acca0, 4, true);
			// Same offset-0 word: the offset-4 words are compared next. Equal ones store 0 and
			// return at once, and different ones go to the dispatch at 0x20ACCC4. R0 and R3 keep
			// these words for the 0x8000010 handler at 0x20ACD08.
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			ctx.R3 = Loads.Word(ctx.R6 + 4);
			lhs = ctx.R0;
			rhs = ctx.R3;
			result = lhs - rhs;
			ctx.Z = result == 0;
			ctx.C = lhs >= rhs;
			// V follows the ARM subtraction rule: it is set when lhs and rhs differ in sign and
			// the result's sign differs from lhs. The branch below reads only Z.
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20accc4, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acca0, 2, true) + CPUTiming.FetchCycles(0x20accc0, 2, true);
				// Equal offset-4 words: the result word at R4 receives 0, and R0 returns 1.
				ctx.R0 = 0;
				Memory.Write32(ctx.R4, ctx.R0);
				// result, N and Z mirror a flag-setting move of 1 into R0, so the caller sees N
				// and Z clear along with the return value.
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				// Pop of the eight words pushed at entry: R1–R7 come back from sp through sp+24,
				// and the word at sp+28 becomes the return address. SP is then raised by 0x20.
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				// The branch cost uses bit 0 of the popped address to select Thumb timing for an
				// odd target.
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// A popped address equal to the entry LR, ignoring bit 0, is a plain return and
				// goes straight to the CPSR update.
				if ((ret_addr & ~1u) != base_reg_value) {
					// A popped address that names one of this routine's labels continues inside
					// this method instead of returning. Example: 0x20ACD7B masks to 0x20ACD7A and
					// reruns the unsigned offset-4 comparison.
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					// Any other address inside 0x20ACCA2 to 0x20ACE8B is not a label this method
					// can enter, so JumpError is raised, with 0x20ACCC2 identifying this exit.
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20accc2, ret_addr);
					}
					// Addresses outside the routine: LR is captured before IndirectJump runs the
					// target, and TailJump then receives that LR together with base_reg_value.
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				// CPSR bit 5 (mask 0x20) is the Thumb state bit. It is cleared and then set from
				// bit 0 of the popped return address, so the state after return follows its
				// low bit.
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020accc4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20accc0, 7, true);
			// Charges a word read at 0x20ACE74 for the constant loaded next; each later
			// ReadWordCycles call is paired the same way with the constant that follows it.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace74);
			// Fills the two-word local at sp+4 with 0x1000001 and 0 before any helper runs. Its
			// address is later passed to FUN_020A414C in R0 and to FUN_020AFCAC as a stack
			// argument, and the word at sp+8 becomes the stored result on the 0x20ACDB2 path.
			ctx.R2 = 0x1000001;
			Memory.Write32(ctx.R13 + 4, ctx.R2);
			ctx.R2 = 0;
			Memory.Write32(ctx.R13 + 8, ctx.R2);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace78);
			ctx.R2 = 0xa000020;
			// Signed ladder on the shared offset-0 word in R1. Greater than 0xA000020 (Z clear and
			// N equal to V) jumps to 0x20ACCF0. The N==V test after it can then only mean equality
			// and goes to 0x20ACD4E. Example: R1 = 0xA000020 gives result 0, Z set and N=V=0, so
			// the second branch is taken.
			lhs = ctx.R1;
			rhs = ctx.R2;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			// V keeps the signed order right for large words. Example: lhs 0x80000000 minus
			// 0xA000020 gives 0x75FFFFE0 with N clear, but V is set, so N differs from V and the
			// value ranks below the constant.
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20accf0, true);
				goto L0x020accf0;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20accc0, 1, true);
			// Not greater and N equal to V leaves only equality, so exactly 0xA000020 shares the
			// handler at 0x20ACD4E.
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd4e, true);
				goto L0x020acd4e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20accc0, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace7c);
			// R1 is below 0xA000020, so a second split is made at 0x5000004. Values above it go to
			// 0x20ACCE8 to test for 0x8000010, and values at or below it continue with the
			// 0x5000002 checks.
			ctx.R2 = 0x5000004;
			lhs = ctx.R1;
			rhs = ctx.R2;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acce8, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20accc0, 3, true);
				// R0 = 0x5000004 - 2 = 0x5000002. Below it goes to the fallback at 0x20ACD7A,
				// equal goes to 0x20ACD1E, and the last test picks 0x20ACD30 for exactly
				// 0x5000004. Example: 0x5000003 matches neither and ends at 0x20ACD7A.
				ctx.R0 = ctx.R2 - 2;
				lhs = ctx.R1;
				rhs = ctx.R0;
				result = lhs - rhs;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				// N differing from V is signed less-than, so values below 0x5000002 skip all
				// handlers.
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
					goto L0x020acd7a;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 1, true);
				// Z from the comparison just made means R1 is exactly 0x5000002.
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd1e, true);
					goto L0x020acd1e;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 2, true);
				lhs = ctx.R1;
				rhs = ctx.R2;
				result = lhs - rhs;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.C = lhs >= rhs;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd30, true);
					goto L0x020acd30;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
				goto L0x020acd7a;
			}
			L0x020acce8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace80);
			// The offset-0 word is above 0x5000004 and not above 0xA000020. Only exactly 0x8000010
			// reaches its handler at 0x20ACD08; every other value in this range uses the fallback.
			ctx.R2 = 0x8000010;
			result = ctx.R1 - ctx.R2;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd08, true);
				goto L0x020acd08;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
			goto L0x020acd7a;
			L0x020accf0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 4, true);
			// The offset-0 word is above 0xA000020. R0 = 0xA000020 + 0x60 = 0xA000080. Values
			// above that are checked against 0xA008000 at 0x20ACD00, and exactly 0xA000080 shares
			// the handler at 0x20ACD4E.
			ctx.R0 = ctx.R2;
			ctx.R0 = ctx.R0 + 0x60;
			lhs = ctx.R1;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd00, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 3, true);
				// R2 is advanced to 0xA000080 too, so the equality test uses the bound just
				// computed in R0.
				ctx.R2 = ctx.R2 + 0x60;
				result = ctx.R1 - ctx.R2;
				ctx.Z = result == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd4e, true);
					goto L0x020acd4e;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acce0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
				goto L0x020acd7a;
			}
			L0x020acd00:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd00, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace84);
			// Above 0xA000080: only 0xA008000 goes to 0x20ACD4E, and any other value uses the
			// fallback.
			ctx.R0 = 0xa008000;
			result = ctx.R1 - ctx.R0;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd4e, true);
				goto L0x020acd4e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd00, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
			goto L0x020acd7a;
			L0x020acd08:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd00, 5, true);
			// Handler for offset-0 word 0x8000010. R0 and R3 still hold the offset-4 words loaded
			// at 0x20ACCB4. Both are advanced by 0x1C and passed as R0 and R1 to FUN_0200FE04, and
			// its R0 result is stored through R4. The flag-setting add of 0 only copies R3 into
			// R1.
			ctx.R3 = ctx.R3 + 0x1c;
			ctx.R0 = ctx.R0 + 0x1c;
			lhs = ctx.R3;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R1 = result;
			// Every helper call has this shape. The branch is charged, LR gets the label address
			// with bit 0 set (here 0x20ACD13), PushActiveCall records the resume point, the call
			// runs, and the point is popped. If the runtime is unwinding and TryResumeAt rejects
			// this point, the method returns at once, leaving SP lowered and the frame unpopped.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x200fe04, true);
			ctx.R14 = 0x20acd13;
			Recomp.PushActiveCall(0x20acd12);
			Funcs.FUN_0200FE04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd12)) return;
			L0x020acd12:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd00, 4, true);
			// Stores the FUN_0200FE04 result, then passes the address of the local at sp+4, set up
			// at 0x20ACCC4, to FUN_020A414C.
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acd1b;
			Recomp.PushActiveCall(0x20acd1a);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd1a)) return;
			L0x020acd1a:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acd00, 2, true);
			// Returns 1 after the store. The pop below reloads R1 from sp and R2 and R3 from the
			// local's slots at sp+4 and sp+8.
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the first exit.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Same return dispatch as the first exit; only the JumpError site value, 0x20ACD1C,
			// differs.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acd1c, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acd1e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd00, 1, true) + CPUTiming.FetchCycles(0x20acd20, 6, true);
			// Handler for offset-0 word 0x5000002: stores the 32-bit difference of the offset-4
			// words, first minus second, with wraparound. Example: 5 and 7 give 0xFFFFFFFE (-2),
			// and 7 and 5 give 2.
			ctx.R1 = Loads.Word(ctx.R5 + 4);
			ctx.R0 = Loads.Word(ctx.R6 + 4);
			lhs = ctx.R1;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			ctx.R0 = result;
			// The stored difference is written before FUN_020A414C receives sp+4, so that call
			// cannot change which value the caller gets through R4 unless it writes there itself.
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acd2d;
			Recomp.PushActiveCall(0x20acd2c);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd2c)) return;
			L0x020acd2c:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acd20, 2, true);
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop and return value 1 as the other storing exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACD2E.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acd2e, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acd30:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd20, 4, true);
			// Handler for offset-0 word 0x5000004. The offset-4 words go to FUN_02018180 in R0 and
			// R1, and the carry it leaves in ctx picks the stored value: 1 when set, 0xFFFFFFFF
			// when clear. JumpCycles gets false here, so the branch is not charged with Thumb
			// timing.
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			ctx.R1 = Loads.Word(ctx.R6 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2018180, false);
			ctx.R14 = 0x20acd39;
			Recomp.PushActiveCall(0x20acd38);
			Funcs.FUN_02018180(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd38)) return;
			L0x020acd38:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd20, 1, true);
			// Reads ctx.C exactly as FUN_02018180 left it; nothing in this routine sets C between
			// the call and this test.
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd40, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd20, 3, true);
				// A flag-setting 0 - 1 gives 0xFFFFFFFF with N set and C clear, then joins the
				// shared store at 0x20ACD42.
				ctx.R0 = 0;
				lhs = ctx.R0;
				rhs = 1;
				result = lhs - rhs;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.C = lhs >= rhs;
				ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
				ctx.R0 = result;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd42, true);
				goto L0x020acd42;
			}
			L0x020acd40:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd40, 1, true);
			// Carry-set arm: a flag-setting move of 1, falling straight into the shared store.
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			L0x020acd42:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd40, 4, true);
			// Shared tail for the carry result: store it through R4, pass sp+4 to FUN_020A414C,
			// then return 1.
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acd4b;
			Recomp.PushActiveCall(0x20acd4a);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd4a)) return;
			L0x020acd4a:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acd40, 2, true);
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACD4C.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acd4c, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acd4e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd40, 4, true);
			// Handler for offset-0 words 0xA000020, 0xA000080 and 0xA008000. The first structure's
			// offset-4 word is used as an address, and its word at +0x18 is tested. Zero skips
			// every call and goes to the unsigned fallback at 0x20ACD7A.
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			ctx.R0 = Loads.Word(ctx.R0 + 0x18);
			result = ctx.R0;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd7a, true);
				goto L0x020acd7a;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd40, 4, true);
			// Non-zero word at +0x18: FUN_020B0008 is called with R0 = the incoming R0 (from R7)
			// and R1 = the first structure. The add of 0 only copies R5 into R1.
			ctx.R0 = ctx.R7;
			lhs = ctx.R5;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R1 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
			ctx.R14 = 0x20acd5f;
			Recomp.PushActiveCall(0x20acd5e);
			Funcs.FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd5e)) return;
			L0x020acd5e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd40, 1, true) + CPUTiming.FetchCycles(0x20acd60, 3, true);
			// Second FUN_020B0008 call, with the same R0 and the second structure in R1.
			ctx.R0 = ctx.R7;
			lhs = ctx.R6;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R1 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
			ctx.R14 = 0x20acd67;
			Recomp.PushActiveCall(0x20acd66);
			Funcs.FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd66)) return;
			L0x020acd66:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd60, 8, true);
			// Sets up FUN_020AFCAC: the address sp+4 is stored at [sp] as a stack argument, R0 is
			// the incoming R0, R1 is the first structure's offset-4 word, R2 is 10 and R3 is 2.
			ctx.R0 = ctx.R13 + 4;
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R1 = Loads.Word(ctx.R5 + 4);
			lhs = ctx.R7;
			rhs = 0;
			result = lhs + rhs;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R0 = result;
			// The add of 0 that copied R7 sets only C and V; N and Z come from the flag-setting
			// move of 2 into R3.
			ctx.R2 = 10;
			result = 2;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R3 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20afcac, true);
			ctx.R14 = 0x20acd77;
			Recomp.PushActiveCall(0x20acd76);
			Funcs.FUN_020AFCAC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd76)) return;
			L0x020acd76:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd60, 2, true);
			// A non-zero R0 from FUN_020AFCAC goes to 0x20ACD96, which reads the words at sp+4 and
			// sp+8; zero falls into the unsigned fallback below.
			result = ctx.R0;
			ctx.Z = result == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd96, true);
				goto L0x020acd96;
			}
			L0x020acd7a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd60, 3, true) + CPUTiming.FetchCycles(0x20acd80, 1, true);
			// Shared fallback for values no handler claims: unsigned comparison of the offset-4
			// words, first against second. First >= second (C set) stores 1; otherwise 0xFFFFFFFF
			// is stored. Equal words therefore store 1, not 0. Example: 3 vs 9 gives 0xFFFFFFFF, 9
			// vs 9 gives 1, and 0x80000000 vs 1 gives 1.
			ctx.R1 = Loads.Word(ctx.R5 + 4);
			ctx.R0 = Loads.Word(ctx.R6 + 4);
			lhs = ctx.R1;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd88, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd80, 3, true);
				ctx.R0 = 0;
				// Bitwise NOT of 0 gives 0xFFFFFFFF and sets N.
				result = ~ctx.R0;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acd8a, true);
				goto L0x020acd8a;
			}
			L0x020acd88:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd80, 1, true);
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			L0x020acd8a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd80, 4, true);
			// Stores the 1 or 0xFFFFFFFF result through R4, passes sp+4 to FUN_020A414C, then
			// returns 1.
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acd93;
			Recomp.PushActiveCall(0x20acd92);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acd92)) return;
			L0x020acd92:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acd80, 2, true);
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACD94.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acd94, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acd96:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd80, 4, true);
			// The word at sp+4, which held 0x1000001 before FUN_020AFCAC received its address, is
			// compared with 0x5000002. Equal goes to 0x20ACDB2 to store the word at sp+8;
			// otherwise FUN_020B322C runs and 0 is returned.
			ctx.R1 = Loads.Word(ctx.R13 + 4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace88);
			ctx.R0 = 0x5000002;
			lhs = ctx.R1;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acdb2, true);
				goto L0x020acdb2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acd80, 1, true) + CPUTiming.FetchCycles(0x20acda0, 4, true);
			// FUN_020B322C is called with R0 = incoming R0, R1 = first structure and R2 = second
			// structure. FUN_020A414C then gets sp+4, and nothing is stored through R4 on this
			// path.
			ctx.R0 = ctx.R7;
			ctx.R1 = ctx.R5;
			lhs = ctx.R6;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R2 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20b322c, true);
			ctx.R14 = 0x20acda9;
			Recomp.PushActiveCall(0x20acda8);
			Funcs.FUN_020B322C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acda8)) return;
			L0x020acda8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acda0, 3, true);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acdaf;
			Recomp.PushActiveCall(0x20acdae);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acdae)) return;
			L0x020acdae:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acda0, 2, true);
			// A flag-setting move of 0, so the caller sees R0 = 0 with Z set, unlike the exits
			// returning 1, which leave Z clear.
			result = 0;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACDB0.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acdb0, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acdb2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acda0, 5, true);
			// The sp+4 word equals 0x5000002: the word at sp+8 is stored through R4, sp+4 goes to
			// FUN_020A414C, and R0 returns 1.
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
			ctx.R14 = 0x20acdbd;
			Recomp.PushActiveCall(0x20acdbc);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acdbc)) return;
			L0x020acdbc:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acda0, 2, true);
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACDBE.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20acdbe, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020acdc0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acdc0, 5, true);
			// Offset-0 words differ. R3 = 1 << 26 = 0x4000000, and if either word has bit 26 clear
			// the pair goes to 0x20ACE4C. R3's incoming value is already kept in R4. Example:
			// 0x5000002 and 0x5000004 both have bit 26 set; 0x1000001 does not.
			ctx.R3 = 1;
			ctx.R3 = ctx.R3 << 26;
			ctx.R0 = ctx.R1;
			result = ctx.R0 & ctx.R3;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace4c, true);
				goto L0x020ace4c;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acdc0, 3, true);
			ctx.R0 = ctx.R2;
			result = ctx.R0 & ctx.R3;
			ctx.Z = result == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace4c, true);
				goto L0x020ace4c;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acdc0, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace88);
			// Both words have bit 26 set. Only first = 0x5000002 with second = 0x5000004 takes the
			// path below; any other pair goes to 0x20ACE12.
			ctx.R0 = 0x5000002;
			result = ctx.R1 - ctx.R0;
			ctx.Z = result == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace12, true);
				goto L0x020ace12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acdc0, 3, true);
			// R0 goes from 0x5000002 to 0x5000004 by adding 2 for the second structure's test.
			ctx.R0 = ctx.R0 + 2;
			result = ctx.R2 - ctx.R0;
			ctx.Z = result == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace12, true);
				goto L0x020ace12;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acdc0, 2, true) + CPUTiming.FetchCycles(0x20acde0, 2, true);
			// R5 is replaced by the first structure's offset-4 word, so from here on it is that
			// value, not the pointer. It goes to FUN_020182C8, and the result is passed on as R0.
			ctx.R5 = Loads.Word(ctx.R5 + 4);
			lhs = ctx.R5;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R0 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
			ctx.R14 = 0x20acde5;
			Recomp.PushActiveCall(0x20acde4);
			Funcs.FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acde4)) return;
			L0x020acde4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acde0, 3, true);
			// R0 still holds FUN_020182C8's result and becomes FUN_020181DC's first argument, with
			// the second structure's offset-4 word as R1.
			ctx.R1 = Loads.Word(ctx.R6 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20181dc, false);
			ctx.R14 = 0x20acdeb;
			Recomp.PushActiveCall(0x20acdea);
			Funcs.FUN_020181DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acdea)) return;
			L0x020acdea:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acde0, 1, true);
			// Tests ctx.Z as FUN_020181DC left it. Z set stores 0 and returns 1, and Z clear
			// continues at 0x20ACDF4.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20acdf4, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20acde0, 4, true);
				// Z set: the result word at R4 receives 0.
				ctx.R0 = 0;
				Memory.Write32(ctx.R4, ctx.R0);
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACDF2.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20acdf2, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020acdf4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acde0, 3, true);
			// FUN_020182C8 is called again on the saved offset-4 word in R5, because R0 was
			// consumed by the previous call. FUN_02018180 then gets that result with the second
			// structure's offset-4 word.
			lhs = ctx.R5;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R0 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
			ctx.R14 = 0x20acdfb;
			Recomp.PushActiveCall(0x20acdfa);
			Funcs.FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20acdfa)) return;
			L0x020acdfa:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20acde0, 3, true);
			// Reloads R1 from the second structure, since R1 may have been changed by the call
			// just made.
			ctx.R1 = Loads.Word(ctx.R6 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2018180, false);
			ctx.R14 = 0x20ace01;
			Recomp.PushActiveCall(0x20ace00);
			Funcs.FUN_02018180(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace00)) return;
			L0x020ace00:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace00, 1, true);
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace0c, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace00, 5, true);
				// Carry clear: NOT of 0 stores 0xFFFFFFFF, and R0 returns 1.
				ctx.R0 = 0;
				ctx.R0 = ~ctx.R0;
				Memory.Write32(ctx.R4, ctx.R0);
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACE0A.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20ace0a, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020ace0c:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace00, 3, true);
			// Carry set: R0 becomes 1 before the store, so the stored value and the return value
			// are both 1.
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			Memory.Write32(ctx.R4, ctx.R0);
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACE10.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20ace10, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020ace12:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace00, 4, true);
			// Any other pair with bit 26 set in both words takes the mirrored route. R6 is
			// replaced by the second structure's offset-4 word and passed to FUN_020182C8, while
			// R5 is still the first structure pointer here.
			ctx.R6 = Loads.Word(ctx.R6 + 4);
			lhs = ctx.R6;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R0 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
			ctx.R14 = 0x20ace1b;
			Recomp.PushActiveCall(0x20ace1a);
			Funcs.FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace1a)) return;
			L0x020ace1a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace00, 3, true) + CPUTiming.FetchCycles(0x20ace20, 1, true);
			// The FUN_020182C8 result moves to R1 before R0 is reloaded, so FUN_020181DC gets the
			// first structure's offset-4 word in R0 and the result for the second in R1.
			lhs = ctx.R0;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R1 = result;
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20181dc, false);
			ctx.R14 = 0x20ace23;
			Recomp.PushActiveCall(0x20ace22);
			Funcs.FUN_020181DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace22)) return;
			L0x020ace22:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace20, 1, true);
			// Tests ctx.Z as FUN_020181DC left it. Z set stores 0 and returns 1, and Z clear
			// continues at 0x20ACE2C.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace2c, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace20, 4, true);
				// Z set: the result word at R4 receives 0.
				ctx.R0 = 0;
				Memory.Write32(ctx.R4, ctx.R0);
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACE2A.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20ace2a, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020ace2c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace20, 3, true);
			// FUN_020182C8 runs again on R6. Its result goes to FUN_02018180 as R1, with the first
			// structure's offset-4 word as R0.
			lhs = ctx.R6;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R0 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20182c8, false);
			ctx.R14 = 0x20ace33;
			Recomp.PushActiveCall(0x20ace32);
			Funcs.FUN_020182C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace32)) return;
			L0x020ace32:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace20, 4, true);
			lhs = ctx.R0;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R1 = result;
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2018180, false);
			ctx.R14 = 0x20ace3b;
			Recomp.PushActiveCall(0x20ace3a);
			Funcs.FUN_02018180(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace3a)) return;
			L0x020ace3a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace20, 1, true);
			// Carry from FUN_02018180: set stores 1 at 0x20ACE46, clear stores 0xFFFFFFFF here;
			// both return 1.
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace46, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace20, 2, true) + CPUTiming.FetchCycles(0x20ace40, 3, true);
				// NOT of 0 gives 0xFFFFFFFF for the carry-clear result.
				ctx.R0 = 0;
				ctx.R0 = ~ctx.R0;
				Memory.Write32(ctx.R4, ctx.R0);
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACE44.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20ace44, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020ace46:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace40, 3, true);
			// Carry set: 1 is both stored through R4 and returned.
			result = 1;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			Memory.Write32(ctx.R4, ctx.R0);
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACE4A.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20ace4a, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
			return;
			L0x020ace4c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace40, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ace74);
			// At least one offset-0 word lacks bit 26. First equal to 0x1000001 stores 0xFFFFFFFF;
			// otherwise the second is tested at 0x20ACE5C. Both words cannot match because they
			// differ here. Example: first 0x1000001 with second 0x2000000 stores 0xFFFFFFFF.
			ctx.R0 = 0x1000001;
			lhs = ctx.R1;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.Z = result == 0;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace5c, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace40, 5, true);
				// NOT of 0 gives the 0xFFFFFFFF result for a first word equal to 0x1000001.
				ctx.R0 = 0;
				ctx.R0 = ~ctx.R0;
				Memory.Write32(ctx.R4, ctx.R0);
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACE5A.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20ace5a, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020ace5c:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace40, 2, true);
			// R0 still holds 0x1000001, so the second offset-0 word is tested against the same
			// constant.
			lhs = ctx.R2;
			rhs = ctx.R0;
			result = lhs - rhs;
			ctx.Z = result == 0;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20ace66, true);
			} else {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace60, 3, true);
				// Second word equal to 0x1000001: 1 is stored through R4 and returned.
				result = 1;
				ctx.N = (int)result < 0;
				ctx.Z = result == 0;
				ctx.R0 = result;
				Memory.Write32(ctx.R4, ctx.R0);
				sp_tmp = ctx.R13;
				sp_new = sp_tmp;
				// Same eight-word pop as the other exits.
				ctx.R1 = Memory.Read32(sp_new);
				ctx.R2 = Memory.Read32(sp_new + 4);
				ctx.R3 = Memory.Read32(sp_new + 8);
				ctx.R4 = Memory.Read32(sp_new + 12);
				ctx.R5 = Memory.Read32(sp_new + 16);
				ctx.R6 = Memory.Read32(sp_new + 20);
				ctx.R7 = Memory.Read32(sp_new + 24);
				ret_addr = Memory.Read32(sp_new + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
				ctx.R13 = sp_tmp + 0x20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
				// Return dispatch as at the first exit, with JumpError site 0x20ACE64.
				if ((ret_addr & ~1u) != base_reg_value) {
					switch (ret_addr & ~1u) {
						case 0x20accb4: goto L0x020accb4;
						case 0x20accc4: goto L0x020accc4;
						case 0x20acce8: goto L0x020acce8;
						case 0x20accf0: goto L0x020accf0;
						case 0x20acd00: goto L0x020acd00;
						case 0x20acd08: goto L0x020acd08;
						case 0x20acd1e: goto L0x020acd1e;
						case 0x20acd30: goto L0x020acd30;
						case 0x20acd40: goto L0x020acd40;
						case 0x20acd42: goto L0x020acd42;
						case 0x20acd4e: goto L0x020acd4e;
						case 0x20acd7a: goto L0x020acd7a;
						case 0x20acd88: goto L0x020acd88;
						case 0x20acd8a: goto L0x020acd8a;
						case 0x20acd96: goto L0x020acd96;
						case 0x20acdb2: goto L0x020acdb2;
						case 0x20acdc0: goto L0x020acdc0;
						case 0x20acdf4: goto L0x020acdf4;
						case 0x20ace0c: goto L0x020ace0c;
						case 0x20ace12: goto L0x020ace12;
						case 0x20ace2c: goto L0x020ace2c;
						case 0x20ace46: goto L0x020ace46;
						case 0x20ace4c: goto L0x020ace4c;
						case 0x20ace5c: goto L0x020ace5c;
						case 0x20ace66: goto L0x020ace66;
					}
					if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
						throw Recomp.JumpError("FUN_020ACCA0", 0x20ace64, ret_addr);
					}
					ret_lr = ctx.R14;
					Recomp.IndirectJump(ctx, ret_addr);
					Recomp.TailJump(ctx, ret_lr, base_reg_value);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
				return;
			}
			L0x020ace66:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20ace60, 5, true);
			// Neither word is 0x1000001: FUN_020B322C gets the incoming R0, the first structure
			// and the second structure. Nothing is stored through R4, and FUN_020A414C is not
			// called on this path.
			ctx.R0 = ctx.R7;
			ctx.R1 = ctx.R5;
			lhs = ctx.R6;
			rhs = 0;
			result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R2 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20b322c, true);
			ctx.R14 = 0x20ace71;
			Recomp.PushActiveCall(0x20ace70);
			Funcs.FUN_020B322C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ace70)) return;
			L0x020ace70:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20ace60, 2, true);
			// Returns 0 with Z set, like the other FUN_020B322C exit.
			result = 0;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.R0 = result;
			sp_tmp = ctx.R13;
			sp_new = sp_tmp;
			// Same eight-word pop as the other exits; this is the last exit, and the method ends
			// after its CPSR update.
			ctx.R1 = Memory.Read32(sp_new);
			ctx.R2 = Memory.Read32(sp_new + 4);
			ctx.R3 = Memory.Read32(sp_new + 8);
			ctx.R4 = Memory.Read32(sp_new + 12);
			ctx.R5 = Memory.Read32(sp_new + 16);
			ctx.R6 = Memory.Read32(sp_new + 20);
			ctx.R7 = Memory.Read32(sp_new + 24);
			ret_addr = Memory.Read32(sp_new + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_new, 8, false);
			ctx.R13 = sp_tmp + 0x20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1) != 0);
			// Return dispatch as at the first exit, with JumpError site 0x20ACE72.
			if ((ret_addr & ~1u) != base_reg_value) {
				switch (ret_addr & ~1u) {
					case 0x20accb4: goto L0x020accb4;
					case 0x20accc4: goto L0x020accc4;
					case 0x20acce8: goto L0x020acce8;
					case 0x20accf0: goto L0x020accf0;
					case 0x20acd00: goto L0x020acd00;
					case 0x20acd08: goto L0x020acd08;
					case 0x20acd1e: goto L0x020acd1e;
					case 0x20acd30: goto L0x020acd30;
					case 0x20acd40: goto L0x020acd40;
					case 0x20acd42: goto L0x020acd42;
					case 0x20acd4e: goto L0x020acd4e;
					case 0x20acd7a: goto L0x020acd7a;
					case 0x20acd88: goto L0x020acd88;
					case 0x20acd8a: goto L0x020acd8a;
					case 0x20acd96: goto L0x020acd96;
					case 0x20acdb2: goto L0x020acdb2;
					case 0x20acdc0: goto L0x020acdc0;
					case 0x20acdf4: goto L0x020acdf4;
					case 0x20ace0c: goto L0x020ace0c;
					case 0x20ace12: goto L0x020ace12;
					case 0x20ace2c: goto L0x020ace2c;
					case 0x20ace46: goto L0x020ace46;
					case 0x20ace4c: goto L0x020ace4c;
					case 0x20ace5c: goto L0x020ace5c;
					case 0x20ace66: goto L0x020ace66;
				}
				if ((ret_addr & ~1u) >= 0x20acca2 && (ret_addr & ~1u) < 0x20ace8c) {
					throw Recomp.JumpError("FUN_020ACCA0", 0x20ace72, ret_addr);
				}
				ret_lr = ctx.R14;
				Recomp.IndirectJump(ctx, ret_addr);
				Recomp.TailJump(ctx, ret_lr, base_reg_value);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ret_addr & 1) << 5), 0xff);
		}
	}
}
