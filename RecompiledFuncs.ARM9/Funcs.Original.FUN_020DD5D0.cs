/*
 * Runs one guest routine on the ARM9 context. It saves R3–R7 and the link register on the emulated
 * stack, makes twelve calls in a fixed order (one to FUN_02069BD0, six to FUN_0201AA80, four to
 * FUN_0201ABF0, one to FUN_02069C58), then restores the registers and returns through the saved
 * link value. Arguments go in R0–R3, and FUN_0201ABF0 also gets a fifth word stored at the stack
 * top. Every step charges its fetch, literal-load and jump costs to Scheduler.Cycles. Labels L0 to
 * L11 follow the calls and serve as resume points for pending resumes and unwinding.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DD5D0(RecompContext ctx)
        {
            Recomp.NoteEntry(34461136u);
            // The link register's low bit only marks Thumb state, so it is cleared here to get the
            // plain address that the epilogue compares the popped return target against.
            var returnAddress = ctx.R14 & 0xfffffffe;
            // A pending resume is matched against each call site in turn, and the first match
            // jumps to the label just after that call. The prologue push and cycle charges are
            // skipped, so the stack frame is assumed to already be in place. If nothing matches,
            // execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34461146u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34461156u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34461174u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34461184u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34461204u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34461214u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34461228u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34461238u))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34461252u))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34461262u))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34461270u))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34461280u))
                {
                    goto L11;
                }
            }
            // Cycles are charged per straight-line block. Events are checked only once here, at
            // entry, not after each call.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461120u, 5, true);
            Recomp.NoteBlock(ctx, 34461136u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34461136u);
            }
            var stack_ptr = ctx.R13;
            // Six words of 4 bytes give the 24-byte frame: R3–R7 at offsets 0–16 and the link
            // register at 20, the slot the epilogue reads as its jump target.
            var stack_insert = stack_ptr - 24;
            Write32(stack_insert, ctx.R3);
            Write32(stack_insert + 4, ctx.R4);
            Write32(stack_insert + 8, ctx.R5);
            Write32(stack_insert + 12, ctx.R6);
            Write32(stack_insert + 16, ctx.R7);
            Write32(stack_insert + 20, ctx.R14);
            // The multi-word store is first charged through the fetch count, then SequentialSaving
            // is subtracted for the consecutive accesses.
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(stack_insert, 6, true);
            ctx.R13 = stack_ptr - 24;
            // A literal-pool load is modelled as the word-read cost of the pool address plus a
            // direct assignment of its constant.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461284);
            ctx.R4 = 35242512u;
            // Adding an immediate 0 copies the register and sets flags: N and Z follow the value,
            // and C and V always come out false because the result equals the operand.
            var addOperand0 = ctx.R4;
            var addImmediate0 = 0u;
            var addResult0 = addOperand0 + addImmediate0;
            ctx.N = (int)addResult0 < 0;
            ctx.Z = addResult0 == 0;
            ctx.C = addResult0 < addOperand0;
            ctx.V = (int)((addOperand0 ^ addResult0) & (addImmediate0 ^ addResult0)) < 0;
            ctx.R0 = addResult0;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33987536u, true);
            // The return address is the call site plus 1, so its set low bit tells the callee to
            // return in Thumb state.
            ctx.R14 = 34461147u;
            Recomp.PushActiveCall(34461146u);
            Funcs.FUN_02069BD0(ctx);
            Recomp.PopActiveCall();
            // After a call, an unwinding stack ends this routine unless TryResumeAt accepts this
            // call site, in which case execution continues at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461146u))
            {
                return;
            }
        L0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461120u, 3, true) + (long)CPUTiming.FetchCycles(34461152u, 2, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461288);
            // FUN_0201AA80 is called here with R0 = R4 and two constants in R1 and R2; the later
            // calls to it use the same register layout.
            ctx.R1 = 33987505u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461292);
            ctx.R2 = 35242416u;
            var addOperand1 = ctx.R4;
            var addImmediate1 = 0u;
            var addResult1 = addOperand1 + addImmediate1;
            ctx.N = (int)addResult1 < 0;
            ctx.Z = addResult1 == 0;
            ctx.C = addResult1 < addOperand1;
            ctx.V = (int)((addOperand1 ^ addResult1) & (addImmediate1 ^ addResult1)) < 0;
            ctx.R0 = addResult1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461157u;
            Recomp.PushActiveCall(34461156u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461156u))
            {
                return;
            }
        L1:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461152u, 9, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461296);
            // R7 and R5 are loaded once here and reused at L5. This relies on them being kept
            // across calls, as the standard ARM calling convention requires of R4–R7.
            ctx.R7 = 33733053u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461300);
            ctx.R5 = 33733133u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461304);
            ctx.R0 = 35243404u;
            // FUN_0201ABF0 takes four register arguments: a base constant in R0, 4 in R1, 132 in
            // R2 and R7 in R3. Its fifth argument is written to the word at the stack top.
            ctx.R1 = 4u;
            ctx.R2 = 132u;
            var addOperand2 = ctx.R7;
            var addImmediate2 = 0u;
            var addResult2 = addOperand2 + addImmediate2;
            ctx.N = (int)addResult2 < 0;
            ctx.Z = addResult2 == 0;
            ctx.C = addResult2 < addOperand2;
            ctx.V = (int)((addOperand2 ^ addResult2) & (addImmediate2 ^ addResult2)) < 0;
            ctx.R3 = addResult2;
            // The fifth argument overwrites the saved R3 slot at offset 0, which the epilogue then
            // pops into R3 instead of the entry value.
            Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663984u, true);
            ctx.R14 = 34461175u;
            Recomp.PushActiveCall(34461174u);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461174u))
            {
                return;
            }
        L2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461152u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461308);
            ctx.R1 = 33987557u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461312);
            ctx.R2 = 35242332u;
            // A move of 0 sets only N and Z (here N false, Z true) and leaves C and V from the
            // preceding add, unlike the add-with-0 steps.
            var movResult0 = 0u;
            ctx.N = (int)movResult0 < 0;
            ctx.Z = movResult0 == 0;
            ctx.R0 = movResult0;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461185u;
            Recomp.PushActiveCall(34461184u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461184u))
            {
                return;
            }
        L3:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461184u, 10, true);
            // R4 becomes 132 + 188 = 320. It is used as the R2 argument here and again at L7,
            // since R4 keeps its value across the calls.
            ctx.R4 = 132u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461316);
            ctx.R6 = 33987581u;
            ctx.R4 = ctx.R4 + 188;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461320);
            ctx.R0 = 35244460u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461324);
            ctx.R3 = 34350065u;
            ctx.R1 = 4u;
            var addOperand3 = ctx.R4;
            var addImmediate3 = 0u;
            var addResult3 = addOperand3 + addImmediate3;
            ctx.N = (int)addResult3 < 0;
            ctx.Z = addResult3 == 0;
            ctx.C = addResult3 < addOperand3;
            ctx.V = (int)((addOperand3 ^ addResult3) & (addImmediate3 ^ addResult3)) < 0;
            ctx.R2 = addResult3;
            // This call passes R6 at the stack top, where the R7-based calls pass R5.
            Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663984u, true);
            ctx.R14 = 34461205u;
            Recomp.PushActiveCall(34461204u);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461204u))
            {
                return;
            }
        L4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461184u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461328);
            ctx.R1 = 33987593u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461332);
            ctx.R2 = 35242380u;
            var movResult1 = 0u;
            ctx.N = (int)movResult1 < 0;
            ctx.Z = movResult1 == 0;
            ctx.R0 = movResult1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461215u;
            Recomp.PushActiveCall(34461214u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461214u))
            {
                return;
            }
        L5:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461184u, 1, true) + (long)CPUTiming.FetchCycles(34461216u, 6, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461336);
            ctx.R0 = 35243932u;
            ctx.R1 = 4u;
            ctx.R2 = 132u;
            // This repeats the L1 call pattern with a different R0 constant, reusing R7 for R3 and
            // R5 for the stack argument.
            var addOperand4 = ctx.R7;
            var addImmediate4 = 0u;
            var addResult4 = addOperand4 + addImmediate4;
            ctx.N = (int)addResult4 < 0;
            ctx.Z = addResult4 == 0;
            ctx.C = addResult4 < addOperand4;
            ctx.V = (int)((addOperand4 ^ addResult4) & (addImmediate4 ^ addResult4)) < 0;
            ctx.R3 = addResult4;
            Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663984u, true);
            ctx.R14 = 34461229u;
            Recomp.PushActiveCall(34461228u);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461228u))
            {
                return;
            }
        L6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461216u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461340);
            ctx.R1 = 33987621u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461344);
            ctx.R2 = 35242344u;
            var movResult2 = 0u;
            ctx.N = (int)movResult2 < 0;
            ctx.Z = movResult2 == 0;
            ctx.R0 = movResult2;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461239u;
            Recomp.PushActiveCall(34461238u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461238u))
            {
                return;
            }
        L7:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461216u, 5, true) + (long)CPUTiming.FetchCycles(34461248u, 2, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461348);
            ctx.R0 = 35245740u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461324);
            ctx.R3 = 34350065u;
            // This call matches the L3 call except that R1 is 15 instead of 4; R2 is still 320
            // from R4.
            ctx.R1 = 15u;
            var addOperand5 = ctx.R4;
            var addImmediate5 = 0u;
            var addResult5 = addOperand5 + addImmediate5;
            ctx.N = (int)addResult5 < 0;
            ctx.Z = addResult5 == 0;
            ctx.C = addResult5 < addOperand5;
            ctx.V = (int)((addOperand5 ^ addResult5) & (addImmediate5 ^ addResult5)) < 0;
            ctx.R2 = addResult5;
            Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663984u, true);
            ctx.R14 = 34461253u;
            Recomp.PushActiveCall(34461252u);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461252u))
            {
                return;
            }
        L8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461248u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461352);
            ctx.R1 = 33987645u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461356);
            ctx.R2 = 35242368u;
            var movResult3 = 0u;
            ctx.N = (int)movResult3 < 0;
            ctx.Z = movResult3 == 0;
            ctx.R0 = movResult3;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461263u;
            Recomp.PushActiveCall(34461262u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461262u))
            {
                return;
            }
        L9:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461248u, 4, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461360);
            // R4 is replaced by a new constant here. It serves as R0 both for FUN_02069C58 and for
            // the FUN_0201AA80 call at L10.
            ctx.R4 = 35242888u;
            var addOperand6 = ctx.R4;
            var addImmediate6 = 0u;
            var addResult6 = addOperand6 + addImmediate6;
            ctx.N = (int)addResult6 < 0;
            ctx.Z = addResult6 == 0;
            ctx.C = addResult6 < addOperand6;
            ctx.V = (int)((addOperand6 ^ addResult6) & (addImmediate6 ^ addResult6)) < 0;
            ctx.R0 = addResult6;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33987672u, true);
            ctx.R14 = 34461271u;
            Recomp.PushActiveCall(34461270u);
            Funcs.FUN_02069C58(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461270u))
            {
                return;
            }
        L10:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461248u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461364);
            ctx.R1 = 33987685u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461368);
            ctx.R2 = 35242392u;
            var addOperand7 = ctx.R4;
            var addImmediate7 = 0u;
            var addResult7 = addOperand7 + addImmediate7;
            ctx.N = (int)addResult7 < 0;
            ctx.Z = addResult7 == 0;
            ctx.C = addResult7 < addOperand7;
            ctx.V = (int)((addOperand7 ^ addResult7) & (addImmediate7 ^ addResult7)) < 0;
            ctx.R0 = addResult7;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461281u;
            Recomp.PushActiveCall(34461280u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461280u))
            {
                return;
            }
        // The extra 1 cycle is charged on top of the fetch cost of the final block.
        L11:
            Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34461280u, 1, true);
            var popStackPtr = ctx.R13;
            var popAddress = popStackPtr;
            ctx.R3 = Read32(popAddress);
            ctx.R4 = Read32(popAddress + 4);
            ctx.R5 = Read32(popAddress + 8);
            ctx.R6 = Read32(popAddress + 12);
            ctx.R7 = Read32(popAddress + 16);
            // The word saved from the link register is read back as the return target, not loaded
            // into R14.
            var jumpTarget = Read32(popAddress + 20);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddress, 6, false);
            // Adding 24 releases the whole frame, including the slot that held the stack argument.
            ctx.R13 = popStackPtr + 24;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(jumpTarget, (jumpTarget & (uint)1) != 0);
            // A popped target that differs from the entry return address is handled as an indirect
            // jump instead of a plain return.
            if ((jumpTarget & 0xfffffffe) != returnAddress)
            {
                // The unsigned subtraction makes any target below 34461138 wrap to a large value,
                // so only targets from 34461138 to 34461371 throw a JumpError; all others are
                // dispatched.
                if ((jumpTarget & 0xfffffffe) - 34461138 < 234)
                {
                    throw Recomp.JumpError("FUN_020DD5D0", 34461280u, jumpTarget);
                }
                // R14 is saved before IndirectJump so that TailJump gets the link value as it was
                // before the jump.
                var tailcallTemp = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, tailcallTemp, returnAddress);
            }
            // Bit 5 of CPSR, the ARM Thumb-state flag, is set from bit 0 of the return address. All
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jumpTarget & 1) << 5), 0xFF);
        }
    }
}
