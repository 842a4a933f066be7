/*
 * Runs ARM7 routines against the register context ctx and emulated memory, adding CPU cycles to
 * Scheduler.Cycles and servicing events whenever Cycles reaches Scheduler.NextEvent. FUN_037FC358
 * detaches the first record of a list whose head and tail words sit at R0 and R0+4. FUN_037FC388
 * and FUN_037FC3E8 start walks over a chain of records linked through +76, whose first record is
 * held at +36 of a word loaded from a fixed address; the walks insert R0 in ascending +84 order or
 * unlink R0. FUN_037FC430 checks status fields, obtains two records through helpers and hands them
 * to optional callbacks. Returns through R14 take ARM or Thumb state from its bit 0.
 */
namespace RecompiledFuncs.ARM7;
using System;
using LibRecomp;
using NTRModern;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using Scheduler = NTRModern.ARM7.Scheduler;

public static partial class Funcs {

public static partial class Original
{
    /// <summary>
    /// Removes the first record from the list whose head word is at R0 and tail word at R0+4, with
    /// records linking forward at +16 and back at +20; the removed record is returned in R0, or 0
    /// when the list is empty.
    /// </summary>
    public static void FUN_037FC358(RecompContext ctx)
    {
        NoteEntry(0x37FC358);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        // A pending resume at 0x37FC380 skips the body and goes straight to the return block,
        // which expects R2 to still hold the detached record.
        if (!HasPendingResume || !TakePendingResume(0x37FC380))
        {
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x37FC358);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC358);
        }
        // R2 is the current head; comparing it with 0 selects the empty-list path, which returns 0
        // without writing anything.
        ctx.R2 = Word(ctx.R0);
        ctx.SetFlags_Sub(ctx.R2, 0u, ctx.R2 - 0u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_1_37FC380;
        }
        else
        {
            Scheduler.Cycles += 16;
            ctx.R1 = Word(ctx.R2 + 16u);
            // The head word now points at the successor read from the old head's +16.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.SetFlags_Sub(ctx.R1, 0u, ctx.R1 - 0u);
            // With a successor, R0 is reused as a zero and stored at successor+20, clearing its
            // back link. Without one (Z set), R1 becomes zero and is stored at R0+4, clearing the
            // tail word; R0 still holds the list address there because the !Z assignment did not
            // run.
            if (!ctx.Z)
            {
                ctx.R0 = 0u;
            }
            if (!ctx.Z)
            {
                Memory.Write32(ctx.R1 + 20u, ctx.R0);
            }
            if (ctx.Z)
            {
                ctx.R1 = 0u;
            }
            if (ctx.Z)
            {
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
            }
            goto BLOCK_1_37FC380;
        }
        }
    BLOCK_1_37FC380:
        Scheduler.Cycles += 4;
        // The detached record, or 0, becomes the result.
        ctx.R0 = ctx.R2;
        var DYNAMIC_RETURN_B = ctx.R14;
        Scheduler.Cycles += JumpCycles(DYNAMIC_RETURN_B, ((DYNAMIC_RETURN_B & 1u) != 0));
        // Returning to the entry link: the CPSR T bit (0x20) is set from bit 0 of R14, since
        // 0x40000000 >> 25 = 0x20 for an odd address and 0 for an even one.
        if ((DYNAMIC_RETURN_B & ~1u) == FUNCTION_PROLOGUE_V)
        {
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
            return;
        }
        else if ((DYNAMIC_RETURN_B & ~1u) == 0x37FC380u)
        {
            goto BLOCK_1_37FC380;
        }
        else if ((DYNAMIC_RETURN_B & ~1u) - 0x37FC35Au < 46u)
        {
            // Any other target inside this routine, 0x37FC35A through 0x37FC387 after clearing bit
            // 0, has no block to continue at and raises an error; the unsigned subtraction wraps
            // lower addresses to large values so they fail the test.
            throw JumpError("FUN_037FC358", 0x37FC384u, DYNAMIC_RETURN_B);
        }
        else
        {
            var ORIGINAL_RETURN_D = ctx.R14;
            // Targets outside the routine are dispatched by address, then TailJump gets the link
            // value saved before the jump and the entry link.
            IndirectJump(ctx, DYNAMIC_RETURN_B);
            TailJump(ctx, ORIGINAL_RETURN_D, FUNCTION_PROLOGUE_V);
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
        }
    }

    /// <summary>
    /// Inserts the record in R0 into the chain whose first record is the +36 field of the word at
    /// 0x37FC3E4, keeping +84 values ascending.
    /// </summary>
    public static void FUN_037FC388(RecompContext ctx)
    {
        NoteEntry(0x37FC388);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        Scheduler.Cycles += 16;
        NoteBlock(ctx, 0x37FC388);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC388);
        }
        var V_10 = ctx.R13;
        var V_4 = V_10 - 0x8u;
        // Saves R3 and R14 in an 8-byte frame; FUN_037FC3A8 restores both and releases it, so this
        // routine does not pop it itself.
        Memory.Write32(V_4, ctx.R3);
        Memory.Write32(V_4 + 4, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(V_4, 2);
        ctx.R13 = V_10 - 0x8u;
        ctx.R1 = Word(0x37FC3E4);
        // R12 is the previous record (0 means none yet) and R3 the current one; R14 also keeps the
        // former first record, which the head insertion in FUN_037FC3A8 links after R0.
        ctx.R12 = 0u;
        ctx.R14 = Word(ctx.R1 + 36u);
        ctx.R3 = ctx.R14;
        Scheduler.Cycles += 4;
        var ORIGINAL_RETURN = ctx.R14;
        Funcs.FUN_037FC3A8(ctx);
        TailJump(ctx, ORIGINAL_RETURN, FUNCTION_PROLOGUE_V);
    }

    /// <summary>
    /// Advances the walk by one record: the current record becomes the previous one, its +76 link
    /// becomes current, and the comparison runs again.
    /// </summary>
    public static void static_1_037FC3A0(RecompContext ctx)
    {
        NoteEntry(0x37FC3A0);
        Scheduler.Cycles += 6;
        NoteBlock(ctx, 0x37FC3A0);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC3A0);
        }
        ctx.R12 = ctx.R3;
        ctx.R3 = Word(ctx.R3 + 76u);
        Funcs.FUN_037FC3A8(ctx);
    }

    /// <summary>
    /// Compares the current record R3 with R0, then either advances or links R0 in front of R3.
    /// </summary>
    public static void FUN_037FC3A8(RecompContext ctx)
    {
        NoteEntry(0x37FC3A8);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        if (!HasPendingResume || !TakePendingResume(0x37FC3C0))
        {
        Scheduler.Cycles += 4;
        NoteBlock(ctx, 0x37FC3A8);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC3A8);
        }
        // End of chain: R0 is appended after R12, or becomes the first record when R12 is 0.
        ctx.Z = ctx.R3 == 0u;
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_2_37FC3C0;
        }
        else
        {
            Scheduler.Cycles += 12;
            ctx.R2 = Word(ctx.R3 + 84u);
            ctx.R1 = Word(ctx.R0 + 84u);
            // Under ARM subtract flags, C clear means current +84 is below new +84 unsigned, so
            // the walk continues; an equal or larger value stops it. Example with keys 3, 5, 8 and
            // a new key 5: 3 advances, 5 stops, so the new record goes before the existing 5.
            ctx.SetFlags_Sub(ctx.R2, ctx.R1, ctx.R2 - ctx.R1);
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                var ORIGINAL_RETURN = ctx.R14;
                // Re-enters this routine, one nesting level per record passed.
                Funcs.static_1_037FC3A0(ctx);
                TailJump(ctx, ORIGINAL_RETURN, FUNCTION_PROLOGUE_V);
                return;
            }
            goto BLOCK_2_37FC3C0;
        }
        }
    BLOCK_2_37FC3C0:
        Scheduler.Cycles += 20;
        // R12 equal to zero means no record precedes the insertion point.
        ctx.SetFlags_Sub(ctx.R12, 0u, ctx.R12 - 0u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 2;
            ctx.R1 = Word(0x37FC3E4);
        }
        if (ctx.Z)
        {
            // R14 still holds the first record loaded by FUN_037FC388, so R0 links to it and then
            // becomes the chain's first record.
            Memory.Write32(ctx.R0 + 76u, ctx.R14);
        }
        if (ctx.Z)
        {
            Memory.Write32(ctx.R1 + 36u, ctx.R0);
        }
        if (!ctx.Z)
        {
            Scheduler.Cycles += 2;
            // Otherwise R0 takes over the predecessor's +76 link and the predecessor then points
            // at R0; the read must come before the second store, which overwrites that link.
            ctx.R1 = Word(ctx.R12 + 76u);
        }
        if (!ctx.Z)
        {
            Memory.Write32(ctx.R0 + 76u, ctx.R1);
        }
        if (!ctx.Z)
        {
            Memory.Write32(ctx.R12 + 76u, ctx.R0);
        }
        var V_16 = ctx.R13;
        var V_17 = V_16;
        // Restores R3 and the caller's R14 saved by FUN_037FC388 and releases its 8-byte frame.
        ctx.R3 = Memory.Read32(V_17);
        ctx.R14 = Memory.Read32(V_17 + 4);
        Scheduler.Cycles -= SequentialSaving(V_17, 2);
        ctx.R13 = V_16 + 8u;
        var DYNAMIC_RETURN_D = ctx.R14;
        Scheduler.Cycles += JumpCycles(DYNAMIC_RETURN_D, ((DYNAMIC_RETURN_D & 1u) != 0));
        if ((DYNAMIC_RETURN_D & ~1u) == FUNCTION_PROLOGUE_V)
        {
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
            return;
        }
        else if ((DYNAMIC_RETURN_D & ~1u) == 0x37FC3C0u)
        {
            goto BLOCK_2_37FC3C0;
        }
        else if ((DYNAMIC_RETURN_D & ~1u) - 0x37FC3AAu < 58u)
        {
            // Covers 0x37FC3AA through 0x37FC3E3.
            throw JumpError("FUN_037FC3A8", 0x37FC3E0u, DYNAMIC_RETURN_D);
        }
        else
        {
            var ORIGINAL_RETURN_P = ctx.R14;
            IndirectJump(ctx, DYNAMIC_RETURN_D);
            TailJump(ctx, ORIGINAL_RETURN_P, FUNCTION_PROLOGUE_V);
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
        }
    }

    /// <summary>
    /// Unlinks the record in R0 from the chain whose first record is the +36 field of the word at
    /// 0x37FC42C; R2 holds the previous record, 0 at the start.
    /// </summary>
    public static void FUN_037FC3E8(RecompContext ctx)
    {
        NoteEntry(0x37FC3E8);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        Scheduler.Cycles += 12;
        NoteBlock(ctx, 0x37FC3E8);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC3E8);
        }
        ctx.R1 = Word(0x37FC42C);
        ctx.R2 = 0u;
        ctx.R1 = Word(ctx.R1 + 36u);
        Scheduler.Cycles += 4;
        var ORIGINAL_RETURN = ctx.R14;
        Funcs.FUN_037FC400(ctx);
        TailJump(ctx, ORIGINAL_RETURN, FUNCTION_PROLOGUE_V);
    }

    /// <summary>
    /// Steps to the next record, keeping the current one in R2 as predecessor.
    /// </summary>
    public static void static_1_037FC3F8(RecompContext ctx)
    {
        NoteEntry(0x37FC3F8);
        Scheduler.Cycles += 6;
        NoteBlock(ctx, 0x37FC3F8);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC3F8);
        }
        ctx.R2 = ctx.R1;
        ctx.R1 = Word(ctx.R1 + 76u);
        Funcs.FUN_037FC400(ctx);
    }

    /// <summary>
    /// Matches R0 by identity, comparing record addresses rather than fields.
    /// </summary>
    public static void FUN_037FC400(RecompContext ctx)
    {
        NoteEntry(0x37FC400);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        if (!HasPendingResume || !TakePendingResume(0x37FC410))
        {
        Scheduler.Cycles += 4;
        NoteBlock(ctx, 0x37FC400);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC400);
        }
        // There is no separate not-found outcome: when R1 reaches 0, the unlink step below still
        // runs, with R2 as the last record visited or 0 for an empty chain, and copies R0's +76
        // link into that slot.
        ctx.Z = ctx.R1 == 0u;
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_2_37FC410;
        }
        else
        {
            Scheduler.Cycles += 4;
            // A mismatch advances; an exact match falls through to unlinking.
            ctx.SetFlags_Sub(ctx.R1, ctx.R0, ctx.R1 - ctx.R0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4;
                var ORIGINAL_RETURN = ctx.R14;
                Funcs.static_1_037FC3F8(ctx);
                TailJump(ctx, ORIGINAL_RETURN, FUNCTION_PROLOGUE_V);
                return;
            }
            goto BLOCK_2_37FC410;
        }
        }
    BLOCK_2_37FC410:
        Scheduler.Cycles += 14;
        // With no predecessor the first-record field takes R0's link; otherwise the predecessor's
        // +76 link does, and R0 keeps its own link. Example: for A then B then C, removing B
        // stores C into A+76.
        ctx.SetFlags_Sub(ctx.R2, 0u, ctx.R2 - 0u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 2;
            ctx.R1 = Word(ctx.R0 + 76u);
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 2;
            // R0 is replaced by the base pointer only after its link was read into R1.
            ctx.R0 = Word(0x37FC42C);
        }
        if (ctx.Z)
        {
            Memory.Write32(ctx.R0 + 36u, ctx.R1);
        }
        if (!ctx.Z)
        {
            Scheduler.Cycles += 2;
            ctx.R0 = Word(ctx.R0 + 76u);
        }
        if (!ctx.Z)
        {
            Memory.Write32(ctx.R2 + 76u, ctx.R0);
        }
        var DYNAMIC_RETURN_D = ctx.R14;
        Scheduler.Cycles += JumpCycles(DYNAMIC_RETURN_D, ((DYNAMIC_RETURN_D & 1u) != 0));
        if ((DYNAMIC_RETURN_D & ~1u) == FUNCTION_PROLOGUE_V)
        {
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
            return;
        }
        else if ((DYNAMIC_RETURN_D & ~1u) == 0x37FC410u)
        {
            goto BLOCK_2_37FC410;
        }
        else if ((DYNAMIC_RETURN_D & ~1u) - 0x37FC402u < 42u)
        {
            throw JumpError("FUN_037FC400", 0x37FC428u, DYNAMIC_RETURN_D);
        }
        else
        {
            var ORIGINAL_RETURN_P = ctx.R14;
            IndirectJump(ctx, DYNAMIC_RETURN_D);
            TailJump(ctx, ORIGINAL_RETURN_P, FUNCTION_PROLOGUE_V);
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
        }
    }

    /// <summary>
    /// Checks status fields of the structure addressed by the word at 0x37FC4F0 and, when they
    /// allow it, obtains two records, runs up to two optional callbacks with them and stores the
    /// second at +32.
    /// </summary>
    public static void FUN_037FC430(RecompContext ctx)
    {
        NoteEntry(0x37FC430);
        var FUNCTION_PROLOGUE_V = ctx.R14 & ~1u;
        // A pending resume at any of the nine block addresses jumps straight into the body, past
        // the register save, relying on the frame already being on the stack.
        if (HasPendingResume)
        {
            if (TakePendingResume(0x37FC458))
            {
                goto BLOCK_0_37FC458;
            }
            if (TakePendingResume(0x37FC460))
            {
                goto BLOCK_1_37FC460;
            }
            if (TakePendingResume(0x37FC46C))
            {
                goto BLOCK_2_37FC46C;
            }
            if (TakePendingResume(0x37FC478))
            {
                goto BLOCK_3_37FC478;
            }
            if (TakePendingResume(0x37FC49C))
            {
                goto BLOCK_4_37FC49C;
            }
            if (TakePendingResume(0x37FC4A4))
            {
                goto BLOCK_5_37FC4A4;
            }
            if (TakePendingResume(0x37FC4C0))
            {
                goto BLOCK_6_37FC4C0;
            }
            if (TakePendingResume(0x37FC4DC))
            {
                goto BLOCK_7_37FC4DC;
            }
            if (TakePendingResume(0x37FC4E8))
            {
                goto BLOCK_8_37FC4E8;
            }
        }
        Scheduler.Cycles += 14;
        NoteBlock(ctx, 0x37FC430);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            HandleEvents(ctx, 0x37FC430);
        }
        var V_63 = ctx.R13;
        var V_24 = V_63 - 0x18u;
        // Saves R3 to R7 and R14 in a 24-byte frame; each exit path passes through BLOCK_8, which
        // restores them.
        Memory.Write32(V_24, ctx.R3);
        Memory.Write32(V_24 + 4, ctx.R4);
        Memory.Write32(V_24 + 8, ctx.R5);
        Memory.Write32(V_24 + 12, ctx.R6);
        Memory.Write32(V_24 + 16, ctx.R7);
        Memory.Write32(V_24 + 20, ctx.R14);
        Scheduler.Cycles -= SequentialSaving(V_24, 6);
        ctx.R13 = V_63 - 0x18u;
        ctx.R4 = Word(0x37FC4F0);
        // A nonzero word at +4 ends the routine at once.
        ctx.R0 = Word(ctx.R4 + 4u);
        ctx.SetFlags_Sub(ctx.R0, 0u, ctx.R0 - 0u);
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_8_37FC4E8;
        }
        Scheduler.Cycles += 12;
        // A nonzero halfword at +30 skips the helper call and takes the path that writes 1 to the
        // halfword at R5.
        ctx.R0 = Halfword(ctx.R4 + 30u);
        ctx.R5 = Word(0x37FC4F4);
        ctx.SetFlags_Sub(ctx.R0, 0u, ctx.R0 - 0u);
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_1_37FC460;
        }
        Scheduler.Cycles += 2;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x37FC458u;
        PushActiveCall(0x37FC458u);
        Funcs.FUN_037FE5DC(ctx);
        PopActiveCall();
        // After each direct call, an unwind first tries to resume at 0x37FC49C, then at the call's
        // own return block, and otherwise leaves this routine.
        if (IsUnwinding)
        {
            if (TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
            if (!TryResumeAt(0x37FC458)) { return; }
        }
    BLOCK_0_37FC458:
        Scheduler.Cycles += 4;
        // A helper result of 18 falls into BLOCK_1 as a nonzero halfword does; other results
        // continue.
        ctx.SetFlags_Sub(ctx.R0, 18u, ctx.R0 - 18u);
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_2_37FC46C;
        }
    BLOCK_1_37FC460:
        Scheduler.Cycles += 6;
        ctx.R0 = 1u;
        Memory.Write16(ctx.R5, (UInt16) ctx.R0);
        Scheduler.Cycles += 4;
        goto BLOCK_8_37FC4E8;
    BLOCK_2_37FC46C:
        Scheduler.Cycles += 10;
        ctx.R0 = Word(ctx.R4 + 8u);
        // R6 is the word found through the pointer at +8; R7 becomes FUN_037FC95C's result.
        ctx.R6 = Word(ctx.R0 + 0u);
        Scheduler.Cycles += 4;
        ctx.R14 = 0x37FC478u;
        PushActiveCall(0x37FC478u);
        Funcs.FUN_037FC95C(ctx);
        PopActiveCall();
        if (IsUnwinding)
        {
            if (TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
            if (!TryResumeAt(0x37FC478)) { return; }
        }
    BLOCK_3_37FC478:
        Scheduler.Cycles += 8;
        ctx.R7 = ctx.R0;
        // Chained compare: Z ends set when R6 equals R7, or when they differ and R7 is 0; either
        // case exits without callbacks.
        ctx.SetFlags_Sub(ctx.R6, ctx.R7, ctx.R6 - ctx.R7);
        if (!ctx.Z)
        {
            ctx.SetFlags_Sub(ctx.R7, 0u, ctx.R7 - 0u);
        }
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_8_37FC4E8;
        }
        Scheduler.Cycles += 8;
        ctx.R0 = Word(ctx.R6 + 72u);
        // When R6+72 equals 2 the FUN_037FCC18 check is skipped; otherwise a nonzero result from
        // it exits.
        ctx.SetFlags_Sub(ctx.R0, 2u, ctx.R0 - 2u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_5_37FC4A4;
        }
        Scheduler.Cycles += 4;
        ctx.R0 = ctx.R6;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x37FC49Cu;
        PushActiveCall(0x37FC49Cu);
        Funcs.FUN_037FCC18(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x37FC49C)) { return; }
    BLOCK_4_37FC49C:
        Scheduler.Cycles += 4;
        ctx.SetFlags_Sub(ctx.R0, 0u, ctx.R0 - 0u);
        if (!ctx.Z)
        {
            Scheduler.Cycles += 4;
            goto BLOCK_8_37FC4E8;
        }
    BLOCK_5_37FC4A4:
        Scheduler.Cycles += 8;
        // Optional callback from +0 of the structure, called with R0 = R6 and R1 = R7; a zero
        // pointer skips it.
        ctx.R2 = Word(ctx.R4 + 0u);
        ctx.SetFlags_Sub(ctx.R2, 0u, ctx.R2 - 0u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
        }
        else
        {
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            ctx.R14 = 0x37FC4C0u;
            var CALL_TARGET_A = ctx.R2;
            Scheduler.Cycles += JumpCycles(CALL_TARGET_A, ((CALL_TARGET_A & 1u) != 0));
            ctx.R14 = 0x37FC4C0u;
            // LookupFunc resolves the address held in the field; the steps after it reuse R6 and
            // R7, so they rely on these surviving the call.
            LookupFunc(CALL_TARGET_A).Invoke(ctx);
            if (IsUnwinding)
            {
                if (TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
                if (!TryResumeAt(0x37FC4C0)) { return; }
            }
        }
    BLOCK_6_37FC4C0:
        Scheduler.Cycles += 8;
        // Second optional callback from the word at R5+12, with the same arguments.
        ctx.R2 = Word(ctx.R5 + 12u);
        ctx.SetFlags_Sub(ctx.R2, 0u, ctx.R2 - 0u);
        if (ctx.Z)
        {
            Scheduler.Cycles += 4;
        }
        else
        {
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            ctx.R14 = 0x37FC4DCu;
            var CALL_TARGET_B = ctx.R2;
            Scheduler.Cycles += JumpCycles(CALL_TARGET_B, ((CALL_TARGET_B & 1u) != 0));
            ctx.R14 = 0x37FC4DCu;
            LookupFunc(CALL_TARGET_B).Invoke(ctx);
            if (IsUnwinding)
            {
                if (TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
                if (!TryResumeAt(0x37FC4DC)) { return; }
            }
        }
    BLOCK_7_37FC4DC:
        Scheduler.Cycles += 6;
        ctx.R0 = ctx.R7;
        // R7 is stored at +32 and also passed as R0 to FUN_037FCC4C.
        Memory.Write32(ctx.R4 + 32u, ctx.R7);
        Scheduler.Cycles += 4;
        ctx.R14 = 0x37FC4E8u;
        PushActiveCall(0x37FC4E8u);
        Funcs.FUN_037FCC4C(ctx);
        PopActiveCall();
        if (IsUnwinding)
        {
            if (TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
            if (!TryResumeAt(0x37FC4E8)) { return; }
        }
    BLOCK_8_37FC4E8:
        Scheduler.Cycles += 6;
        var V_66 = ctx.R13;
        var V_69 = V_66;
        ctx.R3 = Memory.Read32(V_69);
        ctx.R4 = Memory.Read32(V_69 + 4);
        ctx.R5 = Memory.Read32(V_69 + 8);
        ctx.R6 = Memory.Read32(V_69 + 12);
        ctx.R7 = Memory.Read32(V_69 + 16);
        ctx.R14 = Memory.Read32(V_69 + 20);
        Scheduler.Cycles -= SequentialSaving(V_69, 6);
        // Restores the saved registers and releases the 24-byte frame.
        ctx.R13 = V_66 + 0x18u;
        var DYNAMIC_RETURN_P = ctx.R14;
        Scheduler.Cycles += JumpCycles(DYNAMIC_RETURN_P, ((DYNAMIC_RETURN_P & 1u) != 0));
        if ((DYNAMIC_RETURN_P & ~1u) == FUNCTION_PROLOGUE_V)
        {
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
            return;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC460u)
        {
            // A return address matching one of the internal blocks continues there instead of
            // leaving.
            goto BLOCK_1_37FC460;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC46Cu)
        {
            goto BLOCK_2_37FC46C;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC49Cu)
        {
            goto BLOCK_4_37FC49C;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC4A4u)
        {
            goto BLOCK_5_37FC4A4;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC4C0u)
        {
            goto BLOCK_6_37FC4C0;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC4DCu)
        {
            goto BLOCK_7_37FC4DC;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) == 0x37FC4E8u)
        {
            goto BLOCK_8_37FC4E8;
        }
        else if ((DYNAMIC_RETURN_P & ~1u) - 0x37FC432u < 190u)
        {
            // Covers 0x37FC432 through 0x37FC4EF.
            throw JumpError("FUN_037FC430", 0x37FC4ECu, DYNAMIC_RETURN_P);
        }
        else
        {
            var ORIGINAL_RETURN_Q = ctx.R14;
            IndirectJump(ctx, DYNAMIC_RETURN_P);
            TailJump(ctx, ORIGINAL_RETURN_Q, FUNCTION_PROLOGUE_V);
            // An unwind that can resume at 0x37FC49C re-enters the body after the external jump.
            if (IsUnwinding && TryResumeAt(0x37FC49C)) { goto BLOCK_4_37FC49C; }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((ctx.R14 & 1u) != 0) ? 0x40000000 : 0u) >> 25), 0xFF);
        }
    }
}

}
