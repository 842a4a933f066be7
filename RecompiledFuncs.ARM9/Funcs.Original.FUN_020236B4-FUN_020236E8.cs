/*
 * Runs three routines of emulated ARM9 Thumb code against a shared RecompContext register file,
 * the ARM9 Memory bus and the Scheduler cycle counter. Each method is a loop over a switch whose
 * states are code blocks: a block charges its cycles, changes registers and memory, and picks the
 * next state until Done. A pending resume can start a method partway through its body, and after
 * each call an unwinding check may leave the body at once. In each epilogue the popped link value
 * decides whether to return, re-enter a block of the same routine or jump elsewhere, and its bit 0
 * sets the CPSR Thumb bit on exit. The first routine fills an empty word slot with a call's
 * result. The second calls a table function for a non-empty slot and then zeroes the slot, and the
 * third adds a record to a table with a 76-byte stride.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 the word at the address passed in R0. When that word is zero, it first
            /// calls FUN_020234A0 with R0 taken from the incoming R1, R1 = slot + 12, and R2 and R3
            /// loaded from slot + 4 and slot + 8, then stores the call's R0 into the slot. A later
            /// call on the same slot therefore returns the stored word without calling again,
            /// provided that word is non-zero. R4 and the link register are kept on an 8-byte frame
            /// that Epilogue pops.
            /// </summary>
            public static void FUN_020236B4(RecompContext ctx)
            {
                // StoreResult and Epilogue are also the states a pending resume may enter; Done
                // ends the loop.
                const int Entry = 0, StoreResult = 1, Epilogue = 2, Done = 3;

                Recomp.NoteEntry(33699508u);
                // Bit 0 is cleared so that a Thumb-marked link value compares equal to the popped
                // address in Epilogue.
                uint returnAddress = ctx.R14 & ~1u;
                int state = Entry;
                // A pending resume that names one of this routine's two resume points skips Entry.
                // With no resume pending, or none that matches, execution starts at Entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33699532u))
                        state = StoreResult;
                    else if (Recomp.TakePendingResume(33699534u))
                        state = Epilogue;
                }

                uint popped = 0u;
                while (state != Done)
                {
                    switch (state)
                    {
                        case Entry:
                        {
                            // Cycles for the block are charged first. Once Cycles reaches
                            // NextEvent, scheduler events are handled before the block changes any
                            // register.
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699488u, 5, true);
                            Recomp.NoteBlock(ctx, 33699508u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 33699508u);

                            // R4 goes to the lower word and the link register to frame + 4, the
                            // order Epilogue reads them back in. The saving reported for the
                            // two-word burst is taken off Cycles.
                            uint frame = ctx.R13 - 8u;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                            ctx.R13 = frame;

                            // R4 keeps the slot address across the call, because R0 is overwritten
                            // first by the loaded word and then by the call's result.
                            ctx.R4 = ctx.R0;
                            ctx.R0 = Loads.Word(ctx.R4);
                            uint current = ctx.R0;
                            // N and Z come from the loaded word, C is set and V cleared. A
                            // non-zero word goes straight to Epilogue with that word already in R0
                            // as the result.
                            ctx.N = (int)current < 0;
                            ctx.Z = current == 0u;
                            ctx.C = true;
                            ctx.V = false;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699534u, true);
                                state = Epilogue;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(33699488u, 1, true) + CPUTiming.FetchCycles(33699520u, 6, true);
                            ctx.R0 = ctx.R1;
                            ctx.R1 = ctx.R4;
                            ctx.R2 = Loads.Word(ctx.R4 + 4u);
                            ctx.R3 = Loads.Word(ctx.R4 + 8u);
                            // Adds 12 to the slot address with full add flags. For example, a slot
                            // at 4096 gives R1 = 4108 with C and V clear; C is set only if the add
                            // wraps past 2^32.
                            uint source = ctx.R1;
                            uint sum = source + 12u;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0u;
                            ctx.C = sum < source;
                            ctx.V = (int)((source ^ sum) & (12u ^ sum)) < 0;
                            ctx.R1 = sum;

                            Scheduler.Cycles += CPUTiming.JumpCycles(33698976u, true);
                            // R14 holds the resume point plus one, so bit 0 marks Thumb state for
                            // the callee's return. PushActiveCall and PopActiveCall bracket the
                            // call with the same resume point.
                            ctx.R14 = 33699533u;
                            Recomp.PushActiveCall(33699532u);
                            Funcs.FUN_020234A0(ctx);
                            Recomp.PopActiveCall();
                            // If an unwind is in progress and does not resume here, the method
                            // returns at once, which skips Epilogue and the CPSR write.
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699532u))
                                return;
                            state = StoreResult;
                            break;
                        }
                        case StoreResult:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699520u, 1, true);
                            // The callee's R0 is stored even when it is zero, so a zero result
                            // leaves the slot empty and the next call runs FUN_020234A0 again.
                            Memory.Write32(ctx.R4, ctx.R0);
                            state = Epilogue;
                            break;
                        }
                        case Epilogue:
                        {
                            // Pops R4 and the saved link value, then moves R13 up by 8 to undo the
                            // push made in Entry.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33699520u, 1, true);
                            uint frame = ctx.R13;
                            ctx.R4 = Memory.Read32(frame);
                            popped = Memory.Read32(frame + 4u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
                            ctx.R13 = frame + 8u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);

                            uint target = popped & ~1u;
                            // Control returns normally only when the popped address, with bit 0
                            // cleared, equals the link value seen on entry. A popped address
                            // naming Epilogue leaves the state unchanged and pops again.
                            if (target == returnAddress)
                            {
                                state = Done;
                                break;
                            }
                            if (target == 33699534u)
                                break;
                            // Unsigned wraparound turns this into one range test. A target in
                            // [33699510, 33699536) gives a difference under 26, while a target
                            // below 33699510 wraps to a huge value. For example, 33699520 -
                            // 33699510 = 10, which raises JumpError.
                            if (target - 33699510u < 26u)
                                throw Recomp.JumpError("FUN_020236B4", 33699534u, popped);
                            // Any other address is entered through IndirectJump. TailJump then
                            // gets the link value read before that jump and the entry return
                            // address, and the loop ends.
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, popped);
                            Recomp.TailJump(ctx, link, returnAddress);
                            state = Done;
                            break;
                        }
                    }
                }

                // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the popped return
                // address, so the execution state matches that address when control leaves.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((popped & 1u) << 5), 255);
            }

            /// <summary>
            /// Loads the word at the address passed in R0. If it is non-zero, the method reads the
            /// word it points to, loads the word at offset 12 from there and calls that function
            /// with R0 still holding the loaded word. It then writes zero into the slot and returns
            /// with R0 = 0. An empty slot returns at once with R0 already zero. The callee is
            /// resolved at run time by LookupFunc, and JumpCycles uses the callee's bit 0 to pick
            /// the cycle cost.
            /// </summary>
            public static void FUN_020236D0(RecompContext ctx)
            {
                const int Entry = 0, ClearSlot = 1, Epilogue = 2, Done = 3;

                Recomp.NoteEntry(33699536u);
                uint returnAddress = ctx.R14 & ~1u;
                int state = Entry;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33699552u))
                        state = ClearSlot;
                    else if (Recomp.TakePendingResume(33699556u))
                        state = Epilogue;
                }

                uint popped = 0u;
                while (state != Done)
                {
                    switch (state)
                    {
                        case Entry:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699520u, 5, true);
                            Recomp.NoteBlock(ctx, 33699536u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 33699536u);

                            uint frame = ctx.R13 - 8u;
                            Memory.Write32(frame, ctx.R4);
                            Memory.Write32(frame + 4u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                            ctx.R13 = frame;

                            ctx.R4 = ctx.R0;
                            ctx.R0 = Loads.Word(ctx.R4);
                            uint current = ctx.R0;
                            ctx.N = (int)current < 0;
                            ctx.Z = current == 0u;
                            ctx.C = true;
                            ctx.V = false;
                            // A zero slot skips the call. R0 already holds the zero it returns.
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699556u, true);
                                state = Epilogue;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(33699520u, 3, true);
                            // Two loads lead to the callee: first the word at the slot's value,
                            // then offset 12 from that word. For example, a first load that gives
                            // 8192 reads the callee address from 8204.
                            ctx.R1 = Loads.Word(ctx.R0);
                            ctx.R1 = Loads.Word(ctx.R1 + 12u);
                            uint callback = ctx.R1;
                            ctx.R14 = 33699553u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(callback, (callback & 1u) != 0u);
                            Recomp.LookupFunc(callback).Invoke(ctx);
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699552u))
                                return;
                            state = ClearSlot;
                            break;
                        }
                        case ClearSlot:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699552u, 2, true);
                            // These flags match a flag-setting move of zero: N clear and Z set,
                            // with C and V unchanged.
                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            // Zeroing the slot after the call means a second call on the same slot
                            // takes the empty path and calls nothing.
                            Memory.Write32(ctx.R4, ctx.R0);
                            state = Epilogue;
                            break;
                        }
                        case Epilogue:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33699552u, 1, true);
                            uint frame = ctx.R13;
                            ctx.R4 = Memory.Read32(frame);
                            popped = Memory.Read32(frame + 4u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
                            ctx.R13 = frame + 8u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);

                            uint target = popped & ~1u;
                            if (target == returnAddress)
                            {
                                state = Done;
                                break;
                            }
                            // A popped address naming ClearSlot re-enters that block, and one
                            // naming Epilogue pops again. Other targets in [33699538, 33699558)
                            // raise JumpError.
                            if (target == 33699552u)
                            {
                                state = ClearSlot;
                                break;
                            }
                            if (target == 33699556u)
                                break;
                            if (target - 33699538u < 20u)
                                throw Recomp.JumpError("FUN_020236D0", 33699556u, popped);
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, popped);
                            Recomp.TailJump(ctx, link, returnAddress);
                            state = Done;
                            break;
                        }
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((popped & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves the incoming R2 and R3 in its frame and calls FUN_0202D650 with R0 pointing at
            /// a 64-byte local buffer, R1 as passed and R2 = 0. It then scans a table at the
            /// incoming R0, whose first word is a count and whose entry i starts at table + i × 76.
            /// The scan stops at the first entry whose byte at +16 is zero. It leaves the method
            /// early when FUN_0200FE04, given entry + 16 and the buffer, returns zero. If a free
            /// entry is found and FUN_0200FD20 on the buffer returns less than 127, FUN_0200FD34
            /// receives entry + 16 and the buffer, and the saved R2 and R3 are written to entry + 8
            /// and entry + 12.
            /// </summary>
            public static void FUN_020236E8(RecompContext ctx)
            {
                // Each state after Entry, apart from Done, is also a resume point that a pending
                // resume can enter.
                const int Entry = 0, AfterInit = 1, LoopBody = 2, AfterMatch = 3, LoopCheck = 4,
                    AfterLoop = 5, AfterLength = 6, AfterCopy = 7, Epilogue = 8, Done = 9;

                Recomp.NoteEntry(33699560u);
                uint returnAddress = ctx.R14 & ~1u;
                int state = Entry;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33699580u))
                        state = AfterInit;
                    else if (Recomp.TakePendingResume(33699588u))
                        state = LoopBody;
                    else if (Recomp.TakePendingResume(33699610u))
                        state = AfterMatch;
                    else if (Recomp.TakePendingResume(33699616u))
                        state = LoopCheck;
                    else if (Recomp.TakePendingResume(33699620u))
                        state = AfterLoop;
                    else if (Recomp.TakePendingResume(33699632u))
                        state = AfterLength;
                    else if (Recomp.TakePendingResume(33699654u))
                        state = AfterCopy;
                    else if (Recomp.TakePendingResume(33699664u))
                        state = Epilogue;
                }

                uint popped = 0u;
                while (state != Done)
                {
                    switch (state)
                    {
                        case Entry:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699552u, 10, true);
                            Recomp.NoteBlock(ctx, 33699560u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 33699560u);

                            // Pushes R3 to R7 and the link register (24 bytes), then reserves 72
                            // more. [sp] and [sp+4] keep the incoming R2 and R3 for AfterCopy, and
                            // sp+8 up to sp+72 is the buffer.
                            uint frame = ctx.R13 - 24u;
                            Memory.Write32(frame, ctx.R3);
                            Memory.Write32(frame + 4u, ctx.R4);
                            Memory.Write32(frame + 8u, ctx.R5);
                            Memory.Write32(frame + 12u, ctx.R6);
                            Memory.Write32(frame + 16u, ctx.R7);
                            Memory.Write32(frame + 20u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                            ctx.R13 = frame;
                            ctx.R13 = ctx.R13 - 72u;

                            ctx.C = false;
                            ctx.V = false;
                            ctx.R5 = ctx.R0;
                            Memory.Write32(ctx.R13, ctx.R2);
                            ctx.R0 = ctx.R13 + 8u;
                            ctx.R2 = 0u;
                            Memory.Write32(ctx.R13 + 4u, ctx.R3);
                            ctx.N = false;
                            ctx.Z = true;
                            // R4 is the loop index and starts at 0. It is saved and restored by
                            // the frame, and the code relies on it keeping its value across each
                            // call.
                            ctx.R4 = 0u;

                            Scheduler.Cycles += CPUTiming.JumpCycles(33740368u, true);
                            ctx.R14 = 33699581u;
                            Recomp.PushActiveCall(33699580u);
                            Funcs.FUN_0202D650(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699580u))
                                return;
                            state = AfterInit;
                            break;
                        }
                        case AfterInit:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699552u, 2, true) + CPUTiming.FetchCycles(33699584u, 2, true);
                            // R6 gets the count from the table's first word and R7 = table + 16.
                            // Control jumps to LoopCheck before LoopBody, so a count of zero never
                            // runs the loop body.
                            ctx.R7 = ctx.R5;
                            ctx.R6 = Loads.Word(ctx.R5);
                            ctx.R7 = ctx.R7 + 16u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33699616u, true);
                            state = LoopCheck;
                            break;
                        }
                        case LoopBody:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699584u, 7, true);
                            Recomp.NoteBlock(ctx, 33699588u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                Recomp.HandleEvents(ctx, 33699588u);

                            // The entry offset is index × 76. For example, index 2 gives 152, so
                            // the byte read is at table + 168.
                            ctx.R0 = 76u;
                            ctx.R0 = ctx.R4 * ctx.R0;
                            ctx.R2 = ctx.R5 + ctx.R0;
                            ctx.R1 = 16u;
                            // The byte is sign-extended, but only zero versus non-zero matters, so
                            // a negative byte also counts as used. A zero byte goes to AfterLoop
                            // with R4 holding that entry's index.
                            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                            ctx.Z = ctx.R1 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699620u, true);
                                state = AfterLoop;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(33699584u, 4, true);
                            // R0 = R7 + index × 76 = table + 16 + index × 76, the same field whose
                            // byte was just tested. It is paired with the buffer at sp+8.
                            ctx.R0 = AddWithFlags(ctx, ctx.R7, ctx.R0);
                            ctx.R1 = ctx.R13 + 8u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33619460u, true);
                            ctx.R14 = 33699611u;
                            Recomp.PushActiveCall(33699610u);
                            Funcs.FUN_0200FE04(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699610u))
                                return;
                            state = AfterMatch;
                            break;
                        }
                        case AfterMatch:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699584u, 2, true);
                            // A zero result ends the method without writing anything. Any other
                            // result moves on to the next index.
                            SetCompareFlags(ctx, ctx.R0, 0u);
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699664u, true);
                                state = Epilogue;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(33699584u, 1, true);
                            ctx.R4 = ctx.R4 + 1u;
                            state = LoopCheck;
                            break;
                        }
                        case LoopCheck:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699616u, 2, true);
                            // Unsigned compare: LoopBody runs while index < count.
                            ctx.C = ctx.R4 >= ctx.R6;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699588u, true);
                                state = LoopBody;
                                break;
                            }
                            state = AfterLoop;
                            break;
                        }
                        case AfterLoop:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699616u, 2, true);
                            // This block is reached both from a zero-marked entry and from the
                            // loop running out, and the repeated compare tells them apart. Index
                            // >= count means no zero-marked entry was found, so the method exits
                            // without writing.
                            SetCompareFlags(ctx, ctx.R4, ctx.R6);
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699664u, true);
                                state = Epilogue;
                                break;
                            }

                            Scheduler.Cycles += CPUTiming.FetchCycles(33699616u, 4, true);
                            // R7 now points at the buffer and still does when FUN_0200FD34 is
                            // called.
                            ctx.R7 = ctx.R13 + 8u;
                            ctx.R0 = AddWithFlags(ctx, ctx.R7, 0u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
                            ctx.R14 = 33699633u;
                            Recomp.PushActiveCall(33699632u);
                            Funcs.FUN_0200FD20(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699632u))
                                return;
                            state = AfterLength;
                            break;
                        }
                        case AfterLength:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699616u, 2, true);
                            // Unsigned test: a result of 127 or more exits, while 126 or less
                            // continues to the copy.
                            SetCompareFlags(ctx, ctx.R0, 127u);
                            if (ctx.C)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(33699664u, true);
                                state = Epilogue;
                                break;
                            }

                            // R6 is reused for index × 76, so the count is no longer held from
                            // here on. R0 = table + 16 + R6 is the destination passed to
                            // FUN_0200FD34.
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699616u, 6, true) + CPUTiming.FetchCycles(33699648u, 3, true);
                            ctx.R0 = 76u;
                            ctx.R6 = ctx.R4;
                            ctx.R6 = ctx.R0 * ctx.R6;
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 16u;
                            ctx.R0 = ctx.R0 + ctx.R6;
                            ctx.R1 = AddWithFlags(ctx, ctx.R7, 0u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
                            ctx.R14 = 33699655u;
                            Recomp.PushActiveCall(33699654u);
                            Funcs.FUN_0200FD34(ctx);
                            Recomp.PopActiveCall();
                            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33699654u))
                                return;
                            state = AfterCopy;
                            break;
                        }
                        case AfterCopy:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33699648u, 5, true);
                            // Writes the saved R2 to entry + 8 and the saved R3 to entry + 12. For
                            // index 1 these are table + 84 and table + 88.
                            ctx.R0 = Loads.Word(ctx.R13);
                            ctx.R1 = AddWithFlags(ctx, ctx.R5, ctx.R6);
                            Memory.Write32(ctx.R1 + 8u, ctx.R0);
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            Memory.Write32(ctx.R1 + 12u, ctx.R0);
                            state = Epilogue;
                            break;
                        }
                        case Epilogue:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33699648u, 2, true);
                            // Frees the 72 local bytes before popping the six saved words, the
                            // reverse of the order used in Entry.
                            ctx.R13 = ctx.R13 + 72u;
                            uint frame = ctx.R13;
                            ctx.R3 = Memory.Read32(frame);
                            ctx.R4 = Memory.Read32(frame + 4u);
                            ctx.R5 = Memory.Read32(frame + 8u);
                            ctx.R6 = Memory.Read32(frame + 12u);
                            ctx.R7 = Memory.Read32(frame + 16u);
                            popped = Memory.Read32(frame + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                            ctx.R13 = frame + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1u) != 0u);

                            uint target = popped & ~1u;
                            if (target == returnAddress)
                            {
                                state = Done;
                                break;
                            }
                            // Popped addresses naming LoopBody, LoopCheck or AfterLoop re-enter
                            // those blocks, and one naming Epilogue pops again. Other targets in
                            // [33699562, 33699668) raise JumpError.
                            if (target == 33699588u)
                            {
                                state = LoopBody;
                                break;
                            }
                            if (target == 33699616u)
                            {
                                state = LoopCheck;
                                break;
                            }
                            if (target == 33699620u)
                            {
                                state = AfterLoop;
                                break;
                            }
                            if (target == 33699664u)
                                break;
                            if (target - 33699562u < 106u)
                                throw Recomp.JumpError("FUN_020236E8", 33699666u, popped);
                            uint link = ctx.R14;
                            Recomp.IndirectJump(ctx, popped);
                            Recomp.TailJump(ctx, link, returnAddress);
                            state = Done;
                            break;
                        }
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((popped & 1u) << 5), 255);

                // Sets flags like an ARM compare. C means no borrow (left >= right, unsigned), and
                // V is set when the operand signs differ and the result's sign differs from
                // left's. For example, left 3 and right 5 give a difference of 4294967294, with N
                // set and Z, C and V clear.
                static void SetCompareFlags(RecompContext context, uint left, uint right)
                {
                    uint difference = left - right;
                    context.N = (int)difference < 0;
                    context.Z = difference == 0u;
                    context.C = left >= right;
                    context.V = (int)((left ^ right) & (left ^ difference)) < 0;
                }

                // Adds with full flags. C is set when the sum wraps (sum < left), and V when both
                // operands share a sign that the sum does not. For example, 4294967295 + 1 gives 0
                // with Z and C set and V clear.
                static uint AddWithFlags(RecompContext context, uint left, uint right)
                {
                    uint sum = left + right;
                    context.N = (int)sum < 0;
                    context.Z = sum == 0u;
                    context.C = sum < left;
                    context.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    return sum;
                }
            }
        }
    }
}
