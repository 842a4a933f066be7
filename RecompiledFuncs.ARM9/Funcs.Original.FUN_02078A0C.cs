/*
 * Jumps on to the routine at 0x02024730 with R0 set to 8 and R1 holding the caller's R0. R14 is
 * left untouched, so that routine's return goes to this method's caller. The target passes through
 * the same return check as the other methods: it is compared with the caller's R14, then handed to
 * Cpu.IndirectJump and Cpu.TailJump.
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
            public static void FUN_02078A0C(RecompContext ctx)
            {
                Cpu.NoteEntry(0x02078A0Cu); // 34048524
                var retThumb = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02078A00u, 4, true);
                Cpu.NoteBlock(ctx, 0x02078A0Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Cpu.HandleEvents(ctx, 0x02078A0Cu);
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A14u); // 34048532
                // Bit 0 of the target is set, so JumpCycles is charged for a Thumb-state jump to
                // 0x02024730.
                ctx.R3 = 0x02024731;
                uint tempRef5 = ctx.R0;
                uint tempRef6 = 0x0u;
                // Adding zero moves R0 into R1 with C and V cleared. N and Z come from the move of
                // 8 below, which leaves both clear.
                uint tempRef4 = tempRef5 + tempRef6;
                ctx.C = tempRef4 < tempRef5;
                ctx.V = ((int)((((tempRef5 ^ tempRef4) & (tempRef6 ^ tempRef4))))) < 0;
                ctx.R1 = tempRef4;
                uint tempRef7 = 0x8u;
                ctx.N = ((int)(tempRef7)) < 0;
                ctx.Z = tempRef7 == 0;
                ctx.R0 = tempRef7;
                var retTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                // When the target equals the caller's R14, ignoring bit 0, no jump is made and the
                // method just returns.
                if ((retTarget & ~1u) != retThumb)
                {
                    // Targets from 0x02078A0E through 0x02078A17 lie inside this routine and raise
                    // Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x02078A0Eu < 0x0Au)
                    {
                        throw Cpu.JumpError(nameof(FUN_02078A0C), 0x02078A12, retTarget);
                    }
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
