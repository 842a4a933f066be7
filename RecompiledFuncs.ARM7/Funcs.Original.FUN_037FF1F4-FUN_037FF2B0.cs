/*
 * Divides the negation of R1 by 768 through a chain of fall-through and call-linked blocks on the
 * emulated ARM state. The remainder stays in R0 and the quotient, rounded down, collects in R4.
 * FUN_037FF1F4 pushes R3–R7 and LR and sets R5 from R0. FUN_037FF206 and FUN_037FF214 repeatedly
 * step R0 by 768 until 0 <= R0 < 768. FUN_037FF214 then calls other routines and combines their
 * 64-bit results in R6:R5 depending on R4 - 16. The result leaves either as 0xFFFF or through
 * FUN_037FF280, which clamps a 64-bit value to [16, word at 0x037FF2AC] and keeps its low 16 bits.
 * FUN_037FF2A2 pops the frame pushed by FUN_037FF1F4 and returns, so every exit path must reach
 * it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;


namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_037FF1F4(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF1F4u);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x037FF1F4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF1F4u);
                }
                // Pushes R3, R4, R5, R6, R7 and LR as a 24-byte frame. FUN_037FF2A2 pops exactly
                // these six words, so the layout must match there.
                uint stackPointer = ctx.R13;
                uint frame = stackPointer - 24;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R6);
                Memory.Write32(frame + 16, ctx.R7);
                Memory.Write32(frame + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
                ctx.R13 = stackPointer - 24;
                // R5 keeps the incoming R0 for later use. R0 becomes -R1, the value to reduce, and
                // R4 starts the quotient at 0.
                ctx.R5 = ctx.R0;
                uint operand = ctx.R1;
                uint zero = 0;
                uint negated = zero - operand;
                ctx.V = (int)((zero ^ operand) & (zero ^ negated)) < 0;
                ctx.R0 = negated;
                ctx.R1 = 3;
                ctx.R4 = 0;
                // R1 = 3 << 8 = 768, the step the reduction loops add or subtract.
                uint shifted = ctx.R1 << 8;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x01000000u) != 0;
                ctx.R1 = shifted;
                Scheduler.Cycles += 4;
                uint savedLr = ctx.R14;

                // Falling through to next function...
                Funcs.FUN_037FF206(ctx);
                Recomp.TailJump(ctx, savedLr, returnTarget);
            }

            /// <summary>
            /// One step of the negative-side loop: R4 goes down by 1 and 768 is added to R0. It is
            /// only reached from FUN_037FF206 and has no return handling of its own.
            /// </summary>
            public static void static_1_037FF202(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF202u);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF202u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF202u);
                }
                ctx.R4 = ctx.R4 - 1;
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;

                // Falling through to next function...
                Funcs.FUN_037FF206(ctx);
            }

            /// <summary>
            /// While R0 is negative (signed N != V), it calls static_1_037FF202, which calls back
            /// here. Each step therefore adds one nested C# call. For R0 = -1000: -1000 → -232 →
            /// 536, with R4 = -2.
            /// </summary>
            public static void FUN_037FF206(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF206u);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF206u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF206u);
                }
                uint lhs = ctx.R0;
                uint rhs = 0;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // The tail jump after the nested step forwards any non-matching return address.
                // The return then skips the positive-side setup, because the nested call has
                // already run it.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    uint loopLr = ctx.R14;
                    Funcs.static_1_037FF202(ctx);
                    Recomp.TailJump(ctx, loopLr, returnTarget);
                    return;
                }
                Scheduler.Cycles += 6;
                // With R0 now non-negative, R1 is reset to 768 before the positive-side loop in
                // FUN_037FF214.
                ctx.R1 = 3;
                uint shifted = ctx.R1 << 8;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R1 & 0x01000000u) != 0;
                ctx.R1 = shifted;
                Scheduler.Cycles += 4;
                uint savedLr = ctx.R14;
                Funcs.FUN_037FF214(ctx);
                Recomp.TailJump(ctx, savedLr, returnTarget);
            }

            /// <summary>
            /// One step of the positive-side loop: R4 goes up by 1 and 768 is subtracted from R0,
            /// then the bound is re-checked in FUN_037FF214.
            /// </summary>
            public static void static_1_037FF210(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF210u);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF210u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF210u);
                }
                ctx.R4 = ctx.R4 + 1;
                uint lhs = ctx.R0;
                uint rhs = ctx.R1;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                ctx.R0 = diff;

                // Falling through to next function...
                Funcs.FUN_037FF214(ctx);
            }

            public static void FUN_037FF214(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF214u);
                uint returnTarget = ctx.R14 & ~1u;
                // A pending resume for any of the internal return or branch addresses enters
                // directly at that label, skipping the loop test and the earlier calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FF21Cu)) { goto lab_37FF21C; }
                    if (Recomp.TakePendingResume(0x037FF230u)) { goto lab_37FF230; }
                    if (Recomp.TakePendingResume(0x037FF242u)) { goto lab_37FF242; }
                    if (Recomp.TakePendingResume(0x037FF246u)) { goto lab_37FF246; }
                    if (Recomp.TakePendingResume(0x037FF258u)) { goto lab_37FF258; }
                    if (Recomp.TakePendingResume(0x037FF26Cu)) { goto lab_37FF26C; }
                    if (Recomp.TakePendingResume(0x037FF270u)) { goto lab_37FF270; }
                    if (Recomp.TakePendingResume(0x037FF27Cu)) { goto lab_37FF27C; }
                    if (Recomp.TakePendingResume(0x037FF27Eu)) { goto lab_37FF27E; }
                }
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF214u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF214u);
                }
                uint entryLhs = ctx.R0;
                uint entryRhs = ctx.R1;
                uint entryDiff = entryLhs - entryRhs;
                ctx.N = (int)entryDiff < 0;
                ctx.Z = entryDiff == 0;
                ctx.C = entryLhs >= entryRhs;
                ctx.V = (int)((entryLhs ^ entryRhs) & (entryLhs ^ entryDiff)) < 0;
                // R0 >= 768 (signed) takes another subtraction step, nesting one call deeper. For
                // R0 = 2000: 2000 → 1232 → 464, with R4 = 2. Together with the negative loop this
                // leaves 0 <= R0 < 768 and -R1 = R4 * 768 + R0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    uint loopLr = ctx.R14;
                    Funcs.static_1_037FF210(ctx);
                    Recomp.TailJump(ctx, loopLr, returnTarget);
                    return;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                // Each call sets LR to the return address with bit 0 set, and brackets the callee
                // with PushActiveCall and PopActiveCall. If the callee is unwinding and the
                // runtime can't resume at that address, this method returns at once so the unwind
                // carries on outward.
                ctx.R14 = 0x037FF21Du;
                Recomp.PushActiveCall(0x037FF21Cu);
                Funcs.FUN_037FB300(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF21Cu))
                {
                    return;
                }

            lab_37FF21C:
                Scheduler.Cycles += 24;
                // R7 = 0x10000. It is added to R0 here and later supplies the 0xFFFF result as R7
                // - 1.
                ctx.R7 = 1;
                ctx.R7 = ctx.R7 << 16;
                // Forms a 64-bit sum in R1:R0: the low word R0 + 0x10000, and the high word twice
                // the word at 0x037FF2A8 plus the carry. R3:R2 becomes R5 sign-extended to 64
                // bits, and both pairs are passed to FUN_037FF2B0.
                ctx.R1 = Loads.Word(0x037FF2A8u);
                ctx.R2 = Loads.Word(0x037FF2A8u);
                uint lowValue = ctx.R0;
                uint lowStep = ctx.R7;
                uint lowSum = lowValue + lowStep;
                ctx.C = lowSum < lowValue;
                ctx.R0 = lowSum;
                ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 1u : 0u);
                ctx.R3 = (uint)((int)ctx.R5 >> 31);
                uint signSource = ctx.R5;
                uint signZero = 0;
                uint signMoved = signSource + signZero;
                ctx.N = (int)signMoved < 0;
                ctx.Z = signMoved == 0;
                ctx.C = signMoved < signSource;
                ctx.V = (int)((signSource ^ signMoved) & (signZero ^ signMoved)) < 0;
                ctx.R2 = signMoved;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FF231u;
                Recomp.PushActiveCall(0x037FF230u);
                Funcs.FUN_037FF2B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF230u))
                {
                    return;
                }

            lab_37FF230:
                Scheduler.Cycles += 12;
                // Keeps the 64-bit result from FUN_037FF2B0 in R6 (low) and R5 (high). R3 = R4 -
                // 16 then picks the path: a positive value branches to lab_37FF246, zero or
                // negative passes -R3 to FUN_037FF2BC.
                ctx.R3 = ctx.R4;
                ctx.R3 = ctx.R3 - 16;
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                uint shiftLhs = ctx.R3;
                uint shiftRhs = 0;
                uint shiftDiff = shiftLhs - shiftRhs;
                ctx.N = (int)shiftDiff < 0;
                ctx.Z = shiftDiff == 0;
                ctx.V = (int)((shiftLhs ^ shiftRhs) & (shiftLhs ^ shiftDiff)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto lab_37FF246;
                }
                Scheduler.Cycles += 6;
                uint shiftAmount = ctx.R3;
                uint negZero = 0;
                uint negatedShift = negZero - shiftAmount;
                ctx.N = (int)negatedShift < 0;
                ctx.Z = negatedShift == 0;
                ctx.C = negZero >= shiftAmount;
                ctx.V = (int)((negZero ^ shiftAmount) & (negZero ^ negatedShift)) < 0;
                ctx.R2 = negatedShift;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FF243u;
                Recomp.PushActiveCall(0x037FF242u);
                Funcs.FUN_037FF2BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF242u))
                {
                    return;
                }

            lab_37FF242:
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF242u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF242u);
                }
                // Copies the high word of the current R1:R0 pair into R5 for the clamp in
                // FUN_037FF280, which expects the 64-bit value in R5:R0.
                uint highValue = ctx.R1;
                uint highZero = 0;
                uint highMoved = highValue + highZero;
                ctx.N = (int)highMoved < 0;
                ctx.Z = highMoved == 0;
                ctx.C = highMoved < highValue;
                ctx.V = (int)((highValue ^ highMoved) & (highZero ^ highMoved)) < 0;
                ctx.R5 = highMoved;
                Scheduler.Cycles += 4;
                uint clampLr = ctx.R14;
                Funcs.FUN_037FF280(ctx);
                Recomp.TailJump(ctx, clampLr, returnTarget);
                return;

            lab_37FF246:
                Scheduler.Cycles += 4;
                // For R3 >= 32 (signed), the result is 0xFFFF through lab_37FF27E and lab_37FF26C,
                // with no more calls.
                uint limitLhs = ctx.R3;
                uint limitRhs = 32;
                uint limitDiff = limitLhs - limitRhs;
                ctx.N = (int)limitDiff < 0;
                ctx.V = (int)((limitLhs ^ limitRhs) & (limitLhs ^ limitDiff)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto lab_37FF27E;
                }
                Scheduler.Cycles += 14;
                // For 0 < R3 < 32, passes R1:R0 = all ones and R2 = 32 - R3 to FUN_037FF2C8. The
                // result is ANDed with the saved R5:R6 pair.
                ctx.R0 = 0;
                ctx.R0 = ctx.R0 - 1;
                ctx.R2 = 32;
                ctx.R1 = ctx.R0;
                uint maskLhs = ctx.R2;
                uint maskRhs = ctx.R3;
                uint maskDiff = maskLhs - maskRhs;
                ctx.N = (int)maskDiff < 0;
                ctx.Z = maskDiff == 0;
                ctx.C = maskLhs >= maskRhs;
                ctx.V = (int)((maskLhs ^ maskRhs) & (maskLhs ^ maskDiff)) < 0;
                ctx.R2 = maskDiff;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FF259u;
                Recomp.PushActiveCall(0x037FF258u);
                Funcs.FUN_037FF2C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF258u))
                {
                    return;
                }

            lab_37FF258:
                Scheduler.Cycles += 20;
                // ANDs the saved value with the pair returned by FUN_037FF2C8. XOR with zero just
                // moves the result into R1:R0. If any bit survives, the result is 0xFFFF. If none
                // does, lab_37FF270 runs.
                ctx.R2 = ctx.R5;
                ctx.R3 = ctx.R6;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R3 = ctx.R3 & ctx.R0;
                ctx.R1 = 0;
                ctx.R0 = 0;
                ctx.R1 = ctx.R1 ^ ctx.R2;
                ctx.R0 = ctx.R0 ^ ctx.R3;
                uint combined = ctx.R0 | ctx.R1;
                ctx.Z = combined == 0;
                ctx.R0 = combined;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto lab_37FF270;
                }

            lab_37FF26C:
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x037FF26Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF26Cu);
                }
                // Returns R7 - 1 = 0xFFFF in R0 by way of the shared epilogue in FUN_037FF2A2.
                uint maxLhs = ctx.R7;
                uint maxRhs = 1;
                uint maxDiff = maxLhs - maxRhs;
                ctx.N = (int)maxDiff < 0;
                ctx.Z = maxDiff == 0;
                ctx.C = maxLhs >= maxRhs;
                ctx.V = (int)((maxLhs ^ maxRhs) & (maxLhs ^ maxDiff)) < 0;
                ctx.R0 = maxDiff;
                Scheduler.Cycles += 4;
                uint exitLr = ctx.R14;
                Funcs.FUN_037FF2A2(ctx);
                Recomp.TailJump(ctx, exitLr, returnTarget);
                return;

            lab_37FF270:
                Scheduler.Cycles += 12;
                // Passes the saved R6:R5 and R2 = R4 - 16 to FUN_037FF2C8, then rejoins
                // lab_37FF242 to clamp whatever it returns.
                ctx.R4 = ctx.R4 - 16;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R5;
                uint countValue = ctx.R4;
                uint countZero = 0;
                uint countMoved = countValue + countZero;
                ctx.N = (int)countMoved < 0;
                ctx.Z = countMoved == 0;
                ctx.C = countMoved < countValue;
                ctx.V = (int)((countValue ^ countMoved) & (countZero ^ countMoved)) < 0;
                ctx.R2 = countMoved;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x037FF27Du;
                Recomp.PushActiveCall(0x037FF27Cu);
                Funcs.FUN_037FF2C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF27Cu))
                {
                    return;
                }

            // Both trailing labels only add cycles and branch. They exist so that resumes at
            // 0x037FF27C and 0x037FF27E land at the right continuation.
            lab_37FF27C:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto lab_37FF242;

            lab_37FF27E:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto lab_37FF26C;
            }

            /// <summary>
            /// Clamps the unsigned 64-bit value R5:R0 to the range from 16 to the word at
            /// 0x037FF2AC, then keeps the low 16 bits of R0. It relies on the caller's frame and
            /// LR, because it falls through into FUN_037FF2A2 without returning itself.
            /// </summary>
            public static void FUN_037FF280(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF280u);
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FF292u)) { goto lab_37FF292; }
                    if (Recomp.TakePendingResume(0x037FF29Eu)) { goto lab_37FF29E; }
                }

                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x037FF280u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF280u);
                }
                ctx.R1 = 16;
                ctx.R2 = 0;
                // Compares R5:R0 with 16 using a subtract and then a subtract with borrow. Only
                // the final carry is used, since R1 is overwritten. C clear means the value is
                // below 16, so R0 becomes 16 and the upper check is skipped.
                uint lowValue = ctx.R0;
                uint lowLimit = ctx.R1;
                uint lowDiff = lowValue - lowLimit;
                ctx.C = lowValue >= lowLimit;
                ctx.R1 = lowDiff;
                ctx.R12 = ctx.R5;
                ctx.R1 = ctx.R12;
                uint highValue = ctx.R1;
                uint highLimit = ctx.R2;
                uint highBorrow = !ctx.C ? 1u : 0u;
                uint highDiff = highValue - highLimit - highBorrow;
                ctx.C = highValue >= (ulong)highLimit + (ulong)highBorrow;
                ctx.V = (int)((highValue ^ highLimit) & (highValue ^ highDiff)) < 0;
                ctx.R1 = highDiff;
                if (ctx.C)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = 16;
                    Scheduler.Cycles += 4;
                    goto lab_37FF29E;
                }

            lab_37FF292:
                Scheduler.Cycles += 12;
                ctx.R2 = 0;
                // Subtracts R5:R0 from a 64-bit value whose low word is loaded from 0x037FF2AC and
                // whose high word is zero. If the result borrows (C clear), R0 is replaced by that
                // loaded word. For R5:R0 = 1:0, the high word alone triggers the replacement.
                ctx.R1 = Loads.Word(0x037FF2ACu);
                uint maxLow = ctx.R1;
                uint valueLow = ctx.R0;
                uint maxLowDiff = maxLow - valueLow;
                ctx.C = maxLow >= valueLow;
                ctx.R1 = maxLowDiff;
                uint maxHigh = ctx.R2;
                uint valueHigh = ctx.R5;
                uint maxBorrow = !ctx.C ? 1u : 0u;
                uint maxHighDiff = maxHigh - valueHigh - maxBorrow;
                ctx.C = maxHigh >= (ulong)valueHigh + (ulong)maxBorrow;
                ctx.V = (int)((maxHigh ^ valueHigh) & (maxHigh ^ maxHighDiff)) < 0;
                ctx.R2 = maxHighDiff;
                if (ctx.C)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    ctx.R0 = Loads.Word(0x037FF2ACu);
                }

            lab_37FF29E:
                Scheduler.Cycles += 4;
                // Shifting left and then logically right by 16 keeps only bits 0–15 of R0. For
                // example, 0x12345 becomes 0x2345.
                ctx.R0 = ctx.R0 << 16;
                uint truncated = ctx.R0 >> 16;
                ctx.N = (int)truncated < 0;
                ctx.Z = truncated == 0;
                ctx.C = (ctx.R0 & 0x00008000u) != 0;
                ctx.R0 = truncated;

                // Falling through to next function...
                Funcs.FUN_037FF2A2(ctx);
            }

            /// <summary>
            /// Shared exit: restores R3–R7 from the frame pushed by FUN_037FF1F4, then pops the
            /// saved LR into R3 and branches to it. R0 is left as set by the caller.
            /// </summary>
            public static void FUN_037FF2A2(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF2A2u);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 0x037FF2A2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF2A2u);
                }
                uint stackPointer = ctx.R13;
                uint frame = stackPointer;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4);
                ctx.R5 = Memory.Read32(frame + 8);
                ctx.R6 = Memory.Read32(frame + 12);
                ctx.R7 = Memory.Read32(frame + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5);
                ctx.R13 = stackPointer + 20;
                uint popAddress = ctx.R13;
                ctx.R3 = Memory.Read32(popAddress);
                ctx.R13 = popAddress + 4;
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A popped address other than the entry LR either raises a jump error, if it falls
                // in [0x037FF2A4, 0x037FF2A8), or goes through an indirect jump followed by a tail
                // jump to the entry LR.
                if ((target & ~1u) != returnTarget)
                {
                    if ((target & ~1u) - 0x037FF2A4u < 4u)
                    {
                        throw Recomp.JumpError("FUN_037FF2A2", 0x037FF2A6u, target);
                    }
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLr, returnTarget);
                }
                // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            public static void FUN_037FF2B0(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x037FF2B0u);
                uint returnTarget = ctx.R14 & ~1u;

                // A pending resume at 0x037FF2B4 skips the entry cycles and the event check and
                // goes straight to the jump.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FF2B4u))
                {
                    Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x037FF2B0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x037FF2B0u);
                    }
                    Scheduler.Cycles += 4;
                }

                while (true)
                {
                    Scheduler.Cycles += 4;
                    // Branches to the word stored at 0x037FF2B8. Equal to the entry LR, it
                    // returns. Equal to 0x037FF2B4, it loads and jumps again. Anywhere else in
                    // [0x037FF2B2, 0x037FF2B8), it raises a jump error. Any other address runs
                    // through an indirect jump, then a tail jump.
                    uint target = Loads.Word(0x037FF2B8u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, false);
                    if ((target & ~1u) != returnTarget)
                    {
                        if ((target & ~1u) == 0x037FF2B4u)
                        {
                            continue;
                        }
                        if ((target & ~1u) - 0x037FF2B2u < 6u)
                        {
                            throw Recomp.JumpError("FUN_037FF2B0", 0x037FF2B4u, target);
                        }
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, savedLr, returnTarget);
                    }

                    break;
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
