/*
 * Two ARM9 routines, translated to C#, that both work on the shared register context ctx, on
 * memory through Memory and Loads, and on the cycle counter in Scheduler. FUN_0200D524 compares
 * the bytes at R0 and R1 for at most R2 bytes, stops at the first difference or at a zero byte,
 * and returns in R0 either the byte difference or zero. FUN_0200D5A8 takes a record at R0 that
 * holds a count at offset 0 and a write pointer at offset 4. It stores the low byte of R1 through
 * the pointer while the count is nonzero, and it always advances the pointer. Both routines charge
 * fetch and jump cycles per block, run due scheduler events at block starts, and end on a bx that
 * returns to the caller, branches to an internal label or hands off through IndirectJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{

public static partial class Funcs
{
public static partial class Original
{

/// <summary>
/// Runs in three phases. An alignment loop compares single bytes until both pointers reach a word
/// boundary. A word loop then compares four bytes at a time while a whole word still fits under the
/// limit. A byte loop finds the exact differing or zero byte and handles the tail; pointers with
/// different low two bits skip straight to it.
/// </summary>
public static void FUN_0200D524(RecompContext ctx)
{
    Recomp.NoteEntry(0x0200d524);
    // LR with bit 0 cleared; a final bx to this address counts as a plain return to the caller.
    uint callerSentinel = ctx.R14 & 0xfffffffeu;
    // When a pending resume is recorded, the method re-enters at the matching label instead of at
    // the top, and the labels are tried in address order.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0200d53e)) { goto resume_0200d53e; }
        if (Recomp.TakePendingResume(0x0200d54a)) { goto resume_0200d54a; }
        if (Recomp.TakePendingResume(0x0200d550)) { goto resume_0200d550; }
        if (Recomp.TakePendingResume(0x0200d552)) { goto resume_0200d552; }
        if (Recomp.TakePendingResume(0x0200d55c)) { goto resume_0200d55c; }
        if (Recomp.TakePendingResume(0x0200d564)) { goto resume_0200d564; }
        if (Recomp.TakePendingResume(0x0200d580)) { goto resume_0200d580; }
        if (Recomp.TakePendingResume(0x0200d584)) { goto resume_0200d584; }
        if (Recomp.TakePendingResume(0x0200d590)) { goto resume_0200d590; }
        if (Recomp.TakePendingResume(0x0200d596)) { goto resume_0200d596; }
        if (Recomp.TakePendingResume(0x0200d59c)) { goto resume_0200d59c; }
    }
    // Charges fetch cycles for the entry block, then lets any due events run before the first
    // instruction takes effect.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d520, 3, true);
    Recomp.NoteBlock(ctx, 0x0200d524);
    if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
        Recomp.HandleEvents(ctx, 0x0200d524);
    }
    // stmdb
    {
    // Pushes R4–R7 into the 16 bytes below SP, lowest register at lowest address; every exit path
    // pops them with the matching ldmia.
    uint t0 = (uint)(ctx.R13 - 0x10);
    Memory.Write32(t0, ctx.R4);
    Memory.Write32(t0 + 0x4, ctx.R5);
    Memory.Write32(t0 + 0x8, ctx.R6);
    Memory.Write32(t0 + 0xc, ctx.R7);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 4, true);
    }
    ctx.R13 = (uint)(ctx.R13 - 0x10);
    // cmp
    uint t2 = ctx.R2;
    // A limit of zero branches straight to the exit that returns 0, without touching memory.
    uint t3 = 0x0;
    uint t4 = (uint)(t2 - t3);
    ctx.Z = (uint)(t4) == 0;
    ctx.C = (uint)(t2) >= (uint)(t3);
    ctx.V = (int)((t2 ^ t3) & (t2 ^ t4)) < 0;
    // beq 200d59c
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d59c, true);
        goto resume_0200d59c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d520, 7, true);
    // mov
    ctx.R4 = 0x3;
    // and
    ctx.R3 = ctx.R0;
    // R3 becomes the offset of the first pointer past a word boundary, 0 to 3.
    ctx.R3 = (uint)((uint)(ctx.R3) & (uint)(ctx.R4));
    // and
    ctx.R4 = (uint)((uint)(ctx.R4) & (uint)(ctx.R1));
    // mov
    ctx.R5 = 0x0;
    // XOR of both pointers' low two bits; nonzero means the pointers can never be word-aligned
    // together. For example, offsets 1 and 2 give 3, so the code takes the byte loop from offset
    // 0.
    uint u87 = ctx.R4;
    uint u88 = ctx.R3;
    ctx.Z = (uint)(u87 ^ u88) == 0;
    ctx.R4 = u87 ^ u88;
    // bne 200d580
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d580, true);
        goto resume_0200d580;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d520, 2, true);
    // cmp
    uint t10 = ctx.R3;
    // Offset 0 means both pointers are already aligned, so the code goes to the word phase.
    // Otherwise it enters at 0x0200d552, where R5 = 0 and R3 < 4 start the alignment loop.
    uint t11 = 0x0;
    uint t12 = (uint)(t10 - t11);
    ctx.Z = (uint)(t12) == 0;
    // beq 200d55c
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d55c, true);
        goto resume_0200d55c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d520, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d552, true);
    goto resume_0200d552;
// Alignment loop. With R3 = 1 it compares offsets 0, 1 and 2; R5 then reaches 3, and 3 + 1 = 4
// moves control to the word phase.
resume_0200d53e:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d520, 1, true) + CPUTiming.FetchCycles(0x0200d540, 3, true);
    Recomp.NoteBlock(ctx, 0x0200d53e);
    if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
        Recomp.HandleEvents(ctx, 0x0200d53e);
    }
    // ldrb
    ctx.R4 = Memory.Read8((uint)(ctx.R0 + ctx.R5));
    // ldrb
    ctx.R6 = Memory.Read8((uint)(ctx.R1 + ctx.R5));
    // A byte mismatch goes to the shared exit that returns the difference.
    uint u107 = ctx.R4;
    uint u108 = ctx.R6;
    uint u109 = (uint)(u107 - u108);
    ctx.Z = (uint)(u109) == 0;
    // bne 200d54a
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d54a, true);
        goto resume_0200d54a;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d540, 2, true);
    // cmp
    uint t18 = ctx.R4;
    // Equal bytes that are both zero end the string; control falls into the exit with R4 == R6, so
    // the result is 0.
    uint t19 = 0x0;
    uint t20 = (uint)(t18 - t19);
    ctx.Z = (uint)(t20) == 0;
    // bne 200d550
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d550, true);
        goto resume_0200d550;
    }
// The result is R4 − R6 as an unsigned 32-bit value: 0x41 against 0x43 gives 0xFFFFFFFE, which is
// −2 read as signed. All four flags are set the same way as a subtraction.
resume_0200d54a:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200d540, 3, true);
    uint u121 = ctx.R4;
    uint u122 = ctx.R6;
    uint u123 = (uint)(u121 - u122);
    ctx.N = (int)(u123) < 0;
    ctx.Z = (uint)(u123) == 0;
    ctx.C = (uint)(u121) >= (uint)(u122);
    ctx.V = (int)((u121 ^ u122) & (u121 ^ u123)) < 0;
    // mov
    ctx.R0 = u123;
    uint t23 = ctx.R13;
    uint u127 = t23;
    // ldmia
    ctx.R4 = Memory.Read32((uint)(u127));
    ctx.R5 = Memory.Read32((uint)(u127 + 0x4));
    ctx.R6 = Memory.Read32((uint)(u127 + 0x8));
    ctx.R7 = Memory.Read32((uint)(u127 + 0xc));
    Scheduler.Cycles -= CPUTiming.SequentialSaving(u127, 4, false);
    ctx.R13 = (uint)(t23) + (uint)(0x10);
    // bx
    uint u132 = ctx.R14;
    // Jump cost depends on bit 0 of the target, the state bit carried by bx.
    Scheduler.Cycles += CPUTiming.JumpCycles(u132, (u132 & 1) != 0);
    // A target other than the caller is first matched against this method's labels. A target
    // inside the method's range that is not a label raises JumpError, and any other target runs
    // through IndirectJump before TailJump continues to the saved LR.
    if ((uint)(u132 & 0xfffffffe) != callerSentinel) {
        switch (u132 & 0xfffffffe) {
        case 0x0200d53e: goto resume_0200d53e;
        case 0x0200d54a: goto resume_0200d54a;
        case 0x0200d550: goto resume_0200d550;
        case 0x0200d552: goto resume_0200d552;
        case 0x0200d55c: goto resume_0200d55c;
        case 0x0200d564: goto resume_0200d564;
        case 0x0200d580: goto resume_0200d580;
        case 0x0200d584: goto resume_0200d584;
        case 0x0200d590: goto resume_0200d590;
        case 0x0200d596: goto resume_0200d596;
        case 0x0200d59c: goto resume_0200d59c;
        default: break;
        }
        if ((u132 & 0xfffffffe) >= 0x0200d526 && (u132 & 0xfffffffe) < 0x0200d5a8) {
            throw Recomp.JumpError("FUN_0200D524", 0x0200d54e, u132);
        }
        uint u134 = ctx.R14;
        Recomp.IndirectJump(ctx, u132);
        Recomp.TailJump(ctx, u134, callerSentinel);
    }
    // Sets CPSR bit 5, the state bit, from LR bit 0 and leaves the other bits as they were, so the
    // caller resumes in the state its return address selects.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 0x5), 0xff);
    return;
resume_0200d550:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d540, 1, true);
    // add
    ctx.R5 = (uint)(ctx.R5 + 0x1);
// R4 = index + alignment offset; once it reaches 4, both pointers sit on a word boundary.
resume_0200d552:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d540, 3, true);
    // add
    ctx.R4 = (uint)(ctx.R5 + ctx.R3);
    // cmp
    uint t30 = ctx.R4;
    uint t31 = 0x4;
    ctx.C = (uint)(t30) >= (uint)(t31);
    // bhs 200d55c
    if (ctx.C)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d55c, true);
        goto resume_0200d55c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d540, 2, true);
    // cmp
    uint t32 = ctx.R5;
    // The signed compare continues the alignment loop only while R5 < R2. Reaching the limit falls
    // to 0x0200d55c, which routes to the byte loop, and that loop returns 0 when R5 ≥ R2.
    uint t33 = ctx.R2;
    uint t34 = (uint)(t32 - t33);
    ctx.N = (int)(t34) < 0;
    ctx.V = (int)((t32 ^ t33) & (t32 ^ t34)) < 0;
    // blt 200d53e
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d53e, true);
        goto resume_0200d53e;
    }
// Word phase guard: it runs only while R5 ≤ R2 − 4 as signed numbers, so a whole word lies inside
// the limit. With R2 = 2, R4 is −2 and R5 = 0 is greater, so the code goes to the byte loop.
resume_0200d55c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d540, 2, true) + CPUTiming.FetchCycles(0x0200d560, 1, true);
    // sub
    ctx.R4 = (uint)(ctx.R2 - 0x4);
    // cmp
    uint t37 = ctx.R5;
    uint t38 = ctx.R4;
    uint t39 = (uint)(t37 - t38);
    ctx.N = (int)(t39) < 0;
    ctx.Z = (uint)(t39) == 0;
    ctx.V = (int)((t37 ^ t38) & (t37 ^ t39)) < 0;
    // bgt 200d580
    if (!ctx.Z && ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d580, true);
        goto resume_0200d580;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d560, 1, true);
    // The literal-pool read at 0x0200d5a4 is charged here, while its constant is loaded directly.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200d5a4);
    // ldr
    ctx.R6 = 0x7f7f7f7f;
resume_0200d564:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d560, 4, true);
    Recomp.NoteBlock(ctx, 0x0200d564);
    if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
        Recomp.HandleEvents(ctx, 0x0200d564);
    }
    // ldr
    ctx.R3 = Loads.Word((uint)(ctx.R0 + ctx.R5));
    // ldr
    ctx.R7 = Loads.Word((uint)(ctx.R1 + ctx.R5));
    // Words that differ send control to the byte loop at the same R5, which finds and returns the
    // first differing byte.
    uint u175 = ctx.R3;
    uint u176 = ctx.R7;
    uint u177 = (uint)(u175 - u176);
    ctx.Z = (uint)(u177) == 0;
    // bne 200d580
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d580, true);
        goto resume_0200d580;
    }
    // The next steps compute ~(((w & 0x7f7f7f7f) + 0x7f7f7f7f) | w | 0x7f7f7f7f). For each byte,
    // (b & 0x7f) + 0x7f is at most 0xfe, so no carry crosses bytes, and a byte's result is 0xff
    // exactly when b is nonzero. A zero byte therefore leaves bit 7 set after the NOT. For
    // example, w = 0x41420043 gives 0x00008000.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d560, 7, true);
    // mov
    ctx.R7 = ctx.R3;
    // and
    ctx.R7 = (uint)((uint)(ctx.R7) & (uint)(ctx.R6));
    // add
    ctx.R7 = (uint)(ctx.R7 + ctx.R6);
    // orr
    ctx.R3 = (uint)((uint)(ctx.R3) | (uint)(ctx.R7));
    // orr
    ctx.R3 = (uint)((uint)(ctx.R3) | (uint)(ctx.R6));
    // mvn
    ctx.R3 = ~(uint)(ctx.R3);
    // cmp
    uint t50 = ctx.R3;
    // A nonzero test value means the equal words contain a terminator, so the byte loop stops on
    // it and returns 0.
    uint t51 = 0x0;
    uint t52 = (uint)(t50 - t51);
    ctx.Z = (uint)(t52) == 0;
    // bne 200d580
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d580, true);
        goto resume_0200d580;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d560, 3, true);
    // add
    ctx.R5 = (uint)(ctx.R5 + 0x4);
    // cmp
    uint t56 = ctx.R5;
    // Advances one word and repeats while the next word still fits, R5 ≤ R2 − 4 signed.
    uint t57 = ctx.R4;
    uint t58 = (uint)(t56 - t57);
    ctx.N = (int)(t58) < 0;
    ctx.Z = (uint)(t58) == 0;
    ctx.V = (int)((t56 ^ t57) & (t56 ^ t58)) < 0;
    // ble 200d564
    if (ctx.Z || ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d564, true);
        goto resume_0200d564;
    }
// Byte loop entry: an index already at or past the limit, signed, returns 0.
resume_0200d580:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d580, 2, true);
    // cmp
    uint t62 = ctx.R5;
    uint t63 = ctx.R2;
    uint t64 = (uint)(t62 - t63);
    ctx.N = (int)(t64) < 0;
    ctx.C = (uint)(t62) >= (uint)(t63);
    ctx.V = (int)((t62 ^ t63) & (t62 ^ t64)) < 0;
    // bge 200d59c
    if (ctx.N == ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d59c, true);
        goto resume_0200d59c;
    }
// Byte loop body, reached from the misaligned start, the word phase or its own back edge.
resume_0200d584:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d580, 4, true);
    Recomp.NoteBlock(ctx, 0x0200d584);
    if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
        Recomp.HandleEvents(ctx, 0x0200d584);
    }
    // ldrb
    ctx.R3 = Memory.Read8((uint)(ctx.R0 + ctx.R5));
    // ldrb
    ctx.R4 = Memory.Read8((uint)(ctx.R1 + ctx.R5));
    uint u197 = ctx.R3;
    uint u198 = ctx.R4;
    uint u199 = (uint)(u197 - u198);
    ctx.Z = (uint)(u199) == 0;
    // bne 200d590
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d590, true);
        goto resume_0200d590;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d580, 2, true);
    // cmp
    uint t68 = ctx.R3;
    uint t69 = 0x0;
    uint t70 = (uint)(t68 - t69);
    ctx.Z = (uint)(t70) == 0;
    // bne 200d596
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d596, true);
        goto resume_0200d596;
    }
// The same difference exit as in the alignment phase, taken for a mismatch or for a shared zero
// byte.
resume_0200d590:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200d580, 3, true);
    uint u211 = ctx.R3;
    uint u212 = ctx.R4;
    uint u213 = (uint)(u211 - u212);
    ctx.N = (int)(u213) < 0;
    ctx.Z = (uint)(u213) == 0;
    ctx.C = (uint)(u211) >= (uint)(u212);
    ctx.V = (int)((u211 ^ u212) & (u211 ^ u213)) < 0;
    // mov
    ctx.R0 = u213;
    uint t73 = ctx.R13;
    uint u217 = t73;
    // ldmia
    ctx.R4 = Memory.Read32((uint)(u217));
    ctx.R5 = Memory.Read32((uint)(u217 + 0x4));
    ctx.R6 = Memory.Read32((uint)(u217 + 0x8));
    ctx.R7 = Memory.Read32((uint)(u217 + 0xc));
    Scheduler.Cycles -= CPUTiming.SequentialSaving(u217, 4, false);
    ctx.R13 = (uint)(t73) + (uint)(0x10);
    // bx
    uint u222 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(u222, (u222 & 1) != 0);
    if ((uint)(u222 & 0xfffffffe) != callerSentinel) {
        switch (u222 & 0xfffffffe) {
        case 0x0200d53e: goto resume_0200d53e;
        case 0x0200d54a: goto resume_0200d54a;
        case 0x0200d550: goto resume_0200d550;
        case 0x0200d552: goto resume_0200d552;
        case 0x0200d55c: goto resume_0200d55c;
        case 0x0200d564: goto resume_0200d564;
        case 0x0200d580: goto resume_0200d580;
        case 0x0200d584: goto resume_0200d584;
        case 0x0200d590: goto resume_0200d590;
        case 0x0200d596: goto resume_0200d596;
        case 0x0200d59c: goto resume_0200d59c;
        default: break;
        }
        if ((u222 & 0xfffffffe) >= 0x0200d526 && (u222 & 0xfffffffe) < 0x0200d5a8) {
            throw Recomp.JumpError("FUN_0200D524", 0x0200d594, u222);
        }
        uint u224 = ctx.R14;
        Recomp.IndirectJump(ctx, u222);
        Recomp.TailJump(ctx, u224, callerSentinel);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 0x5), 0xff);
    return;
// Moves to the next byte and loops while R5 < R2 signed; hitting the limit with all bytes equal
// returns 0.
resume_0200d596:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d580, 3, true);
    // add
    ctx.R5 = (uint)(ctx.R5 + 0x1);
    uint u227 = ctx.R5;
    uint u228 = ctx.R2;
    uint u229 = (uint)(u227 - u228);
    ctx.N = (int)(u229) < 0;
    ctx.C = (uint)(u227) >= (uint)(u228);
    ctx.V = (int)((u227 ^ u228) & (u227 ^ u229)) < 0;
    // blt 200d584
    if (ctx.N != ctx.V)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d584, true);
        goto resume_0200d584;
    }
// Exit that returns 0 for a zero limit, for equal strings within the limit, or when the limit is
// reached.
resume_0200d59c:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200d580, 2, true) + CPUTiming.FetchCycles(0x0200d5a0, 1, true);
    // movs
    uint t86 = 0x0;
    // movs sets N and Z from the result but leaves C and V alone.
    ctx.N = (int)(t86) < 0;
    ctx.Z = (uint)(t86) == 0;
    ctx.R0 = t86;
    uint t87 = ctx.R13;
    uint u232 = t87;
    // ldmia
    ctx.R4 = Memory.Read32((uint)(u232));
    ctx.R5 = Memory.Read32((uint)(u232 + 0x4));
    ctx.R6 = Memory.Read32((uint)(u232 + 0x8));
    ctx.R7 = Memory.Read32((uint)(u232 + 0xc));
    Scheduler.Cycles -= CPUTiming.SequentialSaving(u232, 4, false);
    ctx.R13 = (uint)(t87) + (uint)(0x10);
    // bx
    uint u237 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(u237, (u237 & 1) != 0);
    if ((uint)(u237 & 0xfffffffe) != callerSentinel) {
        switch (u237 & 0xfffffffe) {
        case 0x0200d53e: goto resume_0200d53e;
        case 0x0200d54a: goto resume_0200d54a;
        case 0x0200d550: goto resume_0200d550;
        case 0x0200d552: goto resume_0200d552;
        case 0x0200d55c: goto resume_0200d55c;
        case 0x0200d564: goto resume_0200d564;
        case 0x0200d580: goto resume_0200d580;
        case 0x0200d584: goto resume_0200d584;
        case 0x0200d590: goto resume_0200d590;
        case 0x0200d596: goto resume_0200d596;
        case 0x0200d59c: goto resume_0200d59c;
        default: break;
        }
        if ((u237 & 0xfffffffe) >= 0x0200d526 && (u237 & 0xfffffffe) < 0x0200d5a8) {
            // The error location passed to JumpError names the bx of this exit, so the three exits
            // can be told apart.
            throw Recomp.JumpError("FUN_0200D524", 0x0200d5a0, u237);
        }
        uint u239 = ctx.R14;
        Recomp.IndirectJump(ctx, u237);
        Recomp.TailJump(ctx, u239, callerSentinel);
    }
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 0x5), 0xff);
}

/// <summary>
/// Record at R0: count at offset 0, pointer at offset 4. With count 3, the byte in R1 is stored at
/// the pointer, the count becomes 2 and the pointer moves up by 1. With count 0 nothing is stored,
/// but the pointer still advances.
/// </summary>
public static void FUN_0200D5A8(RecompContext ctx)
{
    Recomp.NoteEntry(0x0200d5a8);
    // Return address with bit 0 cleared; a bx to it is a plain return.
    uint callerSentinel = ctx.R14 & 0xfffffffeu;
    // Unless the method is resuming at 0x0200d5b8, it runs the first block, the optional store and
    // decrement, before the shared pointer step.
    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0200d5b8)) {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d5a0, 3, true);
        Recomp.NoteBlock(ctx, 0x0200d5a8);
        if ((Scheduler.Cycles >= Scheduler.NextEvent)) {
            Recomp.HandleEvents(ctx, 0x0200d5a8);
        }
        // ldr
        ctx.R2 = Loads.Word((uint)(ctx.R0));
        uint u6 = ctx.R2;
        // cmp
        uint t1 = ctx.R2;
        uint t2 = 0x0;
        uint t3 = (uint)(t1 - t2);
        // The count sits at the record start; zero skips the store and the decrement.
        ctx.Z = (uint)(t3) == 0;
        // beq 200d5b8
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d5b8, true);
        }
        else
        {
            // Stores only the low byte of R1, then reloads the count through R0 and writes it back
            // reduced by one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d5a0, 5, true);
            // ldr
            ctx.R2 = Loads.Word((uint)(ctx.R0 + 0x4));
            // strb
            Memory.Write8(ctx.R2, (byte)(ctx.R1));
            u6 = ctx.R0;
            // ldr
            ctx.R1 = Loads.Word(u6);
            // sub
            ctx.R1 = (uint)(ctx.R1 - 0x1);
            // str
            Memory.Write32(u6, ctx.R1);
        }
    }
    // The 0x0200d5b8 block always adds 1 to the pointer at R0 + 4. The loop repeats only if the bx
    // targets that same label.
    do
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200d5a0, 4, true);
        // ldr
        ctx.R1 = Loads.Word((uint)(ctx.R0 + 0x4));
        uint u17 = ctx.R1;
        uint u18 = 0x1;
        // add
        ctx.R1 = (uint)(u17 + u18);
        // Flags are set the same way as an adds: a pointer of 0xFFFFFFFF becomes 0 with Z and C
        // set and V clear.
        uint u20 = (uint)(u17 + u18);
        ctx.N = (int)(u20) < 0;
        ctx.Z = (uint)(u20) == 0;
        ctx.C = (uint)(u20) < (uint)(u17);
        ctx.V = (int)((u17 ^ u20) & (u18 ^ u20)) < 0;
        // str
        Memory.Write32((uint)(ctx.R0 + 0x4), ctx.R1);
        // bx
        uint u23 = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(u23, (u23 & 1) != 0);
        // A target other than the caller is either this block again, an in-range address that
        // raises JumpError, or an outside address handed to IndirectJump and then TailJump.
        if ((uint)(u23 & 0xfffffffe) != callerSentinel) {
            if ((uint)(u23 & 0xfffffffe) == 0x0200d5b8) { continue; }
            if ((uint)(u23 & 0xfffffffe) >= 0x0200d5aa && (uint)(u23 & 0xfffffffe) < 0x0200d5c0) {
                throw Recomp.JumpError("FUN_0200D5A8", 0x0200d5be, u23);
            }
            uint u25 = ctx.R14;
            Recomp.IndirectJump(ctx, u23);
            Recomp.TailJump(ctx, u25, callerSentinel);
        }
        // Leaves the loop once the return or hand-off is done.
        break;
    } while (true);
    // Restores the state bit, CPSR bit 5, from LR bit 0 for the caller.
    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 0x5), 0xff);
}

}
}
}
