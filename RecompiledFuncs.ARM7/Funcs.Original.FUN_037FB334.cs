/*
 * Divides the signed 64-bit value in R1:R0 (high:low) by the signed 64-bit value in R3:R2 on the
 * emulated ARM7, leaves a 64-bit result in R1:R0, and charges emulated cycles as it goes. When
 * both operands fit in 32 bits, it hands the low words to FUN_037FB5AC and sign-extends what comes
 * back. Otherwise it takes absolute values, shifts divisor and dividend left until their top bits
 * are set, and runs a non-restoring loop that builds one quotient bit per step in R11:R12. Bit 31
 * of R4 carries the result's sign, and bit 0 of R4 selects the remainder over the quotient. Each
 * return path restores seven saved registers, then returns to the caller, re-enters a block here,
 * or leaves through the runtime's indirect-jump path.
 */
using static NTRModern.ARM7.Memory;
using static LibRecomp.Shifter;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx registers: R1:R0 is the dividend, R3:R2 the
        /// divisor and R1:R0 the result. R4-R7, R11, R12 and R14 serve as scratch and are reloaded
        /// from the stack frame before each return.
        /// </summary>
        public static void FUN_037FB334(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FB334);
            // Caller's return address with the Thumb bit stripped; each exit compares the popped
            // R14 against it to recognise an ordinary return.
            uint R14_orig = ctx.R14 & ~1u;
// When the runtime is resuming inside this function, control jumps straight to the recorded block
// start instead of running the prologue; each label below that can be a resume point is listed
// here.
if (LibRecomp.ARM7.Recomp.HasPendingResume) {
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB354)) goto L_037FB354;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB374)) goto L_037FB374;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB388)) goto L_037FB388;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB398)) goto L_037FB398;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB3A8)) goto L_037FB3A8;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB3C0)) goto L_037FB3C0;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB3D4)) goto L_037FB3D4;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB3DC)) goto L_037FB3DC;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB3F4)) goto L_037FB3F4;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB404)) goto L_037FB404;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB41C)) goto L_037FB41C;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB438)) goto L_037FB438;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB46C)) goto L_037FB46C;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB474)) goto L_037FB474;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB4AC)) goto L_037FB4AC;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB4BC)) goto L_037FB4BC;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB4CC)) goto L_037FB4CC;
if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FB4D0)) goto L_037FB4D0;
}
            // Charges the entry block's cycles, then lets the scheduler run any event that has
            // come due before the block's effects happen.
            Scheduler.Cycles += 12;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB334);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB334);
            }
            // Pushes seven registers as one descending block, with R4 at SP-28 and R14 at SP-4.
            // Every epilogue below reads back this layout: R4 at offset 0 and R14 at offset 24.
            uint Stack0 = ctx.R13;
            Write32(Stack0 - 28u, ctx.R4);
            Write32(Stack0 - 24u, ctx.R5);
            Write32(Stack0 - 20u, ctx.R6);
            Write32(Stack0 - 16u, ctx.R7);
            Write32(Stack0 - 12u, ctx.R11);
            Write32(Stack0 - 8u, ctx.R12);
            Write32(Stack0 - 4u, ctx.R14);
            // Takes off the cycle amount SequentialSaving gives for a 7-word run starting at the
            // lowest pushed address.
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack0 - 28u, 7);
            ctx.R13 = Stack0 - 28u;
            // R4 starts as the XOR of the two high words, so its bit 31 is set exactly when the
            // operands have different signs, which is when the result gets negated at the end.
            ctx.R4 = ctx.R1 ^ ctx.R3;
            // The arithmetic shift right then left keeps bit 31 and clears bit 0, the bit that
            // later chooses remainder over quotient. Example: R1 = 0xFFFFFFFF, R3 = 0 gives
            // 0xFFFFFFFF, then 0xFFFFFFFF, then 0xFFFFFFFE.
            ctx.R4 = (uint)((int)ctx.R4 >> 1);
            ctx.R4 <<= 1;
            // ORs the divisor's two words; the result is zero only when the whole 64-bit divisor
            // is zero.
            uint TMP45_PRIME = ctx.R3 | ctx.R2;
            ctx.N = (int)TMP45_PRIME < 0;
            ctx.Z = TMP45_PRIME == 0;
            ctx.R5 = TMP45_PRIME;
            // A nonzero divisor continues at L_037FB354; a zero divisor falls through to the
            // epilogue and returns with R1:R0 as the caller passed them.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 4;
                goto L_037FB354;
            }
            else
            {
                Scheduler.Cycles += 6;
            }
            // Epilogue: reloads the seven saved registers from the frame and releases its 28
            // bytes; the same sequence ends every exit path.
            uint Stack3 = ctx.R13;
            uint Stack2 = Stack3;
            ctx.R4 = (Read32(Stack2));
            ctx.R5 = (Read32(Stack2 + 4));
            ctx.R6 = (Read32(Stack2 + 8));
            ctx.R7 = (Read32(Stack2 + 12));
            ctx.R11 = (Read32(Stack2 + 16));
            ctx.R12 = (Read32(Stack2 + 20));
            ctx.R14 = (Read32(Stack2 + 24));
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack2, 7);
            ctx.R13 = Stack3 + 28u;
            // The popped R14 is the branch target; its bit 0 is the Thumb flag and is masked off
            // for every address comparison.
            uint TARGET1 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(TARGET1, (TARGET1 & 1u) != 0u);
