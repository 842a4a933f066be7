/*
 * Runs a Thumb routine on the ARM9 register set in ctx. It saves R3 and the return address on the
 * stack, then takes one of three exits. If bit 0 of the byte at 0x0219F7B9 is clear, if either
 * signed index in R1 or R0 is negative, or if the halfword it looks up in a table with rows 598
 * bytes apart is zero, it calls FUN_020739E0 with R0, R1 and R2 all zero. Otherwise it calls
 * FUN_020744D0 with R0 zero, R1 pointing at the table entry and R2 holding the row index. After
 * each call it pops the saved pair and returns through the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020795C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020795C8);
            // The caller's return address with the Thumb bit cleared, captured before any call
            // overwrites R14. Each pop compares against it to tell a plain return from a jump
            // elsewhere.
            uint __returnAddress_mask = ctx.R14 & ~1u;
            uint __return_pc;
            // When a resume is pending, execution re-enters just after one of the three calls, or
            // at one of the two shared branch targets, instead of starting from the top. That
            // skips the entry block and the push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020795F8)) goto __resume_020795F8;
                if (Recomp.TakePendingResume(0x020795FA)) goto __label__020795FA;
                if (Recomp.TakePendingResume(0x02079604)) goto __resume_02079604;
                if (Recomp.TakePendingResume(0x02079606)) goto __label__02079606;
                if (Recomp.TakePendingResume(0x02079610)) goto __resume_02079610;
            }
            // Charges the entry block's fetch cycles and lets the scheduler run any due events
            // before guest registers or memory change.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795C0, 6, true);
            Recomp.NoteBlock(ctx, 0x020795C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020795C8);
            // Pushes R3 and R14 as two words below SP, R3 at the lower address, then lowers SP by
            // 8. The pops after each call read them back in the same layout.
            uint __addr_pr_saved = ctx.R13 - 8;
            Memory.Write32(__addr_pr_saved, ctx.R3);
            Memory.Write32(__addr_pr_saved + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_saved, 2, true);
            ctx.R13 -= 8;
            // R2 gets a copy of R1, the row index, because R1 is reused below for the flag address
            // and the stride.
            uint __val = ctx.R1;
            uint __op2 = 0x00000000u;
            uint __result = __val + __op2;
            ctx.V = (int)((__val ^ __result) & (__op2 ^ __result)) < 0;
            ctx.R2 = __result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079614);
            ctx.R1 = 0x0219F7B9;
            ctx.R3 = Memory.Read8(ctx.R1);
            // Shifting left by 31 keeps only bit 0 of the byte, so Z is set when bit 0 is clear. C
            // takes bit 1, the last bit shifted out. A clear bit 0 sends control to the
            // zero-argument call at 0x02079606.
            uint __shifted = ctx.R3 << 31;
            ctx.Z = __shifted == 0;
            ctx.C = 0 != (ctx.R3 & 2u);
            ctx.R3 = __shifted;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079606, true);
                goto __label__02079606;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795C0, 2, true);
            // Signed test of the row index against zero. With a zero operand V is always clear, so
            // N != V means R2 is negative, and a negative index also takes the zero-argument call.
            uint __val_1 = ctx.R2;
            uint __op2_1 = 0x00000000u;
            uint __result_1 = __val_1 - __op2_1;
            ctx.N = (int)__result_1 < 0;
            ctx.C = __val_1 >= __op2_1;
            ctx.V = (int)((__val_1 ^ __op2_1) & (__val_1 ^ __result_1)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079606, true);
                goto __label__02079606;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795C0, 2, true);
            // The same signed test on the second index in R0, with the same exit.
            uint __val_2 = ctx.R0;
            uint __op2_2 = 0x00000000u;
            uint __result_2 = __val_2 - __op2_2;
            ctx.N = (int)__result_2 < 0;
            ctx.C = __val_2 >= __op2_2;
            ctx.V = (int)((__val_2 ^ __op2_2) & (__val_2 ^ __result_2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079606, true);
                goto __label__02079606;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795C0, 2, true) + CPUTiming.FetchCycles(0x020795E0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079618);
            // Address of the halfword is 0x021A1B8C + R2*598 + 20 + R0*20. For R2 = 1 and R0 = 2
            // that is 0x021A1B8C + 598 + 20 + 40 = 0x021A1E1E.
            ctx.R1 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207961C);
            ctx.R3 = 0x021A1B8C;
            uint __op1_2 = ctx.R2;
            uint __op2_3 = ctx.R1;
            uint __result_3 = __op1_2 * __op2_3;
            ctx.R1 = __result_3;
            ctx.R3 += ctx.R1;
            ctx.R1 = 20u;
            ctx.R3 += 20u;
            uint __op1_3 = ctx.R0;
            uint __op2_4 = ctx.R1;
            uint __result_4 = __op1_3 * __op2_4;
            ctx.R1 = __result_4;
            // Reads the 16-bit entry into R0. A zero entry goes to the call at 0x020795FA, which
            // passes all-zero arguments.
            ctx.R0 = Loads.Halfword(ctx.R3 + ctx.R1);
            uint __val_3 = ctx.R0;
            uint __op2_5 = 0x00000000u;
            uint __result_5 = __val_3 - __op2_5;
            ctx.Z = __result_5 == 0;
            ctx.C = __val_3 >= __op2_5;
            ctx.V = (int)((__val_3 ^ __op2_5) & (__val_3 ^ __result_5)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020795FA, true);
                goto __label__020795FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795E0, 4, true);
            // For a non-zero entry, R0 becomes 0 and R1 becomes the entry's own address (R3 + R1),
            // with flags set as an add would set them. R2 still holds the row index.
            ctx.R0 = 0;
            uint __op1_4 = ctx.R3;
            uint __op2_6 = ctx.R1;
            uint __result_6 = __op1_4 + __op2_6;
            ctx.N = (int)__result_6 < 0;
            ctx.Z = __result_6 == 0;
            ctx.C = __result_6 < __op1_4;
            ctx.V = (int)((__op1_4 ^ __result_6) & (__op2_6 ^ __result_6)) < 0;
            ctx.R1 = __result_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020744D0, true);
            // The callee gets an odd return address, so it returns to Thumb code at 0x020795F8.
            // PushActiveCall and PopActiveCall bracket the call with that return site.
            ctx.R14 = 0x020795F9;
            Recomp.PushActiveCall(0x020795F8);
            Funcs.FUN_020744D0(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this call's return site is not where it resumes, the
            // method leaves at once without popping its stack frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020795F8)) return;
        __resume_020795F8:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020795E0, 1, true);
            // Pops R3 and the saved return address, giving back the 8 bytes pushed at entry.
            uint __addr_pr = ctx.R13;
            uint __addr_pr_res = __addr_pr;
            ctx.R3 = Memory.Read32(__addr_pr_res);
            uint __next_pc = Memory.Read32(__addr_pr_res + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res, 2, false);
            ctx.R13 += 8;
            __return_pc = __next_pc;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc, (__next_pc & 1) != 0);
            // A popped address equal to the entry R14 is a normal return. Either of the two branch
            // targets re-enters this routine. Any other address from 0x020795CA up to 0x0207961F
            // raises JumpError, and an address outside that range is followed with IndirectJump
            // and TailJump.
            if ((__next_pc & ~1u) == __returnAddress_mask) goto __returnLabel;
            switch (__next_pc & ~1u)
            {
                case 0x020795FA:
                    goto __label__020795FA;
                case 0x02079606:
                    goto __label__02079606;
            }
            if ((__next_pc & ~1u) >= 0x020795CA && (__next_pc & ~1u) < 0x02079620)
            {
                throw Recomp.JumpError("FUN_020795C8", 0x020795F8, __next_pc);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
            goto __returnLabel;
        __label__020795FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020795E0, 3, true) + CPUTiming.FetchCycles(0x02079600, 2, true);
            // R0, R1 and R2 are all zeroed. The move of zero sets Z and clears N.
            ctx.R0 = 0;
            ctx.R1 = 0;
            uint __op2_9 = 0x00000000u;
            uint __val_9 = __op2_9;
            ctx.N = (int)__val_9 < 0;
            ctx.Z = __val_9 == 0;
            ctx.R2 = __val_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
            // Return site 0x02079604 is used both for resuming and in the error report after the
            // pop.
            ctx.R14 = 0x02079605;
            Recomp.PushActiveCall(0x02079604);
            Funcs.FUN_020739E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079604)) return;
        __resume_02079604:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079600, 1, true);
            // Same pop and return dispatch as after the first call, with 0x02079604 reported to
            // JumpError.
            uint __addr_pr_1 = ctx.R13;
            uint __addr_pr_res_1 = __addr_pr_1;
            ctx.R3 = Memory.Read32(__addr_pr_res_1);
            uint __next_pc_1 = Memory.Read32(__addr_pr_res_1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res_1, 2, false);
            ctx.R13 += 8;
            __return_pc = __next_pc_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc_1, (__next_pc_1 & 1) != 0);
            if ((__next_pc_1 & ~1u) == __returnAddress_mask) goto __returnLabel;
            switch (__next_pc_1 & ~1u)
            {
                case 0x020795FA:
                    goto __label__020795FA;
                case 0x02079606:
                    goto __label__02079606;
            }
            if ((__next_pc_1 & ~1u) >= 0x020795CA && (__next_pc_1 & ~1u) < 0x02079620)
            {
                throw Recomp.JumpError("FUN_020795C8", 0x02079604, __next_pc_1);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc_1);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
            goto __returnLabel;
        __label__02079606:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079600, 5, true);
            ctx.R0 = 0;
            ctx.R1 = 0;
            uint __op2_10 = 0x00000000u;
            uint __val_10 = __op2_10;
            ctx.N = (int)__val_10 < 0;
            ctx.Z = __val_10 == 0;
            ctx.R2 = __val_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
            ctx.R14 = 0x02079611;
            Recomp.PushActiveCall(0x02079610);
            Funcs.FUN_020739E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079610)) return;
        __resume_02079610:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079600, 1, true);
            // Final pop and dispatch. Unlike the two above, it reaches __returnLabel by falling
            // through, since that label comes next.
            uint __addr_pr_2 = ctx.R13;
            uint __addr_pr_res_2 = __addr_pr_2;
            ctx.R3 = Memory.Read32(__addr_pr_res_2);
            uint __next_pc_2 = Memory.Read32(__addr_pr_res_2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res_2, 2, false);
            ctx.R13 += 8;
            __return_pc = __next_pc_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc_2, (__next_pc_2 & 1) != 0);
            if ((__next_pc_2 & ~1u) == __returnAddress_mask) goto __returnLabel;
            switch (__next_pc_2 & ~1u)
            {
                case 0x020795FA:
                    goto __label__020795FA;
                case 0x02079606:
                    goto __label__02079606;
            }
            if ((__next_pc_2 & ~1u) >= 0x020795CA && (__next_pc_2 & ~1u) < 0x02079620)
            {
                throw Recomp.JumpError("FUN_020795C8", 0x02079610, __next_pc_2);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc_2);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
        // CPSR bit 5, the Thumb flag, is set from bit 0 of the popped return address, so an odd
        // return address leaves Thumb state on.
        __returnLabel:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__return_pc & 1) << 5, 0xFF);
        }
    }
}
