/*
 * Maps the pair (R0, R1) to a selector and, when a pair matches, calls FUN_020089EC with that
 * selector in R0. R0 of 0, 1 or 2 combined with R1 of 1 or 0 gives 6/7, 4/5 and 8/9 respectively.
 * Every other pair leaves the selector at 0, and the routine then returns 0xFFFF without calling
 * anything. On a match, the incoming R2 moves to R3 and the incoming R3 becomes the word at the
 * callee's stack pointer, while R1 and R2 are passed as zero. The frame is 16 bytes, and both
 * exits pop it with the same checks on the return target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02008A90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02008A90);
            // This is the entry LR without its Thumb bit, and both exits compare it with the
            // popped address.
            uint R14_CALLER0 = ctx.R14 & ~1u;
            // A resume jumps straight to a branch-target block or to the call site, skipping the
            // push and the stack drop, which must already be in effect.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02008AA2)) goto cs0_resume_02008AA2;
                if (Recomp.TakePendingResume(0x02008AAA)) goto cs0_resume_02008AAA;
                if (Recomp.TakePendingResume(0x02008AB4)) goto cs0_resume_02008AB4;
                if (Recomp.TakePendingResume(0x02008ABC)) goto cs0_resume_02008ABC;
                if (Recomp.TakePendingResume(0x02008AC6)) goto cs0_resume_02008AC6;
                if (Recomp.TakePendingResume(0x02008ACC)) goto cs0_resume_02008ACC;
                if (Recomp.TakePendingResume(0x02008ADE)) goto cs0_resume_02008ADE;
                if (Recomp.TakePendingResume(0x02008AE2)) goto cs0_resume_02008AE2;
            }
            Cycles += CPUTiming.FetchCycles(0x02008A80, 6, true);
            Recomp.NoteBlock(ctx, 0x02008A90);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02008A90);
            }
            /* push {r3, r4, lr} */
            uint cs0_tmp0 = ctx.R13;
            uint cs0_tmp1 = cs0_tmp0 - 12;
            Memory.Write32(cs0_tmp1, ctx.R3);
            Memory.Write32(cs0_tmp1 + 4, ctx.R4);
            Memory.Write32(cs0_tmp1 + 8, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(cs0_tmp1, 3, true);
            // After this push and the 4-byte drop below, sp+0 is a scratch word and the saved R3,
            // R4 and LR sit at sp+4, sp+8 and sp+12. R4 keeps the incoming R2 for the call,
            // because R2 is reused as the selector and starts at 0.
            ctx.R13 = cs0_tmp0 - 12;
            /* sub sp, #0x4 */
            ctx.R13 = ctx.R13 - 0x4u;
            /* mov r4, r2 */
            ctx.R4 = ctx.R2;
            /* mov r2, #0x0 */
            ctx.R2 = 0x0u;
            /* cmp r0, #0 */
            {
                // These comparisons update only Z; N, C and V keep their old values, and nothing
                // reads them before the full compare on R2.
                uint cs0_tmp2 = ctx.R0;
                ctx.Z = cs0_tmp2 == 0;
            }
            // A nonzero R0 goes on to the R0 == 1 and R0 == 2 checks, while R0 == 0 falls through
            // to test R1.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008AAA, true);
                goto next_5;
            }
            Cycles += CPUTiming.FetchCycles(0x02008A80, 2, true);
            /* cmp r1, #0x1 */
            {
                uint cs0_tmp5 = ctx.R1 - 0x1u;
                ctx.Z = cs0_tmp5 == 0;
            }
            // R1 == 1 gives selector 6; any other R1 skips the assignment and is tested against 0
            // next.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008AA2, true);
                goto next_0;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 1, true);
            /* mov r2, #0x6 */
            ctx.R2 = 0x6u;
// This block is reached with selector 6 or 0. R1 != 0 keeps the current value, while R1 == 0
// (selector still 0) sets 7.
cs0_resume_02008AA2:
next_0:
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* cmp r1, #0 */
            {
                uint cs1_tmp0 = ctx.R1;
                ctx.Z = cs1_tmp0 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
                goto next_7;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* mov r2, #0x7 */
            ctx.R2 = 0x7u;
            Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
            goto next_7;
// R0 is nonzero here. R0 == 1 picks 4 or 5 below, and any other value moves on to the R0 == 2
// test.
cs0_resume_02008AAA:
next_5:
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* cmp r0, #0x1 */
            {
                uint cs1_tmp3 = ctx.R0 - 0x1u;
                ctx.Z = cs1_tmp3 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008ABC, true);
                goto next_3;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* cmp r1, #0x1 */
            {
                uint cs1_tmp6 = ctx.R1 - 0x1u;
                ctx.Z = cs1_tmp6 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008AB4, true);
                goto next_1;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 1, true);
            /* mov r2, #0x4 */
            ctx.R2 = 0x4u;
