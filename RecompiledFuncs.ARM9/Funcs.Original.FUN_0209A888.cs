/*
 * Runs a short Thumb routine against the CPU context and charges its cycle cost to
 * Scheduler.Cycles. It saves R4 and LR on the emulated stack and keeps the incoming R0 in R4. It
 * calls FUN_0201AC5C with R0+24, R1=23 and R2=420, then calls FUN_0202B05C and FUN_0205799C, each
 * with the saved R0. It returns with R0 still holding that saved value. Each call site records a
 * resume point, so an unwound call can re-enter this method at the instruction after that call.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 
{
	public static partial class Funcs 
	{
		public static partial class Original 
		{
			public static void FUN_0209A888(LibRecomp.RecompContext ctx)
			{
				Recomp.NoteEntry(0x0209A888);
				// The caller's return address with the Thumb bit cleared; the epilogue compares
				// the popped address against it to decide between a plain return and a redirected
				// jump.
				uint loCookie_0 = ctx.R14 & ~(uint)(1);
				// On re-entry, a pending resume at any of the three post-call addresses jumps
				// straight to its label and skips the prologue, reusing the frame pushed on the
				// first pass.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x0209A89A))
					{
						goto loc_0209A89A;
					}
					if (Recomp.TakePendingResume(0x0209A8A0))
					{
						goto loc_0209A8A0;
					}
					if (Recomp.TakePendingResume(0x0209A8A6))
					{
						goto loc_0209A8A6;
					}
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0209a880, 9, true);
				Recomp.NoteBlock(ctx, 0x0209A888);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 0x0209A888);
				}
				// 0x0209A888: PUSH_inst
				uint ctx_r13_1_0 = ctx.R13;
				// R4 is stored at the lower address and LR above it; the POP below reads both back
				// in the same order.
				uint temp_addr_2_0 = ctx_r13_1_0 - 8;
				Memory.Write32(temp_addr_2_0, ctx.R4);
				Memory.Write32(temp_addr_2_0 + 0x4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_2_0, 2, true);
				ctx.R13 = ctx_r13_1_0 - 8;
				// 0x0209A88A: MOV_inst
				ctx.R2 = 105;
				// 0x0209A88C: MOV_inst
				ctx.R4 = ctx.R0;
				// 0x0209A88E: LDR_LITERAL
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0209a8ac);
				ctx.R3 = 0x0202fa5d;
				// 0x0209A890: ADDS_inst
				uint temp_op1_3_0 = ctx.R0;
				uint temp_op2_3_0 = 24;
				uint result_32 = temp_op1_3_0 + temp_op2_3_0;
				// Only V is written here; the LSLS below sets C, N and Z.
				ctx.V = ((~(temp_op1_3_0 ^ temp_op2_3_0)) & (temp_op1_3_0 ^ result_32)) >> 31 != 0;
				ctx.R0 = (uint)(result_32);
				// 0x0209A892: MOV_inst
				ctx.R1 = 23;
				// 0x0209A894: LSLS_inst
				uint shift_val_4_0 = 2;
				uint orig_val_4_0 = ctx.R2;
				uint shifted_result_4_0 = orig_val_4_0 << (int)shift_val_4_0;
				// With R2=105 and a shift of 2, the result is 420; C takes bit 30 of 105, which is
				// 0, so C, N and Z all end up false.
				ctx.C = (shift_val_4_0 <= 32) ? ((orig_val_4_0 & (1U << (int)32 - (int)shift_val_4_0)) != 0) : false;
				ctx.N = ((int)shifted_result_4_0) < 0;
				ctx.Z = shifted_result_4_0 == 0;
				ctx.R2 = shifted_result_4_0;
				// 0x0209A896: BL_inst
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
				// Bit 0 is set to mark the return as Thumb.
				ctx.R14 = 0x0209a89b;
				Recomp.PushActiveCall(0x0209A89A);
				Funcs.FUN_0201AC5C(ctx);
				Recomp.PopActiveCall();
				// If the callee is unwinding, leave unless the resume lands at this call's label,
				// in which case execution carries on below.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A89A))
				{
					return;
				}
			loc_0209A89A:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0209a880, 3, true);
				// 0x0209A89A: ADDS_inst
				uint temp_op1_9_0 = ctx.R4;
				uint temp_op2_9_0 = 0;
				uint result_33 = temp_op1_9_0 + temp_op2_9_0;
				// Adding zero never carries or overflows, so C and V end false, and R0 becomes the
				// saved argument for the next call.
				ctx.C = result_33 < temp_op1_9_0;
				ctx.V = ((~(temp_op1_9_0 ^ temp_op2_9_0)) & (temp_op1_9_0 ^ result_33)) >> 31 != 0;
				ctx.Z = ((uint)result_33) == 0;
				ctx.N = ((int)result_33) < 0;
				ctx.R0 = (uint)(result_33);
				// 0x0209A89C: BL_inst
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
				ctx.R14 = 0x0209a8a1;
				Recomp.PushActiveCall(0x0209A8A0);
				Funcs.FUN_0202B05C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A8A0))
				{
					return;
				}
			loc_0209A8A0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0209a8a0, 3, true);
				// 0x0209A8A0: ADDS_inst
				uint temp_op1_17_0 = ctx.R4;
				uint temp_op2_17_0 = 0;
				uint result_34 = temp_op1_17_0 + temp_op2_17_0;
				ctx.C = result_34 < temp_op1_17_0;
				ctx.V = ((~(temp_op1_17_0 ^ temp_op2_17_0)) & (temp_op1_17_0 ^ result_34)) >> 31 != 0;
				ctx.Z = ((uint)result_34) == 0;
				ctx.N = ((int)result_34) < 0;
				ctx.R0 = (uint)(result_34);
				// 0x0209A8A2: BL_inst
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
				ctx.R14 = 0x0209a8a7;
				Recomp.PushActiveCall(0x0209A8A6);
				Funcs.FUN_0205799C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A8A6))
				{
					return;
				}
			loc_0209A8A6:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209a8a0, 2, true);
				// 0x0209A8A6: ADDS_inst
				uint temp_op1_25_0 = ctx.R4;
				uint temp_op2_25_0 = 0;
				uint result_35 = temp_op1_25_0 + temp_op2_25_0;
				ctx.C = result_35 < temp_op1_25_0;
				ctx.V = ((~(temp_op1_25_0 ^ temp_op2_25_0)) & (temp_op1_25_0 ^ result_35)) >> 31 != 0;
				ctx.Z = ((uint)result_35) == 0;
				ctx.N = ((int)result_35) < 0;
				ctx.R0 = (uint)(result_35);
				// 0x0209A8A8: POP_inst
				uint ctx_r13_26_0 = ctx.R13;
				uint temp_addr_26_0 = ctx_r13_26_0;
				// This restores the caller's R4; the saved LR becomes the jump target.
				ctx.R4 = Memory.Read32(temp_addr_26_0);
				uint popped_address_27_0 = Memory.Read32(temp_addr_26_0 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr_26_0, 2, false);
				ctx.R13 = ctx_r13_26_0 + 8;
				// BX_LR_inst
				Scheduler.Cycles += CPUTiming.JumpCycles(popped_address_27_0, (popped_address_27_0 & 1) != 0 ? true : false);
				if ((popped_address_27_0 & ~(uint)(1)) != loCookie_0)
				{
					// The subtraction is unsigned, so it only holds for targets in [0x0209A88A,
					// 0x0209A8B0); for example, 0x0209A8A0 gives 22. Lower addresses wrap to large
					// values and pass.
					if ((popped_address_27_0 & ~(uint)(1)) - 0x0209A88A < 38)
					{
						throw Recomp.JumpError("FUN_0209A888", 0x0209A8A8, popped_address_27_0);
					}
					uint __preservedR14 = ctx.R14;
					Recomp.IndirectJump(ctx, popped_address_27_0);
					// The LR value from before the jump goes to TailJump together with the entry
					// cookie.
					Recomp.TailJump(ctx, __preservedR14, loCookie_0);
				}
				// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
				ctx.WriteCPSR((ctx.CPSR & ~(uint)(32)) | ((popped_address_27_0 & 1) << 5), 0xFF);
			}
		}
	}
}
