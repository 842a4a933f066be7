/*
 * Carries out an ARM7 routine on the register file held in ctx, updating guest registers,
 * condition flags, guest memory and Scheduler.Cycles as it goes. After saving R3–R9 and R14 on the
 * guest stack, it loads a base pointer R4 from a fixed address and a record pointer R5 from
 * R4+452. It then walks a decision tree over halfword fields of that record and of the block at
 * R4+836, updates words at R4+1380, +1384, +1388 and +1404, and calls other routines in Funcs.
 * Every call's return point is also a label, so a pending resume can re-enter partway through. A
 * shared epilogue pops the frame and then returns, jumps to an internal label, or leaves by an
 * indirect jump, depending on the popped link value.
 */
namespace RecompiledFuncs.ARM7;

using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All input and output pass through ctx and guest memory; nothing is returned.
        /// </summary>
        public static void FUN_027F2BA0(LibRecomp.RecompContext ctx) {
            // Reports entry with the routine's start value, the same value later given to
            // NoteBlock and HandleEvents.
            LibRecomp.ARM7.Recomp.NoteEntry(41888672);
            // Captured before any register is changed, with bit 0 cleared, so the epilogue can
            // tell a plain return to the caller from a jump elsewhere; TailJump also receives it.
            uint returnAddress = ctx.R14 & 0xfffffffe;
            // left, right, sum and diff hold the operands and result of each flag-setting compare
            // or add. frame, link and target are used only by the prologue and epilogue.
            uint stackPointer, frame, left, right, diff, sum, link, target, jumpTarget;
            // When a resume is pending, each known return address is offered in turn and the first
            // one accepted jumps straight to its label, skipping the prologue and block entry. If
            // none is accepted, execution falls through to the normal entry below.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888744)) {
                    goto L0;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888748)) {
                    goto L1;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888820)) {
                    goto L2;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888832)) {
                    goto L3;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888836)) {
                    goto L4;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888932)) {
                    goto L5;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888952)) {
                    goto L6;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888968)) {
                    goto L7;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888976)) {
                    goto L8;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41888984)) {
                    goto L9;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889004)) {
                    goto L10;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889024)) {
                    goto L11;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889028)) {
                    goto L12;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889036)) {
                    goto L13;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889060)) {
                    goto L14;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889072)) {
                    goto L15;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889076)) {
                    goto L16;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889100)) {
                    goto L17;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889108)) {
                    goto L18;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889140)) {
                    goto L19;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889220)) {
                    goto L20;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889256)) {
                    goto L21;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889268)) {
                    goto L22;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889296)) {
                    goto L23;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889304)) {
                    goto L24;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889308)) {
                    goto L25;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889340)) {
                    goto L26;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889352)) {
                    goto L27;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889360)) {
                    goto L28;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889408)) {
                    goto L29;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889412)) {
                    goto L30;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889424)) {
                    goto L31;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41889448)) {
                    goto L32;
                }
            }
            // The entry block is charged first, and any events that have come due are handled
            // before the body runs.
            Scheduler.Cycles += 0x40;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41888672);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41888672);
            }
            // The prologue stores R3–R9 and R14 in the 32 bytes below SP. The epilogue reads them
            // back from the same offsets 0..28.
            stackPointer = ctx.R13;
            frame = stackPointer - 32;
            NTRModern.ARM7.Memory.Write32(frame, ctx.R3);
            NTRModern.ARM7.Memory.Write32(frame + 4, ctx.R4);
            NTRModern.ARM7.Memory.Write32(frame + 8, ctx.R5);
            NTRModern.ARM7.Memory.Write32(frame + 12, ctx.R6);
            NTRModern.ARM7.Memory.Write32(frame + 16, ctx.R7);
            NTRModern.ARM7.Memory.Write32(frame + 20, ctx.R8);
            NTRModern.ARM7.Memory.Write32(frame + 24, ctx.R9);
            NTRModern.ARM7.Memory.Write32(frame + 28, ctx.R14);
            // The charge is reduced by whatever SequentialSaving reports for eight sequential
            // words starting at frame.
            Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(frame, 8);
            // SP is lowered only after all eight stores, so the frame that L32 reads starts
            // exactly at the new R13.
            ctx.R13 = stackPointer - 32;
            // This is a two-step pointer chain: a word at a fixed address gives R4, and R4 is the
            // base for every other field. R7 = R4+380, so R7+72 is R4+452, the word that R5 comes
            // from.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(41889456);
            ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R7 = ctx.R4 + 380;
            ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R7 + 72);
            // R1 gets another 0x400 a few lines later, ending as R4+1028, which the nibble test at
            // L1 reads.
            ctx.R1 = ctx.R4 + 4;
            left = ctx.R5;
            right = 1;
            // Adding 1 and testing for zero detects R5 == 0xFFFFFFFF. For example, 0xFFFFFFFF + 1
            // wraps to 0, so Z is set, C is set because sum < left, and V is clear. Such a record
            // pointer sends control straight to the epilogue.
            sum = left + right;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0;
            ctx.C = sum < left;
            // Signed overflow occurs only when both operands have the same sign and the result's
            // sign differs. For example, 0x7FFFFFFF + 1 gives 0x80000000, so V is set.
            ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
            // R0 and R6 are set before the branch, so every later path sees R0 = R4+796 (read at
            // +30) and R6 = R4+836.
            ctx.R0 = ctx.R4 + 796;
            ctx.R6 = ctx.R4 + 836;
            ctx.R1 = ctx.R1 + 0x400;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L32;
            }
            Scheduler.Cycles += 0x16;
            // Shifting left by 23 and then logically right by 31 isolates bit 8 of the halfword.
            // For example, 0x0100 becomes 0x80000000 and then 1, while 0x00FF gives 0. R2 starts
            // at 0 and is set at L1.
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 36);
            ctx.R2 = 0;
            ctx.R3 = ctx.R3 << 0x17;
            left = ctx.R3 >> 0x1f;
            ctx.Z = left == 0;
            ctx.R3 = left;
            // When bit 8 is clear, control falls into L0, which reads the halfword at R5+40. When
            // it is set, the halfword at R5+52 is read instead and L0 is skipped.
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 10;
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 52);
                Scheduler.Cycles += 0x16;
                goto L1;
            }
        L0:
            Scheduler.Cycles += 6;
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 40);
        L1:
            Scheduler.Cycles += 0x16;
            // Z is taken from the selected halfword before R3 is overwritten. The halfword load
            // does not touch flags, so the test still refers to the value read from +40 or +52. R2
            // becomes 1 when its bit 0 is set.
            left = ctx.R3 & 1;
            ctx.Z = left == 0;
            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 8);
            if (!ctx.Z) {
                ctx.R2 = 1;
            }
            // When the halfword at R6+8 equals 64, the L4 counter path is taken directly.
            // Otherwise control reaches the bit-8 test below.
            left = ctx.R3;
            right = 64;
            diff = left - right;
            ctx.Z = diff == 0;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L4;
            }
            Scheduler.Cycles += 0x16;
            // This isolates bit 8 of the halfword at R4+826. C receives bit 30 of the shifted
            // value, which is the halfword's bit 7. For example, 0x0180 shifts to 0xC0000000, so
            // R0 = 1 and C is set.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 30);
            ctx.R0 = ctx.R0 << 0x17;
            left = ctx.R0 >> 0x1f;
            ctx.N = (int)left < 0;
            ctx.Z = left == 0;
            ctx.C = (ctx.R0 & 1 << 0x1e) != 0;
            ctx.R0 = left;
            // When bit 8 is set, R2 is compared with 0, so Z then means "bit set but R2 clear".
            // When bit 8 is clear, Z is already true. Either way, Z leads to L2.
            if (!ctx.Z) {
                left = ctx.R2;
                right = 0;
                diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                // With bit 8 set and R2 nonzero, R3 must equal 32, and only then is the halfword
                // at R6+18 compared with 1. Failing either test goes to L2; passing both reaches
                // the nibble test.
                Scheduler.Cycles += 0x10;
                left = ctx.R3;
                right = 32;
                diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 18);
                }
                if (ctx.Z) {
                    left = ctx.R0;
                    right = 1;
                    diff = left - right;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 0x16;
                } else {
                    // Bits 4–7 of the halfword at R4+1028 are compared with 0x30. Any other value
                    // goes to L4, and 0x30 falls into L2. For example, 0x1234 masks to 0x30 and
                    // goes to L2, while 0x1244 masks to 0x40 and goes to L4.
                    Scheduler.Cycles += 0x12;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R1);
                    ctx.R0 = ctx.R0 & 0xf0;
                    left = ctx.R0;
                    right = 48;
                    diff = left - right;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.C = left >= right;
                    ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += 0x16;
                        goto L4;
                    }
                }
            }
        // R0 is the address R5 was loaded from (R4+452), and R1 is R5 itself. After the call, L3
        // goes straight to the epilogue.
        L2:
            Scheduler.Cycles += 0xc;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R7 + 72;
            Scheduler.Cycles += 4;
            ctx.R14 = 41888832;
            LibRecomp.ARM7.Recomp.PushActiveCall(41888832);
            Funcs.FUN_037F8860(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // If the callee left an unwind in progress, the routine continues only when
            // TryResumeAt accepts this call's return address. Otherwise it returns at once without
            // running its epilogue. The same check follows every call below.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41888832)) {
                return;
            }
        L3:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            goto L32;
        // Z comes from R2, so exactly one counter is incremented: the word at R4+1388 when R2 is
        // nonzero, or the word at R4+1384 when R2 is zero. Setting R9 to 1 between the tests does
        // not change flags.
        L4:
            Scheduler.Cycles += 100;
            left = ctx.R2;
            ctx.Z = left == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 1388);
            }
            // R9 = 1 makes L25 skip the record update and go to L30. Only L24 clears it.
            ctx.R9 = 1;
            if (!ctx.Z) {
                ctx.R0 = ctx.R0 + 1;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 1388, ctx.R0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 1384);
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 + 1;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 1384, ctx.R0);
            }
            // Bits 4–7 of the halfword at R5+24, minus one, are added to the word at R4+1380. For
            // example, 0x0035 masks to 0x30 and adds 3 - 1 = 2. A zero nibble adds 0xFFFFFFFF,
            // which decrements the word by one with wraparound.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 24);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 1380);
            ctx.R1 = ctx.R0 & 0xf0;
            // This is a signed divide-by-16 rounding step. Because R1 is at most 0xF0, R1 >> 3 is
            // at most 30, and shifting that right by 28 gives 0. The result is therefore exactly
            // R1 / 16.
            ctx.R0 = (uint)((int)ctx.R1 >> 3);
            ctx.R0 = ctx.R1 + (ctx.R0 >> 0x1c);
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            ctx.R0 = ctx.R0 - 1;
            ctx.R0 = ctx.R2 + ctx.R0;
            NTRModern.ARM7.Memory.Write32(ctx.R4 + 1380, ctx.R0);
            // The halfword at R6+12 selects the branch: 1 falls into L5, 2 or 3 go to L19, and any
            // other value goes to L25, then to L30 because R9 is still 1. R2 keeps this value for
            // the test in L19.
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 12);
            left = ctx.R2;
            right = 1;
            diff = left - right;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 0xc;
                left = ctx.R2 - 2;
                ctx.Z = left == 0;
                if (!ctx.Z) {
                    left = ctx.R2 - 3;
                    ctx.Z = left == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += 0x16;
                    goto L19;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 0x16;
                goto L25;
            }
        // When bit 0 of the halfword at R5+36 is set, control goes to L25. Otherwise FUN_027EC428
        // is called on R5+46, and its R0 result is kept in R8 for the later calls.
        L5:
            Scheduler.Cycles += 0xe;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 36);
            left = ctx.R0 & 1;
            ctx.N = (int)left < 0;
            ctx.Z = left == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5 + 46;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41888952;
            LibRecomp.ARM7.Recomp.PushActiveCall(41888952);
            Funcs.FUN_027EC428(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41888952)) {
                return;
            }
        L6:
            Scheduler.Cycles += 0xc;
            // A result of 0xFF skips the first FUN_027ECB04 call and goes directly to L8.
            ctx.R8 = ctx.R0;
            left = ctx.R8;
            right = 0xff;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L8;
            }
            // R0 still equals R8 here. A result of 64 from FUN_027ECB04 goes to L16. Any other
            // result falls into L8, which calls FUN_027ECB04 again with R8.
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41888968;
            LibRecomp.ARM7.Recomp.PushActiveCall(41888968);
            Funcs.FUN_027ECB04(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41888968)) {
                return;
            }
        L7:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 64;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L16;
            }
        L8:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41888984;
            LibRecomp.ARM7.Recomp.PushActiveCall(41888984);
            Funcs.FUN_027ECB04(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41888984)) {
                return;
            }
        L9:
            Scheduler.Cycles += 0xc;
            // R0 is set to R5+46 before the branch, so both paths share it. A result of 48 calls
            // FUN_027F2A34 with R1 = 0xA0. Any other result goes to L12, which uses R1 = 0xC0.
            left = ctx.R0;
            right = 48;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            ctx.R0 = ctx.R5 + 46;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L12;
            }
            Scheduler.Cycles += 8;
            ctx.R1 = 0xa0;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889004;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889004);
            Funcs.FUN_027F2A34(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889004)) {
                return;
            }
        // A nonzero result from FUN_027F2A34 goes to L25. Zero calls FUN_027F20F4(R5+46, 7), after
        // which L11 jumps to L14 to test that call's result.
        L10:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 0xc;
            ctx.R0 = ctx.R5 + 46;
            ctx.R1 = 7;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889024;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889024);
            Funcs.FUN_027F20F4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889024)) {
                return;
            }
        L11:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            goto L14;
        L12:
            Scheduler.Cycles += 8;
            ctx.R1 = 0xc0;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889036;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889036);
            Funcs.FUN_027F2A34(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889036)) {
                return;
            }
        // The 0xC0 path mirrors L10. A nonzero result goes to L25, while zero calls
        // FUN_027F28FC(R5+46, 7, 1) and falls into L14.
        L13:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 0x10;
            ctx.R0 = ctx.R5 + 46;
            ctx.R1 = 7;
            ctx.R2 = 1;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889060;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889060);
            Funcs.FUN_027F28FC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889060)) {
                return;
            }
        // Here the sense is reversed: zero goes to L25 without a call. A nonzero result is passed
        // on in R0 to FUN_027F1AEC, and then L15 goes to L25.
        L14:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889072;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889072);
            Funcs.FUN_027F1AEC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889072)) {
                return;
            }
        L15:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            goto L25;
        // Shifting left and then right by 16 keeps the low halfword of R8; for example, 0x12345678
        // becomes 0x5678. R1 becomes bit 12 of the halfword at R5+36.
        L16:
            Scheduler.Cycles += 0x1a;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = ctx.R8 << 0x10;
            ctx.R1 = ctx.R1 << 0x13;
            ctx.R0 = ctx.R0 >> 0x10;
            ctx.R1 = ctx.R1 >> 0x1f;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889100;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889100);
            Funcs.FUN_027EC868(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889100)) {
                return;
            }
        // FUN_027ECBA4 receives the full R8. Its R0 result is compared at L18.
        L17:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889108;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889108);
            Funcs.FUN_027ECBA4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889108)) {
                return;
            }
        // When the halfword at R5+58 equals the result, the word at R4+1404 is incremented and
        // control goes to L25. Otherwise control goes to L23 with R0 = R5+40.
        L18:
            Scheduler.Cycles += 0x1a;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 58);
            left = ctx.R1;
            right = ctx.R0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 1404);
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 + 1;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 1404, ctx.R0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5 + 40;
            Scheduler.Cycles += 0x16;
            goto L23;
        // This path handles R6+12 values 2 and 3. R1 keeps the halfword at R5+36 for the bit-13
        // test, and a set bit 0 exits to L25.
        L19:
            Scheduler.Cycles += 0xe;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 36);
            left = ctx.R1 & 1;
            ctx.Z = left == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            // A zero halfword at R6+14, or a set bit 13 in R1, goes to L21. That skips both the
            // mask update and the zero check in L20.
            Scheduler.Cycles += 0xe;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 14);
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L21;
            }
            Scheduler.Cycles += 8;
            left = ctx.R1 & 0x2000;
            ctx.N = (int)left < 0;
            ctx.Z = left == 0;
            ctx.C = false;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L21;
            }
            // When bit 0 of the halfword at R5+40 is set, the halfword at R6+142 is ANDed with the
            // word at one fixed address. Otherwise it is ANDed with the word at the next address
            // only when R2 is 2; when R2 is 3 it is left unchanged. The 16-bit store drops the
            // mask's upper bits.
            Scheduler.Cycles += 0x1e;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 40);
            left = ctx.R0 & 1;
            ctx.Z = left == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 142);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41889460);
            }
            if (!ctx.Z) {
                ctx.R0 = ctx.R1 & ctx.R0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R6 + 142, (ushort)ctx.R0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 0x14;
                left = ctx.R2 - 3;
                ctx.Z = left == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 142);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(41889464);
                }
                if (!ctx.Z) {
                    ctx.R0 = ctx.R1 & ctx.R0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R6 + 142, (ushort)ctx.R0);
                }
            }
        // The three compares are chained: each later load and test runs only while the previous
        // value was zero. FUN_027EA858 is therefore called with R0 = 1 only when the halfwords at
        // R6+142, R7+32 and R7+44 are all zero.
        L20:
            Scheduler.Cycles += 0x1e;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 142);
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R7 + 32);
            }
            if (ctx.Z) {
                left = ctx.R0;
                right = 0;
                diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R7 + 44);
            }
            if (ctx.Z) {
                left = ctx.R0;
                right = 0;
                diff = left - right;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 8;
                ctx.R0 = 1;
                Scheduler.Cycles += 0x16;
                ctx.R14 = 41889256;
                LibRecomp.ARM7.Recomp.PushActiveCall(41889256);
                Funcs.FUN_027EA858(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889256)) {
                    return;
                }
            }
        // R8 is replaced by the halfword at R6+136. This value feeds FUN_027ECBA4 and, later, the
        // L25 record update.
        L21:
            Scheduler.Cycles += 0xe;
            ctx.R8 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 136);
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889268;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889268);
            Funcs.FUN_027ECBA4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889268)) {
                return;
            }
        // This matches L18, including the R4+1404 increment when equal. The difference is that the
        // unequal path passes R5+46 instead of R5+40 as R0 to L23.
        L22:
            Scheduler.Cycles += 0x1a;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 58);
            left = ctx.R1;
            right = ctx.R0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 1404);
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 + 1;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write32(ctx.R4 + 1404, ctx.R0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L25;
            }
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R5 + 46;
        // FUN_027EAC68 is called with the R0 chosen at L18 or L22 and with R5+52. Clearing R9
        // afterwards is the only way L25 runs the record update.
        L23:
            Scheduler.Cycles += 8;
            ctx.R1 = ctx.R5 + 52;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889304;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889304);
            Funcs.FUN_027EAC68(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889304)) {
                return;
            }
        L24:
            Scheduler.Cycles += 4;
            ctx.R9 = 0;
        // R9 is nonzero on every path except after L24, and in that case control goes to L30. When
        // R9 is zero, the low halfword of R8 is stored at R5+18. FUN_027EC848 is then called with
        // it and with the low byte of the halfword at R5+34.
        L25:
            Scheduler.Cycles += 8;
            left = ctx.R9;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L30;
            }
            Scheduler.Cycles += 0x28;
            ctx.R0 = ctx.R8 << 0x10;
            ctx.R0 = ctx.R0 >> 0x10;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 18, (ushort)ctx.R0);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 34);
            ctx.R1 = ctx.R1 & 0xff;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889340;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889340);
            Funcs.FUN_027EC848(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889340)) {
                return;
            }
        // Next, FUN_027EC970 is called with R8 and the halfword at R5+58, followed by FUN_027EC9B0
        // with R8.
        L26:
            Scheduler.Cycles += 0xe;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 58);
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889352;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889352);
            Funcs.FUN_027EC970(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889352)) {
                return;
            }
        L27:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 0x16;
            ctx.R14 = 41889360;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889360);
            Funcs.FUN_027EC9B0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889360)) {
                return;
            }
        // The halfword at R5+32 minus 24 goes to +22, 0x180 goes to +12, and (value at +22 + 45)
        // >> 1 goes to +14. For example, 100 stores 76 and then (76 + 45) >> 1 = 60.
        L28:
            Scheduler.Cycles += 0x5e;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 32);
            ctx.R0 = 0x180;
            ctx.R1 = ctx.R1 - 24;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 22, (ushort)ctx.R1);
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 12, (ushort)ctx.R0);
            // The re-read picks up the 16-bit truncated value. For example, an R5+32 value of 10
            // stores 0xFFF2, which is read back as 65522, so (65522 + 45) >> 1 = 32783 is stored.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 22);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R0 + 45;
            ctx.R2 = ctx.R0 >> 1;
            // FUN_037F8CA0 gets the same arguments as the L30 call, R4+452 and R5. L29 then skips
            // L30 and goes to L31.
            ctx.R0 = ctx.R7 + 72;
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 14, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 41889408;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889408);
            Funcs.FUN_037F8CA0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889408)) {
                return;
            }
        L29:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 0x16;
            goto L31;
        // This is the same call as at L2, made here when R9 is still 1. It then falls into L31.
        L30:
            Scheduler.Cycles += 0xc;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R7 + 72;
            Scheduler.Cycles += 4;
            ctx.R14 = 41889424;
            LibRecomp.ARM7.Recomp.PushActiveCall(41889424);
            Funcs.FUN_037F8860(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889424)) {
                return;
            }
        // FUN_037F84F4(2, 6) is called only when the halfword at R7+80 is nonzero. Either way,
        // control reaches the epilogue.
        L31:
            Scheduler.Cycles += 0xe;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R7 + 80);
            left = ctx.R0;
            right = 0;
            diff = left - right;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0;
            ctx.C = left >= right;
            ctx.V = (int)((left ^ right) & (left ^ diff)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 0xc;
                ctx.R0 = 2;
                ctx.R1 = 6;
                Scheduler.Cycles += 4;
                ctx.R14 = 41889448;
                LibRecomp.ARM7.Recomp.PushActiveCall(41889448);
                Funcs.FUN_037F84F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41889448)) {
                    return;
                }
            }
        // Each pass pops the 32-byte frame written by the prologue, restores R3–R9 and R14, and
        // moves SP back up.
        L32:
            do {
                Scheduler.Cycles += 10;
                stackPointer = ctx.R13;
                frame = stackPointer;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(frame);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(frame + 4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(frame + 8);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(frame + 12);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(frame + 16);
                ctx.R8 = NTRModern.ARM7.Memory.Read32(frame + 20);
                ctx.R9 = NTRModern.ARM7.Memory.Read32(frame + 24);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(frame + 28);
                Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(frame, 8);
                ctx.R13 = stackPointer + 32;
                link = ctx.R14;
                // Jump timing is charged from the popped link, with bit 0 of the link as the
                // second argument.
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(link, (link & 0x1) != 0);
                // A link that matches the captured return address is a plain return, handled at
                // L33.
                if ((link & 0xfffffffe) == returnAddress) goto L33;
                // Nested range tests narrow the target down to one of the internal return labels.
                // A match jumps there with the registers just restored.
                target = link & 0xfffffffe;
                if (target <= 41889060) {
                    if (target <= 41888836) {
                        if (target <= 41888748) {
                            if (target == 41888744) goto L0;
                            if (target == 41888748) goto L1;
                        } else {
                            if (target == 41888820) goto L2;
                            if (target == 41888836) goto L4;
                        }
                    } else if (target <= 41888976) {
                        if (target == 41888932) goto L5;
                        if (target == 41888976) goto L8;
                    } else {
                        if (target == 41889028) goto L12;
                        if (target == 41889060) goto L14;
                    }
                } else if (target <= 41889256) {
                    if (target <= 41889140) {
                        if (target == 41889076) goto L16;
                        if (target == 41889140) goto L19;
                    } else {
                        if (target == 41889220) goto L20;
                        if (target == 41889256) goto L21;
                    }
                } else if (target <= 41889308) {
                    if (target == 41889296) goto L23;
                    if (target == 41889308) goto L25;
                } else {
                    if (target == 41889412) goto L30;
                    if (target == 41889424) goto L31;
                }
            } while (target == 41889448);
            // Unsigned subtraction turns this into a range test: a target below the base wraps to
            // a huge value and fails the test. For example, a target 26 above the base gives 26 <
            // 782 and throws, while any target below the base does not.
            if ((link & 0xfffffffe) - 41888674 < 782) {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F2BA0", 41889452, link);
            }
            // R14 was just popped and equals link. IndirectJump receives link, and TailJump
            // receives this copy together with the return address captured at entry.
            jumpTarget = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, link);
            LibRecomp.ARM7.Recomp.TailJump(ctx, jumpTarget, returnAddress);
        // Bit 5 of CPSR (the T state bit in the ARM layout) is cleared and then set from bit 0 of
        // R14. For example, an odd R14 sets it and an even R14 clears it. The 0xff argument is
        // passed through unchanged.
        L33:
            ctx.WriteCPSR(
                (ctx.CPSR & 0xffffffdf) | ((ctx.R14 & 1) << 5),
                0xff
            );
            return;
        }
    }
}
