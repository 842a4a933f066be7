/*
 * Adds two IEEE-754 doubles passed as R0:R1 and R2:R3 (low word first, sign in bit 31 of the high
 * word) and leaves the rounded result in R0:R1. The operands are first ordered so R0:R1 holds the
 * larger 64-bit pattern. Each is then unpacked into a sign-and-exponent field and a left-justified
 * significand. The smaller significand is shifted right by the exponent gap, keeping lost bits as
 * a sticky bit. The two are added, renormalised on carry-out, rounded to nearest even and
 * repacked. Zero, subnormal, infinity, NaN and overflow take separate label paths, and every exit
 * goes through PopAndReturn, which needs R4 and the return address as the two words at SP.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS9104
#pragma warning disable CS0169
#pragma warning disable CS0649

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// __caller is the entry link register with the Thumb bit cleared, so PopAndReturn can
            /// tell an ordinary return from a jump elsewhere.
            /// </summary>
            public static void static_0_020171E4(RecompContext ctx) { Recomp.NoteEntry(0x020171E4); uint __caller = ctx.R14 & ~1U;
            // lhs, rhs, res and carryIn are scratch values for deriving ARM flags; sp, target and
            // link are used only in PopAndReturn.
            uint lhs, rhs, res, carryIn, sp, target, link;
            // Records the guest address of the exit taken, so JumpError can report where a bad
            // return target came from.
            uint returnSite = 0;
            // A pending resume re-enters at the label whose guest address matches, skipping the
            // work already done before the interruption.
            if (Recomp.HasPendingResume) {
                     if (Recomp.TakePendingResume(0x02017200)) goto L0;
                else if (Recomp.TakePendingResume(0x02017238)) goto L1;
                else if (Recomp.TakePendingResume(0x02017274)) goto L2;
                else if (Recomp.TakePendingResume(0x02017290)) goto L3;
                else if (Recomp.TakePendingResume(0x0201729C)) goto L4;
                else if (Recomp.TakePendingResume(0x020172B8)) goto L5;
                else if (Recomp.TakePendingResume(0x020172FC)) goto L6;
                else if (Recomp.TakePendingResume(0x02017344)) goto L7;
                else if (Recomp.TakePendingResume(0x02017368)) goto L8;
                else if (Recomp.TakePendingResume(0x020173A8)) goto L9;
                else if (Recomp.TakePendingResume(0x020173D4)) goto L10;
                else if (Recomp.TakePendingResume(0x020173F8)) goto L11;
                else if (Recomp.TakePendingResume(0x02017418)) goto L12;
                else if (Recomp.TakePendingResume(0x0201745C)) goto L13;
                else if (Recomp.TakePendingResume(0x0201746C)) goto L14;
                else if (Recomp.TakePendingResume(0x02017490)) goto L15;
                else if (Recomp.TakePendingResume(0x020174A4)) goto L16;
                else if (Recomp.TakePendingResume(0x020174A8)) goto L17;
                else if (Recomp.TakePendingResume(0x020174C8)) goto L18;
            }
            // Every block adds its fetch cost to Scheduler.Cycles before running, and events are
            // serviced at block heads once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020171E0, 3, false); Recomp.NoteBlock(ctx, 0x020171E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020171E4);
                // R0:R1 minus R2:R3 as one unsigned 64-bit subtraction; C means no borrow, so C is
                // set when R0:R1 is at least R2:R3.
                lhs = ctx.R0; rhs = ctx.R2;
                ctx.R12 = lhs - rhs;
                ctx.C = lhs >= rhs;
                // The high-word subtract takes the low word's borrow, which is the inverse of C in
                // ARM convention.
                lhs = ctx.R1; rhs = ctx.R3; carryIn = ctx.C ? 0U : 1U;
                ctx.R14 = lhs - rhs - carryIn;
                ctx.C = lhs >= (ulong)rhs + carryIn;
                // With no borrow the operands are already ordered and control falls through to L0.
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017200, false);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020171E0, 4, false);
                    // Swaps the pairs using the difference d = a - b held in R12:R14: b + d gives
                    // a and a - d gives b. For example, with low words 1 and 5 and high words 0, d
                    // is 0xFFFFFFFC with high word 0xFFFFFFFF, giving R0 = 5 and R2 = 1.
                    lhs = ctx.R2;
                    ctx.R2 = lhs + ctx.R12;
                    ctx.C = ctx.R2 < lhs;
                    ctx.R3 = ctx.R3 + ctx.R14 + (ctx.C ? 1U : 0U);
                    lhs = ctx.R0; rhs = ctx.R12;
                    ctx.R0 = lhs - rhs;
                    ctx.C = lhs >= rhs;
                    ctx.R1 = ctx.R1 - ctx.R14 - (ctx.C ? 0U : 1U);
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017200, 8, false);
                // Unpacks the first operand: R12 keeps the sign plus the 11-bit exponent, and
                // R1:R0 becomes the significand shifted left 11 with the implicit one forced into
                // bit 31. For 1.0 (R1 = 0x3FF00000, R0 = 0), this gives R12 = 0x3FF, R1 =
                // 0x80000000 and R4 = 0x7FE00000.
                ctx.R14 = 0x80000000U;
                ctx.R12 = ctx.R1 >> 20;
                ctx.R1 = ctx.R14 | ctx.R1 << 11;
                ctx.R1 = ctx.R1 | ctx.R0 >> 21;
                ctx.R0 = ctx.R0 << 11;
                // R4 holds the exponent alone in the top 11 bits. It is zero for a zero or
                // subnormal value, and adding 0x200000 wraps it to zero when the exponent is all
                // ones (infinity or NaN). Both cases go to L6.
                ctx.R4 = ctx.R12 << 21;
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z) ctx.Z = ctx.R4 + 0x200000U == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020172FC, false);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017220, 6, false);
                // Unpacks the second operand the same way into R4 and R3:R2. An exponent field of
                // zero sends it to L7 for the zero or subnormal handling.
                ctx.R4 = ctx.R3 >> 20;
                ctx.R3 = ctx.R14 | ctx.R3 << 11;
                ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                ctx.R2 = ctx.R2 << 11;
                ctx.R14 = ctx.R4 << 21;
                ctx.Z = ctx.R14 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017344, false);
                    goto L7;
                }
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017220, 2, false);
                Recomp.NoteBlock(ctx, 0x02017238);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017238);
                // Subtracts the sign-and-exponent fields. When both sign bits match, this is the
                // exponent gap, and zero means no alignment is needed before adding at L3.
                ctx.R4 = ctx.R12 - ctx.R4;
                ctx.Z = ctx.R4 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017290, false);
                    goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017240, 2, false);
                lhs = ctx.R4; res = lhs - 32U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= 32U;
                ctx.V = (int)((lhs ^ 32U) & (lhs ^ res)) < 0;
                // A signed gap of 32 or less falls through to L2 for a two-word shift. Larger gaps
                // take the else branch.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017274, false);
                }
                else {
                    // For gaps over 32 only R3 can still reach the result. A gap of 56 or more is
                    // clamped to 63, so the shift becomes 31 and leaves just the top bit plus
                    // sticky. For example, a gap of 40 shifts R3 right by 8.
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02017240, 6, false) + CPUTiming.FetchCycles(0x02017260, 4, false);
                    lhs = ctx.R4; res = lhs - 56U;
                    ctx.N = (int)res < 0;
                    ctx.C = lhs >= 56U;
                    ctx.V = (int)((lhs ^ 56U) & (lhs ^ res)) < 0;
                    if (ctx.N == ctx.V) ctx.R4 = 63U;
                    ctx.R4 = ctx.R4 - 32U;
                    ctx.R14 = 32U - ctx.R4;
                    // The sticky test covers everything discarded: all of R2 plus the low R4 bits
                    // of R3. If any is set, bit 0 of the shifted value is forced on so rounding
                    // sees it.
                    ctx.R14 = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFFU);
                    ctx.Z = ctx.R14 == 0;
                    ctx.R2 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFFU);
                    if (!ctx.Z) ctx.R2 = ctx.R2 | 1U;
                    lhs = ctx.R0;
                    // Only R2 is added here; the high word receives just the carry, since the
                    // aligned second operand's top word is zero.
                    ctx.R0 = lhs + ctx.R2;
                    ctx.C = ctx.R0 < lhs;
                    lhs = ctx.R1; carryIn = ctx.C ? 1U : 0U;
                    res = lhs + carryIn;
                    ctx.C = (ulong)lhs + carryIn > 0xFFFFFFFFUL;
                    ctx.V = (int)((lhs ^ res) & res) < 0;
                    ctx.R1 = res;
                    // No carry out of bit 63 means the significand stayed normalised and goes
                    // straight to rounding at L5. Otherwise L4 renormalises.
                    if (!ctx.C) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020172B8, false);
                        goto L5;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02017260, 1, false);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201729C, false);
                    goto L4;
                }
            L2:
                Scheduler.Cycles += 4 + CPUTiming.FetchCycles(0x02017260, 3, false) + CPUTiming.FetchCycles(0x02017280, 4, false);
                // For a gap of 1 to 32, the bits of R2 that will fall off are moved to the top of
                // R14 to test for sticky. R3:R2 is then shifted right as a pair. With a gap of 4,
                // the low 4 bits of R2 are the ones tested.
                ctx.R14 = 32U - ctx.R4;
                ctx.R14 = Shifter.LSL(ctx.R2, ctx.R14 & 0xFFU);
                ctx.Z = ctx.R14 == 0;
                ctx.R14 = 32U - ctx.R4;
                ctx.R2 = Shifter.LSR(ctx.R2, ctx.R4 & 0xFFU);
                ctx.R2 = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFFU);
                ctx.R3 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFFU);
                if (!ctx.Z) ctx.R2 = ctx.R2 | 1U;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017280, 3, false);
                // Adds the aligned significands as a 64-bit sum with carry from the low word into
                // the high word.
                lhs = ctx.R0;
                ctx.R0 = lhs + ctx.R2;
                ctx.C = ctx.R0 < lhs;
                lhs = ctx.R1; rhs = ctx.R3; carryIn = ctx.C ? 1U : 0U;
                res = lhs + rhs + carryIn;
                ctx.C = (ulong)lhs + rhs + carryIn > 0xFFFFFFFFUL;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020172B8, false);
                    goto L5;
                }
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017280, 1, false) + CPUTiming.FetchCycles(0x020172A0, 6, false);
                // A carry means the sum reached 2.0, so the exponent goes up by one and the 65-bit
                // value is rotated right with the carry brought back in as bit 31. The bit shifted
                // out of R0 is OR'd back into bit 0 as sticky.
                ctx.R12 = ctx.R12 + 1U;
                ctx.R4 = ctx.R0 & 1U;
                res = ctx.R1 >> 1 | (ctx.C ? 0x80000000U : 0U);
                ctx.C = (ctx.R1 & 1U) != 0;
                ctx.R1 = res;
                ctx.R0 = ctx.R4 | (ctx.R0 >> 1 | (ctx.C ? 0x80000000U : 0U));
                // If the raised exponent becomes all ones, the sum overflowed, and L18 returns an
                // infinity.
                ctx.R14 = ctx.R12 << 21;
                lhs = ctx.R14; res = lhs + 0x200000U;
                ctx.Z = res == 0;
                ctx.V = (int)((lhs ^ res) & (0x200000U ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020174C8, false);
                    goto L18;
                }
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020172A0, 2, false) + CPUTiming.FetchCycles(0x020172C0, 7, false);
                // R2 takes the 11 bits below the result's last place, top-aligned, for rounding.
                // R1 + R1 drops the implicit bit before the 12-bit shift, and R12 << 20 puts the
                // sign and exponent back into the top 12 bits.
                ctx.R2 = ctx.R0 << 21;
                ctx.R0 = ctx.R0 >> 11;
                ctx.R0 = ctx.R0 | ctx.R1 << 21;
                ctx.R1 = ctx.R1 + ctx.R1;
                ctx.R1 = ctx.R1 >> 12;
                ctx.R1 = ctx.R1 | ctx.R12 << 20;
                res = ctx.R2 & 0x80000000U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = true;
                // With the half bit clear the remainder is below one half and the truncated value
                // is returned.
                if (ctx.Z) {
                    returnSite = 0x020172D8;
                    goto PopAndReturn;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020172C0, 1, false) + CPUTiming.FetchCycles(0x020172E0, 3, false);
                // If no bits lie below the half bit the case is an exact tie. The result is then
                // left unchanged when its low bit is already 0, giving round-half-to-even.
                res = ctx.R2 << 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R2 & 0x80000000U) != 0;
                ctx.R2 = res;
                if (ctx.Z) {
                    ctx.R2 = ctx.R0 & 1U;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                }
                if (ctx.Z) {
                    returnSite = 0x020172E8;
                    goto PopAndReturn;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020172E0, 4, false);
                // Rounds up by one unit in the last place. A carry through the whole fraction
                // lands in the exponent field, which yields the next power of two.
                lhs = ctx.R0; res = lhs + 1U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (1U ^ res)) < 0;
                ctx.R0 = res;
                ctx.R1 = ctx.R1 + (ctx.C ? 1U : 0U);
                returnSite = 0x020172F8;
                goto PopAndReturn;
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020172E0, 1, false) + CPUTiming.FetchCycles(0x02017300, 4, false);
                // The first operand has exponent zero or all ones. R14 records its sign (R12 is at
                // least 0x800 only when the sign bit is set), and bit 11 is cleared so R12 holds
                // the exponent alone.
                lhs = ctx.R12; res = lhs - 0x800U;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ 0x800U) & (lhs ^ res)) < 0;
                ctx.R14 = ctx.N == ctx.V ? 0x80000000U : 0U;
                ctx.R12 = ctx.R12 & 0xFFFFF7FFU;
                ctx.Z = ctx.R12 == 0;
                // An exponent of zero means zero or subnormal, handled at L8.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017368, false);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017300, 2, false);
                // Exponent all ones with any fraction bit set (R1 << 1 drops the implicit bit) is
                // a NaN and returns the NaN pattern.
                ctx.R4 = ctx.R0 | ctx.R1 << 1;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = (ctx.R1 & 0x80000000U) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020174A4, false);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017300, 2, false) + CPUTiming.FetchCycles(0x02017320, 4, false);
                // The first operand is an infinity. The second is unpacked without an implicit bit
                // to see whether it is also special.
                ctx.R4 = ctx.R3 >> 20;
                ctx.R3 = ctx.R3 << 11;
                ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                ctx.R2 = ctx.R2 << 11;
                res = ctx.R4 << 21;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R4 & 0x800U) != 0;
                ctx.R4 = res;
                // A second exponent of zero, or any exponent short of all ones, leaves the
                // infinity as the answer at L15.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017490, false);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017320, 2, false);
                lhs = ctx.R4; res = lhs + 0x200000U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (0x200000U ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017490, false);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017320, 2, false);
                // Against a second infinity the result stays infinite; a second NaN returns the
                // NaN pattern.
                ctx.R4 = ctx.R2 | ctx.R3 << 1;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = (ctx.R3 & 0x80000000U) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017490, false);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017340, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020174A4, false);
                goto L16;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017340, 6, false);
                Recomp.NoteBlock(ctx, 0x02017344);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017344);
                // Reached when the second exponent is zero, or from L8 with a special second
                // exponent. R14 is set from the sign bit carried in R4, and bit 11 is cleared from
                // both sign-and-exponent fields.
                lhs = ctx.R4; res = lhs - 0x800U;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ 0x800U) & (lhs ^ res)) < 0;
                ctx.R14 = ctx.N == ctx.V ? 0x80000000U : 0U;
                ctx.R12 = ctx.R12 & 0xFFFFF7FFU;
                ctx.R4 = ctx.R4 & 0xFFFFF7FFU;
                ctx.Z = ctx.R4 == 0;
                // A cleared R4 of zero means the second operand is zero or subnormal, handled at
                // L10.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020173D4, false);
                    goto L10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017340, 1, false) + CPUTiming.FetchCycles(0x02017360, 1, false);
                // Exponent all ones with a nonzero fraction is a NaN; a zero fraction is an
                // infinity, returned at L15.
                ctx.R4 = ctx.R2 | ctx.R3 << 1;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = (ctx.R3 & 0x80000000U) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020174A4, false);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017360, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02017490, false);
                goto L15;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017360, 2, false);
                // The first operand has exponent zero; a zero fraction means it is zero, and L9
                // returns the second operand.
                ctx.R4 = ctx.R0 | ctx.R1 << 1;
                ctx.Z = ctx.R4 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020173A8, false);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02017360, 4, false) + CPUTiming.FetchCycles(0x02017380, 7, false);
                    // A subnormal first operand is treated as exponent 1 with its implicit bit
                    // cleared. The second is unpacked, and R4 gets its exponent plus the first
                    // operand's sign for L7 if that exponent is zero or all ones.
                    ctx.R12 = 1U;
                    ctx.R1 = ctx.R1 & 0x7FFFFFFFU;
                    ctx.R4 = ctx.R3 >> 20;
                    ctx.R3 = ctx.R3 << 11;
                    ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                    ctx.R2 = ctx.R2 << 11;
                    ctx.R4 = ctx.R4 << 21;
                    ctx.Z = ctx.R4 == 0;
                    if (!ctx.Z) ctx.Z = ctx.R4 + 0x200000U == 0;
                    ctx.R4 = ctx.R4 >> 21;
                    ctx.R4 = ctx.R4 | ctx.R14 >> 20;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02017344, false);
                        goto L7;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02017380, 1, false) + CPUTiming.FetchCycles(0x020173A0, 2, false);
                    // The second operand is normal: it gets its implicit bit, the sign is restored
                    // into R12, and the pair joins the common align-and-add path at L1.
                    ctx.R3 = ctx.R3 | 0x80000000U;
                    ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017238, false);
                    goto L1;
                }
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173A0, 6, false);
                // The first operand is zero, so the second is unpacked into R1:R0 only for
                // classifying; R2:R3 still hold it as passed.
                ctx.R12 = ctx.R3 >> 20;
                ctx.R1 = ctx.R3 << 11;
                ctx.R1 = ctx.R1 | ctx.R2 >> 21;
                ctx.R0 = ctx.R2 << 11;
                res = ctx.R12 << 21;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R12 & 0x800U) != 0;
                ctx.R4 = res;
                // An exponent of zero, or any exponent short of all ones, returns the second
                // operand unchanged through L13.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201745C, false);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173C0, 2, false);
                lhs = ctx.R4; res = lhs + 0x200000U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (0x200000U ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201745C, false);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173C0, 2, false);
                // With exponent all ones, a zero fraction gives an infinity signed by R14, and
                // anything else gives the NaN pattern.
                ctx.R4 = ctx.R0 | ctx.R1 << 1;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0;
                ctx.C = (ctx.R1 & 0x80000000U) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017490, false);
                    goto L15;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173C0, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020174A8, false);
                goto L17;
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173C0, 2, false);
                // The second operand has exponent zero; if its fraction is also zero it adds
                // nothing, and L14 repacks the first operand.
                ctx.R4 = ctx.R2 | ctx.R3 << 1;
                ctx.Z = ctx.R4 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201746C, false);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173C0, 1, false) + CPUTiming.FetchCycles(0x020173E0, 3, false);
                // A subnormal second operand is treated as exponent 1 without an implicit bit.
                ctx.R4 = 1U;
                ctx.R3 = ctx.R3 & 0x7FFFFFFFU;
                ctx.N = (int)ctx.R1 < 0;
                // If the first operand still has its implicit bit it is normal, and both fields
                // get the sign before aligning at L1. Otherwise both are subnormal and L11 adds
                // them directly.
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020173F8, false);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020173E0, 3, false);
                    ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                    ctx.R4 = ctx.R4 | ctx.R14 >> 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017238, false);
                    goto L1;
                }
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020173E0, 2, false) + CPUTiming.FetchCycles(0x02017400, 1, false);
                // Both operands share exponent 1, so their significands add without alignment.
                lhs = ctx.R0;
                ctx.R0 = lhs + ctx.R2;
                ctx.C = ctx.R0 < lhs;
                lhs = ctx.R1; rhs = ctx.R3; carryIn = ctx.C ? 1U : 0U;
                res = lhs + rhs + carryIn;
                ctx.C = (ulong)lhs + rhs + carryIn > 0xFFFFFFFFUL;
                ctx.R1 = res;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02017418, false);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02017400, 5, false);
                    // A carry out raises the exponent and shifts right, keeping the lost bit as
                    // sticky, the same way as L4.
                    ctx.R12 = ctx.R12 + 1U;
                    ctx.R4 = ctx.R0 & 1U;
                    res = ctx.R1 >> 1 | (ctx.C ? 0x80000000U : 0U);
                    ctx.C = (ctx.R1 & 1U) != 0;
                    ctx.R1 = res;
                    ctx.R0 = ctx.R0 >> 1 | (ctx.C ? 0x80000000U : 0U);
                    ctx.R0 = ctx.R0 | ctx.R4;
                }
            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017400, 2, false) + CPUTiming.FetchCycles(0x02017420, 8, false);
                // If the sum did not reach the implicit-bit position the result is still
                // subnormal, and R12 drops from 1 to 0. Otherwise exponent 1 stands.
                ctx.N = (int)ctx.R1 < 0;
                ctx.V = false;
                if (ctx.N == ctx.V) {
                    lhs = ctx.R12; res = lhs - 1U;
                    ctx.V = (int)((lhs ^ 1U) & (lhs ^ res)) < 0;
                    ctx.R12 = res;
                }
                // Repacks as at L5 but ORs in the sign from R14, since R12 holds only the exponent
                // here. A zero R2 means no bits were dropped and the result is exact.
                res = ctx.R0 << 21;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R0 & 0x800U) != 0;
                ctx.R2 = res;
                ctx.R0 = ctx.R0 >> 11;
                ctx.R0 = ctx.R0 | ctx.R1 << 21;
                ctx.R1 = ctx.R1 + ctx.R1;
                ctx.R1 = ctx.R14 | ctx.R1 >> 12;
                ctx.R1 = ctx.R1 | ctx.R12 << 20;
                if (ctx.Z) {
                    returnSite = 0x0201743C;
                    goto PopAndReturn;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017440, 3, false);
                res = ctx.R2 & 0x80000000U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = true;
                if (ctx.Z) {
                    returnSite = 0x02017448;
                    goto PopAndReturn;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017440, 4, false);
                res = ctx.R2 << 1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R2 & 0x80000000U) != 0;
                ctx.R2 = res;
                if (ctx.Z) {
                    ctx.R2 = ctx.R0 & 1U;
                    ctx.N = (int)ctx.R2 < 0;
                    ctx.Z = ctx.R2 == 0;
                }
                if (ctx.Z) {
                    returnSite = 0x02017458;
                    goto PopAndReturn;
                }
            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017440, 1, false) + CPUTiming.FetchCycles(0x02017460, 3, false);
                // Returns the second operand exactly as it was passed in R2:R3.
                ctx.R1 = ctx.R3;
                ctx.R0 = ctx.R2;
                returnSite = 0x02017468;
                goto PopAndReturn;
            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017460, 5, false) + CPUTiming.FetchCycles(0x02017480, 4, false);
                // Repacks the first operand alone. Its exponent is decremented when the implicit
                // bit is clear, so a subnormal's working exponent of 1 goes back to 0.
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = true;
                ctx.V = false;
                if (ctx.N == ctx.V) {
                    lhs = ctx.R12; res = lhs - 1U;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = lhs >= 1U;
                    ctx.V = (int)((lhs ^ 1U) & (lhs ^ res)) < 0;
                    ctx.R12 = res;
                }
                ctx.R0 = ctx.R0 >> 11;
                ctx.R0 = ctx.R0 | ctx.R1 << 21;
                ctx.R1 = ctx.R1 + ctx.R1;
                ctx.R1 = ctx.R14 | ctx.R1 >> 12;
                ctx.R1 = ctx.R1 | ctx.R12 << 20;
                returnSite = 0x0201748C;
                goto PopAndReturn;
            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02017480, 4, false) + CPUTiming.FetchCycles(0x020174A0, 1, false);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020174E8);
                // Returns an infinity (exponent all ones, fraction zero) with the sign held in
                // R14.
                ctx.R1 = 0x7FF00000U;
                ctx.R1 = ctx.R14 | ctx.R1;
                ctx.R0 = 0U;
                returnSite = 0x020174A0;
                goto PopAndReturn;
            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020174A0, 1, false);
                ctx.R1 = ctx.R3;
            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020174A0, 4, false);
                // Returns a NaN bit pattern: exponent all ones with every fraction bit set and the
                // sign clear.
                ctx.R0 = 0xFFFFFFFFU;
                ctx.R1 = ctx.R0 & 0x7FFFFFFFU;
                returnSite = 0x020174B4;
                goto PopAndReturn;
            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020174C0, 6, false) + CPUTiming.FetchCycles(0x020174E0, 2, false);
                // Overflow from L4: the sign is recovered from bit 11 of R12 and a signed infinity
                // is returned.
                lhs = ctx.R12; res = lhs - 0x800U;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = lhs >= 0x800U;
                ctx.V = (int)((lhs ^ 0x800U) & (lhs ^ res)) < 0;
                ctx.R14 = ctx.N == ctx.V ? 0x80000000U : 0U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020174E8);
                ctx.R1 = 0x7FF00000U;
                ctx.R1 = ctx.R14 | ctx.R1;
                ctx.R0 = 0U;
                returnSite = 0x020174E4;
                goto PopAndReturn;
            PopAndReturn:
                Scheduler.Cycles++;
                // Reloads R4 and the return address from the two words at SP and drops them, so
                // every exit restores the register the caller saved.
                sp = ctx.R13;
                ctx.R4 = Memory.Read32(sp);
                ctx.R14 = Memory.Read32(sp + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 8U;
                target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1U) != 0);
                // A target other than the entry return address is either a label inside this
                // function, an address inside it that is not a label, or code elsewhere.
                if ((target & ~1U) != __caller) {
                    switch (target & ~1U) { case 0x02017200U: goto L0; case 0x02017238U: goto L1; case 0x02017274U: goto L2; case 0x02017290U: goto L3; case 0x0201729CU: goto L4; case 0x020172B8U: goto L5; case 0x020172FCU: goto L6; case 0x02017344U: goto L7; case 0x02017368U: goto L8; case 0x020173A8U: goto L9; case 0x020173D4U: goto L10; case 0x020173F8U: goto L11; case 0x02017418U: goto L12; case 0x0201745CU: goto L13; case 0x0201746CU: goto L14; case 0x02017490U: goto L15; case 0x020174A4U: goto L16; case 0x020174A8U: goto L17; case 0x020174C8U: goto L18; }
                    // Addresses from 0x020171E6 up to 0x020174EB fall in this function's range;
                    // the unsigned subtraction also rejects anything below the start. Such a
                    // target that matched no label raises JumpError.
                    if ((target & ~1U) - 0x020171E6U < 0x306U) throw Recomp.JumpError("static_0_020171E4", returnSite, target);
                    link = ctx.R14;
                    // An outside target is run through IndirectJump, then TailJump continues with
                    // the saved link and the entry caller.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, __caller);
                }
                // On a plain return, bit 0 of the return address selects the Thumb state through
                // CPSR bit 5.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (ctx.R14 & 1U) << 5, 0xFF);
            }
        }
      }
}
