using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{

    public static partial class Funcs 
    {
        public static partial class Original 
        {

        /// <summary>
        /// Works on the descriptor passed in R0 and kept in R4. The shown loads use +4 as the
        /// source tiles, +8 as the destination cursor, +12 as the tile map cursor, +16 as tiles per
        /// row, +20 as rows left, +24 for palette bits (low 4 bits used), +26 as the mode halfword
        /// and +28 as a word-offset byte. Each full row moves +8 by 0x400 (32 tiles of 32 bytes)
        /// and +12 by 0x40 (32 map entries of 2 bytes), and +20 is counted down to zero. Afterwards
        /// the handlers at L_33 run.
        /// </summary>
        public static void FUN_02059FEC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02059FEC);
            // This is captured before any bl overwrites R14, because the epilogue compares the
            // popped return address against it to tell a plain return from a jump. Bit 0, the
            // Thumb bit, is cleared so both sides compare as even addresses.
            uint NTRModern_ARM9_LibRecomp_ret_address = ctx.R14 & ~1U;
            // Each address here is a block that polls events or follows a call. The first match
            // jumps straight there and skips the prologue and the stack setup.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02059FFC)) goto L_0;
                if (Recomp.TakePendingResume(0x0205A02C)) goto L_1;
                if (Recomp.TakePendingResume(0x0205A032)) goto L_2;
                if (Recomp.TakePendingResume(0x0205A03A)) goto L_3;
                if (Recomp.TakePendingResume(0x0205A044)) goto L_4;
                if (Recomp.TakePendingResume(0x0205A04C)) goto L_5;
                if (Recomp.TakePendingResume(0x0205A058)) goto L_6;
                if (Recomp.TakePendingResume(0x0205A06E)) goto L_7;
                if (Recomp.TakePendingResume(0x0205A078)) goto L_8;
                if (Recomp.TakePendingResume(0x0205A082)) goto L_9;
                if (Recomp.TakePendingResume(0x0205A08C)) goto L_10;
                if (Recomp.TakePendingResume(0x0205A0AE)) goto L_11;
                if (Recomp.TakePendingResume(0x0205A0BA)) goto L_12;
                if (Recomp.TakePendingResume(0x0205A0C4)) goto L_13;
                if (Recomp.TakePendingResume(0x0205A0CC)) goto L_14;
                if (Recomp.TakePendingResume(0x0205A0E2)) goto L_15;
                if (Recomp.TakePendingResume(0x0205A0F4)) goto L_16;
                if (Recomp.TakePendingResume(0x0205A100)) goto L_17;
                if (Recomp.TakePendingResume(0x0205A114)) goto L_18;
                if (Recomp.TakePendingResume(0x0205A11C)) goto L_19;
                if (Recomp.TakePendingResume(0x0205A122)) goto L_20;
                if (Recomp.TakePendingResume(0x0205A13A)) goto L_21;
                if (Recomp.TakePendingResume(0x0205A154)) goto L_22;
                if (Recomp.TakePendingResume(0x0205A174)) goto L_23;
                if (Recomp.TakePendingResume(0x0205A17E)) goto L_24;
                if (Recomp.TakePendingResume(0x0205A19A)) goto L_25;
                if (Recomp.TakePendingResume(0x0205A1A8)) goto L_26;
                if (Recomp.TakePendingResume(0x0205A1BC)) goto L_27;
                if (Recomp.TakePendingResume(0x0205A1CE)) goto L_28;
                if (Recomp.TakePendingResume(0x0205A1DA)) goto L_29;
                if (Recomp.TakePendingResume(0x0205A1EA)) goto L_30;
                if (Recomp.TakePendingResume(0x0205A1F2)) goto L_31;
                if (Recomp.TakePendingResume(0x0205A1F8)) goto L_32;
                if (Recomp.TakePendingResume(0x0205A1FC)) goto L_33;
                if (Recomp.TakePendingResume(0x0205A202)) goto L_34;
                if (Recomp.TakePendingResume(0x0205A20A)) goto L_35;
                if (Recomp.TakePendingResume(0x0205A212)) goto L_36;
                if (Recomp.TakePendingResume(0x0205A216)) goto L_37;
                if (Recomp.TakePendingResume(0x0205A220)) goto L_38;
            }
            uint temp_ip;
            // Fetch costs are charged per 0x20-aligned code line: the first argument is the line's
            // base and the second is the count of 2-byte instructions in it. A block that crosses
            // a line therefore adds one term per line, as in L_0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059FE0U, 6, true);

            Recomp.NoteBlock(ctx, 0x02059FEC);
            // The address passed is the same one the resume table above maps to this block.
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02059FEC);

            /* sub sp, sp, #0x14 */
            ctx.R13 = ctx.R13 - 20;
            /* stmia r13, {r4,r5,r6,r7,r14} */
            {
                // This saves 5 words. The 36-byte area below them holds, in order: sp+0 the source
                // cursor, sp+4 the halfword count, sp+8 the copy-path destination, sp+12 the
                // merge-path destination, sp+16 to sp+24 field addresses, and sp+28 and sp+32 the
                // masks.
                uint addr = ctx.R13;
                Write32(addr + 0, ctx.R4);
                Write32(addr + 4, ctx.R5);
                Write32(addr + 8, ctx.R6);
                Write32(addr + 12, ctx.R7);
                Write32(addr + 16, ctx.R14);
            }
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
            /* sub sp, sp, #0x24 */
            ctx.R13 = ctx.R13 - 36;
            /* mov r4, r0 */
            ctx.R4 = ctx.R0;
            /* ldrh r0, [r4, #26] */
            ctx.R0 = Loads.Halfword(ctx.R4 + 26);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            // A nonzero halfword at +26 selects the nibble-merge path. Zero selects the copy path
            // at L_14, which also writes a shifted first and last row when the byte at +28 is
            // nonzero.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0CCU, true);
                goto L_14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059FE0U, 2, true);
            /* ldr r6, [r4, #4] */
            ctx.R6 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0C4U, true);
            goto L_13;
        L_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059FE0U, 2, true) + CPUTiming.FetchCycles(0x0205A000U, 16, true) + CPUTiming.FetchCycles(0x0205A020U, 6, true);

            Recomp.NoteBlock(ctx, 0x02059FFC);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02059FFC);

            /* ldr r0, [r4, #8] */
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            /* mov r2, #1 */
            ctx.R2 = 1;
            /* str r0, [r13, #12] */
            Write32(ctx.R13 + 12, ctx.R0);
            /* ldr r1, [r13, #12] */
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            /* lsl r2, r2, #10 */
            ctx.R2 = ctx.R2 << 10;
            /* add r1, r1, r2 */
            ctx.R1 = ctx.R1 + ctx.R2;
            /* ldr r0, [r4, #12] */
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            /* str r1, [r4, #8] */
            Write32(ctx.R4 + 8, ctx.R1);
            /* mov r1, r0 */
            ctx.R1 = ctx.R0;
            /* add r1, r1, #0x40 */
            ctx.R1 = ctx.R1 + 64;
            /* str r1, [r4, #12] */
            Write32(ctx.R4 + 12, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A224U);
            // The masks are built from literal-pool values: 0xFFF - 255 = 0xF00 goes to sp+32,
            // 0xFF0F + 225 = 0xFFF0 goes to R12, and 0xF0FF - 255 = 0xF000 goes to sp+28.
            ctx.R1 = 0x00000FFF;
            ctx.R7 = Loads.Word(ctx.R4 + 16);
            Write32(ctx.R13 + 32, ctx.R1);
            ctx.R1 = ctx.R1 - 255;
            Write32(ctx.R13 + 32, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A228U);
            ctx.R1 = 0x0000FF0F;
            ctx.R1 = ctx.R1 + 225;
            ctx.R12 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A22CU);
            ctx.R1 = 0x0000F0FF;
            Write32(ctx.R13 + 28, ctx.R1);
            ctx.R1 = ctx.R1 - 255;
            Write32(ctx.R13 + 28, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0BAU, true);
            goto L_12;
        L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A020U, 3, true);

            Recomp.NoteBlock(ctx, 0x0205A02C);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A02C);

            /* mov r3, #0 */
            ctx.R3 = 0;
            /* mov r2, r6 */
            ctx.R2 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A03AU, true);
            goto L_3;
        L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A020U, 4, true);

            Recomp.NoteBlock(ctx, 0x0205A032);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A032);

            /* add r1, r3, #1 */
            ctx.R1 = ctx.R3 + 1;
            /* lsl r1, r1, #0x10 */
            ctx.R1 = ctx.R1 << 16;
            /* add r2, r2, #2 */
            ctx.R2 = ctx.R2 + 2;
            /* lsr r3, r1, #0x10 */
            ctx.R3 = ctx.R1 >> 16;
        // The scan stops at the first nonzero halfword or once R3 reaches 16. R3 below 16
        // afterwards means the tile has a nonzero halfword.
        L_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A020U, 3, true);
            /* ldrh r1, [r2, #0] */
            ctx.R1 = Loads.Halfword(ctx.R2);
            /* cmp r1, #0 */
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A044U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 2, true);
                /* cmp r3, #0x10 */
                ctx.C = ctx.R3 >= 16;
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A032U, true);
                    goto L_2;
                }
            }
        L_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 3, true);
            /* mov r1, #1 */
            ctx.R1 = 1;
            /* cmp r3, #0x10 */
            ctx.Z = (ctx.R3 - 16) == 0;
            // R3 equals 16 only when all 16 halfwords of the 32-byte source tile were zero. Such a
            // tile is skipped: neither its destination nor its map entry is written, but L_11
            // still advances every cursor.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A04CU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 1, true);
                /* mov r1, #0 */
                ctx.R1 = 0;
            }
        L_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 2, true);
            /* cmp r1, #0 */
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0AEU, true);
                goto L_11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 4, true);
            /* mov r1, #0x10 */
            ctx.R1 = 16;
            /* ldr r2, [r13, #12] */
            ctx.R2 = Loads.Word(ctx.R13 + 12);
            // The source cursor and the count of 16 halfwords live at sp+0 and sp+4. This leaves
            // R6 holding the tile start, so L_11 can step it by exactly 32.
            Write32(ctx.R13, ctx.R6);
            Write32(ctx.R13 + 4, ctx.R1);
        L_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A040U, 4, true) + CPUTiming.FetchCycles(0x0205A060U, 5, true);

            Recomp.NoteBlock(ctx, 0x0205A058);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A058);

            /* ldr r3, [r13, #0] */
            ctx.R3 = Loads.Word(ctx.R13);
            /* ldr r5, [r13, #0] */
            ctx.R5 = Loads.Word(ctx.R13);
            /* ldrh r3, [r3, #0] */
            ctx.R3 = Loads.Halfword(ctx.R3);
            /* add r5, r5, #2 */
            ctx.R5 = ctx.R5 + 2;
            /* str r5, [r13, #0] */
            Write32(ctx.R13 + 0, ctx.R5);
            /* ldr r5, [r13, #28] */
            ctx.R5 = Loads.Word(ctx.R13 + 28);
            /* ldrh r1, [r2, #0] */
            ctx.R1 = Loads.Halfword(ctx.R2);
            // Each nonzero 4-bit field of the source halfword replaces the matching field of the
            // destination. The sp+28 mask 0xF000 tests the top nibble and 0x0FFF clears it; L_7,
            // L_8 and L_9 do the same with 0x0F00/0xF0FF, 0x00F0/0xFF0F and 0x000F/0xFFF0.
            // Example: dest 0x1234 and source 0x0500 give 0x1034 after masking and 0x1534 after
            // the OR at L_10, while zero source nibbles keep the destination's value.
            temp_ip = ctx.R5 & ctx.R3;
            ctx.Z = temp_ip == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A06EU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A060U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A224U);
                /* ldr r5, =0x00000fff */
                ctx.R5 = 4095;
                /* and r1, r1, r5 */
                ctx.R1 = ctx.R1 & ctx.R5;
            }
        L_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A060U, 3, true);
            /* ldr r5, [r13, #32] */
            ctx.R5 = Loads.Word(ctx.R13 + 32);
            temp_ip = ctx.R5 & ctx.R3;
            ctx.Z = temp_ip == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A078U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A060U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A22CU);
                /* ldr r5, =0x0000f0ff */
                ctx.R5 = 61695;
                /* and r1, r1, r5 */
                ctx.R1 = ctx.R1 & ctx.R5;
            }
        L_8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A060U, 3, true);
            /* mov r5, #0xf0 */
            ctx.R5 = 240;
            temp_ip = ctx.R5 & ctx.R3;
            ctx.Z = temp_ip == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A082U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A060U, 1, true) + CPUTiming.FetchCycles(0x0205A080U, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A228U);
                /* ldr r5, =0x0000ff0f */
                ctx.R5 = 65295;
                /* and r1, r1, r5 */
                ctx.R1 = ctx.R1 & ctx.R5;
            }
        L_9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A080U, 3, true);
            /* mov r5, #0xf */
            ctx.R5 = 15;
            temp_ip = ctx.R5 & ctx.R3;
            ctx.Z = temp_ip == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A08CU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A080U, 2, true);
                /* mov r5, r12 */
                ctx.R5 = ctx.R12;
                /* and r1, r1, r5 */
                ctx.R1 = ctx.R1 & ctx.R5;
            }
        L_10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A080U, 9, true);
            /* orr r1, r1, r3 */
            ctx.R1 = ctx.R1 | ctx.R3;
            /* strh r1, [r2, #0] */
            Write16(ctx.R2, (ushort)(ctx.R1 & 0xFFFF));
            /* ldr r1, [r13, #4] */
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            /* add r2, r2, #2 */
            ctx.R2 = ctx.R2 + 2;
            /* sub r1, r1, #1 */
            ctx.R1 = ctx.R1 - 1;
            /* lsl r1, r1, #0x10 */
            ctx.R1 = ctx.R1 << 16;
            // The counter passes through lsl/lsr #16 so it stays a 16-bit value, and Z is taken
            // from the shifted result. Sixteen passes cover the tile's 32 bytes.
            temp_ip = ctx.R1 >> 16;
            ctx.Z = temp_ip == 0;
            ctx.R1 = temp_ip;
            /* str r1, [r13, #4] */
            Write32(ctx.R13 + 4, ctx.R1);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A058U, true);
                goto L_6;
            }
            // Bits 12 to 15 of the map entry are replaced by the low 4 bits of the halfword at
            // +24, and only non-skipped tiles get this. Example: +24 = 0x0013 gives 0x13 << 28 =
            // 0x30000000, and >> 16 gives 0x3000, so entry 0x2A05 becomes 0x3A05.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A080U, 1, true) + CPUTiming.FetchCycles(0x0205A0A0U, 7, true);
            /* ldrh r2, [r0, #0] */
            ctx.R2 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A230U);
            /* ldr r1, =0xffff0fff */
            ctx.R1 = 0xFFFF0FFF;
            /* and r1, r1, r2 */
            ctx.R1 = ctx.R1 & ctx.R2;
            /* ldrh r2, [r4, #24] */
            ctx.R2 = Loads.Halfword(ctx.R4 + 24);
            /* lsl r2, r2, #0x1c */
            ctx.R2 = ctx.R2 << 28;
            /* lsr r2, r2, #0x10 */
            ctx.R2 = ctx.R2 >> 16;
            /* orr r1, r1, r2 */
            ctx.R1 = ctx.R1 | ctx.R2;
            /* strh r1, [r0, #0] */
            Write16(ctx.R0, (ushort)(ctx.R1 & 0xFFFF));
        // R6 is never reset between rows, so the source runs on contiguously across all rows.
        L_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0A0U, 6, true);
            /* ldr r1, [r13, #12] */
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            /* add r0, r0, #2 */
            ctx.R0 = ctx.R0 + 2;
            /* add r1, r1, #0x20 */
            ctx.R1 = ctx.R1 + 32;
            /* str r1, [r13, #12] */
            Write32(ctx.R13 + 12, ctx.R1);
            /* add r6, r6, #0x20 */
            ctx.R6 = ctx.R6 + 32;
            /* sub r7, r7, #1 */
            ctx.R7 = ctx.R7 - 1;
        // The count is tested before the first tile, so zero at +16 writes no tiles but still
        // takes one off the rows left.
        L_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0A0U, 2, true);
            /* cmp r7, #0 */
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A02CU, true);
                goto L_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0A0U, 1, true) + CPUTiming.FetchCycles(0x0205A0C0U, 2, true);
            /* ldr r0, [r4, #20] */
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            /* sub r0, r0, #1 */
            ctx.R0 = ctx.R0 - 1;
            /* str r0, [r4, #20] */
            Write32(ctx.R4 + 20, ctx.R0);
        // The count is tested before the first row, so zero at +20 skips straight to the handlers
        // at L_33.
        L_13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0C0U, 3, true);
            /* ldr r0, [r4, #20] */
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02059FFCU, true);
                goto L_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0C0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1FCU, true);
            goto L_33;
        L_14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0C0U, 4, true);
            /* ldrb r0, [r4, #28] */
            ctx.R0 = Read8(ctx.R4 + 28);
            /* ldr r5, [r4, #4] */
            ctx.R5 = Loads.Word(ctx.R4 + 4);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A13AU, true);
                goto L_21;
            }
            // With the byte at +28 (b below) nonzero, the first row is written partially: its map
            // entries get the palette bits, then words b..7 of each tile are copied. +12 is moved
            // a row on first, and the entries are written from the old value held in R1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0C0U, 6, true) + CPUTiming.FetchCycles(0x0205A0E0U, 1, true);
            /* ldr r1, [r4, #12] */
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            /* ldr r2, [r4, #16] */
            ctx.R2 = Loads.Word(ctx.R4 + 16);
            /* mov r0, r1 */
            ctx.R0 = ctx.R1;
            /* add r0, r0, #0x40 */
            ctx.R0 = ctx.R0 + 64;
            /* str r0, [r4, #12] */
            Write32(ctx.R4 + 12, ctx.R0);
            /* ldr r3, =0xffff0fff */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A230U);
            ctx.R3 = 0xFFFF0FFF;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0F4U, true);
            goto L_16;
        L_15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0E0U, 9, true);

            Recomp.NoteBlock(ctx, 0x0205A0E2);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A0E2);

            /* ldrh r6, [r4, #24] */
            ctx.R6 = Loads.Halfword(ctx.R4 + 24);
            /* ldrh r0, [r1, #0] */
            ctx.R0 = Loads.Halfword(ctx.R1);
            /* sub r2, r2, #1 */
            ctx.R2 = ctx.R2 - 1;
            /* lsl r6, r6, #0x1c */
            ctx.R6 = ctx.R6 << 28;
            /* and r0, r0, r3 */
            ctx.R0 = ctx.R0 & ctx.R3;
            /* lsr r6, r6, #0x10 */
            ctx.R6 = ctx.R6 >> 16;
            /* orr r0, r0, r6 */
            ctx.R0 = ctx.R0 | ctx.R6;
            /* strh r0, [r1, #0] */
            Write16(ctx.R1, (ushort)(ctx.R0 & 0xFFFF));
            /* add r1, r1, #2 */
            ctx.R1 = ctx.R1 + 2;
        // The count is tested before the first entry, so zero at +16 writes no entries.
        L_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0E0U, 2, true);
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A0E2U, true);
                goto L_15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A0E0U, 4, true);
            /* mov r7, r4 */
            ctx.R7 = ctx.R4;
            /* ldr r0, [r4, #16] */
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            /* add r7, r7, #8 */
            ctx.R7 = ctx.R7 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A122U, true);
            goto L_20;
        L_17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A100U, 10, true);

            Recomp.NoteBlock(ctx, 0x0205A100);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A100);

            /* ldrb r1, [r4, #28] */
            ctx.R1 = Read8(ctx.R4 + 28);
            /* ldr r6, [r7, #0] */
            ctx.R6 = Loads.Word(ctx.R7);
            /* ldr r3, [r4, #8] */
            ctx.R3 = Loads.Word(ctx.R4 + 8);
            /* lsl r2, r1, #2 */
            ctx.R2 = ctx.R1 << 2;
            /* add r6, r6, #0x20 */
            ctx.R6 = ctx.R6 + 32;
            /* add r3, r3, r2 */
            ctx.R3 = ctx.R3 + ctx.R2;
            /* add r2, r5, r2 */
            ctx.R2 = ctx.R5 + ctx.R2;
            /* add r5, r5, #0x20 */
            ctx.R5 = ctx.R5 + 32;
            /* str r6, [r7, #0] */
            Write32(ctx.R7 + 0, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A11CU, true);
            goto L_19;
        L_18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A100U, 4, true);

            Recomp.NoteBlock(ctx, 0x0205A114);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A114);

            /* ldr r6, [r2, #0] */
            ctx.R6 = Loads.Word(ctx.R2);
            /* add r2, r2, #4 */
            ctx.R2 = ctx.R2 + 4;
            /* str r6, [r3, #0] */
            Write32(ctx.R3 + 0, ctx.R6);
            /* add r3, r3, #4 */
            ctx.R3 = ctx.R3 + 4;
            /* add r1, r1, #1 */
            ctx.R1 = ctx.R1 + 1;
        L_19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A100U, 2, true);
            /* cmp r1, #8 */
            temp_ip = ctx.R1 - 8;
            // This is a signed less-than against 8. Since b is a byte, values from 8 to 255 copy
            // no words, but the cursors still move by 32.
            ctx.N = (int)temp_ip < 0;
            ctx.V = (int)((ctx.R1 ^ 8) & (ctx.R1 ^ temp_ip)) < 0;
            /* blt 0x0205A114 */
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A114U, true);
                goto L_18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A120U, 1, true);
            /* sub r0, r0, #1 */
            ctx.R0 = ctx.R0 - 1;
        L_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A120U, 2, true);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A100U, true);
                goto L_17;
            }
            // +8 is moved by (32 - count) * 32 on top of the count * 32 already added per tile, so
            // the net move is always 1024 (0x400) modulo 2^32, the same row stride as the other
            // loops. Example: count 10 gives 320 + 704 = 1024.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A120U, 10, true);
            /* ldr r0, [r4, #20] */
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            /* ldr r1, [r4, #16] */
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            /* sub r0, r0, #2 */
            ctx.R0 = ctx.R0 - 2;
            /* str r0, [r4, #20] */
            Write32(ctx.R4 + 20, ctx.R0);
            /* mov r0, #0x20 */
            ctx.R0 = 32;
            /* sub r0, r0, r1 */
            ctx.R0 = ctx.R0 - ctx.R1;
            /* ldr r2, [r4, #8] */
            ctx.R2 = Loads.Word(ctx.R4 + 8);
            /* lsl r0, r0, #5 */
            ctx.R0 = ctx.R0 << 5;
            /* add r0, r2, r0 */
            ctx.R0 = ctx.R2 + ctx.R0;
            /* str r0, [r4, #8] */
            Write32(ctx.R4 + 8, ctx.R0);
        // The addresses of fields +8, +12 and +20 are kept at sp+16, sp+20 and sp+24, and the loop
        // below updates the fields through them.
        L_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A120U, 3, true) + CPUTiming.FetchCycles(0x0205A140U, 10, true);
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            /* str r0, [r13, #16] */
            Write32(ctx.R13 + 16, ctx.R0);
            /* add r0, r0, #8 */
            ctx.R0 = ctx.R0 + 8;
            /* str r0, [r13, #16] */
            Write32(ctx.R13 + 16, ctx.R0);
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            /* str r0, [r13, #20] */
            Write32(ctx.R13 + 20, ctx.R0);
            /* add r0, r0, #0xc */
            ctx.R0 = ctx.R0 + 12;
            /* str r0, [r13, #20] */
            Write32(ctx.R13 + 20, ctx.R0);
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            /* str r0, [r13, #24] */
            Write32(ctx.R13 + 24, ctx.R0);
            /* add r0, r0, #0x14 */
            ctx.R0 = ctx.R0 + 20;
            /* str r0, [r13, #24] */
            Write32(ctx.R13 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1A8U, true);
            goto L_26;
        L_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A140U, 6, true) + CPUTiming.FetchCycles(0x0205A160U, 10, true);

            Recomp.NoteBlock(ctx, 0x0205A154);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A154);

            /* ldr r0, [r4, #8] */
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            /* ldr r6, [r4, #12] */
            ctx.R6 = Loads.Word(ctx.R4 + 12);
            /* str r0, [r13, #8] */
            Write32(ctx.R13 + 8, ctx.R0);
            /* ldr r0, [r13, #16] */
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            /* ldr r7, [r4, #16] */
            ctx.R7 = Loads.Word(ctx.R4 + 16);
            /* ldr r1, [r0, #0] */
            ctx.R1 = Loads.Word(ctx.R0);
            /* mov r0, #1 */
            ctx.R0 = 1;
            /* lsl r0, r0, #0xa */
            ctx.R0 = ctx.R0 << 10;
            /* add r1, r1, r0 */
            ctx.R1 = ctx.R1 + ctx.R0;
            /* ldr r0, [r13, #16] */
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            /* str r1, [r0, #0] */
            Write32(ctx.R0 + 0, ctx.R1);
            /* ldr r0, [r13, #20] */
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            /* ldr r1, [r0, #0] */
            ctx.R1 = Loads.Word(ctx.R0);
            /* add r1, r1, #0x40 */
            ctx.R1 = ctx.R1 + 64;
            /* str r1, [r0, #0] */
            Write32(ctx.R0 + 0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A19AU, true);
            goto L_25;
        L_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A160U, 5, true);

            Recomp.NoteBlock(ctx, 0x0205A174);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A174);

            /* ldr r1, [r13, #8] */
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            /* add r0, r5, #0 */
            temp_ip = ctx.R5;
            ctx.C = temp_ip + 0 < temp_ip;
            ctx.V = (int)((temp_ip ^ (temp_ip + 0)) & (0 ^ (temp_ip + 0))) < 0;
            ctx.R0 = temp_ip + 0;
            /* mov r2, #0x20 */
            temp_ip = 32;
            ctx.N = (int)temp_ip < 0;
            ctx.Z = temp_ip == 0;
            ctx.R2 = temp_ip;
            Scheduler.Cycles += 2;
            /* bl 0x01ff97b4 */
            ctx.R14 = 0x0205A17F;
            Recomp.PushActiveCall(0x0205A17E);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, execution goes on here only if TryResumeAt accepts
            // this call site. Otherwise the function returns at once, skipping its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A17E)) return;
        L_24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A160U, 1, true) + CPUTiming.FetchCycles(0x0205A180U, 13, true);
            /* ldrh r1, [r6, #0] */
            ctx.R1 = Loads.Halfword(ctx.R6);
            // This uses the same palette rule as the merge path: bits 12 to 15 of the entry take
            // the low 4 bits of +24.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A230U);
            /* ldr r0, =0xffff0fff */
            ctx.R0 = 0xFFFF0FFF;
            /* add r5, r5, #0x20 */
            ctx.R5 = ctx.R5 + 32;
            /* and r0, r0, r1 */
            ctx.R0 = ctx.R0 & ctx.R1;
            /* ldrh r1, [r4, #24] */
            ctx.R1 = Loads.Halfword(ctx.R4 + 24);
            /* sub r7, r7, #1 */
            ctx.R7 = ctx.R7 - 1;
            /* lsl r1, r1, #0x1c */
            ctx.R1 = ctx.R1 << 28;
            /* lsr r1, r1, #0x10 */
            ctx.R1 = ctx.R1 >> 16;
            /* orr r0, r0, r1 */
            ctx.R0 = ctx.R0 | ctx.R1;
            /* strh r0, [r6, #0] */
            Write16(ctx.R6, (ushort)(ctx.R0 & 0xFFFF));
            /* ldr r0, [r13, #8] */
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            /* add r6, r6, #2 */
            ctx.R6 = ctx.R6 + 2;
            /* add r0, r0, #0x20 */
            ctx.R0 = ctx.R0 + 32;
            /* str r0, [r13, #8] */
            Write32(ctx.R13 + 8, ctx.R0);
        L_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A180U, 2, true);
            /* cmp r7, #0 */
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A174U, true);
                goto L_23;
            }
            // The row is finished, and rows left drop by one through the pointer at sp+24.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A180U, 1, true) + CPUTiming.FetchCycles(0x0205A1A0U, 4, true);
            /* ldr r0, [r13, #24] */
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            /* ldr r0, [r0, #0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* sub r1, r0, #1 */
            ctx.R1 = ctx.R0 - 1;
            /* ldr r0, [r13, #24] */
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            /* str r1, [r0, #0] */
            Write32(ctx.R0 + 0, ctx.R1);
        L_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1A0U, 3, true);
            /* ldr r0, [r4, #20] */
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A154U, true);
                goto L_22;
            }
            // After all full rows, a nonzero b writes the last row partially. Its map entries get
            // the palette bits without +12 moving, then words 0..b-1 of each tile are copied.
            // Together with the first row's words b..7, every word index 0..7 is covered once; for
            // example, b = 3 copies 3..7 first and 0..2 here.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1A0U, 3, true);
            /* ldrb r0, [r4, #28] */
            ctx.R0 = Read8(ctx.R4 + 28);
            /* cmp r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1FCU, true);
                goto L_33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1A0U, 4, true);
            /* ldr r1, [r4, #12] */
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            /* ldr r2, [r4, #16] */
            ctx.R2 = Loads.Word(ctx.R4 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A230U);
            /* ldr r3, =0xffff0fff */
            ctx.R3 = 0xFFFF0FFF;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1CEU, true);
            goto L_28;
        L_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1A0U, 2, true) + CPUTiming.FetchCycles(0x0205A1C0U, 7, true);

            Recomp.NoteBlock(ctx, 0x0205A1BC);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A1BC);

            /* ldrh r6, [r4, #24] */
            ctx.R6 = Loads.Halfword(ctx.R4 + 24);
            /* ldrh r0, [r1, #0] */
            ctx.R0 = Loads.Halfword(ctx.R1);
            /* sub r2, r2, #1 */
            ctx.R2 = ctx.R2 - 1;
            /* lsl r6, r6, #0x1c */
            ctx.R6 = ctx.R6 << 28;
            /* and r0, r0, r3 */
            ctx.R0 = ctx.R0 & ctx.R3;
            /* lsr r6, r6, #0x10 */
            ctx.R6 = ctx.R6 >> 16;
            /* orr r0, r0, r6 */
            ctx.R0 = ctx.R0 | ctx.R6;
            /* strh r0, [r1, #0] */
            Write16(ctx.R1, (ushort)(ctx.R0 & 0xFFFF));
            /* add r1, r1, #2 */
            ctx.R1 = ctx.R1 + 2;
        L_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1C0U, 2, true);
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1BCU, true);
                goto L_27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1C0U, 4, true);
            /* mov r0, r4 */
            ctx.R0 = ctx.R4;
            /* ldr r1, [r4, #16] */
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            /* add r0, r0, #0x8 */
            ctx.R0 = ctx.R0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1F8U, true);
            goto L_32;
        L_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1C0U, 3, true) + CPUTiming.FetchCycles(0x0205A1E0U, 5, true);

            Recomp.NoteBlock(ctx, 0x0205A1DA);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A1DA);

            /* ldr r2, [r0, #0] */
            ctx.R2 = Loads.Word(ctx.R0);
            /* ldr r6, [r4, #8] */
            ctx.R6 = Loads.Word(ctx.R4 + 8);
            /* add r2, r2, #0x20 */
            ctx.R2 = ctx.R2 + 32;
            /* mov r3, r5 */
            ctx.R3 = ctx.R5;
            /* str r2, [r0, #0] */
            Write32(ctx.R0 + 0, ctx.R2);
            /* add r5, r5, #0x20 */
            ctx.R5 = ctx.R5 + 32;
            /* ldrb r2, [r4, #28] */
            ctx.R2 = Read8(ctx.R4 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1F2U, true);
            goto L_31;
        L_30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1E0U, 4, true);

            Recomp.NoteBlock(ctx, 0x0205A1EA);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A1EA);

            /* ldr r7, [r3, #0] */
            ctx.R7 = Loads.Word(ctx.R3);
            /* add r3, r3, #4 */
            ctx.R3 = ctx.R3 + 4;
            /* str r7, [r6, #0] */
            Write32(ctx.R6 + 0, ctx.R7);
            /* add r6, r6, #4 */
            ctx.R6 = ctx.R6 + 4;
            /* sub r2, r2, #1 */
            ctx.R2 = ctx.R2 - 1;
        L_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1E0U, 2, true);
            /* cmp r2, #0 */
            ctx.Z = ctx.R2 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1EAU, true);
                goto L_30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1E0U, 1, true);
            /* sub r1, r1, #1 */
            ctx.R1 = ctx.R1 - 1;
        L_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1E0U, 2, true);
            /* cmp r1, #0 */
            ctx.Z = ctx.R1 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A1DAU, true);
                goto L_29;
            }
        // Both paths end here. FUN_02026E04 receives the descriptor in R0, and its returned R0 is
        // read as a pair: stride at +0 and count at +4.
        L_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A1E0U, 2, true) + CPUTiming.FetchCycles(0x0205A200U, 1, true);
            /* add r0, r4, #0 */
            temp_ip = ctx.R4;
            ctx.N = (int)(temp_ip + 0) < 0;
            ctx.Z = temp_ip + 0 == 0;
            ctx.C = temp_ip + 0 < temp_ip;
            ctx.V = (int)((temp_ip ^ (temp_ip + 0)) & (0 ^ (temp_ip + 0))) < 0;
            ctx.R0 = temp_ip + 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04U, true);
            /* bl 0x02026e04 */
            ctx.R14 = 0x0205A203;
            Recomp.PushActiveCall(0x0205A202);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A202)) return;
        L_34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A200U, 4, true);
            /* mov r6, r4 */
            ctx.R6 = ctx.R4;
            /* ldr r7, [r0, #0] */
            ctx.R7 = Loads.Word(ctx.R0);
            /* ldr r5, [r0, #4] */
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A216U, true);
            goto L_37;
        L_35:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A200U, 4, true);

            Recomp.NoteBlock(ctx, 0x0205A20A);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0205A20A);

            /* add r0, r6, #0 */
            temp_ip = ctx.R6;
            ctx.N = (int)(temp_ip + 0) < 0;
            ctx.Z = temp_ip + 0 == 0;
            ctx.C = temp_ip + 0 < temp_ip;
            ctx.V = (int)((temp_ip ^ (temp_ip + 0)) & (0 ^ (temp_ip + 0))) < 0;
            ctx.R0 = temp_ip + 0;
            /* ldr r1, [r0, #0] */
            ctx.R1 = Loads.Word(ctx.R0);
            /* ldr r1, [r1, #0] */
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x0205A213;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1U) != 0);
            /* blx r1 */
            ctx.R14 = 0x0205A213;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A212)) return;
        L_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A200U, 2, true);
            /* add r6, r6, r7 */
            ctx.R6 = ctx.R6 + ctx.R7;
            /* sub r5, r5, #1 */
            ctx.R5 = ctx.R5 - 1;
        L_37:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A200U, 2, true);
            /* cmp r5, #0 */
            ctx.Z = ctx.R5 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A20AU, true);
                goto L_35;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A200U, 3, true);
            /* add r0, r4, #0 */
            temp_ip = ctx.R4;
            ctx.N = (int)(temp_ip + 0) < 0;
            ctx.Z = temp_ip + 0 == 0;
            ctx.C = temp_ip + 0 < temp_ip;
            ctx.V = (int)((temp_ip ^ (temp_ip + 0)) & (0 ^ (temp_ip + 0))) < 0;
            ctx.R0 = temp_ip + 0;
            // This runs once, after every handler, with the descriptor in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8U, true);
            /* bl 0x02026ce8 */
            ctx.R14 = 0x0205A221;
            Recomp.PushActiveCall(0x0205A220);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205A220)) return;
        L_38:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A220U, 2, true);
            /* add sp, sp, #0x24 */
            ctx.R13 = ctx.R13 + 36;
            uint return_target;
            {
                uint addr = ctx.R13;
                ctx.R4 = Read32(addr + 0);
                ctx.R5 = Read32(addr + 4);
                ctx.R6 = Read32(addr + 8);
                ctx.R7 = Read32(addr + 12);
                return_target = Read32(addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                ctx.R13 = addr + 20;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1U) != 0);
            // A popped return address that differs from the one captured at entry is treated as a
            // jump. It goes first to a block of this function and otherwise leaves through
            // IndirectJump and TailJump.
            if ((return_target & ~1U) != NTRModern_ARM9_LibRecomp_ret_address) {
            switch (return_target & ~1U) {
            case 0x02059FFC: goto L_0;
            case 0x0205A02C: goto L_1;
            case 0x0205A032: goto L_2;
            case 0x0205A03A: goto L_3;
            case 0x0205A044: goto L_4;
            case 0x0205A04C: goto L_5;
            case 0x0205A058: goto L_6;
            case 0x0205A06E: goto L_7;
            case 0x0205A078: goto L_8;
            case 0x0205A082: goto L_9;
            case 0x0205A08C: goto L_10;
            case 0x0205A0AE: goto L_11;
            case 0x0205A0BA: goto L_12;
            case 0x0205A0C4: goto L_13;
            case 0x0205A0CC: goto L_14;
            case 0x0205A0E2: goto L_15;
            case 0x0205A0F4: goto L_16;
            case 0x0205A100: goto L_17;
            case 0x0205A114: goto L_18;
            case 0x0205A11C: goto L_19;
            case 0x0205A122: goto L_20;
            case 0x0205A13A: goto L_21;
            case 0x0205A154: goto L_22;
            case 0x0205A174: goto L_23;
            case 0x0205A19A: goto L_25;
            case 0x0205A1A8: goto L_26;
            case 0x0205A1BC: goto L_27;
            case 0x0205A1CE: goto L_28;
            case 0x0205A1DA: goto L_29;
            case 0x0205A1EA: goto L_30;
            case 0x0205A1F2: goto L_31;
            case 0x0205A1F8: goto L_32;
            case 0x0205A1FC: goto L_33;
            case 0x0205A20A: goto L_35;
            case 0x0205A212: goto L_36;
            case 0x0205A216: goto L_37;
            }
            // Any target from 0x02059FEE through 0x0205A233 (0x02059FEE + 0x246 - 1) that matched
            // no case above throws. Lower targets, including the entry 0x02059FEC itself, make the
            // subtraction wrap to a large value and go on to the indirect jump instead.
            if ((return_target & ~1U) - 0x02059FEEU < 0x246U) throw Recomp.JumpError("FUN_02059FEC", 0x0205A222U, return_target);
            uint caller_r14 = ctx.R14;
            Recomp.IndirectJump(ctx, return_target);
            Recomp.TailJump(ctx, caller_r14, NTRModern_ARM9_LibRecomp_ret_address);
            }
            // On a plain return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return
            // address, and all other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((return_target & 1U) << 5), 255);
        }

        }
    }
}
