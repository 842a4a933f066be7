/*
 * Passes R9 to FUN_027E2948 as its argument in R0. It then continues into static_2_027E185C and
 * finishes with Recomp.TailJump toward the R14 value read just before that jump, so this routine
 * produces no result of its own.
 */
using LibRecomp;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E2910(RecompContext ctx)
        {
            const uint RA = 0x027E2910;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            // When a suspended call chain is being rebuilt, control skips to the point just after
            // the FUN_027E2948 call instead of running that call again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E2918)) goto resume_27E2918;
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x027E2910);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E2910);
            }
            ctx.R0 = ctx.R9;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027E2918;
            Recomp.PushActiveCall(0x027E2918);
            Funcs.FUN_027E2948(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2918)) return;
        resume_27E2918:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            // R14 is read before static_2_027E185C runs, because that routine may change it; this
            // saved value and CF go to Recomp.TailJump.
            var _Rnpc = ctx.R14;
            Funcs.static_2_027E185C(ctx);
            Recomp.TailJump(ctx, _Rnpc, CF);
        }
    }
}
