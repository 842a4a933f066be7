/*
 * Emulates an ARM9 routine that puts a fixed constant in the first word at R0 and zeroes the words
 * at R0 + 4 and R0 + 8. It then returns through R14 with R0 unchanged.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

#nullable disable
#pragma warning disable CA1416

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static unsafe void FUN_0205A5F8(RecompContext ctx)
        {
            Recomp.NoteEntry(33924600u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // Two FetchCycles results are added because the instructions span two fetch blocks.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924576u, 4, true) + CPUTiming.FetchCycles(33924608u, 2, true);
            Recomp.NoteBlock(ctx, 33924600u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33924600u);
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33924612u);
            ctx.R1 = 34581404u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // Loading zero into R1 clears N and sets Z and leaves C and V unchanged; R1 then
            // supplies both zero stores.
            uint num2 = 0u;
            ctx.N = (int)num2 < 0;
            ctx.Z = num2 == 0;
            ctx.R1 = num2;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 8, ctx.R1);
            uint r = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(r, (r & 1) != 0);
            if ((r & 0xFFFFFFFEu) != num)
            {
                // With unsigned wrap, only targets from the base through base + 13 throw
                // JumpError, and every other mismatched target is followed.
                if ((r & 0xFFFFFFFEu) - 33924602 < 14)
                {
                    throw Recomp.JumpError("FUN_0205A5F8", 33924610u, r);
                }
                uint num3 = ctx.R14;
                Recomp.IndirectJump(ctx, r);
                Recomp.TailJump(ctx, num3, num);
            }
            // The Thumb bit in CPSR is rewritten from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
