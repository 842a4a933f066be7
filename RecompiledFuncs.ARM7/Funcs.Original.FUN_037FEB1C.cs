/*
 * Emulates a Thumb stub that loads the word at 0x037FEB20 into R3 (PC reads as 0x037FEB20 and the
 * offset is 0) and branches to it with BX, so bit 0 of that word picks Thumb or ARM state.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Status: analyzable */
        /// <summary>
        /// Address Range: 0x037FEB1C - 0x037FEB24
        /// </summary>
        public static void FUN_037FEB1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEB1C);
            uint r14 = ctx.R14 & ~1u;
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FEB1C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FEB1C);
            /* 037feb1c: ldr r3, [pc, #0] */
            ctx.R3 = Loads.Word(0x037FEB20);
            /* 037feb1e: bx r3 */
            uint _sel = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, (_sel & 1) != 0);
            if ((_sel & ~1u) == r14)
                goto __return__;
            // After bit 0 is cleared, only 0x037FEB1E, the BX itself, falls in this range, and it
            // raises a jump error; the caller's return address goes to __return__, and other
            // targets go through IndirectJump and TailJump.
            if ((_sel & ~1u) - 0x037FEB1Eu < 2u)
                throw Recomp.JumpError("FUN_037FEB1C", 0x037FEB1E, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
