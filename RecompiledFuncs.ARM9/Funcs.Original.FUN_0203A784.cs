/*
 * Runs a Thumb routine against the register context. It saves R3–R7 and the link value on the
 * emulated stack, then calls FUN_020B25F4 on four fields of the base in R0, at offsets 16, 28, 40
 * and 52. Next it calls FUN_02026E04 on the base and walks the count and stride that the returned
 * pointer holds, calling FUN_020B2560 on offsets 52, 40, 28 and 16 of each element. It finishes
 * with FUN_02026CE8 on the base and pops the saved registers. Each block charges cycles to
 * Scheduler.Cycles, and each call has a numbered resume label, so an unwinding run can leave early
 * or re-enter mid-routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203A784(RecompContext ctx)
        {
            Recomp.NoteEntry(33793924);
            // Captured before any call overwrites R14; the epilogue compares the popped return
            // value with it to choose between a plain return and a jump.
            uint return_addr = ctx.R14 & ~1U;
            // On re-entry, control jumps to the first resume label that TakePendingResume accepts
            // and skips the prologue; the labels follow the order of the calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33793934)) goto L_L0;
                if (Recomp.TakePendingResume(33793942)) goto L_L1;
                if (Recomp.TakePendingResume(33793950)) goto L_L2;
                if (Recomp.TakePendingResume(33793958)) goto L_L3;
                if (Recomp.TakePendingResume(33793964)) goto L_L4;
                if (Recomp.TakePendingResume(33793972)) goto L_L5;
                if (Recomp.TakePendingResume(33793980)) goto L_L6;
                if (Recomp.TakePendingResume(33793988)) goto L_L7;
                if (Recomp.TakePendingResume(33793996)) goto L_L8;
                if (Recomp.TakePendingResume(33794004)) goto L_L9;
                if (Recomp.TakePendingResume(33794008)) goto L_L10;
                if (Recomp.TakePendingResume(33794018)) goto L_L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33793920, 5, true);
            Recomp.NoteBlock(ctx, 33793924);
            // Events are serviced here and again at the loop head, so a long loop still reaches
            // them once per element.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33793924);
            // Six words go below the old stack pointer, R3 at offset 0 up to R14 at 20; with R13 =
            // 0x1000 they land at 0xFE8..0xFFC and R13 becomes 0xFE8.
            uint old_sp = ctx.R13;
            uint addr = old_sp - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, unchecked(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = old_sp - 24;
            // R6 keeps the incoming base for the whole routine, because R0 is overwritten by each
            // call's argument and result.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285044, true);
            // The link value is the resume point plus one; its low bit is bit 0, which the
            // epilogue reads to set Thumb state.
            ctx.R14 = 33793935;
            Recomp.PushActiveCall(33793934);
            Funcs.FUN_020B25F4(ctx);
            Recomp.PopActiveCall();
            // If a call began unwinding, the routine returns at once unless TryResumeAt accepts
            // this point, in which case execution continues at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793934)) return;
        L_L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793920, 4, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285044, true);
            ctx.R14 = 33793943;
            Recomp.PushActiveCall(33793942);
            Funcs.FUN_020B25F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793942)) return;
        L_L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793920, 4, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285044, true);
            ctx.R14 = 33793951;
            Recomp.PushActiveCall(33793950);
            Funcs.FUN_020B25F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793950)) return;
        L_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793920, 1, true) + CPUTiming.FetchCycles(33793952, 3, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(34285044, true);
            ctx.R14 = 33793959;
            Recomp.PushActiveCall(33793958);
            Funcs.FUN_020B25F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793958)) return;
        L_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793952, 3, true);
            ctx.R0 = ctx.R6;
            // Adding zero passes the base itself; the pointer FUN_02026E04 leaves in R0 is read
            // right after.
            ctx.R0 = ctx.ADDS_32(ctx.R0, 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33793965;
            Recomp.PushActiveCall(33793964);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793964)) return;
        L_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793952, 4, true);
            ctx.R5 = ctx.R6;
            // The first word at the returned pointer is used as the element stride and the second
            // as the element count, while R5 starts at the base.
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33794008, true);
            // Jumping straight to the count test means a count of zero runs no loop body.
            goto L_L10;
        L_L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793952, 4, true);
            Recomp.NoteBlock(ctx, 33793972);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33793972);
            ctx.R0 = ctx.R5;
            // Inside the loop the fields are visited in the reverse order of the setup calls: 52,
            // 40, 28, then 16.
            ctx.R0 = ctx.ADDS_32(ctx.R0, 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33793981;
            Recomp.PushActiveCall(33793980);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793980)) return;
        L_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793952, 2, true) + CPUTiming.FetchCycles(33793984, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33793989;
            Recomp.PushActiveCall(33793988);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793988)) return;
        L_L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793984, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33793997;
            Recomp.PushActiveCall(33793996);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33793996)) return;
        L_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793984, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.ADDS_32(ctx.R0, 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = 33794005;
            Recomp.PushActiveCall(33794004);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794004)) return;
        L_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793984, 2, true);
            // With stride 0x40 and count 3, the loop handles R5 = base, base+0x40 and base+0x80.
            ctx.R5 = ctx.ADD_32(ctx.R5, ctx.R7);
            ctx.R4 = ctx.R4 - 1;
        L_L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33793984, 2, true);
            uint cmp = ctx.R4;
            // Z alone drives the loop branch; the decrement of R4 above does not touch the flags.
            ctx.Z = cmp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33793972, true);
                goto L_L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33793984, 2, true) + CPUTiming.FetchCycles(33794016, 1, true);
            ctx.R0 = ctx.ADDS_32(ctx.R6, 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 33794019;
            Recomp.PushActiveCall(33794018);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794018)) return;
        L_L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33794016, 1, true) + 1;
            // The saved words are read back in push order, and R13 returns to its entry value; the
            // sixth word is the target to branch to.
            uint ldm = ctx.R13;
            uint addr_0 = ldm;
            ctx.R3 = Memory.Read32(addr_0);
            ctx.R4 = Memory.Read32(addr_0 + 4);
            ctx.R5 = Memory.Read32(addr_0 + 8);
            ctx.R6 = Memory.Read32(addr_0 + 12);
            ctx.R7 = Memory.Read32(addr_0 + 16);
            uint value = Memory.Read32(addr_0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 6, false);
            ctx.R13 = ldm + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1) != 0);
            if ((value & ~1U) != return_addr)
            {
                // Two targets map back onto labels in this routine: the loop head and the count
                // test.
                switch (value & ~1U)
                {
                    case 33793972:
                        goto L_L5;
                    case 33794008:
                        goto L_L10;
                }
                // Unsigned subtraction makes this a range test, because values below 33793926 wrap
                // to large numbers, so only unhandled values among the 94 from 33793926 upward
                // throw.
                if ((value & ~1U) - 33793926 < 94)
                    throw Recomp.JumpError("FUN_0203A784", 33794018, value);
                uint lr = ctx.R14;
                // Any other target goes through IndirectJump, and TailJump then gets the link
                // value read before that jump together with the entry return address.
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, lr, return_addr);
            }
            // The Thumb state bit, CPSR bit 5, is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~32U | (value & 1) << 5, 255);
            return;
        }
    }
}
