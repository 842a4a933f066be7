/*
 * Emulates a guest routine that just returns: it charges fetch and branch cycles, services any due
 * scheduler events, then follows R14 back, taking the Thumb state from R14's low bit.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0207B910(RecompContext ctx)
            {
                NoteEntry(0x207B910);
                // The return address is captured with bit 0 cleared; if R14 differs from it by the
                // branch, control leaves through IndirectJump and TailJump instead of a plain
                // return.
                uint caller = ctx.R14 & ~1u;
                // 0207b910: cycles += 1S
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207B900, 1, true);
                // 0207b910: basic_block
                NoteBlock(ctx, 0x207B910);
                // Pending events run only once the cycle count reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x207B910);
                // 0207b914: cycles += JumpCycles
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                // 0207b914: BX.L r14
                if ((ctx.R14 & ~1u) != caller) { uint t = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, t, caller); }
                // 0207b914: update CPSR T bit
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
