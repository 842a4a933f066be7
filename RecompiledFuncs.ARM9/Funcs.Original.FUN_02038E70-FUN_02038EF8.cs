/*
 * Runs two routines of emulated ARM code against a RecompContext that holds the registers and
 * flags, with the stack and data in emulated Memory and time charged to Scheduler.Cycles. Both
 * routines save registers on the emulated stack and pass their R0 through FUN_020A532C. Each then
 * builds a 16-byte record at the stack pointer holding that result and the input, twice over, and
 * hands the record to FUN_02032D04. FUN_02038E70 then either fills a 256-byte stack buffer through
 * a chain of calls or runs a counted loop, while FUN_02038EF8 computes an entry address from two
 * lookups and passes it on. Call sites can be re-entered through the pending-resume checks at the
 * top of each routine.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Chooses its path from the value FUN_020A532C returns for the input in R0. A value of 2
        /// or 3 leads to a loop, and any other value leads to the buffer-filling chain.
        /// </summary>
        public static void FUN_02038E70(RecompContext ctx)
        {
            Recomp.NoteEntry(33787504U);
            // Captured before any call overwrites R14, so the epilogue can tell a normal return
            // from any other popped address; bit 0 is dropped because it only carries the
            // instruction-set state.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // When a resume is pending, the first address the scheduler hands back picks the
            // re-entry point, skipping the prologue because the saved registers and frame are
            // already on the emulated stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33787514U))
                {
                    goto resume_33787514;
                }
                if (Recomp.TakePendingResume(33787542U))
                {
                    goto resume_33787542;
                }
                if (Recomp.TakePendingResume(33787548U))
                {
                    goto resume_33787548;
                }
                if (Recomp.TakePendingResume(33787556U))
                {
                    goto resume_33787556;
                }
                if (Recomp.TakePendingResume(33787564U))
                {
                    goto resume_33787564;
                }
                // Some resume addresses land on loc_ labels rather than resume_ labels because
                // those addresses are also branch targets; the epilogue switch uses the same
                // address-to-label pairs.
                if (Recomp.TakePendingResume(33787566U))
                {
                    goto loc_02038EAE;
                }
                if (Recomp.TakePendingResume(33787578U))
                {
                    goto resume_33787578;
                }
                if (Recomp.TakePendingResume(33787582U))
                {
                    goto loc_02038EBE;
                }
                if (Recomp.TakePendingResume(33787584U))
                {
                    goto loc_02038EC0;
                }
                if (Recomp.TakePendingResume(33787592U))
                {
                    goto resume_33787592;
                }
                if (Recomp.TakePendingResume(33787598U))
                {
                    goto loc_02038ECE;
                }
                if (Recomp.TakePendingResume(33787614U))
                {
                    goto loc_02038EDE;
                }
                if (Recomp.TakePendingResume(33787618U))
                {
                    goto loc_02038EE2;
                }
                if (Recomp.TakePendingResume(33787624U))
                {
                    goto loc_02038EE8;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787488U, 5, true);
            Recomp.NoteBlock(ctx, 33787504U);
            // Pending events are serviced before the prologue touches memory, so an event handler
            // sees the caller's register state unchanged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33787504U);
            // Emulates a four-register push: R4, R5, R6 and the link register go to the 16 bytes
            // below the old stack pointer, lowest register at the lowest address, matching the pop
            // order in the epilogue.
            uint pushLr = ctx.R13;
            uint lsLr = pushLr - 16U;
            Memory.Write32(lsLr, ctx.R4);
            Memory.Write32(lsLr + 4U, ctx.R5);
            Memory.Write32(lsLr + 8U, ctx.R6);
            Memory.Write32(lsLr + 12U, ctx.R14);
            // The four stores are charged as one sequential burst, so the saving over separate
            // word accesses is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lsLr, 4, true);
            ctx.R13 = pushLr - 16U;
            // 272 bytes are reserved: 16 for the record at the stack pointer and 256 for a buffer
            // above it.
            ctx.R13 = ctx.R13 - 272U;
            uint valueA = ctx.R0; // mov reads
            uint valueB = 0U; // mov reads
            // Adding zero is a flag-setting move: N and Z follow the value, and C and V both come
            // out false because a zero addend can neither carry nor overflow.
            uint addResult = valueA + valueB;
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0U;
            ctx.C = addResult < valueA;
            ctx.V = (int)((valueA ^ addResult) & (valueB ^ addResult)) < 0;
            ctx.R4 = addResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084U, true);
            // The return address is stored with bit 0 set, the same low-bit convention the
            // epilogue reads back to choose the instruction-set state.
            ctx.R14 = 33787515U;
            Recomp.PushActiveCall(33787514U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding and this call site cannot take the resume, the routine
            // returns at once, leaving the frame on the emulated stack for a later re-entry
            // through the resume checks.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787514U)) return;
        resume_33787514:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787488U, 3, true) + CPUTiming.FetchCycles(33787520U, 4, true);
            // The record is laid out as result at offset 0 and 8 and input at offset 4 and 12; the
            // input is later read back from offset 4.
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // The result is decremented once and then tested against 1 and 2, so a result of 2 or
            // 3 takes the loop path; a result of 3 becomes R0 = 2 and passes the second test.
            ctx.R0 = ctx.R0 - 1U;
            Memory.Write32(ctx.R13 + 12U, ctx.R4);
            Memory.Write32(ctx.R13 + 4U, ctx.R4);
            uint branchWork = ctx.R0 - 1U;
            ctx.Z = branchWork == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787566U, true);
                goto loc_02038EAE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787520U, 2, true);
            // Only Z is updated by these tests, so N, C and V still hold the flags from the
            // earlier move.
            uint branchWork_1 = ctx.R0 - 2U;
            ctx.Z = branchWork_1 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787566U, true);
                goto loc_02038EAE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787520U, 5, true);
            // R4 points at the 256-byte buffer just above the record and is passed to each call in
            // this chain.
            ctx.R4 = ctx.R13 + 16U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33787628U);
            ctx.R1 = 34586813U;
            uint valueA_0 = ctx.R4; // mov reads
            uint valueB_0 = 0U; // mov reads
            uint addResult_0 = valueA_0 + valueB_0;
            ctx.N = (int)addResult_0 < 0;
            ctx.Z = addResult_0 == 0U;
            ctx.C = addResult_0 < valueA_0;
            ctx.V = (int)((valueA_0 ^ addResult_0) & (valueB_0 ^ addResult_0)) < 0;
            ctx.R0 = addResult_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252U, true);
            ctx.R14 = 33787543U;
            Recomp.PushActiveCall(33787542U);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787542U)) return;
        resume_33787542:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787520U, 3, true);
            uint valueA_1 = ctx.R4; // mov reads
            uint valueB_1 = 0U; // mov reads
            uint addResult_1 = valueA_1 + valueB_1;
            ctx.N = (int)addResult_1 < 0;
            ctx.Z = addResult_1 == 0U;
            ctx.C = addResult_1 < valueA_1;
            ctx.V = (int)((valueA_1 ^ addResult_1) & (valueB_1 ^ addResult_1)) < 0;
            ctx.R0 = addResult_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232U, true);
            ctx.R14 = 33787549U;
            Recomp.PushActiveCall(33787548U);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787548U)) return;
        resume_33787548:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787520U, 2, true) + CPUTiming.FetchCycles(33787552U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33787632U);
            ctx.R1 = 34586126U;
            uint valueA_2 = ctx.R4; // mov reads
            // The value FUN_0200FD20 returned is added to the buffer address, so FUN_0200FBC4
            // starts that many bytes into the buffer.
            uint valueB_2 = ctx.R0; // mov reads
            uint addResult_2 = valueA_2 + valueB_2;
            ctx.N = (int)addResult_2 < 0;
            ctx.Z = addResult_2 == 0U;
            ctx.C = addResult_2 < valueA_2;
            ctx.V = (int)((valueA_2 ^ addResult_2) & (valueB_2 ^ addResult_2)) < 0;
            ctx.R0 = addResult_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33787557U;
            Recomp.PushActiveCall(33787556U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787556U)) return;
        resume_33787556:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 4, true);
            // Offset 4 of the record holds the input that was in R0 on entry, which is handed to
            // FUN_020A5B64 together with the buffer in R1.
            ctx.R0 = Word(ctx.R13 + 4U);
            uint valueA_3 = ctx.R4; // mov reads
            uint valueB_3 = 0U; // mov reads
            uint addResult_3 = valueA_3 + valueB_3;
            ctx.N = (int)addResult_3 < 0;
            ctx.Z = addResult_3 == 0U;
            ctx.C = addResult_3 < valueA_3;
            ctx.V = (int)((valueA_3 ^ addResult_3) & (valueB_3 ^ addResult_3)) < 0;
            ctx.R1 = addResult_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188U, true);
            ctx.R14 = 33787565U;
            Recomp.PushActiveCall(33787564U);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787564U)) return;
        resume_33787564:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33787624U, true);
            // This path goes straight to the epilogue without writing R0, so the routine returns
            // whatever FUN_020A5B64 left in R0.
            goto loc_02038EE8;
        loc_02038EAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 2, true);
            // R0 here is the result minus one: 2 means the result was 3 and leads to the extra
            // lookup, while 1 means it was 2 and leads to R5 = 0.
            uint branchWork_2 = ctx.R0 - 2U;
            ctx.Z = branchWork_2 == 0U;
            ctx.C = ctx.R0 >= 2U;
            ctx.V = (int)((ctx.R0 ^ 2U) & (ctx.R0 ^ branchWork_2)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787582U, true);
                goto loc_02038EBE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 4, true);
            // Both FUN_02032D04 calls receive the record at the stack pointer and differ only in
            // the selector in R1.
            ctx.R0 = ctx.R13;
            ctx.R1 = 1U;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33787579U;
            Recomp.PushActiveCall(33787578U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787578U)) return;
        resume_33787578:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 2, true);
            uint valueA_4 = ctx.R0; // mov reads
            uint valueB_4 = 0U; // mov reads
            uint addResult_4 = valueA_4 + valueB_4;
            ctx.C = addResult_4 < valueA_4;
            ctx.V = (int)((valueA_4 ^ addResult_4) & (valueB_4 ^ addResult_4)) < 0;
            // R5 holds the result of the lookup with selector 1 and is tested on each pass of the
            // loop; a nonzero R5 skips the FUN_020BDCB4 call.
            ctx.R5 = addResult_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33787584U, true);
            goto loc_02038EC0;
        loc_02038EBE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787552U, 1, true);
            // With R5 at zero, each pass of the loop goes on to test the word at R6.
            ctx.R5 = 0U;
        loc_02038EC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 4, true);
            ctx.R0 = ctx.R13;
            ctx.R1 = 0U;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33787593U;
            Recomp.PushActiveCall(33787592U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787592U)) return;
        resume_33787592:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 3, true);
            // The result of the lookup with selector 0 becomes the loop counter.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33787636U);
            ctx.R6 = 35242192U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33787618U, true);
            // The loop is entered at its decrement, so a count n runs the body n times: for n = 3,
            // R4 takes 2, 1 and 0, then -1 ends it, while n = 0 or a negative count runs it zero
            // times.
            goto loc_02038EE2;
        loc_02038ECE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 2, true);
            // Events are checked on each pass, so a long loop still yields to the scheduler.
            Recomp.NoteBlock(ctx, 33787598U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33787598U);
            uint branchWork_3 = ctx.R5 - 0U;
            ctx.N = (int)branchWork_3 < 0;
            ctx.Z = branchWork_3 == 0U;
            ctx.C = ctx.R5 >= 0U;
            ctx.V = (int)((ctx.R5 ^ 0U) & (ctx.R5 ^ branchWork_3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787614U, true);
                goto loc_02038EDE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 3, true);
            // R6 stays fixed across passes, so this word is reloaded each time and a zero value
            // skips the call for that pass.
            ctx.R0 = Word(ctx.R6);
            uint branchWork_4 = ctx.R0 - 0U;
            ctx.N = (int)branchWork_4 < 0;
            ctx.Z = branchWork_4 == 0U;
            ctx.C = ctx.R0 >= 0U;
            ctx.V = (int)((ctx.R0 ^ 0U) & (ctx.R0 ^ branchWork_4)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787614U, true);
                goto loc_02038EDE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 3, true);
            // The call receives an address 16 bytes past the loaded pointer.
            uint valueA_5 = ctx.R0; // mov reads
            uint valueB_5 = 16U; // mov reads
            uint addResult_5 = valueA_5 + valueB_5;
            ctx.N = (int)addResult_5 < 0;
            ctx.Z = addResult_5 == 0U;
            ctx.C = addResult_5 < valueA_5;
            ctx.V = (int)((valueA_5 ^ addResult_5) & (valueB_5 ^ addResult_5)) < 0;
            ctx.R0 = addResult_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331828U, true);
            ctx.R14 = 33787615U;
            Recomp.PushActiveCall(33787614U);
            Funcs.FUN_020BDCB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787614U)) return;
        // Reached three ways: after FUN_020BDCB4 returns, or by skipping it because R5 is nonzero
        // or the loaded word is zero. FUN_020249A8 is called on each pass.
        loc_02038EDE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787584U, 1, true) + CPUTiming.FetchCycles(33787616U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360U, true);
            ctx.R14 = 33787619U;
            Recomp.PushActiveCall(33787618U);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787618U)) return;
        loc_02038EE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787616U, 2, true);
            uint valueA_6 = ctx.R4;
            uint valueB_6 = 1U;
            // The subtraction updates N, C and V but not Z, and only N decides the loop.
            uint subResult = valueA_6 - valueB_6;
            ctx.N = (int)subResult < 0;
            ctx.C = valueA_6 >= valueB_6;
            ctx.V = (int)((valueA_6 ^ valueB_6) & (valueA_6 ^ subResult)) < 0;
            ctx.R4 = subResult;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33787598U, true);
                goto loc_02038ECE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787616U, 1, true);
            // The loop path returns 0 in R0.
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
        loc_02038EE8:
            uint popLr;
            // The do-while(false) gives a block that break can leave, so a normal return falls
            // through to the CPSR write.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33787616U, 2, true);
                // Releases the 272-byte frame first, so the stack pointer is back at the four
                // saved words.
                ctx.R13 = ctx.R13 + 272U;
                uint popAddress = ctx.R13;
                uint loadAddress = popAddress;
                ctx.R4 = Memory.Read32(loadAddress);
                ctx.R5 = Memory.Read32(loadAddress + 4U);
                ctx.R6 = Memory.Read32(loadAddress + 8U);
                popLr = Memory.Read32(loadAddress + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress, 4, false);
                ctx.R13 = popAddress + 16U;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLr, (popLr & 1) != 0);
                // A popped address equal to the one captured on entry is an ordinary return to the
                // caller.
                if ((popLr & 0xfffffffe) == returnAddress) break;
                // A popped address that names a label in this routine continues inside it instead
                // of leaving.
                switch (popLr & 0xfffffffe)
                {
                    case 33787566U: goto loc_02038EAE;
                    case 33787582U: goto loc_02038EBE;
                    case 33787584U: goto loc_02038EC0;
                    case 33787598U: goto loc_02038ECE;
                    case 33787614U: goto loc_02038EDE;
                    case 33787618U: goto loc_02038EE2;
                    case 33787624U: goto loc_02038EE8;
                }
                // The unsigned subtraction makes one comparison a range check: an address below
                // the start wraps to a large value and fails it. Any address in the routine that
                // is not a known label throws.
                if ((popLr & 0xfffffffe) - 33787506U < 134U)
                {
                    throw Recomp.JumpError("FUN_02038E70", 33787626U, popLr);
                }
                // Any other address is run as an indirect jump, then TailJump receives the R14
                // saved beforehand along with the entry return address.
                uint indirectReturn = ctx.R14;
                Recomp.IndirectJump(ctx, popLr);
                Recomp.TailJump(ctx, indirectReturn, returnAddress);
            } while (false);
            // CPSR bit 5, the Thumb state bit, is cleared and then set from bit 0 of the return
            // address. The mask limits the write to the low control byte.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (popLr & 0x00000001) << 5, 0b0000_0000_0000_0000_0000_0000_1111_1111);
        }
        /// <summary>
        /// Looks up two values for the input and passes a 320-byte-stride entry to FUN_02032ADC,
        /// then returns 0.
        /// </summary>
        public static void FUN_02038EF8(RecompContext ctx)
        {
            Recomp.NoteEntry(33787640U);
            uint returnAddress = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33787650U))
                {
                    goto resume_33787650;
                }
                if (Recomp.TakePendingResume(33787668U))
                {
                    goto resume_33787668;
                }
                if (Recomp.TakePendingResume(33787678U))
                {
                    goto resume_33787678;
                }
                if (Recomp.TakePendingResume(33787696U))
                {
                    goto resume_33787696;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33787616U, 4, true) + CPUTiming.FetchCycles(33787648U, 1, true);
            Recomp.NoteBlock(ctx, 33787640U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33787640U);
            uint pushLr = ctx.R13;
            uint lsLr = pushLr - 16U;
            // Saves R3 along with R4, R5 and the link register; the 16-byte push matches the pop
            // in the epilogue.
            Memory.Write32(lsLr, ctx.R3);
            Memory.Write32(lsLr + 4U, ctx.R4);
            Memory.Write32(lsLr + 8U, ctx.R5);
            Memory.Write32(lsLr + 12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lsLr, 4, true);
            ctx.R13 = pushLr - 16U;
            // Only a 16-byte record is reserved here, with no buffer above it.
            ctx.R13 = ctx.R13 - 16U;
            uint valueA = ctx.R0; // mov reads
            uint valueB = 0U; // mov reads
            uint addResult = valueA + valueB;
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0U;
            ctx.C = addResult < valueA;
            ctx.V = (int)((valueA ^ addResult) & (valueB ^ addResult)) < 0;
            ctx.R4 = addResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084U, true);
            ctx.R14 = 33787651U;
            Recomp.PushActiveCall(33787650U);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787650U)) return;
        resume_33787650:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787648U, 9, true);
            // R5 keeps the record address across both lookups, since R0 is overwritten by each
            // call.
            ctx.R5 = ctx.R13;
            // Uses the same record layout: result at offsets 0 and 8, input at offsets 4 and 12.
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint valueA_0 = ctx.R5; // mov reads
            uint valueB_0 = 0U; // mov reads
            uint addResult_0 = valueA_0 + valueB_0;
            ctx.C = addResult_0 < valueA_0;
            ctx.V = (int)((valueA_0 ^ addResult_0) & (valueB_0 ^ addResult_0)) < 0;
            ctx.R0 = addResult_0;
            ctx.R1 = 0U;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0U;
            Memory.Write32(ctx.R13 + 12U, ctx.R4);
            Memory.Write32(ctx.R13 + 4U, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33787669U;
            Recomp.PushActiveCall(33787668U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787668U)) return;
        resume_33787668:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787648U, 5, true);
            // The result of the selector-0 lookup is kept in R4 to index the table after the
            // second call.
            ctx.R4 = ctx.R0;
            uint valueA_1 = ctx.R5; // mov reads
            uint valueB_1 = 0U; // mov reads
            uint addResult_1 = valueA_1 + valueB_1;
            ctx.C = addResult_1 < valueA_1;
            ctx.V = (int)((valueA_1 ^ addResult_1) & (valueB_1 ^ addResult_1)) < 0;
            ctx.R0 = addResult_1;
            ctx.R1 = 1U;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564U, true);
            ctx.R14 = 33787679U;
            Recomp.PushActiveCall(33787678U);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787678U)) return;
        resume_33787678:
            Scheduler.Cycles += CPUTiming.FetchCycles(33787648U, 1, true) + CPUTiming.FetchCycles(33787680U, 8, true);
            // The result of the selector-1 lookup moves to R1 as the second argument to
            // FUN_02032ADC.
            ctx.R1 = ctx.R0;
            // R0 = R4 + R4 * 4, then shifted left by 6, gives R4 * 320: for R4 = 2 that is 10,
            // then 640.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33787704U);
            ctx.R2 = 35244460U;
            ctx.R0 = ctx.R0 << 6;
            // The scaled index is added to the base loaded into R2, then 68 more bytes select a
            // field inside the entry, so an index of 2 gives base + 708.
            ctx.R0 = ctx.R2 + ctx.R0;
            uint valueA_2 = ctx.R0;
            uint valueB_2 = 68U;
            uint addResult_2 = valueA_2 + valueB_2;
            ctx.N = (int)addResult_2 < 0;
            ctx.Z = addResult_2 == 0U;
            ctx.C = addResult_2 < valueA_2;
            ctx.V = (int)((valueA_2 ^ addResult_2) & (valueB_2 ^ addResult_2)) < 0;
            ctx.R0 = addResult_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012U, true);
            ctx.R14 = 33787697U;
            Recomp.PushActiveCall(33787696U);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787696U)) return;
        resume_33787696:
            ctx.R0 = 0U;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            uint popLr;
            do
            {
                // Releases the 16-byte record, then pops R3, R4, R5 and the return address in push
                // order.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33787680U, 3, true);
                ctx.R13 = ctx.R13 + 16U;
                uint popAddress = ctx.R13;
                uint loadAddress = popAddress;
                ctx.R3 = Memory.Read32(loadAddress);
                ctx.R4 = Memory.Read32(loadAddress + 4U);
                ctx.R5 = Memory.Read32(loadAddress + 8U);
                popLr = Memory.Read32(loadAddress + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress, 4, false);
                ctx.R13 = popAddress + 16U;
                Scheduler.Cycles += CPUTiming.JumpCycles(popLr, (popLr & 1) != 0);
                if ((popLr & 0xfffffffe) == returnAddress) break;
                // This routine has no local labels, so any popped address inside its range throws
                // rather than continuing.
                if ((popLr & 0xfffffffe) - 33787642U < 66U)
                {
                    throw Recomp.JumpError("FUN_02038EF8", 33787700U, popLr);
                }
                uint indirectReturn = ctx.R14;
                Recomp.IndirectJump(ctx, popLr);
                Recomp.TailJump(ctx, indirectReturn, returnAddress);
            } while (false);
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (popLr & 0x00000001) << 5, 0b0000_0000_0000_0000_0000_0000_1111_1111);
        }
    }
}
