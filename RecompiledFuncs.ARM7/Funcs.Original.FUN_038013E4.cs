/*
 * Pushes r4–r7 and R14 (20 bytes), then lowers SP by a further 84 bytes, 104 in all. It hands
 * control to FUN_03801816 without popping anything, so that routine runs with this frame still on
 * the stack.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

unsafe public static partial class Funcs {
    public static partial class Original {
        // FUN_038013e4
        public static void FUN_038013E4(RecompContext ctx) {
        NoteEntry(0x038013e4);
        var return_addr = ctx.R14 & ~(uint) 0x1;

        Cycles += 6;
        NoteBlock(ctx, 0x038013e4);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x038013e4);
        // push {r4, r5, r6, r7, r14}
        {
            var src = ctx.R13;
            var addr = src - 20;
            Write32(addr, ctx.R4);
            Write32(addr + 4, ctx.R5);
            Write32(addr + 8, ctx.R6);
            Write32(addr + 12, ctx.R7);
            Write32(addr + 16, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(addr, 5);
            ctx.R13 = src - (5 * 4);
        }
        ctx.R13 = ctx.R13 - (84);
        Cycles += 4;
        // The R14 held at the time of the call is passed to TailJump together with the return
        // address saved on entry.
        var r14 = ctx.R14;
        Funcs.FUN_03801816(ctx);
        TailJump(ctx, r14, return_addr);
        }
    }
}
