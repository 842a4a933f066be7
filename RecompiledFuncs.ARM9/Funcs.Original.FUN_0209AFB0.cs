/*
 * Runs one emulated ARM9 Thumb routine against a CPU context. It takes an object pointer in R0 and
 * resets and fills a large block of that object's fields from the register arguments and from the
 * words its caller left on the stack. Along the way it calls a chain of other emulated routines,
 * some directly and some through function addresses read from the object's tables. The path forks
 * on whether the stack word at R13+0x18C equals 0xFFFF, which decides how the three-word values at
 * R5+0x44 and R5+0x50 are produced and how the word at R5+0x7C is set. Every call is followed by
 * an unwinding check, and many labels double as re-entry points for a pending resume at entry or a
 * mismatched return address at exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
public static void FUN_0209AFB0(RecompContext ctx) {
Recomp.NoteEntry(0x0209AFB0);
// Return address with bit 0 cleared; at exit it is compared with the popped link to choose between
// a plain return and a jump back into the body.
uint entryReturn = ctx.R14 & 0xFFFFFFFE;
// When a resume is pending, each TakePendingResume call tests one body address in turn, and the
// first match jumps to that label, skipping the prologue. The addresses are call return points
// (the odd values written to R14, minus bit 0) plus some branch targets. If none matches,
// execution falls through to a normal entry.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0209AFD8))
        goto L0;
    if (Recomp.TakePendingResume(0x0209AFE2))
        goto L1;
    if (Recomp.TakePendingResume(0x0209AFEE))
        goto L2;
    if (Recomp.TakePendingResume(0x0209AFF8))
        goto L3;
    if (Recomp.TakePendingResume(0x0209AFFE))
        goto L4;
    if (Recomp.TakePendingResume(0x0209B00A))
        goto L5;
    if (Recomp.TakePendingResume(0x0209B016))
        goto L6;
    if (Recomp.TakePendingResume(0x0209B01E))
        goto L7;
    if (Recomp.TakePendingResume(0x0209B028))
        goto L8;
    if (Recomp.TakePendingResume(0x0209B032))
        goto L9;
    if (Recomp.TakePendingResume(0x0209B038))
        goto L10;
    if (Recomp.TakePendingResume(0x0209B03E))
        goto L11;
    if (Recomp.TakePendingResume(0x0209B052))
        goto L12;
    if (Recomp.TakePendingResume(0x0209B054))
        goto L13;
    if (Recomp.TakePendingResume(0x0209B056))
        goto L14;
    if (Recomp.TakePendingResume(0x0209B0F2))
        goto L15;
    if (Recomp.TakePendingResume(0x0209B0F8))
        goto L16;
    if (Recomp.TakePendingResume(0x0209B106))
        goto L17;
    if (Recomp.TakePendingResume(0x0209B10E))
        goto L18;
    if (Recomp.TakePendingResume(0x0209B16E))
        goto L19;
    if (Recomp.TakePendingResume(0x0209B176))
        goto L20;
    if (Recomp.TakePendingResume(0x0209B17C))
        goto L21;
    if (Recomp.TakePendingResume(0x0209B184))
        goto L22;
    if (Recomp.TakePendingResume(0x0209B190))
        goto L23;
    if (Recomp.TakePendingResume(0x0209B1A2))
        goto L24;
    if (Recomp.TakePendingResume(0x0209B1AE))
        goto L25;
    if (Recomp.TakePendingResume(0x0209B1EA))
        goto L26;
    if (Recomp.TakePendingResume(0x0209B200))
        goto L27;
    if (Recomp.TakePendingResume(0x0209B234))
        goto L28;
    if (Recomp.TakePendingResume(0x0209B24A))
        goto L29;
    if (Recomp.TakePendingResume(0x0209B272))
        goto L30;
    if (Recomp.TakePendingResume(0x0209B276))
        goto L31;
    if (Recomp.TakePendingResume(0x0209B288))
        goto L32;
    if (Recomp.TakePendingResume(0x0209B2B4))
        goto L33;
    if (Recomp.TakePendingResume(0x0209B2C4))
        goto L34;
    if (Recomp.TakePendingResume(0x0209B2E6))
        goto L35;
    if (Recomp.TakePendingResume(0x0209B2E8))
        goto L36;
    if (Recomp.TakePendingResume(0x0209B304))
        goto L37;
    if (Recomp.TakePendingResume(0x0209B30E))
        goto L38;
    if (Recomp.TakePendingResume(0x0209B314))
        goto L39;
    if (Recomp.TakePendingResume(0x0209B31A))
        goto L40;
    if (Recomp.TakePendingResume(0x0209B328))
        goto L41;
    if (Recomp.TakePendingResume(0x0209B330))
        goto L42;
    if (Recomp.TakePendingResume(0x0209B348))
        goto L43;
    if (Recomp.TakePendingResume(0x0209B358))
        goto L44;
    if (Recomp.TakePendingResume(0x0209B392))
        goto L45;
    if (Recomp.TakePendingResume(0x0209B3B6))
        goto L46;
    if (Recomp.TakePendingResume(0x0209B3C2))
        goto L47;
    if (Recomp.TakePendingResume(0x0209B3D0))
        goto L48;
    if (Recomp.TakePendingResume(0x0209B3E6))
        goto L49;
    if (Recomp.TakePendingResume(0x0209B3F6))
        goto L50;
    if (Recomp.TakePendingResume(0x0209B400))
        goto L51;
    if (Recomp.TakePendingResume(0x0209B402))
        goto L52;
    if (Recomp.TakePendingResume(0x0209B408))
        goto L53;
    if (Recomp.TakePendingResume(0x0209B410))
        goto L54;
    if (Recomp.TakePendingResume(0x0209B414))
        goto L55;
}
// Charges the fetch cost of the instructions up to the first branch, then lets the scheduler
// service due events at the block address before the body touches memory.
Scheduler.Cycles += CPUTiming.FetchCycles(0x0209AFA0, 8, true) + CPUTiming.FetchCycles(0x0209AFC0, 6, true);
Recomp.NoteBlock(ctx, 0x0209AFB0);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209AFB0);
// Pushes R3–R7 and the link as six words below the incoming stack pointer, lowest register at the
// lowest address, and charges the run as one sequential transfer.
uint r13 = (uint)ctx.R13; uint r12 = (uint)(r13 - 24);
Memory.Write32(r12, (uint)ctx.R3);
Memory.Write32(r12 + 4, (uint)ctx.R4);
Memory.Write32(r12 + 8, (uint)ctx.R5);
Memory.Write32(r12 + 12, (uint)ctx.R6);
Memory.Write32(r12 + 16, (uint)ctx.R7);
Memory.Write32(r12 + 20, (uint)ctx.R14);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r12, 6, true);
// After the push and the 0x160-byte local area the frame is 0x178 bytes, so R13+0x178 and above
// are the words the caller placed on its stack; the code reads them at 0x178, 0x17C, 0x180, 0x184,
// 0x188, 0x18C and 0x190.
ctx.R13 = r13 - 24;
ctx.R13 -= 0x160;
// Keeps the incoming R1, R2 and R3 at R13+0, +4 and +8, and copies R0 into R5, which stays the
// object pointer for the rest of the routine; 0xFFFF goes into R1 for the comparison below.
Memory.Write32(ctx.R13, (uint)ctx.R1);
Memory.Write32(ctx.R13 + 0x4, (uint)ctx.R2);
ctx.R5 = ctx.R0;
ctx.R0 = Loads.Word(ctx.R13 + 0x18C);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2EC);
ctx.R1 = 0xFFFF;
Memory.Write32(ctx.R13 + 0x18C, (uint)ctx.R0);
ctx.R0 = Loads.Word(ctx.R13 + 0x18C);
Memory.Write32(ctx.R13 + 0x8, (uint)ctx.R3);
// R7 holds the stack word at 0x184 and is later read as a pointer to two signed halfwords; R6
// holds the word at 0x188, which is stored to R5+0x3C, R5+0x40 and the block returned at L40.
ctx.R7 = Loads.Word(ctx.R13 + 0x184);
ctx.R6 = Loads.Word(ctx.R13 + 0x188);
// Only Z is set here: equal means the stack word at 0x18C is exactly 0xFFFF, which takes the
// table-call path through L0–L3, and any other value branches to L4.
ctx.Z = ctx.R0 - ctx.R1 == 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209AFFE, true);
    goto L4;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFC0, 6, true);
// Loads the object pointer at R5+0x38, its first word as a table of function addresses, and the
// entry at +0x50; the call gets R0 = the local buffer at R13+0x68 and R1 = that object.
ctx.R1 = Loads.Word(ctx.R5 + 0x38);
ctx.R4 = ctx.R13 + 0x68;
ctx.R2 = Loads.Word(ctx.R1);
uint r4_8_ = ctx.R4;
uint r2_9_ = 0;
uint r0_17_ = r4_8_ + r2_9_;
// Moving R4 into R0 is done as an add of zero so the flags match an adds instruction: N and Z
// follow the value, while C and V always come out false because adding 0 cannot carry or overflow.
ctx.N = (int)r0_17_ < 0;
ctx.Z = r0_17_ == 0;
ctx.C = r0_17_ < r4_8_;
ctx.V = (int)(~(r4_8_ ^ r2_9_) & (r4_8_ ^ r0_17_)) < 0;
ctx.R0 = r0_17_;
ctx.R2 = Loads.Word(ctx.R2 + 0x50);
uint r2_11_ = ctx.R2;
// The call target is whatever address sits in the table, so it is resolved at run time through
// LookupFunc; the odd return address marks the caller as Thumb code, and bit 0 of the target is
// passed to the jump timing.
ctx.R14 = 0x0209AFD9;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(r2_11_, (r2_11_ & 1) != 0);
ctx.R14 = 0x0209AFD9;
Recomp.LookupFunc(r2_11_)(ctx);
// If an unwind is in progress and TryResumeAt rejects this return point, the method returns at
// once without running its epilogue; otherwise execution continues at L0.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209AFD8)) return;
L0:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFC0, 4, true) + CPUTiming.FetchCycles(0x0209AFE0, 1, true);
ctx.R0 = ctx.R5;
// FUN_02029164 receives R0 = R5+0x44 and R1 = the buffer the table call just filled; L2, L26 and
// L28 make the same kind of call with a field address and a local three-word block.
ctx.R0 = (uint)(ctx.R0 + 0x44);
uint r4_12_ = ctx.R4;
uint r1_7_ = 0;
uint r0_20_ = r4_12_ + r1_7_;
ctx.N = (int)r0_20_ < 0;
ctx.Z = r0_20_ == 0;
ctx.C = r0_20_ < r4_12_;
ctx.V = (int)(~(r4_12_ ^ r1_7_) & (r4_12_ ^ r0_20_)) < 0;
ctx.R1 = r0_20_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029164, false);
ctx.R14 = 0x0209AFE3;
// Direct calls are bracketed by PushActiveCall and PopActiveCall with the call-site address; the
// calls through LookupFunc in this routine are not.
Recomp.PushActiveCall(0x0209AFE2);
Funcs.FUN_02029164(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209AFE2)) return;
L1:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFE0, 6, true);
ctx.R1 = Loads.Word(ctx.R5 + 0x38);
ctx.R4 = ctx.R13 + 0x5C;
ctx.R2 = Loads.Word(ctx.R1);
uint r4_16_ = ctx.R4;
uint r2_21_ = 0;
uint r0_31_ = r4_16_ + r2_21_;
ctx.N = (int)r0_31_ < 0;
ctx.Z = r0_31_ == 0;
ctx.C = r0_31_ < r4_16_;
ctx.V = (int)(~(r4_16_ ^ r2_21_) & (r4_16_ ^ r0_31_)) < 0;
ctx.R0 = r0_31_;
// The second table entry, at +0x54, fills the buffer at R13+0x5C, which then goes to FUN_02029164
// together with R5+0x50.
ctx.R2 = Loads.Word(ctx.R2 + 0x54);
uint r2_23_ = ctx.R2;
ctx.R14 = 0x0209AFEF;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(r2_23_, (r2_23_ & 1) != 0);
ctx.R14 = 0x0209AFEF;
Recomp.LookupFunc(r2_23_)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209AFEE)) return;
L2:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFE0, 5, true);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x50);
uint r4_20_ = ctx.R4;
uint r1_16_ = 0;
uint r0_35_ = r4_20_ + r1_16_;
ctx.N = (int)r0_35_ < 0;
ctx.Z = r0_35_ == 0;
ctx.C = r0_35_ < r4_20_;
ctx.V = (int)(~(r4_20_ ^ r1_16_) & (r4_20_ ^ r0_35_)) < 0;
ctx.R1 = r0_35_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029164, false);
ctx.R14 = 0x0209AFF9;
Recomp.PushActiveCall(0x0209AFF8);
Funcs.FUN_02029164(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209AFF8)) return;
L3:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFE0, 3, true);
// Both R5+0x40 and R5+0x3C get the stack word from 0x188; L30 repeats these two stores on the
// other path.
Memory.Write32(ctx.R5 + 0x40, (uint)ctx.R6);
Memory.Write32(ctx.R5 + 0x3C, (uint)ctx.R6);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B056, true);
goto L14;
L4:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209AFE0, 1, true) + CPUTiming.FetchCycles(0x0209B000, 3, true);
// Saves the current word at R5+0x30 at R13+0xC; when it is zero there is nothing to walk and
// control goes straight to L9.
ctx.R0 = Loads.Word(ctx.R5 + 0x30);
Memory.Write32(ctx.R13 + 0xC, (uint)ctx.R0);
uint r0_39_ = ctx.R0;
uint r1_22_ = 0;
uint r0_41_ = r0_39_ - r1_22_;
// Compare with zero: C is always set, since any unsigned value is at least 0, and V is always
// clear, so only Z decides the branch.
ctx.N = (int)r0_41_ < 0;
ctx.Z = r0_41_ == 0;
ctx.C = r0_39_ >= r1_22_;
ctx.V = (int)((r0_39_ ^ r1_22_) & (r0_39_ ^ r0_41_)) < 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B032, true);
    goto L9;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B000, 2, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02026E04, true);
ctx.R14 = 0x0209B00B;
Recomp.PushActiveCall(0x0209B00A);
// FUN_02026E04 returns in R0 a pointer to two words that the loop uses as a step and a count: R4
// takes the count at +4 and R13+0x14 the step at +0, while R13+0x10 starts at the saved R5+0x30
// value.
Funcs.FUN_02026E04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B00A)) return;
L5:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B000, 6, true);
ctx.R1 = Loads.Word(ctx.R13 + 0xC);
ctx.R4 = Loads.Word(ctx.R0 + 0x4);
Memory.Write32(ctx.R13 + 0x10, (uint)ctx.R1);
ctx.R1 = Loads.Word(ctx.R0);
Memory.Write32(ctx.R13 + 0x14, (uint)ctx.R1);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B028, true);
// Enters the loop at its test, so a count of zero runs no iterations.
goto L8;
L6:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B000, 4, true);
// The loop head is a block boundary, so due events are serviced once per iteration.
Recomp.NoteBlock(ctx, 0x0209B016);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209B016);
// Calls the first entry of the function table found at the current element's first word, with R0 =
// that element.
ctx.R0 = Loads.Word(ctx.R13 + 0x10);
ctx.R1 = Loads.Word(ctx.R0);
ctx.R1 = Loads.Word(ctx.R1);
uint r1_34_ = ctx.R1;
ctx.R14 = 0x0209B01F;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(r1_34_, (r1_34_ & 1) != 0);
ctx.R14 = 0x0209B01F;
Recomp.LookupFunc(r1_34_)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B01E)) return;
L7:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B000, 1, true) + CPUTiming.FetchCycles(0x0209B020, 4, true);
// Advances the element pointer by the step and decrements the count. For example, a base B, step
// 0x20 and count 3 calls the entry for B, B+0x20 and B+0x40, then leaves with R4 = 0.
ctx.R1 = Loads.Word(ctx.R13 + 0x10);
ctx.R0 = Loads.Word(ctx.R13 + 0x14);
ctx.R4 = (uint)(ctx.R4 - 0x01);
ctx.R0 = (uint)(ctx.R1 + ctx.R0);
Memory.Write32(ctx.R13 + 0x10, (uint)ctx.R0);
L8:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B020, 2, true);
uint r4_56_ = ctx.R4;
uint r0_61_ = 0;
uint r0_63_ = r4_56_ - r0_61_;
ctx.N = (int)r0_63_ < 0;
ctx.Z = r0_63_ == 0;
ctx.C = r4_56_ >= r0_61_;
ctx.V = (int)((r4_56_ ^ r0_61_) & (r4_56_ ^ r0_63_)) < 0;
// Loops back while R4 is non-zero; the test is for equality only, so the count is treated as an
// exact number of steps.
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B016, true);
    goto L6;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B020, 3, true);
// After the loop, the pointer saved at R13+0xC is handed to FUN_02026CE8.
ctx.R0 = Loads.Word(ctx.R13 + 0xC);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02026CE8, true);
ctx.R14 = 0x0209B033;
Recomp.PushActiveCall(0x0209B032);
Funcs.FUN_02026CE8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B032)) return;
L9:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B020, 3, true);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2F0);
// The constant goes to FUN_02026998; its result is kept in R4 with add-zero flags and also passed
// on to FUN_02026E04.
ctx.R0 = 0xFFFFFE5C;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02026998, true);
ctx.R14 = 0x0209B039;
Recomp.PushActiveCall(0x0209B038);
Funcs.FUN_02026998(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B038)) return;
L10:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B020, 3, true);
uint r0_67_ = ctx.R0;
uint r0_69_ = 0;
uint r0_71_ = r0_67_ + r0_69_;
ctx.N = (int)r0_71_ < 0;
ctx.Z = r0_71_ == 0;
ctx.C = r0_71_ < r0_67_;
ctx.V = (int)(~(r0_67_ ^ r0_69_) & (r0_67_ ^ r0_71_)) < 0;
ctx.R4 = r0_71_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02026E04, true);
ctx.R14 = 0x0209B03F;
Recomp.PushActiveCall(0x0209B03E);
Funcs.FUN_02026E04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B03E)) return;
L11:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B020, 1, true) + CPUTiming.FetchCycles(0x0209B040, 6, true);
// Writes 105 << 2 = 420 into the first word and 1 into the second word of the block FUN_02026E04
// returned, the same two words the loop above reads as step and count.
ctx.R1 = 105;
ctx.R1 = (uint)(ctx.R1 << 0x2);
Memory.Write32(ctx.R0, (uint)ctx.R1);
ctx.R1 = 0x01;
Memory.Write32(ctx.R0 + 0x4, (uint)ctx.R1);
uint r4_113_ = ctx.R4;
ctx.Z = r4_113_ == 0;
// A zero result from FUN_02026998 skips FUN_0202F9FC and stores 0 to R5+0x30; otherwise the value
// FUN_0202F9FC returns for it is stored there.
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B054, true);
    goto L13;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B040, 3, true);
uint r4_114_ = ctx.R4;
uint r3_50_ = 0;
uint r0_74_ = r4_114_ + r3_50_;
ctx.N = (int)r0_74_ < 0;
ctx.Z = r0_74_ == 0;
ctx.C = r0_74_ < r4_114_;
ctx.V = (int)(~(r4_114_ ^ r3_50_) & (r4_114_ ^ r0_74_)) < 0;
ctx.R0 = r0_74_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202F9FC, true);
ctx.R14 = 0x0209B053;
Recomp.PushActiveCall(0x0209B052);
Funcs.FUN_0202F9FC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B052)) return;
L12:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B040, 1, true);
ctx.R4 = ctx.R0;
L13:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B040, 1, true);
Memory.Write32(ctx.R5 + 0x30, (uint)ctx.R4);
L14:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B040, 5, true) + CPUTiming.FetchCycles(0x0209B060, 16, true) + CPUTiming.FetchCycles(0x0209B080, 16, true) + CPUTiming.FetchCycles(0x0209B0A0, 16, true) + CPUTiming.FetchCycles(0x0209B0C0, 16, true) + CPUTiming.FetchCycles(0x0209B0E0, 7, true);
// This chain rewrites the low bits of the flag word at R5+0x68. Bit 0 is set and bit 5 cleared,
// then bits 4, 3, 2 and 1 each take the bit just above them, so the cleared bit 5 propagates down
// and all four end up 0. Bit 6 is cleared last, so 0xFF becomes 0x81.
ctx.R1 = Loads.Word(ctx.R5 + 0x68);
ctx.R0 = 1;
ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
ctx.R2 = ctx.R1;
ctx.R0 = 1;
ctx.R2 = (uint)(ctx.R2 | ctx.R0);
ctx.R0 = 32;
ctx.R2 = (uint)(ctx.R2 & ~ctx.R0);
ctx.R1 = 16;
ctx.R0 = ctx.R2;
ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
// Shifting left 26 and right 31 isolates bit 5, and the shifts left 31 and right 27 place it at
// bit 4; the three later groups do the same for bits 4→3, 3→2 and 2→1.
ctx.R1 = (uint)(ctx.R2 << 0x1a);
ctx.R1 >>= 31;
ctx.R1 <<= 0x1f;
ctx.R1 >>= 27;
ctx.R2 = ctx.R0;
ctx.R2 = (uint)(ctx.R2 | ctx.R1);
ctx.R1 = 8;
ctx.R0 = ctx.R2;
ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
ctx.R1 = (uint)(ctx.R2 << 0x1b);
ctx.R1 >>= 31;
ctx.R1 <<= 0x1f;
ctx.R1 >>= 28;
ctx.R2 = ctx.R0;
ctx.R2 = (uint)(ctx.R2 | ctx.R1);
ctx.R1 = 4;
ctx.R0 = ctx.R2;
ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
ctx.R1 = (uint)(ctx.R2 << 0x1c);
ctx.R1 >>= 31;
ctx.R1 <<= 0x1f;
ctx.R1 >>= 29;
ctx.R2 = ctx.R0;
ctx.R2 = (uint)(ctx.R2 | ctx.R1);
ctx.R1 = 2;
ctx.R0 = ctx.R2;
ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
ctx.R1 = (uint)(ctx.R2 << 0x1d);
ctx.R1 >>= 31;
ctx.R1 <<= 0x1f;
ctx.R1 >>= 30;
ctx.R1 = (uint)(ctx.R1 | ctx.R0);
ctx.R0 = 64;
ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
ctx.R0 = ctx.R5;
Memory.Write32(ctx.R5 + 0x68, (uint)ctx.R1);
// Byte fields: 255 at R5+0x6C, the low bytes of the incoming R1 and R2 (kept at R13 and R13+4) at
// +0x6D and +0x6E, and 0 at +0x6F; the word at +0x74 is cleared too.
ctx.R1 = 255;
ctx.R0 = (uint)(ctx.R0 + 0x6C);
Memory.Write8(ctx.R0, (byte)ctx.R1);
ctx.R1 = ctx.R5;
ctx.R0 = Loads.Word(ctx.R13);
ctx.R1 = (uint)(ctx.R1 + 0x6D);
Memory.Write8(ctx.R1, (byte)ctx.R0);
ctx.R1 = ctx.R5;
ctx.R0 = Loads.Word(ctx.R13 + 0x4);
ctx.R1 = (uint)(ctx.R1 + 0x6E);
Memory.Write8(ctx.R1, (byte)ctx.R0);
ctx.R4 = 0;
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x6F);
ctx.R1 = ctx.R5;
Memory.Write32(ctx.R5 + 0x74, (uint)ctx.R4);
Memory.Write8(ctx.R0, (byte)ctx.R4);
// The halfword at +0x78 takes the low 16 bits of the stack word at 0x18C, and +0x7A those of the
// word at 0x180.
ctx.R0 = Loads.Word(ctx.R13 + 0x18C);
ctx.R1 = (uint)(ctx.R1 + 0x78);
Memory.Write16(ctx.R1, (ushort)ctx.R0);
ctx.R0 = ctx.R5;
ctx.R1 = Loads.Word(ctx.R13 + 0x180);
ctx.R0 = (uint)(ctx.R0 + 0x7A);
Memory.Write16(ctx.R0, (ushort)ctx.R1);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x84);
ctx.R0 = Loads.Word(ctx.R0);
// A non-zero word at R5+0x84 is passed to FUN_020936EC and then cleared with R4, which was set to
// 0 before the call; a zero word skips both.
uint r0_81_ = ctx.R0;
uint r0_83_ = 0;
uint r0_85_ = r0_81_ - r0_83_;
ctx.N = (int)r0_85_ < 0;
ctx.Z = r0_85_ == 0;
ctx.C = r0_81_ >= r0_83_;
ctx.V = (int)((r0_81_ ^ r0_83_) & (r0_81_ ^ r0_85_)) < 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B0F8, true);
    goto L16;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B0E0, 2, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020936EC, true);
ctx.R14 = 0x0209B0F3;
Recomp.PushActiveCall(0x0209B0F2);
Funcs.FUN_020936EC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B0F2)) return;
L15:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B0E0, 3, true);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x84);
Memory.Write32(ctx.R0, (uint)ctx.R4);
L16:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B0E0, 4, true) + CPUTiming.FetchCycles(0x0209B100, 1, true);
// The word at R5+0x88 is handled the same way, but cleared with an explicit 0.
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x88);
ctx.R0 = Loads.Word(ctx.R0);
uint r0_87_ = ctx.R0;
uint r0_89_ = 0;
uint r0_91_ = r0_87_ - r0_89_;
ctx.N = (int)r0_91_ < 0;
ctx.Z = r0_91_ == 0;
ctx.C = r0_87_ >= r0_89_;
ctx.V = (int)((r0_87_ ^ r0_89_) & (r0_87_ ^ r0_91_)) < 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B10E, true);
    goto L18;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B100, 2, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020936EC, true);
ctx.R14 = 0x0209B107;
Recomp.PushActiveCall(0x0209B106);
Funcs.FUN_020936EC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B106)) return;
L17:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B100, 4, true);
ctx.R0 = ctx.R5;
ctx.R1 = 0;
ctx.R0 = (uint)(ctx.R0 + 0x88);
Memory.Write32(ctx.R0, (uint)ctx.R1);
L18:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B100, 9, true) + CPUTiming.FetchCycles(0x0209B120, 16, true) + CPUTiming.FetchCycles(0x0209B140, 16, true) + CPUTiming.FetchCycles(0x0209B160, 6, true);
// Resets a run of fields with R4 = 0: the halfwords at 0x90, 0x92, 0x94, 0x96, 0x98, 0xB0 and
// 0xB2, the word at 0xA0, and the bytes at 0x70 and 0x71; the word at 0x9C becomes 1.
ctx.R0 = ctx.R5;
ctx.R4 = 0;
ctx.R0 = (uint)(ctx.R0 + 0x92);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x96);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x98);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x90);
ctx.R1 = ctx.R5;
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R1 = (uint)(ctx.R1 + 0x9C);
ctx.R0 = 0x01;
Memory.Write32(ctx.R1, (uint)ctx.R0);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
Memory.Write32(ctx.R0, (uint)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x70);
Memory.Write8(ctx.R0, (byte)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0xB0);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0xB2);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x94);
Memory.Write16(ctx.R0, (ushort)ctx.R4);
// Clears bit 7 of the flag word at +0x68, so after L14 and this step its bits 1–7 are all 0 and
// bit 0 is 1.
ctx.R1 = Loads.Word(ctx.R5 + 0x68);
ctx.R0 = 128;
ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x71);
Memory.Write32(ctx.R5 + 0x68, (uint)ctx.R1);
Memory.Write8(ctx.R0, (byte)ctx.R4);
// 10 << 12 = 0xA000 (40960) goes to the word at +0xB4.
ctx.R1 = 10;
ctx.R0 = ctx.R5;
ctx.R1 = (uint)(ctx.R1 << 0xc);
ctx.R0 = (uint)(ctx.R0 + 0xB4);
Memory.Write32(ctx.R0, (uint)ctx.R1);
// Re-reads R5+0x30, which holds the value chosen at L13, or on the 0xFFFF path whatever it held on
// entry; zero skips everything through L30 and goes to L31.
ctx.R0 = Loads.Word(ctx.R5 + 0x30);
uint r0_95_ = ctx.R0;
uint r0_97_ = 0;
uint r0_99_ = r0_95_ - r0_97_;
ctx.N = (int)r0_99_ < 0;
ctx.Z = r0_99_ == 0;
ctx.C = r0_95_ >= r0_97_;
ctx.V = (int)((r0_95_ ^ r0_97_) & (r0_95_ ^ r0_99_)) < 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B16E, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B160, 1, true);
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B276, true);
    goto L31;
}
L19:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B160, 4, true);
// FUN_0202FB38 gets R0 = that R5+0x30 value, R1 = the incoming R3 from R13+8, and R2 = the stack
// word at 0x178; the same two values later index a table at L34.
ctx.R1 = Loads.Word(ctx.R13 + 0x8);
ctx.R2 = Loads.Word(ctx.R13 + 0x178);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0202FB38, true);
ctx.R14 = 0x0209B177;
Recomp.PushActiveCall(0x0209B176);
Funcs.FUN_0202FB38(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B176)) return;
L20:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B160, 3, true);
// The stack word at 0x18C goes to FUN_02087918, and its result becomes R1 for FUN_0206B9A8, which
// is given the local buffer at R13+0xF0 in R0.
ctx.R0 = Loads.Word(ctx.R13 + 0x18C);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02087918, true);
ctx.R14 = 0x0209B17D;
Recomp.PushActiveCall(0x0209B17C);
Funcs.FUN_02087918(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B17C)) return;
L21:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B160, 2, true) + CPUTiming.FetchCycles(0x0209B180, 2, true);
uint r0_103_ = ctx.R0;
uint r2_102_ = 0;
uint r0_105_ = r0_103_ + r2_102_;
ctx.N = (int)r0_105_ < 0;
ctx.Z = r0_105_ == 0;
ctx.C = r0_105_ < r0_103_;
ctx.V = (int)(~(r0_103_ ^ r2_102_) & (r0_103_ ^ r0_105_)) < 0;
ctx.R1 = r0_105_;
ctx.R0 = ctx.R13 + 0xF0;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0206B9A8, true);
ctx.R14 = 0x0209B185;
Recomp.PushActiveCall(0x0209B184);
Funcs.FUN_0206B9A8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B184)) return;
L22:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B180, 5, true);
// R0 = 1 - 3 = 0xFFFFFFFE, that is -2. The word at R13+0x15C sits at offset 0x6C inside the buffer
// just filled; when it is -2, R4 keeps whatever it held, otherwise R4 points at the buffer.
ctx.R0 = 1;
ctx.R1 = Loads.Word(ctx.R13 + 0x15C);
ctx.R0 = (uint)(ctx.R0 - 3);
uint r1_96_ = ctx.R1;
uint r0_111_ = r1_96_ - ctx.R0;
ctx.Z = r0_111_ == 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B190, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B180, 1, true);
    ctx.R4 = ctx.R13 + 0xF0;
}
L23:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B180, 8, true) + CPUTiming.FetchCycles(0x0209B1A0, 1, true);
// The byte at R5+0x71 takes the low byte of the halfword at R4+2.
ctx.R1 = Loads.Halfword(ctx.R4 + 0x2);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x71);
Memory.Write8(ctx.R0, (byte)ctx.R1);
// A second buffer at R13+0x80 is filled by FUN_0206B9A8, this time from the stack word at 0x18C
// itself rather than from FUN_02087918's result.
ctx.R4 = ctx.R13 + 0x80;
ctx.R1 = Loads.Word(ctx.R13 + 0x18C);
uint r4_167_ = ctx.R4;
uint r2_155_ = 0;
uint r0_113_ = r4_167_ + r2_155_;
ctx.N = (int)r0_113_ < 0;
ctx.Z = r0_113_ == 0;
ctx.C = r0_113_ < r4_167_;
ctx.V = (int)(~(r4_167_ ^ r2_155_) & (r4_167_ ^ r0_113_)) < 0;
ctx.R0 = r0_113_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0206B9A8, true);
ctx.R14 = 0x0209B1A3;
Recomp.PushActiveCall(0x0209B1A2);
Funcs.FUN_0206B9A8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B1A2)) return;
L24:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B1A0, 5, true);
// ~1 is again -2, and R13+0xEC is offset 0x6C in this second buffer. When it equals -2, R4 becomes
// 0; otherwise R4 keeps the value set before the call. The byte at R4+0x14 is then copied to
// R5+0x72.
ctx.R0 = 1;
ctx.R1 = Loads.Word(ctx.R13 + 0xEC);
ctx.R0 = (uint)~ctx.R0;
uint r1_115_ = ctx.R1;
uint r0_119_ = r1_115_ - ctx.R0;
ctx.Z = r0_119_ == 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B1AE, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B1A0, 1, true);
    ctx.R4 = 0;
}
L25:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B1A0, 9, true) + CPUTiming.FetchCycles(0x0209B1C0, 16, true) + CPUTiming.FetchCycles(0x0209B1E0, 5, true);
ctx.R1 = Memory.Read8(ctx.R4 + 0x14);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x72);
Memory.Write8(ctx.R0, (byte)ctx.R1);
// Follows R5+0x30 to the pointer at its +0xA0 and sign-extends the halfwords at offsets 44, 46 and
// 48 into the words at R13+0x2C, +0x30 and +0x34. FUN_02069B7C then gets R0 = that three-word
// block and R1 = the same pointer plus 56.
ctx.R1 = Loads.Word(ctx.R5 + 0x30);
ctx.R4 = ctx.R13 + 0x2C;
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 44;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
Memory.Write32(ctx.R13 + 0x2C, (uint)ctx.R0);
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 46;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
Memory.Write32(ctx.R13 + 0x30, (uint)ctx.R0);
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 48;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
ctx.R1 = (uint)(ctx.R1 + 0xA0);
Memory.Write32(ctx.R13 + 0x34, (uint)ctx.R0);
ctx.R1 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R4;
uint r1_117_ = ctx.R1;
uint r2_211_ = 56;
uint r1_118_ = r1_117_ + r2_211_;
ctx.N = (int)r1_118_ < 0;
ctx.Z = r1_118_ == 0;
ctx.C = r1_118_ < r1_117_;
ctx.V = (int)(~(r1_117_ ^ r2_211_) & (r1_117_ ^ r1_118_)) < 0;
ctx.R1 = r1_118_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02069B7C, true);
ctx.R14 = 0x0209B1EB;
Recomp.PushActiveCall(0x0209B1EA);
Funcs.FUN_02069B7C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B1EA)) return;
L26:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209B1E0, 11, true);
// Copies the three words at R4 (R13+0x2C) to R13+0x50, two as a sequential load/store pair charged
// as one run and the third singly, then passes the copy with R0 = R5+68 (0x44) to FUN_02029164.
ctx.R2 = ctx.R13 + 0x50;
uint r4_182_ = ctx.R4;
uint r3_78_ = r4_182_;
ctx.R0 = Memory.Read32(r3_78_);
ctx.R1 = Memory.Read32(r3_78_ + 4);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r3_78_, 2, false);
ctx.R4 = r4_182_ + 0x8;
ctx.R3 = ctx.R2;
uint r2_213_ = ctx.R2;
uint r1_120_ = r2_213_;
Memory.Write32(r1_120_, (uint)ctx.R0);
Memory.Write32(r1_120_ + 4, (uint)ctx.R1);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r1_120_, 2, true);
ctx.R2 = r2_213_ + 0x8;
ctx.R0 = Loads.Word(ctx.R4);
ctx.R1 = ctx.R3;
Memory.Write32(ctx.R2, (uint)ctx.R0);
ctx.R0 = ctx.R5;
uint r0_129_ = ctx.R0;
uint r2_215_ = 68;
uint r0_131_ = r0_129_ + r2_215_;
ctx.N = (int)r0_131_ < 0;
ctx.Z = r0_131_ == 0;
ctx.C = r0_131_ < r0_129_;
ctx.V = (int)(~(r0_129_ ^ r2_215_) & (r0_129_ ^ r0_131_)) < 0;
ctx.R0 = r0_131_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029164, false);
ctx.R14 = 0x0209B201;
Recomp.PushActiveCall(0x0209B200);
Funcs.FUN_02029164(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B200)) return;
L27:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B200, 16, true) + CPUTiming.FetchCycles(0x0209B220, 10, true);
// Repeats the sequence for the halfwords at 50, 52 and 54, using R13+0x20 as the block and
// R13+0x44 as the copy, and hands the copy with R5+80 (0x50) to FUN_02029164.
ctx.R1 = Loads.Word(ctx.R5 + 0x30);
ctx.R4 = ctx.R13 + 0x20;
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 50;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
Memory.Write32(ctx.R13 + 0x20, (uint)ctx.R0);
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 52;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
Memory.Write32(ctx.R13 + 0x24, (uint)ctx.R0);
ctx.R0 = ctx.R1;
ctx.R0 = (uint)(ctx.R0 + 0xA0);
ctx.R2 = Loads.Word(ctx.R0);
ctx.R0 = 54;
ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
ctx.R1 = (uint)(ctx.R1 + 0xA0);
Memory.Write32(ctx.R13 + 0x28, (uint)ctx.R0);
ctx.R1 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R4;
uint r1_130_ = ctx.R1;
uint r2_219_ = 56;
uint r1_121_ = r1_130_ + r2_219_;
ctx.N = (int)r1_121_ < 0;
ctx.Z = r1_121_ == 0;
ctx.C = r1_121_ < r1_130_;
ctx.V = (int)(~(r1_130_ ^ r2_219_) & (r1_130_ ^ r1_121_)) < 0;
ctx.R1 = r1_121_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02069B7C, true);
ctx.R14 = 0x0209B235;
Recomp.PushActiveCall(0x0209B234);
Funcs.FUN_02069B7C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B234)) return;
L28:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209B220, 6, true) + CPUTiming.FetchCycles(0x0209B240, 5, true);
ctx.R2 = ctx.R13 + 0x44;
uint r4_185_ = ctx.R4;
uint r3_79_ = r4_185_;
ctx.R0 = Memory.Read32(r3_79_);
ctx.R1 = Memory.Read32(r3_79_ + 4);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r3_79_, 2, false);
ctx.R4 = r4_185_ + 0x8;
ctx.R3 = ctx.R2;
uint r2_221_ = ctx.R2;
uint r1_123_ = r2_221_;
Memory.Write32(r1_123_, (uint)ctx.R0);
Memory.Write32(r1_123_ + 4, (uint)ctx.R1);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r1_123_, 2, true);
ctx.R2 = r2_221_ + 0x8;
ctx.R0 = Loads.Word(ctx.R4);
ctx.R1 = ctx.R3;
Memory.Write32(ctx.R2, (uint)ctx.R0);
ctx.R0 = ctx.R5;
uint r0_133_ = ctx.R0;
uint r2_223_ = 80;
uint r0_135_ = r0_133_ + r2_223_;
ctx.N = (int)r0_135_ < 0;
ctx.Z = r0_135_ == 0;
ctx.C = r0_135_ < r0_133_;
ctx.V = (int)(~(r0_133_ ^ r2_223_) & (r0_133_ ^ r0_135_)) < 0;
ctx.R0 = r0_135_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02029164, false);
ctx.R14 = 0x0209B24B;
Recomp.PushActiveCall(0x0209B24A);
Funcs.FUN_02029164(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B24A)) return;
L29:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B240, 10, true);
// Replaces the word at R5+0x48 with the negated sum of itself and the word at R5+0x54; for
// example, 0x100 and 0x20 give -0x120, stored as 0xFFFFFEE0.
ctx.R1 = Loads.Word(ctx.R5 + 0x48);
ctx.R0 = Loads.Word(ctx.R5 + 0x54);
ctx.R0 = (uint)(ctx.R1 + ctx.R0);
ctx.R0 = 0 - ctx.R0;
Memory.Write32(ctx.R5 + 0x48, (uint)ctx.R0);
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0x71);
// When the byte at R5+0x71, set at L23, equals 74, four fields are overwritten with constants: 45
// << 14 = 0xB4000 at +0x50, 70 << 12 = 0x46000 at +0x54, and the two loaded words at +0x44 and
// +0x48, which replaces the negated value just stored.
ctx.R0 = Memory.Read8(ctx.R0);
uint r0_139_ = ctx.R0;
uint r1_127_ = 74;
uint r0_141_ = r0_139_ - r1_127_;
ctx.Z = r0_141_ == 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B272, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B240, 1, true) + CPUTiming.FetchCycles(0x0209B260, 9, true);
    ctx.R0 = 45;
    ctx.R0 = (uint)(ctx.R0 << 0xe);
    Memory.Write32(ctx.R5 + 0x50, (uint)ctx.R0);
    ctx.R0 = 70;
    ctx.R0 = (uint)(ctx.R0 << 0xc);
    Memory.Write32(ctx.R5 + 0x54, (uint)ctx.R0);
    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2F4);
    ctx.R0 = 0xFFFA6000;
    Memory.Write32(ctx.R5 + 0x44, (uint)ctx.R0);
    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2F8);
    ctx.R0 = 0xFFFDD000;
    Memory.Write32(ctx.R5 + 0x48, (uint)ctx.R0);
}
L30:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B260, 2, true);
Memory.Write32(ctx.R5 + 0x40, (uint)ctx.R6);
Memory.Write32(ctx.R5 + 0x3C, (uint)ctx.R6);
L31:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B260, 5, true);
// After this step the word at R5+0xB8 is 0 on both branches; the test only skips the store when it
// already is.
ctx.R0 = ctx.R5;
ctx.R0 = (uint)(ctx.R0 + 0xB8);
ctx.R0 = Loads.Word(ctx.R0);
uint r0_143_ = ctx.R0;
ctx.Z = r0_143_ == 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B288, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B280, 4, true);
    ctx.R0 = ctx.R5;
    ctx.R1 = 0;
    ctx.R0 = (uint)(ctx.R0 + 0xB8);
    Memory.Write32(ctx.R0, (uint)ctx.R1);
}
L32:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B280, 12, true) + CPUTiming.FetchCycles(0x0209B2A0, 3, true);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2FC);
// Clears the halfwords at R5+262 and R5+264 (R1 = 262, then 264) and the words at +0xF0 and +0xF4,
// leaving R0 = 0 for the test at L34.
ctx.R1 = 262;
ctx.R0 = 0;
ctx.R2 = ctx.R5;
Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
ctx.R2 = (uint)(ctx.R2 + 0xF0);
Memory.Write32(ctx.R2, (uint)ctx.R0);
ctx.R1 = (uint)(ctx.R1 + 0x2);
Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
ctx.R1 = ctx.R5;
ctx.R1 = (uint)(ctx.R1 + 0xF4);
Memory.Write32(ctx.R1, (uint)ctx.R0);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B2EC);
ctx.R2 = 0xFFFF;
// The 0x18C stack word is checked against 0xFFFF again. Equal sets R5+0x7C to the R5+0x38 pointer
// plus 24, calls entry +0xC of R5's own function table with R0 = R5, stores the result at R5+0x80,
// and writes 6 to the halfword at +0x96.
ctx.R1 = Loads.Word(ctx.R13 + 0x18C);
uint r1_132_ = ctx.R1;
uint r2_229_ = ctx.R2;
uint r0_145_ = r1_132_ - r2_229_;
ctx.Z = r0_145_ == 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B2C4, true);
    goto L34;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2A0, 7, true);
ctx.R0 = Loads.Word(ctx.R5 + 0x38);
ctx.R0 = (uint)(ctx.R0 + 24);
Memory.Write32(ctx.R5 + 0x7C, (uint)ctx.R0);
{
    uint r0_146_ = (uint)ctx.R5;
    uint r2_231_ = 0;
    uint r2_233_ = r0_146_ + r2_231_;
    ctx.N = (int)r2_233_ < 0;
    ctx.Z = r2_233_ == 0;
    ctx.C = r2_233_ < r0_146_;
    ctx.V = (int)(~(r0_146_ ^ r2_231_) & (r0_146_ ^ r2_233_)) < 0;
    ctx.R0 = r2_233_;
}
{
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 0xC);
    uint arm9_pc = ctx.R1;
    ctx.R14 = 0x0209B2B5;
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(arm9_pc, (arm9_pc & 1) != 0);
    ctx.R14 = 0x0209B2B5;
    Recomp.LookupFunc(arm9_pc)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B2B4)) return;
}
L33:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2A0, 6, true) + CPUTiming.FetchCycles(0x0209B2C0, 2, true);
ctx.R1 = ctx.R5;
ctx.R1 = (uint)(ctx.R1 + 0x80);
Memory.Write32(ctx.R1, (uint)ctx.R0);
ctx.R0 = ctx.R5;
ctx.R1 = 6;
ctx.R0 = (uint)(ctx.R0 + 0x96);
Memory.Write16(ctx.R0, (ushort)ctx.R1);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B314, true);
goto L39;
L34:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2C0, 4, true);
// Arriving from L32 with R0 = 0, R0 - 1 is 0xFFFFFFFF, so the test asks whether the stack word at
// 0x17C is all ones; if so, L36 stores a fixed address at R5+0x7C.
ctx.R1 = Loads.Word(ctx.R13 + 0x17C);
ctx.R0 = (uint)(ctx.R0 - 1);
uint r1_143_ = ctx.R1;
uint r0_152_ = r1_143_ - ctx.R0;
ctx.Z = r0_152_ == 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B2E8, true);
    goto L36;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2C0, 10, true) + CPUTiming.FetchCycles(0x0209B2E0, 3, true);
// Otherwise R5+0x7C comes from a table. The stack word at 0x178 selects a 16-byte entry in the
// array at the incoming R3, and its word at offset 0x34 is read; the code adds 4 and then 24 times
// the 0x17C word. For example, index 2 reads at R3+0x54, and a value P with R1 = 3 gives P + 4 +
// 72.
ctx.R0 = Loads.Word(ctx.R13 + 0x178);
ctx.R2 = ctx.R0 << 4;
ctx.R0 = Loads.Word(ctx.R13 + 0x8);
ctx.R0 = (uint)(ctx.R0 + ctx.R2);
ctx.R0 = Loads.Word(ctx.R0 + 0x34);
ctx.R2 = (uint)(ctx.R0 + 4);
ctx.R0 = 24;
uint r0_155_ = ctx.R1 * ctx.R0;
ctx.R0 = r0_155_;
ctx.R0 = (uint)(ctx.R2 + ctx.R0);
Memory.Write32(ctx.R5 + 0x7C, (uint)ctx.R0);
uint r5_41_ = ctx.R5;
uint r3_96_ = 0;
uint r0_157_ = r5_41_ + r3_96_;
ctx.N = (int)r0_157_ < 0;
ctx.Z = r0_157_ == 0;
ctx.C = r0_157_ < r5_41_;
ctx.V = (int)(~(r5_41_ ^ r3_96_) & (r5_41_ ^ r0_157_)) < 0;
ctx.R0 = r0_157_;
// This branch calls FUN_020C4C10 with R0 = R5 directly instead of the table entry, and its result
// joins L38 to be stored at R5+0x80.
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C4C10, true);
ctx.R14 = 0x0209B2E7;
Recomp.PushActiveCall(0x0209B2E6);
Funcs.FUN_020C4C10(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B2E6)) return;
L35:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2E0, 1, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B30E, true);
goto L38;
L36:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B2E0, 2, true);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B300);
// The fixed address is stored at R5+0x7C in L37, after which entry +0xC of R5's function table is
// called as on the 0xFFFF path.
ctx.R0 = 0x021083F8;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B304, true);
L37:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B300, 5, true);
Memory.Write32(ctx.R5 + 0x7C, (uint)ctx.R0);
uint r5_45_ = ctx.R5;
uint r2_246_ = 0;
uint r0_159_ = r5_45_ + r2_246_;
ctx.N = (int)r0_159_ < 0;
ctx.Z = r0_159_ == 0;
ctx.C = r0_159_ < r5_45_;
ctx.V = (int)(~(r5_45_ ^ r2_246_) & (r5_45_ ^ r0_159_)) < 0;
ctx.R0 = r0_159_;
{
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 0xC);
    uint arm9_pc = ctx.R1;
    ctx.R14 = 0x0209B30F;
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(arm9_pc, (arm9_pc & 1) != 0);
    ctx.R14 = 0x0209B30F;
    Recomp.LookupFunc(arm9_pc)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B30E)) return;
}
L38:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B300, 3, true);
ctx.R1 = ctx.R5;
ctx.R1 = (uint)(ctx.R1 + 0x80);
Memory.Write32(ctx.R1, (uint)ctx.R0);
L39:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B300, 3, true);
uint r5_47_ = ctx.R5;
uint r4_249_ = 0;
uint r0_167_ = r5_47_ + r4_249_;
ctx.N = (int)r0_167_ < 0;
ctx.Z = r0_167_ == 0;
ctx.C = r0_167_ < r5_47_;
ctx.V = (int)(~(r5_47_ ^ r4_249_) & (r5_47_ ^ r0_167_)) < 0;
ctx.R0 = r0_167_;
// FUN_020C41EC with R0 = R5 returns the pointer kept in R4 for the rest of the routine; every
// later store through R4, including the final one at L55, targets it.
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C41EC, true);
ctx.R14 = 0x0209B31B;
Recomp.PushActiveCall(0x0209B31A);
Funcs.FUN_020C41EC(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B31A)) return;
L40:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B300, 3, true) + CPUTiming.FetchCycles(0x0209B320, 1, true);
ctx.R4 = ctx.R0;
// A zero stack word at 0x190 takes L43, which copies the two signed halfwords at R7 and R7+2
// unchanged; otherwise FUN_0209B428 is called twice with R0 = 2 and the two results are added to
// them.
ctx.R0 = Loads.Word(ctx.R13 + 0x190);
uint r0_170_ = ctx.R0;
uint r1_150_ = 0;
uint r0_171_ = r0_170_ - r1_150_;
ctx.Z = r0_171_ == 0;
ctx.C = r0_170_ >= r1_150_;
ctx.V = (int)((r0_170_ ^ r1_150_) & (r0_170_ ^ r0_171_)) < 0;
if (ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B348, true);
    goto L43;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B320, 3, true);
uint r0_172_ = 2;
ctx.N = (int)r0_172_ < 0;
ctx.Z = r0_172_ == 0;
ctx.R0 = r0_172_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B428, true);
ctx.R14 = 0x0209B329;
Recomp.PushActiveCall(0x0209B328);
Funcs.FUN_0209B428(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B328)) return;
L41:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B320, 4, true);
Memory.Write32(ctx.R13 + 0x18, (uint)ctx.R0);
uint r0_173_ = 2;
ctx.N = (int)r0_173_ < 0;
ctx.Z = r0_173_ == 0;
ctx.R0 = r0_173_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B428, true);
ctx.R14 = 0x0209B331;
Recomp.PushActiveCall(0x0209B330);
Funcs.FUN_0209B428(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B330)) return;
L42:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B320, 8, true) + CPUTiming.FetchCycles(0x0209B340, 4, true);
// The halfword at R5+280 (70 << 2) gets the first sum, with the first result kept at R13+0x18
// across the second call; the second sum goes to R5+282 at L44.
ctx.R1 = 0;
ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R1);
ctx.R1 = Loads.Word(ctx.R13 + 0x18);
ctx.R1 = (uint)(ctx.R2 + ctx.R1);
ctx.R2 = 70;
ctx.R2 = (uint)(ctx.R2 << 0x2);
Memory.Write16(ctx.R5 + ctx.R2, (ushort)ctx.R1);
ctx.R1 = 2;
ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R1);
ctx.R1 = (uint)(ctx.R1 + ctx.R0);
ctx.R0 = (uint)(ctx.R2 + 0x2);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B358, true);
goto L44;
L43:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B340, 8, true);
ctx.R0 = 0;
ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R0);
ctx.R0 = 70;
ctx.R0 = (uint)(ctx.R0 << 0x2);
Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
ctx.R1 = 2;
ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R1);
ctx.R0 = (uint)(ctx.R0 + 0x2);
L44:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B340, 4, true) + CPUTiming.FetchCycles(0x0209B360, 16, true) + CPUTiming.FetchCycles(0x0209B380, 9, true);
// R4+0 gets the 0x188 stack word and R4+0x10 its negation. R6 is then reused as the base 410, so
// 410 - 130 = 280 and 410 - 128 = 282 address the two halfwords just written. Each is
// sign-extended and shifted left 12 into R4+0x24 and R4+0x28, while R4+0x20 gets 410 itself.
Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
Memory.Write32(ctx.R4, (uint)ctx.R6);
ctx.R0 = 0 - ctx.R6;
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B41C);
ctx.R6 = 410;
Memory.Write32(ctx.R4 + 0x10, (uint)ctx.R0);
ctx.R0 = ctx.R6;
Memory.Write32(ctx.R4 + 0x20, (uint)ctx.R6);
ctx.R0 = (uint)(ctx.R0 - 130);
ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
ctx.R0 = (uint)(ctx.R0 << 0xc);
Memory.Write32(ctx.R4 + 0x24, (uint)ctx.R0);
ctx.R0 = ctx.R6;
ctx.R0 = (uint)(ctx.R0 - 128);
ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
ctx.R0 = (uint)(ctx.R0 << 0xc);
Memory.Write32(ctx.R4 + 0x28, (uint)ctx.R0);
// R13+0x1C receives R0, which holds 2 at this point; L46 reads it back.
ctx.R0 = 2;
ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R0);
Memory.Write32(ctx.R13 + 0x1C, (uint)ctx.R0);
ctx.R7 = ctx.R13 + 0x38;
// Adding the sign bit before the arithmetic shift halves the halfword from R7+2, rounding toward
// zero: -5 gives -2 and 7 gives 3, and the result shifted left 12 (-8192 or 12288) goes to
// R4+0x2C.
ctx.R0 = (uint)(ctx.R1 >> 0x1f);
ctx.R0 = (uint)(ctx.R1 + ctx.R0);
ctx.R0 = (uint)((int)ctx.R0 >> 1);
ctx.R0 = (uint)(ctx.R0 << 0xc);
Memory.Write32(ctx.R4 + 0x2C, (uint)ctx.R0);
// FUN_020C4E04 receives R0 = the local block at R13+0x38 and R1 = R5; the three words it leaves
// there are copied to R13+0x74 at L45.
ctx.R0 = ctx.R7;
uint r5_55_ = ctx.R5;
uint r4_258_ = 0;
uint r0_177_ = r5_55_ + r4_258_;
ctx.N = (int)r0_177_ < 0;
ctx.Z = r0_177_ == 0;
ctx.C = r0_177_ < r5_55_;
ctx.V = (int)(~(r5_55_ ^ r4_258_) & (r5_55_ ^ r0_177_)) < 0;
ctx.R1 = r0_177_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020C4E04, true);
ctx.R14 = 0x0209B393;
Recomp.PushActiveCall(0x0209B392);
Funcs.FUN_020C4E04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B392)) return;
L45:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209B380, 7, true) + CPUTiming.FetchCycles(0x0209B3A0, 2, true);
uint r7_61_ = ctx.R7;
uint r2_258_ = r7_61_;
ctx.R0 = Memory.Read32(r2_258_);
ctx.R1 = Memory.Read32(r2_258_ + 4);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r2_258_, 2, false);
ctx.R7 = r7_61_ + 0x8;
ctx.R2 = ctx.R13 + 0x74;
uint r2_264_ = ctx.R2;
uint r3_110_ = r2_264_;
Memory.Write32(r3_110_, (uint)ctx.R0);
Memory.Write32(r3_110_ + 4, (uint)ctx.R1);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r3_110_, 2, true);
ctx.R2 = r2_264_ + 0x8;
ctx.R0 = Loads.Word(ctx.R7);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B420);
ctx.R1 = 0xFFFF;
Memory.Write32(ctx.R2, (uint)ctx.R0);
// The third test of the 0x18C word: any value other than 0xFFFF goes to L48. On 0xFFFF, the
// incoming R1 saved at R13 picks the formula, with an unsigned compare against 7, so values of 7
// and above use L46.
ctx.R0 = Loads.Word(ctx.R13 + 0x18C);
uint r0_184_ = ctx.R0;
uint r1_148_ = ctx.R1;
uint r0_186_ = r0_184_ - r1_148_;
ctx.Z = r0_186_ == 0;
if (!ctx.Z) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B3D0, true);
    goto L48;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3A0, 3, true);
ctx.R0 = Loads.Word(ctx.R13);
uint r0_187_ = ctx.R0;
uint r1_149_ = 7;
ctx.C = r0_187_ >= r1_149_;
if (ctx.C) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B3B6, true);
} else {
    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3A0, 6, true);
    ctx.R0 = Loads.Word(ctx.R13 + 0x74);
    // The arithmetic shift right by 12 keeps the sign, so 0x3000 gives 3 and 0xFFFFF000 gives -1;
    // this branch adds 410 - 146 = 264, so 0x3000 yields 267.
    ctx.R1 = (uint)((int)ctx.R0 >> 12);
    ctx.R0 = ctx.R6;
    ctx.R0 = (uint)(ctx.R0 - 146);
    ctx.R0 = (uint)(ctx.R1 + ctx.R0);
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B3C2, true);
    goto L47;
}
L46:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3A0, 5, true) + CPUTiming.FetchCycles(0x0209B3C0, 1, true);
// L46 subtracts 10 from the word at R13+0x1C, writes it back, and then subtracts the shifted
// R13+0x74 word from it.
ctx.R0 = Loads.Word(ctx.R13 + 0x74);
ctx.R1 = (uint)((int)ctx.R0 >> 12);
ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
ctx.R0 = (uint)(ctx.R0 - 10);
Memory.Write32(ctx.R13 + 0x1C, (uint)ctx.R0);
ctx.R0 = (uint)(ctx.R0 - ctx.R1);
L47:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3C0, 7, true);
// R6 becomes 410 - 126 = 284; the value is stored to the halfword at R5+284, and the halfword at
// 282 is copied to 286.
ctx.R6 = ctx.R6 - 126;
Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x0209B424);
ctx.R0 = 282;
ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
ctx.R0 = (uint)(ctx.R0 + 4);
Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B3E6, true);
goto L49;
L48:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3C0, 8, true) + CPUTiming.FetchCycles(0x0209B3E0, 3, true);
// On this path R5+284 gets the negated shifted word, and R5+286 (410 - 124) gets a copy of R5+282.
ctx.R0 = Loads.Word(ctx.R13 + 0x74);
ctx.R0 = (uint)((int)ctx.R0 >> 12);
ctx.R1 = (uint)0 - ctx.R0;
ctx.R0 = ctx.R6;
ctx.R0 = (uint)(ctx.R0 - 126);
Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
ctx.R0 = ctx.R6;
ctx.R0 = (uint)(ctx.R0 - 128);
ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
ctx.R6 = ctx.R6 - 124;
Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
L49:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3E0, 5, true);
// Reads the halfword at R5+284 (71 << 2) with sign; zero or negative takes L52, since the signed
// less-or-equal test is Z set or N different from V.
ctx.R0 = 71;
ctx.R0 = (uint)(ctx.R0 << 0x2);
ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
uint r0_190_ = ctx.R0;
uint r1_151_ = 0;
uint r0_192_ = r0_190_ - r1_151_;
ctx.N = (int)r0_192_ < 0;
ctx.Z = r0_192_ == 0;
ctx.V = (int)((r0_190_ ^ r1_151_) & (r0_190_ ^ r0_192_)) < 0;
if (ctx.Z || ctx.N != ctx.V) {
    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B402, true);
    goto L52;
}
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3E0, 3, true);
// Shifts the value left 12 for FUN_020182C8; C takes bit 20, the last bit shifted out.
uint r0_194_ = ctx.R0 << 0xc;
ctx.N = (int)r0_194_ < 0;
ctx.Z = r0_194_ == 0;
ctx.C = (ctx.R0 & 0x100000) != 0;
ctx.R0 = r0_194_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020182C8, false);
ctx.R14 = 0x0209B3F7;
Recomp.PushActiveCall(0x0209B3F6);
Funcs.FUN_020182C8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B3F6)) return;
L50:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B3E0, 5, true);
// On the positive branch the result goes in R1 and 63 << 24 = 0x3F000000 in R0 for FUN_02018F44.
// Only V is recomputed by the add of zero, and it stays clear; the shift leaves N, Z and C clear
// because bit 8 of 63 is 0.
uint r1_157_ = ctx.R0;
uint r0_197_ = 0;
uint r1_158_ = r1_157_ + r0_197_;
ctx.V = (int)(~(r1_157_ ^ r0_197_) & (r1_157_ ^ r1_158_)) < 0;
ctx.R1 = r1_158_;
ctx.R0 = 63;
uint r0_198_ = ctx.R0 << 0x18;
uint r0_199_ = r0_198_;
ctx.N = (int)r0_199_ < 0;
ctx.Z = r0_199_ == 0;
ctx.C = (ctx.R0 & 0x100) != 0;
ctx.R0 = r0_199_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02018F44, false);
ctx.R14 = 0x0209B401;
Recomp.PushActiveCall(0x0209B400);
Funcs.FUN_02018F44(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B400)) return;
L51:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B400, 1, true);
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0209B410, true);
goto L54;
L52:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B400, 3, true);
// The non-positive branch makes the same FUN_020182C8 call, then passes its result in R0 and
// 0x3F000000 in R1 to FUN_02019174, the reverse register order of the positive branch.
uint r0_202_ = ctx.R0 << 0xc;
ctx.N = (int)r0_202_ < 0;
ctx.Z = r0_202_ == 0;
ctx.C = (ctx.R0 & 0x100000) != 0;
ctx.R0 = r0_202_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020182C8, false);
ctx.R14 = 0x0209B409;
Recomp.PushActiveCall(0x0209B408);
Funcs.FUN_020182C8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B408)) return;
L53:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B400, 4, true);
ctx.R1 = 63;
uint r1_169_ = ctx.R1 << 0x18;
uint r1_170_ = r1_169_;
ctx.N = (int)r1_170_ < 0;
ctx.Z = r1_170_ == 0;
ctx.C = (ctx.R1 & 0x100) != 0;
ctx.R1 = r1_170_;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02019174, false);
ctx.R14 = 0x0209B411;
Recomp.PushActiveCall(0x0209B410);
Funcs.FUN_02019174(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B410)) return;
L54:
Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x0209B400, 2, true);
// Both branches meet at FUN_020189D8, whose R0 result is written to R4+0x24, replacing the value
// stored there after L44.
Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020189D8, false);
ctx.R14 = 0x0209B415;
Recomp.PushActiveCall(0x0209B414);
Funcs.FUN_020189D8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209B414)) return;
L55:
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209B400, 3, true);
Memory.Write32(ctx.R4 + 0x24, (uint)ctx.R0);
// Frees the 0x160-byte local area, pops R3–R7 and the return address from the layout the prologue
// pushed, and moves R13 past the six words, giving back the stack pointer the routine was entered
// with.
ctx.R13 = ctx.R13 + 0x160;
uint r13_68_ = ctx.R13;
uint r0_211_ = r13_68_;
ctx.R3 = Memory.Read32(r0_211_);
ctx.R4 = Memory.Read32(r0_211_ + 4);
ctx.R5 = Memory.Read32(r0_211_ + 8);
ctx.R6 = Memory.Read32(r0_211_ + 12);
ctx.R7 = Memory.Read32(r0_211_ + 16);
uint r14_22 = Memory.Read32(r0_211_ + 20);
Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(r0_211_, 6, false);
ctx.R13 = r13_68_ + 0x18;
Scheduler.Cycles += (long)CPUTiming.JumpCycles(r14_22, (r14_22 & 1) != 0);
// A return address equal to the one seen at entry ends the routine normally. Any other value is
// looked up among the listed body addresses, and a match resumes at that label.
if ((r14_22 & ~1u) != entryReturn) {
    uint savedLink;
    uint returnTarget = r14_22 & ~1u;
    switch (returnTarget) {
    case 0x0209AFD8: goto L0;
    case 0x0209AFEE: goto L2;
    case 0x0209AFFE: goto L4;
    case 0x0209B016: goto L6;
    case 0x0209B01E: goto L7;
    case 0x0209B028: goto L8;
    case 0x0209B032: goto L9;
    case 0x0209B054: goto L13;
    case 0x0209B056: goto L14;
    case 0x0209B0F8: goto L16;
    case 0x0209B10E: goto L18;
    case 0x0209B16E: goto L19;
    case 0x0209B190: goto L23;
    case 0x0209B1AE: goto L25;
    case 0x0209B272: goto L30;
    case 0x0209B276: goto L31;
    case 0x0209B288: goto L32;
    case 0x0209B2B4: goto L33;
    case 0x0209B2C4: goto L34;
    case 0x0209B2E8: goto L36;
    case 0x0209B304: goto L37;
    case 0x0209B30E: goto L38;
    case 0x0209B314: goto L39;
    case 0x0209B348: goto L43;
    case 0x0209B358: goto L44;
    case 0x0209B3B6: goto L46;
    case 0x0209B3C2: goto L47;
    case 0x0209B3D0: goto L48;
    case 0x0209B3E6: goto L49;
    case 0x0209B402: goto L52;
    case 0x0209B410: goto L54;
    }
    // Unmatched addresses from 0x0209AFB2 up to 0x0209AFB2 + 1142 - 1 = 0x0209B427 lie inside this
    // routine and throw. The unsigned subtraction makes addresses below the start wrap to large
    // values that do not throw. Anything else runs as an indirect jump, after which TailJump
    // continues with the link saved here and the entry return address.
    if ((r14_22 & ~1u) - 0x0209AFB2 < 1142)
        throw Recomp.JumpError("FUN_0209AFB0", 0x0209B418, r14_22);
    savedLink = ctx.R14;
    Recomp.IndirectJump(ctx, r14_22);
    Recomp.TailJump(ctx, savedLink, entryReturn);
}
// Bit 0 of the return address becomes CPSR bit 5, the Thumb state bit.
ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)r14_22 & 1) << 5), 0xFF);
}
}
}
}
