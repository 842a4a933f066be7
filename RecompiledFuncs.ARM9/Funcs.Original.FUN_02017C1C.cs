/*
 * Converts an IEEE-754 double held in R1 (high word) and R0 (low word) into a single-precision bit
 * pattern returned in R0, rounding to nearest with ties to even. The sign goes to R2 and the
 * 11-bit exponent to R12. The code then branches on the exponent: a zero exponent gives signed
 * zero (L2, L5), and an all-ones exponent gives infinity or NaN (L0, L1). A rebased exponent of
 * 255 or more gives signed infinity (L6), and one of zero or below gives a single subnormal or
 * zero (L3, L4). Normal results are repacked and rounded inline. Every exit returns through LR by
 * the same dispatch, and Cycles is charged for each fetched run of instructions and each branch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Reads R0 and R1 as the double and leaves the float in R0. R1, R2, R3 and R12 are
        /// overwritten as scratch, and the N, Z, C and V flags are left as the final instruction
        /// set them.
        /// </summary>
        public static void FUN_02017C1C(RecompContext ctx)
        {
            // 33651740 is 0x02017C1C, the address in the method name. Every label address checked
            // below lies a little above it.
            NoteEntry(33651740u);
            // LR with bit 0 cleared is the normal return address. A return to exactly this address
            // ends the method; any other value is routed by the dispatch blocks at each exit.
            uint entryLR_0 = ctx.R14 & 4294967294u;
            // When the scheduler has a pending resume, each label's address is offered to
            // TakePendingResume in turn, and the first one it accepts is jumped to. This skips the
            // entry block and its event check.
            if (HasPendingResume)
            {
                if (TakePendingResume(33651832u))
                {
                    goto label_L0;
                }
                if (TakePendingResume(33651852u))
                {
                    goto label_L1;
                }
                if (TakePendingResume(33651860u))
                {
                    goto label_L2;
                }
                if (TakePendingResume(33651876u))
                {
                    goto label_L3;
                }
                if (TakePendingResume(33651960u))
                {
                    goto label_L4;
                }
                if (TakePendingResume(33651980u))
                {
                    goto label_L5;
                }
                if (TakePendingResume(33651988u))
                {
                    goto label_L6;
                }
            }
            // The fetch cost is split by aligned block: one instruction is charged at 33651712 and
            // three at 33651744.
            Cycles += FetchCycles(33651712u, 1, false) + FetchCycles(33651744u, 3, false);
            NoteBlock(ctx, 33651740u);
            // Due events are serviced here, after the entry block's cycles are added and before
            // any register is changed.
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 33651740u);
            }
            // R2 keeps only the sign bit, and every result below ORs it back in.
            ctx.R2 = ctx.R1 & 2147483648u;
            ctx.R12 = ctx.R1 >> 20;
            // After the shift by 20, bit 11 holds the sign, and the mask 4294965247 clears just
            // that bit, leaving the 11-bit biased exponent. For -1.0 (R1 = 0xBFF00000) the shift
            // gives 0xBFF and the mask gives 0x3FF.
            uint ceq_T1 = ctx.R12 & 4294965247u;
            ctx.Z = ceq_T1 == 0u;
            ctx.R12 = ceq_T1;
            // A zero exponent means a double zero or subnormal, which L2 turns into a signed zero.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33651860u, false);
                goto label_L2;
            }
            Cycles += FetchCycles(33651744u, 3, false);
            // With the exponent in bits 31 to 21, adding 2097152 (bit 21) carries out only when
            // all 11 bits are set. For example, 0x7FF gives 0xFFE00000 + 0x200000, which overflows
            // and sets C, so infinity and NaN go to L0.
            ctx.R3 = ctx.R12 << 21;
            uint gte_T1 = ctx.R3;
            uint gte_T2 = 2097152u;
            uint gte_T3 = gte_T1 + gte_T2;
            ctx.C = gte_T3 < gte_T1;
            ctx.V = ((int)((gte_T1 ^ gte_T3) & (gte_T2 ^ gte_T3)) < 0);
            if (ctx.C)
            {
                Cycles += JumpCycles(33651832u, false);
                goto label_L0;
            }
            Cycles += FetchCycles(33651744u, 2, false);
            uint gte_T11 = ctx.R12;
            uint gte_T21 = 896u;
            // Subtracting 896 moves the exponent from double bias 1023 to float bias 127. For 1.0
            // this is 1023 - 896 = 127. R12 keeps the rebased value even when the branch is taken.
            uint gte_T31 = gte_T11 - gte_T21;
            ctx.Z = gte_T31 == 0u;
            ctx.C = gte_T11 >= gte_T21;
            ctx.R12 = gte_T31;
            // Unsigned "lower or same" means the biased exponent was 896 or less. The rebased
            // exponent is then zero or negative, too small for a normal float, so L3 builds a
            // subnormal or zero.
            if (!ctx.C || ctx.Z)
            {
                Cycles += JumpCycles(33651876u, false);
                goto label_L3;
            }
            Cycles += FetchCycles(33651776u, 2, false);
            uint gte_T12 = ctx.R12;
            uint gte_T22 = 255u;
            uint gte_T32 = gte_T12 - gte_T22;
            ctx.N = ((int)gte_T32 < 0);
            ctx.Z = gte_T32 == 0u;
            ctx.C = gte_T12 >= gte_T22;
            ctx.V = ((int)((gte_T12 ^ gte_T22) & (gte_T12 ^ gte_T32)) < 0);
            // N == V is a signed greater-or-equal test. A rebased exponent of 255 or more cannot
            // be encoded as a finite float, so L6 returns signed infinity. For example, an
            // exponent of 1152 gives 256.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(33651988u, false);
                goto label_L6;
            }
            Cycles += FetchCycles(33651776u, 6, false);
            // Shifting left by 12 drops the sign and exponent and leaves the 20 high fraction bits
            // at the top of R1. The shift right by 9 places them in float fraction bits 22 to 3.
            ctx.R1 = ctx.R1 << 12;
            ctx.R3 = ctx.R2 | ctx.R1 >> 9;
            // The top three bits of the low word fill fraction bits 2 to 0, completing the 23-bit
            // float fraction.
            ctx.R3 = ctx.R3 | ctx.R0 >> 29;
            // The remaining 29 low bits, moved to the top of R1, are the part the rounding steps
            // below must account for.
            uint mov_T1 = ctx.R0 << 3;
            ctx.N = ((int)mov_T1 < 0);
            ctx.Z = mov_T1 == 0u;
            ctx.C = (ctx.R0 & 536870912u) != 0u;
            ctx.R1 = mov_T1;
            // The exponent goes into bits 30 to 23. For 1.0 (R1 = 0x3FF00000, R0 = 0) this gives
            // R0 = 127 << 23 = 0x3F800000 with no dropped bits.
            ctx.R0 = ctx.R3 | ctx.R12 << 23;
            // No dropped bits means the conversion is exact, so the truncated result is returned
            // as it is.
            if (ctx.Z)
            {
                // Return dispatch, repeated at every exit. The branch cost uses LR, with bit 0
                // selecting Thumb timing.
                uint lla_T1 = ctx.R14;
                Cycles += JumpCycles(lla_T1, (lla_T1 & 1u) != 0u);
                // A changed LR that matches one of this method's label addresses continues at that
                // label rather than leaving.
                if ((lla_T1 & 4294967294u) != entryLR_0)
                {
                    uint gim_T1 = lla_T1 & 4294967294u;
                    if (gim_T1 <= 33651860u)
                    {
                        if (gim_T1 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T1 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T1 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T1 <= 33651960u)
                    {
                        if (gim_T1 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T1 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T1 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T1 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    // An LR inside this method's own code range, from 33651742 to just under
                    // 33652000, that is not a label has no entry point here, so it throws
                    // JumpError with the address of the returning instruction.
                    if ((lla_T1 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651804u, lla_T1);
                    }
                    // Any other changed LR is run through IndirectJump. LR is read before that
                    // call because the call can change it, and TailJump then uses the earlier
                    // value together with entryLR_0.
                    uint lle_T1 = ctx.R14;
                    IndirectJump(ctx, lla_T1);
                    TailJump(ctx, lle_T1, entryLR_0);
                }
                // Mask 4294967263 clears CPSR bit 5, the Thumb state bit, and LR bit 0 is copied
                // into it. The caller therefore resumes in the instruction set its return address
                // selects.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            Cycles += FetchCycles(33651808u, 2, false);
            // Bit 31 of the dropped bits is the round bit. If it is clear, the dropped part is
            // below half a unit, and the truncated result is returned.
            uint gte_T14 = ctx.R1 & 2147483648u;
            ctx.N = ((int)gte_T14 < 0);
            ctx.Z = gte_T14 == 0u;
            ctx.C = true;
            if (ctx.Z)
            {
                uint lla_T11 = ctx.R14;
                Cycles += JumpCycles(lla_T11, (lla_T11 & 1u) != 0u);
                if ((lla_T11 & 4294967294u) != entryLR_0)
                {
                    uint gim_T2 = lla_T11 & 4294967294u;
                    if (gim_T2 <= 33651860u)
                    {
                        if (gim_T2 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T2 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T2 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T2 <= 33651960u)
                    {
                        if (gim_T2 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T2 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T2 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T2 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    if ((lla_T11 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651812u, lla_T11);
                    }
                    uint lle_T11 = ctx.R14;
                    IndirectJump(ctx, lla_T11);
                    TailJump(ctx, lle_T11, entryLR_0);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            Cycles += FetchCycles(33651808u, 4, false);
            // The round bit is shifted out. A zero remainder means the dropped part was exactly
            // half, which is a tie.
            uint mov_T2 = ctx.R1 << 1;
            ctx.N = ((int)mov_T2 < 0);
            ctx.Z = mov_T2 == 0u;
            ctx.C = (ctx.R1 & 2147483648u) != 0u;
            ctx.R1 = mov_T2;
            if (ctx.Z)
            {
                // On a tie, only an odd result is rounded up (ties to even). An all-ones fraction
                // then carries into the exponent, which gives the next power of two, or infinity
                // above the largest finite float.
                uint and_T1 = ctx.R0 & 1u;
                ctx.N = ((int)and_T1 < 0);
                ctx.Z = and_T1 == 0u;
                ctx.R1 = and_T1;
            }
            // Z is clear either when the remainder was above half or on an odd tie, and both cases
            // add one to the result.
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R0 + 1u;
            }
            // Returns the rounded normal result in R0.
            uint lla_T12 = ctx.R14;
            Cycles += JumpCycles(lla_T12, (lla_T12 & 1u) != 0u);
            if ((lla_T12 & 4294967294u) != entryLR_0)
            {
                uint gim_T3 = lla_T12 & 4294967294u;
                if (gim_T3 <= 33651860u)
                {
                    if (gim_T3 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T3 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T3 == 33651860u)
                    {
                        goto label_L2;
                    }
                }
                else if (gim_T3 <= 33651960u)
                {
                    if (gim_T3 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T3 == 33651960u)
                    {
                        goto label_L4;
                    }
                }
                else
                {
                    if (gim_T3 == 33651980u)
                    {
                        goto label_L5;
                    }
                    else if (gim_T3 == 33651988u)
                    {
                        goto label_L6;
                    }
                }
                if ((lla_T12 & 4294967294u) - 33651742u < 258u)
                {
                    throw JumpError("FUN_02017C1C", 33651828u, lla_T12);
                }
                uint lle_T12 = ctx.R14;
                IndirectJump(ctx, lla_T12);
                TailJump(ctx, lle_T12, entryLR_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
            // L0: the exponent is all ones. OR-ing the low word with the 20 high fraction bits
            // tests whether any fraction bit is set.
            label_L0:;
            Cycles += FetchCycles(33651808u, 2, false);
            uint orr_T1 = ctx.R0 | ctx.R1 << 12;
            ctx.N = ((int)orr_T1 < 0);
            ctx.Z = orr_T1 == 0u;
            ctx.C = (ctx.R1 & 1048576u) != 0u;
            ctx.R3 = orr_T1;
            // A zero fraction means infinity.
            if (ctx.Z)
            {
                Cycles += FetchCycles(33651840u, 3, false);
                // 4278190080 shifted right by one is 0x7F800000, the float infinity pattern, which
                // carries the input's sign.
                ctx.R0 = 4278190080u;
                ctx.R0 = ctx.R2 | ctx.R0 >> 1;
                uint lla_T13 = ctx.R14;
                Cycles += JumpCycles(lla_T13, (lla_T13 & 1u) != 0u);
                if ((lla_T13 & 4294967294u) != entryLR_0)
                {
                    uint gim_T4 = lla_T13 & 4294967294u;
                    if (gim_T4 <= 33651860u)
                    {
                        if (gim_T4 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T4 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T4 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T4 <= 33651960u)
                    {
                        if (gim_T4 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T4 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T4 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T4 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    if ((lla_T13 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651848u, lla_T13);
                    }
                    uint lle_T13 = ctx.R14;
                    IndirectJump(ctx, lla_T13);
                    TailJump(ctx, lle_T13, entryLR_0);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            // A non-zero fraction is a NaN and falls through into L1, charged as a branch.
            Cycles += JumpCycles(33651852u, false);
            label_L1:;
            Cycles += FetchCycles(33651840u, 2, false);
            // L1: every NaN input returns 2147483647, a NaN with the sign cleared and all fraction
            // bits set. The input's fraction and sign are not kept.
            ctx.R0 = 2147483647u;
            uint lla_T14 = ctx.R14;
            Cycles += JumpCycles(lla_T14, (lla_T14 & 1u) != 0u);
            if ((lla_T14 & 4294967294u) != entryLR_0)
            {
                uint gim_T5 = lla_T14 & 4294967294u;
                if (gim_T5 <= 33651860u)
                {
                    if (gim_T5 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T5 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T5 == 33651860u)
                    {
                        goto label_L2;
                    }
                }
                else if (gim_T5 <= 33651960u)
                {
                    if (gim_T5 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T5 == 33651960u)
                    {
                        goto label_L4;
                    }
                }
                else
                {
                    if (gim_T5 == 33651980u)
                    {
                        goto label_L5;
                    }
                    else if (gim_T5 == 33651988u)
                    {
                        goto label_L6;
                    }
                }
                if ((lla_T14 & 4294967294u) - 33651742u < 258u)
                {
                    throw JumpError("FUN_02017C1C", 33651856u, lla_T14);
                }
                uint lle_T14 = ctx.R14;
                IndirectJump(ctx, lla_T14);
                TailJump(ctx, lle_T14, entryLR_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
            // L2: reached with a zero exponent. It applies the same fraction test as L0.
            label_L2:;
            Cycles += FetchCycles(33651840u, 2, false);
            uint orr_T11 = ctx.R0 | ctx.R1 << 12;
            ctx.N = ((int)orr_T11 < 0);
            ctx.Z = orr_T11 == 0u;
            ctx.C = (ctx.R1 & 1048576u) != 0u;
            ctx.R3 = orr_T11;
            // Double zero keeps its sign and returns as a float zero.
            if (ctx.Z)
            {
                Cycles += FetchCycles(33651840u, 1, false) + FetchCycles(33651872u, 1, false);
                ctx.R0 = ctx.R2;
                uint lla_T15 = ctx.R14;
                Cycles += JumpCycles(lla_T15, (lla_T15 & 1u) != 0u);
                if ((lla_T15 & 4294967294u) != entryLR_0)
                {
                    uint gim_T6 = lla_T15 & 4294967294u;
                    if (gim_T6 <= 33651860u)
                    {
                        if (gim_T6 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T6 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T6 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T6 <= 33651960u)
                    {
                        if (gim_T6 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T6 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T6 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T6 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    if ((lla_T15 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651872u, lla_T15);
                    }
                    uint lle_T15 = ctx.R14;
                    IndirectJump(ctx, lla_T15);
                    TailJump(ctx, lle_T15, entryLR_0);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            // A non-zero double subnormal is far below the smallest float subnormal, so L5 also
            // returns signed zero.
            Cycles += JumpCycles(33651980u, false);
            goto label_L5;
            // L3: R12 holds the rebased exponent e, which is zero or less. Adding 23 only sets
            // flags and R12 is not changed, so this acts as a compare against -23.
            label_L3:;
            Cycles += FetchCycles(33651872u, 2, false);
            uint adc_T1 = ctx.R12;
            uint adc_T2 = 23u;
            uint adc_T3 = adc_T1 + adc_T2;
            ctx.N = ((int)adc_T3 < 0);
            ctx.Z = adc_T3 == 0u;
            ctx.C = adc_T3 < adc_T1;
            ctx.V = ((int)((adc_T1 ^ adc_T3) & (adc_T2 ^ adc_T3)) < 0);
            // An e of exactly -23 puts the value between 2^-150 and 2^-149, which L4 rounds to
            // zero or the smallest subnormal.
            if (ctx.Z)
            {
                Cycles += JumpCycles(33651960u, false);
                goto label_L4;
            }
            Cycles += FetchCycles(33651872u, 1, false);
            // An e below -23 is below half the smallest subnormal, so L5 returns signed zero.
            if (ctx.N)
            {
                Cycles += JumpCycles(33651980u, false);
                goto label_L5;
            }
            Cycles += 2L + FetchCycles(33651872u, 4, false) + FetchCycles(33651904u, 8, false);
            // Shifting the high word left by 11 puts the fraction below bit 31, and setting bit 31
            // adds the implicit leading one.
            ctx.R1 = ctx.R1 << 11;
            ctx.R1 = ctx.R1 | 2147483648u;
            // R3 now holds the full 24-bit significand in bits 23 to 0, with the top three
            // low-word bits at the bottom.
            ctx.R3 = ctx.R1 >> 8;
            ctx.R3 = ctx.R3 | ctx.R0 >> 29;
            // The right shift needed is 1 - e, from 1 to 23. For example, e = 0 shifts by 1, so
            // the leading one lands in fraction bit 22.
            uint rsb_T1 = 1u - ctx.R12;
            ctx.R12 = rsb_T1;
            // Low-word bits below the 24-bit significand are kept in R1 only to decide, via Z,
            // whether to set the sticky bit below.
            uint mov_T3 = ctx.R0 << 3;
            ctx.Z = mov_T3 == 0u;
            ctx.C = (ctx.R0 & 536870912u) != 0u;
            ctx.R1 = mov_T3;
            // The shifted significand with the sign is the subnormal result before rounding. The
            // exponent field stays zero because the shifted value fits in 23 bits.
            ctx.R0 = ctx.R2 | Shifter.LSR(ctx.R3, ctx.R12 & 255u);
            // A left shift by 32 - (1 - e) keeps exactly the bits the right shift discarded,
            // aligned at the top. For e = -1 the right shift is 2 and the left shift is 30.
            uint rsb_T2 = 32u - ctx.R12;
            ctx.R12 = rsb_T2;
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R12 & 255u);
            // If any low-word bit was dropped, bit 0 is set as a sticky bit. A dropped part of
            // exactly 0x80000000 then counts as a tie only when nothing lies below it.
            if (!ctx.Z)
            {
                ctx.R3 = ctx.R3 | 1u;
            }
            uint mov_T4 = ctx.R3;
            ctx.N = ((int)mov_T4 < 0);
            ctx.Z = mov_T4 == 0u;
            ctx.R1 = mov_T4;
            // With no dropped bits the subnormal is exact and is returned.
            if (ctx.Z)
            {
                uint lla_T16 = ctx.R14;
                Cycles += JumpCycles(lla_T16, (lla_T16 & 1u) != 0u);
                if ((lla_T16 & 4294967294u) != entryLR_0)
                {
                    uint gim_T7 = lla_T16 & 4294967294u;
                    if (gim_T7 <= 33651860u)
                    {
                        if (gim_T7 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T7 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T7 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T7 <= 33651960u)
                    {
                        if (gim_T7 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T7 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T7 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T7 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    if ((lla_T16 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651932u, lla_T16);
                    }
                    uint lle_T16 = ctx.R14;
                    IndirectJump(ctx, lla_T16);
                    TailJump(ctx, lle_T16, entryLR_0);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            Cycles += FetchCycles(33651936u, 2, false);
            // The same round-bit and tie tests as for normal results follow, applied to the
            // discarded bits. Rounding up from the largest subnormal carries into the exponent and
            // gives the smallest normal float.
            uint gte_T15 = ctx.R1 & 2147483648u;
            ctx.N = ((int)gte_T15 < 0);
            ctx.Z = gte_T15 == 0u;
            ctx.C = true;
            if (ctx.Z)
            {
                uint lla_T17 = ctx.R14;
                Cycles += JumpCycles(lla_T17, (lla_T17 & 1u) != 0u);
                if ((lla_T17 & 4294967294u) != entryLR_0)
                {
                    uint gim_T8 = lla_T17 & 4294967294u;
                    if (gim_T8 <= 33651860u)
                    {
                        if (gim_T8 == 33651832u)
                        {
                            goto label_L0;
                        }
                        else if (gim_T8 == 33651852u)
                        {
                            goto label_L1;
                        }
                        else if (gim_T8 == 33651860u)
                        {
                            goto label_L2;
                        }
                    }
                    else if (gim_T8 <= 33651960u)
                    {
                        if (gim_T8 == 33651876u)
                        {
                            goto label_L3;
                        }
                        else if (gim_T8 == 33651960u)
                        {
                            goto label_L4;
                        }
                    }
                    else
                    {
                        if (gim_T8 == 33651980u)
                        {
                            goto label_L5;
                        }
                        else if (gim_T8 == 33651988u)
                        {
                            goto label_L6;
                        }
                    }
                    if ((lla_T17 & 4294967294u) - 33651742u < 258u)
                    {
                        throw JumpError("FUN_02017C1C", 33651940u, lla_T17);
                    }
                    uint lle_T17 = ctx.R14;
                    IndirectJump(ctx, lla_T17);
                    TailJump(ctx, lle_T17, entryLR_0);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            Cycles += FetchCycles(33651936u, 4, false);
            uint mov_T5 = ctx.R1 << 1;
            ctx.N = ((int)mov_T5 < 0);
            ctx.Z = mov_T5 == 0u;
            ctx.C = (ctx.R1 & 2147483648u) != 0u;
            ctx.R1 = mov_T5;
            if (ctx.Z)
            {
                uint and_T1 = ctx.R0 & 1u;
                ctx.N = ((int)and_T1 < 0);
                ctx.Z = and_T1 == 0u;
                ctx.R1 = and_T1;
            }
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R0 + 1u;
            }
            // Returns the rounded subnormal or zero in R0.
            uint lla_T18 = ctx.R14;
            Cycles += JumpCycles(lla_T18, (lla_T18 & 1u) != 0u);
            if ((lla_T18 & 4294967294u) != entryLR_0)
            {
                uint gim_T9 = lla_T18 & 4294967294u;
                if (gim_T9 <= 33651860u)
                {
                    if (gim_T9 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T9 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T9 == 33651860u)
                    {
                        goto label_L2;
                    }
                }
                else if (gim_T9 <= 33651960u)
                {
                    if (gim_T9 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T9 == 33651960u)
                    {
                        goto label_L4;
                    }
                }
                else
                {
                    if (gim_T9 == 33651980u)
                    {
                        goto label_L5;
                    }
                    else if (gim_T9 == 33651988u)
                    {
                        goto label_L6;
                    }
                }
                if ((lla_T18 & 4294967294u) - 33651742u < 258u)
                {
                    throw JumpError("FUN_02017C1C", 33651956u, lla_T18);
                }
                uint lle_T18 = ctx.R14;
                IndirectJump(ctx, lla_T18);
                TailJump(ctx, lle_T18, entryLR_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
            // L4: with e = -23 the value is 2^-150 times 1.fraction. A non-zero fraction is above
            // half the smallest subnormal and rounds to sign | 1. A zero fraction is an exact tie
            // and rounds to even, which is signed zero.
            label_L4:;
            Cycles += FetchCycles(33651936u, 2, false) + FetchCycles(33651968u, 3, false);
            ctx.R0 = ctx.R0 | ctx.R1 << 12;
            uint mov_T6 = ctx.R0;
            ctx.N = ((int)mov_T6 < 0);
            ctx.Z = mov_T6 == 0u;
            ctx.R1 = mov_T6;
            ctx.R0 = ctx.R2;
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R0 + 1u;
            }
            uint lla_T19 = ctx.R14;
            Cycles += JumpCycles(lla_T19, (lla_T19 & 1u) != 0u);
            if ((lla_T19 & 4294967294u) != entryLR_0)
            {
                uint gim_T10 = lla_T19 & 4294967294u;
                if (gim_T10 <= 33651860u)
                {
                    if (gim_T10 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T10 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T10 == 33651860u)
                    {
                        goto label_L2;
                    }
                }
                else if (gim_T10 <= 33651960u)
                {
                    if (gim_T10 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T10 == 33651960u)
                    {
                        goto label_L4;
                    }
                }
                else
                {
                    if (gim_T10 == 33651980u)
                    {
                        goto label_L5;
                    }
                    else if (gim_T10 == 33651988u)
                    {
                        goto label_L6;
                    }
                }
                if ((lla_T19 & 4294967294u) - 33651742u < 258u)
                {
                    throw JumpError("FUN_02017C1C", 33651976u, lla_T19);
                }
                uint lle_T19 = ctx.R14;
                IndirectJump(ctx, lla_T19);
                TailJump(ctx, lle_T19, entryLR_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
            // L5: returns only the sign bit, a float zero of the input's sign.
            label_L5:;
            Cycles += FetchCycles(33651968u, 2, false);
            ctx.R0 = ctx.R2;
            uint lla_T20 = ctx.R14;
            Cycles += JumpCycles(lla_T20, (lla_T20 & 1u) != 0u);
            if ((lla_T20 & 4294967294u) != entryLR_0)
            {
                uint gim_T11 = lla_T20 & 4294967294u;
                if (gim_T11 <= 33651860u)
                {
                    if (gim_T11 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T11 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T11 == 33651860u)
                    {
                        goto label_L2;
                    }
                }
                else if (gim_T11 <= 33651960u)
                {
                    if (gim_T11 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T11 == 33651960u)
                    {
                        goto label_L4;
                    }
                }
                else
                {
                    if (gim_T11 == 33651980u)
                    {
                        goto label_L5;
                    }
                    else if (gim_T11 == 33651988u)
                    {
                        goto label_L6;
                    }
                }
                if ((lla_T20 & 4294967294u) - 33651742u < 258u)
                {
                    throw JumpError("FUN_02017C1C", 33651984u, lla_T20);
                }
                uint lle_T20 = ctx.R14;
                IndirectJump(ctx, lla_T20);
                TailJump(ctx, lle_T20, entryLR_0);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
            // L6: returns signed infinity. It is written as a loop so that a changed LR equal to
            // L6's own address re-runs this block instead of going through the outer dispatch.
            label_L6:;
            uint lls_T1;
            uint gim_T12;
            do
            {
                Cycles += FetchCycles(33651968u, 3, false);
                ctx.R0 = 4278190080u;
                ctx.R0 = ctx.R2 | ctx.R0 >> 1;
                lls_T1 = ctx.R14;
                Cycles += JumpCycles(lls_T1, (lls_T1 & 1u) != 0u);
                // The normal return goes to label_L7, which sets the Thumb bit and returns.
                if ((lls_T1 & 4294967294u) == entryLR_0)
                {
                    goto label_L7;
                }
                gim_T12 = lls_T1 & 4294967294u;
                if (gim_T12 <= 33651860u)
                {
                    if (gim_T12 == 33651832u)
                    {
                        goto label_L0;
                    }
                    else if (gim_T12 == 33651852u)
                    {
                        goto label_L1;
                    }
                    else if (gim_T12 == 33651860u)
                    {
                        goto label_L2;
                    }
                    else
                    {
                        // Addresses in this range that match no label leave the loop for the range
                        // check and the indirect jump.
                        break;
                    }
                }
                else if (gim_T12 <= 33651960u)
                {
                    if (gim_T12 == 33651876u)
                    {
                        goto label_L3;
                    }
                    else if (gim_T12 == 33651960u)
                    {
                        goto label_L4;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (gim_T12 == 33651980u)
                {
                    goto label_L5;
                }
            }
            while (gim_T12 == 33651988u);
            // This range check runs only when the loop ends without reaching a label. Like the
            // other exits, it throws for an address inside this method that is not a label.
            if ((lls_T1 & 4294967294u) - 33651742u < 258u)
            {
                throw JumpError("FUN_02017C1C", 33651996u, lls_T1);
            }
            // LR is read before IndirectJump, as in the other exits.
            uint llu_T1 = ctx.R14;
            IndirectJump(ctx, lls_T1);
            TailJump(ctx, llu_T1, entryLR_0);
            label_L7:;
            // label_L7: reached from the infinity exit, and also when TailJump returns normally.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            return;
        }
    }
}
