/*
 * Emulates a lone BX r14: it returns at once, charging fetch and branch cycles and leaving r0–r14
 * as they were.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069AC8(RecompContext ctx) {
            Recomp.NoteEntry(0x02069AC8);
            var __return = ctx.R14 & ~1u;

            // Block at 0x02069AC8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069AC0, 0x1, true);
            Recomp.NoteBlock(ctx, 0x02069AC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02069AC8);

            //  0x02069AC8: BX           r14
            {
                uint newLr = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(newLr, (newLr & 1u) != 0u);
                // newLr is read from the same r14 that __return came from. Unless r14 changed
                // during event handling, the two addresses match and this branch is skipped.
                if ((newLr & ~1u) != __return) {
                    uint linkTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, newLr);
                    Recomp.TailJump(ctx, linkTarget, __return);
                }
            }
            // For example, r14 = 0x02069AC5 has bit 0 set, so CPSR stays in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
