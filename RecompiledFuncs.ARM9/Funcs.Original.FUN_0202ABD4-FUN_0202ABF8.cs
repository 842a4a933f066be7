/*
 * Three emulated ARM9 Thumb routines that run on a shared RecompContext (registers, flags, CPSR)
 * and add to the global Cycles counter as each block runs. Each one pushes two registers onto the
 * emulated stack and calls other Funcs routines in turn, setting R14 before each call to the
 * Thumb-tagged return point. It then pops both registers and returns through the saved link value.
 * Each call is bracketed by PushActiveCall and PopActiveCall. If an unwind is in progress
 * afterwards, the routine returns at once unless TryResumeAt claims that call site. On re-entry,
 * TakePendingResume picks the call site to continue from, and the blocks before it are skipped.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {

public static void FUN_0202ABD4(RecompContext ctx) {
Recomp.NoteEntry(33729492u);
// This is the caller's link address with the Thumb bit cleared. At exit it is compared with the
// popped return address to tell a plain return from a jump elsewhere.
uint ctx_r14_initial = ctx.R14 & ~1u;
// A pending resume at 0x0202ABDC skips the prologue and the call. The epilogue then pops from R13
// as it stands, so the frame pushed on the first entry must still be in place.
if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202ABDCu)) {
Cycles += CPUTiming.FetchCycles(33729472, 4, true);
Recomp.NoteBlock(ctx, 33729492u);
if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33729492u); }
// Frame layout is saved R4 at the new R13 and saved R14 at R13+4, which matches the pops at the
// end.
Write32(ctx.R13 - 8, ctx.R4);
Write32(ctx.R13 - 4, ctx.R14);
Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
ctx.R13 = ctx.R13 - 8;
uint _309bbd_a = ctx.R0;
uint _309bbd_b = 0u;
// Adding zero copies R0 into R4 and sets flags. With b = 0, C and V always come out false. For
// example, R0 = 0x80000000 gives N true and Z false. R4 carries the argument across the call and
// is restored from the stack at exit.
uint _309bbd_result = _309bbd_a + _309bbd_b;
ctx.N = (int)_309bbd_result < 0;
ctx.Z = _309bbd_result == 0u;
ctx.C = (~_309bbd_b) < _309bbd_a;
ctx.V = (int)((_309bbd_a ^ _309bbd_result) & (_309bbd_b ^ _309bbd_result)) < 0;
ctx.R4 = _309bbd_result;
Cycles += CPUTiming.JumpCycles(33726192u, true);
// This is the return point after the call, with bit 0 set to mark Thumb state.
ctx.R14 = 0x0202ABDD;
Recomp.PushActiveCall(0x0202ABDC);
Funcs.FUN_02029EF0(ctx);
Recomp.PopActiveCall();
// During an unwind, the rest of the routine is abandoned unless this call site is the one being
// resumed.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ABDC)) { return; }
}
Cycles += 1 + CPUTiming.FetchCycles(33729472, 2, true);
uint _309bc4_a = ctx.R4;
uint _309bc4_b = 0u;
uint _309bc4_result = _309bc4_a + _309bc4_b;
ctx.N = (int)_309bc4_result < 0;
ctx.Z = _309bc4_result == 0u;
ctx.C = (~_309bc4_b) < _309bc4_a;
ctx.V = (int)((_309bc4_a ^ _309bc4_result) & (_309bc4_b ^ _309bc4_result)) < 0;
// The original R0 argument is returned in R0, replacing whatever FUN_02029EF0 left there.
ctx.R0 = _309bc4_result;
ctx.R4 = Read32(ctx.R13);
uint returnAddress = Read32(ctx.R13 + 4);
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
ctx.R13 = ctx.R13 + 8;
Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
if ((returnAddress & ~1u) != ctx_r14_initial) {
  // Unsigned subtraction turns this into a range test. A target from 0x0202ABD6 to 0x0202ABDF lies
  // inside this routine and throws. For example, 0x0202ABDD masks to 0x0202ABDC, and 0x0202ABDC
  // minus 0x0202ABD6 is 6, which is below 10. Targets below the start wrap to large values and
  // pass.
  if ((returnAddress & ~1u) - 0x0202ABD6u < 0x0Au) { throw Recomp.JumpError("FUN_0202ABD4", 0x0202ABDEu, returnAddress); }
  uint _tail_return_lr = ctx.R14;
  // Any other target is dispatched as an indirect jump. TailJump then receives R14 as it stood
  // before that jump, along with the entry link.
  Recomp.IndirectJump(ctx, returnAddress);
  Recomp.TailJump(ctx, _tail_return_lr, ctx_r14_initial);
}
// This copies the return address's low bit into CPSR bit 5, the Thumb state bit. The 0xFF mask
// limits the write to the low byte.
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnAddress & 1) << 5), 0x000000FF);
}

public static void FUN_0202ABE0(RecompContext ctx) {
Recomp.NoteEntry(33729504u);
uint ctx_r14_initial = ctx.R14 & ~1u;
// resumeStage is the number of call blocks to skip. For example, a resume at 0x0202ABF0 sets it to
// 3, so only the FUN_020026A0 block and the epilogue run.
int resumeStage = 0;
if (Recomp.HasPendingResume) {
  if (Recomp.TakePendingResume(0x0202ABE6u)) { resumeStage = 1; }
  else if (Recomp.TakePendingResume(0x0202ABEAu)) { resumeStage = 2; }
  else if (Recomp.TakePendingResume(0x0202ABF0u)) { resumeStage = 3; }
  else if (Recomp.TakePendingResume(0x0202ABF6u)) { resumeStage = 4; }
}
if (resumeStage < 1) {
Cycles += CPUTiming.FetchCycles(33729504, 3, true);
Recomp.NoteBlock(ctx, 33729504u);
if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33729504u); }
// R3 is saved and restored around the body. Only the pushed R14 decides where the routine returns.
Write32(ctx.R13 - 8, ctx.R3);
Write32(ctx.R13 - 4, ctx.R14);
Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
ctx.R13 = ctx.R13 - 8;
Cycles += CPUTiming.JumpCycles(33564784u, true);
ctx.R14 = 0x0202ABE7;
Recomp.PushActiveCall(0x0202ABE6);
// R0 is not set before the first two calls, so they see R0 as it was on entry or as the previous
// call left it.
Funcs.FUN_02002870(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ABE6)) { return; }
}
if (resumeStage < 2) {
Cycles += CPUTiming.FetchCycles(33729504, 2, true);
Cycles += CPUTiming.JumpCycles(33564800u, true);
ctx.R14 = 0x0202ABEB;
Recomp.PushActiveCall(0x0202ABEA);
Funcs.FUN_02002880(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ABEA)) { return; }
}
if (resumeStage < 3) {
Cycles += CPUTiming.FetchCycles(33729504, 3, true);
uint _309c40_b = 0u;
// This loads 11 into R0 as the argument for FUN_020025A4. Only N and Z are updated, and C and V
// keep their previous values.
uint _309c40_result = 11u + _309c40_b;
ctx.N = (int)_309c40_result < 0;
ctx.Z = _309c40_result == 0u;
ctx.R0 = _309c40_result;
Cycles += CPUTiming.JumpCycles(33564068u, true);
ctx.R14 = 0x0202ABF1;
Recomp.PushActiveCall(0x0202ABF0);
Funcs.FUN_020025A4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ABF0)) { return; }
}
if (resumeStage < 4) {
Cycles += CPUTiming.FetchCycles(33729504, 3, true);
uint _309c46_b = 0u;
// The same pattern loads 16 into R0 for FUN_020026A0, whose R0 is left as this routine's result.
uint _309c46_result = 16u + _309c46_b;
ctx.N = (int)_309c46_result < 0;
ctx.Z = _309c46_result == 0u;
ctx.R0 = _309c46_result;
Cycles += CPUTiming.JumpCycles(33564320u, true);
ctx.R14 = 0x0202ABF7;
Recomp.PushActiveCall(0x0202ABF6);
Funcs.FUN_020026A0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202ABF6)) { return; }
}
Cycles += 1 + CPUTiming.FetchCycles(33729504, 1, true);
ctx.R3 = Read32(ctx.R13);
uint returnAddress = Read32(ctx.R13 + 4);
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
ctx.R13 = ctx.R13 + 8;
Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
if ((returnAddress & ~1u) != ctx_r14_initial) {
  // The range 0x0202ABE2 to 0x0202ABF7 covers this routine's body, so returning into it throws.
  if ((returnAddress & ~1u) - 0x0202ABE2u < 0x16u) { throw Recomp.JumpError("FUN_0202ABE0", 0x0202ABF6u, returnAddress); }
  uint _tail_return_lr = ctx.R14;
  Recomp.IndirectJump(ctx, returnAddress);
  Recomp.TailJump(ctx, _tail_return_lr, ctx_r14_initial);
}
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnAddress & 1) << 5), 0x000000FF);
}

public static void FUN_0202ABF8(RecompContext ctx) {
Recomp.NoteEntry(33729528u);
uint ctx_r14_initial = ctx.R14 & ~1u;
int resumeStage = 0;
if (Recomp.HasPendingResume) {
  // Resuming at 0x0202AC06 sets stage 2, so both call blocks are skipped and only the epilogue
  // runs.
  if (Recomp.TakePendingResume(0x0202AC00u)) { resumeStage = 1; }
  else if (Recomp.TakePendingResume(0x0202AC06u)) { resumeStage = 2; }
}
if (resumeStage < 1) {
Cycles += CPUTiming.FetchCycles(33729504, 4, true);
Recomp.NoteBlock(ctx, 33729528u);
if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 33729528u); }
Write32(ctx.R13 - 8, ctx.R4);
Write32(ctx.R13 - 4, ctx.R14);
Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
ctx.R13 = ctx.R13 - 8;
uint _309c72_a = ctx.R0;
uint _309c72_b = 0u;
uint _309c72_result = _309c72_a + _309c72_b;
ctx.N = (int)_309c72_result < 0;
ctx.Z = _309c72_result == 0u;
ctx.C = (~_309c72_b) < _309c72_a;
ctx.V = (int)((_309c72_a ^ _309c72_result) & (_309c72_b ^ _309c72_result)) < 0;
ctx.R4 = _309c72_result;
Cycles += CPUTiming.JumpCycles(33726192u, true);
ctx.R14 = 0x0202AC01;
Recomp.PushActiveCall(0x0202AC00);
Funcs.FUN_02029EF0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AC00)) { return; }
}
if (resumeStage < 2) {
Cycles += CPUTiming.FetchCycles(33729536, 3, true);
// R4 still holds the entry R0, so FUN_0205799C receives the same argument that FUN_02029EF0 did.
uint _309ca0_a = ctx.R4;
uint _309ca0_b = 0u;
uint _309ca0_result = _309ca0_a + _309ca0_b;
ctx.N = (int)_309ca0_result < 0;
ctx.Z = _309ca0_result == 0u;
ctx.C = (~_309ca0_b) < _309ca0_a;
ctx.V = (int)((_309ca0_a ^ _309ca0_result) & (_309ca0_b ^ _309ca0_result)) < 0;
ctx.R0 = _309ca0_result;
Cycles += CPUTiming.JumpCycles(33913244u, true);
ctx.R14 = 0x0202AC07;
Recomp.PushActiveCall(0x0202AC06);
Funcs.FUN_0205799C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AC06)) { return; }
}
Cycles += 1 + CPUTiming.FetchCycles(33729536, 2, true);
uint _309ca8_a = ctx.R4;
uint _309ca8_b = 0u;
// As in FUN_0202ABD4, the entry R0 is returned in R0, whatever the two calls produced.
uint _309ca8_result = _309ca8_a + _309ca8_b;
ctx.N = (int)_309ca8_result < 0;
ctx.Z = _309ca8_result == 0u;
ctx.C = (~_309ca8_b) < _309ca8_a;
ctx.V = (int)((_309ca8_a ^ _309ca8_result) & (_309ca8_b ^ _309ca8_result)) < 0;
ctx.R0 = _309ca8_result;
ctx.R4 = Read32(ctx.R13);
uint returnAddress = Read32(ctx.R13 + 4);
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
ctx.R13 = ctx.R13 + 8;
Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
if ((returnAddress & ~1u) != ctx_r14_initial) {
  // This throws for targets from 0x0202ABFA through 0x0202AC09.
  if ((returnAddress & ~1u) - 0x0202ABFAu < 0x10u) { throw Recomp.JumpError("FUN_0202ABF8", 0x0202AC08u, returnAddress); }
  uint _tail_return_lr = ctx.R14;
  Recomp.IndirectJump(ctx, returnAddress);
  Recomp.TailJump(ctx, _tail_return_lr, ctx_r14_initial);
}
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnAddress & 1) << 5), 0x000000FF);
}
}
}
}
