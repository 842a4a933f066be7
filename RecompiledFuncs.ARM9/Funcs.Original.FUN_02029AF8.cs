/*
 * Pushes the entry in R1 onto a singly linked list headed at R0+16, linking through the entry's +4
 * word, and adds one to the count at R0+4; R1 ends holding the new count.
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
		public static void FUN_02029AF8(RecompContext ctx) {
			NoteEntry(0x0202_9AF8);
			uint t0 = (uint)(ctx.R14 & 0xFFFF_FFFEu);
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9AE0, 4, true)+CPUTiming.FetchCycles(0x0202_9B00, 3, true);
			NoteBlock(ctx, 0x0202_9AF8u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202_9AF8);
			// The old head goes into the entry's +4 before the entry becomes head, so a zero head
			// leaves the entry's link at zero.
			ctx.R2 = Word(ctx.R0+16U);
			Write32(ctx.R1+4U, ctx.R2);
			Write32(ctx.R0+16U, ctx.R1);
			ctx.R1 = Word(ctx.R0+4U);
			uint t1 = ctx.R1;
			uint t2 = 1U;
			// The count wraps from 0xFFFFFFFF to 0 with C set.
			uint t3 = t1 + t2;
			ctx.N = (((int)t3) & 0x80000000u) != 0;
			ctx.Z = t3 == 0;
			ctx.C = t3 < t1;
			ctx.V = (((t1 ^ t3) & (t2 ^ t3)) & 0x80000000u) != 0;
			ctx.R1 = t3;
			Write32(ctx.R0+4U, ctx.R1);
			uint t4 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(t4, (t4 & 1) != 0);
			// Returns directly when LR matches the caller's address; an address inside this
			// routine raises JumpError.
			if ((t4 & 0xFFFFFFFE) == t0) goto L_Return;
			if ((t4 & 0xFFFFFFFE) - 0x0202_9AFA <= 0xBu) {
				throw JumpError("FUN_02029AF8", 0x02029B04U, t4);
			}
			uint t5 = ctx.R14;
			IndirectJump(ctx, t4);
			TailJump(ctx, t5, t0);
			L_Return:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 0x00000001U) << 5, 255);
		}
	}
}