// Ordinary return to the caller: bit 0 of R14 is copied into CPSR bit 5, the Thumb state bit, as
// an ARM branch-exchange does, and the method leaves.
if ((TARGET1 & ~1u) == R14_orig) {
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
}
// A popped address that names a block of this function is handled by jumping to that block's label
// rather than leaving the method.
switch (TARGET1 & ~1u) {
            case 0x037FB354:
                goto L_037FB354;
            case 0x037FB388:
                goto L_037FB388;
            case 0x037FB398:
                goto L_037FB398;
            case 0x037FB3A8:
                goto L_037FB3A8;
            case 0x037FB3C0:
                goto L_037FB3C0;
            case 0x037FB3D4:
                goto L_037FB3D4;
            case 0x037FB3DC:
                goto L_037FB3DC;
            case 0x037FB3F4:
                goto L_037FB3F4;
            case 0x037FB404:
                goto L_037FB404;
            case 0x037FB41C:
                goto L_037FB41C;
            case 0x037FB438:
                goto L_037FB438;
            case 0x037FB46C:
                goto L_037FB46C;
            case 0x037FB474:
                goto L_037FB474;
            case 0x037FB4AC:
                goto L_037FB4AC;
            case 0x037FB4BC:
                goto L_037FB4BC;
            case 0x037FB4CC:
                goto L_037FB4CC;
            case 0x037FB4D0:
                goto L_037FB4D0;
}
            // Any other address from 0x037FB336 up to, but not including, 0x037FB4E4 lies inside
            // this function but is not a known block start, so the runtime raises a jump error
            // naming the exit instruction. Addresses below 0x037FB336 wrap to large unsigned
            // values and fail this test.
            if ((TARGET1 & ~1u) - 0x037FB336u < 0x1AEu)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB334", 0x037FB350, TARGET1);
            }
            // Targets outside the function are dispatched through IndirectJump, then TailJump is
            // given the popped R14 and the caller's return address before the Thumb bit is set.
            uint LR1 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, TARGET1);
            LibRecomp.ARM7.Recomp.TailJump(ctx, LR1, R14_orig);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
// The divisor is nonzero here; this block checks whether each 64-bit operand is only a
// sign-extended 32-bit value.
L_037FB354:
            Scheduler.Cycles += 12;
            // (low >> 31) + high is zero only when high is the sign extension of low. Example:
            // R1:R0 = 0xFFFFFFFF:0x80000000 gives 1 + 0xFFFFFFFF = 0, so it fits, while
            // 0x00000000:0x80000000 gives 1, so it does not.
            ctx.R5 = ctx.R0 >> 31;
            ctx.R5 += ctx.R1;
            ctx.R6 = ctx.R2 >> 31;
            ctx.R6 += ctx.R3;
            uint TMP47 = ctx.R5 | ctx.R6;
            ctx.N = (int)TMP47 < 0;
            ctx.Z = TMP47 == 0;
            ctx.R6 = TMP47;
            // If either operand needs more than 32 bits, the full 64-bit path at L_037FB388 is
            // taken.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 4;
                goto L_037FB388;
            }
            else
            {
                Scheduler.Cycles += 4;
            }
            // Both operands fit, so the dividend's low word stays in R0 and the divisor's low word
            // goes in R1 for FUN_037FB5AC.
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += 4;
            // R14 is set to the block after the call so that the callee's return lands at
            // L_037FB374; the active-call push and pop bracket the call for the runtime.
            ctx.R14 = 0x037FB374;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x037FB374);
            Funcs.FUN_037FB5AC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // If the runtime is unwinding and cannot resume at the return block, this method
            // returns at once without running the epilogue.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FB374)) {
                return;
            }
