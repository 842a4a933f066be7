/*
 * Runs a Thumb routine as C# over an emulated ARM9 register context. It reads two byte strings
 * through R0 and R1, clears the word that R2 points at (and may later store a parsed number
 * there), and returns 1 or 0 in R0. Control enters at the top, or at one labelled block address
 * when a resume is pending, and each exit pops R4 and R5 and then either returns or dispatches on
 * the address in R14. The first byte of the R0 string picks the mode: a search of 33-terminated
 * records whose decimal field is parsed, a compare that handles bytes 75 and 86 specially, or a
 * plain compare up to a zero byte. Blocks add their fetch and branch costs to Scheduler.Cycles,
 * and the loop heads let Recomp.HandleEvents run once the count reaches Scheduler.NextEvent.
 */
using System;
using System.Runtime;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 and R1 point at byte strings, R2 points at a 32-bit output word and R14
        /// holds the return address. On the plain return path R0 comes back as 1 or 0 and R4, R5
        /// and R13 are restored. R1, R3 and the flags are left changed.
        /// </summary>
        public static void FUN_0201AA98(RecompContext ctx)
        {
            // Records entry at the routine's own address before the resume check, so resumed calls
            // are noted as well.
            Recomp.NoteEntry(0x201aa98U);
            // Keeps the return address with bit 0 cleared. Each exit compares R14 against it to
            // tell a plain return from one where R14 now names another address; clearing bit 0
            // makes, for example, 0x02000001 and 0x02000000 compare equal.
            uint link_0201abce = ctx.R14 & 0xFFFFFFFEU;
            // A pending resume re-enters at the block whose address it names and skips the
            // prologue, the zeroing of the output word and the pushes, so the registers and stack
            // must already be what that block expects.
            if (Recomp.HasPendingResume)
            {
                // Each test names one label's block address, in label order. If none matches,
                // execution continues below as a normal call from the top.
                if (Recomp.TakePendingResume(0x201aaaaU)) goto L0;
                if (Recomp.TakePendingResume(0x201aabcU)) goto L1;
                if (Recomp.TakePendingResume(0x201aac4U)) goto L2;
                if (Recomp.TakePendingResume(0x201aad4U)) goto L3;
                if (Recomp.TakePendingResume(0x201aadaU)) goto L4;
                if (Recomp.TakePendingResume(0x201aadcU)) goto L5;
                if (Recomp.TakePendingResume(0x201aae6U)) goto L6;
                if (Recomp.TakePendingResume(0x201aaf8U)) goto L7;
                if (Recomp.TakePendingResume(0x201ab12U)) goto L8;
                if (Recomp.TakePendingResume(0x201ab24U)) goto L9;
                if (Recomp.TakePendingResume(0x201ab2cU)) goto L10;
                if (Recomp.TakePendingResume(0x201ab34U)) goto L11;
                if (Recomp.TakePendingResume(0x201ab48U)) goto L12;
                if (Recomp.TakePendingResume(0x201ab4cU)) goto L13;
                if (Recomp.TakePendingResume(0x201ab5eU)) goto L14;
                if (Recomp.TakePendingResume(0x201ab60U)) goto L15;
                if (Recomp.TakePendingResume(0x201ab6cU)) goto L16;
                if (Recomp.TakePendingResume(0x201ab78U)) goto L17;
                if (Recomp.TakePendingResume(0x201ab7aU)) goto L18;
                if (Recomp.TakePendingResume(0x201ab86U)) goto L19;
                if (Recomp.TakePendingResume(0x201ab90U)) goto L20;
                if (Recomp.TakePendingResume(0x201ab96U)) goto L21;
                if (Recomp.TakePendingResume(0x201ab9cU)) goto L22;
                if (Recomp.TakePendingResume(0x201aba6U)) goto L23;
                if (Recomp.TakePendingResume(0x201abb2U)) goto L24;
            }
            // Charges the fetch cost of the entry block before any of its work. It is split into
            // two FetchCycles calls on different base addresses, with counts four and two.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aa80U, 4, true) + CPUTiming.FetchCycles(0x201aaa0U, 2, true);
            // NoteBlock and the event check run here and at each loop head (0x201AAF8, 0x201AB12,
            // 0x201AB2C, 0x201AB34, 0x201AB4C, 0x201AB9C), so long scans still let scheduled
            // events run between iterations.
            Recomp.NoteBlock(ctx, 0x201aa98U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201aa98U);
            }
            // Stores R4 at SP-8 and R5 at SP-4 and only then lowers R13. Every return path reads
            // them back from R13 and R13+4 in the same order.
            uint entrySp = ctx.R13;
            uint entryPushAddress = entrySp - 8U;
            Memory.Write32(entryPushAddress, ctx.R4);
            Memory.Write32(entryPushAddress + 4U, ctx.R5);
            // Takes back the amount CPUTiming.SequentialSaving reports for two consecutive words
            // at the push address. Each pop makes the same call with false instead of true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(entryPushAddress, 2, true);
            ctx.R13 = entrySp - 8U;
            // Zero is stored through R2 before R1 is tested, so the output word is cleared on
            // every path and R2 must be writable even when R1 is zero. Only L9 writes it again.
            ctx.R3 = 0U;
            Memory.Write32(ctx.R2, ctx.R3);
            // R3 becomes the cursor into the R1 string while R1 keeps its start, so L4 can rewind
            // to it and L12 can restart one byte past it.
            ctx.R3 = ctx.R1;
            // A CMP against zero that sets Z, C and V. Only Z decides the branch; C and V remain
            // in ctx afterwards.
            uint entryLhs = ctx.R1;
            uint entryRhs = 0U;
            uint entryDiff = entryLhs - entryRhs;
            ctx.Z = entryDiff == 0U;
            ctx.C = entryLhs >= entryRhs;
            ctx.V = (int)((entryLhs ^ entryRhs) & (entryLhs ^ entryDiff)) < 0;
            if (!ctx.Z)
            {
                // Taken branches are charged with JumpCycles at the target address, and
                // fall-through paths with FetchCycles. Here a non-null R1 continues at L0
                // (0x201AAAA).
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aaaaU, true);
            }
            else
            {
                // A zero R1 returns 1 at once, with the output word left at 0.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201aaa0U, 3, true);
                // Moves the result into R0 and sets N and Z from it; C and V keep what the last
                // compare gave them.
                uint entryResult = 1U;
                ctx.N = (int)entryResult < 0;
                ctx.Z = entryResult == 0U;
                ctx.R0 = entryResult;
                // Pops R4 and R5 from the slots the prologue filled and releases the eight bytes.
                uint entryStack = ctx.R13;
                uint entryPopAddress = entryStack;
                ctx.R4 = Memory.Read32(entryPopAddress);
                ctx.R5 = Memory.Read32(entryPopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(entryPopAddress, 2, false);
                ctx.R13 = entryStack + 8U;
                uint entryReturn = ctx.R14;
                // Bit 0 of R14 tells JumpCycles whether the return target runs as Thumb code.
                Scheduler.Cycles += CPUTiming.JumpCycles(entryReturn, (entryReturn & 1U) != 0U);
                // When R14 still equals the entry value, the code skips straight to the CPSR write
                // and a plain C# return. Otherwise the new target has to be resolved.
                if ((entryReturn & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint entryTarget = entryReturn & 0xFFFFFFFEU;
                    // The nested ranges are in ascending address order and together list every
                    // label. A target equal to a block address re-enters this routine at that
                    // block with the current registers.
                    if (entryTarget <= 0x201ab34U)
                    {
                        switch (entryTarget)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (entryTarget <= 0x201ab78U)
                    {
                        switch (entryTarget)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (entryTarget <= 0x201ab90U)
                    {
                        switch (entryTarget)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (entryTarget <= 0x201ab9cU)
                    {
                        switch (entryTarget)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (entryTarget)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    // 33663642 is 0x201AA9A, and 286 bytes later is 0x201ABB8. A target inside
                    // that span that did not match a block throws instead of running. A target
                    // below the start wraps to a large unsigned value and fails the test, so it
                    // passes on to IndirectJump.
                    if ((entryReturn & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        // The second argument is this exit's own address, 0x201AAA8, so the error
                        // shows which return produced the target.
                        throw Recomp.JumpError("FUN_0201AA98", 0x201aaa8U, entryReturn);
                    }
                    // A target outside the routine is run through IndirectJump. TailJump then
                    // receives the R14 value read before that jump together with the address
                    // captured on entry.
                    uint entryLink = ctx.R14;
                    Recomp.IndirectJump(ctx, entryReturn);
                    Recomp.TailJump(ctx, entryLink, link_0201abce);
                }
                // 4294967263 is 0xFFFFFFDF, which clears CPSR bit 5, the Thumb state bit; the OR
                // then copies bit 0 of R14 into it. For example, R14 = 0x02001235 sets the bit and
                // R14 = 0x02001234 clears it.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // Reached with a non-null R1. R4 takes the start of the R0 string, and a first R1 byte
        // other than 80 skips the prefix checks, going to L5 with R3 still at the start of the R1
        // string.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aaa0U, 4, true);
            ctx.R5 = Memory.Read8(ctx.R1);
            ctx.R4 = ctx.R0;
            uint l0DiffP = ctx.R5 - 80U;
            ctx.Z = l0DiffP == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aadcU, true);
                goto L5;
            }
            // After the byte 80, an 86 is optional. If it is absent, R3 stays on the same byte and
            // L1 tests it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aaa0U, 4, true);
            ctx.R3 = ctx.R3 + 1U;
            ctx.R5 = Memory.Read8(ctx.R3);
            uint l0DiffV = ctx.R5 - 86U;
            ctx.Z = l0DiffV == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aabcU, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201aaa0U, 1, true);
                ctx.R3 = ctx.R3 + 1U;
            }
        // The same optional step, for a byte 75.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aaa0U, 2, true) + CPUTiming.FetchCycles(0x201aac0U, 1, true);
            ctx.R5 = Memory.Read8(ctx.R3);
            uint l1DiffK = ctx.R5 - 75U;
            ctx.Z = l1DiffK == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aac4U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 1, true);
                ctx.R3 = ctx.R3 + 1U;
            }
        // From here R3 holds a byte value rather than a pointer. Every path that goes on scanning
        // passes through L4, which reloads R3 from R1.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 3, true);
            ctx.R3 = Memory.Read8(ctx.R3);
            uint l2DiffV = ctx.R3 - 118U;
            ctx.Z = l2DiffV == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aadaU, true);
                goto L4;
            }
            // After the prefix 80, optional 86, optional 75, 118, the result depends on the first
            // byte of the R0 string. For example, R1 bytes 80, 75, 118 with an R0 string starting
            // 42 reach L3 and return 1, while a start of 65 rewinds at L4. R0 still holds the
            // string start here because nothing has written it since entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 3, true);
            ctx.R3 = Memory.Read8(ctx.R0);
            uint l2Lhs = ctx.R3;
            uint l2Rhs = 80U;
            uint l2Diff = l2Lhs - l2Rhs;
            ctx.Z = l2Diff == 0U;
            ctx.C = l2Lhs >= l2Rhs;
            ctx.V = (int)((l2Lhs ^ l2Rhs) & (l2Lhs ^ l2Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aad4U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 2, true);
                uint l2StarLhs = ctx.R3;
                uint l2StarRhs = 42U;
                uint l2StarDiff = l2StarLhs - l2StarRhs;
                ctx.Z = l2StarDiff == 0U;
                ctx.C = l2StarLhs >= l2StarRhs;
                ctx.V = (int)((l2StarLhs ^ l2StarRhs) & (l2StarLhs ^ l2StarDiff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201aadaU, true);
                    goto L4;
                }
            }
        // The success exit of the prefix test returns 1 with the output word still 0.
        L3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201aac0U, 3, true);
            uint l3Result = 1U;
            ctx.N = (int)l3Result < 0;
            ctx.Z = l3Result == 0U;
            ctx.R0 = l3Result;
            uint l3Stack = ctx.R13;
            uint l3PopAddress = l3Stack;
            ctx.R4 = Memory.Read32(l3PopAddress);
            ctx.R5 = Memory.Read32(l3PopAddress + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l3PopAddress, 2, false);
            ctx.R13 = l3Stack + 8U;
            // An unchanged R14 ends in a plain return. A changed one goes through the same address
            // dispatch as the other exits.
            uint l3Return = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(l3Return, (l3Return & 1U) != 0U);
            if ((l3Return & 0xFFFFFFFEU) != link_0201abce)
            {
                uint l3Target = l3Return & 0xFFFFFFFEU;
                if (l3Target <= 0x201ab34U)
                {
                    switch (l3Target)
                    {
                        case 0x201aaaaU: goto L0;
                        case 0x201aabcU: goto L1;
                        case 0x201aac4U: goto L2;
                        case 0x201aad4U: goto L3;
                        case 0x201aadaU: goto L4;
                        case 0x201aadcU: goto L5;
                        case 0x201aae6U: goto L6;
                        case 0x201aaf8U: goto L7;
                        case 0x201ab12U: goto L8;
                        case 0x201ab24U: goto L9;
                        case 0x201ab2cU: goto L10;
                        case 0x201ab34U: goto L11;
                    }
                }
                else if (l3Target <= 0x201ab78U)
                {
                    switch (l3Target)
                    {
                        case 0x201ab48U: goto L12;
                        case 0x201ab4cU: goto L13;
                        case 0x201ab5eU: goto L14;
                        case 0x201ab60U: goto L15;
                        case 0x201ab6cU: goto L16;
                        case 0x201ab78U: goto L17;
                    }
                }
                else if (l3Target <= 0x201ab90U)
                {
                    switch (l3Target)
                    {
                        case 0x201ab7aU: goto L18;
                        case 0x201ab86U: goto L19;
                        case 0x201ab90U: goto L20;
                    }
                }
                else if (l3Target <= 0x201ab9cU)
                {
                    switch (l3Target)
                    {
                        case 0x201ab96U: goto L21;
                        case 0x201ab9cU: goto L22;
                    }
                }
                else
                {
                    switch (l3Target)
                    {
                        case 0x201aba6U: goto L23;
                        case 0x201abb2U: goto L24;
                    }
                }
                if ((l3Return & 0xFFFFFFFEU) - 33663642U < 286U)
                {
                    // This exit reports its own address, 0x201AAD8.
                    throw Recomp.JumpError("FUN_0201AA98", 0x201aad8U, l3Return);
                }
                uint l3Link = ctx.R14;
                Recomp.IndirectJump(ctx, l3Return);
                Recomp.TailJump(ctx, l3Link, link_0201abce);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
            return;
        // Rewinds the R1 cursor to its first byte. This undoes both the prefix steps and the byte
        // value that L2 left in R3.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 1, true);
            ctx.R3 = ctx.R1;
        // Picks the mode from the first byte of the R0 string. A 33 or 42 leads to the record
        // search at L6, and any other byte to L19.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aac0U, 2, true) + CPUTiming.FetchCycles(0x201aae0U, 1, true);
            ctx.R5 = Memory.Read8(ctx.R0);
            uint l5DiffBang = ctx.R5 - 33U;
            ctx.Z = l5DiffBang == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aae6U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201aae0U, 2, true);
                uint l5DiffStar = ctx.R5 - 42U;
                ctx.Z = l5DiffStar == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab86U, true);
                    goto L19;
                }
            }
        // The first bytes of both strings must be equal. R0 is overwritten with a byte here, so
        // from now on R4 alone tracks the R0 string, and both cursors end up one byte past the
        // start.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aae0U, 6, true);
            ctx.R5 = Memory.Read8(ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R4 = ctx.R4 + 1U;
            ctx.R3 = ctx.R3 + 1U;
            uint l6Lhs = ctx.R5;
            uint l6Rhs = ctx.R0;
            uint l6Diff = l6Lhs - l6Rhs;
            ctx.Z = l6Diff == 0U;
            ctx.C = l6Lhs >= l6Rhs;
            ctx.V = (int)((l6Lhs ^ l6Rhs) & (l6Lhs ^ l6Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aaf8U, true);
            }
            else
            {
                // The leading bytes differ, so the routine returns 0 with the output word at 0.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201aae0U, 3, true);
                uint l6Result = 0U;
                ctx.N = (int)l6Result < 0;
                ctx.Z = l6Result == 0U;
                ctx.R0 = l6Result;
                uint l6Stack = ctx.R13;
                uint l6PopAddress = l6Stack;
                ctx.R4 = Memory.Read32(l6PopAddress);
                ctx.R5 = Memory.Read32(l6PopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l6PopAddress, 2, false);
                ctx.R13 = l6Stack + 8U;
                uint l6Return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(l6Return, (l6Return & 1U) != 0U);
                // Same exit handling as at entry, with a result of 0.
                if ((l6Return & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint l6Target = l6Return & 0xFFFFFFFEU;
                    if (l6Target <= 0x201ab34U)
                    {
                        switch (l6Target)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (l6Target <= 0x201ab78U)
                    {
                        switch (l6Target)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (l6Target <= 0x201ab90U)
                    {
                        switch (l6Target)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (l6Target <= 0x201ab9cU)
                    {
                        switch (l6Target)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (l6Target)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    if ((l6Return & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        // This exit reports its own address, 0x201AAF6.
                        throw Recomp.JumpError("FUN_0201AA98", 0x201aaf6U, l6Return);
                    }
                    uint l6Link = ctx.R14;
                    Recomp.IndirectJump(ctx, l6Return);
                    Recomp.TailJump(ctx, l6Link, link_0201abce);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // Compares the R1 string with the current record byte by byte, up to and including a byte
        // 33 present in both. R3 advances on every pass but R4 only on a match, so after a
        // mismatch R4 still points at the differing record byte that L10 starts from.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aae0U, 4, true) + CPUTiming.FetchCycles(0x201ab00U, 1, true);
            Recomp.NoteBlock(ctx, 0x201aaf8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201aaf8U);
            }
            // R3 moves past the R1 byte before the result is known. L12 resets it in any case
            // before the next record is tried.
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R5 = Memory.Read8(ctx.R4);
            ctx.R3 = ctx.R3 + 1U;
            uint l7Diff = ctx.R5 - ctx.R0;
            ctx.Z = l7Diff == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab2cU, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab00U, 3, true);
            ctx.R4 = ctx.R4 + 1U;
            uint l7DiffBang = ctx.R5 - 33U;
            ctx.Z = l7DiffBang == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aaf8U, true);
                goto L7;
            }
            // Both strings had 33 here, so the key matched. R5 is cleared to start the value, and
            // a 33 directly after the key stores 0 through L9.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab00U, 4, true);
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R5 = 0U;
            uint l7NextLhs = ctx.R0;
            uint l7NextRhs = 33U;
            uint l7NextDiff = l7NextLhs - l7NextRhs;
            ctx.Z = l7NextDiff == 0U;
            ctx.C = l7NextLhs >= l7NextRhs;
            ctx.V = (int)((l7NextLhs ^ l7NextRhs) & (l7NextLhs ^ l7NextDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab24U, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab00U, 1, true);
            // R0 holds the multiplier 10 for the digit loop. The first digit byte is already known
            // not to be 33, so L8 runs at least once.
            ctx.R0 = 10U;
        // Builds value = value * 10 + byte - 48 until the next byte is 33, in uint arithmetic that
        // wraps modulo 2^32; no byte is checked for range. Example: bytes 49, 50, 33 give
        // 0*10+49-48 = 1, then 1*10+50-48 = 12. R1 and R3 serve as scratch because L9 returns
        // without using them.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab00U, 7, true) + CPUTiming.FetchCycles(0x201ab20U, 2, true);
            Recomp.NoteBlock(ctx, 0x201ab12U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201ab12U);
            }
            ctx.R3 = Memory.Read8(ctx.R4);
            ctx.R1 = ctx.R5;
            uint l8Product = ctx.R0 * ctx.R1;
            ctx.R1 = l8Product;
            ctx.R5 = ctx.R3 + ctx.R1;
            ctx.R4 = ctx.R4 + 1U;
            ctx.R1 = Memory.Read8(ctx.R4);
            ctx.R5 = ctx.R5 - 48U;
            uint l8Lhs = ctx.R1;
            uint l8Rhs = 33U;
            uint l8Diff = l8Lhs - l8Rhs;
            ctx.Z = l8Diff == 0U;
            ctx.C = l8Lhs >= l8Rhs;
            ctx.V = (int)((l8Lhs ^ l8Rhs) & (l8Lhs ^ l8Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab12U, true);
                goto L8;
            }
        // Stores the parsed value through R2 (0 when the field was empty) and returns 1. This is
        // the only path that returns a value other than 0 in the output word.
        L9:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ab20U, 4, true);
            Memory.Write32(ctx.R2, ctx.R5);
            uint l9Result = 1U;
            ctx.N = (int)l9Result < 0;
            ctx.Z = l9Result == 0U;
            ctx.R0 = l9Result;
            uint l9Stack = ctx.R13;
            uint l9PopAddress = l9Stack;
            ctx.R4 = Memory.Read32(l9PopAddress);
            ctx.R5 = Memory.Read32(l9PopAddress + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l9PopAddress, 2, false);
            ctx.R13 = l9Stack + 8U;
            uint l9Return = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(l9Return, (l9Return & 1U) != 0U);
            if ((l9Return & 0xFFFFFFFEU) != link_0201abce)
            {
                uint l9Target = l9Return & 0xFFFFFFFEU;
                if (l9Target <= 0x201ab34U)
                {
                    switch (l9Target)
                    {
                        case 0x201aaaaU: goto L0;
                        case 0x201aabcU: goto L1;
                        case 0x201aac4U: goto L2;
                        case 0x201aad4U: goto L3;
                        case 0x201aadaU: goto L4;
                        case 0x201aadcU: goto L5;
                        case 0x201aae6U: goto L6;
                        case 0x201aaf8U: goto L7;
                        case 0x201ab12U: goto L8;
                        case 0x201ab24U: goto L9;
                        case 0x201ab2cU: goto L10;
                        case 0x201ab34U: goto L11;
                    }
                }
                else if (l9Target <= 0x201ab78U)
                {
                    switch (l9Target)
                    {
                        case 0x201ab48U: goto L12;
                        case 0x201ab4cU: goto L13;
                        case 0x201ab5eU: goto L14;
                        case 0x201ab60U: goto L15;
                        case 0x201ab6cU: goto L16;
                        case 0x201ab78U: goto L17;
                    }
                }
                else if (l9Target <= 0x201ab90U)
                {
                    switch (l9Target)
                    {
                        case 0x201ab7aU: goto L18;
                        case 0x201ab86U: goto L19;
                        case 0x201ab90U: goto L20;
                    }
                }
                else if (l9Target <= 0x201ab9cU)
                {
                    switch (l9Target)
                    {
                        case 0x201ab96U: goto L21;
                        case 0x201ab9cU: goto L22;
                    }
                }
                else
                {
                    switch (l9Target)
                    {
                        case 0x201aba6U: goto L23;
                        case 0x201abb2U: goto L24;
                    }
                }
                if ((l9Return & 0xFFFFFFFEU) - 33663642U < 286U)
                {
                    // This exit reports its own address, 0x201AB2A, so a bad target is traced to
                    // the successful record lookup.
                    throw Recomp.JumpError("FUN_0201AA98", 0x201ab2aU, l9Return);
                }
                uint l9Link = ctx.R14;
                Recomp.IndirectJump(ctx, l9Return);
                Recomp.TailJump(ctx, l9Link, link_0201abce);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
            return;
        // Skips the rest of the mismatched key through its 33 terminator. If the differing record
        // byte was itself 33 (the key ended early), only that byte is consumed.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab20U, 4, true);
            Recomp.NoteBlock(ctx, 0x201ab2cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201ab2cU);
            }
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R4 = ctx.R4 + 1U;
            uint l10DiffBang = ctx.R0 - 33U;
            ctx.Z = l10DiffBang == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab2cU, true);
                goto L10;
            }
        // Skips the number field of the rejected record through its 33, leaving R4 at the first
        // byte of the next record.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab20U, 4, true);
            Recomp.NoteBlock(ctx, 0x201ab34U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201ab34U);
            }
            ctx.R0 = Memory.Read8(ctx.R4);
            ctx.R4 = ctx.R4 + 1U;
            uint l11DiffBang = ctx.R0 - 33U;
            ctx.Z = l11DiffBang == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab34U, true);
                goto L11;
            }
            // A zero byte where the next record would start ends the list. No record matched, so
            // the routine returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab20U, 2, true) + CPUTiming.FetchCycles(0x201ab40U, 1, true);
            ctx.R0 = Memory.Read8(ctx.R4);
            uint l11Lhs = ctx.R0;
            uint l11Rhs = 0U;
            uint l11Diff = l11Lhs - l11Rhs;
            ctx.Z = l11Diff == 0U;
            ctx.C = l11Lhs >= l11Rhs;
            ctx.V = (int)((l11Lhs ^ l11Rhs) & (l11Lhs ^ l11Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab48U, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ab40U, 3, true);
                uint l11Result = 0U;
                ctx.N = (int)l11Result < 0;
                ctx.Z = l11Result == 0U;
                ctx.R0 = l11Result;
                uint l11Stack = ctx.R13;
                uint l11PopAddress = l11Stack;
                ctx.R4 = Memory.Read32(l11PopAddress);
                ctx.R5 = Memory.Read32(l11PopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l11PopAddress, 2, false);
                ctx.R13 = l11Stack + 8U;
                uint l11Return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(l11Return, (l11Return & 1U) != 0U);
                // The dispatch target set is identical on every exit, so any block address is a
                // valid re-entry point from here too.
                if ((l11Return & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint l11Target = l11Return & 0xFFFFFFFEU;
                    if (l11Target <= 0x201ab34U)
                    {
                        switch (l11Target)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (l11Target <= 0x201ab78U)
                    {
                        switch (l11Target)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (l11Target <= 0x201ab90U)
                    {
                        switch (l11Target)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (l11Target <= 0x201ab9cU)
                    {
                        switch (l11Target)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (l11Target)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    if ((l11Return & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        throw Recomp.JumpError("FUN_0201AA98", 0x201ab46U, l11Return);
                    }
                    uint l11Link = ctx.R14;
                    Recomp.IndirectJump(ctx, l11Return);
                    Recomp.TailJump(ctx, l11Link, link_0201abce);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // R1 still holds the string start, since nothing on the path from L6 to L11 writes it.
        // Only the first record is compared with the leading byte; later ones start at R1+1.
        // Example: records 33,65,33,55,33 then 66,33,56,33,0 against 33,66,33 skip the first,
        // match 66,33, and store 8.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab40U, 2, true);
            ctx.R3 = ctx.R1 + 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201aaf8U, true);
            goto L7;
        // Reached when both strings share a leading 80 or 82. Both cursors step past it, and a 75
        // in the R1 string is skipped, taking one 75 from the R0 string with it if the R0 string
        // has one there.
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab40U, 5, true);
            Recomp.NoteBlock(ctx, 0x201ab4cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201ab4cU);
            }
            ctx.R3 = ctx.R3 + 1U;
            ctx.R0 = Memory.Read8(ctx.R3);
            ctx.R4 = ctx.R4 + 1U;
            uint l13DiffK = ctx.R0 - 75U;
            ctx.Z = l13DiffK == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab60U, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab40U, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4);
            uint l13NextDiffK = ctx.R0 - 75U;
            ctx.Z = l13NextDiffK == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab5eU, true);
            }
            else
            {
                // Consumes the R0 string's matching 75.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab40U, 1, true);
                ctx.R4 = ctx.R4 + 1U;
            }
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab40U, 1, true);
            // Moves the R1 cursor past its 75.
            ctx.R3 = ctx.R3 + 1U;
        // A 75 at the R0 cursor now returns 0. That happens when the R1 string had no 75 here, or
        // when the R0 string repeats it after the one just consumed.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 3, true);
            ctx.R1 = Memory.Read8(ctx.R4);
            uint l15Lhs = ctx.R1;
            uint l15Rhs = 75U;
            uint l15Diff = l15Lhs - l15Rhs;
            ctx.Z = l15Diff == 0U;
            ctx.C = l15Lhs >= l15Rhs;
            ctx.V = (int)((l15Lhs ^ l15Rhs) & (l15Lhs ^ l15Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab6cU, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ab60U, 3, true);
                uint l15Result = 0U;
                ctx.N = (int)l15Result < 0;
                ctx.Z = l15Result == 0U;
                ctx.R0 = l15Result;
                uint l15Stack = ctx.R13;
                uint l15PopAddress = l15Stack;
                ctx.R4 = Memory.Read32(l15PopAddress);
                ctx.R5 = Memory.Read32(l15PopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l15PopAddress, 2, false);
                ctx.R13 = l15Stack + 8U;
                uint l15Return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(l15Return, (l15Return & 1U) != 0U);
                if ((l15Return & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint l15Target = l15Return & 0xFFFFFFFEU;
                    if (l15Target <= 0x201ab34U)
                    {
                        switch (l15Target)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (l15Target <= 0x201ab78U)
                    {
                        switch (l15Target)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (l15Target <= 0x201ab90U)
                    {
                        switch (l15Target)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (l15Target <= 0x201ab9cU)
                    {
                        switch (l15Target)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (l15Target)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    if ((l15Return & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        throw Recomp.JumpError("FUN_0201AA98", 0x201ab6aU, l15Return);
                    }
                    uint l15Link = ctx.R14;
                    Recomp.IndirectJump(ctx, l15Return);
                    Recomp.TailJump(ctx, l15Link, link_0201abce);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // The same handling for byte 86. R1 holds the R0-string byte read at L15, not a pointer,
        // so the second test checks the R0 string.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3);
            uint l16DiffV = ctx.R0 - 86U;
            ctx.Z = l16DiffV == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab7aU, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 2, true);
            uint l16NextDiffV = ctx.R1 - 86U;
            ctx.Z = l16NextDiffV == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab78U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 1, true);
                // Consumes the R0 string's matching 86.
                ctx.R4 = ctx.R4 + 1U;
            }
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 1, true);
            ctx.R3 = ctx.R3 + 1U;
        // An 86 still at the R0 cursor returns 0, by the same rule as 75 at L15.
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab60U, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4);
            uint l18Lhs = ctx.R0;
            uint l18Rhs = 86U;
            uint l18Diff = l18Lhs - l18Rhs;
            ctx.Z = l18Diff == 0U;
            ctx.C = l18Lhs >= l18Rhs;
            ctx.V = (int)((l18Lhs ^ l18Rhs) & (l18Lhs ^ l18Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab86U, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201ab80U, 3, true);
                uint l18Result = 0U;
                ctx.N = (int)l18Result < 0;
                ctx.Z = l18Result == 0U;
                ctx.R0 = l18Result;
                uint l18Stack = ctx.R13;
                uint l18PopAddress = l18Stack;
                ctx.R4 = Memory.Read32(l18PopAddress);
                ctx.R5 = Memory.Read32(l18PopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l18PopAddress, 2, false);
                ctx.R13 = l18Stack + 8U;
                uint l18Return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(l18Return, (l18Return & 1U) != 0U);
                if ((l18Return & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint l18Target = l18Return & 0xFFFFFFFEU;
                    if (l18Target <= 0x201ab34U)
                    {
                        switch (l18Target)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (l18Target <= 0x201ab78U)
                    {
                        switch (l18Target)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (l18Target <= 0x201ab90U)
                    {
                        switch (l18Target)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (l18Target <= 0x201ab9cU)
                    {
                        switch (l18Target)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (l18Target)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    if ((l18Return & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        throw Recomp.JumpError("FUN_0201AA98", 0x201ab84U, l18Return);
                    }
                    uint l18Link = ctx.R14;
                    Recomp.IndirectJump(ctx, l18Return);
                    Recomp.TailJump(ctx, l18Link, link_0201abce);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // Tests the current R0-string byte: an 80 or 82 goes to L20, and anything else to the
        // plain compare at L21. R1 holds a byte from here on; R3 carries the R1-string cursor and
        // the original R1 pointer is not needed again.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab80U, 3, true);
            ctx.R1 = Memory.Read8(ctx.R4);
            uint l19DiffP = ctx.R1 - 80U;
            ctx.Z = l19DiffP == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab90U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab80U, 2, true);
                uint l19DiffR = ctx.R1 - 82U;
                ctx.Z = l19DiffR == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab96U, true);
                    goto L21;
                }
            }
        // An 80 or 82 equal to the R1-string byte repeats the 75 and 86 handling from L13. If the
        // bytes differ, L21 reads the same byte again and returns 0.
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab80U, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3);
            uint l20Diff = ctx.R1 - ctx.R0;
            ctx.Z = l20Diff == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab4cU, true);
                goto L13;
            }
        // A plain byte compare. Any difference returns 0 through L24.
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab80U, 3, true);
            ctx.R0 = Memory.Read8(ctx.R3);
            uint l21Lhs = ctx.R1;
            uint l21Rhs = ctx.R0;
            uint l21Diff = l21Lhs - l21Rhs;
            ctx.Z = l21Diff == 0U;
            ctx.C = l21Lhs >= l21Rhs;
            ctx.V = (int)((l21Lhs ^ l21Rhs) & (l21Lhs ^ l21Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201abb2U, true);
                goto L24;
            }
        // The bytes are equal here, so a zero means both strings ended together and the routine
        // returns 1. Example: R0 bytes 65, 0 against R1 bytes 65, 0 return 1, while 65, 0 against
        // 65, 66 fail at L23 and return 0.
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201ab80U, 2, true);
            Recomp.NoteBlock(ctx, 0x201ab9cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x201ab9cU);
            }
            uint l22Lhs = ctx.R1;
            uint l22Rhs = 0U;
            uint l22Diff = l22Lhs - l22Rhs;
            ctx.Z = l22Diff == 0U;
            ctx.C = l22Lhs >= l22Rhs;
            ctx.V = (int)((l22Lhs ^ l22Rhs) & (l22Lhs ^ l22Diff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201aba6U, true);
            }
            else
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201aba0U, 3, true);
                uint l22Result = 1U;
                ctx.N = (int)l22Result < 0;
                ctx.Z = l22Result == 0U;
                ctx.R0 = l22Result;
                uint l22Stack = ctx.R13;
                uint l22PopAddress = l22Stack;
                ctx.R4 = Memory.Read32(l22PopAddress);
                ctx.R5 = Memory.Read32(l22PopAddress + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(l22PopAddress, 2, false);
                ctx.R13 = l22Stack + 8U;
                uint l22Return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(l22Return, (l22Return & 1U) != 0U);
                if ((l22Return & 0xFFFFFFFEU) != link_0201abce)
                {
                    uint l22Target = l22Return & 0xFFFFFFFEU;
                    if (l22Target <= 0x201ab34U)
                    {
                        switch (l22Target)
                        {
                            case 0x201aaaaU: goto L0;
                            case 0x201aabcU: goto L1;
                            case 0x201aac4U: goto L2;
                            case 0x201aad4U: goto L3;
                            case 0x201aadaU: goto L4;
                            case 0x201aadcU: goto L5;
                            case 0x201aae6U: goto L6;
                            case 0x201aaf8U: goto L7;
                            case 0x201ab12U: goto L8;
                            case 0x201ab24U: goto L9;
                            case 0x201ab2cU: goto L10;
                            case 0x201ab34U: goto L11;
                        }
                    }
                    else if (l22Target <= 0x201ab78U)
                    {
                        switch (l22Target)
                        {
                            case 0x201ab48U: goto L12;
                            case 0x201ab4cU: goto L13;
                            case 0x201ab5eU: goto L14;
                            case 0x201ab60U: goto L15;
                            case 0x201ab6cU: goto L16;
                            case 0x201ab78U: goto L17;
                        }
                    }
                    else if (l22Target <= 0x201ab90U)
                    {
                        switch (l22Target)
                        {
                            case 0x201ab7aU: goto L18;
                            case 0x201ab86U: goto L19;
                            case 0x201ab90U: goto L20;
                        }
                    }
                    else if (l22Target <= 0x201ab9cU)
                    {
                        switch (l22Target)
                        {
                            case 0x201ab96U: goto L21;
                            case 0x201ab9cU: goto L22;
                        }
                    }
                    else
                    {
                        switch (l22Target)
                        {
                            case 0x201aba6U: goto L23;
                            case 0x201abb2U: goto L24;
                        }
                    }
                    if ((l22Return & 0xFFFFFFFEU) - 33663642U < 286U)
                    {
                        // This exit reports its own address, 0x201ABA4, for the equal-strings
                        // return.
                        throw Recomp.JumpError("FUN_0201AA98", 0x201aba4U, l22Return);
                    }
                    uint l22Link = ctx.R14;
                    Recomp.IndirectJump(ctx, l22Return);
                    Recomp.TailJump(ctx, l22Link, link_0201abce);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // Advances both cursors and loads the next pair. Equal bytes loop back to L22, where the
        // zero test ends the scan.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201aba0U, 6, true);
            ctx.R4 = ctx.R4 + 1U;
            ctx.R3 = ctx.R3 + 1U;
            ctx.R1 = Memory.Read8(ctx.R4);
            ctx.R0 = Memory.Read8(ctx.R3);
            uint l23Lhs = ctx.R1;
            uint l23Rhs = ctx.R0;
            uint l23Diff = l23Lhs - l23Rhs;
            ctx.Z = l23Diff == 0U;
            ctx.C = l23Lhs >= l23Rhs;
            ctx.V = (int)((l23Lhs ^ l23Rhs) & (l23Lhs ^ l23Diff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ab9cU, true);
                goto L22;
            }
        // The shared failure exit returns 0. No path that reaches it has written the output word
        // since the entry zeroing.
        L24:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201aba0U, 3, true);
            uint l24Result = 0U;
            ctx.N = (int)l24Result < 0;
            ctx.Z = l24Result == 0U;
            ctx.R0 = l24Result;
            uint l24Stack = ctx.R13;
            uint l24PopAddress = l24Stack;
            ctx.R4 = Memory.Read32(l24PopAddress);
            ctx.R5 = Memory.Read32(l24PopAddress + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(l24PopAddress, 2, false);
            ctx.R13 = l24Stack + 8U;
            uint l24Return = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(l24Return, (l24Return & 1U) != 0U);
            if ((l24Return & 0xFFFFFFFEU) != link_0201abce)
            {
                uint l24Target = l24Return & 0xFFFFFFFEU;
                if (l24Target <= 0x201ab34U)
                {
                    switch (l24Target)
                    {
                        case 0x201aaaaU: goto L0;
                        case 0x201aabcU: goto L1;
                        case 0x201aac4U: goto L2;
                        case 0x201aad4U: goto L3;
                        case 0x201aadaU: goto L4;
                        case 0x201aadcU: goto L5;
                        case 0x201aae6U: goto L6;
                        case 0x201aaf8U: goto L7;
                        case 0x201ab12U: goto L8;
                        case 0x201ab24U: goto L9;
                        case 0x201ab2cU: goto L10;
                        case 0x201ab34U: goto L11;
                    }
                }
                else if (l24Target <= 0x201ab78U)
                {
                    switch (l24Target)
                    {
                        case 0x201ab48U: goto L12;
                        case 0x201ab4cU: goto L13;
                        case 0x201ab5eU: goto L14;
                        case 0x201ab60U: goto L15;
                        case 0x201ab6cU: goto L16;
                        case 0x201ab78U: goto L17;
                    }
                }
                else if (l24Target <= 0x201ab90U)
                {
                    switch (l24Target)
                    {
                        case 0x201ab7aU: goto L18;
                        case 0x201ab86U: goto L19;
                        case 0x201ab90U: goto L20;
                    }
                }
                else if (l24Target <= 0x201ab9cU)
                {
                    switch (l24Target)
                    {
                        case 0x201ab96U: goto L21;
                        case 0x201ab9cU: goto L22;
                    }
                }
                else
                {
                    switch (l24Target)
                    {
                        case 0x201aba6U: goto L23;
                        case 0x201abb2U: goto L24;
                    }
                }
                if ((l24Return & 0xFFFFFFFEU) - 33663642U < 286U)
                {
                    // This exit reports its own address, 0x201ABB6.
                    throw Recomp.JumpError("FUN_0201AA98", 0x201abb6U, l24Return);
                }
                uint l24Link = ctx.R14;
                Recomp.IndirectJump(ctx, l24Return);
                Recomp.TailJump(ctx, l24Link, link_0201abce);
            }
            // The final plain return sets the Thumb state bit from R14 bit 0, like every other
            // exit.
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
