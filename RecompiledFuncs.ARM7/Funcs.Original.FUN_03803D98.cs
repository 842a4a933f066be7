using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
// Auto-generated ARM7: FUN_03803D98 @ 0x3803D98
// This code is automatically generated. Do not edit manually.
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
    /// <summary>ARM7 function at 0x3803D98 (called from 1)</summary>
        public static void FUN_03803D98(RecompContext ctx) {
            Recomp.NoteEntry(0x3803D98);
            var __entryTarget = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3803DAC)) goto __Resume_3803DAC;
                if (Recomp.TakePendingResume(0x3803DB8)) goto __Resume_3803DB8;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x3803D98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803D98);
            var __stackReg0 = ctx.R13;
            var __spillAddress1 = __stackReg0 - 8;
            Memory.Write32(__spillAddress1, ctx.R3);
            Memory.Write32(__spillAddress1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spillAddress1, 2);
            ctx.R13 = __stackReg0 - 8;
            ctx.R0 = Loads.Word(0x3803DC4);
            ctx.R1 = 2;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R0 = Loads.Word(0x3803DC8);
            ctx.R3 = Loads.Word(0x3803DCC);
            ctx.R1 = 0;
            ctx.N = (((int)1) < 0);
            ctx.Z = ((uint)((int)1) == 0);
            ctx.R2 = (uint)((int)1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803DAD;
            Recomp.PushActiveCall(0x3803DAC);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803DAC)) return;
            __Resume_3803DAC:;
            Scheduler.Cycles += 14;
            ctx.R3 = Loads.Word(0x3803DD0);
            ctx.R0 = 0;
            ctx.R1 = ctx.R13;
            ctx.N = (((int)1) < 0);
            ctx.Z = ((uint)((int)1) == 0);
            ctx.R2 = (uint)((int)1);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803DB9;
            Recomp.PushActiveCall(0x3803DB8);
            Funcs.FUN_03803E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803DB8)) return;
            __Resume_3803DB8:;
            Scheduler.Cycles += 16;
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0);
            var __spillAddress2 = ctx.R13;
            ctx.R3 = Memory.Read32(__spillAddress2);
            ctx.R13 += 4;
            var __spillAddress3 = ctx.R13;
            ctx.R3 = Memory.Read32(__spillAddress3);
            ctx.R13 += 4;
            var __target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~(uint)1) != __entryTarget) {
            if ((__target & ~(uint)1) - 0x3803D9A < 40) {
            throw Recomp.JumpError("FUN_03803D98", 0x3803DC0, __target);
            }
            var __tailReturnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __tailReturnAddress, __entryTarget);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)32) | ((__target & 1u) << 5)), 0xFF);
        }
    }
}
