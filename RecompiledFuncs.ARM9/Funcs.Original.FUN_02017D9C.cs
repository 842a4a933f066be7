using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Compares two IEEE-754 doubles, the first with its high word in R1 and low word in
            /// R0, the second in R3 and R2. R0 is set to 1 when the first is greater than or equal
            /// to the second, and to 0 otherwise. The entry block spots an all-ones exponent in
            /// either operand and sends it through NaN checks. Any NaN reaches the block that
            /// returns 0 with the CPSR carry bit cleared. Control moves between block addresses
            /// held in block, which a pending resume can preselect, and every exit goes through
            /// ReturnTo.
            /// </summary>
            public static void FUN_02017D9C(RecompContext ctx)
            {
            Recomp.NoteEntry(0x02017d9c);

            uint returnAddress = ctx.R14 & 0xfffffffe;

            // Completes a return through target. A result of 0 means the function is done, with
            // the Thumb bit set from R14; a nonzero result is one of the five block addresses to
            // continue at. Other targets in 0x02017d9e..0x02017e33 raise a jump error. Targets
            // outside that range are dispatched indirectly, and then the original return is
            // completed.
            uint ReturnTo(uint target, uint errorAddress)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint targetAddress = target & 0xfffffffe;
                if (targetAddress != returnAddress) {
                    switch (targetAddress) {
                    case 0x02017db0:
                    case 0x02017dcc:
                    case 0x02017de0:
                    case 0x02017e10:
                    case 0x02017e24:
                        return targetAddress;
                    }
                    if (targetAddress - 0x02017d9e < 150) {
                        throw Recomp.JumpError("FUN_02017D9C", errorAddress, target);
                    }
                    uint link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5 & 0x00000020u), 0xff);
                return 0;
            }

            // Starts at the entry block unless a pending resume matches one of the five block
            // addresses, in which case the first match wins.
            uint block = 0x02017d9c;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02017db0)) block = 0x02017db0;
                else if (Recomp.TakePendingResume(0x02017dcc)) block = 0x02017dcc;
                else if (Recomp.TakePendingResume(0x02017de0)) block = 0x02017de0;
                else if (Recomp.TakePendingResume(0x02017e10)) block = 0x02017e10;
                else if (Recomp.TakePendingResume(0x02017e24)) block = 0x02017e24;
            }

            uint left;
            uint right;
            uint result;
            uint next;
            while (true) {
            switch (block) {
            case 0x02017db0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017da0, 2, false);
            Recomp.NoteBlock(ctx, 0x02017db0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02017db0);
                }
            // Reached with neither operand NaN. If either sign bit is set, the signed case at
            // 0x02017de0 takes over; otherwise both operands are non-negative, and their bit
            // patterns order like their values.
            result = ctx.R3 | ctx.R1;
            ctx.N = (int)(result) < 0;
            ctx.R12 = result;
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017de0, false);
                block = 0x02017de0;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017da0, 2, false) + CPUTiming.FetchCycles(0x02017dc0, 3, false);
            left = ctx.R1;
            right = ctx.R3;
            // Compares the high words unsigned and falls back to the low words when they are
            // equal, so C is set exactly when R1:R0 >= R3:R2 as 64-bit values. For example, 1.0
            // (0x3FF00000) against 2.0 (0x40000000) borrows, giving R0 = 0.
            result = left - right;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            if (ctx.Z) {
                left = ctx.R0;
                right = ctx.R2;
                result = left - right;
                ctx.N = (int)(result) < 0;
                ctx.Z = (result) == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.C) {
                ctx.R0 = 1;
            }
            if (!ctx.C) {
                ctx.R0 = 0;
            }
            next = ReturnTo(ctx.R14, 0x02017dc8);
            if (next == 0) {
                return;
            }
            block = next;
            continue;

            case 0x02017dcc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017dc0, 5, false);
            Recomp.NoteBlock(ctx, 0x02017dcc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02017dcc);
                }
            ctx.R0 = 0;
            ctx.R12 = ctx.CPSR;
            // Clears CPSR bit 29, the ARM carry flag, so a NaN comparison leaves C clear as well
            // as R0 = 0.
            ctx.R12 = ctx.R12 & 0xdfffffff;
            ctx.WriteCPSR(ctx.R12, 8);
            next = ReturnTo(ctx.R14, 0x02017ddc);
            if (next == 0) {
                return;
            }
            block = next;
            continue;

            case 0x02017de0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017de0, 7, false);
            // ORs every bit of both operands except the two sign bits. A zero result means both
            // operands are ±0, which compare equal, so R0 = 1.
            ctx.R12 = ctx.R0 | ctx.R12 << 1;
            result = ctx.R12 | ctx.R2;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.R12 = result;
            if (ctx.Z) {
                ctx.R0 = 1;
            }
            ctx.R12 = ctx.CPSR;
            // Sets the CPSR carry bit before either the early return or the compare below.
            ctx.R12 = ctx.R12 | 0x20000000;
            ctx.WriteCPSR(ctx.R12, 8);
            if (ctx.Z) {
                next = ReturnTo(ctx.R14, 0x02017df8);
                if (next == 0) {
                    return;
                }
                block = next;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017de0, 1, false) + CPUTiming.FetchCycles(0x02017e00, 4, false);
            // At least one operand is negative, so the operands are swapped. With sign-magnitude
            // patterns, comparing R3:R2 >= R1:R0 unsigned gives the signed first >= second. For
            // example, -1.0 (0xBFF00000) against 1.0 (0x3FF00000) gives 0, and -2.0 (0xC0000000)
            // against -1.0 also gives 0.
            left = ctx.R3;
            right = ctx.R1;
            result = left - right;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            if (ctx.Z) {
                left = ctx.R2;
                right = ctx.R0;
                result = left - right;
                ctx.N = (int)(result) < 0;
                ctx.Z = (result) == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (ctx.C) {
                ctx.R0 = 1;
            }
            if (!ctx.C) {
                ctx.R0 = 0;
            }
            next = ReturnTo(ctx.R14, 0x02017e0c);
            if (next == 0) {
                return;
            }
            block = next;
            continue;

            case 0x02017e10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e00, 1, false);
            // Z comes from adding 0x200000 to R1 << 1. Z clear means the exponent is all ones with
            // nonzero high mantissa bits, which is a NaN.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017dcc, false);
                block = 0x02017dcc;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e00, 2, false);
            left = ctx.R0;
            // With a zero high mantissa, a nonzero low word R0 still makes a NaN. A zero low word
            // is infinity, which goes on to the check of the second operand.
            result = left - 0;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = left >= 0;
            ctx.V = (int)((left ^ 0) & (left ^ result)) < 0;
            if (ctx.C && !(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017dcc, false);
                block = 0x02017dcc;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e00, 1, false) + CPUTiming.FetchCycles(0x02017e20, 1, false);
            // R12 still holds 0x200000 from the entry block, so a carry here flags an all-ones
            // exponent in R3.
            left = ctx.R12;
            right = ctx.R3 << 1;
            result = left + right;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = result < left;
            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
            if (!(ctx.C)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017db0, false);
                block = 0x02017db0;
                continue;
            }
            block = 0x02017e24;
            continue;

            case 0x02017e24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e20, 1, false);
            // Runs the same NaN test for the second operand, using Z from the preceding add and
            // the low word R2. An infinity goes on to the ordinary compare at 0x02017db0.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017dcc, false);
                block = 0x02017dcc;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e20, 2, false);
            left = ctx.R2;
            result = left - 0;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = left >= 0;
            ctx.V = (int)((left ^ 0) & (left ^ result)) < 0;
            if (ctx.C && !(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017dcc, false);
                block = 0x02017dcc;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017e20, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017db0, false);
            block = 0x02017db0;
            continue;

            case 0x02017d9c:
            default:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017d80, 1, false) + CPUTiming.FetchCycles(0x02017da0, 2, false);
            Recomp.NoteBlock(ctx, 0x02017d9c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02017d9c);
                }
            // Adding 0x200000 to the high word shifted left by one carries only when its 11
            // exponent bits are all ones (R1 << 1 >= 0xFFE00000), which means infinity or NaN. For
            // 1.0 the sum is 0x80000000, with no carry.
            ctx.R12 = 0x200000;
            left = ctx.R12;
            right = ctx.R1 << 1;
            result = left + right;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = result < left;
            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017e10, false);
                block = 0x02017e10;
                continue;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02017da0, 2, false);
            left = ctx.R12;
            right = ctx.R3 << 1;
            result = left + right;
            ctx.N = (int)(result) < 0;
            ctx.Z = (result) == 0;
            ctx.C = result < left;
            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017e24, false);
                block = 0x02017e24;
                continue;
            }
            // Neither exponent is all ones, so control goes straight to the ordinary compare.
            block = 0x02017db0;
            continue;
            }
            }
            }
        }
    }
}
