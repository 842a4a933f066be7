/*
 * Returns the word at offset 0x5c of the object in R0, which is the slot FUN_020C499C writes its
 * second argument to. The routine touches no stack and calls nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c4998
        /// </summary>
        public static void FUN_020C4998(RecompContext ctx)
        {
            NoteEntry(0x020c4998);
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // 020C4998:       ldr r0, [r0, #0x5c]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 2, true);
            NoteBlock(ctx, 0x020c4998);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c4998);
            }

            ctx.R0 = Loads.Word(ctx.R0 + 0x5c);
            // 020C499A:       bx r14
            {
                uint _b = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
                if ((_b & ~1U) != R14)
                {
                    // Only a return to 0x020c499a or 0x020c499b, this routine's own bx, throws
                    // JumpError; every other unexpected address goes through IndirectJump and
                    // TailJump.
                    if ((_b & ~1U) - 0x020c499a < 2)
                    {
                        throw JumpError("FUN_020C4998", 0x020c499a, _b);
                    }

                    uint recomp_jret = ctx.R14;
                    IndirectJump(ctx, _b);
                    TailJump(ctx, recomp_jret, R14);
                }
            }

            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((ctx.R14 & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
