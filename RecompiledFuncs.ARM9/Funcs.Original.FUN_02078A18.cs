/*
 * Jumps on to the routine at 0x02024700 with R0 = 8, R1 = the caller's R0 and R2 = 0. R14 is kept
 * so that routine returns to this method's caller. The target is checked against the caller's R14
 * and this routine's own address range before Cpu.IndirectJump and Cpu.TailJump run.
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
            public static void FUN_02078A18(RecompContext ctx)
            {
                Cpu.NoteEntry(0x02078A18u); // 34048536
                var retThumb = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02078A00u, 4, true) +
                              CPUTiming.FetchCycles(0x02078A20u, 1, true);
                Cpu.NoteBlock(ctx, 0x02078A18u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Cpu.HandleEvents(ctx, 0x02078A18u);
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A24u); // 34048548
                // Bit 0 of the target is set, so JumpCycles is charged for a Thumb-state jump to
                // 0x02024700.
                ctx.R3 = 0x02024701;
                uint tempRef7 = ctx.R0;
                uint tempRef8 = 0x0u;
                // Adding zero moves R0 into R1 with C and V cleared. N and Z come from the zero
                // loaded into R2 below, so Z ends up set and N clear.
                uint tempRef6 = tempRef7 + tempRef8;
                ctx.C = tempRef6 < tempRef7;
                ctx.V = ((int)((((tempRef7 ^ tempRef6) & (tempRef8 ^ tempRef6))))) < 0;
                ctx.R1 = tempRef6;
                ctx.R0 = 0x8u;
                uint tempRef4 = 0x00000000;
                ctx.N = ((int)(tempRef4)) < 0;
                ctx.Z = tempRef4 == 0;
                ctx.R2 = tempRef4;
                var retTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                if ((retTarget & ~1u) != retThumb)
                {
                    // Targets from 0x02078A1A through 0x02078A27 lie inside this routine and raise
                    // Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x02078A1Au < 0x0Eu)
                    {
                        throw Cpu.JumpError(nameof(FUN_02078A18), 0x02078A20, retTarget);
                    }
                    // R14 is captured before Cpu.IndirectJump, which receives ctx and can change
                    // it.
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
