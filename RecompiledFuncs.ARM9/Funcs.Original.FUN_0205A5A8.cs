/*
 * Emulates an ARM9 routine that saves R4 and the return address and keeps the incoming R0 in R4.
 * It calls FUN_0205A5CC with R0 still holding that value, then calls FUN_0205799C with R4. Finally
 * it returns the same value in R0, restores R4 and leaves through the popped return address.
 * resumeStage lets a pending resume re-enter after either call without repeating the work already
 * done.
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
        public static unsafe void FUN_0205A5A8(RecompContext ctx)
        {
            Recomp.NoteEntry(33924520u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // Stage 1 means the first call has finished and stage 2 means both have; each stage is
            // matched against the address just after its call.
            int resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33924528u))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(33924534u))
                {
                    resumeStage = 2;
                }
            }
            // The prologue and the event check belong to the first stage, so a resume past it
            // skips them.
            if (resumeStage < 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924512u, 4, true);
                Recomp.NoteBlock(ctx, 33924520u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33924520u);
                }
                uint r = ctx.R13;
                uint num2 = r - 8;
                NTRModern.ARM9.Memory.Write32(num2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num2 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
                // R13 now points at the saved R4, with the saved return address one word above it.
                ctx.R13 = r - 8;
                uint r2 = ctx.R0;
                uint rhs = 0u;
                // Only R4 takes the sum; R0 is left unchanged and serves as the argument to
                // FUN_0205A5CC. C and V end false because zero is added.
                uint num3 = r2 + rhs;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.C = num3 < r2;
                ctx.V = (int)(((r2 ^ num3) & (rhs ^ num3)) & 0x80000000u) != 0;
                ctx.R4 = num3;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33924556u, true);
                // Link value with bit 0 set, one past the call site that PushActiveCall records.
                ctx.R14 = 33924529u;
                Recomp.PushActiveCall(33924528u);
                Funcs.FUN_0205A5CC(ctx);
                Recomp.PopActiveCall();
                // If an unwind does not resume here, the routine returns early with its frame
                // still on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924528u))
                {
                    return;
                }
            }
            if (resumeStage < 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924512u, 3, true);
                uint r3 = ctx.R4;
                uint rhs2 = 0u;
                uint num4 = r3 + rhs2;
                ctx.N = (int)num4 < 0;
                ctx.Z = num4 == 0;
                ctx.C = num4 < r3;
                ctx.V = (int)(((r3 ^ num4) & (rhs2 ^ num4)) & 0x80000000u) != 0;
                // FUN_0205A5CC may change R0, so the kept value is copied back from R4 before the
                // second call.
                ctx.R0 = num4;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
                ctx.R14 = 33924535u;
                Recomp.PushActiveCall(33924534u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924534u))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33924512u, 2, true);
            uint r4 = ctx.R4;
            uint rhs3 = 0u;
            uint num5 = r4 + rhs3;
            ctx.N = (int)num5 < 0;
            ctx.Z = num5 == 0;
            ctx.C = num5 < r4;
            ctx.V = (int)(((r4 ^ num5) & (rhs3 ^ num5)) & 0x80000000u) != 0;
            // The return value in R0 is the incoming pointer kept in R4.
            ctx.R0 = num5;
            uint r5 = ctx.R13;
            uint num6 = r5;
            // Reads back R4 and the return address in push order and raises R13 by 8.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(num6);
            uint num7 = NTRModern.ARM9.Memory.Read32(num6 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num6, 2, false);
            ctx.R13 = r5 + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1) != 0);
            if ((num7 & 0xFFFFFFFEu) != num)
            {
                // Targets from the base through base + 15 are inside this routine and throw, while
                // wrapped values from addresses below the base are passed on to IndirectJump.
                if ((num7 & 0xFFFFFFFEu) - 33924522 < 16)
                {
                    throw Recomp.JumpError("FUN_0205A5A8", 33924536u, num7);
                }
                uint num8 = ctx.R14;
                Recomp.IndirectJump(ctx, num7);
                Recomp.TailJump(ctx, num8, num);
            }
            // Clears CPSR bit 5, the Thumb bit, then sets it from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num7 & 1) << 5), 255);
        }
    }
}
