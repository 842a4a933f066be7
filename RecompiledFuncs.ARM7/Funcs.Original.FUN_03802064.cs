/*
 * Calls FUN_037F8400 with the registers as they stand, using 0x03802068 as the Thumb return point,
 * and then continues straight into FUN_03802068, which pops the frame left on the stack.
 */
using NTRModern.ARM7;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        // Entry points: 03802064
        public static void FUN_03802064(RecompContext ctx) {
            Recomp.NoteEntry(0x03802064);
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x03802064);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x03802064); }
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x3802069;
            Recomp.PushActiveCall(0x3802068);
            Funcs.FUN_037F8400(ctx);
            Recomp.PopActiveCall();
            // Stops here if an unwind cannot resume at the return point, so the shared exit below
            // does not pop the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03802068)) { return; }
            Funcs.FUN_03802068(ctx);
            return;
        }
    }
}
