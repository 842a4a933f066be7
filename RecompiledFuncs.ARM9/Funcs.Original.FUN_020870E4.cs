/*
 * Searches entries 4 through 8 of a table with a 20-byte stride and returns 1 in R0 on the first
 * match, or 0 if none matches. The table starts at a fixed address plus the incoming R0 times 598,
 * held in R6 throughout. For each entry whose halfword at offset 20 is nonzero, it calls
 * FUN_0203C8C0 on a stack buffer with that halfword. It then runs nine inner passes, each calling
 * FUN_02075EAC and comparing the byte at SP+15 with one byte of a fixed table indexed by the pass
 * number. Block notes at both loop heads let scheduler events run during the search.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020870E4(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020870E4);
			// Return address without the Thumb bit, compared with the popped PC at exit.
			var lr = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume)
			{
				// Resuming jumps to the label after the matching call or branch target, skipping
				// the prologue and setup.
				if (Recomp.TakePendingResume(0x020870fa)) goto L0;
				if (Recomp.TakePendingResume(0x0208710c)) goto L1;
				if (Recomp.TakePendingResume(0x02087110)) goto L2;
				if (Recomp.TakePendingResume(0x02087118)) goto L3;
				if (Recomp.TakePendingResume(0x02087126)) goto L4;
				if (Recomp.TakePendingResume(0x02087128)) goto L5;
				if (Recomp.TakePendingResume(0x0208712c)) goto L6;
				if (Recomp.TakePendingResume(0x0208712e)) goto L7;
				if (Recomp.TakePendingResume(0x02087134)) goto L8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870E0, 11, true);
			Recomp.NoteBlock(ctx, 0x020870E4);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020870E4);
			var sp = ctx.R13;
			var addr = sp - 20;
			// Saves R4-R7 and R14 from SP-20 upward, then reserves 36 bytes of locals. After this
			// the locals span SP to SP+35 and the saved registers start at SP+36.
			Write32(addr, ctx.R4);
			Write32((uint)(addr + 4), ctx.R5);
			Write32((uint)(addr + 8), ctx.R6);
			Write32((uint)(addr + 12), ctx.R7);
			Write32((uint)(addr + 16), ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, true);
			ctx.R13 = sp - 20;
			ctx.R13 = ctx.R13 - 0x24;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02087138);
			// Both constants come from literal words at 0x02087138 and 0x0208713C, and the cost of
			// reading them is charged first.
			ctx.R1 = 598;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208713C);
			ctx.R2 = 35265420;
			/* muls */
			var __A35 = (uint)ctx.R0;
			var __A36 = (uint)ctx.R1;
			var __A37 = __A35 * __A36;
			ctx.R1 = __A37;
			ctx.R0 = 0;
			ctx.R6 = ctx.R2;
			// R6 = 35265420 + R0 * 598, keeping the low 32 bits of the product. For example, R0 =
			// 2 gives 35265420 + 1196 = 35266616.
			ctx.R6 = ctx.R6 + ctx.R1;
			// The word at SP+0x20 is cleared before the loops. R7 keeps SP as the first argument
			// for FUN_02075EAC.
			Write32(ctx.R13 + 0x20, ctx.R0);
			// The outer index starts at 4 and control enters at the loop test, so entries 4 to 8
			// are visited.
			ctx.R4 = 4;
			ctx.R7 = ctx.R13;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0208712e, true);
			goto L7;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870E0, 3, true) + CPUTiming.FetchCycles(0x02087100, 3, true);
			// Noting a block at each loop head lets pending events be handled on every pass, not
			// only on entry.
			Recomp.NoteBlock(ctx, 0x020870FA);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020870FA);
			ctx.R0 = 20;
			/* muls */
			var __A38 = (uint)ctx.R4;
			var __A39 = (uint)ctx.R0;
			var __A40 = __A38 * __A39;
			ctx.R0 = __A40;
			// The entry address is R6 + R4 * 20, and its halfword at +20 is tested. For example,
			// R4 = 4 reads R6 + 100.
			ctx.R0 = ctx.R0 + ctx.R6;
			ctx.R1 = Loads.Halfword(ctx.R0 + 20);
			/* subs */
			var __A41 = (uint)ctx.R1;
			var __A42 = 0u;
			var __A43 = __A41 - __A42;
			ctx.N = __A43 >> 31 != 0;
			ctx.Z = __A43 == 0;
			ctx.C = __A41 >= __A42;
			ctx.V = (((__A41 ^ __A42) & (__A41 ^ __A43)) >> 31) != 0;
			/* beq */
			if (ctx.Z)
			{
				// A zero halfword skips the entry and advances the outer index.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208712c, true);
				goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087100, 3, true);
			// FUN_0203C8C0 gets SP+20 in R0 and the nonzero halfword in R1.
			ctx.R0 = ctx.R13 + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
			ctx.R14 = 0x0208710D;
			Recomp.PushActiveCall(0x0208710C);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208710C))
				return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087100, 2, true);
			// The inner index R5 restarts at 0 for each entry, and control enters at its test at
			// L5.
			ctx.R5 = 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02087128, true);
			goto L5;
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087100, 4, true);
			Recomp.NoteBlock(ctx, 0x02087110);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x02087110);
			/* adds */
			var __A44 = (uint)ctx.R7;
			var __A45 = 0u;
			var __A46 = __A44 + __A45;
			ctx.Z = __A46 == 0;
			ctx.N = __A46 >> 31 != 0;
			ctx.C = __A46 < __A44;
			ctx.V = (((__A44 ^ __A46) & (__A45 ^ __A46)) >> 31) != 0;
			ctx.R0 = __A46;
			// Each inner pass calls FUN_02075EAC with R0 = SP (from R7) and R1 = SP+20.
			ctx.R1 = ctx.R13 + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075EAC, true);
			ctx.R14 = 0x02087119;
			Recomp.PushActiveCall(0x02087118);
			Funcs.FUN_02075EAC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02087118))
				return;
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087100, 4, true) + CPUTiming.FetchCycles(0x02087120, 1, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02087140);
			ctx.R0 = 34535956;
			// Compares the byte at 34535956 + R5 with the byte at SP+15. The first equal pair
			// returns 1 at once, ending both loops.
			ctx.R1 = Read8(ctx.R0 + ctx.R5);
			ctx.R0 = Read8(ctx.R7 + 15);
			/* cmp */
			{
				var __F1 = (uint)ctx.R1;
				var __F2 = (uint)ctx.R0;
				var __F3 = __F1 - __F2;
				ctx.Z = __F3 == 0;
				ctx.C = __F1 >= __F2;
				ctx.V = ((__F1 ^ __F2) & (__F1 ^ __F3)) >> 31 != 0;
				/* bne */
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02087126, true);
					goto L4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 2, true);
				ctx.R0 = 1;
				ctx.N = ctx.R0 >> 31 != 0;
				ctx.Z = ctx.R0 == 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02087134, true);
				goto L8;
			}
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 1, true);
			ctx.R5 = ctx.R5 + 1;
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 2, true);
			/* cmp */
			{
				// Signed test R5 < 9: blt is taken when N differs from V, so only those two flags
				// are set here.
				var __F1 = (int)ctx.R5;
				var __F2 = (int)0x9;
				var __F3 = __F1 - __F2;
				ctx.N = __F3 < 0;
				ctx.V = (((__F1 ^ __F2) & (__F1 ^ __F3))) < 0;
				/* blt */
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02087110, true);
					goto L2;
				}
			}
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 1, true);
			ctx.R4 = ctx.R4 + 1;
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 2, true);
			/* cmp */
			{
				// Signed test R4 < 9 ends the outer loop after entry 8.
				var __F1 = (int)ctx.R4;
				var __F2 = (int)0x9;
				var __F3 = __F1 - __F2;
				ctx.N = __F3 < 0;
				ctx.C = (uint)__F1 >= (uint)__F2;
				ctx.V = (((__F1 ^ __F2) & (__F1 ^ __F3))) < 0;
				/* blt */
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020870fa, true);
					goto L0;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02087120, 1, true);
			// Leaving the outer loop means no byte matched, so 0 is returned.
			ctx.R0 = 0;
			ctx.N = ctx.R0 >> 31 != 0;
			ctx.Z = ctx.R0 == 0;
			L8:
			/* pop {r4, r5, r6, r7, r15} */
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02087120, 2, true);
			// The 36 bytes of locals are released first, so the pop reads the 20-byte frame saved
			// on entry.
			ctx.R13 = ctx.R13 + 36;
			addr = ctx.R13;
			var temp2 = addr;
			ctx.R4 = Read32(temp2);
			ctx.R5 = Read32(temp2 + 4);
			ctx.R6 = Read32(temp2 + 8);
			ctx.R7 = Read32(temp2 + 12);
			var newPC18 = Read32(temp2 + 16);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp2, 5, false);
			ctx.R13 = addr + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(newPC18, (newPC18 & 1) != 0);
			if ((newPC18 & ~1u) == lr)
				goto __skip__;
			var target2 = newPC18 & ~1u;
			// Targets inside this function are split by address before being matched to their
			// labels.
			if (target2 <= 0x02087126)
			{
				if (target2 == 0x020870fa)
					goto L0;
				if (target2 == 0x02087110)
					goto L2;
				if (target2 == 0x02087126)
					goto L4;
			}
			else
			{
				if (target2 <= 0x0208712c)
				{
					if (target2 == 0x02087128)
						goto L5;
					if (target2 == 0x0208712c)
						goto L6;
				}
				else
				{
					if (target2 == 0x0208712e)
						goto L7;
					if (target2 == 0x02087134)
						goto L8;
				}
			}
			// Wrapping subtraction limits the error to unmatched targets from 0x020870E6 to
			// 0x02087143.
			if (target2 - 0x020870E6 < 0x5E)
				throw Recomp.JumpError("FUN_020870E4", 0x02087136, newPC18);
			var __newLr = ctx.R14;
			Recomp.IndirectJump(ctx, newPC18);
			Recomp.TailJump(ctx, __newLr, lr);
			// Bit 0x20 of CPSR is set from bit 0 of the popped PC.
			__skip__:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPC18 & 1) << 5), 0xFF);
		}
	}
}
