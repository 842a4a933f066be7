/*
 * Runs the Thumb routine at 0x2037910 against the emulated ARM9 register context and charges each
 * block's cycles to the Scheduler. It saves r3–r7 and lr, then reserves a 16-byte local area that
 * holds two copies of a pair of words: the result of FUN_020A532C at sp+0 and sp+8, and the
 * incoming r0 at sp+4 and sp+0xc. It calls FUN_02032D04 four times with r0 = sp and r1 = 0, 1, 2
 * and 3, then passes the four results in r0–r3 to FUN_02037968. If that call returns nonzero,
 * FUN_02036FB0 gets the result plus 0x44 and r1 = 0. The routine returns 0 in r0 on every path,
 * and the label after each call lets a pending resume re-enter the body at that point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02037910(RecompContext ctx)
        {
            // The return address is kept without its Thumb bit so the epilogue can compare it with
            // the popped PC; any other popped value is handled as a jump.
            var savedReturn = ctx.R14 & ~(uint)1;
            Recomp.NoteEntry(0x2037910);
            // When a resume is pending, control goes straight to the label after the matching call
            // and skips the prologue. Each address here is the instruction after a bl, the same
            // value given to PushActiveCall and TryResumeAt.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203791a)) goto L_0x203791a;
                if (Recomp.TakePendingResume(0x203792c)) goto L_0x203792c;
                if (Recomp.TakePendingResume(0x2037936)) goto L_0x2037936;
                if (Recomp.TakePendingResume(0x2037940)) goto L_0x2037940;
                if (Recomp.TakePendingResume(0x203794a)) goto L_0x203794a;
                if (Recomp.TakePendingResume(0x2037956)) goto L_0x2037956;
                if (Recomp.TakePendingResume(0x2037962)) goto L_0x2037962;
            }
            // This block's fetch cost is added before the event check, so HandleEvents sees the
            // cycle count with this block included.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037900, 5, true);
            Recomp.NoteBlock(ctx, 0x2037910);
            // Scheduled events run at block entry once the accumulated cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2037910);

            var oldSP = ctx.R13;
            var stackAddr = oldSP - 24;
            // push { r3, r4, r5, r6, r7, lr }
            Memory.Write32(stackAddr + 0, ctx.R3);
            Memory.Write32(stackAddr + 4, ctx.R4);
            Memory.Write32(stackAddr + 8, ctx.R5);
            Memory.Write32(stackAddr + 12, ctx.R6);
            Memory.Write32(stackAddr + 16, ctx.R7);
            Memory.Write32(stackAddr + 20, ctx.R14);
            // The cost of the six sequential stores is reduced by the amount SequentialSaving
            // reports.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 6, true);

            // SP drops by 24 for the six saved words and by 16 more for the local area at
            // sp+0..sp+0xc. The epilogue undoes these steps in reverse order.
            ctx.R13 = oldSP - 24;
            ctx.R13 -= 16;
            // add r4, r0, #0x0
            var firstSrc = ctx.R0;
            // Adding zero copies r0 into r4 and sets the flags. C and V always come out false. For
            // example, r0 = 0x80000000 gives N true and Z false.
            var firstSum = firstSrc + 0x0u;
            ctx.N = (int)firstSum < 0;
            ctx.Z = firstSum == 0;
            ctx.C = firstSum < firstSrc;
            ctx.V = (int)((firstSrc ^ firstSum) & (0x0u ^ firstSum)) < 0;
            ctx.R4 = firstSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a532c, true);
            // bl FUN_020a532c
            ctx.R14 = 0x203791b;
            // Each call is bracketed with its return-site address, so an unwind can find the frame
            // and the point where it resumes.
            Recomp.PushActiveCall(0x203791a);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not the resume target, the method
            // returns at once and skips its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203791a)) return;
            L_0x203791a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037900, 3, true) + CPUTiming.FetchCycles(0x2037920, 6, true);
            // str r0, [r13, #0x8]
            Memory.Write32(ctx.R13 + (0x8), ctx.R0);
            // str r0, [r13, #0x0]
            Memory.Write32(ctx.R13 + (0x0), ctx.R0);
            // mov r0, r13
            ctx.R0 = ctx.R13;
            // mov r1, #0x0
            ctx.R1 = 0x0;
            // str r4, [r13, #0xc]
            Memory.Write32(ctx.R13 + (0xc), ctx.R4);
            // str r4, [r13, #0x4]
            Memory.Write32(ctx.R13 + (0x4), ctx.R4);
            // movs r7, #0x0
            ctx.R7 = 0x0;
            // movs r7, #0 sets N false and Z true and leaves C and V unchanged. r7 stays 0 until
            // it is passed to FUN_02036FB0.
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x203792d;
            Recomp.PushActiveCall(0x203792c);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203792c)) return;
            L_0x203792c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037920, 5, true);
            // add r5, r0, #0x0
            var r5Src = ctx.R0;
            // The result of the index-0 call goes to r5. Only C and V are written here because the
            // next movs overwrites N and Z.
            var r5Sum = r5Src + 0x0u;
            ctx.C = r5Sum < r5Src;
            ctx.V = (int)((r5Src ^ r5Sum) & (0x0u ^ r5Sum)) < 0;
            ctx.R5 = r5Sum;
            // mov r0, r13
            ctx.R0 = ctx.R13;
            // movs r1, #0x1
            ctx.R1 = 0x1;
            ctx.N = false;
            // Any movs of a nonzero immediate below 0x80 leaves N and Z false.
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x2037937;
            Recomp.PushActiveCall(0x2037936);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037936)) return;
            L_0x2037936:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037920, 5, true);
            // add r4, r0, #0x0
            var r4Src = ctx.R0;
            // The result of the index-1 call goes to r4.
            var r4Sum = r4Src + 0x0u;
            ctx.C = r4Sum < r4Src;
            ctx.V = (int)((r4Src ^ r4Sum) & (0x0u ^ r4Sum)) < 0;
            ctx.R4 = r4Sum;
            // mov r0, r13
            ctx.R0 = ctx.R13;
            // movs r1, #0x2
            ctx.R1 = 0x2;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x2037941;
            Recomp.PushActiveCall(0x2037940);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037940)) return;
            L_0x2037940:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037940, 5, true);
            // add r6, r0, #0x0
            var r6Src = ctx.R0;
            // The result of the index-2 call goes to r6.
            var r6Sum = r6Src + 0x0u;
            ctx.C = r6Sum < r6Src;
            ctx.V = (int)((r6Src ^ r6Sum) & (0x0u ^ r6Sum)) < 0;
            ctx.R6 = r6Sum;
            // mov r0, r13
            ctx.R0 = ctx.R13;
            // movs r1, #0x3
            ctx.R1 = 0x3;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032d04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x203794b;
            Recomp.PushActiveCall(0x203794a);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203794a)) return;
            L_0x203794a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037940, 6, true);
            // mov r3, r0
            ctx.R3 = ctx.R0;
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r4
            ctx.R1 = ctx.R4;
            // add r2, r6, #0x0
            var r2Src = ctx.R6;
            // The index-3 result has already moved to r3, so FUN_02037968 receives the four
            // results in call order in r0, r1, r2 and r3.
            var r2Sum = r2Src + 0x0u;
            ctx.N = (int)r2Sum < 0;
            ctx.Z = r2Sum == 0;
            ctx.C = r2Sum < r2Src;
            ctx.V = (int)((r2Src ^ r2Sum) & (0x0u ^ r2Sum)) < 0;
            ctx.R2 = r2Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2037968, true);
            // bl FUN_02037968
            ctx.R14 = 0x2037957;
            Recomp.PushActiveCall(0x2037956);
            Funcs.FUN_02037968(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037956)) return;
            L_0x2037956:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037940, 2, true);
            // cmp r0, #0x0
            var cmpLhs = ctx.R0;
            var cmpDiff = cmpLhs - 0x0u;
            ctx.Z = cmpDiff == 0;
            // Comparing with zero always sets C, because every unsigned value is at least 0, and V
            // always ends up false. Only Z chooses the path: a zero result skips FUN_02036FB0.
            ctx.C = cmpLhs >= 0x0u;
            ctx.V = (int)((cmpLhs ^ 0x0u) & (cmpLhs ^ cmpDiff)) < 0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2037962, true);
            else
            {
                // This path runs only for a nonzero result from FUN_02037968.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2037940, 3, true) + CPUTiming.FetchCycles(0x2037960, 1, true);
                // add r0, #0x44
                ctx.R0 = ctx.R0 + 0x44;
                // add r1, r7, #0x0
                var r1Src = ctx.R7;
                // r1 takes r7, which is still 0. r0 was just set to the result plus 0x44; for
                // example, 0x02100000 becomes 0x02100044.
                var r1Sum = r1Src + 0x0u;
                ctx.N = (int)r1Sum < 0;
                ctx.Z = r1Sum == 0;
                ctx.C = r1Sum < r1Src;
                ctx.V = (int)((r1Src ^ r1Sum) & (0x0u ^ r1Sum)) < 0;
                ctx.R1 = r1Sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2036fb0, true);
                // bl FUN_02036fb0
                ctx.R14 = 0x2037963;
                Recomp.PushActiveCall(0x2037962);
                Funcs.FUN_02036FB0(ctx);
                Recomp.PopActiveCall();
                // This label sits after the call, so both the skip path and the call path continue
                // at the shared tail.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037962)) return;
            }
            L_0x2037962:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2037960, 3, true);
            // movs r0, #0x0
            ctx.R0 = 0x0;
            ctx.N = false;
            ctx.Z = true;
            // add r13, r13, #0x10
            ctx.R13 = ctx.R13 + 0x10;
            var restoreSP = ctx.R13;
            var popAddr = restoreSP + (0x0);
            ctx.R3 = Memory.Read32(popAddr + (0x0));
            ctx.R4 = Memory.Read32(popAddr + (0x4));
            ctx.R5 = Memory.Read32(popAddr + (0x8));
            ctx.R6 = Memory.Read32(popAddr + (0xc));
            ctx.R7 = Memory.Read32(popAddr + (0x10));
            // The saved lr is read back as the return target, and its low bit selects Thumb or ARM
            // state.
            var popPC = Memory.Read32(popAddr + (0x14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
            ctx.R13 = restoreSP + 0x18;
            // pop { r3, r4, r5, r6, r7, pc }; Follows Call, Epilogue
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1) != 0);
            // A popped PC equal to the entry lr is a normal return. Otherwise, a target of
            // 0x2037962 re-enters the tail, any other address inside the body throws, and an
            // outside address is dispatched through IndirectJump and then TailJump.
            if ((popPC & ~(uint)1) != savedReturn)
            {
                if ((popPC & ~(uint)1) == 0x2037962) goto L_0x2037962;
                if ((popPC & ~(uint)1) is >= 0x2037912 and <= 0x2037967) throw Recomp.JumpError("FUN_02037910", 0x2037966, popPC);
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, popPC);
                Recomp.TailJump(ctx, returnAddr, savedReturn);
            }
            // Bit 5 of CPSR, the Thumb flag, is replaced by bit 0 of the popped PC.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((popPC & 1) << 5), 0xFF);
        }
    }
}
