/*
 * Three ARM9 Thumb routines run against the RecompContext register file. They charge
 * Scheduler.Cycles for each fetch, literal load, stack access and jump, and service events once
 * the count reaches Scheduler.NextEvent. FUN_02079540 zeroes R0–R2 and tail-jumps to 0x020739E1.
 * FUN_02079550 and FUN_02079578 push R3 and R14, test bit 0 of the byte at 0x0219F7B9, and call
 * FUN_020739E0 or FUN_020744D0 with zeroed or forwarded arguments before popping R3 and their
 * return target. Each call records a resume point, so an unwinding run can re-enter through the
 * pending-resume checks at the top and continue just after that call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Clears R0, R1 and R2, sets Z, then jumps to R3 = 0x020739E1 without pushing anything, so
		/// the callee returns straight to this routine's caller.
		/// </summary>
		public static void FUN_02079540(RecompContext ctx) {
			Recomp.NoteEntry(0x02079540);
			// The caller's return address with the Thumb bit cleared; every jump target is
			// compared against it to tell a plain return from a real jump.
			uint r14 = ctx.R14 & 0xFFFFFFFE;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079540, 5, true);
			Recomp.NoteBlock(ctx, 0x02079540);
			// Events are handled only after the block's fetch cycles are charged, so they see the
			// updated count.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x02079540);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207954C);
			// Bit 0 of the target is set, which the jump logic treats as staying in Thumb state.
			ctx.R3 = 0x020739E1;
			ctx.R0 = 0x00000000;
			ctx.R1 = 0x00000000;
			uint zero = 0x00000000;
			// Flags follow a MOVS of zero: N is false and Z is true; C and V are left as they
			// were.
			ctx.N = (int)zero < 0;
			ctx.Z = zero == 0;
			ctx.R2 = zero;
			uint target = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFE) != r14) {
				// Subtracting the start and comparing unsigned checks both bounds at once:
				// 0x02079542..0x0207954F throws, while lower targets such as 0x020739E0 wrap to a
				// huge value and pass.
				if ((target & 0xFFFFFFFE) - 0x02079542u < 14) {
					throw Recomp.JumpError("FUN_02079540", 0x02079548, target);
				}
				// The return address is read before IndirectJump so TailJump can hand control back
				// to the original caller afterwards.
				uint returnAddress = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, returnAddress, r14);
			}
			// Bit 5 of CPSR (0x20) is set from bit 0 of R14, selecting Thumb or ARM state for the
			// return.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
		}
		/// <summary>
		/// Saves R3 and R14, then calls FUN_020739E0 with R0 = R2 = 0. R1 holds the caller's R0
		/// when bit 0 of the byte at 0x0219F7B9 is set; otherwise R1 is 0.
		/// </summary>
		public static void FUN_02079550(RecompContext ctx) {
			Recomp.NoteEntry(0x02079550);
			uint r14 = ctx.R14 & 0xFFFFFFFE;
			// On re-entry during unwinding, the matching resume label skips the prologue and the
			// stack push, because the frame is already on the stack.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x02079564))
					goto L_02079564;
				if (Recomp.TakePendingResume(0x02079566))
					goto L_02079566;
				if (Recomp.TakePendingResume(0x02079570))
					goto L_02079570;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079540, 6, true);
			Recomp.NoteBlock(ctx, 0x02079550);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x02079550);

			// Pushes R3 then R14 as two words below R13, then lowers R13 by 8; the pops below read
			// them back in the same order.
			uint stackPointer = ctx.R13;
			uint pushAddress = stackPointer - 8;
			Write32(pushAddress, ctx.R3);
			Write32(pushAddress + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
			ctx.R13 = stackPointer - 8;
			// R1 copies the caller's R0; adding zero changes only V here.
			uint value = ctx.R0;
			uint operand = 0x00000000;
			uint sum = value + operand;
			ctx.V = (int)((value ^ sum) & (operand ^ sum)) < 0;
			ctx.R1 = sum;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079574);
			ctx.R0 = 0x0219F7B9;
			ctx.R2 = Read8(ctx.R0);
			// Shifting left by 31 leaves only bit 0 of the byte, so Z means bit 0 is clear. C
			// takes bit 1, the last bit shifted out.
			uint shifted = ctx.R2 << 31;
			ctx.Z = shifted == 0;
			ctx.C = (ctx.R2 & 2) != 0;
			ctx.R2 = shifted;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02079566, true);
				goto L_02079566;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079540, 2, true) + CPUTiming.FetchCycles(0x02079560, 2, true);
			ctx.R0 = 0x00000000;
			uint zero1 = 0x00000000;
			ctx.N = (int)zero1 < 0;
			ctx.Z = zero1 == 0;
			ctx.R2 = zero1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
			// R14 is set to the address after the call with bit 0 set, so the callee's return
			// lands in Thumb state at the resume label.
			ctx.R14 = 0x02079565; Recomp.PushActiveCall(0x02079564); Funcs.FUN_020739E0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079564)) return;
			L_02079564:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079560, 1, true);
			// Pops the saved R3 and the return target pushed in the prologue and restores R13.
			uint popPointer1 = ctx.R13;
			uint popAddress1 = popPointer1;
			ctx.R3 = Read32(popAddress1);
			uint target1 = Read32(popAddress1 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress1, 2, false);
			ctx.R13 = popPointer1 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
			if ((target1 & 0xFFFFFFFE) != r14) {
				// A popped target of 0x02079566 is a jump into this same routine, so it continues
				// at that label instead of leaving.
				if ((target1 & 0xFFFFFFFE) == 0x02079566) {
					goto L_02079566;
				}
				// Covers 0x02079552..0x02079577; any other target inside this routine throws.
				if ((target1 & 0xFFFFFFFE) - 0x02079552u < 38) {
					throw Recomp.JumpError("FUN_02079550", 0x02079564, target1);
				}
				uint returnAddress1 = ctx.R14;
				Recomp.IndirectJump(ctx, target1);
				Recomp.TailJump(ctx, returnAddress1, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target1 & 1) << 5, 255);
			return;

			// Bit-0-clear path: all three argument registers are zero for FUN_020739E0.
			L_02079566:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079560, 5, true);
			ctx.R0 = 0x00000000;
			ctx.R1 = 0x00000000;
			uint zero2 = 0x00000000;
			ctx.N = (int)zero2 < 0;
			ctx.Z = zero2 == 0;
			ctx.R2 = zero2;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
			ctx.R14 = 0x02079571; Recomp.PushActiveCall(0x02079570); Funcs.FUN_020739E0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079570)) return;
			L_02079570:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079560, 1, true);
			uint popPointer2 = ctx.R13;
			uint popAddress2 = popPointer2;
			ctx.R3 = Read32(popAddress2);
			uint target2 = Read32(popAddress2 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress2, 2, false);
			ctx.R13 = popPointer2 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
			if ((target2 & 0xFFFFFFFE) != r14) {
				if ((target2 & 0xFFFFFFFE) == 0x02079566) {
					goto L_02079566;
				}
				if ((target2 & 0xFFFFFFFE) - 0x02079552u < 38) {
					throw Recomp.JumpError("FUN_02079550", 0x02079570, target2);
				}
				uint returnAddress2 = ctx.R14;
				Recomp.IndirectJump(ctx, target2);
				Recomp.TailJump(ctx, returnAddress2, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target2 & 1) << 5, 255);
		}
		/// <summary>
		/// Dispatches on bit 0 of the byte at 0x0219F7B9 and on the caller's R1 and R0. Bit clear
		/// calls FUN_020739E0 with zeros. Bit set with R1 = 0xFFFFFFFF calls FUN_020744D0(0, R0,
		/// 0). Otherwise, if Halfword(R0) is zero it calls FUN_020739E0 with zeros, and if not it
		/// calls FUN_020744D0(0, R0, R1).
		/// </summary>
		public static void FUN_02079578(RecompContext ctx) {
			Recomp.NoteEntry(0x02079578);
			uint r14 = ctx.R14 & 0xFFFFFFFE;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x02079598))
					goto L_02079598;
				if (Recomp.TakePendingResume(0x0207959A))
					goto L_0207959A;
				if (Recomp.TakePendingResume(0x020795A8))
					goto L_020795A8;
				if (Recomp.TakePendingResume(0x020795AA))
					goto L_020795AA;
				if (Recomp.TakePendingResume(0x020795B4))
					goto L_020795B4;
				if (Recomp.TakePendingResume(0x020795B6))
					goto L_020795B6;
				if (Recomp.TakePendingResume(0x020795C0))
					goto L_020795C0;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079560, 4, true) + CPUTiming.FetchCycles(0x02079580, 4, true);
			Recomp.NoteBlock(ctx, 0x02079578);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x02079578);

			uint stackPointer = ctx.R13;
			uint pushAddress = stackPointer - 8;
			Write32(pushAddress, ctx.R3);
			Write32(pushAddress + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
			ctx.R13 = stackPointer - 8;
			// R3 keeps the caller's R0 across the byte load; the later branches pass it on as R1.
			ctx.R3 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020795C4);
			ctx.R0 = 0x0219F7B9;
			uint value = ctx.R1;
			uint operand = 0x00000000;
			uint sum = value + operand;
			ctx.C = sum < value;
			ctx.V = (int)((value ^ sum) & (operand ^ sum)) < 0;
			ctx.R2 = sum;
			ctx.R1 = Read8(ctx.R0);
			ctx.R0 = 0x00000001;
			// R0 = 1 masks bit 0, and the same R0 is reused just below.
			uint masked = ctx.R1 & ctx.R0;
			ctx.Z = masked == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020795B6, true);
				goto L_020795B6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079580, 3, true);
			// R0 becomes 1 - 2 = 0xFFFFFFFF. For R2 = 5 the difference is 6, so the branch is
			// taken; only R2 = 0xFFFFFFFF gives zero.
			ctx.R0 = ctx.R0 - 2;
			uint difference = ctx.R2 - ctx.R0;
			ctx.Z = difference == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207959A, true);
				goto L_0207959A;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079580, 5, true);
			ctx.R0 = 0x00000000;
			// R1 receives the saved caller R0 and R2 is cleared before the call.
			uint baseValue1 = ctx.R3;
			uint operand1 = 0x00000000;
			uint sum1 = baseValue1 + operand1;
			ctx.C = sum1 < baseValue1;
			ctx.V = (int)((baseValue1 ^ sum1) & (operand1 ^ sum1)) < 0;
			ctx.R1 = sum1;
			uint zero1 = 0x00000000;
			ctx.N = (int)zero1 < 0;
			ctx.Z = zero1 == 0;
			ctx.R2 = zero1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020744D0, true);
			ctx.R14 = 0x02079599; Recomp.PushActiveCall(0x02079598); Funcs.FUN_020744D0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079598)) return;
			L_02079598:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079580, 1, true);
			uint popPointer1 = ctx.R13;
			uint popAddress1 = popPointer1;
			ctx.R3 = Read32(popAddress1);
			uint target1 = Read32(popAddress1 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress1, 2, false);
			ctx.R13 = popPointer1 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target1, (target1 & 1) != 0);
			if ((target1 & 0xFFFFFFFE) != r14) {
				// These three addresses are labels inside this routine, so a popped target naming
				// one resumes there directly.
				switch (target1 & 0xFFFFFFFE) {
					case 0x0207959A:
						goto L_0207959A;
					case 0x020795AA:
						goto L_020795AA;
					case 0x020795B6:
						goto L_020795B6;
				}
				// Covers 0x0207957A..0x020795C7; targets in that span that are not listed labels
				// throw.
				if ((target1 & 0xFFFFFFFE) - 0x0207957Au < 78) {
					throw Recomp.JumpError("FUN_02079578", 0x02079598, target1);
				}
				uint returnAddress1 = ctx.R14;
				Recomp.IndirectJump(ctx, target1);
				Recomp.TailJump(ctx, returnAddress1, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target1 & 1) << 5, 255);
			return;

			L_0207959A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02079580, 3, true);
			// A zero result of Halfword on the saved pointer selects the FUN_020739E0 path at
			// L_020795AA.
			ctx.R0 = Halfword(ctx.R3);
			uint compared = ctx.R0;
			uint compareOperand = 0x00000000;
			uint compareResult = compared - compareOperand;
			ctx.Z = compareResult == 0;
			ctx.C = compared >= compareOperand;
			ctx.V = (int)((compared ^ compareOperand) & (compared ^ compareResult)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020795AA, true);
				goto L_020795AA;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020795A0, 4, true);
			ctx.R0 = 0x00000000;
			// R2 still holds the caller's R1 from the earlier add-zero, so FUN_020744D0 receives
			// (0, saved R0, caller R1).
			uint baseValue2 = ctx.R3;
			uint operand2 = 0x00000000;
			uint sum2 = baseValue2 + operand2;
			ctx.N = (int)sum2 < 0;
			ctx.Z = sum2 == 0;
			ctx.C = sum2 < baseValue2;
			ctx.V = (int)((baseValue2 ^ sum2) & (operand2 ^ sum2)) < 0;
			ctx.R1 = sum2;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020744D0, true);
			ctx.R14 = 0x020795A9; Recomp.PushActiveCall(0x020795A8); Funcs.FUN_020744D0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020795A8)) return;
			L_020795A8:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020795A0, 1, true);
			uint popPointer2 = ctx.R13;
			uint popAddress2 = popPointer2;
			ctx.R3 = Read32(popAddress2);
			uint target2 = Read32(popAddress2 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress2, 2, false);
			ctx.R13 = popPointer2 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
			if ((target2 & 0xFFFFFFFE) != r14) {
				switch (target2 & 0xFFFFFFFE) {
					case 0x0207959A:
						goto L_0207959A;
					case 0x020795AA:
						goto L_020795AA;
					case 0x020795B6:
						goto L_020795B6;
				}
				if ((target2 & 0xFFFFFFFE) - 0x0207957Au < 78) {
					throw Recomp.JumpError("FUN_02079578", 0x020795A8, target2);
				}
				uint returnAddress2 = ctx.R14;
				Recomp.IndirectJump(ctx, target2);
				Recomp.TailJump(ctx, returnAddress2, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target2 & 1) << 5, 255);
			return;

			// Reached when Halfword(R3) was zero; this path and L_020795B6 differ only in their
			// resume addresses.
			L_020795AA:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020795A0, 5, true);
			ctx.R0 = 0x00000000;
			ctx.R1 = 0x00000000;
			uint zero3 = 0x00000000;
			ctx.N = (int)zero3 < 0;
			ctx.Z = zero3 == 0;
			ctx.R2 = zero3;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
			ctx.R14 = 0x020795B5; Recomp.PushActiveCall(0x020795B4); Funcs.FUN_020739E0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020795B4)) return;
			L_020795B4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020795A0, 1, true);
			uint popPointer3 = ctx.R13;
			uint popAddress3 = popPointer3;
			ctx.R3 = Read32(popAddress3);
			uint target3 = Read32(popAddress3 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress3, 2, false);
			ctx.R13 = popPointer3 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
			if ((target3 & 0xFFFFFFFE) != r14) {
				switch (target3 & 0xFFFFFFFE) {
					case 0x0207959A:
						goto L_0207959A;
					case 0x020795AA:
						goto L_020795AA;
					case 0x020795B6:
						goto L_020795B6;
				}
				if ((target3 & 0xFFFFFFFE) - 0x0207957Au < 78) {
					throw Recomp.JumpError("FUN_02079578", 0x020795B4, target3);
				}
				uint returnAddress3 = ctx.R14;
				Recomp.IndirectJump(ctx, target3);
				Recomp.TailJump(ctx, returnAddress3, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target3 & 1) << 5, 255);
			return;

			L_020795B6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020795A0, 5, true);
			ctx.R0 = 0x00000000;
			ctx.R1 = 0x00000000;
			uint zero4 = 0x00000000;
			ctx.N = (int)zero4 < 0;
			ctx.Z = zero4 == 0;
			ctx.R2 = zero4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
			// An unwinding run that cannot resume here returns at once, leaving the pushed frame
			// for the resume path to pop.
			ctx.R14 = 0x020795C1; Recomp.PushActiveCall(0x020795C0); Funcs.FUN_020739E0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020795C0)) return;
			L_020795C0:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020795C0, 1, true);
			uint popPointer4 = ctx.R13;
			uint popAddress4 = popPointer4;
			ctx.R3 = Read32(popAddress4);
			uint target4 = Read32(popAddress4 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress4, 2, false);
			ctx.R13 = popPointer4 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(target4, (target4 & 1) != 0);
			// The last return path matches the three earlier ones; a change to the popped-target
			// handling must be repeated in all four.
			if ((target4 & 0xFFFFFFFE) != r14) {
				switch (target4 & 0xFFFFFFFE) {
					case 0x0207959A:
						goto L_0207959A;
					case 0x020795AA:
						goto L_020795AA;
					case 0x020795B6:
						goto L_020795B6;
				}
				if ((target4 & 0xFFFFFFFE) - 0x0207957Au < 78) {
					throw Recomp.JumpError("FUN_02079578", 0x020795C0, target4);
				}
				uint returnAddress4 = ctx.R14;
				Recomp.IndirectJump(ctx, target4);
				Recomp.TailJump(ctx, returnAddress4, r14);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target4 & 1) << 5, 255);
		}
	}
}
