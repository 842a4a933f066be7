/*
 * Places 0 in R0, clearing N and setting Z, and returns through R14 once fetch cycles are charged
 * and due events are handled.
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
            // 0201f6fc
            public static void FUN_0201F6FC(RecompContext ctx)
            {
                NoteEntry(33683196u);
                // R14 with bit 0 masked, kept so the exit can tell whether the link register still
                // points back to the caller.
                uint r14 = ctx.R14 & 4294967294u;
                Cycles += FetchCycles(33683168u, 2, true);
                NoteBlock(ctx, 33683196u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 33683196u);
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
                        // Here only entry+2 and entry+3 lie inside the guarded range, and a
                        // redirected return there raises JumpError. Any other address is handed to
                        // IndirectJump and then TailJump.
                        if ((r3 & 4294967294u) - 33683198u < 2u)
                        {
                            throw JumpError("FUN_0201F6FC", 33683198u, r3);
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
