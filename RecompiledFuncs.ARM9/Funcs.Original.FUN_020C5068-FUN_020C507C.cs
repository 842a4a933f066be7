/*
 * Two emulated ARM routines run against a shared register context and charge cycles to the
 * scheduler as they go. The first saves R4 and the link register on the emulated stack and copies
 * R0 into R4. It then calls two routines, passing that value in R0 to each, and returns R4 in R0
 * after popping the saved words. A pending-resume check lets it re-enter after either call and
 * skip the steps already done. The second routine only sets R0 to 1. Both end by comparing the
 * return target with the entry link register and dispatching elsewhere when they differ.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C5068(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34361448u);
            // Taken before any call overwrites R14, with bit 0 cleared, so the final target can be
            // compared without the Thumb bit.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            int resumePoint = 0;
            // resumePoint chooses the start: 0 runs from the top, 1 resumes after the first call,
            // and 2 resumes after the second call and goes straight to the epilogue.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34361456u))
                {
                    resumePoint = 1;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(34361462u))
                {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361440u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361448u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361448u);
                }
                // R4 goes to SP-8 and R14 to SP-4, then SP drops by 8. For example, SP 0x1000
                // writes 0xFF8 and 0xFFC, which the epilogue reads back.
                uint stackPointer = ctx.R13;
                uint pushAddress = stackPointer - 8u;
                NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                ctx.R13 = stackPointer - 8u;
                uint operand = ctx.R0;
                uint addend = 0u;
                // Adding zero models a flag-setting move, so C and V always end false while N and
                // Z follow the value.
                uint sum = operand + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < operand;
                ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                ctx.R4 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34361320u, true);
                // The link value is the resume address plus one, so bit 0 is set.
                ctx.R14 = 34361457u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34361456u);
                Funcs.FUN_020C4FE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // While unwinding, this frame returns at once unless the resume address matches,
                // leaving the state for outer frames.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34361456u))
                {
                    return;
                }
            }
            // Entry with resumePoint 2 skips this block.
            if (resumePoint <= 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361440u, 3, true);
                uint savedValue = ctx.R4;
                uint addend = 0u;
                uint sum = savedValue + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < savedValue;
                ctx.V = (int)((savedValue ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                ctx.R14 = 34361463u;
                LibRecomp.ARM9.Recomp.PushActiveCall(34361462u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34361462u))
                {
                    return;
                }
            }
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34361440u, 2, true);
            // Whatever R4 holds after both calls becomes the return value in R0.
            uint result = ctx.R4;
            uint resultAddend = 0u;
            uint resultSum = result + resultAddend;
            ctx.N = (int)resultSum < 0;
            ctx.Z = resultSum == 0;
            ctx.C = resultSum < result;
            ctx.V = (int)((result ^ resultSum) & (resultAddend ^ resultSum)) < 0;
            ctx.R0 = resultSum;
            uint oldStackPointer = ctx.R13;
            uint popAddress = oldStackPointer;
            // The pop reads the same two slots the prologue wrote, R4 first, then the return
            // target.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
            uint target = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = oldStackPointer + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // The unsigned subtraction tests both bounds at once because targets below the
                // base wrap to large values. Base+4 gives 4, which throws, and base-2 wraps near
                // 2^32, so it goes to IndirectJump.
                if ((target & 0xFFFFFFFEu) - 34361450u < 16u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C5068", 34361464u, target);
                }
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // The Thumb bit (bit 5, cleared by the mask) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Sets R0 to 1 and returns through R14 unchanged.
        /// </summary>
        public static void FUN_020C507C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34361468u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34361440u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34361468u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34361468u);
            }
            uint value = 1u;
            // Only N and Z are updated, so C and V keep their previous values. For the value 1,
            // both N and Z are false.
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // The same wrapped-compare check as above, over a two-byte window.
                if ((target & 0xFFFFFFFEu) - 34361470u < 2u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C507C", 34361470u, target);
                }
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // Bit 0 comes straight from R14, which is also the jump target here.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
