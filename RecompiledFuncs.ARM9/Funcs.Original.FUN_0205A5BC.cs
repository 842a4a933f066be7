/*
 * Emulates an ARM9 routine that fills three words at the address in R0: it writes a fixed constant
 * to the first and zero to the next two. It returns through R14 with R0 unchanged and R1 at zero.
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
        public static unsafe void FUN_0205A5BC(RecompContext ctx)
        {
            Recomp.NoteEntry(33924540u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // The fetch cost covers instructions in two blocks of code, so two FetchCycles results
            // are summed.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924512u, 2, true) + CPUTiming.FetchCycles(33924544u, 4, true);
            Recomp.NoteBlock(ctx, 33924540u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33924540u);
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33924552u);
            ctx.R1 = 34600512u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // Moving zero into R1 sets N false and Z true, and leaves C and V as they were.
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
                // Only targets from the base through base + 13 count as inside the routine and
                // throw; values below the base wrap and go to IndirectJump.
                if ((r & 0xFFFFFFFEu) - 33924542 < 14)
                {
                    throw Recomp.JumpError("FUN_0205A5BC", 33924550u, r);
                }
                uint num3 = ctx.R14;
                Recomp.IndirectJump(ctx, r);
                Recomp.TailJump(ctx, num3, num);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
