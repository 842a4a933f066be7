/*
 * Emulates a veneer whose BX PC at 0x037FEAD8 switches to ARM state at 0x037FEADC. The LDR PC
 * there reads PC as 0x037FEAE4, minus 4, and branches to the word at 0x037FEAE0.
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
        /// Address Range: 0x037FEAD8 - 0x037FEAE4
        /// </summary>
        public static void FUN_037FEAD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEAD8);
            uint r14 = ctx.R14 & ~1u;
            // A resume at 0x037FEADC goes directly to the load and skips the Thumb step's cycles.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEADC))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x037FEAD8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEAD8);
                /* 037fead8: bx pc */
                Scheduler.Cycles += 4;
            }
L_37FEADC:
            /* 037feadc: ldr pc, [pc, #-4] */
            Scheduler.Cycles += 4;
            uint _sel = Loads.Word(0x037FEAE0);
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, false);
            if ((_sel & ~1u) == r14)
                goto __return__;
            if ((_sel & ~1u) == 0x037FEADC)
                goto L_37FEADC;
            // Targets 0x037FEADA and 0x037FEADE, after bit 0 is cleared, lie inside the veneer
            // with no label and raise a jump error; anything outside goes through IndirectJump and
            // TailJump.
            if ((_sel & ~1u) - 0x037FEADAu < 6u)
                throw Recomp.JumpError("FUN_037FEAD8", 0x037FEADC, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
