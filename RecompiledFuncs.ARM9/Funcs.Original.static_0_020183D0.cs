/*
 * Performs signed 64-bit division on an emulated ARM register context. R0:R1 is the dividend and
 * R2:R3 the divisor, each as low word then high word, and the result goes back in R0:R1. The
 * routine saves seven registers on the emulated stack and keeps the result's sign in R4. When both
 * operands fit in signed 32 bits, it hands the work to FUN_020185E8. Otherwise it takes absolute
 * values and runs a shift-and-subtract loop, which builds the quotient in R12:R11 and leaves a
 * shifted remainder in R0:R1. It then picks one of the two, fixes its sign, pops the registers and
 * returns through the saved R14. Scheduler.Cycles is charged for each block, and pending events
 * are serviced at the loop heads.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Each label named after an address is a place where this method can be re-entered:
            /// from the resume table at the top, from an internal return dispatch, or from a jump
            /// inside the routine.
            /// </summary>
            public static void static_0_020183D0(RecompContext ctx) {
                Recomp.NoteEntry(0x020183d0);
                // This is the address a normal return should go to. Each epilogue compares the
                // popped R14 against it, and only a mismatch takes the slower dispatch path.
                uint _recomp_return_target = (ctx.R14 & ~1u);
                uint _recomp_jump_target;
                // When Recomp holds a pending resume for one of these addresses, the method jumps
                // straight to that label. It skips the entry cycle charge and the prologue,
                // because the stack frame and registers are already in place from before the
                // unwind.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020183f0u)) goto L_020183f0;
                    if (Recomp.TakePendingResume(0x02018410u)) goto L_02018410;
                    if (Recomp.TakePendingResume(0x02018424u)) goto L_02018424;
                    if (Recomp.TakePendingResume(0x02018434u)) goto L_02018434;
                    if (Recomp.TakePendingResume(0x02018444u)) goto L_02018444;
                    if (Recomp.TakePendingResume(0x0201845cu)) goto L_0201845c;
                    if (Recomp.TakePendingResume(0x02018470u)) goto L_02018470;
                    if (Recomp.TakePendingResume(0x02018478u)) goto L_02018478;
                    if (Recomp.TakePendingResume(0x02018490u)) goto L_02018490;
                    if (Recomp.TakePendingResume(0x020184a0u)) goto L_020184a0;
                    if (Recomp.TakePendingResume(0x020184b8u)) goto L_020184b8;
                    if (Recomp.TakePendingResume(0x020184d4u)) goto L_020184d4;
                    if (Recomp.TakePendingResume(0x02018508u)) goto L_02018508;
                    if (Recomp.TakePendingResume(0x02018510u)) goto L_02018510;
                    if (Recomp.TakePendingResume(0x02018548u)) goto L_02018548;
                    if (Recomp.TakePendingResume(0x02018558u)) goto L_02018558;
                    if (Recomp.TakePendingResume(0x02018568u)) goto L_02018568;
                    if (Recomp.TakePendingResume(0x0201856cu)) goto L_0201856c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020183c0, 4, false) + CPUTiming.FetchCycles(0x020183e0, 2, false);
                Recomp.NoteBlock(ctx, 0x020183d0);
                // Events are checked only at block entries like this one and at the loop heads
                // below. A long division loop therefore still reaches HandleEvents once the cycle
                // budget runs out.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020183d0);
                }
                // The prologue stores R4–R7, R11, R12 and R14 at ascending addresses in a 28-byte
                // frame below R13, and then moves R13 down. Every epilogue reads the same seven
                // offsets back in the same order, so the layout must stay in step with all five
                // pops.
                var r13 = ctx.R13;
                var pushBase = r13 - 28;
                Memory.Write32(pushBase, ctx.R4);
                Memory.Write32(pushBase + 4, ctx.R5);
                Memory.Write32(pushBase + 8, ctx.R6);
                Memory.Write32(pushBase + 12, ctx.R7);
                Memory.Write32(pushBase + 16, ctx.R11);
                Memory.Write32(pushBase + 20, ctx.R12);
                Memory.Write32(pushBase + 24, ctx.R14);
                // The charge for the multi-word store is reduced by SequentialSaving, because the
                // later words of one transfer are cheaper.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 7, true);
                ctx.R13 = r13 - 28;
                // R4 records the sign of the result as the XOR of the two high words. The shift
                // right and then left keeps bit 31 and clears bit 0. For example, dividend high
                // 0xFFFFFFFF and divisor high 0 give 0xFFFFFFFF, then 0xFFFFFFFE: bit 31 is set
                // (negate the result) and bit 0 is clear.
                ctx.R4 = ctx.R1 ^ ctx.R3;
                ctx.R4 = (uint)((int)ctx.R4 >> 1);
                ctx.R4 = ctx.R4 << 1;
                // The division proper only starts when the divisor is nonzero. A divisor of 0:0
                // leads to the immediate return below with R0:R1 unchanged, so the caller gets the
                // dividend back.
                var divisorOr = ctx.R3 | ctx.R2;
                ctx.N = (int)divisorOr < 0;
                ctx.Z = divisorOr == 0;
                ctx.R5 = divisorOr;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020183f0u, false);
                } else {
                    // Early exit for a zero divisor: restore the saved registers, release the
                    // frame and return with R0:R1 as given.
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020183e0, 2, false);
                    r13 = ctx.R13;
                    var popBase0 = r13;
                    ctx.R4 = Memory.Read32(popBase0);
                    ctx.R5 = Memory.Read32(popBase0 + 4);
                    ctx.R6 = Memory.Read32(popBase0 + 8);
                    ctx.R7 = Memory.Read32(popBase0 + 12);
                    ctx.R11 = Memory.Read32(popBase0 + 16);
                    ctx.R12 = Memory.Read32(popBase0 + 20);
                    ctx.R14 = Memory.Read32(popBase0 + 24);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase0, 7, false);
                    ctx.R13 = r13 + 28;
                    var returnAddr0 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr0, (returnAddr0 & 1) != 0);
                    // When the popped R14 isn't the entry return target, the return is dispatched
                    // by address. It goes to a matching label in this method. An address inside
                    // the routine's own span that matches no label throws JumpError. Anything else
                    // goes through IndirectJump and then TailJump.
                    if ((returnAddr0 & ~1u) != _recomp_return_target) { _recomp_jump_target = returnAddr0 & ~1u; if (_recomp_jump_target <= 0x02018490u) { switch (_recomp_jump_target) { case 0x020183f0u: goto L_020183f0; case 0x02018424u: goto L_02018424; case 0x02018434u: goto L_02018434; case 0x02018444u: goto L_02018444; case 0x0201845cu: goto L_0201845c; case 0x02018470u: goto L_02018470; case 0x02018478u: goto L_02018478; case 0x02018490u: goto L_02018490; } } else if (_recomp_jump_target <= 0x02018508u) { switch (_recomp_jump_target) { case 0x020184a0u: goto L_020184a0; case 0x020184b8u: goto L_020184b8; case 0x020184d4u: goto L_020184d4; case 0x02018508u: goto L_02018508; } } else if (_recomp_jump_target <= 0x02018548u) { switch (_recomp_jump_target) { case 0x02018510u: goto L_02018510; case 0x02018548u: goto L_02018548; } } else { switch (_recomp_jump_target) { case 0x02018558u: goto L_02018558; case 0x02018568u: goto L_02018568; case 0x0201856cu: goto L_0201856c; } } if (_recomp_jump_target - 0x020183d2u < 0x1ae) { throw Recomp.JumpError("static_0_020183D0", 0x020183ecu, returnAddr0); } uint _recomp_after_call_target = ctx.R14; Recomp.IndirectJump(ctx, returnAddr0); Recomp.TailJump(ctx, _recomp_after_call_target, _recomp_return_target); }
                    // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address.
                    // The state after return therefore matches the kind of code being returned to.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                L_020183f0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020183e0, 4, false) + CPUTiming.FetchCycles(0x02018400, 2, false);
                // Each sum is zero only when that 64-bit value fits in signed 32 bits. That
                // happens when the high word is 0 and bit 31 of the low word is clear, or when the
                // high word is 0xFFFFFFFF and bit 31 is set. For example, -10 is
                // 0xFFFFFFF6:0xFFFFFFFF, and 1 + 0xFFFFFFFF wraps to 0.
                ctx.R5 = ctx.R0 >> 31;
                ctx.R5 = ctx.R5 + ctx.R1;
                ctx.R6 = ctx.R2 >> 31;
                ctx.R6 = ctx.R6 + ctx.R3;
                // If the dividend and the divisor both fit in 32 bits, the OR is zero and the
                // 64-bit loop is skipped.
                var signOr = ctx.R5 | ctx.R6;
                ctx.N = (int)signOr < 0;
                ctx.Z = signOr == 0;
                ctx.R6 = signOr;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018424u, false);
                    goto L_02018424;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018400, 2, false);
                // In the 32-bit case, the two low words go to FUN_020185E8 in R0 and R1. The
                // divisor's low word replaces the dividend's high word.
                ctx.R1 = ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x02018410u;
                // R14 is set to 0x02018410 before the call. That same address is one of the
                // entries in the pending-resume table at the top, so an unwind during the call can
                // later come back to L_02018410.
                Recomp.PushActiveCall(0x02018410u);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // If Recomp reports an unwind and won't resume here, the method returns at once.
                // The frame stays on the emulated stack for the later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02018410u)) { return; }
                L_02018410: ;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018400, 4, false) + CPUTiming.FetchCycles(0x02018420, 1, false);
                // Bit 0 of R4 chooses which of the callee's two result words is kept. When it is
                // set, R1 is copied into R0. On entry from the top the bit is clear, so R0 is kept
                // as it came back.
                var lowBit = ctx.R4 & 1;
                ctx.N = (int)lowBit < 0;
                ctx.Z = lowBit == 0;
                ctx.R4 = lowBit;
                if (!ctx.Z) {
                    ctx.R0 = ctx.R1;
                }
                // The 32-bit result is sign-extended into R1, so the caller still receives a
                // 64-bit value in R0:R1.
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                r13 = ctx.R13;
                var popBase1 = r13;
                ctx.R4 = Memory.Read32(popBase1);
                ctx.R5 = Memory.Read32(popBase1 + 4);
                ctx.R6 = Memory.Read32(popBase1 + 8);
                ctx.R7 = Memory.Read32(popBase1 + 12);
                ctx.R11 = Memory.Read32(popBase1 + 16);
                ctx.R12 = Memory.Read32(popBase1 + 20);
                ctx.R14 = Memory.Read32(popBase1 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase1, 7, false);
                ctx.R13 = r13 + 28;
                var returnAddr1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr1, (returnAddr1 & 1) != 0);
                // This epilogue and its dispatch match the one after the zero-divisor test. Only
                // the fault address given to JumpError differs.
                if ((returnAddr1 & ~1u) != _recomp_return_target) { _recomp_jump_target = returnAddr1 & ~1u; if (_recomp_jump_target <= 0x02018490u) { switch (_recomp_jump_target) { case 0x020183f0u: goto L_020183f0; case 0x02018424u: goto L_02018424; case 0x02018434u: goto L_02018434; case 0x02018444u: goto L_02018444; case 0x0201845cu: goto L_0201845c; case 0x02018470u: goto L_02018470; case 0x02018478u: goto L_02018478; case 0x02018490u: goto L_02018490; } } else if (_recomp_jump_target <= 0x02018508u) { switch (_recomp_jump_target) { case 0x020184a0u: goto L_020184a0; case 0x020184b8u: goto L_020184b8; case 0x020184d4u: goto L_020184d4; case 0x02018508u: goto L_02018508; } } else if (_recomp_jump_target <= 0x02018548u) { switch (_recomp_jump_target) { case 0x02018510u: goto L_02018510; case 0x02018548u: goto L_02018548; } } else { switch (_recomp_jump_target) { case 0x02018558u: goto L_02018558; case 0x02018568u: goto L_02018568; case 0x0201856cu: goto L_0201856c; } } if (_recomp_jump_target - 0x020183d2u < 0x1ae) { throw Recomp.JumpError("static_0_020183D0", 0x02018420u, returnAddr1); } uint _recomp_after_call_target = ctx.R14; Recomp.IndirectJump(ctx, returnAddr1); Recomp.TailJump(ctx, _recomp_after_call_target, _recomp_return_target); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
                L_02018424: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
                // This compares the high word with 0, which leaves V clear. N equal to V therefore
                // means the dividend is non-negative, and the negation is skipped.
                var dividendHigh = ctx.R1;
                var zero0 = 0u;
                var dividendCmp = dividendHigh - zero0;
                ctx.N = (int)dividendCmp < 0;
                ctx.V = (int)((dividendHigh ^ zero0) & (dividendHigh ^ dividendCmp)) < 0;
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02018434u, false); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
                    var negSrc0 = ctx.R0;
                    var negZero0 = 0u;
                    // This is a 64-bit two's-complement negate. C stays set only when the low word
                    // was 0, and the high word then takes 0 − R1 minus the inverted carry. For
                    // example, −5 is 0xFFFFFFFB:0xFFFFFFFF, which gives R0 = 5, C clear and R1 = 0
                    // − 0xFFFFFFFF − 1 = 0.
                    var negResult0 = negZero0 - negSrc0;
                    ctx.C = negZero0 >= negSrc0;
                    ctx.R0 = negResult0;
                    ctx.R1 = 0 - ctx.R1 - (uint)(ctx.C ? 0 : 1);
                }
                L_02018434: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 2, false);
                // The divisor gets the same sign test and negation. From here on both operands are
                // magnitudes, and the result's sign lives only in bit 31 of R4.
                var divisorHigh = ctx.R3;
                var zero1 = 0u;
                var divisorCmp = divisorHigh - zero1;
                ctx.N = (int)divisorCmp < 0;
                ctx.V = (int)((divisorHigh ^ zero1) & (divisorHigh ^ divisorCmp)) < 0;
                if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02018444u, false); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018420, 1, false) + CPUTiming.FetchCycles(0x02018440, 1, false);
                    var negSrc1 = ctx.R2;
                    var negZero1 = 0u;
                    var negResult1 = negZero1 - negSrc1;
                    ctx.C = negZero1 >= negSrc1;
                    ctx.R2 = negResult1;
                    ctx.R3 = 0 - ctx.R3 - (uint)(ctx.C ? 0 : 1);
                }
                L_02018444: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 2, false);
                // A zero dividend jumps to the tail that returns 0:0. The shifting loops below
                // would otherwise have no top bit to find.
                var dividendOr = ctx.R1 | ctx.R0;
                ctx.Z = dividendOr == 0;
                ctx.R5 = dividendOr;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018568u, false);
                    goto L_02018568;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 4, false);
                // R5 counts how far the divisor is shifted left, and R6 counts the quotient bits
                // still to produce. A divisor whose high bit is already set can only be the most
                // negative 64-bit value after negation, and it needs no shifting.
                ctx.R5 = 0;
                ctx.R6 = 1;
                var divisorTop = ctx.R3;
                ctx.N = (int)divisorTop < 0;
                if (ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018470u, false);
                    goto L_02018470;
                }
                L_0201845c: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018440, 1, false) + CPUTiming.FetchCycles(0x02018460, 3, false);
                Recomp.NoteBlock(ctx, 0x0201845c);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0201845c);
                }
                // The divisor is shifted left one bit at a time, with the carry passed from the
                // low word into the high word, until bit 63 is set. For example, a divisor of 3
                // needs 62 shifts, so R5 = 62.
                ctx.R5 = ctx.R5 + 1;
                var divisorLowA = ctx.R2;
                var divisorLowB = ctx.R2;
                var divisorLowSum = divisorLowA + divisorLowB;
                ctx.C = divisorLowSum < divisorLowA;
                ctx.R2 = divisorLowSum;
                var divisorHighSum = ctx.R3 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                ctx.N = (int)divisorHighSum < 0;
                ctx.R3 = divisorHighSum;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201845cu, false);
                    goto L_0201845c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 1, false);
                // After the divisor loop, R6 = 1 + R5, one more than the shift count. With R5 = 62
                // that gives 63 candidate quotient bits.
                ctx.R6 = ctx.R6 + ctx.R5;
                L_02018470: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
                // A dividend whose bit 63 is already set is fully aligned, so the jump skips the
                // dividend loop.
                var remainderHigh = ctx.R1;
                var zero2 = 0u;
                var remainderCmp = remainderHigh - zero2;
                ctx.N = (int)remainderCmp < 0;
                ctx.V = (int)((remainderHigh ^ zero2) & (remainderHigh ^ remainderCmp)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490u, false);
                    goto L_02018490;
                }
                L_02018478: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018460, 2, false);
                Recomp.NoteBlock(ctx, 0x02018478);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02018478);
                }
                // The dividend is shifted left to line up its top bit, and each shift uses up one
                // of the R6 quotient bits, because those leading bits would be zero. The loop
                // stops when bit 63 is set or when only one bit is left. For example, dividend
                // 2^32 takes 31 shifts, so R6 goes from 63 to 32.
                var countCmp0 = ctx.R6 - 1;
                ctx.Z = countCmp0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018490u, false);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
                    ctx.R6 = ctx.R6 - 1;
                    var dividendLowA = ctx.R0;
                    var dividendLowB = ctx.R0;
                    var dividendLowSum = dividendLowA + dividendLowB;
                    ctx.C = dividendLowSum < dividendLowA;
                    ctx.R0 = dividendLowSum;
                    var dividendHighSum = ctx.R1 + ctx.R1 + (uint)(ctx.C ? 1 : 0);
                    ctx.N = (int)dividendHighSum < 0;
                    ctx.R1 = dividendHighSum;
                    if (!ctx.N) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02018478u, false);
                        goto L_02018478;
                    }
                }
                L_02018490: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018480, 4, false);
                // R7 serves as a sign and overflow word above R1, so the partial remainder is 96
                // bits, R0:R1:R7. R12:R11 gathers the quotient, with the low word in R12. All
                // three start at zero before the first subtraction.
                ctx.R7 = 0;
                ctx.R12 = 0;
                ctx.R11 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020184b8u, false);
                goto L_020184b8;
                L_020184a0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020184a0, 3, false);
                Recomp.NoteBlock(ctx, 0x020184a0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020184a0);
                }
                // Reached after a subtraction that didn't go negative, so the current quotient bit
                // is 1.
                ctx.R12 = ctx.R12 | 1;
                // When R6 reaches zero, every quotient bit has been produced. The remainder is
                // then non-negative, so no restoring add is needed.
                var countDec1 = ctx.R6 - 1;
                ctx.Z = countDec1 == 0;
                ctx.R6 = countDec1;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018510u, false);
                    goto L_02018510;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020184a0, 3, false);
                // The partial remainder is shifted left by one bit across all three words. The
                // carry out of R1 goes into R7, so a bit shifted off the top is not lost.
                var shiftLowA0 = ctx.R0;
                var shiftLowB0 = ctx.R0;
                var shiftLowSum0 = shiftLowA0 + shiftLowB0;
                ctx.C = shiftLowSum0 < shiftLowA0;
                ctx.R0 = shiftLowSum0;
                var shiftHighA0 = ctx.R1;
                var shiftHighB0 = ctx.R1;
                var shiftCarry0 = (uint)(ctx.C ? 1 : 0);
                var shiftHighSum0 = shiftHighA0 + shiftHighB0 + shiftCarry0;
                ctx.C = (ulong)shiftHighA0 + (ulong)shiftHighB0 + shiftCarry0 > 4294967295;
                ctx.R1 = shiftHighSum0;
                ctx.R7 = ctx.R7 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                L_020184b8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020184a0, 2, false) + CPUTiming.FetchCycles(0x020184c0, 5, false);
                // The aligned divisor is subtracted from the partial remainder. A borrow out of
                // the high word makes R7 one lower, so R7 goes negative exactly when the 96-bit
                // result is below zero.
                var subLowA = ctx.R0;
                var subLowB = ctx.R2;
                var subLowDiff = subLowA - subLowB;
                ctx.C = subLowA >= subLowB;
                ctx.R0 = subLowDiff;
                var subHighA = ctx.R1;
                var subHighB = ctx.R3;
                var subBorrow = (uint)(ctx.C ? 0 : 1);
                var subHighDiff = subHighA - subHighB - subBorrow;
                ctx.C = subHighA >= (ulong)subHighB + (ulong)subBorrow;
                ctx.R1 = subHighDiff;
                ctx.R7 = ctx.R7 - (uint)(ctx.C ? 0 : 1);
                // The quotient is shifted left, and its new bit 0 starts clear. L_020184a0 sets
                // that bit when the remainder stayed non-negative.
                var quotientLowA0 = ctx.R12;
                var quotientLowB0 = ctx.R12;
                var quotientLowSum0 = quotientLowA0 + quotientLowB0;
                ctx.C = quotientLowSum0 < quotientLowA0;
                ctx.R12 = quotientLowSum0;
                ctx.R11 = ctx.R11 + ctx.R11 + (uint)(ctx.C ? 1 : 0);
                var overflowWord0 = ctx.R7;
                var zero3 = 0u;
                var overflowCmp0 = overflowWord0 - zero3;
                ctx.N = (int)overflowCmp0 < 0;
                ctx.V = (int)((overflowWord0 ^ zero3) & (overflowWord0 ^ overflowCmp0)) < 0;
                // A non-negative R7 (V is always clear when comparing with 0) means the
                // subtraction fit, so the loop goes to set the quotient bit and continues.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020184a0u, false);
                    goto L_020184a0;
                }
                L_020184d4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020184c0, 2, false);
                Recomp.NoteBlock(ctx, 0x020184d4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020184d4);
                }
                // The remainder is negative here. This path produces quotient bits by adding the
                // divisor back rather than restoring and subtracting again.
                var countDec2 = ctx.R6 - 1;
                ctx.Z = countDec2 == 0;
                ctx.R6 = countDec2;
                // If the count runs out while the remainder is negative, L_02018508 adds the
                // divisor once so the final remainder is non-negative.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018508u, false);
                }
                else
                {
                    // The negative remainder r − d is shifted and the divisor added, giving 2(r −
                    // d) + d = 2r − d. That is the same value a restore, a shift and a subtract
                    // would produce, but in one pass.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020184c0, 1, false) + CPUTiming.FetchCycles(0x020184e0, 8, false) + CPUTiming.FetchCycles(0x02018500, 1, false);
                    var shiftLowA1 = ctx.R0;
                    var shiftLowB1 = ctx.R0;
                    var shiftLowSum1 = shiftLowA1 + shiftLowB1;
                    ctx.C = shiftLowSum1 < shiftLowA1;
                    ctx.R0 = shiftLowSum1;
                    var shiftHighA1 = ctx.R1;
                    var shiftHighB1 = ctx.R1;
                    var shiftCarry1 = (uint)(ctx.C ? 1 : 0);
                    var shiftHighSum1 = shiftHighA1 + shiftHighB1 + shiftCarry1;
                    ctx.C = (ulong)shiftHighA1 + (ulong)shiftHighB1 + shiftCarry1 > 4294967295;
                    ctx.R1 = shiftHighSum1;
                    ctx.R7 = ctx.R7 + ctx.R7 + (uint)(ctx.C ? 1 : 0);
                    var addLowA0 = ctx.R0;
                    var addLowB0 = ctx.R2;
                    var addLowSum0 = addLowA0 + addLowB0;
                    ctx.C = addLowSum0 < addLowA0;
                    ctx.R0 = addLowSum0;
                    var addHighA0 = ctx.R1;
                    var addHighB0 = ctx.R3;
                    var addCarry0 = (uint)(ctx.C ? 1 : 0);
                    var addHighSum0 = addHighA0 + addHighB0 + addCarry0;
                    ctx.C = (ulong)addHighA0 + (ulong)addHighB0 + addCarry0 > 4294967295;
                    ctx.R1 = addHighSum0;
                    // Only the carry out of the high word goes into R7. It can bring R7 back from
                    // −1 to 0 once the sum crosses zero.
                    ctx.R7 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
                    var quotientLowA1 = ctx.R12;
                    var quotientLowB1 = ctx.R12;
                    var quotientLowSum1 = quotientLowA1 + quotientLowB1;
                    ctx.C = quotientLowSum1 < quotientLowA1;
                    ctx.R12 = quotientLowSum1;
                    ctx.R11 = ctx.R11 + ctx.R11 + (uint)(ctx.C ? 1 : 0);
                    var overflowWord1 = ctx.R7;
                    var zero4 = 0u;
                    var overflowCmp1 = overflowWord1 - zero4;
                    ctx.N = (int)overflowCmp1 < 0;
                    ctx.V = (int)((overflowWord1 ^ zero4) & (overflowWord1 ^ overflowCmp1)) < 0;
                    // If the add made the remainder non-negative, the current bit becomes 1
                    // through L_020184a0. Otherwise the loop stays on the negative branch for the
                    // next bit.
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020184a0u, false);
                        goto L_020184a0;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 1, false);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020184d4u, false);
                    goto L_020184d4;
                }
                L_02018508: ;
                // This restoring add works on R0:R1 only. R7 is not read again before it is
                // overwritten.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 2, false);
                var restoreLowA = ctx.R0;
                var restoreLowB = ctx.R2;
                var restoreLowSum = restoreLowA + restoreLowB;
                ctx.C = restoreLowSum < restoreLowA;
                ctx.R0 = restoreLowSum;
                ctx.R1 = ctx.R1 + ctx.R3 + (uint)(ctx.C ? 1 : 0);
                L_02018510: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018500, 4, false);
                // Bit 0 of R4 selects the output. When it is clear, R0:R1 takes the quotient
                // R12:R11. When it is set, the remainder is shifted back down by R5 instead. From
                // the top of the method the bit is clear.
                var modeBit = ctx.R4 & 1;
                ctx.Z = modeBit == 0;
                ctx.R7 = modeBit;
                // The remainder in R0:R1 was shifted left by R5 bits in total: the dividend
                // alignment plus one shift per later quotient bit. In the 2^32 ÷ 3 example that is
                // 31 + 31 = 62, and shifting back by R5 gives the true remainder.
                if (ctx.Z) { ctx.R0 = ctx.R12; }
                if (ctx.Z) { ctx.R1 = ctx.R11; }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548u, false); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02018520, 3, false);
                    // A shift of 32 or more moves only the high word into R0 by R5 − 32. The code
                    // then jumps to the tail, which clears R1.
                    var shiftCount = ctx.R5;
                    var wordBits = 32u;
                    var shiftExcess = shiftCount - wordBits;
                    ctx.N = (int)shiftExcess < 0;
                    ctx.V = (int)((shiftCount ^ wordBits) & (shiftCount ^ shiftExcess)) < 0;
                    ctx.R7 = shiftExcess;
                    if (ctx.N == ctx.V) {
                        Scheduler.Cycles++;
                        ctx.R0 = Shifter.LSR(ctx.R1, ctx.R7 & 255u);
                    }
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201856cu, false);
                        goto L_0201856c;
                    }
                    Scheduler.Cycles += 3L + CPUTiming.FetchCycles(0x02018520, 5, false);
                    // For a shift under 32, the bits shifted out of the high word are moved into
                    // the top of the low word, and then the high word is shifted on its own.
                    ctx.R7 = 32 - ctx.R5;
                    ctx.R0 = Shifter.LSR(ctx.R0, ctx.R5 & 255u);
                    ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R7 & 255u);
                    ctx.R1 = Shifter.LSR(ctx.R1, ctx.R5 & 255u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018548u, false);
                }
                L_02018548: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018540, 2, false);
                // Bit 31 of R4 decides the final sign. Compared with 0, V is clear, so N not equal
                // to V means bit 31 is set and the result must be negated.
                var signWord0 = ctx.R4;
                var zero5 = 0u;
                var signCmp0 = signWord0 - zero5;
                ctx.N = (int)signCmp0 < 0;
                ctx.Z = signCmp0 == 0;
                ctx.C = signWord0 >= zero5;
                ctx.V = (int)((signWord0 ^ zero5) & (signWord0 ^ signCmp0)) < 0;
                // A negative sign goes to the negate-and-return tail. Otherwise the result is
                // returned as it is, using the usual epilogue.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558u, false);
                }
                else
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018540, 2, false);
                    r13 = ctx.R13;
                    var popBase2 = r13;
                    ctx.R4 = Memory.Read32(popBase2);
                    ctx.R5 = Memory.Read32(popBase2 + 4);
                    ctx.R6 = Memory.Read32(popBase2 + 8);
                    ctx.R7 = Memory.Read32(popBase2 + 12);
                    ctx.R11 = Memory.Read32(popBase2 + 16);
                    ctx.R12 = Memory.Read32(popBase2 + 20);
                    ctx.R14 = Memory.Read32(popBase2 + 24);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase2, 7, false);
                    ctx.R13 = r13 + 28;
                    var returnAddr2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr2, (returnAddr2 & 1) != 0);
                    if ((returnAddr2 & ~1u) != _recomp_return_target) { _recomp_jump_target = returnAddr2 & ~1u; if (_recomp_jump_target <= 0x02018490u) { switch (_recomp_jump_target) { case 0x020183f0u: goto L_020183f0; case 0x02018424u: goto L_02018424; case 0x02018434u: goto L_02018434; case 0x02018444u: goto L_02018444; case 0x0201845cu: goto L_0201845c; case 0x02018470u: goto L_02018470; case 0x02018478u: goto L_02018478; case 0x02018490u: goto L_02018490; } } else if (_recomp_jump_target <= 0x02018508u) { switch (_recomp_jump_target) { case 0x020184a0u: goto L_020184a0; case 0x020184b8u: goto L_020184b8; case 0x020184d4u: goto L_020184d4; case 0x02018508u: goto L_02018508; } } else if (_recomp_jump_target <= 0x02018548u) { switch (_recomp_jump_target) { case 0x02018510u: goto L_02018510; case 0x02018548u: goto L_02018548; } } else { switch (_recomp_jump_target) { case 0x02018558u: goto L_02018558; case 0x02018568u: goto L_02018568; case 0x0201856cu: goto L_0201856c; } } if (_recomp_jump_target - 0x020183d2u < 0x1ae) { throw Recomp.JumpError("static_0_020183D0", 0x02018554u, returnAddr2); } uint _recomp_after_call_target = ctx.R14; Recomp.IndirectJump(ctx, returnAddr2); Recomp.TailJump(ctx, _recomp_after_call_target, _recomp_return_target); }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                L_02018558: ;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018540, 2, false) + CPUTiming.FetchCycles(0x02018560, 2, false);
                Recomp.NoteBlock(ctx, 0x02018558);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02018558);
                }
                // This negates the 64-bit result in the same way as the operand negations above.
                // It then pops the frame and returns through the same dispatch.
                var resultLow = ctx.R0;
                var negZero2 = 0u;
                var negResult2 = negZero2 - resultLow;
                ctx.N = (int)negResult2 < 0;
                ctx.Z = negResult2 == 0;
                ctx.C = negZero2 >= resultLow;
                ctx.V = (int)((negZero2 ^ resultLow) & (negZero2 ^ negResult2)) < 0;
                ctx.R0 = negResult2;
                ctx.R1 = 0 - ctx.R1 - (uint)(ctx.C ? 0 : 1);
                r13 = ctx.R13;
                var popBase3 = r13;
                ctx.R4 = Memory.Read32(popBase3);
                ctx.R5 = Memory.Read32(popBase3 + 4);
                ctx.R6 = Memory.Read32(popBase3 + 8);
                ctx.R7 = Memory.Read32(popBase3 + 12);
                ctx.R11 = Memory.Read32(popBase3 + 16);
                ctx.R12 = Memory.Read32(popBase3 + 20);
                ctx.R14 = Memory.Read32(popBase3 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase3, 7, false);
                ctx.R13 = r13 + 28;
                var returnAddr3 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr3, (returnAddr3 & 1) != 0);
                if ((returnAddr3 & ~1u) != _recomp_return_target) { _recomp_jump_target = returnAddr3 & ~1u; if (_recomp_jump_target <= 0x02018490u) { switch (_recomp_jump_target) { case 0x020183f0u: goto L_020183f0; case 0x02018424u: goto L_02018424; case 0x02018434u: goto L_02018434; case 0x02018444u: goto L_02018444; case 0x0201845cu: goto L_0201845c; case 0x02018470u: goto L_02018470; case 0x02018478u: goto L_02018478; case 0x02018490u: goto L_02018490; } } else if (_recomp_jump_target <= 0x02018508u) { switch (_recomp_jump_target) { case 0x020184a0u: goto L_020184a0; case 0x020184b8u: goto L_020184b8; case 0x020184d4u: goto L_020184d4; case 0x02018508u: goto L_02018508; } } else if (_recomp_jump_target <= 0x02018548u) { switch (_recomp_jump_target) { case 0x02018510u: goto L_02018510; case 0x02018548u: goto L_02018548; } } else { switch (_recomp_jump_target) { case 0x02018558u: goto L_02018558; case 0x02018568u: goto L_02018568; case 0x0201856cu: goto L_0201856c; } } if (_recomp_jump_target - 0x020183d2u < 0x1ae) { throw Recomp.JumpError("static_0_020183D0", 0x02018564u, returnAddr3); } uint _recomp_after_call_target = ctx.R14; Recomp.IndirectJump(ctx, returnAddr3); Recomp.TailJump(ctx, _recomp_after_call_target, _recomp_return_target); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
                return;
                L_02018568: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 1, false);
                // The zero-dividend case gives 0 here. The large-shift remainder enters one step
                // later with its value already in R0, and both paths share the clearing of R1.
                ctx.R0 = 0;
                L_0201856c: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02018560, 3, false);
                ctx.R1 = 0;
                var signWord1 = ctx.R4;
                var zero6 = 0u;
                var signCmp1 = signWord1 - zero6;
                ctx.N = (int)signCmp1 < 0;
                ctx.Z = signCmp1 == 0;
                ctx.C = signWord1 >= zero6;
                ctx.V = (int)((signWord1 ^ zero6) & (signWord1 ^ signCmp1)) < 0;
                // The sign test is repeated so that the large-shift remainder can still be
                // negated. Negating 0:0 produces 0:0 again, so the zero case returns zero either
                // way.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02018558u, false);
                    goto L_02018558;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02018560, 2, false);
                r13 = ctx.R13;
                var popBase4 = r13;
                ctx.R4 = Memory.Read32(popBase4);
                ctx.R5 = Memory.Read32(popBase4 + 4);
                ctx.R6 = Memory.Read32(popBase4 + 8);
                ctx.R7 = Memory.Read32(popBase4 + 12);
                ctx.R11 = Memory.Read32(popBase4 + 16);
                ctx.R12 = Memory.Read32(popBase4 + 20);
                ctx.R14 = Memory.Read32(popBase4 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase4, 7, false);
                ctx.R13 = r13 + 28;
                var returnAddr4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr4, (returnAddr4 & 1) != 0);
                if ((returnAddr4 & ~1u) != _recomp_return_target) { _recomp_jump_target = returnAddr4 & ~1u; if (_recomp_jump_target <= 0x02018490u) { switch (_recomp_jump_target) { case 0x020183f0u: goto L_020183f0; case 0x02018424u: goto L_02018424; case 0x02018434u: goto L_02018434; case 0x02018444u: goto L_02018444; case 0x0201845cu: goto L_0201845c; case 0x02018470u: goto L_02018470; case 0x02018478u: goto L_02018478; case 0x02018490u: goto L_02018490; } } else if (_recomp_jump_target <= 0x02018508u) { switch (_recomp_jump_target) { case 0x020184a0u: goto L_020184a0; case 0x020184b8u: goto L_020184b8; case 0x020184d4u: goto L_020184d4; case 0x02018508u: goto L_02018508; } } else if (_recomp_jump_target <= 0x02018548u) { switch (_recomp_jump_target) { case 0x02018510u: goto L_02018510; case 0x02018548u: goto L_02018548; } } else { switch (_recomp_jump_target) { case 0x02018558u: goto L_02018558; case 0x02018568u: goto L_02018568; case 0x0201856cu: goto L_0201856c; } } if (_recomp_jump_target - 0x020183d2u < 0x1ae) { throw Recomp.JumpError("static_0_020183D0", 0x0201857cu, returnAddr4); } uint _recomp_after_call_target = ctx.R14; Recomp.IndirectJump(ctx, returnAddr4); Recomp.TailJump(ctx, _recomp_after_call_target, _recomp_return_target); }
                // This last return has no statement after it: the method ends here, which is the
                // same as the explicit returns on the other paths.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
