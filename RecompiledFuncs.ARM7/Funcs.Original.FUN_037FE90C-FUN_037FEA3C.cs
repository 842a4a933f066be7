/*
 * Copies a run of bytes between emulated ARM7 memory addresses, and swaps a register with a memory
 * word. FUN_037FE90C takes the source address in R0, the destination in R1 and the byte count in
 * R2. It moves the data using only halfword and word loads and stores; a lone byte at an odd end
 * is merged by reading the surrounding destination halfword and writing it back with the
 * neighbouring byte kept. FUN_037FEA3C exchanges R0 with the word at the address in R1. Both
 * methods work on the shared ctx registers and flags and add to the global Scheduler.Cycles count
 * per block, calling Recomp.HandleEvents at entry and at loop heads once the count reaches
 * Scheduler.NextEvent. Every exit leaves through R14 and sets the CPSR T bit from R14 bit 0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies R2 bytes from R0 to R1 in four stages: a leading byte that brings the destination
        /// to an even address, then one of two inner copies chosen by comparing source and
        /// destination parity, then any leftover halfword, then a trailing byte. On return R0 and
        /// R1 have advanced past the copied data, except after the final merged byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_037FE90C(RecompContext ctx)
        {
            // The decimal block constants in this method are the same addresses as the hex labels;
            // 58714380 is 0x037FE90C, this method's entry.
            Recomp.NoteEntry(58714380u);
            // The return address with the Thumb bit cleared, captured once so each exit can tell
            // whether R14 still points where it did on entry.
            uint tmp_R14 = (ctx.R14 & 0xFFFFFFFEu);
            // When a resume is pending, each block address is offered to TakePendingResume, and
            // the first one that returns true makes execution continue at that block instead of at
            // the entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(58714444u)) goto bb_0x37fe94c;
                if (Recomp.TakePendingResume(58714476u)) goto bb_0x37fe96c;
                if (Recomp.TakePendingResume(58714500u)) goto bb_0x37fe984;
                if (Recomp.TakePendingResume(58714528u)) goto bb_0x37fe9a0;
                if (Recomp.TakePendingResume(58714552u)) goto bb_0x37fe9b8;
                if (Recomp.TakePendingResume(58714572u)) goto bb_0x37fe9cc;
                if (Recomp.TakePendingResume(58714604u)) goto bb_0x37fe9ec;
                if (Recomp.TakePendingResume(58714620u)) goto bb_0x37fe9fc;
                if (Recomp.TakePendingResume(58714636u)) goto bb_0x37fea0c;
                if (Recomp.TakePendingResume(58714648u)) goto bb_0x37fea18;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58714380u);
            // Checked after the cycles are added, so an event that falls due within this first
            // block is handled before any memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58714380u);
            uint tmp_R2 = ctx.R2;
            uint tmp_R3 = 0u;
            // This is CMP R2, #0; subtracting zero can never borrow, so C always ends up set here,
            // and only Z decides the branch below.
            uint tmp_result = (tmp_R2 - tmp_R3);
            ctx.N = (int)tmp_result < 0;
            ctx.Z = tmp_result == 0u;
            ctx.C = (tmp_R2 >= tmp_R3);
            ctx.V = (int)(((tmp_R2 ^ tmp_R3) & (tmp_R2 ^ tmp_result))) < 0;
            // A zero byte count returns at once, with no reads or writes.
            if (ctx.Z)
            {
                uint tmp_R15 = ctx.R14;
                // The cost of the return depends on the target address and on whether its bit 0
                // selects Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15, (tmp_R15 & 1) != 0);
                // When R14 still matches the value captured at entry, this test fails and the
                // method simply returns after fixing CPSR.
                if ((tmp_R15 & 0xFFFFFFFEu) != tmp_R14)
                {
                    // A return target that lands on one of this method's own blocks is followed
                    // locally with goto instead of leaving the method.
                    switch (tmp_R15 & 0xFFFFFFFEu)
                    {
                        case 58714444u: goto bb_0x37fe94c;
                        case 58714476u: goto bb_0x37fe96c;
                        case 58714500u: goto bb_0x37fe984;
                        case 58714528u: goto bb_0x37fe9a0;
                        case 58714552u: goto bb_0x37fe9b8;
                        case 58714572u: goto bb_0x37fe9cc;
                        case 58714604u: goto bb_0x37fe9ec;
                        case 58714620u: goto bb_0x37fe9fc;
                        case 58714636u: goto bb_0x37fea0c;
                        case 58714648u: goto bb_0x37fea18;
                    }
                    // Unsigned subtraction turns the test into one range check covering entry+2
                    // through entry+303; for example, a target of 58714390 gives 8, which is below
                    // 302, so it throws because it falls inside this method but not on a known
                    // block. Targets below the range wrap to huge values and pass.
                    if (((tmp_R15 & 0xFFFFFFFEu) - 58714382u) < 302u)
                    {
                        throw Recomp.JumpError(nameof(FUN_037FE90C), 58714384u, tmp_R15);
                    }
                    uint tmp_R14_0 = ctx.R14;
                    // Any other target runs as an indirect jump, and TailJump then receives both
                    // the current R14 and the address captured at entry.
                    Recomp.IndirectJump(ctx, tmp_R15);
                    Recomp.TailJump(ctx, tmp_R14_0, tmp_R14);
                }
                // Clears CPSR bit 5 (the T bit) and then sets it from R14 bit 0, so the caller
                // resumes in ARM or Thumb state as the return address encodes.
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += 4;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R1 = (ctx.R1 & 0x00000001u);
            ctx.Z = tmp_R1 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 26;
                ctx.R12 = Loads.Halfword(ctx.R1 - 1);
                // Keeps only the existing low byte of the destination halfword, the byte just
                // below the target that must survive the write.
                ctx.R12 = ctx.R12 & 0x000000FFu;
                // S_TST: Updating all of CPSR causes timing issues
                uint tmp_R0 = (ctx.R0 & 0x00000001u);
                ctx.Z = tmp_R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Loads.Halfword(ctx.R0 - 1);
                }
                // Z still holds the result of the source parity test, so this and the next block
                // act as ARM conditional instructions on that single test.
                if (!ctx.Z)
                {
                    ctx.R3 = ctx.R3 >> 8;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = Loads.Halfword(ctx.R0);
                }
                // Example: a kept byte of 0x34 and a source halfword of 0xABCD give 0x34 |
                // 0xABCD00; the ushort store keeps 0xCD34, writing source byte 0xCD above the
                // preserved 0x34.
                ctx.R3 = ctx.R12 | (ctx.R3 << 8);
                Memory.Write16(ctx.R1 - 1, (ushort)(ctx.R3));
                // After this byte both pointers advance by one, which leaves R1 even, and the
                // count drops by one.
                ctx.R0 = (ctx.R0 + 0x1u);
                ctx.R1 = (ctx.R1 + 0x1u);
                uint tmp_R2_0 = ctx.R2;
                uint tmp_R3_0 = 0x1u;
                uint tmp_result_0 = (tmp_R2_0 - tmp_R3_0);
                ctx.N = (int)tmp_result_0 < 0;
                ctx.Z = tmp_result_0 == 0u;
                ctx.C = (tmp_R2_0 >= tmp_R3_0);
                ctx.V = (int)(((tmp_R2_0 ^ tmp_R3_0) & (tmp_R2_0 ^ tmp_result_0))) < 0;
                ctx.R2 = tmp_result_0;
                // A count of exactly one finishes here.
                if (ctx.Z)
                {
                    uint tmp_R15_0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_0, (tmp_R15_0 & 1) != 0);
                    if ((tmp_R15_0 & 0xFFFFFFFEu) != tmp_R14)
                    {
                        switch (tmp_R15_0 & 0xFFFFFFFEu)
                        {
                            case 58714444u: goto bb_0x37fe94c;
                            case 58714476u: goto bb_0x37fe96c;
                            case 58714500u: goto bb_0x37fe984;
                            case 58714528u: goto bb_0x37fe9a0;
                            case 58714552u: goto bb_0x37fe9b8;
                            case 58714572u: goto bb_0x37fe9cc;
                            case 58714604u: goto bb_0x37fe9ec;
                            case 58714620u: goto bb_0x37fe9fc;
                            case 58714636u: goto bb_0x37fea0c;
                            case 58714648u: goto bb_0x37fea18;
                        }
                        if (((tmp_R15_0 & 0xFFFFFFFEu) - 58714382u) < 302u)
                        {
                            throw Recomp.JumpError(nameof(FUN_037FE90C), 58714440u, tmp_R15_0);
                        }
                        uint tmp_R14_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_R15_0);
                        Recomp.TailJump(ctx, tmp_R14_1, tmp_R14);
                    }
                    ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
                    return;
                }
            }
            else
            {
                // Cost of the skipped odd-destination step; the destination is already even.
                Scheduler.Cycles += 4;
            }
        bb_0x37fe94c:
            Scheduler.Cycles += 6;
            // With R1 now even, bit 0 of R0 ^ R1 is set only when the source is odd.
            ctx.R12 = ctx.R1 ^ ctx.R0;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R12 = (ctx.R12 & 0x00000001u);
            ctx.Z = tmp_R12 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe9a0;
            }
            Scheduler.Cycles += 12;
            // Odd source: the source is rounded down to its halfword, e.g. 0x1001 becomes 0x1000,
            // and its high byte (the real first source byte) is carried in R3.
            ctx.R0 = (ctx.R0 & 0xFFFFFFFEu);
            uint tmp_addr = ctx.R0 + 0x2u;
            uint tmp_base = ctx.R0;
            ctx.R0 = tmp_addr;
            ctx.R12 = Loads.Halfword(tmp_base);
            ctx.R3 = ctx.R12 >> 8;
            uint tmp_R2_1 = ctx.R2;
            uint tmp_R3_1 = 0x2u;
            // The count is reduced by 2 before the loop test; on a borrow it wraps, but
            // subtracting 2 never changes bit 0, so the trailing-byte test below still sees the
            // right parity.
            uint tmp_result_1 = (tmp_R2_1 - tmp_R3_1);
            ctx.C = (tmp_R2_1 >= tmp_R3_1);
            ctx.V = (int)(((tmp_R2_1 ^ tmp_R3_1) & (tmp_R2_1 ^ tmp_result_1))) < 0;
            ctx.R2 = tmp_result_1;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe984;
            }
        bb_0x37fe96c:
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 58714476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58714476u);
            uint tmp_addr_0 = ctx.R0 + 0x2u;
            uint tmp_base_0 = ctx.R0;
            ctx.R0 = tmp_addr_0;
            ctx.R12 = Loads.Halfword(tmp_base_0);
            // Each pass joins the carried byte (low) with the next source halfword (bits 8 to 23);
            // the ushort store writes the carried byte plus the halfword's low byte.
            ctx.R12 = ctx.R3 | (ctx.R12 << 8);
            uint tmp_addr_1 = ctx.R1 + 0x2u;
            Memory.Write16(ctx.R1, (ushort)(ctx.R12));
            ctx.R1 = tmp_addr_1;
            // The high byte of the halfword just read becomes the carry for the next pass.
            ctx.R3 = ctx.R12 >> 16;
            uint tmp_R2_2 = ctx.R2;
            uint tmp_R3_2 = 0x2u;
            uint tmp_result_2 = (tmp_R2_2 - tmp_R3_2);
            ctx.C = (tmp_R2_2 >= tmp_R3_2);
            ctx.V = (int)(((tmp_R2_2 ^ tmp_R3_2) & (tmp_R2_2 ^ tmp_result_2))) < 0;
            ctx.R2 = tmp_result_2;
            // Trace with a count of 5: 5-2=3 enters, write, 3-2=1 loops, write, 1-2 borrows and
            // exits after 4 bytes; bit 0 is still 1, so the trailing byte below writes the fifth.
            if (ctx.C)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe96c;
            }
        bb_0x37fe984:
            Scheduler.Cycles += 4;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R2_3 = (ctx.R2 & 0x00000001u);
            ctx.N = (int)tmp_R2_3 < 0;
            ctx.Z = tmp_R2_3 == 0u;
            // An even remaining count means nothing is left, and the method returns.
            if (ctx.Z)
            {
                uint tmp_R15_1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_1, (tmp_R15_1 & 1) != 0);
                if ((tmp_R15_1 & 0xFFFFFFFEu) != tmp_R14)
                {
                    switch (tmp_R15_1 & 0xFFFFFFFEu)
                    {
                        case 58714444u: goto bb_0x37fe94c;
                        case 58714476u: goto bb_0x37fe96c;
                        case 58714500u: goto bb_0x37fe984;
                        case 58714528u: goto bb_0x37fe9a0;
                        case 58714552u: goto bb_0x37fe9b8;
                        case 58714572u: goto bb_0x37fe9cc;
                        case 58714604u: goto bb_0x37fe9ec;
                        case 58714620u: goto bb_0x37fe9fc;
                        case 58714636u: goto bb_0x37fea0c;
                        case 58714648u: goto bb_0x37fea18;
                    }
                    if (((tmp_R15_1 & 0xFFFFFFFEu) - 58714382u) < 302u)
                    {
                        throw Recomp.JumpError(nameof(FUN_037FE90C), 58714504u, tmp_R15_1);
                    }
                    uint tmp_R14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_R15_1);
                    Recomp.TailJump(ctx, tmp_R14_2, tmp_R14);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += 12;
            ctx.R12 = Loads.Halfword(ctx.R1);
            // Keeps the destination's high byte and puts the carried source byte in the low byte,
            // so only one byte is changed.
            ctx.R12 = ctx.R12 & 0x0000FF00;
            ctx.R12 = ctx.R12 | ctx.R3;
            Memory.Write16(ctx.R1, (ushort)(ctx.R12));
            uint tmp_R15_2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_2, (tmp_R15_2 & 1) != 0);
            if ((tmp_R15_2 & 0xFFFFFFFEu) != tmp_R14)
            {
                switch (tmp_R15_2 & 0xFFFFFFFEu)
                {
                    case 58714444u: goto bb_0x37fe94c;
                    case 58714476u: goto bb_0x37fe96c;
                    case 58714500u: goto bb_0x37fe984;
                    case 58714528u: goto bb_0x37fe9a0;
                    case 58714552u: goto bb_0x37fe9b8;
                    case 58714572u: goto bb_0x37fe9cc;
                    case 58714604u: goto bb_0x37fe9ec;
                    case 58714620u: goto bb_0x37fe9fc;
                    case 58714636u: goto bb_0x37fea0c;
                    case 58714648u: goto bb_0x37fea18;
                }
                if (((tmp_R15_2 & 0xFFFFFFFEu) - 58714382u) < 302u)
                {
                    throw Recomp.JumpError(nameof(FUN_037FE90C), 58714524u, tmp_R15_2);
                }
                uint tmp_R14_3 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_R15_2);
                Recomp.TailJump(ctx, tmp_R14_3, tmp_R14);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
            return;
        bb_0x37fe9a0:
            Scheduler.Cycles += 4;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R12_0 = (ctx.R12 & 0x00000002u);
            ctx.Z = tmp_R12_0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe9cc;
            }
            Scheduler.Cycles += 4;
            // Misaligned by 2: only halfword copies can be used; R3 is the count rounded down to
            // even, and zero means only a single byte is left.
            uint tmp_R3_3 = ctx.R2 & 0xFFFFFFFEu;
            ctx.Z = tmp_R3_3 == 0u;
            ctx.R3 = tmp_R3_3;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fea18;
            }
            Scheduler.Cycles += 4;
            // R2 keeps the 0 or 1 leftover byte, and R12 marks the destination address where the
            // halfword loop stops.
            ctx.R2 = ctx.R2 - ctx.R3;
            ctx.R12 = ctx.R3 + ctx.R1;
        bb_0x37fe9b8:
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 58714552u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58714552u);
            uint tmp_addr_2 = ctx.R0 + 0x2u;
            uint tmp_base_1 = ctx.R0;
            ctx.R0 = tmp_addr_2;
            ctx.R3 = Loads.Halfword(tmp_base_1);
            uint tmp_addr_3 = ctx.R1 + 0x2u;
            Memory.Write16(ctx.R1, (ushort)(ctx.R3));
            ctx.R1 = tmp_addr_3;
            // The unsigned compare R1 >= R12 ends the loop, so exactly R3/2 halfwords are copied.
            uint tmp_R1_0 = ctx.R1;
            uint tmp_R12_1 = ctx.R12;
            uint tmp_result_3 = (tmp_R1_0 - tmp_R12_1);
            ctx.C = (tmp_R1_0 >= tmp_R12_1);
            ctx.V = (int)(((tmp_R1_0 ^ tmp_R12_1) & (tmp_R1_0 ^ tmp_result_3))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe9b8;
            }
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto bb_0x37fea18;
        bb_0x37fe9cc:
            Scheduler.Cycles += 4;
            // Same alignment modulo 4: with fewer than 2 bytes left, only a possible trailing byte
            // remains.
            uint tmp_R2_4 = ctx.R2;
            uint tmp_R3_4 = 0x2u;
            uint tmp_result_4 = (tmp_R2_4 - tmp_R3_4);
            ctx.C = (tmp_R2_4 >= tmp_R3_4);
            ctx.V = (int)(((tmp_R2_4 ^ tmp_R3_4) & (tmp_R2_4 ^ tmp_result_4))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fea18;
            }
            Scheduler.Cycles += 4;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R1_1 = (ctx.R1 & 0x00000002u);
            ctx.Z = tmp_R1_1 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 10;
                uint tmp_addr_4 = ctx.R0 + 0x2u;
                uint tmp_base_2 = ctx.R0;
                ctx.R0 = tmp_addr_4;
                ctx.R3 = Loads.Halfword(tmp_base_2);
                uint tmp_addr_5 = ctx.R1 + 0x2u;
                Memory.Write16(ctx.R1, (ushort)(ctx.R3));
                ctx.R1 = tmp_addr_5;
                uint tmp_R2_5 = ctx.R2;
                uint tmp_R3_5 = 0x2u;
                uint tmp_result_5 = (tmp_R2_5 - tmp_R3_5);
                ctx.N = (int)tmp_result_5 < 0;
                ctx.Z = tmp_result_5 == 0u;
                ctx.C = (tmp_R2_5 >= tmp_R3_5);
                ctx.V = (int)(((tmp_R2_5 ^ tmp_R3_5) & (tmp_R2_5 ^ tmp_result_5))) < 0;
                ctx.R2 = tmp_result_5;
                // If that halfword was all that remained, the method returns here.
                if (ctx.Z)
                {
                    uint tmp_R15_3 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_3, (tmp_R15_3 & 1) != 0);
                    if ((tmp_R15_3 & 0xFFFFFFFEu) != tmp_R14)
                    {
                        switch (tmp_R15_3 & 0xFFFFFFFEu)
                        {
                            case 58714444u: goto bb_0x37fe94c;
                            case 58714476u: goto bb_0x37fe96c;
                            case 58714500u: goto bb_0x37fe984;
                            case 58714528u: goto bb_0x37fe9a0;
                            case 58714552u: goto bb_0x37fe9b8;
                            case 58714572u: goto bb_0x37fe9cc;
                            case 58714604u: goto bb_0x37fe9ec;
                            case 58714620u: goto bb_0x37fe9fc;
                            case 58714636u: goto bb_0x37fea0c;
                            case 58714648u: goto bb_0x37fea18;
                        }
                        if (((tmp_R15_3 & 0xFFFFFFFEu) - 58714382u) < 302u)
                        {
                            throw Recomp.JumpError(nameof(FUN_037FE90C), 58714600u, tmp_R15_3);
                        }
                        uint tmp_R14_4 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_R15_3);
                        Recomp.TailJump(ctx, tmp_R14_4, tmp_R14);
                    }
                    ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
                    return;
                }
            }
        bb_0x37fe9ec:
            Scheduler.Cycles += 4;
            // R3 is the count rounded down to a multiple of 4; for example, a count of 11 gives R3
            // = 8 and leaves R2 = 3 for the halfword and byte steps.
            uint tmp_R3_6 = ctx.R2 & 0xFFFFFFFCu;
            ctx.Z = tmp_R3_6 == 0u;
            ctx.R3 = tmp_R3_6;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fea0c;
            }
            Scheduler.Cycles += 4;
            ctx.R2 = ctx.R2 - ctx.R3;
            ctx.R12 = ctx.R3 + ctx.R1;
        bb_0x37fe9fc:
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 58714620u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58714620u);
            // Both addresses are word-aligned here, and words are copied until R1 reaches the end
            // address in R12.
            uint tmp_addr_6 = ctx.R0 + 0x4u;
            uint tmp_base_3 = ctx.R0;
            ctx.R0 = tmp_addr_6;
            ctx.R3 = Loads.Word(tmp_base_3);
            uint tmp_addr_7 = ctx.R1 + 0x4u;
            Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = tmp_addr_7;
            uint tmp_R1_2 = ctx.R1;
            uint tmp_R12_2 = ctx.R12;
            uint tmp_result_6 = (tmp_R1_2 - tmp_R12_2);
            ctx.C = (tmp_R1_2 >= tmp_R12_2);
            ctx.V = (int)(((tmp_R1_2 ^ tmp_R12_2) & (tmp_R1_2 ^ tmp_result_6))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto bb_0x37fe9fc;
            }
        bb_0x37fea0c:
            Scheduler.Cycles += 6;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R2_6 = (ctx.R2 & 0x00000002u);
            ctx.Z = tmp_R2_6 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                uint tmp_addr_8 = ctx.R0 + 0x2u;
                uint tmp_base_4 = ctx.R0;
                ctx.R0 = tmp_addr_8;
                ctx.R3 = Loads.Halfword(tmp_base_4);
            }
            // This reuses the Z value from the bit test above; the load and store form one
            // conditional pair.
            if (!ctx.Z)
            {
                uint tmp_addr_9 = ctx.R1 + 0x2u;
                Memory.Write16(ctx.R1, (ushort)(ctx.R3));
                ctx.R1 = tmp_addr_9;
            }
        bb_0x37fea18:
            Scheduler.Cycles += 4;
            // S_TST: Updating all of CPSR causes timing issues
            uint tmp_R2_7 = (ctx.R2 & 0x00000001u);
            ctx.N = (int)tmp_R2_7 < 0;
            ctx.Z = tmp_R2_7 == 0u;
            if (ctx.Z)
            {
                uint tmp_R15_4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_4, (tmp_R15_4 & 1) != 0);
                if ((tmp_R15_4 & 0xFFFFFFFEu) != tmp_R14)
                {
                    switch (tmp_R15_4 & 0xFFFFFFFEu)
                    {
                        case 58714444u: goto bb_0x37fe94c;
                        case 58714476u: goto bb_0x37fe96c;
                        case 58714500u: goto bb_0x37fe984;
                        case 58714528u: goto bb_0x37fe9a0;
                        case 58714552u: goto bb_0x37fe9b8;
                        case 58714572u: goto bb_0x37fe9cc;
                        case 58714604u: goto bb_0x37fe9ec;
                        case 58714620u: goto bb_0x37fe9fc;
                        case 58714636u: goto bb_0x37fea0c;
                        case 58714648u: goto bb_0x37fea18;
                    }
                    if (((tmp_R15_4 & 0xFFFFFFFEu) - 58714382u) < 302u)
                    {
                        throw Recomp.JumpError(nameof(FUN_037FE90C), 58714652u, tmp_R15_4);
                    }
                    uint tmp_R14_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_R15_4);
                    Recomp.TailJump(ctx, tmp_R14_5, tmp_R14);
                }
                ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
                return;
            }
            Scheduler.Cycles += 18;
            // Merges the source's low byte into the destination halfword while keeping its high
            // byte; for example, a destination 0x1234 and source 0xABCD give 0x12CD. This clobbers
            // R0 and R2.
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R2 = ctx.R2 & 0x0000FF00;
            ctx.R0 = ctx.R0 & 0x000000FFu;
            ctx.R0 = ctx.R2 | ctx.R0;
            Memory.Write16(ctx.R1, (ushort)(ctx.R0));
            uint tmp_R15_5 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15_5, (tmp_R15_5 & 1) != 0);
            if ((tmp_R15_5 & 0xFFFFFFFEu) != tmp_R14)
            {
                switch (tmp_R15_5 & 0xFFFFFFFEu)
                {
                    case 58714444u: goto bb_0x37fe94c;
                    case 58714476u: goto bb_0x37fe96c;
                    case 58714500u: goto bb_0x37fe984;
                    case 58714528u: goto bb_0x37fe9a0;
                    case 58714552u: goto bb_0x37fe9b8;
                    case 58714572u: goto bb_0x37fe9cc;
                    case 58714604u: goto bb_0x37fe9ec;
                    case 58714620u: goto bb_0x37fe9fc;
                    case 58714636u: goto bb_0x37fea0c;
                    case 58714648u: goto bb_0x37fea18;
                }
                if (((tmp_R15_5 & 0xFFFFFFFEu) - 58714382u) < 302u)
                {
                    throw Recomp.JumpError(nameof(FUN_037FE90C), 58714680u, tmp_R15_5);
                }
                uint tmp_R14_6 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_R15_5);
                Recomp.TailJump(ctx, tmp_R14_6, tmp_R14);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
        }

        /// <summary>
        /// Exchanges R0 with the 32-bit word at the address in R1 and returns the old memory word
        /// in R0, acting as one SWP instruction.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_037FEA3C(RecompContext ctx)
        {
            Recomp.NoteEntry(58714684u);
            uint tmp_R14 = (ctx.R14 & 0xFFFFFFFEu);
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 58714684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58714684u);
            // Implements SWP instruction.
            uint tmp_base_0 = ctx.R1;
            // The old word is read before the new value is stored, so R0 receives the value that
            // memory held before the swap.
            uint tmp_R0_0 = Loads.Word(tmp_base_0);
            Memory.Write32(tmp_base_0, ctx.R0);
            ctx.R0 = tmp_R0_0;
            uint tmp_R15 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_R15, (tmp_R15 & 1) != 0);
            if ((tmp_R15 & 0xFFFFFFFEu) != tmp_R14)
            {
                // Throws for targets from entry+2 through entry+7, which lie inside this short
                // method, and sends any other differing target through an indirect jump.
                if (((tmp_R15 & 0xFFFFFFFEu) - 58714686u) < 6u)
                {
                    throw Recomp.JumpError(nameof(FUN_037FEA3C), 58714688u, tmp_R15);
                }
                uint tmp_R14_0 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_R15);
                Recomp.TailJump(ctx, tmp_R14_0, tmp_R14);
            }
            // Restores the CPSR T bit from R14 bit 0, as the copy method does at each of its
            // exits.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5)), 0xFF);
        }
    }
}