L_037FB374:
            Scheduler.Cycles += 12;
            // When bit 0 of R4 is set, the value the callee left in R1 becomes the result instead
            // of R0.
            uint TMP56 = ctx.R4 & 1u;
            ctx.N = (int)TMP56 < 0;
            ctx.Z = TMP56 == 0;
            ctx.R4 = TMP56;
            if (ctx.Z == false)
            {
                ctx.R0 = ctx.R1;
            }
            // Sign-extends the 32-bit result into R1 so R1:R0 holds a 64-bit value; for example,
            // R0 = 0xFFFFFFFD gives R1 = 0xFFFFFFFF.
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
            uint Stack7 = ctx.R13;
            uint Stack6 = Stack7;
            ctx.R4 = (Read32(Stack6));
            ctx.R5 = (Read32(Stack6 + 4));
            ctx.R6 = (Read32(Stack6 + 8));
            ctx.R7 = (Read32(Stack6 + 12));
            ctx.R11 = (Read32(Stack6 + 16));
            ctx.R12 = (Read32(Stack6 + 20));
            ctx.R14 = (Read32(Stack6 + 24));
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack6, 7);
            ctx.R13 = Stack7 + 28u;
            uint TARGET2 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(TARGET2, (TARGET2 & 1u) != 0u);
if ((TARGET2 & ~1u) == R14_orig) {
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
}
switch (TARGET2 & ~1u) {
            case 0x037FB354:
                goto L_037FB354;
            case 0x037FB388:
                goto L_037FB388;
            case 0x037FB398:
                goto L_037FB398;
            case 0x037FB3A8:
                goto L_037FB3A8;
            case 0x037FB3C0:
                goto L_037FB3C0;
            case 0x037FB3D4:
                goto L_037FB3D4;
            case 0x037FB3DC:
                goto L_037FB3DC;
            case 0x037FB3F4:
                goto L_037FB3F4;
            case 0x037FB404:
                goto L_037FB404;
            case 0x037FB41C:
                goto L_037FB41C;
            case 0x037FB438:
                goto L_037FB438;
            case 0x037FB46C:
                goto L_037FB46C;
            case 0x037FB474:
                goto L_037FB474;
            case 0x037FB4AC:
                goto L_037FB4AC;
            case 0x037FB4BC:
                goto L_037FB4BC;
            case 0x037FB4CC:
                goto L_037FB4CC;
            case 0x037FB4D0:
                goto L_037FB4D0;
}
            if ((TARGET2 & ~1u) - 0x037FB336u < 0x1AEu)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB334", 0x037FB384, TARGET2);
            }
            uint LR2 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, TARGET2);
            LibRecomp.ARM7.Recomp.TailJump(ctx, LR2, R14_orig);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
L_037FB388:
            Scheduler.Cycles += 4;
            // Absolute value of the dividend: a signed compare of R1 with zero, where N == V means
            // R1 >= 0 and the negation is skipped.
            uint TMP58 = ctx.R1;
            uint TMP59 = 0;
            uint TMP60 = TMP58 - TMP59;
            ctx.N = (int)TMP60 < 0;
            ctx.V = ((int)TMP58 < 0) != ((int)TMP59 < 0) && ((int)TMP58 < 0) != ((int)TMP60 < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB398;
            }
            else
            {
                Scheduler.Cycles += 4;
            }
            // 0 - R0 leaves carry set only when R0 is zero, and the high word then subtracts the
            // borrow. Example: R1:R0 = 0xFFFFFFFF:0xFFFFFFFE (-2) becomes 0x00000000:0x00000002.
            uint TMP61 = ctx.R0;
            uint TMP62 = 0;
            uint TMP63 = TMP62 - TMP61;
            ctx.C = TMP62 >= TMP61;
            ctx.R0 = TMP63;
            ctx.R1 = 0u - ctx.R1 - ((ctx.C) ? 0u : 1u);
L_037FB398:
            Scheduler.Cycles += 4;
            // The divisor in R3:R2 gets the same 64-bit absolute value. 0x80000000:00000000 stays
            // negative after negation, and the top-bit test before normalisation handles that
            // case.
            uint TMP64 = ctx.R3;
            uint TMP65 = 0;
            uint TMP66 = TMP64 - TMP65;
            ctx.N = (int)TMP66 < 0;
            ctx.V = ((int)TMP64 < 0) != ((int)TMP65 < 0) && ((int)TMP64 < 0) != ((int)TMP66 < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3A8;
            }
            else
            {
                Scheduler.Cycles += 4;
            }
            uint TMP67 = ctx.R2;
            uint TMP68 = 0;
            uint TMP69 = TMP68 - TMP67;
            ctx.C = TMP68 >= TMP67;
            ctx.R2 = TMP69;
            ctx.R3 = 0u - ctx.R3 - ((ctx.C) ? 0u : 1u);
