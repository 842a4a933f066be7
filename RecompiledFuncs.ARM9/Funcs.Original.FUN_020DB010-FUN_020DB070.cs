/*
 * Emulates four small guest ARM routines on a shared RecompContext, with Scheduler cycle
 * accounting and Recomp return handling. FUN_020DB010 appends the node in R0 to a singly linked
 * list: the head pointer is stored at a fixed address and each node's link is at offset 40.
 * FUN_020DB03C walks that same list and returns the first node whose first word, passed with R0 to
 * FUN_0200D4B8, makes it return zero. FUN_020DB064 and FUN_020DB070 dispatch through a pointer
 * chain reached from offset 32 of the object in R0. Each routine can be re-entered at a label
 * through Recomp's pending-resume mechanism.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Appends node R0 to the list unless it is already linked, with no stack use. Example:
        /// with list A→B, B's offset-40 link becomes R0 and R0's link becomes 0. If R0 is already
        /// in the list, the list is left unchanged.
        /// </summary>
        public static void FUN_020DB010(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020db010);
            // Bit 0 of LR is cleared so that a Thumb return address (odd) and the same address
            // with bit 0 clear both match the caller's return point.
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            // When an unwind is being resumed, execution jumps straight to the block that was
            // interrupted and skips the entry code. The resume addresses are checked in a fixed
            // order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020db020))
                    goto label_020db020;
                if (Recomp.TakePendingResume(0x020db032))
                    goto label_020db032;
                if (Recomp.TakePendingResume(0x020db036))
                    goto label_020db036;
            }
            // Fetch cost is added before the event check, so a pending scheduler event can be
            // handled at this block boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db000, 4, true);
            Recomp.NoteBlock(ctx, 0x020db010);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020db010);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020db038);
            // R1 holds the address of the list head pointer. R2 is the current head.
            ctx.R1 = 36170064u;
            ctx.R2 = Loads.Word(ctx.R1);
            var tmp_12 = ctx.R2;
            var tmp_13 = 0u;
            var tmp_14 = tmp_12 - tmp_13;
            // A compare with zero always sets C and clears V, and Z tells whether the list is
            // empty. N is not updated in this check.
            ctx.Z = tmp_14 == 0;
            ctx.C = tmp_12 >= tmp_13;
            ctx.V = (int)((tmp_12 ^ tmp_13) & (tmp_12 ^ tmp_14)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020db020, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db000, 4, true);
                // If the list is empty, R0 becomes the head and its link is cleared, so it ends
                // the list.
                Memory.Write32(ctx.R1, ctx.R0);
                var tmp_5 = 0u;
                ctx.N = (int)tmp_5 < 0;
                ctx.Z = tmp_5 == 0;
                ctx.R1 = tmp_5;
                Memory.Write32(ctx.R0 + 40u, ctx.R1);
                var restoreThumb = ctx.R14;
                // Returns through LR. If LR does not point back to the caller, the target is
                // checked against this routine's own labels.
                Scheduler.Cycles += CPUTiming.JumpCycles(restoreThumb, (restoreThumb & 1) != 0);
                if ((restoreThumb & 0xFFFFFFFE) != savedReturn)
                {
                    var tmp_6 = restoreThumb & 0xFFFFFFFE;
                    switch (tmp_6)
                    {
                        case 0x020db020: goto label_020db020;
                        case 0x020db032: goto label_020db032;
                        case 0x020db036: goto label_020db036;
                        default: break;
                    }
                    // A target inside this routine's address range that is not one of its labels
                    // cannot be continued, so it raises a jump error instead of jumping.
                    if ((restoreThumb & 0xFFFFFFFE) >= 0x020db012 && (restoreThumb & 0xFFFFFFFE) < 0x020db03c)
                        throw Recomp.JumpError("FUN_020DB010", 0x020db01e, restoreThumb);
                    var tailRet = ctx.R14;
                    // For any other target, execution is handed to that address and then continues
                    // as a tail jump back toward the saved return point.
                    Recomp.IndirectJump(ctx, restoreThumb);
                    Recomp.TailJump(ctx, tailRet, savedReturn);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address. An odd
                // LR resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        label_020db020:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 2, true);
            Recomp.NoteBlock(ctx, 0x020db020);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020db020);
            // Compares the current node with R0. If they are equal, the node is already linked and
            // the routine returns without writing.
            var tmp_20 = ctx.R2;
            var tmp_21 = ctx.R0;
            var tmp_22 = tmp_20 - tmp_21;
            ctx.N = (int)tmp_22 < 0;
            ctx.Z = tmp_22 == 0;
            ctx.C = tmp_20 >= tmp_21;
            ctx.V = (int)((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020db036, true);
                goto label_020db036;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 3, true);
            // Loads the current node's link at offset 40. Zero means R2 is the tail.
            ctx.R1 = Loads.Word(ctx.R2 + 40u);
            var tmp_27 = ctx.R1;
            var tmp_28 = 0u;
            var tmp_29 = tmp_27 - tmp_28;
            ctx.Z = tmp_29 == 0;
            ctx.C = tmp_27 >= tmp_28;
            ctx.V = (int)((tmp_27 ^ tmp_28) & (tmp_27 ^ tmp_29)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020db032, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 4, true);
                // Links R0 after the tail and clears R0's own link. R1 ends as 0 with Z set, as
                // the flag writes show.
                Memory.Write32(ctx.R2 + 40u, ctx.R0);
                var tmp_7 = 0u;
                ctx.N = (int)tmp_7 < 0;
                ctx.Z = tmp_7 == 0;
                ctx.R1 = tmp_7;
                Memory.Write32(ctx.R0 + 40u, ctx.R1);
                var restoreThumb_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(restoreThumb_1, (restoreThumb_1 & 1) != 0);
                if ((restoreThumb_1 & 0xFFFFFFFE) != savedReturn)
                {
                    var tmp_8 = restoreThumb_1 & 0xFFFFFFFE;
                    switch (tmp_8)
                    {
                        case 0x020db020: goto label_020db020;
                        case 0x020db032: goto label_020db032;
                        case 0x020db036: goto label_020db036;
                        default: break;
                    }
                    if ((restoreThumb_1 & 0xFFFFFFFE) >= 0x020db012 && (restoreThumb_1 & 0xFFFFFFFE) < 0x020db03c)
                        throw Recomp.JumpError("FUN_020DB010", 0x020db030, restoreThumb_1);
                    var tailRet_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, restoreThumb_1);
                    Recomp.TailJump(ctx, tailRet_1, savedReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        label_020db032:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 2, true);
            // Moves to the next node and loops back to the duplicate check. The walk only ends at
            // the tail or at R0, so a cyclic list that lacks R0 is never left.
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020db020, true);
            goto label_020db020;
        label_020db036:;
            // Shared exit reached when R0 was found. LR is not changed here, so the loop normally
            // breaks on the first pass.
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 1, true);
                var restoreThumb_2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(restoreThumb_2, (restoreThumb_2 & 1) != 0);
                if ((restoreThumb_2 & 0xFFFFFFFE) == savedReturn)
                    break;
                var tmp_11 = restoreThumb_2 & 0xFFFFFFFE;
                switch (tmp_11)
                {
                    case 0x020db020: goto label_020db020;
                    case 0x020db032: goto label_020db032;
                    case 0x020db036: goto label_020db036;
                    default: break;
                }
                if ((restoreThumb_2 & 0xFFFFFFFE) >= 0x020db012 && (restoreThumb_2 & 0xFFFFFFFE) < 0x020db03c)
                    throw Recomp.JumpError("FUN_020DB010", 0x020db036, restoreThumb_2);
                var tailRet_2 = ctx.R14;
                Recomp.IndirectJump(ctx, restoreThumb_2);
                Recomp.TailJump(ctx, tailRet_2, savedReturn);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Searches the list for a node that FUN_0200D4B8 accepts. R4 keeps the key from R0 across
        /// calls, and R5 walks the nodes. Returns that node in R0, or 0 if the list is empty or no
        /// node matches.
        /// </summary>
        public static void FUN_020DB03C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020db03c);
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020db048))
                    goto label_020db048;
                if (Recomp.TakePendingResume(0x020db050))
                    goto label_020db050;
                if (Recomp.TakePendingResume(0x020db05a))
                    goto label_020db05a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db020, 2, true) + CPUTiming.FetchCycles(0x020db040, 4, true);
            Recomp.NoteBlock(ctx, 0x020db03c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020db03c);
            // Pushes R3, R4, R5 and LR as four words below SP, lowest register at the lowest
            // address, then moves SP down by 16.
            var tmp_12 = ctx.R13;
            var tmp_13 = tmp_12 - 16u;
            Memory.Write32(tmp_13, ctx.R3);
            Memory.Write32(tmp_13 + 4, ctx.R4);
            Memory.Write32(tmp_13 + 8, ctx.R5);
            Memory.Write32(tmp_13 + 12, ctx.R14);
            // Sequential stores cost less than separate ones, so the saving for four consecutive
            // words is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_13, 4, true);
            ctx.R13 = tmp_12 - 16u;
            // R4 holds the caller's R0 so it can be passed again on every iteration, because the
            // call may change R0.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020db060);
            ctx.R0 = 36170064u;
            ctx.R5 = Loads.Word(ctx.R0);
            var tmp_9 = ctx.R5;
            ctx.Z = tmp_9 == 0;
            // An empty list goes straight to the exit, where R0 = R5 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020db05a, true);
                goto label_020db05a;
            }
        label_020db048:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db040, 4, true);
            Recomp.NoteBlock(ctx, 0x020db048);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020db048);
            // R1 gets the node's first word. R0 gets the key, copied by an add of zero that also
            // sets flags, which nothing later reads.
            ctx.R1 = Loads.Word(ctx.R5);
            var tmp_18 = ctx.R4;
            var tmp_19 = 0u;
            var tmp_20 = tmp_18 + tmp_19;
            ctx.N = (int)tmp_20 < 0;
            ctx.Z = tmp_20 == 0;
            ctx.C = tmp_20 < tmp_18;
            ctx.V = (int)((tmp_18 ^ tmp_20) & (tmp_19 ^ tmp_20)) < 0;
            ctx.R0 = tmp_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200d4b8, true);
            // The return address is odd, so FUN_0200D4B8 returns into Thumb code at
            // label_020db050.
            ctx.R14 = 0x020db051;
            Recomp.PushActiveCall(0x020db050);
            Funcs.FUN_0200D4B8(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this routine is not the resume point, return at once.
            // Otherwise continue at the label after the call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020db050))
                return;
        label_020db050:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020db040, 2, true);
            var tmp_24 = ctx.R0;
            ctx.Z = tmp_24 == 0;
            // A zero result selects the current node. Otherwise the link at offset 40 is followed,
            // and a zero link ends the search with R5 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020db05a, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db040, 3, true);
                ctx.R5 = Loads.Word(ctx.R5 + 40u);
                var tmp_26 = ctx.R5;
                ctx.Z = tmp_26 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020db048, true);
                    goto label_020db048;
                }
            }
        label_020db05a:;
            uint tmp_33;
            while (true)
            {
                // Exit path: copies R5 into R0 as the result, then pops R3, R4, R5 and the saved
                // LR, restoring the caller's registers.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020db040, 2, true);
                var tmp_28 = ctx.R5;
                var tmp_29 = 0u;
                var tmp_30 = tmp_28 + tmp_29;
                ctx.N = (int)tmp_30 < 0;
                ctx.Z = tmp_30 == 0;
                ctx.C = tmp_30 < tmp_28;
                ctx.V = (int)((tmp_28 ^ tmp_30) & (tmp_29 ^ tmp_30)) < 0;
                ctx.R0 = tmp_30;
                var tmp_31 = ctx.R13;
                var tmp_32 = tmp_31;
                ctx.R3 = Memory.Read32(tmp_32);
                ctx.R4 = Memory.Read32(tmp_32 + 4);
                ctx.R5 = Memory.Read32(tmp_32 + 8);
                // The popped LR value is the return target. LR in the context is not changed by
                // the pop.
                tmp_33 = Memory.Read32(tmp_32 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_32, 4, false);
                ctx.R13 = tmp_31 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_33, (tmp_33 & 1) != 0);
                if ((tmp_33 & 0xFFFFFFFE) == savedReturn)
                    break;
                var tmp_34 = tmp_33 & 0xFFFFFFFE;
                // A popped target equal to one of this routine's labels re-enters the loop or the
                // exit instead of leaving.
                if (tmp_34 == 0x020db048)
                    goto label_020db048;
                if (tmp_34 == 0x020db05a)
                    goto label_020db05a;
                if ((tmp_33 & 0xFFFFFFFE) >= 0x020db03e && (tmp_33 & 0xFFFFFFFE) < 0x020db064)
                    throw Recomp.JumpError("FUN_020DB03C", 0x020db05c, tmp_33);
                var tmp_35 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_33);
                Recomp.TailJump(ctx, tmp_35, savedReturn);
                break;
            }
            // The Thumb bit comes from the popped return address, not from ctx.R14, because the
            // return used the stacked value.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_33 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Calls a handler chosen at runtime with the registers unchanged except R3 and LR. The
        /// handler comes from the word at offset 24 of a table, which is reached through offsets 32
        /// and then 12 from R0. R3 is saved and restored around the call.
        /// </summary>
        public static void FUN_020DB064(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020db064);
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020db06e))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db060, 5, true);
                Recomp.NoteBlock(ctx, 0x020db064);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020db064);
                // Saves R3 and LR. Eight bytes keep the stack layout the pop below expects.
                var tmp_10 = ctx.R13;
                var tmp_11 = tmp_10 - 8u;
                Memory.Write32(tmp_11, ctx.R3);
                Memory.Write32(tmp_11 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11, 2, true);
                ctx.R13 = tmp_10 - 8u;
                // Three dependent loads: R3 = [[[R0+32]+12]+24]. Each load needs the one before it
                // to be non-null.
                ctx.R3 = Loads.Word(ctx.R0 + 32u);
                ctx.R3 = Loads.Word(ctx.R3 + 12u);
                ctx.R3 = Loads.Word(ctx.R3 + 24u);
                var tmp_15 = ctx.R3;
                ctx.R14 = 0x020db06f;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_15, (tmp_15 & 1) != 0);
                ctx.R14 = 0x020db06f;
                // The handler is found by its address. LR points at the odd address 0x020db06f, so
                // it returns to the Thumb pop at 0x020db06e.
                Recomp.LookupFunc(tmp_15)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020db06e))
                    return;
            }
            uint tmp_20;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020db060, 1, true);
                var tmp_18 = ctx.R13;
                var tmp_19 = tmp_18;
                ctx.R3 = Memory.Read32(tmp_19);
                tmp_20 = Memory.Read32(tmp_19 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_19, 2, false);
                ctx.R13 = tmp_18 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_20, (tmp_20 & 1) != 0);
                if ((tmp_20 & 0xFFFFFFFE) != savedReturn)
                {
                    // A popped target equal to the pop instruction runs the pop again, taking
                    // another eight bytes off the stack.
                    if ((tmp_20 & 0xFFFFFFFE) == 0x020db06e)
                        continue;
                    if ((tmp_20 & 0xFFFFFFFE) >= 0x020db066 && (tmp_20 & 0xFFFFFFFE) < 0x020db070)
                        throw Recomp.JumpError("FUN_020DB064", 0x020db06e, tmp_20);
                    var tmp_21 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_20);
                    Recomp.TailJump(ctx, tmp_21, savedReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_20 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Same dispatch as FUN_020DB064 but through table offset 28. It also passes the caller's
        /// first stacked argument on to the handler.
        /// </summary>
        public static void FUN_020DB070(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020db070);
            var savedReturn = ctx.R14 & 0xFFFFFFFE;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020db080))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020db060, 8, true);
                Recomp.NoteBlock(ctx, 0x020db070);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020db070);
                var tmp_10 = ctx.R13;
                var tmp_11 = tmp_10 - 12u;
                Memory.Write32(tmp_11, ctx.R3);
                Memory.Write32(tmp_11 + 4, ctx.R4);
                Memory.Write32(tmp_11 + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_11, 3, true);
                ctx.R13 = tmp_10 - 12u;
                // After pushing three words and reserving one more, SP+16 is the word just above
                // the saved LR, which is the caller's SP at entry. Copying it to the new SP places
                // the argument where the handler reads its first stack argument.
                ctx.R13 = ctx.R13 - 4u;
                ctx.R4 = Loads.Word(ctx.R13 + 16u);
                Memory.Write32(ctx.R13, ctx.R4);
                ctx.R4 = Loads.Word(ctx.R0 + 32u);
                ctx.R4 = Loads.Word(ctx.R4 + 12u);
                // R4 = [[[R0+32]+12]+28]. R0 through R3 reach the handler unchanged.
                ctx.R4 = Loads.Word(ctx.R4 + 28u);
                var tmp_17 = ctx.R4;
                ctx.R14 = 0x020db081;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_17, (tmp_17 & 1) != 0);
                ctx.R14 = 0x020db081;
                Recomp.LookupFunc(tmp_17)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020db080))
                    return;
            }
            uint tmp_22;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020db080, 2, true);
                // Releases the reserved argument word before popping R3, R4 and the return
                // address, so SP ends 16 bytes higher than at the pop.
                ctx.R13 = ctx.R13 + 4u;
                var tmp_20 = ctx.R13;
                var tmp_21 = tmp_20;
                ctx.R3 = Memory.Read32(tmp_21);
                ctx.R4 = Memory.Read32(tmp_21 + 4);
                tmp_22 = Memory.Read32(tmp_21 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_21, 3, false);
                ctx.R13 = tmp_20 + 12u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_22, (tmp_22 & 1) != 0);
                if ((tmp_22 & 0xFFFFFFFE) != savedReturn)
                {
                    if ((tmp_22 & 0xFFFFFFFE) == 0x020db080)
                        continue;
                    if ((tmp_22 & 0xFFFFFFFE) >= 0x020db072 && (tmp_22 & 0xFFFFFFFE) < 0x020db084)
                        throw Recomp.JumpError("FUN_020DB070", 0x020db082, tmp_22);
                    var tmp_23 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_22);
                    Recomp.TailJump(ctx, tmp_23, savedReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_22 & 1) << 5), 0xFF);
            return;
        }
    }
}
