/*
 * Emulates a veneer in which BX PC at 0x037FEAC0 changes to ARM state at 0x037FEAC4. There, LDR PC
 * reads PC as 0x037FEACC, subtracts 4, and jumps to the word at 0x037FEAC8.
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
        /// Address Range: 0x037FEAC0 - 0x037FEACC
        /// </summary>
        public static void FUN_037FEAC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEAC0);
            uint r14 = ctx.R14 & ~1u;
            // If a resume names 0x037FEAC4, the Thumb entry block and its cycle charges are
            // skipped.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEAC4))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x037FEAC0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEAC0);
                /* 037feac0: bx pc */
                Scheduler.Cycles += 4;
            }
L_37FEAC4:
            /* 037feac4: ldr pc, [pc, #-4] */
            Scheduler.Cycles += 4;
            uint _sel = Loads.Word(0x037FEAC8);
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, false);
            if ((_sel & ~1u) == r14)
                goto __return__;
            if ((_sel & ~1u) == 0x037FEAC4)
                goto L_37FEAC4;
            // Even targets 0x037FEAC2 and 0x037FEAC6 fall in this range with no label and raise a
            // jump error; the caller's return address goes to __return__, which restores the Thumb
            // bit from R14.
            if ((_sel & ~1u) - 0x037FEAC2u < 6u)
                throw Recomp.JumpError("FUN_037FEAC0", 0x037FEAC4, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
