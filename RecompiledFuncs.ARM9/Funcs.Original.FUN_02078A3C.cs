/*
 * Jumps on to the routine at 0x020C9F60, leaving R0 to R2, R14 and the flags as the caller set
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
            public static void FUN_02078A3C(RecompContext ctx)
            {
                Cpu.NoteEntry(0x02078A3Cu); // 34048572
                var retThumb = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02078A20u, 2, true);
                Cpu.NoteBlock(ctx, 0x02078A3Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Cpu.HandleEvents(ctx, 0x02078A3Cu);
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A40u); // 34048576
                // Bit 0 of the target is set, so JumpCycles is charged for a Thumb-state jump.
                ctx.R3 = 0x020C9F61;
                var retTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                if ((retTarget & ~1u) != retThumb)
                {
                    // Because the test uses <= 0x05, targets from 0x02078A3E through 0x02078A43
                    // raise Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x02078A3Eu <= 0x05u)
                    {
                        throw Cpu.JumpError(nameof(FUN_02078A3C), 0x02078A3E, retTarget);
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
