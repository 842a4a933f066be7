/*
 * Runs an emulated routine that saves its argument R0 in R4 and calls FUN_0202F85C twice on it,
 * first with R1=0x0202F8C1, R2=2, R3=2, then with R1=0x0202F7F9, R2=6, R3=3. R0 is left as the
 * second call leaves it. R4 and the return address are pushed onto the emulated stack at R13 and
 * popped at the end. Scheduler.Cycles is charged at each step. A pending resume can enter just
 * after either call, and the epilogue either returns or hands off to IndirectJump and TailJump.
 */
using System.Numerics;
using LibRecomp;
using NTRModern.ARM9;

using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202F954(RecompContext ctx)
        {
            NoteEntry(0x0202F954);
            // Entry return address with bit 0 masked off; the epilogue compares the popped address
            // against it to tell an ordinary return from any other target.
            var savedLR = ctx.R14 & ~1u;
            // A pending resume whose address matches one call's return point jumps to the label
            // after that call, so the prologue and earlier steps are not run again.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202F962))
                    goto L0;
                if (TakePendingResume(0x0202F96E))
                    goto L1;
            }
            //0x0202f954 PUSH {r4, lr}
            Scheduler.Cycles += FetchCycles(0x0202F940u, 6) + FetchCycles(0x0202F960u, 1);
            NoteBlock(ctx, 0x0202F954u);
            // Scheduler events due by NextEvent are serviced before the frame is pushed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202F954u);
            var stack = ctx.R13;
            // Frame layout: R4 at R13-8 and the return address at R13-4, read back in the same
            // order by the epilogue.
            var frame = stack - 8u;
            Write32(frame, ctx.R4);
            Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8;
            Scheduler.Cycles += ReadWordCycles(0x0202F970u);
            ctx.R1 = 0x0202F8C1u;
            ctx.R2 = 2u;
            ctx.R3 = 2u;
            {
                // Adding zero copies R0 into R4 so the argument outlives the call; C and V always
                // end false because sum equals lhs.
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R4 = sum;
            }
            Scheduler.Cycles += JumpCycles(0x0202F85Cu);
            // The return address is stored with bit 0 set, while PushActiveCall and TryResumeAt
            // use the even address 0x0202F962.
            ctx.R14 = 0x0202F963;
            PushActiveCall(0x0202F962u);
            Funcs.FUN_0202F85C(ctx);
            PopActiveCall();
            // If unwinding is in progress and this point is not where it resumes, the method
            // returns at once without popping its frame.
            if (IsUnwinding && !TryResumeAt(0x0202F962u)) return;
            L0:;
            Scheduler.Cycles += FetchCycles(0x0202F960u, 6);
            Scheduler.Cycles += ReadWordCycles(0x0202F974u);
            ctx.R1 = 0x0202F7F9u;
            {
                // R0 is reloaded from R4 because the first call may have replaced it. Only C and V
                // change here; N and Z come from moving 3 into R3.
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R2 = 6u;
            {
                var value = 3u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R3 = value;
            }
            Scheduler.Cycles += JumpCycles(0x0202F85Cu);
            ctx.R14 = 0x0202F96F;
            PushActiveCall(0x0202F96Eu);
            Funcs.FUN_0202F85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202F96Eu)) return;
            L1:;
            Scheduler.Cycles += 1 + FetchCycles(0x0202F960u, 1);
            {
                var top = ctx.R13;
                var popFrame = top;
                ctx.R4 = Read32(popFrame);
                var target = Read32(popFrame + 4);
                Scheduler.Cycles -= SequentialSaving(popFrame, 2, false);
                ctx.R13 = top + 8;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != savedLR)
                {
                    // Unsigned subtraction wraps addresses below 0x0202F956, so one compare tests
                    // 0x0202F956 <= target < 0x0202F978, a point inside this routine, which raises
                    // JumpError.
                    if ((target & ~1u) - 0x0202F956u < 0x22)
                    {
                        throw JumpError("FUN_0202F954", 0x0202F96Eu, target);
                    }
                    var callerLR = ctx.R14;
                    // TailJump gets R14 as it stood before IndirectJump, together with savedLR.
                    IndirectJump(ctx, target);
                    TailJump(ctx, callerLR, savedLR);
                }
                // Bit 0 of the popped address sets or clears CPSR bit 5, the Thumb state bit; 0xFF
                // is the mask argument to WriteCPSR.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0x000000FF);
            }
        }
    }

}
