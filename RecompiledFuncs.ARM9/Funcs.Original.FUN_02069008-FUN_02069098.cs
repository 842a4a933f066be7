/*
 * Runs four Thumb routines on a shared RecompContext. Each one updates the emulated registers and
 * flags, reads and writes emulated Memory, and adds fetch, load and jump costs to
 * Scheduler.Cycles, handling events at entry once the count reaches Scheduler.NextEvent.
 * FUN_02069008 takes an object in R0 and looks at the byte at offset 136. If the byte is above 1,
 * it fills a 192-byte stack buffer through a chain of external calls and then sets bits 3 and 4 of
 * the object's word at offset 100 through FUN_02069078; otherwise FUN_02069088 clears bit 4 of
 * that word and sets bit 3. FUN_02069098 writes a constant into the object's first word, makes
 * indirect calls through four object pointers held at offsets 280 to 292, then makes two direct
 * calls. Every direct call is bracketed by PushActiveCall and PopActiveCall, so an unwind can
 * later resume at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02069008(RecompContext ctx)
{
    Recomp.NoteEntry(0x02069008);
    // The caller's return address with the Thumb bit cleared. The address popped at exit is
    // compared against it to tell a normal return from a jump elsewhere.
    uint targetReturn = ctx.R14 & ~1u;
    // When a resume is pending, control jumps to the first label whose address TakePendingResume
    // accepts, skipping the prologue and the code before that call site.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x02069022)) goto label_02069022;
        if (Recomp.TakePendingResume(0x02069024)) goto label_02069024;
        if (Recomp.TakePendingResume(0x0206902E)) goto label_0206902E;
        if (Recomp.TakePendingResume(0x0206903A)) goto label_0206903A;
        if (Recomp.TakePendingResume(0x0206904E)) goto label_0206904E;
        if (Recomp.TakePendingResume(0x02069058)) goto label_02069058;
        if (Recomp.TakePendingResume(0x0206905E)) goto label_0206905E;
        if (Recomp.TakePendingResume(0x02069064)) goto label_02069064;
        if (Recomp.TakePendingResume(0x02069066)) goto label_02069066;
        if (Recomp.TakePendingResume(0x0206906A)) goto label_0206906A;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069000, 8, true);
    Recomp.NoteBlock(ctx, 0x02069008);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 0x02069008);
    }
    // Pushes R4, R5, R6 and LR as four sequential words. SequentialSaving refunds the cost of the
    // burst, which is cheaper than four separate stores.
    uint sp = ctx.R13;
    uint spEntry = sp - 16;
    Memory.Write32(spEntry, ctx.R4);
    Memory.Write32(spEntry + 4, ctx.R5);
    Memory.Write32(spEntry + 8, ctx.R6);
    Memory.Write32(spEntry + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEntry, 4, true);
    ctx.R13 = sp - 16;
    // Reserves 192 bytes below the saved registers. R0 = SP points at this buffer for
    // FUN_0200FBC4, and SP + 32 is the area handed to the FUN_0202E... calls.
    ctx.R13 = ctx.R13 - 192;
    // R5 holds the object pointer for the rest of the routine; R0 is overwritten by the calls.
    ctx.R5 = ctx.R0;

    ctx.R2 = ctx.R5;
    uint tmp = ctx.R2;
    uint imm = 136;
    ctx.R2 = tmp + imm;
    ctx.R2 = Memory.Read8(ctx.R2);
    uint lhs = ctx.R2;
    uint rhs = 1;
    uint result_ = (lhs - rhs);
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (lhs >= rhs);
    ctx.V = ((lhs ^ rhs) & (lhs ^ result_)) >> 31 != 0;
    // Carry clear or Z set after byte - 1 means the byte is 0 or 1 unsigned. For byte 0 the result
    // is 0xFFFFFFFF with C false; for byte 1, Z is true; for byte 2, C is true and Z is false, so
    // only byte 2 or higher falls through.
    if (!ctx.C || ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069066, true);
        goto label_02069066;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069000, 3, true);
    lhs = ctx.R1;
    // Only Z is updated here; N, C and V keep the values from the byte comparison.
    ctx.Z = (lhs == 0);
    ctx.R0 = ctx.R13;

    // R1 selects which of two constant addresses is passed: 0x020FFE70 when the incoming R1 is
    // zero, otherwise 0x020FFE5C.
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069022, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02069000, 1, true) + CPUTiming.FetchCycles(0x02069020, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069070);
        ctx.R1 = 0x020FFE5C;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02069024, true);
        goto label_02069024;
    }
label_02069022:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069020, 1, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02069074);
    ctx.R1 = 0x020FFE70;
label_02069024:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069020, 5, true);
    ctx.R2 = ctx.R5;
    lhs = ctx.R2;
    imm = 132;
    rhs = imm;
    result_ = (lhs + rhs);
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < lhs);
    ctx.V = ((lhs ^ result_) & (rhs ^ result_)) >> 31 != 0;
    ctx.R2 = result_;
    // R2 becomes the halfword at object offset 132, the third argument to FUN_0200FBC4.
    ctx.R2 = Loads.Halfword(ctx.R2);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
    // Return addresses are stored with bit 0 set so the callee's return keeps Thumb state.
    // PushActiveCall records the call site used for resuming.
    ctx.R14 = 0x0206902F;
    Recomp.PushActiveCall(0x0206902E);
    Funcs.FUN_0200FBC4(ctx);
    Recomp.PopActiveCall();
    // If an unwind is in progress and cannot resume at this call site, returning immediately
    // passes the unwind up to this routine's caller.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206902E))
    {
        return;
    }
label_0206902E:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069020, 6, true);
    // R6 keeps SP + 32 across the following calls, so each of them receives the same area in R0.
    ctx.R6 = ctx.R13 + 32;
    tmp = ctx.R6;
    uint tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.C = result_ < tmp;
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    ctx.R1 = ctx.R13;
    result_ = 0;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.R2 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
    ctx.R14 = 0x0206903B;
    Recomp.PushActiveCall(0x0206903A);
    Funcs.FUN_0202E01C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206903A))
    {
        return;
    }
label_0206903A:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069020, 3, true) + CPUTiming.FetchCycles(0x02069040, 7, true);
    ctx.R1 = ctx.R5;
    ctx.R1 = ctx.R1 + 136;
    ctx.R1 = Memory.Read8(ctx.R1);
    // R4 keeps the word at offset 108 after FUN_0202E178 returns, because it is reused as R2 for
    // FUN_0202E19C.
    ctx.R4 = Loads.Word(ctx.R5 + 108);
    ctx.R0 = ctx.R6;
    lhs = ctx.R1;
    rhs = 1;
    result_ = (lhs - rhs);
    ctx.C = (lhs >= rhs);
    ctx.V = ((lhs ^ rhs) & (lhs ^ result_)) >> 31 != 0;
    ctx.R1 = result_;
    // R1 = word at offset 108 × (byte at offset 136 − 1). For example, byte 3 and word 0x40 give
    // R1 = 0x80.
    result_ = ctx.R4 * ctx.R1;
    ctx.R1 = result_;
    result_ = 1;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.R2 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, true);
    ctx.R14 = 0x0206904F;
    Recomp.PushActiveCall(0x0206904E);
    Funcs.FUN_0202E178(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206904E))
    {
        return;
    }
label_0206904E:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069040, 5, true);
    ctx.R1 = Loads.Word(ctx.R5 + 92);
    ctx.R0 = ctx.R6;
    tmp = ctx.R4;
    tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < tmp);
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R2 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
    ctx.R14 = 0x02069059;
    Recomp.PushActiveCall(0x02069058);
    Funcs.FUN_0202E19C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069058))
    {
        return;
    }
label_02069058:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069040, 3, true);
    tmp = ctx.R5;
    tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < tmp);
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    // R0 is the object itself, so FUN_02069078 sets bits 3 and 4 of its word at offset 100.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069078, true);
    ctx.R14 = 0x0206905F;
    Recomp.PushActiveCall(0x0206905E);
    Funcs.FUN_02069078(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206905E))
    {
        return;
    }
label_0206905E:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069040, 1, true) + CPUTiming.FetchCycles(0x02069060, 2, true);
    tmp = ctx.R6;
    tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < tmp);
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
    ctx.R14 = 0x02069065;
    Recomp.PushActiveCall(0x02069064);
    Funcs.FUN_0202E040(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02069064))
    {
        return;
    }
label_02069064:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069060, 1, true);
    // The branch skips the FUN_02069088 call and goes to the shared epilogue.
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206906A, true);
    goto label_0206906A;
// On this path R0 still holds the incoming object, because only R2 was changed before the branch.
label_02069066:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069060, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02069088, true);
    ctx.R14 = 0x0206906B;
    Recomp.PushActiveCall(0x0206906A);
    Funcs.FUN_02069088(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206906A))
    {
        return;
    }
label_0206906A:;
    uint r14;
    uint pcTarget;
    do
    {
        // Frees the 192-byte buffer, then pops R4 to R6 and the return address from the 16-byte
        // save area. If the popped address is the epilogue itself, the loop unwinds one more
        // frame.
        Scheduler.Cycles += 1 /* return pipeline refill */ + CPUTiming.FetchCycles(0x02069060, 2, true);
        ctx.R13 = ctx.R13 + 192;
        uint spLoad = ctx.R13;
        uint loadBase = spLoad;
        ctx.R4 = Memory.Read32(loadBase);
        ctx.R5 = Memory.Read32(loadBase + 4);
        ctx.R6 = Memory.Read32(loadBase + 8);
        r14 = Memory.Read32(loadBase + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 4, false);
        ctx.R13 = spLoad + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0);
        pcTarget = r14 & ~1u;
        // A popped address equal to the entry R14 is the normal return.
        if (pcTarget == targetReturn)
        {
            break;
        }
        // A popped address inside this routine continues at the matching label instead of leaving
        // it.
        switch (pcTarget)
        {
        case 0x02069022:
            goto label_02069022;

        case 0x02069024:
            goto label_02069024;

        case 0x02069066:
            goto label_02069066;
        }
    }
    while (pcTarget == 0x0206906A);
    if (pcTarget != targetReturn)
    {
        // The unsigned subtraction makes addresses below 0x0206900A wrap to large values. The
        // check therefore only catches 0x0206900A through 0x02069077, targets inside this routine
        // that have no label, and raises a jump error.
        if ((pcTarget - 0x0206900A) < 110)
        {
            throw Recomp.JumpError("FUN_02069008", 0x0206906C, r14);
        }
        // Any other target is treated as a jump out of the routine; TailJump then brings control
        // back toward the original caller.
        uint fnTail = ctx.R14;
        Recomp.IndirectJump(ctx, r14);
        Recomp.TailJump(ctx, fnTail, targetReturn);
    }
    // Sets CPSR bit 5 (T) from bit 0 of the return address.
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((r14 & 1u)) << 5), 0xFF);
}

