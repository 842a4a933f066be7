/*
 * Reads the halfword at 34574892 + 2 × R0 into R0 and tail-jumps to the fixed target 34392665,
 * with R14 unchanged.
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
            public static void FUN_020CCDE0(RecompContext ctx)
            {
                Recomp.NoteEntry(34393568);
                uint link = ctx.R14 & ~1u;
                Cycles += FetchCycles(34393568, 5, true);
                Recomp.NoteBlock(ctx, 34393568);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393568);
                // R1 gets R0 × 2, N and Z are set from R1, and C gets the bit shifted out, which
                // is bit 31 of R0; for R0 = 7, R1 is 14 and the read is at 34574906.
                uint shifted = ctx.R0 << 1;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R0 & 0x80000000) != 0;
                ctx.R1 = shifted;
                Cycles += ReadWordCycles(34393580);
                ctx.R0 = 34574892;
                Cycles += ReadWordCycles(34393584);
                ctx.R3 = 34392665;
                ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
                uint target = ctx.R3;
                Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != link)
                {
                    // Targets in [34393570, 34393588) throw, because the unsigned subtraction
                    // rejects anything below the start.
                    if (((target & ~1u) - 34393570) < 18) throw Recomp.JumpError("FUN_020CCDE0", 34393576, target);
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
