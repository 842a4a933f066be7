/*
 * Reads a record picked through a chain of global pointers and writes its values into the
 * structure passed in R0, running one Thumb routine against the ARM9 context. The argument stays
 * in R5. The word at 0x021179c8 leads to an index byte and a block pointer, and that index picks a
 * table entry whose stored offset locates a record (R4) inside the block. The record's first
 * halfword holds flags. Bit 1 ORs 2 into the argument's first word. Otherwise, bit 3 clear copies
 * nine signed halfwords into words at offsets 40 to 72, and bit 3 set calls FUN_01FF9E80 and then
 * scatters four values through the byte table at 0x020e29e8. Each exit pops the saved registers
 * and either returns or redirects to the popped address. The resume checks let a scheduler unwind
 * re-enter at any labelled point.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_01FF9FC4(RecompContext ctx)
        {
            NoteEntry(0x01ff9fc4U);
            // Caller's return address with the Thumb bit cleared. Each exit compares the popped
            // return address against it to tell a plain return from a redirected one.
            uint _ret_01ff9fc4 = ctx.R14 & ~1U;
            // While a resume is pending, control skips the prologue and jumps straight to the
            // recorded label. The stack frame and registers are then expected to already hold the
            // state they had at that point.
            if (HasPendingResume) { if (TakePendingResume(0x01ff9ff0U)) goto _r_01ff9ff0; if (TakePendingResume(0x01ff9ff2U)) goto _r_01ff9ff2; if (TakePendingResume(0x01ff9ffcU)) goto _r_01ff9ffc; if (TakePendingResume(0x01ff9ffeU)) goto _r_01ff9ffe; if (TakePendingResume(0x01ffa00aU)) goto _r_01ffa00a; if (TakePendingResume(0x01ffa030U)) goto _r_01ffa030; if (TakePendingResume(0x01ffa040U)) goto _r_01ffa040; if (TakePendingResume(0x01ffa044U)) goto _r_01ffa044; if (TakePendingResume(0x01ffa06cU)) goto _r_01ffa06c; if (TakePendingResume(0x01ffa082U)) goto _r_01ffa082; if (TakePendingResume(0x01ffa090U)) goto _r_01ffa090; if (TakePendingResume(0x01ffa0c6U)) goto _r_01ffa0c6; }
            Scheduler.Cycles += 12L;
            NoteBlock(ctx, 0x01ff9fc4U);
            // Scheduled events run before the body once the cycle count reaches the next event
            // time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x01ff9fc4U); }
            uint r13_1d = ctx.R13;
            // Six words (R3 to R7 and R14) are saved below the stack pointer. They are read back
            // in the same order at every exit.
            uint r13c = r13_1d - 24U;
            Write32(r13c, ctx.R3);
            Write32(r13c + 4U, ctx.R4);
            Write32(r13c + 8U, ctx.R5);
            Write32(r13c + 12U, ctx.R6);
            Write32(r13c + 16U, ctx.R7);
            Write32(r13c + 20U, ctx.R14);
            // The amount SequentialSaving reports for a six-word sequential store is taken back
            // off the cycle count.
            Scheduler.Cycles -= SequentialSaving(r13c, 6, true);
            ctx.R13 = r13_1d - 24U;
            // Eight more bytes give two local words. SP+0 later holds a 4-bit row index and SP+4 a
            // scratch constant. Each exit adds the eight back before popping.
            ctx.R13 -= 8U;
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x021179c8U;
            // R1 becomes the pointer stored at 0x021179c8. Through it, R0 is loaded from its first
            // word and R1 from its word at 0xFC.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R1);
            ctx.R1 += 0xfcU;
            ctx.R1 = Word(ctx.R1);
            // R0 is the byte at offset 1 of the first pointed-to structure and serves as the entry
            // index below.
            ctx.R0 = Read8(ctx.R0 + 1U);

            uint cmp11c = ctx.R1;
            ctx.Z = cmp11c == 0U;
            // A null block pointer leaves no record, so R4 becomes 0.
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ff9ffc;
            }
            else { Scheduler.Cycles += 1L; }
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ff9ff0;
            }
            else { Scheduler.Cycles += 3L; }
            // Byte 1 of the block is the entry count. An index at or above it yields entry address
            // 0.
            ctx.R2 = Read8(ctx.R1 + 1U);
            uint cmp144 = ctx.R0;
            uint cmp148 = ctx.R2;
            ctx.C = cmp144 >= cmp148;
            if (ctx.C) {
                Scheduler.Cycles += 2L;
                goto _r_01ff9ff0;
            }
            else { Scheduler.Cycles += 7L; }
            // The entry address is computed as block + offset + 4 + stride × index, where offset
            // is the halfword at block+6 and stride is the halfword stored at block+offset.
            // Example: offset 0x10, stride 4, index 2 gives block+0x1C.
            ctx.R2 = Halfword(ctx.R1 + 6U);
            ctx.R3 = ctx.R1 + ctx.R2;
            ctx.R2 = Halfword(ctx.R1 + ctx.R2);
            ctx.R3 += 4U;
            uint mul174 = ctx.R2 * ctx.R0;
            ctx.R0 = mul174;
            ctx.R0 = ctx.R3 + ctx.R0;
            Scheduler.Cycles += 2L;
            goto _r_01ff9ff2;
            _r_01ff9ff0:;
            Scheduler.Cycles += 1L;
            ctx.R0 = 0U;
            _r_01ff9ff2:;
            Scheduler.Cycles += 2L;
            uint cmp184 = ctx.R0;
            ctx.Z = cmp184 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ff9ffc;
            }
            else { Scheduler.Cycles += 3L; }
            // The entry holds an offset from the block start, so R4 = block + that word is the
            // record address.
            ctx.R0 = Word(ctx.R0);
            ctx.R4 = ctx.R1 + ctx.R0;
            Scheduler.Cycles += 2L;
            goto _r_01ff9ffe;
            _r_01ff9ffc:;
            Scheduler.Cycles += 1L;
            ctx.R4 = 0U;
            _r_01ff9ffe:;
            Scheduler.Cycles += 5L;
            // R2 keeps the record's flag halfword for the tests that follow.
            ctx.R2 = Halfword(ctx.R4);
            ctx.R0 = 1U;
            // R1 points at the record's halfword data. With flag bit 0 set it is R4+4; with bit 0
            // clear it is R4+16.
            ctx.R1 = ctx.R4 + 4U;
            uint and1ac = ctx.R0 & ctx.R2;
            ctx.Z = and1ac == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa00a;
            }
            else { Scheduler.Cycles += 1L; }
            ctx.R1 += 12U;
            _r_01ffa00a:;
            Scheduler.Cycles += 4L;
            ctx.R0 = 2U;
            // Adding zero copies the flags into R3 and always leaves C and V cleared.
            uint ls1b4 = ctx.R2;
            uint add1b8_lhs = ls1b4;
            uint add1b8_rhs = 0U;
            uint add1b8 = add1b8_lhs + add1b8_rhs;
            ctx.C = add1b8 < add1b8_lhs;
            ctx.V = ((int)((add1b8_lhs ^ add1b8) & (add1b8_rhs ^ add1b8)) < 0);
            ctx.R3 = add1b8;
            uint and1bc = ctx.R3 & ctx.R0;
            ctx.Z = and1bc == 0;
            // Flag bit 1 takes the short path that only ORs 2 into the argument's first word.
            if (!ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa0c6;
            }
            else { Scheduler.Cycles += 3L; }
            ctx.R3 = 8U;
            uint and1c4 = ctx.R3 & ctx.R2;
            ctx.Z = and1c4 == 0;
            // With flag bit 3 clear, the record is copied out directly. With it set, the
            // call-and-scatter path below runs.
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa090;
            }
            else { Scheduler.Cycles += 12L; }
            // R0 is 2 here, so R7 is the signed halfword at R1+2, and R6 (loaded below) is the one
            // at R1+0.
            ctx.R7 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = 240U;
            Write32(ctx.R13 + 4U, ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R2;
            // Flag bits 4 to 7 become a row number 0 to 15, kept at SP+0. Example: flags 0x0138
            // give row 3.
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            Write32(ctx.R13 + 0U, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R3 = 0U;
            uint ldr1dc = ctx.R3;
            // The call receives R0 = argument+40, R1 = data pointer, R2 = flags and R3 = 0.
            uint add1e8_lhs = ctx.R0;
            uint add1e8_rhs = 40U;
            uint add1e8 = add1e8_lhs + add1e8_rhs;
            ctx.N = (int)add1e8 < 0;
            ctx.Z = add1e8 == 0;
            ctx.C = add1e8 < add1e8_lhs;
            ctx.V = ((int)((add1e8_lhs ^ add1e8) & (add1e8_rhs ^ add1e8)) < 0);
            ctx.R0 = add1e8;
            ctx.R6 = SignedHalfword(ctx.R1 + ldr1dc);
            Scheduler.Cycles += 2L;
            // The return address carries bit 0 set to mark Thumb state.
            ctx.R14 = 0x01ffa031U;
            PushActiveCall(0x01ffa030U);
            Funcs.FUN_01FF9E80(ctx);
            PopActiveCall();
            // During an unwind the method returns here unless this call site is the resume target.
            if (IsUnwinding && !TryResumeAt(0x01ffa030U)) { return; }
            _r_01ffa030:;
            Scheduler.Cycles += 6L;
            ctx.R0 = Word(ctx.R13 + 4U);
            ctx.R1 = Halfword(ctx.R4);
            // 240 + 16 turns the local into 256 (0x100), which is then used as the mask for flag
            // bit 8.
            ctx.R0 += 16U;
            Write32(ctx.R13 + 4U, ctx.R0);
            uint and25c = ctx.R0 & ctx.R1;
            ctx.Z = and25c == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa040;
            }
            else { Scheduler.Cycles += 3L; }
            // Flag bit 8 selects -4096 (0xFFFFF000); otherwise 8 << 9 gives 4096.
            ctx.R1 = 0xfffff000U;
            Scheduler.Cycles += 2L;
            goto _r_01ffa044;
            _r_01ffa040:;
            Scheduler.Cycles += 2L;
            ctx.R0 = 8U;
            ctx.R1 = ctx.R0 << 9;
            _r_01ffa044:;
            Scheduler.Cycles += 21L;
            ctx.R0 = Word(ctx.R13 + 0U);
            // Rows of the table at 0x020e29e8 are four bytes wide, so row×4 indexes both the first
            // slot and the table row.
            ctx.R0 = ctx.R0 << 2;
            ctx.R2 = ctx.R5 + ctx.R0;
            // The ±4096 value goes into word slot row at argument+40.
            Write32(ctx.R2 + 40U, ctx.R1);
            ctx.R1 = 0x020e29e8U;
            // Each table byte is a slot number: the value is written at argument + 40 + slot×4.
            // Bytes 0 and 1 place R6 and R7.
            ctx.R1 = Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            Write32(ctx.R1 + 40U, ctx.R6);
            ctx.R1 = 0x020e29e9U;
            ctx.R1 = Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            Write32(ctx.R1 + 40U, ctx.R7);
            ctx.R1 = 2U;
            ctx.R2 = Halfword(ctx.R4);
            ctx.R1 = ctx.R1 << 8;
            // 2 << 8 is flag bit 9, which negates R7 before table byte 2 places it.
            uint and2e8 = ctx.R1 & ctx.R2;
            ctx.Z = and2e8 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa06c;
            }
            else { Scheduler.Cycles += 1L; }
            ctx.R7 = 0U - ctx.R7;
            _r_01ffa06c:;
            Scheduler.Cycles += 11L;
            ctx.R1 = 0x020e29eaU;
            ctx.R1 = Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = ctx.R5 + ctx.R1;
            Write32(ctx.R1 + 40U, ctx.R7);
            ctx.R2 = Halfword(ctx.R4);
            ctx.R1 = 1U;
            // 1 << 10 is flag bit 10, which negates R6 before table byte 3 places it.
            ctx.R1 = ctx.R1 << 10;
            uint and304 = ctx.R1 & ctx.R2;
            ctx.Z = and304 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2L;
                goto _r_01ffa082;
            }
            else { Scheduler.Cycles += 1L; }
            ctx.R6 = 0U - ctx.R6;
            _r_01ffa082:;
            Scheduler.Cycles += 9L;
            ctx.R1 = 0x020e29ebU;
            // The two local words are released before the saved registers are popped.
            ctx.R13 += 8U;
            ctx.R0 = Read8(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            uint add324_lhs = ctx.R5;
            uint add324_rhs = ctx.R0;
            uint add324 = add324_lhs + add324_rhs;
            ctx.N = (int)add324 < 0;
            ctx.Z = add324 == 0;
            ctx.C = add324 < add324_lhs;
            ctx.V = ((int)((add324_lhs ^ add324) & (add324_rhs ^ add324)) < 0);
            ctx.R0 = add324;
            Write32(ctx.R0 + 40U, ctx.R6);
            uint r13_336 = ctx.R13;
            uint ea328 = r13_336;
            ctx.R3 = Read32(ea328);
            ctx.R4 = Read32(ea328 + 4U);
            ctx.R5 = Read32(ea328 + 8U);
            ctx.R6 = Read32(ea328 + 12U);
            ctx.R7 = Read32(ea328 + 16U);
            uint _jumptmp_337 = Read32(ea328 + 20U);
            Scheduler.Cycles -= SequentialSaving(ea328, 6, false);
            ctx.R13 = r13_336 + 24U;
            Scheduler.Cycles += JumpCycles(_jumptmp_337, (_jumptmp_337 & 1U) != 0);
            // A popped address that differs from the caller's return address is treated as a jump.
            if ((_jumptmp_337 & ~1U) != _ret_01ff9fc4) {
                switch (_jumptmp_337 & ~1U) {
                case 0x01ff9ff0U: goto _r_01ff9ff0;
                case 0x01ff9ff2U: goto _r_01ff9ff2;
                case 0x01ff9ffcU: goto _r_01ff9ffc;
                case 0x01ff9ffeU: goto _r_01ff9ffe;
                case 0x01ffa00aU: goto _r_01ffa00a;
                case 0x01ffa040U: goto _r_01ffa040;
                case 0x01ffa044U: goto _r_01ffa044;
                case 0x01ffa06cU: goto _r_01ffa06c;
                case 0x01ffa082U: goto _r_01ffa082;
                case 0x01ffa090U: goto _r_01ffa090;
                case 0x01ffa0c6U: goto _r_01ffa0c6;
                }
                // Targets inside the routine body without a label throw. Example: 0x01FFA000 gives
                // 0x3A, which is below 0x122. Addresses below 0x01FF9FC6 wrap to large values and
                // go to IndirectJump.
                uint _lfti_337 = (_jumptmp_337 & ~1U) - 0x01ff9fc6U;
                if (_lfti_337 < 0x122U) { throw JumpError("FUN_01FF9FC4", 0x01ffa08eU, _jumptmp_337); }
                uint _cont_337 = ctx.R14;
                IndirectJump(ctx, _jumptmp_337);
                // After the indirect jump, execution continues toward the saved R14 with the
                // original return address.
                TailJump(ctx, _cont_337, _ret_01ff9fc4);
            }
            // The Thumb state bit (CPSR bit 5) is set from bit 0 of the return address on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_jumptmp_337 & 0x1U) << 5), 0xFF);
            return;
            _r_01ffa090:;
            Scheduler.Cycles += 28L;
            // R0 is 2 here, so the halfword at R4+2 lands at argument+40.
            ctx.R2 = SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R13 += 8U;
            Write32(ctx.R5 + 40U, ctx.R2);
            ctx.R2 = 0U;
            // The eight signed halfwords at R1+0 through R1+14 become words at argument+44 through
            // argument+72.
            ctx.R2 = SignedHalfword(ctx.R1 + ctx.R2);
            Write32(ctx.R5 + 44U, ctx.R2);
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 48U, ctx.R0);
            ctx.R0 = 4U;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 52U, ctx.R0);
            ctx.R0 = 6U;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 56U, ctx.R0);
            ctx.R0 = 8U;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 60U, ctx.R0);
            ctx.R0 = 10U;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 64U, ctx.R0);
            ctx.R0 = 12U;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 68U, ctx.R0);
            // This is a move of 14 that also sets N and Z from the constant, so both end up
            // cleared.
            uint xor508 = 14U;
            ctx.N = (xor508 >> 31) != 0;
            ctx.Z = xor508 == 0;
            ctx.R0 = xor508;
            ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
            Write32(ctx.R5 + 72U, ctx.R0);
            uint r13_518 = ctx.R13;
            uint ea510 = r13_518;
            ctx.R3 = Read32(ea510);
            ctx.R4 = Read32(ea510 + 4U);
            ctx.R5 = Read32(ea510 + 8U);
            ctx.R6 = Read32(ea510 + 12U);
            ctx.R7 = Read32(ea510 + 16U);
            uint _jumptmp_519 = Read32(ea510 + 20U);
            Scheduler.Cycles -= SequentialSaving(ea510, 6, false);
            ctx.R13 = r13_518 + 24U;
            Scheduler.Cycles += JumpCycles(_jumptmp_519, (_jumptmp_519 & 1U) != 0);
            // This is the same return handling as the first exit, applied to the register pop of
            // the copy path.
            if ((_jumptmp_519 & ~1U) != _ret_01ff9fc4) {
                switch (_jumptmp_519 & ~1U) {
                case 0x01ff9ff0U: goto _r_01ff9ff0;
                case 0x01ff9ff2U: goto _r_01ff9ff2;
                case 0x01ff9ffcU: goto _r_01ff9ffc;
                case 0x01ff9ffeU: goto _r_01ff9ffe;
                case 0x01ffa00aU: goto _r_01ffa00a;
                case 0x01ffa040U: goto _r_01ffa040;
                case 0x01ffa044U: goto _r_01ffa044;
                case 0x01ffa06cU: goto _r_01ffa06c;
                case 0x01ffa082U: goto _r_01ffa082;
                case 0x01ffa090U: goto _r_01ffa090;
                case 0x01ffa0c6U: goto _r_01ffa0c6;
                }
                uint _lfti_519 = (_jumptmp_519 & ~1U) - 0x01ff9fc6U;
                if (_lfti_519 < 0x122U) { throw JumpError("FUN_01FF9FC4", 0x01ffa0c4U, _jumptmp_519); }
                uint _cont_519 = ctx.R14;
                IndirectJump(ctx, _jumptmp_519);
                TailJump(ctx, _cont_519, _ret_01ff9fc4);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_jumptmp_519 & 0x1U) << 5), 0xFF);
            return;
            _r_01ffa0c6:;
            Scheduler.Cycles += 6L;
            ctx.R1 = Word(ctx.R5);
            uint or618 = ctx.R0 | ctx.R1;
            ctx.N = (or618 >> 31) != 0;
            ctx.Z = or618 == 0;
            ctx.R0 = or618;
            Write32(ctx.R5, ctx.R0);
            ctx.R13 += 8U;
            uint r13_630 = ctx.R13;
            uint ea628 = r13_630;
            ctx.R3 = Read32(ea628);
            ctx.R4 = Read32(ea628 + 4U);
            ctx.R5 = Read32(ea628 + 8U);
            ctx.R6 = Read32(ea628 + 12U);
            ctx.R7 = Read32(ea628 + 16U);
            uint _jumptmp_632 = Read32(ea628 + 20U);
            Scheduler.Cycles -= SequentialSaving(ea628, 6, false);
            ctx.R13 = r13_630 + 24U;
            Scheduler.Cycles += JumpCycles(_jumptmp_632, (_jumptmp_632 & 1U) != 0);
            // This is the same return handling, applied to the flag-bit-1 path.
            if ((_jumptmp_632 & ~1U) != _ret_01ff9fc4) {
                switch (_jumptmp_632 & ~1U) {
                case 0x01ff9ff0U: goto _r_01ff9ff0;
                case 0x01ff9ff2U: goto _r_01ff9ff2;
                case 0x01ff9ffcU: goto _r_01ff9ffc;
                case 0x01ff9ffeU: goto _r_01ff9ffe;
                case 0x01ffa00aU: goto _r_01ffa00a;
                case 0x01ffa040U: goto _r_01ffa040;
                case 0x01ffa044U: goto _r_01ffa044;
                case 0x01ffa06cU: goto _r_01ffa06c;
                case 0x01ffa082U: goto _r_01ffa082;
                case 0x01ffa090U: goto _r_01ffa090;
                case 0x01ffa0c6U: goto _r_01ffa0c6;
                }
                uint _lfti_632 = (_jumptmp_632 & ~1U) - 0x01ff9fc6U;
                if (_lfti_632 < 0x122U) { throw JumpError("FUN_01FF9FC4", 0x01ffa0ceU, _jumptmp_632); }
                uint _cont_632 = ctx.R14;
                IndirectJump(ctx, _jumptmp_632);
                TailJump(ctx, _cont_632, _ret_01ff9fc4);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((_jumptmp_632 & 0x1U) << 5), 0xFF);
        }
    }
}
