/*
 * Emulates a guest ARM routine that takes an object pointer in R0 and keeps it in R6. It calls
 * FUN_020B0034 twice, with the word at offset 40 and then that word plus one, and branches on bit
 * 26 of the second result's first word. If the bit is clear, it returns whatever FUN_020A5B64
 * yields. If the bit is set, it fills an 8-byte stack buffer, asks FUN_020A6E50 about it and, on a
 * non-zero answer, removes one 8-byte entry from an array before returning 1; on a zero answer it
 * returns FUN_020A5B64's result instead. Registers, flags and CPSR live in ctx, stack memory goes
 * through Memory, and each call's return point and several branch targets double as resume labels.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A6D70(RecompContext ctx)
        {
            Recomp.NoteEntry(34237808u);
            // Bit 0 of R14 is cleared so that every pop below can recognise a normal return to the
            // caller whatever state bit the return address carried.
            uint callerReturn = ctx.R14 & 4294967294u;
            // When a suspended run is being resumed, the chain below matches the recorded guest
            // address to the label that follows it and jumps straight there. The entry push is
            // skipped in that case, so the stack frame and registers must already be in ctx.
            bool hasPendingResume = Recomp.HasPendingResume;
            if (hasPendingResume)
            {
                if (Recomp.TakePendingResume(34237818u))
                {
                    goto Label_0;
                }
                if (Recomp.TakePendingResume(34237830u))
                {
                    goto Label_1;
                }
                if (Recomp.TakePendingResume(34237850u))
                {
                    goto Label_2;
                }
                if (Recomp.TakePendingResume(34237852u))
                {
                    goto Label_3;
                }
                if (Recomp.TakePendingResume(34237874u))
                {
                    goto Label_4;
                }
                if (Recomp.TakePendingResume(34237878u))
                {
                    goto Label_5;
                }
                if (Recomp.TakePendingResume(34237880u))
                {
                    goto Label_6;
                }
                if (Recomp.TakePendingResume(34237890u))
                {
                    goto Label_7;
                }
                if (Recomp.TakePendingResume(34237908u))
                {
                    goto Label_8;
                }
                if (Recomp.TakePendingResume(34237912u))
                {
                    goto Label_9;
                }
                if (Recomp.TakePendingResume(34237914u))
                {
                    goto Label_10;
                }
                if (Recomp.TakePendingResume(34237936u))
                {
                    goto Label_11;
                }
                if (Recomp.TakePendingResume(34237964u))
                {
                    goto Label_12;
                }
                if (Recomp.TakePendingResume(34237976u))
                {
                    goto Label_13;
                }
                if (Recomp.TakePendingResume(34237986u))
                {
                    goto Label_14;
                }
                if (Recomp.TakePendingResume(34237992u))
                {
                    goto Label_15;
                }
                if (Recomp.TakePendingResume(34237996u))
                {
                    goto Label_16;
                }
                if (Recomp.TakePendingResume(34238004u))
                {
                    goto Label_17;
                }
                if (Recomp.TakePendingResume(34238012u))
                {
                    goto Label_18;
                }
            }
            // Adds the fetch cost of the entry block to the scheduler, then services any due
            // events before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34237792u, 5, true);
            Recomp.NoteBlock(ctx, 34237808u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34237808u);
            }
            uint entrySp = ctx.R13;
            // The 32-byte frame holds R1–R7 and R14 in ascending slots from the new stack pointer.
            // The R1 and R2 slots are later reused as an 8-byte local buffer.
            uint frameBase = entrySp - 32;
            Memory.Write32(frameBase, ctx.R1);
            Memory.Write32(frameBase + 4, ctx.R2);
            Memory.Write32(frameBase + 8, ctx.R3);
            Memory.Write32(frameBase + 12, ctx.R4);
            Memory.Write32(frameBase + 16, ctx.R5);
            Memory.Write32(frameBase + 20, ctx.R6);
            Memory.Write32(frameBase + 24, ctx.R7);
            Memory.Write32(frameBase + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 8, true);
            // The stack pointer is lowered only after all eight words are written. This matches
            // the single push and leaves the frame at [SP, SP+32).
            ctx.R13 = entrySp - 32;
            uint selfArg = ctx.R0;
            uint selfZero = 0u;
            // Copies self into R6 as an add of zero, so N and Z follow the value and C and V
            // always come out clear. R6 keeps self for the whole routine.
            ctx.R6 = selfArg + selfZero;
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = ctx.R6 == 0;
            ctx.C = ctx.R6 < selfArg;
            ctx.V = (int)((selfArg ^ ctx.R6) & (selfZero ^ ctx.R6)) < 0;
            // The word at self+40 is passed as R1 with self still in R0 to FUN_020B0034, whose R0
            // result becomes R5 after the call.
            ctx.R1 = Loads.Word(ctx.R6 + 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
            // The link value is the resume address plus one. Bit 0 marks the return as Thumb, and
            // the label after the call has that same address without the bit.
            ctx.R14 = 34237819u;
            Recomp.PushActiveCall(34237818u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this routine cannot resume at the call's return
            // point, it leaves at once and does not touch ctx further.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237818u))
            {
                return;
            }
            Label_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237792u, 3, true) + CPUTiming.FetchCycles(34237824u, 3, true);
            ctx.R1 = Loads.Word(ctx.R6 + 40);
            // R5 saves the first lookup's result. R0 is reset to self because the call overwrote
            // it.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R6;
            uint indexOld = ctx.R1;
            uint indexInc = 1u;
            // The second lookup uses the next index: a stored word of 3 makes R1 = 4. Overflow
            // from 0xFFFFFFFF wraps to 0 and sets C and Z.
            ctx.R1 = indexOld + indexInc;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < indexOld;
            ctx.V = (int)((indexOld ^ ctx.R1) & (indexInc ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
            ctx.R14 = 34237831u;
            Recomp.PushActiveCall(34237830u);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237830u))
            {
                return;
            }
            Label_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237824u, 6, true);
            // R4 holds the second lookup's result, whose first word is treated as a flag and kind
            // field and whose word at +4 is read later.
            ctx.R4 = ctx.R0;
            ctx.R0 = 1u;
            ctx.R1 = Loads.Word(ctx.R4);
            // 1 << 26 selects bit 26, tested against the first word of the R4 item without keeping
            // the AND result, like a TST.
            ctx.R0 <<= 26;
            uint flagBits = ctx.R0 & ctx.R1;
            ctx.Z = flagBits == 0;
            // With bit 26 set, control goes to the main path at Label_3. With it clear,
            // FUN_020A5B64 runs with self and a fixed R1, and its R0 is returned unchanged through
            // the pop at Label_2.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237852u, true);
                goto Label_3;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34237824u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34238016u);
                ctx.R1 = 34640850u;
                uint logSelf = ctx.R6;
                uint logZero = 0u;
                ctx.R0 = logSelf + logZero;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < logSelf;
                ctx.V = (int)((logSelf ^ ctx.R0) & (logZero ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
                ctx.R14 = 34237851u;
                Recomp.PushActiveCall(34237850u);
                Funcs.FUN_020A5B64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237850u))
                {
                    return;
                }
            }
            Label_2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237824u, 1, true);
            // Restores R1–R7 from the frame and reads the saved R14 as the target address. The
            // stack pointer then moves back up by 32.
            uint popSp = ctx.R13;
            uint popBase = popSp;
            ctx.R1 = Memory.Read32(popBase);
            ctx.R2 = Memory.Read32(popBase + 4);
            ctx.R3 = Memory.Read32(popBase + 8);
            ctx.R4 = Memory.Read32(popBase + 12);
            ctx.R5 = Memory.Read32(popBase + 16);
            ctx.R6 = Memory.Read32(popBase + 20);
            ctx.R7 = Memory.Read32(popBase + 24);
            uint popPc = Memory.Read32(popBase + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 8, false);
            ctx.R13 = popSp + 32;
            // Charges the jump to the popped address. Bit 0 of that address selects the Thumb
            // timing variant.
            Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1) != 0);
            // A popped address equal to the caller's return is the normal return. The T bit (bit 5,
            // cleared by the mask 0xFFFFFFDF) is then taken from bit 0 of the popped return
            // address.
            if ((popPc & 4294967294u) == callerReturn)
            {
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((popPc & 1) << 5), 255u);
                return;
            }
            // A popped address that is not the caller's return may still name a label inside this
            // routine. The nested threshold tests split the eight known labels into pairs before
            // each switch.
            uint popTarget = popPc & 4294967294u;
            if (popTarget <= 34237912)
            {
                if (popTarget <= 34237878)
                {
                    switch (popTarget)
                    {
                    case 34237852u:
                        goto Label_3;
                    case 34237878u:
                        goto Label_5;
                    }
                }
                else
                {
                    switch (popTarget)
                    {
                    case 34237880u:
                        goto Label_6;
                    case 34237912u:
                        goto Label_9;
                    }
                }
            }
            else if (popTarget <= 34237964)
            {
                switch (popTarget)
                {
                case 34237914u:
                    goto Label_10;
                case 34237964u:
                    goto Label_12;
                }
            }
            else
            {
                switch (popTarget)
                {
                case 34237976u:
                    goto Label_13;
                case 34237996u:
                    goto Label_16;
                }
            }
            // Unsigned subtraction rejects addresses below the routine as well as above it. A
            // target of 34237900 gives 90 ≤ 221 and throws, because it lies inside the routine but
            // is not a known label; 34237800 wraps to a huge value and passes through.
            if ((popPc & 0xFFFFFFFE) - 34237810u <= 221)
            {
                throw Recomp.JumpError("FUN_020A6D70", 34237850u, popPc);
            }
            // A target outside the routine is handed to IndirectJump, and TailJump then receives
            // the R14 value captured before that call and the caller's return address.
            uint returnAddr = ctx.R14;
            Recomp.IndirectJump(ctx, popPc);
            Recomp.TailJump(ctx, returnAddr, callerReturn);
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((popPc & 1) << 5), 255u);
            return;
            Label_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237824u, 2, true) + CPUTiming.FetchCycles(34237856u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34238020u);
            // These two stores reuse the saved R1 and R2 slots as an 8-byte buffer at SP. On any
            // later pop, R1 and R2 therefore receive the buffer contents rather than their entry
            // values.
            ctx.R0 = 16777217u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34238024u);
            ctx.R0 = 83886084u;
            // The first word of the R4 item is compared with a fixed kind value. On a match, the
            // word at +4 is passed through FUN_020189D8 and its result becomes R1. Otherwise the
            // word at +4 is used directly in R1 at Label_5.
            uint kindValue = ctx.R1;
            uint kindExpected = ctx.R0;
            uint kindDiff = kindValue - kindExpected;
            ctx.N = (int)kindDiff < 0;
            ctx.Z = kindDiff == 0;
            ctx.C = kindValue >= kindExpected;
            ctx.V = (int)((kindValue ^ kindExpected) & (kindValue ^ kindDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237878u, true);
                goto Label_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237856u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34237875u;
            Recomp.PushActiveCall(34237874u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237874u))
            {
                return;
            }
            Label_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237856u, 2, true);
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34237880u, true);
            goto Label_6;
            Label_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237856u, 1, true);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            Label_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237856u, 4, true) + CPUTiming.FetchCycles(34237888u, 1, true);
            // R7 keeps the buffer address across the next call so that the failure path at
            // Label_17 can still pass it on.
            ctx.R7 = ctx.R13;
            // FUN_020A6E50 receives the word at R5+4 in R0, the resolved value in R1 and the
            // buffer pointer in R2.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint bufferPtr = ctx.R7;
            uint bufferZero = 0u;
            ctx.R2 = bufferPtr + bufferZero;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = ctx.R2 < bufferPtr;
            ctx.V = (int)((bufferPtr ^ ctx.R2) & (bufferZero ^ ctx.R2)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34238032u, true);
            ctx.R14 = 34237891u;
            Recomp.PushActiveCall(34237890u);
            Funcs.FUN_020A6E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237890u))
            {
                return;
            }
            Label_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 2, true);
            // A zero result means failure and jumps to Label_16. Any other value continues to
            // resolve the removal index.
            uint findResult = ctx.R0;
            ctx.Z = findResult == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237996u, true);
                goto Label_16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 4, true);
            // The same kind test is repeated because R1 was used as an argument and overwritten.
            // It yields the index in R4, either as FUN_020189D8's result or as the raw word at +4.
            ctx.R1 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34238024u);
            ctx.R0 = 83886084u;
            uint kindValueAgain = ctx.R1;
            uint kindExpectedAgain = ctx.R0;
            uint kindDiffAgain = kindValueAgain - kindExpectedAgain;
            ctx.N = (int)kindDiffAgain < 0;
            ctx.Z = kindDiffAgain == 0;
            ctx.C = kindValueAgain >= kindExpectedAgain;
            ctx.V = (int)((kindValueAgain ^ kindExpectedAgain) & (kindValueAgain ^ kindDiffAgain)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237912u, true);
                goto Label_9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256u, false);
            ctx.R14 = 34237909u;
            Recomp.PushActiveCall(34237908u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237908u))
            {
                return;
            }
            Label_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34237914u, true);
            goto Label_10;
            Label_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 1, true);
            ctx.R4 = Loads.Word(ctx.R4 + 4);
            Label_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237888u, 3, true);
            // R5 is replaced by the object at its +4, whose word at +24 is an array base and whose
            // word at +28 is an entry count.
            ctx.R5 = Loads.Word(ctx.R5 + 4);
            uint entryIndex = ctx.R4;
            uint indexZero = 0u;
            uint indexDiff = entryIndex - indexZero;
            ctx.N = (int)indexDiff < 0;
            ctx.V = (int)((entryIndex ^ indexZero) & (entryIndex ^ indexDiff)) < 0;
            // N differing from V is a signed less-than, so any index with bit 31 set, for example
            // 0xFFFFFFFF, skips removal and goes to Label_13.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237976u, true);
                goto Label_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237920u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 28);
            uint boundIndex = ctx.R4;
            uint entryCount = ctx.R0;
            uint countDiff = boundIndex - entryCount;
            ctx.N = (int)countDiff < 0;
            ctx.V = (int)((boundIndex ^ entryCount) & (boundIndex ^ countDiff)) < 0;
            // N equal to V is a signed greater-or-equal, so an index of 5 against a count of 5
            // skips removal. A count of 0 or below skips every index.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237976u, true);
                goto Label_13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34237920u, 5, true);
            ctx.R0 = Loads.Word(ctx.R5 + 24);
            // Entries are 8 bytes wide. R7 keeps the byte offset of the entry for later use as the
            // move destination, so index 3 gives R7 = 24.
            ctx.R7 = ctx.R4 << 3;
            uint arrayBase = ctx.R0;
            uint arrayOffset = ctx.R7;
            uint entryPtr = arrayBase + arrayOffset;
            ctx.N = (int)entryPtr < 0;
            ctx.Z = entryPtr == 0;
            ctx.C = entryPtr < arrayBase;
            ctx.V = (int)((arrayBase ^ entryPtr) & (arrayOffset ^ entryPtr)) < 0;
            ctx.R0 = entryPtr;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34237937u;
            Recomp.PushActiveCall(34237936u);
            // FUN_020A414C is called on the entry's address before later entries are moved over
            // it.
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237936u))
            {
                return;
            }
            Label_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237920u, 4, true);
            ctx.R2 = Loads.Word(ctx.R5 + 28);
            ctx.R0 = ctx.R2 - 1u;
            uint removeIndex = ctx.R4;
            uint lastIndex = ctx.R0;
            // The bounds checks guarantee 0 ≤ index < count, so count − 1 cannot wrap here.
            // Removing the last entry needs no move, which the unsigned ≥ test handles.
            ctx.C = removeIndex >= lastIndex;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34237964u, true);
            }
            else
            {
                // Builds a block move over the tail of the array. With count 5 and index 1, the
                // destination is base+8, the source base+16 and the length (5−1−1)·8 = 24 bytes,
                // shifting entries 2–4 down one slot.
                Scheduler.Cycles += CPUTiming.FetchCycles(34237920u, 4, true) + CPUTiming.FetchCycles(34237952u, 6, true);
                ctx.R1 = Loads.Word(ctx.R5 + 24);
                ctx.R3 = ctx.R4 + 1u;
                ctx.R2 -= ctx.R4;
                ctx.R2--;
                ctx.R3 <<= 3;
                ctx.R0 = ctx.R1 + ctx.R7;
                uint moveBase = ctx.R1;
                uint moveOffset = ctx.R3;
                uint moveSource = moveBase + moveOffset;
                ctx.V = (int)((moveBase ^ moveSource) & (moveOffset ^ moveSource)) < 0;
                ctx.R1 = moveSource;
                uint moveBytes = ctx.R2 << 3;
                ctx.N = (int)moveBytes < 0;
                ctx.Z = moveBytes == 0;
                // The carry of a left shift by 3 is the last bit shifted out, bit 29 of the
                // element count.
                ctx.C = (ctx.R2 & 0x20000000) != 0;
                ctx.R2 = moveBytes;
                Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
                ctx.R14 = 34237965u;
                Recomp.PushActiveCall(34237964u);
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237964u))
                {
                    return;
                }
            }
            Label_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237952u, 6, true);
            // The count at +28 is reloaded after the calls and decremented in memory on both the
            // moved and last-entry paths. FUN_020A48D4 then runs on the array owner.
            ctx.R0 = Loads.Word(ctx.R5 + 28);
            ctx.R0--;
            Memory.Write32(ctx.R5 + 28, ctx.R0);
            uint listPtr = ctx.R5;
            uint listZero = 0u;
            ctx.R0 = listPtr + listZero;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < listPtr;
            ctx.V = (int)((listPtr ^ ctx.R0) & (listZero ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34228436u, true);
            ctx.R14 = 34237977u;
            Recomp.PushActiveCall(34237976u);
            Funcs.FUN_020A48D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237976u))
            {
                return;
            }
            Label_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237952u, 4, true) + CPUTiming.FetchCycles(34237984u, 1, true);
            // Label_13 is reached after a removal and also when the index fails the bounds check.
            // Both cases hand the stack buffer, now in R4, to FUN_020B0008 along with self.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R6;
            uint stackBuffer = ctx.R4;
            uint stackBufferZero = 0u;
            ctx.R1 = stackBuffer + stackBufferZero;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < stackBuffer;
            ctx.V = (int)((stackBuffer ^ ctx.R1) & (stackBufferZero ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275336u, true);
            ctx.R14 = 34237987u;
            Recomp.PushActiveCall(34237986u);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237986u))
            {
                return;
            }
            Label_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237984u, 3, true);
            uint releaseBuffer = ctx.R4;
            uint releaseZero = 0u;
            ctx.R0 = releaseBuffer + releaseZero;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < releaseBuffer;
            ctx.V = (int)((releaseBuffer ^ ctx.R0) & (releaseZero ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34237993u;
            Recomp.PushActiveCall(34237992u);
            // The buffer address is passed to FUN_020A414C, the same routine that was applied to
            // the removed array entry.
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34237992u))
            {
                return;
            }
            Label_15:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237984u, 2, true);
            // The result is 1 whether or not an entry was removed. Only a zero from FUN_020A6E50
            // leads to a different result.
            uint successResult = 1u;
            ctx.N = (int)successResult < 0;
            ctx.Z = successResult == 0;
            ctx.R0 = successResult;
            // The frame is unwound as at Label_2, with the same return test and internal-label
            // dispatch for the popped address.
            uint successSp = ctx.R13;
            uint successBase = successSp;
            ctx.R1 = Memory.Read32(successBase);
            ctx.R2 = Memory.Read32(successBase + 4);
            ctx.R3 = Memory.Read32(successBase + 8);
            ctx.R4 = Memory.Read32(successBase + 12);
            ctx.R5 = Memory.Read32(successBase + 16);
            ctx.R6 = Memory.Read32(successBase + 20);
            ctx.R7 = Memory.Read32(successBase + 24);
            uint successPc = Memory.Read32(successBase + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(successBase, 8, false);
            ctx.R13 = successSp + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(successPc, (successPc & 1) != 0);
            if ((successPc & 4294967294u) == callerReturn)
            {
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((successPc & 1) << 5), 255u);
                return;
            }
            uint successTarget = successPc & 4294967294u;
            if (successTarget <= 34237912)
            {
                if (successTarget <= 34237878)
                {
                    switch (successTarget)
                    {
                    case 34237852u:
                        goto Label_3;
                    case 34237878u:
                        goto Label_5;
                    }
                }
                else
                {
                    switch (successTarget)
                    {
                    case 34237880u:
                        goto Label_6;
                    case 34237912u:
                        goto Label_9;
                    }
                }
            }
            else if (successTarget <= 34237964)
            {
                switch (successTarget)
                {
                case 34237914u:
                    goto Label_10;
                case 34237964u:
                    goto Label_12;
                }
            }
            else
            {
                switch (successTarget)
                {
                case 34237976u:
                    goto Label_13;
                case 34237996u:
                    goto Label_16;
                }
            }
            if ((successPc & 0xFFFFFFFE) - 34237810u <= 221)
            {
                throw Recomp.JumpError("FUN_020A6D70", 34237994u, successPc);
            }
            uint returnAddr2 = ctx.R14;
            Recomp.IndirectJump(ctx, successPc);
            Recomp.TailJump(ctx, returnAddr2, callerReturn);
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((successPc & 1) << 5), 255u);
            return;
            Label_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237984u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34238028u);
            // On failure, FUN_020A5B64 runs with self and a different fixed R1. Its R0 is kept in
            // R4 so that it survives the buffer call.
            ctx.R1 = 34640861u;
            uint failSelf = ctx.R6;
            uint failZero = 0u;
            ctx.R0 = failSelf + failZero;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < failSelf;
            ctx.V = (int)((failSelf ^ ctx.R0) & (failZero ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34238005u;
            Recomp.PushActiveCall(34238004u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238004u))
            {
                return;
            }
            Label_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34237984u, 4, true);
            ctx.R4 = ctx.R0;
            uint failBuffer = ctx.R7;
            uint failBufferZero = 0u;
            // R7 still holds the buffer address set at Label_6, because this path never passes
            // through Label_13.
            ctx.R0 = failBuffer + failBufferZero;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < failBuffer;
            ctx.V = (int)((failBuffer ^ ctx.R0) & (failBufferZero ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = 34238013u;
            Recomp.PushActiveCall(34238012u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238012u))
            {
                return;
            }
            Label_18:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34237984u, 2, true);
            // The saved result from FUN_020A5B64 becomes R0. It is moved through an add of zero,
            // so the flags reflect that value.
            uint failResult = ctx.R4;
            uint failResultZero = 0u;
            ctx.R0 = failResult + failResultZero;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < failResult;
            ctx.V = (int)((failResult ^ ctx.R0) & (failResultZero ^ ctx.R0)) < 0;
            uint failSp = ctx.R13;
            uint failBase = failSp;
            ctx.R1 = Memory.Read32(failBase);
            ctx.R2 = Memory.Read32(failBase + 4);
            ctx.R3 = Memory.Read32(failBase + 8);
            ctx.R4 = Memory.Read32(failBase + 12);
            ctx.R5 = Memory.Read32(failBase + 16);
            ctx.R6 = Memory.Read32(failBase + 20);
            ctx.R7 = Memory.Read32(failBase + 24);
            uint failPc = Memory.Read32(failBase + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(failBase, 8, false);
            ctx.R13 = failSp + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(failPc, (failPc & 1) != 0);
            // The test is inverted compared with the other two pops. A normal return falls
            // straight through to the CPSR write, while any other address is dispatched first.
            if ((failPc & 0xFFFFFFFEu) != callerReturn)
            {
                uint failTarget = failPc & 4294967294u;
                if (failTarget <= 34237912)
                {
                    if (failTarget <= 34237878)
                    {
                        switch (failTarget)
                        {
                        case 34237852u:
                            goto Label_3;
                        case 34237878u:
                            goto Label_5;
                        }
                    }
                    else
                    {
                        switch (failTarget)
                        {
                        case 34237880u:
                            goto Label_6;
                        case 34237912u:
                            goto Label_9;
                        }
                    }
                }
                else if (failTarget <= 34237964)
                {
                    switch (failTarget)
                    {
                    case 34237914u:
                        goto Label_10;
                    case 34237964u:
                        goto Label_12;
                    }
                }
                else
                {
                    switch (failTarget)
                    {
                    case 34237976u:
                        goto Label_13;
                    case 34237996u:
                        goto Label_16;
                    }
                }
                if ((failPc & 0xFFFFFFFE) - 34237810u <= 221)
                {
                    throw Recomp.JumpError("FUN_020A6D70", 34238014u, failPc);
                }
                uint returnAddr3 = ctx.R14;
                Recomp.IndirectJump(ctx, failPc);
                Recomp.TailJump(ctx, returnAddr3, callerReturn);
            }
            // Reached after a normal return and after a tail jump. The T bit (bit 5) is set from
            // bit 0 of the popped address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((failPc & 1) << 5), 255u);
        }
    }
}
