/*
 * Runs FUN_027F17E0 for each R5 from its current value up to, but not including, the halfword at
 * *R4 + 0x322, then moves on to the shared epilogue FUN_027F197C. FUN_027F1914 does the bound
 * check and static_2_027F1908 does the call and increment. The two call each other, so each
 * iteration adds C# stack frames until the epilogue is reached. The bound is reread on every pass.
 * Entered with R5 = 1 and a count of 3, FUN_027F17E0 runs with 1 and then 2, and the check at R5 =
 * 3 leaves the loop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F1908(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F1908);
            // A resume taken at 0x027F1910 means FUN_027F17E0 already ran for this R5, so only the
            // increment is done.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027F1910))
            {
                /* 027F1908: MOV R0, R5 */
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x027F1908);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F1908);
                ctx.R0 = ctx.R5;
                /* 027F190C: BL FUN_027f17e0 */
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1910;
                Recomp.PushActiveCall(0x027F1910);
                Funcs.FUN_027F17E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1910)) return;
            }
            /* 027F1910: ADD R5, R5, #0x1 */
            Scheduler.Cycles += 4L;
            {
                uint lhs_027F1910 = ctx.R5;
                uint rhs_027F1910 = 0x1u;
                uint res_027F1910 = lhs_027F1910 + rhs_027F1910;
                ctx.R5 = res_027F1910;
            }
            // Back to the bound check with the incremented R5.
            Funcs.FUN_027F1914(ctx);
        }

        public static void FUN_027F1914(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F1914);
            uint entryReturn = ctx.R14 & ~1u;
            /* 027F1914: LDR R0, [R4, #0x0] */
            Scheduler.Cycles += 24L;
            Recomp.NoteBlock(ctx, 0x027F1914);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F1914);
            // R4 must still hold the pointer loaded from 0x027F1984 by FUN_027F18D8.
            ctx.R0 = Loads.Word(ctx.R4);
            /* 027F1918: ADD R0, R0, #0x300 */
            ctx.R0 = ctx.R0 + 0x300u;
            /* 027F191C: LDRH R0, [R0, #0x22] */
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x22u);
            /* 027F1920: CMP R5, R0 */
            {
                uint lhs_027F1920 = ctx.R5;
                uint rhs_027F1920 = ctx.R0;
                uint res_027F1920 = lhs_027F1920 - rhs_027F1920;
                ctx.N = (int)res_027F1920 < 0;
                ctx.Z = res_027F1920 == 0u;
                ctx.C = lhs_027F1920 >= rhs_027F1920;
                ctx.V = ((int)((lhs_027F1920 ^ rhs_027F1920) & (lhs_027F1920 ^ res_027F1920)) < 0);
            }
            /* 027F1924: BCC static_2_027f1908 */
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                uint ret_027F1924 = ctx.R14;
                Funcs.static_2_027F1908(ctx);
                Recomp.TailJump(ctx, ret_027F1924, entryReturn);
                return;
            }
            Scheduler.Cycles += 4L;
            /* 027F1928: B FUN_027f197c */
            Scheduler.Cycles += 22L;
            uint ret_027F1928 = ctx.R14;
            Funcs.FUN_027F197C(ctx);
            Recomp.TailJump(ctx, ret_027F1928, entryReturn);
        }

    }
}
