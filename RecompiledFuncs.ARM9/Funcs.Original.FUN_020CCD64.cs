/*
 * Puts the fixed target 34392009 in R3 and jumps there, leaving R0 to R2, R13 and R14 unchanged so
 * the target gets this routine's arguments and return address.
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
            public static void FUN_020CCD64(RecompContext ctx)
            {
                Recomp.NoteEntry(34393444);
                uint link = ctx.R14 & ~1u;
                Cycles += FetchCycles(34393440, 2, true);
                Recomp.NoteBlock(ctx, 34393444);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393444);
                Cycles += ReadWordCycles(34393448);
                ctx.R3 = 34392009;
                uint target = ctx.R3;
                // The target's low bit is 1, so the jump is charged as a Thumb jump.
                Cycles += JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != link)
                {
                    // Only targets in [34393446, 34393452) throw, because the unsigned wrap
                    // rejects anything below the start.
                    if (((target & ~1u) - 34393446) < 6) throw Recomp.JumpError("FUN_020CCD64", 34393446, target);
                    uint linkTmp = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, linkTmp, link);
                }
                // This line runs only when the target equals the return address, so Thumb state
                // follows bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }

        }

    }
}
