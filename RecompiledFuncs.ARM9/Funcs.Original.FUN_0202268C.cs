/*
 * Zeroes the four words at R0, R0 + 4, R0 + 8 and R0 + 12, leaving R1 = 0 and R0 unchanged, then
 * returns through the same target check used by the other routines here.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// PC=0x0202268C (recompiled from FUN_0202268C)
        /// </summary>
        public static void FUN_0202268C(RecompContext ctx)
        {
            Recomp.NoteEntry(33695372u);
            var tmp_1 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695360u, 6, true);
            Recomp.NoteBlock(ctx, 33695372u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33695372u);
            // Moving 0 into R1 sets Z and clears N. The stores go in the order +4, +0, +12, +8,
            // but all four words end up zero.
            var tmp_2 = 0u;
            ctx.N = ((int)(tmp_2)) < 0;
            ctx.Z = tmp_2 == 0u;
            ctx.R1 = tmp_2;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            var tmp_3 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_3, (tmp_3 & 1u) != 0);
            if ((uint)(tmp_3 & ~1u) == tmp_1)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                return;
            }
            // A target within the 10 bytes from 0x202268E falls inside this routine, which has no
            // block to resume there, so it raises JumpError. Other addresses go to IndirectJump
            // and TailJump.
            if ((uint)((tmp_3 & ~1u) - 0x202268eu) < 10u)
                throw Recomp.JumpError("FUN_0202268C", 33695382u, tmp_3);
            var tmp_4 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_3);
            Recomp.TailJump(ctx, tmp_4, (uint)(tmp_1));
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
        }

    }

}
