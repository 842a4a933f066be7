/*
 * Writes R0 to the CP15 register picked by indices 0, 6, 3, 0, differing from FUN_020040A4 only in
 * that third index and in its own addresses; cycle charging and the return through R14 work the
 * same way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020040AC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020040ACu);
                // Clearing bit 0 lets the exit test match the caller even when R14 carries the
                // Thumb bit.
                uint ReturnAddress = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020040A0u, 2, false);
                Recomp.NoteBlock(ctx, 0x020040ACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020040ACu);
                CP15.Write(0, 6, 3, 0, ctx.R0);
                uint taarget_r14571 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(taarget_r14571, (taarget_r14571 & 1u) != 0);
                if ((taarget_r14571 & 0xFFFFFFFEu) != ReturnAddress)
                {
                // The guarded window is 0x020040AE through 0x020040B3: such a target throws
                // JumpError, and any other target that differs from the entry return address is
                // handed to IndirectJump and then TailJump.
                if ((taarget_r14571 & 0xFFFFFFFEu) - (0x020040ACu + 2u) < 6u) throw Recomp.JumpError("FUN_020040AC", 0x020040ACu + 4u, taarget_r14571);
                    uint taarget_r14571raddr_r1 = ctx.R14;
                    Recomp.IndirectJump(ctx, taarget_r14571);
                    Recomp.TailJump(ctx, taarget_r14571raddr_r1, ReturnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
