/*
 * Charges cycles and services any due events, then calls FUN_0380506C with 0x027E2910 as the
 * return address and continues into FUN_027E2910 with the same context.
 */
using LibRecomp;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_0380506C with R0 unchanged and then falls into FUN_027E2910. From
        /// static_2_027E2830, R0 is the record from FUN_038050B8.
        /// </summary>
        public static void FUN_027E290C(RecompContext ctx)
        {
            const uint RA = 0x027E290C;
            Recomp.NoteEntry(RA);
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x027E290C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E290C);
            }
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2910;
            Recomp.PushActiveCall(0x027E2910);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            // During an unwind, leave at once unless 0x027E2910 is the resume point. In that case,
            // execution continues into FUN_027E2910 as on a normal return.
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2910)) return;
            Funcs.FUN_027E2910(ctx);
        }
    }
}