L_037FB3A8:
            Scheduler.Cycles += 4;
            // A zero dividend skips the loop; L_037FB4CC and L_037FB4D0 then zero R1:R0 for a zero
            // result.
            uint TMP70 = ctx.R1 | ctx.R0;
            ctx.Z = TMP70 == 0;
            ctx.R5 = TMP70;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB4CC;
            }
            else
            {
                Scheduler.Cycles += 8;
            }
            // R5 will count the divisor's left shifts, and R6 the quotient bits still to produce.
            ctx.R5 = 0;
            ctx.R6 = 0x1u;
            // If the divisor's top bit is already set, there is nothing to normalise and R6 stays
            // 1.
            uint TMP71 = ctx.R3;
            ctx.N = (int)TMP71 < 0;
            if (ctx.N == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3D4;
            }
// Normalisation loop: shifts the divisor R3:R2 left one bit per pass, counting in R5, until bit 63
// is set. Example: divisor 3, whose highest set bit is bit 1, needs 62 passes and leaves R5 = 62.
L_037FB3C0:
            Scheduler.Cycles += 8;
            // Loop heads have their own NoteBlock and event check, so a long shift or division
            // loop still lets due events run between passes.
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB3C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB3C0);
            }
            ctx.R5 = ctx.R5 + 1u;
            uint TMP72 = ctx.R2;
            uint TMP73 = ctx.R2;
            uint TMP74 = TMP72 + TMP73;
            ctx.C = (TMP74 < TMP72);
            ctx.R2 = TMP74;
            // The carry out of the low word feeds the high word, so the pair shifts as one 64-bit
            // value.
            uint TMP75 = ctx.R3 + ctx.R3 + ((ctx.C) ? 1u : 0u);
            ctx.N = (int)TMP75 < 0;
            ctx.R3 = TMP75;
            if (ctx.N == false)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3C0;
            }
            else
            {
                Scheduler.Cycles += 2;
            }
            // R6 becomes R5 + 1, the largest number of quotient bits possible before the dividend
            // is aligned.
            ctx.R6 += ctx.R5;
L_037FB3D4:
            Scheduler.Cycles += 4;
            // If the dividend's top bit is already set (signed test on R1), no dividend shift is
            // needed.
            uint TMP76 = ctx.R1;
            uint TMP77 = 0;
            uint TMP78 = TMP76 - TMP77;
            ctx.N = (int)TMP78 < 0;
            ctx.V = ((int)TMP76 < 0) != ((int)TMP77 < 0) && ((int)TMP76 < 0) != ((int)TMP78 < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3F4;
            }
L_037FB3DC:
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB3DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB3DC);
            }
            // Dividend alignment: each pass spends one of R6's bits and shifts R1:R0 left,
            // stopping when bit 63 is set or R6 is down to 1. Example: dividend 10 with divisor 3
            // makes 60 passes, taking R6 from 63 to 3.
            uint TMP79 = ctx.R6 - 1;
            ctx.Z = TMP79 == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3F4;
            }
            else
            {
                Scheduler.Cycles += 8;
            }
            ctx.R6 -= 1u;
            uint TMP80 = ctx.R0;
            uint TMP81 = ctx.R0;
            uint TMP82 = TMP80 + TMP81;
            ctx.C = (TMP82 < TMP80);
            ctx.R0 = TMP82;
            uint TMP83 = ctx.R1 + ctx.R1 + ((ctx.C) ? 1u : 0u);
            ctx.N = (int)TMP83 < 0;
            ctx.R1 = TMP83;
            if (ctx.N == false)
            {
                Scheduler.Cycles += 4;
                goto L_037FB3DC;
            }
L_037FB3F4:
            Scheduler.Cycles += 8;
            // R7 is a 65th bit above R1:R0 that catches carries and borrows, and R11:R12 collects
            // the quotient, high word in R11; all start at zero before the first trial
            // subtraction.
            ctx.R7 = 0;
            ctx.R12 = 0u;
            ctx.R11 = 0u;
            Scheduler.Cycles += 4;
            goto L_037FB41C;
