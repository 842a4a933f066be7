/*
 * Keeps the incoming R0 in R4, calls FUN_020250AC, then calls FUN_0205799C with R4 as R0, and
 * finally copies R4 into R0 again before popping R4 and the return address pushed on entry. Each
 * call site, 0x02069BC4 and 0x02069BCA, is a resume point. A pending resume taken at the first
 * skips the prologue and the first call. One taken at the second skips both calls and runs only
 * the epilogue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069BBC(RecompContext ctx) {
            Recomp.NoteEntry(0x02069BBC);
            uint addr1 = ctx.R14 & ~1u;
            // At most one flag ends up set: the second site is only tried when the first is not
            // taken.
            bool resumeFirst = false;
            bool resumeSecond = false;
            if (Recomp.HasPendingResume) {
                resumeFirst = Recomp.TakePendingResume(0x02069BC4);
                if (!resumeFirst) resumeSecond = Recomp.TakePendingResume(0x02069BCA);
            }
            if (!resumeFirst && !resumeSecond) {
            // Fetch cost is split at 0x02069BC0, two fetches before it and two after.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BA0, 2, true) + CPUTiming.FetchCycles(0x02069BC0, 2, true);
            Recomp.NoteBlock(ctx, 0x02069BBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069BBC);
            }
            uint r13_1 = ctx.R13;
            uint addr2 = r13_1 - 8;
            Memory.Write32(addr2, ctx.R4);
            Memory.Write32(addr2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R13 = r13_1 - 8;
            uint value = ctx.R0;
            uint a = value;
            uint b = 0;
            uint result = a + b;
            ctx.N = (result & 0x80_00_00_00) != 0;
            ctx.Z = result == 0;
            ctx.C = result < a;
            ctx.V = ((a ^ result) & (b ^ result) & 0x80_00_00_00) != 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x02069BC5;
            Recomp.PushActiveCall(0x02069BC4);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            // On an unwind that does not resume here, the method returns at once, skipping the
            // second call and the epilogue, so R4 and R14 stay pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069BC4)) {
                return;
            }
            }
            // Also entered straight from a resume at the first site, so it charges its own fetch
            // cycles.
            if (!resumeSecond) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BC0, 3, true);
                uint value_2 = ctx.R4;
                uint a_2 = value_2;
                uint b_2 = 0;
                uint result_2 = a_2 + b_2;
                ctx.N = (result_2 & 0x80_00_00_00) != 0;
                ctx.Z = result_2 == 0;
                ctx.C = result_2 < a_2;
                ctx.V = ((a_2 ^ result_2) & (b_2 ^ result_2) & 0x80_00_00_00) != 0;
                // The second call gets its R0 reloaded from R4, not from whatever the first call
                // left in R0.
                ctx.R0 = result_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x02069BCB;
                Recomp.PushActiveCall(0x02069BCA);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069BCA)) {
                    return;
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069BC0, 2, true);
            uint value_3 = ctx.R4;
            uint a_3 = value_3;
            uint b_3 = 0;
            uint result_3 = a_3 + b_3;
            ctx.N = (result_3 & 0x80_00_00_00) != 0;
            ctx.Z = result_3 == 0;
            ctx.C = result_3 < a_3;
            ctx.V = ((a_3 ^ result_3) & (b_3 ^ result_3) & 0x80_00_00_00) != 0;
            ctx.R0 = result_3;
            uint r13_2 = ctx.R13;
            uint addr5 = r13_2;
            ctx.R4 = Memory.Read32(addr5);
            uint value_4 = Memory.Read32(addr5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr5, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_4, (value_4 & 1) != 0);
            // Any return address other than the caller's is handled as a jump: one landing in
            // 0x02069BBE to 0x02069BCD throws, and any other goes through IndirectJump, then
            // TailJump with the saved R14 and the caller's address.
            if ((value_4 & ~1u) != addr1) {
                if ((value_4 & ~1u) - 0x02069BBE < 16) throw Recomp.JumpError("FUN_02069BBC", 0x02069BCC, value_4);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_4);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            // The Thumb state bit follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_4 & 1) << 5), 255);
        }
    }
}