/// <summary>
/// Reads the word at R0 + 100, ORs in 16 and 8, and stores it back. For example, 0x00000001 becomes
/// 0x00000019. N and Z reflect the stored value.
/// </summary>
public static void FUN_02069078(RecompContext ctx)
{
    Recomp.NoteEntry(0x02069078);
    uint targetReturn = ctx.R14 & ~1u;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069060, 4, true) + CPUTiming.FetchCycles(0x02069080, 3, true);
    Recomp.NoteBlock(ctx, 0x02069078);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 0x02069078);
    }
    ctx.R2 = Loads.Word(ctx.R0 + 100);
    ctx.R1 = 16;
    ctx.R2 = ctx.R2 | ctx.R1;
    ctx.R1 = 8;
    uint result_ = ctx.R1 | ctx.R2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.R1 = result_;
    Memory.Write32(ctx.R0 + 100, ctx.R1);
    uint pcTarget = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(pcTarget, (pcTarget & 1u) != 0);
    // Returns through R14 directly, since this routine saves nothing on the stack.
    if ((pcTarget & ~1u) != targetReturn)
    {
        // Flags targets from 0x0206907A through 0x02069085 inside this routine, which has no
        // labels to continue at.
        if (((pcTarget & ~1u) - 0x0206907A) < 12)
        {
            throw Recomp.JumpError("FUN_02069078", 0x02069084, pcTarget);
        }
        uint fnTail = ctx.R14;
        Recomp.IndirectJump(ctx, pcTarget);
        Recomp.TailJump(ctx, fnTail, targetReturn);
    }
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((ctx.R14 & 1u)) << 5), 0xFF);
}

