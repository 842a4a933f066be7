/*
 * Tail-jumps to the code at 0x2002E00, entering it in Thumb state. Before the jump it sets R1 to
 * 0x2FFFFE0 and R2 to the Thumb-tagged entry of FUN_02002EF4. R0 is passed through untouched from
 * the caller.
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
        public static void FUN_02002EB8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002EB8);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002EA0, 4, true);
            Recomp.NoteBlock(ctx, 0x2002EB8);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002EB8); }
            Cycles += ReadWordCycles(0x2002EC0);
            ctx.R1 = 0x2FFFFE0;
            Cycles += ReadWordCycles(0x2002EC4);
            // 0x2002EF5 is FUN_02002EF4's entry address with bit 0 set, so a branch through R2
            // lands there in Thumb state.
            ctx.R2 = 0x2002EF5;
            Cycles += ReadWordCycles(0x2002EC8);
            ctx.R3 = 0x2002E01;
            // Bit 0 of 0x2002E01 is set, so the jump is costed as a Thumb-state branch to
            // 0x2002E00.
            Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~1U) != ret_lr)
            {
                // Catches only targets from 0x2002EBA through 0x2002ECB, inside this function.
                // 0x2002E00 is below that range, so it goes to IndirectJump.
                if (((ctx.R3 & ~1U) - 0x2002EBA) < 0x12)
                {
                    throw Recomp.JumpError("FUN_02002EB8", 0x2002EBE, ctx.R3);
                }
                var ret_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, ret_lr2, ret_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
