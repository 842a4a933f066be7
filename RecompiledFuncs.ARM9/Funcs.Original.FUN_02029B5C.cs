/*
 * Credits the 30-bit size in the header before the object at R0 to a 36-byte record, then hands
 * the header to FUN_02029A78 to merge with its list neighbours. The byte at R0+3 chooses the
 * record. Within it, +12 or +16 is increased depending on whether the header's +8 word is below
 * 109182976, unsigned. FUN_02029A78 gets the header in R0 and 34783916 in R1, which it passes on
 * to FUN_02029AF8 as list owner.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

using static Funcs;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_02029B5C(RecompContext ctx) {
			NoteEntry(0x0202_9B5C);
			uint t0 = (uint)(ctx.R14 & 0xFFFF_FFFEu);
			if (HasPendingResume) {
				if (TakePendingResume(0x0202_9B82)) goto L0x0202_9B82;
				if (TakePendingResume(0x0202_9B88)) goto L0x0202_9B88;
				if (TakePendingResume(0x0202_9B90)) goto L0x0202_9B90;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B40, 2, true)+CPUTiming.FetchCycles(0x0202_9B60, 13, true);
			NoteBlock(ctx, 0x0202_9B5Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202_9B5C);
			uint t1 = ctx.R13;
			uint t2 = t1-8U;
			Write32(t2, ctx.R4);
			Write32(t2+4U, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 2, true);
			ctx.R13 = t1-8U;
			ctx.R3 = Read8(ctx.R0+3U);
			ctx.R2 = ctx.R0;
			ctx.R2 = (uint)((int)ctx.R2 - (int)16U);
			ctx.R0 = 36U;
			ctx.R1 = Word(ctx.R2+12U);
			// Record address = 34783936 + 36 × index; for example, index 2 gives 34784008.
			uint t3 = (uint)((int)ctx.R3 * (int)ctx.R0);
			ctx.R0 = t3;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_9B94);
			ctx.R4 = 34783936U;
			ctx.R1 = (uint)((int)ctx.R1 << 2);
			ctx.R0 = (uint)((int)ctx.R4 +(int)ctx.R0);
			ctx.R4 = Word(ctx.R2+8U);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_9B98);
			ctx.R3 = 109182976U;
			ctx.R1 = ctx.R1 >> 2;
			uint t4 = (uint)((int)ctx.R4 & 0xFFFFFFFF);
			uint t5 = (uint)((int)ctx.R3 & 0xFFFFFFFF);
			// Unsigned compare: a +8 word at or above 109182976 adds to +16, and a lower one to
			// +12.
			ctx.C = t4 >= t5;
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B82, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B60, 3, true)+CPUTiming.FetchCycles(0x0202_9B80, 1, true);
			ctx.R3 = Word(ctx.R0+12U);
			// The size is added with no overflow check, so a sum past 2^32 wraps.
			ctx.R1 = (uint)((int)ctx.R3 +(int)ctx.R1);
			Write32(ctx.R0+12U, ctx.R1);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B88, true);
			goto L0x0202_9B88;
			}
			L0x0202_9B82:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B80, 3, true);
			ctx.R3 = Word(ctx.R0+16U);
			ctx.R1 = (uint)((int)ctx.R3 +(int)ctx.R1);
			Write32(ctx.R0+16U, ctx.R1);
			L0x0202_9B88:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B80, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_9B9C);
			ctx.R1 = 34783916U;
			// Flag-setting copy of the header into R0 as FUN_02029A78's node argument.
			uint t6 = ctx.R2;
			uint t7 = 0U;
			uint t8 = t6 + t7;
			ctx.N = (((int)t8) & 0x80000000u) != 0;
			ctx.Z = t8 == 0;
			ctx.C = t8 < t6;
			ctx.V = (((t6 ^ t8) & (t7 ^ t8)) & 0x80000000u) != 0;
			ctx.R0 = t8;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9A78, true);
			ctx.R14 = 0x0202_9B91u;
			PushActiveCall(0x0202_9B90);
			Funcs.FUN_02029A78(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0202_9B90)) {
				return;
			}
			L0x0202_9B90:
			Scheduler.Cycles += 1L+CPUTiming.FetchCycles(0x0202_9B80, 1, true);
			// Restores R4 and pops the return address that drives the exit dispatch.
			uint t9 = ctx.R13;
			uint t10 = t9;
			ctx.R4 = Read32(t10);
			uint t11 = Read32(t10+4U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t10, 2, false);
			ctx.R13 = t9+8;
			Scheduler.Cycles += CPUTiming.JumpCycles(t11, (t11 & 1) != 0);
			// Return addresses at 0x02029B82 or 0x02029B88 re-enter those blocks; others in range
			// raise JumpError.
			if ((t11 & 0xFFFFFFFE) == t0) goto L_Return;
			switch (t11 & 0xFFFFFFFE) {
			case 0x0202_9B82 : goto L0x0202_9B82;
			case 0x0202_9B88 : goto L0x0202_9B88;
			}
			if ((t11 & 0xFFFFFFFE) - 0x0202_9B5E <= 0x41u) {
				throw JumpError("FUN_02029B5C", 0x02029B90U, t11);
			}
			uint t12 = ctx.R14;
			IndirectJump(ctx, t11);
			TailJump(ctx, t12, t0);
			L_Return:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (t11 & 0x00000001U) << 5, 255);
		}
	}
}
