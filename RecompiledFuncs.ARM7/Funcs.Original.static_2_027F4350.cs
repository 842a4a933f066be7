/*
 * Runs a chain of checks on R0 and on values derived from R6 and R10, and routes the result to one
 * of four continuations. If R0 is not 3, static_2_027F4430 takes over. Otherwise FUN_027ECB04 on
 * R6 must return 0x20 and FUN_027ECB84 on R6 must return non-zero; if either fails, FUN_027F45AC
 * is reached with R7 = R9 = 1. Next, FUN_027EB898 on R10 + 0x32 must return 0x10, or
 * static_2_027F4404 takes its failure path. Finally, R4 is set from FUN_027EB898 on R10 + 0x33,
 * and FUN_027F43D4 compares that many bytes starting at R10 + 0x34.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;

// Function at 0x027F4350. Size = 0xb8
public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F4350(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F4350);
            uint return_target = ctx.R14 & ~1u;
            
            // Each listed address is the label just after one of the calls below. Resuming there
            // skips every earlier step, so the registers those steps set are not set again.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x027F4360)) goto resume_0x027F4360;
            if (Recomp.TakePendingResume(0x027F4370)) goto resume_0x027F4370;
            if (Recomp.TakePendingResume(0x027F4378)) goto resume_0x027F4378;
            if (Recomp.TakePendingResume(0x027F4384)) goto resume_0x027F4384;
            if (Recomp.TakePendingResume(0x027F438C)) goto resume_0x027F438C;
            if (Recomp.TakePendingResume(0x027F43A0)) goto resume_0x027F43A0;
            if (Recomp.TakePendingResume(0x027F43A4)) goto resume_0x027F43A4;
            if (Recomp.TakePendingResume(0x027F43B0)) goto resume_0x027F43B0;
            }
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 0x027F4350);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027F4350);
            // cmp r0, #3
            uint cmp_lhs_0 = ctx.R0;
            uint cmp_rhs_0 = 3u;
            uint cmp_res_0 = cmp_lhs_0 - cmp_rhs_0;
            ctx.N = (int)cmp_res_0 < 0;
            ctx.Z = cmp_res_0 == 0u;
            ctx.C = cmp_lhs_0 >= cmp_rhs_0;
            ctx.V = (int)((cmp_lhs_0 ^ cmp_rhs_0) & (cmp_lhs_0 ^ cmp_res_0)) < 0;
            // R0 is overwritten with R6 only after the flags are taken from the old R0, so both
            // branches start with R0 = R6 while Z still reflects whether R0 was 3.
            ctx.R0 = ctx.R6;
            // bne 0x027f4430
            if (!ctx.Z)
            {
            Scheduler.Cycles += 22L;
            uint _call_target_116CA = ctx.R14;
            Funcs.static_2_027F4430(ctx);
            Recomp.TailJump(ctx, _call_target_116CA, return_target);
            return;
            }
            Scheduler.Cycles += 4L;
            // bl 0x027ecb04
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F4360;
            Recomp.PushActiveCall(0x027F4360);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F4360)) return;
            resume_0x027F4360:;
            // cmp r0, #0x20
            Scheduler.Cycles += 8L;
            uint cmp_lhs_1 = ctx.R0;
            uint cmp_rhs_1 = 32u;
            uint cmp_res_1 = cmp_lhs_1 - cmp_rhs_1;
            ctx.N = (int)cmp_res_1 < 0;
            ctx.Z = cmp_res_1 == 0u;
            ctx.C = cmp_lhs_1 >= cmp_rhs_1;
            ctx.V = (int)((cmp_lhs_1 ^ cmp_rhs_1) & (cmp_lhs_1 ^ cmp_res_1)) < 0;
            // A result other than 0x20 skips the second check and takes the R9 = 1 exit at
            // 0x027F4378.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F4378;
            }
            Scheduler.Cycles += 8L;
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // bl 0x027ecb84
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F4370;
            Recomp.PushActiveCall(0x027F4370);
            Funcs.FUN_027ECB84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F4370)) return;
            resume_0x027F4370:;
            // cmp r0, #0
            Scheduler.Cycles += 8L;
            uint cmp_lhs_2 = ctx.R0;
            uint cmp_rhs_2 = 0u;
            uint cmp_res_2 = cmp_lhs_2 - cmp_rhs_2;
            ctx.N = (int)cmp_res_2 < 0;
            ctx.Z = cmp_res_2 == 0u;
            ctx.C = cmp_lhs_2 >= cmp_rhs_2;
            ctx.V = (int)((cmp_lhs_2 ^ cmp_rhs_2) & (cmp_lhs_2 ^ cmp_res_2)) < 0;
            // FUN_027ECB84 returning zero also ends at the R9 = 1 exit; a non-zero result
            // continues with the checks on R10.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F4384;
            }
            resume_0x027F4378:;
            // mov r9, #1
            Scheduler.Cycles += 12L;
            // This exit is shared by the two failed checks above; unlike static_2_027F4430, it
            // leaves R8 unchanged.
            ctx.R9 = (uint)(1);
            // mov r7, r9
            // b 0x027f45ac
            ctx.R7 = ctx.R9;
            Scheduler.Cycles += 22L;
            uint _call_target_116F6 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            Recomp.TailJump(ctx, _call_target_116F6, return_target);
            return;
            resume_0x027F4384:;
            // add r0, r10, #0x32
            // bl 0x027eb898
            Scheduler.Cycles += 8L;
            // R0 is the address R10 + 50 (0x32), passed to FUN_027EB898, whose result must equal
            // 0x10 for the checks to continue.
            ctx.R0 = (uint)((ctx.R10) + 50);
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F438C;
            Recomp.PushActiveCall(0x027F438C);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F438C)) return;
            resume_0x027F438C:;
            // cmp r0, #0x10
            Scheduler.Cycles += 12L;
            uint cmp_lhs_3 = ctx.R0;
            uint cmp_rhs_3 = 16u;
            uint cmp_res_3 = cmp_lhs_3 - cmp_rhs_3;
            ctx.N = (int)cmp_res_3 < 0;
            ctx.Z = cmp_res_3 == 0u;
            ctx.C = cmp_lhs_3 >= cmp_rhs_3;
            ctx.V = (int)((cmp_lhs_3 ^ cmp_rhs_3) & (cmp_lhs_3 ^ cmp_res_3)) < 0;
            // movne r0, #0
            if (!ctx.Z)
            {
            // On a mismatch R0 is zeroed before branching, so static_2_027F4404 sees R0 == 0 and
            // calls FUN_027F4198 with R9 = 15.
            ctx.R0 = (uint)(0);
            }
            // bne 0x027f4404
            if (!ctx.Z)
            {
            Scheduler.Cycles += 22L;
            uint _call_target_11798 = ctx.R14;
            Funcs.static_2_027F4404(ctx);
            Recomp.TailJump(ctx, _call_target_11798, return_target);
            return;
            }
            Scheduler.Cycles += 10L;
            // ldrh r0, [r10, #2]
            ctx.R0 = (uint)(LibRecomp.ARM7.Loads.Halfword((ctx.R10) + 2));
            // bl 0x027ecb84
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F43A0;
            Recomp.PushActiveCall(0x027F43A0);
            Funcs.FUN_027ECB84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F43A0)) return;
            resume_0x027F43A0:;
            Scheduler.Cycles += 4L;
            // bl 0x027eb8ec
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F43A4;
            Recomp.PushActiveCall(0x027F43A4);
            Funcs.FUN_027EB8EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F43A4)) return;
            resume_0x027F43A4:;
            // add r0, r10, #0x33
            // add r7, r10, #0x34
            // bl 0x027eb898
            Scheduler.Cycles += 12L;
            // R0 = R10 + 51 is the argument to FUN_027EB898, and R7 = R10 + 52 becomes the compare
            // pointer. R7 is set before the call and used after it, so the call must leave R7
            // intact.
            ctx.R0 = (uint)((ctx.R10) + 51);
            ctx.R7 = (uint)((ctx.R10) + 52);
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F43B0;
            Recomp.PushActiveCall(0x027F43B0);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F43B0)) return;
            resume_0x027F43B0:;
            // mov r4, r0
            // mov r5, #0
            // b 0x027f43d4
            Scheduler.Cycles += 12L;
            // The count returned by FUN_027EB898 goes into R4, and R5 restarts at 0 as
            // FUN_027F43D4's loop state. For example, a count of 3 compares one halfword and then
            // one byte.
            ctx.R4 = ctx.R0;
            ctx.R5 = (uint)(0);
            Scheduler.Cycles += 22L;
            uint _call_target_1189C = ctx.R14;
            Funcs.FUN_027F43D4(ctx);
            Recomp.TailJump(ctx, _call_target_1189C, return_target);
        }
    }
}
