/*
 * Writes R0 to a CP15 register chosen by the indices 0, 6, 2, 0, adds fetch and branch cycles to
 * Scheduler.Cycles, and returns through R14, setting the CPSR Thumb bit from bit 0 of R14.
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
            public static void FUN_020040A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020040A4u);
                uint ReturnAddress = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020040A0u, 2, false);
                Recomp.NoteBlock(ctx, 0x020040A4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020040A4u);
                CP15.Write(0, 6, 2, 0, ctx.R0);
                uint taarget_r14570 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(taarget_r14570, (taarget_r14570 & 1u) != 0);
                if ((taarget_r14570 & 0xFFFFFFFEu) != ReturnAddress)
                {
                // Unsigned subtraction makes this a range test: a target of 0x020040A6 gives 0 and
                // throws, while 0x02004000 wraps to a huge value and goes on to IndirectJump and
                // TailJump.
                if ((taarget_r14570 & 0xFFFFFFFEu) - (0x020040A4u + 2u) < 6u) throw Recomp.JumpError("FUN_020040A4", 0x020040A4u + 4u, taarget_r14570);
                    uint taarget_r14570raddr_r1 = ctx.R14;
                    Recomp.IndirectJump(ctx, taarget_r14570);
                    Recomp.TailJump(ctx, taarget_r14570raddr_r1, ReturnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
