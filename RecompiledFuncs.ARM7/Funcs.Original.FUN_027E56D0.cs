/*
 * Releases the 548-byte local frame, then reloads R4–R11 and R14 from the next nine stack words
 * and moves SP past them. It charges cycles for the burst load and the jump before returning to
 * the reloaded R14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
    public static partial class Original {
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_027E56D0(RecompContext ctx) {
            Recomp.NoteEntry(0x027E56D0U);
            uint t0;
            var  lr_entry = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x027E56D0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027E56D0U);
            }
            ctx.R13              = ctx.R13 + 548;
            t0                   = ctx.R13;
            ctx.R4               = Memory.Read32(t0);
            ctx.R5               = Memory.Read32(t0 + 4);
            ctx.R6               = Memory.Read32(t0 + 8);
            ctx.R7               = Memory.Read32(t0 + 12);
            ctx.R8               = Memory.Read32(t0 + 16);
            ctx.R9               = Memory.Read32(t0 + 20);
            ctx.R10              = Memory.Read32(t0 + 24);
            ctx.R11              = Memory.Read32(t0 + 28);
            ctx.R14              = Memory.Read32(t0 + 32);
            // The burst-load charge from CPUTiming.SequentialSaving for the nine words is
            // subtracted from the running cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 9);
            ctx.R13 = t0 + 36;
            var tmp0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp0, (tmp0 & 1) != 0);
            // A return address that differs from lr_entry is followed through IndirectJump and
            // then TailJump. A target from 0x027E56D2 to 0x027E56DB throws JumpError instead; for
            // example, 0x027E56D8 gives 6, which is below 10. Targets below 0x027E56D2 wrap to
            // large unsigned values and do not throw.
            if ((tmp0 & 0xFFFFFFFE) != lr_entry) {
                if ((tmp0 & 0xFFFFFFFE) - 0x027E56D2 < 10) {
                    throw Recomp.JumpError("FUN_027E56D0", 0x027E56D8U, tmp0);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, tmp0);
                Recomp.TailJump(ctx, target, lr_entry);
            }
            // On both paths this copies bit 0 of R14 into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
        }
    }
}
