/*
 * Executes one ARM9 routine against the emulated CPU state in ctx, reaching guest memory through
 * Word, Halfword, Read32 and the Write helpers and keeping time in the shared Cycles and NextEvent
 * counters. While the word at 0x21959A8+28 is still zero, it gets a pointer from one call,
 * configures it through two more calls, stores it in that word, and then walks a halfword table
 * reached through it, adding fixed amounts to two bit fields of each entry. Later entries skip
 * straight to the common part. The common part rewrites four halfwords at 0x4000008, then makes a
 * fixed chain of calls whose results pass from one to the next through R0, R4 and R7, using the
 * 56-byte stack frame for extra argument words and three local areas. Every call site can suspend
 * the method through the unwinding protocol, and a later entry resumes at the label paired with
 * that call's address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

#pragma warning disable 164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
/// <summary>
/// Takes all inputs and leaves all results in ctx. Nothing is returned through the C# signature; R3
/// to R7 are restored from the stack on the normal path.
/// </summary>
public static void FUN_02058268(LibRecomp.RecompContext ctx)
{
    // Records the entry address 33915496; each resume address tested below lies after it inside
    // this routine.
    LibRecomp.ARM9.Recomp.NoteEntry(33915496U);
    // Holds the caller's return address with the low (Thumb) bit cleared. At exit it is compared
    // with the popped return address to tell an ordinary return from a jump elsewhere.
    var __r14 = ctx.R14 & 0xFFFFFFFEu;
    // On a resuming entry, control skips the prologue and goes straight to the label for the
    // recorded address. Most addresses equal the PushActiveCall address of the call just before
    // that label (33915516 before L0, for example); 33915574, 33915624 and 33915628 are the loop
    // body, the loop test and the common part. Adding or moving a call means keeping this table,
    // the labels and the PushActiveCall and TryResumeAt addresses in step.
    if (LibRecomp.ARM9.Recomp.HasPendingResume)
    {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915516U)) goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915522U)) goto L1;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915540U)) goto L2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915552U)) goto L3;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915574U)) goto L4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915624U)) goto L5;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915628U)) goto L6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915644U)) goto L7;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915654U)) goto L8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915658U)) goto L9;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915664U)) goto L10;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915724U)) goto L11;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915738U)) goto L12;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915750U)) goto L13;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915778U)) goto L14;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915792U)) goto L15;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915802U)) goto L16;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915816U)) goto L17;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915828U)) goto L18;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915838U)) goto L19;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915866U)) goto L20;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915880U)) goto L21;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915894U)) goto L22;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915922U)) goto L23;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915942U)) goto L24;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915952U)) goto L25;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915960U)) goto L26;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915974U)) goto L27;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915984U)) goto L28;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33915998U)) goto L29;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916006U)) goto L30;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916012U)) goto L31;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916018U)) goto L32;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916054U)) goto L33;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916080U)) goto L34;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916116U)) goto L35;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916126U)) goto L36;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916140U)) goto L37;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(33916146U)) goto L38;
    }
    // Fetch cycles are charged against a 32-byte-aligned block address with a count for that
    // block; HandleEvents runs only once Cycles has reached NextEvent, here and again at the top
    // of the loop body.
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915488U, 6, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33915496U);
    if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33915496U);
    // Pushes R3 to R7 and R14 as six words, R3 at the lowest address, then reserves 56 bytes. In
    // the frame, SP+0 to SP+12 hold outgoing argument words, SP+16 keeps 0x300 for two later
    // calls, and SP+20, SP+32 and SP+44 are 12-byte local areas passed by address.
    uint __addr = ctx.R13;
    uint __ptr = __addr - 24;
    Write32(__ptr, ctx.R3);
    Write32(__ptr + 4, ctx.R4);
    Write32(__ptr + 8, ctx.R5);
    Write32(__ptr + 12, ctx.R6);
    Write32(__ptr + 16, ctx.R7);
    Write32(__ptr + 20, ctx.R14);
    // Takes back part of the charge because the six stores are to consecutive words.
    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ptr, 6, true);
    ctx.R13 = __addr - 24;
    ctx.R13 = ctx.R13 - 56; // 0x38
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    // The base 0x21959A8 is loaded again before each use instead of being kept in a register;
    // every load is charged through ReadWordCycles.
    ctx.R0 = 35215784U; // 0x21959A8
    ctx.R0 = Word(ctx.R0 + 28);
    // Acts as a compare against zero: Z, C and V are set, and N is left unchanged.
    uint __cmpLeft = ctx.R0;
    uint __cmpRight = 0;
    uint __cmpResult = __cmpLeft - __cmpRight;
    ctx.Z = __cmpResult == 0;
    ctx.C = __cmpLeft >= __cmpRight;
    ctx.V = ((__cmpLeft ^ __cmpRight) & (__cmpLeft ^ __cmpResult)) >= 0x80000000;
    // A nonzero word means the setup below has already run, because L3 stores R5 there, so control
    // goes straight to the common part at L6.
    if (!ctx.Z)
    {
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915628U, true);
        goto L6;
    }
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915488U, 4, true);
    // R4 is read again at L1 after two calls, so the value 12 relies on those callees leaving R4
    // unchanged.
    ctx.R4 = 12;
    ctx.N = false;
    ctx.Z = false;
    ctx.R0 = 12;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536U, true);
    // The return address is the call site plus one; the low bit marks a Thumb return.
    // PushActiveCall and PopActiveCall bracket every call in this method the same way.
    ctx.R14 = 33915517U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915516U);
    Funcs.FUN_02026998(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    // If the runtime is unwinding and this call site is not the resume target, the method returns
    // at once without restoring registers or the stack. A later entry comes back to the following
    // label through the pending-resume table.
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915516U))
    {
        return;
    }
    L0:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915488U, 2, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915520U, 1, true);
    // Adding zero with flags copies a register and updates N and Z from the value; C and V always
    // end false. Here R5 receives the pointer returned by FUN_02026998.
    uint __left = ctx.R0;
    uint __right = 0;
    uint __result = __left + __right;
    ctx.N = __result >= 0x80000000;
    ctx.Z = __result == 0;
    ctx.C = __result < __left;
    ctx.V = ((__left ^ __result) & (__right ^ __result)) >= 0x80000000;
    ctx.R5 = __result;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668U, true);
    ctx.R14 = 33915523U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915522U);
    Funcs.FUN_02026E04(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915522U))
    {
        return;
    }
    L1:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915520U, 5, true);
    ctx.R1 = 1;
    // The pointer returned by FUN_02026E04 gets 12 in its first word and 1 in its second.
    Write32(ctx.R0, ctx.R4);
    Write32(ctx.R0 + 4, ctx.R1);
    // When the first call returned zero, the two calls that configure R5 are skipped and control
    // goes straight to L3.
    ctx.Z = ctx.R5 == 0;
    if (ctx.Z)
    {
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915552U, true);
        goto L3;
    }
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915520U, 4, true);
    uint __left2 = ctx.R5;
    uint __right2 = 0;
    uint __result2 = __left2 + __right2;
    ctx.N = __result2 >= 0x80000000;
    ctx.Z = __result2 == 0;
    ctx.C = __result2 < __left2;
    ctx.V = ((__left2 ^ __result2) & (__right2 ^ __result2)) >= 0x80000000;
    ctx.R0 = __result2;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916176U);
    // R4 = 0x20FF5C7 is loaded before FUN_0205A5BC and passed to FUN_02058558 as R1 at L2, so it
    // relies on that callee keeping R4.
    ctx.R4 = 34600391U; // 0x20FF5C7
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33924540U, true);
    ctx.R14 = 33915541U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915540U);
    Funcs.FUN_0205A5BC(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915540U))
    {
        return;
    }
    L2:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915520U, 6, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916180U);
    ctx.R0 = 34600528U; // 0x20FF650
    ctx.R1 = ctx.R4;
    // After FUN_0205A5BC returns, the first word at R5 is set to 0x20FF650, and R5 is passed again
    // in R0.
    Write32(ctx.R5, ctx.R0);
    uint __left3 = ctx.R5;
    uint __right3 = 0;
    uint __result3 = __left3 + __right3;
    ctx.N = __result3 >= 0x80000000;
    ctx.Z = __result3 == 0;
    ctx.C = __result3 < __left3;
    ctx.V = ((__left3 ^ __result3) & (__right3 ^ __result3)) >= 0x80000000;
    ctx.R0 = __result3;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33916248U, true);
    ctx.R14 = 33915553U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915552U);
    Funcs.FUN_02058558(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915552U))
    {
        return;
    }
    L3:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915552U, 11, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916184U);
    ctx.R1 = 4294905855U; // 0xFFFF0FFF
    // Storing R5 here is what makes every later entry take the early branch to L6.
    Write32(ctx.R0 + 28, ctx.R5);
    // R0 becomes a pointer P read from R5+8. The table starts at P+12, and its entry count is
    // Word(P+8) >> 1, so a length of 10 gives 5 entries and 11 also gives 5.
    ctx.R0 = Word(ctx.R5 + 8);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916188U);
    // R5 = 0xFFFFFC00 keeps bits 10 to 31, R0 = 0x3FF selects bits 0 to 9, and R1 = 0xFFFF0FFF
    // keeps everything except bits 12 to 15.
    ctx.R5 = 4294966272U; // 0xFFFFFC00
    ctx.R4 = ctx.R0;
    ctx.R0 = Word(ctx.R0 + 8);
    ctx.R4 = ctx.R4 + 12; // 0xC
    ctx.R3 = ctx.R0 >> 1;
    ctx.R0 = ctx.R5 >> 22;
    // Entering through the loop test first means a count of zero patches nothing.
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915624U, true);
    goto L5;
    L4:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915552U, 5, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915584U, 16, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915616U, 4, true);
    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33915574U);
    if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33915574U);
    // Replaces bits 0 to 9 with their value plus 49, modulo 1024, and keeps bits 10 to 15. For
    // 0x1005 the field goes from 5 to 54, giving 0x1036; a field of 1000 becomes 1049 and then 25.
    ctx.R6 = Halfword(ctx.R4);
    ctx.R3 = ctx.R3 - 1;
    ctx.R2 = ctx.R6;
    ctx.R6 = ctx.R6 << 22;
    ctx.R6 = ctx.R6 >> 22;
    ctx.R6 = ctx.R6 + 49; // 0x31
    ctx.R6 = ctx.R6 << 16;
    ctx.R6 = ctx.R6 >> 16;
    ctx.R2 = ctx.R2 & ctx.R5;
    ctx.R6 = ctx.R6 & ctx.R0;
    ctx.R2 = ctx.R2 | ctx.R6;
    Write16(ctx.R4, (ushort)ctx.R2);
    // Replaces bits 12 to 15 with their value plus 11, modulo 16, and keeps bits 0 to 11.
    // Continuing the example, 0x1036 has a field of 1, which becomes 12, so 0xC036 is written; a
    // field of 6 becomes 17 and then 1.
    ctx.R6 = Halfword(ctx.R4);
    ctx.R2 = ctx.R6;
    ctx.R6 = ctx.R6 << 16;
    ctx.R6 = ctx.R6 >> 28;
    ctx.R6 = ctx.R6 + 11; // 0xB
    ctx.R6 = ctx.R6 << 16;
    ctx.R6 = ctx.R6 >> 16;
    ctx.R6 = ctx.R6 << 28;
    ctx.R2 = ctx.R2 & ctx.R1;
    ctx.R6 = ctx.R6 >> 16;
    ctx.R2 = ctx.R2 | ctx.R6;
    Write16(ctx.R4, (ushort)ctx.R2);
    // Moves to the next two-byte entry; R3 was already decremented at the top of the body.
    ctx.R4 = ctx.R4 + 2;
    L5:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915616U, 2, true);
    ctx.Z = ctx.R3 == 0;
    if (!ctx.Z)
    {
        Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915574U, true);
        goto L4;
    }
    // Reached from the early branch, after the loop, or on resume. R5 = 0 and R4 = 11 set in this
    // block are read much later, as the zero argument word and as the source of the shift at L10.
    L6:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915616U, 8, true) + 
    LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916192U);
    ctx.R6 = 34741492U; // 0x2121CF4
    ctx.R1 = 0;
    uint __left4 = ctx.R6;
    uint __right4 = 0;
    uint __result4 = __left4 + __right4;
    ctx.C = __result4 < __left4;
    ctx.V = ((__left4 ^ __result4) & (__right4 ^ __result4)) >= 0x80000000;
    ctx.R0 = __result4;
    // Calls FUN_020250F0 with R0 = R6 = 0x2121CF4, R1 = 0 and R2 = 11.
    ctx.R2 = 11;
    ctx.R5 = 0;
    ctx.N = false;
    ctx.Z = false;
    ctx.R4 = 11;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706224U, true);
    ctx.R14 = 33915645U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915644U);
    Funcs.FUN_020250F0(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915644U))
    {
        return;
    }
    L7:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915616U, 2, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915648U, 3, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916196U);
    // A second call on the same R6 object, with R1 = 0x20FF6F0 and R2 = 5, so it relies on R6
    // surviving the first call.
    ctx.R1 = 34600688U; // 0x20FF6F0
    uint __left5 = ctx.R6;
    uint __right5 = 0;
    uint __result5 = __left5 + __right5;
    ctx.C = __result5 < __left5;
    ctx.V = ((__left5 ^ __result5) & (__right5 ^ __result5)) >= 0x80000000;
    ctx.R0 = __result5;
    ctx.N = false;
    ctx.Z = false;
    ctx.R2 = 5;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706300U, true);
    ctx.R14 = 33915655U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915654U);
    Funcs.FUN_0202513C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915654U))
    {
        return;
    }
    L8:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915648U, 2, true);
    // Calls FUN_02002840 with whatever registers FUN_0202513C left.
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564736U, true);
    ctx.R14 = 33915659U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915658U);
    Funcs.FUN_02002840(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915658U))
    {
        return;
    }
    L9:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915648U, 3, true);
    ctx.N = false;
    ctx.Z = false;
    ctx.R0 = 96; // 0x60
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33563576U, true);
    ctx.R14 = 33915665U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915664U);
    Funcs.FUN_020023B8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915664U))
    {
        return;
    }
    L10:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915648U, 8, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915680U, 16, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915712U, 6, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916200U);
    // Four read-modify-write halfwords at 0x4000008, +2, +4 and +6. Each clears bits 0 and 1 (R1 =
    // 3) and sets them to 3, 2, 1 and 0 in turn, keeping the other bits; for example 0x0100 at +2
    // becomes 0x0102.
    ctx.R0 = 67108872U; // 0x4000008
    ctx.R1 = 3;
    ctx.R2 = Halfword(ctx.R0);
    // R7 = 3 and R6 = 1 are later written as argument words at SP+4 and SP for the FUN_020251A4
    // calls.
    ctx.R7 = 3; // 0x3
    ctx.R6 = 1;
    ctx.R2 = ctx.R2 & ~ctx.R1;
    ctx.R2 = ctx.R2 | ctx.R7;
    Write16(ctx.R0, (ushort)ctx.R2);
    ctx.R3 = Halfword(ctx.R0 + 2);
    ctx.R2 = 2;
    ctx.R3 = ctx.R3 & ~ctx.R1;
    ctx.R2 = ctx.R2 | ctx.R3;
    Write16(ctx.R0 + 2, (ushort)ctx.R2);
    ctx.R2 = Halfword(ctx.R0 + 4);
    // R3 = 1 << 15 = 0x8000 is passed as R3 to FUN_02058178.
    ctx.R3 = ctx.R6 << 15;
    ctx.R2 = ctx.R2 & ~ctx.R1;
    ctx.R2 = ctx.R2 | ctx.R6;
    Write16(ctx.R0 + 4, (ushort)ctx.R2);
    ctx.R2 = Halfword(ctx.R0 + 6);
    ctx.R2 = ctx.R2 & ~ctx.R1;
    Write16(ctx.R0 + 6, (ushort)ctx.R2);
    // If R4 still holds 11 from L6, this stores 11 << 9 = 5632 (0x1600) as the argument word at
    // SP.
    ctx.R0 = ctx.R4 << 9;
    ctx.R2 = 96; // 0x60
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916204U);
    ctx.R4 = 35216636U; // 0x2195CFC
    Write32(ctx.R13, ctx.R0);
    uint __left6 = ctx.R4;
    uint __right6 = 0;
    uint __result6 = __left6 + __right6;
    ctx.V = ((__left6 ^ __result6) & (__right6 ^ __result6)) >= 0x80000000;
    ctx.R0 = __result6;
    ctx.R1 = 0;
    // R2 becomes 96 << 20 = 0x6000000. C takes bit 12 of 96, the last bit shifted out, which is
    // clear.
    uint __left7 = ctx.R2 << 20;
    ctx.N = __left7 >= 0x80000000;
    ctx.Z = __left7 == 0;
    ctx.C = (ctx.R2 & 0x1000) != 0;
    ctx.R2 = __left7;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915256U, true);
    ctx.R14 = 33915725U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915724U);
    Funcs.FUN_02058178(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915724U))
    {
        return;
    }
    L11:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915712U, 7, true);
    // R1 = 3 << 8 = 768 (0x300), also saved at SP+16 and reloaded as R3 at L15 and L27.
    ctx.R1 = ctx.R7 << 8;
    uint __left8 = ctx.R4;
    uint __right7 = 0;
    uint __result7 = __left8 + __right7;
    ctx.C = __result7 < __left8;
    ctx.V = ((__left8 ^ __result7) & (__right7 ^ __result7)) >= 0x80000000;
    ctx.R0 = __result7;
    ctx.R2 = 0;
    ctx.R3 = 0;
    ctx.N = false;
    ctx.Z = true;
    Write32(ctx.R13 + 16, ctx.R1);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915316U, true);
    ctx.R14 = 33915739U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915738U);
    Funcs.FUN_020581B4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915738U))
    {
        return;
    }
    L12:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915712U, 3, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915744U, 3, true);
    // R4 receives the result of FUN_020581B4. From here on it is the object passed in R0 to each
    // FUN_02057E44 call and the source of Word(R4+8) and Halfword(R4+20).
    uint __left9 = ctx.R0;
    uint __right8 = 0;
    uint __result8 = __left9 + __right8;
    ctx.N = __result8 >= 0x80000000;
    ctx.Z = __result8 == 0;
    ctx.C = __result8 < __left9;
    ctx.V = ((__left9 ^ __result8) & (__right8 ^ __result8)) >= 0x80000000;
    ctx.R4 = __result8;
    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R1 = 35215784U; // 0x21959A8
    // Copying Word(R4+8) to base+16 makes the difference computed at L13 and L19 zero, unless
    // FUN_02057E30 changes either word.
    Write32(ctx.R1 + 16, ctx.R2);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914416U, true);
    ctx.R14 = 33915751U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915750U);
    Funcs.FUN_02057E30(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915750U))
    {
        return;
    }
    L13:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915744U, 13, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915776U, 1, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16);
    ctx.R3 = 24; // 0x18
    // R1 becomes 0x2196040 plus Word(R4+8) minus Word(base+16). The argument words are SP = R6
    // (1), SP+4 = R7 (3) and SP+8 = R5 (0).
    ctx.R2 = ctx.R1 - ctx.R0;
    Write32(ctx.R13, ctx.R6);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916208U);
    ctx.R1 = 35217472U; // 0x2196040
    Write32(ctx.R13 + 4, ctx.R7);
    uint __left10 = ctx.R1;
    uint __right9 = ctx.R2;
    uint __result9 = __left10 + __right9;
    ctx.C = __result9 < __left10;
    ctx.V = ((__left10 ^ __result9) & (__right9 ^ __result9)) >= 0x80000000;
    ctx.R1 = __result9;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916212U);
    // The same call shape is repeated at L19, L32 and L34 with targets 0x21959FC, 0x2195A1C,
    // 0x2195A5C and 0x2195A3C, R3 counts of 24, 18, 6 and 6, and SP+4 words of 3, 3, 4 and 4.
    ctx.R0 = 35215868U; // 0x21959FC
    Write32(ctx.R13 + 8, ctx.R5);
    ctx.N = false;
    ctx.Z = false;
    ctx.R2 = 32; // 0x20
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706404U, true);
    ctx.R14 = 33915779U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915778U);
    Funcs.FUN_020251A4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915778U))
    {
        return;
    }
    L14:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915776U, 7, true);
    // The FUN_02057E44 calls at L14, L16, L20 and L26 share R0 = R4, R3 = 0 and a zero word at SP,
    // and differ only in the R1, R2 pair: (1,2), (1,0), (2,1) and (3,2).
    Write32(ctx.R13, ctx.R5);
    uint __left11 = ctx.R4;
    uint __right10 = 0;
    uint __result10 = __left11 + __right10;
    ctx.C = __result10 < __left11;
    ctx.V = ((__left11 ^ __result10) & (__right10 ^ __result10)) >= 0x80000000;
    ctx.R0 = __result10;
    ctx.R1 = 1;
    ctx.R2 = 2;
    ctx.R3 = 0;
    ctx.N = false;
    ctx.Z = true;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914436U, true);
    ctx.R14 = 33915793U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915792U);
    Funcs.FUN_02057E44(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915792U))
    {
        return;
    }
    L15:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915776U, 5, true);
    // R0 is still the value returned by FUN_02057E44; R1 is the halfword at R4+20 and R3 is the
    // 0x300 kept at SP+16.
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 20);
    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
    ctx.N = false;
    ctx.Z = true;
    ctx.R2 = 0;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914840U, true);
    ctx.R14 = 33915803U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915802U);
    Funcs.FUN_02057FD8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915802U))
    {
        return;
    }
    L16:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915776U, 3, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915808U, 4, true);
    Write32(ctx.R13, ctx.R5);
    uint __left12 = ctx.R4;
    uint __right11 = 0;
    uint __result11 = __left12 + __right11;
    ctx.C = __result11 < __left12;
    ctx.V = ((__left12 ^ __result11) & (__right11 ^ __result11)) >= 0x80000000;
    ctx.R0 = __result11;
    ctx.R1 = 1;
    ctx.R2 = 0;
    ctx.R3 = 0;
    ctx.N = false;
    ctx.Z = true;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914436U, true);
    ctx.R14 = 33915817U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915816U);
    Funcs.FUN_02057E44(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915816U))
    {
        return;
    }
    L17:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915808U, 6, true);
    ctx.R3 = 9; // 0x9
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 20);
    ctx.R2 = 0;
    // R3 = 9 << 6 = 576. C takes bit 26 of 9, the last bit shifted out, which is clear.
    uint __left13 = ctx.R3 << 6;
    ctx.N = __left13 >= 0x80000000;
    ctx.Z = __left13 == 0;
    ctx.C = (ctx.R3 & 0x4000000) != 0;
    ctx.R3 = __left13;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914840U, true);
    ctx.R14 = 33915829U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915828U);
    Funcs.FUN_02057FD8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915828U))
    {
        return;
    }
    L18:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915808U, 5, true);
    // FUN_0205805C gets R0 from FUN_02057FD8's return, R1 = 48, R2 = 0 and R3 = 192.
    ctx.R1 = 48; // 0x30
    ctx.R2 = 0;
    ctx.N = false;
    ctx.Z = false;
    ctx.R3 = 192; // 0xC0
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914972U, true);
    ctx.R14 = 33915839U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915838U);
    Funcs.FUN_0205805C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915838U))
    {
        return;
    }
    L19:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915808U, 1, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915840U, 13, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16);
    ctx.R3 = 18; // 0x12
    ctx.R2 = ctx.R1 - ctx.R0;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916208U);
    ctx.R1 = 35217472U; // 0x2196040
    Write32(ctx.R13, ctx.R6);
    Write32(ctx.R13 + 4, ctx.R7);
    uint __left14 = ctx.R1;
    uint __right12 = ctx.R2;
    uint __result12 = __left14 + __right12;
    ctx.C = __result12 < __left14;
    ctx.V = ((__left14 ^ __result12) & (__right12 ^ __result12)) >= 0x80000000;
    ctx.R1 = __result12;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916216U);
    ctx.R0 = 35215900U; // 0x2195A1C
    ctx.N = false;
    ctx.Z = false;
    ctx.R2 = 32; // 0x20
    Write32(ctx.R13 + 8, ctx.R5);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706404U, true);
    ctx.R14 = 33915867U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915866U);
    Funcs.FUN_020251A4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915866U))
    {
        return;
    }
    L20:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915840U, 3, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915872U, 4, true);
    uint __left15 = ctx.R4;
    uint __right13 = 0;
    uint __result13 = __left15 + __right13;
    ctx.C = __result13 < __left15;
    ctx.V = ((__left15 ^ __result13) & (__right13 ^ __result13)) >= 0x80000000;
    ctx.R0 = __result13;
    ctx.R1 = 2;
    ctx.R2 = 1;
    ctx.R3 = 0;
    ctx.N = false;
    ctx.Z = true;
    Write32(ctx.R13, ctx.R5);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914436U, true);
    ctx.R14 = 33915881U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915880U);
    Funcs.FUN_02057E44(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915880U))
    {
        return;
    }
    L21:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915872U, 7, true);
    ctx.R3 = 9; // 0x9
    ctx.R1 = 48; // 0x30
    ctx.R2 = 0;
    ctx.R3 = ctx.R3 << 6;
    uint __left16 = ctx.R0;
    uint __right14 = 0;
    uint __result14 = __left16 + __right14;
    ctx.N = __result14 >= 0x80000000;
    ctx.Z = __result14 == 0;
    ctx.C = __result14 < __left16;
    ctx.V = ((__left16 ^ __result14) & (__right14 ^ __result14)) >= 0x80000000;
    // R7 keeps the result of the FUN_02057E44 call at L20 as the base for the offsets at L22 and
    // L23, replacing the 3 already stored for L19.
    ctx.R7 = __result14;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914972U, true);
    ctx.R14 = 33915895U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915894U);
    Funcs.FUN_0205805C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915894U))
    {
        return;
    }
    L22:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915872U, 5, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915904U, 9, true);
    // R0 = R7 + (18 << 6) = R7 + 1152. R1 is (Halfword(R4+20) + 576) cut to 16 bits by the shift
    // pair, so 65000 gives 40; C is bit 15, the last bit shifted out.
    ctx.R2 = 18; // 0x12
    ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 20);
    ctx.R0 = ctx.R7;
    ctx.R2 = ctx.R2 << 6;
    ctx.R0 = ctx.R0 + ctx.R2;
    ctx.R2 = 9; // 0x9
    ctx.R2 = ctx.R2 << 6;
    uint __left17 = ctx.R1;
    uint __right15 = ctx.R2;
    uint __result15 = __left17 + __right15;
    ctx.V = ((__left17 ^ __result15) & (__right15 ^ __result15)) >= 0x80000000;
    ctx.R1 = __result15;
    ctx.R1 = ctx.R1 << 16;
    uint __left18 = ctx.R1 >> 16;
    ctx.C = (ctx.R1 & 0x00008000) != 0;
    ctx.R1 = __left18;
    ctx.R2 = 0;
    ctx.N = false;
    ctx.Z = false;
    ctx.R3 = 192; // 0xC0
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914840U, true);
    ctx.R14 = 33915923U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915922U);
    Funcs.FUN_02057FD8(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915922U))
    {
        return;
    }
    L23:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915904U, 7, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915936U, 3, true);
    // R0 = R7 + (192 << 3) = R7 + 1536, and R3 = 18 + 238 = 256.
    ctx.R0 = 192; // 0xC0
    ctx.R3 = 18; // 0x12
    ctx.R1 = ctx.R7;
    ctx.R0 = ctx.R0 << 3;
    ctx.R0 = ctx.R1 + ctx.R0;
    ctx.R1 = 48; // 0x30
    ctx.R2 = 0;
    uint __left19 = ctx.R3;
    uint __right16 = 238; // 0xEE
    uint __result16 = __left19 + __right16;
    ctx.N = __result16 >= 0x80000000;
    ctx.Z = __result16 == 0;
    ctx.C = __result16 < __left19;
    ctx.V = ((__left19 ^ __result16) & (__right16 ^ __result16)) >= 0x80000000;
    ctx.R3 = __result16;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914972U, true);
    ctx.R14 = 33915943U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915942U);
    Funcs.FUN_0205805C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915942U))
    {
        return;
    }
    L24:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915936U, 5, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916220U);
    // R7 = 0x20FF5D3 is given as R1 to both FUN_02058088 on SP+44 and FUN_0205860C on SP+32, so it
    // relies on R7 surviving the first call.
    ctx.R7 = 34600403U; // 0x20FF5D3
    ctx.R0 = ctx.R13 + 44;
    uint __left20 = ctx.R7;
    uint __right17 = 0;
    uint __result17 = __left20 + __right17;
    ctx.N = __result17 >= 0x80000000;
    ctx.Z = __result17 == 0;
    ctx.C = __result17 < __left20;
    ctx.V = ((__left20 ^ __result17) & (__right17 ^ __result17)) >= 0x80000000;
    ctx.R1 = __result17;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915016U, true);
    ctx.R14 = 33915953U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915952U);
    Funcs.FUN_02058088(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915952U))
    {
        return;
    }
    L25:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915936U, 4, true);
    ctx.R0 = ctx.R13 + 32;
    uint __left21 = ctx.R7;
    uint __right18 = 0;
    uint __result18 = __left21 + __right18;
    ctx.N = __result18 >= 0x80000000;
    ctx.Z = __result18 == 0;
    ctx.C = __result18 < __left21;
    ctx.V = ((__left21 ^ __result18) & (__right18 ^ __result18)) >= 0x80000000;
    ctx.R1 = __result18;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33916428U, true);
    ctx.R14 = 33915961U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915960U);
    Funcs.FUN_0205860C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915960U))
    {
        return;
    }
    L26:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915936U, 4, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915968U, 3, true);
    uint __left22 = ctx.R4;
    uint __right19 = 0;
    uint __result19 = __left22 + __right19;
    ctx.C = __result19 < __left22;
    ctx.V = ((__left22 ^ __result19) & (__right19 ^ __result19)) >= 0x80000000;
    ctx.R0 = __result19;
    ctx.R1 = 3;
    ctx.R2 = 2;
    ctx.R3 = 0;
    ctx.N = false;
    ctx.Z = true;
    Write32(ctx.R13, ctx.R5);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914436U, true);
    ctx.R14 = 33915975U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915974U);
    Funcs.FUN_02057E44(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915974U))
    {
        return;
    }
    L27:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33915968U, 5, true);
    // R0 is FUN_02057E44's return and R3 is the 0x300 reloaded from SP+16.
    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
    ctx.R1 = 48; // 0x30
    ctx.N = false;
    ctx.Z = true;
    ctx.R2 = 0;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33914972U, true);
    ctx.R14 = 33915985U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915984U);
    Funcs.FUN_0205805C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915984U))
    {
        return;
    }
    L28:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915968U, 7, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916224U);
    ctx.R1 = 83886432U; // 0x5000160
    ctx.R0 = ctx.R13 + 44;
    ctx.R2 = 0;
    ctx.R3 = 80; // 0x50
    ctx.N = false;
    ctx.Z = false;
    // R7 = 80 stays in place until L36, where 80 << 20 = 0x5000000 is passed as R1.
    ctx.R7 = 80; // 0x50
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915228U, true);
    ctx.R14 = 33915999U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33915998U);
    Funcs.FUN_0205815C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33915998U))
    {
        return;
    }
    L29:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33915968U, 1, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916000U, 3, true);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916228U);
    // The area at SP+32 goes to FUN_0205860C, FUN_020586E0 and FUN_0202674C in that order; SP+44
    // and later SP+20 each go to FUN_02058088, FUN_0205815C and FUN_02026730.
    ctx.R1 = 100664864U; // 0x6000620
    ctx.R0 = ctx.R13 + 32;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33916640U, true);
    ctx.R14 = 33916007U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916006U);
    Funcs.FUN_020586E0(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916006U))
    {
        return;
    }
    L30:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33916000U, 3, true);
    ctx.R0 = ctx.R13 + 32;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711948U, true);
    ctx.R14 = 33916013U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916012U);
    Funcs.FUN_0202674C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916012U))
    {
        return;
    }
    L31:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33916000U, 3, true);
    ctx.R0 = ctx.R13 + 44;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711920U, true);
    ctx.R14 = 33916019U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916018U);
    Funcs.FUN_02026730(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916018U))
    {
        return;
    }
    L32:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916000U, 7, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916032U, 11, true);
    // 18 << 10 = 18432, the same value as 144 << 7 at L34, so L32 and L34 pass the same R1:
    // 0x2196040 + Word(R4+8) + 18432 - Word(base+16).
    ctx.R0 = 18; // 0x12
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
    ctx.R0 = ctx.R0 << 10;
    ctx.R1 = ctx.R1 + ctx.R0;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916208U);
    ctx.R2 = 35217472U; // 0x2196040
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16);
    ctx.R3 = 6;
    ctx.R1 = ctx.R1 - ctx.R0;
    uint __left23 = ctx.R2;
    uint __right20 = ctx.R1;
    uint __result20 = __left23 + __right20;
    ctx.C = __result20 < __left23;
    ctx.V = ((__left23 ^ __result20) & (__right20 ^ __result20)) >= 0x80000000;
    ctx.R1 = __result20;
    Write32(ctx.R13, ctx.R6);
    ctx.R0 = 4;
    Write32(ctx.R13 + 4, ctx.R0);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916232U);
    ctx.R0 = 35215964U; // 0x2195A5C
    Write32(ctx.R13 + 8, ctx.R5);
    ctx.N = false;
    ctx.Z = false;
    ctx.R2 = 32; // 0x20
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706404U, true);
    ctx.R14 = 33916055U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916054U);
    Funcs.FUN_020251A4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916054U))
    {
        return;
    }
    L33:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916032U, 5, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916064U, 8, true);
    // FUN_02025218 gets R0 = 0x2195A5C (the target used at L32), R1 = 0, R2 = 1 and R3 = 4, with
    // argument words 0, 144, 255 and 191 at SP to SP+12.
    Write32(ctx.R13, ctx.R5);
    ctx.R0 = 144; // 0x90
    Write32(ctx.R13 + 4, ctx.R0);
    ctx.R0 = 255; // 0xFF
    Write32(ctx.R13 + 8, ctx.R0);
    ctx.R0 = 191; // 0xBF
    Write32(ctx.R13 + 12, ctx.R0);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916232U);
    ctx.R0 = 35215964U; // 0x2195A5C
    ctx.R1 = 0;
    ctx.R2 = 1;
    ctx.N = false;
    ctx.Z = false;
    ctx.R3 = 4;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706520U, true);
    ctx.R14 = 33916081U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916080U);
    Funcs.FUN_02025218(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916080U))
    {
        return;
    }
    L34:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916064U, 8, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916096U, 10, true);
    ctx.R0 = 144; // 0x90
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
    ctx.R0 = ctx.R0 << 7;
    ctx.R1 = ctx.R1 + ctx.R0;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    ctx.R3 = 6;
    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16);
    ctx.R2 = ctx.R1 - ctx.R0;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916208U);
    ctx.R1 = 35217472U; // 0x2196040
    Write32(ctx.R13, ctx.R6);
    ctx.R0 = 4;
    Write32(ctx.R13 + 4, ctx.R0);
    uint __left24 = ctx.R1;
    uint __right21 = ctx.R2;
    uint __result21 = __left24 + __right21;
    ctx.C = __result21 < __left24;
    ctx.V = ((__left24 ^ __result21) & (__right21 ^ __result21)) >= 0x80000000;
    ctx.R1 = __result21;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916236U);
    ctx.R0 = 35215932U; // 0x2195A3C
    ctx.N = false;
    ctx.Z = false;
    ctx.R2 = 32; // 0x20
    Write32(ctx.R13 + 8, ctx.R5);
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706404U, true);
    ctx.R14 = 33916117U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916116U);
    Funcs.FUN_020251A4(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916116U))
    {
        return;
    }
    L35:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33916096U, 5, true);
    // R6 now points at the local area at SP+20, replacing the value 1 that L34 has already stored
    // as an argument.
    ctx.R6 = ctx.R13 + 20;
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916240U);
    ctx.R1 = 34600380U; // 0x20FF5BC
    uint __left25 = ctx.R6;
    uint __right22 = 0;
    uint __result22 = __left25 + __right22;
    ctx.N = __result22 >= 0x80000000;
    ctx.Z = __result22 == 0;
    ctx.C = __result22 < __left25;
    ctx.V = ((__left25 ^ __result22) & (__right22 ^ __result22)) >= 0x80000000;
    ctx.R0 = __result22;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915016U, true);
    ctx.R14 = 33916127U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916126U);
    Funcs.FUN_02058088(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916126U))
    {
        return;
    }
    L36:
    Cycles += 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916096U, 1, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916128U, 6, true);
    ctx.R0 = ctx.R6;
    // R2 = R5 = 0 and R3 = 16. R4 also gets 16, which L38 turns into an address.
    ctx.R1 = ctx.R7 << 20;
    uint __left26 = ctx.R5;
    uint __right23 = 0;
    uint __result23 = __left26 + __right23;
    ctx.C = __result23 < __left26;
    ctx.V = ((__left26 ^ __result23) & (__right23 ^ __result23)) >= 0x80000000;
    ctx.R2 = __result23;
    ctx.R3 = 16;
    ctx.N = false;
    ctx.Z = false;
    ctx.R4 = 16;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33915228U, true);
    ctx.R14 = 33916141U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916140U);
    Funcs.FUN_0205815C(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916140U))
    {
        return;
    }
    L37:
    Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33916128U, 3, true);
    uint __left27 = ctx.R6;
    uint __right24 = 0;
    uint __result24 = __left27 + __right24;
    ctx.N = __result24 >= 0x80000000;
    ctx.Z = __result24 == 0;
    ctx.C = __result24 < __left27;
    ctx.V = ((__left27 ^ __result24) & (__right24 ^ __result24)) >= 0x80000000;
    ctx.R0 = __result24;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711920U, true);
    ctx.R14 = 33916147U;
    LibRecomp.ARM9.Recomp.PushActiveCall(33916146U);
    Funcs.FUN_02026730(ctx);
    LibRecomp.ARM9.Recomp.PopActiveCall();
    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33916146U))
    {
        return;
    }
    L38:
    Cycles += 
    1 + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916128U, 7, true) + 
    LibRecomp.ARM9.CPUTiming.FetchCycles(33916160U, 5, true);
    // If R4 still holds 16, R2 = 16 << 22 = 0x4000000. The word there has bits 8 to 12 cleared and
    // bits 8 to 11 set, so 0x00001234 becomes 0x00000F34.
    ctx.R2 = ctx.R4 << 22;
    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916244U);
    ctx.R0 = 4294959359U; // 0xFFFFE0FF
    ctx.R1 = ctx.R1 & ctx.R0;
    ctx.R0 = 15; // 0xF
    uint __left28 = ctx.R0 << 8;
    ctx.C = (ctx.R0 & 0x1000000) != 0;
    ctx.R0 = __left28;
    uint __result25 = ctx.R0 | ctx.R1;
    ctx.N = __result25 >= 0x80000000;
    ctx.Z = __result25 == 0;
    ctx.R0 = __result25;
    Write32(ctx.R2, ctx.R0);
    Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33916172U);
    ctx.R0 = 35215784U; // 0x21959A8
    // Writes the low half of R5 (0) to base+6.
    Write16(ctx.R0 + 6, (ushort)ctx.R5);
    // Frees the 56-byte frame, then pops the six words pushed at entry; the last one goes to __pc
    // rather than R14.
    ctx.R13 = ctx.R13 + 56;
    uint __addr2 = ctx.R13;
    uint __ptr2 = __addr2;
    ctx.R3 = Read32(__ptr2);
    ctx.R4 = Read32(__ptr2 + 4);
    ctx.R5 = Read32(__ptr2 + 8);
    ctx.R6 = Read32(__ptr2 + 12);
    ctx.R7 = Read32(__ptr2 + 16);
    uint __pc = Read32(__ptr2 + 20);
    // Subtracts the discount for the six consecutive loads, matching the saving taken at entry.
    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__ptr2, 6, false);
    ctx.R13 = __addr2 + 24;
    Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
    // An ordinary return is when the popped address, without its low bit, equals the R14 seen at
    // entry; anything else continues somewhere else.
    if ((__pc & ~1U) != __r14)
    {
        uint __jr572;
        // A popped address naming one of the four internal labels resumes there inside this
        // method.
        switch (__pc & ~1U)
        {
            case 33915552: goto L3;
            case 33915574: goto L4;
            case 33915624: goto L5;
            case 33915628: goto L6;
        }
        // The unsigned subtraction makes any other address from 33915498 to 33916247 throw;
        // addresses below 33915498 wrap to large values and fall through.
        if ((__pc & ~1U) - 33915498U < 750)
        {
            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02058268", 33916168U, __pc);
        }
        // Other targets run through the runtime: IndirectJump enters __pc, then TailJump receives
        // the R14 saved just before it together with the entry return address.
        __jr572 = ctx.R14;
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pc);
        LibRecomp.ARM9.Recomp.TailJump(ctx, __jr572, __r14);
    }
    // Bit 5 of CPSR is replaced by the low bit of the return address, and all other bits are kept.
    ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((__pc & 1) << 5), 255);
}
}
}
