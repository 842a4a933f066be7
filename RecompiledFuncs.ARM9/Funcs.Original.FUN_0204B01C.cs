/*
 * Runs one ARM routine against the shared register context ctx, charging fetch and bus cycles to
 * Scheduler.Cycles as it goes and letting scheduled events run at the entry and at two later
 * labels. The routine keeps its incoming R0 in R5, sets a byte flag at a fixed address and passes
 * two stack buffers to helper calls. A byte read back from the frame then picks one of two paths.
 * One path is a four-way switch on a second frame byte that ends by bumping a signed byte counter.
 * The other is a loop that indexes 598-byte table entries until a check lets it leave. Every guest
 * call is bracketed by PushActiveCall/PopActiveCall and an unwind check, the entry can jump
 * straight to any call's resume point when a resume is pending, and all returns pass through one
 * epilogue that pops the saved registers and routes control by the popped return word.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the guest registers, the N/Z/C/V flags and CPSR. The argument arrives in R0,
        /// and the result (0, 1 or R4) leaves in R0.
        /// </summary>
        public static void FUN_0204B01C(RecompContext ctx) {
Recomp.NoteEntry(0x204B01Cu);
// unwindTarget is the caller's return address with bit 0 cleared. The epilogue compares the popped
// return word against it to tell a plain return from any other destination.
uint unwindTarget = ctx.R14 & 4294967294u;
// When a resume is pending, each TakePendingResume probe tests one resume point or branch target
// of this routine. The first match jumps to that label, so execution continues mid-body and skips
// the prologue. The list includes the address just after every call made below.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x204B030u)) goto L_0x204B030;
if (Recomp.TakePendingResume(0x204B036u)) goto L_0x204B036;
if (Recomp.TakePendingResume(0x204B03Eu)) goto L_0x204B03E;
if (Recomp.TakePendingResume(0x204B04Eu)) goto L_0x204B04E;
if (Recomp.TakePendingResume(0x204B05Eu)) goto L_0x204B05E;
if (Recomp.TakePendingResume(0x204B066u)) goto L_0x204B066;
if (Recomp.TakePendingResume(0x204B06Eu)) goto L_0x204B06E;
if (Recomp.TakePendingResume(0x204B076u)) goto L_0x204B076;
if (Recomp.TakePendingResume(0x204B07Cu)) goto L_0x204B07C;
if (Recomp.TakePendingResume(0x204B080u)) goto L_0x204B080;
if (Recomp.TakePendingResume(0x204B086u)) goto L_0x204B086;
if (Recomp.TakePendingResume(0x204B092u)) goto L_0x204B092;
if (Recomp.TakePendingResume(0x204B0A0u)) goto L_0x204B0A0;
if (Recomp.TakePendingResume(0x204B0A4u)) goto L_0x204B0A4;
if (Recomp.TakePendingResume(0x204B0B2u)) goto L_0x204B0B2;
if (Recomp.TakePendingResume(0x204B0B6u)) goto L_0x204B0B6;
if (Recomp.TakePendingResume(0x204B0B8u)) goto L_0x204B0B8;
if (Recomp.TakePendingResume(0x204B0BEu)) goto L_0x204B0BE;
if (Recomp.TakePendingResume(0x204B0C4u)) goto L_0x204B0C4;
if (Recomp.TakePendingResume(0x204B0D0u)) goto L_0x204B0D0;
if (Recomp.TakePendingResume(0x204B0D4u)) goto L_0x204B0D4;
if (Recomp.TakePendingResume(0x204B0D8u)) goto L_0x204B0D8;
if (Recomp.TakePendingResume(0x204B0E6u)) goto L_0x204B0E6;
if (Recomp.TakePendingResume(0x204B0F8u)) goto L_0x204B0F8;
if (Recomp.TakePendingResume(0x204B104u)) goto L_0x204B104;
if (Recomp.TakePendingResume(0x204B106u)) goto L_0x204B106;
if (Recomp.TakePendingResume(0x204B10Eu)) goto L_0x204B10E;
if (Recomp.TakePendingResume(0x204B116u)) goto L_0x204B116;
if (Recomp.TakePendingResume(0x204B120u)) goto L_0x204B120;
if (Recomp.TakePendingResume(0x204B124u)) goto L_0x204B124;
if (Recomp.TakePendingResume(0x204B128u)) goto L_0x204B128;
if (Recomp.TakePendingResume(0x204B12Au)) goto L_0x204B12A;
if (Recomp.TakePendingResume(0x204B134u)) goto L_0x204B134;
if (Recomp.TakePendingResume(0x204B138u)) goto L_0x204B138;
if (Recomp.TakePendingResume(0x204B146u)) goto L_0x204B146;
if (Recomp.TakePendingResume(0x204B14Cu)) goto L_0x204B14C;
if (Recomp.TakePendingResume(0x204B15Cu)) goto L_0x204B15C;
if (Recomp.TakePendingResume(0x204B168u)) goto L_0x204B168;
if (Recomp.TakePendingResume(0x204B16Eu)) goto L_0x204B16E;
if (Recomp.TakePendingResume(0x204B170u)) goto L_0x204B170;
}
// Charges fetch cycles for the entry block and records it through NoteBlock. Once the cycle count
// reaches Scheduler.NextEvent, pending events run before any guest state changes.
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B000u, 2, true) + CPUTiming.FetchCycles(0x204B020u, 8, true);
Recomp.NoteBlock(ctx, 0x204B01Cu);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x204B01Cu);
}
// Pushes R3–R7 and R14 as a 24-byte block, lowest address first: R3 goes to entry SP−24 and R14 to
// entry SP−4. The epilogue pops the same six words in the same order.
uint sp_204b01c_spPreBlock0 = unchecked(ctx.R13);
uint sp_204b01c_spAdjBlock0 = sp_204b01c_spPreBlock0 - 24u;
Memory.Write32(sp_204b01c_spAdjBlock0, ctx.R3);
Memory.Write32(sp_204b01c_spAdjBlock0 + 4u, ctx.R4);
Memory.Write32(sp_204b01c_spAdjBlock0 + 8u, ctx.R5);
Memory.Write32(sp_204b01c_spAdjBlock0 + 12u, ctx.R6);
Memory.Write32(sp_204b01c_spAdjBlock0 + 16u, ctx.R7);
Memory.Write32(sp_204b01c_spAdjBlock0 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_204b01c_spAdjBlock0, 6, true);
// SP drops by 24 for the saved registers and by 40 more for locals, so the frame is 64 bytes. [SP]
// is a word written before each FUN_02076284 call, SP+4 and SP+8 start local areas, and SP+24
// starts another.
ctx.R13 = unchecked(sp_204b01c_spPreBlock0 - 24u);
ctx.R13 = unchecked(ctx.R13 - 40u);
// R5 keeps the incoming R0 for the whole body. It is the second argument to FUN_0203C8C0 and
// FUN_02076284 and the first argument to FUN_02075C14.
ctx.R5 = ctx.R0;
// ReadWordCycles charges for a literal-pool load. The constant assigned next is the value that
// load yields.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B174u);
ctx.R0 = 35256273u;
ctx.R4 = 1u;
// Sets the byte at this base+1 to 1. Paths that reach L_0x204B168 store R4 (0) back into it. Paths
// returning through L_0x204B0B2 or L_0x204B0D4 do not write it again.
Memory.Write8(ctx.R0 + 1u, (byte)ctx.R4);
ctx.R0 = unchecked(ctx.R13 + 24u);
// Adding zero is a flag-setting register copy. The result equals the input, so C and V always come
// out false and only N and Z depend on the value. The same pattern recurs throughout.
uint alu_204b01c_a = ctx.R5;
uint alu_204b01c_b = 0u;
uint alu_204b01c_result = alu_204b01c_a + alu_204b01c_b;
ctx.N = alu_204b01c_result >= 0x80000000u;
ctx.Z = alu_204b01c_result == 0u;
ctx.C = alu_204b01c_result < alu_204b01c_a;
ctx.V = ((alu_204b01c_a ^ alu_204b01c_result) & (alu_204b01c_b ^ alu_204b01c_result)) >> 31 != 0u;
ctx.R1 = alu_204b01c_result;
// R14 gets the address of L_0x204B030 with bit 0 set, so it names the instruction right after this
// call.
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
ctx.R14 = 33861681u;
// The call is bracketed with its resume address. If an unwind is in progress afterwards and
// TryResumeAt rejects that address, the routine returns at once without its epilogue, leaving SP
// and the pushed registers as they are. Every later call follows this pattern.
Recomp.PushActiveCall(0x204B030u);
Funcs.FUN_0203C8C0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B030u)) return;
L_0x204B030:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B020u, 3, true);
// FUN_020750A0 gets the same SP+24 area that FUN_0203C8C0 was just given.
ctx.R0 = unchecked(ctx.R13 + 24u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x20750A0u, true);
ctx.R14 = 33861687u;
Recomp.PushActiveCall(0x204B036u);
Funcs.FUN_020750A0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B036u)) return;
L_0x204B036:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B020u, 4, true);
// R1 takes the FUN_020750A0 result and R0 becomes 10, so FUN_02025A28 receives (10, result). N and
// Z reflect the constant 10, not the copied value.
uint alu_204b036_a = ctx.R0;
uint alu_204b036_b = 0u;
uint alu_204b036_result = alu_204b036_a + alu_204b036_b;
ctx.C = alu_204b036_result < alu_204b036_a;
ctx.V = ((alu_204b036_a ^ alu_204b036_result) & (alu_204b036_b ^ alu_204b036_result)) >> 31 != 0u;
ctx.R1 = alu_204b036_result;
uint alu_204b036_result2 = 10u;
ctx.N = alu_204b036_result2 >= 0x80000000u;
ctx.Z = alu_204b036_result2 == 0u;
ctx.R0 = alu_204b036_result2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
ctx.R14 = 33861695u;
Recomp.PushActiveCall(0x204B03Eu);
Funcs.FUN_02025A28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B03Eu)) return;
L_0x204B03E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B020u, 1, true) + CPUTiming.FetchCycles(0x204B040u, 3, true);
// R6 = SP+4 is a base for byte reads. R6+22 is SP+26, inside the SP+24 area, and R6+6 further down
// is SP+10, inside the SP+8 area.
ctx.R6 = unchecked(ctx.R13 + 4u);
ctx.R0 = Memory.Read8(ctx.R6 + 22u);
uint alu_204b03e_a = ctx.R0;
uint alu_204b03e_b = 11u;
// Unsigned compare with 11: C is set when the byte is 11 or more. For example, 11 or 200 take the
// L_0x204B0A0 branch, while 0–10 continue to the switch below.
uint alu_204b03e_result = alu_204b03e_a - alu_204b03e_b;
ctx.N = alu_204b03e_result >= 0x80000000u;
ctx.Z = alu_204b03e_result == 0u;
ctx.C = alu_204b03e_a >= alu_204b03e_b;
ctx.V = ((alu_204b03e_a ^ alu_204b03e_b) & (alu_204b03e_a ^ alu_204b03e_result)) >> 31 != 0u;
if (ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B0A0u, true);
goto L_0x204B0A0;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 4, true);
// Calls FUN_0203C8C0 a second time, now with the SP+8 area and R5.
ctx.R0 = unchecked(ctx.R13 + 8u);
uint alu_204b03e_a2 = ctx.R5;
uint alu_204b03e_b2 = 0u;
uint alu_204b03e_result2 = alu_204b03e_a2 + alu_204b03e_b2;
ctx.N = alu_204b03e_result2 >= 0x80000000u;
ctx.Z = alu_204b03e_result2 == 0u;
ctx.C = alu_204b03e_result2 < alu_204b03e_a2;
ctx.V = ((alu_204b03e_a2 ^ alu_204b03e_result2) & (alu_204b03e_b2 ^ alu_204b03e_result2)) >> 31 != 0u;
ctx.R1 = alu_204b03e_result2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C8C0u, true);
ctx.R14 = 33861711u;
Recomp.PushActiveCall(0x204B04Eu);
Funcs.FUN_0203C8C0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B04Eu)) return;
L_0x204B04E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 3, true);
// The byte at SP+10 selects one of four word slots from the same base. Values 7, 8 and 9 pick
// offsets 52, 56 and 60, and any other value picks offset 64. Only Z decides each step, so for
// example 8 fails the first test, matches the second and loads base+56.
ctx.R0 = Memory.Read8(ctx.R6 + 6u);
uint alu_204b04e_a = ctx.R0;
uint alu_204b04e_b = 7u;
uint alu_204b04e_result = alu_204b04e_a - alu_204b04e_b;
ctx.Z = alu_204b04e_result == 0u;
ctx.C = alu_204b04e_a >= alu_204b04e_b;
ctx.V = ((alu_204b04e_a ^ alu_204b04e_b) & (alu_204b04e_a ^ alu_204b04e_result)) >> 31 != 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B05Eu, true);
goto L_0x204B05E;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 2, true);
uint alu_204b04e_a_1 = ctx.R0;
uint alu_204b04e_b_1 = 8u;
uint alu_204b04e_result_1 = alu_204b04e_a_1 - alu_204b04e_b_1;
ctx.Z = alu_204b04e_result_1 == 0u;
ctx.C = alu_204b04e_a_1 >= alu_204b04e_b_1;
ctx.V = ((alu_204b04e_a_1 ^ alu_204b04e_b_1) & (alu_204b04e_a_1 ^ alu_204b04e_result_1)) >> 31 != 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B066u, true);
goto L_0x204B066;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 2, true);
uint alu_204b04e_a_2 = ctx.R0;
uint alu_204b04e_b_2 = 9u;
uint alu_204b04e_result_2 = alu_204b04e_a_2 - alu_204b04e_b_2;
ctx.Z = alu_204b04e_result_2 == 0u;
ctx.C = alu_204b04e_a_2 >= alu_204b04e_b_2;
ctx.V = ((alu_204b04e_a_2 ^ alu_204b04e_b_2) & (alu_204b04e_a_2 ^ alu_204b04e_result_2)) >> 31 != 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B06Eu, true);
goto L_0x204B06E;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B076u, true);
goto L_0x204B076;
L_0x204B05E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B040u, 1, true) + CPUTiming.FetchCycles(0x204B060u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B178u);
ctx.R1 = 34591724u;
uint alu_204b05e_result = 0u;
ctx.N = alu_204b05e_result >= 0x80000000u;
ctx.Z = alu_204b05e_result == 0u;
ctx.R0 = alu_204b05e_result;
ctx.R1 = Loads.Word(ctx.R1 + 52u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B07Cu, true);
goto L_0x204B07C;
L_0x204B066:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B060u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B178u);
ctx.R1 = 34591724u;
uint alu_204b066_result = 0u;
ctx.N = alu_204b066_result >= 0x80000000u;
ctx.Z = alu_204b066_result == 0u;
ctx.R0 = alu_204b066_result;
ctx.R1 = Loads.Word(ctx.R1 + 56u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B07Cu, true);
goto L_0x204B07C;
L_0x204B06E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B060u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B178u);
ctx.R1 = 34591724u;
uint alu_204b06e_result = 0u;
ctx.N = alu_204b06e_result >= 0x80000000u;
ctx.Z = alu_204b06e_result == 0u;
ctx.R0 = alu_204b06e_result;
ctx.R1 = Loads.Word(ctx.R1 + 60u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B07Cu, true);
goto L_0x204B07C;
L_0x204B076:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B060u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B178u);
ctx.R1 = 34591724u;
uint alu_204b076_result = 0u;
ctx.N = alu_204b076_result >= 0x80000000u;
ctx.Z = alu_204b076_result == 0u;
ctx.R0 = alu_204b076_result;
ctx.R1 = Loads.Word(ctx.R1 + 64u);
// All four switch cases meet here and call FUN_02025A28 with R0 = 0 and R1 = the word they loaded.
L_0x204B07C:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B060u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
ctx.R14 = 33861761u;
Recomp.PushActiveCall(0x204B080u);
Funcs.FUN_02025A28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B080u)) return;
L_0x204B080:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B080u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B17Cu);
// Constant argument for FUN_0203C0D8. This callee is used at several points below, each with its
// own constant.
ctx.R0 = 2979575079u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861767u;
Recomp.PushActiveCall(0x204B086u);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B086u)) return;
L_0x204B086:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B080u, 6, true);
// Calls FUN_02075C14(R5, 1, 0). R4 is zeroed in the same step and is the value later written to
// the flag byte.
uint alu_204b086_a = ctx.R5;
uint alu_204b086_b = 0u;
uint alu_204b086_result = alu_204b086_a + alu_204b086_b;
ctx.C = alu_204b086_result < alu_204b086_a;
ctx.V = ((alu_204b086_a ^ alu_204b086_result) & (alu_204b086_b ^ alu_204b086_result)) >> 31 != 0u;
ctx.R0 = alu_204b086_result;
ctx.R1 = 1u;
ctx.R2 = 0u;
uint alu_204b086_result2 = 0u;
ctx.N = alu_204b086_result2 >= 0x80000000u;
ctx.Z = alu_204b086_result2 == 0u;
ctx.R4 = alu_204b086_result2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2075C14u, true);
ctx.R14 = 33861779u;
Recomp.PushActiveCall(0x204B092u);
Funcs.FUN_02075C14(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B092u)) return;
L_0x204B092:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B080u, 7, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B174u);
ctx.R1 = 35256273u;
ctx.R0 = 2u;
// The byte at base+2 is read sign-extended, incremented, and stored back truncated to 8 bits. For
// example, 127 becomes 128 and is stored as 0x80, which reads back as −128 next time; −1 becomes
// 0.
ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
uint alu_204b092_a = ctx.R0;
uint alu_204b092_b = 1u;
uint alu_204b092_result = alu_204b092_a + alu_204b092_b;
ctx.N = alu_204b092_result >= 0x80000000u;
ctx.Z = alu_204b092_result == 0u;
ctx.C = alu_204b092_result < alu_204b092_a;
ctx.V = ((alu_204b092_a ^ alu_204b092_result) & (alu_204b092_b ^ alu_204b092_result)) >> 31 != 0u;
ctx.R0 = alu_204b092_result;
Memory.Write8(ctx.R1 + 2u, (byte)ctx.R0);
// Stores R4 (set to 0 before the FUN_02075C14 call) into the flag byte, then joins the common tail
// that returns 0.
Memory.Write8(ctx.R1 + 1u, (byte)ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B168u, true);
goto L_0x204B168;
// Reached when the SP+26 byte is 11 or more. FUN_0203D358's result picks the path: zero returns
// early, and non-zero enters the loop at L_0x204B0B6.
L_0x204B0A0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x203D358u, true);
ctx.R14 = 33861797u;
Recomp.PushActiveCall(0x204B0A4u);
Funcs.FUN_0203D358(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0A4u)) return;
L_0x204B0A4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 2, true);
uint alu_204b0a4_a = ctx.R0;
uint alu_204b0a4_b = 0u;
uint alu_204b0a4_result = alu_204b0a4_a - alu_204b0a4_b;
ctx.N = alu_204b0a4_result >= 0x80000000u;
ctx.Z = alu_204b0a4_result == 0u;
ctx.C = alu_204b0a4_a >= alu_204b0a4_b;
ctx.V = ((alu_204b0a4_a ^ alu_204b0a4_b) & (alu_204b0a4_a ^ alu_204b0a4_result)) >> 31 != 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B0B6u, true);
goto L_0x204B0B6;
}
// Zero result: stores R4 into the halfword at base+2, calls FUN_0203C0D8 and returns R4. R4 was
// last written by this routine with 1, before its first call.
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B180u);
ctx.R0 = 34590188u;
Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R4);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B184u);
ctx.R0 = 3713892461u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861811u;
Recomp.PushActiveCall(0x204B0B2u);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0B2u)) return;
L_0x204B0B2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 2, true);
uint alu_204b0b2_a = ctx.R4;
uint alu_204b0b2_b = 0u;
uint alu_204b0b2_result = alu_204b0b2_a + alu_204b0b2_b;
ctx.N = alu_204b0b2_result >= 0x80000000u;
ctx.Z = alu_204b0b2_result == 0u;
ctx.C = alu_204b0b2_result < alu_204b0b2_a;
ctx.V = ((alu_204b0b2_a ^ alu_204b0b2_result) & (alu_204b0b2_b ^ alu_204b0b2_result)) >> 31 != 0u;
ctx.R0 = alu_204b0b2_result;
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B170u, true);
goto L_0x204B170;
L_0x204B0B6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 1, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B188u);
// R7 holds the table base that L_0x204B0D8 indexes. It is set once before the loop head, and
// nothing inside the loop writes it.
ctx.R7 = 35265420u;
// Loop head. The only backward branch, from L_0x204B138, lands here, so the cycle check and event
// handling run once per iteration.
L_0x204B0B8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 3, true);
Recomp.NoteBlock(ctx, 0x204B0B8u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x204B0B8u);
}
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B18Cu);
ctx.R0 = 680649885u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
ctx.R14 = 33861823u;
Recomp.PushActiveCall(0x204B0BEu);
Funcs.FUN_0203C160(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0BEu)) return;
L_0x204B0BE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0A0u, 1, true) + CPUTiming.FetchCycles(0x204B0C0u, 2, true);
// FUN_02040428 is called with R0 = 1, and its signed result becomes R4. A negative result (N set)
// ends the routine with a return value of 1. Zero or a positive value is used as a table index.
uint alu_204b0be_result = 1u;
ctx.N = alu_204b0be_result >= 0x80000000u;
ctx.Z = alu_204b0be_result == 0u;
ctx.R0 = alu_204b0be_result;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2040428u, true);
ctx.R14 = 33861829u;
Recomp.PushActiveCall(0x204B0C4u);
Funcs.FUN_02040428(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0C4u)) return;
L_0x204B0C4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0C0u, 2, true);
uint alu_204b0c4_a = ctx.R0;
uint alu_204b0c4_b = 0u;
uint alu_204b0c4_result = alu_204b0c4_a + alu_204b0c4_b;
ctx.N = alu_204b0c4_result >= 0x80000000u;
ctx.C = alu_204b0c4_result < alu_204b0c4_a;
ctx.V = ((alu_204b0c4_a ^ alu_204b0c4_result) & (alu_204b0c4_b ^ alu_204b0c4_result)) >> 31 != 0u;
ctx.R4 = alu_204b0c4_result;
if (!ctx.N) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B0D8u, true);
goto L_0x204B0D8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0C0u, 4, true);
// Negative index: sets the halfword at base+2 to 1 and loads the constant that L_0x204B0D0 passes
// to FUN_0203C0D8.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B180u);
ctx.R1 = 34590188u;
uint alu_204b0c4_result2 = 1u;
ctx.N = alu_204b0c4_result2 >= 0x80000000u;
ctx.Z = alu_204b0c4_result2 == 0u;
ctx.R0 = alu_204b0c4_result2;
Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B190u);
ctx.R0 = 1603720203u;
// Shared exit for both paths that set the halfword to 1: the negative index and the loop's exit
// when FUN_0203C2F8 returns 2. It calls FUN_0203C0D8 with the R0 its predecessor loaded, then
// returns 1.
L_0x204B0D0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0C0u, 2, true);
Recomp.NoteBlock(ctx, 0x204B0D0u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 0x204B0D0u);
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861845u;
Recomp.PushActiveCall(0x204B0D4u);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0D4u)) return;
L_0x204B0D4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0C0u, 2, true);
uint alu_204b0d4_result = 1u;
ctx.N = alu_204b0d4_result >= 0x80000000u;
ctx.Z = alu_204b0d4_result == 0u;
ctx.R0 = alu_204b0d4_result;
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B170u, true);
goto L_0x204B170;
L_0x204B0D8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0C0u, 4, true) + CPUTiming.FetchCycles(0x204B0E0u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B194u);
ctx.R0 = 598u;
// The entry address is R7 + R4 × 598, using a wrapping unsigned multiply; for example, index 2
// gives offset 1196 from R7. The address is stored at SP+4 and passed as R1 to FUN_02025A28 with
// R0 = 13.
uint alu_204b0d8_mul = unchecked(ctx.R4*ctx.R0);
ctx.R0 = alu_204b0d8_mul;
uint alu_204b0d8_a = ctx.R7;
uint alu_204b0d8_b = ctx.R0;
uint alu_204b0d8_result = alu_204b0d8_a + alu_204b0d8_b;
ctx.C = alu_204b0d8_result < alu_204b0d8_a;
ctx.V = ((alu_204b0d8_a ^ alu_204b0d8_result) & (alu_204b0d8_b ^ alu_204b0d8_result)) >> 31 != 0u;
ctx.R1 = alu_204b0d8_result;
uint alu_204b0d8_result2 = 13u;
ctx.N = alu_204b0d8_result2 >= 0x80000000u;
ctx.Z = alu_204b0d8_result2 == 0u;
ctx.R0 = alu_204b0d8_result2;
Memory.Write32(ctx.R13 + 4u, ctx.R1);
Scheduler.Cycles += CPUTiming.JumpCycles(0x2025A28u, true);
ctx.R14 = 33861863u;
Recomp.PushActiveCall(0x204B0E6u);
Funcs.FUN_02025A28(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0E6u)) return;
L_0x204B0E6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0E0u, 9, true);
// Calls FUN_02076284(SP+4, R5, 1, 0) with the word at [SP] set to 0. R6 = 1 stays 1 unless a check
// below reaches L_0x204B128, which clears it.
ctx.R0 = 0u;
Memory.Write32(ctx.R13, ctx.R0);
ctx.R6 = 1u;
ctx.R0 = unchecked(ctx.R13 + 4u);
uint alu_204b0e6_a = ctx.R5;
uint alu_204b0e6_b = 0u;
uint alu_204b0e6_result = alu_204b0e6_a + alu_204b0e6_b;
ctx.C = alu_204b0e6_result < alu_204b0e6_a;
ctx.V = ((alu_204b0e6_a ^ alu_204b0e6_result) & (alu_204b0e6_b ^ alu_204b0e6_result)) >> 31 != 0u;
ctx.R1 = alu_204b0e6_result;
ctx.R2 = 1u;
uint alu_204b0e6_result2 = 0u;
ctx.N = alu_204b0e6_result2 >= 0x80000000u;
ctx.Z = alu_204b0e6_result2 == 0u;
ctx.R3 = alu_204b0e6_result2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2076284u, true);
ctx.R14 = 33861881u;
Recomp.PushActiveCall(0x204B0F8u);
Funcs.FUN_02076284(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B0F8u)) return;
L_0x204B0F8:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0E0u, 3, true);
// R6 − 2 with R6 = 1 wraps to 0xFFFFFFFF, so this compares the FUN_02076284 result with −1. Only
// −1 falls through to FUN_0203C0D8 and then L_0x204B128, clearing R6. Any other value goes on to
// L_0x204B106.
ctx.R1 = unchecked(ctx.R6 - 2u);
uint alu_204b0f8_a = ctx.R0;
uint alu_204b0f8_b = ctx.R1;
uint alu_204b0f8_result = alu_204b0f8_a - alu_204b0f8_b;
ctx.N = alu_204b0f8_result >= 0x80000000u;
ctx.Z = alu_204b0f8_result == 0u;
ctx.C = alu_204b0f8_a >= alu_204b0f8_b;
ctx.V = ((alu_204b0f8_a ^ alu_204b0f8_b) & (alu_204b0f8_a ^ alu_204b0f8_result)) >> 31 != 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B106u, true);
goto L_0x204B106;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B0E0u, 1, true) + CPUTiming.FetchCycles(0x204B100u, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B198u);
ctx.R0 = 3639177449u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861893u;
Recomp.PushActiveCall(0x204B104u);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B104u)) return;
L_0x204B104:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B100u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B128u, true);
goto L_0x204B128;
L_0x204B106:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B100u, 4, true);
// Calls FUN_02076A8C(R4, 2), whose result replaces R4. FUN_020760B4(SP+24) then supplies the value
// R4 is compared with.
uint alu_204b106_a = ctx.R4;
uint alu_204b106_b = 0u;
uint alu_204b106_result = alu_204b106_a + alu_204b106_b;
ctx.C = alu_204b106_result < alu_204b106_a;
ctx.V = ((alu_204b106_a ^ alu_204b106_result) & (alu_204b106_b ^ alu_204b106_result)) >> 31 != 0u;
ctx.R0 = alu_204b106_result;
uint alu_204b106_result2 = 2u;
ctx.N = alu_204b106_result2 >= 0x80000000u;
ctx.Z = alu_204b106_result2 == 0u;
ctx.R1 = alu_204b106_result2;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2076A8Cu, true);
ctx.R14 = 33861903u;
Recomp.PushActiveCall(0x204B10Eu);
Funcs.FUN_02076A8C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B10Eu)) return;
L_0x204B10E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B100u, 4, true);
uint alu_204b10e_a = ctx.R0;
uint alu_204b10e_b = 0u;
uint alu_204b10e_result = alu_204b10e_a + alu_204b10e_b;
ctx.N = alu_204b10e_result >= 0x80000000u;
ctx.Z = alu_204b10e_result == 0u;
ctx.C = alu_204b10e_result < alu_204b10e_a;
ctx.V = ((alu_204b10e_a ^ alu_204b10e_result) & (alu_204b10e_b ^ alu_204b10e_result)) >> 31 != 0u;
ctx.R4 = alu_204b10e_result;
ctx.R0 = unchecked(ctx.R13 + 24u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x20760B4u, true);
ctx.R14 = 33861911u;
Recomp.PushActiveCall(0x204B116u);
Funcs.FUN_020760B4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B116u)) return;
L_0x204B116:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B100u, 2, true);
uint alu_204b116_a = ctx.R4;
uint alu_204b116_b = ctx.R0;
uint alu_204b116_result = alu_204b116_a - alu_204b116_b;
ctx.N = alu_204b116_result >= 0x80000000u;
ctx.Z = alu_204b116_result == 0u;
ctx.C = alu_204b116_a >= alu_204b116_b;
ctx.V = ((alu_204b116_a ^ alu_204b116_b) & (alu_204b116_a ^ alu_204b116_result)) >> 31 != 0u;
// N == V is a signed greater-or-equal test. For example, R4 = 5 and R0 = 3 give a positive
// difference with N and V both clear, so control skips to L_0x204B12A with R6 still 1. R4 = 3 and
// R0 = 5 set N with V clear, so control falls through.
if (ctx.N == ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B12Au, true);
goto L_0x204B12A;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B100u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B19Cu);
ctx.R0 = 2951626879u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
ctx.R14 = 33861921u;
Recomp.PushActiveCall(0x204B120u);
Funcs.FUN_0203C160(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B120u)) return;
L_0x204B120:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
ctx.R14 = 33861925u;
Recomp.PushActiveCall(0x204B124u);
Funcs.FUN_0203C2F8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B124u)) return;
L_0x204B124:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true);
// Only Z is updated, so this tests FUN_0203C2F8's result for exactly 2. A result of 2 falls into
// L_0x204B128 and clears R6; any other value keeps R6 = 1.
uint alu_204b124_result = unchecked(ctx.R0 - 2u);
ctx.Z = alu_204b124_result == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B12Au, true);
goto L_0x204B12A;
}
L_0x204B128:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 1, true);
// R6 = 0 sends L_0x204B12A down the branch that can loop back to L_0x204B0B8.
ctx.R6 = 0u;
L_0x204B12A:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true);
// A non-zero R6 leaves the loop through L_0x204B146, which returns 0. A zero R6 calls FUN_0203C160
// and FUN_0203C2F8 again and loops back unless that result is 2. In that case it sets the halfword
// to 1 and returns 1 via L_0x204B0D0.
uint alu_204b12a_a = ctx.R6;
uint alu_204b12a_b = 0u;
uint alu_204b12a_result = alu_204b12a_a - alu_204b12a_b;
ctx.N = alu_204b12a_result >= 0x80000000u;
ctx.Z = alu_204b12a_result == 0u;
ctx.C = alu_204b12a_a >= alu_204b12a_b;
ctx.V = ((alu_204b12a_a ^ alu_204b12a_b) & (alu_204b12a_a ^ alu_204b12a_result)) >> 31 != 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B146u, true);
goto L_0x204B146;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B1A0u);
ctx.R0 = 3475622298u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C160u, true);
ctx.R14 = 33861941u;
Recomp.PushActiveCall(0x204B134u);
Funcs.FUN_0203C160(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B134u)) return;
L_0x204B134:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C2F8u, true);
ctx.R14 = 33861945u;
Recomp.PushActiveCall(0x204B138u);
Funcs.FUN_0203C2F8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B138u)) return;
L_0x204B138:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true);
uint alu_204b138_a = ctx.R0;
uint alu_204b138_b = 2u;
uint alu_204b138_result = alu_204b138_a - alu_204b138_b;
ctx.N = alu_204b138_result >= 0x80000000u;
ctx.Z = alu_204b138_result == 0u;
ctx.C = alu_204b138_a >= alu_204b138_b;
ctx.V = ((alu_204b138_a ^ alu_204b138_b) & (alu_204b138_a ^ alu_204b138_result)) >> 31 != 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B0B8u, true);
goto L_0x204B0B8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B120u, 2, true) + CPUTiming.FetchCycles(0x204B140u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B180u);
ctx.R0 = 34590188u;
uint alu_204b138_result2 = 1u;
ctx.N = alu_204b138_result2 >= 0x80000000u;
ctx.Z = alu_204b138_result2 == 0u;
ctx.R1 = alu_204b138_result2;
Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B1A4u);
ctx.R0 = 805052548u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x204B0D0u, true);
goto L_0x204B0D0;
// Loop exit with R6 = 1. After FUN_0203C0D8, it calls FUN_02076284 again with SP+4 and R5, but
// with R2 = 0 instead of 1 and [SP] again 0.
L_0x204B146:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B140u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B1A8u);
ctx.R0 = 921113029u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861965u;
Recomp.PushActiveCall(0x204B14Cu);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B14Cu)) return;
L_0x204B14C:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B140u, 8, true);
ctx.R4 = 0u;
ctx.R0 = unchecked(ctx.R13 + 4u);
uint alu_204b14c_a = ctx.R5;
uint alu_204b14c_b = 0u;
uint alu_204b14c_result = alu_204b14c_a + alu_204b14c_b;
ctx.C = alu_204b14c_result < alu_204b14c_a;
ctx.V = ((alu_204b14c_a ^ alu_204b14c_result) & (alu_204b14c_b ^ alu_204b14c_result)) >> 31 != 0u;
ctx.R1 = alu_204b14c_result;
ctx.R2 = 0u;
uint alu_204b14c_result2 = 0u;
ctx.N = alu_204b14c_result2 >= 0x80000000u;
ctx.Z = alu_204b14c_result2 == 0u;
ctx.R3 = alu_204b14c_result2;
Memory.Write32(ctx.R13, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x2076284u, true);
ctx.R14 = 33861981u;
Recomp.PushActiveCall(0x204B15Cu);
Funcs.FUN_02076284(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B15Cu)) return;
L_0x204B15C:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B140u, 2, true) + CPUTiming.FetchCycles(0x204B160u, 4, true);
// Does the same flag clear and signed counter bump as the path at L_0x204B092, in the opposite
// order. The flag byte is cleared first, then the counter at base+2 rises with the same 8-bit
// wraparound.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B174u);
ctx.R1 = 35256273u;
ctx.R0 = 2u;
Memory.Write8(ctx.R1 + 1u, (byte)ctx.R4);
ctx.R0 = (uint)(int)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
uint alu_204b15c_a = ctx.R0;
uint alu_204b15c_b = 1u;
uint alu_204b15c_result = alu_204b15c_a + alu_204b15c_b;
ctx.N = alu_204b15c_result >= 0x80000000u;
ctx.Z = alu_204b15c_result == 0u;
ctx.C = alu_204b15c_result < alu_204b15c_a;
ctx.V = ((alu_204b15c_a ^ alu_204b15c_result) & (alu_204b15c_b ^ alu_204b15c_result)) >> 31 != 0u;
ctx.R0 = alu_204b15c_result;
Memory.Write8(ctx.R1 + 2u, (byte)ctx.R0);
// Common tail for both counter-bumping paths: one more FUN_0203C0D8 call, then R0 = 0 as the
// return value.
L_0x204B168:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B160u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x204B1ACu);
ctx.R0 = 1791849104u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x203C0D8u, true);
ctx.R14 = 33861999u;
Recomp.PushActiveCall(0x204B16Eu);
Funcs.FUN_0203C0D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204B16Eu)) return;
L_0x204B16E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x204B160u, 1, true);
uint alu_204b16e_result = 0u;
ctx.N = alu_204b16e_result >= 0x80000000u;
ctx.Z = alu_204b16e_result == 0u;
ctx.R0 = alu_204b16e_result;
// Epilogue shared by every return. It releases the 40-byte local area, pops R3–R7 and the return
// word in push order, and raises SP by 24 more, back to its value at entry.
L_0x204B170:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x204B160u, 2, true);
ctx.R13 = unchecked(ctx.R13 + 40u);
uint sp_204b170_spRead = unchecked(ctx.R13);
uint sp_204b170_spBase = sp_204b170_spRead;
ctx.R3 = Memory.Read32(sp_204b170_spBase);
ctx.R4 = Memory.Read32(sp_204b170_spBase + 4u);
ctx.R5 = Memory.Read32(sp_204b170_spBase + 8u);
ctx.R6 = Memory.Read32(sp_204b170_spBase + 12u);
ctx.R7 = Memory.Read32(sp_204b170_spBase + 16u);
// The sixth popped word serves as the return address. Its bit 0 is passed to JumpCycles as the
// state flag, and the remaining bits choose where control goes.
uint sp_204b170_saveMask = Memory.Read32(sp_204b170_spBase + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_204b170_spBase, 6, false);
ctx.R13 = unchecked(sp_204b170_spRead + 24u);
Scheduler.Cycles += CPUTiming.JumpCycles(sp_204b170_saveMask, (sp_204b170_saveMask & 1u) != 0u);
// Usual case: the popped address matches the caller's return address captured in unwindTarget, so
// only the CPSR update below remains.
if ((sp_204b170_saveMask & 4294967294u) == unwindTarget) goto unwind_done_0x204B172;
// A popped address equal to one of this routine's labels re-enters the body at that label.
switch (sp_204b170_saveMask & 4294967294u) {
case 0x204B05Eu:
goto L_0x204B05E;
case 0x204B066u:
goto L_0x204B066;
case 0x204B06Eu:
goto L_0x204B06E;
case 0x204B076u:
goto L_0x204B076;
case 0x204B07Cu:
goto L_0x204B07C;
case 0x204B0A0u:
goto L_0x204B0A0;
case 0x204B0B6u:
goto L_0x204B0B6;
case 0x204B0B8u:
goto L_0x204B0B8;
case 0x204B0D0u:
goto L_0x204B0D0;
case 0x204B0D8u:
goto L_0x204B0D8;
case 0x204B106u:
goto L_0x204B106;
case 0x204B128u:
goto L_0x204B128;
case 0x204B12Au:
goto L_0x204B12A;
case 0x204B146u:
goto L_0x204B146;
case 0x204B168u:
goto L_0x204B168;
case 0x204B170u:
goto L_0x204B170;
default: break;
}
// Subtracting 33861662 (0x204B01E) and comparing unsigned with 402 tests for an address in
// [0x204B01E, 0x204B1B0). That span runs from just past the entry to the end of the literal words
// read above. An address there that matched no label raises JumpError.
if ((sp_204b170_saveMask & 4294967294u) - 33861662u < 402u) {
throw Recomp.JumpError("FUN_0204B01C", 0x204B172u, sp_204b170_saveMask);
}
// Any other address is passed to IndirectJump. TailJump then receives the R14 value captured just
// before that jump, together with unwindTarget.
uint retJumpTable_204B172 = ctx.R14;
Recomp.IndirectJump(ctx, sp_204b170_saveMask);
Recomp.TailJump(ctx, retJumpTable_204B172, unwindTarget);
unwind_done_0x204B172: ;
// The mask 4294967263 clears only CPSR bit 5, the ARM Thumb state bit. It is then refilled from bit
// 0 of the return address, so the caller resumes in the state its return address encodes.
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((sp_204b170_saveMask & 1u) << 5), 255);
        }
    }
}
}
