/*
 * Two routines that drive an emulated ARM register context (`ctx`) and emulated memory, and charge
 * cycles to `Scheduler` through `CPUTiming` as they go. FUN_02003188 reads the word at
 * 0x2113a84+12 and returns at once if it is nonzero. Otherwise it sets that word to 1 and fills
 * fixed structures at 0x2113a84, 0x2113b70 and 0x2113bf0, and writes marker words at both ends of
 * a region. It then calls FUN_02003614, and calls FUN_02003260 on the block at 0x2113ab0.
 * FUN_02003260 takes a block pointer, a region end and stack arguments, and fills block fields
 * between helper calls. Both routines save registers on the emulated stack and can be re-entered
 * part-way through via pending-resume addresses.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02003188(RecompContext ctx) {
                NoteEntry(0x02003188) /* FUN_02003188 */;
// Bit 0 is cleared so the entry return address compares equal at exit whether or not its Thumb bit
// was set.
uint LR = ctx.R14 & ~1U;
// On a pending resume, control jumps straight to the matching post-call or label point and skips
// the prologue. This relies on the emulated stack and registers still holding the state from
// before the unwind.
if (HasPendingResume) {
if (TakePendingResume(0x020031ba)) goto AfterCall;
if (TakePendingResume(0x020031c6)) goto Label_1;
if (TakePendingResume(0x02003200)) goto AfterCall_1;
if (TakePendingResume(0x02003216)) goto AfterCall_2;
if (TakePendingResume(0x0200321e)) goto Label_2;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003180U, 6, true);

NoteBlock(ctx, 0x02003188 /* FUN_02003188 */);
// Pending scheduler events are serviced before the body runs, once the cycle count reaches
// `NextEvent`.
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02003188 /* FUN_02003188 */);
// Pushes R4 and the return address (8 bytes), then reserves 8 more bytes for the two local words
// filled before the FUN_02003260 call.
uint ctx_r13_3 = ctx.R13;
uint addr_3 = ctx_r13_3 - 8;
Memory.Write32(addr_3, ctx.R4);
Memory.Write32(addr_3 + 4, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 2, true);
ctx.R13 = ctx_r13_3 - 8;
ctx.R13 = ctx.R13 - 8;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003224U);
ctx.R0 = 0x2113a84;
ctx.R1 = Loads.Word(ctx.R0 + 12);
const uint op2_1 = 0x0;
uint op1_1 = ctx.R1;
var res_1 = op1_1 - op2_1;
ctx.N = (int)res_1 < 0;
ctx.Z = res_1 == 0;
ctx.C = op1_1 >= op2_1;
ctx.V = (((op1_1 ^ op2_1) & (op1_1 ^ res_1)) >> 31) != 0;
if (!ctx.Z)  {
	Scheduler.Cycles += CPUTiming.JumpCycles(0x0200321eU, true);
	goto Label_2;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003180U, 6, true) + CPUTiming.FetchCycles(0x020031a0U, 11, true);
ctx.R3 = 0x1;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003228U);
ctx.R1 = 0x2113aa4;
Memory.Write32(ctx.R0 + 12, ctx.R3);
Memory.Write32(ctx.R0 + 8, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200322cU);
ctx.R1 = 0x2113b70;
ctx.R2 = 0x10;
Memory.Write32(ctx.R1 + 112, ctx.R2);
ctx.R2 = 0x0;
Memory.Write32(ctx.R1 + 108, ctx.R2);
Memory.Write32(ctx.R1 + 100, ctx.R3);
Memory.Write32(ctx.R1 + 104, ctx.R2);
Memory.Write32(ctx.R1 + 116, ctx.R2);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003230U);
ctx.R2 = 0x0;
Memory.Write32(ctx.R0 + 36, ctx.R1);
Memory.Write32(ctx.R0 + 32, ctx.R1);
const uint op2_2 = 0x0;
uint op1_2 = ctx.R2;
var res_2 = op1_2 - op2_2;
ctx.N = (int)res_2 < 0;
ctx.Z = res_2 == 0;
ctx.V = (((op1_2 ^ op2_2) & (op1_2 ^ res_2)) >> 31) != 0;
// Signed greater-than test on R2 (Z clear and N equals V). R2 has just been set to 0 here.
if ((!ctx.Z && (ctx.N == ctx.V))) {
	Scheduler.Cycles += CPUTiming.JumpCycles(0x020031baU, true);
	goto AfterCall;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020031a0U, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003234U);
