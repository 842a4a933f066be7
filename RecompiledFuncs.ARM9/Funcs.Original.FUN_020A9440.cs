/*
 * Runs a translated Thumb routine that pushes R1–R5 and LR, stores 4 in the first stack word, and
 * calls FUN_020A9410 with R3 pointing at the next stack word. If that call returns zero, the
 * routine returns 0. If the word at SP+4 then equals the caller's original R3, it returns 1.
 * Otherwise it calls FUN_020B30B4 with the original R0 and returns 0. Cycles are charged to the
 * shared Scheduler throughout, and each call site records its return address so an unwinding pass
 * can re-enter at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_020A9440(RecompContext ctx) {
			Recomp.NoteEntry(0x020A9440);
			// Holds the caller's return address with the Thumb bit cleared; every exit compares
			// the popped LR against it to choose between a plain return and a redirected jump.
			uint _saved_ret_flags = ctx.R14 & 0xFFFFFFFE;
			// On re-entry after unwinding, control jumps straight to the recorded point, skipping
			// the prologue and its stack writes. 0x020A9450 and 0x020A9466 are the two call
			// returns, and the other two are internal branch targets.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020A9450)) {
					goto _L_020A9450;
				}
				if (Recomp.TakePendingResume(0x020A9458)) {
					goto _L_020A9458;
				}
				if (Recomp.TakePendingResume(0x020A9466)) {
					goto _L_020A9466;
				}
				if (Recomp.TakePendingResume(0x020A946A)) {
					goto _L_020A946A;
				}
			}
			// The block's fetch cost is charged before the event check, so any event already due
			// is handled before registers or memory change.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9440, 8, true);
			Recomp.NoteBlock(ctx, 0x020A9440);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x020A9440);
			}
			// Pushes six words (24 bytes); the word at SP+20 is the saved LR that each exit pops
			// to decide where to return.
			ctx.R13 = ctx.R13 - 24;
			uint _write_addr_021311CC = ctx.R13;
			Memory.Write32(_write_addr_021311CC, ctx.R1);
			uint _write_addr_021311D0 = ctx.R13+4;
			Memory.Write32(_write_addr_021311D0, ctx.R2);
			uint _write_addr_021311D4 = ctx.R13+8;
			Memory.Write32(_write_addr_021311D4, ctx.R3);
			uint _write_addr_021311D8 = ctx.R13+12;
			Memory.Write32(_write_addr_021311D8, ctx.R4);
			uint _write_addr_021311DC = ctx.R13+16;
			Memory.Write32(_write_addr_021311DC, ctx.R5);
			uint _write_addr_021311E0 = ctx.R13+20;
			Memory.Write32(_write_addr_021311E0, ctx.R14);
			// Subtracts the saving for six sequential stores from the cost already charged.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_write_addr_021311CC, 6, true);
			// Keeps the caller's R3 in R4 so it survives the call and can be compared with the
			// word left at SP+4.
			ctx.R4 = ctx.R3;
			ctx.R3 = 4;
			// The pushed R1 slot is reused as a local holding 4, and R3 points at the pushed R2
			// slot. Because of this, the final pop reloads R1 and R2 from these slots rather than
			// restoring their entry values.
			uint _write_addr_02131188 = ctx.R13;
			Memory.Write32(_write_addr_02131188, ctx.R3);
			ctx.R3 = ctx.R13 + 4;
			// Copies R0 into R5 so the first argument outlives the call. Adding 0 leaves C and V
			// clear; for example, R0=0x80000000 sets N and clears Z.
			uint _add_operand_a_17 = ctx.R0;
			uint _add_operand_b_17 = 0;
			uint _add_result_17 = _add_operand_a_17 + _add_operand_b_17;
			ctx.N = (int)_add_result_17 < 0;
			ctx.Z = _add_result_17 == 0;
			ctx.C = (_add_result_17 < _add_operand_a_17);
			ctx.V = (int)((_add_operand_a_17 ^ _add_result_17) & (_add_operand_b_17 ^ _add_result_17)) < 0;
			ctx.R5 = _add_result_17;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410, true);
			// Bit 0 of 0x020A9451 marks a Thumb return to 0x020A9450.
			ctx.R14 = 0x020A9451;
			Recomp.PushActiveCall(0x020A9450);
			Funcs.FUN_020A9410(ctx);
			Recomp.PopActiveCall();
			// If the callee is unwinding and TryResumeAt does not accept this return point, the
			// method returns at once, leaving the registers and stack as the callee left them.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9450)) {
				return;
			}
			_L_020A9450:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9440, 2, true);
			// Comparing with 0 always sets C and clears V, so only Z picks the path: a zero result
			// from FUN_020A9410 returns 0.
			uint _cmp_lhs_21 = ctx.R0;
			uint _cmp_rhs_21 = 0;
			uint _cmp_result_21 = _cmp_lhs_21 - _cmp_rhs_21;
			ctx.Z = _cmp_result_21 == 0;
			ctx.C = (_cmp_lhs_21 >= _cmp_rhs_21);
			ctx.V = (int)((_cmp_lhs_21 ^ _cmp_rhs_21) & (_cmp_lhs_21 ^ _cmp_result_21)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9458, true);
			} else {
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x020A9440, 2, true);
				ctx.R0 = 0;
				ctx.N = (int)ctx.R0 < 0;
				ctx.Z = ctx.R0 == 0;

				uint _pop_tmp_021311CC = ctx.R13;
				uint _pop_addr_021311CC = _pop_tmp_021311CC;
				ctx.R1 = Memory.Read32(_pop_addr_021311CC);
				ctx.R2 = Memory.Read32(_pop_addr_021311CC+4);
				ctx.R3 = Memory.Read32(_pop_addr_021311CC+8);
				ctx.R4 = Memory.Read32(_pop_addr_021311CC+12);
				ctx.R5 = Memory.Read32(_pop_addr_021311CC+16);
				uint _ldm_dest_021311CC_reg_r14 = Memory.Read32(_pop_addr_021311CC+20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_021311CC, 6, false);
				ctx.R13 = _pop_tmp_021311CC + 24;

				Scheduler.Cycles += CPUTiming.JumpCycles(_ldm_dest_021311CC_reg_r14, (_ldm_dest_021311CC_reg_r14 & 1) != 0);
				// A popped LR equal to the entry LR means an ordinary return. Any other target is
				// redirected: internal labels by goto, addresses inside 0x020A9442–0x020A9473 by
				// throwing JumpError, and anything else by an indirect jump followed by a tail
				// jump.
				if ((_ldm_dest_021311CC_reg_r14 & 0xFFFFFFFE) != _saved_ret_flags) {
					uint _return_addr_021311CC = _ldm_dest_021311CC_reg_r14 & 0xFFFFFFFE;
					switch (_return_addr_021311CC) {
						case 0x020A9458: goto _L_020A9458;
						case 0x020A946A: goto _L_020A946A;
						default: if ((_ldm_dest_021311CC_reg_r14 & 0xFFFFFFFE) >= 0x020A9442 && (_ldm_dest_021311CC_reg_r14 & 0xFFFFFFFE) <= 0x020A9473) {throw Recomp.JumpError("FUN_020A9440", 0x020A9456, _ldm_dest_021311CC_reg_r14);}; uint _jump_return_reg = ctx.R14; Recomp.IndirectJump(ctx, _ldm_dest_021311CC_reg_r14); Recomp.TailJump(ctx, _jump_return_reg, _saved_ret_flags); break;
					}
				}
				// Sets the CPSR T bit (bit 5) from bit 0 of the return address.
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_ldm_dest_021311CC_reg_r14 & 1u) << 5), 0xFF);
				return;
			}
			_L_020A9458:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9440, 3, true);

			// Reads the word that FUN_020A9410 may have written through the pointer it received in
			// R3.
			ctx.R0 = Loads.Word(ctx.R13 + 4);

			uint _cmp_lhs_26 = ctx.R0;
			uint _cmp_rhs_26 = ctx.R4;
			uint _cmp_result_26 = _cmp_lhs_26 - _cmp_rhs_26;
			ctx.Z = _cmp_result_26 == 0;
			ctx.C = (_cmp_lhs_26 >= _cmp_rhs_26);
			ctx.V = (int)((_cmp_lhs_26 ^ _cmp_rhs_26) & (_cmp_lhs_26 ^ _cmp_result_26)) < 0;
			// A match with the caller's original R3 skips the second call and returns 1.
			if (ctx.Z)			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A946A, true);
				goto _L_020A946A;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9440, 1, true) + CPUTiming.FetchCycles(0x020A9460, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A9470);
			// On a mismatch, the original R0 (kept in R5) goes to FUN_020B30B4 along with the
			// constant 0x02109DC4 in R1.
			ctx.R1 = 0x02109DC4;
			uint _add_operand_a_89 = ctx.R5;
			uint _add_operand_b_89 = 0;
			uint _add_result_89 = _add_operand_a_89 + _add_operand_b_89;
			ctx.N = (int)_add_result_89 < 0;
			ctx.Z = _add_result_89 == 0;
			ctx.C = (_add_result_89 < _add_operand_a_89);
			ctx.V = (int)((_add_operand_a_89 ^ _add_result_89) & (_add_operand_b_89 ^ _add_result_89)) < 0;
			ctx.R0 = _add_result_89;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4, true);
			ctx.R14 = 0x020A9467;
			Recomp.PushActiveCall(0x020A9466);
			Funcs.FUN_020B30B4(ctx);
			Recomp.PopActiveCall();
			// Uses the same resume rule as the first call, keyed to this call's return address
			// 0x020A9466.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9466)) {
				return;
			}
			_L_020A9466:
			Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x020A9460, 2, true);
			// After FUN_020B30B4 the routine returns 0, discarding that call's R0.
			ctx.R0 = 0;
			ctx.N = (int)ctx.R0 < 0;
			ctx.Z = ctx.R0 == 0;

			uint _pop_tmp_021311DC = ctx.R13;
			uint _pop_addr_021311DC = _pop_tmp_021311DC;
			ctx.R1 = Memory.Read32(_pop_addr_021311DC);
			ctx.R2 = Memory.Read32(_pop_addr_021311DC+4);
			ctx.R3 = Memory.Read32(_pop_addr_021311DC+8);
			ctx.R4 = Memory.Read32(_pop_addr_021311DC+12);
			ctx.R5 = Memory.Read32(_pop_addr_021311DC+16);
			uint _ldm_dest_021311DC_reg_r14 = Memory.Read32(_pop_addr_021311DC+20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_021311DC, 6, false);
			ctx.R13 = _pop_tmp_021311DC + 24;

			Scheduler.Cycles += CPUTiming.JumpCycles(_ldm_dest_021311DC_reg_r14, (_ldm_dest_021311DC_reg_r14 & 1) != 0);
			if ((_ldm_dest_021311DC_reg_r14 & 0xFFFFFFFE) != _saved_ret_flags) {
				uint _return_addr_021311DC = _ldm_dest_021311DC_reg_r14 & 0xFFFFFFFE;
				switch (_return_addr_021311DC) {
					case 0x020A9458: goto _L_020A9458;
					case 0x020A946A: goto _L_020A946A;
					default: if ((_ldm_dest_021311DC_reg_r14 & 0xFFFFFFFE) >= 0x020A9442 && (_ldm_dest_021311DC_reg_r14 & 0xFFFFFFFE) <= 0x020A9473) {throw Recomp.JumpError("FUN_020A9440", 0x020A9468, _ldm_dest_021311DC_reg_r14);}; uint _jump_return_reg = ctx.R14; Recomp.IndirectJump(ctx, _ldm_dest_021311DC_reg_r14); Recomp.TailJump(ctx, _jump_return_reg, _saved_ret_flags); break;
				}
			}
			// The popped LR's bit 0 selects the Thumb or ARM state for the caller, as in the first
			// exit.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_ldm_dest_021311DC_reg_r14 & 1u) << 5), 0xFF);
			return;
			// The do/while(false) only scopes this exit, which returns 1 and restores the stack
			// the same way as the other two.
			_L_020A946A:
			do {
				Scheduler.Cycles += 1+CPUTiming.FetchCycles(0x020A9460, 2, true);
				ctx.R0 = 1;
				ctx.N = (int)ctx.R0 < 0;
				ctx.Z = ctx.R0 == 0;

				uint _pop_tmp_021311E0 = ctx.R13;
				uint _pop_addr_021311E0 = _pop_tmp_021311E0;
				ctx.R1 = Memory.Read32(_pop_addr_021311E0);
				ctx.R2 = Memory.Read32(_pop_addr_021311E0+4);
				ctx.R3 = Memory.Read32(_pop_addr_021311E0+8);
				ctx.R4 = Memory.Read32(_pop_addr_021311E0+12);
				ctx.R5 = Memory.Read32(_pop_addr_021311E0+16);
				uint _ldm_dest_021311E0_reg_r14 = Memory.Read32(_pop_addr_021311E0+20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_021311E0, 6, false);
				ctx.R13 = _pop_tmp_021311E0 + 24;

				Scheduler.Cycles += CPUTiming.JumpCycles(_ldm_dest_021311E0_reg_r14, (_ldm_dest_021311E0_reg_r14 & 1) != 0);
				if ((_ldm_dest_021311E0_reg_r14 & 0xFFFFFFFE) != _saved_ret_flags) {
					uint _return_addr_021311E0 = _ldm_dest_021311E0_reg_r14 & 0xFFFFFFFE;
					switch (_return_addr_021311E0) {
						case 0x020A9458: goto _L_020A9458;
						case 0x020A946A: goto _L_020A946A;
						default: if ((_ldm_dest_021311E0_reg_r14 & 0xFFFFFFFE) >= 0x020A9442 && (_ldm_dest_021311E0_reg_r14 & 0xFFFFFFFE) <= 0x020A9473) {throw Recomp.JumpError("FUN_020A9440", 0x020A946C, _ldm_dest_021311E0_reg_r14);}; uint _jump_return_reg = ctx.R14; Recomp.IndirectJump(ctx, _ldm_dest_021311E0_reg_r14); Recomp.TailJump(ctx, _jump_return_reg, _saved_ret_flags); break;
					}
				}
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_ldm_dest_021311E0_reg_r14 & 1u) << 5), 0xFF);
				return;
			} while (false);
		}
	}
}
