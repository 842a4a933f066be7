/*
 * Takes R3 units of 32 bytes from the record at R0, whose word at +0x14 holds its unit count, and
 * returns in R0 that record's or a new header's address plus 0x20, or 0 when the count is below
 * R3. An equal count reuses the whole record and passes it to FUN_02026960. A larger count splits
 * the record: when the caller's first stack argument is nonzero, the returned header is carved
 * from the tail; when it is zero, the tail goes to FUN_020268C4 and the head is returned after
 * FUN_02026960. Each path that returns a header stores R2 at its +0x18 and subtracts R3 from the
 * word at +0x10 of the R1 object. Registers live in ctx and the stack lives in Memory, and each
 * call site has a resume label so a pending resume can re-enter mid-body.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static System.Runtime.CompilerServices.Unsafe;

namespace RecompiledFuncs.ARM9{
    public static partial class Funcs{
        public static partial class Original{
            /// <summary>
            /// Inputs in ctx: R0 the record, R1 a second object, R2 a word stored into the returned
            /// header, R3 the requested unit count, plus one word on the caller's stack; the result
            /// is left in R0.
            /// </summary>
            public static void FUN_02026AA8(RecompContext ctx){
                NoteEntry(0x0202_6aa8);
                // Entry LR with bit 0 cleared; the epilogue compares the popped target against it
                // to tell a normal return from any other branch.
                var FUN_02026aa8_return = ctx.R14 & 0xffff_fffe;
                // On re-entry after an unwind, control jumps straight to the recorded label
                // instead of rerunning the prologue, so stack and registers must already hold the
                // state from the interrupted run.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0202_6abe)) goto FUN_02026aa8_resume_0202_6abe;
                    if (TakePendingResume(0x0202_6ade)) goto FUN_02026aa8_resume_0202_6ade;
                    if (TakePendingResume(0x0202_6af8)) goto FUN_02026aa8_resume_0202_6af8;
                    if (TakePendingResume(0x0202_6b16)) goto FUN_02026aa8_resume_0202_6b16;
                    if (TakePendingResume(0x0202_6ba0)) goto FUN_02026aa8_resume_0202_6ba0;
                    if (TakePendingResume(0x0202_6ba2)) goto FUN_02026aa8_resume_0202_6ba2;
                    if (TakePendingResume(0x0202_6bec)) goto FUN_02026aa8_resume_0202_6bec;
                    if (TakePendingResume(0x0202_6c40)) goto FUN_02026aa8_resume_0202_6c40;
                    if (TakePendingResume(0x0202_6c6e)) goto FUN_02026aa8_resume_0202_6c6e;
                    if (TakePendingResume(0x0202_6c74)) goto FUN_02026aa8_resume_0202_6c74;
                }
                // Charges fetch time for the entry block, then services any scheduler event that
                // has come due before the body runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6aa0, 0x9, true);
                NoteBlock(ctx, 0x0202_6aa8);
                if (Scheduler.Cycles >= Scheduler.NextEvent){
                    HandleEvents(ctx, 0x0202_6aa8);
                }
                // Pushes R3-R7 and LR as six words below SP, lowest register at the lowest
                // address, matching the pop in the epilogue; the sequential-access saving is taken
                // off the cycle count.
                var FUN_02026aa8_sp = (uint)(ctx.R13 - 24);
                Memory.Write32((FUN_02026aa8_sp + 0), ctx.R3);
                Memory.Write32((FUN_02026aa8_sp + 4), ctx.R4);
                Memory.Write32((FUN_02026aa8_sp + 8), ctx.R5);
                Memory.Write32((FUN_02026aa8_sp + 12), ctx.R6);
                Memory.Write32((FUN_02026aa8_sp + 16), ctx.R7);
                Memory.Write32((FUN_02026aa8_sp + 20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_02026aa8_sp, 6, true);
                ctx.R13 = FUN_02026aa8_sp;
                // Reserves 16 bytes of locals: [SP] keeps the incoming R2, [SP+4] and [SP+8] serve
                // the zero-argument split, and [SP+12] serves the nonzero split.
                ctx.R13 = (uint)(ctx.R13 - 16);
                // R4 holds the record and R6 the second object for the rest of the body, R7 holds
                // the request, and R1 gets the record's unit count from +0x14.
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x14));
                ctx.R7 = ctx.R3;
                Memory.Write32(ctx.R13, ctx.R2);
                {
                    uint temp_lhs = ctx.R1;
                    uint temp_rhs = ctx.R7;
                    // Unsigned compare: a count of 2 against a request of 3 sets R1 to 0 and jumps
                    // to 6c74, which skips the subtraction at 6c6e and returns 0.
                    ctx.C = temp_lhs >= temp_rhs;
                    if (ctx.C)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6abe, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6aa0, 0x2, true);
                        ctx.R1 = 0x0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6c74, true);
                        goto FUN_02026aa8_resume_0202_6c74;
                    }
                }
                FUN_02026aa8_resume_0202_6abe:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6aa0, 1, true) + CPUTiming.FetchCycles(0x0202_6ac0, 1, true);
                {
                    // Equal counts reuse the whole record, and any surplus goes to the split at
                    // 6b16; R1 still holds the unit count on both paths because the difference
                    // only lands in a temporary.
                    uint temp_lhs = (uint)(ctx.R1 - ctx.R7);
                    uint temp_rhs = 0;
                    ctx.Z = temp_lhs == temp_rhs;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6b16, true);
                        goto FUN_02026aa8_resume_0202_6b16;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ac0, 13, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c7c);
                    // Whole-record case: writes 0x7659 to the record's first halfword and sets bit
                    // 0 of the flags halfword at +6.
                    ctx.R0 = 0x7659;
                    ctx.R2 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                    Memory.Write16(ctx.R4, (ushort)(ctx.R0 & 0xffff));
                    ctx.R0 = 0x1;
                    ctx.R2 = (uint)(ctx.R2 & ~ctx.R0);
                    ctx.R1 = 0x1;
                    ctx.R0 = ctx.R2;
                    ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                    Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R0 & 0xffff));
                    // Tests bit 2 of the flags halfword, which the shift left by 29 moves to bit
                    // 31; R1 ends as 1 when it is set and 0 when it is clear.
                    ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                    ctx.R0 = (uint)(ctx.R0 << 0x1D);
                    uint bit = ctx.R0 >> 31;
                    ctx.Z = bit == 0;
                    ctx.R0 = bit;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6ade, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ac0, 1, true);
                        ctx.R1 = 0x0;
                    }
                }
                FUN_02026aa8_resume_0202_6ade:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ac0, 1, true) + CPUTiming.FetchCycles(0x0202_6ae0, 12, true);
                // Puts R1 back at bit 2: the low 16 bits are kept, bit 0 goes to bit 31, and the
                // shift right by 29 lands it at bit 2, so R1 = 1 ORs in 4 after bit 2 is cleared
                // and the bit keeps the value just read.
                ctx.R1 = (uint)(ctx.R1 << 0x10);
                ctx.R1 = (uint)(ctx.R1 >> 16);
                ctx.R1 = (uint)(ctx.R1 << 0x1F);
                ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R2 = 0x4;
                ctx.R1 = (uint)(ctx.R1 >> 29);
                ctx.R0 = (uint)(ctx.R0 & ~ctx.R2);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R0 & 0xffff));
                // Passes R6 in R0 and the record in R1 to FUN_02026960.
                ctx.R0 = ctx.R6;
                {
                    // Copying R4 by adding zero also sets flags: N and Z follow R4, and C and V
                    // come out clear because adding 0 cannot carry or overflow.
                    var rz_lhs = ctx.R4;
                    var rz_rhs = 0x0U;
                    var rz = rz_lhs + rz_rhs;
                    ctx.N = (int)rz < 0;
                    ctx.Z = rz == 0;
                    ctx.C = rz < rz_lhs;
                    ctx.V = (int)((rz_lhs ^ rz) & (rz_rhs ^ rz)) < 0;
                    ctx.R1 = rz;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6960, true);
                // LR is the address after the call with bit 0 set for Thumb; the active-call entry
                // lets an unwind resume at the label below, and without a resume the function
                // returns at once, skipping its epilogue.
                ctx.R14 = 0x0202_6af9;
                PushActiveCall(0x0202_6af8);
                Funcs.FUN_02026960(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202_6af8)) return;
                FUN_02026aa8_resume_0202_6af8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ae0, 4, true) + CPUTiming.FetchCycles(0x0202_6b00, 11, true);
                // After the call, the saved R2 goes to +0x18 and a fixed address to +0x1C.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                Memory.Write32((uint)(ctx.R4 + 0x18), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c80);
                ctx.R0 = 0x020f_abd4;
                Memory.Write32((uint)(ctx.R4 + 0x1C), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c84);
                ctx.R0 = 0xffff0007;
                // ANDing with 0xffff0007 keeps bits 0-2 of the flags halfword and clears bits
                // 3-15.
                ctx.R0 = (uint)(ctx.R0 & ctx.R1);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R0 & 0xffff));
                // Copies the +2 halfword of the R6 object into the record, sets R1 to the record
                // plus 0x20 as the result, and writes 0x5FCD to +4 before the shared tail.
                ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 0x2));
                ctx.R1 = ctx.R4;
                ctx.R1 = (uint)(ctx.R1 + 0x20);
                Memory.Write16((uint)(ctx.R4 + 0x2), (ushort)(ctx.R0 & 0xffff));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                ctx.R0 = 0x5FCD;
                Memory.Write16((uint)(ctx.R4 + 0x4), (ushort)(ctx.R0 & 0xffff));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6c6e, true);
                goto FUN_02026aa8_resume_0202_6c6e;
                FUN_02026aa8_resume_0202_6b16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6b00, 3, true);
                // Offset 0x28 skips 16 bytes of locals and 24 bytes of saved registers, so this
                // reads the first word on the caller's stack; zero selects the split at 6ba2, and
                // anything else selects the split below.
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x28));
                {
                    uint temp_lhs = ctx.R0;
                    ctx.Z = temp_lhs == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6ba2, true);
                        goto FUN_02026aa8_resume_0202_6ba2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6b00, 2, true) + CPUTiming.FetchCycles(0x0202_6b20, 16, true) + CPUTiming.FetchCycles(0x0202_6b40, 16, true) + CPUTiming.FetchCycles(0x0202_6b60, 16, true) + CPUTiming.FetchCycles(0x0202_6b80, 13, true);
                }
                // Nonzero split: the record keeps the first (count - request) units, and the new
                // header goes at R4 + (count - request) * 32. With count 10, request 3 and R4 =
                // 0x1000, the header is at 0x10E0, R5 is 0x1140 just past the old region, and 7 is
                // kept at [SP+12].
                ctx.R0 = (uint)(ctx.R1 - ctx.R7);
                ctx.R1 = (uint)(ctx.R1 << 0x5);
                ctx.R5 = (uint)(ctx.R4 + ctx.R1);
                ctx.R2 = (uint)(ctx.R0 << 0x5);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c7c);
                ctx.R1 = 0x7659;
                Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
                ctx.R0 = (uint)(ctx.R4 + ctx.R2);
                Memory.Write16((uint)(ctx.R4 + ctx.R2), (ushort)(ctx.R1 & 0xffff));
                // New header flags: bits 0 and 2 are set, then bit 1 is replaced with bit 1 of the
                // original record's flags, which is shifted up to bit 31 and back down to bit 1.
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 0x6));
                ctx.R2 = 0x1;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R2);
                ctx.R2 = 0x1;
                ctx.R1 = (uint)(ctx.R1 | ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R2 = Loads.Halfword((uint)(ctx.R0 + 0x6));
                ctx.R1 = 0x4;
                ctx.R1 = (uint)(ctx.R1 | ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R2 = 0x2;
                ctx.R1 = Loads.Halfword((uint)(ctx.R0 + 0x6));
                ctx.R12 = ctx.R2;
                ctx.R3 = ctx.R12;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R2);
                ctx.R2 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R2 = (uint)(ctx.R2 << 0x1E);
                ctx.R2 = (uint)(ctx.R2 >> 31);
                ctx.R2 = (uint)(ctx.R2 << 0x1F);
                ctx.R2 = (uint)(ctx.R2 >> 30);
                ctx.R1 = (uint)(ctx.R1 | ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 0x6), (ushort)(ctx.R1 & 0xffff));
                // Fills the new header: zeros at +8 and +0xC, the original record at +0x10, the
                // request at +0x14, the saved R2 at +0x18 and a fixed address at +0x1C; its flags
                // are then trimmed to bits 0-2, and +2 and +4 are set as in the whole-record case.
                ctx.R1 = 0x0;
                Memory.Write32((uint)(ctx.R0 + 0x8), ctx.R1);
                Memory.Write32((uint)(ctx.R0 + 0xC), ctx.R1);
                Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R4);
                ctx.R1 = Loads.Word(ctx.R13);
                Memory.Write32((uint)(ctx.R0 + 0x14), ctx.R7);
                Memory.Write32((uint)(ctx.R0 + 0x18), ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c8c);
                ctx.R1 = 0x020f_abdc;
                Memory.Write32((uint)(ctx.R0 + 0x1C), ctx.R1);
                ctx.R2 = Loads.Halfword((uint)(ctx.R0 + 0x6));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c84);
                ctx.R1 = 0xffff0007;
                ctx.R1 = (uint)(ctx.R1 & ctx.R2);
                Memory.Write16((uint)(ctx.R0 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R1 = Loads.Halfword((uint)(ctx.R6 + 0x2));
                Memory.Write16((uint)(ctx.R0 + 0x2), (ushort)(ctx.R1 & 0xffff));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                ctx.R1 = 0x5FCD;
                Memory.Write16((uint)(ctx.R0 + 0x4), (ushort)(ctx.R1 & 0xffff));
                // Shrinks the original record: R3 still holds 2 from the move through R12, so bit
                // 1 of its flags is cleared; +0x14 becomes the kept count and +0x18 becomes (kept
                // - 1) * 32, which is 192 for 7 kept units.
                ctx.R2 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R1 = ctx.R0;
                ctx.R1 = (uint)(ctx.R1 + 0x20);
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R3);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R2 & 0xffff));
                ctx.R2 = Loads.Word((uint)(ctx.R13 + 0xC));
                Memory.Write32((uint)(ctx.R4 + 0x14), ctx.R2);
                ctx.R2 = (uint)(ctx.R2 - 0x1);
                ctx.R2 = (uint)(ctx.R2 << 0x5);
                Memory.Write32((uint)(ctx.R4 + 0x18), ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                ctx.R2 = 0x5FCD;
                Memory.Write16((uint)(ctx.R4 + 0x4), (ushort)(ctx.R2 & 0xffff));
                // Only when the new header's bit 1, copied from the original record, is clear does
                // the block at R5 get the new header's address at +0x10 and 0x5FCD at +4. R1
                // already holds the new header plus 0x20 as the result.
                ctx.R2 = Loads.Halfword((uint)(ctx.R0 + 0x6));
                ctx.R2 = (uint)(ctx.R2 << 0x1E);
                {
                    uint temp_lhs = ctx.R2 >> 31;
                    ctx.Z = temp_lhs == 0;
                    ctx.R2 = temp_lhs;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6ba0, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6b80, 3, true);
                        Memory.Write32((uint)(ctx.R5 + 0x10), ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                        ctx.R0 = 0x5FCD;
                        Memory.Write16((uint)(ctx.R5 + 0x4), (ushort)(ctx.R0 & 0xffff));
                    }
                }
                // Both outcomes of the nonzero split continue to the shared subtraction at 6c6e.
                FUN_02026aa8_resume_0202_6ba0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ba0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6c6e, true);
                goto FUN_02026aa8_resume_0202_6c6e;
                FUN_02026aa8_resume_0202_6ba2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6ba0, 15, true) + CPUTiming.FetchCycles(0x0202_6bc0, 16, true) + CPUTiming.FetchCycles(0x0202_6be0, 6, true);
                // Zero-argument split: the record keeps its first R7 units, and the tail becomes a
                // header at R4 + R7 * 32 in R5. With count 10, request 3 and R4 = 0x1000, [SP+8]
                // holds the tail count 7, [SP+4] holds 0x1140 just past the old region, and R5 is
                // 0x1060.
                ctx.R0 = (uint)(ctx.R1 - ctx.R7);
                ctx.R1 = (uint)(ctx.R1 << 0x5);
                ctx.R1 = (uint)(ctx.R4 + ctx.R1);
                Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
                ctx.R0 = (uint)(ctx.R7 << 0x5);
                Memory.Write32((uint)(ctx.R13 + 4), ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c7c);
                ctx.R1 = 0x7659;
                ctx.R5 = (uint)(ctx.R4 + ctx.R0);
                Memory.Write16((uint)(ctx.R4 + ctx.R0), (ushort)(ctx.R1 & 0xffff));
                // Tail flags: bit 0 is cleared, and bits 2 and 1 are each replaced with the
                // matching bit of the original record's flags by the same shift-up-then-down
                // extraction.
                ctx.R1 = Loads.Halfword((uint)(ctx.R5 + 0x6));
                ctx.R0 = 0x1;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                Memory.Write16((uint)(ctx.R5 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R0 = Loads.Halfword((uint)(ctx.R5 + 0x6));
                ctx.R1 = 0x4;
                ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R1 = (uint)(ctx.R1 << 0x1D);
                ctx.R1 = (uint)(ctx.R1 >> 31);
                ctx.R1 = (uint)(ctx.R1 << 0x1F);
                ctx.R1 = (uint)(ctx.R1 >> 29);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16((uint)(ctx.R5 + 0x6), (ushort)(ctx.R0 & 0xffff));
                ctx.R0 = Loads.Halfword((uint)(ctx.R5 + 0x6));
                ctx.R1 = 0x2;
                ctx.R0 = (uint)(ctx.R0 & ~ctx.R1);
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R1 = (uint)(ctx.R1 << 0x1E);
                ctx.R1 = (uint)(ctx.R1 >> 31);
                ctx.R1 = (uint)(ctx.R1 << 0x1F);
                ctx.R1 = (uint)(ctx.R1 >> 30);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16((uint)(ctx.R5 + 0x6), (ushort)(ctx.R0 & 0xffff));
                // Calls FUN_020268C4 with R6 in R0 and the tail header in R1.
                ctx.R0 = ctx.R6;
                {
                    var rz_lhs = ctx.R5;
                    var rz_rhs = 0x0U;
                    var rz = rz_lhs + rz_rhs;
                    ctx.N = (int)rz < 0;
                    ctx.Z = rz == 0;
                    ctx.C = rz < rz_lhs;
                    ctx.V = (int)((rz_lhs ^ rz) & (rz_rhs ^ rz)) < 0;
                    ctx.R1 = rz;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_68c4, true);
                ctx.R14 = 0x0202_6bed;
                PushActiveCall(0x0202_6bec);
                Funcs.FUN_020268C4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202_6bec)) return;
                FUN_02026aa8_resume_0202_6bec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6be0, 10, true) + CPUTiming.FetchCycles(0x0202_6c00, 16, true) + CPUTiming.FetchCycles(0x0202_6c20, 16, true);
                // Finishes the tail header: the original record at +0x10, the tail count at +0x14,
                // (count - 1) * 32 at +0x18 (192 for 7 units), and a copy of the original's +0x1C
                // word.
                ctx.R0 = Loads.Word((uint)(ctx.R13 + 8));
                Memory.Write32((uint)(ctx.R5 + 0x10), ctx.R4);
                Memory.Write32((uint)(ctx.R5 + 0x14), ctx.R0);
                ctx.R0 = (uint)(ctx.R0 - 0x1);
                ctx.R0 = (uint)(ctx.R0 << 0x5);
                Memory.Write32((uint)(ctx.R5 + 0x18), ctx.R0);
                ctx.R0 = Loads.Word((uint)(ctx.R4 + 0x1C));
                Memory.Write32((uint)(ctx.R5 + 0x1C), ctx.R0);
                ctx.R1 = Loads.Halfword((uint)(ctx.R5 + 0x6));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c84);
                ctx.R0 = 0xffff0007;
                // Tail flags keep their own bits 0-2 and take bits 3-15 from the original record:
                // a shift left by 16 and right by 19 drops bits 0-2, and shifting back puts the
                // rest in place.
                ctx.R0 = (uint)(ctx.R0 & ctx.R1);
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R1 = (uint)(ctx.R1 << 0x10);
                ctx.R1 = (uint)(ctx.R1 >> 19);
                ctx.R1 = (uint)(ctx.R1 << 0x13);
                ctx.R1 = (uint)(ctx.R1 >> 16);
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16((uint)(ctx.R5 + 0x6), (ushort)(ctx.R0 & 0xffff));
                ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 0x2));
                Memory.Write16((uint)(ctx.R5 + 0x2), (ushort)(ctx.R0 & 0xffff));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                ctx.R0 = 0x5FCD;
                Memory.Write16((uint)(ctx.R5 + 0x4), (ushort)(ctx.R0 & 0xffff));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c7c);
                // Reworks the original record as the returned block: 0x7659 at its start, bit 0
                // set and bits 2 and 1 cleared, then FUN_02026960 is called with R6 and the
                // record.
                ctx.R0 = 0x7659;
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                Memory.Write16(ctx.R4, (ushort)(ctx.R0 & 0xffff));
                ctx.R0 = 0x1;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                ctx.R0 = 0x1;
                ctx.R0 = (uint)(ctx.R0 | ctx.R1);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R0 & 0xffff));
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R0 = 0x4;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                ctx.R0 = 0x2;
                ctx.R1 = (uint)(ctx.R1 & ~ctx.R0);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R1 & 0xffff));
                ctx.R0 = ctx.R6;
                {
                    var rz_lhs = ctx.R4;
                    var rz_rhs = 0x0U;
                    var rz = rz_lhs + rz_rhs;
                    ctx.N = (int)rz < 0;
                    ctx.Z = rz == 0;
                    ctx.C = rz < rz_lhs;
                    ctx.V = (int)((rz_lhs ^ rz) & (rz_rhs ^ rz)) < 0;
                    ctx.R1 = rz;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6960, true);
                ctx.R14 = 0x0202_6c41;
                PushActiveCall(0x0202_6c40);
                Funcs.FUN_02026960(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0202_6c40)) return;
                FUN_02026aa8_resume_0202_6c40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6c40, 16, true) + CPUTiming.FetchCycles(0x0202_6c60, 3, true);
                // The returned record gets the saved R2 at +0x18, the request at +0x14, a fixed
                // address at +0x1C, flags trimmed to bits 0-2, the +2 halfword of R6 and 0x5FCD at
                // +4; R1 becomes the record plus 0x20.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Halfword((uint)(ctx.R4 + 0x6));
                Memory.Write32((uint)(ctx.R4 + 0x18), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c90);
                ctx.R0 = 0x020f_abe4;
                Memory.Write32((uint)(ctx.R4 + 0x14), ctx.R7);
                Memory.Write32((uint)(ctx.R4 + 0x1C), ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c84);
                ctx.R0 = 0xffff0007;
                ctx.R0 = (uint)(ctx.R0 & ctx.R1);
                Memory.Write16((uint)(ctx.R4 + 0x6), (ushort)(ctx.R0 & 0xffff));
                ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 0x2));
                ctx.R1 = ctx.R4;
                ctx.R1 = (uint)(ctx.R1 + 0x20);
                Memory.Write16((uint)(ctx.R4 + 0x2), (ushort)(ctx.R0 & 0xffff));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                ctx.R0 = 0x5FCD;
                Memory.Write16((uint)(ctx.R4 + 0x4), (ushort)(ctx.R0 & 0xffff));
                // Bit 1 of the tail header decides whether the block past the old region, whose
                // address was kept at [SP+4], gets the tail header's address at +0x10 and 0x5FCD
                // at +4; when the bit is set that block is left alone.
                ctx.R0 = Loads.Halfword((uint)(ctx.R5 + 0x6));
                ctx.R0 = (uint)(ctx.R0 << 0x1E);
                {
                    uint temp_lhs = ctx.R0 >> 31;
                    ctx.Z = temp_lhs == 0;
                    ctx.R0 = temp_lhs;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6c6e, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6c60, 4, true);
                        ctx.R0 = Loads.Word((uint)(ctx.R13 + 4));
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6c88);
                        ctx.R2 = 0x5FCD;
                        Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R5);
                        Memory.Write16((uint)(ctx.R0 + 0x4), (ushort)(ctx.R2 & 0xffff));
                    }
                }
                FUN_02026aa8_resume_0202_6c6e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6c60, 3, true);
                // Every path that returns a header subtracts the request from the word at +0x10 of
                // the R6 object; the too-small path enters below this and skips it.
                ctx.R0 = Loads.Word((uint)(ctx.R6 + 0x10));
                ctx.R0 = (uint)(ctx.R0 - ctx.R7);
                Memory.Write32((uint)(ctx.R6 + 0x10), ctx.R0);
                FUN_02026aa8_resume_0202_6c74:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_6c60, 3, true);
                {
                    // The result moves from R1 to R0 by adding zero, which sets N and Z from it
                    // and leaves C and V clear.
                    var rz_lhs = ctx.R1;
                    var rz_rhs = 0x0U;
                    var rz = rz_lhs + rz_rhs;
                    ctx.N = (int)rz < 0;
                    ctx.Z = rz == 0;
                    ctx.C = rz < rz_lhs;
                    ctx.V = (int)((rz_lhs ^ rz) & (rz_rhs ^ rz)) < 0;
                    ctx.R0 = rz;
                }
                // Releases the 16 bytes of locals, then pops R3-R7 and the saved LR from the slots
                // the prologue wrote; the popped LR becomes the branch target.
                ctx.R13 = (uint)(ctx.R13 + 16);
                var FUN_02026aa8_pop = ctx.R13;
                ctx.R3 = Memory.Read32((uint)(FUN_02026aa8_pop + 0));
                ctx.R4 = Memory.Read32((uint)(FUN_02026aa8_pop + 4));
                ctx.R5 = Memory.Read32((uint)(FUN_02026aa8_pop + 8));
                ctx.R6 = Memory.Read32((uint)(FUN_02026aa8_pop + 12));
                ctx.R7 = Memory.Read32((uint)(FUN_02026aa8_pop + 16));
                var FUN_02026aa8_target = Memory.Read32((uint)(FUN_02026aa8_pop + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(FUN_02026aa8_pop, 6, false);
                ctx.R13 = (uint)(FUN_02026aa8_pop + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_02026aa8_target, (FUN_02026aa8_target & 1) != 0);
                // A target equal to the entry return address, ignoring bit 0, is a normal return.
                // A target naming one of this function's labels continues there, and any other
                // address inside the function's range throws.
                if ((FUN_02026aa8_target & 0xFFFFFFFE) == FUN_02026aa8_return) { goto FUN_02026aa8_exit; }
                switch (FUN_02026aa8_target & 0xFFFFFFFE) {
                    case 0x0202_6abe: goto FUN_02026aa8_resume_0202_6abe;
                    case 0x0202_6ade: goto FUN_02026aa8_resume_0202_6ade;
                    case 0x0202_6b16: goto FUN_02026aa8_resume_0202_6b16;
                    case 0x0202_6ba0: goto FUN_02026aa8_resume_0202_6ba0;
                    case 0x0202_6ba2: goto FUN_02026aa8_resume_0202_6ba2;
                    case 0x0202_6c6e: goto FUN_02026aa8_resume_0202_6c6e;
                    case 0x0202_6c74: goto FUN_02026aa8_resume_0202_6c74;
                }
                if ((FUN_02026aa8_target & 0xFFFFFFFE) >= 0x0202_6aaa && (FUN_02026aa8_target & 0xFFFFFFFE) <= 0x0202_6c93){
                    throw JumpError("FUN_02026AA8", 0x0202_6c78, FUN_02026aa8_target);
                }
                // Targets outside the function go through IndirectJump, and TailJump then gets the
                // LR from before that jump and the entry return address.
                var FUN_02026aa8_savedLr = ctx.R14;
                IndirectJump(ctx, FUN_02026aa8_target);
                TailJump(ctx, FUN_02026aa8_savedLr, FUN_02026aa8_return);
                FUN_02026aa8_exit:;
                // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1U << 5)) | ((FUN_02026aa8_target & 1) << 5)), 0xff);
                return;
            }

        }
    }
}
