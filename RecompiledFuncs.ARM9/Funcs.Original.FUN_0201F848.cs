/*
 * Zeroes the three words at 0x0211EFFC, +4 and +8 that the neighbouring flag functions read and
 * write, writing +8 first, then +0, then +4.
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
        public static void FUN_0201F848(RecompContext ctx) {
            NoteEntry(0x0201F848);
            uint funcReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F840, 6, true);
            NoteBlock(ctx, 0x0201F848);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F848);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F854);
            ctx.R0 = ((uint)(0x0211EFFC));
            // Z ends set and N clear from the zero move; R1 is left 0 and R0 keeps the base
            // address.
            uint mov_result_92 = 0x0;
            ctx.N = ((int)(mov_result_92)) < 0;
            ctx.Z = mov_result_92 == 0;
            ctx.R1 = mov_result_92;
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            // Returns straight through LR, since no stack frame was pushed.
            uint loadValue = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                if (((loadValue & ~1u)) - (0x0201F84A) < 0xE) { // 0x0201f84a to 0x0201f858
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F848", 0x0201F852, loadValue);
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
