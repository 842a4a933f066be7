/*
 * Adds two single-precision IEEE floats held as raw bit patterns in R0 and R1 and leaves the
 * rounded sum in R0, working on an ARM register set held in RecompContext. When the signs differ,
 * it flips R1's sign and hands the whole job to static_0_02019180. Otherwise it puts the larger
 * magnitude in R0 and unpacks exponents and mantissas with the leading 1 at bit 31. It then aligns
 * R1 with a sticky bit, adds, renormalises and rounds to nearest with ties to even. Zero,
 * subnormal, infinite and NaN operands branch to labelled blocks that build the result directly,
 * with 0x7FFFFFFF for NaN cases. Each bx r14 exit returns normally when R14 still matches its
 * value at entry; otherwise it dispatches to a local label, throws a jump error, or forwards
 * through Recomp.IndirectJump and TailJump.
 */
using static RecompiledFuncs.ARM9.Funcs;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Everything passes through ctx: R0 and R1 hold the operands on entry, R0 holds the result
        /// on return and R14 the return address, while R1, R2, R3 and R12 serve as scratch along
        /// the way. Scheduler.Cycles is charged as each block runs.
        /// </summary>
        public static void FUN_02018F44(RecompContext ctx)
        {
            // Reports entry at 0x02018F44 to Recomp before any state is read or changed.
            Recomp.NoteEntry(0x02018F44);
            // Captures the return address with bit 0 cleared; every bx r14 exit compares against
            // this value to tell an ordinary return from a changed R14.
            uint returnMode = ctx.R14 & ~1u;
            // When Recomp holds a pending resume, the first label that TakePendingResume accepts
            // is jumped to directly, skipping the entry work. The sixteen candidates are the same
            // labels listed in every exit's dispatch switch.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02018F84)) goto L0x02018F84;
                if (Recomp.TakePendingResume(0x02018F9C)) goto L0x02018F9C;
                if (Recomp.TakePendingResume(0x02018FBC)) goto L0x02018FBC;
                if (Recomp.TakePendingResume(0x02018FE4)) goto L0x02018FE4;
                if (Recomp.TakePendingResume(0x02019024)) goto L0x02019024;
                if (Recomp.TakePendingResume(0x0201903C)) goto L0x0201903C;
                if (Recomp.TakePendingResume(0x02019048)) goto L0x02019048;
                if (Recomp.TakePendingResume(0x02019080)) goto L0x02019080;
                if (Recomp.TakePendingResume(0x020190A4)) goto L0x020190A4;
                if (Recomp.TakePendingResume(0x020190D8)) goto L0x020190D8;
                if (Recomp.TakePendingResume(0x0201910C)) goto L0x0201910C;
                if (Recomp.TakePendingResume(0x02019114)) goto L0x02019114;
                if (Recomp.TakePendingResume(0x0201912C)) goto L0x0201912C;
                if (Recomp.TakePendingResume(0x02019144)) goto L0x02019144;
                if (Recomp.TakePendingResume(0x0201914C)) goto L0x0201914C;
                if (Recomp.TakePendingResume(0x02019158)) goto L0x02019158;
            }
            // Charges fetch cycles for the opening block before the event check below, so
            // HandleEvents sees an up-to-date count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018F40, 3, false);
            Recomp.NoteBlock(ctx, 0x02018F44);
            // Services scheduler events once Cycles reaches NextEvent; the same check is made only
            // here, at 0x02018F84 and at 0x0201903C, the labels that backward branches lead to.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018F44);
            // 0x02018f44: eors r2, r0, r1
            uint f0_0x02018f44 = ctx.R0 ^ ctx.R1;
            // Bit 31 of the XOR is set exactly when the two sign bits differ, and that test drives
            // both the conditional flip of R1's sign and the branch that follows.
            ctx.N = (int)f0_0x02018f44 < 0;
            ctx.Z = f0_0x02018f44 == 0;
            ctx.R2 = f0_0x02018f44;
            // 0x02018f48: eormi r1, r1, #-2147483648
            if (ctx.N) ctx.R1 = ctx.R1 ^ 0x80000000;
            // 0x02018f4c: bmi 02019180'h
            if (ctx.N)
            {
                // Signs differ: R1's sign has just been flipped so both words carry R0's sign, and
                // the work goes to static_0_02019180. R14 is read before that call, and TailJump
                // then continues at that saved address.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019180, false);
                uint f0_0x02018f4c = ctx.R14;
                Funcs.static_0_02019180(ctx);
                Recomp.TailJump(ctx, f0_0x02018f4c, returnMode);
                return;
            }
            // Both signs are equal from here on, which later lets the sign bits kept beside the
            // exponents cancel in subtraction.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018F40, 4, false) + CPUTiming.FetchCycles(0x02018F60, 5, false);
            // 0x02018f50: subs r12, r0, r1
            uint f0_0x02018f50 = ctx.R0;
            uint f1_0x02018f50 = ctx.R1;
            uint f2_0x02018f50 = f0_0x02018f50 - f1_0x02018f50;
            // The test is R0 >= R1 as unsigned words; with equal signs this is the same as
            // comparing magnitudes, since exponent and fraction sit above each other in the word.
            ctx.C = f0_0x02018f50 >= f1_0x02018f50;
            // When R0 is the smaller, the two conditional steps below swap R0 and R1 through the
            // difference: R0=5, R1=9 gives R12=-4, then R0=5-(-4)=9 and R1=9+(-4)=5. From here on,
            // R0 holds the larger magnitude.
            ctx.R12 = f2_0x02018f50;
            // 0x02018f54: subcc r0, r0, r12
            if (!ctx.C) ctx.R0 = ctx.R0 - ctx.R12;
            // 0x02018f58: addcc r1, r1, r12
            if (!ctx.C) ctx.R1 = ctx.R1 + ctx.R12;
            // 0x02018f5c: mov r2, #-2147483648
            ctx.R2 = 0x80000000;
            // 0x02018f60: mov r3, r0, lsr #23
            ctx.R3 = ctx.R0 >> 23;
            // 0x02018f64: orr r0, r2, r0, lsl #8
            ctx.R0 = ctx.R2 | (ctx.R0 << 8);
            // 0x02018f68: ands r12, r3, #255
            uint f0_0x02018f68 = ctx.R3 & 0xFF;
            // R3 keeps R0's top nine bits, with the sign at bit 8 and the exponent in bits 0-7,
            // while R0 now holds the fraction in bits 30-8 with a 1 forced into bit 31. The test
            // checks for exponent byte 0, and the conditional compare below adds 255. For 1.0f
            // (0x3F800000), R3=0x7F and R0=0x80000000.
            ctx.Z = f0_0x02018f68 == 0;
            ctx.R12 = f0_0x02018f68;
            // 0x02018f6c: cmpne r12, #255
            if (!ctx.Z) { uint f0_0x02018f6c = ctx.R12 - 0xFF; ctx.Z = f0_0x02018f6c == 0; }
            // 0x02018f70: beq 02018fe4'h
            if (ctx.Z)
            {
                // An exponent of 0 (zero or subnormal) or 255 (infinity or NaN) in the larger
                // operand goes to 0x02018FE4, with R1 still holding its raw word.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018FE4, false);
                goto L0x02018FE4;
            }
            // R1 is unpacked the same way: R12 gets its sign and exponent, R1 its fraction with
            // the forced leading 1, and R2 its exponent byte alone.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018F60, 3, false) + CPUTiming.FetchCycles(0x02018F80, 1, false);
            // 0x02018f74: mov r12, r1, lsr #23
            ctx.R12 = ctx.R1 >> 23;
            // 0x02018f78: orr r1, r2, r1, lsl #8
            ctx.R1 = ctx.R2 | (ctx.R1 << 8);
            // 0x02018f7c: ands r2, r12, #255
            uint f0_0x02018f7c = ctx.R12 & 0xFF;
            ctx.Z = f0_0x02018f7c == 0;
            ctx.R2 = f0_0x02018f7c;
            // 0x02018f80: beq 02019024'h
            if (ctx.Z)
            {
                // A zero exponent in R1 means the forced leading 1 is wrong for it, so zero and
                // subnormal R1 values are handled at 0x02019024.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019024, false);
                goto L0x02019024;
            }
        // Aligns R1 to R0's exponent. On the paths from this routine's own code, R3 and R12 carry
        // the same sign bit at bit 8, so subtracting them leaves only the exponent difference.
        L0x02018F84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018F80, 2, false);
            Recomp.NoteBlock(ctx, 0x02018F84);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02018F84);
            // 0x02018f84: subs r12, r3, r12
            uint f0_0x02018f84 = ctx.R3;
            uint f1_0x02018f84 = ctx.R12;
            uint f2_0x02018f84 = f0_0x02018f84 - f1_0x02018f84;
            // Example: 1.0f + 0.5f gives R3=0x7F and R12=0x7E, so the difference is 1.
            ctx.Z = f2_0x02018f84 == 0;
            ctx.C = f0_0x02018f84 >= f1_0x02018f84;
            ctx.R12 = f2_0x02018f84;
            // 0x02018f88: beq 02018f9c'h
            if (ctx.Z)
            {
                // Equal exponents need no shift. For 1.0f + 1.0f both mantissas stay 0x80000000
                // and go straight to the add.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F9C, false);
                goto L0x02018F9C;
            }
            // R2 = 32 - difference is the left shift that isolates exactly the bits R1 loses on
            // its right shift by the difference.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02018F80, 4, false);
            // 0x02018f8c: rsb r2, r12, #32
            ctx.R2 = 32U - ctx.R12;
            // 0x02018f90: movs r2, r1, lsl r2
            uint f0_0x02018f90 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
            // The result is nonzero when any bits would be lost, and the conditional OR below then
            // folds them into bit 0 as a sticky bit so rounding still sees them. For 1.0f + 0.5f,
            // 0x80000000 shifted left 31 is 0, so there is no sticky bit and R1 becomes
            // 0x40000000.
            ctx.Z = f0_0x02018f90 == 0;
            ctx.R2 = f0_0x02018f90;
            // 0x02018f94: mov r1, r1, lsr r12
            ctx.R1 = LibRecomp.Shifter.LSR(ctx.R1, ctx.R12 & 0xFF);
            // 0x02018f98: orrne r1, r1, #1
            if (!ctx.Z) ctx.R1 = ctx.R1 | 1;
        // Adds the aligned mantissas. With R0's leading 1 at bit 31, a carry out of the word means
        // the sum reached the next power of two.
        L0x02018F9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018F80, 1, false) + CPUTiming.FetchCycles(0x02018FA0, 1, false);
            // 0x02018f9c: adds r0, r0, r1
            uint f0_0x02018f9c = ctx.R0;
            uint f1_0x02018f9c = ctx.R1;
            uint f2_0x02018f9c = f0_0x02018f9c + f1_0x02018f9c;
            ctx.C = f2_0x02018f9c < f0_0x02018f9c;
            ctx.V = (int)((f0_0x02018f9c ^ f2_0x02018f9c) & (f1_0x02018f9c ^ f2_0x02018f9c)) < 0;
            ctx.R0 = f2_0x02018f9c;
            // 0x02018fa0: bcc 02018fbc'h
            if (!ctx.C)
            {
                // No carry: the sum's leading 1 is still at bit 31 and packing can proceed. For
                // 1.0f + 0.5f, 0x80000000 + 0x40000000 = 0xC0000000.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018FBC, false);
                goto L0x02018FBC;
            }
            // Carry: the sum moves right one place, with RRX putting the carry back into bit 31
            // and the dropped bit 0 ORed back in as sticky, and the exponent in R3 rises by one.
            // For 1.0f + 1.0f, 0x80000000 + 0x80000000 gives 0 with carry, RRX gives 0x80000000
            // and R3 goes from 0x7F to 0x80.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018FA0, 6, false);
            // 0x02018fa4: and r1, r0, #1
            ctx.R1 = ctx.R0 & 1;
            // 0x02018fa8: orr r0, r1, r0, rrx
            ctx.R0 = ctx.R1 | (ctx.R0 >> 1 | (uint)(ctx.C ? 1 << 31 : 0));
            // 0x02018fac: add r3, r3, #1
            ctx.R3 = ctx.R3 + 1;
            // 0x02018fb0: and r2, r3, #255
            ctx.R2 = ctx.R3 & 0xFF;
            // 0x02018fb4: cmp r2, #255
            uint f0_0x02018fb4 = ctx.R2;
            uint f1_0x02018fb4 = 0xFF;
            uint f2_0x02018fb4 = f0_0x02018fb4 - f1_0x02018fb4;
            // An exponent byte of 255 after the increment is an overflow to infinity, built at
            // 0x0201912C. The sign kept at bit 8 of R3 is masked off for this test.
            ctx.Z = f2_0x02018fb4 == 0;
            ctx.C = f0_0x02018fb4 >= f1_0x02018fb4;
            ctx.V = (int)((f0_0x02018fb4 ^ f1_0x02018fb4) & (f0_0x02018fb4 ^ f2_0x02018fb4)) < 0;
            // 0x02018fb8: beq 0201912c'h
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201912C, false);
                goto L0x0201912C;
            }
        // Packs the result: R1 keeps the eight bits below the final fraction, doubling drops the
        // leading 1 at bit 31, and the shift by 9 leaves 23 fraction bits. R3 shifted by 23 then
        // places the exponent in bits 30-23 and the sign at bit 31. For 1.0f + 1.0f, 0x80000000
        // doubles to 0 and R3=0x80 gives 0x40000000, which is 2.0f.
        L0x02018FBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018FA0, 1, false) + CPUTiming.FetchCycles(0x02018FC0, 5, false);
            // 0x02018fbc: and r1, r0, #255
            ctx.R1 = ctx.R0 & 0xFF;
            // 0x02018fc0: add r0, r0, r0
            ctx.R0 = ctx.R0 + ctx.R0;
            // 0x02018fc4: mov r0, r0, lsr #9
            ctx.R0 = ctx.R0 >> 9;
            // 0x02018fc8: orr r0, r0, r3, lsl #23
            ctx.R0 = ctx.R0 | (ctx.R3 << 23);
            // 0x02018fcc: tst r1, #128
            uint f0_0x02018fcc = ctx.R1 & 0x80;
            ctx.N = (int)f0_0x02018fcc < 0;
            // Bit 7 of the dropped byte is the first bit below the result; when it is clear,
            // rounding to nearest keeps the packed value as it is.
            ctx.Z = f0_0x02018fcc == 0;
            // 0x02018fd0: bxeq r14
            if (ctx.Z)
            {
                // Return of the unrounded-up sum. R14 is read here and its cycle cost charged,
                // with bit 0 telling JumpCycles whether the target is Thumb code.
                uint f0_0x02018fd0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02018fd0, (f0_0x02018fd0 & 1) != 0);
                // Compares with the entry value with bit 0 ignored; a match is the ordinary return
                // to the caller.
                if ((f0_0x02018fd0 & ~1u) != returnMode)
                {
                    uint f1_0x02018fd0 = f0_0x02018fd0 & ~1u;
                    // A changed return address that lands on one of this routine's labels is
                    // continued in place with goto.
                    switch (f1_0x02018fd0)
                    {
                        case 0x02018F84: goto L0x02018F84;
                        case 0x02018F9C: goto L0x02018F9C;
                        case 0x02018FBC: goto L0x02018FBC;
                        case 0x02018FE4: goto L0x02018FE4;
                        case 0x02019024: goto L0x02019024;
                        case 0x0201903C: goto L0x0201903C;
                        case 0x02019048: goto L0x02019048;
                        case 0x02019080: goto L0x02019080;
                        case 0x020190A4: goto L0x020190A4;
                        case 0x020190D8: goto L0x020190D8;
                        case 0x0201910C: goto L0x0201910C;
                        case 0x02019114: goto L0x02019114;
                        case 0x0201912C: goto L0x0201912C;
                        case 0x02019144: goto L0x02019144;
                        case 0x0201914C: goto L0x0201914C;
                        case 0x02019158: goto L0x02019158;
                    }
                    // Any other target from 0x02018F46 up to 0x02019160 (0x02018F46 + 0x21A, just
                    // past the last instruction at 0x0201915C) points inside this routine where no
                    // label exists, so a JumpError is thrown.
                    if (f1_0x02018fd0 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02018FD0, f0_0x02018fd0);
                    uint f2_0x02018fd0 = ctx.R14;
                    // Targets outside the routine run through IndirectJump, then TailJump
                    // continues with the R14 read just before and the entry return mode. Control
                    // then falls through to the state write below.
                    Recomp.IndirectJump(ctx, f0_0x02018fd0);
                    Recomp.TailJump(ctx, f2_0x02018fd0, returnMode);
                }
                // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, as bx does when
                // switching instruction sets, and then returns to the C# caller.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            // Guard bit set. The sum rounds up when any of bits 0-6 are set; on an exact half,
            // where they are all zero, the conditional AND below makes the result's lowest bit
            // decide, so ties go to the even value. A dropped byte of 0x80 adds 1 to a result
            // ending in 1 and leaves a result ending in 0 unchanged.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018FC0, 3, false) + CPUTiming.FetchCycles(0x02018FE0, 1, false);
            // 0x02018fd4: ands r1, r1, #127
            uint f0_0x02018fd4 = ctx.R1 & 0x7F;
            ctx.N = (int)f0_0x02018fd4 < 0;
            ctx.Z = f0_0x02018fd4 == 0;
            // A carry out of the fraction during the add below moves into the exponent field, so
            // 0x7F7FFFFF plus 1 becomes 0x7F800000, infinity, without a separate overflow check.
            ctx.R1 = f0_0x02018fd4;
            // 0x02018fd8: andeqs r1, r0, #1
            if (ctx.Z) { uint f0_0x02018fd8 = ctx.R0 & 1; ctx.N = (int)f0_0x02018fd8 < 0; ctx.Z = f0_0x02018fd8 == 0; ctx.R1 = f0_0x02018fd8; }
            // 0x02018fdc: addne r0, r0, #1
            if (!ctx.Z) ctx.R0 = ctx.R0 + 1;
            // 0x02018fe0: bx r14
            uint f0_0x02018fe0 = ctx.R14;
            // Returns the rounded sum, with the same exit dispatch as at 0x02018FD0.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02018fe0, (f0_0x02018fe0 & 1) != 0);
            if ((f0_0x02018fe0 & ~1u) != returnMode)
            {
                uint f1_0x02018fe0 = f0_0x02018fe0 & ~1u;
                switch (f1_0x02018fe0)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02018fe0 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02018FE0, f0_0x02018fe0);
                uint f2_0x02018fe0 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02018fe0);
                Recomp.TailJump(ctx, f2_0x02018fe0, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // Reached when R0's exponent byte is 0 or 255. R3 is at least 256 exactly when R0's sign
        // sits at bit 8, so R2 becomes the sign mask: 0x80000000 for negative and 0 for positive.
        L0x02018FE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018FE0, 5, false);
            // 0x02018fe4: cmp r3, #256
            uint f0_0x02018fe4 = ctx.R3;
            uint f1_0x02018fe4 = 0x100;
            uint f2_0x02018fe4 = f0_0x02018fe4 - f1_0x02018fe4;
            ctx.N = (int)f2_0x02018fe4 < 0;
            ctx.V = (int)((f0_0x02018fe4 ^ f1_0x02018fe4) & (f0_0x02018fe4 ^ f2_0x02018fe4)) < 0;
            // 0x02018fe8: movge r2, #-2147483648
            if (ctx.N == ctx.V) ctx.R2 = 0x80000000;
            // 0x02018fec: movlt r2, #0
            if (ctx.N != ctx.V) ctx.R2 = 0U;
            // 0x02018ff0: ands r3, r3, #255
            uint f0_0x02018ff0 = ctx.R3 & 0xFF;
            // R3 is now only the exponent byte. Zero means R0 is zero or subnormal and goes to
            // 0x02019048; otherwise R0 is infinity or NaN.
            ctx.Z = f0_0x02018ff0 == 0;
            ctx.R3 = f0_0x02018ff0;
            // 0x02018ff4: beq 02019048'h
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019048, false);
                goto L0x02019048;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018FE0, 2, false);
            // 0x02018ff8: movs r0, r0, lsl #1
            uint f0_0x02018ff8 = ctx.R0 << 1;
            // Shifting out the forced leading 1 leaves only R0's fraction. With exponent 255, a
            // nonzero fraction marks a NaN, and 0x02019158 returns 0x7FFFFFFF.
            ctx.N = (int)f0_0x02018ff8 < 0;
            ctx.Z = f0_0x02018ff8 == 0;
            ctx.C = (ctx.R0 & 0x80000000) != 0;
            ctx.R0 = f0_0x02018ff8;
            // 0x02018ffc: bne 02019158'h
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019158, false);
                goto L0x02019158;
            }
            // R0 is infinity. R1 still holds its raw word on this path, so its exponent goes to
            // R12 and its fraction to R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019000, 4, false);
            // 0x02019000: mov r12, r1, lsr #23
            ctx.R12 = ctx.R1 >> 23;
            // 0x02019004: mov r1, r1, lsl #9
            ctx.R1 = ctx.R1 << 9;
            // 0x02019008: ands r12, r12, #255
            uint f0_0x02019008 = ctx.R12 & 0xFF;
            ctx.N = (int)f0_0x02019008 < 0;
            ctx.Z = f0_0x02019008 == 0;
            ctx.R12 = f0_0x02019008;
            // 0x0201900c: beq 0201914c'h
            if (ctx.Z)
            {
                // A zero or subnormal R1 leaves the result as R0's signed infinity, built from R2
                // at 0x0201914C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201914C, false);
                goto L0x0201914C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019000, 2, false);
            // 0x02019010: cmp r12, #255
            uint f0_0x02019010 = ctx.R12;
            uint f1_0x02019010 = 0xFF;
            uint f2_0x02019010 = f0_0x02019010 - f1_0x02019010;
            ctx.N = (int)f2_0x02019010 < 0;
            ctx.Z = f2_0x02019010 == 0;
            ctx.C = f0_0x02019010 >= f1_0x02019010;
            ctx.V = (int)((f0_0x02019010 ^ f1_0x02019010) & (f0_0x02019010 ^ f2_0x02019010)) < 0;
            // 0x02019014: blt 0201914c'h
            if (ctx.N != ctx.V)
            {
                // R12 is at most 255 after the mask, so this branch takes every finite R1
                // exponent; these also give R0's infinity.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201914C, false);
                goto L0x0201914C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019000, 2, false);
            // 0x02019018: cmp r1, #0
            uint f0_0x02019018 = ctx.R1;
            uint f1_0x02019018 = 0;
            uint f2_0x02019018 = f0_0x02019018 - f1_0x02019018;
            ctx.N = (int)f2_0x02019018 < 0;
            ctx.Z = f2_0x02019018 == 0;
            ctx.C = f0_0x02019018 >= f1_0x02019018;
            ctx.V = (int)((f0_0x02019018 ^ f1_0x02019018) & (f0_0x02019018 ^ f2_0x02019018)) < 0;
            // 0x0201901c: beq 0201914c'h
            if (ctx.Z)
            {
                // R1 is also infinity, with the same sign since the signs were equal, so the
                // result is that infinity.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201914C, false);
                goto L0x0201914C;
            }
            // R1 is a NaN, so the result is 0x7FFFFFFF.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019020, 1, false);
            // 0x02019020: b 02019158'h
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019158, false);
            goto L0x02019158;
        // R0 is normal and R1's exponent byte is zero. R2 becomes the sign mask as at 0x02018FE4,
        // and R3 keeps only the exponent, so the sign comes back later from R2 or from bit 8.
        L0x02019024:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019020, 6, false);
            // 0x02019024: cmp r3, #256
            uint f0_0x02019024 = ctx.R3;
            uint f1_0x02019024 = 0x100;
            uint f2_0x02019024 = f0_0x02019024 - f1_0x02019024;
            ctx.N = (int)f2_0x02019024 < 0;
            ctx.V = (int)((f0_0x02019024 ^ f1_0x02019024) & (f0_0x02019024 ^ f2_0x02019024)) < 0;
            // 0x02019028: movge r2, #-2147483648
            if (ctx.N == ctx.V) ctx.R2 = 0x80000000;
            // 0x0201902c: movlt r2, #0
            if (ctx.N != ctx.V) ctx.R2 = 0U;
            // 0x02019030: and r3, r3, #255
            ctx.R3 = ctx.R3 & 0xFF;
            // 0x02019034: ands r12, r12, #255
            uint f0_0x02019034 = ctx.R12 & 0xFF;
            // On entry from 0x02018F80 this byte was already found to be zero there, so the branch
            // to 0x020190A4 is taken.
            ctx.Z = f0_0x02019034 == 0;
            ctx.R12 = f0_0x02019034;
            // 0x02019038: beq 020190a4'h
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020190A4, false);
                goto L0x020190A4;
            }
        // Reached from 0x0201906C when R1's exponent byte is 255. R1 holds its word shifted left
        // by 8, so one more shift leaves only the fraction; nonzero gives NaN, and zero gives
        // infinity with R2's sign.
        L0x0201903C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019020, 1, false) + CPUTiming.FetchCycles(0x02019040, 1, false);
            Recomp.NoteBlock(ctx, 0x0201903C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201903C);
            // 0x0201903c: movs r1, r1, lsl #1
            uint f0_0x0201903c = ctx.R1 << 1;
            ctx.N = (int)f0_0x0201903c < 0;
            ctx.Z = f0_0x0201903c == 0;
            ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R1 = f0_0x0201903c;
            // 0x02019040: bne 02019158'h
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019158, false);
                goto L0x02019158;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019040, 1, false);
            // 0x02019044: b 0201914c'h
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201914C, false);
            goto L0x0201914C;
        // R0's exponent is zero. Its word without the forced leading 1 is its fraction; zero means
        // R0 is ±0, and the result then comes from R1 at 0x02019080.
        L0x02019048:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019040, 2, false);
            // 0x02019048: movs r0, r0, lsl #1
            uint f0_0x02019048 = ctx.R0 << 1;
            ctx.Z = f0_0x02019048 == 0;
            ctx.C = (ctx.R0 & 0x80000000) != 0;
            ctx.R0 = f0_0x02019048;
            // 0x0201904c: beq 02019080'h
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019080, false);
                goto L0x02019080;
            }
            // R0 is subnormal and is scaled as if its exponent were 1. Shifting back right puts
            // its fraction in bits 30-8 and leaves bit 31 clear, marking no leading 1. R1 is
            // unpacked again from its raw word, this time with no forced leading 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019040, 4, false) + CPUTiming.FetchCycles(0x02019060, 2, false);
            // 0x02019050: mov r3, #1
            ctx.R3 = 1U;
            // 0x02019054: mov r0, r0, lsr #1
            ctx.R0 = ctx.R0 >> 1;
            // 0x02019058: mov r12, r1, lsr #23
            ctx.R12 = ctx.R1 >> 23;
            // 0x0201905c: mov r1, r1, lsl #8
            ctx.R1 = ctx.R1 << 8;
            // 0x02019060: ands r12, r12, #255
            uint f0_0x02019060 = ctx.R12 & 0xFF;
            ctx.Z = f0_0x02019060 == 0;
            ctx.R12 = f0_0x02019060;
            // 0x02019064: beq 020190a4'h
            if (ctx.Z)
            {
                // R1's exponent is zero as well, so both operands are zero or subnormal and
                // continue at 0x020190A4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020190A4, false);
                goto L0x020190A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019060, 2, false);
            // 0x02019068: cmp r12, #255
            uint f0_0x02019068 = ctx.R12;
            uint f1_0x02019068 = 0xFF;
            uint f2_0x02019068 = f0_0x02019068 - f1_0x02019068;
            ctx.Z = f2_0x02019068 == 0;
            ctx.V = (int)((f0_0x02019068 ^ f1_0x02019068) & (f0_0x02019068 ^ f2_0x02019068)) < 0;
            // 0x0201906c: beq 0201903c'h
            if (ctx.Z)
            {
                // R1 with exponent 255 is sorted into infinity or NaN at 0x0201903C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201903C, false);
                goto L0x0201903C;
            }
            // R1 is normal: its leading 1 is forced in, and R3 and R12 both gain the sign at bit 8
            // from R2 (0x80000000 >> 23 = 0x100), matching the layout 0x02018F84 expects.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019060, 4, false);
            // 0x02019070: orr r1, r1, #-2147483648
            ctx.R1 = ctx.R1 | 0x80000000;
            // 0x02019074: orr r3, r3, r2, lsr #23
            ctx.R3 = ctx.R3 | (ctx.R2 >> 23);
            // 0x02019078: orr r12, r12, r2, lsr #23
            ctx.R12 = ctx.R12 | (ctx.R2 >> 23);
            // 0x0201907c: b 02018f84'h
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F84, false);
            goto L0x02018F84;
        // R0 is ±0, so the answer depends only on R1's raw word: R3 gets its exponent and R0 its
        // fraction.
        L0x02019080:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019080, 4, false);
            // 0x02019080: mov r3, r1, lsr #23
            ctx.R3 = ctx.R1 >> 23;
            // 0x02019084: mov r0, r1, lsl #9
            ctx.R0 = ctx.R1 << 9;
            // 0x02019088: ands r3, r3, #255
            uint f0_0x02019088 = ctx.R3 & 0xFF;
            ctx.N = (int)f0_0x02019088 < 0;
            ctx.Z = f0_0x02019088 == 0;
            ctx.R3 = f0_0x02019088;
            // 0x0201908c: beq 0201910c'h
            if (ctx.Z)
            {
                // Exponent 0 returns R1 unchanged at 0x0201910C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201910C, false);
                goto L0x0201910C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019080, 2, false);
            // 0x02019090: cmp r3, #255
            uint f0_0x02019090 = ctx.R3;
            uint f1_0x02019090 = 0xFF;
            uint f2_0x02019090 = f0_0x02019090 - f1_0x02019090;
            ctx.N = (int)f2_0x02019090 < 0;
            ctx.Z = f2_0x02019090 == 0;
            ctx.C = f0_0x02019090 >= f1_0x02019090;
            ctx.V = (int)((f0_0x02019090 ^ f1_0x02019090) & (f0_0x02019090 ^ f2_0x02019090)) < 0;
            // 0x02019094: blt 0201910c'h
            if (ctx.N != ctx.V)
            {
                // Any exponent below 255 also returns R1 unchanged.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201910C, false);
                goto L0x0201910C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019080, 2, false);
            // 0x02019098: cmp r0, #0
            uint f0_0x02019098 = ctx.R0;
            uint f1_0x02019098 = 0;
            uint f2_0x02019098 = f0_0x02019098 - f1_0x02019098;
            ctx.N = (int)f2_0x02019098 < 0;
            ctx.Z = f2_0x02019098 == 0;
            ctx.C = f0_0x02019098 >= f1_0x02019098;
            ctx.V = (int)((f0_0x02019098 ^ f1_0x02019098) & (f0_0x02019098 ^ f2_0x02019098)) < 0;
            // 0x0201909c: beq 0201914c'h
            if (ctx.Z)
            {
                // Exponent 255 with a zero fraction is infinity, rebuilt with R2's sign at
                // 0x0201914C.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201914C, false);
                goto L0x0201914C;
            }
            // A nonzero fraction means R1 is a NaN, so the result is 0x7FFFFFFF.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190A0, 1, false);
            // 0x020190a0: b 02019144'h
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019144, false);
            goto L0x02019144;
        // R1's exponent is zero here. Shifting out bit 31 leaves its fraction; zero means R1 is
        // ±0, and R0 alone gives the result at 0x02019114.
        L0x020190A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190A0, 2, false);
            // 0x020190a4: movs r1, r1, lsl #1
            uint f0_0x020190a4 = ctx.R1 << 1;
            ctx.Z = f0_0x020190a4 == 0;
            ctx.R1 = f0_0x020190a4;
            // 0x020190a8: beq 02019114'h
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019114, false);
                goto L0x02019114;
            }
            // R1 is subnormal. Its fraction returns to bits 30-8, and R12 gets exponent 1, the
            // scale subnormals share with the smallest normals. R3 and R12 both gain the sign at
            // bit 8 so their exponents subtract cleanly.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190A0, 5, false) + CPUTiming.FetchCycles(0x020190C0, 1, false);
            // 0x020190ac: mov r1, r1, lsr #1
            ctx.R1 = ctx.R1 >> 1;
            // 0x020190b0: mov r12, #1
            ctx.R12 = 1U;
            // 0x020190b4: orr r3, r3, r2, lsr #23
            ctx.R3 = ctx.R3 | (ctx.R2 >> 23);
            // 0x020190b8: orr r12, r12, r2, lsr #23
            ctx.R12 = ctx.R12 | (ctx.R2 >> 23);
            // 0x020190bc: movs r0, r0
            uint f0_0x020190bc = ctx.R0;
            // The test is R0's bit 31. Set means R0 is normal with its leading 1 and takes the
            // aligning path at 0x02018F84; clear means both are subnormal and are added directly
            // below.
            ctx.N = (int)f0_0x020190bc < 0;
            // 0x020190c0: bmi 02018f84'h
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F84, false);
                goto L0x02018F84;
            }
            // Both subnormal mantissas share exponent 1, so no alignment is needed before the add.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190C0, 2, false);
            // 0x020190c4: adds r0, r0, r1
            uint f0_0x020190c4 = ctx.R0;
            uint f1_0x020190c4 = ctx.R1;
            uint f2_0x020190c4 = f0_0x020190c4 + f1_0x020190c4;
            ctx.C = f2_0x020190c4 < f0_0x020190c4;
            ctx.R0 = f2_0x020190c4;
            // 0x020190c8: bcc 020190d8'h
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020190D8, false);
                goto L0x020190D8;
            }
            // On a carry, the sum shifts right with RRX, bit 0 is kept as sticky and R12 rises by
            // one, as at 0x02018FA4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190C0, 3, false);
            // 0x020190cc: and r1, r0, #1
            ctx.R1 = ctx.R0 & 1;
            // 0x020190d0: orr r0, r1, r0, rrx
            ctx.R0 = ctx.R1 | (ctx.R0 >> 1 | (uint)(ctx.C ? 1 << 31 : 0));
            // 0x020190d4: add r12, r12, #1
            ctx.R12 = ctx.R12 + 1;
        // If bit 31 of the sum is still clear, the result stays subnormal and R12 drops from 1 to
        // 0 (0x101 to 0x100 when negative). A set bit 31 means the sum reached exponent 1. Two
        // values of 0x00400000 give mantissas of 0x40000000 each, which sum to 0x80000000, so R12
        // stays 1 and the packed result is 0x00800000.
        L0x020190D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190C0, 2, false) + CPUTiming.FetchCycles(0x020190E0, 5, false);
            // 0x020190d8: cmp r0, #0
            uint f0_0x020190d8 = ctx.R0;
            uint f1_0x020190d8 = 0;
            uint f2_0x020190d8 = f0_0x020190d8 - f1_0x020190d8;
            ctx.N = (int)f2_0x020190d8 < 0;
            ctx.C = f0_0x020190d8 >= f1_0x020190d8;
            ctx.V = (int)((f0_0x020190d8 ^ f1_0x020190d8) & (f0_0x020190d8 ^ f2_0x020190d8)) < 0;
            // 0x020190dc: subge r12, r12, #1
            if (ctx.N == ctx.V) ctx.R12 = ctx.R12 - 1;
            // 0x020190e0: ands r1, r0, #255
            uint f0_0x020190e0 = ctx.R0 & 0xFF;
            // R1 gets the dropped low byte. The doubling and shift by 9 below pack as at
            // 0x02018FBC, which for a subnormal sum just moves bits 30-8 down to 22-0.
            ctx.N = (int)f0_0x020190e0 < 0;
            ctx.Z = f0_0x020190e0 == 0;
            ctx.R1 = f0_0x020190e0;
            // 0x020190e4: add r0, r0, r0
            ctx.R0 = ctx.R0 + ctx.R0;
            // 0x020190e8: mov r0, r0, lsr #9
            ctx.R0 = ctx.R0 >> 9;
            // 0x020190ec: orr r0, r0, r12, lsl #23
            ctx.R0 = ctx.R0 | (ctx.R12 << 23);
            // 0x020190f0: bxeq r14
            if (ctx.Z)
            {
                // An all-zero dropped byte means the sum is exact, and it is returned as packed.
                uint f0_0x020190f0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x020190f0, (f0_0x020190f0 & 1) != 0);
                if ((f0_0x020190f0 & ~1u) != returnMode)
                {
                    uint f1_0x020190f0 = f0_0x020190f0 & ~1u;
                    switch (f1_0x020190f0)
                    {
                        case 0x02018F84: goto L0x02018F84;
                        case 0x02018F9C: goto L0x02018F9C;
                        case 0x02018FBC: goto L0x02018FBC;
                        case 0x02018FE4: goto L0x02018FE4;
                        case 0x02019024: goto L0x02019024;
                        case 0x0201903C: goto L0x0201903C;
                        case 0x02019048: goto L0x02019048;
                        case 0x02019080: goto L0x02019080;
                        case 0x020190A4: goto L0x020190A4;
                        case 0x020190D8: goto L0x020190D8;
                        case 0x0201910C: goto L0x0201910C;
                        case 0x02019114: goto L0x02019114;
                        case 0x0201912C: goto L0x0201912C;
                        case 0x02019144: goto L0x02019144;
                        case 0x0201914C: goto L0x0201914C;
                        case 0x02019158: goto L0x02019158;
                    }
                    if (f1_0x020190f0 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x020190F0, f0_0x020190f0);
                    uint f2_0x020190f0 = ctx.R14;
                    Recomp.IndirectJump(ctx, f0_0x020190f0);
                    Recomp.TailJump(ctx, f2_0x020190f0, returnMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190E0, 2, false);
            // 0x020190f4: tst r1, #128
            uint f0_0x020190f4 = ctx.R1 & 0x80;
            // Guard bit clear: the packed value is already the nearest, so it is returned.
            ctx.N = (int)f0_0x020190f4 < 0;
            ctx.Z = f0_0x020190f4 == 0;
            // 0x020190f8: bxeq r14
            if (ctx.Z)
            {
                uint f0_0x020190f8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x020190f8, (f0_0x020190f8 & 1) != 0);
                if ((f0_0x020190f8 & ~1u) != returnMode)
                {
                    uint f1_0x020190f8 = f0_0x020190f8 & ~1u;
                    switch (f1_0x020190f8)
                    {
                        case 0x02018F84: goto L0x02018F84;
                        case 0x02018F9C: goto L0x02018F9C;
                        case 0x02018FBC: goto L0x02018FBC;
                        case 0x02018FE4: goto L0x02018FE4;
                        case 0x02019024: goto L0x02019024;
                        case 0x0201903C: goto L0x0201903C;
                        case 0x02019048: goto L0x02019048;
                        case 0x02019080: goto L0x02019080;
                        case 0x020190A4: goto L0x020190A4;
                        case 0x020190D8: goto L0x020190D8;
                        case 0x0201910C: goto L0x0201910C;
                        case 0x02019114: goto L0x02019114;
                        case 0x0201912C: goto L0x0201912C;
                        case 0x02019144: goto L0x02019144;
                        case 0x0201914C: goto L0x0201914C;
                        case 0x02019158: goto L0x02019158;
                    }
                    if (f1_0x020190f8 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x020190F8, f0_0x020190f8);
                    uint f2_0x020190f8 = ctx.R14;
                    Recomp.IndirectJump(ctx, f0_0x020190f8);
                    Recomp.TailJump(ctx, f2_0x020190f8, returnMode);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
                return;
            }
            // Guard bit set: rounds to nearest with ties to even, exactly as at 0x02018FD4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020190E0, 1, false) + CPUTiming.FetchCycles(0x02019100, 3, false);
            // 0x020190fc: ands r1, r1, #127
            uint f0_0x020190fc = ctx.R1 & 0x7F;
            ctx.N = (int)f0_0x020190fc < 0;
            ctx.Z = f0_0x020190fc == 0;
            ctx.R1 = f0_0x020190fc;
            // 0x02019100: andeqs r1, r0, #1
            if (ctx.Z) { uint f0_0x02019100 = ctx.R0 & 1; ctx.N = (int)f0_0x02019100 < 0; ctx.Z = f0_0x02019100 == 0; ctx.R1 = f0_0x02019100; }
            // 0x02019104: addne r0, r0, #1
            if (!ctx.Z) ctx.R0 = ctx.R0 + 1;
            // 0x02019108: bx r14
            uint f0_0x02019108 = ctx.R14;
            // Returns the rounded sum of the subnormal-path operands.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019108, (f0_0x02019108 & 1) != 0);
            if ((f0_0x02019108 & ~1u) != returnMode)
            {
                uint f1_0x02019108 = f0_0x02019108 & ~1u;
                switch (f1_0x02019108)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019108 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019108, f0_0x02019108);
                uint f2_0x02019108 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019108);
                Recomp.TailJump(ctx, f2_0x02019108, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // Returns R1's raw word as the result; this is reached when R0 is ±0 and R1's exponent is
        // below 255.
        L0x0201910C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019100, 2, false);
            // 0x0201910c: mov r0, r1
            ctx.R0 = ctx.R1;
            // 0x02019110: bx r14
            uint f0_0x02019110 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019110, (f0_0x02019110 & 1) != 0);
            if ((f0_0x02019110 & ~1u) != returnMode)
            {
                uint f1_0x02019110 = f0_0x02019110 & ~1u;
                switch (f1_0x02019110)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019110 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019110, f0_0x02019110);
                uint f2_0x02019110 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019110);
                Recomp.TailJump(ctx, f2_0x02019110, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // R1 is ±0, so only R0 is repacked. If R0's bit 31 is clear, it came from the subnormal
        // path with R3 set to 1, and R3 drops back to 0; otherwise R3 is R0's exponent. The sign
        // comes from R2.
        L0x02019114:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019100, 3, false) + CPUTiming.FetchCycles(0x02019120, 3, false);
            // 0x02019114: cmp r0, #0
            uint f0_0x02019114 = ctx.R0;
            uint f1_0x02019114 = 0;
            uint f2_0x02019114 = f0_0x02019114 - f1_0x02019114;
            ctx.N = (int)f2_0x02019114 < 0;
            ctx.Z = f2_0x02019114 == 0;
            ctx.C = f0_0x02019114 >= f1_0x02019114;
            ctx.V = (int)((f0_0x02019114 ^ f1_0x02019114) & (f0_0x02019114 ^ f2_0x02019114)) < 0;
            // 0x02019118: subges r3, r3, #1
            if (ctx.N == ctx.V)
            {
                uint f0_0x02019118 = ctx.R3;
                uint f1_0x02019118 = 1;
                uint f2_0x02019118 = f0_0x02019118 - f1_0x02019118;
                ctx.N = (int)f2_0x02019118 < 0;
                ctx.Z = f2_0x02019118 == 0;
                ctx.C = f0_0x02019118 >= f1_0x02019118;
                ctx.V = (int)((f0_0x02019118 ^ f1_0x02019118) & (f0_0x02019118 ^ f2_0x02019118)) < 0;
                ctx.R3 = f2_0x02019118;
            }
            // 0x0201911c: add r0, r0, r0
            ctx.R0 = ctx.R0 + ctx.R0;
            // 0x02019120: orr r0, r2, r0, lsr #9
            ctx.R0 = ctx.R2 | (ctx.R0 >> 9);
            // 0x02019124: orr r0, r0, r3, lsl #23
            ctx.R0 = ctx.R0 | (ctx.R3 << 23);
            // 0x02019128: bx r14
            uint f0_0x02019128 = ctx.R14;
            // No rounding step is needed: on the paths into 0x02019114, R0's low byte was cleared
            // by the unpacking shifts.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019128, (f0_0x02019128 & 1) != 0);
            if ((f0_0x02019128 & ~1u) != returnMode)
            {
                uint f1_0x02019128 = f0_0x02019128 & ~1u;
                switch (f1_0x02019128)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019128 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019128, f0_0x02019128);
                uint f2_0x02019128 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019128);
                Recomp.TailJump(ctx, f2_0x02019128, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // Exponent overflow. R3 at least 256 means the sign bit is set, so R2 takes the sign mask.
        // R0 becomes 0xFF000000 shifted right once, 0x7F800000, with all exponent bits set and a
        // zero fraction, so a negative overflow gives 0xFF800000.
        L0x0201912C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019120, 5, false) + CPUTiming.FetchCycles(0x02019140, 1, false);
            // 0x0201912c: cmp r3, #256
            uint f0_0x0201912c = ctx.R3;
            uint f1_0x0201912c = 0x100;
            uint f2_0x0201912c = f0_0x0201912c - f1_0x0201912c;
            ctx.N = (int)f2_0x0201912c < 0;
            ctx.Z = f2_0x0201912c == 0;
            ctx.C = f0_0x0201912c >= f1_0x0201912c;
            ctx.V = (int)((f0_0x0201912c ^ f1_0x0201912c) & (f0_0x0201912c ^ f2_0x0201912c)) < 0;
            // 0x02019130: movge r2, #-2147483648
            if (ctx.N == ctx.V) ctx.R2 = 0x80000000;
            // 0x02019134: movlt r2, #0
            if (ctx.N != ctx.V) ctx.R2 = 0U;
            // 0x02019138: mov r0, #-16777216
            ctx.R0 = 0xFF000000U;
            // 0x0201913c: orr r0, r2, r0, lsr #1
            ctx.R0 = ctx.R2 | (ctx.R0 >> 1);
            // 0x02019140: bx r14
            uint f0_0x02019140 = ctx.R14;
            // Returns the signed infinity.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019140, (f0_0x02019140 & 1) != 0);
            if ((f0_0x02019140 & ~1u) != returnMode)
            {
                uint f1_0x02019140 = f0_0x02019140 & ~1u;
                switch (f1_0x02019140)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019140 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019140, f0_0x02019140);
                uint f2_0x02019140 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019140);
                Recomp.TailJump(ctx, f2_0x02019140, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // NaN result for R0 being ±0 with a NaN R1: an all-ones word apart from the sign.
        L0x02019144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019140, 2, false);
            // 0x02019144: mvn r0, #-2147483648
            ctx.R0 = 0x7FFFFFFF;
            // 0x02019148: bx r14
            uint f0_0x02019148 = ctx.R14;
            // Returns the NaN pattern in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019148, (f0_0x02019148 & 1) != 0);
            if ((f0_0x02019148 & ~1u) != returnMode)
            {
                uint f1_0x02019148 = f0_0x02019148 & ~1u;
                switch (f1_0x02019148)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019148 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019148, f0_0x02019148);
                uint f2_0x02019148 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019148);
                Recomp.TailJump(ctx, f2_0x02019148, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // Signed infinity from R2: 0x7F800000 for positive and 0xFF800000 for negative.
        L0x0201914C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019140, 3, false);
            // 0x0201914c: mov r0, #-16777216
            ctx.R0 = 0xFF000000U;
            // 0x02019150: orr r0, r2, r0, lsr #1
            ctx.R0 = ctx.R2 | (ctx.R0 >> 1);
            // 0x02019154: bx r14
            uint f0_0x02019154 = ctx.R14;
            // Returns the infinity built above.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x02019154, (f0_0x02019154 & 1) != 0);
            if ((f0_0x02019154 & ~1u) != returnMode)
            {
                uint f1_0x02019154 = f0_0x02019154 & ~1u;
                switch (f1_0x02019154)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x02019154 - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x02019154, f0_0x02019154);
                uint f2_0x02019154 = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x02019154);
                Recomp.TailJump(ctx, f2_0x02019154, returnMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
            return;
        // NaN result for a NaN R0, or for an infinite or subnormal R0 met by a NaN R1.
        L0x02019158:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019140, 2, false);
            // 0x02019158: mvn r0, #-2147483648
            ctx.R0 = 0x7FFFFFFF;
            // 0x0201915c: bx r14
            uint f0_0x0201915c = ctx.R14;
            // Returns the NaN pattern, through the same exit dispatch as the other returns.
            Scheduler.Cycles += CPUTiming.JumpCycles(f0_0x0201915c, (f0_0x0201915c & 1) != 0);
            if ((f0_0x0201915c & ~1u) != returnMode)
            {
                uint f1_0x0201915c = f0_0x0201915c & ~1u;
                switch (f1_0x0201915c)
                {
                    case 0x02018F84: goto L0x02018F84;
                    case 0x02018F9C: goto L0x02018F9C;
                    case 0x02018FBC: goto L0x02018FBC;
                    case 0x02018FE4: goto L0x02018FE4;
                    case 0x02019024: goto L0x02019024;
                    case 0x0201903C: goto L0x0201903C;
                    case 0x02019048: goto L0x02019048;
                    case 0x02019080: goto L0x02019080;
                    case 0x020190A4: goto L0x020190A4;
                    case 0x020190D8: goto L0x020190D8;
                    case 0x0201910C: goto L0x0201910C;
                    case 0x02019114: goto L0x02019114;
                    case 0x0201912C: goto L0x0201912C;
                    case 0x02019144: goto L0x02019144;
                    case 0x0201914C: goto L0x0201914C;
                    case 0x02019158: goto L0x02019158;
                }
                if (f1_0x0201915c - 0x02018F46u < 0x21Au) throw Recomp.JumpError("FUN_02018F44", 0x0201915C, f0_0x0201915c);
                uint f2_0x0201915c = ctx.R14;
                Recomp.IndirectJump(ctx, f0_0x0201915c);
                Recomp.TailJump(ctx, f2_0x0201915c, returnMode);
            }
            // Final exit: sets the Thumb state bit from R14 and leaves the method by reaching its
            // end.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