/// <summary>
/// Reads the word at R0 + 100, clears bit 4 (16), sets bit 3 (8), and stores it back. For example,
/// 0x00000019 becomes 0x00000009.
/// </summary>
public static void FUN_02069088(RecompContext ctx)
{
    Recomp.NoteEntry(0x02069088);
    uint targetReturn = ctx.R14 & ~1u;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069080, 7, true);
    Recomp.NoteBlock(ctx, 0x02069088);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 0x02069088);
    }
    ctx.R2 = Loads.Word(ctx.R0 + 100);
    ctx.R1 = 16;
    ctx.R2 = ctx.R2 & ~ctx.R1;
    ctx.R1 = 8;
    uint result_ = ctx.R1 | ctx.R2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.R1 = result_;
    Memory.Write32(ctx.R0 + 100, ctx.R1);
    uint pcTarget = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(pcTarget, (pcTarget & 1u) != 0);
    if ((pcTarget & ~1u) != targetReturn)
    {
        // Flags targets from 0x0206908A through 0x02069095 as jumps into the middle of this
        // routine.
        if (((pcTarget & ~1u) - 0x0206908A) < 12)
        {
            throw Recomp.JumpError("FUN_02069088", 0x02069094, pcTarget);
        }
        uint fnTail = ctx.R14;
        Recomp.IndirectJump(ctx, pcTarget);
        Recomp.TailJump(ctx, fnTail, targetReturn);
    }
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((ctx.R14 & 1u)) << 5), 0xFF);
}

