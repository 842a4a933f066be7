/*
 * Saves R3, R4, R5 and the link register, keeps the incoming R0 in R4, and reads the word at
 * 34740352+16 into R2. When that word is zero, no call is made. When it is nonzero, a nonzero
 * argument calls FUN_02001850 with (67108972, R2>>8) and then FUN_02001890 with (67108944, 55, 0).
 * A zero argument does the mirror: FUN_02001890 with (67108944, 55, R2>>8), then FUN_02001850 with
 * (67108972, 0). Every path ends in one shared epilogue that stores R4 at 34740352+36, restores
 * the saved registers and returns through the popped link address. Cycles are charged to the
 * scheduler block by block, and the label after each call is a point that a pending resume can
 * jump to.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02024788(LibRecomp.RecompContext ctx)
{
// fn is the caller's return address with the Thumb bit cleared. The epilogue compares the popped
// link address against it to tell a plain return from any other target.
uint fn = ctx.R14 & 0xfffffffe;
LibRecomp.ARM9.Recomp.NoteEntry(33703816u);
// A pending resume for one of the call sites enters directly at the label after that call and
// skips the prologue, so the stack frame and R4/R5 must already hold what the interrupted run left
// there.
if (LibRecomp.ARM9.Recomp.HasPendingResume)
{
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703842u)) goto bl02001850;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703854u)) goto bl02001890;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703856u)) goto LAB_02024838;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703868u)) goto bl02001890_050248c4;
	if (LibRecomp.ARM9.Recomp.TakePendingResume(33703878u)) goto bl02001850_050248d6;
}
// Charges the entry block's fetch cycles, then services scheduler events once the cycle count has
// reached NextEvent.
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703808u, 6, true);
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33703816u);
if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
	LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33703816u);
// Pushes R3, R4, R5 and R14 into SP-16 through SP-4 in ascending order. The epilogue pops the same
// four slots in the same order, and the sequential-access saving for the four-word store is taken
// off the cycle count.
uint va_02024790 = ctx.R13;
uint v1_02024790 = (uint)(va_02024790 - 16);
NTRModern.ARM9.Memory.Write32(v1_02024790, (uint)ctx.R3);
NTRModern.ARM9.Memory.Write32(v1_02024790 + (uint)4, (uint)ctx.R4);
NTRModern.ARM9.Memory.Write32(v1_02024790 + (uint)8, (uint)ctx.R5);
NTRModern.ARM9.Memory.Write32(v1_02024790 + (uint)12, (uint)ctx.R14);
NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(v1_02024790, 4, true);
ctx.R13 = va_02024790 - 16;
uint a1_02024796 = ctx.R0;
// R4 holds the incoming R0. It selects the branch below and is the value stored at 34740352+36 in
// the epilogue.
ctx.R4 = a1_02024796;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703884u);
ctx.R0 = 34740352;
// The word at 34740352+16, shifted right by 8, becomes an argument to one of the calls below.
ctx.R2 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 16));
uint v29_0202479c = ctx.R2;
uint v30_0202479c = 0u;
uint v31_0202479c = v29_0202479c - v30_0202479c;
ctx.N = (int)(v31_0202479c) < 0;
ctx.Z = v31_0202479c == 0;
ctx.C = v29_0202479c >= v30_0202479c;
ctx.V = (int)((v29_0202479c ^ v30_0202479c) & (v29_0202479c ^ v31_0202479c)) < 0;
// Compare with zero. Only Z is consulted, and a zero word skips both calls and goes straight to
// the epilogue.
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703878u, true);
	goto bl02001850_050248d6;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703808u, 2, true);
uint v32_020247a4 = ctx.R4;
ctx.Z = v32_020247a4==0;
// A zero argument takes the mirrored call sequence at LAB_02024838.
if (ctx.Z)
{
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703856u, true);
	goto LAB_02024838;
}
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703808u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33703840u, 1, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703888u);
ctx.R5 = 67108972;
// The shift is arithmetic, so the sign is kept: 0x1200 becomes 0x12, and 0xFFFFFF00 becomes
// 0xFFFFFFFF.
ctx.R1 = (uint)((int)ctx.R2 >> 8);
uint a1_020247b0 = ctx.R5;
uint a2_020247b0 = 0u;
// Adding zero only copies R5 into R0. It sets N and Z from the value and leaves C and V false.
uint xr_020247b0 = (uint)(a1_020247b0 + a2_020247b0);
ctx.N = (int)(xr_020247b0) < 0;
ctx.Z = xr_020247b0 == 0;
ctx.C = xr_020247b0 < a1_020247b0;
ctx.V = (int)((a1_020247b0 ^ xr_020247b0) & (a2_020247b0 ^ xr_020247b0)) < 0;
ctx.R0 = xr_020247b0;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33560656u, true);
// The return address is the call site plus 1, marking a Thumb return. If the callee is unwinding
// and this site cannot take the resume, the function returns at once without running its epilogue.
ctx.R14 = 33703843;
LibRecomp.ARM9.Recomp.PushActiveCall(33703842u);
Funcs.FUN_02001850(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33703842u))
	return;
bl02001850:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703840u, 6, true);
// 67108972 - 28 = 67108944, the address the other branch loads directly. R1 = 55 and R2 = 0
// complete the arguments to FUN_02001890.
uint a2_020247ba = (uint)(ctx.R5 - 28);
ctx.R5 = a2_020247ba;
uint xr_020247ba = 0u;
uint xr_020247ba_1 = a2_020247ba + xr_020247ba;
ctx.C = xr_020247ba_1 < a2_020247ba;
ctx.V = (int)((a2_020247ba ^ xr_020247ba_1) & (xr_020247ba ^ xr_020247ba_1)) < 0;
ctx.R0 = xr_020247ba_1;
ctx.R1 = 55;
uint v43_020247c2 = 0;
ctx.N = (int)(v43_020247c2) < 0;
ctx.Z = v43_020247c2 == 0;
ctx.R2 = v43_020247c2;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33560720u, true);
ctx.R14 = 33703855;
LibRecomp.ARM9.Recomp.PushActiveCall(33703854u);
Funcs.FUN_02001890(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33703854u))
	return;
bl02001890:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703840u, 1, true);
// After its second call, this branch joins the shared epilogue.
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33703878u, true);
goto bl02001850_050248d6;
LAB_02024838:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703840u, 6, true);
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703892u);
// Mirror of the nonzero branch. Here FUN_02001890 receives the shifted R2 value as its third
// argument instead of 0.
ctx.R5 = 67108944;
ctx.R1 = 55;
uint a1_02024846 = ctx.R5;
uint a2_02024846 = 0u;
uint xr_02024846 = (uint)(a1_02024846 + a2_02024846);
ctx.V = (int)((a1_02024846 ^ xr_02024846) & (a2_02024846 ^ xr_02024846)) < 0;
ctx.R0 = xr_02024846;
uint v37_02024850 = (uint)((int)ctx.R2 >> 8);
ctx.N = (int)(v37_02024850) < 0;
ctx.Z = v37_02024850 == 0;
// C takes bit 7 of R2, the last bit shifted out by a shift of 8.
ctx.C = (ctx.R2 & 0x80) != 0;
ctx.R2 = v37_02024850;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33560720u, true);
ctx.R14 = 33703869;
LibRecomp.ARM9.Recomp.PushActiveCall(33703868u);
Funcs.FUN_02001890(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33703868u))
	return;
bl02001890_050248c4:
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703840u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33703872u, 3, true);
// 67108944 + 28 gives back 67108972 for the FUN_02001850 call, whose second argument is now 0.
uint a2_0202485c = (uint)(ctx.R5 + 28);
ctx.R5 = a2_0202485c;
uint xr_0202485c = 0u;
uint xr_0202485c_1 = a2_0202485c + xr_0202485c;
ctx.C = xr_0202485c_1 < a2_0202485c;
ctx.V = (int)((a2_0202485c ^ xr_0202485c_1) & (xr_0202485c ^ xr_0202485c_1)) < 0;
ctx.R0 = xr_0202485c_1;
uint v38_0202485e = 0;
ctx.N = (int)(v38_0202485e) < 0;
ctx.Z = v38_0202485e == 0;
ctx.R1 = v38_0202485e;
NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(33560656u, true);
ctx.R14 = 33703879;
LibRecomp.ARM9.Recomp.PushActiveCall(33703878u);
Funcs.FUN_02001850(ctx);
LibRecomp.ARM9.Recomp.PopActiveCall();
if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33703878u))
	return;
bl02001850_050248d6:
uint r14_Next;
do
{
	// The loop body runs once per exit. It leaves through return_thumb or through the break after
	// an indirect jump, or jumps back to a label of this function.
	NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(33703872u, 3, true);
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(33703884u);
	ctx.R0 = 34740352;
	// Stores R4 at 34740352+36 before R4 is restored from the stack.
	NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 36), (uint)ctx.R4);
	uint va_02024884 = ctx.R13;
	uint sp_02024884 = va_02024884;
	ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_02024884);
	ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_02024884 + (uint)4);
	ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_02024884 + (uint)8);
	// The saved R14 becomes the return target, and SP rises by 16 to undo the prologue.
	r14_Next = NTRModern.ARM9.Memory.Read32(sp_02024884 + (uint)12);
	NTRModern.ARM9.Scheduler.Cycles -= (long)LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_02024884, 4, false);
	ctx.R13 = va_02024884 + 16;
	NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(r14_Next, (r14_Next & 1) != 0);
	// A return to the same address this function was entered from ends normally and sets the Thumb
	// flag below.
	if ((r14_Next & 0xfffffffe) == fn)
		goto return_thumb;
	// A popped address that lands on one of this function's labels continues there.
	switch (r14_Next & 0xfffffffe)
	{
		case 33703856: goto LAB_02024838;
		case 33703878: goto bl02001850_050248d6;
	}
	// The subtraction is unsigned, so only addresses 33703818 through 33703895 pass, while lower
	// ones wrap to huge values. Any other target inside the function body is reported as a jump
	// error.
	if ((r14_Next & 0xfffffffe) - 33703818 < 78)
		throw LibRecomp.ARM9.Recomp.JumpError("FUN_02024788", 33703882u, r14_Next);
	// Targets outside the function go to IndirectJump, followed by TailJump with the link register
	// as it stood before that jump and fn.
	uint r14_02024890 = ctx.R14;
	LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_Next);
	LibRecomp.ARM9.Recomp.TailJump(ctx, r14_02024890, fn);
	break;
} while(true);
// CPSR bit 5 (0x20) is the Thumb flag. It is taken from bit 0 of the return address, and every
// other CPSR bit is kept.
return_thumb:
ctx.WriteCPSR((ctx.CPSR & (~0x00000020u)) | ((r14_Next & 1) << 5), 0xFF);
}
}
}
