/*
 * Subtracts the IEEE-754 double in R3:R2 from the one in R1:R0 (high word in the odd register) on
 * the emulated ARM9 state in ctx, leaves the result in R1:R0, and charges modeled cycles to
 * Scheduler as it goes. The method runs as a loop over a switch on guest block addresses. The
 * entry block orders the operands; later blocks split sign-and-exponent from a fraction with an
 * explicit leading one at bit 63, then align, subtract, normalize, round and pack, while zero or
 * all-ones exponents branch to blocks that return fixed or passed-through values. Local functions
 * share ctx and the captured entry return address. Every exit reads R4 and the return address from
 * the stack through PopReturn, then lets ReturnTo decide between resuming a block here, leaving,
 * or passing control elsewhere.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Start addresses of the blocks that execution may enter other than by falling
            /// through. The pending-resume scan tries them in this order, and ReturnTo treats a
            /// popped address found here as a jump back into this method.
            /// </summary>
            private static readonly uint[] Blocks_02017514 =
            {
                0x02017534, 0x0201756C, 0x020175A8, 0x020175D0, 0x02017614,
                0x0201764C, 0x02017668, 0x0201769C, 0x020176A4, 0x020176C0,
                0x020176E4, 0x02017700, 0x02017738, 0x02017780, 0x020177A4,
                0x020177E4, 0x02017810, 0x0201781C, 0x02017838, 0x02017848,
                0x0201786C, 0x02017880, 0x02017884, 0x02017894, 0x020178A4,
            };

            /// <summary>
            /// Expects the stack at R13 to hold a saved R4 followed by a return address, because
            /// every exit pops those two words and this method never pushes them. R2, R3, R4, R12
            /// and R14 are overwritten as scratch.
            /// </summary>
            public static void static_0_02017514(RecompContext ctx)
            {
                NoteEntry(0x02017514);
                // Taken before R14 is reused as scratch. Bit 0 is cleared so a Thumb return
                // address still compares equal in ReturnTo.
                uint saveReturn = ctx.R14 & ~1u;

                // Charges the cost of a taken branch and returns the target, so block switches
                // read as "block = Jump(x)".
                uint Jump(uint target)
                {
                    Scheduler.Cycles += JumpCycles(target, false);
                    return target;
                }

                // Sets N, Z, C and V the way an ARM SUBS does: C means no borrow, and V flags
                // signed overflow. For example, Subtract(5, 32) gives 0xFFFFFFE5 with N set and V
                // clear, so N != V reads as signed "less than".
                uint Subtract(uint left, uint right)
                {
                    uint result = left - right;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                    return result;
                }

                // Subtract-with-borrow over the C left by the low-word subtraction. Only N and V
                // are updated, so callers that branch on the result look at N, the top bit of the
                // new high word.
                uint SubtractBorrow(uint left, uint right)
                {
                    uint result = left - right - (ctx.C ? 0u : 1u);
                    ctx.N = (int)result < 0;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                    return result;
                }

                // Sets flags as an ARM CMN (compare by addition). With right = 0x200000 it finds
                // an 11-bit field that is all ones at bits 31..21: 0xFFE00000 + 0x200000 wraps to
                // 0 and sets Z.
                void CompareNegative(uint left, uint right)
                {
                    uint result = left + right;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < left;
                    ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                }

                // Shifting the high word left by one drops its bit 31 and moves it into C. Z is
                // therefore set exactly when the other 63 bits are all zero; callers use this to
                // ask whether a fraction is empty regardless of that top bit.
                void TestMantissa(uint low, uint high)
                {
                    ctx.R4 = low | high << 1;
                    ctx.N = (int)ctx.R4 < 0;
                    ctx.Z = ctx.R4 == 0;
                    ctx.C = (high & 0x80000000) != 0;
                }

                // Shifts R1:R0 left until R1's top bit is set and lowers the exponent in R12 by
                // the same count. Callers only reach it with R1 non-zero and its top bit clear, so
                // the shift is 1 to 31. Example: R1 = 0x00400000 has 9 leading zeros, so R1
                // becomes 0x80000000 | R0 >> 23, R0 is shifted left by 9, and R12 drops by 9.
                void Normalize()
                {
                    ctx.R4 = uint.LeadingZeroCount(ctx.R1);
                    ctx.R1 = Shifter.LSL(ctx.R1, ctx.R4 & 0xFF);
                    ctx.R4 = 32 - ctx.R4;
                    ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R4 & 0xFF);
                    ctx.R4 = 32 - ctx.R4;
                    ctx.R0 = Shifter.LSL(ctx.R0, ctx.R4 & 0xFF);
                    ctx.R12 = ctx.R12 - ctx.R4;
                }

                // Used when the exponent in R12 is zero or negative. It shifts the mantissa right
                // by 12 - R12, so the leading bit lands in the fraction field and the exponent
                // field stays zero, then ORs the sign from R14 into R1. Shifts of 32 or more first
                // move R1 into R0. Example: R12 = -30 gives a shift of 42, which becomes a word
                // move plus a shift of 10. Bits shifted out are dropped with no rounding.
                void Denormalize()
                {
                    ctx.R12 = 12 - ctx.R12;
                    Subtract(ctx.R12, 32);
                    if (ctx.N == ctx.V)
                    {
                        ctx.R0 = ctx.R1;
                        ctx.R1 = 0;
                        ctx.R12 = ctx.R12 - 32;
                    }
                    ctx.R4 = 32 - ctx.R12;
                    ctx.R0 = Shifter.LSR(ctx.R0, ctx.R12 & 0xFF);
                    ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R4 & 0xFF);
                    ctx.R1 = ctx.R14 | Shifter.LSR(ctx.R1, ctx.R12 & 0xFF);
                }

                // Builds the double from the mantissa with its leading one at bit 63, the sign in
                // R14 (0 or 0x80000000) and a sign-free exponent in R12. R0 takes mantissa bits
                // 42..11. Doubling R1 and shifting it right by 12 drops the leading one and keeps
                // 20 fraction bits. The exponent then goes in at bit 20.
                void Pack()
                {
                    ctx.R0 = ctx.R0 >> 11;
                    ctx.R0 = ctx.R0 | ctx.R1 << 21;
                    ctx.R1 = ctx.R1 + ctx.R1;
                    ctx.R1 = ctx.R14 | ctx.R1 >> 12;
                    ctx.R1 = ctx.R1 | ctx.R12 << 20;
                }

                // Acts as a two-register pop: R4 comes from [R13] and the return address from
                // [R13+4], then R13 moves up by 8. The branch cost depends on whether bit 0 of the
                // popped address selects Thumb state.
                uint PopReturn()
                {
                    uint restoreAddress = ctx.R13;
                    ctx.R4 = Memory.Read32(restoreAddress);
                    ctx.R14 = Memory.Read32(restoreAddress + 4);
                    Scheduler.Cycles -= SequentialSaving(restoreAddress, 2, false);
                    ctx.R13 = restoreAddress + 8;
                    uint jumpTarget = ctx.R14;
                    Scheduler.Cycles += JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                    return jumpTarget;
                }

                // Returns true with next set to a block of this method when the popped address is
                // one. Otherwise it returns false after fixing the CPSR state bit, and the caller
                // must return.
                bool ReturnTo(uint jumpTarget, uint errorAddress, out uint next)
                {
                    next = jumpTarget & ~1u;
                    if (next != saveReturn)
                    {
                        if (Array.IndexOf(Blocks_02017514, next) >= 0)
                        {
                            return true;
                        }
                        // Unsigned wrap makes this a single range test: it catches any address
                        // from 0x02017516 up to 0x020178B7 that is not a listed block start, while
                        // addresses below the method wrap to large values and fall through to the
                        // indirect jump.
                        if (next - 0x02017516 < 0x3A2)
                        {
                            throw JumpError("static_0_02017514", errorAddress, jumpTarget);
                        }
                        // Read before IndirectJump runs, so TailJump receives the R14 popped here
                        // together with the entry return address.
                        uint indirectReturn = ctx.R14;
                        IndirectJump(ctx, jumpTarget);
                        TailJump(ctx, indirectReturn, saveReturn);
                    }
                    // Bit 5 of CPSR is the ARM Thumb state bit; it is set from bit 0 of R14, which
                    // at this point holds the address just popped.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
                    return false;
                }

                // Starts at the entry block unless a pending resume claims one of the listed block
                // addresses. The first one TakePendingResume accepts wins.
                uint block = 0x02017514;
                if (HasPendingResume)
                {
                    foreach (uint address in Blocks_02017514)
                    {
                        if (TakePendingResume(address))
                        {
                            block = address;
                            break;
                        }
                    }
                }

                // Each case is one guest block. Assigning block and continuing transfers control;
                // leaving the method happens only through ReturnTo returning false.
                while (true)
                {
                    switch (block)
                    {
                        // Only some block entries record themselves and service scheduler events
                        // once Cycles reaches NextEvent, so long paths still yield at these
                        // points.
                        case 0x02017514:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017500, 3, false);
                            NoteBlock(ctx, 0x02017514);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                HandleEvents(ctx, 0x02017514);
                            }
                            // A 64-bit unsigned subtraction of R3:R2 from R1:R0, held in R14:R12.
                            // Its final C says whether the first bit pattern is at least the
                            // second.
                            uint left = ctx.R0;
                            uint right = ctx.R2;
                            ctx.C = left >= right;
                            ctx.R12 = left - right;
                            uint high = ctx.R1;
                            uint highRight = ctx.R3;
                            uint borrow = ctx.C ? 0u : 1u;
                            ctx.C = high >= (ulong)highRight + borrow;
                            ctx.R14 = high - highRight - borrow;
                            if (ctx.C)
                            {
                                Scheduler.Cycles += JumpCycles(0x02017534, false);
                            }
                            else
                            {
                                Scheduler.Cycles += FetchCycles(0x02017520, 5, false);
                                // When the first pattern is smaller, the operands are swapped and
                                // both signs are flipped. Adding the difference with its top bit
                                // inverted to R3:R2 gives the first operand negated, and
                                // subtracting it from R1:R0 gives the second negated. A - B equals
                                // (-B) - (-A), so the result is unchanged. Example: 1.0 - 2.0
                                // continues as -2.0 - (-1.0).
                                ctx.R14 ^= 0x80000000;
                                uint sum = ctx.R2 + ctx.R12;
                                ctx.C = sum < ctx.R2;
                                ctx.R2 = sum;
                                ctx.R3 = ctx.R3 + ctx.R14 + (ctx.C ? 1u : 0u);
                                ctx.C = ctx.R0 >= ctx.R12;
                                ctx.R0 -= ctx.R12;
                                ctx.R1 = ctx.R1 - ctx.R14 - (ctx.C ? 0u : 1u);
                            }
                            block = 0x02017534;
                            continue;
                        }
                        case 0x02017534:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017520, 3, false) + FetchCycles(0x02017540, 5, false);
                            ctx.R14 = 0x80000000;
                            // R12 keeps the top 12 bits of the high word, the sign at bit 11 and
                            // the exponent below it. R1:R0 becomes the 52-bit fraction shifted up
                            // by 11 with bit 63 forced to the leading one, which overwrites the
                            // exponent's low bit left there by the shift.
                            ctx.R12 = ctx.R1 >> 20;
                            ctx.R1 = ctx.R14 | ctx.R1 << 11;
                            ctx.R1 = ctx.R1 | ctx.R0 >> 21;
                            ctx.R0 <<= 11;
                            // The exponent alone is R12 << 21. Z results when it is zero, or when
                            // it is all ones, because then adding 0x200000 wraps to zero. Either
                            // case leaves the normal path.
                            ctx.R4 = ctx.R12 << 21; ctx.Z = ctx.R4 == 0;
                            if (!ctx.Z)
                            {
                                ctx.Z = ctx.R4 + 0x200000 == 0;
                            }
                            if (ctx.Z)
                            {
                                block = Jump(0x02017738);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017540, 3, false) + FetchCycles(0x02017560, 3, false);
                            // Same unpacking for the second operand: its sign and exponent go to
                            // R4 and its fraction, with a leading one, goes to R3:R2. Only a zero
                            // exponent is tested here.
                            ctx.R4 = ctx.R3 >> 20;
                            ctx.R3 = ctx.R14 | ctx.R3 << 11;
                            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                            ctx.R2 <<= 11;
                            ctx.R14 = ctx.R4 << 21; ctx.Z = ctx.R14 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x02017780);
                                continue;
                            }
                            block = 0x0201756C;
                            continue;
                        }
                        case 0x0201756C:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017560, 2, false);
                            NoteBlock(ctx, 0x0201756C);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                HandleEvents(ctx, 0x0201756C);
                            }
                            // The exponent difference is taken on the sign-and-exponent fields. It
                            // is the true exponent difference only when both sign bits match,
                            // since then they cancel. A zero difference goes to the aligned
                            // subtraction.
                            ctx.R4 = ctx.R12 - ctx.R4; ctx.Z = ctx.R4 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x02017614);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017560, 2, false);
                            // Differences of 32 or less, as a signed compare, are aligned by a
                            // 64-bit shift. Larger ones are handled below with only the high word
                            // of the second mantissa.
                            Subtract(ctx.R4, 32);
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                block = Jump(0x020175A8);
                                continue;
                            }
                            Scheduler.Cycles += 2 + FetchCycles(0x02017560, 1, false) + FetchCycles(0x02017580, 8, false) + FetchCycles(0x020175A0, 1, false);
                            uint shift = ctx.R4;
                            // Differences of 56 or more are clamped to 63 before taking off 32, so
                            // the remaining right shift of R3 is 24 to 31. Example: 40 gives a
                            // shift of 8, and 60 clamps to a shift of 31, leaving only R3's
                            // leading one.
                            uint difference = shift - 56;
                            ctx.N = (int)difference < 0; ctx.C = shift >= 56; ctx.V = (int)((shift ^ 56u) & (shift ^ difference)) < 0;
                            if (ctx.N == ctx.V)
                            {
                                ctx.R4 = 63;
                            }
                            ctx.R4 -= 32;
                            ctx.R14 = 32 - ctx.R4;
                            // R14 collects every bit that the shift pushes out, all of R2 plus the
                            // low bits of R3. If any is set, bit 0 of the shifted value is forced
                            // to one as a sticky bit so rounding still sees an inexact result.
                            ctx.R14 = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFF); ctx.Z = ctx.R14 == 0;
                            ctx.R2 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFF);
                            if (!ctx.Z)
                            {
                                ctx.R2 = ctx.R2 | 1u;
                            }
                            // Subtracts the aligned value, which fits in one word, from the 64-bit
                            // first mantissa. N after the borrow tells whether the leading one
                            // survived at bit 63.
                            ctx.C = ctx.R0 >= ctx.R2; ctx.R0 -= ctx.R2;
                            ctx.R1 = SubtractBorrow(ctx.R1, 0);
                            // With bit 63 still set the result is already normalized and goes
                            // straight to rounding; otherwise it first passes through the
                            // normalization blocks at 0x020176C0.
                            if (ctx.N)
                            {
                                block = Jump(0x020175D0);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x020175A0, 1, false);
                            block = Jump(0x020176C0);
                            continue;
                        }
                        case 0x020175A8:
                        {
                            Scheduler.Cycles += 4 + FetchCycles(0x020175A0, 6, false) + FetchCycles(0x020175C0, 4, false);
                            // For a shift of 1 to 32, R2 << (32 - shift) holds the low bits that
                            // will be lost, and Z records whether they are all zero. Example: a
                            // shift of 4 tests R2 << 28.
                            ctx.R14 = 32 - ctx.R4;
                            ctx.R14 = Shifter.LSL(ctx.R2, ctx.R14 & 0xFF); ctx.Z = ctx.R14 == 0;
                            ctx.R14 = 32 - ctx.R4;
                            // A 64-bit logical right shift of R3:R2 by R4. The "& 0xFF" keeps only
                            // the low byte of the amount, as register-specified ARM shifts do.
                            ctx.R2 = Shifter.LSR(ctx.R2, ctx.R4 & 0xFF);
                            ctx.R2 = ctx.R2 | Shifter.LSL(ctx.R3, ctx.R14 & 0xFF);
                            ctx.R3 = Shifter.LSR(ctx.R3, ctx.R4 & 0xFF);
                            if (!ctx.Z)
                            {
                                ctx.R2 = ctx.R2 | 1u;
                            }
                            ctx.C = ctx.R0 >= ctx.R2; ctx.R0 -= ctx.R2;
                            ctx.R1 = SubtractBorrow(ctx.R1, ctx.R3);
                            // A clear bit 63 means the subtraction lost the leading one, so the
                            // result must be normalized before rounding.
                            if (!ctx.N)
                            {
                                block = Jump(0x020176C0);
                                continue;
                            }
                            block = 0x020175D0;
                            continue;
                        }
                        case 0x020175D0:
                        {
                            Scheduler.Cycles += FetchCycles(0x020175C0, 4, false) + FetchCycles(0x020175E0, 5, false);
                            NoteBlock(ctx, 0x020175D0);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                HandleEvents(ctx, 0x020175D0);
                            }
                            // R2 keeps the 21 low mantissa bits that packing discards, used below
                            // for rounding. R12 still holds sign and exponent together, so
                            // shifting it to bit 20 places the sign at bit 31 and the exponent
                            // beneath it.
                            ctx.R2 = ctx.R0 << 21;
                            ctx.R0 = ctx.R0 >> 11;
                            ctx.R0 = ctx.R0 | ctx.R1 << 21;
                            ctx.R1 = ctx.R1 + ctx.R1;
                            ctx.R1 = ctx.R1 >> 12;
                            ctx.R1 = ctx.R1 | ctx.R12 << 20;
                            uint roundBit = ctx.R2 & 0x80000000;
                            ctx.N = (int)roundBit < 0; ctx.Z = roundBit == 0; ctx.C = true;
                            // If the highest discarded bit is zero, the dropped part is below half
                            // a unit and the truncated value is returned as is.
                            if (ctx.Z)
                            {
                                ++Scheduler.Cycles;
                                if (ReturnTo(PopReturn(), 0x020175F0, out block))
                                {
                                    continue;
                                }
                                return;
                            }
                            Scheduler.Cycles += FetchCycles(0x020175E0, 3, false) + FetchCycles(0x02017600, 1, false);
                            // The discarded bits below the top one decide a tie. If they are all
                            // zero, the value lies exactly halfway and the low bit of R0 is tested
                            // instead, so an even result is kept (round half to even). Example:
                            // discarded 0x80000000 with R0 even returns unchanged.
                            uint doubled = ctx.R2 << 1;
                            ctx.N = (int)doubled < 0; ctx.Z = doubled == 0; ctx.C = (ctx.R2 & 0x80000000) != 0;
                            ctx.R2 = doubled;
                            if (ctx.Z)
                            {
                                ctx.R2 = ctx.R0 & 1u;
                                ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0;
                            }
                            if (ctx.Z)
                            {
                                ++Scheduler.Cycles;
                                if (ReturnTo(PopReturn(), 0x02017600, out block))
                                {
                                    continue;
                                }
                                return;
                            }
                            Scheduler.Cycles += 1 + FetchCycles(0x02017600, 4, false);
                            uint low = ctx.R0;
                            // Rounds up by one unit. A carry out of R0 is added into R1, and a
                            // carry through an all-ones fraction reaches the exponent field,
                            // giving the next power of two.
                            uint incremented = low + 1;
                            ctx.N = (int)incremented < 0; ctx.Z = incremented == 0; ctx.C = incremented < low; ctx.V = (int)((low ^ incremented) & (1u ^ incremented)) < 0;
                            ctx.R0 = incremented;
                            ctx.R1 = ctx.R1 + (ctx.C ? 1u : 0u);
                            if (ReturnTo(PopReturn(), 0x02017610, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x02017614:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017600, 3, false) + FetchCycles(0x02017620, 1, false);
                            // With equal exponents no alignment is needed. The full 64-bit
                            // mantissas are subtracted, so their leading ones cancel and the
                            // difference is exact.
                            uint left = ctx.R0;
                            uint right = ctx.R2;
                            uint difference = left - right;
                            ctx.C = left >= right; ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                            ctx.R0 = difference;
                            ctx.R1 = ctx.R1 - ctx.R3 - (ctx.C ? 0u : 1u);
                            ctx.R14 = ctx.R1 | ctx.R0;
                            ctx.N = (int)ctx.R14 < 0; ctx.Z = ctx.R14 == 0;
                            // A zero difference returns R1 = R0 = 0 with a clear sign bit,
                            // whatever the operands' signs.
                            if (ctx.Z)
                            {
                                block = Jump(0x020178A4);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017620, 5, false);
                            // Splits the combined field: bit 11 of R12 moves to bit 31 of R14 as
                            // the sign, and R12 keeps only the exponent, which the normalization
                            // steps lower.
                            ctx.R14 = ctx.R12 << 20;
                            ctx.R14 = ctx.R14 & 0x80000000;
                            ctx.R12 = ctx.R12 & ~0x800u;
                            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = true;
                            if (ctx.N)
                            {
                                block = Jump(0x0201769C);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017620, 1, false);
                            // When the high word is zero, the low word is moved up in one step and
                            // the exponent lowered by 32. If the moved word already has its top
                            // bit set, Normalize is skipped.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += JumpCycles(0x0201764C, false);
                            }
                            else
                            {
                                Scheduler.Cycles += FetchCycles(0x02017620, 1, false) + FetchCycles(0x02017640, 3, false);
                                ctx.R12 = ctx.R12 - 32;
                                ctx.N = (int)ctx.R0 < 0;
                                ctx.R1 = ctx.R0;
                                ctx.R0 = 0;
                                if (ctx.N)
                                {
                                    block = Jump(0x02017668);
                                    continue;
                                }
                            }
                            block = 0x0201764C;
                            continue;
                        }
                        case 0x0201764C:
                        {
                            Scheduler.Cycles += 3 + FetchCycles(0x02017640, 5, false) + FetchCycles(0x02017660, 2, false);
                            // Leaves the leading one at bit 63, so the exponent test below sees
                            // the final value.
                            Normalize();
                            block = 0x02017668;
                            continue;
                        }
                        case 0x02017668:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017660, 2, false);
                            // A positive exponent packs normally. Zero or negative means the
                            // result is below the smallest normal exponent and is shifted into
                            // subnormal form.
                            Subtract(ctx.R12, 0);
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                block = Jump(0x020176A4);
                                continue;
                            }
                            Scheduler.Cycles += 4 + FetchCycles(0x02017660, 4, false) + FetchCycles(0x02017680, 7, false);
                            Denormalize();
                            if (ReturnTo(PopReturn(), 0x02017698, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x0201769C:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017680, 1, false) + FetchCycles(0x020176A0, 1, false);
                            // Subtract against zero leaves V clear, so N == V means R1's top bit
                            // is clear, and only then is the exponent lowered by one. From
                            // 0x02017614 this block is reached only with that bit set.
                            Subtract(ctx.R1, 0);
                            if (ctx.N == ctx.V)
                            {
                                ctx.R12 = Subtract(ctx.R12, 1);
                            }
                            block = 0x020176A4;
                            continue;
                        }
                        case 0x020176A4:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x020176A0, 7, false);
                            // No rounding is needed on this path: both mantissas had their low 11
                            // bits zero after unpacking, subtraction and left shifts keep them
                            // zero, so Pack discards only zero bits.
                            Pack();
                            if (ReturnTo(PopReturn(), 0x020176BC, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x020176C0:
                        {
                            Scheduler.Cycles += FetchCycles(0x020176C0, 5, false);
                            // Same sign and exponent split as at 0x02017614, for a result that
                            // came from an aligned subtraction with sticky bits.
                            ctx.R14 = ctx.R12 << 20;
                            ctx.R14 = ctx.R14 & 0x80000000;
                            ctx.R12 = ctx.R12 & ~0x800u;
                            ctx.Z = ctx.R1 == 0; ctx.C = true;
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += JumpCycles(0x020176E4, false);
                            }
                            else
                            {
                                Scheduler.Cycles += FetchCycles(0x020176C0, 3, false) + FetchCycles(0x020176E0, 1, false);
                                ctx.R12 = ctx.R12 - 32;
                                ctx.N = (int)ctx.R0 < 0;
                                ctx.R1 = ctx.R0;
                                ctx.R0 = 0;
                                if (ctx.N)
                                {
                                    block = Jump(0x02017700);
                                    continue;
                                }
                            }
                            block = 0x020176E4;
                            continue;
                        }
                        case 0x020176E4:
                        {
                            Scheduler.Cycles += 3 + FetchCycles(0x020176E0, 7, false);
                            Normalize();
                            block = 0x02017700;
                            continue;
                        }
                        case 0x02017700:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017700, 3, false);
                            // V is cleared so the condition is a signed "greater than zero" test.
                            // A positive exponent gets its sign back at bit 11 and rejoins
                            // rounding at 0x020175D0, because the sticky bits may require rounding
                            // up.
                            ctx.N = (int)ctx.R12 < 0; ctx.Z = ctx.R12 == 0; ctx.V = false;
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                                block = Jump(0x020175D0);
                                continue;
                            }
                            Scheduler.Cycles += 4 + FetchCycles(0x02017700, 5, false) + FetchCycles(0x02017720, 6, false);
                            Denormalize();
                            if (ReturnTo(PopReturn(), 0x02017734, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x02017738:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017720, 2, false) + FetchCycles(0x02017740, 3, false);
                            // R12 holds a 12-bit field, so the signed compare against 2048 only
                            // tests bit 11. R14 becomes 0x80000000 when the first operand's sign
                            // is set, and 0 otherwise.
                            uint exponent = ctx.R12;
                            uint difference = exponent - 2048;
                            ctx.N = (int)difference < 0; ctx.V = (int)((exponent ^ 2048u) & (exponent ^ difference)) < 0;
                            ctx.R14 = ctx.N == ctx.V ? 0x80000000 : 0u;
                            // Clearing bit 11 leaves the exponent. Zero means the first operand is
                            // zero or subnormal; otherwise its exponent is all ones.
                            ctx.R12 = ctx.R12 & ~0x800u; ctx.Z = ctx.R12 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x020177A4);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017740, 2, false);
                            // R1's bit 31 is the forced leading one, which TestMantissa drops, so
                            // Z means the first operand's fraction is zero. A non-zero fraction
                            // returns the fixed result at 0x02017880.
                            TestMantissa(ctx.R0, ctx.R1);
                            if (!ctx.Z)
                            {
                                block = Jump(0x02017880);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017740, 3, false) + FetchCycles(0x02017760, 3, false);
                            // Unpacks the second operand without forcing a leading one. R4 << 21
                            // isolates its exponent, and a zero exponent returns the
                            // all-ones-exponent result with the first operand's sign.
                            ctx.R4 = ctx.R3 >> 20;
                            ctx.R3 = ctx.R3 << 11;
                            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                            ctx.R2 = ctx.R2 << 11;
                            uint shifted = ctx.R4 << 21;
                            ctx.N = (int)shifted < 0; ctx.Z = shifted == 0; ctx.C = (ctx.R4 & 0x800) != 0;
                            ctx.R4 = shifted;
                            if (ctx.Z)
                            {
                                block = Jump(0x0201786C);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017760, 2, false);
                            // Only a second operand with an all-ones exponent continues. Its
                            // fraction then decides between the two fixed results.
                            CompareNegative(ctx.R4, 0x200000);
                            if (!ctx.Z)
                            {
                                block = Jump(0x0201786C);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017760, 2, false);
                            // After the shift by 11, bit 31 of R3 is the exponent's low bit, which
                            // TestMantissa drops, so only the 52 fraction bits are tested.
                            TestMantissa(ctx.R2, ctx.R3);
                            if (ctx.Z)
                            {
                                block = Jump(0x02017894);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017760, 1, false);
                            block = Jump(0x02017880);
                            continue;
                        }
                        case 0x02017780:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017780, 6, false);
                            NoteBlock(ctx, 0x02017780);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                HandleEvents(ctx, 0x02017780);
                            }
                            // Reached with the second operand's exponent zero, or from 0x020177A4
                            // with R4 rebuilt from the second exponent and the first sign. The
                            // compare with 2048 again reduces to bit 11 and sets R14 to that sign.
                            // Both fields are then stripped to bare exponents.
                            uint exponent = ctx.R4;
                            uint difference = exponent - 2048;
                            ctx.N = (int)difference < 0; ctx.V = (int)((exponent ^ 2048u) & (exponent ^ difference)) < 0;
                            ctx.R14 = ctx.N == ctx.V ? 0x80000000 : 0u;
                            ctx.R12 = ctx.R12 & ~0x800u;
                            ctx.R4 = ctx.R4 & ~0x800u; ctx.Z = ctx.R4 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x0201781C);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017780, 2, false);
                            // A non-zero exponent here is all ones. A non-zero fraction gives the
                            // fixed result, and a zero one gives the all-ones exponent with R14's
                            // sign.
                            TestMantissa(ctx.R2, ctx.R3);
                            if (!ctx.Z)
                            {
                                block = Jump(0x02017880);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x020177A0, 1, false);
                            block = Jump(0x0201786C);
                            continue;
                        }
                        case 0x020177A4:
                        {
                            Scheduler.Cycles += FetchCycles(0x020177A0, 2, false);
                            // The first exponent is zero. R1's forced leading one sits at bit 31
                            // and is dropped by the shift, so Z means the whole first operand is
                            // zero.
                            ctx.R4 = ctx.R0 | ctx.R1 << 1;
                            ctx.Z = ctx.R4 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x020177E4);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x020177A0, 5, false) + FetchCycles(0x020177C0, 6, false);
                            // A non-zero first operand with zero exponent has no implicit one. Its
                            // exponent is taken as 1, and the forced bit 31 is cleared again.
                            ctx.R12 = 1;
                            ctx.R1 = ctx.R1 & 0x7FFFFFFF;
                            ctx.R4 = ctx.R3 >> 20;
                            ctx.R3 = ctx.R3 << 11;
                            ctx.R3 = ctx.R3 | ctx.R2 >> 21;
                            ctx.R2 = ctx.R2 << 11;
                            ctx.R4 = ctx.R4 << 21; ctx.Z = ctx.R4 == 0;
                            if (!ctx.Z)
                            {
                                ctx.Z = ctx.R4 + 0x200000 == 0;
                            }
                            // After the zero and all-ones test, R4 is rebuilt as the second
                            // operand's bare exponent with the first operand's sign at bit 11, so
                            // the signs cancel in the difference at 0x0201756C.
                            ctx.R4 = ctx.R4 >> 21;
                            ctx.R4 = ctx.R4 | ctx.R14 >> 20;
                            if (ctx.Z)
                            {
                                block = Jump(0x02017780);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x020177C0, 2, false) + FetchCycles(0x020177E0, 1, false);
                            // A normal second operand gets its leading one, and R12 gets the first
                            // sign back before joining the aligned subtraction.
                            ctx.R3 = ctx.R3 | 0x80000000;
                            ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                            block = Jump(0x0201756C);
                            continue;
                        }
                        case 0x020177E4:
                        {
                            Scheduler.Cycles += FetchCycles(0x020177E0, 6, false);
                            // The first operand is zero, so the result follows from the second.
                            // Its sign and exponent go to R12 and its fraction, without a leading
                            // one, to R1:R0 for testing.
                            ctx.R12 = ctx.R3 >> 20;
                            ctx.R1 = ctx.R3 << 11;
                            ctx.R1 = ctx.R1 | ctx.R2 >> 21;
                            ctx.R0 = ctx.R2 << 11;
                            ctx.R4 = ctx.R12 << 21; ctx.Z = ctx.R4 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x02017810);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x020177E0, 1, false) + FetchCycles(0x02017800, 1, false);
                            // A second exponent that is neither zero nor all ones returns the raw
                            // second operand unchanged from R3:R2.
                            CompareNegative(ctx.R4, 0x200000);
                            if (!ctx.Z)
                            {
                                block = Jump(0x02017838);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017800, 2, false);
                            // With the second exponent all ones, a non-zero fraction gives the
                            // fixed result, and a zero one the all-ones exponent with R14's sign.
                            TestMantissa(ctx.R0, ctx.R1);
                            if (!ctx.Z)
                            {
                                block = Jump(0x02017884);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017800, 1, false);
                            block = Jump(0x0201786C);
                            continue;
                        }
                        case 0x02017810:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017800, 2, false);
                            // Both operands are zero when the second fraction is also zero, and
                            // the result is positive zero. Otherwise the raw second operand is
                            // returned.
                            TestMantissa(ctx.R0, ctx.R1);
                            if (ctx.Z)
                            {
                                block = Jump(0x020178A4);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017800, 1, false);
                            block = Jump(0x02017838);
                            continue;
                        }
                        case 0x0201781C:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017800, 1, false) + FetchCycles(0x02017820, 1, false);
                            // The second exponent is zero; R3's bit 31 is zero here, so Z means
                            // the whole second operand is zero, and then the first operand is
                            // repacked unchanged.
                            ctx.R4 = ctx.R2 | ctx.R3 << 1;
                            ctx.Z = ctx.R4 == 0;
                            if (ctx.Z)
                            {
                                block = Jump(0x02017848);
                                continue;
                            }
                            Scheduler.Cycles += FetchCycles(0x02017820, 5, false);
                            // A subnormal second operand takes exponent 1 with no leading one.
                            // R14's sign is written into both combined fields so it cancels in the
                            // exponent difference.
                            ctx.R4 = 1;
                            ctx.R3 = ctx.R3 & 0x7FFFFFFF;
                            ctx.R12 = ctx.R12 | ctx.R14 >> 20;
                            ctx.R4 = ctx.R4 | ctx.R14 >> 20;
                            block = Jump(0x0201756C);
                            continue;
                        }
                        case 0x02017838:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x02017820, 2, false) + FetchCycles(0x02017840, 2, false);
                            // Returns the unmodified words of the second operand from R3:R2.
                            ctx.R1 = ctx.R3;
                            ctx.R0 = ctx.R2;
                            if (ReturnTo(PopReturn(), 0x02017844, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x02017848:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x02017840, 6, false) + FetchCycles(0x02017860, 3, false);
                            // Repacks the first operand alone. Its mantissa still has bit 63 set,
                            // so N is set, the exponent is not lowered, and Pack keeps the
                            // exponent in R12 with the sign in R14.
                            Subtract(ctx.R1, 0);
                            if (ctx.N == ctx.V)
                            {
                                ctx.R12 = Subtract(ctx.R12, 1);
                            }
                            Pack();
                            if (ReturnTo(PopReturn(), 0x02017868, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x0201786C:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x02017860, 5, false);
                            // Charges a word read at 0x020178B4 for the constant set on the next
                            // line. The result has an all-ones exponent, a zero fraction and the
                            // sign from R14.
                            Scheduler.Cycles += ReadWordCycles(0x020178B4);
                            ctx.R1 = 0x7FF00000;
                            ctx.R1 = ctx.R14 | ctx.R1;
                            ctx.R0 = 0;
                            if (ReturnTo(PopReturn(), 0x0201787C, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x02017880:
                        {
                            Scheduler.Cycles += FetchCycles(0x02017880, 1, false);
                            ctx.R1 = ctx.R3;
                            block = 0x02017884;
                            continue;
                        }
                        case 0x02017884:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x02017880, 4, false);
                            // Sets every bit except the sign, that is an all-ones exponent with a
                            // non-zero fraction, whatever the inputs. Entering through 0x02017880
                            // gives the same result.
                            ctx.R0 = uint.MaxValue;
                            ctx.R1 = ctx.R0 & 0x7FFFFFFF;
                            if (ReturnTo(PopReturn(), 0x02017890, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x02017894:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x02017880, 3, false) + FetchCycles(0x020178A0, 1, false);
                            // Gives the same fixed result as 0x02017884, here for two all-ones
                            // exponents whose fractions are both zero.
                            ctx.R0 = uint.MaxValue;
                            ctx.R1 = ctx.R0 & 0x7FFFFFFF;
                            if (ReturnTo(PopReturn(), 0x020178A0, out block))
                            {
                                continue;
                            }
                            return;
                        }
                        case 0x020178A4:
                        {
                            Scheduler.Cycles += 1 + FetchCycles(0x020178A0, 4, false);
                            // Zero in both words, a positive zero, for an exact cancellation or
                            // for two zero operands.
                            ctx.R1 = 0;
                            ctx.R0 = 0;
                            if (ReturnTo(PopReturn(), 0x020178B0, out block))
                            {
                                continue;
                            }
                            return;
                        }
                    }
                }
            }
        }
    }
}
