/*
 * Three routines run ARM Thumb code against a shared RecompContext register file, emulated Memory
 * and the Scheduler cycle counter. Each first notes its entry and, if a pending resume is queued,
 * jumps straight to the label after the matching call site; otherwise it charges fetch cycles and
 * services due events. The first two push R4–R7 and LR plus a 12-byte scratch area, check a first
 * helper's status, call further helpers, and return 2, 6 or a helper's non-zero status. Their
 * exits pop the saved registers and handle the return address in one of four ways: a plain return,
 * a local label, a JumpError, or an indirect tail jump. The third reads the halfword at 0x02FFFC30
 * and returns 0 if it equals 0xFFFF, else 1.
 */
using System;
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs arrive in R0–R3, and two more arrive on the caller's stack. R0 is kept in R7,
            /// R1 in R5, R2 in R4 and R3 in R6. If FUN_0200ACE8(2, 7, 9) returns non-zero, that
            /// value is returned; otherwise it returns 6 when R1 is zero or R2 exceeds 112
            /// unsigned. Otherwise it runs FUN_01FF97B4, FUN_02003B9C, FUN_0200AB88 and
            /// FUN_0200ABE0, and returns the last one's non-zero result, or 2.
            /// </summary>
            public static void FUN_0200C418(RecompContext ctx) {
                Recomp.NoteEntry(0x0200C418u);
                // The incoming return address with the Thumb bit cleared; each exit compares the
                // popped address with it to tell a normal return from any other jump.
                uint lr = ctx.R14 & 0xfffffffeu;
                // Resume targets are tried in address order. A match skips the prologue, because
                // the registers and the emulated stack already hold the state that existed at that
                // call site.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200C42Eu)) {
                        goto L_0200C42E;
                    }
                    if (Recomp.TakePendingResume(0x0200C43Cu)) {
                        goto L_0200C43C;
                    }
                    if (Recomp.TakePendingResume(0x0200C446u)) {
                        goto L_0200C446;
                    }
                    if (Recomp.TakePendingResume(0x0200C452u)) {
                        goto L_0200C452;
                    }
                    if (Recomp.TakePendingResume(0x0200C45Au)) {
                        goto L_0200C45A;
                    }
                    if (Recomp.TakePendingResume(0x0200C462u)) {
                        goto L_0200C462;
                    }
                    if (Recomp.TakePendingResume(0x0200C47Au)) {
                        goto L_0200C47A;
                    }
                    if (Recomp.TakePendingResume(0x0200C480u)) {
                        goto L_0200C480;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C400u, 4, true) + CPUTiming.FetchCycles(0x0200C420u, 7, true);

    Recomp.NoteBlock(ctx, 0x0200C418u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200C418u);
    }
    // The push stores R4 at the lowest address and LR at sp-4, giving a 20-byte frame.
    // SequentialSaving takes back the cycles saved by sequential access for the five words.
    uint sp = ctx.R13;
    uint tmp_8 = sp - 20;
    Memory.Write32(tmp_8, ctx.R4);
    Memory.Write32(tmp_8 + 4, ctx.R5);
    Memory.Write32(tmp_8 + 8, ctx.R6);
    Memory.Write32(tmp_8 + 12, ctx.R7);
    Memory.Write32(tmp_8 + 16, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_8, 5, true);
    ctx.R13 = sp - 20;

    // This reserves the three outgoing words stored before FUN_0200ABE0. With the 20-byte push,
    // the caller's first stacked argument now sits at sp+32.
    ctx.R13 = ctx.R13 - 12;

    ctx.R7 = ctx.R0;

    ctx.R5 = ctx.R1;

    ctx.R4 = ctx.R2;

    ctx.R0 = 2;

    ctx.R1 = 7;

    ctx.R2 = 9;

    // Adding zero is how a flag-setting register move is modelled. N and Z come from R3, and C and
    // V always end up false, because the sum equals the input and the XOR terms are zero.
    uint sum_430 = ctx.R3;
    uint sum_431 = 0;
    uint sum_432 = sum_430 + sum_431;
    ctx.N = (int)sum_432 < 0;
    ctx.Z = sum_432 == 0;
    ctx.C = sum_432 < sum_430;
    ctx.V = (int)(((sum_430 ^ sum_432) & (sum_431 ^ sum_432)) & 0x80000000u) != 0;
    ctx.R6 = sum_432;

    // R14 gets the call-site address with bit 0 set, marking a Thumb return. PushActiveCall
    // records the site so an unwind can later resume at L_0200C42E.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
    ctx.R14 = 0x0200C42Fu;
    Recomp.PushActiveCall(0x0200C42Eu);
    Funcs.FUN_0200ACE8(ctx);
    Recomp.PopActiveCall();
    // During an unwind, any call site other than the resume target returns at once, so the rest of
    // the body is not executed twice.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C42Eu)) {
        return;
    }
    L_0200C42E:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C420u, 2, true);
    // A non-zero status from FUN_0200ACE8 goes straight to the shared epilogue with R0 untouched,
    // so the caller receives that status.
    uint tmp_442 = ctx.R0;
    uint tmp_443 = 0;
    uint tmp_444 = tmp_442 - tmp_443;
    ctx.N = (int)tmp_444 < 0;
    ctx.Z = tmp_444 == 0;
    ctx.C = tmp_442 >= tmp_443;
    ctx.V = (int)(((tmp_442 ^ tmp_443) & (tmp_442 ^ tmp_444)) & 0x80000000u) != 0;

    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C480u, true);
        goto L_0200C480;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C420u, 2, true);
    // The second input is tested against zero; zero leads to an early return of 6.
    uint tmp_445 = ctx.R5;
    uint tmp_446 = 0;
    uint tmp_447 = tmp_445 - tmp_446;
    ctx.Z = tmp_447 == 0;
    ctx.C = tmp_445 >= tmp_446;
    ctx.V = (int)(((tmp_445 ^ tmp_446) & (tmp_445 ^ tmp_447)) & 0x80000000u) != 0;

    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C43Cu, true);
    } else {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C420u, 3, true);

    // Each early exit releases the 12 scratch bytes before popping, so the pop reads the words
    // pushed at entry.
    ctx.R13 = ctx.R13 + 12;

    uint tmp_453 = 6;
    ctx.N = (int)tmp_453 < 0;
    ctx.Z = tmp_453 == 0;
    ctx.R0 = tmp_453;
    uint tmp_454 = ctx.R13;
    uint tmp_455 = tmp_454;
    ctx.R4 = Memory.Read32(tmp_455);
    ctx.R5 = Memory.Read32(tmp_455 + 4);
    ctx.R6 = Memory.Read32(tmp_455 + 8);
    ctx.R7 = Memory.Read32(tmp_455 + 12);
    uint tmp_456 = Memory.Read32(tmp_455 + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_455, 5, false);
    ctx.R13 = tmp_454 + 20;

    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_456, (tmp_456 & 1) != 0);
    // A popped address inside this routine is dispatched to its label; for example, 0x0200C447
    // masks to 0x0200C446. Other addresses take the range test or the tail jump.
    if ((tmp_456 & ~1u) != lr) {
    switch (tmp_456 & ~1u) {
    case 0x0200C43Cu: goto L_0200C43C;
    case 0x0200C446u: goto L_0200C446;
    case 0x0200C480u: goto L_0200C480;
    default: break;
    }
    // The unsigned subtraction covers 0x0200C41A up to 0x0200C487 in one compare. Addresses below
    // the start wrap to large values and fail the test.
    if (((tmp_456 & ~1u) - 0x0200C41Au) < 0x6E) {
    throw Recomp.JumpError("FUN_0200C418", 0x0200C43Au, tmp_456);
    }
    uint target_456 = ctx.R14;
    Recomp.IndirectJump(ctx, tmp_456);
    Recomp.TailJump(ctx, target_456, lr);
    }
    // Only CPSR bit 5 is rewritten, the Thumb bit taken from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_456 & 0x00000001u) << 5), 0x000000FF);
    return;
    }
    L_0200C43C:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C420u, 2, true);
    // Unsigned compare against 112. Only R4 > 112 (C set and Z clear) returns 6; for example, 112
    // and 0 both go on to L_0200C446, while 113 returns.
    uint tmp_462 = ctx.R4;
    uint tmp_463 = 112;
    uint tmp_464 = tmp_462 - tmp_463;
    ctx.Z = tmp_464 == 0;
    ctx.C = tmp_462 >= tmp_463;
    ctx.V = (int)(((tmp_462 ^ tmp_463) & (tmp_462 ^ tmp_464)) & 0x80000000u) != 0;

    if (!ctx.C || ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C446u, true);
    } else {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C440u, 3, true);

    ctx.R13 = ctx.R13 + 12;

    uint tmp_470 = 6;
    ctx.N = (int)tmp_470 < 0;
    ctx.Z = tmp_470 == 0;
    ctx.R0 = tmp_470;
    uint tmp_471 = ctx.R13;
    uint tmp_472 = tmp_471;
    ctx.R4 = Memory.Read32(tmp_472);
    ctx.R5 = Memory.Read32(tmp_472 + 4);
    ctx.R6 = Memory.Read32(tmp_472 + 8);
    ctx.R7 = Memory.Read32(tmp_472 + 12);
    uint tmp_473 = Memory.Read32(tmp_472 + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_472, 5, false);
    ctx.R13 = tmp_471 + 20;

    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_473, (tmp_473 & 1) != 0);
    if ((tmp_473 & ~1u) != lr) {
    switch (tmp_473 & ~1u) {
    case 0x0200C43Cu: goto L_0200C43C;
    case 0x0200C446u: goto L_0200C446;
    case 0x0200C480u: goto L_0200C480;
    default: break;
    }
    // The range test is the same as the one above; only the reported site address differs.
    if (((tmp_473 & ~1u) - 0x0200C41Au) < 0x6E) {
    throw Recomp.JumpError("FUN_0200C418", 0x0200C444u, tmp_473);
    }
    uint target_473 = ctx.R14;
    Recomp.IndirectJump(ctx, tmp_473);
    Recomp.TailJump(ctx, target_473, lr);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_473 & 0x00000001u) << 5), 0x000000FF);
    return;
    }
    L_0200C446:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C440u, 6, true);
    // FUN_01FF97B4 gets R0 = second input, R1 = 0x02117160 and R2 = third input. From here R5
    // holds 0x02117160 and is reused for the later calls.
    ctx.R0 = ctx.R5;

    // ReadWordCycles charges for the word load of the fixed address.
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C484u);
    ctx.R5 = 0x02117160u;

    ctx.R2 = ctx.R4;
    uint tmp_474 = ctx.R5;
    uint tmp_475 = 0;
    uint tmp_476 = tmp_474 + tmp_475;
    ctx.N = (int)tmp_476 < 0;
    ctx.Z = tmp_476 == 0;
    ctx.C = tmp_476 < tmp_474;
    ctx.V = (int)(((tmp_474 ^ tmp_476) & (tmp_475 ^ tmp_476)) & 0x80000000u) != 0;
    ctx.R1 = tmp_476;

    // A flat 2 cycles is charged for this call instead of a JumpCycles figure.
    Scheduler.Cycles += 2;
    ctx.R14 = 0x0200C453u;
    Recomp.PushActiveCall(0x0200C452u);
    Funcs.FUN_01FF97B4(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C452u)) {
        return;
    }
    L_0200C452:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C440u, 4, true);
    // FUN_02003B9C gets 0x02117160 and the third input. The false flag passed to JumpCycles
    // charges a non-Thumb target.
    ctx.R0 = ctx.R5;
    uint tmp_477 = ctx.R4;
    uint tmp_478 = 0;
    uint tmp_479 = tmp_477 + tmp_478;
    ctx.N = (int)tmp_479 < 0;
    ctx.Z = tmp_479 == 0;
    ctx.C = tmp_479 < tmp_477;
    ctx.V = (int)(((tmp_477 ^ tmp_479) & (tmp_478 ^ tmp_479)) & 0x80000000u) != 0;
    ctx.R1 = tmp_479;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9Cu, false);
    ctx.R14 = 0x0200C45Bu;
    Recomp.PushActiveCall(0x0200C45Au);
    Funcs.FUN_02003B9C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C45Au)) {
        return;
    }
    L_0200C45A:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C440u, 3, true) + CPUTiming.FetchCycles(0x0200C460u, 1, true);
    // FUN_0200AB88 gets 24 and the first input, which has been kept in R7 since entry.
    ctx.R0 = 24;
    uint tmp_480 = ctx.R7;
    uint tmp_481 = 0;
    uint tmp_482 = tmp_480 + tmp_481;
    ctx.N = (int)tmp_482 < 0;
    ctx.Z = tmp_482 == 0;
    ctx.C = tmp_482 < tmp_480;
    ctx.V = (int)(((tmp_480 ^ tmp_482) & (tmp_481 ^ tmp_482)) & 0x80000000u) != 0;
    ctx.R1 = tmp_482;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
    ctx.R14 = 0x0200C463u;
    Recomp.PushActiveCall(0x0200C462u);
    Funcs.FUN_0200AB88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C462u)) {
        return;
    }
    L_0200C462:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C460u, 12, true);
    // Outgoing stack words: [sp] = the fourth input, [sp+4] = the halfword at sp+32, and [sp+8] =
    // the byte at sp+36. The last two are the caller's stacked arguments. R0 and R1 serve as
    // temporaries before their final values, 24 and 5, so the order of these steps matters. R2 =
    // 0x02117160 and R3 = the third input.
    Memory.Write32(ctx.R13, ctx.R6);
    ctx.R0 = ctx.R13 + 32;
    ctx.R1 = Loads.Halfword(ctx.R0);
    ctx.R2 = ctx.R5;
    uint tmp_483 = ctx.R4;
    uint tmp_484 = 0;
    uint tmp_485 = tmp_483 + tmp_484;
    ctx.C = tmp_485 < tmp_483;
    ctx.V = (int)(((tmp_483 ^ tmp_485) & (tmp_484 ^ tmp_485)) & 0x80000000u) != 0;
    ctx.R3 = tmp_485;
    Memory.Write32(ctx.R13 + 4, ctx.R1);
    ctx.R0 = Memory.Read8(ctx.R0 + 4);
    ctx.R1 = 5;
    Memory.Write32(ctx.R13 + 8, ctx.R0);
    uint tmp_486 = 24;
    ctx.N = (int)tmp_486 < 0;
    ctx.Z = tmp_486 == 0;
    ctx.R0 = tmp_486;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABE0u, true);
    ctx.R14 = 0x0200C47Bu;
    Recomp.PushActiveCall(0x0200C47Au);
    Funcs.FUN_0200ABE0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C47Au)) {
        return;
    }
    L_0200C47A:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C460u, 2, true);
    // A non-zero result from FUN_0200ABE0 is returned as is; zero becomes 2.
    uint tmp_487 = ctx.R0;
    uint tmp_488 = 0;
    uint tmp_489 = tmp_487 - tmp_488;
    ctx.N = (int)tmp_489 < 0;
    ctx.Z = tmp_489 == 0;
    ctx.C = tmp_487 >= tmp_488;
    ctx.V = (int)(((tmp_487 ^ tmp_488) & (tmp_487 ^ tmp_489)) & 0x80000000u) != 0;

    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C480u, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C460u, 1, true);

    uint tmp_492 = 2;
    ctx.N = (int)tmp_492 < 0;
    ctx.Z = tmp_492 == 0;
    ctx.R0 = tmp_492;
    }
    L_0200C480:;

    // This shared epilogue is the target of the early exit at L_0200C42E, the fall-through paths
    // and the dispatch switches. It frees the scratch words before popping.
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C480u, 2, true);
    ctx.R13 = ctx.R13 + 12;
    uint tmp_494 = ctx.R13;
    uint tmp_495 = tmp_494;
    ctx.R4 = Memory.Read32(tmp_495);
    ctx.R5 = Memory.Read32(tmp_495 + 4);
    ctx.R6 = Memory.Read32(tmp_495 + 8);
    ctx.R7 = Memory.Read32(tmp_495 + 12);
    uint tmp_496 = Memory.Read32(tmp_495 + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_495, 5, false);
    ctx.R13 = tmp_494 + 20;

    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_496, (tmp_496 & 1) != 0);
    if ((tmp_496 & ~1u) != lr) {
    switch (tmp_496 & ~1u) {
    case 0x0200C43Cu: goto L_0200C43C;
    case 0x0200C446u: goto L_0200C446;
    case 0x0200C480u: goto L_0200C480;
    }
    // Here the range is again 0x0200C41A to 0x0200C487. A popped address equal to lr skips this
    // block and returns normally.
    if (((tmp_496 & ~1u) - 0x0200C41Au) < 0x6E) {
    throw Recomp.JumpError("FUN_0200C418", 0x0200C482u, tmp_496);
    }
    uint target_496 = ctx.R14;
    Recomp.IndirectJump(ctx, tmp_496);
    Recomp.TailJump(ctx, target_496, lr);
    }
    // Only the Thumb bit of CPSR changes, and it is taken from bit 0 of the popped address.
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_496 & 0x00000001u) << 5), 0x000000FF);
            }
            /// <summary>
            /// R0–R3 are kept in R7, R5, R4 and R6, and FUN_0200AC9C is called with them unchanged;
            /// its R0 result is overwritten before being read. If FUN_0200ACE8(1, 2) returns
            /// non-zero, that value is returned. Otherwise it calls FUN_0200AB88(30, first input)
            /// and builds a record of five halfwords on the stack. It then returns FUN_0200AC54(sp,
            /// 10) when non-zero, or 2.
            /// </summary>
            public static void FUN_0200C488(RecompContext ctx) {
                Recomp.NoteEntry(0x0200C488u);
                uint lr = ctx.R14 & 0xfffffffeu;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200C498u)) {
                        goto L_0200C498;
                    }
                    if (Recomp.TakePendingResume(0x0200C4A0u)) {
                        goto L_0200C4A0;
                    }
                    if (Recomp.TakePendingResume(0x0200C4ACu)) {
                        goto L_0200C4AC;
                    }
                    if (Recomp.TakePendingResume(0x0200C4C6u)) {
                        goto L_0200C4C6;
                    }
                    if (Recomp.TakePendingResume(0x0200C4CCu)) {
                        goto L_0200C4CC;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C480u, 8, true);

    Recomp.NoteBlock(ctx, 0x0200C488u);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200C488u);
    }
    uint sp = ctx.R13;
    uint tmp_8 = sp - 20;
    Memory.Write32(tmp_8, ctx.R4);
    Memory.Write32(tmp_8 + 4, ctx.R5);
    Memory.Write32(tmp_8 + 8, ctx.R6);
    Memory.Write32(tmp_8 + 12, ctx.R7);
    Memory.Write32(tmp_8 + 16, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_8, 5, true);
    ctx.R13 = sp - 20;

    ctx.R13 = ctx.R13 - 12;

    ctx.R7 = ctx.R0;

    ctx.R5 = ctx.R1;

    // The fourth input is moved into R6 with flags set as by a move; C and V end up false.
    ctx.R4 = ctx.R2;
    uint tmp_497 = ctx.R3;
    uint tmp_498 = 0;
    uint tmp_499 = tmp_497 + tmp_498;
    ctx.N = (int)tmp_499 < 0;
    ctx.Z = tmp_499 == 0;
    ctx.C = tmp_499 < tmp_497;
    ctx.V = (int)(((tmp_497 ^ tmp_499) & (tmp_498 ^ tmp_499)) & 0x80000000u) != 0;
    ctx.R6 = tmp_499;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC9Cu, true);
    ctx.R14 = 0x0200C499u;
    Recomp.PushActiveCall(0x0200C498u);
    Funcs.FUN_0200AC9C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C498u)) {
        return;
    }
    L_0200C498:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C480u, 4, true);
    ctx.R0 = 1;

    uint tmp_510 = 2;
    ctx.N = (int)tmp_510 < 0;
    ctx.Z = tmp_510 == 0;
    ctx.R1 = tmp_510;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
    ctx.R14 = 0x0200C4A1u;
    Recomp.PushActiveCall(0x0200C4A0u);
    Funcs.FUN_0200ACE8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C4A0u)) {
        return;
    }
    L_0200C4A0:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4A0u, 2, true);
    uint tmp_511 = ctx.R0;
    uint tmp_512 = 0;
    uint tmp_513 = tmp_511 - tmp_512;
    ctx.N = (int)tmp_513 < 0;
    ctx.Z = tmp_513 == 0;
    ctx.C = tmp_511 >= tmp_512;
    ctx.V = (int)(((tmp_511 ^ tmp_512) & (tmp_511 ^ tmp_513)) & 0x80000000u) != 0;

    // A non-zero status skips every later call and goes straight to the epilogue.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C4CCu, true);
        goto L_0200C4CC;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4A0u, 4, true);

    ctx.R0 = 30;
    uint tmp_514 = ctx.R7;
    uint tmp_515 = 0;
    uint tmp_516 = tmp_514 + tmp_515;
    ctx.N = (int)tmp_516 < 0;
    ctx.Z = tmp_516 == 0;
    ctx.C = tmp_516 < tmp_514;
    ctx.V = (int)(((tmp_514 ^ tmp_516) & (tmp_515 ^ tmp_516)) & 0x80000000u) != 0;
    ctx.R1 = tmp_516;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
    ctx.R14 = 0x0200C4ADu;
    Recomp.PushActiveCall(0x0200C4ACu);
    Funcs.FUN_0200AB88(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C4ACu)) {
        return;
    }
    L_0200C4AC:;

    // The 10-byte record fills the 12-byte scratch area. Its halfwords are 30, the second, third
    // and fourth inputs, and the caller's first stacked argument from sp+32. Each value is cut to
    // 16 bits; for example, 0x00012345 is stored as 0x2345.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4A0u, 10, true) + CPUTiming.FetchCycles(0x0200C4C0u, 3, true);
    ctx.R1 = ctx.R13;
    ctx.R0 = 30;
    Memory.Write16(ctx.R1, (ushort)ctx.R0);
    Memory.Write16(ctx.R1 + 2, (ushort)ctx.R5);
    Memory.Write16(ctx.R1 + 4, (ushort)ctx.R4);
    Memory.Write16(ctx.R1 + 6, (ushort)ctx.R6);
    ctx.R0 = ctx.R13 + 32;
    ctx.R0 = Loads.Halfword(ctx.R0);
    Memory.Write16(ctx.R1 + 8, (ushort)ctx.R0);

    // FUN_0200AC54 receives the record's address in R0 and its byte length, 10, in R1.
    ctx.R0 = ctx.R13;

    uint tmp_517 = 10;
    ctx.N = (int)tmp_517 < 0;
    ctx.Z = tmp_517 == 0;
    ctx.R1 = tmp_517;

    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC54u, true);
    ctx.R14 = 0x0200C4C7u;
    Recomp.PushActiveCall(0x0200C4C6u);
    Funcs.FUN_0200AC54(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C4C6u)) {
        return;
    }
    L_0200C4C6:;

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4C0u, 2, true);
    uint tmp_536 = ctx.R0;
    uint tmp_537 = 0;
    uint tmp_538 = tmp_536 - tmp_537;
    ctx.N = (int)tmp_538 < 0;
    ctx.Z = tmp_538 == 0;
    ctx.C = tmp_536 >= tmp_537;
    ctx.V = (int)(((tmp_536 ^ tmp_537) & (tmp_536 ^ tmp_538)) & 0x80000000u) != 0;

    // A non-zero result is returned unchanged; zero is replaced by 2.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C4CCu, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4C0u, 1, true);

    uint tmp_546 = 2;
    ctx.N = (int)tmp_546 < 0;
    ctx.Z = tmp_546 == 0;
    ctx.R0 = tmp_546;
    }
    L_0200C4CC:;
    // The loop exists so that a popped address equal to 0x0200C4CC, this epilogue's own label, can
    // rerun the epilogue with continue.
    do {

    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C4C0u, 2, true);
    ctx.R13 = ctx.R13 + 12;
    uint tmp_548 = ctx.R13;
    uint tmp_549 = tmp_548;
    ctx.R4 = Memory.Read32(tmp_549);
    ctx.R5 = Memory.Read32(tmp_549 + 4);
    ctx.R6 = Memory.Read32(tmp_549 + 8);
    ctx.R7 = Memory.Read32(tmp_549 + 12);
    uint tmp_550 = Memory.Read32(tmp_549 + 16);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_549, 5, false);
    ctx.R13 = tmp_548 + 20;

    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_550, (tmp_550 & 1) != 0);
    if ((tmp_550 & ~1u) != lr) {
        if ((tmp_550 & ~1u) == 0x0200C4CCu) {
            continue;
        }
        // 0x0200C48A + 0x46 = 0x0200C4D0, so any address from 0x0200C48A to 0x0200C4CF other than
        // the label raises JumpError.
        if (((tmp_550 & ~1u) - 0x0200C48Au) < 0x46) {
        throw Recomp.JumpError("FUN_0200C488", 0x0200C4CEu, tmp_550);
        }
        uint target_550 = ctx.R14;
        Recomp.IndirectJump(ctx, tmp_550);
        Recomp.TailJump(ctx, target_550, lr);
    }
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_550 & 0x00000001u) << 5), 0x000000FF);
    return;
    } while (true);
        }
            /// <summary>
            /// The routine has no stack frame and returns through R14 directly. When the halfword
            /// read from 0x02FFFC30 compares equal to 0xFFFF, execution branches to L_0200C4DE and
            /// returns 0; any other value returns 1.
            /// </summary>
            public static void FUN_0200C4D0(RecompContext ctx) {
                Recomp.NoteEntry(0x0200C4D0u);
                uint lr = ctx.R14 & 0xfffffffeu;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0200C4DEu)) {
                    goto L_0200C4DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4C0u, 5, true);

                Recomp.NoteBlock(ctx, 0x0200C4D0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200C4D0u);
                }
                // Both constants are charged as word loads from the code area, at the two
                // addresses passed to ReadWordCycles.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C4E4u);
                ctx.R0 = 0x02FFFC30u;

                ctx.R1 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C4E8u);
                ctx.R0 = 0xFFFF;
                uint tmp_552 = ctx.R1;
                uint tmp_553 = ctx.R0;
                uint tmp_554 = tmp_552 - tmp_553;

                ctx.Z = tmp_554 == 0;
                ctx.C = tmp_552 >= tmp_553;
                ctx.V = (int)(((tmp_552 ^ tmp_553) & (tmp_552 ^ tmp_554)) & 0x80000000u) != 0;

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C4DEu, true);
                } else {
                    // This is the not-equal path: it sets R0 to 1 and returns immediately.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4C0u, 2, true);

                uint tmp_557 = 1;
                ctx.N = (int)tmp_557 < 0;
                ctx.Z = tmp_557 == 0;
                ctx.R0 = tmp_557;
                uint tmp_558 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_558, (tmp_558 & 1) != 0);
                // The return address here is R14 itself, not a popped word. Its own label is
                // dispatched, and addresses from 0x0200C4D2 to 0x0200C4EB are rejected.
                if ((tmp_558 & ~1u) != lr) {
                    if ((tmp_558 & ~1u) == 0x0200C4DEu) {
                        goto L_0200C4DE;
                    }
                    if (((tmp_558 & ~1u) - 0x0200C4D2u) < 0x1A) {
                    throw Recomp.JumpError("FUN_0200C4D0", 0x0200C4DCu, tmp_558);
                    }
                    uint target_558 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_558);
                    Recomp.TailJump(ctx, target_558, lr);
                }
                // The Thumb bit is taken from R14, the address this path returned through.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0x000000FF);
                return;
                }
                L_0200C4DE:;
                // The loop lets a return target equal to 0x0200C4DE run this block again with
                // continue instead of a goto.
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C4C0u, 1, true) + CPUTiming.FetchCycles(0x0200C4E0u, 1, true);

                // This is the equal path; it returns 0.
                uint tmp_560 = 0;
                ctx.N = (int)tmp_560 < 0;
                ctx.Z = tmp_560 == 0;
                ctx.R0 = tmp_560;
                uint tmp_561 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_561, (tmp_561 & 1) != 0);
                if ((tmp_561 & ~1u) != lr) {
                    if ((tmp_561 & ~1u) == 0x0200C4DEu) {
                        continue;
                    }
                    if (((tmp_561 & ~1u) - 0x0200C4D2u) < 0x1A) {
                    throw Recomp.JumpError("FUN_0200C4D0", 0x0200C4E0u, tmp_561);
                    }
                    uint target_561 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_561);
                    Recomp.TailJump(ctx, target_561, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0x000000FF);
                return;
                } while (true);
            }
        }
    }
}
