/*
 * Enters at the counter increment: it charges cycles, lets due events run, adds 1 to R7 and
 * continues with the loop test in FUN_027E56B8.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void static_2_027E56B4(RecompContext ctx) {
            Recomp.NoteEntry(0x027E56B4U);
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x027E56B4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027E56B4U);
            }
            ctx.R7 = ctx.R7 + 1;
            Funcs.FUN_027E56B8(ctx);
        }
    }
}
