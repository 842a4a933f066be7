/*
 * Three ARM9 Thumb routines run against a RecompContext that holds registers and flags. Memory is
 * reached through Read32, Write32 and Loads, and time is kept in Scheduler.Cycles. Instructions
 * are charged fetch, load and branch cycles, and at each noted block start, events are handled
 * once the counter reaches Scheduler.NextEvent. Calls go through PushActiveCall and PopActiveCall,
 * and a pending resume lets a routine re-enter at a listed address instead of at its start.
 * FUN_02057AF8 and FUN_02057B28 reserve stack slots, pass their addresses through a chain of
 * calls, then pop the saved return address as a branch target. FUN_02057BA8 loads a word and
 * branches to 0x0201B398 instead of returning itself.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>ARM9 0x02057AF8</summary>
		public static void FUN_02057AF8(RecompContext ctx)
		{
			// Records entry at this address. R14_entry keeps the caller's return address with the
			// Thumb bit cleared, so the final pop can tell a normal return from a jump elsewhere.
			Recomp.NoteEntry(0x02057AF8u);
			uint R14_entry = ctx.R14 & 0xFFFFFFFEu;
			
			// Resume jump table for interpreter yields inside this function
			if (Recomp.HasPendingResume)
			{
				// Each address here is the instruction after one of the four calls. Taking a match
				// skips the prologue and all earlier calls, so the stack frame and registers
				// already in place are used as they stand.
				if (Recomp.TakePendingResume(0x02057B08u)) goto L0;
				if (Recomp.TakePendingResume(0x02057B14u)) goto L1;
				if (Recomp.TakePendingResume(0x02057B1Au)) goto L2;
				if (Recomp.TakePendingResume(0x02057B20u)) goto L3;
			}
			
			// 0x02057af8  push {r3, r4, r5, r6, r14}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057AE0u, 4, true)
					+ CPUTiming.FetchCycles(0x02057B00u, 4, true);
			Recomp.NoteBlock(ctx, 0x02057AF8u);
			// Events are serviced before the block body once the accumulated cycle count has
			// reached the scheduler's next event time.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02057AF8u);
			}
			
			{
				// The push stores the lowest register at the lowest address and moves SP only
				// after all five writes. For SP = 0x1000, R3 goes to 0xFEC, R14 goes to 0xFFC and
				// SP becomes 0xFEC. SequentialSaving takes off cycles for the sequential
				// multi-word access.
				uint _ssp_0 = ctx.R13;
				uint _tsp_0 = _ssp_0 - 20u;
				Write32(_tsp_0, ctx.R3);
				Write32(_tsp_0 + 4u, ctx.R4);
				Write32(_tsp_0 + 8u, ctx.R5);
				Write32(_tsp_0 + 12u, ctx.R6);
				Write32(_tsp_0 + 16u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_tsp_0, 5, true);
				ctx.R13 = _ssp_0 - 20u;
			}
			
			// 0x02057afa  sub sp, #0x1c
			ctx.R13 -= 28u;
			
			// 0x02057afc  add r4, sp, #0xc
			ctx.R4 = ctx.R13 + 12u;
			
			// 0x02057afe  mov r5, r0
			ctx.R5 = ctx.R0;
			
			// 0x02057b00  ldr r1, =0x020ff48b
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057B24u);
			// With the 28-byte frame just reserved, SP+12 (kept in R4) is passed to the first and
			// last calls and SP to the middle two. R5 holds the incoming R0 for the second call.
			ctx.R1 = 0x020FF48Bu;
			
			// 0x02057b02  mov r0, r4
			{
				// A low-register move is done as an add of zero. N and Z follow the value, while C
				// (out < uRn) and V come out false whatever R4 holds.
				uint _uRn = ctx.R4;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b04  bl #0x02057abc
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057ABCu, true);
			// R14 is set to the next instruction plus 1 so the callee returns in Thumb state.
			// PushActiveCall records 0x02057B08 as the active call's return point.
			ctx.R14 = 0x02057B09u;
			Recomp.PushActiveCall(0x02057B08u);
			Funcs.FUN_02057ABC(ctx);
			Recomp.PopActiveCall();
			// If an unwind is under way and this routine cannot resume at the call's return
			// address, it returns at once without running the pop and without restoring SP.
			// Otherwise control falls through to L0.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B08u)) { return; }
			L0:
			
			// 0x02057b08  mov r6, sp
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B00u, 6, true);
			ctx.R6 = ctx.R13;
			
			// 0x02057b0a  mov r0, r6
			ctx.R0 = ctx.R6;
			
			// 0x02057b0c  mov r1, r5
			{
				// R1 gets the value the caller passed in R0. It was kept in R5 since entry because
				// R0 was overwritten for the first call.
				uint _uRn = ctx.R5;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R1 = _out;
			}
			
			// 0x02057b0e  mov r2, #0
			{
				// The third argument is zero, so N is cleared and Z is set from it.
				uint _out = 0u;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.R2 = _out;
			}
			
			// 0x02057b10  bl #0x020b2e24
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2E24u, true);
			ctx.R14 = 0x02057B15u;
			Recomp.PushActiveCall(0x02057B14u);
			Funcs.FUN_020B2E24(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B14u)) { return; }
			L1:
			
			// 0x02057b14  mov r0, r6
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B00u, 3, true);
			{
				uint _uRn = ctx.R6;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b16  bl #0x020b2560
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
			ctx.R14 = 0x02057B1Bu;
			Recomp.PushActiveCall(0x02057B1Au);
			Funcs.FUN_020B2560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B1Au)) { return; }
			L2:
			
			// 0x02057b1a  mov r0, r4
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B00u, 3, true);
			{
				uint _uRn = ctx.R4;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b1c  bl #0x02057ad8
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057AD8u, true);
			// The last call receives SP+12 again, the same slot given to the first call.
			ctx.R14 = 0x02057B21u;
			Recomp.PushActiveCall(0x02057B20u);
			Funcs.FUN_02057AD8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B20u)) { return; }
			L3:
			
			// 0x02057b20  add sp, #0x1c
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057B20u, 2, true);
			// The 28-byte frame is released first so that SP points at the five words saved by the
			// push.
			ctx.R13 += 28u;
			
			// 0x02057b22  pop {r3, r4, r5, r6, r15}
			uint _sploaded_bound_0 = ctx.R13;
			uint _sploaded_0 = _sploaded_bound_0;
			ctx.R3 = Read32(_sploaded_0);
			ctx.R4 = Read32(_sploaded_0 + 4u);
			ctx.R5 = Read32(_sploaded_0 + 8u);
			ctx.R6 = Read32(_sploaded_0 + 12u);
			// The fifth saved word, the pushed R14, is the branch target, and its bit 0 selects
			// Thumb timing in JumpCycles.
			uint _kTarget_0 = Read32(_sploaded_0 + 16u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_sploaded_0, 5, false);
			ctx.R13 = _sploaded_bound_0 + 20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(_kTarget_0, (_kTarget_0 & 1u) != 0u);
			// A target equal to the entry return address is the normal return and only updates the
			// Thumb bit. Any other target is handled as a jump.
			if ((_kTarget_0 & ~1u) != R14_entry)
			{
				// Targets inside this routine's body, 0x02057AFA up to but not including
				// 0x02057B28, have no label to land on and raise a JumpError. For example,
				// 0x02057B10 throws, while 0x02057B28 does not.
				if ((_kTarget_0 & ~1u) >= 0x02057AFAu && (_kTarget_0 & ~1u) < 0x02057B28u)
					throw Recomp.JumpError("FUN_02057AF8", 0x02057B22u, _kTarget_0);
				// R14 is captured before the indirect jump so that TailJump receives both it and
				// the entry return address.
				uint _kRet_0 = ctx.R14;
				Recomp.IndirectJump(ctx, _kTarget_0);
				Recomp.TailJump(ctx, _kRet_0, R14_entry);
			}
			// CPSR bit 5 is the Thumb state bit. It is cleared and then set from bit 0 of the
			// return address; for example, the return address = 0x02057B21 sets it.
			ctx.WriteCPSR(ctx.CPSR & ~32u | ((_kTarget_0 & 1u) << 5), 0xFF);
		}

		/// <summary>ARM9 0x02057B28</summary>
		public static void FUN_02057B28(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02057B28u);
			uint R14_entry = ctx.R14 & 0xFFFFFFFEu;
			
			// Resume jump table for interpreter yields inside this function
			if (Recomp.HasPendingResume)
			{
				// Besides the instruction after each call, the list includes the branch targets
				// 0x02057B3E, 0x02057B66, 0x02057B68 and 0x02057B86. A resume can therefore land
				// at the join after a conditional store or inside the counting loop.
				if (Recomp.TakePendingResume(0x02057B34u)) goto L0;
				if (Recomp.TakePendingResume(0x02057B3Eu)) goto L1;
				if (Recomp.TakePendingResume(0x02057B42u)) goto L2;
				if (Recomp.TakePendingResume(0x02057B4Cu)) goto L3;
				if (Recomp.TakePendingResume(0x02057B52u)) goto L4;
				if (Recomp.TakePendingResume(0x02057B5Au)) goto L5;
				if (Recomp.TakePendingResume(0x02057B62u)) goto L6;
				if (Recomp.TakePendingResume(0x02057B66u)) goto L7;
				if (Recomp.TakePendingResume(0x02057B68u)) goto L8;
				if (Recomp.TakePendingResume(0x02057B72u)) goto L9;
				if (Recomp.TakePendingResume(0x02057B7Cu)) goto L10;
				if (Recomp.TakePendingResume(0x02057B86u)) goto L11;
				if (Recomp.TakePendingResume(0x02057B8Cu)) goto L12;
				if (Recomp.TakePendingResume(0x02057B92u)) goto L13;
				if (Recomp.TakePendingResume(0x02057B98u)) goto L14;
			}
			
			// 0x02057b28  push {r4, r5, r6, r7, r14}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B20u, 6, true);
			Recomp.NoteBlock(ctx, 0x02057B28u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02057B28u);
			}
			
			{
				uint _ssp_0 = ctx.R13;
				uint _tsp_0 = _ssp_0 - 20u;
				Write32(_tsp_0, ctx.R4);
				Write32(_tsp_0 + 4u, ctx.R5);
				Write32(_tsp_0 + 8u, ctx.R6);
				Write32(_tsp_0 + 12u, ctx.R7);
				Write32(_tsp_0 + 16u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_tsp_0, 5, true);
				ctx.R13 = _ssp_0 - 20u;
			}
			
			// 0x02057b2a  sub sp, #0x24
			ctx.R13 -= 36u;
			
			// 0x02057b2c  ldr r0, =0x021959a0
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057B9Cu);
			// The 36-byte frame reserved above holds three slots at SP, SP+12 and SP+24. The word
			// 4 bytes past 0x021959A0 becomes R0 for FUN_0201B398, whose R0 result is used next.
			ctx.R0 = 0x021959A0u;
			
			// 0x02057b2e  ldr r0, [r0, #4]
			ctx.R0 = Loads.Word(ctx.R0 + 4u);
			
			// 0x02057b30  bl #0x0201b398
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B398u, true);
			ctx.R14 = 0x02057B35u;
			Recomp.PushActiveCall(0x02057B34u);
			Funcs.FUN_0201B398(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B34u)) { return; }
			L0:
			
			// 0x02057b34  ldr r1, =0x020ff438
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B20u, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057BA0u);
			// The compare and store that follow keep the word at 0x020FF438+4 as the unsigned
			// minimum of itself and the call's result. With 10 stored and 7 returned, 7 is
			// written. With 5 stored, nothing is written.
			ctx.R1 = 0x020FF438u;
			
			// 0x02057b36  ldr r2, [r1, #4]
			ctx.R2 = Loads.Word(ctx.R1 + 4u);
			
			// 0x02057b38  cmp r2, r0
			{
				uint _uRn = ctx.R2;
				uint _uRm = ctx.R0;
				uint _uRes = _uRn - _uRm;
				ctx.N = ((int)_uRes < 0);
				ctx.Z = ((uint)_uRes == 0u);
				ctx.C = (_uRn >= _uRm);
				ctx.V = ((int)((_uRn ^ _uRm) & (_uRn ^ _uRes)) < 0);
			}
			
			// 0x02057b3a  bls #0x02057b3e
			if (!ctx.C || ctx.Z)
			{
				// BLS is taken when C is clear or Z is set, that is, when the stored word is lower
				// than or equal to R0 as unsigned values. In that case the store is skipped.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02057B3Eu, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B20u, 1, true);
				
				// 0x02057b3c  str r0, [r1, #4]
				Write32(ctx.R1 + 4u, ctx.R0);
			}
			L1:
			
			// 0x02057b3e  bl #0x020b2ee0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B20u, 1, true)
					+ CPUTiming.FetchCycles(0x02057B40u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0u, true);
			// R0 still holds FUN_0201B398's result here, since no instruction after that call has
			// changed it, so it is passed on to FUN_020B2EE0.
			ctx.R14 = 0x02057B43u;
			Recomp.PushActiveCall(0x02057B42u);
			Funcs.FUN_020B2EE0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B42u)) { return; }
			L2:
			
			// 0x02057b42  add r4, sp, #0x18
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B40u, 5, true);
			// SP+24, kept in R4 for the rest of the routine, goes to FUN_020B2590 in R0 with
			// FUN_020B2EE0's result in R1. FUN_020B2BA4 then gets the same slot.
			ctx.R4 = ctx.R13 + 24u;
			
			// 0x02057b44  mov r1, r0
			ctx.R1 = ctx.R0;
			
			// 0x02057b46  mov r0, r4
			{
				uint _uRn = ctx.R4;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b48  bl #0x020b2590
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2590u, true);
			ctx.R14 = 0x02057B4Du;
			Recomp.PushActiveCall(0x02057B4Cu);
			Funcs.FUN_020B2590(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B4Cu)) { return; }
			L3:
			
			// 0x02057b4c  mov r0, r4
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B40u, 3, true);
			{
				uint _uRn = ctx.R4;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b4e  bl #0x020b2ba4
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2BA4u, true);
			ctx.R14 = 0x02057B53u;
			Recomp.PushActiveCall(0x02057B52u);
			Funcs.FUN_020B2BA4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B52u)) { return; }
			L4:
			
			// 0x02057b52  add r6, sp, #0xc
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B40u, 4, true);
			// SP+12 (kept in R6) and then SP (kept in R7) are each passed alone to FUN_020B2548
			// before the loop uses all three slots together.
			ctx.R6 = ctx.R13 + 12u;
			
			// 0x02057b54  mov r0, r6
			{
				uint _uRn = ctx.R6;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b56  bl #0x020b2548
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2548u, true);
			ctx.R14 = 0x02057B5Bu;
			Recomp.PushActiveCall(0x02057B5Au);
			Funcs.FUN_020B2548(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B5Au)) { return; }
			L5:
			
			// 0x02057b5a  mov r7, sp
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B40u, 3, true)
					+ CPUTiming.FetchCycles(0x02057B60u, 1, true);
			ctx.R7 = ctx.R13;
			
			// 0x02057b5c  mov r0, r7
			{
				uint _uRn = ctx.R7;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b5e  bl #0x020b2548
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2548u, true);
			ctx.R14 = 0x02057B63u;
			Recomp.PushActiveCall(0x02057B62u);
			Funcs.FUN_020B2548(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B62u)) { return; }
			L6:
			
			// 0x02057b62  mov r5, #0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 2, true);
			// R5 counts loop passes. The branch enters at the call rather than at the increment,
			// so the count starts at 0.
			ctx.R5 = 0u;
			
			// 0x02057b64  b #0x02057b68
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057B68u, true);
			goto L8;
			L7:
			
			// 0x02057b66  add r5, r5, #1
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 1, true);
			// Events are checked on every loop pass because the loop's back edge targets this
			// block.
			Recomp.NoteBlock(ctx, 0x02057B66u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02057B66u);
			}
			ctx.R5 = ctx.R5 + 1u;
			L8:
			
			// 0x02057b68  mov r0, r4
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 5, true);
			ctx.R0 = ctx.R4;
			
			// 0x02057b6a  mov r1, r6
			ctx.R1 = ctx.R6;
			
			// 0x02057b6c  mov r2, r7
			{
				uint _uRn = ctx.R7;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R2 = _out;
			}
			
			// 0x02057b6e  bl #0x020b2be8
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2BE8u, true);
			ctx.R14 = 0x02057B73u;
			Recomp.PushActiveCall(0x02057B72u);
			Funcs.FUN_020B2BE8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B72u)) { return; }
			L9:
			
			// 0x02057b72  cmp r0, #0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 2, true);
			{
				// Only Z is updated by this compare with zero, and the other flags keep their
				// earlier values.
				uint _uRes = ctx.R0;
				ctx.Z = ((uint)_uRes == 0u);
			}
			
			// 0x02057b74  bne #0x02057b66
			if (!ctx.Z)
			{
				// A nonzero result from FUN_020B2BE8 increments R5 and repeats the call with the
				// same three slot addresses. The first zero ends the loop, so results of 1, 1, 0
				// leave R5 = 2.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02057B66u, true);
				goto L7;
			}
			
			// 0x02057b76  mov r0, r4
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 3, true);
			{
				uint _uRn = ctx.R4;
				uint _uRm = 0u;
				uint _out = _uRn + _uRm;
				ctx.N = ((int)_out < 0);
				ctx.Z = ((uint)_out == 0u);
				ctx.C = (_out < _uRn);
				ctx.V = ((int)((_uRn ^ _out) & (_uRm ^ _out)) < 0);
				ctx.R0 = _out;
			}
			
			// 0x02057b78  bl #0x020b2c30
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2C30u, true);
			ctx.R14 = 0x02057B7Du;
			Recomp.PushActiveCall(0x02057B7Cu);
			Funcs.FUN_020B2C30(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B7Cu)) { return; }
			L10:
			
			// 0x02057b7c  ldr r0, =0x02135180
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B60u, 2, true)
					+ CPUTiming.FetchCycles(0x02057B80u, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057BA4u);
			// The word at 0x02135180+12 is set to the loop count. The store is skipped when the
			// word already equals R5, so either way it ends equal to R5.
			ctx.R0 = 0x02135180u;
			
			// 0x02057b7e  ldr r1, [r0, #0xc]
			ctx.R1 = Loads.Word(ctx.R0 + 12u);
			
			// 0x02057b80  cmp r1, r5
			{
				uint _uRn = ctx.R1;
				uint _uRm = ctx.R5;
				uint _uRes = _uRn - _uRm;
				ctx.N = ((int)_uRes < 0);
				ctx.Z = ((uint)_uRes == 0u);
				ctx.C = (_uRn >= _uRm);
				ctx.V = ((int)((_uRn ^ _uRm) & (_uRn ^ _uRes)) < 0);
			}
			
			// 0x02057b82  beq #0x02057b86
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02057B86u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B80u, 1, true);
				
				// 0x02057b84  str r5, [r0, #0xc]
				Write32(ctx.R0 + 12u, ctx.R5);
			}
			L11:
			
			// 0x02057b86  mov r0, sp
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B80u, 3, true);
			// The three slots are handed to FUN_020B2560 in the order SP, SP+12, SP+24, the
			// reverse of the order in which they were set up.
			ctx.R0 = ctx.R13;
			
			// 0x02057b88  bl #0x020b2560
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
			ctx.R14 = 0x02057B8Du;
			Recomp.PushActiveCall(0x02057B8Cu);
			Funcs.FUN_020B2560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B8Cu)) { return; }
			L12:
			
			// 0x02057b8c  add r0, sp, #0xc
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B80u, 3, true);
			ctx.R0 = ctx.R13 + 12u;
			
			// 0x02057b8e  bl #0x020b2560
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
			ctx.R14 = 0x02057B93u;
			Recomp.PushActiveCall(0x02057B92u);
			Funcs.FUN_020B2560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B92u)) { return; }
			L13:
			
			// 0x02057b92  add r0, sp, #0x18
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057B80u, 3, true);
			ctx.R0 = ctx.R13 + 24u;
			
			// 0x02057b94  bl #0x020b2560
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
			ctx.R14 = 0x02057B99u;
			Recomp.PushActiveCall(0x02057B98u);
			Funcs.FUN_020B2560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057B98u)) { return; }
			L14:
			
			// 0x02057b98  add sp, #0x24
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057B80u, 2, true);
			// Releasing the 36-byte frame leaves SP at the saved R4–R7 and the return address.
			ctx.R13 += 36u;
			
			// 0x02057b9a  pop {r4, r5, r6, r7, r15}
			uint _sploaded_bound_0 = ctx.R13;
			uint _sploaded_0 = _sploaded_bound_0;
			ctx.R4 = Read32(_sploaded_0);
			ctx.R5 = Read32(_sploaded_0 + 4u);
			ctx.R6 = Read32(_sploaded_0 + 8u);
			ctx.R7 = Read32(_sploaded_0 + 12u);
			uint _kTarget_0 = Read32(_sploaded_0 + 16u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_sploaded_0, 5, false);
			ctx.R13 = _sploaded_bound_0 + 20u;
			Scheduler.Cycles += CPUTiming.JumpCycles(_kTarget_0, (_kTarget_0 & 1u) != 0u);
			if ((_kTarget_0 & ~1u) != R14_entry)
			{
				// A popped target that is one of this routine's branch targets continues at its
				// label instead of leaving. Other addresses from 0x02057B2A up to 0x02057BA8 raise
				// JumpError.
				switch (_kTarget_0 & ~1u)
				{
					case 0x02057B3Eu: goto L1;
					case 0x02057B66u: goto L7;
					case 0x02057B68u: goto L8;
					case 0x02057B86u: goto L11;
				}
				if ((_kTarget_0 & ~1u) >= 0x02057B2Au && (_kTarget_0 & ~1u) < 0x02057BA8u)
					throw Recomp.JumpError("FUN_02057B28", 0x02057B9Au, _kTarget_0);
				uint _kRet_0 = ctx.R14;
				Recomp.IndirectJump(ctx, _kTarget_0);
				Recomp.TailJump(ctx, _kRet_0, R14_entry);
			}
			ctx.WriteCPSR(ctx.CPSR & ~32u | ((_kTarget_0 & 1u) << 5), 0xFF);
		}

		/// <summary>ARM9 0x02057BA8</summary>
		public static void FUN_02057BA8(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02057BA8u);
			uint R14_entry = ctx.R14 & 0xFFFFFFFEu;
			
			// 0x02057ba8  ldr r0, =0x021959a0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057BA0u, 4, true);
			Recomp.NoteBlock(ctx, 0x02057BA8u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x02057BA8u);
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057BB0u);
			// R0 gets the word 4 bytes past 0x021959A0, the same value FUN_02057B28 passes to
			// FUN_0201B398.
			ctx.R0 = 0x021959A0u;
			
			// 0x02057baa  ldr r3, =0x0201b399
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057BB4u);
			// R3 holds 0x0201B398 with bit 0 set, so the BX below targets 0x0201B398 in Thumb
			// state.
			ctx.R3 = 0x0201B399u;

			// 0x02057bac  ldr r0, [r0, #4]
			ctx.R0 = Loads.Word(ctx.R0 + 4u);
			
			// 0x02057bae  bx r3
			uint _kTarget_0 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(_kTarget_0, (_kTarget_0 & 1u) != 0u);
			// No frame is built and R14 is never changed here, so the caller's return address is
			// what TailJump receives alongside R14_entry.
			if ((_kTarget_0 & ~1u) != R14_entry)
			{
				// Only 0x02057BAA up to 0x02057BB8 counts as this routine's body. The loaded
				// target 0x0201B398 lies outside it, so this check does not throw for that target.
				if ((_kTarget_0 & ~1u) >= 0x02057BAAu && (_kTarget_0 & ~1u) < 0x02057BB8u)
					throw Recomp.JumpError("FUN_02057BA8", 0x02057BAEu, _kTarget_0);
				uint _kRet_0 = ctx.R14;
				Recomp.IndirectJump(ctx, _kTarget_0);
				Recomp.TailJump(ctx, _kRet_0, R14_entry);
			}
			// On a direct return, the Thumb bit is taken from bit 0 of R14 rather than from the
			// target.
			ctx.WriteCPSR(ctx.CPSR & ~32u | ((ctx.R14 & 1u) << 5), 0xFF);
		}
	}
}
