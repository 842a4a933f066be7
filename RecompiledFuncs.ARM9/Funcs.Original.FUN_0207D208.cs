/*
 * Emulates a Thumb routine that fills a set of 0x30-byte records from two tables. It first gathers
 * table rows for which FUN_020C9EE4 returns nonzero into an array of 12-byte entries at
 * 0x021A4930. It then copies up to nine of those entries into the records based at the pointer
 * FUN_0206BF14 returns. R0 on entry picks a 20-byte row of the halfword table at 0x020E7190, which
 * gives the first row number and the row count, and R1 picks the first array entry to copy. Fields
 * of the global block at 0x021A47F0 (+16, +32, +108, +112, +0x80) and the element that the pointer
 * at 0x0219E200 reaches through +108 are read and written along the way. Each block charges
 * emulated cycles to Scheduler, and each call can end in an unwind that the pending-resume checks
 * at entry later re-enter at the matching label.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 and R1 are inputs, R3–R7 and R14 are saved on the emulated stack, and the function
        /// returns to the address R14 held on entry.
        /// </summary>
        public static void FUN_0207D208(RecompContext ctx) {
            // 34066952 is 0x0207D208 in decimal, and every resume id below uses the same decimal
            // form of an address.
            Recomp.NoteEntry(34066952);
            // Bit 0 of R14 is the Thumb flag, so it is cleared here and the popped PC is compared
            // against this value at the end.
            uint _returnTarget = ctx.R14 &~1u;
            
            // When a resume is pending, the prologue is skipped and control jumps to the label
            // whose address matches, e.g. 34066980 = 0x0207D224, the point after the first call
            // (R14 is set to 0x0207D225 there).
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34066980)) goto L0;
                if (Recomp.TakePendingResume(34067004)) goto L1;
                if (Recomp.TakePendingResume(34067056)) goto L2;
                if (Recomp.TakePendingResume(34067062)) goto L3;
                if (Recomp.TakePendingResume(34067084)) goto L4;
                if (Recomp.TakePendingResume(34067112)) goto L5;
                if (Recomp.TakePendingResume(34067118)) goto L6;
                if (Recomp.TakePendingResume(34067126)) goto L7;
                if (Recomp.TakePendingResume(34067146)) goto L8;
                if (Recomp.TakePendingResume(34067158)) goto L9;
                if (Recomp.TakePendingResume(34067188)) goto L10;
                if (Recomp.TakePendingResume(34067198)) goto L11;
                if (Recomp.TakePendingResume(34067254)) goto L12;
                if (Recomp.TakePendingResume(34067256)) goto L13;
                if (Recomp.TakePendingResume(34067286)) goto L14;
            }
            
            // Fetch cycles for a block are charged before its code runs, and pending events are
            // serviced at block starts once Cycles reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D200, 12, true) + CPUTiming.FetchCycles(0x0207D220, 2, true);
            Recomp.NoteBlock(ctx, 0x0207D208);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D208);
            // push {r3, r4, r5, r6, r7, lr}
            uint stackPointer = ctx.R13;
            // The stores ascend from the lowest address, so R3 lands at the new SP and R14 at
            // SP+20, the layout the epilogue reads back.
            uint ea = stackPointer - 24;
            Memory.Write32(ea, ctx.R3);
            Memory.Write32(ea + 4, ctx.R4);
            Memory.Write32(ea + 8, ctx.R5);
            Memory.Write32(ea + 12, ctx.R6);
            Memory.Write32(ea + 16, ctx.R7);
            Memory.Write32(ea + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
            ctx.R13 = stackPointer - 24;
            // sub sp, sp, #0x10
            ctx.R13 = ctx.R13 - 16;
            // The 16 bytes just reserved hold four locals: SP+0 keeps the current entry address,
            // SP+4 the current row address, SP+8 the row count, and SP+12 the row loop counter.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D35C);
            // Each ReadWordCycles charge goes with the constant assigned right after it, and the
            // same address recurs whenever the same constant is loaded again.
            ctx.R5 = 0x021A47F0;
            // The inputs move to callee-saved registers: R6 keeps the R0 row index and R7 keeps
            // the R1 starting entry.
            ctx.R6 = ctx.R0;
            ctx.R0 = 0x4;
            // Block field +108 is set to 4 and is later read back as an element index with a 0x30
            // stride.
            Memory.Write32(ctx.R5 + 108, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D360);
            ctx.R0 = 0x0219E200;
            ctx.R7 = ctx.R1;
            // The word at 0x0219E200 is a pointer, and the call receives that pointer +0xC0 (4 ×
            // 0x30), R1 = 1 and R2 = 207.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 0x1;
            uint addLhs0 = ctx.R0;
            uint addRhs0 = 0xC0;
            uint addResult0 = addLhs0 + addRhs0;
            ctx.C = addResult0 < addLhs0;
            ctx.V = (int)(((addLhs0 ^ addResult0) & (addRhs0 ^ addResult0)) & 0x80000000) < 0;
            ctx.R0 = addResult0;
            uint movValue0 = 207;
            ctx.N = (int)movValue0 < 0;
            ctx.Z = movValue0 == 0;
            ctx.R2 = movValue0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0207D225;
            // The active call is recorded under the resume id of L0, so an unwind raised in the
            // callee can later re-enter here.
            Recomp.PushActiveCall(34066980);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not the one to resume, return at once
            // so the unwind reaches the outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34066980)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D220, 12, true);
            // The result of FUN_0206BF14 becomes R4, the base of the 0x30-byte records filled
            // below.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D360);
            ctx.R0 = 0x0219E200;
            ctx.R3 = Loads.Word(ctx.R5 + 108);
            ctx.R2 = 0x30;
            // With [block+108] = 4, R2 = 4 × 0x30 = 0xC0, so field +20 of that element under the
            // 0x0219E200 pointer receives 10.
            uint product0 = ctx.R3 * ctx.R2;
            ctx.R2 = product0;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 0xA;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D364);
            ctx.R3 = 0x021A4930;
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            // R5 starts at 0 and from here on counts the rows that are accepted.
            ctx.R5 = ctx.R2;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D220, 2, true) + CPUTiming.FetchCycles(0x0207D240, 6, true);
            Recomp.NoteBlock(ctx, 0x0207D23C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D23C);
            // Entry R2 sits at 0x021A4930 + 12·R2, and only its first two words are zeroed, for R2
            // = 0..17, so 18 entries are cleared.
            ctx.R0 = 0xC;
            uint product1 = ctx.R2 * ctx.R0;
            ctx.R0 = product1;
            ctx.R1 = ctx.R3 + ctx.R0;
            Memory.Write32(ctx.R3 + ctx.R0, ctx.R5);
            ctx.R2 = ctx.R2 + 1;
            Memory.Write32(ctx.R1 + 4, ctx.R5);
            uint cmpLhs0 = ctx.R2;
            uint cmpRhs0 = 18;
            uint cmpResult0 = cmpLhs0 - cmpRhs0;
            ctx.N = (int)cmpResult0 < 0;
            ctx.V = (int)(((cmpLhs0 ^ cmpRhs0) & (cmpLhs0 ^ cmpResult0)) & 0x80000000) < 0;
            // A signed less-than test against 18 (N ≠ V) repeats the loop.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D23C, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D240, 10, true) + CPUTiming.FetchCycles(0x0207D260, 8, true);
            ctx.R0 = 0x14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D368);
            ctx.R1 = 0x020E7190;
            // The input index × 20 selects a row of the 0x020E7190 table: its first halfword
            // becomes the first row number in R6, and the halfword at +2 becomes the row count
            // kept in SP+8.
            uint product2 = ctx.R6 * ctx.R0;
            ctx.R0 = product2;
            // Record 0 keeps the input index in field +36.
            Memory.Write32(ctx.R4 + 36, ctx.R6);
            ctx.R6 = Loads.Halfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D36C);
            ctx.R1 = 0x020E7192;
            ctx.R2 = 0xA;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = 0x21;
            // Start + count − 1 is the last row. Rows at 0x020E770C are 10 bytes long, and
            // 0x020E7710 = 0x020E770C + 4, so this reads the last row's +4 halfword; e.g. start 5
            // and count 3 give row 7, offset 70.
            ctx.R1 = ctx.R6 + ctx.R1;
            uint subLhs0 = ctx.R1;
            uint subRhs0 = 1;
            uint subResult0 = subLhs0 - subRhs0;
            ctx.C = subLhs0 >= subRhs0;
            ctx.V = (int)(((subLhs0 ^ subRhs0) & (subLhs0 ^ subResult0)) & 0x80000000) < 0;
            ctx.R1 = subResult0;
            uint product3 = ctx.R1 * ctx.R2;
            ctx.R2 = product3;
            ctx.N = (int)product3 < 0;
            ctx.Z = product3 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D370);
            ctx.R1 = 0x020E7710;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            // FUN_020C9EE4 is called with R0 = 0x21 and that halfword in R1, and its result goes
            // into field +32 of record 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D271;
            Recomp.PushActiveCall(34067056);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067056)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D260, 3, true);
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            // The SP+12 counter starts from R5's 0, and control enters the loop at its test in L7,
            // so a count of 0 runs no passes.
            Memory.Write32(ctx.R13 + 12, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2B6, true);
            goto L7;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D260, 5, true) + CPUTiming.FetchCycles(0x0207D280, 6, true);
            Recomp.NoteBlock(ctx, 0x0207D276);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D276);
            // For row R6, the row address 0x020E770C + 10·R6 is kept in SP+4, and FUN_020C9EE4 is
            // called with 0x21 and the row's +2 halfword.
            ctx.R0 = 0xA;
            ctx.R1 = ctx.R6;
            uint product4 = ctx.R0 * ctx.R1;
            ctx.R1 = product4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D374);
            ctx.R0 = 0x020E770C;
            uint addLhs1 = ctx.R0;
            uint addRhs1 = ctx.R1;
            uint addResult1 = addLhs1 + addRhs1;
            ctx.C = addResult1 < addLhs1;
            ctx.V = (int)(((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1)) & 0x80000000) < 0;
            ctx.R0 = addResult1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint movValue1 = 33;
            ctx.N = (int)movValue1 < 0;
            ctx.Z = movValue1 == 0;
            ctx.R0 = movValue1;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D28D;
            Recomp.PushActiveCall(34067084);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067084)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D280, 2, true);
            uint testValue0 = ctx.R0;
            ctx.Z = testValue0 == 0;
            // A zero result skips the row: only the counters at L6 advance, and R5 stays
            // unchanged.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2AE, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D280, 8, true) + CPUTiming.FetchCycles(0x0207D2A0, 4, true);
            ctx.R0 = 0xC;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D364);
            ctx.R1 = 0x021A4930;
            // For an accepted row, entry R5 of the 0x021A4930 array gets the row number in word 0,
            // with the entry address held at SP+0 across the call. Word 1 gets FUN_020C9EE4's
            // result for the row's +4 halfword, and then R5 advances.
            uint product5 = ctx.R5 * ctx.R0;
            ctx.R0 = product5;
            uint addLhs2 = ctx.R1;
            uint addRhs2 = ctx.R0;
            uint addResult2 = addLhs2 + addRhs2;
            ctx.C = addResult2 < addLhs2;
            ctx.V = (int)(((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2)) & 0x80000000) < 0;
            ctx.R1 = addResult2;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D364);
            ctx.R1 = 0x021A4930;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            uint movValue2 = 33;
            ctx.N = (int)movValue2 < 0;
            ctx.Z = movValue2 == 0;
            ctx.R0 = movValue2;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D2A9;
            Recomp.PushActiveCall(34067112);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067112)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2A0, 3, true);
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R5 = ctx.R5 + 1;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2A0, 4, true);
            // The row number R6 and the pass counter at SP+12 both advance on every pass, whether
            // the row was accepted or not.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R6 = ctx.R6 + 1;
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2A0, 4, true);
            // The loop runs while counter < count (signed compare); the count comes from an
            // unsigned halfword, so it lies between 0 and 65535.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint cmpLhs1 = ctx.R1;
            uint cmpRhs1 = ctx.R0;
            uint cmpResult1 = cmpLhs1 - cmpRhs1;
            ctx.N = (int)cmpResult1 < 0;
            ctx.V = (int)(((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpResult1)) & 0x80000000) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D276, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2A0, 1, true) + CPUTiming.FetchCycles(0x0207D2C0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D378);
            // 0x021A4870 is block+0x80 and receives the accepted count capped at 9. Z or N ≠ V
            // means R5 ≤ 9, so the first store stands; otherwise 9 overwrites it, e.g. 12 accepted
            // rows store 9.
            ctx.R0 = 0x021A4870;
            uint cmpLhs2 = ctx.R5;
            uint cmpRhs2 = 9;
            uint cmpResult2 = cmpLhs2 - cmpRhs2;
            ctx.N = (int)cmpResult2 < 0;
            ctx.Z = cmpResult2 == 0;
            ctx.V = (int)(((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpResult2)) & 0x80000000) < 0;
            Memory.Write32(ctx.R0, ctx.R5);
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2CA, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2C0, 2, true);
                ctx.R1 = 0x9;
                Memory.Write32(ctx.R0, ctx.R1);
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2C0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D35C);
            ctx.R0 = 0x021A47F0;
            // Block +112 gets the uncapped count minus one, so with no accepted rows it holds
            // 0xFFFFFFFF, which is −1 as a signed value.
            ctx.R1 = ctx.R5 - 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D364);
            ctx.R2 = 0x021A4930;
            Memory.Write32(ctx.R0 + 112, ctx.R1);
            // R5 walks record slots 1 through 9 while R7 walks array entries from the R1 input,
            // and R6 stays 0 as the value stored into field +16.
            ctx.R5 = 0x1;
            ctx.R6 = 0x0;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2C0, 5, true) + CPUTiming.FetchCycles(0x0207D2E0, 1, true);
            Recomp.NoteBlock(ctx, 0x0207D2D6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D2D6);
            ctx.R0 = 0xC;
            uint product6 = ctx.R7 * ctx.R0;
            ctx.R0 = product6;
            // Entry R7 counts as filled when its word 0 is nonzero. A filled entry gives record R5
            // its word 1 at +32, its word 0 at +36 and 0 at +16. With R1 = 2, record 1 copies
            // entry 2 and record 9 copies entry 10.
            ctx.R3 = ctx.R2 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
            uint testValue1 = ctx.R0;
            ctx.Z = testValue1 == 0;
            uint product7;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2F4, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2E0, 9, true);
                ctx.R0 = 0x30;
                product7 = ctx.R5 * ctx.R0;
                ctx.R0 = product7;
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R3 + 4);
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R3);
                Memory.Write32(ctx.R1 + 36, ctx.R0);
                Memory.Write32(ctx.R1 + 16, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2FE, true);
                goto L11;
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2E0, 5, true);
            // For an empty entry (block 0x0207D2F4) only field +16 of record R5 is written, with
            // 1.
            ctx.R0 = 0x30;
            uint product8 = ctx.R5 * ctx.R0;
            ctx.R0 = product8;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = 0x1;
            Memory.Write32(ctx.R1 + 16, ctx.R0);
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D2E0, 1, true) + CPUTiming.FetchCycles(0x0207D300, 3, true);
            ctx.R5 = ctx.R5 + 1;
            ctx.R7 = ctx.R7 + 1;
            uint cmpLhs3 = ctx.R5;
            uint cmpRhs3 = 10;
            uint cmpResult3 = cmpLhs3 - cmpRhs3;
            ctx.N = (int)cmpResult3 < 0;
            ctx.V = (int)(((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpResult3)) & 0x80000000) < 0;
            // The signed test R5 < 10 ends the loop after slot 9, and R7 advances in step with R5.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D2D6, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D300, 13, true) + CPUTiming.FetchCycles(0x0207D320, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D35C);
            ctx.R1 = 0x021A47F0;
            // From here R7 no longer holds an entry index; it holds the 0x30 element stride.
            ctx.R7 = 0x30;
            ctx.R0 = Loads.Word(ctx.R1 + 32);
            ctx.R2 = Loads.Word(ctx.R1 + 108);
            // Under the 0x0219E200 pointer, element [block+108] receives [block+32] + 1 at +40 and
            // [block+16] + 1 at +44. The pointer and the index are loaded again for the second
            // store.
            ctx.R6 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D360);
            ctx.R0 = 0x0219E200;
            ctx.R3 = ctx.R2;
            ctx.R5 = Loads.Word(ctx.R0);
            uint product9 = ctx.R7 * ctx.R3;
            ctx.R3 = product9;
            ctx.R2 = ctx.R5 + ctx.R3;
            Memory.Write32(ctx.R2 + 40, ctx.R6);
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 108);
            ctx.R2 = Loads.Word(ctx.R1 + 16);
            ctx.R3 = ctx.R0;
            uint product10 = ctx.R7 * ctx.R3;
            ctx.R3 = product10;
            ctx.R2 = ctx.R2 + 1;
            ctx.R0 = ctx.R5 + ctx.R3;
            Memory.Write32(ctx.R0 + 44, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R1 + 112);
            uint cmpLhs4 = ctx.R0;
            uint cmpRhs4 = 9;
            uint cmpResult4 = cmpLhs4 - cmpRhs4;
            ctx.N = (int)cmpResult4 < 0;
            ctx.V = (int)(((cmpLhs4 ^ cmpRhs4) & (cmpLhs4 ^ cmpResult4)) & 0x80000000) < 0;
            // N == V means [block+112] ≥ 9 (signed), i.e. ten or more rows were accepted, and that
            // selects 0 at L12. Fewer rows, including none (−1), select 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D336, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D320, 2, true);
                ctx.R1 = 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D338, true);
                goto L13;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D320, 1, true);
            ctx.R1 = 0x0;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D320, 4, true) + CPUTiming.FetchCycles(0x0207D340, 11, true);
            ctx.R0 = 0x22;
            // 0x22 << 4 = 544 = 11 × 0x30 + 16, and 544 + 48 = 592 = 12 × 0x30 + 16, so the chosen
            // flag goes into field +16 of records 11 and 12.
            ctx.R0 = ctx.R0 << 4;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R0 + 48;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D360);
            ctx.R0 = 0x0219E200;
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D35C);
            ctx.R0 = 0x021A47F0;
            ctx.R1 = Loads.Word(ctx.R0 + 108);
            ctx.R0 = 0x30;
            // The final call gets the same element address, pointer + [block+108] × 0x30, with R1
            // = 1.
            uint product11 = ctx.R1 * ctx.R0;
            ctx.R0 = product11;
            uint addLhs3 = ctx.R2;
            uint addRhs3 = ctx.R0;
            uint addResult3 = addLhs3 + addRhs3;
            ctx.C = addResult3 < addLhs3;
            ctx.V = (int)(((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) & 0x80000000) < 0;
            ctx.R0 = addResult3;
            uint movValue3 = 1;
            ctx.N = (int)movValue3 < 0;
            ctx.Z = movValue3 == 0;
            ctx.R1 = movValue3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0207D357;
            Recomp.PushActiveCall(34067286);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34067286)) return;
            L14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207D340, 2, true);
            // add sp, sp, #0x10
            ctx.R13 = ctx.R13 + 16;
            // pop {r3, r4, r5, r6, r7, pc}
            uint popStackPointer = ctx.R13;
            // The epilogue frees the four locals and reads the saved registers back from the
            // 24-byte frame laid out by the prologue.
            uint popAddress = popStackPointer;
            ctx.R3 = Memory.Read32(popAddress);
            ctx.R4 = Memory.Read32(popAddress + 4);
            ctx.R5 = Memory.Read32(popAddress + 8);
            ctx.R6 = Memory.Read32(popAddress + 12);
            ctx.R7 = Memory.Read32(popAddress + 16);
            uint poppedPc = Memory.Read32(popAddress + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 6, false);
            ctx.R13 = popStackPointer + 24;
            // The jump is charged with the Thumb state taken from bit 0 of the popped value.
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
            // Normally the popped PC equals the R14 value from entry and the function simply
            // returns, and any other value is handled as a jump.
            if ((poppedPc &~1u) != _returnTarget) {
                uint _resumeAddress;
                // Popped targets that are block starts inside this function continue at the
                // matching label.
                switch (poppedPc &~1u) {
                    case 0x0207D23C: goto L1;
                    case 0x0207D276: goto L3;
                    case 0x0207D2AE: goto L6;
                    case 0x0207D2B6: goto L7;
                    case 0x0207D2CA: goto L8;
                    case 0x0207D2D6: goto L9;
                    case 0x0207D2F4: goto L10;
                    case 0x0207D2FE: goto L11;
                    case 0x0207D336: goto L12;
                    case 0x0207D338: goto L13;
                }
                // The unsigned subtraction wraps for addresses below 0x0207D20A, so this tests
                // 0x0207D20A ≤ target < 0x0207D37C. A target inside the function that is not a
                // known block start raises JumpError, tagged with the pop's address 0x0207D358
                // (34067288).
                if ((poppedPc &~1u) - 0x0207D20A < 370) throw Recomp.JumpError("FUN_0207D208", 34067288, poppedPc);
                // Any other target goes through IndirectJump, and TailJump then continues from the
                // R14 saved before it, toward _returnTarget.
                _resumeAddress = ctx.R14;
                Recomp.IndirectJump(ctx, poppedPc);
                Recomp.TailJump(ctx, _resumeAddress, _returnTarget);
            }
            // CPSR bit 5 is replaced by bit 0 of the return address, so an odd return address
            // sets it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((poppedPc & 0x1u) << 5), 0xFF);
        }
    }
}
