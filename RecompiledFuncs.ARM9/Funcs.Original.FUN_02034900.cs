/*
 * Emulates a guest routine that saves r3 and lr and calls FUN_0205C15C with r0, r1 and r2 zeroed.
 * It then makes an indirect call through a pointer chain rooted at 0x02121CF4 and returns by
 * popping the saved lr into pc. Each call site has a resume stage, so a pending resume at either
 * return address skips the blocks already run. When a callee unwinds, the method returns early
 * unless execution can resume right after that call.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_02034900 @ 02034900
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_02034900(RecompContext ctx) // 02034900
        {
            NoteEntry(0x02034900);
            uint returnAddress = ctx.R14 & ~1u;
            // Stage 0 runs from the start, stage 1 resumes after the first call (0x0203490c), and
            // stage 2 resumes after the indirect call (0x0203491a); each later stage skips the
            // earlier blocks.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203490cu))
                    resumeStage = 1;
                else if (TakePendingResume(0x0203491au))
                    resumeStage = 2;
            }
            if (resumeStage == 0)
            {
                Scheduler.Cycles += FetchCycles(0x02034900u, 6, true);
                NoteBlock(ctx, 0x02034900);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02034900);
                // push {r3,lr}
                uint stackTop = ctx.R13;
                uint frame = stackTop - 8;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8;
                ctx.R0 = 0;
                ctx.R1 = 0;
                ctx.R2 = 0u;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += JumpCycles(0x0205c15cu, true);
                // The return address 0x0203490c carries bit 0 set, so the callee returns in Thumb
                // state.
                ctx.R14 = 0x0203490d;
                PushActiveCall(0x0203490c);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0203490c))
                    return;
            }
            if (resumeStage <= 1)
            {
                Scheduler.Cycles += FetchCycles(0x02034900u, 7, true);
                Scheduler.Cycles += ReadWordCycles(0x0203491cu);
                ctx.R0 = 0x02121CF4u;
                ctx.R1 = 0u;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                // The chain reads r0 = word at base+36, then the word at r0+20; r2 = that object's
                // first word, and the callee is the word 12 bytes into it, called with the object
                // still in r0 and r1 zero.
                ctx.R0 = Word(ctx.R0 + 36u);
                ctx.R0 = Word(ctx.R0 + 20u);
                ctx.R2 = Word(ctx.R0);
                ctx.R2 = Word(ctx.R2 + 12u);
                uint callee = ctx.R2;
                ctx.R14 = 0x0203491b;
                Scheduler.Cycles += JumpCycles(callee, (callee & 1u) != 0);
                LookupFunc(callee)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0203491a))
                    return;
            }
            // pop {r3,pc}
            uint target;
            while (true)
            {
                Scheduler.Cycles += 1L + FetchCycles(0x02034900u, 1, true);
                uint popBase = ctx.R13;
                ctx.R3 = Memory.Read32(popBase);
                target = Memory.Read32(popBase + 4);
                Scheduler.Cycles -= SequentialSaving(popBase, 2, false);
                ctx.R13 = popBase + 8;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != returnAddress)
                {
                    // A popped address equal to the post-call resume point lands back on this same
                    // pop, so the loop repeats the pop instead of dispatching.
                    if ((target & ~1u) == 0x0203491au)
                        continue;
                    // Any other target from 0x02034902 to 0x0203491F has no entry point in this
                    // method, so it raises a jump error.
                    if ((target & ~1u) - 0x02034902u < 30u)
                        throw JumpError("FUN_02034900", 0x0203491au, target);
                    uint callerLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, callerLr, returnAddress);
                }
                break;
            }
            // Bit 0 of the popped target sets the CPSR T flag, so the caller continues in Thumb or
            // ARM state to match.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1u) << 5, 255);
        }
    }
}
