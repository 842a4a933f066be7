/*
 * Emulates three guest Thumb routines that maintain a growable array of 8-byte entries, described
 * by a header with a data pointer at +0, a count at +4 and a capacity at +8. FUN_020A4678 resizes
 * the array to the count in R1. It first calls FUN_020A46C8 to reallocate when that count exceeds
 * the capacity, then either fills new slots through FUN_020A46E4 from the entry in R2 or calls
 * FUN_020A414C on each dropped slot. Each routine keeps guest registers in ctx, charges fetch and
 * branch cycles to Scheduler.Cycles, and services due events at block starts. A pending resume
 * lets a routine re-enter at a recorded label after a callee unwound.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern;
using NTRModern.ARM9;

#pragma warning disable CS0164
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Takes R0 = array header, R1 = target count and R2 = address of the 8-byte entry copied
		/// into each new slot.
		/// </summary>
		public static void FUN_020A4678(RecompContext ctx)
		{
			const uint function = 0x020A4678;
			NoteEntry(0x020A4678);

			// The caller's return address without the Thumb bit; each exit compares the popped
			// address against it to tell a plain return from a jump elsewhere.
			uint lr_masked = ctx.R14 & ~(uint)1;

			// While an unwind is being replayed, the prologue is skipped and control goes to the
			// label recorded for resumption; each listed address follows a call or is a branch
			// target.
			if (HasPendingResume)
			{
				if (TakePendingResume(0x020A468A)) goto L_020A468A;
				if (TakePendingResume(0x020A4692)) goto L_020A4692;
				if (TakePendingResume(0x020A46A0)) goto L_020A46A0;
				if (TakePendingResume(0x020A46A6)) goto L_020A46A6;
				if (TakePendingResume(0x020A46AE)) goto L_020A46AE;
				if (TakePendingResume(0x020A46B2)) goto L_020A46B2;
				if (TakePendingResume(0x020A46BC)) goto L_020A46BC;
				if (TakePendingResume(0x020A46BE)) goto L_020A46BE;
			};

			// Cycles for the entry block are charged first; events are handled only once the
			// running total reaches NextEvent.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4660, 4, true) + CPUTiming.FetchCycles(0x020A4680, 3, true);
			NoteBlock(ctx, 0x020A4678);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x020A4678);

			// Pushes R4, R5, R6 and LR as a 16-byte frame with R4 at the lowest address, the same
			// order both exits pop in.
			uint sp = ctx.R13;
			uint addr = (sp - 16);
			Memory.Write32(addr, ctx.R4);
			Memory.Write32(addr + 4, ctx.R5);
			Memory.Write32(addr + 8, ctx.R6);
			Memory.Write32(addr + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
			ctx.R13 = (sp - 16);
			// From here on, R5 holds the header, R6 the fill source and R4 the target count.
			ctx.R5 = ctx.R0;
			ctx.R6 = ctx.R2;
			// R2 now holds the capacity, used only for the growth test below.
			ctx.R2 = Loads.Word((ctx.R5 + 8));
			ctx.R4 = ctx.R1;
			{
				uint __lhsv = (uint)ctx.R4;
				uint __rhsv = (uint)ctx.R2;
				uint __simm = (uint)(__lhsv - __rhsv);
				ctx.N = ((int)(__simm)) < 0;
				ctx.Z = (__simm) == 0;
				ctx.C = (__lhsv) >= (__rhsv);
				ctx.V = ((((int)(__lhsv ^ __rhsv)) & ((int)(__lhsv ^ __simm))) < 0);
			}
			// Growth is skipped when the target is at most the capacity: carry clear means
			// smaller, Z means equal. For a target of 10 and a capacity of 8, C is set and Z is
			// clear, so reallocation runs.
			if (!ctx.C || ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A468A, true);
				goto L_020A468A;
			};

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4680, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46C8, true);
			// LR gets the return label with bit 0 set for Thumb. R0 is still the header and R1 the
			// target, which is non-zero here because it exceeded an unsigned capacity.
			ctx.R14 = (0x020A468A | 1U);
			PushActiveCall(0x020A468A);
			Funcs.FUN_020A46C8(ctx);
			PopActiveCall();
			// During an unwind this frame returns at once unless TryResumeAt accepts the return
			// label as the resume point.
			if (IsUnwinding && !TryResumeAt(0x020A468A)) return;

		L_020A468A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4680, 3, true);
			// Loads the current count. A target not above it takes the shrink path at L_020A46AE;
			// otherwise the fill loop starts at its test in L_020A46A6.
			ctx.R0 = Loads.Word((ctx.R5 + 4));
			uint __rhs1 = (uint)ctx.R0;
			uint __lhs1 = (uint)ctx.R4;
			uint __sum1 = (uint)(((uint)__lhs1) - __rhs1);
			ctx.Z = (__sum1) == 0;
			ctx.C = (__lhs1) >= (__rhs1);
			if (!ctx.C || ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46AE, true);
				goto L_020A46AE;
			};

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4680, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46A6, true);
			goto L_020A46A6;

		// Fill loop body, entered with the current count in R0, so the slot address is base +
		// count * 8; a count of 3 with base 0x02100000 gives 0x02100018.
		L_020A4692:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4680, 4, true);
			NoteBlock(ctx, 0x020A4692);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x020A4692);

			ctx.R1 = Loads.Word((ctx.R5 + 0));
			ctx.R0 = (uint)((ctx.R0 << 3));
			uint __rhs2 = (uint)ctx.R0;
			uint __lhs2 = (uint)ctx.R1;
			uint __sum2 = (uint)(((uint)__rhs2) + __lhs2);
			ctx.Z = (__sum2) == 0;
			ctx.R0 = (uint)(__sum2);
			// When the computed address is zero the copy is skipped, yet the count below still
			// advances.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46A0, true);
				goto L_020A46A0;
			};

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4680, 3, true);
			{
				// The fill source is passed in R1 as the copy source for FUN_020A46E4, with the
				// slot address in R0.
				uint __lhs3 = (uint)ctx.R6;
				uint __rhs3 = (uint)0;
				uint __sum3 = (uint)(((uint)__lhs3) + __rhs3);
				ctx.N = ((int)(__sum3)) < 0;
				ctx.Z = (__sum3) == 0;
				ctx.C = (__sum3) < (__lhs3);
				ctx.V = ((((int)(__lhs3 ^ __sum3)) & ((int)(__rhs3 ^ __sum3))) < 0);
				ctx.R1 = (uint)(__sum3);
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
			ctx.R14 = (0x020A46A0 | 1U);
			PushActiveCall(0x020A46A0);
			Funcs.FUN_020A46E4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020A46A0)) return;

		L_020A46A0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 3, true);
			// The count is written back after each slot rather than once at the end of the loop.
			ctx.R0 = Loads.Word((ctx.R5 + 4));
			ctx.R0 = (uint)((uint)(ctx.R0) + 1U);
			Memory.Write32((ctx.R5 + 4), ctx.R0);

		L_020A46A6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 3, true);
			ctx.R0 = Loads.Word((ctx.R5 + 4));
			uint __rhs4 = (uint)ctx.R4;
			uint __lhs4 = (uint)ctx.R0;
			uint __sum4 = (uint)(((uint)__lhs4) - __rhs4);
			ctx.N = ((int)(__sum4)) < 0;
			ctx.Z = (__sum4) == 0;
			ctx.C = (__lhs4) >= (__rhs4);
			ctx.V = ((((int)(__lhs4 ^ __rhs4)) & ((int)(__lhs4 ^ __sum4))) < 0);
			// Loops while count < target, unsigned; when they are equal, control falls through to
			// the pop and return.
			if (!ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4692, true);
				goto L_020A4692;
			};

			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A46A0, 1, true);
			uint sp1 = ctx.R13;
			uint addr1 = sp1;
			// Restores R4 to R6 from the frame; the fourth word is the return address, kept apart
			// in spTmp1.
			ctx.R4 = Memory.Read32(addr1);
			ctx.R5 = Memory.Read32(addr1 + 4);
			ctx.R6 = Memory.Read32(addr1 + 8);
			uint spTmp1 = Memory.Read32(addr1 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 4, false);
			ctx.R13 = (sp1 + 16);
			Scheduler.Cycles += CPUTiming.JumpCycles(spTmp1, (spTmp1 & 1) != 0);
			// A popped address other than the entry LR is dispatched. Listed labels are entered
			// directly, any other address inside this routine raises JumpError, and anything else
			// runs through IndirectJump and then TailJump to the original return.
			if ((spTmp1 & ~(uint)1) != lr_masked)
			{
				switch (spTmp1 & ~(uint)1)
				{
					case 0x020A468A:
						goto L_020A468A;
					case 0x020A4692:
						goto L_020A4692;
					case 0x020A46A0:
						goto L_020A46A0;
					case 0x020A46A6:
						goto L_020A46A6;
					case 0x020A46AE:
						goto L_020A46AE;
					case 0x020A46B2:
						goto L_020A46B2;
					case 0x020A46BE:
						goto L_020A46BE;
				}
				if ((spTmp1 & ~(uint)1) >= 0x020A467A && (spTmp1 & ~(uint)1) < 0x020A46C8) throw JumpError(nameof(FUN_020A4678), 0x020A46AC, spTmp1);
				uint oriRet1 = ctx.R14;
				IndirectJump(ctx, spTmp1);

				TailJump(ctx, oriRet1, lr_masked);
			};

			// The Thumb bit of CPSR follows bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((spTmp1 >> 0) & 0x00000001U) << 5), 0xFF);
			return;

		L_020A46AE:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 2, true);
			// Shrink path: R6 starts at the target and walks up to the current count, calling
			// FUN_020A414C on each dropped slot. For a target of 2 and a count of 5, slots 2, 3
			// and 4 are visited; equal values run no iterations.
			ctx.R6 = ctx.R4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46BE, true);
			goto L_020A46BE;

		L_020A46B2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 5, true);
			NoteBlock(ctx, 0x020A46B2);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x020A46B2);

			ctx.R1 = Loads.Word((ctx.R5 + 0));
			// R0 = base + index * 8 is the address of the slot being dropped.
			ctx.R0 = (uint)((ctx.R6 << 3));
			uint __rhs5 = (uint)ctx.R0;
			uint __lhs5 = (uint)ctx.R1;
			uint __sum5 = (uint)(((uint)__rhs5) + __lhs5);
			ctx.N = ((int)(__sum5)) < 0;
			ctx.Z = (__sum5) == 0;
			ctx.C = (__sum5) < (__lhs5);
			ctx.V = ((((int)(__lhs5 ^ __sum5)) & ((int)(__rhs5 ^ __sum5))) < 0);
			ctx.R0 = (uint)(__sum5);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
			ctx.R14 = (0x020A46BC | 1U);
			PushActiveCall(0x020A46BC);
			Funcs.FUN_020A414C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020A46BC)) return;

		L_020A46BC:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 1, true);
			ctx.R6 = (uint)((uint)(ctx.R6) + 1U);

		L_020A46BE:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46A0, 1, true) + CPUTiming.FetchCycles(0x020A46C0, 2, true);
			// The count is reloaded from the header on every test rather than cached in a
			// register.
			ctx.R0 = Loads.Word((ctx.R5 + 4));
			{
				uint __lhs6 = (uint)ctx.R6;
				uint __rhs6 = (uint)ctx.R0;
				uint __sum6 = (uint)(((uint)__lhs6) - __rhs6);
				ctx.N = ((int)(__sum6)) < 0;
				ctx.Z = (__sum6) == 0;
				ctx.C = (__lhs6) >= (__rhs6);
				ctx.V = ((((int)(__lhs6 ^ __rhs6)) & ((int)(__lhs6 ^ __sum6))) < 0);
			}
			if (!ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46B2, true);
				goto L_020A46B2;
			};

			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A46C0, 2, true);
			// The count is set to the target only after every dropped slot has been processed.
			Memory.Write32((ctx.R5 + 4), ctx.R4);
			uint sp2 = ctx.R13;
			uint addr2 = sp2;
			ctx.R4 = Memory.Read32(addr2);
			ctx.R5 = Memory.Read32(addr2 + 4);
			ctx.R6 = Memory.Read32(addr2 + 8);
			uint spTmp2 = Memory.Read32(addr2 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
			ctx.R13 = (sp2 + 16);
			Scheduler.Cycles += CPUTiming.JumpCycles(spTmp2, (spTmp2 & 1) != 0);
			if ((spTmp2 & ~(uint)1) != lr_masked)
			{
				switch (spTmp2 & ~(uint)1)
				{
					case 0x020A468A:
						goto L_020A468A;
					case 0x020A4692:
						goto L_020A4692;
					case 0x020A46A0:
						goto L_020A46A0;
					case 0x020A46A6:
						goto L_020A46A6;
					case 0x020A46AE:
						goto L_020A46AE;
					case 0x020A46B2:
						goto L_020A46B2;
					case 0x020A46BE:
						goto L_020A46BE;
				}
				if ((spTmp2 & ~(uint)1) >= 0x020A467A && (spTmp2 & ~(uint)1) < 0x020A46C8) throw JumpError(nameof(FUN_020A4678), 0x020A46C6, spTmp2);
				uint oriRet2 = ctx.R14;
				IndirectJump(ctx, spTmp2);

				TailJump(ctx, oriRet2, lr_masked);
			};

			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((spTmp2 >> 0) & 0x00000001U) << 5), 0xFF);
		}

		/// <summary>
		/// Takes R0 = header and R1 = requested capacity in entries; a request of 0 is replaced by
		/// 4.
		/// </summary>
		public static void FUN_020A46C8(RecompContext ctx)
		{
			const uint function = 0x020A46C8;
			NoteEntry(0x020A46C8);

			uint lr_masked = ctx.R14 & ~(uint)1;

			if (HasPendingResume)
			{
				if (TakePendingResume(0x020A46D2)) goto L_020A46D2;
				if (TakePendingResume(0x020A46DE)) goto L_020A46DE;
			};

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46C0, 4, true);
			NoteBlock(ctx, 0x020A46C8);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x020A46C8);

			// Saves R3, R4, R5 and LR; all four are restored from this frame on exit.
			uint sp = ctx.R13;
			uint addr = (sp - 16);
			Memory.Write32(addr, ctx.R3);
			Memory.Write32(addr + 4, ctx.R4);
			Memory.Write32(addr + 8, ctx.R5);
			Memory.Write32(addr + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
			ctx.R13 = (sp - 16);
			ctx.R5 = ctx.R0;
			{
				uint __lhsv = (uint)ctx.R1;
				uint __rhsv = (uint)0;
				uint __simm = (uint)(__lhsv + __rhsv);
				ctx.Z = (__simm) == 0;
				ctx.V = ((((int)(__lhsv ^ __simm)) & ((int)(__rhsv ^ __simm))) < 0);
				ctx.R4 = (uint)(__simm);
			}
			// R4 = requested capacity; only a zero request falls through to the default of 4.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46D2, true);
				goto L_020A46D2;
			};

			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46C0, 1, true);
			ctx.R4 = (uint)(4);

		L_020A46D2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46C0, 6, true);
			// Sets up the call to FUN_020A8BC8 with R0 = old data pointer, R1 = old capacity in
			// bytes and R2 = new capacity in bytes; growing from 4 to 10 entries passes 32 and 80.
			ctx.R1 = Loads.Word((ctx.R5 + 8));
			ctx.R0 = Loads.Word((ctx.R5 + 0));
			ctx.R1 = (uint)((ctx.R1 << 3));
			{
				uint __lhsv1 = (uint)ctx.R4;
				uint __shift = (uint)((3) & 0xFF);
				uint __rhsv = (uint)(__lhsv1 << (int)0);
				// For a shift of 3, the carry gets bit 29 of R4, the last bit shifted out.
				if (__shift != 0) ctx.C = ((__shift <= 32 ? (int)__lhsv1 << (int)((int)(__shift - 1)) : 0) & (1u << 31)) != 0;
				__rhsv = (uint)(__rhsv << (int)3);
				ctx.N = ((int)(__rhsv)) < 0;
				ctx.Z = (__rhsv) == 0;
				ctx.R2 = (uint)(__rhsv);
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BC8, true);
			ctx.R14 = (0x020A46DE | 1U);
			PushActiveCall(0x020A46DE);
			Funcs.FUN_020A8BC8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020A46DE)) return;

		L_020A46DE:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A46C0, 1, true) + CPUTiming.FetchCycles(0x020A46E0, 2, true);
			// The pointer returned in R0 replaces the data pointer and R4 becomes the new
			// capacity; the count at +4 is not touched.
			Memory.Write32((ctx.R5 + 0), ctx.R0);
			Memory.Write32((ctx.R5 + 8), ctx.R4);
			uint sp1 = ctx.R13;
			uint addr1 = sp1;
			ctx.R3 = Memory.Read32(addr1);
			ctx.R4 = Memory.Read32(addr1 + 4);
			ctx.R5 = Memory.Read32(addr1 + 8);
			uint spTmp1 = Memory.Read32(addr1 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 4, false);
			ctx.R13 = (sp1 + 16);
			Scheduler.Cycles += CPUTiming.JumpCycles(spTmp1, (spTmp1 & 1) != 0);
			if ((spTmp1 & ~(uint)1) != lr_masked)
			{
				if ((spTmp1 & ~(uint)1) == 0x020A46D2) goto L_020A46D2;
				if ((spTmp1 & ~(uint)1) >= 0x020A46CA && (spTmp1 & ~(uint)1) < 0x020A46E4) throw JumpError(nameof(FUN_020A46C8), 0x020A46E2, spTmp1);
				uint oriRet1 = ctx.R14;
				IndirectJump(ctx, spTmp1);

				TailJump(ctx, oriRet1, lr_masked);
			};

			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((spTmp1 >> 0) & 0x00000001U) << 5), 0xFF);
		}

		/// <summary>
		/// Copies the 8-byte entry at R1 to R0. If bit 27 of the first word is set, it also
		/// increments the word at offset 4 of whatever the second word points to.
		/// </summary>
		public static void FUN_020A46E4(RecompContext ctx)
		{
			const uint function = 0x020A46E4;
			NoteEntry(0x020A46E4);

			uint lr_masked = ctx.R14 & ~(uint)1;

			// The only resume point is the return label; otherwise the whole body runs.
			if (!HasPendingResume || !TakePendingResume(0x020A46FA))
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46E0, 8, true);
				NoteBlock(ctx, 0x020A46E4);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					HandleEvents(ctx, 0x020A46E4);

				ctx.R3 = Loads.Word((ctx.R1 + 0));
				ctx.R2 = Loads.Word((ctx.R1 + 4));
				// R1 becomes 2 << 26, the mask 0x08000000 for bit 27.
				ctx.R1 = (uint)(2);
				{
					uint __lhsv2 = (uint)ctx.R1;
					uint __shift1 = (uint)((26) & 0xFF);
					uint __rhsv1 = (uint)(__lhsv2 << (int)0);
					if (__shift1 != 0) ctx.C = ((__shift1 <= 32 ? (int)__lhsv2 << (int)((int)(__shift1 - 1)) : 0) & (1u << 31)) != 0;
					__rhsv1 = (uint)(__rhsv1 << (int)26);
					ctx.R1 = (uint)(__rhsv1);
				}
				// Both words are stored before the bit test, so the copy happens whether or not
				// the bit is set.
				Memory.Write32((ctx.R0 + 0), ctx.R3);
				Memory.Write32((ctx.R0 + 4), ctx.R2);
				{
					uint __rhs6 = (uint)ctx.R3;
					uint __lhs6 = (uint)ctx.R1;
					uint __simm1 = (uint)(__lhs6 & __rhs6);
					ctx.N = ((int)(__simm1)) < 0;
					ctx.Z = (__simm1) == 0;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46FA, true);
					goto L_020A46FA;
				};

				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46E0, 3, true);
				// The second source word serves as an address; its word at +4 is incremented and
				// wraps from 0xFFFFFFFF to 0.
				ctx.R1 = Loads.Word((ctx.R2 + 4));
				uint __rhs7 = (uint)1;
				uint __lhs7 = (uint)ctx.R1;
				uint __sum6 = (uint)(((uint)__lhs7) + __rhs7);
				ctx.N = ((int)(__sum6)) < 0;
				ctx.Z = (__sum6) == 0;
				ctx.C = (__sum6) < (__lhs7);
				ctx.V = ((((int)(__lhs7 ^ __sum6)) & ((int)(__rhs7 ^ __sum6))) < 0);
				ctx.R1 = (uint)(__sum6);
				Memory.Write32((ctx.R2 + 4), ctx.R1);
			};

		L_020A46FA:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A46E0, 1, true);
			// Returns straight through LR, since this routine pushes no frame.
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
			if ((ctx.R14 & ~(uint)1) != lr_masked)
			{
				if ((ctx.R14 & ~(uint)1) == 0x020A46FA) goto L_020A46FA;
				if ((ctx.R14 & ~(uint)1) >= 0x020A46E6 && (ctx.R14 & ~(uint)1) < 0x020A46FC) throw JumpError(nameof(FUN_020A46E4), 0x020A46FA, ctx.R14);
				uint oriRet1 = ctx.R14;
				IndirectJump(ctx, ctx.R14);

				TailJump(ctx, oriRet1, lr_masked);
			};

			ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((ctx.R14 >> 0) & 0x00000001U) << 5), 0xFF);
		}
	}
}
