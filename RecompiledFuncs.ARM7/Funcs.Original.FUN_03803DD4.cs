using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
// Auto-generated ARM7: FUN_03803DD4 @ 0x3803DD4
// This code is automatically generated. Do not edit manually.
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
    /// <summary>ARM7 function at 0x3803DD4 (called from 1)</summary>
        public static void FUN_03803DD4(RecompContext ctx) {
            Recomp.NoteEntry(0x3803DD4);
            var __entryTarget = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3803DE0)) goto __Resume_3803DE0;
                if (Recomp.TakePendingResume(0x3803DF2)) goto __Resume_3803DF2;
                if (Recomp.TakePendingResume(0x3803DF4)) goto __Resume_3803DF4;
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x3803DD4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803DD4);
            var __stackReg0 = ctx.R13;
            var __spillAddress1 = __stackReg0 - 8;
            Memory.Write32(__spillAddress1, ctx.R4);
            Memory.Write32(__spillAddress1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spillAddress1, 2);
            ctx.R13 = __stackReg0 - 8;
            ctx.R0 = 0;
            ctx.R1 = 50;
            ctx.N = (((int)0) < 0);
            ctx.Z = ((uint)((int)0) == 0);
            ctx.R4 = (uint)((int)0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803DE1;
            Recomp.PushActiveCall(0x3803DE0);
            Funcs.FUN_03803D24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803DE0)) return;
            __Resume_3803DE0:;
            Scheduler.Cycles += 16;
            ctx.R0 = Loads.Word(0x3803DFC);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1);
            var __lhsCMP2 = ctx.R0;
            var __rhsCMP2 = 4u;
            var __resultCMP2 = __lhsCMP2 - __rhsCMP2;
            ctx.Z = ((uint)__resultCMP2 == 0);
            ctx.C = (__lhsCMP2 >= __rhsCMP2);
            ctx.V = (((int)((__lhsCMP2 ^ __rhsCMP2) & (__lhsCMP2 ^ __resultCMP2))) < 0);
            if (!ctx.Z) {
            Scheduler.Cycles += 4;
            } else {
            Scheduler.Cycles += 8;
            ctx.R0 = 6;
            Memory.Write32(ctx.R1, ctx.R0);
            var __addLhs3 = ctx.R4;
            var __addRhs3 = (uint)((int)0);
            var __addResult3 = __addLhs3 + __addRhs3;
            ctx.N = (((int)__addResult3) < 0);
            ctx.Z = ((uint)__addResult3 == 0);
            ctx.C = (__addResult3 < __addLhs3);
            ctx.V = (((int)((__addLhs3 ^ __addResult3) & (__addRhs3 ^ __addResult3))) < 0);
            ctx.R0 = __addResult3;
            Scheduler.Cycles += 4;
            goto __Resume_3803DF4;
            }
            __Resume_3803DF2:;
            do {
            Scheduler.Cycles += 2;
            ctx.N = (((int)1) < 0);
            ctx.Z = ((uint)((int)1) == 0);
            ctx.R0 = (uint)((int)1);
            } while (false);
            __Resume_3803DF4:;
            Scheduler.Cycles += 10;
            var __stackReg4 = ctx.R13;
            var __spillAddress5 = __stackReg4;
            ctx.R4 = Memory.Read32(__spillAddress5);
            ctx.R13 += 4;
            var __spillAddress6 = ctx.R13;
            ctx.R3 = Memory.Read32(__spillAddress6);
            ctx.R13 += 4;
            var __target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~(uint)1) != __entryTarget) {
            if ((__target & ~(uint)1) == 0x3803DF2) goto __Resume_3803DF2;
            if ((__target & ~(uint)1) == 0x3803DF4) goto __Resume_3803DF4;
            if ((__target & ~(uint)1) - 0x3803DD6 < 36) {
            throw Recomp.JumpError("FUN_03803DD4", 0x3803DF8, __target);
            }
            var __tailReturnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __tailReturnAddress, __entryTarget);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)32) | ((__target & 1u) << 5)), 0xFF);
        }
    }
}
