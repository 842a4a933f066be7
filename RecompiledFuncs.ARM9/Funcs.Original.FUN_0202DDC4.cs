/*
 * Checks the word at offset 104 of the object in R0. If it is non-zero and the word at offset 20
 * of the object it points to is zero or negative, that object is handled: FUN_02026E04 is called
 * on it to get a stride and a count, a function found through each element's first word is called
 * once per element, FUN_02026CE8 is called on it, and offset 104 is cleared. R0 returns 1 if
 * offset 104 still holds a value on exit and 0 otherwise. Each block charges Scheduler.Cycles for
 * its fetches, and each call site records a resume address so an unwinding callee can re-enter the
 * matching block here.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202DDC4(RecompContext ctx) {
            Recomp.NoteEntry(33742276u);
            // Caller's return address with the Thumb bit cleared; a popped LR equal to this is an
            // ordinary return, and anything else goes through the jump handling at the end.
            uint _pc_mask = ctx.R14 & 4294967294u;
            // On a resume, each address is either the halfword after a call or a block start, and
            // the first match jumps straight into that block. The prologue is skipped, so no
            // second frame is pushed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33742298u)) goto block_1;
                if (Recomp.TakePendingResume(33742308u)) goto block_3;
                if (Recomp.TakePendingResume(33742316u)) goto block_5;
                if (Recomp.TakePendingResume(33742322u)) goto block_6;
                if (Recomp.TakePendingResume(33742332u)) goto block_8;
                if (Recomp.TakePendingResume(33742336u)) goto block_9;
                if (Recomp.TakePendingResume(33742346u)) goto block_12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33742272u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202DDC4u);  // PUSH {R3, R4, R5, R6, R7, LR}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DDC4u);
            // Six words are stored from SP-24 upward, with R3 lowest and LR highest, which is the
            // order the POP reads them back.
            uint _push_sp_82288 = ctx.R13;
            uint _push_addr_82288 = _push_sp_82288 - 24u;
            Memory.Write32(_push_addr_82288, ctx.R3);
            Memory.Write32(_push_addr_82288 + 4, ctx.R4);
            Memory.Write32(_push_addr_82288 + 8, ctx.R5);
            Memory.Write32(_push_addr_82288 + 12, ctx.R6);
            Memory.Write32(_push_addr_82288 + 16, ctx.R7);
            Memory.Write32(_push_addr_82288 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_addr_82288, 6, true);
            ctx.R13 = _push_sp_82288 - 24;
            ctx.R5 = ctx.R0;  // MOV R5, R0
            // R7 is the pointer held at offset 104; zero means there is nothing to do, so control
            // goes straight to the result check, which then returns 0.
            ctx.R7 = Loads.Word(ctx.R5 + 104);  // LDR R7, [R5, #104]
            uint _cmp_r7 = ctx.R7;
            ctx.Z = _cmp_r7 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33742336u, true);
                goto block_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33742272u, 3, true);
            ctx.R0 = Loads.Word(ctx.R7 + 20);  // LDR R0, [R7, #20]
            uint _cmp_val_1 = ctx.R0;
            uint _cmp_rhs_1 = 0u;
            uint _cmp_res_1 = _cmp_val_1 - _cmp_rhs_1;
            ctx.N = (int)_cmp_res_1 < 0;
            ctx.Z = _cmp_res_1 == 0;
            ctx.V = (int) ((_cmp_val_1 ^ _cmp_rhs_1) & (_cmp_val_1 ^ _cmp_res_1)) < 0;
            // Z clear with N equal to V is the signed greater-than case, so a positive word at
            // offset 20 also skips the work. Example: 5 skips, while 0 or 0xFFFFFFFF continue.
            if (ctx.Z == false && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33742336u, true);
                goto block_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33742272u, 3, true);
            uint _save_2 = ctx.R7;
            uint _shift_rhs_2 = 0u;
            uint _add_res_2 = _save_2 + _shift_rhs_2;  // ADD R0, R7, #0
            ctx.N = (int) _add_res_2 < 0;
            ctx.Z = _add_res_2 == 0;
            ctx.C = _add_res_2 < _save_2;
            ctx.V = (int) ((_save_2 ^ _add_res_2) & (_shift_rhs_2 ^ _add_res_2)) < 0;
            ctx.R0 = _add_res_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            // Bit 0 set marks a Thumb return to 0x0202DDDA, which is also the resume address for
            // this call.
            ctx.R14 = 33742299u;
            Recomp.PushActiveCall(33742298u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742298u)) {
                return;
            }
            // FUN_02026E04 returns a pointer in R0 whose first word is the element stride and
            // second word the element count; R6 walks the elements starting at R7.
            block_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742272u, 3, true) + CPUTiming.FetchCycles(33742304u, 2, true);
            ctx.R1 = Loads.Word(ctx.R0);  // LDR R1, [R0, #0]
            ctx.R6 = ctx.R7;  // MOV R6, R7
            // The stride is kept in the stack slot that holds the saved R3, so on this path R3
            // holds the stride after the final POP instead of its entry value.
            Memory.Write32(ctx.R13, ctx.R1);  // STR R1, [SP, #0]
            ctx.R4 = Loads.Word(ctx.R0 + 4);  // LDR R4, [R0, #4]
            // Jumping to the count test first means a count of 0 makes no calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742322u, true);
            goto block_6;
            block_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742304u, 4, true);
            Recomp.NoteBlock(ctx, 0x0202DDE4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202DDE4u);
            uint _save_3 = ctx.R6;
            uint _shift_rhs_3 = 0u;
            uint _add_res_3 = _save_3 + _shift_rhs_3;  // ADD R0, R6, #0
            ctx.N = (int) _add_res_3 < 0;
            ctx.Z = _add_res_3 == 0;
            ctx.C = _add_res_3 < _save_3;
            ctx.V = (int) ((_save_3 ^ _add_res_3) & (_shift_rhs_3 ^ _add_res_3)) < 0;
            ctx.R0 = _add_res_3;
            // Two loads are needed: the element's first word is a pointer, and the word it points
            // to is the function, which is called with R0 set to the element.
            ctx.R1 = Loads.Word(ctx.R0);  // LDR R1, [R0, #0]
            ctx.R1 = Loads.Word(ctx.R1);  // LDR R1, [R1, #0]
            uint _jp_target_766 = ctx.R1;
            ctx.R14 = 33742317u;
            // Bit 0 of the target selects Thumb timing, and the callee is found by its guest
            // address at run time.
            Scheduler.Cycles += CPUTiming.JumpCycles(_jp_target_766, (_jp_target_766 & 1u) != 0u);
            ctx.R14 = 33742317u;
            Recomp.LookupFunc(_jp_target_766).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742316u)) {
                return;
            }
            block_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742304u, 3, true);
            // The stride is re-read from the stack because R0 and R1 were reused for the call.
            // Example: count 3, stride 0x10 and R7 0x02100000 call the elements at 0x02100000,
            // 0x02100010 and 0x02100020.
            ctx.R0 = Loads.Word(ctx.R13);  // LDR R0, [SP, #0]
            ctx.R4 = ctx.R4 - 1;  // SUB R4, R4, #1
            ctx.R6 = ctx.R6 + ctx.R0;  // ADD R6, R6, R0
            block_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742304u, 2, true);
            uint _cmp_r4_7 = ctx.R4;
            ctx.Z = _cmp_r4_7 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33742308u, true);
                goto block_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33742304u, 3, true);
            uint _save_9 = ctx.R7;
            uint _shift_rhs_9 = 0u;
            uint _add_res_9 = _save_9 + _shift_rhs_9;  // ADD R0, R7, #0
            ctx.N = (int) _add_res_9 < 0;
            ctx.Z = _add_res_9 == 0;
            ctx.C = _add_res_9 < _save_9;
            ctx.V = (int) ((_save_9 ^ _add_res_9) & (_shift_rhs_9 ^ _add_res_9)) < 0;
            ctx.R0 = _add_res_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 33742333u;
            Recomp.PushActiveCall(33742332u);
            // FUN_02026CE8 receives the same R7 pointer once every element has been handled.
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33742332u)) {
                return;
            }
            block_8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742304u, 2, true);
            ctx.R0 = 0u;  // MOV R0, #0
            // Clearing offset 104 makes the check below return 0.
            Memory.Write32(ctx.R5 + 104, ctx.R0);  // STR R0, [R5, #104]
            block_9:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33742336u, 3, true);
            // The field is re-read because the two skip paths arrive here directly: non-zero gives
            // 1 and zero gives 0.
            ctx.R0 = Loads.Word(ctx.R5 + 104);  // LDR R0, [R5, #104]
            uint _cmp_val_10 = ctx.R0;
            uint _cmp_rhs_10 = 0u;
            uint _cmp_res_10 = _cmp_val_10 - _cmp_rhs_10;
            ctx.Z = _cmp_res_10 == 0;
            ctx.C = _cmp_val_10 >= _cmp_rhs_10;
            ctx.V = (int) ((_cmp_val_10 ^ _cmp_rhs_10) & (_cmp_val_10 ^ _cmp_res_10)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33742346u, true);
                goto block_12;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742336u, 2, true);
            uint _mov_val_11 = 1u;
            ctx.N = (int)_mov_val_11 < 0;  // MOV R0, #1
            ctx.Z = _mov_val_11 == 0;
            ctx.R0 = _mov_val_11;
            // Restores the six words saved by the prologue and drops the 24-byte frame.
            uint _pop_addr_src_11 = ctx.R13;
            uint _pop_addr_sp_11 = _pop_addr_src_11;
            ctx.R3 = Memory.Read32(_pop_addr_sp_11);
            ctx.R4 = Memory.Read32(_pop_addr_sp_11 + 4);
            ctx.R5 = Memory.Read32(_pop_addr_sp_11 + 8);
            ctx.R6 = Memory.Read32(_pop_addr_sp_11 + 12);
            ctx.R7 = Memory.Read32(_pop_addr_sp_11 + 16);
            uint _pop_new_lr_11 = Memory.Read32(_pop_addr_sp_11 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_sp_11, 6, false);
            ctx.R13 = _pop_addr_src_11 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_new_lr_11, (_pop_new_lr_11 & 1u) != 0);
            // Normal return. CPSR bit 5 (0x20) is taken from bit 0 of the popped return address.
            if ((_pop_new_lr_11 & 4294967294u) == _pc_mask) {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_11 & 1U) << 5), 0xFF);
                return;
            }
            // A popped address that starts a block in this function continues at that block.
            switch (_pop_new_lr_11 & 4294967294u) {
                case 0x0202DDE4u: goto block_3;
                case 0x0202DDECu: goto block_5;
                case 0x0202DDF2u: goto block_6;
                case 0x0202DE00u: goto block_9;
                case 0x0202DE0Au: goto block_12;
            }
            // Any other address from 0x0202DDC6 to 0x0202DE0D lies inside this function but starts
            // no block, so it raises a jump error. Addresses outside the function are followed as
            // an indirect jump and then a tail jump.
            if ((_pop_new_lr_11 & 4294967294u) - 0x0202DDC6u < 0x48u) throw Recomp.JumpError("FUN_0202DDC4", 33742344u, _pop_new_lr_11);
            {
                uint _tail_lr_71 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_new_lr_11);
                Recomp.TailJump(ctx, _tail_lr_71, _pc_mask);
                // The Thumb bit of the target is copied into CPSR bit 5 after the tail jump as
                // well.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_11 & 1U) << 5), 0xFF);
                return;
            }
            // Same epilogue as above but returns 0. A popped address equal to this block itself
            // reruns it through the loop instead of a goto.
            block_12:;
            uint _pop_new_lr_72;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742336u, 2, true);
                uint _mov_val_72 = 0u;
                ctx.N = (int)_mov_val_72 < 0;  // MOV R0, #0
                ctx.Z = _mov_val_72 == 0;
                ctx.R0 = _mov_val_72;
                uint _pop_addr_src_72 = ctx.R13;
                uint _pop_addr_sp_72 = _pop_addr_src_72;
                ctx.R3 = Memory.Read32(_pop_addr_sp_72);
                ctx.R4 = Memory.Read32(_pop_addr_sp_72 + 4);
                ctx.R5 = Memory.Read32(_pop_addr_sp_72 + 8);
                ctx.R6 = Memory.Read32(_pop_addr_sp_72 + 12);
                ctx.R7 = Memory.Read32(_pop_addr_sp_72 + 16);
                _pop_new_lr_72 = Memory.Read32(_pop_addr_sp_72 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_sp_72, 6, false);
                ctx.R13 = _pop_addr_src_72 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_new_lr_72, (_pop_new_lr_72 & 1u) != 0);
                if ((_pop_new_lr_72 & 4294967294u) == _pc_mask) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_72 & 1U) << 5), 0xFF);
                    return;
                }
                switch (_pop_new_lr_72 & 4294967294u) {
                    case 0x0202DDE4u: goto block_3;
                    case 0x0202DDECu: goto block_5;
                    case 0x0202DDF2u: goto block_6;
                    case 0x0202DE00u: goto block_9;
                }
            } while ((_pop_new_lr_72 & 4294967294u) == 0x0202DE0Au);
            if ((_pop_new_lr_72 & 4294967294u) - 0x0202DDC6u < 0x48u) throw Recomp.JumpError("FUN_0202DDC4", 33742348u, _pop_new_lr_72);
            {
                uint _tail_lr_73 = ctx.R14;
                Recomp.IndirectJump(ctx, _pop_new_lr_72);
                Recomp.TailJump(ctx, _tail_lr_73, _pc_mask);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pop_new_lr_72 & 1U) << 5), 0xFF);
                return;
            }
        }
    }
}
