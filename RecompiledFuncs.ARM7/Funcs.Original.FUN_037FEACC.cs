/*
 * Emulates a veneer: BX PC at 0x037FEACC moves into ARM state at 0x037FEAD0. That LDR PC reads PC
 * as 0x037FEAD8, so subtracting 4 fetches its target from 0x037FEAD4.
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
        /// Address Range: 0x037FEACC - 0x037FEAD8
        /// </summary>
        public static void FUN_037FEACC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEACC);
            uint r14 = ctx.R14 & ~1u;
            // A resume at 0x037FEAD0 enters at the load and does not charge the Thumb step.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEAD0))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x037FEACC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEACC);
                /* 037feacc: bx pc */
                Scheduler.Cycles += 4;
            }
L_37FEAD0:
            /* 037fead0: ldr pc, [pc, #-4] */
            Scheduler.Cycles += 4;
            uint _sel = Loads.Word(0x037FEAD4);
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, false);
            if ((_sel & ~1u) == r14)
                goto __return__;
            if ((_sel & ~1u) == 0x037FEAD0)
                goto L_37FEAD0;
            // After bit 0 is cleared, 0x037FEACE and 0x037FEAD2 are the in-range targets without a
            // label, and either one throws; a target of 0x037FEAD0 repeats the load instead.
            if ((_sel & ~1u) - 0x037FEACEu < 6u)
                throw Recomp.JumpError("FUN_037FEACC", 0x037FEAD0, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
