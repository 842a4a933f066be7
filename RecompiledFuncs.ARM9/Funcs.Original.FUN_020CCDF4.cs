/*
 * Sign-extends the low halfword of R0 into R1, sets R0 to the fixed address 35305304, and
 * tail-jumps to the fixed target 33691241 with R14 unchanged.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CCDF4(RecompContext ctx)
            {
                Recomp.NoteEntry(34393588);
                uint link = ctx.R14 & ~1u;
                Cycles += FetchCycles(34393568, 6, true);
                Recomp.NoteBlock(ctx, 34393588);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393588);
                // Adding zero leaves R1 equal to R0 and V false; V is the only value set here, and
                // the shift below sets N, Z and C.
                uint value = ctx.R0;
                uint operand = 0u;
                uint result = value + operand;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R1 = result;
                ctx.R1 = ctx.R1 << 16;
                Cycles += ReadWordCycles(34393600);
                ctx.R0 = 35305304;
                Cycles += ReadWordCycles(34393604);
                ctx.R3 = 33691241;
                // The arithmetic shift by 16 after the left shift keeps the low 16 bits
                // sign-extended, so R0 = 0x1234FFFE gives R1 = 0xFFFFFFFE, which is -2.
                uint shifted = (uint)((int)ctx.R1 >> 16);
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // Bit 15 of the left-shifted value is always zero, so C ends false.
                ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = shifted;
                uint target = ctx.R3;
                Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != link)
                {
                    // Targets in [34393590, 34393608) throw; any other target goes through
                    // IndirectJump and TailJump.
                    if (((target & ~1u) - 34393590) < 18) throw Recomp.JumpError("FUN_020CCDF4", 34393598, target);
                    uint linkTmp = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkTmp, link);
                }
                // This runs only when the target equals the return address, so Thumb state follows
                // bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

        }

    }
}
