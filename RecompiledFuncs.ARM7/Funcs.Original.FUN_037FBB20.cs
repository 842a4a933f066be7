/*
 * Runs the ARM7 routine at 0x037FBB20, which returns through R14. It charges two cycles, runs
 * scheduler events that are due, adds the jump cost for R14 and rebuilds CPSR bit 5 from bit 0 of
 * R14.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FBB20(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FBB20);
            var old = ctx.R14 & ~1u;

            NTRModern.ARM7.Scheduler.Cycles += 2;
            // The event check follows the 2-cycle charge so that this routine's own cost counts
            // toward NextEvent.
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBB20);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBB20);

            var target = ctx.R14;
            // Bit 0 of R14 is passed to JumpCycles, so the cost can depend on the mode the return
            // selects.
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != old)
            {
                switch (target & ~1u)
                {
                    case 0x037FBB22:
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FBB20", 0x037FBB20, target);
                }
                var ra = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
            }

            // Bit 5 follows bit 0 of R14. For example, R14 = 0x02000101 sets it and R14 =
            // 0x02000100 clears it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
