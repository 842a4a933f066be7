/*
 * Stores 2 into the halfword at base+12 and returns through LR without a stack frame, after an
 * event check. If LR differs from its entry value, the same range test and jump handling as its
 * neighbours apply.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02058944(RecompContext ctx)
        {
            Recomp.NoteEntry(33917252);

            uint lr_2594 = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(33917248, 4, true);
            Recomp.NoteBlock(ctx, 0x02058944U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33917252);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33917260);
            ctx.R0 = 35215784;
            uint r1_5669 = 2;
            ctx.N = (int)r1_5669 < 0;
            ctx.Z = r1_5669 == 0;
            ctx.R1 = r1_5669;
            // Only the low 16 bits are written, and N and Z reflect the moved constant 2, so both
            // end false.
            Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
            uint v_5670 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v_5670, (v_5670 & 1) != 0);
            if ((v_5670 & ~1U) != lr_2594)
            {
                // The unsigned difference spans just the 0x0A bytes after entry+2; lower addresses
                // wrap around and pass on to the indirect jump.
                if ((v_5670 & ~1U) - 33917254 < 0x0A)
                {
                    throw Recomp.JumpError("FUN_02058944", 33917258U, v_5670);
                }

                uint r12_1893 = ctx.R14;
                Recomp.IndirectJump(ctx, v_5670);
                Recomp.TailJump(ctx, r12_1893, lr_2594);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
