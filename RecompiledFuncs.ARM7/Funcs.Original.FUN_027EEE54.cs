/*
 * Sets the halfword at R1+2 to 1, advances R0 by 16 and sets R2 to 1, then tail-jumps to the
 * address held in the word at 0x027EEE68. If that address equals the return address in R14, it
 * returns straight to the caller instead. Scheduler events that are due are serviced before any
 * register changes.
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
        public static void FUN_027EEE54(RecompContext ctx)
        {
            NoteEntry(0x027EEE54);
            // This is the return address with the state bit cleared; a jump that lands here is
            // treated as a plain return.
            uint fillAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 36;
            NoteBlock(ctx, 0x027EEE54);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEE54);
            }
            ctx.R12 = Word(0x027EEE68);
            ctx.R2 = 0x00000001;
            ctx.R0 = ctx.R0 + 0x00000010;
            Write16(ctx.R1 + 0x00000002u, (ushort)ctx.R2);
            uint target = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != fillAddress)
            {
                // Targets inside this routine's own body cannot be entered here, so they raise
                // JumpError.
                if ((target & ~1u) >= 0x027EEE56u && (target & ~1u) < 0x027EEE68u)
                    throw JumpError("FUN_027EEE54", 0x027EEE64u, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
