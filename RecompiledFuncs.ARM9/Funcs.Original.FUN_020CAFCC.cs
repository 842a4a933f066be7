/*
 * Runs one ARM9 Thumb routine against the guest registers in ctx, charging Scheduler cycles for
 * each fetch, literal-pool load and branch. It saves R3–R7 and LR, reserves an 80-byte frame and
 * keeps the entry R0 at [sp]. It then makes a fixed chain of calls to other FUN_ routines, passing
 * arguments in R0–R3 and keeping one returned value in R5 for most later calls. Two loops sit in
 * the middle: one runs R4 from 0 to 4 over 20-byte entries reached through [sp+4], and one repeats
 * until FUN_02079128(2) returns nonzero. Each call site has a label, so a pending resume or an
 * unwind can re-enter at that call's return point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// All inputs and outputs pass through ctx (R0–R14, the N/Z/C/V flags and CPSR) and guest memory.
/// The method keeps no C# state of its own that must survive a call, which is why it can be resumed
/// at any of its labels.
/// </summary>
public static void FUN_020CAFCC(RecompContext ctx) {
Recomp.NoteEntry(0x020CAFCC);
// Holds the caller's return address with the Thumb bit cleared. The epilogue compares the popped
// LR against it to decide whether this is an ordinary return or a jump elsewhere.
uint current = ctx.R14 & 0xFFFFFFFEu;
// If a resume is pending, each TakePendingResume checks one of this method's return-point labels,
// and the first match jumps straight to it, skipping the prologue. This works because every value
// the code reads after a label comes from ctx or guest memory. If no label matches, execution
// falls through to the normal prologue.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x020CAFDEu)) goto label_0x020CAFDE;
if (Recomp.TakePendingResume(0x020CAFE4u)) goto label_0x020CAFE4;
if (Recomp.TakePendingResume(0x020CAFEAu)) goto label_0x020CAFEA;
if (Recomp.TakePendingResume(0x020CAFF0u)) goto label_0x020CAFF0;
if (Recomp.TakePendingResume(0x020CAFFAu)) goto label_0x020CAFFA;
if (Recomp.TakePendingResume(0x020CB000u)) goto label_0x020CB000;
if (Recomp.TakePendingResume(0x020CB008u)) goto label_0x020CB008;
if (Recomp.TakePendingResume(0x020CB012u)) goto label_0x020CB012;
if (Recomp.TakePendingResume(0x020CB024u)) goto label_0x020CB024;
if (Recomp.TakePendingResume(0x020CB026u)) goto label_0x020CB026;
if (Recomp.TakePendingResume(0x020CB030u)) goto label_0x020CB030;
if (Recomp.TakePendingResume(0x020CB03Au)) goto label_0x020CB03A;
if (Recomp.TakePendingResume(0x020CB040u)) goto label_0x020CB040;
if (Recomp.TakePendingResume(0x020CB05Eu)) goto label_0x020CB05E;
if (Recomp.TakePendingResume(0x020CB064u)) goto label_0x020CB064;
if (Recomp.TakePendingResume(0x020CB070u)) goto label_0x020CB070;
if (Recomp.TakePendingResume(0x020CB078u)) goto label_0x020CB078;
if (Recomp.TakePendingResume(0x020CB07Cu)) goto label_0x020CB07C;
if (Recomp.TakePendingResume(0x020CB08Au)) goto label_0x020CB08A;
if (Recomp.TakePendingResume(0x020CB096u)) goto label_0x020CB096;
if (Recomp.TakePendingResume(0x020CB09Eu)) goto label_0x020CB09E;
if (Recomp.TakePendingResume(0x020CB0ACu)) goto label_0x020CB0AC;
if (Recomp.TakePendingResume(0x020CB0B4u)) goto label_0x020CB0B4;
if (Recomp.TakePendingResume(0x020CB0BCu)) goto label_0x020CB0BC;
if (Recomp.TakePendingResume(0x020CB0C6u)) goto label_0x020CB0C6;
if (Recomp.TakePendingResume(0x020CB0CCu)) goto label_0x020CB0CC;
if (Recomp.TakePendingResume(0x020CB0DAu)) goto label_0x020CB0DA;
if (Recomp.TakePendingResume(0x020CB0E0u)) goto label_0x020CB0E0;
if (Recomp.TakePendingResume(0x020CB0E6u)) goto label_0x020CB0E6;
if (Recomp.TakePendingResume(0x020CB0EEu)) goto label_0x020CB0EE;
if (Recomp.TakePendingResume(0x020CB0F2u)) goto label_0x020CB0F2;
if (Recomp.TakePendingResume(0x020CB0F8u)) goto label_0x020CB0F8;
if (Recomp.TakePendingResume(0x020CB106u)) goto label_0x020CB106;
if (Recomp.TakePendingResume(0x020CB10Cu)) goto label_0x020CB10C;
if (Recomp.TakePendingResume(0x020CB112u)) goto label_0x020CB112;
if (Recomp.TakePendingResume(0x020CB118u)) goto label_0x020CB118;
if (Recomp.TakePendingResume(0x020CB11Eu)) goto label_0x020CB11E;
if (Recomp.TakePendingResume(0x020CB126u)) goto label_0x020CB126;
if (Recomp.TakePendingResume(0x020CB12Eu)) goto label_0x020CB12E;
if (Recomp.TakePendingResume(0x020CB134u)) goto label_0x020CB134;
}
// Cycle charging comes before NoteBlock and the event check. Because of that order, HandleEvents
// sees this block's fetch cost when it compares against NextEvent.
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFC0, 9, true);
Recomp.NoteBlock(ctx, 0x020CAFCC);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CAFCC);
// This is push {r3-r7, lr}: six words stored upward from sp-24, so LR lands at [sp+20] of the new
// frame. The epilogue pops them in the same order from the same offsets.
uint r13_7 = ctx.R13;
uint r13_8 = r13_7 - 24u;
Memory.Write32(r13_8 + 0u, ctx.R3);
Memory.Write32(r13_8 + 4u, ctx.R4);
Memory.Write32(r13_8 + 8u, ctx.R5);
Memory.Write32(r13_8 + 12u, ctx.R6);
Memory.Write32(r13_8 + 16u, ctx.R7);
Memory.Write32(r13_8 + 20u, ctx.R14);
// Sequential stores cost less than six separate accesses, so the saving is taken back out of the
// cycle count after the writes.
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8, 6, true);
ctx.R13 = r13_7 - 24u;
// Reserves 80 bytes of locals. The layout is: [sp+0] holds the entry R0; [sp+4] holds a pointer;
// [sp+8] and [sp+28] are buffers whose addresses are passed to called routines.
ctx.R13 -= 80u;
// Keeps the caller's R0 until the very end, where it is reloaded as the argument to FUN_020CA26C.
Memory.Write32(ctx.R13, ctx.R0);
ctx.R0 = 8u;
ctx.R1 = 3u;
ctx.R2 = 0u;
uint var_bx_1 = 0u;
ctx.N = (int)(var_bx_1) < (int)(0u);
ctx.Z = (var_bx_1) == (0u);
ctx.R4 = var_bx_1;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
// The return address is the label plus 1. Bit 0 marks Thumb state, and the callee's return path
// depends on it.
ctx.R14 = 0x020CAFDFu;
// Push and pop bracket the call so the runtime knows which return point is active. The same label
// is passed to TryResumeAt if the callee unwinds.
Recomp.PushActiveCall(0x020CAFDEu);
FUN_02024700(ctx);
Recomp.PopActiveCall();
// After an unwinding callee, TryResumeAt decides whether execution continues at this return point.
// If it declines, the method returns at once without running the rest of its body.
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CAFDEu)) return;
}
label_0x020CAFDE:;
// Each resume label begins by charging the fetch of the instructions after the call. Entering here
// through TakePendingResume therefore still accounts for them.
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFC0, 1, true) + CPUTiming.FetchCycles(0x020CAFE0, 2, true);
uint var_r0_2 = 2u;
ctx.N = (int)(var_r0_2) < (int)(0u);
ctx.Z = (var_r0_2) == (0u);
ctx.R0 = var_r0_2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
ctx.R14 = 0x020CAFE5u;
Recomp.PushActiveCall(0x020CAFE4u);
FUN_0205E780(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CAFE4u)) return;
}
label_0x020CAFE4:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFE0, 3, true);
uint var_r0_3 = 0u;
ctx.N = (int)(var_r0_3) < (int)(0u);
ctx.Z = (var_r0_3) == (0u);
ctx.R0 = var_r0_3;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02059C6C, true);
ctx.R14 = 0x020CAFEBu;
Recomp.PushActiveCall(0x020CAFEAu);
FUN_02059C6C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CAFEAu)) return;
}
label_0x020CAFEA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFE0, 3, true);
uint var_r0_4 = 1u;
ctx.N = (int)(var_r0_4) < (int)(0u);
ctx.Z = (var_r0_4) == (0u);
ctx.R0 = var_r0_4;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02026FC8, true);
ctx.R14 = 0x020CAFF1u;
Recomp.PushActiveCall(0x020CAFF0u);
FUN_02026FC8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CAFF0u)) return;
}
label_0x020CAFF0:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFE0, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB138);
ctx.R0 = 0x0210DA44u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB13C);
ctx.R1 = 0x000001F2u;
uint var_r2_5 = 1u;
ctx.N = (int)(var_r2_5) < (int)(0u);
ctx.Z = (var_r2_5) == (0u);
ctx.R2 = var_r2_5;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202988C, true);
ctx.R14 = 0x020CAFFBu;
Recomp.PushActiveCall(0x020CAFFAu);
FUN_0202988C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CAFFAu)) return;
}
label_0x020CAFFA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAFE0, 3, true);
uint var_r0_5 = 0u;
ctx.N = (int)(var_r0_5) < (int)(0u);
ctx.Z = (var_r0_5) == (0u);
ctx.R0 = var_r0_5;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A6C4, true);
ctx.R14 = 0x020CB001u;
Recomp.PushActiveCall(0x020CB000u);
FUN_0205A6C4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB000u)) return;
}
label_0x020CB000:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB000, 4, true);
ctx.R0 = 0u;
uint var_r1_1 = 0u;
ctx.N = (int)(var_r1_1) < (int)(0u);
ctx.Z = (var_r1_1) == (0u);
ctx.R1 = var_r1_1;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B34C, true);
ctx.R14 = 0x020CB009u;
Recomp.PushActiveCall(0x020CB008u);
FUN_0207B34C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB008u)) return;
}
label_0x020CB008:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB000, 5, true);
// Adding 0 to R0 is a register move: R1 takes the result of FUN_0207B34C. Only V is computed here
// because the next flag-setting instruction overwrites the rest.
uint var_r0_9 = ctx.R0;
uint var_r1_2 = 0u;
uint num = var_r0_9 + var_r1_2;
ctx.V = (int)(((var_r0_9 ^ num) & (var_r1_2 ^ num))) < 0;
ctx.R1 = num;
ctx.R0 = 0xFAu;
// This is lsl #2, so R0 = 0xFA << 2 = 0x3E8 = 1000. C takes bit 30 of 0xFA, the last bit shifted
// out, which is 0.
uint var_r0_11 = ctx.R0 << 2;
ctx.N = (int)(var_r0_11) < (int)(0u);
ctx.Z = (var_r0_11) == (0u);
ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
ctx.R0 = var_r0_11;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB148, true);
ctx.R14 = 0x020CB013u;
Recomp.PushActiveCall(0x020CB012u);
FUN_020CB148(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB012u)) return;
}
label_0x020CB012:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB000, 2, true);
uint var_r0_13 = ctx.R0;
uint var_r1_4 = 0u;
uint num2 = var_r0_13 + var_r1_4;
ctx.N = (int)(num2) < (int)(0u);
ctx.Z = (num2) == (0u);
ctx.C = (num2) < (var_r0_13);
ctx.V = (int)(((var_r0_13 ^ num2) & (var_r1_4 ^ num2))) < 0;
ctx.R5 = num2;
// When FUN_020CB148 returned 0, FUN_020CB024's call is skipped and R5 stays 0 into label
// 0x020CB026.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB026, true);
goto label_0x020CB026;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB000, 5, true) + CPUTiming.FetchCycles(0x020CB020, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
ctx.R1 = 0x021A1B8Cu;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
ctx.R2 = 0x021A1B8Cu;
// Both reads use the base 0x021A1B8C from the literal pool at 0x020CB140. R1 gets the halfword at
// +20 and R2 the byte at +27. R0 still holds R5, so FUN_0205AA14 receives (R5, halfword, byte, 0).
ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
ctx.R2 = Memory.Read8(ctx.R2 + 27u);
uint var_r3_1 = ctx.R4;
uint var_r3_2 = 0u;
uint num3 = var_r3_1 + var_r3_2;
ctx.N = (int)(num3) < (int)(0u);
ctx.Z = (num3) == (0u);
ctx.C = (num3) < (var_r3_1);
ctx.V = (int)(((var_r3_1 ^ num3) & (var_r3_2 ^ num3))) < 0;
ctx.R3 = num3;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205AA14, true);
ctx.R14 = 0x020CB025u;
Recomp.PushActiveCall(0x020CB024u);
FUN_0205AA14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB024u)) return;
}
label_0x020CB024:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB020, 1, true);
uint var_r0_15 = ctx.R0;
uint var_r1_5 = 0u;
uint num4 = var_r0_15 + var_r1_5;
ctx.N = (int)(num4) < (int)(0u);
ctx.Z = (num4) == (0u);
ctx.C = (num4) < (var_r0_15);
ctx.V = (int)(((var_r0_15 ^ num4) & (var_r1_5 ^ num4))) < 0;
ctx.R5 = num4;
label_0x020CB026:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB020, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
ctx.R1 = 0x021A1B8Cu;
ctx.R0 = ctx.R13 + 28u;
ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B030, true);
ctx.R14 = 0x020CB031u;
Recomp.PushActiveCall(0x020CB030u);
FUN_0205B030(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB030u)) return;
}
label_0x020CB030:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB020, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
// R4 = 0 starts the loop counter. The first store of the bare base at [sp+4] is overwritten two
// instructions later, leaving [sp+4] = 0x021A1B8C + 20 = 0x021A1BA0.
ctx.R0 = 0x021A1B8Cu;
ctx.R4 = 0u;
Memory.Write32(ctx.R13 + 4u, ctx.R0);
uint var_r0_19 = ctx.R0;
uint var_r1_9 = 20u;
uint num5 = var_r0_19 + var_r1_9;
ctx.N = (int)(num5) < (int)(0u);
ctx.Z = (num5) == (0u);
ctx.C = (num5) < (var_r0_19);
ctx.V = (int)(((var_r0_19 ^ num5) & (var_r1_9 ^ num5))) < 0;
ctx.R0 = num5;
Memory.Write32(ctx.R13 + 4u, ctx.R0);
// This is the top of the loop, which runs for R4 = 0..4. It is a backward-branch target, so it
// notes the block and gives pending events a chance to run on each pass.
label_0x020CB03A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB020, 3, true);
Recomp.NoteBlock(ctx, 0x020CB03A);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CB03A);
ctx.R0 = ctx.R13 + 28u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020793D4, true);
ctx.R14 = 0x020CB041u;
Recomp.PushActiveCall(0x020CB040u);
FUN_020793D4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB040u)) return;
}
label_0x020CB040:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB040, 12, true);
ctx.R1 = 6u;
// R7 = halfword at (FUN_020793D4 result) + R4*6 + 4, so the returned pointer is walked in 6-byte
// steps. For R4 = 2 the offset is 2*6 + 4 = 16.
uint result = ctx.R4 * ctx.R1;
ctx.R1 = result;
ctx.R0 = ctx.R0 + ctx.R1;
ctx.R7 = Loads.Halfword(ctx.R0 + 4u);
ctx.R1 = ctx.R4 + 4u;
ctx.R0 = 20u;
// R6 = [sp+4] + (R4+4)*20, which steps through 20-byte entries starting 80 bytes past base+20. For
// R4 = 2 this is base + 20 + 120 = base + 140. R1 is the first halfword of that entry.
uint result2 = ctx.R1 * ctx.R0;
ctx.R0 = result2;
ctx.R1 = Loads.Word(ctx.R13 + 4u);
ctx.R6 = ctx.R1 + ctx.R0;
ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
uint var_r1_13 = ctx.R1;
uint var_r0_18 = 0u;
uint num6 = var_r1_13 - var_r0_18;
ctx.N = (int)(num6) < (int)(0u);
ctx.Z = (num6) == (0u);
ctx.C = (var_r1_13) >= (var_r0_18);
ctx.V = (int)(((var_r1_13 ^ var_r0_18) & (var_r1_13 ^ num6))) < 0;
// A zero first halfword takes the short path at 0x020CB070, where FUN_0205B0F8 gets R2 = R3 = 0.
// Otherwise the two calls below fill R2 and R3.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB070, true);
goto label_0x020CB070;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB040, 3, true);
ctx.R0 = ctx.R13 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B094, true);
ctx.R14 = 0x020CB05Fu;
Recomp.PushActiveCall(0x020CB05Eu);
FUN_0205B094(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB05Eu)) return;
}
label_0x020CB05E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB040, 1, true) + CPUTiming.FetchCycles(0x020CB060, 2, true);
ctx.R0 = ctx.R13 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0207AF28, true);
ctx.R14 = 0x020CB065u;
Recomp.PushActiveCall(0x020CB064u);
FUN_0207AF28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB064u)) return;
}
label_0x020CB064:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB060, 6, true);
// R2 is the pointer returned by FUN_0207AF28 for the [sp+8] buffer. FUN_0205B0F8 then receives
// (R5, R7, byte at that pointer + 15, byte at entry + 7).
ctx.R2 = ctx.R0;
ctx.R0 = ctx.R5;
uint var_r7 = ctx.R7;
uint var_r0_21 = 0u;
uint num7 = var_r7 + var_r0_21;
ctx.N = (int)(num7) < (int)(0u);
ctx.Z = (num7) == (0u);
ctx.C = (num7) < (var_r7);
ctx.V = (int)(((var_r7 ^ num7) & (var_r0_21 ^ num7))) < 0;
ctx.R1 = num7;
ctx.R2 = Memory.Read8(ctx.R2 + 15u);
ctx.R3 = Memory.Read8(ctx.R6 + 7u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB078, true);
goto label_0x020CB078;
// This is the short path for an empty entry. N and Z end up set from the zero loaded into R3, not
// from R7.
label_0x020CB070:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB060, 4, true);
ctx.R0 = ctx.R5;
uint var_r7_2 = ctx.R7;
uint var_r0_23 = 0u;
uint num8 = var_r7_2 + var_r0_23;
ctx.C = (num8) < (var_r7_2);
ctx.V = (int)(((var_r7_2 ^ num8) & (var_r0_23 ^ num8))) < 0;
ctx.R1 = num8;
ctx.R2 = 0u;
uint var_r3 = 0u;
ctx.N = (int)(var_r3) < (int)(0u);
ctx.Z = (var_r3) == (0u);
ctx.R3 = var_r3;
// Both paths meet here with R0 = R5, R1 = R7, and R2/R3 either both zero or the two bytes read on
// the long path.
label_0x020CB078:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB060, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B0F8, true);
ctx.R14 = 0x020CB07Du;
Recomp.PushActiveCall(0x020CB07Cu);
FUN_0205B0F8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB07Cu)) return;
}
label_0x020CB07C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB060, 2, true) + CPUTiming.FetchCycles(0x020CB080, 1, true);
// This is cmp r4,#5 followed by blt: N != V means R4 < 5 as signed numbers. So the body runs for
// R4 = 0, 1, 2, 3 and 4, and the loop exits on the pass where R4 reaches 5.
ctx.R4 = ctx.R4 + 1u;
uint var_r4_2 = ctx.R4;
uint var_r0_25 = 5u;
uint var_r1_17 = var_r4_2 - var_r0_25;
ctx.N = (int)(var_r1_17) < (int)(0u);
ctx.Z = (var_r1_17) == (0u);
ctx.C = (var_r4_2) >= (var_r0_25);
ctx.V = (int)(((var_r4_2 ^ var_r0_25) & (var_r4_2 ^ var_r1_17))) < 0;
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB03A, true);
goto label_0x020CB03A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB080, 4, true);
uint var_r0_27 = ctx.R5;
uint var_r1_18 = 0u;
uint num9 = var_r0_27 + var_r1_18;
ctx.C = (num9) < (var_r0_27);
ctx.V = (int)(((var_r0_27 ^ num9) & (var_r1_18 ^ num9))) < 0;
ctx.R0 = num9;
uint var_r1_19 = 0u;
ctx.N = (int)(var_r1_19) < (int)(0u);
ctx.Z = (var_r1_19) == (0u);
ctx.R1 = var_r1_19;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B2D0, true);
ctx.R14 = 0x020CB08Bu;
Recomp.PushActiveCall(0x020CB08Au);
FUN_0207B2D0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB08Au)) return;
}
label_0x020CB08A:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB080, 6, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB144);
ctx.R4 = 0x00000201u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB138);
ctx.R0 = 0x0210DA44u;
uint var_r4_3 = ctx.R4;
uint var_r0_29 = 0u;
uint num10 = var_r4_3 + var_r0_29;
ctx.C = (num10) < (var_r4_3);
ctx.V = (int)(((var_r4_3 ^ num10) & (var_r0_29 ^ num10))) < 0;
ctx.R1 = num10;
uint var_r2_6 = 0u;
ctx.N = (int)(var_r2_6) < (int)(0u);
ctx.Z = (var_r2_6) == (0u);
ctx.R2 = var_r2_6;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202988C, true);
ctx.R14 = 0x020CB097u;
Recomp.PushActiveCall(0x020CB096u);
FUN_0202988C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB096u)) return;
}
label_0x020CB096:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB080, 4, true);
uint var_r0_31 = ctx.R5;
uint var_r1_20 = 0u;
uint num11 = var_r0_31 + var_r1_20;
ctx.C = (num11) < (var_r0_31);
ctx.V = (int)(((var_r0_31 ^ num11) & (var_r1_20 ^ num11))) < 0;
ctx.R0 = num11;
uint var_r1_21 = 1u;
ctx.N = (int)(var_r1_21) < (int)(0u);
ctx.Z = (var_r1_21) == (0u);
ctx.R1 = var_r1_21;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B278, true);
ctx.R14 = 0x020CB09Fu;
Recomp.PushActiveCall(0x020CB09Eu);
FUN_0205B278(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB09Eu)) return;
}
label_0x020CB09E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB080, 1, true) + CPUTiming.FetchCycles(0x020CB0A0, 6, true);
ctx.R2 = ctx.R4;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
ctx.R1 = 0x021A1B8Cu;
ctx.R2 = ctx.R2 + 79u;
ctx.R0 = ctx.R5;
uint var_r1_22 = ctx.R1;
uint var_r2_7 = ctx.R2;
uint num12 = var_r1_22 + var_r2_7;
ctx.N = (int)(num12) < (int)(0u);
ctx.Z = (num12) == (0u);
ctx.C = (num12) < (var_r1_22);
ctx.V = (int)(((var_r1_22 ^ num12) & (var_r2_7 ^ num12))) < 0;
ctx.R1 = num12;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A93C, true);
ctx.R14 = 0x020CB0ADu;
Recomp.PushActiveCall(0x020CB0ACu);
FUN_0205A93C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0ACu)) return;
}
label_0x020CB0AC:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0A0, 4, true);
ctx.R0 = 1u;
uint var_r1_24 = 99u;
ctx.N = (int)(var_r1_24) < (int)(0u);
ctx.Z = (var_r1_24) == (0u);
ctx.R1 = var_r1_24;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
ctx.R14 = 0x020CB0B5u;
Recomp.PushActiveCall(0x020CB0B4u);
FUN_0205CEA8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0B4u)) return;
}
label_0x020CB0B4:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0A0, 4, true);
ctx.R0 = 8u;
uint var_r1_25 = 3u;
ctx.N = (int)(var_r1_25) < (int)(0u);
ctx.Z = (var_r1_25) == (0u);
ctx.R1 = var_r1_25;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
ctx.R14 = 0x020CB0BDu;
Recomp.PushActiveCall(0x020CB0BCu);
FUN_02024758(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0BCu)) return;
}
label_0x020CB0BC:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0A0, 2, true) + CPUTiming.FetchCycles(0x020CB0C0, 3, true);
ctx.R6 = ctx.R4;
// The values needed by the polling loop are set up first: R6 = 0x201 + 79 = 592, R4 = 0x201 − 254
// = 259 (0x103), and R7 = 1. The branch then goes straight to the loop test at 0x020CB0F2, so the
// body may run zero times.
ctx.R6 = ctx.R6 + 79u;
uint var_r4_4 = ctx.R4;
uint var_r0_35 = 254u;
uint num13 = var_r4_4 - var_r0_35;
ctx.C = (var_r4_4) >= (var_r0_35);
ctx.V = (int)(((var_r4_4 ^ var_r0_35) & (var_r4_4 ^ num13))) < 0;
ctx.R4 = num13;
ctx.R7 = 1u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB0F2, true);
goto label_0x020CB0F2;
// This is the body of the polling loop, entered only after FUN_02079128(2) returned 0. Like the
// first loop, it checks for pending events on each pass.
label_0x020CB0C6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0C0, 3, true);
Recomp.NoteBlock(ctx, 0x020CB0C6);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CB0C6);
uint var_r7_3 = ctx.R7;
uint var_r0_37 = 0u;
uint num14 = var_r7_3 + var_r0_37;
ctx.N = (int)(num14) < (int)(0u);
ctx.Z = (num14) == (0u);
ctx.C = (num14) < (var_r7_3);
ctx.V = (int)(((var_r7_3 ^ num14) & (var_r0_37 ^ num14))) < 0;
ctx.R0 = num14;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02079128, true);
ctx.R14 = 0x020CB0CDu;
Recomp.PushActiveCall(0x020CB0CCu);
FUN_02079128(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0CCu)) return;
}
label_0x020CB0CC:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0C0, 2, true);
uint var_r0_39 = ctx.R0;
ctx.Z = (var_r0_39) == (0u);
// FUN_02079128 is called with R7 = 1 here. If it returns 0, FUN_0205A8EC and FUN_02079510 are
// skipped and execution jumps to 0x020CB0E0.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB0E0, true);
goto label_0x020CB0E0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0C0, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CB140);
ctx.R1 = 0x021A1B8Cu;
ctx.R0 = ctx.R5;
uint var_r1_28 = ctx.R1;
uint var_r2_9 = ctx.R6;
uint num15 = var_r1_28 + var_r2_9;
ctx.N = (int)(num15) < (int)(0u);
ctx.Z = (num15) == (0u);
ctx.C = (num15) < (var_r1_28);
ctx.V = (int)(((var_r1_28 ^ num15) & (var_r2_9 ^ num15))) < 0;
ctx.R1 = num15;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A8EC, true);
ctx.R14 = 0x020CB0DBu;
Recomp.PushActiveCall(0x020CB0DAu);
FUN_0205A8EC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0DAu)) return;
}
label_0x020CB0DA:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0C0, 3, true);
uint var_r0_42 = ctx.R4;
uint var_r1_30 = 0u;
uint num16 = var_r0_42 + var_r1_30;
ctx.N = (int)(num16) < (int)(0u);
ctx.Z = (num16) == (0u);
ctx.C = (num16) < (var_r0_42);
ctx.V = (int)(((var_r0_42 ^ num16) & (var_r1_30 ^ num16))) < 0;
ctx.R0 = num16;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02079510, true);
ctx.R14 = 0x020CB0E1u;
Recomp.PushActiveCall(0x020CB0E0u);
FUN_02079510(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0E0u)) return;
}
label_0x020CB0E0:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 3, true);
uint var_r0_45 = ctx.R5;
uint var_r1_33 = 0u;
uint num17 = var_r0_45 + var_r1_33;
ctx.N = (int)(num17) < (int)(0u);
ctx.Z = (num17) == (0u);
ctx.C = (num17) < (var_r0_45);
ctx.V = (int)(((var_r0_45 ^ num17) & (var_r1_33 ^ num17))) < 0;
ctx.R0 = num17;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02085560, true);
ctx.R14 = 0x020CB0E7u;
Recomp.PushActiveCall(0x020CB0E6u);
FUN_02085560(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0E6u)) return;
}
label_0x020CB0E6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 4, true);
uint var_r0_47 = ctx.R5;
uint var_r1_35 = 0u;
uint num18 = var_r0_47 + var_r1_35;
ctx.N = (int)(num18) < (int)(0u);
ctx.Z = (num18) == (0u);
ctx.C = (num18) < (var_r0_47);
ctx.V = (int)(((var_r0_47 ^ num18) & (var_r1_35 ^ num18))) < 0;
ctx.R0 = num18;
// This is a call through a table: R1 = word at offset 8 of the table whose address is the first
// word at R5. LookupFunc maps that guest address to a C# routine. Unlike the direct calls, this
// site does no PushActiveCall, but it still resumes at 0x020CB0EE.
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1 + 8u);
uint r14_3 = ctx.R1;
ctx.R14 = 0x020CB0EFu;
// JumpCycles receives the target's own bit 0, so the cost follows whichever instruction set the
// target address selects.
Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1u) != 0u);
ctx.R14 = 0x020CB0EFu;
Recomp.LookupFunc(r14_3)(ctx);
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0EEu)) return;
}
label_0x020CB0EE:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
ctx.R14 = 0x020CB0F3u;
Recomp.PushActiveCall(0x020CB0F2u);
FUN_020249A8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0F2u)) return;
}
label_0x020CB0F2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 3, true);
uint var_r0_49 = 2u;
ctx.N = (int)(var_r0_49) < (int)(0u);
ctx.Z = (var_r0_49) == (0u);
ctx.R0 = var_r0_49;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02079128, true);
ctx.R14 = 0x020CB0F9u;
Recomp.PushActiveCall(0x020CB0F8u);
FUN_02079128(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB0F8u)) return;
}
label_0x020CB0F8:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 2, true);
// Only Z, C and V come from this compare with 0. A zero result branches back to the body at
// 0x020CB0C6, and any nonzero result leaves the loop.
uint var_r0_51 = ctx.R0;
uint var_r1_38 = 0u;
uint num19 = var_r0_51 - var_r1_38;
ctx.Z = (num19) == (0u);
ctx.C = (var_r0_51) >= (var_r1_38);
ctx.V = (int)(((var_r0_51 ^ var_r1_38) & (var_r0_51 ^ num19))) < 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CB0C6, true);
goto label_0x020CB0C6;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB0E0, 2, true) + CPUTiming.FetchCycles(0x020CB100, 3, true);
ctx.R0 = 8u;
ctx.R1 = 3u;
uint var_r2_19 = 0u;
ctx.N = (int)(var_r2_19) < (int)(0u);
ctx.Z = (var_r2_19) == (0u);
ctx.R2 = var_r2_19;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
ctx.R14 = 0x020CB107u;
Recomp.PushActiveCall(0x020CB106u);
FUN_02024700(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB106u)) return;
}
label_0x020CB106:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB100, 3, true);
uint var_r0_54 = ctx.R5;
uint var_r1_39 = 0u;
uint num20 = var_r0_54 + var_r1_39;
ctx.N = (int)(num20) < (int)(0u);
ctx.Z = (num20) == (0u);
ctx.C = (num20) < (var_r0_54);
ctx.V = (int)(((var_r0_54 ^ num20) & (var_r1_39 ^ num20))) < 0;
ctx.R0 = num20;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0207B324, true);
ctx.R14 = 0x020CB10Du;
Recomp.PushActiveCall(0x020CB10Cu);
FUN_0207B324(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB10Cu)) return;
}
label_0x020CB10C:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB100, 3, true);
// From here the calls reuse earlier targets with different arguments. FUN_0205A790 gets 0,
// FUN_02026FC8 gets 0 (earlier 1), FUN_0205E780 gets 1 (earlier 2), and FUN_02024758 again gets
// (8, 3).
uint var_r0_56 = 0u;
ctx.N = (int)(var_r0_56) < (int)(0u);
ctx.Z = (var_r0_56) == (0u);
ctx.R0 = var_r0_56;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A790, true);
ctx.R14 = 0x020CB113u;
Recomp.PushActiveCall(0x020CB112u);
FUN_0205A790(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB112u)) return;
}
label_0x020CB112:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB100, 3, true);
uint var_r0_57 = 0u;
ctx.N = (int)(var_r0_57) < (int)(0u);
ctx.Z = (var_r0_57) == (0u);
ctx.R0 = var_r0_57;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02026FC8, true);
ctx.R14 = 0x020CB119u;
Recomp.PushActiveCall(0x020CB118u);
FUN_02026FC8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB118u)) return;
}
label_0x020CB118:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB100, 3, true);
uint var_r0_58 = 1u;
ctx.N = (int)(var_r0_58) < (int)(0u);
ctx.Z = (var_r0_58) == (0u);
ctx.R0 = var_r0_58;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780, true);
ctx.R14 = 0x020CB11Fu;
Recomp.PushActiveCall(0x020CB11Eu);
FUN_0205E780(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB11Eu)) return;
}
label_0x020CB11E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB100, 1, true) + CPUTiming.FetchCycles(0x020CB120, 3, true);
ctx.R0 = 0u;
uint var_r1_40 = 1u;
ctx.N = (int)(var_r1_40) < (int)(0u);
ctx.Z = (var_r1_40) == (0u);
ctx.R1 = var_r1_40;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED48, true);
ctx.R14 = 0x020CB127u;
Recomp.PushActiveCall(0x020CB126u);
FUN_0205ED48(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB126u)) return;
}
label_0x020CB126:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB120, 4, true);
ctx.R0 = 8u;
uint var_r1_41 = 3u;
ctx.N = (int)(var_r1_41) < (int)(0u);
ctx.Z = (var_r1_41) == (0u);
ctx.R1 = var_r1_41;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
ctx.R14 = 0x020CB12Fu;
Recomp.PushActiveCall(0x020CB12Eu);
FUN_02024758(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB12Eu)) return;
}
label_0x020CB12E:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CB120, 3, true);
// Reloads the R0 that was saved at [sp] on entry, so FUN_020CA26C receives the caller's first
// argument and not any intermediate result.
ctx.R0 = Loads.Word(ctx.R13);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020CA26C, true);
ctx.R14 = 0x020CB135u;
Recomp.PushActiveCall(0x020CB134u);
FUN_020CA26C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding) {
if (!Recomp.TryResumeAt(0x020CB134u)) return;
}
label_0x020CB134:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CB120, 2, true);
// Releases the 80-byte frame, then pops R3–R7 and the saved LR from the same offsets the prologue
// wrote. R13 ends where it was at entry.
ctx.R13 = ctx.R13 + 80u;
uint r13_93 = ctx.R13;
uint r13_94 = r13_93;
ctx.R3 = Memory.Read32(r13_94 + 0u);
ctx.R4 = Memory.Read32(r13_94 + 4u);
ctx.R5 = Memory.Read32(r13_94 + 8u);
ctx.R6 = Memory.Read32(r13_94 + 12u);
ctx.R7 = Memory.Read32(r13_94 + 16u);
// This is the popped LR, used as the branch target of pop {pc}. It does not go back into ctx.R14.
uint var_tmp_family = Memory.Read32(r13_94 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_94, 6, false);
ctx.R13 = r13_93 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(var_tmp_family, (var_tmp_family & 1u) != 0u);
// If the popped address, with bit 0 cleared, equals the caller's return address captured on entry,
// this is an ordinary return.
if ((var_tmp_family & ~1u) != current) {
// A target inside this method is matched against its branch labels. Any other in-range address
// throws JumpError, because there is no label to continue from.
switch (var_tmp_family & ~1u) {
case 0x020CB026: goto label_0x020CB026;
case 0x020CB03A: goto label_0x020CB03A;
case 0x020CB070: goto label_0x020CB070;
case 0x020CB078: goto label_0x020CB078;
case 0x020CB0C6: goto label_0x020CB0C6;
case 0x020CB0E0: goto label_0x020CB0E0;
case 0x020CB0EE: goto label_0x020CB0EE;
case 0x020CB0F2: goto label_0x020CB0F2;
}
if ((var_tmp_family & ~1u) >= 0x020CAFCE && (var_tmp_family & ~1u) < 0x020CB148) throw Recomp.JumpError("FUN_020CAFCC", 0x020CB136, var_tmp_family);
// An address outside this method is reached through IndirectJump. TailJump then receives the
// current R14 and the entry return address so control can get back to the caller. Either way,
// execution then reaches the CPSR update below.
uint returnAddress = ctx.R14;
Recomp.IndirectJump(ctx, var_tmp_family);
Recomp.TailJump(ctx, returnAddress, current);
}
// Bit 0 of the return address selects the instruction set on return. It is copied into CPSR bit 5,
// the Thumb state bit.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((var_tmp_family & 1u) << 5), 0xFF);
}
}
}
}
