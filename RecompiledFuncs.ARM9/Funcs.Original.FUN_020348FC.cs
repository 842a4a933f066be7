/*
 * Emulates a guest routine that only returns through the link register, first charging fetch
 * cycles and letting the scheduler run any due events.
 */
namespace RecompiledFuncs.ARM9;

using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020348fc @ 020348fc
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020348FC(RecompContext ctx) // 020348fc
        {
            NoteEntry(0x020348fc);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x020348e0u, 1, true);
            NoteBlock(ctx, 0x020348fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020348fc);
            // bx lr
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
            // A target that differs from the return address captured at entry goes out as an
            // indirect tail jump instead of a plain return.
            if ((target & ~1u) != returnAddress)
            {
                uint callerLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, callerLr, returnAddress);
            }
            // Bit 0 of lr selects Thumb state and is copied into CPSR bit 5, the T flag.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
