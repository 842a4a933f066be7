/*
 * Computes the square root of the IEEE-754 single-precision value in R0 and returns it in R0. The
 * entry block sends inputs with the sign bit set or an all-ones exponent to L4 and L5, and zero or
 * subnormal inputs to L3, which normalises them. L0 then halves the exponent, L1 sets up the loop,
 * and L2 builds the root one bit at a time before rounding and rebuilding the exponent. The blocks
 * form a state machine run by a while/switch loop, and Resolve and the resume table map block
 * numbers back to their ARM addresses. Each exit pops the R14 pushed at entry and leaves through
 * ReturnTo, and each block start may run pending scheduler events.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02018C80(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02018C80);
            // restoreThumb is the caller's return address without its Thumb bit; ReturnTo compares
            // popped addresses against it to recognise a normal return.
            var restoreThumb = ctx.R14 & 0xFFFFFFFE;

            const int Entry = 0, L0 = 1, L1 = 2, L2 = 3, L3 = 4, L4 = 5, L5 = 6;

            // Maps an address inside this routine to the block that begins there, ignoring the
            // Thumb bit; any other address yields -1.
            int Resolve(uint target) => (target & 0xFFFFFFFE) switch
            {
                0x02018CA0 => L0,
                0x02018CB0 => L1,
                0x02018CC0 => L2,
                0x02018D04 => L3,
                0x02018D24 => L4,
                0x02018D40 => L5,
                _ => -1,
            };

            // Returns the block to continue with, or -1 once the function has returned.
            int ReturnTo(uint target, uint site)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target other than the entry return address is either a block in this routine,
                // another address inside its range (0x02018C82 up to 0x02018D63), which is
                // rejected, or outside code, which runs through IndirectJump and then TailJump
                // back to the original caller.
                if ((target & 0xFFFFFFFE) != restoreThumb)
                {
                    var next = Resolve(target);
                    if (next >= 0)
                        return next;

                    if ((target & 0xFFFFFFFE) - 0x02018C82u < 0xE2u)
                        throw Recomp.JumpError("FUN_02018C80", site, target);

                    var returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnAddress, restoreThumb);
                }

                // On a normal return the CPSR T bit (bit 5) is set from bit 0 of R14, so the
                // caller resumes in the state its return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001) << 5), 0xFF);
                return -1;
            }

            var block = Entry;
            // When a resume is pending, the loop starts at the first block address that
            // TakePendingResume accepts; otherwise it starts at Entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02018CA0)) block = L0;
                else if (Recomp.TakePendingResume(0x02018CB0)) block = L1;
                else if (Recomp.TakePendingResume(0x02018CC0)) block = L2;
                else if (Recomp.TakePendingResume(0x02018D04)) block = L3;
                else if (Recomp.TakePendingResume(0x02018D24)) block = L4;
                else if (Recomp.TakePendingResume(0x02018D40)) block = L5;
            }

            // Each block sets the next block; only ReturnTo returning -1 ends the loop.
            while (block >= 0)
            {
                switch (block)
                {
                    case Entry:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018C80, 4);
                        Recomp.NoteBlock(ctx, 0x02018C80); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018C80);
                        ctx.R13 -= 0x4;
                        Memory.Write32(ctx.R13, ctx.R14);
                        ctx.R2 = 0xFF;
                        var left = ctx.R0;
                        // Comparing R0 against 0x7F800000 as unsigned sends every input with the
                        // sign bit set or an all-ones exponent to L4. Z stays set only for exactly
                        // 0x7F800000, and L4 relies on that flag.
                        var right = ctx.R2 << 23;
                        var result = left - right;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                        if (ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018D24, false);
                            block = L4;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018C80, 2);
                        // The sign is clear on this path, so R0 >> 23 is the biased exponent; zero
                        // means zero or subnormal.
                        var exponent = ctx.R0 >> 23;
                        ctx.Z = exponent == 0;
                        ctx.R12 = exponent;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018D04, false);
                            block = L3;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018C80, 2);
                        // Clears the exponent field and sets the implicit leading one, leaving a
                        // mantissa in 0x00800000..0x00FFFFFF.
                        ctx.R0 &= ~(ctx.R2 << 23);
                        ctx.R0 |= 0x00800000;
                        block = L0;
                        break;
                    }

                    case L0:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018CA0, 2);
                        Recomp.NoteBlock(ctx, 0x02018CA0); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018CA0);
                        // The arithmetic shift keeps the negative exponents from L3 negative. For
                        // an even exponent, the halved value is lowered by one and the mantissa
                        // doubled. Example: 1.0 has exponent 127, which gives 63 with carry set
                        // and the mantissa unchanged; 2.0 has 128, which gives 63 after the
                        // decrement and a mantissa of 0x01000000.
                        var shifted = (uint)((int)ctx.R12 >> 1);
                        ctx.C = (ctx.R12 & 1) != 0;
                        ctx.R12 = shifted;
                        if (ctx.C)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018CB0, false);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018CA0, 2);
                            ctx.R12 -= 1;
                            ctx.R0 <<= 1;
                        }
                        block = L1;
                        break;
                    }

                    case L1:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018CA0, 4);
                        // R1 holds the running remainder, R0 the root being built, R2 the accepted
                        // root times two, and R14 the current trial bit, which starts at bit 24
                        // for 25 passes.
                        ctx.R1 = ctx.R0 << 1;
                        ctx.R0 = 0x00000000;
                        ctx.R2 = 0x00000000;
                        ctx.R14 = 0x01000000;
                        block = L2;
                        break;
                    }

                    case L2:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018CC0, 8);
                        Recomp.NoteBlock(ctx, 0x02018CC0); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018CC0);
                        // Each pass tests R2 + bit against the remainder. If it fits (signed
                        // less-or-equal), the bit joins R0, R3 is subtracted from R1, and R2 grows
                        // by two bits. Example for 1.0: R1 = 0x01000000 and the first trial of
                        // 0x01000000 fits, so R0 becomes 0x01000000, R1 becomes 0, and no later
                        // trial fits.
                        ctx.R3 = ctx.R2 + ctx.R14;
                        var left = ctx.R3;
                        var right = ctx.R1;
                        var result = left - right;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                        if (ctx.Z || ctx.N != ctx.V)
                            ctx.R2 = ctx.R3 + ctx.R14;
                        if (ctx.Z || ctx.N != ctx.V)
                            ctx.R1 -= ctx.R3;
                        if (ctx.Z || ctx.N != ctx.V)
                            ctx.R0 += ctx.R14;
                        ctx.R1 <<= 1;
                        var bit = ctx.R14 >> 1;
                        ctx.Z = bit == 0;
                        ctx.R14 = bit;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018CC0, false);
                            block = L2;
                            break;
                        }

                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018CE0, 8) + CPUTiming.FetchCycles(0x02018D00, 1);
                        var remainder = ctx.R1;
                        // A zero remainder means the root is exact, so the low rounding bit is
                        // cleared before rounding.
                        ctx.Z = remainder == 0;
                        ctx.V = false;
                        if (ctx.Z)
                            ctx.R0 &= 0xFFFFFFFE;

                        // Shifts out the rounding bit and adds it back, rounding half up, which
                        // leaves a 24-bit mantissa with the implicit one at bit 23.
                        var half = ctx.R0 >> 1;
                        ctx.N = (int)half < 0;
                        ctx.Z = half == 0;
                        ctx.C = (ctx.R0 & 1) != 0;
                        ctx.R0 = half;
                        ctx.R0 += ctx.C ? 1u : 0u;
                        // Adding 0x20000000 minus 0x00800000 removes the implicit one and adds the
                        // bias share, then the halved exponent lands in bits 23 and up. For 1.0:
                        // 0x00800000 + 0x20000000 - 0x00800000 + (63 << 23) = 0x3F800000.
                        ctx.R0 += 0x20000000;
                        ctx.R0 -= 0x00800000;
                        ctx.R0 += ctx.R12 << 23;
                        ctx.R14 = Memory.Read32(ctx.R13);
                        ctx.R13 += 0x4;
                        block = ReturnTo(ctx.R14, 0x02018D00);
                        break;
                    }

                    case L3:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018D00, 3);
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        ctx.C = true;
                        ctx.V = false;
                        // An input of zero is returned unchanged.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 1;
                            ctx.R14 = Memory.Read32(ctx.R13);
                            ctx.R13 += 0x4;
                            block = ReturnTo(ctx.R14, 0x02018D0C);
                            break;
                        }

                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018D00, 4) + CPUTiming.FetchCycles(0x02018D20, 1);
                        // Normalises a subnormal input. The left shift by the leading-zero count
                        // puts the top set bit at bit 31, the right shift by 8 moves it to bit 23,
                        // and R12 = 9 - count, which wraps negative, is the matching exponent.
                        // Example: R0 = 1 gives a count of 31, R0 = 0x00800000 and R12 = -22; L0
                        // then turns these into -12 and 0x01000000.
                        ctx.R12 = (uint)global::System.Numerics.BitOperations.LeadingZeroCount(ctx.R0);
                        ctx.R0 = Shifter.LSL(ctx.R0, ctx.R12 & 0xFF);
                        ctx.R12 = 0x00000009 - ctx.R12;
                        ctx.R0 >>= 8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02018CA0, false);
                        block = L0;
                        break;
                    }

                    case L4:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018D20, 2);
                        // Z still holds the result of the entry comparison, so exactly 0x7F800000
                        // is returned unchanged.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 1;
                            ctx.R14 = Memory.Read32(ctx.R13);
                            ctx.R13 += 0x4;
                            block = ReturnTo(ctx.R14, 0x02018D28);
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018D20, 2);
                        // Inputs with the sign bit clear that reach this point have an all-ones
                        // exponent and a nonzero mantissa, and they go to L5.
                        var sign = ctx.R0 & 0x80000000;
                        ctx.N = (int)sign < 0;
                        ctx.Z = sign == 0;
                        ctx.C = true;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018D40, false);
                            block = L5;
                            break;
                        }

                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02018D20, 3);
                        var magnitude = ctx.R0 & 0x7FFFFFFF;
                        ctx.N = (int)magnitude < 0;
                        ctx.Z = magnitude == 0;
                        ctx.C = true;
                        ctx.R3 = magnitude;
                        // A negative input with zero magnitude (0x80000000) is returned unchanged;
                        // other negative inputs fall through to L5.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 1;
                            ctx.R14 = Memory.Read32(ctx.R13);
                            ctx.R13 += 0x4;
                            block = ReturnTo(ctx.R14, 0x02018D3C);
                            break;
                        }

                        block = L5;
                        break;
                    }

                    case L5:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018D40, 7);

                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02018D5C);
                        ctx.R2 = 0x7FC00000;
                        // ORing in 0x7FC00000 gives an all-ones exponent with bit 22 set and keeps
                        // the sign and the low mantissa bits; for example, 0xBF800000 becomes
                        // 0xFFC00000.
                        ctx.R0 |= ctx.R2;

                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02018D60);
                        ctx.R3 = 0x0211771C;
                        ctx.R2 = 0x00000021;

                        // Stores the word 0x21 at the fixed address 0x0211771C before the return.
                        Memory.Write32(ctx.R3, ctx.R2);
                        ctx.R14 = Memory.Read32(ctx.R13);
                        ctx.R13 += 0x4;
                        block = ReturnTo(ctx.R14, 0x02018D58);
                        break;
                    }
                }
            }
        }
    }
}
