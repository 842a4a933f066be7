/*
 * Runs a Thumb routine against the emulated ARM9 state in ctx. It saves R4–R7 and LR and opens a
 * 28-byte stack frame. It then chains calls to FUN_020A532C, FUN_02032D04 and FUN_020BDC98, and
 * two lookups must both return nonzero before it goes on. It copies a 12-byte record into the
 * frame, moves the record's first and third words up or down by 2867 according to a selector from
 * FUN_02032D04, and passes the record to FUN_020BF1B8. It then calls FUN_020BF3BC and, while that
 * does not return 4, runs FUN_020BDCB4 and FUN_020249A8 and tries again; the normal exit sets R0
 * to 0, and every step charges emulated cycles to the shared Scheduler.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in ctx.R0 and reports through ctx.R0. All guest state lives in
            /// ctx and in the shared Memory and Scheduler, so nothing is returned in C# terms.
            /// </summary>
            public static void FUN_0203781C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33781788u);
                // 4294967294 is ~1, so this keeps the caller's LR with the Thumb bit cleared. It
                // is captured before any call overwrites R14, and the epilogue compares the popped
                // return address against it.
                uint returnAddress = ctx.R14 & 4294967294u;
                // With a pending resume, each TakePendingResume probe checks one address of this
                // routine: either a call-return site (33781798 leads to L0) or a branch target
                // (33781908 leads to L7). The first probe that matches jumps straight to its
                // label, skipping the prologue and every step before that label.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781798u))
                    {
                        goto L0;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781816u))
                    {
                        goto L1;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781832u))
                    {
                        goto L2;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781844u))
                    {
                        goto L3;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781856u))
                    {
                        goto L4;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781870u))
                    {
                        goto L5;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781894u))
                    {
                        goto L6;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781908u))
                    {
                        goto L7;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781916u))
                    {
                        goto L8;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781928u))
                    {
                        goto L9;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781934u))
                    {
                        goto L10;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781936u))
                    {
                        goto L11;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781950u))
                    {
                        goto L12;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781962u))
                    {
                        goto L13;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781964u))
                    {
                        goto L14;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781974u))
                    {
                        goto L15;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781990u))
                    {
                        goto L16;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33781998u))
                    {
                        goto L17;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33782002u))
                    {
                        goto L18;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33782008u))
                    {
                        goto L19;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33782012u))
                    {
                        goto L20;
                    }
                }
                // Charges fetch cycles for the prologue in two spans. NoteBlock then runs, and
                // HandleEvents services the scheduler whenever Cycles has reached NextEvent, all
                // before any guest register or memory changes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781760u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33781792u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33781788u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33781788u);
                }
                // Pushes R4, R5, R6, R7 and LR as five words at SP-20 up to SP-4, with the lowest
                // register at the lowest address. For example, with SP = 1000 the words land at
                // 980, 984, 988, 992 and 996, and SP ends at 980.
                uint t0 = ctx.R13;
                uint t1 = t0 - 20u;
                NTRModern.ARM9.Memory.Write32(t1, ctx.R4);
                NTRModern.ARM9.Memory.Write32(t1 + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(t1 + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(t1 + 12u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(t1 + 16u, ctx.R14);
                // A five-word burst costs less than five separate writes, so the amount
                // SequentialSaving returns is taken back off Cycles.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t1, 5, true);
                ctx.R13 = t0 - 20u;
                // Reserves a 28-byte local frame (980 becomes 952 in the example). It holds words
                // at SP+0, SP+4, SP+8 and SP+12, plus a 12-byte record at SP+16 through SP+27.
                ctx.R13 = ctx.R13 - 28u;
                // Copies R0 into R4 by adding 0, so the flags follow the value. Adding 0 can
                // neither carry nor overflow, so C and V come out false. The code relies on R4
                // surviving the following calls, since R4 is callee-saved under the ARM calling
                // convention.
                uint t0_2 = ctx.R0;
                uint t1_2 = 0u;
                uint t2 = t0_2 + t1_2;
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                ctx.C = t2 < t0_2;
                ctx.V = (int)((t0_2 ^ t2) & (t1_2 ^ t2)) < 0;
                ctx.R4 = t2;
                // Each call here uses the same pattern. It charges the branch, then sets LR to the
                // return site plus 1, where bit 0 marks Thumb (33781798 + 1 = 33781799). It
                // records the site with PushActiveCall, makes the call and pops the site. If the
                // runtime is then unwinding and TryResumeAt does not take this site, the method
                // returns at once without running its epilogue.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33781799u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781798u);
                Funcs.FUN_020A532C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781798u))
                {
                    return;
                }
                L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781792u, 9, true);
                ctx.R7 = ctx.R13;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint t1_4 = ctx.R7;
                uint t2_2 = 0u;
                uint t0_3 = t1_4 + t2_2;
                ctx.C = t0_3 < t1_4;
                ctx.V = (int)((t1_4 ^ t0_3) & (t2_2 ^ t0_3)) < 0;
                ctx.R0 = t0_3;
                uint t2_4 = 0u;
                ctx.N = (int)t2_4 < 0;
                ctx.Z = t2_4 == 0u;
                ctx.R1 = t2_4;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33781817u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781816u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781816u))
                {
                    return;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781792u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33781824u, 4, true);
                ctx.R0 = ctx.R0 << 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782020u);
                // R6 keeps the fixed address 35242192 so the second lookup at L4 can reuse it. R0
                // gets the word stored there plus 16.
                ctx.R6 = 35242192u;
                ctx.R2 = ctx.R0 >> 16;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782024u);
                ctx.R1 = 4100u;
                uint t0_5 = ctx.R0;
                uint t1_5 = 16u;
                uint t2_5 = t0_5 + t1_5;
                ctx.N = (int)t2_5 < 0;
                ctx.Z = t2_5 == 0u;
                ctx.C = t2_5 < t0_5;
                ctx.V = (int)((t0_5 ^ t2_5) & (t1_5 ^ t2_5)) < 0;
                ctx.R0 = t2_5;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331800u, true);
                ctx.R14 = 33781833u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781832u);
                Funcs.FUN_020BDC98(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781832u))
                {
                    return;
                }
                L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781824u, 2, true);
                uint t0_6 = ctx.R0;
                uint t1_6 = 0u;
                uint t2_7 = t0_6 + t1_6;
                ctx.Z = t2_7 == 0u;
                ctx.C = t2_7 < t0_6;
                ctx.V = (int)((t0_6 ^ t2_7) & (t1_6 ^ t2_7)) < 0;
                ctx.R4 = t2_7;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33782012u, true);
                    goto L20;
                }
                // With a nonzero first result, FUN_02032D04 is asked again with 2 here and with 1
                // at L3. The low half-words of those two answers become R2 and R1 of the second
                // lookup.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781824u, 4, true);
                uint t1_7 = ctx.R7;
                uint t2_8 = 0u;
                uint t0_7 = t1_7 + t2_8;
                ctx.C = t0_7 < t1_7;
                ctx.V = (int)((t1_7 ^ t0_7) & (t2_8 ^ t0_7)) < 0;
                ctx.R0 = t0_7;
                uint t2_10 = 2u;
                ctx.N = (int)t2_10 < 0;
                ctx.Z = t2_10 == 0u;
                ctx.R1 = t2_10;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33781845u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781844u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781844u))
                {
                    return;
                }
                L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781824u, 6, true);
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                uint t1_9 = ctx.R7;
                uint t2_11 = 0u;
                uint t0_8 = t1_9 + t2_11;
                ctx.C = t0_8 < t1_9;
                ctx.V = (int)((t1_9 ^ t0_8) & (t2_11 ^ t0_8)) < 0;
                ctx.R0 = t0_8;
                uint t2_12 = 1u;
                ctx.N = (int)t2_12 < 0;
                ctx.Z = t2_12 == 0u;
                ctx.R1 = t2_12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33781857u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781856u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781856u))
                {
                    return;
                }
                L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781856u, 7, true);
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                ctx.R2 = ctx.R5;
                uint t0_9 = ctx.R0;
                uint t1_10 = 16u;
                uint t2_13 = t0_9 + t1_10;
                ctx.N = (int)t2_13 < 0;
                ctx.Z = t2_13 == 0u;
                ctx.C = t2_13 < t0_9;
                ctx.V = (int)((t0_9 ^ t2_13) & (t1_10 ^ t2_13)) < 0;
                ctx.R0 = t2_13;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331800u, true);
                ctx.R14 = 33781871u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781870u);
                Funcs.FUN_020BDC98(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781870u))
                {
                    return;
                }
                L5:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781856u, 2, true);
                uint t0_10 = ctx.R0;
                uint t1_11 = 0u;
                uint t2_14 = t0_10 - t1_11;
                ctx.Z = t2_14 == 0u;
                ctx.C = t0_10 >= t1_11;
                ctx.V = (int)((t0_10 ^ t1_11) & (t0_10 ^ t2_14)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33782012u, true);
                    goto L20;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33781856u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 3, true);
                // Copies 12 bytes from the address held at R0+44 into the frame at SP+16. The
                // first two words go as a paired load and store, each charged with its own
                // sequential saving, and the third word is copied singly, so SP+16, SP+20 and
                // SP+24 mirror the source.
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44u);
                ctx.R2 = ctx.R13 + 16u;
                uint t2_15 = ctx.R3;
                uint t3 = t2_15;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(t3);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(t3 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t3, 2, false);
                ctx.R3 = t2_15 + 8u;
                uint t2_16 = ctx.R2;
                uint t3_2 = t2_16;
                NTRModern.ARM9.Memory.Write32(t3_2, ctx.R0);
                NTRModern.ARM9.Memory.Write32(t3_2 + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t3_2, 2, true);
                ctx.R2 = t2_16 + 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                // Asks FUN_02032D04 for selector 3 on the frame. Its answer in R0 drives all of
                // the adjustments below.
                ctx.R1 = 3u;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
                uint t1_12 = ctx.R7;
                uint t2_17 = 0u;
                uint t3_3 = t1_12 + t2_17;
                ctx.N = (int)t3_3 < 0;
                ctx.Z = t3_3 == 0u;
                ctx.C = t3_3 < t1_12;
                ctx.V = (int)((t1_12 ^ t3_3) & (t2_17 ^ t3_3)) < 0;
                ctx.R0 = t3_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33781895u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781894u);
                Funcs.FUN_02032D04(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781894u))
                {
                    return;
                }
                L6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 3, true);
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40u);
                uint t0_11 = ctx.R0 - 1u;
                ctx.Z = t0_11 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781908u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 2, true);
                    uint t0_12 = ctx.R0 - 4u;
                    ctx.Z = t0_12 == 0u;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781908u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 2, true);
                        uint t0_13 = ctx.R0 - 7u;
                        ctx.Z = t0_13 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781916u, true);
                            goto L8;
                        }
                    }
                }
                L7:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 4, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782028u);
                ctx.R1 = 2867u;
                ctx.R1 = ctx.R2 - ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781934u, true);
                goto L10;
                L8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781888u, 2, true);
                uint t0_14 = ctx.R0 - 3u;
                ctx.Z = t0_14 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781928u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 2, true);
                    uint t0_15 = ctx.R0 - 6u;
                    ctx.Z = t0_15 == 0u;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781928u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 2, true);
                        uint t0_16 = ctx.R0 - 9u;
                        ctx.Z = t0_16 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781936u, true);
                            goto L11;
                        }
                    }
                }
                L9:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 3, true);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782028u);
                ctx.R1 = 2867u;
                ctx.R1 = ctx.R2 + ctx.R1;
                L10:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
                L11:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 3, true);
                ctx.R1 = ctx.R0 - 1u;
                uint t1_20 = ctx.R1;
                uint t2_20 = 2u;
                uint t0_17 = t1_20 - t2_20;
                ctx.Z = t0_17 == 0u;
                ctx.C = t1_20 >= t2_20;
                // C set and Z clear means unsigned higher, so this branch is taken when the
                // adjusted value is above 2.
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781950u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 4, true);
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782028u);
                    ctx.R0 = 2867u;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781962u, true);
                    goto L13;
                }
                L12:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781920u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33781952u, 2, true);
                ctx.R0 = ctx.R0 - 7u;
                uint t1_21 = ctx.R0;
                uint t2_24 = 2u;
                uint t0_18 = t1_21 - t2_24;
                ctx.Z = t0_18 == 0u;
                ctx.C = t1_21 >= t2_24;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781964u, true);
                    goto L14;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781952u, 3, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782028u);
                ctx.R0 = 2867u;
                ctx.R0 = ctx.R1 - ctx.R0;
                L13:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781952u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                L14:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781952u, 5, true);
                uint t0_19 = ctx.R4;
                uint t1_25 = 0u;
                uint t2_25 = t0_19 + t1_25;
                ctx.C = t2_25 < t0_19;
                ctx.V = (int)((t0_19 ^ t2_25) & (t1_25 ^ t2_25)) < 0;
                ctx.R0 = t2_25;
                ctx.R1 = ctx.R13 + 16u;
                uint t2_27 = 0u;
                ctx.N = (int)t2_27 < 0;
                ctx.Z = t2_27 == 0u;
                ctx.R2 = t2_27;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34337208u, true);
                ctx.R14 = 33781975u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781974u);
                Funcs.FUN_020BF1B8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781974u))
                {
                    return;
                }
                L15:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781952u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 3, true);
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 8;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R1);
                ctx.R0 = 16u;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33782020u);
                ctx.R5 = 35242192u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33782002u, true);
                goto L18;
                L16:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33781990u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33781990u);
                }
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                uint t0_21 = ctx.R0;
                uint t1_27 = 16u;
                uint t2_29 = t0_21 + t1_27;
                ctx.N = (int)t2_29 < 0;
                ctx.Z = t2_29 == 0u;
                ctx.C = t2_29 < t0_21;
                ctx.V = (int)((t0_21 ^ t2_29) & (t1_27 ^ t2_29)) < 0;
                ctx.R0 = t2_29;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34331828u, true);
                ctx.R14 = 33781999u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33781998u);
                Funcs.FUN_020BDCB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33781998u))
                {
                    return;
                }
                L17:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
                ctx.R14 = 33782003u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33782002u);
                Funcs.FUN_020249A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33782002u))
                {
                    return;
                }
                L18:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 3, true);
                uint t1_29 = ctx.R4;
                uint t2_30 = 0u;
                uint t0_22 = t1_29 + t2_30;
                ctx.N = (int)t0_22 < 0;
                ctx.Z = t0_22 == 0u;
                ctx.C = t0_22 < t1_29;
                ctx.V = (int)((t1_29 ^ t0_22) & (t2_30 ^ t0_22)) < 0;
                ctx.R0 = t0_22;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34337724u, true);
                ctx.R14 = 33782009u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33782008u);
                Funcs.FUN_020BF3BC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33782008u))
                {
                    return;
                }
                L19:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 2, true);
                uint t0_23 = ctx.R0;
                uint t1_31 = 4u;
                uint t2_32 = t0_23 - t1_31;
                ctx.Z = t2_32 == 0u;
                ctx.C = t0_23 >= t1_31;
                ctx.V = (int)((t0_23 ^ t1_31) & (t0_23 ^ t2_32)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33781990u, true);
                    goto L16;
                }
                L20:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33781984u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33782016u, 1, true);
                uint t0_24 = 0u;
                ctx.N = (int)t0_24 < 0;
                ctx.Z = t0_24 == 0u;
                ctx.R0 = t0_24;
                ctx.R13 = ctx.R13 + 28u;
                uint t5 = ctx.R13;
                uint t11 = t5;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t11);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t11 + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(t11 + 8u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(t11 + 12u);
                uint rawRet = NTRModern.ARM9.Memory.Read32(t11 + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t11, 5, false);
                ctx.R13 = t5 + 20u;
                // The cost of the return branch depends on its target and on whether bit 0 of the
                // target selects Thumb.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rawRet, (rawRet & 1u) != 0u);
                // The usual case is that the popped LR, with bit 0 cleared, equals the address
                // captured on entry, so control goes straight back to the caller.
                if ((rawRet & 4294967294u) == returnAddress)
                {
                    goto returnLabel;
                }
                // Otherwise the popped address is looked up among this routine's own label
                // addresses. Splitting at 33781936 and 33781964 keeps each switch small, and a
                // match continues at that label with the registers as they now stand.
                uint t0_25 = rawRet & 4294967294u;
                if (t0_25 <= 33781936u)
                {
                    if (t0_25 <= 33781916u)
                    {
                        switch (t0_25)
                        {
                            case 33781908: goto L7;
                            case 33781916: goto L8;
                            default: break;
                        }
                    }
                    else
                    {
                        switch (t0_25)
                        {
                            case 33781928: goto L9;
                            case 33781934: goto L10;
                            case 33781936: goto L11;
                            default: break;
                        }
                    }
                }
                else if (t0_25 <= 33781964u)
                {
                    switch (t0_25)
                    {
                        case 33781950: goto L12;
                        case 33781962: goto L13;
                        case 33781964: goto L14;
                        default: break;
                    }
                }
                else
                {
                    switch (t0_25)
                    {
                        case 33781990: goto L16;
                        case 33782002: goto L18;
                        default: break;
                    }
                }
                if (t0_25 == 33782012u)
                {
                    goto L20;
                }
                // Unsigned subtraction makes any address below 33781790 wrap to a huge value, so
                // only the 242-byte window starting at 33781790 passes this test. An address
                // inside that window that matched no label throws JumpError; for example, 33781800
                // - 33781790 = 10, which is under 242, so it throws.
                if ((rawRet & 4294967294u) - 33781790u < 242u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203781C", 33782016u, rawRet);
                }
                // Any other target goes through IndirectJump. TailJump then receives the LR as it
                // stood before that jump, together with the entry return address.
                uint tmpLR = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, rawRet);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmpLR, returnAddress);
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address,
                // as a BX to that address would do.
                returnLabel:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (rawRet & 1u) << 5, 0xff);
            }
        }
    }
}
