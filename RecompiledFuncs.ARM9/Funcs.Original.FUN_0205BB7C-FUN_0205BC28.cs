/*
 * Runs four guest Thumb routines on a shared RecompContext, charging fetch and memory cycles to
 * the global Cycles counter and handling scheduled events once Cycles reaches Scheduler.NextEvent.
 * FUN_0205BB7C builds a large stack frame, runs two helper calls on regions inside it and passes
 * the results to FUN_0205BA4C. FUN_0205BBE8 calls through a function pointer when that pointer is
 * nonzero. FUN_0205BBF4 and FUN_0205BC28 poll guest memory, calling FUN_020249A8 between polls,
 * until a masked value is nonzero. Direct call sites record a resume address with PushActiveCall,
 * and the _after_call and _after_block labels let a pending resume, taken at entry, re-enter a
 * method part way. Each method returns by popping a target and comparing it with the entry LR; any
 * other target re-enters a label, raises JumpError inside the method's own range, or is followed
 * as an indirect tail jump.
 */
using System;
using System.Runtime;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{

public static partial class Funcs
{
public static partial class Original
{
	/// <summary>
	/// Keeps R0-R3 in 16 bytes, saves R4-R7 and LR, then reserves 3*508+24 = 1548 more bytes, so
	/// the entry SP lies at SP+1584 inside the body; the R0 left by FUN_0205BA4C is returned
	/// unchanged.
	/// </summary>
	public static void FUN_0205BB7C(RecompContext ctx)
	{
		NoteEntry(/*0x0205BB7C*/ 33930108u);
		// The entry LR with bit 0 cleared; a popped target equal to it means a normal return to
		// the caller.
		var savedLR = ctx.R14 & /*0xFFFFFFFE*/ 4294967294u;
		// A pending resume skips the prologue and lands after the matching call, so the frame and
		// callee-saved registers must already hold what they held before that call.
		if (HasPendingResume)
		{
			if (TakePendingResume(/*0x0205BBAA*/ 33930154u)) goto _after_call_0205BB7C_0;
			if (TakePendingResume(/*0x0205BBB8*/ 33930168u)) goto _after_call_0205BB7C_1;
			if (TakePendingResume(/*0x0205BBCE*/ 33930190u)) goto _after_call_0205BB7C_2;
		}
		Cycles += FetchCycles(/*0x0205BB60*/ 33930080u, 2, /*true*/ true) + FetchCycles(/*0x0205BB80*/ 33930112u, 16, /*true*/ true) + FetchCycles(/*0x0205BBA0*/ 33930144u, 5, /*true*/ true);
		NoteBlock(ctx, /*0x0205BB7C*/ 33930108u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BB7C*/ 33930108u);
		uint r13_BB7C = ctx.R13;
		// R0-R3 fill the 16 bytes directly below the entry SP, so they sit contiguously with the
		// caller's stacked words that start at the entry SP.
		uint r13_BB7C_10 = r13_BB7C - 16;
		Write32(r13_BB7C_10, ctx.R0);
		Write32(r13_BB7C_10+4, ctx.R1);
		Write32(r13_BB7C_10+8, ctx.R2);
		Write32(r13_BB7C_10+12, ctx.R3);
		Cycles -= SequentialSaving(r13_BB7C_10, 4, /*true*/ true);
		ctx.R13 = r13_BB7C - 16;
		uint r13_BB7C_18 = ctx.R13;
		uint r13_BB7C_20 = r13_BB7C_18 - 20;
		Write32(r13_BB7C_20, ctx.R4);
		Write32(r13_BB7C_20+4, ctx.R5);
		Write32(r13_BB7C_20+8, ctx.R6);
		Write32(r13_BB7C_20+12, ctx.R7);
		Write32(r13_BB7C_20+16, ctx.R14);
		Cycles -= SequentialSaving(r13_BB7C_20, 5, /*true*/ true);
		ctx.R13 = r13_BB7C_18 - 20;
		// 508+508+508+24 = 1548 bytes of locals; with the 36 pushed bytes above them, the entry SP
		// is SP+1584.
		ctx.R13 = ctx.R13 - 508;
		ctx.R13 = ctx.R13 - 508;
		ctx.R13 = ctx.R13 - 508;
		ctx.R13 = ctx.R13 - 24;
		ctx.R7 = ctx.R2;
		Cycles += ReadWordCycles(/*0x0205BBE0*/ 33930208u);
		// 1584 brings R2 back to the entry SP, so the word loaded below is the caller's stacked
		// word at entry SP+4.
		ctx.R2 = 1584;
		Cycles += ReadWordCycles(/*0x0205BBE4*/ 33930212u);
		ctx.R6 = 1588;
		// R3 is parked at SP+8 because the two calls below may change R0-R3; it is reloaded before
		// the final call.
		Write32(ctx.R13 + 8, ctx.R3);
		ctx.R2 = ctx.R2 + ctx.R13;
		ctx.R4 = ctx.R1;
		ctx.R1 = 2;
		ctx.R5 = ctx.R0;
		// R6 = (SP+1588) & ~3 is the address of that caller word rounded down to 4 bytes, and R3 =
		// R6+4 is the next word's address.
		ctx.R6 = ctx.R6 + ctx.R13;
		ctx.R3 = 3;
		ctx.R6 = ctx.R6 & ~ctx.R3;
		ctx.R2 = Word(ctx.R2 + 4);
		ctx.R0 = ctx.R13 + 12;
		// R1 = 2 << 8 = 512, the gap between the region at SP+12 and the one at SP+524.
		ctx.R1 = ctx.R1 << 8;
		var tmp_BBDC = ctx.R6;
		var op2_BBDC = 4u;
		var res_BBDC = tmp_BBDC + op2_BBDC;
		ctx.N = (int)res_BBDC < 0;
		ctx.Z = res_BBDC == 0;
		ctx.C = res_BBDC < tmp_BBDC;
		ctx.V = (int)((tmp_BBDC ^ res_BBDC) & (op2_BBDC ^ res_BBDC)) < 0;
		ctx.R3 = res_BBDC;
		Cycles += JumpCycles(/*0x0200FB88*/ 33618824u, /*true*/ true);
		// 33930155 is 0x0205BBAA + 1; bit 0 set marks a Thumb return.
		ctx.R14 = 33930155u;
		PushActiveCall(/*0x0205BBAA*/ 33930154u);
		Funcs.FUN_0200FB88(ctx);
		PopActiveCall();
		// While unwinding, the method returns at once unless TryResumeAt accepts this address;
		// otherwise it continues after the call.
		if (IsUnwinding && !TryResumeAt(/*0x0205BBAA*/ 33930154u)) return;

	_after_call_0205BB7C_0:
		Cycles += FetchCycles(/*0x0205BBA0*/ 33930144u, 7, /*true*/ true);
		// R6 = SP+524 is kept across the next call and later stored at SP+4 for FUN_0205BA4C.
		ctx.R6 = ctx.R13 + 524;
		ctx.R2 = 2;
		var tmp_BBF0 = ctx.R6;
		var op2_BBF0 = 0u;
		var res_BBF0 = tmp_BBF0 + op2_BBF0;
		// Adding 0 leaves V false; N, Z and C are set by the shift that follows.
		ctx.V = (int)((tmp_BBF0 ^ res_BBF0) & (op2_BBF0 ^ res_BBF0)) < 0;
		ctx.R0 = res_BBF0;
		ctx.R1 = ctx.R13 + 12;
		var tmp_BBF8 = ctx.R2 << 8;
		ctx.N = (int)tmp_BBF8 < 0;
		ctx.Z = tmp_BBF8 == 0;
		// C takes bit 24 of R2, the last bit moved out by << 8; for R2 = 2 that bit is 0, so C
		// ends false.
		ctx.C = (ctx.R2 & 16777216u) != 0;
		ctx.R2 = tmp_BBF8;
		Cycles += JumpCycles(/*0x020227A0*/ 33695648u, /*true*/ true);
		ctx.R14 = 33930169u;
		PushActiveCall(/*0x0205BBB8*/ 33930168u);
		Funcs.FUN_020227A0(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BBB8*/ 33930168u)) return;

	_after_call_0205BB7C_1:
		Cycles += FetchCycles(/*0x0205BBA0*/ 33930144u, 4, /*true*/ true) + FetchCycles(/*0x0205BBC0*/ 33930176u, 7, /*true*/ true);
		Cycles += ReadWordCycles(/*0x0205BBE0*/ 33930208u);
		ctx.R0 = 1584;
		// R3 comes back from SP+8, and R0 becomes the byte stored at the entry SP.
		ctx.R3 = Word(ctx.R13 + 8);
		ctx.R0 = ctx.R0 + ctx.R13;
		ctx.R0 = Read8(ctx.R0);
		ctx.R1 = ctx.R4;
		ctx.R2 = ctx.R7;
		// FUN_0205BA4C finds two stacked words at SP and SP+4: that byte and the SP+524 address.
		Write32(ctx.R13, ctx.R0);
		var tmp_BC20 = ctx.R5;
		var op2_BC20 = 0u;
		var res_BC20 = tmp_BC20 + op2_BC20;
		ctx.N = (int)res_BC20 < 0;
		ctx.Z = res_BC20 == 0;
		ctx.C = res_BC20 < tmp_BC20;
		ctx.V = (int)((tmp_BC20 ^ res_BC20) & (op2_BC20 ^ res_BC20)) < 0;
		// R5 has held the entry R0 since the prologue, so the first three arguments are the entry
		// R0, R1 and R2.
		ctx.R0 = res_BC20;
		Write32(ctx.R13 + 4, ctx.R6);
		Cycles += JumpCycles(/*0x0205BA4C*/ 33929804u, /*true*/ true);
		ctx.R14 = 33930191u;
		PushActiveCall(/*0x0205BBCE*/ 33930190u);
		Funcs.FUN_0205BA4C(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BBCE*/ 33930190u)) return;

	_after_call_0205BB7C_2:
		Cycles += 2 + FetchCycles(/*0x0205BBC0*/ 33930176u, 8, /*true*/ true);
		// Releases the 1548-byte local area in the same steps used to reserve it.
		ctx.R13 = ctx.R13 + 508;
		ctx.R13 = ctx.R13 + 508;
		ctx.R13 = ctx.R13 + 508;
		ctx.R13 = ctx.R13 + 24;
		uint r13_BC20 = ctx.R13;
		uint r13_BC24 = r13_BC20;
		ctx.R4 = Read32(r13_BC24);
		ctx.R5 = Read32(r13_BC24+4);
		ctx.R6 = Read32(r13_BC24+8);
		ctx.R7 = Read32(r13_BC24+12);
		Cycles -= SequentialSaving(r13_BC24, 4, false);
		ctx.R13 = r13_BC20 + 16;
		uint r13_BC38 = ctx.R13;
		uint r13_BC38_10 = r13_BC38;
		// The saved LR is popped into R3, not PC, and the 16-byte R0-R3 area is dropped before the
		// jump.
		ctx.R3 = Read32(r13_BC38_10);
		ctx.R13 = r13_BC38 + 4;
		ctx.R13 = ctx.R13 + 16;
		uint target_BC3C = ctx.R3;
		Cycles += JumpCycles(target_BC3C, (target_BC3C & 1) != 0);
		if ((target_BC3C & 4294967294u) != (savedLR))
		{
			// Targets from 0x0205BB7E up to 106 bytes past it fall inside this method, which has
			// no label to re-enter there; the unsigned subtraction makes lower addresses wrap high
			// and pass.
			if ((target_BC3C & 4294967294u) - /*0x0205BB7E*/ 33930110u < 106u) throw JumpError("FUN_0205BB7C", /*0x0205BBDC*/ 33930204u, target_BC3C);
			var _tco_BC42_tmp = ctx.R14;
			IndirectJump(ctx, target_BC3C);
			// After the tail jump, control still falls through to the CPSR write below.
			TailJump(ctx, _tco_BC42_tmp, savedLR);
		}
		// 4294967263 clears bit 5 of CPSR (the Thumb bit), and bit 0 of the return address is
		// copied into it.
		ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target_BC3C & 1) << 5), 255);
	}

	/// <summary>
	/// Calls the pointer in R0 when it is nonzero and returns ~R4 in R0; for R0 = 0 the call is
	/// skipped and the result is 0xFFFFFFFF.
	/// </summary>
	public static void FUN_0205BBE8(RecompContext ctx)
	{
		NoteEntry(/*0x0205BBE8*/ 33930216u);
		var savedLR = ctx.R14 & /*0xFFFFFFFE*/ 4294967294u;
		// The only resume point is just after the indirect call.
		if (HasPendingResume && TakePendingResume(/*0x0205BBF0*/ 33930224u)) goto _after_call_0205BBE8_0;
		Cycles += FetchCycles(/*0x0205BBE0*/ 33930208u, 3, /*true*/ true);
		NoteBlock(ctx, /*0x0205BBE8*/ 33930216u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BBE8*/ 33930216u);
		uint r13_BBE8 = ctx.R13;
		uint r13_BBE8_10 = r13_BBE8 - 8;
		Write32(r13_BBE8_10, ctx.R4);
		Write32(r13_BBE8_10+4, ctx.R14);
		Cycles -= SequentialSaving(r13_BBE8_10, 2, /*true*/ true);
		ctx.R13 = r13_BBE8 - 8;
		var tmp_BC00 = ctx.R0;
		var op2_BC00 = 0u;
		var res_BC00 = tmp_BC00 + op2_BC00;
		ctx.N = (int)res_BC00 < 0;
		ctx.Z = res_BC00 == 0;
		ctx.C = res_BC00 < tmp_BC00;
		ctx.V = (int)((tmp_BC00 ^ res_BC00) & (op2_BC00 ^ res_BC00)) < 0;
		ctx.R4 = res_BC00;
		if (ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BBF0*/ 33930224u, /*true*/ true);
		}
		else
		{
			Cycles += FetchCycles(/*0x0205BBE0*/ 33930208u, 1, /*true*/ true);
			uint target_BC0C = ctx.R4;
			ctx.R14 = 33930225u;
			Cycles += JumpCycles(target_BC0C, (target_BC0C & 1) != 0);
			ctx.R14 = /*0x0205BBF1*/ 33930225u;
			// LookupFunc maps the guest address in R4 to a method, which is then run on the same
			// context.
			LookupFunc(target_BC0C)(ctx);
			if (IsUnwinding && !TryResumeAt(/*0x0205BBF0*/ 33930224u)) return;
		}

	_after_call_0205BBE8_0:
		uint target_C04;
		// A popped 0x0205BBF0 is the start of this epilogue block, so the loop simply runs it
		// again.
		for (;;)
		{
			Cycles += 1 + FetchCycles(/*0x0205BBE0*/ 33930208u, 2, /*true*/ true);
			// R0 = ~R4; Z is set only when R4 is 0xFFFFFFFF.
			var tmp_C04 = ~ctx.R4;
			ctx.N = (int)tmp_C04 < 0;
			ctx.Z = tmp_C04 == 0;
			ctx.R0 = tmp_C04;
			uint r13_C04 = ctx.R13;
			uint r13_C04_10 = r13_C04;
			ctx.R4 = Read32(r13_C04_10);
			target_C04 = Read32(r13_C04_10+4);
			Cycles -= SequentialSaving(r13_C04_10, 2, false);
			ctx.R13 = r13_C04 + 8;
			Cycles += JumpCycles(target_C04, (target_C04 & 1) != 0);
			if ((target_C04 & 4294967294u) != (savedLR))
			{
				if ((target_C04 & 4294967294u) == /*0x0205BBF0*/ 33930224u) continue;
				// Targets from 0x0205BBEA up to 10 bytes beyond are inside this method with no
				// label, so they raise JumpError.
				if ((target_C04 & 4294967294u) - /*0x0205BBEA*/ 33930218u < 10u) throw JumpError("FUN_0205BBE8", /*0x0205BBF2*/ 33930226u, target_C04);
				var _tco_C06_tmp = ctx.R14;
				IndirectJump(ctx, target_C04);
				TailJump(ctx, _tco_C06_tmp, savedLR);
			}
			break;
		}
		ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target_C04 & 1) << 5), 255);
	}

	/// <summary>
	/// Calls FUN_020249A8, then reads the halfword at 34771354 on each pass, leaving when it ANDed
	/// with 3843, or failing that with 240, is nonzero; that masked value is returned in R0.
	/// </summary>
	public static void FUN_0205BBF4(RecompContext ctx)
	{
		NoteEntry(/*0x0205BBF4*/ 33930228u);
		var savedLR = ctx.R14 & /*0xFFFFFFFE*/ 4294967294u;
		if (HasPendingResume)
		{
			if (TakePendingResume(/*0x0205BBFA*/ 33930234u)) goto _after_call_0205BBF4_0;
			// 0x0205BC00 is the poll loop head, so resuming there relies on R4-R6 still holding
			// the address and masks.
			if (TakePendingResume(/*0x0205BC00*/ 33930240u)) goto _after_block_0205BC00;
			if (TakePendingResume(/*0x0205BC1A*/ 33930266u)) goto _after_call_0205BBF4_2;
			if (TakePendingResume(/*0x0205BC1C*/ 33930268u)) goto _after_call_0205BBF4_3;
		}
		Cycles += FetchCycles(/*0x0205BBE0*/ 33930208u, 3, /*true*/ true);
		NoteBlock(ctx, /*0x0205BBF4*/ 33930228u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BBF4*/ 33930228u);
		uint r13_BBF4 = ctx.R13;
		uint r13_BBF4_10 = r13_BBF4 - 16;
		Write32(r13_BBF4_10, ctx.R4);
		Write32(r13_BBF4_10+4, ctx.R5);
		Write32(r13_BBF4_10+8, ctx.R6);
		Write32(r13_BBF4_10+12, ctx.R14);
		Cycles -= SequentialSaving(r13_BBF4_10, 4, /*true*/ true);
		ctx.R13 = r13_BBF4 - 16;
		Cycles += JumpCycles(/*0x020249A8*/ 33704360u, /*true*/ true);
		ctx.R14 = 33930235u;
		PushActiveCall(/*0x0205BBFA*/ 33930234u);
		Funcs.FUN_020249A8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BBFA*/ 33930234u)) return;

	_after_call_0205BBF4_0:
		Cycles += FetchCycles(/*0x0205BBE0*/ 33930208u, 3, /*true*/ true);
		Cycles += ReadWordCycles(/*0x0205BC20*/ 33930272u);
		ctx.R5 = 34771354;
		Cycles += ReadWordCycles(/*0x0205BC24*/ 33930276u);
		ctx.R4 = 3843;
		ctx.R6 = 240;

	_after_block_0205BC00:
		Cycles += FetchCycles(/*0x0205BC00*/ 33930240u, 6, /*true*/ true);
		NoteBlock(ctx, /*0x0205BC00*/ 33930240u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BC00*/ 33930240u);
		// The halfword is reread on every pass, so the loop sees any change made between passes.
		ctx.R1 = Halfword(ctx.R5);
		var tmp_C10 = ctx.R1;
		var op2_C10 = 0u;
		var res_C10 = tmp_C10 + op2_C10;
		ctx.V = (int)((tmp_C10 ^ res_C10) & (op2_C10 ^ res_C10)) < 0;
		ctx.R0 = res_C10;
		ctx.R0 = ctx.R0 & ctx.R4;
		// Shifting left then right by 16 keeps the low 16 bits; the left-shifted value has zero
		// low bits, so the bit 15 tested for C is always 0.
		ctx.R0 = ctx.R0 << 16;
		var tmp_C16 = ctx.R0 >> 16;
		ctx.N = (int)tmp_C16 < 0;
		ctx.Z = tmp_C16 == 0;
		ctx.C = (ctx.R0 & 32768u) != 0;
		ctx.R0 = tmp_C16;
		// A nonzero masked value exits through the epilogue; a halfword of 0 fails both tests and
		// reaches the FUN_020249A8 call.
		if (!ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BC1C*/ 33930268u, /*true*/ true);
			goto _after_call_0205BBF4_3;
		}
		Cycles += FetchCycles(/*0x0205BC00*/ 33930240u, 5, /*true*/ true);
		var tmp_C1A = ctx.R1;
		var op2_C1A = 0u;
		var res_C1A = tmp_C1A + op2_C1A;
		ctx.V = (int)((tmp_C1A ^ res_C1A) & (op2_C1A ^ res_C1A)) < 0;
		ctx.R0 = res_C1A;
		ctx.R0 = ctx.R0 & ctx.R6;
		ctx.R0 = ctx.R0 << 16;
		var tmp_C26 = ctx.R0 >> 16;
		ctx.N = (int)tmp_C26 < 0;
		ctx.Z = tmp_C26 == 0;
		ctx.C = (ctx.R0 & 32768u) != 0;
		ctx.R0 = tmp_C26;
		if (!ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BC1C*/ 33930268u, /*true*/ true);
			goto _after_call_0205BBF4_3;
		}
		Cycles += FetchCycles(/*0x0205BC00*/ 33930240u, 2, /*true*/ true);
		Cycles += JumpCycles(/*0x020249A8*/ 33704360u, /*true*/ true);
		ctx.R14 = 33930267u;
		PushActiveCall(/*0x0205BC1A*/ 33930266u);
		Funcs.FUN_020249A8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BC1A*/ 33930266u)) return;

	_after_call_0205BBF4_2:
		Cycles += FetchCycles(/*0x0205BC00*/ 33930240u, 1, /*true*/ true);
		// Going back to the loop head charges its fetch cycles again and rechecks scheduled
		// events.
		Cycles += JumpCycles(/*0x0205BC00*/ 33930240u, /*true*/ true);
		goto _after_block_0205BC00;

	_after_call_0205BBF4_3:
		uint target_C2C;
		for (;;)
		{
			Cycles += 1 + FetchCycles(/*0x0205BC00*/ 33930240u, 1, /*true*/ true);
			uint r13_C2C = ctx.R13;
			uint r13_C2C_10 = r13_C2C;
			ctx.R4 = Read32(r13_C2C_10);
			ctx.R5 = Read32(r13_C2C_10+4);
			ctx.R6 = Read32(r13_C2C_10+8);
			target_C2C = Read32(r13_C2C_10+12);
			Cycles -= SequentialSaving(r13_C2C_10, 4, false);
			ctx.R13 = r13_C2C + 16;
			Cycles += JumpCycles(target_C2C, (target_C2C & 1) != 0);
			if ((target_C2C & 4294967294u) == (savedLR)) break;
			var _r1 = target_C2C & 4294967294u;
			// 0x0205BC00 re-enters the poll loop, 0x0205BC1C reruns this epilogue, and other
			// targets within 50 bytes of 0x0205BBF6 raise JumpError.
			if (_r1 == /*0x0205BC00*/ 33930240u) goto _after_block_0205BC00;
			if (_r1 == /*0x0205BC1C*/ 33930268u) continue;
			if (_r1 - /*0x0205BBF6*/ 33930230u < 50u) throw JumpError("FUN_0205BBF4", /*0x0205BC1C*/ 33930268u, target_C2C);
			var _tco_C2E_tmp = ctx.R14;
			IndirectJump(ctx, target_C2C);
			TailJump(ctx, _tco_C2E_tmp, savedLR);
			// Breaking after the tail jump still runs the CPSR write.
			break;
		}
		ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target_C2C & 1) << 5), 255);
	}

	/// <summary>
	/// Polls like FUN_0205BBF4 but first needs the word at 34809096 to be 0; a nonzero word ends
	/// the poll with that word in R0. R3 is pushed and popped with R4-R7, so it is restored on
	/// return.
	/// </summary>
	public static void FUN_0205BC28(RecompContext ctx)
	{
		NoteEntry(/*0x0205BC28*/ 33930280u);
		var savedLR = ctx.R14 & /*0xFFFFFFFE*/ 4294967294u;
		if (HasPendingResume)
		{
			if (TakePendingResume(/*0x0205BC2E*/ 33930286u)) goto _after_call_0205BC28_0;
			// Resuming at the loop head expects R4-R7 to already hold the two addresses and masks.
			if (TakePendingResume(/*0x0205BC36*/ 33930294u)) goto _after_block_0205BC36;
			if (TakePendingResume(/*0x0205BC54*/ 33930324u)) goto _after_call_0205BC28_2;
			if (TakePendingResume(/*0x0205BC56*/ 33930326u)) goto _after_call_0205BC28_3;
		}
		Cycles += FetchCycles(/*0x0205BC20*/ 33930272u, 3, /*true*/ true);
		NoteBlock(ctx, /*0x0205BC28*/ 33930280u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BC28*/ 33930280u);
		uint r13_BC28 = ctx.R13;
		uint r13_BC28_10 = r13_BC28 - 24;
		Write32(r13_BC28_10, ctx.R3);
		Write32(r13_BC28_10+4, ctx.R4);
		Write32(r13_BC28_10+8, ctx.R5);
		Write32(r13_BC28_10+12, ctx.R6);
		Write32(r13_BC28_10+16, ctx.R7);
		Write32(r13_BC28_10+20, ctx.R14);
		Cycles -= SequentialSaving(r13_BC28_10, 6, /*true*/ true);
		ctx.R13 = r13_BC28 - 24;
		Cycles += JumpCycles(/*0x020249A8*/ 33704360u, /*true*/ true);
		ctx.R14 = 33930287u;
		PushActiveCall(/*0x0205BC2E*/ 33930286u);
		Funcs.FUN_020249A8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BC2E*/ 33930286u)) return;

	_after_call_0205BC28_0:
		Cycles += FetchCycles(/*0x0205BC20*/ 33930272u, 4, /*true*/ true);
		Cycles += ReadWordCycles(/*0x0205BC58*/ 33930328u);
		ctx.R4 = 34771354;
		Cycles += ReadWordCycles(/*0x0205BC5C*/ 33930332u);
		ctx.R6 = 3843;
		Cycles += ReadWordCycles(/*0x0205BC60*/ 33930336u);
		ctx.R5 = 34809096;
		ctx.R7 = 240;

	_after_block_0205BC36:
		Cycles += FetchCycles(/*0x0205BC20*/ 33930272u, 3, /*true*/ true);
		NoteBlock(ctx, /*0x0205BC36*/ 33930294u);
		if (Cycles >= Scheduler.NextEvent) HandleEvents(ctx, /*0x0205BC36*/ 33930294u);
		// Comparing with 0 always leaves C true and V false, so only Z decides the branch.
		ctx.R0 = Word(ctx.R5);
		var tmp_C44 = ctx.R0;
		var op2_C44 = 0u;
		var res_C44 = tmp_C44 - op2_C44;
		ctx.N = (int)res_C44 < 0;
		ctx.Z = res_C44 == 0;
		ctx.C = tmp_C44 >= op2_C44;
		ctx.V = (int)((tmp_C44 ^ op2_C44) & (tmp_C44 ^ res_C44)) < 0;
		if (!ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BC56*/ 33930326u, /*true*/ true);
			goto _after_call_0205BC28_3;
		}
		Cycles += FetchCycles(/*0x0205BC20*/ 33930272u, 2, /*true*/ true) + FetchCycles(/*0x0205BC40*/ 33930304u, 4, /*true*/ true);
		ctx.R0 = Halfword(ctx.R4);
		var tmp_C50 = ctx.R0;
		var op2_C50 = 0u;
		var res_C50 = tmp_C50 + op2_C50;
		ctx.V = (int)((tmp_C50 ^ res_C50) & (op2_C50 ^ res_C50)) < 0;
		ctx.R1 = res_C50;
		// The masked copy goes to R1 while R0 keeps the raw halfword, so an exit here returns that
		// raw halfword.
		ctx.R1 = ctx.R1 & ctx.R6;
		ctx.R1 = ctx.R1 << 16;
		var tmp_C56 = ctx.R1 >> 16;
		ctx.N = (int)tmp_C56 < 0;
		ctx.Z = tmp_C56 == 0;
		ctx.C = (ctx.R1 & 32768u) != 0;
		ctx.R1 = tmp_C56;
		if (!ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BC56*/ 33930326u, /*true*/ true);
			goto _after_call_0205BC28_3;
		}
		Cycles += FetchCycles(/*0x0205BC40*/ 33930304u, 4, /*true*/ true);
		// R0 still holds the unmasked halfword; an exit here returns it ANDed with 240.
		ctx.R0 = ctx.R0 & ctx.R7;
		ctx.R0 = ctx.R0 << 16;
		var tmp_C5C = ctx.R0 >> 16;
		ctx.N = (int)tmp_C5C < 0;
		ctx.Z = tmp_C5C == 0;
		ctx.C = (ctx.R0 & 32768u) != 0;
		ctx.R0 = tmp_C5C;
		if (!ctx.Z)
		{
			Cycles += JumpCycles(/*0x0205BC56*/ 33930326u, /*true*/ true);
			goto _after_call_0205BC28_3;
		}
		Cycles += FetchCycles(/*0x0205BC40*/ 33930304u, 2, /*true*/ true);
		Cycles += JumpCycles(/*0x020249A8*/ 33704360u, /*true*/ true);
		ctx.R14 = 33930325u;
		PushActiveCall(/*0x0205BC54*/ 33930324u);
		Funcs.FUN_020249A8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(/*0x0205BC54*/ 33930324u)) return;

	_after_call_0205BC28_2:
		Cycles += FetchCycles(/*0x0205BC40*/ 33930304u, 1, /*true*/ true);
		// Going back rereads the word first, so a nonzero word ends the poll before the halfword
		// is tested.
		Cycles += JumpCycles(/*0x0205BC36*/ 33930294u, /*true*/ true);
		goto _after_block_0205BC36;

	_after_call_0205BC28_3:
		uint target_C64;
		for (;;)
		{
			Cycles += 1 + FetchCycles(/*0x0205BC40*/ 33930304u, 1, /*true*/ true);
			uint r13_C64 = ctx.R13;
			uint r13_C64_10 = r13_C64;
			ctx.R3 = Read32(r13_C64_10);
			ctx.R4 = Read32(r13_C64_10+4);
			ctx.R5 = Read32(r13_C64_10+8);
			ctx.R6 = Read32(r13_C64_10+12);
			ctx.R7 = Read32(r13_C64_10+16);
			target_C64 = Read32(r13_C64_10+20);
			Cycles -= SequentialSaving(r13_C64_10, 6, false);
			ctx.R13 = r13_C64 + 24;
			Cycles += JumpCycles(target_C64, (target_C64 & 1) != 0);
			if ((target_C64 & 4294967294u) == (savedLR)) break;
			var _r2 = target_C64 & 4294967294u;
			if (_r2 == /*0x0205BC36*/ 33930294u) goto _after_block_0205BC36;
			if (_r2 == /*0x0205BC56*/ 33930326u) continue;
			// Targets from 0x0205BC2A up to 58 bytes beyond are inside this method with no label,
			// so they raise JumpError.
			if (_r2 - /*0x0205BC2A*/ 33930282u < 58u) throw JumpError("FUN_0205BC28", /*0x0205BC56*/ 33930326u, target_C64);
			var _tco_C68_tmp = ctx.R14;
			IndirectJump(ctx, target_C64);
			TailJump(ctx, _tco_C68_tmp, savedLR);
			break;
		}
		// Reached both on a normal return and after a tail jump.
		ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target_C64 & 1) << 5), 255);
	}

}
}
}
