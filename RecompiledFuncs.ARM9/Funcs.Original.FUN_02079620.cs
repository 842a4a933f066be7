/*
 * Runs a short Thumb routine that forwards one argument to FUN_020739E0 depending on a flag. It
 * copies R0 into R1, saves R3 and the return address, and reads the byte at 0x0219F7B9. If bit 0
 * is set, it calls FUN_020739E0 with R0 and R2 zero and R1 still holding the argument. If bit 0 is
 * clear, R1 is zeroed too. Both paths then pop the saved pair and return through the popped
 * address.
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
        public static void FUN_02079620(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02079620);
            // The caller's return address without the Thumb bit, kept before the calls overwrite
            // R14 so each pop can tell a normal return from a jump.
            uint __returnAddress_mask = ctx.R14 & ~1u;
            uint __return_pc;
            // A pending resume jumps to the point after either call, or to the zero-argument
            // branch, skipping the push below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02079634)) goto __resume_02079634;
                if (Recomp.TakePendingResume(0x02079636)) goto __label__02079636;
                if (Recomp.TakePendingResume(0x02079640)) goto __resume_02079640;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079620, 6, true);
            Recomp.NoteBlock(ctx, 0x02079620);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02079620);
            // Pushes R3 then R14 and lowers SP by 8. Both pops read this pair back.
            uint __addr_pr_saved = ctx.R13 - 8;
            Memory.Write32(__addr_pr_saved, ctx.R3);
            Memory.Write32(__addr_pr_saved + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_saved, 2, true);
            ctx.R13 -= 8;
            // R1 takes the argument from R0 before R0 is reused for the flag address.
            uint __val = ctx.R0;
            uint __op2 = 0x00000000u;
            uint __result = __val + __op2;
            ctx.V = (int)((__val ^ __result) & (__op2 ^ __result)) < 0;
            ctx.R1 = __result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079644);
            ctx.R0 = 0x0219F7B9;
            ctx.R2 = Memory.Read8(ctx.R0);
            // Bit 0 of the flag byte ends up in bit 31. Z set means bit 0 was clear, which selects
            // the path that also zeroes R1.
            uint __shifted = ctx.R2 << 31;
            ctx.Z = __shifted == 0;
            ctx.C = 0 != (ctx.R2 & 2u);
            ctx.R2 = __shifted;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079636, true);
                goto __label__02079636;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079620, 4, true);
            // With bit 0 set, R0 and R2 become 0 while R1 keeps the argument. For example, an
            // argument of 7 reaches FUN_020739E0 as R1 = 7.
            ctx.R0 = 0;
            uint __val_1 = 0u;
            ctx.N = (int)__val_1 < 0;
            ctx.Z = __val_1 == 0;
            ctx.R2 = __val_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
            ctx.R14 = 0x02079635;
            Recomp.PushActiveCall(0x02079634);
            Funcs.FUN_020739E0(ctx);
            Recomp.PopActiveCall();
            // During an unwind, leave here unless the resume target is this call's return site
            // 0x02079634.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079634)) return;
        __resume_02079634:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079620, 1, true);
            // Pops R3 and the return address, then dispatches. A match with the entry R14 returns
            // normally and 0x02079636 re-enters the zero branch. Any other address inside the
            // routine raises JumpError, and any address outside it is followed as an indirect tail
            // jump.
            uint __addr_pr = ctx.R13;
            uint __addr_pr_res = __addr_pr;
            ctx.R3 = Memory.Read32(__addr_pr_res);
            uint __next_pc = Memory.Read32(__addr_pr_res + 4);
            __return_pc = __next_pc;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc, (__next_pc & 1) != 0);
            if ((__next_pc & ~1u) == __returnAddress_mask) goto __returnLabel;
            if ((__next_pc & ~1u) == 0x02079636) goto __label__02079636;
            if ((__next_pc & ~1u) >= 0x02079622 && (__next_pc & ~1u) < 0x02079648)
            {
                throw Recomp.JumpError("FUN_02079620", 0x02079634, __next_pc);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
            goto __returnLabel;
        __label__02079636:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079620, 5, true);
            // With bit 0 clear, all three argument registers are zero.
            ctx.R0 = 0;
            ctx.R1 = 0;
            uint __op2_1 = 0x00000000u;
            uint __val_10 = __op2_1;
            ctx.N = (int)__val_10 < 0;
            ctx.Z = __val_10 == 0;
            ctx.R2 = __val_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020739E0, true);
            ctx.R14 = 0x02079641;
            Recomp.PushActiveCall(0x02079640);
            Funcs.FUN_020739E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02079640)) return;
        __resume_02079640:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079640, 1, true);
            // Same pop and dispatch after the second call, reporting 0x02079640 on error.
            uint __addr_pr_1 = ctx.R13;
            uint __addr_pr_res_1 = __addr_pr_1;
            ctx.R3 = Memory.Read32(__addr_pr_res_1);
            uint __next_pc_1 = Memory.Read32(__addr_pr_res_1 + 4);
            __return_pc = __next_pc_1;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_pr_res_1, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__next_pc_1, (__next_pc_1 & 1) != 0);
            if ((__next_pc_1 & ~1u) == __returnAddress_mask) goto __returnLabel;
            if ((__next_pc_1 & ~1u) == 0x02079636) goto __label__02079636;
            if ((__next_pc_1 & ~1u) >= 0x02079622 && (__next_pc_1 & ~1u) < 0x02079648)
            {
                throw Recomp.JumpError("FUN_02079620", 0x02079640, __next_pc_1);
            }
            {
                uint __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __next_pc_1);
                Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
            }
        // CPSR bit 5, the Thumb flag, follows bit 0 of the popped return address: an odd address
        // sets it and an even one clears it.
        __returnLabel:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__return_pc & 1) << 5, 0xFF);
        }
    }
}
