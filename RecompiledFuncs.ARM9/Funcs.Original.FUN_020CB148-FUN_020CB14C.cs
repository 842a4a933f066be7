/*
 * Two guest routines, translated to C#, that work on a shared RecompContext of ARM registers and
 * flags, guest Memory and the Scheduler cycle counter. FUN_020CB148 returns R1 in R0 and goes back
 * to its caller. FUN_020CB14C saves registers and calls FUN_02032D04. It then scans a 32-entry
 * table of 112-byte records for one whose byte at offset 12 is zero, and handles that record in
 * one of three ways chosen by the call's result. When no record matches, it fills part of its
 * stack frame through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4 and passes the result with the
 * original R0 to FUN_020CA1A8. Every call is wrapped in PushActiveCall and PopActiveCall, so an
 * unwind can stop at the matching call site and later resume at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets N and Z from R1 and clears C and V, because the flags are computed as for adding
        /// zero: the sum equals R1, so neither the carry test nor the overflow test can be true.
        /// </summary>
        public static void FUN_020CB148(RecompContext ctx)
        {
        Recomp.NoteEntry(34386248u);
    // i0 keeps the entry return address with bit 0, the Thumb marker, cleared; the exit compares
    // against it to tell an ordinary return from a changed one.
    uint i0 = ctx.R14 & 4294967294u;
    Scheduler.Cycles += CPUTiming.FetchCycles(34386240u, 2, true);
    Recomp.NoteBlock(ctx, 34386248u);
    // HandleEvents runs only once the accumulated cycle count has reached the next scheduled
    // event, and it receives this block's address.
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34386248u);
    uint i3 = ctx.R1 + 0;

    ctx.N = (int)i3 < 0;
    ctx.Z = i3 == 0;
    ctx.C = unchecked((uint)i3) < unchecked((uint)ctx.R1);
    ctx.V = (int)((ctx.R1 ^ i3) & (0 ^ i3)) < 0;
    ctx.R0 = unchecked((uint)(i3));
    uint i5 = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(i5, (i5 & 1u) != 0);
    // If the return target equals the entry address, the CPSR write below runs and the C# method
    // simply returns. A target of 34386250 or 34386251 lies inside this routine with no label to
    // jump to and raises JumpError. Any other target goes through IndirectJump and then TailJump
    // with the saved R14 and the entry address.
    if ((uint)(i5 & 4294967294u) != i0) {
        if ((uint)(i5 & 4294967294u) - 34386250u < 2u) throw Recomp.JumpError("FUN_020CB148", 34386250u, i5);
        uint i6 = ctx.R14;
        Recomp.IndirectJump(ctx, i5);
        Recomp.TailJump(ctx, i6, i0);
    }
    // Clears CPSR bit 5, the ARM Thumb state bit, and sets it from bit 0 of the return address, so
    // an odd address selects Thumb state and an even one ARM.
    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255u);

        }
        /// <summary>
        /// The caller's R0 is copied to R6 and passed again at the end to FUN_020CA1A8 or
        /// FUN_020CA26C; R3 to R7 are restored from the stack before returning.
        /// </summary>
        public static void FUN_020CB14C(RecompContext ctx)
        {
        Recomp.NoteEntry(34386252u);
    uint i367 = ctx.R14 & 4294967294u;
    // A pending resume re-enters at the first label whose address TakePendingResume accepts, and
    // skips the prologue. The labels rely on R13 still addressing this call's 536-byte frame,
    // because the buffers and the epilogue are both taken from it.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(34386266u)) goto r1;
        if (Recomp.TakePendingResume(34386278u)) goto r3;
        if (Recomp.TakePendingResume(34386294u)) goto r5;
        if (Recomp.TakePendingResume(34386296u)) goto r7;
        if (Recomp.TakePendingResume(34386300u)) goto r9;
        if (Recomp.TakePendingResume(34386314u)) goto r12;
        if (Recomp.TakePendingResume(34386320u)) goto r14;
        if (Recomp.TakePendingResume(34386324u)) goto r16;
        if (Recomp.TakePendingResume(34386328u)) goto r18;
        if (Recomp.TakePendingResume(34386336u)) goto r20;
        if (Recomp.TakePendingResume(34386338u)) goto r22;
        if (Recomp.TakePendingResume(34386350u)) goto r24;
        if (Recomp.TakePendingResume(34386358u)) goto r26;
        if (Recomp.TakePendingResume(34386362u)) goto r28;
        if (Recomp.TakePendingResume(34386370u)) goto r30;
        if (Recomp.TakePendingResume(34386380u)) goto r32;
        if (Recomp.TakePendingResume(34386386u)) goto r34;
        if (Recomp.TakePendingResume(34386396u)) goto r36;
        if (Recomp.TakePendingResume(34386398u)) goto r38;
        if (Recomp.TakePendingResume(34386408u)) goto r40;
        if (Recomp.TakePendingResume(34386414u)) goto r42;
        if (Recomp.TakePendingResume(34386420u)) goto r44;
        if (Recomp.TakePendingResume(34386426u)) goto r46;
    }
    // Each block charges fetch cycles for its instructions, ReadWordCycles for literal loads and
    // JumpCycles per branch; events are checked only in blocks that call NoteBlock.
    Scheduler.Cycles += CPUTiming.FetchCycles(34386240u, 7, true);
    Recomp.NoteBlock(ctx, 34386252u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34386252u);
    // Pushes R3 to R7 and the return address as six words, lowest register at the lowest address;
    // the epilogue at r46 reads them back in the same order.
    ctx.R13 = ctx.R13 - 24;
    Memory.Write32(ctx.R13, ctx.R3);
    Memory.Write32(ctx.R13 + 4, ctx.R4);
    Memory.Write32(ctx.R13 + 8, ctx.R5);
    Memory.Write32(ctx.R13 + 12, ctx.R6);
    Memory.Write32(ctx.R13 + 16, ctx.R7);
    Memory.Write32(ctx.R13 + 20, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
    // Reserves 512 more bytes in two steps, which r46 releases the same way. The r38 path uses the
    // lower 256 bytes at SP as a buffer, and the not-found path uses the upper 256 bytes at
    // SP+256.
    ctx.R13 = ctx.R13 - 508;
    ctx.R13 = ctx.R13 - 4;
    // FUN_02032D04 is called with R0 unchanged and R1 = 1; R6 keeps a copy of the incoming R0,
    // with flags set as for adding zero.
    ctx.R1 = 1;
    int i374 = (int)ctx.R0;
    int i375 = (int)0;
    int i376 = i374 + i375;

    ctx.N = i376 < 0;
    ctx.Z = i376 == 0;
    ctx.C = unchecked((uint)i376) < unchecked((uint)i374);
    ctx.V = ((i374 ^ i376) & (i375 ^ i376)) < 0;
    ctx.R6 = unchecked((uint)(i376));
    Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
    // The link value is the call-site address plus 1, which marks a Thumb return. TryResumeAt
    // checks the same address that PushActiveCall recorded and returns early when an unwind is
    // aimed elsewhere.
    ctx.R14 = 34386267u;
    Recomp.PushActiveCall(34386266u); FUN_02032D04(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386266u)) { return; }
    r1:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386240u, 3, true) + CPUTiming.FetchCycles(34386272u, 3, true);
    // R3 holds FUN_02032D04's result for the three-way choice at r22. R4 = 0 means no record has
    // been found yet, and R5 is the record index.
    ctx.R3 = ctx.R0;
    ctx.R4 = 0;
    ctx.R5 = 0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386432u);
    // R1 is the table base, loaded from the literal at 34386432, and R7 is the record size of 112
    // bytes; jumping to r7 tests the bound before the first record is read.
    ctx.R1 = 35261388;
    ctx.R7 = 112;
    Scheduler.Cycles += CPUTiming.JumpCycles(34386296u, true);
    goto r7;
    r3:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386272u, 6, true);
    Recomp.NoteBlock(ctx, 34386278u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34386278u);
    ctx.R0 = ctx.R5;
    int i378 = (int)ctx.R0;
    int i379 = (int)ctx.R7;
    // Record address = base + index × 112. For example, index 3 gives base + 336, and its flag
    // byte is read from base + 348. The largest product is 31 × 112 = 3472.
    ctx.R0 = unchecked((uint)(i378 * i379));
    ctx.R2 = ctx.R1 + ctx.R0;
    ctx.R0 = (uint)Memory.Read8(ctx.R2 + 12);
    uint i400 = ctx.R0;
    ctx.Z = i400 == 0u;
    // A nonzero flag byte moves on to the next index; a zero byte stores the record address in R4
    // and leaves the loop.
    if (ctx.Z == false) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386294u, true);
    goto r5;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386272u, 2, true);
    ctx.R4 = ctx.R2;
    Scheduler.Cycles += CPUTiming.JumpCycles(34386300u, true);
    goto r9;
    r5:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386272u, 1, true);
    ctx.R5 = ctx.R5 + 1;
    r7:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386272u, 2, true);
    int i401 = (int)ctx.R5;
    int i402 = (int)32;
    int i403 = i401 - i402;

    ctx.N = i403 < 0;
    ctx.V = ((i401 ^ i402) & (i401 ^ i403)) < 0;
    // N != V is the signed less-than result of R5 - 32, so indices 0 to 31 are scanned. If all 32
    // flag bytes are nonzero, the loop falls through to r9 with R4 still 0.
    if (ctx.N != ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386278u, true);
    goto r3;
    }
    r9:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386272u, 2, true);
    // A found record (R4 nonzero) branches to r22 with Z clear; otherwise the code works in the
    // upper 256 bytes of the stack frame.
    ctx.Z = ctx.R4 == 0;
    if (ctx.Z == false) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386338u, true);
    goto r22;
    }
    ctx.R4 = ctx.R13 + 256;
    Scheduler.Cycles += CPUTiming.FetchCycles(34386304u, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386436u);
    ctx.R1 = 34658896;
    int i404 = (int)ctx.R4;
    int i405 = (int)0;
    int i406 = i404 + i405;

    ctx.N = i406 < 0;
    ctx.Z = i406 == 0;
    ctx.C = unchecked((uint)i406) < unchecked((uint)i404);
    ctx.V = ((i404 ^ i406) & (i405 ^ i406)) < 0;
    ctx.R0 = unchecked((uint)(i406));
    Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
    ctx.R14 = 34386315u;
    Recomp.PushActiveCall(34386314u); FUN_0200FD34(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386314u)) { return; }
    r12:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386304u, 3, true);
    int i407 = (int)ctx.R4;
    int i408 = (int)0;
    int i409 = i407 + i408;

    ctx.N = i409 < 0;
    ctx.Z = i409 == 0;
    ctx.C = unchecked((uint)i409) < unchecked((uint)i407);
    ctx.V = ((i407 ^ i409) & (i408 ^ i409)) < 0;
    ctx.R0 = unchecked((uint)(i409));
    Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
    ctx.R14 = 34386321u;
    Recomp.PushActiveCall(34386320u); FUN_0200FD20(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386320u)) { return; }
    r14:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386304u, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386440u);
    // R0 becomes the buffer address plus the value FUN_0200FD20 returned (a return of 10 gives
    // SP+266), and R1 the literal 34658920; both are passed to FUN_0200FBC4 at r16.
    ctx.R1 = 34658920;
    int i410 = (int)ctx.R4;
    int i411 = (int)ctx.R0;
    int i412 = i410 + i411;

    ctx.N = i412 < 0;
    ctx.Z = i412 == 0;
    ctx.C = unchecked((uint)i412) < unchecked((uint)i410);
    ctx.V = ((i410 ^ i412) & (i411 ^ i412)) < 0;
    ctx.R0 = unchecked((uint)(i412));
    r16:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386304u, 2, true);
    // r16 is shared with the r38 path, which arrives with its own buffer in R4 and its own R0 and
    // R1.
    Recomp.NoteBlock(ctx, 34386324u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34386324u);
    Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
    ctx.R14 = 34386329u;
    Recomp.PushActiveCall(34386328u); FUN_0200FBC4(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386328u)) { return; }
    r18:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386304u, 4, true);
    // FUN_020CA1A8 receives the original R0 and the buffer address. Afterwards r20 jumps straight
    // to the epilogue, so this path skips FUN_020CA26C at r44.
    ctx.R0 = ctx.R6;
    int i413 = (int)ctx.R4;
    int i414 = (int)0;
    int i415 = i413 + i414;

    ctx.N = i415 < 0;
    ctx.Z = i415 == 0;
    ctx.C = unchecked((uint)i415) < unchecked((uint)i413);
    ctx.V = ((i413 ^ i415) & (i414 ^ i415)) < 0;
    ctx.R1 = unchecked((uint)(i415));
    Scheduler.Cycles += CPUTiming.JumpCycles(34382248u, true);
    ctx.R14 = 34386337u;
    Recomp.PushActiveCall(34386336u); FUN_020CA1A8(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386336u)) { return; }
    r20:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34386426u, true);
    goto r46;
    r22:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 1, true);
    // On the path from r9, Z is still clear from the R4 test, so this branch falls through to the
    // comparison of R3.
    if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386420u, true);
    goto r44;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 2, true);
    int i416 = (int)ctx.R3;
    int i417 = (int)0;
    int i418 = i416 - i417;

    ctx.Z = i418 == 0;
    ctx.C = unchecked((uint)i416) >= unchecked((uint)i417);
    ctx.V = ((i416 ^ i417) & (i416 ^ i418)) < 0;
    // R3 == 0 selects the fill loop at r24, R3 == 1 selects r34, and any other value selects r38.
    if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386350u, true);
    goto r24;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 2, true);
    int i419 = (int)ctx.R3;
    int i420 = (int)1;
    int i421 = i419 - i420;

    ctx.Z = i421 == 0;
    if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386386u, true);
    goto r34;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34386398u, true);
    goto r38;
    r24:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 4, true);
    // FUN_020CA00C is called with R0 = 7, and its result becomes the loop limit R7; R5 restarts at
    // 0 as a halfword index into the found record.
    ctx.R0 = 7;
    ctx.R5 = 0;
    ctx.N = (int)ctx.R5 < 0;
    ctx.Z = ctx.R5 == 0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34381836u, true);
    ctx.R14 = 34386359u;
    Recomp.PushActiveCall(34386358u); FUN_020CA00C(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386358u)) { return; }
    r26:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 2, true);
    ctx.R7 = ctx.R0;
    Scheduler.Cycles += CPUTiming.JumpCycles(34386380u, true);
    goto r32;
    r28:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386336u, 3, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 1, true);
    Recomp.NoteBlock(ctx, 34386362u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34386362u);
    ctx.R0 = 7;
    int i422 = (int)ctx.R5;
    int i423 = (int)0;
    int i424 = i422 + i423;

    ctx.N = i424 < 0;
    ctx.Z = i424 == 0;
    ctx.C = unchecked((uint)i424) < unchecked((uint)i422);
    ctx.V = ((i422 ^ i424) & (i423 ^ i424)) < 0;
    ctx.R1 = unchecked((uint)(i424));
    Scheduler.Cycles += CPUTiming.JumpCycles(34381332u, true);
    ctx.R14 = 34386371u;
    Recomp.PushActiveCall(34386370u); FUN_020C9E14(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386370u)) { return; }
    r30:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 4, true);
    ctx.R1 = ctx.R5 << 1;
    // Stores the 16-bit result of FUN_020C9E14(7, R5) at the record's start plus R5 × 2; for
    // example, R5 = 2 writes at R4 + 4. A zero result is still stored, and then ends the loop at
    // r44.
    Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);
    ctx.Z = ctx.R0 == 0;
    if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386420u, true);
    goto r44;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 1, true);
    ctx.R5 = ctx.R5 + 1;
    r32:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 2, true);
    int i426 = (int)ctx.R5;
    int i427 = (int)ctx.R7;
    int i428 = i426 - i427;

    ctx.N = i428 < 0;
    ctx.V = ((i426 ^ i427) & (i426 ^ i428)) < 0;
    // Loops while R5 < R7 as a signed comparison; a limit of 0 or less stores nothing and goes on
    // to r44.
    if (ctx.N != ctx.V) {
    Scheduler.Cycles += CPUTiming.JumpCycles(34386362u, true);
    goto r28;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34386420u, true);
    goto r44;
    r34:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 5, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386444u);
    // R1 is loaded from 4 bytes past the literal address 34623292 and passed, with the record
    // address in R0, to FUN_0203C1A0.
    ctx.R1 = 34623292;
    int i429 = (int)ctx.R4;
    int i430 = (int)0;
    int i431 = i429 + i430;

    ctx.N = i431 < 0;
    ctx.Z = i431 == 0;
    ctx.C = unchecked((uint)i431) < unchecked((uint)i429);
    ctx.V = ((i429 ^ i431) & (i430 ^ i431)) < 0;
    ctx.R0 = unchecked((uint)(i431));
    uint i432 = ctx.R1 + 4;
    ctx.R1 = Loads.Word(i432);
    Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
    ctx.R14 = 34386397u;
    Recomp.PushActiveCall(34386396u); FUN_0203C1A0(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386396u)) { return; }
    r36:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 1, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(34386420u, true);
    goto r44;
    r38:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386368u, 1, true);
    Scheduler.Cycles += CPUTiming.FetchCycles(34386400u, 4, true);
    // R4 is repointed from the found record to the lower 256 bytes at SP, so the record is not
    // used further on this path. The steps repeat the not-found path with the literals 34658807
    // and 34658947 and rejoin it at r16.
    ctx.R4 = ctx.R13;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386448u);
    ctx.R1 = 34658807;
    int i433 = (int)ctx.R4;
    int i434 = (int)0;
    int i435 = i433 + i434;

    ctx.N = i435 < 0;
    ctx.Z = i435 == 0;
    ctx.C = unchecked((uint)i435) < unchecked((uint)i433);
    ctx.V = ((i433 ^ i435) & (i434 ^ i435)) < 0;
    ctx.R0 = unchecked((uint)(i435));
    Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
    ctx.R14 = 34386409u;
    Recomp.PushActiveCall(34386408u); FUN_0200FD34(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386408u)) { return; }
    r40:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386400u, 3, true);
    int i436 = (int)ctx.R4;
    int i437 = (int)0;
    int i438 = i436 + i437;

    ctx.N = i438 < 0;
    ctx.Z = i438 == 0;
    ctx.C = unchecked((uint)i438) < unchecked((uint)i436);
    ctx.V = ((i436 ^ i438) & (i437 ^ i438)) < 0;
    ctx.R0 = unchecked((uint)(i438));
    Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
    ctx.R14 = 34386415u;
    Recomp.PushActiveCall(34386414u); FUN_0200FD20(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386414u)) { return; }
    r42:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386400u, 3, true);
    int i439 = (int)ctx.R4;
    int i440 = (int)ctx.R0;
    int i441 = i439 + i440;

    ctx.N = i441 < 0;
    ctx.Z = i441 == 0;
    ctx.C = unchecked((uint)i441) < unchecked((uint)i439);
    ctx.V = ((i439 ^ i441) & (i440 ^ i441)) < 0;
    ctx.R0 = unchecked((uint)(i441));
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34386452u);
    ctx.R1 = 34658947;
    Scheduler.Cycles += CPUTiming.JumpCycles(34386324u, true);
    goto r16;
    r44:
    Scheduler.Cycles += CPUTiming.FetchCycles(34386400u, 3, true);
    // FUN_020CA26C is called with the original R0 after the fill loop or after the r34 call.
    int i442 = (int)ctx.R6;
    int i443 = (int)0;
    int i444 = i442 + i443;

    ctx.N = i444 < 0;
    ctx.Z = i444 == 0;
    ctx.C = unchecked((uint)i444) < unchecked((uint)i442);
    ctx.V = ((i442 ^ i444) & (i443 ^ i444)) < 0;
    ctx.R0 = unchecked((uint)(i444));
    Scheduler.Cycles += CPUTiming.JumpCycles(34382444u, true);
    ctx.R14 = 34386427u;
    Recomp.PushActiveCall(34386426u); FUN_020CA26C(ctx); Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34386426u)) { return; }
    r46:
    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34386400u, 3, true);
    // Releases the 512 local bytes, reloads R3 to R7 and the saved return address from the
    // six-word frame, and then drops the frame.
    ctx.R13 = ctx.R13 + 508;
    ctx.R13 = ctx.R13 + 4;
    uint i445 = ctx.R13;
    uint i446 = i445;
    ctx.R3 = Memory.Read32(i446);
    ctx.R4 = Memory.Read32(i446 + 4);
    ctx.R5 = Memory.Read32(i446 + 8);
    ctx.R6 = Memory.Read32(i446 + 12);
    ctx.R7 = Memory.Read32(i446 + 16);
    uint i447 = Memory.Read32(i446 + 20);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(i446, 6, false);
    ctx.R13 = i445 + 24;
    Scheduler.Cycles += CPUTiming.JumpCycles(i447, (i447 & 1u) != 0);
    // A popped address that differs from the entry LR is first matched against this method's
    // labels, and execution continues there. An address from 34386254 to 34386455 with no label
    // raises JumpError, and any address outside that range goes through IndirectJump and TailJump.
    if ((uint)(i447 & 4294967294u) != i367) {
        uint i448 = i447 & 4294967294u;
        switch (i448) {
            case 34386278u: goto r3;
            case 34386294u: goto r5;
            case 34386296u: goto r7;
            case 34386300u: goto r9;
            case 34386324u: goto r16;
            case 34386338u: goto r22;
            case 34386350u: goto r24;
            case 34386362u: goto r28;
            case 34386380u: goto r32;
            case 34386386u: goto r34;
            case 34386398u: goto r38;
            case 34386420u: goto r44;
            case 34386426u: goto r46;
        }
        if ((uint)(i447 & 4294967294u) - 34386254u < 202u) throw Recomp.JumpError("FUN_020CB14C", 34386430u, i447);
        uint i449 = ctx.R14;
        Recomp.IndirectJump(ctx, i447);
        Recomp.TailJump(ctx, i449, i367);
    }
    // Sets the Thumb bit from bit 0 of the popped return address, in the same way as the exit of
    // FUN_020CB148.
    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((i447 & 1u) << 5), 255u);

        }
    }
}
