/*
 * Five ARM9 routines run on the shared RecompContext registers and emulated memory, each charging
 * cycles to Scheduler and servicing events once Scheduler.NextEvent is reached. FUN_01FF8D74
 * transforms a three-word vector at R0 by a twelve-word block at R1 and writes three words at R2,
 * using 64-bit signed multiply-accumulates, a 12-bit right shift and an added offset. FUN_01FF8E0C
 * fills a twelve-word block at R3 in the layout FUN_01FF8D74 reads, by calling FUN_01FF90FC,
 * FUN_01FF901C and FUN_01FF8FE0. FUN_01FF8F58 writes a halfword and two 64-bit values from
 * 0x04000280 onward. FUN_01FF8F2C polls bit 15 of that halfword and then reads a rounded 64-bit
 * value from 0x040002A0, and FUN_01FF8F20 calls FUN_01FF8F7C and then FUN_01FF8F2C. Each routine
 * checks its return address against the caller's R14 and sets the CPSR Thumb bit from bit 0 of
 * that address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point at three signed words v, R1 at twelve signed words M and R2 at a
        /// three-word output. It computes out[j] = ((v0*M[j] + v1*M[3+j] + v2*M[6+j]) &gt;&gt; 12)
        /// + M[9+j] with 64-bit sums and leaves out[2] in R0. R4–R10 are restored, while R3, R12
        /// and R14 are clobbered.
        /// </summary>
        public static void FUN_01FF8D74(RecompContext ctx)
        {
            NoteEntry(0x01FF8D74);
            // The caller's link address with the Thumb bit cleared. At the end the popped return
            // address is compared against it to detect a non-standard return.
            uint returnReturnPc = ctx.R14 & ~1U;
            // The block's fixed cost is charged up front. If that reaches the next scheduled
            // event, events are serviced before any register or memory state changes.
            Scheduler.Cycles += 39L;
            NoteBlock(ctx, 0x01FF8D74U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x01FF8D74U);
            }
            // Emulates pushing R4–R10 and LR as eight words below SP, with the lowest register at
            // the lowest address, and then drops SP by 32. SequentialSaving's result for the
            // eight-word run is deducted from the cycle count.
            uint spSave = ctx.R13;
            uint pushAddr = spSave - 32U;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4U, ctx.R5);
            Memory.Write32(pushAddr + 8U, ctx.R6);
            Memory.Write32(pushAddr + 12U, ctx.R7);
            Memory.Write32(pushAddr + 16U, ctx.R8);
            Memory.Write32(pushAddr + 20U, ctx.R9);
            Memory.Write32(pushAddr + 24U, ctx.R10);
            Memory.Write32(pushAddr + 28U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushAddr, 8, true);
            ctx.R13 = spSave - 32U;
            // Row 1 (v1 times M[3..5]) is multiplied first so its 64-bit products can seed the
            // accumulators that rows 0 and 2 add into. The accumulators live in the register pairs
            // R12:R14, R3:R8 and R5:R6, high word first.
            ctx.R7 = Word(ctx.R0 + 4U);
            ctx.R5 = Word(ctx.R1 + 12U);
            ctx.R3 = Word(ctx.R1 + 16U);
            ctx.R4 = Word(ctx.R1 + 20U);
            /* signed 32x32 -> 64-bit multiply */
            ulong mulResult = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R5;
            ctx.R14 = (uint)mulResult;
            ctx.R12 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R3;
            ctx.R8 = (uint)mulResult;
            ctx.R3 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R4;
            ctx.R6 = (uint)mulResult;
            ctx.R5 = (uint)(mulResult >> 32);
            // Row 0 (v0 from R0 times M[0..2]) is added into the existing pairs. Casting each
            // operand through int sign-extends it, so negative components give the correct signed
            // 64-bit product.
            ctx.R10 = Word(ctx.R0);
            ctx.R9 = Word(ctx.R1);
            ctx.R7 = Word(ctx.R1 + 4U);
            ctx.R4 = Word(ctx.R1 + 8U);
            /* signed 32x32 -> 64-bit multiply-accumulate */
            mulResult = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R9 + ((ulong)ctx.R12 << 32 | ctx.R14);
            ctx.R14 = (uint)mulResult;
            ctx.R12 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R7 + ((ulong)ctx.R3 << 32 | ctx.R8);
            ctx.R8 = (uint)mulResult;
            ctx.R3 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R10 * (ulong)(int)ctx.R4 + ((ulong)ctx.R5 << 32 | ctx.R6);
            ctx.R6 = (uint)mulResult;
            ctx.R5 = (uint)(mulResult >> 32);
            // Row 2 is v2 times M[6..8]. R0 is overwritten with M[8] here, so the vector pointer
            // is gone after this point.
            ctx.R9 = Word(ctx.R0 + 8U);
            ctx.R7 = Word(ctx.R1 + 24U);
            ctx.R4 = Word(ctx.R1 + 28U);
            ctx.R0 = Word(ctx.R1 + 32U);
            mulResult = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R7 + ((ulong)ctx.R12 << 32 | ctx.R14);
            ctx.R14 = (uint)mulResult;
            ctx.R12 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R4 + ((ulong)ctx.R3 << 32 | ctx.R8);
            ctx.R8 = (uint)mulResult;
            ctx.R3 = (uint)(mulResult >> 32);
            mulResult = (ulong)(int)ctx.R9 * (ulong)(int)ctx.R0 + ((ulong)ctx.R5 << 32 | ctx.R6);
            ctx.R6 = (uint)mulResult;
            ctx.R5 = (uint)(mulResult >> 32);
            // Each 64-bit sum is shifted right by 12 by combining the low word's top 20 bits with
            // the high word shifted left by 20, which yields bits 12..43 of the sum. Example: with
            // v0 = 0x1000, M[0] = 0x1000 and every other term zero, the sum is 0x1000000, which
            // becomes 0x1000 before M[9] is added.
            ctx.R9 = ctx.R14 >> 12;
            ctx.R7 = ctx.R8 >> 12;
            ctx.R4 = ctx.R6 >> 12;
            // The offsets M[9], M[10] and M[11] are added after the shift with plain 32-bit
            // wrap-around, so they are not scaled by it.
            ctx.R0 = Word(ctx.R1 + 36U);
            ctx.R9 = ctx.R9 | (ctx.R12 << 20);
            ctx.R6 = ctx.R9 + ctx.R0;
            ctx.R0 = Word(ctx.R1 + 40U);
            ctx.R7 = ctx.R7 | (ctx.R3 << 20);
            ctx.R3 = ctx.R7 + ctx.R0;
            ctx.R0 = Word(ctx.R1 + 44U);
            ctx.R4 = ctx.R4 | (ctx.R5 << 20);
            ctx.R0 = ctx.R4 + ctx.R0;
            // Results land at R2, R2+4 and R2+8, and out[2] also stays in R0.
            Memory.Write32(ctx.R2, ctx.R6);
            Memory.Write32(ctx.R2 + 4U, ctx.R3);
            Memory.Write32(ctx.R2 + 8U, ctx.R0);
            // Pops R4–R10 and the saved LR from the eight-word frame and raises SP by 32,
            // mirroring the push.
            uint spRestore = ctx.R13;
            uint spRestoreAddr = spRestore;
            ctx.R4 = Memory.Read32(spRestoreAddr);
            ctx.R5 = Memory.Read32(spRestoreAddr + 4);
            ctx.R6 = Memory.Read32(spRestoreAddr + 8);
            ctx.R7 = Memory.Read32(spRestoreAddr + 12);
            ctx.R8 = Memory.Read32(spRestoreAddr + 16);
            ctx.R9 = Memory.Read32(spRestoreAddr + 20);
            ctx.R10 = Memory.Read32(spRestoreAddr + 24);
            uint spReturn = Memory.Read32(spRestoreAddr + 28);
            Scheduler.Cycles -= SequentialSaving(spRestoreAddr, 8, false);
            ctx.R13 = spRestore + 32U;
            // The jump cost depends on the target and on whether bit 0 selects Thumb state.
            Scheduler.Cycles += JumpCycles(spReturn, (spReturn & 1U) != 0U);
            // A popped address other than the caller's link is checked with one unsigned
            // comparison, since the subtraction wraps for addresses below 0x01FF8D76. A target
            // inside this routine's own span up to 0x01FF8E0C raises JumpError, and any other
            // target goes through IndirectJump and then TailJump.
            if ((spReturn & ~1U) != returnReturnPc)
            {
                if ((spReturn & ~1U) - 0x01FF8D76U < 150U)
                {
                    throw JumpError("FUN_01FF8D74", 0x01FF8E08U, spReturn);
                }
                uint alt = ctx.R14;
                IndirectJump(ctx, spReturn);
                TailJump(ctx, alt, returnReturnPc);
            }
            // Bit 5 of CPSR (Thumb state) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((spReturn & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Expects R0 to point at vector A, R2 at vector B, R1 at a third three-word vector C and
        /// R3 at a 48-byte output. Three three-word scratch vectors at SP+0, SP+12 and SP+24 in a
        /// 36-byte local frame hold the intermediate results.
        /// </summary>
        public static void FUN_01FF8E0C(RecompContext ctx)
        {
            NoteEntry(0x01FF8E0C);
            uint returnReturnPc = ctx.R14 & ~1U;
            // When an unwind is being resumed, execution re-enters directly after the matching
            // helper call and skips the prologue. This relies on SP and R4–R9 already holding the
            // values they had when that call was made.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x01FF8E60U)) goto Ret_01FF8E60;
                if (TakePendingResume(0x01FF8E74U)) goto Ret_01FF8E74;
                if (TakePendingResume(0x01FF8E80U)) goto Ret_01FF8E80;
                if (TakePendingResume(0x01FF8E94U)) goto Ret_01FF8E94;
                if (TakePendingResume(0x01FF8EE8U)) goto Ret_01FF8EE8;
                if (TakePendingResume(0x01FF8EFCU)) goto Ret_01FF8EFC;
                if (TakePendingResume(0x01FF8F10U)) goto Ret_01FF8F10;
            }
            Scheduler.Cycles += 21L;
            NoteBlock(ctx, 0x01FF8E0CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x01FF8E0CU);
            }
            // Saves R4–R9 and LR as seven words and then reserves 36 more bytes for locals. The
            // epilogue releases those 36 bytes before popping, so the two adjustments must stay
            // paired.
            uint dirSaveSp = ctx.R13;
            uint pushAddr = dirSaveSp - 28U;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4U, ctx.R5);
            Memory.Write32(pushAddr + 8U, ctx.R6);
            Memory.Write32(pushAddr + 12U, ctx.R7);
            Memory.Write32(pushAddr + 16U, ctx.R8);
            Memory.Write32(pushAddr + 20U, ctx.R9);
            Memory.Write32(pushAddr + 24U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushAddr, 7, true);
            ctx.R13 = dirSaveSp - 28U;
            ctx.R13 = ctx.R13 - 36U;
            // The componentwise difference A − B, with 32-bit wrap-around, is stored at SP+24..32
            // and R5 keeps SP+24. R8 keeps A, R7 keeps C and R6 keeps the output pointer, because
            // later steps read them after the calls.
            ctx.R8 = ctx.R0;
            ctx.R4 = Word(ctx.R8);
            ctx.R0 = Word(ctx.R2);
            ctx.R7 = ctx.R1;
            ctx.R4 = ctx.R4 - ctx.R0;
            ctx.R9 = Word(ctx.R8 + 4U);
            ctx.R6 = Word(ctx.R2 + 4U);
            ctx.R1 = Word(ctx.R8 + 8U);
            ctx.R9 = ctx.R9 - ctx.R6;
            ctx.R0 = Word(ctx.R2 + 8U);
            ctx.R5 = ctx.R13 + 24U;
            ctx.R2 = ctx.R1 - ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R6 = ctx.R3;
            Memory.Write32(ctx.R13 + 24U, ctx.R4);
            Memory.Write32(ctx.R13 + 28U, ctx.R9);
            Memory.Write32(ctx.R13 + 32U, ctx.R2);
            // Each call sets LR to its resume address and records it with PushActiveCall. After
            // returning, the routine exits early if an unwind is in progress that does not target
            // this return point.
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8E60U;
            PushActiveCall(0x01FF8E60U);
            // FUN_01FF90FC receives SP+24 as both R0 and R1, the same address for both arguments.
            Funcs.FUN_01FF90FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8E60U))
            {
                return;
            }
            Ret_01FF8E60:;
            Scheduler.Cycles += 5L;
            // FUN_01FF901C receives C, the SP+24 vector and SP+12 as R0, R1 and R2.
            ctx.R9 = ctx.R13 + 12U;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R9;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8E74U;
            PushActiveCall(0x01FF8E74U);
            Funcs.FUN_01FF901C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8E74U))
            {
                return;
            }
            Ret_01FF8E74:;
            Scheduler.Cycles += 3L;
            // FUN_01FF90FC is applied to SP+12 with the same address in both arguments, as it was
            // to SP+24.
            ctx.R0 = ctx.R9;
            ctx.R1 = ctx.R9;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8E80U;
            PushActiveCall(0x01FF8E80U);
            Funcs.FUN_01FF90FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8E80U))
            {
                return;
            }
            Ret_01FF8E80:;
            Scheduler.Cycles += 5L;
            // FUN_01FF901C receives SP+24, SP+12 and SP+0, and R4 keeps SP+0 for the second
            // FUN_01FF8FE0 call.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R9;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8E94U;
            PushActiveCall(0x01FF8E94U);
            Funcs.FUN_01FF901C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8E94U))
            {
                return;
            }
            Ret_01FF8E94:;
            Scheduler.Cycles += 21L;
            // The first nine output words are filled so that word 3k+i holds component k of vector
            // i, in vector order SP+12, SP+0, SP+24. For example, output word 4 comes from SP+4,
            // the second component of the SP+0 vector. R1 = SP+12 and R0 = A are set in between
            // for the next call.
            ctx.R2 = Word(ctx.R13 + 12U);
            ctx.R1 = ctx.R9;
            Memory.Write32(ctx.R6, ctx.R2);
            ctx.R2 = Word(ctx.R13);
            ctx.R0 = ctx.R8;
            Memory.Write32(ctx.R6 + 4U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 24U);
            Memory.Write32(ctx.R6 + 8U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 16U);
            Memory.Write32(ctx.R6 + 12U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 4U);
            Memory.Write32(ctx.R6 + 16U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 28U);
            Memory.Write32(ctx.R6 + 20U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 20U);
            Memory.Write32(ctx.R6 + 24U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 8U);
            Memory.Write32(ctx.R6 + 28U, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 32U);
            Memory.Write32(ctx.R6 + 32U, ctx.R2);
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8EE8U;
            PushActiveCall(0x01FF8EE8U);
            Funcs.FUN_01FF8FE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8EE8U))
            {
                return;
            }
            // FUN_01FF8FE0(A, SP+12) returns a word in R0, which is negated with two's-complement
            // wrap-around and stored as output word 9. Words 10 and 11 repeat this with SP+0 and
            // SP+24, following the vector order of the first nine words.
            Ret_01FF8EE8:;
            Scheduler.Cycles += 5L;
            ctx.R0 = 0U - ctx.R0;
            Memory.Write32(ctx.R6 + 36U, ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8EFCU;
            PushActiveCall(0x01FF8EFCU);
            Funcs.FUN_01FF8FE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8EFCU))
            {
                return;
            }
            Ret_01FF8EFC:;
            Scheduler.Cycles += 5L;
            ctx.R0 = 0U - ctx.R0;
            Memory.Write32(ctx.R6 + 40U, ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8F10U;
            PushActiveCall(0x01FF8F10U);
            Funcs.FUN_01FF8FE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8F10U))
            {
                return;
            }
            Ret_01FF8F10:;
            Scheduler.Cycles += 5L;
            ctx.R0 = 0U - ctx.R0;
            Memory.Write32(ctx.R6 + 44U, ctx.R0);
            // Releases the 36-byte local frame before the seven-word pop, so SP points at the
            // saved R4.
            ctx.R13 = ctx.R13 + 36U;
            uint spRestore = ctx.R13;
            uint spRestoreAddr = spRestore;
            ctx.R4 = Memory.Read32(spRestoreAddr);
            ctx.R5 = Memory.Read32(spRestoreAddr + 4);
            ctx.R6 = Memory.Read32(spRestoreAddr + 8);
            ctx.R7 = Memory.Read32(spRestoreAddr + 12);
            ctx.R8 = Memory.Read32(spRestoreAddr + 16);
            ctx.R9 = Memory.Read32(spRestoreAddr + 20);
            uint spReturn = Memory.Read32(spRestoreAddr + 24);
            Scheduler.Cycles -= SequentialSaving(spRestoreAddr, 7, false);
            ctx.R13 = spRestore + 28U;
            Scheduler.Cycles += JumpCycles(spReturn, (spReturn & 1U) != 0U);
            // Same return check as the other routines, here for the span from 0x01FF8E0E up to
            // 0x01FF8F20.
            if ((spReturn & ~1U) != returnReturnPc)
            {
                if ((spReturn & ~1U) - 0x01FF8E0EU < 274U)
                {
                    throw JumpError("FUN_01FF8E0C", 0x01FF8F1CU, spReturn);
                }
                uint alt = ctx.R14;
                IndirectJump(ctx, spReturn);
                TailJump(ctx, alt, returnReturnPc);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((spReturn & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 and LR, then calls FUN_01FF8F7C and FUN_01FF8F2C with registers passed through
        /// unchanged. It returns to the popped LR, so R0 and the flags are as FUN_01FF8F2C leaves
        /// them.
        /// </summary>
        public static void FUN_01FF8F20(RecompContext ctx)
        {
            NoteEntry(0x01FF8F20);
            uint returnReturnPc = ctx.R14 & ~1U;
            // Resuming at 0x01FF8F26 or 0x01FF8F2A skips the push and relies on the two-word frame
            // already being on the emulated stack.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x01FF8F26U)) goto Ret_01FF8F26;
                if (TakePendingResume(0x01FF8F2AU)) goto Ret_01FF8F2A;
            }
            Scheduler.Cycles += 3L;
            NoteBlock(ctx, 0x01FF8F20U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x01FF8F20U);
            }
            uint spSave = ctx.R13;
            uint pushAddr = spSave - 8U;
            Memory.Write32(pushAddr, ctx.R3);
            Memory.Write32(pushAddr + 4U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushAddr, 2, true);
            ctx.R13 = spSave - 8U;
            Scheduler.Cycles += 2L;
            // LR gets the odd address 0x01FF8F27 so the callee returns in Thumb state.
            // PushActiveCall and TryResumeAt use the even 0x01FF8F26 that the resume label
            // matches.
            ctx.R14 = 0x01FF8F27U;
            PushActiveCall(0x01FF8F26U);
            Funcs.FUN_01FF8F7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8F26U))
            {
                return;
            }
            Ret_01FF8F26:;
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 2L;
            ctx.R14 = 0x01FF8F2BU;
            PushActiveCall(0x01FF8F2AU);
            Funcs.FUN_01FF8F2C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x01FF8F2AU))
            {
                return;
            }
            Ret_01FF8F2A:;
            Scheduler.Cycles += 2L;
            uint spRestore = ctx.R13;
            uint spRestoreAddr = spRestore;
            // Pops R3 and the return address, whose bit 0 selects Thumb state in the final CPSR
            // write.
            ctx.R3 = Memory.Read32(spRestoreAddr);
            uint spReturn = Memory.Read32(spRestoreAddr + 4);
            Scheduler.Cycles -= SequentialSaving(spRestoreAddr, 2, false);
            ctx.R13 = spRestore + 8U;
            Scheduler.Cycles += JumpCycles(spReturn, (spReturn & 1U) != 0U);
            if ((spReturn & ~1U) != returnReturnPc)
            {
                if ((spReturn & ~1U) - 0x01FF8F22U < 10U)
                {
                    throw JumpError("FUN_01FF8F20", 0x01FF8F2AU, spReturn);
                }
                uint alt = ctx.R14;
                IndirectJump(ctx, spReturn);
                TailJump(ctx, alt, returnReturnPc);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((spReturn & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Waits until bit 15 of the halfword at 0x04000280 clears, then reads the 64-bit value at
        /// 0x040002A0, adds 0x80000 and returns bits 20..51 of the sum in R0. This rounds to
        /// nearest on a 20-bit shift. N and Z reflect R0, C holds bit 19 of the rounded low word,
        /// and the return goes through LR with no stack frame.
        /// </summary>
        public static void FUN_01FF8F2C(RecompContext ctx)
        {
            NoteEntry(0x01FF8F2C);
            uint returnReturnPc = ctx.R14 & ~1U;
            // A resume at 0x01FF8F30 skips this setup and relies on R2 and R0 already holding the
            // address and the mask.
            if (!HasPendingResume || !TakePendingResume(0x01FF8F30U))
            {
                Scheduler.Cycles += 3L;
                NoteBlock(ctx, 0x01FF8F2CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x01FF8F2CU);
                }
                ctx.R2 = 67109504U;
                // R0 = 0x04000280 >> 11 = 0x8000, the bit-15 mask used by the poll loop.
                ctx.R0 = ctx.R2 >> 11;
            }
            while (true)
            {
                Scheduler.Cycles += 3L;
                NoteBlock(ctx, 0x01FF8F30U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x01FF8F30U);
                }
                // While the masked bit is set, 2 extra cycles are charged and the loop polls
                // again, so it spins until the bit clears. Each pass also charges 3 cycles and
                // checks for due events.
                ctx.R1 = Halfword(ctx.R2);
                uint masked = ctx.R1 & ctx.R0;
                ctx.Z = masked == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                }
                else
                {
                    Scheduler.Cycles += 13L;
                    // 67109536 is 0x040002A0. The low word goes to R2 and the high word to R3.
                    ctx.R0 = 67109536U;
                    ctx.R1 = 0U;
                    ctx.R2 = Word(ctx.R0);
                    ctx.R3 = Word(ctx.R0 + 4U);
                    // R0 = 2 << 18 = 0x80000, half of 1 << 20. It is added to the low word, and
                    // the carry flows into the high word through R1 = 0.
                    ctx.R0 = 2U;
                    ctx.R0 = ctx.R0 << 18;
                    uint sumChainAccA = ctx.R2;
                    uint sumChainAccB = ctx.R0;
                    uint sumChainResult = sumChainAccA + sumChainAccB;
                    ctx.C = sumChainResult < sumChainAccA;
                    ctx.R0 = sumChainResult;
                    uint sumChainAccA2 = ctx.R3;
                    uint sumChainAccB2 = ctx.R1;
                    uint sumChainOldCarry = ctx.C ? 1U : 0U;
                    uint sumChainResult2 = sumChainAccA2 + sumChainAccB2 + sumChainOldCarry;
                    ctx.V = unchecked((int)((sumChainAccA2 ^ sumChainResult2) & (sumChainAccB2 ^ sumChainResult2))) < 0;
                    ctx.R3 = sumChainResult2;
                    // R1 = high << 12 and R0 = low >> 20 combine into bits 20..51 of the rounded
                    // sum, and C takes bit 19 of the low word, the last bit shifted out. Example:
                    // 0x180000 becomes 0x200000 after rounding and yields 2, while 0x17FFFF
                    // becomes 0x1FFFFF and yields 1.
                    ctx.R1 = ctx.R3 << 12;
                    /* 32-bit shift right - last bit shifted out -> carry */
                    uint shift = ctx.R0 >> 20;
                    ctx.C = (ctx.R0 & 524288U) != 0U;
                    ctx.R0 = shift;
                    uint orResult = ctx.R0 | ctx.R1;
                    ctx.N = (int)orResult < 0;
                    ctx.Z = orResult == 0U;
                    ctx.R0 = orResult;
                    // Returns via LR directly. A target of 0x01FF8F30 re-enters the poll loop,
                    // other targets from 0x01FF8F2E up to 0x01FF8F58 raise JumpError, and anything
                    // else is dispatched indirectly.
                    uint spReturn = ctx.R14;
                    Scheduler.Cycles += JumpCycles(spReturn, (spReturn & 1U) != 0U);
                    if ((spReturn & ~1U) != returnReturnPc)
                    {
                        if ((spReturn & ~1U) == 0x01FF8F30U)
                        {
                            continue;
                        }
                        if ((spReturn & ~1U) - 0x01FF8F2EU < 42U)
                        {
                            throw JumpError("FUN_01FF8F2C", 0x01FF8F4CU, spReturn);
                        }
                        uint alt = ctx.R14;
                        IndirectJump(ctx, spReturn);
                        TailJump(ctx, alt, returnReturnPc);
                    }
                    break;
                }
            }
            // The Thumb bit comes from LR, since LR was the return target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
        }

        /// <summary>
        /// Writes halfword 1 to 0x04000280, the 64-bit value 1 &lt;&lt; 44 (low word 0, high word
        /// 0x1000) at 0x04000290, and R0 zero-extended to 64 bits at 0x04000298, then returns via
        /// LR. R3 and R4 are saved and restored, while R1 is left as 0x04000290 and R2 as 0.
        /// </summary>
        public static void FUN_01FF8F58(RecompContext ctx)
        {
            NoteEntry(0x01FF8F58);
            uint returnReturnPc = ctx.R14 & ~1U;
            Scheduler.Cycles += 17L;
            NoteBlock(ctx, 0x01FF8F58U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x01FF8F58U);
            }
            uint spSave = ctx.R13;
            uint pushAddr = spSave - 8U;
            Memory.Write32(pushAddr, ctx.R3);
            Memory.Write32(pushAddr + 4U, ctx.R4);
            Scheduler.Cycles -= SequentialSaving(pushAddr, 2, true);
            ctx.R13 = spSave - 8U;
            ctx.R4 = 67109504U;
            ctx.R1 = 1U;
            Memory.Write16(ctx.R4, (ushort)ctx.R1);
            ctx.R1 = ctx.R4;
            // 0x04000280 >> 14 = 0x1000, the high word of the first 64-bit value.
            ctx.R3 = ctx.R4 >> 14;
            ctx.R2 = 0U;
            ctx.R1 = ctx.R1 + 16U;
            Memory.Write32(ctx.R1, ctx.R2);
            Memory.Write32(ctx.R1 + 4U, ctx.R3);
            // Flags come from 0x04000280 + 24 = 0x04000298. N, Z, C and V all end up clear because
            // the sum neither wraps nor changes sign, and they remain in ctx after return.
            uint sumChainAccA = ctx.R4;
            uint sumChainAccB = 24U;
            uint sumChainResult = sumChainAccA + sumChainAccB;
            ctx.N = (int)sumChainResult < 0;
            ctx.Z = sumChainResult == 0U;
            ctx.C = sumChainResult < sumChainAccA;
            ctx.V = unchecked((int)((sumChainAccA ^ sumChainResult) & (sumChainAccB ^ sumChainResult))) < 0;
            ctx.R4 = sumChainResult;
            Memory.Write32(ctx.R4, ctx.R0);
            Memory.Write32(ctx.R4 + 4U, ctx.R2);
            uint spRestore = ctx.R13;
            uint spRestoreAddr = spRestore;
            // Only R3 and R4 are popped, and the return target is LR itself rather than a stacked
            // value.
            ctx.R3 = Memory.Read32(spRestoreAddr);
            ctx.R4 = Memory.Read32(spRestoreAddr + 4);
            Scheduler.Cycles -= SequentialSaving(spRestoreAddr, 2, false);
            ctx.R13 = spRestore + 8U;
            uint spReturn = ctx.R14;
            Scheduler.Cycles += JumpCycles(spReturn, (spReturn & 1U) != 0U);
            // A target from 0x01FF8F5A up to 0x01FF8F7C counts as an invalid return into this
            // routine.
            if ((spReturn & ~1U) != returnReturnPc)
            {
                if ((spReturn & ~1U) - 0x01FF8F5AU < 34U)
                {
                    throw JumpError("FUN_01FF8F58", 0x01FF8F74U, spReturn);
                }
                uint alt = ctx.R14;
                IndirectJump(ctx, spReturn);
                TailJump(ctx, alt, returnReturnPc);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
