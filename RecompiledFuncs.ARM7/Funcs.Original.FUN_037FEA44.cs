/*
 * Emulates a Thumb routine that runs its main step only while a guard word is zero, returning 1 in
 * R0 when the step ran and 0 otherwise. It returns 0 if either of the first two helper calls
 * leaves 0 in R0, or if the word whose address is stored at 0x037FEA98 is already nonzero.
 * Otherwise it calls three more helpers, passing a 64-bit sum and three stack words to the last
 * one, and then stores 1 into the guard word. Each call site records its return address so an
 * unwind can re-enter at the matching label. The epilogue sends the popped return address to the
 * caller, to a local label, or through an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Status: analyzable */
        /// <summary>
        /// Address Range: 0x037FEA44 - 0x037FEAA8
        /// </summary>
        public static void FUN_037FEA44(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEA44);
            // This is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped target against it to tell a plain return from any other jump.
            uint r14 = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the call that
            // was active, so the register push is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FEA4A))
                    goto L_37FEA4A;
                if (Recomp.TakePendingResume(0x037FEA52))
                    goto L_37FEA52;
                if (Recomp.TakePendingResume(0x037FEA56))
                    goto L_37FEA56;
                if (Recomp.TakePendingResume(0x037FEA5A))
                    goto L_37FEA5A;
                if (Recomp.TakePendingResume(0x037FEA64))
                    goto L_37FEA64;
                if (Recomp.TakePendingResume(0x037FEA6C))
                    goto L_37FEA6C;
                if (Recomp.TakePendingResume(0x037FEA70))
                    goto L_37FEA70;
                if (Recomp.TakePendingResume(0x037FEA8C))
                    goto L_37FEA8C;
                if (Recomp.TakePendingResume(0x037FEA90))
                    goto L_37FEA90;
            }
            // The block's cycles are charged before it runs, and if the count has reached the
            // scheduler's next event, pending events are handled before the first instruction.
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FEA44);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FEA44);
            /* 037fea44: push {r1, r2, r3, r4, r5, r6, r7, lr} */
            {
                uint _spT = ctx.R13;
                // Eight registers are stored upward from SP − 32, with the lowest register at the
                // lowest address; for example, SP 0x03800000 puts R1 at 0x037FFFE0 and LR at
                // 0x037FFFFC, and SP ends at 0x037FFFE0.
                uint _spA = _spT - 4u * 8;
                Memory.Write32(_spA, ctx.R1);
                Memory.Write32(_spA + 4, ctx.R2);
                Memory.Write32(_spA + 8, ctx.R3);
                Memory.Write32(_spA + 12, ctx.R4);
                Memory.Write32(_spA + 16, ctx.R5);
                Memory.Write32(_spA + 20, ctx.R6);
                Memory.Write32(_spA + 24, ctx.R7);
                Memory.Write32(_spA + 28, ctx.R14);
                // The block charge is reduced by whatever SequentialSaving reports for eight
                // consecutive words at this address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spA, 8);
                ctx.R13 = _spT - 4u * 8;
            }
            /* 037fea46: bl 0x037feaa8 */
            Scheduler.Cycles += 4;
            // The link value is the return address 0x037FEA4A with bit 0 set, which marks a Thumb
            // return.
            ctx.R14 = 0x037FEA4B;
            // The return point is recorded as the active call so an unwind inside the callee can
            // resume at L_37FEA4A; if an unwind cannot resume here, this method returns at once.
            Recomp.PushActiveCall(0x037FEA4A);
            Funcs.FUN_037FEAA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEA4A))
                return;
L_37FEA4A:
            /* 037fea4a: cmp r0, #0 */
            Scheduler.Cycles += 4;
            {
                uint _a = ctx.R0, _b = 0u, _r = _a - _b;
                // The flags follow a compare with zero: N comes from bit 31, Z is set when R0 is
                // zero, C is always set since any value is >= 0, and V is always clear.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            /* 037fea4c: beq 0x037fea56 */
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                // A zero result from the first helper goes straight to the path that returns 0.
                goto L_37FEA56;
            }
            Scheduler.Cycles += 4;
            /* 037fea4e: bl 0x037feab4 */
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEA53;
            Recomp.PushActiveCall(0x037FEA52);
            Funcs.FUN_037FEAB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEA52))
                return;
