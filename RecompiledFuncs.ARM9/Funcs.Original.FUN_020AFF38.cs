/*
 * Loads the word at offset 44 of the object in R0 into R3 and tail-jumps to static_0_020AFF48 with
 * the other registers unchanged.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AFF38(RecompContext ctx)
        {
            NoteEntry(0x020AFF38);
            uint _retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x020AFF20, 2, true);
            NoteBlock(ctx, 0x020AFF38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AFF38);
            ctx.R3 = (uint)(Word(ctx.R0 + 44u));
            Scheduler.Cycles += JumpCycles(0x020AFF48, true);
            uint _ti2 = (uint)(ctx.R14);
            // No frame is pushed here, so R14 still holds the caller's return address while
            // static_0_020AFF48 runs.
            Funcs.static_0_020AFF48(ctx);  // tail jump
            TailJump(ctx, _ti2, _retAddr);
        }
    }
}
