/*
 * Subtracts one 64-bit IEEE 754 double from another on the emulated ARM9 register context and
 * returns the result in R1:R0. The first operand is in R1:R0 and the second in R3:R2, with the
 * high words in R1 and R3. When the signs differ, the second operand's sign is flipped and the
 * work passes to static_0_020171E4. Otherwise the larger magnitude is put first, and both are
 * unpacked into left-aligned mantissas with sign and exponent held in R12 and R4; they are then
 * aligned, subtracted, normalized, rounded and repacked. Zero, subnormal, infinite and NaN
 * operands branch to blocks that return fixed bit patterns or one operand. Every exit except the
 * hand-off pops the R4 and R14 saved at entry and returns through the popped R14.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// The routine is a set of labelled blocks joined by goto, one label per block address,
			/// so both the resume check and the return dispatch can enter it partway through. R4
			/// and R14 are saved on the stack at entry. Any block that returns must therefore
			/// reload them from R13 and add 8 before leaving.
			/// </summary>
			public static void FUN_02017504(RecompContext ctx) {
				NoteEntry(0x02017504u);
				// Bit 0 of R14 marks a Thumb return target. Clearing it gives the plain address
				// that each exit compares with the popped R14, to tell an ordinary return to the
				// caller from a jump elsewhere.
				uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
				// When a resume is pending, control enters the first of the 25 block addresses
				// that TakePendingResume accepts. If none matches, execution starts from the entry
				// as usual.
				if (HasPendingResume) {
					if (TakePendingResume(0x02017534u)) goto Block_0;
					if (TakePendingResume(0x0201756Cu)) goto Block_1;
					if (TakePendingResume(0x020175A8u)) goto Block_2;
					if (TakePendingResume(0x020175D0u)) goto Block_3;
					if (TakePendingResume(0x02017614u)) goto Block_4;
					if (TakePendingResume(0x0201764Cu)) goto Block_5;
					if (TakePendingResume(0x02017668u)) goto Block_6;
					if (TakePendingResume(0x0201769Cu)) goto Block_7;
					if (TakePendingResume(0x020176A4u)) goto Block_8;
					if (TakePendingResume(0x020176C0u)) goto Block_9;
					if (TakePendingResume(0x020176E4u)) goto Block_10;
					if (TakePendingResume(0x02017700u)) goto Block_11;
					if (TakePendingResume(0x02017738u)) goto Block_12;
					if (TakePendingResume(0x02017780u)) goto Block_13;
					if (TakePendingResume(0x020177A4u)) goto Block_14;
					if (TakePendingResume(0x020177E4u)) goto Block_15;
					if (TakePendingResume(0x02017810u)) goto Block_16;
					if (TakePendingResume(0x0201781Cu)) goto Block_17;
					if (TakePendingResume(0x02017838u)) goto Block_18;
					if (TakePendingResume(0x02017848u)) goto Block_19;
					if (TakePendingResume(0x0201786Cu)) goto Block_20;
					if (TakePendingResume(0x02017880u)) goto Block_21;
					if (TakePendingResume(0x02017884u)) goto Block_22;
					if (TakePendingResume(0x02017894u)) goto Block_23;
					if (TakePendingResume(0x020178A4u)) goto Block_24;
				}
				// Charges fetch cycles for the entry instructions and records the block. Scheduled
				// events run once the cycle count has reached NextEvent.
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017500u, 4, false);
				NoteBlock(ctx, 0x02017504u);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
					HandleEvents(ctx, 0x02017504u);
				}
				// Pushes R4 to SP-8 and R14 to SP-4, then lowers R13 by 8. Every return block
				// reads them back from these two slots in the same order. SequentialSaving is
				// subtracted because the two stores are consecutive.
				uint sp_entry = ctx.R13;
				uint addr_push = sp_entry - 8u;
				Write32(addr_push, ctx.R4);
				Write32(addr_push + 4u, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_push, 2, true);
				ctx.R13 = sp_entry - 8u;
				// XOR of the two high words puts the sign difference in bit 31. When the signs
				// differ, the second operand's sign is flipped and static_0_020171E4 is called
				// with the current R14 kept for TailJump. On that path the pushed R4 and R14 stay
				// on the stack.
				uint u_r12 = ctx.R1 ^ ctx.R3;
				ctx.N = (int)u_r12 < 0;
				ctx.Z = u_r12 == 0;
				ctx.R12 = u_r12;
				if (ctx.N) { ctx.R3 ^= 0x80000000u; }
				if (ctx.N) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020171E4u, false);
					uint u_lr_2 = ctx.R14;
					static_0_020171E4(ctx);
					TailJump(ctx, u_lr_2, returnAddress);
					return;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017500u, 3, false);
				// With equal signs, R14:R12 receives the 64-bit difference R1:R0 minus R3:R2, the
				// low-word borrow feeding the high word. Carry set means the first operand's bit
				// pattern is not smaller, so its magnitude is at least the second's and the order
				// is kept.
				uint r0_entry = ctx.R0;
				uint r2_entry = ctx.R2;
				uint r12_entry = r0_entry - r2_entry;
				ctx.C = r0_entry >= r2_entry;
				ctx.R12 = r12_entry;
				uint r1_entry = ctx.R1;
				uint r3_entry = ctx.R3;
				uint borrow_entry = (uint)(!ctx.C ? 1 : 0);
				uint r14_entry = r1_entry - r3_entry - borrow_entry;
				ctx.C = r1_entry >= (ulong)r3_entry + (ulong)borrow_entry;
				ctx.R14 = r14_entry;
				if (ctx.C) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017534u, false);
				}
				else {
					// Otherwise the operands are swapped and both signs flipped, using the
					// difference with bit 63 toggled. Adding it to the second gives the first
					// negated; subtracting it from the first gives the second negated. Example:
					// 1.0 minus 2.0 has high words 0x3FF00000 and 0x40000000. R14 becomes
					// 0x7FF00000, R3 becomes 0xBFF00000 (-1.0) and R1 becomes 0xC0000000 (-2.0),
					// so the routine goes on to compute -2.0 minus -1.0.
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017520u, 5, false);
					ctx.R14 ^= 0x80000000u;
					uint r2_swap = ctx.R2;
					uint r12_swap = ctx.R12;
					uint r2_swap_sum = r2_swap + r12_swap;
					ctx.C = r2_swap_sum < r2_swap;
					ctx.R2 = r2_swap_sum;
					ctx.R3 = ctx.R3 + ctx.R14 + (ctx.C ? 1u : 0u);
					uint r0_swap = ctx.R0;
					uint r12_swap2 = ctx.R12;
					uint r0_swap_diff = r0_swap - r12_swap2;
					ctx.C = r0_swap >= r12_swap2;
					ctx.R0 = r0_swap_diff;
					ctx.R1 = ctx.R1 - ctx.R14 - (!ctx.C ? 1u : 0u);
				}
			Block_0:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017520u, 3, false) + CPUTiming.FetchCycles(0x02017540u, 5, false);
				// Unpacks the first operand. R12 keeps its sign and 11-bit exponent as one 12-bit
				// value. R1:R0 becomes the 52-bit fraction shifted left by 11, with an explicit
				// leading one forced into bit 31 through R14.
				ctx.R14 = 0x80000000u;
				ctx.R12 = ctx.R1 >> 20;
				ctx.R1 = ctx.R14 | ctx.R1 << 11;
				ctx.R1 = ctx.R1 | ctx.R0 >> 21;
				ctx.R0 = ctx.R0 << 11;
				// Shifting R12 left by 21 drops the sign and leaves only the exponent field at the
				// top. An exponent of 0 gives zero. An exponent of 0x7FF gives 0xFFE00000, which
				// wraps to zero when 0x200000 is added. Either case goes to Block_12.
				uint r4_b0 = ctx.R12 << 21;
				ctx.Z = r4_b0 == 0;
				ctx.R4 = r4_b0;
				if (!ctx.Z) {
					uint r4_b0_cmn = ctx.R4 + 0x200000u;
					ctx.Z = r4_b0_cmn == 0;
				}
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017738u, false);
					goto Block_12;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017540u, 3, false) + CPUTiming.FetchCycles(0x02017560u, 3, false);
				// Unpacks the second operand the same way: sign and exponent into R4, and the
				// left-aligned mantissa with its leading one into R3:R2. Only a zero exponent is
				// tested here, and it sends the operand to Block_13.
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R14 | ctx.R3 << 11;
				ctx.R3 = ctx.R3 | ctx.R2 >> 21;
				ctx.R2 = ctx.R2 << 11;
				uint r14_b0 = ctx.R4 << 21;
				ctx.Z = r14_b0 == 0;
				ctx.R14 = r14_b0;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017780u, false);
					goto Block_13;
				}
			Block_1:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017560u, 2, false);
				NoteBlock(ctx, 0x0201756Cu);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
					HandleEvents(ctx, 0x0201756Cu);
				}
				// Block_1 takes the exponent difference. On the paths into it, R12 and R4 carry
				// the same sign bit, so the sign bits cancel. A difference of zero needs no
				// alignment and goes to Block_4; up to 32 goes to Block_2; larger differences are
				// handled below.
				uint r4_b1 = ctx.R12 - ctx.R4;
				ctx.Z = r4_b1 == 0;
				ctx.R4 = r4_b1;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017614u, false);
					goto Block_4;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017560u, 2, false);
				uint r4_b1_cmp = ctx.R4;
				uint imm_b1_cmp = 32u;
				uint r4_b1_cmp_sub = r4_b1_cmp - imm_b1_cmp;
				ctx.N = (int)r4_b1_cmp_sub < 0;
				ctx.Z = r4_b1_cmp_sub == 0;
				ctx.C = r4_b1_cmp >= imm_b1_cmp;
				ctx.V = (int)((r4_b1_cmp ^ imm_b1_cmp) & (r4_b1_cmp ^ r4_b1_cmp_sub)) < 0;
				if (ctx.Z || ctx.N != ctx.V) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020175A8u, false);
				}
				else {
					// For a shift above 32, only the high word R3 of the second mantissa can keep
					// any bits in range, so the shift is taken from R3 alone. A difference of 56
					// or more is first clamped to 63. Example: a difference of 40 gives R4 = 8 and
					// R14 = 24. R2 then becomes R3 >> 8, and the 24 low bits of R3 plus all of R2
					// form the sticky test.
					NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02017560u, 1, false) + CPUTiming.FetchCycles(0x02017580u, 8, false) + CPUTiming.FetchCycles(0x020175A0u, 1, false);
					uint r4_b1_cmp2 = ctx.R4;
					uint imm_b1_cmp2 = 56u;
					uint r4_b1_cmp2_sub = r4_b1_cmp2 - imm_b1_cmp2;
					ctx.N = (int)r4_b1_cmp2_sub < 0;
					ctx.C = r4_b1_cmp2 >= imm_b1_cmp2;
					ctx.V = (int)((r4_b1_cmp2 ^ imm_b1_cmp2) & (r4_b1_cmp2 ^ r4_b1_cmp2_sub)) < 0;
					if (ctx.N == ctx.V) {
						ctx.R4 = 0x3fu;
					}
					ctx.R4 = ctx.R4 - 32u;
					ctx.R14 = 32u - ctx.R4;
					// Any nonzero bit lost in the shift is folded into bit 0 of the shifted value.
					// This keeps the later rounding aware that the exact difference had bits below
					// the kept ones.
					uint r14_b1_sticky = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFFu);
					ctx.Z = r14_b1_sticky == 0;
					ctx.R14 = r14_b1_sticky;
					ctx.R2 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFFu);
					if (!ctx.Z) {
						ctx.R2 = ctx.R2 | 1u;
					}
					// Subtracts the aligned value from the low word, carrying the borrow into R1
					// with a high word of zero. If bit 31 of R1 is still set, the mantissa is
					// normalized and Block_3 packs it; otherwise Block_9 renormalizes.
					uint r0_b1 = ctx.R0;
					uint r2_b1 = ctx.R2;
					uint r0_b1_diff = r0_b1 - r2_b1;
					ctx.C = r0_b1 >= r2_b1;
					ctx.R0 = r0_b1_diff;
					uint r1_b1 = ctx.R1;
					uint zero_b1 = 0u;
					uint borrow_b1 = (uint)(!ctx.C ? 1 : 0);
					uint r1_b1_diff = r1_b1 - zero_b1 - borrow_b1;
					ctx.N = (int)r1_b1_diff < 0;
					ctx.V = (int)((r1_b1 ^ zero_b1) & (r1_b1 ^ r1_b1_diff)) < 0;
					ctx.R1 = r1_b1_diff;
					if (ctx.N) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020175D0u, false);
						goto Block_3;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020175A0u, 1, false);
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020176C0u, false);
					goto Block_9;
				}
			Block_2:
				NTRModern.ARM9.Scheduler.Cycles += 4 + CPUTiming.FetchCycles(0x020175A0u, 6, false) + CPUTiming.FetchCycles(0x020175C0u, 4, false);
				// For shifts up to 32, the 64-bit mantissa R3:R2 is shifted right by R4 across
				// both words, with R3 feeding the bits that move into R2. Z records whether any
				// bits of R2 fall off the right end. When they do, bit 0 of the result is set as a
				// sticky bit.
				ctx.R14 = 32u - ctx.R4;
				uint r14_b2 = Shifter.LSL(ctx.R2, ctx.R14 & 0xFFu);
				ctx.Z = r14_b2 == 0;
				ctx.R14 = r14_b2;
				ctx.R14 = 32u - ctx.R4;
				ctx.R2 = Shifter.LSR(ctx.R2, ctx.R4 & 0xFFu);
				ctx.R2 = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFFu);
				ctx.R3 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFFu);
				if (!ctx.Z) {
					ctx.R2 = ctx.R2 | 1u;
				}
				// Full 64-bit subtraction of the aligned second mantissa. A clear bit 31 in R1
				// afterwards means the leading one was cancelled and Block_9 renormalizes; a set
				// bit falls through to Block_3.
				uint r0_b2 = ctx.R0;
				uint r2_b2 = ctx.R2;
				uint r0_b2_diff = r0_b2 - r2_b2;
				ctx.C = r0_b2 >= r2_b2;
				ctx.R0 = r0_b2_diff;
				uint r1_b2 = ctx.R1;
				uint r3_b2 = ctx.R3;
				uint borrow_b2 = (uint)(!ctx.C ? 1 : 0);
				uint r1_b2_diff = r1_b2 - r3_b2 - borrow_b2;
				ctx.N = (int)r1_b2_diff < 0;
				ctx.V = (int)((r1_b2 ^ r3_b2) & (r1_b2 ^ r1_b2_diff)) < 0;
				ctx.R1 = r1_b2_diff;
				if (!ctx.N) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020176C0u, false);
					goto Block_9;
				}
			Block_3:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020175C0u, 4, false) + CPUTiming.FetchCycles(0x020175E0u, 5, false);
				NoteBlock(ctx, 0x020175D0u);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
					HandleEvents(ctx, 0x020175D0u);
				}
				// Block_3 packs a normalized mantissa and rounds it. R2 keeps the 21 bits below
				// the 53 kept bits. R1:R0 shifts right by 11, and R1 loses its leading one by
				// doubling before its shift by 12. R12 supplies sign and exponent at bit 20.
				ctx.R2 = ctx.R0 << 21;
				ctx.R0 = ctx.R0 >> 11;
				ctx.R0 = ctx.R0 | ctx.R1 << 21;
				ctx.R1 = ctx.R1 + ctx.R1;
				ctx.R1 = ctx.R1 >> 12;
				ctx.R1 = ctx.R1 | ctx.R12 << 20;
				// Rounds to nearest: when the top discarded bit is clear, the packed value is
				// returned truncated.
				uint r2_b3 = ctx.R2 & 0x80000000u;
				ctx.N = (int)r2_b3 < 0;
				ctx.Z = r2_b3 == 0;
				ctx.C = true;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += 1;
					// Pops R4 and R14 from the slots written at entry and releases the 8 bytes, so
					// R13 is back to its value on entry.
					uint addr_b3a = ctx.R13;
					ctx.R4 = Read32(addr_b3a);
					ctx.R14 = Read32(addr_b3a + 4u);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b3a, 2, false);
					ctx.R13 = addr_b3a + 8u;
				}
				if (ctx.Z) {
					// Return sequence, repeated at every exit: jump cycles are charged, with the
					// popped R14's bit 0 as the Thumb flag. If the target is not the caller's
					// return address, one of this routine's block addresses resumes at that block.
					// Any other address from 0x02017506 up to 0x020178B7 raises JumpError. An
					// outside address is run through IndirectJump and then TailJump.
					uint r14_b3a = ctx.R14;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b3a, (r14_b3a & 1u) != 0);
					if ((r14_b3a & 0xFFFFFFFEu) != returnAddress) {
						switch (r14_b3a & 0xFFFFFFFEu) {
							case 0x02017534u: goto Block_0;
							case 0x0201756Cu: goto Block_1;
							case 0x020175A8u: goto Block_2;
							case 0x020175D0u: goto Block_3;
							case 0x02017614u: goto Block_4;
							case 0x0201764Cu: goto Block_5;
							case 0x02017668u: goto Block_6;
							case 0x0201769Cu: goto Block_7;
							case 0x020176A4u: goto Block_8;
							case 0x020176C0u: goto Block_9;
							case 0x020176E4u: goto Block_10;
							case 0x02017700u: goto Block_11;
							case 0x02017738u: goto Block_12;
							case 0x02017780u: goto Block_13;
							case 0x020177A4u: goto Block_14;
							case 0x020177E4u: goto Block_15;
							case 0x02017810u: goto Block_16;
							case 0x0201781Cu: goto Block_17;
							case 0x02017838u: goto Block_18;
							case 0x02017848u: goto Block_19;
							case 0x0201786Cu: goto Block_20;
							case 0x02017880u: goto Block_21;
							case 0x02017884u: goto Block_22;
							case 0x02017894u: goto Block_23;
							case 0x020178A4u: goto Block_24;
						}
						if ((r14_b3a & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
							throw JumpError("FUN_02017504", 0x020175F0u, r14_b3a);
						}
						uint r14_b3a_tail = ctx.R14;
						IndirectJump(ctx, r14_b3a);
						TailJump(ctx, r14_b3a_tail, returnAddress);
					}
					// Sets the CPSR T bit (bit 5) from bit 0 of the popped R14 before returning to
					// the caller.
					ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
					return;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020175E0u, 3, false) + CPUTiming.FetchCycles(0x02017600u, 1, false);
				// When the round bit is set, the remaining 20 discarded bits decide. Any set bit
				// means rounding up. If all are clear the value is exactly halfway, and it rounds
				// up only when bit 0 of R0 is set, which gives ties to even.
				uint r2_b3_lsl = ctx.R2 << 1;
				ctx.N = (int)r2_b3_lsl < 0;
				ctx.Z = r2_b3_lsl == 0;
				ctx.C = (ctx.R2 & 0x80000000u) != 0;
				ctx.R2 = r2_b3_lsl;
				if (ctx.Z) {
					uint r2_b3_odd = ctx.R0 & 1u;
					ctx.N = (int)r2_b3_odd < 0;
					ctx.Z = r2_b3_odd == 0;
					ctx.R2 = r2_b3_odd;
				}
				// An exact tie with an even result is returned unchanged through the same return
				// sequence.
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += 1;
					uint addr_b3b = ctx.R13;
					ctx.R4 = Read32(addr_b3b);
					ctx.R14 = Read32(addr_b3b + 4u);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b3b, 2, false);
					ctx.R13 = addr_b3b + 8u;
				}
				if (ctx.Z) {
					uint r14_b3b = ctx.R14;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b3b, (r14_b3b & 1u) != 0);
					if ((r14_b3b & 0xFFFFFFFEu) != returnAddress) {
						switch (r14_b3b & 0xFFFFFFFEu) {
							case 0x02017534u: goto Block_0;
							case 0x0201756Cu: goto Block_1;
							case 0x020175A8u: goto Block_2;
							case 0x020175D0u: goto Block_3;
							case 0x02017614u: goto Block_4;
							case 0x0201764Cu: goto Block_5;
							case 0x02017668u: goto Block_6;
							case 0x0201769Cu: goto Block_7;
							case 0x020176A4u: goto Block_8;
							case 0x020176C0u: goto Block_9;
							case 0x020176E4u: goto Block_10;
							case 0x02017700u: goto Block_11;
							case 0x02017738u: goto Block_12;
							case 0x02017780u: goto Block_13;
							case 0x020177A4u: goto Block_14;
							case 0x020177E4u: goto Block_15;
							case 0x02017810u: goto Block_16;
							case 0x0201781Cu: goto Block_17;
							case 0x02017838u: goto Block_18;
							case 0x02017848u: goto Block_19;
							case 0x0201786Cu: goto Block_20;
							case 0x02017880u: goto Block_21;
							case 0x02017884u: goto Block_22;
							case 0x02017894u: goto Block_23;
							case 0x020178A4u: goto Block_24;
						}
						if ((r14_b3b & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
							throw JumpError("FUN_02017504", 0x02017600u, r14_b3b);
						}
						uint r14_b3b_tail = ctx.R14;
						IndirectJump(ctx, r14_b3b);
						TailJump(ctx, r14_b3b_tail, returnAddress);
					}
					ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
					return;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017600u, 4, false);
				// Rounding up adds one to R0 with the carry into R1. A carry out of the fraction
				// runs into the exponent field, so no separate renormalizing step is needed.
				// Example: R1 = 0x3FFFFFFF with R0 = 0xFFFFFFFF becomes R1 = 0x40000000, R0 = 0,
				// which is 2.0.
				uint r0_b3 = ctx.R0;
				uint imm_b3 = 1u;
				uint r0_b3_sum = r0_b3 + imm_b3;
				ctx.N = (int)r0_b3_sum < 0;
				ctx.Z = r0_b3_sum == 0;
				ctx.C = r0_b3_sum < r0_b3;
				ctx.V = (int)((r0_b3 ^ r0_b3_sum) & (imm_b3 ^ r0_b3_sum)) < 0;
				ctx.R0 = r0_b3_sum;
				ctx.R1 = ctx.R1 + (ctx.C ? 1u : 0u);
				// Restores R4 and R14 and leaves through the shared return sequence with the
				// rounded result.
				uint addr_b3c = ctx.R13;
				ctx.R4 = Read32(addr_b3c);
				ctx.R14 = Read32(addr_b3c + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b3c, 2, false);
				ctx.R13 = addr_b3c + 8u;
				uint r14_b3c = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b3c, (r14_b3c & 1u) != 0);
				if ((r14_b3c & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b3c & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b3c & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017610u, r14_b3c);
					}
					uint r14_b3c_tail = ctx.R14;
					IndirectJump(ctx, r14_b3c);
					TailJump(ctx, r14_b3c_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_4:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017600u, 3, false) + CPUTiming.FetchCycles(0x02017620u, 1, false);
				// Block_4 handles equal exponents: the mantissas are subtracted directly, without
				// alignment. An all-zero result goes to Block_24, which returns +0 whatever the
				// operands' common sign.
				uint r0_b4 = ctx.R0;
				uint r2_b4 = ctx.R2;
				uint r0_b4_diff = r0_b4 - r2_b4;
				ctx.C = r0_b4 >= r2_b4;
				ctx.V = (int)((r0_b4 ^ r2_b4) & (r0_b4 ^ r0_b4_diff)) < 0;
				ctx.R0 = r0_b4_diff;
				ctx.R1 = ctx.R1 - ctx.R3 - (!ctx.C ? 1u : 0u);
				uint r14_b4 = ctx.R1 | ctx.R0;
				ctx.N = (int)r14_b4 < 0;
				ctx.Z = r14_b4 == 0;
				ctx.R14 = r14_b4;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020178A4u, false);
					goto Block_24;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017620u, 5, false);
				// R14 takes the sign (bit 11 of R12) moved to bit 31, and R12 keeps only the
				// exponent. Normalization below can then lower the exponent without touching the
				// sign.
				ctx.R14 = ctx.R12 << 20;
				ctx.R14 = ctx.R14 & 0x80000000u;
				ctx.R12 = ctx.R12 & 0xFFFFF7FFu;
				// Compares R1 with zero: a negative value goes to Block_7, and any other nonzero
				// value goes to Block_5 to normalize. Zero means the whole high word cancelled.
				uint r1_b4 = ctx.R1;
				uint zero_b4 = 0u;
				uint r1_b4_sub = r1_b4 - zero_b4;
				ctx.N = (int)r1_b4_sub < 0;
				ctx.Z = r1_b4_sub == 0;
				ctx.C = r1_b4 >= zero_b4;
				if (ctx.N) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201769Cu, false);
					goto Block_7;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017620u, 1, false);
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201764Cu, false);
				}
				else {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017620u, 1, false) + CPUTiming.FetchCycles(0x02017640u, 3, false);
					// Whole-word shift: R0 moves into R1, R0 becomes zero, and 32 comes off the
					// exponent. If the moved word already has bit 31 set, Block_6 follows
					// directly; otherwise Block_5 finishes the shift.
					ctx.R12 = ctx.R12 - 32u;
					uint r0_b4_mov = ctx.R0;
					ctx.N = (int)r0_b4_mov < 0;
					ctx.R1 = r0_b4_mov;
					ctx.R0 = 0;
					if (ctx.N) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017668u, false);
						goto Block_6;
					}
				}
			Block_5:
				NTRModern.ARM9.Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02017640u, 5, false) + CPUTiming.FetchCycles(0x02017660u, 2, false);
				// Block_5 shifts R1:R0 left until bit 31 of R1 is set, using the count of leading
				// zeros of R1, and lowers the exponent by that count. Example: R1 = 0x00010000
				// gives a count of 15. R1 becomes 0x80000000 ORed with the top 15 bits of R0, R0
				// shifts left by 15, and R12 drops by 15.
				ctx.R4 = uint.LeadingZeroCount(ctx.R1);
				ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
				ctx.R4 = 32u - ctx.R4;
				ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R4 & 0xFFu);
				ctx.R4 = 32u - ctx.R4;
				ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFFu);
				ctx.R12 = ctx.R12 - ctx.R4;
			Block_6:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017660u, 2, false);
				// Block_6: a positive exponent means a normal result, which Block_8 packs without
				// rounding. An exponent of zero or below gives a subnormal result. The right shift
				// then becomes 12 minus the exponent, and the leading one is kept instead of
				// dropped. An exponent of 0 shifts by 12 and puts the leading one at bit 19 of R1,
				// the top fraction bit.
				uint r12_b6 = ctx.R12;
				uint zero_b6 = 0u;
				uint r12_b6_sub = r12_b6 - zero_b6;
				ctx.N = (int)r12_b6_sub < 0;
				ctx.Z = r12_b6_sub == 0;
				ctx.C = r12_b6 >= zero_b6;
				ctx.V = (int)((r12_b6 ^ zero_b6) & (r12_b6 ^ r12_b6_sub)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020176A4u, false);
					goto Block_8;
				}
				NTRModern.ARM9.Scheduler.Cycles += 4 + CPUTiming.FetchCycles(0x02017660u, 4, false) + CPUTiming.FetchCycles(0x02017680u, 7, false);
				ctx.R12 = 12u - ctx.R12;
				uint r12_b6_cmp = ctx.R12;
				uint imm_b6_cmp = 32u;
				uint r12_b6_cmp_sub = r12_b6_cmp - imm_b6_cmp;
				ctx.N = (int)r12_b6_cmp_sub < 0;
				ctx.Z = r12_b6_cmp_sub == 0;
				ctx.C = r12_b6_cmp >= imm_b6_cmp;
				ctx.V = (int)((r12_b6_cmp ^ imm_b6_cmp) & (r12_b6_cmp ^ r12_b6_cmp_sub)) < 0;
				// Shift counts of 32 or more first move R1 into R0, clear R1 and subtract 32. The
				// remaining shift is then applied across both words, and the sign from R14 is ORed
				// into the high word. The result is returned without rounding.
				if (ctx.N == ctx.V) {
					ctx.R0 = ctx.R1;
				}
				if (ctx.N == ctx.V) {
					ctx.R1 = 0;
				}
				if (ctx.N == ctx.V) {
					ctx.R12 = ctx.R12 - 32u;
				}
				ctx.R4 = 32u - ctx.R12;
				ctx.R0 = Shifter.LSR(ctx.R0, ctx.R12 & 0xFFu);
				ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
				ctx.R1 = ctx.R14 | Shifter.LSR(ctx.R1, ctx.R12 & 0xFFu);
				// Restores R4 and R14 and returns the subnormal result through the shared return
				// sequence.
				uint addr_b6 = ctx.R13;
				ctx.R4 = Read32(addr_b6);
				ctx.R14 = Read32(addr_b6 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b6, 2, false);
				ctx.R13 = addr_b6 + 8u;
				uint r14_b6 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b6, (r14_b6 & 1u) != 0);
				if ((r14_b6 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b6 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b6 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017698u, r14_b6);
					}
					uint r14_b6_tail = ctx.R14;
					IndirectJump(ctx, r14_b6);
					TailJump(ctx, r14_b6_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_7:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017680u, 1, false) + CPUTiming.FetchCycles(0x020176A0u, 1, false);
				// Block_4 branches here only when R1 is negative. The compare against zero sets N
				// from R1's sign and clears V, so the exponent is lowered by one only when R1 is
				// non-negative.
				uint r1_b7 = ctx.R1;
				uint zero_b7 = 0u;
				uint r1_b7_sub = r1_b7 - zero_b7;
				ctx.N = (int)r1_b7_sub < 0;
				ctx.Z = r1_b7_sub == 0;
				ctx.C = r1_b7 >= zero_b7;
				ctx.V = (int)((r1_b7 ^ zero_b7) & (r1_b7 ^ r1_b7_sub)) < 0;
				if (ctx.N == ctx.V) {
					uint r12_b7 = ctx.R12;
					uint imm_b7 = 1u;
					uint r12_b7_sub = r12_b7 - imm_b7;
					ctx.N = (int)r12_b7_sub < 0;
					ctx.Z = r12_b7_sub == 0;
					ctx.C = r12_b7 >= imm_b7;
					ctx.V = (int)((r12_b7 ^ imm_b7) & (r12_b7 ^ r12_b7_sub)) < 0;
					ctx.R12 = r12_b7_sub;
				}
			Block_8:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020176A0u, 7, false);
				// Block_8 packs without rounding. R0 takes the mantissa shifted down by 11, R1
				// drops its leading one by doubling before its shift by 12, and the sign in R14
				// and exponent in R12 are ORed into the high word. Example: R1 = 0x80000000, R0 =
				// 0, R12 = 0x3FF and R14 = 0 give R1 = 0x3FF00000 and R0 = 0, which is 1.0.
				ctx.R0 = ctx.R0 >> 11;
				ctx.R0 = ctx.R0 | ctx.R1 << 21;
				ctx.R1 = ctx.R1 + ctx.R1;
				ctx.R1 = ctx.R14 | ctx.R1 >> 12;
				ctx.R1 = ctx.R1 | ctx.R12 << 20;
				uint addr_b8 = ctx.R13;
				ctx.R4 = Read32(addr_b8);
				ctx.R14 = Read32(addr_b8 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b8, 2, false);
				ctx.R13 = addr_b8 + 8u;
				uint r14_b8 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b8, (r14_b8 & 1u) != 0);
				if ((r14_b8 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b8 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b8 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x020176BCu, r14_b8);
					}
					uint r14_b8_tail = ctx.R14;
					IndirectJump(ctx, r14_b8);
					TailJump(ctx, r14_b8_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_9:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020176C0u, 5, false);
				// Block_9 repeats Block_4's steps for results that came through alignment. The
				// sign goes into R14 and the exponent stays in R12. A zero high word is promoted
				// by a whole word, and Block_10 normalizes by counting leading zeros.
				ctx.R14 = ctx.R12 << 20;
				ctx.R14 = ctx.R14 & 0x80000000u;
				ctx.R12 = ctx.R12 & 0xFFFFF7FFu;
				uint r1_b9 = ctx.R1;
				uint zero_b9 = 0u;
				uint r1_b9_sub = r1_b9 - zero_b9;
				ctx.Z = r1_b9_sub == 0;
				ctx.C = r1_b9 >= zero_b9;
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020176E4u, false);
				}
				else {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020176C0u, 3, false) + CPUTiming.FetchCycles(0x020176E0u, 1, false);
					ctx.R12 = ctx.R12 - 32u;
					uint r0_b9_mov = ctx.R0;
					ctx.N = (int)r0_b9_mov < 0;
					ctx.R1 = r0_b9_mov;
					ctx.R0 = 0;
					if (ctx.N) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017700u, false);
						goto Block_11;
					}
				}
			Block_10:
				NTRModern.ARM9.Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x020176E0u, 7, false);
				// Same leading-zero normalization as Block_5: R1:R0 shifts left until bit 31 of R1
				// is set, and R12 drops by the count.
				ctx.R4 = uint.LeadingZeroCount(ctx.R1);
				ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
				ctx.R4 = 32u - ctx.R4;
				ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R4 & 0xFFu);
				ctx.R4 = 32u - ctx.R4;
				ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFFu);
				ctx.R12 = ctx.R12 - ctx.R4;
			Block_11:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017700u, 3, false);
				// Block_11: a positive exponent gets the sign ORed back into bit 11 of R12 and
				// goes to Block_3 for rounding. Rounding is needed here because alignment may have
				// left round and sticky bits below the kept 53. A non-positive exponent takes the
				// same subnormal shift as Block_6 and returns without rounding.
				uint r12_b11 = ctx.R12;
				uint zero_b11 = 0u;
				uint r12_b11_sub = r12_b11 - zero_b11;
				ctx.N = (int)r12_b11_sub < 0;
				ctx.Z = r12_b11_sub == 0;
				ctx.V = (int)((r12_b11 ^ zero_b11) & (r12_b11 ^ r12_b11_sub)) < 0;
				if (!ctx.Z && ctx.N == ctx.V) {
					ctx.R12 = ctx.R12 | ctx.R14 >> 20;
				}
				if (!ctx.Z && ctx.N == ctx.V) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020175D0u, false);
					goto Block_3;
				}
				NTRModern.ARM9.Scheduler.Cycles += 4 + CPUTiming.FetchCycles(0x02017700u, 5, false) + CPUTiming.FetchCycles(0x02017720u, 6, false);
				ctx.R12 = 12u - ctx.R12;
				uint r12_b11_cmp = ctx.R12;
				uint imm_b11_cmp = 32u;
				uint r12_b11_cmp_sub = r12_b11_cmp - imm_b11_cmp;
				ctx.N = (int)r12_b11_cmp_sub < 0;
				ctx.Z = r12_b11_cmp_sub == 0;
				ctx.C = r12_b11_cmp >= imm_b11_cmp;
				ctx.V = (int)((r12_b11_cmp ^ imm_b11_cmp) & (r12_b11_cmp ^ r12_b11_cmp_sub)) < 0;
				if (ctx.N == ctx.V) {
					ctx.R0 = ctx.R1;
				}
				if (ctx.N == ctx.V) {
					ctx.R1 = 0;
				}
				if (ctx.N == ctx.V) {
					ctx.R12 = ctx.R12 - 32u;
				}
				ctx.R4 = 32u - ctx.R12;
				ctx.R0 = Shifter.LSR(ctx.R0, ctx.R12 & 0xFFu);
				ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R4 & 0xFFu);
				ctx.R1 = ctx.R14 | Shifter.LSR(ctx.R1, ctx.R12 & 0xFFu);
				// Restores R4 and R14 and returns through the shared return sequence.
				uint addr_b11 = ctx.R13;
				ctx.R4 = Read32(addr_b11);
				ctx.R14 = Read32(addr_b11 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b11, 2, false);
				ctx.R13 = addr_b11 + 8u;
				uint r14_b11 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b11, (r14_b11 & 1u) != 0);
				if ((r14_b11 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b11 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b11 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017734u, r14_b11);
					}
					uint r14_b11_tail = ctx.R14;
					IndirectJump(ctx, r14_b11);
					TailJump(ctx, r14_b11_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_12:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017720u, 2, false) + CPUTiming.FetchCycles(0x02017740u, 3, false);
				// Block_12 handles a first operand with exponent 0 or 0x7FF. R14 takes its sign,
				// since R12 at 2048 or more means bit 11 is set. R12 keeps only the exponent, and
				// a zero exponent goes to Block_14.
				uint r12_b12 = ctx.R12;
				uint imm_b12 = 2048u;
				uint r12_b12_sub = r12_b12 - imm_b12;
				ctx.N = (int)r12_b12_sub < 0;
				ctx.V = (int)((r12_b12 ^ imm_b12) & (r12_b12 ^ r12_b12_sub)) < 0;
				if (ctx.N == ctx.V) {
					ctx.R14 = 0x80000000u;
				}
				if (ctx.N != ctx.V) {
					ctx.R14 = 0;
				}
				uint r12_b12_and = ctx.R12 & 0xFFFFF7FFu;
				ctx.Z = r12_b12_and == 0;
				ctx.R12 = r12_b12_and;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020177A4u, false);
					goto Block_14;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017740u, 2, false);
				// Exponent 0x7FF: the fraction bits, without the forced leading one, decide the
				// case. A nonzero fraction is a NaN and goes to Block_21, which returns the fixed
				// NaN pattern.
				uint r4_b12 = ctx.R0 | ctx.R1 << 1;
				ctx.N = (int)r4_b12 < 0;
				ctx.Z = r4_b12 == 0;
				ctx.C = (ctx.R1 & 0x80000000u) != 0;
				ctx.R4 = r4_b12;
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017880u, false);
					goto Block_21;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017740u, 3, false) + CPUTiming.FetchCycles(0x02017760u, 3, false);
				// First operand infinite: the second is unpacked without a leading one. A second
				// exponent other than 0x7FF returns infinity with the first's sign through
				// Block_20. A second infinity returns the NaN pattern through Block_23, and a
				// second NaN goes to Block_21.
				ctx.R4 = ctx.R3 >> 20;
				ctx.R3 = ctx.R3 << 11;
				ctx.R3 = ctx.R3 | ctx.R2 >> 21;
				ctx.R2 = ctx.R2 << 11;
				uint r4_b12_exp = ctx.R4 << 21;
				ctx.N = (int)r4_b12_exp < 0;
				ctx.Z = r4_b12_exp == 0;
				ctx.C = (ctx.R4 & 0x800u) != 0;
				ctx.R4 = r4_b12_exp;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201786Cu, false);
					goto Block_20;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017760u, 2, false);
				uint r4_b12_cmn = ctx.R4;
				uint imm_b12_cmn = 0x200000u;
				uint r4_b12_cmn_sum = r4_b12_cmn + imm_b12_cmn;
				ctx.N = (int)r4_b12_cmn_sum < 0;
				ctx.Z = r4_b12_cmn_sum == 0;
				ctx.C = r4_b12_cmn_sum < r4_b12_cmn;
				ctx.V = (int)((r4_b12_cmn ^ r4_b12_cmn_sum) & (imm_b12_cmn ^ r4_b12_cmn_sum)) < 0;
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201786Cu, false);
					goto Block_20;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017760u, 2, false);
				uint r4_b12_mant = ctx.R2 | ctx.R3 << 1;
				ctx.N = (int)r4_b12_mant < 0;
				ctx.Z = r4_b12_mant == 0;
				ctx.C = (ctx.R3 & 0x80000000u) != 0;
				ctx.R4 = r4_b12_mant;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017894u, false);
					goto Block_23;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017760u, 1, false);
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017880u, false);
				goto Block_21;
			Block_13:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017780u, 6, false);
				NoteBlock(ctx, 0x02017780u);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
					HandleEvents(ctx, 0x02017780u);
				}
				// Block_13 handles a second operand with exponent 0 or 0x7FF. R14 takes the sign
				// from bit 11 of R4, both R12 and R4 are cut down to their exponents, and a zero
				// exponent in R4 goes to Block_17.
				uint r4_b13 = ctx.R4;
				uint imm_b13 = 2048u;
				uint r4_b13_sub = r4_b13 - imm_b13;
				ctx.N = (int)r4_b13_sub < 0;
				ctx.V = (int)((r4_b13 ^ imm_b13) & (r4_b13 ^ r4_b13_sub)) < 0;
				if (ctx.N == ctx.V) {
					ctx.R14 = 0x80000000u;
				}
				if (ctx.N != ctx.V) {
					ctx.R14 = 0;
				}
				ctx.R12 = ctx.R12 & 0xFFFFF7FFu;
				uint r4_b13_and = ctx.R4 & 0xFFFFF7FFu;
				ctx.Z = r4_b13_and == 0;
				ctx.R4 = r4_b13_and;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201781Cu, false);
					goto Block_17;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017780u, 2, false);
				// Exponent 0x7FF on the second operand: a nonzero fraction is a NaN (Block_21),
				// and a zero fraction is an infinity returned through Block_20 with the sign just
				// taken from R4.
				uint r4_b13_mant = ctx.R2 | ctx.R3 << 1;
				ctx.N = (int)r4_b13_mant < 0;
				ctx.Z = r4_b13_mant == 0;
				ctx.C = (ctx.R3 & 0x80000000u) != 0;
				ctx.R4 = r4_b13_mant;
				if (!ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017880u, false);
					goto Block_21;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177A0u, 1, false);
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201786Cu, false);
				goto Block_20;
			Block_14:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177A0u, 2, false);
				// Block_14: the first operand's exponent is zero. An all-zero fraction means the
				// first operand is zero, and Block_15 takes over. Otherwise it is subnormal: its
				// exponent is taken as 1 and the leading one forced in Block_0 is cleared.
				uint r4_b14 = ctx.R0 | ctx.R1 << 1;
				ctx.Z = r4_b14 == 0;
				ctx.R4 = r4_b14;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020177E4u, false);
				}
				else {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177A0u, 5, false) + CPUTiming.FetchCycles(0x020177C0u, 6, false);
					ctx.R12 = 1u;
					ctx.R1 = ctx.R1 & 0x7FFFFFFFu;
					// Unpacks the second operand into R4 and R3:R2. An exponent of 0 or 0x7FF
					// sends it to Block_13, with R4 holding that exponent and the first operand's
					// sign. Otherwise the second gets its leading one, R12 gets the sign back, and
					// both enter the aligned subtraction at Block_1.
					ctx.R4 = ctx.R3 >> 20;
					ctx.R3 = ctx.R3 << 11;
					ctx.R3 = ctx.R3 | ctx.R2 >> 21;
					ctx.R2 = ctx.R2 << 11;
					uint r4_b14_exp = ctx.R4 << 21;
					ctx.Z = r4_b14_exp == 0;
					ctx.R4 = r4_b14_exp;
					if (!ctx.Z) {
						uint r4_b14_cmn = ctx.R4 + 0x200000u;
						ctx.Z = r4_b14_cmn == 0;
					}
					ctx.R4 = ctx.R4 >> 21;
					ctx.R4 = ctx.R4 | ctx.R14 >> 20;
					if (ctx.Z) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017780u, false);
						goto Block_13;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177C0u, 2, false) + CPUTiming.FetchCycles(0x020177E0u, 1, false);
					ctx.R3 = ctx.R3 | 0x80000000u;
					ctx.R12 = ctx.R12 | ctx.R14 >> 20;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201756Cu, false);
					goto Block_1;
				}
			Block_15:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177E0u, 6, false);
				// Block_15: the first operand is zero. The second is unpacked into R12 and R1:R0
				// without a leading one, while R3:R2 keep its packed bits. A normal second is
				// returned from R3:R2 by Block_18. An exponent of 0x7FF returns NaN (Block_22) or
				// infinity (Block_20), and a zero exponent goes to Block_16.
				ctx.R12 = ctx.R3 >> 20;
				ctx.R1 = ctx.R3 << 11;
				ctx.R1 = ctx.R1 | ctx.R2 >> 21;
				ctx.R0 = ctx.R2 << 11;
				uint r4_b15 = ctx.R12 << 21;
				ctx.Z = r4_b15 == 0;
				ctx.R4 = r4_b15;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017810u, false);
				}
				else {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020177E0u, 1, false) + CPUTiming.FetchCycles(0x02017800u, 1, false);
					uint r4_b15_cmn = ctx.R4;
					uint imm_b15_cmn = 0x200000u;
					uint r4_b15_cmn_sum = r4_b15_cmn + imm_b15_cmn;
					ctx.N = (int)r4_b15_cmn_sum < 0;
					ctx.Z = r4_b15_cmn_sum == 0;
					ctx.C = r4_b15_cmn_sum < r4_b15_cmn;
					ctx.V = (int)((r4_b15_cmn ^ r4_b15_cmn_sum) & (imm_b15_cmn ^ r4_b15_cmn_sum)) < 0;
					if (!ctx.Z) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017838u, false);
						goto Block_18;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017800u, 2, false);
					uint r4_b15_mant = ctx.R0 | ctx.R1 << 1;
					ctx.N = (int)r4_b15_mant < 0;
					ctx.Z = r4_b15_mant == 0;
					ctx.C = (ctx.R1 & 0x80000000u) != 0;
					ctx.R4 = r4_b15_mant;
					if (!ctx.Z) {
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017884u, false);
						goto Block_22;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017800u, 1, false);
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201786Cu, false);
					goto Block_20;
				}
			Block_16:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017800u, 2, false);
				// Block_16: the first operand is zero and the second has a zero exponent. A zero
				// second fraction returns +0 through Block_24; otherwise Block_18 returns the
				// second operand's packed bits.
				uint r4_b16 = ctx.R0 | ctx.R1 << 1;
				ctx.N = (int)r4_b16 < 0;
				ctx.Z = r4_b16 == 0;
				ctx.C = (ctx.R1 & 0x80000000u) != 0;
				ctx.R4 = r4_b16;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020178A4u, false);
					goto Block_24;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017800u, 1, false);
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017838u, false);
				goto Block_18;
			Block_17:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017800u, 1, false) + CPUTiming.FetchCycles(0x02017820u, 1, false);
				// Block_17: the second operand's exponent is zero. A zero fraction means
				// subtracting zero, and Block_19 repacks the first operand. A subnormal second
				// gets exponent 1 and loses its forced leading one, both exponents get the sign
				// back in bit 11, and Block_1 aligns and subtracts.
				uint r4_b17 = ctx.R2 | ctx.R3 << 1;
				ctx.Z = r4_b17 == 0;
				ctx.R4 = r4_b17;
				if (ctx.Z) {
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02017848u, false);
					goto Block_19;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017820u, 5, false);
				ctx.R4 = 1u;
				ctx.R3 = ctx.R3 & 0x7FFFFFFFu;
				ctx.R12 = ctx.R12 | ctx.R14 >> 20;
				ctx.R4 = ctx.R4 | ctx.R14 >> 20;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201756Cu, false);
				goto Block_1;
			Block_18:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017820u, 2, false) + CPUTiming.FetchCycles(0x02017840u, 2, false);
				// Block_18 copies the second operand's packed bits from R3:R2 into R1:R0 and
				// returns them unchanged.
				ctx.R1 = ctx.R3;
				ctx.R0 = ctx.R2;
				uint addr_b18 = ctx.R13;
				ctx.R4 = Read32(addr_b18);
				ctx.R14 = Read32(addr_b18 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b18, 2, false);
				ctx.R13 = addr_b18 + 8u;
				uint r14_b18 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b18, (r14_b18 & 1u) != 0);
				if ((r14_b18 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b18 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b18 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017844u, r14_b18);
					}
					uint r14_b18_tail = ctx.R14;
					IndirectJump(ctx, r14_b18);
					TailJump(ctx, r14_b18_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_19:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017840u, 6, false) + CPUTiming.FetchCycles(0x02017860u, 3, false);
				// Block_19 repacks the first operand the way Block_7 and Block_8 do. An operand
				// with the forced leading one has R1 negative and keeps its exponent. A subnormal
				// one, with exponent taken as 1 and leading one cleared, drops back to exponent 0.
				// Either way its bits come back as passed in.
				uint r1_b19 = ctx.R1;
				uint zero_b19 = 0u;
				uint r1_b19_sub = r1_b19 - zero_b19;
				ctx.N = (int)r1_b19_sub < 0;
				ctx.Z = r1_b19_sub == 0;
				ctx.C = r1_b19 >= zero_b19;
				ctx.V = (int)((r1_b19 ^ zero_b19) & (r1_b19 ^ r1_b19_sub)) < 0;
				if (ctx.N == ctx.V) {
					uint r12_b19 = ctx.R12;
					uint imm_b19 = 1u;
					uint r12_b19_sub = r12_b19 - imm_b19;
					ctx.N = (int)r12_b19_sub < 0;
					ctx.Z = r12_b19_sub == 0;
					ctx.C = r12_b19 >= imm_b19;
					ctx.V = (int)((r12_b19 ^ imm_b19) & (r12_b19 ^ r12_b19_sub)) < 0;
					ctx.R12 = r12_b19_sub;
				}
				ctx.R0 = ctx.R0 >> 11;
				ctx.R0 = ctx.R0 | ctx.R1 << 21;
				ctx.R1 = ctx.R1 + ctx.R1;
				ctx.R1 = ctx.R14 | ctx.R1 >> 12;
				ctx.R1 = ctx.R1 | ctx.R12 << 20;
				uint addr_b19 = ctx.R13;
				ctx.R4 = Read32(addr_b19);
				ctx.R14 = Read32(addr_b19 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b19, 2, false);
				ctx.R13 = addr_b19 + 8u;
				uint r14_b19 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b19, (r14_b19 & 1u) != 0);
				if ((r14_b19 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b19 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b19 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017868u, r14_b19);
					}
					uint r14_b19_tail = ctx.R14;
					IndirectJump(ctx, r14_b19);
					TailJump(ctx, r14_b19_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_20:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017860u, 5, false);
				// Block_20 returns infinity: exponent field all ones, zero fraction, sign from
				// R14. Cycles are charged for a word read at 0x020178B4, while R1 gets its value
				// directly.
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020178B4u);
				ctx.R1 = 0x7FF00000u;
				ctx.R1 = ctx.R14 | ctx.R1;
				ctx.R0 = 0;
				uint addr_b20 = ctx.R13;
				ctx.R4 = Read32(addr_b20);
				ctx.R14 = Read32(addr_b20 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b20, 2, false);
				ctx.R13 = addr_b20 + 8u;
				uint r14_b20 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b20, (r14_b20 & 1u) != 0);
				if ((r14_b20 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b20 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b20 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x0201787Cu, r14_b20);
					}
					uint r14_b20_tail = ctx.R14;
					IndirectJump(ctx, r14_b20);
					TailJump(ctx, r14_b20_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_21:
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02017880u, 1, false);
				// Block_21 falls straight into Block_22, which sets R1 again.
				ctx.R1 = ctx.R3;
			Block_22:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017880u, 4, false);
				// Block_22 returns R1:R0 = 0x7FFFFFFF:0xFFFFFFFF, with the sign clear, exponent
				// all ones and every fraction bit set, which is a NaN.
				ctx.R0 = uint.MaxValue;
				ctx.R1 = ctx.R0 & 0x7FFFFFFFu;
				uint addr_b22 = ctx.R13;
				ctx.R4 = Read32(addr_b22);
				ctx.R14 = Read32(addr_b22 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b22, 2, false);
				ctx.R13 = addr_b22 + 8u;
				uint r14_b22 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b22, (r14_b22 & 1u) != 0);
				if ((r14_b22 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b22 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b22 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x02017890u, r14_b22);
					}
					uint r14_b22_tail = ctx.R14;
					IndirectJump(ctx, r14_b22);
					TailJump(ctx, r14_b22_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_23:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02017880u, 3, false) + CPUTiming.FetchCycles(0x020178A0u, 1, false);
				// Block_23 returns the same NaN pattern as Block_22. Block_12 sends infinity minus
				// infinity of the same sign here.
				ctx.R0 = uint.MaxValue;
				ctx.R1 = ctx.R0 & 0x7FFFFFFFu;
				uint addr_b23 = ctx.R13;
				ctx.R4 = Read32(addr_b23);
				ctx.R14 = Read32(addr_b23 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b23, 2, false);
				ctx.R13 = addr_b23 + 8u;
				uint r14_b23 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b23, (r14_b23 & 1u) != 0);
				if ((r14_b23 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b23 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b23 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x020178A0u, r14_b23);
					}
					uint r14_b23_tail = ctx.R14;
					IndirectJump(ctx, r14_b23);
					TailJump(ctx, r14_b23_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			Block_24:
				NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020178A0u, 4, false);
				// Block_24 returns +0 with both words zero. It serves exact cancellation of equal
				// exponents and zero minus zero.
				ctx.R1 = 0;
				ctx.R0 = 0;
				uint addr_b24 = ctx.R13;
				ctx.R4 = Read32(addr_b24);
				ctx.R14 = Read32(addr_b24 + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_b24, 2, false);
				ctx.R13 = addr_b24 + 8u;
				uint r14_b24 = ctx.R14;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r14_b24, (r14_b24 & 1u) != 0);
				if ((r14_b24 & 0xFFFFFFFEu) != returnAddress) {
					switch (r14_b24 & 0xFFFFFFFEu) {
						case 0x02017534u: goto Block_0;
						case 0x0201756Cu: goto Block_1;
						case 0x020175A8u: goto Block_2;
						case 0x020175D0u: goto Block_3;
						case 0x02017614u: goto Block_4;
						case 0x0201764Cu: goto Block_5;
						case 0x02017668u: goto Block_6;
						case 0x0201769Cu: goto Block_7;
						case 0x020176A4u: goto Block_8;
						case 0x020176C0u: goto Block_9;
						case 0x020176E4u: goto Block_10;
						case 0x02017700u: goto Block_11;
						case 0x02017738u: goto Block_12;
						case 0x02017780u: goto Block_13;
						case 0x020177A4u: goto Block_14;
						case 0x020177E4u: goto Block_15;
						case 0x02017810u: goto Block_16;
						case 0x0201781Cu: goto Block_17;
						case 0x02017838u: goto Block_18;
						case 0x02017848u: goto Block_19;
						case 0x0201786Cu: goto Block_20;
						case 0x02017880u: goto Block_21;
						case 0x02017884u: goto Block_22;
						case 0x02017894u: goto Block_23;
						case 0x020178A4u: goto Block_24;
					}
					if ((r14_b24 & 0xFFFFFFFEu) - 0x02017506u < 0x3B2u) {
						throw JumpError("FUN_02017504", 0x020178B0u, r14_b24);
					}
					uint r14_b24_tail = ctx.R14;
					IndirectJump(ctx, r14_b24);
					TailJump(ctx, r14_b24_tail, returnAddress);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
			}
		}
	}
}
