/*
 * Emulates a routine that only returns through R14: it charges fetch and jump cycles, runs due
 * scheduler events, and sets the CPSR Thumb bit from the return target's low bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020B4FF4(RecompContext ctx) {
                Recomp.NoteEntry(0x20b4ff4U);
                // The low bit is cleared so this can be compared with the target, whose bit 0 only
                // selects Thumb state.
                uint returnAddress = ctx.R14 & 0xfffffffeU;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20b4fe0U, 1, true);
                Recomp.NoteBlock(ctx, 0x20b4ff4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x20b4ff4U);
                }
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0U);
                // If R14 no longer matches the value taken on entry, control goes to it by
                // indirect and tail jump rather than a plain return.
                if ((target & 0xfffffffeU) != returnAddress) {
                    uint tailTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailTarget, returnAddress);
                }
                // Bit 5 is cleared, then set from R14 bit 0; for example, R14 = 0x02001235 selects
                // Thumb.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdfU | (ctx.R14 & 1U) << 5, 255);
            }
        }
    }
}
