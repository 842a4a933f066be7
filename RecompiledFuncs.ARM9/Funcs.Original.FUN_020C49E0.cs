/*
 * Returns to its caller without changing general registers or memory, charging only fetch and
 * branch cycles and first running any scheduler events that are due.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c49e0
        /// </summary>
        public static void FUN_020C49E0(RecompContext ctx)
        {
            NoteEntry(0x020c49e0);
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // 020C49E0:       bx r14
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49e0, 1, true);
            NoteBlock(ctx, 0x020c49e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c49e0);
            }

            {
                uint _b = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
                // With no labels in the body, any unexpected return address leaves through
                // IndirectJump and TailJump without a JumpError range check.
                if ((_b & ~1U) != R14)
                {
                    uint recomp_jret = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, recomp_jret, R14);
                }
            }

            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((ctx.R14 & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
