/*
 * Three routines emulate ARM9 code against a RecompContext register file, emulated memory and a
 * shared cycle counter. Each pushes registers onto the emulated stack, calls other Funcs routines,
 * pops the saved registers and returns its incoming R0, an object base address, in R0. The first
 * writes a constant into the object's first word, then subtracts a 64-bit pair stored at offsets 4
 * and 8 from the R1:R0 value left by its first call. The second stores the object's own address at
 * offset 0x60000 and saves its callee's result at 0x60004, which the third reads back and passes
 * on. PushActiveCall and PopActiveCall bracket each call, so a pending resume can re-enter right
 * after that call site.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_02057BB8(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02057BB8u);
				// The return address is kept with its low bit cleared, so the epilogue can compare
				// it with the popped address whatever the Thumb bit.
				uint r14Save = ctx.R14 & ~1u;
				// A pending resume jumps past the prologue to the label after the matching call
				// site; if neither site matches, the routine runs from the start.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x02057BC4u))
						goto TailResume_1;
					if (Recomp.TakePendingResume(0x02057BD6u))
						goto TailResume_2;
				}
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057BA0u, 4, true) + CPUTiming.FetchCycles(0x02057BC0u, 2, true);
				Recomp.NoteBlock(ctx, 0x02057BB8u);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x02057BB8u);
				// R4 and LR go into an 8-byte frame below SP, and SequentialSaving is subtracted
				// because the second store is sequential.
				var sp_58_1 = ctx.R13;
				var r13_0 = sp_58_1 - 8U;
				NTRModern.ARM9.Memory.Write32(r13_0, ctx.R4);
				NTRModern.ARM9.Memory.Write32(r13_0 + 4U, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0, 2, true);
				ctx.R13 = sp_58_1 - 8U;
				var r0_4 = ctx.R0;
				var r1_3 = 0U;
				// Adding zero copies R0 into R4 and sets N and Z from it; C and V always come out
				// false, because the sum cannot wrap and the XOR term with zero is zero.
				var r4_2 = r0_4 + r1_3;
				ctx.N = (int)r4_2 < 0;
				ctx.Z = r4_2 == 0U;
				ctx.C = r4_2 < r0_4;
				ctx.V = (int)((r0_4 ^ r4_2) & (r1_3 ^ r4_2)) < 0;
				ctx.R4 = r4_2;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057BDCu);
				ctx.R0 = 0x020FF4A8u;
				// R4 holds the object address, so a fixed constant overwrites the object's first
				// word before the call.
				NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ACu, true);
				ctx.R14 = 0x02057BC5u;
				Recomp.PushActiveCall(0x02057BC4u);
				FUN_020043AC(ctx);
				Recomp.PopActiveCall();
				// While unwinding, the routine returns at once unless 0x02057BC4 is the resume
				// point, in which case it continues at TailResume_1.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057BC4u))
					return;
				TailResume_1:;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057BC0u, 9, true);
				// R1:R0, as FUN_020043AC leaves it, is a 64-bit value reduced by the pair at
				// R4+8:R4+4, with C carrying the borrow into the high word.
				ctx.R2 = Loads.Word(ctx.R4 + 4U);
				ctx.R3 = Loads.Word(ctx.R4 + 8U);
				var r0_8 = ctx.R0;
				var r2_5 = ctx.R2;
				var r0_9 = r0_8 - r2_5;
				ctx.C = r0_8 >= r2_5;
				ctx.R0 = r0_9;
				// For example, R0 = 0 and R2 = 1 leave C false, so R0 becomes 0xFFFFFFFF and R1
				// loses 1 more than R3.
				ctx.R1 = ctx.R1 - ctx.R3 - (!ctx.C ? 1U : 0U);
				// The low and high results go back to offsets 4 and 8, where they were read from.
				NTRModern.ARM9.Memory.Write32(ctx.R4 + 4U, ctx.R0);
				var r0_10 = ctx.R4;
				var r1_10 = 0U;
				var r0_13 = r0_10 + r1_10;
				ctx.N = (int)r0_13 < 0;
				ctx.Z = r0_13 == 0U;
				ctx.C = r0_13 < r0_10;
				ctx.V = (int)((r0_10 ^ r0_13) & (r1_10 ^ r0_13)) < 0;
				ctx.R0 = r0_13;
				NTRModern.ARM9.Memory.Write32(ctx.R4 + 8U, ctx.R1);
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
				ctx.R14 = 0x02057BD7u;
				Recomp.PushActiveCall(0x02057BD6u);
				FUN_0205799C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057BD6u))
					return;
				TailResume_2:;
				NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057BC0u, 2, true);
				var r4_19 = ctx.R4;
				var r1_11 = 0U;
				var r4_20 = r4_19 + r1_11;
				ctx.N = (int)r4_20 < 0;
				ctx.Z = r4_20 == 0U;
				ctx.C = r4_20 < r4_19;
				ctx.V = (int)((r4_19 ^ r4_20) & (r1_11 ^ r4_20)) < 0;
				ctx.R0 = r4_20;
				var sp_72_2 = ctx.R13;
				var r13_3 = sp_72_2;
				ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3);
				var r12_0 = NTRModern.ARM9.Memory.Read32(r13_3 + 4U);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
				ctx.R13 = sp_72_2 + 8U;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r12_0, (r12_0 & 1U) != 0);
				// A popped address equal to the entry return address is an ordinary return.
				if ((r12_0 & ~1u) != r14Save)
				{
					// Unsigned subtraction folds both bounds into one compare: targets from
					// 0x02057BBA up to 0x02057BE0 exclusive, inside this routine's own body, raise
					// a jump error, while lower addresses wrap to large values and fall through to
					// the indirect jump.
					if ((r12_0 & ~1u) - 0x02057BBAu < 38u)
						throw Recomp.JumpError("FUN_02057BB8", 0x02057BD8u, r12_0);
					var savedLR = ctx.R14;
					// Other targets are dispatched indirectly, then TailJump receives the LR from
					// before the dispatch and the entry return address.
					Recomp.IndirectJump(ctx, r12_0);
					Recomp.TailJump(ctx, savedLR, r14Save);
				}
				// Bit 5 (T) of CPSR is cleared and then set from the low bit of the return address,
				// so the mode matches the return target.
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r12_0 & 1) << 5), 0xFF);
			}

			public static void FUN_02057BE0(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02057BE0u);
				uint r14Save = ctx.R14 & ~1u;
				// The only resume point is call site 0x02057BF2, so a matching pending resume
				// skips the prologue, the store and the call.
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02057BF2u))
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057BE0u, 9, true);
					Recomp.NoteBlock(ctx, 0x02057BE0u);
					if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						Recomp.HandleEvents(ctx, 0x02057BE0u);
					var sp_98_5 = ctx.R13;
					var r13_5 = sp_98_5 - 16U;
					NTRModern.ARM9.Memory.Write32(r13_5, ctx.R3);
					NTRModern.ARM9.Memory.Write32(r13_5 + 4U, ctx.R4);
					NTRModern.ARM9.Memory.Write32(r13_5 + 8U, ctx.R5);
					NTRModern.ARM9.Memory.Write32(r13_5 + 12U, ctx.R14);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 4, true);
					ctx.R13 = sp_98_5 - 16U;
					// R5 becomes 6 << 16 = 0x60000, the offset into the object for both stores.
					ctx.R5 = 0x6U;
					ctx.R5 = ctx.R5 << 16;
					ctx.R4 = ctx.R0;
					var r5_5 = ctx.R5;
					var r1_19 = 0U;
					// R1 gets a copy of 0x60000 and R2 gets 2 as arguments for FUN_0201B324, while
					// R0 is still the object address.
					var r1_20 = r5_5 + r1_19;
					ctx.C = r1_20 < r5_5;
					ctx.V = (int)((r5_5 ^ r1_20) & (r1_19 ^ r1_20)) < 0;
					ctx.R1 = r1_20;
					var r2_10 = 2U;
					ctx.N = (int)r2_10 < 0;
					ctx.Z = r2_10 == 0U;
					ctx.R2 = r2_10;
					// The object's own address is written into its word at offset 0x60000.
					NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R5, ctx.R4);
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B324u, true);
					ctx.R14 = 0x02057BF3u;
					Recomp.PushActiveCall(0x02057BF2u);
					FUN_0201B324(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057BF2u))
						return;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057BE0u, 4, true);
				var r5_10 = ctx.R5;
				var r4_17 = ctx.R4;
				// R5 + 4 = 0x60004 addresses the word after that self-pointer, which receives the
				// R0 left by FUN_0201B324.
				ctx.R1 = r5_10 + 4U;
				NTRModern.ARM9.Memory.Write32(r4_17 + ctx.R1, ctx.R0);
				var r0_23 = ctx.R4;
				var r1_23 = 0U;
				var r0_27 = r0_23 + r1_23;
				ctx.N = (int)r0_27 < 0;
				ctx.Z = r0_27 == 0U;
				ctx.C = r0_27 < r0_23;
				ctx.V = (int)((r0_23 ^ r0_27) & (r1_23 ^ r0_27)) < 0;
				ctx.R0 = r0_27;
				var sp_108_4 = ctx.R13;
				var r13_7 = sp_108_4;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_7);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_7 + 4U);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_7 + 8U);
				var r12_3 = NTRModern.ARM9.Memory.Read32(r13_7 + 12U);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 4, false);
				ctx.R13 = sp_108_4 + 16U;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r12_3, (r12_3 & 1U) != 0);
				if ((r12_3 & ~1u) != r14Save)
				{
					// This uses the same one-compare bound as the routine above, here 0x02057BE2
					// up to 0x02057BFA exclusive.
					if ((r12_3 & ~1u) - 0x02057BE2u < 24u)
						throw Recomp.JumpError("FUN_02057BE0", 0x02057BF8u, r12_3);
					var savedLR = ctx.R14;
					Recomp.IndirectJump(ctx, r12_3);
					Recomp.TailJump(ctx, savedLR, r14Save);
				}
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r12_3 & 1) << 5), 0xFF);
			}

			public static void FUN_02057BFC(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02057BFCu);
				uint r14Save = ctx.R14 & ~1u;
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02057C08u))
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02057BE0u, 2, true) + CPUTiming.FetchCycles(0x02057C00u, 4, true);
					Recomp.NoteBlock(ctx, 0x02057BFCu);
					if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						Recomp.HandleEvents(ctx, 0x02057BFCu);
					var sp_130_10 = ctx.R13;
					var r13_10 = sp_130_10 - 8U;
					NTRModern.ARM9.Memory.Write32(r13_10, ctx.R4);
					NTRModern.ARM9.Memory.Write32(r13_10 + 4U, ctx.R14);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_10, 2, true);
					ctx.R13 = sp_130_10 - 8U;
					var r0_28 = ctx.R0;
					var r1_27 = 0U;
					var r4_27 = r0_28 + r1_27;
					ctx.N = (int)r4_27 < 0;
					ctx.Z = r4_27 == 0U;
					ctx.C = r4_27 < r0_28;
					ctx.V = (int)((r0_28 ^ r4_27) & (r1_27 ^ r4_27)) < 0;
					ctx.R4 = r4_27;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057C0Cu);
					// The word at object + 0x60004, which FUN_02057BE0 fills, is loaded into R0 as
					// the argument for FUN_0201B344.
					ctx.R0 = 0x60004u;
					ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B344u, true);
					ctx.R14 = 0x02057C09u;
					Recomp.PushActiveCall(0x02057C08u);
					FUN_0201B344(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057C08u))
						return;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057C00u, 2, true);
				var r4_29 = ctx.R4;
				var r1_31 = 0U;
				// R0 returns the object address, not the callee's result.
				var r0_35 = r4_29 + r1_31;
				ctx.N = (int)r0_35 < 0;
				ctx.Z = r0_35 == 0U;
				ctx.C = r0_35 < r4_29;
				ctx.V = (int)((r4_29 ^ r0_35) & (r1_31 ^ r0_35)) < 0;
				ctx.R0 = r0_35;
				var sp_140_9 = ctx.R13;
				var r13_13 = sp_140_9;
				ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_13);
				var r12_4 = NTRModern.ARM9.Memory.Read32(r13_13 + 4U);
				NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_13, 2, false);
				ctx.R13 = sp_140_9 + 8U;
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r12_4, (r12_4 & 1U) != 0);
				if ((r12_4 & ~1u) != r14Save)
				{
					// Here the rejected range runs from 0x02057BFE up to 0x02057C10 exclusive.
					if ((r12_4 & ~1u) - 0x02057BFEu < 18u)
						throw Recomp.JumpError("FUN_02057BFC", 0x02057C0Au, r12_4);
					var savedLR = ctx.R14;
					Recomp.IndirectJump(ctx, r12_4);
					Recomp.TailJump(ctx, savedLR, r14Save);
				}
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r12_4 & 1) << 5), 0xFF);
			}
		}
	}
}
