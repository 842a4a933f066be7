/*
 * Zeroes the two words at r0 and r0+4, the same pair FUN_02005DB0 clears on each node, then
 * returns through lr with r1 left at 0. It makes no calls, so it has no resume points, and lr
 * still holds the caller's address at the return.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///  Address: 0x02005DDC
        /// </summary>
        public static void FUN_02005DDC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0200_5DDCu);
            uint tailReturn = ctx.R14 & ~1u;
            // Fetch time for all eight instructions: 0x02005DDC and 0x02005DDE in the line at
            // 0x02005DC0, and 0x02005DE0 to 0x02005DEA in the next line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DC0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200_5DE0u, 6, true);
	    	LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200_5DDCu);
	    	if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200_5DDCu);
            }
            // sub sp, #0x8
            ctx.R13 = ctx.R13 - 8u;
            // movs r1, #0x0
            {
                // movs sets Z and clears N from the zero, and leaves C and V as they were.
                uint val = ctx.R1 = 0u;
                ctx.N = (int)(val) < 0;
                ctx.Z = val == 0;
            }
            // str r1, [sp, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R1);
            // str r1, [sp, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            // str r1, [r0, #0x0]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0u, ctx.R1);
            // str r1, [r0, #0x4]
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
            // add sp, #0x8
            ctx.R13 = ctx.R13 + 8u;
            // bx lr
            {
                uint value = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(value, (value & 1u) != 0u);
                if ((value & ~1u) != tailReturn)
                {
                    // An lr that differs from the caller's address but lies in 0x02005DDE to
                    // 0x02005DEB throws JumpError; any other target goes through IndirectJump and
                    // then TailJump.
                    if ((value & ~1u) - 0x0200_5DDEu < 14)
                        throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02005DDC), 0x0200_5DEAu, value);
                    uint old = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, value);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, old, tailReturn);
                }
                // The Thumb bit comes from lr, the same value just used as the branch target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu);
            }
        }
    }
}
