using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

// Auto-generated. Do not edit.
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BDCF0(RecompContext ctx) {
            Recomp.NoteEntry(34331888u);
            uint _t1_lr = ctx.R14 & 0xFFFFFFFEu;
            uint _ret_lr;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331906u)) {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34331910u)) {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34331914u)) {
                    goto L2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331872u, 5, true);
            Recomp.NoteBlock(ctx, 34331888u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34331888u);
            }
            uint _t2_return = ctx.R13;
            uint _t3_sp = _t2_return - 8u;
            Memory.Write32(_t3_sp, ctx.R4);
            Memory.Write32(_t3_sp + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t3_sp, 2, true);
            ctx.R13 = _t2_return - 8u;
            ctx.R4 = Loads.Halfword(ctx.R0 + 30u);
            ctx.R4 = ctx.R4 << 24;
            uint _t4_value = (uint)((ctx.R4 >> 31));
            ctx.N = (int)(_t4_value) < 0;
            ctx.Z = _t4_value == 0;
            ctx.C = (ctx.R4 & 0x40000000u) != 0;
            ctx.R4 = _t4_value;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331910u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331872u, 2, true);
            uint _t5_lhs = ctx.R1;
            uint _t6_rhs = 2u;
            uint _t7_value = (uint)(((uint)_t5_lhs - (uint)_t6_rhs));
            ctx.Z = _t7_value == 0;
            ctx.C = _t5_lhs >= _t6_rhs;
            ctx.V = (int)(((_t5_lhs ^ _t6_rhs) & (_t5_lhs ^ _t7_value))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331906u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34331872u, 1, true) + CPUTiming.FetchCycles(34331904u, 1, true);
                uint _t8_lhs = ctx.R1;
                uint _t9_rhs = 0u;
                uint _t10_value = (uint)(((uint)_t8_lhs - (uint)_t9_rhs));
                ctx.N = (int)(_t10_value) < 0;
                ctx.Z = _t10_value == 0;
                ctx.C = _t8_lhs >= _t9_rhs;
                ctx.V = (int)(((_t8_lhs ^ _t9_rhs) & (_t8_lhs ^ _t10_value))) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34331910u, true);
                    goto L1;
                }
            }
            L0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331904u, 2, true);
            uint _t11_value = 0u;
            ctx.N = (int)(_t11_value) < 0;
            ctx.Z = _t11_value == 0;
            ctx.R0 = _t11_value;
            uint _t12_sp = ctx.R13;
            uint _t29_addr = _t12_sp;
            ctx.R4 = Memory.Read32(_t29_addr);
            uint _t13_addr = _t29_addr + 4u;
            uint _t14_lr = Memory.Read32(_t13_addr);
            _ret_lr = _t14_lr;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t29_addr, 2, false);
            ctx.R13 = _t12_sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t14_lr, (_t14_lr & 1u) != 0u);
            if ((_t14_lr & 0xFFFFFFFEu) == _t1_lr) {
                goto L12;
            }
            switch (_t14_lr & 0xFFFFFFFEu) {
                case 34331906: {
                    goto L0;
                }
                case 34331910: {
                    goto L1;
                }
                default: {
                    if ((_t14_lr & 0xFFFFFFFEu) - 34331890u < 26u) {
                        throw Recomp.JumpError("FUN_020BDCF0", 34331908u, _t14_lr);
                    }
                    uint _t15_saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _t14_lr);
                    Recomp.TailJump(ctx, _t15_saved_lr, _t1_lr);
                    goto L12;
                }
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331904u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34332108u, true);
            ctx.R14 = 34331915u;
            Recomp.PushActiveCall(34331914u);
            Funcs.FUN_020BDDCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331914u)) {
                return;
            }
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34331904u, 1, true);
            uint _t16_sp = ctx.R13;
            uint _t28_addr = _t16_sp;
            ctx.R4 = Memory.Read32(_t28_addr);
            uint _t17_addr = _t28_addr + 4u;
            uint _t18_lr = Memory.Read32(_t17_addr);
            _ret_lr = _t18_lr;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t28_addr, 2, false);
            ctx.R13 = _t16_sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t18_lr, (_t18_lr & 1u) != 0u);
            if ((_t18_lr & 0xFFFFFFFEu) == _t1_lr) {
                goto L12;
            }
            switch (_t18_lr & 0xFFFFFFFEu) {
                case 34331906: {
                    goto L0;
                }
                case 34331910: {
                    goto L1;
                }
                default: {
                    if ((_t18_lr & 0xFFFFFFFEu) - 34331890u < 26u) {
                        throw Recomp.JumpError("FUN_020BDCF0", 34331914u, _t18_lr);
                    }
                    uint _t19_saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _t18_lr);
                    Recomp.TailJump(ctx, _t19_saved_lr, _t1_lr);
                    goto L12;
                }
            }
            L12:
            ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDFu) | ((_ret_lr & 1u) << 5)), 0xFF);
        }

        public static void FUN_020BDD0C(RecompContext ctx) {
            Recomp.NoteEntry(34331916u);
            uint _t1_lr = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34331942u)) {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34331980u)) {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34331988u)) {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34331990u)) {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34331994u)) {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34332010u)) {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34332036u)) {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34332058u)) {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34332068u)) {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34332074u)) {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34332092u)) {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34332094u)) {
                    goto L11;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331904u, 10, true) + CPUTiming.FetchCycles(34331936u, 3, true);
            Recomp.NoteBlock(ctx, 34331916u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34331916u);
            }
            uint _t2_return = ctx.R13;
            uint _t3_sp = _t2_return - 24u;
            Memory.Write32(_t3_sp, ctx.R3);
            Memory.Write32(_t3_sp + 4u, ctx.R4);
            Memory.Write32(_t3_sp + 8u, ctx.R5);
            Memory.Write32(_t3_sp + 12u, ctx.R6);
            Memory.Write32(_t3_sp + 16u, ctx.R7);
            Memory.Write32(_t3_sp + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t3_sp, 6, true);
            ctx.R13 = _t2_return - 24u;
            ctx.R13 = ctx.R13 - 16u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332100u);
            ctx.R0 = 7484u;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R7 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 - 4u;
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            ctx.R4 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34331990u, true);
            goto L3;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331936u, 12, true);
            Recomp.NoteBlock(ctx, 34331942u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34331942u);
            }
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = 20u;
            uint _t4_lhs = ctx.R4;
            uint _t5_rhs = ctx.R0;
            uint _t6_value = (uint)(_t4_lhs * _t5_rhs);
            ctx.R0 = _t6_value;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 16u);
            ctx.R1 = Loads.Word(ctx.R0 + 16u);
            ctx.R2 = ctx.R1 << 1;
            ctx.R2 = ctx.R2 >> 29;
            uint _t7_lhs = ctx.R2;
            uint _t8_rhs = 6u;
            uint _t9_value = (uint)(((uint)_t7_lhs - (uint)_t8_rhs));
            ctx.Z = _t9_value == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331994u, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331936u, 1, true) + CPUTiming.FetchCycles(34331968u, 2, true);
            ctx.R1 = ctx.R1 << 11;
            uint _t10_value = (uint)((ctx.R1 >> 31));
            ctx.Z = _t10_value == 0;
            ctx.R1 = _t10_value;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331988u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34332104u);
            ctx.R2 = 34654676u;
            uint _t11_lhs = ctx.R6;
            uint _t12_rhs = 0u;
            uint _t13_value = (uint)((_t11_lhs + _t12_rhs));
            ctx.N = (int)(_t13_value) < 0;
            ctx.Z = _t13_value == 0;
            ctx.C = _t13_value < _t11_lhs;
            ctx.V = (int)(((_t11_lhs ^ _t13_value) & (_t12_rhs ^ _t13_value))) < 0;
            ctx.R1 = _t13_value;
            Scheduler.Cycles += CPUTiming.JumpCycles(33754424u, false);
            ctx.R14 = 34331981u;
            Recomp.PushActiveCall(34331980u);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34331980u)) {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 2, true);
            uint _t14_lhs = ctx.R0;
            uint _t15_rhs = 0u;
            uint _t16_value = (uint)(((uint)_t14_lhs - (uint)_t15_rhs));
            ctx.Z = _t16_value == 0;
            ctx.C = _t14_lhs >= _t15_rhs;
            ctx.V = (int)(((_t14_lhs ^ _t15_rhs) & (_t14_lhs ^ _t16_value))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331988u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 2, true);
                uint _t17_value = 1u;
                ctx.N = (int)(_t17_value) < 0;
                ctx.Z = _t17_value == 0;
                ctx.R0 = _t17_value;
                Scheduler.Cycles += CPUTiming.JumpCycles(34332094u, true);
                goto L11;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 2, true);
            uint _t18_lhs = ctx.R4;
            uint _t19_rhs = ctx.R7;
            uint _t20_value = (uint)(((uint)_t18_lhs - (uint)_t19_rhs));
            ctx.N = (int)(_t20_value) < 0;
            ctx.V = (int)(((_t18_lhs ^ _t19_rhs) & (_t18_lhs ^ _t20_value))) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34331942u, true);
                goto L0;
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34331968u, 3, true) + CPUTiming.FetchCycles(34332000u, 5, true);
            ctx.R4 = 2u;
            ctx.R4 = ctx.R4 << 10;
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            ctx.R1 = ctx.R6;
            uint _t21_lhs = ctx.R4;
            uint _t22_rhs = 0u;
            uint _t23_value = (uint)((_t21_lhs + _t22_rhs));
            ctx.N = (int)(_t23_value) < 0;
            ctx.Z = _t23_value == 0;
            ctx.C = _t23_value < _t21_lhs;
            ctx.V = (int)(((_t21_lhs ^ _t23_value) & (_t22_rhs ^ _t23_value))) < 0;
            ctx.R2 = _t23_value;
            ctx.R3 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755236u, false);
            ctx.R14 = 34332011u;
            Recomp.PushActiveCall(34332010u);
            Funcs.FUN_02031064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332010u)) {
                return;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332000u, 8, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R4 = ctx.R4 << 20;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = 1u;
            ctx.R2 = 1u;
            ctx.R3 = 1u;
            uint _t24_lhs = ctx.R0;
            uint _t25_rhs = ctx.R4;
            uint _t26_value = (uint)(((uint)_t24_lhs - (uint)_t25_rhs));
            ctx.Z = _t26_value == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332036u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332000u, 3, true) + CPUTiming.FetchCycles(34332032u, 1, true);
                ctx.R4 = Loads.Word(ctx.R13 + 4u);
                ctx.R4 = Loads.Word(ctx.R4);
                uint _t27_lhs = ctx.R0;
                uint _t28_rhs = ctx.R4;
                uint _t29_value = (uint)(((uint)_t27_lhs - (uint)_t28_rhs));
                ctx.N = (int)(_t29_value) < 0;
                ctx.Z = _t29_value == 0;
                ctx.V = (int)(((_t27_lhs ^ _t28_rhs) & (_t27_lhs ^ _t29_value))) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34332036u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 1, true);
                    ctx.R3 = 0u;
                }
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 2, true);
            uint _t30_lhs = ctx.R3;
            uint _t31_rhs = 0u;
            uint _t32_value = (uint)(((uint)_t30_lhs - (uint)_t31_rhs));
            ctx.Z = _t32_value == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332074u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 5, true);
            ctx.R4 = Loads.Halfword(ctx.R5 + 30u);
            ctx.R3 = 0u;
            ctx.R4 = ctx.R4 << 29;
            uint _t33_value = (uint)((ctx.R4 >> 31));
            ctx.Z = _t33_value == 0;
            ctx.R4 = _t33_value;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332068u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 3, true);
            ctx.R4 = Loads.Word(ctx.R6 + 4u);
            uint _t34_lhs = ctx.R0;
            uint _t35_rhs = ctx.R4;
            uint _t36_value = (uint)(((uint)_t34_lhs - (uint)_t35_rhs));
            ctx.N = (int)(_t36_value) < 0;
            ctx.R4 = _t36_value;
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332058u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 1, true);
                ctx.R4 = (uint)(0u - ctx.R4);
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332032u, 3, true) + CPUTiming.FetchCycles(34332064u, 1, true);
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 << 10;
            uint _t37_lhs = ctx.R4;
            uint _t38_rhs = ctx.R0;
            uint _t39_value = (uint)(((uint)_t37_lhs - (uint)_t38_rhs));
            ctx.N = (int)(_t39_value) < 0;
            ctx.Z = _t39_value == 0;
            ctx.V = (int)(((_t37_lhs ^ _t38_rhs) & (_t37_lhs ^ _t39_value))) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332068u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 1, true);
                ctx.R3 = 1u;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 2, true);
            uint _t40_lhs = ctx.R3;
            uint _t41_rhs = 0u;
            uint _t42_value = (uint)(((uint)_t40_lhs - (uint)_t41_rhs));
            ctx.Z = _t42_value == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332074u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 1, true);
                ctx.R2 = 0u;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 2, true);
            uint _t43_lhs = ctx.R2;
            uint _t44_rhs = 0u;
            uint _t45_value = (uint)(((uint)_t43_lhs - (uint)_t44_rhs));
            ctx.Z = _t45_value == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34332092u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 6, true);
                ctx.R0 = ctx.R13 + 12u;
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint _t46_lhs = ctx.R0;
                uint _t47_rhs = ctx.R2;
                uint _t48_value = (uint)((_t46_lhs & _t47_rhs));
                ctx.Z = _t48_value == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34332092u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 1, true);
                    ctx.R1 = 0u;
                }
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34332064u, 1, true);
            uint _t49_lhs = ctx.R1;
            uint _t50_rhs = 0u;
            uint _t51_value = (uint)((_t49_lhs + _t50_rhs));
            ctx.N = (int)(_t51_value) < 0;
            ctx.Z = _t51_value == 0;
            ctx.C = _t51_value < _t49_lhs;
            ctx.V = (int)(((_t49_lhs ^ _t51_value) & (_t50_rhs ^ _t51_value))) < 0;
            ctx.R0 = _t51_value;
            L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34332064u, 1, true) + CPUTiming.FetchCycles(34332096u, 1, true);
            ctx.R13 = ctx.R13 + 16u;
            uint _t52_sp = ctx.R13;
            uint _t64_addr = _t52_sp;
            ctx.R3 = Memory.Read32(_t64_addr);
            uint _t53_addr = _t64_addr + 4u;
            ctx.R4 = Memory.Read32(_t53_addr);
            uint _t54_addr = _t53_addr + 4u;
            ctx.R5 = Memory.Read32(_t54_addr);
            uint _t55_addr = _t54_addr + 4u;
            ctx.R6 = Memory.Read32(_t55_addr);
            uint _t56_addr = _t55_addr + 4u;
            ctx.R7 = Memory.Read32(_t56_addr);
            uint _t57_addr = _t56_addr + 4u;
            uint _t58_lr = Memory.Read32(_t57_addr);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t64_addr, 6, false);
            ctx.R13 = _t52_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t58_lr, (_t58_lr & 1u) != 0u);
            if ((_t58_lr & 0xFFFFFFFEu) == _t1_lr) {
                goto L12;
            }
            switch (_t58_lr & 0xFFFFFFFEu) {
                case 34331942: {
                    goto L0;
                }
                case 34331988: {
                    goto L2;
                }
                case 34331990: {
                    goto L3;
                }
                case 34331994: {
                    goto L4;
                }
                case 34332036: {
                    goto L6;
                }
                case 34332058: {
                    goto L7;
                }
                case 34332068: {
                    goto L8;
                }
                case 34332074: {
                    goto L9;
                }
                case 34332092: {
                    goto L10;
                }
                case 34332094: {
                    goto L11;
                }
                default: {
                    if ((_t58_lr & 0xFFFFFFFEu) - 34331918u < 190u) {
                        throw Recomp.JumpError("FUN_020BDD0C", 34332096u, _t58_lr);
                    }
                    uint _t59_saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _t58_lr);
                    Recomp.TailJump(ctx, _t59_saved_lr, _t1_lr);
                    goto L12;
                }
            }
            L12:
            ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDFu) | ((_t58_lr & 1u) << 5)), 0xFF);
        }
    }
}