L_037FB404:
            Scheduler.Cycles += 6;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB404);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB404);
            }
            // Reached after a trial result that was not negative: a 1 goes into the quotient's low
            // bit and the bit is counted off R6. When R6 reaches zero the quotient is complete.
            ctx.R12 = ctx.R12 | 1u;
            uint TMP84 = ctx.R6 - 1;
            ctx.Z = TMP84 == 0;
            ctx.R6 = TMP84;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB474;
            }
            else
            {
                Scheduler.Cycles += 6;
            }
            // Otherwise the 65-bit partial remainder R7:R1:R0 shifts left one bit, carrying from
            // R0 into R1 and from R1 into R7, before the next subtraction.
            uint TMP85 = ctx.R0;
            uint TMP86 = ctx.R0;
            uint TMP87 = TMP85 + TMP86;
            ctx.C = (TMP87 < TMP85);
            ctx.R0 = TMP87;
            uint TMP88 = ctx.R1;
            uint TMP89 = ctx.R1;
            uint TMP90 = ((ctx.C) ? 1u : 0u);
            uint TMP91 = TMP88 + TMP89 + TMP90;
            ctx.C = ((ulong) TMP88 + TMP89 + TMP90 > 0xFFFFFFFFu);
            ctx.R1 = TMP91;
            // R7 * 2 plus the carry out of R1 completes the 65-bit shift.
            ctx.R7 = ctx.R7 + ctx.R7 + ((ctx.C) ? 1u : 0u);
L_037FB41C:
            Scheduler.Cycles += 14;
            // Subtracts the aligned divisor R3:R2 from R1:R0, with the final borrow taken from R7.
            uint TMP92 = ctx.R0;
            uint TMP93 = ctx.R2;
            uint TMP94 = TMP92 - TMP93;
            ctx.C = TMP92 >= TMP93;
            ctx.R0 = TMP94;
            uint TMP95 = ctx.R1;
            uint TMP96 = ctx.R3;
            uint TMP97 = ((ctx.C) ? 0u : 1u);
            uint TMP98 = TMP95 - TMP96 - TMP97;
            ctx.C = (TMP95 >= (ulong) TMP96 + TMP97);
            ctx.R1 = TMP98;
            ctx.R7 -= ((ctx.C) ? 0u : 1u);
            // Shifts the quotient R11:R12 left to make room for this step's bit, which stays 0
            // unless L_037FB404 sets it.
            uint TMP99 = ctx.R12;
            uint TMP100 = ctx.R12;
            uint TMP101 = TMP99 + TMP100;
            ctx.C = (TMP101 < TMP99);
            ctx.R12 = TMP101;
            ctx.R11 = ctx.R11 + ctx.R11 + ((ctx.C) ? 1u : 0u);
            // A non-negative R7 means the subtraction did not go below zero, so this step's
            // quotient bit is 1 (L_037FB404); a negative R7 falls through to the add-back path.
            uint TMP102 = ctx.R7;
            uint TMP103 = 0;
            uint TMP104 = TMP102 - TMP103;
            ctx.N = (int)TMP104 < 0;
            ctx.V = ((int)TMP102 < 0) != ((int)TMP103 < 0) && ((int)TMP102 < 0) != ((int)TMP104 < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB404;
            }
