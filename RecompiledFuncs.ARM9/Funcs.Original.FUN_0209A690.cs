/*
 * Runs one guest ARM9 Thumb routine that takes an object pointer in R0 and keeps it in R4. From
 * that object's fields it drives three calls and then a run of writes to fixed addresses. After
 * saving R3-R7 and LR, it reserves 16 more bytes of stack to hold the stack arguments of
 * FUN_0209A370 and FUN_0209A394. Bit fields of the halfwords at offsets 4 and 6 of the record
 * reached through R4+92 and then +28 become the arguments of FUN_0209A394. A 13-bit field of the
 * record at R4+92 and then +32 sets one written value. The tail writes several packings of the
 * signed halfword at R4+80 and its negation, then restores the registers and returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A690(RecompContext ctx) {
            Recomp.NoteEntry(0x209a690);

            // Return address with bit 0 cleared. The exit goes straight to the CPSR update when
            // the popped address matches it.
            uint caller = ctx.R14 & ~(uint)1;
            // A pending resume enters the body at one of the call return points or branch targets
            // listed here, which skips the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x209A69C)) goto L_0209A69C;
                if (Recomp.TakePendingResume(0x209A6BC)) goto L_0209A6BC;
                if (Recomp.TakePendingResume(0x209A6CA)) goto L_0209A6CA;
                if (Recomp.TakePendingResume(0x209A6F8)) goto L_0209A6F8;
                if (Recomp.TakePendingResume(0x209A714)) goto L_0209A714;
                if (Recomp.TakePendingResume(0x209A718)) goto L_0209A718;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a680, 6, true);
            Recomp.NoteBlock(ctx, 0x209a690);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x209a690);
            }
            uint stackPointer = ctx.R13;
            // Frame of six words, 24 bytes, holding R3, R4, R5, R6, R7 and LR in ascending order
            // from SP-24.
            uint stackOffset = stackPointer - 8 - 16;
            Memory.Write32(stackOffset, ctx.R3);
            Memory.Write32(stackOffset + 4, ctx.R4);
            Memory.Write32(stackOffset + 8, ctx.R5);
            Memory.Write32(stackOffset + 12, ctx.R6);
            Memory.Write32(stackOffset + 16, ctx.R7);
            Memory.Write32(stackOffset + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOffset, 6, true);
            ctx.R13 = stackPointer - 8 - 16;
            // A further 16 bytes below the saved registers form the outgoing area, and stack
            // arguments are written at SP, SP+4, SP+8 and SP+12.
            ctx.R13 = ctx.R13 - 16;
            // The object pointer is kept in R4, and every later field read after the calls is
            // taken from it.
            ctx.R4 = ctx.R0;
            // FUN_020018C0 receives the object address plus 32, so 0x1000 becomes 0x1020. C is set
            // only if the sum wraps past 0xFFFFFFFF.
            uint summand1 = ctx.R0;
            uint summand2 = 32;
            uint result = summand1 + summand2;
            ctx.N = (result & 0x80000000u) != 0;
            ctx.Z = result == 0;
            ctx.C = result < summand1;
            ctx.V = ((summand1 ^ result) & (summand2 ^ result) & 0x80000000u) != 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20018c0, true);
            ctx.R14 = 0x209a69d;
            Recomp.PushActiveCall(0x209A69C);
            Funcs.FUN_020018C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A69C)) return;
        L_0209A69C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a680, 2, true) + CPUTiming.FetchCycles(0x209a6a0, 14, true);
            ctx.R1 = 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A7A0);
            ctx.R0 = 0x400046c;
            uint summand3 = ctx.R1;
            // 2 shifted left by 18 gives 0x80000. C takes bit 14 of 2, the last bit shifted out,
            // which is 0.
            uint result2 = summand3 << 18;
            ctx.C = ((summand3 >> 32 - 18) & 1) != 0;
            ctx.R1 = result2;
            // The same value is written three times in a row to the address in R0, and each write
            // is a separate Memory.Write32 call.
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            // Stack arguments for FUN_0209A370 are the word at R4+88 at SP and 0 at SP+4, with
            // R0-R3 set to 0, 0, 3 and 0x3F. R5 starts at 0 here and is read again after the call.
            ctx.R0 = Loads.Word(ctx.R4 + 88);
            ctx.R5 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R5);
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 3;
            ctx.R3 = 0x3f;
            // Move with flags: N and Z follow 0x3F, so both end false, and C and V keep their
            // earlier values.
            ctx.N = (ctx.R3 & 0x80000000u) != 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209a370, true);
            ctx.R14 = 0x209a6bd;
            Recomp.PushActiveCall(0x209A6BC);
            Funcs.FUN_0209A370(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A6BC)) return;
        L_0209A6BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a6a0, 2, true) + CPUTiming.FetchCycles(0x209a6c0, 4, true);
            // R0 becomes the record at offset 28 of the block that R4+92 names, and it stays in R0
            // through the next label.
            ctx.R0 = Loads.Word(ctx.R4 + 92);
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            // Shifting left 22 and then right 31 isolates bit 9 of the halfword at offset 6, so
            // 0x0200 gives 1 and 0x01FF gives 0.
            ctx.R1 = ctx.R1 << 22;
            uint shifterOperand = ctx.R1 >> 31;
            ctx.Z = shifterOperand == 0;
            ctx.R1 = shifterOperand;
            // If bit 9 is clear, the code skips ahead with R5 still 0. If bit 9 is set, R5 becomes
            // 1, and that value goes to SP+8 as an argument.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209a6ca, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209a6c0, 1, true);
                ctx.R5 = 1;
            }
        L_0209A6CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a6c0, 11, true) + CPUTiming.FetchCycles(0x209a6e0, 12, true);
            // Bits 12-13 of the halfword at offset 6 go to SP and bits 14-15 go to SP+4. Each is a
            // 0-3 value made by a left shift followed by a right shift of 30.
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            ctx.R1 = ctx.R1 << 18;
            ctx.R1 = ctx.R1 >> 30;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 30;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            // The halfword at offset 4 times 8 is the fourth stack argument, at SP+12. R5 is
            // cleared only after its value has been stored.
            ctx.R1 = Loads.Halfword(ctx.R0 + 4);
            ctx.R5 = 0;
            ctx.R1 = ctx.R1 << 3;
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            ctx.R3 = Loads.Halfword(ctx.R0 + 6);
            ctx.R1 = 0;
            // The register arguments come from three 3-bit fields of the same halfword: R0 gets
            // bits 0-2, R2 bits 3-5 and R3 bits 6-8, with R1 set to 0. For 0x01C5 this gives R0 5,
            // R2 0 and R3 7.
            ctx.R0 = ctx.R3 << 29;
            ctx.R2 = ctx.R3 << 26;
            ctx.R3 = ctx.R3 << 23;
            ctx.R0 = ctx.R0 >> 29;
            ctx.R2 = ctx.R2 >> 29;
            uint shifterOperand2 = ctx.R3 >> 29;
            ctx.N = (shifterOperand2 & 0x80000000u) != 0;
            ctx.Z = shifterOperand2 == 0;
            // C takes bit 28 of the shifted value, which is bit 5 of the halfword and the last bit
            // dropped by the right shift of 29.
            ctx.C = (ctx.R3 & 0x10000000u) != 0;
            ctx.R3 = shifterOperand2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x209a394, true);
            ctx.R14 = 0x209a6f9;
            Recomp.PushActiveCall(0x209A6F8);
            Funcs.FUN_0209A394(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x209A6F8)) return;
        L_0209A6F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a6e0, 4, true) + CPUTiming.FetchCycles(0x209a700, 7, true);
            // R2 is the halfword at offset 4 of the record at offset 32 of the R4+92 block. R1
            // becomes its low 13 bits plus R5, which is 0 on this path, cut to 16 bits.
            ctx.R0 = Loads.Word(ctx.R4 + 92);
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            ctx.R2 = Loads.Halfword(ctx.R0 + 4);
            ctx.R0 = ctx.R2 << 19;
            ctx.R0 = ctx.R0 >> 19;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = ctx.R2 << 18;
            // Bit 13 of that halfword picks the mask: set keeps the low 29 bits of R1, and clear
            // keeps the low 28 bits. On the straight path R1 is below 0x10000, so either mask
            // leaves it as is.
            uint shifterOperand3 = ctx.R0 >> 31;
            ctx.Z = shifterOperand3 == 0;
            ctx.R0 = shifterOperand3;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209a714, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x209a700, 3, true);
                ctx.R0 = ctx.R1 << 3;
                ctx.R1 = ctx.R0 >> 3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x209a718, true);
                goto L_0209A718;
            }
        L_0209A714:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x209a700, 2, true);
            ctx.R0 = ctx.R1 << 4;
            ctx.R1 = ctx.R0 >> 4;
        L_0209A718:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x209a700, 4, true) + CPUTiming.FetchCycles(0x209a720, 16, true) + CPUTiming.FetchCycles(0x209a740, 16, true) + CPUTiming.FetchCycles(0x209a760, 16, true) + CPUTiming.FetchCycles(0x209a780, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A7A4);
            ctx.R0 = 0x40004ac;
            // The value in R1 is written to the first fixed address. Then 31 is stored at the base
            // address kept in R0 for the writes below.
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209A7A8);
            ctx.R0 = 0x4000480;
            ctx.R1 = 31;
            Memory.Write32(ctx.R0, ctx.R1);
            // R3 points at base+8, which is written several times in this sequence, and base+128
            // gets 1.
            ctx.R1 = ctx.R0;
            ctx.R3 = ctx.R0;
            ctx.R2 = 1;
            ctx.R1 = ctx.R1 + 128;
            Memory.Write32(ctx.R1, ctx.R2);
            ctx.R5 = 0;
            ctx.R3 = ctx.R3 + 8;
            Memory.Write32(ctx.R3, ctx.R5);
            ctx.R1 = 80;
            // The signed halfword at R4+80 is negated, reduced to 16 bits and copied into both
            // halves of R7, so 5 gives 0xFFFBFFFB at base+12.
            ctx.R6 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            // R2 becomes 1 << 10, which is 0x400, and is written to base+8 after the two writes to
            // base+12.
            ctx.R2 = ctx.R2 << 10;
            ctx.R6 = 0u - ctx.R6;
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = (uint)((int)ctx.R6 >> 16);
            ctx.R6 = ctx.R6 << 16;
            ctx.R7 = ctx.R6 >> 16;
            ctx.R6 = ctx.R7 << 16;
            ctx.R7 = ctx.R7 | ctx.R6;
            ctx.R6 = ctx.R0;
            ctx.R6 = ctx.R6 + 12;
            Memory.Write32(ctx.R6, ctx.R7);
            Memory.Write32(ctx.R6, ctx.R5);
            Memory.Write32(ctx.R3, ctx.R2);
            // This packing puts the negated half on top and the unnegated low 16 bits below, so 5
            // gives 0xFFFB0005, written to base+20.
            ctx.R6 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            ctx.R2 = ctx.R6 << 16;
            ctx.R6 = 0u - ctx.R6;
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = (uint)((int)ctx.R6 >> 16);
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = ctx.R6 >> 16;
            ctx.R2 = ctx.R2 >> 16;
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = ctx.R6 | ctx.R2;
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 20;
            Memory.Write32(ctx.R2, ctx.R6);
            ctx.R6 = ctx.R0;
            // The base address minus 128 is written to base+8.
            ctx.R6 = ctx.R6 - 128;
            Memory.Write32(ctx.R3, ctx.R6);
            ctx.R6 = ctx.R4;
            ctx.R6 = ctx.R6 + 80;
            // The unsigned halfword at R4+80 fills both halves, so 5 gives 0x00050005 at base+20.
            // Then 1 << 26 goes to base+8.
            ctx.R7 = Loads.Halfword(ctx.R6);
            ctx.R0 = ctx.R0 + 132;
            ctx.R6 = ctx.R7 << 16;
            ctx.R6 = ctx.R6 | ctx.R7;
            Memory.Write32(ctx.R2, ctx.R6);
            ctx.R6 = 1;
            ctx.R6 = ctx.R6 << 26;
            Memory.Write32(ctx.R3, ctx.R6);
            // The final packing puts the original half on top and the negated half below, so 5
            // gives 0x0005FFFB. C reads bit 16 of a value already cut to 16 bits, so it ends
            // false.
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            uint operand = ctx.R1;
            uint negated = 0u - operand;
            ctx.V = (operand & negated & 0x80000000u) != 0;
            ctx.R3 = negated;
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = (uint)((int)ctx.R3 >> 16);
            ctx.R1 = ctx.R1 << 16;
            ctx.R3 = ctx.R3 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R3 = ctx.R3 >> 16;
            uint result3 = ctx.R1 << 16;
            ctx.C = (ctx.R1 & 0x10000u) != 0;
            ctx.R1 = result3;
            uint combined = ctx.R1 | ctx.R3;
            ctx.N = (combined & 0x80000000u) != 0;
            ctx.Z = combined == 0;
            ctx.R1 = combined;
            Memory.Write32(ctx.R2, ctx.R1);
            // R5, still 0, is written to base+132 to end the sequence.
            Memory.Write32(ctx.R0, ctx.R5);
            // Releases the 16-byte argument area first. The pop then restores R3-R7 and gives back
            // the 24-byte frame.
            ctx.R13 = ctx.R13 + 16;
            uint stackPointer2 = ctx.R13;
            uint stackOffset2 = stackPointer2;
            ctx.R3 = Memory.Read32(stackOffset2);
            ctx.R4 = Memory.Read32(stackOffset2 + 4);
            ctx.R5 = Memory.Read32(stackOffset2 + 8);
            ctx.R6 = Memory.Read32(stackOffset2 + 12);
            ctx.R7 = Memory.Read32(stackOffset2 + 16);
            uint retAddr2 = Memory.Read32(stackOffset2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackOffset2, 6, false);
            ctx.R13 = stackPointer2 + 8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr2, (retAddr2 & 1) != 0);
            // Besides a plain return, a popped address equal to one of three internal labels
            // continues there. Any other address from 0x209A692 up to 0x209A7AB raises a jump
            // error, and the rest go through IndirectJump and then TailJump.
            if ((retAddr2 & ~1u) == caller) goto L_0209A874;
            switch (retAddr2 & ~1u) {
            case 0x209a6ca: goto L_0209A6CA;
            case 0x209a714: goto L_0209A714;
            case 0x209a718: goto L_0209A718;
            }
            if (((retAddr2 & ~1u) - 0x209a692) < 0x11a)
                throw Recomp.JumpError("FUN_0209A690", 0x209A79E, retAddr2);
            uint linkReg = ctx.R14;
            Recomp.IndirectJump(ctx, retAddr2);
            Recomp.TailJump(ctx, linkReg, caller);
        L_0209A874:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (retAddr2 & 1) << 5, 0xFF);
        }
    }
}
