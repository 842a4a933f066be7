/*
 * Runs three ARM7 routines against one shared RecompContext. Each routine charges cycles to
 * Scheduler, works on the registers ctx.R0–R14 and the condition flags, reads and writes guest
 * memory, and calls other Funcs routines directly. FUN_037F8BA0 may reach FUN_037F8CA0, which
 * chooses between FUN_037F88E0, FUN_037FCCA0 and FUN_037F870C. FUN_037F9068 runs a fixed sequence
 * of calls and zeroing stores. All three share one shape: resume dispatch on entry, a
 * pending-event check, labelled blocks that can be re-entered after an unwinding callee, and an
 * epilogue that pops from R13 and then returns or jumps on according to the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Pops eight words (R3–R9 and R14) from R13 at the end without pushing them itself, so the
        /// stack must already hold that frame on entry. Inputs are read from R0, R2, R3, R4, R5, R6
        /// and R7.
        /// </summary>
        public static void FUN_037F8BA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f8ba0);
            // The caller's return address with bit 0, the Thumb marker, cleared; for example
            // 0x02001235 becomes 0x02001234. The epilogue compares the popped R14 against this
            // value to choose between a plain return and an onward jump.
            uint entryReturn = ctx.R14 & 0xfffffffe;
            // When execution is being resumed after an earlier unwind, each resume-point address
            // is offered in turn. The first one for which TakePendingResume returns true jumps
            // straight to its label, skipping the cycle charge and the event check below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f8bd8))
                    goto LAB_037f8bd8;
                if (Recomp.TakePendingResume(0x037f8c08))
                    goto LAB_037f8c08;
                if (Recomp.TakePendingResume(0x037f8c34))
                    goto LAB_037f8c34;
                if (Recomp.TakePendingResume(0x037f8c58))
                    goto LAB_037f8c58;
                if (Recomp.TakePendingResume(0x037f8c78))
                    goto LAB_037f8c78;
            }
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037f8ba0);
            // Pending scheduler events are serviced once the cycle count reaches NextEvent, before
            // this block does any register work.
            if (Scheduler.Cycles >= (long)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037f8ba0);
            ctx.R1 = 1;
            ctx.R9 = 0;
            uint r1Value = ctx.R1;
            uint r9Value = ctx.R9;
            // Works like CMP R1, R9: Z is set when the two are equal, and C is set when R1 ≥ R9
            // unsigned. C set with Z clear means R1 is strictly greater, which selects R12 = 3 and
            // the short 4-cycle path.
            uint r1Diff = r1Value - r9Value;
            ctx.Z = r1Diff == 0;
            ctx.C = r1Value >= r9Value;
            if (ctx.C && !ctx.Z)
            {
                ctx.R12 = 3;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                // R14 = R1*8 indexes 8-byte table entries at R3; for R1 = 2 the entry starts at
                // R3+16. The halfword at R0+0xe is compared with the entry's first halfword. Only
                // if it is not lower is the halfword at R5+0x12 compared with the entry's second
                // halfword. R12 becomes 4 when either unsigned comparison fails.
                Scheduler.Cycles += 22;
                ctx.R14 = ctx.R1 << 3;
                ctx.R9 = Loads.Halfword(ctx.R0 + 0xe);
                ctx.R8 = Loads.Halfword(ctx.R3 + ctx.R14);
                uint r9Half = ctx.R9;
                uint r8Half = ctx.R8;
                ctx.C = r9Half >= r8Half;
                if (ctx.C)
                {
                    ctx.R14 = ctx.R3 + ctx.R14;
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R8 = Loads.Halfword(ctx.R5 + 0x12);
                }
                if (ctx.C)
                {
                    Scheduler.Cycles += 2;
                    ctx.R14 = Loads.Halfword(ctx.R14 + 2);
                }
                if (ctx.C)
                {
                    uint limitLeft = ctx.R8;
                    uint limitRight = ctx.R14;
                    ctx.C = limitLeft >= limitRight;
                }
                if (!ctx.C)
                {
                    ctx.R12 = 4;
                }
            }
        // R12 serves as a result code. Zero continues to the handler call; any non-zero code is
        // stored and the handler is skipped. Comparing with zero always leaves C set and V clear,
        // so only Z matters here.
        LAB_037f8bd8:
            Scheduler.Cycles += 8;
            uint r12Value = ctx.R12;
            uint r12Zero = 0;
            uint r12Diff = r12Value - r12Zero;
            ctx.N = (int)r12Diff < 0;
            ctx.Z = r12Diff == 0;
            ctx.C = r12Value >= r12Zero;
            ctx.V = (int)((r12Value ^ r12Zero) & (r12Value ^ r12Diff)) < 0;
            if (!ctx.Z)
            {
                // For a non-zero R12, R2 and the code are stored as halfwords at R5+0x12 and
                // R5+0x14, and control then joins the common cleanup at 0x037f8c34.
                Memory.Write16(ctx.R5 + 0x12, (ushort)ctx.R2);
            }
            if (!ctx.Z)
            {
                Memory.Write16(ctx.R5 + 0x14, (ushort)ctx.R12);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8c34;
            }
            Scheduler.Cycles += 20;
            // Sets the R4 bits in the halfword at R7+4 before the handler runs; the later cleanup
            // clears the same bits. Only the low 16 bits of the OR survive the halfword store.
            ctx.R2 = Loads.Halfword(ctx.R7 + 4);
            ctx.R1 = ctx.R3 + (ctx.R1 << 3);
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write16(ctx.R7 + 4, (ushort)ctx.R2);
            // The handler address is the second word of the 8-byte entry at R3 + R1*8; for
            // example, R1 = 2 reads R3+20. The handler is called with R1 = R5+0x10.
            ctx.R2 = Loads.Word(ctx.R1 + 4);
            ctx.R1 = ctx.R5 + 0x10;
            ctx.R14 = 0x037f8c08;
            uint handler = ctx.R2;
            // The jump cost depends on the target and on bit 0, which selects Thumb timing.
            Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 0x037f8c08;
            // The handler is looked up by address at run time. If it unwinds, TryResumeAt decides
            // whether execution continues at 0x037f8c08 or this routine returns so the unwind can
            // carry on.
            Recomp.LookupFunc(handler).Invoke(ctx);
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8c08))
                    return;
            }
        LAB_037f8c08:
            Scheduler.Cycles += 10;
            // The handler's R0 is stored as a halfword and read back, so only its low 16 bits are
            // tested. For example, 0x10080 stores 0x0080 and counts as 0x80.
            Memory.Write16(ctx.R5 + 0x14, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x14);
            uint statusValue = ctx.R0;
            uint status80 = 0x80;
            uint status80Diff = statusValue - status80;
            ctx.N = (int)status80Diff < 0;
            ctx.Z = status80Diff == 0;
            ctx.C = statusValue >= status80;
            ctx.V = (int)((statusValue ^ status80) & (statusValue ^ status80Diff)) < 0;
            // A result of 0x80 goes straight to the epilogue, leaving the R4 bits still set at
            // R7+4.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8c78;
            }
            Scheduler.Cycles += 14;
            uint statusAgain = ctx.R0;
            uint status81 = 0x81;
            uint status81Diff = statusAgain - status81;
            ctx.N = (int)status81Diff < 0;
            ctx.Z = status81Diff == 0;
            ctx.C = statusAgain >= status81;
            ctx.V = (int)((statusAgain ^ status81) & (statusAgain ^ status81Diff)) < 0;
            // A result of 0x81 clears the R4 bits and skips FUN_037F8CA0, going to the count check
            // at 0x037f8c58. Any other result falls through to 0x037f8c34.
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R7 + 4);
            }
            if (ctx.Z)
            {
                // Shifting ~R4 left and then right by 16 keeps only its low 16 bits. R4 = 0x0004
                // gives 0xFFFB, so a halfword of 0x000F becomes 0x000B.
                ctx.R0 = ~ctx.R4;
            }
            if (ctx.Z)
            {
                ctx.R0 = ctx.R0 << 0x10;
            }
            if (ctx.Z)
            {
                ctx.R0 = ctx.R1 & (ctx.R0 >> 0x10);
            }
            if (ctx.Z)
            {
                Memory.Write16(ctx.R7 + 4, (ushort)ctx.R0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8c58;
            }
        // Common cleanup for non-zero codes and for results other than 0x80 and 0x81. It clears
        // the R4 bits, then calls FUN_037F8CA0 with R0 = the word at R6 plus 0x200 and R1 = the
        // word at R7.
        LAB_037f8c34:
            Scheduler.Cycles += 24;
            ctx.R1 = Loads.Halfword(ctx.R7 + 4);
            ctx.R0 = ~ctx.R4;
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R0 = ctx.R1 & (ctx.R0 >> 0x10);
            Memory.Write16(ctx.R7 + 4, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 0x200;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8c58;
            // PushActiveCall and PopActiveCall bracket the direct call with its return address. On
            // unwind the routine either resumes at 0x037f8c58 or returns.
            Recomp.PushActiveCall(0x037f8c58);
            Funcs.FUN_037F8CA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8c58))
                    return;
            }
        LAB_037f8c58:
            Scheduler.Cycles += 14;
            // Re-reads the word at R6 rather than reusing R0, which the call may have replaced. A
            // zero halfword at that base + 0x208 skips FUN_037F84F4; otherwise FUN_037F84F4 is
            // called with R0 = 2 and R1 = 0xb.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R0 + 0x200;
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            uint countValue = ctx.R0;
            uint countZero = 0;
            uint countDiff = countValue - countZero;
            ctx.N = (int)countDiff < 0;
            ctx.Z = countDiff == 0;
            ctx.C = countValue >= countZero;
            ctx.V = (int)((countValue ^ countZero) & (countValue ^ countDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8c78;
            }
            Scheduler.Cycles += 6;
            ctx.R0 = 2;
            ctx.R1 = 0xb;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8c78;
            Recomp.PushActiveCall(0x037f8c78);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8c78))
                    return;
            }
        LAB_037f8c78:
            uint stackTop = ctx.R13;
            Scheduler.Cycles += 6;
            uint frame = stackTop;
            ctx.R3 = Memory.Read32(frame);
            ctx.R4 = Memory.Read32(frame + 4);
            ctx.R5 = Memory.Read32(frame + 8);
            ctx.R6 = Memory.Read32(frame + 12);
            ctx.R7 = Memory.Read32(frame + 16);
            ctx.R8 = Memory.Read32(frame + 20);
            ctx.R9 = Memory.Read32(frame + 24);
            ctx.R14 = Memory.Read32(frame + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8);
            ctx.R13 = stackTop + 32;
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A popped return address equal to the entry one is a normal return. Otherwise, an
            // address matching one of this routine's labels resumes there. Any other address
            // inside the routine's range throws JumpError, and everything else goes to
            // IndirectJump followed by TailJump.
            if ((returnAddress & 0xfffffffe) != entryReturn)
            {
                uint returnTarget = returnAddress & 0xfffffffe;
                if (returnTarget <= 0x037f8c08)
                {
                    if (returnTarget == 0x037f8bd8)
                        goto LAB_037f8bd8;
                    if (returnTarget == 0x037f8c08)
                        goto LAB_037f8c08;
                }
                else
                {
                    if (returnTarget == 0x037f8c34)
                        goto LAB_037f8c34;
                    if (returnTarget == 0x037f8c58)
                        goto LAB_037f8c58;
                    if (returnTarget == 0x037f8c78)
                        goto LAB_037f8c78;
                }
                // Unsigned subtraction turns this into a single range test. Addresses from
                // 0x037f8ba2 up to 0x037f8c7f pass, while addresses below 0x037f8ba2 wrap to huge
                // values and fail. For example, 0x037f8c00 gives 0x5e and throws.
                if ((returnAddress & 0xfffffffe) - 0x037f8ba2 < 0xde)
                    throw Recomp.JumpError("FUN_037F8BA0", 0x037f8c7c, returnAddress);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, entryReturn);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so execution continues
            // in the matching ARM or Thumb state.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 1) << 5), 0xff);
        }

        /// <summary>
        /// R0 and R1 are kept in R6 and R5. R4 holds the address read from the fixed word at
        /// 0x037f8d20, and the base pointer is read through it. A non-zero halfword at base + 0x1fc
        /// selects FUN_037F88E0 and then FUN_037F84F4(2, 0x13). A zero halfword calls FUN_037FCCA0
        /// first, then FUN_037F870C on a non-zero answer or FUN_037F88E0 on zero.
        /// </summary>
        public static void FUN_037F8CA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f8ca0);
            uint entryReturn = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f8cd0))
                    goto LAB_037f8cd0;
                if (Recomp.TakePendingResume(0x037f8cdc))
                    goto LAB_037f8cdc;
                if (Recomp.TakePendingResume(0x037f8ce0))
                    goto LAB_037f8ce0;
                if (Recomp.TakePendingResume(0x037f8cec))
                    goto LAB_037f8cec;
                if (Recomp.TakePendingResume(0x037f8d00))
                    goto LAB_037f8d00;
                if (Recomp.TakePendingResume(0x037f8d04))
                    goto LAB_037f8d04;
                if (Recomp.TakePendingResume(0x037f8d18))
                    goto LAB_037f8d18;
            }
            Scheduler.Cycles += 24;
            Recomp.NoteBlock(ctx, 0x037f8ca0);
            if (Scheduler.Cycles >= (long)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037f8ca0);
            // Pushes R4, R5, R6 and R14 as four words below R13, with R4 at the lowest address,
            // and lowers R13 by 16. The epilogue reads them back in the same order.
            uint stackPointer = ctx.R13;
            uint frameBase = stackPointer - 0x10;
            Memory.Write32(frameBase, ctx.R4);
            Memory.Write32(frameBase + 4, ctx.R5);
            Memory.Write32(frameBase + 8, ctx.R6);
            Memory.Write32(frameBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 4);
            ctx.R13 = stackPointer - 0x10;
            ctx.R4 = Loads.Word(0x037f8d20);
            ctx.R6 = ctx.R0;
            ctx.R3 = Loads.Word(ctx.R4);
            ctx.R5 = ctx.R1;
            // 0x100 + 0xfc, so the halfword read is at base + 0x1fc.
            ctx.R2 = ctx.R3 + 0x100;
            ctx.R2 = Loads.Halfword(ctx.R2 + 0xfc);
            uint flagValue = ctx.R2;
            uint flagZero = 0;
            uint flagDiff = flagValue - flagZero;
            ctx.N = (int)flagDiff < 0;
            ctx.Z = flagDiff == 0;
            ctx.C = flagValue >= flagZero;
            ctx.V = (int)((flagValue ^ flagZero) & (flagValue ^ flagDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8ce0;
            }
            Scheduler.Cycles += 6;
            ctx.R2 = ctx.R5;
            // R0 still carries the caller's first argument here. FUN_037F88E0 receives it with R1
            // = base + 0x1f4 and R2 = the second argument.
            ctx.R1 = ctx.R3 + 0x1f4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8cd0;
            Recomp.PushActiveCall(0x037f8cd0);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8cd0))
                    return;
            }
        LAB_037f8cd0:
            Scheduler.Cycles += 6;
            ctx.R0 = 2;
            ctx.R1 = 0x13;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8cdc;
            Recomp.PushActiveCall(0x037f8cdc);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8cdc)) 
                    return;
            }
        // The non-zero path and the FUN_037F870C path both end here, at the shared epilogue.
        LAB_037f8cdc:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto LAB_037f8d18;
        LAB_037f8ce0:
            Scheduler.Cycles += 8;
            // FUN_037FCCA0 receives the word at base + 0x304 and R2 = 0. Its R0 picks the path,
            // with zero going to 0x037f8d04.
            ctx.R0 = Loads.Word(ctx.R3 + 0x304);
            ctx.R2 = 0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8cec;
            Recomp.PushActiveCall(0x037f8cec);
            Funcs.FUN_037FCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8cec))
                    return;
            }
        LAB_037f8cec:
            Scheduler.Cycles += 4;
            uint resultValue = ctx.R0;
            uint resultZero = 0;
            uint resultDiff = resultValue - resultZero;
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0;
            ctx.C = resultValue >= resultZero;
            ctx.V = (int)((resultValue ^ resultZero) & (resultValue ^ resultDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LAB_037f8d04;
            }
            Scheduler.Cycles += 6;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8d00;
            Recomp.PushActiveCall(0x037f8d00);
            Funcs.FUN_037F870C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8d00))
                    return;
            }
        LAB_037f8d00:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto LAB_037f8d18;
        LAB_037f8d04:
            Scheduler.Cycles += 12;
            // Re-reads the base through R4 because FUN_037FCCA0 may have changed R3. It then calls
            // FUN_037F88E0 with the same argument layout as the non-zero path.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R6;
            ctx.R2 = ctx.R5;
            ctx.R1 = ctx.R1 + 0x1f4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f8d18;
            Recomp.PushActiveCall(0x037f8d18);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f8d18))
                    return;
            }
        LAB_037f8d18:
            uint stackTop = ctx.R13;
            Scheduler.Cycles += 6;
            uint frame = stackTop;
            ctx.R4 = Memory.Read32(frame);
            ctx.R5 = Memory.Read32(frame + 4);
            ctx.R6 = Memory.Read32(frame + 8);
            ctx.R14 = Memory.Read32(frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = stackTop + 16;
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // Only three labels are accepted as resume targets when the return address does not
            // match. Any other address from 0x037f8ca2 to 0x037f8d1f throws, and addresses outside
            // that range go to IndirectJump and TailJump.
            if ((returnAddress & 0xfffffffe) != entryReturn)
            {
                uint returnTarget = returnAddress & 0xfffffffe;
                if (returnTarget == 0x037f8ce0)
                    goto LAB_037f8ce0;
                if (returnTarget == 0x037f8d04)
                    goto LAB_037f8d04;
                if (returnTarget == 0x037f8d18)
                    goto LAB_037f8d18;
                if ((returnAddress & 0xfffffffe) - 0x037f8ca2 < 0x7e)
                    throw Recomp.JumpError("FUN_037F8CA0", 0x037f8d1c, returnAddress);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, entryReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 1) << 5), 0xff);
        }

        /// <summary>
        /// Reads a base pointer through the fixed word at 0x037f90f4, keeps that word's address in
        /// R4, and sets R5 = base + 0x344 for later stores. It runs FUN_037FDE80 twice and
        /// FUN_037F9104, clears halfwords, and conditionally calls FUN_027F1C48. It then stores a
        /// loaded value twice and ends with FUN_027F1988 and FUN_027E989C.
        /// </summary>
        public static void FUN_037F9068(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037f9068);
            uint entryReturn = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037f9084))
                    goto LAB_037f9084;
                if (Recomp.TakePendingResume(0x037f9094))
                    goto LAB_037f9094;
                if (Recomp.TakePendingResume(0x037f909c))
                    goto LAB_037f909c;
                if (Recomp.TakePendingResume(0x037f90d4))
                    goto LAB_037f90d4;
                if (Recomp.TakePendingResume(0x037f90e8))
                    goto LAB_037f90e8;
                if (Recomp.TakePendingResume(0x037f90ec))
                    goto LAB_037f90ec;
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037f9068);
            if (Scheduler.Cycles >= (long)Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037f9068);
            // Pushes R3, R4, R5 and R14 below R13 and lowers R13 by 16; the epilogue pops them in
            // the same order.
            uint stackPointer = ctx.R13;
            uint frameBase = stackPointer - 0x10;
            Memory.Write32(frameBase, ctx.R3);
            Memory.Write32(frameBase + 4, ctx.R4);
            Memory.Write32(frameBase + 8, ctx.R5);
            Memory.Write32(frameBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 4);
            ctx.R13 = stackPointer - 0x10;
            ctx.R4 = Loads.Word(0x037f90f4);
            ctx.R1 = Loads.Word(ctx.R4);
            // 0x20c + 0x400 = 0x60c, so the first FUN_037FDE80 call receives base + 0x60c. The
            // second call, after re-reading the base through R4, receives 0x238 + 0x400 = base +
            // 0x638.
            ctx.R0 = ctx.R1 + 0x20c;
            ctx.R0 = ctx.R0 + 0x400;
            ctx.R5 = ctx.R1 + 0x344;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f9084;
            Recomp.PushActiveCall(0x037f9084);
            Funcs.FUN_037FDE80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f9084))
                    return;
            }
        LAB_037f9084:
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 0x238;
            ctx.R0 = ctx.R0 + 0x400;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f9094;
            Recomp.PushActiveCall(0x037f9094);
            Funcs.FUN_037FDE80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f9094))
                    return;
            }
        LAB_037f9094:
            Scheduler.Cycles += 4;
            // FUN_037F9104 is called with R0 = 0x20.
            ctx.R0 = 0x20;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037f909c;
            Recomp.PushActiveCall(0x037f909c);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f909c))
                    return;
            }
        LAB_037f909c:
            Scheduler.Cycles += 30;
            // R1 = 0 is the value for all eight halfword stores. Two are relative to R5 (base +
            // 0x3e8 and base + 0x356). Six are around the address loaded from 0x037f90f8, at
            // offsets −0xe, −10, −8, 0, +0xd6 and +0xd8.
            ctx.R1 = 0;
            Memory.Write16(ctx.R5 + 0xa4, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(0x037f90f8);
            Memory.Write16(ctx.R5 + 0x12, (ushort)ctx.R1);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 - 0xe, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0xd8, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 0xd6, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 - 10, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 - 8, (ushort)ctx.R1);
            // FUN_027F1C48 runs only when the halfword at R5 + 0xc (base + 0x350) equals 1; any
            // other value, zero included, skips it. Both paths meet at 0x037f90d4.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0xc);
            uint modeValue = ctx.R0;
            uint modeOne = 1;
            uint modeDiff = modeValue - modeOne;
            ctx.N = (int)modeDiff < 0;
            ctx.Z = modeDiff == 0;
            ctx.C = modeValue >= modeOne;
            ctx.V = (int)((modeValue ^ modeOne) & (modeValue ^ modeDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x037f90d4;
                Recomp.PushActiveCall(0x037f90d4);
                Funcs.FUN_027F1C48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x037f90d4))
                        return;
                }
            }
        LAB_037f90d4:
            Scheduler.Cycles += 14;
            // The word loaded from 0x037f90fc is truncated to 16 bits and stored at the address
            // read from 0x037f9100 and again 8 bytes above it.
            ctx.R1 = Loads.Word(0x037f90fc);
            ctx.R0 = Loads.Word(0x037f9100);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x037f90e8;
            Recomp.PushActiveCall(0x037f90e8);
            Funcs.FUN_027F1988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f90e8))
                    return;
            }
        // FUN_027F1988 and FUN_027E989C run unconditionally, in that order, before the epilogue.
        LAB_037f90e8:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x037f90ec;
            Recomp.PushActiveCall(0x037f90ec);
            Funcs.FUN_027E989C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x037f90ec))
                    return;
            }
        LAB_037f90ec:
            uint stackTop = ctx.R13;
            Scheduler.Cycles += 6;
            uint frame = stackTop;
            ctx.R3 = Memory.Read32(frame);
            ctx.R4 = Memory.Read32(frame + 4);
            ctx.R5 = Memory.Read32(frame + 8);
            ctx.R14 = Memory.Read32(frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = stackTop + 16;
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // Only 0x037f90d4 is accepted as a resume target when the return address does not
            // match. Other addresses from 0x037f906a to 0x037f90f3 throw, and the rest go to
            // IndirectJump and TailJump.
            if ((returnAddress & 0xfffffffe) != entryReturn)
            {
                if ((returnAddress & 0xfffffffe) == 0x037f90d4)
                    goto LAB_037f90d4;
                if ((returnAddress & 0xfffffffe) - 0x037f906a < 0x8a)
                    throw Recomp.JumpError("FUN_037F9068", 0x037f90f0, returnAddress);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, entryReturn);
            }
            // As in the other routines, the T bit is taken from bit 0 of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | ((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
