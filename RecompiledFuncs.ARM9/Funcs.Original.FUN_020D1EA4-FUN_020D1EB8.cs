/*
 * Emulates two ARM9 routines against the register file in RecompContext, adding estimated cycles
 * to Scheduler.Cycles and servicing events once the count reaches Scheduler.NextEvent.
 * FUN_020D1EA4 saves R3 and LR, reads the word at R0+40 and calls FUN_020BF0D0 with R2 and R3
 * cleared only when that word is nonzero. FUN_020D1EB8 saves R3–R7 and LR and calls FUN_02026E04.
 * It then steps through a counted run of fixed-stride entries starting at its original R0, calling
 * a function found through each entry, and ends with a call to FUN_02026CE8. Each call is
 * bracketed by PushActiveCall/PopActiveCall; during unwinding a function either resumes at the
 * matching block via TryResumeAt or returns at once. Each epilogue compares the popped return
 * address with the link value held at entry to choose between a plain return, re-entry into the
 * body and an indirect jump.
 */
using System;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Function: FUN_020d1ea4
            // Entry: 020d1ea4
            // Exit: 020d1eb4
            public static void FUN_020D1EA4(RecompContext ctx)
            {
                // Records entry at 020d1ea4; savedLinkReturn keeps the caller's link with bit 0
                // cleared so the epilogue can recognise an ordinary return.
                NoteEntry(34414244u);
                uint savedLinkReturn = ctx.R14 & ~1u;
                // A pending resume aimed at the exit block (34414260u) skips the prologue and the
                // call and goes straight to the epilogue, because the frame was already pushed
                // before the unwound call.
                if (!HasPendingResume || !TakePendingResume(34414260u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34414240u, 4, true);
                    NoteBlock(ctx, 34414244u);
                    // Events are serviced at block boundaries once accumulated cycles reach the
                    // next scheduled event.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 34414244u);
                    }
                    // Pushes R3 and LR as an 8-byte frame, R3 at the lower address; the epilogue
                    // reads them back from the same offsets.
                    uint stackPointer = ctx.R13;
                    uint frameAddress = stackPointer - 8u;
                    Memory.Write32(frameAddress, ctx.R3);
                    Memory.Write32(frameAddress + 4u, ctx.R14);
                    // The saving for the two sequential stores is subtracted from the fetch cost
                    // already added.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // R0 is overwritten with the word at offset 40, so the callee below receives
                    // that word, not the original pointer.
                    ctx.R0 = Loads.Word(ctx.R0 + 40u);
                    uint compared = ctx.R0;
                    uint operand = 0u;
                    // Emulates a compare with zero: with operand 0, C always ends set and V always
                    // clear, so only N and Z depend on the loaded word.
                    uint difference = compared - operand;
                    ctx.N = (int)difference < 0;
                    ctx.Z = difference == 0u;
                    ctx.C = compared >= operand;
                    ctx.V = (int)((compared ^ operand) & (compared ^ difference)) < 0;
                    // A zero word branches straight to the exit block; for example, a zero field
                    // at R0+40 means FUN_020BF0D0 is never reached.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34414260u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34414240u, 4, true);
                        // Clears R2 and R3 as arguments; the flag-setting move of zero leaves Z
                        // set and N clear.
                        ctx.R2 = 0u;
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0u;
                        ctx.R3 = zero;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34336976u, true);
                        // The link is the exit block address plus 1, so the callee returns with
                        // the Thumb bit set; PushActiveCall records the same block as the resume
                        // point.
                        ctx.R14 = 34414261u;
                        PushActiveCall(34414260u);
                        Funcs.FUN_020BF0D0(ctx);
                        PopActiveCall();
                        // If the callee started an unwind, execution resumes at the exit block
                        // when TryResumeAt accepts it; otherwise the function returns with its
                        // frame still on the stack.
                        if (IsUnwinding && !TryResumeAt(34414260u))
                        {
                            return;
                        }
                    }
                }
                uint returnAddress;
                while (true)
                {
                    // Epilogue pops R3 and the saved return address and raises SP by 8.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34414240u, 1, true);
                    uint stackTop = ctx.R13;
                    uint popAddress = stackTop;
                    ctx.R3 = Memory.Read32(popAddress);
                    returnAddress = Memory.Read32(popAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                    ctx.R13 = stackTop + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                    // A popped address that differs from the entry link is not a plain return; if
                    // it names the exit block itself, the epilogue runs again and pops the next 8
                    // bytes.
                    if ((returnAddress & ~1u) != savedLinkReturn)
                    {
                        if ((returnAddress & ~1u) == 34414260u)
                        {
                            continue;
                        }
                        // Unsigned subtraction makes this a range test for 34414246u..34414261u,
                        // the body past its first instruction; addresses below the start wrap to
                        // large values and fail it. Such a return has no entry point here, so
                        // JumpError is thrown.
                        if ((returnAddress & ~1u) - 34414246u < 16u)
                        {
                            throw JumpError("FUN_020D1EA4", 34414260u, returnAddress);
                        }
                        // Any other target is reached through IndirectJump, and TailJump then
                        // continues using R14 as it stands after that jump and the entry link.
                        uint savedFrameReturnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, returnAddress);
                        TailJump(ctx, savedFrameReturnAddress, savedLinkReturn);
                    }
                    break;
                }
                // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address as it stands
                // at exit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
            }

            // Function: FUN_020d1eb8
            // Entry: 020d1eb8
            // Exit: 020d1ede
            public static void FUN_020D1EB8(RecompContext ctx)
            {
                // Same entry bookkeeping as FUN_020D1EA4, for entry 020d1eb8.
                NoteEntry(34414264u);
                uint savedLinkReturn = ctx.R14 & ~1u;
                // block holds the next block address to run; 0 means no resume is pending and the
                // prologue must run.
                uint block = 0u;
                // A pending resume may target any of the five block starts; the first match in
                // this order wins and the prologue is skipped, since the frame was pushed before
                // the unwind.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34414272u))
                    {
                        block = 34414272u;
                    }
                    else if (TakePendingResume(34414280u))
                    {
                        block = 34414280u;
                    }
                    else if (TakePendingResume(34414288u))
                    {
                        block = 34414288u;
                    }
                    else if (TakePendingResume(34414292u))
                    {
                        block = 34414292u;
                    }
                    else if (TakePendingResume(34414302u))
                    {
                        block = 34414302u;
                    }
                }
                if (block == 0u)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34414240u, 4, true);
                    NoteBlock(ctx, 34414264u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 34414264u);
                    }
                    // Pushes R3–R7 and LR as a 24-byte frame; R4–R7 carry loop state across the
                    // calls below and are restored in the epilogue.
                    uint stackPointer = ctx.R13;
                    uint frameAddress = stackPointer - 24u;
                    Memory.Write32(frameAddress, ctx.R3);
                    Memory.Write32(frameAddress + 4u, ctx.R4);
                    Memory.Write32(frameAddress + 8u, ctx.R5);
                    Memory.Write32(frameAddress + 12u, ctx.R6);
                    Memory.Write32(frameAddress + 16u, ctx.R7);
                    Memory.Write32(frameAddress + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 6, true);
                    ctx.R13 = stackPointer - 24u;
                    // Copies R0 into R7 through a flag-setting add of zero that always leaves C
                    // and V clear; R7 keeps the start address for the loop and the final call.
                    uint source = ctx.R0;
                    uint addend = 0u;
                    uint sum = source + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < source;
                    ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                    ctx.R7 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                    // The return link is block 34414272u with the Thumb bit set.
                    ctx.R14 = 34414273u;
                    PushActiveCall(34414272u);
                    Funcs.FUN_02026E04(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34414272u))
                    {
                        return;
                    }
                    block = 34414272u;
                }
                while (true)
                {
                    // A break inside a case leaves only the switch; the enclosing loop then
                    // dispatches on the updated block, so each case sets block before breaking.
                    switch (block)
                    {
                        case 34414272u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34414272u, 4, true);
                            // Loop setup: R4 is the cursor starting at the original R0, while R6
                            // (stride) and R5 (count) come from the first two words at R0 as left
                            // by FUN_02026E04. With stride 8, count 3 and start X, entries X, X+8
                            // and X+16 are visited.
                            ctx.R4 = ctx.R7;
                            ctx.R6 = Loads.Word(ctx.R0);
                            ctx.R5 = Loads.Word(ctx.R0 + 4u);
                            Scheduler.Cycles += CPUTiming.JumpCycles(34414292u, true);
                            block = 34414292u;
                            break;
                        }
                        // Loop body: passes the current entry in R0 and calls the function whose
                        // address is the first word of whatever the entry's first word points to.
                        case 34414280u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34414272u, 4, true);
                            NoteBlock(ctx, 34414280u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                HandleEvents(ctx, 34414280u);
                            }
                            uint source = ctx.R4;
                            uint addend = 0u;
                            uint sum = source + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0u;
                            ctx.C = sum < source;
                            ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                            ctx.R0 = sum;
                            ctx.R1 = Loads.Word(ctx.R0);
                            ctx.R1 = Loads.Word(ctx.R1);
                            uint target = ctx.R1;
                            ctx.R14 = 34414289u;
                            // Bit 0 of the target selects the timing mode, LookupFunc maps the
                            // address to a callable function, and an unwind resumes at the step
                            // block 34414288u.
                            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            ctx.R14 = 34414289u;
                            LookupFunc(target)(ctx);
                            if (IsUnwinding && !TryResumeAt(34414288u))
                            {
                                return;
                            }
                            block = 34414288u;
                            break;
                        }
                        case 34414288u:
                        {
                            // Step: advances the cursor by the stride and decrements the remaining
                            // count.
                            Scheduler.Cycles += CPUTiming.FetchCycles(34414272u, 2, true);
                            ctx.R4 = ctx.R4 + ctx.R6;
                            ctx.R5 = ctx.R5 - 1u;
                            block = 34414292u;
                            break;
                        }
                        case 34414292u:
                        {
                            // Loop test: a nonzero count runs the body again; a count of zero at
                            // the first test skips the body, so no entry calls are made.
                            Scheduler.Cycles += CPUTiming.FetchCycles(34414272u, 2, true);
                            uint remaining = ctx.R5;
                            ctx.Z = remaining == 0u;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34414280u, true);
                                block = 34414280u;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(34414272u, 3, true);
                            // After the loop, R0 gets the original start address back from R7 as
                            // the argument for FUN_02026CE8.
                            uint source = ctx.R7;
                            uint addend = 0u;
                            uint sum = source + addend;
                            ctx.N = (int)sum < 0;
                            ctx.Z = sum == 0u;
                            ctx.C = sum < source;
                            ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
                            ctx.R0 = sum;
                            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                            ctx.R14 = 34414303u;
                            PushActiveCall(34414302u);
                            Funcs.FUN_02026CE8(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(34414302u))
                            {
                                return;
                            }
                            block = 34414302u;
                            break;
                        }
                        case 34414302u:
                        {
                            // Epilogue restores R3–R7 and the return address from the 24-byte
                            // frame and raises SP by 24.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34414272u, 1, true);
                            uint stackTop = ctx.R13;
                            uint popAddress = stackTop;
                            ctx.R3 = Memory.Read32(popAddress);
                            ctx.R4 = Memory.Read32(popAddress + 4u);
                            ctx.R5 = Memory.Read32(popAddress + 8u);
                            ctx.R6 = Memory.Read32(popAddress + 12u);
                            ctx.R7 = Memory.Read32(popAddress + 16u);
                            uint returnAddress = Memory.Read32(popAddress + 20u);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 6, false);
                            ctx.R13 = stackTop + 24u;
                            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                            // A return address other than the entry link that names the body, step
                            // or test block re-enters the loop at that block.
                            if ((returnAddress & ~1u) != savedLinkReturn)
                            {
                                uint returnTarget = returnAddress & ~1u;
                                if (returnTarget == 34414280u || returnTarget == 34414288u || returnTarget == 34414292u)
                                {
                                    block = returnTarget;
                                    break;
                                }
                                // Any other address in 34414266u..34414303u lies inside the
                                // function but is not an enterable block, so it throws; addresses
                                // outside that range jump indirectly and tail-continue.
                                if (returnTarget - 34414266u < 38u)
                                {
                                    throw JumpError("FUN_020D1EB8", 34414302u, returnAddress);
                                }
                                uint savedFrameReturnAddress = ctx.R14;
                                Recomp.IndirectJump(ctx, returnAddress);
                                TailJump(ctx, savedFrameReturnAddress, savedLinkReturn);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
