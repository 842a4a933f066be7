/*
 * Decides whether both of two linked records are in an acceptable state and returns the answer in
 * R0: 1 if each pointer at offsets 28 and 32 of the R0 object is either null or points to a record
 * whose signed byte at offset 2 is nonzero, otherwise 0. R4 and R2 serve as per-record pass flags,
 * and R3 holds the result until the epilogue copies it into R0. R4 and the return address are
 * pushed on entry and popped at the end. The popped address then either ends the call, re-enters a
 * label in this method, or leaves through an indirect jump.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {

public static partial class Original {

/// <summary>Function at 0202F540.<br/>
/// Stack slots: 2<br/>
/// Declared registers: R0, R1, R2, R3, R14, R4, R13</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void FUN_0202F540(RecompContext ctx) {
Recomp.NoteEntry(0x0202F540u);
// The caller's return address with the Thumb bit cleared; the epilogue compares the popped PC
// against it to recognise an ordinary return.
uint dispatch = ctx.R14 & ~1u;
// When a resume is pending for one of these addresses, execution re-enters at the matching label
// and skips the prologue and its push.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0202F558u))
        goto L_0202F558;
    if (Recomp.TakePendingResume(0x0202F55Au))
        goto L_0202F55A;
    if (Recomp.TakePendingResume(0x0202F560u))
        goto L_0202F560;
    if (Recomp.TakePendingResume(0x0202F578u))
        goto L_0202F578;
    if (Recomp.TakePendingResume(0x0202F57Au))
        goto L_0202F57A;
    if (Recomp.TakePendingResume(0x0202F580u))
        goto L_0202F580;
    if (Recomp.TakePendingResume(0x0202F586u))
        goto L_0202F586;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 6, true);
Recomp.NoteBlock(ctx, 0x0202F540u);
// Due scheduler events run before the block executes, once the accumulated cycle count reaches the
// next event time.
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F540u);
{
    // Pushes R4 and R14 below SP (R4 at the lower address), matching the two-slot pop in the
    // epilogue.
    var _sp = ctx.R13;
    var _pa = _sp - 8u;
    Memory.Write32(_pa, ctx.R4);
    Memory.Write32(_pa + 4u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pa, 2, true);
    ctx.R13 -= 8u;
}
ctx.R2 = Loads.Word(ctx.R0 + 28u);
// R3 is the result and starts at 0; R4 is the first record's pass flag and starts at 1.
ctx.R3 = 0u;
ctx.R4 = 1u;
ctx.Z = ctx.R2 == 0u;
// A null pointer at offset 28 passes immediately, keeping R4 = 1.
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F560u, true);
    goto L_0202F560;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 4, true);
}
ctx.R1 = 2u;
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
ctx.Z = ctx.R1 == 0u;
// A nonzero byte sets R1 = 0 and leaves R4 = 1; a zero byte sets R1 = 1, which clears R4 at the
// next test. For example, byte 0 gives R1 = 1, then R4 = 0, and the function returns 0.
if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F558u, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 2, true);
    ctx.R1 = ctx.R4;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F55Au, true);
    goto L_0202F55A;
}
L_0202F558:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 1, true);
ctx.R1 = ctx.R3;
L_0202F55A:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 2, true);
ctx.Z = ctx.R1 == 0u;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F560u, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F540u, 1, true);
    ctx.R4 = 0u;
}
L_0202F560:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 2, true);
ctx.Z = ctx.R4 == 0u;
// If the first record failed, the function returns at once with R3 still 0.
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F586u, true);
    goto L_0202F586;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 4, true);
}
// Applies the same null-or-nonzero-byte test to the pointer at offset 32, using R2 as its pass
// flag.
ctx.R1 = Loads.Word(ctx.R0 + 32u);
ctx.R2 = 1u;
ctx.Z = ctx.R1 == 0u;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F580u, true);
    goto L_0202F580;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 4, true);
}
ctx.R0 = 2u;
ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
ctx.Z = ctx.R0 == 0u;
if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F578u, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 2, true);
    ctx.R0 = ctx.R2;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F57Au, true);
    goto L_0202F57A;
}
L_0202F578:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 1, true);
ctx.R0 = 0u;
L_0202F57A:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 2, true);
ctx.Z = ctx.R0 == 0u;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F580u, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F560u, 1, true);
    ctx.R2 = 0u;
}
L_0202F580:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F580u, 2, true);
ctx.Z = ctx.R2 == 0u;
// R3 becomes 1 only when the second record also passed.
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F586u, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F580u, 1, true);
    ctx.R3 = 1u;
}
L_0202F586:
do {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202F580u, 2, true);
// Copies the result into R0 with flags set as an add of zero would set them: C and V are always
// false, and Z holds only when the result is 0.
ctx.R0 = ctx.R3 + 0u;
ctx.N = (int)ctx.R0 < 0;
ctx.Z = ctx.R0 == 0u;
ctx.C = ctx.R0 < ctx.R3;
ctx.V = ((ctx.R3 ^ ctx.R0) & (0u ^ ctx.R0)) >> 31 != 0u;
uint _pc;
{
    var _sp = ctx.R13;
    uint _addr = _sp;
    // Pops R4 and the return address in the same order they were pushed.
    ctx.R4 = Memory.Read32(_addr);
    _pc = Memory.Read32(_addr + 4u);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
    ctx.R13 = _sp + 8u;
}
Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0u);
if ((_pc & ~1u) == dispatch) goto dispatch_done;
uint t = _pc & ~1u;
if (t <= 0x0202F560u) {
    switch (t) {
        case 0x0202F558: goto L_0202F558;
        case 0x0202F55A: goto L_0202F55A;
        case 0x0202F560: goto L_0202F560;
    }
} else if (t <= 0x0202F57Au) {
    switch (t) {
        case 0x0202F578: goto L_0202F578;
        case 0x0202F57A: goto L_0202F57A;
    }
} else if (t == 0x0202F580) {
    goto L_0202F580;
} else if (t == 0x0202F586) {
    goto L_0202F586;
}
// A target inside this function's range that matches no label cannot be continued, so it raises a
// jump error.
if ((_pc & ~1u) - 0x0202F542u < 0x48u)
    throw Recomp.JumpError("FUN_0202F540", 0x0202F588u, _pc);
uint _tail_lr = ctx.R14;
// Any other target runs through the indirect jump, followed by a tail jump back toward the
// original return address.
Recomp.IndirectJump(ctx, _pc);
Recomp.TailJump(ctx, _tail_lr, dispatch);
dispatch_done: ;
} while (false);
// Sets the CPSR T bit from bit 0 of R14.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
}

}

}
