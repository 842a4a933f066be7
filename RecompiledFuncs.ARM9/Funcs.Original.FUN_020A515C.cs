/*
 * Emulates one Thumb routine on the ARM9 core. It saves R3–R5 and the link register on the
 * emulated stack and keeps the incoming R0 in R4. It then passes that value through a chain of
 * calls: FUN_020B0034 or FUN_020B0028, then FUN_020B0008, FUN_020B0028 and FUN_020AF844, and, when
 * FUN_020AF844 returns zero, FUN_020AFFCC and FUN_020A41AC. A nonzero result from FUN_020AF844
 * makes the routine restore the registers and return 0 instead. Each call is bracketed by
 * PushActiveCall and an unwinding check, so a suspended run can reenter through the pending-resume
 * table at the top and land on the label just after the call it stopped in, while Scheduler.Cycles
 * is charged for every fetch, jump and memory access.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All arguments and results travel in ctx. On return R0 holds whatever FUN_020A41AC
            /// left there, or 0 on the early-exit path.
            /// </summary>
            public static void FUN_020A515C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A515Cu);
                // The caller's address with the Thumb bit cleared. It is later compared with the
                // popped return address to tell a plain return from a jump elsewhere.
                uint prevFunction = ctx.R14 & ~1u;
                // Each TakePendingResume tests one address, and the first match jumps to its
                // label. This bypasses the prologue, so the frame already on the stack is reused
                // rather than pushed again.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A516E))
                    {
                        goto label_Load_0020A516E;
                    }
                    if (Recomp.TakePendingResume(0x020A5170))
                    {
                        goto label_Call_0020A5170;
                    }
                    if (Recomp.TakePendingResume(0x020A5174))
                    {
                        goto label_Load_0020A5174;
                    }
                    if (Recomp.TakePendingResume(0x020A517E))
                    {
                        goto label_Load_0020A517E;
                    }
                    if (Recomp.TakePendingResume(0x020A5188))
                    {
                        goto label_Load_0020A5188;
                    }
                    if (Recomp.TakePendingResume(0x020A5192))
                    {
                        goto label_Load_0020A5192;
                    }
                    if (Recomp.TakePendingResume(0x020A519C))
                    {
                        goto label_Load_0020A519C;
                    }
                    if (Recomp.TakePendingResume(0x020A51A4))
                    {
                        goto label_Load_0020A51A4;
                    }
                    if (Recomp.TakePendingResume(0x020A51A6))
                    {
                        goto label_Call_0020A51A6;
                    }
                }
                // Charges fetch cycles for the first block. If the running total has reached
                // NextEvent, pending events are handled before the body runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5140, 2, true) + CPUTiming.FetchCycles(0x020A5160, 2, true);
                Recomp.NoteBlock(ctx, 0x020A515C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020A515C);
                }
                // Four words go below the entry SP, with R3 at the lowest slot and the link
                // register at the highest. For example, SP 0x02380000 gives slots 0x0237FFF0
                // through 0x0237FFFC. The saving for four sequential writes is then taken back off
                // the cycle total.
                uint entrySP = ctx.R13;
                uint pushSP = entrySP - 0x10u;
                Memory.Write32(pushSP + 0x0, ctx.R3);
                Memory.Write32(pushSP + 0x4, ctx.R4);
                Memory.Write32(pushSP + 0x8, ctx.R5);
                Memory.Write32(pushSP + 0xC, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushSP, 4, true);
                ctx.R13 = entrySP - 0x10u;
                // R4 holds the original R0 for the whole routine, because every later call reloads
                // its first argument from R4 and the callees may overwrite R0.
                ctx.R4 = ctx.R0;
                // Compares R1 with zero, and N != V means signed less-than. R1 = 0xFFFFFFFF gives
                // N true and V false, so control skips to the direct FUN_020B0028 call with R0 and
                // R1 untouched. R1 = 5 leaves N and V both false and falls through.
                uint cmpLeft = ctx.R1;
                uint cmpRight = 0x0u;
                uint cmpResult = cmpLeft - cmpRight;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0u;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5170, true);
                    goto label_Call_0020A5170;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5160, 5, true);
                // For a non-negative R1, the argument becomes R1 plus the word at R4+0x28, minus
                // one. For example, R1 = 3 with a stored 0x10 gives 0x12.
                ctx.R2 = Loads.Word(ctx.R4 + 0x28u);
                ctx.R1 = ctx.R1 + ctx.R2;
                uint subLeft = ctx.R1;
                uint subRight = 0x1u;
                uint subResult = subLeft - subRight;
                ctx.N = (int)subResult < 0;
                ctx.Z = subResult == 0u;
                ctx.C = subLeft >= subRight;
                ctx.V = (int)((subLeft ^ subRight) & (subLeft ^ subResult)) < 0;
                ctx.R1 = subResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
                // The link value has bit 0 set to mark a Thumb return, while the active-call
                // record uses the even address of the resume point.
                ctx.R14 = 0x020A516F;
                Recomp.PushActiveCall(0x020A516E);
                FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume here, the method returns at once
                // without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A516E))
                {
                    return;
                }
            // The FUN_020B0034 path rejoins at 0x020A5174, so both branches continue with that
            // call's result in R0.
            label_Load_0020A516E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5160, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5174, true);
                goto label_Load_0020A5174;
            label_Call_0020A5170:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5160, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5175;
                Recomp.PushActiveCall(0x020A5174);
                FUN_020B0028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5174))
                {
                    return;
                }
            label_Load_0020A5174:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5160, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A51AC);
                // R5 keeps the result of FUN_020B0034 or FUN_020B0028 for the later FUN_020AF844
                // call and the final load. R1 gets a fixed address as the second argument to
                // FUN_020B0008.
                ctx.R1 = 0x021A75F8u;
                ctx.R5 = ctx.R0;
                // Adding zero copies R4 into R0 and sets the flags. With a zero operand, C and V
                // always come out false.
                uint addBase1 = ctx.R4;
                uint addImm1 = 0x0u;
                uint addSum1 = addBase1 + addImm1;
                ctx.N = (int)addSum1 < 0;
                ctx.Z = addSum1 == 0u;
                ctx.C = addSum1 < addBase1;
                ctx.V = (int)((addBase1 ^ addSum1) & (addImm1 ^ addSum1)) < 0;
                ctx.R0 = addSum1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A517F;
                Recomp.PushActiveCall(0x020A517E);
                FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A517E))
                {
                    return;
                }
            label_Load_0020A517E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5160, 1, true) + CPUTiming.FetchCycles(0x020A5180, 4, true);
                // R1 becomes ~0 = 0xFFFFFFFF, so N ends true and Z false. C and V keep the values
                // from copying R4 into R0.
                ctx.R1 = 0x0u;
                uint addBase2 = ctx.R4;
                uint addImm2 = 0x0u;
                uint addSum2 = addBase2 + addImm2;
                ctx.C = addSum2 < addBase2;
                ctx.V = (int)((addBase2 ^ addSum2) & (addImm2 ^ addSum2)) < 0;
                ctx.R0 = addSum2;
                uint inverted = ~ctx.R1;
                ctx.N = (int)inverted < 0;
                ctx.Z = inverted == 0u;
                ctx.R1 = inverted;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5189;
                Recomp.PushActiveCall(0x020A5188);
                FUN_020B0028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5188))
                {
                    return;
                }
            label_Load_0020A5188:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5180, 5, true);
                // The FUN_020B0028 result moves to R2, with R4 in R0 and the saved R5 in R1, as
                // the three arguments to FUN_020AF844.
                ctx.R2 = ctx.R0;
                ctx.R0 = ctx.R4;
                uint addBase3 = ctx.R5;
                uint addImm3 = 0x0u;
                uint addSum3 = addBase3 + addImm3;
                ctx.N = (int)addSum3 < 0;
                ctx.Z = addSum3 == 0u;
                ctx.C = addSum3 < addBase3;
                ctx.V = (int)((addBase3 ^ addSum3) & (addImm3 ^ addSum3)) < 0;
                ctx.R1 = addSum3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AF844, true);
                ctx.R14 = 0x020A5193;
                Recomp.PushActiveCall(0x020A5192);
                FUN_020AF844(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A5192))
                {
                    return;
                }
            label_Load_0020A5192:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5180, 2, true);
                // Only Z decides the branch. Any nonzero R0 from FUN_020AF844 takes the path that
                // returns 0, while zero continues on to FUN_020AFFCC.
                uint testLeft = ctx.R0;
                uint testRight = 0x0u;
                uint testResult = testLeft - testRight;
                ctx.Z = testResult == 0u;
                ctx.C = testLeft >= testRight;
                ctx.V = (int)((testLeft ^ testRight) & (testLeft ^ testResult)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A51A6, true);
                    goto label_Call_0020A51A6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5180, 3, true);
                uint addBase4 = ctx.R4;
                uint addImm4 = 0x0u;
                uint addSum4 = addBase4 + addImm4;
                ctx.N = (int)addSum4 < 0;
                ctx.Z = addSum4 == 0u;
                ctx.C = addSum4 < addBase4;
                ctx.V = (int)((addBase4 ^ addSum4) & (addImm4 ^ addSum4)) < 0;
                ctx.R0 = addSum4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFCC, true);
                ctx.R14 = 0x020A519D;
                Recomp.PushActiveCall(0x020A519C);
                FUN_020AFFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A519C))
                {
                    return;
                }
            label_Load_0020A519C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A5180, 2, true) + CPUTiming.FetchCycles(0x020A51A0, 2, true);
                // R1 is loaded from the address held in R5, which means the earlier call result is
                // used as a pointer here.
                ctx.R1 = Loads.Word(ctx.R5);
                uint addBase5 = ctx.R4;
                uint addImm5 = 0x0u;
                uint addSum5 = addBase5 + addImm5;
                ctx.N = (int)addSum5 < 0;
                ctx.Z = addSum5 == 0u;
                ctx.C = addSum5 < addBase5;
                ctx.V = (int)((addBase5 ^ addSum5) & (addImm5 ^ addSum5)) < 0;
                ctx.R0 = addSum5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A41AC, true);
                ctx.R14 = 0x020A51A5;
                Recomp.PushActiveCall(0x020A51A4);
                FUN_020A41AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A51A4))
                {
                    return;
                }
            label_Load_0020A51A4:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A51A0, 1, true);
                // Restores R3–R5 from the frame and reads the saved link register as the jump
                // target. R0 keeps the value returned by FUN_020A41AC.
                uint popSP = ctx.R13;
                ctx.R3 = Memory.Read32(popSP + 0x0);
                ctx.R4 = Memory.Read32(popSP + 0x4);
                ctx.R5 = Memory.Read32(popSP + 0x8);
                uint returnTarget = Memory.Read32(popSP + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popSP, 4, false);
                ctx.R13 = popSP + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                // A popped address other than the entry link register is routed in one of three
                // ways. A known label in this method is jumped to directly. Any other address
                // inside 0x020A515E..0x020A51AF raises JumpError. Anything else is dispatched
                // through IndirectJump and TailJump.
                if ((returnTarget & ~1u) != prevFunction)
                {
                    switch (returnTarget & ~1u)
                    {
                        case 0x020A5170:
                            goto label_Call_0020A5170;
                        case 0x020A5174:
                            goto label_Load_0020A5174;
                        case 0x020A51A6:
                            goto label_Call_0020A51A6;
                    }
                    if (((returnTarget & ~1u) >= 0x020A515Eu) && ((returnTarget & ~1u) <= 0x020A51AFu))
                    {
                        throw Recomp.JumpError("FUN_020A515C", 0x020A51A4, returnTarget);
                    }
                    // R14 is captured before IndirectJump and handed to TailJump together with
                    // prevFunction. Afterwards control falls out of the block to the CPSR write
                    // below.
                    var return_block = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, return_block, prevFunction);
                }
                // Bit 5 of CPSR is the Thumb state bit. The mask clears it, then it is set again
                // from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((returnTarget & 0x1) << 5), 255);
                return;
            // Early exit: R0 is set to 0 with N false and Z true. The same pop and return-target
            // dispatch as the normal exit follows, with its own JumpError site at 0x020A51A8.
            label_Call_0020A51A6:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020A51A0, 2, true);
                uint zeroResult = 0x0u;
                ctx.N = (int)zeroResult < 0;
                ctx.Z = zeroResult == 0u;
                ctx.R0 = zeroResult;
                uint failSP = ctx.R13;
                ctx.R3 = Memory.Read32(failSP + 0x0);
                ctx.R4 = Memory.Read32(failSP + 0x4);
                ctx.R5 = Memory.Read32(failSP + 0x8);
                uint failTarget = Memory.Read32(failSP + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(failSP, 4, false);
                ctx.R13 = failSP + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(failTarget, (failTarget & 1) != 0);
                // A return to the caller skips the dispatch and goes straight to the Thumb-bit
                // update.
                if ((failTarget & ~1u) == prevFunction)
                {
                    goto tail_block_1;
                }
                switch (failTarget & ~1u)
                {
                    case 0x020A5170:
                        goto label_Call_0020A5170;
                    case 0x020A5174:
                        goto label_Load_0020A5174;
                    case 0x020A51A6:
                        goto label_Call_0020A51A6;
                }
                if (((failTarget & ~1u) >= 0x020A515Eu) && ((failTarget & ~1u) <= 0x020A51AFu))
                {
                    throw Recomp.JumpError("FUN_020A515C", 0x020A51A8, failTarget);
                }
                var return_block_1 = ctx.R14;
                Recomp.IndirectJump(ctx, failTarget);
                // After TailJump, execution falls into tail_block_1, so on this path too the Thumb
                // bit is set from bit 0 of failTarget.
                Recomp.TailJump(ctx, return_block_1, prevFunction);
            tail_block_1:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((failTarget & 0x1) << 5), 255);
            }
        }
    }
}
