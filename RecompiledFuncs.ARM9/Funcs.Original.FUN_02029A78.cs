/*
 * Merges the list node passed in R0 with its neighbours. Each node has a back link at +0, a
 * forward link at +4, and a word at +12 whose low 30 bits are a size, with bits 31 and 30 as
 * flags. The node's own bit 31 is cleared first. If the node at +4 has bit 31 clear, its size is
 * added into R0's node, it is unlinked, and it is handed with R1 to FUN_02029AF8. The node at +0
 * then absorbs R0's node in the same way. R5 and R4 hold the entry R0 and R1, and both are read
 * again after each call.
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
		public static void FUN_02029A78(RecompContext ctx) {
			NoteEntry(0x0202_9A78);
			// t0 is the caller's return address with the Thumb bit cleared; the exit compares the
			// popped return address against it to pick a plain return.
			uint t0 = (uint)(ctx.R14 & 0xFFFF_FFFEu);
			// When a pending resume names one of the two return points after a call, execution
			// re-enters at that label and skips the prologue and everything before it.
			if (HasPendingResume) {
				if (TakePendingResume(0x0202_9AB6)) goto L0x0202_9AB6;
				if (TakePendingResume(0x0202_9AEE)) goto L0x0202_9AEE;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9A60, 4, true)+CPUTiming.FetchCycles(0x0202_9A80, 9, true);
			NoteBlock(ctx, 0x0202_9A78u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202_9A78);
			uint t1 = ctx.R13;
			uint t2 = t1-24U;
			// Saves R3–R7 and R14 upward from SP-24, in the same order the exit reloads them.
			Write32(t2, ctx.R3);
			Write32(t2+4U, ctx.R4);
			Write32(t2+8U, ctx.R5);
			Write32(t2+12U, ctx.R6);
			Write32(t2+16U, ctx.R7);
			Write32(t2+20U, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 6, true);
			ctx.R13 = t1-24U;
			// R5 keeps the node and R4 the entry R1, because both are needed again after each
			// call.
			ctx.R5 = ctx.R0;
			ctx.R4 = ctx.R1;
			ctx.R1 = Word(ctx.R5+12U);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_9AF0);
			ctx.R7 = 0x7FFFFFFFU;
			ctx.R2 = ctx.R1;
			// Clears bit 31 of the node's own word and stores it back; for example 0x80000010
			// becomes 0x00000010.
			ctx.R2 = (uint)((int)ctx.R2 & (int)ctx.R7);
			ctx.R1 = Word(ctx.R5+4U);
			Write32(ctx.R5+12U, ctx.R2);
			ctx.R6 = Word(ctx.R1+12U);
			uint t3 = ctx.R0;
			uint t4 = 12U;
			uint t5 = t3 + t4;
			ctx.V = (((t3 ^ t5) & (t4 ^ t5)) & 0x80000000u) != 0;
			ctx.R0 = t5;
			uint t6 = ctx.R6 >> 31;
			ctx.Z = t6 == 0;
			ctx.R3 = t6;
			// A set bit 31 in the forward neighbour's word skips its merge and goes straight to
			// the backward step.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9AB6, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9A80, 7, true)+CPUTiming.FetchCycles(0x0202_9AA0, 11, true);
			ctx.R3 = 3U;
			// R3 keeps only bit 30, since bit 31 of R2 was cleared above.
			ctx.R3 = (uint)((int)ctx.R3 << 30);
			ctx.R3 = (uint)((int)ctx.R3 & (int)ctx.R2);
			// Shifting left and then right by 2 keeps the low 30 bits. For example, sizes 0x10 and
			// 0x20 sum to 0x30, which is masked with 0x3FFFFFFF and ORed with the kept bit 30.
			ctx.R2 = (uint)((int)ctx.R2 << 2);
			ctx.R6 = (uint)((int)ctx.R6 << 2);
			ctx.R2 = ctx.R2 >> 2;
			ctx.R6 = ctx.R6 >> 2;
			ctx.R2 = (uint)((int)ctx.R2+(int)ctx.R6);
			ctx.R6 = ctx.R7 >> 1;
			ctx.R2 = (uint)((int)ctx.R2 & (int)ctx.R6);
			ctx.R2 = (uint)((int)ctx.R2 | (int)ctx.R3);
			Write32(ctx.R0, ctx.R2);
			// Unlinks the forward neighbour: the node's +4 takes the neighbour's +4, and that next
			// node's +0 points back at the node.
			ctx.R0 = Word(ctx.R1+4U);
			Write32(ctx.R5+4U, ctx.R0);
			Write32(ctx.R0, ctx.R5);
			// Flag-setting copy of R4 into R0; with R1 still the neighbour, FUN_02029AF8 gets R4
			// as list owner and the neighbour as the entry.
			uint t7 = ctx.R4;
			uint t8 = 0U;
			uint t9 = t7 + t8;
			ctx.N = (((int)t9) & 0x80000000u) != 0;
			ctx.Z = t9 == 0;
			ctx.C = t9 < t7;
			ctx.V = (((t7 ^ t9) & (t8 ^ t9)) & 0x80000000u) != 0;
			ctx.R0 = t9;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9AF8, true);
			// The return address has bit 0 set for Thumb; after the call, an unwind that cannot
			// resume here leaves the function at once.
			ctx.R14 = 0x0202_9AB7u;
			PushActiveCall(0x0202_9AB6);
			Funcs.FUN_02029AF8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0202_9AB6)) {
				return;
			}
			}
			L0x0202_9AB6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9AA0, 4, true);
			// Backward step: the node at +0 absorbs this node only if that node's own bit 31 is
			// clear.
			ctx.R2 = Word(ctx.R5);
			ctx.R3 = Word(ctx.R2+12U);
			uint t10 = ctx.R3 >> 31;
			ctx.N = (((int)t10) & 0x80000000u) != 0;
			ctx.Z = t10 == 0;
			ctx.C = (ctx.R3 & 0x40000000U) != 0;
			ctx.R0 = t10;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9AEE, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9AA0, 1, true)+CPUTiming.FetchCycles(0x0202_9AC0, 16, true)+CPUTiming.FetchCycles(0x0202_9AE0, 7, true);
			// Bits 31:30 of the back neighbour's word are kept, while its low 30 bits take the sum
			// with this node's size, wrapping within 30 bits.
			ctx.R0 = 3U;
			ctx.R0 = (uint)((int)ctx.R0 << 30);
			ctx.R1 = ctx.R3;
			ctx.R1 = (uint)((int)ctx.R1 & (int)ctx.R0);
			ctx.R0 = (uint)((int)ctx.R3 << 2);
			ctx.R3 = Word(ctx.R5+12U);
			ctx.R0 = ctx.R0 >> 2;
			ctx.R3 = (uint)((int)ctx.R3 << 2);
			ctx.R3 = ctx.R3 >> 2;
			ctx.R3 = (uint)((int)ctx.R0+(int)ctx.R3);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_9AF4);
			ctx.R0 = 1073741823U;
			ctx.R0 = (uint)((int)ctx.R0 & (int)ctx.R3);
			ctx.R0 = (uint)((int)ctx.R0 | (int)ctx.R1);
			Write32(ctx.R2+12U, ctx.R0);
			// Unlinks this node: next's +0 gets prev, and prev's +4 gets next.
			ctx.R1 = Word(ctx.R5);
			ctx.R0 = Word(ctx.R5+4U);
			Write32(ctx.R0, ctx.R1);
			ctx.R1 = Word(ctx.R5+4U);
			ctx.R0 = Word(ctx.R5);
			Write32(ctx.R0+4U, ctx.R1);
			// This time R1 is the node itself, so FUN_02029AF8 puts it on R4's list.
			ctx.R0 = ctx.R4;
			uint t11 = ctx.R5;
			uint t12 = 0U;
			uint t13 = t11 + t12;
			ctx.N = (((int)t13) & 0x80000000u) != 0;
			ctx.Z = t13 == 0;
			ctx.C = t13 < t11;
			ctx.V = (((t11 ^ t13) & (t12 ^ t13)) & 0x80000000u) != 0;
			ctx.R1 = t13;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9AF8, true);
			ctx.R14 = 0x0202_9AEFu;
			PushActiveCall(0x0202_9AEE);
			Funcs.FUN_02029AF8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0202_9AEE)) {
				return;
			}
			}
			L0x0202_9AEE:
			Scheduler.Cycles += 1L+CPUTiming.FetchCycles(0x0202_9AE0, 1, true);
			uint t14 = ctx.R13;
			uint t15 = t14;
			ctx.R3 = Read32(t15);
			ctx.R4 = Read32(t15+4U);
			ctx.R5 = Read32(t15+8U);
			ctx.R6 = Read32(t15+12U);
			ctx.R7 = Read32(t15+16U);
			uint t16 = Read32(t15+20U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t15, 6, false);
			ctx.R13 = t14+24;
			Scheduler.Cycles += CPUTiming.JumpCycles(t16, (t16 & 1) != 0);
			// A return to the caller exits through L_Return, and a return address at a resume
			// label continues there. Any other address inside this routine's range raises
			// JumpError; addresses outside it go through IndirectJump and TailJump.
			if ((t16 & 0xFFFFFFFE) == t0) goto L_Return;
			switch (t16 & 0xFFFFFFFE) {
			case 0x0202_9AB6 : goto L0x0202_9AB6;
			case 0x0202_9AEE : goto L0x0202_9AEE;
			}
			if ((t16 & 0xFFFFFFFE) - 0x0202_9A7A < 0x7Eu) {
				throw JumpError("FUN_02029A78", 0x02029AEEU, t16);
			}
			uint t17 = ctx.R14;
			IndirectJump(ctx, t16);
			TailJump(ctx, t17, t0);
			// Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the return address.
			L_Return:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (t16 & 0x00000001U) << 5, 255);
		}
	}
}
