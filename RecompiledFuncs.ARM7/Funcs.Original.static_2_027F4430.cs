/*
 * Calls FUN_027EC990 with R1 = 0 and R0 as passed in, then sets R9 = 14, R8 = 2 and R7 = 1 and
 * tail-branches to FUN_027F45AC. static_2_027F4350 reaches it with R0 = R6 when its incoming R0
 * was not 3.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;

// Function at 0x027F4430. Size = 0x34
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F4430(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F4430);
            uint return_target = ctx.R14 & ~1u;
            
            // Resuming at 0x027F4438 skips the call, so only the register setup and the tail
            // branch run.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027F4438))
            {
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x027F4430);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027F4430);
            // mov r1, #0
            ctx.R1 = (uint)(0);
            // bl 0x027ec990
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F4438;
            Recomp.PushActiveCall(0x027F4438);
            Funcs.FUN_027EC990(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F4438)) return;
            }
            Scheduler.Cycles += 16L;
            // mov r9, #14
            ctx.R9 = (uint)(14);
            // mov r8, #2
            ctx.R8 = (uint)(2);
            // mov r7, #1
            ctx.R7 = (uint)(1);
            // b 0x027f45ac
            Scheduler.Cycles += 22L;
            // R14 is captured before FUN_027F45AC runs and is passed to TailJump together with
            // return_target.
            uint _call_target_11690 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            Recomp.TailJump(ctx, _call_target_11690, return_target);
        }
    }
}
