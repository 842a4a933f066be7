/*
 * Calls FUN_0201AC5C with R0 = 0x0219C79C, R1 = 4, R2 = 0x84 and R3 = 0x0202BA0D. These are the
 * same arguments as FUN_02069BE4 except R0. R3 and the link register are kept on the stack across
 * the call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069C24(RecompContext ctx) {
            Recomp.NoteEntry(0x02069C24);
            uint addr1 = ctx.R14 & ~1u;
            // If a resume at 0x02069C32 is pending and taken, the argument setup and the call are
            // skipped.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069C32)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069C20, 7, true);
            Recomp.NoteBlock(ctx, 0x02069C24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069C24);
            }
            uint r13_1 = ctx.R13;
            // R3 goes to the lower slot and R14 above it, the order in which the pop below reads
            // them back.
            uint addr2 = r13_1 - 8;
            Memory.Write32(addr2, ctx.R3);
            Memory.Write32(addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = r13_1 - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C34);
            ctx.R0 = 0x0219C79C;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069C38);
            ctx.R3 = 0x0202BA0D;
            ctx.R1 = 0x00000004;
            // Moving 0x84 sets N and Z false and leaves C and V unchanged.
            uint value_2 = 0x00000084;
            ctx.N = (value_2 & 0x80_00_00_00) != 0;
            ctx.Z = value_2 == 0;
            ctx.R2 = value_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
            ctx.R14 = 0x02069C33;
            Recomp.PushActiveCall(0x02069C32);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069C32)) {
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069C20, 1, true);
            uint r13_2 = ctx.R13;
            uint addr3 = r13_2;
            ctx.R3 = Memory.Read32(addr3);
            uint value_3 = Memory.Read32(addr3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1) != 0);
            if ((value_3 & ~1u) != addr1) {
                // A target of 0x02069C26 to 0x02069C3B throws; for 0x02069C30 the difference is
                // 10, under 22.
                if ((value_3 & ~1u) - 0x02069C26 < 22) throw Recomp.JumpError("FUN_02069C24", 0x02069C32, value_3);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                // TailJump receives the R14 read before IndirectJump, together with the caller's
                // return address.
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_3 & 1) << 5), 255);
        }
    }
}
