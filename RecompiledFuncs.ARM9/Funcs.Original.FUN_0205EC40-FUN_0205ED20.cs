/*
 * Three Thumb-mode guest routines run on the registers in RecompContext, charge fetch, load and
 * branch cycles to Scheduler.Cycles, and keep their saved registers in a 16-byte frame written
 * below R13 in emulated memory. FUN_0205EC40 and FUN_0205ECD8 both take an index in R0, clear or
 * set bit 3 of that index's 16-byte halfword entry at 0x0219C49C, and may pass the 320-byte record
 * at 0x0219CEAC plus index*320 to FUN_020718E8. FUN_0205ED20 swaps the word at 0x0219C078+120 for
 * its argument. Each direct call pushes an active-call marker and sets R14 to the Thumb return
 * address, and a pending resume on entry jumps straight to the matching label. Every epilogue pops
 * the frame and then returns to the caller, jumps to a label in the same method, or hands off
 * through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
    {
/// <summary>
/// Takes an index in R0 and a flag in R1. With R1 nonzero it sets bit 3 of the index's entry and
/// passes the index's record first to FUN_0205EA98 and then, with R1 = 0, to FUN_02035FD8. With R1
/// zero it clears bit 3. Then, if the index matches a stored byte or passes two entry checks, it
/// hands the record to FUN_020718E8, calls a function found through the record, and sets bit 1 of
/// the record's halfword at offset 36.
/// </summary>
public static void FUN_0205EC40(RecompContext ctx)
{
    Recomp.NoteEntry(0x0205EC40);

    // Bit 0 is cleared so the epilogues can compare popped return addresses without the Thumb bit;
    // an equal address means a plain return to the caller.
    uint callerReturn = ctx.R14 & ~1u;
    uint sp, frame, lhs, rhs, result, returnAddress, target, link;
    // On a pending resume, execution re-enters at the label whose address matches instead of
    // running the prologue, so no new frame is pushed.
    if (Recomp.HasPendingResume)
    {
        if (Recomp.TakePendingResume(0x0205EC4Au))
        {
        goto LAB_0205ec4a;
        }
        if (Recomp.TakePendingResume(0x0205EC72u))
        {
        goto LAB_0205ec72;
        }
        if (Recomp.TakePendingResume(0x0205EC7Au))
        {
        goto LAB_0205ec7a;
        }
        if (Recomp.TakePendingResume(0x0205EC7Cu))
        {
        goto LAB_0205ec7c;
        }
        if (Recomp.TakePendingResume(0x0205EC9Au))
        {
        goto LAB_0205ec9a;
        }
        if (Recomp.TakePendingResume(0x0205ECAEu))
        {
        goto LAB_0205ecae;
        }
        if (Recomp.TakePendingResume(0x0205ECB8u))
        {
        goto LAB_0205ecb8;
        }
        if (Recomp.TakePendingResume(0x0205ECC0u))
        {
        goto LAB_0205ecc0;
        }
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC40, 4, true);
    Recomp.NoteBlock(ctx, 0x0205EC40);
    // Pending scheduler events run once the accumulated cycles reach Scheduler.NextEvent, before
    // the routine touches the stack.
    if (Scheduler.Cycles >= Scheduler.NextEvent)
    {
        Recomp.HandleEvents(ctx, 0x0205EC40);
    }
    // Pushes R4, R5, R6 and R14 as four words below R13, lowest address first; the epilogues read
    // them back from the same offsets, so the two orders must stay in step.
    sp = ctx.R13;
    frame = sp - 16;
    Memory.Write32(frame, ctx.R4);
    Memory.Write32(frame + 4, ctx.R5);
    Memory.Write32(frame + 8, ctx.R6);
    Memory.Write32(frame + 12, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
    ctx.R13 = sp - 16;
    // R6 becomes 1 when R1 is nonzero and 0 when it is zero; only its bit 0 is used below.
    ctx.R6 = 1;
    lhs = ctx.R1;
    ctx.Z = lhs == 0;
    if (!ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EC4A, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC40, 1, true);
        ctx.R6 = 0;
    }

    LAB_0205ec4a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC40, 11, true) + CPUTiming.FetchCycles(0x0205EC60, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECC4);
    // R4 = index*16 selects a 16-byte entry; for index 3 the halfword is read from 0x0219C49C+48.
    ctx.R3 = 0x0219C49C;
    ctx.R4 = ctx.R0 << 4;
    ctx.R2 = Loads.Halfword(ctx.R3 + ctx.R4);
    ctx.R5 = 8;
    // Bit 3 (value 8) is cleared, then the shifts move R6's bit 0 to bit 3: with R6 = 1, 1<<31 is
    // 0x80000000 and >>28 gives 8, so the OR sets bit 3; with R6 = 0 it stays clear.
    ctx.R2 = ctx.R2 & ~ctx.R5;
    ctx.R5 = ctx.R6 << 16;
    ctx.R5 = ctx.R5 >> 16;
    ctx.R5 = ctx.R5 << 31;
    ctx.R5 = ctx.R5 >> 28;
    ctx.R2 = ctx.R2 | ctx.R5;
    Memory.Write16(ctx.R3 + ctx.R4, (ushort)ctx.R2);
    // R1 is tested again because the zero case takes the other path; only the nonzero case calls
    // FUN_0205EA98 and FUN_02035FD8.
    lhs = ctx.R1;
    ctx.Z = lhs == 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EC7C, true);
        goto LAB_0205ec7c;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC60, 7, true);
    // R0*4 + R0 = R0*5, then shifted left by 6, gives index*320; for index 2 the record starts at
    // 0x0219CEAC + 640. R4 and R5 keep the base and offset so the address can be rebuilt after the
    // call.
    ctx.R1 = ctx.R0 << 2;
    ctx.R0 = ctx.R0 + ctx.R1;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECC8u);
    ctx.R4 = 0x0219CEAC;
    ctx.R5 = ctx.R0 << 6;
    lhs = ctx.R4;
    rhs = ctx.R5;
    result = lhs + rhs;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0;
    ctx.C = result < lhs;
    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
    ctx.R0 = result;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EA98, true);
    // R14 holds the return address with bit 0 set to mark Thumb state, the value the callee's
    // epilogue compares against.
    ctx.R14 = 0x0205EC73;
    Recomp.PushActiveCall(0x0205EC72);
    FUN_0205EA98(ctx);
    Recomp.PopActiveCall();
    // When unwinding is in progress and cannot resume at this return address, the method leaves
    // immediately without popping its frame.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EC72))
    {
        return;
    }

    LAB_0205ec72:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC60, 4, true);
    // R0 is rebuilt from R4 + R5 because the callee may have changed it; R1 = 0 is the second
    // argument to FUN_02035FD8.
    lhs = ctx.R4;
    rhs = ctx.R5;
    result = lhs + rhs;
    ctx.C = result < lhs;
    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
    ctx.R0 = result;
    result = 0;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0;
    ctx.R1 = result;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035FD8, true);
    ctx.R14 = 0x0205EC7B;
    Recomp.PushActiveCall(0x0205EC7A);
    FUN_02035FD8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205EC7A))
    {
        return;
    }

    LAB_0205ec7a:
    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205EC60, 1, true);
    // Pops the four saved words; R13 returns to its entry value.
    sp = ctx.R13;
    frame = sp;
    ctx.R4 = Memory.Read32(frame);
    ctx.R5 = Memory.Read32(frame + 4);
    ctx.R6 = Memory.Read32(frame + 8);
    returnAddress = Memory.Read32(frame + 12);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
    ctx.R13 = sp + 16;
    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
    // A popped address other than the caller's is matched against this method's labels and
    // continued there.
    if ((returnAddress & ~(uint)0x1) != callerReturn)
    {
        target = returnAddress & ~(uint)0x1;
        if (target <= 0x0205EC7C)
        {
            switch (target) {
            case 0x0205EC4A:
              goto LAB_0205ec4a;
            case 0x0205EC7C:
              goto LAB_0205ec7c;
            }
        }
        else {
            switch (target) {
            case 0x0205EC9A:
              goto LAB_0205ec9a;
            case 0x0205ECB8:
              goto LAB_0205ecb8;
            case 0x0205ECC0:
              goto LAB_0205ecc0;
            }
        }
        // Unsigned subtraction wraps for addresses below 0x0205EC42, so only addresses from
        // 0x0205EC42 to 0x0205ECD7 (0x0205EC42+150 = 0x0205ECD8) that match no label raise a
        // JumpError; any other address goes through IndirectJump and TailJump with the current
        // link.
        if ((returnAddress & ~(uint)0x1) - 0x0205EC42 < 150)
        {
            throw Recomp.JumpError(nameof(FUN_0205EC40), 0x0205EC7A, returnAddress);
        }
        link = ctx.R14;
        Recomp.IndirectJump(ctx, returnAddress);
        Recomp.TailJump(ctx, link, callerReturn);
    }
    // Bit 5 of CPSR (Thumb state) is copied from bit 0 of the return address before returning.
    ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (returnAddress & 1) << 5, 0xFF);
    return;

    LAB_0205ec7c:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC60, 2, true) + CPUTiming.FetchCycles(0x0205EC80, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECCCu);
    // Loads a signed byte from 0x0219F804+3 and compares it with the index still in R0; equality
    // skips the entry checks and goes straight to the record handling.
    ctx.R2 = 0x0219F804;
    ctx.R1 = 3;
    ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
    lhs = ctx.R1;
    rhs = ctx.R0;
    result = lhs - rhs;
    ctx.Z = result == 0;
    ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
    if (ctx.Z)
    {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EC9A, true);
    }
    else
    {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC80, 4, true);
        // Shifting left 29 then right 31 isolates bit 2 of the entry halfword; when it is set the
        // routine just returns.
        ctx.R1 = Loads.Halfword(ctx.R3 + ctx.R4);
        ctx.R1 = ctx.R1 << 29;
        result = ctx.R1 >> 31;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = (ctx.R1 & 0x40000000) != 0;
        ctx.R1 = result;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ECC0, true);
            goto LAB_0205ecc0;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC80, 6, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECD0);
        // Compares the halfword at 0x0219C078+30 with the halfword two bytes into the same 16-byte
        // entry (0x0219C49E + index*16); a mismatch returns without touching the record.
        ctx.R1 = 0x0219C078;
        ctx.R2 = Loads.Halfword(ctx.R1 + 30);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECD4u);
        ctx.R1 = 0x0219C49E;
        ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R4);
        lhs = ctx.R2;
        rhs = ctx.R1;
        result = lhs - rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ECC0, true);
            goto LAB_0205ecc0;
        }
    }

    LAB_0205ec9a:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205EC80, 3, true) + CPUTiming.FetchCycles(0x0205ECA0, 7, true);
    // Recomputes the record address as 0x0219CEAC + index*320 into R4, which the steps after the
    // two calls read as the record pointer.
    ctx.R1 = ctx.R0 << 2;
    ctx.R0 = ctx.R0 + ctx.R1;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECC8u);
    ctx.R2 = 0x0219CEAC;
    ctx.R0 = ctx.R0 << 6;
    ctx.R4 = ctx.R2 + ctx.R0;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ECD0u);
    ctx.R0 = 0x0219C078;
    lhs = ctx.R4;
    rhs = 0;
    result = lhs + rhs;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0;
    ctx.C = result < lhs;
    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
    ctx.R1 = result;
    // FUN_020718E8 receives the word at 0x0219C078+88 in R0 and the record address in R1.
    ctx.R0 = Loads.Word(ctx.R0 + 88);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x020718E8, true);
    ctx.R14 = 0x0205ECAF;
    Recomp.PushActiveCall(0x0205ECAE);
    FUN_020718E8(ctx);
    Recomp.PopActiveCall();
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ECAE))
    {
        return;
    }

    LAB_0205ecae:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ECA0, 5, true);
    lhs = ctx.R4;
    rhs = 0;
    result = lhs + rhs;
    ctx.C = result < lhs;
    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
    ctx.R0 = result;
    // Reads the record's first word as a table pointer, then the word 16 bytes into that table,
    // and calls it with R0 = record and R1 = 1 through LookupFunc; no active-call marker is pushed
    // for this indirect call.
    ctx.R2 = Loads.Word(ctx.R0);
    result = 1;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0;
    ctx.R1 = result;
    ctx.R2 = Loads.Word(ctx.R2 + 16);
    target = ctx.R2;
    ctx.R14 = 0x0205ECB9;
    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
    ctx.R14 = 0x0205ECB9;
    Recomp.LookupFunc(target)(ctx);
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ECB8))
    {
        return;
    }

    LAB_0205ecb8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ECA0, 4, true);
    // Sets bit 1 (value 2) of the record's halfword at offset 36, keeping its other bits.
    ctx.R1 = Loads.Halfword(ctx.R4 + 36);
    ctx.R0 = 2;
    result = ctx.R0 | ctx.R1;
    ctx.N = (int)result < 0;
    ctx.Z = result == 0;
    ctx.R0 = result;
    Memory.Write16(ctx.R4 + 36, (ushort)ctx.R0);

    LAB_0205ecc0:
    do
    {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205ECC0, 1, true);
        sp = ctx.R13;
        frame = sp;
        ctx.R4 = Memory.Read32(frame);
        ctx.R5 = Memory.Read32(frame + 4);
        ctx.R6 = Memory.Read32(frame + 8);
        returnAddress = Memory.Read32(frame + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
        ctx.R13 = sp + 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
        if ((returnAddress & ~(uint)0x1) == callerReturn)
        {
            goto LAB_0205ecc0_return;
        }
        target = returnAddress & ~(uint)0x1;
        if (target <= 0x0205EC7C)
        {
            switch (target) {
            case 0x0205EC4A:
              goto LAB_0205ec4a;
            case 0x0205EC7C:
              goto LAB_0205ec7c;
            }
            // Addresses at or below 0x0205EC7C that match no label leave the loop for the range
            // check.
            break;
        }
        switch (target) {
        case 0x0205EC9A:
          goto LAB_0205ec9a;
        case 0x0205ECB8:
          goto LAB_0205ecb8;
        }
    } while (target == 0x0205ECC0);
    // Same range test as the earlier epilogue, reported from 0x0205ECC0.
    if ((returnAddress & ~(uint)0x1) - 0x0205EC42 < 150)
    {
        throw Recomp.JumpError(nameof(FUN_0205EC40), 0x0205ECC0, returnAddress);
    }
    link = ctx.R14;
    Recomp.IndirectJump(ctx, returnAddress);
    Recomp.TailJump(ctx, link, callerReturn);

    LAB_0205ecc0_return:
    ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (returnAddress & 1) << 5, 0xFF);
}

    /// <summary>
    /// Takes an index in R0, clears bit 3 of its 16-byte entry at 0x0219C49C, then calls
    /// FUN_020BDC98 with R0 = the word at 0x0219C078+88 plus 16, R1 = 0x101 and R2 = the low 16
    /// bits of the index. Only when that call returns zero is the index's 320-byte record passed to
    /// FUN_020718E8; either way the routine then pops its frame.
    /// </summary>
    public static void FUN_0205ECD8(RecompContext ctx) {
        Recomp.NoteEntry(0x0205ECD8);

        uint callerReturn = ctx.R14 & ~(uint)0x1;
        uint sp, frame, lhs, rhs, result, returnAddress, link;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0205ECF8u)) {
                goto LAB_0205ecf8;
            }
            if (Recomp.TakePendingResume(0x0205ED0Cu)) {
                goto LAB_0205ed0c;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ECC0, 4, true) + CPUTiming.FetchCycles(0x0205ECE0, 12, true);
        Recomp.NoteBlock(ctx, 0x0205ECD8);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x0205ECD8);
        }
        // This frame holds R3, R4, R5 and R14, so the epilogue restores R3 rather than R6.
        sp = ctx.R13;
        frame = sp - 16;
        Memory.Write32(frame, ctx.R3);
        Memory.Write32(frame + 4, ctx.R4);
        Memory.Write32(frame + 8, ctx.R5);
        Memory.Write32(frame + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
        ctx.R13 = sp - 16;
        // R5 keeps the index, since R0 through R2 are reused as call arguments.
        ctx.R5 = ctx.R0;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED10u);
        ctx.R3 = 0x0219C49C;
        ctx.R2 = ctx.R5 << 4;
        ctx.R1 = Loads.Halfword(ctx.R3 + ctx.R2);
        ctx.R0 = 8;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED14u);
        // R4 holds 0x0219C078 so the load of offset 88 after the call can read through it again.
        ctx.R4 = 0x0219C078;
        ctx.R1 = ctx.R1 & ~ctx.R0;
        Memory.Write16(ctx.R3 + ctx.R2, (ushort)ctx.R1);
        ctx.R0 = Loads.Word(ctx.R4 + 88);
        // Shifting left then right by 16 keeps the low 16 bits: index 0x10005 becomes 5.
        ctx.R2 = ctx.R5 << 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED18u);
        ctx.R1 = 0x101;
        lhs = ctx.R0;
        rhs = 0x10;
        result = lhs + rhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R0 = result;
        result = ctx.R2 >> 16;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = (ctx.R2 & 0x8000) != 0;
        ctx.R2 = result;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
        ctx.R14 = 0x0205ECF9;
        Recomp.PushActiveCall(0x0205ECF8);
        FUN_020BDC98(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ECF8)) {
            return;
        }

        LAB_0205ecf8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ECE0, 2, true);
        // A nonzero result from FUN_020BDC98 skips the record handling.
        lhs = ctx.R0;
        rhs = 0;
        result = lhs - rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED0C, true);
            goto LAB_0205ed0c;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ECE0, 2, true) + CPUTiming.FetchCycles(0x0205ED00, 6, true);
        // index*5*64 = index*320 locates the record, the same layout FUN_0205EC40 uses.
        ctx.R1 = ctx.R5 << 2;
        ctx.R1 = ctx.R5 + ctx.R1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED1Cu);
        ctx.R2 = 0x0219CEAC;
        ctx.R1 = ctx.R1 << 6;
        ctx.R0 = Loads.Word(ctx.R4 + 88);
        lhs = ctx.R2;
        rhs = ctx.R1;
        result = lhs + rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = result < lhs;
        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
        ctx.R1 = result;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020718E8, true);
        ctx.R14 = 0x0205ED0D;
        Recomp.PushActiveCall(0x0205ED0C);
        FUN_020718E8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ED0C)) {
            return;
        }

        LAB_0205ed0c:
        while (true) {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205ED00, 1, true);
            sp = ctx.R13;
            frame = sp;
            ctx.R3 = Memory.Read32(frame);
            ctx.R4 = Memory.Read32(frame + 4);
            ctx.R5 = Memory.Read32(frame + 8);
            returnAddress = Memory.Read32(frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~(uint)0x1) != callerReturn) {
                if ((returnAddress & ~(uint)0x1) == 0x0205ED0C)
                continue;
                if ((returnAddress & ~(uint)0x1) - 0x0205ECDA < 70) {
                    throw Recomp.JumpError(nameof(FUN_0205ECD8), 0x0205ED0C, returnAddress);
                }
                link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, callerReturn);
            }
            break;
        }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (returnAddress & 1) << 5, 0xFF);
    }

    /// <summary>
    /// Replaces the word at 0x0219C078+120 with the argument in R0. When the stored word is nonzero
    /// and differs from the argument, it first calls FUN_02024700 with 8, 2, 0 and then calls the
    /// stored word as a function, passing that same address in R0; a zero or unchanged value skips
    /// both calls.
    /// </summary>
    public static void FUN_0205ED20(RecompContext ctx) {
        Recomp.NoteEntry(0x0205ED20);

        uint callerReturn = ctx.R14 & ~(uint)0x1;
        uint sp, frame, lhs, rhs, result, returnAddress, target, link;
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0205ED3Au)) {
                goto LAB_0205ed3a;
            }
            if (Recomp.TakePendingResume(0x0205ED3Eu)) {
                goto LAB_0205ed3e;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ED20, 6, true);
        Recomp.NoteBlock(ctx, 0x0205ED20);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x0205ED20);
        }
        sp = ctx.R13;
        frame = sp - 16;
        Memory.Write32(frame, ctx.R3);
        Memory.Write32(frame + 4, ctx.R4);
        Memory.Write32(frame + 8, ctx.R5);
        Memory.Write32(frame + 12, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
        ctx.R13 = sp - 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED44u);
        // R5 keeps 0x0219C078 and R4 the argument, both read again after the calls.
        ctx.R5 = 0x0219C078;
        ctx.R4 = ctx.R0;
        ctx.R0 = Loads.Word(ctx.R5 + 120);
        lhs = ctx.R0;
        rhs = 0;
        result = lhs - rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED3E, true);
            goto LAB_0205ed3e;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ED20, 2, true);
        lhs = ctx.R0;
        rhs = ctx.R4;
        result = lhs - rhs;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.C = lhs >= rhs;
        ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ED3E, true);
            goto LAB_0205ed3e;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ED20, 5, true);
        // Arguments for FUN_02024700 are R0 = 8, R1 = 2, R2 = 0.
        ctx.R0 = 8;
        ctx.R1 = 2;
        result = 0;
        ctx.N = (int)result < 0;
        ctx.Z = result == 0;
        ctx.R2 = result;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
        ctx.R14 = 0x0205ED3B;
        Recomp.PushActiveCall(0x0205ED3A);
        FUN_02024700(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ED3A)) {
            return;
        }

        LAB_0205ed3a:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ED20, 2, true);
        // The word is reloaded after FUN_02024700 rather than reused, and the value read is the
        // one called.
        ctx.R0 = Loads.Word(ctx.R5 + 120);
        target = ctx.R0;
        ctx.R14 = 0x0205ED3F;
        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
        ctx.R14 = 0x0205ED3F;
        Recomp.LookupFunc(target)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ED3E)) {
            return;
        }

        LAB_0205ed3e:
        while (true) {
            // The new value is stored before the frame is popped, because R4 is overwritten by the
            // restored registers.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205ED20, 1, true) + CPUTiming.FetchCycles(0x0205ED40, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ED44u);
            ctx.R0 = 0x0219C078;
            Memory.Write32(ctx.R0 + 120, ctx.R4);
            sp = ctx.R13;
            frame = sp;
            ctx.R3 = Memory.Read32(frame);
            ctx.R4 = Memory.Read32(frame + 4);
            ctx.R5 = Memory.Read32(frame + 8);
            returnAddress = Memory.Read32(frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
            ctx.R13 = sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~(uint)0x1) != callerReturn) {
                if ((returnAddress & ~(uint)0x1) == 0x0205ED3E)
                continue;
                // 0x0205ED22+38 = 0x0205ED48, so popped addresses from 0x0205ED22 to 0x0205ED47
                // other than 0x0205ED3E raise a JumpError.
                if ((returnAddress & ~(uint)0x1) - 0x0205ED22 < 38) {
                    throw Recomp.JumpError(nameof(FUN_0205ED20), 0x0205ED42, returnAddress);
                }
                link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, callerReturn);
            }
            break;
        }
        ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (returnAddress & 1) << 5, 0xFF);
    }
        }
    }
}
