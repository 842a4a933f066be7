/*
 * Jumps through the word read from 41827652u, with R12 holding the target. If the target equals
 * ra, the function only sets Thumb state from R14 and returns. A target in 41827646..41827651
 * throws, and any other goes through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3D3C(RecompContext ctx) {
            Recomp.NoteEntry(41827644u);
            uint ra = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 41827644u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827644u);
            }
            ctx.R12 = Loads.Word(41827652u);
            uint newPC = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            if ((newPC & 0xFFFFFFFE) != ra) {
                if ((newPC & 0xFFFFFFFE) - 41827646u < 6u)
                    throw Recomp.JumpError("FUN_027E3D3C", 41827648u, newPC);
                uint addr = ctx.R14;
                Recomp.IndirectJump(ctx, newPC);  // indirect
                Recomp.TailJump(ctx, addr, ra);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
