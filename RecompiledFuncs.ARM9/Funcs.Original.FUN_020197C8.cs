/*
 * Performs IEEE 754 double-precision division on the emulated ARM9 register file. The value in
 * R1:R0 (high word in R1) is divided by the one in R3:R2, and the rounded quotient comes back in
 * R1:R0. R4-R6 and the return address are pushed on the emulated stack at entry and restored at
 * every exit. Normal operands are unpacked so that R12 holds twice the exponent difference plus
 * the result sign in bit 0; the quotient is estimated from a byte read from emulated memory,
 * refined by fixed-point multiplies, then rounded to nearest with ties to even, with separate
 * paths for overflow and for subnormal or zero results. Zeros, subnormal inputs, infinities and
 * NaNs branch to the labelled blocks L14 to L25, which either normalise the operand and rejoin the
 * main path or build the special result directly.
 */
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its operands and returns its result only through ctx. On entry R1:R0 and R3:R2
            /// hold the two doubles (high words in R1 and R3), R13 is the emulated stack pointer
            /// and R14 the return address. On exit R1:R0 hold the result, and R4-R6, R13 and R14
            /// are back to their entry values, while R2, R3, R12 and the flags may have changed.
            /// Bit 0 of the returned R14 also sets the Thumb state written into CPSR.
            /// </summary>
            public static void FUN_020197C8(RecompContext ctx)
            {
                // Records entry at 33658824, which is 0x020197C8, the address in the method's
                // name.
                Recomp.NoteEntry(33658824u);
                // Bit 0 of R14 only marks Thumb state, so it is cleared here. Every exit clears it
                // the same way on its popped R14 and compares the two, to tell a plain return from
                // a jump that has to be dispatched.
                uint __return_address = ctx.R14 & ~1u;
                // If TakePendingResume accepts one of these block addresses, control jumps
                // straight to the matching label, skipping the prologue and its cycle charge. The
                // tests run in address order and the first accepted address wins. The decimal
                // values match the hex cases of the exit switches; for example 33658860 is
                // 0x020197EC, which is L0.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33658860u)) { goto L0; }
                    if (Recomp.TakePendingResume(33658880u)) { goto L1; }
                    if (Recomp.TakePendingResume(33658908u)) { goto L2; }
                    if (Recomp.TakePendingResume(33659120u)) { goto L3; }
                    if (Recomp.TakePendingResume(33659392u)) { goto L4; }
                    if (Recomp.TakePendingResume(33659416u)) { goto L5; }
                    if (Recomp.TakePendingResume(33659488u)) { goto L6; }
                    if (Recomp.TakePendingResume(33659536u)) { goto L7; }
                    if (Recomp.TakePendingResume(33659608u)) { goto L8; }
                    if (Recomp.TakePendingResume(33659616u)) { goto L9; }
                    if (Recomp.TakePendingResume(33659684u)) { goto L10; }
                    if (Recomp.TakePendingResume(33659700u)) { goto L11; }
                    if (Recomp.TakePendingResume(33659712u)) { goto L12; }
                    if (Recomp.TakePendingResume(33659748u)) { goto L13; }
                    if (Recomp.TakePendingResume(33659764u)) { goto L14; }
                    if (Recomp.TakePendingResume(33659832u)) { goto L15; }
                    if (Recomp.TakePendingResume(33659868u)) { goto L16; }
                    if (Recomp.TakePendingResume(33659904u)) { goto L17; }
                    if (Recomp.TakePendingResume(33659916u)) { goto L18; }
                    if (Recomp.TakePendingResume(33659980u)) { goto L19; }
                    if (Recomp.TakePendingResume(33660012u)) { goto L20; }
                    if (Recomp.TakePendingResume(33660036u)) { goto L21; }
                    if (Recomp.TakePendingResume(33660056u)) { goto L22; }
                    if (Recomp.TakePendingResume(33660096u)) { goto L23; }
                    if (Recomp.TakePendingResume(33660128u)) { goto L24; }
                    if (Recomp.TakePendingResume(33660152u)) { goto L25; }
                }
                // FetchCycles charges the six instructions of the first block before any of them
                // is carried out. Every later block opens with the same charge-then-check pattern.
                Scheduler.Cycles += CPUTiming.FetchCycles(33658816, 6, false);
                Recomp.NoteBlock(ctx, 33658824u);
                // HandleEvents runs only once Scheduler.Cycles has reached Scheduler.NextEvent. It
                // runs before the block's own register updates, so pending events see the state at
                // the block address passed in.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33658824u);
                // Stores R4, R5, R6 and R14 in ascending order at R13-16, the same four words in
                // the same order that every exit reads back. SequentialSaving then refunds cycles
                // for the sequential burst of stores.
                uint r13_28 = ctx.R13;
                uint r13_30 = r13_28 - 16;
                Write32(r13_30, ctx.R4);
                Write32(r13_30 + 4, ctx.R5);
                Write32(r13_30 + 8, ctx.R6);
                Write32(r13_30 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_30, 4, true);
                // (32 << 2) / 8 evaluates to 16, so the stack pointer drops by exactly the four
                // words stored above; each exit adds 16 back.
                ctx.R13 = r13_28 - (32 << 2) / 8;
                // One word read at 0x02019D08 is charged, while R14 is given 4094 (0xFFE)
                // directly. Masking a high word shifted right by 19 with 0xFFE keeps bits 1-11,
                // which are the 11 exponent bits. It drops mantissa bit 19 (now bit 0) and the
                // sign (now bit 12), so the masked value is twice the biased exponent.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02019D08u);
                ctx.R14 = 4094u;
                // Bit 31 of R4 is the XOR of the two signs, the sign of the quotient. It is folded
                // into R12 on the normal path, and read again when a subnormal A is normalised in
                // L14 or L15.
                ctx.R4 = ctx.R1 ^ ctx.R3;
                {
                    // R12 becomes twice A's biased exponent. Example: 2.0 has high word
                    // 0x40000000, so R1 >> 19 is 0x800, and the mask leaves 0x800, twice 1024.
                    uint _lhs = ctx.R14 & ctx.R1 >> 19;
                    ctx.Z = _lhs == 0;
                    ctx.R12 = _lhs;
                }
                // The second compare runs only when the exponent is nonzero. So Z ends up set for
                // exponent 0 (zero or subnormal A) and also for exponent 0x7FF (infinity or NaN,
                // R12 equal to 0xFFE); both leave the main path for L14.
                if (!ctx.Z) {
                    uint Lhs = ctx.R12;
                    uint Rhs = ctx.R14;
                    uint Res = Lhs - Rhs;
                    ctx.Z = Res == 0;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659764u);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658848, 3, false);
                // R14 << 20 is 0xFFE00000, so the sign and the upper ten exponent bits are
                // cleared. The OR then forces bit 20, the last exponent bit, to 1 as the implicit
                // leading one, leaving R1:R0 a 53-bit mantissa. Example: 0x40000000 becomes
                // 0x00100000.
                ctx.R1 = ctx.R1 & ~(ctx.R14 << 20);
                ctx.R1 = ctx.R1 | 1048576u;
                // From here on, bit 0 of R12 holds the result sign and the rest holds twice the
                // exponent. Every value later added to or subtracted from R12 on the main path is
                // even, so the sign bit survives the exponent arithmetic.
                ctx.R12 = ctx.R12 + (ctx.R4 >> 31);
                L0: ;
                // L0 is also the re-entry point after a subnormal A has been normalised in L14 or
                // L15, which leave R1:R0 and R12 in this same form.
                Scheduler.Cycles += CPUTiming.FetchCycles(33658848, 3, false);
                Recomp.NoteBlock(ctx, 33658860u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33658860u);
                {
                    // Same exponent test for B: R4 becomes twice B's exponent, and exponent 0 or
                    // 0x7FF sends control to L18.
                    uint _lhs = ctx.R14 & ctx.R3 >> 19;
                    ctx.Z = _lhs == 0;
                    ctx.R4 = _lhs;
                }
                if (!ctx.Z) {
                    uint Lhs = ctx.R4;
                    uint Rhs = ctx.R14;
                    uint Res = Lhs - Rhs;
                    ctx.Z = Res == 0;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659916u);
                    goto L18;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658848, 2, false);
                // B's mantissa is unpacked the same way, into R3:R2 with the implicit bit at 20.
                // R4 keeps twice B's exponent with bit 0 clear.
                ctx.R3 = ctx.R3 & ~(ctx.R14 << 20);
                ctx.R3 = ctx.R3 | 1048576u;
                L1: ;
                // L1 is also reached from L18 and L19 after a subnormal B has been normalised.
                Scheduler.Cycles += CPUTiming.FetchCycles(33658880, 4, false);
                Recomp.NoteBlock(ctx, 33658880u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33658880u);
                // R12 is now 2*(expA - expB) plus the sign bit.
                ctx.R12 = ctx.R12 - ctx.R4;
                {
                    // Unsigned 64-bit compare of the mantissas: the low words are compared only
                    // when the high words are equal, and C ends up set exactly when A's mantissa
                    // is at least B's.
                    uint Lhs = ctx.R1;
                    uint Rhs = ctx.R3;
                    uint Res = Lhs - Rhs;
                    ctx.Z = Res == 0;
                    ctx.C = Lhs >= Rhs;
                }
                if (ctx.Z) {
                    uint Lhs = ctx.R0;
                    uint Rhs = ctx.R2;
                    ctx.C = Lhs >= Rhs;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658908u);
                    goto L2;
                }
                // When A's mantissa is smaller, it is doubled and the exponent lowered by one (R12
                // -= 2). Afterwards B <= A < 2B, so the mantissa quotient lies in [1, 2). Example:
                // for 1.0 / 1.5, A's mantissa becomes 2.0 and the quotient 1.333 carries an
                // exponent one lower.
                Scheduler.Cycles += CPUTiming.FetchCycles(33658880, 3, false);
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = ctx.R0;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R0 = _res;
                }
                // The carry out of the low-word doubling enters bit 0 of the high word, so the
                // 64-bit mantissa doubles without losing a bit.
                ctx.R1 = ctx.R1 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
                ctx.R12 = ctx.R12 - 2;
                L2: ;
                // The cycles for the whole straight-line stretch up to the overflow test are
                // charged in one sum; there is no event check inside it.
                Scheduler.Cycles += CPUTiming.FetchCycles(33658880, 1, false) + CPUTiming.FetchCycles(33658912, 8, false) + CPUTiming.FetchCycles(33658944, 8, false) + CPUTiming.FetchCycles(33658976, 8, false) + CPUTiming.FetchCycles(33659008, 5, false);
                // R3 holds the implicit bit 20 plus 20 fraction bits, so R3 >> 12 lies in
                // 256..511. The byte is therefore read from 0x02019900-0x020199FF, chosen by the
                // top eight fraction bits of B. It seeds the value refined by the multiplies that
                // follow.
                ctx.R4 = 33658880u;
                ctx.R14 = Read8(ctx.R4 + (ctx.R3 >> 12));
                {
                    // Negates R3:R2 as one 64-bit value: the low word is negated, with C set only
                    // when it was 0, meaning no borrow. With the divisor held negated, the
                    // multiply-accumulates below yield the dividend minus a multiple of the
                    // divisor directly.
                    uint _lhs = ctx.R2;
                    uint _rhs = 0u;
                    uint _res = _rhs - _lhs;
                    ctx.C = _rhs >= _lhs;
                    ctx.R2 = _res;
                }
                // High word of the negation: 0 - R3, minus 1 when the low-word subtraction
                // borrowed, that is when C is clear.
                ctx.R3 = 0u - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                // First refinement: the byte times the negated high word, plus 0x20000000, is
                // scaled down by 7 bits. It is then multiplied by the byte again and scaled down
                // by 13 bits, leaving a wider value in R14.
                ctx.R4 = 0x20000000u;
                ctx.R5 = ctx.R14 * ctx.R3 + ctx.R4;
                ctx.R6 = ctx.R3 << 10;
                ctx.R5 = ctx.R5 >> 7;
                ctx.R14 = ctx.R5 * ctx.R14;
                // R6 takes the top 32 bits of the negated divisor, bits 22-53 of R3:R2, joined
                // from R3 << 10 and R2 >> 22.
                ctx.R6 = ctx.R6 | ctx.R2 >> 22;
                ctx.R14 = ctx.R14 >> 13;
                // Second refinement at higher precision. R14 is shifted up by 14 and corrected by
                // R14 times ((R14 times the divisor bits) >> 16), that product again scaled down
                // by 16.
                ctx.R5 = ctx.R14 * ctx.R6;
                // R6 takes the top 32 bits of A's mantissa, bits 22-53 of R1:R0, aligned the same
                // way as the divisor bits above.
                ctx.R6 = ctx.R1 << 10;
                ctx.R6 = ctx.R6 | ctx.R0 >> 22;
                ctx.R5 = ctx.R5 >> 16;
                ctx.R5 = ctx.R14 * ctx.R5;
                ctx.R14 = ctx.R14 << 14;
                ctx.R14 = ctx.R14 + (ctx.R5 >> 16);
                {
                    // The high word of this unsigned 64-bit product, left in R6, is a first
                    // quotient estimate from the top bits of A and the refined value. The low word
                    // is only scratch and is overwritten next.
                    ulong _wide = (ulong)ctx.R14 * ctx.R6;
                    ctx.R5 = (uint)_wide;
                    ctx.R6 = (uint)(_wide >> 32);
                }
                {
                    // R5:R4 becomes the estimate times the negated divisor, modulo 2^64. The
                    // low-word product is taken in full, and the estimate times the negated high
                    // word is added into the high word right after.
                    ulong _wide = (ulong)ctx.R6 * ctx.R2;
                    ctx.R4 = (uint)_wide;
                    ctx.R5 = (uint)(_wide >> 32);
                }
                ctx.R5 = ctx.R3 * ctx.R6 + ctx.R5;
                // R4 takes bits 26-57 of that product and adds A's low word shifted left by 2.
                // This leaves, in 32 bits and at the scale of the estimate, the remainder of A
                // after subtracting the estimate times the divisor.
                ctx.R4 = ctx.R4 >> 26;
                ctx.R4 = ctx.R4 | ctx.R5 << 6;
                ctx.R4 = ctx.R4 + (ctx.R0 << 2);
                {
                    // The remainder times the refined value gives a correction term; its low word,
                    // left in R14, holds the bits below the last kept quotient bit.
                    ulong _wide = (ulong)ctx.R4 * ctx.R14;
                    ctx.R14 = (uint)_wide;
                    ctx.R5 = (uint)(_wide >> 32);
                }
                // The first estimate, shifted left by 24, is added to the correction with the
                // carry passed from R5 into R4. R4:R5 then holds the quotient mantissa, in the
                // same layout as the unpacked operands, and R4 is later ORed straight into the
                // result's high word.
                ctx.R4 = 0u;
                {
                    uint Lhs = ctx.R5;
                    uint Rhs = ctx.R6 << 24;
                    uint Res = Lhs + Rhs;
                    ctx.C = Res < Lhs;
                    ctx.R5 = Res;
                }
                // R4 gets R6 >> 8 plus the carry out of the low-word addition, completing the
                // 64-bit sum.
                ctx.R4 = ctx.R4 + (ctx.R6 >> 8) + (uint)(ctx.C ? 1 : 0);
                {
                    // Signed overflow test: R12 >= 2048 means expA - expB >= 1024, where the
                    // biased result exponent would reach 2047. Such results go to L4. Example:
                    // expA - expB of 1023 gives 2046 or 2047 here, stays on the path, and ends
                    // with biased exponent 2046.
                    uint Lhs = ctx.R12;
                    uint Rhs = 2048u;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659392u);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659008, 3, false);
                // Adds 2044 in two steps, giving 2*(expA - expB + 1022) plus the sign. A negative
                // sum means the biased exponent would be 0 or less, and the subnormal code at L5
                // builds the result.
                ctx.R12 = ctx.R12 + 2032u;
                {
                    uint _lhs = ctx.R12;
                    uint _rhs = 12u;
                    uint _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.R12 = _res;
                }
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659416u);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659040, 5, false);
                // R12 << 31 moves the sign into bit 31, and with bit 0 cleared, R12 << 19 adds
                // (expA - expB + 1022) << 20. The leading mantissa bit at bit 20 of R4 adds one
                // more to the exponent field. Example: 2.0 / 1.0 gives R12 = 2046 and R4 =
                // 0x00100000, so R1 = 0x00100000 + 0x3FF00000 = 0x40000000, which is 2.0.
                ctx.R1 = ctx.R4 | ctx.R12 << 31;
                ctx.R12 = ctx.R12 & ~1u;
                ctx.R1 = ctx.R1 + (ctx.R12 << 19);
                {
                    // Bit 31 of R14 is the first bit below the kept quotient; when it is set,
                    // control goes to L3 to round up.
                    uint _lhs = ctx.R14 & 0x80000000u;
                    ctx.Z = _lhs == 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659120u);
                } else {
                    // When that bit is clear, the decision is checked by multiplication. R3:R2 is
                    // negated back to the positive divisor, R4:R5 is doubled with its low bit set
                    // to form 2q+1, and R14:R6 becomes (2q+1) times the divisor modulo 2^64. Its
                    // high word is compared with R0 << 21, the high word of A's mantissa shifted
                    // left by 53 modulo 2^64.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33659040, 3, false) + CPUTiming.FetchCycles(33659072, 8, false) + CPUTiming.FetchCycles(33659104, 1, false);
                    {
                        uint Lhs = ctx.R2;
                        uint Rhs = 0u;
                        uint Res = Rhs - Lhs;
                        ctx.C = Rhs >= Lhs;
                        ctx.R2 = Res;
                    }
                    ctx.R4 = ctx.R4 << 1;
                    ctx.R4 = ctx.R4 + (ctx.R5 >> 31);
                    {
                        uint _lhs = ctx.R2 * ctx.R4;
                        ctx.R14 = _lhs;
                    }
                    ctx.R6 = 0u;
                    ctx.R4 = ctx.R5 << 1;
                    ctx.R4 = ctx.R4 | 1u;
                    {
                        ulong _wide = (ulong)ctx.R4 * ctx.R2 + ((ulong)ctx.R14 << 32 | ctx.R6);
                        ctx.R6 = (uint)_wide;
                        ctx.R14 = (uint)(_wide >> 32);
                    }
                    // Restores the positive high word of the divisor, using the borrow from the
                    // low-word negation above.
                    ctx.R3 = 0u - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                    {
                        uint _lhs = ctx.R4 * ctx.R3 + ctx.R14;
                        ctx.R14 = _lhs;
                    }
                    {
                        uint Lhs = ctx.R14;
                        uint Rhs = ctx.R0 << 21;
                        uint Res = Lhs - Rhs;
                        ctx.N = (int)Res < 0;
                        ctx.Z = Res == 0;
                        ctx.C = Lhs >= Rhs;
                        ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                    }
                    // A negative high-word difference sends control to L3 to round up; otherwise
                    // the truncated quotient is returned as it stands.
                    if (ctx.N) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33659120u);
                    } else {
                        Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659104, 3, false);
                        // Truncated result: the low word comes from R5, and R1 already holds the
                        // sign, the exponent and the high mantissa bits.
                        ctx.R0 = ctx.R5;
                        {
                            // Epilogue: reloads the four words pushed at entry, so R14 again holds
                            // the return address that was live on entry, and R13 climbs back by
                            // 16.
                            uint r13_70 = ctx.R13;
                            uint r13_72 = r13_70;
                            ctx.R4 = Read32(r13_72);
                            ctx.R5 = Read32(r13_72 + 4);
                            ctx.R6 = Read32(r13_72 + 8);
                            ctx.R14 = Read32(r13_72 + 12);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_72, 4, false);
                            ctx.R13 = r13_70 + 16;
                        }
                        // Every exit follows this pattern. JumpCycles charges the branch to the
                        // popped address, taking its Thumb bit into account. If that address
                        // differs from the entry return address, the switch maps it to one of this
                        // method's block labels. An address in 0x020197CA-0x02019D0B that is not a
                        // block start raises JumpError, and any other address is handed to
                        // IndirectJump and TailJump.
                        uint _result = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_result, (_result & 1u) != 0);
                        if ((_result & ~1u) != __return_address) {
                            switch (_result & ~1u) {
                                case 0x020197ECu: { goto L0; }
                                case 0x02019800u: { goto L1; }
                                case 0x0201981Cu: { goto L2; }
                                case 0x020198F0u: { goto L3; }
                                case 0x02019A00u: { goto L4; }
                                case 0x02019A18u: { goto L5; }
                                case 0x02019A60u: { goto L6; }
                                case 0x02019A90u: { goto L7; }
                                case 0x02019AD8u: { goto L8; }
                                case 0x02019AE0u: { goto L9; }
                                case 0x02019B24u: { goto L10; }
                                case 0x02019B34u: { goto L11; }
                                case 0x02019B40u: { goto L12; }
                                case 0x02019B64u: { goto L13; }
                                case 0x02019B74u: { goto L14; }
                                case 0x02019BB8u: { goto L15; }
                                case 0x02019BDCu: { goto L16; }
                                case 0x02019C00u: { goto L17; }
                                case 0x02019C0Cu: { goto L18; }
                                case 0x02019C4Cu: { goto L19; }
                                case 0x02019C6Cu: { goto L20; }
                                case 0x02019C84u: { goto L21; }
                                case 0x02019C98u: { goto L22; }
                                case 0x02019CC0u: { goto L23; }
                                case 0x02019CE0u: { goto L24; }
                                case 0x02019CF8u: { goto L25; }
                            }
                            // One unsigned compare covers both bounds, because addresses below the
                            // base wrap around to large values. Example: 0x02019D0C minus
                            // 0x020197CA is 1346, not below 1346, so that address is passed on
                            // rather than thrown.
                            if ((_result & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659116u, _result); }
                            uint __target = ctx.R14;
                            Recomp.IndirectJump(ctx, _result);
                            Recomp.TailJump(ctx, __target, __return_address);
                            // After the tail jump returns, if Recomp is unwinding and TryResumeAt
                            // accepts 0x02019800, execution continues at L1 instead of leaving.
                            if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                        }
                        // Bit 5 of CPSR, the Thumb state bit, is replaced by bit 0 of the popped
                        // return address; the other CPSR bits are written back as they were.
                        ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                }
                // L3 rounds the quotient up: R0 becomes R5 + 1, with the carry going into R1. If
                // the whole mantissa was ones, the carry runs on into the exponent field, giving
                // the encoding of the next power of two.
                L3: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659104, 4, false);
                {
                    uint _lhs = ctx.R5;
                    uint _rhs = 1u;
                    uint _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                // The carry from the low-word increment propagates into the high word, which holds
                // sign, exponent and top mantissa bits.
                ctx.R1 = ctx.R1 + (uint)(ctx.C ? 1 : 0);
                {
                    // Exit returning the rounded-up quotient in R1:R0.
                    uint r13_74 = ctx.R13;
                    uint r13_76 = r13_74;
                    ctx.R4 = Read32(r13_76);
                    ctx.R5 = Read32(r13_76 + 4);
                    ctx.R6 = Read32(r13_76 + 8);
                    ctx.R14 = Read32(r13_76 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_76, 4, false);
                    ctx.R13 = r13_74 + 16;
                }
                uint _result_2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_2, (_result_2 & 1u) != 0);
                if ((_result_2 & ~1u) != __return_address) {
                    switch (_result_2 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_2 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659132u, _result_2); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_2);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L4 builds the overflow result. R12 << 31 leaves only the sign, and ORing
                // 0x7F000000 and 0x00F00000 sets all eleven exponent bits, so with R0 = 0 this is
                // infinity with the quotient's sign. C is taken from bit 1 of R12, the last bit
                // shifted out.
                L4: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659392, 6, false);
                ctx.R1 = ctx.R12 << 31;
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.C = (ctx.R12 & 2u) != 0;
                ctx.R1 = ctx.R1 | 0x7F000000u;
                ctx.R1 = ctx.R1 | 0x00F00000u;
                ctx.R0 = 0u;
                {
                    // Exit returning that signed infinity.
                    uint r13_78 = ctx.R13;
                    uint r13_80 = r13_78;
                    ctx.R4 = Read32(r13_80);
                    ctx.R5 = Read32(r13_80 + 4);
                    ctx.R6 = Read32(r13_80 + 8);
                    ctx.R14 = Read32(r13_80 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_80, 4, false);
                    ctx.R13 = r13_78 + 16;
                }
                uint _result_3 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_3, (_result_3 & 1u) != 0);
                if ((_result_3 & ~1u) != __return_address) {
                    switch (_result_3 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_3 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659412u, _result_3); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_3);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L5 handles a biased exponent of 0 or less. The arithmetic shift of R12 drops the
                // sign bit and gives expA - expB + 1022, a negative value. Its complement n, equal
                // to -(expA - expB + 1022) - 1, counts the extra places beyond one that the
                // quotient moves right. Example: R12 = -2 or -1 gives n = 0, a shift of 1; R12 =
                // -108 gives n = 53.
                L5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659392, 2, false) + CPUTiming.FetchCycles(33659424, 1, false);
                {
                    uint _lhs = ~(uint)((int)ctx.R12 >> 1);
                    ctx.R6 = _lhs;
                }
                {
                    uint Lhs = ctx.R6;
                    uint Rhs = 52u;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.Z = Res == 0;
                    ctx.C = Lhs >= Rhs;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                // Signed compare against 52: above 52 goes to L13 (result zero), exactly 52 goes
                // to L12, at least 20 goes to L6, and below 20 stays here.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659748u);
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659424, 1, false);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659712u);
                    goto L12;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659424, 2, false);
                {
                    uint Lhs = ctx.R6;
                    uint Rhs = 20u;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659488u);
                    goto L6;
                }
                // For n below 20, R4:R5 is shifted right by n+1 into R4:R0, and R1 becomes that
                // high word with the sign in bit 31. R12:R14 becomes A's mantissa shifted left by
                // 51-n, modulo 2^64: just A's low word shifted by 19-n, over a zero low word.
                // Example n = 0: the shifts are 19, 1, 31 and 1.
                Scheduler.Cycles += 4u + CPUTiming.FetchCycles(33659424, 4, false) + CPUTiming.FetchCycles(33659456, 8, false);
                ctx.R6 = 19u - ctx.R6;
                ctx.R14 = Shifter.LSL(ctx.R0, ctx.R6 & 255u);
                ctx.R6 = 20u - ctx.R6;
                ctx.R0 = Shifter.LSR(ctx.R5, ctx.R6 & 255u);
                ctx.R6 = 32u - ctx.R6;
                ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R4, ctx.R6 & 255u);
                ctx.R6 = 32u - ctx.R6;
                ctx.R4 = Shifter.LSR(ctx.R4, ctx.R6 & 255u);
                ctx.R1 = ctx.R4 | ctx.R12 << 31;
                ctx.R12 = ctx.R14;
                ctx.R14 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33659536u);
                goto L7;
                // L6 covers 20 <= n < 52, where the quotient's high word is shifted out entirely,
                // so R1 keeps only the sign. R0 receives R4:R5 >> 21, shifted right by a further
                // n-20, and R12:R14 becomes A's mantissa R1:R0 shifted left by 51-n. Example n =
                // 20: A is shifted by 31, and the quotient by 21 with no further shift.
                L6: ;
                Scheduler.Cycles += 4u + CPUTiming.FetchCycles(33659488, 8, false) + CPUTiming.FetchCycles(33659520, 4, false);
                ctx.R6 = 51u - ctx.R6;
                ctx.R14 = Shifter.LSL(ctx.R1, ctx.R6 & 255u);
                ctx.R1 = ctx.R12 << 31;
                ctx.R6 = 32u - ctx.R6;
                ctx.R12 = ctx.R14 | Shifter.LSR(ctx.R0, ctx.R6 & 255u);
                ctx.R6 = 32u - ctx.R6;
                ctx.R14 = Shifter.LSL(ctx.R0, ctx.R6 & 255u);
                ctx.R5 = ctx.R5 >> 21;
                ctx.R5 = ctx.R5 | ctx.R4 << 11;
                ctx.R6 = 31u - ctx.R6;
                ctx.R0 = Shifter.LSR(ctx.R5, ctx.R6 & 255u);
                ctx.R4 = 0u;
                // L7 compares the shifted quotient q = R4:R0 (without its sign) against the target
                // in R12:R14, first computing q times the divisor modulo 2^64 into R4:R5. R4 is
                // zero on the L6 path, so there only R0 contributes.
                L7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659520, 4, false) + CPUTiming.FetchCycles(33659552, 6, false);
                {
                    uint _lhs = ctx.R2;
                    uint _rhs = 0u;
                    uint _res = _rhs - _lhs;
                    ctx.C = _rhs >= _lhs;
                    ctx.R2 = _res;
                }
                {
                    uint _lhs = ctx.R2 * ctx.R4;
                    ctx.R4 = _lhs;
                }
                ctx.R5 = 0u;
                {
                    ulong _wide = (ulong)ctx.R2 * ctx.R0 + ((ulong)ctx.R4 << 32 | ctx.R5);
                    ctx.R5 = (uint)_wide;
                    ctx.R4 = (uint)(_wide >> 32);
                }
                // With R2 negated above and R3 negated here, R3:R2 holds the positive divisor
                // again.
                ctx.R3 = 0u - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                {
                    uint _lhs = ctx.R0 * ctx.R3 + ctx.R4;
                    ctx.R4 = _lhs;
                }
                {
                    uint Lhs = ctx.R4;
                    uint Rhs = ctx.R12;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.Z = Res == 0;
                    ctx.C = Lhs >= Rhs;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                // Compares q times the divisor with R12:R14 as 64-bit values, high words first.
                // Equality means the shifted quotient is exact, and it is returned without
                // rounding.
                if (ctx.Z) {
                    uint Lhs = ctx.R5;
                    uint Rhs = ctx.R14;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.Z = Res == 0;
                    ctx.C = Lhs >= Rhs;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                // The pop does not touch the flags, so the second test on Z below sees the same
                // value; the two blocks together form one conditional return.
                if (ctx.Z) {
                    Scheduler.Cycles += 1u;
                    {
                        uint r13_82 = ctx.R13;
                        uint r13_84 = r13_82;
                        ctx.R4 = Read32(r13_84);
                        ctx.R5 = Read32(r13_84 + 4);
                        ctx.R6 = Read32(r13_84 + 8);
                        ctx.R14 = Read32(r13_84 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_84, 4, false);
                        ctx.R13 = r13_82 + 16;
                    }
                }
                if (ctx.Z) {
                    // Exit returning the exact subnormal result in R1:R0.
                    uint _result_4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_result_4, (_result_4 & 1u) != 0);
                    if ((_result_4 & ~1u) != __return_address) {
                        switch (_result_4 & ~1u) {
                            case 0x020197ECu: { goto L0; }
                            case 0x02019800u: { goto L1; }
                            case 0x0201981Cu: { goto L2; }
                            case 0x020198F0u: { goto L3; }
                            case 0x02019A00u: { goto L4; }
                            case 0x02019A18u: { goto L5; }
                            case 0x02019A60u: { goto L6; }
                            case 0x02019A90u: { goto L7; }
                            case 0x02019AD8u: { goto L8; }
                            case 0x02019AE0u: { goto L9; }
                            case 0x02019B24u: { goto L10; }
                            case 0x02019B34u: { goto L11; }
                            case 0x02019B40u: { goto L12; }
                            case 0x02019B64u: { goto L13; }
                            case 0x02019B74u: { goto L14; }
                            case 0x02019BB8u: { goto L15; }
                            case 0x02019BDCu: { goto L16; }
                            case 0x02019C00u: { goto L17; }
                            case 0x02019C0Cu: { goto L18; }
                            case 0x02019C4Cu: { goto L19; }
                            case 0x02019C6Cu: { goto L20; }
                            case 0x02019C84u: { goto L21; }
                            case 0x02019C98u: { goto L22; }
                            case 0x02019CC0u: { goto L23; }
                            case 0x02019CE0u: { goto L24; }
                            case 0x02019CF8u: { goto L25; }
                        }
                        if ((_result_4 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659572u, _result_4); }
                        uint __target = ctx.R14;
                        Recomp.IndirectJump(ctx, _result_4);
                        Recomp.TailJump(ctx, __target, __return_address);
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                // Adds the divisor once more, so R4:R5 becomes (q+1) times the divisor. It is
                // compared with R12:R14 by the sign of the high-word difference, and on equal high
                // words by an unsigned compare of the low words.
                Scheduler.Cycles += CPUTiming.FetchCycles(33659552, 2, false) + CPUTiming.FetchCycles(33659584, 2, false);
                {
                    uint _lhs = ctx.R5;
                    uint _rhs = ctx.R2;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R5 = _res;
                }
                // High word of the 64-bit addition, taking the carry out of the low word.
                ctx.R4 = ctx.R4 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                {
                    uint Lhs = ctx.R4;
                    uint Rhs = ctx.R12;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.Z = Res == 0;
                }
                // (q+1) times the divisor lies below the target, so q is too small: L11 increments
                // it and retries the midpoint test.
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659700u);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659584, 1, false);
                // Above the target in the high word: L8 steps R4:R5 back to q times the divisor.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659608u);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659584, 2, false);
                {
                    uint r5_86 = ctx.R5;
                    uint r14_44 = ctx.R14;
                    uint r12_349 = r5_86 - r14_44;
                    ctx.Z = r12_349 == 0;
                    ctx.C = r5_86 >= r14_44;
                }
                // Equal in both words: q+1 is exact, and L10 returns it.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659684u);
                    goto L10;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659584, 1, false);
                // Equal high words but a smaller low word: q is too small, so control goes to L11.
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659700u);
                    goto L11;
                }
                // L8 subtracts the divisor, putting R4:R5 back to q times the divisor.
                L8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659584, 2, false);
                {
                    uint Lhs = ctx.R5;
                    uint Rhs = ctx.R2;
                    uint Res = Lhs - Rhs;
                    ctx.C = Lhs >= Rhs;
                    ctx.R5 = Res;
                }
                // High word of the 64-bit subtraction, taking the borrow from the low word.
                ctx.R4 = ctx.R4 - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                L9: ;
                // L9 doubles both R4:R5 and R12:R14 and adds the divisor once to R4:R5. It thereby
                // compares (2q+1) times the divisor with twice the target, the midpoint test for
                // rounding q.
                Scheduler.Cycles += CPUTiming.FetchCycles(33659616, 8, false);
                Recomp.NoteBlock(ctx, 33659616u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33659616u);
                {
                    uint _lhs = ctx.R5;
                    uint _rhs = ctx.R5;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R5 = _res;
                }
                // Completes the 64-bit doubling of R4:R5 with the carry from the low word.
                ctx.R4 = ctx.R4 + ctx.R4 + (uint)(ctx.C ? 1 : 0);
                {
                    uint _lhs = ctx.R5;
                    uint _rhs = ctx.R2;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R5 = _res;
                }
                ctx.R4 = ctx.R4 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                {
                    uint _lhs = ctx.R14;
                    uint _rhs = ctx.R14;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R14 = _res;
                }
                // Doubles the target R12:R14 the same way, keeping it at the scale of the doubled
                // product.
                ctx.R12 = ctx.R12 + ctx.R12 + (uint)(ctx.C ? 1 : 0);
                {
                    uint Lhs = ctx.R4;
                    uint Rhs = ctx.R12;
                    uint Res = Lhs - Rhs;
                    ctx.N = (int)Res < 0;
                    ctx.Z = Res == 0;
                    ctx.C = Lhs >= Rhs;
                    ctx.V = (int)((Lhs ^ Rhs) & (Lhs ^ Res)) < 0;
                }
                // Below the midpoint in the high word, so control rounds up at L10.
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659684u);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33659648, 2, false);
                    // Above the midpoint in the high word, so q is returned without rounding.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 1u;
                        {
                            uint r13_88 = ctx.R13;
                            uint r13_90 = r13_88;
                            ctx.R4 = Read32(r13_90);
                            ctx.R5 = Read32(r13_90 + 4);
                            ctx.R6 = Read32(r13_90 + 8);
                            ctx.R14 = Read32(r13_90 + 12);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_90, 4, false);
                            ctx.R13 = r13_88 + 16;
                        }
                    }
                    if (!ctx.Z) {
                        // Exit returning the truncated subnormal quotient.
                        uint _result_5 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_result_5, (_result_5 & 1u) != 0);
                        if ((_result_5 & ~1u) != __return_address) {
                            switch (_result_5 & ~1u) {
                                case 0x020197ECu: { goto L0; }
                                case 0x02019800u: { goto L1; }
                                case 0x0201981Cu: { goto L2; }
                                case 0x020198F0u: { goto L3; }
                                case 0x02019A00u: { goto L4; }
                                case 0x02019A18u: { goto L5; }
                                case 0x02019A60u: { goto L6; }
                                case 0x02019A90u: { goto L7; }
                                case 0x02019AD8u: { goto L8; }
                                case 0x02019AE0u: { goto L9; }
                                case 0x02019B24u: { goto L10; }
                                case 0x02019B34u: { goto L11; }
                                case 0x02019B40u: { goto L12; }
                                case 0x02019B64u: { goto L13; }
                                case 0x02019B74u: { goto L14; }
                                case 0x02019BB8u: { goto L15; }
                                case 0x02019BDCu: { goto L16; }
                                case 0x02019C00u: { goto L17; }
                                case 0x02019C0Cu: { goto L18; }
                                case 0x02019C4Cu: { goto L19; }
                                case 0x02019C6Cu: { goto L20; }
                                case 0x02019C84u: { goto L21; }
                                case 0x02019C98u: { goto L22; }
                                case 0x02019CC0u: { goto L23; }
                                case 0x02019CE0u: { goto L24; }
                                case 0x02019CF8u: { goto L25; }
                            }
                            if ((_result_5 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659652u, _result_5); }
                            uint __target = ctx.R14;
                            Recomp.IndirectJump(ctx, _result_5);
                            Recomp.TailJump(ctx, __target, __return_address);
                            if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                        }
                        ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                        return;
                    }
                    // Equal high words: the low words are compared unsigned. Below (C clear)
                    // rounds up at L10, above returns q, and equal is an exact tie.
                    Scheduler.Cycles += CPUTiming.FetchCycles(33659648, 2, false);
                    {
                        uint r5_90 = ctx.R5;
                        uint r14_46 = ctx.R14;
                        uint r12_353 = r5_90 - r14_46;
                        ctx.N = (int)r12_353 < 0;
                        ctx.Z = r12_353 == 0;
                        ctx.C = r5_90 >= r14_46;
                        ctx.V = (int)((r5_90 ^ r14_46) & (r5_90 ^ r12_353)) < 0;
                    }
                    if (!ctx.C) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33659684u);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33659648, 2, false);
                        if (!ctx.Z) {
                            Scheduler.Cycles += 1u;
                            {
                                uint r13_92 = ctx.R13;
                                uint r13_94 = r13_92;
                                ctx.R4 = Read32(r13_94);
                                ctx.R5 = Read32(r13_94 + 4);
                                ctx.R6 = Read32(r13_94 + 8);
                                ctx.R14 = Read32(r13_94 + 12);
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_94, 4, false);
                                ctx.R13 = r13_92 + 16;
                            }
                        }
                        if (!ctx.Z) {
                            // Exit returning the truncated subnormal quotient.
                            uint _result_6 = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(_result_6, (_result_6 & 1u) != 0);
                            if ((_result_6 & ~1u) != __return_address) {
                                switch (_result_6 & ~1u) {
                                    case 0x020197ECu: { goto L0; }
                                    case 0x02019800u: { goto L1; }
                                    case 0x0201981Cu: { goto L2; }
                                    case 0x020198F0u: { goto L3; }
                                    case 0x02019A00u: { goto L4; }
                                    case 0x02019A18u: { goto L5; }
                                    case 0x02019A60u: { goto L6; }
                                    case 0x02019A90u: { goto L7; }
                                    case 0x02019AD8u: { goto L8; }
                                    case 0x02019AE0u: { goto L9; }
                                    case 0x02019B24u: { goto L10; }
                                    case 0x02019B34u: { goto L11; }
                                    case 0x02019B40u: { goto L12; }
                                    case 0x02019B64u: { goto L13; }
                                    case 0x02019B74u: { goto L14; }
                                    case 0x02019BB8u: { goto L15; }
                                    case 0x02019BDCu: { goto L16; }
                                    case 0x02019C00u: { goto L17; }
                                    case 0x02019C0Cu: { goto L18; }
                                    case 0x02019C4Cu: { goto L19; }
                                    case 0x02019C6Cu: { goto L20; }
                                    case 0x02019C84u: { goto L21; }
                                    case 0x02019C98u: { goto L22; }
                                    case 0x02019CC0u: { goto L23; }
                                    case 0x02019CE0u: { goto L24; }
                                    case 0x02019CF8u: { goto L25; }
                                }
                                if ((_result_6 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659668u, _result_6); }
                                uint __target = ctx.R14;
                                Recomp.IndirectJump(ctx, _result_6);
                                Recomp.TailJump(ctx, __target, __return_address);
                                if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                            }
                            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                            return;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33659648, 2, false) + CPUTiming.FetchCycles(33659680, 1, false);
                        {
                            // Exact tie: ties go to even. An even q (bit 0 of R0 clear) is
                            // returned as it is, and an odd q rounds up at L10; for example a q
                            // ending in binary 01 becomes one ending in 10.
                            uint _lhs = ctx.R0 & 1u;
                            ctx.N = (int)_lhs < 0;
                            ctx.Z = _lhs == 0;
                        }
                        if (ctx.Z) {
                            Scheduler.Cycles += 1u;
                            {
                                uint r13_96 = ctx.R13;
                                uint r13_98 = r13_96;
                                ctx.R4 = Read32(r13_98);
                                ctx.R5 = Read32(r13_98 + 4);
                                ctx.R6 = Read32(r13_98 + 8);
                                ctx.R14 = Read32(r13_98 + 12);
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_98, 4, false);
                                ctx.R13 = r13_96 + 16;
                            }
                        }
                        if (ctx.Z) {
                            // Exit returning the even quotient.
                            uint _result_7 = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(_result_7, (_result_7 & 1u) != 0);
                            if ((_result_7 & ~1u) != __return_address) {
                                switch (_result_7 & ~1u) {
                                    case 0x020197ECu: { goto L0; }
                                    case 0x02019800u: { goto L1; }
                                    case 0x0201981Cu: { goto L2; }
                                    case 0x020198F0u: { goto L3; }
                                    case 0x02019A00u: { goto L4; }
                                    case 0x02019A18u: { goto L5; }
                                    case 0x02019A60u: { goto L6; }
                                    case 0x02019A90u: { goto L7; }
                                    case 0x02019AD8u: { goto L8; }
                                    case 0x02019AE0u: { goto L9; }
                                    case 0x02019B24u: { goto L10; }
                                    case 0x02019B34u: { goto L11; }
                                    case 0x02019B40u: { goto L12; }
                                    case 0x02019B64u: { goto L13; }
                                    case 0x02019B74u: { goto L14; }
                                    case 0x02019BB8u: { goto L15; }
                                    case 0x02019BDCu: { goto L16; }
                                    case 0x02019C00u: { goto L17; }
                                    case 0x02019C0Cu: { goto L18; }
                                    case 0x02019C4Cu: { goto L19; }
                                    case 0x02019C6Cu: { goto L20; }
                                    case 0x02019C84u: { goto L21; }
                                    case 0x02019C98u: { goto L22; }
                                    case 0x02019CC0u: { goto L23; }
                                    case 0x02019CE0u: { goto L24; }
                                    case 0x02019CF8u: { goto L25; }
                                }
                                if ((_result_7 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659680u, _result_7); }
                                uint __target = ctx.R14;
                                Recomp.IndirectJump(ctx, _result_7);
                                Recomp.TailJump(ctx, __target, __return_address);
                                if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                            }
                            ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                            return;
                        }
                    }
                }
                // L10 adds one to the subnormal quotient, with the carry going into R1, and
                // returns it. A carry out of the top fraction bit reaches bit 20, which the IEEE
                // 754 layout reads as the smallest normal number.
                L10: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659680, 4, false);
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = 1u;
                    uint _res = _lhs + _rhs;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0;
                    ctx.C = _res < _lhs;
                    ctx.V = (int)((_lhs ^ _res) & (_rhs ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                ctx.R1 = ctx.R1 + (uint)(ctx.C ? 1 : 0);
                {
                    // Exit returning the incremented quotient.
                    uint r13_100 = ctx.R13;
                    uint r13_102 = r13_100;
                    ctx.R4 = Read32(r13_102);
                    ctx.R5 = Read32(r13_102 + 4);
                    ctx.R6 = Read32(r13_102 + 8);
                    ctx.R14 = Read32(r13_102 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_102, 4, false);
                    ctx.R13 = r13_100 + 16;
                }
                uint _result_8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_8, (_result_8 & 1u) != 0);
                if ((_result_8 & ~1u) != __return_address) {
                    switch (_result_8 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_8 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659696u, _result_8); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_8);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L11 increments q, with the carry going into R1, and rejoins the midpoint test at
                // L9. R4:R5 already equals the new q times the divisor.
                L11: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659680, 3, false);
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = 1u;
                    uint _res = _lhs + _rhs;
                    ctx.C = _res < _lhs;
                    ctx.R0 = _res;
                }
                // The carry goes into the high word; no flags are updated on this path.
                ctx.R1 = ctx.R1 + (uint)(ctx.C ? 1 : 0);
                Scheduler.Cycles += CPUTiming.JumpCycles(33659616u);
                goto L9;
                L12: ;
                // L12, n = 52: the result is either zero or the smallest subnormal. R3:R2 is
                // negated back to the positive divisor and compared with A's mantissa.
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659712, 8, false) + CPUTiming.FetchCycles(33659744, 1, false);
                {
                    uint _lhs = ctx.R2;
                    uint _rhs = 0u;
                    uint _res = _rhs - _lhs;
                    ctx.C = _rhs >= _lhs;
                    ctx.R2 = _res;
                }
                // Completes restoring the positive divisor with the borrow from the low word.
                ctx.R3 = 0u - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                {
                    uint r1_70 = ctx.R1;
                    uint r3_43 = ctx.R3;
                    uint r12_354 = r1_70 - r3_43;
                    ctx.N = (int)r12_354 < 0;
                    ctx.Z = r12_354 == 0;
                    ctx.C = r1_70 >= r3_43;
                    ctx.V = (int)((r1_70 ^ r3_43) & (r1_70 ^ r12_354)) < 0;
                }
                if (ctx.Z) {
                    uint r0_70 = ctx.R0;
                    uint r2_57 = ctx.R2;
                    uint r12_355 = r0_70 - r2_57;
                    ctx.N = (int)r12_355 < 0;
                    ctx.Z = r12_355 == 0;
                    ctx.C = r0_70 >= r2_57;
                    ctx.V = (int)((r0_70 ^ r2_57) & (r0_70 ^ r12_355)) < 0;
                }
                // Since B <= A < 2B, equal mantissas mean the quotient is exactly half the
                // smallest subnormal, and the tie goes to the even value 0. Otherwise R0 becomes
                // 1, the smallest subnormal, with the quotient's sign in R1.
                ctx.R1 = ctx.R12 << 31;
                ctx.R0 = 0u;
                if (!ctx.Z) {
                    ctx.R0 = 1u;
                }
                {
                    // Exit returning signed 0 or the smallest subnormal.
                    uint r13_104 = ctx.R13;
                    uint r13_106 = r13_104;
                    ctx.R4 = Read32(r13_106);
                    ctx.R5 = Read32(r13_106 + 4);
                    ctx.R6 = Read32(r13_106 + 8);
                    ctx.R14 = Read32(r13_106 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_106, 4, false);
                    ctx.R13 = r13_104 + 16;
                }
                uint _result_9 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_9, (_result_9 & 1u) != 0);
                if ((_result_9 & ~1u) != __return_address) {
                    switch (_result_9 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_9 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659744u, _result_9); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_9);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L13, n > 52: the quotient falls below half the smallest subnormal, so it is
                // returned as zero with the quotient's sign.
                L13: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659744, 4, false);
                ctx.R1 = ctx.R12 << 31;
                ctx.R0 = 0u;
                {
                    // Exit returning signed zero.
                    uint r13_108 = ctx.R13;
                    uint r13_110 = r13_108;
                    ctx.R4 = Read32(r13_110);
                    ctx.R5 = Read32(r13_110 + 4);
                    ctx.R6 = Read32(r13_110 + 8);
                    ctx.R14 = Read32(r13_110 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_110, 4, false);
                    ctx.R13 = r13_108 + 16;
                }
                uint _result_10 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_10, (_result_10 & 1u) != 0);
                if ((_result_10 & ~1u) != __return_address) {
                    switch (_result_10 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_10 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659760u, _result_10); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_10);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L14: A's exponent is 0 or 0x7FF. R0 | R1 << 1 ignores only the sign, so Z means
                // A is ±0 and control goes to L22.
                L14: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659744, 2, false);
                {
                    uint _lhs = ctx.R0 | ctx.R1 << 1;
                    ctx.Z = _lhs == 0;
                    ctx.R5 = _lhs;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660056u);
                    goto L22;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659744, 1, false) + CPUTiming.FetchCycles(33659776, 1, false);
                {
                    uint r12_356 = ctx.R12;
                    uint r14_48 = ctx.R14;
                    uint r1_72 = r12_356 - r14_48;
                    ctx.Z = r1_72 == 0;
                    ctx.V = (int)((r12_356 ^ r14_48) & (r12_356 ^ r1_72)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659868u);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659776, 2, false);
                {
                    // R1 << 12 keeps A's 20 high fraction bits. Zero means all set bits are in R0,
                    // a case L15 handles.
                    uint _lhs = ctx.R1 << 12;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R1 & 1048576u) != 0;
                    ctx.R1 = _lhs;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659832u);
                } else {
                    // Normalises a subnormal A with a nonzero high fraction. Given the
                    // leading-zero count c, R1:R0 is shifted left by c+1 so the leading one lands
                    // on bit 20. R12 becomes 2*(-c) plus the sign from bit 31 of R4, the same form
                    // the normal path builds. Example: high word 0x00080000, low word 0: c = 0, R1
                    // becomes 0x00100000 with exponent 0, which is 1.0 times 2^(0-1023), the value
                    // of that subnormal.
                    Scheduler.Cycles += 3u + CPUTiming.FetchCycles(33659776, 5, false) + CPUTiming.FetchCycles(33659808, 6, false);
                    ctx.R5 = uint.LeadingZeroCount(ctx.R1);
                    ctx.R1 = Shifter.LSL(ctx.R1, ctx.R5 & 255u);
                    ctx.R12 = ctx.R12 - ctx.R5;
                    ctx.R5 = ctx.R12 + 31;
                    ctx.R1 = ctx.R1 >> 11;
                    ctx.R1 = ctx.R1 | Shifter.LSR(ctx.R0, ctx.R5 & 255u);
                    ctx.R5 = 32u - ctx.R5;
                    ctx.R0 = Shifter.LSL(ctx.R0, ctx.R5 & 255u);
                    ctx.R12 = ctx.R12 << 1;
                    ctx.R12 = ctx.R12 | ctx.R4 >> 31;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658860u);
                    goto L0;
                }
                // L15: the high fraction is zero, so the leading one of R0 moves to bit 20 of R1,
                // a shift of c+21, and the exponent becomes -20-c. Example: low word 1 gives c =
                // 31, R1 = 0x00100000, R0 = 0 and exponent -51, that is 2^-1074.
                L15: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659808, 2, false) + CPUTiming.FetchCycles(33659840, 7, false);
                ctx.R12 = 0xFFFFFFECu;
                ctx.R5 = uint.LeadingZeroCount(ctx.R0);
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R5 & 255u);
                ctx.R12 = ctx.R12 - ctx.R5;
                ctx.R1 = ctx.R0 >> 11;
                ctx.R0 = ctx.R0 << 21;
                ctx.R12 = ctx.R12 << 1;
                ctx.R12 = ctx.R12 | ctx.R4 >> 31;
                Scheduler.Cycles += CPUTiming.JumpCycles(33658860u);
                goto L0;
                // L16: A has exponent 0x7FF. A nonzero fraction (in R0 or in R1 << 12) marks a
                // NaN, handled at L23; otherwise A is infinity.
                L16: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659840, 1, false) + CPUTiming.FetchCycles(33659872, 1, false);
                {
                    uint _lhs = ctx.R0 | ctx.R1 << 12;
                    ctx.Z = _lhs == 0;
                    ctx.R5 = _lhs;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660096u);
                    goto L23;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659872, 3, false);
                // Clearing B's sign and comparing with R14 << 19, which is 0x7FF00000, tells
                // whether B's exponent is all ones (infinity or NaN). If it is, control goes to
                // L17.
                ctx.R5 = ctx.R3 & 0x7FFFFFFFu;
                {
                    uint r5_92 = ctx.R5;
                    uint r14_50 = ctx.R14;
                    uint r1_73 = r5_92 - (r14_50 << 19);
                    ctx.N = (int)r1_73 < 0;
                    ctx.Z = r1_73 == 0;
                    ctx.C = r5_92 >= (r14_50 << 19);
                    ctx.V = (int)((r5_92 ^ (r14_50 << 19)) & (r5_92 ^ r1_73)) < 0;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659904u);
                } else {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659872, 4, false);
                    // Infinity divided by a finite B: A's high word, 0x7FF00000 plus its sign,
                    // gets B's sign XORed in. R0 is already 0 because A's fraction is zero.
                    ctx.R5 = ctx.R3 & 0x80000000u;
                    ctx.R1 = ctx.R5 ^ ctx.R1;
                    {
                        // Exit returning signed infinity.
                        uint r13_112 = ctx.R13;
                        uint r13_114 = r13_112;
                        ctx.R4 = Read32(r13_114);
                        ctx.R5 = Read32(r13_114 + 4);
                        ctx.R6 = Read32(r13_114 + 8);
                        ctx.R14 = Read32(r13_114 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_114, 4, false);
                        ctx.R13 = r13_112 + 16;
                    }
                    uint _result_11 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_result_11, (_result_11 & 1u) != 0);
                    if ((_result_11 & ~1u) != __return_address) {
                        switch (_result_11 & ~1u) {
                            case 0x020197ECu: { goto L0; }
                            case 0x02019800u: { goto L1; }
                            case 0x0201981Cu: { goto L2; }
                            case 0x020198F0u: { goto L3; }
                            case 0x02019A00u: { goto L4; }
                            case 0x02019A18u: { goto L5; }
                            case 0x02019A60u: { goto L6; }
                            case 0x02019A90u: { goto L7; }
                            case 0x02019AD8u: { goto L8; }
                            case 0x02019AE0u: { goto L9; }
                            case 0x02019B24u: { goto L10; }
                            case 0x02019B34u: { goto L11; }
                            case 0x02019B40u: { goto L12; }
                            case 0x02019B64u: { goto L13; }
                            case 0x02019B74u: { goto L14; }
                            case 0x02019BB8u: { goto L15; }
                            case 0x02019BDCu: { goto L16; }
                            case 0x02019C00u: { goto L17; }
                            case 0x02019C0Cu: { goto L18; }
                            case 0x02019C4Cu: { goto L19; }
                            case 0x02019C6Cu: { goto L20; }
                            case 0x02019C84u: { goto L21; }
                            case 0x02019C98u: { goto L22; }
                            case 0x02019CC0u: { goto L23; }
                            case 0x02019CE0u: { goto L24; }
                            case 0x02019CF8u: { goto L25; }
                        }
                        if ((_result_11 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33659900u, _result_11); }
                        uint __target = ctx.R14;
                        Recomp.IndirectJump(ctx, _result_11);
                        Recomp.TailJump(ctx, __target, __return_address);
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                // L17: both exponents are all ones. A nonzero fraction in B makes B a NaN (L24);
                // infinity divided by infinity goes to L25, which produces a NaN.
                L17: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659904, 2, false);
                {
                    uint _lhs = ctx.R2 | ctx.R3 << 12;
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R3 & 1048576u) != 0;
                    ctx.R5 = _lhs;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660128u);
                    goto L24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659904, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33660152u);
                goto L25;
                // L18: A is finite and nonzero (normal, or normalised from subnormal), and B's
                // exponent is 0 or 0x7FF. R2 | R3 << 1 is zero only for ±0, so A / 0 goes to L21.
                L18: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33659904, 2, false);
                {
                    uint _lhs = ctx.R2 | ctx.R3 << 1;
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R3 & 2147483648u) != 0;
                    ctx.R5 = _lhs;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660036u);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659904, 2, false);
                {
                    // R4 is twice B's exponent. Equality with 0xFFE means infinity or NaN (L20);
                    // otherwise B is subnormal.
                    uint r4_63 = ctx.R4;
                    uint r14_52 = ctx.R14;
                    uint r12_357 = r4_63 - r14_52;
                    ctx.Z = r12_357 == 0;
                    ctx.V = (int)((r4_63 ^ r14_52) & (r4_63 ^ r12_357)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660012u);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33659904, 1, false) + CPUTiming.FetchCycles(33659936, 1, false);
                {
                    uint _lhs = ctx.R3 << 12;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R3 & 1048576u) != 0;
                    ctx.R3 = _lhs;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33659980u);
                } else {
                    // Normalises a subnormal B the same way L14 does A, into R3:R2 with the
                    // leading one at bit 20. R4 becomes 2*(-c) with no sign bit, as on the normal
                    // path, and L1 subtracts it from R12.
                    Scheduler.Cycles += 3u + CPUTiming.FetchCycles(33659936, 7, false) + CPUTiming.FetchCycles(33659968, 3, false);
                    ctx.R5 = uint.LeadingZeroCount(ctx.R3);
                    ctx.R3 = Shifter.LSL(ctx.R3, ctx.R5 & 255u);
                    ctx.R4 = ctx.R4 - ctx.R5;
                    ctx.R5 = ctx.R4 + 31;
                    ctx.R3 = ctx.R3 >> 11;
                    ctx.R3 = ctx.R3 | Shifter.LSR(ctx.R2, ctx.R5 & 255u);
                    ctx.R5 = 32u - ctx.R5;
                    ctx.R2 = Shifter.LSL(ctx.R2, ctx.R5 & 255u);
                    ctx.R4 = ctx.R4 << 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658880u);
                    goto L1;
                }
                // L19: B's high fraction is zero. As in L15, the leading one of R2 moves to bit 20
                // of R3, and the exponent becomes -20-c.
                L19: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33659968, 5, false) + CPUTiming.FetchCycles(33660000, 3, false);
                ctx.R4 = 0xFFFFFFECu;
                ctx.R5 = uint.LeadingZeroCount(ctx.R2);
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R5 & 255u);
                ctx.R4 = ctx.R4 - ctx.R5;
                ctx.R3 = ctx.R2 >> 11;
                ctx.R2 = ctx.R2 << 21;
                ctx.R4 = ctx.R4 << 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33658880u);
                goto L1;
                // L20: A is finite and B's exponent is all ones. A nonzero fraction makes B a NaN
                // (L24). For infinite B the result is zero, with the quotient's sign taken from
                // bit 0 of R12.
                L20: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33660000, 2, false);
                {
                    uint _lhs = ctx.R2 | ctx.R3 << 12;
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R3 & 1048576u) != 0;
                    ctx.R5 = _lhs;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660128u);
                    goto L24;
                }
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660000, 3, false) + CPUTiming.FetchCycles(33660032, 1, false);
                ctx.R1 = ctx.R12 << 31;
                ctx.R0 = 0u;
                {
                    // Exit returning signed zero.
                    uint r13_116 = ctx.R13;
                    uint r13_118 = r13_116;
                    ctx.R4 = Read32(r13_118);
                    ctx.R5 = Read32(r13_118 + 4);
                    ctx.R6 = Read32(r13_118 + 8);
                    ctx.R14 = Read32(r13_118 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_118, 4, false);
                    ctx.R13 = r13_116 + 16;
                }
                uint _result_12 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_12, (_result_12 & 1u) != 0);
                if ((_result_12 & ~1u) != __return_address) {
                    switch (_result_12 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_12 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660032u, _result_12); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_12);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L21: a finite nonzero A divided by zero gives infinity. R14 << 19 is 0x7FF00000,
                // ORed with the sign from R12.
                L21: ;
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660032, 5, false);
                ctx.R1 = ctx.R12 << 31;
                ctx.R1 = ctx.R1 | ctx.R14 << 19;
                ctx.R0 = 0u;
                {
                    // Exit returning signed infinity.
                    uint r13_120 = ctx.R13;
                    uint r13_122 = r13_120;
                    ctx.R4 = Read32(r13_122);
                    ctx.R5 = Read32(r13_122 + 4);
                    ctx.R6 = Read32(r13_122 + 8);
                    ctx.R14 = Read32(r13_122 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_122, 4, false);
                    ctx.R13 = r13_120 + 16;
                }
                uint _result_13 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_13, (_result_13 & 1u) != 0);
                if ((_result_13 & ~1u) != __return_address) {
                    switch (_result_13 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_13 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660052u, _result_13); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_13);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L22: A is zero. A zero B means 0 / 0, which goes to L25 to produce a NaN.
                L22: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33660032, 2, false);
                {
                    uint _lhs = ctx.R2 | ctx.R3 << 1;
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = (ctx.R3 & 2147483648u) != 0;
                    ctx.R5 = _lhs;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660152u);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33660064, 4, false);
                // B is a NaN when its high word without the sign exceeds 0x7FF00000, or equals it
                // with a nonzero low word. The second compare of R2 with 0 sets C, with Z only for
                // a zero low word, so C && !Z is exactly this test. Example: 0x7FF00000 with low
                // word 1 goes to L24; with low word 0 (infinity) it does not.
                ctx.R5 = ctx.R3 & 0x7FFFFFFFu;
                {
                    uint r5_94 = ctx.R5;
                    uint r14_54 = ctx.R14;
                    uint r1_74 = r5_94 - (r14_54 << 19);
                    ctx.N = (int)r1_74 < 0;
                    ctx.Z = r1_74 == 0;
                    ctx.C = r5_94 >= (r14_54 << 19);
                    ctx.V = (int)((r5_94 ^ (r14_54 << 19)) & (r5_94 ^ r1_74)) < 0;
                }
                if (ctx.Z) {
                    uint r2_59 = ctx.R2;
                    uint r0_71 = 0u;
                    uint r1_75 = r2_59 - r0_71;
                    ctx.N = (int)r1_75 < 0;
                    ctx.Z = r1_75 == 0;
                    ctx.C = r2_59 >= r0_71;
                    ctx.V = (int)((r2_59 ^ r0_71) & (r2_59 ^ r1_75)) < 0;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660128u);
                    goto L24;
                }
                Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660064, 4, false);
                // Zero divided by a non-NaN B: only the XOR of the signs survives in R1, and R0 is
                // already 0.
                ctx.R1 = ctx.R1 ^ ctx.R3;
                ctx.R1 = ctx.R1 & 0x80000000u;
                {
                    // Exit returning signed zero.
                    uint r13_124 = ctx.R13;
                    uint r13_126 = r13_124;
                    ctx.R4 = Read32(r13_126);
                    ctx.R5 = Read32(r13_126 + 4);
                    ctx.R6 = Read32(r13_126 + 8);
                    ctx.R14 = Read32(r13_126 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_126, 4, false);
                    ctx.R13 = r13_124 + 16;
                }
                uint _result_14 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_result_14, (_result_14 & 1u) != 0);
                if ((_result_14 & ~1u) != __return_address) {
                    switch (_result_14 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_14 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660092u, _result_14); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_14);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                return;
                // L23: A is a NaN. Bit 19 of R1 is the top fraction bit; when it is clear, A is
                // quieted at L25.
                L23: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33660096, 2, false);
                {
                    uint _lhs = ctx.R1 & (1u << 19);
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = false;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660152u);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33660096, 4, false);
                // A is a quiet NaN. B is checked with the same NaN test as in L22, and a NaN B
                // goes to L24.
                ctx.R5 = ctx.R3 & 0x7FFFFFFFu;
                {
                    uint r5_96 = ctx.R5;
                    uint r14_56 = ctx.R14;
                    uint r1_76 = r5_96 - (r14_56 << 19);
                    ctx.N = (int)r1_76 < 0;
                    ctx.Z = r1_76 == 0;
                    ctx.C = r5_96 >= (r14_56 << 19);
                    ctx.V = (int)((r5_96 ^ (r14_56 << 19)) & (r5_96 ^ r1_76)) < 0;
                }
                if (ctx.Z) {
                    uint r2_61 = ctx.R2;
                    uint r0_72 = 0u;
                    uint r1_77 = r2_61 - r0_72;
                    ctx.N = (int)r1_77 < 0;
                    ctx.Z = r1_77 == 0;
                    ctx.C = r2_61 >= r0_72;
                    ctx.V = (int)((r2_61 ^ r0_72) & (r2_61 ^ r1_77)) < 0;
                }
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660128u);
                } else {
                    // B is not a NaN, so A is returned as it came in; nothing on this path changed
                    // R1:R0.
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660096, 2, false);
                    {
                        uint r13_128 = ctx.R13;
                        uint r13_130 = r13_128;
                        ctx.R4 = Read32(r13_130);
                        ctx.R5 = Read32(r13_130 + 4);
                        ctx.R6 = Read32(r13_130 + 8);
                        ctx.R14 = Read32(r13_130 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_130, 4, false);
                        ctx.R13 = r13_128 + 16;
                    }
                    uint _result_15 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_result_15, (_result_15 & 1u) != 0);
                    if ((_result_15 & ~1u) != __return_address) {
                        switch (_result_15 & ~1u) {
                            case 0x020197ECu: { goto L0; }
                            case 0x02019800u: { goto L1; }
                            case 0x0201981Cu: { goto L2; }
                            case 0x020198F0u: { goto L3; }
                            case 0x02019A00u: { goto L4; }
                            case 0x02019A18u: { goto L5; }
                            case 0x02019A60u: { goto L6; }
                            case 0x02019A90u: { goto L7; }
                            case 0x02019AD8u: { goto L8; }
                            case 0x02019AE0u: { goto L9; }
                            case 0x02019B24u: { goto L10; }
                            case 0x02019B34u: { goto L11; }
                            case 0x02019B40u: { goto L12; }
                            case 0x02019B64u: { goto L13; }
                            case 0x02019B74u: { goto L14; }
                            case 0x02019BB8u: { goto L15; }
                            case 0x02019BDCu: { goto L16; }
                            case 0x02019C00u: { goto L17; }
                            case 0x02019C0Cu: { goto L18; }
                            case 0x02019C4Cu: { goto L19; }
                            case 0x02019C6Cu: { goto L20; }
                            case 0x02019C84u: { goto L21; }
                            case 0x02019C98u: { goto L22; }
                            case 0x02019CC0u: { goto L23; }
                            case 0x02019CE0u: { goto L24; }
                            case 0x02019CF8u: { goto L25; }
                        }
                        if ((_result_15 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660124u, _result_15); }
                        uint __target = ctx.R14;
                        Recomp.IndirectJump(ctx, _result_15);
                        Recomp.TailJump(ctx, __target, __return_address);
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                // L24: B is a NaN. With bit 19 of R3 set, B itself becomes the result; otherwise
                // control falls to L25 with R1:R0 as the path into L24 left them.
                L24: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33660128, 2, false);
                {
                    uint _lhs = ctx.R3 & (1u << 19);
                    ctx.N = (int)_lhs < 0;
                    ctx.Z = _lhs == 0;
                    ctx.C = false;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33660152u);
                } else {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660128, 4, false);
                    // B is a quiet NaN and is returned unchanged.
                    ctx.R1 = ctx.R3;
                    ctx.R0 = ctx.R2;
                    {
                        // Exit returning B.
                        uint r13_132 = ctx.R13;
                        uint r13_134 = r13_132;
                        ctx.R4 = Read32(r13_134);
                        ctx.R5 = Read32(r13_134 + 4);
                        ctx.R6 = Read32(r13_134 + 8);
                        ctx.R14 = Read32(r13_134 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_134, 4, false);
                        ctx.R13 = r13_132 + 16;
                    }
                    uint _result_16 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_result_16, (_result_16 & 1u) != 0);
                    if ((_result_16 & ~1u) != __return_address) {
                        switch (_result_16 & ~1u) {
                            case 0x020197ECu: { goto L0; }
                            case 0x02019800u: { goto L1; }
                            case 0x0201981Cu: { goto L2; }
                            case 0x020198F0u: { goto L3; }
                            case 0x02019A00u: { goto L4; }
                            case 0x02019A18u: { goto L5; }
                            case 0x02019A60u: { goto L6; }
                            case 0x02019A90u: { goto L7; }
                            case 0x02019AD8u: { goto L8; }
                            case 0x02019AE0u: { goto L9; }
                            case 0x02019B24u: { goto L10; }
                            case 0x02019B34u: { goto L11; }
                            case 0x02019B40u: { goto L12; }
                            case 0x02019B64u: { goto L13; }
                            case 0x02019B74u: { goto L14; }
                            case 0x02019BB8u: { goto L15; }
                            case 0x02019BDCu: { goto L16; }
                            case 0x02019C00u: { goto L17; }
                            case 0x02019C0Cu: { goto L18; }
                            case 0x02019C4Cu: { goto L19; }
                            case 0x02019C6Cu: { goto L20; }
                            case 0x02019C84u: { goto L21; }
                            case 0x02019C98u: { goto L22; }
                            case 0x02019CC0u: { goto L23; }
                            case 0x02019CE0u: { goto L24; }
                            case 0x02019CF8u: { goto L25; }
                        }
                        if ((_result_16 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660148u, _result_16); }
                        uint __target = ctx.R14;
                        Recomp.IndirectJump(ctx, _result_16);
                        Recomp.TailJump(ctx, __target, __return_address);
                        if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
                    return;
                }
                // L25 ORs 0x7FF80000 into R1, setting every exponent bit plus the top fraction
                // bit, which IEEE 754 reads as a quiet NaN. The sign and the other fraction bits
                // already in R1 are kept, and R0 is left as it arrived.
                L25: ;
                // The do/while(false) lets a plain return break straight to the final CPSR write;
                // the other exit routes fall out of the loop to the same write.
                do {
                    Scheduler.Cycles += 1u + CPUTiming.FetchCycles(33660128, 2, false) + CPUTiming.FetchCycles(33660160, 2, false);
                    ctx.R1 = ctx.R1 | 0x7F000000u;
                    ctx.R1 = ctx.R1 | 0x00F80000u;
                    {
                        uint r13_136 = ctx.R13;
                        uint r13_138 = r13_136;
                        ctx.R4 = Read32(r13_138);
                        ctx.R5 = Read32(r13_138 + 4);
                        ctx.R6 = Read32(r13_138 + 8);
                        ctx.R14 = Read32(r13_138 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_138, 4, false);
                        ctx.R13 = r13_136 + 16;
                    }
                    uint _result_17 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_result_17, (_result_17 & 1u) != 0);
                    // The popped address matches the entry return address, so no dispatch is
                    // needed.
                    if ((_result_17 & ~1u) == __return_address) {
                        break;
                    }
                    switch (_result_17 & ~1u) {
                        case 0x020197ECu: { goto L0; }
                        case 0x02019800u: { goto L1; }
                        case 0x0201981Cu: { goto L2; }
                        case 0x020198F0u: { goto L3; }
                        case 0x02019A00u: { goto L4; }
                        case 0x02019A18u: { goto L5; }
                        case 0x02019A60u: { goto L6; }
                        case 0x02019A90u: { goto L7; }
                        case 0x02019AD8u: { goto L8; }
                        case 0x02019AE0u: { goto L9; }
                        case 0x02019B24u: { goto L10; }
                        case 0x02019B34u: { goto L11; }
                        case 0x02019B40u: { goto L12; }
                        case 0x02019B64u: { goto L13; }
                        case 0x02019B74u: { goto L14; }
                        case 0x02019BB8u: { goto L15; }
                        case 0x02019BDCu: { goto L16; }
                        case 0x02019C00u: { goto L17; }
                        case 0x02019C0Cu: { goto L18; }
                        case 0x02019C4Cu: { goto L19; }
                        case 0x02019C6Cu: { goto L20; }
                        case 0x02019C84u: { goto L21; }
                        case 0x02019C98u: { goto L22; }
                        case 0x02019CC0u: { goto L23; }
                        case 0x02019CE0u: { goto L24; }
                        case 0x02019CF8u: { goto L25; }
                    }
                    if ((_result_17 & ~1u) - 0x020197CAu < 1346u) { throw Recomp.JumpError("FUN_020197C8", 33660164u, _result_17); }
                    uint __target = ctx.R14;
                    Recomp.IndirectJump(ctx, _result_17);
                    Recomp.TailJump(ctx, __target, __return_address);
                    if (Recomp.IsUnwinding && Recomp.TryResumeAt(33658880u)) { goto L1; }
                } while (false);
                // The Thumb-bit update shared by every route out of L25.
                ctx.WriteCPSR(ctx.CPSR & ~0b100000u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
