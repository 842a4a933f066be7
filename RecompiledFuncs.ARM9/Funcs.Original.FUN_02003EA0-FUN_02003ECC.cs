/*
 * Maintains doubly linked lists whose nodes hold a previous-node pointer at offset 0 and a
 * next-node pointer at offset 4. The first routine pushes node R1 onto the front of the list
 * headed by R0. The second unlinks node R1 from that list. The third inserts R1 into a list kept
 * in ascending address order, merging it with a neighbour whose byte range, taken from the length
 * word at offset 8, touches it. Each routine leaves the resulting head in R0, charges
 * Scheduler.Cycles block by block, may service due events and can start at a pending-resume block.
 * On return, each compares LR with the return address recorded at entry before either returning or
 * routing the jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs the recompiled routine at 0x02003EA0.
        /// </summary>
        /// <param name="ctx">The recompiler context.</param>
        public static void FUN_02003EA0(RecompContext ctx) {
            Recomp.NoteEntry(0x02003EA0);
            // tos holds the entry return address with the Thumb bit cleared, so the exit code can
            // tell a plain return from a changed LR.
            uint tos = (ctx.R14 & ~1u);
            // TakePendingResume is only reached when HasPendingResume holds. A resume pending at
            // 0x02003EAC skips the linking block and starts at the return sequence.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x02003EAC))) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 5, true);
                Recomp.NoteBlock(ctx, 0x02003EA0);
                // Events are serviced once the cycle count reaches the scheduler's deadline,
                // before this block touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02003EA0);
                // The new node gets the old head R0 as its next pointer at offset 4 and zero as
                // its previous pointer at offset 0. R2 is left as zero for the caller.
                ctx.R2 = 0;
                Memory.Write32(ctx.R1 + 4, ctx.R0);
                Memory.Write32(ctx.R1 + 0, ctx.R2);
                ctx.Z = ctx.R0 == 0;
                // With an empty list (R0 == 0) there is no old head to back-link, so only the
                // branch cost is charged. Otherwise the old head's previous slot is pointed at the
                // new node.
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003EAC, true);
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 1, true);
                    Memory.Write32(ctx.R0 + 0, ctx.R1);
                }
            }
            // On a normal return the loop body runs once. It repeats only when LR points back at
            // 0x02003EAC, which re-enters the return sequence.
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 2, true);
                uint d1 = ctx.R1, s1 = 0;
                uint r1_0 = d1+s1;
                // The flags mirror an ARM add of zero: N comes from bit 31 of R1 and Z is set when
                // R1 is zero. C and V are always clear, since the sum equals R1. For example, R1 =
                // 0x80000000 sets N and clears Z, C and V.
                ctx.N = (int)r1_0 < 0; ctx.Z = r1_0 == 0; ctx.C = r1_0 < d1; ctx.V = (int)((d1^r1_0) & (s1^r1_0)) < 0;
                // The pushed node is returned as the new list head.
                ctx.R0 = r1_0;
                uint r14_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_0, (r14_0 & 1) != 0);
                // LR equal to tos is an ordinary return. A block address of this routine loops,
                // any other address inside its range throws, and an address outside it is
                // dispatched through IndirectJump and then TailJump with the saved LR.
                if ((r14_0 & ~1u) != tos) {
                    if ((r14_0 & ~1u) == 0x02003EAC)
                        continue;
                    if ((r14_0 & ~1u) is >= 0x02003EA2 and < 0x02003EB0)
                        throw Recomp.JumpError("FUN_02003EA0", 0x02003EAE, r14_0);
                    uint ra14 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_0);
                    Recomp.TailJump(ctx, ra14, tos);
                }
                break;
            } while (true);
            // Bit 5 of CPSR, the Thumb bit, is copied from bit 0 of LR, as a BX LR return would
            // do. For example, LR = 0x02001235 returns in Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
        }

        /// <summary>
        /// Runs the recompiled routine at 0x02003EB0.
        /// </summary>
        /// <param name="ctx">The recompiler context.</param>
        public static void FUN_02003EB0(RecompContext ctx) {
            Recomp.NoteEntry(0x02003EB0);
            uint tos = (ctx.R14 & ~1u);
            // block selects the emulated block to run next. It starts at the entry and moves to
            // 0x02003EBA or 0x02003EC4 if a resume is pending there, checked in that order.
            uint block = 0x02003EB0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02003EBA))
                    block = 0x02003EBA;
                else if (Recomp.TakePendingResume(0x02003EC4))
                    block = 0x02003EC4;
            }
            while (true) {
                switch (block) {
                    case 0x02003EB0: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 3, true);
                        Recomp.NoteBlock(ctx, 0x02003EB0);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x02003EB0);
                        // R3 is the node's next pointer. Only when a next node exists is its
                        // previous slot overwritten with this node's previous pointer, so the
                        // successor skips over R1.
                        ctx.R3 = Loads.Word(ctx.R1 + 4);
                        ctx.Z = ctx.R3 == 0;
                        if (ctx.Z)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003EBA, true);
                        else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 2, true);
                            ctx.R2 = Loads.Word(ctx.R1 + 0);
                            Memory.Write32(ctx.R3 + 0, ctx.R2);
                        }
                        // Both paths continue at 0x02003EBA, which reloads the previous pointer
                        // because R2 was only loaded when a next node existed.
                        block = 0x02003EBA;
                        break;
                    }
                    case 0x02003EBA: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EA0, 3, true);
                        ctx.R2 = Loads.Word(ctx.R1 + 0);
                        uint d1 = ctx.R2, s1 = 0;
                        uint r1_0 = d1-s1;
                        // Subtracting zero leaves C always set and V always clear. Z reports
                        // whether R1 has no previous node.
                        ctx.N = (int)r1_0 < 0; ctx.Z = r1_0 == 0; ctx.C = (d1 >= s1); ctx.V = (int)((d1^s1) & (d1^r1_0)) < 0;
                        // A node with a predecessor is unlinked at 0x02003EC4, and R0 keeps the
                        // head that was passed in.
                        if (!(ctx.Z)) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003EC4, true);
                            block = 0x02003EC4;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EC0, 2, true);
                        // With no predecessor, R1 was the head, so its next pointer becomes the
                        // new head. For example, removing the only node leaves R0 = 0.
                        ctx.R0 = Loads.Word(ctx.R1 + 4);
                        uint r14_0 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(r14_0, (r14_0 & 1) != 0);
                        if ((r14_0 & ~1u) != tos) {
                            // These two addresses are this routine's own blocks, so a jump to them
                            // continues the dispatch loop instead of leaving.
                            if ((r14_0 & ~1u) is 0x02003EBA or 0x02003EC4) {
                                block = r14_0 & ~1u;
                                break;
                            }
                            if ((r14_0 & ~1u) is >= 0x02003EB2 and < 0x02003ECA)
                                throw Recomp.JumpError("FUN_02003EB0", 0x02003EC2, r14_0);
                            uint ra14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_0);
                            Recomp.TailJump(ctx, ra14, tos);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                        return;
                    }
                    case 0x02003EC4: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EC0, 3, true);
                        // The predecessor's next slot takes R1's next pointer, completing the
                        // unlink. R1 is overwritten with that value, and R0 is unchanged.
                        ctx.R1 = Loads.Word(ctx.R1 + 4);
                        Memory.Write32(ctx.R2 + 4, ctx.R1);
                        uint r14_1 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                        if ((r14_1 & ~1u) != tos) {
                            if ((r14_1 & ~1u) is 0x02003EBA or 0x02003EC4) {
                                block = r14_1 & ~1u;
                                break;
                            }
                            if ((r14_1 & ~1u) is >= 0x02003EB2 and < 0x02003ECA)
                                throw Recomp.JumpError("FUN_02003EB0", 0x02003EC8, r14_1);
                            uint ra14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_1);
                            Recomp.TailJump(ctx, ra14, tos);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the recompiled routine at 0x02003ECC.
        /// </summary>
        /// <param name="ctx">The recompiler context.</param>
        public static void FUN_02003ECC(RecompContext ctx) {
            Recomp.NoteEntry(0x02003ECC);
            uint tos = (ctx.R14 & ~1u);
            // A pending resume is checked at five block addresses in a fixed order, and the first
            // match sets the starting block.
            uint block = 0x02003ECC;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02003ED6))
                    block = 0x02003ED6;
                else if (Recomp.TakePendingResume(0x02003EE2))
                    block = 0x02003EE2;
                else if (Recomp.TakePendingResume(0x02003F04))
                    block = 0x02003F04;
                else if (Recomp.TakePendingResume(0x02003F24))
                    block = 0x02003F24;
                else if (Recomp.TakePendingResume(0x02003F26))
                    block = 0x02003F26;
            }
            while (true) {
                switch (block) {
                    case 0x02003ECC: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EC0, 5, true);
                        Recomp.NoteBlock(ctx, 0x02003ECC);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x02003ECC);
                        // R4 and R5 are saved in an 8-byte frame because the merge steps use them
                        // as scratch. Both return paths restore them and release the frame.
                        ctx.R13 -= 8;
                        Memory.Write32(ctx.R13 + 0, ctx.R4);
                        Memory.Write32(ctx.R13 + 4, ctx.R5);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                        // R3 walks the list from the head while R2 trails as the last node below
                        // R1. An empty list (R0 == 0) goes straight to linking with no neighbours.
                        ctx.R3 = ctx.R0;
                        ctx.R2 = 0;
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003EE2, true);
                            block = 0x02003EE2;
                        } else
                            block = 0x02003ED6;
                        break;
                    }
                    case 0x02003ED6: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EC0, 2, true);
                        Recomp.NoteBlock(ctx, 0x02003ED6);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x02003ED6);
                        uint d1 = ctx.R1, s1 = ctx.R3;
                        uint r1_0 = d1-s1;
                        ctx.Z = r1_0 == 0; ctx.C = (d1 >= s1);
                        // The walk stops when R1 is at or below R3 in an unsigned compare, an ARM
                        // BLS. For example, R1 = 0x2100 passes a node at 0x2080 and stops at
                        // 0x2200.
                        if (!ctx.C || ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003EE2, true);
                            block = 0x02003EE2;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EC0, 3, true);
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EE0, 1, true);
                        // The walk advances one node. Reaching the end (R3 == 0) makes R1 the new
                        // tail.
                        ctx.R2 = ctx.R3;
                        ctx.R3 = Loads.Word(ctx.R3 + 4);
                        ctx.Z = ctx.R3 == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003ED6, true);
                            block = 0x02003ED6;
                        } else
                            block = 0x02003EE2;
                        break;
                    }
                    case 0x02003EE2: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EE0, 4, true);
                        // R1 is linked between predecessor R2 and successor R3.
                        Memory.Write32(ctx.R1 + 4, ctx.R3);
                        Memory.Write32(ctx.R1 + 0, ctx.R2);
                        ctx.Z = ctx.R3 == 0;
                        if (ctx.Z)
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F04, true);
                        else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EE0, 5, true);
                            Memory.Write32(ctx.R3 + 0, ctx.R1);
                            // R4 = R1 plus its length is the end of R1's range. When that end
                            // equals the successor's address, the two nodes merge. For example, R1
                            // = 0x2100 with length 0x40 ends at 0x2140. A successor at 0x2140 with
                            // length 0x20 gives R1 a length of 0x60, and R1 takes over the
                            // successor's next link.
                            ctx.R5 = Loads.Word(ctx.R1 + 8);
                            ctx.R4 = ctx.R1 + ctx.R5;
                            uint d2 = ctx.R4, s2 = ctx.R3;
                            uint r1_1 = d2-s2;
                            ctx.Z = r1_1 == 0;
                            if (!(ctx.Z))
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F04, true);
                            else {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003EE0, 6, true);
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F00, 1, true);
                                ctx.R4 = Loads.Word(ctx.R3 + 8);
                                ctx.R4 = ctx.R5 + ctx.R4;
                                Memory.Write32(ctx.R1 + 8, ctx.R4);
                                ctx.R3 = Loads.Word(ctx.R3 + 4);
                                Memory.Write32(ctx.R1 + 4, ctx.R3);
                                ctx.Z = ctx.R3 == 0;
                                if (ctx.Z)
                                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F04, true);
                                else {
                                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F00, 1, true);
                                    // The node after the absorbed successor points its previous
                                    // slot back at R1.
                                    Memory.Write32(ctx.R3 + 0, ctx.R1);
                                }
                            }
                        }
                        // From here on, R3 holds R1's current next pointer, whether or not a merge
                        // happened.
                        block = 0x02003F04;
                        break;
                    }
                    case 0x02003F04: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F00, 2, true);
                        // With no predecessor, R1 becomes the new head, which 0x02003F24 returns
                        // in R0.
                        ctx.Z = ctx.R2 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F24, true);
                            block = 0x02003F24;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F00, 5, true);
                        // The predecessor's next slot is set to R1. Adjacency is then tested: the
                        // predecessor's address plus its length equal to R1 means the two ranges
                        // touch.
                        Memory.Write32(ctx.R2 + 4, ctx.R1);
                        ctx.R4 = Loads.Word(ctx.R2 + 8);
                        ctx.R5 = ctx.R2 + ctx.R4;
                        uint d3 = ctx.R5, s3 = ctx.R1;
                        uint r1_2 = d3-s3;
                        ctx.N = (int)r1_2 < 0; ctx.Z = r1_2 == 0; ctx.C = (d3 >= s3); ctx.V = (int)((d3^s3) & (d3^r1_2)) < 0;
                        if (!(ctx.Z)) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F26, true);
                            block = 0x02003F26;
                            break;
                        }
                        // The predecessor absorbs R1. The lengths are summed into the predecessor,
                        // and its next pointer skips R1 to R3. R1's own words are not updated, and
                        // R0 keeps the original head.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F00, 6, true);
                        ctx.R1 = Loads.Word(ctx.R1 + 8);
                        ctx.R1 = ctx.R4 + ctx.R1;
                        Memory.Write32(ctx.R2 + 8, ctx.R1);
                        Memory.Write32(ctx.R2 + 4, ctx.R3);
                        uint d4 = ctx.R3, s4 = 0;
                        uint r1_3 = d4-s4;
                        ctx.N = (int)r1_3 < 0; ctx.Z = r1_3 == 0; ctx.C = (d4 >= s4); ctx.V = (int)((d4^s4) & (d4^r1_3)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003F26, true);
                            block = 0x02003F26;
                            break;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003F00, 1, true) + CPUTiming.FetchCycles(0x02003F20, 2, true);
                        // The node after the merged block gets its previous slot pointed at the
                        // predecessor.
                        Memory.Write32(ctx.R3 + 0, ctx.R2);
                        // R4 and R5 are restored and the frame released before the LR checks, so
                        // the stack is balanced on every exit.
                        ctx.R4 = Memory.Read32(ctx.R13 + 0);
                        ctx.R5 = Memory.Read32(ctx.R13 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                        ctx.R13 += 8;
                        uint r14_0 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(r14_0, (r14_0 & 1) != 0);
                        if ((r14_0 & ~1u) != tos) {
                            // These are this routine's own blocks, so a jump to them continues the
                            // dispatch loop.
                            if ((r14_0 & ~1u) is 0x02003ED6 or 0x02003EE2 or 0x02003F04 or 0x02003F24 or 0x02003F26) {
                                block = r14_0 & ~1u;
                                break;
                            }
                            // An address inside the routine that is not a known block cannot be
                            // resumed, so it throws.
                            if ((r14_0 & ~1u) is >= 0x02003ECE and < 0x02003F2A)
                                throw Recomp.JumpError("FUN_02003ECC", 0x02003F22, r14_0);
                            uint ra14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_0);
                            Recomp.TailJump(ctx, ra14, tos);
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                        return;
                    }
                    case 0x02003F24: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02003F20, 1, true);
                        uint d5 = ctx.R1, s5 = 0;
                        uint r1_4 = d5+s5;
                        // The flags come from adding zero: N and Z reflect R1, and C and V are
                        // clear. R1 is returned as the new head.
                        ctx.N = (int)r1_4 < 0; ctx.Z = r1_4 == 0; ctx.C = r1_4 < d5; ctx.V = (int)((d5^r1_4) & (s5^r1_4)) < 0;
                        ctx.R0 = r1_4;
                        block = 0x02003F26;
                        break;
                    }
                    case 0x02003F26: {
                        // This is the shared exit when no merge into a predecessor happened. R0
                        // holds either R1, set at 0x02003F24, or the original head.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003F20, 2, true);
                        ctx.R4 = Memory.Read32(ctx.R13 + 0);
                        ctx.R5 = Memory.Read32(ctx.R13 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                        ctx.R13 += 8;
                        uint r14_1 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                        if ((r14_1 & ~1u) != tos) {
                            if ((r14_1 & ~1u) is 0x02003ED6 or 0x02003EE2 or 0x02003F04 or 0x02003F24 or 0x02003F26) {
                                block = r14_1 & ~1u;
                                break;
                            }
                            if ((r14_1 & ~1u) is >= 0x02003ECE and < 0x02003F2A)
                                throw Recomp.JumpError("FUN_02003ECC", 0x02003F28, r14_1);
                            uint ra14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_1);
                            Recomp.TailJump(ctx, ra14, tos);
                        }
                        // The Thumb bit follows bit 0 of LR, matching a BX LR return.
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                        return;
                    }
                }
            }
        }
    }
}
