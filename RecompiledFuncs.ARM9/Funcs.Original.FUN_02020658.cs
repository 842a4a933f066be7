/*
 * Returns in R0 the address of entry R0 in a word-offset table, or 0 when the table, the index or
 * the entry is missing. The base comes from R1+0x98, where R1 is loaded from address 0x211fa4c.
 * Unlike FUN_0202060C, this method reads the table's offset from base+0xC. Control moves forward
 * through the blocks from 0x202066c to 0x202069a, and each failed check returns 0 through the
 * shared R14 return sequence. Cycle costs go to Scheduler.Cycles per block, and pending resumes
 * can enter at any inner label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the index in R0 and returns through R14. R1, R2, R3 and the flags are scratch, and
        /// R1 ends as the pointer plus 0x98.
        /// </summary>
        public static void FUN_02020658(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2020658);
            // Bit 0 is masked off so the return test matches regardless of which instruction set
            // the caller uses.
            var ret = ctx.R14 & 0xFFFFFFFE;
            // Each TakePendingResume check names one inner block, and the first one accepted
            // decides where execution restarts.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202066c)) goto _l_202066c;
                if (Recomp.TakePendingResume(0x202066e)) goto _l_202066e;
                if (Recomp.TakePendingResume(0x2020676)) goto _l_2020676;
                if (Recomp.TakePendingResume(0x202067e)) goto _l_202067e;
                if (Recomp.TakePendingResume(0x2020688)) goto _l_2020688;
                if (Recomp.TakePendingResume(0x202069a)) goto _l_202069a;
            }
            // Charges fetches for the entry block, which spans two fetch groups at 0x2020640 and
            // 0x2020660, before events are checked.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020640, 4, true) + (long)CPUTiming.FetchCycles(0x2020660, 4, true);
            Recomp.NoteBlock(ctx, 0x2020658);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2020658);
            // Charges a word read at 0x20206a0, made before the fixed pointer at 0x211fa4c is
            // used.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x20206a0);
            ctx.R1 = 0x211fa4c;
            // R1 keeps this loaded pointer, and the last block adds 0x98 to it again to reread the
            // base.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x98;
            ctx.R3 = Loads.Word(ctx.R2);
            // The table offset is the word 0xC bytes into the base, not 8 as in FUN_0202060C.
            ctx.R2 = Loads.Word(ctx.R3 + 0xC);
            var cmp = ctx.R2;
            ctx.Z = cmp == 0x0;
            // A zero offset clears R3 and jumps past the addition, so the table-address test that
            // follows returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202066c, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 2, true);
                ctx.R3 = 0x0;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202066e, true);
                goto _l_202066e;
            }

        _l_202066c:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 1, true);
            // Turns the stored offset into an address. For example, base 0x2100000 plus offset
            // 0x30 gives table 0x2100030.
            ctx.R3 = ctx.R3 + ctx.R2;

        _l_202066e:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 2, true);
            var tableLhs = ctx.R3;
            var tableRhs = 0x0;
            var tableDiff = tableLhs - tableRhs;
            // Against 0, C is always set and V always clear, so Z alone makes a zero table address
            // return 0.
            ctx.Z = (tableDiff) == 0x0;
            ctx.C = (tableLhs) >= tableRhs;
            ctx.V = (((tableLhs ^ tableRhs) & (tableLhs ^ tableDiff)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2020676, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 2, true);
                var result = 0x0u;
                ctx.N = (result >> 31) != 0;
                ctx.Z = result == 0x0;
                ctx.R0 = result;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                // A target other than ret is taken as a branch. Known inner labels are followed by
                // goto, and anything else goes to the range check below.
                if ((target & 0xFFFFFFFE) != ret)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x202066c:
                            goto _l_202066c;
                        case 0x202066e:
                            goto _l_202066e;
                        case 0x2020676:
                            goto _l_2020676;
                        case 0x202067e:
                            goto _l_202067e;
                        case 0x2020688:
                            goto _l_2020688;
                        case 0x202069a:
                            goto _l_202069a;
                    }
                    // The unsigned difference covers addresses 0x202065A through 0x20206A3 in one
                    // test. A target there that is not an inner label throws, while targets
                    // outside it are passed to IndirectJump and TailJump.
                    if (((target & 0xFFFFFFFE) - 0x202065A) < 0x4A) throw Recomp.JumpError("FUN_02020658", 0x2020674, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                // Sets CPSR bit 5 from R14 bit 0, so the state after the return matches the return
                // address's low bit.
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_2020676:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 2, true);
            var indexLhs = ctx.R0;
            var indexRhs = 0x0;
            var indexDiff = indexLhs - indexRhs;
            ctx.N = (indexDiff >> 31) != 0;
            ctx.C = (indexLhs) >= indexRhs;
            ctx.V = (((indexLhs ^ indexRhs) & (indexLhs ^ indexDiff)) >> 31) != 0;
            // Signed test that the index is not negative. For example, R0 = 0x80000000 sets N with
            // V clear and returns 0.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202067e, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 2, true);
                var result = 0x0u;
                ctx.N = (result >> 31) != 0;
                ctx.Z = result == 0x0;
                ctx.R0 = result;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                if ((target & 0xFFFFFFFE) != ret)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x202066c:
                            goto _l_202066c;
                        case 0x202066e:
                            goto _l_202066e;
                        case 0x2020676:
                            goto _l_2020676;
                        case 0x202067e:
                            goto _l_202067e;
                        case 0x2020688:
                            goto _l_2020688;
                        case 0x202069a:
                            goto _l_202069a;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202065A) < 0x4A) throw Recomp.JumpError("FUN_02020658", 0x202067C, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_202067e:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020660, 1, true) + (long)CPUTiming.FetchCycles(0x2020680, 2, true);
            // Loads the entry count from the table's first word.
            ctx.R2 = Loads.Word(ctx.R3);
            var boundLhs = ctx.R0;
            var boundRhs = ctx.R2;
            var boundDiff = boundLhs - boundRhs;
            ctx.C = (boundLhs) >= boundRhs;
            ctx.V = (((boundLhs ^ boundRhs) & (boundLhs ^ boundDiff)) >> 31) != 0;
            // C set means R0 >= count as unsigned, so the index is out of range and 0 is returned.
            // Index 4 with count 4 returns 0.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2020688, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020680, 2, true);
                var result = 0x0u;
                ctx.N = (result >> 31) != 0;
                ctx.Z = result == 0x0;
                ctx.R0 = result;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                if ((target & 0xFFFFFFFE) != ret)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x202066c:
                            goto _l_202066c;
                        case 0x202066e:
                            goto _l_202066e;
                        case 0x2020676:
                            goto _l_2020676;
                        case 0x202067e:
                            goto _l_202067e;
                        case 0x2020688:
                            goto _l_2020688;
                        case 0x202069a:
                            goto _l_202069a;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202065A) < 0x4A) throw Recomp.JumpError("FUN_02020658", 0x2020686, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_2020688:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020680, 7, true);
            // The index is scaled by 4 and added to the table, and the +4 then skips the count
            // word. Index 1 reads table+8.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 0x4);
            ctx.R1 = ctx.R1 + 0x98;
            // R0 is reloaded from R1+0x98 because entries are offsets from the base, not from the
            // table.
            ctx.R0 = Loads.Word(ctx.R1);
            var entryLhs = ctx.R2;
            var entryRhs = 0x0;
            var entryDiff = entryLhs - entryRhs;
            ctx.Z = (entryDiff) == 0x0;
            ctx.C = (entryLhs) >= entryRhs;
            ctx.V = (((entryLhs ^ entryRhs) & (entryLhs ^ entryDiff)) >> 31) != 0;
            // Only a nonzero entry reaches the addition. A zero entry returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202069A, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020680, 2, true);
                var result = 0x0u;
                ctx.N = (result >> 31) != 0;
                ctx.Z = result == 0x0;
                ctx.R0 = result;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                if ((target & 0xFFFFFFFE) != ret)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x202066c:
                            goto _l_202066c;
                        case 0x202066e:
                            goto _l_202066e;
                        case 0x2020676:
                            goto _l_2020676;
                        case 0x202067e:
                            goto _l_202067e;
                        case 0x2020688:
                            goto _l_2020688;
                        case 0x202069a:
                            goto _l_202069a;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202065A) < 0x4A) throw Recomp.JumpError("FUN_02020658", 0x2020698, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_202069a:
            while (true)
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020680, 2, true);
                var augend = ctx.R0;
                var addend = ctx.R2;
                // Result = base + entry, for example 0x2100000 + 0x80 = 0x2100080. C and V are set
                // as for an unsigned and a signed add.
                var sum = augend + addend;
                ctx.N = (sum >> 31) != 0;
                ctx.Z = (sum) == 0x0;
                ctx.C = ((uint)sum < (uint)augend);
                ctx.V = (((augend ^ sum) & (addend ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                // The while loop only gives break a target. Every pass ends in a return, a goto to
                // an inner label, a throw, or a tail jump.
                if ((target & 0xFFFFFFFE) == ret)
                {
                    break;
                }
                switch (target & 0xFFFFFFFE)
                {
                    case 0x202066c:
                        goto _l_202066c;
                    case 0x202066e:
                        goto _l_202066e;
                    case 0x2020676:
                        goto _l_2020676;
                    case 0x202067e:
                        goto _l_202067e;
                    case 0x2020688:
                        goto _l_2020688;
                    case 0x202069a:
                        goto _l_202069a;
                }
                if (((target & 0xFFFFFFFE) - 0x202065A) < 0x4A) throw Recomp.JumpError("FUN_02020658", 0x202069C, target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, ret);
                break;
            }
            // Reached after a plain return or a tail jump, and restores the Thumb bit from R14 as
            // the other exits do.
            ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
        }
    }
}
