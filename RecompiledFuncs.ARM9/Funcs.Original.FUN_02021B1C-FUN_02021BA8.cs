/*
 * Runs four ARM Thumb routines against a shared RecompContext. Each routine pushes registers to
 * emulated memory, charges cycles to Scheduler and calls other Funcs routines with R14 holding an
 * odd return address. FUN_02021B68 and FUN_02021B90 share the word at object offset 296. The first
 * increments that word, and when it is zero it first calls FUN_0201FF04, returning 0 if that call
 * returns 0. The second decrements it and calls FUN_0201FF40 when it reaches zero. FUN_02021B1C
 * conditionally calls FUN_02021B90 and several other routines, while FUN_02021BA8 calls four
 * routines on fields near object offset 4288.
 */
#pragma warning disable CS0219 // Variable is assigned but never used
#pragma warning disable CS0162 // Unreachable code detected

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object address in R0. If bit 0 of its word at offset 280 is set, it calls
        /// FUN_02021B90 on the object, the callback stored at offset 368, FUN_02021BF4 once or
        /// twice, and FUN_02021848. If the bit is clear, it goes straight to the epilogue.
        /// </summary>
        public static void FUN_02021B1C(RecompContext ctx)
        {
            Recomp.NoteEntry(33692444u);
            // Bit 0 is masked off so that later comparisons with popped return addresses ignore
            // the Thumb bit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each call site's resume address (in hex in the label name)
            // is offered to TakePendingResume, and a match jumps past that call without rerunning
            // the prologue. With no match, execution falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33692464u))
                {
                    goto Resume_02021B30;
                }
                if (Recomp.TakePendingResume(33692472u))
                {
                    goto Resume_02021B38;
                }
                if (Recomp.TakePendingResume(33692480u))
                {
                    goto Resume_02021B40;
                }
                if (Recomp.TakePendingResume(33692498u))
                {
                    goto Resume_02021B52;
                }
                if (Recomp.TakePendingResume(33692504u))
                {
                    goto Resume_02021B58;
                }
            }
            // Entry fetch cycles are charged before the event check, so HandleEvents runs once the
            // running total reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33692416u, 2, true) + CPUTiming.FetchCycles(33692448u, 6, true);
            Recomp.NoteBlock(ctx, 33692444u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33692444u);
            }
            // Pushes R3, R4, R5 and R14 as a 16-byte frame, with R3 at the lowest address. The
            // epilogue at Resume_02021B58 reads it back in the same order.
            uint sp = ctx.R13;
            uint frame = sp - 16;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R14);
            // The SequentialSaving credit is subtracted after the stores because the four writes
            // go to consecutive words.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            // 70 << 2 gives the byte offset 280, which is read from the object in R0.
            ctx.R5 = 70u;
            // Copies the object into R4, which keeps it across every later call. A value plus zero
            // leaves N and Z following the value and V false.
            uint source = ctx.R0;
            uint zero = 0u;
            uint moved = source + zero;
            ctx.V = (int)(((source ^ moved) & (zero ^ moved)) & 0x80000000u) != 0;
            ctx.R4 = moved;
            ctx.R5 <<= 2;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R5);
            // Moves bit 0 to bit 31 and then sign-extends it, so R1 ends up 0 or 0xFFFFFFFF. Z is
            // set exactly when bit 0 was clear, which selects the jump straight to the epilogue.
            ctx.R1 <<= 31;
            uint signBits = (uint)((int)ctx.R1 >> 31);
            ctx.N = (int)signBits < 0;
            ctx.Z = signBits == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = signBits;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33692504u);
                goto Resume_02021B58;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692448u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33692560u);
            // The return address is the resume address plus 1 (33692464 + 1), marking Thumb state.
            // PushActiveCall is given the even address.
            ctx.R14 = 33692465u;
            Recomp.PushActiveCall(33692464u);
            Funcs.FUN_02021B90(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, the method returns unless TryResumeAt
            // accepts this call's resume address. Without this check, the rest of the body would
            // run during someone else's unwind.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692464u))
            {
                return;
            }
        Resume_02021B30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692448u, 4, true);
            // 280 + 88 gives offset 368. The word stored there is used as a code address and
            // called with R0 set to the object.
            ctx.R5 += 88;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R5);
            uint source1 = ctx.R4;
            uint zero1 = 0u;
            uint moved1 = source1 + zero1;
            ctx.N = (int)moved1 < 0;
            ctx.Z = moved1 == 0;
            ctx.C = moved1 < source1;
            ctx.V = (int)(((source1 ^ moved1) & (zero1 ^ moved1)) & 0x80000000u) != 0;
            ctx.R0 = moved1;
            uint callback = ctx.R1;
            ctx.R14 = 33692473u;
            // The callback's bit 0 tells JumpCycles whether the target runs in Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(callback, (callback & 1) != 0);
            ctx.R14 = 33692473u;
            // The target is resolved at run time through LookupFunc. Unlike the direct calls, this
            // call is not wrapped in PushActiveCall.
            Recomp.LookupFunc(callback)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692472u))
            {
                return;
            }
        Resume_02021B38:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692448u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33692508u);
            // The constant comes from a literal read, whose cycles are charged on the line above.
            // FUN_02021BF4 is called with that constant in R0 and the object in R1.
            ctx.R0 = 34739472u;
            uint source2 = ctx.R4;
            uint zero2 = 0u;
            uint moved2 = source2 + zero2;
            ctx.N = (int)moved2 < 0;
            ctx.Z = moved2 == 0;
            ctx.C = moved2 < source2;
            ctx.V = (int)(((source2 ^ moved2) & (zero2 ^ moved2)) & 0x80000000u) != 0;
            ctx.R1 = moved2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33692660u);
            ctx.R14 = 33692481u;
            Recomp.PushActiveCall(33692480u);
            Funcs.FUN_02021BF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692480u))
            {
                return;
            }
        Resume_02021B40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692480u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33692512u);
            // The word at 34732684 + 4 is loaded as a pointer. When it is zero, the second
            // FUN_02021BF4 call is skipped and only the branch cycles are charged.
            ctx.R0 = 34732684u;
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            uint pointer = ctx.R1;
            ctx.Z = pointer == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33692498u);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33692480u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33692516u);
                ctx.R0 = 4320u;
                // The first argument becomes the loaded pointer plus 4320, and R1 is again the
                // object.
                ctx.R0 = ctx.R1 + ctx.R0;
                uint source3 = ctx.R4;
                uint zero3 = 0u;
                uint moved3 = source3 + zero3;
                ctx.N = (int)moved3 < 0;
                ctx.Z = moved3 == 0;
                ctx.C = moved3 < source3;
                ctx.V = (int)(((source3 ^ moved3) & (zero3 ^ moved3)) & 0x80000000u) != 0;
                ctx.R1 = moved3;
                Scheduler.Cycles += CPUTiming.JumpCycles(33692660u);
                ctx.R14 = 33692499u;
                Recomp.PushActiveCall(33692498u);
                Funcs.FUN_02021BF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692498u))
                {
                    return;
                }
            }
        Resume_02021B52:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692480u, 3, true);
            uint source4 = ctx.R4;
            uint zero4 = 0u;
            uint moved4 = source4 + zero4;
            ctx.N = (int)moved4 < 0;
            ctx.Z = moved4 == 0;
            ctx.C = moved4 < source4;
            ctx.V = (int)(((source4 ^ moved4) & (zero4 ^ moved4)) & 0x80000000u) != 0;
            // The object is passed in R0 to FUN_02021848 as the last call before the epilogue.
            ctx.R0 = moved4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33691720u);
            ctx.R14 = 33692505u;
            Recomp.PushActiveCall(33692504u);
            Funcs.FUN_02021848(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692504u))
            {
                return;
            }
            uint poppedReturn;
            uint poppedTarget;
        // Every path reaches this epilogue, including the early skip when bit 0 is clear and a
        // pending resume at this address.
        Resume_02021B58:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33692480u);
                uint popSp = ctx.R13;
                uint popAddress = popSp;
                // Restores R3, R4 and R5 from the frame and takes the saved R14 as the return
                // target, then releases 16 bytes of stack.
                ctx.R3 = Memory.Read32(popAddress);
                ctx.R4 = Memory.Read32(popAddress + 4);
                ctx.R5 = Memory.Read32(popAddress + 8);
                poppedReturn = Memory.Read32(popAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
                ctx.R13 = popSp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
                // A popped address that matches the caller's return address ends the method
                // normally through Done.
                if ((poppedReturn & 0xFFFFFFFEu) == returnAddress)
                {
                    goto Done;
                }
                poppedTarget = poppedReturn & 0xFFFFFFFEu;
                // Popped addresses that land on this method's own call sites resume there. An
                // address equal to this epilogue repeats the pop through the while condition.
                switch (poppedTarget)
                {
                case 33692472u:
                    goto Resume_02021B38;
                case 33692498u:
                    goto Resume_02021B52;
                }
            }
            while (poppedTarget == 33692504u);
            // Unsigned subtraction maps addresses below 33692446 to huge values, so only 33692446
            // through 33692519 (33692446 + 74 − 1) count as inside this method. Any other
            // unhandled target in that range raises JumpError.
            if ((poppedReturn & 0xFFFFFFFEu) - 33692446 < 74)
            {
                throw Recomp.JumpError("FUN_02021B1C", 33692504u, poppedReturn);
            }
            uint callerReturn = ctx.R14;
            // An address outside the method is handed to IndirectJump, and TailJump then uses the
            // caller return saved just before it.
            Recomp.IndirectJump(ctx, poppedReturn);
            Recomp.TailJump(ctx, callerReturn, returnAddress);
        // CPSR bit 5, the Thumb state bit, is cleared and then set from bit 0 of the return
        // address.
        Done:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255u);
        }

        /// <summary>
        /// Takes an object in R0 and returns 1 after incrementing the word at offset 296. When that
        /// word was zero, FUN_0201FF04 is called first, and a zero result from it returns 0 without
        /// incrementing.
        /// </summary>
        public static void FUN_02021B68(RecompContext ctx)
        {
            Recomp.NoteEntry(33692520u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // The two resume addresses correspond to the point after the FUN_0201FF04 call and
                // the increment block.
                if (Recomp.TakePendingResume(33692538u))
                {
                    goto Resume_02021B7A;
                }
                if (Recomp.TakePendingResume(33692546u))
                {
                    goto Resume_02021B82;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692512u, 7, true);
            Recomp.NoteBlock(ctx, 33692520u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33692520u);
            }
            // Pushes R4 and R14 as an 8-byte frame. Every exit below pops those two words back.
            uint sp = ctx.R13;
            uint frame = sp - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = sp - 8;
            // 74 << 2 gives offset 296. R4 keeps the object because R0 is overwritten by the
            // call's result.
            ctx.R3 = 74u;
            ctx.R4 = ctx.R0;
            ctx.R3 <<= 2;
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
            uint count = ctx.R3;
            uint zero = 0u;
            uint difference = count - zero;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0;
            ctx.C = count >= zero;
            ctx.V = (int)(((count ^ zero) & (count ^ difference)) & 0x80000000u) != 0;
            // A non-zero count, for example 3, skips the call and is incremented to 4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33692546u);
                goto Resume_02021B82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692512u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33685252u);
            ctx.R14 = 33692539u;
            Recomp.PushActiveCall(33692538u);
            // The callee receives the object in R0, and its result comes back in R0.
            Funcs.FUN_0201FF04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692538u))
            {
                return;
            }
        Resume_02021B7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692512u, 2, true);
            uint result = ctx.R0;
            uint zero1 = 0u;
            uint difference1 = result - zero1;
            ctx.Z = difference1 == 0;
            ctx.C = result >= zero1;
            ctx.V = (int)(((result ^ zero1) & (result ^ difference1)) & 0x80000000u) != 0;
            // A non-zero result continues to the increment. A zero result returns 0 with the
            // counter left unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33692546u);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33692512u) + CPUTiming.FetchCycles(33692544u);
                uint failure = 0u;
                ctx.N = (int)failure < 0;
                ctx.Z = failure == 0;
                ctx.R0 = failure;
                uint popSp = ctx.R13;
                uint popAddress = popSp;
                ctx.R4 = Memory.Read32(popAddress);
                uint poppedReturn = Memory.Read32(popAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = popSp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
                // This exit checks the popped address the same way as the other epilogues. Its own
                // increment block at 33692546 is resumed, and 33692522 through 33692559 are
                // treated as inside the method.
                if ((poppedReturn & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((poppedReturn & 0xFFFFFFFEu) == 33692546u)
                    {
                        goto Resume_02021B82;
                    }
                    if ((poppedReturn & 0xFFFFFFFEu) - 33692522 < 38)
                    {
                        throw Recomp.JumpError("FUN_02021B68", 33692544u, poppedReturn);
                    }
                    uint callerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedReturn);
                    Recomp.TailJump(ctx, callerReturn, returnAddress);
                }
                // Clears CPSR bit 5 and sets it from bit 0 of the popped address before the early
                // return.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255u);
                return;
            }
        Resume_02021B82:
            uint loopReturn;
            // The loop repeats only when the popped address is this block's own address, which
            // reruns the increment. Any other result either breaks out or leaves through a jump or
            // an exception.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33692544u, 7, true);
                ctx.R0 = 74u;
                ctx.R0 <<= 2;
                // Relies on R4 still holding the object, whether it arrives here from the
                // prologue, from the call path or from a resume. The count is a uint, so
                // 0xFFFFFFFF wraps to 0.
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                uint counter = ctx.R1;
                uint one = 1u;
                uint incremented = counter + one;
                ctx.C = incremented < counter;
                ctx.V = (int)(((counter ^ incremented) & (one ^ incremented)) & 0x80000000u) != 0;
                ctx.R1 = incremented;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                // The success value 1 is placed in R0 as the return value.
                uint success = 1u;
                ctx.N = (int)success < 0;
                ctx.Z = success == 0;
                ctx.R0 = success;
                uint loopSp = ctx.R13;
                uint loopAddress = loopSp;
                ctx.R4 = Memory.Read32(loopAddress);
                loopReturn = Memory.Read32(loopAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loopAddress, 2, false);
                ctx.R13 = loopSp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(loopReturn, (loopReturn & 1) != 0);
                if ((loopReturn & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((loopReturn & 0xFFFFFFFEu) == 33692546u)
                    {
                        continue;
                    }
                    if ((loopReturn & 0xFFFFFFFEu) - 33692522 < 38)
                    {
                        throw Recomp.JumpError("FUN_02021B68", 33692558u, loopReturn);
                    }
                    uint loopCallerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, loopReturn);
                    Recomp.TailJump(ctx, loopCallerReturn, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((loopReturn & 1) << 5), 255u);
        }

        /// <summary>
        /// Takes an object in R0 and decrements the word at offset 296, writing it back. A count of
        /// zero is left untouched, and FUN_0201FF40 is called only when the decrement reaches zero.
        /// </summary>
        public static void FUN_02021B90(RecompContext ctx)
        {
            Recomp.NoteEntry(33692560u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // The body is skipped entirely when the pending resume targets the point after the
            // FUN_0201FF40 call, leaving only the epilogue to run.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33692582u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33692544u, 6, true);
                Recomp.NoteBlock(ctx, 33692560u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33692560u);
                }
                // Pushes R3 and R14 as an 8-byte frame, which the loop below pops.
                uint sp = ctx.R13;
                uint frame = sp - 8;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = sp - 8;
                ctx.R1 = 74u;
                ctx.R1 <<= 2;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
                uint count = ctx.R2;
                uint zero = 0u;
                uint difference = count - zero;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = count >= zero;
                ctx.V = (int)(((count ^ zero) & (count ^ difference)) & 0x80000000u) != 0;
                // A zero count skips both the write and the call, so decrementing never goes below
                // zero here.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33692582u);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33692544u, 2, true) + CPUTiming.FetchCycles(33692576u);
                    uint current = ctx.R2;
                    uint one = 1u;
                    uint decremented = current - one;
                    ctx.N = (int)decremented < 0;
                    ctx.Z = decremented == 0;
                    ctx.C = current >= one;
                    ctx.V = (int)(((current ^ one) & (current ^ decremented)) & 0x80000000u) != 0;
                    ctx.R2 = decremented;
                    // The new value is stored before the test, so the counter already reads 0 when
                    // FUN_0201FF40 is called. For example, 1 becomes 0 and the call happens, while
                    // 2 becomes 1 and there is no call.
                    Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33692582u);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33692576u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33685312u);
                        ctx.R14 = 33692583u;
                        Recomp.PushActiveCall(33692582u);
                        // Called with R0 still the object, R1 equal to 296 and R2 equal to 0.
                        Funcs.FUN_0201FF40(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692582u))
                        {
                            return;
                        }
                    }
                }
            }
            uint poppedReturn;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33692576u);
                uint popSp = ctx.R13;
                uint popAddress = popSp;
                ctx.R3 = Memory.Read32(popAddress);
                poppedReturn = Memory.Read32(popAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = popSp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
                // A popped address equal to 33692582 repeats the pop. Addresses from 33692562
                // through 33692583 raise JumpError, and any other address goes to IndirectJump.
                if ((poppedReturn & 0xFFFFFFFEu) != returnAddress)
                {
                    if ((poppedReturn & 0xFFFFFFFEu) == 33692582u)
                    {
                        continue;
                    }
                    if ((poppedReturn & 0xFFFFFFFEu) - 33692562 < 22)
                    {
                        throw Recomp.JumpError("FUN_02021B90", 33692582u, poppedReturn);
                    }
                    uint callerReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedReturn);
                    Recomp.TailJump(ctx, callerReturn, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255u);
        }

        /// <summary>
        /// Takes an object in R0 and a value in R1, and calls four routines on fields near offset
        /// 4096 + 192. It zeroes the words at offsets 4292 and 4288 before the last call.
        /// </summary>
        public static void FUN_02021BA8(RecompContext ctx)
        {
            Recomp.NoteEntry(33692584u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33692612u))
                {
                    goto Resume_02021BC4;
                }
                if (Recomp.TakePendingResume(33692626u))
                {
                    goto Resume_02021BD2;
                }
                if (Recomp.TakePendingResume(33692636u))
                {
                    goto Resume_02021BDC;
                }
                if (Recomp.TakePendingResume(33692652u))
                {
                    goto Resume_02021BEC;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33692576u, 12, true) + CPUTiming.FetchCycles(33692608u, 2, true);
            Recomp.NoteBlock(ctx, 33692584u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33692584u);
            }
            // Pushes R4, R5, R6 and R14, then reserves 8 more bytes for outgoing stack arguments.
            uint sp = ctx.R13;
            uint frame = sp - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16;
            ctx.R13 -= 8;
            // 1 << 12 gives 4096, which is kept in R4 as the base for every field offset below.
            ctx.R4 = 1u;
            ctx.R4 <<= 12;
            // Puts 4096 at [sp] and the incoming R1 at [sp + 4], as the fifth and sixth arguments
            // for FUN_02003260 under the standard ARM calling convention.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R3 = ctx.R4;
            ctx.R5 = ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // R3 becomes the object plus 4288 (4096 + 192). R2 holds the object, and R0 is still
            // the object.
            ctx.R3 += 192;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33692656u);
            // R1 receives a constant taken from a literal read, whose cycles are charged on the
            // line above.
            ctx.R1 = 33695257u;
            ctx.R2 = ctx.R5;
            uint objectBase = ctx.R5;
            uint offset = ctx.R3;
            uint address = objectBase + offset;
            ctx.N = (int)address < 0;
            ctx.Z = address == 0;
            ctx.C = address < objectBase;
            ctx.V = (int)(((objectBase ^ address) & (offset ^ address)) & 0x80000000u) != 0;
            ctx.R3 = address;
            Scheduler.Cycles += CPUTiming.JumpCycles(33567328u);
            ctx.R14 = 33692613u;
            Recomp.PushActiveCall(33692612u);
            Funcs.FUN_02003260(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692612u))
            {
                return;
            }
        Resume_02021BC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692608u, 7, true);
            // R0 becomes the object plus 4320 (4096 + 224). R1 and R6 are zeroed, and R6 keeps
            // that zero for the two stores after the next call.
            ctx.R0 = ctx.R4;
            ctx.R0 += 224;
            uint objectBase1 = ctx.R5;
            uint offset1 = ctx.R0;
            uint address1 = objectBase1 + offset1;
            ctx.C = address1 < objectBase1;
            ctx.V = (int)(((objectBase1 ^ address1) & (offset1 ^ address1)) & 0x80000000u) != 0;
            ctx.R0 = address1;
            ctx.R1 = 0u;
            uint cleared = 0u;
            ctx.N = (int)cleared < 0;
            ctx.Z = cleared == 0;
            ctx.R6 = cleared;
            Scheduler.Cycles += CPUTiming.JumpCycles(33664508u);
            ctx.R14 = 33692627u;
            Recomp.PushActiveCall(33692626u);
            Funcs.FUN_0201ADFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692626u))
            {
                return;
            }
        Resume_02021BD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692608u, 5, true);
            // R0 becomes the object plus 4296 (4096 + 200) for FUN_0200392C.
            ctx.R0 = ctx.R4;
            ctx.R0 += 200;
            uint objectBase2 = ctx.R5;
            uint offset2 = ctx.R0;
            uint address2 = objectBase2 + offset2;
            ctx.N = (int)address2 < 0;
            ctx.Z = address2 == 0;
            ctx.C = address2 < objectBase2;
            ctx.V = (int)(((objectBase2 ^ address2) & (offset2 ^ address2)) & 0x80000000u) != 0;
            ctx.R0 = address2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33569068u);
            ctx.R14 = 33692637u;
            Recomp.PushActiveCall(33692636u);
            Funcs.FUN_0200392C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692636u))
            {
                return;
            }
        Resume_02021BDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33692608u, 2, true) + CPUTiming.FetchCycles(33692640u, 6, true);
            // Writes R6 to the object at offset 4292 (4096 + 196). This depends on R6 still being
            // 0 after the two calls, since R6 is callee-saved under the ARM convention.
            ctx.R0 = ctx.R4;
            ctx.R0 += 196;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            // R4 becomes 4288, so the second store clears the same field that was passed to
            // FUN_02003260.
            ctx.R4 += 192;
            uint source = ctx.R5;
            uint zero = 0u;
            uint moved = source + zero;
            ctx.N = (int)moved < 0;
            ctx.Z = moved == 0;
            ctx.C = moved < source;
            ctx.V = (int)(((source ^ moved) & (zero ^ moved)) & 0x80000000u) != 0;
            ctx.R0 = moved;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(33567964u);
            ctx.R14 = 33692653u;
            Recomp.PushActiveCall(33692652u);
            Funcs.FUN_020034DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33692652u))
            {
                return;
            }
        Resume_02021BEC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33692640u, 2, true);
            // Releases the 8-byte argument area first, so the pop reads the frame written at
            // entry.
            ctx.R13 += 8;
            uint popSp = ctx.R13;
            uint popAddress = popSp;
            ctx.R4 = Memory.Read32(popAddress);
            ctx.R5 = Memory.Read32(popAddress + 4);
            ctx.R6 = Memory.Read32(popAddress + 8);
            uint poppedReturn = Memory.Read32(popAddress + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
            ctx.R13 = popSp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedReturn, (poppedReturn & 1) != 0);
            if ((poppedReturn & 0xFFFFFFFEu) != returnAddress)
            {
                // Addresses from 33692586 through 33692659 are treated as inside this method, and
                // with no internal resume target they raise JumpError.
                if ((poppedReturn & 0xFFFFFFFEu) - 33692586 < 74)
                {
                    throw Recomp.JumpError("FUN_02021BA8", 33692654u, poppedReturn);
                }
                uint callerReturn = ctx.R14;
                Recomp.IndirectJump(ctx, poppedReturn);
                Recomp.TailJump(ctx, callerReturn, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedReturn & 1) << 5), 255u);
        }
    }
}
