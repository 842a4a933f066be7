/*
 * Three routines run ARM code on a RecompContext as helpers for IEEE-754 single-precision bit
 * patterns. FUN_020181DC tests the floats in R0 and R1 for equality, FUN_02018244 widens the float
 * in R0 to a double in R1:R0, and FUN_020182C8 converts the signed integer in R0 to a float. Each
 * adds the cycle cost of the instructions it stands for to Scheduler.Cycles and lets
 * Recomp.HandleEvents run once that total reaches Scheduler.NextEvent. Inner branch targets are C#
 * labels, and a pending resume can re-enter the first two routines at one of them. Every exit
 * branches to R14: a match with the LR seen at entry is a normal return, an address of an own
 * label is followed with goto, another address inside the routine's range throws, and anything
 * else leaves through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets R0 to 1 when the float bit patterns in R0 and R1 compare equal and to 0 otherwise,
        /// and mirrors the answer in the CPSR Z flag. A NaN on either side gives 0, even against
        /// itself, and +0 equals -0. For example, 0x00000000 against 0x80000000 gives 1, while
        /// 0x7FC00000 against itself gives 0.
        /// </summary>
        public static void FUN_020181DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20181DC);
            // EABI: preserve the function-entry LR for return comparisons.
            uint entryLr = ctx.R14 & ~(uint)1;
            // TakePendingResume is asked for each inner address in turn, and the first match skips
            // the prologue and jumps straight to that label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2018210))
                    goto l_00_2018210;
                if (Recomp.TakePendingResume(0x2018230))
                    goto l_00_2018230;
            }
            // push        {r3,lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20181c0, 1, false) + CPUTiming.FetchCycles(0x20181e0, 0x2, false);
            Recomp.NoteBlock(ctx, 0x20181dc);
            // Events are serviced at block starts once the cycle total has reached the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20181dc);
            // mov         r3,#0xff000000
            ctx.R3 = 0xff000000u;
            // cmp         r3,r0,lsl #0x1
            {
                // This block is ARM CMP: C means no borrow (lhs >= rhs as unsigned), and V is the
                // signed overflow of lhs - rhs.
                uint lhs = ctx.R3;
                uint rhs = ctx.R0 << 1;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
                // R0 << 1 drops the sign bit. Any value above 0xFF000000 has an all-ones exponent
                // and a nonzero fraction, which is a NaN, so carry clears and the result is 0.
                // Infinity, 0x7F800000, shifts to exactly 0xFF000000 and passes.
                if (!ctx.C)
                {
                    // A taken branch is charged through JumpCycles for its target rather than as
                    // fetches of the skipped instructions.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2018230, false);
                    goto l_00_2018230;
                }
            }
            // cmp         r3,r1,lsl #0x1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20181e0, 0x2, false);
            {
                uint lhs = ctx.R3;
                uint rhs = ctx.R1 << 1;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
                // The same NaN test is applied to R1, so both checks run before any equality test.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2018230, false);
                    goto l_00_2018230;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20181e0, 0x4, false);
            // R0 | R1 shifted left by one is zero only when both inputs are +0 or -0. These
            // compare equal whatever their signs.
            ctx.R3 = ctx.R0 | ctx.R1;
            {
                uint shifted = ctx.R3 << 1;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = ((ctx.R3 & 0x80000000) != 0);
                ctx.R3 = shifted;
            }
            // In the both-zero case the answer is 1. Any other input falls through to the bitwise
            // compare at 2018210.
            if (ctx.Z)
            {
                ctx.R0 = 1;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2018210, false);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2018200, 0x4, false);
                // Z (bit 30) is set in the CPSR value written back under field mask 0x8, so a
                // caller can test the result by flag as well as in R0.
                ctx.R12 = ctx.CPSR;
                ctx.R12 = ctx.R12 | 0x40000000;
                ctx.WriteCPSR(ctx.R12, 0x8);
                {
                    uint target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                    // A return address other than the entry LR is treated as a jump. Own labels
                    // are followed with goto, other targets inside this routine's range throw, and
                    // the rest leave through IndirectJump and then TailJump.
                    if ((target & ~(uint)1) != entryLr)
                    {
                        switch (target & ~(uint)1)
                        {
                            case 0x2018210:
                                goto l_00_2018210;
                            case 0x2018230:
                                goto l_00_2018230;
                        }
                        // Unsigned wrap makes this a range test: targets below 0x20181DE become
                        // huge, so only 0x20181DE..0x2018243 raise the error.
                        if ((target & ~(uint)1) - 0x20181de <= 0x65)
                            throw Recomp.JumpError("FUN_020181DC", 0x201820c, target);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, savedLr, entryLr);
                    }
                    // On a normal return, LR bit 0 is copied into the CPSR T bit (0x20), which
                    // picks ARM or Thumb state for the caller.
                    ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                    return;
                }
            }
        // This point is reached only for inputs that are neither NaN nor both zero, so equality is
        // plain bit equality. For example, 1.0f (0x3F800000) against 2.0f (0x40000000) gives 0.
        l_00_2018210:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2018200, 0x4, false) + CPUTiming.FetchCycles(0x2018220, 0x4, false);
            // cmp         r0,r1
            {
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
            }
            // moveq       r0,#0x1
            if (ctx.Z)
            {
                ctx.R0 = 1;
            }
            // movne       r0,#0x0
            if (!ctx.Z)
            {
                ctx.R0 = 0;
            }
            ctx.R12 = ctx.CPSR;
            // Z in the CPSR is set or cleared to agree with the value just placed in R0.
            ctx.R12 = ctx.Z ? (ctx.R12 | 0x40000000) : ctx.R12;
            ctx.R12 = !ctx.Z ? (ctx.R12 & ~(uint)0x40000000) : ctx.R12;
            ctx.WriteCPSR(ctx.R12, 0x8);
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    switch (target & ~(uint)1)
                    {
                        case 0x2018210:
                            goto l_00_2018210;
                        case 0x2018230:
                            goto l_00_2018230;
                    }
                    if ((target & ~(uint)1) - 0x20181de <= 0x65)
                        throw Recomp.JumpError("FUN_020181DC", 0x201822c, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
        // On the NaN exit, R0 is 0 and Z is cleared. The do/while(false) lets a return to the
        // entry LR break out to the shared epilogue below.
        l_00_2018230:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2018220, 0x4, false) + CPUTiming.FetchCycles(0x2018240, 0x1, false);
                ctx.R0 = 0;
                ctx.R12 = ctx.CPSR;
                ctx.R12 = ctx.R12 & ~(uint)0x40000000;
                ctx.WriteCPSR(ctx.R12, 0x8);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) == entryLr)
                    break;
                switch (target & ~(uint)1)
                {
                    case 0x2018210:
                        goto l_00_2018210;
                    case 0x2018230:
                        goto l_00_2018230;
                }
                if ((target & ~(uint)1) - 0x20181de <= 0x65)
                    throw Recomp.JumpError("FUN_020181DC", 0x2018240, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, entryLr);
            }
            while (false);
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
            return;
        }

        /// <summary>
        /// Widens the float bits in R0 into a double, with the high word in R1 and the low word in
        /// R0. Normal numbers get a rebiased exponent, zeros keep their sign, and subnormals are
        /// normalized first. Infinities keep their sign, and every NaN becomes 0x7FFFFFFF:FFFFFFFF.
        /// </summary>
        public static void FUN_02018244(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2018244);
            // EABI: preserve the function-entry LR for return comparisons.
            uint entryLr = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2018260))
                    goto l_00_2018260;
                if (Recomp.TakePendingResume(0x2018274))
                    goto l_00_2018274;
                if (Recomp.TakePendingResume(0x2018288))
                    goto l_00_2018288;
                if (Recomp.TakePendingResume(0x20182a0))
                    goto l_00_20182a0;
                if (Recomp.TakePendingResume(0x20182b8))
                    goto l_00_20182b8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2018240, 0x5, false);
            Recomp.NoteBlock(ctx, 0x2018244);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2018244);
            // R2 keeps only the sign and R12 gets the biased exponent once it is masked. R3 holds
            // the 23 fraction bits moved to the top (bits 31..9).
            ctx.R2 = ctx.R0 & 0x80000000;
            ctx.R12 = ctx.R0 >> 23;
            ctx.R3 = ctx.R0 << 9;
            {
                uint exponent = ctx.R12 & 0xff;
                ctx.Z = exponent == 0;
                ctx.R12 = exponent;
                // Exponent 0 means zero or a subnormal, handled at 2018274; exponent 255 means
                // infinity or NaN, handled at 20182A0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2018274, false);
                    goto l_00_2018274;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2018240, 0x2, false);
                uint lhs = ctx.R12;
                uint rhs = 0xff;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20182a0, false);
                    goto l_00_20182a0;
                }
            }
        l_00_2018260:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2018260, 0x5, false);
            // This label is also where the subnormal path rejoins, so it is noted and checked for
            // events as a block of its own.
            Recomp.NoteBlock(ctx, 0x2018260);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2018260);
            // Adding 0x380 (896) moves the float bias of 127 to the double bias of 1023. R1 takes
            // the sign, the exponent at bit 20 and the top 20 fraction bits, and R0 takes the last
            // 3 fraction bits at its top. For 1.0f (0x3F800000) the exponent becomes 0x3FF and
            // R1:R0 = 0x3FF00000:00000000.
            ctx.R12 = ctx.R12 + 0x380;
            ctx.R0 = ctx.R3 << 20;
            ctx.R1 = ctx.R2 | ctx.R3 >> 12;
            ctx.R1 = ctx.R1 | (ctx.R12 << 20);
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    switch (target & ~(uint)1)
                    {
                        case 0x2018260:
                            goto l_00_2018260;
                        case 0x2018274:
                            goto l_00_2018274;
                        case 0x2018288:
                            goto l_00_2018288;
                        case 0x20182a0:
                            goto l_00_20182a0;
                        case 0x20182b8:
                            goto l_00_20182b8;
                    }
                    // The range check here covers 0x2018246..0x20182C7.
                    if ((target & ~(uint)1) - 0x2018246 <= 0x81)
                        throw Recomp.JumpError("FUN_02018244", 0x2018270, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
        l_00_2018274:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2018260, 0x2, false);
            // cmp         r3,#0x0
            {
                uint lhs = ctx.R3;
                uint rhs = 0;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
            }
            // An exponent of zero with no fraction is a signed zero: R1 keeps only the sign and R0
            // is 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2018288, false);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2018260, 0x1, false) + CPUTiming.FetchCycles(0x2018280, 0x2, false);
                ctx.R1 = ctx.R2;
                ctx.R0 = 0;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    switch (target & ~(uint)1)
                    {
                        case 0x2018260:
                            goto l_00_2018260;
                        case 0x2018274:
                            goto l_00_2018274;
                        case 0x2018288:
                            goto l_00_2018288;
                        case 0x20182a0:
                            goto l_00_20182a0;
                        case 0x20182b8:
                            goto l_00_20182b8;
                    }
                    if ((target & ~(uint)1) - 0x2018246 <= 0x81)
                        throw Recomp.JumpError("FUN_02018244", 0x2018284, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
        // For a subnormal, the right shift by one makes CLZ at least 1, and the left shift puts
        // the leading fraction bit at bit 31. Doubling then drops that bit as the implicit 1. The
        // exponent 1 - CLZ wraps negative, and adding 0x380 at 2018260 brings it back into range.
        // For input 0x00000001, R3 goes from 0x200 to 0x100, CLZ is 23 and R12 is -22, so the
        // exponent is 0x380 - 22 = 0x36A, which is 2^-149.
        l_00_2018288:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2018280, 0x6, false);
            ctx.R3 = ctx.R3 >> 1;
            ctx.R12 = (uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R3);
            {
                // LSL and LSLCarry apply ARM register-shift rules to the low byte of R12.
                uint shifted = LSL(ctx.R3, (ctx.R12 & 255));
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = LSLCarry(ctx.R3, (ctx.R12 & 255), ctx.C);
                ctx.R3 = shifted;
            }
            ctx.R12 = 1 - ctx.R12;
            ctx.R3 = ctx.R3 + ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018260, false);
            goto l_00_2018260;
        // With exponent 255, a fraction that is nonzero (unsigned higher than 0) is a NaN, handled
        // at 20182B8; a zero fraction is infinity.
        l_00_20182a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20182a0, 0x2, false);
            // cmp         r3,#0x0
            {
                uint lhs = ctx.R3;
                uint rhs = 0;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20182b8, false);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20182a0, 0x4, false);
                // One word read at 0x20182C4 is charged for loading the constant below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20182c4);
                // Infinity keeps its sign: +inf gives R1:R0 = 0x7FF00000:00000000.
                ctx.R1 = 0x7ff00000;
                ctx.R1 = ctx.R1 | ctx.R2;
                ctx.R0 = 0;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    switch (target & ~(uint)1)
                    {
                        case 0x2018260:
                            goto l_00_2018260;
                        case 0x2018274:
                            goto l_00_2018274;
                        case 0x2018288:
                            goto l_00_2018288;
                        case 0x20182a0:
                            goto l_00_20182a0;
                        case 0x20182b8:
                            goto l_00_20182b8;
                    }
                    if ((target & ~(uint)1) - 0x2018246 <= 0x81)
                        throw Recomp.JumpError("FUN_02018244", 0x20182b4, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
        l_00_20182b8:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20182a0, 0x2, false) + CPUTiming.FetchCycles(0x20182c0, 0x1, false);
                // Every NaN maps to the single pattern R1:R0 = 0x7FFFFFFF:FFFFFFFF, so the input's
                // sign and payload are not carried over.
                ctx.R0 = 0xffffffff;
                ctx.R1 = ctx.R0 & 0x7fffffff;
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) == entryLr)
                    break;
                switch (target & ~(uint)1)
                {
                    case 0x2018260:
                        goto l_00_2018260;
                    case 0x2018274:
                        goto l_00_2018274;
                    case 0x2018288:
                        goto l_00_2018288;
                    case 0x20182a0:
                        goto l_00_20182a0;
                    case 0x20182b8:
                        goto l_00_20182b8;
                }
                if ((target & ~(uint)1) - 0x2018246 <= 0x81)
                    throw Recomp.JumpError("FUN_02018244", 0x20182c0, target);
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLr, entryLr);
            }
            while (false);
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
            return;
        }

        /// <summary>
        /// Converts the signed 32-bit integer in R0 to float bits in R0. When the magnitude needs
        /// more than 24 bits, it rounds to nearest with ties to even. R2 is always left holding the
        /// sign, and a nonzero input also leaves R1 and R3 as scratch.
        /// </summary>
        public static void FUN_020182C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20182C8);
            // EABI: preserve the function-entry LR for return comparisons.
            uint entryLr = ctx.R14 & ~(uint)1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20182c0, 0x4, false);
            Recomp.NoteBlock(ctx, 0x20182c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20182c8);
            {
                // R2 holds just the sign, which is later ORed into the result. The N flag taken
                // from it decides whether R0 is negated to its magnitude.
                uint sign = ctx.R0 & 0x80000000;
                ctx.N = (int)sign < 0;
                ctx.R2 = sign;
            }
            // rsbmi       r0,r0,#0x0
            if (ctx.N)
            {
                ctx.R0 = (uint)((int)0 - (int)ctx.R0);
            }
            {
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = (lhs >= rhs);
                ctx.V = (int)(((lhs ^ rhs) & (lhs ^ diff))) < 0;
            }
            // A zero input returns with R0 = 0 unchanged, which is the float +0.
            if (ctx.Z)
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    if ((target & ~(uint)1) - 0x20182ca <= 0x45)
                        throw Recomp.JumpError("FUN_020182C8", 0x20182d4, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20182c0, 0x2, false) + CPUTiming.FetchCycles(0x20182e0, 0x6, false);
            // clz         r3,r0
            ctx.R3 = (uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R0);
            // lsl         r0,r0,r3
            {
                // Normalizing puts the leading 1 at bit 31. Bits 30..8 become the fraction, and
                // bits 7..0 are the bits rounding examines.
                uint shifted = LSL(ctx.R0, (ctx.R3 & 255));
                ctx.C = LSLCarry(ctx.R0, (ctx.R3 & 255), ctx.C);
                ctx.R0 = shifted;
            }
            // rsb         r3,r3,#0x9e
            ctx.R3 = 0x9e - ctx.R3;
            {
                // 0x9E is 127 + 31, the biased exponent for a leading bit at position 31 - CLZ. R1
                // keeps the 8 dropped bits, and Z records whether the conversion is exact. For
                // input 1, CLZ is 31, the exponent is 127, and doubling clears the leading bit, so
                // the result is 0x3F800000.
                uint lowBits = ctx.R0 & 255;
                ctx.N = (int)lowBits < 0;
                ctx.Z = lowBits == 0;
                ctx.R1 = lowBits;
            }
            // add         r0,r0,r0
            ctx.R0 = ctx.R0 + ctx.R0;
            // orr         r0,r2,r0,lsr #0x9
            ctx.R0 = ctx.R2 | ctx.R0 >> 9;
            // orr         r0,r0,r3,lsl #0x17
            ctx.R0 = ctx.R0 | (ctx.R3 << 23);
            // An exact conversion returns here with the truncated result.
            if (ctx.Z)
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    if ((target & ~(uint)1) - 0x20182ca <= 0x45)
                        throw Recomp.JumpError("FUN_020182C8", 0x20182f4, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20182e0, 0x2, false);
            {
                // Bit 7 of the dropped byte is the half-way bit. When it is clear, the remainder
                // is below one half and the truncated value in R0 is already the answer.
                uint halfBit = ctx.R1 & 128;
                ctx.N = (int)halfBit < 0;
                ctx.Z = halfBit == 0;
            }
            if (ctx.Z)
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    if ((target & ~(uint)1) - 0x20182ca <= 0x45)
                        throw Recomp.JumpError("FUN_020182C8", 0x20182fc, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2018300, 0x4, false);
            {
                // When the remainder is above half (any of bits 6..0 set), the value rounds up. On
                // an exact tie, R3 takes the result's low bit, and the value rounds up only when
                // that bit is odd.
                uint restBits = ctx.R1 & 127;
                ctx.N = (int)restBits < 0;
                ctx.Z = restBits == 0;
                ctx.R3 = restBits;
            }
            // andseq      r3,r0,#0x1
            if (ctx.Z)
            {
                uint oddBit = ctx.R0 & 1;
                ctx.N = (int)oddBit < 0;
                ctx.Z = oddBit == 0;
                ctx.R3 = oddBit;
            }
            // addne       r0,r0,#0x1
            if (!ctx.Z)
            {
                // Adding 1 may carry out of the fraction into the exponent, which gives the
                // correct next float. For 16777217 (0x01000001), CLZ is 7 and the dropped byte
                // 0x80 is an exact tie. The truncated 0x4B800000 is even, so the result stays
                // 16777216.0f.
                ctx.R0 = ctx.R0 + 1;
            }
            {
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
                if ((target & ~(uint)1) != entryLr)
                {
                    if ((target & ~(uint)1) - 0x20182ca <= 0x45)
                        throw Recomp.JumpError("FUN_020182C8", 0x201830c, target);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, entryLr);
                }
                // This final return has no explicit return statement and leaves by reaching the
                // end of the method.
                ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1) << 5)), 0xff);
            }
        }
    }
}
