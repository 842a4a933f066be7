/*
 * Models one ARM7 routine on a RecompContext. Registers R0 to R14 and the flags N, Z, C and V live
 * in ctx, stack slots are reached through R13, and each block adds its cycle cost to
 * Scheduler.Cycles. FUN_027E79AC first checks R0 against 4 and R10 against 2, then runs a chain of
 * calls and compares. That chain either leaves early by tail-jumping to another routine, or ends
 * by filling a run of stack slots and tail-jumping to FUN_027E7CEC. static_2_027E79C4 enters at
 * the first call and repeats the remaining steps, and each call records a return point so a
 * pending resume can jump straight to the label after it.
 */
namespace RecompiledFuncs.ARM7;

using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_027E79AC(RecompContext ctx) {
			Recomp.NoteEntry(41843116);
			// The return address with bit 0 cleared is handed to every TailJump, so the routine
			// jumped to returns where this method's caller expects.
			var __savedLr = (ctx.R14 & ~1u);
			// When a resume is pending, the first return point that TakePendingResume accepts
			// picks the label to continue at, skipping every step before that call.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(41843140)) goto returned;
				if (Recomp.TakePendingResume(41843156)) goto returned0;
				if (Recomp.TakePendingResume(41843224)) goto returned1;
				if (Recomp.TakePendingResume(41843292)) goto returned2;
				if (Recomp.TakePendingResume(41843304)) goto returned3;
				if (Recomp.TakePendingResume(41843328)) goto returned4;
				if (Recomp.TakePendingResume(41843348)) goto returned5;
				if (Recomp.TakePendingResume(41843364)) goto returned6;
			}
			// The entry block's cost is charged before the scheduler check, so events due by the
			// end of the block are handled before any memory access here.
			Scheduler.Cycles += (long)32u;
			Recomp.NoteBlock(ctx, 41843116);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 41843116);
			}
			// R0 is stored to stack slot 88 and read back; the value read is the one compared with
			// 4.
			Memory.Write32(ctx.R13 + 88u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 88u);
			{
				unchecked {
					// Flags follow ARM subtraction: C means no borrow (lhs >= rhs unsigned) and V
					// means signed overflow, e.g. 2147483648 - 1 gives 2147483647 with V set.
					uint __lhs = ctx.R0;
					uint __rhs = 4u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			// C set means R0 >= 4 unsigned, so 4 and above, including values above 2147483647,
			// skip the R10 check.
			if (ctx.C) { Scheduler.Cycles += (long)22u; }
			else {
				Scheduler.Cycles += (long)8u;
				{
					{
						uint __lhs = ctx.R10;
						uint __rhs = 2u;
						uint __result = __lhs - __rhs;
						ctx.N = (int)__result < 0;
						ctx.Z = __result == 0;
						ctx.C = __lhs >= __rhs;
						ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
					}
				}
				// Taken when R10 > 2 as signed (Z clear and N equal to V): R10 of 3 tails to
				// static_2_027E7620, while 2 or a negative value falls through.
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += (long)22u;
					var __ret = ctx.R14;
					static_2_027E7620(ctx);
					Recomp.TailJump(ctx, __ret, __savedLr);
					return;
				}
			}
			returned:
			Scheduler.Cycles += (long)18u;
			// R0 = R9 + 1820 is the argument, and R4 takes stack slot 72 before the call; R9 here
			// is still the value the method was entered with.
			ctx.R0 = ctx.R9 + 796u;
			ctx.R0 = ctx.R0 + 1024u;
			ctx.R4 = Loads.Word(ctx.R13 + 72u);
			Scheduler.Cycles += (long)4u;
			// Each call sets R14 to its return point and is bracketed by Push/PopActiveCall; if
			// unwinding is under way and this point cannot resume, the method returns without
			// running later steps.
			ctx.R14 = 41843156u;
			Recomp.PushActiveCall(41843156);
			FUN_037FCEB4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843156)) { return; }
			returned0:
			Scheduler.Cycles += (long)30u;
			ctx.R7 = 0;
			{
				unchecked {
					uint __lhs = ctx.R7;
					uint __rhs = 1u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (ctx.Z) { ctx.R0 = 0; }
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write16(ctx.R8 + 98u, (ushort)ctx.R0);
			}
			// R5 gets a word from a fixed address; it is the base through which R9 is reloaded
			// after the size check.
			ctx.R5 = Loads.Word(41844324);
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write16(ctx.R8 + 100u, (ushort)ctx.R0);
			}
			if (ctx.Z) {
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				FUN_027E7E58(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			Scheduler.Cycles += (long)46u;
			ctx.R0 = ctx.R8 + 1792u;
			// The halfword at R8 + 1990 picks R6: when it is not 1, R6 is replaced by stack slot
			// 24; when it is 1, R6 keeps its incoming value.
			ctx.R0 = ((ushort)(Loads.Halfword(ctx.R0 + 198u)));
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 1u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			ctx.R0 = Loads.Word(ctx.R13 + 36u);
			if (!ctx.Z) {
				Scheduler.Cycles += (long)2u;
				ctx.R6 = Loads.Word(ctx.R13 + 24u);
			}
			// R7 = stack slot 36 + 2 is set before the call, and FUN_027E7E74 receives R6 masked
			// by stack slot 116 in R0.
			ctx.R7 = ctx.R0 + 2u;
			ctx.R0 = Loads.Word(ctx.R13 + 116u);
			ctx.R6 = ctx.R6 & ctx.R0;
			ctx.R0 = ctx.R6;
			Scheduler.Cycles += (long)22u;
			ctx.R14 = 41843224u;
			Recomp.PushActiveCall(41843224);
			FUN_027E7E74(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843224)) { return; }
			returned1:
			Scheduler.Cycles += (long)36u;
			ctx.R1 = Loads.Word(ctx.R13 + 36u);
			ctx.R1 = ctx.R1 + 12u;
			// The multiply cost depends on the value in R0, so it is charged through CPUTiming
			// rather than as a fixed count.
			Scheduler.Cycles += (long)CPUTiming.Multiply(ctx.R0);
			{
				uint __product = ctx.R1 * ctx.R0;
				ctx.R0 = __product;
			}
			// Adding 41 and masking with 4294967264 clears the low five bits, rounding down to a
			// multiple of 32: R0 = 3 with slot 36 = 4 gives 16 * 3 = 48, plus 41 = 89, masked to
			// 64.
			ctx.R0 = ctx.R0 + 41u;
			ctx.R1 = Loads.Halfword(ctx.R8 + 114u);
			ctx.R0 = ctx.R0 & 4294967264u;
			{
				unchecked {
					uint __lhs = ctx.R1;
					uint __rhs = ctx.R0;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			// If the halfword at R8 + 114 is at least the rounded size as signed values, the
			// routine leaves by tail-jumping to static_2_027E7D70.
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				static_2_027E7D70(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			Scheduler.Cycles += (long)28u;
			// R9 is reloaded through R5 + 1360, and the halfword at the new R9 selects R4: 9 gives
			// 1, 10 gives 0, and any other value tails to static_2_027E7D60. R7 becomes R9 + 760.
			ctx.R9 = Loads.Word(ctx.R5 + 1360u);
			ctx.R0 = ((ushort)(Loads.Halfword(ctx.R9)));
			ctx.R7 = ctx.R9 + 760u;
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 9u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (ctx.Z) { ctx.R4 = 1; }
			if (ctx.Z) { Scheduler.Cycles += (long)22u; }
			else {
				Scheduler.Cycles += (long)8u;
				{
					{
						uint __lhs = ctx.R0;
						uint __rhs = 10u;
						uint __result = __lhs - __rhs;
						ctx.N = (int)__result < 0;
						ctx.Z = __result == 0;
						ctx.C = __lhs >= __rhs;
						ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
					}
				}
				if (!ctx.Z) {
					Scheduler.Cycles += (long)22u;
					var __ret = ctx.R14;
					static_2_027E7D60(ctx);
					Recomp.TailJump(ctx, __ret, __savedLr);
					return;
				}
				Scheduler.Cycles += (long)4u;
				ctx.R4 = 0;
			}
			returned2:
			Scheduler.Cycles += (long)12u;
			// Same R9 + 1820 argument as the first call, now built from the reloaded R9.
			ctx.R0 = ctx.R9 + 796u;
			ctx.R0 = ctx.R0 + 1024u;
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843304u;
			Recomp.PushActiveCall(41843304);
			FUN_037FCE60(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843304)) { return; }
			returned3:
			Scheduler.Cycles += (long)14u;
			// A zero word at R9 + 1844 ends the routine by tail-jumping to FUN_027E7D5C with R9 +
			// 1820 in R0; a non-zero word continues.
			ctx.R0 = Loads.Word(ctx.R9 + 1844u);
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 0u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (!ctx.Z) { Scheduler.Cycles += (long)22u; }
			else {
				Scheduler.Cycles += (long)12u;
				ctx.R0 = ctx.R9 + 796u;
				ctx.R0 = ctx.R0 + 1024u;
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				FUN_027E7D5C(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			returned4:
			Scheduler.Cycles += (long)16u;
			{
				unchecked {
					uint __lhs = ctx.R4;
					uint __rhs = 0u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			// R4 of 0, as set for the value 10, writes 1 to stack slot 60 and skips both
			// FUN_037FE5xx calls.
			if (ctx.Z) { ctx.R0 = 1; }
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write32(ctx.R13 + 60u, ctx.R0);
			}
			if (ctx.Z) {
				Scheduler.Cycles += (long)22u;
				goto returned6;
			}
			// Non-zero R4 calls FUN_037FE584, stores the halfword at R9 + 386 into slot 60, then
			// calls FUN_037FE598.
			Scheduler.Cycles += (long)4u;
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843348u;
			Recomp.PushActiveCall(41843348);
			FUN_037FE584(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843348)) { return; }
			returned5:
			Scheduler.Cycles += (long)32u;
			ctx.R1 = ctx.R9 + 256u;
			ctx.R1 = ((ushort)(Loads.Halfword(ctx.R1 + 130u)));
			Memory.Write32(ctx.R13 + 60u, ctx.R1);
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843364u;
			Recomp.PushActiveCall(41843364);
			FUN_037FE598(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843364)) { return; }
			returned6:
			Scheduler.Cycles += (long)338u;
			// Shifting left then right by 16 keeps the low 16 bits of R6, and the NOT sets the
			// high 16: R6 = 5 puts 4294967290 in slot 48.
			ctx.R0 = ctx.R6 << 16;
			ctx.R0 = ~(ctx.R0 >> 16);
			Memory.Write32(ctx.R13 + 48u, ctx.R0);
			// R10 is zeroed, so the index R10 << 2 is 0: R5 is the halfword at R9 + 1788 and R6
			// points at R9 + 1788.
			ctx.R10 = 0;
			// The word at a fixed address goes to slot 56 and is then copied into slots 52, 124,
			// 128, 132, 136, 176, 180, 188, 192 and 196.
			ctx.R0 = Loads.Word(41844328);
			ctx.R11 = ctx.R9 + 1536u;
			Memory.Write32(ctx.R13 + 56u, ctx.R0);
			ctx.R0 = ctx.R9 + 764u;
			ctx.R1 = ctx.R0 + 1024u;
			ctx.R0 = ctx.R10 << 2;
			ctx.R5 = ((ushort)(Loads.Halfword(ctx.R1 + ctx.R0)));
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			ctx.R6 = ctx.R1 + (ctx.R10 << 2);
			Memory.Write32(ctx.R13 + 52u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 124u, ctx.R0);
			Memory.Write32(ctx.R13 + 128u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 60u);
			// Slot 172 holds slot 60 moved into the upper halfword, e.g. 1 becomes 65536.
			ctx.R0 = ctx.R0 << 16;
			Memory.Write32(ctx.R13 + 172u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 132u, ctx.R0);
			Memory.Write32(ctx.R13 + 136u, ctx.R0);
			Memory.Write32(ctx.R13 + 176u, ctx.R0);
			Memory.Write32(ctx.R13 + 180u, ctx.R0);
			ctx.R0 = ctx.R9 + 256u;
			Memory.Write32(ctx.R13 + 184u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 188u, ctx.R0);
			Memory.Write32(ctx.R13 + 192u, ctx.R0);
			Memory.Write32(ctx.R13 + 196u, ctx.R0);
			Scheduler.Cycles += (long)22u;
			// Final exit: FUN_027E7CEC runs with R11 = R9 + 1536 and the slots just filled, and
			// TailJump takes the saved return address.
			var __lastRet = ctx.R14;
			FUN_027E7CEC(ctx);
			Recomp.TailJump(ctx, __lastRet, __savedLr);
		}

		/// <summary>
		/// Enters at the first call of FUN_027E79AC and repeats its later steps, so it skips the
		/// stack slot 88 store and both early checks; its resume list has every return point of
		/// FUN_027E79AC except 41843140.
		/// </summary>
		public static void static_2_027E79C4(RecompContext ctx) {
			Recomp.NoteEntry(41843140);
			var __savedLr = (ctx.R14 & ~1u);
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(41843156)) goto returned0;
				if (Recomp.TakePendingResume(41843224)) goto returned1;
				if (Recomp.TakePendingResume(41843292)) goto returned2;
				if (Recomp.TakePendingResume(41843304)) goto returned3;
				if (Recomp.TakePendingResume(41843328)) goto returned4;
				if (Recomp.TakePendingResume(41843348)) goto returned5;
				if (Recomp.TakePendingResume(41843364)) goto returned6;
			}
			// This block charges 18 cycles and runs the scheduler check, which FUN_027E79AC does
			// not do when it falls into the same steps.
			Scheduler.Cycles += (long)18u;
			Recomp.NoteBlock(ctx, 41843140);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 41843140);
			}
			ctx.R0 = ctx.R9 + 796u;
			ctx.R0 = ctx.R0 + 1024u;
			ctx.R4 = Loads.Word(ctx.R13 + 72u);
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843156u;
			Recomp.PushActiveCall(41843156);
			FUN_037FCEB4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843156)) { return; }
			returned0:
			Scheduler.Cycles += (long)30u;
			ctx.R7 = 0;
			{
				unchecked {
					uint __lhs = ctx.R7;
					uint __rhs = 1u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (ctx.Z) { ctx.R0 = 0; }
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write16(ctx.R8 + 98u, (ushort)ctx.R0);
			}
			// As in FUN_027E79AC, R5 is loaded here and used later as the base for reloading R9.
			ctx.R5 = Loads.Word(41844324);
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write16(ctx.R8 + 100u, (ushort)ctx.R0);
			}
			if (ctx.Z) {
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				FUN_027E7E58(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			Scheduler.Cycles += (long)46u;
			ctx.R0 = ctx.R8 + 1792u;
			ctx.R0 = ((ushort)(Loads.Halfword(ctx.R0 + 198u)));
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 1u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			ctx.R0 = Loads.Word(ctx.R13 + 36u);
			if (!ctx.Z) {
				Scheduler.Cycles += (long)2u;
				ctx.R6 = Loads.Word(ctx.R13 + 24u);
			}
			ctx.R7 = ctx.R0 + 2u;
			ctx.R0 = Loads.Word(ctx.R13 + 116u);
			ctx.R6 = ctx.R6 & ctx.R0;
			ctx.R0 = ctx.R6;
			Scheduler.Cycles += (long)22u;
			ctx.R14 = 41843224u;
			Recomp.PushActiveCall(41843224);
			FUN_027E7E74(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843224)) { return; }
			returned1:
			Scheduler.Cycles += (long)36u;
			ctx.R1 = Loads.Word(ctx.R13 + 36u);
			ctx.R1 = ctx.R1 + 12u;
			Scheduler.Cycles += (long)CPUTiming.Multiply(ctx.R0);
			{
				uint __product = ctx.R1 * ctx.R0;
				ctx.R0 = __product;
			}
			ctx.R0 = ctx.R0 + 41u;
			ctx.R1 = Loads.Halfword(ctx.R8 + 114u);
			// Same rounding to a multiple of 32 as in FUN_027E79AC before comparing with the
			// halfword at R8 + 114.
			ctx.R0 = ctx.R0 & 4294967264u;
			{
				unchecked {
					uint __lhs = ctx.R1;
					uint __rhs = ctx.R0;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				static_2_027E7D70(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			Scheduler.Cycles += (long)28u;
			ctx.R9 = Loads.Word(ctx.R5 + 1360u);
			ctx.R0 = ((ushort)(Loads.Halfword(ctx.R9)));
			ctx.R7 = ctx.R9 + 760u;
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 9u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			// The halfword at R9 selects R4 exactly as before: 9 gives 1, 10 gives 0, and other
			// values tail to static_2_027E7D60.
			if (ctx.Z) { ctx.R4 = 1; }
			if (ctx.Z) { Scheduler.Cycles += (long)22u; }
			else {
				Scheduler.Cycles += (long)8u;
				{
					{
						uint __lhs = ctx.R0;
						uint __rhs = 10u;
						uint __result = __lhs - __rhs;
						ctx.N = (int)__result < 0;
						ctx.Z = __result == 0;
						ctx.C = __lhs >= __rhs;
						ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
					}
				}
				if (!ctx.Z) {
					Scheduler.Cycles += (long)22u;
					var __ret = ctx.R14;
					static_2_027E7D60(ctx);
					Recomp.TailJump(ctx, __ret, __savedLr);
					return;
				}
				Scheduler.Cycles += (long)4u;
				ctx.R4 = 0;
			}
			returned2:
			Scheduler.Cycles += (long)12u;
			ctx.R0 = ctx.R9 + 796u;
			ctx.R0 = ctx.R0 + 1024u;
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843304u;
			Recomp.PushActiveCall(41843304);
			FUN_037FCE60(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843304)) { return; }
			returned3:
			Scheduler.Cycles += (long)14u;
			ctx.R0 = Loads.Word(ctx.R9 + 1844u);
			{
				unchecked {
					uint __lhs = ctx.R0;
					uint __rhs = 0u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (!ctx.Z) { Scheduler.Cycles += (long)22u; }
			else {
				Scheduler.Cycles += (long)12u;
				ctx.R0 = ctx.R9 + 796u;
				ctx.R0 = ctx.R0 + 1024u;
				Scheduler.Cycles += (long)22u;
				var __ret = ctx.R14;
				FUN_027E7D5C(ctx);
				Recomp.TailJump(ctx, __ret, __savedLr);
				return;
			}
			returned4:
			Scheduler.Cycles += (long)16u;
			{
				unchecked {
					uint __lhs = ctx.R4;
					uint __rhs = 0u;
					uint __result = __lhs - __rhs;
					ctx.N = (int)__result < 0;
					ctx.Z = __result == 0;
					ctx.C = __lhs >= __rhs;
					ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
				}
			}
			if (ctx.Z) { ctx.R0 = 1; }
			if (ctx.Z) {
				Scheduler.Cycles += (long)14u;
				Memory.Write32(ctx.R13 + 60u, ctx.R0);
			}
			if (ctx.Z) {
				Scheduler.Cycles += (long)22u;
				goto returned6;
			}
			Scheduler.Cycles += (long)4u;
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843348u;
			Recomp.PushActiveCall(41843348);
			FUN_037FE584(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843348)) { return; }
			returned5:
			Scheduler.Cycles += (long)32u;
			ctx.R1 = ctx.R9 + 256u;
			ctx.R1 = ((ushort)(Loads.Halfword(ctx.R1 + 130u)));
			Memory.Write32(ctx.R13 + 60u, ctx.R1);
			Scheduler.Cycles += (long)4u;
			ctx.R14 = 41843364u;
			Recomp.PushActiveCall(41843364);
			FUN_037FE598(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41843364)) { return; }
			returned6:
			Scheduler.Cycles += (long)338u;
			ctx.R0 = ctx.R6 << 16;
			// Slot 48 receives the NOT of R6's low 16 bits, with the upper 16 bits set.
			ctx.R0 = ~(ctx.R0 >> 16);
			Memory.Write32(ctx.R13 + 48u, ctx.R0);
			ctx.R10 = 0;
			ctx.R0 = Loads.Word(41844328);
			ctx.R11 = ctx.R9 + 1536u;
			Memory.Write32(ctx.R13 + 56u, ctx.R0);
			ctx.R0 = ctx.R9 + 764u;
			ctx.R1 = ctx.R0 + 1024u;
			ctx.R0 = ctx.R10 << 2;
			ctx.R5 = ((ushort)(Loads.Halfword(ctx.R1 + ctx.R0)));
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			ctx.R6 = ctx.R1 + (ctx.R10 << 2);
			Memory.Write32(ctx.R13 + 52u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 124u, ctx.R0);
			Memory.Write32(ctx.R13 + 128u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 60u);
			ctx.R0 = ctx.R0 << 16;
			Memory.Write32(ctx.R13 + 172u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 132u, ctx.R0);
			Memory.Write32(ctx.R13 + 136u, ctx.R0);
			Memory.Write32(ctx.R13 + 176u, ctx.R0);
			Memory.Write32(ctx.R13 + 180u, ctx.R0);
			ctx.R0 = ctx.R9 + 256u;
			Memory.Write32(ctx.R13 + 184u, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 56u);
			Memory.Write32(ctx.R13 + 188u, ctx.R0);
			Memory.Write32(ctx.R13 + 192u, ctx.R0);
			Memory.Write32(ctx.R13 + 196u, ctx.R0);
			Scheduler.Cycles += (long)22u;
			var __lastRet = ctx.R14;
			// Same final exit as FUN_027E79AC, after the same stack slots are filled.
			FUN_027E7CEC(ctx);
			Recomp.TailJump(ctx, __lastRet, __savedLr);
		}
	}
}
