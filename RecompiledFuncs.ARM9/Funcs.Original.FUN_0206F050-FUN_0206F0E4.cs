/*
 * Runs four small ARM9 Thumb routines against the register file in a RecompContext, reading and
 * writing guest memory through Word, Read32 and Write32. Each routine adds fetch and jump costs to
 * Scheduler.Cycles and hands control to HandleEvents once the count reaches Scheduler.NextEvent.
 * Register pushes and pops are done as explicit writes and reads on the guest stack in R13. Calls
 * to other routines are bracketed by PushActiveCall/PopActiveCall, and resume labels let a call
 * that stopped part way re-enter at the step after it. Every routine ends by comparing its return
 * address with the R14 captured on entry. A match returns to the C# caller; an address inside the
 * routine loops back to a label; any other address goes out through IndirectJump and TailJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public unsafe static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks two arrays of equally sized elements and calls a function through each
            /// element. The first array starts at the word stored at R0+0x18 and the second starts
            /// at R0 itself. Before each walk FUN_02026E04 is called, and it returns in R0 a
            /// pointer to a pair of words: the stride and the count. After each walk FUN_02026CE8
            /// is called with the array base.
            /// </summary>
            public static void FUN_0206F050(RecompContext ctx)
            {
                NoteEntry(0x206f050);
                // The caller's return address without its Thumb bit; the epilogue compares the
                // popped return address with it to decide between a plain return and a jump.
                var entrypoint = ctx.R14 & ~1U;
                // When a resume is pending, the routine jumps straight to the label just after the
                // call that stopped, skipping the prologue. The stack frame is already in place
                // from the first entry.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x206f05c)) { goto resume_1; }
                    if (TakePendingResume(0x206f064)) { goto resume_2; }
                    if (TakePendingResume(0x206f06c)) { goto resume_3; }
                    if (TakePendingResume(0x206f070)) { goto resume_4; }
                    if (TakePendingResume(0x206f07a)) { goto resume_5; }
                    if (TakePendingResume(0x206f080)) { goto resume_6; }
                    if (TakePendingResume(0x206f088)) { goto resume_7; }
                    if (TakePendingResume(0x206f090)) { goto resume_8; }
                    if (TakePendingResume(0x206f094)) { goto resume_9; }
                    if (TakePendingResume(0x206f09e)) { goto resume_10; }
                }
                // Charge the fetch cost first, then let pending events run if the cycle budget is
                // used up, before any register work.
                Scheduler.Cycles += FetchCycles(0x206f040, 6, true);
                NoteBlock(ctx, 0x206f050);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f050);
                var sp_0 = ctx.R13;
                // Builds a 24-byte frame of six words: R3, R4, R5, R6, R7 and R14, from low to
                // high address. The epilogue reads them back in the same order from the same base.
                var stack_0 = sp_0 - 24;
                Write32(stack_0, ctx.R3);
                Write32(stack_0 + 4, ctx.R4);
                Write32(stack_0 + 8, ctx.R5);
                Write32(stack_0 + 12, ctx.R6);
                Write32(stack_0 + 16, ctx.R7);
                Write32(stack_0 + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(stack_0, 6, true);
                ctx.R13 = sp_0 - 24;
                var temp_0 = ctx.R0;
                var temp_1 = 0U;
                // Adding zero copies R0 into R7 and sets N and Z from the value. C and V always
                // come out false, because temp_2 is never below temp_0 and the V expression is
                // never negative.
                var temp_2 = temp_0 + temp_1;
                ctx.N = (int)temp_2 < 0;
                ctx.Z = temp_2 == 0;
                ctx.C = temp_2 < temp_0;
                ctx.V = (int)((temp_0 ^ temp_2) & (temp_1 ^ temp_2)) < 0;
                ctx.R7 = temp_2;
                ctx.R0 = Word(ctx.R7 + 0x18);
                // This overwrites the frame slot that held the caller's R3. The epilogue therefore
                // loads Word(R7+0x18) into R3, not the R3 the caller passed in.
                Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += JumpCycles(0x2026e04, true);
                // The return address is the call site with bit 0 set, marking Thumb state.
                ctx.R14 = 0x206f05d; // return address after the call
                PushActiveCall(0x206f05c);
                FUN_02026E04(ctx);
                PopActiveCall();
                // If an unwind is in progress after the call, the method returns at once unless
                // TryResumeAt accepts this call site, in which case execution carries on at
                // resume_1.
                if (IsUnwinding && !TryResumeAt(0x206f05c)) return;
            resume_1:;
                Scheduler.Cycles += FetchCycles(0x206f040, 2, true) + FetchCycles(0x206f060, 2, true);
                // R5 holds the base of the first array, R6 the element stride and R4 the element
                // count, the last two read from the pair that FUN_02026E04 returned.
                ctx.R5 = Word(ctx.R13);
                ctx.R6 = Word(ctx.R0);
                ctx.R4 = Word(ctx.R0 + 0x4);
                Scheduler.Cycles += JumpCycles(0x206f070, true);
                // The loop enters at its test, so a count of zero makes no indirect calls.
                goto resume_4;
            resume_2:;
                Scheduler.Cycles += FetchCycles(0x206f060, 4, true);
                NoteBlock(ctx, 0x206f064);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f064);
                var temp_3 = ctx.R5;
                var temp_4 = 0U;
                var temp_5 = temp_3 + temp_4;
                ctx.N = (int)temp_5 < 0;
                ctx.Z = temp_5 == 0;
                ctx.C = temp_5 < temp_3;
                ctx.V = (int)((temp_3 ^ temp_5) & (temp_4 ^ temp_5)) < 0;
                ctx.R0 = temp_5;
                // Two loads: the element's first word is a pointer, and the word it points to is
                // the address that gets called. For example, an element holding P where Word(P) is
                // 0x02030001 calls 0x02030001, with bit 0 selecting Thumb timing.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1);
                var target = ctx.R1;
                ctx.R14 = 0x206f06d;
                Scheduler.Cycles += JumpCycles(target, (target & 1U) != 0);
                ctx.R14 = 0x206f06d;
                // The element address is still in R0 during the call, so the callee receives the
                // current element as its argument.
                LookupFunc(target)(ctx);
                if (IsUnwinding && !TryResumeAt(0x206f06c)) return;
            resume_3:;
                Scheduler.Cycles += FetchCycles(0x206f060, 2, true);
                // Step to the next element by the stride and count down. With a stride of 0x10 and
                // a count of 3, calls are made on base, base+0x10 and base+0x20.
                ctx.R5 = ctx.R5 + ctx.R6;
                ctx.R4 = ctx.R4 - 1;
            resume_4:;
                Scheduler.Cycles += FetchCycles(0x206f060, 2, true);
                var temp_6 = ctx.R4;
                var temp_7 = 0U;
                var temp_8 = temp_6 - temp_7;
                ctx.N = (int)temp_8 < 0;
                ctx.Z = temp_8 == 0;
                ctx.C = temp_6 >= temp_7;
                ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
                // Keep looping while the count is nonzero. The count is compared as an unsigned
                // value against zero only, so a count of 0xFFFFFFFF would run 2^32-1 times.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x206f064, true);
                    goto resume_2;
                }
                Scheduler.Cycles += FetchCycles(0x206f060, 3, true);
                // The first array base, kept in the frame slot at [sp] across the loop, becomes
                // the argument to FUN_02026CE8.
                ctx.R0 = Word(ctx.R13);
                Scheduler.Cycles += JumpCycles(0x2026ce8, true);
                ctx.R14 = 0x206f07b; // return address after the call
                PushActiveCall(0x206f07a);
                FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f07a)) return;
            resume_5:;
                Scheduler.Cycles += FetchCycles(0x206f060, 3, true);
                // The second pass works on the object itself: R7 (the original R0) goes to
                // FUN_02026E04 to fetch its own stride and count.
                var temp_9 = ctx.R7;
                var temp_10 = 0U;
                var temp_11 = temp_9 + temp_10;
                ctx.N = (int)temp_11 < 0;
                ctx.Z = temp_11 == 0;
                ctx.C = temp_11 < temp_9;
                ctx.V = (int)((temp_9 ^ temp_11) & (temp_10 ^ temp_11)) < 0;
                ctx.R0 = temp_11;
                Scheduler.Cycles += JumpCycles(0x2026e04, true);
                ctx.R14 = 0x206f081; // return address after the call
                PushActiveCall(0x206f080);
                FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f080)) return;
            resume_6:;
                Scheduler.Cycles += FetchCycles(0x206f080, 4, true);
                // Here the walk starts at R7, not at a stored pointer, so the first element is the
                // object at the original R0.
                ctx.R5 = ctx.R7;
                ctx.R6 = Word(ctx.R0);
                ctx.R4 = Word(ctx.R0 + 0x4);
                Scheduler.Cycles += JumpCycles(0x206f094, true);
                goto resume_9;
            resume_7:;
                Scheduler.Cycles += FetchCycles(0x206f080, 4, true);
                NoteBlock(ctx, 0x206f088);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f088);
                var temp_12 = ctx.R5;
                var temp_13 = 0U;
                var temp_14 = temp_12 + temp_13;
                ctx.N = (int)temp_14 < 0;
                ctx.Z = temp_14 == 0;
                ctx.C = temp_14 < temp_12;
                ctx.V = (int)((temp_12 ^ temp_14) & (temp_13 ^ temp_14)) < 0;
                ctx.R0 = temp_14;
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1);
                var target_1 = ctx.R1;
                ctx.R14 = 0x206f091;
                Scheduler.Cycles += JumpCycles(target_1, (target_1 & 1U) != 0);
                ctx.R14 = 0x206f091;
                LookupFunc(target_1)(ctx);
                if (IsUnwinding && !TryResumeAt(0x206f090)) return;
            resume_8:;
                Scheduler.Cycles += FetchCycles(0x206f080, 2, true);
                ctx.R5 = ctx.R5 + ctx.R6;
                ctx.R4 = ctx.R4 - 1;
            resume_9:;
                Scheduler.Cycles += FetchCycles(0x206f080, 2, true);
                var temp_15 = ctx.R4;
                // This test sets only Z, unlike the first loop's test, which sets all four flags;
                // only Z is read by the branch.
                ctx.Z = temp_15 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x206f088, true);
                    goto resume_7;
                }
                Scheduler.Cycles += FetchCycles(0x206f080, 3, true);
                var temp_16 = ctx.R7;
                var temp_17 = 0U;
                var temp_18 = temp_16 + temp_17;
                ctx.N = (int)temp_18 < 0;
                ctx.Z = temp_18 == 0;
                ctx.C = temp_18 < temp_16;
                ctx.V = (int)((temp_16 ^ temp_18) & (temp_17 ^ temp_18)) < 0;
                ctx.R0 = temp_18;
                Scheduler.Cycles += JumpCycles(0x2026ce8, true);
                ctx.R14 = 0x206f09f; // return address after the call
                PushActiveCall(0x206f09e);
                FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f09e)) return;
            resume_10:;
                // Pops the six words saved by the prologue. R3 comes back as the word written at
                // [sp], and jump takes the saved R14.
                Scheduler.Cycles += 1 + FetchCycles(0x206f080, 1, true);
                var sp_1 = ctx.R13;
                var stack_1 = sp_1;
                ctx.R3 = Read32(stack_1);
                ctx.R4 = Read32(stack_1 + 4);
                ctx.R5 = Read32(stack_1 + 8);
                ctx.R6 = Read32(stack_1 + 12);
                ctx.R7 = Read32(stack_1 + 16);
                var jump = Read32(stack_1 + 20);
                Scheduler.Cycles -= SequentialSaving(stack_1, 6, false);
                ctx.R13 = sp_1 + 24;
                Scheduler.Cycles += JumpCycles(jump, (jump & 1U) != 0);
                // A return address equal to the one captured on entry is an ordinary return. Any
                // other value is matched against the loop labels in this routine first.
                if ((jump & ~1U) != entrypoint)
                {
                    if ((jump & ~1U) == 0x206f064) goto resume_2;
                    if ((jump & ~1U) == 0x206f06c) goto resume_3;
                    if ((jump & ~1U) == 0x206f070) goto resume_4;
                    if ((jump & ~1U) == 0x206f088) goto resume_7;
                    if ((jump & ~1U) == 0x206f090) goto resume_8;
                    if ((jump & ~1U) == 0x206f094) goto resume_9;
                    // The unsigned subtraction checks both bounds at once: an address below
                    // 0x206f052 wraps to a large value. For example, 0x206f040 gives 0xFFFFFFEE,
                    // which fails the test, while 0x206f060 gives 0xE and throws.
                    if ((jump & ~1U) - 0x206f052U < 0x4eU) throw JumpError("FUN_0206F050", 0x206f09e, jump);
                    var temp_19 = ctx.R14;
                    // For addresses outside the routine, R14 is saved before IndirectJump so that
                    // TailJump gets the value from before the jump, together with the entry
                    // address.
                    IndirectJump(ctx, jump);
                    TailJump(ctx, temp_19, entrypoint);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump & 0x1U) << 5), 255);
            } // Range: 0x0206F050 - 0x0206F0A0
            /// <summary>
            /// Returns in R0 a word read from a table at 0x21032cc indexed by R0. Any index that is
            /// signed-greater-or-equal to 0x45 reads the fixed word at 0x21033cc+0x14 instead.
            /// </summary>
            public static void FUN_0206F0A0(RecompContext ctx)
            {
                NoteEntry(0x206f0a0);
                var entrypoint = ctx.R14 & ~1U;
                if (HasPendingResume) if (TakePendingResume(0x206f0ac)) { goto resume_1; }
                Scheduler.Cycles += FetchCycles(0x206f0a0, 2, true);
                NoteBlock(ctx, 0x206f0a0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f0a0);
                var temp_0 = ctx.R0;
                var temp_1 = 0x45U;
                var temp_2 = temp_0 - temp_1;
                ctx.N = (int)temp_2 < 0;
                ctx.Z = temp_2 == 0;
                ctx.C = temp_0 >= temp_1;
                ctx.V = (int)((temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0;
                // N equal to V after the subtraction means R0 >= 0x45 as a signed value, so
                // negative inputs stay on the table path.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x206f0ac, true);
                    goto resume_1;
                }
                Scheduler.Cycles += FetchCycles(0x206f0a0, 4, true);
                // The shift scales the index to a byte offset. C takes bit 30 of R0, the last bit
                // shifted out by a two-place left shift.
                var temp_3 = ctx.R0 << 2;
                ctx.N = (int)temp_3 < 0;
                ctx.Z = temp_3 == 0;
                ctx.C = (ctx.R0 & 0x40000000U) != 0U;
                ctx.R1 = temp_3;
                Scheduler.Cycles += ReadWordCycles(0x206f0b4);
                ctx.R0 = 0x21032ccU;
                // For example, R0 = 3 gives an offset of 12 and reads the word at 0x21032d8. The
                // largest table index, 0x44, reads 0x21033dc.
                ctx.R0 = Word(ctx.R0 + ctx.R1);
                var jump = ctx.R14;
                Scheduler.Cycles += JumpCycles(jump, (jump & 1U) != 0);
                if ((jump & ~1U) != entrypoint)
                {
                    if ((jump & ~1U) == 0x206f0ac) goto resume_1;
                    if ((jump & ~1U) - 0x206f0a2U < 0x1aU) throw JumpError("FUN_0206F0A0", 0x206f0aa, jump);
                    var temp_4 = ctx.R14;
                    IndirectJump(ctx, jump);
                    TailJump(ctx, temp_4, entrypoint);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 255);
                return;
            resume_1:;
                // The loop only repeats when the return address lands back on resume_1's own
                // address; otherwise it breaks out to the CPSR update.
                while (true)
                {
                    Scheduler.Cycles += FetchCycles(0x206f0a0, 3, true);
                    Scheduler.Cycles += ReadWordCycles(0x206f0b8);
                    ctx.R0 = 0x21033ccU;
                    // 0x21033cc+0x14 is 0x21033e0, the word right after table index 0x44. The
                    // clamped case therefore reads what index 0x45 would read.
                    ctx.R0 = Word(ctx.R0 + 0x14U);
                    var jump_1 = ctx.R14;
                    Scheduler.Cycles += JumpCycles(jump_1, (jump_1 & 1U) != 0);
                    if ((jump_1 & ~1U) != entrypoint)
                    {
                        if ((jump_1 & ~1U) == 0x206f0ac) continue;
                        if ((jump_1 & ~1U) - 0x206f0a2U < 0x1aU) throw JumpError("FUN_0206F0A0", 0x206f0b0, jump_1);
                        var temp_5 = ctx.R14;
                        IndirectJump(ctx, jump_1);
                        TailJump(ctx, temp_5, entrypoint);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 255);
            } // Range: 0x0206F0A0 - 0x0206F0BC
            /// <summary>
            /// Calls FUN_020CD2E0 on each element of an array that starts at R0, using a stride and
            /// count taken from the pair that FUN_02026E04 returns for R0. It then calls
            /// FUN_02026CE8 with the same R0.
            /// </summary>
            public static void FUN_0206F0BC(RecompContext ctx)
            {
                NoteEntry(0x206f0bc);
                var entrypoint = ctx.R14 & ~1U;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x206f0c4)) { goto resume_1; }
                    if (TakePendingResume(0x206f0cc)) { goto resume_2; }
                    if (TakePendingResume(0x206f0d2)) { goto resume_3; }
                    if (TakePendingResume(0x206f0d6)) { goto resume_4; }
                    if (TakePendingResume(0x206f0e0)) { goto resume_5; }
                }
                Scheduler.Cycles += FetchCycles(0x206f0a0, 2, true) + FetchCycles(0x206f0c0, 2, true);
                NoteBlock(ctx, 0x206f0bc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f0bc);
                var sp_0 = ctx.R13;
                var stack_0 = sp_0 - 24;
                Write32(stack_0, ctx.R3);
                Write32(stack_0 + 4, ctx.R4);
                Write32(stack_0 + 8, ctx.R5);
                Write32(stack_0 + 12, ctx.R6);
                Write32(stack_0 + 16, ctx.R7);
                Write32(stack_0 + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(stack_0, 6, true);
                ctx.R13 = sp_0 - 24;
                var temp_0 = ctx.R0;
                var temp_1 = 0U;
                var temp_2 = temp_0 + temp_1;
                ctx.N = (int)temp_2 < 0;
                ctx.Z = temp_2 == 0;
                ctx.C = temp_2 < temp_0;
                ctx.V = (int)((temp_0 ^ temp_2) & (temp_1 ^ temp_2)) < 0;
                // R7 keeps the object pointer across every call; R0 goes into FUN_02026E04
                // unchanged.
                ctx.R7 = temp_2;
                Scheduler.Cycles += JumpCycles(0x2026e04, true);
                ctx.R14 = 0x206f0c5; // return address after the call
                PushActiveCall(0x206f0c4);
                FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f0c4)) return;
            resume_1:;
                Scheduler.Cycles += FetchCycles(0x206f0c0, 4, true);
                // R4 walks the elements starting at the object itself, R6 is the stride and R5 is
                // the count.
                ctx.R4 = ctx.R7;
                ctx.R6 = Word(ctx.R0);
                ctx.R5 = Word(ctx.R0 + 0x4);
                Scheduler.Cycles += JumpCycles(0x206f0d6, true);
                goto resume_4;
            resume_2:;
                Scheduler.Cycles += FetchCycles(0x206f0c0, 3, true);
                NoteBlock(ctx, 0x206f0cc);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f0cc);
                var temp_3 = ctx.R4;
                var temp_4 = 0U;
                var temp_5 = temp_3 + temp_4;
                ctx.N = (int)temp_5 < 0;
                ctx.Z = temp_5 == 0;
                ctx.C = temp_5 < temp_3;
                ctx.V = (int)((temp_3 ^ temp_5) & (temp_4 ^ temp_5)) < 0;
                ctx.R0 = temp_5;
                // Each element address in R0 is the only register the loop sets before calling
                // FUN_020CD2E0.
                Scheduler.Cycles += JumpCycles(0x20cd2e0, true);
                ctx.R14 = 0x206f0d3; // return address after the call
                PushActiveCall(0x206f0d2);
                FUN_020CD2E0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f0d2)) return;
            resume_3:;
                Scheduler.Cycles += FetchCycles(0x206f0c0, 2, true);
                // Advance by the stride and count down. With a count of 2 and a stride of 8, the
                // calls receive R7 and R7+8.
                ctx.R4 = ctx.R4 + ctx.R6;
                ctx.R5 = ctx.R5 - 1;
            resume_4:;
                Scheduler.Cycles += FetchCycles(0x206f0c0, 2, true);
                var temp_6 = ctx.R5;
                // A zero count skips the loop entirely, because the code enters at this test from
                // resume_1.
                ctx.Z = temp_6 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x206f0cc, true);
                    goto resume_2;
                }
                Scheduler.Cycles += FetchCycles(0x206f0c0, 3, true);
                // The object pointer saved in R7 is passed to FUN_02026CE8 once the walk is done.
                var temp_7 = ctx.R7;
                var temp_8 = 0U;
                var temp_9 = temp_7 + temp_8;
                ctx.N = (int)temp_9 < 0;
                ctx.Z = temp_9 == 0;
                ctx.C = temp_9 < temp_7;
                ctx.V = (int)((temp_7 ^ temp_9) & (temp_8 ^ temp_9)) < 0;
                ctx.R0 = temp_9;
                Scheduler.Cycles += JumpCycles(0x2026ce8, true);
                ctx.R14 = 0x206f0e1; // return address after the call
                PushActiveCall(0x206f0e0);
                FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206f0e0)) return;
            resume_5:;
                // Unlike the first routine, no frame slot was overwritten here, so R3 through R7
                // come back exactly as the caller pushed them.
                Scheduler.Cycles += 1 + FetchCycles(0x206f0e0, 1, true);
                var sp_1 = ctx.R13;
                var stack_1 = sp_1;
                ctx.R3 = Read32(stack_1);
                ctx.R4 = Read32(stack_1 + 4);
                ctx.R5 = Read32(stack_1 + 8);
                ctx.R6 = Read32(stack_1 + 12);
                ctx.R7 = Read32(stack_1 + 16);
                var jump = Read32(stack_1 + 20);
                Scheduler.Cycles -= SequentialSaving(stack_1, 6, false);
                ctx.R13 = sp_1 + 24;
                Scheduler.Cycles += JumpCycles(jump, (jump & 1U) != 0);
                if ((jump & ~1U) != entrypoint)
                {
                    if ((jump & ~1U) == 0x206f0cc) goto resume_2;
                    if ((jump & ~1U) == 0x206f0d6) goto resume_4;
                    // The checked span runs from 0x206f0be up to 0x206f0e1. Only the two loop
                    // labels are valid targets inside it.
                    if ((jump & ~1U) - 0x206f0beU < 0x24U) throw JumpError("FUN_0206F0BC", 0x206f0e0, jump);
                    var temp_10 = ctx.R14;
                    IndirectJump(ctx, jump);
                    TailJump(ctx, temp_10, entrypoint);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump & 0x1U) << 5), 255);
            } // Range: 0x0206F0BC - 0x0206F0E4
            /// <summary>
            /// Subtracts 0x24 from R0 and sends control to the constant address 0x206ce1d. R2 is
            /// kept intact by saving it around the use of R2 as a scratch register.
            /// </summary>
            public static void FUN_0206F0E4(RecompContext ctx)
            {
                NoteEntry(0x206f0e4);
                var entrypoint = ctx.R14 & ~1U;
                Scheduler.Cycles += 2 + FetchCycles(0x206f0e0, 9, true);
                NoteBlock(ctx, 0x206f0e4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x206f0e4);
                var sp_0 = ctx.R13;
                // R2 is pushed so that it can hold the constant and then be restored by the pop
                // below.
                Write32(sp_0 - 4, ctx.R2);
                ctx.R13 = sp_0 - 4;
                Scheduler.Cycles += ReadWordCycles(0x206f0f8);
                // As an unsigned 32-bit addend, 0xffffffdc subtracts 0x24. For example, R0 =
                // 0x2100100 becomes 0x21000dc.
                ctx.R2 = 0xffffffdcU;
                var temp_0 = ctx.R2;
                var temp_1 = ctx.R0;
                var temp_2 = temp_0 + temp_1;
                ctx.N = (int)temp_2 < 0;
                ctx.Z = temp_2 == 0;
                // C is set when the addition wraps, which happens whenever R0 is at least 0x24
                // unsigned. R0 = 0x10 gives 0xFFFFFFEC with C clear and N set.
                ctx.C = temp_2 < temp_0;
                ctx.V = (int)((temp_0 ^ temp_2) & (temp_1 ^ temp_2)) < 0;
                ctx.R0 = temp_2;
                var sp_1 = ctx.R13;
                ctx.R2 = Read32(sp_1);
                ctx.R13 = sp_1 + 4;
                // R12 carries the restored R2 while R2 is reused to push the jump target.
                ctx.R12 = ctx.R2;
                Scheduler.Cycles += ReadWordCycles(0x206f0fc);
                ctx.R2 = 0x206ce1dU;
                var sp_2 = ctx.R13;
                Write32(sp_2 - 4, ctx.R2);
                ctx.R13 = sp_2 - 4;
                // R2 gets its original value back from R12 before the jump, so R1, R2 and the
                // stack pointer are unchanged on exit.
                ctx.R2 = ctx.R12;
                var sp_3 = ctx.R13;
                // The push and pop move the constant 0x206ce1d into jump. Bit 0 is set, so
                // JumpCycles charges Thumb timing for target 0x206ce1c.
                var jump = Read32(sp_3);
                ctx.R13 = sp_3 + 4;
                Scheduler.Cycles += JumpCycles(jump, (jump & 1U) != 0);
                // Unless the caller's return address is 0x206ce1c itself, this branch is taken and
                // execution continues through IndirectJump with R0 already adjusted.
                if ((jump & ~1U) != entrypoint)
                {
                    // Nothing inside this routine is a valid target; the constant lies below
                    // 0x206f0e6, so the unsigned difference wraps and the check passes.
                    if ((jump & ~1U) - 0x206f0e6U < 0x1aU) throw JumpError("FUN_0206F0E4", 0x206f0f4, jump);
                    var temp_3 = ctx.R14;
                    IndirectJump(ctx, jump);
                    TailJump(ctx, temp_3, entrypoint);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 255);
            }
        } // class Original
    } // class Funcs
} // namespace RecompiledFuncs.ARM9
