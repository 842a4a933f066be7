/*
 * These are Thumb-mode routines carried over into C#, each run against a RecompContext that holds
 * the registers and flags. Every routine charges fetch and memory cycles to Scheduler.Cycles block
 * by block, and lets pending events run once the count reaches Scheduler.NextEvent. Calls go
 * through Recomp, which records the active call site, so a suspended run can resume at the label
 * just after that call. On return, each routine compares the popped or held return address with
 * the R14 it got on entry. A match is a plain return. Any other address is a jump to a label in
 * the routine, an error, or a hand-off to IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205E444(RecompContext ctx)
            {
            #pragma warning disable CS0162
                // __original_r14 is the caller's return address with the Thumb bit cleared. The
                // epilogue compares the popped address with it to tell a normal return from a
                // redirected one.
                Recomp.NoteEntry(33940548U);
                uint __original_r14 = ctx.R14 & ~1u;

                // Each resume address is the instruction just after a call site, so a resumed run
                // skips the prologue and continues at the label that follows that call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33940578U)) goto L_Label_0001;
                    if (Recomp.TakePendingResume(33940586U)) goto L_Label_0002;
                    if (Recomp.TakePendingResume(33940604U)) goto L_Label_0003;
                }

                // The cycles for the whole entry block are charged before any of its instructions
                // run. The event check then lets due events fire at this block boundary.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940544U, 7, true);
                Recomp.NoteBlock(ctx, 33940548U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940548U);
                // push {r3-r5,r14}
                uint stackAddr = ctx.R13 - 16U;
                // The lowest register goes to the lowest address and r14 goes last, so the pop at
                // the end restores the same registers in the same order and loads the return
                // address.
                Write32(stackAddr + 0U, ctx.R3);
                Write32(stackAddr + 4U * 1U, ctx.R4);
                Write32(stackAddr + 4U * 2U, ctx.R5);
                Write32(stackAddr + 4U * 3U, ctx.R14);
                // The cost of the four sequential stores is reduced by the saving the timing model
                // gives for consecutive addresses.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 4, true);
                ctx.R13 = ctx.R13 - 16U;
                // mov r5,r0
                ctx.R5 = (uint)(ctx.R0);
                // ldrh r0,[r5,#0x0]
                ctx.R0 = Halfword(ctx.R5);
                // add r4,r1,#0x0
                {
                    // r4 keeps the second argument, because r4 is restored from the stack on exit
                    // and is used again after the first call.
                    uint __r0 = ctx.R1;
                    uint __imm = 0;
                    uint _val = __r0 + __imm;
                    ctx.V = (int)((__r0 ^ _val) & (__imm ^ _val)) < 0;
                    ctx.R4 = _val;
                }
                // lsl r0,r0,#0x1d
                ctx.R0 = ctx.R0 << 29;
                // lsrs r0,r0,#0x1f
                {
                    // Shifting left by 29 and then right by 31 isolates bit 2 of the halfword at
                    // r5. For example, 0x0004 becomes 0x80000000 and then 1, while 0x00FB gives 0.
                    uint _val = ctx.R0 >> 31;
                    ctx.N = (_val & 0x80000000) == 0x80000000;
                    ctx.Z = _val == 0;
                    ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = _val;
                }
                // If bit 2 is set, the routine goes straight to the epilogue and leaves memory
                // unchanged.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940604U, true);
                    goto L_Label_0003;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940544U, 3, true);
                // ldrh r0,[r5,#0x2]
                ctx.R0 = Halfword(ctx.R5 + 2U);
                // cmp r0,r2
                {
                    // The halfword at r5+2 must equal the third argument in r2. Any mismatch also
                    // exits without a write.
                    uint _r0 = ctx.R0;
                    uint _r1 = ctx.R2;
                    uint _val = _r0 - _r1;
                    ctx.N = (_val & 0x80000000) != 0;
                    ctx.Z = _val == 0;
                    ctx.C = _r0 >= _r1;
                    ctx.V = (((_r0 ^ _r1) & (_r0 ^ _val)) & 0x80000000) != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940604U, true);
                    goto L_Label_0003;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940544U, 4, true) + CPUTiming.FetchCycles(33940576U, 1, true);
                // add r1,#0x44
                ctx.R1 = ctx.R1 + 68U;
                // add r0,r5,#0x4
                ctx.R0 = ctx.R5 + 4U;
                // add r1,#0x30
                {
                    // r1 still equals r4 here, so the two adds give r4 + 0x44 + 0x30 = r4 + 0x74
                    // (116). FUN_02029164 therefore receives r5+4 in r0 and r4+116 in r1.
                    uint __r0 = ctx.R1;
                    uint __imm = 48;
                    uint _val = __r0 + __imm;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = _val < __r0;
                    ctx.V = (int)((__r0 ^ _val) & (__imm ^ _val)) < 0;
                    ctx.R1 = _val;
                }
                // bl FUN_02029164
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33722724U, false);
                    // R14 holds the return address with bit 0 set for Thumb. TryResumeAt uses the
                    // same address without that bit.
                    ctx.R14 = 33940579U;
                    Recomp.PushActiveCall(33940578U);
                    Funcs.FUN_02029164(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and it cannot resume at this call site, the
                    // routine returns at once and skips the rest of its body and its own pop.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33940578U)) return;
                }
                L_Label_0001:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940576U, 4, true);
                // add r0,r4,#0x0
                {
                    // r0 is reloaded from r4, because the call above may have changed r0 and r1.
                    uint __r0 = ctx.R4;
                    uint __imm = 0;
                    uint _val = __r0 + __imm;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = _val < __r0;
                    ctx.V = (int)((__r0 ^ _val) & (__imm ^ _val)) < 0;
                    ctx.R0 = _val;
                }
                // ldr r1,[r0,#0x0]
                ctx.R1 = Word(ctx.R0);
                // ldr r1,[r1,#0x1c]
                ctx.R1 = Word(ctx.R1 + 28U);
                // blx r1
                {
                    // The target is the word at offset 28 of the table that r4's first word points
                    // to. LookupFunc maps that address to a routine, and bit 0 of the target
                    // decides Thumb timing.
                    uint __target = ctx.R1;
                    ctx.R14 = 33940587U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    ctx.R14 = 33940587U;
                    Recomp.LookupFunc(__target).Invoke(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33940586U)) return;
                }
                L_Label_0002:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940576U, 9, true);
                // lsl r0,r0,#0x10
                ctx.R0 = ctx.R0 << 16;
                // lsr r0,r0,#0x10
                ctx.R0 = ctx.R0 >> 16;
                // lsl r0,r0,#0x1c
                ctx.R0 = ctx.R0 << 28;
                // ldrh r2,[r5,#0x0]
                ctx.R2 = Halfword(ctx.R5);
                // mov r1,#0xf0
                ctx.R1 = (uint)(240);
                // lsrs r0,r0,#0x18
                {
                    // Together with the three shifts before it, this leaves the low 4 bits of the
                    // call's result in bits 4–7 of r0. For example, a result of 0x1235 becomes
                    // 0x1235, then 0x50000000, then 0x50.
                    uint _val = ctx.R0 >> 24;
                    ctx.C = (ctx.R0 & 0x00800000) != 0;
                    ctx.R0 = _val;
                }
                // bic r2,r1
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // orr r0,r2
                {
                    // bic cleared bits 4–7 of the halfword at r5, and the OR puts the new nibble
                    // there. For example, 0x00A3 becomes 0x0003 and then 0x0053, which the strh
                    // writes back.
                    uint _dst = ctx.R0;
                    uint _src = ctx.R2;
                    uint _val = _dst | _src;
                    ctx.N = (_val & 0x80000000) != 0;
                    ctx.Z = _val == 0;
                    ctx.R0 = _val;
                }
                // strh r0,[r5,#0x0]
                Write16(ctx.R5, (ushort)ctx.R0);
                // Both early exits and the normal path meet here. The interlock cycle is added
                // before the pop.
                L_Label_0003:
                Scheduler.Cycles += 1 /* register interlock */ + (long)CPUTiming.FetchCycles(33940576U, 1, true);
                // pop {r3-r5,r15}
                uint stackAddr1 = ctx.R13;
                ctx.R3 = (uint)(Read32(stackAddr1 + 0U * 1U));
                ctx.R4 = (uint)(Read32(stackAddr1 + 4U * 1U));
                ctx.R5 = (uint)(Read32(stackAddr1 + 4U * 2U));
                uint __original_r14_1 = (uint)(Read32(stackAddr1 + 4U * 3U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr1, 4, false);
                ctx.R13 = stackAddr1 + 16U;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(__original_r14_1, (__original_r14_1 & 1) != 0);
                    // A popped address equal to the entry R14 is an ordinary return. Anything else
                    // was redirected while this routine ran.
                    if ((__original_r14_1 & ~1u) != __original_r14)
                    {
                        if ((__original_r14_1 & ~1u) == 33940586U) goto L_Label_0002;
                        if ((__original_r14_1 & ~1u) == 33940604U) goto L_Label_0003;
                        // The subtraction is unsigned, so only addresses 33940550 through 33940605
                        // fall inside. Those are addresses within this routine that are not known
                        // labels, so they throw. An address below the range wraps to a large value
                        // and fails the test.
                        if ((__original_r14_1 & ~1u) - 33940550U < 0x38U)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E444), 33940604U, __original_r14_1);
                        }
                        // A target outside the routine is handed to IndirectJump, and TailJump
                        // then receives the current R14 and the entry return address.
                        uint __tailtarget1 = ctx.R14;
                        Recomp.IndirectJump(ctx, __original_r14_1);
                        Recomp.TailJump(ctx, __tailtarget1, __original_r14);
                    }
                    // CPSR bit 5 is the Thumb state bit. Here it is set from bit 0 of the popped
                    // address, so an odd return address keeps Thumb state.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(__original_r14_1 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
            /// <summary>
            /// Scans indexes 0 to 2 of two signed byte tables and returns 1 in r0 at the first
            /// index where both bytes are zero or positive, otherwise 0. It saves and restores
            /// r4–r6 around the scan.
            /// </summary>
            public static void FUN_0205E480(RecompContext ctx)
            {
            #pragma warning disable CS0162
                Recomp.NoteEntry(33940608U);
                uint __original_r14 = ctx.R14 & ~1u;

                if (Recomp.HasPendingResume)
                {
                    // The four resume points are the loop body, the increment, the loop test and
                    // the exit.
                    if (Recomp.TakePendingResume(33940624U)) goto L_Label_0001;
                    if (Recomp.TakePendingResume(33940640U)) goto L_Label_0002;
                    if (Recomp.TakePendingResume(33940642U)) goto L_Label_0003;
                    if (Recomp.TakePendingResume(33940650U)) goto L_Label_0004;
                }

                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940608U, 8, true);
                Recomp.NoteBlock(ctx, 33940608U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940608U);
                // push {r4-r6,r14}
                uint stackAddr = ctx.R13 - 16U;
                Write32(stackAddr + 0U, ctx.R4);
                Write32(stackAddr + 4U * 1U, ctx.R5);
                Write32(stackAddr + 4U * 2U, ctx.R6);
                Write32(stackAddr + 4U * 3U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 4, true);
                ctx.R13 = ctx.R13 - 16U;
                // mov r0,#0x0
                ctx.R0 = (uint)(0);
                // mov r6,#0x0
                ctx.R6 = (uint)(0);
                // mov r1,#0x1
                ctx.R1 = (uint)(1);
                // ldr r3,=0x0219f804
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940652U);
                // r3 and r4 point at the two byte tables. r5 stays 0 for the whole loop and resets
                // r0 at the start of each pass.
                ctx.R3 = (uint)(35256324U);
                // mov r5,r0
                ctx.R5 = (uint)(ctx.R0);
                // ldr r4,=0x0219f7f4
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940656U);
                ctx.R4 = (uint)(35256308U);
                // The loop is entered at its test, so index 0 is checked there first.
                Scheduler.Cycles += CPUTiming.JumpCycles(33940642U, true);
                goto L_Label_0003;
                L_Label_0001:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940608U, 4, true);
                Recomp.NoteBlock(ctx, 33940624U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940624U);
                // ldrsb r2,[r4,r6]
                {
                    // The byte at r4[r6] is sign-extended, so stored values 0x80–0xFF count as
                    // negative.
                    uint __addr = ctx.R4 + ctx.R6 * 1U + 0U;
                    ctx.R2 = (uint)(int)((sbyte)Read8(__addr));
                }
                // mov r0,r5
                ctx.R0 = (uint)(ctx.R5);
                // cmp r2,#0x0
                {
                    uint _r0 = ctx.R2;
                    uint _imm = 0;
                    uint _val = _r0 - _imm;
                    ctx.N = (_val & 0x80000000) != 0;
                    // Z not needed
                    // C not needed
                    ctx.V = (((_r0 ^ _imm) & (_r0 ^ _val)) & 0x80000000) != 0;
                }
                // A negative byte skips the second table and leaves r0 at 0 for this index.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940640U, true);
                } else
                {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940608U, 3, true);
                    // ldrsb r2,[r3,r6]
                    {
                        uint __addr = ctx.R3 + ctx.R6 * 1U + 0U;
                        ctx.R2 = (uint)(int)((sbyte)Read8(__addr));
                    }
                    // cmp r2,#0x0
                    {
                        uint _r0 = ctx.R2;
                        uint _imm = 0;
                        uint _val = _r0 - _imm;
                        ctx.N = (_val & 0x80000000) != 0;
                        // Z not needed
                        // C not needed
                        ctx.V = (((_r0 ^ _imm) & (_r0 ^ _val)) & 0x80000000) != 0;
                    }
                    // The index counts only if the r3 byte is also non-negative. In that case r0
                    // takes r1, which is 1.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33940640U, true);
                    } else
                    {
                        Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940608U, 1, true);
                        // mov r0,r1
                        ctx.R0 = (uint)(ctx.R1);
                    }
                }
                // The increment runs on every pass, including one that just set r0 to 1.
                L_Label_0002:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940640U, 1, true);
                // add r6,#0x1
                ctx.R6 = ctx.R6 + 1U;
                L_Label_0003:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940640U, 2, true);
                // cmp r6,#0x3
                {
                    uint _r0 = ctx.R6;
                    uint _imm = 3;
                    uint _val = _r0 - _imm;
                    ctx.N = (_val & 0x80000000) != 0;
                    ctx.Z = _val == 0;
                    ctx.C = _r0 >= _imm;
                    ctx.V = (((_r0 ^ _imm) & (_r0 ^ _val)) & 0x80000000) != 0;
                }
                // N == V means r6 >= 3 as a signed value, so the scan ends after index 2 and r0
                // keeps the last pass's result.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33940650U, true);
                } else
                {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940640U, 2, true);
                    // cmp r0,#0x0
                    {
                        uint _r0 = ctx.R0;
                        uint _imm = 0;
                        uint _val = _r0 - _imm;
                        ctx.N = (_val & 0x80000000) != 0;
                        ctx.Z = _val == 0;
                        ctx.C = _r0 >= _imm;
                        ctx.V = (((_r0 ^ _imm) & (_r0 ^ _val)) & 0x80000000) != 0;
                    }
                    // The loop goes on only while r0 is 0. For example, with r4 bytes {-1, 5, …}
                    // and r3 bytes {…, 2, …}, index 0 gives 0, index 1 gives 1, and the test at r6
                    // = 2 then exits and returns 1.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33940624U, true);
                        goto L_Label_0001;
                    }
                }
                L_Label_0004:
                Scheduler.Cycles += 1 /* register interlock */ + (long)CPUTiming.FetchCycles(33940640U, 1, true);
                // pop {r4-r6,r15}
                uint stackAddr1 = ctx.R13;
                ctx.R4 = (uint)(Read32(stackAddr1 + 0U * 1U));
                ctx.R5 = (uint)(Read32(stackAddr1 + 4U * 1U));
                ctx.R6 = (uint)(Read32(stackAddr1 + 4U * 2U));
                uint __original_r14_1 = (uint)(Read32(stackAddr1 + 4U * 3U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr1, 4, false);
                ctx.R13 = stackAddr1 + 16U;
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(__original_r14_1, (__original_r14_1 & 1) != 0);
                    if ((__original_r14_1 & ~1u) != __original_r14)
                    {
                        if ((__original_r14_1 & ~1u) == 33940624U) goto L_Label_0001;
                        if ((__original_r14_1 & ~1u) == 33940640U) goto L_Label_0002;
                        if ((__original_r14_1 & ~1u) == 33940642U) goto L_Label_0003;
                        if ((__original_r14_1 & ~1u) == 33940650U) goto L_Label_0004;
                        // Unsigned range test covering 33940610 through 33940659: in-routine
                        // addresses other than the four labels throw a JumpError.
                        if ((__original_r14_1 & ~1u) - 33940610U < 0x32U)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E480), 33940650U, __original_r14_1);
                        }
                        uint __tailtarget1 = ctx.R14;
                        Recomp.IndirectJump(ctx, __original_r14_1);
                        Recomp.TailJump(ctx, __tailtarget1, __original_r14);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
            /// <summary>
            /// Sets bit 0 of the halfword 18 bytes past the fixed base in r1 and leaves all other
            /// bits as they were. It uses no stack.
            /// </summary>
            public static void FUN_0205E4B4(RecompContext ctx)
            {
            #pragma warning disable CS0162
                Recomp.NoteEntry(33940660U);
                uint __original_r14 = ctx.R14 & ~1u;

                Scheduler.Cycles += (long)CPUTiming.FetchCycles(33940640U, 6, true) + CPUTiming.FetchCycles(33940672U, 2, true);
                Recomp.NoteBlock(ctx, 33940660U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940660U);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940676U);
                // ldr r1,=0x0219c1b8
                ctx.R1 = (uint)(35242424U);
                // mov r0,#0x1
                ctx.R0 = (uint)(1);
                // ldrh r2,[r1,#0x12]
                ctx.R2 = Halfword(ctx.R1 + 18U);
                // bic r2,r0
                ctx.R2 = ctx.R2 & ~ctx.R0;
                // mov r0,#0x1
                ctx.R0 = (uint)(1);
                // orr r0,r2
                {
                    // Clearing bit 0 and then OR-ing 1 always leaves it set. For example, 0x0040
                    // becomes 0x0041 and 0x0041 stays 0x0041. r0 returns the stored value.
                    uint _dst = ctx.R0;
                    uint _src = ctx.R2;
                    uint _val = _dst | _src;
                    ctx.N = (_val & 0x80000000) != 0;
                    ctx.Z = _val == 0;
                    ctx.R0 = _val;
                }
                // strh r0,[r1,#0x12]
                Write16(ctx.R1 + 18U * 1U + 0U, (ushort)ctx.R0);
                // bx r14
                {
                    // The return goes through r14 directly. Addresses from 33940662 up to 33940679
                    // lie inside the routine and throw, and any other mismatch is handed to
                    // IndirectJump and TailJump.
                    uint __target = (uint)(ctx.R14);
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) != __original_r14)
                    {
                        if ((__target & ~1u) - 33940662U < 0x12U)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E4B4), 33940674U, __target);
                        }
                        uint __tailtarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __tailtarget, __original_r14);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
        }
    }
}
