/*
 * Two guest routines are emulated on a shared RecompContext. Registers and flags live in ctx, the
 * stack lives in Memory, and each step adds its cost to Scheduler.Cycles. FUN_020759F8 is a loop
 * over a switch: the block variable holds the guest address of the next block, and each case does
 * its work, sets block and breaks back into the loop. It saves registers in a 32-byte stack frame
 * and calls FUN_02075B6C. Depending on the results it calls entries of a table read through R5, or
 * calls FUN_020758E4, and LeaveFrame then restores the registers and returns. FUN_02075A6C only
 * returns 99 in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Nonzero R0 from FUN_02075B6C leads to calls through the table at offsets 12, 4 and 20.
        /// Zero R0 hands the work to FUN_020758E4. A resume request can start execution at any
        /// block that follows a call.
        /// </summary>
        public static void FUN_020759F8(RecompContext ctx)
        {
            Recomp.NoteEntry(34036216u);
            // The caller's return address with bit 0 cleared. LeaveFrame and the return check
            // compare the popped or link address against it to tell a plain return from a jump
            // elsewhere.
            uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
            // Execution starts at the entry block unless the pending-resume check below picks a
            // later block.
            uint block = 34036216u;

            // Adds and sets N, Z, C and V as an ARM add does. C is set when the unsigned sum
            // wraps, so sum < left. Most calls add 0, which copies a register while setting flags:
            // left 5 gives 5 with N, Z, C and V all false.
            uint AddFlags(uint left, uint right)
            {
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < left;
                ctx.V = ((left ^ sum) & (right ^ sum) & 0x80000000u) != 0;
                return sum;
            }

            // Subtracts and sets flags as an ARM subtract does, where C means no borrow (left >=
            // right). For 0 - 1 the result is 0xFFFFFFFF, with N true and C false. V is false
            // because the signs of left and right match.
            uint SubFlags(uint left, uint right)
            {
                uint difference = left - right;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = left >= right;
                ctx.V = ((left ^ right) & (left ^ difference) & 0x80000000u) != 0;
                return difference;
            }

            // Sets the link register, charges jump cycles (Thumb when target bit 0 is set) and
            // runs the handler found for target. It returns false only when an unwind is in
            // progress and it cannot resume at resumeAddress; the caller must then return at once.
            // linkAddress is resumeAddress plus 1, the Thumb bit.
            bool CallIndirect(uint target, uint linkAddress, uint resumeAddress)
            {
                ctx.R14 = linkAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                ctx.R14 = linkAddress;
                Recomp.LookupFunc(target)(ctx);
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(resumeAddress);
            }

            // Pops the eight words pushed by the entry block: R1 through R7 at offsets 0 to 24 and
            // the return address at 28. It then raises R13 by 32. The result is a block address
            // when the return target is a block of this routine, so the loop continues there, and
            // 0 otherwise, so the caller returns.
            uint LeaveFrame(uint errorAddress)
            {
                uint frame = ctx.R13;
                ctx.R1 = Memory.Read32(frame);
                ctx.R2 = Memory.Read32(frame + 4);
                ctx.R3 = Memory.Read32(frame + 8);
                ctx.R4 = Memory.Read32(frame + 12);
                ctx.R5 = Memory.Read32(frame + 16);
                ctx.R6 = Memory.Read32(frame + 20);
                ctx.R7 = Memory.Read32(frame + 24);
                uint returnAddress = Memory.Read32(frame + 28);
                // Adjusts the cycle count by CPUTiming.SequentialSaving for the eight sequential
                // reads, as the entry block does for its eight writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, false);
                ctx.R13 = frame + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                uint target = returnAddress & 0xFFFFFFFEu;
                if (target != entryReturn)
                {
                    switch (target)
                    {
                        case 34036248u:
                        case 34036258u:
                        case 34036274u:
                        case 34036282u:
                        case 34036286u:
                        case 34036296u:
                        case 34036310u:
                        case 34036314u:
                            // The target is a block start in this routine, so the caller's loop
                            // continues there.
                            return target;
                    }
                    // The unsigned subtraction covers 34036218 through 34036331. For example,
                    // target 34036240 gives 22, which is below 114, so it throws because it is not
                    // a listed block. Targets below 34036218 wrap to huge values and fail the
                    // test.
                    if (target - 34036218u < 114)
                    {
                        throw Recomp.JumpError("FUN_020759F8", errorAddress, returnAddress);
                    }
                    // Other targets leave the routine: IndirectJump runs code at the raw address,
                    // then TailJump gets the saved link register and entryReturn.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnAddress);
                    Recomp.TailJump(ctx, linkRegister, entryReturn);
                }
                // CPSR bit 5 is the Thumb bit. It is cleared and then set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddress & 1) << 5), 255);
                // Zero tells the block that called LeaveFrame to return from the routine.
                return 0u;
            }

            // When a resume is pending, the first address that TakePendingResume accepts picks the
            // starting block. The list covers each block that follows a call or is a return target
            // in LeaveFrame. If none is accepted, execution starts at the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34036234u))
                {
                    block = 34036234u;
                }
                else if (Recomp.TakePendingResume(34036248u))
                {
                    block = 34036248u;
                }
                else if (Recomp.TakePendingResume(34036258u))
                {
                    block = 34036258u;
                }
                else if (Recomp.TakePendingResume(34036274u))
                {
                    block = 34036274u;
                }
                else if (Recomp.TakePendingResume(34036282u))
                {
                    block = 34036282u;
                }
                else if (Recomp.TakePendingResume(34036286u))
                {
                    block = 34036286u;
                }
                else if (Recomp.TakePendingResume(34036296u))
                {
                    block = 34036296u;
                }
                else if (Recomp.TakePendingResume(34036310u))
                {
                    block = 34036310u;
                }
                else if (Recomp.TakePendingResume(34036314u))
                {
                    block = 34036314u;
                }
                else if (Recomp.TakePendingResume(34036330u))
                {
                    block = 34036330u;
                }
            }

            while (true)
            {
                switch (block)
                {
                    case 34036216u:
                    {
                        // The entry block charges fetch cost and handles due scheduler events
                        // before it touches registers or memory.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036192u, 4, true) + CPUTiming.FetchCycles(34036224u, 5, true);
                        Recomp.NoteBlock(ctx, 34036216u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34036216u);
                        }
                        // The frame sits 32 bytes below the incoming R13. Afterwards, R13+4 is the
                        // slot holding the saved R2, and R13+32 is the first word above the frame,
                        // at the caller's stack pointer.
                        uint stack = ctx.R13;
                        uint frame = stack - 32;
                        Memory.Write32(frame, ctx.R1);
                        Memory.Write32(frame + 4, ctx.R2);
                        Memory.Write32(frame + 8, ctx.R3);
                        Memory.Write32(frame + 12, ctx.R4);
                        Memory.Write32(frame + 16, ctx.R5);
                        Memory.Write32(frame + 20, ctx.R6);
                        Memory.Write32(frame + 24, ctx.R7);
                        Memory.Write32(frame + 28, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                        ctx.R13 = stack - 32;
                        // Incoming R0 through R3 are copied into R4 through R7, which LeaveFrame
                        // restores from the frame. Under the ARM calling convention, callees keep
                        // R4 through R7, so these copies survive the calls below.
                        ctx.R4 = ctx.R2;
                        ctx.R7 = ctx.R3;
                        ctx.R2 = 0u;
                        // R3 points FUN_02075B6C at the saved-R2 slot, which later blocks read
                        // back from R13+4.
                        ctx.R3 = ctx.R13 + 4;
                        ctx.R5 = ctx.R0;
                        ctx.R6 = AddFlags(ctx.R1, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34036588u, true);
                        // The return address is the resume block plus 1. The call is bracketed by
                        // PushActiveCall and PopActiveCall, and the routine returns if an unwind
                        // cannot resume at that block.
                        ctx.R14 = 34036235u;
                        Recomp.PushActiveCall(34036234u);
                        Funcs.FUN_02075B6C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34036234u))
                        {
                            return;
                        }
                        block = 34036234u;
                        break;
                    }
                    case 34036234u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036224u, 2, true);
                        // Zero R0 from FUN_02075B6C goes to block 34036314 and FUN_020758E4.
                        // Nonzero R0 uses the table.
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34036314u, true);
                            block = 34036314u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036224u, 5, true);
                        // R0 = R5 is passed as the first argument. R2 is loaded with the table
                        // pointer stored at R5, then with the entry at offset 12, and the entry is
                        // called with R1 = the word at R13+4.
                        ctx.R0 = AddFlags(ctx.R5, 0u);
                        ctx.R2 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R2 = Loads.Word(ctx.R2 + 12);
                        if (!CallIndirect(ctx.R2, 34036249u, 34036248u))
                        {
                            return;
                        }
                        block = 34036248u;
                        break;
                    }
                    case 34036248u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036224u, 4, true) + CPUTiming.FetchCycles(34036256u, 1, true);
                        // R4 adds the result of the offset-12 call.
                        ctx.R4 = ctx.R4 + ctx.R0;
                        ctx.R0 = AddFlags(ctx.R5, 0u);
                        // The entry at offset 4 of the same table is called with R0 = R5.
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 4);
                        if (!CallIndirect(ctx.R1, 34036259u, 34036258u))
                        {
                            return;
                        }
                        block = 34036258u;
                        break;
                    }
                    case 34036258u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036256u, 2, true);
                        // Compares R4 with R0 as signed values; C is left unchanged. If R4 <= R0,
                        // execution goes to 34036286: R4 = R0 = 10 sets Z. R4 = 12 and R0 = 10
                        // give 2 with N = V = false, so execution falls through.
                        uint left = ctx.R4;
                        uint right = ctx.R0;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.V = ((left ^ right) & (left ^ difference) & 0x80000000u) != 0;
                        if (ctx.Z || ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34036286u, true);
                            block = 34036286u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036256u, 3, true);
                        // A zero word above the frame goes to 34036274. Any other value returns 0
                        // - 1 = 0xFFFFFFFF in R0.
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34036274u, true);
                            block = 34036274u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34036256u, 3, true);
                        ctx.R0 = 0u;
                        ctx.R0 = SubFlags(ctx.R0, 1u);
                        block = LeaveFrame(34036272u);
                        if (block == 0u)
                        {
                            return;
                        }
                        break;
                    }
                    case 34036274u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036256u, 4, true);
                        // The offset-4 entry is called again, and block 34036282 copies its result
                        // into R4.
                        ctx.R0 = AddFlags(ctx.R5, 0u);
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R1 + 4);
                        if (!CallIndirect(ctx.R1, 34036283u, 34036282u))
                        {
                            return;
                        }
                        block = 34036282u;
                        break;
                    }
                    case 34036282u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036256u, 2, true);
                        ctx.R4 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(34036296u, true);
                        block = 34036296u;
                        break;
                    }
                    case 34036286u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036256u, 1, true) + CPUTiming.FetchCycles(34036288u, 2, true);
                        // SubFlags with 0 only tests the stack word for zero. Nonzero returns the
                        // word at R13+4, read before LeaveFrame pops the frame.
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        SubFlags(ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34036296u, true);
                            block = 34036296u;
                            break;
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34036288u, 2, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        block = LeaveFrame(34036294u);
                        if (block == 0u)
                        {
                            return;
                        }
                        break;
                    }
                    case 34036296u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036288u, 7, true);
                        // Copies R5 into R0 as the first argument. Adding 0 only updates V, which
                        // always comes out false.
                        uint baseValue = ctx.R5;
                        uint addend = 0u;
                        uint sum = baseValue + addend;
                        ctx.V = ((baseValue ^ sum) & (addend ^ sum) & 0x80000000u) != 0;
                        ctx.R0 = sum;
                        ctx.R3 = Loads.Word(ctx.R0);
                        // Shifting left then right by 24 keeps the low byte of R4: 300 gives 44. C
                        // takes bit 23 of R4 << 24, which is always 0 because the shift clears the
                        // low 24 bits.
                        ctx.R2 = ctx.R4 << 24;
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R3 = Loads.Word(ctx.R3 + 20);
                        uint shifted = ctx.R2 >> 24;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        ctx.C = (ctx.R2 & 0x800000u) != 0;
                        ctx.R2 = shifted;
                        // The entry at offset 20 of the table is called with R0 = R5, R1 = the
                        // word at R13+4 and R2 = that low byte.
                        if (!CallIndirect(ctx.R3, 34036311u, 34036310u))
                        {
                            return;
                        }
                        block = 34036310u;
                        break;
                    }
                    case 34036310u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34036288u, 2, true);
                        // The routine returns the word from the saved-R2 slot, as block 34036286
                        // does.
                        ctx.R0 = Loads.Word(ctx.R13 + 4);
                        block = LeaveFrame(34036312u);
                        if (block == 0u)
                        {
                            return;
                        }
                        break;
                    }
                    case 34036314u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34036288u, 3, true) + CPUTiming.FetchCycles(34036320u, 5, true);
                        // Arguments for FUN_020758E4 are R0 = R5, R1 = R6, R2 = R4, R3 = R7, plus
                        // the word above the frame copied to [R13]. That slot held the saved R1,
                        // so LeaveFrame reloads R1 with this copied word.
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        ctx.R1 = ctx.R6;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R0 = ctx.R5;
                        ctx.R2 = ctx.R4;
                        ctx.R3 = AddFlags(ctx.R7, 0u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34035940u, true);
                        ctx.R14 = 34036331u;
                        Recomp.PushActiveCall(34036330u);
                        Funcs.FUN_020758E4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34036330u))
                        {
                            return;
                        }
                        block = 34036330u;
                        break;
                    }
                    case 34036330u:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34036320u, 1, true);
                        // The routine returns with whatever FUN_020758E4 left in R0.
                        block = LeaveFrame(34036330u);
                        if (block == 0u)
                        {
                            return;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns 99 in R0, with N and Z set as a flag-setting move: 99 clears both. The return
        /// check follows the same pattern as LeaveFrame.
        /// </summary>
        public static void FUN_02075A6C(RecompContext ctx)
        {
            Recomp.NoteEntry(34036332u);
            uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(34036320u, 2, true);
            Recomp.NoteBlock(ctx, 34036332u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34036332u);
            }
            uint result = 99u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            uint returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & 0xFFFFFFFEu) != entryReturn)
            {
                // Return targets 34036334 and 34036335 lie inside this routine and throw. Targets
                // elsewhere run through IndirectJump and TailJump.
                if ((returnAddress & 0xFFFFFFFEu) - 34036334u < 2)
                {
                    throw Recomp.JumpError("FUN_02075A6C", 34036334u, returnAddress);
                }
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, entryReturn);
            }
            // Sets the Thumb bit from bit 0 of R14, as LeaveFrame does.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
