/*
 * Adds R1 to the 32-bit total held in a 112-byte record picked by R0, clamps the result, and then
 * raises the record's halfword counter at offset 16 for as long as the total reaches the threshold
 * FUN_02079760 returns for counter + 1 and the counter stays below the limit at offset 18. Each
 * raise runs a fixed chain of helper calls and recomputes six halfword fields from offset 26 to 36
 * through FUN_020770FC. It may also nudge the signed halfword at offset 40, fill empty byte-pair
 * slots at offset 58, and, when the byte at offset 12 is 6 or 14, scan a 19-entry table. Locals
 * live in a 52-byte frame below the saved R4–R7 and R14. Each call site records a resume point, so
 * a callee that unwinds can be re-entered at the label after that call. Scheduler cycles are
 * charged for fetches, loads, stores and jumps, and due events are handled at entry and at each
 * loop head.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Register inputs: R0 selects the record (stride 112), R1 is added to its total, R2 is
		/// kept at [sp+8] and handed to every FUN_02079B20 call, and R3 is kept at [sp+12]. R3
		/// selects a 176-byte entry in a second table whose halfwords at +70 and +74 are updated,
		/// unless R3 is 0xFFFFFFFF. R4–R7 and R13 come back restored, while R0–R3 and the flags
		/// hold whatever the last callee and the epilogue leave.
		/// </summary>
		public static void FUN_0209112C(RecompContext ctx) {
			// Uses the same address as the first NoteBlock and HandleEvents call below, so entry
			// and the first block are reported under one value.
			Recomp.NoteEntry(34148652u);
			// Entry return address with bit 0 cleared; the epilogue compares the popped return
			// address with it to tell a plain return from one whose stack slot was rewritten.
			uint _arm_restore_mask = ctx.R14 & 0xFFFFFFFE;
			// A pending resume means an earlier run unwound out of one of the callees below. Each
			// TakePendingResume test matches one resume point and jumps to the label that follows
			// that call. This skips the prologue, so the saved registers and the 52-byte locals
			// are expected to be in place at R13 already.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(34148686)) {
					goto L0;
				}
				if (Recomp.TakePendingResume(34148696)) {
					goto L1;
				}
				if (Recomp.TakePendingResume(34148706)) {
					goto L2;
				}
				if (Recomp.TakePendingResume(34148712)) {
					goto L3;
				}
				if (Recomp.TakePendingResume(34148720)) {
					goto L4;
				}
				if (Recomp.TakePendingResume(34148724)) {
					goto L5;
				}
				if (Recomp.TakePendingResume(34148734)) {
					goto L6;
				}
				if (Recomp.TakePendingResume(34148762)) {
					goto L7;
				}
				if (Recomp.TakePendingResume(34148782)) {
					goto L8;
				}
				if (Recomp.TakePendingResume(34148786)) {
					goto L9;
				}
				if (Recomp.TakePendingResume(34148798)) {
					goto L10;
				}
				if (Recomp.TakePendingResume(34148804)) {
					goto L11;
				}
				if (Recomp.TakePendingResume(34148840)) {
					goto L12;
				}
				if (Recomp.TakePendingResume(34148852)) {
					goto L13;
				}
				if (Recomp.TakePendingResume(34148878)) {
					goto L14;
				}
				if (Recomp.TakePendingResume(34148884)) {
					goto L15;
				}
				if (Recomp.TakePendingResume(34148890)) {
					goto L16;
				}
				if (Recomp.TakePendingResume(34148908)) {
					goto L17;
				}
				if (Recomp.TakePendingResume(34148920)) {
					goto L18;
				}
				if (Recomp.TakePendingResume(34148928)) {
					goto L19;
				}
				if (Recomp.TakePendingResume(34148946)) {
					goto L20;
				}
				if (Recomp.TakePendingResume(34148958)) {
					goto L21;
				}
				if (Recomp.TakePendingResume(34148966)) {
					goto L22;
				}
				if (Recomp.TakePendingResume(34148984)) {
					goto L23;
				}
				if (Recomp.TakePendingResume(34148996)) {
					goto L24;
				}
				if (Recomp.TakePendingResume(34149004)) {
					goto L25;
				}
				if (Recomp.TakePendingResume(34149022)) {
					goto L26;
				}
				if (Recomp.TakePendingResume(34149034)) {
					goto L27;
				}
				if (Recomp.TakePendingResume(34149042)) {
					goto L28;
				}
				if (Recomp.TakePendingResume(34149060)) {
					goto L29;
				}
				if (Recomp.TakePendingResume(34149072)) {
					goto L30;
				}
				if (Recomp.TakePendingResume(34149080)) {
					goto L31;
				}
				if (Recomp.TakePendingResume(34149092)) {
					goto L32;
				}
				if (Recomp.TakePendingResume(34149116)) {
					goto L33;
				}
				if (Recomp.TakePendingResume(34149120)) {
					goto L34;
				}
				if (Recomp.TakePendingResume(34149134)) {
					goto L35;
				}
				if (Recomp.TakePendingResume(34149136)) {
					goto L36;
				}
				if (Recomp.TakePendingResume(34149142)) {
					goto L37;
				}
				if (Recomp.TakePendingResume(34149156)) {
					goto L38;
				}
				if (Recomp.TakePendingResume(34149170)) {
					goto L39;
				}
				if (Recomp.TakePendingResume(34149224)) {
					goto L40;
				}
				if (Recomp.TakePendingResume(34149238)) {
					goto L41;
				}
				if (Recomp.TakePendingResume(34149246)) {
					goto L42;
				}
				if (Recomp.TakePendingResume(34149252)) {
					goto L43;
				}
				if (Recomp.TakePendingResume(34149268)) {
					goto L44;
				}
				if (Recomp.TakePendingResume(34149274)) {
					goto L45;
				}
				if (Recomp.TakePendingResume(34149296)) {
					goto L46;
				}
				if (Recomp.TakePendingResume(34149302)) {
					goto L47;
				}
				if (Recomp.TakePendingResume(34149310)) {
					goto L48;
				}
				if (Recomp.TakePendingResume(34149316)) {
					goto L49;
				}
				if (Recomp.TakePendingResume(34149322)) {
					goto L50;
				}
				if (Recomp.TakePendingResume(34149332)) {
					goto L51;
				}
				if (Recomp.TakePendingResume(34149348)) {
					goto L52;
				}
				if (Recomp.TakePendingResume(34149354)) {
					goto L53;
				}
				if (Recomp.TakePendingResume(34149364)) {
					goto L54;
				}
			}
			// Charges the prologue's fetches first, so the event check that follows sees them.
			Scheduler.Cycles += FetchCycles(34148640, 10, true) + FetchCycles(34148672, 5, true);
			Recomp.NoteBlock(ctx, 34148652);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34148652);
			}
			// Pushes R4–R7 and R14 as five consecutive words below the stack pointer, in the order
			// the epilogue pops them; SequentialSaving then takes back the cycles it reports for a
			// sequential burst of five words.
			uint sp = ctx.R13;
			uint saveSp = sp - 20;
			Write32(saveSp, ctx.R4);
			Write32(saveSp + 4, ctx.R5);
			Write32(saveSp + 8, ctx.R6);
			Write32(saveSp + 12, ctx.R7);
			Write32(saveSp + 16, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(saveSp, 5, true);
			ctx.R13 = sp - 20;
			// Reserves 52 bytes of locals: [sp] fifth argument for FUN_020770FC, [sp+4] record
			// index, [sp+8] R2, [sp+12] R3, [sp+16] pointer into the 38-byte table, [sp+20] that
			// table's index, [sp+24] clamped total, [sp+28] R3×176, [sp+32] scratch holding −1,
			// and [sp+36] a buffer for FUN_0203C8C0 and FUN_020750A0.
			ctx.R13 -= 52u;
			Write32(ctx.R13 + 8, ctx.R2);
			Write32(ctx.R13 + 12, ctx.R3);
			// R4 = 35261388 + R0×112 is the record pointer kept for the whole call; index 2 gives
			// 35261388 + 224 = 35261612. The base constant is charged as a word read from
			// 34149368.
			ctx.R2 = 112u;
			Scheduler.Cycles += ReadWordCycles(34149368u);
			ctx.R3 = 35261388u;
			uint _mult_result = ctx.R0 * ctx.R2;
			ctx.R2 = _mult_result;
			ctx.R4 = ctx.R3 + ctx.R2;
			// Keeps the record index for the FUN_02076AA4 calls in the slot loop, where R0 is
			// needed for other values.
			Write32(ctx.R13 + 4, ctx.R0);
			// New total = word at record +20 plus R1, wrapping modulo 2^32.
			ctx.R0 = Word(ctx.R4 + 20);
			ctx.R0 = ctx.R0 + ctx.R1;
			Scheduler.Cycles += ReadWordCycles(34149372u);
			ctx.R1 = 2147483647u;
			Write32(ctx.R13 + 24, ctx.R0);
			var temp_int = ctx.R0;
			var temp_int_1 = ctx.R1;
			// Clamps with an unsigned test: any sum of 0x7FFFFFFF or more, including a wrapped sum
			// with its top bit set, is replaced by 0x7FFFFFFE. Example: 2147483600 + 100 =
			// 2147483700 ≥ 2147483647, so 2147483646 is stored at [sp+24].
			ctx.C = (uint)temp_int >= (uint)temp_int_1;
			if (!ctx.C) {
				Scheduler.Cycles += JumpCycles(34148686u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34148672u, 2, true);
				ctx.R0 = ctx.R1 - 1;
				Write32(ctx.R13 + 24, ctx.R0);
			}
			// The raise path runs only when the counter at +16 is below the limit at +18
			// (unsigned). Otherwise control goes to L53, which still stores the clamped total and
			// calls FUN_02079B20.
			L0:
			Scheduler.Cycles += FetchCycles(34148672, 4, true);
			ctx.R1 = Halfword(ctx.R4 + 16);
			ctx.R0 = Halfword(ctx.R4 + 18);
			var temp_int_2 = (uint)ctx.R1;
			var temp_int_3 = (uint)ctx.R0;
			// The subtraction sets N, Z, C and V as a compare would; only C is tested, so the
			// branch is unsigned lower-than.
			uint _uadd_result_3 = temp_int_2 - temp_int_3;
			ctx.N = (int)_uadd_result_3 < 0;
			ctx.Z = _uadd_result_3 == 0;
			ctx.C = temp_int_2 >= temp_int_3;
			temp_int_3 = temp_int_2 ^ temp_int_3;
			temp_int_2 = temp_int_2 ^ _uadd_result_3;
			ctx.V = ((int)((uint)temp_int_3 & (uint)temp_int_2)) < 0;
			if (!ctx.C) {
				Scheduler.Cycles += JumpCycles(34148696u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34148672u, 1, true);
				Scheduler.Cycles += JumpCycles(34149354u, true);
				goto L53;
			}
			// Precomputes R3×176, the byte offset of the second table's entry, so R3 = 2 gives
			// 352. It is computed even when R3 is 0xFFFFFFFF, but it is only read on paths where
			// R3 differs from that. L50 then checks whether the first raise is due.
			L1:
			Scheduler.Cycles += FetchCycles(34148672, 4, true) + FetchCycles(34148704, 1, true);
			ctx.R0 = Word(ctx.R13 + 12);
			ctx.R1 = 176u;
			uint _mult_result_1 = ctx.R0 * ctx.R1;
			ctx.R1 = _mult_result_1;
			Write32(ctx.R13 + 28, ctx.R1);
			Scheduler.Cycles += JumpCycles(34149322u, true);
			goto L50;
			// Top of the raise loop, entered from L51 with R0 holding the counter at +16 and R1
			// the limit. The event check here lets scheduled events fire during a long run of
			// raises.
			L2:
			Scheduler.Cycles += FetchCycles(34148704, 3, true);
			Recomp.NoteBlock(ctx, 34148706);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34148706);
			}
			// Repeats the L50 call with the same arguments, counter + 1 and the limit, and L3
			// stores its result in the word at +20.
			var temp_uint = (uint)ctx.R0;
			var temp_uint_1 = 1u;
			var temp_uint_2 = temp_uint + temp_uint_1;
			ctx.N = (int)temp_uint_2 < 0;
			ctx.Z = temp_uint_2 == 0;
			ctx.C = temp_uint_2 < temp_uint;
			ctx.V = (int)((temp_uint ^ temp_uint_2) & (temp_uint_1 ^ temp_uint_2)) < 0;
			ctx.R0 = temp_uint_2;
			Scheduler.Cycles += JumpCycles(34051936u, true);
			// Call pattern used at every site: R14 is the resume point plus 1, whose set bit 0
			// makes the return continue in Thumb state. PushActiveCall and PopActiveCall bracket
			// the callee. If the callee left the context unwinding and TryResumeAt refuses this
			// resume point, the method returns at once and leaves the unwinding to its caller.
			ctx.R14 = 34148713;
			Recomp.PushActiveCall(34148712);
			Funcs.FUN_02079760(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148712)) {
				return;
			}
			L3:
			Scheduler.Cycles += FetchCycles(34148704, 4, true);
			// The threshold only sits at +20 while the calls of this pass run; L53 overwrites it
			// with the clamped total before returning.
			Write32(ctx.R4 + 20, ctx.R0);
			ctx.R0 = Word(ctx.R13 + 8);
			Scheduler.Cycles += JumpCycles(34052896u, true);
			ctx.R14 = 34148721;
			Recomp.PushActiveCall(34148720);
			Funcs.FUN_02079B20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148720)) {
				return;
			}
			L4:
			Scheduler.Cycles += FetchCycles(34148704, 2, true);
			Scheduler.Cycles += JumpCycles(34293496u, true);
			ctx.R14 = 34148725;
			Recomp.PushActiveCall(34148724);
			Funcs.FUN_020B46F8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148724)) {
				return;
			}
			L5:
			Scheduler.Cycles += FetchCycles(34148704, 5, true);
			// Calls FUN_02025A28(13, record pointer). R5 is set to 13 as well, and because R5 is
			// callee-saved under the ARM calling convention, L6 can derive −1 from it after the
			// call.
			ctx.R0 = 13u;
			var temp_uint_3 = (uint)ctx.R4;
			var temp_uint_4 = 0u;
			var temp_uint_5 = temp_uint_3 + temp_uint_4;
			ctx.C = temp_uint_5 < temp_uint_3;
			ctx.V = (int)((temp_uint_3 ^ temp_uint_5) & (temp_uint_4 ^ temp_uint_5)) < 0;
			ctx.R1 = temp_uint_5;
			var temp_uint_6 = 13u;
			ctx.N = (int)temp_uint_6 < 0;
			ctx.Z = temp_uint_6 == 0;
			ctx.R5 = temp_uint_6;
			Scheduler.Cycles += JumpCycles(33708584u, true);
			ctx.R14 = 34148735;
			Recomp.PushActiveCall(34148734);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148734)) {
				return;
			}
			L6:
			Scheduler.Cycles += FetchCycles(34148704, 1, true) + FetchCycles(34148736, 3, true);
			ctx.R0 = Word(ctx.R13 + 12);
			var temp_int_5 = (uint)ctx.R0;
			// R5 − 14 = 13 − 14 = 0xFFFFFFFF, so this tests whether the R3 argument is −1; if it
			// is, the second table is left alone.
			ctx.R5 = ctx.R5 - 14;
			var temp_int_6 = temp_int_5 - ctx.R5;
			ctx.Z = temp_int_6 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34148762u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34148736, 10, true);
				Scheduler.Cycles += ReadWordCycles(34149376u);
				// Otherwise increments the halfword at 35282664 + R3×176 + 70; the 16-bit store
				// wraps 65535 to 0.
				ctx.R1 = 35282664u;
				ctx.R0 = Word(ctx.R13 + 28);
				ctx.R0 = ctx.R1 + ctx.R0;
				ctx.R0 = ctx.R0 + 70;
				ctx.R0 = Halfword(ctx.R0);
				ctx.R2 = ctx.R0 + 1;
				ctx.R0 = Word(ctx.R13 + 28);
				ctx.R0 = ctx.R1 + ctx.R0;
				ctx.R0 = ctx.R0 + 70;
				Write16(ctx.R0, (ushort)ctx.R2);
			}
			// Writes counter + 1 back to +16. This is the step that moves the raise loop forward,
			// and the L0 and L51 checks keep the counter below the limit before it.
			L7:
			Scheduler.Cycles += FetchCycles(34148736, 3, true) + FetchCycles(34148768, 7, true);
			ctx.R0 = Halfword(ctx.R4 + 16);
			ctx.R1 = 0u;
			ctx.R2 = 0u;
			var temp_uint_7 = (uint)ctx.R0;
			var temp_uint_8 = 1u;
			var temp_uint_9 = temp_uint_7 + temp_uint_8;
			ctx.C = temp_uint_9 < temp_uint_7;
			ctx.V = (int)((temp_uint_7 ^ temp_uint_9) & (temp_uint_8 ^ temp_uint_9)) < 0;
			ctx.R0 = temp_uint_9;
			Write16(ctx.R4 + 16, (ushort)ctx.R0);
			// Calls FUN_020CCCA0(29, 0, 0, 16) and sets R5 = 16 as the count for the loop at L8.
			ctx.R0 = 29u;
			ctx.R3 = 16u;
			var temp_uint_10 = 16u;
			ctx.N = (int)temp_uint_10 < 0;
			ctx.Z = temp_uint_10 == 0;
			ctx.R5 = temp_uint_10;
			Scheduler.Cycles += JumpCycles(34393248u, true);
			ctx.R14 = 34148783;
			Recomp.PushActiveCall(34148782);
			Funcs.FUN_020CCCA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148782)) {
				return;
			}
			// Calls FUN_020249A8 once per pass, with an event check on each pass.
			L8:
			Scheduler.Cycles += FetchCycles(34148768, 2, true);
			Recomp.NoteBlock(ctx, 34148782);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34148782);
			}
			Scheduler.Cycles += JumpCycles(33704360u, true);
			ctx.R14 = 34148787;
			Recomp.PushActiveCall(34148786);
			Funcs.FUN_020249A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148786)) {
				return;
			}
			L9:
			Scheduler.Cycles += FetchCycles(34148768, 3, true);
			// Decrements R5 and loops while it stays above zero (the !Z && N == V test is signed
			// greater-than), so starting from 16 FUN_020249A8 runs 16 times and R5 ends at 0.
			ctx.R5 = ctx.R5 - 1;
			var temp_int_7 = (uint)ctx.R5;
			var temp_int_8 = 0u;
			var temp_int_9 = temp_int_7 - temp_int_8;
			ctx.N = (int)temp_int_9 < 0;
			ctx.Z = temp_int_9 == 0;
			ctx.C = temp_int_7 >= temp_int_8;
			temp_int_8 = temp_int_7 ^ temp_int_8;
			temp_int_7 = temp_int_7 ^ temp_int_9;
			ctx.V = ((int)((uint)temp_int_8 & (uint)temp_int_7)) < 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				Scheduler.Cycles += JumpCycles(34148782u, true);
				goto L8;
			}
			Scheduler.Cycles += FetchCycles(34148768, 3, true);
			// FUN_02079B20 with the caller's R2 from [sp+8], then FUN_02079510(128).
			ctx.R0 = Word(ctx.R13 + 8);
			Scheduler.Cycles += JumpCycles(34052896u, true);
			ctx.R14 = 34148799;
			Recomp.PushActiveCall(34148798);
			Funcs.FUN_02079B20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148798)) {
				return;
			}
			L10:
			Scheduler.Cycles += FetchCycles(34148768, 1, true) + FetchCycles(34148800, 2, true);
			var temp_uint_11 = 128u;
			ctx.N = (int)temp_uint_11 < 0;
			ctx.Z = temp_uint_11 == 0;
			ctx.R0 = temp_uint_11;
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34148805;
			Recomp.PushActiveCall(34148804);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148804)) {
				return;
			}
			// The byte at +12 indexes a table of 38-byte entries at 34498544 and is kept at
			// [sp+20]. R5 becomes the entry address, so index 3 gives 34498544 + 114. R6 holds the
			// current halfword at +26 for the compare after the call.
			L11:
			Scheduler.Cycles += FetchCycles(34148800, 14, true) + FetchCycles(34148832, 4, true);
			ctx.R0 = Read8(ctx.R4 + 12);
			ctx.R6 = Halfword(ctx.R4 + 26);
			Write32(ctx.R13 + 20, ctx.R0);
			ctx.R1 = Word(ctx.R13 + 20);
			ctx.R0 = 38u;
			ctx.R2 = ctx.R1;
			// [sp+32] starts at 38 and becomes 38 − 39 = 0xFFFFFFFF at L13, the −1 compared with
			// R3 there.
			Write32(ctx.R13 + 32, ctx.R0);
			uint _mult_result_2 = ctx.R0 * ctx.R2;
			ctx.R2 = _mult_result_2;
			Scheduler.Cycles += ReadWordCycles(34149380u);
			ctx.R1 = 34498544u;
			Scheduler.Cycles += ReadWordCycles(34149384u);
			ctx.R0 = 9999u;
			ctx.R5 = ctx.R1 + ctx.R2;
			// 9999 goes in the lowest stack slot, where the ARM calling convention places a fifth
			// argument.
			Write32(ctx.R13, ctx.R0);
			// Arguments: FUN_020770FC(entry halfword +0, entry halfword +6, counter at +16,
			// current value at +26, 9999).
			ctx.R0 = Halfword(ctx.R1 + ctx.R2);
			ctx.R1 = Halfword(ctx.R5 + 6);
			ctx.R2 = Halfword(ctx.R4 + 16);
			var temp_uint_12 = (uint)ctx.R6;
			var temp_uint_13 = 0u;
			var temp_uint_14 = temp_uint_12 + temp_uint_13;
			ctx.N = (int)temp_uint_14 < 0;
			ctx.Z = temp_uint_14 == 0;
			ctx.C = temp_uint_14 < temp_uint_12;
			ctx.V = (int)((temp_uint_12 ^ temp_uint_14) & (temp_uint_13 ^ temp_uint_14)) < 0;
			ctx.R3 = temp_uint_14;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34148841;
			Recomp.PushActiveCall(34148840);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148840)) {
				return;
			}
			// R7 keeps the result. The Z || N != V test is signed less-or-equal, so a result not
			// greater than the old value skips the update, its calls and the mirror into the
			// second table.
			L12:
			Scheduler.Cycles += FetchCycles(34148832, 3, true);
			ctx.R7 = ctx.R0;
			var temp_int_10 = (uint)ctx.R7;
			var temp_int_11 = (uint)ctx.R6;
			uint _usub_result_1 = temp_int_10 - temp_int_11;
			ctx.N = (int)_usub_result_1 < 0;
			ctx.Z = _usub_result_1 == 0;
			temp_int_11 = temp_int_10 ^ temp_int_11;
			temp_int_10 = temp_int_10 ^ _usub_result_1;
			ctx.V = ((int)((uint)temp_int_11 & (uint)temp_int_10)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34148890u, true);
				goto L16;
			}
			// FUN_020794D0 receives the gain, new minus old; for example, 57 against 52 passes 5.
			Scheduler.Cycles += FetchCycles(34148832, 3, true);
			var temp_int_12 = (uint)ctx.R7;
			var temp_int_13 = (uint)ctx.R6;
			uint _usub_result_2 = temp_int_12 - temp_int_13;
			ctx.N = (int)_usub_result_2 < 0;
			ctx.Z = _usub_result_2 == 0;
			ctx.C = temp_int_12 >= temp_int_13;
			temp_int_13 = temp_int_12 ^ temp_int_13;
			temp_int_12 = temp_int_12 ^ _usub_result_2;
			ctx.V = ((int)((uint)temp_int_13 & (uint)temp_int_12)) < 0;
			ctx.R0 = _usub_result_2;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34148853;
			Recomp.PushActiveCall(34148852);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148852)) {
				return;
			}
			L13:
			Scheduler.Cycles += FetchCycles(34148832, 6, true) + FetchCycles(34148864, 1, true);
			// R0 becomes −1 from [sp+32] and R1 the R3 argument. The new value is stored at +26
			// before the test, so it is written whether or not the mirror below runs.
			ctx.R0 = Word(ctx.R13 + 32);
			ctx.R1 = Word(ctx.R13 + 12);
			ctx.R0 = ctx.R0 - 39;
			Write16(ctx.R4 + 26, (ushort)ctx.R7);
			Write32(ctx.R13 + 32, ctx.R0);
			var temp_int_14 = (uint)ctx.R1;
			var temp_int_15 = (uint)ctx.R0;
			var temp_int_16 = temp_int_14 - temp_int_15;
			ctx.N = (int)temp_int_16 < 0;
			ctx.Z = temp_int_16 == 0;
			ctx.C = temp_int_14 >= temp_int_15;
			temp_int_15 = temp_int_14 ^ temp_int_15;
			temp_int_14 = temp_int_14 ^ temp_int_16;
			ctx.V = ((int)((uint)temp_int_15 & (uint)temp_int_14)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34148878u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34148864, 6, true);
				Scheduler.Cycles += ReadWordCycles(34149376u);
				// Copies the new +26 value into the halfword at 35282664 + R3×176 + 74 when R3 is
				// not −1.
				ctx.R1 = 35282664u;
				ctx.R0 = Word(ctx.R13 + 28);
				ctx.R2 = Halfword(ctx.R4 + 26);
				ctx.R0 = ctx.R1 + ctx.R0;
				var temp_uint_15 = ctx.R0;
				var temp_uint_16 = 74u;
				var temp_uint_17 = temp_uint_15 + temp_uint_16;
				ctx.N = (int)temp_uint_17 < 0;
				ctx.Z = temp_uint_17 == 0;
				ctx.C = temp_uint_17 < temp_uint_15;
				ctx.V = (int)((temp_uint_15 ^ temp_uint_17) & (temp_uint_16 ^ temp_uint_17)) < 0;
				ctx.R0 = temp_uint_17;
				Write16(ctx.R0, (ushort)ctx.R2);
			}
			L14:
			Scheduler.Cycles += FetchCycles(34148864, 3, true);
			// FUN_02079B20 with [sp+8], then FUN_02079510(129) at L15.
			ctx.R0 = Word(ctx.R13 + 8);
			Scheduler.Cycles += JumpCycles(34052896u, true);
			ctx.R14 = 34148885;
			Recomp.PushActiveCall(34148884);
			Funcs.FUN_02079B20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148884)) {
				return;
			}
			L15:
			Scheduler.Cycles += FetchCycles(34148864, 3, true);
			var temp_uint_18 = 129u;
			ctx.N = (int)temp_uint_18 < 0;
			ctx.Z = temp_uint_18 == 0;
			ctx.R0 = temp_uint_18;
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34148891;
			Recomp.PushActiveCall(34148890);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148890)) {
				return;
			}
			// The next five fields follow the same pattern. +28 uses entry byte +2 and halfword
			// +8, +30 uses byte +3 and +10, and +32 uses byte +4 and +12. +34 and +36 pass 1 with
			// halfwords +14 and +16 and a stack argument of 999. Each field is written only when
			// the result is larger, after FUN_020794D0 gets the gain; FUN_02079510 then gets 130
			// to 134. None of these calls FUN_02079B20 or touches the second table.
			L16:
			Scheduler.Cycles += FetchCycles(34148864, 3, true) + FetchCycles(34148896, 6, true);
			ctx.R6 = Halfword(ctx.R4 + 28);
			Scheduler.Cycles += ReadWordCycles(34149384u);
			ctx.R0 = 9999u;
			ctx.R1 = Halfword(ctx.R5 + 8);
			Write32(ctx.R13, ctx.R0);
			ctx.R0 = Read8(ctx.R5 + 2);
			ctx.R2 = Halfword(ctx.R4 + 16);
			var temp_uint_19 = (uint)ctx.R6;
			var temp_uint_20 = 0u;
			var temp_uint_21 = temp_uint_19 + temp_uint_20;
			ctx.N = (int)temp_uint_21 < 0;
			ctx.Z = temp_uint_21 == 0;
			ctx.C = temp_uint_21 < temp_uint_19;
			ctx.V = (int)((temp_uint_19 ^ temp_uint_21) & (temp_uint_20 ^ temp_uint_21)) < 0;
			ctx.R3 = temp_uint_21;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34148909;
			Recomp.PushActiveCall(34148908);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148908)) {
				return;
			}
			L17:
			Scheduler.Cycles += FetchCycles(34148896, 3, true);
			// Same signed less-or-equal skip as for +26; R7 keeps the new value across the
			// FUN_020794D0 call because it is callee-saved.
			ctx.R7 = ctx.R0;
			var temp_int_17 = (uint)ctx.R7;
			var temp_int_18 = (uint)ctx.R6;
			uint _usub_result_3 = temp_int_17 - temp_int_18;
			ctx.N = (int)_usub_result_3 < 0;
			ctx.Z = _usub_result_3 == 0;
			temp_int_18 = temp_int_17 ^ temp_int_18;
			temp_int_17 = temp_int_17 ^ _usub_result_3;
			ctx.V = ((int)((uint)temp_int_18 & (uint)temp_int_17)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34148928u, true);
				goto L19;
			}
			Scheduler.Cycles += FetchCycles(34148896, 3, true);
			var temp_int_19 = (uint)ctx.R7;
			var temp_int_20 = (uint)ctx.R6;
			uint _usub_result_4 = temp_int_19 - temp_int_20;
			ctx.N = (int)_usub_result_4 < 0;
			ctx.Z = _usub_result_4 == 0;
			ctx.C = temp_int_19 >= temp_int_20;
			temp_int_20 = temp_int_19 ^ temp_int_20;
			temp_int_19 = temp_int_19 ^ _usub_result_4;
			ctx.V = (int)((uint)temp_int_20 & (uint)temp_int_19) < 0;
			ctx.R0 = _usub_result_4;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34148921;
			Recomp.PushActiveCall(34148920);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148920)) {
				return;
			}
			L18:
			Scheduler.Cycles += FetchCycles(34148896, 4, true);
			var temp_uint_22 = 130u;
			ctx.N = (int)temp_uint_22 < 0;
			ctx.Z = temp_uint_22 == 0;
			ctx.R0 = temp_uint_22;
			// The +28 store comes after FUN_020794D0 returns, using the R7 that survived the call.
			Write16(ctx.R4 + 28, (ushort)ctx.R7);
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34148929;
			Recomp.PushActiveCall(34148928);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148928)) {
				return;
			}
			L19:
			Scheduler.Cycles += FetchCycles(34148928, 9, true);
			ctx.R6 = Halfword(ctx.R4 + 30);
			Scheduler.Cycles += ReadWordCycles(34149384u);
			ctx.R0 = 9999u;
			ctx.R1 = Halfword(ctx.R5 + 10);
			Write32(ctx.R13, ctx.R0);
			ctx.R0 = Read8(ctx.R5 + 3);
			ctx.R2 = Halfword(ctx.R4 + 16);
			var temp_uint_23 = (uint)ctx.R6;
			var temp_uint_24 = 0u;
			var temp_uint_25 = temp_uint_23 + temp_uint_24;
			ctx.N = (int)temp_uint_25 < 0;
			ctx.Z = temp_uint_25 == 0;
			ctx.C = temp_uint_25 < temp_uint_23;
			ctx.V = (int)((temp_uint_23 ^ temp_uint_25) & (temp_uint_24 ^ temp_uint_25)) < 0;
			ctx.R3 = temp_uint_25;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34148947;
			Recomp.PushActiveCall(34148946);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148946)) {
				return;
			}
			L20:
			Scheduler.Cycles += FetchCycles(34148928, 3, true);
			ctx.R7 = ctx.R0;
			var temp_int_21 = (uint)ctx.R7;
			var temp_int_22 = (uint)ctx.R6;
			uint _usub_result_5 = temp_int_21 - temp_int_22;
			ctx.N = (int)_usub_result_5 < 0;
			ctx.Z = _usub_result_5 == 0;
			temp_int_22 = temp_int_21 ^ temp_int_22;
			temp_int_21 = temp_int_21 ^ _usub_result_5;
			ctx.V = ((int)((uint)temp_int_22 & (uint)temp_int_21)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34148966u, true);
				goto L22;
			}
			Scheduler.Cycles += FetchCycles(34148928, 3, true);
			var temp_int_23 = (uint)ctx.R7;
			var temp_int_24 = (uint)ctx.R6;
			uint _usub_result_6 = temp_int_23 - temp_int_24;
			ctx.N = (int)_usub_result_6 < 0;
			ctx.Z = _usub_result_6 == 0;
			ctx.C = temp_int_23 >= temp_int_24;
			temp_int_24 = temp_int_23 ^ temp_int_24;
			temp_int_23 = temp_int_23 ^ _usub_result_6;
			ctx.V = (int)((uint)temp_int_24 & (uint)temp_int_23) < 0;
			ctx.R0 = _usub_result_6;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34148959;
			Recomp.PushActiveCall(34148958);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148958)) {
				return;
			}
			L21:
			Scheduler.Cycles += FetchCycles(34148928, 1, true) + FetchCycles(34148960, 3, true);
			var temp_uint_26 = 131u;
			ctx.N = (int)temp_uint_26 < 0;
			ctx.Z = temp_uint_26 == 0;
			ctx.R0 = temp_uint_26;
			Write16(ctx.R4 + 30, (ushort)ctx.R7);
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34148967;
			Recomp.PushActiveCall(34148966);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148966)) {
				return;
			}
			L22:
			Scheduler.Cycles += FetchCycles(34148960, 9, true);
			ctx.R6 = Halfword(ctx.R4 + 32);
			Scheduler.Cycles += ReadWordCycles(34149384u);
			ctx.R0 = 9999u;
			ctx.R1 = Halfword(ctx.R5 + 12);
			Write32(ctx.R13, ctx.R0);
			ctx.R0 = Read8(ctx.R5 + 4);
			ctx.R2 = Halfword(ctx.R4 + 16);
			var temp_uint_27 = (uint)ctx.R6;
			var temp_uint_28 = 0u;
			var temp_uint_29 = temp_uint_27 + temp_uint_28;
			ctx.N = (int)temp_uint_29 < 0;
			ctx.Z = temp_uint_29 == 0;
			ctx.C = temp_uint_29 < temp_uint_27;
			ctx.V = (int)((temp_uint_27 ^ temp_uint_29) & (temp_uint_28 ^ temp_uint_29)) < 0;
			ctx.R3 = temp_uint_29;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34148985;
			Recomp.PushActiveCall(34148984);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148984)) {
				return;
			}
			L23:
			Scheduler.Cycles += FetchCycles(34148960, 3, true);
			ctx.R7 = ctx.R0;
			var temp_int_25 = (uint)ctx.R7;
			var temp_int_26 = (uint)ctx.R6;
			uint _usub_result_7 = temp_int_25 - temp_int_26;
			ctx.N = (int)_usub_result_7 < 0;
			ctx.Z = _usub_result_7 == 0;
			temp_int_26 = temp_int_25 ^ temp_int_26;
			temp_int_25 = temp_int_25 ^ _usub_result_7;
			ctx.V = ((int)((uint)temp_int_26 & (uint)temp_int_25)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149004u, true);
				goto L25;
			}
			Scheduler.Cycles += FetchCycles(34148960, 1, true) + FetchCycles(34148992, 2, true);
			var temp_int_27 = (uint)ctx.R7;
			var temp_int_28 = (uint)ctx.R6;
			uint _usub_result_8 = temp_int_27 - temp_int_28;
			ctx.N = (int)_usub_result_8 < 0;
			ctx.Z = _usub_result_8 == 0;
			ctx.C = temp_int_27 >= temp_int_28;
			temp_int_28 = temp_int_27 ^ temp_int_28;
			temp_int_27 = temp_int_27 ^ _usub_result_8;
			ctx.V = (int)((uint)temp_int_28 & (uint)temp_int_27) < 0;
			ctx.R0 = _usub_result_8;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34148997;
			Recomp.PushActiveCall(34148996);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148996)) {
				return;
			}
			L24:
			Scheduler.Cycles += FetchCycles(34148992, 4, true);
			var temp_uint_30 = 132u;
			ctx.N = (int)temp_uint_30 < 0;
			ctx.Z = temp_uint_30 == 0;
			ctx.R0 = temp_uint_30;
			Write16(ctx.R4 + 32, (ushort)ctx.R7);
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149005;
			Recomp.PushActiveCall(34149004);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149004)) {
				return;
			}
			L25:
			Scheduler.Cycles += FetchCycles(34148992, 9, true);
			// From here the first argument is the constant 1 instead of an entry byte, and the
			// stack argument is 999, charged as a word read.
			ctx.R6 = Halfword(ctx.R4 + 34);
			Scheduler.Cycles += ReadWordCycles(34149388u);
			ctx.R0 = 999u;
			ctx.R1 = Halfword(ctx.R5 + 14);
			Write32(ctx.R13, ctx.R0);
			ctx.R2 = Halfword(ctx.R4 + 16);
			ctx.R0 = 1u;
			var temp_uint_31 = (uint)ctx.R6;
			var temp_uint_32 = 0u;
			var temp_uint_33 = temp_uint_31 + temp_uint_32;
			ctx.N = (int)temp_uint_33 < 0;
			ctx.Z = temp_uint_33 == 0;
			ctx.C = temp_uint_33 < temp_uint_31;
			ctx.V = (int)((temp_uint_31 ^ temp_uint_33) & (temp_uint_32 ^ temp_uint_33)) < 0;
			ctx.R3 = temp_uint_33;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34149023;
			Recomp.PushActiveCall(34149022);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149022)) {
				return;
			}
			L26:
			Scheduler.Cycles += FetchCycles(34148992, 1, true) + FetchCycles(34149024, 2, true);
			ctx.R7 = ctx.R0;
			var temp_int_29 = (uint)ctx.R7;
			var temp_int_30 = (uint)ctx.R6;
			uint _usub_result_9 = temp_int_29 - temp_int_30;
			ctx.N = (int)_usub_result_9 < 0;
			ctx.Z = _usub_result_9 == 0;
			temp_int_30 = temp_int_29 ^ temp_int_30;
			temp_int_29 = temp_int_29 ^ _usub_result_9;
			ctx.V = ((int)((uint)temp_int_30 & (uint)temp_int_29)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149042u, true);
				goto L28;
			}
			Scheduler.Cycles += FetchCycles(34149024, 3, true);
			var temp_int_31 = (uint)ctx.R7;
			var temp_int_32 = (uint)ctx.R6;
			uint _usub_result_10 = temp_int_31 - temp_int_32;
			ctx.N = (int)_usub_result_10 < 0;
			ctx.Z = _usub_result_10 == 0;
			ctx.C = temp_int_31 >= temp_int_32;
			temp_int_32 = temp_int_31 ^ temp_int_32;
			temp_int_31 = temp_int_31 ^ _usub_result_10;
			ctx.V = (int)((uint)temp_int_32 & (uint)temp_int_31) < 0;
			ctx.R0 = _usub_result_10;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34149035;
			Recomp.PushActiveCall(34149034);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149034)) {
				return;
			}
			L27:
			Scheduler.Cycles += FetchCycles(34149024, 4, true);
			var temp_uint_34 = 133u;
			ctx.N = (int)temp_uint_34 < 0;
			ctx.Z = temp_uint_34 == 0;
			ctx.R0 = temp_uint_34;
			Write16(ctx.R4 + 34, (ushort)ctx.R7);
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149043;
			Recomp.PushActiveCall(34149042);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149042)) {
				return;
			}
			L28:
			Scheduler.Cycles += FetchCycles(34149024, 7, true) + FetchCycles(34149056, 2, true);
			ctx.R6 = Halfword(ctx.R4 + 36);
			Scheduler.Cycles += ReadWordCycles(34149388u);
			ctx.R0 = 999u;
			ctx.R1 = Halfword(ctx.R5 + 16);
			Write32(ctx.R13, ctx.R0);
			ctx.R2 = Halfword(ctx.R4 + 16);
			ctx.R0 = 1u;
			var temp_uint_35 = (uint)ctx.R6;
			var temp_uint_36 = 0u;
			var temp_uint_37 = temp_uint_35 + temp_uint_36;
			ctx.N = (int)temp_uint_37 < 0;
			ctx.Z = temp_uint_37 == 0;
			ctx.C = temp_uint_37 < temp_uint_35;
			ctx.V = (int)((temp_uint_35 ^ temp_uint_37) & (temp_uint_36 ^ temp_uint_37)) < 0;
			ctx.R3 = temp_uint_37;
			Scheduler.Cycles += JumpCycles(34042108u, true);
			ctx.R14 = 34149061;
			Recomp.PushActiveCall(34149060);
			Funcs.FUN_020770FC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149060)) {
				return;
			}
			L29:
			Scheduler.Cycles += FetchCycles(34149056, 3, true);
			// The result goes to R5 for this last field, replacing the entry pointer; the slot
			// loop later rebuilds its own entry pointer at [sp+16].
			ctx.R5 = ctx.R0;
			var temp_int_33 = (uint)ctx.R5;
			var temp_int_34 = (uint)ctx.R6;
			uint _usub_result_11 = temp_int_33 - temp_int_34;
			ctx.N = (int)_usub_result_11 < 0;
			ctx.Z = _usub_result_11 == 0;
			temp_int_34 = temp_int_33 ^ temp_int_34;
			temp_int_33 = temp_int_33 ^ _usub_result_11;
			ctx.V = ((int)((uint)temp_int_34 & (uint)temp_int_33)) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149080u, true);
				goto L31;
			}
			Scheduler.Cycles += FetchCycles(34149056, 3, true);
			var temp_int_35 = (uint)ctx.R5;
			var temp_int_36 = (uint)ctx.R6;
			uint _usub_result_12 = temp_int_35 - temp_int_36;
			ctx.N = (int)_usub_result_12 < 0;
			ctx.Z = _usub_result_12 == 0;
			ctx.C = temp_int_35 >= temp_int_36;
			temp_int_36 = temp_int_35 ^ temp_int_36;
			temp_int_35 = temp_int_35 ^ _usub_result_12;
			ctx.V = (int)((uint)temp_int_36 & (uint)temp_int_35) < 0;
			ctx.R0 = _usub_result_12;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34149073;
			Recomp.PushActiveCall(34149072);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149072)) {
				return;
			}
			L30:
			Scheduler.Cycles += FetchCycles(34149056, 4, true);
			var temp_uint_38 = 134u;
			ctx.N = (int)temp_uint_38 < 0;
			ctx.Z = temp_uint_38 == 0;
			ctx.R0 = temp_uint_38;
			Write16(ctx.R4 + 36, (ushort)ctx.R5);
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149081;
			Recomp.PushActiveCall(34149080);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149080)) {
				return;
			}
			// When the byte at +12 is 15, the adjustment of +40 is skipped. Otherwise
			// FUN_02087174(100) is called, and the adjustment runs only if its result is below 33.
			// The test is signed: N == V means greater-or-equal, which skips.
			L31:
			Scheduler.Cycles += FetchCycles(34149056, 3, true);
			ctx.R0 = Read8(ctx.R4 + 12);
			var temp_uint_39 = (uint)ctx.R0;
			var temp_uint_40 = 15u;
			var temp_uint_41 = temp_uint_39 - temp_uint_40;
			ctx.Z = temp_uint_41 == 0;
			ctx.C = temp_uint_39 >= temp_uint_40;
			temp_uint_40 = temp_uint_39 ^ temp_uint_40;
			temp_uint_39 = temp_uint_39 ^ temp_uint_41;
			ctx.V = ((int)((uint)temp_uint_40 & (uint)temp_uint_39)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149142u, true);
				goto L37;
			}
			Scheduler.Cycles += FetchCycles(34149056, 1, true) + FetchCycles(34149088, 2, true);
			var temp_uint_42 = 100u;
			ctx.N = (int)temp_uint_42 < 0;
			ctx.Z = temp_uint_42 == 0;
			ctx.R0 = temp_uint_42;
			Scheduler.Cycles += JumpCycles(34107764u, true);
			ctx.R14 = 34149093;
			Recomp.PushActiveCall(34149092);
			Funcs.FUN_02087174(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149092)) {
				return;
			}
			L32:
			Scheduler.Cycles += FetchCycles(34149088, 2, true);
			var temp_uint_43 = (uint)ctx.R0;
			var temp_uint_44 = 33u;
			var temp_uint_45 = temp_uint_43 - temp_uint_44;
			ctx.N = (int)temp_uint_45 < 0;
			ctx.V = ((int)((uint)temp_uint_44 ^ (uint)temp_uint_43) & (int)((uint)temp_uint_45 ^ (uint)temp_uint_43)) < 0;
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += JumpCycles(34149142u, true);
				goto L37;
			}
			Scheduler.Cycles += FetchCycles(34149088, 3, true);
			ctx.R0 = Read8(ctx.R4 + 12);
			var temp_uint_46 = (uint)ctx.R0;
			var temp_uint_47 = 9u;
			// A byte at +12 of 9 or more (unsigned) decrements the signed halfword at +40; smaller
			// values jump to L34 and increment it. Both stores truncate to 16 bits.
			ctx.C = temp_uint_46 >= temp_uint_47;
			if (!ctx.C) {
				Scheduler.Cycles += JumpCycles(34149120u, true);
				goto L34;
			}
			Scheduler.Cycles += FetchCycles(34149088, 7, true);
			ctx.R5 = 40u;
			// R5 = 40 is the field offset and, after the call, the base of the FUN_02079510
			// argument: 40 + 245 = 285 after a decrement and 40 + 244 = 284 after an increment.
			ctx.R0 = SignedHalfword(ctx.R4 + ctx.R5);
			var temp_uint_48 = (uint)ctx.R0;
			var temp_uint_49 = 1u;
			var temp_uint_50 = temp_uint_48 - temp_uint_49;
			ctx.C = temp_uint_48 >= temp_uint_49;
			temp_uint_49 = temp_uint_48 ^ temp_uint_49;
			temp_uint_48 = temp_uint_48 ^ temp_uint_50;
			ctx.V = (int)((uint)temp_uint_49 & (uint)temp_uint_48) < 0;
			ctx.R0 = temp_uint_50;
			Write16(ctx.R4 + 40, (ushort)ctx.R0);
			var temp_uint_51 = 1u;
			ctx.N = (int)temp_uint_51 < 0;
			ctx.Z = temp_uint_51 == 0;
			ctx.R0 = temp_uint_51;
			// FUN_020794D0 gets 1 on both paths.
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34149117;
			Recomp.PushActiveCall(34149116);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149116)) {
				return;
			}
			L33:
			Scheduler.Cycles += FetchCycles(34149088, 2, true);
			ctx.R5 = ctx.R5 + 245;
			Scheduler.Cycles += JumpCycles(34149136u, true);
			goto L36;
			L34:
			Scheduler.Cycles += FetchCycles(34149120, 7, true);
			ctx.R5 = 40u;
			ctx.R0 = SignedHalfword(ctx.R4 + ctx.R5);
			var temp_uint_52 = (uint)ctx.R0;
			var temp_uint_53 = 1u;
			var temp_uint_54 = temp_uint_52 + temp_uint_53;
			ctx.C = temp_uint_54 < temp_uint_52;
			ctx.V = (int)((temp_uint_52 ^ temp_uint_54) & (temp_uint_53 ^ temp_uint_54)) < 0;
			ctx.R0 = temp_uint_54;
			Write16(ctx.R4 + 40, (ushort)ctx.R0);
			var temp_uint_55 = 1u;
			ctx.N = (int)temp_uint_55 < 0;
			ctx.Z = temp_uint_55 == 0;
			ctx.R0 = temp_uint_55;
			Scheduler.Cycles += JumpCycles(34051280u, true);
			ctx.R14 = 34149135;
			Recomp.PushActiveCall(34149134);
			Funcs.FUN_020794D0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149134)) {
				return;
			}
			L35:
			Scheduler.Cycles += FetchCycles(34149120, 1, true);
			ctx.R5 = ctx.R5 + 244;
			L36:
			Scheduler.Cycles += FetchCycles(34149120, 3, true);
			var temp_uint_56 = (uint)ctx.R5;
			var temp_uint_57 = 0u;
			var temp_uint_58 = temp_uint_56 + temp_uint_57;
			ctx.N = (int)temp_uint_58 < 0;
			ctx.Z = temp_uint_58 == 0;
			ctx.C = temp_uint_58 < temp_uint_56;
			ctx.V = (int)((temp_uint_56 ^ temp_uint_58) & (temp_uint_57 ^ temp_uint_58)) < 0;
			ctx.R0 = temp_uint_58;
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149143;
			Recomp.PushActiveCall(34149142);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149142)) {
				return;
			}
			// Chooses the 38-byte entry the slot loop reads. Byte +13 replaces [sp+20] only when
			// it differs from byte +12 and is at most 15; C && !Z is unsigned higher-than 15.
			// Example: +12 = 3 and +13 = 7 selects 7, while +13 = 20 keeps 3.
			L37:
			Scheduler.Cycles += FetchCycles(34149120, 4, true);
			ctx.R1 = Read8(ctx.R4 + 13);
			ctx.R0 = Read8(ctx.R4 + 12);
			var temp_uint_59 = (uint)ctx.R0;
			var temp_uint_60 = (uint)ctx.R1;
			uint _usub_result_13 = temp_uint_59 - temp_uint_60;
			ctx.Z = _usub_result_13 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149156u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34149120, 1, true) + FetchCycles(34149152, 1, true);
				var temp_uint_61 = (uint)ctx.R1;
				var temp_uint_62 = 15u;
				var temp_uint_63 = temp_uint_61 - temp_uint_62;
				ctx.Z = temp_uint_63 == 0;
				ctx.C = temp_uint_61 >= temp_uint_62;
				if (ctx.C && !ctx.Z) {
					Scheduler.Cycles += JumpCycles(34149156u, true);
				} else {
					Scheduler.Cycles += FetchCycles(34149152, 1, true);
					Write32(ctx.R13 + 20, ctx.R1);
				}
			}
			// [sp+16] = 34498544 + index×38, the same table as at L11; R5 counts slots from 0.
			L38:
			Scheduler.Cycles += FetchCycles(34149152, 7, true);
			ctx.R0 = Word(ctx.R13 + 20);
			ctx.R1 = 38u;
			Scheduler.Cycles += ReadWordCycles(34149380u);
			ctx.R2 = 34498544u;
			uint _mult_result_3 = ctx.R0 * ctx.R1;
			ctx.R1 = _mult_result_3;
			ctx.R0 = ctx.R2 + ctx.R1;
			ctx.R5 = 0u;
			Write32(ctx.R13 + 16, ctx.R0);
			// Slot loop over nine slots, i = 0..8, each a byte pair at +58+2i and +59+2i, with an
			// event check on each pass.
			L39:
			Scheduler.Cycles += FetchCycles(34149152, 6, true);
			Recomp.NoteBlock(ctx, 34149170);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34149170);
			}
			// R6 = 2i, the byte offset of slot i; it is callee-saved, so L40 can still use it
			// after FUN_02076AA4.
			ctx.R6 = ctx.R5 << 1;
			ctx.R0 = ctx.R4 + ctx.R6;
			ctx.R0 = ctx.R0 + 58;
			ctx.R0 = Read8(ctx.R0);
			var temp_uint_64 = ctx.R0;
			ctx.Z = temp_uint_64 == 0;
			// A nonzero first byte means the slot is already filled, and this loop never
			// overwrites it.
			if (!ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149252u, true);
				goto L43;
			}
			Scheduler.Cycles += FetchCycles(34149152, 1, true) + FetchCycles(34149184, 4, true);
			ctx.R0 = Word(ctx.R13 + 16);
			ctx.R0 = ctx.R0 + ctx.R5;
			// Slot i reads entry byte +28+i, so slot 0 reads +28 and slot 8 reads +36; zero means
			// the slot has no candidate.
			ctx.R0 = Read8(ctx.R0 + 28);
			var temp_uint_65 = ctx.R0;
			ctx.Z = temp_uint_65 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149252u, true);
				goto L43;
			}
			Scheduler.Cycles += FetchCycles(34149184, 9, true);
			ctx.R1 = 14u;
			ctx.R2 = ctx.R0;
			uint _mult_result_4 = ctx.R1 * ctx.R2;
			ctx.R2 = _mult_result_4;
			Scheduler.Cycles += ReadWordCycles(34149392u);
			// R7 = 34499912 + value×14 picks a 14-byte entry. The slot is filled only when the
			// counter at +16 is at least that entry's byte +4 (signed). Example: value 5 gives
			// 34499912 + 70; with byte +4 = 12 and counter 11 the slot stays empty.
			ctx.R1 = 34499912u;
			ctx.R7 = ctx.R1 + ctx.R2;
			ctx.R2 = Halfword(ctx.R4 + 16);
			ctx.R1 = Read8(ctx.R7 + 4);
			var temp_int_37 = ctx.R2;
			var temp_int_38 = ctx.R1;
			var temp_int_39 = temp_int_37 - temp_int_38;
			ctx.N = (int)temp_int_39 < 0;
			ctx.V = (int)(((uint)temp_int_37 ^ (uint)temp_int_38) & ((uint)temp_int_37 ^ (uint)temp_int_39)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149252u, true);
				goto L43;
			}
			Scheduler.Cycles += FetchCycles(34149184, 3, true) + FetchCycles(34149216, 4, true);
			// Writes the value into the slot's first byte, then calls FUN_02076AA4(record index
			// from [sp+4], i).
			ctx.R1 = ctx.R4 + ctx.R6;
			ctx.R1 = ctx.R1 + 58;
			Write8(ctx.R1, (byte)ctx.R0);
			ctx.R0 = Word(ctx.R13 + 4);
			var temp_uint_66 = (uint)ctx.R5;
			var temp_uint_67 = 0u;
			var temp_uint_68 = temp_uint_66 + temp_uint_67;
			ctx.N = (int)temp_uint_68 < 0;
			ctx.Z = temp_uint_68 == 0;
			ctx.C = temp_uint_68 < temp_uint_66;
			ctx.V = (int)((temp_uint_66 ^ temp_uint_68) & (temp_uint_67 ^ temp_uint_68)) < 0;
			ctx.R1 = temp_uint_68;
			Scheduler.Cycles += JumpCycles(34040484u, true);
			ctx.R14 = 34149225;
			Recomp.PushActiveCall(34149224);
			Funcs.FUN_02076AA4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149224)) {
				return;
			}
			// The low byte of FUN_02076AA4's result becomes the slot's second byte at +59+2i.
			L40:
			Scheduler.Cycles += FetchCycles(34149216, 7, true);
			ctx.R1 = ctx.R4 + ctx.R6;
			var temp_uint_69 = ctx.R1;
			var temp_uint_70 = 59u;
			var temp_uint_71 = temp_uint_69 + temp_uint_70;
			ctx.N = (int)temp_uint_71 < 0;
			ctx.Z = temp_uint_71 == 0;
			ctx.C = temp_uint_71 < temp_uint_69;
			ctx.V = (int)((temp_uint_69 ^ temp_uint_71) & (temp_uint_70 ^ temp_uint_71)) < 0;
			ctx.R1 = temp_uint_71;
			Write8(ctx.R1, (byte)ctx.R0);
			// FUN_0206DA3C(35253812, halfword +0 of the 14-byte entry); its result becomes the
			// second argument of FUN_02025A28(10, result) at L41, followed by FUN_02079510(139).
			ctx.R1 = Halfword(ctx.R7);
			Scheduler.Cycles += ReadWordCycles(34149396u);
			ctx.R0 = 35253812u;
			Scheduler.Cycles += JumpCycles(34003516u, true);
			ctx.R14 = 34149239;
			Recomp.PushActiveCall(34149238);
			Funcs.FUN_0206DA3C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149238)) {
				return;
			}
			L41:
			Scheduler.Cycles += FetchCycles(34149216, 4, true);
			var temp_uint_72 = ctx.R0;
			var temp_uint_73 = 0u;
			var temp_uint_74 = temp_uint_72 + temp_uint_73;
			ctx.C = temp_uint_74 < temp_uint_72;
			ctx.V = (int)((temp_uint_72 ^ temp_uint_74) & (temp_uint_73 ^ temp_uint_74)) < 0;
			ctx.R1 = temp_uint_74;
			var temp_uint_75 = 10u;
			ctx.N = (int)temp_uint_75 < 0;
			ctx.Z = temp_uint_75 == 0;
			ctx.R0 = temp_uint_75;
			Scheduler.Cycles += JumpCycles(33708584u, true);
			ctx.R14 = 34149247;
			Recomp.PushActiveCall(34149246);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149246)) {
				return;
			}
			L42:
			Scheduler.Cycles += FetchCycles(34149216, 1, true) + FetchCycles(34149248, 2, true);
			var temp_uint_76 = 139u;
			ctx.N = (int)temp_uint_76 < 0;
			ctx.Z = temp_uint_76 == 0;
			ctx.R0 = temp_uint_76;
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149253;
			Recomp.PushActiveCall(34149252);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149252)) {
				return;
			}
			// i += 1; the N != V test is signed less-than, so the loop runs for i = 0..8 and exits
			// at 9.
			L43:
			Scheduler.Cycles += FetchCycles(34149248, 3, true);
			ctx.R5 = ctx.R5 + 1;
			var temp_uint_77 = (uint)ctx.R5;
			var temp_uint_78 = 9u;
			var temp_uint_79 = temp_uint_77 - temp_uint_78;
			ctx.N = (int)temp_uint_79 < 0;
			ctx.V = ((int)((uint)temp_uint_78 ^ (uint)temp_uint_77) & (int)((uint)temp_uint_79 ^ (uint)temp_uint_77)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149170u, true);
				goto L39;
			}
			Scheduler.Cycles += FetchCycles(34149248, 3, true);
			// After the slots, only records whose byte +12 is 6 or 14 scan the next table; any
			// other value goes straight back to the raise check at L50.
			ctx.R0 = Read8(ctx.R4 + 12);
			var temp_uint_80 = (uint)ctx.R0;
			var temp_uint_81 = 6u;
			var temp_uint_82 = temp_uint_80 - temp_uint_81;
			ctx.Z = temp_uint_82 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149268u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34149248, 2, true);
				var temp_uint_83 = (uint)ctx.R0;
				var temp_uint_84 = 14u;
				var temp_uint_85 = temp_uint_83 - temp_uint_84;
				ctx.Z = temp_uint_85 == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += JumpCycles(34149322u, true);
					goto L50;
				}
			}
			// Scans 19 entries of 10 bytes at 34495920, with j in R5 and the stride 10 in R7; both
			// are callee-saved and survive the calls.
			L44:
			Scheduler.Cycles += FetchCycles(34149248, 3, true) + ReadWordCycles(34149400u);
			ctx.R6 = 34495920u;
			ctx.R5 = 0u;
			ctx.R7 = 10u;
			L45:
			Scheduler.Cycles += FetchCycles(34149248, 3, true) + FetchCycles(34149280, 4, true);
			Recomp.NoteBlock(ctx, 34149274);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34149274);
			}
			// Entry j sits at 34495920 + 10j, and its byte +8 must equal the counter at +16
			// exactly. Example: j = 4 reads the byte at 34495968.
			ctx.R0 = ctx.R5;
			uint _mult_result_5 = ctx.R7 * ctx.R0;
			ctx.R0 = _mult_result_5;
			ctx.R1 = ctx.R6 + ctx.R0;
			ctx.R2 = Halfword(ctx.R4 + 16);
			ctx.R0 = Read8(ctx.R1 + 8);
			var temp_uint_86 = (uint)ctx.R2;
			var temp_uint_87 = ctx.R0;
			var temp_uint_88 = temp_uint_86 - temp_uint_87;
			ctx.N = (int)temp_uint_88 < 0;
			ctx.Z = temp_uint_88 == 0;
			ctx.C = temp_uint_86 >= temp_uint_87;
			temp_uint_87 = temp_uint_86 ^ temp_uint_87;
			temp_uint_86 = temp_uint_86 ^ temp_uint_88;
			ctx.V = ((int)((uint)temp_uint_87 & (uint)temp_uint_86)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += JumpCycles(34149316u, true);
				goto L49;
			}
			Scheduler.Cycles += FetchCycles(34149280, 4, true);
			// FUN_0203C8C0 gets the local buffer at sp+36 and the entry's halfword +0.
			// FUN_020750A0 is then passed the same buffer, and its result becomes the second
			// argument of FUN_02025A28(10, result).
			ctx.R1 = Halfword(ctx.R1);
			ctx.R0 = ctx.R13 + 36;
			Scheduler.Cycles += JumpCycles(33802432u, true);
			ctx.R14 = 34149297;
			Recomp.PushActiveCall(34149296);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149296)) {
				return;
			}
			L46:
			Scheduler.Cycles += FetchCycles(34149280, 3, true);
			ctx.R0 = ctx.R13 + 36;
			Scheduler.Cycles += JumpCycles(34033824u, true);
			ctx.R14 = 34149303;
			Recomp.PushActiveCall(34149302);
			Funcs.FUN_020750A0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149302)) {
				return;
			}
			L47:
			Scheduler.Cycles += FetchCycles(34149280, 4, true);
			var temp_uint_89 = ctx.R0;
			var temp_uint_90 = 0u;
			var temp_uint_91 = temp_uint_89 + temp_uint_90;
			ctx.C = temp_uint_91 < temp_uint_89;
			ctx.V = (int)((temp_uint_89 ^ temp_uint_91) & (temp_uint_90 ^ temp_uint_91)) < 0;
			ctx.R1 = temp_uint_91;
			var temp_uint_92 = 10u;
			ctx.N = (int)temp_uint_92 < 0;
			ctx.Z = temp_uint_92 == 0;
			ctx.R0 = temp_uint_92;
			Scheduler.Cycles += JumpCycles(33708584u, true);
			ctx.R14 = 34149311;
			Recomp.PushActiveCall(34149310);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149310)) {
				return;
			}
			L48:
			Scheduler.Cycles += FetchCycles(34149280, 1, true) + FetchCycles(34149312, 2, true);
			// Then FUN_02079510(263), with the constant charged as a word read.
			Scheduler.Cycles += ReadWordCycles(34149404u);
			ctx.R0 = 263u;
			Scheduler.Cycles += JumpCycles(34051344u, true);
			ctx.R14 = 34149317;
			Recomp.PushActiveCall(34149316);
			Funcs.FUN_02079510(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149316)) {
				return;
			}
			// j += 1; signed less-than against 19 loops for j = 0..18, then falls into the raise
			// check.
			L49:
			Scheduler.Cycles += FetchCycles(34149312, 3, true);
			ctx.R5 = ctx.R5 + 1;
			var temp_uint_93 = (uint)ctx.R5;
			var temp_uint_94 = 19u;
			var temp_uint_95 = temp_uint_93 - temp_uint_94;
			ctx.N = (int)temp_uint_95 < 0;
			ctx.V = ((int)((uint)temp_uint_94 ^ (uint)temp_uint_93) & (int)((uint)temp_uint_95 ^ (uint)temp_uint_93)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += JumpCycles(34149274u, true);
				goto L45;
			}
			// Raise check: FUN_02079760(counter + 1, limit) returns the threshold that the next
			// comparison uses.
			L50:
			Scheduler.Cycles += FetchCycles(34149312, 5, true);
			ctx.R0 = Halfword(ctx.R4 + 16);
			ctx.R1 = Halfword(ctx.R4 + 18);
			var temp_uint_96 = (uint)ctx.R0;
			var temp_uint_97 = 1u;
			var temp_uint_98 = temp_uint_96 + temp_uint_97;
			ctx.N = (int)temp_uint_98 < 0;
			ctx.Z = temp_uint_98 == 0;
			ctx.C = temp_uint_98 < temp_uint_96;
			ctx.V = (int)((temp_uint_96 ^ temp_uint_98) & (temp_uint_97 ^ temp_uint_98)) < 0;
			ctx.R0 = temp_uint_98;
			Scheduler.Cycles += JumpCycles(34051936u, true);
			ctx.R14 = 34149333;
			Recomp.PushActiveCall(34149332);
			Funcs.FUN_02079760(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149332)) {
				return;
			}
			L51:
			Scheduler.Cycles += FetchCycles(34149312, 3, true);
			// Another raise runs only while the clamped total at [sp+24] is at least that
			// threshold (unsigned) and the counter is still below the limit. Example: total 500,
			// threshold 400, counter 9, limit 10: both hold, so L2 raises the counter to 10, and
			// the next check then fails on the limit.
			ctx.R1 = Word(ctx.R13 + 24);
			var temp_uint_99 = (uint)ctx.R1;
			var temp_uint_100 = (uint)ctx.R0;
			ctx.C = temp_uint_99 >= temp_uint_100;
			if (!ctx.C) {
				Scheduler.Cycles += JumpCycles(34149348u, true);
			} else {
				Scheduler.Cycles += FetchCycles(34149312, 3, true) + FetchCycles(34149344, 1, true);
				ctx.R1 = Halfword(ctx.R4 + 18);
				ctx.R0 = Halfword(ctx.R4 + 16);
				var temp_uint_101 = (uint)ctx.R0;
				var temp_uint_102 = (uint)ctx.R1;
				ctx.C = temp_uint_101 >= temp_uint_102;
				if (ctx.C) {
					Scheduler.Cycles += JumpCycles(34149348u, true);
				} else {
					Scheduler.Cycles += FetchCycles(34149344, 1, true);
					// R0 holds the counter here, which L2 turns into counter + 1.
					Scheduler.Cycles += JumpCycles(34148706u, true);
					goto L2;
				}
			}
			// FUN_02077170(record pointer) runs on every path that passed the entry check, even
			// when no raise took place.
			L52:
			Scheduler.Cycles += FetchCycles(34149344, 3, true);
			var temp_uint_103 = (uint)ctx.R4;
			var temp_uint_104 = 0u;
			var temp_uint_105 = temp_uint_103 + temp_uint_104;
			ctx.N = (int)temp_uint_105 < 0;
			ctx.Z = temp_uint_105 == 0;
			ctx.C = temp_uint_105 < temp_uint_103;
			ctx.V = (int)((temp_uint_103 ^ temp_uint_105) & (temp_uint_104 ^ temp_uint_105)) < 0;
			ctx.R0 = temp_uint_105;
			Scheduler.Cycles += JumpCycles(34042224u, true);
			ctx.R14 = 34149355;
			Recomp.PushActiveCall(34149354);
			Funcs.FUN_02077170(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149354)) {
				return;
			}
			// Stores the clamped total in the word at +20, replacing any threshold written at L3,
			// then calls FUN_02079B20 with the caller's R2 a final time.
			L53:
			Scheduler.Cycles += FetchCycles(34149344, 5, true);
			ctx.R0 = Word(ctx.R13 + 24);
			Write32(ctx.R4 + 20, ctx.R0);
			ctx.R0 = Word(ctx.R13 + 8);
			Scheduler.Cycles += JumpCycles(34052896u, true);
			ctx.R14 = 34149365;
			Recomp.PushActiveCall(34149364);
			Funcs.FUN_02079B20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34149364)) {
				return;
			}
			// Epilogue: frees the 52-byte locals and pops R4–R7 and the saved return address from
			// the slots the prologue filled, charging one extra cycle with the fetches.
			L54:
			Scheduler.Cycles += 1 + FetchCycles(34149344, 2, true);
			ctx.R13 = ctx.R13 + 52;
			uint loadSp = ctx.R13;
			uint loadSpSafe = loadSp;
			ctx.R4 = Read32(loadSpSafe);
			ctx.R5 = Read32(loadSpSafe + 4);
			ctx.R6 = Read32(loadSpSafe + 8);
			ctx.R7 = Read32(loadSpSafe + 12);
			uint loadTempLr = Read32(loadSpSafe + 16);
			Scheduler.Cycles -= SequentialSaving(loadSpSafe, 5, false);
			// R13 ends 72 bytes (52 + 20) above its value after the prologue, back where the
			// caller had it.
			ctx.R13 = loadSp + 20;
			Scheduler.Cycles += JumpCycles(loadTempLr, (loadTempLr & 1) != 0);
			// A popped return address equal to R14 at entry is the normal case and falls through
			// to the CPSR update. A different value means the stacked return slot was rewritten,
			// so the address is looked up among this method's branch targets and execution
			// continues at the matching label.
			if ((loadTempLr & 0xFFFFFFFE) != _arm_restore_mask) {
				uint sanitizedTarget = loadTempLr & 0xFFFFFFFE;
				// Nested bounds split the 24 known targets into eight groups of three, each ending
				// in a three-case switch.
				if (sanitizedTarget <= 34149080) {
					if (sanitizedTarget <= 34148878) {
						if (sanitizedTarget <= 34148706) {
							switch (sanitizedTarget) {
								case 34148686: goto L0;
								case 34148696: goto L1;
								case 34148706: goto L2;
							}
						} else {
							switch (sanitizedTarget) {
								case 34148762: goto L7;
								case 34148782: goto L8;
								case 34148878: goto L14;
							}
						}
					} else if (sanitizedTarget <= 34148966) {
						switch (sanitizedTarget) {
							case 34148890: goto L16;
							case 34148928: goto L19;
							case 34148966: goto L22;
						}
					} else {
						switch (sanitizedTarget) {
							case 34149004: goto L25;
							case 34149042: goto L28;
							case 34149080: goto L31;
						}
					}
				} else if (sanitizedTarget <= 34149252) {
					if (sanitizedTarget <= 34149142) {
						switch (sanitizedTarget) {
							case 34149120: goto L34;
							case 34149136: goto L36;
							case 34149142: goto L37;
						}
					} else {
						switch (sanitizedTarget) {
							case 34149156: goto L38;
							case 34149170: goto L39;
							case 34149252: goto L43;
						}
					}
				} else if (sanitizedTarget <= 34149316) {
					switch (sanitizedTarget) {
						case 34149268: goto L44;
						case 34149274: goto L45;
						case 34149316: goto L49;
					}
				} else {
					switch (sanitizedTarget) {
						case 34149322: goto L50;
						case 34149348: goto L52;
						case 34149354: goto L53;
					}
				}
				// An address in the 754-byte window starting at 34148654 that matched no label
				// raises JumpError. The unsigned subtraction makes addresses below the window wrap
				// to large values, so they pass this test. Example: 34149000 − 34148654 = 346 <
				// 754 throws.
				if (sanitizedTarget - 34148654 < 754) {
					throw Recomp.JumpError("FUN_0209112C", 34149366, loadTempLr);
				}
				// An address outside the window goes to IndirectJump, and TailJump then continues
				// with the R14 value from before that jump and the entry return mask.
				uint tempLr = ctx.R14;
				Recomp.IndirectJump(ctx, loadTempLr);
				Recomp.TailJump(ctx, tempLr, _arm_restore_mask);
			}
			// CPSR bit 5 (Thumb) is set from bit 0 of the return address, so execution continues in
			// the caller's instruction set.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (loadTempLr & 1u) << 5, 255);
		}
	}
}
