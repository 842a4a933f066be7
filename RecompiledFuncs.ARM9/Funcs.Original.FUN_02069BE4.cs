/*
 * Calls FUN_0201AC5C with four fixed arguments: R0 = 0x0219C58C, R1 = 4, R2 = 0x84 and R3 =
 * 0x0202BA0D. It saves R3 and the link register around the call and returns whatever the callee
 * leaves in R0. FUN_02069C24 has the same shape with a different R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069BE4(RecompContext ctx) {
            Recomp.NoteEntry(0x02069BE4);
            uint addr1 = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069BF2)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BE0, 7, true);
            Recomp.NoteBlock(ctx, 0x02069BE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069BE4);
            }
            uint r13_1 = ctx.R13;
            uint addr2 = r13_1 - 8;
            // R3 is pushed here and restored from this slot on exit, so the caller gets back the
            // R3 it passed in even though R3 is loaded with an argument.
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = r13_1 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069BF4);
            ctx.R0 = 0x0219C58C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069BF8);
            ctx.R3 = 0x0202BA0D;
            ctx.R1 = 0x00000004;
            uint value_2 = 0x00000084;
            // Only N and Z are set; 0x84 clears both, and C and V keep their earlier values.
            ctx.N = (value_2 & 0x80_00_00_00) != 0;
            ctx.Z = value_2 == 0;
            ctx.R2 = value_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
            ctx.R14 = 0x02069BF3;
            Recomp.PushActiveCall(0x02069BF2);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069BF2)) {
                // Unwinding past this call site leaves here, skipping the epilogue.
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069BE0, 1, true);
            uint r13_2 = ctx.R13;
            uint addr3 = r13_2;
            ctx.R3 = Memory.Read32(addr3);
            uint value_3 = Memory.Read32(addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1) != 0);
            if ((value_3 & ~1u) != addr1) {
                // Targets from 0x02069BE6 to 0x02069BFB throw; 22 is the width of that range.
                if ((value_3 & ~1u) - 0x02069BE6 < 22) throw Recomp.JumpError("FUN_02069BE4", 0x02069BF2, value_3);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_3 & 1) << 5), 255);
        }
    }
}
