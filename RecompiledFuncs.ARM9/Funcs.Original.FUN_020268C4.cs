/*
 * Inserts the node at R1 into a doubly linked list owned by the structure at R0, keeping nodes
 * ordered by their own address, descending from the head word at owner+32 to the tail word at
 * owner+28. Each node links toward the tail through its word at +8 and toward the head through its
 * word at +12. Bit 2 of the node's halfword at +6 picks the search. When set, it walks from the
 * head past nodes with a greater address; when clear, it walks from the tail past nodes with a
 * smaller address. All work runs on the register file in ctx, charging Scheduler.Cycles per block
 * and calling Recomp.HandleEvents at entry and at both loop heads. Every exit returns through LR
 * and dispatches back into a block label if LR changed while the body ran.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as the list owner and R1 as the node to insert, using R2 and R3 as scratch;
            /// R0 comes back as zero only on the empty-list exits and is otherwise unchanged. Empty
            /// example: with both owner+28 and owner+32 zero, either search ends on a null R3 and
            /// the node becomes the sole element with both links zero.
            /// </summary>
            public static void FUN_020268C4(RecompContext ctx)
            {
                // Runs ahead of the resume check, so entry is noted on resumed calls as well as
                // fresh ones.
                Recomp.NoteEntry(0x020268C4);  // FUN_020268C4
                // Entry LR with the Thumb bit cleared; each exit compares the current LR against
                // it, and only a changed LR takes the dispatch path instead of a plain return.
                uint FUN_020268C4_LrFixMask = ctx.R14 & 0xFFFFFFFEu;
                // Each block label's address is offered to TakePendingResume in turn and the first
                // one accepted is jumped to, skipping the entry block; if none is accepted,
                // execution starts at the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020268D0)) goto L_020268D0;
                    if (Recomp.TakePendingResume(0x020268D2)) goto L_020268D2;
                    if (Recomp.TakePendingResume(0x020268DA)) goto L_020268DA;
                    if (Recomp.TakePendingResume(0x020268F0)) goto L_020268F0;
                    if (Recomp.TakePendingResume(0x020268F4)) goto L_020268F4;
                    if (Recomp.TakePendingResume(0x0202690A)) goto L_0202690A;
                    if (Recomp.TakePendingResume(0x02026916)) goto L_02026916;
                    if (Recomp.TakePendingResume(0x0202691A)) goto L_0202691A;
                    if (Recomp.TakePendingResume(0x0202691C)) goto L_0202691C;
                    if (Recomp.TakePendingResume(0x02026924)) goto L_02026924;
                    if (Recomp.TakePendingResume(0x0202693A)) goto L_0202693A;
                    if (Recomp.TakePendingResume(0x0202693E)) goto L_0202693E;
                    if (Recomp.TakePendingResume(0x02026952)) goto L_02026952;
                }
                // Blocks charge fetch cost against a 32-byte-aligned base address, and a block
                // spanning two such bases charges both parts, as several later blocks do.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 4, true);
                // Only the entry and the two loop heads note their block and yield to the
                // scheduler once the cycle count reaches the next event; the other blocks skip
                // this check.
                Recomp.NoteBlock(ctx, 0x020268C4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020268C4);
                // Reads the node's halfword at +6, whose bit 2 selects which end the search starts
                // from.
                ctx.R2 = Loads.Halfword(ctx.R1 + 6);
                // Shifting left 29 then right 31 leaves bit 2 alone: 0x0004 gives 0x80000000 and
                // then 1, while 0x0003 or 0xFFFB gives 0 and takes the tail search.
                ctx.R2 = ctx.R2 << 29;
                uint FUN_020268C4_SHIFT_0 = ctx.R2 >> 31;
                ctx.Z = FUN_020268C4_SHIFT_0 == 0u;
                ctx.R2 = FUN_020268C4_SHIFT_0;
                // Bit 2 clear: search from the tail end instead.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026916, true);
                    goto L_02026916;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 2, true);
                // Bit 2 set: start at the head word at owner+32 and go straight to the loop test,
                // skipping the advance step on the first pass.
                ctx.R3 = Loads.Word(ctx.R0 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020268D2, true);
                goto L_020268D2;
            // Loop body of the head search; because it is a scheduler check point, a long walk
            // still lets events run before it steps to the next node.
            L_020268D0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 1, true);
                Recomp.NoteBlock(ctx, 0x020268D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020268D0);
                // Advances through the +8 link, toward the tail.
                ctx.R3 = Loads.Word(ctx.R3 + 8);
            // Head-search loop test: stop on a null node or once the node's address is not above
            // R1, so the walk skips every node with a greater address.
            L_020268D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 2, true);
                uint FUN_020268C4_A_0 = ctx.R3;
                ctx.Z = FUN_020268C4_A_0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020268DA, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 2, true);
                    uint FUN_020268C4_A_1 = ctx.R1;
                    uint FUN_020268C4_B_1 = ctx.R3;
                    // Unsigned compare: for R1 0x02100000 against R3 0x02200000 the carry is clear
                    // and the walk advances; an equal address sets carry and stops it, so the new
                    // node goes in front of equal ones.
                    ctx.C = FUN_020268C4_A_1 >= FUN_020268C4_B_1;
                    if (!ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020268D0, true);
                        goto L_020268D0;
                    }
                }
            // R3 is now the first node whose address is at most R1, or null when the walk ran off
            // the tail or the list was empty.
            L_020268DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 2, true);
                uint FUN_020268C4_A_2 = ctx.R3;
                ctx.Z = FUN_020268C4_A_2 == 0u;
                // No stopping node means R1 has the lowest address, so it is appended at the tail,
                // or becomes the only element if the list is empty.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020268F4, true);
                    goto L_020268F4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268C0, 1, true) + CPUTiming.FetchCycles(0x020268E0, 6, true);
                // Splices R1 in front of R3: R1's next is R3 and its prev is R3's old prev, which
                // must be read before R3+12 is overwritten to point at R1.
                Memory.Write32(ctx.R1 + 8, ctx.R3);
                ctx.R2 = Loads.Word(ctx.R3 + 12);
                Memory.Write32(ctx.R1 + 12, ctx.R2);
                Memory.Write32(ctx.R3 + 12, ctx.R1);
                // Reloads the prev just stored so the flags test it for null.
                ctx.R2 = Loads.Word(ctx.R1 + 12);
                uint FUN_020268C4_A_3 = ctx.R2;
                uint FUN_020268C4_B_3 = 0;
                uint FUN_020268C4_R_3 = FUN_020268C4_A_3 - FUN_020268C4_B_3;
                ctx.N = (int)FUN_020268C4_R_3 < 0;
                ctx.Z = FUN_020268C4_R_3 == 0;
                ctx.C = FUN_020268C4_A_3 >= FUN_020268C4_B_3;
                ctx.V = ((((FUN_020268C4_A_3 ^ FUN_020268C4_B_3) & (FUN_020268C4_A_3 ^ FUN_020268C4_R_3))) >> 31) != 0u;
                // A null prev means R3 was the head, so R1 must replace it at owner+32.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020268F0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020268E0, 2, true);
                    // The old prev's next link now reaches R1, which completes the splice.
                    Memory.Write32(ctx.R2 + 8, ctx.R1);
                    // Return through LR: jump cost is charged with the Thumb flag taken from bit
                    // 0, then the code returns directly unless LR differs from the value saved at
                    // entry.
                    uint FUN_020268C4_RET_0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_0, (FUN_020268C4_RET_0 & 0x1) != 0);
                    if ((FUN_020268C4_RET_0 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                    {
                        uint target = FUN_020268C4_RET_0 & 0xFFFFFFFEu;
                        // A changed LR that lands on one of this method's block labels continues
                        // execution here instead of leaving.
                        switch (target)
                        {
                            case 0x020268D0: goto L_020268D0;
                            case 0x020268D2: goto L_020268D2;
                            case 0x020268DA: goto L_020268DA;
                            case 0x020268F0: goto L_020268F0;
                            case 0x020268F4: goto L_020268F4;
                            case 0x0202690A: goto L_0202690A;
                            case 0x02026916: goto L_02026916;
                            case 0x0202691A: goto L_0202691A;
                            case 0x0202691C: goto L_0202691C;
                            case 0x02026924: goto L_02026924;
                            case 0x0202693A: goto L_0202693A;
                            case 0x0202693E: goto L_0202693E;
                            case 0x02026952: goto L_02026952;
                        }
                        // Any other target inside the method's range, from just past the entry up
                        // to its end, has no label to resume at and raises a jump error carrying
                        // this exit's own address.
                        if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x020268EE, FUN_020268C4_RET_0);
                        // Targets outside the method leave through an indirect jump and then a
                        // tail jump that gets the LR value read just before the jump and the entry
                        // mask.
                        uint FUN_020268C4_RET_INNER_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, FUN_020268C4_RET_0);
                        Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_0, FUN_020268C4_LrFixMask);
                    }
                    // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            // R3 was the head, so R1 becomes the new head; the tail word and R1's own links were
            // already set by the splice above.
            L_020268F0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268E0, 2, true);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                // Same LR return sequence as the first exit, passing its own address to the jump
                // error.
                uint FUN_020268C4_RET_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_1, (FUN_020268C4_RET_1 & 0x1) != 0);
                if ((FUN_020268C4_RET_1 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                {
                    uint target = FUN_020268C4_RET_1 & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 0x020268D0: goto L_020268D0;
                        case 0x020268D2: goto L_020268D2;
                        case 0x020268DA: goto L_020268DA;
                        case 0x020268F0: goto L_020268F0;
                        case 0x020268F4: goto L_020268F4;
                        case 0x0202690A: goto L_0202690A;
                        case 0x02026916: goto L_02026916;
                        case 0x0202691A: goto L_0202691A;
                        case 0x0202691C: goto L_0202691C;
                        case 0x02026924: goto L_02026924;
                        case 0x0202693A: goto L_0202693A;
                        case 0x0202693E: goto L_0202693E;
                        case 0x02026952: goto L_02026952;
                    }
                    if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x020268F2, FUN_020268C4_RET_1);
                    uint FUN_020268C4_RET_INNER_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, FUN_020268C4_RET_1);
                    Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_1, FUN_020268C4_LrFixMask);
                }
                // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Append at the tail: the head search found no node at or below R1's address.
            L_020268F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020268E0, 3, true);
                // A zero tail word means the list is empty, which falls through to setting both
                // ends.
                ctx.R2 = Loads.Word(ctx.R0 + 28);
                uint FUN_020268C4_A_4 = ctx.R2;
                uint FUN_020268C4_B_4 = 0;
                uint FUN_020268C4_R_4 = FUN_020268C4_A_4 - FUN_020268C4_B_4;
                ctx.Z = FUN_020268C4_R_4 == 0;
                ctx.C = FUN_020268C4_A_4 >= FUN_020268C4_B_4;
                ctx.V = ((((FUN_020268C4_A_4 ^ FUN_020268C4_B_4) & (FUN_020268C4_A_4 ^ FUN_020268C4_R_4))) >> 31) != 0u;
                // Nonzero tail: R1 is linked after it rather than becoming the sole element.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202690A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020268E0, 3, true) + CPUTiming.FetchCycles(0x02026900, 5, true);
                    // R1's next is set to zero first and its prev to the old tail; the tail word
                    // is read again because R2 held the zero.
                    ctx.R2 = 0;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                    Memory.Write32(ctx.R1 + 8, ctx.R2);
                    ctx.R2 = Loads.Word(ctx.R0 + 28);
                    Memory.Write32(ctx.R1 + 12, ctx.R2);
                    ctx.R2 = Loads.Word(ctx.R0 + 28);
                    // The old tail's next reaches R1 before R1 is stored as the tail; reversing
                    // these two writes would lose the old tail.
                    Memory.Write32(ctx.R2 + 8, ctx.R1);
                    Memory.Write32(ctx.R0 + 28, ctx.R1);
                    uint FUN_020268C4_RET_2 = ctx.R14;
                    // Return through LR, with the same label dispatch and range check as the other
                    // exits.
                    Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_2, (FUN_020268C4_RET_2 & 0x1) != 0);
                    if ((FUN_020268C4_RET_2 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                    {
                        uint target = FUN_020268C4_RET_2 & 0xFFFFFFFEu;
                        switch (target)
                        {
                            case 0x020268D0: goto L_020268D0;
                            case 0x020268D2: goto L_020268D2;
                            case 0x020268DA: goto L_020268DA;
                            case 0x020268F0: goto L_020268F0;
                            case 0x020268F4: goto L_020268F4;
                            case 0x0202690A: goto L_0202690A;
                            case 0x02026916: goto L_02026916;
                            case 0x0202691A: goto L_0202691A;
                            case 0x0202691C: goto L_0202691C;
                            case 0x02026924: goto L_02026924;
                            case 0x0202693A: goto L_0202693A;
                            case 0x0202693E: goto L_0202693E;
                            case 0x02026952: goto L_02026952;
                        }
                        if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x02026908, FUN_020268C4_RET_2);
                        uint FUN_020268C4_RET_INNER_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, FUN_020268C4_RET_2);
                        Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_2, FUN_020268C4_LrFixMask);
                    }
                    // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            // Empty list, reached from either search: R1 becomes both head and tail with null
            // links.
            L_0202690A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026900, 6, true);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                // R0 is reused as the zero that gets stored, so the two empty-list exits are the
                // only ones that change R0.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R1 + 12, ctx.R0);
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                uint FUN_020268C4_RET_3 = ctx.R14;
                // Return through LR in the same way as the other exits.
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_3, (FUN_020268C4_RET_3 & 0x1) != 0);
                if ((FUN_020268C4_RET_3 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                {
                    uint target = FUN_020268C4_RET_3 & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 0x020268D0: goto L_020268D0;
                        case 0x020268D2: goto L_020268D2;
                        case 0x020268DA: goto L_020268DA;
                        case 0x020268F0: goto L_020268F0;
                        case 0x020268F4: goto L_020268F4;
                        case 0x0202690A: goto L_0202690A;
                        case 0x02026916: goto L_02026916;
                        case 0x0202691A: goto L_0202691A;
                        case 0x0202691C: goto L_0202691C;
                        case 0x02026924: goto L_02026924;
                        case 0x0202693A: goto L_0202693A;
                        case 0x0202693E: goto L_0202693E;
                        case 0x02026952: goto L_02026952;
                    }
                    if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x02026914, FUN_020268C4_RET_3);
                    uint FUN_020268C4_RET_INNER_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, FUN_020268C4_RET_3);
                    Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_3, FUN_020268C4_LrFixMask);
                }
                // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Tail search for bit 2 clear: start at the tail word at owner+28 and go straight to
            // the loop test.
            L_02026916:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026900, 2, true);
                ctx.R3 = Loads.Word(ctx.R0 + 28);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202691C, true);
                goto L_0202691C;
            // Loop body of the tail search, also a scheduler check point so long walks let events
            // run.
            L_0202691A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026900, 1, true);
                Recomp.NoteBlock(ctx, 0x0202691A);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0202691A);
                // Steps backward through the +12 link, toward the head.
                ctx.R3 = Loads.Word(ctx.R3 + 12);
            // Tail-search loop test: keep stepping while R1 is strictly above R3, so the walk
            // skips every node with a smaller address.
            L_0202691C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026900, 2, true);
                uint FUN_020268C4_A_5 = ctx.R3;
                ctx.Z = FUN_020268C4_A_5 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026924, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 2, true);
                    uint FUN_020268C4_A_6 = ctx.R1;
                    uint FUN_020268C4_B_6 = ctx.R3;
                    uint FUN_020268C4_R_6 = FUN_020268C4_A_6 - FUN_020268C4_B_6;
                    ctx.Z = FUN_020268C4_R_6 == 0;
                    ctx.C = FUN_020268C4_A_6 >= FUN_020268C4_B_6;
                    // Carry set with zero clear is unsigned higher: for R1 0x02200000 against R3
                    // 0x02100000 the walk continues, while an equal address stops it, so the node
                    // goes behind equal ones on the tail side.
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202691A, true);
                        goto L_0202691A;
                    }
                }
            // R3 is now the first node from the tail whose address is at least R1, or null when
            // every node was lower or the list was empty.
            L_02026924:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 2, true);
                uint FUN_020268C4_A_7 = ctx.R3;
                ctx.Z = FUN_020268C4_A_7 == 0u;
                // No stopping node means R1 has the highest address and goes to the head, or
                // becomes the sole element.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202693E, true);
                    goto L_0202693E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 7, true);
                // Splices R1 after R3: R1's next is R3's old next, which must be read before R3+8
                // is overwritten to point at R1, and R1's prev is R3.
                ctx.R2 = Loads.Word(ctx.R3 + 8);
                Memory.Write32(ctx.R1 + 8, ctx.R2);
                Memory.Write32(ctx.R1 + 12, ctx.R3);
                Memory.Write32(ctx.R3 + 8, ctx.R1);
                // Reloads R1's next to test for null; a null next means R3 was the tail.
                ctx.R2 = Loads.Word(ctx.R1 + 8);
                uint FUN_020268C4_A_8 = ctx.R2;
                uint FUN_020268C4_B_8 = 0;
                uint FUN_020268C4_R_8 = FUN_020268C4_A_8 - FUN_020268C4_B_8;
                ctx.N = (int)FUN_020268C4_R_8 < 0;
                ctx.Z = FUN_020268C4_R_8 == 0;
                ctx.C = FUN_020268C4_A_8 >= FUN_020268C4_B_8;
                ctx.V = ((((FUN_020268C4_A_8 ^ FUN_020268C4_B_8) & (FUN_020268C4_A_8 ^ FUN_020268C4_R_8))) >> 31) != 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202693A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 2, true);
                    // The following node's back link now reaches R1, which completes the splice.
                    Memory.Write32(ctx.R2 + 12, ctx.R1);
                    // Return through LR, dispatching on a changed LR like every other exit.
                    uint FUN_020268C4_RET_4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_4, (FUN_020268C4_RET_4 & 0x1) != 0);
                    if ((FUN_020268C4_RET_4 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                    {
                        uint target = FUN_020268C4_RET_4 & 0xFFFFFFFEu;
                        switch (target)
                        {
                            case 0x020268D0: goto L_020268D0;
                            case 0x020268D2: goto L_020268D2;
                            case 0x020268DA: goto L_020268DA;
                            case 0x020268F0: goto L_020268F0;
                            case 0x020268F4: goto L_020268F4;
                            case 0x0202690A: goto L_0202690A;
                            case 0x02026916: goto L_02026916;
                            case 0x0202691A: goto L_0202691A;
                            case 0x0202691C: goto L_0202691C;
                            case 0x02026924: goto L_02026924;
                            case 0x0202693A: goto L_0202693A;
                            case 0x0202693E: goto L_0202693E;
                            case 0x02026952: goto L_02026952;
                        }
                        if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x02026938, FUN_020268C4_RET_4);
                        uint FUN_020268C4_RET_INNER_4 = ctx.R14;
                        Recomp.IndirectJump(ctx, FUN_020268C4_RET_4);
                        Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_4, FUN_020268C4_LrFixMask);
                    }
                    // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            // R3 was the tail, so R1 replaces it at owner+28.
            L_0202693A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 2, true);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                // Same LR return sequence, with this exit's address for the jump error.
                uint FUN_020268C4_RET_5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_5, (FUN_020268C4_RET_5 & 0x1) != 0);
                if ((FUN_020268C4_RET_5 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                {
                    uint target = FUN_020268C4_RET_5 & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 0x020268D0: goto L_020268D0;
                        case 0x020268D2: goto L_020268D2;
                        case 0x020268DA: goto L_020268DA;
                        case 0x020268F0: goto L_020268F0;
                        case 0x020268F4: goto L_020268F4;
                        case 0x0202690A: goto L_0202690A;
                        case 0x02026916: goto L_02026916;
                        case 0x0202691A: goto L_0202691A;
                        case 0x0202691C: goto L_0202691C;
                        case 0x02026924: goto L_02026924;
                        case 0x0202693A: goto L_0202693A;
                        case 0x0202693E: goto L_0202693E;
                        case 0x02026952: goto L_02026952;
                    }
                    if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x0202693C, FUN_020268C4_RET_5);
                    uint FUN_020268C4_RET_INNER_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, FUN_020268C4_RET_5);
                    Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_5, FUN_020268C4_LrFixMask);
                }
                // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            // Prepend at the head: the tail search found no node at or above R1's address.
            L_0202693E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026920, 1, true) + CPUTiming.FetchCycles(0x02026940, 2, true);
                // A zero head word means the list is empty; this path tests the head word while
                // the head search tests the tail word, so the two words must be zero or nonzero
                // together.
                ctx.R2 = Loads.Word(ctx.R0 + 32);
                uint FUN_020268C4_A_9 = ctx.R2;
                uint FUN_020268C4_B_9 = 0;
                uint FUN_020268C4_R_9 = FUN_020268C4_A_9 - FUN_020268C4_B_9;
                ctx.Z = FUN_020268C4_R_9 == 0;
                ctx.C = FUN_020268C4_A_9 >= FUN_020268C4_B_9;
                ctx.V = ((((FUN_020268C4_A_9 ^ FUN_020268C4_B_9) & (FUN_020268C4_A_9 ^ FUN_020268C4_R_9))) >> 31) != 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026952, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02026940, 7, true);
                    // R1's next is the old head and its prev is zero; the head word is reloaded
                    // because R2 was reused for the zero.
                    Memory.Write32(ctx.R1 + 8, ctx.R2);
                    ctx.R2 = 0;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                    Memory.Write32(ctx.R1 + 12, ctx.R2);
                    ctx.R2 = Loads.Word(ctx.R0 + 32);
                    // The old head's prev reaches R1 before R1 is stored as the head, keeping the
                    // old head reachable.
                    Memory.Write32(ctx.R2 + 12, ctx.R1);
                    Memory.Write32(ctx.R0 + 32, ctx.R1);
                    // Return through LR as in the other exits.
                    uint FUN_020268C4_RET_7 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_7, (FUN_020268C4_RET_7 & 0x1) != 0);
                    if ((FUN_020268C4_RET_7 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                    {
                        uint target = FUN_020268C4_RET_7 & 0xFFFFFFFEu;
                        switch (target)
                        {
                            case 0x020268D0: goto L_020268D0;
                            case 0x020268D2: goto L_020268D2;
                            case 0x020268DA: goto L_020268DA;
                            case 0x020268F0: goto L_020268F0;
                            case 0x020268F4: goto L_020268F4;
                            case 0x0202690A: goto L_0202690A;
                            case 0x02026916: goto L_02026916;
                            case 0x0202691A: goto L_0202691A;
                            case 0x0202691C: goto L_0202691C;
                            case 0x02026924: goto L_02026924;
                            case 0x0202693A: goto L_0202693A;
                            case 0x0202693E: goto L_0202693E;
                            case 0x02026952: goto L_02026952;
                        }
                        if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x02026950, FUN_020268C4_RET_7);
                        uint FUN_020268C4_RET_INNER_7 = ctx.R14;
                        Recomp.IndirectJump(ctx, FUN_020268C4_RET_7);
                        Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_7, FUN_020268C4_LrFixMask);
                    }
                    // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                    ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            // Same empty-list setup as the head search uses, entered when the head word is zero.
            L_02026952:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02026940, 6, true);
                Memory.Write32(ctx.R0 + 32, ctx.R1);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R1 + 12, ctx.R0);
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                // Final exit, with the same LR return sequence and its own address for the jump
                // error.
                uint FUN_020268C4_RET_6 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020268C4_RET_6, (FUN_020268C4_RET_6 & 0x1) != 0);
                if ((FUN_020268C4_RET_6 & 0xFFFFFFFEu) != FUN_020268C4_LrFixMask)
                {
                    uint target = FUN_020268C4_RET_6 & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 0x020268D0: goto L_020268D0;
                        case 0x020268D2: goto L_020268D2;
                        case 0x020268DA: goto L_020268DA;
                        case 0x020268F0: goto L_020268F0;
                        case 0x020268F4: goto L_020268F4;
                        case 0x0202690A: goto L_0202690A;
                        case 0x02026916: goto L_02026916;
                        case 0x0202691A: goto L_0202691A;
                        case 0x0202691C: goto L_0202691C;
                        case 0x02026924: goto L_02026924;
                        case 0x0202693A: goto L_0202693A;
                        case 0x0202693E: goto L_0202693E;
                        case 0x02026952: goto L_02026952;
                    }
                    if (target >= 0x020268C6u && target < 0x0202695Eu) throw Recomp.JumpError("FUN_020268C4", 0x0202695C, FUN_020268C4_RET_6);
                    uint FUN_020268C4_RET_INNER_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, FUN_020268C4_RET_6);
                    Recomp.TailJump(ctx, FUN_020268C4_RET_INNER_6, FUN_020268C4_LrFixMask);
                }
                // Thumb-state preservation: keep CPSR.T in step with LR.Thumb.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
