/*
 * Emulates one Thumb routine of the ARM9 guest on a shared RecompContext, as a loop over blocks
 * keyed by guest address, so that an unwinding call can later resume at the block after it. The R0
 * argument is passed to FUN_020A532C, and a local record at sp+16 is filled through FUN_02032DFC.
 * If that call returns a fixed constant, the routine makes an indirect call through a pointer
 * chain and exits. Otherwise it gathers up to three values with FUN_02032CE4 and FUN_02032D04,
 * hands them to FUN_02062454 and FUN_0206F8E8, and returns 0. Registers R3–R7 and LR are saved on
 * the guest stack, and the popped address decides whether to return, re-enter a block or jump
 * elsewhere.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in ctx.R0 and leaves the result in ctx.R0. It keeps the guest's
        /// calling convention by saving and restoring R3–R7 on the guest stack at ctx.R13.
        /// </summary>
        public static void FUN_02035328(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02035328);
            // Bit 0 only marks Thumb state, so it is cleared here. The popped return address can
            // then be compared with this value regardless of mode.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint block = 0x02035328;
            // When a call unwound earlier and is now resuming, execution restarts at the matching
            // block instead of the routine's entry. Candidates are tried in order and the first
            // one taken wins. If none match, block keeps the entry address.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035332))
                {
                    block = 0x02035332;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035346))
                {
                    block = 0x02035346;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203535A))
                {
                    block = 0x0203535A;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203535C))
                {
                    block = 0x0203535C;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035364))
                {
                    block = 0x02035364;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035376))
                {
                    block = 0x02035376;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035378))
                {
                    block = 0x02035378;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02035388))
                {
                    block = 0x02035388;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203538C))
                {
                    block = 0x0203538C;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203538E))
                {
                    block = 0x0203538E;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203539E))
                {
                    block = 0x0203539E;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353A2))
                {
                    block = 0x020353A2;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353A4))
                {
                    block = 0x020353A4;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353AA))
                {
                    block = 0x020353AA;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353B6))
                {
                    block = 0x020353B6;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353BE))
                {
                    block = 0x020353BE;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353C6))
                {
                    block = 0x020353C6;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353D6))
                {
                    block = 0x020353D6;
                }
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020353D8))
                {
                    block = 0x020353D8;
                }
            }
            // Declared outside the loop because the exit code after the loop reads its bit 0 to
            // set the Thumb state.
            uint returnTarget;
            while (true)
            {
                if (block == 0x02035328)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035320, 5, true);
                    // Only the entry block checks for due scheduler events. They run before any
                    // guest state changes, so HandleEvents sees the registers as the caller left
                    // them.
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02035328);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02035328);
                    }
                    // Pushes R3–R7 and LR as six words below the entry stack pointer, at offsets 0
                    // through 20, with LR at +20. The epilogue pops the same layout, so the two
                    // must stay in step.
                    uint oldSp = ctx.R13;
                    uint frame = oldSp - 24;
                    Memory.Write32(frame + 0, ctx.R3);
                    Memory.Write32(frame + 4, ctx.R4);
                    Memory.Write32(frame + 8, ctx.R5);
                    Memory.Write32(frame + 12, ctx.R6);
                    Memory.Write32(frame + 16, ctx.R7);
                    Memory.Write32(frame + 20, ctx.R14);
                    // Adjusts the cycle count by SequentialSaving for the six-word sequential
                    // store just charged as separate writes.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                    ctx.R13 = oldSp - 24;
                    // Reserves 32 more bytes. The offsets from sp+0 to sp+12 later hold stack
                    // arguments for FUN_0206F8E8, and sp+16 to sp+31 hold a local record.
                    ctx.R13 = ctx.R13 - 32;
                    // Models a move done as an add of zero. Adding 0 can never carry or overflow,
                    // so C and V always end false, while N and Z follow the value. For example, R0
                    // = 0x80000000 gives N true and Z false. R4 keeps the argument across the
                    // call.
                    uint value = ctx.R0; uint addend = 0; uint sum = unchecked(value + addend);
                    ctx.N = (sum >> 31) != 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < value;
                    ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                    ctx.R4 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                    // The return address has bit 0 set to mark a Thumb return to the block that
                    // resumes after the call.
                    ctx.R14 = 0x02035333;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02035332);
                    Funcs.FUN_020A532C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee began unwinding and resumption at the next block cannot be
                    // arranged, the routine leaves at once without touching the stack frame.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02035332))
                    {
                        return;
                    }
                    block = 0x02035332;
                }
                if (block == 0x02035332)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035320, 7, true) + CPUTiming.FetchCycles(0x02035340, 3, true);
                    // R5 points at the local record at sp+16, and R0 receives the same pointer.
                    // The record's words at +16 and +24 get the value returned by FUN_020A532C,
                    // and the words at +20 and +28 get the saved argument.
                    ctx.R5 = ctx.R13 + 16;
                    Memory.Write32(ctx.R13 + 24, ctx.R0);
                    Memory.Write32(ctx.R13 + 16, ctx.R0);
                    uint value = ctx.R5; uint addend = 0; uint sum = unchecked(value + addend);
                    ctx.C = sum < value;
                    ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                    ctx.R0 = sum;
                    ctx.R1 = 0;
                    Memory.Write32(ctx.R13 + 28, ctx.R4);
                    Memory.Write32(ctx.R13 + 20, ctx.R4);
                    // R4 is cleared after its old value has been stored at sp+20 and sp+28. It now
                    // serves as the default result and as the zero argument for later calls.
                    uint moved = 0; ctx.N = (moved >> 31) != 0;
                    ctx.Z = moved == 0;
                    ctx.R4 = moved;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032DFC, true);
                    ctx.R14 = 0x02035347;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02035346);
                    Funcs.FUN_02032DFC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02035346))
                    {
                        return;
                    }
                    block = 0x02035346;
                }
                if (block == 0x02035346)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035340, 3, true);
                    // Charges the literal-pool read that supplies the constant in R1. The constant
                    // itself is set directly.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020353E0);
                    ctx.R1 = 16777217;
                    // The branch reads only Z. Any difference from the constant goes to
                    // 0x0203535C, and equality takes the indirect-call path.
                    uint difference = ctx.R0 - ctx.R1;
                    ctx.Z = difference == 0;
                    if (!(ctx.Z))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203535C, true);
                        block = 0x0203535C;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035340, 7, true) + CPUTiming.ReadWordCycles(0x020353E4);
                        ctx.R0 = 34741492;
                        uint value = ctx.R4; uint addend = 0; uint sum = unchecked(value + addend);
                        ctx.N = (sum >> 31) != 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < value;
                        ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                        ctx.R1 = sum;
                        // Follows a pointer chain. The word at the constant plus 44, then that
                        // word plus 20, gives the object left in R0 as the first argument. The
                        // object's first word gives a table, and the word at table plus 12 is the
                        // call target. R1 carries R4, which is 0.
                        ctx.R0 = Loads.Word(ctx.R0 + 44);
                        ctx.R0 = Loads.Word(ctx.R0 + 20);
                        ctx.R2 = Loads.Word(ctx.R0 + 0);
                        ctx.R2 = Loads.Word(ctx.R2 + 12);
                        uint jumpTarget = ctx.R2;
                        ctx.R14 = 0x0203535B;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
                        ctx.R14 = 0x0203535B;
                        // The target address is resolved at run time. Its bit 0 chose Thumb or ARM
                        // timing above.
                        LibRecomp.ARM9.Recomp.LookupFunc(jumpTarget)(ctx);
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203535A))
                        {
                            return;
                        }
                        block = 0x0203535A;
                    }
                }
                if (block == 0x0203535A)
                {
                    // This path skips 0x020353D6, so R4 is not reset. The epilogue returns
                    // whatever R4 holds after the indirect call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035340, 1, true) + CPUTiming.JumpCycles(0x020353D8, true);
                    block = 0x020353D8;
                }
                if (block == 0x0203535C)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035340, 2, true) + CPUTiming.FetchCycles(0x02035360, 2, true);
                    // Calls FUN_02032CE4 with the record pointer from R5 and R4 (0) in R1. Its
                    // result is kept in R7 for the later call to FUN_02062454.
                    ctx.R0 = ctx.R5;
                    uint value = ctx.R4; uint addend = 0; uint sum = unchecked(value + addend);
                    ctx.N = (sum >> 31) != 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < value;
                    ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                    ctx.R1 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02032CE4, true);
                    ctx.R14 = 0x02035365;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02035364);
                    Funcs.FUN_02032CE4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02035364))
                    {
                        return;
                    }
                    block = 0x02035364;
                }
                if (block == 0x02035364)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035360, 5, true);
                    ctx.R7 = ctx.R0;
                    // Reloads the count at sp+16 after the calls, since FUN_02032DFC and
                    // FUN_02032CE4 received a pointer to that record.
                    ctx.R0 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = ctx.R0 - 1;
                    uint left = ctx.R0; uint right = 1; uint difference = unchecked(left - right);
                    ctx.N = (difference >> 31) != 0;
                    ctx.Z = difference == 0;
                    ctx.V = (((left ^ right) & (left ^ difference)) >> 31) != 0;
                    // This is a signed less-than-or-equal test on the count minus 1 against 1.
                    // With a count of 2, the difference is 0, Z is set, and the call is skipped.
                    // With a count of 3, the difference is 1, and FUN_02032D04 is called with
                    // index 1.
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02035378, true);
                        block = 0x02035378;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035360, 4, true);
                        // The record pointer is still in R5 here. R1 selects index 1.
                        uint value = ctx.R5; uint addend = 0; uint sum = unchecked(value + addend);
                        ctx.C = sum < value;
                        ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                        ctx.R0 = sum;
                        uint moved = 1; ctx.N = (moved >> 31) != 0;
                        ctx.Z = moved == 0;
                        ctx.R1 = moved;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                        ctx.R14 = 0x02035377;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02035376);
                        Funcs.FUN_02032D04(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02035376))
                        {
                            return;
                        }
                        block = 0x02035376;
                    }
                }
                if (block == 0x02035376)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035360, 1, true);
                    // R4 takes the index-1 value. On the skipped path R4 stays 0, and later it
                    // decides the flags in R3 and R1.
                    ctx.R4 = ctx.R0;
                    block = 0x02035378;
                }
                if (block == 0x02035378)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035360, 4, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = ctx.R0 - 1;
                    // Same signed test with 2. A count of 4 or more calls FUN_02032D04 for index
                    // 2, and a smaller count takes block 0x0203538C.
                    uint left = ctx.R0; uint right = 2; uint difference = unchecked(left - right);
                    ctx.N = (difference >> 31) != 0;
                    ctx.Z = difference == 0;
                    ctx.C = left >= right;
                    ctx.V = (((left ^ right) & (left ^ difference)) >> 31) != 0;
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203538C, true);
                        block = 0x0203538C;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 4, true);
                        // The record pointer is rebuilt from sp here, because R5 is about to be
                        // replaced by this call's result.
                        ctx.R0 = ctx.R13 + 16;
                        uint moved = 2; ctx.N = (moved >> 31) != 0;
                        ctx.Z = moved == 0;
                        ctx.R1 = moved;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                        ctx.R14 = 0x02035389;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02035388);
                        Funcs.FUN_02032D04(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02035388))
                        {
                            return;
                        }
                        block = 0x02035388;
                    }
                }
                if (block == 0x02035388)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 2, true);
                    // R5 now holds the index-2 value. The earlier record pointer in R5 is no
                    // longer needed after this point.
                    ctx.R5 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203538E, true);
                    block = 0x0203538E;
                }
                if (block == 0x0203538C)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 1, true);
                    // Without an index-2 value, R5 becomes 0. That later sets the R2 flag to 1 and
                    // passes 0 in the sp+12 stack argument.
                    ctx.R5 = 0;
                    block = 0x0203538E;
                }
                if (block == 0x0203538E)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 4, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = ctx.R0 - 1;
                    // Same signed test with 3. A count of 5 or more fetches index 3 into R6, and
                    // otherwise R6 becomes 0.
                    uint left = ctx.R0; uint right = 3; uint difference = unchecked(left - right);
                    ctx.N = (difference >> 31) != 0;
                    ctx.Z = difference == 0;
                    ctx.C = left >= right;
                    ctx.V = (((left ^ right) & (left ^ difference)) >> 31) != 0;
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020353A2, true);
                        block = 0x020353A2;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 4, true);
                        ctx.R0 = ctx.R13 + 16;
                        uint moved = 3; ctx.N = (moved >> 31) != 0;
                        ctx.Z = moved == 0;
                        ctx.R1 = moved;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                        ctx.R14 = 0x0203539F;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0203539E);
                        Funcs.FUN_02032D04(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203539E))
                        {
                            return;
                        }
                        block = 0x0203539E;
                    }
                }
                if (block == 0x0203539E)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02035380, 1, true) + CPUTiming.FetchCycles(0x020353A0, 1, true);
                    ctx.R6 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020353A4, true);
                    block = 0x020353A4;
                }
                if (block == 0x020353A2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 1, true);
                    ctx.R6 = 0;
                    block = 0x020353A4;
                }
                if (block == 0x020353A4)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 3, true);
                    // Passes the FUN_02032CE4 result saved in R7 as the only register argument of
                    // FUN_02062454.
                    uint value = ctx.R7; uint addend = 0; uint sum = unchecked(value + addend);
                    ctx.N = (sum >> 31) != 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < value;
                    ctx.V = (((value ^ sum) & (addend ^ sum)) >> 31) != 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02062454, true);
                    ctx.R14 = 0x020353AB;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020353AA);
                    Funcs.FUN_02062454(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020353AA))
                    {
                        return;
                    }
                    block = 0x020353AA;
                }
                if (block == 0x020353AA)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 2, true);
                    uint result = ctx.R0;
                    // A zero result from FUN_02062454 skips the FUN_0206F8E8 call and goes
                    // straight to clearing the result.
                    ctx.Z = result == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020353D6, true);
                        block = 0x020353D6;
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 3, true);
                        // R3 becomes 1 when R4 (the index-1 value) is 0 and 0 otherwise. Both
                        // branches continue at 0x020353B6 and differ only in cycles and R3.
                        ctx.R3 = 1;
                        uint option = ctx.R4;
                        ctx.Z = option == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020353B6, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 1, true);
                            ctx.R3 = 0;
                        }
                        block = 0x020353B6;
                    }
                }
                if (block == 0x020353B6)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 3, true);
                    // R1 becomes 1 only when R4 equals 2. For example, R4 = 2 gives a difference
                    // of 0, so R1 stays 1, while R4 = 0 leaves R1 as 0.
                    ctx.R1 = 1;
                    uint difference = ctx.R4 - 2;
                    ctx.Z = difference == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020353BE, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 1, true);
                        ctx.R1 = 0;
                    }
                    block = 0x020353BE;
                }
                if (block == 0x020353BE)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353A0, 1, true) + CPUTiming.FetchCycles(0x020353C0, 2, true);
                    // R2 becomes 1 only when R5 (the index-2 value) is 0. The comparison with 0
                    // leaves C set, and Z alone picks the value.
                    ctx.R2 = 1;
                    uint left = ctx.R5; uint right = 0; uint difference = unchecked(left - right);
                    ctx.Z = difference == 0;
                    ctx.C = left >= right;
                    ctx.V = (((left ^ right) & (left ^ difference)) >> 31) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020353C6, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020353C0, 1, true);
                        ctx.R2 = 0;
                    }
                    block = 0x020353C6;
                }
                if (block == 0x020353C6)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353C0, 8, true);
                    // The flags in R1 and R2 must be stored before those registers are reused as
                    // zero arguments. The stack arguments at sp+0 to sp+12 are R6, the R4-equals-2
                    // flag, the R5-is-zero flag, and R5.
                    Memory.Write32(ctx.R13 + 0, ctx.R6);
                    Memory.Write32(ctx.R13 + 4, ctx.R1);
                    Memory.Write32(ctx.R13 + 8, ctx.R2);
                    // Register arguments for FUN_0206F8E8 are R0 (the FUN_02062454 result), R1 =
                    // 0, R2 = 0, and R3 (the R4-is-zero flag).
                    ctx.R1 = 0;
                    uint moved = 0;
                    ctx.N = (moved >> 31) != 0;
                    ctx.Z = moved == 0;
                    ctx.R2 = moved;
                    Memory.Write32(ctx.R13 + 12, ctx.R5);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F8E8, true);
                    ctx.R14 = 0x020353D7;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x020353D6);
                    Funcs.FUN_0206F8E8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020353D6))
                    {
                        return;
                    }
                    block = 0x020353D6;
                }
                if (block == 0x020353D6)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020353C0, 1, true);
                    // Both the zero-result path and the path after FUN_0206F8E8 end here, so they
                    // return 0.
                    ctx.R4 = 0;
                    block = 0x020353D8;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020353C0, 3, true);
                // Copies R4 into R0 as the return value with move-style flags. Adding 0 leaves C
                // and V false.
                uint resultValue = ctx.R4; uint resultAddend = 0; uint resultSum = unchecked(resultValue + resultAddend);
                ctx.N = (resultSum >> 31) != 0;
                ctx.Z = resultSum == 0;
                ctx.C = resultSum < resultValue;
                ctx.V = (((resultValue ^ resultSum) & (resultAddend ^ resultSum)) >> 31) != 0;
                ctx.R0 = resultSum;
                // Frees the 32-byte local area first, so that R13 points at the six saved words
                // again.
                ctx.R13 = ctx.R13 + 32;
                uint sp = ctx.R13;
                uint savedFrame = sp;
                ctx.R3 = Memory.Read32(savedFrame + 0);
                ctx.R4 = Memory.Read32(savedFrame + 4);
                ctx.R5 = Memory.Read32(savedFrame + 8);
                ctx.R6 = Memory.Read32(savedFrame + 12);
                ctx.R7 = Memory.Read32(savedFrame + 16);
                // The saved LR slot is popped straight into the program counter. Its bit 0 later
                // selects Thumb or ARM state.
                returnTarget = Memory.Read32(savedFrame + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6, false);
                // Restores the stack pointer to its value at entry, 56 bytes above the lowest
                // point reached.
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1U) != 0U);
                // The normal exit, taken when the popped address is the caller's return address
                // with bit 0 ignored.
                if ((returnTarget & ~1U) == returnAddress)
                {
                    break;
                }
                uint internalTarget = returnTarget & ~1U;
                // A popped address that starts one of the listed blocks re-enters the loop at that
                // block, with the registers and stack already restored.
                switch (internalTarget)
                {
                    case 0x0203535A:
                    case 0x0203535C:
                    case 0x02035378:
                    case 0x0203538C:
                    case 0x0203538E:
                    case 0x020353A2:
                    case 0x020353A4:
                    case 0x020353B6:
                    case 0x020353BE:
                    case 0x020353C6:
                    case 0x020353D6:
                    case 0x020353D8:
                        block = internalTarget;
                        continue;
                }
                // The unsigned subtraction makes addresses below 0x0203532A wrap to large values,
                // so one compare covers the range 0x0203532A to 0x020353E7. For example,
                // 0x02035340 gives 22, which is below 190 and throws. 0x02035320 wraps, so it is
                // not treated as internal.
                if (internalTarget - 0x0203532A < 190)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02035328", 0x020353DC, returnTarget);
                }
                // Any other popped address leaves the routine. The current LR is captured first so
                // that TailJump receives it along with the caller's return address after
                // IndirectJump runs the target.
                uint savedLink = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address as
            // it stands on exit, and the 0xFFFFFFDF mask clears only that bit first.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((returnTarget & 1U) << 5), 255);
        }
    }
}
