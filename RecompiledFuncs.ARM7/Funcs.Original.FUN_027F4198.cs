/*
 * Runs one guest block: it charges cycles, calls FUN_027EC990 with R14 set to 0x027F419C, then
 * branches to FUN_027F45AC and hands control back through TailJump.
 */
using LibRecomp;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x027F4198: BL 0x027ec990
        /// </summary>
        public static void FUN_027F4198(RecompContext ctx)
        {
            NoteEntry(0x027F4198);
            uint __retTarget = ctx.R14 & ~1u;
            // A pending resume at 0x027F419C skips the block prologue and the call, so execution
            // continues after the call.
            if (!HasPendingResume || !TakePendingResume(0x027F419C))
            {
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x027F4198);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F4198);

            // 0x027F4198: BL 0x027ec990
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F419C;
            PushActiveCall(0x027F419C);
            Funcs.FUN_027EC990(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F419C)) return;

            }

            Scheduler.Cycles += 4;

            // 0x027F419C: B 0x027f45ac
            Scheduler.Cycles += 22;
            // R14 is captured before the branch so TailJump can compare it with the caller's
            // return target.
            uint r14_4198 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            TailJump(ctx, r14_4198, __retTarget);
            return;
        }
    }
}
