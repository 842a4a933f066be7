/*
 * Does one pass of the loop tested in FUN_027F3F58, for index R5. The word at R4+0x1C plus 2 plus
 * R5 goes to FUN_027EB898, and its result is passed in R1, with R9+R5 in R0, to FUN_027EB86C. R5
 * is then incremented and the loop test runs again.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F3F38(RecompContext ctx)
        {
            NoteEntry(0x027F3F38);
            // Resuming after either call skips the work that comes before it.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F3F50)) goto resume_0x027F3F50;
                if (TakePendingResume(0x027F3F5C)) goto resume_0x027F3F5C;
            }
            Scheduler.Cycles += 18L;
            NoteBlock(ctx, 0x027F3F38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3F38);
            ctx.R0 = Loads.Word(ctx.R4 + 0x1C);
            ctx.R0 = ctx.R0 + 0x2;
            ctx.R0 = ctx.R0 + ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3F50;
            PushActiveCall(0x027F3F50);
            Funcs.FUN_027EB898(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x027F3F50)) { return; } }
        resume_0x027F3F50:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R9 + ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3F5C;
            PushActiveCall(0x027F3F5C);
            Funcs.FUN_027EB86C(ctx);
            PopActiveCall();
            if (IsUnwinding) { if (!TryResumeAt(0x027F3F5C)) { return; } }
        resume_0x027F3F5C:
            Scheduler.Cycles += 4L;
            ctx.R5 = ctx.R5 + 1;
            // Calling back into the test instead of returning means each pass nests one more C#
            // call until R5 reaches the limit.
            Funcs.FUN_027F3F58(ctx);
        }
    }
}
