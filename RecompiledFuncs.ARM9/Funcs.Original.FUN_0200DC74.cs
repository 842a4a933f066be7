/*
 * Emulates the guest Thumb routine at 0x0200DC74, which keeps guest registers and flags in ctx and
 * its stack frame in guest memory, and moves between blocks with gotos to labels named after guest
 * addresses. It walks the bytes at the source pointer in R2 until a zero byte or a limit, and
 * turns them into 16-bit units written to the destination in R0. Bytes up to 0x7E and 0xA1–0xDF
 * give one unit each, and a lead byte in 0x81–0x9F or 0xE0–0xFC followed by a trail byte in
 * 0x40–0xFC other than 0x7F is looked up in a halfword table. Anything else goes to a callback
 * whose address is the first stack argument. The words pointed to by R1 and R3 give optional
 * limits on entry and receive the units written and bytes consumed on exit. R0 returns 0, 2 for a
 * null source, 3 when no callback exists, or the callback's nonzero result.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Inputs are guest registers: R0 destination (may be 0), R1 and R3 optional pointers to
/// limit/result words, R2 source, plus one stack argument holding the callback address.
/// </summary>
public static void FUN_0200DC74(RecompContext ctx) {
    Recomp.NoteEntry(0x0200DC74);
    // The caller's return address with the Thumb bit cleared; the epilogue compares the popped PC
    // against it to tell a plain return from any other jump.
    uint returnAddr1 = ctx.R14 & 0xFFFFFFFE;
    // When execution is being resumed inside this routine, jump straight to the matching block
    // label instead of running the prologue again.
    if (Recomp.HasPendingResume) {
        if (Recomp.TakePendingResume(0x0200DC92)) { goto L_0200DC92; }
        if (Recomp.TakePendingResume(0x0200DCA2)) { goto L_0200DCA2; }
        if (Recomp.TakePendingResume(0x0200DCA6)) { goto L_0200DCA6; }
        if (Recomp.TakePendingResume(0x0200DCBA)) { goto L_0200DCBA; }
        if (Recomp.TakePendingResume(0x0200DCC0)) { goto L_0200DCC0; }
        if (Recomp.TakePendingResume(0x0200DCD2)) { goto L_0200DCD2; }
        if (Recomp.TakePendingResume(0x0200DCDC)) { goto L_0200DCDC; }
        if (Recomp.TakePendingResume(0x0200DCEC)) { goto L_0200DCEC; }
        if (Recomp.TakePendingResume(0x0200DCF2)) { goto L_0200DCF2; }
        if (Recomp.TakePendingResume(0x0200DD18)) { goto L_0200DD18; }
        if (Recomp.TakePendingResume(0x0200DD34)) { goto L_0200DD34; }
        if (Recomp.TakePendingResume(0x0200DD56)) { goto L_0200DD56; }
        if (Recomp.TakePendingResume(0x0200DD58)) { goto L_0200DD58; }
        if (Recomp.TakePendingResume(0x0200DD5A)) { goto L_0200DD5A; }
        if (Recomp.TakePendingResume(0x0200DD68)) { goto L_0200DD68; }
        if (Recomp.TakePendingResume(0x0200DD80)) { goto L_0200DD80; }
        if (Recomp.TakePendingResume(0x0200DD88)) { goto L_0200DD88; }
        if (Recomp.TakePendingResume(0x0200DDA8)) { goto L_0200DDA8; }
        if (Recomp.TakePendingResume(0x0200DDC0)) { goto L_0200DDC0; }
        if (Recomp.TakePendingResume(0x0200DDC6)) { goto L_0200DDC6; }
        if (Recomp.TakePendingResume(0x0200DDD4)) { goto L_0200DDD4; }
        if (Recomp.TakePendingResume(0x0200DDDC)) { goto L_0200DDDC; }
        if (Recomp.TakePendingResume(0x0200DDE4)) { goto L_0200DDE4; }
    }
    // Each block adds the fetch cost of its instructions to the scheduler clock before doing its
    // work.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DC60, 6, true) + CPUTiming.FetchCycles(0x0200DC80, 6, true);
    Recomp.NoteBlock(ctx, 0x0200DC74);
    // Block heads that can repeat call HandleEvents once the clock reaches NextEvent, so long
    // walks still reach pending scheduler events.
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200DC74);
    }
    // Pushes R3–R7 and LR as six words just below SP; together with the 40 bytes reserved next,
    // the caller's first stack argument ends up at SP+64.
    uint TMP_R13_PRE = ctx.R13;
    uint TMP_wb = TMP_R13_PRE - 24u;
    Memory.Write32(TMP_wb, ctx.R3);
    Memory.Write32(TMP_wb + 4u, ctx.R4);
    Memory.Write32(TMP_wb + 8u, ctx.R5);
    Memory.Write32(TMP_wb + 12u, ctx.R6);
    Memory.Write32(TMP_wb + 16u, ctx.R7);
    Memory.Write32(TMP_wb + 20u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_wb, 6, true);
    ctx.R13 = TMP_R13_PRE - 24u;
    // Locals: SP+0 R1 pointer, SP+4 source, SP+8 R3 pointer, SP+12 source limit, SP+16 pair flag,
    // SP+20 destination limit, SP+24 bytes used this step, SP+28 units made this step, SP+32..39 a
    // buffer of up to four units.
    ctx.R13 = ctx.R13 - 40u;
    ctx.R4 = ctx.R0;
    // Reads the callback address from the stack argument and writes the same value back to the
    // same slot.
    ctx.R0 = Loads.Word(ctx.R13 + 64u);
    Memory.Write32(ctx.R13, ctx.R1);
    Memory.Write32(ctx.R13 + 64u, ctx.R0);
    // R12 holds the result code; it stays 0 unless a failure is found.
    ctx.R0 = 0x00000000;
    ctx.R12 = ctx.R0;
    Memory.Write32(ctx.R13 + 4u, ctx.R2);
    Memory.Write32(ctx.R13 + 8u, ctx.R3);
    // Adding 0 only tests the source pointer; when it is null the result becomes 2 and control
    // jumps straight to the epilogue, leaving both out pointers untouched.
    uint TMP_operand = ctx.R2;
    uint TMP_operand_1 = 0x00000000;
    uint add_with_carry_result = TMP_operand + TMP_operand_1;
    ctx.Z = add_with_carry_result == 0x00000000;
    ctx.C = add_with_carry_result < TMP_operand;
    ctx.V = (int)((TMP_operand ^ add_with_carry_result) & (TMP_operand_1 ^ add_with_carry_result)) < 0;
    ctx.R0 = add_with_carry_result;
    uint TMP_0;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DC92, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DC80, 3, true);
        TMP_0 = 0x00000002;
        ctx.N = (int)(TMP_0) < 0;
        ctx.Z = TMP_0 == 0x00000000;
        ctx.R0 = TMP_0;
        ctx.R12 = ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDE4, true);
        goto L_0200DDE4;
    }
    L_0200DC92:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DC80, 4, true);
    // R7 counts source bytes consumed and R5 counts units written; both start at 0.
    ctx.R7 = ctx.R12;
    ctx.R5 = ctx.R12;
    // If R3 is non-null, the word it points to becomes the source limit, kept only when it is not
    // negative.
    uint TMP_or_result = ctx.R3;
    ctx.Z = TMP_or_result == 0x00000000;
    ctx.R0 = TMP_or_result;
    uint TMP_24;
    uint TMP_operand_2;
    uint TMP_operand_3;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCA2, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DC80, 3, true) + CPUTiming.FetchCycles(0x0200DCA0, 1, true);
        ctx.R0 = Loads.Word(ctx.R0);
        Memory.Write32(ctx.R13 + 12u, ctx.R0);
        TMP_operand_2 = ctx.R0;
        TMP_operand_3 = 0x00000000;
        TMP_24 = TMP_operand_2 - TMP_operand_3;
        ctx.N = (int)(TMP_24) < 0;
        ctx.V = (int)((TMP_operand_2 ^ TMP_operand_3) & (TMP_operand_2 ^ TMP_24)) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCA6, true);
            goto L_0200DCA6;
        }
    }
    // Reached when R3 is null or its word is negative: the source limit becomes 0x7FFFFFFF, the
    // largest positive int, so no real limit applies.
    L_0200DCA2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 2, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200DDEC);
    ctx.R0 = 0x7FFFFFFF;
    Memory.Write32(ctx.R13 + 12u, ctx.R0);
    // The destination limit comes from the word at R1, but only when both the destination and R1
    // are non-null and that word is not negative.
    L_0200DCA6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 2, true);
    uint TMP_1 = ctx.R4;
    ctx.Z = TMP_1 == 0x00000000;
    uint TMP_25;
    uint TMP_26;
    uint TMP_27;
    uint TMP_28;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCBA, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 3, true);
        ctx.R0 = Loads.Word(ctx.R13);
        TMP_25 = ctx.R0;
        ctx.Z = TMP_25 == 0x00000000;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCBA, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 4, true);
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            TMP_26 = ctx.R0;
            TMP_27 = 0x00000000;
            TMP_28 = TMP_26 - TMP_27;
            ctx.N = (int)(TMP_28) < 0;
            ctx.V = (int)((TMP_26 ^ TMP_27) & (TMP_26 ^ TMP_28)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCBA, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDC6, true);
                goto L_0200DDC6;
            }
        }
    }
    // Any other case gets the 0x7FFFFFFF limit; control then goes to the loop test rather than
    // straight into the body.
    L_0200DCBA:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCA0, 3, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200DDEC);
    ctx.R0 = 0x7FFFFFFF;
    Memory.Write32(ctx.R13 + 20u, ctx.R0);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDC6, true);
    goto L_0200DDC6;
    // Loop body: handles the byte at source+R7, with R6 kept as its address for the trail-byte
    // reads.
    L_0200DCC0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCC0, 8, true);
    Recomp.NoteBlock(ctx, 0x0200DCC0);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200DCC0);
    }
    // The byte is read sign-extended; the shift pair below recovers its unsigned value in R0,
    // while SP+28 is cleared so a step starts with zero units.
    ctx.R0 = Loads.Word(ctx.R13 + 4u);
    ctx.R1 = 0x00000000;
    ctx.R3 = (uint)((sbyte)Memory.Read8(ctx.R0 + ctx.R7));
    ctx.R6 = ctx.R0 + ctx.R7;
    Memory.Write32(ctx.R13 + 28u, ctx.R1);
    ctx.R0 = ctx.R3 << 24;
    uint TMP_2 = ctx.R0 >> 24;
    ctx.Z = TMP_2 == 0x00000000;
    ctx.R0 = TMP_2;
    // A zero byte ends the walk without being counted as consumed.
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCD2, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCC0, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
        goto L_0200DDD4;
    }
    // Bytes 0x01–0x7E are stored unchanged as one unit at SP+32.
    L_0200DCD2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCC0, 2, true);
    uint TMP_3 = ctx.R0;
    uint TMP_operand_4 = 0x0000007E;
    uint TMP_29 = TMP_3 - TMP_operand_4;
    ctx.Z = TMP_29 == 0x00000000;
    ctx.C = TMP_3 >= TMP_operand_4;
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCDC, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCC0, 3, true);
        ctx.R1 = ctx.R13 + 24u;
        Memory.Write16(ctx.R1 + 8u, (ushort)(ctx.R0));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCEC, true);
        goto L_0200DCEC;
    }
    // Above 0x7E, only 0xA1–0xDF are handled here; everything else goes to the two-byte test.
    L_0200DCDC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCC0, 2, true);
    uint TMP_4 = ctx.R0;
    uint TMP_operand_5 = 0x000000A1;
    ctx.C = TMP_4 >= TMP_operand_5;
    if (!ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCF2, true);
        goto L_0200DCF2;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCE0, 2, true);
    uint TMP_5 = ctx.R0;
    uint TMP_operand_6 = 0x000000DF;
    uint TMP_30 = TMP_5 - TMP_operand_6;
    ctx.Z = TMP_30 == 0x00000000;
    ctx.C = TMP_5 >= TMP_operand_6;
    if (ctx.C && !ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCF2, true);
        goto L_0200DCF2;
    }
    // The unit is the byte plus 0xFEC0 cut to 16 bits, for example 0xA1 gives 0xFF61 and 0xDF
    // gives 0xFF9F.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCE0, 4, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200DDF0);
    ctx.R1 = 0x0000FEC0;
    ctx.R1 = ctx.R0 + ctx.R1;
    ctx.R0 = ctx.R13 + 24u;
    Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R1));
    // One-byte path: one byte consumed, and R1=1 carries a count of one unit into SP+28 at
    // L_0200DD58.
    L_0200DCEC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCE0, 3, true);
    ctx.R1 = 0x00000001;
    Memory.Write32(ctx.R13 + 24u, ctx.R1);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD58, true);
    goto L_0200DD58;
    // Lead-byte test: XOR with 0x20 then subtracting 161 maps 0x81–0x9F to 0–30 and 0xE0–0xFC to
    // 31–59, so one unsigned compare against 60 accepts both ranges; 0xFD maps to 60 and fails.
    L_0200DCF2:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DCE0, 7, true) + CPUTiming.FetchCycles(0x0200DD00, 2, true);
    ctx.R2 = 0x00000000;
    Memory.Write32(ctx.R13 + 16u, ctx.R2);
    ctx.R2 = ctx.R3 << 24;
    ctx.R3 = ctx.R2 >> 24;
    ctx.R2 = 0x00000020;
    ctx.R2 = ctx.R2 ^ ctx.R3;
    ctx.R2 = ctx.R2 - 161;
    uint TMP_6 = ctx.R2;
    uint TMP_operand_7 = 0x0000003C;
    ctx.C = TMP_6 >= TMP_operand_7;
    uint TMP_31;
    uint TMP_32;
    uint TMP_operand_8;
    uint TMP_33;
    if (ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD18, true);
    } else {
        // The trail byte must not be 0x7F, and after subtracting 64 and keeping 8 bits it must be
        // at most 0xBC; 0x40 maps to 0, 0xFC to 0xBC, while a zero trail byte maps to 0xC0 and
        // fails.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD00, 4, true);
        ctx.R3 = 0x00000001;
        ctx.R2 = (uint)((sbyte)Memory.Read8(ctx.R6 + ctx.R3));
        TMP_31 = ctx.R2 - 127;
        ctx.Z = TMP_31 == 0x00000000;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD18, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD00, 5, true);
            ctx.R2 = ctx.R2 - 64;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            TMP_32 = ctx.R2;
            TMP_operand_8 = 0x000000BC;
            TMP_33 = TMP_32 - TMP_operand_8;
            ctx.Z = TMP_33 == 0x00000000;
            ctx.C = TMP_32 >= TMP_operand_8;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD18, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD00, 1, true);
                Memory.Write32(ctx.R13 + 16u, ctx.R3);
            }
        }
    }
    // When the pair test failed, R1 is still 0 from the start of the body, so L_0200DD5A sends the
    // byte to the callback path.
    L_0200DD18:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD00, 3, true);
    ctx.R2 = Loads.Word(ctx.R13 + 16u);
    uint TMP_7 = ctx.R2;
    ctx.Z = TMP_7 == 0x00000000;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD5A, true);
        goto L_0200DD5A;
    }
    // A pair consumes 2 bytes; if R7+2 would exceed the source limit, the pair is not used and the
    // callback path runs with R1 still 0.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD00, 1, true) + CPUTiming.FetchCycles(0x0200DD20, 5, true);
    ctx.R2 = 0x00000002;
    Memory.Write32(ctx.R13 + 24u, ctx.R2);
    ctx.R2 = Loads.Word(ctx.R13 + 12u);
    ctx.R3 = ctx.R7 + 2;
    uint TMP_8 = ctx.R3;
    uint TMP_34 = ctx.R2;
    uint TMP_35 = TMP_8 - TMP_34;
    ctx.N = (int)(TMP_35) < 0;
    ctx.Z = TMP_35 == 0x00000000;
    ctx.V = (int)((TMP_8 ^ TMP_34) & (TMP_8 ^ TMP_35)) < 0;
    if (!ctx.Z && ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD5A, true);
        goto L_0200DD5A;
    }
    // R3 gets the trail byte unsigned; R1 becomes 0x40 for leads from 0xE0 up, so the row number
    // below skips the gap between the two lead ranges.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD20, 4, true);
    ctx.R1 = 0x00000040;
    ctx.R3 = Memory.Read8(ctx.R6 + 1);
    uint TMP_9 = ctx.R0;
    uint TMP_operand_9 = 0x000000E0;
    ctx.C = TMP_9 >= TMP_operand_9;
    if (ctx.C) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD34, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD20, 1, true);
        ctx.R1 = 0x00000000;
    }
    L_0200DD34:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD20, 6, true) + CPUTiming.FetchCycles(0x0200DD40, 9, true);
    ctx.R1 = ctx.R1 + 129;
    ctx.R1 = ctx.R0 - ctx.R1;
    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200DDF4);
    // The table base is read through the word stored at this fixed guest address.
    ctx.R0 = 0x020FA860;
    ctx.R2 = 0x000000C0;
    uint multiply_result = ctx.R1 * ctx.R2;
    ctx.R2 = multiply_result;
    ctx.R1 = ctx.R3 + ctx.R2;
    ctx.R0 = Loads.Word(ctx.R0);
    ctx.R1 = ctx.R1 << 1;
    ctx.R0 = ctx.R0 + ctx.R1;
    ctx.R0 = ctx.R0 - 128;
    ctx.R1 = Loads.Halfword(ctx.R0);
    ctx.R0 = ctx.R13 + 24u;
    Memory.Write16(ctx.R0 + 8u, (ushort)(ctx.R1));
    uint TMP_10 = ctx.R1;
    ctx.Z = TMP_10 == 0x00000000;
    // A zero table entry counts as no conversion: R1=0 makes SP+28 zero and the byte goes to the
    // callback.
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD56, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD40, 2, true);
        ctx.R1 = 0x00000001;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD58, true);
        goto L_0200DD58;
    }
    L_0200DD56:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD40, 1, true);
    ctx.R1 = 0x00000000;
    // Stores this step's unit count from R1 into SP+28.
    L_0200DD58:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD40, 1, true);
    Memory.Write32(ctx.R13 + 28u, ctx.R1);
    // A nonzero count in R1 means the step converted and goes on to the limit checks and copy.
    L_0200DD5A:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD40, 2, true);
    uint TMP_11 = ctx.R1;
    ctx.Z = TMP_11 == 0x00000000;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD88, true);
        goto L_0200DD88;
    }
    // With no callback the result is 3 and the walk stops at this byte.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD40, 1, true) + CPUTiming.FetchCycles(0x0200DD60, 2, true);
    ctx.R0 = Loads.Word(ctx.R13 + 64u);
    uint TMP_36 = ctx.R0;
    ctx.Z = TMP_36 == 0x00000000;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD68, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD60, 2, true);
        ctx.R0 = 0x00000003;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DD80, true);
        goto L_0200DD80;
    }
    // Callback arguments: R0 the SP+32 buffer, R1 points to SP+28 holding a capacity of 4 units,
    // R2 the current source address, R3 points to SP+24 holding the source bytes remaining before
    // the limit.
    L_0200DD68:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD60, 12, true);
    ctx.R0 = Loads.Word(ctx.R13 + 12u);
    ctx.R2 = Loads.Word(ctx.R13 + 4u);
    ctx.R0 = ctx.R0 - ctx.R7;
    ctx.R1 = 0x00000004;
    Memory.Write32(ctx.R13 + 24u, ctx.R0);
    Memory.Write32(ctx.R13 + 28u, ctx.R1);
    ctx.R6 = Loads.Word(ctx.R13 + 64u);
    ctx.R0 = ctx.R13 + 32u;
    ctx.R1 = ctx.R13 + 28u;
    uint TMP_37 = ctx.R2;
    uint TMP_38 = ctx.R7;
    uint add_with_carry_result_1 = TMP_37 + TMP_38;
    ctx.N = (int)(add_with_carry_result_1) < 0;
    ctx.Z = add_with_carry_result_1 == 0x00000000;
    ctx.C = add_with_carry_result_1 < TMP_37;
    ctx.V = (int)((TMP_37 ^ add_with_carry_result_1) & (TMP_38 ^ add_with_carry_result_1)) < 0;
    ctx.R2 = add_with_carry_result_1;
    ctx.R3 = ctx.R13 + 24u;
    uint TMP_39 = ctx.R6;
    // The return address is odd so the callee returns in Thumb state to L_0200DD80.
    ctx.R14 = 0x0200DD81;
    Scheduler.Cycles += CPUTiming.JumpCycles(TMP_39, (TMP_39 & 1) != 0);
    ctx.R14 = 0x0200DD81;
    Recomp.LookupFunc(TMP_39).Invoke(ctx);
    // If the call left an unwind in progress that cannot resume here, this routine exits too.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200DD80)) {
        return;
    }
    // The callback's R0 becomes the result; a nonzero value ends the walk, otherwise SP+24 and
    // SP+28 are read back as the bytes used and units made.
    L_0200DD80:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD80, 4, true);
    ctx.R12 = ctx.R0;
    ctx.R0 = ctx.R12;
    uint TMP_12 = ctx.R0;
    ctx.Z = TMP_12 == 0x00000000;
    if (!ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
        goto L_0200DDD4;
    }
    // A step commits only if R7 plus its byte count stays within the source limit.
    L_0200DD88:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD80, 5, true);
    ctx.R0 = Loads.Word(ctx.R13 + 24u);
    ctx.R1 = ctx.R7 + ctx.R0;
    ctx.R0 = Loads.Word(ctx.R13 + 12u);
    uint TMP_13 = ctx.R1;
    uint TMP_14 = ctx.R0;
    uint TMP_15 = TMP_13 - TMP_14;
    ctx.N = (int)(TMP_15) < 0;
    ctx.Z = TMP_15 == 0x00000000;
    ctx.V = (int)((TMP_13 ^ TMP_14) & (TMP_13 ^ TMP_15)) < 0;
    if (!ctx.Z && ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
        goto L_0200DDD4;
    }
    // The units must also fit: R5 plus the count may not exceed the destination limit, else the
    // walk stops before this step.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD80, 5, true);
    ctx.R0 = Loads.Word(ctx.R13 + 28u);
    ctx.R1 = Loads.Word(ctx.R13 + 20u);
    ctx.R2 = ctx.R5 + ctx.R0;
    uint TMP_16 = ctx.R2;
    uint TMP_17 = ctx.R1;
    uint TMP_18 = TMP_16 - TMP_17;
    ctx.N = (int)(TMP_18) < 0;
    ctx.Z = TMP_18 == 0x00000000;
    ctx.V = (int)((TMP_16 ^ TMP_17) & (TMP_16 ^ TMP_18)) < 0;
    if (!ctx.Z && ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
        goto L_0200DDD4;
    }
    // With a null destination nothing is written, but both counters still advance, so the result
    // words report what would have been produced.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DD80, 2, true);
    uint TMP_19 = ctx.R4;
    ctx.Z = TMP_19 == 0x00000000;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDC0, true);
        goto L_0200DDC0;
    }
    // A count of zero or less skips the copy loop; R0 keeps the count for L_0200DDC0 on every
    // path.
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDA0, 3, true);
    ctx.R2 = 0x00000000;
    uint TMP_40 = ctx.R0;
    uint TMP_operand_10 = 0x00000000;
    uint TMP_41 = TMP_40 - TMP_operand_10;
    ctx.N = (int)(TMP_41) < 0;
    ctx.Z = TMP_41 == 0x00000000;
    ctx.V = (int)((TMP_40 ^ TMP_operand_10) & (TMP_40 ^ TMP_41)) < 0;
    if (ctx.Z || ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDC0, true);
        goto L_0200DDC0;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDA0, 1, true);
    ctx.R6 = ctx.R13 + 32u;
    // Copies unit R2 from the buffer to destination byte offset (R5+R2)*2, writing low byte then
    // high byte, so the destination needs no halfword alignment.
    L_0200DDA8:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDA0, 12, true);
    Recomp.NoteBlock(ctx, 0x0200DDA8);
    if (Scheduler.Cycles >= Scheduler.NextEvent) {
        Recomp.HandleEvents(ctx, 0x0200DDA8);
    }
    ctx.R3 = ctx.R2 << 1;
    ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R3);
    ctx.R0 = ctx.R5 + ctx.R2;
    ctx.R0 = ctx.R0 << 1;
    ctx.R1 = ctx.R4 + ctx.R0;
    Memory.Write8(ctx.R4 + ctx.R0, (byte)((ushort)(ctx.R3 & 0xFF)));
    // The halfword was loaded zero-extended, so the arithmetic shift yields just its high byte.
    ctx.R0 = (uint)(((int)ctx.R3 >> 8));
    Memory.Write8(ctx.R1 + 1, (byte)((ushort)(ctx.R0 & 0xFF)));
    ctx.R0 = Loads.Word(ctx.R13 + 28u);
    ctx.R2 = ctx.R2 + 1;
    uint TMP_42 = ctx.R2;
    uint TMP_43 = ctx.R0;
    uint TMP_44 = TMP_42 - TMP_43;
    ctx.N = (int)(TMP_44) < 0;
    ctx.V = (int)((TMP_42 ^ TMP_43) & (TMP_42 ^ TMP_44)) < 0;
    if (ctx.N != ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDA8, true);
        goto L_0200DDA8;
    }
    // Advances the unit counter by the count in R0 and the source index by the bytes used from
    // SP+24.
    L_0200DDC0:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 3, true);
    ctx.R1 = Loads.Word(ctx.R13 + 24u);
    ctx.R5 = ctx.R5 + ctx.R0;
    ctx.R7 = ctx.R7 + ctx.R1;
    // The loop continues only while R5 is below the destination limit and R7 is below the source
    // limit, both compared signed.
    L_0200DDC6:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 3, true);
    ctx.R0 = Loads.Word(ctx.R13 + 20u);
    uint TMP_20 = ctx.R5;
    uint TMP_21 = ctx.R0;
    uint TMP_22 = TMP_20 - TMP_21;
    ctx.N = (int)(TMP_22) < 0;
    ctx.V = (int)((TMP_20 ^ TMP_21) & (TMP_20 ^ TMP_22)) < 0;
    uint TMP_23;
    uint TMP_45;
    uint TMP_46;
    if (ctx.N == ctx.V) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 3, true);
        ctx.R0 = Loads.Word(ctx.R13 + 12u);
        TMP_23 = ctx.R7;
        TMP_45 = ctx.R0;
        TMP_46 = TMP_23 - TMP_45;
        ctx.N = (int)(TMP_46) < 0;
        ctx.V = (int)((TMP_23 ^ TMP_45) & (TMP_23 ^ TMP_46)) < 0;
        if (ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDD4, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DCC0, true);
            goto L_0200DCC0;
        }
    }
    // If the R3 pointer was given, it receives the number of source bytes consumed.
    L_0200DDD4:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 3, true);
    ctx.R0 = Loads.Word(ctx.R13 + 8u);
    uint TMP_47 = ctx.R0;
    ctx.Z = TMP_47 == 0x00000000;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDDC, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 1, true);
        Memory.Write32(ctx.R0, ctx.R7);
    }
    // If the R1 pointer was given, it receives the number of units written.
    L_0200DDDC:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDC0, 2, true) + CPUTiming.FetchCycles(0x0200DDE0, 1, true);
    ctx.R0 = Loads.Word(ctx.R13);
    uint TMP_48 = ctx.R0;
    uint TMP_operand_11 = 0x00000000;
    uint TMP_49 = TMP_48 - TMP_operand_11;
    ctx.N = (int)(TMP_49) < 0;
    ctx.Z = TMP_49 == 0x00000000;
    ctx.C = TMP_48 >= TMP_operand_11;
    ctx.V = (int)((TMP_48 ^ TMP_operand_11) & (TMP_48 ^ TMP_49)) < 0;
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DDE4, true);
    } else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200DDE0, 1, true);
        Memory.Write32(ctx.R0, ctx.R5);
    }
    // Epilogue: returns R12 in R0, releases the 40-byte frame and pops R3–R7 and the saved return
    // address.
    L_0200DDE4:
    uint TMP_ea;
    uint TMP_eb;
    uint TMP_pc;
    uint TMP_target;
    do {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200DDE0, 3, true);
        ctx.R0 = ctx.R12;
        ctx.R13 = ctx.R13 + 40u;
        TMP_ea = ctx.R13;
        TMP_eb = TMP_ea;
        ctx.R3 = Memory.Read32(TMP_eb);
        ctx.R4 = Memory.Read32(TMP_eb + 4u);
        ctx.R5 = Memory.Read32(TMP_eb + 8u);
        ctx.R6 = Memory.Read32(TMP_eb + 12u);
        ctx.R7 = Memory.Read32(TMP_eb + 16u);
        TMP_pc = Memory.Read32(TMP_eb + 20u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(TMP_eb, 6, false);
        ctx.R13 = TMP_ea + 24u;
        Scheduler.Cycles += CPUTiming.JumpCycles(TMP_pc, (TMP_pc & 1) != 0);
        // The usual case: the popped address is the caller's own return address.
        if ((TMP_pc & 0xFFFFFFFE) == returnAddr1) {
            goto L_return;
        }
        // A popped address that names one of this routine's blocks continues there; the loop
        // repeats only if it names the epilogue itself.
        TMP_target = TMP_pc & 0xFFFFFFFE;
        switch (TMP_target) {
            case 0x0200DC92:
                goto L_0200DC92;
            case 0x0200DCA2:
                goto L_0200DCA2;
            case 0x0200DCA6:
                goto L_0200DCA6;
            case 0x0200DCBA:
                goto L_0200DCBA;
            case 0x0200DCC0:
                goto L_0200DCC0;
            case 0x0200DCD2:
                goto L_0200DCD2;
            case 0x0200DCDC:
                goto L_0200DCDC;
            case 0x0200DCEC:
                goto L_0200DCEC;
            case 0x0200DCF2:
                goto L_0200DCF2;
            case 0x0200DD18:
                goto L_0200DD18;
            case 0x0200DD34:
                goto L_0200DD34;
            case 0x0200DD56:
                goto L_0200DD56;
            case 0x0200DD58:
                goto L_0200DD58;
            case 0x0200DD5A:
                goto L_0200DD5A;
            case 0x0200DD68:
                goto L_0200DD68;
            case 0x0200DD80:
                goto L_0200DD80;
            case 0x0200DD88:
                goto L_0200DD88;
            case 0x0200DDA8:
                goto L_0200DDA8;
            case 0x0200DDC0:
                goto L_0200DDC0;
            case 0x0200DDC6:
                goto L_0200DDC6;
            case 0x0200DDD4:
                goto L_0200DDD4;
            case 0x0200DDDC:
                goto L_0200DDDC;
        }
    } while (TMP_target == 0x0200DDE4);
    // Any other address between 0x0200DC76 and 0x0200DDF8 is not a block start, so it is reported
    // as an error instead of being run.
    if ((TMP_pc & 0xFFFFFFFE) - 0x0200DC76 < 386) {
        throw Recomp.JumpError("FUN_0200DC74", 0x0200DDE8, TMP_pc);
    }
    // Addresses outside the routine are run through IndirectJump, and TailJump then gets the
    // current R14 and the caller's return address.
    uint TMP_return_value = ctx.R14;
    Recomp.IndirectJump(ctx, TMP_pc);
    Recomp.TailJump(ctx, TMP_return_value, returnAddr1);
    // Sets the CPSR T bit (bit 5) from the low bit of the popped address, keeping the interworking
    // state the return requested.
    L_return:
    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((TMP_pc & 0x00000001) << 5), 0x000000FF);
}
}
}
