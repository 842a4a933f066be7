/*
 * Marks the halfword at R1+2 with 1, loads R0 from the halfword at R0+16 and sets R2 to 1. It then
 * tail-jumps to the address stored in the word at 0x027EEE98; if that address matches the return
 * address in R14, the routine simply returns.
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
        public static void FUN_027EEE84(RecompContext ctx)
        {
            NoteEntry(0x027EEE84);
            uint fillAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 38;
            NoteBlock(ctx, 0x027EEE84);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEE84);
            }
            ctx.R2 = 0x00000001;
            Write16(ctx.R1 + 0x00000002u, (ushort)ctx.R2);
            ctx.R0 = Halfword(ctx.R0 + 0x00000010u);
            ctx.R12 = Word(0x027EEE98);
            uint target = ctx.R12;
            // JumpCycles is charged before the target is compared, so a direct return costs the
            // same as a real jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != fillAddress)
            {
                // Targets inside this routine's body raise JumpError.
                if ((target & ~1u) >= 0x027EEE86u && (target & ~1u) < 0x027EEE98u)
                    throw JumpError("FUN_027EEE84", 0x027EEE94u, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
