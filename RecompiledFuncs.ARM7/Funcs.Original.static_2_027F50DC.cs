/*
 * Runs one guest ARM routine as a state machine: each switch case is a basic block keyed by its
 * guest address, and control moves by setting block and continuing the loop. The routine walks
 * three 24-byte entries starting at R5, with the index in R4. For each occupied entry it calls
 * FUN_027EAFF8 twice and, on a full match, copies data and updates a nibble field and a running
 * total. If nothing matched, it may fill the empty slot remembered in R10 using a pointer returned
 * by FUN_037F87C8. All paths meet in a tail that calls FUN_037F8860, pops the saved registers and
 * returns through the popped R14.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;
using static RecompiledFuncs.ARM7.Funcs;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {

        /// <summary>
        /// Takes the whole guest register state in ctx and works only through it, Loads, Memory and
        /// the shared Scheduler counters. It returns normally once the popped link address matches
        /// the caller's. It also returns early when an unwinding call cannot resume at its return
        /// label.
        /// </summary>
        public static void static_2_027F50DC(RecompContext ctx)
        {
            // Records entry at the first block label, which is also where block starts unless a
            // pending resume chooses another label.
            NoteEntry(41898204u);
            // The caller's return address, with the Thumb bit cleared, is captured before any call
            // overwrites R14. The epilogue compares the popped link against it to decide between a
            // plain return and a jump.
            uint returnTarget = ctx.R14 & ~1u;
            uint block = 41898204u;
            // When a resume is pending, the chain tries each label that follows a call in this
            // routine. The first label TakePendingResume accepts becomes the block to restart at,
            // so execution continues just after the call that was interrupted.
            if (HasPendingResume)
            {
                if (TakePendingResume(41898240u))
                    block = 41898240u;
                else if (TakePendingResume(41898260u))
                    block = 41898260u;
                else if (TakePendingResume(41898396u))
                    block = 41898396u;
                else if (TakePendingResume(41898460u))
                    block = 41898460u;
                else if (TakePendingResume(41898464u))
                    block = 41898464u;
                else if (TakePendingResume(41898504u))
                    block = 41898504u;
                else if (TakePendingResume(41898540u))
                    block = 41898540u;
                else if (TakePendingResume(41898576u))
                    block = 41898576u;
                else if (TakePendingResume(41898588u))
                    block = 41898588u;
                else if (TakePendingResume(41898672u))
                    block = 41898672u;
                else if (TakePendingResume(41898684u))
                    block = 41898684u;
                else if (TakePendingResume(41898692u))
                    block = 41898692u;
                else if (TakePendingResume(41899228u))
                    block = 41899228u;
                else if (TakePendingResume(41899244u))
                    block = 41899244u;
                else if (TakePendingResume(41899272u))
                    block = 41899272u;
            }

            // The loop dispatches on block until a case returns. Setting block and continuing is
            // how every branch and fall-through between blocks is expressed.
            while (true)
            {
                switch (block)
                {
                    // This is the loop head for the entry scan. It is the only block that checks
                    // Scheduler.NextEvent, so pending events get handled once per iteration over
                    // the three entries.
                    case 41898204u:
                    {
                        Scheduler.Cycles += 26L;
                        NoteBlock(ctx, 41898204u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            HandleEvents(ctx, 41898204u);
                        ctx.R0 = 24u;
                        // The multiply is charged by CPUTiming.Multiply using the operand in R0,
                        // which is 24 here, before the product is formed.
                        Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                        // Entries are 24 bytes apart, so index 2 gives R6 = 48 and R9 = R5 + 48.
                        // R9 stays the current entry's base for the blocks that follow.
                        uint product = ctx.R4 * ctx.R0;
                        ctx.R6 = product;
                        ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R6);
                        ctx.R9 = ctx.R5 + ctx.R6;
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        // Comparing against zero sets C and clears V every time; only Z decides
                        // the branch. A zero first halfword marks an empty entry, whose index is
                        // then saved in R10.
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898460u;
                            continue;
                        }
                        Scheduler.Cycles += 12L;
                        // First call for an occupied entry: R0 points 4 bytes into the entry and
                        // R1 at stack offset 20. A zero result in R0 skips to the next index.
                        ctx.R1 = ctx.R13 + 20u;
                        ctx.R0 = ctx.R9 + 4u;
                        Scheduler.Cycles += 22L;
                        // Each call site follows the same pattern. R14 holds the label to continue
                        // at, PushActiveCall/PopActiveCall bracket the call, and the routine
                        // returns if unwinding is under way and TryResumeAt refuses that label.
                        ctx.R14 = 41898240u;
                        PushActiveCall(41898240u);
                        FUN_027EAFF8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898240u))
                            return;
                        block = 41898240u;
                        continue;
                    }
                    case 41898240u:
                    {
                        Scheduler.Cycles += 8L;
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898464u;
                            continue;
                        }
                        Scheduler.Cycles += 12L;
                        // Second call, on the entry's bytes at offset 10 and stack offset 26. As
                        // before, a zero result moves on to the next index.
                        ctx.R1 = ctx.R13 + 26u;
                        ctx.R0 = ctx.R9 + 10u;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41898260u;
                        PushActiveCall(41898260u);
                        FUN_027EAFF8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898260u))
                            return;
                        block = 41898260u;
                        continue;
                    }
                    case 41898260u:
                    {
                        Scheduler.Cycles += 8L;
                        // Only Z is updated here because only the zero test steers the branch; the
                        // other flags keep their earlier values.
                        uint value = ctx.R0;
                        ctx.Z = value == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898464u;
                            continue;
                        }
                        Scheduler.Cycles += 32L;
                        ctx.R0 = Loads.Halfword(ctx.R13 + 32u);
                        ctx.R1 = Loads.Halfword(ctx.R9 + 16u);
                        // Shifting a halfword left 16 and then logically right 20 keeps bits 4 to
                        // 15. For example, 0x1234 becomes 0x123. The entry only counts as a match
                        // when these 12 bits agree between stack offset 32 and entry offset 16.
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R2 = ctx.R0 >> 20;
                        ctx.R0 = ctx.R1 << 16;
                        uint diff = ctx.R2 - (ctx.R0 >> 20);
                        ctx.Z = diff == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898464u;
                            continue;
                        }
                        Scheduler.Cycles += 34L;
                        ctx.R0 = Loads.Halfword(ctx.R8 + 24u);
                        // R1 still holds the entry's halfword at offset 16. Shifting left and
                        // right by 28 isolates its low nibble for the comparison below.
                        ctx.R1 = ctx.R1 << 28;
                        // This is a signed divide by 16 of the masked byte. Because R2 is at most
                        // 240, the rounding term (R2>>3)>>28 is always 0, so R4 is just bits 4 to
                        // 7. For example, 0xA5 gives 160, then 10.
                        ctx.R2 = ctx.R0 & 240u;
                        ctx.R0 = (uint)((int)ctx.R2 >> 3);
                        ctx.R0 = ctx.R2 + (ctx.R0 >> 28);
                        ctx.R4 = (uint)((int)ctx.R0 >> 4);
                        uint lhs = ctx.R4;
                        uint rhs = ctx.R1 >> 28;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // R0 keeps the difference between the new nibble in R4 and the entry's
                        // stored nibble. The next test exits when this difference is zero or
                        // negative, so work continues only when the new nibble is larger.
                        ctx.R0 = diff;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41899228u;
                            continue;
                        }
                        Scheduler.Cycles += 8L;
                        // Testing the sign bit alone turns a set sign into Z clear. The branch
                        // taken on !Z therefore means the difference was negative.
                        uint sign = ctx.R0 & 0x80000000u;
                        ctx.N = (int)sign < 0;
                        ctx.Z = sign == 0u;
                        ctx.C = true;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41899228u;
                            continue;
                        }
                        Scheduler.Cycles += 34L;
                        ctx.R0 = ctx.R9;
                        // R5 is replaced by the pointer stored at entry offset 20. From here the
                        // loop base in R5 is no longer needed, because every remaining path leaves
                        // the scan.
                        ctx.R5 = Loads.Word(ctx.R0 + 20u);
                        ctx.R0 = Loads.Halfword(ctx.R8 + 32u);
                        ctx.R3 = Loads.Halfword(ctx.R5 + 32u);
                        // The difference of the two halfwords at offset 32, minus 24, becomes the
                        // length in R6. For example, 100 and 40 give 36. A zero or negative result
                        // skips the copy call and its updates.
                        ctx.R0 = ctx.R0 - ctx.R3;
                        lhs = ctx.R0;
                        rhs = 24u;
                        diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        ctx.R6 = diff;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41899228u;
                            continue;
                        }
                        Scheduler.Cycles += 8L;
                        sign = ctx.R6 & 0x80000000u;
                        ctx.N = (int)sign < 0;
                        ctx.Z = sign == 0u;
                        ctx.C = true;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41899228u;
                            continue;
                        }
                        Scheduler.Cycles += 24L;
                        ctx.R0 = ctx.R8 + 60u;
                        ctx.R1 = ctx.R5 + 60u;
                        ctx.R2 = ctx.R6;
                        // Both addresses are offset by R3, the halfword at R5+32. The call
                        // therefore works on bytes 60+R3 onward in each structure, with R2 = R6 as
                        // its third argument.
                        ctx.R0 = ctx.R0 + ctx.R3;
                        ctx.R1 = ctx.R1 + ctx.R3;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41898396u;
                        PushActiveCall(41898396u);
                        FUN_037FE7E4(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898396u))
                            return;
                        block = 41898396u;
                        continue;
                    }
                    case 41898396u:
                    {
                        Scheduler.Cycles += 114L;
                        ctx.R1 = Loads.Halfword(ctx.R5 + 32u);
                        // The low 16 bits of R6 are added to the halfword at R5+32. Continuing the
                        // example, 40 + 36 stores 76, and Write16 drops any carry beyond 16 bits.
                        ctx.R0 = ctx.R6 << 16;
                        ctx.R0 = ctx.R1 + (ctx.R0 >> 16);
                        Memory.Write16(ctx.R5 + 32u, (ushort)ctx.R0);
                        ctx.R1 = Loads.Halfword(ctx.R9 + 16u);
                        ctx.R0 = ctx.R4 << 16;
                        ctx.R0 = ctx.R0 >> 16;
                        // Only the entry's low nibble is replaced by the new nibble in R4; bits 4
                        // to 15, which were used for matching, are kept.
                        ctx.R1 = ctx.R1 & ~15u;
                        ctx.R0 = ctx.R0 & 15u;
                        ctx.R0 = ctx.R1 | ctx.R0;
                        Memory.Write16(ctx.R9 + 16u, (ushort)ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R7);
                        ctx.R0 = Loads.Word(ctx.R1 + 1380u);
                        // The word at offset 1380 of the structure R7 points to accumulates the
                        // nibble value. The same total is raised on the new-entry path.
                        ctx.R0 = ctx.R0 + ctx.R4;
                        Memory.Write32(ctx.R1 + 1380u, ctx.R0);
                        Scheduler.Cycles += 22L;
                        block = 41899228u;
                        continue;
                    }
                    case 41898460u:
                    {
                        Scheduler.Cycles += 4L;
                        // Remembers the most recent empty slot index. If no slot is empty, R10
                        // keeps whatever it held on entry.
                        ctx.R10 = ctx.R4;
                        block = 41898464u;
                        continue;
                    }
                    case 41898464u:
                    {
                        Scheduler.Cycles += 12L;
                        // Indices 0, 1 and 2 are scanned. Once R4 reaches 3, C is set and the scan
                        // falls through to the no-match handling.
                        ctx.R4 = ctx.R4 + 1u;
                        uint lhs = ctx.R4;
                        uint rhs = 3u;
                        ctx.C = lhs >= rhs;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898204u;
                            continue;
                        }
                        Scheduler.Cycles += 14L;
                        ctx.R0 = Loads.Word(ctx.R13 + 16u);
                        // If R10 equals the word at stack offset 16, no slot is used and the
                        // routine goes straight to the common tail.
                        lhs = ctx.R10;
                        rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41899228u;
                            continue;
                        }
                        Scheduler.Cycles += 20L;
                        ctx.R0 = Loads.Word(ctx.R7);
                        // R1 is loaded from a fixed literal address in guest memory, and R0 points
                        // 392 bytes into the structure R7 refers to.
                        ctx.R1 = Loads.Word(41899292u);
                        ctx.R0 = ctx.R0 + 392u;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41898504u;
                        PushActiveCall(41898504u);
                        FUN_037F87C8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898504u))
                            return;
                        block = 41898504u;
                        continue;
                    }
                    case 41898504u:
                    {
                        Scheduler.Cycles += 8L;
                        uint result = ctx.R0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0u;
                        // The result is kept in R4 as a pointer. A zero result leads to the
                        // FUN_027EBBB8 call with R0 = 4 instead of filling the slot.
                        ctx.R4 = result;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            block = 41898684u;
                            continue;
                        }
                        Scheduler.Cycles += 28L;
                        ctx.R0 = 24u;
                        Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                        // The slot's base is recomputed from the saved empty index. For R10 = 1
                        // this gives R9 = R5 + 24. Then 16 bytes are passed between stack offset
                        // 20 and slot offset 4.
                        uint product = ctx.R10 * ctx.R0;
                        ctx.R6 = product;
                        ctx.R9 = ctx.R5 + ctx.R6;
                        ctx.R0 = ctx.R13 + 20u;
                        ctx.R1 = ctx.R9 + 4u;
                        ctx.R2 = 16u;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41898540u;
                        PushActiveCall(41898540u);
                        FUN_037FE7E4(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898540u))
                            return;
                        block = 41898540u;
                        continue;
                    }
                    case 41898540u:
                    {
                        Scheduler.Cycles += 66L;
                        ctx.R0 = 5u;
                        // Writing 5 into the slot's first halfword makes it non-zero, so later
                        // scans treat it as occupied. Its offset-20 word then receives the pointer
                        // from FUN_037F87C8.
                        Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
                        ctx.R0 = ctx.R9;
                        Memory.Write32(ctx.R0 + 20u, ctx.R4);
                        ctx.R2 = Loads.Halfword(ctx.R8 + 32u);
                        ctx.R0 = ctx.R8 + 24u;
                        ctx.R1 = ctx.R4 + 24u;
                        // The length is the halfword at R8+32 plus 12, taken from R8 offset 24 and
                        // passed with R4 offset 24.
                        ctx.R2 = ctx.R2 + 12u;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41898576u;
                        PushActiveCall(41898576u);
                        FUN_037FE7E4(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898576u))
                            return;
                        block = 41898576u;
                        continue;
                    }
                    case 41898576u:
                    {
                        Scheduler.Cycles += 16L;
                        ctx.R0 = Loads.Word(ctx.R7);
                        // The single argument is the word at offset 780 of the structure that R7
                        // points to.
                        ctx.R0 = Loads.Word(ctx.R0 + 780u);
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41898588u;
                        PushActiveCall(41898588u);
                        FUN_027F5524(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898588u))
                            return;
                        block = 41898588u;
                        continue;
                    }
                    case 41898588u:
                    {
                        Scheduler.Cycles += 138L;
                        ctx.R1 = Loads.Halfword(ctx.R4 + 24u);
                        ctx.R0 = Loads.Halfword(ctx.R9 + 16u);
                        // This is the same bits 4 to 7 extraction as in the matching path, now
                        // applied to the halfword at R4+24. The nibble goes into the slot's low
                        // nibble and onto the total at offset 1380.
                        ctx.R1 = ctx.R1 & 240u;
                        ctx.R3 = ctx.R0 & ~15u;
                        ctx.R0 = (uint)((int)ctx.R1 >> 3);
                        ctx.R0 = ctx.R1 + (ctx.R0 >> 28);
                        ctx.R1 = (uint)((int)ctx.R0 >> 4);
                        ctx.R2 = ctx.R1 << 16;
                        ctx.R2 = ctx.R2 >> 16;
                        ctx.R2 = ctx.R2 & 15u;
                        ctx.R2 = ctx.R3 | ctx.R2;
                        Memory.Write16(ctx.R9 + 16u, (ushort)ctx.R2);
                        ctx.R3 = Loads.Word(ctx.R7);
                        ctx.R2 = Loads.Word(ctx.R3 + 1380u);
                        // Because R0 is non-negative and at most 240, R0>>4 equals the nibble
                        // already stored in R1.
                        ctx.R0 = ctx.R2 + (uint)((int)ctx.R0 >> 4);
                        Memory.Write32(ctx.R3 + 1380u, ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R8 + 32u);
                        // The halfword at R8+32 minus 24 is stored at R4+32 and then reloaded as a
                        // zero-extended 16-bit value. That value is the argument to FUN_037FB7B8.
                        ctx.R0 = ctx.R0 - 24u;
                        Memory.Write16(ctx.R4 + 32u, (ushort)ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R4 + 32u);
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41898672u;
                        PushActiveCall(41898672u);
                        FUN_037FB7B8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898672u))
                            return;
                        block = 41898672u;
                        continue;
                    }
                    case 41898672u:
                    {
                        Scheduler.Cycles += 26L;
                        ctx.R1 = ctx.R9;
                        // The low 16 bits of that call's result are saved at slot offset 2.
                        Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
                        Scheduler.Cycles += 22L;
                        block = 41899228u;
                        continue;
                    }
                    case 41898684u:
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R0 = 4u;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41898692u;
                        PushActiveCall(41898692u);
                        FUN_027EBBB8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41898692u))
                            return;
                        block = 41898692u;
                        continue;
                    }
                    case 41898692u:
                    {
                        Scheduler.Cycles += 4L;
                        // FUN_027EBBB8's result is not used; this block only charges cycles and
                        // joins the common tail.
                        Scheduler.Cycles += 22L;
                        block = 41899228u;
                        continue;
                    }
                    case 41899228u:
                    {
                        Scheduler.Cycles += 18L;
                        // The word at stack offset 12 is a base pointer. Its offset 108 is passed
                        // together with R8 to FUN_037F8860, and its offset 116 is tested next.
                        ctx.R0 = Loads.Word(ctx.R13 + 12u);
                        ctx.R1 = ctx.R8;
                        ctx.R0 = ctx.R0 + 108u;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41899244u;
                        PushActiveCall(41899244u);
                        FUN_037F8860(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(41899244u))
                            return;
                        block = 41899244u;
                        continue;
                    }
                    case 41899244u:
                    {
                        Scheduler.Cycles += 20L;
                        ctx.R0 = Loads.Word(ctx.R13 + 12u);
                        ctx.R0 = Loads.Halfword(ctx.R0 + 116u);
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        // FUN_037F84F4 is called with R0 = 2 and R1 = 9 only when that halfword is
                        // non-zero. Both branches then continue at the epilogue label.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                        }
                        else
                        {
                            Scheduler.Cycles += 12L;
                            ctx.R0 = 2u;
                            ctx.R1 = 9u;
                            Scheduler.Cycles += 4L;
                            ctx.R14 = 41899272u;
                            PushActiveCall(41899272u);
                            FUN_037F84F4(ctx);
                            PopActiveCall();
                            if (IsUnwinding && !TryResumeAt(41899272u))
                                return;
                        }
                        block = 41899272u;
                        continue;
                    }
                    case 41899272u:
                    {
                        Scheduler.Cycles += 14L;
                        // The epilogue first releases the 36-byte local area. It then restores R4
                        // to R11 and R14 from the next nine words and releases those 36 bytes as
                        // well.
                        ctx.R13 = ctx.R13 + 36u;
                        uint stackBase = ctx.R13;
                        uint address = stackBase;
                        ctx.R4 = Memory.Read32(address);
                        ctx.R5 = Memory.Read32(address + 4u);
                        ctx.R6 = Memory.Read32(address + 8u);
                        ctx.R7 = Memory.Read32(address + 12u);
                        ctx.R8 = Memory.Read32(address + 16u);
                        ctx.R9 = Memory.Read32(address + 20u);
                        ctx.R10 = Memory.Read32(address + 24u);
                        ctx.R11 = Memory.Read32(address + 28u);
                        ctx.R14 = Memory.Read32(address + 32u);
                        // The nine-word sequential restore is priced by
                        // CPUTiming.SequentialSaving, which is subtracted from the running cycle
                        // count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 9);
                        ctx.R13 = stackBase + 36u;
                        uint target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        // A link matching the caller's return address ends the call. The CPSR
                        // Thumb bit, value 32, is set from bit 0 of R14 before returning.
                        if ((target & ~1u) == returnTarget)
                        {
                            ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
                            return;
                        }
                        // A popped link that names a block label here is followed inside this loop
                        // instead of leaving the method.
                        switch (target & ~1u)
                        {
                            case 41898460u:
                            case 41898464u:
                            case 41898684u:
                            case 41899228u:
                            case 41899272u:
                                block = target & ~1u;
                                continue;
                        }
                        // The unsigned subtraction wraps for targets below 41898206, so only
                        // targets from 41898206 up to 41899283 fail this test. Such a target
                        // inside the routine that is not a block label raises JumpError.
                        if ((target & ~1u) - 41898206u < 1078u)
                            throw JumpError("static_2_027F50DC", 41899280u, target);
                        uint tailReturnTarget = ctx.R14;
                        // Any other target is run through IndirectJump, and TailJump is passed
                        // both the popped link and this routine's own return address before the
                        // Thumb bit is updated.
                        IndirectJump(ctx, target);
                        TailJump(ctx, tailReturnTarget, returnTarget);
                        ctx.WriteCPSR(ctx.CPSR & ~32u | (ctx.R14 & 1u) << 5, 255);
                        return;
                    }
                    default:
                        return;
                }
            }
        }
    }
}
