/*
 * Works like FUN_02069BB0 but around FUN_020BEF2C: the incoming R0 is kept in R4, which is pushed
 * with the link register, and R4 is copied to R0 after the call. FUN_02069C08 and FUN_02069C3C
 * pass 0x02069BFD, this method's entry with bit 0 set, to FUN_0201AC5C in R3.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069BFC(RecompContext ctx) {
            Recomp.NoteEntry(0x02069BFC);
            uint addr1 = ctx.R14 & ~1u;
            // A pending resume taken at 0x02069C04 skips the prologue and the call, running only
            // the copy into R0 and the pop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069C04)) {
            // The four fetches straddle 0x02069C00, two on each side.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BE0, 2, true) + CPUTiming.FetchCycles(0x02069C00, 2, true);
            Recomp.NoteBlock(ctx, 0x02069BFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069BFC);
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
            // C is always false: adding zero never wraps, so result is never below a.
            ctx.C = result < a;
            ctx.V = ((a ^ result) & (b ^ result) & 0x80_00_00_00) != 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF2C, true);
            ctx.R14 = 0x02069C05;
            Recomp.PushActiveCall(0x02069C04);
            Funcs.FUN_020BEF2C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding past this site, the method returns before the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069C04)) {
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069C00, 2, true);
            uint value_1 = ctx.R4;
            uint a_1 = value_1;
            uint b_1 = 0;
            uint result_1 = a_1 + b_1;
            ctx.N = (result_1 & 0x80_00_00_00) != 0;
            ctx.Z = result_1 == 0;
            ctx.C = result_1 < a_1;
            ctx.V = ((a_1 ^ result_1) & (b_1 ^ result_1) & 0x80_00_00_00) != 0;
            ctx.R0 = result_1;
            uint r13_2 = ctx.R13;
            uint addr5 = r13_2;
            ctx.R4 = Memory.Read32(addr5);
            uint value_2 = Memory.Read32(addr5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr5, 2, false);
            ctx.R13 = r13_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_2, (value_2 & 1) != 0);
            if ((value_2 & ~1u) != addr1) {
                // Targets 0x02069BFE to 0x02069C07 throw. 0x02069BFC itself wraps to 0xFFFFFFFE
                // and is let through to IndirectJump.
                if ((value_2 & ~1u) - 0x02069BFE < 10) throw Recomp.JumpError("FUN_02069BFC", 0x02069C06, value_2);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_2);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_2 & 1) << 5), 255);
        }
    }
}
