/*
 * Runs a two-attempt lookup, then either an early finish or a record send, written as a chain of
 * numbered blocks driven by resumePoint. Entry sets the status halfword at R8 to 3 and calls
 * FUN_027E2CB0 on a stack buffer at R13 + 36. When the halfword at offset 4 of the result is
 * nonzero, R10 picks FUN_027E57EC or FUN_027E57A8, R6 picks an optional FUN_027E840C, and the run
 * ends at FUN_027E5220. When that halfword is zero, FUN_027E379C repeats the attempt. A second
 * zero sets status 2, clears fields, and either fills a record for FUN_0380506C when R10 is 1 or
 * calls FUN_027E56E4. Each normal finish is a tail call checked by TailJump against _returnMask.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

    public static partial class Funcs
    {
        public static partial class Original
        {

            // Address: 0x27E5378
            public static void static_2_027E5378(LibRecomp.RecompContext ctx)
            {
                // Marks entry at the routine's own address. NoteBlock and HandleEvents receive the
                // same value below.
                Recomp.NoteEntry(41833336u);
                // Caller's return address with bit 0 cleared. Every TailJump below checks the
                // returning R14 against it.
                uint _returnMask = ctx.R14 & 0xFFFFFFFEu;
                // 0 means a fresh run from the top. Any other value selects the block the chain
                // enters at.
                int resumePoint = 0;
                // The first matching address picks the entry block. Most are return addresses put
                // in R14 before a call below. 41833408, 41833432, 41833480, 41833504 and 41833656
                // instead enter a block at its call. 41833688 matches no block and runs only the
                // final tail jump.
                if (Recomp.HasPendingResume)
                {
                    // The else-if chain stops at the first address TakePendingResume accepts, so
                    // later addresses are not tried once one matches.
                    if (Recomp.TakePendingResume(41833368u)) { resumePoint = 1; }
                    else if (Recomp.TakePendingResume(41833404u)) { resumePoint = 2; }
                    else if (Recomp.TakePendingResume(41833408u)) { resumePoint = 3; }
                    else if (Recomp.TakePendingResume(41833412u)) { resumePoint = 4; }
                    else if (Recomp.TakePendingResume(41833428u)) { resumePoint = 5; }
                    else if (Recomp.TakePendingResume(41833432u)) { resumePoint = 6; }
                    else if (Recomp.TakePendingResume(41833440u)) { resumePoint = 7; }
                    else if (Recomp.TakePendingResume(41833476u)) { resumePoint = 8; }
                    else if (Recomp.TakePendingResume(41833480u)) { resumePoint = 9; }
                    else if (Recomp.TakePendingResume(41833484u)) { resumePoint = 10; }
                    else if (Recomp.TakePendingResume(41833500u)) { resumePoint = 11; }
                    else if (Recomp.TakePendingResume(41833504u)) { resumePoint = 12; }
                    else if (Recomp.TakePendingResume(41833548u)) { resumePoint = 13; }
                    else if (Recomp.TakePendingResume(41833552u)) { resumePoint = 14; }
                    else if (Recomp.TakePendingResume(41833564u)) { resumePoint = 15; }
                    else if (Recomp.TakePendingResume(41833628u)) { resumePoint = 16; }
                    else if (Recomp.TakePendingResume(41833652u)) { resumePoint = 17; }
                    else if (Recomp.TakePendingResume(41833656u)) { resumePoint = 18; }
                    else if (Recomp.TakePendingResume(41833672u)) { resumePoint = 19; }
                    else if (Recomp.TakePendingResume(41833688u)) { resumePoint = 20; }
                }

                // Blocks are tested in ascending order, and a branch moves only forward by setting
                // a higher resumePoint. Each call block sets the next value, so a resumed run
                // enters mid-sequence and falls through the rest. The entry cost and the event
                // check run only on a fresh entry.
                if (resumePoint == 0)
                {
                    // The entry block's cost is added before the event check, so reaching
                    // NextEvent with it triggers HandleEvents at the entry address.
                    Scheduler.Cycles += 60L;
                    Recomp.NoteBlock(ctx, 41833336u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 41833336u);
                    }

                    ctx.R0 = 0u;
                    // The halfword at R8 + 194 is cleared, and the status halfword at R8 is set to
                    // 3 before the first call; block 12 later changes it to 2.
                    Memory.Write16(ctx.R8 + 194u, (ushort)ctx.R0);
                    ctx.R0 = 3u;
                    // R5 = 1 is read again as R3 after FUN_027E2CB0 and after FUN_027E379C.
                    ctx.R5 = 1u;
                    Memory.Write16(ctx.R8, (ushort)ctx.R0);
                    // The stack buffer at R13 + 36 is passed in R0 with R1 = 1. Block 6 passes the
                    // same address to FUN_027E379C.
                    ctx.R0 = ctx.R13 + 36u;
                    ctx.R1 = ctx.R5;
                    Scheduler.Cycles += 22L;
                    // The call-site address written to R14 is also the resume key that selects
                    // block 1, so unwinding back here re-enters just after the call.
                    ctx.R14 = 41833368u;
                    Recomp.PushActiveCall(41833368u);
                    FUN_027E2CB0(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, TryResumeAt decides whether this call site continues. If it
                    // declines, the routine returns at once and runs no later block.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833368u))
                    {
                        return;
                    }

                    resumePoint = 1;
                }

                if (resumePoint == 1)
                {
                    Scheduler.Cycles += 14L;
                    // R0 is read as FUN_027E2CB0 left it. A zero halfword at offset 4 sends the
                    // run to the second attempt in block 6.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    uint task81 = ctx.R1;
                    uint task82 = 0u;
                    uint task83 = task81 - task82;
                    // The flags are set as an ARM compare would set them; only Z is read here.
                    ctx.N = (int)task83 < 0;
                    ctx.Z = task83 == 0u;
                    ctx.C = task81 >= task82;
                    ctx.V = (int)((task81 ^ task82) & (task81 ^ task83)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 20L;
                        // The second compare tests R10 against zero. Its Z picks FUN_027E57EC when
                        // R10 is nonzero and FUN_027E57A8 when R10 is zero.
                        uint task84 = ctx.R10;
                        uint task85 = 0u;
                        uint task86 = task84 - task85;
                        ctx.N = (int)task86 < 0;
                        ctx.Z = task86 == 0u;
                        ctx.C = task84 >= task85;
                        ctx.V = (int)((task84 ^ task85) & (task84 ^ task86)) < 0;
                        // These moves leave the R10 flags intact. This path passes R0 = 0, where
                        // the matching path after FUN_027E379C passes a word loaded from a fixed
                        // address.
                        ctx.R0 = 0u;
                        // R2 = R9 and R3 = R5, which entry set to 1, are the remaining arguments
                        // for whichever of the two callees runs.
                        ctx.R2 = ctx.R9;
                        ctx.R3 = ctx.R5;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            Scheduler.Cycles += 22L;
                            ctx.R14 = 41833404u;
                            Recomp.PushActiveCall(41833404u);
                            FUN_027E57EC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833404u))
                            {
                                return;
                            }

                            resumePoint = 2;
                        }
                        else
                        {
                            // When R10 is zero, no call is made here. Block 3 then calls
                            // FUN_027E57A8 with the same R0 = 0, R2 and R3 prepared above.
                            Scheduler.Cycles += 22L;
                            resumePoint = 3;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                        resumePoint = 6;
                    }
                }

                // Block 3 is skipped, so only one of FUN_027E57EC and FUN_027E57A8 runs.
                if (resumePoint == 2)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    resumePoint = 4;
                }

                // Entered from block 1 when R10 is zero. The call uses the R0, R2 and R3 that
                // block 1 set before branching.
                if (resumePoint == 3)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833412u;
                    Recomp.PushActiveCall(41833412u);
                    FUN_027E57A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833412u))
                    {
                        return;
                    }

                    resumePoint = 4;
                }

                // Block 4 is shared by both first-attempt callees. R6 is read as it stands, since
                // no line in this routine assigns it.
                if (resumePoint == 4)
                {
                    Scheduler.Cycles += 8L;
                    uint task87 = ctx.R6;
                    uint task88 = 0u;
                    uint task89 = task87 - task88;
                    ctx.N = (int)task89 < 0;
                    ctx.Z = task89 == 0u;
                    ctx.C = task87 >= task88;
                    ctx.V = (int)((task87 ^ task88) & (task87 ^ task89)) < 0;
                    // FUN_027E840C is called with R0 = 1 only when R6 is nonzero. Both outcomes
                    // end at FUN_027E5220.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 8L;
                        // R0 = 1 is the only argument set for FUN_027E840C. Other registers keep
                        // what the previous callee left.
                        ctx.R0 = 1u;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41833428u;
                        Recomp.PushActiveCall(41833428u);
                        FUN_027E840C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833428u))
                        {
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                    }

                    // Both R6 branches meet here, so the run falls into the finishing block 5.
                    resumePoint = 5;
                }

                if (resumePoint == 5)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    // R14 is captured right before the tail call. The return that follows skips
                    // every later block, so none of blocks 6 to 19 run on this path.
                    uint task90 = ctx.R14;
                    FUN_027E5220(ctx);
                    Recomp.TailJump(ctx, task90, _returnMask);
                    return;
                }

                if (resumePoint == 6)
                {
                    Scheduler.Cycles += 8L;
                    // Block 6 reruns the lookup with FUN_027E379C on the same R13 + 36 buffer and
                    // sets only R0 before the call.
                    ctx.R0 = ctx.R13 + 36u;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833440u;
                    Recomp.PushActiveCall(41833440u);
                    FUN_027E379C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833440u))
                    {
                        return;
                    }

                    resumePoint = 7;
                }

                if (resumePoint == 7)
                {
                    Scheduler.Cycles += 14L;
                    // As in block 1, the halfword at offset 4 of the returned pointer decides. A
                    // nonzero value repeats the R10 choice between FUN_027E57EC and FUN_027E57A8.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    uint task91 = ctx.R1;
                    uint task92 = 0u;
                    uint task93 = task91 - task92;
                    ctx.N = (int)task93 < 0;
                    ctx.Z = task93 == 0u;
                    ctx.C = task91 >= task92;
                    ctx.V = (int)((task91 ^ task92) & (task91 ^ task93)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        // R0 comes from a fixed word in memory instead of the 0 used after
                        // FUN_027E2CB0.
                        ctx.R0 = Loads.Word(41834208u);
                        uint task94 = ctx.R10;
                        uint task95 = 0u;
                        uint task96 = task94 - task95;
                        ctx.N = (int)task96 < 0;
                        ctx.Z = task96 == 0u;
                        ctx.C = task94 >= task95;
                        ctx.V = (int)((task94 ^ task95) & (task94 ^ task96)) < 0;
                        ctx.R2 = ctx.R9;
                        ctx.R3 = ctx.R5;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 4L;
                            Scheduler.Cycles += 22L;
                            ctx.R14 = 41833476u;
                            Recomp.PushActiveCall(41833476u);
                            FUN_027E57EC(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833476u))
                            {
                                return;
                            }

                            resumePoint = 8;
                        }
                        else
                        {
                            // When R10 is zero, block 9 calls FUN_027E57A8 with the word loaded
                            // into R0 above, not with 0.
                            Scheduler.Cycles += 22L;
                            resumePoint = 9;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                        // Both attempts returned a zero halfword, so the run moves on to the
                        // record path in block 12.
                        resumePoint = 12;
                    }
                }

                if (resumePoint == 8)
                {
                    // Skips block 9, so only FUN_027E57EC runs on this second-attempt path.
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    resumePoint = 10;
                }

                if (resumePoint == 9)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    // The return address here resumes into block 10, which is where block 8 also
                    // leads.
                    ctx.R14 = 41833484u;
                    Recomp.PushActiveCall(41833484u);
                    FUN_027E57A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833484u))
                    {
                        return;
                    }

                    resumePoint = 10;
                }

                if (resumePoint == 10)
                {
                    // Applies the same R6 test as block 4, here after the second attempt.
                    Scheduler.Cycles += 8L;
                    uint task97 = ctx.R6;
                    uint task98 = 0u;
                    uint task99 = task97 - task98;
                    ctx.N = (int)task99 < 0;
                    ctx.Z = task99 == 0u;
                    ctx.C = task97 >= task98;
                    ctx.V = (int)((task97 ^ task98) & (task97 ^ task99)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R0 = 1u;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41833500u;
                        Recomp.PushActiveCall(41833500u);
                        FUN_027E840C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833500u))
                        {
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                    }

                    resumePoint = 11;
                }

                if (resumePoint == 11)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    // This ending matches block 5 but is reached from the second attempt. It also
                    // tail-calls FUN_027E5220 and returns before block 12.
                    uint task100 = ctx.R14;
                    FUN_027E5220(ctx);
                    Recomp.TailJump(ctx, task100, _returnMask);
                    return;
                }

                if (resumePoint == 12)
                {
                    Scheduler.Cycles += 86L;
                    ctx.R0 = 2u;
                    // The status halfword at R8 becomes 2 here, where entry had set it to 3. The
                    // word at R8 + 408 is cleared as well.
                    Memory.Write16(ctx.R8, (ushort)ctx.R0);
                    ctx.R0 = 0u;
                    ctx.R1 = ctx.R0;
                    // The zero word goes to R8 + 408, which ends at R8 + 411, just below the R8 +
                    // 412 area handed to FUN_037FE878.
                    Memory.Write32(ctx.R8 + 408u, ctx.R0);
                    ctx.R4 = ctx.R8 + 256u;
                    ctx.R3 = ctx.R1;
                    ctx.R0 = ctx.R8 + 412u;
                    // FUN_037FE878 gets R0 = R8 + 412, R1 = 0 and R2 = 80. R4 = R8 + 256 serves
                    // only as the base of the +150 store, which clears the halfword at R8 + 406.
                    ctx.R2 = 80u;
                    Memory.Write16(ctx.R4 + 150u, (ushort)ctx.R3);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 41833548u;
                    Recomp.PushActiveCall(41833548u);
                    FUN_037FE878(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833548u))
                    {
                        return;
                    }

                    resumePoint = 13;
                }

                if (resumePoint == 13)
                {
                    // No argument is set in block 13, so FUN_027E1730 is called with whatever
                    // registers FUN_037FE878 left.
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833552u;
                    Recomp.PushActiveCall(41833552u);
                    FUN_027E1730(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833552u))
                    {
                        return;
                    }

                    resumePoint = 14;
                }

                if (resumePoint == 14)
                {
                    Scheduler.Cycles += 8L;
                    // R10 is compared with 1, not 0 as in the earlier blocks. For example, R10 = 2
                    // gives a nonzero difference, clears Z and goes to block 18, while R10 = 1
                    // gives 0 and takes the record path.
                    uint task101 = ctx.R10;
                    uint task102 = 1u;
                    uint task103 = task101 - task102;
                    ctx.N = (int)task103 < 0;
                    ctx.Z = task103 == 0u;
                    ctx.C = task101 >= task102;
                    ctx.V = (int)((task101 ^ task102) & (task101 ^ task103)) < 0;
                    // Only R10 equal to 1 fills a record through FUN_038050B8 and FUN_0380506C.
                    // Any other value goes to FUN_027E56E4 in block 18.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41833564u;
                        Recomp.PushActiveCall(41833564u);
                        FUN_038050B8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833564u))
                        {
                            return;
                        }

                        resumePoint = 15;
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                        resumePoint = 18;
                    }
                }

                if (resumePoint == 15)
                {
                    Scheduler.Cycles += 138L;
                    // R4 takes the pointer FUN_038050B8 left in R0. It is the base for every store
                    // up to the call to FUN_0380506C, including those after FUN_037FE90C.
                    ctx.R4 = ctx.R0;
                    // The record gets 12 at offset 0, 0 at offset 2 and 9 at offset 8. Offsets 4
                    // and 6 are not written anywhere in this routine.
                    ctx.R0 = 12u;
                    Memory.Write16(ctx.R4, (ushort)ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                    ctx.R0 = 9u;
                    Memory.Write16(ctx.R4 + 8u, (ushort)ctx.R0);
                    // The word at R13 + 8 is read from the caller's stack area. No line in this
                    // routine writes it.
                    ctx.R0 = Loads.Word(ctx.R13 + 8u);
                    ctx.R2 = 6u;
                    // Only the low 16 bits of the word saved at R13 + 8 are stored.
                    Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R0);
                    // R0 = R8 + 256 is a base for the +136 load, so the halfword comes from R8 +
                    // 392 and lands at record offset 10.
                    ctx.R0 = ctx.R8 + 256u;
                    ctx.R1 = Loads.Halfword(ctx.R0 + 136u);
                    ctx.R0 = ctx.R13 + 30u;
                    Memory.Write16(ctx.R4 + 10u, (ushort)ctx.R1);
                    // R1 = R4 + 16 and R2 = 6 cover offsets +16 to +21, which end just before the
                    // fields written at +22 and +24 after the call. R0 = R13 + 30 is the same
                    // stack address that block 18 passes as R2.
                    ctx.R1 = ctx.R4 + 16u;
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 41833628u;
                    Recomp.PushActiveCall(41833628u);
                    FUN_037FE90C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833628u))
                    {
                        return;
                    }

                    resumePoint = 16;
                }

                if (resumePoint == 16)
                {
                    Scheduler.Cycles += 56L;
                    // The halfwords at R8 + 48 and R8 + 50 are copied to record offsets 22 and 24,
                    // in that order.
                    ctx.R1 = Loads.Halfword(ctx.R8 + 48u);
                    // R0 = R4 passes the filled record to FUN_0380506C.
                    ctx.R0 = ctx.R4;
                    Memory.Write16(ctx.R4 + 22u, (ushort)ctx.R1);
                    ctx.R1 = Loads.Halfword(ctx.R8 + 50u);
                    Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R1);
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 41833652u;
                    Recomp.PushActiveCall(41833652u);
                    // Resuming at this call's return address sets resumePoint 17, which only
                    // charges cycles and moves on to block 19.
                    FUN_0380506C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833652u))
                    {
                        return;
                    }

                    resumePoint = 17;
                }

                if (resumePoint == 17)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    // After the record is passed on, block 18 is skipped.
                    resumePoint = 19;
                }

                if (resumePoint == 18)
                {
                    // Reached from block 14 whenever R10 is not 1, so no record is sent on this
                    // path.
                    Scheduler.Cycles += 16L;
                    ctx.R0 = 0u;
                    // When no record is made, R0 = R1 = 0 and R2 = R13 + 30 go to FUN_027E56E4.
                    ctx.R2 = ctx.R13 + 30u;
                    ctx.R1 = ctx.R0;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833672u;
                    Recomp.PushActiveCall(41833672u);
                    FUN_027E56E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833672u))
                    {
                        return;
                    }

                    resumePoint = 19;
                }

                if (resumePoint == 19)
                {
                    Scheduler.Cycles += 8L;
                    // This is the same R6 test as in blocks 4 and 10. On this path the finish is
                    // static_2_027E56C0 instead of FUN_027E5220.
                    uint task104 = ctx.R6;
                    uint task105 = 0u;
                    uint task106 = task104 - task105;
                    ctx.N = (int)task106 < 0;
                    ctx.Z = task106 == 0u;
                    ctx.C = task104 >= task105;
                    ctx.V = (int)((task104 ^ task105) & (task104 ^ task106)) < 0;
                    // Both R6 outcomes end at static_2_027E56C0. A nonzero R6 first calls
                    // FUN_027E840C with R0 = 1.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        // A zero R6 ends here, and the return keeps the run from reaching the
                        // shared final tail call below.
                        uint task107 = ctx.R14;
                        static_2_027E56C0(ctx);
                        Recomp.TailJump(ctx, task107, _returnMask);
                        return;
                    }

                    Scheduler.Cycles += 8L;
                    ctx.R0 = 1u;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833688u;
                    Recomp.PushActiveCall(41833688u);
                    FUN_027E840C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833688u))
                    {
                        return;
                    }
                }

                // These charges belong to the shared ending. A nonzero R6 after FUN_027E840C and a
                // resume that selects no block both reach them.
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                // R14 is read after FUN_027E840C returns and is passed with _returnMask to
                // TailJump once static_2_027E56C0 finishes.
                uint task108 = ctx.R14;
                static_2_027E56C0(ctx);
                Recomp.TailJump(ctx, task108, _returnMask);
            }
        }
    }
