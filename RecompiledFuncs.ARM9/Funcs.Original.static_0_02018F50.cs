/*
 * Adds the magnitudes of two IEEE-754 single-precision bit patterns held in R0 and R1 of the
 * emulated ARM9 context and leaves the rounded result in R0, keeping the sign of the operand with
 * the larger unsigned bit pattern. The entry block puts the operands in order and splits each into
 * a sign-and-exponent value and a mantissa. From there, values with normal exponents take the
 * common align, add and round path (33656708, 33656732, 33656764), while exponent fields of 0 or
 * 255 branch to the special-case blocks. All control flow runs through the `block` variable inside
 * one loop, and each block charges CPUTiming costs to Scheduler.Cycles. Every exit goes through
 * ReturnFrom, which returns to the caller, re-enters a block of this function, or hands control
 * elsewhere when R14 no longer matches its value at entry. A pending resume can start the loop at
 * any block listed in BlockAddresses.
 */
using System;
using LibRecomp;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest addresses of every block except the entry that the loop can be started at or sent
        /// to. The pending-resume scan on entry and ReturnFrom both look addresses up here, and
        /// each address has a matching case in the switch.
        /// </summary>
        private static readonly uint[] BlockAddresses =
        {
            33656708u, 33656732u, 33656764u, 33656804u,
            33656868u, 33656892u, 33656904u, 33656960u,
            33656996u, 33657048u, 33657100u, 33657108u,
            33657132u, 33657156u, 33657164u, 33657176u
        };

        /// <summary>
        /// Performs the return jump to R14 that every exit block shares. returnAddress is the
        /// caller's R14 captured at entry with bit 0 cleared, and jumpAddress is the guest address
        /// of the return instruction, used only in the error report. Returns false after pointing
        /// block at one of this function's blocks so the loop carries on there, and true when the
        /// caller should return.
        /// </summary>
        private static bool ReturnFrom(RecompContext ctx, uint returnAddress, uint jumpAddress, ref uint block)
        {
            uint target = ctx.R14;
            // The flag passed for the jump cost is bit 0 of the target, which selects the
            // instruction-set state as an ARM BX does.
            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1) != 0);
            // An R14 equal to its value at entry is the ordinary return; anything else means the
            // link register changed while this routine ran, and the target has to be resolved.
            if ((target & 4294967294u) != returnAddress)
            {
                uint address = target & 4294967294u;
                // A target that starts one of this function's own blocks is followed in place by
                // switching the loop to that block.
                if (Array.IndexOf(BlockAddresses, address) >= 0)
                {
                    block = address;
                    return false;
                }
                // Unsigned wrap-around makes this single comparison a range test that is true only
                // for 33656658 through 33657183. A target inside the function that is not a block
                // start is therefore reported as a jump error instead of being run.
                if (address - 33656658u < 526u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("static_0_02018F50", jumpAddress, target);
                }
                // R14 is read before IndirectJump so that TailJump receives the link value as it
                // was at the jump, together with the entry return address.
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // Bit 5 of CPSR is the ARM Thumb state bit. It is copied from bit 0 of R14 to match
            // the state switch of a BX, and the other CPSR bits are kept.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5), 255);
            return true;
        }

        /// <summary>
        /// Expects the two operands in R0 and R1 and returns the result in R0. R1, R2, R3 and R12
        /// serve as scratch, and the condition flags in ctx are left as the last executed block set
        /// them.
        /// </summary>
        public static void static_0_02018F50(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33656656u);
            // The caller's return address is taken once, with bit 0 cleared, so that ReturnFrom
            // can tell a plain return from a changed R14.
            uint r14 = ctx.R14 & 4294967294u;
            uint block = 33656656u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Only the first listed block with a pending resume is used. The entry block is
                // not in BlockAddresses, so a resume can never select it, and with no match the
                // loop starts at the entry.
                foreach (uint address in BlockAddresses)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(address))
                    {
                        block = address;
                        break;
                    }
                }
            }
            // Each case is one block: it sets block and continues, or returns once ReturnFrom
            // reports that the call is finished.
            while (true)
            {
                switch (block)
                {
                    case 33656656u:
                    {
                        // Only the entry block, 33656708 and 33656892 note themselves and poll for
                        // due scheduler events. The latter two are reached by jumps back from
                        // later blocks (33656904 and 33656996).
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656640u, 4, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656672u, 5, false);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33656656u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33656656u);
                        }
                        // Orders the operands by unsigned bit pattern. When R0 < R1, R12 holds R0
                        // - R1 modulo 2^32, and subtracting it from R0 while adding it to R1 swaps
                        // the two without a temporary. Example: R0 = 5 and R1 = 9 give R12 = -4,
                        // so R0 becomes 9 and R1 becomes 5.
                        uint num = ctx.R0;
                        uint num2 = ctx.R1;
                        uint num3 = num - num2;
                        ctx.C = num >= num2;
                        ctx.R12 = num3;
                        if (!ctx.C)
                        {
                            ctx.R0 -= ctx.R12;
                        }
                        if (!ctx.C)
                        {
                            ctx.R1 += ctx.R12;
                        }
                        // R3 keeps bits 23-31 of the larger operand, so bit 8 of R3 is its sign
                        // and bits 0-7 its exponent. R0 becomes the 23-bit mantissa moved up to
                        // bits 8-30 with bit 31 set as the implicit leading one, which leaves bits
                        // 0-7 free for rounding.
                        ctx.R2 = 2147483648u;
                        ctx.R3 = ctx.R0 >> 23;
                        ctx.R0 = ctx.R2 | (ctx.R0 << 8);
                        uint num4 = ctx.R3 & 0xFFu;
                        ctx.Z = num4 == 0;
                        ctx.R12 = num4;
                        // The compare with 255 runs only when the exponent is nonzero. Z therefore
                        // ends up set exactly for an exponent field of 0 or 255, and both cases go
                        // to 33656804.
                        if (!ctx.Z)
                        {
                            uint num7 = ctx.R12 - 255u;
                            ctx.Z = num7 == 0;
                        }
                        if (ctx.Z)
                        {
                            // JumpCycles charges the cost of each taken branch before the loop
                            // continues at the target.
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656804u, false);
                            block = 33656804u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656672u, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656704u, 1, false);
                        // R12 takes the second operand's sign and exponent in the same 9-bit form
                        // as R3, and R1 takes its mantissa with bit 31 forced on. R2 gets only the
                        // exponent, and a zero exponent sends control to 33656868.
                        ctx.R12 = ctx.R1 >> 23;
                        ctx.R1 = ctx.R2 | (ctx.R1 << 8);
                        uint num8 = ctx.R12 & 0xFFu;
                        ctx.Z = num8 == 0;
                        ctx.R2 = num8;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656868u, false);
                            block = 33656868u;
                            continue;
                        }
                        block = 33656708u;
                        continue;
                    }
                    case 33656708u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656704u, 2, false);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33656708u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33656708u);
                        }
                        // Aligns R1 to R0's exponent. R12 becomes the difference of the two 9-bit
                        // sign-and-exponent values, and when that difference is nonzero R1 is
                        // shifted right by it.
                        uint num9 = ctx.R3;
                        uint num10 = ctx.R12;
                        uint num11 = num9 - num10;
                        ctx.Z = num11 == 0;
                        ctx.C = num9 >= num10;
                        ctx.R12 = num11;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656732u, false);
                        }
                        else
                        {
                            Scheduler.Cycles += 2 + LibRecomp.ARM9.CPUTiming.FetchCycles(33656704u, 4, false);
                            // R2 = R1 << (32 - d) captures the bits that the right shift drops. If
                            // any of them were set, bit 0 of R1 is forced on as a sticky bit so
                            // rounding still sees an inexact value. Example: d = 3 keeps R1's low
                            // three bits in R2 through a left shift of 29.
                            ctx.R2 = 32u - ctx.R12;
                            uint num12 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
                            ctx.Z = num12 == 0;
                            ctx.R2 = num12;
                            ctx.R1 = Shifter.LSR(ctx.R1, ctx.R12 & 0xFFu);
                            if (!ctx.Z)
                            {
                                ctx.R1 |= 1u;
                            }
                        }
                        block = 33656732u;
                        continue;
                    }
                    case 33656732u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656704u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656736u, 1, false);
                        // Adds the aligned mantissas. With the leading one at bit 31 the sum can
                        // carry out of 32 bits, which means the mantissa doubled.
                        uint num13 = ctx.R0;
                        uint num14 = ctx.R1;
                        uint num15 = num13 + num14;
                        ctx.C = num15 < num13;
                        ctx.V = (int)((num13 ^ num15) & (num14 ^ num15)) < 0;
                        ctx.R0 = num15;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656764u, false);
                        }
                        else
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656736u, 6, false);
                            // On carry, the sum is shifted right one place with the carry moved
                            // into bit 31, and the bit shifted out is ORed back into bit 0 so
                            // rounding does not lose it. The exponent in R3 then goes up by one.
                            ctx.R1 = ctx.R0 & 1u;
                            ctx.R0 = ctx.R1 | ((ctx.R0 >> 1) | (ctx.C ? 2147483648u : 0u));
                            ctx.R3 += 1;
                            // An exponent field that reaches 255 after the increment is an
                            // overflow and is handled at 33657132.
                            ctx.R2 = ctx.R3 & 0xFFu;
                            uint num16 = ctx.R2;
                            uint num17 = 255u;
                            uint num18 = num16 - num17;
                            ctx.Z = num18 == 0;
                            ctx.C = num16 >= num17;
                            ctx.V = (int)((num16 ^ num17) & (num16 ^ num18)) < 0;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657132u, false);
                                block = 33657132u;
                                continue;
                            }
                        }
                        block = 33656764u;
                        continue;
                    }
                    case 33656764u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656736u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656768u, 5, false);
                        // Packs and rounds. R1 keeps the 8 bits below the mantissa, and doubling
                        // R0 drops the implicit bit at 31. The shift right by 9 leaves the 23
                        // stored mantissa bits, and R3 << 23 places the exponent in bits 23-30 and
                        // R3's bit 8 as the sign in bit 31.
                        ctx.R1 = ctx.R0 & 0xFFu;
                        ctx.R0 += ctx.R0;
                        ctx.R0 >>= 9;
                        ctx.R0 |= ctx.R3 << 23;
                        // Rounds to nearest: when bit 7 of the dropped byte is clear, the
                        // truncated value is returned as it is.
                        uint num19 = ctx.R1 & 0x80u;
                        ctx.N = (int)num19 < 0;
                        ctx.Z = num19 == 0;
                        if (ctx.Z)
                        {
                            if (ReturnFrom(ctx, r14, 33656784u, ref block))
                            {
                                return;
                            }
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656768u, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656800u, 1, false);
                        // Bit 7 is set here. If the lower seven bits are all zero the value is an
                        // exact half, and R1 takes the result's lowest bit so that only an odd
                        // result is incremented (ties to even). Example: a dropped byte of 0x80
                        // leaves an even result alone, while 0x81 always adds one. A carry out of
                        // the mantissa moves into the exponent field on its own.
                        uint num20 = ctx.R1 & 0x7Fu;
                        ctx.N = (int)num20 < 0;
                        ctx.Z = num20 == 0;
                        ctx.R1 = num20;
                        if (ctx.Z)
                        {
                            uint num21 = ctx.R0 & 1u;
                            ctx.N = (int)num21 < 0;
                            ctx.Z = num21 == 0;
                            ctx.R1 = num21;
                        }
                        if (!ctx.Z)
                        {
                            ctx.R0 += 1;
                        }
                        if (ReturnFrom(ctx, r14, 33656800u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33656804u:
                    {
                        // Reached when the larger operand's exponent field is 0 or 255. R3 is at
                        // most 0x1FF, so R3 - 256 cannot overflow and is non-negative exactly when
                        // the sign bit is set. R2 therefore becomes 0x80000000 for a negative
                        // operand and 0 otherwise.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656800u, 5, false);
                        uint num22 = ctx.R3;
                        uint num23 = 256u;
                        uint num24 = num22 - num23;
                        ctx.N = (int)num24 < 0;
                        ctx.V = (int)((num22 ^ num23) & (num22 ^ num24)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            ctx.R2 = 2147483648u;
                        }
                        if (ctx.N != ctx.V)
                        {
                            ctx.R2 = 0u;
                        }
                        uint num25 = ctx.R3 & 0xFFu;
                        ctx.Z = num25 == 0;
                        ctx.R3 = num25;
                        // A zero exponent field goes to 33656904; otherwise the field is 255.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656904u, false);
                            block = 33656904u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656800u, 2, false);
                        // Shifting out the forced bit 31 leaves only the 23 mantissa bits. A
                        // nonzero mantissa with exponent 255 is a NaN pattern, and 33657176
                        // returns 0x7FFFFFFF.
                        uint num26 = ctx.R0 << 1;
                        ctx.N = (int)num26 < 0;
                        ctx.Z = num26 == 0;
                        ctx.C = (ctx.R0 & 2147483648u) != 0;
                        ctx.R0 = num26;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657176u, false);
                            block = 33657176u;
                            continue;
                        }
                        // R0 has exponent 255 and a zero mantissa. R1 is still the untouched
                        // second operand here: its exponent goes to R12, and R1 << 9 keeps only
                        // its mantissa.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656832u, 4, false);
                        ctx.R12 = ctx.R1 >> 23;
                        ctx.R1 <<= 9;
                        uint num27 = ctx.R12 & 0xFFu;
                        ctx.N = (int)num27 < 0;
                        ctx.Z = num27 == 0;
                        ctx.R12 = num27;
                        // If the second operand's exponent field is zero, the result is R2's sign
                        // with exponent 255 from 33657164.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657164u, false);
                            block = 33657164u;
                            continue;
                        }
                        // An exponent field below 255 also yields the signed exponent-255,
                        // zero-mantissa result from 33657164.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656832u, 2, false);
                        uint num28 = ctx.R12;
                        uint num29 = 255u;
                        uint num30 = num28 - num29;
                        ctx.N = (int)num30 < 0;
                        ctx.Z = num30 == 0;
                        ctx.C = num28 >= num29;
                        ctx.V = (int)((num28 ^ num29) & (num28 ^ num30)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657164u, false);
                            block = 33657164u;
                            continue;
                        }
                        // The second operand also has exponent 255. A zero mantissa gives the same
                        // signed result from 33657164, and a nonzero one gives the 0x7FFFFFFF
                        // result from 33657176.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656832u, 2, false);
                        uint r19 = ctx.R1;
                        uint r20 = 0u;
                        uint num31 = r19 - r20;
                        ctx.N = (int)num31 < 0;
                        ctx.Z = num31 == 0;
                        ctx.C = r19 >= r20;
                        ctx.V = (int)((r19 ^ r20) & (r19 ^ num31)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657164u, false);
                            block = 33657164u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656864u, 1, false);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657176u, false);
                        block = 33657176u;
                        continue;
                    }
                    case 33656868u:
                    {
                        // Reached when the larger operand is normal and the second operand's
                        // exponent field is zero. R2 gets the sign as in 33656804 and R3 keeps
                        // only the exponent. A zero low byte in R12 goes to 33656996, which
                        // handles R1 as zero or subnormal.
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656864u, 6, false);
                        uint num32 = ctx.R3;
                        uint num33 = 256u;
                        uint num34 = num32 - num33;
                        ctx.N = (int)num34 < 0;
                        ctx.V = (int)((num32 ^ num33) & (num32 ^ num34)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            ctx.R2 = 2147483648u;
                        }
                        if (ctx.N != ctx.V)
                        {
                            ctx.R2 = 0u;
                        }
                        ctx.R3 &= 255u;
                        uint num35 = ctx.R12 & 0xFFu;
                        ctx.Z = num35 == 0;
                        ctx.R12 = num35;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656996u, false);
                            block = 33656996u;
                            continue;
                        }
                        block = 33656892u;
                        continue;
                    }
                    case 33656892u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656864u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656896u, 1, false);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33656892u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33656892u);
                        }
                        // Used when the other operand's exponent field is 255. R1 still holds that
                        // operand shifted up by 8, so one more left shift leaves only its mantissa
                        // bits. Nonzero gives the 0x7FFFFFFF result, and zero gives the signed
                        // exponent-255 result.
                        uint num36 = ctx.R1 << 1;
                        ctx.N = (int)num36 < 0;
                        ctx.Z = num36 == 0;
                        ctx.C = (ctx.R1 & 2147483648u) != 0;
                        ctx.R1 = num36;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657176u, false);
                            block = 33657176u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656896u, 1, false);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657164u, false);
                        block = 33657164u;
                        continue;
                    }
                    case 33656904u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656896u, 2, false);
                        // The larger operand has a zero exponent field. Shifting out bit 31 leaves
                        // its mantissa, and if that is zero the operand is ±0, so 33656960 decides
                        // the result from R1 alone.
                        uint num37 = ctx.R0 << 1;
                        ctx.Z = num37 == 0;
                        ctx.C = (ctx.R0 & 2147483648u) != 0;
                        ctx.R0 = num37;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656960u, false);
                            block = 33656960u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656896u, 4, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33656928u, 2, false);
                        // Otherwise R0 is subnormal. R3 = 1 because a subnormal scales like
                        // exponent 1, and the right shift returns R0's mantissa to bits 8-30 with
                        // no implicit bit. R1 is split as in the entry block but without forcing
                        // bit 31.
                        ctx.R3 = 1u;
                        ctx.R0 >>= 1;
                        ctx.R12 = ctx.R1 >> 23;
                        ctx.R1 <<= 8;
                        uint num38 = ctx.R12 & 0xFFu;
                        ctx.Z = num38 == 0;
                        ctx.R12 = num38;
                        // A zero exponent for R1 goes to 33656996, and 255 goes to 33656892.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656996u, false);
                            block = 33656996u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656928u, 2, false);
                        uint num39 = ctx.R12;
                        uint num40 = 255u;
                        uint num41 = num39 - num40;
                        ctx.Z = num41 == 0;
                        ctx.V = (int)((num39 ^ num40) & (num39 ^ num41)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656892u, false);
                            block = 33656892u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656928u, 4, false);
                        // R1 is normal, so its implicit bit is added. R2 >> 23 is 0x100 for a
                        // negative sign, so ORing it into R3 and R12 rebuilds the 9-bit
                        // sign-and-exponent values that 33656708 expects before joining the common
                        // alignment path.
                        ctx.R1 |= 2147483648u;
                        ctx.R3 = ctx.R3 | (ctx.R2 >> 23);
                        ctx.R12 = ctx.R12 | (ctx.R2 >> 23);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656708u, false);
                        block = 33656708u;
                        continue;
                    }
                    case 33656960u:
                    {
                        // The larger operand is ±0. R3 takes R1's exponent field and R0 takes R1's
                        // mantissa (R1 << 9).
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656960u, 4, false);
                        ctx.R3 = ctx.R1 >> 23;
                        ctx.R0 = ctx.R1 << 9;
                        uint num42 = ctx.R3 & 0xFFu;
                        ctx.N = (int)num42 < 0;
                        ctx.Z = num42 == 0;
                        ctx.R3 = num42;
                        // An exponent field of 0, or any field below 255, returns R1 unchanged
                        // through 33657100.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657100u, false);
                            block = 33657100u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656960u, 2, false);
                        uint num43 = ctx.R3;
                        uint num44 = 255u;
                        uint num45 = num43 - num44;
                        ctx.N = (int)num45 < 0;
                        ctx.Z = num45 == 0;
                        ctx.C = num43 >= num44;
                        ctx.V = (int)((num43 ^ num44) & (num43 ^ num45)) < 0;
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657100u, false);
                            block = 33657100u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656960u, 2, false);
                        uint r21 = ctx.R0;
                        uint r22 = 0u;
                        uint num46 = r21 - r22;
                        ctx.N = (int)num46 < 0;
                        ctx.Z = num46 == 0;
                        ctx.C = r21 >= r22;
                        ctx.V = (int)((r21 ^ r22) & (r21 ^ num46)) < 0;
                        // Exponent 255 with a zero mantissa returns R2's sign with exponent 255,
                        // and a nonzero mantissa returns 0x7FFFFFFF from 33657156.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657164u, false);
                            block = 33657164u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656992u, 1, false);
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657156u, false);
                        block = 33657156u;
                        continue;
                    }
                    case 33656996u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656992u, 2, false);
                        // R1's exponent field is zero. Doubling R1 drops bit 31, and a zero result
                        // means R1 is ±0, so 33657108 returns R0 repacked.
                        uint num47 = ctx.R1 << 1;
                        ctx.Z = num47 == 0;
                        ctx.R1 = num47;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657108u, false);
                            block = 33657108u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33656992u, 5, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33657024u, 1, false);
                        // Otherwise the right shift puts R1's mantissa back in bits 8-30 with bit
                        // 31 clear. R12 = 1 treats it as exponent 1, and the sign from R2 is
                        // merged into R3 and R12 as in 33656904.
                        ctx.R1 >>= 1;
                        ctx.R12 = 1u;
                        ctx.R3 = ctx.R3 | (ctx.R2 >> 23);
                        ctx.R12 = ctx.R12 | (ctx.R2 >> 23);
                        uint num48 = ctx.R0;
                        ctx.N = (int)num48 < 0;
                        // A set bit 31 in R0 means the larger operand is normal, so the common
                        // alignment path at 33656708 takes over.
                        if (ctx.N)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33656708u, false);
                            block = 33656708u;
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657024u, 2, false);
                        // Both operands are subnormal and already share exponent 1, so the
                        // mantissas are added directly. On carry, the sum is shifted right with
                        // the lost bit kept in bit 0 and R12 is incremented, as in 33656732.
                        uint num49 = ctx.R0;
                        uint num50 = ctx.R1;
                        uint num51 = num49 + num50;
                        ctx.C = num51 < num49;
                        ctx.R0 = num51;
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33657048u, false);
                        }
                        else
                        {
                            Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657024u, 3, false);
                            ctx.R1 = ctx.R0 & 1u;
                            ctx.R0 = ctx.R1 | ((ctx.R0 >> 1) | (ctx.C ? 2147483648u : 0u));
                            ctx.R12 += 1;
                        }
                        block = 33657048u;
                        continue;
                    }
                    case 33657048u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657024u, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33657056u, 5, false);
                        // R0 - 0 sets N from bit 31 and leaves V clear, so N == V means bit 31 is
                        // clear and R12 drops back to the zero exponent of a subnormal. A sum that
                        // reached bit 31 keeps exponent 1. Example: two subnormal mantissas whose
                        // sum sets bit 31 give a normal result with the smallest exponent.
                        uint num52 = ctx.R0;
                        uint num53 = 0u;
                        uint num54 = num52 - num53;
                        ctx.N = (int)num54 < 0;
                        ctx.C = num52 >= num53;
                        ctx.V = (int)((num52 ^ num53) & (num52 ^ num54)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            ctx.R12 -= 1;
                        }
                        // Packs the sum in the same way as 33656764 but takes the exponent and
                        // sign from R12. A zero dropped byte returns at once because nothing needs
                        // rounding.
                        uint num55 = ctx.R0 & 0xFFu;
                        ctx.N = (int)num55 < 0;
                        ctx.Z = num55 == 0;
                        ctx.R1 = num55;
                        ctx.R0 += ctx.R0;
                        ctx.R0 >>= 9;
                        ctx.R0 |= ctx.R12 << 23;
                        if (ctx.Z)
                        {
                            if (ReturnFrom(ctx, r14, 33657072u, ref block))
                            {
                                return;
                            }
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657056u, 2, false);
                        // From here the round-to-nearest, ties-to-even steps of 33656764 are
                        // repeated.
                        uint num56 = ctx.R1 & 0x80u;
                        ctx.N = (int)num56 < 0;
                        ctx.Z = num56 == 0;
                        if (ctx.Z)
                        {
                            if (ReturnFrom(ctx, r14, 33657080u, ref block))
                            {
                                return;
                            }
                            continue;
                        }
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657056u, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33657088u, 3, false);
                        uint num57 = ctx.R1 & 0x7Fu;
                        ctx.N = (int)num57 < 0;
                        ctx.Z = num57 == 0;
                        ctx.R1 = num57;
                        if (ctx.Z)
                        {
                            uint num58 = ctx.R0 & 1u;
                            ctx.N = (int)num58 < 0;
                            ctx.Z = num58 == 0;
                            ctx.R1 = num58;
                        }
                        if (!ctx.Z)
                        {
                            ctx.R0 += 1;
                        }
                        if (ReturnFrom(ctx, r14, 33657096u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657100u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657088u, 2, false);
                        // Returns the second operand unchanged as the result.
                        ctx.R0 = ctx.R1;
                        if (ReturnFrom(ctx, r14, 33657104u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657108u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657088u, 3, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33657120u, 3, false);
                        // R1 is ±0. If bit 31 of R0 is clear, R0 has no implicit bit and R3 (set
                        // to 1 in 33656904) drops to 0. A normal R0 arriving from 33656868 keeps
                        // its exponent.
                        uint num59 = ctx.R0;
                        uint num60 = 0u;
                        uint num61 = num59 - num60;
                        ctx.N = (int)num61 < 0;
                        ctx.Z = num61 == 0;
                        ctx.C = num59 >= num60;
                        ctx.V = (int)((num59 ^ num60) & (num59 ^ num61)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            uint num62 = ctx.R3;
                            uint num63 = 1u;
                            uint num64 = num62 - num63;
                            ctx.N = (int)num64 < 0;
                            ctx.Z = num64 == 0;
                            ctx.C = num62 >= num63;
                            ctx.V = (int)((num62 ^ num63) & (num62 ^ num64)) < 0;
                            ctx.R3 = num64;
                        }
                        // Repacks R0 without rounding: it drops bit 31, moves the mantissa down to
                        // bits 0-22, and adds R2's sign and R3's exponent field. Bits 0-7 of R0
                        // are zero on both paths into this block, so nothing is lost.
                        ctx.R0 += ctx.R0;
                        ctx.R0 = ctx.R2 | (ctx.R0 >> 9);
                        ctx.R0 |= ctx.R3 << 23;
                        if (ReturnFrom(ctx, r14, 33657128u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657132u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657120u, 5, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33657152u, 1, false);
                        // Exponent overflow. R3 is the incremented 9-bit value, so R3 >= 256 still
                        // means the sign bit is set. The result is that sign with exponent 255 and
                        // a zero mantissa (0xFF000000 >> 1 = 0x7F800000).
                        uint num65 = ctx.R3;
                        uint num66 = 256u;
                        uint num67 = num65 - num66;
                        ctx.N = (int)num67 < 0;
                        ctx.Z = num67 == 0;
                        ctx.C = num65 >= num66;
                        ctx.V = (int)((num65 ^ num66) & (num65 ^ num67)) < 0;
                        if (ctx.N == ctx.V)
                        {
                            ctx.R2 = 2147483648u;
                        }
                        if (ctx.N != ctx.V)
                        {
                            ctx.R2 = 0u;
                        }
                        ctx.R0 = 4278190080u;
                        ctx.R0 = ctx.R2 | (ctx.R0 >> 1);
                        if (ReturnFrom(ctx, r14, 33657152u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657156u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657152u, 2, false);
                        // Returns the fixed pattern 0x7FFFFFFF, which is exponent 255 with every
                        // mantissa bit set.
                        ctx.R0 = 2147483647u;
                        if (ReturnFrom(ctx, r14, 33657160u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657164u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657152u, 3, false);
                        // Returns R2's sign with exponent 255 and a zero mantissa.
                        ctx.R0 = 4278190080u;
                        ctx.R0 = ctx.R2 | (ctx.R0 >> 1);
                        if (ReturnFrom(ctx, r14, 33657172u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    case 33657176u:
                    {
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33657152u, 2, false);
                        // Returns the same 0x7FFFFFFF pattern as 33657156.
                        ctx.R0 = 2147483647u;
                        if (ReturnFrom(ctx, r14, 33657180u, ref block))
                        {
                            return;
                        }
                        continue;
                    }
                    // A block value with no case ends the call here without ReturnFrom, so neither
                    // the return-address check nor the CPSR update takes place.
                    default:
                        return;
                }
            }
        }
    }
}
