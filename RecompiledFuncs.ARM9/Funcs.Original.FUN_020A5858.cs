/*
 * Runs one Thumb routine against the emulated CPU state in ctx, along with guest memory, cycle
 * counting and scheduler events, and keeps every register and flag effect. It saves R1–R7 and LR
 * on the guest stack and keeps the R0 argument in R5. Each later call gets R5 back in R0: first
 * one of two calls chosen by the sign of R1, then two calls with R1 = -1, then FUN_020AF290 with
 * those three results. A nonzero result returns 0, while a zero result leads to two more calls and
 * returns whatever the last one leaves in R0. Each call site has a label, so a pending resume or
 * an unwind can re-enter just after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A5858(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a5858);
            // data_mask is the caller's return address with the Thumb bit cleared, and both exits
            // compare the popped return address against it to tell a plain return from any other
            // jump. When a resume is pending, the switch tests the call-return addresses in order
            // and jumps to the label after the matching call; if none matches, execution starts at
            // the top as a fresh call.
            uint data_mask = ctx.R14 & 0xFFFFFFFE;            switch (Recomp.HasPendingResume ? 12 : 0)
            {
                case 12:
                    if (Recomp.TakePendingResume(0x020a586a)) goto label_0;
                    if (Recomp.TakePendingResume(0x020a586c)) goto label_1;
                    if (Recomp.TakePendingResume(0x020a5870)) goto label_2;
                    if (Recomp.TakePendingResume(0x020a587e)) goto label_3;
                    if (Recomp.TakePendingResume(0x020a5888)) goto label_4;
                    if (Recomp.TakePendingResume(0x020a589a)) goto label_5;
                    if (Recomp.TakePendingResume(0x020a58a2)) goto label_6;
                    if (Recomp.TakePendingResume(0x020a58aa)) goto label_7;
                    if (Recomp.TakePendingResume(0x020a58b2)) goto label_8;
                    break;
            }
            // The fetch cycles are added before the event check, so an event that falls due during
            // these fetches is handled before the body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5840, 4, true);
            Recomp.NoteBlock(ctx, 0x020a5858);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020a5858);
            // Pushes R1–R7 and LR as eight words, with the lowest register at the lowest address,
            // then lowers SP by 32. Both exits read this same layout back, and the saving from
            // sequential access is subtracted from the cycle count.
            uint old_R13 = ctx.R13;
            uint addr = old_R13 - 32;
            Memory.Write32(addr, ctx.R1);
            Memory.Write32(addr + 4, ctx.R2);
            Memory.Write32(addr + 8, ctx.R3);
            Memory.Write32(addr + 12, ctx.R4);
            Memory.Write32(addr + 16, ctx.R5);
            Memory.Write32(addr + 20, ctx.R6);
            Memory.Write32(addr + 24, ctx.R7);
            Memory.Write32(addr + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
            ctx.R13 = old_R13 - 32;
            // R5 keeps the incoming R0 for the rest of the routine, because each call below may
            // return a value in R0 and every later call needs the original passed again.
            ctx.R5 = ctx.R0;
            uint subtractor = 0;
            uint subtractend = ctx.R1;
            ctx.N = (int)(subtractend - subtractor) < 0;
            ctx.Z = subtractend - subtractor == 0;
            ctx.C = subtractend >= subtractor;
            ctx.V = (int)((subtractend ^ subtractor) & (subtractend ^ (subtractend - subtractor))) < 0;
            // This compares R1 with zero, and N != V means R1 is negative as a signed value. For
            // example, R1 = 0xFFFFFFFF gives N = 1 and V = 0, so control goes straight to the
            // FUN_020B0028 call with R1 unchanged.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a586c, true);
                goto label_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5860, 5, true);
            // For R1 >= 0, R1 becomes R1 + word[R5 + 40] - 1; with R1 = 3 and a stored 10 that is
            // 12. It is passed to FUN_020B0034 while R0 still equals R5.
            ctx.R2 = Loads.Word(ctx.R5 + 40);
            ctx.R1 = ctx.R1 + ctx.R2;
            uint subtractor_1 = 1;
            uint subtractend_1 = ctx.R1;
            ctx.N = (int)(subtractend_1 - subtractor_1) < 0;
            ctx.Z = subtractend_1 - subtractor_1 == 0;
            ctx.C = subtractend_1 >= subtractor_1;
            ctx.V = (int)((subtractend_1 ^ subtractor_1) & (subtractend_1 ^ (subtractend_1 - subtractor_1))) < 0;
            ctx.R1 = subtractend_1 - subtractor_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034, true);
            // LR is set to the call-return address with bit 0 set to mark Thumb state, matching
            // how this routine reads R14 on entry through data_mask.
            ctx.R14 = 0x020a586b;
            Recomp.PushActiveCall(0x020a586a);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, control continues here only if TryResumeAt accepts
            // this return point. Otherwise the routine returns at once so the unwind carries on to
            // its caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a586a))
                return;
label_0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5860, 1, true);
            // The non-negative path skips the label_1 call, so only one of the two first calls
            // runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5870, true);
            goto label_2;
label_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5860, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = 0x020a5871;
            Recomp.PushActiveCall(0x020a5870);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5870))
                return;
label_2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5860, 7, true);
            // R7 becomes 0xFFFFFFFF, and the flag-setting add of zero copies it into R1; adding
            // zero always leaves C and V clear. R4 keeps the result of whichever first call ran.
            ctx.R7 = 0;
            ctx.R7 = ~ctx.R7;
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint subtractor_2 = ctx.R7;
            uint add = 0;
            uint sum = subtractor_2 + add;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < subtractor_2;
            ctx.V = (int)((subtractor_2 ^ sum) & (add ^ sum)) < 0;
            ctx.R1 = sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = 0x020a587f;
            Recomp.PushActiveCall(0x020a587e);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a587e))
                return;
label_3:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5860, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5880, 4, true);
            // R6 keeps the result of the first call made with R1 = -1, and the second call is made
            // with the same R0 and R1.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint add_1 = ctx.R7;
            uint add_2 = 0;
            uint sum_1 = add_1 + add_2;
            ctx.N = (int)sum_1 < 0;
            ctx.Z = sum_1 == 0;
            ctx.C = sum_1 < add_1;
            ctx.V = (int)((add_1 ^ sum_1) & (add_2 ^ sum_1)) < 0;
            ctx.R1 = sum_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = 0x020a5889;
            Recomp.PushActiveCall(0x020a5888);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a5888))
                return;
label_4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5880, 9, true);
            // R7 is reset to 0 and written to SP and SP+4, the slots where R1 and R2 were saved on
            // entry. R7 also becomes the return value on the nonzero path. FUN_020AF290 gets R0 =
            // R5, R1 = R4, R2 = R6 and R3 = the latest result.
            ctx.R7 = 0;
            ctx.R3 = ctx.R0;
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint add_3 = ctx.R6;
            uint add_4 = 0;
            uint sum_2 = add_3 + add_4;
            ctx.N = (int)sum_2 < 0;
            ctx.Z = sum_2 == 0;
            ctx.C = sum_2 < add_3;
            ctx.V = (int)((add_3 ^ sum_2) & (add_4 ^ sum_2)) < 0;
            ctx.R2 = sum_2;
            Memory.Write32(ctx.R13 + 4, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020af290, true);
            ctx.R14 = 0x020a589b;
            Recomp.PushActiveCall(0x020a589a);
            Funcs.FUN_020AF290(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a589a))
                return;
label_5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5880, 2, true);
            uint test = ctx.R0;
            ctx.Z = test == 0;
            // A zero result from FUN_020AF290 goes on to the two final calls, while any other
            // result returns 0 through R7.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020a58a2, true);
                goto label_6;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5880, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020a58a0, 1, true);
                Scheduler.Cycles++;
                uint operand = ctx.R7;
                uint add_5 = 0;
                uint sum_3 = operand + add_5;
                ctx.N = (int)sum_3 < 0;
                ctx.Z = sum_3 == 0;
                ctx.C = sum_3 < operand;
                ctx.V = (int)((operand ^ sum_3) & (add_5 ^ sum_3)) < 0;
                ctx.R0 = sum_3;
                // Pops the eight words pushed on entry back into R1–R7 plus a return address, then
                // raises SP by 32.
                uint return_address = ctx.R13;
                uint addr_1 = return_address;
                ctx.R1 = Memory.Read32(addr_1);
                ctx.R2 = Memory.Read32(addr_1 + 4);
                ctx.R3 = Memory.Read32(addr_1 + 8);
                ctx.R4 = Memory.Read32(addr_1 + 12);
                ctx.R5 = Memory.Read32(addr_1 + 16);
                ctx.R6 = Memory.Read32(addr_1 + 20);
                ctx.R7 = Memory.Read32(addr_1 + 24);
                uint return_address_1 = Memory.Read32(addr_1 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 8, false);
                ctx.R13 = return_address + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_1, (return_address_1 & 1) != 0);
                // A popped address equal to data_mask is the plain return, and known internal
                // targets jump to their labels. Any other address from 0x020a585a up to 0x020a58b7
                // throws, since 0x020a585a + 94 = 0x020a58b8. The unsigned subtraction wraps lower
                // addresses to large values, so they skip the throw. Those lower addresses and any
                // higher ones go through IndirectJump and then TailJump.
                if ((return_address_1 & ~1u) != data_mask)
                {
                    switch (return_address_1 & ~1u)
                    {
                        case 0x020a586c: goto label_1;
                        case 0x020a5870: goto label_2;
                        case 0x020a58a2: goto label_6;
                        default:
                            if ((return_address_1 & ~1u) - 0x020a585a < 94)
                                throw Recomp.JumpError("FUN_020A5858", 0x020a58a0, return_address_1);

                            break;
                    }

                    uint tail_target = ctx.R14;
                    Recomp.IndirectJump(ctx, return_address_1);
                    Recomp.TailJump(ctx, tail_target, data_mask);
                }
                // CPSR bit 5 (Thumb state) is set from bit 0 of the return address, so execution
                // continues in the instruction set of the return point.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((return_address_1 & 1) << 5), 0xFF);
                return;
            }
label_6:;
            // R0 is set back to R5 and R1 to 1. N and Z come from the constant and C and V from
            // the add of zero, so all four flags are defined before FUN_020AFFE0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a58a0, 4, true);
            uint tester = ctx.R5;
            uint add_6 = 0;
            uint sum_4 = tester + add_6;
            ctx.C = sum_4 < tester;
            ctx.V = (int)((tester ^ sum_4) & (add_6 ^ sum_4)) < 0;
            ctx.R0 = sum_4;
            uint immediate = 1;
            ctx.N = (int)immediate < 0;
            ctx.Z = immediate == 0;
            ctx.R1 = immediate;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020affe0, true);
            ctx.R14 = 0x020a58ab;
            Recomp.PushActiveCall(0x020a58aa);
            Funcs.FUN_020AFFE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a58aa))
                return;
label_7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a58a0, 4, true);
            // The constant put in R1 comes from a literal word at 0x020a58b4, which is charged as
            // a word read; R0 is again R5.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a58b4);
            ctx.R1 = 0x02108e11;
            uint add_7 = ctx.R5;
            uint add_8 = 0;
            uint sum_5 = add_7 + add_8;
            ctx.N = (int)sum_5 < 0;
            ctx.Z = sum_5 == 0;
            ctx.C = sum_5 < add_7;
            ctx.V = (int)((add_7 ^ sum_5) & (add_8 ^ sum_5)) < 0;
            ctx.R0 = sum_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);
            ctx.R14 = 0x020a58b3;
            Recomp.PushActiveCall(0x020a58b2);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a58b2))
                return;
label_8:;
            // This exit leaves R0 as FUN_020A5B64 returned it. The pop and return-address check
            // repeat the nonzero-path exit, with 0x020a58b2 reported in JumpError.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a58a0, 1, true);
            Scheduler.Cycles++;
            uint return_address_2 = ctx.R13;
            uint addr_2 = return_address_2;
            ctx.R1 = Memory.Read32(addr_2);
            ctx.R2 = Memory.Read32(addr_2 + 4);
            ctx.R3 = Memory.Read32(addr_2 + 8);
            ctx.R4 = Memory.Read32(addr_2 + 12);
            ctx.R5 = Memory.Read32(addr_2 + 16);
            ctx.R6 = Memory.Read32(addr_2 + 20);
            ctx.R7 = Memory.Read32(addr_2 + 24);
            uint return_address_3 = Memory.Read32(addr_2 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 8, false);
            ctx.R13 = return_address_2 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_address_3, (return_address_3 & 1) != 0);
            if ((return_address_3 & ~1u) != data_mask)
            {
                switch (return_address_3 & ~1u)
                {
                    case 0x020a586c: goto label_1;
                    case 0x020a5870: goto label_2;
                    case 0x020a58a2: goto label_6;
                    default:
                        if ((return_address_3 & ~1u) - 0x020a585a < 94)
                            throw Recomp.JumpError("FUN_020A5858", 0x020a58b2, return_address_3);

                        break;
                }

                uint tail_target_1 = ctx.R14;
                Recomp.IndirectJump(ctx, return_address_3);
                Recomp.TailJump(ctx, tail_target_1, data_mask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((return_address_3 & 1) << 5), 0xFF);
        }
    }
}
