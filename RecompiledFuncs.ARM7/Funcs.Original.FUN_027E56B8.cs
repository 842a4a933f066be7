/*
 * Tests the loop counter R7. If it is below 16 (signed), control goes to static_2_027E54E4 and
 * tail-jumps to the guest return address. Otherwise, if the word at SP is nonzero, R5's low
 * halfword is stored there; R0 is then set to 1 and FUN_027E56D0 finishes.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_027E56B8(RecompContext ctx) {
            Recomp.NoteEntry(0x027E56B8U);
            var  lr_entry = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027E56B8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027E56B8U);
            }
            // CMP R7, #16. With R7 = 15 the result is -1, N is set and V is clear, so the hand-off
            // is taken. With R7 = 16, Z is set and N is clear, so execution falls through to the
            // exit path.
            var      cmpLhs = ctx.R7;
            const uint cmpRhs = 16U;
            var      cmpResult = cmpLhs - cmpRhs;
            ctx.N = (int)cmpResult < (int)0;
            ctx.Z = cmpResult == 0U;
            ctx.C = cmpLhs     >= cmpRhs;
            ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < (int)0;
            uint returnAddress;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 22;
                returnAddress = ctx.R14;
                Funcs.static_2_027E54E4(ctx);
                Recomp.TailJump(ctx, returnAddress, lr_entry);
                return;
            }
            Scheduler.Cycles += 18;
            // The word at SP is treated as an address. When it is 0, the store and its 14 extra
            // cycles are skipped.
            ctx.R0 = Loads.Word(ctx.R13);
            var  ptrLhs = ctx.R0;
            uint ptrRhs = 0;
            var  ptrResult = ptrLhs - ptrRhs;
            ctx.N = (int)ptrResult < (int)0;
            ctx.Z = ptrResult     == 0;
            ctx.C = ptrLhs     >= ptrRhs;
            ctx.V = (int)((ptrLhs ^ ptrRhs) & (ptrLhs ^ ptrResult)) < (int)0;
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
            }
            ctx.R0 = 1;
            Funcs.FUN_027E56D0(ctx);
        }
    }
}
