/*
 * Computes a - b for two single-precision floating-point values passed as raw bit patterns, a in
 * R0 and b in R1, and leaves the result pattern in R0, with each ARM instruction carried out on
 * the registers and flags of ctx. When the signs differ, b's sign bit is flipped and control
 * passes to the routine at 0x2018F50. Otherwise the operands are ordered so R0 holds the larger
 * magnitude; the smaller fraction is shifted right to match exponents, keeping a sticky bit; the
 * fractions are subtracted, renormalized with a leading-zero count and rounded to nearest with
 * ties to even. Blocks for zero, subnormal, infinite and NaN exponents build those results
 * directly. Every block adds its cost to the shared Cycles counter and some poll the scheduler,
 * HasPendingResume lets a call continue at a labelled block instead of the top, and each bx lr
 * returns to the caller captured on entry, jumps to a label here, or leaves through IndirectJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Address: 0x02019174
            /// </summary>
            public static void FUN_02019174(RecompContext ctx)
            {
                // Records entry at this address first, so it runs even when a pending resume then
                // jumps straight to an inner label.
                NoteEntry(0x2019174);
                // The caller's return address with bit 0 cleared. Each bx lr compares its target
                // against this value, so a return to the caller matches whether or not LR carries
                // the Thumb bit. Any other target is handled as a jump rather than a return.
                uint returnMask = ctx.R14 & 0xFFFFFFFE;
                // handle resume-by-jump flows for arbitrary entries
                if (HasPendingResume)
                {
                    // When a resume is pending, each labelled block address is offered to
                    // TakePendingResume in turn and the first one it accepts is jumped to,
                    // skipping the entry block's cycle charge and event check. If none is
                    // accepted, execution falls through to the normal entry path below.
                    if (TakePendingResume(0x20191B8)) goto loc_20191B8;
                    if (TakePendingResume(0x2019200)) goto loc_2019200;
                    if (TakePendingResume(0x2019234)) goto loc_2019234;
                    if (TakePendingResume(0x2019244)) goto loc_2019244;
                    if (TakePendingResume(0x2019270)) goto loc_2019270;
                    if (TakePendingResume(0x201929C)) goto loc_201929C;
                    if (TakePendingResume(0x20192DC)) goto loc_20192DC;
                    if (TakePendingResume(0x20192F4)) goto loc_20192F4;
                    if (TakePendingResume(0x2019304)) goto loc_2019304;
                    if (TakePendingResume(0x201933C)) goto loc_201933C;
                    if (TakePendingResume(0x2019360)) goto loc_2019360;
                    if (TakePendingResume(0x201936C)) goto loc_201936C;
                    if (TakePendingResume(0x2019388)) goto loc_2019388;
                    if (TakePendingResume(0x2019390)) goto loc_2019390;
                    if (TakePendingResume(0x20193A8)) goto loc_20193A8;
                    if (TakePendingResume(0x20193C8)) goto loc_20193C8;
                    if (TakePendingResume(0x20193D0)) goto loc_20193D0;
                    if (TakePendingResume(0x20193DC)) goto loc_20193DC;
                    if (TakePendingResume(0x20193E4)) goto loc_20193E4;
                }
                // Charges the fetch cost of the entry block, records the block, and services
                // scheduler events once Cycles has reached NextEvent. The same three steps recur
                // at the other blocks that begin with NoteBlock, so events are checked again at
                // those block starts.
                Cycles += FetchCycles(0x2019160, 3, false);
                NoteBlock(ctx, 0x2019174);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x2019174);

                // 0x2019174: eors r2,r0,r1
                {
                    // The XOR has bit 31 set only when the signs of a and b differ, and N captures
                    // that. Z (identical patterns) is computed but not read before the next
                    // instruction that sets it. C and V are left unchanged, as ARM does for an
                    // unshifted register operand.
                    uint result = ctx.R0 ^ ctx.R1;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R2 = result;
                }

                // 0x2019178: eormi r1,r1,#0x80000000
                if (ctx.N)
                {
                    // Signs differ, so a - b equals a + (-b). Flipping b's sign gives both
                    // operands a's sign, and this flipped pair is what the routine at 0x2018F50
                    // receives in R0 and R1.
                    uint result = ctx.R1 ^ 0x80000000;
                    ctx.R1 = result;
                }

                // 0x201917c: bmi 0x2018f50
                if (ctx.N)
                {
                    // The opposite-sign case is finished elsewhere. R14 is saved before the call,
                    // the routine at 0x2018F50 runs on the same ctx, and TailJump then receives
                    // the saved value together with returnMask before this method returns. Nothing
                    // below runs on this path.
                    Cycles += JumpCycles(0x2018F50, false);
                    uint reg_r14 = ctx.R14;
                    Funcs.static_0_02018F50(ctx);
                    TailJump(ctx, reg_r14, returnMask);
                    return;
                }
                // From here on, a and b share a sign, so comparing their raw bit patterns as
                // unsigned integers orders them by magnitude.
                Cycles += FetchCycles(0x2019180, 8, false) + FetchCycles(0x20191A0, 2, false);

                // 0x2019180: subs r12,r0,r1
                {
                    // C is set when a's pattern is not below b's. R12 keeps the raw difference,
                    // which the conditional swap below reuses.
                    uint left = ctx.R0;
                    uint right = ctx.R1;
                    uint result = left - right;
                    ctx.C = left >= right;
                    ctx.R12 = result;
                }

                // 0x2019184: eorlo r12,r12,#0x80000000
                if (!ctx.C)
                {
                    // When a's pattern is smaller, the next three conditional steps swap the
                    // operands and flip both signs, using a - b = (-b) - (-a). With a = 1.0
                    // (0x3F800000) and b = 3.0 (0x40400000): R12 = 0xFF400000, the XOR gives
                    // 0x7F400000, R0 becomes 0x3F800000 - 0x7F400000 = 0xC0400000 (-3.0), and R1
                    // becomes 0x40400000 + 0x7F400000 = 0xBF800000 (-1.0). The rest of the code
                    // then computes -3 - (-1) = -2.
                    uint result = ctx.R12 ^ 0x80000000;
                    ctx.R12 = result;
                }

                // 0x2019188: sublo r0,r0,r12
                if (!ctx.C)
                {
                    // Subtracting (R0 - R1) ^ 0x80000000 from R0 leaves R1 ^ 0x80000000 modulo
                    // 2^32, and the add below mirrors this to give R0 ^ 0x80000000. Both steps
                    // read the same R12, so R12 must not change between them.
                    uint result = ctx.R0 - ctx.R12;
                    ctx.R0 = result;
                }

                // 0x201918c: addlo r1,r1,r12
                if (!ctx.C)
                {
                    uint result = ctx.R1 + ctx.R12;
                    ctx.R1 = result;
                }

                // 0x2019190: mov r2,#0x80000000
                {
                    // The implicit leading one of a normal number, placed at bit 31. It is OR-ed
                    // into both fractions below.
                    uint result = 0x80000000;
                    ctx.R2 = result;
                }

                // 0x2019194: lsr r3,r0,#23
                {
                    // The top nine bits of a: the sign at bit 8 and the biased exponent in bits
                    // 0-7. Keeping the sign here lets the packing at 0x20191e4 restore sign and
                    // exponent with a single shift by 23.
                    uint result = ctx.R0 >> 23;
                    ctx.R3 = result;
                }

                // 0x2019198: orr r0,r2,r0,lsl #8
                {
                    // Moves a's 23 fraction bits up to bits 30..8 and puts the implicit one at bit
                    // 31. The exponent's low bit, which the left shift carries into bit 31, is
                    // overwritten by the OR. For a = 3.0 (0x40400000) this gives 0xC0000000.
                    uint result = ctx.R2 | (ctx.R0 << 8);
                    ctx.R0 = result;
                }

                // 0x201919c: ands r12,r3,#0xff
                {
                    // Isolates a's exponent. An exponent of 0 (zero or subnormal) or 0xFF
                    // (infinity or NaN) cannot use the implicit-one layout just built, so either
                    // value sends control to the special-case block at 0x201929C. For a = 3.0, R12
                    // = 0x80 and the normal path continues.
                    uint result = ctx.R3 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R12 = result;
                }

                // 0x20191a0: cmpne r12,#0xff
                if (!ctx.Z)
                {
                    // Runs only when the exponent is nonzero. Only Z is computed, because the
                    // branch below tests nothing else, so Z ends up set for an exponent of 0 or
                    // 0xFF.
                    uint result = ctx.R12 - 0xFF;
                    ctx.Z = (result == 0);
                }

                // 0x20191a4: beq 0x201929c
                if (ctx.Z)
                {
                    // Each branch adds JumpCycles before its goto, and each fall-through adds the
                    // fetch cost of the next instructions, so Cycles is charged only for the path
                    // actually taken.
                    Cycles += JumpCycles(0x201929C, false);
                    goto loc_201929C;
                }
                Cycles += FetchCycles(0x20191A0, 4, false);

                // 0x20191a8: lsr r12,r1,#23
                {
                    // Applies the same split to b: R12 gets b's sign and exponent, and R1 gets its
                    // fraction with the implicit one at bit 31. For b = 1.0 (0x3F800000), R12 =
                    // 0x7F and R1 = 0x80000000.
                    uint result = ctx.R1 >> 23;
                    ctx.R12 = result;
                }

                // 0x20191ac: orr r1,r2,r1,lsl #8
                {
                    uint result = ctx.R2 | (ctx.R1 << 8);
                    ctx.R1 = result;
                }

                // 0x20191b0: ands r2,r12,#0xff
                {
                    // Isolates b's exponent. Zero means b is zero or subnormal and must not keep
                    // the implicit one just OR-ed in, so that case goes to 0x20192DC. An exponent
                    // of 0xFF needs no test here: b's pattern is not above a's, and a's exponent
                    // is already known to be below 0xFF.
                    uint result = ctx.R12 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R2 = result;
                }

                // 0x20191b4: beq 0x20192dc
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x20192DC, false);
                    goto loc_20192DC;
                }

            // Common alignment block, entered by falling through or from 0x2019338 and 0x2019384.
            // R0 and R1 hold the larger and smaller fractions in the layout built at 0x2019198,
            // with subnormals carried at exponent 1 and no implicit one. R3 and R12 hold their
            // 9-bit sign-and-exponent values, and the two sign bits are equal.
            loc_20191B8:
                Cycles += FetchCycles(0x20191A0, 2, false);
                NoteBlock(ctx, 0x20191B8);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x20191B8);

                // 0x20191b8: subs r12,r3,r12
                {
                    // Exponent difference; the equal sign bits cancel. In the 3.0 - 1.0 example,
                    // 0x80 - 0x7F = 1. Z sends equal exponents to 0x2019200, where no alignment
                    // shift is needed.
                    uint left = ctx.R3;
                    uint right = ctx.R12;
                    uint result = left - right;
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.R12 = result;
                }

                // 0x20191bc: beq 0x2019200
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x2019200, false);
                    goto loc_2019200;
                }
                Cycles += 2L + FetchCycles(0x20191C0, 6, false);

                // 0x20191c0: rsb r2,r12,#32
                {
                    // Builds the left-shift count that exposes exactly the bits the right shift
                    // below will discard: shifting R1 left by 32 - d keeps its low d bits. For d =
                    // 1 the count is 31.
                    uint result = 32 - ctx.R12;
                    ctx.R2 = result;
                }

                // 0x20191c4: lsls r2,r1,r2
                {
                    // Z is set when every discarded bit is zero. Shift counts come from the low
                    // byte of the register, as with the ARM shifter. In the example, 0x80000000 <<
                    // 31 is 0, so nothing is lost.
                    uint result = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
                    ctx.Z = (result == 0);
                    ctx.R2 = result;
                }

                // 0x20191c8: lsr r1,r1,r12
                {
                    // Aligns b's fraction to a's exponent. With d = 1, 0x80000000 becomes
                    // 0x40000000.
                    uint result = Shifter.LSR(ctx.R1, ctx.R12 & 0xFF);
                    ctx.R1 = result;
                }

                // 0x20191cc: orrne r1,r1,#0x1
                if (!ctx.Z)
                {
                    // Sticky bit. If any nonzero bit was shifted out, bit 0 is forced on, so the
                    // rounding step can tell an exact half from slightly more than half. Bit 0
                    // lies inside the low byte that rounding inspects.
                    uint result = ctx.R1 | 0x1;
                    ctx.R1 = result;
                }

                // 0x20191d0: subs r0,r0,r1
                {
                    // Subtracts the fractions. N records whether bit 31, the leading one,
                    // survived. V and C are computed, but the branch reads only N. In the example,
                    // 0xC0000000 - 0x40000000 = 0x80000000, so N is set and no renormalization is
                    // needed.
                    uint left = ctx.R0;
                    uint right = ctx.R1;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                    ctx.R0 = result;
                }

                // 0x20191d4: bpl 0x2019244
                if (!ctx.N)
                {
                    // Bit 31 cleared means the difference lost its leading one, so it is shifted
                    // left at 0x2019244 before packing.
                    Cycles += JumpCycles(0x2019244, false);
                    goto loc_2019244;
                }
                Cycles += FetchCycles(0x20191C0, 2, false) + FetchCycles(0x20191E0, 4, false);

                // 0x20191d8: and r1,r0,#0xff
                {
                    // Saves the eight bits below the 23-bit fraction, which the packing drops. Bit
                    // 7 is the guard bit, and bits 0-6 decide ties.
                    uint result = ctx.R0 & 0xFF;
                    ctx.R1 = result;
                }

                // 0x20191dc: add r0,r0,r0
                {
                    // Doubling discards the leading one at bit 31, and the shift by 9 below then
                    // leaves the 23 fraction bits at 22..0, a net right shift of 8. For
                    // 0x80000000, both steps give 0.
                    uint result = ctx.R0 + ctx.R0;
                    ctx.R0 = result;
                }

                // 0x20191e0: lsr r0,r0,#9
                {
                    uint result = ctx.R0 >> 9;
                    ctx.R0 = result;
                }

                // 0x20191e4: orr r0,r0,r3,lsl #23
                {
                    // R3 still holds a's 9-bit sign-and-exponent, so shifting it by 23 places the
                    // sign at bit 31 and the exponent at bits 30..23 in one step. The example ends
                    // with 0x80 << 23 = 0x40000000, the pattern of 2.0.
                    uint result = ctx.R0 | (ctx.R3 << 23);
                    ctx.R0 = result;
                }

                // 0x20191e8: tst r1,#0x80
                {
                    // A clear guard bit means less than half a unit was dropped, so the truncated
                    // value is already correctly rounded and is returned at once. N is computed
                    // but cannot be set by a mask of 0x80.
                    uint result = ctx.R1 & 0x80;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                }

                // 0x20191ec: bxeq lr
                if (ctx.Z)
                {
                    // Return sequence, repeated at every bx lr in this method. LR's Thumb bit
                    // selects the jump cost, a target equal to returnMask is an ordinary return,
                    // and any other target is dispatched as a jump.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    // Only a target that differs from the entry return address enters this branch.
                    // A return to the caller goes straight to the CPSR update.
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        // A target that is one of this method's labelled blocks is continued in
                        // place by goto, without leaving the method.
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        // A target inside this method's code range that is not a block start
                        // cannot be continued, so JumpError is thrown. The unsigned subtraction
                        // tests both bounds with one comparison: 0x02019176 + 0x276 = 0x020193EC,
                        // just past the last instruction. A target such as 0x02019000 wraps to
                        // 0xFFFFFE8A and goes on to IndirectJump.
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20191EC, target);
                        // A target outside this method runs through IndirectJump. R14 is saved
                        // first and passed to TailJump with returnMask afterwards, the same
                        // pairing used for the call at 0x201917c. Execution then continues to the
                        // CPSR update and return.
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    // Clears CPSR bit 5, the ARM Thumb-state bit, and sets it from bit 0 of R14,
                    // so the state after return follows the address returned to. 0xFF is passed as
                    // WriteCPSR's mask.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Cycles += FetchCycles(0x20191E0, 4, false);

                // 0x20191f0: ands r1,r1,#0x7f
                {
                    // The guard bit was set. A nonzero value in bits 0-6, including the sticky
                    // bit, means more than half a unit was dropped, so the value rounds up.
                    uint result = ctx.R1 & 0x7F;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x20191f4: andseq r1,r0,#0x1
                if (ctx.Z)
                {
                    // Exactly half a unit was dropped. R1 becomes the packed value's lowest bit,
                    // and Z is clear only when that bit is odd, which gives ties-to-even rounding.
                    uint result = ctx.R0 & 0x1;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x20191f8: addne r0,r0,#0x1
                if (!ctx.Z)
                {
                    // Rounds up by adding one to the packed pattern. A carry out of an all-ones
                    // fraction runs into the exponent field; for example 0x3F7FFFFF + 1 =
                    // 0x3F800000.
                    uint result = ctx.R0 + 0x1;
                    ctx.R0 = result;
                }

                // 0x20191fc: bx lr
                {
                    // Returns the rounded result in R0. The later bx lr blocks repeat this
                    // sequence and differ only in the address passed to JumpError.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20191FC, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // Equal exponents: the fractions line up without shifting, so the subtraction is exact
            // and leaves no rounding bits. Entered from 0x20191bc.
            loc_2019200:
                Cycles += FetchCycles(0x2019200, 2, false);

                // 0x2019200: subs r0,r0,r1
                {
                    // Z marks identical fractions, whose difference is zero.
                    uint left = ctx.R0;
                    uint right = ctx.R1;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                    ctx.R0 = result;
                }

                // 0x2019204: beq 0x20193a8
                if (ctx.Z)
                {
                    // Identical values subtract to zero, and 0x20193a8 returns pattern 0 whatever
                    // the operands' sign.
                    Cycles += JumpCycles(0x20193A8, false);
                    goto loc_20193A8;
                }
                Cycles += 1L + FetchCycles(0x2019200, 6, false) + FetchCycles(0x2019220, 2, false);

                // 0x2019208: lsl r2,r3,#23
                {
                    // Extracts the sign: R3's bit 8 shifted by 23 lands at bit 31, and the mask
                    // keeps only that bit. The sign is held apart in R2 because R3 is about to be
                    // adjusted as a plain exponent.
                    uint result = ctx.R3 << 23;
                    ctx.R2 = result;
                }

                // 0x201920c: and r2,r2,#0x80000000
                {
                    uint result = ctx.R2 & 0x80000000;
                    ctx.R2 = result;
                }

                // 0x2019210: bic r3,r3,#0x100
                {
                    // Clears the sign and keeps the biased exponent, so subtracting the
                    // normalization shift can take it to zero or below without touching a sign
                    // bit.
                    uint result = ctx.R3 & 0xFFFFFEFF;
                    ctx.R3 = result;
                }

                // 0x2019214: clz r12,r0
                {
                    // Counts how many places the leading one must move up to reach bit 31. R0 is
                    // nonzero here because a zero difference branched away above.
                    uint result = uint.LeadingZeroCount(ctx.R0);
                    ctx.R12 = result;
                }

                // 0x2019218: lsl r0,r0,r12
                {
                    uint result = Shifter.LSL(ctx.R0, ctx.R12 & 0xFF);
                    ctx.R0 = result;
                }

                // 0x201921c: sub r3,r3,r12
                {
                    // Adjusts the exponent for the shift. For 1.5 - 1.25, the fractions 0xC0000000
                    // - 0xA0000000 give 0x20000000 and CLZ is 2. R0 becomes 0x80000000 and the
                    // exponent drops from 0x7F to 0x7D, which packs at 0x2019234 as 0x3E800000,
                    // the pattern of 0.25.
                    uint result = ctx.R3 - ctx.R12;
                    ctx.R3 = result;
                }

                // 0x2019220: cmp r3,#0x0
                {
                    // Signed test of the adjusted exponent. A positive value fits a normal result;
                    // zero or below means the result is subnormal.
                    uint left = ctx.R3;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019224: bgt 0x2019234
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x2019234, false);
                    goto loc_2019234;
                }
                Cycles += 1L + FetchCycles(0x2019220, 3, false);

                // 0x2019228: rsb r3,r3,#9
                {
                    // Right-shift count that turns the normalized fraction into a subnormal one.
                    // An adjusted exponent of 0 gives 9, which places the leading one at bit 22
                    // under a stored exponent field of 0. Each step below zero shifts one place
                    // more, so an exponent of -2 gives 11.
                    uint result = 9 - ctx.R3;
                    ctx.R3 = result;
                }

                // 0x201922c: orr r0,r2,r0,lsr r3
                {
                    // Packs the sign and the subnormal fraction with a zero exponent field. Bits
                    // shifted off the bottom are discarded without rounding.
                    uint result = ctx.R2 | Shifter.LSR(ctx.R0, ctx.R3 & 0xFF);
                    ctx.R0 = result;
                }

                // 0x2019230: bx lr
                {
                    // Returns the subnormal result built above.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x2019230, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // Packs a normal result: doubling drops the leading one, the shift by 9 leaves the 23
            // fraction bits under R2's sign, and R3 supplies the exponent, which carries no sign
            // bit on this path.
            loc_2019234:
                Cycles += FetchCycles(0x2019220, 3, false) + FetchCycles(0x2019240, 1, false);

                // 0x2019234: add r0,r0,r0
                {
                    uint result = ctx.R0 + ctx.R0;
                    ctx.R0 = result;
                }

                // 0x2019238: orr r0,r2,r0,lsr #9
                {
                    uint result = ctx.R2 | (ctx.R0 >> 9);
                    ctx.R0 = result;
                }

                // 0x201923c: orr r0,r0,r3,lsl #23
                {
                    uint result = ctx.R0 | (ctx.R3 << 23);
                    ctx.R0 = result;
                }

                // 0x2019240: bx lr
                {
                    // Returns the packed value without a rounding step. An equal-exponent
                    // difference has only zero bits below the fraction, even after the normalizing
                    // left shift.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x2019240, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // Different exponents, but the subtraction cleared bit 31. The same sign split and CLZ
            // renormalization as at 0x2019200 follow. Bits below the fraction may now be nonzero,
            // so the normal case continues to the rounding block at 0x2019270.
            loc_2019244:
                Cycles += 1L + FetchCycles(0x2019240, 7, false) + FetchCycles(0x2019260, 1, false);

                // 0x2019244: lsl r2,r3,#23
                {
                    uint result = ctx.R3 << 23;
                    ctx.R2 = result;
                }

                // 0x2019248: and r2,r2,#0x80000000
                {
                    uint result = ctx.R2 & 0x80000000;
                    ctx.R2 = result;
                }

                // 0x201924c: bic r3,r3,#0x100
                {
                    uint result = ctx.R3 & 0xFFFFFEFF;
                    ctx.R3 = result;
                }

                // 0x2019250: clz r12,r0
                {
                    uint result = uint.LeadingZeroCount(ctx.R0);
                    ctx.R12 = result;
                }

                // 0x2019254: lsl r0,r0,r12
                {
                    uint result = Shifter.LSL(ctx.R0, ctx.R12 & 0xFF);
                    ctx.R0 = result;
                }

                // 0x2019258: sub r3,r3,r12
                {
                    // Example 1.0 - 0.75: the aligned fractions give 0x80000000 - 0x60000000 =
                    // 0x20000000, CLZ is 2, and the exponent goes from 0x7F to 0x7D. 0x2019270
                    // then packs 0x3E800000 (0.25) with an empty low byte, so it returns without
                    // rounding.
                    uint result = ctx.R3 - ctx.R12;
                    ctx.R3 = result;
                }

                // 0x201925c: cmp r3,#0x0
                {
                    uint left = ctx.R3;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019260: bgt 0x2019270
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x2019270, false);
                    goto loc_2019270;
                }
                Cycles += 1L + FetchCycles(0x2019260, 3, false);

                // 0x2019264: rsb r3,r3,#9
                {
                    // As at 0x2019228, the subnormal shift is 9 minus the adjusted exponent. This
                    // result is also returned without rounding the dropped bits.
                    uint result = 9 - ctx.R3;
                    ctx.R3 = result;
                }

                // 0x2019268: orr r0,r2,r0,lsr r3
                {
                    uint result = ctx.R2 | Shifter.LSR(ctx.R0, ctx.R3 & 0xFF);
                    ctx.R0 = result;
                }

                // 0x201926c: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x201926C, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // Normal result that may need rounding. The low byte of the shifted fraction is
            // captured before packing, as in the no-shift path at 0x20191d8.
            loc_2019270:
                Cycles += FetchCycles(0x2019260, 4, false) + FetchCycles(0x2019280, 1, false);

                // 0x2019270: ands r1,r0,#0xff
                {
                    // Z set means the dropped byte is zero, so the packed value is exact and
                    // returns immediately at 0x2019280.
                    uint result = ctx.R0 & 0xFF;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x2019274: add r0,r0,r0
                {
                    uint result = ctx.R0 + ctx.R0;
                    ctx.R0 = result;
                }

                // 0x2019278: orr r0,r2,r0,lsr #9
                {
                    uint result = ctx.R2 | (ctx.R0 >> 9);
                    ctx.R0 = result;
                }

                // 0x201927c: orr r0,r0,r3,lsl #23
                {
                    uint result = ctx.R0 | (ctx.R3 << 23);
                    ctx.R0 = result;
                }

                // 0x2019280: bxeq lr
                if (ctx.Z)
                {
                    // Exact result: returned as packed.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x2019280, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Cycles += FetchCycles(0x2019280, 2, false);

                // 0x2019284: tst r1,#0x80
                {
                    // From here the rounding steps repeat those at 0x20191e8-0x20191f8. A clear
                    // guard bit returns the truncated value.
                    uint result = ctx.R1 & 0x80;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                }

                // 0x2019288: bxeq lr
                if (ctx.Z)
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x2019288, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Cycles += FetchCycles(0x2019280, 4, false);

                // 0x201928c: ands r1,r1,#0x7f
                {
                    // The guard bit is set. Any nonzero lower bit rounds up, and an exact half
                    // falls through to the even test below.
                    uint result = ctx.R1 & 0x7F;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x2019290: andseq r1,r0,#0x1
                if (ctx.Z)
                {
                    // Tie case: the packed value's lowest bit decides, so only an odd result is
                    // incremented.
                    uint result = ctx.R0 & 0x1;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x2019294: addne r0,r0,#0x1
                if (!ctx.Z)
                {
                    // The increment may carry into the exponent field, as with the add at
                    // 0x20191f8.
                    uint result = ctx.R0 + 0x1;
                    ctx.R0 = result;
                }

                // 0x2019298: bx lr
                {
                    // Returns the rounded, renormalized result.
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x2019298, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // Reached when a's exponent is 0 or 0xFF. R3 still holds a's sign and exponent, and R0
            // holds a's fraction in the implicit-one layout. R1 is b's untouched pattern, because
            // the branch came before b was split.
            loc_201929C:
                Cycles += FetchCycles(0x2019280, 1, false) + FetchCycles(0x20192A0, 4, false);

                // 0x201929c: cmp r3,#0x100
                {
                    // Values of 0x100 and above have the sign bit at bit 8 set. Only N and V are
                    // computed, since the two conditional moves test only N == V. R2 ends up
                    // holding a's sign as 0 or 0x80000000.
                    uint left = ctx.R3;
                    uint right = 0x100;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x20192a0: movge r2,#0x80000000
                if (ctx.N == ctx.V)
                {
                    ctx.R2 = 0x80000000;
                }

                // 0x20192a4: movlt r2,#0x0
                if (ctx.N != ctx.V)
                {
                    ctx.R2 = 0;
                }

                // 0x20192a8: ands r3,r3,#0xff
                {
                    // Isolates a's exponent without the sign. Zero sends a zero or subnormal a to
                    // 0x2019304; otherwise the exponent is 0xFF.
                    uint result = ctx.R3 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R3 = result;
                }

                // 0x20192ac: beq 0x2019304
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x2019304, false);
                    goto loc_2019304;
                }
                Cycles += FetchCycles(0x20192A0, 2, false);

                // 0x20192b0: lsls r0,r0,#1
                {
                    // Shifting out bit 31 discards the implicit one OR-ed in earlier and leaves
                    // a's 23-bit fraction. A nonzero fraction with exponent 0xFF is a NaN and is
                    // answered at 0x20193dc.
                    uint result = ctx.R0 << 1;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (ctx.R0 & 0x80000000) != 0;
                    ctx.R0 = result;
                }

                // 0x20192b4: bne 0x20193dc
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x20193DC, false);
                    goto loc_20193DC;
                }
                Cycles += FetchCycles(0x20192A0, 2, false) + FetchCycles(0x20192C0, 2, false);

                // 0x20192b8: lsr r12,r1,#23
                {
                    // a is an infinity. b's exponent and fraction are now split from its raw
                    // pattern in R1.
                    uint result = ctx.R1 >> 23;
                    ctx.R12 = result;
                }

                // 0x20192bc: lsl r1,r1,#9
                {
                    uint result = ctx.R1 << 9;
                    ctx.R1 = result;
                }

                // 0x20192c0: ands r12,r12,#0xff
                {
                    uint result = ctx.R12 & 0xFF;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.R12 = result;
                }

                // 0x20192c4: beq 0x20193d0
                if (ctx.Z)
                {
                    // A zero or subnormal b leaves a's infinity as the result, built at 0x20193d0
                    // from R2's sign.
                    Cycles += JumpCycles(0x20193D0, false);
                    goto loc_20193D0;
                }
                Cycles += FetchCycles(0x20192C0, 2, false);

                // 0x20192c8: cmp r12,#0xff
                {
                    // V cannot be set here because R12 is at most 0xFF, so the signed test below
                    // reduces to R12 < 0xFF. Any finite b therefore also yields a's infinity.
                    uint left = ctx.R12;
                    uint right = 0xFF;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x20192cc: blt 0x20193d0
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x20193D0, false);
                    goto loc_20193D0;
                }
                Cycles += FetchCycles(0x20192C0, 2, false);

                // 0x20192d0: cmp r1,#0x0
                {
                    // Both exponents are 0xFF. A zero fraction in b means infinity minus an
                    // infinity of the same sign, sent to 0x20193e4. A nonzero fraction means b is
                    // a NaN, sent to 0x20193dc. Both blocks return 0x7FFFFFFF.
                    uint left = ctx.R1;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x20192d4: beq 0x20193e4
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x20193E4, false);
                    goto loc_20193E4;
                }
                Cycles += FetchCycles(0x20192C0, 1, false);

                // 0x20192d8: b 0x20193dc
                Cycles += JumpCycles(0x20193DC, false);
                goto loc_20193DC;

            // b's exponent is zero while a's is normal. R12 still holds b's 9-bit sign and
            // exponent, R1 holds b's fraction with the implicit one OR-ed in, and R3 holds a's
            // sign and exponent.
            loc_20192DC:
                Cycles += FetchCycles(0x20192C0, 1, false) + FetchCycles(0x20192E0, 5, false);

                // 0x20192dc: cmp r12,#0x100
                {
                    // Same sign test as at 0x201929c, applied to b's top bits. R2 becomes 0 or
                    // 0x80000000 from b's sign, which equals a's sign on this path.
                    uint left = ctx.R12;
                    uint right = 0x100;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x20192e0: movge r2,#0x80000000
                if (ctx.N == ctx.V)
                {
                    ctx.R2 = 0x80000000;
                }

                // 0x20192e4: movlt r2,#0x0
                if (ctx.N != ctx.V)
                {
                    ctx.R2 = 0;
                }

                // 0x20192e8: and r3,r3,#0xff
                {
                    // Keeps a's exponent without the sign. The sign travels separately in R2 until
                    // it is put back at 0x201937c.
                    uint result = ctx.R3 & 0xFF;
                    ctx.R3 = result;
                }

                // 0x20192ec: ands r12,r12,#0xff
                {
                    // Entered from 0x20191b4, b's exponent is zero here, so the branch to
                    // 0x201936c is taken.
                    uint result = ctx.R12 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R12 = result;
                }

                // 0x20192f0: beq 0x201936c
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x201936C, false);
                    goto loc_201936C;
                }

            // The result is an infinity or a NaN decided by b. R1 holds b shifted left by 8 on
            // both ways in, so one more shift leaves only b's 23 fraction bits. Nonzero means NaN
            // (0x20193dc); zero means an infinity built at 0x20193d0.
            loc_20192F4:
                Cycles += FetchCycles(0x20192E0, 3, false);
                NoteBlock(ctx, 0x20192F4);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x20192F4);

                // 0x20192f4: eor r2,r2,#0x80000000
                {
                    // R2 holds the operands' common sign. Flipping it gives the sign of a - b when
                    // b is the infinity, since subtracting +infinity yields -infinity.
                    uint result = ctx.R2 ^ 0x80000000;
                    ctx.R2 = result;
                }

                // 0x20192f8: lsls r1,r1,#1
                {
                    uint result = ctx.R1 << 1;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = (ctx.R1 & 0x80000000) != 0;
                    ctx.R1 = result;
                }

                // 0x20192fc: bne 0x20193dc
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x20193DC, false);
                    goto loc_20193DC;
                }
                Cycles += FetchCycles(0x2019300, 1, false);

                // 0x2019300: b 0x20193d0
                Cycles += JumpCycles(0x20193D0, false);
                goto loc_20193D0;

            // a's exponent is zero. R2 carries a's sign from 0x20192a0, and R1 is still b's raw
            // pattern.
            loc_2019304:
                Cycles += FetchCycles(0x2019300, 2, false);

                // 0x2019304: lsls r0,r0,#1
                {
                    // Drops the implicit one set at 0x2019198. A zero result means a is ±0, which
                    // is handled at 0x201933c.
                    uint result = ctx.R0 << 1;
                    ctx.Z = (result == 0);
                    ctx.R0 = result;
                }

                // 0x2019308: beq 0x201933c
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x201933C, false);
                    goto loc_201933C;
                }
                Cycles += FetchCycles(0x2019300, 5, false) + FetchCycles(0x2019320, 1, false);

                // 0x201930c: lsr r0,r0,#1
                {
                    // a is subnormal. Its fraction moves back to bits 30..8 without an implicit
                    // one and is given exponent 1, the scale subnormals share with the smallest
                    // normal exponent, so it can use the alignment code at 0x20191b8.
                    uint result = ctx.R0 >> 1;
                    ctx.R0 = result;
                }

                // 0x2019310: mov r3,#0x1
                {
                    uint result = 0x1;
                    ctx.R3 = result;
                }

                // 0x2019314: lsr r12,r1,#23
                {
                    // Splits b's exponent and fraction. The fraction sits at bits 31..8 with no
                    // implicit one yet; bit 31 holds the exponent's low bit until it is replaced
                    // or shifted out.
                    uint result = ctx.R1 >> 23;
                    ctx.R12 = result;
                }

                // 0x2019318: lsl r1,r1,#8
                {
                    uint result = ctx.R1 << 8;
                    ctx.R1 = result;
                }

                // 0x201931c: ands r12,r12,#0xff
                {
                    // Both operands have a zero exponent, so 0x201936c moves b's fraction into the
                    // subnormal layout.
                    uint result = ctx.R12 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R12 = result;
                }

                // 0x2019320: beq 0x201936c
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x201936C, false);
                    goto loc_201936C;
                }
                Cycles += FetchCycles(0x2019320, 2, false);

                // 0x2019324: cmp r12,#0xff
                {
                    uint left = ctx.R12;
                    uint right = 0xFF;
                    uint result = left - right;
                    // Only Z and V are computed. Z set means b's exponent is 0xFF, and the result
                    // is decided by b at 0x20192f4.
                    ctx.Z = (result == 0);
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019328: beq 0x20192f4
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x20192F4, false);
                    goto loc_20192F4;
                }
                Cycles += FetchCycles(0x2019320, 4, false);

                // 0x201932c: orr r1,r1,#0x80000000
                {
                    // b is normal, so bit 31 becomes its implicit one. The shared sign from R2
                    // (0x80000000 >> 23 = 0x100) is then put back at bit 8 of both exponent
                    // values, so the alignment block sees matching 9-bit values.
                    uint result = ctx.R1 | 0x80000000;
                    ctx.R1 = result;
                }

                // 0x2019330: orr r3,r3,r2,lsr #23
                {
                    uint result = ctx.R3 | (ctx.R2 >> 23);
                    ctx.R3 = result;
                }

                // 0x2019334: orr r12,r12,r2,lsr #23
                {
                    uint result = ctx.R12 | (ctx.R2 >> 23);
                    ctx.R12 = result;
                }

                // 0x2019338: b 0x20191b8
                Cycles += JumpCycles(0x20191B8, false);
                goto loc_20191B8;

            // a is ±0. R1 is b's raw pattern, and its exponent and fraction are split into R3, R2
            // and R0.
            loc_201933C:
                Cycles += FetchCycles(0x2019320, 1, false) + FetchCycles(0x2019340, 3, false);

                // 0x201933c: lsr r3,r1,#23
                {
                    uint result = ctx.R1 >> 23;
                    ctx.R3 = result;
                }

                // 0x2019340: lsl r0,r1,#9
                {
                    uint result = ctx.R1 << 9;
                    ctx.R0 = result;
                }

                // 0x2019344: ands r2,r3,#0xff
                {
                    // b's exponent is zero, so the result depends on whether b's fraction is zero,
                    // tested at 0x2019360.
                    uint result = ctx.R3 & 0xFF;
                    ctx.Z = (result == 0);
                    ctx.R2 = result;
                }

                // 0x2019348: beq 0x2019360
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x2019360, false);
                    goto loc_2019360;
                }
                Cycles += FetchCycles(0x2019340, 2, false);

                // 0x201934c: cmp r2,#0xff
                {
                    // A b with an exponent below 0xFF makes the result b's own pattern, returned
                    // at 0x2019388.
                    uint left = ctx.R2;
                    uint right = 0xFF;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019350: blt 0x2019388
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x2019388, false);
                    goto loc_2019388;
                }
                Cycles += FetchCycles(0x2019340, 2, false);

                // 0x2019354: cmp r0,#0x0
                {
                    // b's exponent is 0xFF. A nonzero fraction means a NaN, and 0x20193c8 returns
                    // 0x7FFFFFFF.
                    uint left = ctx.R0;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019358: bne 0x20193c8
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x20193C8, false);
                    goto loc_20193C8;
                }
                Cycles += FetchCycles(0x2019340, 1, false);

                // 0x201935c: b 0x20193d0
                Cycles += JumpCycles(0x20193D0, false);
                goto loc_20193D0;

            loc_2019360:
                Cycles += FetchCycles(0x2019360, 2, false);

                // 0x2019360: cmp r0,#0x0
                {
                    // Both a and b have a zero exponent. A zero fraction in b means both are zero,
                    // and the result is pattern 0 from 0x20193a8; otherwise b's pattern is
                    // returned.
                    uint left = ctx.R0;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019364: beq 0x20193a8
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x20193A8, false);
                    goto loc_20193A8;
                }
                Cycles += FetchCycles(0x2019360, 1, false);

                // 0x2019368: b 0x2019388
                Cycles += JumpCycles(0x2019388, false);
                goto loc_2019388;

            // b is zero or subnormal, while a is normal (from 0x20192f0) or subnormal (from
            // 0x2019320). On both paths R1 holds b shifted left by 8, possibly with bit 31 set, so
            // one more left shift leaves exactly b's fraction bits.
            loc_201936C:
                Cycles += FetchCycles(0x2019360, 2, false);

                // 0x201936c: lsls r1,r1,#1
                {
                    // Zero means b is ±0, and a is returned as it stands at 0x2019390.
                    uint result = ctx.R1 << 1;
                    ctx.Z = (result == 0);
                    ctx.R1 = result;
                }

                // 0x2019370: beq 0x2019390
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x2019390, false);
                    goto loc_2019390;
                }
                Cycles += FetchCycles(0x2019360, 3, false) + FetchCycles(0x2019380, 2, false);

                // 0x2019374: lsr r1,r1,#1
                {
                    // Moves b's fraction back to bits 30..8 without an implicit one, the subnormal
                    // layout the alignment block expects.
                    uint result = ctx.R1 >> 1;
                    ctx.R1 = result;
                }

                // 0x2019378: mov r12,#0x1
                {
                    // b gets exponent 1 plus the shared sign at bit 8. R3 receives the same sign
                    // bit, so the exponent subtraction at 0x20191b8 cancels it.
                    uint result = 0x1;
                    ctx.R12 = result;
                }

                // 0x201937c: orr r12,r12,r2,lsr #23
                {
                    uint result = ctx.R12 | (ctx.R2 >> 23);
                    ctx.R12 = result;
                }

                // 0x2019380: orr r3,r3,r2,lsr #23
                {
                    uint result = ctx.R3 | (ctx.R2 >> 23);
                    ctx.R3 = result;
                }

                // 0x2019384: b 0x20191b8
                Cycles += JumpCycles(0x20191B8, false);
                goto loc_20191B8;

            loc_2019388:
                Cycles += FetchCycles(0x2019380, 2, false);

                // 0x2019388: mov r0,r1
                {
                    // The result is b's pattern unchanged. R1 still holds it raw on both in-method
                    // paths here, from 0x2019350 and 0x2019368.
                    uint result = ctx.R1;
                    ctx.R0 = result;
                }

                // 0x201938c: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x201938C, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            // b is zero, so the result is a itself, rebuilt from R0, R2 and R3.
            loc_2019390:
                Cycles += FetchCycles(0x2019380, 4, false) + FetchCycles(0x20193A0, 2, false);

                // 0x2019390: cmp r0,#0x0
                {
                    // R0 is negative when it holds a normal a with the implicit one at bit 31. It
                    // is non-negative when a is subnormal in the exponent-1 layout, and only that
                    // case lowers R3 by one.
                    uint left = ctx.R0;
                    uint right = 0;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }

                // 0x2019394: subges r3,r3,#0x1
                if (ctx.N == ctx.V)
                {
                    // A subnormal a was given exponent 1, so taking 1 back leaves the stored
                    // exponent field at 0. The flags set here are not read afterwards.
                    uint left = ctx.R3;
                    uint right = 1;
                    uint result = left - right;
                    ctx.N = ((int)result < 0);
                    ctx.Z = (result == 0);
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                    ctx.R3 = result;
                }

                // 0x2019398: add r0,r0,r0
                {
                    // Same packing as at 0x2019234. Doubling drops bit 31, which for a subnormal
                    // is already clear, and the shift by 9 yields the 23 fraction bits.
                    uint result = ctx.R0 + ctx.R0;
                    ctx.R0 = result;
                }

                // 0x201939c: orr r0,r2,r0,lsr #9
                {
                    uint result = ctx.R2 | (ctx.R0 >> 9);
                    ctx.R0 = result;
                }

                // 0x20193a0: orr r0,r0,r3,lsl #23
                {
                    uint result = ctx.R0 | (ctx.R3 << 23);
                    ctx.R0 = result;
                }

                // 0x20193a4: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193A4, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            loc_20193A8:
                Cycles += FetchCycles(0x20193A0, 2, false);

                // 0x20193a8: mov r0,#0x0
                {
                    // Pattern 0, positive zero, returned when the operands cancel exactly or both
                    // are zero.
                    uint result = 0;
                    ctx.R0 = result;
                }

                // 0x20193ac: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193AC, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            loc_20193C8:
                Cycles += FetchCycles(0x20193C0, 2, false);

                // 0x20193c8: mvn r0,#0x80000000
                {
                    // Reached from 0x2019358 when a is ±0 and b is a NaN. 0x7FFFFFFF has every
                    // exponent and fraction bit set and the sign clear, so it is a NaN pattern.
                    uint result = 0x7FFFFFFF;
                    ctx.R0 = result;
                }

                // 0x20193cc: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193CC, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            loc_20193D0:
                Cycles += FetchCycles(0x20193C0, 3, false);

                // 0x20193d0: mov r0,#0xff000000
                {
                    uint result = 0xFF000000;
                    ctx.R0 = result;
                }

                // 0x20193d4: orr r0,r2,r0,lsr #1
                {
                    // 0xFF000000 >> 1 = 0x7F800000, an all-ones exponent with a zero fraction,
                    // which is an infinity. R2 supplies its sign as 0 or 0x80000000.
                    uint result = ctx.R2 | (ctx.R0 >> 1);
                    ctx.R0 = result;
                }

                // 0x20193d8: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193D8, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            loc_20193DC:
                Cycles += FetchCycles(0x20193C0, 1, false) + FetchCycles(0x20193E0, 1, false);

                // 0x20193dc: mvn r0,#0x80000000
                {
                    // Returned when a is a NaN, or when b is a NaN and a is an infinity or normal.
                    uint result = 0x7FFFFFFF;
                    ctx.R0 = result;
                }

                // 0x20193e0: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193E0, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }

            loc_20193E4:
                Cycles += FetchCycles(0x20193E0, 2, false);

                // 0x20193e4: mvn r0,#0x80000000
                {
                    // Returned for infinity minus an infinity of the same sign, which has no
                    // numeric result.
                    uint result = 0x7FFFFFFF;
                    ctx.R0 = result;
                }

                // 0x20193e8: bx lr
                {
                    uint target = ctx.R14;
                    Cycles += JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != returnMask)
                    {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 0x20191B8: goto loc_20191B8;
                            case 0x2019200: goto loc_2019200;
                            case 0x2019234: goto loc_2019234;
                            case 0x2019244: goto loc_2019244;
                            case 0x2019270: goto loc_2019270;
                            case 0x201929C: goto loc_201929C;
                            case 0x20192DC: goto loc_20192DC;
                            case 0x20192F4: goto loc_20192F4;
                            case 0x2019304: goto loc_2019304;
                            case 0x201933C: goto loc_201933C;
                            case 0x2019360: goto loc_2019360;
                            case 0x201936C: goto loc_201936C;
                            case 0x2019388: goto loc_2019388;
                            case 0x2019390: goto loc_2019390;
                            case 0x20193A8: goto loc_20193A8;
                            case 0x20193C8: goto loc_20193C8;
                            case 0x20193D0: goto loc_20193D0;
                            case 0x20193DC: goto loc_20193DC;
                            case 0x20193E4: goto loc_20193E4;
                        }
                        if ((target & 0xFFFFFFFE) - 0x02019176 < 0x276) throw JumpError("FUN_02019174", 0x20193E8, target);
                        uint reg_r14 = ctx.R14;
                        IndirectJump(ctx, target);
                        TailJump(ctx, reg_r14, returnMask);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
