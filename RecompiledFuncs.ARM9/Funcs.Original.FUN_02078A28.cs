/*
 * Jumps on to the routine at 0x020CCE08 with R0 cleared, leaving R1 and R2 as the caller passed
 * them and R14 unchanged. That routine therefore returns to this method's caller. The usual return
 * check guards against targets inside this routine.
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
            public static void FUN_02078A28(RecompContext ctx)
            {
                Cpu.NoteEntry(0x02078A28u); // 34048552
                var retThumb = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02078A20u, 3, true);
                Cpu.NoteBlock(ctx, 0x02078A28u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Cpu.HandleEvents(ctx, 0x02078A28u);
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02078A30u); // 34048560
                // Bit 0 of the target is set, so JumpCycles is charged for a Thumb-state jump.
                ctx.R3 = 0x020CCE09;
                // The zero loaded into R0 sets Z and clears N; C and V keep their earlier values.
                uint tempRef4 = 0x00000000;
                ctx.N = ((int)(tempRef4)) < 0;
                ctx.Z = tempRef4 == 0;
                ctx.R0 = tempRef4;
                var retTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(retTarget, (retTarget & 1u) != 0);
                if ((retTarget & ~1u) != retThumb)
                {
                    // Targets from 0x02078A2A through 0x02078A33 lie inside this routine and raise
                    // Cpu.JumpError.
                    if ((retTarget & ~1u) - 0x02078A2Au < 0x0Au)
                    {
                        throw Cpu.JumpError(nameof(FUN_02078A28), 0x02078A2C, retTarget);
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
