/*
 * Copies a 38-byte record from the address in R1 to the address in R0, then subtracts the record
 * at R2 from that copy in place. Each record is treated as a signed halfword at offset 2, a length
 * byte at offset 4 and a run of digit bytes from offset 5, and digits are subtracted with base-10
 * borrows. The copy is first padded with zero digits to an aligned length capped at 32. The digits
 * are then subtracted from the back, and a leftover tail of the second record can trigger a
 * one-unit decrement. Finally leading and trailing zero digits are removed, and the offset-2 field
 * is lowered by one for each leading zero dropped. Every block yields to the scheduler when the
 * cycle counter reaches the next event, a pending resume jumps straight to its block, and the
 * single exit either returns, re-enters a block here or leaves through an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Everything passes through ctx: R0 is the destination record (called A below), R1 the
            /// source copied into it and R2 the second record (B). R0 is never written, so it still
            /// addresses A on return; R4–R7 are restored from the stack, while R1–R3, R12 and R14
            /// keep working values.
            /// </summary>
            public static void FUN_020128F4(RecompContext ctx) {
                Recomp.NoteEntry(0x020128F4);
                // The return address with bit 0 cleared; the epilogue compares the popped word
                // against it to tell a normal return from any other target.
                var __ra_FUN_020128F4 = ctx.R14 & ~1u;
                // After a suspension inside this function, control goes straight to the block it
                // stopped at and skips the prologue. The frame pushed by the first entry and the
                // registers already in ctx are used as they stand.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020128FC)) goto L_020128FC;
                    if (Recomp.TakePendingResume(0x02012910)) goto L_02012910;
                    if (Recomp.TakePendingResume(0x0201291C)) goto L_0201291C;
                    if (Recomp.TakePendingResume(0x0201292E)) goto L_0201292E;
                    if (Recomp.TakePendingResume(0x02012934)) goto L_02012934;
                    if (Recomp.TakePendingResume(0x02012944)) goto L_02012944;
                    if (Recomp.TakePendingResume(0x02012954)) goto L_02012954;
                    if (Recomp.TakePendingResume(0x02012962)) goto L_02012962;
                    if (Recomp.TakePendingResume(0x02012976)) goto L_02012976;
                    if (Recomp.TakePendingResume(0x0201297E)) goto L_0201297E;
                    if (Recomp.TakePendingResume(0x02012982)) goto L_02012982;
                    if (Recomp.TakePendingResume(0x02012994)) goto L_02012994;
                    if (Recomp.TakePendingResume(0x0201299C)) goto L_0201299C;
                    if (Recomp.TakePendingResume(0x020129A4)) goto L_020129A4;
                    if (Recomp.TakePendingResume(0x020129BC)) goto L_020129BC;
                    if (Recomp.TakePendingResume(0x020129CA)) goto L_020129CA;
                    if (Recomp.TakePendingResume(0x020129D6)) goto L_020129D6;
                    if (Recomp.TakePendingResume(0x020129E8)) goto L_020129E8;
                    if (Recomp.TakePendingResume(0x020129FA)) goto L_020129FA;
                    if (Recomp.TakePendingResume(0x02012A02)) goto L_02012A02;
                    if (Recomp.TakePendingResume(0x02012A06)) goto L_02012A06;
                    if (Recomp.TakePendingResume(0x02012A18)) goto L_02012A18;
                    if (Recomp.TakePendingResume(0x02012A1E)) goto L_02012A1E;
                    if (Recomp.TakePendingResume(0x02012A26)) goto L_02012A26;
                    if (Recomp.TakePendingResume(0x02012A2E)) goto L_02012A2E;
                    if (Recomp.TakePendingResume(0x02012A48)) goto L_02012A48;
                    if (Recomp.TakePendingResume(0x02012A54)) goto L_02012A54;
                    if (Recomp.TakePendingResume(0x02012A5A)) goto L_02012A5A;
                    if (Recomp.TakePendingResume(0x02012A64)) goto L_02012A64;
                    if (Recomp.TakePendingResume(0x02012A70)) goto L_02012A70;
                    if (Recomp.TakePendingResume(0x02012A76)) goto L_02012A76;
                }
                // Fetch cost for a block is charged at its start, and a taken branch adds
                // JumpCycles; the same pattern opens every block below.
                Cycles += CPUTiming.FetchCycles(0x020128E0, 4, true);
                Recomp.NoteBlock(ctx, 0x020128F4);
                // Scheduled events run at the block boundary before any of the block's changes, so
                // the address passed in matches the state they see.
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020128F4);
                var sp = ctx.R13;
                // Pushes R3–R7 and R14 as six words, lowest register at the lowest address, which
                // is the order the epilogue reads them back in.
                var ea_0x020128F4 = sp - 24u;
                Write32(ea_0x020128F4, ctx.R3);
                Write32(ea_0x020128F4 + 4, ctx.R4);
                Write32(ea_0x020128F4 + 8, ctx.R5);
                Write32(ea_0x020128F4 + 12, ctx.R6);
                Write32(ea_0x020128F4 + 16, ctx.R7);
                Write32(ea_0x020128F4 + 20, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(ea_0x020128F4, 6, true);
                // SP moves down only after all six stores, so every store uses the old SP as its
                // base.
                ctx.R13 = sp - 24u;
                // R7 keeps B for the whole function, R4 walks A during the copy, and R3 counts 19
                // halfwords, which is 38 bytes.
                ctx.R7 = ctx.R2;
                ctx.R4 = ctx.R0;
                ctx.R3 = 19u;
            L_020128FC:
                Cycles += CPUTiming.FetchCycles(0x020128E0, 2, true) + CPUTiming.FetchCycles(0x02012900, 4, true);
                Recomp.NoteBlock(ctx, 0x020128FC);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020128FC);
                // The halfword is read zero-extended and stored truncated, so each pass moves
                // exactly two bytes; R1 and R4 each end 38 bytes past where they started.
                ctx.R2 = Halfword(ctx.R1);
                ctx.R1 = ctx.R1 + 2u;
                Write16(ctx.R4, (ushort)ctx.R2);
                ctx.R4 = ctx.R4 + 2u;
                var ltmp_1_0 = ctx.R3 - 1u;
                // The count reaches zero after the 19th copy, which ends the loop.
                ctx.Z = ltmp_1_0 == 0u;
                ctx.R3 = ltmp_1_0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020128FC, true);
                    goto L_020128FC;
                }
                Cycles += CPUTiming.FetchCycles(0x02012900, 3, true);
                // This reads B's first digit byte at offset 5, not its length. When that byte is
                // zero the function returns at once, leaving A as the plain copy.
                ctx.R1 = Read8(ctx.R7 + 5u);
                var ltmp_1_1 = ctx.R1;
                var ltmp_1_2 = 0u;
                var ltmp_1_3 = ltmp_1_1 - ltmp_1_2;
                // Only Z decides this branch; the other flags are set the way a compare would
                // leave them.
                ctx.N = (int)ltmp_1_3 < 0;
                ctx.Z = ltmp_1_3 == 0u;
                ctx.C = ltmp_1_1 >= ltmp_1_2;
                ctx.V = (int)((ltmp_1_1 ^ ltmp_1_2) & (ltmp_1_1 ^ ltmp_1_3)) < 0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012910, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x02012900, 1, true);
                    Cycles += CPUTiming.JumpCycles(0x02012A76, true);
                    goto L_02012A76;
                }
            L_02012910:
                Cycles += CPUTiming.FetchCycles(0x02012900, 5, true);
                // R3 becomes the larger of the two length bytes. Both are loaded as bytes in the
                // range 0–255, so the signed compare acts as an ordinary maximum.
                ctx.R1 = Read8(ctx.R0 + 4u);
                ctx.R2 = Read8(ctx.R7 + 4u);
                ctx.R3 = ctx.R1;
                var ltmp_2_1 = ctx.R1;
                var ltmp_2_2 = ctx.R2;
                var ltmp_2_3 = ltmp_2_1 - ltmp_2_2;
                ctx.N = (int)ltmp_2_3 < 0;
                ctx.V = (int)((ltmp_2_1 ^ ltmp_2_2) & (ltmp_2_1 ^ ltmp_2_3)) < 0;
                if (ctx.N == ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x0201291C, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x02012900, 1, true);
                    ctx.R3 = ctx.R2;
                }
            L_0201291C:
                Cycles += CPUTiming.FetchCycles(0x02012900, 2, true) + CPUTiming.FetchCycles(0x02012920, 6, true);
                ctx.R2 = 2u;
                // d = A's offset-2 halfword minus B's, both sign-extended. R14 keeps d for all the
                // alignment maths below, where A digit j pairs with B digit j − d.
                ctx.R4 = SignedHalfword(ctx.R0 + ctx.R2);
                ctx.R2 = SignedHalfword(ctx.R7 + ctx.R2);
                ctx.R2 = ctx.R4 - ctx.R2;
                ctx.R3 = ctx.R3 + ctx.R2;
                ctx.R14 = ctx.R2;
                // The target length T = max length + d, capped at 32 by a signed compare. For
                // example, lengths 3 and 5 with d = 1 give T = 6. A negative d can make T shorter
                // than either record.
                var ltmp_3_1 = ctx.R3;
                var ltmp_3_2 = 32u;
                var ltmp_3_3 = ltmp_3_1 - ltmp_3_2;
                ctx.N = (int)ltmp_3_3 < 0;
                ctx.Z = ltmp_3_3 == 0u;
                ctx.V = (int)((ltmp_3_1 ^ ltmp_3_2) & (ltmp_3_1 ^ ltmp_3_3)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x0201292E, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x02012920, 1, true);
                    ctx.R3 = 32u;
                }
            L_0201292E:
                Cycles += CPUTiming.FetchCycles(0x02012920, 2, true);
                // When A's length is already T or more, nothing is appended. Otherwise zero digits
                // are added until A's length equals T.
                var ltmp_4_1 = ctx.R1;
                var ltmp_4_2 = ctx.R3;
                var ltmp_4_3 = ltmp_4_1 - ltmp_4_2;
                ctx.N = (int)ltmp_4_3 < 0;
                ctx.V = (int)((ltmp_4_1 ^ ltmp_4_2) & (ltmp_4_1 ^ ltmp_4_3)) < 0;
                if (ctx.N == ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02012944, true);
                    goto L_02012944;
                }
                Cycles += CPUTiming.FetchCycles(0x02012920, 1, true);
                ctx.R2 = 0u;
            L_02012934:
                Cycles += CPUTiming.FetchCycles(0x02012920, 6, true) + CPUTiming.FetchCycles(0x02012940, 2, true);
                Recomp.NoteBlock(ctx, 0x02012934);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012934);
                // R1 holds A's length from the previous read, so each pass writes 0 at A + 5 +
                // oldLength and stores oldLength + 1. The length byte is re-read for the exit
                // test.
                ctx.R4 = Read8(ctx.R0 + 4u);
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R4 = ctx.R4 + 1u;
                Write8(ctx.R0 + 4u, (byte)ctx.R4);
                Write8(ctx.R1 + 5u, (byte)ctx.R2);
                ctx.R1 = Read8(ctx.R0 + 4u);
                var ltmp_5_1 = ctx.R1;
                var ltmp_5_2 = ctx.R3;
                var ltmp_5_3 = ltmp_5_1 - ltmp_5_2;
                ctx.N = (int)ltmp_5_3 < 0;
                ctx.V = (int)((ltmp_5_1 ^ ltmp_5_2) & (ltmp_5_1 ^ ltmp_5_3)) < 0;
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02012934, true);
                    goto L_02012934;
                }
            L_02012944:
                Cycles += CPUTiming.FetchCycles(0x02012940, 7, true);
                // R1 becomes A's digit base (A + 5) and stays that way to the end of the function.
                // R2 is the end of the subtraction span, at A.digits + min(T, lenB + d), chosen by
                // a signed compare.
                ctx.R5 = Read8(ctx.R7 + 4u);
                ctx.R4 = ctx.R14;
                ctx.R1 = ctx.R0 + 5u;
                ctx.R4 = ctx.R5 + ctx.R4;
                ctx.R2 = ctx.R1 + ctx.R3;
                var ltmp_6_1 = ctx.R4;
                var ltmp_6_2 = ctx.R3;
                var ltmp_6_3 = ltmp_6_1 - ltmp_6_2;
                ctx.N = (int)ltmp_6_3 < 0;
                ctx.V = (int)((ltmp_6_1 ^ ltmp_6_2) & (ltmp_6_1 ^ ltmp_6_3)) < 0;
                if (ctx.N == ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02012954, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x02012940, 1, true);
                    ctx.R2 = ctx.R1 + ctx.R4;
                }
            L_02012954:
                Cycles += CPUTiming.FetchCycles(0x02012940, 6, true) + CPUTiming.FetchCycles(0x02012960, 1, true);
                // n = R2 − R1 is the span length. R3 = B.digits + (n − d) is B's matching end
                // pointer, kept in R12 for the tail check, and R6 = B.digits is B's lower bound.
                // For example, n = 4 and d = 1 pair A digit 3 with B digit 2.
                ctx.R4 = ctx.R2 - ctx.R1;
                ctx.R3 = ctx.R14;
                ctx.R6 = ctx.R7 + 5u;
                ctx.R3 = ctx.R4 - ctx.R3;
                ctx.R3 = ctx.R6 + ctx.R3;
                ctx.R12 = ctx.R3;
                // The loop is entered at its test, so an empty span, or R3 already at B's start,
                // subtracts nothing.
                Cycles += CPUTiming.JumpCycles(0x0201299C, true);
                goto L_0201299C;
            L_02012962:
                Cycles += CPUTiming.FetchCycles(0x02012960, 6, true);
                Recomp.NoteBlock(ctx, 0x02012962);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012962);
                // Both pointers step back one digit, so digits are processed from the last paired
                // position toward the front.
                ctx.R2 = ctx.R2 - 1u;
                ctx.R3 = ctx.R3 - 1u;
                ctx.R5 = Read8(ctx.R2);
                ctx.R4 = Read8(ctx.R3);
                var ltmp_7_1 = ctx.R5;
                var ltmp_7_2 = ctx.R4;
                // When A's digit is at least B's it is subtracted directly; otherwise a borrow
                // from an earlier digit is needed.
                ctx.C = ltmp_7_1 >= ltmp_7_2;
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x02012994, true);
                    goto L_02012994;
                }
                Cycles += CPUTiming.FetchCycles(0x02012960, 4, true);
                // R4 moves back from the byte before R2 to the nearest nonzero byte of A, which is
                // where the borrow is taken from.
                ctx.R4 = ctx.R2 - 1u;
                ctx.R5 = Read8(ctx.R4);
                var ltmp_8_1 = ctx.R5;
                ctx.Z = ltmp_8_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x0201297E, true);
                    goto L_0201297E;
                }
            L_02012976:
                Cycles += CPUTiming.FetchCycles(0x02012960, 4, true);
                Recomp.NoteBlock(ctx, 0x02012976);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012976);
                ctx.R4 = ctx.R4 - 1u;
                ctx.R5 = Read8(ctx.R4);
                var ltmp_9_1 = ctx.R5;
                ctx.Z = ltmp_9_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012976, true);
                    goto L_02012976;
                }
            L_0201297E:
                Cycles += CPUTiming.FetchCycles(0x02012960, 1, true) + CPUTiming.FetchCycles(0x02012980, 1, true);
                var ltmp_10_1 = ctx.R4 - ctx.R2;
                ctx.Z = ltmp_10_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012994, true);
                    goto L_02012994;
                }
            L_02012982:
                Cycles += CPUTiming.FetchCycles(0x02012980, 9, true);
                Recomp.NoteBlock(ctx, 0x02012982);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012982);
                // Each borrow step takes 1 from the byte at R4 and adds 10 to the next byte, until
                // R4 reaches R2. For example, A digits 1,0,3 minus B digit 5 at the last place: 3
                // < 5, so the scan stops on the 1, giving 0,10,3, then 0,9,13. The subtraction
                // below then leaves 0,9,8.
                ctx.R5 = Read8(ctx.R4);
                ctx.R5 = ctx.R5 - 1u;
                Write8(ctx.R4, (byte)ctx.R5);
                ctx.R4 = ctx.R4 + 1u;
                ctx.R5 = Read8(ctx.R4);
                ctx.R5 = ctx.R5 + 10u;
                Write8(ctx.R4, (byte)ctx.R5);
                var ltmp_11_1 = ctx.R4 - ctx.R2;
                ctx.Z = ltmp_11_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012982, true);
                    goto L_02012982;
                }
            L_02012994:
                Cycles += CPUTiming.FetchCycles(0x02012980, 4, true);
                // After a borrow, A's digit is 10 or more, so for B digits no larger than 9 the
                // stored byte is not negative.
                ctx.R5 = Read8(ctx.R2);
                ctx.R4 = Read8(ctx.R3);
                ctx.R4 = ctx.R5 - ctx.R4;
                Write8(ctx.R2, (byte)ctx.R4);
            L_0201299C:
                Cycles += CPUTiming.FetchCycles(0x02012980, 2, true);
                // The loop continues only while R2 is above A.digits and R3 is above B.digits,
                // compared unsigned; whichever record runs out first ends the subtraction.
                var ltmp_12_1 = ctx.R2;
                var ltmp_12_2 = ctx.R1;
                var ltmp_12_3 = ltmp_12_1 - ltmp_12_2;
                ctx.Z = ltmp_12_3 == 0u;
                ctx.C = ltmp_12_1 >= ltmp_12_2;
                if (!ctx.C || ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020129A4, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x020129A0, 2, true);
                    var ltmp_12_5 = ctx.R3;
                    var ltmp_12_6 = ctx.R6;
                    var ltmp_12_7 = ltmp_12_5 - ltmp_12_6;
                    ctx.Z = ltmp_12_7 == 0u;
                    ctx.C = ltmp_12_5 >= ltmp_12_6;
                    if (ctx.C && !ctx.Z) {
                        Cycles += CPUTiming.JumpCycles(0x02012962, true);
                        goto L_02012962;
                    }
                }
            L_020129A4:
                Cycles += CPUTiming.FetchCycles(0x020129A0, 5, true);
                // R5 = n − d is the index of the first B digit outside the span. When it is at or
                // past B's length (signed compare), B is used up and no adjustment follows.
                ctx.R3 = ctx.R12;
                ctx.R5 = ctx.R3 - ctx.R6;
                // R6 is overwritten with B's length here, so B's digit base is rebuilt from R7
                // further down.
                ctx.R6 = Read8(ctx.R7 + 4u);
                var ltmp_13_1 = ctx.R5;
                var ltmp_13_2 = ctx.R6;
                var ltmp_13_3 = ltmp_13_1 - ltmp_13_2;
                ctx.N = (int)ltmp_13_3 < 0;
                ctx.V = (int)((ltmp_13_1 ^ ltmp_13_2) & (ltmp_13_1 ^ ltmp_13_3)) < 0;
                if (ctx.N == ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x02012A1E, true);
                    goto L_02012A1E;
                }
                Cycles += CPUTiming.FetchCycles(0x020129A0, 5, true);
                ctx.R4 = ctx.R12;
                // R4 is that first unused B digit. Below 5, R3 becomes 1 and the decrement step
                // runs on the byte at R2 as the subtraction loop left it. At exactly 5 the rest of
                // B is checked. Above 5, R3 stays 0 and A is not changed.
                ctx.R4 = Read8(ctx.R4);
                ctx.R3 = 0u;
                var ltmp_14_1 = ctx.R4;
                var ltmp_14_2 = 5u;
                var ltmp_14_3 = ltmp_14_1 - ltmp_14_2;
                ctx.Z = ltmp_14_3 == 0u;
                ctx.C = ltmp_14_1 >= ltmp_14_2;
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x020129BC, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x020129A0, 2, true);
                    ctx.R3 = 1u;
                    Cycles += CPUTiming.JumpCycles(0x020129E8, true);
                    goto L_020129E8;
                }
            L_020129BC:
                Cycles += CPUTiming.FetchCycles(0x020129A0, 1, true);
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020129E8, true);
                    goto L_020129E8;
                }
                Cycles += CPUTiming.FetchCycles(0x020129A0, 1, true) + CPUTiming.FetchCycles(0x020129C0, 5, true);
                // For a 5, the remaining B bytes up to B.digits + lenB are scanned; any nonzero
                // byte ends the check without a change.
                ctx.R2 = ctx.R7 + 5u;
                ctx.R4 = ctx.R12;
                ctx.R2 = ctx.R2 + ctx.R6;
                ctx.R6 = ctx.R4 + 1u;
                var ltmp_15_1 = ctx.R6;
                var ltmp_15_2 = ctx.R2;
                ctx.C = ltmp_15_1 >= ltmp_15_2;
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x020129D6, true);
                    goto L_020129D6;
                }
            L_020129CA:
                Cycles += CPUTiming.FetchCycles(0x020129C0, 3, true);
                Recomp.NoteBlock(ctx, 0x020129CA);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020129CA);
                ctx.R4 = Read8(ctx.R6);
                var ltmp_16_1 = ctx.R4;
                ctx.Z = ltmp_16_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A1E, true);
                    goto L_02012A1E;
                }
                Cycles += CPUTiming.FetchCycles(0x020129C0, 3, true);
                ctx.R6 = ctx.R6 + 1u;
                var ltmp_17_1 = ctx.R6;
                var ltmp_17_2 = ctx.R2;
                ctx.C = ltmp_17_1 >= ltmp_17_2;
                if (!ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x020129CA, true);
                    goto L_020129CA;
                }
            L_020129D6:
                Cycles += CPUTiming.FetchCycles(0x020129C0, 5, true) + CPUTiming.FetchCycles(0x020129E0, 3, true);
                // Only a 5 followed by zero bytes reaches this point. R2 is set to A.digits + (n −
                // d) + d − 1, which is A's last digit in the span, and R3 becomes 1 only when that
                // digit is odd. For example, n = 4 points R2 at A digit 3.
                ctx.R4 = ctx.R1 + ctx.R5;
                ctx.R2 = ctx.R14;
                ctx.R2 = ctx.R4 + ctx.R2;
                ctx.R2 = ctx.R2 - 1u;
                ctx.R5 = Read8(ctx.R2);
                ctx.R4 = 1u;
                var ltmp_18_1 = ctx.R5 & ctx.R4;
                ctx.Z = ltmp_18_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020129E8, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x020129E0, 1, true);
                    ctx.R3 = ctx.R4;
                }
            L_020129E8:
                Cycles += CPUTiming.FetchCycles(0x020129E0, 2, true);
                // With R3 set, the byte at R2 is reduced by one. A nonzero byte is decremented
                // directly; a zero byte first goes through the same backward borrow as in the main
                // loop, so it becomes 10 and then 9.
                var ltmp_19_1 = ctx.R3;
                ctx.Z = ltmp_19_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A1E, true);
                    goto L_02012A1E;
                }
                Cycles += CPUTiming.FetchCycles(0x020129E0, 3, true);
                ctx.R3 = Read8(ctx.R2);
                var ltmp_20_1 = ctx.R3;
                var ltmp_20_2 = 1u;
                ctx.C = ltmp_20_1 >= ltmp_20_2;
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x02012A18, true);
                    goto L_02012A18;
                }
                Cycles += CPUTiming.FetchCycles(0x020129E0, 4, true);
                ctx.R3 = ctx.R2 - 1u;
                ctx.R4 = Read8(ctx.R3);
                var ltmp_21_1 = ctx.R4;
                ctx.Z = ltmp_21_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A02, true);
                    goto L_02012A02;
                }
            L_020129FA:
                Cycles += CPUTiming.FetchCycles(0x020129E0, 3, true) + CPUTiming.FetchCycles(0x02012A00, 1, true);
                Recomp.NoteBlock(ctx, 0x020129FA);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020129FA);
                ctx.R3 = ctx.R3 - 1u;
                ctx.R4 = Read8(ctx.R3);
                var ltmp_22_1 = ctx.R4;
                ctx.Z = ltmp_22_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020129FA, true);
                    goto L_020129FA;
                }
            L_02012A02:
                Cycles += CPUTiming.FetchCycles(0x02012A00, 2, true);
                var ltmp_23_1 = ctx.R3 - ctx.R2;
                ctx.Z = ltmp_23_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A18, true);
                    goto L_02012A18;
                }
            L_02012A06:
                Cycles += CPUTiming.FetchCycles(0x02012A00, 9, true);
                Recomp.NoteBlock(ctx, 0x02012A06);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012A06);
                // This is the same borrow step as above, moving from R3 up to R2.
                ctx.R4 = Read8(ctx.R3);
                ctx.R4 = ctx.R4 - 1u;
                Write8(ctx.R3, (byte)ctx.R4);
                ctx.R3 = ctx.R3 + 1u;
                ctx.R4 = Read8(ctx.R3);
                ctx.R4 = ctx.R4 + 10u;
                Write8(ctx.R3, (byte)ctx.R4);
                var ltmp_24_1 = ctx.R3 - ctx.R2;
                ctx.Z = ltmp_24_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A06, true);
                    goto L_02012A06;
                }
            L_02012A18:
                Cycles += CPUTiming.FetchCycles(0x02012A00, 3, true);
                ctx.R3 = Read8(ctx.R2);
                ctx.R3 = ctx.R3 - 1u;
                Write8(ctx.R2, (byte)ctx.R3);
            L_02012A1E:
                Cycles += CPUTiming.FetchCycles(0x02012A00, 1, true) + CPUTiming.FetchCycles(0x02012A20, 3, true);
                // Counts A's leading zero digits: R3 moves from A.digits to the first nonzero
                // byte.
                ctx.R2 = Read8(ctx.R1);
                ctx.R3 = ctx.R1;
                var ltmp_25_1 = ctx.R2;
                ctx.Z = ltmp_25_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A2E, true);
                    goto L_02012A2E;
                }
            L_02012A26:
                Cycles += CPUTiming.FetchCycles(0x02012A20, 4, true);
                Recomp.NoteBlock(ctx, 0x02012A26);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012A26);
                ctx.R3 = ctx.R3 + 1u;
                ctx.R2 = Read8(ctx.R3);
                var ltmp_26_1 = ctx.R2;
                ctx.Z = ltmp_26_1 == 0u;
                if (ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A26, true);
                    goto L_02012A26;
                }
            L_02012A2E:
                Cycles += CPUTiming.FetchCycles(0x02012A20, 2, true);
                // When R3 did not move past R1, there are no leading zeros and the shift is
                // skipped.
                var ltmp_27_1 = ctx.R3;
                var ltmp_27_2 = ctx.R1;
                var ltmp_27_3 = ltmp_27_1 - ltmp_27_2;
                ctx.Z = ltmp_27_3 == 0u;
                ctx.C = ltmp_27_1 >= ltmp_27_2;
                if (!ctx.C || ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A5A, true);
                    goto L_02012A5A;
                }
                Cycles += CPUTiming.FetchCycles(0x02012A20, 7, true) + CPUTiming.FetchCycles(0x02012A40, 4, true);
                // k = R3 − R1 is kept to its low 8 bits by the shift pair, and A's offset-2
                // halfword is lowered by k. For example, digits 0,9,8 give k = 1.
                ctx.R4 = 2u;
                ctx.R2 = ctx.R3 - ctx.R1;
                ctx.R2 = ctx.R2 << 24;
                ctx.R4 = SignedHalfword(ctx.R0 + ctx.R4);
                ctx.R2 = ctx.R2 >> 24;
                ctx.R4 = ctx.R4 - ctx.R2;
                Write16(ctx.R0 + 2u, (ushort)ctx.R4);
                // Moves the digits down by k: bytes from R3 up to A.digits + length are copied to
                // A.digits onward, and the bytes past the new end keep their old values.
                ctx.R4 = Read8(ctx.R0 + 4u);
                ctx.R5 = ctx.R1 + ctx.R4;
                var ltmp_28_1 = ctx.R3;
                var ltmp_28_2 = ctx.R5;
                ctx.C = ltmp_28_1 >= ltmp_28_2;
                if (ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x02012A54, true);
                    goto L_02012A54;
                }
            L_02012A48:
                Cycles += CPUTiming.FetchCycles(0x02012A40, 6, true);
                Recomp.NoteBlock(ctx, 0x02012A48);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012A48);
                ctx.R4 = Read8(ctx.R3);
                ctx.R3 = ctx.R3 + 1u;
                Write8(ctx.R1, (byte)ctx.R4);
                ctx.R1 = ctx.R1 + 1u;
                var ltmp_29_1 = ctx.R3;
                var ltmp_29_2 = ctx.R5;
                ctx.C = ltmp_29_1 >= ltmp_29_2;
                if (!ctx.C) {
                    Cycles += CPUTiming.JumpCycles(0x02012A48, true);
                    goto L_02012A48;
                }
            L_02012A54:
                Cycles += CPUTiming.FetchCycles(0x02012A40, 3, true);
                // The length byte drops by k, so 0,9,8 with length 3 becomes 9,8 with length 2.
                ctx.R1 = Read8(ctx.R0 + 4u);
                ctx.R1 = ctx.R1 - ctx.R2;
                Write8(ctx.R0 + 4u, (byte)ctx.R1);
            L_02012A5A:
                Cycles += CPUTiming.FetchCycles(0x02012A40, 3, true) + CPUTiming.FetchCycles(0x02012A60, 2, true);
                // Trims trailing zero digits. R3 starts just past A's last digit, and a length of
                // 0 skips the scan.
                ctx.R1 = Read8(ctx.R0 + 4u);
                ctx.R2 = ctx.R0 + 5u;
                ctx.R3 = ctx.R2 + ctx.R1;
                var ltmp_30_1 = ctx.R3;
                var ltmp_30_2 = ctx.R2;
                var ltmp_30_3 = ltmp_30_1 - ltmp_30_2;
                ctx.Z = ltmp_30_3 == 0u;
                ctx.C = ltmp_30_1 >= ltmp_30_2;
                if (!ctx.C || ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A70, true);
                    goto L_02012A70;
                }
            L_02012A64:
                Cycles += CPUTiming.FetchCycles(0x02012A60, 4, true);
                Recomp.NoteBlock(ctx, 0x02012A64);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02012A64);
                // Steps back until a nonzero byte is found or R3 reaches A.digits.
                ctx.R3 = ctx.R3 - 1u;
                ctx.R1 = Read8(ctx.R3);
                var ltmp_31_1 = ctx.R1;
                ctx.Z = ltmp_31_1 == 0u;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x02012A70, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x02012A60, 2, true);
                    var ltmp_31_5 = ctx.R3;
                    var ltmp_31_6 = ctx.R2;
                    var ltmp_31_7 = ltmp_31_5 - ltmp_31_6;
                    ctx.Z = ltmp_31_7 == 0u;
                    ctx.C = ltmp_31_5 >= ltmp_31_6;
                    if (ctx.C && !ctx.Z) {
                        Cycles += CPUTiming.JumpCycles(0x02012A64, true);
                        goto L_02012A64;
                    }
                }
            L_02012A70:
                Cycles += CPUTiming.FetchCycles(0x02012A60, 3, true);
                // The new length is R3 − A.digits + 1, the position of the last nonzero byte plus
                // one, and only its low byte is stored. For example, 9,8,0,0 with length 4 stops
                // at index 1 and stores 2. An all-zero run, or a length of 0, stores 1.
                ctx.R1 = ctx.R3 - ctx.R2;
                var ltmp_32_1 = ctx.R1;
                var ltmp_32_2 = 1u;
                var ltmp_32_3 = ltmp_32_1 + ltmp_32_2;
                ctx.N = (int)ltmp_32_3 < 0;
                ctx.Z = ltmp_32_3 == 0u;
                ctx.C = ltmp_32_3 < ltmp_32_1;
                ctx.V = (int)((ltmp_32_1 ^ ltmp_32_3) & (ltmp_32_2 ^ ltmp_32_3)) < 0;
                ctx.R1 = ltmp_32_3;
                Write8(ctx.R0 + 4u, (byte)ctx.R1);
            L_02012A76:
                uint sp_0x02012A76;
                uint sp_tmp_20;
                // This block runs once: it restores R3–R7 and SP from the six words saved on entry
                // and uses the saved R14 word as the branch target.
                do {
                    Cycles += 1 + CPUTiming.FetchCycles(0x02012A60, 1, true);
                    sp_0x02012A76 = ctx.R13;
                    var sp_base = sp_0x02012A76;
                    ctx.R3 = Read32(sp_base);
                    ctx.R4 = Read32(sp_base + 4);
                    ctx.R5 = Read32(sp_base + 8);
                    ctx.R6 = Read32(sp_base + 12);
                    ctx.R7 = Read32(sp_base + 16);
                    sp_tmp_20 = Read32(sp_base + 20);
                    Cycles -= CPUTiming.SequentialSaving(sp_base, 6, false);
                    ctx.R13 = sp_0x02012A76 + 24;
                    Cycles += CPUTiming.JumpCycles(sp_tmp_20, (sp_tmp_20 & 1u) != 0);
                    // On a normal return, the Thumb state bit (CPSR bit 5) is restored from bit 0
                    // of the return address.
                    if ((sp_tmp_20 & ~1u) == __ra_FUN_020128F4) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp_tmp_20 & 1u) << 5), 255); return; }
                    // A popped address that starts a block in this function continues at that
                    // block with the current register state.
                    switch (sp_tmp_20 & ~1u) {
                    case 0x020128FC: goto L_020128FC;
                    case 0x02012910: goto L_02012910;
                    case 0x0201291C: goto L_0201291C;
                    case 0x0201292E: goto L_0201292E;
                    case 0x02012934: goto L_02012934;
                    case 0x02012944: goto L_02012944;
                    case 0x02012954: goto L_02012954;
                    case 0x02012962: goto L_02012962;
                    case 0x02012976: goto L_02012976;
                    case 0x0201297E: goto L_0201297E;
                    case 0x02012982: goto L_02012982;
                    case 0x02012994: goto L_02012994;
                    case 0x0201299C: goto L_0201299C;
                    case 0x020129A4: goto L_020129A4;
                    case 0x020129BC: goto L_020129BC;
                    case 0x020129CA: goto L_020129CA;
                    case 0x020129D6: goto L_020129D6;
                    case 0x020129E8: goto L_020129E8;
                    case 0x020129FA: goto L_020129FA;
                    case 0x02012A02: goto L_02012A02;
                    case 0x02012A06: goto L_02012A06;
                    case 0x02012A18: goto L_02012A18;
                    case 0x02012A1E: goto L_02012A1E;
                    case 0x02012A26: goto L_02012A26;
                    case 0x02012A2E: goto L_02012A2E;
                    case 0x02012A48: goto L_02012A48;
                    case 0x02012A54: goto L_02012A54;
                    case 0x02012A5A: goto L_02012A5A;
                    case 0x02012A64: goto L_02012A64;
                    case 0x02012A70: goto L_02012A70;
                    case 0x02012A76: goto L_02012A76;
                    default: {
                        // An address from 0x020128F6 up to, but not including, 0x02012A78 that
                        // does not start a block cannot be entered, so it raises a jump error.
                        if ((sp_tmp_20 & ~1u) - 0x020128F6u < 0x182u) throw Recomp.JumpError("FUN_020128F4", 0x02012A76, sp_tmp_20);
                        // Any other target runs as an indirect jump. TailJump is then given the
                        // R14 value from before that jump together with the entry return address.
                        var lr_0x02012A76 = ctx.R14;
                        Recomp.IndirectJump(ctx, sp_tmp_20);
                        Recomp.TailJump(ctx, lr_0x02012A76, __ra_FUN_020128F4);
                        goto L_ReturnFromCall;
                    }
                    }
                } while (false);
            L_ReturnFromCall:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sp_tmp_20 & 1u) << 5), 255);
                return;
            }
        }
    }
}
