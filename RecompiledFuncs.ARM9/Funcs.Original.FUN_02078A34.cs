/*
 * Jumps on to the routine at 0x020C9EE4, leaving R0 to R2, R14 and the flags as the caller set
 * them, so that routine receives the same arguments and returns to this method's caller. R3 is
 * overwritten with the target address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Cpu = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02078A34(RecompContext ctx)
            {
                Cpu.NoteEntry(0x02078A34u); // 34048564
                var retThumb = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02078A20u, 2, true);
                Cpu.NoteBlock(ctx, 0x02078A34u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Cpu.HandleEvents(ctx, 0x02078A34u);
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A38u); // 34048568
                // Bit 0 of the target is set, so JumpCycles is charged for a Thumb-state jump.
                ctx.R3 = 0x020C9EE5;
                var retTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                if ((retTarget & ~1u) != retThumb)
                {
                    // Because the test uses <= 0x05, targets from 0x02078A36 through 0x02078A3B
                    // raise Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x02078A36u <= 0x05u)
                    {
                        throw Cpu.JumpError(nameof(FUN_02078A34), 0x02078A36, retTarget);
                    }
                    // R14 is captured before Cpu.IndirectJump, which can change ctx.
                    var interruptTarget = ctx.R14;
                    Cpu.IndirectJump(ctx, retTarget);
                    Cpu.TailJump(ctx, interruptTarget, retThumb);
                }

                // The Thumb bit in the CPSR is set from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFFu);
                return;
            }
        }
    }
}
