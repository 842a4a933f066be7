/*
 * Runs a recompiled Thumb routine that saves R4 and the link register, calls FUN_0202583C four
 * times with different R0/R1 argument pairs, then restores R4 and returns through the saved
 * address. The Scheduler cycle count is charged along the way, and pending events are serviced at
 * block entry. A label follows each call, so an unwound run can resume right after that call.
 * Resuming depends on the stack frame pushed by the interrupted run still being in place.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

// This file contains function implementations emitted by the static recompiler.

public static partial class Funcs
{
    public static partial class Original
    {
        //Return: void
        public static void FUN_02025F58(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02025F58);
            // Bit 0 only marks Thumb state, so it is cleared here so that the popped return
            // address can later be compared with the caller's link register.
            uint thumb_return_addr = ctx.R14 & 0xfffffffe;
            // pending_resume<0x02025F64>
            // pending_resume<0x02025F6C>
            // pending_resume<0x02025F74>
            // pending_resume<0x02025F7C>
            if (Recomp.HasPendingResume)
            {
                // A pending resume jumps past the push and any earlier calls, so the final pop
                // reads R4 and the return address from the frame the interrupted run left at R13.
                if (Recomp.TakePendingResume(0x02025F64)) goto call_return_addr_0x02025f64;
                if (Recomp.TakePendingResume(0x02025F6C)) goto call_return_addr_0x02025f6c;
                if (Recomp.TakePendingResume(0x02025F74)) goto call_return_addr_0x02025f74;
                if (Recomp.TakePendingResume(0x02025F7C)) goto call_return_addr_0x02025f7c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F40, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F60, 2, true);
            Recomp.NoteBlock(ctx, 0x02025F58);
            // Events are serviced once per entry, only after this block's fetch cycles have been
            // added.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02025F58);
            {
                uint sp = ctx.R13;
                // R4 goes at sp-8 and LR at sp-4, so with sp=0x1000 they land at 0xFF8 and 0xFFC,
                // and R13 becomes 0xFF8.
                uint push_address = sp - 8;
                Memory.Write32(push_address, ctx.R4);
                Memory.Write32(push_address + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_address, 2, true);
                ctx.R13 = sp - 8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025F80);
            ctx.R4  = 0x02025B11;
            ctx.R1  = 0x00000040;
            uint eval_x_40 = ctx.R4;
            uint eval_y_0 = 0;
            // Adding zero copies R4 into R0 while setting flags: N takes bit 31 and Z is set on
            // zero, but C and V always come out false because the result equals the operand.
            uint eval_result_0 = eval_x_40 + eval_y_0;
            ctx.N = (int)eval_result_0 < 0;
            ctx.Z = eval_result_0 == 0;
            ctx.C = eval_result_0 < eval_x_40;
            ctx.V = ((int)((eval_x_40 ^ eval_result_0) & (eval_y_0 ^ eval_result_0)) < 0);
            ctx.R0 = eval_result_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202583C, true);
            // The return address is written with bit 0 set to mark a Thumb return.
            ctx.R14 = 0x02025f65;
            Recomp.PushActiveCall(0x02025F64);
            FUN_0202583C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this return point does not take the resume, the
            // function returns at once and passes the unwind upward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025F64)) return;

            call_return_addr_0x02025f64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F60, 4, true);
            uint eval_x_R4;
            // R4 still holds the value set before the first call, so the second call gets the same
            // R0 only if FUN_0202583C leaves R4 unchanged.
            eval_x_R4 = ctx.R4;
            uint eval_y_0x00000000_1;
            eval_y_0x00000000_1 = 0x00000000;
            uint eval_result_1;
            eval_result_1 = eval_x_R4 + eval_y_0x00000000_1;
            ctx.C = eval_result_1 < eval_x_R4;
            ctx.V = ((int)((eval_x_R4 ^ eval_result_1) & (eval_y_0x00000000_1 ^ eval_result_1)) < 0);
            ctx.R0 = eval_result_1;
            uint eval_x_0x00000024;
            eval_x_0x00000024 = 0x00000024;
            uint eval_result_2;
            eval_result_2 = eval_x_0x00000024;
            // N and Z are overwritten by the move of 0x24 into R1, so both end up false, while C
            // and V from the add stay false.
            ctx.N = (int)eval_result_2 < 0;
            ctx.Z = eval_result_2 == 0;
            ctx.R1 = eval_result_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202583C, true);
            ctx.R14 = 0x02025f6d;
            Recomp.PushActiveCall(0x02025F6C);
            FUN_0202583C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025F6C)) return;

            call_return_addr_0x02025f6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025F84);
            ctx.R0  = 0x02025945;
            uint eval_x_0x0000005f;
            eval_x_0x0000005f = 0x0000005f;
            uint eval_result_3;
            eval_result_3 = eval_x_0x0000005f;
            ctx.N = (int)eval_result_3 < 0;
            ctx.Z = eval_result_3 == 0;
            ctx.R1 = eval_result_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202583C, true);
            ctx.R14 = 0x02025f75;
            Recomp.PushActiveCall(0x02025F74);
            FUN_0202583C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025F74)) return;

            call_return_addr_0x02025f74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025F88);
            ctx.R0  = 0x02025B69;
            uint eval_x_0x0000006e;
            eval_x_0x0000006e = 0x0000006e;
            uint eval_result_4;
            eval_result_4 = eval_x_0x0000006e;
            ctx.N = (int)eval_result_4 < 0;
            ctx.Z = eval_result_4 == 0;
            ctx.R1 = eval_result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202583C, true);
            ctx.R14 = 0x02025f7d;
            Recomp.PushActiveCall(0x02025F7C);
            FUN_0202583C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025F7C)) return;

            call_return_addr_0x02025f7c:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025F60, 1, true);
            uint ldr_address_0 = ctx.R13;
            uint ldm_address = ldr_address_0;
            // R4 and the return address are read back in push order, and R13 rises by 8 to drop
            // the frame.
            ctx.R4 = Memory.Read32(ldm_address);
            uint ldr_value_0 = Memory.Read32(ldm_address + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_address, 2, false);
            ctx.R13 = ldr_address_0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ldr_value_0, (ldr_value_0 & 1) != 0);
            // A popped address equal to the caller's link register is a plain return and falls
            // through to the CPSR update.
            if ((ldr_value_0 & 0xfffffffe) != thumb_return_addr)
            {
                // A target inside this routine's own range, 0x02025F5A up to 0x02025F8B, is raised
                // as a jump error rather than followed.
                if ((ldr_value_0 & 0xfffffffe) >= 0x02025F5A && (ldr_value_0 & 0xfffffffe) < 0x02025F8C)
                    throw Recomp.JumpError("FUN_02025F58", 0x02025f7c, ldr_value_0);
                uint caller_ra = ctx.R14;
                Recomp.IndirectJump(ctx, ldr_value_0);
                // Any other target is run as an indirect jump and then handed to TailJump with the
                // caller's link register.
                Recomp.TailJump(ctx, caller_ra, thumb_return_addr);
            }
            // The mask 4294967263 clears CPSR bit 5, the Thumb bit, and bit 0 of the return address
            // then fills it.
            ctx.WriteCPSR((ctx.CPSR & 4294967263) | (((ldr_value_0 >> 0) & 1) << 5), 255);

        }
    }
}
