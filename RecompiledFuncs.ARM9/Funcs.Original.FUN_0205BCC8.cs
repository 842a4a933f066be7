/*
 * Saves R4–R7 and LR on the stack, reserves 108 bytes of locals, and picks a pair of values for R4
 * and R6 from R1 (0, 1, or anything else giving zeros). It then calls a function pointer read from
 * word 16 of the table that [R0] points to, keeps that result at SP+4, and passes the area at
 * SP+72 to FUN_020326DC. A loop follows: each pass calls FUN_0200FBC4, FUN_02030AB4, possibly
 * FUN_020308D4, and then FUN_02032774, while R5 counts passes in 8 bits. The loop stops once bit 0
 * of the halfword at SP+102 is set, after which the frame is popped and control goes wherever the
 * popped LR points. Cycle costs are charged per block, and pending-resume checks let an unwound
 * call stack re-enter at any call site.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205BCC8(RecompContext ctx)
        {
Recomp.NoteEntry(33930440U);
            // return_target is the caller's return address with bit 0 cleared; the epilogue
            // compares the popped LR against it to tell a plain return from a jump elsewhere.
            uint return_target = ctx.R14 & 4294967294U;
            // When a pending resume is active, each resume point is tried in address order, and
            // the first match jumps straight to its label, skipping the prologue and its stack
            // writes.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33930460U)) goto L_205BCDC;
                if (Recomp.TakePendingResume(33930466U)) goto L_205BCE2;
                if (Recomp.TakePendingResume(33930470U)) goto L_205BCE6;
                if (Recomp.TakePendingResume(33930482U)) goto L_205BCF2;
                if (Recomp.TakePendingResume(33930504U)) goto L_205BD08;
                if (Recomp.TakePendingResume(33930508U)) goto L_205BD0C;
                if (Recomp.TakePendingResume(33930522U)) goto L_205BD1A;
                if (Recomp.TakePendingResume(33930530U)) goto L_205BD22;
                if (Recomp.TakePendingResume(33930542U)) goto L_205BD2E;
                if (Recomp.TakePendingResume(33930554U)) goto L_205BD3A;
                if (Recomp.TakePendingResume(33930560U)) goto L_205BD40;
                if (Recomp.TakePendingResume(33930566U)) goto L_205BD46;
                if (Recomp.TakePendingResume(33930582U)) goto L_205BD56;
                if (Recomp.TakePendingResume(33930584U)) goto L_205BD58;
            }
            // The entry block's cycle cost is charged first, and if the running count has reached
            // NextEvent, scheduler events are serviced before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33930432U, 7, true);
            Recomp.NoteBlock(ctx, 33930440U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930440U);
            uint addr_21 = ctx.R13;
            // The push stores five words upward from SP-20, so LR lands at the old SP-4 and is
            // read back into tmp_452 on exit; SequentialSaving then subtracts cycles for the
            // sequential burst.
            uint addr_22 = addr_21 - 20U;
            Memory.Write32(addr_22, ctx.R4);
            Memory.Write32(addr_22 + 4U, ctx.R5);
            Memory.Write32(addr_22 + 8U, ctx.R6);
            Memory.Write32(addr_22 + 12U, ctx.R7);
            Memory.Write32(addr_22 + 16U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_22, 5, true);
            ctx.R13 = addr_21 - 20U;
            // The 108-byte local area is used as follows: SP+0 gets the constant 1, SP+4 the first
            // call's result, SP+8 an area handed to FUN_0200FBC4 and FUN_02030AB4, and SP+72 the
            // area whose halfword at offset 30 ends the loop.
            ctx.R13 -= 108;
            // R7 keeps the incoming object pointer until the first call; R4 and R6 stay 0 for any
            // R1 other than 0 or 1.
            ctx.R7 = ctx.R0;
            ctx.R4 = 0;
            ctx.R6 = 0;
            uint tmpS0_111 = ctx.R1;
            ctx.Z = tmpS0_111 == 0;
            // R1 = 0 falls into L_205BCDC, R1 = 1 jumps to L_205BCE2, and any other value skips
            // both. For example, R1 = 5 gives 5-1 = 4, which is not zero, so control reaches
            // L_205BCE6 with R4 = R6 = 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930460U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33930432U, 2, true);
                uint tmp_409 = ctx.R1 - 1;
                ctx.Z = tmp_409 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33930466U, true);
                    goto L_205BCE2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33930432U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33930470U, true);
                goto L_205BCE6;
            }
        L_205BCDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930432U, 2, true) + CPUTiming.FetchCycles(33930464U, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930592U);
            // Each constant is charged as a word load from the address given to ReadWordCycles
            // before it is placed in its register.
            ctx.R4 = 4103;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930596U);
            ctx.R6 = 34601444;
            // This path jumps to the common code at L_205BCE6, while the R1 = 1 path reaches it by
            // falling through.
            Scheduler.Cycles += CPUTiming.JumpCycles(33930470U, true);
            goto L_205BCE6;
        L_205BCE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930464U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930600U);
            ctx.R4 = 4100;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930604U);
            ctx.R6 = 34601451;
        L_205BCE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930464U, 6, true);
            uint left_34 = ctx.R7;
            uint right_34 = 0;
            uint tmp_415 = left_34 + right_34;
            ctx.C = tmp_415 < left_34;
            // R0 = R7 + 0, with carry and overflow computed as for an add; adding zero always
            // leaves C and V clear.
            ctx.V = (((left_34 ^ tmp_415) & (right_34 ^ tmp_415)) & 0x80000000U) != 0;
            ctx.R0 = tmp_415;
            // This is a two-level lookup: the object's first word is a table address, and the word
            // 16 bytes into that table is the call target, entered with R0 = object and R1 = 0.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = 0;
            ctx.R2 = Loads.Word(ctx.R2 + 16U);
            uint tmp_416 = 0;
            ctx.N = ((int)tmp_416) < 0;
            ctx.Z = tmp_416 == 0;
            // R5 becomes 0 with N clear and Z set; R5 later serves as the pass counter and as the
            // source of R7.
            ctx.R5 = tmp_416;
            uint tmpS0_123 = ctx.R2;
            ctx.R14 = 33930483U;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpS0_123, (tmpS0_123 & 1) != 0);
            // Bit 0 set in R14 marks the return as Thumb; LookupFunc resolves the runtime target
            // address to a callable method that receives the same context.
            ctx.R14 = 33930483U;
            Recomp.LookupFunc(tmpS0_123)(ctx);
            // If unwinding is in progress and TryResumeAt does not accept this call site, the
            // method returns at once and leaves the unwind to its callers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930482U)) return;
        L_205BCF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930464U, 7, true) + CPUTiming.FetchCycles(33930496U, 4, true);
            // The indirect call's result is saved at SP+4, where FUN_02030AB4 and FUN_020308D4
            // later read it as R0, and the constant 1 goes to the top of the stack before
            // FUN_020326DC runs.
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R7 + 24U);
            ctx.R0 = ctx.R13 + 72U;
            // R1 = word 12 of the structure pointed to by word 24 of the object, plus 164, so a
            // pointer 0x1000 becomes 0x10A4; R0 = SP+72, R2 = the value picked from R1 at entry,
            // and R3 = 0.
            ctx.R1 = Loads.Word(ctx.R1 + 12U);
            ctx.R2 = ctx.R4;
            uint left_36 = ctx.R1;
            uint right_36 = 164;
            uint tmp_428 = left_36 + right_36;
            ctx.C = tmp_428 < left_36;
            ctx.V = (((left_36 ^ tmp_428) & (right_36 ^ tmp_428)) & 0x80000000U) != 0;
            ctx.R1 = tmp_428;
            uint tmp_429 = 0;
            ctx.N = ((int)tmp_429) < 0;
            ctx.Z = tmp_429 == 0;
            ctx.R3 = tmp_429;
            Scheduler.Cycles += CPUTiming.JumpCycles(33760988U, false);
            ctx.R14 = 33930505U;
            Recomp.PushActiveCall(33930504U);
            Funcs.FUN_020326DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930504U)) return;
        L_205BD08:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930496U, 2, true);
            // R5 is still 0 on the straight path, so R7 becomes 0xFFFFFFFF, the value
            // FUN_02030AB4's result is compared with on every pass; the loop test then runs before
            // the first pass.
            ctx.R7 = ctx.R5 - 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930566U, true);
            goto L_205BD46;
        L_205BD0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930496U, 7, true);
            // Scheduler events are checked at the top of every pass, so a long loop still lets
            // them run.
            Recomp.NoteBlock(ctx, 33930508U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33930508U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33930608U);
            ctx.R1 = 34601457;
            ctx.R0 = ctx.R13 + 8U;
            ctx.R2 = ctx.R6;
            uint left_38 = ctx.R5;
            uint right_38 = 0;
            uint tmp_435 = left_38 + right_38;
            ctx.N = (((int)tmp_435) < 0);
            ctx.Z = tmp_435 == 0;
            ctx.C = tmp_435 < left_38;
            ctx.V = (((left_38 ^ tmp_435) & (right_38 ^ tmp_435)) & 0x80000000U) != 0;
            ctx.R3 = tmp_435;
            // R0 = SP+8, R2 = R6 from the selection step, and R3 = the pass number; R4 is reloaded
            // from SP+104 (offset 32 of the SP+72 area) and later serves as the base for the three
            // copied words.
            ctx.R4 = Loads.Word(ctx.R13 + 104U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884U, true);
            ctx.R14 = 33930523U;
            Recomp.PushActiveCall(33930522U);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930522U)) return;
        L_205BD1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930496U, 3, true) + CPUTiming.FetchCycles(33930528U, 1, true);
            // FUN_02030AB4 receives the saved result from SP+4 and the SP+8 area, and its return
            // value is compared with R7.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            ctx.R1 = ctx.R13 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33753780U, true);
            ctx.R14 = 33930531U;
            Recomp.PushActiveCall(33930530U);
            Funcs.FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930530U)) return;
        L_205BD22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930528U, 3, true);
            ctx.R1 = ctx.R0;
            uint tmpS0_272 = ctx.R1;
            uint left_42 = ctx.R7;
            // Compare
            uint result_42 = tmpS0_272 - left_42;
            ctx.N = (((int)result_42) < 0);
            ctx.Z = result_42 == 0;
            ctx.C = !(tmpS0_272 < left_42);
            ctx.V = (((tmpS0_272 ^ left_42) & (tmpS0_272 ^ result_42)) & 0x80000000U) != 0;
            // An equal result (0xFFFFFFFF on the straight path) skips the lookup and copy and goes
            // directly to the per-pass FUN_02032774 call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930554U, true);
                goto L_205BD3A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930528U, 3, true);
            // Otherwise FUN_020308D4 receives the saved result from SP+4, and the words at offsets
            // 36, 40 and 44 of what it returns are copied to R4+4, R4+8 and R4+12.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33753300U, true);
            ctx.R14 = 33930543U;
            Recomp.PushActiveCall(33930542U);
            Funcs.FUN_020308D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930542U)) return;
        L_205BD2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930528U, 6, true);
            ctx.R1 = Loads.Word(ctx.R0 + 36U);
            Memory.Write32(ctx.R4 + 4U, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 40U);
            Memory.Write32(ctx.R4 + 8U, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 44U);
            Memory.Write32(ctx.R4 + 12U, ctx.R0);
        L_205BD3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930528U, 3, true);
            // FUN_02032774 runs on the SP+72 area once per pass, whichever branch was taken above.
            ctx.R0 = ctx.R13 + 72U;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761140U, false);
            ctx.R14 = 33930561U;
            Recomp.PushActiveCall(33930560U);
            Funcs.FUN_02032774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33930560U)) return;
        L_205BD40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930560U, 3, true);
            // The shift pair truncates the counter increment to 8 bits, so 3 becomes 4, while 255
            // becomes 256 and the shifts turn it into 0.
            ctx.R0 = ctx.R5 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R5 = ctx.R0 >> 24;
        L_205BD46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930560U, 6, true);
            ctx.R0 = ctx.R13 + 72U;
            // For the loop test, shifting left and then right by 31 isolates bit 0 of the halfword
            // at SP+102. A set bit gives R0 = 0 and ends the loop, while a clear bit gives R0 = 1
            // and another pass; for example, 0x0003 ends it and 0x0002 continues.
            ctx.R0 = Loads.Halfword(ctx.R0 + 30U);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint tmpS0_317 = (ctx.R0 - 1);
            ctx.Z = tmpS0_317 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930582U, true);
                goto L_205BD56;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33930560U, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33930584U, true);
            goto L_205BD58;
        L_205BD56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930560U, 1, true);
            ctx.R0 = 0;
        L_205BD58:
            Scheduler.Cycles += CPUTiming.FetchCycles(33930560U, 2, true);
            uint tmpS0_324 = ctx.R0;
            uint left_50 = 0;
            // Compare
            uint result_50 = tmpS0_324 - left_50;
            ctx.N = (((int)result_50) < 0);
            ctx.Z = result_50 == 0;
            ctx.C = !(tmpS0_324 < left_50);
            ctx.V = (((tmpS0_324 ^ left_50) & (tmpS0_324 ^ result_50)) & 0x80000000U) != 0;
            // A nonzero R0 loops back to L_205BD0C, and the compare writes all four flags to the
            // context.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33930508U, true);
                goto L_205BD0C;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33930560U, 2, true);
            // In the epilogue, the locals are dropped first, then R4–R7 and the saved LR are read
            // back from the five-word block pushed at entry.
            ctx.R13 += 108;
            uint addr_23 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_23);
            ctx.R5 = Memory.Read32(addr_23 + 4U);
            ctx.R6 = Memory.Read32(addr_23 + 8U);
            ctx.R7 = Memory.Read32(addr_23 + 12U);
            uint tmp_452 = Memory.Read32(addr_23 + 16U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_23, 5, false);
            ctx.R13 += 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_452, (tmp_452 & 1U) != 0);
            // A popped LR equal to return_target is an ordinary return; any other value is matched
            // against this method's labels, and a match continues execution there within the same
            // call.
            if ((tmp_452 & 4294967294U) == return_target) goto L_Return;
            switch (tmp_452 & 4294967294U)
            {
                case 33930460U:
                    goto L_205BCDC;
                case 33930466U:
                    goto L_205BCE2;
                case 33930470U:
                    goto L_205BCE6;
                case 33930482U:
                    goto L_205BCF2;
                case 33930508U:
                    goto L_205BD0C;
                case 33930554U:
                    goto L_205BD3A;
                case 33930566U:
                    goto L_205BD46;
                case 33930582U:
                    goto L_205BD56;
                case 33930584U:
                    goto L_205BD58;
                default: break;
            }
            // An unmatched target from 33930442 to 33930611 raises JumpError, and unsigned
            // subtraction makes lower targets wrap to large values that also fail the test.
            // Targets outside that span go to IndirectJump, followed by TailJump with the current
            // LR and return_target.
            if ((tmp_452 & 4294967294U) - 33930442U < 170U) throw Recomp.JumpError("FUN_0205BCC8", 33930590U, tmp_452);
            uint return_address = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_452);
            Recomp.TailJump(ctx, return_address, return_target);
        // The CPSR Thumb bit (bit 5) follows bit 0 of the popped return address, so the caller
        // continues in its own instruction set.
        L_Return: // Catch early returns back to the caller
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((tmp_452 & 1U) << 5), 0xFF);
        }
    }
}
