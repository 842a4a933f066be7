using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Inputs: r0 = position (x at +0, y at +4), r1 = limit operand, r2 = array of 12-byte
			/// entries (x at +0, y at +4), r3 = entry count. Returns 1 in r0 if FUN_020C918C gives
			/// no positive result for any neighbouring pair, or if some entry's rounded sum is not
			/// above the rounded limit. Otherwise returns 0.
			/// </summary>
			public static void FUN_020C9374(RecompContext ctx) {
				NoteEntry(0x20C9374);
				// push {r3, r4, r5, r6, r7, r14}
				uint __pushback__1 = ctx.R14 & ~1u;
				// When a suspended call is being resumed, jump straight to the label for the
				// recorded address instead of running the prologue again.
				if (HasPendingResume) {
					if (TakePendingResume(0x20C9388)) goto L_000B;
					if (TakePendingResume(0x20C939C)) goto L_000D;
					if (TakePendingResume(0x20C93A4)) goto L_0017;
					if (TakePendingResume(0x20C93AA)) goto L_0020;
					if (TakePendingResume(0x20C93AE)) goto L_0028;
					if (TakePendingResume(0x20C93B2)) goto L_002B;
					if (TakePendingResume(0x20C93B6)) goto L_002F;
					if (TakePendingResume(0x20C93C2)) goto L_0040;
					if (TakePendingResume(0x20C93D8)) goto L_0104;
					if (TakePendingResume(0x20C93FA)) goto L_018B;
					if (TakePendingResume(0x20C940A)) goto L_01BB;
					if (TakePendingResume(0x20C9440)) goto L_0108;
					if (TakePendingResume(0x20C9442)) goto L_0109;
					if (TakePendingResume(0x20C9448)) goto L_0013;
				}
				Scheduler.Cycles += FetchCycles(0x20C9360, 6, true) + FetchCycles(0x20C9380, 4, true);
				NoteBlock(ctx, 0x20C9374);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C9374);
				// Frame after the 24-byte push and the 0x20 reserve: [sp]=limit,
				// [sp+8]/[sp+0x1C]=high/low words of the x result, [sp+0xC]=rounded limit,
				// [sp+0x10]=count-1, [sp+0x14]/[sp+0x18]=y offset and its sign word.
				uint push_sp = ctx.R13;
				uint push_addr1 = push_sp - 24;
				Write32(push_addr1 + 0, ctx.R3);
				Write32(push_addr1 + 4, ctx.R4);
				Write32(push_addr1 + 8, ctx.R5);
				Write32(push_addr1 + 12, ctx.R6);
				Write32(push_addr1 + 16, ctx.R7);
				Write32(push_addr1 + 20, ctx.R14);
				Scheduler.Cycles -= SequentialSaving(push_addr1, 6, true);
				ctx.R13 = push_sp - 24;
				// sub sp, #0x20
				ctx.R13 = ctx.R13 - 0x20u;
				// mov r6, r3
				ctx.R6 = ctx.R3;
				// mov r7, r0
				ctx.R7 = ctx.R0;
				// sub r0, r6, #1
				ctx.R0 = ctx.R6 - 1u;
				// str r1, [sp]
				Write32(ctx.R13 + 0x0, ctx.R1);
				// mov r5, r2
				ctx.R5 = ctx.R2;
				// mov r4, #0
				ctx.R4 = 0u;
				// str r0, [sp, #0x10]
				Write32(ctx.R13 + 0x10, ctx.R0);
				// b #0x20C93AA
				Scheduler.Cycles += JumpCycles(0x20C93AA, true);
				// Enters the first loop at its test, so a count of 0 or less never calls
				// FUN_020C918C.
				goto L_0020;
			L_000B:
				Scheduler.Cycles += FetchCycles(0x20C9380, 9, true);
				NoteBlock(ctx, 0x20C9388);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C9388);
				// add r2, r4, #1
				// mov r1, #0xC
				ctx.R2 = ctx.R4 + 1u;
				// r1 = entry i+1 (for example, i=2 gives offset 36). On the last index the else
				// branch swaps in entry 0, so the pairs wrap around. With count 1, both arguments
				// point to entry 0.
				ctx.R1 = 0xCu;
				// mul r1, r2, r1
				uint mul_lhs1 = ctx.R2;
				uint mul_rhs1 = ctx.R1;
				uint mul_res1 = unchecked(mul_lhs1 * mul_rhs1);
				ctx.R1 = mul_res1;
				// mov r0, #0xC
				ctx.R0 = 0xCu;
				// ldr r2, [sp, #0x10]
				ctx.R2 = Word(ctx.R13 + 0x10);
				// mul r0, r4, r0
				uint mul_lhs2 = ctx.R4;
				uint mul_rhs2 = ctx.R0;
				uint mul_res2 = unchecked(mul_lhs2 * mul_rhs2);
				ctx.R0 = mul_res2;
				// add r1, r5, r1
				uint add_lhs6 = ctx.R5;
				uint add_rhs6 = ctx.R1;
				uint add_res6 = unchecked(add_lhs6 + add_rhs6);
				ctx.R1 = add_res6;
				// cmp r4, r2
				uint cmp_lhs7 = ctx.R4;
				uint cmp_rhs7 = ctx.R2;
				uint cmp_res7 = unchecked(cmp_lhs7 - cmp_rhs7);
				// r2 holds count-1 from [sp+0x10], so Z is set only on the last index.
				ctx.Z = cmp_res7 == 0;
				// bne #0x20C939C
				if (!ctx.Z) {
					Scheduler.Cycles += JumpCycles(0x20C939C, true);
				} else {
					// mov r1, r5
					Scheduler.Cycles += FetchCycles(0x20C9380, 1, true);
					ctx.R1 = ctx.R5;
				}
			L_000D:
				Scheduler.Cycles += FetchCycles(0x20C9380, 2, true) + FetchCycles(0x20C93A0, 2, true);
				// add r0, r5, r0
				uint add_lhs5 = ctx.R5;
				uint add_rhs5 = ctx.R0;
				uint add_res5 = unchecked(add_lhs5 + add_rhs5);
				ctx.R0 = add_res5;
				// mov r2, r7
				uint mov_input1 = ctx.R7;
				// A mov between low registers sets flags as if zero were added: N and Z follow the
				// value, and C and V always come out false.
				uint mov_zero1 = 0u;
				uint mov_res1 = unchecked(mov_input1 + mov_zero1);
				ctx.N = (mov_res1 & 0x80000000u) != 0;
				ctx.Z = mov_res1 == 0;
				ctx.C = mov_res1 < mov_input1;
				ctx.V = ((mov_input1 ^ mov_res1) & (mov_zero1 ^ mov_res1) & 0x80000000u) != 0;
				ctx.R2 = mov_res1;
				// bl #0x20C918C
				Scheduler.Cycles += JumpCycles(0x20C918C, true);
				// Return address with bit 0 set for Thumb. Its resume site 0x20C93A4 maps to
				// L_0017.
				ctx.R14 = 0x20C93A5;
				PushActiveCall(0x20C93A4);
				Funcs.FUN_020C918C(ctx);
				PopActiveCall();
				// While unwinding, continue here only if the resume targets this call site.
				// Otherwise return and let the unwind go on.
				if (IsUnwinding && !TryResumeAt(0x20C93A4)) return;
			L_0017:
				Scheduler.Cycles += FetchCycles(0x20C93A0, 2, true);
				// cmp r0, #0
				uint cmp_lhs1 = ctx.R0;
				uint cmp_rhs1 = 0;
				uint cmp_res1 = unchecked(cmp_lhs1 - cmp_rhs1);
				ctx.N = (cmp_res1 & 0x80000000u) != 0;
				ctx.Z = cmp_res1 == 0;
				ctx.V = ((cmp_lhs1 ^ cmp_rhs1) & (cmp_lhs1 ^ cmp_res1) & 0x80000000u) != 0;
				// bgt #0x20C93AE
				if (!ctx.Z && ctx.N == ctx.V) {
					Scheduler.Cycles += JumpCycles(0x20C93AE, true);
					goto L_0028;
				}
				Scheduler.Cycles += FetchCycles(0x20C93A0, 1, true);
				// add r4, r4, #1
				ctx.R4 = ctx.R4 + 1u;
			L_0020:
				Scheduler.Cycles += FetchCycles(0x20C93A0, 2, true);
				// cmp r4, r6
				uint cmp_lhs2 = ctx.R4;
				uint cmp_rhs2 = ctx.R6;
				uint cmp_res2 = unchecked(cmp_lhs2 - cmp_rhs2);
				ctx.N = (cmp_res2 & 0x80000000u) != 0;
				ctx.V = ((cmp_lhs2 ^ cmp_rhs2) & (cmp_lhs2 ^ cmp_res2) & 0x80000000u) != 0;
				// blt #0x20C9388
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += JumpCycles(0x20C9388, true);
					goto L_000B;
				}
			L_0028:
				Scheduler.Cycles += FetchCycles(0x20C93A0, 2, true);
				// cmp r4, r6
				uint cmp_lhs3 = ctx.R4;
				uint cmp_rhs3 = ctx.R6;
				uint cmp_res3 = unchecked(cmp_lhs3 - cmp_rhs3);
				// r4 equals the count only when the loop ran out (including count 0), which gives
				// a result of 1. With a negative count r4 stays 0, so the code goes on to L_002F,
				// skips the second loop and returns 0.
				ctx.Z = cmp_res3 == 0;
				ctx.C = cmp_lhs3 >= cmp_rhs3;
				ctx.V = ((cmp_lhs3 ^ cmp_rhs3) & (cmp_lhs3 ^ cmp_res3) & 0x80000000u) != 0;
				// bne #0x20C93B6
				if (!ctx.Z) {
					Scheduler.Cycles += JumpCycles(0x20C93B6, true);
					goto L_002F;
				}
			L_002B:
				Scheduler.Cycles += FetchCycles(0x20C93A0, 2, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20C93B2);
				if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20C93B2);
				// mov r0, #1
				uint mov_res9 = 1u;
				ctx.N = (mov_res9 & 0x80000000u) != 0;
				ctx.Z = mov_res9 == 0;
				ctx.R0 = mov_res9;
				Scheduler.Cycles += JumpCycles(0x20C9448, true);
				goto L_0013;
			// The limit at [sp] is sign-extended into r1:r0, and the same 64-bit value is also
			// passed in r3:r2.
			L_002F:
				Scheduler.Cycles += FetchCycles(0x20C93A0, 5, true) + FetchCycles(0x20C93C0, 1, true);
				// ldr r0, [sp]
				ctx.R0 = Word(ctx.R13 + 0x0);
				// asr r1, r0, #0x1F
				ctx.R1 = (uint)((int)ctx.R0 >> 31);
				// mov r2, r0
				ctx.R2 = ctx.R0;
				// mov r3, r1
				uint add_lhs1 = ctx.R1;
				uint add_rhs1 = 0u;
				uint add_res1 = unchecked(add_lhs1 + add_rhs1);
				ctx.N = (add_res1 & 0x80000000u) != 0;
				ctx.Z = add_res1 == 0;
				ctx.C = add_res1 < add_lhs1;
				ctx.V = ((add_lhs1 ^ add_res1) & (add_rhs1 ^ add_res1) & 0x80000000u) != 0;
				ctx.R3 = add_res1;
				// blx #0x20185C8
				Scheduler.Cycles += JumpCycles(0x20185C8, false);
				ctx.R14 = 0x20C93C3;
				PushActiveCall(0x20C93C2);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x20C93C2)) return;
			L_0040:
				Scheduler.Cycles += FetchCycles(0x20C93C0, 11, true);
				// mov r2, #2
				ctx.R2 = 2u;
				// mov r4, #0
				ctx.R4 = 0u;
				// lsl r2, r2, #0xA
				ctx.R2 = ctx.R2 << 10;
				// add r0, r0, r2
				uint add_lhs3 = ctx.R0;
				// Adds 0x800 (2<<10) with carry into the high word, then keeps bits 12..43. This
				// rounds to the nearest multiple of 4096, with halves going up. Low 0x1800 gives
				// 2. Low 0xFFFFF900 with high 0 carries to 0x1_00000100 and gives 0x100000.
				uint add_rhs3 = ctx.R2;
				uint add_res3 = unchecked(add_lhs3 + add_rhs3);
				ctx.C = add_res3 < add_lhs3;
				ctx.R0 = add_res3;
				// adc r1, r4
				ctx.R1 = ctx.R1 + ctx.R4 + (ctx.C ? 1u : 0u);
				// lsr r0, r0, #0xC
				ctx.R0 = ctx.R0 >> 12;
				// lsl r1, r1, #0x14
				ctx.R1 = ctx.R1 << 20;
				// str r0, [sp, #0xC]
				Write32(ctx.R13 + 0xC, ctx.R0);
				// orr r0, r1
				ctx.R0 = ctx.R0 | ctx.R1;
				// str r0, [sp, #0xC]
				Write32(ctx.R13 + 0xC, ctx.R0);
				// b #0x20C9442
				Scheduler.Cycles += JumpCycles(0x20C9442, true);
				// r4 was reset to 0 above; enter the second loop at its test.
				goto L_0109;
			L_0104:
				Scheduler.Cycles += FetchCycles(0x20C93C0, 4, true) + FetchCycles(0x20C93E0, 13, true);
				NoteBlock(ctx, 0x20C93D8);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C93D8);
				// mov r0, #0xC
				ctx.R0 = 0xCu;
				// mul r0, r4, r0
				uint mul_lhs3 = ctx.R4;
				uint mul_rhs3 = ctx.R0;
				uint mul_res3 = unchecked(mul_lhs3 * mul_rhs3);
				ctx.R0 = mul_res3;
				// add r1, r5, r0
				uint add_lhs9 = ctx.R5;
				uint add_rhs8 = ctx.R0;
				uint add_res8 = unchecked(add_lhs9 + add_rhs8);
				ctx.R1 = add_res8;
				// ldr r2, [r1, #4]
				ctx.R2 = Word(ctx.R1 + 0x4);
				// ldr r1, [r7, #4]
				ctx.R1 = Word(ctx.R7 + 0x4);
				// sub r1, r2, r1
				uint sub_lhs1 = ctx.R2;
				uint sub_rhs1 = ctx.R1;
				uint sub_res1 = unchecked(sub_lhs1 - sub_rhs1);
				// The y offset and its sign word go to the stack because r0-r3 are not kept across
				// a call under the ARM calling convention.
				ctx.R1 = sub_res1;
				// str r1, [sp, #0x14]
				Write32(ctx.R13 + 0x14, ctx.R1);
				// asr r1, r1, #0x1F
				ctx.R1 = (uint)((int)ctx.R1 >> 31);
				// str r1, [sp, #0x18]
				Write32(ctx.R13 + 0x18, ctx.R1);
				// ldr r1, [r5, r0]
				ctx.R1 = Word(ctx.R5 + ctx.R0);
				// ldr r0, [r7]
				ctx.R0 = Word(ctx.R7);
				// sub r0, r1, r0
				uint sub_lhs2 = ctx.R1;
				// x offset is entry.x - position.x as a wrapping 32-bit difference, sign-extended
				// before the call.
				uint sub_rhs2 = ctx.R0;
				uint sub_res2 = unchecked(sub_lhs2 - sub_rhs2);
				ctx.R0 = sub_res2;
				// asr r1, r0, #0x1F
				ctx.R1 = (uint)((int)ctx.R0 >> 31);
				// mov r2, r0
				ctx.R2 = ctx.R0;
				// mov r3, r1
				uint add_lhs10 = ctx.R1;
				uint add_rhs9 = 0u;
				uint add_res9 = unchecked(add_lhs10 + add_rhs9);
				ctx.N = (add_res9 & 0x80000000u) != 0;
				ctx.Z = add_res9 == 0;
				ctx.C = add_res9 < add_lhs10;
				ctx.V = ((add_lhs10 ^ add_res9) & (add_rhs9 ^ add_res9) & 0x80000000u) != 0;
				ctx.R3 = add_res9;
				// blx #0x20185C8
				Scheduler.Cycles += JumpCycles(0x20185C8, false);
				ctx.R14 = 0x20C93FB;
				PushActiveCall(0x20C93FA);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x20C93FA)) return;
			L_018B:
				Scheduler.Cycles += FetchCycles(0x20C93E0, 3, true) + FetchCycles(0x20C9400, 5, true);
				// str r0, [sp, #0x1C]
				Write32(ctx.R13 + 0x1C, ctx.R0);
				// str r1, [sp, #8]
				Write32(ctx.R13 + 0x8, ctx.R1);
				// ldr r0, [sp, #0x14]
				ctx.R0 = Word(ctx.R13 + 0x14);
				// ldr r1, [sp, #0x18]
				ctx.R1 = Word(ctx.R13 + 0x18);
				// mov r2, r0
				ctx.R2 = ctx.R0;
				// mov r3, r1
				uint add_lhs13 = ctx.R1;
				uint add_rhs12 = 0u;
				uint add_res12 = unchecked(add_lhs13 + add_rhs12);
				ctx.N = (add_res12 & 0x80000000u) != 0;
				ctx.Z = add_res12 == 0;
				ctx.C = add_res12 < add_lhs13;
				ctx.V = ((add_lhs13 ^ add_res12) & (add_rhs12 ^ add_res12) & 0x80000000u) != 0;
				ctx.R3 = add_res12;
				// blx #0x20185C8
				Scheduler.Cycles += JumpCycles(0x20185C8, false);
				ctx.R14 = 0x20C940B;
				PushActiveCall(0x20C940A);
				Funcs.FUN_020185C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x20C940A)) return;
			L_01BB:
				Scheduler.Cycles += FetchCycles(0x20C9400, 11, true) + FetchCycles(0x20C9420, 15, true);
				// mov r12, r0
				ctx.R12 = ctx.R0;
				// mov r3, r1
				ctx.R3 = ctx.R1;
				// mov r0, #2
				ctx.R0 = 2u;
				// ldr r1, [sp, #0x1C]
				ctx.R1 = Word(ctx.R13 + 0x1C);
				// lsl r0, r0, #0xA
				ctx.R0 = ctx.R0 << 10;
				// add r2, r1, r0
				uint add_lhs18 = ctx.R1;
				// Same +0x800 rounding and 12-bit shift as the limit, applied to the x result.
				uint add_rhs17 = ctx.R0;
				uint add_res17 = unchecked(add_lhs18 + add_rhs17);
				ctx.C = add_res17 < add_lhs18;
				ctx.R2 = add_res17;
				// ldr r1, [sp, #8]
				ctx.R1 = Word(ctx.R13 + 0x8);
				// ldr r0, =0
				Scheduler.Cycles += ReadWordCycles(0x20C944C);
				ctx.R0 = 0u;
				// adc r1, r0
				ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
				// str r1, [sp, #8]
				Write32(ctx.R13 + 0x8, ctx.R1);
				// lsl r0, r1, #0x14
				ctx.R0 = ctx.R1 << 20;
				// lsr r1, r2, #0xC
				ctx.R1 = ctx.R2 >> 12;
				// orr r1, r0
				ctx.R1 = ctx.R1 | ctx.R0;
				// mov r0, #2
				ctx.R0 = 2u;
				// lsl r0, r0, #0xA
				ctx.R0 = ctx.R0 << 10;
				// mov r2, r12
				ctx.R2 = ctx.R12;
				// add r2, r2, r0
				uint add_lhs27 = ctx.R2;
				// Same rounding applied to the y result, which is in r12:r3.
				uint add_rhs24 = ctx.R0;
				uint add_res24 = unchecked(add_lhs27 + add_rhs24);
				ctx.C = add_res24 < add_lhs27;
				ctx.R2 = add_res24;
				// ldr r0, =0
				Scheduler.Cycles += ReadWordCycles(0x20C944C);
				ctx.R0 = 0u;
				// adc r3, r0
				ctx.R3 = ctx.R3 + ctx.R0 + (ctx.C ? 1u : 0u);
				// lsl r0, r3, #0x14
				ctx.R0 = ctx.R3 << 20;
				// lsr r2, r2, #0xC
				ctx.R2 = ctx.R2 >> 12;
				// orr r2, r0
				ctx.R2 = ctx.R2 | ctx.R0;
				// ldr r0, [sp, #0xC]
				ctx.R0 = Word(ctx.R13 + 0xC);
				// add r1, r1, r2
				ctx.R1 = ctx.R1 + ctx.R2;
				// cmp r0, r1
				uint cmp_lhs6 = ctx.R0;
				// Signed test against the 32-bit wrapping sum. A limit below the sum moves on to
				// the next entry. Otherwise the routine returns 1 through L_002B.
				uint cmp_rhs6 = ctx.R1;
				uint cmp_res6 = unchecked(cmp_lhs6 - cmp_rhs6);
				ctx.N = (cmp_res6 & 0x80000000u) != 0;
				ctx.C = cmp_lhs6 >= cmp_rhs6;
				ctx.V = ((cmp_lhs6 ^ cmp_rhs6) & (cmp_lhs6 ^ cmp_res6) & 0x80000000u) != 0;
				// blt #0x20C9440
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += JumpCycles(0x20C9440, true);
				} else {
					// b #0x20C93B2
					Scheduler.Cycles += FetchCycles(0x20C9420, 1, true);
					Scheduler.Cycles += JumpCycles(0x20C93B2, true);
					goto L_002B;
				}
			L_0108:
				Scheduler.Cycles += FetchCycles(0x20C9440, 1, true);
				// add r4, r4, #1
				ctx.R4 = ctx.R4 + 1u;
			L_0109:
				Scheduler.Cycles += FetchCycles(0x20C9440, 2, true);
				// cmp r4, r6
				uint cmp_lhs12 = ctx.R4;
				uint cmp_rhs10 = ctx.R6;
				uint cmp_res10 = unchecked(cmp_lhs12 - cmp_rhs10);
				ctx.N = (cmp_res10 & 0x80000000u) != 0;
				ctx.C = cmp_lhs12 >= cmp_rhs10;
				ctx.V = ((cmp_lhs12 ^ cmp_rhs10) & (cmp_lhs12 ^ cmp_res10) & 0x80000000u) != 0;
				// blt #0x20C93D8
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += JumpCycles(0x20C93D8, true);
					goto L_0104;
				}
				// Every entry's sum was above the limit.
				Scheduler.Cycles += FetchCycles(0x20C9440, 1, true);
				// mov r0, #0
				uint mov_res91 = 0u;
				ctx.N = (mov_res91 & 0x80000000u) != 0;
				ctx.Z = mov_res91 == 0;
				ctx.R0 = mov_res91;
			L_0013:
				// add sp, #0x20
				Scheduler.Cycles += 1 + FetchCycles(0x20C9440, 2, true);
				// Releases the 0x20 local area so the pop reads the six saved words.
				ctx.R13 = ctx.R13 + 0x20u;
				uint sp1 = ctx.R13;
				uint stack_addr1 = sp1;
				uint stack_value1;
				// pop {r3, r4, r5, r6, r7, r15}
				ctx.R3 = Read32(stack_addr1 + 0);
				ctx.R4 = Read32(stack_addr1 + 4);
				ctx.R5 = Read32(stack_addr1 + 8);
				ctx.R6 = Read32(stack_addr1 + 12);
				ctx.R7 = Read32(stack_addr1 + 16);
				stack_value1 = Read32(stack_addr1 + 20);
				Scheduler.Cycles -= SequentialSaving(stack_addr1, 6, false);
				ctx.R13 = sp1 + 24;
				Scheduler.Cycles += JumpCycles(stack_value1, ((stack_value1 & 1) != 0));
				// A popped address equal to the caller's return address is an ordinary return.
				if ((stack_value1 & ~1u) == __pushback__1) goto L_014;
				uint jump_address1 = stack_value1 & ~1u;
				// Popped addresses that land on a known label inside this routine continue
				// locally.
				switch (jump_address1) {
					case 0x020C9388: goto L_000B;
					case 0x020C939C: goto L_000D;
					case 0x020C93AA: goto L_0020;
					case 0x020C93AE: goto L_0028;
					case 0x020C93B2: goto L_002B;
					case 0x020C93B6: goto L_002F;
					case 0x020C93D8: goto L_0104;
					case 0x020C9440: goto L_0108;
					case 0x020C9442: goto L_0109;
					case 0x020C9448: goto L_0013;
				}
				// Unsigned range check covering 0x20C9376..0x20C944F in one compare; addresses
				// below the start wrap to large values. Any other address inside the body has no
				// label and throws.
				if (jump_address1 - 0x20C9376 < 218) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9374", 0x20C944A, stack_value1);
				uint link1 = ctx.R14;
				// Addresses outside the routine run through the indirect jump, then continue as a
				// tail jump from the saved link.
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, stack_value1);
				LibRecomp.ARM9.Recomp.TailJump(ctx, link1, __pushback__1);
			// Copies bit 0 of the return address into CPSR bit 5 (Thumb state) and leaves all other
			// bits as they were.
			L_014:
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (stack_value1 & 1) << 5, 0xFF);
			}
			/// <summary>
			/// Keeps r0 in r4 across both calls and returns it unchanged in r0, since r0 is not
			/// preserved by a call.
			/// </summary>
			public static void FUN_020C9450(RecompContext ctx) {
				NoteEntry(0x20C9450);
				// push {r4, r14}
				uint __pushback__1 = ctx.R14 & ~1u;
				if (HasPendingResume) {
					if (TakePendingResume(0x020C9458)) goto L_0000;
					if (TakePendingResume(0x020C945E)) goto L_0001;
				}
				Scheduler.Cycles += FetchCycles(0x20C9440, 4, true);
				NoteBlock(ctx, 0x20C9450);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C9450);
				uint push_sp = ctx.R13;
				uint push_addr1 = push_sp - 8;
				Write32(push_addr1 + 0, ctx.R4);
				Write32(push_addr1 + 4, ctx.R14);
				Scheduler.Cycles -= SequentialSaving(push_addr1, 2, true);
				ctx.R13 = push_sp - 8;
				// mov r4, r0
				uint mov_input1 = ctx.R0;
				uint mov_zero1 = 0u;
				uint mov_res1 = unchecked(mov_input1 + mov_zero1);
				ctx.N = (mov_res1 & 0x80000000u) != 0;
				ctx.Z = mov_res1 == 0;
				ctx.C = mov_res1 < mov_input1;
				ctx.V = ((mov_input1 ^ mov_res1) & (mov_zero1 ^ mov_res1) & 0x80000000u) != 0;
				ctx.R4 = mov_res1;
				// bl #0x202C4E8
				Scheduler.Cycles += JumpCycles(0x202C4E8, true);
				ctx.R14 = 0x20C9459;
				PushActiveCall(0x20C9458);
				Funcs.FUN_0202C4E8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x20C9458)) return;
			L_0000:
				Scheduler.Cycles += FetchCycles(0x20C9440, 3, true);
				// mov r0, r4
				uint mov_input3 = ctx.R4;
				uint mov_zero3 = 0u;
				uint mov_res3 = unchecked(mov_input3 + mov_zero3);
				ctx.N = (mov_res3 & 0x80000000u) != 0;
				ctx.Z = mov_res3 == 0;
				ctx.C = mov_res3 < mov_input3;
				ctx.V = ((mov_input3 ^ mov_res3) & (mov_zero3 ^ mov_res3) & 0x80000000u) != 0;
				ctx.R0 = mov_res3;
				// bl #0x205799C
				Scheduler.Cycles += JumpCycles(0x205799C, true);
				ctx.R14 = 0x20C945F;
				PushActiveCall(0x20C945E);
				Funcs.FUN_0205799C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x20C945E)) return;
			L_0001:
				Scheduler.Cycles += 1 + FetchCycles(0x20C9440, 1, true) + FetchCycles(0x20C9460, 1, true);
				// mov r0, r4
				uint mov_input5 = ctx.R4;
				uint mov_zero5 = 0u;
				uint mov_res5 = unchecked(mov_input5 + mov_zero5);
				ctx.N = (mov_res5 & 0x80000000u) != 0;
				ctx.Z = mov_res5 == 0;
				ctx.C = mov_res5 < mov_input5;
				ctx.V = ((mov_input5 ^ mov_res5) & (mov_zero5 ^ mov_res5) & 0x80000000u) != 0;
				ctx.R0 = mov_res5;
				uint sp1 = ctx.R13;
				uint stack_addr1 = sp1;
				uint stack_value1;
				// pop {r4, r15}
				stack_addr1 = sp1 + 0;
				ctx.R4 = Read32(stack_addr1);
				stack_value1 = Read32(stack_addr1 + 4);
				Scheduler.Cycles -= SequentialSaving(stack_addr1, 2, false);
				ctx.R13 = sp1 + 8;
				Scheduler.Cycles += JumpCycles(stack_value1, ((stack_value1 & 1) != 0));
				if ((stack_value1 & ~1u) == __pushback__1) goto L_002;
				uint link1 = ctx.R14;
				// Rejects return targets in 0x20C9452..0x20C9461, inside this routine's body.
				if ((stack_value1 & ~1u) - 0x20C9452 < 16) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9450", 0x20C9460, stack_value1);
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, stack_value1);
				LibRecomp.ARM9.Recomp.TailJump(ctx, link1, __pushback__1);
			L_002:
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (stack_value1 & 1) << 5, 0xFF);
			}
			/// <summary>
			/// Leaf routine: writes 0x0210CEF8 at +0 and zeroes +4, +8 and +12 of the object in r0.
			/// r0 is never modified, so it is returned as passed. Nothing is pushed, so the return
			/// address stays in R14.
			/// </summary>
			public static void FUN_020C9464(RecompContext ctx) {
				NoteEntry(0x20C9464);
				uint __pushback__1 = ctx.R14 & ~1u;
				Scheduler.Cycles += FetchCycles(0x20C9460, 7, true);
				NoteBlock(ctx, 0x20C9464);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20C9464);
				// Charges the literal-pool read; the loaded value is written inline below.
				Scheduler.Cycles += ReadWordCycles(0x20C9474);
				// ldr r1, =0x0210CEF8
				ctx.R1 = 0x0210CEF8;
				// str r1, [r0]
				Write32(ctx.R0 + 0, ctx.R1);
				// mov r1, #0
				uint mov_res4 = 0u;
				ctx.N = (mov_res4 & 0x80000000u) != 0;
				ctx.Z = mov_res4 == 0;
				ctx.R1 = mov_res4;
				// str r1, [r0, #0xc]
				Write32(ctx.R0 + 0xC, ctx.R1);
				// str r1, [r0, #8]
				Write32(ctx.R0 + 0x8, ctx.R1);
				// str r1, [r0, #4]
				Write32(ctx.R0 + 0x4, ctx.R1);
				// bx lr
				Scheduler.Cycles += JumpCycles(ctx.R14, ((ctx.R14 & 1) != 0));
				if ((ctx.R14 & ~1u) == __pushback__1) goto L_002;
				uint link1 = ctx.R14;
				// Rejects return targets in 0x20C9466..0x20C9477, inside this routine's body.
				if ((ctx.R14 & ~1u) - 0x20C9466 < 18) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9464", 0x20C9470, ctx.R14);
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctx.R14);
				LibRecomp.ARM9.Recomp.TailJump(ctx, link1, __pushback__1);
			L_002:
				ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 1) << 5, 0xFF);
			}
		}
	}
}
