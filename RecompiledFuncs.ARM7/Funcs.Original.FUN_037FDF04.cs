/*
 * Calls FUN_037FDF14 and keeps R0 unchanged across the call. R0 and LR are pushed around the call
 * and popped afterwards, so the caller gets back its own R0 whatever the callee leaves there.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 037fdf04, Exit: 037fdf10
        /// </summary>
        public static void FUN_037FDF04(RecompContext ctx) {
            Recomp.NoteEntry(0x037FDF04);
            uint ctx_r14 = ctx.R14 & 0xFFFFFFFE;

            // Resuming at 0x37FDF0C skips the push and the call, because the frame is already on
            // the stack, and continues straight to the pop.
            uint r13_1; uint ptr_1;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x37FDF0C)) {
            Scheduler.Cycles += 4; Recomp.NoteBlock(ctx, 0x037FDF04); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDF04);
            r13_1 = ctx.R13;
            ptr_1 = r13_1 - 8;
            Memory.Write32((uint)(ptr_1), (uint)(ctx.R0));
            Memory.Write32((uint)(ptr_1 + 4), (uint)(ctx.R14));
            // Only two words are stored, so the sequential saving is worked out for a burst of 2.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 2);
            ctx.R13 = r13_1 - 8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDF0C;
            // bl #0x37fdf14 (TCM)
            Recomp.PushActiveCall(0x37FDF0C);
            Funcs.FUN_037FDF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDF0C)) return;
            }
            Scheduler.Cycles += 6;

            uint r13_3 = ctx.R13;
            uint ambiguous = r13_3;
            // R0 is reloaded from the stack, which discards anything FUN_037FDF14 returned in it.
            ctx.R0 = Memory.Read32((uint)ambiguous);
            ctx.R14 = Memory.Read32((uint)ambiguous + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ambiguous, 2);
            ctx.R13 = r13_3 + 8;
            uint r14_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
            if ((r14_1 & 0xFFFFFFFE) != ctx_r14) {
                // Return addresses from 0x037fdf06 to 0x037fdf13 fall inside this function and
                // raise a jump error. Any other address outside the function goes through the
                // indirect jump.
                if (((r14_1 & 0xFFFFFFFE) - 0x037fdf06) <= 0x0d) {
                    // bx has tailcall: jumping inside function, to 0x037FDF10
                    throw Recomp.JumpError("FUN_037FDF04", 0x037fdf10, r14_1);
                } else {
                    uint r14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, r14_2, ctx_r14);
                }
            }
            // The Thumb bit in CPSR follows bit 0 of the restored LR.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
