/*
 * Does nothing but return. It charges one fetch, runs any due scheduler events, and returns
 * through R14, setting the Thumb flag from the return address's low bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0207AF28(RecompContext ctx) {
            NoteEntry(0x207af28u);
            uint low = ctx.R14 & 0xfffffffeU;
            Cycles += FetchCycles(0x207af20u, 1, true);
            NoteBlock(ctx, (0x207af28u));
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, (0x207af28u));
            }
            uint tmp_1 = ctx.R14;
            Cycles += JumpCycles((tmp_1),(tmp_1 & 1U) != 0);
            // Unlike the routines above, a target other than low is dispatched with no range check
            // against this routine's own addresses.
            if ((tmp_1 & 0xfffffffeU) != low) {
                uint tmp_30 = ctx.R14;
                IndirectJump(ctx, tmp_1);
                TailJump(ctx, tmp_30, low);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32U) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
