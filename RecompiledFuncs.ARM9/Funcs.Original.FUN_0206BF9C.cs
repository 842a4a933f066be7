/*
 * Returns 0 in R0 with N clear and Z set, without touching the stack, and then leaves through LR:
 * a plain return when LR matches the entry returnTarget, a JumpError for an address inside the
 * routine, or an indirect tail jump otherwise.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0206BF9C(RecompContext ctx) {
                Recomp.NoteEntry(0x206BF9C);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206BF80, 2, true);
                Recomp.NoteBlock(ctx, 0x206BF9C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206BF9C);
                ctx.R0 = 0x0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // LR is read again after HandleEvents may have run, then compared with the value
                // captured at entry.
                uint destinationTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(destinationTarget, (destinationTarget & 1u) != 0);
                if ((destinationTarget & ~1u) == returnTarget) {
                    goto return_0;
                }
                // After bit 0 is cleared, only 0x206BF9E falls in this range.
                if ((destinationTarget & ~1u) - 0x206BF9E < 2) {
                    throw Recomp.JumpError("FUN_0206BF9C", 0x206BF9E, destinationTarget);
                }
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, destinationTarget);
                Recomp.TailJump(ctx, returnAddr, returnTarget);
            return_0:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
