/*
 * Returns to the caller through R14 after charging one instruction fetch and the jump cost to
 * Scheduler.Cycles and running any events that are due; it changes no general register of its own.
 * Bit 5 of CPSR, the Thumb state bit, is then copied from bit 0 of R14, so a return address ending
 * in 1 leaves Thumb state set.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

using LibRecomp;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02001650(RecompContext ctx)
            {
                NoteEntry(0x02001650u);
                uint return_pc = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02001640u, 1, true));
                NoteBlock(ctx, 0x02001650u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02001650u);
                {
                    uint r_old = ctx.R14;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(r_old, (r_old & 1u) != 0);
                    if ((r_old & 0xFFFFFFFEu) != return_pc)
                    {
                        uint link_for_tail = ctx.R14;
                        IndirectJump(ctx, r_old);
                        TailJump(ctx, link_for_tail, return_pc);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
