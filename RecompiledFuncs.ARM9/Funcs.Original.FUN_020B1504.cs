/*
 * Runs an ARM9 routine against a RecompContext, keeping registers, condition flags, stack memory
 * and scheduler cycle counts in step with each instruction. It saves R2–R6 and the link register
 * in a 24-byte stack frame and reuses the two lowest slots as locals. It then makes a chain of
 * calls: fixed FUN_ routines receive the object passed in R0 (kept in R5), and three indirect
 * calls go through a function table reached from the object read back from [SP+4], whose address
 * the first call receives in R2. When a step's result fails its check, the routine calls
 * FUN_020A5B64 with a constant in R1 and returns that call's R0; the full path returns 1. Every
 * call site has a matching label, so a pending resume or an unwind can re-enter the body just
 * after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object the routine works on and R13 to point at stack with 24
        /// bytes free below it. It returns its status in R0, with R2–R6 reloaded from the frame and
        /// R13 restored.
        /// </summary>
        public static void FUN_020B1504(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34280708u);
            // Bit 0 of the link register only marks the caller's Thumb state, so it is cleared
            // here. Each of the four epilogues compares its popped return address against this
            // value to tell an ordinary return from a jump elsewhere.
            uint returnTarget = ctx.R14 & 4294967294u;
            // When a resume is pending, the first address TakePendingResume accepts picks the
            // label to continue at. Each address is the decimal form of its label's hex, e.g.
            // 34280728 is Loc_020B1518, the point just after the first call. If nothing matches,
            // execution falls through to a normal run from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34280728u))
                {
                    goto Loc_020B1518;
                }
                if (Recomp.TakePendingResume(34280740u))
                {
                    goto Loc_020B1524;
                }
                if (Recomp.TakePendingResume(34280742u))
                {
                    goto Loc_020B1526;
                }
                if (Recomp.TakePendingResume(34280750u))
                {
                    goto Loc_020B152E;
                }
                if (Recomp.TakePendingResume(34280762u))
                {
                    goto Loc_020B153A;
                }
                if (Recomp.TakePendingResume(34280764u))
                {
                    goto Loc_020B153C;
                }
                if (Recomp.TakePendingResume(34280774u))
                {
                    goto Loc_020B1546;
                }
                if (Recomp.TakePendingResume(34280782u))
                {
                    goto Loc_020B154E;
                }
                if (Recomp.TakePendingResume(34280798u))
                {
                    goto Loc_020B155E;
                }
                if (Recomp.TakePendingResume(34280804u))
                {
                    goto Loc_020B1564;
                }
                if (Recomp.TakePendingResume(34280810u))
                {
                    goto Loc_020B156A;
                }
                if (Recomp.TakePendingResume(34280824u))
                {
                    goto Loc_020B1578;
                }
                if (Recomp.TakePendingResume(34280838u))
                {
                    goto Loc_020B1586;
                }
                if (Recomp.TakePendingResume(34280840u))
                {
                    goto Loc_020B1588;
                }
                if (Recomp.TakePendingResume(34280848u))
                {
                    goto Loc_020B1590;
                }
                if (Recomp.TakePendingResume(34280856u))
                {
                    goto Loc_020B1598;
                }
            }
            // Charges the first block's fetch cost, then lets scheduler events run before any
            // register or memory is touched, but only once Cycles has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34280704u, 10, true);
            Recomp.NoteBlock(ctx, 34280708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34280708u);
            }
            // Pushes R2–R6 and LR as six words from SP-24 to SP-4, lowest register at the lowest
            // address, then drops SP by 24. The saved R2 and R3 slots at [SP] and [SP+4] double as
            // locals for the rest of the body. Each epilogue therefore reloads R2 and R3 with
            // those slots' current contents, not the values pushed.
            uint stackPointer = ctx.R13;
            uint frameBase = stackPointer - 24;
            Memory.Write32(frameBase, ctx.R2);
            Memory.Write32(frameBase + 4, ctx.R3);
            Memory.Write32(frameBase + 8, ctx.R4);
            Memory.Write32(frameBase + 12, ctx.R5);
            Memory.Write32(frameBase + 16, ctx.R6);
            Memory.Write32(frameBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 6, true);
            ctx.R13 = stackPointer - 24;
            // Sets up the first call: [SP+4] is cleared to 0 before its address is passed in R2,
            // R1 = 1, and R3 becomes 2 << 30 = 0x80000000, with only bit 31 set.
            ctx.R1 = 0u;
            ctx.R3 = 2u;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R1 = 1u;
            ctx.R2 = ctx.R13 + 4;
            ctx.R3 <<= 30;
            // Copies R0 into R5 by adding 0, which also sets the flags. N and Z follow the value,
            // while C and V always come out false because adding zero neither carries nor
            // overflows. R5 keeps the object for every later fixed call.
            uint baseValue = ctx.R0;
            uint baseOffset = 0u;
            uint baseSum = baseValue + baseOffset;
            ctx.N = (int)baseSum < 0;
            ctx.Z = baseSum == 0;
            ctx.C = baseSum < baseValue;
            ctx.V = (int)((baseValue ^ baseSum) & (baseOffset ^ baseSum)) < 0;
            ctx.R5 = baseSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, true);
            // The link value is the resume address plus 1, so bit 0 marks a Thumb-state return
            // (34280729 for Loc_020B1518). If an unwind is in progress after the call, execution
            // continues at the label only when TryResumeAt accepts this address; otherwise the
            // method returns at once.
            ctx.R14 = 34280729u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280728u);
            Funcs.FUN_020A52C4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280728u))
            {
                return;
            }
        Loc_020B1518:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280704u, 2, true);
            // Comparing R0 with 0 always gives C true and V false, so N == V reduces to N being
            // clear. A signed result of 0 or more continues at Loc_020B1526, e.g. 5 or 0. A result
            // of -1 (0xFFFFFFFF) falls into the failure call.
            uint status = ctx.R0;
            uint statusCompared = 0u;
            uint statusDifference = status - statusCompared;
            ctx.N = (int)statusDifference < 0;
            ctx.Z = statusDifference == 0;
            ctx.C = status >= statusCompared;
            ctx.V = (int)((status ^ statusCompared) & (status ^ statusDifference)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280742u, true);
                goto Loc_020B1526;
            }
            // Failure path: R1 gets a constant address and R0 the object from R5 before
            // FUN_020A5B64 runs. The epilogue that follows returns with R0 as that call left it.
            Scheduler.Cycles += CPUTiming.FetchCycles(34280704u, 2, true) + CPUTiming.FetchCycles(34280736u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34280860u);
            ctx.R1 = 34647288u;
            uint objectValue1 = ctx.R5;
            uint objectOffset1 = 0u;
            uint objectArg1 = objectValue1 + objectOffset1;
            ctx.N = (int)objectArg1 < 0;
            ctx.Z = objectArg1 == 0;
            ctx.C = objectArg1 < objectValue1;
            ctx.V = (int)((objectValue1 ^ objectArg1) & (objectOffset1 ^ objectArg1)) < 0;
            ctx.R0 = objectArg1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34280741u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280740u);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280740u))
            {
                return;
            }
        Loc_020B1524:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280736u, 1, true);
            // Epilogue: reloads R2–R6 from the frame, takes the saved LR as the return address,
            // then frees the 24 bytes. A popped address equal to returnTarget is an ordinary
            // return; any other address is dispatched below.
            uint framePointer1 = ctx.R13;
            uint popAddress1 = framePointer1;
            ctx.R2 = Memory.Read32(popAddress1);
            ctx.R3 = Memory.Read32(popAddress1 + 4);
            ctx.R4 = Memory.Read32(popAddress1 + 8);
            ctx.R5 = Memory.Read32(popAddress1 + 12);
            ctx.R6 = Memory.Read32(popAddress1 + 16);
            uint popTarget1 = Memory.Read32(popAddress1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress1, 6, false);
            ctx.R13 = framePointer1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget1, (popTarget1 & 1) != 0);
            // A popped address other than the caller's return is matched against this body's
            // labels and jumped to directly. Any other address from 34280710 to 34280871 throws
            // JumpError: the unsigned subtraction wraps lower addresses to huge values, so only
            // that range passes the < 162 test. For example, 34280800 - 34280710 = 90 throws,
            // while an address outside the range goes through IndirectJump and then TailJump.
            if ((popTarget1 & 0xFFFFFFFEu) != returnTarget)
            {
                switch (popTarget1 & 0xFFFFFFFEu)
                {
                    case 34280742u:
                        goto Loc_020B1526;
                    case 34280750u:
                        goto Loc_020B152E;
                    case 34280764u:
                        goto Loc_020B153C;
                    case 34280782u:
                        goto Loc_020B154E;
                    case 34280798u:
                        goto Loc_020B155E;
                    case 34280804u:
                        goto Loc_020B1564;
                    case 34280824u:
                        goto Loc_020B1578;
                    case 34280840u:
                        goto Loc_020B1588;
                    default:
                        if ((popTarget1 & 0xFFFFFFFEu) - 34280710u < 162)
                        {
                            throw Recomp.JumpError("FUN_020B1504", 34280740u, popTarget1);
                        }
                        // R14 is captured before IndirectJump runs, so TailJump receives the link
                        // value in effect at the jump together with the address this method was
                        // entered to return to.
                        uint savedLink1 = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget1);
                        Recomp.TailJump(ctx, savedLink1, returnTarget);
                        break;
                }
            }
            // Sets the T bit (bit 5) from bit 0 of the return address. This mirrors an interworking
            // return, so the caller resumes in ARM or Thumb state as the return address says.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget1 & 1) << 5), 255);
            return;
        Loc_020B1526:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280736u, 4, true);
            // Loads the object from [SP+4], reads a table address from the object's first word,
            // and fetches the entry 24 bytes into that table. LookupFunc maps the entry's address
            // to a callable, which runs with R0 = the object. Its R0 result is tested at
            // Loc_020B152E.
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 24);
            uint callTarget1 = ctx.R1;
            ctx.R14 = 34280751u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
            ctx.R14 = 34280751u;
            Recomp.LookupFunc(callTarget1)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280750u))
            {
                return;
            }
        Loc_020B152E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280736u, 2, true);
            uint lookupResult = ctx.R0;
            // Only Z is updated by this zero test. A nonzero R0 continues at Loc_020B153C; zero
            // takes the second failure call, with a different constant in R1.
            ctx.Z = lookupResult == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280764u, true);
                goto Loc_020B153C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280736u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34280864u);
            ctx.R1 = 34647305u;
            uint objectValue2 = ctx.R5;
            uint objectOffset2 = 0u;
            uint objectArg2 = objectValue2 + objectOffset2;
            ctx.N = (int)objectArg2 < 0;
            ctx.Z = objectArg2 == 0;
            ctx.C = objectArg2 < objectValue2;
            ctx.V = (int)((objectValue2 ^ objectArg2) & (objectOffset2 ^ objectArg2)) < 0;
            ctx.R0 = objectArg2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34280763u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280762u);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280762u))
            {
                return;
            }
        Loc_020B153A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280736u, 1, true);
            // Same restore and dispatch as the first epilogue; it differs only in the address
            // handed to JumpError.
            uint framePointer2 = ctx.R13;
            uint popAddress2 = framePointer2;
            ctx.R2 = Memory.Read32(popAddress2);
            ctx.R3 = Memory.Read32(popAddress2 + 4);
            ctx.R4 = Memory.Read32(popAddress2 + 8);
            ctx.R5 = Memory.Read32(popAddress2 + 12);
            ctx.R6 = Memory.Read32(popAddress2 + 16);
            uint popTarget2 = Memory.Read32(popAddress2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress2, 6, false);
            ctx.R13 = framePointer2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget2, (popTarget2 & 1) != 0);
            if ((popTarget2 & 0xFFFFFFFEu) != returnTarget)
            {
                switch (popTarget2 & 0xFFFFFFFEu)
                {
                    case 34280742u:
                        goto Loc_020B1526;
                    case 34280750u:
                        goto Loc_020B152E;
                    case 34280764u:
                        goto Loc_020B153C;
                    case 34280782u:
                        goto Loc_020B154E;
                    case 34280798u:
                        goto Loc_020B155E;
                    case 34280804u:
                        goto Loc_020B1564;
                    case 34280824u:
                        goto Loc_020B1578;
                    case 34280840u:
                        goto Loc_020B1588;
                    default:
                        if ((popTarget2 & 0xFFFFFFFEu) - 34280710u < 162)
                        {
                            throw Recomp.JumpError("FUN_020B1504", 34280762u, popTarget2);
                        }
                        uint savedLink2 = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget2);
                        Recomp.TailJump(ctx, savedLink2, returnTarget);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget2 & 1) << 5), 255);
            return;
        Loc_020B153C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280736u, 2, true) + CPUTiming.FetchCycles(34280768u, 3, true);
            uint objectValue3 = ctx.R5;
            uint objectOffset3 = 0u;
            uint objectArg3 = objectValue3 + objectOffset3;
            ctx.C = objectArg3 < objectValue3;
            ctx.V = (int)((objectValue3 ^ objectArg3) & (objectOffset3 ^ objectArg3)) < 0;
            ctx.R0 = objectArg3;
            // Third fixed call: R0 = object, R1 = 2 and R2 = SP, so FUN_020A5080 receives the
            // address of the local slot at [SP]. C and V come from adding 0 to R5 and are always
            // false; N and Z come from loading 2 and are both false.
            uint mode = 2u;
            ctx.N = (int)mode < 0;
            ctx.Z = mode == 0;
            ctx.R1 = mode;
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400u, true);
            ctx.R14 = 34280775u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280774u);
            Funcs.FUN_020A5080(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280774u))
            {
                return;
            }
        Loc_020B1546:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280768u, 4, true);
            // Calls the table entry 16 bytes in for the object at [SP+4]. Its R0 result becomes
            // the limit that the value at [SP] is compared with next.
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 16);
            uint callTarget2 = ctx.R1;
            ctx.R14 = 34280783u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
            ctx.R14 = 34280783u;
            Recomp.LookupFunc(callTarget2)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280782u))
            {
                return;
            }
        Loc_020B154E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280768u, 4, true);
            // R4 takes the value at [SP], and Z || N != V is a signed less-or-equal test of [SP]
            // against R0. For example, with [SP] = 80 and R0 = 100, 80 - 100 = -20 sets N with V
            // clear, so R4 stays 80 and the code skips to Loc_020B1564. With [SP] = 250 the test
            // fails, and the offset-16 entry is called a second time.
            ctx.R1 = Word(ctx.R13);
            ctx.R4 = ctx.R1;
            uint storedValue = ctx.R1;
            uint limitValue = ctx.R0;
            uint limitDifference = storedValue - limitValue;
            ctx.N = (int)limitDifference < 0;
            ctx.Z = limitDifference == 0;
            ctx.C = storedValue >= limitValue;
            ctx.V = (int)((storedValue ^ limitValue) & (storedValue ^ limitDifference)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280804u, true);
                goto Loc_020B1564;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280768u, 4, true);
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 16);
            uint callTarget3 = ctx.R1;
            ctx.R14 = 34280799u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget3, (callTarget3 & 1) != 0);
            ctx.R14 = 34280799u;
            Recomp.LookupFunc(callTarget3)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280798u))
            {
                return;
            }
        Loc_020B155E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280768u, 1, true) + CPUTiming.FetchCycles(34280800u, 2, true);
            // The repeated call's result replaces R4 and is also written back to [SP], so R4 and
            // [SP] agree on the value passed to the later calls.
            ctx.R4 = ctx.R0;
            ctx.R1 = ctx.R4;
            Memory.Write32(ctx.R13, ctx.R4);
        // Both paths meet here with R4 set. FUN_020A5E40 is called with the object in R0, and its
        // result is kept in R6.
        Loc_020B1564:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280800u, 3, true);
            uint objectValue4 = ctx.R5;
            uint objectOffset4 = 0u;
            uint objectArg4 = objectValue4 + objectOffset4;
            ctx.N = (int)objectArg4 < 0;
            ctx.Z = objectArg4 == 0;
            ctx.C = objectArg4 < objectValue4;
            ctx.V = (int)((objectValue4 ^ objectArg4) & (objectOffset4 ^ objectArg4)) < 0;
            ctx.R0 = objectArg4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233920u, true);
            ctx.R14 = 34280811u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280810u);
            Funcs.FUN_020A5E40(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280810u))
            {
                return;
            }
        Loc_020B156A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280800u, 7, true);
            // Calls the table entry at offset 0 of the object at [SP+4], with R1 = R6 (the
            // FUN_020A5E40 result) and R2 = R4. The table address is reread from the object's
            // first word rather than carried over from the earlier calls.
            ctx.R6 = ctx.R0;
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = ctx.R6;
            ctx.R3 = Word(ctx.R0);
            uint sizeValue1 = ctx.R4;
            uint sizeOffset1 = 0u;
            uint sizeArg1 = sizeValue1 + sizeOffset1;
            ctx.N = (int)sizeArg1 < 0;
            ctx.Z = sizeArg1 == 0;
            ctx.C = sizeArg1 < sizeValue1;
            ctx.V = (int)((sizeValue1 ^ sizeArg1) & (sizeOffset1 ^ sizeArg1)) < 0;
            ctx.R2 = sizeArg1;
            ctx.R3 = Word(ctx.R3);
            uint callTarget4 = ctx.R3;
            ctx.R14 = 34280825u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget4, (callTarget4 & 1) != 0);
            ctx.R14 = 34280825u;
            Recomp.LookupFunc(callTarget4)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280824u))
            {
                return;
            }
        Loc_020B1578:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280800u, 3, true);
            // R4 takes the result, and !Z && N == V is a signed greater-than-zero test. For
            // example, 12 continues at Loc_020B1588, while 0 or -3 takes the third failure call.
            ctx.R4 = ctx.R0;
            uint readCount = ctx.R4;
            uint readCompared = 0u;
            uint readDifference = readCount - readCompared;
            ctx.N = (int)readDifference < 0;
            ctx.Z = readDifference == 0;
            ctx.V = (int)((readCount ^ readCompared) & (readCount ^ readDifference)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280840u, true);
                goto Loc_020B1588;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280800u, 1, true) + CPUTiming.FetchCycles(34280832u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34280868u);
            ctx.R1 = 34647327u;
            uint objectValue5 = ctx.R5;
            uint objectOffset5 = 0u;
            uint objectArg5 = objectValue5 + objectOffset5;
            ctx.N = (int)objectArg5 < 0;
            ctx.Z = objectArg5 == 0;
            ctx.C = objectArg5 < objectValue5;
            ctx.V = (int)((objectValue5 ^ objectArg5) & (objectOffset5 ^ objectArg5)) < 0;
            ctx.R0 = objectArg5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34280839u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280838u);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280838u))
            {
                return;
            }
        Loc_020B1586:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280832u, 1, true);
            // Same restore and dispatch as the earlier epilogues, used after the third failure
            // call.
            uint framePointer3 = ctx.R13;
            uint popAddress3 = framePointer3;
            ctx.R2 = Memory.Read32(popAddress3);
            ctx.R3 = Memory.Read32(popAddress3 + 4);
            ctx.R4 = Memory.Read32(popAddress3 + 8);
            ctx.R5 = Memory.Read32(popAddress3 + 12);
            ctx.R6 = Memory.Read32(popAddress3 + 16);
            uint popTarget3 = Memory.Read32(popAddress3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress3, 6, false);
            ctx.R13 = framePointer3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget3, (popTarget3 & 1) != 0);
            if ((popTarget3 & 0xFFFFFFFEu) != returnTarget)
            {
                switch (popTarget3 & 0xFFFFFFFEu)
                {
                    case 34280742u:
                        goto Loc_020B1526;
                    case 34280750u:
                        goto Loc_020B152E;
                    case 34280764u:
                        goto Loc_020B153C;
                    case 34280782u:
                        goto Loc_020B154E;
                    case 34280798u:
                        goto Loc_020B155E;
                    case 34280804u:
                        goto Loc_020B1564;
                    case 34280824u:
                        goto Loc_020B1578;
                    case 34280840u:
                        goto Loc_020B1588;
                    default:
                        if ((popTarget3 & 0xFFFFFFFEu) - 34280710u < 162)
                        {
                            throw Recomp.JumpError("FUN_020B1504", 34280838u, popTarget3);
                        }
                        uint savedLink3 = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget3);
                        Recomp.TailJump(ctx, savedLink3, returnTarget);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget3 & 1) << 5), 255);
            return;
        Loc_020B1588:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280832u, 4, true);
            // Success path: FUN_020B08B4 gets the object in R0 and R4 in R1. Its R0 result is not
            // replaced, so FUN_0200E468 then runs with that R0 still in place, R1 = R6 and R2 =
            // R4.
            ctx.R0 = ctx.R5;
            uint sizeValue2 = ctx.R4;
            uint sizeOffset2 = 0u;
            uint sizeArg2 = sizeValue2 + sizeOffset2;
            ctx.N = (int)sizeArg2 < 0;
            ctx.Z = sizeArg2 == 0;
            ctx.C = sizeArg2 < sizeValue2;
            ctx.V = (int)((sizeValue2 ^ sizeArg2) & (sizeOffset2 ^ sizeArg2)) < 0;
            ctx.R1 = sizeArg2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34277556u, true);
            ctx.R14 = 34280849u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280848u);
            Funcs.FUN_020B08B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280848u))
            {
                return;
            }
        Loc_020B1590:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280832u, 4, true);
            ctx.R1 = ctx.R6;
            uint sizeValue3 = ctx.R4;
            uint sizeOffset3 = 0u;
            uint sizeArg3 = sizeValue3 + sizeOffset3;
            ctx.N = (int)sizeArg3 < 0;
            ctx.Z = sizeArg3 == 0;
            ctx.C = sizeArg3 < sizeValue3;
            ctx.V = (int)((sizeValue3 ^ sizeArg3) & (sizeOffset3 ^ sizeArg3)) < 0;
            ctx.R2 = sizeArg3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34280857u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34280856u);
            Funcs.FUN_0200E468(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34280856u))
            {
                return;
            }
        Loc_020B1598:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280832u, 2, true);
            // R0 = 1 is set before the final epilogue, so callers see 1 on this path and the
            // FUN_020A5B64 result on the three failure exits.
            uint resultValue = 1u;
            ctx.N = (int)resultValue < 0;
            ctx.Z = resultValue == 0;
            ctx.R0 = resultValue;
            uint framePointer4 = ctx.R13;
            uint popAddress4 = framePointer4;
            ctx.R2 = Memory.Read32(popAddress4);
            ctx.R3 = Memory.Read32(popAddress4 + 4);
            ctx.R4 = Memory.Read32(popAddress4 + 8);
            ctx.R5 = Memory.Read32(popAddress4 + 12);
            ctx.R6 = Memory.Read32(popAddress4 + 16);
            uint popTarget4 = Memory.Read32(popAddress4 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress4, 6, false);
            ctx.R13 = framePointer4 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget4, (popTarget4 & 1) != 0);
            if ((popTarget4 & 0xFFFFFFFEu) != returnTarget)
            {
                switch (popTarget4 & 0xFFFFFFFEu)
                {
                    case 34280742u:
                        goto Loc_020B1526;
                    case 34280750u:
                        goto Loc_020B152E;
                    case 34280764u:
                        goto Loc_020B153C;
                    case 34280782u:
                        goto Loc_020B154E;
                    case 34280798u:
                        goto Loc_020B155E;
                    case 34280804u:
                        goto Loc_020B1564;
                    case 34280824u:
                        goto Loc_020B1578;
                    case 34280840u:
                        goto Loc_020B1588;
                    default:
                        if ((popTarget4 & 0xFFFFFFFEu) - 34280710u < 162)
                        {
                            throw Recomp.JumpError("FUN_020B1504", 34280858u, popTarget4);
                        }
                        uint savedLink4 = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget4);
                        Recomp.TailJump(ctx, savedLink4, returnTarget);
                        break;
                }
            }
            // As in the other epilogues, the T bit follows bit 0 of the popped address. This is
            // the only exit that returns by reaching the end of the method.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget4 & 1) << 5), 255);
        }
    }
}
