/*
 * Advances a 32-bit linear congruential state stored at 0x0212151C and returns a 16-bit value
 * taken from its upper half. The new state is the old state times the word at +4 plus the word at
 * +8, and it is written back. With r0 zero, the result is the new state's high halfword; otherwise
 * that halfword is multiplied by r0 and shifted down 16. For r0 up to 0xFFFF this scales the
 * result into 0 to r0−1. Resume stages and the pop loop map the routine's two internal branch
 * labels, so execution can restart at either one.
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
        // FUN_02034920 @ 02034920
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_02034920(RecompContext ctx) // 02034920
        {
            NoteEntry(0x02034920);
            uint returnAddress = ctx.R14 & ~1u;
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02034938u))
                    resumeStage = 1;
                else if (TakePendingResume(0x0203493eu))
                    resumeStage = 2;
            }
            // Stages 0 and 1 pass through the scaling block at 0x02034938; stage 2 starts at
            // 0x0203493e, where r0 already holds the unscaled half.
            bool scaleByInput = resumeStage != 2;
            if (resumeStage == 0)
            {
                Scheduler.Cycles += FetchCycles(0x02034920u, 10, true);
                NoteBlock(ctx, 0x02034920);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02034920);
                // push {r4,lr}
                uint stackTop = ctx.R13;
                uint frame = stackTop - 8;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = stackTop - 8;
                Scheduler.Cycles += ReadWordCycles(0x02034944u);
                ctx.R1 = 0x0212151Cu;
                ctx.R3 = Word(ctx.R1 + 4u);
                ctx.R2 = Word(ctx.R1);
                ctx.R4 = Word(ctx.R1 + 8u);
                // The multiply-add wraps modulo 2^32: state 2, multiplier 3 and increment 5 give
                // 11, which is stored back as the new state.
                ctx.R2 = ctx.R3 * ctx.R2;
                ctx.R2 = ctx.R4 + ctx.R2;
                Memory.Write32(ctx.R1, ctx.R2);
                // cmp r0,#0
                uint operand = ctx.R0;
                uint difference = operand - 0u;
                ctx.Z = difference == 0;
                ctx.V = (int)((operand ^ 0u) & (operand ^ difference)) < 0;
                // A nonzero r0 takes the branch to the scaling label; a zero r0 computes the plain
                // high halfword and jumps past scaling.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x02034938u, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x02034920u, 2, true);
                    ctx.R0 = ctx.R2 >> 16;
                    Scheduler.Cycles += JumpCycles(0x0203493eu, true);
                    scaleByInput = false;
                }
            }
            while (true)
            {
                if (scaleByInput)
                {
                    Scheduler.Cycles += FetchCycles(0x02034920u, 3, true);
                    ctx.R1 = ctx.R2 >> 16;
                    // Example: new state 0x80001234 gives high half 0x8000; with r0 = 10 the
                    // product 0x50000 shifted right by 16 yields 5.
                    ctx.R0 = ctx.R1 * ctx.R0;
                    ctx.R0 = ctx.R0 >> 16;
                }
                Scheduler.Cycles += 1L + FetchCycles(0x02034920u, 1, true) + FetchCycles(0x02034940u, 2, true);
                // Shifting left and then right by 16 keeps only the low halfword; C takes bit 15
                // of the shifted value, and N is always clear because the halfword is below
                // 0x10000.
                ctx.R0 = ctx.R0 << 16;
                uint halfword = ctx.R0 >> 16;
                ctx.N = (int)halfword < 0;
                ctx.Z = halfword == 0;
                ctx.C = (ctx.R0 & 32768u) != 0;
                ctx.R0 = halfword;
                // pop {r4,pc}
                uint popBase = ctx.R13;
                ctx.R4 = Memory.Read32(popBase);
                uint target = Memory.Read32(popBase + 4);
                Scheduler.Cycles -= SequentialSaving(popBase, 2, false);
                ctx.R13 = popBase + 8;
                Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) == returnAddress)
                    break;
                uint localTarget = target & ~1u;
                // A popped target equal to either internal label re-runs the tail from that label
                // instead of leaving the method.
                if (localTarget == 0x02034938u)
                {
                    scaleByInput = true;
                    continue;
                }
                if (localTarget == 0x0203493eu)
                {
                    scaleByInput = false;
                    continue;
                }
                // Other targets from 0x02034922 to 0x02034947 have no entry point here and raise a
                // jump error; any target outside that range becomes an indirect tail jump.
                if ((target & ~1u) - 0x02034922u < 38u)
                    throw JumpError("FUN_02034920", 0x02034942u, target);
                uint callerLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, callerLr, returnAddress);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
