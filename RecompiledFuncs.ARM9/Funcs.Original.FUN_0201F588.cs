/*
 * Fills six words of the record addressed by R0 with two constants and returns through R14. Before
 * that it charges fetch cycles and lets the scheduler run any event that has come due. R1 and R2
 * are left holding 0 and 4096 for the caller.
 */
using LibRecomp;
using NTRModern.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0201f588
            public static void FUN_0201F588(RecompContext ctx)
            {
                // Initialises the record at R0: offsets 0, 20, 48 and 52 get 4096, and offsets 4
                // and 16 get 0. All other words keep their previous contents.
                NoteEntry(33682824u);
                // Return address with bit 0 cleared, taken at entry; the exit compares R14 against
                // it to tell a plain return from a redirected one.
                uint r14 = ctx.R14 & 4294967294u;
                Cycles += FetchCycles(33682816u, 6, false) + FetchCycles(33682848u, 3, false);
                NoteBlock(ctx, 33682824u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 33682824u);
                }

                ctx.R1 = 0;
                ctx.R2 = 4096;
                Write32(ctx.R0, ctx.R2);
                Write32(ctx.R0 + 4, ctx.R1);
                Write32(ctx.R0 + 16, ctx.R1);
                Write32(ctx.R0 + 20, ctx.R2);
                // FUN_0201F5AC skips scaling only when offsets 48 and 52 equal 4096. The 4096
                // stored here lets a freshly initialised record skip the multiply.
                Write32(ctx.R0 + 48, ctx.R2);
                Write32(ctx.R0 + 52, ctx.R2);
                {
                    uint r3 = ctx.R14;
                    Cycles += JumpCycles(r3, (r3 & 1) != 0);
                    if ((r3 & 4294967294u) != r14)
                    {
                        // Unsigned wraparound lets this single test cover entry+2 through
                        // entry+35. A target in that range raises JumpError, and any other target
                        // goes through IndirectJump and then TailJump.
                        if ((r3 & 4294967294u) - 33682826u < 34u)
                        {
                            throw JumpError("FUN_0201F588", 33682856u, r3);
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
