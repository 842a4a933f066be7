/*
 * Runs guest ARM9 routines. Each one takes the shared register context, adds instruction cycles to
 * Scheduler.Cycles and lets pending events run once the count reaches Scheduler.NextEvent. Most of
 * them keep a stack frame in emulated memory. FUN_0201AA80 pushes a three-word node (next,
 * function, argument) onto a linked list whose head word is at 34699088. FUN_0201AA38 later
 * unlinks every node of that list and calls each function with its argument in R0, so the newest
 * node runs first. FUN_0201AA1C calls each nonzero word of a table at 34577904 in order until a
 * zero word; FUN_0201AA60 and FUN_0201AA68 tail-jump to fixed addresses, the second into
 * FUN_0201AA70, which calls the function stored at 34577904's neighbour word 34580012.
 */
using System;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Block numbers are code addresses: 33663516 is 0x0201AA1C, the entry. Each switch case is
        /// one straight run of instructions, and block holds the address to run next.
        /// </summary>
        public static void FUN_0201AA1C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663516u);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here to give the
            // plain address that the exit code compares popped return targets against.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 33663516u;
            // When a suspended call chain is being resumed, the routine starts at the block whose
            // address TakePendingResume claims and skips the prologue. With no match it starts at
            // the entry block.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33663522u))
                {
                    block = 33663522u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33663524u))
                {
                    block = 33663524u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33663526u))
                {
                    block = 33663526u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33663536u))
                {
                    block = 33663536u;
                }
            }

            while (true)
            {
                switch (block)
                {
                    case 33663516u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663488u, 2) + LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663516u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663516u);
                            }

                            uint sp = ctx.R13;
                            // Pushes R4 and the return address as an 8-byte frame, with R4 at the
                            // lower address and the return address four bytes above it, which is
                            // the order the exit block reads them back in.
                            uint frame = sp - 8;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4, ctx.R14);
                            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                            ctx.R13 = sp - 8;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663540u);
                            // R4 walks the table of words starting at 34577904, moving 4 bytes per
                            // entry in block 33663524.
                            ctx.R4 = 34577904u;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663526u);
                            // The first pass enters the test block before any call, so a table
                            // whose first word is zero calls nothing.
                            block = 33663526u;
                            continue;
                        }

                    case 33663522u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663522u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663522u);
                            }

                            uint handler = ctx.R0;
                            // 33663525 is 0x0201AA25, the resume block 33663524 with bit 0 set, so
                            // a callee returning through R14 comes back in Thumb state.
                            ctx.R14 = 33663525u;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1) != 0);
                            ctx.R14 = 33663525u;
                            // LookupFunc maps the guest address in R0 to its method and runs it on
                            // the same context, so the table entry may be any routine, including
                            // one in this file.
                            LibRecomp.ARM9.Recomp.LookupFunc(handler)(ctx);
                            // If the callee left the runtime unwinding and TryResumeAt does not
                            // accept this frame's resume address, the rest of the walk is
                            // abandoned and control returns at once.
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33663524u))
                            {
                                return;
                            }

                            block = 33663524u;
                            continue;
                        }

                    case 33663524u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u);
                            // Steps to the next entry; for example, with R4 at 34577904 the second
                            // entry read is at 34577908.
                            ctx.R4 += 4u;
                            block = 33663526u;
                            continue;
                        }

                    case 33663526u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u, 2);
                            uint pointer = ctx.R4;
                            uint zero = 0u;
                            uint difference = pointer - zero;
                            // Flags follow an ARM compare with zero: C is always set and V always
                            // clear, while N and Z reflect the sign and zero test of the pointer.
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0;
                            ctx.C = pointer >= zero;
                            ctx.V = (int)((pointer ^ zero) & (pointer ^ difference)) < 0;
                            // A zero pointer ends the walk without reading memory.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663536u);
                            }
                            else
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u, 3);
                                // The entry is loaded into R0, where block 33663522 takes it as
                                // the call target.
                                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                                uint entry = ctx.R0;
                                uint entryZero = 0u;
                                uint entryDifference = entry - entryZero;
                                ctx.N = (int)entryDifference < 0;
                                ctx.Z = entryDifference == 0;
                                ctx.C = entry >= entryZero;
                                ctx.V = (int)((entry ^ entryZero) & (entry ^ entryDifference)) < 0;
                                // A nonzero entry is called and the first zero entry ends the
                                // walk; a table of two addresses followed by 0 makes two calls.
                                if (!ctx.Z)
                                {
                                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663522u);
                                    block = 33663522u;
                                    continue;
                                }
                            }

                            block = 33663536u;
                            continue;
                        }

                    // The default case is the exit block 33663536. Every other value block can
                    // take has its own case.
                    default:
                        {
                            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u);
                            uint top = ctx.R13;
                            uint popFrame = top;
                            // Restores R4 and reads the saved return address from the frame laid
                            // out by the entry block, then releases the 8 bytes.
                            ctx.R4 = Memory.Read32(popFrame);
                            uint popped = Memory.Read32(popFrame + 4);
                            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 2, false);
                            ctx.R13 = top + 8;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1) != 0);
                            uint target = popped & 0xFFFFFFFEu;
                            // A popped address equal to the one captured at entry is the normal
                            // return. Any other address is a jump that has to be routed from here.
                            if (target != returnAddress)
                            {
                                // A target at one of this routine's own block starts continues the
                                // loop there.
                                if (target == 33663522u || target == 33663524u || target == 33663526u || target == 33663536u)
                                {
                                    block = target;
                                    continue;
                                }

                                // The unsigned subtraction makes this a range test. Targets from
                                // 33663518 to 33663543 lie inside this routine but at no block
                                // start, so they throw. Targets below 33663518 wrap to large
                                // values and pass through.
                                if (target - 33663518u < 26)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA1C", 33663536u, popped);
                                }

                                uint link = ctx.R14;
                                // The target runs as an indirect jump, and TailJump gets the link
                                // register read before that jump together with the address this
                                // call returns to.
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                            }

                            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state
                            // bit, so execution continues in the state the return address encodes.
                            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((popped & 1) << 5), 255);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Drains the list whose head word is at 34699088. Each pass unlinks the head node before
        /// calling its function, so a node that a callback adds through FUN_0201AA80 still runs in
        /// a later pass of the same drain.
        /// </summary>
        public static void FUN_0201AA38(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663544u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 33663544u;
            // A resumed call enters at the block TakePendingResume accepts instead of repeating
            // the prologue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33663558u))
                {
                    block = 33663558u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33663570u))
                {
                    block = 33663570u;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(33663576u))
                {
                    block = 33663576u;
                }
            }

            while (true)
            {
                switch (block)
                {
                    case 33663544u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663520u, 4) + LibRecomp.ARM9.CPUTiming.FetchCycles(33663552u);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663544u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663544u);
                            }

                            uint sp = ctx.R13;
                            // Saves R3, R4, R5 and the return address in ascending order in a
                            // 16-byte frame.
                            uint frame = sp - 16;
                            Memory.Write32(frame, ctx.R3);
                            Memory.Write32(frame + 4, ctx.R4);
                            Memory.Write32(frame + 8, ctx.R5);
                            Memory.Write32(frame + 12, ctx.R14);
                            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
                            ctx.R13 = sp - 16;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663580u);
                            // R5 keeps the address of the head word for the whole drain, and R2
                            // receives the current head node.
                            ctx.R5 = 34699088u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                            uint head = ctx.R2;
                            uint zero = 0u;
                            uint difference = head - zero;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0;
                            ctx.C = head >= zero;
                            ctx.V = (int)((head ^ zero) & (head ^ difference)) < 0;
                            // An empty list, with a head word of 0, goes straight to the exit
                            // without any call.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663576u);
                                block = 33663576u;
                                continue;
                            }

                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663552u, 2);
                            ctx.R4 = 0u;
                            // Sets R4 to 0xFFFFFFFF, the value copied into R1 before each callback
                            // call.
                            ctx.R4 = ~ctx.R4;
                            block = 33663558u;
                            continue;
                        }

                    case 33663558u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663552u, 6);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663558u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663558u);
                            }

                            // Node layout matches FUN_0201AA80: word 0 is the next node, word 4
                            // the function and word 8 its argument.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            uint counter = ctx.R4;
                            uint addend = 0u;
                            uint sum = counter + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0;
                            ctx.C = sum < counter;
                            // Adding zero copies R4 into R1 and leaves C and V clear, with N and Z
                            // taken from R4; for 0xFFFFFFFF, N is set and Z is clear.
                            ctx.V = (int)((counter ^ sum) & (addend ^ sum)) < 0;
                            ctx.R1 = sum;
                            // The next pointer becomes the new head before the call, so the
                            // running callback is already off the list.
                            Memory.Write32(ctx.R5, ctx.R0);
                            // R0 is loaded before R2 is overwritten because both loads use the
                            // node address held in R2.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4);
                            uint handler = ctx.R2;
                            ctx.R14 = 33663571u;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1) != 0);
                            ctx.R14 = 33663571u;
                            // The node's function runs with R14 holding 0x0201AA53, which is block
                            // 33663570 with the Thumb bit set.
                            LibRecomp.ARM9.Recomp.LookupFunc(handler)(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33663570u))
                            {
                                return;
                            }

                            block = 33663570u;
                            continue;
                        }

                    case 33663570u:
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663552u, 3);
                            // The head word is read again from memory rather than reusing the
                            // unlinked next pointer, so list changes made by the callback are
                            // followed.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                            uint next = ctx.R2;
                            uint zero = 0u;
                            uint difference = next - zero;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0;
                            ctx.C = next >= zero;
                            ctx.V = (int)((next ^ zero) & (next ^ difference)) < 0;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33663558u);
                                block = 33663558u;
                                continue;
                            }

                            block = 33663576u;
                            continue;
                        }

                    default:
                        {
                            // Exit block 33663576: it restores R3, R4 and R5 and pops the return
                            // address from the 16-byte frame.
                            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33663552u);
                            uint top = ctx.R13;
                            uint popFrame = top;
                            ctx.R3 = Memory.Read32(popFrame);
                            ctx.R4 = Memory.Read32(popFrame + 4);
                            ctx.R5 = Memory.Read32(popFrame + 8);
                            uint popped = Memory.Read32(popFrame + 12);
                            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 4, false);
                            ctx.R13 = top + 16;
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1) != 0);
                            uint target = popped & 0xFFFFFFFEu;
                            if (target != returnAddress)
                            {
                                if (target == 33663558u || target == 33663570u || target == 33663576u)
                                {
                                    block = target;
                                    continue;
                                }

                                // Targets from 33663546 to 33663583 fall inside this routine
                                // between block starts and cannot be continued, so they throw.
                                if (target - 33663546u < 38)
                                {
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA38", 33663576u, popped);
                                }

                                uint link = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                            }

                            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((popped & 1) << 5), 255);
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Tail-jumps to the fixed address 33611257, whose bit 0 is set so the jump lands in Thumb
        /// state, without building a frame or changing R14.
        /// </summary>
        public static void FUN_0201AA60(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663584u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663584u, 2);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663584u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663584u);
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663588u);
            ctx.R3 = 33611257u;
            uint target = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Only 33663586 to 33663591, the remaining bytes of this short routine, are
                // rejected with a JumpError.
                if ((target & 0xFFFFFFFEu) - 33663586u < 6)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA60", 33663586u, target);
                }

                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }

            // CPSR bit 5 follows bit 0 of the target, which is 1 here, so Thumb state is kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((target & 1) << 5), 255);
        }

        /// <summary>
        /// Tail-jumps to 33663601, which is 0x0201AA71: FUN_0201AA70's entry with bit 0 set for
        /// Thumb state. The incoming R14 is left unchanged.
        /// </summary>
        public static void FUN_0201AA68(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663592u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663584u, 2);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663592u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663592u);
            }

            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663596u);
            ctx.R3 = 33663601u;
            uint target = ctx.R3;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Addresses 33663594 to 33663599 lie inside this routine and throw.
                if ((target & 0xFFFFFFFEu) - 33663594u < 6)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA68", 33663594u, target);
                }

                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((target & 1) << 5), 255);
        }

        /// <summary>
        /// Calls the function stored in the word at 34580012, saving R3 and the return address
        /// around the call, then returns to its caller.
        /// </summary>
        public static void FUN_0201AA70(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663600u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // A resume accepted at 33663608 means the frame was pushed and the call made on an
            // earlier run, so only the restore loop is left to run.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33663608u))
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33663584u, 4);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663600u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663600u);
                }

                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663612u);
                ctx.R0 = 34580012u;
                // R0 becomes the word stored at 34580012 and is used directly as the call target.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint handler = ctx.R0;
                // 33663609 is the restore code at 33663608 with the Thumb bit set.
                ctx.R14 = 33663609u;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(handler, (handler & 1) != 0);
                ctx.R14 = 33663609u;
                LibRecomp.ARM9.Recomp.LookupFunc(handler)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33663608u))
                {
                    return;
                }
            }

            uint popped;
            while (true)
            {
                Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33663584u);
                uint top = ctx.R13;
                uint popFrame = top;
                ctx.R3 = Memory.Read32(popFrame);
                popped = Memory.Read32(popFrame + 4);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 2, false);
                ctx.R13 = top + 8;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(popped, (popped & 1) != 0);
                uint target = popped & 0xFFFFFFFEu;
                if (target != returnAddress)
                {
                    // 33663608 is this restore code itself, so a jump there pops another frame,
                    // which continue repeats.
                    if (target == 33663608u)
                    {
                        continue;
                    }

                    // Other addresses from 33663602 to 33663615 are inside this routine but not at
                    // the restore code, so they throw.
                    if (target - 33663602u < 14)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA70", 33663608u, popped);
                    }

                    uint link = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, popped);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
                }

                break;
            }

            // Uses popped from the last pass of the loop, which after a normal return holds the
            // caller's address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((popped & 1) << 5), 255);
        }

        /// <summary>
        /// Adds a node at the front of the list that FUN_0201AA38 drains. R2 points at three words
        /// that receive the old head, the function from R1 and the argument from R0, and R2 then
        /// becomes the head. Registering a node that is already the head makes its next word point
        /// to itself.
        /// </summary>
        public static void FUN_0201AA80(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33663616u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33663616u, 9);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33663616u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33663616u);
            }

            uint sp = ctx.R13;
            uint frame = sp - 8;
            // R3 and R4 serve as scratch registers for the list update, so they are saved here and
            // restored before returning.
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = sp - 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33663636u);
            ctx.R3 = 34699088u;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R3);
            // All three node fields are written before the head word, which is written last.
            Memory.Write32(ctx.R2, ctx.R4);
            Memory.Write32(ctx.R2 + 4, ctx.R1);
            Memory.Write32(ctx.R2 + 8, ctx.R0);
            Memory.Write32(ctx.R3, ctx.R2);
            uint top = ctx.R13;
            uint popFrame = top;
            ctx.R3 = Memory.Read32(popFrame);
            ctx.R4 = Memory.Read32(popFrame + 4);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 2, false);
            ctx.R13 = top + 8;
            // Returns through R14. This routine never changes R14, so the target is the caller's
            // return address.
            uint target = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Targets from 33663618 to 33663639 lie inside this routine and throw.
                if ((target & 0xFFFFFFFEu) - 33663618u < 22)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201AA80", 33663632u, target);
                }

                uint link = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
            }

            // Thumb state is taken from bit 0 of R14.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
