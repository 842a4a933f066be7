/*
 * Two recompiled routines that run ARM9 code on an emulated CPU context, keeping the scheduler's
 * cycle count and the event checks in step. Each one saves R4 and the link register on the
 * emulated stack and copies R0 into R4. It then calls one or two other recompiled functions,
 * returns R4 in R0, restores R4 and continues at the popped address. Pending-resume checks let a
 * call that was unwound re-enter just after the callee and skip the steps already done.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the routine at 0x020C8200 (34374144): it passes R0 to FUN_020C4FE8 and returns that
        /// same input value in R0.
        /// </summary>
        public static void FUN_020C8200(RecompContext ctx)
        {
            Recomp.NoteEntry(34374144u);
            // Bit 0 only marks Thumb state, so it is cleared here to let the popped return address
            // be compared with this value.
            var __retAddr = ctx.R14 & ~1u;
            uint sp;
            uint pushAddr;
            uint lhs;
            uint rhs;
            uint result;
            // A pending resume at 0x020C8208, the address just after the call, skips the prologue
            // and the call and goes straight on to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34374152u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34374144u, 4, true);
            Recomp.NoteBlock(ctx, 34374144u);
            // Pending scheduler events are serviced before the block's effects once the cycle
            // budget reaches the next event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34374144u);
            }
            sp = ctx.R13;
            // This pushes R4 at SP-8 and the link register at SP-4, then lowers SP by 8, matching
            // the reads and the +8 in the epilogue.
            pushAddr = sp - 8u;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = sp - 8u;
            lhs = (uint)ctx.R0;
            rhs = 0u;
            result = ((uint)(lhs + rhs));
            // Adding zero leaves the result equal to R0, so C and V always end up false, and only
            // N and Z depend on the value.
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (Int32)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R4 = (uint)result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34361320u, true);
            // 34374153 is 0x020C8209, the return address with bit 0 set, so the callee returns in
            // Thumb state.
            ctx.R14 = 34374153u;
            Recomp.PushActiveCall(34374152u);
            Funcs.FUN_020C4FE8(ctx);
            Recomp.PopActiveCall();
            // If the callee unwinds and this frame is not the resume target, execution stops here
            // and the unwind continues outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374152u)) {
                return;
            }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34374144u, 2, true);
            // R4 is copied into R0 so that the caller gets the value R4 holds after the call.
            uint source = (uint)ctx.R4;
            uint zero = 0u;
            uint moved = ((uint)(source + zero));
            ctx.N = (int)moved < 0;
            ctx.Z = moved == 0u;
            ctx.C = moved < source;
            ctx.V = (Int32)((source ^ moved) & (zero ^ moved)) < 0;
            ctx.R0 = (uint)moved;
            uint spBefore = ctx.R13;
            uint popAddr = spBefore;
            ctx.R4 = Memory.Read32(popAddr);
            // The saved link register popped from SP+4 becomes the branch target, as a pop into PC
            // would.
            uint target = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = (uint)(spBefore + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target that differs from the entry return address is followed as an indirect jump
            // and then a tail jump back to the caller.
            if ((target & ~1u) != __retAddr) {
                // The unsigned subtraction checks whether the target is in 0x020C8202 to
                // 0x020C820B, inside this routine. For example, 0x020C8206 gives 4, which is below
                // 10, so it throws.
                if ((uint)((int)(target & ~1u) - 34374146u) < 10u) {
                    throw Recomp.JumpError("FUN_020C8200", 34374154u, target);
                }
                uint savedLr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, (uint)__retAddr);
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the target.
            ctx.WriteCPSR(ctx.CPSR & ~32u | ((uint)target & 1u) << 5, 255);
        }

        /// <summary>
        /// Runs the routine at 0x020C820C: it calls FUN_020C4FE8 with R0, then FUN_0205799C with
        /// the saved R0 value, and returns R4 in R0.
        /// </summary>
        public static void FUN_020C820C(RecompContext ctx)
        {
            Recomp.NoteEntry(34374156u);
            var __retAddr = ctx.R14 & ~1u;
            uint sp;
            uint pushAddr;
            uint lhs;
            uint rhs;
            uint result;
            // 0 runs from the start, 1 resumes after the first call at 0x020C8214, and 2 resumes
            // after the second call at 0x020C821A.
            int resumePoint = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34374164u)) {
                    resumePoint = 1;
                } else if (Recomp.TakePendingResume(34374170u)) {
                    resumePoint = 2;
                }
            }
            if (resumePoint == 0) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34374144u, 4, true);
            Recomp.NoteBlock(ctx, 34374156u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34374156u);
            }
            sp = ctx.R13;
            pushAddr = sp - 8u;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = sp - 8u;
            lhs = (uint)ctx.R0;
            rhs = 0u;
            result = ((uint)(lhs + rhs));
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (Int32)((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R4 = (uint)result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34361320u, true);
            ctx.R14 = 34374165u;
            Recomp.PushActiveCall(34374164u);
            Funcs.FUN_020C4FE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374164u)) {
                return;
            }
            }
            // The second call runs on a fresh entry or on a resume after the first call, but it is
            // skipped when resuming after the second call.
            if (resumePoint <= 1) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34374144u, 3, true);
            uint source = (uint)ctx.R4;
            uint zero = 0u;
            uint moved = ((uint)(source + zero));
            ctx.N = (int)moved < 0;
            ctx.Z = moved == 0u;
            ctx.C = moved < source;
            ctx.V = (Int32)((source ^ moved) & (zero ^ moved)) < 0;
            ctx.R0 = (uint)moved;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
            ctx.R14 = 34374171u;
            Recomp.PushActiveCall(34374170u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34374170u)) {
                return;
            }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34374144u, 2, true);
            uint kept = (uint)ctx.R4;
            uint none = 0u;
            uint returned = ((uint)(kept + none));
            ctx.N = (int)returned < 0;
            ctx.Z = returned == 0u;
            ctx.C = returned < kept;
            ctx.V = (Int32)((kept ^ returned) & (none ^ returned)) < 0;
            ctx.R0 = (uint)returned;
            uint spBefore = ctx.R13;
            uint popAddr = spBefore;
            ctx.R4 = Memory.Read32(popAddr);
            uint target = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = (uint)(spBefore + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != __retAddr) {
                // This throws when the target is in 0x020C820E to 0x020C821D, which is 16
                // addresses inside this routine.
                if ((uint)((int)(target & ~1u) - 34374158u) < 16u) {
                    throw Recomp.JumpError("FUN_020C820C", 34374172u, target);
                }
                uint savedLr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, (uint)__retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | ((uint)target & 1u) << 5, 255);
        }
    }
}
