// Auto-generated, DO NOT EDIT
#pragma warning disable CS0108, IDE0060
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209B550(RecompContext ctx) { // 0209B550-0209B5A8
            Recomp.NoteEntry(34190672U);
            uint m = ctx.R14 & 0xFFFFFFFEU;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34190690U)) goto l_0209B572;
                if (Recomp.TakePendingResume(34190706U)) goto l_0209B59A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34190656U, 7, true);
            Recomp.NoteBlock(ctx, 34190672U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34190672U);
            uint new_sp_1 = ctx.R13;
            // 0209B550: PUSH { r3, r4, r5, lr }
            uint sp_0 = new_sp_1 - 16U;
            Memory.Write32(sp_0, ctx.R3);
            Memory.Write32(sp_0 + 4, ctx.R4);
            Memory.Write32(sp_0 + 8, ctx.R5);
            Memory.Write32(sp_0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 4, true);
            ctx.R13 = new_sp_1 - 16U;
            ctx.R5 = ctx.R0;
            // 0209B554: ADD r0, r0, #0x88
            ctx.R0 = ctx.R0 + 136U;
            // 0209B558: LDR r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = ctx.R1;
            // 0209B55C: CMP r0, #0
            uint p = ctx.R0;
            uint op2 = 0U;
            uint res_2 = p - op2;
            ctx.N = (int)res_2 < 0;
            ctx.Z = res_2 == 0U;
            ctx.C = p >= op2;
            ctx.V = (int)((p ^ op2) & (p ^ res_2)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34190690U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34190656U, 1, true) + CPUTiming.FetchCycles(34190688U, 1, true);
                // 0209B560: BL #0x10c404
                Scheduler.Cycles += CPUTiming.JumpCycles(34158316U, true);
                ctx.R14 = 34190691U;
                Recomp.PushActiveCall(34190690U);
                Funcs.FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34190690U)) return;
            }
            l_0209B572:
            Scheduler.Cycles += CPUTiming.FetchCycles(34190688U, 8, true);
            // 0209B572: MOV r0, r5
            ctx.R0 = ctx.R5;
            // 0209B574: ADD r0, r0, #0x88
            ctx.R0 = ctx.R0 + 136U;
            // 0209B578: STR r4, [r0]
            Memory.Write32(ctx.R0, ctx.R4);
            uint add_1 = ctx.R5 & 0xFFFFFFFFU;
            uint rhs_1 = 0U & 0xFFFFFFFFU;
            ulong wide_0 = (ulong)add_1 + rhs_1;
            uint res_3 = (uint)wide_0;
            ctx.C = wide_0 > 0xFFFFFFFFUL;
            ctx.V = (int)((add_1 ^ res_3) & (rhs_1 ^ res_3)) < 0;
            // 0209B57C: ADD r0, r5, #0
            ctx.R0 = res_3;
            // 0209B580: MOV r1, #2
            ctx.R1 = 2U;
            // 0209B584: MOV r2, #0
            uint mv_2 = 0U;
            ctx.N = (int)mv_2 < 0;
            ctx.Z = mv_2 == 0U;
            ctx.R2 = mv_2;
            // 0209B588: BL #0x24c0
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896U, true);
            ctx.R14 = 34190707U;
            Recomp.PushActiveCall(34190706U);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34190706U)) return;
            l_0209B59A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34190688U, 1, true);
            // 0209B59A: POP { r3, r4, r5, lr }
            uint sp_4 = ctx.R13;
            uint addr_3 = sp_4;
            ctx.R3 = Memory.Read32(addr_3);
            ctx.R4 = Memory.Read32(addr_3 + 4);
            ctx.R5 = Memory.Read32(addr_3 + 8);
            uint target_0 = Memory.Read32(addr_3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 4, false);
            ctx.R13 = sp_4 + 16U;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1U) != 0);
            uint t_1 = target_0 & 0xFFFFFFFEU;
            if (t_1 != (m & 0xFFFFFFFEU)) {
                if (t_1 == 34190690U) goto l_0209B572;
                if ((t_1 - 34190674U) < 34U) throw Recomp.JumpError("FUN_0209B550", 34190706U, target_0);
                uint ret_0 = ctx.R14;
                Recomp.IndirectJump(ctx, target_0);
                Recomp.TailJump(ctx, ret_0, m);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (target_0 & 1U) << 5, 255);
            // 0209B5A0: BX r14
        }
    }
}
