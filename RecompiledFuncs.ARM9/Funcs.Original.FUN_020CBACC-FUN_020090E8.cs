/*
 * Runs seven ARM routines against a shared RecompContext. Each method charges its fetch and access
 * cycles to Scheduler.Cycles and runs due events once the count reaches Scheduler.NextEvent. It
 * then updates registers and the N, Z, C and V flags, and returns through the link register or a
 * return address popped from the stack. FUN_020CBACC searches a 38-entry table of signed halfwords
 * for R0. FUN_020CBAF0 makes four calls in a fixed order around a saved register frame.
 * FUN_020CBB1C stores a halfword, and the four FUN_02009 methods load R0 with one of two constants
 * before calling FUN_02008FF0 or jumping to the address in R3. Direct calls sit between
 * PushActiveCall and PopActiveCall, and a pending resume re-enters a method at one of its labels
 * instead of at its start.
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
        /// Looks up R0 in a table of 38 signed halfwords whose base goes into R2. It returns the
        /// matching index in R0, or 0xFFFFFFFF when no entry matches, and leaves R1, R2 and R3
        /// changed.
        /// </summary>
        public static void FUN_020CBACC(RecompContext ctx)
        {
            const uint entry = 34388684u;
            Recomp.NoteEntry(entry);
            // The link register at entry, with bit 0 cleared; each exit compares its return target
            // with this value to tell a plain return from a jump elsewhere.
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, this jumps straight to the block label that matches the
            // pending address and skips the setup.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34388690u))
                    goto block_0;
                if (Recomp.TakePendingResume(34388702u))
                    goto block_1;
                if (Recomp.TakePendingResume(34388704u))
                    goto block_2;
            }

            // Charges three fetches, then lets the scheduler run any events that are now due
            // before the block's work.
            Scheduler.Cycles += CPUTiming.FetchCycles(34388672u, 3, true);
            Recomp.NoteBlock(ctx, 34388684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34388684u);
            // R3 is the loop index and starts at 0; R2 holds the table base.
            ctx.R3 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34388716u);
            ctx.R2 = 34574892u;
            // The branch goes to the bound test first, so index 0 is checked before any table
            // read.
            Scheduler.Cycles += CPUTiming.JumpCycles(34388704u, true);
            goto block_2;

        block_0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388672u, 4, true);
            Recomp.NoteBlock(ctx, 34388690u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34388690u);
            // Each entry is two bytes, so index 5 reads at R2 + 10. The load sign-extends, so a
            // stored -2 matches only R0 = 0xFFFFFFFE.
            ctx.R1 = ctx.R3 << 1;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            // Only Z is set by this equality compare; leaving the loop depends on the compare
            // against 38, not on these flags.
            uint difference = ctx.R0 - ctx.R1;
            ctx.Z = difference == 0u;
            // A mismatch charges the branch and falls through to block_1, which advances the
            // index.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34388702u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34388672u, 2,
                    true);
                // On a match the index moves into R0 through an add of zero. This leaves C and V
                // clear and sets N and Z from the index itself.
                uint value = ctx.R3;
                uint sum = value + 0u;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < value;
                ctx.V = (int)((value ^ sum) & (0u ^ sum)) < 0;
                ctx.R0 = sum;
                uint pc128 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc128,
                    (pc128 & 1u) != 0u);
                // R14 is not changed in this method, so this test normally fails and the method
                // just returns. A different target jumps to one of this method's labels, throws
                // for any other address from 34388686 to 34388719, or is passed to IndirectJump
                // and TailJump.
                if ((pc128 & 0xFFFFFFFEu) != thumbReturnTarget)
                {
                    switch (pc128 & 0xFFFFFFFEu)
                    {
                        case 34388690u:
                            goto block_0;
                        case 34388702u:
                            goto block_1;
                        case 34388704u:
                            goto block_2;
                        case >= 34388686u and <= 34388719u:
                            throw Recomp.JumpError("FUN_020CBACC",
                                34388700u, pc128);
                    }

                    uint pc131 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc128);
                    Recomp.TailJump(ctx, pc131, thumbReturnTarget);
                }

                // Sets CPSR bit 5, the Thumb bit, from bit 0 of R14, so execution continues in the
                // instruction set the return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5),
                    255);
                return;
            }

        block_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388672u, 1, true);
            // Advances the index after a mismatch and falls into the bound test below.
            ctx.R3 = ctx.R3 + 1u;

        block_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388704u, 2, true);
            uint counter = ctx.R3;
            // Compares against 38, where signed less-than means N != V. R3 = 37 gives 0xFFFFFFFF,
            // with N set and V clear, and loops again; R3 = 38 gives 0 and leaves the loop.
            uint remainder = counter - 38u;
            ctx.N = (int)remainder < 0;
            ctx.C = counter >= 38u;
            ctx.V = (int)((counter ^ 38u) & (counter ^ remainder)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34388690u, true);
                goto block_0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34388704u, 3, true);
            // No entry matched: 0 is inverted to 0xFFFFFFFF, which sets N and clears Z, as the
            // not-found result.
            ctx.R0 = 0u;
            uint inverted = ~ctx.R0;
            ctx.N = (int)inverted < 0;
            ctx.Z = inverted == 0u;
            ctx.R0 = inverted;
            uint pc137 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc137,
                (pc137 & 1u) != 0u);
            // Uses the same return dispatch as the match exit, with 34388712 passed to JumpError.
            if ((pc137 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc137 & 0xFFFFFFFEu)
                {
                    case 34388690u:
                        goto block_0;
                    case 34388702u:
                        goto block_1;
                    case 34388704u:
                        goto block_2;
                    case >= 34388686u and <= 34388719u:
                        throw Recomp.JumpError("FUN_020CBACC", 34388712u,
                            pc137);
                }

                uint pc140 = ctx.R14;
                Recomp.IndirectJump(ctx, pc137);
                Recomp.TailJump(ctx, pc140, thumbReturnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }


        /// <summary>
        /// Keeps the R0 it was called with in R4 and makes four calls, each with the word at R5 +
        /// 44 in R0. The calls are FUN_02020B74, then FUN_02020B6C only when R4 is not negative,
        /// then FUN_02020AD8 with R4 in R1, then FUN_02020B74 again. Finally it restores the saved
        /// registers and returns.
        /// </summary>
        public static void FUN_020CBAF0(RecompContext ctx)
        {
            const uint entry = 34388720u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Each resume address is the label that follows one of the calls, so a resumed run
            // continues right after that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34388732u))
                    goto block_5;
                if (Recomp.TakePendingResume(34388742u))
                    goto block_4;
                if (Recomp.TakePendingResume(34388752u))
                    goto block_6;
                if (Recomp.TakePendingResume(34388758u))
                    goto block_7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34388704u, 6, true);
            Recomp.NoteBlock(ctx, 34388720u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34388720u);
            // Pushes R3, R4, R5 and the link register as a 16-byte frame, with the lowest register
            // at the lowest address, matching the reads in block_7; SP is lowered only after the
            // stores.
            uint newSp = ctx.R13 - 16u;
            Memory.Write32(newSp + 0u, ctx.R3);
            Memory.Write32(newSp + 4u, ctx.R4);
            Memory.Write32(newSp + 8u, ctx.R5);
            Memory.Write32(newSp + 12u, ctx.R14);
            // The sequential-access saving for the four back-to-back stores is taken off the cycle
            // count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp,
                4, true);
            ctx.R13 = newSp;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34388760u);
            ctx.R5 = 35305256u;
            // Adding zero copies R0 into R4 and sets N and Z from it; C and V come out clear.
            uint source = ctx.R0;
            uint sum = source + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
            ctx.R4 = sum;
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33688436u, true);
            // R14 gets block_5's address plus one; the exit code in these methods treats bit 0 of
            // a return address as the Thumb bit.
            ctx.R14 = 34388733u;
            Recomp.PushActiveCall(34388732u);
            FUN_02020B74(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume at block_5's address, the method returns
            // at once, skipping the remaining calls and the register restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34388732u))
                return;

        block_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388704u, 2, true);
            // Tests R4 as a signed value against zero. V is always clear for a compare with 0, so
            // N != V means R4 is negative, and then the FUN_02020B6C call is skipped.
            uint compared = ctx.R4;
            uint difference = compared - 0u;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = compared >= 0u;
            ctx.V = (int)((compared ^ 0u) & (compared ^ difference)) < 0;
            if (ctx.N != ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(34388742u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34388736u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 44u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33688428u, true);
                ctx.R14 = 34388743u;
                Recomp.PushActiveCall(34388742u);
                FUN_02020B6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34388742u))
                    return;
            }

        block_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388736u, 5, true);
            // R5 is reloaded with the same base before use, so block_4 has it whether reached in
            // order, by the skip branch, or through the return dispatch in block_7.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34388760u);
            ctx.R5 = 35305256u;
            // R4 goes into R1 through an add of zero, so FUN_02020AD8 receives the word at R5 + 44
            // in R0 and the value this method was called with in R1.
            uint count = ctx.R4;
            uint countSum = count + 0u;
            ctx.N = (int)countSum < 0;
            ctx.Z = countSum == 0u;
            ctx.C = countSum < count;
            ctx.V = (int)((count ^ countSum) & (0u ^ countSum)) < 0;
            ctx.R1 = countSum;
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33688280u, true);
            ctx.R14 = 34388753u;
            Recomp.PushActiveCall(34388752u);
            FUN_02020AD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34388752u)) return;

        block_6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34388736u, 3, true);
            // Calls FUN_02020B74 a second time, again with the word at R5 + 44 in R0.
            ctx.R0 = Loads.Word(ctx.R5 + 44u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33688436u, true);
            ctx.R14 = 34388759u;
            Recomp.PushActiveCall(34388758u);
            FUN_02020B74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34388758u)) return;

        block_7:;
            // Charges one cycle beyond the fetch for the pop; the popped words restore R3, R4 and
            // R5 in the order they were pushed.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34388736u, 1,
                true);
            uint oldSp = ctx.R13;
            ctx.R3 = Memory.Read32(oldSp + 0u);
            ctx.R4 = Memory.Read32(oldSp + 4u);
            ctx.R5 = Memory.Read32(oldSp + 8u);
            // The saved link register becomes the return target and is not written back to R14.
            uint pc157 = Memory.Read32(oldSp + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp, 4,
                false);
            ctx.R13 = oldSp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc157,
                (pc157 & 1u) != 0u);
            // A popped target other than the entry link value is dispatched. 34388742 resumes at
            // block_4, other addresses from 34388722 to 34388763 throw, and anything else goes
            // through IndirectJump and TailJump.
            if ((pc157 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc157 & 0xFFFFFFFEu)
                {
                    case 34388742u:
                        goto block_4;
                    case >= 34388722u and <= 34388763u:
                        throw Recomp.JumpError("FUN_020CBAF0", 34388758u,
                            pc157);
                }

                uint pc160 = ctx.R14;
                Recomp.IndirectJump(ctx, pc157);
                Recomp.TailJump(ctx, pc160, thumbReturnTarget);
            }

            // The Thumb bit comes from the popped word rather than from R14, since the return
            // address was taken from the stack.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc157 & 1u) << 5), 255);
        }

        /// <summary>
        /// Stores the low 16 bits of R0 at a constant address plus 4, leaves R1 holding that
        /// constant, and returns through R14.
        /// </summary>
        public static void FUN_020CBB1C(RecompContext ctx)
        {
            const uint entry = 34388764u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Adds the fetch charges from two base addresses together before the single event
            // check.
            Scheduler.Cycles += CPUTiming.FetchCycles(34388736u, 2, true) +
                                CPUTiming.FetchCycles(34388768u,
                                    1, true);
            Recomp.NoteBlock(ctx, 34388764u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34388764u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34388772u);
            ctx.R1 = 34659704u;
            // The cast drops the upper 16 bits, so R0 = 0x12345 writes 0x2345.
            Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
            uint rawR14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(rawR14,
                (rawR14 & 1u) != 0u);
            // A different target takes the default arm, which makes the indirect and tail jump
            // inside the switch; targets from 34388766 to 34388775 throw first.
            if ((rawR14 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (rawR14 & 0xFFFFFFFEu)
                {
                    case >= 34388766u and <= 34388775u:
                        throw Recomp.JumpError("FUN_020CBB1C",
                            34388768u, rawR14);
                    default:
                        uint retPC = ctx.R14;
                        Recomp.IndirectJump(ctx, rawR14);
                        Recomp.TailJump(ctx, retPC, thumbReturnTarget);
                        break;
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_02008FF0 with a constant in R0, the caller's R0 in R1, 255 in R2 and 0 in R3,
        /// keeping R3 and the link register on the stack across the call.
        /// </summary>
        public static void FUN_020090AC(RecompContext ctx)
        {
            const uint entry = 33591468u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume at the address after the call skips the push and the call and goes
            // straight to the pop.
            if (!Recomp.HasPendingResume ||
                !Recomp.TakePendingResume(33591482u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33591456u, 7,
                    true);
                Recomp.NoteBlock(ctx, 33591468u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33591468u);
                uint newSp = ctx.R13 - 8u;
                Memory.Write32(newSp + 0u, ctx.R3);
                Memory.Write32(newSp + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2,
                    true);
                ctx.R13 = newSp;
                // Only C and V are set from this add, because the move of zero below sets N and Z
                // before anything reads them.
                uint source = ctx.R0;
                uint sum = source + 0u;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33591484u);
                ctx.R0 = 34692308u;
                ctx.R2 = 255u;
                // Loading zero into R3 sets Z and clears N.
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R3 = zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33591280u, true);
                ctx.R14 = 33591483u;
                Recomp.PushActiveCall(33591482u);
                FUN_02008FF0(ctx);
                Recomp.PopActiveCall();
                // During an unwind that cannot resume here, the method returns without popping its
                // frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591482u))
                    return;
            }

            // Pops R3 and the return address from the 8-byte frame pushed above.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33591456u, 1,
                true);
            uint oldSp = ctx.R13;
            ctx.R3 = Memory.Read32(oldSp + 0u);
            uint pc172 = Memory.Read32(oldSp + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp, 2,
                false);
            ctx.R13 = oldSp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc172,
                (pc172 & 1u) != 0u);
            // A target other than the entry link value throws if it lies from 33591470 to
            // 33591487; otherwise it goes through IndirectJump and TailJump.
            if ((pc172 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc172 & 0xFFFFFFFEu)
                {
                    case >= 33591470u and <= 33591487u:
                        throw Recomp.JumpError("FUN_020090AC", 33591482u,
                            pc172);
                }

                uint pc175 = ctx.R14;
                Recomp.IndirectJump(ctx, pc172);
                Recomp.TailJump(ctx, pc175, thumbReturnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc172 & 1u) << 5), 255);
        }

        /// <summary>
        /// Has the same shape as FUN_020090AC, but loads a different constant into R0 and takes R2
        /// from the caller's R1 instead of fixing it at 255. FUN_02008FF0 receives the constant,
        /// the caller's R0, the caller's R1 and 0.
        /// </summary>
        public static void FUN_020090C0(RecompContext ctx)
        {
            const uint entry = 33591488u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (!Recomp.HasPendingResume ||
                !Recomp.TakePendingResume(33591504u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33591488u, 8,
                    true);
                Recomp.NoteBlock(ctx, 33591488u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33591488u);
                uint newSp = ctx.R13 - 8u;
                Memory.Write32(newSp + 0u, ctx.R3);
                Memory.Write32(newSp + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 2,
                    true);
                ctx.R13 = newSp;
                // R0 and R1 are copied into R3 and R2 first because both are overwritten next; R3
                // is then reused and cleared once R1 has its value.
                ctx.R3 = ctx.R0;
                ctx.R2 = ctx.R1;
                uint source = ctx.R3;
                uint sum = source + 0u;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
                ctx.R1 = sum;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33591508u);
                ctx.R0 = 34692300u;
                // N and Z come from this zero, so the add above needs to set only C and V.
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R3 = zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(33591280u, true);
                ctx.R14 = 33591505u;
                Recomp.PushActiveCall(33591504u);
                FUN_02008FF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33591504u))
                    return;
            }

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33591488u, 1,
                true);
            uint oldSp = ctx.R13;
            ctx.R3 = Memory.Read32(oldSp + 0u);
            uint pc189 = Memory.Read32(oldSp + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(oldSp, 2,
                false);
            ctx.R13 = oldSp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc189,
                (pc189 & 1u) != 0u);
            if ((pc189 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc189 & 0xFFFFFFFEu)
                {
                    case >= 33591490u and <= 33591511u:
                        throw Recomp.JumpError("FUN_020090C0", 33591504u,
                            pc189);
                }

                uint pc192 = ctx.R14;
                Recomp.IndirectJump(ctx, pc189);
                Recomp.TailJump(ctx, pc192, thumbReturnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((pc189 & 1u) << 5), 255);
        }

        /// <summary>
        /// Jumps to the odd address 33591369 with R0 set to the same constant as in FUN_020090C0
        /// and the caller's R0 in R1. R2 passes through unchanged, R3 holds the target, and R14
        /// stays as it was at entry.
        /// </summary>
        public static void FUN_020090D8(RecompContext ctx)
        {
            const uint entry = 33591512u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(33591488u, 4, true);
            Recomp.NoteBlock(ctx, 33591512u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33591512u);
            uint source = ctx.R0;
            uint sum = source + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33591520u);
            ctx.R0 = 34692300u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33591524u);
            // The target has bit 0 set, so JumpCycles charges a Thumb jump. With bit 0 cleared,
            // the target differs from the entry link value unless the two happen to match, so
            // control normally goes to the dispatch.
            ctx.R3 = 33591369u;
            uint pc199 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc199,
                (pc199 & 1u) != 0u);
            // Targets from 33591514 to 33591527 throw; any other target goes to IndirectJump, and
            // the unchanged R14 is then passed to TailJump.
            if ((pc199 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc199 & 0xFFFFFFFEu)
                {
                    case >= 33591514u and <= 33591527u:
                        throw Recomp.JumpError("FUN_020090D8", 33591518u,
                            pc199);
                }

                uint pc202 = ctx.R14;
                Recomp.IndirectJump(ctx, pc199);
                Recomp.TailJump(ctx, pc202, thumbReturnTarget);
            }

            // Reached only when the target equals the entry link value; the Thumb bit then comes
            // from R14.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Matches FUN_020090D8 except that R0 gets the constant FUN_020090AC uses; the jump target
        /// and the flag updates are the same.
        /// </summary>
        public static void FUN_020090E8(RecompContext ctx)
        {
            const uint entry = 33591528u;
            Recomp.NoteEntry(entry);
            uint thumbReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(33591520u, 4, true);
            Recomp.NoteBlock(ctx, 33591528u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33591528u);
            // Adding zero copies R0 into R1 and sets N and Z from it, with C and V clear.
            uint source = ctx.R0;
            uint sum = source + 0u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < source;
            ctx.V = (int)((source ^ sum) & (0u ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33591536u);
            ctx.R0 = 34692308u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33591540u);
            ctx.R3 = 33591369u;
            uint pc209 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc209,
                (pc209 & 1u) != 0u);
            // The dispatch mirrors FUN_020090D8, with 33591530 to 33591543 as the range that
            // throws.
            if ((pc209 & 0xFFFFFFFEu) != thumbReturnTarget)
            {
                switch (pc209 & 0xFFFFFFFEu)
                {
                    case >= 33591530u and <= 33591543u:
                        throw Recomp.JumpError("FUN_020090E8", 33591534u,
                            pc209);
                }

                uint pc212 = ctx.R14;
                Recomp.IndirectJump(ctx, pc209);
                Recomp.TailJump(ctx, pc212, thumbReturnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
