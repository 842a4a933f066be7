/*
 * Clears bit R0 of the word at 0x0211EFFC+4, the word FUN_0201F808 searches and sets, and returns
 * the new word in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F834(RecompContext ctx) {
            NoteEntry(0x0201F834);
            uint funcReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F820, 6, true) + CPUTiming.FetchCycles(0x0201F840, 2, true);
            NoteBlock(ctx, 0x0201F834);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F834);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F844);
            ctx.R1 = ((uint)(0x0211EFFC));
            ctx.R2 = 0x1;
            // Only the low byte of R0 is used as the shift amount, and C takes the carry that
            // LSLCarry reports.
            uint lsl_result = (uint)(LSL(ctx.R2, ctx.R0 & 0xFF));
            ctx.C = LSLCarry(ctx.R2, ctx.R0 & 0xFF, ctx.C);
            ctx.R2 = lsl_result;
            ctx.R3 = (uint)(Loads.Word(ctx.R1 + 0x4));
            // Inverts the single-bit mask and ANDs it in: R0 = 3 gives mask 0x8, and word 0x0F
            // becomes 0x07.
            ctx.R0 = (uint)(~(ctx.R2));
            uint and_result_57 = (uint)(ctx.R0 & ctx.R3);
            ctx.N = ((int)(and_result_57)) < 0;
            ctx.Z = and_result_57 == 0;
            ctx.R0 = and_result_57;
            Memory.Write32(ctx.R1 + 0x4, ctx.R0);
            // Leaf exit through LR; an LR that moved inside 0x0201F836 to 0x0201F848 throws
            // JumpError.
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                if (((loadValue & ~1u)) - (0x0201F836) < 0x12) { // 0x0201f836 to 0x0201f848
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F834", 0x0201F842, loadValue);
                }
                uint returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue);
                TailJump(ctx, returnAddress, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
