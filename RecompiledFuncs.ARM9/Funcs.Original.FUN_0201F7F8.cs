/*
 * Clears the bits of R0 in the word at 0x0211EFFC and returns the new word in R0, without touching
 * the stack or calling anything.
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
        public static void FUN_0201F7F8(RecompContext ctx) {
            NoteEntry(0x0201F7F8);
            uint funcReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7E0, 4, true) + CPUTiming.FetchCycles(0x0201F800, 2, true);
            NoteBlock(ctx, 0x0201F7F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F7F8);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F804);
            ctx.R1 = ((uint)(0x0211EFFC));
            // For example, word 0xF with R0 = 0x3 stores 0xC, and 0xC is also left in R0; a zero
            // R0 leaves the word unchanged.
            ctx.R0 = (uint)(~(ctx.R0));
            ctx.R2 = (uint)(Loads.Word(ctx.R1));
            uint and_result_33 = (uint)(ctx.R0 & ctx.R2);
            ctx.N = ((int)(and_result_33)) < 0;
            ctx.Z = and_result_33 == 0;
            ctx.R0 = and_result_33;
            Memory.Write32(ctx.R1, ctx.R0);
            // Returns through LR directly, since no frame was pushed; an LR other than the entry
            // value inside 0x0201F7FA to 0x0201F808 throws JumpError.
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                if (((loadValue & ~1u)) - (0x0201F7FA) < 0xE) { // 0x0201f7fa to 0x0201f808
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F7F8", 0x0201F802, loadValue);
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
