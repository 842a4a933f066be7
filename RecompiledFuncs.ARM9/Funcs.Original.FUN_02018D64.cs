/*
 * Multiplies two IEEE-754 single-precision bit patterns held in R0 and R1 and leaves the product's
 * bits in R0, working on the emulated register file and N/Z/C/V flags in the RecompContext. The
 * entry block splits each operand into a sign, an 8-bit exponent and a mantissa aligned to bit 31.
 * Operands with exponent 0 or 255 go to blocks that either normalize a subnormal or pick a NaN,
 * infinity or zero result. Every finite nonzero pair reaches the 0x02018d98 block for one 32x32
 * multiply, which is then packed with round-to-nearest-even or sent to the overflow or
 * subnormal-result blocks. Each block charges cycles to the shared scheduler, three blocks poll
 * for due events, and each return path runs the same emulated BX LR check against the return
 * address captured at entry.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are the two operand bit patterns in ctx.R0 and ctx.R1, and the result is in
        /// ctx.R0. R1, R2, R3, R12 and the N/Z/C/V flags are overwritten along the way, so callers
        /// should not expect them to be preserved. The emulated return address is R14.
        /// </summary>
        public static void FUN_02018D64(LibRecomp.RecompContext ctx)
        {
            // Entry: 0x02018d64
            LibRecomp.ARM9.Recomp.NoteEntry(0x02018d64);
            // This is the caller's return address with the Thumb bit (bit 0) cleared, captured
            // before any block runs. Each exit compares R14 against it, so ARM and Thumb return
            // addresses match by address alone, and a matching target is treated as a plain return
            // to the caller.
            uint __restore_mode = ((uint)ctx.R14) & ~(uint)1U;
            // When the runtime holds a pending resume point, the block addresses are offered in
            // ascending order. The first one TakePendingResume accepts jumps straight into that
            // block, using whatever register state ctx already carries and skipping operand
            // decoding. If none is accepted, execution falls through to the normal entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018d98)) goto __resume_0x02018d98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018de0)) goto __resume_0x02018de0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e14)) goto __resume_0x02018e14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e20)) goto __resume_0x02018e20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e28)) goto __resume_0x02018e28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e34)) goto __resume_0x02018e34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e6c)) goto __resume_0x02018e6c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018e90)) goto __resume_0x02018e90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018eac)) goto __resume_0x02018eac;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018ef4)) goto __resume_0x02018ef4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018efc)) goto __resume_0x02018efc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f08)) goto __resume_0x02018f08;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f10)) goto __resume_0x02018f10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f18)) goto __resume_0x02018f18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f24)) goto __resume_0x02018f24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f34)) goto __resume_0x02018f34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02018f3c)) goto __resume_0x02018f3c;
            }
            // The fetch cost of the entry block is charged before any register changes. Because of
            // that, HandleEvents below sees the registers exactly as the caller left them if a
            // scheduler event is already due.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018d60, 7, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02018d64);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02018d64);
            }
            // The result sign is the XOR of the two sign bits, kept in R2 until packing. For
            // example, -2.0 (0xC0000000) times 3.0 (0x40400000) gives R2 = 0x80000000. R2 is ORed
            // into every result except the 0x7FFFFFFF NaN pattern.
            ctx.R2 = (uint)(ctx.R0 ^ ctx.R1);
            ctx.R2 = (uint)(ctx.R2 & 2147483648);
            // R12 first serves as the 255 mask. R3 gets A's biased exponent and R0<<8 moves A's 23
            // mantissa bits to bits 8..30, with the exponent's low bit landing in bit 31. For
            // example, 1.5f = 0x3FC00000 gives R3 = 127 and R0 = 0xC0000000.
            ctx.R12 = 255U;
            uint and_0x02018d70 = ctx.R12 & (ctx.R0 >> 23);
            ctx.Z = and_0x02018d70 == 0U;
            ctx.R3 = and_0x02018d70;
            ctx.R0 = (uint)(ctx.R0 << 8);
            // The compare runs only when the exponent is nonzero, like a conditional compare. Z
            // therefore ends up set for exponent 0 (zero or subnormal) and for exponent 255
            // (infinity or NaN), and both cases go to 0x02018de0. An exponent of 127 gives
            // 127-255, which is nonzero, so decoding continues.
            if (!ctx.Z)
            {
                uint cmp_0x02018d78 = ctx.R3 - 255U;
                ctx.Z = cmp_0x02018d78 == 0U;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018de0, false);
                goto __resume_0x02018de0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018d80, 5, false);
            // Bit 31 is forced to 1 as the implicit leading one, overwriting the exponent bit that
            // was shifted there. R0 is now 1.m with bit 31 weighted 1. For example, 2.0f
            // (0x40000000) shifts to 0x00000000 and becomes 0x80000000.
            ctx.R0 = (uint)(ctx.R0 | 2147483648);
            // B is decoded the same way into R12 and R1, and reusing R12 is fine because the 255
            // mask is used here for the last time. If B's exponent is 0 or 255 while A is an
            // ordinary normal value, control goes to 0x02018e20.
            uint and_0x02018d84 = ctx.R12 & (ctx.R1 >> 23);
            ctx.Z = and_0x02018d84 == 0U;
            ctx.R12 = and_0x02018d84;
            ctx.R1 = (uint)(ctx.R1 << 8);
            if (!ctx.Z)
            {
                uint cmp_0x02018d8c = ctx.R12 - 255U;
                ctx.Z = cmp_0x02018d8c == 0U;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e20, false);
                goto __resume_0x02018e20;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018d80, 1, false);
            ctx.R1 = (uint)(ctx.R1 | 2147483648);
        // On arrival, R0 and R1 both have bit 31 set, R3 and R12 hold the effective biased
        // exponents, and R2 holds the sign. An exponent may be zero or negative, stored as a
        // wrapped uint, when it came from subnormal normalization. The later signed tests handle
        // it correctly.
        __resume_0x02018d98:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018d80, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018da0, 5, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02018d98);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02018d98);
            }
            // The exponents are summed and the mantissas multiplied to 64 bits. Two factors in
            // [2^31, 2^32) give a product in [2^62, 2^64), so the high word in R3/R0 has bit 31 or
            // bit 30 set. The low word stays in R1 for rounding.
            ctx.R12 = ctx.R3 + ctx.R12;
            ulong product_0x02018d9c = (ulong)ctx.R0 * (ulong)ctx.R1;
            ctx.R1 = (uint)product_0x02018d9c;
            ctx.R3 = (uint)(product_0x02018d9c >> 32);
            uint mov_0x02018da0 = ctx.R3;
            // If bit 31 of the high word is clear (mantissa product below 2), R0 is doubled and
            // the exponent sum is reduced by one, so R0 leaves here with bit 31 set. Both
            // conditional steps test the same N, since neither changes it. The bit that leaves the
            // low word is not moved into R0; it remains in R1, which is later folded in as sticky
            // information. Example: 1.0*1.0 gives high word 0x40000000, so R0 becomes 0x80000000
            // and R12 = 254-1 = 253.
            ctx.N = (int)mov_0x02018da0 < 0;
            ctx.R0 = mov_0x02018da0;
            if (!ctx.N)
            {
                ctx.R0 = (uint)(ctx.R0 + ctx.R0);
            }
            if (!ctx.N)
            {
                ctx.R12 = (uint)(ctx.R12 - 1);
            }
            // Subtracting the bias 127 leaves R12 one less than the result's exponent field,
            // because the implicit bit, once shifted to bit 23, adds one when packed. For 1.0*1.0
            // that is 253-127 = 126. A negative value means the result is below the normal range
            // and is handled at 0x02018eac.
            uint sub_0x02018dac = ctx.R12 - 127U;
            ctx.N = (int)sub_0x02018dac < 0;
            ctx.R12 = sub_0x02018dac;
            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018eac, false);
                goto __resume_0x02018eac;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018da0, 2, false);
            // N == V is the signed greater-or-equal test, so R12 >= 254 would pack into exponent
            // 255, and the result overflows to a signed infinity at 0x02018f18. Example: 2^127 *
            // 2.0 has exponents 254 and 128, and R12 = 382-1-127 = 254, which overflows.
            uint cmp_0x02018db4a = ctx.R12;
            uint cmp_0x02018db4b = 254U;
            uint cmp_0x02018db4res = (uint)(cmp_0x02018db4a - cmp_0x02018db4b);
            ctx.N = (int)cmp_0x02018db4res < 0;
            ctx.Z = cmp_0x02018db4res == 0;
            ctx.C = cmp_0x02018db4a >= cmp_0x02018db4b;
            ctx.V = (int)((((cmp_0x02018db4a ^ cmp_0x02018db4b) & (cmp_0x02018db4a ^ cmp_0x02018db4res))) & 0x80000000U) != 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f18, false);
                goto __resume_0x02018f18;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018da0, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018dc0, 4, false);
            // R3 keeps the 8 bits about to be dropped: bit 7 is the round bit and bits 0..6 are
            // sticky. R0 becomes the sign plus the 24-bit mantissa with the implicit one at bit
            // 23. The exponent is added, not ORed, so that the implicit bit carries into the
            // field. For 1.0*1.0: 0x00800000 + (126<<23 = 0x3F000000) = 0x3F800000.
            ctx.R3 = ctx.R0 & 255U;
            ctx.R0 = (uint)(ctx.R2 | (ctx.R0 >> 8));
            ctx.R0 = (uint)(ctx.R0 + (ctx.R12 << 23));
            // With the round bit clear, the truncated value in R0 is already the nearest result
            // and is returned as is.
            uint tst_0x02018dc8tmp = ctx.R3 & 128U;
            ctx.N = (int)tst_0x02018dc8tmp < 0;
            ctx.Z = tst_0x02018dc8tmp == 0;
            if (ctx.Z)
            {
                // This is the emulated BX LR. JumpCycles is charged using the target and its Thumb
                // bit.
                uint bx_target_0x02018dcc = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018dcc, ((bx_target_0x02018dcc & 1U) != 0));
                // If R14 still equals the address captured at entry, this is an ordinary return
                // and skips straight to the CPSR update. Otherwise R14 is treated as a computed
                // branch target.
                if ((bx_target_0x02018dcc & ~1U) != __restore_mode)
                {
                    uint switch_arg_0x02018dcc = ((uint)bx_target_0x02018dcc) & ~(uint)1U;
                    // A target that is the start of one of this method's blocks is followed with a
                    // local goto, so execution continues inside the method instead of returning.
                    switch (switch_arg_0x02018dcc)
                    {
                        case 0x02018d98: goto __resume_0x02018d98;
                        case 0x02018de0: goto __resume_0x02018de0;
                        case 0x02018e14: goto __resume_0x02018e14;
                        case 0x02018e20: goto __resume_0x02018e20;
                        case 0x02018e28: goto __resume_0x02018e28;
                        case 0x02018e34: goto __resume_0x02018e34;
                        case 0x02018e6c: goto __resume_0x02018e6c;
                        case 0x02018e90: goto __resume_0x02018e90;
                        case 0x02018eac: goto __resume_0x02018eac;
                        case 0x02018ef4: goto __resume_0x02018ef4;
                        case 0x02018efc: goto __resume_0x02018efc;
                        case 0x02018f08: goto __resume_0x02018f08;
                        case 0x02018f10: goto __resume_0x02018f10;
                        case 0x02018f18: goto __resume_0x02018f18;
                        case 0x02018f24: goto __resume_0x02018f24;
                        case 0x02018f34: goto __resume_0x02018f34;
                        case 0x02018f3c: goto __resume_0x02018f3c;
                    }
                    // This is an unsigned range test covering 0x02018d66 to 0x02018f43 (0x1DE
                    // bytes). A target inside the method that is not a block start throws
                    // JumpError. For example, 0x02018d70 - 0x02018d66 = 0xA < 0x1DE throws, while
                    // 0x02000000 wraps to a huge value and passes.
                    if (((bx_target_0x02018dcc & ~1U) - 0x02018d66) < 0x1DEU)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018dcc, bx_target_0x02018dcc);
                    // A target outside the method is handed to IndirectJump, and TailJump then
                    // receives the R14 value taken before that call together with the entry return
                    // address.
                    uint tail_rt_0x02018dcc = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018dcc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018dcc, __restore_mode);
                }
                // The Thumb bit (CPSR bit 5) is set from bit 0 of R14 before returning, and R0
                // holds the product.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
                return;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018dc0, 4, false);
            // R3<<25 drops the round bit and left-aligns sticky bits 0..6, and ORing the low
            // product word into them tests whether any discarded bit below the round bit is set.
            // If none is set the value is exactly halfway, and Z is recomputed from R0's low bit
            // so the increment happens only for an odd mantissa (ties to even). Any other case
            // rounds up.
            uint orr_0x02018dd0 = ctx.R1 | (ctx.R3 << 25);
            ctx.N = (int)orr_0x02018dd0 < 0;
            ctx.Z = orr_0x02018dd0 == 0;
            ctx.C = (ctx.R3 & 128U) != 0;
            ctx.R1 = orr_0x02018dd0;
            if (ctx.Z)
            {
                uint and_0x02018dd4tmp = ctx.R0 & 1U;
                ctx.N = (int)and_0x02018dd4tmp < 0;
                ctx.Z = and_0x02018dd4tmp == 0;
                ctx.R3 = and_0x02018dd4tmp;
            }
            // The increment can carry through the mantissa into the exponent. For example,
            // 0x7F7FFFFF + 1 becomes 0x7F800000, so rounding up past the largest finite value
            // yields infinity through the same add.
            if (!ctx.Z)
            {
                ctx.R0 = (uint)(ctx.R0 + 1U);
            }
            // This return dispatch works the same way as the one after the round-bit test, with R0
            // now rounded.
            uint bx_target_0x02018ddc = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018ddc, ((bx_target_0x02018ddc & 1U) != 0));
            if ((bx_target_0x02018ddc & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018ddc = ((uint)bx_target_0x02018ddc) & ~(uint)1U;
                switch (switch_arg_0x02018ddc)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018ddc & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018ddc, bx_target_0x02018ddc);
                uint tail_rt_0x02018ddc = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018ddc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018ddc, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        // A's exponent is 0 or 255 here, and a zero exponent (zero or subnormal A) goes to
        // 0x02018e34.
        __resume_0x02018de0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018de0, 2, false);
            uint cmp_0x02018de0a = ctx.R3;
            uint cmp_0x02018de0b = 0U;
            uint cmp_0x02018de0 = (uint)(cmp_0x02018de0a - cmp_0x02018de0b);
            ctx.Z = cmp_0x02018de0 == 0;
            ctx.V = (int)((((cmp_0x02018de0a ^ cmp_0x02018de0b) & (cmp_0x02018de0a ^ cmp_0x02018de0))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e34, false);
                goto __resume_0x02018e34;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018de0, 2, false);
            // For exponent 255, shifting R0 (A<<8) left once discards the exponent's low bit and
            // keeps only the 23 mantissa bits. Any set bit means A is a NaN, and the result is the
            // 0x7FFFFFFF pattern at 0x02018f08.
            uint lsl_0x02018de8raw = ctx.R0 << 1;
            ctx.N = (int)lsl_0x02018de8raw < 0;
            ctx.Z = lsl_0x02018de8raw == 0;
            ctx.C = (ctx.R0 & 2147483648U) != 0;
            ctx.R0 = lsl_0x02018de8raw;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f08, false);
                goto __resume_0x02018f08;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018de0, 4, false);
            // A is an infinity, so B is split into its exponent (R12) and a left-aligned mantissa
            // (R1<<9, with no exponent bit). A zero exponent for B is handled at 0x02018e14.
            ctx.R12 = (uint)(ctx.R1 >> 23);
            ctx.R1 = (uint)(ctx.R1 << 9);
            uint ands_0x02018df8tmp = ctx.R12 & 255U;
            ctx.Z = ands_0x02018df8tmp == 0;
            ctx.R12 = ands_0x02018df8tmp;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e14, false);
                goto __resume_0x02018e14;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e00, 2, false);
            // N != V is signed less-than, so a B exponent from 1 to 254 makes infinity times a
            // finite nonzero value, and the result is a signed infinity at 0x02018efc.
            uint cmp_0x02018e00a = ctx.R12;
            uint cmp_0x02018e00b = 255U;
            uint cmp_0x02018e00res = (uint)(cmp_0x02018e00a - cmp_0x02018e00b);
            ctx.N = (int)cmp_0x02018e00res < 0;
            ctx.Z = cmp_0x02018e00res == 0;
            ctx.C = cmp_0x02018e00a >= cmp_0x02018e00b;
            ctx.V = (int)((((cmp_0x02018e00a ^ cmp_0x02018e00b) & (cmp_0x02018e00a ^ cmp_0x02018e00res))) & 0x80000000U) != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018efc, false);
                goto __resume_0x02018efc;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e00, 2, false);
            // B's exponent is 255 here. A zero mantissa means infinity times infinity, which gives
            // a signed infinity, and any mantissa bit means B is a NaN, which gives the 0x7FFFFFFF
            // pattern.
            uint cmp_0x02018e08a = ctx.R1;
            uint cmp_0x02018e08b = 0U;
            uint cmp_0x02018e08res = (uint)(cmp_0x02018e08a - cmp_0x02018e08b);
            ctx.N = (int)cmp_0x02018e08res < 0;
            ctx.Z = cmp_0x02018e08res == 0;
            ctx.C = cmp_0x02018e08a >= cmp_0x02018e08b;
            ctx.V = (int)((((cmp_0x02018e08a ^ cmp_0x02018e08b) & (cmp_0x02018e08a ^ cmp_0x02018e08res))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018efc, false);
                goto __resume_0x02018efc;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e00, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f08, false);
            goto __resume_0x02018f08;
        // A is infinity and B's exponent is zero. A zero mantissa means infinity times zero, which
        // produces the 0x7FFFFFFF pattern at 0x02018f10. A subnormal B still produces a signed
        // infinity.
        __resume_0x02018e14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e00, 2, false);
            uint cmp_0x02018e14a = ctx.R1;
            uint cmp_0x02018e14b = 0U;
            uint cmp_0x02018e14 = (uint)(cmp_0x02018e14a - cmp_0x02018e14b);
            ctx.N = (int)cmp_0x02018e14 < 0;
            ctx.Z = cmp_0x02018e14 == 0;
            ctx.C = cmp_0x02018e14a >= cmp_0x02018e14b;
            ctx.V = (int)((((cmp_0x02018e14a ^ cmp_0x02018e14b) & (cmp_0x02018e14a ^ cmp_0x02018e14))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f10, false);
                goto __resume_0x02018f10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e00, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018efc, false);
            goto __resume_0x02018efc;
        // A is normal and B has exponent 0 or 255, and the zero-exponent case goes to 0x02018e90
        // for the zero test or normalization.
        __resume_0x02018e20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e20, 2, false);
            uint cmp_0x02018e20a = ctx.R12;
            uint cmp_0x02018e20b = 0U;
            uint cmp_0x02018e20 = (uint)(cmp_0x02018e20a - cmp_0x02018e20b);
            ctx.Z = cmp_0x02018e20 == 0;
            ctx.V = (int)((((cmp_0x02018e20a ^ cmp_0x02018e20b) & (cmp_0x02018e20a ^ cmp_0x02018e20))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e90, false);
                goto __resume_0x02018e90;
            }
        // B's exponent is 255 here, and A is either normal or an already normalized subnormal.
        // This block also receives a direct jump from the subnormal-A path, which is why it polls
        // the scheduler itself. R1 still holds B<<8, so one more left shift removes the exponent
        // bit and leaves B's mantissa.
        __resume_0x02018e28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e20, 2, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02018e28);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02018e28);
            }
            uint lsl_0x02018e28raw = ctx.R1 << 1;
            ctx.N = (int)lsl_0x02018e28raw < 0;
            ctx.Z = lsl_0x02018e28raw == 0;
            ctx.C = (ctx.R1 & 2147483648U) != 0;
            ctx.R1 = lsl_0x02018e28raw;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f08, false);
                goto __resume_0x02018f08;
            }
            // B is an infinity and A is finite and nonzero, so the result is a signed infinity.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e20, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018efc, false);
            goto __resume_0x02018efc;
        // A's exponent is zero. Shifting R0 left once tests whether any mantissa bit is set, and a
        // zero A goes to 0x02018e6c.
        __resume_0x02018e34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e20, 2, false);
            uint lsl_0x02018e34raw = ctx.R0 << 1;
            ctx.Z = lsl_0x02018e34raw == 0;
            ctx.C = (ctx.R0 & 2147483648U) != 0;
            ctx.R0 = lsl_0x02018e34raw;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e6c, false);
                goto __resume_0x02018e6c;
            }
            // A subnormal A is shifted back, then shifted left by its leading-zero count so its
            // top one sits at bit 31, with the effective exponent 1 - clz. For example, A =
            // 0x00400000 (2^-127) gives R0 = 0x40000000, clz 1, R0 = 0x80000000 and R3 = 0,
            // matching 1.0 * 2^(0-127). The smallest subnormal gives R3 = 1-23 = -22 as a wrapped
            // uint.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e20, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e40, 7, false);
            ctx.R0 = (uint)(ctx.R0 >> 1);
            ctx.R3 = uint.LeadingZeroCount(ctx.R0);
            ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R3 & 255);
            ctx.R3 = (uint)(1 - ctx.R3);
            // B is decoded exactly as at entry, keeping R1 = B<<8 so that 0x02018e90 and
            // 0x02018e28 receive it in the form they expect. A zero B exponent goes to 0x02018e90,
            // and 255 goes to 0x02018e28.
            ctx.R12 = (uint)(ctx.R1 >> 23);
            ctx.R1 = (uint)(ctx.R1 << 8);
            uint ands_0x02018e50tmp = ctx.R12 & 255U;
            ctx.Z = ands_0x02018e50tmp == 0;
            ctx.R12 = ands_0x02018e50tmp;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e90, false);
                goto __resume_0x02018e90;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e40, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e60, 1, false);
            uint cmp_0x02018e58a = ctx.R12;
            uint cmp_0x02018e58imm = 255U;
            uint cmp_0x02018e58res = (uint)(cmp_0x02018e58a - cmp_0x02018e58imm);
            ctx.Z = cmp_0x02018e58res == 0;
            ctx.V = (int)((((cmp_0x02018e58a ^ cmp_0x02018e58imm) & (cmp_0x02018e58a ^ cmp_0x02018e58res))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018e28, false);
                goto __resume_0x02018e28;
            }
            // A finite normal B gets its implicit one, and both operands proceed to the shared
            // multiply at 0x02018d98.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e60, 2, false);
            ctx.R1 = (uint)(ctx.R1 | 2147483648);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018d98, false);
            goto __resume_0x02018d98;
        // A is zero, and B's exponent and mantissa are separated as in the infinite-A case. A zero
        // exponent or a signed exponent below 255 makes the result a zero carrying the combined
        // sign.
        __resume_0x02018e6c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e60, 4, false);
            ctx.R12 = (uint)(ctx.R1 >> 23);
            ctx.R1 = (uint)(ctx.R1 << 9);
            uint ands_0x02018e74tmp = ctx.R12 & 255U;
            ctx.N = (int)ands_0x02018e74tmp < 0;
            ctx.Z = ands_0x02018e74tmp == 0;
            ctx.R12 = ands_0x02018e74tmp;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f3c, false);
                goto __resume_0x02018f3c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e60, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e80, 1, false);
            uint cmp_0x02018e7ca = ctx.R12;
            uint cmp_0x02018e7cimm = 255U;
            uint cmp_0x02018e7c = (uint)(cmp_0x02018e7ca - cmp_0x02018e7cimm);
            ctx.N = (int)cmp_0x02018e7c < 0;
            ctx.Z = cmp_0x02018e7c == 0;
            ctx.C = cmp_0x02018e7ca >= cmp_0x02018e7cimm;
            ctx.V = (int)((((cmp_0x02018e7ca ^ cmp_0x02018e7cimm) & (cmp_0x02018e7ca ^ cmp_0x02018e7c))) & 0x80000000U) != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f3c, false);
                goto __resume_0x02018f3c;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e80, 2, false);
            // B's exponent is 255, so zero times infinity (zero mantissa) and zero times NaN both
            // end with R0 = 0x7FFFFFFF, through 0x02018f10 and 0x02018f08 respectively.
            uint cmp_0x02018e84a = ctx.R1;
            uint cmp_0x02018e84b = 0U;
            uint cmp_0x02018e84res = (uint)(cmp_0x02018e84a - cmp_0x02018e84b);
            ctx.N = (int)cmp_0x02018e84res < 0;
            ctx.Z = cmp_0x02018e84res == 0;
            ctx.C = cmp_0x02018e84a >= cmp_0x02018e84b;
            ctx.V = (int)((((cmp_0x02018e84a ^ cmp_0x02018e84b) & (cmp_0x02018e84a ^ cmp_0x02018e84res))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f10, false);
                goto __resume_0x02018f10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e80, 1, false);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f08, false);
            goto __resume_0x02018f08;
        // B's exponent is zero and A is finite and nonzero with bit 31 set in R0. Shifting R1
        // (B<<8) left once drops the zero exponent bit and tests B's mantissa, and a zero B yields
        // a signed zero.
        __resume_0x02018e90:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e80, 2, false);
            uint lsl_0x02018e90raw = ctx.R1 << 1;
            ctx.N = (int)lsl_0x02018e90raw < 0;
            ctx.Z = lsl_0x02018e90raw == 0;
            ctx.C = (ctx.R1 & 2147483648U) != 0;
            ctx.R1 = lsl_0x02018e90raw;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f3c, false);
                goto __resume_0x02018f3c;
            }
            // A subnormal B is normalized like A at 0x02018e34, leaving its leading one at bit 31
            // of R1 and the effective exponent 1 - clz in R12, then joins the multiply.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018e80, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ea0, 3, false);
            ctx.R1 = (uint)(ctx.R1 >> 1);
            ctx.R12 = uint.LeadingZeroCount(ctx.R1);
            ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R12 & 255);
            ctx.R12 = (uint)(1 - ctx.R12);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018d98, false);
            goto __resume_0x02018d98;
        // R12 is negative, so the result exponent is below the normal range. Adding 24 sorts the
        // cases: exactly -24 goes to 0x02018ef4, below -24 gives a signed zero, and -23 to -1
        // produce a subnormal.
        __resume_0x02018eac:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ea0, 2, false);
            uint cmn_0x02018eaca = ctx.R12;
            uint cmn_0x02018eacb = 24U;
            uint cmn_0x02018eac = (uint)(cmn_0x02018eaca + cmn_0x02018eacb);
            ctx.N = (int)cmn_0x02018eac < 0;
            ctx.Z = cmn_0x02018eac == 0;
            ctx.C = cmn_0x02018eac < cmn_0x02018eaca;
            ctx.V = (int)((((cmn_0x02018eaca ^ cmn_0x02018eac) & (cmn_0x02018eacb ^ cmn_0x02018eac))) & 0x80000000U) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018ef4, false);
                goto __resume_0x02018ef4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ea0, 1, false);
            if (ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f34, false);
                goto __resume_0x02018f34;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ea0, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ec0, 7, false);
            uint cmp_0x02018eb8a = ctx.R1;
            uint cmp_0x02018eb8b = 0U;
            uint cmp_0x02018eb8 = (uint)(cmp_0x02018eb8a - cmp_0x02018eb8b);
            ctx.Z = cmp_0x02018eb8 == 0;
            ctx.C = cmp_0x02018eb8a >= cmp_0x02018eb8b;
            ctx.V = (int)((((cmp_0x02018eb8a ^ cmp_0x02018eb8b) & (cmp_0x02018eb8a ^ cmp_0x02018eb8))) & 0x80000000U) != 0;
            // A nonzero low product word sets R0's bit 0, so its contribution survives as a sticky
            // bit once R0 is copied to R3 and shifted.
            if (!ctx.Z)
            {
                ctx.R0 = (uint)(ctx.R0 | 1U);
            }
            // With n = -R12 (1..23), R0 becomes the sign plus the mantissa shifted right by 8+n.
            // R1 = R3 << (24-n) holds all 8+n discarded bits left-aligned, with the round bit at
            // the top. For example, n = 1 keeps bits 9..31 of R3, and R1 = R3<<23 holds bits 0..8.
            ctx.R3 = ctx.R0;
            ctx.R0 = (uint)(ctx.R0 >> 8);
            ctx.R12 = 0U - ctx.R12;
            ctx.R0 = (uint)(ctx.R2 | LibRecomp.Shifter.LSR(ctx.R0, ctx.R12 & 255));
            ctx.R12 = (uint)(24U - ctx.R12);
            uint lsl_0x02018ed4 = LibRecomp.Shifter.LSL(ctx.R3, ctx.R12 & 255);
            ctx.N = (int)lsl_0x02018ed4 < 0;
            ctx.Z = lsl_0x02018ed4 == 0;
            ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R3, ctx.R12 & 255, ctx.C);
            ctx.R1 = lsl_0x02018ed4;
            // No discarded bit is set, so the subnormal is exact and is returned unrounded.
            if (ctx.Z)
            {
                uint bx_target_0x02018ed8 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018ed8, ((bx_target_0x02018ed8 & 1U) != 0));
                if ((bx_target_0x02018ed8 & ~1U) != __restore_mode)
                {
                    uint switch_arg_0x02018ed8 = ((uint)bx_target_0x02018ed8) & ~(uint)1U;
                    switch (switch_arg_0x02018ed8)
                    {
                        case 0x02018d98: goto __resume_0x02018d98;
                        case 0x02018de0: goto __resume_0x02018de0;
                        case 0x02018e14: goto __resume_0x02018e14;
                        case 0x02018e20: goto __resume_0x02018e20;
                        case 0x02018e28: goto __resume_0x02018e28;
                        case 0x02018e34: goto __resume_0x02018e34;
                        case 0x02018e6c: goto __resume_0x02018e6c;
                        case 0x02018e90: goto __resume_0x02018e90;
                        case 0x02018eac: goto __resume_0x02018eac;
                        case 0x02018ef4: goto __resume_0x02018ef4;
                        case 0x02018efc: goto __resume_0x02018efc;
                        case 0x02018f08: goto __resume_0x02018f08;
                        case 0x02018f10: goto __resume_0x02018f10;
                        case 0x02018f18: goto __resume_0x02018f18;
                        case 0x02018f24: goto __resume_0x02018f24;
                        case 0x02018f34: goto __resume_0x02018f34;
                        case 0x02018f3c: goto __resume_0x02018f3c;
                    }
                    if (((bx_target_0x02018ed8 & ~1U) - 0x02018d66) < 0x1DEU)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018ed8, bx_target_0x02018ed8);
                    uint tail_rt_0x02018ed8 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018ed8);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018ed8, __restore_mode);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
                return;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ec0, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ee0, 1, false);
            // The discarded bits' top one (the round bit) is clear, so the truncated subnormal is
            // returned.
            uint and_0x02018edc = (uint)(ctx.R1 & 2147483648);
            ctx.N = (int)and_0x02018edc < 0;
            ctx.Z = and_0x02018edc == 0;
            ctx.C = true;
            if (ctx.Z)
            {
                uint bx_target_0x02018ee0 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018ee0, ((bx_target_0x02018ee0 & 1U) != 0));
                if ((bx_target_0x02018ee0 & ~1U) != __restore_mode)
                {
                    uint switch_arg_0x02018ee0 = ((uint)bx_target_0x02018ee0) & ~(uint)1U;
                    switch (switch_arg_0x02018ee0)
                    {
                        case 0x02018d98: goto __resume_0x02018d98;
                        case 0x02018de0: goto __resume_0x02018de0;
                        case 0x02018e14: goto __resume_0x02018e14;
                        case 0x02018e20: goto __resume_0x02018e20;
                        case 0x02018e28: goto __resume_0x02018e28;
                        case 0x02018e34: goto __resume_0x02018e34;
                        case 0x02018e6c: goto __resume_0x02018e6c;
                        case 0x02018e90: goto __resume_0x02018e90;
                        case 0x02018eac: goto __resume_0x02018eac;
                        case 0x02018ef4: goto __resume_0x02018ef4;
                        case 0x02018efc: goto __resume_0x02018efc;
                        case 0x02018f08: goto __resume_0x02018f08;
                        case 0x02018f10: goto __resume_0x02018f10;
                        case 0x02018f18: goto __resume_0x02018f18;
                        case 0x02018f24: goto __resume_0x02018f24;
                        case 0x02018f34: goto __resume_0x02018f34;
                        case 0x02018f3c: goto __resume_0x02018f3c;
                    }
                    if (((bx_target_0x02018ee0 & ~1U) - 0x02018d66) < 0x1DEU)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018ee0, bx_target_0x02018ee0);
                    uint tail_rt_0x02018ee0 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018ee0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018ee0, __restore_mode);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
                return;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ee0, 4, false);
            // Removing the round bit leaves the sticky bits. If they are all zero the value is
            // halfway and R0 is incremented only when odd, and otherwise it is rounded up. A carry
            // into bit 23 turns the largest subnormal into the smallest normal, for example
            // 0x007FFFFF + 1 = 0x00800000.
            uint lsl_0x02018ee4raw = ctx.R1 << 1;
            ctx.N = (int)lsl_0x02018ee4raw < 0;
            ctx.Z = lsl_0x02018ee4raw == 0;
            ctx.C = (ctx.R1 & 2147483648U) != 0;
            ctx.R1 = lsl_0x02018ee4raw;
            if (ctx.Z)
            {
                uint and_0x02018ee8tmp = ctx.R0 & 1U;
                ctx.N = (int)and_0x02018ee8tmp < 0;
                ctx.Z = and_0x02018ee8tmp == 0;
                ctx.R1 = and_0x02018ee8tmp;
            }
            if (!ctx.Z)
            {
                ctx.R0 = (uint)(ctx.R0 + 1U);
            }
            // This return dispatch works the same way as the one after the first rounding test,
            // with R0 holding the subnormal result.
            uint bx_target_0x02018ef0 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018ef0, ((bx_target_0x02018ef0 & 1U) != 0));
            if ((bx_target_0x02018ef0 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018ef0 = ((uint)bx_target_0x02018ef0) & ~(uint)1U;
                switch (switch_arg_0x02018ef0)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018ef0 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018ef0, bx_target_0x02018ef0);
                uint tail_rt_0x02018ef0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018ef0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018ef0, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        // With R12 = -24, every mantissa bit falls below the smallest subnormal and R0's leading
        // one sits exactly at the round position. Shifting it out leaves only the bits below it,
        // which 0x02018f24 uses to pick the result.
        __resume_0x02018ef4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ee0, 2, false);
            ctx.R0 = (uint)(ctx.R0 << 1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02018f24, false);
            goto __resume_0x02018f24;
        __resume_0x02018efc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018ee0, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f00, 2, false);
            // 0xFF000000 >> 1 = 0x7F800000 (exponent all ones, mantissa zero), ORed with the sign,
            // gives the signed infinity returned for infinite operands.
            ctx.R0 = 4278190080U;
            ctx.R0 = (uint)(ctx.R2 | (ctx.R0 >> 1));
            uint bx_target_0x02018f04 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f04, ((bx_target_0x02018f04 & 1U) != 0));
            if ((bx_target_0x02018f04 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f04 = ((uint)bx_target_0x02018f04) & ~(uint)1U;
                switch (switch_arg_0x02018f04)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f04 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f04, bx_target_0x02018f04);
                uint tail_rt_0x02018f04 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f04);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f04, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f08:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f00, 2, false);
            // A NaN operand returns 0x7FFFFFFF. The computed sign in R2 is not applied here.
            ctx.R0 = 2147483647U;
            uint bx_target_0x02018f0c = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f0c, ((bx_target_0x02018f0c & 1U) != 0));
            if ((bx_target_0x02018f0c & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f0c = ((uint)bx_target_0x02018f0c) & ~(uint)1U;
                switch (switch_arg_0x02018f0c)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f0c & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f0c, bx_target_0x02018f0c);
                uint tail_rt_0x02018f0c = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f0c);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f0c, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f00, 2, false);
            // Infinity times zero, reached from either operand order, returns the same 0x7FFFFFFF
            // pattern without a sign.
            ctx.R0 = 2147483647U;
            uint bx_target_0x02018f14 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f14, ((bx_target_0x02018f14 & 1U) != 0));
            if ((bx_target_0x02018f14 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f14 = ((uint)bx_target_0x02018f14) & ~(uint)1U;
                switch (switch_arg_0x02018f14)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f14 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f14, bx_target_0x02018f14);
                uint tail_rt_0x02018f14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f14, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f00, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f20, 1, false);
            // An exponent overflow from the multiply path builds the same signed infinity as
            // 0x02018efc, for example 2^127 * 2.0 giving 0x7F800000.
            ctx.R0 = 4278190080U;
            ctx.R0 = (uint)(ctx.R2 | (ctx.R0 >> 1));
            uint bx_target_0x02018f20 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f20, ((bx_target_0x02018f20 & 1U) != 0));
            if ((bx_target_0x02018f20 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f20 = ((uint)bx_target_0x02018f20) & ~(uint)1U;
                switch (switch_arg_0x02018f20)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f20 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f20, bx_target_0x02018f20);
                uint tail_rt_0x02018f20 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f20);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f20, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f20, 4, false);
            // R1 receives the bits left below the round position, and R0 becomes the signed zero.
            // If any of those bits was set, R0 is incremented to the smallest subnormal magnitude
            // with the result sign, 0x00000001 or 0x80000001.
            uint movs_0x02018f24 = ctx.R0;
            ctx.N = (int)movs_0x02018f24 < 0;
            ctx.Z = movs_0x02018f24 == 0;
            ctx.R1 = movs_0x02018f24;
            ctx.R0 = ctx.R2;
            if (!ctx.Z)
            {
                ctx.R0 = (uint)(ctx.R0 + 1U);
            }
            uint bx_target_0x02018f30 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f30, ((bx_target_0x02018f30 & 1U) != 0));
            if ((bx_target_0x02018f30 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f30 = ((uint)bx_target_0x02018f30) & ~(uint)1U;
                switch (switch_arg_0x02018f30)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f30 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f30, bx_target_0x02018f30);
                uint tail_rt_0x02018f30 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f30);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f30, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f20, 2, false);
            // A result too small even for rounding, with R12 below -24, returns only the sign bit,
            // which is a zero with the sign from 0x02018d64.
            ctx.R0 = ctx.R2;
            uint bx_target_0x02018f38 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f38, ((bx_target_0x02018f38 & 1U) != 0));
            if ((bx_target_0x02018f38 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f38 = ((uint)bx_target_0x02018f38) & ~(uint)1U;
                switch (switch_arg_0x02018f38)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f38 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f38, bx_target_0x02018f38);
                uint tail_rt_0x02018f38 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f38);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f38, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        __resume_0x02018f3c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f20, 1, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02018f40, 1, false);
            // A zero operand times a finite value returns a zero with the combined sign. For
            // example, -0.0 (0x80000000) times 5.0 gives 0x80000000.
            ctx.R0 = ctx.R2;
            uint bx_target_0x02018f40 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bx_target_0x02018f40, ((bx_target_0x02018f40 & 1U) != 0));
            if ((bx_target_0x02018f40 & ~1U) != __restore_mode)
            {
                uint switch_arg_0x02018f40 = ((uint)bx_target_0x02018f40) & ~(uint)1U;
                switch (switch_arg_0x02018f40)
                {
                    case 0x02018d98: goto __resume_0x02018d98;
                    case 0x02018de0: goto __resume_0x02018de0;
                    case 0x02018e14: goto __resume_0x02018e14;
                    case 0x02018e20: goto __resume_0x02018e20;
                    case 0x02018e28: goto __resume_0x02018e28;
                    case 0x02018e34: goto __resume_0x02018e34;
                    case 0x02018e6c: goto __resume_0x02018e6c;
                    case 0x02018e90: goto __resume_0x02018e90;
                    case 0x02018eac: goto __resume_0x02018eac;
                    case 0x02018ef4: goto __resume_0x02018ef4;
                    case 0x02018efc: goto __resume_0x02018efc;
                    case 0x02018f08: goto __resume_0x02018f08;
                    case 0x02018f10: goto __resume_0x02018f10;
                    case 0x02018f18: goto __resume_0x02018f18;
                    case 0x02018f24: goto __resume_0x02018f24;
                    case 0x02018f34: goto __resume_0x02018f34;
                    case 0x02018f3c: goto __resume_0x02018f3c;
                }
                if (((bx_target_0x02018f40 & ~1U) - 0x02018d66) < 0x1DEU)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02018D64", 0x02018f40, bx_target_0x02018f40);
                uint tail_rt_0x02018f40 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, bx_target_0x02018f40);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tail_rt_0x02018f40, __restore_mode);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1) << 5, 255);
            return;
        }
    }
}