// This follows the same pattern as the R0 == 0 case: R1 == 1 arrives with 4 and keeps it, R1 == 0
// sets 5, and any other R1 leaves 0.
cs0_resume_02008AB4:
next_1:
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* cmp r1, #0 */
            {
                uint cs1_tmp9 = ctx.R1;
                ctx.Z = cs1_tmp9 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
                goto next_7;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* mov r2, #0x5 */
            ctx.R2 = 0x5u;
            Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
            goto next_7;
// Any R0 other than 1 or 2 here (for example R0 = 3) reaches the selector test with 0 and so ends
// with 0xFFFF.
cs0_resume_02008ABC:
next_3:
            Cycles += CPUTiming.FetchCycles(0x02008AA0, 2, true);
            /* cmp r0, #0x2 */
            {
                uint cs1_tmp12 = ctx.R0 - 0x2u;
                ctx.Z = cs1_tmp12 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
                goto next_7;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 2, true);
            /* cmp r1, #0x1 */
            {
                uint cs1_tmp15 = ctx.R1 - 0x1u;
                ctx.Z = cs1_tmp15 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008AC6, true);
                goto next_2;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 1, true);
            /* mov r2, #0x8 */
            ctx.R2 = 0x8u;
// R1 == 1 keeps 8 and R1 == 0 sets 9; for example, R0 = 2 with R1 = 0 gives 9.
cs0_resume_02008AC6:
next_2:
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 2, true);
            /* cmp r1, #0 */
            {
                uint cs2_tmp0 = ctx.R1;
                ctx.Z = cs2_tmp0 == 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008ACC, true);
                goto next_7;
            }
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 1, true);
            /* mov r2, #0x9 */
            ctx.R2 = 0x9u;
// This is the common test: selector 0 (no matching pair) takes the 0xFFFF exit, and any other
// selector makes the call.
cs0_resume_02008ACC:
next_7:
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 2, true);
            /* cmp r2, #0 */
            {
                uint cs3_tmp0 = ctx.R2;
                uint cs3_tmp1 = 0u;
                uint cs3_tmp2 = cs3_tmp0 - cs3_tmp1;
                ctx.N = (int)cs3_tmp2 < 0;
                ctx.Z = cs3_tmp2 == 0;
                ctx.C = cs3_tmp0 >= cs3_tmp1;
                ctx.V = ((int)((cs3_tmp0 ^ cs3_tmp1) & (cs3_tmp0 ^ cs3_tmp2))) < 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02008AE2, true);
                goto next_4;
            }
            // The incoming R3 goes into the scratch word at sp, where the callee finds it at its
            // own stack pointer, the slot a fifth argument uses under the ARM calling convention.
            Cycles += CPUTiming.FetchCycles(0x02008AC0, 7, true);
            /* str r3, [sp] */
            Memory.Write32(ctx.R13, ctx.R3);
            /* mov r0, r2 */
            ctx.R0 = ctx.R2;
            /* mov r1, #0x0 */
            ctx.R1 = 0x0u;
            /* mov r2, #0x0 */
            ctx.R2 = 0x0u;
            /* add r3, r4, #0 */
            {
                // Adding zero copies the saved incoming R2 into R3 and also sets the flags. For
                // example, R0 = 1, R1 = 0, R2 = X, R3 = Y calls FUN_020089EC with R0 = 5, R1 = 0,
                // R2 = 0, R3 = X and Y at sp.
                uint cs4_tmp0 = ctx.R4;
                uint cs4_tmp1 = 0u;
                uint cs4_tmp2 = cs4_tmp0 + cs4_tmp1;
                ctx.N = (int)cs4_tmp2 < 0;
                ctx.Z = cs4_tmp2 == 0;
                ctx.C = cs4_tmp2 < cs4_tmp0;
                ctx.V = ((int)((cs4_tmp0 ^ cs4_tmp2) & (cs4_tmp1 ^ cs4_tmp2))) < 0;
                ctx.R3 = cs4_tmp2;
            }
            Cycles += CPUTiming.JumpCycles(0x020089EC, true);
            ctx.R14 = 0x02008ADF;
            /* bl */
            Recomp.PushActiveCall(0x02008ADE);
            Funcs.FUN_020089EC(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not resume here returns without releasing the 16-byte frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008ADE)) return;
            // R0 is whatever FUN_020089EC left in it, and this path returns it untouched after
            // dropping the scratch word and popping R3, R4 and LR.
            cs0_resume_02008ADE:
            Cycles += 1 + CPUTiming.FetchCycles(0x02008AC0, 1, true) + CPUTiming.FetchCycles(0x02008AE0, 1, true);
            /* add sp, #0x4 */
            ctx.R13 = ctx.R13 + 0x4u;
            /* pop {r3, r4, lr} */
            uint cs5_tmp0 = ctx.R13;
            uint cs5_tmp1 = cs5_tmp0;
            ctx.R3 = Memory.Read32(cs5_tmp1);
            ctx.R4 = Memory.Read32(cs5_tmp1 + 4);
            uint cs5_tmp2 = Memory.Read32(cs5_tmp1 + 8);
            Cycles -= CPUTiming.SequentialSaving(cs5_tmp1, 3, false);
            ctx.R13 = cs5_tmp0 + 12;
            Cycles += CPUTiming.JumpCycles(cs5_tmp2, (cs5_tmp2 & 1) != 0);
            // An unexpected return target is first matched against this routine's block starts, so
            // a pop that lands inside the routine continues there. Other addresses in the
            // routine's range throw, and outside ones go through IndirectJump and TailJump.
            if ((cs5_tmp2 & ~1u) != R14_CALLER0)
            {
                if ((cs5_tmp2 & ~1u) == 0x02008AA2) goto next_0;
                if ((cs5_tmp2 & ~1u) == 0x02008AAA) goto next_5;
                if ((cs5_tmp2 & ~1u) == 0x02008AB4) goto next_1;
                if ((cs5_tmp2 & ~1u) == 0x02008ABC) goto next_3;
                if ((cs5_tmp2 & ~1u) == 0x02008AC6) goto next_2;
                if ((cs5_tmp2 & ~1u) == 0x02008ACC) goto next_7;
                if ((cs5_tmp2 & ~1u) == 0x02008AE2) goto next_4;
                if ((cs5_tmp2 & ~1u) is >= 0x02008A92 and <= 0x02008AEB) throw Recomp.JumpError("FUN_02008A90", 0x02008AE0, cs5_tmp2);
                uint cs5_bxsave = ctx.R14;
                Recomp.IndirectJump(ctx, cs5_tmp2);
                Recomp.TailJump(ctx, cs5_bxsave, R14_CALLER0);
            }
            // On a plain return, the Thumb flag in CPSR bit 5 follows bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((cs5_tmp2 & 1u) << 5), 0xFFu);
            // Without this return, control would fall into the 0xFFFF exit below and overwrite the
            // callee's R0.
            return;
