/*
 * Takes a structure pointer in r1, clears bits 4 and 5 of the word at r1+0xC (mask 0x30, so 0x3F
 * becomes 0x0F), writes 0 to the word at r1+4, and returns 0 in r0. Nothing is pushed, so the
 * return goes straight through ctx.R14. A target equal to the caller's lr is a normal return, a
 * target inside the routine throws, and any other target is taken as an indirect tail jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ARM function @ 0x02007C4C
        /// </summary>
        public static void FUN_02007C4C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007C4C);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007C40, 7, true);
            Recomp.NoteBlock(ctx, 0x02007C4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007C4C);
            // ldr r3, [r1, #0xc]
            ctx.R3 = Loads.Word(ctx.R1 + 0xC);
            // mov r2, #0x30
            ctx.R2 = 0x30;
            // mov r0, #0
            ctx.R0 = 0;
            // bics r3, r3, r2
            {
                // bics updates only N and Z; C and V keep their previous values.
                uint res = ctx.R3 & ~ctx.R2;
                ctx.N = (res & 0x80000000U) != 0;
                ctx.Z = (res == 0);
                ctx.R3 = res;
            }
            // str r0, [r1, #4]
            Memory.Write32(ctx.R1 + 0x4, ctx.R0);
            // str r3, [r1, #0xc]
            Memory.Write32(ctx.R1 + 0xC, ctx.R3);
            uint tp = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tp, (tp & 1) != 0);
            if ((tp & ~1u) != lr)
            {
                if ((tp & ~1u) >= 0x02007C4E && (tp & ~1u) < 0x02007C5A) throw Recomp.JumpError("FUN_02007C4C", 0x02007C58, tp);
                var thunderbolt = ctx.R14;
                Recomp.IndirectJump(ctx, tp);
                /* tail */ Recomp.TailJump(ctx, thunderbolt, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }

    }
}
