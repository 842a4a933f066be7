/*
 * Runs a Thumb routine that calls FUN_02074408 with R0 zero and R1 chosen by a flag. It copies the
 * argument from R0 into R1, saves R3 and the return address, and tests bit 0 of the byte at
 * 0x0219F7B9. With bit 0 set, R1 keeps the argument; with it clear, R1 is zeroed. After either
 * call it pops the saved pair and returns through the popped address.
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
        public static void FUN_02079648(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02079648);
            // The entry R14 with bit 0 cleared, saved before calls overwrite R14. A popped address
            // equal to it is an ordinary return.
            uint __returnAddress_mask = ctx.R14 & ~1u;
            // Holds the popped return address, and __returnLabel takes the Thumb bit from it.
            uint __returnTarget = 0u;
            // A pending resume re-enters after either call, or at the zero-R1 branch, without
            // redoing the push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207965A)) goto __resume_0207965A;
                if (Recomp.TakePendingResume(0x0207965C)) goto __label__0207965C;
                if (Recomp.TakePendingResume(0x02079664)) goto __resume_02079664;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079640, 6, true);
            Recomp.NoteBlock(ctx, 0x02079648);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02079648);
            // Pushes R3 and R14 as an 8-byte pair below SP and lowers SP to match.
            uint __addr_pr_saved = ctx.R13 - 8;
            Memory.Write32(__addr_pr_saved, ctx.R3);
            Memory.Write32(__addr_pr_saved + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_saved, 2, true);
            ctx.R13 -= 8;
            // R1 gets the argument before R0 is reused as the flag address.
            uint __val = ctx.R0;
            uint __op2 = 0x00000000u;
            uint __result = __val + __op2;
            ctx.V = (int)((__val ^ __result) & (__op2 ^ __result)) < 0;
            ctx.R1 = __result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079668);
            ctx.R0 = 0x0219F7B9;
            ctx.R2 = Memory.Read8(ctx.R0);
            // Keeps only bit 0 of the flag byte. Z set means the bit is clear, and control goes to
            // 0x0207965C.
            uint __shifted = ctx.R2 << 31;
            ctx.Z = __shifted == 0;
            ctx.C = 0 != (ctx.R2 & 2u);
            ctx.R2 = __shifted;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207965C, true);
                goto __label__0207965C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079640, 3, true);
            // With bit 0 set, only R0 is zeroed. An argument of 3 therefore reaches FUN_02074408
            // as R0 = 0, R1 = 3.
            uint __val_1 = 0u;
            ctx.N = (int)__val_1 < 0;
            ctx.Z = __val_1 == 0;
            ctx.R0 = __val_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02074408, true);
            ctx.R14 = 0x0207965B;
            Recomp.PushActiveCall(0x0207965A);
            Funcs.FUN_02074408(ctx);
            Recomp.PopActiveCall();
            // During an unwind, return now unless resuming at this call's return site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207965A)) return;
        __resume_0207965A:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079640, 1, true);
            // Pops R3 and the return address, then dispatches: a normal return, re-entry at
            // 0x0207965C, JumpError for other addresses inside the routine, or an indirect tail
            // jump.
            uint __addr_pr = ctx.R13;
            uint __addr_pr_res = __addr_pr;
            ctx.R3 = Memory.Read32(__addr_pr_res);
            uint __next_pc = Memory.Read32(__addr_pr_res + 4);
            __returnTarget = __next_pc;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc, (__next_pc & 1) != 0);
            if ((__next_pc & ~1u) == __returnAddress_mask) goto __returnLabel;
            if ((__next_pc & ~1u) == 0x0207965C) goto __label__0207965C;
            if ((__next_pc & ~1u) >= 0x0207964A && (__next_pc & ~1u) < 0x0207966C)
            {
                throw Recomp.JumpError("FUN_02079648", 0x0207965A, __next_pc);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
            goto __returnLabel;
        __label__0207965C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079640, 2, true) + CPUTiming.FetchCycles(0x02079660, 2, true);
            // With bit 0 clear, both R0 and R1 are zero for the call.
            ctx.R0 = 0;
            uint __val_2 = 0u;
            ctx.N = (int)__val_2 < 0;
            ctx.Z = __val_2 == 0;
            ctx.R1 = __val_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02074408, true);
            ctx.R14 = 0x02079665;
            Recomp.PushActiveCall(0x02079664);
            Funcs.FUN_02074408(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079664)) return;
        __resume_02079664:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079660, 1, true);
            // Same pop and dispatch after the second call, with 0x02079664 as the reported site.
            uint __addr_pr_1 = ctx.R13;
            uint __addr_pr_res_1 = __addr_pr_1;
            ctx.R3 = Memory.Read32(__addr_pr_res_1);
            uint __next_pc_1 = Memory.Read32(__addr_pr_res_1 + 4);
            __returnTarget = __next_pc_1;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res_1, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc_1, (__next_pc_1 & 1) != 0);
            if ((__next_pc_1 & ~1u) == __returnAddress_mask) goto __returnLabel;
            if ((__next_pc_1 & ~1u) == 0x0207965C) goto __label__0207965C;
            if ((__next_pc_1 & ~1u) >= 0x0207964A && (__next_pc_1 & ~1u) < 0x0207966C)
            {
                throw Recomp.JumpError("FUN_02079648", 0x02079664, __next_pc_1);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc_1);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
        // The Thumb bit follows bit 0 of the popped return address.
        __returnLabel:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__returnTarget & 1) << 5, 0xFF);
        }
    }
}