L_37FEA52:
            /* 037fea52: cmp r0, #0 */
            Scheduler.Cycles += 4;
            {
                uint _a = ctx.R0, _b = 0u, _r = _a - _b;
                ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            /* 037fea54: bne 0x037fea5a */
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 4;
                // A nonzero result from the second helper continues to the guard check, while a
                // zero result falls through to L_37FEA56 and returns 0.
                goto L_37FEA5A;
            }
// This is reached when either helper returns 0 or the guard word is nonzero; R0 becomes 0, with N
// and Z set from it, before the jump to the epilogue.
L_37FEA56:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FEA56);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x037FEA56);
            /* 037fea56: movs r0, #0 */
            {
                uint _r = 0u;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                ctx.R0 = _r;
            }
            /* 037fea58: b 0x037fea90 */
            Scheduler.Cycles += 4;
            goto L_37FEA90;
L_37FEA5A:
            /* 037fea5a: ldr r4, [pc, #0x3c] */
            Scheduler.Cycles += 12;
            // R4 gets the guard word's address from the word at 0x037FEA98, and the store at
            // 0x037FEA8E writes through R4 again.
            ctx.R4 = Loads.Word(0x037FEA98);
            /* 037fea5c: ldr r0, [r4] */
            ctx.R0 = Loads.Word(ctx.R4);
            /* 037fea5e: cmp r0, #0 */
            {
                uint _a = ctx.R0, _b = 0u, _r = _a - _b;
                ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            /* 037fea60: beq 0x037fea64 */
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 2;
                /* 037fea62: b 0x037fea56 */
                Scheduler.Cycles += 4;
                // A nonzero guard word skips the main step and returns 0; the end of that step
                // writes 1 to this same word.
                goto L_37FEA56;
            }
L_37FEA64:
            /* 037fea64: ldr r7, [pc, #0x34] */
            Scheduler.Cycles += 10;
            // R7 keeps the word from 0x037FEA9C; it is passed in R0 to FUN_037FEAC0 and again as
            // R0 to FUN_037FEAD8.
            ctx.R7 = Loads.Word(0x037FEA9C);
            /* 037fea66: adds r0, r7, #0 */
            {
                uint _a = ctx.R7, _b = 0u, _r = _a + _b;
                // Adding zero copies R7 into R0 and always leaves C and V clear.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            /* 037fea68: bl 0x037feac0 */
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEA6D;
            Recomp.PushActiveCall(0x037FEA6C);
            Funcs.FUN_037FEAC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEA6C))
                return;
L_37FEA6C:
            Scheduler.Cycles += 4;
            /* 037fea6c: bl 0x037feacc */
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEA71;
            Recomp.PushActiveCall(0x037FEA70);
            Funcs.FUN_037FEACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEA70))
                return;
// The following steps build the arguments for FUN_037FEAD8. R0 is R7, and R1:R2 is the 64-bit
// value in R0:R1 returned by FUN_037FEACC plus the word at 0x037FEAA4, which stays in R3. The
// stack gets [SP] = 0, [SP+4] = the word at 0x037FEAA0 and [SP+8] = 0; these are the slots the
// final pop loads into R1–R3.
L_37FEA70:
            Scheduler.Cycles += 32;
            /* 037fea70: mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* 037fea72: ldr r0, [pc, #0x2c] */
            ctx.R0 = Loads.Word(0x037FEAA0);
            /* 037fea74: ldr r3, [pc, #0x2c] */
            ctx.R3 = Loads.Word(0x037FEAA4);
            /* 037fea76: str r0, [sp, #4] */
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            /* 037fea78: movs r2, #0 */
            ctx.R2 = 0u;
            /* 037fea7a: str r2, [sp, #8] */
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            /* 037fea7c: mov r6, r1 */
            ctx.R6 = ctx.R1;
            /* 037fea7e: mov r0, r7 */
            ctx.R0 = ctx.R7;
            /* 037fea80: adds r1, r5, r3 */
            {
                uint _a = ctx.R5, _b = ctx.R3, _r = _a + _b;
                // Only C is set here, and the ADC at 0x037FEA82 adds it into R6; for example, R5 =
                // 0xFFFFFFF0 and R3 = 0x20 give R1 = 0x10 with C set, so R6 becomes the old R1
                // plus 1.
                ctx.C = _r < _a;
                ctx.R1 = _r;
            }
            /* 037fea82: adcs r6, r2 */
            ctx.R6 = ctx.R6 + ctx.R2 + (ctx.C ? 1u : 0u);
            /* 037fea84: str r2, [sp] */
            Memory.Write32(ctx.R13, ctx.R2);
            /* 037fea86: adds r2, r6, #0 */
            {
                // The high word is copied into R2 by adding zero, which sets N and Z from it and
                // clears C and V.
                uint _a = ctx.R6, _b = 0u, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            /* 037fea88: bl 0x037fead8 */
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FEA8D;
            Recomp.PushActiveCall(0x037FEA8C);
            Funcs.FUN_037FEAD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FEA8C))
                return;
