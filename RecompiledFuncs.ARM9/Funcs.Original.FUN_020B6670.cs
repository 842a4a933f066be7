/*
 * Runs a Thumb routine for the ARM9 core against the register file in RecompContext. It takes an
 * object pointer in R0 and fills its fields at +12, +16, +8 and +10 through helper calls and
 * lookups in a table of 16-byte records based at 0x20F14A4. It then walks a two-level loop that
 * calls FUN_0205BAA8 once per grid cell, and ends with two further calls. Guest registers, flags
 * and emulated memory are the shared state: registers set just before a call are its arguments,
 * and R0 after it is its result. Each call site has a resume label after it, so an unwinding call
 * can re-enter at the next instruction.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Name: FUN_020b6670
		/// </summary>
		public static void FUN_020B6670(RecompContext ctx) {
			Recomp.NoteEntry(0x20B6670);
			// Bit 0 only marks Thumb state, so it is cleared here and the popped return value is
			// compared against this address at the epilogue.
			uint returnAddress = ctx.R14 & ~1U;
			// On re-entry after an unwind, control jumps straight to the label named by the
			// pending resume address and skips the prologue, because the frame is already on the
			// guest stack.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x20B667C)) goto resume_0x20B667C;
				if (Recomp.TakePendingResume(0x20B6682)) goto resume_0x20B6682;
				if (Recomp.TakePendingResume(0x20B668C)) goto resume_0x20B668C;
				if (Recomp.TakePendingResume(0x20B6694)) goto resume_0x20B6694;
				if (Recomp.TakePendingResume(0x20B669A)) goto resume_0x20B669A;
				if (Recomp.TakePendingResume(0x20B66C0)) goto resume_0x20B66C0;
				if (Recomp.TakePendingResume(0x20B66C2)) goto mtTarget_0x20B66C2;
				if (Recomp.TakePendingResume(0x20B66F8)) goto mtTarget_0x20B66F8;
				if (Recomp.TakePendingResume(0x20B6708)) goto mtTarget_0x20B6708;
				if (Recomp.TakePendingResume(0x20B6744)) goto resume_0x20B6744;
				if (Recomp.TakePendingResume(0x20B6746)) goto mtTarget_0x20B6746;
				if (Recomp.TakePendingResume(0x20B674E)) goto mtTarget_0x20B674E;
				if (Recomp.TakePendingResume(0x20B675C)) goto resume_0x20B675C;
				if (Recomp.TakePendingResume(0x20B6762)) goto resume_0x20B6762;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6660U, 6, true);
			Recomp.NoteBlock(ctx, 0x20B6670);
			// Events are serviced here on entry and again at both loop heads, so a large grid
			// cannot run far past Scheduler.NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B6670);
			uint _sp = ctx.R13;
			// Pushes R4–R7 and R14 as five words, lowest register at the lowest address, ending at
			// the old SP.
			ulong _addr = (ulong)(_sp - 20U);
			Write32((uint)_addr, ctx.R4);
			_addr += 4U;
			Write32((uint)_addr, ctx.R5);
			_addr += 4U;
			Write32((uint)_addr, ctx.R6);
			_addr += 4U;
			Write32((uint)_addr, ctx.R7);
			_addr += 4U;
			Write32((uint)_addr, ctx.R14);
			uint ea_0x20B6670 = _sp - 20U;
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0x20B6670, 5, true);
			ctx.R13 = _sp - 20U;
			// Reserves 0x1C bytes of locals after the 20-byte save area. Slots used: sp+0 and sp+4
			// hold the stack arguments of FUN_0205BAA8; sp+8 the row offset; sp+12 the row index
			// times 16; sp+16 the row count; sp+20 the column count; sp+24 a word loaded once
			// before the loops.
			ctx.R13 = ctx.R13 - 0x1CU;
			// Copies the argument into R4, which survives every call. Adding zero always leaves C
			// and V clear, and sets N and Z from the value.
			uint opL_0x20B6680 = ctx.R0;
			uint opR_0x20B6680 = 0U;
			uint res_0x20B6680 = opL_0x20B6680 + opR_0x20B6680;
			ctx.N = (int)res_0x20B6680 < 0;
			ctx.Z = res_0x20B6680 == 0U;
			ctx.C = res_0x20B6680 < opL_0x20B6680;
			ctx.V = (int)((opL_0x20B6680 ^ res_0x20B6680) & (opR_0x20B6680 ^ res_0x20B6680)) < 0;
			ctx.R4 = res_0x20B6680;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6768U);
			ctx.R0 = 0x2195B58U;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20261A8U, true);
			// The return link is the resume address with bit 0 set, marking a Thumb return.
			ctx.R14 = 0x20B667DU;
			Recomp.PushActiveCall(0x20B667C);
			Funcs.FUN_020261A8(ctx);
			Recomp.PopActiveCall();
			// If a callee began an unwind that does not stop at this call site, the routine exits
			// at once and leaves its frame on the guest stack for a later resume.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B667C)) return;
			resume_0x20B667C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6660U, 2, true) + CPUTiming.FetchCycles(0x20B6680U, 1, true);
			uint opL_0x20B677A = ctx.R4;
			uint opR_0x20B677A = 0U;
			uint res_0x20B677A = opL_0x20B677A + opR_0x20B677A;
			ctx.N = (int)res_0x20B677A < 0;
			ctx.Z = res_0x20B677A == 0U;
			ctx.C = res_0x20B677A < opL_0x20B677A;
			ctx.V = (int)((opL_0x20B677A ^ res_0x20B677A) & (opR_0x20B677A ^ res_0x20B677A)) < 0;
			ctx.R0 = res_0x20B677A;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20D09BCU, true);
			ctx.R14 = 0x20B6683U;
			Recomp.PushActiveCall(0x20B6682);
			Funcs.FUN_020D09BC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B6682)) return;
			resume_0x20B6682:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6680U, 5, true);
			ea_0x20B6670 = ctx.R4 + 12U;
			// The result of FUN_020D09BC is kept at object+12; every later table lookup re-reads
			// this pointer and takes a signed index from its +2 halfword.
			Write32(ea_0x20B6670, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B676CU);
			ctx.R1 = 0x20F0D7CU;
			uint opL_0x20B6686 = ctx.R4;
			uint opR_0x20B6686 = 0U;
			uint res_0x20B6686 = opL_0x20B6686 + opR_0x20B6686;
			ctx.N = (int)res_0x20B6686 < 0;
			ctx.Z = res_0x20B6686 == 0U;
			ctx.C = res_0x20B6686 < opL_0x20B6686;
			ctx.V = (int)((opL_0x20B6686 ^ res_0x20B6686) & (opR_0x20B6686 ^ res_0x20B6686)) < 0;
			ctx.R0 = res_0x20B6686;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0730U, true);
			ctx.R14 = 0x20B668DU;
			Recomp.PushActiveCall(0x20B668C);
			Funcs.FUN_020D0730(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B668C)) return;
			resume_0x20B668C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6680U, 4, true);
			// R0 becomes ~0x37, which is 0xFFFFFFC8 (−56 signed), before FUN_02026998. Its result
			// is kept in R5 and later tested for zero.
			ctx.R0 = 0x37;
			uint opL_0x20B678F = ctx.R0;
			uint res_0x20B678F = ~opL_0x20B678F;
			ctx.N = (int)res_0x20B678F < 0;
			ctx.Z = res_0x20B678F == 0U;
			ctx.R0 = res_0x20B678F;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998U, true);
			ctx.R14 = 0x20B6695U;
			Recomp.PushActiveCall(0x20B6694);
			Funcs.FUN_02026998(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B6694)) return;
			resume_0x20B6694:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6680U, 3, true);
			uint opL_0x20B679F = ctx.R0;
			uint opR_0x20B679F = 0U;
			uint res_0x20B679F = opL_0x20B679F + opR_0x20B679F;
			ctx.N = (int)res_0x20B679F < 0;
			ctx.Z = res_0x20B679F == 0U;
			ctx.C = res_0x20B679F < opL_0x20B679F;
			ctx.V = (int)((opL_0x20B679F ^ res_0x20B679F) & (opR_0x20B679F ^ res_0x20B679F)) < 0;
			ctx.R5 = res_0x20B679F;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04U, true);
			ctx.R14 = 0x20B669BU;
			Recomp.PushActiveCall(0x20B669A);
			Funcs.FUN_02026E04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B669A)) return;
			resume_0x20B669A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6680U, 3, true) + CPUTiming.FetchCycles(0x20B66A0U, 3, true);
			ctx.R1 = 0x38;
			ea_0x20B6670 = ctx.R0;
			// Writes 0x38 and 1 into the first two words at the pointer FUN_02026E04 returned.
			Write32(ea_0x20B6670, ctx.R1);
			ctx.R1 = 1U;
			ea_0x20B6670 = ctx.R0 + 4U;
			Write32(ea_0x20B6670, ctx.R1);
			// When FUN_02026998 returned 0, FUN_020CFADC is skipped and zero is what gets stored
			// at object+16.
			ctx.Z = ctx.R5 == 0U;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20B66C2U, true);
				goto mtTarget_0x20B66C2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B66A0U, 13, true);
			ea_0x20B6670 = ctx.R4 + 12U;
			ctx.R3 = Word(ea_0x20B6670);
			ctx.R2 = 0x2U;
			ea_0x20B6670 = ctx.R3 + ctx.R2;
			ctx.R2 = SignedHalfword(ea_0x20B6670);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6770U);
			ctx.R1 = 0x20F179CU;
			ctx.R0 = ctx.R5;
			// Scales the signed index by 16 to reach its record. For example, index 3 gives byte
			// offset 48.
			ctx.R3 = ctx.R2 << 4;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6774U);
			ctx.R2 = 0x20F14ACU;
			ea_0x20B6670 = ctx.R2 + ctx.R3;
			ctx.R3 = Word(ea_0x20B6670);
			ctx.R2 = 40U;
			uint opL_0x20B6703 = ctx.R3;
			uint opR_0x20B6703 = ctx.R2;
			// Takes the word at record+8 times 40 as a byte offset from 0x20F179C; a word value of
			// 2 gives 0x20F179C + 80.
			uint res_0x20B6703 = opL_0x20B6703 * opR_0x20B6703;
			ctx.R2 = res_0x20B6703;
			uint opL_0x20B6704 = ctx.R1;
			uint opR_0x20B6704 = ctx.R2;
			uint res_0x20B6704 = opL_0x20B6704 + opR_0x20B6704;
			ctx.N = (int)res_0x20B6704 < 0;
			ctx.Z = res_0x20B6704 == 0U;
			ctx.C = res_0x20B6704 < opL_0x20B6704;
			ctx.V = (int)((opL_0x20B6704 ^ res_0x20B6704) & (opR_0x20B6704 ^ res_0x20B6704)) < 0;
			ctx.R1 = res_0x20B6704;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20CFADCU, true);
			ctx.R14 = 0x20B66C1U;
			Recomp.PushActiveCall(0x20B66C0);
			Funcs.FUN_020CFADC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B66C0)) return;
			resume_0x20B66C0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B66C0U, 1, true);
			ctx.R5 = ctx.R0;
			mtTarget_0x20B66C2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B66C0U, 15, true) + CPUTiming.FetchCycles(0x20B66E0U, 12, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6778U);
			ctx.R0 = 0x2121CF4U;
			ea_0x20B6670 = ctx.R4 + 16U;
			// Stores either the FUN_020CFADC result or zero at object+16.
			Write32(ea_0x20B6670, ctx.R5);
			ea_0x20B6670 = ctx.R0 + 76U;
			// Follows the pointer at 0x2121CF4+76 and keeps the word at its +20 in sp+24 for every
			// FUN_0205BAA8 call.
			ctx.R0 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R4 + 12U;
			ctx.R3 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R0 + 20U;
			ctx.R0 = Word(ea_0x20B6670);
			ctx.R2 = 0x2U;
			ea_0x20B6670 = ctx.R13 + 24U;
			Write32(ea_0x20B6670, ctx.R0);
			ea_0x20B6670 = ctx.R3 + ctx.R2;
			ctx.R0 = SignedHalfword(ea_0x20B6670);
			ctx.R7 = 0U;
			ctx.R1 = ctx.R0 << 4;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B677CU);
			ctx.R0 = 0x20F14A8U;
			ea_0x20B6670 = ctx.R0 + ctx.R1;
			ctx.R0 = SignedHalfword(ea_0x20B6670);
			ctx.R1 = 0x8U;
			ea_0x20B6670 = ctx.R3 + ctx.R1;
			// Copies the record's +4 halfword into the halfword at [object+12]+8. That value,
			// sign-extended, becomes the column count at sp+20.
			Write16(ea_0x20B6670, (ushort)ctx.R0);
			ea_0x20B6670 = ctx.R4 + 12U;
			ctx.R0 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R0 + ctx.R1;
			ctx.R1 = SignedHalfword(ea_0x20B6670);
			ea_0x20B6670 = ctx.R13 + 20U;
			Write32(ea_0x20B6670, ctx.R1);
			ea_0x20B6670 = ctx.R0 + ctx.R2;
			ctx.R1 = SignedHalfword(ea_0x20B6670);
			ctx.R2 = ctx.R1 << 4;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6780U);
			ctx.R1 = 0x20F14AAU;
			ea_0x20B6670 = ctx.R1 + ctx.R2;
			ctx.R1 = SignedHalfword(ea_0x20B6670);
			ea_0x20B6670 = ctx.R0 + 10U;
			// Copies the record's +6 halfword into the halfword at [object+12]+10. Its
			// sign-extended value is stored as the row count at sp+16.
			Write16(ea_0x20B6670, (ushort)ctx.R1);
			ea_0x20B6670 = ctx.R4 + 12U;
			ctx.R1 = Word(ea_0x20B6670);
			ctx.R0 = 10U;
			ea_0x20B6670 = ctx.R1 + ctx.R0;
			ctx.R0 = SignedHalfword(ea_0x20B6670);
			ea_0x20B6670 = ctx.R13 + 16U;
			Write32(ea_0x20B6670, ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20B674EU, true);
			// Enters through the row test, so a row count of zero or less runs no rows at all.
			goto mtTarget_0x20B674E;
			mtTarget_0x20B66F8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B66E0U, 4, true) + CPUTiming.FetchCycles(0x20B6700U, 4, true);
			Recomp.NoteBlock(ctx, 0x20B66F8U);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B66F8U);
			// Starts a row by resetting the column index R5 to 0. It also stores row times 16 at
			// sp+12, and row times columns times 2 at sp+8, as a byte offset into a halfword
			// array. Example: row 2 with 5 columns gives 32 and 20.
			ctx.R0 = ctx.R7 << 4;
			ea_0x20B6670 = ctx.R13 + 12U;
			Write32(ea_0x20B6670, ctx.R0);
			ea_0x20B6670 = ctx.R13 + 20U;
			ctx.R0 = Word(ea_0x20B6670);
			ctx.R5 = 0U;
			uint opL_0x20B6760 = ctx.R7;
			uint opR_0x20B6760 = ctx.R0;
			uint res_0x20B6760 = opL_0x20B6760 * opR_0x20B6760;
			ctx.R0 = res_0x20B6760;
			ctx.R0 = ctx.R0 << 1;
			ea_0x20B6670 = ctx.R13 + 8U;
			Write32(ea_0x20B6670, ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20B6746U, true);
			goto mtTarget_0x20B6746;
			mtTarget_0x20B6708:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6700U, 12, true) + CPUTiming.FetchCycles(0x20B6720U, 16, true) + CPUTiming.FetchCycles(0x20B6740U, 2, true);
			Recomp.NoteBlock(ctx, 0x20B6708U);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20B6708U);
			// The record address is recomputed from object+12 on every cell, so each pass uses
			// whatever index is stored there at that moment.
			ea_0x20B6670 = ctx.R4 + 12U;
			ctx.R1 = Word(ea_0x20B6670);
			ctx.R0 = 0x2U;
			ea_0x20B6670 = ctx.R1 + ctx.R0;
			ctx.R0 = SignedHalfword(ea_0x20B6670);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6784U);
			ctx.R1 = 0x20F14A4U;
			ctx.R6 = ctx.R5 << 1;
			ctx.R0 = ctx.R0 << 4;
			ctx.R2 = ctx.R1 + ctx.R0;
			ctx.R12 = ctx.R0;
			ctx.R0 = 2U;
			ea_0x20B6670 = ctx.R2 + ctx.R0;
			ctx.R1 = SignedHalfword(ea_0x20B6670);
			ea_0x20B6670 = ctx.R13 + 12U;
			ctx.R0 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R2 + 12U;
			ctx.R3 = Word(ea_0x20B6670);
			uint opL_0x20B678B = ctx.R1;
			uint opR_0x20B678B = ctx.R0;
			uint res_0x20B678B = opL_0x20B678B + opR_0x20B678B;
			ctx.R0 = res_0x20B678B;
			ea_0x20B6670 = ctx.R13 + 8U;
			ctx.R2 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R13 + 0U;
			// The fifth argument is the record's +2 halfword plus row×16; the sixth is the
			// constant 1.
			Write32(ea_0x20B6670, ctx.R0);
			ctx.R0 = 1U;
			ea_0x20B6670 = ctx.R13 + 4U;
			Write32(ea_0x20B6670, ctx.R0);
			uint opL_0x20B67A0 = ctx.R2;
			uint opR_0x20B67A0 = ctx.R3;
			uint res_0x20B67A0 = opL_0x20B67A0 + opR_0x20B67A0;
			ctx.R2 = res_0x20B67A0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6778U);
			ctx.R1 = 0x2121CF4U;
			// Reads the unsigned halfword for this cell from the array whose base is the record's
			// +12 word, at row offset plus column×2. It is passed as the third argument.
			ea_0x20B6670 = ctx.R6 + ctx.R2;
			ctx.R2 = Halfword(ea_0x20B6670);
			ea_0x20B6670 = ctx.R1 + 76U;
			ctx.R1 = Word(ea_0x20B6670);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B6784U);
			ctx.R3 = 0x20F14A4U;
			ctx.R6 = ctx.R12;
			ea_0x20B6670 = ctx.R3 + ctx.R6;
			ctx.R6 = SignedHalfword(ea_0x20B6670);
			ctx.R3 = ctx.R5 << 4;
			ea_0x20B6670 = ctx.R13 + 24U;
			ctx.R0 = Word(ea_0x20B6670);
			ea_0x20B6670 = ctx.R1 + 16U;
			// The second argument is the word at +16 of the structure reached through
			// 0x2121CF4+76. It is reloaded per cell, not cached.
			ctx.R1 = Word(ea_0x20B6670);
			uint opL_0x20B6756 = ctx.R6;
			uint opR_0x20B6756 = ctx.R3;
			uint res_0x20B6756 = opL_0x20B6756 + opR_0x20B6756;
			ctx.N = (int)res_0x20B6756 < 0;
			ctx.Z = res_0x20B6756 == 0U;
			ctx.C = res_0x20B6756 < opL_0x20B6756;
			ctx.V = (int)((opL_0x20B6756 ^ res_0x20B6756) & (opR_0x20B6756 ^ res_0x20B6756)) < 0;
			// The fourth argument is the record's +0 halfword plus column×16. Columns and rows are
			// therefore spaced 16 apart from the record's two base values.
			ctx.R3 = res_0x20B6756;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x205BAA8U, true);
			ctx.R14 = 0x20B6745U;
			Recomp.PushActiveCall(0x20B6744);
			Funcs.FUN_0205BAA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B6744)) return;
			resume_0x20B6744:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 1, true);
			uint opL_0x20B6765 = ctx.R5;
			uint opR_0x20B6765 = 1U;
			uint res_0x20B6765 = opL_0x20B6765 + opR_0x20B6765;
			ctx.R5 = res_0x20B6765;
			mtTarget_0x20B6746:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 3, true);
			ea_0x20B6670 = ctx.R13 + 20U;
			ctx.R0 = Word(ea_0x20B6670);
			uint opL_0x20B6770 = ctx.R5;
			uint opR_0x20B6770 = ctx.R0;
			// Signed less-than test, N != V, of the column index against the column count. A
			// non-positive count skips the cell loop for that row.
			uint res_0x20B6770 = opL_0x20B6770 - opR_0x20B6770;
			ctx.N = (int)res_0x20B6770 < 0;
			ctx.V = (int)((opL_0x20B6770 ^ opR_0x20B6770) & (opL_0x20B6770 ^ res_0x20B6770)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20B6708U, true);
				goto mtTarget_0x20B6708;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 1, true);
			uint opL_0x20B6780 = ctx.R7;
			uint opR_0x20B6780 = 1U;
			uint res_0x20B6780 = opL_0x20B6780 + opR_0x20B6780;
			ctx.R7 = res_0x20B6780;
			mtTarget_0x20B674E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 3, true);
			ea_0x20B6670 = ctx.R13 + 16U;
			ctx.R0 = Word(ea_0x20B6670);
			uint opL_0x20B6790 = ctx.R7;
			uint opR_0x20B6790 = ctx.R0;
			uint res_0x20B6790 = opL_0x20B6790 - opR_0x20B6790;
			ctx.N = (int)res_0x20B6790 < 0;
			ctx.V = (int)((opL_0x20B6790 ^ opR_0x20B6790) & (opL_0x20B6790 ^ res_0x20B6790)) < 0;
			// Signed less-than of the row index against the row count; once it fails, control
			// falls through to the two closing calls.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20B66F8U, true);
				goto mtTarget_0x20B66F8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 4, true);
			uint opL_0x20B67A8 = ctx.R4;
			uint opR_0x20B67A8 = 0U;
			uint res_0x20B67A8 = opL_0x20B67A8 + opR_0x20B67A8;
			// Adding zero to the object pointer again clears C and V, while N and Z come from the
			// constant 0 moved into R1.
			ctx.C = res_0x20B67A8 < opL_0x20B67A8;
			ctx.V = (int)((opL_0x20B67A8 ^ res_0x20B67A8) & (opR_0x20B67A8 ^ res_0x20B67A8)) < 0;
			ctx.R0 = res_0x20B67A8;
			uint res_0x20B67AE = 0U;
			ctx.N = (int)res_0x20B67AE < 0;
			ctx.Z = res_0x20B67AE == 0U;
			ctx.R1 = res_0x20B67AE;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0930U, true);
			ctx.R14 = 0x20B675DU;
			Recomp.PushActiveCall(0x20B675C);
			Funcs.FUN_020D0930(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B675C)) return;
			resume_0x20B675C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20B6740U, 2, true) + CPUTiming.FetchCycles(0x20B6760U, 1, true);
			// R0 is not reloaded, so FUN_020D0354 receives whatever FUN_020D0930 left in R0,
			// together with R1 = 1.
			uint res_0x20B47AE = 1U;
			ctx.N = (int)res_0x20B47AE < 0;
			ctx.Z = res_0x20B47AE == 0U;
			ctx.R1 = res_0x20B47AE;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20D0354U, true);
			ctx.R14 = 0x20B6763U;
			Recomp.PushActiveCall(0x20B6762);
			Funcs.FUN_020D0354(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B6762)) return;
			resume_0x20B6762:
			Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x20B6760U, 2, true);
			// Releases the locals, then pops R4–R7 and the saved link word in the order they were
			// pushed.
			ctx.R13 = ctx.R13 + 0x1CU;
			_sp = ctx.R13;
			_addr = (ulong)_sp;
			uint ea_0x20B6854 = (uint)_addr;
			ctx.R4 = Read32(ea_0x20B6854);
			_addr += 4U;
			ctx.R5 = Read32((uint)_addr);
			_addr += 4U;
			ctx.R6 = Read32((uint)_addr);
			_addr += 4U;
			ctx.R7 = Read32((uint)_addr);
			_addr += 4U;
			uint _tmIO_0x20B6854 = Read32((uint)_addr);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ea_0x20B6854, 5, false);
			ctx.R13 = _sp + 20U;
			// Bit 0 of the popped value selects Thumb or ARM timing for the return jump.
			Scheduler.Cycles += CPUTiming.JumpCycles(_tmIO_0x20B6854, (_tmIO_0x20B6854 & 1U) != 0U);
			// A popped value equal to the entry link is a normal return; anything else is
			// dispatched as a jump.
			if ((_tmIO_0x20B6854 & ~1U) != returnAddress) {
				switch (_tmIO_0x20B6854 & ~1U) {
				case 0x20B66C2U: goto mtTarget_0x20B66C2;
				case 0x20B66F8U: goto mtTarget_0x20B66F8;
				case 0x20B6708U: goto mtTarget_0x20B6708;
				case 0x20B6746U: goto mtTarget_0x20B6746;
				case 0x20B674EU: goto mtTarget_0x20B674E;
				default: break;
				}
				// The unsigned subtraction wraps for addresses below 0x20B6672, so one compare
				// covers the range 0x20B6672–0x20B6787. An address inside it that matches no label
				// is rejected. For example, 0x20B6670 wraps to 0xFFFFFFFE and passes on to the
				// indirect jump.
				if ((_tmIO_0x20B6854 & ~1U) - 0x20B6672U < 0x116U) throw Recomp.JumpError("FUN_020B6670", 0x20B6764U, _tmIO_0x20B6854);
				uint _ret_0x20B6854 = ctx.R14;
				// Runs the foreign target, then continues toward the link held in R14 before the
				// jump, relative to this routine's own return address.
				Recomp.IndirectJump(ctx, _tmIO_0x20B6854);
				Recomp.TailJump(ctx, _ret_0x20B6854, returnAddress);
			}
			// Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped value, as an
			// interworking return does.
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_tmIO_0x20B6854 & 1U) << 5), 0xFF);
		}
	}
}
