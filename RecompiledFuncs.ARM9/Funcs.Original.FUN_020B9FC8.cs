/*
 * Emulates a return through the link register: it charges fetch cycles, runs pending scheduler
 * events, and charges jump cycles. If R14 without its low bit no longer matches the value captured
 * on entry, control goes through an indirect jump. It finally copies R14's low bit into CPSR bit
 * 5.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original {
            public static void FUN_020B9FC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B9FC8);
                // Captured before events run, so any change HandleEvents makes to R14 shows up as
                // a mismatch below.
                uint returnTarget = ctx.R14 & 0xfffffffe;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9FC0, 1, true);
                Recomp.NoteBlock(ctx, 0x020B9FC8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020B9FC8);
                }

                uint branchTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchTarget, (branchTarget & 1) != 0);
                if ((branchTarget & 0xfffffffe) != returnTarget)
                {
                    uint linkValue = ctx.R14;
                    Recomp.IndirectJump(ctx, branchTarget);
                    Recomp.TailJump(ctx, linkValue, returnTarget);
                }

                // Example: R14 = 0x02001235 sets CPSR bit 5, and 0x02001234 clears it, leaving
                // every other bit unchanged.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