L_037FB438:
            Scheduler.Cycles += 4;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB438);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB438);
            }
            // Negative partial remainder: the bit is counted off R6 and its quotient bit stays 0.
            // If it was the last bit, L_037FB46C adds the divisor back to undo the final
            // subtraction.
            uint TMP105 = ctx.R6 - 1;
            ctx.Z = TMP105 == 0;
            ctx.R6 = TMP105;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB46C;
            }
            else
            {
                Scheduler.Cycles += 20;
            }
            // Non-restoring step: R7:R1:R0 shifts left, then the divisor is added instead of
            // subtracted, because the previous step went below zero by less than one divisor.
            uint TMP106 = ctx.R0;
            uint TMP107 = ctx.R0;
            uint TMP108 = TMP106 + TMP107;
            ctx.C = (TMP108 < TMP106);
            ctx.R0 = TMP108;
            uint TMP109 = ctx.R1;
            uint TMP110 = ctx.R1;
            uint TMP111 = ((ctx.C) ? 1u : 0u);
            uint TMP112 = TMP109 + TMP110 + TMP111;
            ctx.C = ((ulong) TMP109 + TMP110 + TMP111 > 0xFFFFFFFFu);
            ctx.R1 = TMP112;
            ctx.R7 = ctx.R7 + ctx.R7 + ((ctx.C) ? 1u : 0u);
            uint TMP113 = ctx.R0;
            uint TMP114 = ctx.R2;
            uint TMP115 = TMP113 + TMP114;
            ctx.C = (TMP115 < TMP113);
            ctx.R0 = TMP115;
            uint TMP116 = ctx.R1;
            uint TMP117 = ctx.R3;
            uint TMP118 = ((ctx.C) ? 1u : 0u);
            uint TMP119 = TMP116 + TMP117 + TMP118;
            ctx.C = ((ulong) TMP116 + TMP117 + TMP118 > 0xFFFFFFFFu);
            ctx.R1 = TMP119;
            // The carry out of the high word is added into R7, completing the 65-bit addition.
            ctx.R7 = ctx.R7 + ((ctx.C) ? 1u : 0u);
            // The quotient shifts left as in L_037FB41C, so each pass through either path yields
            // exactly one quotient bit.
            uint TMP120 = ctx.R12;
            uint TMP121 = ctx.R12;
            uint TMP122 = TMP120 + TMP121;
            ctx.C = (TMP122 < TMP120);
            ctx.R12 = TMP122;
            ctx.R11 = ctx.R11 + ctx.R11 + ((ctx.C) ? 1u : 0u);
            uint TMP123 = ctx.R7;
            uint TMP124 = 0;
            uint TMP125 = TMP123 - TMP124;
            ctx.N = (int)TMP125 < 0;
            ctx.V = ((int)TMP123 < 0) != ((int)TMP124 < 0) && ((int)TMP123 < 0) != ((int)TMP125 < 0);
            // If the remainder is non-negative again, the quotient bit is 1 and the next step
            // subtracts; otherwise the loop stays on the add path.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB404;
            }
            else
            {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto L_037FB438;
            }
L_037FB46C:
            Scheduler.Cycles += 4;
            // The final step left the remainder negative, and adding the divisor once restores it.
            // R7 is left as is, because L_037FB474 overwrites it before reading.
            uint TMP126 = ctx.R0;
            uint TMP127 = ctx.R2;
            uint TMP128 = TMP126 + TMP127;
            ctx.C = (TMP128 < TMP126);
            ctx.R0 = TMP128;
            ctx.R1 = ctx.R1 + ctx.R3 + ((ctx.C) ? 1u : 0u);
L_037FB474:
            Scheduler.Cycles += 8;
            // With bit 0 of R4 clear, the quotient is selected: R11:R12 moves into R1:R0 and the
            // sign fix-up follows.
            uint TMP129 = ctx.R4 & 1u;
            ctx.Z = TMP129 == 0;
            ctx.R7 = TMP129;
            if (ctx.Z == true)
            {
                ctx.R0 = ctx.R12;
            }
            if (ctx.Z == true)
            {
                ctx.R1 = ctx.R11;
            }
            if (ctx.Z == true)
            {
                Scheduler.Cycles += 4;
                goto L_037FB4AC;
            }
            else
            {
                Scheduler.Cycles += 6;
            }
            // Remainder path: the remainder still carries the alignment shift, which totals R5
            // bits (dividend alignment plus one shift between steps), so R1:R0 shifts right by R5.
            // Example: 10 / 3 aligns by 60, then 2 more shifts, giving 62 = R5.
            uint TMP130 = ctx.R5;
            uint TMP131 = 32u;
            uint TMP132 = TMP130 - TMP131;
            ctx.N = (int)TMP132 < 0;
            ctx.V = ((int)TMP130 < 0) != ((int)TMP131 < 0) && ((int)TMP130 < 0) != ((int)TMP132 < 0);
            ctx.R7 = TMP132;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
                // For R5 of 32 or more, only the high word survives: it moves down by R5 - 32, and
                // L_037FB4D0 clears R1.
                ctx.R0 = LibRecomp.Shifter.LSR(ctx.R1, ctx.R7 & 0xFFu);
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB4D0;
            }
            else
            {
                Scheduler.Cycles += 16;
            }
            // For R5 under 32, this is a 64-bit right shift by R5: the low word shifts right and
            // takes the high word's bits shifted left by 32 - R5. Example: R5 = 4 and R1:R0 =
            // 0x00000001:0x00000000 give 0x00000000:0x10000000.
            ctx.R7 = 32u - ctx.R5;
            ctx.R0 = LibRecomp.Shifter.LSR(ctx.R0, ctx.R5 & 0xFFu);
            ctx.R0 = ctx.R0 | LibRecomp.Shifter.LSL(ctx.R1, ctx.R7 & 0xFFu);
            ctx.R1 = LibRecomp.Shifter.LSR(ctx.R1, ctx.R5 & 0xFFu);
            Scheduler.Cycles += 4;
