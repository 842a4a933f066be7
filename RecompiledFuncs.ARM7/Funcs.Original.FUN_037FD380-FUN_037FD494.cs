/*
 * Block allocation and release routines built on per-index heap records. FUN_037FD380 finds the
 * first block on a record's first list that is large enough, splits it when enough is left over,
 * and moves it to the front of a second list. It returns the block address plus 32. FUN_037FD494
 * takes such a pointer back, unlinks its header from the second list and passes it to FUN_037FD2D8
 * for the first list. Both find their record through a word table read from a literal, and both
 * wrap their list edits between FUN_037FE584 and FUN_037FE598, handing the first call's R0 result
 * to the second. Block headers hold the previous link at offset 0, the next link at 4 and the size
 * at 8.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = table index, R1 = record slot (a negative value picks the default stored
        /// in the table entry's first word) and R2 = requested byte count; R0 returns the block
        /// address plus 32, or 0 when the table entry is zero or no block fits.
        /// </summary>
        public static void FUN_037FD380(RecompContext ctx)
        {
            Recomp.NoteEntry(58708864u);
            uint code_0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Resume numbers are the decimal forms of the label addresses (58708888 is
                // 0x37FD398), so a pending resume re-enters right after the call it interrupted.
                if (Recomp.TakePendingResume(58708888u)) goto L_37FD398;
                if (Recomp.TakePendingResume(58708912u)) goto L_37FD3B0;
                if (Recomp.TakePendingResume(58708920u)) goto L_37FD3B8;
                if (Recomp.TakePendingResume(58708960u)) goto L_37FD3E0;
                if (Recomp.TakePendingResume(58708976u)) goto L_37FD3F0;
                if (Recomp.TakePendingResume(58708984u)) goto L_37FD3F8;
                if (Recomp.TakePendingResume(58709000u)) goto L_37FD408;
                if (Recomp.TakePendingResume(58709008u)) goto L_37FD410;
                if (Recomp.TakePendingResume(58709032u)) goto L_37FD428;
                if (Recomp.TakePendingResume(58709040u)) goto L_37FD430;
                if (Recomp.TakePendingResume(58709092u)) goto L_37FD464;
                if (Recomp.TakePendingResume(58709124u)) goto L_37FD484;
            }
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 58708864u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58708864u); }
            // Pushes R4–R8 and the link register in a 24-byte frame that FUN_037FD488 pops in the
            // same order.
            uint t_initR13_1 = ctx.R13;
            uint t_2 = t_initR13_1 - 24u;
            Write32(t_2 + 0U, ctx.R4);
            Write32(t_2 + 4U, ctx.R5);
            Write32(t_2 + 8U, ctx.R6);
            Write32(t_2 + 12U, ctx.R7);
            Write32(t_2 + 16U, ctx.R8);
            Write32(t_2 + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_2, 6);
            ctx.R13 = t_initR13_1 - 24u;
            // Arguments move into callee-saved registers because the calls below may overwrite
            // R0–R2; R8 stays 0, serving both as the failure result and as the null link written
            // later.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R7 = ctx.R2;
            ctx.R8 = 0U;
            Scheduler.Cycles += 4L;
            // The R0 result of FUN_037FE584 is copied to R6 and passed back to FUN_037FE598 on
            // each return path that follows.
            ctx.R14 = 0x037FD398u; Recomp.PushActiveCall(0x037FD398u);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD398u)) { return; }
L_37FD398:
            Scheduler.Cycles += 14L;
            // Loads the table base from the literal word after the function, then the entry for
            // the index at four bytes per entry.
            ctx.R1 = Word(0x037FD490u);
            ctx.R6 = ctx.R0;
            ctx.R1 = Word(ctx.R1 + (ctx.R4 << 2));
            uint t_3 = ctx.R1;
            uint t_4 = 0U;
            uint t_5 = t_3 - t_4;
            ctx.N = (int)t_5 < 0; ctx.Z = t_5 == 0U; ctx.C = t_3 >= t_4; ctx.V = (int)((t_3 ^ t_4) & (t_3 ^ t_5)) < 0;
            // A zero entry skips the search and returns 0 after the pairing call; R0 still holds
            // the FUN_037FE584 result here because only R1 changed.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L_37FD3B8;
            }
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD3B0u; Recomp.PushActiveCall(0x037FD3B0u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD3B0u)) { return; }
L_37FD3B0:
            Scheduler.Cycles += 4L;
            // R8 is still 0 here, so FUN_037FD488 returns 0.
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 4L;
            uint caller_0 = ctx.R14;
            Funcs.FUN_037FD488(ctx);
            Recomp.TailJump(ctx, caller_0, code_0);
            return;
L_37FD3B8:
            Scheduler.Cycles += 24L;
            uint t_6 = ctx.R5;
            uint t_7 = 0U;
            uint t_8 = t_6 - t_7;
            ctx.N = (int)t_8 < 0;
            ctx.V = (int)((t_6 ^ t_7) & (t_6 ^ t_8)) < 0;
            // Signed test of the slot: a negative value is replaced by the first word of the table
            // entry.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2L;
                ctx.R5 = Word(ctx.R1);
            }
            // Records are 12 bytes each, starting at the address held in entry word +16, so slot 2
            // lands at that base plus 24.
            ctx.R1 = Word(ctx.R1 + 16);
            ctx.R0 = 12U;
            Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R0);
            uint t_9 = ctx.R5 * ctx.R0 + ctx.R1;
            ctx.R4 = t_9;
            // R0 keeps the head at record +4 for the unlink call further down, since the search
            // loop changes only R1 and R5.
            ctx.R0 = Word(ctx.R4 + 4);
            // Adds the 32-byte header and rounds up to a multiple of 32: a request of 10 gives 73
            // & ~31 = 64, a request of 33 gives 96.
            ctx.R1 = ctx.R7 + 63;
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1 & ~31u;
            Scheduler.Cycles += 4L;
            goto L_37FD3F0;
L_37FD3E0:
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 58708960u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58708960u); }
            // First-fit scan: stops at the first block whose size at +8 is at least the rounded
            // request, compared as signed values; otherwise it follows the next link at +4 until
            // that link is 0.
            ctx.R1 = Word(ctx.R5 + 8);
            uint t_10 = ctx.R7;
            uint t_11 = ctx.R1;
            uint t_12 = t_10 - t_11;
            ctx.N = (int)t_12 < 0; ctx.Z = t_12 == 0U; ctx.V = (int)((t_10 ^ t_11) & (t_10 ^ t_12)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                goto L_37FD3F8;
            }
            Scheduler.Cycles += 4L;
            ctx.R5 = Word(ctx.R5 + 4);
L_37FD3F0:
            Scheduler.Cycles += 4L;
            uint t_13 = ctx.R5;
            ctx.Z = t_13 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L_37FD3E0;
            }
L_37FD3F8:
            Scheduler.Cycles += 4L;
            // A null R5 means the list was empty or nothing fit; the pairing call runs and 0 is
            // returned.
            uint t_14 = ctx.R5;
            uint t_15 = 0U;
            uint t_16 = t_14 - t_15;
            ctx.N = (int)t_16 < 0; ctx.Z = t_16 == 0U; ctx.C = t_14 >= t_15; ctx.V = (int)((t_14 ^ t_15) & (t_14 ^ t_16)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L_37FD410;
            }
            Scheduler.Cycles += 4L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD408u; Recomp.PushActiveCall(0x037FD408u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD408u)) { return; }
L_37FD408:
            Scheduler.Cycles += 4L;
            ctx.R0 = 0U;
            Scheduler.Cycles += 4L;
            uint caller_1 = ctx.R14;
            Funcs.FUN_037FD488(ctx);
            Recomp.TailJump(ctx, caller_1, code_0);
            return;
L_37FD410:
            Scheduler.Cycles += 10L;
            ctx.R1 = Word(ctx.R5 + 8);
            // R1 becomes the block's size minus the rounded request; the unsigned test splits only
            // when at least 64 bytes would remain.
            ctx.R1 = ctx.R1 - ctx.R7;
            uint t_17 = ctx.R1;
            uint t_18 = 64U;
            uint t_19 = t_17 - t_18;
            ctx.N = (int)t_19 < 0; ctx.Z = t_19 == 0U; ctx.C = t_17 >= t_18; ctx.V = (int)((t_17 ^ t_18) & (t_17 ^ t_19)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += 4L;
                goto L_37FD430;
            }
            Scheduler.Cycles += 4L;
            // With under 64 spare bytes the whole block is taken with its size unchanged;
            // FUN_037FD2B0 gets the head and the block, and its R0 result becomes the new head at
            // record +4.
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD428u; Recomp.PushActiveCall(0x037FD428u);
            Funcs.FUN_037FD2B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD428u)) { return; }
L_37FD428:
            Scheduler.Cycles += 4L;
            Write32(ctx.R4 + 4, ctx.R0);
            Scheduler.Cycles += 4L;
            goto L_37FD464;
L_37FD430:
            Scheduler.Cycles += 32L;
            // Split: the found block shrinks to the request, and a new header at block + request
            // takes the remainder and the old block's place in the list; a 256-byte block with a
            // 160-byte request leaves a 96-byte block at offset 160.
            Write32(ctx.R5 + 8, ctx.R7);
            ctx.R2 = ctx.R5 + ctx.R7;
            Write32(ctx.R2 + 8, ctx.R1);
            ctx.R0 = Word(ctx.R5 + 0);
            Write32(ctx.R5 + ctx.R7, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 4);
            Write32(ctx.R2 + 4, ctx.R0);
            uint t_20 = ctx.R0;
            ctx.Z = t_20 == 0U;
            // A non-null next neighbour gets its previous link at offset 0 pointed at the
            // remainder.
            if (!ctx.Z)
            {
                Write32(ctx.R0, ctx.R2);
            }
            ctx.R0 = Word(ctx.R2 + 0);
            uint t_21 = ctx.R0;
            ctx.Z = t_21 == 0U;
            if (!ctx.Z)
            {
                Write32(ctx.R0 + 4, ctx.R2);
            }
            // With no previous block, the remainder becomes the record's head at +4; Z still holds
            // the test of the previous link.
            if (ctx.Z)
            {
                Write32(ctx.R4 + 4, ctx.R2);
            }
L_37FD464:
            Scheduler.Cycles += 18L;
            // Pushes the block onto the front of the list headed at record +8, with previous link
            // 0 and the old head's previous link pointing at it.
            ctx.R0 = Word(ctx.R4 + 8);
            Write32(ctx.R5 + 4, ctx.R0);
            Write32(ctx.R5 + 0, ctx.R8);
            uint t_22 = ctx.R0;
            uint t_23 = 0U;
            uint t_24 = t_22 - t_23;
            ctx.N = (int)t_24 < 0; ctx.Z = t_24 == 0U; ctx.C = t_22 >= t_23; ctx.V = (int)((t_22 ^ t_23) & (t_22 ^ t_24)) < 0;
            if (!ctx.Z)
            {
                Write32(ctx.R0, ctx.R5);
            }
            ctx.R0 = ctx.R6;
            Write32(ctx.R4 + 8, ctx.R5);
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD484u; Recomp.PushActiveCall(0x037FD484u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD484u)) { return; }
L_37FD484:
            Scheduler.Cycles += 2L;
            // Returns the address just past the 32-byte header; FUN_037FD494 subtracts the same
            // 32.
            ctx.R0 = ctx.R5 + 32;
            Funcs.FUN_037FD488(ctx);
        }
    }

    public static partial class Original
    {
        /// <summary>
        /// Entry at an address inside FUN_037FD380's range that only counts cycles and tail-jumps
        /// to FUN_037FD698 with the link register it was called with.
        /// </summary>
        public static void static_1_037FD3E6(RecompContext ctx)
        {
            Recomp.NoteEntry(58708966u);
            uint code_0 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 2L;
            Recomp.NoteBlock(ctx, 58708966u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58708966u); }
            Scheduler.Cycles += 4L;
            uint caller_0 = ctx.R14;
            Funcs.FUN_037FD698(ctx);
            Recomp.TailJump(ctx, caller_0, code_0);
        }
    }

    public static partial class Original
    {
        /// <summary>
        /// Shared epilogue that pops R4–R8 and the link register in the order FUN_037FD380 pushed
        /// them, leaving R0 as the result.
        /// </summary>
        public static void FUN_037FD488(RecompContext ctx)
        {
            Recomp.NoteEntry(58709128u);
            uint code_0 = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58709128u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58709128u); }
            uint t_initR13_2 = ctx.R13;
            uint t_3 = t_initR13_2 + 0U;
            ctx.R4 = Read32(t_3);
            ctx.R5 = Read32(t_3 + 4U);
            ctx.R6 = Read32(t_3 + 8U);
            ctx.R7 = Read32(t_3 + 12U);
            ctx.R8 = Read32(t_3 + 16U);
            ctx.R14 = Read32(t_3 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_3, 6);
            ctx.R13 = t_initR13_2 + 24;
            uint t_4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_4, (t_4 & 1u) != 0U);
            // If the popped address is the one this call was entered with, control returns to the
            // C# caller; otherwise the target is dispatched indirectly, except that a target in
            // the six bytes from 0x37FD48A raises an error.
            if ((t_4 & ~1u) != code_0)
            {
                if (((t_4 & ~1u) - 0x37FD48Au) < 6u)
                    throw Recomp.JumpError("FUN_037FD488", 0x37FD48Cu, t_4);
                uint caller = ctx.R14;
                Recomp.IndirectJump(ctx, t_4);
                Recomp.TailJump(ctx, caller, code_0);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }

    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = table index, R1 = record slot (a negative value picks the table entry's
        /// default) and R2 = a pointer of the form FUN_037FD380 returns.
        /// </summary>
        public static void FUN_037FD494(RecompContext ctx)
        {
            Recomp.NoteEntry(58709140u);
            uint code_0 = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58709160u)) goto L_37FD4A8;
                if (Recomp.TakePendingResume(58709208u)) goto L_37FD4D8;
                if (Recomp.TakePendingResume(58709224u)) goto L_37FD4E8;
                if (Recomp.TakePendingResume(58709236u)) goto L_37FD4F4;
            }
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 58709140u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 58709140u); }
            // Pushes R3–R7 and the link register in a 24-byte frame that is popped again at the
            // end.
            uint t_initR13_4 = ctx.R13;
            uint t_5 = t_initR13_4 - 24u;
            Write32(t_5 + 0U, ctx.R3);
            Write32(t_5 + 4U, ctx.R4);
            Write32(t_5 + 8U, ctx.R5);
            Write32(t_5 + 12U, ctx.R6);
            Write32(t_5 + 16U, ctx.R7);
            Write32(t_5 + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_5, 6);
            ctx.R13 = t_initR13_4 - 24u;
            ctx.R7 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R2;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD4A8u; Recomp.PushActiveCall(0x037FD4A8u);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD4A8u)) { return; }
L_37FD4A8:
            Scheduler.Cycles += 32L;
            // Same table and record lookup as FUN_037FD380: entry word +16 gives the record array,
            // and the slot times 12 gives the record.
            ctx.R1 = Word(0x037FD4FCu);
            ctx.R4 = ctx.R0;
            ctx.R0 = Word(ctx.R1 + (ctx.R7 << 2));
            uint t_6 = ctx.R6;
            uint t_7 = 0U;
            uint t_8 = t_6 - t_7;
            ctx.N = (int)t_8 < 0; ctx.Z = t_8 == 0U; ctx.C = t_6 >= t_7; ctx.V = (int)((t_6 ^ t_7) & (t_6 ^ t_8)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2L;
                ctx.R6 = Word(ctx.R0);
            }
            ctx.R1 = Word(ctx.R0 + 16);
            ctx.R0 = 12U;
            Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R0);
            uint t_9 = ctx.R6 * ctx.R0 + ctx.R1;
            ctx.R7 = t_9;
            // Steps back over the 32-byte header to the block address.
            ctx.R5 = ctx.R5 - 32;
            // FUN_037FD2B0 receives the head at record +8 and the block, and its R0 result
            // replaces that head, taking the block off the list FUN_037FD380 put it on.
            ctx.R0 = Word(ctx.R7 + 8);
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD4D8u; Recomp.PushActiveCall(0x037FD4D8u);
            Funcs.FUN_037FD2B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD4D8u)) { return; }
L_37FD4D8:
            Scheduler.Cycles += 10L;
            Write32(ctx.R7 + 8, ctx.R0);
            // FUN_037FD2D8 then receives the head at record +4 and the block, and its R0 result
            // becomes the head of the list FUN_037FD380 searches.
            ctx.R0 = Word(ctx.R7 + 4);
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD4E8u; Recomp.PushActiveCall(0x037FD4E8u);
            Funcs.FUN_037FD2D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD4E8u)) { return; }
L_37FD4E8:
            Scheduler.Cycles += 6L;
            Write32(ctx.R7 + 4, ctx.R0);
            // R4 holds the FUN_037FE584 result and is passed back so the two calls pair around the
            // list edits.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x037FD4F4u; Recomp.PushActiveCall(0x037FD4F4u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD4F4u)) { return; }
L_37FD4F4:
            Scheduler.Cycles += 6L;
            // Inline epilogue that pops the entry frame and returns, leaving R0 as FUN_037FE598
            // set it.
            uint t_10 = ctx.R13;
            uint t_11 = t_10 + 0U;
            ctx.R3 = Read32(t_11);
            ctx.R4 = Read32(t_11 + 4U);
            ctx.R5 = Read32(t_11 + 8U);
            ctx.R6 = Read32(t_11 + 12U);
            ctx.R7 = Read32(t_11 + 16U);
            ctx.R14 = Read32(t_11 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_11, 6);
            ctx.R13 = t_10 + 24;
            uint t_12 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_12, (t_12 & 1u) != 0U);
            if ((t_12 & ~1u) != code_0)
            {
                // A jump to a target within this function, from 0x37FD496 up to 0x66 bytes on, has
                // no label to resume at and raises an error.
                if (((t_12 & ~1u) - 0x37FD496u) < 0x66u)
                    throw Recomp.JumpError("FUN_037FD494", 0x37FD4F8u, t_12);
                uint caller = ctx.R14;
                Recomp.IndirectJump(ctx, t_12);
                Recomp.TailJump(ctx, caller, code_0);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }

}
