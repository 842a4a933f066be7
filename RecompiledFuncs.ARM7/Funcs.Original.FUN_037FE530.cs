/*
 * Saves R3, R4, R5 and R14, keeps the incoming R0 in R5, and wraps an update of two words between
 * calls to Funcs.FUN_037FE584 and Funcs.FUN_037FE598. In this document, Original.FUN_037FE584 sets
 * the CPSR IRQ-disable bit and returns the old bit in R0, and Original.FUN_037FE598 writes such a
 * value back. The R0 left by the first call reaches the second call unchanged. Between the two
 * calls, a new value that is smaller than the stored one bumps a counter, the new value is stored,
 * and the counter is returned in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FE530(RecompContext ctx)
        {
            Recomp.NoteEntry(58713392u);
            uint lr_ret = ctx.R14 & ~1u;
            // Stage 0 runs from the top, stage 1 starts after the first call, and stage 2 starts
            // after the second call. Each TakePendingResume value is the R14 that is set before
            // the matching call.
            int resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58713404u))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(58713440u))
                {
                    resumeStage = 2;
                }
            }
            if (resumeStage == 0)
            {
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 58713392u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 58713392u);
                }
                // Pushes 16 bytes, with R3 at the lowest address. The epilogue reads the registers
                // back in the same order.
                uint sp_0 = ctx.R13;
                uint storeSaveAddr_0 = sp_0 - 16u;
                Memory.Write32(storeSaveAddr_0, ctx.R3);
                Memory.Write32(storeSaveAddr_0 + 4u, ctx.R4);
                Memory.Write32(storeSaveAddr_0 + 8u, ctx.R5);
                Memory.Write32(storeSaveAddr_0 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeSaveAddr_0, 4);
                ctx.R13 = sp_0 - 16u;
                // R5 keeps the caller's R0, because the call replaces R0 with its result.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58713404u;
                Recomp.PushActiveCall(58713404u);
                Funcs.FUN_037FE584(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the routine continues only on a matching TryResumeAt. Otherwise
                // it returns at once, skipping the update and the register restore.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58713404u))
                {
                    return;
                }
            }
            if (resumeStage <= 1)
            {
                Scheduler.Cycles += 24L;
                // R4 keeps a copy of the pointer for use after the second call, which in
                // Original.FUN_037FE598 changes only R0 to R2.
                ctx.R1 = Word(58713452u);
                ctx.R4 = Word(58713452u);
                ctx.R2 = Word(ctx.R1 + 4u);
                // Signed compare of R5 with the word at +4, where N != V means R5 is smaller. For
                // a stored 10, R5 = 3 gives -7 with N=1 and V=0, so the counter path runs. R5 = 12
                // skips it, and R5 = 0xFFFFFFFF counts as -1 and runs it.
                uint x_13 = ctx.R5;
                uint y_13 = ctx.R2;
                uint result_13 = x_13 - y_13;
                ctx.N = unchecked((int)result_13) < 0;
                ctx.Z = result_13 == 0u;
                ctx.C = x_13 >= y_13;
                ctx.V = unchecked((int)((x_13 ^ y_13) & (x_13 ^ result_13))) < 0;
                // The three N != V blocks together add 1 to the word at +8, so 5 becomes 6.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R2 = Word(ctx.R1 + 8u);
                }
                if (ctx.N != ctx.V)
                {
                    ctx.R2 = ctx.R2 + 1u;
                }
                if (ctx.N != ctx.V)
                {
                    Memory.Write32(ctx.R1 + 8u, ctx.R2);
                }
                // The new value is stored at +4 whether or not the counter moved.
                Memory.Write32(ctx.R4 + 4u, ctx.R5);
                Scheduler.Cycles += 4L;
                ctx.R14 = 58713440u;
                Recomp.PushActiveCall(58713440u);
                Funcs.FUN_037FE598(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58713440u))
                {
                    return;
                }
            }
            Scheduler.Cycles += 10L;
            ctx.R0 = Word(ctx.R4 + 8u);
            uint sp_1 = ctx.R13;
            uint loadSaveAddr_1 = sp_1;
            ctx.R3 = Memory.Read32(loadSaveAddr_1);
            ctx.R4 = Memory.Read32(loadSaveAddr_1 + 4u);
            ctx.R5 = Memory.Read32(loadSaveAddr_1 + 8u);
            ctx.R14 = Memory.Read32(loadSaveAddr_1 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadSaveAddr_1, 4);
            ctx.R13 = sp_1 + 16u;
            // A return target from 58713394 to 58713451 inclusive raises JumpError. Because the
            // subtraction is unsigned, lower targets wrap around and escape the check.
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713394u <= 57u)
                {
                    throw Recomp.JumpError("FUN_037FE530", 58713448u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
