/*
 * Runs five ARM9 routines against the emulated register context, memory and cycle scheduler. Each
 * method charges fetch and jump cycles to Scheduler.Cycles, notes its blocks, and services pending
 * events once Cycles reaches NextEvent. Each then returns to the address its caller left in R14 or
 * hands an unexpected target to Recomp.IndirectJump and TailJump. FUN_020D093C walks a counted
 * list twice, calling one function pointer per entry on each pass, and FUN_020D09C4 scans a byte
 * buffer backward. Routines that call out can be re-entered partway through their body through the
 * pending-resume checks at their top.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as an object whose word at offset 8 points to a list: a 32-bit count
            /// followed by that many entry pointers. The first pass calls, for each entry, one of
            /// five functions from the table the object's first word points to, chosen by the
            /// entry's signed halfword at offset 6. The second pass calls the function at offset 8
            /// of each entry's own table, with the entry in R0. Both loops index with R5 and need
            /// R4 to keep the object across the calls.
            /// </summary>
            public static void FUN_020D093C(RecompContext ctx)
            {
                Recomp.NoteEntry(34408764); // 020D093C
				
                // retAddr is the caller's return address with the Thumb bit cleared; the epilogue
                // compares the popped address against it to choose between a plain return and an
                // indirect jump.
                uint retAddr = ctx.R14 & ~(uint)0x1;
                
                // Each resume address matches a label below. A resume skips the push and register
                // setup, so the stack frame and R4–R6 must already hold what the interrupted run
                // left. If none matches, execution starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34408774))
                    {
                        goto L_020D0946;
                    }
                    if (Recomp.TakePendingResume(34408804))
                    {
                        goto L_020D0964;
                    }
                    if (Recomp.TakePendingResume(34408812))
                    {
                        goto L_020D096C;
                    }
                    if (Recomp.TakePendingResume(34408820))
                    {
                        goto L_020D0974;
                    }
                    if (Recomp.TakePendingResume(34408828))
                    {
                        goto L_020D097C;
                    }
                    if (Recomp.TakePendingResume(34408836))
                    {
                        goto L_020D0984;
                    }
                    if (Recomp.TakePendingResume(34408842))
                    {
                        goto L_020D098A;
                    }
                    if (Recomp.TakePendingResume(34408844))
                    {
                        goto L_020D098C;
                    }
                    if (Recomp.TakePendingResume(34408846))
                    {
                        goto L_020D098E;
                    }
                    if (Recomp.TakePendingResume(34408858))
                    {
                        goto L_020D099A;
                    }
                    if (Recomp.TakePendingResume(34408870))
                    {
                        goto L_020D09A6;
                    }
                    if (Recomp.TakePendingResume(34408872))
                    {
                        goto L_020D09A8;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34408736, 2, true) + CPUTiming.FetchCycles(34408768, 3, true);
                Recomp.NoteBlock(ctx, 34408764); // 020D093C @ ARM9
                // Events are serviced only once the running count reaches Scheduler.NextEvent, so
                // a block whose fetch cost crosses that mark runs HandleEvents before any of its
                // register work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408764);

                // Pushes R4, R5, R6 and LR as a descending stack: R4 goes to the lowest address
                // and LR to pushAddr+12, and SP drops by 16 only after all four writes. Example:
                // SP 0x1000 stores to 0x0FF0..0x0FFC and leaves SP at 0x0FF0.
                uint stackAddr = ctx.R13;
                uint pushAddr = stackAddr - 16;
                Memory.Write32(pushAddr, ctx.R4);
                Memory.Write32(pushAddr + 4, ctx.R5);
                Memory.Write32(pushAddr + 8, ctx.R6);
                Memory.Write32(pushAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 4, true);
                ctx.R13 = stackAddr - 16;
                // R4 keeps the object, R5 is the entry index starting at 0, and R6 is the byte
                // offset 6 used for the per-entry halfword load.
                ctx.R4 = ctx.R0 + 0;
                ctx.R5 = 0;
                ctx.R6 = 6;
                // The loop is entered at its test, so a count of zero calls nothing in this pass.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408846, true);
                goto L_020D098E;

            L_020D0946:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408768, 6, true);
                Recomp.NoteBlock(ctx, 34408774); // 020D0946 @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408774);
                // R1 holds the list pointer from the loop test, so the entry address is list + 4 +
                // index*4, skipping the count word; index 2 reads the word at R1+12.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // The halfword is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF.
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
                ctx.Z = ctx.R0 - 4 == 0;
                ctx.C = ctx.R0 >= 4;
                // The test is unsigned, so any value above 4 goes to the offset-48 case, negatives
                // included: -1 reads as 0xFFFFFFFF and goes there, while 0 to 4 go through the
                // byte table.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408836, true);
                    goto L_020D0984;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34408768, 6, true);
                // The selector indexes a byte table in memory, and that byte added to 34408800
                // gives the case label. The shift pair sign-extends from 16 bits, which leaves a
                // Read8 result of 0 to 255 unchanged.
                ctx.R0 = ctx.R0 + 34408792;
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                ctx.R0 = (uint)(ctx.R0 << 16);
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint jumpTarget = 34408800 + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
                uint branchAddr = jumpTarget & ~(uint)0x1;
                // Only the five case labels are accepted; any other computed target reaches
                // SwitchError.
                if (branchAddr <= 0x020D096C)
                {
                    switch (branchAddr)
                    {
                        case 0x020D0964:
                            goto L_020D0964;
                        case 0x020D096C:
                            goto L_020D096C;
                    }
                }
                else
                {
                    switch (branchAddr)
                    {
                        case 0x020D0974:
                            goto L_020D0974;
                        case 0x020D097C:
                            goto L_020D097C;
                        case 0x020D0984:
                            goto L_020D0984;
                    }
                }
                throw Recomp.SwitchError(nameof(FUN_020D093C), 34408796, jumpTarget);

            L_020D0964:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408800, 4, true);
                // Adding zero copies R4 into R0 and sets flags from it: N and Z follow the value,
                // and C and V come out clear because nothing can carry or overflow. R0 passes the
                // object to the handler.
                uint val1_583 = ctx.R4;
                uint val2_583 = 0;
                uint result_583 = val1_583 + val2_583;
                ctx.N = (int)result_583 < 0;
                ctx.Z = result_583 == 0;
                ctx.C = result_583 < val1_583;
                ctx.V = (((val1_583 ^ result_583) & (val2_583 ^ result_583)) >> 31) != 0;
                ctx.R0 = result_583;
                // The object's first word points to a table of code addresses. This case takes the
                // one at offset 32, and the sibling cases use 36, 40, 44 and 48.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(34408842, true);
                goto L_020D098A;

            L_020D096C:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408800, 4, true);
                uint val1_414 = ctx.R4;
                uint val2_414 = 0;
                uint result_414 = val1_414 + val2_414;
                ctx.N = (int)result_414 < 0;
                ctx.Z = result_414 == 0;
                ctx.C = result_414 < val1_414;
                ctx.V = (((val1_414 ^ result_414) & (val2_414 ^ result_414)) >> 31) != 0;
                ctx.R0 = result_414;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 36);
                Scheduler.Cycles += CPUTiming.JumpCycles(34408842, true);
                goto L_020D098A;

            L_020D0974:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408800, 4, true);
                uint val1_482 = ctx.R4;
                uint val2_482 = 0;
                uint result_482 = val1_482 + val2_482;
                ctx.N = (int)result_482 < 0;
                ctx.Z = result_482 == 0;
                ctx.C = result_482 < val1_482;
                ctx.V = (((val1_482 ^ result_482) & (val2_482 ^ result_482)) >> 31) != 0;
                ctx.R0 = result_482;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(34408842, true);
                goto L_020D098A;

            L_020D097C:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408800, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 2, true);
                uint val1_528 = ctx.R4;
                uint val2_528 = 0;
                uint result_528 = val1_528 + val2_528;
                ctx.N = (int)result_528 < 0;
                ctx.Z = result_528 == 0;
                ctx.C = result_528 < val1_528;
                ctx.V = (((val1_528 ^ result_528) & (val2_528 ^ result_528)) >> 31) != 0;
                ctx.R0 = result_528;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 44);
                Scheduler.Cycles += CPUTiming.JumpCycles(34408842, true);
                goto L_020D098A;

            // Reached from the range test for out-of-range selectors as well as from the table; it
            // falls through into the shared call.
            L_020D0984:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 3, true);
                uint val1_437 = ctx.R4;
                uint val2_437 = 0;
                uint result_437 = val1_437 + val2_437;
                ctx.N = (int)result_437 < 0;
                ctx.Z = result_437 == 0;
                ctx.C = result_437 < val1_437;
                ctx.V = (((val1_437 ^ result_437) & (val2_437 ^ result_437)) >> 31) != 0;
                ctx.R0 = result_437;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 48);

            L_020D098A:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 1, true);
                // 34408845 is 0x020D098D: the return point L_020D098C with bit 0 set to mark Thumb
                // state.
                uint handlerAddr = ctx.R2;
                ctx.R14 = 34408845;
                // Bit 0 of the handler address tells JumpCycles whether the target runs as Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(handlerAddr, (handlerAddr & 0x1) != 0);
                // Jump followed by inc R5
                Recomp.LookupFunc(handlerAddr)(ctx);
                // If an unwind is under way and cannot resume at L_020D098C, the method returns at
                // once and leaves its pushed frame unpopped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34408844))
                {
                    return;
                }

            L_020D098C:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 1, true);
                ctx.R5 = ctx.R5 + 1;

            L_020D098E:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 4, true);
                // The count is re-read from the list on every iteration, so a handler that changes
                // it changes how many entries this pass visits. Example: count 3 runs indices 0, 1
                // and 2, then exits with R5 = 3.
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                ctx.R0 = Loads.Word(ctx.R1);
                // The comparison is unsigned, so a count of 0 ends the pass immediately.
                ctx.C = (uint)ctx.R5 >= ctx.R0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408774, true);
                    goto L_020D0946;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 2, true);
                // R5 restarts at 0 for the second pass, which again enters at its test.
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408872, true);
                goto L_020D09A8;

            L_020D099A:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408832, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34408864, 3, true);
                Recomp.NoteBlock(ctx, 34408858); // 020D099A @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408858);
                // R1 still holds the list pointer loaded by the test at L_020D09A8, so R0 becomes
                // list + index*4 and the entry is read 4 bytes past it.
                ctx.R0 = ctx.R5 << 2;
                uint val1_612 = ctx.R1;
                uint val2_612 = ctx.R0;
                uint result_612 = val1_612 + val2_612;
                ctx.N = (int)result_612 < 0;
                ctx.Z = result_612 == 0;
                ctx.C = result_612 < val1_612;
                ctx.V = (((val1_612 ^ result_612) & (val2_612 ^ result_612)) >> 31) != 0;
                ctx.R0 = result_612;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                // The entry's first word points to its own table. The function at offset 8 is
                // called with the entry itself left in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                uint callAddr = ctx.R1;
                // 34408871 is 0x020D09A7, the Thumb-marked return point L_020D09A6.
                ctx.R14 = 34408871;
                Scheduler.Cycles += CPUTiming.JumpCycles(callAddr, (callAddr & 0x1) != 0);
                // Jump followed by inc R5
                Recomp.LookupFunc(callAddr)(ctx);
                // The unwind rule is the same as in the first pass, with the resume point at
                // L_020D09A6.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34408870))
                {
                    return;
                }

            L_020D09A6:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408864, 1, true);
                ctx.R5 = ctx.R5 + 1;

            L_020D09A8:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408864, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 8);
                ctx.R0 = Loads.Word(ctx.R1);
                // N, Z and V are set as a full subtraction would set them, but only C decides the
                // branch.
                ctx.C = ctx.R5 >= ctx.R0;
                ctx.N = (int)(ctx.R5 - ctx.R0) < 0;
                ctx.V = (((ctx.R5 ^ ctx.R0) & (ctx.R5 ^ (ctx.R5 - ctx.R0))) >> 31) != 0;
                ctx.Z = ctx.R5 == ctx.R0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408858, true);
                    goto L_020D099A;
                }
                // Pops R4–R6 and the saved LR; one cycle is added on top of the fetch cost.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34408864, 1, true);
                uint popAddr = ctx.R13;
                ctx.R4 = Memory.Read32(popAddr);
                ctx.R5 = Memory.Read32(popAddr + 4);
                ctx.R6 = Memory.Read32(popAddr + 8);
                uint toAddr = Memory.Read32(popAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
                ctx.R13 = popAddr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(toAddr, (toAddr & 0x1) != 0);
                // A popped address equal to the LR held at entry is the normal return.
                if ((toAddr & ~(uint)0x1) == retAddr) goto L_Return;
                // Otherwise the address is matched against every label in the method, narrowing by
                // address range before the exact compares.
                branchAddr = toAddr & ~(uint)0x1;
                if (branchAddr <= 0x020D097C)
                {
                    if (branchAddr <= 0x020D0964)
                    {
                        if (branchAddr == 0x020D0946)
                        {
                            goto L_020D0946;
                        }

                        if (branchAddr == 0x020D0964)
                        {
                            goto L_020D0964;
                        }
                    }
                    else
                    {
                        if (branchAddr == 0x020D096C)
                        {
                            goto L_020D096C;
                        }

                        if (branchAddr == 0x020D0974)
                        {
                            goto L_020D0974;
                        }

                        if (branchAddr == 0x020D097C)
                        {
                            goto L_020D097C;
                        }
                    }
                }
                else
                {
                    if (branchAddr <= 0x020D098E)
                    {
                        if (branchAddr == 0x020D0984)
                        {
                            goto L_020D0984;
                        }

                        if (branchAddr == 0x020D098A)
                        {
                            goto L_020D098A;
                        }

                        if (branchAddr == 0x020D098C)
                        {
                            goto L_020D098C;
                        }

                        if (branchAddr == 0x020D098E)
                        {
                            goto L_020D098E;
                        }
                    }
                    else
                    {
                        if (branchAddr == 0x020D099A)
                        {
                            goto L_020D099A;
                        }

                        if (branchAddr == 0x020D09A6)
                        {
                            goto L_020D09A6;
                        }

                        if (branchAddr == 0x020D09A8)
                        {
                            goto L_020D09A8;
                        }
                    }
                }
                // Unsigned wraparound makes this single comparison a range test. Addresses from
                // 34408766 to 34408881 give a difference under 116 and throw, because they lie
                // inside the method but on no label. Lower addresses wrap to huge values and fall
                // through.
                if ((toAddr & ~(uint)0x1) - (34408766 & ~1) < 116)
                {
                    throw Recomp.JumpError(nameof(FUN_020D093C), 34408880, toAddr);
                }
                // Any other target goes through IndirectJump, and TailJump then gets the R14 of
                // that moment together with the return address taken at entry.
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, toAddr);
                Recomp.TailJump(ctx, returnAddr, retAddr);

            // The CPSR T bit (bit 5) is copied from bit 0 of the return address, so the caller
            // continues in the instruction set its return address encodes.
            L_Return:

                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((toAddr & 0x00000001) << 5), 0xFF);
            }

            /// <summary>
            /// Sets R0 to a fixed value, charged as a word read from 34408888, and returns through
            /// R14.
            /// </summary>
            public static void FUN_020D09B4(RecompContext ctx)
            {
                Recomp.NoteEntry(34408884); // 020D09B4
				
                uint retAddr = ctx.R14 & ~(uint)0x1;
                

                Scheduler.Cycles += CPUTiming.FetchCycles(34408864, 2, true);
                Recomp.NoteBlock(ctx, 34408884); // 020D09B4 @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408884);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34408888);
                ctx.R0 = 35293432;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0x1) != 0);
                if ((ctx.R14 & ~(uint)0x1) == retAddr) goto L_Return;
                // Unsigned range test: a return address from 34408886 to 34408891, which lies
                // inside this routine, throws JumpError.
                if ((ctx.R14 & ~(uint)0x1) - (34408886 & ~1) < 6)
                {
                    throw Recomp.JumpError(nameof(FUN_020D09B4), 34408886, ctx.R14);
                }
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, returnAddr, retAddr);

            // Here the Thumb bit comes from R14 itself, since LR is never spilled to the stack.
            L_Return:

                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }

            /// <summary>
            /// Same shape as FUN_020D09B4, with a different constant in R0 and the word read
            /// charged at 34408896.
            /// </summary>
            public static void FUN_020D09BC(RecompContext ctx)
            {
                Recomp.NoteEntry(34408892); // 020D09BC
				
                uint retAddr = ctx.R14 & ~(uint)0x1;
                

                Scheduler.Cycles += CPUTiming.FetchCycles(34408864, 2, true);
                Recomp.NoteBlock(ctx, 34408892); // 020D09BC @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408892);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34408896);
                ctx.R0 = 35292400;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0x1) != 0);
                if ((ctx.R14 & ~(uint)0x1) == retAddr) goto L_Return;
                // This range test covers 34408894 to 34408899.
                if ((ctx.R14 & ~(uint)0x1) - (34408894 & ~1) < 6)
                {
                    throw Recomp.JumpError(nameof(FUN_020D09BC), 34408894, ctx.R14);
                }
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, returnAddr, retAddr);

            L_Return:

                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a buffer address in R0, passes it to FUN_0200FD20, and scans backward from the
            /// index that call returns, stopping at the first byte equal to 47 or 92. Returns that
            /// index in R0. Returns 0 if no byte from the start index down to 1 matches. If the
            /// call returns 0 or a negative value, that value is returned unchanged. Index 0 itself
            /// is never read.
            /// </summary>
            public static void FUN_020D09C4(RecompContext ctx)
            {
                Recomp.NoteEntry(34408900); // 020D09C4
				
                // The resume points are the return from FUN_0200FD20 and the loop labels. A resume
                // skips the push, so the frame and R4 must already be in place.
                uint retAddr = ctx.R14 & ~(uint)0x1;
                
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34408908))
                    {
                        goto L_020D09CC;
                    }
                    if (Recomp.TakePendingResume(34408910))
                    {
                        goto L_020D09CE;
                    }
                    if (Recomp.TakePendingResume(34408922))
                    {
                        goto L_020D09DA;
                    }
                    if (Recomp.TakePendingResume(34408926))
                    {
                        goto L_020D09DE;
                    }
                }
                

                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 4, true);
                Recomp.NoteBlock(ctx, 34408900); // 020D09C4 @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408900);
                // Saves R4 and LR in an 8-byte frame: R4 at SP-8 and LR at SP-4.
                uint stackAddr = ctx.R13;
                uint pushAddr = stackAddr - 8;
                Memory.Write32(pushAddr, ctx.R4);
                Memory.Write32(pushAddr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = stackAddr - 8;
                // R4 keeps the buffer address across the call, because the scan still needs it
                // after FUN_0200FD20 has replaced R0.
                uint val1_238 = ctx.R0;
                uint val2_238 = 0;
                uint result_238 = val1_238 + val2_238;
                ctx.N = (int)result_238 < 0;
                ctx.Z = result_238 == 0;
                ctx.C = result_238 < val1_238;
                ctx.V = (((val1_238 ^ result_238) & (val2_238 ^ result_238)) >> 31) != 0;
                ctx.R4 = result_238;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619232, true);
                // 34408909 is 0x020D09CD, the Thumb-marked address of L_020D09CC, where execution
                // continues.
                ctx.R14 = 34408909;
                // PushActiveCall and PopActiveCall bracket the direct call with the address it
                // returns to, and the unwind check after it uses the same address.
                Recomp.PushActiveCall(34408908);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34408908))
                {
                    return;
                }

            // Reached only after the call or on resume. It enters the scan at its test instead of
            // reading a byte first.
            L_020D09CC:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34408922, true);
                goto L_020D09DA;

            L_020D09CE:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 3, true);
                Recomp.NoteBlock(ctx, 34408910); // 020D09CE @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408910);
                // The byte is sign-extended, so values 128 to 255 become negative and can never
                // equal 47 or 92.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R0);
                uint val1_186 = ctx.R1;
                uint val2_186 = 47;
                uint result_186 = val1_186 - val2_186;
                ctx.N = (int)result_186 < 0;
                ctx.Z = result_186 == 0;
                ctx.C = val1_186 >= val2_186;
                ctx.V = (((val1_186 ^ val2_186) & (val1_186 ^ result_186)) >> 31) != 0;
                // A match leaves R0 at the matching index and exits.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408926, true);
                    goto L_020D09DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 2, true);
                uint val1_531 = ctx.R1;
                uint val2_531 = 92;
                uint result_531 = val1_531 - val2_531;
                ctx.N = (int)result_531 < 0;
                ctx.Z = result_531 == 0;
                ctx.C = val1_531 >= val2_531;
                ctx.V = (((val1_531 ^ val2_531) & (val1_531 ^ result_531)) >> 31) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408926, true);
                    goto L_020D09DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 1, true);
                // No match, so step one byte toward the start.
                ctx.R0 = ctx.R0 - 1;

            L_020D09DA:

                Scheduler.Cycles += CPUTiming.FetchCycles(34408896, 2, true);
                uint val1_255 = ctx.R0;
                uint val2_255 = 0;
                uint result_255 = val1_255 - val2_255;
                ctx.N = (int)result_255 < 0;
                ctx.Z = result_255 == 0;
                ctx.C = val1_255 >= val2_255;
                ctx.V = (((val1_255 ^ val2_255) & (val1_255 ^ result_255)) >> 31) != 0;

                // Signed greater-than (Z clear and N equal to V): the scan continues while R0 > 0.
                // Example: R0 = 3 with no match reads indices 3, 2 and 1 and exits with R0 = 0; a
                // match at index 2 exits with R0 = 2.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34408910, true);
                    goto L_020D09CE;
                }

            L_020D09DE:

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34408896, 1, true);
                // Restores R4 and takes the saved LR as the target.
                uint popAddr = ctx.R13;
                ctx.R4 = Memory.Read32(popAddr);
                uint toAddr = Memory.Read32(popAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
                ctx.R13 = popAddr + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(toAddr, (toAddr & 0x1) != 0);
                if ((toAddr & ~(uint)0x1) == retAddr) goto L_Return;
                // Known labels are jumped to directly. The range test after them throws for other
                // addresses inside the routine, 34408902 through 34408927.
                uint branchAddr = toAddr & ~(uint)0x1;
                switch (branchAddr)
                {
                    case 0x020D09CE:
                        goto L_020D09CE;
                    case 0x020D09DA:
                        goto L_020D09DA;
                    case 0x020D09DE:
                        goto L_020D09DE;
                }
                if ((toAddr & ~(uint)0x1) - (34408902 & ~1) < 26)
                {
                    throw Recomp.JumpError(nameof(FUN_020D09C4), 34408926, toAddr);
                }
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, toAddr);
                Recomp.TailJump(ctx, returnAddr, retAddr);

            L_Return:

                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((toAddr & 0x00000001) << 5), 0xFF);
            }

            /// <summary>
            /// Sets the flags as for a zero result (N clear, Z set) and R1 to 0. It then runs
            /// static_0_020D09F2 without changing R14 and passes the saved return address and
            /// retAddr to TailJump.
            /// </summary>
            public static void FUN_020D09E0(RecompContext ctx)
            {
                Recomp.NoteEntry(34408928); // 020D09E0
				
                uint retAddr = ctx.R14 & ~(uint)0x1;
                

                Scheduler.Cycles += CPUTiming.FetchCycles(34408928, 2, true);
                Recomp.NoteBlock(ctx, 34408928); // 020D09E0 @ ARM9
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34408928);
                ctx.N = false;
                ctx.Z = true;
                ctx.R1 = 0;
                // 34408946 is 0x020D09F2, the address of static_0_020D09F2, which is called next.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408946, true);
                var returnAddress = ctx.R14;
                Funcs.static_0_020D09F2(ctx);
                Recomp.TailJump(ctx, returnAddress, retAddr);
                return;
            }
        }
    }
}
