/*
 * Runs six short ARM9 routines against a shared RecompContext. Each routine adds its fetch, load
 * and branch cycles to the Scheduler and services due events at the start of each block. Two
 * routines store halfwords at fixed offsets from the constant 35215784, and one compares the word
 * at R0 against 0x06000000. One branches to FUN_02058AB4's entry with a pointer loaded from that
 * same base, and one tail-branches to a fixed address. FUN_02058AB4 rewrites bits 8–9 of ten
 * 8-byte entries reached through the word at R0+4 and, when R1 is nonzero, calls FUN_02058B24 to
 * set bits 10–11 of the halfword at entry+4.
 */
using System;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    /// <summary>Generated static recompiled functions.</summary>
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Writes 1 to the halfword at 35215784+8 only when the word at R0 is unsigned-below
            /// 0x06000000. For example, a loaded 0x02001000 leaves C clear and takes the store,
            /// while any value at or above 0x06000000 skips it.
            /// </summary>
            public static void FUN_02058A74(RecompContext ctx)
            {
                NoteEntry(33917556u);
                // The entry return address with bit 0 stripped; a final branch to exactly this
                // address is a plain return, and any other target is handled as a redirected jump.
                uint uiLR_45b = ctx.R14 & ~1u;
                // A pending resume at 33917572, the return label, skips the whole body and goes
                // straight to the return sequence.
                if ((HasPendingResume) && (TakePendingResume(33917572u))) goto L_2058A88;
                Scheduler.Cycles += FetchCycles(33917536u, 5, true);
                NoteBlock(ctx, 33917556u);
                // Due scheduler events are serviced once the block's fetch cost is charged, before
                // any of its memory accesses run.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917556u);
                }
                ctx.R1 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R0 + 0u)));
                // 6 shifted left by 24 gives 0x06000000, the bound for the comparison below.
                ctx.R0 = (uint)((uint)((uint)(6u)));

                // LSL
                {
                    var __r = (uint)(ctx.R0 << (int)((uint)(24u)));
                    ctx.R0 = __r;
                }

                // CMP
                {
                    var __a = (uint)(ctx.R1);
                    var __b = (uint)(ctx.R0);
                    var __cmp = __a - __b;
                    ctx.N = (int)__cmp < 0;
                    ctx.Z = __cmp == 0u;
                    // C is set when R1 >= R0 unsigned (no borrow), so the branch below is an
                    // unsigned higher-or-same test.
                    ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __cmp)) < 0;
                }

                if (ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(33917572u, true);
                    goto L_2058A88;
                }
                Scheduler.Cycles += FetchCycles(33917536u, 1, true) + FetchCycles(33917568u, 2, true);
                Scheduler.Cycles += ReadWordCycles(33917576u);
                ctx.R0 = (uint)((uint)(35215784u));
                ctx.R1 = (uint)((uint)(1u));

                // MOV
                {
                    // MOVS of 1 leaves N and Z both false, while C and V keep the values the CMP
                    // set.
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0u;
                }

                // Only the low 16 bits of R1 are stored.
                global::NTRModern.ARM9.Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R1));
            L_2058A88:;
                Scheduler.Cycles += FetchCycles(33917568u, 1, true);
                var bxTo_33917632u = ctx.R14;
                Scheduler.Cycles += JumpCycles(bxTo_33917632u, ((bxTo_33917632u & 1) != 0));
                if ((bxTo_33917632u & ~1u) != uiLR_45b)
                {
                    // A target equal to this routine's own return label loops back there instead
                    // of leaving.
                    if ((bxTo_33917632u & ~1u) == 33917572u) goto L_2058A88;
                    // Targets from 33917558 up to but not including 33917580 lie inside this
                    // routine but have no label, so they raise JumpError. For example, 33917560
                    // minus 33917558 is 2, which is below 22.
                    if (((bxTo_33917632u & ~1u) - (ulong)(33917558u)) < 22ul) throw JumpError("FUN_02058A74", 33917572u, bxTo_33917632u);
                    var lr_before = ctx.R14;
                    // The foreign target runs via IndirectJump; TailJump then receives the LR from
                    // before the jump together with the entry return address.
                    IndirectJump(ctx, bxTo_33917632u);
                    TailJump(ctx, lr_before, uiLR_45b);
                }
                // Clears CPSR bit 5 (the Thumb bit) and sets it from bit 0 of R14, so an odd
                // return address resumes in Thumb state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Stores the low halfword of R0 at 35215784+10 and leaves R1 holding the base address.
            /// </summary>
            public static void FUN_02058A8C(RecompContext ctx)
            {
                NoteEntry(33917580u);
                uint uiLR_45b = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles(33917568u, 3, true);
                NoteBlock(ctx, 33917580u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917580u);
                }
                Scheduler.Cycles += ReadWordCycles(33917588u);
                ctx.R1 = (uint)((uint)(35215784u));
                global::NTRModern.ARM9.Memory.Write16(ctx.R1 + 10u, (ushort)(ctx.R0));
                var bxTo_33917592u = ctx.R14;
                Scheduler.Cycles += JumpCycles(bxTo_33917592u, ((bxTo_33917592u & 1) != 0));
                if ((bxTo_33917592u & ~1u) != uiLR_45b)
                {
                    // Return targets from 33917582 to 33917591 fall inside this label-less routine
                    // and throw.
                    if (((bxTo_33917592u & ~1u) - (ulong)(33917582u)) < 10ul) throw JumpError("FUN_02058A8C", 33917584u, bxTo_33917592u);
                    var lr_before = ctx.R14;
                    IndirectJump(ctx, bxTo_33917592u);
                    TailJump(ctx, lr_before, uiLR_45b);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Loads the odd constant 33916693 into R3 and branches there, passing R0–R2 and R14
            /// through unchanged. Bit 0 selects Thumb state for the target.
            /// </summary>
            public static void FUN_02058A98(RecompContext ctx)
            {
                NoteEntry(33917592u);
                uint uiLR_45b = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles(33917568u, 2, true);
                NoteBlock(ctx, 33917592u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917592u);
                }
                Scheduler.Cycles += ReadWordCycles(33917596u);
                ctx.R3 = (uint)((uint)(33916693u));
                var bxTo_33917616u = ctx.R3;
                Scheduler.Cycles += JumpCycles(bxTo_33917616u, ((bxTo_33917616u & 1) != 0));
                if ((bxTo_33917616u & ~1u) != uiLR_45b)
                {
                    // Only targets from 33917594 to 33917599 count as internal here and throw.
                    if (((bxTo_33917616u & ~1u) - (ulong)(33917594u)) < 6ul) throw JumpError("FUN_02058A98", 33917594u, bxTo_33917616u);
                    var lr_before = ctx.R14;
                    IndirectJump(ctx, bxTo_33917616u);
                    TailJump(ctx, lr_before, uiLR_45b);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Moves R0 to R1 and loads R0 from the word at 35215784+20. It then branches through
            /// R3 to 33917621, which is FUN_02058AB4's entry 33917620 with bit 0 set for Thumb.
            /// </summary>
            public static void FUN_02058AA0(RecompContext ctx)
            {
                NoteEntry(33917600u);
                uint uiLR_45b = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles(33917600u, 5, true);
                NoteBlock(ctx, 33917600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917600u);
                }

                // ADD
                {
                    var __a = ctx.R0;
                    var __b = (uint)(0u);
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    // Adding 0 can never carry or overflow, so C and V always end clear and N and
                    // Z follow R0.
                    ctx.C = __r < __a;
                    ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                    ctx.R1 = __r;
                }

                Scheduler.Cycles += ReadWordCycles(33917612u);
                ctx.R0 = (uint)((uint)(35215784u));
                Scheduler.Cycles += ReadWordCycles(33917616u);
                ctx.R3 = (uint)((uint)(33917621u));
                // R0 becomes the pointer FUN_02058AB4 reads through R0+4; the caller's original
                // R0, now in R1, selects its path, where zero means no FUN_02058B24 calls.
                ctx.R0 = (uint)(global::LibRecomp.ARM9.Loads.Word((uint)(ctx.R0 + 20u)));
                var bxTo_33917606u = ctx.R3;
                Scheduler.Cycles += JumpCycles(bxTo_33917606u, ((bxTo_33917606u & 1) != 0));
                if ((bxTo_33917606u & ~1u) != uiLR_45b)
                {
                    if (((bxTo_33917606u & ~1u) - (ulong)(33917602u)) < 18ul) throw JumpError("FUN_02058AA0", 33917608u, bxTo_33917606u);
                    var lr_before = ctx.R14;
                    IndirectJump(ctx, bxTo_33917606u);
                    TailJump(ctx, lr_before, uiLR_45b);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Rewrites entries 0–9 of an 8-byte-stride array whose base is the word at R0+4. With
            /// R1 zero, each entry only gets bits 8–9 set to 2. Otherwise entries 0–3 get bits 8–9
            /// cleared and entries 4–9 get them set to 3, with each entry followed by
            /// FUN_02058B24(entry, 1).
            /// </summary>
            public static void FUN_02058AB4(RecompContext ctx)
            {
                NoteEntry(33917620u);
                uint uiLR_45b = ctx.R14 & ~1u;
                // Each resume address maps to a loop head or to the label just after a call,
                // letting an unwound chain re-enter mid-routine without repeating the push.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33917634u)) goto L_2058B02;
                    if (TakePendingResume(33917654u)) goto L_2058B22;
                    if (TakePendingResume(33917668u)) goto L_2058B3C;
                    if (TakePendingResume(33917690u)) goto L_2058B5C;
                    if (TakePendingResume(33917698u)) goto L_2058B64;
                    if (TakePendingResume(33917706u)) goto L_2058B6C;
                }
                Scheduler.Cycles += FetchCycles(33917600u, 4, true);
                NoteBlock(ctx, 33917620u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917620u);
                }

                // PUSH
                {
                    // Saves R3–R7 and LR as 24 bytes, with the lowest register at the lowest
                    // address, in the same order the POPs below read them back.
                    var __sp = (uint)(ctx.R13 - 24u);
                    Write32(__sp, ctx.R3);
                    Write32(__sp + 0x04, ctx.R4);
                    Write32(__sp + 0x08, ctx.R5);
                    Write32(__sp + 0x0C, ctx.R6);
                    Write32(__sp + 0x10, ctx.R7);
                    Write32(__sp + 0x14, ctx.R14);

                    // Six sequential stores cost less than six separate ones, so that saving is
                    // subtracted from the cycle count.
                    Scheduler.Cycles -= SequentialSaving(__sp, 6, true);
                    ctx.R13 = __sp;
                }

                ctx.R5 = (uint)((uint)(ctx.R0));
                // Only Z is updated here; R1 equal to zero takes the path that never calls
                // FUN_02058B24.
                ctx.Z = ctx.R1 == 0u;

                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(33917698u, true);
                    goto L_2058B64;
                }
                Scheduler.Cycles += FetchCycles(33917600u, 2, true) + FetchCycles(33917632u, 1, true);
                Scheduler.Cycles += ReadWordCycles(33917728u);
                // 0xFFFFFCFF clears bits 8 and 9 of an entry word. R4 is the entry index, and R7
                // is the value later passed as R1 to FUN_02058B24.
                ctx.R6 = (uint)((uint)(4294966527u));
                ctx.R4 = (uint)((uint)(0u));
                ctx.R7 = (uint)((uint)(1u));
            L_2058B02:;
                Scheduler.Cycles += FetchCycles(33917632u, 10, true);
                NoteBlock(ctx, 33917634u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917634u);
                }
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R5 + 4u)));
                // Entries are 8 bytes apart, so index 3 gives offset 24.
                ctx.R1 = (uint)((ctx.R4 << 3) & 0xFFFFFFFF);
                ctx.R2 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R0 + ctx.R1)));
                ctx.R2 = (uint)((ctx.R2 & ctx.R6) & 0xFFFFFFFF);
                global::NTRModern.ARM9.Memory.Write32((uint)((ctx.R0 + ctx.R1)), ctx.R2);
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R5 + 4u)));
                // R0 now holds base plus offset, the entry address handed to FUN_02058B24, which
                // updates the halfword at entry+4.
                ctx.R0 = (uint)((ctx.R0 + ctx.R1) & 0xFFFFFFFF);

                // ADD
                {
                    var __a = ctx.R7;
                    var __b = (uint)(0u);
                    var __r = __a + __b;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.C = __r < __a;
                    ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                    ctx.R1 = __r;
                }

                Scheduler.Cycles += JumpCycles(33917732u, true);
                // LR is the resume label 33917654 with bit 0 set, so FUN_02058B24 returns to
                // L_2058B22 in Thumb state.
                ctx.R14 = (uint)((uint)(33917655u));
                PushActiveCall(33917654u);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                // If an unwind is under way and cannot resume at 33917654, this routine returns at
                // once without running the rest of its body.
                if (IsUnwinding && !TryResumeAt(33917654u)) return;
            L_2058B22:;
                Scheduler.Cycles += FetchCycles(33917632u, 3, true);
                ctx.R4 = (uint)((ctx.R4 + 1u) & 0xFFFFFFFF);

                // CMP
                {
                    var __a = (uint)(ctx.R4);
                    var __b = (uint)(4u);
                    var __cmp = __a - __b;
                    ctx.N = (int)__cmp < 0;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __cmp)) < 0;
                }

                // N != V is a signed less-than, so the loop runs for R4 = 0, 1, 2 and 3 and falls
                // through when R4 reaches 4.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(33917634u, true);
                    goto L_2058B02;
                }
                Scheduler.Cycles += FetchCycles(33917632u, 2, true) + FetchCycles(33917664u, 2, true);
                ctx.R6 = (uint)((uint)(3u));
                Scheduler.Cycles += ReadWordCycles(33917728u);
                ctx.R7 = (uint)((uint)(4294966527u));
                // Second phase: R6 becomes 3<<8 = 0x300, R7 holds the same clearing mask, and R4
                // continues from entry 4.
                ctx.R4 = (uint)((uint)(4u));

                // LSL
                {
                    var __r = (uint)(ctx.R6 << (int)((uint)(8u)));
                    ctx.R6 = __r;
                }

            L_2058B3C:;
                Scheduler.Cycles += FetchCycles(33917664u, 11, true);
                NoteBlock(ctx, 33917668u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917668u);
                }
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R5 + 4u)));
                ctx.R1 = (uint)((ctx.R4 << 3) & 0xFFFFFFFF);
                ctx.R2 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R0 + ctx.R1)));
                ctx.R2 = (uint)((ctx.R2 & ctx.R7) & 0xFFFFFFFF);
                // Clearing and then ORing 0x300 sets bits 8–9 to 3 whatever they held before; for
                // example, 0x00000100 becomes 0x00000300.
                ctx.R2 = (uint)((ctx.R2 | ctx.R6) & 0xFFFFFFFF);
                global::NTRModern.ARM9.Memory.Write32((uint)((ctx.R0 + ctx.R1)), ctx.R2);
                ctx.R0 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R5 + 4u)));

                // ADD
                {
                    var __a = (uint)(ctx.R0);
                    var __b = (uint)(ctx.R1);
                    var __r = __a + __b;
                    // This ADD updates only C and V; N and Z come from the MOVS of 1 that follows.
                    ctx.C = __r < __a;
                    ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                    ctx.R0 = __r;
                }

                // MOV
                {
                    var __r = (uint)(1u);
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.R1 = __r;
                }

                Scheduler.Cycles += JumpCycles(33917732u, true);
                ctx.R14 = (uint)((uint)(33917691u));
                PushActiveCall(33917690u);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33917690u)) return;
            L_2058B5C:;
                Scheduler.Cycles += FetchCycles(33917664u, 3, true);
                ctx.R4 = (uint)((ctx.R4 + 1u) & 0xFFFFFFFF);

                // CMP
                {
                    var __a = (uint)(ctx.R4);
                    var __b = (uint)(10u);
                    var __cmp = __a - __b;
                    ctx.N = (int)__cmp < 0;
                    ctx.Z = __cmp == 0u;
                    ctx.C = __a >= __b;
                    ctx.V = (int)((__a ^ __b) & (__a ^ __cmp)) < 0;
                }

                // Signed less-than 10 means entries 4 through 9 are visited, making six calls in
                // this phase.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(33917668u, true);
                    goto L_2058B3C;
                }
                Scheduler.Cycles += 1 + FetchCycles(33917696u, 1, true);

                // POP
                uint __ret;
                {
                    var __sp = (ctx.R13);
                    ctx.R3 = Read32(__sp);
                    ctx.R4 = Read32(__sp + 0x04);
                    ctx.R5 = Read32(__sp + 0x08);
                    ctx.R6 = Read32(__sp + 0x0C);
                    ctx.R7 = Read32(__sp + 0x10);
                    // The saved LR is read into __ret rather than R14 because it is popped
                    // straight into the program counter.
                    __ret = Read32(__sp + 0x14);
                    Scheduler.Cycles -= SequentialSaving(__sp, 6, false);
                    ctx.R13 = __sp + 24u;

                    Scheduler.Cycles += JumpCycles((uint)(__ret), ((__ret & 1) != 0));
                    if ((__ret & ~1u) != uiLR_45b)
                    {
                        // A popped address that differs from the entry LR may name one of this
                        // routine's labels, and execution continues there.
                        switch (__ret & ~0x1u)
                        {
                            case 33917634u: goto L_2058B02;
                            case 33917668u: goto L_2058B3C;
                            case 33917698u: goto L_2058B64;
                            case 33917706u: goto L_2058B6C;
                        }
                        // Any other target from 33917622 to 33917731 is inside the routine but
                        // unlabelled, so it throws JumpError.
                        if (((__ret & ~1u) - (ulong)(33917622u)) < 110ul) throw JumpError("FUN_02058AB4", 33917696u, __ret);
                        var __lrBefore = ctx.R14;
                        IndirectJump(ctx, __ret);
                        TailJump(ctx, __lrBefore, uiLR_45b);
                    }
                }

                // Thumb state after the return follows bit 0 of the popped address, not of R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((__ret & 1u) << 5), 0xFF);
                return;
            // Reached from the R1-zero branch or by a resume: R4 becomes 2<<8 = 0x200, R3 the mask
            // 0xFFFFFCFF, and R2 the index starting at 0.
            L_2058B64:;
                Scheduler.Cycles += FetchCycles(33917696u, 4, true);
                ctx.R4 = (uint)((uint)(2u));
                Scheduler.Cycles += ReadWordCycles(33917728u);
                ctx.R3 = (uint)((uint)(4294966527u));
                ctx.R2 = (uint)((uint)(0u));

                // LSL
                {
                    var __r = (uint)(ctx.R4 << (int)((uint)(8u)));
                    ctx.R4 = __r;
                }

            L_2058B6C:;
                // Each pass either continues or returns, so the loop never falls out.
                while (true)
                {
                    Scheduler.Cycles += FetchCycles(33917696u, 9, true);
                    NoteBlock(ctx, 33917706u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 33917706u);
                    }
                    ctx.R1 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R5 + 4u)));
                    ctx.R0 = (uint)((ctx.R2 << 3) & 0xFFFFFFFF);
                    ctx.R6 = global::LibRecomp.ARM9.Loads.Word((uint)((ctx.R1 + ctx.R0)));
                    // The index is incremented before the store, but the store address in R0 was
                    // already computed from the old index.
                    ctx.R2 = (uint)((ctx.R2 + 1u) & 0xFFFFFFFF);
                    ctx.R6 = (uint)((ctx.R6 & ctx.R3) & 0xFFFFFFFF);
                    // Sets bits 8–9 to 2 in each of entries 0–9; this path makes no FUN_02058B24
                    // call.
                    ctx.R6 = (uint)((ctx.R6 | ctx.R4) & 0xFFFFFFFF);
                    global::NTRModern.ARM9.Memory.Write32((uint)((ctx.R1 + ctx.R0)), ctx.R6);

                    // CMP
                    {
                        var __a = (uint)(ctx.R2);
                        var __b = (uint)(10u);
                        var __cmp = __a - __b;
                        ctx.N = (int)__cmp < 0;
                        ctx.Z = __cmp == 0u;
                        ctx.C = __a >= __b;
                        ctx.V = (int)((__a ^ __b) & (__a ^ __cmp)) < 0;
                    }

                    // Signed less-than 10, so entries 0 through 9 are written, ten in all.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += JumpCycles(33917706u, true);
                        continue;
                    }
                    Scheduler.Cycles += 1 + FetchCycles(33917696u, 1, true);

                    // POP
                    {
                        var __sp = (ctx.R13);
                        ctx.R3 = Read32(__sp);
                        ctx.R4 = Read32(__sp + 0x04);
                        ctx.R5 = Read32(__sp + 0x08);
                        ctx.R6 = Read32(__sp + 0x0C);
                        ctx.R7 = Read32(__sp + 0x10);
                        __ret = Read32(__sp + 0x14);
                        Scheduler.Cycles -= SequentialSaving(__sp, 6, false);
                        ctx.R13 = __sp + 24u;

                        Scheduler.Cycles += JumpCycles((uint)(__ret), ((__ret & 1) != 0));
                        if ((__ret & ~1u) != uiLR_45b)
                        {
                            // Here 33917698 is tested before the switch instead of inside it; the
                            // outcome matches the first return sequence.
                            if ((__ret & ~1u) == 33917698u) goto L_2058B64;
                            switch (__ret & ~0x1u)
                            {
                                case 33917634u: goto L_2058B02;
                                case 33917668u: goto L_2058B3C;
                                case 33917706u: goto L_2058B6C;
                            }
                            // Unlabelled targets inside 33917622 to 33917731 throw, here reported
                            // against 33917724.
                            if (((__ret & ~1u) - (ulong)(33917622u)) < 110ul) throw JumpError("FUN_02058AB4", 33917724u, __ret);
                            var __lrBefore = ctx.R14;
                            IndirectJump(ctx, __ret);
                            TailJump(ctx, __lrBefore, uiLR_45b);
                        }
                    }

                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((__ret & 1u) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Replaces bits 10–11 of the halfword at R0+4 with R1 shifted left by 10 and keeps the
            /// other bits. For example, with R1 = 1 and an old halfword of 0x0C05, the mask
            /// 0xFFFFF3FF leaves 0x0005 and the OR gives 0x0405.
            /// </summary>
            public static void FUN_02058B24(RecompContext ctx)
            {
                NoteEntry(33917732u);
                uint uiLR_45b = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles(33917728u, 7, true);
                NoteBlock(ctx, 33917732u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33917732u);
                }
                ctx.R3 = (uint)(global::LibRecomp.ARM9.Loads.Halfword((uint)(ctx.R0 + 4u)));
                Scheduler.Cycles += ReadWordCycles(33917748u);
                // 0xFFFFF3FF is the mask that clears bits 10 and 11.
                ctx.R2 = (uint)((uint)(4294964223u));

                // LSL
                {
                    var __r = (uint)(ctx.R1 << (int)((uint)(10u)));
                    // LSLS by 10 moves the last bit shifted out, the old bit 22 of R1, into C.
                    ctx.C = (ctx.R1 & 0x400000u) != 0u;
                    ctx.R1 = __r;
                }

                ctx.R2 = (uint)((ctx.R2 & ctx.R3) & 0xFFFFFFFF);

                // ORR
                {
                    var __r = (ctx.R1 | ctx.R2);
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                    ctx.R1 = __r;
                }

                // Only the low 16 bits are written, so R1 values above 63 lose their high bits;
                // values 4 to 63 also change bits 12 to 15.
                global::NTRModern.ARM9.Memory.Write16(ctx.R0 + 4u, (ushort)(ctx.R1));
                var bxTo_33917736u = ctx.R14;
                Scheduler.Cycles += JumpCycles(bxTo_33917736u, ((bxTo_33917736u & 1) != 0));
                if ((bxTo_33917736u & ~1u) != uiLR_45b)
                {
                    // Targets from 33917734 to 33917751 are internal and throw.
                    if (((bxTo_33917736u & ~1u) - (ulong)(33917734u)) < 18ul) throw JumpError("FUN_02058B24", 33917744u, bxTo_33917736u);
                    var lr_before = ctx.R14;
                    IndirectJump(ctx, bxTo_33917736u);
                    TailJump(ctx, lr_before, uiLR_45b);
                }
                // As in the other routines, bit 0 of R14 decides whether execution returns in
                // Thumb or ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