ctx.R0 = 0x27e0080;
Scheduler.Cycles += CPUTiming.JumpCycles(0x020031c6U, true);
goto Label_1;
AfterCall:
Scheduler.Cycles += CPUTiming.FetchCycles(0x020031a0U, 3, true) + CPUTiming.FetchCycles(0x020031c0U, 3, true);
// Computes R0 = 0x27e0000 + (0xfe << 6) - 0x400 = 0x27e0000 + 0x3f80 - 0x400 = 0x27e3b80, the same
// end address Label_1 places in R2.
ctx.R0 = 0xfe;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003238U);
ctx.R1 = 0x27e0000;
ctx.R0 = ctx.R0 << 6;
ctx.R1 = ctx.R1 + ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200323cU);
ctx.R0 = 0x400;
ctx.R0 = ctx.R1 - ctx.R0;
Label_1:
Scheduler.Cycles += CPUTiming.FetchCycles(0x020031c0U, 13, true) + CPUTiming.FetchCycles(0x020031e0U, 16, true);
// The region start is R0 - R2, stored at 0x2113bf0+16. The end, 0x27e3b80, is stored at +20. For
// example, with R0 = 0x27e0080 and R2 = 0, the start is 0x27e0080.
ctx.R3 = ctx.R0 - ctx.R2;
ctx.R0 = 0xfe;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003238U);
ctx.R1 = 0x27e0000;
ctx.R0 = ctx.R0 << 6;
ctx.R1 = ctx.R1 + ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200323cU);
ctx.R0 = 0x400;
ctx.R2 = ctx.R1 - ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003240U);
ctx.R0 = 0x2113bf0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003244U);
ctx.R1 = 0xfddb597d;
Memory.Write32(ctx.R0 + 20, ctx.R2);
Memory.Write32(ctx.R0 + 16, ctx.R3);
ctx.R3 = 0x0;
Memory.Write32(ctx.R0 + 24, ctx.R3);
uint op1_3 = ctx.R2;
const uint op2_3 = 0x8;
var res_3 = op1_3 - op2_3;
// Only C and V are updated by this subtraction; N and Z keep their earlier values.
ctx.C = op1_3 >= op2_3;
ctx.V = (((op1_3 ^ op2_3) & (op1_3 ^ res_3)) >> 31) != 0;
ctx.R2 = res_3;
Memory.Write32(ctx.R2, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003248U);
ctx.R2 = 0x7bf9dd5bU;
ctx.R1 = Loads.Word(ctx.R0 + 16);
Memory.Write32(ctx.R1, ctx.R2);
Memory.Write32(ctx.R0 + 32, ctx.R3);
Memory.Write32(ctx.R0 + 28, ctx.R3);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003224U);
ctx.R0 = 0x2113a84;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200324cU);
ctx.R1 = 0x2113aa0;
// The two halfwords at 0x2113a84+28 and +30 are cleared with 16-bit stores.
Memory.Write16(ctx.R0 + 28, (ushort)ctx.R3);
Memory.Write16(ctx.R0 + 30, (ushort)ctx.R3);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003250U);
ctx.R0 = 0x2ffffa0;
Memory.Write32(ctx.R0, ctx.R1);
const uint op1_4 = 0x0;
var res_4 = op1_4;
ctx.N = (int)res_4 < 0;
ctx.Z = res_4 == 0;
ctx.R0 = res_4;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02003614U, true);
// R14 gets the resume address with bit 0 set. If an unwind is in progress after the call and
// `TryResumeAt` does not take it, the routine returns so the unwind continues outward.
ctx.R14 = 0x02003201U;
PushActiveCall(0x02003200);
Funcs.FUN_02003614(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003200)) return;
AfterCall_1:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003200U, 11, true);
// The two local words become FUN_02003260's stack arguments. That routine pushes 20 bytes and
// reserves 12, so it reads [R13] = 0xc8 at R13+32 and [R13+4] = 0x1f at R13+36.
ctx.R0 = 0xc8;
Memory.Write32(ctx.R13, ctx.R0);
ctx.R0 = 0x1f;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003254U);
ctx.R4 = 0x2113ab0;
Memory.Write32(ctx.R13 + 4, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003258U);
ctx.R1 = 0x2003631;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200325cU);
ctx.R3 = 0x2113cf8;
// Arguments to FUN_02003260: R0 = block 0x2113ab0, R1 = 0x2003631, R2 = 0 and R3 = 0x2113cf8
// (region end).
uint op1_5 = ctx.R4;
const uint op2_5 = 0x0;
var res_5 = op1_5 + op2_5;
ctx.C = res_5 < op1_5;
ctx.V = (((op1_5 ^ res_5) & (op2_5 ^ res_5)) >> 31) != 0;
ctx.R0 = res_5;
const uint op2_6 = 0x0;
var res_6 = op2_6;
ctx.N = (int)res_6 < 0;
ctx.Z = res_6 == 0;
ctx.R2 = res_6;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02003260U, true);
ctx.R14 = 0x02003217U;
PushActiveCall(0x02003216);
Funcs.FUN_02003260(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003216)) return;
AfterCall_2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003200U, 4, true);
// Overwrites two fields FUN_02003260 just set. Offset 112, which held the 0x1f argument, becomes
// 0x20, and offset 100, which held 0, becomes 1.
ctx.R0 = 0x20;
Memory.Write32(ctx.R4 + 112, ctx.R0);
const uint op2_7 = 0x1;
var res_7 = op2_7;
ctx.N = (int)res_7 < 0;
ctx.Z = res_7 == 0;
ctx.R0 = res_7;
Memory.Write32(ctx.R4 + 100, ctx.R0);
Label_2:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02003200U, 1, true) + CPUTiming.FetchCycles(0x02003220U, 1, true);
// Drops the 8 local bytes, then pops R4 and the return address.
ctx.R13 = ctx.R13 + 8;
uint ctx_r13_5 = ctx.R13;
uint addr_5 = ctx_r13_5;
ctx.R4 = Memory.Read32(addr_5);
uint target_5 = Memory.Read32(addr_5 + 4);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_5, 2, false);
ctx.R13 = ctx_r13_5 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(target_5, (target_5 & 1U) != 0);
// A popped address equal to the entry R14 is a plain return. CPSR bit 5 is set from bit 0 of the
// popped return address before leaving.
if ((target_5 & ~1U) == LR) {
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_5 & 1U) << 5), 0xFF);
    return;
}
// A popped address matching an internal label resumes inside this routine. Any other address
// within the routine's own range throws `JumpError`. An address outside that range goes to
// `IndirectJump` and then `TailJump`.
switch (target_5 & ~1U) {
        case 0x020031baU: goto AfterCall;
case 0x020031c6U: goto Label_1;
case 0x0200321eU: goto Label_2;
}
if ((((target_5 & ~1U) >= 0x0200318aU) && ((target_5 & ~1U) <= 0x0200325fU))) throw JumpError("FUN_02003188", 0x02003220U, target_5);
uint lr = ctx.R14;
IndirectJump(ctx, target_5);
TailJump(ctx, lr, LR);
ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_5 & 1U) << 5), 0xFF);
            }
            public static void FUN_02003260(RecompContext ctx) {
                NoteEntry(0x02003260) /* FUN_02003260 */;
// Bit 0 is cleared for the same exit comparison as in FUN_02003188.
uint LR = ctx.R14 & ~1U;
if (HasPendingResume) {
if (TakePendingResume(0x02003270)) goto AfterCall;
if (TakePendingResume(0x02003276)) goto AfterCall_1;
if (TakePendingResume(0x02003288)) goto AfterCall_2;
if (TakePendingResume(0x020032c8)) goto AfterCall_3;
if (TakePendingResume(0x020032dc)) goto AfterCall_4;
if (TakePendingResume(0x020032f6)) goto AfterCall_5;
if (TakePendingResume(0x0200330c)) goto AfterCall_6;
if (TakePendingResume(0x02003316)) goto AfterCall_7;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003260U, 8, true);

NoteBlock(ctx, 0x02003260 /* FUN_02003260 */);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02003260 /* FUN_02003260 */);
// Pushes R4–R7 and the return address (20 bytes), then reserves 12 local bytes: R1 at [R13], R2 at
// [R13+4], and a call result at [R13+8].
uint ctx_r13_7 = ctx.R13;
uint addr_7 = ctx_r13_7 - 20;
Memory.Write32(addr_7, ctx.R4);
Memory.Write32(addr_7 + 4, ctx.R5);
Memory.Write32(addr_7 + 8, ctx.R6);
Memory.Write32(addr_7 + 12, ctx.R7);
Memory.Write32(addr_7 + 16, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7, 5, true);
ctx.R13 = ctx_r13_7 - 20;
ctx.R13 = ctx.R13 - 12;
// R5 keeps the block pointer and R6 the region end across all helper calls. The add-zero only
// moves R3 into R6 and sets flags.
ctx.R5 = ctx.R0;
Memory.Write32(ctx.R13, ctx.R1);
Memory.Write32(ctx.R13 + 4, ctx.R2);
uint op1_8 = ctx.R3;
uint op2_8 = 0x0;
var res_8 = op1_8 + op2_8;
ctx.N = (int)res_8 < 0;
ctx.Z = res_8 == 0;
ctx.C = res_8 < op1_8;
ctx.V = (((op1_8 ^ res_8) & (op2_8 ^ res_8)) >> 31) != 0;
ctx.R6 = res_8;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984U, false);
ctx.R14 = 0x02003271U;
PushActiveCall(0x02003270);
Funcs.FUN_02004984(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003270)) return;
AfterCall:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003260U, 3, true);
// The result of FUN_02004984 is kept at [R13+8] and handed to FUN_02004998 just before the
// epilogue.
Memory.Write32(ctx.R13 + 8, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02002fc8U, true);
ctx.R14 = 0x02003277U;
PushActiveCall(0x02003276);
Funcs.FUN_02002FC8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003276)) return;
AfterCall_1:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003260U, 5, true) + CPUTiming.FetchCycles(0x02003280U, 4, true);
ctx.R4 = 0x0;
// R13+36 is the caller's second stack word, stored at block+112. FUN_02002FC8's result goes to
// block+108, and offsets 100 and 116 are zeroed.
ctx.R1 = Loads.Word(ctx.R13 + 36);
Memory.Write32(ctx.R5 + 108, ctx.R0);
uint op1_9 = ctx.R5;
const uint op2_9 = 0x0;
var res_9 = op1_9 + op2_9;
ctx.N = (int)res_9 < 0;
ctx.Z = res_9 == 0;
ctx.C = res_9 < op1_9;
ctx.V = (((op1_9 ^ res_9) & (op2_9 ^ res_9)) >> 31) != 0;
ctx.R0 = res_9;
Memory.Write32(ctx.R5 + 112, ctx.R1);
Memory.Write32(ctx.R5 + 100, ctx.R4);
Memory.Write32(ctx.R5 + 116, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020030b4U, true);
ctx.R14 = 0x02003289U;
PushActiveCall(0x02003288);
Funcs.FUN_020030B4(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003288)) return;
AfterCall_2:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003280U, 12, true) + CPUTiming.FetchCycles(0x020032a0U, 16, true) + CPUTiming.FetchCycles(0x020032c0U, 4, true);
// Block+148 gets the region end and block+144 gets end - size, where size is the stack argument at
// R13+32. With end 0x2113cf8 and size 0xc8, the start is 0x2113c30.
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 148;
Memory.Write32(ctx.R0, ctx.R6);
ctx.R0 = Loads.Word(ctx.R13 + 32);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200331cU);
ctx.R1 = 0xfddb597d;
ctx.R7 = ctx.R6 - ctx.R0;
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 144;
Memory.Write32(ctx.R0, ctx.R7);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 152;
Memory.Write32(ctx.R0, ctx.R4);
ctx.R0 = ctx.R6;
ctx.R0 = ctx.R0 - 8;
// Marker words go 8 bytes below the end (0x2113cf0 in that example) and at the start address read
// back from block+144, using the same two constants as FUN_02003188.
Memory.Write32(ctx.R0, ctx.R1);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 144;
ctx.R6 = ctx.R6 - 8;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003320U);
ctx.R1 = 0x7bf9dd5b;
ctx.R0 = Loads.Word(ctx.R0);
ctx.R2 = ctx.R6;
Memory.Write32(ctx.R0, ctx.R1);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 160;
Memory.Write32(ctx.R0, ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 156;
Memory.Write32(ctx.R0, ctx.R4);
// FUN_0200368C receives the block, the first saved argument and end - 8.
ctx.R1 = Loads.Word(ctx.R13);
uint op1_10 = ctx.R5;
uint op2_10 = 0x0;
var res_10 = op1_10 + op2_10;
ctx.N = (int)res_10 < 0;
ctx.Z = res_10 == 0;
ctx.C = res_10 < op1_10;
ctx.V = (((op1_10 ^ res_10) & (op2_10 ^ res_10)) >> 31) != 0;
ctx.R0 = res_10;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0200368cU, false);
ctx.R14 = 0x020032c9U;
PushActiveCall(0x020032c8);
Funcs.FUN_0200368C(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020032c8)) return;
AfterCall_3:
Scheduler.Cycles += CPUTiming.FetchCycles(0x020032c0U, 10, true);
// Block+4 gets the second saved argument, and block+60 gets 0x2003329.
ctx.R0 = Loads.Word(ctx.R13 + 4);
ctx.R2 = Loads.Word(ctx.R13 + 32);
Memory.Write32(ctx.R5 + 4, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003324U);
ctx.R0 = 0x2003329;
// FUN_01FF97D0 gets R0 = 0, R1 = start + 4 and R2 = size - 12. This spans exactly the bytes
// between the two markers: with size 0xc8, from 0x2113c34 for 0xbc bytes, up to 0x2113cf0.
ctx.R1 = ctx.R7 + 4;
Memory.Write32(ctx.R5 + 60, ctx.R0);
ctx.R0 = 0x0;
uint op1_11 = ctx.R2;
const uint op2_11 = 0xc;
var res_11 = op1_11 - op2_11;
ctx.N = (int)res_11 < 0;
ctx.Z = res_11 == 0;
ctx.C = op1_11 >= op2_11;
ctx.V = (((op1_11 ^ op2_11) & (op1_11 ^ res_11)) >> 31) != 0;
ctx.R2 = res_11;
Scheduler.Cycles += 0x2L;
ctx.R14 = 0x020032ddU;
PushActiveCall(0x020032dc);
Funcs.FUN_01FF97D0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020032dc)) return;
AfterCall_4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x020032c0U, 2, true) + CPUTiming.FetchCycles(0x020032e0U, 11, true);
// Offsets 132, 136 and 140 are zeroed before FUN_02003684 is called with R0 = block and R1 = 0.
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 132;
Memory.Write32(ctx.R0, ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 136;
Memory.Write32(ctx.R0, ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 140;
Memory.Write32(ctx.R0, ctx.R4);
uint op1_12 = ctx.R5;
uint op2_12 = 0x0;
var res_12 = op1_12 + op2_12;
ctx.C = res_12 < op1_12;
ctx.V = (((op1_12 ^ res_12) & (op2_12 ^ res_12)) >> 31) != 0;
ctx.R0 = res_12;
const uint op2_13 = 0x0;
var res_13 = op2_13;
ctx.N = (int)res_13 < 0;
ctx.Z = res_13 == 0;
ctx.R1 = res_13;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02003684U, true);
ctx.R14 = 0x020032f7U;
PushActiveCall(0x020032f6);
Funcs.FUN_02003684(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020032f6)) return;
AfterCall_5:
Scheduler.Cycles += CPUTiming.FetchCycles(0x020032e0U, 5, true) + CPUTiming.FetchCycles(0x02003300U, 6, true);
// Offsets 128, 120 and 124 are zeroed. FUN_01FF97D0 is then called with R0 = 0, R1 = block+0xa4
// and R2 = 12, a 12-byte span ending at block+0xb0.
ctx.R0 = ctx.R5;
ctx.R0 = ctx.R0 + 128;
ctx.R1 = ctx.R5;
Memory.Write32(ctx.R0, ctx.R4);
ctx.R0 = 0x0;
uint op1_14 = ctx.R1;
const uint op2_14 = 0xa4;
var res_14 = op1_14 + op2_14;
ctx.C = res_14 < op1_14;
ctx.V = (((op1_14 ^ res_14) & (op2_14 ^ res_14)) >> 31) != 0;
ctx.R1 = res_14;
const uint op2_15 = 0xc;
var res_15 = op2_15;
ctx.N = (int)res_15 < 0;
ctx.Z = res_15 == 0;
ctx.R2 = res_15;
Memory.Write32(ctx.R5 + 120, ctx.R4);
Memory.Write32(ctx.R5 + 124, ctx.R4);
Scheduler.Cycles += 0x2L;
ctx.R14 = 0x0200330dU;
PushActiveCall(0x0200330c);
Funcs.FUN_01FF97D0(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x0200330c)) return;
AfterCall_6:
Scheduler.Cycles += CPUTiming.FetchCycles(0x02003300U, 5, true);
// R5 now points at block+0xb0, whose word is zeroed before FUN_02004998 gets the value saved from
// FUN_02004984.
uint op1_16 = ctx.R5;
const uint op2_16 = 0xb0;
var res_16 = op1_16 + op2_16;
ctx.N = (int)res_16 < 0;
ctx.Z = res_16 == 0;
ctx.C = res_16 < op1_16;
ctx.V = (((op1_16 ^ res_16) & (op2_16 ^ res_16)) >> 31) != 0;
ctx.R5 = res_16;
ctx.R0 = Loads.Word(ctx.R13 + 8);
Memory.Write32(ctx.R5, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998U, false);
ctx.R14 = 0x02003317U;
PushActiveCall(0x02003316);
Funcs.FUN_02004998(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x02003316)) return;
AfterCall_7:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02003300U, 2, true);
// Drops the 12 local bytes and pops R4–R7 and the return address.
ctx.R13 = ctx.R13 + 12;
uint ctx_r13_9 = ctx.R13;
uint addr_9 = ctx_r13_9;
ctx.R4 = Memory.Read32(addr_9);
ctx.R5 = Memory.Read32(addr_9 + 4);
ctx.R6 = Memory.Read32(addr_9 + 8);
ctx.R7 = Memory.Read32(addr_9 + 12);
uint target_9 = Memory.Read32(addr_9 + 16);
Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_9, 5, false);
ctx.R13 = ctx_r13_9 + 20;
Scheduler.Cycles += CPUTiming.JumpCycles(target_9, (target_9 & 1U) != 0);
if ((target_9 & ~1U) == LR) {
    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_9 & 1U) << 5), 0xFF);
    return;
}
// No internal labels are valid return targets here. A popped address inside 0x02003262–0x02003327
// throws; anything else is jumped to indirectly.
switch (target_9 & ~1U) {
        default:
    {
        if ((((target_9 & ~1U) >= 0x02003262U) && ((target_9 & ~1U) <= 0x02003327U))) throw JumpError("FUN_02003260", 0x02003318U, target_9);
uint lr = ctx.R14;
IndirectJump(ctx, target_9);
TailJump(ctx, lr, LR);
break;
    }
    }
ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target_9 & 1U) << 5), 0xFF);
            }
        }
    }
}
