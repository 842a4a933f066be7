/*
 * Returns 0 in R0 with N cleared and Z set, after charging fetch cycles and running any due
 * scheduler events.
 */
using LibRecomp;
using NTRModern.ARM9;
using System.Runtime;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0201f6f0
            public static void FUN_0201F6F0(RecompContext ctx)
            {
                NoteEntry(33683184u);
                // Bit 0 is masked off here so that the exit comparison matches the link register
                // regardless of its instruction-set bit.
                uint r14 = ctx.R14 & 4294967294u;
                Cycles += FetchCycles(33683168u, 2, true);
                NoteBlock(ctx, 33683184u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 33683184u);
                }

                uint r0 = 0;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.R0 = r0;
                {
                    uint r3 = ctx.R14;
                    Cycles += JumpCycles(r3, (r3 & 1) != 0);
                    if ((r3 & 4294967294u) != r14)
                    {
                        // Only entry+2 and entry+3 count as inside this function and raise
                        // JumpError. Any other redirected target goes through IndirectJump and
                        // then TailJump.
                        if ((r3 & 4294967294u) - 33683186u < 2u)
                        {
                            throw JumpError("FUN_0201F6F0", 33683186u, r3);
                        }

                        uint dest = ctx.R14;
                        IndirectJump(ctx, r3);
                        TailJump(ctx, dest, r14);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | ((ctx.R14 & 1) << 5), 255);
                return;
            }
        }
    }
}
