/*
 * Returns in R0 the low 30 bits of the word just before the object at R0. That word is the header
 * word at offset +12 that FUN_02029B08 and FUN_02029B5C also read. For example, 0xC0000123 gives
 * 0x123.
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
		public static void FUN_02029B50(RecompContext ctx) {
			NoteEntry(0x0202_9B50);
			uint t0 = (uint)(ctx.R14 & 0xFFFF_FFFEu);
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B40, 5, true);
			NoteBlock(ctx, 0x0202_9B50u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202_9B50);
			uint t1 = ctx.R0;
			uint t2 = 4U;
			uint t3 = t1 - t2;
			ctx.V = (((t1 ^ t2) & (t1 ^ t3)) & 0x80000000u) != 0;
			ctx.R0 = t3;
			ctx.R0 = Word(ctx.R0);
			ctx.R0 = (uint)((int)ctx.R0 << 2);
			// N always ends clear after the right shift, and Z marks a zero size.
			uint t4 = ctx.R0 >> 2;
			ctx.N = (((int)t4) & 0x80000000u) != 0;
			ctx.Z = t4 == 0;
			// C takes bit 1 of the left-shifted value, the last bit shifted out.
			ctx.C = (ctx.R0 & 2U) != 0;
			ctx.R0 = t4;
			uint t5 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(t5, (t5 & 1) != 0);
			// A return to the caller exits normally; an address inside this routine raises
			// JumpError.
			if ((t5 & 0xFFFFFFFE) == t0) goto L_Return;
			if ((t5 & 0xFFFFFFFE) - 0x0202_9B52 <= 0x7u) {
				throw JumpError("FUN_02029B50", 0x02029B58U, t5);
			}
			uint t6 = ctx.R14;
			IndirectJump(ctx, t5);
			TailJump(ctx, t6, t0);
			L_Return:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 0x00000001U) << 5, 255);
		}
	}
}