public static void FUN_02069098(RecompContext ctx)
{
    Recomp.NoteEntry(0x02069098);
    uint targetReturn = ctx.R14 & ~1u;
    // Resuming skips the prologue and jumps to the label after the matching call site.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x020690AC)) goto label_020690AC;
        if (Recomp.TakePendingResume(0x020690B6)) goto label_020690B6;
        if (Recomp.TakePendingResume(0x020690C2)) goto label_020690C2;
        if (Recomp.TakePendingResume(0x020690CC)) goto label_020690CC;
        if (Recomp.TakePendingResume(0x020690D4)) goto label_020690D4;
        if (Recomp.TakePendingResume(0x020690DA)) goto label_020690DA;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x02069080, 4, true) + CPUTiming.FetchCycles(0x020690A0, 6, true);
    Recomp.NoteBlock(ctx, 0x02069098);
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 0x02069098);
    }
    // Pushes R3, R4, R5 and LR. R3 is saved only to keep the frame at 16 bytes.
    uint sp = ctx.R13;
    uint spEntry = sp - 16;
    Memory.Write32(spEntry, ctx.R3);
    Memory.Write32(spEntry + 4, ctx.R4);
    Memory.Write32(spEntry + 8, ctx.R5);
    Memory.Write32(spEntry + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEntry, 4, true);
    ctx.R13 = sp - 16;
    // R5 keeps the object pointer through every call, and R0 returns it at exit.
    uint tmp = ctx.R0;
    uint tmp2 = 0;
    uint result_ = tmp + tmp2;
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R5 = result_;

    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020690E0);
    ctx.R0 = 0x021000C4;
    // 70 << 2 gives 280, the offset of the first of four pointers read at 280, 284, 288 and 292.
    ctx.R4 = 70;
    result_ = ctx.R4 << 2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    // For a shift by 2, C takes bit 30 of the original value, the last bit shifted out; for 70 it
    // is clear.
    ctx.C = (ctx.R4 & 0x40000000u) != 0;
    ctx.R4 = result_;
    Memory.Write32(ctx.R5, ctx.R0);
    // Each indirect call loads an object pointer from the object, reads that object's first word
    // as a table, and calls the function stored at table offset 12 with the object in R0.
    ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 12);
    uint targetPtr = ctx.R1;
    ctx.R14 = 0x020690AD;
    Scheduler.Cycles += CPUTiming.JumpCycles(targetPtr, (targetPtr & 1u) != 0);
    ctx.R14 = 0x020690AD;
    Recomp.LookupFunc(targetPtr).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690AC))
    {
        return;
    }
label_020690AC:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020690A0, 5, true);
    // R0 is formed from R4 + 4, so R4 stays 280 and can serve as the base for the next offset.
    uint lhs = ctx.R4;
    uint rhs = 4;
    result_ = lhs + rhs;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < lhs);
    ctx.V = ((lhs ^ result_) & (rhs ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 12);
    targetPtr = ctx.R1;
    ctx.R14 = 0x020690B7;
    Scheduler.Cycles += CPUTiming.JumpCycles(targetPtr, (targetPtr & 1u) != 0);
    ctx.R14 = 0x020690B7;
    Recomp.LookupFunc(targetPtr).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690B6))
    {
        return;
    }
