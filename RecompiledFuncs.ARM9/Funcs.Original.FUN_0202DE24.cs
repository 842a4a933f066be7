/*
 * Calls FUN_0202D478 with R0 = 0, then calls FUN_0202DDC4 on the object passed in R0. While
 * FUN_0202DDC4 returns non-zero, FUN_020249A8 is called and the check repeats, so this function
 * returns only once offset 104 of the object reads zero. The object pointer stays in R4 for the
 * whole loop, and the function returns with R0 = 0. Each call site is also a resume point, letting
 * an unwound callee re-enter the loop at the right block.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202DE24(RecompContext ctx) {
            Recomp.NoteEntry(33742372u);
            uint _pc_mask = ctx.R14 & 4294967294u;
            // The resume addresses are the return sites of FUN_0202D478, FUN_020249A8 and
            // FUN_0202DDC4, plus the loop block at 0x0202DE30.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33742382u)) goto block_2;
                if (Recomp.TakePendingResume(33742384u)) goto block_3;
                if (Recomp.TakePendingResume(33742388u)) goto block_6;
                if (Recomp.TakePendingResume(33742394u)) goto block_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33742368u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202DE24u);  // PUSH {R4, LR}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DE24u);
            uint _push_sp_82282 = ctx.R13;
            uint _push_addr_82282 = _push_sp_82282 - 8u;
            Memory.Write32(_push_addr_82282, ctx.R4);
            Memory.Write32(_push_addr_82282 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_82282, 2, true);
            ctx.R13 = _push_sp_82282 - 8;
            uint _save_1 = ctx.R0;  // MOV R4, R0
            uint _shift_rhs_1 = 0u;
            uint _add_res_1 = _save_1 + _shift_rhs_1;  // ADD R4, R0, #0
            ctx.C = _add_res_1 < _save_1;
            ctx.V = (int) ((_save_1 ^ _add_res_1) & (_shift_rhs_1 ^ _add_res_1)) < 0;
            ctx.R4 = _add_res_1;
            // R0 = 0 is the argument given to FUN_0202D478. Its result goes unused, since R0 is
            // replaced by R4 before the next call.
            uint _mov_val_2 = 0u;
            ctx.N = (int)_mov_val_2 < 0;  // MOV R0, #0
            ctx.Z = _mov_val_2 == 0;
            ctx.R0 = _mov_val_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33739896u, true);
            ctx.R14 = 33742383u;
            Recomp.PushActiveCall(33742382u);
            Funcs.FUN_0202D478(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742382u)) {
                return;
            }
            block_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742368u, 1, true);
            // Skips FUN_020249A8 on the first pass, so FUN_0202DDC4 is checked before FUN_020249A8
            // ever runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742388u, true);
            goto block_6;
            block_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742368u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202DE30u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DE30u);
            // On the loop path R0 still holds the 1 returned by FUN_0202DDC4, so FUN_020249A8 is
            // called with R0 = 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33742389u;
            Recomp.PushActiveCall(33742388u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742388u)) {
                return;
            }
            block_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742368u, 3, true);
            uint _save_6 = ctx.R4;
            uint _shift_rhs_6 = 0u;
            uint _add_res_6 = _save_6 + _shift_rhs_6;  // ADD R0, R4, #0
            ctx.N = (int) _add_res_6 < 0;
            ctx.Z = _add_res_6 == 0;
            ctx.C = _add_res_6 < _save_6;
            ctx.V = (int) ((_save_6 ^ _add_res_6) & (_shift_rhs_6 ^ _add_res_6)) < 0;
            ctx.R0 = _add_res_6;
            // FUN_0202DDC4 returns 1 while offset 104 of the object is set and 0 once it is clear.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742276u, true);
            ctx.R14 = 33742395u;
            Recomp.PushActiveCall(33742394u);
            Funcs.FUN_0202DDC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742394u)) {
                return;
            }
            block_9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742368u, 2, true);
            uint _cmp_val_9 = ctx.R0;
            uint _cmp_rhs_9 = 0u;
            uint _cmp_res_9 = _cmp_val_9 - _cmp_rhs_9;
            ctx.N = (int)_cmp_res_9 < 0;
            ctx.Z = _cmp_res_9 == 0;
            ctx.C = _cmp_val_9 >= _cmp_rhs_9;
            ctx.V = (int) ((_cmp_val_9 ^ _cmp_rhs_9) & (_cmp_val_9 ^ _cmp_res_9)) < 0;
            // A non-zero result loops back; zero exits with R0 still 0 as the return value.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33742384u, true);
                goto block_3;
            } else {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742368u, 1, true);
            uint _pop_addr_src_9 = ctx.R13;
            uint _pop_addr_sp_9 = _pop_addr_src_9;
            ctx.R4 = Memory.Read32(_pop_addr_sp_9);
            uint _pop_new_lr_9 = Memory.Read32(_pop_addr_sp_9 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_sp_9, 2, false);
            ctx.R13 = _pop_addr_src_9 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_new_lr_9, (_pop_new_lr_9 & 1u) != 0);
            if ((_pop_new_lr_9 & 4294967294u) != _pc_mask) {
            // Popped addresses at block starts re-enter the loop. Other addresses from 0x0202DE26
            // to 0x0202DE3F raise a jump error.
            switch (_pop_new_lr_9 & 4294967294u) {
                case 0x0202DE30u: goto block_3;
                case 0x0202DE34u: goto block_6;
            }
            if ((_pop_new_lr_9 & 4294967294u) - 0x0202DE26u < 0x1Au) throw Recomp.JumpError("FUN_0202DE24", 33742398u, _pop_new_lr_9);
            {
                uint _tail_lr_33 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_new_lr_9);
                Recomp.TailJump(ctx, _tail_lr_33, _pc_mask);
            }
            }
            // Reached after a normal return and after a tail jump; CPSR bit 5 is set from bit 0 of
            // the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_9 & 1U) << 5), 0xFF);
        }
        }
    }
}
