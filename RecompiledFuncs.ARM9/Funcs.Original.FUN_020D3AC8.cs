/*
 * Runs a fixed guest routine against the shared RecompContext registers and flags. It saves R4 and
 * the link register on the emulated stack and keeps the incoming R0 in R4. It calls FUN_02026F4C,
 * then calls FUN_020249A8 if that call leaves R0 at zero. It then passes the kept value in R0 to
 * FUN_02026F38, and calls FUN_020249A8 again if the kept value is nonzero. Each call site
 * registers a resume address, so an unwind can stop there or re-enter at the label that follows
 * the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs.Original;
namespace RecompiledFuncs.ARM9;

public partial class Funcs
{
public static partial class Original
{
public static void FUN_020D3AC8(RecompContext ctx) // 20D3AC8h Overlay 31
{
	Recomp.NoteEntry(34421448);
	// fnAddr is the caller's return address with bit 0 cleared; the epilogue treats a popped link
	// value equal to it as an ordinary return.
	var fnAddr = ctx.R14 & ~1u;
	// When a resume is pending, the first address claimed here selects the label after the
	// matching call, so the prologue is skipped and no second frame is pushed.
	if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34421456)) goto L_020D3AD0; if (Recomp.TakePendingResume(34421464)) goto L_020D3AD8; if (Recomp.TakePendingResume(34421470)) goto L_020D3ADE; if (Recomp.TakePendingResume(34421478)) goto L_020D3AE6; }
	Scheduler.Cycles += CPUTiming.FetchCycles(34421440, 4, true);
	Recomp.NoteBlock(ctx, 34421448);
	if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421448);
	uint r13 = ctx.R13;
	uint r13_2 = r13 - 8;
	Memory.Write32(r13_2, ctx.R4);
	Memory.Write32(r13_2 + 4, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 2, true);
	ctx.R13 = r13 - 8;
	uint r0 = ctx.R0;
	uint r2 = (uint)(Int32)(int)0;
	// Adding zero copies R0 while setting flags: C and V always come out false and N and Z follow
	// the value, e.g. R0 = 0 gives Z true.
	uint result = r0 + r2;
	ctx.N = (Int32)result < 0;
	ctx.Z = result == 0;
	ctx.C = (UInt32)result < r0;
	ctx.V = (((r0 ^ result) & (r2 ^ result)) & 0x80000000) != 0;
	ctx.R4 = result;
	Scheduler.Cycles += CPUTiming.JumpCycles(33713996, true);
	// The link value is the resume site plus one; its low bit is what the callee's return uses for
	// the Thumb state bit.
	ctx.R14 = 34421457;
	Recomp.PushActiveCall(34421456);
	Funcs.FUN_02026F4C(ctx);
	Recomp.PopActiveCall();
	// If an unwind is running and this site does not accept it, the method returns at once and
	// leaves the unwind in progress.
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421456)) return;
	L_020D3AD0:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421440, 2, true);
	uint r0_1 = ctx.R0;
	uint r1 = (uint)(Int32)(int)0;
	// Subtracting zero always sets C; Z is set only when FUN_02026F4C returned zero, which is the
	// case that calls FUN_020249A8.
	uint result_1 = r0_1 - r1;
	ctx.N = (Int32)result_1 < 0;
	ctx.Z = result_1 == 0;
	ctx.C = r0_1 >= r1;
	ctx.V = (((r0_1 ^ r1) & (r0_1 ^ result_1)) & 0x80000000) != 0;
	if (!ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(34421464, true);
	}
	else
	{
		Scheduler.Cycles += CPUTiming.FetchCycles(34421440, 2, true);
		Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
		ctx.R14 = 34421465;
		Recomp.PushActiveCall(34421464);
		Funcs.FUN_020249A8(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421464)) return;
	}
	L_020D3AD8:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421440, 3, true);
	uint r4 = ctx.R4;
	uint r2_1 = (uint)(Int32)(int)0;
	uint result_2 = r4 + r2_1;
	ctx.N = (Int32)result_2 < 0;
	ctx.Z = result_2 == 0;
	ctx.C = (UInt32)result_2 < r4;
	ctx.V = (((r4 ^ result_2) & (r2_1 ^ result_2)) & 0x80000000) != 0;
	// R0 receives the value kept from entry.
	ctx.R0 = result_2;
	Scheduler.Cycles += CPUTiming.JumpCycles(33713976, true);
	ctx.R14 = 34421471;
	Recomp.PushActiveCall(34421470);
	Funcs.FUN_02026F38(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421470)) return;
	L_020D3ADE:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421440, 1, true) + CPUTiming.FetchCycles(34421472, 1, true);
	uint r0_2 = ctx.R4;
	uint r1_1 = (uint)(Int32)(int)0;
	uint result_3 = r0_2 - r1_1;
	ctx.N = (Int32)result_3 < 0;
	ctx.Z = result_3 == 0;
	ctx.C = r0_2 >= r1_1;
	ctx.V = (((r0_2 ^ r1_1) & (r0_2 ^ result_3)) & 0x80000000) != 0;
	// The second FUN_020249A8 call happens only for a nonzero kept value.
	if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(34421478, true);
	}
	else
	{
		Scheduler.Cycles += CPUTiming.FetchCycles(34421472, 2, true);
		Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
		ctx.R14 = 34421479;
		Recomp.PushActiveCall(34421478);
		Funcs.FUN_020249A8(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421478)) return;
	}
	L_020D3AE6:
	uint r14;
	uint addr;
	do
	{
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34421472, 1, true);
		uint r13_3 = ctx.R13;
		uint r3 = r13_3;
		// Pops the saved R4 and link word pushed by the prologue.
		ctx.R4 = Memory.Read32(r3);
		r14 = Memory.Read32(r3 + 4);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(r3, 2, false);
		ctx.R13 = r13_3 + 8;
		Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
		if ((r14 & ~1u) == fnAddr) goto L_020D3AF4;
		addr = r14 & ~1u;
		// A popped link naming one of this method's own sites re-enters it: 34421464 continues at
		// L_020D3AD8, and 34421478 repeats this pop.
		if (addr == 34421464) goto L_020D3AD8;
	} while (addr == 34421478);
	// Unsigned subtraction makes this a range test for 34421450 through 34421479; addresses below
	// that range wrap to large values and fall through to the indirect jump.
	if ((r14 & ~1u) - 34421450 < 30) throw Recomp.JumpError("FUN_020D3AC8", 34421478, r14);
	uint r14_1 = ctx.R14;
	// Any outside address is followed as an indirect jump, then TailJump gets the link value read
	// before that jump.
	Recomp.IndirectJump(ctx, r14);
	Recomp.TailJump(ctx, r14_1, fnAddr);
	// Bit 5 of CPSR is the Thumb state bit; it takes bit 0 of the popped link, e.g. 34421457 sets
	// it.
	L_020D3AF4:
	ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (((r14 >> 0) & 1) << 5), 0xFF);
}
}
}
