/*
 * Implements a CRC-style 32-bit checksum and an 8-bit folded byte sum over guest memory, working
 * on emulated ARM9 registers in ctx. FUN_0200CF9C fills a 256-word lookup table. FUN_0200CFCC
 * feeds bytes through such a table to update a running value held in memory. FUN_0200CFF4 wraps
 * that update with a 0xFFFFFFFF start value and a final inversion, while FUN_0200D014 is separate
 * and computes the folded sum. Each labelled block charges scheduler cycles, records itself and
 * services due events, and a pending resume can re-enter a method at such a block. Each method
 * saves registers on the guest stack at R13, and on return it compares the popped address with the
 * entry R14.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills 256 words at R0 from the value in R1. For each index 0..255 the index is
            /// shifted right eight times, with R1 xored in after any shift whose outgoing bit was
            /// 1, and the result is stored at R0 + 4*index. R4–R7 are restored on return, but R2
            /// ends holding the last entry and R3 holds 256.
            /// </summary>
            public static void FUN_0200CF9C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33607580u);
                // Entry return address with bit 0 cleared; comparing the popped R14 against it
                // separates a plain return from a jump to somewhere else.
                uint returnTo = ctx.R14 & 4294967294u;
                // A pending resume for one of these block addresses enters that block directly,
                // skipping the register save and setup. Each address equals its label (33607590 is
                // 0x0200CFA6), so the registers must already hold that block's working values.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607590u))
                    {
                        goto LAB_0200cfa6;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607594u))
                    {
                        goto LAB_0200cfaa;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607606u))
                    {
                        goto LAB_0200cfca;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607608u))
                    {
                        goto LAB_0200cfcc;
                    }
                }

                // Charges the fetch cycles, records the block and services events once Cycles
                // reaches NextEvent; every labelled block below opens with these same three steps.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607552u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607580u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607580u);
                }

                // Pushes R4–R7 into 16 bytes below R13, lowest register at the lowest address,
                // which is the order the epilogue reads them back in.
                uint r13_1 = ctx.R13;
                uint saveAddr = r13_1 - 16u;
                NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(saveAddr + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(saveAddr + 12u, ctx.R7);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 4, true);
                ctx.R13 = r13_1 - 16u;
                // R5 becomes 256 (1 + 255), the exclusive upper bound on the index R3; R6 = 1 is
                // the low-bit mask used in every step.
                ctx.R5 = 1u;
                ctx.R3 = 0u;
                ctx.R6 = 1u;
                ctx.R5 = ctx.R5 + 255u;

LAB_0200cfa6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607590u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607590u);
                }

                // Starts one entry: the working value is the index itself and R4 counts its bit
                // steps from zero.
                ctx.R2 = ctx.R3;
                ctx.R4 = 0u;

LAB_0200cfaa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607594u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607594u);
                }

                ctx.R7 = ctx.R2;
                // The low bit, taken before the shift, picks the step: 1 means shift and xor R1, 0
                // means shift only. Example: index 1 gives (1 >> 1) ^ R1 = R1 after the first
                // step.
                uint testBits = ctx.R7 & ctx.R6;
                ctx.Z = testBits == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607606u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 3, true);
                    ctx.R2 = ctx.R2 >> 1;
                    ctx.R2 = ctx.R2 ^ ctx.R1;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607608u, true);
                    goto LAB_0200cfcc;
                }

LAB_0200cfca:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 1, true);
                // Even case: a plain shift, then fall into the step counter.
                ctx.R2 = ctx.R2 >> 1;

                uint returnPC;
                uint targetAddress;
LAB_0200cfcc:
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 3, true);
                    // The unsigned compare leaves after the eighth increment, so every entry gets
                    // exactly eight steps; counts 1 to 7 jump back to the test block.
                    ctx.R4 = ctx.R4 + 1u;
                    uint lhs = ctx.R4;
                    uint rhs = 8u;
                    ctx.C = lhs >= rhs;
                    if (!ctx.C)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607594u, true);
                        goto LAB_0200cfaa;
                    }

                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607584u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607616u, 4, true);
                    // R4 is free once the steps are done and is reused as the byte offset index*4,
                    // taken before R3 is incremented; index 3 is stored at R0 + 12.
                    ctx.R4 = ctx.R3 << 2;
                    ctx.R3 = ctx.R3 + 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R4, ctx.R2);
                    lhs = ctx.R3;
                    rhs = ctx.R5;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    // Only C is used: the code loops to the next index while R3 < 256 and falls
                    // through once all 256 words are written.
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    if (!ctx.C)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607590u, true);
                        goto LAB_0200cfa6;
                    }

                    // Epilogue: reads R4–R7 back from the four words pushed at entry and releases
                    // the 16 bytes.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33607616u, 2, true);
                    uint stackTop = ctx.R13;
                    uint r13_2 = stackTop;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_2);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_2 + 4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_2 + 8u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_2 + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_2, 4, false);
                    ctx.R13 = stackTop + 16u;
                    returnPC = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnPC, (returnPC & 1) != 0);
                    // When the return address is the one seen at entry, this is an ordinary
                    // return.
                    if ((returnPC & 4294967294u) == returnTo)
                    {
                        goto LAB_0200cfdf;
                    }

                    // Any other target that is a block of this method restarts that block. The
                    // loop condition covers 33607608, the top of this do-loop.
                    targetAddress = returnPC & 4294967294u;
                    if (targetAddress <= 33607594u)
                    {
                        switch (targetAddress)
                        {
                            case 33607590u:
                                goto LAB_0200cfa6;
                            case 33607594u:
                                goto LAB_0200cfaa;
                        }
                    }
                    else if (targetAddress == 33607606u)
                    {
                        goto LAB_0200cfca;
                    }
                } while (targetAddress == 33607608u);

                // A single unsigned compare checks both bounds because targets below 33607582 wrap
                // to large values. Unknown addresses from two bytes past entry up to 33607627
                // throw, while the entry address and outside addresses go to IndirectJump.
                if ((returnPC & 4294967294u) - 33607582u < 46u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200CF9C", 33607626u, returnPC);
                }

                uint returnTo2 = ctx.R14;
                // R14 is captured before IndirectJump runs and is handed to TailJump together with
                // the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnPC);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnTo2, returnTo);

// CPSR bit 5 is cleared by the 0xFFFFFFDF mask and then set from bit 0 of R14, so the caller
// continues in Thumb state when its return address was odd.
LAB_0200cfdf:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Updates a running 32-bit value through a 256-word table: R0 is the table, R1 points
            /// to the value, R2 is the data and R3 the byte count. Each byte gives new = (old
            /// &gt;&gt; 8) ^ table[(byte ^ old) &amp; 0xFF], the result is stored back to [R1], and
            /// R2 ends past the data. R4–R7 are saved and restored.
            /// </summary>
            public static void FUN_0200CFCC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33607628u);
                uint returnTo = ctx.R14 & 4294967294u;
                // The loop body (33607638) and the store-and-return block (33607662) are the only
                // resume points.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607638u))
                    {
                        goto LAB_0200cfd6;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607662u))
                    {
                        goto LAB_0200cff2;
                    }
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607616u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607628u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607628u);
                }

                uint r13_1 = ctx.R13;
                uint saveAddr = r13_1 - 16u;
                NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(saveAddr + 8u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(saveAddr + 12u, ctx.R7);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 4, true);
                ctx.R13 = r13_1 - 16u;
                // R5 counts bytes done; R7 keeps the running value loaded from [R1] for the whole
                // loop and is written back once at the end.
                ctx.R5 = 0u;
                ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                uint lhs = ctx.R3;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                // Comparing with 0 always sets C, so the branch is taken only on Z: a zero count
                // stores the loaded value back unchanged and reads no data.
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607662u, true);
                    goto LAB_0200cff2;
                }

LAB_0200cfd6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607616u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607648u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607638u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607638u);
                }

                // One byte step; R4 keeps old >> 8 before R7 is replaced.
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R2);
                ctx.R4 = ctx.R7 >> 8;
                ctx.R5 = ctx.R5 + 1u;
                ctx.R6 = ctx.R6 ^ ctx.R7;
                // Shifting left 24 and then right 22 keeps the low 8 bits of byte ^ value and
                // multiplies them by 4, giving a byte offset into the table: a low byte of 0x34
                // becomes 0xD0.
                ctx.R6 = ctx.R6 << 24;
                ctx.R6 = ctx.R6 >> 22;
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R6);
                ctx.R7 = ctx.R4;
                ctx.R7 = ctx.R7 ^ ctx.R6;
                ctx.R2 = ctx.R2 + 1u;
                lhs = ctx.R5;
                rhs = ctx.R3;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                // Unsigned count check: the code loops while fewer than R3 bytes are done.
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607638u, true);
                    goto LAB_0200cfd6;
                }

                uint returnPC;
                uint targetAddress;
LAB_0200cff2:
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33607648u, 3, true);
                    // The single write-back of the running value, so [R1] must be a writable word
                    // even when the count is zero.
                    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R7);
                    uint stackTop = ctx.R13;
                    uint r13_2 = stackTop;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_2);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_2 + 4u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_2 + 8u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_2 + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_2, 4, false);
                    ctx.R13 = stackTop + 16u;
                    returnPC = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnPC, (returnPC & 1) != 0);
                    if ((returnPC & 4294967294u) == returnTo)
                    {
                        goto LAB_0200d00d;
                    }

                    targetAddress = returnPC & 4294967294u;
                    // Besides a normal return, only the loop body can be restarted here, plus the
                    // store block through the while condition.
                    if (targetAddress == 33607638u)
                    {
                        goto LAB_0200cfd6;
                    }
                } while (targetAddress == 33607662u);

                // The throw window runs from 33607630 up to 33607667, ending right before the next
                // method's entry at 33607668.
                if ((returnPC & 4294967294u) - 33607630u < 38u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200CFCC", 33607666u, returnPC);
                }

                uint returnTo2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnPC);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnTo2, returnTo);

LAB_0200d00d:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Checksums R2 bytes starting at R1 with the table at R0. It reserves a stack word set
            /// to 0xFFFFFFFF, calls FUN_0200CFCC with R1 pointing at that word, and returns the
            /// inverted final value in R0 with N and Z set from it. The saved return address is
            /// popped straight from the stack rather than taken from R14.
            /// </summary>
            public static void FUN_0200CFF4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33607668u);
                uint returnTo = ctx.R14 & 4294967294u;
                uint r13_1;
                uint saveAddr;
                uint lhs;
                uint sum;

                // Resuming at 33607690, the address just after the call, skips the setup and the
                // call and goes straight to reading the result.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33607690u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607648u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607680u, 5, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607668u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607668u);
                    }

                    r13_1 = ctx.R13;
                    // Pushes R3, R4 and R14; the R14 slot is later read back as the return
                    // address.
                    saveAddr = r13_1 - 12u;
                    NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(saveAddr + 8u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 3, true);
                    ctx.R13 = r13_1 - 12u;
                    // Four more bytes become the running-value slot at [R13], below the saved
                    // registers.
                    ctx.R13 = ctx.R13 - 4u;
                    // Argument shuffle for the callee: the data pointer moves R1→R4→R2, the length
                    // moves R2→R3, R1 becomes the slot address holding ~0, and R0 passes through
                    // as the table.
                    ctx.R4 = ctx.R1;
                    ctx.R1 = 0u;
                    ctx.R1 = ~ctx.R1;
                    ctx.R3 = ctx.R2;
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                    ctx.R1 = ctx.R13;
                    lhs = ctx.R4;
                    uint rhs = 0u;
                    // Adding 0 copies R4 into R2 and sets flags; the callee overwrites those
                    // flags.
                    sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R2 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607628u, true);
                    // The link value is the after-call address plus 1, so the callee's return
                    // matches its own entry check and resumes in Thumb state.
                    ctx.R14 = 33607691u;
                    // Marks the active call. If the callee leaves an unwind in progress and
                    // 33607690 cannot be resumed, this method exits without its epilogue.
                    LibRecomp.ARM9.Recomp.PushActiveCall(33607690u);
                    Funcs.FUN_0200CFCC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33607690u))
                    {
                        return;
                    }
                }

                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33607680u, 4, true);
                // Reads the final running value and inverts it: 0x12345678 becomes 0xEDCBA987.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint inverted = ~ctx.R0;
                ctx.N = (int)inverted < 0;
                ctx.Z = inverted == 0u;
                ctx.R0 = inverted;
                // Drops the slot and then pops R3, R4 and the return address; the stack ends 16
                // bytes higher, back where it was at entry.
                ctx.R13 = ctx.R13 + 4u;
                uint stackTop = ctx.R13;
                uint r13_2 = stackTop;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_2);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_2 + 4u);
                uint returnPC = NTRModern.ARM9.Memory.Read32(r13_2 + 8u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_2, 3, false);
                ctx.R13 = stackTop + 12u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnPC, (returnPC & 1) != 0);
                // The comparison uses the popped address, not R14, and the CPSR update below also
                // takes its bit 0 from that popped value.
                if ((returnPC & 4294967294u) != returnTo)
                {
                    // The throw window covers 33607670 through 33607697.
                    if ((returnPC & 4294967294u) - 33607670u < 28u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200CFF4", 33607696u, returnPC);
                    }

                    uint returnTo2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnPC);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, returnTo2, returnTo);
                }

                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnPC & 1u) << 5, 255);
            }

            /// <summary>
            /// Adds the R1 bytes at R0 into an end-around-carry 16-bit sum, folds it to 8 bits and
            /// returns its complement in R0 (0–255). A byte at an odd start address is added alone
            /// so that halfword reads stay aligned. Bulk data goes in blocks of 65536 halfwords,
            /// each folded back to 16 bits, followed by the remaining halfwords and a last odd
            /// byte. R3–R6 are restored.
            /// </summary>
            public static void FUN_0200D014(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33607700u);
                uint returnTo = ctx.R14 & 4294967294u;
                // Every resumable block has an entry here that jumps to the matching label with
                // the registers as that block expects them.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607718u))
                    {
                        goto LAB_0200d026;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607728u))
                    {
                        goto LAB_0200d030;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607732u))
                    {
                        goto LAB_0200d034;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607762u))
                    {
                        goto LAB_0200d04e;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607766u))
                    {
                        goto LAB_0200d052;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607776u))
                    {
                        goto LAB_0200d05a;
                    }

                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33607786u))
                    {
                        goto LAB_0200d062;
                    }
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607680u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607700u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607700u);
                }

                uint r13_1 = ctx.R13;
                uint saveAddr = r13_1 - 16u;
                NTRModern.ARM9.Memory.Write32(saveAddr, ctx.R3);
                NTRModern.ARM9.Memory.Write32(saveAddr + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(saveAddr + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(saveAddr + 12u, ctx.R6);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(saveAddr, 4, true);
                ctx.R13 = r13_1 - 16u;
                // R2 = 1 masks bit 0 of the address; R3 is the accumulator.
                ctx.R2 = 1u;
                ctx.R3 = 0u;
                uint testBits = ctx.R2 & ctx.R0;
                ctx.Z = testBits == 0u;
                // For an odd address, one byte is added and the pointer steps to even with one
                // fewer byte left. Example: R0 = 0x1001, R1 = 5 adds the byte at 0x1001, leaving
                // R0 = 0x1002 and R1 = 4.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607718u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607680u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 3, true);
                    ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R0 = ctx.R0 + 1u;
                    ctx.R1 = ctx.R1 - 1u;
                    ctx.R3 = ctx.R3 + ctx.R2;
                }

LAB_0200d026:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 2, true);
                // R1 >> 17 counts the whole 131072-byte blocks left; when there are none, the code
                // goes straight to the halfword tail.
                uint bigBlocks = ctx.R1 >> 17;
                ctx.Z = bigBlocks == 0u;
                ctx.R2 = bigBlocks;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607762u, true);
                    goto LAB_0200d04e;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 3, true);
                // R2 = 65536 halfwords per block and R4 = 131072 bytes per block; neither changes
                // across block iterations.
                ctx.R2 = 1u;
                ctx.R2 = ctx.R2 << 16;
                ctx.R4 = ctx.R2 << 1;

LAB_0200d030:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607728u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607728u);
                }

                // One block is taken off the remaining length before it is summed, and R6 counts
                // its halfwords down to zero.
                ctx.R1 = ctx.R1 - ctx.R4;
                ctx.R6 = ctx.R2;

LAB_0200d034:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607732u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607732u);
                }

                ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 + 2u;
                ctx.R3 = ctx.R3 + ctx.R5;
                uint remaining = ctx.R6 - 1u;
                ctx.Z = remaining == 0u;
                ctx.R6 = remaining;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607732u, true);
                    goto LAB_0200d034;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607712u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607744u, 9, true);
                // Adds the high half to the low half twice, leaving 16 bits. Example: 0x0002FFFF
                // gives 0x10001, then 0x10002, kept as 0x0002. Folding per block stops overflow:
                // 65536 halfwords add at most 0xFFFF0000, and with a start of at most 0xFFFF the
                // total stays within 32 bits.
                ctx.R5 = ctx.R3 >> 16;
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = ctx.R3 >> 16;
                ctx.R5 = ctx.R5 + ctx.R3;
                ctx.R3 = ctx.R5 >> 16;
                ctx.R3 = ctx.R5 + ctx.R3;
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = ctx.R3 >> 16;
                // Another pass runs while at least one more full block remains.
                uint moreBlocks = ctx.R1 >> 17;
                ctx.Z = moreBlocks == 0u;
                ctx.R5 = moreBlocks;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607728u, true);
                    goto LAB_0200d030;
                }

LAB_0200d04e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607744u, 2, true);
                // R1 >> 1 is at most 65535 here. R1 itself is not reduced, so its bit 0 still
                // tells whether one trailing byte is left.
                uint halfwords = ctx.R1 >> 1;
                ctx.Z = halfwords == 0u;
                ctx.R4 = halfwords;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607776u, true);
                    goto LAB_0200d05a;
                }

LAB_0200d052:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607744u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33607766u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33607766u);
                }

                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 + 2u;
                ctx.R3 = ctx.R3 + ctx.R2;
                uint halfwordsLeft = ctx.R4 - 1u;
                ctx.Z = halfwordsLeft == 0u;
                ctx.R4 = halfwordsLeft;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607766u, true);
                    goto LAB_0200d052;
                }

LAB_0200d05a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607776u, 3, true);
                ctx.R2 = 1u;
                // An odd length adds the final byte at the advanced pointer.
                uint oddByte = ctx.R1 & ctx.R2;
                ctx.Z = oddByte == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33607786u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33607776u, 2, true);
                    ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                    ctx.R3 = ctx.R3 + ctx.R0;
                }

                uint returnPC;
                uint targetAddress;
LAB_0200d062:
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33607776u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33607808u, 8, true);
                    // Final 16-bit fold, the same as the one done per block.
                    ctx.R0 = ctx.R3 << 16;
                    ctx.R1 = ctx.R3 >> 16;
                    ctx.R0 = ctx.R0 >> 16;
                    ctx.R1 = ctx.R1 + ctx.R0;
                    ctx.R0 = ctx.R1 >> 16;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = ctx.R0 >> 16;
                    // Folds 16 bits to 8 by adding the high byte to the low byte plus the carry
                    // out of bit 8, then complements within 8 bits. Example: 0x1234 gives 0x12 +
                    // 0x34 = 0x46, and the result is 0xB9.
                    ctx.R1 = ctx.R0 >> 8;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R0 = ctx.R0 >> 24;
                    ctx.R1 = ctx.R1 + ctx.R0;
                    ctx.R0 = ctx.R1 >> 8;
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                    ctx.R0 = ~ctx.R0;
                    ctx.R0 = ctx.R0 << 24;
                    uint result = ctx.R0 >> 24;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = (ctx.R0 & 8388608u) != 0u;
                    ctx.R0 = result;
                    // Epilogue: restores R3–R6 from the 16 bytes pushed at entry.
                    uint r13_2 = ctx.R13;
                    uint r13_3 = r13_2;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_3);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_3 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_3 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_3 + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_3, 4, false);
                    ctx.R13 = r13_2 + 16u;
                    returnPC = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnPC, (returnPC & 1) != 0);
                    if ((returnPC & 4294967294u) == returnTo)
                    {
                        goto LAB_0200d0b6;
                    }

                    // Dispatches the return target to a resumable block; the while condition
                    // covers 33607786, the top of this do-loop.
                    targetAddress = returnPC & 4294967294u;
                    if (targetAddress <= 33607732u)
                    {
                        switch (targetAddress)
                        {
                            case 33607718u:
                                goto LAB_0200d026;
                            case 33607728u:
                                goto LAB_0200d030;
                            case 33607732u:
                                goto LAB_0200d034;
                        }
                    }
                    else if (targetAddress <= 33607766u)
                    {
                        switch (targetAddress)
                        {
                            case 33607762u:
                                goto LAB_0200d04e;
                            case 33607766u:
                                goto LAB_0200d052;
                        }
                    }
                    else if (targetAddress == 33607776u)
                    {
                        goto LAB_0200d05a;
                    }
                } while (targetAddress == 33607786u);

                // The throw window covers 33607702 through 33607823; addresses outside it go to
                // IndirectJump.
                if ((returnPC & 4294967294u) - 33607702u < 122u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200D014", 33607822u, returnPC);
                }

                uint returnTo2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnPC);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnTo2, returnTo);

LAB_0200d0b6:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
