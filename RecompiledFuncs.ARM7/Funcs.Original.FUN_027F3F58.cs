/*
 * Loop test for a pass over indexes, comparing the counter in R5 with the halfword limit at
 * R8+0xA. While R5 is below the limit, static_2_027F3F38 handles index R5, increments it and calls
 * back here. Once R5 reaches the limit, control moves on to FUN_027F3F8C.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F3F58(RecompContext ctx)
        {
            uint savedThumbLR = ctx.R14 & ~1u;
            NoteEntry(0x027F3F58);
            Scheduler.Cycles += 14L;
            NoteBlock(ctx, 0x027F3F58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3F58);
            ctx.R0 = Loads.Halfword(ctx.R8 + 0xA);
            {
                // Mirrors an ARM compare of R5 with R0: C is set when R5 >= R0 unsigned, so with a
                // limit of 3 the loop stops when R5 reaches 3.
                uint _a = ctx.R5, _b = ctx.R0, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0;
                ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                uint _savedLR = ctx.R14;
                Funcs.static_2_027F3F38(ctx);
                TailJump(ctx, _savedLR, savedThumbLR);
                return;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            {
                uint _savedLR = ctx.R14;
                Funcs.FUN_027F3F8C(ctx);
                TailJump(ctx, _savedLR, savedThumbLR);
                return;
            }
        }
    }
}
