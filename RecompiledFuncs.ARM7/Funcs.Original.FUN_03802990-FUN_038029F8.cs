/*
 * Sends short sequences of 16-bit writes to memory-mapped halfwords, running on an emulated ARM7
 * register context with cycle accounting. FUN_03802990 and FUN_038029F8 split the low three bytes
 * of R0 apart and wait for bit 0x80 of a halfword (address taken from a literal word) to clear.
 * They then write 0x8900 there and a fixed byte to a second address, and pass each split byte in
 * turn to FUN_0380263C, writing 0x8100 before the last one. The three static_1 methods do a
 * shorter form at 0x4000200 and 0x4000202 with one fixed byte and no data bytes. Every method adds
 * per-block costs to Scheduler.Cycles, calls Recomp.HandleEvents once that count reaches
 * Scheduler.NextEvent, and can re-enter its body at a label when a pending resume names that
 * label.
 */
using System;
using LibRecomp;
using ARM7Memory = NTRModern.ARM7.Memory;

using Scheduler = NTRModern.ARM7.Scheduler;

using Recomp = LibRecomp.ARM7.Recomp;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Loads = LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects a packed value in R0 and a stack pointer in R13; saves R4–R6 and R14 on the
        /// stack and restores R4–R6 before returning, while R0–R3, R14 and the flags come back
        /// changed.
        /// </summary>
        public static void FUN_03802990(RecompContext ctx) {
            Recomp.NoteEntry(0x3802990);
            // Caller's return address with the Thumb bit cleared; the popped return address is
            // compared against it at the end to tell a plain return from a jump elsewhere.
            var savedLR = ctx.R14 & ~1u;
            // A pending resume for one of the five in-body addresses skips the prologue and
            // continues from that label, so a call chain that was unwound can be rebuilt at the
            // point it left.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x38029b4)) goto L_38029b4;
                if (Recomp.TakePendingResume(0x38029ca)) goto L_38029ca;
                if (Recomp.TakePendingResume(0x38029d6)) goto L_38029d6;
                if (Recomp.TakePendingResume(0x38029dc)) goto L_38029dc;
                if (Recomp.TakePendingResume(0x38029e8)) goto L_38029e8;
            }
            Scheduler.Cycles += 0x26;
            Recomp.NoteBlock(ctx, 0x3802990);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802990);
            // Push of R4, R5, R6 and R14 as one block at SP-16, lowest register at the lowest
            // address; the pop near the end reads them back in the same layout.
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3 - 0x10;
            ARM7Memory.Write32(r13_4, ctx.R4);
            ARM7Memory.Write32(r13_4 + 4, ctx.R5);
            ARM7Memory.Write32(r13_4 + 8, ctx.R6);
            ARM7Memory.Write32(r13_4 + 0xc, ctx.R14);
            // The block transfer is charged as one sequential burst, so the savings computed for
            // four words are taken back off the cycles already added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4);
            ctx.R13 = r13_3 - 0x10;
            // Splits R0 into bytes: for R0 = 0x00AABBCC, R1 ends as 0xAA (bits 16–23), R6 as 0xBB
            // (bits 8–15) and R5 as 0xCC (bits 0–7); bits 24–31 are dropped.
            ctx.R2 = 0xFF;
            ctx.R2 = ctx.R2 << 0x10;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = ctx.R2 >> 0x8;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = ctx.R0 << 0x18;
            ctx.R1 = ctx.R1 >> 0x10;
            ctx.R0 = ctx.R0 >> 0x18;
            ctx.R1 = ctx.R1 << 0x10;
            ctx.R2 = ctx.R2 << 0x8;
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R5 = ctx.R0 >> 0x10;
            // R3 holds the halfword address read from the literal word at 0x38029f0; the first
            // poll and the 0x8900 write both use it.
            ctx.R3 = Loads.Word(0x38029f0);
            ctx.R1 = ctx.R1 >> 0x10;
            ctx.R6 = ctx.R2 >> 0x10;
            ctx.R0 = 0x80;
            L_38029b4:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x38029b4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38029b4);
            // Spins while bit 0x80 of the halfword at R3 is set; each pass re-enters this block,
            // so cycles and pending events are handled on every iteration.
            ctx.R2 = Loads.Halfword(ctx.R3);
            var r2_12 = ctx.R2 & ctx.R0;
            ctx.Z = r2_12 == 0;
            if (!ctx.Z) {
                // A taken branch back costs four more cycles than falling through.
                Scheduler.Cycles += 0x4;
                goto L_38029b4;
            }
            Scheduler.Cycles += 0x12;
            // 0x89 shifted left by 8 gives 0x8900, written as a halfword once the bit has cleared.
            ctx.R0 = 0x89;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R3, (ushort)ctx.R0);
            // The second address comes from the literal word at 0x38029f4; the byte 0xDB is
            // written there, and R4 is set two bytes lower for the next poll and the later 0x8100
            // write.
            ctx.R0 = Loads.Word(0x38029f4);
            ctx.R2 = 0xDB;
            ARM7Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R4 = ctx.R0 - 0x2;
            ctx.R0 = 0x80;
            L_38029ca:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x38029ca);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38029ca);
            // Same spin as above, now on the halfword at R4 instead of R3.
            ctx.R2 = Loads.Halfword(ctx.R4);
            var r2_27 = ctx.R2 & ctx.R0;
            ctx.Z = r2_27 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_38029ca;
            }
            Scheduler.Cycles += 0x6;
            // Moves R1 into R0 by adding zero, which also sets the flags: N and Z follow the
            // value, while C and V always come out false because nothing is added.
            var r0_1 = ctx.R1;
            var r1_1 = 0u;
            var r0_2 = r0_1 + r1_1;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0;
            ctx.C = r0_2 < r0_1;
            ctx.V = (int)(((r0_1 ^ r0_2) & (r1_1 ^ r0_2))) < 0;
            ctx.R0 = r0_2;
            Scheduler.Cycles += 0x4;
            // Return address for the callee, with bit 0 set to mark Thumb state; the active-call
            // entry uses the even address that the matching label also uses.
            ctx.R14 = 0x38029d7;
            Recomp.PushActiveCall(0x38029d6);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not where it should resume, return
            // at once so the unwind keeps passing up the chain.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38029d6)) {
                return;
            }
            L_38029d6:
            Scheduler.Cycles += 0x6;
            // Second call passes the middle byte (bits 8–15 of the original R0), kept in R6 across
            // the first call.
            var r0_3 = ctx.R6;
            var r1_2 = 0u;
            var r0_4 = r0_3 + r1_2;
            ctx.N = (int)r0_4 < 0;
            ctx.Z = r0_4 == 0;
            ctx.C = r0_4 < r0_3;
            ctx.V = (int)(((r0_3 ^ r0_4) & (r1_2 ^ r0_4))) < 0;
            ctx.R0 = r0_4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x38029dd;
            Recomp.PushActiveCall(0x38029dc);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38029dc)) {
                return;
            }
            L_38029dc:
            Scheduler.Cycles += 0xc;
            // 0x81 shifted left by 8 gives 0x8100, written to R4 before the low byte, held in R5,
            // is passed to the third call.
            ctx.R0 = 0x81;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R4, (ushort)ctx.R0);
            var r0_5 = ctx.R5;
            var r1_3 = 0u;
            var r0_6 = r0_5 + r1_3;
            ctx.N = (int)r0_6 < 0;
            ctx.Z = r0_6 == 0;
            ctx.C = r0_6 < r0_5;
            ctx.V = (int)(((r0_5 ^ r0_6) & (r1_3 ^ r0_6))) < 0;
            ctx.R0 = r0_6;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x38029e9;
            Recomp.PushActiveCall(0x38029e8);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38029e8)) {
                return;
            }
            L_38029e8:
            Scheduler.Cycles += 0xa;
            // Pops R4–R6 from the same block pushed in the prologue, leaving SP at the saved R14
            // slot.
            var r13_8 = ctx.R13;
            var r1_4 = r13_8;
            ctx.R4 = ARM7Memory.Read32(r1_4);
            ctx.R5 = ARM7Memory.Read32(r1_4 + 4);
            ctx.R6 = ARM7Memory.Read32(r1_4 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_4, 3);
            ctx.R13 = r13_8 + 0xc;
            var r13_9 = ctx.R13;
            var r1_5 = r13_9;
            // Loads the saved return address into R3 and pops it, restoring R13 to its value at
            // entry.
            ctx.R3 = ARM7Memory.Read32(r1_5);
            ctx.R13 = r13_9 + 0x4;
            var r3 = ctx.R3;
            // Branch cost depends on the target address and whether bit 0 selects Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
            // A popped address equal to the entry return address is a normal return. Otherwise,
            // the two poll labels are resumed in place, any other address inside this method's
            // range throws, and any address outside it is followed as an indirect jump and then a
            // tail jump.
            if ((r3 & ~1u) != savedLR) {
                switch (r3 & ~1u) {
                    case 0x38029b4:
                        goto L_38029b4;
                    case 0x38029ca:
                        goto L_38029ca;
                            }
                if ((r3 & ~1u) >= 0x3802992 && (r3 & ~1u) <= 0x38029ed) throw Recomp.JumpError("FUN_03802990", 0x38029ec, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, savedLR);
            }
            // The Thumb bit 0x20 of CPSR follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r3 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Performs the same sequence as FUN_03802990 with its own literal addresses and the fixed
        /// byte 0xD8 in place of 0xDB, including the same register saving, polling, three calls to
        /// FUN_0380263C and return handling.
        /// </summary>
        public static void FUN_038029F8(RecompContext ctx) {
            Recomp.NoteEntry(0x38029f8);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3802a1c)) goto L_3802a1c;
                if (Recomp.TakePendingResume(0x3802a32)) goto L_3802a32;
                if (Recomp.TakePendingResume(0x3802a3e)) goto L_3802a3e;
                if (Recomp.TakePendingResume(0x3802a44)) goto L_3802a44;
                if (Recomp.TakePendingResume(0x3802a50)) goto L_3802a50;
            }
            Scheduler.Cycles += 0x26;
            Recomp.NoteBlock(ctx, 0x38029f8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x38029f8);
            uint r13_3 = ctx.R13;
            uint r13_4 = r13_3 - 0x10;
            ARM7Memory.Write32(r13_4, ctx.R4);
            ARM7Memory.Write32(r13_4 + 4, ctx.R5);
            ARM7Memory.Write32(r13_4 + 8, ctx.R6);
            ARM7Memory.Write32(r13_4 + 0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 4);
            ctx.R13 = r13_3 - 0x10;
            ctx.R2 = 0xFF;
            ctx.R2 = ctx.R2 << 0x10;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R2 = ctx.R2 >> 0x8;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = ctx.R0 << 0x18;
            ctx.R1 = ctx.R1 >> 0x10;
            ctx.R0 = ctx.R0 >> 0x18;
            ctx.R1 = ctx.R1 << 0x10;
            ctx.R2 = ctx.R2 << 0x8;
            ctx.R0 = ctx.R0 << 0x10;
            ctx.R5 = ctx.R0 >> 0x10;
            // The poll address comes from the literal word at 0x3802a58 and the second address
            // from the word at 0x3802a5c.
            ctx.R3 = Loads.Word(0x3802a58);
            ctx.R1 = ctx.R1 >> 0x10;
            ctx.R6 = ctx.R2 >> 0x10;
            ctx.R0 = 0x80;
            L_3802a1c:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a1c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a1c);
            // Spins while bit 0x80 of the halfword at R3 is set; no timeout exists, so the loop
            // ends only when that bit reads clear.
            ctx.R2 = Loads.Halfword(ctx.R3);
            var r2_12 = ctx.R2 & ctx.R0;
            ctx.Z = r2_12 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802a1c;
            }
            Scheduler.Cycles += 0x12;
            ctx.R0 = 0x89;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R3, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(0x3802a5c);
            // The only data difference from FUN_03802990: the byte written to the second address
            // is 0xD8.
            ctx.R2 = 0xD8;
            ARM7Memory.Write16(ctx.R0, (ushort)ctx.R2);
            ctx.R4 = ctx.R0 - 0x2;
            ctx.R0 = 0x80;
            L_3802a32:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a32);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a32);
            ctx.R2 = Loads.Halfword(ctx.R4);
            var r2_27 = ctx.R2 & ctx.R0;
            ctx.Z = r2_27 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802a32;
            }
            Scheduler.Cycles += 0x6;
            // The three calls again take the high, middle and low bytes, in that order, with
            // 0x8100 written to R4 between the second and third.
            var r0_1 = ctx.R1;
            var r1_1 = 0u;
            var r0_2 = r0_1 + r1_1;
            ctx.N = (int)r0_2 < 0;
            ctx.Z = r0_2 == 0;
            ctx.C = r0_2 < r0_1;
            ctx.V = (int)(((r0_1 ^ r0_2) & (r1_1 ^ r0_2))) < 0;
            ctx.R0 = r0_2;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x3802a3f;
            Recomp.PushActiveCall(0x3802a3e);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            // Returning here leaves R4–R6 and the stack block unpopped; the unwinding machinery
            // decides where execution continues.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802a3e)) {
                return;
            }
            L_3802a3e:
            Scheduler.Cycles += 0x6;
            var r0_3 = ctx.R6;
            var r1_2 = 0u;
            var r0_4 = r0_3 + r1_2;
            ctx.N = (int)r0_4 < 0;
            ctx.Z = r0_4 == 0;
            ctx.C = r0_4 < r0_3;
            ctx.V = (int)(((r0_3 ^ r0_4) & (r1_2 ^ r0_4))) < 0;
            ctx.R0 = r0_4;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x3802a45;
            Recomp.PushActiveCall(0x3802a44);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802a44)) {
                return;
            }
            L_3802a44:
            Scheduler.Cycles += 0xc;
            ctx.R0 = 0x81;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R4, (ushort)ctx.R0);
            var r0_5 = ctx.R5;
            var r1_3 = 0u;
            var r0_6 = r0_5 + r1_3;
            ctx.N = (int)r0_6 < 0;
            ctx.Z = r0_6 == 0;
            ctx.C = r0_6 < r0_5;
            ctx.V = (int)(((r0_5 ^ r0_6) & (r1_3 ^ r0_6))) < 0;
            ctx.R0 = r0_6;
            Scheduler.Cycles += 0x4;
            ctx.R14 = 0x3802a51;
            Recomp.PushActiveCall(0x3802a50);
            Funcs.FUN_0380263C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3802a50)) {
                return;
            }
            L_3802a50:
            Scheduler.Cycles += 0xa;
            var r13_8 = ctx.R13;
            var r1_4 = r13_8;
            ctx.R4 = ARM7Memory.Read32(r1_4);
            ctx.R5 = ARM7Memory.Read32(r1_4 + 4);
            ctx.R6 = ARM7Memory.Read32(r1_4 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_4, 3);
            ctx.R13 = r13_8 + 0xc;
            var r13_9 = ctx.R13;
            var r1_5 = r13_9;
            ctx.R3 = ARM7Memory.Read32(r1_5);
            ctx.R13 = r13_9 + 0x4;
            var r3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
            // The switch targets are this method's two poll labels; a match continues the spin
            // there rather than returning.
            if ((r3 & ~1u) != savedLR) {
                switch (r3 & ~1u) {
                    case 0x3802a1c:
                        goto L_3802a1c;
                    case 0x3802a32:
                        goto L_3802a32;
                            }
                // The range runs from just past the entry to the last instruction of the method,
                // so a stray in-body return target throws instead of being followed.
                if ((r3 & ~1u) >= 0x38029fa && (r3 & ~1u) <= 0x3802a55) throw Recomp.JumpError("FUN_038029F8", 0x3802a54, r3);
                var r14 = ctx.R14;
                Recomp.IndirectJump(ctx, r3);
                Recomp.TailJump(ctx, r14, savedLR);
            }
            // Bit 0 of the popped return address is moved into bit 5 of CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r3 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Needs no arguments and saves no registers: it clobbers R0–R2 and the flags and returns
        /// through R14, which the body never changes.
        /// </summary>
        public static void static_1_03802A60(RecompContext ctx) {
            Recomp.NoteEntry(0x3802a60);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3802a64)) goto L_3802a64;
                if (Recomp.TakePendingResume(0x3802a7a)) goto L_3802a7a;
            }
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a60);
            // R2 starts at 0x4000200 and, after the write to 0x4000202 and the subtraction of 2,
            // ends at 0x4000200 again, so both polls read the same halfword.
            ctx.R2 = 0x4000200;
            ctx.R0 = 0x80;
            L_3802a64:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a64);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a64);
            // Spins while bit 0x80 of the halfword at 0x4000200 is set before anything is written.
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_2 = ctx.R1 & ctx.R0;
            ctx.Z = r1_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802a64;
            }
            Scheduler.Cycles += 0x14;
            ctx.R0 = 0x81;
            ctx.R0 = ctx.R0 << 0x8;
            // Unlike the two methods above, this writes 0x8100 first and sends no data bytes, only
            // the fixed byte 0xB9 to 0x4000202.
            ARM7Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = 0x4000202;
            ctx.R1 = 0xB9;
            ARM7Memory.Write16(ctx.R0, (ushort)ctx.R1);
            var r0_5 = ctx.R0;
            var r1_3 = 0x2u;
            // 0x4000202 minus 2 is 0x4000200; C is set because no borrow occurs, and V stays false
            // because both operands are small positives.
            var r0_6 = r0_5 - r1_3;
            ctx.C = r0_5 >= r1_3;
            ctx.V = (int)(((r0_5 ^ r1_3) & (r0_5 ^ r0_6))) < 0;
            ctx.R2 = r0_6;
            ctx.R0 = 0x80;
            L_3802a7a:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a7a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a7a);
            // Second spin on bit 0x80 at 0x4000200; N always ends false here, since the masked
            // value is at most 0x80.
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_7 = ctx.R1 & ctx.R0;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802a7a;
            }
            Scheduler.Cycles += 0x2;
            // Returns by branching to R14 directly, because no return address was pushed.
            var r14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & ~1u) != savedLR) {
                switch (r14 & ~1u) {
                    case 0x3802a64:
                        goto L_3802a64;
                    case 0x3802a7a:
                        goto L_3802a7a;
                            }
                // The upper bound here, 0x3802b3f, reaches well past this method's last
                // instruction, so return targets in the following methods also throw.
                if ((r14 & ~1u) >= 0x3802a62 && (r14 & ~1u) <= 0x3802b3f) throw Recomp.JumpError("static_1_03802A60", 0x3802a80, r14);
                var r14x = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, r14x, savedLR);
            }
            // ctx.R14 still equals the r14 branched to, so the Thumb bit again comes from the
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Same write-and-wait sequence as static_1_03802A60, differing only in the byte written to
        /// 0x4000202.
        /// </summary>
        public static void static_1_03802A8C(RecompContext ctx) {
            Recomp.NoteEntry(0x3802a8c);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3802a90)) goto L_3802a90;
                if (Recomp.TakePendingResume(0x3802aa6)) goto L_3802aa6;
            }
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a8c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a8c);
            ctx.R2 = 0x4000200;
            ctx.R0 = 0x80;
            L_3802a90:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802a90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802a90);
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_2 = ctx.R1 & ctx.R0;
            ctx.Z = r1_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802a90;
            }
            Scheduler.Cycles += 0x14;
            ctx.R0 = 0x81;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = 0x4000202;
            // Here the byte written to 0x4000202 is 0xAB.
            ctx.R1 = 0xAB;
            ARM7Memory.Write16(ctx.R0, (ushort)ctx.R1);
            var r0_5 = ctx.R0;
            var r1_3 = 0x2u;
            var r0_6 = r0_5 - r1_3;
            ctx.C = r0_5 >= r1_3;
            ctx.V = (int)(((r0_5 ^ r1_3) & (r0_5 ^ r0_6))) < 0;
            ctx.R2 = r0_6;
            ctx.R0 = 0x80;
            L_3802aa6:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802aa6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802aa6);
            // Spins again on bit 0x80 at R2, which holds 0x4000200 once more after the
            // subtraction.
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_7 = ctx.R1 & ctx.R0;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802aa6;
            }
            Scheduler.Cycles += 0x2;
            var r14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & ~1u) != savedLR) {
                switch (r14 & ~1u) {
                    case 0x3802a90:
                        goto L_3802a90;
                    case 0x3802aa6:
                        goto L_3802aa6;
                            }
                // The checked range starts just past this method's entry and shares the 0x3802b3f
                // upper bound used by the other static_1 methods.
                if ((r14 & ~1u) >= 0x3802a8e && (r14 & ~1u) <= 0x3802b3f) throw Recomp.JumpError("static_1_03802A8C", 0x3802aac, r14);
                var r14x = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, r14x, savedLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Same write-and-wait sequence as the other two static_1 methods, with 0xC7 as its byte.
        /// </summary>
        public static void static_1_03802AB8(RecompContext ctx) {
            Recomp.NoteEntry(0x3802ab8);
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3802abc)) goto L_3802abc;
                if (Recomp.TakePendingResume(0x3802ad2)) goto L_3802ad2;
            }
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802ab8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802ab8);
            ctx.R2 = 0x4000200;
            ctx.R0 = 0x80;
            L_3802abc:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802abc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802abc);
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_2 = ctx.R1 & ctx.R0;
            ctx.Z = r1_2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802abc;
            }
            Scheduler.Cycles += 0x14;
            ctx.R0 = 0x81;
            ctx.R0 = ctx.R0 << 0x8;
            ARM7Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = 0x4000202;
            // Here the byte written to 0x4000202 is 0xC7.
            ctx.R1 = 0xC7;
            ARM7Memory.Write16(ctx.R0, (ushort)ctx.R1);
            var r0_5 = ctx.R0;
            var r1_3 = 0x2u;
            var r0_6 = r0_5 - r1_3;
            ctx.C = r0_5 >= r1_3;
            ctx.V = (int)(((r0_5 ^ r1_3) & (r0_5 ^ r0_6))) < 0;
            ctx.R2 = r0_6;
            ctx.R0 = 0x80;
            L_3802ad2:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x3802ad2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3802ad2);
            // Final spin at 0x4000200; the method returns only after bit 0x80 reads clear.
            ctx.R1 = Loads.Halfword(ctx.R2);
            var r1_7 = ctx.R1 & ctx.R0;
            ctx.N = (int)r1_7 < 0;
            ctx.Z = r1_7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x4;
                goto L_3802ad2;
            }
            Scheduler.Cycles += 0x2;
            var r14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & ~1u) != savedLR) {
                switch (r14 & ~1u) {
                    case 0x3802abc:
                        goto L_3802abc;
                    case 0x3802ad2:
                        goto L_3802ad2;
                            }
                // Any return target from this method's second halfword up to 0x3802b3f throws,
                // unless it is one of the two poll labels.
                if ((r14 & ~1u) >= 0x3802aba && (r14 & ~1u) <= 0x3802b3f) throw Recomp.JumpError("static_1_03802AB8", 0x3802ad8, r14);
                var r14x = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, r14x, savedLR);
            }
            // R14 was never written in this body, so the Thumb bit placed in CPSR bit 5 matches
            // the caller's return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
