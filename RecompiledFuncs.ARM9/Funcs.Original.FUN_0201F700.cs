/*
 * Returns all bits set in R0, which is -1 when read as signed, with N set and Z clear, after
 * charging fetch cycles and servicing due events.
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
            // 0201f700
            public static void FUN_0201F700(RecompContext ctx)
            {
                NoteEntry(33683200u);
                uint r14 = ctx.R14 & 4294967294u;
                Cycles += FetchCycles(33683200u, 3, true);
                NoteBlock(ctx, 33683200u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 33683200u);
                }

                ctx.R0 = 0;
                // N and Z are computed from the inverted value, so the caller gets N set and Z
                // clear alongside R0.
                uint r0 = ~ctx.R0;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                ctx.R0 = r0;
                {
                    uint r3 = ctx.R14;
                    Cycles += JumpCycles(r3, (r3 & 1) != 0);
                    if ((r3 & 4294967294u) != r14)
                    {
                        // The guarded range is entry+2 through entry+5, that is 33683202 to
                        // 33683205. A redirected return there raises JumpError; elsewhere
                        // IndirectJump and then TailJump handle it.
                        if ((r3 & 4294967294u) - 33683202u < 4u)
                        {
                            throw JumpError("FUN_0201F700", 33683204u, r3);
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
