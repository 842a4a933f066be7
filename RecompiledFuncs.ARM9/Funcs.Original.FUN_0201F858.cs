/*
 * Stores the low 16 bits of R1, zero-extended to a 32-bit word, into entry R0 of a table of
 * 36-byte records starting at 0x0211F478.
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
        public static void FUN_0201F858(RecompContext ctx) {
            NoteEntry(0x0201F858);
            uint funcReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F840, 4, true) + CPUTiming.FetchCycles(0x0201F860, 3, true);
            NoteBlock(ctx, 0x0201F858);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F858);
            }
            // Shifting left and then right by 16 keeps only the low halfword of R1, so 0x12345
            // becomes 0x2345.
            ctx.R1 = ctx.R1 << 16;
            uint lsr_result = ctx.R1 >> 16;
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R2 = lsr_result;
            ctx.R1 = 0x24;
            // The entry offset is R0 * 0x24, a plain uint multiply: R0 = 2 writes to 0x0211F478 +
            // 0x48 = 0x0211F4C0.
            uint mul_result = (uint)(ctx.R0 * ctx.R1);
            ctx.R1 = mul_result;
            ctx.N = ((int)(mul_result)) < 0;
            ctx.Z = mul_result == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F868);
            ctx.R0 = ((uint)(0x0211F478));
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            // Leaf exit through LR; an LR that moved inside 0x0201F85A to 0x0201F86C throws
            // JumpError.
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                if (((loadValue & ~1u)) - (0x0201F85A) < 0x12) { // 0x0201f85a to 0x0201f86c
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F858", 0x0201F864, loadValue);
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
