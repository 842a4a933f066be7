/*
 * Returns the constant address 0x021a7580 in R0 and charges the cycles for the literal-pool read
 * at 0x02093720 that holds it.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0209371C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0209371C);
            uint __return = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093700, 2, true);
            Recomp.NoteBlock(ctx, 0x0209371Cu);
            // Pending scheduler events run here once the cycle count reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209371C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093720);
            ctx.R0 = 0x021a7580;
            uint r14_0209371e = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_0209371e, (r14_0209371e & 1u) != 0u);
            if ((r14_0209371e & ~1u) != __return)
            {
                // A return target from 0x0209371e to 0x02093723 falls inside this function and
                // raises a jump error; any other mismatch goes through IndirectJump and TailJump.
                if ((r14_0209371e & ~1u) - 0x0209371eu < 0x00000006u) throw Recomp.JumpError("FUN_0209371C", 0x0209371eu, r14_0209371e);
                uint r14_r14_0209371e = ctx.R14;
                Recomp.IndirectJump(ctx, r14_0209371e);
                Recomp.TailJump(ctx, r14_r14_0209371e, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }
    }
}
