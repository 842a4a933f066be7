/*
 * Compares R4 bytes at the address in R7 with the R0 results of successive FUN_027EB904 calls. It
 * then tail-branches to FUN_027F4198 with R0 = R6 and R1 = 0, and with R9 = 0 after a full match
 * or R9 = 15 after a mismatch. R5 counts the halfwords matched so far. While R5 < R4 >> 1,
 * static_2_027F43BC checks the next halfword, advances R7, increments R5 and re-enters here. An
 * odd R4 then gets one more call that is matched on the low byte only, so R4 = 5 checks two
 * halfwords and then one byte.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;

// Function at 0x027F43D4. Size = 0x2c
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F43D4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F43D4);
            // Bit 0 of the link register is cleared, so the return address is halfword-aligned
            // whatever state bit it carried.
            uint return_target = ctx.R14 & ~1u;
            
            // When a resume is pending, the first address that TakePendingResume accepts jumps to
            // the label just after the matching call, skipping the steps before it.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x027F43E8)) goto resume_0x027F43E8;
            if (Recomp.TakePendingResume(0x027F4400)) goto resume_0x027F4400;
            if (Recomp.TakePendingResume(0x027F4404)) goto resume_0x027F4404;
            if (Recomp.TakePendingResume(0x027F4420)) goto resume_0x027F4420;
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x027F43D4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027F43D4);
            // cmp r5, r4, lsr #1
            // blo 0x027f43bc
            uint cmp_lhs_0 = ctx.R5;
            uint cmp_rhs_0 = (ctx.R4) >> 1;
            uint cmp_res_0 = cmp_lhs_0 - cmp_rhs_0;
            ctx.N = (int)cmp_res_0 < 0;
            ctx.Z = cmp_res_0 == 0u;
            // C is set when the subtraction has no unsigned borrow, so a clear C means R5 < R4 >>
            // 1 and at least one whole halfword is still unchecked.
            ctx.C = cmp_lhs_0 >= cmp_rhs_0;
            ctx.V = (int)((cmp_lhs_0 ^ cmp_rhs_0) & (cmp_lhs_0 ^ cmp_res_0)) < 0;
            if (!ctx.C)
            {
            Scheduler.Cycles += 22L;
            // R14 is captured before the callee can overwrite it, and it is handed to TailJump
            // together with return_target.
            uint _call_target_115DE = ctx.R14;
            Funcs.static_2_027F43BC(ctx);
            Recomp.TailJump(ctx, _call_target_115DE, return_target);
            return;
            }
            Scheduler.Cycles += 8L;
            // tst r4, #1
            uint tst_res = ctx.R4 & 1u;
            ctx.N = (int)tst_res < 0;
            // An even R4 such as 4 leaves no trailing byte, so Z set here jumps straight to the R0
            // = 1 success value.
            ctx.Z = tst_res == 0u;
            // beq 0x027f4400
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F4400;
            }
            Scheduler.Cycles += 4L;
            // bl 0x027eb904
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F43E8;
            Recomp.PushActiveCall(0x027F43E8);
            Funcs.FUN_027EB904(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F43E8)) return;
            resume_0x027F43E8:;
            // ldrh r1, [r7]
            // and r0, r0, #0xff
            // and r1, r1, #0xff
            // cmp r1, r0
            // movne r0, #0
            // bne 0x027f4404
            Scheduler.Cycles += 26L;
            ctx.R1 = (uint)(LibRecomp.ARM7.Loads.Halfword(ctx.R7));
            // Masking both sides to 8 bits compares only the final odd byte; the upper half of the
            // loaded halfword is ignored.
            ctx.R0 = (uint)(ctx.R0 & 0xFF);
            ctx.R1 = (uint)(ctx.R1 & 0xFF);
            uint diff = ctx.R1 - ctx.R0;
            // Only Z is computed because the branches here test Z alone, and the flags are
            // recomputed at 0x027F4404 before any other use.
            ctx.Z = diff == 0u;
            if (!ctx.Z)
            {
            ctx.R0 = (uint)(0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto resume_0x027F4404;
            }
            resume_0x027F4400:;
            // mov r0, #1
            Scheduler.Cycles += 4L;
            ctx.R0 = 1u;
            resume_0x027F4404:;
            // cmp r0, #0
            // mov r7, #1
            Scheduler.Cycles += 12L;
            uint cmp_lhs_1 = ctx.R0;
            uint cmp_rhs_1 = 0u;
            uint cmp_res_1 = cmp_lhs_1 - cmp_rhs_1;
            ctx.N = (int)cmp_res_1 < 0;
            ctx.Z = cmp_res_1 == 0u;
            ctx.C = cmp_lhs_1 >= cmp_rhs_1;
            ctx.V = (int)((cmp_lhs_1 ^ cmp_rhs_1) & (cmp_lhs_1 ^ cmp_res_1)) < 0;
            ctx.R7 = (uint)(1);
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
            resume_0x027F4420:;
            // mov r9, #0
            // mov r0, r6
            // mov r1, r9
            // b 0x027f4198
            Scheduler.Cycles += 16L;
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
