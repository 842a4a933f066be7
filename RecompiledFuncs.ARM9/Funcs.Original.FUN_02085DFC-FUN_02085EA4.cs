/*
 * Two emulated ARM9 Thumb routines that run against RecompContext registers, emulated memory and
 * Scheduler.Cycles. FUN_02085EA4 walks a three-byte list at 35256324, skips entries equal to -1,
 * and passes each other value in R0 to FUN_02085DFC. It stops at the first nonzero result and
 * returns it, or returns 0 once all three entries are done. FUN_02085DFC treats R0 as an index
 * into 598-byte records at 35265420 and checks three slots in order to pick a result code from 0
 * to 6. Both routines save registers on the emulated stack at entry and restore them in one
 * epilogue, which returns to the caller's R14 or hands other targets to Recomp. After an unwind, a
 * pending resume lets either routine re-enter at a call site or a branch target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable IDE0060

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Uses R0 as a record index and returns in R0: 1 if the byte at +26 is at least 100;
            /// else 5 if the halfword at +40 is 0; else 2 if the byte at +46 is at least 100; else
            /// 6 if the halfword at +60 is 0; else 3 if the byte at +66 is at least 100; else 0 or
            /// 4, from the sign of FUN_02076A18(record, 3). Results 1, 2 and 3 first run
            /// FUN_0203C8C0, FUN_020750A0 and FUN_02025A28 on a 16-byte stack buffer. R4 is
            /// restored; R1 and R2 are not.
            /// </summary>
            public static void FUN_02085DFC(RecompContext ctx)
            {
                // The entry is noted under the routine's own start address, the same value its
                // callers use as the call target.
                Recomp.NoteEntry(34102780u);
                // Bit 0 of R14 only marks Thumb state, so it is cleared here for comparison with
                // the popped return address in the epilogue. For example, a caller that sets R14
                // to 34102969 gives 34102968.
                uint returnAddress = (ctx.R14 & 4294967294u);
                // Each resume address is either the address of a call instruction, so the matching
                // label follows that call (34102808 leads to L0), or a branch target (34102826 is
                // L3). If none matches, execution starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34102808u))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34102814u))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34102822u))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34102826u))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34102850u))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34102856u))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34102864u))
                    {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(34102868u))
                    {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(34102872u))
                    {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(34102896u))
                    {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(34102902u))
                    {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(34102910u))
                    {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(34102914u))
                    {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(34102918u))
                    {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(34102926u))
                    {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume(34102934u))
                    {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume(34102936u))
                    {
                        goto L16;
                    }
                }
                // The entry block's fetch cost is added before the event check, so HandleEvents
                // sees a cycle count that includes this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(34102752u, 2, true) + CPUTiming.FetchCycles(34102784u, 7, true);
                Recomp.NoteBlock(ctx, 34102780u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34102780u);
                }
                // Pushes R4 and R14: R4 at SP-8 and R14 at SP-4. The pair counts as one sequential
                // store, so the saving is subtracted from the cycle total.
                uint v4 = ctx.R13;
                uint v5 = (v4 - 8u);
                Memory.Write32(v5, ctx.R4);
                Memory.Write32((v5 + 4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v5, 2, true);
                // SP drops 8 for the saved pair and then 48 more for three 16-byte buffers at
                // SP+32, SP+16 and SP+0, one for each slot path.
                ctx.R13 = v4 - 8u;
                ctx.R13 = ctx.R13 - 48u;
                // Each constant comes from a literal pool and is charged as a word read at its
                // pool address: 598 from 34102940 and the table base from 34102944.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34102940u);
                ctx.R1 = 598u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34102944u);
                ctx.R2 = 35265420u;
                // The record address is base + index * 598, with uint wraparound. Example: R0 = 2
                // gives 1196, so R2 = 35265420 + 1196 = 35266616. R2 keeps this address for all
                // later slot checks.
                uint v7 = (ctx.R0 * ctx.R1);
                ctx.R1 = v7;
                ctx.R2 = ctx.R2 + ctx.R1;
                // The byte is read unsigned, so it ranges from 0 to 255. Values 0 to 99 move on to
                // the second slot; 100 and above take the first slot's call path.
                ctx.R0 = Memory.Read8((ctx.R2 + 26u));
                uint v8 = ctx.R0;
                uint v9 = 100u;
                // After a compare, C set means unsigned greater-or-equal, so C clear branches when
                // the byte is below 100.
                ctx.C = v8 >= v9;
                if ((!ctx.C))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102826u, true);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102784u, 5, true);
                // The halfword at +20 becomes the second argument. The first argument is the
                // buffer at SP+32, and the halfword is not checked for zero on this path.
                ctx.R1 = Loads.Halfword((ctx.R2 + 20u));
                // R4 keeps the buffer address across the call so it can be passed again to
                // FUN_020750A0. Under the ARM calling convention R4 is callee-saved.
                ctx.R4 = ctx.R13 + 32u;
                uint v12 = ctx.R4;
                uint v13 = 0u;
                // Emulates a flag-setting add of zero, which amounts to a move. Because the value
                // is unchanged, C and V always come out false and only N and Z depend on R4.
                uint v14 = (v12 + v13);
                ctx.N = ((int)v14 < 0);
                ctx.Z = (v14 == 0u);
                ctx.C = (v14 < v12);
                ctx.V = (int)(((v12 ^ v14) & (v13 ^ v14))) < 0;
                ctx.R0 = v14;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                // R14 is set to the call-site address plus 1, so the callee returns in Thumb state
                // and its epilogue matches this address.
                ctx.R14 = 34102809u;
                // The active-call stack records this call site for as long as the callee runs.
                Recomp.PushActiveCall(34102808u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress and this call site is not the resume
                // target, return at once so the unwind keeps climbing the C# stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102808u))
                {
                    return;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102784u, 3, true);
                uint v17 = ctx.R4;
                uint v18 = 0u;
                uint v19 = (v17 + v18);
                ctx.N = ((int)v19 < 0);
                ctx.Z = (v19 == 0u);
                ctx.C = (v19 < v17);
                ctx.V = (int)(((v17 ^ v19) & (v18 ^ v19))) < 0;
                ctx.R0 = v19;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34102815u;
                Recomp.PushActiveCall(34102814u);
                // The same buffer, still in R4, is passed to FUN_020750A0.
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102814u))
                {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102784u, 1, true) + CPUTiming.FetchCycles(34102816u, 3, true);
                // The previous result moves to R1, and R0 is set to 10 for FUN_02025A28. N and Z
                // come only from the move of 10, while C and V come from the add of zero and so
                // are false.
                uint v22 = ctx.R0;
                uint v23 = 0u;
                uint v24 = (v22 + v23);
                ctx.C = (v24 < v22);
                ctx.V = (int)(((v22 ^ v24) & (v23 ^ v24))) < 0;
                ctx.R1 = v24;
                uint v26 = 10u;
                ctx.N = ((int)v26 < 0);
                ctx.Z = (v26 == 0u);
                ctx.R0 = v26;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 34102823u;
                Recomp.PushActiveCall(34102822u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102822u))
                {
                    return;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102816u, 2, true);
                // Result 1 means the first slot's byte was at least 100.
                uint v29 = 1u;
                ctx.N = ((int)v29 < 0);
                ctx.Z = (v29 == 0u);
                ctx.R0 = v29;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            // Second slot: a zero halfword at +40 gives result 5 without the byte at +46 being
            // read.
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102816u, 3, true);
                ctx.R1 = Loads.Halfword((ctx.R2 + 40u));
                uint v32 = ctx.R1;
                uint v33 = 0u;
                uint v34 = (v32 - v33);
                ctx.Z = (v34 == 0u);
                ctx.C = (v32 >= v33);
                ctx.V = (int)(((v32 ^ v33) & (v32 ^ v34))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102868u, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102816u, 5, true);
                // The byte at +46 (26 + 20) is checked the same way as the first slot's byte at
                // +26. The slots are spaced 20 bytes apart.
                ctx.R0 = ctx.R2;
                ctx.R0 = ctx.R0 + 46u;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint v35 = ctx.R0;
                uint v36 = 100u;
                ctx.C = v35 >= v36;
                if ((!ctx.C))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102872u, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102816u, 3, true) + CPUTiming.FetchCycles(34102848u, 1, true);
                // The second slot uses the middle buffer at SP+16, and R4 again carries it across
                // both calls.
                ctx.R4 = ctx.R13 + 16u;
                uint v39 = ctx.R4;
                uint v40 = 0u;
                uint v41 = (v39 + v40);
                ctx.N = ((int)v41 < 0);
                ctx.Z = (v41 == 0u);
                ctx.C = (v41 < v39);
                ctx.V = (int)(((v39 ^ v41) & (v40 ^ v41))) < 0;
                ctx.R0 = v41;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 34102851u;
                Recomp.PushActiveCall(34102850u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102850u))
                {
                    return;
                }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 3, true);
                uint v44 = ctx.R4;
                uint v45 = 0u;
                uint v46 = (v44 + v45);
                ctx.N = ((int)v46 < 0);
                ctx.Z = (v46 == 0u);
                ctx.C = (v46 < v44);
                ctx.V = (int)(((v44 ^ v46) & (v45 ^ v46))) < 0;
                ctx.R0 = v46;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34102857u;
                Recomp.PushActiveCall(34102856u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102856u))
                {
                    return;
                }
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 4, true);
                uint v49 = ctx.R0;
                uint v50 = 0u;
                uint v51 = (v49 + v50);
                ctx.C = (v51 < v49);
                ctx.V = (int)(((v49 ^ v51) & (v50 ^ v51))) < 0;
                ctx.R1 = v51;
                uint v53 = 10u;
                ctx.N = ((int)v53 < 0);
                ctx.Z = (v53 == 0u);
                ctx.R0 = v53;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 34102865u;
                Recomp.PushActiveCall(34102864u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102864u))
                {
                    return;
                }
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 2, true);
                // Result 2 means the second slot's byte was at least 100.
                uint v56 = 2u;
                ctx.N = ((int)v56 < 0);
                ctx.Z = (v56 == 0u);
                ctx.R0 = v56;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 2, true);
                // Result 5 means the first byte was below 100 and the halfword at +40 was zero.
                uint v57 = 5u;
                ctx.N = ((int)v57 < 0);
                ctx.Z = (v57 == 0u);
                ctx.R0 = v57;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 3, true);
                // Third slot: a zero halfword at +60 gives result 6. Unlike the first slot, the
                // later slots test their halfword before their byte.
                ctx.R1 = Loads.Halfword((ctx.R2 + 60u));
                uint v58 = ctx.R1;
                uint v59 = 0u;
                uint v60 = (v58 - v59);
                ctx.Z = (v60 == 0u);
                ctx.C = (v58 >= v59);
                ctx.V = (int)(((v58 ^ v59) & (v58 ^ v60))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102914u, true);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102848u, 1, true) + CPUTiming.FetchCycles(34102880u, 4, true);
                ctx.R0 = ctx.R2;
                // The byte at +66 uses the same unsigned test against 100.
                ctx.R0 = ctx.R0 + 66u;
                ctx.R0 = Memory.Read8(ctx.R0);
                uint v61 = ctx.R0;
                uint v62 = 100u;
                ctx.C = v61 >= v62;
                if ((!ctx.C))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102918u, true);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102880u, 4, true);
                // The third slot uses the lowest buffer, at SP itself.
                ctx.R4 = ctx.R13;
                uint v64 = ctx.R4;
                uint v65 = 0u;
                uint v66 = (v64 + v65);
                ctx.N = ((int)v66 < 0);
                ctx.Z = (v66 == 0u);
                ctx.C = (v66 < v64);
                ctx.V = (int)(((v64 ^ v66) & (v65 ^ v66))) < 0;
                ctx.R0 = v66;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 34102897u;
                Recomp.PushActiveCall(34102896u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102896u))
                {
                    return;
                }
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102880u, 3, true);
                uint v69 = ctx.R4;
                uint v70 = 0u;
                uint v71 = (v69 + v70);
                ctx.N = ((int)v71 < 0);
                ctx.Z = (v71 == 0u);
                ctx.C = (v71 < v69);
                ctx.V = (int)(((v69 ^ v71) & (v70 ^ v71))) < 0;
                ctx.R0 = v71;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34102903u;
                Recomp.PushActiveCall(34102902u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102902u))
                {
                    return;
                }
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102880u, 4, true);
                uint v74 = ctx.R0;
                uint v75 = 0u;
                uint v76 = (v74 + v75);
                ctx.C = (v76 < v74);
                ctx.V = (int)(((v74 ^ v76) & (v75 ^ v76))) < 0;
                ctx.R1 = v76;
                uint v78 = 10u;
                ctx.N = ((int)v78 < 0);
                ctx.Z = (v78 == 0u);
                ctx.R0 = v78;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, true);
                ctx.R14 = 34102911u;
                Recomp.PushActiveCall(34102910u);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102910u))
                {
                    return;
                }
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102880u, 1, true) + CPUTiming.FetchCycles(34102912u, 1, true);
                // Result 3 means the third slot's byte was at least 100.
                uint v81 = 3u;
                ctx.N = ((int)v81 < 0);
                ctx.Z = (v81 == 0u);
                ctx.R0 = v81;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102912u, 2, true);
                // Result 6 means the bytes at +26 and +46 were below 100, the halfword at +40 was
                // nonzero and the halfword at +60 was zero.
                uint v82 = 6u;
                ctx.N = ((int)v82 < 0);
                ctx.Z = (v82 == 0u);
                ctx.R0 = v82;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102912u, 4, true);
                // With every byte below 100, FUN_02076A18 gets the record address in R0 and the
                // constant 3 in R1.
                uint v83 = ctx.R2;
                uint v84 = 0u;
                uint v85 = (v83 + v84);
                ctx.C = (v85 < v83);
                ctx.V = (int)(((v83 ^ v85) & (v84 ^ v85))) < 0;
                ctx.R0 = v85;
                uint v87 = 3u;
                ctx.N = ((int)v87 < 0);
                ctx.Z = (v87 == 0u);
                ctx.R1 = v87;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040344u, true);
                ctx.R14 = 34102927u;
                Recomp.PushActiveCall(34102926u);
                Funcs.FUN_02076A18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102926u))
                {
                    return;
                }
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102912u, 2, true);
                uint v90 = ctx.R0;
                uint v91 = 0u;
                uint v92 = (v90 - v91);
                ctx.N = ((int)v92 < 0);
                ctx.C = (v90 >= v91);
                ctx.V = (int)(((v90 ^ v91) & (v90 ^ v92))) < 0;
                // After subtracting zero, N equal to V means signed greater-or-equal. Z is not
                // updated here, and the test does not need it. Example: a return value of
                // 0xFFFFFFFF gives N true and V false, so the result is 4; a return value of 0 or
                // 7 gives 0.
                if ((ctx.N == ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102934u, true);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102912u, 2, true);
                // A negative return from FUN_02076A18 becomes result 4.
                uint v94 = 4u;
                ctx.N = ((int)v94 < 0);
                ctx.Z = (v94 == 0u);
                ctx.R0 = v94;
                Scheduler.Cycles += CPUTiming.JumpCycles(34102936u, true);
                goto L16;
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102912u, 1, true);
                // A non-negative return from FUN_02076A18 becomes result 0. Every path leaves its
                // result in R0 before reaching the epilogue.
                uint v97 = 0u;
                ctx.N = ((int)v97 < 0);
                ctx.Z = (v97 == 0u);
                ctx.R0 = v97;
                uint v100;
            L16:
                do
                {
                    // The shared epilogue releases the 48-byte frame and pops R4 and the return
                    // address. The extra cycle is added on top of the fetch cost.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34102912u, 2, true);
                    ctx.R13 = ctx.R13 + 48u;
                    uint v98 = ctx.R13;
                    uint v99 = v98;
                    ctx.R4 = Memory.Read32(v99);
                    v100 = Memory.Read32((v99 + 4u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v99, 2, false);
                    ctx.R13 = v98 + 8u;
                    // Bit 0 of the popped address decides whether the jump is charged as a Thumb
                    // or an ARM jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(v100, (v100 & 1u) != 0u);
                    // This is the normal return: the popped address, with bit 0 cleared, equals
                    // the address the caller passed in R14.
                    if (((v100 & 4294967294u) == returnAddress))
                    {
                        goto L17;
                    }
                    // A popped address that is one of this routine's own labels continues at that
                    // label.
                    switch ((v100 & 4294967294u))
                    {
                        case 34102826u:
                            goto L3;
                        case 34102868u:
                            goto L7;
                        case 34102872u:
                            goto L8;
                        case 34102914u:
                            goto L12;
                        case 34102918u:
                            goto L13;
                        case 34102934u:
                            goto L15;
                        case 34102936u:
                            goto L16;
                    }
                }
                while ((((v100 & 4294967294u) == 34102936u) || (((v100 & 4294967294u) == 34102868u) || (((v100 & 4294967294u) == 34102826u) || (((v100 & 4294967294u) == 34102934u) || (((v100 & 4294967294u) == 34102914u) || (((v100 & 4294967294u) == 34102872u) || ((v100 & 4294967294u) == 34102918u))))))));
                // Unsigned range check: 34102782 + 166 = 34102948, so an unmatched target from
                // 34102782 to 34102947 raises JumpError. A target below 34102782, such as the
                // entry 34102780, wraps to a huge value and takes the indirect path instead.
                if (((((v100 & 4294967294u) - 34102782u) < 166u)))
                {
                    throw Recomp.JumpError("FUN_02085DFC", 34102938u, v100);
                }
                else
                {
                    // For any other target, the current R14 is kept before Recomp.IndirectJump
                    // runs the code there. It is then passed to Recomp.TailJump along with the
                    // caller's return address.
                    uint v101 = ctx.R14;
                    Recomp.IndirectJump(ctx, v100);
                    Recomp.TailJump(ctx, v101, returnAddress);
                }
            // Mask 4294967263 clears only CPSR bit 5, the Thumb state bit, which is then set from
            // bit 0 of the return address. The caller therefore resumes in the state its return
            // address encodes.
            L17:
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((v100 & 1u) << 5)), 255);
            }

            /// <summary>
            /// Scans the three bytes at 35256324. For each entry that is not -1, it calls
            /// FUN_02085DFC with the sign-extended byte as the index. It returns the first nonzero
            /// result in R0, or 0 if every call returned 0 or every entry was -1. R4, R5 and R6 are
            /// restored on return.
            /// </summary>
            public static void FUN_02085EA4(RecompContext ctx)
            {
                Recomp.NoteEntry(34102948u);
                // As in FUN_02085DFC, the Thumb bit is cleared so the return address can be
                // compared in the epilogue.
                uint returnAddress = (ctx.R14 & 4294967294u);
                // Resume targets are the loop head L0, the point after the FUN_02085DFC call (L1),
                // the increment (L2), the bound check (L3) and the epilogue (L4).
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34102958u))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34102968u))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34102972u))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34102974u))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34102980u))
                    {
                        goto L4;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 5, true);
                Recomp.NoteBlock(ctx, 34102948u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34102948u);
                }
                // Pushes R4, R5, R6 and R14 as one 16-byte sequential store. The routine has no
                // extra stack frame.
                uint v4 = ctx.R13;
                uint v5 = (v4 - 16u);
                Memory.Write32(v5, ctx.R4);
                Memory.Write32((v5 + 4u), ctx.R5);
                Memory.Write32((v5 + 8u), ctx.R6);
                Memory.Write32((v5 + 12u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v5, 4, true);
                ctx.R13 = v4 - 16u;
                // R5 is the loop index; it starts at 0 and counts up to 3.
                ctx.R5 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34102984u);
                // R4 holds the base of the byte list, which is loaded from the literal pool at
                // 34102984.
                ctx.R4 = 35256324u;
                // 0 - 1 wraps to 0xFFFFFFFF, which equals -1 once a byte is sign-extended. This
                // value marks the list entries that are skipped.
                ctx.R6 = ctx.R5 - 1u;
                // Control enters at the bound check, so the index is tested before the first read.
                Scheduler.Cycles += CPUTiming.JumpCycles(34102974u, true);
                goto L3;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 3, true);
                // The loop head counts as a new block, so pending events are handled once per
                // iteration.
                Recomp.NoteBlock(ctx, 34102958u);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                {
                    Recomp.HandleEvents(ctx, 34102958u);
                }
                // The byte is sign-extended: 0xFF becomes 0xFFFFFFFF and equals R6, while a byte
                // of 5 gives R0 = 5. R0 keeps this value as the index for FUN_02085DFC.
                ctx.R0 = ((uint)(sbyte)Memory.Read8((ctx.R4 + ctx.R5)));
                uint v8 = ctx.R0;
                uint v9 = ctx.R6;
                uint v10 = (v8 - v9);
                ctx.N = ((int)v10 < 0);
                ctx.Z = (v10 == 0u);
                ctx.C = (v8 >= v9);
                ctx.V = (int)(((v8 ^ v9) & (v8 ^ v10))) < 0;
                // An entry of -1 skips the call and goes straight to the increment.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102972u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34102780u, true);
                // The return address 34102968 with the Thumb bit set is what FUN_02085DFC compares
                // against in its epilogue.
                ctx.R14 = 34102969u;
                Recomp.PushActiveCall(34102968u);
                Funcs.FUN_02085DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34102968u))
                {
                    return;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 2, true);
                uint v13 = ctx.R0;
                uint v14 = 0u;
                uint v15 = (v13 - v14);
                ctx.N = ((int)v15 < 0);
                ctx.Z = (v15 == 0u);
                ctx.C = (v13 >= v14);
                ctx.V = (int)(((v13 ^ v14) & (v13 ^ v15))) < 0;
                // A nonzero result ends the scan and goes to the epilogue with R0 unchanged, so
                // the caller sees the code FUN_02085DFC produced.
                if ((!ctx.Z))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102980u, true);
                    goto L4;
                }
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 1, true);
                // The increment is shared by skipped entries and by calls that returned 0.
                ctx.R5 = ctx.R5 + 1u;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34102944u, 1, true) + CPUTiming.FetchCycles(34102976u, 1, true);
                uint v19 = ctx.R5;
                uint v20 = 3u;
                // N not equal to V after the subtraction means signed R5 < 3, so the loop body
                // runs for R5 = 0, 1 and 2.
                uint v21 = (v19 - v20);
                ctx.N = ((int)v21 < 0);
                ctx.C = (v19 >= v20);
                ctx.V = (int)(((v19 ^ v20) & (v19 ^ v21))) < 0;
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34102958u, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34102976u, 1, true);
                // The loop ended without a nonzero result, so 0 is returned.
                uint v22 = 0u;
                ctx.N = ((int)v22 < 0);
                ctx.Z = (v22 == 0u);
                ctx.R0 = v22;
                uint v23;
            L4:
                do
                {
                    // The epilogue pops R4, R5 and R6 and loads the return address into v23. SP
                    // goes back up by 16.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34102976u, 1, true);
                    v20 = ctx.R13;
                    v21 = v20;
                    ctx.R4 = Memory.Read32(v21);
                    ctx.R5 = Memory.Read32((v21 + 4u));
                    ctx.R6 = Memory.Read32((v21 + 8u));
                    v23 = Memory.Read32((v21 + 12u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v21, 4, false);
                    ctx.R13 = v20 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v23, (v23 & 1u) != 0u);
                    // This is the normal return to the caller's R14.
                    if (((v23 & 4294967294u) == returnAddress))
                    {
                        goto L5;
                    }
                    // A popped address inside this routine continues at its label. The default
                    // case handles the epilogue's own address separately.
                    switch ((v23 & 4294967294u))
                    {
                        case 34102958u:
                            goto L0;
                        case 34102972u:
                            goto L2;
                        case 34102974u:
                            goto L3;
                        default:
                            if (((v23 & 4294967294u) == 34102980u))
                            {
                                goto L4;
                            }
                            break;
                    }
                }
                while ((((v23 & 4294967294u) == 34102980u) || (((v23 & 4294967294u) == 34102972u) || (((v23 & 4294967294u) == 34102958u) || ((v23 & 4294967294u) == 34102974u)))));
                // The range is 34102950 up to 34102987, because 34102950 + 38 = 34102988. An
                // unmatched target in that span raises JumpError, and anything else takes the
                // indirect path below.
                if (((((v23 & 4294967294u) - 34102950u) < 38u)))
                {
                    throw Recomp.JumpError("FUN_02085EA4", 34102980u, v23);
                }
                else
                {
                    uint v24 = ctx.R14;
                    Recomp.IndirectJump(ctx, v23);
                    Recomp.TailJump(ctx, v24, returnAddress);
                }
            L5:
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((v23 & 1u) << 5)), 255);
            }
        }
    }
}
