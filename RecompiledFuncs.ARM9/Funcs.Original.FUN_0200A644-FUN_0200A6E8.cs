/*
 * Three ARM9 Thumb routines run against a shared RecompContext, and each follows the same frame:
 * note the entry, jump to a resume label if one is pending, charge cycles and service due events,
 * push registers, run the body, then pop and return through the popped address. Every direct call
 * is wrapped in PushActiveCall/PopActiveCall and followed by an unwinding check. A callee that
 * unwinds therefore either resumes in this routine or makes it return at once. FUN_0200A644 and
 * the tail of FUN_0200A6E8 call FUN_0200A3A0, FUN_0200A964 and FUN_0200A438 in that order, with R0
 * = 8 before the third, and then write a register through the pointer kept at 34692512.
 * FUN_0200A668 works out a 0-or-1 result in R0 from its four argument registers and up to two
 * calls to FUN_02004044.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_0200A3A0, FUN_0200A964, FUN_0200A438 (with R0 = 8) and FUN_02009C90 in that
        /// order, clearing the word R1 points at between the last two; its frame saves only R3 and
        /// the return address.
        /// </summary>
        public static void FUN_0200A644(RecompContext ctx)
        {
            Recomp.NoteEntry(33596996u);
            // Bit 0 is masked off so the popped return address can be compared with the entry LR
            // whatever state bit either carries.
            uint linkAddress = ctx.R14 & 4294967294u;
            // Each resume key is a call site, and its goto lands just after that call, skipping
            // the prologue, so the frame pushed on the earlier pass must still be on the guest
            // stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33597002u))
                {
                    goto At_0200A64A;
                }
                if (Recomp.TakePendingResume(33597006u))
                {
                    goto At_0200A64E;
                }
                if (Recomp.TakePendingResume(33597012u))
                {
                    goto At_0200A654;
                }
                if (Recomp.TakePendingResume(33597024u))
                {
                    goto At_0200A660;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596992u, 3, true);
            Recomp.NoteBlock(ctx, 33596996u);
            // Pending scheduler events are serviced once the cycle count reaches NextEvent, before
            // any guest register or memory changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33596996u);
            }
            uint stackPointer = ctx.R13;
            // Emulates push {r3, lr}: the lower word gets R3 and the higher word the link
            // register, and SP drops by 8 only after both writes.
            uint frame = stackPointer - 8;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R14);
            // The two-word store is charged as one burst, so the saving from its sequential access
            // is taken back off the count.
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stackPointer - 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596320u, true);
            // LR is the address after the call with bit 0 set, so a callee returning through it
            // comes back in Thumb state; 33597002 is that address with bit 0 clear and serves as
            // the resume key for At_0200A64A.
            ctx.R14 = 33597003u;
            Recomp.PushActiveCall(33597002u);
            Funcs.FUN_0200A3A0(ctx);
            Recomp.PopActiveCall();
            // If a callee has begun unwinding, this frame carries on only when the pending resume
            // names this call site; otherwise it returns and lets the unwind go on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597002u))
            {
                return;
            }
            At_0200A64A:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596992u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597796u, true);
            ctx.R14 = 33597007u;
            Recomp.PushActiveCall(33597006u);
            Funcs.FUN_0200A964(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597006u))
            {
                return;
            }
            At_0200A64E:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596992u, 3, true);
            uint immediate = 8u;
            ctx.N = (int)immediate < 0;
            ctx.Z = immediate == 0;
            ctx.R0 = immediate;
            // R0 = 8, set just above, is the only argument register this routine changes before
            // calling FUN_0200A438.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596472u, true);
            ctx.R14 = 33597013u;
            Recomp.PushActiveCall(33597012u);
            Funcs.FUN_0200A438(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597012u))
            {
                return;
            }
            At_0200A654:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33596992u, 6, true);
            // Charges the word read at 0x0200A664 that supplies the constant placed in R0.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33597028u);
            ctx.R0 = 34692512u;
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R2 = zero;
            // R1 receives the word stored at 34692512, and the zero in R2 is then written to the
            // address R1 holds, so the pointed-to word is cleared, not 34692512 itself.
            ctx.R1 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R1, ctx.R2);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33594512u, true);
            ctx.R14 = 33597025u;
            Recomp.PushActiveCall(33597024u);
            Funcs.FUN_02009C90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597024u))
            {
                return;
            }
            At_0200A660:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33597024u, 1, true);
            uint restoredSp = ctx.R13;
            uint popFrame = restoredSp;
            ctx.R3 = Memory.Read32(popFrame);
            uint returnAddress = Memory.Read32(popFrame + 4u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 2, false);
            ctx.R13 = restoredSp + 8;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A popped address equal to the entry LR is an ordinary return; any other address is
            // handed off below instead of returning.
            if ((returnAddress & 0xFFFFFFFEu) != linkAddress)
            {
                // Addresses 0x0200A646 up to but not including 0x0200A668 lie inside this routine
                // and raise JumpError; for example 0x0200A650 gives 10, below 34. Lower addresses
                // wrap to large unsigned values and fail the test, and every address outside the
                // range goes through IndirectJump and then TailJump.
                if ((returnAddress & 0xFFFFFFFEu) - 33596998 < 34)
                {
                    throw Recomp.JumpError("FUN_0200A644", 33597024u, returnAddress);
                }
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, linkAddress);
            }
            // Clears CPSR bit 5 and refills it from the return address's low bit, so the caller
            // continues in the instruction set its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
        }

        /// <summary>
        /// Returns 1 in R0 only when the range checks pass and neither the caller's R2 nor R3 has
        /// any of its low nine bits set; every other path returns the 0 stored at SP+4 in the
        /// prologue. An R0 above 3, a zero R3, or an R1 with any low five bits set never reaches
        /// FUN_02004044.
        /// </summary>
        public static void FUN_0200A668(RecompContext ctx)
        {
            Recomp.NoteEntry(33597032u);
            uint linkAddress = ctx.R14 & 4294967294u;
            // Besides the two call-return sites, the keys here are block starts, the same labels
            // the epilogue loop can jump back to.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33597084u))
                {
                    goto At_0200A69C;
                }
                if (Recomp.TakePendingResume(33597090u))
                {
                    goto At_0200A6A2;
                }
                if (Recomp.TakePendingResume(33597100u))
                {
                    goto At_0200A6AC;
                }
                if (Recomp.TakePendingResume(33597110u))
                {
                    goto At_0200A6B6;
                }
                if (Recomp.TakePendingResume(33597120u))
                {
                    goto At_0200A6C0;
                }
                if (Recomp.TakePendingResume(33597126u))
                {
                    goto At_0200A6C6;
                }
                if (Recomp.TakePendingResume(33597146u))
                {
                    goto At_0200A6DA;
                }
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597024u, 11, true);
            Recomp.NoteBlock(ctx, 33597032u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33597032u);
            }
            uint stackPointer = ctx.R13;
            // push {r3-r7, lr}: six words with R3 lowest and LR highest, followed by an 8-byte
            // local area below them.
            uint frame = stackPointer - 24;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R6);
            Memory.Write32(frame + 16, ctx.R7);
            Memory.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = stackPointer - 24;
            // Two local words: SP+0 holds the caller's R2 and SP+4 the result, preset to 0 from
            // R1, which the epilogue loads into R0.
            ctx.R13 -= 8;
            // R5 keeps the caller's R1 and R4 the caller's R3 for the rest of the routine, while
            // R7 and R1 start at 0 as pass flags.
            ctx.R5 = ctx.R1;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R4 = ctx.R3;
            ctx.R7 = 0u;
            ctx.R1 = 0u;
            uint mode = ctx.R0;
            uint modeLimit = 3u;
            uint modeDiff = mode - modeLimit;
            ctx.Z = modeDiff == 0;
            ctx.C = mode >= modeLimit;
            // Unsigned compare with 3: R0 values 0 to 3 go on to the checks, and anything larger,
            // negative values included, goes to At_0200A6A2 with R1 still 0.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597024u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 1, true);
                uint size = ctx.R4;
                ctx.Z = size == 0;
                // A zero R4 also leads to At_0200A6A2 with R1 = 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 3, true);
                    ctx.R0 = 31u;
                    // R5 must be a multiple of 32 to continue; for example R5 = 0x02100010 gives
                    // 0x10 and falls through to At_0200A6A2.
                    uint alignment = ctx.R0 & ctx.R5;
                    ctx.Z = alignment == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 5, true);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33597152u);
                        ctx.R2 = 33521664u;
                        // R0 is preset to 1. It stays 1 when R5 + R4 (32-bit wrap) is at most
                        // 0x01FF8000, or when the sum is above that and R5 is at least 0x02000000.
                        // Otherwise R0 is reloaded from SP+4, which still holds 0: for example R5
                        // = 0x01FF0000 and R4 = 0x10000 give a sum of 0x02000000, with R5 below
                        // 0x02000000.
                        ctx.R3 = ctx.R5 + ctx.R4;
                        ctx.R0 = 1u;
                        uint end = ctx.R3;
                        uint limit = ctx.R2;
                        uint endDiff = end - limit;
                        ctx.Z = endDiff == 0;
                        ctx.C = end >= limit;
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 4, true);
                            ctx.R2 = 2u;
                            ctx.R2 = ctx.R2 << 24;
                            uint start = ctx.R5;
                            uint mainRamStart = ctx.R2;
                            ctx.C = start >= mainRamStart;
                            if (!ctx.C)
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 1, true);
                                ctx.R0 = Loads.Word(ctx.R13 + 4);
                            }
                            else
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597084u, true);
                            }
                        }
                        else
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597084u, true);
                        }
                        goto At_0200A69C;
                    }
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597090u, true);
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597090u, true);
            }
            goto At_0200A6A2;
            At_0200A69C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597056u, 2, true);
            // A nonzero R0 from the range test becomes R1 = 1, and a zero leaves R1 = 0.
            uint inRange = ctx.R0;
            ctx.Z = inRange == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 1, true);
                ctx.R1 = 1u;
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597090u, true);
            }
            At_0200A6A2:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 2, true);
            uint flag = ctx.R1;
            uint flagZero = 0u;
            uint flagDiff = flag - flagZero;
            ctx.Z = flagDiff == 0;
            ctx.C = flag >= flagZero;
            ctx.V = (int)((((flag ^ flagZero) & (flag ^ flagDiff)) >> 31) & 1) != 0;
            // R1 = 0 skips both FUN_02004044 calls and reaches At_0200A6C6 with R7 still 0, so the
            // result stays 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 3, true);
                uint one = 1u;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0;
                // R6 = 1 is the tentative pass flag, which only the check after the second call
                // can clear.
                ctx.R6 = one;
                // The target is charged with the flag false, the value the epilogues pass for a
                // return address with bit 0 clear.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33570884u, false);
                ctx.R14 = 33597101u;
                Recomp.PushActiveCall(33597100u);
                Funcs.FUN_02004044(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597100u))
                {
                    return;
                }
                goto At_0200A6AC;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597126u, true);
            goto At_0200A6C6;
            At_0200A6AC:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 3, true);
            // Compares the end R5 + R4 with the R0 returned by FUN_02004044, unsigned: an end at
            // or below R0 keeps R6 = 1, and a larger end calls FUN_02004044 again.
            ctx.R1 = ctx.R5 + ctx.R4;
            uint blockEnd = ctx.R1;
            uint boundary = ctx.R0;
            uint boundaryDiff = blockEnd - boundary;
            ctx.N = (int)boundaryDiff < 0;
            ctx.Z = boundaryDiff == 0;
            ctx.C = blockEnd >= boundary;
            ctx.V = (int)((((blockEnd ^ boundary) & (blockEnd ^ boundaryDiff)) >> 31) & 1) != 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33570884u, false);
                ctx.R14 = 33597111u;
                Recomp.PushActiveCall(33597110u);
                Funcs.FUN_02004044(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597110u))
                {
                    return;
                }
                goto At_0200A6B6;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597120u, true);
            goto At_0200A6C0;
            At_0200A6B6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 4, true);
            // With R6 still 1, R1 = 1 << 14 = 0x4000 and the bound is the new R0 + 0x4000. An R5
            // below the bound clears R6; for example R0 = 0x02300000 gives 0x02304000, and R5 =
            // 0x02100000 is below it.
            ctx.R1 = ctx.R6 << 14;
            ctx.R0 = ctx.R0 + ctx.R1;
            uint blockStart = ctx.R5;
            uint upperBound = ctx.R0;
            ctx.C = blockStart >= upperBound;
            if (!ctx.C)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597088u, 1, true);
                ctx.R6 = 0u;
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597120u, true);
            }
            At_0200A6C0:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 2, true);
            // A nonzero R6 is carried into R7 = 1, the flag the final check reads.
            uint valid = ctx.R6;
            ctx.Z = valid == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 1, true);
                ctx.R7 = 1u;
            }
            else
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597126u, true);
            }
            At_0200A6C6:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 2, true);
            uint ok = ctx.R7;
            uint okZero = 0u;
            uint okDiff = ok - okZero;
            ctx.N = (int)okDiff < 0;
            ctx.Z = okDiff == 0;
            ctx.C = ok >= okZero;
            ctx.V = (int)((((ok ^ okZero) & (ok ^ okDiff)) >> 31) & 1) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 6, true);
                // Reloads the caller's R2 from SP+0 and ORs in R4. The result is 1 only if no low
                // nine bits are set: R2 = 0x02200000 with R4 = 0x200 gives 0x02200200 & 0x1FF = 0,
                // so 1 is written to SP+4.
                ctx.R0 = Loads.Word(ctx.R13);
                uint source = ctx.R0;
                uint addend = 0u;
                // adds r1, r0, #0 copies R0 into R1 while setting C and V; adding zero leaves both
                // false.
                uint sum = source + addend;
                ctx.C = sum < source;
                ctx.V = (int)((((source ^ sum) & (addend ^ sum)) >> 31) & 1) != 0;
                ctx.R1 = sum;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33597156u);
                ctx.R0 = 511u;
                ctx.R1 = ctx.R1 | ctx.R4;
                uint misaligned = ctx.R0 & ctx.R1;
                ctx.N = (int)misaligned < 0;
                ctx.Z = misaligned == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 2, true);
                    uint result = 1u;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    goto At_0200A6DA;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597146u, true);
                goto At_0200A6DA;
            }
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597146u, true);
            At_0200A6DA:
            uint returnAddress;
            // The epilogue loop loads R0 from SP+4, releases the local area and pops r3-r7 and pc.
            // An address equal to linkAddress returns, one matching a switch label resumes there,
            // and 0x0200A6DA repeats the epilogue. Any other address inside 0x0200A66A to
            // 0x0200A6E7 throws (for example 0x0200A6B0 gives 70, below 126), and outside
            // addresses take IndirectJump then TailJump.
            for (; ; )
            {
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33597120u, 3, true);
                // R0 must be read before SP moves up, since the result sits in the local area
                // being released.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R13 = ctx.R13 + 8;
                uint restoredSp = ctx.R13;
                uint popFrame = restoredSp;
                ctx.R3 = Memory.Read32(popFrame);
                ctx.R4 = Memory.Read32(popFrame + 4u);
                ctx.R5 = Memory.Read32(popFrame + 8u);
                ctx.R6 = Memory.Read32(popFrame + 12u);
                ctx.R7 = Memory.Read32(popFrame + 16u);
                returnAddress = Memory.Read32(popFrame + 20u);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 6, false);
                ctx.R13 = restoredSp + 24;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & 0xFFFFFFFEu) == linkAddress)
                {
                    break;
                }
                switch (returnAddress & 0xFFFFFFFEu)
                {
                    case 33597084u:
                        goto At_0200A69C;
                    case 33597090u:
                        goto At_0200A6A2;
                    case 33597120u:
                        goto At_0200A6C0;
                    case 33597126u:
                        goto At_0200A6C6;
                }
                if ((returnAddress & 0xFFFFFFFEu) == 33597146u)
                {
                    continue;
                }
                if ((returnAddress & 0xFFFFFFFEu) - 33597034 < 126)
                {
                    throw Recomp.JumpError("FUN_0200A668", 33597150u, returnAddress);
                }
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, linkAddress);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
        }

        /// <summary>
        /// Reads three words from the block at R0 and calls, with R0 = 0, the function whose
        /// address is stored at 34694112 + 12. It then runs the same three calls as FUN_0200A644
        /// and stores R4, zeroed before the indirect call, through the pointer kept at 34692512.
        /// </summary>
        public static void FUN_0200A6E8(RecompContext ctx)
        {
            Recomp.NoteEntry(33597160u);
            uint linkAddress = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33597188u))
                {
                    goto At_0200A704;
                }
                if (Recomp.TakePendingResume(33597192u))
                {
                    goto At_0200A708;
                }
                if (Recomp.TakePendingResume(33597196u))
                {
                    goto At_0200A70C;
                }
                if (Recomp.TakePendingResume(33597202u))
                {
                    goto At_0200A712;
                }
            }
            // Fourteen halfword fetches up to the indirect call, split between the aligned bases
            // 0x0200A6E0 (12) and 0x0200A700 (2).
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597152u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33597184u, 2, true);
            Recomp.NoteBlock(ctx, 33597160u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33597160u);
            }
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 16;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = stackPointer - 16;
            // R5 = 5 << 8 = 0x500, so R2 = 0x4FC and the three loads read offsets 0x4FC, 0x500 and
            // 0x504 from the base held in R3.
            ctx.R5 = 5u;
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R5 << 8;
            ctx.R2 = ctx.R5 - 4;
            ctx.R1 = Loads.Word(ctx.R3 + ctx.R5);
            uint offset = ctx.R5;
            uint step = 4u;
            // adds r5, #4 updates C and V; 0x500 + 4 doesn't overflow, so both end up false.
            uint nextOffset = offset + step;
            ctx.C = nextOffset < offset;
            ctx.V = (int)((((offset ^ nextOffset) & (step ^ nextOffset)) >> 31) & 1) != 0;
            ctx.R5 = nextOffset;
            ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + ctx.R5);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33597212u);
            ctx.R5 = 34694112u;
            ctx.R0 = 0u;
            // The call target is the word at 34694112 + 12, resolved at run time through
            // LookupFunc, and bit 0 of that word sets the state charged by JumpCycles.
            ctx.R5 = Loads.Word(ctx.R5 + 12);
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            // R4 = 0 is the value stored through the pointer at the end, so it has to survive the
            // four calls.
            ctx.R4 = zero;
            uint target = ctx.R5;
            ctx.R14 = 33597189u;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (ctx.R5 & 1) != 0);
            ctx.R14 = 33597189u;
            // This indirect call isn't wrapped in PushActiveCall/PopActiveCall, but its return
            // site 33597188 is still a resume key.
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597188u))
            {
                return;
            }
            At_0200A704:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597184u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596320u, true);
            ctx.R14 = 33597193u;
            Recomp.PushActiveCall(33597192u);
            Funcs.FUN_0200A3A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597192u))
            {
                return;
            }
            At_0200A708:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597184u, 2, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33597796u, true);
            ctx.R14 = 33597197u;
            Recomp.PushActiveCall(33597196u);
            Funcs.FUN_0200A964(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597196u))
            {
                return;
            }
            At_0200A70C:
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33597184u, 3, true);
            uint immediate = 8u;
            ctx.N = (int)immediate < 0;
            ctx.Z = immediate == 0;
            ctx.R0 = immediate;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33596472u, true);
            ctx.R14 = 33597203u;
            Recomp.PushActiveCall(33597202u);
            Funcs.FUN_0200A438(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33597202u))
            {
                return;
            }
            At_0200A712:
            Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33597184u, 4, true);
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33597216u);
            ctx.R0 = 34692512u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Stores R4 to the address read from 34692512, the same way FUN_0200A644 stores its
            // R2.
            Memory.Write32(ctx.R0, ctx.R4);
            uint restoredSp = ctx.R13;
            uint popFrame = restoredSp;
            ctx.R3 = Memory.Read32(popFrame);
            ctx.R4 = Memory.Read32(popFrame + 4u);
            ctx.R5 = Memory.Read32(popFrame + 8u);
            uint returnAddress = Memory.Read32(popFrame + 12u);
            Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popFrame, 4, false);
            ctx.R13 = restoredSp + 16;
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & 0xFFFFFFFEu) != linkAddress)
            {
                // A popped address equal to the indirect call's return site resumes at
                // At_0200A704. Other addresses from 0x0200A6EA up to but not including 0x0200A724
                // (difference below 58) throw, and outside addresses take IndirectJump then
                // TailJump.
                if ((returnAddress & 0xFFFFFFFEu) != 33597188)
                {
                    if ((returnAddress & 0xFFFFFFFEu) - 33597162 < 58)
                    {
                        throw Recomp.JumpError("FUN_0200A6E8", 33597208u, returnAddress);
                    }
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, savedLr, linkAddress);
                }
                else
                {
                    goto At_0200A704;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
        }
    }
}
