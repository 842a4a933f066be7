/*
 * Calls FUN_0201AC5C with R0 = 0x0219C9AC, R1 = 4, R2 = 320 and R3 = 0x02069BFD, the Thumb entry
 * of FUN_02069BFC. It saves and restores R3 and the link register around the call. FUN_02069C3C
 * makes the same call with different R0 and R1. R0 on return is left as the callee set it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069C08(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C08);
            uint addr1 = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069C18)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C00, 8, true);
            Recomp.NoteBlock(ctx, 0x02069C08);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069C08);
            }
            uint r13_1 = ctx.R13;
            uint addr2 = r13_1 - 8;
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = r13_1 - 8;
            ctx.R2 = 0x00000005;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C1C);
            ctx.R0 = 0x0219C9AC;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C20);
            ctx.R3 = 0x02069BFD;
            ctx.R1 = 0x00000004;
            // Shifting left by 6 turns 5 into 320 (0x140); the carry is the last bit shifted out,
            // bit 26 of the old R2, which is 0 for 5.
            uint value_2 = ctx.R2 << 6;
            ctx.N = (value_2 & 0x80_00_00_00) != 0;
            ctx.Z = value_2 == 0;
            // This reads R2 before the next line overwrites it; reversing the two would take the
            // carry from the shifted value.
            ctx.C = (ctx.R2 & 0x04_00_00_00) != 0;
            ctx.R2 = value_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
            ctx.R14 = 0x02069C19;
            Recomp.PushActiveCall(0x02069C18);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069C18)) {
                return;
            }
            }
            // On a resume at 0x02069C18 execution starts here, with only the pop left to do.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069C00, 1, true);
            uint r13_2 = ctx.R13;
            uint addr3 = r13_2;
            ctx.R3 = Memory.Read32(addr3);
            uint value_3 = Memory.Read32(addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1) != 0);
            if ((value_3 & ~1u) != addr1) {
                // Targets 0x02069C0A to 0x02069C23 throw; 26 covers that span.
                if ((value_3 & ~1u) - 0x02069C0A < 26) throw Recomp.JumpError("FUN_02069C08", 0x02069C18, value_3);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_3 & 1) << 5), 255);
        }
    }
}
