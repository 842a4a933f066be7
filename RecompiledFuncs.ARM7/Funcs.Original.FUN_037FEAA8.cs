/*
 * Emulates a Thumb-to-ARM veneer. BX PC at 0x037FEAA8 switches to ARM state at 0x037FEAAC, and
 * that LDR PC reads PC as 0x037FEAB4 and subtracts 4, so it jumps to the word stored at
 * 0x037FEAB0.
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
        /// Address Range: 0x037FEAA8 - 0x037FEAB4
        /// </summary>
        public static void FUN_037FEAA8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEAA8);
            uint r14 = ctx.R14 & ~1u;
            // A resume aimed at the ARM instruction skips the Thumb entry step and its cycle
            // charges.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEAAC))
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x037FEAA8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037FEAA8);
                /* 037feaa8: bx pc */
                Scheduler.Cycles += 4;
            }
L_37FEAAC:
            /* 037feaac: ldr pc, [pc, #-4] */
            Scheduler.Cycles += 4;
            uint _sel = Loads.Word(0x037FEAB0);
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, false);
            if ((_sel & ~1u) == r14)
                goto __return__;
            if ((_sel & ~1u) == 0x037FEAAC)
                goto L_37FEAAC;
            // After bit 0 is cleared, the only unhandled in-range targets are 0x037FEAAA and
            // 0x037FEAAE, and both raise a jump error; __return__ takes the Thumb bit from bit 0
            // of R14.
            if ((_sel & ~1u) - 0x037FEAAAu < 6u)
                throw Recomp.JumpError("FUN_037FEAA8", 0x037FEAAC, _sel);
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
