/*
 * Looks up entry R0 in a table of word offsets reached through a pointer chain, and returns in R0
 * either that entry added to a base address or 0. The base is the word at R1+0x98, where R1 is
 * loaded from address 0x211fa4c. The table's own offset from that base sits at base+8, and a zero
 * there means there is no table. Each block adds its fetch, read and jump costs to
 * Scheduler.Cycles. Each exit that doesn't throw ends with the CPSR write that takes the Thumb bit
 * from R14, and a pending resume can start execution at any inner label.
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
        /// Reads R0 as the index and R14 as the return address. It overwrites R0 to R3 and the N,
        /// Z, C and V flags.
        /// </summary>
        public static void FUN_0202060C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202060C);
            // ret is the return address with bit 0 cleared, since that bit only selects the
            // instruction set. Each exit compares its jump target against ret to tell a plain
            // return from a branch elsewhere.
            var ret = ctx.R14 & 0xFFFFFFFE;
            // A pending resume means execution continues at one of the inner block addresses
            // rather than at the start. The first address accepted by TakePendingResume picks the
            // label to enter.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2020620)) goto _l_2020620;
                if (Recomp.TakePendingResume(0x2020622)) goto _l_2020622;
                if (Recomp.TakePendingResume(0x202062a)) goto _l_202062a;
                if (Recomp.TakePendingResume(0x2020632)) goto _l_2020632;
                if (Recomp.TakePendingResume(0x202063c)) goto _l_202063c;
                if (Recomp.TakePendingResume(0x202064e)) goto _l_202064e;
            }
            // Charges the first block's fetch. Scheduled events are serviced once here, only when
            // the cycle count has reached Scheduler.NextEvent.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020600, 8, true);
            Recomp.NoteBlock(ctx, 0x202060C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x202060C);
            // Charges a word read at 0x2020654 before the pointer chain below is loaded.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x2020654);
            ctx.R1 = 0x211fa4c;
            // R1 keeps this loaded pointer until the last block, which adds 0x98 to it again to
            // reread the base.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x98;
            // R3 is the base word at R1+0x98, and R2 is the offset stored 8 bytes into the base.
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R3 + 0x8);
            var cmp = ctx.R2;
            // A zero offset means no table, so R3 is forced to 0 and the next test returns 0.
            // Otherwise control goes to 0x2020620, which turns the offset into an address.
            ctx.Z = cmp == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2020620, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020600, 2, true);
                ctx.R3 = 0x0;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2020622, true);
                goto _l_2020622;
            }

        _l_2020620:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 1, true);
            // Table address = base + offset. For example, base 0x2100000 with offset 0x20 gives
            // 0x2100020.
            ctx.R3 = ctx.R3 + ctx.R2;

        _l_2020622:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true);
            var tableLhs = ctx.R3;
            var tableRhs = 0x0;
            var tableDiff = tableLhs - tableRhs;
            // Comparing with 0 always leaves C set and V clear, so only Z decides: a zero table
            // address returns 0.
            ctx.Z = (tableDiff) == 0x0;
            ctx.C = (tableLhs >= tableRhs);
            ctx.V = (((tableLhs ^ tableRhs) & (tableLhs ^ tableDiff)) >> 31) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202062a, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true);
                var result = 0x0u;
                ctx.N = (result >> 31) != 0;
                ctx.Z = result == 0x0;
                ctx.R0 = result;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                // If R14 still equals ret, this is a plain return. Otherwise the target is mapped
                // to an inner label, rejected by JumpError if it lands elsewhere inside this
                // method, or handed to IndirectJump and TailJump.
                if ((target & 0xFFFFFFFE) != ret)
                {
                    switch (target & 0xFFFFFFFE)
                    {
                        case 0x2020620:
                            goto _l_2020620;
                        case 0x2020622:
                            goto _l_2020622;
                        case 0x202062a:
                            goto _l_202062a;
                        case 0x2020632:
                            goto _l_2020632;
                        case 0x202064e:
                            goto _l_202064e;
                        case 0x202063c:
                            goto _l_202063c;
                    }
                    // Unsigned subtraction turns this into one range test. Addresses 0x202060e
                    // through 0x2020657 match no label yet lie inside this method, so they throw.
                    // Lower addresses wrap to large values and pass on to IndirectJump.
                    if (((target & 0xFFFFFFFE) - 0x202060e) < 0x4A) throw Recomp.JumpError("FUN_0202060C", 0x2020628, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                // Copies bit 0 of R14 into CPSR bit 5, so an odd return address resumes in Thumb
                // state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_202062a:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true);
            var indexLhs = ctx.R0;
            var indexRhs = 0x0;
            var indexDiff = indexLhs - indexRhs;
            ctx.N = (indexDiff >> 31) != 0;
            ctx.C = (indexLhs >= indexRhs);
            ctx.V = (((indexLhs ^ indexRhs) & (indexLhs ^ indexDiff)) >> 31) != 0;
            // N equals V exactly when R0, read as signed, is at least 0. A negative index such as
            // 0xFFFFFFFF returns 0.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x2020632, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true);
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
                        case 0x2020620:
                            goto _l_2020620;
                        case 0x2020622:
                            goto _l_2020622;
                        case 0x202062a:
                            goto _l_202062a;
                        case 0x2020632:
                            goto _l_2020632;
                        case 0x202064e:
                            goto _l_202064e;
                        case 0x202063c:
                            goto _l_202063c;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202060e) < 0x4A) throw Recomp.JumpError("FUN_0202060C", 0x2020630, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_2020632:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 3, true);
            // The table's first word is its entry count, which bounds the index.
            ctx.R2 = Loads.Word(ctx.R3);
            var boundLhs = ctx.R0;
            var boundRhs = ctx.R2;
            var boundDiff = boundLhs - boundRhs;
            ctx.C = (boundLhs >= boundRhs);
            ctx.V = (((boundLhs ^ boundRhs) & (boundLhs ^ boundDiff)) >> 31) != 0;
            // Unsigned bound check: C clear means R0 < count. With count 3, indexes 0 to 2 go on
            // and index 3 returns 0.
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202063c, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true);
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
                        case 0x2020620:
                            goto _l_2020620;
                        case 0x2020622:
                            goto _l_2020622;
                        case 0x202062a:
                            goto _l_202062a;
                        case 0x2020632:
                            goto _l_2020632;
                        case 0x202064e:
                            goto _l_202064e;
                        case 0x202063c:
                            goto _l_202063c;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202060e) < 0x4A) throw Recomp.JumpError("FUN_0202060C", 0x202063a, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_202063c:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020620, 2, true) + (long)CPUTiming.FetchCycles(0x2020640, 5, true);
            // Entry address = table + 4 + index*4, which skips the count word. Index 2 reads
            // table+12.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 0x4);
            ctx.R1 = ctx.R1 + 0x98;
            // Reloads R0 with the base, the same word read at entry, because the entry is an
            // offset from that base rather than from the table.
            ctx.R0 = Loads.Word(ctx.R1);
            var entryLhs = ctx.R2;
            var entryRhs = 0x0;
            var entryDiff = entryLhs - entryRhs;
            ctx.Z = (entryDiff) == 0x0;
            ctx.C = (entryLhs >= entryRhs);
            ctx.V = (((entryLhs ^ entryRhs) & (entryLhs ^ entryDiff)) >> 31) != 0;
            // A zero entry counts as absent and returns 0 instead of the bare base address.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x202064e, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020640, 2, true);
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
                        case 0x2020620:
                            goto _l_2020620;
                        case 0x2020622:
                            goto _l_2020622;
                        case 0x202062a:
                            goto _l_202062a;
                        case 0x2020632:
                            goto _l_2020632;
                        case 0x202064e:
                            goto _l_202064e;
                        case 0x202063c:
                            goto _l_202063c;
                    }
                    if (((target & 0xFFFFFFFE) - 0x202060e) < 0x4A) throw Recomp.JumpError("FUN_0202060C", 0x202064c, target);
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, ret);
                }
                ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
                return;
            }

        _l_202064e:
            while (true)
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x2020640, 2, true);
                var augend = ctx.R0;
                var addend = ctx.R2;
                // Result = base + entry. For example, base 0x2100000 and entry 0x40 give
                // 0x2100040. The flags follow an adding compare: C is the carry out and V the
                // signed overflow.
                var sum = augend + addend;
                ctx.N = (sum >> 31) != 0;
                ctx.Z = (sum) == 0x0;
                ctx.C = ((uint)sum < (uint)augend);
                ctx.V = (((augend ^ sum) & (addend ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
                var target = ctx.R14;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1) != 0);
                // The loop body runs once. It breaks on a plain return or after a tail jump, and
                // otherwise leaves by goto to an inner label.
                if ((target & 0xFFFFFFFE) == ret)
                {
                    break;
                }
                switch (target & 0xFFFFFFFE)
                {
                    case 0x2020620:
                        goto _l_2020620;
                    case 0x2020622:
                        goto _l_2020622;
                    case 0x202062a:
                        goto _l_202062a;
                    case 0x2020632:
                        goto _l_2020632;
                    case 0x202064e:
                        goto _l_202064e;
                    case 0x202063c:
                        goto _l_202063c;
                }
                if (((target & 0xFFFFFFFE) - 0x202060e) < 0x4A) throw Recomp.JumpError("FUN_0202060C", 0x2020650, target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, ret);
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & (~0x20u) | ((ctx.R14 & 0x1) << 5), 255);
        }
    }
}
