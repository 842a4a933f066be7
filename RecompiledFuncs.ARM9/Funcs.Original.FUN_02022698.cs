/*
 * Calls FUN_020226B0 with the caller's R0, R1 and R2, then fills four words at the incoming R0:
 * the callee's result at +0, the incoming R1 at +4, 0 at +8 and the incoming R2 at +12. R4, R5, R6
 * and R14 are pushed on entry and popped at the end, and the popped R14 is the return target. A
 * pending resume at the call's return address skips straight to the stores, using R4–R6 and the
 * stack as they stand.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// PC=0x02022698 (recompiled from FUN_02022698)
        /// </summary>
        public static void FUN_02022698(RecompContext ctx)
        {
            Recomp.NoteEntry(33695384u);
            var tmp_1 = ctx.R14 & ~1u;
            // The block is skipped only when a resume is pending and it is the one for this call's
            // return site.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33695396u))
            {
                Scheduler.Cycles += (CPUTiming.FetchCycles((uint)33695360u, 4, true) + CPUTiming.FetchCycles((uint)33695392u, 2, true));
                Recomp.NoteBlock(ctx, 33695384u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33695384u);
                var tmp_2 = ctx.R13;
                var tmp_3 = tmp_2 - 16u;
                Memory.Write32(tmp_3, ctx.R4);
                Memory.Write32(tmp_3 + 4u, ctx.R5);
                Memory.Write32(tmp_3 + 8u, ctx.R6);
                Memory.Write32(tmp_3 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_3, 4, true);
                ctx.R13 = tmp_2 - 16u;
                // R5, R4 and R6 keep the incoming R0, R1 and R2 across the call, because R0 is
                // replaced by the callee's result. R0–R2 themselves are passed on unchanged.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                var tmp_4 = ctx.R2;
                var tmp_5 = 0u;
                var tmp_6 = tmp_4 + tmp_5;
                ctx.N = ((int)(tmp_6)) < 0;
                ctx.Z = tmp_6 == 0u;
                ctx.C = tmp_6 < tmp_4;
                ctx.V = (int)((tmp_4 ^ tmp_6) & (tmp_5 ^ tmp_6)) < 0;
                ctx.R6 = tmp_6;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695408u, true);
                ctx.R14 = 33695397u;
                Recomp.PushActiveCall(33695396u);
                Funcs.FUN_020226B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33695396u)) return;
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles((uint)33695392u, 6, true));
            // The result is stored before R0 is set to 0, because that same register then supplies
            // the zero for +8.
            Memory.Write32(ctx.R5, ctx.R0);
            var tmp_7 = 0u;
            ctx.N = ((int)(tmp_7)) < 0;
            ctx.Z = tmp_7 == 0u;
            ctx.R0 = tmp_7;
            Memory.Write32(ctx.R5 + 4u, ctx.R4);
            Memory.Write32(ctx.R5 + 12u, ctx.R6);
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            // Pops R4–R6 and the saved return address from the four words at R13 and raises R13 by
            // 16. The popped value, not the R14 set for the call, is the branch target checked
            // below.
            var tmp_8 = ctx.R13;
            var tmp_9 = tmp_8;
            ctx.R4 = Memory.Read32(tmp_9);
            ctx.R5 = Memory.Read32(tmp_9 + 4u);
            ctx.R6 = Memory.Read32(tmp_9 + 8u);
            var tmp_10 = Memory.Read32(tmp_9 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_9, 4, false);
            ctx.R13 = tmp_8 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_10, (tmp_10 & 1u) != 0);
            if ((uint)(tmp_10 & ~1u) == tmp_1)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_10 & 1) << 5, 255);
                return;
            }
            // A target within the 22 bytes from 0x202269A has no block to resume in this routine
            // and raises JumpError. Any other non-matching target goes to IndirectJump and
            // TailJump, with the Thumb bit taken from the popped address.
            if ((uint)((tmp_10 & ~1u) - 0x202269au) < 22u)
                throw Recomp.JumpError("FUN_02022698", 33695406u, tmp_10);
            var tmp_11 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_10);
            Recomp.TailJump(ctx, tmp_11, (uint)(tmp_1));
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp_10 & 1) << 5, 255);
        }

    }

}
