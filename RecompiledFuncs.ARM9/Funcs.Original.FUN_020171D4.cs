/*
 * Adds two IEEE 754 double-precision values as an ARM9 routine: the first operand is in R0:R1 and
 * the second in R2:R3, with the high word in R1 and R3, and the sum comes back in R0:R1. When the
 * sign bits differ, the second operand's sign is flipped and the work is handed to
 * static_0_02017514. Otherwise the operand with the larger bit pattern is moved into R0:R1. Both
 * mantissas are left-justified with an explicit leading 1, and the smaller one is shifted right by
 * the exponent difference, with a sticky bit. They are then added, renormalised, repacked and
 * rounded to nearest-even. Zero, subnormal, infinity and NaN inputs branch to labels L6 to L18,
 * which return a signed zero or subnormal result, a signed infinity or an all-ones NaN pattern.
 * Every block charges emulated cycles, and each exit compares the link register with the caller's
 * address to choose between a plain return, an internal goto and an indirect jump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the addition on the register file in ctx, advancing the global Cycles counter as it
        /// goes. The labels L0 to L18 stand for the ARM addresses in the return switches; for
        /// example, L0 is 0x02017200, which is 33649152 in the resume table.
        /// </summary>
        public static void FUN_020171D4(RecompContext ctx)
        {
            // 33649108 is 0x020171D4, the routine's own entry address.
            NoteEntry(33649108u);
            // The caller's return address with the Thumb bit cleared. Each exit compares the
            // popped link value with it to decide whether a plain C# return ends the call.
            var entryL = (uint)(ctx.R14 & ~1u);
            // When the scheduler left a paused position inside this routine, control jumps
            // straight to the matching label and skips the prologue. The decimal addresses are the
            // same values as the hex cases in the return switches, so 33649308 is 0x0201729C,
            // which is L4.
            if (HasPendingResume)
            {
                if (TakePendingResume(33649152u))
                    goto L0;
                if (TakePendingResume(33649208u))
                    goto L1;
                if (TakePendingResume(33649268u))
                    goto L2;
                if (TakePendingResume(33649296u))
                    goto L3;
                if (TakePendingResume(33649308u))
                    goto L4;
                if (TakePendingResume(33649336u))
                    goto L5;
                if (TakePendingResume(33649404u))
                    goto L6;
                if (TakePendingResume(33649476u))
                    goto L7;
                if (TakePendingResume(33649512u))
                    goto L8;
                if (TakePendingResume(33649576u))
                    goto L9;
                if (TakePendingResume(33649620u))
                    goto L10;
                if (TakePendingResume(33649656u))
                    goto L11;
                if (TakePendingResume(33649688u))
                    goto L12;
                if (TakePendingResume(33649756u))
                    goto L13;
                if (TakePendingResume(33649772u))
                    goto L14;
                if (TakePendingResume(33649808u))
                    goto L15;
                if (TakePendingResume(33649828u))
                    goto L16;
                if (TakePendingResume(33649832u))
                    goto L17;
                if (TakePendingResume(33649864u))
                    goto L18;
            }
            // The cycles for the prologue block are added before events are checked. HandleEvents
            // runs only once the accumulated count reaches NextEvent.
            Cycles += FetchCycles(33649088u, 3, false) + FetchCycles(33649120u, 1, false);
            NoteBlock(ctx, 33649108u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33649108u);
            // Pushes R4 and R14 as a two-word store below the old stack pointer. The exits that
            // pop them read the same two words back at R13 and then add 8.
            uint r13 = ctx.R13;
            uint t21 = r13 - 8u;
            Write32(t21, ctx.R4);
            Write32(t21 + 4u, ctx.R14);
            // A multi-word transfer is cheaper than separate accesses, so its discount is taken
            // back off the running cycle count.
            Cycles -= SequentialSaving(t21, 2, true);
            ctx.R13 = r13 - 8u;
            // Bit 31 of R1 XOR R3 is set exactly when the two operands have opposite signs, and
            // that bit alone sets N for the branch that follows.
            uint t22 = ctx.R1 ^ ctx.R3;
            ctx.N = (int)t22 < 0;
            ctx.Z = t22 == 0u;
            ctx.R12 = t22;
            // For mixed signs, the sign bit of the second operand is toggled, which makes a + b
            // into a - (-b). Control then goes to static_0_02017514, and TailJump is given the
            // link value read before that call, together with entryL.
            if (ctx.N)
                ctx.R3 = ctx.R3 ^ 2147483648u;
            if (ctx.N)
            {
                Cycles += JumpCycles(33649940u, false);
                uint t26;
                t26 = ctx.R14;
                Funcs.static_0_02017514(ctx);
                TailJump(ctx, t26, entryL);
                return;
            }
            // Performs a 64-bit subtraction of R2:R3 from R0:R1 only to compare them. Because the
            // signs match here, an unsigned comparison of the bit patterns orders the operands by
            // magnitude. R12 and R14 keep the low and high words of the difference.
            Cycles += FetchCycles(33649120u, 3, false);
            uint t36 = ctx.R0;
            uint t42 = ctx.R2;
            uint t37 = t36 - t42;
            ctx.C = t36 >= t42;
            ctx.R12 = t37;
            uint t38 = ctx.R1;
            uint t43 = ctx.R3;
            uint t46 = (uint)(!ctx.C ? 1 : 0);
            uint t39 = t38 - t43 - t46;
            ctx.C = t38 >= (ulong)t43 + (ulong)t46;
            ctx.R14 = t39;
            // Carry set means no borrow, so the first operand is already the larger or equal one
            // and stays in R0:R1.
            if (ctx.C)
            {
                Cycles += JumpCycles(33649152u, false);
            }
            else
            {
                // Swaps the operands without a temporary register, by adding the difference to
                // R2:R3 and subtracting it from R0:R1. For example, with 1.0 (R1=0x3FF00000) and
                // 2.0 (R3=0x40000000), the high difference is 0xFFF00000. R3 becomes 0x3FF00000
                // and R1 becomes 0x40000000.
                Cycles += FetchCycles(33649120u, 4, false);
                uint t54;
                t54 = ctx.R2;
                uint t55 = ctx.R12;
                uint t56 = t54 + t55;
                ctx.C = t56 < t54;
                ctx.R2 = t56;
                ctx.R3 = ctx.R3 + ctx.R14 + (uint)(ctx.C ? 1 : 0);
                uint t66;
                t66 = ctx.R0;
                uint t67 = ctx.R12;
                uint t68 = t66 - t67;
                ctx.C = t66 >= t67;
                ctx.R0 = t68;
                ctx.R1 = ctx.R1 - ctx.R14 - (uint)(!ctx.C ? 1 : 0);
            }
        L0:
            ;
            // R14 holds the leading-1 mask. R12 takes the first operand's sign and exponent, a
            // 12-bit value with the sign in bit 11.
            Cycles += FetchCycles(33649152u, 8, false);
            ctx.R14 = 2147483648u;
            ctx.R12 = ctx.R1;
            ctx.R12 = ctx.R12 >> 20;
            // Left-justifies the first mantissa across R0:R1. Shifting left by 11 places the
            // exponent's lowest bit in bit 31, and the OR replaces it with the implicit 1. The 20
            // high fraction bits then sit in bits 30..11, R0's top 11 bits fill bits 10..0, and R0
            // keeps its remaining 21 bits. For 1.0, R1 becomes 0x80000000 and R0 becomes 0.
            ctx.R1 = ctx.R1 << 11;
            ctx.R1 = ctx.R14 | ctx.R1;
            ctx.R1 = ctx.R1 | ctx.R0 >> 21;
            ctx.R0 = ctx.R0 << 11;
            // Shifting left by 21 drops the sign and leaves only the 11-bit exponent at the top,
            // so Z means the exponent is zero.
            uint t84 = ctx.R12 << 21;
            ctx.Z = t84 == 0u;
            ctx.R4 = t84;
            // An exponent of 0x7FF shifted up is 0xFFE00000, and adding 0x200000 wraps it to zero.
            // Z is therefore set for an exponent of either 0 or 0x7FF, and both cases go to L6.
            if (!ctx.Z)
            {
                uint t87;
                t87 = ctx.R4 + 2097152u;
                ctx.Z = t87 == 0u;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649404u, false);
                goto L6;
            }
            // The second operand is unpacked in the same way. R4 gets its sign and exponent, and
            // R3:R2 get the left-justified mantissa with the implicit 1.
            Cycles += FetchCycles(33649184u, 6, false);
            ctx.R4 = ctx.R3;
            ctx.R4 = ctx.R4 >> 20;
            ctx.R3 = ctx.R3 << 11;
            ctx.R3 = ctx.R14 | ctx.R3;
            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
            ctx.R2 = ctx.R2 << 11;
            // Only a zero exponent is tested for the second operand. If it is zero, control goes
            // to L7, which decodes the sign and handles the zero or subnormal case.
            uint t103 = ctx.R4 << 21;
            ctx.Z = t103 == 0u;
            ctx.R14 = t103;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649476u, false);
                goto L7;
            }
        L1:
            ;
            Cycles += FetchCycles(33649184u, 2, false);
            NoteBlock(ctx, 33649208u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33649208u);
            // Both R12 and R4 carry the same sign bit in bit 11, so their difference is just the
            // exponent gap. A gap of zero means the mantissas are already aligned and are added
            // directly at L3.
            uint t99 = ctx.R12 - ctx.R4;
            ctx.Z = t99 == 0u;
            ctx.R4 = t99;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649296u, false);
                goto L3;
            }
            // This is a signed comparison against 32. A gap of 32 or less is shifted across both
            // words at L2, and a larger gap leaves only the high word to shift.
            Cycles += FetchCycles(33649216u, 2, false);
            uint t111;
            t111 = ctx.R4;
            uint t113 = 32u;
            uint t117 = t111 - t113;
            ctx.N = (int)t117 < 0;
            ctx.Z = t117 == 0u;
            ctx.C = t111 >= t113;
            ctx.V = (int)((t111 ^ t113) & (t111 ^ t117)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(33649268u, false);
            }
            else
            {
                // For a gap above 32, the second mantissa loses its whole low word, and its high
                // word is shifted right by the gap minus 32.
                Cycles += 2L + FetchCycles(33649216u, 6, false) + FetchCycles(33649248u, 4, false);
                uint t126;
                t126 = ctx.R4;
                uint t128 = 56u;
                uint t131 = t126 - t128;
                ctx.N = (int)t131 < 0;
                ctx.C = t126 >= t128;
                ctx.V = (int)((t126 ^ t128) & (t126 ^ t131)) < 0;
                // A gap of 56 or more is clamped to 63. After subtracting 32, R3 is shifted by 31,
                // which keeps only its leading 1 in bit 0, and everything else becomes sticky.
                if (ctx.N == ctx.V)
                    ctx.R4 = 63u;
                ctx.R4 = ctx.R4 - 32u;
                ctx.R14 = 32u - ctx.R4;
                // R14 collects every bit that falls off the bottom: all of R2 plus the low bits of
                // R3. For a gap of 40, R4=8 and R14=24, so R3<<24 holds the 8 bits that are lost.
                uint t150 = ctx.R2 | LSL(ctx.R3, ctx.R14 & 255u);
                ctx.Z = t150 == 0u;
                ctx.R14 = t150;
                ctx.R2 = LSR(ctx.R3, ctx.R4 & 255u);
                // Any lost bit forces bit 0 of the shifted value to 1. This sticky bit later keeps
                // a round-to-nearest tie from being mistaken for an exact halfway case.
                if (!ctx.Z)
                    ctx.R2 = ctx.R2 | 1u;
                // The shifted value fits in one word, so it is added to R0 and only the carry
                // propagates into R1.
                uint t161;
                t161 = ctx.R0;
                uint t162 = ctx.R2;
                uint t163 = t161 + t162;
                ctx.C = t163 < t161;
                ctx.R0 = t163;
                uint t164;
                t164 = ctx.R1;
                uint t165 = 0u;
                uint t166 = (uint)(ctx.C ? 1 : 0);
                uint t167 = t164 + t165 + t166;
                ctx.C = (ulong)t164 + (ulong)t165 + t166 > 4294967295ul;
                ctx.V = (int)((t164 ^ t167) & (t165 ^ t167)) < 0;
                ctx.R1 = t167;
                // A carry out of R1 means the sum reached 2.0 or more in mantissa terms, and L4
                // renormalises it by one place.
                if (ctx.C)
                {
                    Cycles += FetchCycles(33649248u, 1, false);
                    Cycles += JumpCycles(33649308u, false);
                    goto L4;
                }
                Cycles += JumpCycles(33649336u, false);
                goto L5;
            }
        L2:
            ;
            // This path handles gaps of 1 to 32. It relies on the ARM rule that a register shift
            // by 32 yields 0. For a gap of 32, R14 is 0, all of R2 becomes sticky, R2 takes R3 and
            // R3 becomes 0.
            Cycles += 4L + FetchCycles(33649248u, 3, false) + FetchCycles(33649280u, 4, false);
            ctx.R14 = 32u - ctx.R4;
            // The bits of R2 that will be shifted out are captured first. Z records whether all of
            // them are zero.
            uint t195 = LSL(ctx.R2, ctx.R14 & 255u);
            ctx.Z = t195 == 0u;
            ctx.R14 = t195;
            ctx.R14 = 32u - ctx.R4;
            // Shifts R3:R2 right by the gap as a 64-bit value. The bits of R3 that leave its
            // bottom move into the top of R2.
            ctx.R2 = LSR(ctx.R2, ctx.R4 & 255u);
            ctx.R2 = ctx.R2 | LSL(ctx.R3, ctx.R14 & 255u);
            ctx.R3 = LSR(ctx.R3, ctx.R4 & 255u);
            // The sticky bit is set only after the shift, so the OR is not itself shifted away.
            if (!ctx.Z)
                ctx.R2 = ctx.R2 | 1u;
        L3:
            ;
            // Adds the aligned mantissas as 64-bit values, with the carry out of R1 showing an
            // overflow past bit 63. For 2.0 + 1.0, R1 becomes 0x80000000 + 0x40000000 = 0xC0000000
            // with no carry.
            Cycles += FetchCycles(33649280u, 3, false);
            uint t229;
            t229 = ctx.R0;
            uint t230 = ctx.R2;
            uint t231 = t229 + t230;
            ctx.C = t231 < t229;
            ctx.R0 = t231;
            uint t232;
            t232 = ctx.R1;
            uint t233 = ctx.R3;
            uint t234 = (uint)(ctx.C ? 1 : 0);
            uint t235 = t232 + t233 + t234;
            ctx.C = (ulong)t232 + (ulong)t233 + t234 > 4294967295ul;
            ctx.V = (int)((t232 ^ t235) & (t233 ^ t235)) < 0;
            ctx.R1 = t235;
            if (!ctx.C)
            {
                Cycles += JumpCycles(33649336u, false);
                goto L5;
            }
        L4:
            ;
            // R12 is incremented because the mantissa is shifted right by one place. This
            // increment also raises the exponent inside R12 while leaving its sign bit alone.
            Cycles += FetchCycles(33649280u, 1, false) + FetchCycles(33649312u, 6, false);
            ctx.R12 = ctx.R12 + 1u;
            // The bit being discarded from R0 is saved so it can be ORed back in as sticky after
            // the shift.
            ctx.R4 = ctx.R0 & 1u;
            // Rotates right through carry across both words. The carry from the add becomes the
            // new leading 1 in bit 31 of R1, and R1's old bit 0 moves into bit 31 of R0.
            uint t256 = ctx.R1 >> 1 | (ctx.C ? 0x80000000u : 0u);
            ctx.C = (ctx.R1 & 1u) != 0u;
            ctx.R1 = t256;
            ctx.R0 = ctx.R4 | (ctx.R0 >> 1 | (ctx.C ? 0x80000000u : 0u));
            // After the increment, an exponent of 0x7FF is detected with the same add-0x200000
            // wraparound test used at L0. That case goes to L18 and produces infinity.
            ctx.R14 = ctx.R12 << 21;
            uint t288;
            t288 = ctx.R14;
            uint t290 = 2097152u;
            uint t291 = t288 + t290;
            ctx.Z = t291 == 0u;
            ctx.V = (int)((t288 ^ t291) & (t290 ^ t291)) < 0;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649864u, false);
                goto L18;
            }
        L5:
            ;
            // Repacks R0:R1 into double format. R2 receives the 11 bits that drop below the 52-bit
            // fraction, positioned at the top of the word for rounding.
            Cycles += FetchCycles(33649312u, 2, false) + FetchCycles(33649344u, 7, false);
            ctx.R2 = ctx.R0 << 21;
            ctx.R0 = ctx.R0 >> 11;
            ctx.R0 = ctx.R0 | ctx.R1 << 21;
            // Doubling R1 pushes the explicit leading 1 out of bit 31, and shifting right by 12
            // leaves the 20 high fraction bits. The sign and exponent in R12 are then placed in
            // bits 31..20. For 2.0 + 1.0, R1 is 0xC0000000, which doubles to 0x80000000, shifts
            // down to 0x00080000, and ORed with 0x400<<20 gives 0x40080000, which is 3.0.
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R1 >> 12;
            ctx.R1 = ctx.R1 | ctx.R12 << 20;
            // Bit 31 of R2 is the guard bit, the first bit below the kept precision. When it is
            // clear, the packed value is returned as it stands, rounded down.
            uint t308 = ctx.R2 & 2147483648u;
            ctx.N = (int)t308 < 0;
            ctx.Z = t308 == 0u;
            ctx.C = true;
            if (ctx.Z)
            {
                // Pops R4 and R14 from the two words pushed in the prologue, and the stack pointer
                // moves back up by 8.
                Cycles += 1L;
                uint r13_2 = ctx.R13;
                uint t16_2 = r13_2;
                ctx.R4 = Read32(t16_2);
                ctx.R14 = Read32(t16_2 + 4u);
                Cycles -= SequentialSaving(t16_2, 2, false);
                ctx.R13 = r13_2 + 8u;
            }
            if (ctx.Z)
            {
                // The return target is the popped link value. If it equals entryL, control falls
                // to the plain C# return below. If not, the address is dispatched inside this
                // routine or handed off.
                uint t320 = ctx.R14;
                Cycles += JumpCycles(t320, (t320 & 1u) != 0u);
                if ((t320 & 0xFFFFFFFEu) != entryL)
                {
                    // A return address that lands on one of this routine's block starts continues
                    // at that label.
                    switch (t320 & ~1u)
                    {
                        case 0x02017200u:
                            goto L0;
                        case 0x02017238u:
                            goto L1;
                        case 0x02017274u:
                            goto L2;
                        case 0x02017290u:
                            goto L3;
                        case 0x0201729Cu:
                            goto L4;
                        case 0x020172B8u:
                            goto L5;
                        case 0x020172FCu:
                            goto L6;
                        case 0x02017344u:
                            goto L7;
                        case 0x02017368u:
                            goto L8;
                        case 0x020173A8u:
                            goto L9;
                        case 0x020173D4u:
                            goto L10;
                        case 0x020173F8u:
                            goto L11;
                        case 0x02017418u:
                            goto L12;
                        case 0x0201745Cu:
                            goto L13;
                        case 0x0201746Cu:
                            goto L14;
                        case 0x02017490u:
                            goto L15;
                        case 0x020174A4u:
                            goto L16;
                        case 0x020174A8u:
                            goto L17;
                        case 0x020174C8u:
                            goto L18;
                    }
                    // An address after the entry point and below 0x020174EC that is not a block
                    // start cannot be entered, so JumpError is raised and tagged with 0x020172D8
                    // for this exit.
                    if ((t320 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                        throw JumpError("FUN_020171D4", 0x020172D8u, t320);
                    uint t321;
                    t321 = ctx.R14;
                    // Any other address is executed through IndirectJump. TailJump then receives
                    // the link value read before that call, together with entryL.
                    IndirectJump(ctx, t320);
                    TailJump(ctx, t321, entryL);
                }
                // The value 4294967263 is 0xFFFFFFDF, which clears CPSR bit 5, the ARM Thumb state
                // bit. The bit is then set again from bit 0 of the return address, as a BX return
                // would do.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
            // Shifting the guard bit out leaves the remaining lower bits in R2. If they are all
            // zero the result is an exact tie, so R0 bit 0 decides: an even result, bit 0 clear,
            // is kept unchanged.
            Cycles += FetchCycles(33649344u, 1, false) + FetchCycles(33649376u, 3, false);
            uint t330 = ctx.R2 << 1;
            ctx.N = (int)t330 < 0;
            ctx.Z = t330 == 0u;
            ctx.C = (ctx.R2 & 2147483648u) != 0u;
            ctx.R2 = t330;
            if (ctx.Z)
            {
                uint t336 = ctx.R0 & 1u;
                ctx.N = (int)t336 < 0;
                ctx.Z = t336 == 0u;
                ctx.R2 = t336;
            }
            if (ctx.Z)
            {
                Cycles += 1L;
                uint r13_3 = ctx.R13;
                uint t16_3 = r13_3;
                ctx.R4 = Read32(t16_3);
                ctx.R14 = Read32(t16_3 + 4u);
                Cycles -= SequentialSaving(t16_3, 2, false);
                ctx.R13 = r13_3 + 8u;
            }
            if (ctx.Z)
            {
                uint t343 = ctx.R14;
                Cycles += JumpCycles(t343, (t343 & 1u) != 0u);
                if ((t343 & 0xFFFFFFFEu) != entryL)
                {
                    switch (t343 & ~1u)
                    {
                        case 0x02017200u:
                            goto L0;
                        case 0x02017238u:
                            goto L1;
                        case 0x02017274u:
                            goto L2;
                        case 0x02017290u:
                            goto L3;
                        case 0x0201729Cu:
                            goto L4;
                        case 0x020172B8u:
                            goto L5;
                        case 0x020172FCu:
                            goto L6;
                        case 0x02017344u:
                            goto L7;
                        case 0x02017368u:
                            goto L8;
                        case 0x020173A8u:
                            goto L9;
                        case 0x020173D4u:
                            goto L10;
                        case 0x020173F8u:
                            goto L11;
                        case 0x02017418u:
                            goto L12;
                        case 0x0201745Cu:
                            goto L13;
                        case 0x0201746Cu:
                            goto L14;
                        case 0x02017490u:
                            goto L15;
                        case 0x020174A4u:
                            goto L16;
                        case 0x020174A8u:
                            goto L17;
                        case 0x020174C8u:
                            goto L18;
                    }
                    if ((t343 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                        throw JumpError("FUN_020171D4", 0x020172E8u, t343);
                    uint t344;
                    t344 = ctx.R14;
                    IndirectJump(ctx, t343);
                    TailJump(ctx, t344, entryL);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
            // Rounds up by adding 1 to the packed 64-bit value. A carry out of an all-ones
            // fraction moves into the exponent field. If the exponent was 0x7FE, that carry turns
            // the result into infinity.
            Cycles += 1L + FetchCycles(33649376u, 4, false);
            uint t354;
            t354 = ctx.R0;
            uint t355 = 1u;
            uint t356 = t354 + t355;
            ctx.N = (int)t356 < 0;
            ctx.Z = t356 == 0u;
            ctx.C = t356 < t354;
            ctx.V = (int)((t354 ^ t356) & (t355 ^ t356)) < 0;
            ctx.R0 = t356;
            ctx.R1 = ctx.R1 + (uint)(ctx.C ? 1 : 0);
            // Pops the saved R4 and R14 after rounding up and then follows the same return
            // dispatch, this time tagged with 0x020172F8.
            uint r13_4 = ctx.R13;
            uint t16_4 = r13_4;
            ctx.R4 = Read32(t16_4);
            ctx.R14 = Read32(t16_4 + 4u);
            Cycles -= SequentialSaving(t16_4, 2, false);
            ctx.R13 = r13_4 + 8u;
            uint t375 = ctx.R14;
            Cycles += JumpCycles(t375, (t375 & 1u) != 0u);
            if ((t375 & 0xFFFFFFFEu) != entryL)
            {
                switch (t375 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t375 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x020172F8u, t375);
                uint t376;
                t376 = ctx.R14;
                IndirectJump(ctx, t375);
                TailJump(ctx, t376, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
            return;
        L6:
            ;
            // Reached when the first exponent is 0 or 0x7FF. A signed comparison of R12 against
            // 2048 checks the sign bit stored in bit 11, and R14 becomes 0x80000000 for a negative
            // result or 0 for a positive one.
            Cycles += FetchCycles(33649376u, 1, false) + FetchCycles(33649408u, 4, false);
            uint t411;
            t411 = ctx.R12;
            uint t413 = 2048u;
            uint t416 = t411 - t413;
            ctx.N = (int)t416 < 0;
            ctx.V = (int)((t411 ^ t413) & (t411 ^ t416)) < 0;
            if (ctx.N == ctx.V)
                ctx.R14 = 2147483648u;
            if (ctx.N != ctx.V)
                ctx.R14 = 0u;
            // The mask 0xFFFFF7FF clears the sign bit, leaving the bare exponent in R12. A zero
            // exponent sends the first operand to L8 as a zero or subnormal.
            uint t425 = ctx.R12 & 4294965247u;
            ctx.Z = t425 == 0u;
            ctx.R12 = t425;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649512u, false);
                goto L8;
            }
            Cycles += FetchCycles(33649408u, 2, false);
            // With an exponent of 0x7FF, shifting R1 left by 1 discards the implicit 1 that L0
            // inserted, so R4 is nonzero exactly when the fraction is nonzero, which means the
            // first operand is a NaN.
            uint t442 = ctx.R0 | ctx.R1 << 1;
            ctx.N = (int)t442 < 0;
            ctx.Z = t442 == 0u;
            ctx.C = (ctx.R1 & 2147483648u) != 0u;
            ctx.R4 = t442;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33649828u, false);
                goto L16;
            }
            Cycles += FetchCycles(33649408u, 2, false) + FetchCycles(33649440u, 4, false);
            // The first operand is infinite here. The second is unpacked without an implicit 1, so
            // its bit 31 holds the exponent's lowest bit, and the shift by 1 below drops that bit
            // in the same way.
            ctx.R4 = ctx.R3 >> 20;
            ctx.R3 = ctx.R3 << 11;
            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
            ctx.R2 = ctx.R2 << 11;
            uint t459 = ctx.R4 << 21;
            ctx.N = (int)t459 < 0;
            ctx.Z = t459 == 0u;
            ctx.C = (ctx.R4 & 2048u) != 0u;
            ctx.R4 = t459;
            // A second operand with an exponent of 0, or with any exponent below 0x7FF, leaves the
            // infinity unchanged, and L15 returns it with the sign in R14.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649808u, false);
                goto L15;
            }
            Cycles += FetchCycles(33649440u, 2, false);
            uint t463;
            t463 = ctx.R4;
            uint t465 = 2097152u;
            uint t468 = t463 + t465;
            ctx.N = (int)t468 < 0;
            ctx.Z = t468 == 0u;
            ctx.C = t468 < t463;
            ctx.V = (int)((t463 ^ t468) & (t465 ^ t468)) < 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33649808u, false);
                goto L15;
            }
            Cycles += FetchCycles(33649440u, 2, false);
            uint t494 = ctx.R2 | ctx.R3 << 1;
            ctx.N = (int)t494 < 0;
            ctx.Z = t494 == 0u;
            ctx.C = (ctx.R3 & 2147483648u) != 0u;
            ctx.R4 = t494;
            // With both exponents at 0x7FF, a zero second fraction means infinity plus infinity of
            // the same sign, which is an infinity. A nonzero fraction goes to the NaN result at
            // L16.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649808u, false);
                goto L15;
            }
            Cycles += FetchCycles(33649472u, 1, false);
            Cycles += JumpCycles(33649828u, false);
            goto L16;
        L7:
            ;
            // R4 holds the second operand's exponent with a sign bit in bit 11. The result sign is
            // decoded into R14 the same way as at L6, and then both R12 and R4 have their sign bit
            // cleared.
            Cycles += FetchCycles(33649472u, 6, false);
            NoteBlock(ctx, 33649476u);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 33649476u);
            uint t555;
            t555 = ctx.R4;
            uint t557 = 2048u;
            uint t560 = t555 - t557;
            ctx.N = (int)t560 < 0;
            ctx.V = (int)((t555 ^ t557) & (t555 ^ t560)) < 0;
            if (ctx.N == ctx.V)
                ctx.R14 = 2147483648u;
            if (ctx.N != ctx.V)
                ctx.R14 = 0u;
            ctx.R12 = ctx.R12 & 4294965247u;
            uint t575 = ctx.R4 & 4294965247u;
            ctx.Z = t575 == 0u;
            ctx.R4 = t575;
            // A zero exponent for the second operand sends it to L10, which tells a zero apart
            // from a subnormal.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649620u, false);
                goto L10;
            }
            Cycles += FetchCycles(33649472u, 1, false) + FetchCycles(33649504u, 1, false);
            // Reached from L8 when the second exponent is 0x7FF. A nonzero fraction gives the NaN
            // result, and a zero fraction gives a signed infinity through L15.
            uint t594 = ctx.R2 | ctx.R3 << 1;
            ctx.N = (int)t594 < 0;
            ctx.Z = t594 == 0u;
            ctx.C = (ctx.R3 & 2147483648u) != 0u;
            ctx.R4 = t594;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33649828u, false);
                goto L16;
            }
            Cycles += FetchCycles(33649504u, 1, false);
            Cycles += JumpCycles(33649808u, false);
            goto L15;
        L8:
            ;
            // The first operand's exponent is zero. Dropping the implicit 1 that L0 added with
            // R1<<1 tests whether the fraction is zero, and a zero fraction goes to L9.
            Cycles += FetchCycles(33649504u, 2, false);
            uint t617 = ctx.R0 | ctx.R1 << 1;
            ctx.Z = t617 == 0u;
            ctx.R4 = t617;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649576u, false);
                goto L9;
            }
            Cycles += FetchCycles(33649504u, 4, false) + FetchCycles(33649536u, 7, false);
            // A subnormal first operand uses effective exponent 1, and clearing bit 31 removes the
            // implicit 1 that L0 set. The second operand is then unpacked without its implicit 1
            // for now.
            ctx.R12 = 1u;
            ctx.R1 = ctx.R1 & 2147483647u;
            ctx.R4 = ctx.R3 >> 20;
            ctx.R3 = ctx.R3 << 11;
            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
            ctx.R2 = ctx.R2 << 11;
            uint t633 = ctx.R4 << 21;
            ctx.Z = t633 == 0u;
            ctx.R4 = t633;
            // Z is set for a second exponent of 0 or 0x7FF, using the same wraparound test as
            // before.
            if (!ctx.Z)
            {
                uint t636;
                t636 = ctx.R4 + 2097152u;
                ctx.Z = t636 == 0u;
            }
            // Rebuilds R4 as the second exponent with the result sign in bit 11, the layout L7 and
            // L1 expect. It is computed before the branch so both paths see the same value.
            ctx.R4 = ctx.R4 >> 21;
            ctx.R4 = ctx.R4 | ctx.R14 >> 20;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649476u, false);
                goto L7;
            }
            // For a normal second operand, the implicit 1 is restored and the sign is placed in
            // bit 11 of R12. The mantissas are then aligned and added at L1 like normal values.
            Cycles += FetchCycles(33649536u, 1, false) + FetchCycles(33649568u, 2, false);
            ctx.R3 = ctx.R3 | 2147483648u;
            ctx.R12 = ctx.R12 | ctx.R14 >> 20;
            Cycles += JumpCycles(33649208u, false);
            goto L1;
        L9:
            ;
            // The first operand is zero. The second operand is unpacked into R0:R1 without an
            // implicit 1, while R2:R3 still hold its original packed words.
            Cycles += FetchCycles(33649568u, 6, false);
            ctx.R12 = ctx.R3 >> 20;
            ctx.R1 = ctx.R3 << 11;
            ctx.R1 = ctx.R1 | ctx.R2 >> 21;
            ctx.R0 = ctx.R2 << 11;
            uint t647 = ctx.R12 << 21;
            ctx.N = (int)t647 < 0;
            ctx.Z = t647 == 0u;
            ctx.C = (ctx.R12 & 2048u) != 0u;
            ctx.R4 = t647;
            // If the second exponent is zero, or any value other than 0x7FF, L13 returns the
            // second operand's packed words unchanged.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649756u, false);
                goto L13;
            }
            Cycles += FetchCycles(33649600u, 2, false);
            uint t655;
            t655 = ctx.R4;
            uint t657 = 2097152u;
            uint t660 = t655 + t657;
            ctx.N = (int)t660 < 0;
            ctx.Z = t660 == 0u;
            ctx.C = t660 < t655;
            ctx.V = (int)((t655 ^ t660) & (t657 ^ t660)) < 0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(33649756u, false);
                goto L13;
            }
            // For an exponent of 0x7FF, a zero fraction returns a signed infinity through L15, and
            // a nonzero fraction returns the NaN pattern at L17.
            Cycles += FetchCycles(33649600u, 2, false);
            uint t682 = ctx.R0 | ctx.R1 << 1;
            ctx.N = (int)t682 < 0;
            ctx.Z = t682 == 0u;
            ctx.C = (ctx.R1 & 2147483648u) != 0u;
            ctx.R4 = t682;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649808u, false);
                goto L15;
            }
            Cycles += FetchCycles(33649600u, 1, false);
            Cycles += JumpCycles(33649832u, false);
            goto L17;
        L10:
            ;
            // The second exponent is zero. A zero fraction means the second operand is zero, so
            // L14 only repacks the first operand.
            Cycles += FetchCycles(33649600u, 2, false);
            uint t714 = ctx.R2 | ctx.R3 << 1;
            ctx.Z = t714 == 0u;
            ctx.R4 = t714;
            if (ctx.Z)
            {
                Cycles += JumpCycles(33649772u, false);
                goto L14;
            }
            Cycles += FetchCycles(33649600u, 1, false) + FetchCycles(33649632u, 3, false);
            // A subnormal second operand gets effective exponent 1, and its bit 31, the implicit 1
            // set at L0 when it came that way, is cleared.
            ctx.R4 = 1u;
            ctx.R3 = ctx.R3 & 2147483647u;
            uint t728 = ctx.R1;
            ctx.N = (int)t728 < 0;
            // If R1 bit 31 is set, the first operand still carries its implicit 1 and is normal.
            // The sign is added to both exponent registers, and alignment runs through L1.
            if (!ctx.N)
            {
                Cycles += JumpCycles(33649656u, false);
            }
            else
            {
                Cycles += FetchCycles(33649632u, 3, false);
                ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                ctx.R4 = ctx.R4 | ctx.R14 >> 20;
                Cycles += JumpCycles(33649208u, false);
                goto L1;
            }
        L11:
            ;
            // Both operands are subnormal with the same effective exponent, so their mantissas are
            // added directly without any shift.
            Cycles += FetchCycles(33649632u, 2, false) + FetchCycles(33649664u, 1, false);
            uint t752;
            t752 = ctx.R0;
            uint t753 = ctx.R2;
            uint t754 = t752 + t753;
            ctx.C = t754 < t752;
            ctx.R0 = t754;
            uint t755;
            t755 = ctx.R1;
            uint t756 = ctx.R3;
            uint t757 = (uint)(ctx.C ? 1 : 0);
            uint t758 = t755 + t756 + t757;
            ctx.C = (ulong)t755 + (ulong)t756 + t757 > 4294967295ul;
            ctx.R1 = t758;
            if (!ctx.C)
            {
                Cycles += JumpCycles(33649688u, false);
            }
            else
            {
                // A carry out is handled as at L4: the exponent is incremented, and the 64-bit sum
                // is shifted right by one place through carry while bit 0 is kept as sticky.
                Cycles += FetchCycles(33649664u, 5, false);
                ctx.R12 = ctx.R12 + 1u;
                ctx.R4 = ctx.R0 & 1u;
                uint t778 = ctx.R1 >> 1 | (ctx.C ? 0x80000000u : 0u);
                ctx.C = (ctx.R1 & 1u) != 0u;
                ctx.R1 = t778;
                ctx.R0 = ctx.R0 >> 1 | (ctx.C ? 0x80000000u : 0u);
                ctx.R0 = ctx.R0 | ctx.R4;
            }
        L12:
            ;
            // A signed comparison of R1 against 0: with bit 31 clear there is no leading 1, so the
            // exponent drops by one. An effective exponent of 1 becomes 0, and the result stays
            // subnormal.
            Cycles += FetchCycles(33649664u, 2, false) + FetchCycles(33649696u, 8, false);
            uint t782;
            t782 = ctx.R1;
            uint t784 = 0u;
            uint t787 = t782 - t784;
            ctx.N = (int)t787 < 0;
            ctx.V = (int)((t782 ^ t784) & (t782 ^ t787)) < 0;
            if (ctx.N == ctx.V)
            {
                uint t791;
                t791 = ctx.R12;
                uint t793 = 1u;
                uint t796 = t791 - t793;
                ctx.V = (int)((t791 ^ t793) & (t791 ^ t796)) < 0;
                ctx.R12 = t796;
            }
            // The result is packed as at L5, but here R14 supplies the sign separately, because
            // R12 holds only the exponent. A subnormal sum with a carry into bit 31 of R1 comes
            // out with exponent 1.
            uint t798 = ctx.R0 << 21;
            ctx.N = (int)t798 < 0;
            ctx.Z = t798 == 0u;
            ctx.C = (ctx.R0 & 2048u) != 0u;
            ctx.R2 = t798;
            ctx.R0 = ctx.R0 >> 11;
            ctx.R0 = ctx.R0 | ctx.R1 << 21;
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R14 | ctx.R1 >> 12;
            ctx.R1 = ctx.R1 | ctx.R12 << 20;
            // If all 11 bits below the fraction are zero, the sum is exact, and the registers are
            // popped before the packed result is returned.
            if (ctx.Z)
            {
                Cycles += 1L;
                uint r13_13 = ctx.R13;
                uint t16_13 = r13_13;
                ctx.R4 = Read32(t16_13);
                ctx.R14 = Read32(t16_13 + 4u);
                Cycles -= SequentialSaving(t16_13, 2, false);
                ctx.R13 = r13_13 + 8u;
            }
            if (ctx.Z)
            {
                uint t819 = ctx.R14;
                Cycles += JumpCycles(t819, (t819 & 1u) != 0u);
                if ((t819 & 0xFFFFFFFEu) != entryL)
                {
                    switch (t819 & ~1u)
                    {
                        case 0x02017200u:
                            goto L0;
                        case 0x02017238u:
                            goto L1;
                        case 0x02017274u:
                            goto L2;
                        case 0x02017290u:
                            goto L3;
                        case 0x0201729Cu:
                            goto L4;
                        case 0x020172B8u:
                            goto L5;
                        case 0x020172FCu:
                            goto L6;
                        case 0x02017344u:
                            goto L7;
                        case 0x02017368u:
                            goto L8;
                        case 0x020173A8u:
                            goto L9;
                        case 0x020173D4u:
                            goto L10;
                        case 0x020173F8u:
                            goto L11;
                        case 0x02017418u:
                            goto L12;
                        case 0x0201745Cu:
                            goto L13;
                        case 0x0201746Cu:
                            goto L14;
                        case 0x02017490u:
                            goto L15;
                        case 0x020174A4u:
                            goto L16;
                        case 0x020174A8u:
                            goto L17;
                        case 0x020174C8u:
                            goto L18;
                    }
                    if ((t819 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                        throw JumpError("FUN_020171D4", 0x0201743Cu, t819);
                    uint t820;
                    t820 = ctx.R14;
                    IndirectJump(ctx, t819);
                    TailJump(ctx, t820, entryL);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
            // The guard bit is tested as at L5, and a clear guard bit returns the value rounded
            // down.
            Cycles += FetchCycles(33649728u, 3, false);
            uint t627 = ctx.R2 & 2147483648u;
            ctx.N = (int)t627 < 0;
            ctx.Z = t627 == 0u;
            ctx.C = true;
            if (ctx.Z)
            {
                Cycles += 1L;
                uint r13_14 = ctx.R13;
                uint t16_14 = r13_14;
                ctx.R4 = Read32(t16_14);
                ctx.R14 = Read32(t16_14 + 4u);
                Cycles -= SequentialSaving(t16_14, 2, false);
                ctx.R13 = r13_14 + 8u;
            }
            if (ctx.Z)
            {
                uint t837 = ctx.R14;
                Cycles += JumpCycles(t837, (t837 & 1u) != 0u);
                if ((t837 & 0xFFFFFFFEu) != entryL)
                {
                    switch (t837 & ~1u)
                    {
                        case 0x02017200u:
                            goto L0;
                        case 0x02017238u:
                            goto L1;
                        case 0x02017274u:
                            goto L2;
                        case 0x02017290u:
                            goto L3;
                        case 0x0201729Cu:
                            goto L4;
                        case 0x020172B8u:
                            goto L5;
                        case 0x020172FCu:
                            goto L6;
                        case 0x02017344u:
                            goto L7;
                        case 0x02017368u:
                            goto L8;
                        case 0x020173A8u:
                            goto L9;
                        case 0x020173D4u:
                            goto L10;
                        case 0x020173F8u:
                            goto L11;
                        case 0x02017418u:
                            goto L12;
                        case 0x0201745Cu:
                            goto L13;
                        case 0x0201746Cu:
                            goto L14;
                        case 0x02017490u:
                            goto L15;
                        case 0x020174A4u:
                            goto L16;
                        case 0x020174A8u:
                            goto L17;
                        case 0x020174C8u:
                            goto L18;
                    }
                    if ((t837 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                        throw JumpError("FUN_020171D4", 0x02017448u, t837);
                    uint t838;
                    t838 = ctx.R14;
                    IndirectJump(ctx, t837);
                    TailJump(ctx, t838, entryL);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
            // The remaining bits below the guard are tested, falling back to R0 bit 0 on an exact
            // tie, as at L5.
            Cycles += FetchCycles(33649728u, 4, false);
            uint t848 = ctx.R2 << 1;
            ctx.N = (int)t848 < 0;
            ctx.Z = t848 == 0u;
            ctx.C = (ctx.R2 & 2147483648u) != 0u;
            ctx.R2 = t848;
            if (ctx.Z)
            {
                uint t854 = ctx.R0 & 1u;
                ctx.N = (int)t854 < 0;
                ctx.Z = t854 == 0u;
                ctx.R2 = t854;
            }
            if (ctx.Z)
            {
                Cycles += 1L;
                uint r13_15 = ctx.R13;
                uint t16_15 = r13_15;
                ctx.R4 = Read32(t16_15);
                ctx.R14 = Read32(t16_15 + 4u);
                Cycles -= SequentialSaving(t16_15, 2, false);
                ctx.R13 = r13_15 + 8u;
            }
            if (ctx.Z)
            {
                uint t861 = ctx.R14;
                Cycles += JumpCycles(t861, (t861 & 1u) != 0u);
                if ((t861 & 0xFFFFFFFEu) != entryL)
                {
                    switch (t861 & ~1u)
                    {
                        case 0x02017200u:
                            goto L0;
                        case 0x02017238u:
                            goto L1;
                        case 0x02017274u:
                            goto L2;
                        case 0x02017290u:
                            goto L3;
                        case 0x0201729Cu:
                            goto L4;
                        case 0x020172B8u:
                            goto L5;
                        case 0x020172FCu:
                            goto L6;
                        case 0x02017344u:
                            goto L7;
                        case 0x02017368u:
                            goto L8;
                        case 0x020173A8u:
                            goto L9;
                        case 0x020173D4u:
                            goto L10;
                        case 0x020173F8u:
                            goto L11;
                        case 0x02017418u:
                            goto L12;
                        case 0x0201745Cu:
                            goto L13;
                        case 0x0201746Cu:
                            goto L14;
                        case 0x02017490u:
                            goto L15;
                        case 0x020174A4u:
                            goto L16;
                        case 0x020174A8u:
                            goto L17;
                        case 0x020174C8u:
                            goto L18;
                    }
                    if ((t861 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                        throw JumpError("FUN_020171D4", 0x02017458u, t861);
                    uint t862;
                    t862 = ctx.R14;
                    IndirectJump(ctx, t861);
                    TailJump(ctx, t862, entryL);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
                return;
            }
        // Reached from L9 when the first operand is zero and the second exponent is not 0x7FF. The
        // second operand's untouched packed words in R2:R3 become the result.
        L13:
            ;
            Cycles += 1L + FetchCycles(33649728u, 1, false) + FetchCycles(33649760u, 3, false);
            uint t871 = ctx.R3;
            ctx.R1 = t871;
            uint t873 = ctx.R2;
            ctx.R0 = t873;
            uint r13_16 = ctx.R13;
            uint t16_16 = r13_16;
            ctx.R4 = Read32(t16_16);
            ctx.R14 = Read32(t16_16 + 4u);
            Cycles -= SequentialSaving(t16_16, 2, false);
            ctx.R13 = r13_16 + 8u;
            uint t879 = ctx.R14;
            Cycles += JumpCycles(t879, (t879 & 1u) != 0u);
            if ((t879 & 0xFFFFFFFEu) != entryL)
            {
                switch (t879 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t879 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x02017468u, t879);
                uint t880;
                t880 = ctx.R14;
                IndirectJump(ctx, t879);
                TailJump(ctx, t880, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
            return;
        L14:
            ;
            // The second operand is zero, so the first is repacked without rounding: its low 11
            // bits were zero since the <<11 at L0. The exponent is lowered first if no leading 1
            // is present. That happens for a subnormal coming from L8, where R12=1 becomes 0.
            Cycles += 1L + FetchCycles(33649760u, 5, false) + FetchCycles(33649792u, 4, false);
            uint t894 = ctx.R1;
            uint t896 = 0u;
            uint t899 = t894 - t896;
            ctx.N = (int)t899 < 0;
            ctx.Z = t899 == 0u;
            ctx.C = t894 >= t896;
            ctx.V = (int)((t894 ^ t896) & (t894 ^ t899)) < 0;
            if (ctx.N == ctx.V)
            {
                uint t903;
                t903 = ctx.R12;
                uint t905 = 1u;
                uint t908 = t903 - t905;
                ctx.N = (int)t908 < 0;
                ctx.Z = t908 == 0u;
                ctx.C = t903 >= t905;
                ctx.V = (int)((t903 ^ t905) & (t903 ^ t908)) < 0;
                ctx.R12 = t908;
            }
            // Packing matches L5: R1 is doubled to drop bit 31, shifted right by 12, and combined
            // with the sign in R14 and the exponent in R12 shifted left by 20.
            ctx.R0 = ctx.R0 >> 11;
            ctx.R0 = ctx.R0 | ctx.R1 << 21;
            ctx.R1 = ctx.R1 + ctx.R1;
            ctx.R1 = ctx.R14 | ctx.R1 >> 12;
            ctx.R1 = ctx.R1 | ctx.R12 << 20;
            uint r13_17 = ctx.R13;
            uint t16_17 = r13_17;
            ctx.R4 = Read32(t16_17);
            ctx.R14 = Read32(t16_17 + 4u);
            Cycles -= SequentialSaving(t16_17, 2, false);
            ctx.R13 = r13_17 + 8u;
            uint t942 = ctx.R14;
            Cycles += JumpCycles(t942, (t942 & 1u) != 0u);
            if ((t942 & 0xFFFFFFFEu) != entryL)
            {
                switch (t942 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t942 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x0201748Cu, t942);
                uint t943;
                t943 = ctx.R14;
                IndirectJump(ctx, t942);
                TailJump(ctx, t943, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
            return;
        L15:
            ;
            // Builds a signed infinity: an exponent field of 0x7FF, which is 2146435072, a zero
            // fraction, and the sign decoded earlier into R14.
            Cycles += 1L + FetchCycles(33649792u, 4, false) + FetchCycles(33649824u, 1, false);
            // Charges the timing of a word read at 0x020174E8, while R1 receives the constant
            // 0x7FF00000 directly on the next line.
            Cycles += ReadWordCycles(33649896u);
            ctx.R1 = 2146435072u;
            ctx.R1 = ctx.R14 | ctx.R1;
            ctx.R0 = 0u;
            uint r13_20 = ctx.R13;
            uint t16_20 = r13_20;
            ctx.R4 = Read32(t16_20);
            ctx.R14 = Read32(t16_20 + 4u);
            Cycles -= SequentialSaving(t16_20, 2, false);
            ctx.R13 = r13_20 + 8u;
            uint t950 = ctx.R14;
            Cycles += JumpCycles(t950, (t950 & 1u) != 0u);
            if ((t950 & 0xFFFFFFFEu) != entryL)
            {
                switch (t950 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t950 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x020174A0u, t950);
                uint t951;
                t951 = ctx.R14;
                IndirectJump(ctx, t950);
                TailJump(ctx, t951, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
            return;
        L16:
            ;
            // Entered when an input is a NaN, and falls through into L17.
            Cycles += FetchCycles(33649824u, 1, false);
            uint t955 = ctx.R3;
            ctx.R1 = t955;
        L17:
            ;
            // The returned pair is R0 = 0xFFFFFFFF and R1 = 0x7FFFFFFF. Its exponent field is all
            // ones and its fraction is nonzero, which IEEE 754 treats as a NaN regardless of the
            // inputs.
            Cycles += 1L + FetchCycles(33649824u, 4, false);
            ctx.R0 = uint.MaxValue;
            ctx.R1 = ctx.R0 & 2147483647u;
            uint r13_18 = ctx.R13;
            uint t16_18 = r13_18;
            ctx.R4 = Read32(t16_18);
            ctx.R14 = Read32(t16_18 + 4u);
            Cycles -= SequentialSaving(t16_18, 2, false);
            ctx.R13 = r13_18 + 8u;
            uint t976 = ctx.R14;
            Cycles += JumpCycles(t976, (t976 & 1u) != 0u);
            if ((t976 & 0xFFFFFFFEu) != entryL)
            {
                switch (t976 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t976 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x020174B4u, t976);
                uint t977;
                t977 = ctx.R14;
                IndirectJump(ctx, t976);
                TailJump(ctx, t977, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
            return;
        L18:
            ;
            // The exponent overflowed during renormalisation. R12 still contains the sign bit in
            // bit 11, so comparing it with 2048 gives the result sign. R0:R1 are then set to that
            // signed infinity.
            Cycles += 1L + FetchCycles(33649856u, 6, false) + FetchCycles(33649888u, 2, false);
            uint t981;
            t981 = ctx.R12;
            uint t983 = 2048u;
            uint t986 = t981 - t983;
            ctx.N = (int)t986 < 0;
            ctx.Z = t986 == 0u;
            ctx.C = t981 >= t983;
            ctx.V = (int)((t981 ^ t983) & (t981 ^ t986)) < 0;
            if (ctx.N == ctx.V)
                ctx.R14 = 2147483648u;
            if (ctx.N != ctx.V)
                ctx.R14 = 0u;
            Cycles += ReadWordCycles(33649896u);
            // Writes the same signed infinity pattern as L15, using 0x7FF00000 and a zero low
            // word, and then returns through the shared dispatch, tagged with 0x020174E4.
            ctx.R1 = 2146435072u;
            ctx.R1 = ctx.R14 | ctx.R1;
            ctx.R0 = 0u;
            uint r13_19 = ctx.R13;
            uint t16_19 = r13_19;
            ctx.R4 = Read32(t16_19);
            ctx.R14 = Read32(t16_19 + 4u);
            Cycles -= SequentialSaving(t16_19, 2, false);
            ctx.R13 = r13_19 + 8u;
            uint t1002 = ctx.R14;
            Cycles += JumpCycles(t1002, (t1002 & 1u) != 0u);
            if ((t1002 & 0xFFFFFFFEu) != entryL)
            {
                switch (t1002 & ~1u)
                {
                    case 0x02017200u:
                        goto L0;
                    case 0x02017238u:
                        goto L1;
                    case 0x02017274u:
                        goto L2;
                    case 0x02017290u:
                        goto L3;
                    case 0x0201729Cu:
                        goto L4;
                    case 0x020172B8u:
                        goto L5;
                    case 0x020172FCu:
                        goto L6;
                    case 0x02017344u:
                        goto L7;
                    case 0x02017368u:
                        goto L8;
                    case 0x020173A8u:
                        goto L9;
                    case 0x020173D4u:
                        goto L10;
                    case 0x020173F8u:
                        goto L11;
                    case 0x02017418u:
                        goto L12;
                    case 0x0201745Cu:
                        goto L13;
                    case 0x0201746Cu:
                        goto L14;
                    case 0x02017490u:
                        goto L15;
                    case 0x020174A4u:
                        goto L16;
                    case 0x020174A8u:
                        goto L17;
                    case 0x020174C8u:
                        goto L18;
                }
                if ((t1002 & 0xFFFFFFFEu) - 0x020171D6u < 0x316u)
                    throw JumpError("FUN_020171D4", 0x020174E4u, t1002);
                uint t1003;
                t1003 = ctx.R14;
                IndirectJump(ctx, t1002);
                TailJump(ctx, t1003, entryL);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1U) << 5), 255);
        }
    }
}
