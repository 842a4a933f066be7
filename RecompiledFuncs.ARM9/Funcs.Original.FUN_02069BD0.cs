/*
 * Saves R4 and the link register, keeps the incoming R0 in R4, and calls FUN_02025094. It then
 * stores the word 0x020FFF2C at the address held in R4 and returns that address in R0. The call
 * site 0x02069BD8 is a resume point, so a taken pending resume runs only the store and the
 * epilogue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02069BD0(RecompContext ctx) {
            Recomp.NoteEntry(0x02069BD0);
            uint addr1 = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02069BD8)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069BC0, 4, true);
            Recomp.NoteBlock(ctx, 0x02069BD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02069BD0);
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
            // The callee is entered with R0 still holding the incoming value; R4 keeps a copy for
            // after the call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
            ctx.R14 = 0x02069BD9;
            Recomp.PushActiveCall(0x02069BD8);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069BD8)) {
                return;
            }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02069BC0, 4, true);
            // Charges the word read at 0x02069BE0 that supplies the constant loaded next.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069BE0);
            ctx.R0 = 0x020FFF2C;
            // Stores through R4, not the callee's R0, so the write lands at the address passed in.
            Memory.Write32(ctx.R4, ctx.R0);
            uint value_2 = ctx.R4;
            uint a_2 = value_2;
            uint b_2 = 0;
            uint result_2 = a_2 + b_2;
            ctx.N = (result_2 & 0x80_00_00_00) != 0;
            ctx.Z = result_2 == 0;
            ctx.C = result_2 < a_2;
            ctx.V = ((a_2 ^ result_2) & (b_2 ^ result_2) & 0x80_00_00_00) != 0;
            ctx.R0 = result_2;
            uint r13_2 = ctx.R13;
            uint addr5 = r13_2;
            ctx.R4 = Memory.Read32(addr5);
            uint value_3 = Memory.Read32(addr5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr5, 2, false);
            ctx.R13 = r13_2 + 8;
            // Bit 0 of the popped address is passed as the Thumb flag for the jump charge.
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, (value_3 & 1) != 0);
            if ((value_3 & ~1u) != addr1) {
                // The range check spans 0x02069BD2 to 0x02069BE3; for example, a target of
                // 0x02069BDE gives 12, under 18, and throws.
                if ((value_3 & ~1u) - 0x02069BD2 < 18) throw Recomp.JumpError("FUN_02069BD0", 0x02069BDE, value_3);
                uint r14_1 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, r14_1, addr1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00_00_00_20u) | ((value_3 & 1) << 5), 255);
        }
    }
}
