/*
 * Two routines that run ARM9 Thumb code on a RecompContext, keeping its registers, flags, stack
 * memory and cycle counter in step. Each one saves R3–R7 and LR below SP and reserves a local
 * frame. It then calls other functions with their arguments placed in ctx registers, and returns 0
 * in R0 after restoring the saved registers. The first stores its argument and the FUN_020A532C
 * result in its frame, passes pointers into that frame through a chain of calls, and gathers three
 * results into a word array for FUN_0205EB6C. The second uses one call result to pick a flag and
 * writes it as bit 5 of a halfword in three entries spaced 320 bytes apart. Both can be left and
 * re-entered at any call site through the pending-resume and unwinding hooks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {		
		/// <summary>
		/// Entry R0 is kept in R4 and stored twice into a 48-byte local frame next to the
		/// FUN_020A532C result; later calls receive pointers into that frame, so its offsets are
		/// shared by every step below.
		/// </summary>
		public static void FUN_02038FE0(LibRecomp.RecompContext ctx) {
			LibRecomp.ARM9.Recomp.NoteEntry(33787872u);
			// The caller's return address with the Thumb bit cleared; the epilogue compares the
			// popped LR against it to choose between a plain return and an indirect jump.
			uint _returnTarget = ctx.R14 & ~1u;
			// On resume, each key is the address of a call site and control jumps to the point
			// just after that call, skipping the prologue because the frame already exists in
			// emulated memory; if no key matches, execution falls into the normal prologue.
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787882u)) goto L_020390AA;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787900u)) goto L_02039104;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787910u)) goto L_02039136;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787924u)) goto L_02039154;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787934u)) goto L_02039168;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787942u)) goto L_0203917E;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787952u)) goto L_02039190;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787962u)) goto L_020391A2;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787976u)) goto L_020391BC;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33787982u)) goto L_020391CE;
			}
			// Fetch time for the block is charged first, and if Cycles has reached NextEvent,
			// scheduled events run before the prologue writes any memory.
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787872, 5, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33787872);
			if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33787872);
			// Acts as PUSH {R3-R7, LR}: six words stored upward from SP-24, lowest register at the
			// lowest address, so the epilogue's reads at the same offsets restore each register.
			uint _oldSp = ctx.R13;
			uint _newSp = _oldSp - 24U;
			Memory.Write32(_newSp + 0U, ctx.R3);
			Memory.Write32(_newSp + 4U, ctx.R4);
			Memory.Write32(_newSp + 8U, ctx.R5);
			Memory.Write32(_newSp + 12U, ctx.R6);
			Memory.Write32(_newSp + 16U, ctx.R7);
			Memory.Write32(_newSp + 20U, ctx.R14);
			Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_newSp, 6, true);
			ctx.R13 = _oldSp - 24U;
			// Reserves 48 bytes of locals below the saved registers; the epilogue adds the same 48
			// back before popping.
			ctx.R13 -= 48U;
			// Adding zero is a flag-setting register move: the sum equals R0, so C and V always
			// come out false and only N and Z depend on the value.
			uint _s9_1A = ctx.R0;
			uint _s9_1B = (uint)0U;
			uint _s9_1C = _s9_1A + _s9_1B;
			ctx.N = ((int)_s9_1C < 0);
			ctx.Z = (_s9_1C == 0U);
			ctx.C = (_s9_1C < _s9_1A);
			ctx.V = ((int)((_s9_1A ^ _s9_1C) & (_s9_1B ^ _s9_1C)) < 0);
			ctx.R4 = _s9_1C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084, true);
			// The return address is the call-site key plus 1, e.g. 33787882 becomes 33787883, so
			// bit 0 marks a Thumb return; PushActiveCall records the site so an unwind can find
			// where to resume.
			ctx.R14 = 33787883U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787882U);
			Funcs.FUN_020A532C(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// If the callee began an unwind and this frame is not the resume point, return at once
			// and leave the registers and stack untouched for the outer frames.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787882U)) return;
			L_020390AA:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787872, 9, true);
			// Frame words SP+8 and SP+16 get the FUN_020A532C result, and SP+12 and SP+20 get the
			// entry R0. FUN_02032D04 is then called with R0 = SP+8 and R1 = 0.
			ctx.R7 = ctx.R13 + 8U;
			Memory.Write32(ctx.R13 + 16U, ctx.R0);
			Memory.Write32(ctx.R13 + 8U, ctx.R0);
			uint _s9_2A = ctx.R7;
			uint _s9_2B = (uint)0U;
			uint _s9_2C = _s9_2A + _s9_2B;
			ctx.C = (_s9_2C < _s9_2A);
			ctx.V = ((int)((_s9_2A ^ _s9_2C) & (_s9_2B ^ _s9_2C)) < 0);
			ctx.R0 = _s9_2C;
			uint _s9_3R = 0U;
			ctx.N = (((int)_s9_3R) < 0);
			ctx.Z = (_s9_3R == 0U);
			ctx.R1 = _s9_3R;
			Memory.Write32(ctx.R13 + 20U, ctx.R4);
			Memory.Write32(ctx.R13 + 12U, ctx.R4);
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33787901U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787900U);
			Funcs.FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787900U)) return;
			L_02039104:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787872, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33787904, 3, true);
			// The first FUN_02032D04 result waits in R5 until it becomes R0 for FUN_0205EB6C; the
			// same call repeats with R1 = 1 and its result goes to R6.
			ctx.R5 = ctx.R0;
			uint _s9_5A = ctx.R7;
			uint _s9_5B = (uint)0U;
			uint _s9_5C = _s9_5A + _s9_5B;
			ctx.C = (_s9_5C < _s9_5A);
			ctx.V = ((int)((_s9_5A ^ _s9_5C) & (_s9_5B ^ _s9_5C)) < 0);
			ctx.R0 = _s9_5C;
			uint _s9_6R = 1U;
			ctx.N = (((int)_s9_6R) < 0);
			ctx.Z = (_s9_6R == 0U);
			ctx.R1 = _s9_6R;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33787911U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787910U);
			Funcs.FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787910U)) return;
			L_02039136:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787904, 7, true);
			// FUN_02032F88 receives R0 = SP, R1 = SP+8 and R2 = 2; R4 keeps SP so the words at
			// SP+0 and SP+4 can be read back after the call.
			ctx.R4 = ctx.R13;
			ctx.R6 = ctx.R0;
			ctx.R0 = ctx.R4;
			uint _s9_8A = ctx.R7;
			uint _s9_8B = (uint)0U;
			uint _s9_8C = _s9_8A + _s9_8B;
			ctx.C = (_s9_8C < _s9_8A);
			ctx.V = ((int)((_s9_8A ^ _s9_8C) & (_s9_8B ^ _s9_8C)) < 0);
			ctx.R1 = _s9_8C;
			uint _s9_9R = 2U;
			ctx.N = (((int)_s9_9R) < 0);
			ctx.Z = (_s9_9R == 0U);
			ctx.R2 = _s9_9R;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33763208, true);
			ctx.R14 = 33787925U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787924U);
			Funcs.FUN_02032F88(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787924U)) return;
			L_02039154:;
			Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33787904, 5, true);
			// R7 now holds SP+24 and stays there for all remaining calls, each of which takes it
			// as R0.
			ctx.R7 = ctx.R13 + 24U;
			uint _s9_10A = ctx.R7;
			uint _s9_10B = (uint)0U;
			uint _s9_10C = _s9_10A + _s9_10B;
			ctx.N = (((int)_s9_10C) < 0);
			ctx.Z = (_s9_10C == 0U);
			ctx.C = (_s9_10C < _s9_10A);
			ctx.V = ((int)((_s9_10A ^ _s9_10C) & (_s9_10B ^ _s9_10C)) < 0);
			ctx.R0 = _s9_10C;
			uint _s9_11A = ctx.R4;
			uint _s9_11B = _s9_11A;
			// Acts as LDMIA R4!, {R1, R2}: the words at SP and SP+4 become the second and third
			// arguments of FUN_020B25C4, and R4 advances by 8.
			ctx.R1 = Memory.Read32(_s9_11B + 0U);
			ctx.R2 = Memory.Read32(_s9_11B + 4U);
			Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_s9_11B, 2, false);
			ctx.R4 = _s9_11A + 8U;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284996, true);
			ctx.R14 = 33787935U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787934U);
			Funcs.FUN_020B25C4(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787934U)) return;
			L_02039168:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787904, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33787936, 3, true);
			// R1's constant comes from a word in code memory, so only that read's cost is charged
			// at its address; the three FUN_020B2B70 calls differ only in this value, which rises
			// by 2 each time.
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33787988);
			ctx.R1 = 34585304U;
			uint _s9_13A = ctx.R7;
			uint _s9_13B = (uint)0U;
			uint _s9_13C = _s9_13A + _s9_13B;
			ctx.N = (((int)_s9_13C) < 0);
			ctx.Z = (_s9_13C == 0U);
			ctx.C = (_s9_13C < _s9_13A);
			ctx.V = ((int)((_s9_13A ^ _s9_13C) & (_s9_13B ^ _s9_13C)) < 0);
			ctx.R0 = _s9_13C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34286448, true);
			ctx.R14 = 33787943U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787942U);
			Funcs.FUN_020B2B70(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787942U)) return;
			L_0203917E:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787936, 5, true);
			// The three FUN_020B2B70 results fill consecutive words at SP+36, SP+40 and SP+44.
			Memory.Write32(ctx.R13 + 36U, ctx.R0);
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33787992);
			ctx.R1 = 34585306U;
			uint _s9_15A = ctx.R7;
			uint _s9_15B = (uint)0U;
			uint _s9_15C = _s9_15A + _s9_15B;
			ctx.N = (((int)_s9_15C) < 0);
			ctx.Z = (_s9_15C == 0U);
			ctx.C = (_s9_15C < _s9_15A);
			ctx.V = ((int)((_s9_15A ^ _s9_15C) & (_s9_15B ^ _s9_15C)) < 0);
			ctx.R0 = _s9_15C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34286448, true);
			ctx.R14 = 33787953U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787952U);
			Funcs.FUN_020B2B70(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787952U)) return;
			L_02039190:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787936, 5, true);
			Memory.Write32(ctx.R13 + 40U, ctx.R0);
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33787996);
			ctx.R1 = 34585308U;
			uint _s9_17A = ctx.R7;
			uint _s9_17B = (uint)0U;
			uint _s9_17C = _s9_17A + _s9_17B;
			ctx.N = (((int)_s9_17C) < 0);
			ctx.Z = (_s9_17C == 0U);
			ctx.C = (_s9_17C < _s9_17A);
			ctx.V = ((int)((_s9_17A ^ _s9_17C) & (_s9_17B ^ _s9_17C)) < 0);
			ctx.R0 = _s9_17C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34286448, true);
			ctx.R14 = 33787963U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787962U);
			Funcs.FUN_020B2B70(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787962U)) return;
			L_020391A2:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787936, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33787968, 4, true);
			Memory.Write32(ctx.R13 + 44U, ctx.R0);
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33788000U);
			// FUN_0205EB6C gets R0 = first FUN_02032D04 result, R1 = SP+36 (the three stored
			// results), R2 = second FUN_02032D04 result and R3 = 65535.
			ctx.R3 = 65535U;
			ctx.R0 = ctx.R5;
			ctx.R1 = ctx.R13 + 36U;
			uint _s9_19A = ctx.R6;
			uint _s9_19B = (uint)0U;
			uint _s9_19C = _s9_19A + _s9_19B;
			ctx.N = (((int)_s9_19C) < 0);
			ctx.Z = (_s9_19C == 0U);
			ctx.C = (_s9_19C < _s9_19A);
			ctx.V = ((int)((_s9_19A ^ _s9_19C) & (_s9_19B ^ _s9_19C)) < 0);
			ctx.R2 = _s9_19C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942380, true);
			ctx.R14 = 33787977U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787976U);
			Funcs.FUN_0205EB6C(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787976U)) return;
			L_020391BC:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33787968U, 3, true);
			// FUN_020B2560 gets the same SP+24 pointer as the earlier calls made through R7.
			uint _s9_20A = ctx.R7;
			uint _s9_20B = 0U;
			uint _s9_20C = _s9_20A + _s9_20B;
			ctx.N = (((int)_s9_20C) < 0);
			ctx.Z = (_s9_20C == 0U);
			ctx.C = (_s9_20C < _s9_20A);
			ctx.V = ((int)((_s9_20A ^ _s9_20C) & (_s9_20B ^ _s9_20C)) < 0);
			ctx.R0 = _s9_20C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34284896, true);
			ctx.R14 = 33787983U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33787982U);
			Funcs.FUN_020B2560(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33787982U)) return;
			L_020391CE:;
			Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33787968U, 3, true);
			// R0 is cleared as the return value, the 48 local bytes are dropped, and R3–R7 plus
			// the saved LR are read back, which leaves SP at its entry value.
			uint _s9_21A = 0U;
			ctx.N = (((int)_s9_21A) < 0);
			ctx.Z = (_s9_21A == 0U);
			ctx.R0 = _s9_21A;
			ctx.R13 = ctx.R13 + 48U;
			uint _s9_22A = ctx.R13;
			uint _s9_22R = _s9_22A;
			ctx.R3 = Memory.Read32(_s9_22R + 0U);
			ctx.R4 = Memory.Read32(_s9_22R + 4U);
			ctx.R5 = Memory.Read32(_s9_22R + 8U);
			ctx.R6 = Memory.Read32(_s9_22R + 12U);
			ctx.R7 = Memory.Read32(_s9_22R + 16U);
			uint _s9_23h = Memory.Read32(_s9_22R + 20U);
			Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_s9_22R, 6, false);
			ctx.R13 = _s9_22A + 24U;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_s9_23h, (_s9_23h & 1U) != 0U);
			// If the popped address is not the caller's target and lands inside this body
			// (33787874 to 33788003), there is no label to continue at, so JumpError is thrown.
			// Unsigned subtraction wraps lower addresses to large values, so one compare covers
			// both bounds. Any other address is taken as an indirect jump followed by a tail
			// return to the original target.
			if ((_s9_23h & ~1U) != _returnTarget) {
				uint _s9_24Mask = _s9_23h & ~1U;
				if ((_s9_24Mask - 33787874U) < 130U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02038FE0", 33787986U, _s9_23h);
				uint _s9_24LrTgt = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, _s9_23h);
				LibRecomp.ARM9.Recomp.TailJump(ctx, _s9_24LrTgt, _returnTarget);
			}
			// Bit 0 of the return address is copied into the CPSR T bit (bit 5), so an odd
			// return address leaves the CPU in Thumb state.
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_s9_23h & 1) << 5), 0xFF);
		}

		/// <summary>
		/// The argument is stored beside the FUN_020A532C result in a 16-byte frame. A zero or
		/// nonzero result from FUN_02032D04 then decides whether bit 5 is set or cleared in each
		/// eligible table entry.
		/// </summary>
		public static void FUN_02039064(LibRecomp.RecompContext ctx) {
			LibRecomp.ARM9.Recomp.NoteEntry(33788004u);
			uint _returnTarget = ctx.R14 & ~1u;
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				// The keys include the call sites and the loop labels, so a resume can land
				// mid-loop with R4–R7 already restored by the unwinding machinery.
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788014u)) goto L_0203908E;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788034u)) goto L_020390C2;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788040u)) goto L_020390D0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788050u)) goto L_02039124;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788068u)) goto L_0203914A;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(33788094u)) goto L_0203917E;
			}
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788000, 5, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33788004u);
			if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33788004);
			uint _oldSp = ctx.R13;
			uint _newSp = _oldSp - 24U;
			Memory.Write32(_newSp + 0U, ctx.R3);
			Memory.Write32(_newSp + 4U, ctx.R4);
			Memory.Write32(_newSp + 8U, ctx.R5);
			Memory.Write32(_newSp + 12U, ctx.R6);
			Memory.Write32(_newSp + 16U, ctx.R7);
			Memory.Write32(_newSp + 20U, ctx.R14);
			Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_newSp, 6, true);
			ctx.R13 = _oldSp - 24U;
			// Only 16 bytes of locals here; the epilogue adds back exactly 16 before popping.
			ctx.R13 -= 16U;
			uint _s9_1A = ctx.R0;
			uint _s9_1B = (uint)0U;
			uint _s9_1C = _s9_1A + _s9_1B;
			ctx.N = ((int)_s9_1C < 0);
			ctx.Z = (_s9_1C == 0U);
			ctx.C = (_s9_1C < _s9_1A);
			ctx.V = ((int)((_s9_1A ^ _s9_1C) & (_s9_1B ^ _s9_1C)) < 0);
			ctx.R4 = _s9_1C;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084, true);
			ctx.R14 = 33788015U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33788014U);
			Funcs.FUN_020A532C(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33788014U)) return;
			L_0203908E:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788000, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 1, true);
			// SP+0 and SP+8 get the FUN_020A532C result, and SP+4 and SP+12 get the entry R0;
			// FUN_02032D04 is called with R0 = SP and R1 = 0. R4 is zeroed before the call, and
			// the code relies on it coming back unchanged.
			ctx.R1 = ctx.R13;
			Memory.Write32(ctx.R13 + 8U, ctx.R0);
			Memory.Write32(ctx.R13 + 0U, ctx.R0);
			uint _s9_2A = ctx.R1;
			uint _s9_2B = (uint)0U;
			uint _s9_2C = _s9_2A + _s9_2B;
			ctx.C = (_s9_2C < _s9_2A);
			ctx.V = ((int)((_s9_2A ^ _s9_2C) & (_s9_2B ^ _s9_2C)) < 0);
			ctx.R0 = _s9_2C;
			ctx.R1 = 0U;
			Memory.Write32(ctx.R13 + 12U, ctx.R4);
			Memory.Write32(ctx.R13 + 4U, ctx.R4);
			uint _s9_3R = 0U;
			ctx.N = (((int)_s9_3R) < 0);
			ctx.Z = (_s9_3R == 0U);
			ctx.R4 = _s9_3R;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564, true);
			ctx.R14 = 33788035U;
			LibRecomp.ARM9.Recomp.PushActiveCall(33788034U);
			Funcs.FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33788034U)) return;
			L_020390C2:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 2, true);
			// R4 becomes 1 only when FUN_02032D04 returned 0; any nonzero result leaves it at 0.
			uint _s9_5R = ctx.R0;
			ctx.Z = (_s9_5R == 0U);
			if (!ctx.Z) {
				Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33788040, true);
			}
			else {
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 1, true);
			ctx.R4 = 1U;
			}
			L_020390D0:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 5, true);
			// Loop setup: R1 = 75 << 2 = 300 is a byte offset, R5 is the base of a byte table, R6
			// is the index starting at 1, and R0 = 32 is the mask for bit 5.
			ctx.R1 = 75U;
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33788108);
			ctx.R5 = 35256308U;
			ctx.R6 = 1U;
			ctx.R1 = ctx.R1 << 2;
			ctx.R0 = 32U;
			// Loop head; NoteBlock and the event check run on every pass, so scheduled events can
			// fire between iterations.
			L_02039124:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 5, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33788050u);
			if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33788050);
			// The byte is sign-extended, so 0xFF becomes 0xFFFFFFFF and equals ~0 in R2; that
			// entry is skipped and only R6 advances.
			ctx.R3 = (uint)(sbyte)(Memory.Read8(ctx.R5 + ctx.R6));
			ctx.R2 = 0U;
			ctx.R2 = ~ctx.R2;
			uint _s9_11R = ctx.R3 - ctx.R2;
			ctx.Z = (_s9_11R == 0U);
			if (ctx.Z) {
				Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33788094, true);
				goto L_0203917E;
			}
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788032, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33788064, 1, true);
			// R7 ends as 1 when R4 is nonzero and 0 otherwise, so it is 1 exactly when the earlier
			// call returned 0.
			ctx.R7 = 1U;
			uint _s9_12R = ctx.R4;
			ctx.Z = (_s9_12R == 0U);
			if (!ctx.Z) {
				Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33788068, true);
			}
			else {
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788064, 1, true);
			ctx.R7 = 0U;
			}
			L_0203914A:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788064, 13, true);
			// R6*4 + R6 then << 6 gives R6*320; for R6 = 2 the halfword sits at 35244460 + 640 +
			// 300 = 35245400.
			ctx.R2 = ctx.R6 << 2;
			ctx.R2 = ctx.R6 + ctx.R2;
			ctx.R3 = ctx.R2 << 6;
			Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33788112U);
			ctx.R2 = 35244460U;
			// The shifts move R7's bit 0 to bit 5: << 16 then >> 16 keeps the low 16 bits, << 31
			// leaves bit 0 at bit 31, and a logical >> 26 lands it at bit 5, giving 32 or 0. The
			// halfword's bit 5 is then cleared with R0 and replaced, and its other bits stay as
			// they were.
			ctx.R7 = ctx.R7 << 16;
			ctx.R3 = ctx.R2 + ctx.R3;
			ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R3 + ctx.R1);
			ctx.R7 = ctx.R7 >> 16;
			ctx.R7 = ctx.R7 << 31;
			ctx.R2 = ctx.R2 & ~ctx.R0;
			ctx.R7 = ctx.R7 >> 26;
			ctx.R2 = ctx.R2 | ctx.R7;
			Memory.Write16(ctx.R3 + ctx.R1, (ushort)ctx.R2);
			L_0203917E:;
			Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33788064, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33788096, 2, true);
			// N != V after comparing with 4 is the signed less-than test, so the loop body runs
			// for R6 = 1, 2 and 3 and stops at 4; index 0 is never visited.
			ctx.R6 = ctx.R6 + 1U;
			uint _s9_14R = ctx.R6;
			uint _s9_15R = 4U;
			uint _s9_16x = _s9_14R - _s9_15R;
			ctx.N = ((int)_s9_16x < 0);
			ctx.C = (_s9_14R >= _s9_15R);
			ctx.V = ((int)((_s9_14R ^ _s9_15R) & (_s9_14R ^ _s9_16x)) < 0);
			if (ctx.N != ctx.V) {
				Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33788050, true);
				goto L_02039124;
			}
			Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33788096, 3, true);
			// Returns 0 in R0, drops the 16 local bytes and restores R3–R7 and the saved LR.
			uint _s9_19R = 0U;
			ctx.N = (((int)_s9_19R) < 0);
			ctx.Z = (_s9_19R == 0U);
			ctx.R0 = _s9_19R;
			ctx.R13 = ctx.R13 + 16U;
			uint _s9_20A = ctx.R13;
			uint _s9_20R = _s9_20A;
			ctx.R3 = Memory.Read32(_s9_20R + 0U);
			ctx.R4 = Memory.Read32(_s9_20R + 4U);
			ctx.R5 = Memory.Read32(_s9_20R + 8U);
			ctx.R6 = Memory.Read32(_s9_20R + 12U);
			ctx.R7 = Memory.Read32(_s9_20R + 16U);
			uint _s9_21h = Memory.Read32(_s9_20R + 20U);
			Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_s9_20R, 6, false);
			ctx.R13 = _s9_20A + 24U;
			Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_s9_21h, (_s9_21h & 1U) != 0U);
			// A popped address that matches one of the four loop labels continues there. Other
			// addresses inside this body (33788006 to 33788115) throw JumpError, and anything else
			// becomes an indirect jump plus a tail return.
			if ((_s9_21h & ~1U) != _returnTarget) {
				uint _s9_22Mask = _s9_21h & ~1U;
				if (_s9_22Mask == 33788040U) goto L_020390D0;
				if (_s9_22Mask == 33788050U) goto L_02039124;
				if (_s9_22Mask == 33788068U) goto L_0203914A;
				if (_s9_22Mask == 33788094U) goto L_0203917E;
				if ((_s9_22Mask - 33788006U) < 110U) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02039064", 33788104U, _s9_21h);
				uint _s9_22u = _s9_21h;
				uint _s9_22LrTgt = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, _s9_22u);
				LibRecomp.ARM9.Recomp.TailJump(ctx, _s9_22LrTgt, _returnTarget);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_s9_21h & 1) << 5), 0xFF);
		}
	}
}