label_020690B6:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020690A0, 5, true) + CPUTiming.FetchCycles(0x020690C0, 1, true);
    ctx.R0 = ctx.R4;
    lhs = ctx.R0;
    rhs = 8;
    result_ = lhs + rhs;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < lhs);
    ctx.V = ((lhs ^ result_) & (rhs ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 12);
    targetPtr = ctx.R1;
    ctx.R14 = 0x020690C3;
    Scheduler.Cycles += CPUTiming.JumpCycles(targetPtr, (targetPtr & 1u) != 0);
    ctx.R14 = 0x020690C3;
    Recomp.LookupFunc(targetPtr).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690C2))
    {
        return;
    }
label_020690C2:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020690C0, 5, true);
    lhs = ctx.R4;
    rhs = 12;
    result_ = lhs + rhs;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < lhs);
    ctx.V = ((lhs ^ result_) & (rhs ^ result_)) >> 31 != 0;
    // R4 itself becomes 292 for the last indirect call, because its base value is no longer
    // needed.
    ctx.R4 = result_;
    ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
    ctx.R1 = Loads.Word(ctx.R0);
    ctx.R1 = Loads.Word(ctx.R1 + 12);
    targetPtr = ctx.R1;
    ctx.R14 = 0x020690CD;
    Scheduler.Cycles += CPUTiming.JumpCycles(targetPtr, (targetPtr & 1u) != 0);
    ctx.R14 = 0x020690CD;
    Recomp.LookupFunc(targetPtr).Invoke(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690CC))
    {
        return;
    }
label_020690CC:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020690C0, 4, true);
    // Passes the address of the object's offset 148 to FUN_0202BA0C.
    ctx.R0 = ctx.R5;
    lhs = ctx.R0;
    rhs = 148;
    result_ = lhs + rhs;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < lhs);
    ctx.V = ((lhs ^ result_) & (rhs ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA0C, true);
    ctx.R14 = 0x020690D5;
    Recomp.PushActiveCall(0x020690D4);
    Funcs.FUN_0202BA0C(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690D4))
    {
        return;
    }
label_020690D4:;
    Scheduler.Cycles += CPUTiming.FetchCycles(0x020690C0, 3, true);
    tmp = ctx.R5;
    tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < tmp);
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BAE0, true);
    ctx.R14 = 0x020690DB;
    Recomp.PushActiveCall(0x020690DA);
    Funcs.FUN_0202BAE0(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020690DA))
    {
        return;
    }
label_020690DA:;
    Scheduler.Cycles += 1 /* return pipeline refill */ + CPUTiming.FetchCycles(0x020690C0, 2, true);
    // R0 is reloaded with the object after the last call, so the object pointer is this routine's
    // result.
    tmp = ctx.R5;
    tmp2 = 0;
    result_ = tmp + tmp2;
    ctx.N = (result_ >> 31) != 0;
    ctx.Z = result_ == 0;
    ctx.C = (result_ < tmp);
    ctx.V = ((tmp ^ result_) & (tmp2 ^ result_)) >> 31 != 0;
    ctx.R0 = result_;
    uint spLoad = ctx.R13;
    uint loadBase = spLoad;
    ctx.R3 = Memory.Read32(loadBase);
    ctx.R4 = Memory.Read32(loadBase + 4);
    ctx.R5 = Memory.Read32(loadBase + 8);
    uint r14 = Memory.Read32(loadBase + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 4, false);
    ctx.R13 = spLoad + 16u;
    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0);
    uint pcTarget = r14;
    if ((pcTarget & ~1u) != targetReturn)
    {
        // Addresses of labels that follow the indirect calls resume inside the routine. The labels
        // at 0x020690D4 and 0x020690DA are only reachable through a pending resume.
        switch (pcTarget & ~1u)
        {
        case 0x020690AC:
            goto label_020690AC;

        case 0x020690B6:
            goto label_020690B6;

        case 0x020690C2:
            goto label_020690C2;

        case 0x020690CC:
            goto label_020690CC;
        }
        // Catches targets from 0x0206909A through 0x020690E3 that have no label; anything outside
        // that range is handed to IndirectJump.
        if (((pcTarget & ~1u) - 0x0206909A) < 74)
        {
            throw Recomp.JumpError("FUN_02069098", 0x020690DC, pcTarget);
        }
        uint fnTail = ctx.R14;
        Recomp.IndirectJump(ctx, pcTarget);
        Recomp.TailJump(ctx, fnTail, targetReturn);
    }
    ctx.WriteCPSR((ctx.CPSR & ~32u) | (((r14 & 1u)) << 5), 0xFF);
}
}
}
