/*
 * Emulates a tail call that swaps the object pointer in R0 for the word at its offset 4 and
 * branches to the fixed address 0x020577D5. No frame is built and R14 stays as the caller set it,
 * so the branched-to code returns directly to that caller.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b1134: push { r3, lr }
            public static void FUN_020B1134(RecompContext ctx) {
                Recomp.NoteEntry(34279732);
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                Scheduler.Cycles += CPUTiming.FetchCycles(34279712u, 3, true);
                // push { r3, lr }
                Recomp.NoteBlock(ctx, 34279732);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34279732);
                }
                // ldr r0, [r0, #4]
                ctx.R0 = Loads.Word(ctx.R0 + (uint)(4));
                // ldr r3, [pc, #432]
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34279740);
                // The literal read is costed through ReadWordCycles, but R3 receives the constant
                // directly; its odd bit 0 means a Thumb target.
                ctx.R3 = (uint)(0x020577D5);
                // bx r3
                uint t12sjq = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(t12sjq, (t12sjq & 1u) != 0u);
                if ((t12sjq & 0xFFFFFFFEu) != tailTarget) {
                    // Masked targets from 34279734 to 34279743 are inside this method and raise a
                    // jump error rather than being jumped to.
                    if ((t12sjq & 0xFFFFFFFEu) - 34279734u < 10u) {
                        throw Recomp.JumpError("FUN_020B1134", 34279736, t12sjq);
                    }
                    {
                        uint tailLink = ctx.R14;
                        Recomp.IndirectJump(ctx, t12sjq);
                        Recomp.TailJump(ctx, tailLink, tailTarget);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
