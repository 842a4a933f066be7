/*
 * Sets the halfword at R1+2 to 1 and replaces R0 with the halfword stored at R0+16. It then
 * tail-jumps, with R2 = 1, to the address in the word at 0x027EEE80, or just returns when that
 * address equals the return address in R14.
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
        public static void FUN_027EEE6C(RecompContext ctx)
        {
            NoteEntry(0x027EEE6C);
            uint fillAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += 38;
            NoteBlock(ctx, 0x027EEE6C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x027EEE6C);
            }
            ctx.R2 = 0x00000001;
            Write16(ctx.R1 + 0x00000002u, (ushort)ctx.R2);
            // R0 is used as a pointer here and replaced by the zero-extended 16-bit value at
            // offset 16.
            ctx.R0 = Halfword(ctx.R0 + 0x00000010u);
            ctx.R12 = Word(0x027EEE80);
            uint target = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != fillAddress)
            {
                if ((target & ~1u) >= 0x027EEE6Eu && (target & ~1u) < 0x027EEE80u)
                    throw JumpError("FUN_027EEE6C", 0x027EEE7Cu, target);
                uint _ret = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, _ret, fillAddress);
            }
            // Bit 5 of CPSR takes bit 0 of R14, so the caller resumes in the state that its return
            // address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
