/*
 * Emulates one ARM Thumb routine on the register file in a RecompContext. It walks several tables
 * in the structure passed in R0 and rewrites bits 8–9 of words reached through stored pointers.
 * Each such field is either cleared or set to 2 (value 0x200), chosen by callee results,
 * signed-byte slots and bits 0, 4, 5 and 6 of the word at 0x021a9b08+4. It may also gather
 * stack-buffered values, scale them down by 4096 and pass them to FUN_02058bac. It then zeroes the
 * word at offset 0x80c, pops R3–R7 and the return address, and dispatches on that address. Labels
 * mark every call return and branch target so a pending resume can re-enter mid-body.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the structure base in R0, copies it to R5 and never reassigns R5 in this body
        /// after the prologue. The frame is 24 bytes of saved registers plus 56 bytes of locals.
        /// Results are left in ctx registers and in memory, not returned.
        /// </summary>
        public static void FUN_020BC894(RecompContext ctx) {
            Recomp.NoteEntry(0x020bc894);
            // Link address on entry, with the Thumb bit cleared. At the end it is compared with
            // the popped target to tell a plain return from a jump that must be dispatched.
            uint __fret_lr = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume tests one call-return or branch
            // address and jumps straight to its label, skipping the prologue. The saved registers,
            // stack frame and ctx state are therefore relied on as they were when the run stopped.
            // If no address matches, execution falls through to the normal prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020bc89e)) goto pending0;
                if (Recomp.TakePendingResume(0x020bc8ae)) goto pending1;
                if (Recomp.TakePendingResume(0x020bc8c2)) goto pending2;
                if (Recomp.TakePendingResume(0x020bc8d8)) goto pending3;
                if (Recomp.TakePendingResume(0x020bc8f0)) goto pending4;
                if (Recomp.TakePendingResume(0x020bc8fe)) goto pending5;
                if (Recomp.TakePendingResume(0x020bc910)) goto pending6;
                if (Recomp.TakePendingResume(0x020bc91c)) goto pending7;
                if (Recomp.TakePendingResume(0x020bc938)) goto pending8;
                if (Recomp.TakePendingResume(0x020bc94e)) goto pending9;
                if (Recomp.TakePendingResume(0x020bc968)) goto pending10;
                if (Recomp.TakePendingResume(0x020bc97e)) goto pending11;
                if (Recomp.TakePendingResume(0x020bc98c)) goto pending12;
                if (Recomp.TakePendingResume(0x020bc9a2)) goto pending13;
                if (Recomp.TakePendingResume(0x020bc9be)) goto pending14;
                if (Recomp.TakePendingResume(0x020bc9c6)) goto pending15;
                if (Recomp.TakePendingResume(0x020bc9ce)) goto pending16;
                if (Recomp.TakePendingResume(0x020bc9dc)) goto pending17;
                if (Recomp.TakePendingResume(0x020bc9ec)) goto pending18;
                if (Recomp.TakePendingResume(0x020bc9f6)) goto pending19;
                if (Recomp.TakePendingResume(0x020bca02)) goto pending20;
                if (Recomp.TakePendingResume(0x020bca24)) goto pending21;
                if (Recomp.TakePendingResume(0x020bca26)) goto pending22;
                if (Recomp.TakePendingResume(0x020bca34)) goto pending23;
                if (Recomp.TakePendingResume(0x020bca36)) goto pending24;
                if (Recomp.TakePendingResume(0x020bca3c)) goto pending25;
                if (Recomp.TakePendingResume(0x020bca44)) goto pending26;
                if (Recomp.TakePendingResume(0x020bca5c)) goto pending27;
                if (Recomp.TakePendingResume(0x020bca5e)) goto pending28;
                if (Recomp.TakePendingResume(0x020bca70)) goto pending29;
                if (Recomp.TakePendingResume(0x020bca72)) goto pending30;
                if (Recomp.TakePendingResume(0x020bca7e)) goto pending31;
                if (Recomp.TakePendingResume(0x020bca8e)) goto pending32;
                if (Recomp.TakePendingResume(0x020bca98)) goto pending33;
                if (Recomp.TakePendingResume(0x020bca9c)) goto pending34;
                if (Recomp.TakePendingResume(0x020bcaa8)) goto pending35;
                if (Recomp.TakePendingResume(0x020bcab8)) goto pending36;
            }
            // Fetch costs are charged per 32-byte aligned block (0x020bc880, 0x020bc8a0, …) with
            // the number of instructions run from it. NoteBlock and the event check follow only at
            // entry and at the head of each of the four loops below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc880U, 5, true);
            Recomp.NoteBlock(ctx, 0x020bc894);
            // Pending scheduler events are serviced as soon as the cycle counter reaches
            // NextEvent, passing this block's address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020bc894U);
            }
            // Push of R3–R7 and LR. Six words are stored from SP-24 upward with LR highest, and
            // the sequential-transfer saving is subtracted from the cycle charge.
            uint __x = ctx.R13;
            uint __a16 = __x - 24;
            Memory.Write32(__a16, ctx.R3);
            Memory.Write32(__a16 + 4, ctx.R4);
            Memory.Write32(__a16 + 8, ctx.R5);
            Memory.Write32(__a16 + 12, ctx.R6);
            Memory.Write32(__a16 + 16, ctx.R7);
            Memory.Write32(__a16 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__a16, 6, true);
            // Locals, 56 bytes: SP+0 and SP+4 take two table words; SP+8..19 is a 12-byte buffer
            // filled by FUN_0205e4d8; SP+20 onward is a buffer filled by FUN_0205ee98; SP+44..55
            // holds a copy of the 12-byte buffer.
            ctx.R13 = __x - 24;
            // R13 = R13 - 0x38
            ctx.R13 = ctx.R13 - 0x38U;
            // Charges for reading the constant 0xfffffcff from the pool word at 0x020bcac4. Every
            // later ReadWordCycles pairs in the same way with the constant loaded right after it.
            // R7 keeps this mask, which clears bits 8 and 9, for the first loop.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R7 = 0xfffffcff
            ctx.R7 = 0xfffffcffU;
            // R5 = R0
            ctx.R5 = ctx.R0;
            // R4 = 0x0
            ctx.R4 = 0x0U;
        // First loop: R4 runs from 0 to 127. The byte at R5+R4+0x618 is read sign-extended into R6
        // and used as an entry index, and a negative index skips the entry.
        pending0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc880U, 1, true) + CPUTiming.FetchCycles(0x020bc8a0U, 4, true);
            Recomp.NoteBlock(ctx, 0x020bc89e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020bc89eU);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac8U);
            // R0 = 0x618
            ctx.R0 = 0x618U;
            // R1 = R5 + R4
            ctx.R1 = ctx.R5 + ctx.R4;
            // R6 = s8[R1 + R0]
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            // R6 - 0x0
            var _alu_a17 = ctx.R6;
            var _alu_b18 = 0x0U;
            var _alu_r19 = _alu_a17 - _alu_b18;
            // Signed less-than test, taken when N differs from V. For example, byte 0xFF becomes
            // 0xffffffff, N is set and V clear, so the entry is skipped and control goes to the
            // counter step.
            ctx.N = (int)_alu_r19 < 0;
            ctx.V = (((_alu_a17 ^ _alu_b18) & (_alu_a17 ^ _alu_r19)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc8d8, true);
                goto pending3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8a0U, 3, true);
            // R0 = R4 + 0x0
            var _alu_a20 = ctx.R4;
            var _alu_b21 = 0x0U;
            var _alu_r22 = _alu_a20 + _alu_b21;
            ctx.N = (int)_alu_r22 < 0;
            ctx.Z = _alu_r22 == 0;
            ctx.C = _alu_r22 < _alu_a20;
            ctx.V = (((_alu_a20 ^ _alu_r22) & (_alu_b21 ^ _alu_r22)) >> 31) != 0;
            ctx.R0 = _alu_r22;
            // call FUN_020bcae8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcae8, true);
            // Return address with bit 0 set, so it reads as a Thumb address. PushActiveCall
            // records the call site so an unwind can come back to the label that follows the call.
            ctx.R14 = 0x020bc8afU;
            Recomp.PushActiveCall(0x020bc8ae);
            Funcs.FUN_020BCAE8(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at the return address, the
            // method returns at once and leaves re-entry to the resume dispatch at the top.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc8ae)) return;
        pending1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8a0U, 2, true);
            // R0 == 0
            ctx.Z = ctx.R0 == 0;
            // A zero result goes to the set-to-2 block; any other result clears the field here.
            // The pointer sits at R5 + R6*12 + 0x18, so R6 = 3 reads it from R5+60, and a target
            // word of 0x12345F00 becomes 0x12345C00.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc8c2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8a0U, 7, true) + CPUTiming.FetchCycles(0x020bc8c0U, 1, true);
                // R0 = 0xc
                ctx.R0 = 0xcU;
                // R0 = R6 * R0
                ctx.R0 = ctx.R6 * ctx.R0;
                // R0 = R5 + R0
                ctx.R0 = ctx.R5 + ctx.R0;
                // R1 = [R0 + 0x18]
                ctx.R1 = Loads.Word(ctx.R0 + 24U);
                // R0 = [R1]
                ctx.R0 = Loads.Word(ctx.R1);
                // R0 &= R7
                ctx.R0 = ctx.R0 & ctx.R7;
                // [R1] = R0
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc8d8, true);
                goto pending3;
            }
        // Same pointer as the clear path, but writes (old & 0xfffffcff) | 0x200. For example,
        // 0x12345F00 becomes 0x12345E00.
        pending2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8c0U, 11, true);
            // R0 = 0xc
            ctx.R0 = 0xcU;
            // R0 = R6 * R0
            ctx.R0 = ctx.R6 * ctx.R0;
            // R0 = R5 + R0
            ctx.R0 = ctx.R5 + ctx.R0;
            // R0 = [R0 + 0x18]
            ctx.R0 = Loads.Word(ctx.R0 + 24U);
            // R1 = [R0]
            ctx.R1 = Loads.Word(ctx.R0);
            // R2 = R1
            ctx.R2 = ctx.R1;
            // R1 = 0x2
            ctx.R1 = 0x2U;
            // R2 &= R7
            ctx.R2 = ctx.R2 & ctx.R7;
            // R1 <<= 8
            ctx.R1 = ctx.R1 << 8;
            // R1 |= R2
            ctx.R1 = ctx.R1 | ctx.R2;
            // [R0] = R1
            Memory.Write32(ctx.R0, ctx.R1);
        // Counter step for the first loop, which repeats while R4 < 128 as a signed compare. After
        // R4 = 127 it becomes 128 and the loop ends.
        pending3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8c0U, 3, true);
            // R4 = R4 + 0x1
            ctx.R4 = ctx.R4 + 0x1U;
            // R4 - 0x80
            var _alu_a44 = ctx.R4;
            var _alu_b45 = 0x80U;
            var _alu_r46 = _alu_a44 - _alu_b45;
            ctx.N = (int)_alu_r46 < 0;
            ctx.V = (((_alu_a44 ^ _alu_b45) & (_alu_a44 ^ _alu_r46)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc89e, true);
                goto pending0;
            }
            // Isolates bit 4 of the word at 0x021a9b08+4. Shifting left by 27 moves bit 4 to bit
            // 31, and ASR 31 then gives 0 or 0xffffffff. For example, 0x10 gives 0xffffffff, so Z
            // is clear. Bit clear goes to the set-to-2 path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8c0U, 1, true) + CPUTiming.FetchCycles(0x020bc8e0U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcaccU);
            // R1 = 0x021a9b08
            ctx.R1 = 0x021a9b08U;
            // R0 = [R1 + 0x4]
            ctx.R0 = Loads.Word(ctx.R1 + 4U);
            // R0 <<= 27
            ctx.R0 = ctx.R0 << 27;
            // R0 = ASR(R0, 31)
            var _alu_r49 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _alu_r49 == 0;
            ctx.R0 = _alu_r49;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc8fe, true);
                goto pending5;
            }
            // Bit 4 set: calls FUN_020bcce4 with R0 = the structure and R1 = the byte at
            // 0x021a9b08+9, then clears the field.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8e0U, 4, true);
            // R1 = u8[R1 + 0x9]
            ctx.R1 = Memory.Read8(ctx.R1 + 9U);
            // R0 = R5 + 0x0
            var _alu_a53 = ctx.R5;
            var _alu_b54 = 0x0U;
            var _alu_r55 = _alu_a53 + _alu_b54;
            ctx.N = (int)_alu_r55 < 0;
            ctx.Z = _alu_r55 == 0;
            ctx.C = _alu_r55 < _alu_a53;
            ctx.V = (((_alu_a53 ^ _alu_r55) & (_alu_b54 ^ _alu_r55)) >> 31) != 0;
            ctx.R0 = _alu_r55;
            // call FUN_020bcce4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcce4, true);
            ctx.R14 = 0x020bc8f1U;
            Recomp.PushActiveCall(0x020bc8f0);
            Funcs.FUN_020BCCE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc8f0)) return;
        // After the call, R2 takes the pointer stored at R5+0x300 (3 << 8) and R0 the target word
        // with bits 8–9 cleared. The store is shared with the other path.
        pending4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8e0U, 7, true);
            // R0 = 0x3
            ctx.R0 = 0x3U;
            // R0 <<= 8
            ctx.R0 = ctx.R0 << 8;
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R0 = 0xfffffcff
            ctx.R0 = 0xfffffcffU;
            // R1 = [R2]
            ctx.R1 = Loads.Word(ctx.R2);
            // R0 &= R1
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc910, true);
            goto pending6;
        // Bit 4 clear: same pointer from R5+0x300, with R0 = the target word's field set to 2
        // (0x200). The store follows in the shared block.
        pending5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc8e0U, 1, true) + CPUTiming.FetchCycles(0x020bc900U, 8, true);
            // R0 = 0x3
            ctx.R0 = 0x3U;
            // R0 <<= 8
            ctx.R0 = ctx.R0 << 8;
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R0 = 0xfffffcff
            ctx.R0 = 0xfffffcffU;
            // R1 = [R2]
            ctx.R1 = Loads.Word(ctx.R2);
            // R1 &= R0
            ctx.R1 = ctx.R1 & ctx.R0;
            // R0 = 0x2
            ctx.R0 = 0x2U;
            // R0 <<= 8
            ctx.R0 = ctx.R0 << 8;
            // R0 |= R1
            ctx.R0 = ctx.R0 | ctx.R1;
        // Shared store of R0 to [R2], then setup for the second loop. R1 is the mask, R7 = 0xf <<
        // 6 = 0x3c0 is the pointer-table offset, and R6 = 0 is the index. R2 = 0xfffffcff ASR 10
        // is -769 >> 10 = -1, i.e. 0xffffffff.
        pending6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc900U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R1 = 0xfffffcff
            ctx.R1 = 0xfffffcffU;
            // R7 = 0xf
            ctx.R7 = 0xfU;
            // [R2] = R0
            Memory.Write32(ctx.R2, ctx.R0);
            // R6 = 0x0
            ctx.R6 = 0x0U;
            // R7 <<= 6
            ctx.R7 = ctx.R7 << 6;
            // R2 = ASR(R1, 10)
            ctx.R2 = (uint)((int)ctx.R1 >> 10);
        // Second loop over R6 from 0 to 9. The byte at R5 + R6 + 0x810 (0x81 << 4) is read
        // sign-extended and compared with -1 in R2.
        pending7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc900U, 2, true) + CPUTiming.FetchCycles(0x020bc920U, 4, true);
            Recomp.NoteBlock(ctx, 0x020bc91c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020bc91cU);
            }
            // R0 = 0x81
            ctx.R0 = 0x81U;
            // R3 = R5 + R6
            ctx.R3 = ctx.R5 + ctx.R6;
            // R0 <<= 4
            ctx.R0 = ctx.R0 << 4;
            // R0 = s8[R3 + R0]
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R0);
            // R0 - R2
            var _alu_r70 = ctx.R0 - ctx.R2;
            ctx.Z = _alu_r70 == 0;
            // A byte of 0xFF (-1) goes to the set-to-2 block; any other value clears the field in
            // the word pointed to from R5 + R6*12 + 0x3c0. For example, R6 = 2 reads the pointer
            // at R5+0x3d8.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc938, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc920U, 8, true);
                // R0 = 0xc
                ctx.R0 = 0xcU;
                // R0 = R6 * R0
                ctx.R0 = ctx.R6 * ctx.R0;
                // R0 = R5 + R0
                ctx.R0 = ctx.R5 + ctx.R0;
                // R0 = [R0 + R7]
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R7);
                // R3 = [R0]
                ctx.R3 = Loads.Word(ctx.R0);
                // R3 &= R1
                ctx.R3 = ctx.R3 & ctx.R1;
                // [R0] = R3
                Memory.Write32(ctx.R0, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc94e, true);
                goto pending9;
            }
        // Set-to-2 variant of the same entry. It uses R4 as scratch, which the first loop no
        // longer needs once it has ended.
        pending8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc920U, 4, true) + CPUTiming.FetchCycles(0x020bc940U, 7, true);
            // R0 = 0xc
            ctx.R0 = 0xcU;
            // R0 = R6 * R0
            ctx.R0 = ctx.R6 * ctx.R0;
            // R0 = R5 + R0
            ctx.R0 = ctx.R5 + ctx.R0;
            // R4 = [R0 + R7]
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R7);
            // R0 = [R4]
            ctx.R0 = Loads.Word(ctx.R4);
            // R3 = R0
            ctx.R3 = ctx.R0;
            // R0 = 0x2
            ctx.R0 = 0x2U;
            // R3 &= R1
            ctx.R3 = ctx.R3 & ctx.R1;
            // R0 <<= 8
            ctx.R0 = ctx.R0 << 8;
            // R0 |= R3
            ctx.R0 = ctx.R0 | ctx.R3;
            // [R4] = R0
            Memory.Write32(ctx.R4, ctx.R0);
        // Repeats while R6 < 10 as a signed compare, so exactly ten entries are visited on a
        // straight run.
        pending9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc940U, 3, true);
            // R6 = R6 + 0x1
            ctx.R6 = ctx.R6 + 0x1U;
            // R6 - 0xa
            var _alu_a89 = ctx.R6;
            var _alu_b90 = 0xaU;
            var _alu_r91 = _alu_a89 - _alu_b90;
            ctx.N = (int)_alu_r91 < 0;
            ctx.V = (((_alu_a89 ^ _alu_b90) & (_alu_a89 ^ _alu_r91)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc91c, true);
                goto pending7;
            }
            // Tests bit 5 of the word at 0x021a9b08+4, shifting left by 26 then ASR 31. Set runs
            // the clearing loop over 15 entries; clear runs the set-to-2 loop over the same
            // entries.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc940U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcaccU);
            // R0 = 0x021a9b08
            ctx.R0 = 0x021a9b08U;
            // R0 = [R0 + 0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            // R0 <<= 26
            ctx.R0 = ctx.R0 << 26;
            // R0 = ASR(R0, 31)
            var _alu_r94 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _alu_r94 == 0;
            ctx.R0 = _alu_r94;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc97e, true);
                goto pending11;
            }
            // Constants for the clearing loop: R3 = 0xc3 << 2 = 0x30c is the table offset, R2 = 12
            // is the entry stride, R1 = 0 is the index and R4 is the mask.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc940U, 1, true) + CPUTiming.FetchCycles(0x020bc960U, 4, true);
            // R3 = 0xc3
            ctx.R3 = 0xc3U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R4 = 0xfffffcff
            ctx.R4 = 0xfffffcffU;
            // R1 = 0x0
            ctx.R1 = 0x0U;
            // R2 = 0xc
            ctx.R2 = 0xcU;
            // R3 <<= 2
            ctx.R3 = ctx.R3 << 2;
        // Clears bits 8–9 in the word pointed to from R5 + R1*12 + 0x30c. R1 is incremented before
        // the compare, so entries 0..14 are done. The last entry, R1 = 14, reads the pointer at
        // offset 0x30c + 168 = 0x3b4.
        pending10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc960U, 10, true);
            Recomp.NoteBlock(ctx, 0x020bc968);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020bc968U);
            }
            // R0 = R1
            ctx.R0 = ctx.R1;
            // R0 = R2 * R0
            ctx.R0 = ctx.R2 * ctx.R0;
            // R0 = R5 + R0
            ctx.R0 = ctx.R5 + ctx.R0;
            // R0 = [R0 + R3]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            // R1 = R1 + 0x1
            ctx.R1 = ctx.R1 + 0x1U;
            // R6 = [R0]
            ctx.R6 = Loads.Word(ctx.R0);
            // R6 &= R4
            ctx.R6 = ctx.R6 & ctx.R4;
            // [R0] = R6
            Memory.Write32(ctx.R0, ctx.R6);
            // R1 - 0xf
            var _alu_a110 = ctx.R1;
            var _alu_b111 = 0xfU;
            var _alu_r112 = _alu_a110 - _alu_b111;
            ctx.N = (int)_alu_r112 < 0;
            ctx.V = (((_alu_a110 ^ _alu_b111) & (_alu_a110 ^ _alu_r112)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc968, true);
                goto pending10;
            }
            // After the clearing loop, the set-to-2 loop is skipped by jumping to the bit 0 test.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc960U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc9a2, true);
            goto pending13;
        // Set-to-2 variant over the same 15 entries. R4 = 2 << 8 = 0x200 is ORed into each word
        // after masking, R7 is the stride and R2 the table offset.
        pending11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc960U, 1, true) + CPUTiming.FetchCycles(0x020bc980U, 6, true);
            // R2 = 0xc3
            ctx.R2 = 0xc3U;
            // R4 = 0x2
            ctx.R4 = 0x2U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R3 = 0xfffffcff
            ctx.R3 = 0xfffffcffU;
            // R1 = 0x0
            ctx.R1 = 0x0U;
            // R7 = 0xc
            ctx.R7 = 0xcU;
            // R2 <<= 2
            ctx.R2 = ctx.R2 << 2;
            // R4 <<= 8
            ctx.R4 = ctx.R4 << 8;
        // Loop head. R6 is only scratch for the loaded word here, and the loop ends once R1
        // reaches 15.
        pending12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc980U, 10, true) + CPUTiming.FetchCycles(0x020bc9a0U, 1, true);
            Recomp.NoteBlock(ctx, 0x020bc98c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020bc98cU);
            }
            // R0 = R1
            ctx.R0 = ctx.R1;
            // R0 = R7 * R0
            ctx.R0 = ctx.R7 * ctx.R0;
            // R0 = R5 + R0
            ctx.R0 = ctx.R5 + ctx.R0;
            // R0 = [R0 + R2]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            // R1 = R1 + 0x1
            ctx.R1 = ctx.R1 + 0x1U;
            // R6 = [R0]
            ctx.R6 = Loads.Word(ctx.R0);
            // R6 &= R3
            ctx.R6 = ctx.R6 & ctx.R3;
            // R6 |= R4
            ctx.R6 = ctx.R6 | ctx.R4;
            // [R0] = R6
            Memory.Write32(ctx.R0, ctx.R6);
            // R1 - 0xf
            var _alu_a128 = ctx.R1;
            var _alu_b129 = 0xfU;
            var _alu_r130 = _alu_a128 - _alu_b129;
            ctx.N = (int)_alu_r130 < 0;
            ctx.V = (((_alu_a128 ^ _alu_b129) & (_alu_a128 ^ _alu_r130)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc98c, true);
                goto pending12;
            }
        // Tests bit 0 of the word at 0x021a9b08+4, shifting left by 31 then ASR 31. Z is set
        // before 0x7f8 is loaded into R0, and the load leaves the flags alone, so the branch still
        // reflects bit 0. Both paths use the pointer stored at R5+0x7f8.
        pending13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9a0U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcaccU);
            // R0 = 0x021a9b08
            ctx.R0 = 0x021a9b08U;
            // R0 = [R0 + 0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            // R0 <<= 31
            ctx.R0 = ctx.R0 << 31;
            // R0 = ASR(R0, 31)
            var _alu_r133 = (uint)((int)ctx.R0 >> 31);
            ctx.Z = _alu_r133 == 0;
            ctx.R0 = _alu_r133;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad0U);
            // R0 = 0x7f8
            ctx.R0 = 0x7f8U;
            // Unlike the bit 4 and bit 5 tests, a set bit here sets the field to 2 and a clear bit
            // clears it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc9be, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9a0U, 8, true);
                // R2 = [R5 + R0]
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
                // R0 = 0xfffffcff
                ctx.R0 = 0xfffffcffU;
                // R1 = [R2]
                ctx.R1 = Loads.Word(ctx.R2);
                // R1 &= R0
                ctx.R1 = ctx.R1 & ctx.R0;
                // R0 = 0x2
                ctx.R0 = 0x2U;
                // R0 <<= 8
                ctx.R0 = ctx.R0 << 8;
                // R0 |= R1
                ctx.R0 = ctx.R0 | ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc9c6, true);
                goto pending15;
            }
        pending14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9a0U, 1, true) + CPUTiming.FetchCycles(0x020bc9c0U, 3, true);
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R0 = 0xfffffcff
            ctx.R0 = 0xfffffcffU;
            // R1 = [R2]
            ctx.R1 = Loads.Word(ctx.R2);
            // R0 &= R1
            ctx.R0 = ctx.R0 & ctx.R1;
        // Stores the chosen value, then calls FUN_020bcd68 with R0 = the structure.
        pending15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9c0U, 4, true);
            // [R2] = R0
            Memory.Write32(ctx.R2, ctx.R0);
            // R0 = R5 + 0x0
            var _alu_a140 = ctx.R5;
            var _alu_b141 = 0x0U;
            var _alu_r142 = _alu_a140 + _alu_b141;
            ctx.N = (int)_alu_r142 < 0;
            ctx.Z = _alu_r142 == 0;
            ctx.C = _alu_r142 < _alu_a140;
            ctx.V = (((_alu_a140 ^ _alu_r142) & (_alu_b141 ^ _alu_r142)) >> 31) != 0;
            ctx.R0 = _alu_r142;
            // call FUN_020bcd68
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcd68, true);
            ctx.R14 = 0x020bc9cfU;
            Recomp.PushActiveCall(0x020bc9ce);
            Funcs.FUN_020BCD68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc9ce)) return;
        // R4 keeps 0x021a9b08 for the later bit 6 test. Bit 5 of the word at offset 4 is read
        // again; if it is clear, all the stack-buffer work is skipped and the field at R5+0x4c8 is
        // set to 2.
        pending16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9c0U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcaccU);
            // R4 = 0x021a9b08
            ctx.R4 = 0x021a9b08U;
            // R0 = [R4 + 0x4]
            ctx.R0 = Loads.Word(ctx.R4 + 4U);
            // R0 <<= 26
            ctx.R0 = ctx.R0 << 26;
            // R0 = ASR(R0, 31)
            var _alu_r150 = (uint)((int)ctx.R0 >> 31);
            ctx.N = (int)_alu_r150 < 0;
            ctx.Z = _alu_r150 == 0;
            // Carry takes bit 30 of the shifted word, the last bit an arithmetic shift by 31 moves
            // out.
            ctx.C = (ctx.R0 & 0x40000000U) != 0;
            ctx.R0 = _alu_r150;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcaa8, true);
                goto pending35;
            }
            // Bit 5 set: FUN_0205e4c8 is called; its R0 result decides whether the buffered-value
            // path continues.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9c0U, 2, true);
            // call FUN_0205e4c8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e4c8, true);
            ctx.R14 = 0x020bc9ddU;
            Recomp.PushActiveCall(0x020bc9dc);
            Funcs.FUN_0205E4C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc9dc)) return;
        pending17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9c0U, 2, true);
            // R0 - 0x0
            var _alu_a151 = ctx.R0;
            var _alu_b152 = 0x0U;
            var _alu_r153 = _alu_a151 - _alu_b152;
            ctx.Z = _alu_r153 == 0;
            ctx.V = (((_alu_a151 ^ _alu_b152) & (_alu_a151 ^ _alu_r153)) >> 31) != 0;
            // A zero result from FUN_0205e4c8 ends in the set-to-2 exit.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcaa8, true);
                goto pending35;
            }
            // Bit 6 of the same word is tested by shifting left by 25. If it is set, control also
            // goes to the set-to-2 exit. The buffer path therefore runs only when bit 5 is set,
            // FUN_0205e4c8 returns nonzero and bit 6 is clear.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9e0U, 4, true);
            // R0 = [R4 + 0x4]
            ctx.R0 = Loads.Word(ctx.R4 + 4U);
            // R0 <<= 25
            ctx.R0 = ctx.R0 << 25;
            // R0 = ASR(R0, 31)
            var _alu_r154 = (uint)((int)ctx.R0 >> 31);
            ctx.N = (int)_alu_r154 < 0;
            ctx.Z = _alu_r154 == 0;
            ctx.C = (ctx.R0 & 0x40000000U) != 0;
            ctx.R0 = _alu_r154;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcaa8, true);
                goto pending35;
            }
            // FUN_0205e4ec's R0 result becomes R1 for FUN_0205ee98, whose R0 is the local buffer
            // at SP+20.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9e0U, 2, true);
            // call FUN_0205e4ec
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e4ec, true);
            ctx.R14 = 0x020bc9edU;
            Recomp.PushActiveCall(0x020bc9ec);
            Funcs.FUN_0205E4EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc9ec)) return;
        pending18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9e0U, 5, true);
            // R4 = R13 + 0x14
            ctx.R4 = ctx.R13 + 20U;
            // R1 = R0
            ctx.R1 = ctx.R0;
            // R0 = R4 + 0x0
            var _alu_a155 = ctx.R4;
            var _alu_b156 = 0x0U;
            var _alu_r157 = _alu_a155 + _alu_b156;
            ctx.N = (int)_alu_r157 < 0;
            ctx.Z = _alu_r157 == 0;
            ctx.C = _alu_r157 < _alu_a155;
            ctx.V = (((_alu_a155 ^ _alu_r157) & (_alu_b156 ^ _alu_r157)) >> 31) != 0;
            ctx.R0 = _alu_r157;
            // call FUN_0205ee98
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee98, true);
            ctx.R14 = 0x020bc9f7U;
            Recomp.PushActiveCall(0x020bc9f6);
            Funcs.FUN_0205EE98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc9f6)) return;
        // Compares the word at SP+40 (offset 20 of that buffer) with ~1 = 0xfffffffe. When they
        // are equal, R4 is set to 0; otherwise R4 stays at SP+20.
        pending19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc9e0U, 5, true);
            // R0 = 0x1
            ctx.R0 = 0x1U;
            // R1 = [R13 + 0x28]
            ctx.R1 = Loads.Word(ctx.R13 + 40U);
            // R0 = ~R0
            ctx.R0 = ~ctx.R0;
            // R1 - R0
            var _alu_r158 = ctx.R1 - ctx.R0;
            ctx.Z = _alu_r158 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca02, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca00U, 1, true);
                // R4 = 0x0
                ctx.R4 = 0x0U;
            }
        // R1 = the byte at R4+15: offset 15 of the buffer, or address 15 when R4 was zeroed. A
        // zero byte takes the FUN_0205e4d8 path; a nonzero byte indexes 8-byte records.
        pending20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca00U, 3, true);
            // R1 = u8[R4 + 0xf]
            ctx.R1 = Memory.Read8(ctx.R4 + 15U);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca3c, true);
                goto pending25;
            }
            // The byte is scaled by 8 and added to the table base stored at R5+0x7fc. For example,
            // byte 3 selects the words at base+24 and base+28. The first word goes to [SP] and the
            // second to [SP+4].
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca00U, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad4U);
            // R0 = 0x7fc
            ctx.R0 = 0x7fcU;
            // R1 <<= 3
            ctx.R1 = ctx.R1 << 3;
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            // R0 = R2 + R1
            ctx.R0 = ctx.R2 + ctx.R1;
            // R0 = [R0 + 0x4]
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            // R1 = [R2 + R1]
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            // [R13 + 0x4] = R0
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            // [R13] = R1
            Memory.Write32(ctx.R13, ctx.R1);
            // R0 - 0x0
            var _alu_a159 = ctx.R0;
            var _alu_b160 = 0x0U;
            var _alu_r161 = _alu_a159 - _alu_b160;
            ctx.N = (int)_alu_r161 < 0;
            ctx.V = (((_alu_a159 ^ _alu_b160) & (_alu_a159 ^ _alu_r161)) >> 31) != 0;
            // Divides the second word by 4096, rounding toward zero. A nonnegative value is simply
            // shifted right arithmetically by 12. A negative value is negated, shifted and negated
            // back: -5000 gives -(5000 >> 12) = -1, where a plain ASR would give -2.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca24, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca00U, 2, true) + CPUTiming.FetchCycles(0x020bca20U, 2, true);
                // R0 = 0 - R0
                ctx.R0 = 0U - ctx.R0;
                // R0 = ASR(R0, 12)
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                // R2 = 0 - R0
                ctx.R2 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca26, true);
                goto pending22;
            }
        pending21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 1, true);
            // R2 = ASR(R0, 12)
            ctx.R2 = (uint)((int)ctx.R0 >> 12);
        // The same rounding-toward-zero division is applied to the first word from [SP], with the
        // result in R1.
        pending22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 3, true);
            // R0 = [R13]
            ctx.R0 = Loads.Word(ctx.R13);
            // R0 - 0x0
            var _alu_a162 = ctx.R0;
            var _alu_b163 = 0x0U;
            var _alu_r164 = _alu_a162 - _alu_b163;
            ctx.N = (int)_alu_r164 < 0;
            ctx.V = (((_alu_a162 ^ _alu_b163) & (_alu_a162 ^ _alu_r164)) >> 31) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca34, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 4, true);
                // R0 = 0 - R0
                ctx.R0 = 0U - ctx.R0;
                // R0 = ASR(R0, 12)
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                // R1 = 0 - R0
                var _alu_a165 = 0x0U;
                var _alu_b166 = ctx.R0;
                var _alu_r167 = _alu_a165 - _alu_b166;
                ctx.N = (int)_alu_r167 < 0;
                ctx.Z = _alu_r167 == 0;
                ctx.C = _alu_a165 >= _alu_b166;
                ctx.V = (((_alu_a165 ^ _alu_b166) & (_alu_a165 ^ _alu_r167)) >> 31) != 0;
                ctx.R1 = _alu_r167;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca36, true);
                goto pending24;
            }
        pending23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 1, true);
            // R1 = ASR(R0, 12)
            var _alu_r168 = (uint)((int)ctx.R0 >> 12);
            ctx.N = (int)_alu_r168 < 0;
            ctx.Z = _alu_r168 == 0;
            ctx.C = (ctx.R0 & 0x800U) != 0;
            ctx.R1 = _alu_r168;
        // R0 = the word at R5+0x4c8. The shared FUN_02058bac call then receives R1 = first word /
        // 4096 and R2 = second word / 4096.
        pending24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad8U);
            // R0 = 0x4c8
            ctx.R0 = 0x4c8U;
            // R0 = [R5 + R0]
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca98, true);
            goto pending33;
        // Zero record byte: FUN_0205e4d8 is called with R0 = SP+8, the 12-byte local buffer, and
        // R4 keeps that address for the copy.
        pending25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca20U, 2, true) + CPUTiming.FetchCycles(0x020bca40U, 2, true);
            // R4 = R13 + 0x8
            ctx.R4 = ctx.R13 + 8U;
            // R0 = R4 + 0x0
            var _alu_a169 = ctx.R4;
            var _alu_b170 = 0x0U;
            var _alu_r171 = _alu_a169 + _alu_b170;
            ctx.N = (int)_alu_r171 < 0;
            ctx.Z = _alu_r171 == 0;
            ctx.C = _alu_r171 < _alu_a169;
            ctx.V = (((_alu_a169 ^ _alu_r171) & (_alu_b170 ^ _alu_r171)) >> 31) != 0;
            ctx.R0 = _alu_r171;
            // call FUN_0205e4d8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205e4d8, true);
            ctx.R14 = 0x020bca45U;
            Recomp.PushActiveCall(0x020bca44);
            Funcs.FUN_0205E4D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bca44)) return;
        // Copies the three words at SP+8..19 to SP+44..55. R4 ends at SP+16 after the two-word
        // load, which is where the third word is read from.
        pending26:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bca40U, 8, true);
            // R0, R1 = [R4]!
            var __ldm172 = ctx.R4;
            ctx.R0 = Memory.Read32(__ldm172);
            ctx.R1 = Memory.Read32(__ldm172 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ldm172, 2, false);
            ctx.R4 = __ldm172 + 8U;
            // R2 = R13 + 0x2c
            ctx.R2 = ctx.R13 + 44U;
            // [R2]! = R0, R1
            var __stm173 = ctx.R2;
            Memory.Write32(__stm173, ctx.R0);
            Memory.Write32(__stm173 + 4U, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stm173, 2, true);
            ctx.R2 = __stm173 + 8U;
            // R0 = [R4]
            ctx.R0 = Loads.Word(ctx.R4);
            // [R2] = R0
            Memory.Write32(ctx.R2, ctx.R0);
            // R0 = [R13 + 0x2c]
            ctx.R0 = Loads.Word(ctx.R13 + 44U);
            // R0 - 0x0
            var _alu_a174 = ctx.R0;
            var _alu_b175 = 0x0U;
            var _alu_r176 = _alu_a174 - _alu_b175;
            ctx.N = (int)_alu_r176 < 0;
            ctx.V = (((_alu_a174 ^ _alu_b175) & (_alu_a174 ^ _alu_r176)) >> 31) != 0;
            // The first copied word (SP+44) is divided by 4096 toward zero into R1, with the same
            // negate-shift-negate step for negative values.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca5c, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca40U, 4, true);
                // R0 = 0 - R0
                ctx.R0 = 0U - ctx.R0;
                // R0 = ASR(R0, 12)
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                // R1 = 0 - R0
                ctx.R1 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca5e, true);
                goto pending28;
            }
        pending27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca40U, 1, true);
            // R1 = ASR(R0, 12)
            ctx.R1 = (uint)((int)ctx.R0 >> 12);
        // R1 is increased by 0x14e. Then the third copied word (SP+52) is divided by 4096 toward
        // zero into R4.
        pending28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca40U, 1, true) + CPUTiming.FetchCycles(0x020bca60U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcadcU);
            // R0 = 0x14e
            ctx.R0 = 0x14eU;
            // R1 = R1 + R0
            ctx.R1 = ctx.R1 + ctx.R0;
            // R0 = [R13 + 0x34]
            ctx.R0 = Loads.Word(ctx.R13 + 52U);
            // R0 - 0x0
            var _alu_a177 = ctx.R0;
            var _alu_b178 = 0x0U;
            var _alu_r179 = _alu_a177 - _alu_b178;
            ctx.N = (int)_alu_r179 < 0;
            ctx.V = (((_alu_a177 ^ _alu_b178) & (_alu_a177 ^ _alu_r179)) >> 31) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca70, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca60U, 4, true);
                // R0 = 0 - R0
                ctx.R0 = 0U - ctx.R0;
                // R0 = ASR(R0, 12)
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                // R4 = 0 - R0
                ctx.R4 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bca72, true);
                goto pending30;
            }
        pending29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca60U, 1, true);
            // R4 = ASR(R0, 12)
            ctx.R4 = (uint)((int)ctx.R0 >> 12);
        // Calls FUN_020185e8 with R0 = R1 * 0xf0 and R1 = 0x29d, keeping 0x29d in R6. For example,
        // a first word of 8192 gives 2, then 336, then R0 = 336 * 240 = 80640.
        pending30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca60U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcae0U);
            // R6 = 0x29d
            ctx.R6 = 0x29dU;
            // R0 = 0xf0
            ctx.R0 = 0xf0U;
            // R0 = R1 * R0
            ctx.R0 = ctx.R1 * ctx.R0;
            // R1 = R6 + 0x0
            var _alu_a180 = ctx.R6;
            var _alu_b181 = 0x0U;
            var _alu_r182 = _alu_a180 + _alu_b181;
            ctx.N = (int)_alu_r182 < 0;
            ctx.Z = _alu_r182 == 0;
            ctx.C = _alu_r182 < _alu_a180;
            ctx.V = (((_alu_a180 ^ _alu_r182) & (_alu_b181 ^ _alu_r182)) >> 31) != 0;
            ctx.R1 = _alu_r182;
            // call FUN_020185e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020bca7fU;
            Recomp.PushActiveCall(0x020bca7e);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bca7e)) return;
        // R7 keeps the first result. The second call gets R1 = 0x29d - 0xd1 = 0x1cc and R0 = (R4 +
        // 0xe6) * 0xa8. For example, a third word of 0 gives 230 * 168 = 38640.
        pending31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca60U, 1, true) + CPUTiming.FetchCycles(0x020bca80U, 7, true);
            // R7 = R0
            ctx.R7 = ctx.R0;
            // R6 = R6 - 0xd1
            ctx.R6 = ctx.R6 - 0xd1U;
            // R4 = R4 + 0xe6
            ctx.R4 = ctx.R4 + 0xe6U;
            // R0 = 0xa8
            ctx.R0 = 0xa8U;
            // R0 = R4 * R0
            ctx.R0 = ctx.R4 * ctx.R0;
            // R1 = R6 + 0x0
            var _alu_a183 = ctx.R6;
            var _alu_b184 = 0x0U;
            var _alu_r185 = _alu_a183 + _alu_b184;
            ctx.N = (int)_alu_r185 < 0;
            ctx.Z = _alu_r185 == 0;
            ctx.C = _alu_r185 < _alu_a183;
            ctx.V = (((_alu_a183 ^ _alu_r185) & (_alu_b184 ^ _alu_r185)) >> 31) != 0;
            ctx.R1 = _alu_r185;
            // call FUN_020185e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020bca8fU;
            Recomp.PushActiveCall(0x020bca8e);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bca8e)) return;
        // Builds the arguments for FUN_02058bac: R0 = the word at R5+0x4c8, R1 = first result + 3,
        // R2 = second result + 5. Control falls into the shared call.
        pending32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca80U, 5, true);
            // R2 = R0
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad8U);
            // R0 = 0x4c8
            ctx.R0 = 0x4c8U;
            // R1 = R7 + 0x3
            ctx.R1 = ctx.R7 + 3U;
            // R0 = [R5 + R0]
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            // R2 = R2 + 0x5
            var _alu_a186 = ctx.R2;
            var _alu_b187 = 0x5U;
            var _alu_r188 = _alu_a186 + _alu_b187;
            ctx.N = (int)_alu_r188 < 0;
            ctx.Z = _alu_r188 == 0;
            ctx.C = _alu_r188 < _alu_a186;
            ctx.V = (((_alu_a186 ^ _alu_r188) & (_alu_b187 ^ _alu_r188)) >> 31) != 0;
            ctx.R2 = _alu_r188;
        // Shared call site for both the record path and the FUN_0205e4d8 path; R0, R1 and R2 are
        // set by whichever path arrived.
        pending33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca80U, 2, true);
            // call FUN_02058bac
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058bac, true);
            ctx.R14 = 0x020bca9dU;
            Recomp.PushActiveCall(0x020bca9c);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bca9c)) return;
        // After FUN_02058bac, R2 = the pointer at R5+0x4c8 and R0 = its target word with bits 8–9
        // cleared. The store is shared with the next block.
        pending34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bca80U, 2, true) + CPUTiming.FetchCycles(0x020bcaa0U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad8U);
            // R0 = 0x4c8
            ctx.R0 = 0x4c8U;
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R0 = 0xfffffcff
            ctx.R0 = 0xfffffcffU;
            // R1 = [R2]
            ctx.R1 = Loads.Word(ctx.R2);
            // R0 &= R1
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcab8, true);
            goto pending36;
        // Reached when bit 5 is clear, when FUN_0205e4c8 returns zero, or when bit 6 is set. It
        // sets the field in the word pointed to from R5+0x4c8 to 2.
        pending35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcaa0U, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcad8U);
            // R0 = 0x4c8
            ctx.R0 = 0x4c8U;
            // R2 = [R5 + R0]
            ctx.R2 = Loads.Word(ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcac4U);
            // R0 = 0xfffffcff
            ctx.R0 = 0xfffffcffU;
            // R1 = [R2]
            ctx.R1 = Loads.Word(ctx.R2);
            // R1 &= R0
            ctx.R1 = ctx.R1 & ctx.R0;
            // R0 = 0x2
            ctx.R0 = 0x2U;
            // R0 <<= 8
            var _alu_r189 = ctx.R0 << 8;
            // Carry takes bit 24 of the value before the shift, the last bit LSL 8 moves out; with
            // R0 = 2 it is clear.
            ctx.C = (ctx.R0 & 0x1000000U) != 0;
            ctx.R0 = _alu_r189;
            // R0 |= R1
            ctx.R0 = ctx.R0 | ctx.R1;
        // Shared tail: stores R0 to [R2], writes 0 to the word at R5+0x80c, drops the 56 local
        // bytes and pops R3–R7 plus the return target.
        pending36:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bcaa0U, 4, true) + CPUTiming.FetchCycles(0x020bcac0U, 2, true);
            // [R2] = R0
            Memory.Write32(ctx.R2, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bcae4U);
            // R0 = 0x80c
            ctx.R0 = 0x80cU;
            // R1 = 0x0
            var _mov_r190 = 0x0U;
            ctx.N = (int)_mov_r190 < 0;
            ctx.Z = _mov_r190 == 0;
            ctx.R1 = _mov_r190;
            // [R5 + R0] = R1
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            // R13 += 0x38
            ctx.R13 = ctx.R13 + 0x38U;
            // pop R3-R7, PC
            var __pop191 = ctx.R13;
            ctx.R3 = Memory.Read32(__pop191);
            ctx.R4 = Memory.Read32(__pop191 + 4U);
            ctx.R5 = Memory.Read32(__pop191 + 8U);
            ctx.R6 = Memory.Read32(__pop191 + 12U);
            ctx.R7 = Memory.Read32(__pop191 + 16U);
            // The popped LR slot is the jump target; its bit 0 selects Thumb state for the CPSR
            // update at done.
            var __target = Memory.Read32(__pop191 + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop191, 6, false);
            ctx.R13 = __pop191 + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1U) != 0);
            // A target equal to the entry link address is an ordinary return to the caller.
            if ((__target & ~1U) == __fret_lr) {
                goto done;
            }
            // A target that is one of this routine's own branch or return addresses continues at
            // the matching label.
            switch (__target & ~1U) {
                case 0x020bc89eU: goto pending0;
                case 0x020bc8c2U: goto pending2;
                case 0x020bc8d8U: goto pending3;
                case 0x020bc8feU: goto pending5;
                case 0x020bc910U: goto pending6;
                case 0x020bc91cU: goto pending7;
                case 0x020bc938U: goto pending8;
                case 0x020bc94eU: goto pending9;
                case 0x020bc968U: goto pending10;
                case 0x020bc97eU: goto pending11;
                case 0x020bc98cU: goto pending12;
                case 0x020bc9a2U: goto pending13;
                case 0x020bc9beU: goto pending14;
                case 0x020bc9c6U: goto pending15;
                case 0x020bca02U: goto pending20;
                case 0x020bca24U: goto pending21;
                case 0x020bca26U: goto pending22;
                case 0x020bca34U: goto pending23;
                case 0x020bca36U: goto pending24;
                case 0x020bca3cU: goto pending25;
                case 0x020bca5cU: goto pending27;
                case 0x020bca5eU: goto pending28;
                case 0x020bca70U: goto pending29;
                case 0x020bca72U: goto pending30;
                case 0x020bca98U: goto pending33;
                case 0x020bcaa8U: goto pending35;
                case 0x020bcab8U: goto pending36;
            }
            // Any other target from 0x020bc896 up to 0x020bcae7 (0x020bc896 + 0x252 - 1) has no
            // label and raises JumpError, reported at 0x020bcac2. For example, 0x020bc8a0 -
            // 0x020bc896 = 0xa < 0x252, so it throws.
            if ((__target & ~1U) - 0x020bc896U < 0x252U) {
                throw Recomp.JumpError("FUN_020BC894", 0x020bcac2U, __target);
            }
            // Targets outside the routine go to Recomp.IndirectJump. Then Recomp.TailJump gets the
            // R14 value read before that call and the entry link address.
            var __lr = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __lr, __fret_lr);
        // The CPSR T bit (bit 5) is set from bit 0 of the return address.
        done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__target & 1) << 5), 0x000000ff);
        }
    }
}
