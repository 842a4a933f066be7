/*
 * Stores R1 as a full word into entry R0 of the same 36-byte table FUN_0201F858 writes, at the
 * field 4 bytes past that function's, with base 0x0211F47C.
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
        public static void FUN_0201F86C(RecompContext ctx) {
            NoteEntry(0x0201F86C);
            uint funcReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F860, 5, true);
            NoteBlock(ctx, 0x0201F86C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F86C);
            }
            ctx.R2 = 0x24;
            // R0 = 1 gives offset 0x24, so the word lands at 0x0211F47C + 0x24 = 0x0211F4A0; N and
            // Z come from the product.
            uint mul_result_142 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = mul_result_142;
            ctx.N = ((int)(mul_result_142)) < 0;
            ctx.Z = mul_result_142 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F878);
            ctx.R0 = ((uint)(0x0211F47C));
            Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            // Leaf exit through LR, with the Thumb bit of LR copied into CPSR on a normal return.
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                if (((loadValue & ~1u)) - (0x0201F86E) < 0xE) { // 0x0201f86e to 0x0201f87c
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F86C", 0x0201F874, loadValue);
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
