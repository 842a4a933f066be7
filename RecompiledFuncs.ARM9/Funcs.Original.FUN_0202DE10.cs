/*
 * Stores a fixed word into the first word of the object in R0, calls FUN_0202DCBC with that
 * object, and returns the same object pointer in R0, kept across the call in R4. A pending resume
 * at the call's return site skips the prologue and the store and continues with the epilogue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202DE10(RecompContext ctx) {
            Recomp.NoteEntry(33742352u);
            uint _pc_mask = ctx.R14 & 4294967294u;
            // Only the return site 0x0202DE1C can be resumed, so the whole body before it sits
            // inside this if.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33742364u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(33742336u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202DE10u);  // PUSH {R4, LR}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DE10u);
            uint _push_sp_82282 = ctx.R13;
            uint _push_addr_82282 = _push_sp_82282 - 8u;
            Memory.Write32(_push_addr_82282, ctx.R4);
            Memory.Write32(_push_addr_82282 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_82282, 2, true);
            ctx.R13 = _push_sp_82282 - 8;
            // Charges the literal-pool load of the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33742368u);
            ctx.R1 = 34582436u;
            uint _save_2 = ctx.R0;
            uint _shift_rhs_2 = 0u;
            uint _add_res_2 = _save_2 + _shift_rhs_2;  // ADD R4, R0, #0
            ctx.N = (int) _add_res_2 < 0;
            ctx.Z = _add_res_2 == 0;
            ctx.C = _add_res_2 < _save_2;
            ctx.V = (int) ((_save_2 ^ _add_res_2) & (_shift_rhs_2 ^ _add_res_2)) < 0;
            ctx.R4 = _add_res_2;
            // Written before the call, so FUN_0202DCBC already sees the new first word.
            Memory.Write32(ctx.R4, ctx.R1);  // STR R1, [R4, #0]
            Scheduler.Cycles += CPUTiming.JumpCycles(33742012u, true);
            ctx.R14 = 33742365u;
            Recomp.PushActiveCall(33742364u);
            Funcs.FUN_0202DCBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742364u)) {
                return;
            }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742336u, 2, true);
            // R4 is callee-saved under the ARM calling convention, so it still holds the object
            // after the call.
            uint _save_1 = ctx.R4;
            uint _shift_rhs_1 = 0u;
            uint _add_res_1 = _save_1 + _shift_rhs_1;  // ADD R0, R4, #0
            ctx.N = (int) _add_res_1 < 0;
            ctx.Z = _add_res_1 == 0;
            ctx.C = _add_res_1 < _save_1;
            ctx.V = (int) ((_save_1 ^ _add_res_1) & (_shift_rhs_1 ^ _add_res_1)) < 0;
            ctx.R0 = _add_res_1;
            uint _pop_addr_src_2 = ctx.R13;
            uint _pop_addr_sp_2 = _pop_addr_src_2;
            ctx.R4 = Memory.Read32(_pop_addr_sp_2);
            uint _pop_new_lr_2 = Memory.Read32(_pop_addr_sp_2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_sp_2, 2, false);
            ctx.R13 = _pop_addr_src_2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_new_lr_2, (_pop_new_lr_2 & 1u) != 0);
            if ((_pop_new_lr_2 & 4294967294u) != _pc_mask) {
            // A return address from 0x0202DE12 to 0x0202DE23 lies inside this function but starts
            // no block, so it raises a jump error; any other address is taken as an indirect jump.
            if ((_pop_new_lr_2 & 4294967294u) - 0x0202DE12u < 0x12u) throw Recomp.JumpError("FUN_0202DE10", 33742366u, _pop_new_lr_2);
            {
                uint _tail_lr_25 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_new_lr_2);
                Recomp.TailJump(ctx, _tail_lr_25, _pc_mask);
            }
            }
            // Runs on both paths. CPSR bit 5 follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_2 & 1U) << 5), 0xFF);
        }
    }
}
