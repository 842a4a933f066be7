/*
 * Performs one step of the compare loop run by FUN_027F43D4. It calls FUN_027EB904, compares the
 * R0 result with the halfword at R7, and advances R7 by 2. On a match R5 is incremented and
 * FUN_027F43D4 runs again to test the loop bound. On a mismatch R0 is zeroed and static_2_027F4404
 * takes the failure path.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;

// Function at 0x027F43BC. Size = 0x18
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F43BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F43BC);
            uint return_target = ctx.R14 & ~1u;
            
            // Resuming at 0x027F43C0 skips the call and goes straight to the compare, using R0 as
            // it already stands.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027F43C0))
            {
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x027F43BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027F43BC);
            // bl 0x027eb904
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F43C0;
            Recomp.PushActiveCall(0x027F43C0);
            Funcs.FUN_027EB904(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F43C0)) return;
            }
            // ldrh r1, [r7], #2
            Scheduler.Cycles += 18L;
            // R7 is advanced first and the load reads R7 - 2, so the halfword comes from the old
            // address. For example, R7 = 0x100 loads from 0x100 and leaves R7 = 0x102.
            ctx.R7 = (uint)(ctx.R7) + 2u;
            ctx.R1 = (uint)(LibRecomp.ARM7.Loads.Halfword(ctx.R7 - 2));
            // cmp r1, r0
            uint cmp_lhs = ctx.R1;
            uint cmp_rhs = ctx.R0;
            uint cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_res < 0;
            ctx.Z = cmp_res == 0u;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res)) < 0;
            // movne r0, #0
            if (!ctx.Z)
            {
            ctx.R0 = (uint)(0);
            }
            // bne 0x027f4404
            if (!ctx.Z)
            {
            Scheduler.Cycles += 22L;
            uint _call_target_1180C = ctx.R14;
            Funcs.static_2_027F4404(ctx);
            Recomp.TailJump(ctx, _call_target_1180C, return_target);
            return;
            }
            Scheduler.Cycles += 4L;
            // add r5, r5, #1
            ctx.R5 = (uint)((ctx.R5) + 1);
            // b 0x027f43d4
            Funcs.FUN_027F43D4(ctx);
        }
    }
}
