/*
 * Tail-jumps to the code at 0x2002E54 in Thumb state. Before the jump it sets R1 to 0x2FFFFE0 and
 * R2 to the Thumb-tagged entry of FUN_02002EE0, with R0 passed through unchanged.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
using RecompiledFuncs.ARM9;
using RecompiledFuncs;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002ECC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002ECC);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002EC0, 4, true);
            Recomp.NoteBlock(ctx, 0x2002ECC);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002ECC); }
            Cycles += ReadWordCycles(0x2002ED4);
            ctx.R1 = 0x2FFFFE0;
            Cycles += ReadWordCycles(0x2002ED8);
            // 0x2002EE1 is FUN_02002EE0's entry with bit 0 set, so a branch through R2 enters it
            // in Thumb state.
            ctx.R2 = 0x2002EE1;
            Cycles += ReadWordCycles(0x2002EDC);
            ctx.R3 = 0x2002E55;
            // 0x2002E55 has bit 0 set, so the jump is costed as a Thumb-state branch to 0x2002E54.
            Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~1U) != ret_lr)
            {
                // Targets from 0x2002ECE through 0x2002EDF lie inside this function and raise an
                // error. Everything else, including 0x2002E54, goes through IndirectJump.
                if (((ctx.R3 & ~1U) - 0x2002ECE) < 0x12)
                {
                    throw Recomp.JumpError("FUN_02002ECC", 0x2002ED2, ctx.R3);
                }
                var ret_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, ret_lr2, ret_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
