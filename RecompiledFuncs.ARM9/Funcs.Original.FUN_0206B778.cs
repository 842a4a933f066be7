/*
 * Updates fields of a structure whose pointer arrives in R0 by stepping a guest ARM9 Thumb routine
 * on the emulated register context, adding each block's cycle cost to Scheduler.Cycles. It stores
 * one of two source values at offset 0x28, and writes a 5-bit value plus 0x20, taken from the word
 * at 0x14, as a halfword. It then takes a value from the object at offset 0x8, clamps it to a
 * stored limit or to ±100, and passes it through FUN_020185C8 and FUN_01FF8F20, rounding off the
 * low 12 bits after each FUN_020185C8 call. The result is divided by 128 and written as a halfword
 * at 0x30, or negated at 0x32, of the structure at 0x24, and bit 1 of the word at 0x94 there is
 * set or cleared. R3–R7 and the return address stay in a six-word stack frame from entry to exit,
 * and each call site can be re-entered through the pending-resume and unwinding hooks.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects the structure pointer in R0 and a return address in R14. R0–R2 end up
            /// holding scratch values, and R3–R7 are restored from the frame before either return.
            /// </summary>
            public static void FUN_0206B778(RecompContext ctx)
            {
                Recomp.NoteEntry(33994616U);
                // Keeps the link register with bit 0 cleared, so the epilogue can tell a plain
                // return to this caller from a return address that was changed in the stack frame.
                uint callerReturn = ctx.R14 & 4294967294U;
                // When a resume is pending, each TakePendingResume probe checks one address inside
                // this routine, and the first match jumps straight to the label at that address.
                // The prologue is then skipped, so the registers and frame must already hold the
                // values they had at that point.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33994632U)) {
                        goto LAB_0206b788;
                    }
                    if (Recomp.TakePendingResume(33994638U)) {
                        goto LAB_0206b78e;
                    }
                    if (Recomp.TakePendingResume(33994654U)) {
                        goto LAB_0206b79e;
                    }
                    if (Recomp.TakePendingResume(33994656U)) {
                        goto LAB_0206b7a0;
                    }
                    if (Recomp.TakePendingResume(33994692U)) {
                        goto LAB_0206b7c4;
                    }
                    if (Recomp.TakePendingResume(33994694U)) {
                        goto LAB_0206b7c6;
                    }
                    if (Recomp.TakePendingResume(33994708U)) {
                        goto LAB_0206b7d4;
                    }
                    if (Recomp.TakePendingResume(33994716U)) {
                        goto LAB_0206b7dc;
                    }
                    if (Recomp.TakePendingResume(33994732U)) {
                        goto LAB_0206b7ec;
                    }
                    if (Recomp.TakePendingResume(33994752U)) {
                        goto LAB_0206b800;
                    }
                    if (Recomp.TakePendingResume(33994760U)) {
                        goto LAB_0206b808;
                    }
                    if (Recomp.TakePendingResume(33994772U)) {
                        goto LAB_0206b814;
                    }
                    if (Recomp.TakePendingResume(33994788U)) {
                        goto LAB_0206b824;
                    }
                    if (Recomp.TakePendingResume(33994796U)) {
                        goto LAB_0206b82c;
                    }
                    if (Recomp.TakePendingResume(33994806U)) {
                        goto LAB_0206b836;
                    }
                    if (Recomp.TakePendingResume(33994816U)) {
                        goto LAB_0206b840;
                    }
                    if (Recomp.TakePendingResume(33994828U)) {
                        goto LAB_0206b84c;
                    }
                    if (Recomp.TakePendingResume(33994844U)) {
                        goto LAB_0206b85c;
                    }
                    if (Recomp.TakePendingResume(33994866U)) {
                        goto LAB_0206b872;
                    }
                    if (Recomp.TakePendingResume(33994868U)) {
                        goto LAB_0206b874;
                    }
                    if (Recomp.TakePendingResume(33994876U)) {
                        goto LAB_0206b87c;
                    }
                    if (Recomp.TakePendingResume(33994890U)) {
                        goto LAB_0206b88a;
                    }
                    if (Recomp.TakePendingResume(33994892U)) {
                        goto LAB_0206b88c;
                    }
                    if (Recomp.TakePendingResume(33994906U)) {
                        goto LAB_0206b89a;
                    }
                    if (Recomp.TakePendingResume(33994932U)) {
                        goto LAB_0206b8b4;
                    }
                }
                // Adds the entry block's fetch cost. If the running total has reached
                // Scheduler.NextEvent, pending events are handled before the frame is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(33994592U, 0x4, true) + CPUTiming.FetchCycles(33994624U, 0x1, true);
                Recomp.NoteBlock(ctx, 33994616U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33994616U);
                }
                // Pushes R3–R7 and R14 as six words (0x18 bytes) below the old stack pointer,
                // lowest register at the lowest address. Both epilogues read them back in the same
                // order from R13.
                uint entrySp = ctx.R13;
                uint frame = entrySp - 0x18;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 0x4U, ctx.R4);
                Memory.Write32(frame + 0x8U, ctx.R5);
                Memory.Write32(frame + 0xcU, ctx.R6);
                Memory.Write32(frame + 0x10U, ctx.R7);
                Memory.Write32(frame + 0x14U, ctx.R14);
                // The cycle adjustment for the six-word store is subtracted from the running
                // total. Each epilogue does the same for its six-word load.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 0x6, true);
                ctx.R13 = entrySp - 0x18;
                // R5 keeps the structure pointer for the whole routine. Every field below is
                // addressed from it, and it is only overwritten when the epilogue restores the
                // caller's R5.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x2cU);
                // A zero word at offset 0x2c selects the halfword at 0x10 of the block that offset
                // 0x78 of the structure at 0x24 points to. Any other value selects the word at
                // 0x20 of the object at 0x8. Either result lands in R0 and is stored at 0x28
                // below.
                uint modeValue = ctx.R0;
                ctx.Z = modeValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994632U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994624U, 0x3, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 0x8U);
                    ctx.R0 = Loads.Word(ctx.R0 + 0x20U);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994638U, true);
                    goto LAB_0206b78e;
                }
            LAB_0206b788:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994624U, 0x3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 0x24U);
                ctx.R0 = Loads.Word(ctx.R0 + 0x78U);
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x10U);
            LAB_0206b78e:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994624U, 0x4, true);
                // The selected value is saved at offset 0x28 and read back after the halfword
                // store at 0x56, where it is shifted left 12 into R6.
                Memory.Write32(ctx.R5 + 0x28U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x14U);
                // Compares the word at 0x14 with zero. N equal to V means it is zero or positive,
                // which takes the plain arithmetic shift. A negative value is negated, shifted and
                // negated back, so the division by 4096 rounds toward zero. Example: -0x1800 gives
                // 0x1800 >> 12 = 1, then -1, where a plain shift would give -2.
                uint speedValue = ctx.R0;
                uint speedZero = 0U;
                uint speedDiff = speedValue - speedZero;
                ctx.N = (speedDiff & 0x80000000) != 0;
                ctx.V = ((speedValue ^ speedZero) & (speedValue ^ speedDiff) & 0x80000000) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994654U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994624U, 0x4, true);
                    ctx.R0 = 0U - ctx.R0;
                    ctx.R0 = (uint)(((int)ctx.R0) >> 0xc);
                    ctx.R1 = 0U - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994656U, true);
                    goto LAB_0206b7a0;
                }
            LAB_0206b79e:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994624U, 0x1, true);
                ctx.R1 = (uint)(((int)ctx.R0) >> 0xc);
            LAB_0206b7a0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994656U, 0xc, true);
                // Keeps the low five bits of the quotient and adds 0x20, so the halfword written
                // at offset 0x56 of the structure at 0x24 always lies in 0x20..0x3F. Example: 5
                // gives 0x25, and -1 gives 31 + 32 = 63.
                ctx.R0 = 0x1fU;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x24U);
                ctx.R1 = ctx.R1 + 0x20U;
                ctx.R0 = ctx.R0 + 0x56U;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Loads.Word(ctx.R5 + 0x28U);
                // R6 holds the value saved at 0x28 shifted left 12. It is read again after the
                // calls below as the operand of the last FUN_020185C8 call.
                ctx.R6 = ctx.R0 << 0xc;
                ctx.R0 = Loads.Word(ctx.R5 + 0x8U);
                ctx.R1 = Loads.Word(ctx.R0 + 0x28U);
                // If offset 0x28 of the object at 0x8 is nonzero, the working value in R1 is the
                // word at 0xc minus the halfword at 0x12 of the 0x78 block. If it is zero, the
                // working value is the word at 0xc unchanged. R0 keeps the object pointer for the
                // limit read that follows.
                uint offsetFlag = ctx.R1;
                ctx.Z = offsetFlag == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994692U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994656U, 0x4, true) + CPUTiming.FetchCycles(33994688U, 0x2, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x24U);
                    ctx.R2 = Loads.Word(ctx.R0 + 0xcU);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x78U);
                    ctx.R1 = Loads.Halfword(ctx.R1 + 0x12U);
                    ctx.R1 = ctx.R2 - ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994694U, true);
                    goto LAB_0206b7c6;
                }
            LAB_0206b7c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x1, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0xcU);
            LAB_0206b7c6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x3, true);
                ctx.R4 = Loads.Word(ctx.R0 + 0x24U);
                // The word at 0x24 of the same object is read into R4. Zero sends control to
                // LAB_0206b824, which clamps to ±100 instead and skips both calls that involve
                // this limit.
                uint limit = ctx.R4;
                ctx.Z = limit == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994788U, true);
                    goto LAB_0206b824;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x2, true);
                // Signed clamp to -R4..R4: a value above R4 becomes R4, and one below -R4 becomes
                // -R4. Example: with R4 = 50, 80 becomes 50, -80 becomes -50, and 30 is kept.
                uint clampValue = ctx.R1;
                uint clampLimit = ctx.R4;
                uint clampDiff = clampValue - clampLimit;
                ctx.N = (clampDiff & 0x80000000) != 0;
                ctx.Z = clampDiff == 0;
                ctx.V = ((clampValue ^ clampLimit) & (clampValue ^ clampDiff) & 0x80000000) != 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994708U, true);
                    goto LAB_0206b7d4;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x2, true);
                    // Adding zero acts as a register move that still updates V as the guest
                    // instruction does. The same pattern recurs for each such copy below.
                    uint upperSource = ctx.R4;
                    uint upperZero = 0U;
                    uint upperResult = upperSource + upperZero;
                    ctx.V = ((upperSource ^ upperResult) & (upperZero ^ upperResult) & 0x80000000) != 0;
                    ctx.R1 = upperResult;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994716U, true);
                    goto LAB_0206b7dc;
                }
            LAB_0206b7d4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x3, true);
                // -R4 is the lower bound. N equal to V after the subtraction means R1 is at or
                // above it and is kept.
                ctx.R0 = 0U - ctx.R4;
                uint lowerValue = ctx.R1;
                uint lowerLimit = ctx.R0;
                uint lowerDiff = lowerValue - lowerLimit;
                ctx.N = (lowerDiff & 0x80000000) != 0;
                ctx.V = ((lowerValue ^ lowerLimit) & (lowerValue ^ lowerDiff) & 0x80000000) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994716U, true);
                    goto LAB_0206b7dc;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x1, true);
                    uint lowerSource = ctx.R0;
                    uint lowerZero = 0U;
                    uint lowerResult = lowerSource + lowerZero;
                    ctx.V = ((lowerSource ^ lowerResult) & (lowerZero ^ lowerResult) & 0x80000000) != 0;
                    ctx.R1 = lowerResult;
                }
            LAB_0206b7dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994688U, 0x2, true) + CPUTiming.FetchCycles(33994720U, 0x6, true);
                // Sets up the first call. R0:R1 is the clamped value shifted left 12 and
                // sign-extended to 64 bits. R2:R3 is 0x19 << 14 = 0x64000, which is 100 << 12,
                // with a zero high word. R7 is cleared to serve as the zero high word of the
                // rounding constant after the call.
                ctx.R0 = ctx.R1 << 0xc;
                ctx.R2 = 0x19U;
                ctx.R1 = (uint)(((int)ctx.R0) >> 0x1f);
                uint shiftedScale = ctx.R2 << 0xe;
                // C takes bit 18 of the source, the last bit pushed out by a left shift of 14, as
                // the guest's flag result. The other shift-flag lines follow the same rule: bit 20
                // for a shift of 12, and bit 30 for an arithmetic shift of 31.
                ctx.C = (ctx.R2 & 0x40000) != 0;
                ctx.R2 = shiftedScale;
                ctx.R3 = 0U;
                uint zeroHigh = 0U;
                ctx.N = (zeroHigh & 0x80000000) != 0;
                ctx.Z = zeroHigh == 0;
                ctx.R7 = zeroHigh;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654216U, false);
                // The return address is the call site plus one, with bit 0 marking a Thumb return.
                // The active-call push and pop bracket the callee. If an unwind is in progress and
                // TryResumeAt refuses this site, the method returns at once without running its
                // epilogue.
                ctx.R14 = 33994733U;
                Recomp.PushActiveCall(33994732U);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994732U)) {
                    return;
                }
            LAB_0206b7ec:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994720U, 0xa, true);
                // Rounds the 64-bit result in R0:R1. 2 << 10 = 0x800, half of 4096, is added to
                // the low word with the carry passed into the high word. The pair is then shifted
                // right 12, keeping the low 32 bits as (low >> 12) | (high << 20). Example: low
                // 0x1800 with high 0 becomes 0x2000 >> 12 = 2.
                ctx.R2 = 2U;
                ctx.R2 = ctx.R2 << 10;
                uint productLow = ctx.R0;
                uint roundingLow = ctx.R2;
                uint roundedLow = productLow + roundingLow;
                ctx.C = roundedLow < productLow;
                ctx.R0 = roundedLow;
                uint productHigh = ctx.R1;
                uint roundingHigh = ctx.R7;
                uint carryIn = (uint)(ctx.C ? 1 : 0);
                uint roundedHigh = productHigh + roundingHigh + carryIn;
                ctx.V = ((productHigh ^ roundedHigh) & (roundingHigh ^ roundedHigh) & 0x80000000) != 0;
                ctx.R1 = roundedHigh;
                ctx.R1 = ctx.R1 << 20;
                ctx.R0 = ctx.R0 >> 0xc;
                ctx.R0 = ctx.R0 | ctx.R1;
                uint limitRaw = ctx.R4;
                // R1 becomes the limit shifted left 12, with N, Z and C set as the guest shift
                // leaves them. The rounded value in R0 is the other argument to FUN_01FF8F20.
                ctx.R1 = limitRaw << 0xc;
                uint limitShifted = ctx.R1;
                ctx.N = (limitShifted & 0x80000000) != 0;
                ctx.Z = limitShifted == 0;
                ctx.C = (ctx.R4 & 0x100000) != 0;
                // These FUN_01FF8F20 calls charge two fixed cycles, while the FUN_020185C8 calls
                // charge JumpCycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 33994753U;
                Recomp.PushActiveCall(33994752U);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994752U)) {
                    return;
                }
            LAB_0206b800:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994752U, 0x4, true);
                // The second FUN_01FF8F20 call takes the previous result in R0 and 0x64000 in R1.
                ctx.R1 = 0x19U;
                uint divisorFirst = ctx.R1 << 0xe;
                ctx.N = (divisorFirst & 0x80000000) != 0;
                ctx.Z = divisorFirst == 0;
                ctx.C = (ctx.R1 & 0x40000) != 0;
                ctx.R1 = divisorFirst;
                Scheduler.Cycles += 2;
                ctx.R14 = 33994761U;
                Recomp.PushActiveCall(33994760U);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994760U)) {
                    return;
                }
            LAB_0206b808:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994752U, 0x6, true);
                // Sets up the last scaling call. The result just returned moves to R2, with its
                // sign copied into R3 as the high word. R6 is sign-extended into R0:R1.
                ctx.R2 = ctx.R0;
                ctx.R1 = (uint)(((int)ctx.R6) >> 0x1f);
                uint offsetSource = ctx.R6;
                uint offsetZero = 0U;
                uint offsetResult = offsetSource + offsetZero;
                ctx.V = ((offsetSource ^ offsetResult) & (offsetZero ^ offsetResult) & 0x80000000) != 0;
                ctx.R0 = offsetResult;
                uint quotientSign = (uint)(((int)ctx.R2) >> 0x1f);
                ctx.N = (quotientSign & 0x80000000) != 0;
                ctx.Z = quotientSign == 0;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R3 = quotientSign;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654216U, false);
                ctx.R14 = 33994773U;
                Recomp.PushActiveCall(33994772U);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994772U)) {
                    return;
                }
            LAB_0206b814:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994752U, 0x6, true) + CPUTiming.FetchCycles(33994784U, 0x2, true);
                // Same rounding as after the first call: 0x800 is added with the carry passed into
                // the high word plus R7, which is still zero, and bits 12..43 of the pair are
                // kept. Control then skips the ±100 path.
                ctx.R2 = 2U;
                ctx.R2 = ctx.R2 << 10;
                uint scaledLow = ctx.R0;
                uint scaledRound = ctx.R2;
                uint scaledSum = scaledLow + scaledRound;
                ctx.C = scaledSum < scaledLow;
                ctx.R0 = scaledSum;
                ctx.R1 = ctx.R1 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                ctx.R1 = ctx.R1 << 20;
                ctx.R0 = ctx.R0 >> 0xc;
                ctx.R0 = ctx.R0 | ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(33994844U, true);
                goto LAB_0206b85c;
            LAB_0206b824:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994784U, 0x2, true);
                // Reached only when the limit word is zero, and clamps the working value to
                // -100..100. 0x64 is the upper bound, and ~0x63 is the 32-bit pattern of -100,
                // used as the lower bound. Example: 250 becomes 100 and -250 becomes -100.
                uint fallbackValue = ctx.R1;
                uint fallbackMax = 0x64U;
                uint fallbackDiff = fallbackValue - fallbackMax;
                ctx.N = (fallbackDiff & 0x80000000) != 0;
                ctx.Z = fallbackDiff == 0;
                ctx.V = ((fallbackValue ^ fallbackMax) & (fallbackValue ^ fallbackDiff) & 0x80000000) != 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994796U, true);
                    goto LAB_0206b82c;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994784U, 0x2, true);
                    ctx.R1 = 0x64U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994806U, true);
                    goto LAB_0206b836;
                }
            LAB_0206b82c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994784U, 0x4, true);
                ctx.R0 = 0x63U;
                ctx.R0 = ~ctx.R0;
                uint fallbackLower = ctx.R1;
                uint fallbackMin = ctx.R0;
                uint fallbackLowDiff = fallbackLower - fallbackMin;
                ctx.N = (fallbackLowDiff & 0x80000000) != 0;
                ctx.V = ((fallbackLower ^ fallbackMin) & (fallbackLower ^ fallbackLowDiff) & 0x80000000) != 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994806U, true);
                    goto LAB_0206b836;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994784U, 0x1, true);
                    uint minSource = ctx.R0;
                    uint minZero = 0U;
                    uint minResult = minSource + minZero;
                    ctx.V = ((minSource ^ minResult) & (minZero ^ minResult) & 0x80000000) != 0;
                    ctx.R1 = minResult;
                }
            LAB_0206b836:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994784U, 0x5, true);
                // Without a limit, the clamped value shifted left 12 goes straight to FUN_01FF8F20
                // with 0x64000 in R1. The first FUN_020185C8 call and the call taking the limit
                // are not made on this path.
                ctx.R0 = ctx.R1 << 0xc;
                ctx.R1 = 0x19U;
                uint divisorSecond = ctx.R1 << 0xe;
                ctx.N = (divisorSecond & 0x80000000) != 0;
                ctx.Z = divisorSecond == 0;
                ctx.C = (ctx.R1 & 0x40000) != 0;
                ctx.R1 = divisorSecond;
                Scheduler.Cycles += 2;
                ctx.R14 = 33994817U;
                Recomp.PushActiveCall(33994816U);
                Funcs.FUN_01FF8F20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994816U)) {
                    return;
                }
            LAB_0206b840:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994816U, 0x6, true);
                // Same argument setup as on the limited path: R6 sign-extended in R0:R1, and the
                // returned value in R2 with its sign in R3.
                ctx.R2 = ctx.R0;
                ctx.R1 = (uint)(((int)ctx.R6) >> 0x1f);
                uint baseSource = ctx.R6;
                uint baseZero = 0U;
                uint baseResult = baseSource + baseZero;
                ctx.V = ((baseSource ^ baseResult) & (baseZero ^ baseResult) & 0x80000000) != 0;
                ctx.R0 = baseResult;
                uint baseSign = (uint)(((int)ctx.R2) >> 0x1f);
                ctx.N = (baseSign & 0x80000000) != 0;
                ctx.Z = baseSign == 0;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R3 = baseSign;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654216U, false);
                ctx.R14 = 33994829U;
                Recomp.PushActiveCall(33994828U);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33994828U)) {
                    return;
                }
            LAB_0206b84c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994816U, 0x8, true);
                // R3 is zeroed here as the high word of the rounding constant, because R7 is only
                // cleared on the limited path. The rounding and 12-bit shift then match the other
                // two sites.
                ctx.R2 = 2U;
                ctx.R3 = 0U;
                ctx.R2 = ctx.R2 << 10;
                uint baseLow = ctx.R0;
                uint baseRound = ctx.R2;
                uint baseSum = baseLow + baseRound;
                ctx.C = baseSum < baseLow;
                ctx.R0 = baseSum;
                ctx.R1 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                ctx.R1 = ctx.R1 << 20;
                ctx.R0 = ctx.R0 >> 0xc;
                ctx.R0 = ctx.R0 | ctx.R1;
            LAB_0206b85c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994816U, 0x2, true) + CPUTiming.FetchCycles(33994848U, 0x2, true);
                // Both paths meet here with the scaled result in R0. The flag at offset 0x28 of
                // the object at 0x8, which chose the working value earlier, now chooses which
                // halfword of the structure at 0x24 receives the output.
                ctx.R1 = Loads.Word(ctx.R5 + 0x8U);
                ctx.R1 = Loads.Word(ctx.R1 + 0x28U);
                uint flipFlag = ctx.R1;
                ctx.Z = flipFlag == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994876U, true);
                    goto LAB_0206b87c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33994848U, 0x2, true);
                // Divides by 128, rounding toward zero. The value is shifted left 5 and then
                // arithmetically right 12. When the shifted value is negative, R0 is negated,
                // scaled the same way and negated back. Example: 0x1000 gives 0x20000 >> 12 = 32,
                // and -0x1000 gives -32.
                uint flippedShift = ctx.R0 << 0x5;
                ctx.N = (flippedShift & 0x80000000) != 0;
                ctx.R1 = flippedShift;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994866U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994848U, 0x5, true);
                    ctx.R0 = 0U - ctx.R0;
                    ctx.R0 = ctx.R0 << 0x5;
                    ctx.R0 = (uint)(((int)ctx.R0) >> 0xc);
                    ctx.R0 = 0U - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994868U, true);
                    goto LAB_0206b874;
                }
            LAB_0206b872:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994848U, 0x1, true);
                ctx.R0 = (uint)(((int)ctx.R1) >> 0xc);
            LAB_0206b874:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994848U, 0x4, true);
                // This path stores the negated quotient at offset 0x32 and jumps past the halfword
                // store at 0x30 and the word store at 0x28. Only one of the two halfwords changes
                // per call. Example: 32 is written as 0xFFE0.
                ctx.R1 = 0U - ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 0x24U);
                Memory.Write16(ctx.R0 + 0x32U, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33994906U, true);
                goto LAB_0206b89a;
            LAB_0206b87c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994848U, 0x2, true);
                // Same division by 128 as above, but the quotient goes to R2, and R0 keeps the
                // undivided value for the optional word store below.
                uint plainShift = ctx.R0 << 0x5;
                ctx.N = (plainShift & 0x80000000) != 0;
                ctx.R1 = plainShift;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994890U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994880U, 0x5, true);
                    ctx.R1 = 0U - ctx.R0;
                    ctx.R1 = ctx.R1 << 0x5;
                    ctx.R1 = (uint)(((int)ctx.R1) >> 0xc);
                    ctx.R2 = 0U - ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994892U, true);
                    goto LAB_0206b88c;
                }
            LAB_0206b88a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994880U, 0x1, true);
                ctx.R2 = (uint)(((int)ctx.R1) >> 0xc);
            LAB_0206b88c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994880U, 0x5, true);
                ctx.R1 = Loads.Word(ctx.R5 + 0x24U);
                // Only this path writes the halfword at 0x30. Then, if the word at 0x2c is zero
                // (the same test that chose the source at entry), the undivided result is also
                // written as a word at offset 0x28 of the structure at 0x24.
                Memory.Write16(ctx.R1 + 0x30U, (ushort)ctx.R2);
                ctx.R1 = Loads.Word(ctx.R5 + 0x2cU);
                uint modeCheck = ctx.R1;
                ctx.Z = modeCheck == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994906U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33994880U, 0x2, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 0x24U);
                    Memory.Write32(ctx.R1 + 0x28U, ctx.R0);
                }
            LAB_0206b89a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33994880U, 0x3, true) + CPUTiming.FetchCycles(33994912U, 0x2, true);
                // The word at 0xc of the object at 0x8, the same word that gave the working value,
                // decides bit 1 of the word at 0x94 of the structure at 0x24. Nonzero sets it
                // here, and zero clears it at LAB_0206b8b4. Both branches then pop the frame and
                // return.
                ctx.R0 = Loads.Word(ctx.R5 + 0x8U);
                ctx.R2 = Loads.Word(ctx.R5 + 0x24U);
                ctx.R0 = Loads.Word(ctx.R0 + 0xcU);
                uint enableFlag = ctx.R0;
                ctx.Z = enableFlag == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33994932U, true);
                } else {
                    Scheduler.Cycles += 1U + CPUTiming.FetchCycles(33994912U, 0x8, true);
                    ctx.R0 = ctx.R2;
                    ctx.R0 = ctx.R0 + 0x94U;
                    // Read-modify-write that sets only bit 1 (value 2) and keeps the other bits of
                    // the word.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R0 = 2U;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    // The address add also recomputes N, Z, C and V as the guest's add does, and
                    // leaves R2 at the written address.
                    uint setBase = ctx.R2;
                    uint setOffset = 0x94U;
                    uint setAddress = setBase + setOffset;
                    ctx.N = (setAddress & 0x80000000) != 0;
                    ctx.Z = setAddress == 0;
                    ctx.C = setAddress < setBase;
                    ctx.V = ((setBase ^ setAddress) & (setOffset ^ setAddress) & 0x80000000) != 0;
                    ctx.R2 = setAddress;
                    Memory.Write32(ctx.R2, ctx.R0);
                    // Restores R3–R7, reads the saved return address from the six-word frame, and
                    // raises R13 by 0x18 back to its value at entry.
                    uint setSp = ctx.R13;
                    uint setFrame = setSp;
                    ctx.R3 = Memory.Read32(setFrame);
                    ctx.R4 = Memory.Read32(setFrame + 0x4U);
                    ctx.R5 = Memory.Read32(setFrame + 0x8U);
                    ctx.R6 = Memory.Read32(setFrame + 0xcU);
                    ctx.R7 = Memory.Read32(setFrame + 0x10U);
                    uint setReturn = Memory.Read32(setFrame + 0x14U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(setFrame, 0x6, false);
                    ctx.R13 = setSp + 0x18;
                    Scheduler.Cycles += CPUTiming.JumpCycles(setReturn, (setReturn & 1) != 0);
                    // A saved return address that equals the caller's link value once bit 0 is
                    // cleared is a plain return. Any other value is a jump target. A label inside
                    // this routine is entered by goto. An address inside the routine's span that
                    // is no label throws JumpError. Anything else goes through IndirectJump
                    // followed by TailJump.
                    if ((setReturn & 0xfffffffe) != callerReturn) {
                        uint setTarget = setReturn & 0xfffffffe;
                        if (setTarget <= 33994788U) {
                            switch (setTarget) {
                            case 33994632U:
                                goto LAB_0206b788;
                            case 33994638U:
                                goto LAB_0206b78e;
                            case 33994654U:
                                goto LAB_0206b79e;
                            case 33994656U:
                                goto LAB_0206b7a0;
                            case 33994692U:
                                goto LAB_0206b7c4;
                            case 33994694U:
                                goto LAB_0206b7c6;
                            case 33994708U:
                                goto LAB_0206b7d4;
                            case 33994716U:
                                goto LAB_0206b7dc;
                            case 33994788U:
                                goto LAB_0206b824;
                            }
                        } else if (setTarget <= 33994868U) {
                            switch (setTarget) {
                            case 33994796U:
                                goto LAB_0206b82c;
                            case 33994806U:
                                goto LAB_0206b836;
                            case 33994844U:
                                goto LAB_0206b85c;
                            case 33994866U:
                                goto LAB_0206b872;
                            case 33994868U:
                                goto LAB_0206b874;
                            }
                        } else if (setTarget <= 33994890U) {
                            switch (setTarget) {
                            case 33994876U:
                                goto LAB_0206b87c;
                            case 33994890U:
                                goto LAB_0206b88a;
                            }
                        } else {
                            switch (setTarget) {
                            case 33994892U:
                                goto LAB_0206b88c;
                            case 33994906U:
                                goto LAB_0206b89a;
                            case 33994932U:
                                goto LAB_0206b8b4;
                            }
                        }
                        // The subtraction wraps for addresses below the span start, so a single
                        // unsigned compare checks both ends of the 330-byte span.
                        if ((setReturn & 4294967294U) - 33994618 < 330) {
                            throw Recomp.JumpError("FUN_0206B778", 33994930, setReturn);
                        }
                        uint setLink = ctx.R14;
                        Recomp.IndirectJump(ctx, setReturn);
                        Recomp.TailJump(ctx, setLink, callerReturn);
                    }
                    // The T bit (CPSR bit 5) is set from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((setReturn & 1) << 5), 0xff);
                    return;
                }
            LAB_0206b8b4:
                Scheduler.Cycles += 1U + CPUTiming.FetchCycles(33994912U, 0x6, true) + CPUTiming.FetchCycles(33994944U, 0x2, true);
                // Clear path: the same read-modify-write on offset 0x94, with ~2 keeping every bit
                // except bit 1.
                ctx.R0 = ctx.R2;
                ctx.R0 = ctx.R0 + 0x94U;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 2U;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                uint clearBase = ctx.R2;
                uint clearOffset = 0x94U;
                uint clearAddress = clearBase + clearOffset;
                ctx.N = (clearAddress & 0x80000000) != 0;
                ctx.Z = clearAddress == 0;
                ctx.C = clearAddress < clearBase;
                ctx.V = ((clearBase ^ clearAddress) & (clearOffset ^ clearAddress) & 0x80000000) != 0;
                ctx.R2 = clearAddress;
                Memory.Write32(ctx.R2, ctx.R1);
                // Epilogue matching the set path: restore the frame, drop 0x18 bytes and dispatch
                // on the saved return address.
                uint clearSp = ctx.R13;
                uint clearFrame = clearSp;
                ctx.R3 = Memory.Read32(clearFrame);
                ctx.R4 = Memory.Read32(clearFrame + 0x4U);
                ctx.R5 = Memory.Read32(clearFrame + 0x8U);
                ctx.R6 = Memory.Read32(clearFrame + 0xcU);
                ctx.R7 = Memory.Read32(clearFrame + 0x10U);
                uint clearReturn = Memory.Read32(clearFrame + 0x14U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(clearFrame, 0x6, false);
                ctx.R13 = clearSp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(clearReturn, (clearReturn & 1) != 0);
                if ((clearReturn & 4294967294U) != callerReturn) {
                    uint clearTarget = clearReturn & 0xfffffffe;
                    // The nested ranges split the same label addresses as the set path's switches;
                    // only the grouping differs.
                    if (clearTarget <= 33994788U) {
                        if (clearTarget <= 33994656U) {
                            if (clearTarget <= 33994638U) {
                                switch (clearTarget) {
                                case 33994632U:
                                    goto LAB_0206b788;
                                case 33994638U:
                                    goto LAB_0206b78e;
                                }
                            } else {
                                switch (clearTarget) {
                                case 33994654U:
                                    goto LAB_0206b79e;
                                case 33994656U:
                                    goto LAB_0206b7a0;
                                }
                            }
                        } else if (clearTarget <= 33994694U) {
                            switch (clearTarget) {
                            case 33994692U:
                                goto LAB_0206b7c4;
                            case 33994694U:
                                goto LAB_0206b7c6;
                            }
                        } else {
                            switch (clearTarget) {
                            case 33994708U:
                                goto LAB_0206b7d4;
                            case 33994716U:
                                goto LAB_0206b7dc;
                            case 33994788U:
                                goto LAB_0206b824;
                            }
                        }
                    } else if (clearTarget <= 33994868U) {
                        if (clearTarget <= 33994806U) {
                            switch (clearTarget) {
                            case 33994796U:
                                goto LAB_0206b82c;
                            case 33994806U:
                                goto LAB_0206b836;
                            }
                        } else {
                            switch (clearTarget) {
                            case 33994844U:
                                goto LAB_0206b85c;
                            case 33994866U:
                                goto LAB_0206b872;
                            case 33994868U:
                                goto LAB_0206b874;
                            }
                        }
                    } else if (clearTarget <= 33994890U) {
                        switch (clearTarget) {
                        case 33994876U:
                            goto LAB_0206b87c;
                        case 33994890U:
                            goto LAB_0206b88a;
                        }
                    } else {
                        switch (clearTarget) {
                        case 33994892U:
                            goto LAB_0206b88c;
                        case 33994906U:
                            goto LAB_0206b89a;
                        case 33994932U:
                            goto LAB_0206b8b4;
                        }
                    }
                    // Same span check as on the set path, passing a different second argument to
                    // JumpError.
                    if ((clearReturn & 4294967294U) - 33994618 < 330) {
                        throw Recomp.JumpError("FUN_0206B778", 33994946, clearReturn);
                    }
                    uint clearLink = ctx.R14;
                    Recomp.IndirectJump(ctx, clearReturn);
                    Recomp.TailJump(ctx, clearLink, callerReturn);
                }
                // Sets the T bit from bit 0 of the return address, as on the set path, then leaves
                // the method by falling off its end.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((clearReturn & 1) << 5), 0xff);
            }
        }
    }
}
