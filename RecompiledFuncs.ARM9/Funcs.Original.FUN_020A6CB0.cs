/*
 * Runs one ARM9 Thumb routine against the register context ctx and charges scheduler cycles for
 * its fetches, loads, stores and branches. It saves R4-R7 and LR, reserves a 20-byte frame, and
 * calls FUN_020B0034 three times with the object in R0 and the word at offset 0x28 plus 0, 1 and 2
 * in R1. The results give it an index R6 and a header pointer R4. When R6 lies between 0 and the
 * count at [R4+0x1c], it fills two 8-byte locals, walks 8-byte elements from the top index down to
 * R6, and returns 0. Otherwise it calls FUN_020A5B64 on the original object. Each call site is
 * also a resume point, so a pending resume or an unwind can re-enter the body after any call.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On entry ctx.R0 holds the object pointer, R13 the stack pointer and R14 the return
            /// address. The result is left in ctx.R0.
            /// </summary>
            public static void FUN_020A6CB0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)0x020a6cb0);
                // The entry return address with the Thumb bit cleared; for example, 0x02001235
                // becomes 0x02001234. The epilogue compares the popped address with it to
                // recognise a plain return to the caller.
                uint uVar1 = ((uint)0xfffffffe) & ctx.R14;
                // Each address here is the return point of a call below. The first one that
                // TakePendingResume accepts jumps straight to its label, skipping the prologue, so
                // execution continues with whatever ctx and the stack already hold.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) { if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cbc)) goto label_0020a6cbc; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cc8)) goto label_0020a6cc8; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cd4)) goto label_0020a6cd4; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6ce4)) goto label_0020a6ce4; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6ce8)) goto label_0020a6ce8; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cea)) goto label_0020a6cea; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cf6)) goto label_0020a6cf6; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6cfa)) goto label_0020a6cfa; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d02)) goto label_0020a6d02; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d1a)) goto label_0020a6d1a; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d20)) goto label_0020a6d20; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d26)) goto label_0020a6d26; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d36)) goto label_0020a6d36; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d38)) goto label_0020a6d38; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d48)) goto label_0020a6d48; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d4e)) goto label_0020a6d4e; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d50)) goto label_0020a6d50; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d5c)) goto label_0020a6d5c; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d5e)) goto label_0020a6d5e; if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)0x020a6d60)) goto label_0020a6d60; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ca0, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)0x020a6cb0);
                // Scheduled events run at block entry once the accumulated cycles reach NextEvent,
                // before the prologue touches memory.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)0x020a6cb0);
                uint uVar2 = ctx.R13;
                // The push of R4-R7 and LR writes five words upward from sp-0x14, lowest register
                // first. The epilogue reads them back in the same order.
                uint uVar3 = uVar2 - 0x14;
                NTRModern.ARM9.Memory.Write32((uint)uVar3, (uint)ctx.R4);
                NTRModern.ARM9.Memory.Write32((uint)uVar3 + 4, (uint)ctx.R5);
                NTRModern.ARM9.Memory.Write32((uint)uVar3 + 8, (uint)ctx.R6);
                NTRModern.ARM9.Memory.Write32((uint)uVar3 + 12, (uint)ctx.R7);
                NTRModern.ARM9.Memory.Write32((uint)uVar3 + 16, (uint)ctx.R14);
                // The five-word burst is charged through the per-access model, and the sequential
                // saving is then refunded.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)uVar3, 5, true);
                ctx.R13 = uVar2 - 0x14;
                // A second 0x14 reserves a 20-byte frame. [sp] keeps the third lookup result, and
                // sp+4 and sp+12 are two 8-byte local slots.
                ctx.R13 = ctx.R13 - 0x14;
                uint uVar4 = ctx.R0;
                uint uVar5 = 0;
                uint uVar6 = uVar4 + uVar5;
                // The flag-setting add of zero copies R0 into R7. Z and N follow the value, and C
                // and V always end false because adding 0 cannot carry or overflow.
                ctx.N = unchecked((int)uVar6 < 0);
                ctx.Z = uVar6 == 0;
                ctx.C = uVar6 < uVar4;
                ctx.V = unchecked(((int)((uVar4 ^ uVar6) & (uVar5 ^ uVar6)))) < 0;
                // R7 keeps the object pointer for the whole body, because every call overwrites R0
                // with its result.
                ctx.R7 = (uint)uVar6;
                {
                    // The first lookup passes the key at [R7+0x28] unchanged.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R7 + 0x28));
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0034, true);
                    // The return address is the resume address 0x020a6cbc with bit 0 set to mark
                    // Thumb state.
                    ctx.R14 = (uint)0x020a6cbd;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6cbc);
                    Funcs.FUN_020B0034(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                // While an unwind is in progress and this call site is not the resume target, the
                // function returns at once and leaves its frame as it is.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6cbc))
                {
                    return;
                }

                label_0020a6cbc:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ca0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6cc0, 4, true);
                // R1 is reloaded from memory instead of being reused, since argument registers are
                // not preserved across a call.
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R7 + 0x28));
                // R5 takes the first lookup result, and R0 is reset to the object for the next
                // call.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R7;
                uint uVar7 = ctx.R1;
                uint uVar8 = 1;
                // The key plus one, for example 0x10 becomes 0x11. A key of 0xFFFFFFFF wraps to 0,
                // which sets Z and C.
                uint uVar9 = uVar7 + uVar8;
                ctx.N = unchecked((int)uVar9 < 0);
                ctx.Z = uVar9 == 0;
                ctx.C = uVar9 < uVar7;
                ctx.V = unchecked(((int)((uVar7 ^ uVar9) & (uVar8 ^ uVar9)))) < 0;
                ctx.R1 = (uint)uVar9;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0034, true);
                    ctx.R14 = (uint)0x020a6cc9;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6cc8);
                    Funcs.FUN_020B0034(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6cc8))
                {
                    return;
                }

                label_0020a6cc8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6cc0, 6, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R7 + 0x28));
                // R4 takes the second lookup result.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R7;
                uint uVar10 = ctx.R1;
                uint uVar11 = 2;
                // The key plus two feeds the third lookup.
                uint uVar12 = uVar10 + uVar11;
                ctx.N = unchecked((int)uVar12 < 0);
                ctx.Z = uVar12 == 0;
                ctx.C = uVar12 < uVar10;
                ctx.V = unchecked(((int)((uVar10 ^ uVar12) & (uVar11 ^ uVar12)))) < 0;
                ctx.R1 = (uint)uVar12;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020b0034, true);
                    ctx.R14 = (uint)0x020a6cd5;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6cd4);
                    Funcs.FUN_020B0034(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6cd4))
                {
                    return;
                }

                label_0020a6cd4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6cc0, 5, true);
                // The third result goes to [sp] and is read back at label_0020a6cfa as the second
                // argument of FUN_020A4810.
                NTRModern.ARM9.Memory.Write32((uint)ctx.R13, (uint)ctx.R0);
                // R1 is the first word of the block that the second lookup returned.
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020a6d64);
                // The constant comes from the literal pool, whose read cost is charged on the line
                // above.
                ctx.R0 = (uint)0x05000004;
                uint uVar13 = ctx.R1;
                uint uVar14 = ctx.R0;
                uint uVar15 = uVar13 - uVar14;
                ctx.N = unchecked((int)uVar15 < 0);
                ctx.Z = uVar15 == 0;
                ctx.C = uVar13 >= uVar14;
                ctx.V = unchecked(((int)((uVar13 ^ uVar14) & (uVar13 ^ uVar15)))) < 0;
                // When the words differ (BNE), R6 is loaded directly from [R4+4]. Only an exact
                // match takes the path through FUN_020189D8.
                if (((int)uVar15 != 0) ? true : false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6ce8, true);
                    goto label_0020a6ce8;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6cc0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 2, true);
                // The word at [R4+4] is passed through FUN_020189D8, and that call's result
                // becomes R6.
                ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 4));
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020189d8, false);
                    ctx.R14 = (uint)0x020a6ce5;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6ce4);
                    Funcs.FUN_020189D8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6ce4))
                {
                    return;
                }

                label_0020a6ce4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 2, true);
                ctx.R6 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6cea, true);
                // The branch skips the direct load at label_0020a6ce8 so the call's result in R6
                // is kept.
                goto label_0020a6cea;

                label_0020a6ce8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 1, true);
                ctx.R6 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4 + 4);
                label_0020a6cea:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 3, true);
                // R4 is replaced by the header at [R5+4], so the second lookup result is no longer
                // needed. Offsets 0x18 and 0x1c below are read from this header.
                ctx.R4 = LibRecomp.ARM9.Loads.Word((uint)ctx.R5 + 4);
                uint uVar16 = ctx.R6;
                uint uVar17 = 0;
                uint uVar18 = uVar16 - uVar17;
                ctx.N = unchecked((int)uVar18 < 0);
                // Subtracting 0 never overflows, so V is false and the branch is taken exactly
                // when bit 31 of R6 is set. For example, R6 = 0xFFFFFFFF goes to the failure path.
                ctx.V = unchecked(((int)((uVar16 ^ uVar17) & (uVar16 ^ uVar18)))) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6cf6, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 3, true);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4 + 0x1c);
                    uint uVar19 = ctx.R6;
                    uint uVar20 = ctx.R0;
                    uint uVar21 = uVar19 - uVar20;
                    ctx.N = unchecked((int)uVar21 < 0);
                    ctx.Z = uVar21 == 0;
                    ctx.C = uVar19 >= uVar20;
                    ctx.V = unchecked(((int)((uVar19 ^ uVar20) & (uVar19 ^ uVar21)))) < 0;
                    // The signed less-or-equal test accepts R6 up to and including the count. For
                    // example, R6 = 3 with count 3 gives Z and goes on; R6 = 4 gives 1, clears N
                    // and Z, and falls into the failure path.
                    if ((((int)uVar21 == 0) ? true : false) || (ctx.N != ctx.V))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6cfa, true);
                        goto label_0020a6cfa;
                    }
                }

                label_0020a6cf6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 2, true);
                // R0 = 0 marks failure for the test at label_0020a6d50, which then selects the
                // FUN_020A5B64 call.
                ctx.R0 = (uint)0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6d50, true);
                goto label_0020a6d50;

                label_0020a6cfa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6ce0, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d00, 1, true);
                // FUN_020A4810 gets the frame slot at sp+4 and the saved third lookup result.
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R13 + 0);
                ctx.R0 = ctx.R13 + 4;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4810, true);
                    ctx.R14 = (uint)0x020a6d03;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d02);
                    Funcs.FUN_020A4810(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d02))
                {
                    return;
                }

                label_0020a6d02:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d00, 12, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020a6d68);
                ctx.R0 = (uint)0x01000001;
                ctx.R5 = ctx.R13 + 12;
                // The 8-byte local at sp+12 is set to the literal word and a zero word. R5 holds
                // its address so it can be passed to the next two calls.
                NTRModern.ARM9.Memory.Write32((uint)ctx.R13 + 12, (uint)ctx.R0);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32((uint)ctx.R13 + 16, (uint)ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)(ctx.R4 + 0x1c));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 24;
                // For example, a count of 3 at [R4+0x1c] gives R1 = 4. FUN_020A4678 also gets
                // R4+24 and the local at sp+12.
                ctx.R1 = ctx.R1 + 1;
                uint uVar22 = ctx.R5;
                uint uVar23 = 0;
                uint uVar24 = uVar22 + uVar23;
                ctx.N = unchecked((int)uVar24 < 0);
                ctx.Z = uVar24 == 0;
                ctx.C = uVar24 < uVar22;
                ctx.V = unchecked(((int)((uVar22 ^ uVar24) & (uVar23 ^ uVar24)))) < 0;
                ctx.R2 = (uint)uVar24;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4678, true);
                    ctx.R14 = (uint)0x020a6d1b;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d1a);
                    Funcs.FUN_020A4678(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d1a))
                {
                    return;
                }

                label_0020a6d1a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d00, 3, true);
                uint uVar25 = ctx.R5;
                uint uVar26 = 0;
                uint uVar27 = uVar25 + uVar26;
                ctx.N = unchecked((int)uVar27 < 0);
                ctx.Z = uVar27 == 0;
                ctx.C = uVar27 < uVar25;
                ctx.V = unchecked(((int)((uVar25 ^ uVar27) & (uVar26 ^ uVar27)))) < 0;
                // The same local at sp+12 is then passed alone to FUN_020A414C.
                ctx.R0 = (uint)uVar27;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
                    ctx.R14 = (uint)0x020a6d21;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d20);
                    Funcs.FUN_020A414C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d20))
                {
                    return;
                }

                label_0020a6d20:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d20, 3, true);
                // The count is read again after the calls, and the walk starts at count-1.
                ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4 + 0x1c);
                ctx.R5 = ctx.R0 - 1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6d38, true);
                // Jumping to the test first means the body runs zero times when count-1 is not
                // above R6.
                goto label_0020a6d38;

                label_0020a6d26:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d20, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)0x020a6d26);
                // The event check sits at the loop head so scheduled events can run between
                // iterations.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)0x020a6d26);
                ctx.R2 = ctx.R5 - 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4 + 0x18);
                ctx.R0 = ctx.R5 << 3;
                ctx.R2 = ctx.R2 << 3;
                // Elements are 8 bytes wide (shift by 3). For example, with base 0x02100000 and R5
                // = 2, R0 = 0x02100010 (element 2) and R1 = 0x02100008 (element 1).
                ctx.R0 = ctx.R1 + ctx.R0;
                uint uVar28 = ctx.R1;
                uint uVar29 = ctx.R2;
                uint uVar30 = uVar28 + uVar29;
                ctx.N = unchecked((int)uVar30 < 0);
                ctx.Z = uVar30 == 0;
                ctx.C = uVar30 < uVar28;
                ctx.V = unchecked(((int)((uVar28 ^ uVar30) & (uVar29 ^ uVar30)))) < 0;
                ctx.R1 = (uint)uVar30;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4174, true);
                    ctx.R14 = (uint)0x020a6d37;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d36);
                    Funcs.FUN_020A4174(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d36))
                {
                    return;
                }

                label_0020a6d36:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d20, 1, true);
                // The index moves down one element per iteration.
                ctx.R5 = ctx.R5 - 1;
                label_0020a6d38:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d20, 2, true);
                uint uVar31 = ctx.R5;
                uint uVar32 = ctx.R6;
                uint uVar33 = uVar31 - uVar32;
                ctx.Z = uVar33 == 0;
                ctx.C = uVar31 >= uVar32;
                // The unsigned higher-than test continues while R5 > R6. With count 3 and R6 = 1,
                // the body runs once for R5 = 2 and stops at R5 = 1. With R6 = 2 it does not run.
                if ((((bool)ctx.C) ? ((int)uVar33 != 0) : false))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6d26, true);
                    goto label_0020a6d26;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d20, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 4, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word((uint)ctx.R4 + 0x18);
                // After the walk, R0 is element R6 (base + R6*8) and R1 is the frame slot at sp+4,
                // so the last FUN_020A4174 call pairs them.
                ctx.R0 = ctx.R6 << 3;
                uint uVar34 = ctx.R1;
                uint uVar35 = ctx.R0;
                uint uVar36 = uVar34 + uVar35;
                ctx.N = unchecked((int)uVar36 < 0);
                ctx.Z = uVar36 == 0;
                ctx.C = uVar36 < uVar34;
                ctx.V = unchecked(((int)((uVar34 ^ uVar36) & (uVar35 ^ uVar36)))) < 0;
                ctx.R0 = (uint)uVar36;
                ctx.R1 = ctx.R13 + 4;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4174, true);
                    ctx.R14 = (uint)0x020a6d49;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d48);
                    Funcs.FUN_020A4174(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d48))
                {
                    return;
                }

                label_0020a6d48:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 3, true);
                // As with sp+12 earlier, the slot at sp+4 is then passed alone to FUN_020A414C.
                ctx.R0 = ctx.R13 + 4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a414c, true);
                ctx.R14 = (uint)0x020a6d4f;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d4e);
                Funcs.FUN_020A414C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d4e))
                {
                    return;
                }

                label_0020a6d4e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 1, true);
                // R0 = 1 marks success for the shared test that follows.
                ctx.R0 = 1;
                label_0020a6d50:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 2, true);
                uint uVar37 = ctx.R0;
                uint uVar38 = 0;
                uint uVar39 = uVar37 - uVar38;
                ctx.Z = uVar39 == 0;
                ctx.C = uVar37 >= uVar38;
                ctx.V = unchecked(((int)((uVar37 ^ uVar38) & (uVar37 ^ uVar39)))) < 0;
                // Only Z decides here: a nonzero marker goes to label_0020a6d5e, which returns 0.
                // A zero marker calls FUN_020A5B64.
                if (((int)uVar39 != 0) ? true : false)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6d5e, true);
                    goto label_0020a6d5e;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x020a6d6c);
                // FUN_020A5B64 gets the original object from R7 and a literal-pool constant. Its
                // result in R0 becomes this function's result.
                ctx.R1 = (uint)0x021093bf;
                uint uVar40 = ctx.R7;
                uint uVar41 = 0;
                uint uVar42 = uVar40 + uVar41;
                ctx.N = unchecked((int)uVar42 < 0);
                ctx.Z = uVar42 == 0;
                ctx.C = uVar42 < uVar40;
                ctx.V = unchecked(((int)((uVar40 ^ uVar42) & (uVar41 ^ uVar42)))) < 0;
                ctx.R0 = (uint)uVar42;
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a5b64, true);
                    ctx.R14 = (uint)0x020a6d5d;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)0x020a6d5c);
                    Funcs.FUN_020A5B64(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                }
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)0x020a6d5c))
                {
                    return;
                }

                label_0020a6d5c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a6d60, true);
                goto label_0020a6d60;

                label_0020a6d5e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d40, 1, true);
                uint uVar43 = 0;
                ctx.N = unchecked((int)uVar43 < 0);
                ctx.Z = uVar43 == 0;
                // The success path returns 0. This flag-setting move updates N and Z and leaves C
                // and V unchanged.
                ctx.R0 = (uint)uVar43;
                label_0020a6d60:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x020a6d60, 2, true);
                // The first 20 releases the local frame. The five popped words are R4-R7 and the
                // return address, and R13 then moves past them.
                ctx.R13 = ctx.R13 + 20;
                uint uVar44 = ctx.R13;
                uint uVar45 = uVar44;
                ctx.R4 = (uint)NTRModern.ARM9.Memory.Read32((uint)uVar45);
                ctx.R5 = (uint)NTRModern.ARM9.Memory.Read32((uint)uVar45 + 4);
                ctx.R6 = (uint)NTRModern.ARM9.Memory.Read32((uint)uVar45 + 8);
                ctx.R7 = (uint)NTRModern.ARM9.Memory.Read32((uint)uVar45 + 12);
                uint uVar46 = (uint)NTRModern.ARM9.Memory.Read32((uint)uVar45 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)uVar45, 5, false);
                ctx.R13 = uVar44 + 20;
                // The branch cost uses bit 0 of the popped address, which selects Thumb or ARM
                // state.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(uVar46, (uVar46 & 1) != 0);
                // Comparing without bit 0 makes a Thumb and an ARM return to the same address
                // count as the normal return.
                if ((uVar46 & ((uint)0xfffffffe)) == uVar1)
                    goto label_return;

                uint uVarTarget = uVar46 & ((uint)0xfffffffe);
                // A popped address that matches a block start inside this function continues at
                // that label.
                if (uVarTarget == 0x020a6ce8) goto label_0020a6ce8;
                if (uVarTarget == 0x020a6cea) goto label_0020a6cea;
                if (uVarTarget == 0x020a6cf6) goto label_0020a6cf6;
                if (uVarTarget == 0x020a6cfa) goto label_0020a6cfa;
                if (uVarTarget == 0x020a6d26) goto label_0020a6d26;
                if (uVarTarget == 0x020a6d38) goto label_0020a6d38;
                if (uVarTarget == 0x020a6d50) goto label_0020a6d50;
                if (uVarTarget == 0x020a6d5e) goto label_0020a6d5e;
                if (uVarTarget == 0x020a6d60) goto label_0020a6d60;

                // Any other address from 0x020a6cb2 through 0x020a6d6f inclusive lands in this
                // function without a label, so a JumpError is raised. For example, 0x020a6d00
                // throws, but 0x020a6d70 does not.
                if ((((uint)(((uVar46 & ((uint)0xfffffffe)) - 0x020a6cb2)) < (uint)(unchecked(0x020a6d6f - 0x020a6cb2)) + 1) ? true : false))
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A6CB0", (uint)0x020a6d62, uVar46);

                // R14 is read before IndirectJump runs, so TailJump receives the value the context
                // held before the jump together with the entry return address.
                uint uVarReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, uVar46);
                LibRecomp.ARM9.Recomp.TailJump(ctx, uVarReturn, uVar1);

                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address and
                // the other bits are kept.
                label_return:
                ctx.WriteCPSR((uint)((uint)(uint)((uint)((uint)(ctx.CPSR & ~(uint)32) | (uint)((uVar46 & (uint)1) << (int)5)))), (uint)255);
            }
        }
    }
}