// This is the selector-0 exit: R0 = 0xFFFF is returned after the same frame teardown, and
// FUN_020089EC is never called on this path.
cs0_resume_02008AE2:
next_4:
            Cycles += 1 + CPUTiming.FetchCycles(0x02008AE0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02008AE8);
            /* ldr r0, =0xffff */
            ctx.R0 = 0xFFFFu;
            /* add sp, #0x4 */
            ctx.R13 = ctx.R13 + 0x4u;
            /* pop {r3, r4, lr} */
            uint cs6_tmp0 = ctx.R13;
            uint cs6_tmp1 = cs6_tmp0;
            ctx.R3 = Memory.Read32(cs6_tmp1);
            ctx.R4 = Memory.Read32(cs6_tmp1 + 4);
            uint cs6_tmp2 = Memory.Read32(cs6_tmp1 + 8);
            Cycles -= CPUTiming.SequentialSaving(cs6_tmp1, 3, false);
            ctx.R13 = cs6_tmp0 + 12;
            Cycles += CPUTiming.JumpCycles(cs6_tmp2, (cs6_tmp2 & 1) != 0);
            // This uses the same target dispatch as the call path's pop but reports errors from
            // its own location.
            if ((cs6_tmp2 & ~1u) != R14_CALLER0)
            {
                if ((cs6_tmp2 & ~1u) == 0x02008AA2) goto next_0;
                if ((cs6_tmp2 & ~1u) == 0x02008AAA) goto next_5;
                if ((cs6_tmp2 & ~1u) == 0x02008AB4) goto next_1;
                if ((cs6_tmp2 & ~1u) == 0x02008ABC) goto next_3;
                if ((cs6_tmp2 & ~1u) == 0x02008AC6) goto next_2;
                if ((cs6_tmp2 & ~1u) == 0x02008ACC) goto next_7;
                if ((cs6_tmp2 & ~1u) == 0x02008AE2) goto next_4;
                if ((cs6_tmp2 & ~1u) is >= 0x02008A92 and <= 0x02008AEB) throw Recomp.JumpError("FUN_02008A90", 0x02008AE6, cs6_tmp2);
                uint cs6_bxsave = ctx.R14;
                Recomp.IndirectJump(ctx, cs6_tmp2);
                Recomp.TailJump(ctx, cs6_bxsave, R14_CALLER0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((cs6_tmp2 & 1u) << 5), 0xFFu);
        }
    }
}
