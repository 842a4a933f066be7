/*
 * Calls FUN_037FCCA0 with the word at 0x027E27F0 plus 0x58 in R0, R9 in R1 and 1 in R2. It then
 * continues into static_2_027E185C as a tail call, the same ending FUN_027E2910 uses.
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
        public static void static_2_027E291C(RecompContext ctx)
        {
            const uint RA = 0x027E291C;
            Recomp.NoteEntry(RA);
            var CF = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A rebuilt call chain re-enters right after the FUN_037FCCA0 call instead of
                // repeating it.
                if (Recomp.TakePendingResume(0x027E2930)) goto resume_27E2930;
            }
            Scheduler.Cycles += 22L;
            Recomp.NoteBlock(ctx, 0x027E291C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027E291C);
            }
            ctx.R0 = Loads.Word(0x027E27F0);
            ctx.R1 = ctx.R9;
            ctx.R0 = ctx.R0 + 0x58U;
            // static_2_027E2830 calls the same FUN_037FCCA0 with 0 in R2, whereas this routine
            // passes 1.
            ctx.R2 = 0x1U;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027E2930;
            Recomp.PushActiveCall(0x027E2930);
            Funcs.FUN_037FCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) if (!Recomp.TryResumeAt(0x027E2930)) return;
        resume_27E2930:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            // R14 is read before static_2_027E185C can change it, then passed with CF to
            // Recomp.TailJump.
            var _Rnpc = ctx.R14;
            Funcs.static_2_027E185C(ctx);
            Recomp.TailJump(ctx, _Rnpc, CF);
        }
    }
}
