/*
 * Runs one Thumb routine as straight-line C#. It pushes a two-word frame, loads one constant into
 * R4 and makes two calls, passing that value in R0 both times. It then pops the frame and returns.
 * Each instruction run, pool-word read, jump and stack transfer adds its cycle cost to
 * Scheduler.Cycles. Each call is bracketed by PushActiveCall and PopActiveCall, so a suspended run
 * can re-enter at L0 or L1 with the right call site.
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
        /// <summary>
        /// Thumb routine at 0x020DD6BC (34461372). It saves R4 and R14, calls FUN_020339D8 and then
        /// FUN_0201AA80 with the same R4 value in R0, and returns.
        /// </summary>
        public static void FUN_020DD6BC(RecompContext ctx)
        {
            Recomp.NoteEntry(34461372u);
            // Bit 0 is cleared so the popped address can be compared by address alone, which
            // decides between a plain return and an indirect jump.
            var returnAddress = ctx.R14 & 0xfffffffe;
            // A resume skips the prologue and earlier steps, so registers and the stack frame must
            // already be as they were when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34461382u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34461392u))
                {
                    goto L1;
                }
            }
            // Entry fetches are split at the 32-byte boundary 34461376: two before it, three
            // after.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461344u, 2, true) + (long)CPUTiming.FetchCycles(34461376u, 3, true);
            Recomp.NoteBlock(ctx, 34461372u);
            // Pending events are serviced only here, at block entry, and not between the two
            // calls.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34461372u);
            }
            var stack_ptr = ctx.R13;
            // This is a two-word frame: R4 sits at the new stack pointer, with R14 above it.
            var stack_insert = stack_ptr - 8;
            Write32(stack_insert, ctx.R4);
            Write32(stack_insert + 4, ctx.R14);
            // This is matched by the adjustment made for the two reads in the epilogue.
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(stack_insert, 2, true);
            ctx.R13 = stack_ptr - 8;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461396);
            ctx.R4 = 35250728u;
            var addOperand0 = ctx.R4;
            var addImmediate0 = 0u;
            var addResult0 = addOperand0 + addImmediate0;
            // Adding zero sets N and Z from R4 itself; C and V always come out false.
            ctx.N = (int)addResult0 < 0;
            ctx.Z = addResult0 == 0;
            ctx.C = addResult0 < addOperand0;
            ctx.V = (int)((addOperand0 ^ addResult0) & (addImmediate0 ^ addResult0)) < 0;
            ctx.R0 = addResult0;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33765848u, true);
            // The call site plus one, 34461382 + 1 = 34461383, marks a return into Thumb state.
            ctx.R14 = 34461383u;
            // This address must match the ones given to TakePendingResume and TryResumeAt, or a
            // resume will not find L0.
            Recomp.PushActiveCall(34461382u);
            Funcs.FUN_020339D8(ctx);
            Recomp.PopActiveCall();
            // When unwinding with no resume point here, the function returns with the frame still
            // pushed and R13 eight bytes below its entry value.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461382u))
            {
                return;
            }
        L0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(34461376u, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461400);
            // Only the cost of the pool read is charged; the register gets the constant directly.
            ctx.R1 = 33698073u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34461404);
            ctx.R2 = 35250716u;
            // R4 is set before the first call and read again here, so its value must survive
            // FUN_020339D8.
            var addOperand1 = ctx.R4;
            var addImmediate1 = 0u;
            var addResult1 = addOperand1 + addImmediate1;
            ctx.N = (int)addResult1 < 0;
            ctx.Z = addResult1 == 0;
            ctx.C = addResult1 < addOperand1;
            ctx.V = (int)((addOperand1 ^ addResult1) & (addImmediate1 ^ addResult1)) < 0;
            ctx.R0 = addResult1;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33663616u, true);
            ctx.R14 = 34461393u;
            Recomp.PushActiveCall(34461392u);
            Funcs.FUN_0201AA80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34461392u))
            {
                return;
            }
        L1:
            Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34461376u, 1, true);
            var popStackPtr = ctx.R13;
            var popAddress = popStackPtr;
            // R4 gets the caller's value back, and the stacked return address goes to jumpTarget
            // rather than a register.
            ctx.R4 = Read32(popAddress);
            var jumpTarget = Read32(popAddress + 4);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = popStackPtr + 8;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(jumpTarget, (jumpTarget & (uint)1) != 0);
            // A mismatch means the stacked word changed while the calls ran.
            if ((jumpTarget & 0xfffffffe) != returnAddress)
            {
                // Targets from 34461374 to 34461407 (entry+2 through the last pool word at
                // 34461404) are inside this routine and raise JumpError.
                if ((jumpTarget & 0xfffffffe) - 34461374 < 34)
                {
                    throw Recomp.JumpError("FUN_020DD6BC", 34461392u, jumpTarget);
                }
                // R14 is saved before IndirectJump so that TailJump receives the value it had at
                // the pop.
                var tailcallTemp = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, tailcallTemp, returnAddress);
            }
            // The T bit (bit 5) follows bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jumpTarget & 1) << 5), 0xFF);
        }
    }
}
