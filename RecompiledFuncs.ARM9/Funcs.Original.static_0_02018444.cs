/*
 * Divides the 64-bit value in R1:R0 by the 64-bit value in R3:R2 on the emulated ARM9 register
 * state, then returns the quotient or the remainder in R1:R0 as chosen by bit 0 of R4, negated
 * when R4 is negative. The divisor is shifted up until its top bit is set, the dividend is shifted
 * up as far as the bit count allows, and then a non-restoring loop builds the quotient in R11:R12,
 * using R7 as an extra high word above R1:R0. Every block adds its cost to Scheduler.Cycles, and
 * most blocks call HandleEvents once that count reaches NextEvent. On exit it pops seven saved
 * words from R13 and jumps through the popped R14.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R13 to point at seven saved words (R4 to R7, R11, R12, R14), which every exit
        /// pops in that order. R4 carries the mode flags, and the result comes back in R1:R0.
        /// </summary>
        public static void static_0_02018444(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02018444);
            // The entry link address with the Thumb bit cleared. When the popped return address
            // equals this value, the method simply returns to its C# caller instead of dispatching
            // the jump itself.
            uint __stop_pc = ctx.R14 & ~(uint)1;

            // Lets execution re-enter at one of the internal block addresses that Recomp has
            // recorded as pending; if none of them matches, the method starts at the normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201845C))
                {
                    goto resume_0x0201845C;
                }
                if (Recomp.TakePendingResume(0x02018470))
                {
                    goto resume_0x02018470;
                }
                if (Recomp.TakePendingResume(0x02018478))
                {
                    goto resume_0x02018478;
                }
                if (Recomp.TakePendingResume(0x02018490))
                {
                    goto resume_0x02018490;
                }
                if (Recomp.TakePendingResume(0x020184A0))
                {
                    goto resume_0x020184A0;
                }
                if (Recomp.TakePendingResume(0x020184B8))
                {
                    goto resume_0x020184B8;
                }
                if (Recomp.TakePendingResume(0x020184D4))
                {
                    goto resume_0x020184D4;
                }
                if (Recomp.TakePendingResume(0x02018508))
                {
                    goto resume_0x02018508;
                }
                if (Recomp.TakePendingResume(0x02018510))
                {
                    goto resume_0x02018510;
                }
                if (Recomp.TakePendingResume(0x02018548))
                {
                    goto resume_0x02018548;
                }
                if (Recomp.TakePendingResume(0x02018558))
                {
                    goto resume_0x02018558;
                }
                if (Recomp.TakePendingResume(0x02018568))
                {
                    goto resume_0x02018568;
                }
                if (Recomp.TakePendingResume(0x0201856C))
                {
                    goto resume_0x0201856C;
                }
            }

            // Entry: a zero divisor goes straight to the zero result
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 2, false);
            Recomp.NoteBlock(ctx, 0x02018444);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02018444);
            // ORR of both dividend words: the zero test covers all 64 bits at once. R5 holds this
            // value only briefly and is reset below.
            uint orr_result = ctx.R1 | ctx.R0;
            ctx.Z = orr_result == 0;
            ctx.R5 = orr_result;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018568, false);
                goto resume_0x02018568;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 4, false);
            // R5 will count how far the divisor is shifted, and R6 becomes that count plus one; R6
            // then serves as the number of quotient bits still to produce.
            ctx.R5 = 0;
            ctx.R6 = 1;
            uint cmp_r3_alu = ctx.R3;
            // A divisor whose high word already has bit 31 set needs no normalisation, so R5 stays
            // 0 and R6 stays 1.
            ctx.N = (int)cmp_r3_alu < 0;
            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018470, false);
                goto resume_0x02018470;
            }

resume_0x0201845C:
            // Shift the divisor left until its top bit is set
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 1, false) + CPUTiming.FetchCycles(0x02018460, 3, false);
            Recomp.NoteBlock(ctx, 0x0201845C);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0201845C);
            // The 64-bit shift is done as ADDS on the low word and ADCS on the high word, so bit
            // 31 of R2 carries into R3. Example: a divisor of 3 loops 62 times and leaves R3:R2 =
            // 0xC0000000:00000000 with R5 = 62.
            ctx.R5 += 1;
            uint adds_r2_op1 = ctx.R2;
            uint adds_r2_op2 = ctx.R2;
            uint adds_r2_result = adds_r2_op1 + adds_r2_op2;
            ctx.C = adds_r2_result < adds_r2_op1;
            ctx.R2 = adds_r2_result;
            uint adcs_r3_result = ctx.R3 + ctx.R3 + (ctx.C ? 1u : 0u);
            ctx.N = (int)adcs_r3_result < 0;
            ctx.R3 = adcs_r3_result;
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201845C, false);
                goto resume_0x0201845C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 1, false);
            // R6 = R5 + 1, which is 63 in the divisor-3 example.
            ctx.R6 += ctx.R5;

resume_0x02018470:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
            // Comparing with zero can never overflow, so V is always false here and N != V just
            // tests bit 31 of R1. A dividend that is already normalised skips the shift loop.
            uint cmp_r1_op1 = ctx.R1;
            uint cmp_r1_op2 = 0u;
            uint cmp_r1_alu = cmp_r1_op1 - cmp_r1_op2;
            ctx.N = (int)cmp_r1_alu < 0;
            ctx.V = (int)((cmp_r1_op1 ^ cmp_r1_op2) & (cmp_r1_op1 ^ cmp_r1_alu)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490, false);
                goto resume_0x02018490;
            }

resume_0x02018478:
            // Shift the dividend left while its top bit is clear
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
            Recomp.NoteBlock(ctx, 0x02018478);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02018478);
            // R6 is only tested here, not written, so the loop stops while one quotient bit still
            // remains. Example: a dividend of 10 is shifted 60 times to 0xA0000000:00000000,
            // taking R6 from 63 down to 3.
            uint subs_r6_test = ctx.R6 - 1u;
            ctx.Z = subs_r6_test == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490, false);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
                ctx.R6 -= 1;
                uint adds_r0_op1 = ctx.R0;
                uint adds_r0_op2 = ctx.R0;
                uint adds_r0_result = adds_r0_op1 + adds_r0_op2;
                ctx.C = adds_r0_result < adds_r0_op1;
                ctx.R0 = adds_r0_result;
                uint adcs_r1_result = ctx.R1 + ctx.R1 + (ctx.C ? 1u : 0u);
                ctx.N = (int)adcs_r1_result < 0;
                ctx.R1 = adcs_r1_result;
                if (!ctx.N)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018478, false);
                    goto resume_0x02018478;
                }
            }

resume_0x02018490:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
            // R7 is the sign or overflow word above the partial remainder R1:R0, and R11:R12
            // collects the quotient; all three start at zero.
            ctx.R7 = 0;
            ctx.R12 = 0;
            ctx.R11 = 0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020184B8, false);
            goto resume_0x020184B8;

resume_0x020184A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 3, false);
            Recomp.NoteBlock(ctx, 0x020184A0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020184A0);
            // This block is reached only when the last step left R7 non-negative, so the quotient
            // bit just shifted in becomes 1. R6 then counts one bit as done, and reaching zero
            // ends the loop with R1:R0 already non-negative.
            ctx.R12 |= 1u;
            uint subs_count_result = ctx.R6 - 1u;
            ctx.Z = subs_count_result == 0;
            ctx.R6 = subs_count_result;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018510, false);
                goto resume_0x02018510;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 3, false);
            // Shifts the 96-bit partial remainder R7:R1:R0 left by one bit before the next
            // subtraction, with carries passing from R0 into R1 and from R1 into R7.
            uint shl_lo_op1 = ctx.R0;
            uint shl_lo_op2 = ctx.R0;
            uint shl_lo_result = shl_lo_op1 + shl_lo_op2;
            ctx.C = shl_lo_result < shl_lo_op1;
            ctx.R0 = shl_lo_result;
            uint shl_hi_op1 = ctx.R1;
            uint shl_hi_op2 = ctx.R1;
            uint shl_hi_carry = ctx.C ? 1u : 0u;
            uint shl_hi_result = shl_hi_op1 + shl_hi_op2 + shl_hi_carry;
            ctx.C = (ulong)shl_hi_op1 + (ulong)shl_hi_op2 + shl_hi_carry > 0xFFFFFFFFUL;
            ctx.R1 = shl_hi_result;
            ctx.R7 = ctx.R7 + ctx.R7 + (ctx.C ? 1u : 0u);

resume_0x020184B8:
            // Subtract the divisor and shift the quotient bit in
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020184A0, 2, false) + CPUTiming.FetchCycles(0x020184C0, 5, false);
            // ARM subtraction sets carry to mean "no borrow", so C is true when R0 >= R2, and the
            // high word subtracts the inverted carry.
            uint subs_lo_op1 = ctx.R0;
            uint subs_lo_op2 = ctx.R2;
            uint subs_lo_result = subs_lo_op1 - subs_lo_op2;
            ctx.C = subs_lo_op1 >= subs_lo_op2;
            ctx.R0 = subs_lo_result;
            uint sbcs_hi_op1 = ctx.R1;
            uint sbcs_hi_op2 = ctx.R3;
            uint sbcs_hi_borrow = !ctx.C ? 1u : 0u;
            uint sbcs_hi_result = sbcs_hi_op1 - sbcs_hi_op2 - sbcs_hi_borrow;
            ctx.C = sbcs_hi_op1 >= (ulong)sbcs_hi_op2 + (ulong)sbcs_hi_borrow;
            ctx.R1 = sbcs_hi_result;
            // A borrow out of the high word drops R7 by one. A negative R7 therefore means the
            // divisor was larger than the partial remainder.
            ctx.R7 -= !ctx.C ? 1u : 0u;
            uint quot_lo_op1 = ctx.R12;
            uint quot_lo_op2 = ctx.R12;
            uint quot_lo_result = quot_lo_op1 + quot_lo_op2;
            ctx.C = quot_lo_result < quot_lo_op1;
            ctx.R12 = quot_lo_result;
            // The quotient moves left one bit with a 0 in bit 0. Only the non-negative branch into
            // 0x020184A0 sets that bit.
            ctx.R11 = ctx.R11 + ctx.R11 + (ctx.C ? 1u : 0u);
            uint cmp_r7_op1 = ctx.R7;
            uint cmp_r7_op2 = 0u;
            uint cmp_r7_alu = cmp_r7_op1 - cmp_r7_op2;
            ctx.N = (int)cmp_r7_alu < 0;
            ctx.V = (int)((cmp_r7_op1 ^ cmp_r7_op2) & (cmp_r7_op1 ^ cmp_r7_alu)) < 0;
            // N == V after comparing with zero means R7 >= 0 as a signed value.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020184A0, false);
                goto resume_0x020184A0;
            }

resume_0x020184D4:
            // Restore the remainder and continue with the next bit
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020184C0, 2, false);
            Recomp.NoteBlock(ctx, 0x020184D4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020184D4);
            // A negative partial remainder uses up one quotient bit. If none are left, the divisor
            // is added back once at 0x02018508.
            uint subs_bits_result = ctx.R6 - 1u;
            ctx.Z = subs_bits_result == 0;
            ctx.R6 = subs_bits_result;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018508, false);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020184C0, 1, false) + CPUTiming.FetchCycles(0x020184E0, 8, false) + CPUTiming.FetchCycles(0x02018500, 1, false);
                // Non-restoring step: rather than add the divisor back and subtract it again after
                // the shift, the remainder is shifted and the divisor added, which gives the same
                // value as a restore followed by a subtract.
                uint rshl_lo_op1 = ctx.R0;
                uint rshl_lo_op2 = ctx.R0;
                uint rshl_lo_result = rshl_lo_op1 + rshl_lo_op2;
                ctx.C = rshl_lo_result < rshl_lo_op1;
                ctx.R0 = rshl_lo_result;
                uint rshl_hi_op1 = ctx.R1;
                uint rshl_hi_op2 = ctx.R1;
                uint rshl_hi_carry = ctx.C ? 1u : 0u;
                uint rshl_hi_result = rshl_hi_op1 + rshl_hi_op2 + rshl_hi_carry;
                ctx.C = (ulong)rshl_hi_op1 + (ulong)rshl_hi_op2 + rshl_hi_carry > 0xFFFFFFFFUL;
                ctx.R1 = rshl_hi_result;
                ctx.R7 = ctx.R7 + ctx.R7 + (ctx.C ? 1u : 0u);
                uint radd_lo_op1 = ctx.R0;
                uint radd_lo_op2 = ctx.R2;
                uint radd_lo_result = radd_lo_op1 + radd_lo_op2;
                ctx.C = radd_lo_result < radd_lo_op1;
                ctx.R0 = radd_lo_result;
                uint radd_hi_op1 = ctx.R1;
                uint radd_hi_op2 = ctx.R3;
                uint radd_hi_carry = ctx.C ? 1u : 0u;
                uint radd_hi_result = radd_hi_op1 + radd_hi_op2 + radd_hi_carry;
                ctx.C = (ulong)radd_hi_op1 + (ulong)radd_hi_op2 + radd_hi_carry > 0xFFFFFFFFUL;
                ctx.R1 = radd_hi_result;
                // Carry out of the high-word addition lifts R7 back toward zero. Trace for 10/3:
                // R7 goes from -1 to 0 here, so the next quotient bit is 1.
                ctx.R7 += ctx.C ? 1u : 0u;
                uint rquot_lo_op1 = ctx.R12;
                uint rquot_lo_op2 = ctx.R12;
                uint rquot_lo_result = rquot_lo_op1 + rquot_lo_op2;
                ctx.C = rquot_lo_result < rquot_lo_op1;
                ctx.R12 = rquot_lo_result;
                ctx.R11 = ctx.R11 + ctx.R11 + (ctx.C ? 1u : 0u);
                uint rcmp_r7_op1 = ctx.R7;
                uint rcmp_r7_op2 = 0u;
                uint rcmp_r7_alu = rcmp_r7_op1 - rcmp_r7_op2;
                ctx.N = (int)rcmp_r7_alu < 0;
                ctx.V = (int)((rcmp_r7_op1 ^ rcmp_r7_op2) & (rcmp_r7_op1 ^ rcmp_r7_alu)) < 0;
                // Recovered to non-negative: go and set the quotient bit. Otherwise the bit stays
                // 0 and the loop repeats this add step.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020184A0, false);
                    goto resume_0x020184A0;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 1, false);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020184D4, false);
                goto resume_0x020184D4;
            }

resume_0x02018508:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 2, false);
            // The last step left the remainder negative, so the divisor is added back once to make
            // R1:R0 the true scaled remainder.
            uint fix_lo_op1 = ctx.R0;
            uint fix_lo_op2 = ctx.R2;
            uint fix_lo_result = fix_lo_op1 + fix_lo_op2;
            ctx.C = fix_lo_result < fix_lo_op1;
            ctx.R0 = fix_lo_result;
            ctx.R1 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u);

resume_0x02018510:
            // Pick the quotient or the shifted-back remainder
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 4, false);
            // Bit 0 of R4 chooses the output: clear gives the quotient from R11:R12, set gives the
            // remainder. R7 is reused as scratch.
            uint ands_result = ctx.R4 & 1u;
            ctx.Z = ands_result == 0;
            ctx.R7 = ands_result;
            if (ctx.Z)
            {
                ctx.R0 = ctx.R12;
            }
            if (ctx.Z)
            {
                ctx.R1 = ctx.R11;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548, false);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018520, 3, false);
                // The remainder is still scaled by 2^R5, the divisor shift count, so it must be
                // shifted right by R5. For 10/3 the remainder is 0x40000000:00000000 and R5 is 62.
                uint subs_shift_op1 = ctx.R5;
                uint subs_shift_op2 = 32u;
                uint subs_shift_result = subs_shift_op1 - subs_shift_op2;
                ctx.N = (int)subs_shift_result < 0;
                ctx.V = (int)((subs_shift_op1 ^ subs_shift_op2) & (subs_shift_op1 ^ subs_shift_result)) < 0;
                ctx.R7 = subs_shift_result;
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1;
                    // R5 >= 32: only the high word contributes. In the example R7 = 30, so R0 =
                    // 0x40000000 >> 30 = 1 and R1 is cleared at 0x0201856C, giving remainder 1.
                    ctx.R0 = Shifter.LSR(ctx.R1, ctx.R7 & 0xFFu);
                }
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0201856C, false);
                    goto resume_0x0201856C;
                }
                NTRModern.ARM9.Scheduler.Cycles += 3 + CPUTiming.FetchCycles(0x02018520, 5, false);
                // R5 < 32: a 64-bit right shift, where the low word takes R0 >> R5 plus the R1
                // bits that cross the word boundary, moved by 32 - R5.
                ctx.R7 = 32u - ctx.R5;
                ctx.R0 = Shifter.LSR(ctx.R0, ctx.R5 & 0xFFu);
                ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R7 & 0xFFu);
                ctx.R1 = Shifter.LSR(ctx.R1, ctx.R5 & 0xFFu);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548, false);
            }

resume_0x02018548:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018540, 2, false);
            // A negative R4 (bit 31 set) asks for the 64-bit result to be negated before
            // returning.
            uint cmp_sign_op1 = ctx.R4;
            uint cmp_sign_op2 = 0u;
            uint cmp_sign_alu = cmp_sign_op1 - cmp_sign_op2;
            ctx.N = (int)cmp_sign_alu < 0;
            ctx.Z = cmp_sign_alu == 0;
            ctx.C = cmp_sign_op1 >= cmp_sign_op2;
            ctx.V = (int)((cmp_sign_op1 ^ cmp_sign_op2) & (cmp_sign_op1 ^ cmp_sign_alu)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558, false);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018540, 2, false);
                // Pops R4 to R7, R11, R12 and R14 from the 28 bytes at R13 and moves R13 past
                // them. SequentialSaving reduces the cost charged for the seven sequential reads.
                uint pop_addr = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(pop_addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(pop_addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(pop_addr + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(pop_addr + 12);
                ctx.R11 = NTRModern.ARM9.Memory.Read32(pop_addr + 16);
                ctx.R12 = NTRModern.ARM9.Memory.Read32(pop_addr + 20);
                ctx.R14 = NTRModern.ARM9.Memory.Read32(pop_addr + 24);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_addr, 7, false);
                ctx.R13 = pop_addr + 28;
                uint bx_r14_target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(bx_r14_target, (bx_r14_target & 1) != 0);
                // Return targets other than the entry link address are handled here: an address
                // that is one of this method's block labels continues inside the method.
                if ((bx_r14_target & ~(uint)1) != __stop_pc)
                {
                    switch (bx_r14_target & ~(uint)1)
                    {
                        case 0x0201845C: goto resume_0x0201845C;
                        case 0x02018470: goto resume_0x02018470;
                        case 0x02018478: goto resume_0x02018478;
                        case 0x02018490: goto resume_0x02018490;
                        case 0x020184A0: goto resume_0x020184A0;
                        case 0x020184B8: goto resume_0x020184B8;
                        case 0x020184D4: goto resume_0x020184D4;
                        case 0x02018508: goto resume_0x02018508;
                        case 0x02018510: goto resume_0x02018510;
                        case 0x02018548: goto resume_0x02018548;
                        case 0x02018558: goto resume_0x02018558;
                        case 0x02018568: goto resume_0x02018568;
                        case 0x0201856C: goto resume_0x0201856C;
                        default:
                            // Any other address within the method's 314-byte range after
                            // 0x02018446 is not a block boundary, so Recomp.JumpError is thrown,
                            // carrying the address of the instruction that made the jump.
                            if ((bx_r14_target & ~(uint)1) - 0x02018446u < 314u)
                            {
                                throw Recomp.JumpError("static_0_02018444", 0x02018554, bx_r14_target);
                            }
                            // Addresses outside the method run through Recomp.IndirectJump, and
                            // TailJump then continues from the saved R14 until execution comes
                            // back to the stop address.
                            uint __dispatch_r14 = ctx.R14;
                            Recomp.IndirectJump(ctx, bx_r14_target);
                            Recomp.TailJump(ctx, __dispatch_r14, __stop_pc);
                            break;
                    }
                }
                // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, to match a BX to that
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

resume_0x02018558:
            // Negate the 64-bit result
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018540, 2, false) + CPUTiming.FetchCycles(0x02018560, 2, false);
            Recomp.NoteBlock(ctx, 0x02018558);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02018558);
            // Negates R1:R0 as a 64-bit two's complement: RSBS on the low word, then the high word
            // is subtracted from zero with the borrow. Example: 1 becomes 0xFFFFFFFF:FFFFFFFF.
            uint rsbs_op = ctx.R0;
            uint rsbs_base = 0u;
            uint rsbs_result = rsbs_base - rsbs_op;
            ctx.N = (int)rsbs_result < 0;
            ctx.Z = rsbs_result == 0;
            ctx.C = rsbs_base >= rsbs_op;
            ctx.V = (int)((rsbs_base ^ rsbs_op) & (rsbs_base ^ rsbs_result)) < 0;
            ctx.R0 = rsbs_result;
            ctx.R1 = 0u - ctx.R1 - (!ctx.C ? 1u : 0u);
            // Same seven-word pop and return as the other exits, but only after the negation.
            uint neg_pop_addr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(neg_pop_addr);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 12);
            ctx.R11 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 16);
            ctx.R12 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 20);
            ctx.R14 = NTRModern.ARM9.Memory.Read32(neg_pop_addr + 24);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(neg_pop_addr, 7, false);
            ctx.R13 = neg_pop_addr + 28;
            uint bx_r14_target_neg = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(bx_r14_target_neg, (bx_r14_target_neg & 1) != 0);
            // Same dispatch as above. The error address passed to JumpError identifies this exit.
            if ((bx_r14_target_neg & ~(uint)1) != __stop_pc)
            {
                switch (bx_r14_target_neg & ~(uint)1)
                {
                    case 0x0201845C: goto resume_0x0201845C;
                    case 0x02018470: goto resume_0x02018470;
                    case 0x02018478: goto resume_0x02018478;
                    case 0x02018490: goto resume_0x02018490;
                    case 0x020184A0: goto resume_0x020184A0;
                    case 0x020184B8: goto resume_0x020184B8;
                    case 0x020184D4: goto resume_0x020184D4;
                    case 0x02018508: goto resume_0x02018508;
                    case 0x02018510: goto resume_0x02018510;
                    case 0x02018548: goto resume_0x02018548;
                    case 0x02018558: goto resume_0x02018558;
                    case 0x02018568: goto resume_0x02018568;
                    case 0x0201856C: goto resume_0x0201856C;
                    default:
                        if ((bx_r14_target_neg & ~(uint)1) - 0x02018446u < 314u)
                        {
                            throw Recomp.JumpError("static_0_02018444", 0x02018564, bx_r14_target_neg);
                        }
                        uint __dispatch_r14_neg = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_r14_target_neg);
                        Recomp.TailJump(ctx, __dispatch_r14_neg, __stop_pc);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

resume_0x02018568:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 1, false);
            // Zero dividend path: the low word of the result is cleared here, and the high word is
            // cleared in the next block.
            ctx.R0 = 0;

resume_0x0201856C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 3, false);
            // Reached from the zero path and from the remainder path with R5 >= 32; in both cases
            // the high word of the result is zero.
            ctx.R1 = 0;
            uint cmp_r4_op1 = ctx.R4;
            uint cmp_r4_op2 = 0u;
            uint cmp_r4_alu = cmp_r4_op1 - cmp_r4_op2;
            ctx.N = (int)cmp_r4_alu < 0;
            ctx.Z = cmp_r4_alu == 0;
            ctx.C = cmp_r4_op1 >= cmp_r4_op2;
            ctx.V = (int)((cmp_r4_op1 ^ cmp_r4_op2) & (cmp_r4_op1 ^ cmp_r4_alu)) < 0;
            // Signed test on R4: a negative R4 still goes through negation, so a zero result stays
            // zero and a shifted remainder is negated.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558, false);
                goto resume_0x02018558;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018560, 2, false);
            // Normal exit pop of the seven saved words, identical to the other two exits.
            uint end_pop_addr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(end_pop_addr);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 12);
            ctx.R11 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 16);
            ctx.R12 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 20);
            ctx.R14 = NTRModern.ARM9.Memory.Read32(end_pop_addr + 24);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(end_pop_addr, 7, false);
            ctx.R13 = end_pop_addr + 28;
            uint bx_r14_target_end = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(bx_r14_target_end, (bx_r14_target_end & 1) != 0);
            // Same return dispatch, with its own JumpError address for this exit.
            if ((bx_r14_target_end & ~(uint)1) != __stop_pc)
            {
                switch (bx_r14_target_end & ~(uint)1)
                {
                    case 0x0201845C: goto resume_0x0201845C;
                    case 0x02018470: goto resume_0x02018470;
                    case 0x02018478: goto resume_0x02018478;
                    case 0x02018490: goto resume_0x02018490;
                    case 0x020184A0: goto resume_0x020184A0;
                    case 0x020184B8: goto resume_0x020184B8;
                    case 0x020184D4: goto resume_0x020184D4;
                    case 0x02018508: goto resume_0x02018508;
                    case 0x02018510: goto resume_0x02018510;
                    case 0x02018548: goto resume_0x02018548;
                    case 0x02018558: goto resume_0x02018558;
                    case 0x02018568: goto resume_0x02018568;
                    case 0x0201856C: goto resume_0x0201856C;
                    default:
                        if ((bx_r14_target_end & ~(uint)1) - 0x02018446u < 314u)
                        {
                            throw Recomp.JumpError("static_0_02018444", 0x0201857C, bx_r14_target_end);
                        }
                        uint __dispatch_r14_end = ctx.R14;
                        Recomp.IndirectJump(ctx, bx_r14_target_end);
                        Recomp.TailJump(ctx, __dispatch_r14_end, __stop_pc);
                        break;
                }
            }
            // Updates the Thumb bit from the return address, as the other exits do, before control
            // goes back to the C# caller.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