L_037FB4AC:
            Scheduler.Cycles += 4;
            // Bit 31 of R4 set means the operands' signs differed, so L_037FB4BC negates the
            // result; otherwise it is returned as is.
            uint TMP133 = ctx.R4;
            uint TMP134 = 0;
            uint TMP135 = TMP133 - TMP134;
            ctx.N = (int)TMP135 < 0;
            ctx.Z = TMP135 == 0;
            ctx.C = TMP133 >= TMP134;
            ctx.V = ((int)TMP133 < 0) != ((int)TMP134 < 0) && ((int)TMP133 < 0) != ((int)TMP135 < 0);
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB4BC;
            }
            else
            {
                Scheduler.Cycles += 6;
            }
            uint Stack10 = ctx.R13;
            uint Stack9 = Stack10;
            ctx.R4 = (Read32(Stack9));
            ctx.R5 = (Read32(Stack9 + 4));
            ctx.R6 = (Read32(Stack9 + 8));
            ctx.R7 = (Read32(Stack9 + 12));
            ctx.R11 = (Read32(Stack9 + 16));
            ctx.R12 = (Read32(Stack9 + 20));
            ctx.R14 = (Read32(Stack9 + 24));
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack9, 7);
            ctx.R13 = Stack10 + 28u;
            uint TARGET3 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(TARGET3, (TARGET3 & 1u) != 0u);
if ((TARGET3 & ~1u) == R14_orig) {
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
}
switch (TARGET3 & ~1u) {
            case 0x037FB354:
                goto L_037FB354;
            case 0x037FB388:
                goto L_037FB388;
            case 0x037FB398:
                goto L_037FB398;
            case 0x037FB3A8:
                goto L_037FB3A8;
            case 0x037FB3C0:
                goto L_037FB3C0;
            case 0x037FB3D4:
                goto L_037FB3D4;
            case 0x037FB3DC:
                goto L_037FB3DC;
            case 0x037FB3F4:
                goto L_037FB3F4;
            case 0x037FB404:
                goto L_037FB404;
            case 0x037FB41C:
                goto L_037FB41C;
            case 0x037FB438:
                goto L_037FB438;
            case 0x037FB46C:
                goto L_037FB46C;
            case 0x037FB474:
                goto L_037FB474;
            case 0x037FB4AC:
                goto L_037FB4AC;
            case 0x037FB4BC:
                goto L_037FB4BC;
            case 0x037FB4CC:
                goto L_037FB4CC;
            case 0x037FB4D0:
                goto L_037FB4D0;
}
            if ((TARGET3 & ~1u) - 0x037FB336u < 0x1AEu)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB334", 0x037FB4B8, TARGET3);
            }
            uint LR3 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, TARGET3);
            LibRecomp.ARM7.Recomp.TailJump(ctx, LR3, R14_orig);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
L_037FB4BC:
            Scheduler.Cycles += 10;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB4BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB4BC);
            }
            // Negates R1:R0 as one 64-bit value, with the same borrow rule as the dividend
            // negation, then returns through the shared epilogue.
            uint TMP136 = ctx.R0;
            uint TMP137 = 0;
            uint TMP138 = TMP137 - TMP136;
            ctx.N = (int)TMP138 < 0;
            ctx.Z = TMP138 == 0;
            ctx.C = TMP137 >= TMP136;
            ctx.V = ((int)TMP137 < 0) != ((int)TMP136 < 0) && ((int)TMP137 < 0) != ((int)TMP138 < 0);
            ctx.R0 = TMP138;
            ctx.R1 = 0u - ctx.R1 - ((ctx.C) ? 0u : 1u);
            uint Stack13 = ctx.R13;
            uint Stack12 = Stack13;
            ctx.R4 = (Read32(Stack12));
            ctx.R5 = (Read32(Stack12 + 4));
            ctx.R6 = (Read32(Stack12 + 8));
            ctx.R7 = (Read32(Stack12 + 12));
            ctx.R11 = (Read32(Stack12 + 16));
            ctx.R12 = (Read32(Stack12 + 20));
            ctx.R14 = (Read32(Stack12 + 24));
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack12, 7);
            ctx.R13 = Stack13 + 28u;
            uint TARGET4 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(TARGET4, (TARGET4 & 1u) != 0u);
