/*
 * Four emulated ARM routines, each working on the RecompContext registers and the emulated Memory,
 * charging CPU cycles to Scheduler and letting pending events run at block starts. FUN_0203DD04
 * walks a table of 20-byte entries and packs an 8-byte record for each entry whose leading
 * halfword is nonzero, then stores how many records it wrote. FUN_0203DD8C makes a chain of calls
 * on an object's +4 member and stores one result at offset 0xA4 of the object. FUN_0203DD4C and
 * FUN_0203DDB4 call it only when that word is negative, so the field is filled lazily. Every
 * routine pushes registers to the emulated stack on entry, pops them on exit and returns through
 * the popped address, which may also land on one of its own labels.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Fills the buffer at R0: the halfword at R0 receives the count, and 8-byte records start
        /// at R0+4. R1 and R2 are set to fixed addresses inside, so only R0 comes from the caller;
        /// R3–R7 and LR are preserved.
        /// </summary>
        public static void FUN_0203DD04(RecompContext ctx) {
            Recomp.NoteEntry(0x0203DD04);
            // Return address with the Thumb bit cleared; a popped return address equal to it ends
            // the routine normally instead of being dispatched.
            var retLr_1 = ctx.R14 & 0xFFFFFFFE;
            // When an unwound call is being resumed at one of these addresses, the prologue is
            // skipped and execution continues at the matching label with the registers already in
            // ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203DD10)) {
                    goto L_0203DD10;
                }
                if (Recomp.TakePendingResume(0x0203DD36)) {
                    goto L_0203DD36;
                }
                if (Recomp.TakePendingResume(0x0203DD38)) {
                    goto L_0203DD38;
                }
            }
            // Charges the block's fetch cost, records the block, and lets scheduled events run
            // once the cycle counter reaches the next event deadline.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD00, 6, true);
            Recomp.NoteBlock(ctx, 0x0203DD04);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203DD04);
            }
            // Pushes R3–R7 and LR six words below SP, lowest register at the lowest address; the
            // pop at the end reads them back in the same order.
            var var_1 = ctx.R13;
            var var_2 = var_1 - 0x18;
            Memory.Write32(var_2, ctx.R3);
            Memory.Write32(var_2 + 0x4, ctx.R4);
            Memory.Write32(var_2 + 0x8, ctx.R5);
            Memory.Write32(var_2 + 0xC, ctx.R6);
            Memory.Write32(var_2 + 0x10, ctx.R7);
            Memory.Write32(var_2 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_2, 6, true);
            ctx.R13 = var_1 - 0x18;
            // R5 counts records written and R6 indexes the source table; both start at zero.
            ctx.R5 = 0;
            ctx.R6 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DD44);
            // R2 is a table of words indexed by R6; R1 is a structure whose +0x20 word points at
            // the 20-byte entries and whose +0x34 word holds the entry count.
            ctx.R2 = 0x0219F890;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DD48);
            ctx.R1 = 0x021324D0;
            // Enters at the loop test, so a count of zero writes no record and stores a count of
            // 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD38, true);
            goto L_0203DD38;
            L_0203DD10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD00, 7, true);
            Recomp.NoteBlock(ctx, 0x0203DD10);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203DD10);
            }
            // Byte offset of entry R6 in 20-byte steps, e.g. index 3 gives 0x3C; that entry's
            // leading halfword decides whether it is copied.
            ctx.R3 = 0x14;
            ctx.R4 = ctx.R6;
            var var_3 = ctx.R3 * ctx.R4;
            ctx.R4 = var_3;
            ctx.R3 = Loads.Word(ctx.R1 + 0x20);
            ctx.R3 = Loads.Halfword(ctx.R3 + ctx.R4);
            var var_4 = ctx.R3;
            ctx.Z = var_4 == 0;
            // A zero halfword skips the entry without advancing the record count.
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD36, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD00, 1, true) + CPUTiming.FetchCycles(0x0203DD20, 0xB, true);
                // Record R5 starts at R0 + R5*8 + 4; it gets the source index as a byte at its
                // offset 0, the halfword at offset 2 and the word R2[R6] at offset 4.
                ctx.R3 = ctx.R5 << 0x3;
                ctx.R3 = ctx.R0 + ctx.R3;
                Memory.Write8(ctx.R3 + 0x4, (byte)ctx.R6);
                ctx.R7 = Loads.Word(ctx.R1 + 0x20);
                ctx.R4 = Loads.Halfword(ctx.R7 + ctx.R4);
                Memory.Write16(ctx.R3 + 0x6, (ushort)ctx.R4);
                ctx.R4 = ctx.R6 << 0x2;
                ctx.R4 = Loads.Word(ctx.R2 + ctx.R4);
                Memory.Write32(ctx.R3 + 0x8, ctx.R4);
                // Incrementing then shifting left and right by 16 keeps the count a 16-bit value,
                // so 0xFFFF + 1 wraps to 0.
                ctx.R3 = ctx.R5 + 0x1;
                ctx.R3 = ctx.R3 << 0x10;
                ctx.R5 = ctx.R3 >> 0x10;
            }
            L_0203DD36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD20, 1, true);
            // The index advances for every entry, copied or not.
            ctx.R6 = ctx.R6 + 0x1;
            L_0203DD38:
            uint var_10, var_11;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD20, 3, true);
                ctx.R3 = Loads.Word(ctx.R1 + 0x34);
                var var_5 = ctx.R6;
                var var_6 = ctx.R3;
                var var_7 = var_5 - var_6;
                // Flags of CMP R6, count; N != V is the signed less-than test, so a negative count
                // behaves like an empty table.
                ctx.N = unchecked((int)var_7 < 0);
                ctx.Z = var_7 == 0;
                ctx.C = var_5 >= var_6;
                ctx.V = unchecked((int)((var_5 ^ var_6) & (var_5 ^ var_7)) < 0);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD10, true);
                    goto L_0203DD10;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DD20, 1, true) + CPUTiming.FetchCycles(0x0203DD40, 1, true);
                // Writes the final record count; e.g. with only entries 0 and 2 nonzero, records
                // go to R0+4 and R0+0xC and the halfword at R0 becomes 2.
                Memory.Write16(ctx.R0, (ushort)ctx.R5);
                var var_8 = ctx.R13;
                var var_9 = var_8;
                // Restores R3–R7 from the frame pushed on entry; the sixth word is the return
                // address.
                ctx.R3 = Memory.Read32(var_9);
                ctx.R4 = Memory.Read32(var_9 + 4);
                ctx.R5 = Memory.Read32(var_9 + 8);
                ctx.R6 = Memory.Read32(var_9 + 12);
                ctx.R7 = Memory.Read32(var_9 + 16);
                var_10 = Memory.Read32(var_9 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_9, 6, false);
                ctx.R13 = var_8 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_10, (var_10 & 1) != 0);
                // Returning to the caller's own address leaves the routine; other targets are
                // dispatched below.
                if ((var_10 & 0xFFFFFFFE) == retLr_1) {
                    goto L_end;
                }
                var_11 = var_10 & 0xFFFFFFFE;
                // A popped address equal to one of this routine's labels resumes there, and
                // 0x0203DD38 reruns the loop test through the do-while.
                switch (var_11) {
                    case 0x0203DD10: goto L_0203DD10;
                    case 0x0203DD36: goto L_0203DD36;
                }
            } while (var_11 == 0x0203DD38);
            // Unsigned subtraction wraps addresses below 0x0203DD06, so one check covers
            // 0x0203DD06 to 0x0203DD4B; a target there that is no known label raises a JumpError,
            // and any other target goes through IndirectJump and then TailJump.
            if ((var_10 & 0xFFFFFFFE) - 0x0203DD06U < 0x46) { throw Recomp.JumpError(nameof(FUN_0203DD04), 0x0203DD40, var_10); }
            var var_12 = ctx.R14;
            Recomp.IndirectJump(ctx, var_10);
            Recomp.TailJump(ctx, (var_12), retLr_1);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and keeps the other bits.
            L_end:
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object in R0, an index in R1 and a pointer in R2, and returns 1 in R0 on every
        /// path; R5, R4 and R6 keep the three across the calls.
        /// </summary>
        public static void FUN_0203DD4C(RecompContext ctx) {
            Recomp.NoteEntry(0x0203DD4C);
            var retLr_1 = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203DD68)) {
                    goto L_0203DD68;
                }
                if (Recomp.TakePendingResume(0x0203DD74)) {
                    goto L_0203DD74;
                }
                if (Recomp.TakePendingResume(0x0203DD7E)) {
                    goto L_0203DD7E;
                }
                if (Recomp.TakePendingResume(0x0203DD88)) {
                    goto L_0203DD88;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD40, 9, true);
            Recomp.NoteBlock(ctx, 0x0203DD4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203DD4C);
            }
            // Pushes R4–R6 and LR in a 16-byte frame.
            var var_1 = ctx.R13;
            var var_2 = var_1 - 0x10;
            Memory.Write32(var_2, ctx.R4);
            Memory.Write32(var_2 + 0x4, ctx.R5);
            Memory.Write32(var_2 + 0x8, ctx.R6);
            Memory.Write32(var_2 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_2, 4, true);
            ctx.R13 = var_1 - 0x10;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Loads the word at object+0xA4; when it is negative, FUN_0203DD8C is called with the
            // object and the word at +0xA8 to fill it in.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xA4;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R6 = ctx.R2;
            var var_3 = ctx.R1;
            var var_4 = 0u;
            var var_5 = var_3 - var_4;
            ctx.N = unchecked((int)var_5 < 0);
            ctx.V = unchecked((int)((var_3 ^ var_4) & (var_3 ^ var_5)) < 0);
            // N == V after subtracting zero means the word is zero or positive, so the call is
            // skipped.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD68, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD40, 1, true) + CPUTiming.FetchCycles(0x0203DD60, 4, true);
                ctx.R1 = ctx.R5;
                var var_6 = ctx.R1;
                var var_7 = 0xA8u;
                var var_8 = var_6 + var_7;
                ctx.N = unchecked((int)var_8 < 0);
                ctx.Z = var_8 == 0;
                ctx.C = var_8 < var_6;
                ctx.V = unchecked((int)((var_6 ^ var_8) & (var_7 ^ var_8)) < 0);
                ctx.R1 = var_8;
                ctx.R1 = Loads.Word(ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD8C, true);
                // LR is the address after the call with bit 0 set; PushActiveCall and the
                // unwinding check let an interrupted call resume at 0x0203DD68 or end this routine
                // early.
                ctx.R14 = 0x203DD69;
                Recomp.PushActiveCall(0x0203DD68);
                Funcs.FUN_0203DD8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DD68)) { return; }
            }
            L_0203DD68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD60, 5, true);
            // Rereads +0xA4, which the call may have changed, and compares the index against it as
            // signed values.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xA4;
            ctx.R0 = Loads.Word(ctx.R0);
            var var_9 = ctx.R4;
            var var_10 = ctx.R0;
            var var_11 = var_9 - var_10;
            ctx.N = unchecked((int)var_11 < 0);
            ctx.C = var_9 >= var_10;
            ctx.V = unchecked((int)((var_9 ^ var_10) & (var_9 ^ var_11)) < 0);
            // An index below the value goes on to the two calls; an index equal or above skips
            // straight to returning 1.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD74, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD88, true);
                goto L_0203DD88;
            }
            L_0203DD74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD60, 5, true);
            // Calls FUN_0202E128 with object+4 and R4 * 0x6C in R1; e.g. index 2 gives 0xD8.
            ctx.R1 = 0x6C;
            var var_12 = ctx.R5;
            var var_13 = 0x4u;
            var var_14 = var_12 + var_13;
            ctx.C = var_14 < var_12;
            ctx.V = unchecked((int)((var_12 ^ var_14) & (var_13 ^ var_14)) < 0);
            ctx.R0 = var_14;
            var var_15 = ctx.R4 * ctx.R1;
            ctx.R1 = var_15;
            ctx.N = unchecked((int)var_15 < 0);
            ctx.Z = var_15 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x203DD7F;
            Recomp.PushActiveCall(0x0203DD7E);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DD7E)) { return; }
            L_0203DD7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD60, 1, true) + CPUTiming.FetchCycles(0x0203DD80, 4, true);
            // Then calls FUN_0202E19C with object+4, the pointer the caller passed in R2, and 0x6C
            // in R2.
            ctx.R0 = ctx.R5 + 0x4;
            var var_16 = ctx.R6;
            var var_17 = 0u;
            var var_18 = var_16 + var_17;
            ctx.C = var_18 < var_16;
            ctx.V = unchecked((int)((var_16 ^ var_18) & (var_17 ^ var_18)) < 0);
            ctx.R1 = var_18;
            var var_19 = 0x6Cu;
            ctx.N = unchecked((int)var_19 < 0);
            ctx.Z = var_19 == 0;
            ctx.R2 = var_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x203DD89;
            Recomp.PushActiveCall(0x0203DD88);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DD88)) { return; }
            L_0203DD88:
            uint var_23, var_24;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DD80, 2, true);
                // Every path ends here, so the routine returns 1 whatever the comparison gave.
                var var_20 = 0x1u;
                ctx.N = unchecked((int)var_20 < 0);
                ctx.Z = var_20 == 0;
                ctx.R0 = var_20;
                var var_21 = ctx.R13;
                var var_22 = var_21;
                ctx.R4 = Memory.Read32(var_22);
                ctx.R5 = Memory.Read32(var_22 + 4);
                ctx.R6 = Memory.Read32(var_22 + 8);
                var_23 = Memory.Read32(var_22 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_22, 4, false);
                ctx.R13 = var_21 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_23, (var_23 & 1) != 0);
                // The caller's return address exits; labels of this routine resume at that label.
                if ((var_23 & 0xFFFFFFFE) == retLr_1) {
                    goto L_end;
                }
                var_24 = var_23 & 0xFFFFFFFE;
                switch (var_24) {
                    case 0x0203DD68: goto L_0203DD68;
                    case 0x0203DD74: goto L_0203DD74;
                }
            } while (var_24 == 0x0203DD88);
            // Covers 0x0203DD4E to 0x0203DD8B with the same wraparound check.
            if ((var_23 & 0xFFFFFFFE) - 0x0203DD4E < 0x3E) { throw Recomp.JumpError(nameof(FUN_0203DD4C), 0x0203DD8A, var_23); }
            var var_25 = ctx.R14;
            Recomp.IndirectJump(ctx, var_23);
            Recomp.TailJump(ctx, (var_25), retLr_1);
            // Here the Thumb bit comes from the popped return address.
            L_end:
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | ((var_23 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an object in R0 and passes R1 on unchanged to the first call; R4 holds the object
        /// throughout and is restored on exit, and R0 on return is whatever the last FUN_0202E0AC
        /// call leaves.
        /// </summary>
        public static void FUN_0203DD8C(RecompContext ctx) {
            Recomp.NoteEntry(0x0203DD8C);
            var retLr_1 = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203DD98)) {
                    goto L_0203DD98;
                }
                if (Recomp.TakePendingResume(0x0203DD9E)) {
                    goto L_0203DD9E;
                }
                if (Recomp.TakePendingResume(0x0203DDA4)) {
                    goto L_0203DDA4;
                }
                if (Recomp.TakePendingResume(0x0203DDB0)) {
                    goto L_0203DDB0;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD80, 6, true);
            Recomp.NoteBlock(ctx, 0x0203DD8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203DD8C);
            }
            // Pushes R4 and LR in an 8-byte frame.
            var var_1 = ctx.R13;
            var var_2 = var_1 - 0x8;
            Memory.Write32(var_2, ctx.R4);
            Memory.Write32(var_2 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_2, 2, true);
            ctx.R13 = var_1 - 0x8;
            // First call: FUN_0202D894 with object+4, the caller's R1 and zero in R2.
            ctx.R4 = ctx.R0;
            var var_3 = ctx.R4;
            var var_4 = 0x4u;
            var var_5 = var_3 + var_4;
            ctx.C = var_5 < var_3;
            ctx.V = unchecked((int)((var_3 ^ var_5) & (var_4 ^ var_5)) < 0);
            ctx.R0 = var_5;
            var var_6 = 0u;
            ctx.N = unchecked((int)var_6 < 0);
            ctx.Z = var_6 == 0;
            ctx.R2 = var_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
            ctx.R14 = 0x203DD99;
            Recomp.PushActiveCall(0x0203DD98);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DD98)) { return; }
            L_0203DD98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD80, 3, true);
            // FUN_0202E0AC with object+4; its R0 result feeds the next call.
            var var_7 = ctx.R4;
            var var_8 = 0x4u;
            var var_9 = var_7 + var_8;
            ctx.N = unchecked((int)var_9 < 0);
            ctx.Z = var_9 == 0;
            ctx.C = var_9 < var_7;
            ctx.V = unchecked((int)((var_7 ^ var_9) & (var_8 ^ var_9)) < 0);
            ctx.R0 = var_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x203DD9F;
            Recomp.PushActiveCall(0x0203DD9E);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DD9E)) { return; }
            L_0203DD9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DD80, 1, true) + CPUTiming.FetchCycles(0x0203DDA0, 2, true);
            // FUN_020187F4 gets that result in R0 and 0x6C in R1.
            var var_10 = 0x6Cu;
            ctx.N = unchecked((int)var_10 < 0);
            ctx.Z = var_10 == 0;
            ctx.R1 = var_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x203DDA5;
            Recomp.PushActiveCall(0x0203DDA4);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DDA4)) { return; }
            L_0203DDA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DDA0, 6, true);
            // Stores FUN_020187F4's R0 result at object+0xA4, the word FUN_0203DD4C and
            // FUN_0203DDB4 test for a negative value.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xA4;
            Memory.Write32(ctx.R1, ctx.R0);
            // Calls FUN_0202E0AC on object+4 again after the store.
            var var_11 = ctx.R4;
            var var_12 = 0x4u;
            var var_13 = var_11 + var_12;
            ctx.N = unchecked((int)var_13 < 0);
            ctx.Z = var_13 == 0;
            ctx.C = var_13 < var_11;
            ctx.V = unchecked((int)((var_11 ^ var_13) & (var_12 ^ var_13)) < 0);
            ctx.R0 = var_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x203DDB1;
            Recomp.PushActiveCall(0x0203DDB0);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DDB0)) { return; }
            L_0203DDB0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DDA0, 1, true);
            var var_14 = ctx.R13;
            var var_15 = var_14;
            ctx.R4 = Memory.Read32(var_15);
            var var_16 = Memory.Read32(var_15 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_15, 2, false);
            ctx.R13 = var_14 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_16, (var_16 & 1) != 0);
            // Only a target other than the caller's is checked: 0x0203DD8E to 0x0203DDB1 raises a
            // JumpError, others go through IndirectJump and TailJump.
            if ((var_16 & 0xFFFFFFFE) != retLr_1) {
                if ((var_16 & 0xFFFFFFFE) - 0x0203DD8E < 0x24) { throw Recomp.JumpError(nameof(FUN_0203DD8C), 0x0203DDB0, var_16); }
                var var_17 = ctx.R14;
                Recomp.IndirectJump(ctx, var_16);
                Recomp.TailJump(ctx, (var_17), retLr_1);
            }
            // Restores the Thumb bit from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | ((var_16 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns in R0 the word at 0x0219EBA8, first filling it through FUN_0203DD8C when it is
        /// negative. 0x0219EB84 + 0x24 and 0x0219EB04 + 0xA4 are the same address, and 0x0219EB84 +
        /// 0x28 equals 0x0219EB04 + 0xA8, so this repeats FUN_0203DD4C's fill on the object at
        /// 0x0219EB04.
        /// </summary>
        public static void FUN_0203DDB4(RecompContext ctx) {
            Recomp.NoteEntry(0x0203DDB4);
            var retLr_1 = ctx.R14 & 0xFFFFFFFE;
            // The prologue and the conditional call run unless a resume is pending at 0x0203DDC6,
            // the address right after that call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0203DDC6)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DDA0, 5, true);
                Recomp.NoteBlock(ctx, 0x0203DDB4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0203DDB4);
                }
                // Pushes R3 and LR in an 8-byte frame; R3 is restored on exit.
                var var_1 = ctx.R13;
                var var_2 = var_1 - 0x8;
                Memory.Write32(var_2, ctx.R3);
                Memory.Write32(var_2 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_2, 2, true);
                ctx.R13 = var_1 - 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DDCC);
                ctx.R1 = 0x0219EB84;
                ctx.R0 = Loads.Word(ctx.R1 + 0x24);
                var var_3 = ctx.R0;
                var var_4 = 0u;
                var var_5 = var_3 - var_4;
                ctx.N = unchecked((int)var_5 < 0);
                ctx.Z = var_5 == 0;
                ctx.C = var_3 >= var_4;
                ctx.V = unchecked((int)((var_3 ^ var_4) & (var_3 ^ var_5)) < 0);
                // A zero or positive word needs no call.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DDC6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DDA0, 1, true) + CPUTiming.FetchCycles(0x0203DDC0, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DDD0);
                    // FUN_0203DD8C gets the object address in R0 and the word at 0x0219EBAC in R1.
                    ctx.R0 = 0x0219EB04;
                    ctx.R1 = Loads.Word(ctx.R1 + 0x28);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DD8C, true);
                    ctx.R14 = 0x203DDC7;
                    Recomp.PushActiveCall(0x0203DDC6);
                    Funcs.FUN_0203DD8C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DDC6)) { return; }
                }
            }
            uint var_8;
            while (true) {
                // Reloads the word after any call, so the return value reflects what FUN_0203DD8C
                // stored.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DDC0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DDCC);
                ctx.R0 = 0x0219EB84;
                ctx.R0 = Loads.Word(ctx.R0 + 0x24);
                var var_6 = ctx.R13;
                var var_7 = var_6;
                ctx.R3 = Memory.Read32(var_7);
                var_8 = Memory.Read32(var_7 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_7, 2, false);
                ctx.R13 = var_6 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_8, (var_8 & 1) != 0);
                if ((var_8 & 0xFFFFFFFE) != retLr_1) {
                    // A popped address of 0x0203DDC6 reruns this epilogue, which is why it sits in
                    // a loop; other targets from 0x0203DDB6 to 0x0203DDD3 raise a JumpError.
                    if ((var_8 & 0xFFFFFFFE) == ((0x0203DDC6U))) {
                        continue;
                    } else if ((var_8 & 0xFFFFFFFE) - 0x0203DDB6U < 0x1E) { throw Recomp.JumpError(nameof(FUN_0203DDB4), 0x0203DDCA, var_8); }
                    var var_9 = ctx.R14;
                    Recomp.IndirectJump(ctx, var_8);
                    Recomp.TailJump(ctx, (var_9), retLr_1);
                }
                break;
            }
            // Restores the Thumb bit from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | ((var_8 & 1) << 5), 0xFF);
        }
    }
}
