/*
 * Chooses the last register argument for FUN_027F4198 from R0: a zero R0 gives R9 = 15 and any
 * other value gives R9 = 0. Both paths set R0 = R6, R1 = 0 and R7 = 1 before the tail branch.
 * FUN_027F43D4 contains the same steps inline. static_2_027F4350 and static_2_027F43BC reach this
 * copy with R0 already zeroed after a failed check.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;

// Function at 0x027F4404. Size = 0x2c
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F4404(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F4404);
            uint return_target = ctx.R14 & ~1u;
            
            // A pending resume at 0x027F4420 skips the compare and takes the R9 = 0 path directly.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027F4420))
            {
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 0x027F4404);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027F4404);
            // cmp r0, #0
            // mov r7, #1
            uint cmp_lhs = ctx.R0;
            uint cmp_rhs = 0u;
            uint cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_res < 0;
            ctx.Z = cmp_res == 0u;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res)) < 0;
            ctx.R7 = (uint)(1);
            // For a non-zero R0, only the branch cost is charged here, and execution leaves the
            // outer block to reach the R9 = 0 path below.
            if (!ctx.Z)
            {
            Scheduler.Cycles += 22L;
            }
            else
            {
            Scheduler.Cycles += 16L;
            // mov r0, r6
            // mov r1, #0
            // mov r9, #15
            // b 0x027f4198
            ctx.R0 = ctx.R6;
            ctx.R1 = (uint)(0);
            ctx.R9 = (uint)(15);
            Scheduler.Cycles += 22L;
            uint _call_target_115F8 = ctx.R14;
            Funcs.FUN_027F4198(ctx);
            Recomp.TailJump(ctx, _call_target_115F8, return_target);
            return;
            }
            }
            Scheduler.Cycles += 16L;
            // mov r9, #0
            // mov r0, r6
            // mov r1, r9
            // b 0x027f4198
            ctx.R9 = (uint)(0);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R9;
            Scheduler.Cycles += 22L;
            uint _call_target_115E8 = ctx.R14;
            Funcs.FUN_027F4198(ctx);
            Recomp.TailJump(ctx, _call_target_115E8, return_target);
        }
    }
}
