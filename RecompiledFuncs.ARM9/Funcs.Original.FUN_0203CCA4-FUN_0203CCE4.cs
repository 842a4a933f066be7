/*
 * Three Thumb routines run on a RecompContext register set and the emulated Memory, adding each
 * step's cost to Scheduler.Cycles and handling due events at block starts. FUN_0203CCA4 returns
 * and clears the byte at 0x21324d0 after calling FUN_020A532C. FUN_0203CCB8 makes a fixed series
 * of calls, 120 of them to FUN_020249A8, and returns 0. FUN_0203CCE4 binary-searches 12-byte
 * records for the halfword key in R0. Each routine pushes registers and LR on the emulated stack
 * and pops them to return; a pending resume jumps to the step after the interrupted call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {

	public static partial class Original {
		public static void FUN_0203CCA4(RecompContext ctx) {
	Recomp.NoteEntry(0x203cca4);
	// The caller's return address is captured before R14 is overwritten by the call below, so the
	// pop at the end can tell a normal return from a redirected one.
	uint retAddr = ctx.R14 & ~1u;
	// On a resumed entry with resume point 0x203ccaa, the push and call are skipped and execution
	// continues from the step after the call.
	if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x203ccaa)) {
		Scheduler.Cycles += CPUTiming.FetchCycles(0x203cca0, 3, true);
		Recomp.NoteBlock(ctx, 0x203cca4);
		// Events that are due by now are handled before the block does its work.
		if (Scheduler.Cycles >= Scheduler.NextEvent) {
			Recomp.HandleEvents(ctx, 0x203cca4);
		}
		{
		// Push of R3 and LR: R3 goes to the lower word and LR above it, and SP drops by 8 only
		// after both writes.
		uint sp = ctx.R13;
		uint addr = sp - 8;
		Memory.Write32(addr, ctx.R3);
		Memory.Write32(addr + 4, ctx.R14);
		// The two stores are charged as a burst, so CPUTiming's sequential saving for two words is
		// subtracted from the cycle count.
		Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
		ctx.R13 = sp - 8;
		}
		Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
		// Bit 0 set in the link value marks the return point 0x203ccaa as Thumb code.
		ctx.R14 = 0x203ccab;
		Recomp.PushActiveCall(0x203ccaa);
		Funcs.FUN_020A532C(ctx);
		Recomp.PopActiveCall();
		// When a callee is unwinding and this return point is not the one to resume at, the
		// routine returns at once and leaves its stack frame in place.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203ccaa)) return;
	}
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203cca0, 5, true);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203ccb4);
	ctx.R1 = 0x21324d0;
	// These flags mirror the MOVS that loads 0 into R2.
	ctx.N = false;
	ctx.Z = true;
	ctx.R2 = 0;
	// This is a read-then-clear: R0 gets the old byte and the location is set to zero from R2, so
	// a second call returns 0 unless the byte is written in between.
	ctx.R0 = Memory.Read8(ctx.R1);
	Memory.Write8(ctx.R1, (byte)ctx.R2);
	uint target;
	{
	uint sp = ctx.R13;
	ctx.R3 = Memory.Read32(sp);
	target = Memory.Read32(sp + 4);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
	ctx.R13 = sp + 8;
	Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
	if ((target & ~1u) != retAddr) {
		// Unsigned subtraction makes this a single range test. Targets from 0x203cca6 up to
		// 0x203ccb7 lie inside this routine but have no label here, so they raise a JumpError.
		// Lower addresses wrap to large values and fall through to IndirectJump.
		if ((target & ~1u) - 0x203cca6 < 18) {
			throw Recomp.JumpError("FUN_0203CCA4", 0x203ccb2, target);
		}
		uint lr = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, lr, retAddr);
	}
	}
	// Bit 5 of CPSR (Thumb) is taken from bit 0 of the return address, so the return resumes in the
	// caller's instruction set.
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 255);
}

public static void FUN_0203CCB8(RecompContext ctx) {
	Recomp.NoteEntry(0x203ccb8);
	uint retAddr = ctx.R14 & ~1u;
	// Each resume point jumps to the code after its call. 0x203ccce enters the loop head instead,
	// so a resumed loop carries on with the counter already in R4.
	if (Recomp.HasPendingResume) {
		if (Recomp.TakePendingResume(0x203ccbe)) goto __pending_ret_0x203ccbe;
		if (Recomp.TakePendingResume(0x203ccc2)) goto __pending_ret_0x203ccc2;
		if (Recomp.TakePendingResume(0x203cccc)) goto __pending_ret_0x203cccc;
		if (Recomp.TakePendingResume(0x203ccce)) goto __block_L203ccce;
		if (Recomp.TakePendingResume(0x203ccd2)) goto __pending_ret_0x203ccd2;
		if (Recomp.TakePendingResume(0x203cce0)) goto __pending_ret_0x203cce0;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cca0, 3, true);
	Recomp.NoteBlock(ctx, 0x203ccb8);
	if (Scheduler.Cycles >= Scheduler.NextEvent) {
		Recomp.HandleEvents(ctx, 0x203ccb8);
	}
	{
	uint sp = ctx.R13;
	uint addr = sp - 8;
	Memory.Write32(addr, ctx.R4);
	Memory.Write32(addr + 4, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
	ctx.R13 = sp - 8;
	}
	Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
	ctx.R14 = 0x203ccbf;
	Recomp.PushActiveCall(0x203ccbe);
	Funcs.FUN_020A532C(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203ccbe)) return;

	__pending_ret_0x203ccbe:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cca0, 1, true) + CPUTiming.FetchCycles(0x203ccc0, 1, true);
	Scheduler.Cycles += CPUTiming.JumpCycles(0x2076af8, true);
	ctx.R14 = 0x203ccc3;
	Recomp.PushActiveCall(0x203ccc2);
	Funcs.FUN_02076AF8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203ccc2)) return;

	__pending_ret_0x203ccc2:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203ccc0, 5, true);
	// Arguments for FUN_02024700 are R0 = 30, R1 = 3 and R2 = 0.
	ctx.R0 = 30;
	ctx.R1 = 3;
	ctx.N = false;
	ctx.Z = true;
	ctx.R2 = 0;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x2024700, true);
	ctx.R14 = 0x203cccd;
	Recomp.PushActiveCall(0x203cccc);
	Funcs.FUN_02024700(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203cccc)) return;

	__pending_ret_0x203cccc:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203ccc0, 1, true);
	ctx.N = false;
	ctx.Z = false;
	// R4 counts the loop below. Starting from 120, FUN_020249A8 runs 120 times, because the branch
	// repeats while the decremented R4 is still above zero.
	ctx.R4 = 120;

	__block_L203ccce:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203ccc0, 2, true);
	Recomp.NoteBlock(ctx, 0x203ccce);
	if (Scheduler.Cycles >= Scheduler.NextEvent) {
		Recomp.HandleEvents(ctx, 0x203ccce);
	}
	Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
	ctx.R14 = 0x203ccd3;
	Recomp.PushActiveCall(0x203ccd2);
	Funcs.FUN_020249A8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203ccd2)) return;

	__pending_ret_0x203ccd2:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203ccc0, 3, true);
	// This is SUBS R4,#1 followed by CMP R4,#0, so the flags come from the compare against zero.
	ctx.R4 = ctx.R4 - 1;
	{
	uint a = ctx.R4, b = 0;
	uint r = a - b;
	ctx.N = (r >> 31) != 0;
	ctx.Z = (r == 0);
	ctx.C = a >= b;
	ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
	}
	// The test is signed greater-than (Z clear and N equal to V). With R4 = 1 before the
	// decrement, R4 becomes 0, Z is set and the loop ends.
	if (!ctx.Z && ctx.N == ctx.V) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x203ccce, true);
		goto __block_L203ccce;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203ccc0, 4, true);
	// Both arguments to FUN_0203C534 are zero.
	ctx.R0 = 0;
	ctx.N = false;
	ctx.Z = true;
	ctx.R1 = 0;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x203c534, true);
	ctx.R14 = 0x203cce1;
	Recomp.PushActiveCall(0x203cce0);
	Funcs.FUN_0203C534(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203cce0)) return;

	__pending_ret_0x203cce0:;
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203cce0, 2, true);
	ctx.N = false;
	ctx.Z = true;
	// The routine's result is 0 in R0.
	ctx.R0 = 0;
	uint target;
	{
	uint sp = ctx.R13;
	ctx.R4 = Memory.Read32(sp);
	target = Memory.Read32(sp + 4);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
	ctx.R13 = sp + 8;
	Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
	if ((target & ~1u) != retAddr) {
		// A popped target equal to the loop head re-enters the loop instead of leaving the
		// routine.
		if ((target & ~1u) == 0x203ccce) {
			goto __block_L203ccce;
		}
		// Targets from 0x203ccba to 0x203cce3 fall inside this routine without a label and raise a
		// JumpError.
		if ((target & ~1u) - 0x203ccba < 42) {
			throw Recomp.JumpError("FUN_0203CCB8", 0x203cce2, target);
		}
		uint lr = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, lr, retAddr);
	}
	}
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 255);
}

public static void FUN_0203CCE4(RecompContext ctx) {
	Recomp.NoteEntry(0x203cce4);
	uint retAddr = ctx.R14 & ~1u;
	if (Recomp.HasPendingResume) {
		if (Recomp.TakePendingResume(0x203ccf0)) goto __block_L203ccf0;
		if (Recomp.TakePendingResume(0x203cd08)) goto __block_L203cd08;
		if (Recomp.TakePendingResume(0x203cd10)) goto __block_L203cd10;
		if (Recomp.TakePendingResume(0x203cd12)) goto __block_L203cd12;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cce0, 6, true);
	Recomp.NoteBlock(ctx, 0x203cce4);
	if (Scheduler.Cycles >= Scheduler.NextEvent) {
		Recomp.HandleEvents(ctx, 0x203cce4);
	}
	{
	// Pushes R3–R7 and LR as a 24-byte frame, with the lowest register at the lowest address.
	uint sp = ctx.R13;
	uint addr = sp - 24;
	Memory.Write32(addr, ctx.R3);
	Memory.Write32(addr + 4, ctx.R4);
	Memory.Write32(addr + 8, ctx.R5);
	Memory.Write32(addr + 12, ctx.R6);
	Memory.Write32(addr + 16, ctx.R7);
	Memory.Write32(addr + 20, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
	ctx.R13 = sp - 24;
	}
	// Search bounds: R4 is the low index 0 and R5 the high index 87, covering 88 records. R1 is
	// the table base and R6 the 12-byte record size, while R0 holds the key on entry.
	ctx.R4 = 0;
	ctx.R5 = 87;
	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203cd1c);
	ctx.R1 = 0x20e31d8;
	ctx.R6 = 12;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x203cd12, true);
	goto __block_L203cd12;

	__block_L203ccf0:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cce0, 8, true) + CPUTiming.FetchCycles(0x203cd00, 2, true);
	Recomp.NoteBlock(ctx, 0x203ccf0);
	if (Scheduler.Cycles >= Scheduler.NextEvent) {
		Recomp.HandleEvents(ctx, 0x203ccf0);
	}
	// The midpoint is (low + high) / 2 rounded toward zero; adding the sign bit before the
	// arithmetic shift corrects negative sums. For example, low 0 and high 87 sum to 87, which
	// gives 43.
	ctx.R3 = ctx.R4 + ctx.R5;
	ctx.R2 = ctx.R3 >> 31;
	ctx.R2 = ctx.R3 + ctx.R2;
	ctx.R3 = (uint)((int)ctx.R2 >> 1);
	ctx.R2 = ctx.R3;
	// Record address is base + mid × 12. For mid 43 this is 0x20e31d8 + 516, and the key halfword
	// is read at offset 4 of that record.
	ctx.R2 = ctx.R6 * ctx.R2;
	ctx.R2 = ctx.R1 + ctx.R2;
	ctx.R7 = Loads.Halfword(ctx.R2 + 4);
	{
	// R7 becomes record key minus search key. Only Z is needed here, because the sign is tested
	// again at 0x203cd08.
	uint r = ctx.R7 - ctx.R0;
	ctx.Z = (r == 0);
	ctx.R7 = r;
	}
	if (!ctx.Z) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x203cd08, true);
		goto __block_L203cd08;
	}
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203cd00, 2, true);
	{
	// On a match, R0 gets the record address and is returned; adding 0 also sets the flags.
	uint a = ctx.R2, b = 0;
	uint r = a + b;
	ctx.N = (r >> 31) != 0;
	ctx.Z = (r == 0);
	ctx.C = r < a;
	ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
	ctx.R0 = r;
	}
	{
	uint sp = ctx.R13;
	ctx.R3 = Memory.Read32(sp);
	ctx.R4 = Memory.Read32(sp + 4);
	ctx.R5 = Memory.Read32(sp + 8);
	ctx.R6 = Memory.Read32(sp + 12);
	ctx.R7 = Memory.Read32(sp + 16);
	uint target = Memory.Read32(sp + 20);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
	ctx.R13 = sp + 24;
	Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
	if ((target & ~1u) != retAddr) {
		// Popped targets that equal one of this routine's block labels continue inside it rather
		// than leaving.
		switch (target & ~1u) {
		case 0x203ccf0:
			goto __block_L203ccf0;
		case 0x203cd08:
			goto __block_L203cd08;
		case 0x203cd10:
			goto __block_L203cd10;
		case 0x203cd12:
			goto __block_L203cd12;
		}
		// Targets from 0x203cce6 to 0x203cd1f without a label raise a JumpError.
		if ((target & ~1u) - 0x203cce6 < 58) {
			throw Recomp.JumpError("FUN_0203CCE4", 0x203cd06, target);
		}
		uint lr = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, lr, retAddr);
	}
	}
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
	return;

	__block_L203cd08:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cd00, 2, true);
	{
	uint a = ctx.R7, b = 0;
	uint r = a - b;
	ctx.N = (r >> 31) != 0;
	ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
	}
	// N equal to V means R7 is non-negative, so the record is above the key and the high bound
	// moves to mid − 1; otherwise the low bound becomes mid + 1. For example, a record key of 200
	// against a search key of 150 at mid 43 sets high to 42, and the next midpoint is 21.
	if (ctx.N == ctx.V) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x203cd10, true);
		goto __block_L203cd10;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cd00, 2, true);
	ctx.R4 = ctx.R3 + 1;
	Scheduler.Cycles += CPUTiming.JumpCycles(0x203cd12, true);
	goto __block_L203cd12;

	__block_L203cd10:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cd00, 1, true);
	ctx.R5 = ctx.R3 - 1;

	__block_L203cd12:;
	Scheduler.Cycles += CPUTiming.FetchCycles(0x203cd00, 2, true);
	{
	uint a = ctx.R4, b = ctx.R5;
	uint r = a - b;
	ctx.N = (r >> 31) != 0;
	ctx.Z = (r == 0);
	ctx.C = a >= b;
	ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
	}
	// The loop continues while low <= high (signed). Once low exceeds high, the key is absent from
	// the table.
	if (ctx.Z || ctx.N != ctx.V) {
		Scheduler.Cycles += CPUTiming.JumpCycles(0x203ccf0, true);
		goto __block_L203ccf0;
	}
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203cd00, 2, true);
	ctx.N = false;
	ctx.Z = true;
	// When the key is not found, R0 = 0 is returned.
	ctx.R0 = 0;
	{
	uint sp = ctx.R13;
	ctx.R3 = Memory.Read32(sp);
	ctx.R4 = Memory.Read32(sp + 4);
	ctx.R5 = Memory.Read32(sp + 8);
	ctx.R6 = Memory.Read32(sp + 12);
	ctx.R7 = Memory.Read32(sp + 16);
	uint target = Memory.Read32(sp + 20);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
	ctx.R13 = sp + 24;
	Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
	if ((target & ~1u) != retAddr) {
		switch (target & ~1u) {
		case 0x203ccf0:
			goto __block_L203ccf0;
		case 0x203cd08:
			goto __block_L203cd08;
		case 0x203cd10:
			goto __block_L203cd10;
		case 0x203cd12:
			goto __block_L203cd12;
		}
		if ((target & ~1u) - 0x203cce6 < 58) {
			throw Recomp.JumpError("FUN_0203CCE4", 0x203cd18, target);
		}
		uint lr = ctx.R14;
		Recomp.IndirectJump(ctx, target);
		Recomp.TailJump(ctx, lr, retAddr);
	}
	}
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
}

	}

}
