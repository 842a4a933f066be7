/*
 * Runs one Thumb routine at address 34412092 against the emulated ARM9 registers and memory, built
 * around a word kept at offset 32 of the fixed block at 0x0227AD78. When that word is zero it
 * calls FUN_020D14D8 and, if the result is nonzero, FUN_020D11F4, then stores the outcome back. A
 * nonzero R0 selects a path through FUN_020247D8, FUN_020D12EC and R1 calls of FUN_020249A8. A
 * zero R0 selects FUN_020D1320, R1 calls of FUN_020249A8, FUN_0202489C and FUN_020D14B0, then
 * clears the word. R4 to R6 and R14 sit in a 16-byte stack frame throughout, cycles are charged to
 * Scheduler.Cycles, and each call's return point can be re-entered through the resume checks at
 * the top.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes a path selector in ctx.R0 and a repeat count in ctx.R1. On return, R4 to R6 are
        /// restored and the Thumb bit of CPSR matches bit 0 of the popped return address.
        /// </summary>
        public static void FUN_020D163C(RecompContext ctx)
        {
            // Reports entry using this routine's own address before any resume handling or cycle
            // charging.
            Recomp.NoteEntry(34412092u);
            // Bit 0 of the link register only marks Thumb state, so it is masked off. The result
            // is compared later with the address popped from the frame; a link of 34412001 gives
            // 34412000.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the prologue and enters at the label for the matching
            // address. With no match in this routine, execution starts from the top as a normal
            // call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34412114u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34412124u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34412126u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34412140u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34412148u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34412150u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34412154u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34412156u))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34412162u))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34412168u))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34412170u))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34412174u))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34412176u))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34412186u))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34412192u))
                {
                    goto L14;
                }
            }
            // The entry block's fetch cost is charged before the event check, so HandleEvents sees
            // the cycles up to this point.
            Scheduler.Cycles += CPUTiming.FetchCycles(34412064u, 2, true) + CPUTiming.FetchCycles(34412096u, 5, true);
            Recomp.NoteBlock(ctx, 34412092u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34412092u);
            }
            // Builds the 16-byte frame below the current stack pointer: R4 at the lowest slot,
            // then R5, R6 and R14. With R13 at 4096 the slots are 4080, 4084, 4088 and 4092.
            uint stackPointer = ctx.R13;
            uint frame = stackPointer - 16u;
            Write32(frame, ctx.R4);
            Write32(frame + 4u, ctx.R5);
            Write32(frame + 8u, ctx.R6);
            Write32(frame + 12u, ctx.R14);
            // Gives back the cycle saving for four sequential word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            // R13 is lowered only after the stores, which address the frame through the local
            // copy.
            ctx.R13 = stackPointer - 16u;
            // Charges a word read at 34412200 before R4 receives the block's fixed base address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34412200u);
            ctx.R4 = 0x0227AD78u;
            // Both arguments move into R6 and R5 because R0 and R1 are overwritten by every call
            // below, while R4 to R6 are restored from the frame on exit.
            ctx.R6 = ctx.R0;
            ctx.R0 = Word(ctx.R4 + 32u);
            ctx.R5 = ctx.R1;
            uint stateValue = ctx.R0;
            uint stateZero = 0u;
            // A compare against zero: the difference equals the value, C is always set and V is
            // always clear.
            uint stateDiff = stateValue - stateZero;
            ctx.Z = stateDiff == 0u;
            ctx.C = stateValue >= stateZero;
            ctx.V = (int)((stateValue ^ stateZero) & (stateValue ^ stateDiff)) < 0;
            // An already filled slot skips the set-up calls and their store.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412126u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34412096u, 4, true);
            ctx.R0 = 0u;
            uint clearValue = 0u;
            ctx.N = (int)clearValue < 0;
            ctx.Z = clearValue == 0u;
            // FUN_020D14D8 receives zero in both R0 and R1.
            ctx.R1 = clearValue;
            Scheduler.Cycles += CPUTiming.JumpCycles(34411736u, true);
            // The return address has the Thumb bit set, 34412114 plus 1, matching the resume
            // address used just below.
            ctx.R14 = 34412115u;
            Recomp.PushActiveCall(34412114u);
            Funcs.FUN_020D14D8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and does not stop at this call site, the routine returns
            // at once so the unwind keeps going up.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412114u))
            {
                return;
            }
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412096u, 2, true);
            uint resultValue = ctx.R0;
            uint resultZero = 0u;
            uint resultDiff = resultValue - resultZero;
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0u;
            ctx.C = resultValue >= resultZero;
            ctx.V = (int)((resultValue ^ resultZero) & (resultValue ^ resultDiff)) < 0;
            // A zero result skips FUN_020D11F4, and that zero is what gets stored at L1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412124u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34412096u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34412204u);
                // FUN_020D11F4 gets FUN_020D14D8's result in R0 and this constant in R1.
                ctx.R1 = 0x0211324Cu;
                Scheduler.Cycles += CPUTiming.JumpCycles(34410996u, true);
                ctx.R14 = 34412125u;
                Recomp.PushActiveCall(34412124u);
                Funcs.FUN_020D11F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412124u))
                {
                    return;
                }
            }
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412096u, 1, true);
            // Stores whichever R0 reached here: the zero result or FUN_020D11F4's return value.
            Write32(ctx.R4 + 32u, ctx.R0);
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412096u, 1, true) + CPUTiming.FetchCycles(34412128u, 2, true);
            uint modeValue = ctx.R6;
            uint modeZero = 0u;
            uint modeDiff = modeValue - modeZero;
            ctx.Z = modeDiff == 0u;
            ctx.C = modeValue >= modeZero;
            ctx.V = (int)((modeValue ^ modeZero) & (modeValue ^ modeDiff)) < 0;
            // The word is loaded before the branch so both paths start with it in R0.
            ctx.R0 = Word(ctx.R4 + 32u);
            // A zero first argument selects the second path at L8.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412162u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 4, true);
            ctx.R1 = 1u;
            uint flagValue = 0u;
            ctx.N = (int)flagValue < 0;
            ctx.Z = flagValue == 0u;
            // FUN_020247D8 gets the word in R0, 1 in R1 and 0 in R2.
            ctx.R2 = flagValue;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896u, true);
            ctx.R14 = 34412141u;
            Recomp.PushActiveCall(34412140u);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412140u))
            {
                return;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 4, true);
            // The word is read again because R0 now holds FUN_020247D8's return value.
            ctx.R0 = Word(ctx.R4 + 32u);
            uint countValue = ctx.R5;
            uint countZero = 0u;
            // Adding zero copies the count into R1 with flags; C and V always come out clear.
            uint countSum = countValue + countZero;
            ctx.N = (int)countSum < 0;
            ctx.Z = countSum == 0u;
            ctx.C = countSum < countValue;
            ctx.V = (int)((countValue ^ countSum) & (countZero ^ countSum)) < 0;
            ctx.R1 = countSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34411244u, true);
            ctx.R14 = 34412149u;
            Recomp.PushActiveCall(34412148u);
            Funcs.FUN_020D12EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412148u))
            {
                return;
            }
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 1, true);
            // Entering at the loop test means a count of zero makes no calls to FUN_020249A8.
            Scheduler.Cycles += CPUTiming.JumpCycles(34412156u, true);
            goto L7;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 2, true);
            // The event check runs on each pass, so a large count still lets scheduled events fire
            // between calls.
            Recomp.NoteBlock(ctx, 34412150u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34412150u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34412155u;
            Recomp.PushActiveCall(34412154u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412154u))
            {
                return;
            }
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 1, true);
            // Counts down after each call. With R5 at 3, the calls happen at 3, 2 and 1, and the
            // test at L7 exits at 0.
            ctx.R5 -= 1u;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412128u, 2, true);
            uint loopCount = ctx.R5;
            uint loopZero = 0u;
            uint loopDiff = loopCount - loopZero;
            ctx.N = (int)loopDiff < 0;
            ctx.Z = loopDiff == 0u;
            ctx.C = loopCount >= loopZero;
            ctx.V = (int)((loopCount ^ loopZero) & (loopCount ^ loopDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412150u, true);
                goto L5;
            }
            // With the count at zero, the frame is unwound and the routine returns.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34412160u, 1, true);
            uint popStackPointer = ctx.R13;
            uint popFrame = popStackPointer;
            ctx.R4 = Read32(popFrame);
            ctx.R5 = Read32(popFrame + 4u);
            ctx.R6 = Read32(popFrame + 8u);
            uint returnAddress = Read32(popFrame + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 4, false);
            // R13 is raised by 16 only after all four slots have been read through the saved copy.
            ctx.R13 = popStackPointer + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            uint jumpTarget;
            uint savedLink;
            // A popped address other than the caller's means control moves elsewhere. Labels
            // inside this routine are reached by goto; other addresses go through the indirect
            // jump below.
            if ((returnAddress & 0xFFFFFFFEu) != returnTarget)
            {
                jumpTarget = returnAddress & 0xFFFFFFFEu;
                if (jumpTarget <= 34412150u)
                {
                    switch (jumpTarget)
                    {
                        case 34412124u:
                            goto L1;
                        case 34412126u:
                            goto L2;
                        case 34412150u:
                            goto L5;
                    }
                }
                else if (jumpTarget <= 34412162u)
                {
                    switch (jumpTarget)
                    {
                        case 34412156u:
                            goto L7;
                        case 34412162u:
                            goto L8;
                    }
                }
                else
                {
                    switch (jumpTarget)
                    {
                        case 34412170u:
                            goto L10;
                        case 34412176u:
                            goto L12;
                    }
                }
                // Unsigned subtraction checks 34412094 through 34412207 in one compare, since
                // lower addresses wrap to large values. An address in that span that is not a
                // known label raises a jump error.
                if ((returnAddress & 0xFFFFFFFEu) - 34412094u < 114u)
                {
                    throw Recomp.JumpError("FUN_020D163C", 34412160u, returnAddress);
                }
                // R14 is saved before IndirectJump so TailJump can get the link value as it stood
                // here, along with the expected return target.
                savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLink, returnTarget);
            }
            // Bit 5 of CPSR is the ARM Thumb state bit. This clears it and then sets it from bit 0
            // of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnAddress & 1u) << 5, 255);
            return;
        // The path for a zero first argument. R0 already holds the word loaded before the branch.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 3, true);
            uint altCount = ctx.R5;
            uint altZero = 0u;
            uint altSum = altCount + altZero;
            ctx.N = (int)altSum < 0;
            ctx.Z = altSum == 0u;
            ctx.C = altSum < altCount;
            ctx.V = (int)((altCount ^ altSum) & (altZero ^ altSum)) < 0;
            // FUN_020D1320 gets the word in R0 and the count in R1.
            ctx.R1 = altSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34411296u, true);
            ctx.R14 = 34412169u;
            Recomp.PushActiveCall(34412168u);
            Funcs.FUN_020D1320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412168u))
            {
                return;
            }
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 1, true);
            // This also enters at the loop test, so a zero count skips FUN_020249A8 entirely.
            Scheduler.Cycles += CPUTiming.JumpCycles(34412176u, true);
            goto L12;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 2, true);
            // As on the first path, events are checked on every pass of this loop.
            Recomp.NoteBlock(ctx, 34412170u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34412170u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34412175u;
            Recomp.PushActiveCall(34412174u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412174u))
            {
                return;
            }
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 1, true);
            // Counts down after each call, as in the first loop.
            ctx.R5 -= 1u;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 2, true);
            uint altLoopCount = ctx.R5;
            uint altLoopZero = 0u;
            uint altLoopDiff = altLoopCount - altLoopZero;
            ctx.N = (int)altLoopDiff < 0;
            ctx.Z = altLoopDiff == 0u;
            ctx.C = altLoopCount >= altLoopZero;
            ctx.V = (int)((altLoopCount ^ altLoopZero) & (altLoopCount ^ altLoopDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34412170u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 3, true);
            // The word is reloaded because R0 holds whatever the last call returned.
            ctx.R0 = Word(ctx.R4 + 32u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704092u, true);
            ctx.R14 = 34412187u;
            Recomp.PushActiveCall(34412186u);
            Funcs.FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412186u))
            {
                return;
            }
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34412160u, 3, true);
            // Reloaded again, since R0 now holds FUN_0202489C's return value.
            ctx.R0 = Word(ctx.R4 + 32u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34411696u, true);
            ctx.R14 = 34412193u;
            Recomp.PushActiveCall(34412192u);
            Funcs.FUN_020D14B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412192u))
            {
                return;
            }
        L14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34412192u, 3, true);
            uint resetValue = 0u;
            ctx.N = (int)resetValue < 0;
            ctx.Z = resetValue == 0u;
            ctx.R0 = resetValue;
            // Clearing the slot means the next call finds it zero and runs the FUN_020D14D8 set-up
            // again.
            Write32(ctx.R4 + 32u, ctx.R0);
            // This epilogue matches the one for the first path but starts from the frame at the
            // current R13.
            uint finalStackPointer = ctx.R13;
            uint finalFrame = finalStackPointer;
            ctx.R4 = Read32(finalFrame);
            ctx.R5 = Read32(finalFrame + 4u);
            ctx.R6 = Read32(finalFrame + 8u);
            uint finalReturnAddress = Read32(finalFrame + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalFrame, 4, false);
            ctx.R13 = finalStackPointer + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalReturnAddress, (finalReturnAddress & 1u) != 0u);
            if ((finalReturnAddress & 0xFFFFFFFEu) != returnTarget)
            {
                jumpTarget = finalReturnAddress & 0xFFFFFFFEu;
                if (jumpTarget <= 34412150u)
                {
                    switch (jumpTarget)
                    {
                        case 34412124u:
                            goto L1;
                        case 34412126u:
                            goto L2;
                        case 34412150u:
                            goto L5;
                    }
                }
                else if (jumpTarget <= 34412162u)
                {
                    switch (jumpTarget)
                    {
                        case 34412156u:
                            goto L7;
                        case 34412162u:
                            goto L8;
                    }
                }
                else
                {
                    switch (jumpTarget)
                    {
                        case 34412170u:
                            goto L10;
                        case 34412176u:
                            goto L12;
                    }
                }
                // Same span check as the first epilogue. A failure here is reported with 34412196
                // as the jump site.
                if ((finalReturnAddress & 0xFFFFFFFEu) - 34412094u < 114u)
                {
                    throw Recomp.JumpError("FUN_020D163C", 34412196u, finalReturnAddress);
                }
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalReturnAddress);
                Recomp.TailJump(ctx, finalLink, returnTarget);
            }
            // Sets the CPSR Thumb bit from bit 0 of this path's popped return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (finalReturnAddress & 1u) << 5, 255);
        }
    }
}
