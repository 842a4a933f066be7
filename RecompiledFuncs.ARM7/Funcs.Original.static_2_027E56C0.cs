/*
 * Enters just past FUN_027E56B8's loop test. It reads the pointer word at SP and, when that word
 * is nonzero, stores R5's low halfword through it. It then sets R0 = 1 and finishes in
 * FUN_027E56D0, which restores registers and returns.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void static_2_027E56C0(RecompContext ctx) {
            Recomp.NoteEntry(0x027E56C0U);
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x027E56C0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027E56C0U);
            }
            ctx.R0 = Loads.Word(ctx.R13);
            var  ptrLhs = ctx.R0;
            uint ptrRhs = 0;
            var  ptrResult = ptrLhs - ptrRhs;
            ctx.N = (int)ptrResult < 0;
            ctx.Z = ptrResult     == 0;
            ctx.C = ptrLhs >= ptrRhs;
            ctx.V = (int)((ptrLhs ^ ptrRhs) & (ptrLhs ^ ptrResult)) < 0;
            // The compare with 0 only sets the flags for this branch. A zero word at SP writes
            // nothing and adds none of the 14 extra cycles.
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
            }
            ctx.R0 = 1;
            Funcs.FUN_027E56D0(ctx);
        }
    }
}
