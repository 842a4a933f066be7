/*
 * Runs a set of guest ARM7 Thumb routines against one shared register context (`ctx`), charging
 * cycles to `Scheduler` at each block and handling due events before the block's work.
 * `static_1_03802E3A` and `FUN_03802E7E` form one counted loop. `FUN_03802E7E` tests R4 against
 * the count at R5+8 and either enters the loop body or runs the shared tail. Each pass stores a
 * clamped halfword into a table at R6+0xcc and calls `FUN_03802EE4`. `static_1_03802E3A`,
 * `FUN_03802E7E`, `FUN_03802E9A`, `FUN_03802EB8` and `FUN_03802EBE` end by running `FUN_03802EC2`,
 * which restores registers from the stack and returns, unless a call unwinds first. Each call site
 * records its address, so an unwinding callee can later be resumed at the label just after that
 * call.
 */
namespace RecompiledFuncs.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loop body entered from `FUN_03802E7E` once R4 is below the count at R5+8. It keeps
        /// looping back to L0 while the incremented R4 stays below that count, then runs the same
        /// tail as `FUN_03802E7E`. Callers must have pushed the registers that `FUN_03802EC2` pops
        /// at the end.
        /// </summary>
        public static void static_1_03802E3A(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802e3a);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	// A pending resume names the call site whose callee was interrupted. Jumping to the label
	// after that call skips the entry block and every earlier step, so registers must already hold
	// the values that call left.
	if (HasPendingResume) {
		if (TakePendingResume(0x3802e42)) goto L1;
		if (TakePendingResume(0x3802e4c)) goto L2;
		if (TakePendingResume(0x3802e5a)) goto L3;
		if (TakePendingResume(0x3802e7c)) goto L4;
		if (TakePendingResume(0x3802e90)) goto L5;
	}
	L0:
	Scheduler.Cycles += 8; NoteBlock(ctx, 0x3802e3a); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802e3a);
	// Adding zero is a flag-setting copy: R0 gets R4, C and V are updated, and N and Z are left
	// for the multiply below to set.
	uint tmp_1b33fc9 = ctx.R4; uint tmp_2b33fc9 = 0x0; uint tmp_0b33fc9 = tmp_1b33fc9 + tmp_2b33fc9; ctx.C = tmp_0b33fc9 < tmp_1b33fc9; ctx.V = ((int)((tmp_1b33fc9 ^ tmp_0b33fc9) & (tmp_2b33fc9 ^ tmp_0b33fc9)) < 0); ctx.R0 = tmp_0b33fc9;
	// The multiply charges extra cycles that depend on the R0 operand. For example, R4=3 and R7=5
	// give R0=15 as the first argument to `FUN_03802314`.
	Scheduler.Cycles += CPUTiming.Multiply(ctx.R0); uint tmp_1b33fcc = ctx.R7; uint tmp_0b33fcc = tmp_1b33fcc * ctx.R0; ctx.R0 = tmp_0b33fcc; ctx.N = (int)tmp_0b33fcc < 0; ctx.Z = tmp_0b33fcc == 0;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802e43;
	PushActiveCall(0x3802e42);
	Funcs.FUN_03802314(ctx);
	PopActiveCall();
	// If the callee is unwinding and this call site is not the resume target, this routine returns
	// at once and leaves the rest of the pass for a later resume.
	if (IsUnwinding && !TryResumeAt(0x3802e42)) return;
	L1:
	Scheduler.Cycles += 12; ctx.R1 = Word(ctx.R5 + 0xc); ctx.R0 = ctx.R1 + ctx.R0; uint tmp_1b33fd0 = ctx.R7; uint tmp_2b33fd0 = 0x0; uint tmp_0b33fd0 = tmp_1b33fd0 + tmp_2b33fd0; ctx.N = (int)tmp_0b33fd0 < 0; ctx.Z = tmp_0b33fd0 == 0; ctx.C = tmp_0b33fd0 < tmp_1b33fd0; ctx.V = ((int)((tmp_1b33fd0 ^ tmp_0b33fd0) & (tmp_2b33fd0 ^ tmp_0b33fd0)) < 0); ctx.R1 = tmp_0b33fd0;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802e4d;
	PushActiveCall(0x3802e4c);
	Funcs.FUN_03802314(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802e4c)) return;
	L2:
	Scheduler.Cycles += 8; ctx.R0 = ctx.R1 << 16; ctx.R0 = ctx.R0 >> 16; uint tmp_1b33fda = ctx.R0; uint tmp_1b33fdd = 0xc8; ctx.C = tmp_1b33fda >= tmp_1b33fdd;
	if (!ctx.C) {
		Scheduler.Cycles += 4;
	} else {
		Scheduler.Cycles += 4; uint tmp_1b33ff6 = ctx.R0; uint tmp_1b33ff9 = 0xd7; ctx.C = tmp_1b33ff6 >= tmp_1b33ff9;
		if (ctx.C) {
			Scheduler.Cycles += 4;
		} else {
			Scheduler.Cycles += 2; ctx.R0 = 0xd7;
		}
	}
	L3:
	Scheduler.Cycles += 40; ctx.R1 = ctx.R4 << 1; ctx.R1 = ctx.R6 + ctx.R1; ctx.R2 = ctx.R1; ctx.R2 = ctx.R2 + 0xcc; Write16(ctx.R2, (ushort)ctx.R0); ctx.R0 = 0x28; ctx.R2 = ctx.R4; Scheduler.Cycles += CPUTiming.Multiply(ctx.R2); uint tmp_1b33fef = ctx.R0; uint tmp_0b33fef = tmp_1b33fef * ctx.R2; ctx.R2 = tmp_0b33fef; ctx.R0 = Word(0x3802ed8); Write32(ctx.R13, ctx.R4); uint tmp_1b33ffb = ctx.R0; uint tmp_2b33ffb = ctx.R2; uint tmp_0b33ffb = tmp_1b33ffb + tmp_2b33ffb; ctx.C = tmp_0b33ffb < tmp_1b33ffb; ctx.V = ((int)((tmp_1b33ffb ^ tmp_0b33ffb) & (tmp_2b33ffb ^ tmp_0b33ffb)) < 0); ctx.R0 = tmp_0b33ffb; ctx.R2 = 0xcc; ctx.R1 = SignedHalfword(ctx.R1 + ctx.R2); ctx.R3 = Word(0x3802edc); uint tmp_1b33fff = 0xa; ctx.N = (int)tmp_1b33fff < 0; ctx.Z = tmp_1b33fff == 0; ctx.R2 = tmp_1b33fff;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802e7d;
	PushActiveCall(0x3802e7c);
	Funcs.FUN_03802EE4(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802e7c)) return;
	L4:
	Scheduler.Cycles += 10; ctx.R4 = ctx.R4 + 1u; ctx.R1 = Word(ctx.R5 + 0x8); uint tmp_1b3400b = ctx.R4; uint tmp_2b3400b = ctx.R1; uint tmp_0b3400b = tmp_1b3400b - tmp_2b3400b; ctx.C = tmp_1b3400b >= tmp_2b3400b; ctx.V = ((int)((tmp_1b3400b ^ tmp_2b3400b) & (tmp_1b3400b ^ tmp_0b3400b)) < 0);
	if (!ctx.C) {
		Scheduler.Cycles += 4; goto L0;
	}
	// R0 becomes the low 16 bits of the word at R5+4, with C taken from bit 15 of that word, and
	// R1 is zero for the call to `FUN_038019E8`.
	Scheduler.Cycles += 14; ctx.R0 = Word(ctx.R5 + 0x4); ctx.R1 = 0x0; ctx.R0 = ctx.R0 << 16; uint tmp_1b3401a = ctx.R0 >> 16; ctx.N = (int)tmp_1b3401a < 0; ctx.Z = tmp_1b3401a == 0; ctx.C = (ctx.R0 & 0x8000) != 0; ctx.R0 = tmp_1b3401a;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802e91;
	PushActiveCall(0x3802e90);
	Funcs.FUN_038019E8(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802e90)) return;
	L5:
	Scheduler.Cycles += 10; ctx.R0 = Word(0x3802ec8); uint tmp_1b34025 = 0x2; ctx.N = (int)tmp_1b34025 < 0; ctx.Z = tmp_1b34025 == 0; ctx.R1 = tmp_1b34025; Write32(ctx.R0 + 0x20, ctx.R1);
	// `FUN_03802EC2` pops the saved registers and the return address, then `TailJump` continues
	// from the saved R14 and the entry return address.
	Scheduler.Cycles += 4; uint tmp_4b34028 = ctx.R14; Funcs.FUN_03802EC2(ctx); TailJump(ctx, tmp_4b34028, sourceReturnAddress);
}
/// <summary>
/// Entry test for the loop in `static_1_03802E3A`. If R4 is below the word at R5+8 (unsigned), it
/// tail-jumps into the body. Otherwise it runs the tail directly, so a zero count never executes
/// the body.
/// </summary>
public static void FUN_03802E7E(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802e7e);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	// A resume at 0x3802e90 skips straight to the final store, because the `FUN_038019E8` call it
	// follows has already begun.
	if (!HasPendingResume || !TakePendingResume(0x3802e90)) {
		Scheduler.Cycles += 8; NoteBlock(ctx, 0x3802e7e); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802e7e);
		ctx.R1 = Word(ctx.R5 + 0x8);
		uint tmp_1b33302 = ctx.R4; uint tmp_2b33302 = ctx.R1; uint tmp_0b33302 = tmp_1b33302 - tmp_2b33302; ctx.N = (int)tmp_0b33302 < 0; ctx.Z = tmp_0b33302 == 0; ctx.C = tmp_1b33302 >= tmp_2b33302; ctx.V = ((int)((tmp_1b33302 ^ tmp_2b33302) & (tmp_1b33302 ^ tmp_0b33302)) < 0);
		if (!ctx.C) {
			Scheduler.Cycles += 4; uint tmp_4b3332f = ctx.R14; Funcs.static_1_03802E3A(ctx); TailJump(ctx, tmp_4b3332f, sourceReturnAddress);
			return;
		}
		Scheduler.Cycles += 14; ctx.R0 = Word(ctx.R5 + 0x4); ctx.R1 = 0x0; ctx.R0 = ctx.R0 << 16; uint tmp_1b33391 = ctx.R0 >> 16; ctx.N = (int)tmp_1b33391 < 0; ctx.Z = tmp_1b33391 == 0; ctx.C = (ctx.R0 & 0x8000) != 0; ctx.R0 = tmp_1b33391;
		Scheduler.Cycles += 4;
		ctx.R14 = 0x3802e91;
		PushActiveCall(0x3802e90);
		Funcs.FUN_038019E8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x3802e90)) return;
	}
	Scheduler.Cycles += 10; ctx.R0 = Word(0x3802ec8); uint tmp_1b333a1 = 0x2; ctx.N = (int)tmp_1b333a1 < 0; ctx.Z = tmp_1b333a1 == 0; ctx.R1 = tmp_1b333a1; Write32(ctx.R0 + 0x20, ctx.R1);
	Scheduler.Cycles += 4; uint tmp_4b333a7 = ctx.R14; Funcs.FUN_03802EC2(ctx); TailJump(ctx, tmp_4b333a7, sourceReturnAddress);
}
/// <summary>
/// Branches on the word at R6+0x20. When the word is not 3, it tail-jumps to `FUN_03802EB8` with R1
/// unchanged from entry. When it is 3, it calls `FUN_03802EF0` and then `FUN_038019E8`, and stores
/// 0 back into that word before returning through `FUN_03802EC2`.
/// </summary>
public static void FUN_03802E9A(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802e9a);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	if (HasPendingResume) {
		if (TakePendingResume(0x3802ea6)) goto L0;
		if (TakePendingResume(0x3802eb4)) goto L1;
	}
	Scheduler.Cycles += 8; NoteBlock(ctx, 0x3802e9a); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802e9a);
	ctx.R0 = Word(ctx.R6 + 0x20);
	uint tmp_1b334ab = ctx.R0; uint tmp_2b334ab = 0x3; uint tmp_0b334ab = tmp_1b334ab - tmp_2b334ab; ctx.N = (int)tmp_0b334ab < 0; ctx.Z = tmp_0b334ab == 0; ctx.C = tmp_1b334ab >= tmp_2b334ab; ctx.V = ((int)((tmp_1b334ab ^ tmp_2b334ab) & (tmp_1b334ab ^ tmp_0b334ab)) < 0);
	// Z is clear unless the word equals 3 exactly. For example, 0, 2 and 4 all take the
	// `FUN_03802EB8` path.
	if (!ctx.Z) {
		Scheduler.Cycles += 4; uint tmp_4b334b1 = ctx.R14; Funcs.FUN_03802EB8(ctx); TailJump(ctx, tmp_4b334b1, sourceReturnAddress);
		return;
	}
	Scheduler.Cycles += 8; ctx.R0 = Word(0x3802ee0); Scheduler.Cycles += 4;
	ctx.R14 = 0x3802ea7;
	PushActiveCall(0x3802ea6);
	Funcs.FUN_03802EF0(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802ea6)) return;
	L0:
	Scheduler.Cycles += 16; ctx.R0 = Word(ctx.R5 + 0x4); ctx.R4 = 0x0; ctx.R0 = ctx.R0 << 16; uint tmp_1b334c0 = ctx.R0 >> 16; ctx.C = (ctx.R0 & 0x8000) != 0; ctx.R0 = tmp_1b334c0; uint tmp_1b334c2 = 0x0; ctx.N = (int)tmp_1b334c2 < 0; ctx.Z = tmp_1b334c2 == 0; ctx.R1 = tmp_1b334c2;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802eb5;
	PushActiveCall(0x3802eb4);
	Funcs.FUN_038019E8(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802eb4)) return;
	L1:
	Scheduler.Cycles += 4; Write32(ctx.R6 + 0x20, ctx.R4);
	Scheduler.Cycles += 4; uint tmp_4b334dc = ctx.R14; Funcs.FUN_03802EC2(ctx); TailJump(ctx, tmp_4b334dc, sourceReturnAddress);
}
/// <summary>
/// Sets R0 to the low 16 bits of the incoming R1 and sets R1 to 3. It then falls into
/// `FUN_03802EBE`, which calls `FUN_038019E8` and returns through `FUN_03802EC2`.
/// </summary>
public static void FUN_03802EB8(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802eb8);
	Scheduler.Cycles += 6; NoteBlock(ctx, 0x3802eb8); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802eb8);
	ctx.R0 = ctx.R1 << 16;
	uint tmp_1b334dd = ctx.R0 >> 16; ctx.C = (ctx.R0 & 0x8000) != 0; ctx.R0 = tmp_1b334dd; uint tmp_1b334e2 = 0x3; ctx.N = (int)tmp_1b334e2 < 0; ctx.Z = tmp_1b334e2 == 0; ctx.R1 = tmp_1b334e2;
	Funcs.FUN_03802EBE(ctx);
}
/// <summary>
/// Calls `FUN_038019E8` with whatever R0 and R1 hold, then falls into the shared return path unless
/// the call unwinds.
/// </summary>
public static void FUN_03802EBE(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802ebe);
	Scheduler.Cycles += 4; NoteBlock(ctx, 0x3802ebe); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802ebe);
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802ec3;
	PushActiveCall(0x3802ec2);
	Funcs.FUN_038019E8(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802ec2)) return;
	Funcs.FUN_03802EC2(ctx);
}
/// <summary>
/// Shared epilogue. It pops seven words into R1–R7 and then pops the return address into R3, so R3
/// ends up holding the address rather than its restored value.
/// </summary>
public static void FUN_03802EC2(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802ec2);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	Scheduler.Cycles += 10; NoteBlock(ctx, 0x3802ec2); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802ec2);
	uint tmp_1b334fc = ctx.R13; uint tmp_2b334fc = tmp_1b334fc; ctx.R1 = Read32(tmp_2b334fc); ctx.R2 = Read32(tmp_2b334fc + 0x4); ctx.R3 = Read32(tmp_2b334fc + 0x8); ctx.R4 = Read32(tmp_2b334fc + 0xc); ctx.R5 = Read32(tmp_2b334fc + 0x10); ctx.R6 = Read32(tmp_2b334fc + 0x14); ctx.R7 = Read32(tmp_2b334fc + 0x18); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2b334fc, 7); ctx.R13 = tmp_1b334fc + 0x1c;
	// When the popped address matches the caller's R14 (bit 0 cleared), this is a plain return and
	// only the Thumb bit is updated below.
	uint tmp_1b334fe = ctx.R13; uint tmp_2b334fe = tmp_1b334fe; ctx.R3 = Read32(tmp_2b334fe); ctx.R13 = tmp_1b334fe + 0x4; uint tmp_0b334fe = ctx.R3; Scheduler.Cycles += CPUTiming.JumpCycles(tmp_0b334fe, (tmp_0b334fe & 0x1) != 0); if ((tmp_0b334fe & ~0x1u) != sourceReturnAddress) {
		// The unsigned test (addr − 0x3802ec4) < 4 covers 0x3802ec4 through 0x3802ec7 only,
		// because lower addresses wrap to large values. A target inside this routine raises
		// `JumpError`, and any other target goes through `IndirectJump`.
		if ((tmp_0b334fe & ~0x1u) - 0x3802ec4 < 4u) throw JumpError("FUN_03802EC2", 0x3802ec6, tmp_0b334fe); uint tmp_34334 = ctx.R14; IndirectJump(ctx, tmp_0b334fe); TailJump(ctx, tmp_34334, sourceReturnAddress); }
	// Thumb state in CPSR bit 5 follows bit 0 of the popped return address.
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_0b334fe & 0x1) << 5), 0xff);
}
/// <summary>
/// Jumps to the address stored in the word at 0x3802eec. Reaching the caller's return address is a
/// normal return. The address 0x3802ee8 reloads the word and tries again, and other addresses
/// inside 0x3802ee6–0x3802eeb raise `JumpError`.
/// </summary>
public static void FUN_03802EE4(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802ee4);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	if (!HasPendingResume || !TakePendingResume(0x3802ee8)) {
		Scheduler.Cycles += 2; NoteBlock(ctx, 0x3802ee4); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802ee4);
		Scheduler.Cycles += 4;
	} while (true) {
		Scheduler.Cycles += 4; uint tmp_1b3351a = Word(0x3802eec);
		Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1b3351a, false); if ((tmp_1b3351a & ~0x1u) != sourceReturnAddress) {
		// The target 0x3802ee8 is this routine's own load step, so the loop re-reads the word
		// instead of calling out.
		if ((tmp_1b3351a & ~0x1u) == 0x3802ee8) continue;
		if ((tmp_1b3351a & ~0x1u) - 0x3802ee6 < 6u) throw JumpError("FUN_03802EE4", 0x3802ee8, tmp_1b3351a); uint tmp_04360 = ctx.R14; IndirectJump(ctx, tmp_1b3351a); TailJump(ctx, tmp_04360, sourceReturnAddress); }
		break;
	}
	// On a normal return, the Thumb bit follows bit 0 of R14, because the target matched R14.
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
}
/// <summary>
/// Same pattern as `FUN_03802EE4`, with the jump address read from the word at 0x3802ef8, the loop
/// point at 0x3802ef4 and the guarded range 0x3802ef2–0x3802ef7.
/// </summary>
public static void FUN_03802EF0(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802ef0);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	if (!HasPendingResume || !TakePendingResume(0x3802ef4)) {
		Scheduler.Cycles += 2; NoteBlock(ctx, 0x3802ef0); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802ef0);
		Scheduler.Cycles += 4;
	} while (true) {
		Scheduler.Cycles += 4; uint tmp_1b33558 = Word(0x3802ef8);
		Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1b33558, false); if ((tmp_1b33558 & ~0x1u) != sourceReturnAddress) {
		if ((tmp_1b33558 & ~0x1u) == 0x3802ef4) continue;
		if ((tmp_1b33558 & ~0x1u) - 0x3802ef2 < 6u) throw JumpError("FUN_03802EF0", 0x3802ef4, tmp_1b33558); uint tmp_04397 = ctx.R14; IndirectJump(ctx, tmp_1b33558); TailJump(ctx, tmp_04397, sourceReturnAddress); }
		break;
	}
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
}
/// <summary>
/// Pushes R3, R4, R5 and LR, keeps the incoming R0 in R5, and calls `FUN_03801AA8` with R0=0,
/// R1=0x10, R2=1, R3=R5 and R4=0x10. Only a zero result leads to the extra block and the
/// `FUN_038019E8` call. Both paths then pop and return.
/// </summary>
public static void FUN_03802EFC(LibRecomp.RecompContext ctx) {
	NoteEntry(0x3802efc);
	uint sourceReturnAddress = ctx.R14 & ~1u;
	if (HasPendingResume) {
		if (TakePendingResume(0x3802f0e)) goto L0;
		if (TakePendingResume(0x3802f3a)) goto L1;
	}
	Scheduler.Cycles += 18; NoteBlock(ctx, 0x3802efc); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x3802efc);
	// 16 bytes are reserved. The slot at the new stack top holds the saved R3 and is later reused
	// as a local word.
	uint tmp_1b33569 = ctx.R13; uint tmp_2b33569 = tmp_1b33569 - 0x10; uint tmp_0b33569 = tmp_2b33569; Write32(tmp_0b33569, ctx.R3); Write32(tmp_0b33569 + 0x4, ctx.R4); Write32(tmp_0b33569 + 0x8, ctx.R5); Write32(tmp_0b33569 + 0xc, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_0b33569, 4); ctx.R13 = tmp_1b33569 - 0x10;
	ctx.R5 = ctx.R0;
	ctx.R0 = 0x0;
	ctx.R1 = 0x10;
	ctx.R2 = 0x1;
	uint tmp_1b3358f = ctx.R5; uint tmp_2b3358f = 0x0; uint tmp_0b3358f = tmp_1b3358f + tmp_2b3358f; ctx.C = tmp_0b3358f < tmp_1b3358f; ctx.V = ((int)((tmp_1b3358f ^ tmp_0b3358f) & (tmp_2b3358f ^ tmp_0b3358f)) < 0); ctx.R3 = tmp_0b3358f;
	uint tmp_1b33592 = 0x10; ctx.N = (int)tmp_1b33592 < 0; ctx.Z = tmp_1b33592 == 0; ctx.R4 = tmp_1b33592;
	Scheduler.Cycles += 4;
	ctx.R14 = 0x3802f0f;
	PushActiveCall(0x3802f0e);
	Funcs.FUN_03801AA8(ctx);
	PopActiveCall();
	if (IsUnwinding && !TryResumeAt(0x3802f0e)) return;
	L0:
	Scheduler.Cycles += 4; uint tmp_1b33577 = ctx.R0; uint tmp_2b33577 = 0x0; uint tmp_0b33577 = tmp_1b33577 - tmp_2b33577; ctx.N = (int)tmp_0b33577 < 0; ctx.Z = tmp_0b33577 == 0; ctx.C = tmp_1b33577 >= tmp_2b33577; ctx.V = ((int)((tmp_1b33577 ^ tmp_2b33577) & (tmp_1b33577 ^ tmp_0b33577)) < 0);
	// A non-zero R0 from `FUN_03801AA8` skips directly to the epilogue.
	if (!ctx.Z) {
		Scheduler.Cycles += 4;
	} else {
		// Masks the stack-top word with the word at 0x3802f40 and ORs in 6<<24 (0x06000000). It
		// then copies the result as two halfwords to the address in the word at 0x3802f44. R1 gets
		// the low byte of the saved argument (R5=0x1234 → 0x34), and R0 gets R4.
		Scheduler.Cycles += 50; ctx.R1 = Word(ctx.R13); ctx.R0 = Word(0x3802f40); ctx.R1 = ctx.R1 & ctx.R0; ctx.R0 = 0x6; ctx.R0 = ctx.R0 << 24; ctx.R0 = ctx.R0 | ctx.R1; Write32(ctx.R13, ctx.R0); ctx.R0 = ctx.R13; ctx.R2 = Halfword(ctx.R0); ctx.R1 = Word(0x3802f44); Write16(ctx.R1, (ushort)ctx.R2); ctx.R0 = Halfword(ctx.R0 + 0x2); Write16(ctx.R1 + 0x2, (ushort)ctx.R0); ctx.R1 = ctx.R5 << 24; ctx.R1 = ctx.R1 >> 24; ctx.R1 = ctx.R1 << 16; uint tmp_1b335a0 = ctx.R4; uint tmp_2b335a0 = 0x0; uint tmp_0b335a0 = tmp_1b335a0 + tmp_2b335a0; ctx.V = ((int)((tmp_1b335a0 ^ tmp_0b335a0) & (tmp_2b335a0 ^ tmp_0b335a0)) < 0); ctx.R0 = tmp_0b335a0; uint tmp_1b335a3 = ctx.R1 >> 16; ctx.N = (int)tmp_1b335a3 < 0; ctx.Z = tmp_1b335a3 == 0; ctx.C = (ctx.R1 & 0x8000) != 0; ctx.R1 = tmp_1b335a3;
		Scheduler.Cycles += 4;
		ctx.R14 = 0x3802f3b;
		PushActiveCall(0x3802f3a);
		Funcs.FUN_038019E8(ctx);
		PopActiveCall();
		if (IsUnwinding && !TryResumeAt(0x3802f3a)) return;
	}
	uint tmp_0b335cd;
	L1:
	while (true) {
		// Pops R3–R5 and then the return address into R3. A popped address equal to 0x3802f3a
		// repeats both pops, which moves the stack pointer another 16 bytes.
		Scheduler.Cycles += 10; uint tmp_1b335cb = ctx.R13; uint tmp_2b335cb = tmp_1b335cb; ctx.R3 = Read32(tmp_2b335cb); ctx.R4 = Read32(tmp_2b335cb + 0x4); ctx.R5 = Read32(tmp_2b335cb + 0x8); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2b335cb, 3); ctx.R13 = tmp_1b335cb + 0xc;
		uint tmp_1b335cd = ctx.R13; uint tmp_2b335cd = tmp_1b335cd; ctx.R3 = Read32(tmp_2b335cd); ctx.R13 = tmp_1b335cd + 0x4; tmp_0b335cd = ctx.R3; Scheduler.Cycles += CPUTiming.JumpCycles(tmp_0b335cd, (tmp_0b335cd & 0x1) != 0); if ((tmp_0b335cd & ~0x1u) != sourceReturnAddress) {
		if ((tmp_0b335cd & ~0x1u) == 0x3802f3a) continue;
		// Targets from 0x3802efe up to 0x3802f3f lie inside this routine and raise `JumpError`.
		// Other addresses that differ from the caller's return address go through `IndirectJump`.
		if ((tmp_0b335cd & ~0x1u) - 0x3802efe < 0x42) throw JumpError("FUN_03802EFC", 0x3802f3e, tmp_0b335cd); uint tmp_04600 = ctx.R14; IndirectJump(ctx, tmp_0b335cd); TailJump(ctx, tmp_04600, sourceReturnAddress); }
		break;
	}
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_0b335cd & 0x1) << 5), 0xff);
}
    }
}
