/*
 * Divides one IEEE-754 single-precision bit pattern by another on the emulated ARM9 state: the
 * dividend is in ctx.R0, the divisor in ctx.R1, and the result is left in ctx.R0. Ordinary
 * operands run straight into block L0, which refines a byte-table estimate into a fixed-point
 * reciprocal of the divisor mantissa, then multiplies, rounds and inserts the exponent. Exponent
 * fields of 0 or 255 detour through L2 to L9. Those blocks return signed zero, signed infinity or
 * 0x7FFFFFFF, or normalise a denormal and rejoin L0. Results below the normal range finish in L10
 * to L12 or L18.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Clobbers R1 to R3, R12, R14 and the N, Z, C and V flags. On the normal entry path R13
        /// ends back at its entry value, because the one push made on entry is matched by one pop
        /// on each exit path.
        /// </summary>
        public static void FUN_020193F8(RecompContext ctx) {
            // Records entry at this routine's own address, 0x020193F8. Every block address below
            // is written in the same decimal form.
            Recomp.NoteEntry(33657848);
            // This is the caller's return address with the Thumb bit cleared. A popped address
            // equal to it means control goes back to the caller rather than to a block of this
            // routine.
            uint returnGate = ctx.R14 & 4294967294u;
            // When execution resumes mid-routine, each TakePendingResume call is offered one block
            // start in turn, and the first match jumps there. That skips the prologue, so the
            // stack and registers must already be as that block expects.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33657896)) { goto L0; }
                if (Recomp.TakePendingResume(33658284)) { goto L1; }
                if (Recomp.TakePendingResume(33658316)) { goto L2; }
                if (Recomp.TakePendingResume(33658376)) { goto L3; }
                if (Recomp.TakePendingResume(33658392)) { goto L4; }
                if (Recomp.TakePendingResume(33658404)) { goto L5; }
                if (Recomp.TakePendingResume(33658456)) { goto L6; }
                if (Recomp.TakePendingResume(33658492)) { goto L7; }
                if (Recomp.TakePendingResume(33658504)) { goto L8; }
                if (Recomp.TakePendingResume(33658544)) { goto L9; }
                if (Recomp.TakePendingResume(33658576)) { goto L10; }
                if (Recomp.TakePendingResume(33658680)) { goto L11; }
                if (Recomp.TakePendingResume(33658692)) { goto L12; }
                if (Recomp.TakePendingResume(33658708)) { goto L13; }
                if (Recomp.TakePendingResume(33658716)) { goto L14; }
                if (Recomp.TakePendingResume(33658732)) { goto L15; }
                if (Recomp.TakePendingResume(33658744)) { goto L16; }
                if (Recomp.TakePendingResume(33658756)) { goto L17; }
                if (Recomp.TakePendingResume(33658780)) { goto L18; }
                if (Recomp.TakePendingResume(33658788)) { goto L19; }
            }
            // Charges the fetch cost of the opening instructions. Every later block adds its own
            // fetch and jump costs the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(33657824, 2, false) + CPUTiming.FetchCycles(33657856, 3, false);
            Recomp.NoteBlock(ctx, 33657848);
            // Pending scheduler events run at block boundaries, once the accumulated cycle count
            // reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33657848);
            }
            // Pushes the return address onto a full-descending stack: it stores at R13 - 4, then
            // moves R13. Each exit path pops this word back into R14 before leaving.
            uint v0 = ctx.R13;
            Memory.Write32(v0 - 4, ctx.R14);
            ctx.R13 = v0 - 4;
            // R12 holds the 8-bit exponent mask until it is reused for the divisor exponent.
            ctx.R12 = 255;
            // Puts the dividend exponent field into R3. For example, 1.0f is 0x3F800000, and
            // 0x3F800000 >> 23 gives 127.
            uint v1 = ctx.R12 & (ctx.R0 >> 23);
            ctx.Z = v1 == 0;
            ctx.R3 = v1;
            // The second compare runs only when the exponent is non-zero. So Z ends set for
            // exponent 0 (zero or denormal) or 255 (infinity or NaN), and either case sends the
            // dividend to L2.
            if (!ctx.Z) {
                uint v2 = ctx.R3 - 255;
                ctx.Z = v2 == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658316, false);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33657856, 3, false);
            // Runs the same test on the divisor and leaves its exponent in R12. Reaching here
            // means the dividend is normal, so L3 only has to handle a special divisor.
            uint v3 = ctx.R12 & (ctx.R1 >> 23);
            ctx.Z = v3 == 0;
            ctx.R12 = v3;
            if (!ctx.Z) {
                uint v4 = ctx.R12 - 255;
                ctx.Z = v4 == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658376, false);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33657856, 2, false) + CPUTiming.FetchCycles(33657888, 2, false);
            // Both operands are normal here. Setting bit 23 restores the implicit leading one, and
            // masking to 24 bits drops the exponent and sign, giving mantissas in
            // 0x800000..0xFFFFFF. The dividend mantissa goes to R2 and the divisor mantissa to
            // R14; for 1.0f each becomes 0x800000.
            ctx.R1 = ctx.R1 | 8388608;
            ctx.R0 = ctx.R0 | 8388608;
            ctx.R2 = ctx.R0 & 16777215;
            ctx.R14 = ctx.R1 & 16777215;
        // Shared quotient path, also entered from L5, L8 and L9 after a denormal has been
        // normalised. It expects the mantissas in R2 and R14 and the exponents in R3 and R12.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33657888, 6, false) + CPUTiming.FetchCycles(33657920, 8, false) + CPUTiming.FetchCycles(33657952, 8, false) + CPUTiming.FetchCycles(33657984, 2, false);
            Recomp.NoteBlock(ctx, 33657896);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33657896);
            }
            uint v5 = ctx.R2;
            uint v6 = ctx.R14;
            // When the dividend mantissa is smaller than the divisor mantissa, it is doubled and
            // its exponent lowered by one, which keeps the quotient mantissa in [1, 2). For 1.0 /
            // 1.5, R2 = 0x800000 is below 0xC00000, so R2 becomes 0x1000000 and R3 drops from 127
            // to 126.
            ctx.C = v5 >= v6;
            if (!ctx.C) {
                ctx.R2 = ctx.R2 << 1;
            }
            if (!ctx.C) {
                ctx.R3 = ctx.R3 - 1;
            }
            // N now holds the result sign, set when the two sign bits differ. The moves, loads and
            // multiplies that follow leave the flags alone, so N is still valid when the sign is
            // applied after the main multiply.
            uint v7 = ctx.R0 ^ ctx.R1;
            ctx.N = (int)v7 < 0;
            // Loads the fixed base address of a byte table in guest memory. The divisor mantissa
            // has bit 23 set, so R14 >> 15 lies in 256..511 and selects one byte from that range.
            ctx.R0 = 33657772;
            ctx.R1 = Memory.Read8(ctx.R0 + (ctx.R14 >> 15));
            // R14 now holds the negated divisor mantissa. The refinement steps and the L12 check
            // use it in this form, while L1 and L10 negate it back before use.
            ctx.R14 = 0u - ctx.R14;
            // The arithmetic shift halves the negated divisor while keeping it negative.
            ctx.R0 = (uint)((int)ctx.R14 >> 1);
            // First refinement: the table byte is multiplied by a correction built from the halved
            // negated divisor plus 0x80000000, then by the byte again, and scaled down. R0 ends
            // with a wider fixed-point reciprocal estimate.
            uint v8 = ctx.R1 * ctx.R0;
            ctx.R0 = v8;
            ctx.R0 = ctx.R0 + 2147483648;
            ctx.R0 = ctx.R0 >> 6;
            uint v9 = ctx.R1 * ctx.R0;
            ctx.R0 = v9;
            ctx.R0 = ctx.R0 >> 14;
            // Second refinement: the negated divisor times the estimate gives an error term. That
            // term is scaled, multiplied by the estimate and added to the estimate shifted left by
            // 14, leaving the final reciprocal in R0.
            uint v10 = ctx.R14 * ctx.R0;
            ctx.R1 = v10;
            // Takes the exponent difference, dividend minus divisor. The dividend exponent is
            // already lowered by one if the doubling step applied.
            ctx.R12 = ctx.R3 - ctx.R12;
            ctx.R1 = ctx.R1 >> 12;
            uint v11 = ctx.R0 * ctx.R1;
            ctx.R1 = v11;
            ctx.R0 = ctx.R0 << 14;
            ctx.R0 = ctx.R0 + (ctx.R1 >> 15);
            // Forms the unsigned 64-bit product of the dividend mantissa and the reciprocal. The
            // high word is the quotient mantissa with its leading one at bit 23, kept in both R0
            // and R3. The low word in R1 holds the bits below it that decide rounding.
            ulong v12 = (ulong)ctx.R2 * (ulong)ctx.R0;
            ctx.R1 = (uint)v12;
            ctx.R0 = (uint)(v12 >> 32);
            ctx.R3 = ctx.R0;
            // Applies the sign saved in N before the exponent is inserted.
            if (ctx.N) {
                ctx.R0 = ctx.R0 | 2147483648;
            }
            // The bias is 126, not 127, because the quotient's leading one at bit 23 adds one more
            // to the exponent field when the exponent is added at bit 23. For 1.0 / 1.0: 127 - 127
            // + 126 = 126, and 126 + 1 = 127, giving 0x3F800000.
            uint v13 = ctx.R12 + 126;
            ctx.N = (int)v13 < 0;
            ctx.R12 = v13;
            // A negative biased exponent means the result is below the normal range, so L10 builds
            // a denormal or a signed zero.
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658576, false);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33657984, 2, false);
            // Signed compare against 254. Since the leading one adds one more, an exponent of 254
            // or above would reach 255, so L17 returns a signed infinity.
            uint v14 = ctx.R12;
            uint v15 = 254;
            uint v16 = v14 - v15;
            ctx.N = (int)v16 < 0;
            ctx.V = (int)((v14 ^ v15) & (v14 ^ v16)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658756, false);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33657984, 4, false);
            // Adds the exponent into bits 23 to 30; the leading one already in bit 23 carries into
            // the same field.
            ctx.R0 = ctx.R0 + (ctx.R12 << 23);
            // When the top four bits of the low product word equal 7, they sit just below the
            // halfway value 8. That case goes to L1 for an exact rounding decision instead of
            // relying on bit 31 of the estimate.
            ctx.R12 = ctx.R1 >> 28;
            uint v17 = ctx.R12;
            uint v18 = 7;
            uint v19 = v17 - v18;
            ctx.N = (int)v19 < 0;
            ctx.Z = v19 == 0;
            ctx.C = v17 >= v18;
            ctx.V = (int)((v17 ^ v18) & (v17 ^ v19)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658284, false);
            }
            else {
                // Rounds to nearest by adding bit 31 of the low product word, the first bit below
                // the result's last bit.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658016, 3, false);
                ctx.R0 = ctx.R0 + (ctx.R1 >> 31);
                // Pops the return address pushed at entry.
                uint v20 = ctx.R13;
                uint v21 = v20;
                ctx.R14 = Memory.Read32(v21);
                ctx.R13 = v20 + 4;
                uint v22 = ctx.R14;
                // Charges the return jump, then compares the popped address, without its Thumb
                // bit, against the caller's. On a match, CPSR bit 5 (Thumb state) is set from bit
                // 0 of that address and the routine returns.
                Scheduler.Cycles += CPUTiming.JumpCycles(v22, (v22 & 1u) != 0);
                if ((v22 & 4294967294u) == returnGate) {
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                // A popped address that is one of this routine's block starts continues at that
                // block.
                switch (v22 & 4294967294u) {
                    case 33657896: goto L0;
                    case 33658284: goto L1;
                    case 33658316: goto L2;
                    case 33658376: goto L3;
                    case 33658392: goto L4;
                    case 33658404: goto L5;
                    case 33658456: goto L6;
                    case 33658492: goto L7;
                    case 33658504: goto L8;
                    case 33658544: goto L9;
                    case 33658576: goto L10;
                    case 33658680: goto L11;
                    case 33658692: goto L12;
                    case 33658708: goto L13;
                    case 33658716: goto L14;
                    case 33658732: goto L15;
                    case 33658744: goto L16;
                    case 33658756: goto L17;
                    case 33658780: goto L18;
                    case 33658788: goto L19;
                }
                // Covers an address inside this routine's span (starting two bytes after its entry
                // and 950 bytes long) that is not a block start. It cannot be continued here, so
                // it raises Recomp.JumpError with the routine name, a fixed address and the
                // target.
                if (((v22 & 4294967294u) - 33657850) < 950u) {
                    throw Recomp.JumpError("FUN_020193F8", 33658024, v22);
                }
                // Any other address runs as outside code. TailJump then receives the address
                // captured before that jump together with the caller's return gate, and the Thumb
                // bit is restored from R14 before returning.
                uint v23 = ctx.R14;
                Recomp.IndirectJump(ctx, v22);
                Recomp.TailJump(ctx, v23, returnGate);
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
        // Exact rounding check for the nibble-7 case. R1 = 2·q + 1 is the halfway point between q
        // and q + 1, and R14 is negated back to the divisor mantissa. Their product is compared,
        // modulo 2^32, with the dividend mantissa shifted left by 24.
        L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658272, 5, false) + CPUTiming.FetchCycles(33658304, 3, false);
            ctx.R1 = ctx.R3 << 1;
            ctx.R1 = ctx.R1 + 1;
            ctx.R14 = 0u - ctx.R14;
            uint v24 = ctx.R14 * ctx.R1;
            ctx.R1 = v24;
            uint v25 = ctx.R1;
            uint v26 = ctx.R2 << 24;
            uint v27 = v25 - v26;
            ctx.N = (int)v27 < 0;
            ctx.Z = v27 == 0;
            ctx.C = v25 >= v26;
            ctx.V = (int)((v25 ^ v26) & (v25 ^ v27)) < 0;
            // N set means the halfway product falls below the dividend, so the true quotient lies
            // above halfway and the result rounds up by one. Otherwise the truncated value stands.
            if (ctx.N) {
                ctx.R0 = ctx.R0 + 1;
            }
            // Pops and dispatches the return address the same way as after the ordinary rounding
            // step.
            uint v28 = ctx.R13;
            uint v29 = v28;
            ctx.R14 = Memory.Read32(v29);
            ctx.R13 = v28 + 4;
            uint v30 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v30, (v30 & 1u) != 0);
            if ((v30 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
            }
            else {
                switch (v30 & 4294967294u) {
                    case 33657896: goto L0;
                    case 33658284: goto L1;
                    case 33658316: goto L2;
                    case 33658376: goto L3;
                    case 33658392: goto L4;
                    case 33658404: goto L5;
                    case 33658456: goto L6;
                    case 33658492: goto L7;
                    case 33658504: goto L8;
                    case 33658544: goto L9;
                    case 33658576: goto L10;
                    case 33658680: goto L11;
                    case 33658692: goto L12;
                    case 33658708: goto L13;
                    case 33658716: goto L14;
                    case 33658732: goto L15;
                    case 33658744: goto L16;
                    case 33658756: goto L17;
                    case 33658780: goto L18;
                    case 33658788: goto L19;
                }
                if (((v30 & 4294967294u) - 33657850) < 950u) {
                    throw Recomp.JumpError("FUN_020193F8", 33658312, v30);
                }
                uint v31 = ctx.R14;
                Recomp.IndirectJump(ctx, v30);
                Recomp.TailJump(ctx, v31, returnGate);
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
            }
        // Ends L1; control never falls through into L2.
        return;
        // Here the dividend exponent is 0 or 255 and the divisor has not been tested yet. R14
        // takes the result sign, which L14 and L19 use for a signed infinity or zero.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658304, 4, false);
            ctx.R14 = ctx.R0 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 2147483648;
            uint v32 = ctx.R3;
            uint v33 = 0;
            uint v34 = v32 - v33;
            ctx.Z = v34 == 0;
            ctx.V = (int)((v32 ^ v33) & (v32 ^ v34)) < 0;
            // Dividend exponent 0 (zero or denormal dividend) goes to L5.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658404, false);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658304, 1, false) + CPUTiming.FetchCycles(33658336, 1, false);
            // Dividend exponent is 255 here. Any fraction bit left after shifting out the sign and
            // exponent means the dividend is NaN, and L15 returns 0x7FFFFFFF.
            uint v35 = ctx.R0 << 9;
            ctx.N = (int)v35 < 0;
            ctx.Z = v35 == 0;
            ctx.C = (ctx.R0 & 8388608) != 0;
            ctx.R0 = v35;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658732, false);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658336, 4, false);
            // The dividend is infinity. The divisor's exponent goes to R12 and its fraction,
            // shifted to the top, to R1. A divisor exponent of 0 or any value below 255 gives a
            // signed infinity at L14.
            ctx.R12 = ctx.R1 >> 23;
            ctx.R1 = ctx.R1 << 9;
            uint v36 = ctx.R12 & 255;
            ctx.N = (int)v36 < 0;
            ctx.Z = v36 == 0;
            ctx.R12 = v36;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658716, false);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658336, 2, false);
            uint v37 = ctx.R12;
            uint v38 = 255;
            uint v39 = v37 - v38;
            ctx.N = (int)v39 < 0;
            ctx.Z = v39 == 0;
            ctx.C = v37 >= v38;
            ctx.V = (int)((v37 ^ v38) & (v37 ^ v39)) < 0;
            // N != V after the subtraction is the signed less-than test, so divisor exponents
            // 1..254 branch here.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658716, false);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658336, 1, false) + CPUTiming.FetchCycles(33658368, 1, false);
            // Divisor exponent is 255 here. A zero fraction means infinity divided by infinity,
            // which L16 answers with 0x7FFFFFFF. A NaN divisor goes through L13 to L15, which also
            // loads 0x7FFFFFFF.
            uint v40 = ctx.R1;
            uint v41 = 0;
            uint v42 = v40 - v41;
            ctx.N = (int)v42 < 0;
            ctx.Z = v42 == 0;
            ctx.C = v40 >= v41;
            ctx.V = (int)((v40 ^ v41) & (v40 ^ v42)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658744, false);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658368, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33658708, false);
        goto L13;
        // The dividend is normal and the divisor exponent is 0 or 255; R14 again takes the result
        // sign. Divisor exponent 0 goes to L8.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658368, 4, false);
            ctx.R14 = ctx.R0 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 2147483648;
            uint v43 = ctx.R12;
            uint v44 = 0;
            uint v45 = v43 - v44;
            ctx.Z = v45 == 0;
            ctx.V = (int)((v43 ^ v44) & (v43 ^ v45)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658504, false);
                goto L8;
            }
        // Divisor exponent is 255, reached from L3 or from L5 with a denormal dividend. A non-zero
        // fraction (NaN) goes to L13. A zero fraction (infinity) means a finite dividend over
        // infinity, so L19 returns the signed zero in R14.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658368, 2, false);
            Recomp.NoteBlock(ctx, 33658392);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33658392);
            }
            uint v46 = ctx.R1 << 9;
            ctx.N = (int)v46 < 0;
            ctx.Z = v46 == 0;
            ctx.C = (ctx.R1 & 8388608) != 0;
            ctx.R1 = v46;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658708, false);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658400, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33658788, false);
        goto L19;
        // Dividend exponent is 0. A zero fraction means the dividend is zero and L6 decides the
        // result from the divisor; otherwise the dividend is denormal and is normalised here.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658400, 2, false);
            uint v47 = ctx.R0 << 9;
            ctx.Z = v47 == 0;
            ctx.C = (ctx.R0 & 8388608) != 0;
            ctx.R2 = v47;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658456, false);
            }
            else {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658400, 5, false) + CPUTiming.FetchCycles(33658432, 1, false);
                // LeadingZeroCount moves the top set bit to bit 31, shifting right by 8 puts it at
                // bit 23, and the negated count becomes the exponent. For the smallest denormal
                // 0x00000001: R0 << 9 = 0x200, count 22, 0x80000000 >> 8 = 0x800000, exponent -22,
                // and 2^(-22 - 127) = 2^-149 matches its value.
                ctx.R3 = uint.LeadingZeroCount(ctx.R2);
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R3 & 255);
                ctx.R3 = 0u - ctx.R3;
                ctx.R2 = ctx.R2 >> 8;
                // Reads the divisor exponent using the 255 mask still in R12. Exponent 0 sends
                // both-denormal operands to L9 and 255 sends the divisor to L4. A normal divisor
                // gets its implicit bit restored before rejoining L0.
                uint v48 = ctx.R12 & (ctx.R1 >> 23);
                ctx.Z = v48 == 0;
                ctx.R12 = v48;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658544, false);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658432, 2, false);
                uint v49 = ctx.R12;
                uint v50 = 255;
                uint v51 = v49 - v50;
                ctx.Z = v51 == 0;
                ctx.V = (int)((v49 ^ v50) & (v49 ^ v51)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658392, false);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658432, 3, false);
                ctx.R1 = ctx.R1 | 8388608;
                ctx.R14 = ctx.R1 & 16777215;
                Scheduler.Cycles += CPUTiming.JumpCycles(33657896, false);
                goto L0;
            }
        // The dividend is zero; divisor exponent 0 goes to L7. A divisor exponent below 255 gives
        // a signed zero at L19. Exponent 255 with a zero fraction (zero over infinity) also gives
        // a signed zero, and a NaN divisor goes to L13.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658432, 2, false) + CPUTiming.FetchCycles(33658464, 2, false);
            ctx.R12 = ctx.R1 >> 23;
            ctx.R1 = ctx.R1 << 9;
            uint v52 = ctx.R12 & 255;
            ctx.Z = v52 == 0;
            ctx.R12 = v52;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658492, false);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33658464, 2, false);
                uint v53 = ctx.R12;
                uint v54 = 255;
                uint v55 = v53 - v54;
                ctx.N = (int)v55 < 0;
                ctx.Z = v55 == 0;
                ctx.C = v53 >= v54;
                ctx.V = (int)((v53 ^ v54) & (v53 ^ v55)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658788, false);
                    goto L19;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658464, 2, false);
                uint v56 = ctx.R1;
                uint v57 = 0;
                uint v58 = v56 - v57;
                ctx.N = (int)v58 < 0;
                ctx.Z = v58 == 0;
                ctx.C = v56 >= v57;
                ctx.V = (int)((v56 ^ v57) & (v56 ^ v58)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33658788, false);
                    goto L19;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33658464, 1, false);
                Scheduler.Cycles += CPUTiming.JumpCycles(33658708, false);
            goto L13;
            }
        // Zero dividend with divisor exponent 0. A zero divisor fraction (zero over zero) gives
        // 0x7FFFFFFF at L16, and a denormal divisor gives a signed zero at L19.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658464, 1, false) + CPUTiming.FetchCycles(33658496, 1, false);
            uint v59 = ctx.R1;
            uint v60 = 0;
            uint v61 = v59 - v60;
            ctx.N = (int)v61 < 0;
            ctx.Z = v61 == 0;
            ctx.C = v59 >= v60;
            ctx.V = (int)((v59 ^ v60) & (v59 ^ v61)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658744, false);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658496, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33658788, false);
        goto L19;
        // Normal dividend, divisor exponent 0. A zero divisor fraction is division by zero and
        // gives a signed infinity at L14.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658496, 2, false);
            uint v62 = ctx.R1 << 9;
            ctx.N = (int)v62 < 0;
            ctx.Z = v62 == 0;
            ctx.C = (ctx.R1 & 8388608) != 0;
            ctx.R12 = v62;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658716, false);
                goto L14;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658496, 4, false) + CPUTiming.FetchCycles(33658528, 4, false);
            // Normalises the denormal divisor into R14 with exponent -count in R12, as at L5. The
            // dividend still needs its implicit bit and 24-bit mask, because the straight path
            // skipped that step.
            ctx.R14 = ctx.R12;
            ctx.R12 = uint.LeadingZeroCount(ctx.R14);
            ctx.R14 = Shifter.LSL(ctx.R14, ctx.R12 & 255);
            ctx.R12 = 0u - ctx.R12;
            ctx.R14 = ctx.R14 >> 8;
            ctx.R0 = ctx.R0 | 8388608;
            ctx.R2 = ctx.R0 & 16777215;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657896, false);
            goto L0;
        // Both operands have exponent 0 and the dividend was already normalised at L5. A zero
        // divisor gives a signed infinity; otherwise the divisor is normalised the same way and L0
        // takes over.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658528, 2, false);
            uint v63 = ctx.R1 << 9;
            ctx.N = (int)v63 < 0;
            ctx.Z = v63 == 0;
            ctx.C = (ctx.R1 & 8388608) != 0;
            ctx.R12 = v63;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658716, false);
                goto L14;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658528, 2, false) + CPUTiming.FetchCycles(33658560, 4, false);
            ctx.R14 = ctx.R12;
            ctx.R12 = uint.LeadingZeroCount(ctx.R14);
            ctx.R14 = Shifter.LSL(ctx.R14, ctx.R12 & 255);
            ctx.R12 = 0u - ctx.R12;
            ctx.R14 = ctx.R14 >> 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657896, false);
            goto L0;
        // The biased exponent is below zero, and R0 keeps only the sign. R12 + 24 equal to zero
        // goes to L12, and anything lower goes to L18, which returns the signed zero.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658560, 3, false);
            ctx.R0 = ctx.R0 & 2147483648;
            uint v64 = ctx.R12;
            uint v65 = 24;
            uint v66 = v64 + v65;
            ctx.N = (int)v66 < 0;
            ctx.Z = v66 == 0;
            ctx.C = v66 < v64;
            ctx.V = (int)((v64 ^ v66) & (v65 ^ v66)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658692, false);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33658560, 1, false);
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658780, false);
                goto L18;
            }
            // Builds a denormal result for biased exponents -23..-1. The quotient in R3, leading
            // one at bit 23, is shifted right by -R12, and the dividend mantissa in R2 is shifted
            // left by R12 + 23 to the matching scale. For R12 = -1, that is R3 >> 1 and R2 << 22.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33658592, 8, false) + CPUTiming.FetchCycles(33658624, 2, false);
            ctx.R1 = ctx.R12 + 23;
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R1 & 255);
            ctx.R12 = 0u - ctx.R12;
            ctx.R3 = Shifter.LSR(ctx.R3, ctx.R12 & 255);
            ctx.R0 = ctx.R0 | ctx.R3;
            // R14 is negated back to the divisor mantissa, and its product with the shifted
            // quotient is compared with the scaled dividend. Equality means the quotient is exact
            // and is returned as is.
            ctx.R14 = 0u - ctx.R14;
            uint v67 = ctx.R14 * ctx.R3;
            ctx.R1 = v67;
            uint v68 = ctx.R1;
            uint v69 = ctx.R2;
            uint v70 = v68 - v69;
            ctx.N = (int)v70 < 0;
            ctx.Z = v70 == 0;
            ctx.C = v68 >= v69;
            ctx.V = (int)((v68 ^ v69) & (v68 ^ v70)) < 0;
            if (ctx.Z) {
                // On the exact case the return address is popped here and dispatched like the
                // other exits.
                Scheduler.Cycles += 1;
                uint v71 = ctx.R13;
                uint v72 = v71;
                ctx.R14 = Memory.Read32(v72);
                ctx.R13 = v71 + 4;
            }
            if (ctx.Z) {
                uint v73 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v73, (v73 & 1u) != 0);
                if ((v73 & 4294967294u) == returnGate) {
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                switch (v73 & 4294967294u) {
                    case 33657896: goto L0;
                    case 33658284: goto L1;
                    case 33658316: goto L2;
                    case 33658376: goto L3;
                    case 33658392: goto L4;
                    case 33658404: goto L5;
                    case 33658456: goto L6;
                    case 33658492: goto L7;
                    case 33658504: goto L8;
                    case 33658544: goto L9;
                    case 33658576: goto L10;
                    case 33658680: goto L11;
                    case 33658692: goto L12;
                    case 33658708: goto L13;
                    case 33658716: goto L14;
                    case 33658732: goto L15;
                    case 33658744: goto L16;
                    case 33658756: goto L17;
                    case 33658780: goto L18;
                    case 33658788: goto L19;
                }
                if (((v73 & 4294967294u) - 33657850) < 950u) {
                    throw Recomp.JumpError("FUN_020193F8", 33658628, v73);
                }
                uint v74 = ctx.R14;
                Recomp.IndirectJump(ctx, v73);
                Recomp.TailJump(ctx, v74, returnGate);
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            // Adding the divisor tests q + 1; equality sends that exact case to L11, which adds
            // one.
            Scheduler.Cycles += CPUTiming.FetchCycles(33658624, 3, false);
            ctx.R1 = ctx.R1 + ctx.R14;
            uint v75 = ctx.R1;
            uint v76 = ctx.R2;
            uint v77 = v75 - v76;
            ctx.N = (int)v77 < 0;
            ctx.Z = v77 == 0;
            ctx.C = v75 >= v76;
            ctx.V = (int)((v75 ^ v76) & (v75 ^ v77)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33658680, false);
            }
            else {
                // N picks between two steps: add one to R0 if q + 1 still undershoots, else step
                // R1 back to the q product. 2·R1 + divisor is then the halfway point, compared
                // with twice the dividend. Below it rounds up; an exact tie adds the low bit saved
                // in R3, so ties go to an even result.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658624, 3, false) + CPUTiming.FetchCycles(33658656, 6, false);
                if (ctx.N) {
                    ctx.R0 = ctx.R0 + 1;
                }
                if (!ctx.N) {
                    ctx.R1 = ctx.R1 - ctx.R14;
                }
                ctx.R1 = ctx.R14 + (ctx.R1 << 1);
                uint v78 = ctx.R1;
                uint v79 = ctx.R2 << 1;
                uint v80 = v78 - v79;
                ctx.N = (int)v80 < 0;
                ctx.Z = v80 == 0;
                ctx.C = v78 >= v79;
                ctx.V = (int)((v78 ^ v79) & (v78 ^ v80)) < 0;
                ctx.R3 = ctx.R0 & 1u;
                if (ctx.N) {
                    ctx.R0 = ctx.R0 + 1;
                }
                if (ctx.Z) {
                    ctx.R0 = ctx.R0 + ctx.R3;
                }
                uint v81 = ctx.R13;
                uint v82 = v81;
                ctx.R14 = Memory.Read32(v82);
                ctx.R13 = v81 + 4;
                uint v83 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v83, (v83 & 1u) != 0);
                if ((v83 & 4294967294u) == returnGate) {
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                switch (v83 & 4294967294u) {
                    case 33657896: goto L0;
                    case 33658284: goto L1;
                    case 33658316: goto L2;
                    case 33658376: goto L3;
                    case 33658392: goto L4;
                    case 33658404: goto L5;
                    case 33658456: goto L6;
                    case 33658492: goto L7;
                    case 33658504: goto L8;
                    case 33658544: goto L9;
                    case 33658576: goto L10;
                    case 33658680: goto L11;
                    case 33658692: goto L12;
                    case 33658708: goto L13;
                    case 33658716: goto L14;
                    case 33658732: goto L15;
                    case 33658744: goto L16;
                    case 33658756: goto L17;
                    case 33658780: goto L18;
                    case 33658788: goto L19;
                }
                if (((v83 & 4294967294u) - 33657850) < 950u) {
                    throw Recomp.JumpError("FUN_020193F8", 33658676, v83);
                }
                uint v84 = ctx.R14;
                Recomp.IndirectJump(ctx, v83);
                Recomp.TailJump(ctx, v84, returnGate);
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
        // The quotient one above the truncated value is exact, so this adds one and returns.
        L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658656, 2, false) + CPUTiming.FetchCycles(33658688, 1, false);
            ctx.R0 = ctx.R0 + 1;
            uint v117 = ctx.R13;
            uint v118 = v117;
            ctx.R14 = Memory.Read32(v118);
            ctx.R13 = v117 + 4;
            uint v119 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v119, (v119 & 1u) != 0);
            if ((v119 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v119 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v119 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658688, v119);
            }
            uint v120 = ctx.R14;
            Recomp.IndirectJump(ctx, v119);
            Recomp.TailJump(ctx, v120, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // Biased exponent is exactly -24. R14 still holds the negated divisor mantissa, so the sum
        // is zero only when the dividend mantissa equals the divisor mantissa. In every other case
        // one is added, giving the smallest denormal with the result sign.
        L12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658688, 4, false);
            uint v85 = ctx.R2;
            uint v86 = ctx.R14;
            uint v87 = v85 + v86;
            ctx.N = (int)v87 < 0;
            ctx.Z = v87 == 0;
            ctx.C = v87 < v85;
            ctx.V = (int)((v85 ^ v87) & (v86 ^ v87)) < 0;
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 + 1;
            }
            uint v88 = ctx.R13;
            uint v89 = v88;
            ctx.R14 = Memory.Read32(v89);
            ctx.R13 = v88 + 4;
            uint v90 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v90, (v90 & 1u) != 0);
            if ((v90 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v90 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v90 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658704, v90);
            }
            uint v91 = ctx.R14;
            Recomp.IndirectJump(ctx, v90);
            Recomp.TailJump(ctx, v91, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // R0 takes the divisor pattern; L15 then loads 0x7FFFFFFF over it.
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33658688, 2, false);
            ctx.R0 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33658732, false);
            goto L15;
        // Builds a signed infinity: 0xFF000000 >> 1 = 0x7F800000, all-ones exponent with a zero
        // fraction, ORed with the sign in R14.
        L14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658688, 1, false) + CPUTiming.FetchCycles(33658720, 3, false);
            ctx.R0 = 4278190080;
            ctx.R0 = ctx.R14 | (ctx.R0 >> 1);
            uint v92 = ctx.R13;
            uint v93 = v92;
            ctx.R14 = Memory.Read32(v93);
            ctx.R13 = v92 + 4;
            uint v94 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v94, (v94 & 1u) != 0);
            if ((v94 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v94 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v94 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658728, v94);
            }
            uint v95 = ctx.R14;
            Recomp.IndirectJump(ctx, v94);
            Recomp.TailJump(ctx, v95, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // 0x7FFFFFFF has exponent 255 and a non-zero fraction, a NaN pattern. It is returned for
        // NaN operands, directly or through L13.
        L15:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658720, 3, false);
            ctx.R0 = 2147483647;
            uint v96 = ctx.R13;
            uint v97 = v96;
            ctx.R14 = Memory.Read32(v97);
            ctx.R13 = v96 + 4;
            uint v98 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v98, (v98 & 1u) != 0);
            if ((v98 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v98 & 4294967294u) {
            case 33657896: goto L0;
            case 33658284: goto L1;
            case 33658316: goto L2;
            case 33658376: goto L3;
            case 33658392: goto L4;
            case 33658404: goto L5;
            case 33658456: goto L6;
            case 33658492: goto L7;
            case 33658504: goto L8;
            case 33658544: goto L9;
            case 33658576: goto L10;
            case 33658680: goto L11;
            case 33658692: goto L12;
            case 33658708: goto L13;
            case 33658716: goto L14;
            case 33658732: goto L15;
            case 33658744: goto L16;
            case 33658756: goto L17;
            case 33658780: goto L18;
            case 33658788: goto L19;
            }
            if (((v98 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658740, v98);
            }
            uint v99 = ctx.R14;
            Recomp.IndirectJump(ctx, v98);
            Recomp.TailJump(ctx, v99, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // Returns the same NaN pattern, reached for zero over zero and for infinity over infinity.
        L16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658720, 2, false) + CPUTiming.FetchCycles(33658752, 1, false);
            ctx.R0 = 2147483647;
            uint v100 = ctx.R13;
            uint v101 = v100;
            ctx.R14 = Memory.Read32(v101);
            ctx.R13 = v100 + 4;
            uint v102 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v102, (v102 & 1u) != 0);
            if ((v102 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v102 & 4294967294u) {
            case 33657896: goto L0;
            case 33658284: goto L1;
            case 33658316: goto L2;
            case 33658376: goto L3;
            case 33658392: goto L4;
            case 33658404: goto L5;
            case 33658456: goto L6;
            case 33658492: goto L7;
            case 33658504: goto L8;
            case 33658544: goto L9;
            case 33658576: goto L10;
            case 33658680: goto L11;
            case 33658692: goto L12;
            case 33658708: goto L13;
            case 33658716: goto L14;
            case 33658732: goto L15;
            case 33658744: goto L16;
            case 33658756: goto L17;
            case 33658780: goto L18;
            case 33658788: goto L19;
            }
            if (((v102 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658752, v102);
            }
            uint v103 = ctx.R14;
            Recomp.IndirectJump(ctx, v102);
            Recomp.TailJump(ctx, v103, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // Overflow: the sign bit of R0 picks how 0xFF000000 is shifted. An arithmetic shift gives
        // 0xFF800000 (negative infinity) when the sign is set; a logical shift gives 0x7F800000
        // when it is clear.
        L17:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658752, 6, false);
            uint v104 = ctx.R0 & 2147483648;
            ctx.N = (int)v104 < 0;
            ctx.Z = v104 == 0;
            ctx.C = true;
            ctx.R0 = 4278190080;
            if (!ctx.Z) {
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 >> 1;
            }
            uint v105 = ctx.R13;
            uint v106 = v105;
            ctx.R14 = Memory.Read32(v106);
            ctx.R13 = v105 + 4;
            uint v107 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v107, (v107 & 1u) != 0);
            if ((v107 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v107 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v107 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658776, v107);
            }
            uint v108 = ctx.R14;
            Recomp.IndirectJump(ctx, v107);
            Recomp.TailJump(ctx, v108, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // Biased exponent is below -24. R0 already holds only the sign, so the result is a signed
        // zero.
        L18:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658752, 1, false) + CPUTiming.FetchCycles(33658784, 1, false);
            uint v109 = ctx.R13;
            uint v110 = v109;
            ctx.R14 = Memory.Read32(v110);
            ctx.R13 = v109 + 4;
            uint v111 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v111, (v111 & 1u) != 0);
            if ((v111 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v111 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v111 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658784, v111);
            }
            uint v112 = ctx.R14;
            Recomp.IndirectJump(ctx, v111);
            Recomp.TailJump(ctx, v112, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        return;
        // Returns the signed zero from the sign in R14. This covers a finite dividend over
        // infinity and a zero dividend over a non-zero finite divisor or infinity.
        L19:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33658784, 3, false);
            ctx.R0 = ctx.R14;
            uint v113 = ctx.R13;
            uint v114 = v113;
            ctx.R14 = Memory.Read32(v114);
            ctx.R13 = v113 + 4;
            uint v115 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v115, (v115 & 1u) != 0);
            if ((v115 & 4294967294u) == returnGate) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
                return;
            }
            switch (v115 & 4294967294u) {
                case 33657896: goto L0;
                case 33658284: goto L1;
                case 33658316: goto L2;
                case 33658376: goto L3;
                case 33658392: goto L4;
                case 33658404: goto L5;
                case 33658456: goto L6;
                case 33658492: goto L7;
                case 33658504: goto L8;
                case 33658544: goto L9;
                case 33658576: goto L10;
                case 33658680: goto L11;
                case 33658692: goto L12;
                case 33658708: goto L13;
                case 33658716: goto L14;
                case 33658732: goto L15;
                case 33658744: goto L16;
                case 33658756: goto L17;
                case 33658780: goto L18;
                case 33658788: goto L19;
            }
            if (((v115 & 4294967294u) - 33657850) < 950u) {
                throw Recomp.JumpError("FUN_020193F8", 33658796, v115);
            }
            uint v116 = ctx.R14;
            Recomp.IndirectJump(ctx, v115);
            Recomp.TailJump(ctx, v116, returnGate);
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
