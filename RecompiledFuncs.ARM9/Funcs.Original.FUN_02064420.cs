/*
 * Runs one guest routine on a RecompContext. It saves R2–R6 and the return address, keeps entry R1
 * in R4 and R0 in R5, and calls FUN_020640F8 and FUN_020CCAA0. It then branches on the byte at
 * R4+2: if that byte is nonzero it calls FUN_02033404 with 1, repeats FUN_020249A8 until
 * FUN_0203356C returns nonzero, and calls FUN_02033404 with 2; if it is zero it calls
 * FUN_020337C0. Both paths set bit 20 of the word at R5+16 and pop the frame.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original { // Function overloads for the original code
		public static void FUN_02064420(RecompContext ctx) {
			NoteEntry(0x02064420);
			// Entry return address with the Thumb bit cleared, compared in the epilogue to
			// recognise the ordinary return.
			var _LR = ctx.R14 & ~(1u);
			
			// On re-entry after an unwound call, jumps to the label just after the interrupted
			// call, skipping the prologue so the frame already on the stack is reused.
			if (HasPendingResume) {
				if (TakePendingResume(0x0206442C)) {
					goto L_0206442C;
				}
				if (TakePendingResume(0x0206443A)) {
					goto L_0206443A;
				}
				if (TakePendingResume(0x0206444A)) {
					goto L_0206444A;
				}
				if (TakePendingResume(0x0206444C)) {
					goto L_0206444C;
				}
				if (TakePendingResume(0x02064450)) {
					goto L_02064450;
				}
				if (TakePendingResume(0x02064456)) {
					goto L_02064456;
				}
				if (TakePendingResume(0x02064464)) {
					goto L_02064464;
				}
				if (TakePendingResume(0x02064466)) {
					goto L_02064466;
				}
				if (TakePendingResume(0x0206446E)) {
					goto L_0206446E;
				}
			}
			Scheduler.Cycles += FetchCycles(0x02064420, 6, true);
			NoteBlock(ctx, 0x02064420);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 0x02064420);
			}
			var _ctx_0 = ctx.R13;	// locals to avoid evaluation order issues
			var _EA_1 = (_ctx_0 - 24);
			// Six words go to SP-24 upward in register order, and SP drops by 24 only after every
			// store, matching the pop from SP to SP+20 at the end.
			Write32(_EA_1, ctx.R2);
			Write32((_EA_1 + 4), ctx.R3);
			Write32((_EA_1 + 8), ctx.R4);
			Write32((_EA_1 + 12), ctx.R5);
			Write32((_EA_1 + 16), ctx.R6);
			Write32((_EA_1 + 20), ctx.R14);
			Scheduler.Cycles -= SequentialSaving(_EA_1, 6, true);
			ctx.R13 = (_ctx_0 - 24);
			ctx.R4 = ctx.R1;
			ctx.R5 = ctx.R0;
			// Adding zero copies R4 into R0 with move-style flags: the sum never wraps, so C and V
			// are always false.
			var _op_20648 = ctx.R4;	// locals to avoid evaluation order issues
			var _op_20650 = 0u;
			var _op_20658 = (_op_20648 + _op_20650);
			ctx.N = (int)(_op_20658) < 0;
			ctx.Z = _op_20658 == 0;
			ctx.C = _op_20658 < _op_20648;
			ctx.V = (int)((_op_20648 ^ _op_20658) & (_op_20650 ^ _op_20658)) < 0;
			ctx.R0 = _op_20658;
			Scheduler.Cycles += JumpCycles(0x020640F8, true);
			// Bit 0 set in the return address marks a Thumb return; every call below repeats this.
			ctx.R14 = 0x0206442D;
			PushActiveCall(0x0206442C);
			Funcs.FUN_020640F8(ctx);
			PopActiveCall();
			// If a callee is unwinding and this is not the return point being resumed, the
			// function returns at once so the unwind can continue upward.
			if (IsUnwinding && !TryResumeAt(0x0206442C)) {
				return;
			}
L_0206442C:
			Scheduler.Cycles += FetchCycles(0x02064420, 7, true);
			ctx.R6 = 0x0;
			// Zero goes to the stack-top word, where the ARM procedure call standard puts a fifth
			// argument; it also overwrites the saved R2 slot, so R2 is 0 after the final pop.
			Write32(ctx.R13, ctx.R6);
			ctx.R1 = 0x0;
			ctx.R2 = 0x0;
			var _op_2064220 = 0x10u;	// locals to avoid evaluation order issues
			ctx.Z = _op_2064220 == 0;
			ctx.N = (int)(_op_2064220) < 0;
			ctx.R3 = _op_2064220;
			Scheduler.Cycles += JumpCycles(0x020CCAA0, true);
			ctx.R14 = 0x0206443B;
			PushActiveCall(0x0206443A);
			Funcs.FUN_020CCAA0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0206443A)) {
				return;
			}
L_0206443A:
			Scheduler.Cycles += FetchCycles(0x02064420, 3, true);
			ctx.R0 = Read8((ctx.R4 + 2));
			var _op_2064230 = ctx.R0;	// locals to avoid evaluation order issues
			ctx.Z = _op_2064230 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x02064466, true);
				goto L_02064466;
			}
			Scheduler.Cycles += FetchCycles(0x02064440, 5, true);
			ctx.R0 = ctx.R4;
			ctx.R1 = 0x1;
			var _op_2064240 = ctx.R6;	// locals to avoid evaluation order issues
			var _op_2064248 = 0u;
			var _op_2064250 = (_op_2064240 + _op_2064248);
			ctx.N = (int)(_op_2064250) < 0;
			ctx.Z = _op_2064250 == 0;
			ctx.C = _op_2064250 < _op_2064240;
			ctx.V = (int)((_op_2064240 ^ _op_2064250) & (_op_2064248 ^ _op_2064250)) < 0;
			ctx.R2 = _op_2064250;
			Scheduler.Cycles += JumpCycles(0x02033404, true);
			ctx.R14 = 0x0206444B;
			PushActiveCall(0x0206444A);
			Funcs.FUN_02033404(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0206444A)) {
				return;
			}
L_0206444A:
			Scheduler.Cycles += FetchCycles(0x02064440, 1, true);
			Scheduler.Cycles += JumpCycles(0x02064450, true);
			goto L_02064450;
// Wait-loop body, reached only when FUN_0203356C returned 0; after FUN_020249A8 control falls into
// L_02064450 to test again, with events handled on each pass.
L_0206444C:
			Scheduler.Cycles += FetchCycles(0x02064440, 2, true);
			NoteBlock(ctx, 0x0206444C);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 0x0206444C);
			}
			Scheduler.Cycles += JumpCycles(0x020249A8, true);
			ctx.R14 = 0x02064451;
			PushActiveCall(0x02064450);
			Funcs.FUN_020249A8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x02064450)) {
				return;
			}
L_02064450:
			Scheduler.Cycles += FetchCycles(0x02064440, 3, true);
			// FUN_0203356C gets the word at R4+8; a result of 0 loops back to L_0206444C, and any
			// other value goes on to the second FUN_02033404 call.
			ctx.R0 = Word((ctx.R4 + 8));
			Scheduler.Cycles += JumpCycles(0x0203356C, true);
			ctx.R14 = 0x02064457;
			PushActiveCall(0x02064456);
			Funcs.FUN_0203356C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x02064456)) {
				return;
			}
L_02064456:
			Scheduler.Cycles += FetchCycles(0x02064440, 2, true);
			var _op_2064252 = ctx.R0;	// locals to avoid evaluation order issues
			var _op_2064258 = 0u;
			var _op_2064260 = (_op_2064252 - _op_2064258);
			ctx.N = (int)(_op_2064260) < 0;
			ctx.Z = _op_2064260 == 0;
			ctx.C = _op_2064252 >= _op_2064258;
			ctx.V = (int)((_op_2064252 ^ _op_2064258) & (_op_2064252 ^ _op_2064260)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += JumpCycles(0x0206444C, true);
				goto L_0206444C;
			}
			Scheduler.Cycles += FetchCycles(0x02064440, 3, true) + FetchCycles(0x02064460, 2, true);
			var _op_2028 = ctx.R4;	// locals to avoid evaluation order issues
			var _op_2030 = 0u;
			var _op_20870 = (_op_2028 + _op_2030);
			ctx.C = _op_20870 < _op_2028;
			ctx.V = (int)((_op_2028 ^ _op_20870) & (_op_2030 ^ _op_20870)) < 0;
			ctx.R0 = _op_20870;
			ctx.R1 = 0x2;
			var _op_2060 = 0u;
			ctx.N = (int)(_op_2060) < 0;
			ctx.Z = _op_2060 == 0;
			ctx.R2 = _op_2060;
			Scheduler.Cycles += JumpCycles(0x02033404, true);
			ctx.R14 = 0x02064465;
			PushActiveCall(0x02064464);
			Funcs.FUN_02033404(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x02064464)) {
				return;
			}
L_02064464:
			Scheduler.Cycles += FetchCycles(0x02064460, 1, true);
			Scheduler.Cycles += JumpCycles(0x0206446E, true);
			goto L_0206446E;
L_02064466:
			Scheduler.Cycles += FetchCycles(0x02064460, 4, true);
			// R6 is still 0 from L_0206442C, so FUN_020337C0 gets R0=R4 and R1=0.
			ctx.R0 = ctx.R4;
			var _op_2068 = ctx.R6;	// locals to avoid evaluation order issues
			var _op_2070 = 0u;
			var _op_20878 = (_op_2068 + _op_2070);
			ctx.N = (int)(_op_20878) < 0;
			ctx.Z = _op_20878 == 0;
			ctx.C = _op_20878 < _op_2068;
			ctx.V = (int)((_op_2068 ^ _op_20878) & (_op_2070 ^ _op_20878)) < 0;
			ctx.R1 = _op_20878;
			Scheduler.Cycles += JumpCycles(0x020337C0, true);
			ctx.R14 = 0x0206446F;
			PushActiveCall(0x0206446E);
			Funcs.FUN_020337C0(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0206446E)) {
				return;
			}
L_0206446E:
			uint _op_22206;
			uint _op_target;
			// The loop repeats only if the popped return address is this epilogue itself.
			do {
				Scheduler.Cycles += 1 + FetchCycles(0x02064460, 6, true);
				ctx.R0 = 0x1;
				ctx.R1 = Word((ctx.R5 + 16));
				var _op_2074 = ctx.R0;	// locals to avoid evaluation order issues
				var _op_2078 = 0x14;
				// 1 shifted left by 20 is 0x100000, so the OR sets bit 20 at R5+16 and keeps the
				// other bits; C takes bit 12 of R0, which is 0.
				var _op_2080 = (_op_2074 << _op_2078);
				ctx.C = (_op_2074 & (1u << ((0x20 - _op_2078) & 0x1f))) != 0;
				ctx.R0 = _op_2080;
				var _op_2056 = ctx.R0;	// locals to avoid evaluation order issues
				var _op_2058 = ctx.R1;
				var _op_22336 = (_op_2056 | _op_2058);
				ctx.N = (int)(_op_22336) < 0;
				ctx.Z = _op_22336 == 0;
				ctx.R0 = _op_22336;
				Write32((ctx.R5 + 16), ctx.R0);
				var _ctx_2 = ctx.R13;	// locals to avoid evaluation order issues
				var _EA_3 = _ctx_2;
				ctx.R2 = Read32(_EA_3);
				ctx.R3 = Read32((_EA_3 + 4));
				ctx.R4 = Read32((_EA_3 + 8));
				ctx.R5 = Read32((_EA_3 + 12));
				ctx.R6 = Read32((_EA_3 + 16));
				_op_22206 = Read32((_EA_3 + 20));
				Scheduler.Cycles -= SequentialSaving(_EA_3, 6, false);
				ctx.R13 = (_ctx_2 + 24);
				Scheduler.Cycles += JumpCycles(_op_22206, (_op_22206 & 1) != 0);
				if ((_op_22206 & ~(1u)) == _LR) {
					goto L_Return;
				}
				// Popped targets that are labels in this routine jump back to them instead of
				// leaving.
				_op_target = _op_22206 & ~(1u);
				if (_op_target == 0x0206444C) {
					goto L_0206444C;
				}
				if (_op_target == 0x02064450) {
					goto L_02064450;
				}
				if (_op_target == 0x02064466) {
					goto L_02064466;
				}
			} while (_op_target == 0x0206446E);
			// Unsigned subtraction wraps addresses below 0x02064422 to large values, so only
			// 0x02064422 through 0x02064479 count as inside; for example 0x02064430 gives 14,
			// under 88, and throws because it matches no label.
			if ((_op_22206 & ~(1u)) - 0x02064422 < 88) {
				throw JumpError("FUN_02064420", 0x02064478, _op_22206);
			}
			var _op_lr = ctx.R14;
			IndirectJump(ctx, _op_22206);
			TailJump(ctx, _op_lr, _LR);
// Sets the CPSR T bit (0x20) from bit 0 of the popped address, so an odd return address resumes in
// Thumb state and an even one in ARM state.
L_Return:
			ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | ((_op_22206 & 1) << 5), 0xFF);
		}
	}
}
