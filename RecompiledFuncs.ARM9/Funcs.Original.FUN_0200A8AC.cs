/*
 * Tail-jumps to the fixed address loaded into r3, passing r0-r2 and r14 through untouched. It
 * saves no registers and leaves the stack as it is.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_0200A8AC(RecompContext ctx)
			{
				Recomp.NoteEntry(33597612u);
				uint fn = ctx.R14 & 0xFFFFFFFE;

				Scheduler.Cycles += CPUTiming.FetchCycles(33597600u /* 0x0200A8A0 */, 2, true);

				Recomp.NoteBlock(ctx, 33597612u /* 0x0200A8AC */);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33597612u /* 0x0200A8AC */);
				// LDR r3, [DAT_0200a8b0]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8B0u);
				ctx.R3 = 0x02009AE9u;

				// BX r3
				{
					var @__t41 = ctx.R3;
					// A target equal to fn, the caller's return address, ends the routine here. A
					// target within this routine's own bytes raises JumpError, and anything else
					// goes through IndirectJump and TailJump.
					Scheduler.Cycles += CPUTiming.JumpCycles(@__t41, (@__t41 & 1) != 0);
					uint @__t42 = @__t41 & ~1u;
					if (@__t42 != fn)
					{
						if (@__t42 >= 0x0200A8AEu && @__t42 <= 0x0200A8B3u)
							throw Recomp.JumpError("FUN_0200A8AC", 0x0200A8AEu, @__t41);
						uint @__olr = ctx.R14;
						Recomp.IndirectJump(ctx, @__t41);
						Recomp.TailJump(ctx, @__olr, fn);
					}
				}
				// Here the Thumb flag comes from bit 0 of r14, not from the jump target in r3.
				ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1u) << 5), 0xFF);
			}
		}
	}
}