L_37FEA8C:
            /* 037fea8c: movs r0, #1 */
            Scheduler.Cycles += 4;
            {
                // On success, R0 = 1 is both the return value and the value stored through R4,
                // which makes the guard word nonzero so later calls take the return-0 path.
                uint _r = 1u;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0u;
                ctx.R0 = _r;
            }
            /* 037fea8e: str r0, [r4] */
            Memory.Write32(ctx.R4, ctx.R0);
// Both outcomes share this epilogue: R1–R7 come back from the frame, then the saved LR is popped
// into R3 as the branch target, so R3 does not keep the value just restored.
L_37FEA90:
            /* 037fea90: pop {r1, r2, r3, r4, r5, r6, r7} */
            Scheduler.Cycles += 10;
            {
                uint _spT = ctx.R13;
                uint _spA = _spT;
                ctx.R1 = Memory.Read32(_spA);
                ctx.R2 = Memory.Read32(_spA + 4);
                ctx.R3 = Memory.Read32(_spA + 8);
                ctx.R4 = Memory.Read32(_spA + 12);
                ctx.R5 = Memory.Read32(_spA + 16);
                ctx.R6 = Memory.Read32(_spA + 20);
                ctx.R7 = Memory.Read32(_spA + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spA, 7);
                // SP moves up 28 bytes for seven words, and the separate pop below adds the last
                // 4, which undoes the 32-byte push.
                ctx.R13 = _spT + 4u * 7;
            }
            /* 037fea92: pop {r3} */
            {
                uint _spT = ctx.R13;
                ctx.R3 = Memory.Read32(_spT);
                ctx.R13 = _spT + 4;
            }
            /* 037fea94: bx r3 */
            uint _sel = ctx.R3;
            // The branch cost depends on the target and on whether its bit 0 selects Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(_sel, (_sel & 1) != 0);
            // A target equal to the caller's return address, with bit 0 ignored, is a normal
            // return.
            if ((_sel & ~1u) == r14)
                goto __return__;
            uint _pc = _sel & ~1u;
            // Targets that are labels in this method continue here instead of leaving it.
            if (_pc == 0x037FEA56)
                goto L_37FEA56;
            if (_pc == 0x037FEA5A)
                goto L_37FEA5A;
            if (_pc == 0x037FEA64)
                goto L_37FEA64;
            if (_pc == 0x037FEA90)
                goto L_37FEA90;
            // Any other target from 0x037FEA46 through 0x037FEA95 raises a jump error. Unsigned
            // wrap keeps lower addresses out: 0x037FEA40 gives 0xFFFFFFFA, while 0x037FEA4A gives
            // 4 and throws.
            if (_pc - 0x037FEA46u < 80u)
                throw Recomp.JumpError("FUN_037FEA44", 0x037FEA94, _sel);
            // Targets outside the method go through IndirectJump, and the link value saved before
            // it is then passed to TailJump along with the entry return address.
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _sel);
            Recomp.TailJump(ctx, _ret, r14);
// CPSR bit 5, the Thumb state bit, is set from bit 0 of the branch target, and 0xFF is passed as
// the mask.
__return__:
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (_sel & 1u) << 5, 0xFF);
        }
    }
}
