/*
 * Runs the loop test at 0x027EEF80 as its own entry point, using the registers the table walk
 * keeps: R12 for the word leading to the structure pointer and R4 for the next index. While R4 is
 * below the count at +0x322, it hands off to static_2_027EEF60; otherwise it continues at
 * FUN_027EEFCC. Nothing is pushed or popped here, and R13 reaches the continuation unchanged.
 */
using System;
using static RecompiledFuncs.ARM7.Funcs;
using LibRecomp;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EEF80(RecompContext ctx)
        {
            NoteEntry(0x027EEF80);
            uint fillAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 24;
            NoteBlock(ctx, 0x027EEF80);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEF80);
            }
            ctx.R1 = Word(ctx.R12);
            ctx.R1 = ctx.R1 + 0x00000300;
            ctx.R1 = Halfword(ctx.R1 + 0x00000022u);
            {
                uint __lhs = ctx.R4;
                uint __rhs = ctx.R1;
                uint __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __diff))) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                // R14 is captured before the hand-off so that TailJump receives the return address
                // as it was on entry.
                uint _loopRet = ctx.R14;
                Funcs.static_2_027EEF60(ctx);
                TailJump(ctx, _loopRet, fillAddress);
                return;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            uint _ret = ctx.R14;
            Funcs.FUN_027EEFCC(ctx);
            TailJump(ctx, _ret, fillAddress);
        }
    }
}
