/*
 * Keeps the incoming R0 in R4 across a call to FUN_020250AC, then copies R4 back to R0, emulating
 * a Thumb routine that pushes R4 and the link register, calls, and pops both. Cycle costs go to
 * Scheduler.Cycles. The call site 0x02069BB8 is a resume point: when a pending resume there is
 * taken, execution skips to the code after the call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069BB0(RecompContext ctx) {
            Recomp.NoteEntry(0x02069BB0);
            // Caller's return address without the Thumb bit, compared with the popped address at
            // the end.
            uint addr1 = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069BB8)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BA0, 4, true);
            Recomp.NoteBlock(ctx, 0x02069BB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069BB0);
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
            // Adding zero copies R0 to R4 and sets flags; result equals a, so C and V always come
            // out false.
            uint result = a + b;
            ctx.N = (result & 0x80_00_00_00) != 0;
            ctx.Z = result == 0;
            ctx.C = result < a;
            ctx.V = ((a ^ result) & (b ^ result) & 0x80_00_00_00) != 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            // 0x02069BB8 with bit 0 set, so the callee returns in Thumb state.
            ctx.R14 = 0x02069BB9;
            Recomp.PushActiveCall(0x02069BB8);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069BB8)) {
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069BA0, 2, true);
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
                // Unsigned subtraction covers 0x02069BB2 to 0x02069BBB in one compare: target
                // 0x02069BB4 gives 2, under 10, and throws, while a target below 0x02069BB2 wraps
                // to a huge value and goes to the indirect jump instead.
                if ((value_2 & ~1u) - 0x02069BB2 < 10) throw Recomp.JumpError("FUN_02069BB0", 0x02069BBA, value_2);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_2);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_2 & 1) << 5), 255);
        }
    }
}
