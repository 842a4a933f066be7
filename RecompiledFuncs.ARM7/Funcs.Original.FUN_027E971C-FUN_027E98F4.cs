/*
 * ARM7 routines run in C# over a shared register context, emulated memory and a global cycle
 * counter, laying out and checking fixed-offset records reached through pointers held in literal
 * words. FUN_027E971C fills a halfword header and a 24-entry table, then calls FUN_037F84F4.
 * FUN_027E97C4 copies three words and initialises eleven 12-byte records through FUN_027E97A8.
 * FUN_027E989C passes eight of those record offsets to FUN_027E98F4, which branches on each
 * record's halfword at +8. Each block charges cycles and services events once Cycles reaches
 * NextEvent, and methods with labelled call sites jump to the matching label when a resume is
 * pending.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R4 and R14, then takes a structure pointer from a literal word. It zeroes the
            /// halfwords at offsets 16 and 18 and fills offsets 0 to 15 from a literal value. It
            /// then fills 24 eight-byte entries from offset 188 and calls FUN_037F84F4 with R0 = 3
            /// and R1 = 12.
            /// </summary>
            public static void FUN_027E971C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41850652u);
                // Holds the entry link with bit 0 cleared. The exit path compares the popped link
                // against it to tell a plain return from a jump elsewhere.
                uint returnTarget = ctx.R14 & 4294967294u;
                // When a resume is pending, control jumps straight to the label whose address
                // matches and skips setup that already ran. Two addresses are loop heads; the
                // third is the value placed in R14 before the FUN_037F84F4 call.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850684u))
                    {
                        goto L0;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850728u))
                    {
                        goto L1;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850772u))
                    {
                        goto L2;
                    }
                }
                // Each block adds a fixed cycle cost first, then calls HandleEvents once Cycles
                // has reached NextEvent, so scheduled events are serviced at block boundaries.
                NTRModern.ARM7.Scheduler.Cycles += 80L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850652u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850652u);
                }
                // Pushes R4 and R14 as a descending pair: R4 goes to SP-8, R14 to SP-4, and SP
                // drops by 8. The pop at L2 reads them back in the same order.
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 8u;
                NTRModern.ARM7.Memory.Write32(pushAddress, ctx.R4);
                NTRModern.ARM7.Memory.Write32(pushAddress + 4u, ctx.R14);
                // Subtracts whatever SequentialSaving returns for a two-word access at pushAddress
                // from the cycles already charged for this block.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddress, 2);
                ctx.R13 = stackPointer - 8u;
                // R14 is reused as the base of the structure reached through the literal word. The
                // caller's link is safe in the stack slot pushed above.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41850780u);
                ctx.R12 = 0u;
                ctx.R14 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // R3 holds the value that the L0 loop writes into every halfword at offsets 8 to
                // 15. The same literal word is loaded into R12 again before the L1 loop.
                ctx.R3 = LibRecomp.ARM7.Loads.Word(41850784u);
                // Clears base+16 and base+18 using R12, which is zero here and then serves as the
                // L0 loop index. R2 is also zeroed so the L1 loop can store it.
                NTRModern.ARM7.Memory.Write16(ctx.R14 + 16u, (ushort)ctx.R12);
                NTRModern.ARM7.Memory.Write16(ctx.R14 + 18u, (ushort)ctx.R12);
                ctx.R2 = ctx.R12;
            // Runs four times with R12 = 0..3. Each pass stores R3's low 16 bits at base+8+2*R12,
            // reads that halfword back and copies it to base+2*R12. Example: for R12 = 3 it writes
            // base+14 and base+6, R12 becomes 4 and the loop ends.
            L0:
                NTRModern.ARM7.Scheduler.Cycles += 62L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850684u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850684u);
                }
                ctx.R0 = ctx.R14 + (ctx.R12 << 1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R3);
                // The halfword is read back from memory rather than taken from R3, so the copy at
                // base+2*R12 gets whatever memory returns at base+8+2*R12.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 8u);
                ctx.R1 = ctx.R12 << 1;
                ctx.R12 = ctx.R12 + 1u;
                NTRModern.ARM7.Memory.Write16(ctx.R14 + ctx.R1, (ushort)ctx.R0);
                uint slotIndex = ctx.R12;
                uint slotLimit = 4u;
                // Only the carry from an unsigned compare against 4 decides the branch. C stays
                // clear while R12 < 4, so the loop repeats, adding 22 cycles for the taken branch.
                ctx.C = slotIndex >= slotLimit;
                if (!ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22L;
                    goto L0;
                }
                // Leaving the loop costs 16 cycles instead of the 22 charged for looping back.
                NTRModern.ARM7.Scheduler.Cycles += 16L;
                // R12 now carries the value written to every entry's first halfword. R1 points at
                // a table read one word per entry, and R4 is the entry index starting at 0.
                ctx.R12 = LibRecomp.ARM7.Loads.Word(41850784u);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(41850788u);
                ctx.R4 = 0u;
            // Each pass fills one 8-byte entry at base+188+8*R4: halfword R12 at +0, halfword R2
            // (zero) at +2, and the word table[R4] at +4. Example: the last entry, R4 = 23, starts
            // at base+372 and ends at base+379.
            L1:
                NTRModern.ARM7.Scheduler.Cycles += 76L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850728u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850728u);
                }
                ctx.R3 = ctx.R14 + (ctx.R4 << 3);
                NTRModern.ARM7.Memory.Write16(ctx.R3 + 188u, (ushort)ctx.R12);
                // The table is indexed by R4*4, one word per entry, and is read before R4 is
                // incremented.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + (ctx.R4 << 2));
                NTRModern.ARM7.Memory.Write16(ctx.R3 + 190u, (ushort)ctx.R2);
                ctx.R4 = ctx.R4 + 1u;
                NTRModern.ARM7.Memory.Write32(ctx.R3 + 192u, ctx.R0);
                // All four flags are set as for a compare of R4 with 24, but only C chooses the
                // branch. R4 = 24 sets C and ends the loop; smaller values loop back.
                uint entryIndex = ctx.R4;
                uint entryCount = 24u;
                uint difference = entryIndex - entryCount;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = entryIndex >= entryCount;
                ctx.V = (int)((entryIndex ^ entryCount) & (entryIndex ^ difference)) < 0;
                if (!ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22L;
                    goto L1;
                }
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                // Sets R14 to the return address that the resume check at entry maps to L2.
                ctx.R0 = 3u;
                ctx.R1 = 12u;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 41850772u;
                // The call site stays on the active-call list while the callee runs. If the
                // runtime is left unwinding and TryResumeAt cannot continue here, this method
                // returns at once without popping its stack frame.
                LibRecomp.ARM7.Recomp.PushActiveCall(41850772u);
                Funcs.FUN_037F84F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850772u))
                {
                    return;
                }
            // Restores R4 and the caller's link from the frame pushed at entry, then raises SP by
            // 8.
            L2:
                NTRModern.ARM7.Scheduler.Cycles += 10L;
                uint savedStack = ctx.R13;
                uint popAddress = savedStack;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(popAddress);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(popAddress + 4u);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popAddress, 2);
                ctx.R13 = savedStack + 8u;
                uint linkValue = ctx.R14;
                // Adds the cost of jumping to the popped link. Bit 0 of the link is passed as the
                // flag; the final CPSR write uses the same bit as the Thumb bit.
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(linkValue, (linkValue & 1u) != 0u);
                // A link that differs from the entry return target sends control elsewhere. The
                // two loop-head addresses are reached by goto.
                if ((linkValue & 4294967294u) != returnTarget)
                {
                    switch (linkValue & 4294967294u)
                    {
                        case 41850684:
                            goto L0;
                        case 41850728:
                            goto L1;
                    }
                    // Any other link inside the 126-byte window starting two bytes past the entry
                    // address throws JumpError. Example: link 41850700 gives 46, below 126, so it
                    // throws. A link below 41850654 wraps to a huge unsigned value and fails the
                    // test.
                    if ((linkValue & 4294967294u) - 41850654u < 126u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E971C", 41850776u, linkValue);
                    }
                    // R14 is read before IndirectJump so that TailJump receives the link from
                    // before the jump, together with the entry return target.
                    uint linkBeforeJump = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, linkValue);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, linkBeforeJump, returnTarget);
                }
                // Clears CPSR bit 5 and sets it from bit 0 of R14, so a link with bit 0 set leaves
                // the Thumb bit on when returning.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// A leaf routine with no stack frame that initialises a 12-byte record at R0. The
            /// words at +0 and +4 become 0xFFFFFFFF, the halfword at +8 becomes 0, and the halfword
            /// at +10 takes R1. Among registers it writes only R2 and R3, so callers can keep
            /// values in R4 and R5 across it.
            /// </summary>
            public static void FUN_027E97A8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41850792u);
                uint returnTarget = ctx.R14 & 4294967294u;
                NTRModern.ARM7.Scheduler.Cycles += 84L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850792u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850792u);
                }
                ctx.R3 = uint.MaxValue;
                ctx.R2 = 0u;
                NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R3);
                NTRModern.ARM7.Memory.Write32(ctx.R0 + 4u, ctx.R3);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R2);
                // R1 is truncated to 16 bits. FUN_027E97C4 passes the values 2 to 12 here, one per
                // record.
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 10u, (ushort)ctx.R1);
                uint linkValue = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(linkValue, (linkValue & 1u) != 0u);
                if ((linkValue & 4294967294u) != returnTarget)
                {
                    // The window is 26 bytes: links from 41850794 up to 41850819 throw, and any
                    // others go through IndirectJump.
                    if ((linkValue & 4294967294u) - 41850794u < 26u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E97A8", 41850816u, linkValue);
                    }
                    uint linkBeforeJump = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, linkValue);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, linkBeforeJump, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Saves R3 to R5 and R14, loads a structure pointer through a literal word, and copies
            /// three words from R0 into offsets 380 to 388. It then initialises records at offsets
            /// 392 to 512 and calls FUN_037F87C8 on the first record with 129. Finally it stores
            /// that call's R0 plus 12 at offset 992.
            /// </summary>
            public static void FUN_027E97C4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41850820u);
                uint returnTarget = ctx.R14 & 4294967294u;
                // Twelve resume addresses map one to one to the labels after the twelve calls
                // below, so a resumed run skips records already initialised.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850872u))
                    {
                        goto L0;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850884u))
                    {
                        goto L1;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850896u))
                    {
                        goto L2;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850908u))
                    {
                        goto L3;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850920u))
                    {
                        goto L4;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850932u))
                    {
                        goto L5;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850944u))
                    {
                        goto L6;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850956u))
                    {
                        goto L7;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850968u))
                    {
                        goto L8;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850980u))
                    {
                        goto L9;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41850992u))
                    {
                        goto L10;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851004u))
                    {
                        goto L11;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 118L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41850820u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41850820u);
                }
                // R4 and R5 are pushed because they carry the structure base and base+836 across
                // all twelve calls and are restored at the end.
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 16u;
                NTRModern.ARM7.Memory.Write32(pushAddress, ctx.R3);
                NTRModern.ARM7.Memory.Write32(pushAddress + 4u, ctx.R4);
                NTRModern.ARM7.Memory.Write32(pushAddress + 8u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(pushAddress + 12u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddress, 4);
                ctx.R13 = stackPointer - 16u;
                // The three words at R0, R0+4 and R0+8 are read before R0 is repurposed as a
                // record pointer. Loads and stores are interleaved, each word going to base+380,
                // base+384 and base+388 in turn.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(41851032u);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R1);
                // R1 = 2 is set early and survives the copies, becoming the value for the first
                // record.
                ctx.R1 = 2u;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 380u, ctx.R2);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 4u);
                // R5 = base+836 is kept for the final stores at base+992, base+996 and base+1000.
                ctx.R5 = ctx.R4 + 836u;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 384u, ctx.R2);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 8u);
                ctx.R0 = ctx.R4 + 392u;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 388u, ctx.R2);
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850872u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850872u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850872u))
                {
                    return;
                }
            // Each following block advances R0 by 12 and R1 by 1, so record n (n = 2..12) sits at
            // base+392+12*(n-2). Example: value 12 goes to the record at base+512, which ends at
            // base+523.
            L0:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 404u;
                ctx.R1 = 3u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850884u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850884u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850884u))
                {
                    return;
                }
            L1:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 416u;
                ctx.R1 = 4u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850896u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850896u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850896u))
                {
                    return;
                }
            L2:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 428u;
                ctx.R1 = 5u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850908u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850908u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850908u))
                {
                    return;
                }
            L3:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 440u;
                ctx.R1 = 6u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850920u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850920u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850920u))
                {
                    return;
                }
            L4:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 452u;
                ctx.R1 = 7u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850932u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850932u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850932u))
                {
                    return;
                }
            L5:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 464u;
                ctx.R1 = 8u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850944u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850944u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850944u))
                {
                    return;
                }
            L6:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 476u;
                ctx.R1 = 9u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850956u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850956u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850956u))
                {
                    return;
                }
            L7:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 488u;
                ctx.R1 = 10u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850968u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850968u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850968u))
                {
                    return;
                }
            L8:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 500u;
                ctx.R1 = 11u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850980u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850980u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850980u))
                {
                    return;
                }
            L9:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 512u;
                ctx.R1 = 12u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41850992u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41850992u);
                Funcs.FUN_027E97A8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41850992u))
                {
                    return;
                }
            // Returns to the first record at base+392 and passes 129 in R1 to FUN_037F87C8. Only 4
            // cycles are charged for this call instead of 22.
            L10:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                ctx.R0 = ctx.R4 + 392u;
                ctx.R1 = 129u;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 41851004u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851004u);
                Funcs.FUN_037F87C8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851004u))
                {
                    return;
                }
            // R0 here is whatever FUN_037F87C8 left in it. 12 is added and the word is stored at
            // base+992, then the halfwords at base+996 and base+1000 are cleared.
            L11:
                NTRModern.ARM7.Scheduler.Cycles += 72L;
                ctx.R0 = ctx.R0 + 12u;
                NTRModern.ARM7.Memory.Write32(ctx.R5 + 156u, ctx.R0);
                ctx.R0 = 0u;
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 160u, (ushort)ctx.R0);
                NTRModern.ARM7.Memory.Write16(ctx.R5 + 164u, (ushort)ctx.R0);
                // Restores R3, R4, R5 and the caller's link in push order, then raises SP by 16.
                uint savedStack = ctx.R13;
                uint popAddress = savedStack;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(popAddress);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(popAddress + 4u);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(popAddress + 8u);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(popAddress + 12u);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popAddress, 4);
                ctx.R13 = savedStack + 16u;
                uint linkValue = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(linkValue, (linkValue & 1u) != 0u);
                if ((linkValue & 4294967294u) != returnTarget)
                {
                    // The window is 210 bytes from two past the entry address. This method has no
                    // internal labels to goto on exit, so any link inside the window throws.
                    if ((linkValue & 4294967294u) - 41850822u < 210u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E97C4", 41851028u, linkValue);
                    }
                    uint linkBeforeJump = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, linkValue);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, linkBeforeJump, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Loads a structure pointer through a literal word into R4 and calls FUN_027E98F4 on
            /// the records at base+404 through base+488, stepping 12 bytes. These are the same
            /// offsets FUN_027E97C4 uses for its records with values 3 to 10.
            /// </summary>
            public static void FUN_027E989C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41851036u);
                uint returnTarget = ctx.R14 & 4294967294u;
                // The eight resume addresses match the return addresses set before the eight
                // calls, so a resumed run continues with the next record.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851056u))
                    {
                        goto L0;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851064u))
                    {
                        goto L1;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851072u))
                    {
                        goto L2;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851080u))
                    {
                        goto L3;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851088u))
                    {
                        goto L4;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851096u))
                    {
                        goto L5;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851104u))
                    {
                        goto L6;
                    }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41851112u))
                    {
                        goto L7;
                    }
                }
                NTRModern.ARM7.Scheduler.Cycles += 38L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41851036u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41851036u);
                }
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 8u;
                NTRModern.ARM7.Memory.Write32(pushAddress, ctx.R4);
                NTRModern.ARM7.Memory.Write32(pushAddress + 4u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddress, 2);
                ctx.R13 = stackPointer - 8u;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41851120u);
                ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // R4 keeps the base between calls; each block only recomputes R0 from it.
                ctx.R0 = ctx.R4 + 404u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851056u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851056u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851056u))
                {
                    return;
                }
            // Each block charges 8 cycles, points R0 at the next record (base+416 here) and calls
            // FUN_027E98F4 again. After the eighth call control falls into L7.
            L0:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 416u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851064u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851064u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851064u))
                {
                    return;
                }
            L1:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 428u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851072u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851072u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851072u))
                {
                    return;
                }
            L2:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 440u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851080u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851080u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851080u))
                {
                    return;
                }
            L3:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 452u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851088u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851088u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851088u))
                {
                    return;
                }
            L4:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 464u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851096u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851096u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851096u))
                {
                    return;
                }
            L5:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 476u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851104u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851104u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851104u))
                {
                    return;
                }
            L6:
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                ctx.R0 = ctx.R4 + 488u;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R14 = 41851112u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41851112u);
                Funcs.FUN_027E98F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41851112u))
                {
                    return;
                }
            L7:
                NTRModern.ARM7.Scheduler.Cycles += 10L;
                // Pops R4 and the link, so R4 is reloaded from the stack and its value after the
                // last call does not reach the caller.
                uint savedStack = ctx.R13;
                uint popAddress = savedStack;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(popAddress);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(popAddress + 4u);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(popAddress, 2);
                ctx.R13 = savedStack + 8u;
                uint linkValue = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(linkValue, (linkValue & 1u) != 0u);
                if ((linkValue & 4294967294u) != returnTarget)
                {
                    // The window is 82 bytes from two past the entry address; a link inside it
                    // throws JumpError.
                    if ((linkValue & 4294967294u) - 41851038u < 82u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E989C", 41851116u, linkValue);
                    }
                    uint linkBeforeJump = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, linkValue);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, linkBeforeJump, returnTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Checks the record at R0. With its halfword at +8 zero it continues into
            /// static_2_027E992C; otherwise it sets R4 = 0xFFFFFFFF and continues into
            /// FUN_027E9924. The four pushed words are not popped in this method, so R13 is 16
            /// bytes lower when control passes on.
            /// </summary>
            public static void FUN_027E98F4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41851124u);
                uint returnTarget = ctx.R14 & 4294967294u;
                NTRModern.ARM7.Scheduler.Cycles += 42L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41851124u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41851124u);
                }
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 16u;
                NTRModern.ARM7.Memory.Write32(pushAddress, ctx.R4);
                NTRModern.ARM7.Memory.Write32(pushAddress + 4u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(pushAddress + 8u, ctx.R6);
                NTRModern.ARM7.Memory.Write32(pushAddress + 12u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(pushAddress, 4);
                ctx.R13 = stackPointer - 16u;
                // R6 keeps the record pointer and R1 the word at +0 for whichever target runs.
                ctx.R6 = ctx.R0;
                // Example: a record just set by FUN_027E97A8 has 0 at +8, so Z is set and the
                // static_2_027E992C path runs.
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 8u);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R6);
                // All four flags are set as for a compare with zero, and only Z picks the path.
                uint operand = ctx.R0;
                uint comparand = 0u;
                uint difference = operand - comparand;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = operand >= comparand;
                ctx.V = (int)((operand ^ comparand) & (operand ^ difference)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22L;
                    // The link is read before the call and handed to TailJump with the entry
                    // return target. The method returns right after, so nothing below runs on this
                    // path.
                    uint emptyLink = ctx.R14;
                    Funcs.static_2_027E992C(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, emptyLink, returnTarget);
                    return;
                }
                NTRModern.ARM7.Scheduler.Cycles += 8L;
                // On the nonzero path, R4 = 0xFFFFFFFF is set before FUN_027E9924 runs, and 8 plus
                // 22 cycles are charged instead of the 22 of the zero path.
                ctx.R4 = uint.MaxValue;
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                uint usedLink = ctx.R14;
                Funcs.FUN_027E9924(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, usedLink, returnTarget);
            }
        }
    }
}
