/*
 * Builds and reorders a table of 20-byte entries for the object passed in R0. Any earlier table
 * pointer at offset 0x1D38 is passed to FUN_02026CE8 and cleared. Records are then walked from
 * offset 0xA4 up to the first one whose 3-bit field is 7, a table sized from that count comes back
 * from FUN_02026998, and it is filled with the records that FUN_020313C8 accepts, with the kept
 * count at 0x1D3C. A last pass swaps entries whose record field is 6 ahead of the rest, using a
 * 20-byte stack scratch. The routine runs as a switch over block addresses inside a loop, so a
 * pending resume or a popped local return can continue at any block, and local helpers charge
 * cycles, set compare flags and wrap calls.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loop sentinel. No block sits at address 0, so setting pc to it ends the dispatch loop.
        /// </summary>
        private const uint Finished020315F0 = 0;

        /// <summary>
        /// Blocks a resumed run may re-enter. Five of them follow a call (0x0203161c, 0x0203163c,
        /// 0x02031678, 0x020316a4, 0x020316cc), and the rest are loop and branch labels. Each one
        /// skips the prologue because the frame is already on the stack.
        /// </summary>
        private static readonly uint[] ResumePoints020315F0 =
        {
            0x0203161c, 0x02031624, 0x02031630, 0x0203163c, 0x02031640, 0x02031678,
            0x02031690, 0x020316a4, 0x020316cc, 0x020316d0, 0x020316f8, 0x02031728,
            0x02031788, 0x0203178c, 0x02031794, 0x0203179c, 0x020317a0, 0x020317b0,
        };

        public static void FUN_020315F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020315f0);
            // Entry return address with bit 0 cleared. The epilogue compares the popped address
            // against it to detect a normal return.
            uint r14Thumb = ctx.R14 & ~1u;

            uint pc = 0x020315f0;
            if (Recomp.HasPendingResume)
            {
                // The first listed point that TakePendingResume claims wins. If none matches, pc
                // stays at the entry and the prologue runs.
                foreach (uint point in ResumePoints020315F0)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        pc = point;
                        break;
                    }
                }
            }

            // Fall-through between blocks is an explicit pc assignment with no jump cost, while
            // taken branches go through Branch, which adds JumpCycles.
            while (pc != Finished020315F0)
            {
                switch (pc)
                {
                    case 0x020315f0:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020315e0, 4, false) + CPUTiming.FetchCycles(0x02031600, 6, false);
                        EnterBlock(ctx, 0x020315f0);
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 0x24;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4, ctx.R4);
                        Memory.Write32(frame + 8, ctx.R5);
                        Memory.Write32(frame + 12, ctx.R6);
                        Memory.Write32(frame + 16, ctx.R7);
                        Memory.Write32(frame + 20, ctx.R8);
                        Memory.Write32(frame + 24, ctx.R9);
                        Memory.Write32(frame + 28, ctx.R10);
                        Memory.Write32(frame + 32, ctx.R14);
                        // Nine saved registers make one store burst, so the sequential saving is
                        // refunded.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 9, true);
                        ctx.R13 = stackTop - 0x24;
                        // After the 0x24-byte register frame, 0x14 more bytes are reserved. That
                        // is one table entry, used as the swap buffer in the reorder pass.
                        ctx.R13 = ctx.R13 - 0x14;
                        ctx.R4 = ctx.R0;
                        ctx.R0 = ctx.R4 + 0x1000;
                        // The pointer is 0x1000 + 0xD38 = 0x1D38 bytes into the object. The same
                        // split addressing reaches the count at 0x1D3C.
                        ctx.R0 = Loads.Word(ctx.R0 + 0xd38);
                        ctx.R8 = 1;
                        SetSubtractFlags(ctx, ctx.R0, 0);
                        // R5 is the entry size of 20 bytes, R8 holds 1 and R9 holds 0. Later
                        // blocks use R8 and R9 both as flag values and as the values stored into
                        // fields.
                        ctx.R5 = 0x14;
                        ctx.R9 = 0;
                        if (ctx.Z)
                        {
                            pc = Branch(0x02031624);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031600, 1, false);
                        // R0 still holds the old table pointer at this call, and the slot is
                        // zeroed only after the call returns.
                        if (!CallSub(ctx, 0x02026ce8, true, 0x0203161c, Funcs.FUN_02026CE8))
                            return;
                        pc = 0x0203161c;
                        break;
                    }

                    case 0x0203161c:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031600, 1, false) + CPUTiming.FetchCycles(0x02031620, 1, false);
                        ctx.R0 = ctx.R4 + 0x1000;
                        Memory.Write32(ctx.R0 + 0xd38, ctx.R9);
                        pc = 0x02031624;
                        break;

                    case 0x02031624:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031620, 3, false);
                        // R7 walks the records from offset 0xA4, and R6 counts how many come
                        // before the terminator.
                        ctx.R7 = ctx.R4 + 0xa4;
                        ctx.R6 = 0;
                        pc = Branch(0x02031640);
                        break;

                    case 0x02031630:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031620, 3, false);
                        EnterBlock(ctx, 0x02031630);
                        ctx.R0 = ctx.R7;
                        ctx.R6 = ctx.R6 + 1;
                        if (!CallSub(ctx, 0x02030c80, false, 0x0203163c, Funcs.FUN_02030C80))
                            return;
                        pc = 0x0203163c;
                        break;

                    case 0x0203163c:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031620, 1, false);
                        // The R0 result of FUN_02030C80 is added to the cursor, so it is used as
                        // the step to the next record.
                        ctx.R7 = ctx.R7 + ctx.R0;
                        pc = 0x02031640;
                        break;

                    case 0x02031640:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031640, 8, false);
                        ctx.R0 = Loads.Word(ctx.R7 + 16);
                        // Shifting left by 1 and then right by 29 keeps bits 28–30. For a word of
                        // 0x70000000 the result is 0xE0000000 >> 29 = 7, the terminator value, and
                        // bit 31 is dropped.
                        ctx.R0 = ctx.R0 << 1;
                        ctx.R0 = ctx.R0 >> 29;
                        ctx.Z = ctx.R0 == 7;
                        // R0 becomes 0 when the field is 7 and 1 otherwise, so the following
                        // compare exits the loop only at the terminator.
                        ctx.R0 = ctx.Z ? ctx.R9 : ctx.R8;
                        SetSubtractFlags(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            pc = Branch(0x02031630);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031660, 4, false);
                        ctx.R0 = ctx.R4 + 0x1000;
                        // The count is zeroed before the empty-case branch, so zero records leave
                        // both 0x1D38 and 0x1D3C at 0.
                        Memory.Write32(ctx.R0 + 0xd3c, ctx.R9);
                        SetSubtractFlags(ctx, ctx.R6, 0);
                        if (ctx.Z)
                        {
                            pc = Branch(0x020317b0);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031660, 2, false);
                        // The requested size is count times 20. For example, 3 records ask for 60
                        // bytes. The returned R0 is stored at 0x1D38 as the table base.
                        ctx.R0 = ctx.R6 * ctx.R5;
                        if (!CallSub(ctx, 0x02026998, true, 0x02031678, Funcs.FUN_02026998))
                            return;
                        pc = 0x02031678;
                        break;

                    case 0x02031678:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031660, 2, false) + CPUTiming.FetchCycles(0x02031680, 4, false);
                        ctx.R6 = ctx.R4 + 0x1000;
                        Memory.Write32(ctx.R6 + 0xd38, ctx.R0);
                        ctx.R0 = ctx.R4 + 0x13c;
                        ctx.R10 = ctx.R4 + 0xa4;
                        // 0x13C + 0x1C00 = 0x1D3C, so R7 points at the count word that the accept
                        // path increments. R10 restarts the record walk at 0xA4.
                        ctx.R7 = ctx.R0 + 0x1c00;
                        pc = Branch(0x020316d0);
                        break;

                    case 0x02031690:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031680, 4, false) + CPUTiming.FetchCycles(0x020316a0, 1, false);
                        EnterBlock(ctx, 0x02031690);
                        ctx.R1 = Loads.Word(ctx.R6 + 0xd38);
                        ctx.R2 = Loads.Word(ctx.R6 + 0xd3c);
                        ctx.R0 = ctx.R10;
                        // The next free slot is base + count*20. With a count of 2 it is base+40,
                        // so a record that FUN_020313C8 rejects leaves its slot to be reused by
                        // the next record.
                        ctx.R1 = ctx.R2 * ctx.R5 + ctx.R1;
                        if (!CallSub(ctx, 0x020313c8, false, 0x020316a4, Funcs.FUN_020313C8))
                            return;
                        pc = 0x020316a4;
                        break;

                    case 0x020316a4:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020316a0, 7, false) + CPUTiming.FetchCycles(0x020316c0, 3, false);
                        SetSubtractFlags(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            ctx.R0 = Loads.Word(ctx.R6 + 0xd38);
                            ctx.R1 = Loads.Word(ctx.R6 + 0xd3c);
                            ctx.R0 = ctx.R1 * ctx.R5 + ctx.R0;
                            // On acceptance, the slot's word at +16 receives the record pointer,
                            // and the count grows by one.
                            Memory.Write32(ctx.R0 + 0x10, ctx.R10);
                            ctx.R0 = Loads.Word(ctx.R7);
                            ctx.R0 = ctx.R0 + 1;
                            Memory.Write32(ctx.R7, ctx.R0);
                        }

                        ctx.R0 = ctx.R10;
                        if (!CallSub(ctx, 0x02030c80, false, 0x020316cc, Funcs.FUN_02030C80))
                            return;
                        pc = 0x020316cc;
                        break;

                    case 0x020316cc:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020316c0, 1, false);
                        ctx.R10 = ctx.R10 + ctx.R0;
                        pc = 0x020316d0;
                        break;

                    case 0x020316d0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020316c0, 4, false) + CPUTiming.FetchCycles(0x020316e0, 4, false);
                        ctx.R0 = Loads.Word(ctx.R10 + 16);
                        ctx.R0 = ctx.R0 << 1;
                        ctx.R0 = ctx.R0 >> 29;
                        ctx.Z = ctx.R0 == 7;
                        ctx.R0 = ctx.Z ? ctx.R9 : ctx.R8;
                        SetSubtractFlags(ctx, ctx.R0, 0);
                        if (!ctx.Z)
                        {
                            pc = Branch(0x02031690);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020316e0, 2, false);
                        // R7 becomes the outer index i of the reorder pass, starting at 0.
                        ctx.R7 = 0;
                        pc = Branch(0x020317a0);
                        break;

                    case 0x020316f8:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020316e0, 2, false) + CPUTiming.FetchCycles(0x02031700, 7, false);
                        EnterBlock(ctx, 0x020316f8);
                        ctx.R1 = ctx.R4 + 0x1000;
                        ctx.R1 = Loads.Word(ctx.R1 + 0xd38);
                        // R9 is entry i. R1 keeps the table base for the inner loop's slot
                        // arithmetic.
                        ctx.R9 = ctx.R7 * ctx.R5 + ctx.R1;
                        ctx.R2 = Loads.Word(ctx.R9 + 16);
                        // The field is read from the record that entry+16 points to. An entry
                        // whose field is already 6 needs no move, so i simply advances.
                        ctx.R2 = Loads.Word(ctx.R2 + 16);
                        ctx.R2 = ctx.R2 << 1;
                        ctx.R2 = ctx.R2 >> 29;
                        ctx.Z = ctx.R2 == 6;
                        if (ctx.Z)
                        {
                            pc = Branch(0x0203179c);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031700, 1, false) + CPUTiming.FetchCycles(0x02031720, 2, false);
                        ctx.R3 = ctx.R7 + 1;
                        // The inner index j starts at i+1. R8 is cleared and is set to 1 only if a
                        // swap happens.
                        ctx.R8 = 0;
                        pc = Branch(0x0203178c);
                        break;

                    case 0x02031728:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031720, 6, false) + CPUTiming.FetchCycles(0x02031740, 1, false);
                        EnterBlock(ctx, 0x02031728);
                        ctx.R6 = ctx.R3 * ctx.R5 + ctx.R1;
                        ctx.R2 = Loads.Word(ctx.R6 + 16);
                        ctx.R2 = Loads.Word(ctx.R2 + 16);
                        ctx.R2 = ctx.R2 << 1;
                        ctx.R2 = ctx.R2 >> 29;
                        ctx.Z = ctx.R2 == 6;
                        if (!ctx.Z)
                        {
                            pc = Branch(0x02031788);
                            break;
                        }

                        Scheduler.Cycles +=
                            3 +
                            CPUTiming.FetchCycles(0x02031740, 7, false) +
                            CPUTiming.FetchCycles(0x02031760, 8, false) +
                            CPUTiming.FetchCycles(0x02031780, 2, false);
                        ctx.R8 = ctx.R6;
                        uint source = ctx.R8;
                        // Entry j goes to the stack scratch, entry i goes to slot j, and the
                        // scratch goes to slot i, 16 bytes in a burst plus the pointer word each
                        // time. This overwrites R0–R3 and R10.
                        LoadFourWords(ctx, source);
                        ctx.R8 = source + 0x10;
                        ctx.R12 = ctx.R13;
                        ctx.R10 = ctx.R12;
                        uint destination = ctx.R12;
                        StoreFourWords(ctx, destination);
                        ctx.R12 = destination + 0x10;
                        ctx.R0 = Loads.Word(ctx.R8);
                        ctx.R8 = 1;
                        Memory.Write32(ctx.R12, ctx.R0);
                        LoadFourWords(ctx, ctx.R9);
                        StoreFourWords(ctx, ctx.R6);
                        ctx.R0 = Loads.Word(ctx.R9 + 0x10);
                        Memory.Write32(ctx.R6 + 0x10, ctx.R0);
                        LoadFourWords(ctx, ctx.R10);
                        StoreFourWords(ctx, ctx.R9);
                        ctx.R0 = Loads.Word(ctx.R13 + 16);
                        Memory.Write32(ctx.R9 + 0x10, ctx.R0);
                        pc = Branch(0x02031794);
                        break;
                    }

                    case 0x02031788:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031780, 1, false);
                        ctx.R3 = ctx.R3 + 1;
                        pc = 0x0203178c;
                        break;

                    case 0x0203178c:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031780, 2, false);
                        // R0 still holds the count loaded at 0x020317a0, because neither
                        // 0x020316f8 nor 0x02031788 changes it. N != V gives a signed j < count.
                        uint difference = ctx.R3 - ctx.R0;
                        ctx.N = (difference & 0x80000000u) != 0;
                        ctx.V = ((ctx.R3 ^ ctx.R0) & (ctx.R3 ^ difference) & 0x80000000u) != 0;
                        if (ctx.N != ctx.V)
                        {
                            pc = Branch(0x02031728);
                            break;
                        }

                        pc = 0x02031794;
                        break;
                    }

                    case 0x02031794:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031780, 2, false);
                        // R8 == 0 means no later entry has field 6, so the rest are all non-6 and
                        // the pass ends. For fields [3,6,6,2], i=0 swaps with j=1, i=1 swaps with
                        // j=2, and i=2 finds none, which leaves [6,6,3,2].
                        SetSubtractFlags(ctx, ctx.R8, 0);
                        if (ctx.Z)
                        {
                            pc = Branch(0x020317b0);
                            break;
                        }

                        pc = 0x0203179c;
                        break;

                    case 0x0203179c:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031780, 1, false);
                        ctx.R7 = ctx.R7 + 1;
                        pc = 0x020317a0;
                        break;

                    case 0x020317a0:
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020317a0, 4, false);
                        ctx.R0 = ctx.R4 + 0x1000;
                        // The count is reloaded on every outer iteration because a swap overwrites
                        // R0.
                        ctx.R0 = Loads.Word(ctx.R0 + 0xd3c);
                        SetSubtractFlags(ctx, ctx.R7, ctx.R0);
                        if (ctx.N != ctx.V)
                        {
                            pc = Branch(0x020316f8);
                            break;
                        }

                        pc = 0x020317b0;
                        break;

                    case 0x020317b0:
                    {
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020317a0, 2, false);
                        // The 20-byte scratch is released before the nine saved words are read
                        // back.
                        ctx.R13 = ctx.R13 + 0x14;
                        uint frame = ctx.R13;
                        ctx.R3 = Memory.Read32(frame);
                        ctx.R4 = Memory.Read32(frame + 4);
                        ctx.R5 = Memory.Read32(frame + 8);
                        ctx.R6 = Memory.Read32(frame + 12);
                        ctx.R7 = Memory.Read32(frame + 16);
                        ctx.R8 = Memory.Read32(frame + 20);
                        ctx.R9 = Memory.Read32(frame + 24);
                        ctx.R10 = Memory.Read32(frame + 28);
                        uint entryLr = Memory.Read32(frame + 32);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 9, false);
                        ctx.R13 = frame + 0x24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(entryLr, (entryLr & 1) != 0);
                        uint entryResume = entryLr & ~1u;
                        // A normal return to the caller ends the loop.
                        if (entryResume == r14Thumb)
                        {
                            pc = Finished020315F0;
                            break;
                        }

                        // A popped address that is one of this routine's labels continues the
                        // dispatch there instead of leaving.
                        if (IsReturnTarget(entryResume))
                        {
                            pc = entryResume;
                            break;
                        }

                        // Any other address inside the routine has no block to enter and is raised
                        // as a jump error at the pop site.
                        if (entryResume >= 0x020315f2 && entryResume < 0x020317b8)
                            throw Recomp.JumpError("FUN_020315F0", 0x020317b4, entryLr);
                        uint indirectJumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, entryLr);
                        Recomp.TailJump(ctx, indirectJumpTarget, r14Thumb);
                        pc = Finished020315F0;
                        break;
                    }
                }
            }

            // Reached only when the loop ends, because a CallSub that fails to resume returns
            // before this write.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);

            // Records the block and runs pending scheduler events once Cycles reaches NextEvent.
            static void EnterBlock(RecompContext context, uint address)
            {
                Recomp.NoteBlock(context, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(context, address);
            }

            // Charges the taken-branch cost and returns the target, so a case can assign it to pc
            // in one step.
            static uint Branch(uint target)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                return target;
            }

            // Sets the same flags as a compare. For 2 and 5 the result is 0xFFFFFFFD, with N set
            // and V clear, so N != V reads as signed less-than.
            static void SetSubtractFlags(RecompContext context, uint left, uint right)
            {
                uint result = left - right;
                context.N = (result & 0x80000000u) != 0;
                context.Z = result == 0;
                context.C = left >= right;
                context.V = ((left ^ right) & (left ^ result) & 0x80000000u) != 0;
            }

            // Sets R14 and tracks the call around the invocation. It returns false only when an
            // unwind is in progress and cannot resume at returnAddress, and the caller then
            // returns at once without running its epilogue.
            static bool CallSub(RecompContext context, uint target, bool targetIsArm, uint returnAddress, Action<RecompContext> function)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, targetIsArm);
                context.R14 = returnAddress;
                Recomp.PushActiveCall(returnAddress);
                function(context);
                Recomp.PopActiveCall();
                return !(Recomp.IsUnwinding && !Recomp.TryResumeAt(returnAddress));
            }

            // Loads four words as one burst and refunds the sequential saving. R0–R3 are
            // overwritten.
            static void LoadFourWords(RecompContext context, uint address)
            {
                context.R0 = Memory.Read32(address);
                context.R1 = Memory.Read32(address + 4);
                context.R2 = Memory.Read32(address + 8);
                context.R3 = Memory.Read32(address + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, false);
            }

            static void StoreFourWords(RecompContext context, uint address)
            {
                Memory.Write32(address, context.R0);
                Memory.Write32(address + 4, context.R1);
                Memory.Write32(address + 8, context.R2);
                Memory.Write32(address + 12, context.R3);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
            }

            // Lists the routine's label blocks that a popped address may continue at. The entry
            // and the after-call points are not in the list, so a pop to them falls through to the
            // range check.
            static bool IsReturnTarget(uint address) =>
                address is 0x02031624 or 0x02031630 or 0x02031640 or 0x02031690 or 0x020316d0
                    or 0x020316f8 or 0x02031728 or 0x02031788 or 0x0203178c or 0x02031794
                    or 0x0203179c or 0x020317a0 or 0x020317b0;
        }
    }
}
