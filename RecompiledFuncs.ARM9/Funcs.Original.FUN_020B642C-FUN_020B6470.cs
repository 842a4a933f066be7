/*
 * Two routines run against the emulated ARM9 state held in a RecompContext, using the ctx
 * registers, the Memory and Loads helpers, and Scheduler cycle accounting. FUN_020B642C reads two
 * fixed halfwords and turns each into a 0 or 1 flag. It hands an object and each flag to
 * FUN_020D08F4 and FUN_020D0354. FUN_020B6470 walks two nine-entry ranges of halfwords in a table
 * whose address sits at offset 12 of the object passed in R0, then reads two more fields of that
 * table. Both routines push registers and the return address onto the emulated stack, can re-enter
 * mid-body through the pending-resume checks, and end by popping the return address and either
 * returning or dispatching elsewhere.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object pointer in R0 and keeps it in R4 across calls, while R5 holds the
            /// current flag. R3, R4, R5 and the return address are saved in a 16-byte frame and
            /// restored at the end, so on the normal path R13 on return equals R13 on entry.
            /// </summary>
            public static void FUN_020B642C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(34300972u);
                // Bit 0 of R14 marks a Thumb return, so it is cleared here. The epilogue compares
                // the popped return address against this value to choose between a plain return
                // and a jump elsewhere.
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, each check tests one label address and jumps straight
                // to the matching label, skipping the prologue. The addresses match the
                // PushActiveCall sites and branch targets below, so adding a call needs a new
                // entry here.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34300988u)) goto L0;
                    if (Recomp.TakePendingResume(34300996u)) goto L1;
                    if (Recomp.TakePendingResume(34301002u)) goto L2;
                    if (Recomp.TakePendingResume(34301014u)) goto L3;
                    if (Recomp.TakePendingResume(34301022u)) goto L4;
                    if (Recomp.TakePendingResume(34301028u)) goto L5;
                }
                // The entry block's cycle cost is charged before the event check, so a due
                // scheduler event is serviced at entry once the running count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34300960u, 7, true);
                Recomp.NoteBlock(ctx, 34300972u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34300972u);
                }
                // Four words are stored upward from R13-16: the lowest address holds R3 and the
                // highest holds the return address. The epilogue reads them back at the same
                // offsets.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 16u;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4u, ctx.R4);
                Memory.Write32(pushBase + 8u, ctx.R5);
                Memory.Write32(pushBase + 12u, ctx.R14);
                // The saving for a sequential burst of four stores is subtracted after the
                // individual writes have been charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
                ctx.R13 = stackPointer - 16u;
                // R4 keeps the object pointer because R0 is reused for the halfword load that
                // follows.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34301032u);
                ctx.R0 = 35256572u;
                // R5 defaults to 1 and is cleared only when the halfword loaded next is zero, so
                // it ends as a 0/1 flag: a loaded 5 gives 1, a loaded 0 gives 0.
                ctx.R5 = 1u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint firstHalfword = ctx.R0;
                ctx.Z = firstHalfword == 0u;
                // A non-zero value pays the branch cost and skips the clear; zero pays one fetch
                // and sets R5 to 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34300988u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34300960u, 1, true);
                    ctx.R5 = 0;
                }
                L0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34300960u, 2, true) + CPUTiming.FetchCycles(34300992u, 2, true);
                // Adding zero only copies R4 into R0, so C and V always come out false. N and Z
                // are then taken from the constant 0x16 moved into R1, so both end false.
                uint objectValue = ctx.R4;
                uint zeroAddend = 0u;
                uint objectCopy = objectValue + zeroAddend;
                ctx.C = objectCopy < objectValue;
                ctx.V = (int)((objectValue ^ objectCopy) & (zeroAddend ^ objectCopy)) < 0;
                ctx.R0 = objectCopy;
                uint firstIndex = 0x16u;
                ctx.N = (int)firstIndex < 0;
                ctx.Z = firstIndex == 0;
                ctx.R1 = firstIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408692u, true);
                // R14 gets the return address with bit 0 set, marking a Thumb return point.
                // PushActiveCall records the same site without that bit.
                ctx.R14 = 34300997u;
                Recomp.PushActiveCall(34300996u);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and this frame cannot resume at the call site,
                // the method returns at once without the epilogue, leaving R13 and the saved words
                // in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34300996u))
                {
                    return;
                }
                L1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34300992u, 3, true);
                // R1 receives the flag from R5, while R0 still holds whatever FUN_020D08F4 left in
                // it.
                uint firstFlag = ctx.R5;
                uint firstFlagAddend = 0u;
                uint firstFlagCopy = firstFlag + firstFlagAddend;
                ctx.N = (int)firstFlagCopy < 0;
                ctx.Z = firstFlagCopy == 0u;
                ctx.C = firstFlagCopy < firstFlag;
                ctx.V = (int)((firstFlag ^ firstFlagCopy) & (firstFlagAddend ^ firstFlagCopy)) < 0;
                ctx.R1 = firstFlagCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407252u, true);
                ctx.R14 = 34301003u;
                Recomp.PushActiveCall(34301002u);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301002u))
                {
                    return;
                }
                L2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34300992u, 5, true);
                // The second pass repeats the first with another fixed address and the constant
                // 0x17 in place of 0x16.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34301036u);
                ctx.R0 = 35256580u;
                ctx.R5 = 1u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint secondHalfword = ctx.R0;
                ctx.Z = secondHalfword == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34301014u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34300992u, 1, true);
                    ctx.R5 = 0;
                }
                L3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34300992u, 4, true);
                uint objectValue2 = ctx.R4;
                uint zeroAddend2 = 0u;
                uint objectCopy2 = objectValue2 + zeroAddend2;
                ctx.C = objectCopy2 < objectValue2;
                ctx.V = (int)((objectValue2 ^ objectCopy2) & (zeroAddend2 ^ objectCopy2)) < 0;
                ctx.R0 = objectCopy2;
                uint secondIndex = 0x17u;
                ctx.N = (int)secondIndex < 0;
                ctx.Z = secondIndex == 0;
                ctx.R1 = secondIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408692u, true);
                ctx.R14 = 34301023u;
                Recomp.PushActiveCall(34301022u);
                Funcs.FUN_020D08F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301022u))
                {
                    return;
                }
                L4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34300992u, 1, true) + CPUTiming.FetchCycles(34301024u, 2, true);
                uint secondFlag = ctx.R5;
                uint secondFlagAddend = 0u;
                uint secondFlagCopy = secondFlag + secondFlagAddend;
                ctx.N = (int)secondFlagCopy < 0;
                ctx.Z = secondFlagCopy == 0u;
                ctx.C = secondFlagCopy < secondFlag;
                ctx.V = (int)((secondFlag ^ secondFlagCopy) & (secondFlagAddend ^ secondFlagCopy)) < 0;
                ctx.R1 = secondFlagCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407252u, true);
                ctx.R14 = 34301029u;
                Recomp.PushActiveCall(34301028u);
                Funcs.FUN_020D0354(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301028u))
                {
                    return;
                }
                // The epilogue reads the frame from the current R13 and then adds 16. If R13
                // differs from its value after the prologue, the wrong words are restored.
                L5:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34301024u, 1, true);
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                // The saved R14 becomes the return target. Its bit 0 selects Thumb or ARM state,
                // and JumpCycles is charged for that state.
                uint returnTarget = Memory.Read32(popBase + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
                ctx.R13 = savedStack + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // A target equal to the caller's return address falls through to the CPSR update.
                // Otherwise, the listed label addresses jump back into the body, other addresses
                // inside the body span throw JumpError, and addresses outside go through
                // IndirectJump followed by TailJump.
                if ((returnTarget & 0xFFFFFFFEu) != callerReturn)
                {
                    switch (returnTarget & 0xFFFFFFFEu)
                    {
                        case 34300988u: goto L0;
                        case 34301014u: goto L3;
                    }
                    // The unsigned subtraction covers addresses from entry+2 up to, but not
                    // including, 34301040, the next method's entry. A target of 34300972 itself
                    // wraps to a huge value and so goes to IndirectJump.
                    if ((returnTarget & 0xFFFFFFFEu) - 34300974u < 66u)
                    {
                        throw Recomp.JumpError("FUN_020B642C", 34301028u, returnTarget);
                    }
                    // R14 is captured before IndirectJump runs, so TailJump gets the link value
                    // from before the jump.
                    uint linkValue = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, linkValue, callerReturn);
                }
                // Bit 5 of CPSR is the Thumb state bit; it is cleared and then set from bit 0 of
                // the return target. An odd target sets it and an even one clears it; 0x000000ff
                // is passed as the field mask.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 0x000000ff);
            }

            /// <summary>
            /// Takes an object pointer in R0 and keeps it in R5. It saves R3 to R7 and the return
            /// address in a 24-byte frame, then reserves 16 more bytes below that frame. R13 at
            /// that point is passed as a buffer pointer to FUN_02035AE4 and FUN_020750A0 in the
            /// second loop.
            /// </summary>
            public static void FUN_020B6470(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(34301040u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // There are fifteen resume points: the two loop heads, L2 and L5, and the return
                // sites of the thirteen calls. Each label address must match its call site or
                // branch target.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34301052u)) goto L0;
                    if (Recomp.TakePendingResume(34301058u)) goto L1;
                    if (Recomp.TakePendingResume(34301064u)) goto L2;
                    if (Recomp.TakePendingResume(34301072u)) goto L3;
                    if (Recomp.TakePendingResume(34301084u)) goto L4;
                    if (Recomp.TakePendingResume(34301092u)) goto L5;
                    if (Recomp.TakePendingResume(34301108u)) goto L6;
                    if (Recomp.TakePendingResume(34301116u)) goto L7;
                    if (Recomp.TakePendingResume(34301124u)) goto L8;
                    if (Recomp.TakePendingResume(34301140u)) goto L9;
                    if (Recomp.TakePendingResume(34301154u)) goto L10;
                    if (Recomp.TakePendingResume(34301162u)) goto L11;
                    if (Recomp.TakePendingResume(34301170u)) goto L12;
                    if (Recomp.TakePendingResume(34301178u)) goto L13;
                    if (Recomp.TakePendingResume(34301184u)) goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34301024u, 6, true);
                Recomp.NoteBlock(ctx, 34301040u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34301040u);
                }
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 24u;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4u, ctx.R4);
                Memory.Write32(pushBase + 8u, ctx.R5);
                Memory.Write32(pushBase + 12u, ctx.R6);
                Memory.Write32(pushBase + 16u, ctx.R7);
                Memory.Write32(pushBase + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = stackPointer - 24u;
                // The 16 bytes below the saved registers serve as local space. The epilogue
                // removes them before popping, so both adjustments must stay equal.
                ctx.R13 = ctx.R13 - 16;
                // The object pointer moves to R5, which survives to the end, and R1 is set to 1
                // for the first FUN_020D0924 call.
                uint objectPointer = ctx.R0;
                uint zeroAddend = 0u;
                uint objectCopy = objectPointer + zeroAddend;
                ctx.C = objectCopy < objectPointer;
                ctx.V = (int)((objectPointer ^ objectCopy) & (zeroAddend ^ objectCopy)) < 0;
                ctx.R5 = objectCopy;
                uint firstIndex = 1u;
                ctx.N = (int)firstIndex < 0;
                ctx.Z = firstIndex == 0;
                ctx.R1 = firstIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34301053u;
                Recomp.PushActiveCall(34301052u);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301052u))
                {
                    return;
                }
                L0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301024u, 2, true) + CPUTiming.FetchCycles(34301056u, 1, true);
                // R1 gets the word at offset 12 of the object, the table base used throughout; it
                // is reloaded from the object each time it is needed. R0 is whatever FUN_020D0924
                // left in it.
                ctx.R1 = Loads.Word(ctx.R5 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34406188u, true);
                ctx.R14 = 34301059u;
                Recomp.PushActiveCall(34301058u);
                Funcs.FUN_020CFF2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301058u))
                {
                    return;
                }
                L1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301056u, 3, true);
                // R4 is the loop counter and starts at 11. R6 = 11 - 17 = -6 as an unsigned wrap,
                // a fixed negative offset, so the entry for counter n lies at table + 2n - 6.
                ctx.R4 = 11u;
                ctx.R6 = ctx.R4;
                ctx.R6 = ctx.R6 - 17;
                L2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301056u, 4, true);
                // The loop head records the block and services due events on every iteration, so
                // the scheduler still runs during the loop.
                Recomp.NoteBlock(ctx, 34301064u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34301064u);
                }
                ctx.R0 = ctx.R5;
                uint loopIndex = ctx.R4;
                uint loopAddend = 0u;
                uint loopIndexCopy = loopIndex + loopAddend;
                ctx.N = (int)loopIndexCopy < 0;
                ctx.Z = loopIndexCopy == 0u;
                ctx.C = loopIndexCopy < loopIndex;
                ctx.V = (int)((loopIndex ^ loopIndexCopy) & (loopAddend ^ loopIndexCopy)) < 0;
                ctx.R1 = loopIndexCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
                ctx.R14 = 34301073u;
                Recomp.PushActiveCall(34301072u);
                Funcs.FUN_020D0918(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301072u))
                {
                    return;
                }
                L3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301056u, 6, true);
                ctx.R2 = Loads.Word(ctx.R5 + 12u);
                // For example, with R4 = 11 the offset is 22, so the signed halfword comes from
                // table + 22 - 6 = table + 16. With R4 = 19 it comes from table + 32.
                ctx.R1 = ctx.R4 << 1;
                uint tableBase = ctx.R2;
                uint tableOffset = ctx.R1;
                uint entryAddress = tableBase + tableOffset;
                ctx.N = (int)entryAddress < 0;
                ctx.Z = entryAddress == 0u;
                ctx.C = entryAddress < tableBase;
                ctx.V = (int)((tableBase ^ entryAddress) & (tableOffset ^ entryAddress)) < 0;
                ctx.R1 = entryAddress;
                ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
                ctx.R14 = 34301085u;
                Recomp.PushActiveCall(34301084u);
                Funcs.FUN_020CFDA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301084u))
                {
                    return;
                }
                L4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301056u, 2, true) + CPUTiming.FetchCycles(34301088u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
                uint nextIndex = ctx.R4;
                uint firstLoopLimit = 0x13u;
                // The flags model a compare of R4 with 19. Z set, or N differing from V, means R4
                // <= 19 as signed. So the loop runs for R4 = 11 through 19, nine times, and exits
                // once R4 reaches 20.
                uint firstLoopDiff = nextIndex - firstLoopLimit;
                ctx.N = (int)firstLoopDiff < 0;
                ctx.Z = firstLoopDiff == 0u;
                ctx.V = (int)((nextIndex ^ firstLoopLimit) & (nextIndex ^ firstLoopDiff)) < 0;
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34301064u, true);
                    goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34301088u, 1, true);
                // The second loop's counter starts at 2.
                ctx.R4 = 2;
                L5:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301088u, 8, true);
                Recomp.NoteBlock(ctx, 34301092u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34301092u);
                }
                // R6 = (R4 - 2) * 2 is the table offset for this pass. With the extra 34 added at
                // the load, R4 = 2 reads table + 34 and R4 = 10 reads table + 50, just past the
                // table + 32 the first loop ended on.
                ctx.R0 = ctx.R4 - 2u;
                ctx.R6 = ctx.R0 << 1;
                ctx.R1 = Loads.Word(ctx.R5 + 12u);
                // R0 points at the 16-byte local area for FUN_02035AE4, and the zero-extended
                // halfword goes in R1.
                ctx.R0 = ctx.R13;
                uint secondTableBase = ctx.R1;
                uint secondTableOffset = ctx.R6;
                uint secondEntryAddress = secondTableBase + secondTableOffset;
                ctx.N = (int)secondEntryAddress < 0;
                ctx.Z = secondEntryAddress == 0u;
                ctx.C = secondEntryAddress < secondTableBase;
                ctx.V = (int)((secondTableBase ^ secondEntryAddress) & (secondTableOffset ^ secondEntryAddress)) < 0;
                ctx.R1 = secondEntryAddress;
                ctx.R1 = Loads.Halfword(ctx.R1 + 34u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33774308u, true);
                ctx.R14 = 34301109u;
                Recomp.PushActiveCall(34301108u);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301108u))
                {
                    return;
                }
                L6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301088u, 4, true);
                ctx.R0 = ctx.R5;
                // R6 is reused after the following calls to reread the same entry, so it must not
                // be overwritten within the pass.
                uint channelIndex = ctx.R4;
                uint channelAddend = 0u;
                uint channelIndexCopy = channelIndex + channelAddend;
                ctx.N = (int)channelIndexCopy < 0;
                ctx.Z = channelIndexCopy == 0u;
                ctx.C = channelIndexCopy < channelIndex;
                ctx.V = (int)((channelIndex ^ channelIndexCopy) & (channelAddend ^ channelIndexCopy)) < 0;
                ctx.R1 = channelIndexCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408740u, true);
                ctx.R14 = 34301117u;
                Recomp.PushActiveCall(34301116u);
                Funcs.FUN_020D0924(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301116u))
                {
                    return;
                }
                L7:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301088u, 2, true) + CPUTiming.FetchCycles(34301120u, 2, true);
                uint resultValue = ctx.R0;
                uint resultAddend = 0u;
                uint resultCopy = resultValue + resultAddend;
                ctx.N = (int)resultCopy < 0;
                ctx.Z = resultCopy == 0u;
                ctx.C = resultCopy < resultValue;
                ctx.V = (int)((resultValue ^ resultCopy) & (resultAddend ^ resultCopy)) < 0;
                // The result of FUN_020D0924 is parked in R7 and later passed as R0 to
                // FUN_020CFEEC, after FUN_020750A0 has run on the local area.
                ctx.R7 = resultCopy;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
                ctx.R14 = 34301125u;
                Recomp.PushActiveCall(34301124u);
                Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301124u))
                {
                    return;
                }
                L8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301120u, 8, true);
                ctx.R1 = Loads.Word(ctx.R5 + 12u);
                // R2 takes FUN_020750A0's result. The entry at table + R6 + 34 is read again, this
                // time sign-extended, whereas the first read in this pass was zero-extended.
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1 + ctx.R6;
                ctx.R1 = 34u;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                uint savedResult = ctx.R7;
                uint savedResultAddend = 0u;
                uint savedResultCopy = savedResult + savedResultAddend;
                ctx.N = (int)savedResultCopy < 0;
                ctx.Z = savedResultCopy == 0u;
                ctx.C = savedResultCopy < savedResult;
                ctx.V = (int)((savedResult ^ savedResultCopy) & (savedResultAddend ^ savedResultCopy)) < 0;
                ctx.R0 = savedResultCopy;
                Scheduler.Cycles += CPUTiming.JumpCycles(34406124u, true);
                ctx.R14 = 34301141u;
                Recomp.PushActiveCall(34301140u);
                Funcs.FUN_020CFEEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301140u))
                {
                    return;
                }
                L9:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301120u, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                uint nextChannel = ctx.R4;
                uint secondLoopLimit = 0xau;
                // This is the same signed less-or-equal test, now against 10: R4 = 2 through 10
                // gives nine passes before the loop exits at 11.
                uint secondLoopDiff = nextChannel - secondLoopLimit;
                ctx.N = (int)secondLoopDiff < 0;
                ctx.Z = secondLoopDiff == 0u;
                ctx.V = (int)((nextChannel ^ secondLoopLimit) & (nextChannel ^ secondLoopDiff)) < 0;
                if (ctx.Z || (ctx.N != ctx.V))
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34301092u, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34301120u, 3, true) + CPUTiming.FetchCycles(34301152u, 1, true);
                uint objectPointer2 = ctx.R5;
                uint zeroAddend2 = 0u;
                uint objectCopy2 = objectPointer2 + zeroAddend2;
                ctx.C = objectCopy2 < objectPointer2;
                ctx.V = (int)((objectPointer2 ^ objectCopy2) & (zeroAddend2 ^ objectCopy2)) < 0;
                ctx.R0 = objectCopy2;
                // The fixed indices 0x14 and 0x15 are each followed by a FUN_020D04F4 call. Those
                // calls get the halfword at offset 52 or 54 of the table, just past the second
                // loop's last entry at 50.
                uint thirdIndex = 0x14u;
                ctx.N = (int)thirdIndex < 0;
                ctx.Z = thirdIndex == 0;
                ctx.R1 = thirdIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34301155u;
                Recomp.PushActiveCall(34301154u);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301154u))
                {
                    return;
                }
                L10:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301152u, 4, true);
                ctx.R1 = Loads.Word(ctx.R5 + 12u);
                ctx.R1 = Loads.Halfword(ctx.R1 + 52u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34301163u;
                Recomp.PushActiveCall(34301162u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301162u))
                {
                    return;
                }
                L11:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301152u, 4, true);
                uint objectPointer3 = ctx.R5;
                uint zeroAddend3 = 0u;
                uint objectCopy3 = objectPointer3 + zeroAddend3;
                ctx.C = objectCopy3 < objectPointer3;
                ctx.V = (int)((objectPointer3 ^ objectCopy3) & (zeroAddend3 ^ objectCopy3)) < 0;
                ctx.R0 = objectCopy3;
                uint fourthIndex = 0x15u;
                ctx.N = (int)fourthIndex < 0;
                ctx.Z = fourthIndex == 0;
                ctx.R1 = fourthIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
                ctx.R14 = 34301171u;
                Recomp.PushActiveCall(34301170u);
                Funcs.FUN_020D090C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301170u))
                {
                    return;
                }
                L12:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301152u, 4, true);
                ctx.R1 = Loads.Word(ctx.R5 + 12u);
                ctx.R1 = Loads.Halfword(ctx.R1 + 54u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34407668u, true);
                ctx.R14 = 34301179u;
                Recomp.PushActiveCall(34301178u);
                Funcs.FUN_020D04F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301178u))
                {
                    return;
                }
                L13:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34301152u, 3, true);
                uint objectPointer4 = ctx.R5;
                uint zeroAddend4 = 0u;
                uint objectCopy4 = objectPointer4 + zeroAddend4;
                ctx.N = (int)objectCopy4 < 0;
                ctx.Z = objectCopy4 == 0u;
                ctx.C = objectCopy4 < objectPointer4;
                ctx.V = (int)((objectPointer4 ^ objectCopy4) & (zeroAddend4 ^ objectCopy4)) < 0;
                ctx.R0 = objectCopy4;
                // FUN_020D093C gets only the object pointer in R0. The flags mirror a move, with N
                // and Z taken from R5 and C and V false.
                Scheduler.Cycles += CPUTiming.JumpCycles(34408764u, true);
                ctx.R14 = 34301185u;
                Recomp.PushActiveCall(34301184u);
                Funcs.FUN_020D093C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34301184u))
                {
                    return;
                }
                L14:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34301184u, 2, true);
                // The 16-byte local area is released before the frame is read, so popBase lands on
                // the saved R3.
                ctx.R13 = ctx.R13 + 16u;
                uint savedStack = ctx.R13;
                uint popBase = savedStack;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4u);
                ctx.R5 = Memory.Read32(popBase + 8u);
                ctx.R6 = Memory.Read32(popBase + 12u);
                ctx.R7 = Memory.Read32(popBase + 16u);
                // The saved R14 is the return target. It gets the same Thumb bit handling, label
                // dispatch and body-range check as in FUN_020B642C.
                uint returnTarget = Memory.Read32(popBase + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = savedStack + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & 0xFFFFFFFEu) != callerReturn)
                {
                    switch (returnTarget & 0xFFFFFFFEu)
                    {
                        case 34301064u: goto L2;
                        case 34301092u: goto L5;
                    }
                    // The check covers addresses from entry+2 up to 34301188. Targets at L2 and L5
                    // were already handled by the switch, and any other address in that span
                    // throws JumpError.
                    if ((returnTarget & 0xFFFFFFFEu) - 34301042u < 146u)
                    {
                        throw Recomp.JumpError("FUN_020B6470", 34301186u, returnTarget);
                    }
                    uint linkValue = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, linkValue, callerReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((returnTarget & 1u) << 5), 0x000000ff);
            }
        }
    }
}
