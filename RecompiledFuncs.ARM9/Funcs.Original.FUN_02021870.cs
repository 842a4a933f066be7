/*
 * Runs the Thumb routine at 0x02021870 under the recompiler. It gets an object pointer from
 * FUN_020217D4 and passes the object to a function pointer stored in it; if that accepts, it fills
 * a block of the object's fields from the record in R1 and from words the caller left on the
 * stack. It then clamps a level byte, feeds it through further setup calls, and returns 1 in R0,
 * or returns 0 on each failure path. Control flow is goto-based: on entry a pending resume jumps
 * straight to a label, and after each call an unwinding callee makes this method return unless
 * that label is the resume target. Every return pops a saved PC. If it is not the caller's LR, the
 * routine dispatches to an internal label, throws for any other address inside the routine, or
 * hands off to IndirectJump and TailJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_02021870 @ 0x02021870
            public static void FUN_02021870(RecompContext ctx)
            {
                NoteEntry(0x02021870);
                // Bit 0 of LR marks Thumb state. Clearing it gives the plain address that each
                // epilogue compares against the popped PC, so a normal return can be told from a
                // jump back into this routine.
                uint returnAddress = ctx.R14 & 0xfffffffe;
                // The list holds every label in the method, both the points just after each call
                // and the internal branch targets. The first address TakePendingResume accepts
                // selects the label; if none matches, execution falls through and starts from the
                // top.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0202187e)) {
                        goto L_0202187e;
                    }
                    if (TakePendingResume(0x02021888)) {
                        goto L_02021888;
                    }
                    if (TakePendingResume(0x0202188e)) {
                        goto L_0202188e;
                    }
                    if (TakePendingResume(0x0202189a)) {
                        goto L_0202189a;
                    }
                    if (TakePendingResume(0x020218a4)) {
                        goto L_020218a4;
                    }
                    if (TakePendingResume(0x020218aa)) {
                        goto L_020218aa;
                    }
                    if (TakePendingResume(0x020218ba)) {
                        goto L_020218ba;
                    }
                    if (TakePendingResume(0x020218c4)) {
                        goto L_020218c4;
                    }
                    if (TakePendingResume(0x020218ea)) {
                        goto L_020218ea;
                    }
                    if (TakePendingResume(0x020218f6)) {
                        goto L_020218f6;
                    }
                    if (TakePendingResume(0x0202197a)) {
                        goto L_0202197a;
                    }
                    if (TakePendingResume(0x02021986)) {
                        goto L_02021986;
                    }
                    if (TakePendingResume(0x0202199a)) {
                        goto L_0202199a;
                    }
                    if (TakePendingResume(0x0202199e)) {
                        goto L_0202199e;
                    }
                    if (TakePendingResume(0x020219a2)) {
                        goto L_020219a2;
                    }
                    if (TakePendingResume(0x020219b0)) {
                        goto L_020219b0;
                    }
                    if (TakePendingResume(0x020219bc)) {
                        goto L_020219bc;
                    }
                    if (TakePendingResume(0x020219c4)) {
                        goto L_020219c4;
                    }
                    if (TakePendingResume(0x020219e4)) {
                        goto L_020219e4;
                    }
                    if (TakePendingResume(0x020219f0)) {
                        goto L_020219f0;
                    }
                    if (TakePendingResume(0x020219f6)) {
                        goto L_020219f6;
                    }
                    if (TakePendingResume(0x020219fc)) {
                        goto L_020219fc;
                    }
                    if (TakePendingResume(0x02021a10)) {
                        goto L_02021a10;
                    }
                    if (TakePendingResume(0x02021a32)) {
                        goto L_02021a32;
                    }
                    if (TakePendingResume(0x02021a3c)) {
                        goto L_02021a3c;
                    }
                    if (TakePendingResume(0x02021a44)) {
                        goto L_02021a44;
                    }
                    if (TakePendingResume(0x02021a4a)) {
                        goto L_02021a4a;
                    }
                    if (TakePendingResume(0x02021a50)) {
                        goto L_02021a50;
                    }
                    if (TakePendingResume(0x02021a5e)) {
                        goto L_02021a5e;
                    }
                    if (TakePendingResume(0x02021a68)) {
                        goto L_02021a68;
                    }
                }
                // Charges the fetch of the 7 halfwords from 0x02021870 up to the first call, under
                // the 0x20-aligned address they lie in. Later blocks that straddle a boundary, as
                // at L_0202187e, split the count between two such addresses.
                Scheduler.Cycles += FetchCycles(0x02021860, 7, true);
                NoteBlock(ctx, 0x02021870);
                // Due events are handled here on the normal entry path, before any register is
                // saved. A resumed entry jumps past this check.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02021870);
                // Pushes R4-R7 and LR as five words from entry SP - 0x14 upward. The saved LR
                // therefore sits at entry SP - 4, and every epilogue reads it back as the return
                // PC.
                uint entrySp = ctx.R13;
                uint frame = entrySp - 0x14;
                Write32(frame, ctx.R4);
                Write32(frame + 4, ctx.R5);
                Write32(frame + 8, ctx.R6);
                Write32(frame + 0xc, ctx.R7);
                Write32(frame + 0x10, ctx.R14);
                // Five stores in a row earn a sequential-access discount. SequentialSaving returns
                // that amount, and it is subtracted from the running cycle count.
                Scheduler.Cycles -= SequentialSaving(frame, 5, true);
                // The first decrement matches the push; the second reserves 0x14 bytes of locals.
                // After both, SP = entry SP - 0x28, so the caller's stack words start at SP +
                // 0x28. SP+0..0xc later hold outgoing words for FUN_0201FF58, and SP+0x10 holds a
                // 0/1 flag.
                ctx.R13 = entrySp - 0x14;
                ctx.R13 = ctx.R13 - 0x14;
                // R7 keeps the incoming R1 for the whole routine: its word at +0 is passed to two
                // calls, and its bytes at +4 and +7 are copied or tested later. R2 and R3 move
                // down one slot, so FUN_020217D4 receives the incoming R0, R2 and R3 as R0, R1 and
                // R2.
                ctx.R7 = ctx.R1;
                ctx.R1 = ctx.R2;
                // Adding 0 acts as a flag-setting move. N and Z follow the value, while C and V
                // always come out false because the sum equals the source. The same pattern recurs
                // wherever the object is placed in R0 for a call.
                uint src1 = ctx.R3;
                uint imm1 = 0;
                uint sum1 = src1 + imm1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0;
                ctx.C = sum1 < src1;
                ctx.V = (int)((src1 ^ sum1) & (imm1 ^ sum1)) < 0;
                ctx.R2 = sum1;
                Scheduler.Cycles += JumpCycles(0x020217d4, true);
                // The return address has bit 0 set, so the callee returns in Thumb state to
                // 0x0202187e. Every call site builds its LR the same way.
                ctx.R14 = 0x0202187f;
                // The active-call entry brackets the direct call. Afterwards, if unwinding is
                // under way and this label is not the place to resume, the method returns at once
                // and leaves registers and stack as they are.
                PushActiveCall(0x0202187e);
                Funcs.FUN_020217D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202187e)) {
                    return;
                }
L_0202187e:
                Scheduler.Cycles += FetchCycles(0x02021860, 1, true) + FetchCycles(0x02021880, 1, true);
                // The R0 returned by FUN_020217D4 becomes R5, the object base used for every field
                // access below. A result of 0 takes the early return without calling anything
                // else.
                uint src2 = ctx.R0;
                uint imm2 = 0;
                uint sum2 = src2 + imm2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < src2;
                ctx.V = (int)((src2 ^ sum2) & (imm2 ^ sum2)) < 0;
                ctx.R5 = sum2;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02021888, true);
                } else {
                    // First failure return. It releases the 0x14 bytes of locals, sets R0 to 0,
                    // and pops R4-R7 and the return PC that the prologue stored.
                    Scheduler.Cycles += 1 + FetchCycles(0x02021880, 3, true);
                    ctx.R13 = ctx.R13 + 0x14;
                    uint retVal1 = 0;
                    ctx.N = (int)retVal1 < 0;
                    ctx.Z = retVal1 == 0;
                    ctx.R0 = retVal1;
                    uint stackTop1 = ctx.R13;
                    ctx.R4 = Read32(stackTop1);
                    ctx.R5 = Read32(stackTop1 + 4);
                    ctx.R6 = Read32(stackTop1 + 8);
                    ctx.R7 = Read32(stackTop1 + 0xc);
                    uint poppedPc1 = Read32(stackTop1 + 0x10);
                    Scheduler.Cycles -= SequentialSaving(stackTop1, 5, false);
                    ctx.R13 = stackTop1 + 0x14;
                    Scheduler.Cycles += JumpCycles(poppedPc1, (poppedPc1 & 1) != 0);
                    if ((poppedPc1 & 0xfffffffe) != returnAddress) {
                        switch (poppedPc1 & 0xfffffffe) {
                        case 0x02021888: goto L_02021888;
                        case 0x0202189a: goto L_0202189a;
                        case 0x020218aa: goto L_020218aa;
                        case 0x020218ea: goto L_020218ea;
                        case 0x020218f6: goto L_020218f6;
                        case 0x0202199a: goto L_0202199a;
                        case 0x0202199e: goto L_0202199e;
                        case 0x020219a2: goto L_020219a2;
                        case 0x020219b0: goto L_020219b0;
                        case 0x020219bc: goto L_020219bc;
                        case 0x020219c4: goto L_020219c4;
                        case 0x020219f0: goto L_020219f0;
                        case 0x020219fc: goto L_020219fc;
                        case 0x02021a44: goto L_02021a44;
                        case 0x02021a50: goto L_02021a50;
                        case 0x02021a68: goto L_02021a68;
                        }
                        // The range test runs on unsigned values, so it covers
                        // 0x02021872..0x02021a73 only. For example, 0x02021a74 - 0x02021872 =
                        // 0x202 fails the test, and 0x02021870 wraps to 0xfffffffe. An address
                        // inside the range that matched no label above throws. An address outside
                        // it goes through IndirectJump, and TailJump then continues towards the
                        // original return address.
                        if ((poppedPc1 & 0xfffffffe) - 0x02021872 < 0x202) {
                            throw JumpError("FUN_02021870", 0x02021886, poppedPc1);
                        }
                        uint savedLr1 = ctx.R14;
                        IndirectJump(ctx, poppedPc1);
                        TailJump(ctx, savedLr1, returnAddress);
                    }
                    // Bit 5 of CPSR is the Thumb bit. The 0xffffffdf mask clears it, and it is then
                    // set from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (poppedPc1 & 1) << 5, 255);
                    return;
                }
L_02021888:
                Scheduler.Cycles += FetchCycles(0x02021880, 3, true);
                // The word at R7+0 goes in R1. R0 still holds the object from the move at
                // L_0202187e.
                ctx.R1 = Loads.Word(ctx.R7);
                Scheduler.Cycles += JumpCycles(0x0202248c, true);
                ctx.R14 = 0x0202188f;
                PushActiveCall(0x0202188e);
                // FUN_0202248C is the first call that receives both the object and the caller's
                // record word.
                Funcs.FUN_0202248C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202188e)) {
                    return;
                }
L_0202188e:
                Scheduler.Cycles += FetchCycles(0x02021880, 6, true);
                // 0x5b << 2 = 0x16c. The word at object+0x16c is a guest function pointer, called
                // with R0 = object and R1 = the word at R7+0. R4 keeps 0x16c here; the offsets
                // 0x168 and 0x118 below are derived from it.
                ctx.R4 = 0x5b;
                ctx.R4 = ctx.R4 << 2;
                ctx.R1 = Loads.Word(ctx.R7);
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
                uint src3 = ctx.R5;
                uint imm3 = 0;
                uint sum3 = src3 + imm3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0;
                ctx.C = sum3 < src3;
                ctx.V = (int)((src3 ^ sum3) & (imm3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                uint target1 = ctx.R2;
                ctx.R14 = 0x0202189b;
                Scheduler.Cycles += JumpCycles(target1, (target1 & 1) != 0);
                ctx.R14 = 0x0202189b;
                // LookupFunc resolves whatever address was stored at object+0x16c, so the callee
                // is chosen by data rather than fixed here. Its R0 decides the path at L_0202189a.
                Recomp.LookupFunc(target1)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0202189a)) {
                    return;
                }
L_0202189a:
                Scheduler.Cycles += FetchCycles(0x02021880, 2, true);
                // A nonzero result continues the setup. Zero passes the object to FUN_02021848 and
                // returns 0 through the second epilogue.
                uint value1 = ctx.R0;
                ctx.Z = value1 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020218aa, true);
                    goto L_020218aa;
                }
                Scheduler.Cycles += FetchCycles(0x02021880, 1, true) + FetchCycles(0x020218a0, 2, true);
                uint src4 = ctx.R5;
                uint imm4 = 0;
                uint sum4 = src4 + imm4;
                ctx.N = (int)sum4 < 0;
                ctx.Z = sum4 == 0;
                ctx.C = sum4 < src4;
                ctx.V = (int)((src4 ^ sum4) & (imm4 ^ sum4)) < 0;
                ctx.R0 = sum4;
                Scheduler.Cycles += JumpCycles(0x02021848, true);
                ctx.R14 = 0x020218a5;
                PushActiveCall(0x020218a4);
                // FUN_02021848 is called on the object before each 0-returning epilogue except the
                // first, where no object exists.
                Funcs.FUN_02021848(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020218a4)) {
                    return;
                }
L_020218a4:
                Scheduler.Cycles += 1 + FetchCycles(0x020218a0, 3, true);
                ctx.R13 = ctx.R13 + 0x14;
                uint retVal2 = 0;
                ctx.N = (int)retVal2 < 0;
                ctx.Z = retVal2 == 0;
                ctx.R0 = retVal2;
                uint stackTop2 = ctx.R13;
                ctx.R4 = Read32(stackTop2);
                ctx.R5 = Read32(stackTop2 + 4);
                ctx.R6 = Read32(stackTop2 + 8);
                ctx.R7 = Read32(stackTop2 + 0xc);
                uint poppedPc2 = Read32(stackTop2 + 0x10);
                Scheduler.Cycles -= SequentialSaving(stackTop2, 5, false);
                ctx.R13 = stackTop2 + 0x14;
                Scheduler.Cycles += JumpCycles(poppedPc2, (poppedPc2 & 1) != 0);
                // A popped PC other than the caller's LR is handled as in the first epilogue. Only
                // the address reported to JumpError differs.
                if ((poppedPc2 & 0xfffffffe) != returnAddress) {
                    switch (poppedPc2 & 0xfffffffe) {
                    case 0x02021888: goto L_02021888;
                    case 0x0202189a: goto L_0202189a;
                    case 0x020218aa: goto L_020218aa;
                    case 0x020218ea: goto L_020218ea;
                    case 0x020218f6: goto L_020218f6;
                    case 0x0202199a: goto L_0202199a;
                    case 0x0202199e: goto L_0202199e;
                    case 0x020219a2: goto L_020219a2;
                    case 0x020219b0: goto L_020219b0;
                    case 0x020219bc: goto L_020219bc;
                    case 0x020219c4: goto L_020219c4;
                    case 0x020219f0: goto L_020219f0;
                    case 0x020219fc: goto L_020219fc;
                    case 0x02021a44: goto L_02021a44;
                    case 0x02021a50: goto L_02021a50;
                    case 0x02021a68: goto L_02021a68;
                    }
                    if ((poppedPc2 & 0xfffffffe) - 0x02021872 < 0x202) {
                        throw JumpError("FUN_02021870", 0x020218a8, poppedPc2);
                    }
                    uint savedLr2 = ctx.R14;
                    IndirectJump(ctx, poppedPc2);
                    TailJump(ctx, savedLr2, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (poppedPc2 & 1) << 5, 255);
                return;
L_020218aa:
                Scheduler.Cycles += FetchCycles(0x020218a0, 8, true);
                // R0 becomes the halfword at object+0xcc. The add writes only C and V; the zero
                // move below sets N and Z before anything reads them.
                ctx.R0 = ctx.R5;
                uint src5 = ctx.R0;
                uint imm5 = 0xcc;
                uint sum5 = src5 + imm5;
                ctx.C = sum5 < src5;
                ctx.V = (int)((src5 ^ sum5) & (imm5 ^ sum5)) < 0;
                ctx.R0 = sum5;
                ctx.R0 = Loads.Halfword(ctx.R0);
                // SP+0x2c is the caller's stack word at entry SP + 4, passed in R2. R1 and R3 are
                // 0.
                ctx.R2 = Loads.Word(ctx.R13 + 0x2c);
                ctx.R1 = 0;
                uint zero1 = 0;
                ctx.N = (int)zero1 < 0;
                ctx.Z = zero1 == 0;
                ctx.R3 = zero1;
                Scheduler.Cycles += JumpCycles(0x020185c8, false);
                ctx.R14 = 0x020218bb;
                PushActiveCall(0x020218ba);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020218ba)) {
                    return;
                }
L_020218ba:
                Scheduler.Cycles += FetchCycles(0x020218a0, 3, true) + FetchCycles(0x020218c0, 2, true);
                // 0xfa << 2 = 0x3e8, so R2 = 1000 and R3 = 0. C takes bit 30 of 0xfa, the last bit
                // shifted out, which is 0. R0 carries the result of FUN_020185C8 into
                // FUN_02018580.
                ctx.R2 = 0xfa;
                uint shifted1 = ctx.R2 << 2;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R2 = shifted1;
                uint zero2 = 0;
                ctx.N = (int)zero2 < 0;
                ctx.Z = zero2 == 0;
                ctx.R3 = zero2;
                Scheduler.Cycles += JumpCycles(0x02018580, false);
                ctx.R14 = 0x020218c5;
                PushActiveCall(0x020218c4);
                Funcs.FUN_02018580(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020218c4)) {
                    return;
                }
L_020218c4:
                Scheduler.Cycles += FetchCycles(0x020218c0, 6, true);
                // 0x16c - 4 = 0x168. The result of FUN_02018580 is stored in the object there,
                // then read back to choose how bit 0x10 of the flags word changes.
                ctx.R1 = ctx.R4 - 4;
                Write32(ctx.R5 + ctx.R1, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                uint value2 = ctx.R0;
                ctx.Z = value2 == 0;
                // Bit 0x10 of the word at object+0x118 is set only when the stored result is
                // nonzero and the byte at object+0xc8 equals 2. Both other cases reach L_020218ea,
                // which clears the bit.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020218ea, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020218c0, 5, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 200;
                    ctx.R0 = Read8(ctx.R0);
                    uint diff1 = ctx.R0 - 2;
                    ctx.Z = diff1 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x020218ea, true);
                    } else {
                        Scheduler.Cycles += FetchCycles(0x020218c0, 3, true) + FetchCycles(0x020218e0, 5, true);
                        // 0x16c - 0x54 = 0x118. This path leaves R4 at 0x118, while the path
                        // through L_020218ea leaves it at 0x16c; L_020218f6 overwrites R4 with 0
                        // before reading it.
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 - 0x54;
                        ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                        ctx.R0 = 0x10;
                        ctx.R0 = ctx.R0 | ctx.R1;
                        ctx.R4 = ctx.R4 - 0x54;
                        Write32(ctx.R5 + ctx.R4, ctx.R0);
                        Scheduler.Cycles += JumpCycles(0x020218f6, true);
                        goto L_020218f6;
                    }
                }
L_020218ea:
                Scheduler.Cycles += FetchCycles(0x020218e0, 6, true);
                // 0x46 << 2 = 0x118, the same flags word as above.
                ctx.R1 = 0x46;
                ctx.R1 = ctx.R1 << 2;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = 0x10;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
L_020218f6:
                Scheduler.Cycles += FetchCycles(0x020218e0, 5, true) + FetchCycles(0x02021900, 16, true) + FetchCycles(0x02021920, 16, true) + FetchCycles(0x02021940, 16, true) + FetchCycles(0x02021960, 13, true);
                // 0x47 << 2 = 0x11c, and every store below is addressed from this base. For
                // example, R0 - 4 = 0x118 is the flags word and R0 + 0x20 = 0x13c. The field at
                // 0x11c itself is set to 4.
                ctx.R0 = 0x47;
                ctx.R1 = 4;
                ctx.R0 = ctx.R0 << 2;
                Write32(ctx.R5 + ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0 - 4;
                // The flags word is read once and written back after each bit is cleared, first
                // 0x20 and then 2. Between the two steps the working copy stays in R2.
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R1 = 0x20;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R0 - 4;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = 2;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R0 - 4;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                // R4 = 0 is the value stored into the fields at 0x120, 0x124 and 0x164. On the
                // path through L_0202199a it is also written to the local flag at SP+0x10.
                ctx.R4 = 0;
                ctx.R1 = ctx.R0 + 4;
                Write32(ctx.R5 + ctx.R1, ctx.R4);
                ctx.R1 = ctx.R0 - 4;
                // Reloads the flags word and clears bits 4 and 8, storing it after each step.
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R1 = 4;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R0 - 4;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = 8;
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = ctx.R0 - 4;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 8;
                Write32(ctx.R5 + ctx.R1, ctx.R4);
                ctx.R1 = ctx.R0;
                // Copies the caller's stack words into the object. SP+0x30..0x3c (entry SP +
                // 8..0x14) go to 0x13c..0x148, and SP+0x28 (entry SP + 0) goes to 0x14c.
                ctx.R2 = Loads.Word(ctx.R13 + 0x30);
                ctx.R1 = ctx.R1 + 0x20;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 0x34);
                ctx.R1 = ctx.R1 + 0x24;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 0x38);
                ctx.R1 = ctx.R1 + 0x28;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 0x3c);
                ctx.R1 = ctx.R1 + 0x2c;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Word(ctx.R13 + 0x28);
                ctx.R1 = ctx.R1 + 0x30;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x48;
                Write32(ctx.R5 + ctx.R1, ctx.R4);
                // The byte at R7+4 is stored as a full word at 0x11c + 0x40 = 0x15c.
                ctx.R1 = Read8(ctx.R7 + 4);
                ctx.R0 = ctx.R0 + 0x40;
                // R6 = 0x7f is stored at 0x7f + 0xe1 = 0x160 and kept in R6 for the shift at
                // L_0202197a.
                ctx.R6 = 0x7f;
                Write32(ctx.R5 + ctx.R0, ctx.R1);
                ctx.R0 = 0x7f;
                ctx.R0 = ctx.R0 + 0xe1;
                Write32(ctx.R5 + ctx.R0, ctx.R6);
                ctx.R0 = ctx.R5;
                // FUN_0202268C receives object + 0xf0. The same address is passed again to
                // FUN_02022698 right after it.
                uint src6 = ctx.R0;
                uint imm6 = 0xf0;
                uint sum6 = src6 + imm6;
                ctx.N = (int)sum6 < 0;
                ctx.Z = sum6 == 0;
                ctx.C = sum6 < src6;
                ctx.V = (int)((src6 ^ sum6) & (imm6 ^ sum6)) < 0;
                ctx.R0 = sum6;
                Scheduler.Cycles += JumpCycles(0x0202268c, true);
                ctx.R14 = 0x0202197b;
                PushActiveCall(0x0202197a);
                Funcs.FUN_0202268C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202197a)) {
                    return;
                }
L_0202197a:
                Scheduler.Cycles += FetchCycles(0x02021960, 3, true) + FetchCycles(0x02021980, 3, true);
                ctx.R0 = ctx.R5;
                uint src7 = ctx.R0;
                uint imm7 = 0xf0;
                uint sum7 = src7 + imm7;
                ctx.V = (int)((src7 ^ sum7) & (imm7 ^ sum7)) < 0;
                ctx.R0 = sum7;
                // LSL by 8 makes R1 = 0x7f00 when R6 is 0x7f. C takes bit 24 of R6, the last bit
                // shifted out. R2 = 1 completes the arguments.
                uint shifted2 = ctx.R6 << 8;
                ctx.C = (ctx.R6 & 0x1000000) != 0;
                ctx.R1 = shifted2;
                uint one1 = 1;
                ctx.N = (int)one1 < 0;
                ctx.Z = one1 == 0;
                ctx.R2 = one1;
                Scheduler.Cycles += JumpCycles(0x02022698, true);
                ctx.R14 = 0x02021987;
                PushActiveCall(0x02021986);
                Funcs.FUN_02022698(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021986)) {
                    return;
                }
L_02021986:
                Scheduler.Cycles += FetchCycles(0x02021980, 5, true);
                // The byte at object+0xc8 sets the local flag at SP+0x10: 0 stores R4, which is
                // still the 0 set before the calls, and 1 or 2 store 1. For example, byte 2 fails
                // the zero test and the equals-1 test, then matches 2 and reaches L_0202199e. Any
                // other value skips both stores.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 200;
                ctx.R0 = Read8(ctx.R0);
                uint value3 = ctx.R0;
                ctx.Z = value3 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x0202199a, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x02021980, 2, true);
                    uint diff2 = ctx.R0 - 1;
                    ctx.Z = diff2 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x0202199e, true);
                        goto L_0202199e;
                    }
                    Scheduler.Cycles += FetchCycles(0x02021980, 2, true);
                    uint diff3 = ctx.R0 - 2;
                    ctx.Z = diff3 == 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x0202199e, true);
                        goto L_0202199e;
                    }
                    Scheduler.Cycles += FetchCycles(0x02021980, 1, true);
                    Scheduler.Cycles += JumpCycles(0x020219a2, true);
                    goto L_020219a2;
                }
L_0202199a:
                Scheduler.Cycles += FetchCycles(0x02021980, 2, true);
                Write32(ctx.R13 + 0x10, ctx.R4);
                Scheduler.Cycles += JumpCycles(0x020219a2, true);
                goto L_020219a2;
L_0202199e:
                Scheduler.Cycles += FetchCycles(0x02021980, 1, true) + FetchCycles(0x020219a0, 1, true);
                ctx.R0 = 1;
                Write32(ctx.R13 + 0x10, ctx.R0);
L_020219a2:
                Scheduler.Cycles += FetchCycles(0x020219a0, 6, true);
                // R6 starts as the byte at object+0xca. Shifting the byte at R7+7 left by 31 keeps
                // only its bit 0, and when that bit is set R6 is forced to 2.
                ctx.R1 = Read8(ctx.R7 + 7);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xca;
                ctx.R6 = Read8(ctx.R0);
                uint shifted3 = ctx.R1 << 31;
                ctx.Z = shifted3 == 0;
                ctx.R1 = shifted3;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020219b0, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020219a0, 1, true);
                    ctx.R6 = 2;
                }
L_020219b0:
                Scheduler.Cycles += FetchCycles(0x020219a0, 5, true);
                // 0x4b << 2 = 0x12c. The signed compare keeps R6 when R6 <= the byte at
                // object+0x12c and otherwise replaces it with that byte, so R6 becomes the smaller
                // of the two. Example: R6 = 2 and limit 1 leave Z, N and V clear, so R6 becomes 1.
                // R6 = 1 with limit 1 sets Z, and R6 stays 1.
                ctx.R0 = 0x4b;
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = Read8(ctx.R5 + ctx.R0);
                uint lhs1 = ctx.R6;
                uint rhs1 = ctx.R0;
                uint diff4 = lhs1 - rhs1;
                ctx.N = (int)diff4 < 0;
                ctx.Z = diff4 == 0;
                ctx.V = (int)((lhs1 ^ rhs1) & (lhs1 ^ diff4)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x020219bc, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020219a0, 1, true);
                    ctx.R6 = ctx.R0;
                }
L_020219bc:
                Scheduler.Cycles += FetchCycles(0x020219a0, 2, true) + FetchCycles(0x020219c0, 1, true);
                // R2 = 1 only when the clamped value is exactly 1.
                ctx.R2 = 1;
                uint diff5 = ctx.R6 - 1;
                ctx.Z = diff5 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020219c4, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020219c0, 1, true);
                    ctx.R2 = 0;
                }
L_020219c4:
                Scheduler.Cycles += FetchCycles(0x020219c0, 14, true) + FetchCycles(0x020219e0, 2, true);
                // Bit 0x40 of the flags word at 0x118 is rebuilt from R2. R2 << 31 moves bit 0 to
                // bit 31, and the unsigned shift right by 0x19 brings it down to bit 6. So R2 = 1
                // gives 0x40 and R2 = 0 gives 0.
                ctx.R4 = 0x46;
                ctx.R4 = ctx.R4 << 2;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R0 = 0x40;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R2 << 31;
                ctx.R0 = ctx.R0 >> 0x19;
                ctx.R0 = ctx.R0 | ctx.R1;
                // FUN_02021B68 gets the object in R0, the clamped value in R1, and object + 0x118
                // + 0x16 = object + 0x12e in R2. Its R0 decides between the cleanup path and
                // L_020219fc.
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 0x16;
                Write32(ctx.R5 + ctx.R4, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R6;
                uint src8 = ctx.R5;
                uint addend8 = ctx.R2;
                uint sum8 = src8 + addend8;
                ctx.N = (int)sum8 < 0;
                ctx.Z = sum8 == 0;
                ctx.C = sum8 < src8;
                ctx.V = (int)((src8 ^ sum8) & (addend8 ^ sum8)) < 0;
                ctx.R2 = sum8;
                Scheduler.Cycles += JumpCycles(0x02021b68, true);
                ctx.R14 = 0x020219e5;
                PushActiveCall(0x020219e4);
                Funcs.FUN_02021B68(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020219e4)) {
                    return;
                }
L_020219e4:
                Scheduler.Cycles += FetchCycles(0x020219e0, 2, true);
                // A zero result sets R4 to 0x118 + 0x58 = 0x170 and calls the function pointer
                // stored there with the object. FUN_02021848 then runs and the method returns 0. A
                // nonzero result skips to L_020219fc.
                uint value4 = ctx.R0;
                ctx.Z = value4 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020219fc, true);
                    goto L_020219fc;
                }
                Scheduler.Cycles += FetchCycles(0x020219e0, 4, true);
                ctx.R4 = ctx.R4 + 0x58;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
                uint src9 = ctx.R5;
                uint imm9 = 0;
                uint sum9 = src9 + imm9;
                ctx.N = (int)sum9 < 0;
                ctx.Z = sum9 == 0;
                ctx.C = sum9 < src9;
                ctx.V = (int)((src9 ^ sum9) & (imm9 ^ sum9)) < 0;
                ctx.R0 = sum9;
                uint target2 = ctx.R1;
                ctx.R14 = 0x020219f1;
                Scheduler.Cycles += JumpCycles(target2, (target2 & 1) != 0);
                ctx.R14 = 0x020219f1;
                Recomp.LookupFunc(target2)(ctx);
                if (IsUnwinding && !TryResumeAt(0x020219f0)) {
                    return;
                }
L_020219f0:
                Scheduler.Cycles += FetchCycles(0x020219e0, 3, true);
                uint src10 = ctx.R5;
                uint imm10 = 0;
                uint sum10 = src10 + imm10;
                ctx.N = (int)sum10 < 0;
                ctx.Z = sum10 == 0;
                ctx.C = sum10 < src10;
                ctx.V = (int)((src10 ^ sum10) & (imm10 ^ sum10)) < 0;
                ctx.R0 = sum10;
                Scheduler.Cycles += JumpCycles(0x02021848, true);
                ctx.R14 = 0x020219f7;
                PushActiveCall(0x020219f6);
                Funcs.FUN_02021848(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020219f6)) {
                    return;
                }
L_020219f6:
                Scheduler.Cycles += 1 + FetchCycles(0x020219e0, 3, true);
                ctx.R13 = ctx.R13 + 0x14;
                uint retVal3 = 0;
                ctx.N = (int)retVal3 < 0;
                ctx.Z = retVal3 == 0;
                ctx.R0 = retVal3;
                uint stackTop3 = ctx.R13;
                ctx.R4 = Read32(stackTop3);
                ctx.R5 = Read32(stackTop3 + 4);
                ctx.R6 = Read32(stackTop3 + 8);
                ctx.R7 = Read32(stackTop3 + 0xc);
                uint poppedPc3 = Read32(stackTop3 + 0x10);
                Scheduler.Cycles -= SequentialSaving(stackTop3, 5, false);
                ctx.R13 = stackTop3 + 0x14;
                Scheduler.Cycles += JumpCycles(poppedPc3, (poppedPc3 & 1) != 0);
                if ((poppedPc3 & 0xfffffffe) != returnAddress) {
                    switch (poppedPc3 & 0xfffffffe) {
                    case 0x02021888: goto L_02021888;
                    case 0x0202189a: goto L_0202189a;
                    case 0x020218aa: goto L_020218aa;
                    case 0x020218ea: goto L_020218ea;
                    case 0x020218f6: goto L_020218f6;
                    case 0x0202199a: goto L_0202199a;
                    case 0x0202199e: goto L_0202199e;
                    case 0x020219a2: goto L_020219a2;
                    case 0x020219b0: goto L_020219b0;
                    case 0x020219bc: goto L_020219bc;
                    case 0x020219c4: goto L_020219c4;
                    case 0x020219f0: goto L_020219f0;
                    case 0x020219fc: goto L_020219fc;
                    case 0x02021a44: goto L_02021a44;
                    case 0x02021a50: goto L_02021a50;
                    case 0x02021a68: goto L_02021a68;
                    }
                    if ((poppedPc3 & 0xfffffffe) - 0x02021872 < 0x202) {
                        throw JumpError("FUN_02021870", 0x020219fa, poppedPc3);
                    }
                    uint savedLr3 = ctx.R14;
                    IndirectJump(ctx, poppedPc3);
                    TailJump(ctx, savedLr3, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (poppedPc3 & 1) << 5, 255);
                return;
L_020219fc:
                Scheduler.Cycles += FetchCycles(0x020219e0, 2, true) + FetchCycles(0x02021a00, 8, true);
                // Sets up FUN_020187F4 with R0 = R6 times the word at object+0x138 (0x118 + 0x20)
                // and R1 = the byte at object+0x12c (0x118 + 0x14). Example: R6 = 2 and a word of
                // 0x30 give R0 = 0x60. The multiply updates only N and Z.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x20;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R4;
                uint src11 = ctx.R1;
                uint imm11 = 0x14;
                uint sum11 = src11 + imm11;
                ctx.C = sum11 < src11;
                ctx.V = (int)((src11 ^ sum11) & (imm11 ^ sum11)) < 0;
                ctx.R1 = sum11;
                ctx.R1 = Read8(ctx.R5 + ctx.R1);
                uint product1 = ctx.R6 * ctx.R0;
                ctx.R0 = product1;
                ctx.N = (int)product1 < 0;
                ctx.Z = product1 == 0;
                Scheduler.Cycles += JumpCycles(0x020187f4, false);
                ctx.R14 = 0x02021a11;
                PushActiveCall(0x02021a10);
                Funcs.FUN_020187F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a10)) {
                    return;
                }
L_02021a10:
                Scheduler.Cycles += FetchCycles(0x02021a00, 8, true) + FetchCycles(0x02021a20, 9, true);
                // The result of FUN_020187F4 moves to R3 and becomes the fourth register argument
                // of FUN_0201FF58.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xce;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 0x1c;
                // Fills the four words at the bottom of the stack for the call. They are the
                // halfword at object+0xce, the constant 4, the word held in the literal at
                // 0x02021a70, and the object pointer.
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 4;
                Write32(ctx.R13 + 4, ctx.R0);
                // Charges the literal-pool read at 0x02021a70. The constant it holds is then
                // assigned directly to R0.
                Scheduler.Cycles += ReadWordCycles(0x02021a70);
                ctx.R0 = 0x02021d2d;
                // R1 is the 0/1 flag kept at SP+0x10 since L_02021986. R2 is the word at
                // object+0x134 (0x118 + 0x1c).
                ctx.R1 = Loads.Word(ctx.R13 + 0x10);
                Write32(ctx.R13 + 8, ctx.R0);
                Write32(ctx.R13 + 0xc, ctx.R5);
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
                uint src12 = ctx.R5;
                uint imm12 = 0;
                uint sum12 = src12 + imm12;
                ctx.N = (int)sum12 < 0;
                ctx.Z = sum12 == 0;
                ctx.C = sum12 < src12;
                ctx.V = (int)((src12 ^ sum12) & (imm12 ^ sum12)) < 0;
                ctx.R0 = sum12;
                Scheduler.Cycles += JumpCycles(0x0201ff58, true);
                ctx.R14 = 0x02021a33;
                PushActiveCall(0x02021a32);
                Funcs.FUN_0201FF58(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a32)) {
                    return;
                }
L_02021a32:
                Scheduler.Cycles += FetchCycles(0x02021a20, 2, true);
                // A nonzero result goes to L_02021a50 and then to the success return. Zero runs
                // FUN_02021B90, the function pointer at object+0x170, and FUN_02021848 on the
                // object, then returns 0.
                uint value5 = ctx.R0;
                ctx.Z = value5 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02021a50, true);
                    goto L_02021a50;
                }
                Scheduler.Cycles += FetchCycles(0x02021a20, 3, true);
                uint src13 = ctx.R5;
                uint imm13 = 0;
                uint sum13 = src13 + imm13;
                ctx.N = (int)sum13 < 0;
                ctx.Z = sum13 == 0;
                ctx.C = sum13 < src13;
                ctx.V = (int)((src13 ^ sum13) & (imm13 ^ sum13)) < 0;
                ctx.R0 = sum13;
                Scheduler.Cycles += JumpCycles(0x02021b90, true);
                ctx.R14 = 0x02021a3d;
                PushActiveCall(0x02021a3c);
                Funcs.FUN_02021B90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a3c)) {
                    return;
                }
L_02021a3c:
                Scheduler.Cycles += FetchCycles(0x02021a20, 2, true) + FetchCycles(0x02021a40, 2, true);
                // As at L_020219e4, R4 = 0x118 + 0x58 = 0x170 selects the stored function pointer
                // called with the object.
                ctx.R4 = ctx.R4 + 0x58;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R4);
                uint src14 = ctx.R5;
                uint imm14 = 0;
                uint sum14 = src14 + imm14;
                ctx.N = (int)sum14 < 0;
                ctx.Z = sum14 == 0;
                ctx.C = sum14 < src14;
                ctx.V = (int)((src14 ^ sum14) & (imm14 ^ sum14)) < 0;
                ctx.R0 = sum14;
                uint target3 = ctx.R1;
                ctx.R14 = 0x02021a45;
                Scheduler.Cycles += JumpCycles(target3, (target3 & 1) != 0);
                ctx.R14 = 0x02021a45;
                Recomp.LookupFunc(target3)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02021a44)) {
                    return;
                }
L_02021a44:
                Scheduler.Cycles += FetchCycles(0x02021a40, 3, true);
                uint src15 = ctx.R5;
                uint imm15 = 0;
                uint sum15 = src15 + imm15;
                ctx.N = (int)sum15 < 0;
                ctx.Z = sum15 == 0;
                ctx.C = sum15 < src15;
                ctx.V = (int)((src15 ^ sum15) & (imm15 ^ sum15)) < 0;
                ctx.R0 = sum15;
                Scheduler.Cycles += JumpCycles(0x02021848, true);
                ctx.R14 = 0x02021a4b;
                PushActiveCall(0x02021a4a);
                Funcs.FUN_02021848(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a4a)) {
                    return;
                }
L_02021a4a:
                Scheduler.Cycles += 1 + FetchCycles(0x02021a40, 3, true);
                ctx.R13 = ctx.R13 + 0x14;
                uint retVal4 = 0;
                ctx.N = (int)retVal4 < 0;
                ctx.Z = retVal4 == 0;
                ctx.R0 = retVal4;
                uint stackTop4 = ctx.R13;
                ctx.R4 = Read32(stackTop4);
                ctx.R5 = Read32(stackTop4 + 4);
                ctx.R6 = Read32(stackTop4 + 8);
                ctx.R7 = Read32(stackTop4 + 0xc);
                uint poppedPc4 = Read32(stackTop4 + 0x10);
                Scheduler.Cycles -= SequentialSaving(stackTop4, 5, false);
                ctx.R13 = stackTop4 + 0x14;
                Scheduler.Cycles += JumpCycles(poppedPc4, (poppedPc4 & 1) != 0);
                if ((poppedPc4 & 0xfffffffe) != returnAddress) {
                    switch (poppedPc4 & 0xfffffffe) {
                    case 0x02021888: goto L_02021888;
                    case 0x0202189a: goto L_0202189a;
                    case 0x020218aa: goto L_020218aa;
                    case 0x020218ea: goto L_020218ea;
                    case 0x020218f6: goto L_020218f6;
                    case 0x0202199a: goto L_0202199a;
                    case 0x0202199e: goto L_0202199e;
                    case 0x020219a2: goto L_020219a2;
                    case 0x020219b0: goto L_020219b0;
                    case 0x020219bc: goto L_020219bc;
                    case 0x020219c4: goto L_020219c4;
                    case 0x020219f0: goto L_020219f0;
                    case 0x020219fc: goto L_020219fc;
                    case 0x02021a44: goto L_02021a44;
                    case 0x02021a50: goto L_02021a50;
                    case 0x02021a68: goto L_02021a68;
                    }
                    if ((poppedPc4 & 0xfffffffe) - 0x02021872 < 0x202) {
                        throw JumpError("FUN_02021870", 0x02021a4e, poppedPc4);
                    }
                    uint savedLr4 = ctx.R14;
                    IndirectJump(ctx, poppedPc4);
                    TailJump(ctx, savedLr4, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (poppedPc4 & 1) << 5, 255);
                return;
L_02021a50:
                Scheduler.Cycles += FetchCycles(0x02021a40, 2, true);
                // The two FUN_020200F8 calls run only when the clamped value in R6 is exactly 2.
                // Any other value goes straight to the success return.
                uint lhs2 = ctx.R6;
                uint rhs2 = 2;
                uint diff6 = lhs2 - rhs2;
                ctx.Z = diff6 == 0;
                ctx.C = lhs2 >= rhs2;
                ctx.V = (int)((lhs2 ^ rhs2) & (lhs2 ^ diff6)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02021a68, true);
                    goto L_02021a68;
                }
                Scheduler.Cycles += FetchCycles(0x02021a40, 5, true);
                // The first call passes the object with R1 = 0 and R2 = 0. The second passes R1 =
                // 1 and R2 = 0x7f.
                uint src16 = ctx.R5;
                uint imm16 = 0;
                uint sum16 = src16 + imm16;
                ctx.C = sum16 < src16;
                ctx.V = (int)((src16 ^ sum16) & (imm16 ^ sum16)) < 0;
                ctx.R0 = sum16;
                ctx.R1 = 0;
                uint zero3 = 0;
                ctx.N = (int)zero3 < 0;
                ctx.Z = zero3 == 0;
                ctx.R2 = zero3;
                Scheduler.Cycles += JumpCycles(0x020200f8, true);
                ctx.R14 = 0x02021a5f;
                PushActiveCall(0x02021a5e);
                Funcs.FUN_020200F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a5e)) {
                    return;
                }
L_02021a5e:
                Scheduler.Cycles += FetchCycles(0x02021a40, 1, true) + FetchCycles(0x02021a60, 4, true);
                uint src17 = ctx.R5;
                uint imm17 = 0;
                uint sum17 = src17 + imm17;
                ctx.C = sum17 < src17;
                ctx.V = (int)((src17 ^ sum17) & (imm17 ^ sum17)) < 0;
                ctx.R0 = sum17;
                ctx.R1 = 1;
                uint level1 = 0x7f;
                ctx.N = (int)level1 < 0;
                ctx.Z = level1 == 0;
                ctx.R2 = level1;
                Scheduler.Cycles += JumpCycles(0x020200f8, true);
                ctx.R14 = 0x02021a69;
                PushActiveCall(0x02021a68);
                Funcs.FUN_020200F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02021a68)) {
                    return;
                }
L_02021a68:
                Scheduler.Cycles += 1 + FetchCycles(0x02021a60, 3, true);
                uint retVal5 = 1;
                ctx.N = (int)retVal5 < 0;
                ctx.Z = retVal5 == 0;
                ctx.R0 = retVal5;
                ctx.R13 = ctx.R13 + 0x14;
                uint stackTop5 = ctx.R13;
                ctx.R4 = Read32(stackTop5);
                ctx.R5 = Read32(stackTop5 + 4);
                ctx.R6 = Read32(stackTop5 + 8);
                ctx.R7 = Read32(stackTop5 + 0xc);
                uint poppedPc5 = Read32(stackTop5 + 0x10);
                Scheduler.Cycles -= SequentialSaving(stackTop5, 5, false);
                ctx.R13 = stackTop5 + 0x14;
                Scheduler.Cycles += JumpCycles(poppedPc5, (poppedPc5 & 1) != 0);
                // Handles a popped PC other than the caller's LR as in the earlier epilogues,
                // reporting 0x02021a6c to JumpError.
                if ((poppedPc5 & 0xfffffffe) != returnAddress) {
                    switch (poppedPc5 & 0xfffffffe) {
                    case 0x02021888: goto L_02021888;
                    case 0x0202189a: goto L_0202189a;
                    case 0x020218aa: goto L_020218aa;
                    case 0x020218ea: goto L_020218ea;
                    case 0x020218f6: goto L_020218f6;
                    case 0x0202199a: goto L_0202199a;
                    case 0x0202199e: goto L_0202199e;
                    case 0x020219a2: goto L_020219a2;
                    case 0x020219b0: goto L_020219b0;
                    case 0x020219bc: goto L_020219bc;
                    case 0x020219c4: goto L_020219c4;
                    case 0x020219f0: goto L_020219f0;
                    case 0x020219fc: goto L_020219fc;
                    case 0x02021a44: goto L_02021a44;
                    case 0x02021a50: goto L_02021a50;
                    case 0x02021a68: goto L_02021a68;
                    }
                    if ((poppedPc5 & 0xfffffffe) - 0x02021872 < 0x202) {
                        throw JumpError("FUN_02021870", 0x02021a6c, poppedPc5);
                    }
                    uint savedLr5 = ctx.R14;
                    IndirectJump(ctx, poppedPc5);
                    TailJump(ctx, savedLr5, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | (poppedPc5 & 1) << 5, 255);
            }
        }
    }
}
