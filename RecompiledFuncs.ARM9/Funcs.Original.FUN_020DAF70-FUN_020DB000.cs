/*
 * Four guest routines run against a shared RecompContext: each reads its arguments from ctx
 * registers, leaves its result in ctx.R0, and adds fetch, branch and memory costs to
 * Scheduler.Cycles as it goes. Each one records its entry and block start and runs scheduler
 * events once Cycles reaches NextEvent. On return, each compares the branch target with the R14
 * captured at entry. A matching target returns normally, a label inside the routine is re-entered,
 * any other in-range address throws, and all other targets leave through IndirectJump and
 * TailJump. Three routines can be re-entered at a label when a pending resume names it, and
 * FUN_020DAFB8 calls two other routines.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Sets R0 to 1 when R1 is 0 or 2, and to 0 otherwise; R1 is only compared, never changed.
		/// Example: R1 = 2 fails the zero test and is not sent away by the not-2 test, so it falls
		/// into L_020DAF78 and yields 1. R1 = 5 branches to L_020DAF7C and yields 0.
		/// </summary>
		public static void FUN_020DAF70(RecompContext ctx) {
			Recomp.NoteEntry(0x020DAF70);
			// This is the entry return address with bit 0 cleared. A later branch to this address
			// counts as a plain return; any other target is dispatched.
			var _retAddr_ = ctx.R14 & ~1u;
			// While a call stack is being rebuilt, a pending resume address that matches a label
			// jumps straight there, skipping the entry cycle charge and the event check.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020DAF78)) goto L_020DAF78;
				if (Recomp.TakePendingResume(0x020DAF7C)) goto L_020DAF7C;
			}
			// The fetch cost is added before the NextEvent comparison, so the event check includes
			// this block's cycles.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF60, 2, true);
			Recomp.NoteBlock(ctx, 0x020DAF70);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DAF70);
			}
			// This compares R1 with zero. Only Z decides the branch; C and V are kept current for
			// any guest code that reads the flags later.
			var r1 = ctx.R1;
			const uint r0 = 0x00000000u;
			var r1_4 = r1 - r0;
			ctx.Z = r1_4 == 0;
			ctx.C = r1 >= r0;
			ctx.V = (int)((r1 ^ r0) & (r1 ^ r1_4)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF78, true);
				goto L_020DAF78;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF60, 2, true);
			// This runs only for a nonzero R1. The compare against 2 sends every other value to
			// the zero result.
			var r1_1 = ctx.R1;
			const uint r2 = 0x00000002u;
			var r1_5 = r1_1 - r2;
			ctx.Z = r1_5 == 0;
			ctx.C = r1_1 >= r2;
			ctx.V = (int)((r1_1 ^ r2) & (r1_1 ^ r1_5)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF7C, true);
				goto L_020DAF7C;
			}
		L_020DAF78:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF60, 2, true);
			// This is the result for R1 of 0 or 2. N and Z follow the moved value, as a
			// flag-setting move requires.
			const uint r0_1 = 0x00000001u;
			ctx.N = (int)r0_1 < 0;
			ctx.Z = r0_1 == 0;
			ctx.R0 = r0_1;
			var r14 = ctx.R14;
			// Bit 0 of R14 selects the target's instruction set for the branch cost.
			Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
			// Label addresses are re-entered. Non-label addresses inside 0x020DAF72 to 0x020DAF7F
			// throw. All other targets go through IndirectJump and then TailJump.
			if ((r14 & ~1u) != _retAddr_) {
				switch (r14 & ~1u) {
				case 0x020DAF78: goto L_020DAF78;
				case 0x020DAF7C: goto L_020DAF7C;
				default:
					// The unsigned subtraction lets one comparison cover the range, because
					// targets below 0x020DAF72 wrap to huge values and fail the test.
					if (((r14 & ~1u) - 0x020DAF72u) < 14u) throw Recomp.JumpError(nameof(FUN_020DAF70), 0x020DAF7A, r14);
					var _jumpAddr_ = ctx.R14;
					Recomp.IndirectJump(ctx, r14);
					Recomp.TailJump(ctx, _jumpAddr_, _retAddr_);
					break;
				}
			}
			// Copies R14 bit 0 into CPSR bit 5, the Thumb state bit, so the caller resumes in the
			// state its return address selects.
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
			return;
		L_020DAF7C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF60, 2, true);
			// This is the result for every R1 other than 0 and 2.
			const uint r0_2 = 0x00000000u;
			ctx.N = (int)r0_2 < 0;
			ctx.Z = r0_2 == 0;
			ctx.R0 = r0_2;
			var r14_1 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
			if ((r14_1 & ~1u) == _retAddr_) goto _ret_end_;
			switch (r14_1 & ~1u) {
			case 0x020DAF78: goto L_020DAF78;
			case 0x020DAF7C: goto L_020DAF7C;
			}
			// This is the same range check as the other return path: 0x020DAF72 through
			// 0x020DAF7F.
			if (((r14_1 & ~1u) - 0x020DAF72u) < 14u) throw Recomp.JumpError(nameof(FUN_020DAF70), 0x020DAF7E, r14_1);
			var _jumpAddr__1 = ctx.R14;
			Recomp.IndirectJump(ctx, r14_1);
			Recomp.TailJump(ctx, _jumpAddr__1, _retAddr_);
		_ret_end_:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
		}
		/// <summary>
		/// Reads halfwords from the record at R0 and returns 1 when the halfword at offset 2 is
		/// zero. It also returns 1 when the offset-0 halfword is 0xE and the offset-2 halfword is
		/// 9, 13 or 15; otherwise it returns 0. R3 carries the result. Example: halfwords {0xE, 13}
		/// take the nonzero path, pass the 0xE test, miss 9, match 13 and set R3 to 1.
		/// </summary>
		public static void FUN_020DAF80(RecompContext ctx) {
			Recomp.NoteEntry(0x020DAF80);
			var _retAddr_ = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020DAF8C)) goto L_020DAF8C;
				if (Recomp.TakePendingResume(0x020DAF9E)) goto L_020DAF9E;
				if (Recomp.TakePendingResume(0x020DAFA2)) goto L_020DAFA2;
				if (Recomp.TakePendingResume(0x020DAFB2)) goto L_020DAFB2;
				if (Recomp.TakePendingResume(0x020DAFB4)) goto L_020DAFB4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 5, true);
			Recomp.NoteBlock(ctx, 0x020DAF80);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DAF80);
			}
			// R1 and R2 keep the offset-0 and offset-2 halfwords for every compare below. R3
			// starts at 1 as the provisional result.
			ctx.R2 = Loads.Halfword(ctx.R0 + 0x00000002u);
			ctx.R3 = 0x00000001u;
			ctx.R1 = Loads.Halfword(ctx.R0);
			var r2 = ctx.R2;
			const uint r3 = 0x00000000u;
			var r2_1 = r2 - r3;
			ctx.Z = r2_1 == 0;
			// After this, R3 is 1 exactly when the offset-2 halfword is zero.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF8C, true);
				goto L_020DAF8C;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 1, true);
			ctx.R3 = 0x00000000u;
		L_020DAF8C:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 2, true);
			const uint r0 = 0x00000000u;
			var r3_1 = ctx.R3;
			var r3_2 = r3_1 - r0;
			ctx.Z = r3_2 == 0;
			// A zero R3 means a nonzero offset-2 halfword, so the result depends on the checks at
			// L_020DAFA2.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFA2, true);
				goto L_020DAFA2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 2, true);
			// Here the offset-2 halfword is zero, and every branch below reaches L_020DAFB4 with
			// R3 still 1. The result is therefore 1 whatever R1 or the offset-4 halfword hold.
			var r1 = ctx.R1;
			const uint r0_1 = 0x00000080u;
			var r1_1 = r1 - r0_1;
			ctx.Z = r1_1 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB4, true);
				goto L_020DAFB4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 2, true);
			var r1_2 = ctx.R1;
			const uint r0_2 = 0x0000000Eu;
			var r1_3 = r1_2 - r0_2;
			ctx.Z = r1_3 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAF9E, true);
				goto L_020DAF9E;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 3, true);
			// This overwrites the record pointer in R0 with the offset-4 halfword. It serves only
			// this compare, because L_020DAFB4 replaces R0 with the result.
			ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000004u);
			const uint r1_4 = 0x0000000Au;
			var r0_3 = ctx.R0;
			var r1_5 = r0_3 - r1_4;
			ctx.Z = r1_5 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB4, true);
				goto L_020DAFB4;
			}
		L_020DAF9E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAF80, 1, true) + CPUTiming.FetchCycles(0x020DAFA0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB4, true);
			goto L_020DAFB4;
		L_020DAFA2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 2, true);
			// When the offset-0 halfword is not 0xE, a nonzero offset-2 halfword gives 0.
			var r1_6 = ctx.R1;
			const uint r0_4 = 0x0000000Eu;
			var r1_7 = r1_6 - r0_4;
			ctx.Z = r1_7 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB4, true);
				goto L_020DAFB4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 2, true);
			var r2_2 = ctx.R2;
			const uint r0_5 = 0x00000009u;
			var r2_3 = r2_2 - r0_5;
			ctx.Z = r2_3 == 0;
			// Values 9 and 13 branch to L_020DAFB2. Value 15 reaches it by falling through the
			// last compare.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB2, true);
				goto L_020DAFB2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 2, true);
			var r2_4 = ctx.R2;
			const uint r0_6 = 0x0000000Du;
			var r2_5 = r2_4 - r0_6;
			ctx.Z = r2_5 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB2, true);
				goto L_020DAFB2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 2, true);
			var r2_6 = ctx.R2;
			const uint r0_7 = 0x0000000Fu;
			var r2_7 = r2_6 - r0_7;
			ctx.Z = r2_7 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFB4, true);
				goto L_020DAFB4;
			}
		L_020DAFB2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 1, true);
			ctx.R3 = 0x00000001u;
		L_020DAFB4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 2, true);
			// Adding zero copies R3 into R0 as a flag-setting move; nothing overflows, so C and V
			// come out clear.
			var r3_3 = ctx.R3;
			const uint r1_8 = 0x00000000u;
			var r1_10 = r3_3 + r1_8;
			ctx.N = (int)r1_10 < 0;
			ctx.Z = r1_10 == 0;
			ctx.C = r1_10 < r3_3;
			ctx.V = (int)((r3_3 ^ r1_10) & (r1_8 ^ r1_10)) < 0;
			ctx.R0 = r1_10;
			var r14 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
			if ((r14 & ~1u) == _retAddr_) goto _ret_end_;
			switch (r14 & ~1u) {
			case 0x020DAF8C: goto L_020DAF8C;
			case 0x020DAF9E: goto L_020DAF9E;
			case 0x020DAFA2: goto L_020DAFA2;
			case 0x020DAFB2: goto L_020DAFB2;
			case 0x020DAFB4: goto L_020DAFB4;
			}
			// The in-range span is 0x020DAF82 through 0x020DAFB7.
			if (((r14 & ~1u) - 0x020DAF82u) < 54u) throw Recomp.JumpError(nameof(FUN_020DAF80), 0x020DAFB6, r14);
			var _jumpAddr_ = ctx.R14;
			Recomp.IndirectJump(ctx, r14);
			Recomp.TailJump(ctx, _jumpAddr_, _retAddr_);
		_ret_end_:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
		}
		/// <summary>
		/// Calls FUN_0200B20C, then scans the mask it returns in R0 for a set bit. The scan starts
		/// at the bit numbered by the incoming R0 and wraps after bit 15. The result is the 1-based
		/// position found, kept to 16 bits. A mask of 0 or exactly 0x8000 instead calls
		/// FUN_02004C7C and returns the low 16 bits of R4. Example: argument 3 with mask 0x0004
		/// tests bits 3 to 15, wraps to bit 0, stops at bit 2 and returns 3.
		/// </summary>
		public static void FUN_020DAFB8(RecompContext ctx) {
			Recomp.NoteEntry(0x020DAFB8);
			var _retAddr_ = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020DAFC0)) goto L_020DAFC0;
				if (Recomp.TakePendingResume(0x020DAFC4)) goto L_020DAFC4;
				if (Recomp.TakePendingResume(0x020DAFC8)) goto L_020DAFC8;
				if (Recomp.TakePendingResume(0x020DAFCA)) goto L_020DAFCA;
				if (Recomp.TakePendingResume(0x020DAFD4)) goto L_020DAFD4;
				if (Recomp.TakePendingResume(0x020DAFE6)) goto L_020DAFE6;
				if (Recomp.TakePendingResume(0x020DAFEE)) goto L_020DAFEE;
				if (Recomp.TakePendingResume(0x020DAFFA)) goto L_020DAFFA;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFA0, 4, true);
			Recomp.NoteBlock(ctx, 0x020DAFB8);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DAFB8);
			}
			// Pushes R3, R4, R5 and R14 as a 16-byte frame below R13, with the lowest register at
			// the lowest address. L_020DAFFA reads this frame back. SequentialSaving is subtracted
			// because the transfer is a burst.
			var r13 = ctx.R13;
			var _addr_ = r13 - 0x00000010u;
			Memory.Write32(_addr_, ctx.R3);
			Memory.Write32(_addr_ + 4u, ctx.R4);
			Memory.Write32(_addr_ + 8u, ctx.R5);
			Memory.Write32(_addr_ + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_, 4, true);
			ctx.R13 = r13 - 0x00000010u;
			// Adding zero copies the argument into R4, which becomes the scan position after the
			// call.
			var r0 = ctx.R0;
			const uint r1 = 0x00000000u;
			var r0_1 = r0 + r1;
			ctx.N = (int)r0_1 < 0;
			ctx.Z = r0_1 == 0;
			ctx.C = r0_1 < r0;
			ctx.V = (int)((r0 ^ r0_1) & (r1 ^ r0_1)) < 0;
			ctx.R4 = r0_1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B20C, true);
			// The return label is 0x020DAFC0 with bit 0 set, so the callee returns to a
			// Thumb-state target.
			ctx.R14 = 0x020DAFC1;
			// If the callee unwinds, this function continues only when TryResumeAt accepts the
			// label after the call; otherwise it returns at once.
			Recomp.PushActiveCall(0x020DAFC0);
			Funcs.FUN_0200B20C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAFC0)) return;
		L_020DAFC0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFC0, 2, true);
			var r0_2 = ctx.R0;
			const uint r1_1 = 0x00000000u;
			var r0_3 = r0_2 - r1_1;
			ctx.N = (int)r0_3 < 0;
			ctx.Z = r0_3 == 0;
			ctx.C = r0_2 >= r1_1;
			ctx.V = (int)((r0_2 ^ r1_1) & (r0_2 ^ r0_3)) < 0;
			// A nonzero mask goes on to the 0x8000 check and the scan; a zero mask falls into the
			// FUN_02004C7C path.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFCA, true);
				goto L_020DAFCA;
			}
		L_020DAFC4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFC0, 2, true);
			Recomp.NoteBlock(ctx, 0x020DAFC4);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DAFC4);
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
			ctx.R14 = 0x020DAFC9;
			Recomp.PushActiveCall(0x020DAFC8);
			Funcs.FUN_02004C7C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DAFC8)) return;
		L_020DAFC8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFC0, 1, true);
			// After FUN_02004C7C, the function returns the low 16 bits of whatever R4 now holds.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFFA, true);
			goto L_020DAFFA;
		L_020DAFCA:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFC0, 4, true);
			// This builds 0x8000 as 2 shifted left by 14; a mask equal to it takes the
			// FUN_02004C7C path too.
			ctx.R1 = 0x00000002u;
			ctx.R1 = ctx.R1 << 14;
			var r0_4 = ctx.R0;
			var r1_2 = ctx.R1;
			var r0_5 = r0_4 - r1_2;
			ctx.N = (int)r0_5 < 0;
			ctx.Z = r0_5 == 0;
			ctx.C = r0_4 >= r1_2;
			ctx.V = (int)((r0_4 ^ r1_2) & (r0_4 ^ r0_5)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFD4, true);
				goto L_020DAFD4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFC0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFC4, true);
			goto L_020DAFC4;
		L_020DAFD4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAFC0, 6, true) + CPUTiming.FetchCycles(0x020DAFE0, 1, true);
			// R4 becomes argument + 1, and bit R4 - 1 (the argument itself) is tested first,
			// without the loop's wrap check. Example: argument 0 tests bit 0 and, if it is set,
			// returns 1.
			ctx.R4 = ctx.R4 + 0x00000001u;
			ctx.R2 = 0x00000001u;
			var r4 = ctx.R4;
			const uint r1_3 = 0x00000001u;
			var r1_4 = r4 - r1_3;
			ctx.C = r4 >= r1_3;
			ctx.R1 = r1_4;
			// Shifter.LSL takes its amount from the low byte of R1, as a register-specified shift
			// does.
			ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 0xFF);
			var r2_1 = ctx.R2;
			const uint r3 = 0x00000000u;
			var r2_2 = r2_1 + r3;
			ctx.V = (int)((r2_1 ^ r2_2) & (r3 ^ r2_2)) < 0;
			ctx.R1 = r2_2;
			var r0_6 = ctx.R1 & ctx.R0;
			ctx.Z = r0_6 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFFA, true);
				goto L_020DAFFA;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFE0, 2, true);
			// R5 holds the 1 that R4 restarts from after passing 16. R2 holds the single bit that
			// is shifted into place on each pass.
			ctx.R5 = 0x00000001u;
			ctx.R2 = 0x00000001u;
		L_020DAFE6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFE0, 3, true);
			// The loop's back edge lands here, so due events are handled on every iteration.
			Recomp.NoteBlock(ctx, 0x020DAFE6);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DAFE6);
			}
			ctx.R4 = ctx.R4 + 0x00000001u;
			var r4_1 = ctx.R4;
			const uint r1_5 = 0x00000010u;
			var r4_2 = r4_1 - r1_5;
			ctx.N = (int)r4_2 < 0;
			ctx.Z = r4_2 == 0;
			ctx.V = (int)((r4_1 ^ r1_5) & (r4_1 ^ r4_2)) < 0;
			// This is a signed less-or-equal test on R4 - 16: positions 1 to 16 stand, and 17
			// resets to 1. Example: after bit 15 fails, R4 becomes 17 and the next test is bit 0.
			if (ctx.Z || (ctx.N != ctx.V)) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFEE, true);
				goto L_020DAFEE;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DAFE0, 1, true);
			ctx.R4 = ctx.R5;
		L_020DAFEE:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAFE0, 6, true);
			ctx.R1 = ctx.R4 - 0x00000001u;
			var r2_3 = ctx.R2;
			const uint r3_1 = 0x00000000u;
			var r2_4 = r2_3 + r3_1;
			ctx.C = r2_4 < r2_3;
			ctx.R3 = r2_4;
			// Tests bit R4 - 1 of the mask; a clear bit loops back to advance R4.
			ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 0xFF);
			var r3_2 = ctx.R3;
			const uint r5 = 0x00000000u;
			var r3_3 = r3_2 + r5;
			ctx.V = (int)((r3_2 ^ r3_3) & (r5 ^ r3_3)) < 0;
			ctx.R1 = r3_3;
			var r0_7 = ctx.R1 & ctx.R0;
			ctx.Z = r0_7 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020DAFE6, true);
				goto L_020DAFE6;
			}
		L_020DAFFA:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DAFE0, 3, true);
			var r4_3 = ctx.R4;
			// Shifting left and then right by 16, both unsigned, zero-extends R4's low halfword
			// into R0.
			ctx.R0 = r4_3 << 16;
			var r0_8 = ctx.R0;
			var r0_9 = r0_8 >> 16;
			ctx.N = (int)r0_9 < 0;
			ctx.Z = r0_9 == 0;
			ctx.C = (ctx.R0 & 0x00008000u) != 0;
			ctx.R0 = r0_9;
			var r13_1 = ctx.R13;
			var _addr__1 = r13_1;
			// Restores R3 to R5 from the frame and takes the saved R14 as the branch target. SP
			// moves back up by 16 only after all four words are read.
			ctx.R3 = Memory.Read32(_addr__1);
			ctx.R4 = Memory.Read32(_addr__1 + 4u);
			ctx.R5 = Memory.Read32(_addr__1 + 8u);
			var r14 = Memory.Read32(_addr__1 + 12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr__1, 4, false);
			ctx.R13 = r13_1 + 0x00000010u;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
			if ((r14 & ~1u) == _retAddr_) goto _ret_end_;
			switch (r14 & ~1u) {
			case 0x020DAFC4: goto L_020DAFC4;
			case 0x020DAFCA: goto L_020DAFCA;
			case 0x020DAFD4: goto L_020DAFD4;
			case 0x020DAFE6: goto L_020DAFE6;
			case 0x020DAFEE: goto L_020DAFEE;
			case 0x020DAFFA: goto L_020DAFFA;
			}
			// The in-range span is 0x020DAFBA through 0x020DAFFF.
			if (((r14 & ~1u) - 0x020DAFBAu) < 70u) throw Recomp.JumpError(nameof(FUN_020DAFB8), 0x020DAFFE, r14);
			var _jumpAddr_ = ctx.R14;
			Recomp.IndirectJump(ctx, r14);
			Recomp.TailJump(ctx, _jumpAddr_, _retAddr_);
		// The state bit comes from the popped return address, because ctx.R14 was overwritten
		// before the calls.
		_ret_end_:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14 & 1u) << 5), 0xff);
		}
		/// <summary>
		/// Stores zero to the word at R0 + 0x20, then branches to the constant address in R3 with
		/// R0 = 0, R1 = the incoming R0 and R2 = 4. That constant has bit 0 clear, so the branch is
		/// costed as ARM state. This routine has no resume labels.
		/// </summary>
		public static void FUN_020DB000(RecompContext ctx) {
			Recomp.NoteEntry(0x020DB000);
			var _retAddr_ = ctx.R14 & ~1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB000, 6, true);
			Recomp.NoteBlock(ctx, 0x020DB000);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020DB000);
			}
			// Charges for the literal word read at 0x020DB00C, which supplies the constant placed
			// in R3.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB00C);
			ctx.R3 = 0x01FF97D0u;
			var r0 = ctx.R0;
			const uint r1 = 0x00000000u;
			// Adding zero moves the incoming pointer into R1 before R0 is cleared. The cleared R0
			// is both the value stored and the first argument passed on.
			var r0_1 = r0 + r1;
			ctx.C = r0_1 < r0;
			ctx.V = (int)((r0 ^ r0_1) & (r1 ^ r0_1)) < 0;
			ctx.R1 = r0_1;
			ctx.R0 = 0x00000000u;
			const uint r2 = 0x00000004u;
			ctx.N = (int)r2 < 0;
			ctx.Z = r2 == 0;
			ctx.R2 = r2;
			Memory.Write32(ctx.R1 + 0x00000020u, ctx.R0);
			var r3 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
			// This acts as a plain return only when the caller's return address equals R3.
			// Otherwise, the target goes to IndirectJump, and TailJump then receives ctx.R14 and
			// the entry return address.
			if ((r3 & ~1u) != _retAddr_) {
				// The span 0x020DB002 to 0x020DB00F is this routine's own body. 0x01FF97D0 lies
				// below it and wraps to a large unsigned value, so it does not throw.
				if (((r3 & ~1u) - 0x020DB002u) < 14u) throw Recomp.JumpError(nameof(FUN_020DB000), 0x020DB00A, r3);
				var _jumpAddr_ = ctx.R14;
				Recomp.IndirectJump(ctx, r3);
				Recomp.TailJump(ctx, _jumpAddr_, _retAddr_);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
		}
	}
}
