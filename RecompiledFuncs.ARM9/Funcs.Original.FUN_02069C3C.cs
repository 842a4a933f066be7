/*
 * Calls FUN_0201AC5C with R0 = 0x0219CEAC, R1 = 15, R2 = 320 and R3 = 0x02069BFD, the Thumb entry
 * of FUN_02069BFC. This is the same setup as FUN_02069C08 apart from R0 and R1. R3 and the link
 * register are pushed before the call and popped after, and a taken pending resume at 0x02069C4C
 * skips to the pop.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069C3C(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C3C);
            uint addr1 = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069C4C)) {
            // Two fetches fall before 0x02069C40 and six from it on.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C20, 2, true) + CPUTiming.FetchCycles(0x02069C40, 6, true);
            Recomp.NoteBlock(ctx, 0x02069C3C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069C3C);
            }
            uint r13_1 = ctx.R13;
            uint addr2 = r13_1 - 8;
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = r13_1 - 8;
            // R2 = 5 shifted left by 6 below gives 320; C comes out clear since bit 26 of 5 is 0.
            ctx.R2 = 0x00000005;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C50);
            ctx.R0 = 0x0219CEAC;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C54);
            ctx.R3 = 0x02069BFD;
            ctx.R1 = 0x0000000F;
            uint value_2 = ctx.R2 << 6;
            ctx.N = (value_2 & 0x80_00_00_00) != 0;
            ctx.Z = value_2 == 0;
            ctx.C = (ctx.R2 & 0x04_00_00_00) != 0;
            ctx.R2 = value_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
            ctx.R14 = 0x02069C4D;
            Recomp.PushActiveCall(0x02069C4C);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not stop at 0x02069C4C returns here with R3 and R14 still
            // pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069C4C)) {
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069C40, 1, true);
            uint r13_2 = ctx.R13;
            uint addr3 = r13_2;
            ctx.R3 = Memory.Read32(addr3);
            uint value_3 = Memory.Read32(addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1) != 0);
            if ((value_3 & ~1u) != addr1) {
                // Any target from 0x02069C3E to 0x02069C57 throws; below 0x02069C3E the
                // subtraction wraps and the jump goes ahead.
                if ((value_3 & ~1u) - 0x02069C3E < 26) throw Recomp.JumpError("FUN_02069C3C", 0x02069C4C, value_3);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_3 & 1) << 5), 255);
        }
    }
}
