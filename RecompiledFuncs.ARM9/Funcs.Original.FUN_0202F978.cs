/*
 * Runs an emulated routine that saves R0 in R4 and calls FUN_0202F85C twice with it. The first
 * call uses R1=0x0202F8C1, R2=2, R3=2, the second R1=0x0202F86D, R2=6, R3=1, and R0 is returned as
 * the second call leaves it. R4 and the return address live in an 8-byte frame on the emulated
 * stack for the whole body. Each step adds to Scheduler.Cycles. A pending resume may re-enter
 * after either call. The epilogue returns normally only when the popped address matches the one
 * received on entry.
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
        public static void FUN_0202F978(RecompContext ctx)
        {
            NoteEntry(0x0202F978);
            // Compared later with the popped return address; bit 0 is dropped so the Thumb marker
            // does not affect the match.
            var savedLR = ctx.R14 & ~1u;
            // Resume entry: a recorded return point skips straight to the label after the matching
            // call, bypassing the push.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202F986))
                    goto L0;
                if (TakePendingResume(0x0202F992))
                    goto L1;
            }
            //0x0202f978 PUSH {r4, lr}
            Scheduler.Cycles += FetchCycles(0x0202F960u, 4) + FetchCycles(0x0202F980u, 3);
            NoteBlock(ctx, 0x0202F978u);
            // HandleEvents runs when the accumulated cycles reach the next scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202F978u);
            var stack = ctx.R13;
            var frame = stack - 8u;
            Write32(frame, ctx.R4);
            Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8;
            Scheduler.Cycles += ReadWordCycles(0x0202F994u);
            ctx.R1 = 0x0202F8C1u;
            ctx.R2 = 2u;
            ctx.R3 = 2u;
            {
                // Copies the argument into R4, which the calls are expected to preserve; adding
                // zero leaves C and V false in every case.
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
            // Odd return address (bit 0 set) while the active-call and resume bookkeeping use the
            // even form 0x0202F986.
            ctx.R14 = 0x0202F987;
            PushActiveCall(0x0202F986u);
            Funcs.FUN_0202F85C(ctx);
            PopActiveCall();
            // During unwinding this frame returns unless TryResumeAt selects the point just after
            // this call.
            if (IsUnwinding && !TryResumeAt(0x0202F986u)) return;
            L0:;
            Scheduler.Cycles += FetchCycles(0x0202F980u, 6);
            Scheduler.Cycles += ReadWordCycles(0x0202F998u);
            ctx.R1 = 0x0202F86Du;
            {
                // R0 gets the argument back from R4 for the second call; N and Z are set by the
                // move of 1 into R3 below.
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
            }
            ctx.R2 = 6u;
            {
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R3 = value;
            }
            Scheduler.Cycles += JumpCycles(0x0202F85Cu);
            ctx.R14 = 0x0202F993;
            PushActiveCall(0x0202F992u);
            Funcs.FUN_0202F85C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202F992u)) return;
            L1:;
            Scheduler.Cycles += 1 + FetchCycles(0x0202F980u, 1);
            {
                var top = ctx.R13;
                var popFrame = top;
                ctx.R4 = Read32(popFrame);
                var target = Read32(popFrame + 4);
                Scheduler.Cycles -= SequentialSaving(popFrame, 2, false);
                ctx.R13 = top + 8;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                // A match with savedLR is an ordinary return; any other address is checked and
                // then followed as a jump.
                if ((target & ~1u) != savedLR)
                {
                    // Wrapping subtraction makes this a single range test: 0x0202F97A + 0x22 =
                    // 0x0202F99C, so targets from 0x0202F97A up to that bound count as inside this
                    // routine and throw.
                    if ((target & ~1u) - 0x0202F97Au < 0x22)
                    {
                        throw JumpError("FUN_0202F978", 0x0202F992u, target);
                    }
                    var callerLR = ctx.R14;
                    // Other targets are taken through IndirectJump, then TailJump receives the
                    // pre-jump R14 and savedLR.
                    IndirectJump(ctx, target);
                    TailJump(ctx, callerLR, savedLR);
                }
                // Bit 0 of the return address decides CPSR bit 5.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0x000000FF);
            }
        }
    }

}