if ((TARGET4 & ~1u) == R14_orig) {
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
}
switch (TARGET4 & ~1u) {
            case 0x037FB354:
                goto L_037FB354;
            case 0x037FB388:
                goto L_037FB388;
            case 0x037FB398:
                goto L_037FB398;
            case 0x037FB3A8:
                goto L_037FB3A8;
            case 0x037FB3C0:
                goto L_037FB3C0;
            case 0x037FB3D4:
                goto L_037FB3D4;
            case 0x037FB3DC:
                goto L_037FB3DC;
            case 0x037FB3F4:
                goto L_037FB3F4;
            case 0x037FB404:
                goto L_037FB404;
            case 0x037FB41C:
                goto L_037FB41C;
            case 0x037FB438:
                goto L_037FB438;
            case 0x037FB46C:
                goto L_037FB46C;
            case 0x037FB474:
                goto L_037FB474;
            case 0x037FB4AC:
                goto L_037FB4AC;
            case 0x037FB4BC:
                goto L_037FB4BC;
            case 0x037FB4CC:
                goto L_037FB4CC;
            case 0x037FB4D0:
                goto L_037FB4D0;
}
            if ((TARGET4 & ~1u) - 0x037FB336u < 0x1AEu)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB334", 0x037FB4C8, TARGET4);
            }
            uint LR4 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, TARGET4);
            LibRecomp.ARM7.Recomp.TailJump(ctx, LR4, R14_orig);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
L_037FB4CC:
            Scheduler.Cycles += 2;
            // Zero-dividend result: R0 is cleared here and R1 in the next block.
            ctx.R0 = 0;
L_037FB4D0:
            Scheduler.Cycles += 6;
            // This block is also the tail of the large-shift remainder path, where R0 already
            // holds the shifted value and only R1 needs clearing.
            ctx.R1 = 0;
            uint TMP142 = ctx.R4;
            uint TMP143 = 0;
            uint TMP144 = TMP142 - TMP143;
            ctx.N = (int)TMP144 < 0;
            ctx.Z = TMP144 == 0;
            ctx.C = TMP142 >= TMP143;
            ctx.V = ((int)TMP142 < 0) != ((int)TMP143 < 0) && ((int)TMP142 < 0) != ((int)TMP144 < 0);
            // The sign is applied here as well, so a negated zero stays zero and a large-shift
            // remainder is negated when R4 bit 31 is set.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_037FB4BC;
            }
            else
            {
                Scheduler.Cycles += 6;
            }
            uint Stack19 = ctx.R13;
            uint Stack18 = Stack19;
            ctx.R4 = (Read32(Stack18));
            ctx.R5 = (Read32(Stack18 + 4));
            ctx.R6 = (Read32(Stack18 + 8));
            ctx.R7 = (Read32(Stack18 + 12));
            ctx.R11 = (Read32(Stack18 + 16));
            ctx.R12 = (Read32(Stack18 + 20));
            ctx.R14 = (Read32(Stack18 + 24));
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(Stack18, 7);
            ctx.R13 = Stack19 + 28u;
            uint TARGET6 = ctx.R14;
            Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(TARGET6, (TARGET6 & 1u) != 0u);
if ((TARGET6 & ~1u) == R14_orig) {
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
}
switch (TARGET6 & ~1u) {
            case 0x037FB354:
                goto L_037FB354;
            case 0x037FB388:
                goto L_037FB388;
            case 0x037FB398:
                goto L_037FB398;
            case 0x037FB3A8:
                goto L_037FB3A8;
            case 0x037FB3C0:
                goto L_037FB3C0;
            case 0x037FB3D4:
                goto L_037FB3D4;
            case 0x037FB3DC:
                goto L_037FB3DC;
            case 0x037FB3F4:
                goto L_037FB3F4;
            case 0x037FB404:
                goto L_037FB404;
            case 0x037FB41C:
                goto L_037FB41C;
            case 0x037FB438:
                goto L_037FB438;
            case 0x037FB46C:
                goto L_037FB46C;
            case 0x037FB474:
                goto L_037FB474;
            case 0x037FB4AC:
                goto L_037FB4AC;
            case 0x037FB4BC:
                goto L_037FB4BC;
            case 0x037FB4CC:
                goto L_037FB4CC;
            case 0x037FB4D0:
                goto L_037FB4D0;
}
            if ((TARGET6 & ~1u) - 0x037FB336u < 0x1AEu)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB334", 0x037FB4E0, TARGET6);
            }
            uint LR6 = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, TARGET6);
            LibRecomp.ARM7.Recomp.TailJump(ctx, LR6, R14_orig);
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5)  |  (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }

    }
}
