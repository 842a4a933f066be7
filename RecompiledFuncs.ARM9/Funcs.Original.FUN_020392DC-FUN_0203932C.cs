/*
 * Two Thumb routines share one pattern. Each saves registers, reserves a 16-byte stack frame and
 * passes its R0 argument to FUN_020A532C. It then stores that call's result at frame offsets 0 and
 * 8 and the argument at offsets 4 and 12, and calls FUN_02032D04 with the frame address.
 * FUN_020392DC range-checks the returned value and passes a 1 or 0 flag to FUN_020A4490, while
 * FUN_0203932C queries the frame with indices 0 and 1 and hands both results to FUN_020617D0.
 * Every call is bracketed by PushActiveCall/PopActiveCall and followed by an unwinding check, and
 * matching TakePendingResume entries let a resumed run re-enter just after any call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R1 passed to FUN_020A4490 is 1 only when FUN_02032D04 yields a signed value in
            /// 12..21 and FUN_020C9E54 returns nonzero for that value minus 12; otherwise it is 0.
            /// Both normal paths set R4, and so the returned R0, to 1.
            /// </summary>
            public static void FUN_020392DC(RecompContext ctx) {
                Recomp.NoteEntry(33788636u);
                // Bit 0 is the Thumb marker, so it is cleared here; the epilogue compares the
                // popped return address against this value, and a match means a plain return to
                // the caller.
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the first call-site address that TakePendingResume
                // accepts picks the label to jump to. This skips the prologue, so no new push or
                // frame is made and later code works on R13 as it stands.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33788646u))
                    {
                        goto label_0203930F;
                    }
                    if (Recomp.TakePendingResume(33788664u))
                    {
                        goto label_02039327;
                    }
                    if (Recomp.TakePendingResume(33788682u))
                    {
                        goto label_0203933A;
                    }
                    if (Recomp.TakePendingResume(33788696u))
                    {
                        goto label_02039348;
                    }
                    if (Recomp.TakePendingResume(33788698u))
                    {
                        goto label_0203934C;
                    }
                    if (Recomp.TakePendingResume(33788706u))
                    {
                        goto label_02039354;
                    }
                    if (Recomp.TakePendingResume(33788708u))
                    {
                        goto label_0203935C;
                    }
                }
                // Charges the prologue's fetch cost, then lets the scheduler run any due events
                // before any register or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(33788608u, 2, true) + CPUTiming.FetchCycles(33788640u, 3, true);
                Recomp.NoteBlock(ctx, 33788636u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33788636u);
                }
                // Stores R4 at SP-8 and the return address at SP-4. SequentialSaving then takes
                // back the cycles saved by the two consecutive stores.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 8;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
                ctx.R13 = stackPointer - 8;
                // Reserves the 16-byte local frame that the four stores below fill; the epilogue
                // adds the same 16 back before it pops.
                ctx.R13 -= 16;
                // Copies the argument into R4 so it survives the call. Flags follow the value for
                // N and Z, and adding zero leaves C and V false.
                uint argSource = ctx.R0;
                uint argImmediate = 0u;
                uint argResult = argSource + argImmediate;
                ctx.N = (int)argResult < 0;
                ctx.Z = argResult == 0;
                ctx.C = argResult < argSource;
                ctx.V = (int)((argSource ^ argResult) & (argImmediate ^ argResult)) < 0;
                ctx.R4 = argResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                // The return address is the resume site plus 1 for the Thumb bit. PushActiveCall
                // records the same site so unwinding can come back to the matching label.
                ctx.R14 = 33788647u;
                Recomp.PushActiveCall(33788646u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and TryResumeAt does not claim this
                // site, the function returns at once, leaving stack and registers as they are.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788646u))
                {
                    return;
                }
label_0203930F:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788640u, 9, true);
                // R0 becomes the frame address and R1 index 0, the arguments for FUN_02032D04.
                ctx.R1 = ctx.R13;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint frameSource = ctx.R1;
                uint frameImmediate = 0u;
                uint frameResult = frameSource + frameImmediate;
                ctx.C = frameResult < frameSource;
                ctx.V = (int)((frameSource ^ frameResult) & (frameImmediate ^ frameResult)) < 0;
                ctx.R0 = frameResult;
                uint indexValue = 0u;
                ctx.N = (int)indexValue < 0;
                ctx.Z = indexValue == 0;
                ctx.R1 = indexValue;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33788665u;
                Recomp.PushActiveCall(33788664u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788664u))
                {
                    return;
                }
label_02039327:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788640u, 3, true);
                ctx.R1 = ctx.R0;
                // Signed lower bound on the FUN_02032D04 result: N != V after subtracting 12 means
                // less than 12. Example: 5 - 12 = -7 sets N with V clear, so control branches to
                // the path that passes 0.
                uint lowerValue = ctx.R1;
                uint lowerBound = 12u;
                uint lowerDiff = lowerValue - lowerBound;
                ctx.N = (int)lowerDiff < 0;
                ctx.C = lowerValue >= lowerBound;
                ctx.V = (int)((lowerValue ^ lowerBound) & (lowerValue ^ lowerDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33788698u, true);
                    goto label_0203934C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33788640u, 1, true) + CPUTiming.FetchCycles(33788672u, 1, true);
                // Greater than 21 means Z clear with N equal to V. Example: 25 - 21 = 4 branches
                // away, while 21 sets Z and falls through, so 21 counts as in range.
                uint upperValue = ctx.R1;
                uint upperBound = 21u;
                uint upperDiff = upperValue - upperBound;
                ctx.N = (int)upperDiff < 0;
                ctx.Z = upperDiff == 0;
                ctx.C = upperValue >= upperBound;
                ctx.V = (int)((upperValue ^ upperBound) & (upperValue ^ upperDiff)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33788698u, true);
                    goto label_0203934C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33788672u, 4, true);
                // Passes 21 in R0 and the value rebased to 0..9 in R1. For an input of 15, R1
                // becomes 3.
                ctx.R0 = 21u;
                uint offsetValue = ctx.R1;
                uint offsetBase = 12u;
                uint offsetResult = offsetValue - offsetBase;
                ctx.N = (int)offsetResult < 0;
                ctx.Z = offsetResult == 0;
                ctx.C = offsetValue >= offsetBase;
                ctx.V = (int)((offsetValue ^ offsetBase) & (offsetValue ^ offsetResult)) < 0;
                ctx.R1 = offsetResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381396u, true);
                ctx.R14 = 33788683u;
                Recomp.PushActiveCall(33788682u);
                Funcs.FUN_020C9E54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788682u))
                {
                    return;
                }
label_0203933A:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788672u, 2, true);
                // Compares with zero; a zero result from FUN_020C9E54 takes the same path as an
                // out-of-range value.
                uint testValue = ctx.R0;
                uint testImmediate = 0u;
                uint testResult = testValue - testImmediate;
                ctx.Z = testResult == 0;
                ctx.C = testValue >= testImmediate;
                ctx.V = (int)((testValue ^ testImmediate) & (testValue ^ testResult)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33788698u, true);
                    goto label_0203934C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33788672u, 5, true);
                // Reloads the original argument from frame offset 4, because earlier calls
                // overwrote R0 and R1, and passes 1. R4 = 1 becomes the return value.
                ctx.R0 = Word(ctx.R13 + 4);
                ctx.R1 = 1u;
                uint successValue = 1u;
                ctx.N = (int)successValue < 0;
                ctx.Z = successValue == 0;
                ctx.R4 = successValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 33788697u;
                Recomp.PushActiveCall(33788696u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788696u))
                {
                    return;
                }
label_02039348:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788672u, 1, true);
                // Skips the path that passes 0 and goes straight to the epilogue.
                Scheduler.Cycles += CPUTiming.JumpCycles(33788708u, true);
                goto label_0203935C;
// This path is shared by the range and zero failures. It reloads the argument the same way with R1
// = 0, and label_02039354 then sets R4 to 1, so R0 on return matches the success path.
label_0203934C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788672u, 3, true) + CPUTiming.FetchCycles(33788704u, 1, true);
                ctx.R0 = Word(ctx.R13 + 4);
                uint clearValue = 0u;
                ctx.N = (int)clearValue < 0;
                ctx.Z = clearValue == 0;
                ctx.R1 = clearValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
                ctx.R14 = 33788707u;
                Recomp.PushActiveCall(33788706u);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788706u))
                {
                    return;
                }
label_02039354:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788704u, 1, true);
                ctx.R4 = 1u;
label_0203935C:
                uint returnTarget;
                uint jumpTarget;
                // The epilogue moves R4 into R0, frees the frame, pops R4 and the return address
                // and advances SP by 8. A popped address equal to the caller's goes to label_exit.
                // 33788698 and 33788708 are the addresses the resume table maps to label_0203934C
                // and label_0203935C, and they re-enter those labels instead.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33788704u, 3, true);
                    uint resultSource = ctx.R4;
                    uint resultImmediate = 0u;
                    uint resultValue = resultSource + resultImmediate;
                    ctx.N = (int)resultValue < 0;
                    ctx.Z = resultValue == 0;
                    ctx.C = resultValue < resultSource;
                    ctx.V = (int)((resultSource ^ resultValue) & (resultImmediate ^ resultValue)) < 0;
                    ctx.R0 = resultValue;
                    ctx.R13 += 16;
                    uint r = ctx.R13;
                    uint popBase = r;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
                    returnTarget = NTRModern.ARM9.Memory.Read32(popBase + 4);
                    // Takes back cycles for the two sequential reads, mirroring the push.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
                    ctx.R13 = r + 8;
                    // The jump cost depends on whether bit 0 of the popped address selects Thumb
                    // state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (int)(returnTarget & 1) != 0);
                    if ((returnTarget & 0xFFFFFFFEu) == callerReturn)
                    {
                        goto label_exit;
                    }
                    jumpTarget = returnTarget & 0xFFFFFFFEu;
                    if (jumpTarget == 33788698)
                    {
                        goto label_0203934C;
                    }
                }
                while (jumpTarget == 33788708);
                // Unsigned range test: any other target from 33788638 up to 33788713 lies inside
                // this function with no label to resume at, so it raises JumpError. Below 33788638
                // the subtraction wraps to a large value and does not match.
                if ((returnTarget & 0xFFFFFFFEu) - 33788638 < 76)
                {
                    throw Recomp.JumpError("FUN_020392DC", 33788712u, returnTarget);
                }
                // Any other target leaves through IndirectJump. TailJump then gets the link
                // register as read before that jump, together with the caller's return address.
                uint returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, returnAddr, callerReturn);
// Sets the CPSR T bit (bit 5) from bit 0 of the return address. The mask 0xFFFFFFDF clears only
// that bit.
label_exit:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnTarget & 1) << 5), 255);
            }
            /// <summary>
            /// Returns 0 in R0 after calling FUN_02032D04 for frame indices 0 and 1 and passing
            /// both results to FUN_020617D0, the first in R0 and the second in R1.
            /// </summary>
            public static void FUN_0203932C(RecompContext ctx) {
                Recomp.NoteEntry(33788716u);
                uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
                // Uses the same resume pattern as FUN_020392DC, with one entry for each of the
                // four call sites here.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33788726u))
                    {
                        goto label_0203936E;
                    }
                    if (Recomp.TakePendingResume(33788744u))
                    {
                        goto label_02039388;
                    }
                    if (Recomp.TakePendingResume(33788754u))
                    {
                        goto label_02039398;
                    }
                    if (Recomp.TakePendingResume(33788762u))
                    {
                        goto label_020393A2;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33788704u, 5, true);
                Recomp.NoteBlock(ctx, 33788716u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33788716u);
                }
                // Pushes R3, R4, R5 and LR as one 16-byte block, lowest register at the lowest
                // address and the return address at SP-4.
                uint stackPointer = ctx.R13;
                uint pushBase = stackPointer - 16;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
                NTRModern.ARM9.Memory.Write32(pushBase + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(pushBase + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
                ctx.R13 = stackPointer - 16;
                ctx.R13 -= 16;
                // Keeps the argument in R4 across FUN_020A532C; it later fills frame offsets 4 and
                // 12.
                uint argSource = ctx.R0;
                uint argImmediate = 0u;
                uint argResult = argSource + argImmediate;
                ctx.N = (int)argResult < 0;
                ctx.Z = argResult == 0;
                ctx.C = argResult < argSource;
                ctx.V = (int)((argSource ^ argResult) & (argImmediate ^ argResult)) < 0;
                ctx.R4 = argResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
                ctx.R14 = 33788727u;
                Recomp.PushActiveCall(33788726u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788726u))
                {
                    return;
                }
label_0203936E:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788704u, 5, true) + CPUTiming.FetchCycles(33788736u, 4, true);
                // R5 keeps the frame address so the second FUN_02032D04 call can pass the same
                // frame. The frame contents match FUN_020392DC's.
                ctx.R5 = ctx.R13;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                uint frameSource = ctx.R5;
                uint frameImmediate = 0u;
                uint frameResult = frameSource + frameImmediate;
                ctx.C = frameResult < frameSource;
                ctx.V = (int)((frameSource ^ frameResult) & (frameImmediate ^ frameResult)) < 0;
                ctx.R0 = frameResult;
                uint firstIndex = 0u;
                ctx.N = (int)firstIndex < 0;
                ctx.Z = firstIndex == 0;
                ctx.R1 = firstIndex;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33788745u;
                Recomp.PushActiveCall(33788744u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788744u))
                {
                    return;
                }
label_02039388:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788736u, 5, true);
                // Moves the index-0 result into R4 before the next call. R0 is then reloaded with
                // the frame address and R1 set to index 1.
                ctx.R4 = ctx.R0;
                uint secondFrameSource = ctx.R5;
                uint secondFrameImmediate = 0u;
                uint secondFrameResult = secondFrameSource + secondFrameImmediate;
                ctx.C = secondFrameResult < secondFrameSource;
                ctx.V = (int)((secondFrameSource ^ secondFrameResult) & (secondFrameImmediate ^ secondFrameResult)) < 0;
                ctx.R0 = secondFrameResult;
                uint secondIndex = 1u;
                ctx.N = (int)secondIndex < 0;
                ctx.Z = secondIndex == 0;
                ctx.R1 = secondIndex;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
                ctx.R14 = 33788755u;
                Recomp.PushActiveCall(33788754u);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788754u))
                {
                    return;
                }
label_02039398:
                Scheduler.Cycles += CPUTiming.FetchCycles(33788736u, 4, true);
                // The second result goes to R1 and the first comes back from R4 into R0, as the
                // arguments for FUN_020617D0.
                ctx.R1 = ctx.R0;
                uint firstSource = ctx.R4;
                uint firstImmediate = 0u;
                uint firstResult = firstSource + firstImmediate;
                ctx.N = (int)firstResult < 0;
                ctx.Z = firstResult == 0;
                ctx.C = firstResult < firstSource;
                ctx.V = (int)((firstSource ^ firstResult) & (firstImmediate ^ firstResult)) < 0;
                ctx.R0 = firstResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(33953744u, true);
                ctx.R14 = 33788763u;
                Recomp.PushActiveCall(33788762u);
                Funcs.FUN_020617D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33788762u))
                {
                    return;
                }
label_020393A2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33788736u, 3, true);
                // R0 is cleared as the return value, whatever FUN_020617D0 returned.
                uint resultValue = 0u;
                ctx.N = (int)resultValue < 0;
                ctx.Z = resultValue == 0;
                ctx.R0 = resultValue;
                ctx.R13 += 16;
                uint popPointer = ctx.R13;
                uint popBase = popPointer;
                // Restores R3 to R5 and reads the return address; SP then moves past the 16 saved
                // bytes.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8);
                uint returnTarget = NTRModern.ARM9.Memory.Read32(popBase + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
                ctx.R13 = popPointer + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (int)(returnTarget & 1) != 0);
                // There is no re-entry loop here. An unexpected target from 33788718 to 33788767
                // raises JumpError, and any other goes through IndirectJump and TailJump.
                if ((returnTarget & 0xFFFFFFFEu) != callerReturn)
                {
                    if ((returnTarget & 0xFFFFFFFEu) - 33788718 < 50)
                    {
                        throw Recomp.JumpError("FUN_0203932C", 33788766u, returnTarget);
                    }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, returnAddr, callerReturn);
                }
                // Runs after both the direct return and the TailJump branch, setting the T bit
                // from bit 0 of the popped address as FUN_020392DC's exit does.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnTarget & 1) << 5), 255);
            }
        }
    }
}
