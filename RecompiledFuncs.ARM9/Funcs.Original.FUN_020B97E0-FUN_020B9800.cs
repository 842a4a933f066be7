/*
 * Three routines run ARM code against a RecompContext register file and charge Scheduler.Cycles
 * for each block. Each one pushes a stack frame in Memory on entry and pops it on exit.
 * FUN_020B97E0 and FUN_020B97EC keep the incoming R0 in R4 across their calls and hand it back in
 * R0. FUN_020B9800 twice turns a halfword into a 0-or-1 flag and calls FUN_020D0930 and then
 * FUN_020D0354. Each call is bracketed by PushActiveCall and PopActiveCall, and a pending resume
 * can jump straight to the code after the matching call. On exit the popped return word is
 * compared with the entry R14 to choose between a plain return and IndirectJump followed by
 * TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;


public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4 and R14, copies the incoming R0 into R4, and calls FUN_020CF3B4 with R0
        /// unchanged. It then moves R4 into R0, restores R4 and returns through the saved R14 word.
        /// </summary>
        public static void FUN_020B97E0(RecompContext ctx) {
            Recomp.NoteEntry(34314208U);
            uint returnAddress;
            uint register;
            uint stackPointer;
            uint frame;
            uint operand;
            uint scratch;
            uint sum;
            
            // Bit 0 is cleared so the final comparison ignores the Thumb bit; it must be read
            // here, before R14 is overwritten for the call.
            returnAddress = ctx.R14 & 4294967294U;
            // A pending resume at 34314216 skips the prologue and the call and continues after
            // FUN_020CF3B4; TakePendingResume is only consulted when HasPendingResume is set.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34314216U)) {
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314208U, 4, true);
                Recomp.NoteBlock(ctx, 34314208U);
                // Events are handled once at block entry, after this block's fetch cost is
                // charged, so HandleEvents sees a count that includes it.
                if (Scheduler.NextEvent <= Scheduler.Cycles) {
                    Recomp.HandleEvents(ctx, 34314208U);
                }
                register = ctx.R4;
                stackPointer = ctx.R13;
                frame = stackPointer - 8U;
                // R4 goes to SP-8 and R14 to SP-4, and the epilogue reads them back from the same
                // offsets; SequentialSaving is subtracted once for the two-word transfer.
                Memory.Write32(frame, register);
                register = ctx.R14;
                Memory.Write32(frame + 4U, register);
                Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8U;
                operand = ctx.R0;
                scratch = 0U;
                // Adding 0 copies R0 and sets flags: N from bit 31 and Z when zero, while C and V
                // always come out false because sum equals operand. For example, R0 = 2147483648
                // gives N true and Z false.
                sum = operand + scratch;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (scratch ^ sum)) < 0;
                ctx.R4 = sum;
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34403252U, true);
                // The link value is the resume address 34314216 with bit 0 set, and the same
                // address is pushed as the active call so an unwind can resume here.
                ctx.R14 = 34314217U;
                Recomp.PushActiveCall(34314216U);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this method returns at once unless TryResumeAt claims 34314216,
                // leaving the pushed words and the lowered SP in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314216U)) return;
            }
            // Reached by falling through or by a resume; one cycle is added on top of the fetch
            // cost.
            Scheduler.Cycles = (Scheduler.Cycles + 1L) + CPUTiming.FetchCycles(34314208U, 2, true);
            operand = ctx.R4;
            scratch = 0U;
            sum = operand + scratch;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (scratch ^ sum)) < 0;
            ctx.R0 = sum;
            stackPointer = ctx.R13;
            scratch = stackPointer;
            // R4 is restored from SP, and the word at SP+4, saved from R14 on entry, becomes the
            // return target.
            ctx.R4 = Memory.Read32(scratch);
            register = Memory.Read32(scratch + 4U);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(scratch, 2, false);
            ctx.R13 = stackPointer + 8U;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(register, (register & 1U) != 0U);
            // A popped target equal to the entry R14, ignoring bit 0, is a normal return; anything
            // else is dispatched.
            if ((register & 4294967294U) != returnAddress) {
                // Unsigned subtraction makes this a range test: targets 34314210 through 34314219
                // throw JumpError. A target below 34314210 wraps to a huge value and falls through
                // to IndirectJump.
                if ((register & 4294967294U) - 34314210U < 10U) throw Recomp.JumpError(nameof(FUN_020B97E0), 34314218U, register);
                // R14 is captured before IndirectJump so that TailJump receives the value current
                // at the jump, along with the entry return address.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, register);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // 0xFFFFFFDF clears CPSR bit 5, and the bit is then refilled from bit 0 of the return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((register & 1U) << 5), 255);
        }

        /// <summary>
        /// Works like FUN_020B97E0, but after FUN_020CF3B4 it also calls FUN_0205799C with R0 set
        /// from R4, then returns R4 in R0.
        /// </summary>
        public static void FUN_020B97EC(RecompContext ctx) {
            Recomp.NoteEntry(34314220U);
            uint returnAddress;
            uint stackPointer;
            uint register;
            uint frame;
            uint operand;
            uint restoredStack;
            uint addend;
            uint sum;
            uint frameBase;
            uint target;
            uint linkRegister;
            
            returnAddress = ctx.R14 & 4294967294U;
            // Each TakePendingResume names one call's return point; a match jumps past everything
            // before it, including the prologue, because the frame is already on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34314228U)) goto afterFirstCall;
                if (Recomp.TakePendingResume(34314234U)) goto afterSecondCall;
            }
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314208U, 4, true);
            Recomp.NoteBlock(ctx, 34314220U);
            if (Scheduler.NextEvent <= Scheduler.Cycles) {
                Recomp.HandleEvents(ctx, 34314220U);
            }
            stackPointer = ctx.R13;
            frame = stackPointer - 8U;
            register = ctx.R4;
            Memory.Write32(frame, register);
            register = ctx.R14;
            Memory.Write32(frame + 4U, register);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stackPointer - 8U;
            operand = ctx.R0;
            addend = 0U;
            sum = operand + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R4 = sum;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34403252U, true);
            ctx.R14 = 34314229U;
            Recomp.PushActiveCall(34314228U);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314228U)) return;
            afterFirstCall:;  // target of Recomp.TakePendingResume(34314228U)
            // R0 is set from R4 again rather than kept from FUN_020CF3B4, so FUN_0205799C receives
            // the value held in R4.
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314208U, 3, true);
            operand = ctx.R4;
            addend = 0U;
            sum = operand + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(33913244U, true);
            ctx.R14 = 34314235U;
            Recomp.PushActiveCall(34314234U);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314234U)) return;
            afterSecondCall:;  // target of Recomp.TakePendingResume(34314234U)
            // The result is R4 copied into R0 with N and Z set from it; C and V are false, as with
            // every add of 0 here.
            Scheduler.Cycles = (Scheduler.Cycles + 1L) + CPUTiming.FetchCycles(34314208U, 2, true);
            operand = ctx.R4;
            addend = 0U;
            sum = operand + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            restoredStack = ctx.R13;
            frameBase = restoredStack;
            ctx.R4 = Memory.Read32(frameBase);
            target = Memory.Read32(frameBase + 4U);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frameBase, 2, false);
            ctx.R13 = restoredStack + 8U;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(target, (target & 1U) != 0U);
            if ((target & 4294967294U) != returnAddress) {
                // Targets from 34314222 through 34314237 (16 values) throw JumpError; any other
                // target that is not the return address goes to IndirectJump and TailJump.
                if ((target & 4294967294U) - 34314222U < 16U) throw Recomp.JumpError(nameof(FUN_020B97EC), 34314236U, target);
                linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((target & 1U) << 5), 255);
        }

        /// <summary>
        /// Saves R3, R4, R5 and R14 and keeps the incoming R0 in R4. For each of two halfword flags
        /// it calls FUN_020D0930 with R0 = R4 and R1 = 22 or 23, then FUN_020D0354 with R1 = 1 if
        /// the flag is nonzero and 0 otherwise.
        /// </summary>
        public static void FUN_020B9800(RecompContext ctx) {
            Recomp.NoteEntry(34314240U);
            uint returnAddress;
            uint stackPointer;
            uint frame;
            uint flag;
            uint operand;
            uint addend;
            uint sum;
            uint immediate;
            uint frameBase;
            uint target;
            uint linkRegister;

            returnAddress = ctx.R14 & 4294967294U;
            if (Recomp.HasPendingResume)
            {
                // Six resume labels: two are the targets of the flag branches and four follow the
                // calls, and every one of them skips the prologue.
                if (Recomp.TakePendingResume(34314256U)) goto afterFirstFlag;
                if (Recomp.TakePendingResume(34314264U)) goto afterFirstCall;
                if (Recomp.TakePendingResume(34314270U)) goto afterSecondCall;
                if (Recomp.TakePendingResume(34314282U)) goto afterSecondFlag;
                if (Recomp.TakePendingResume(34314290U)) goto afterThirdCall;
                if (Recomp.TakePendingResume(34314296U)) goto afterFourthCall;
            }
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314240U, 7, true);
            Recomp.NoteBlock(ctx, 34314240U);
            if (Scheduler.NextEvent <= Scheduler.Cycles) {
                Recomp.HandleEvents(ctx, 34314240U);
            }
            stackPointer = ctx.R13;
            frame = stackPointer - 16U;
            // Four words are pushed in register order, from R3 at SP-16 up to R14 at SP-4, and the
            // epilogue pops them from the same offsets.
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4U, ctx.R4);
            Memory.Write32(frame + 8U, ctx.R5);
            Memory.Write32(frame + 12U, ctx.R14);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = stackPointer - 16U;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(34314300U);
            ctx.R0 = 35256572U;
            // R5 is preset to 1 before the halfword at 35256572 is read, so only the zero case
            // needs a store: a halfword of 0 gives R5 = 0, and any other value keeps 1.
            ctx.R5 = 1U;
            ctx.R0 = Loads.Halfword(ctx.R0);
            flag = ctx.R0;
            ctx.Z = flag == 0;
            // A zero flag takes the fall-through path and charges one fetch; a nonzero flag
            // charges a jump to 34314256, the afterFirstFlag label.
            if (ctx.Z) {
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314240U, 1, true);
                ctx.R5 = 0U;
            }
            else {
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34314256U, true);
            }
            afterFirstFlag:;  // target of Recomp.TakePendingResume(34314256U)
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314240U, 4, true);
            operand = ctx.R4;
            addend = 0U;
            sum = operand + addend;
            // Only C and V come from the copy of R4, and both are false. N and Z are then taken
            // from the immediate 22, so all four flags end false.
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            immediate = 22U;
            ctx.N = (int)immediate < 0;
            ctx.Z = immediate == 0;
            ctx.R1 = immediate;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34408752U, true);
            ctx.R14 = 34314265U;
            Recomp.PushActiveCall(34314264U);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314264U)) return;
            afterFirstCall:;  // target of Recomp.TakePendingResume(34314264U)
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314240U, 3, true);
            // R0 is not reloaded here, so FUN_020D0354 receives whatever FUN_020D0930 left in R0,
            // with R1 = R5.
            operand = ctx.R5;
            addend = 0U;
            sum = operand + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34407252U, true);
            ctx.R14 = 34314271U;
            Recomp.PushActiveCall(34314270U);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314270U)) return;
            afterSecondCall:;  // target of Recomp.TakePendingResume(34314270U)
            // Fetch cost is summed for two addresses, 34314240 with count 1 and 34314272 with
            // count 4.
            Scheduler.Cycles = Scheduler.Cycles + (CPUTiming.FetchCycles(34314240U, 1, true) + CPUTiming.FetchCycles(34314272U, 4, true));
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.ReadWordCycles(34314304U);
            ctx.R0 = 35256580U;
            ctx.R5 = 1U;
            // This is the same 0-or-1 pattern for the halfword at 35256580: a zero halfword gives
            // R5 = 0.
            ctx.R0 = Loads.Halfword(ctx.R0);
            flag = ctx.R0;
            ctx.Z = flag == 0;
            if (ctx.Z) {
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314272U, 1, true);
                ctx.R5 = 0U;
            }
            else {
                Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34314282U, true);
            }
            afterSecondFlag:;  // target of Recomp.TakePendingResume(34314282U)
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314272U, 4, true);
            operand = ctx.R4;
            addend = 0U;
            sum = operand + addend;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R0 = sum;
            // The second pair of calls differs from the first only in R1 = 23 and in the flag read
            // above.
            immediate = 23U;
            ctx.N = (int)immediate < 0;
            ctx.Z = immediate == 0;
            ctx.R1 = immediate;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34408752U, true);
            ctx.R14 = 34314291U;
            Recomp.PushActiveCall(34314290U);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314290U)) return;
            afterThirdCall:;  // target of Recomp.TakePendingResume(34314290U)
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.FetchCycles(34314272U, 3, true);
            operand = ctx.R5;
            addend = 0U;
            sum = operand + addend;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(34407252U, true);
            ctx.R14 = 34314297U;
            Recomp.PushActiveCall(34314296U);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314296U)) return;
            afterFourthCall:;  // target of Recomp.TakePendingResume(34314296U)
            // R0 is not set after the last call, so the caller receives what FUN_020D0354 left in
            // R0. R3, R4 and R5 are reloaded from the words pushed on entry.
            Scheduler.Cycles = (Scheduler.Cycles + 1L) + CPUTiming.FetchCycles(34314272U, 1, true);
            stackPointer = ctx.R13;
            frameBase = stackPointer;
            ctx.R3 = Memory.Read32(frameBase);
            ctx.R4 = Memory.Read32(frameBase + 4U);
            ctx.R5 = Memory.Read32(frameBase + 8U);
            target = Memory.Read32(frameBase + 12U);
            Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frameBase, 4, false);
            ctx.R13 = stackPointer + 16U;
            Scheduler.Cycles = Scheduler.Cycles + CPUTiming.JumpCycles(target, (target & 1U) != 0U);
            if ((target & 4294967294U) != returnAddress) {
                // A popped target equal to either flag-branch label continues inside this method
                // at that label instead of being dispatched. For example, 34314257 masks to
                // 34314256 and goes to afterFirstFlag.
                switch (target & 4294967294U) {
                case 34314256U:
                    goto afterFirstFlag;
                case 34314282U:
                    goto afterSecondFlag;
                }
                // The remaining targets from 34314242 through 34314307 (66 values) throw JumpError
                // with 34314296 as the address argument; all others go to IndirectJump and
                // TailJump.
                if ((target & 4294967294U) - 34314242U < 66U) throw Recomp.JumpError(nameof(FUN_020B9800), 34314296U, target);
                linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((target & 1U) << 5), 255);
        }
    }
}
