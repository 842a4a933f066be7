/*
 * Fills an array of twelve 100-byte records from up to four entries of a signed-byte table at
 * 0x0219F804, and returns in R0 the number of 20-byte slots it wrote. Each table value selects a
 * 0x256-byte block at 0x021A1B8C, scanned as nine 20-byte entries. First, byte 0 of all five slots
 * of each record is cleared. Then records are walked with slot index R6, table index R4 and entry
 * index R7, under a mode word at SP+0x14. Mode 1 searches for a qualifying entry; mode 0 copies
 * each qualifying entry through FUN_0203C8C0 and FUN_0203E4AC into a slot. Cycle costs go to
 * Scheduler.Cycles block by block, and the labels probed at entry and in the exit switch let
 * execution re-enter mid-body.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 carries the record array base. R1 carries a word that is read only when a table
            /// value is 12 or more: in search mode such a table entry is skipped if the word is
            /// nonzero. R14 holds the return address. On a normal exit R3–R7 and SP are restored
            /// and R0 holds the slot count.
            /// </summary>
            public static void FUN_02040ABC(RecompContext ctx) {
                Recomp.NoteEntry(0x02040ABC);
                // Captured before R14 is overwritten for the calls below. At exit, a popped return
                // value that differs from it is handled as a jump rather than a plain return.
                uint return_address = ctx.R14 & ~1u;
                uint alu_out;
                uint product;
                // A probe that succeeds jumps straight to that label with registers as ctx holds
                // them, skipping the prologue. SP must therefore already point at this function's
                // 0x30-byte frame, whose stack words the body reads.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02040ACAu)) goto L_02040ACA;
                    if (Recomp.TakePendingResume(0x02040B0Eu)) goto L_02040B0E;
                    if (Recomp.TakePendingResume(0x02040B22u)) goto L_02040B22;
                    if (Recomp.TakePendingResume(0x02040B2Au)) goto L_02040B2A;
                    if (Recomp.TakePendingResume(0x02040B42u)) goto L_02040B42;
                    if (Recomp.TakePendingResume(0x02040B4Eu)) goto L_02040B4E;
                    if (Recomp.TakePendingResume(0x02040B5Eu)) goto L_02040B5E;
                    if (Recomp.TakePendingResume(0x02040B60u)) goto L_02040B60;
                    if (Recomp.TakePendingResume(0x02040B64u)) goto L_02040B64;
                    if (Recomp.TakePendingResume(0x02040B72u)) goto L_02040B72;
                    if (Recomp.TakePendingResume(0x02040B9Au)) goto L_02040B9A;
                    if (Recomp.TakePendingResume(0x02040C06u)) goto L_02040C06;
                    if (Recomp.TakePendingResume(0x02040C26u)) goto L_02040C26;
                    if (Recomp.TakePendingResume(0x02040C44u)) goto L_02040C44;
                    if (Recomp.TakePendingResume(0x02040C46u)) goto L_02040C46;
                    if (Recomp.TakePendingResume(0x02040C56u)) goto L_02040C56;
                    if (Recomp.TakePendingResume(0x02040C5Cu)) goto L_02040C5C;
                    if (Recomp.TakePendingResume(0x02040C62u)) goto L_02040C62;
                    if (Recomp.TakePendingResume(0x02040C6Au)) goto L_02040C6A;
                }
                // Each block adds its instruction fetch cost, notes the block, and runs pending
                // scheduler events once Scheduler.Cycles reaches Scheduler.NextEvent, before any
                // of the block's own work.
                Scheduler.Cycles += FetchCycles(0x02040AA0, 2, true) + FetchCycles(0x02040AC0, 5, true);
                Recomp.NoteBlock(ctx, 0x02040ABCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040ABCu);
                var stack_base = ctx.R13;
                // Pushes R3–R7 and R14 as six words below SP, lowest address first.
                // SequentialSaving then takes back the discount for a burst of sequential stores.
                var push_address = stack_base - 0x00000018;
                Memory.Write32(push_address, ctx.R3);
                Memory.Write32(push_address + 0x00000004, ctx.R4);
                Memory.Write32(push_address + 0x00000008, ctx.R5);
                Memory.Write32(push_address + 0x0000000C, ctx.R6);
                Memory.Write32(push_address + 0x00000010, ctx.R7);
                Memory.Write32(push_address + 0x00000014, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(push_address, 6, true);
                ctx.R13 = stack_base - 0x00000018;
                // Reserves a 0x30-byte frame. +0 holds the record base and +4 the R1 word. +8
                // holds R7*20, +0xC a pointer into the table, +0x10 the current record, +0x14 the
                // mode, +0x18 the record index, +0x1C the slot count, and +0x20 a 16-byte buffer
                // for FUN_0203C8C0.
                ctx.R13 = ctx.R13 - 0x00000030;
                ctx.R2 = 0x00000000;
                Memory.Write32(ctx.R13, ctx.R0);
                Memory.Write32(ctx.R13 + 0x00000004, ctx.R1);
                // R4 is zero here, and that zero is what the clearing loop writes; R3 is the
                // 100-byte record stride.
                ctx.R4 = ctx.R2;
                ctx.R3 = 0x00000064;
// Clearing loop over record index R2.
L_02040ACA:
                Scheduler.Cycles += FetchCycles(0x02040AC0, 11, true) + FetchCycles(0x02040AE0, 16, true) + FetchCycles(0x02040B00, 1, true);
                Recomp.NoteBlock(ctx, 0x02040ACAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040ACAu);
                ctx.R0 = ctx.R2;
                ctx.R1 = Word(ctx.R13);
                // Record address is base + 100*i; for example i = 3 gives R0 = 300 and a record at
                // base+300.
                product = ((ctx.R3 * ctx.R0) & 0xFFFFFFFF);
                ctx.R0 = product;
                ctx.R1 = ((ctx.R1 + ctx.R0) & 0xFFFFFFFF);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x00000050) & 0xFFFFFFFF);
                // The zero stored at +0x50 is read back and copied down to +0x3C, +0x28, +0x14 and
                // finally +0x00, so byte 0 of each of the five 20-byte slots ends up zero.
                Memory.Write8(ctx.R5, (byte)ctx.R4);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x00000050) & 0xFFFFFFFF);
                ctx.R6 = Memory.Read8(ctx.R5);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x0000003C) & 0xFFFFFFFF);
                Memory.Write8(ctx.R5, (byte)ctx.R6);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x0000003C) & 0xFFFFFFFF);
                ctx.R6 = Memory.Read8(ctx.R5);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x00000028) & 0xFFFFFFFF);
                Memory.Write8(ctx.R5, (byte)ctx.R6);
                ctx.R5 = ctx.R1;
                ctx.R5 = ((ctx.R5 + 0x00000028) & 0xFFFFFFFF);
                ctx.R5 = Memory.Read8(ctx.R5);
                ctx.R2 = ((ctx.R2 + 0x00000001) & 0xFFFFFFFF);
                alu_out = ctx.R2;
                // N and V come from R2 - 12, and N != V means signed R2 < 12, so records 0 through
                // 11 are cleared.
                ctx.N = ((int)((uint)(alu_out - 0x0000000C)) < 0);
                ctx.V = (((int)((((uint)(alu_out)) ^ ((uint)(0x0000000C))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x0000000C)))))) < 0));
                Memory.Write8(ctx.R1 + 0x00000014, (byte)ctx.R5);
                ctx.R1 = Word(ctx.R13);
                // R0 still holds 100*i, so this store hits byte 0 of the record itself, the first
                // slot.
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R5);
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040ACA, true);
                    goto L_02040ACA;
                }
                Scheduler.Cycles += FetchCycles(0x02040B00, 6, true);
                Scheduler.Cycles += ReadWordCycles(0x02040C70);
                // Zeroes the word at 0x021324D0+0x1C, the slot count at SP+0x1C and the record
                // index at SP+0x18. R7 starts at 0 and R4 stays at 0.
                ctx.R0 = 0x021324D0;
                ctx.R7 = ctx.R4;
                Memory.Write32(ctx.R0 + 0x0000001C, ctx.R4);
                Memory.Write32(ctx.R13 + 0x0000001C, ctx.R4);
                Memory.Write32(ctx.R13 + 0x00000018, ctx.R4);
                Scheduler.Cycles += JumpCycles(0x02040C62, true);
                goto L_02040C62;
L_02040B0E:
                Scheduler.Cycles += FetchCycles(0x02040B00, 9, true) + FetchCycles(0x02040B20, 1, true);
                Recomp.NoteBlock(ctx, 0x02040B0Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040B0Eu);
                // Each record starts in search mode (1) with slot index R6 = 0. Its address, for
                // example base+300 for record 3, is kept at SP+0x10 because the calls below reuse
                // registers.
                ctx.R0 = 0x00000001;
                Memory.Write32(ctx.R13 + 0x00000014, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x00000018);
                ctx.R1 = 0x00000064;
                product = ((ctx.R0 * ctx.R1) & 0xFFFFFFFF);
                ctx.R1 = product;
                ctx.R0 = Word(ctx.R13);
                ctx.R6 = 0x00000000;
                ctx.R0 = ((ctx.R0 + ctx.R1) & 0xFFFFFFFF);
                Memory.Write32(ctx.R13 + 0x00000010, ctx.R0);
                Scheduler.Cycles += JumpCycles(0x02040C56, true);
                goto L_02040C56;
L_02040B22:
                Scheduler.Cycles += FetchCycles(0x02040B20, 3, true);
                Recomp.NoteBlock(ctx, 0x02040B22u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040B22u);
                // Mode 1 goes to the search. Any other value goes to the copy path at 0x02040B9A.
                // R1 is the search's found flag, cleared before scanning.
                ctx.R0 = Word(ctx.R13 + 0x00000014);
                alu_out = ((ctx.R0 - 0x00000001) & 0xFFFFFFFF);
                ctx.Z = (alu_out == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02040B9A, true);
                    goto L_02040B9A;
                }
                Scheduler.Cycles += FetchCycles(0x02040B20, 1, true);
                ctx.R1 = 0x00000000;
L_02040B2A:
                Scheduler.Cycles += FetchCycles(0x02040B20, 7, true);
                Recomp.NoteBlock(ctx, 0x02040B2Au);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040B2Au);
                Scheduler.Cycles += ReadWordCycles(0x02040C74);
                ctx.R0 = 0x0219F804;
                // The table byte is sign-extended, so 0xFF reads as -1. It is compared against R0
                // = ~0 = 0xFFFFFFFF, and that -1 sentinel skips straight to the next table entry.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R5 = ((ctx.R0 + ctx.R4) & 0xFFFFFFFF);
                ctx.R0 = 0x00000000;
                ctx.R0 = ((~(uint)(ctx.R0)) & 0xFFFFFFFF);
                alu_out = ((ctx.R3 - ctx.R0) & 0xFFFFFFFF);
                ctx.Z = (alu_out == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02040B64, true);
                    goto L_02040B64;
                }
                Scheduler.Cycles += FetchCycles(0x02040B20, 2, true);
                alu_out = ctx.R3;
                // Signed values below 12, including negatives other than -1, go straight to the
                // scan. Values of 12 or more reach the scan only when the R1 word at SP+4 is zero.
                ctx.N = (((int)(((uint)(alu_out - 0x0000000C))) < 0));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x0000000C))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x0000000C)))))))) < 0));
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040B42, true);
                    goto L_02040B42;
                }
                Scheduler.Cycles += FetchCycles(0x02040B20, 2, true) + FetchCycles(0x02040B40, 1, true);
                ctx.R0 = Word(ctx.R13 + 0x00000004);
                alu_out = ctx.R0;
                ctx.Z = (alu_out == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02040B64, true);
                    goto L_02040B64;
                }
L_02040B42:
                Scheduler.Cycles += FetchCycles(0x02040B40, 6, true);
                Scheduler.Cycles += ReadWordCycles(0x02040C78);
                // Block address is 0x021A1B8C + value*0x256; for example value 2 gives offset
                // 0x4AC and block 0x021A2038. The scan runs R2 from R7 upward.
                ctx.R0 = 0x00000256;
                ctx.R2 = ctx.R7;
                product = ((ctx.R3 * ctx.R0) & 0xFFFFFFFF);
                ctx.R0 = product;
                Scheduler.Cycles += ReadWordCycles(0x02040C7C);
                ctx.R3 = 0x021A1B8C;
                ctx.R0 = ((ctx.R3 + ctx.R0) & 0xFFFFFFFF);
                Scheduler.Cycles += JumpCycles(0x02040B60, true);
                goto L_02040B60;
L_02040B4E:
                Scheduler.Cycles += FetchCycles(0x02040B40, 6, true);
                Recomp.NoteBlock(ctx, 0x02040B4Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02040B4Eu);
                // Entry R2 lives at block + R2*20; for example entry 4 is at block+0x50. Its byte
                // at +0x1A is compared unsigned with 20. A value of 20 or more sets R1 = 1 and
                // ends the scan.
                ctx.R3 = 0x00000014;
                product = ((ctx.R2 * ctx.R3) & 0xFFFFFFFF);
                ctx.R3 = product;
                ctx.R3 = ((ctx.R3 + ctx.R0) & 0xFFFFFFFF);
                ctx.R3 = Memory.Read8(ctx.R3 + 0x0000001A);
                alu_out = ctx.R3;
                ctx.C = (alu_out >= ((uint)((0x00000014))));
                if (!ctx.C) {
                    Scheduler.Cycles += JumpCycles(0x02040B5E, true);
                    goto L_02040B5E;
                }
                Scheduler.Cycles += FetchCycles(0x02040B40, 2, true);
                ctx.R1 = 0x00000001;
                Scheduler.Cycles += JumpCycles(0x02040B64, true);
                goto L_02040B64;
L_02040B5E:
                Scheduler.Cycles += FetchCycles(0x02040B40, 1, true);
                ctx.R2 = ((ctx.R2 + 0x00000001) & 0xFFFFFFFF);
L_02040B60:
                Scheduler.Cycles += FetchCycles(0x02040B60, 2, true);
                alu_out = ctx.R2;
                // Keeps scanning while signed R2 < 9; when it reaches 9, the scan falls through
                // with R1 still 0.
                ctx.N = (((int)(((uint)(alu_out - 0x00000009))) < 0));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x00000009))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x00000009)))))))) < 0));
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040B4E, true);
                    goto L_02040B4E;
                }
L_02040B64:
                Scheduler.Cycles += FetchCycles(0x02040B60, 2, true);
                // When nothing was found, the code moves to the next table entry and resets R7.
                // The Z || N != V test continues while R4 <= 3. After the fourth table entry the
                // function exits, even if records remain.
                alu_out = ctx.R1;
                ctx.Z = (alu_out == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02040B72, true);
                    goto L_02040B72;
                }
                Scheduler.Cycles += FetchCycles(0x02040B60, 4, true);
                ctx.R4 = ((ctx.R4 + 0x00000001) & 0xFFFFFFFF);
                ctx.R7 = 0x00000000;
                alu_out = ctx.R4;
                ctx.N = (((int)(((uint)(alu_out - 0x00000003))) < 0));
                ctx.Z = ((uint)(alu_out - 0x00000003) == 0x00000000);
                ctx.C = (alu_out >= ((uint)((0x00000003))));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x00000003))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x00000003)))))))) < 0));
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040B2A, true);
                    goto L_02040B2A;
                }
                Scheduler.Cycles += FetchCycles(0x02040B60, 1, true);
                Scheduler.Cycles += JumpCycles(0x02040C6A, true);
                goto L_02040C6A;
L_02040B72:
                Scheduler.Cycles += FetchCycles(0x02040B60, 7, true) + FetchCycles(0x02040B80, 13, true);
                ctx.R2 = ctx.R6;
                ctx.R0 = 0x00000014;
                product = ((ctx.R0 * ctx.R2) & 0xFFFFFFFF);
                ctx.R2 = product;
                ctx.R0 = Word(ctx.R13 + 0x00000010);
                ctx.R1 = 0x00000001;
                ctx.R3 = ((ctx.R0 + ctx.R2) & 0xFFFFFFFF);
                Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1);
                ctx.R0 = 0x00000000;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                ctx.R6 = ((ctx.R6 + 0x00000001) & 0xFFFFFFFF);
                Memory.Write8(ctx.R3 + 0x00000001, (byte)ctx.R0);
                ctx.R0 = 0x00000000;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
                Memory.Write8(ctx.R3 + 0x00000002, (byte)ctx.R0);
                ctx.R0 = 0x00000000;
                Memory.Write32(ctx.R13 + 0x00000014, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x0000001C);
                ctx.R0 = ((ctx.R0 + 0x00000001) & 0xFFFFFFFF);
                Memory.Write32(ctx.R13 + 0x0000001C, ctx.R0);
                // R7 was not advanced by the scan, since the scan stepped R2, so copy mode walks
                // the same block from R7 again.
                Scheduler.Cycles += JumpCycles(0x02040C46, true);
                goto L_02040C46;
L_02040B9A:
                Scheduler.Cycles += FetchCycles(0x02040B80, 3, true) + FetchCycles(0x02040BA0, 15, true);
                Scheduler.Cycles += ReadWordCycles(0x02040C74);
                ctx.R0 = 0x0219F804;
                ctx.R0 = ((ctx.R0 + ctx.R4) & 0xFFFFFFFF);
                Memory.Write32(ctx.R13 + 0x0000000C, ctx.R0);
                ctx.R0 = 0x00000014;
                product = ((ctx.R7 * ctx.R0) & 0xFFFFFFFF);
                ctx.R0 = product;
                Memory.Write32(ctx.R13 + 0x00000008, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x02040C74);
                ctx.R0 = 0x0219F804;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                Scheduler.Cycles += ReadWordCycles(0x02040C78);
                ctx.R0 = 0x00000256;
                ctx.R2 = ctx.R1;
                product = ((ctx.R0 * ctx.R2) & 0xFFFFFFFF);
                ctx.R2 = product;
                Scheduler.Cycles += ReadWordCycles(0x02040C7C);
                ctx.R0 = 0x021A1B8C;
                ctx.R1 = ((ctx.R0 + ctx.R2) & 0xFFFFFFFF);
                ctx.R0 = Word(ctx.R13 + 0x00000008);
                ctx.R1 = ((ctx.R1 + ctx.R0) & 0xFFFFFFFF);
                // The entry is skipped unless its halfword at +0x14 is nonzero and its byte at
                // +0x1A is 20 or more, unsigned.
                ctx.R0 = Halfword(ctx.R1 + 0x00000014);
                alu_out = ctx.R0;
                ctx.Z = (alu_out == 0x00000000);
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x02040C44, true);
                    goto L_02040C44;
                }
                Scheduler.Cycles += FetchCycles(0x02040BA0, 1, true) + FetchCycles(0x02040BC0, 2, true);
                ctx.R0 = Memory.Read8(ctx.R1 + 0x0000001A);
                alu_out = ctx.R0;
                ctx.C = (alu_out >= ((uint)((0x00000014))));
                if (!ctx.C) {
                    Scheduler.Cycles += JumpCycles(0x02040C44, true);
                    goto L_02040C44;
                }
                // R5 now points at slot R6 of the current record. Byte 0 gets 1, and byte 1 gets
                // R2 - 2 = 0xFFFFFFFF, stored as 0xFF.
                Scheduler.Cycles += FetchCycles(0x02040BC0, 14, true) + FetchCycles(0x02040BE0, 16, true) + FetchCycles(0x02040C00, 3, true);
                ctx.R0 = 0x00000014;
                ctx.R1 = Word(ctx.R13 + 0x00000010);
                product = ((ctx.R6 * ctx.R0) & 0xFFFFFFFF);
                ctx.R0 = product;
                ctx.R2 = 0x00000001;
                ctx.R5 = ((ctx.R1 + ctx.R0) & 0xFFFFFFFF);
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                ctx.R0 = ((ctx.R2 - 0x00000002) & 0xFFFFFFFF);
                Memory.Write8(ctx.R5 + 0x00000001, (byte)ctx.R0);
                ctx.R1 = Word(ctx.R13 + 0x0000000C);
                ctx.R0 = 0x00000000;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x02040C78);
                ctx.R0 = 0x00000256;
                ctx.R2 = ctx.R1;
                product = ((ctx.R0 * ctx.R2) & 0xFFFFFFFF);
                ctx.R2 = product;
                Scheduler.Cycles += ReadWordCycles(0x02040C7C);
                ctx.R0 = 0x021A1B8C;
                ctx.R1 = ((ctx.R0 + ctx.R2) & 0xFFFFFFFF);
                ctx.R0 = Word(ctx.R13 + 0x00000008);
                ctx.R2 = Word(ctx.R13 + 0x0000000C);
                ctx.R0 = ((ctx.R0 + ctx.R1) & 0xFFFFFFFF);
                ctx.R0 = Halfword(ctx.R0 + 0x00000014);
                ctx.R1 = 0x00000000;
                // Slot +8 receives the entry's halfword at +0x14, recomputed from the table value
                // and R7*20.
                Memory.Write16(ctx.R5 + 0x00000008, (ushort)ctx.R0);
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                Scheduler.Cycles += ReadWordCycles(0x02040C78);
                ctx.R2 = 0x00000256;
                // FUN_0203C8C0 receives R0 = SP+0x20 (the frame buffer), R1 = the entry halfword
                // at +0x14 and R2 = the block base.
                ctx.R0 = ctx.R13 + 0x00000020;
                product = ((ctx.R1 * ctx.R2) & 0xFFFFFFFF);
                ctx.R2 = product;
                Scheduler.Cycles += ReadWordCycles(0x02040C7C);
                ctx.R1 = 0x021A1B8C;
                ctx.R2 = ((ctx.R1 + ctx.R2) & 0xFFFFFFFF);
                ctx.R1 = Word(ctx.R13 + 0x00000008);
                alu_out = ((ctx.R1 + ctx.R2) & 0xFFFFFFFF);
                ctx.N = (((int)(alu_out)) < 0);
                ctx.Z = (alu_out == 0x00000000);
                ctx.C = (alu_out < ctx.R1);
                ctx.V = ((((int)((((uint)(ctx.R1)) ^ ((uint)(alu_out))) & (((uint)(ctx.R2)) ^ ((uint)(alu_out))))) < 0));
                ctx.R1 = alu_out;
                ctx.R1 = Halfword(ctx.R1 + 0x00000014);
                Scheduler.Cycles += JumpCycles(0x0203C8C0, true);
                // The return address has bit 0 set for Thumb. If Recomp reports unwinding after
                // the call and TryResumeAt for this label fails, the method returns at once
                // without running its epilogue.
                ctx.R14 = 0x02040C07;
                Recomp.PushActiveCall(0x02040C06u);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040C06u))
                    return;
L_02040C06:
                Scheduler.Cycles += FetchCycles(0x02040C00, 13, true) + FetchCycles(0x02040C20, 3, true);
                // Byte 2 of the buffer, at SP+0x22, goes to slot +6. Then R0 is loaded with the
                // entry's byte at +0x1A as the argument to FUN_0203E4AC.
                ctx.R0 = ctx.R13 + 0x00000020;
                ctx.R0 = Memory.Read8(ctx.R0 + 0x00000002);
                ctx.R1 = Word(ctx.R13 + 0x0000000C);
                Memory.Write8(ctx.R5 + 0x00000006, (byte)ctx.R0);
                ctx.R0 = 0x00000000;
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x02040C78);
                ctx.R0 = 0x00000256;
                ctx.R2 = ctx.R1;
                product = ((ctx.R0 * ctx.R2) & 0xFFFFFFFF);
                ctx.R2 = product;
                Scheduler.Cycles += ReadWordCycles(0x02040C7C);
                ctx.R0 = 0x021A1B8C;
                ctx.R1 = ((ctx.R0 + ctx.R2) & 0xFFFFFFFF);
                ctx.R0 = Word(ctx.R13 + 0x00000008);
                alu_out = ((ctx.R0 + ctx.R1) & 0xFFFFFFFF);
                ctx.N = (((int)(alu_out)) < 0);
                ctx.Z = (alu_out == 0x00000000);
                ctx.C = (alu_out < ctx.R0);
                ctx.V = ((((int)((((uint)(ctx.R0)) ^ ((uint)(alu_out))) & (((uint)(ctx.R1)) ^ ((uint)(alu_out))))) < 0));
                ctx.R0 = alu_out;
                ctx.R0 = Memory.Read8(ctx.R0 + 0x0000001A);
                Scheduler.Cycles += JumpCycles(0x0203E4AC, true);
                ctx.R14 = 0x02040C27;
                Recomp.PushActiveCall(0x02040C26u);
                Funcs.FUN_0203E4AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040C26u))
                    return;
L_02040C26:
                Scheduler.Cycles += FetchCycles(0x02040C20, 13, true) + FetchCycles(0x02040C40, 2, true);
                // The callee's R0 goes to slot +0xA and entry index R7 to +4 as a halfword. The
                // table value goes to +2, then the slot index, the slot count at SP+0x1C and the
                // word at 0x021324D0+0x1C each rise by one.
                Memory.Write8(ctx.R5 + 0x0000000A, (byte)ctx.R0);
                ctx.R1 = Word(ctx.R13 + 0x0000000C);
                Memory.Write16(ctx.R5 + 0x00000004, (ushort)ctx.R7);
                ctx.R0 = 0x00000000;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R6 = ((ctx.R6 + 0x00000001) & 0xFFFFFFFF);
                Memory.Write8(ctx.R5 + 0x00000002, (byte)ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x0000001C);
                ctx.R0 = ((ctx.R0 + 0x00000001) & 0xFFFFFFFF);
                Memory.Write32(ctx.R13 + 0x0000001C, ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x02040C70);
                ctx.R0 = 0x021324D0;
                ctx.R0 = Word(ctx.R0 + 0x0000001C);
                ctx.R1 = ((ctx.R0 + 0x00000001) & 0xFFFFFFFF);
                Scheduler.Cycles += ReadWordCycles(0x02040C70);
                ctx.R0 = 0x021324D0;
                Memory.Write32(ctx.R0 + 0x0000001C, ctx.R1);
L_02040C44:
                Scheduler.Cycles += FetchCycles(0x02040C40, 1, true);
                // Next entry in the block, reached whether or not this entry filled a slot.
                ctx.R7 = ((ctx.R7 + 0x00000001) & 0xFFFFFFFF);
L_02040C46:
                Scheduler.Cycles += FetchCycles(0x02040C40, 2, true);
                // Entries continue while signed R7 < 9. After all nine, the mode returns to 1 and
                // R4 advances with R7 reset. The !Z && N == V test exits once R4 > 3.
                alu_out = ctx.R7;
                ctx.N = (((int)(((uint)(alu_out - 0x00000009))) < 0));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x00000009))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x00000009)))))))) < 0));
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040C56, true);
                    goto L_02040C56;
                }
                Scheduler.Cycles += FetchCycles(0x02040C40, 6, true);
                ctx.R0 = 0x00000001;
                ctx.R4 = ((ctx.R4 + 0x00000001) & 0xFFFFFFFF);
                ctx.R7 = 0x00000000;
                Memory.Write32(ctx.R13 + 0x00000014, ctx.R0);
                alu_out = ctx.R4;
                ctx.N = (((int)(((uint)(alu_out - 0x00000003))) < 0));
                ctx.Z = ((uint)(alu_out - 0x00000003) == 0x00000000);
                ctx.C = (ctx.R4 >= ((uint)((0x00000003))));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x00000003))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x00000003)))))))) < 0));
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040C6A, true);
                    goto L_02040C6A;
                }
L_02040C56:
                Scheduler.Cycles += FetchCycles(0x02040C40, 2, true);
                // The current record keeps taking slots while signed R6 < 5; once five are filled,
                // control moves to the next record.
                alu_out = ctx.R6;
                ctx.N = (((int)(((uint)(alu_out - 0x00000005))) < 0));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x00000005))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x00000005)))))))) < 0));
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040C5C, true);
                    goto L_02040C5C;
                }
                Scheduler.Cycles += FetchCycles(0x02040C40, 1, true) + JumpCycles(0x02040B22, true);
                goto L_02040B22;
L_02040C5C:
                Scheduler.Cycles += FetchCycles(0x02040C40, 2, true) + FetchCycles(0x02040C60, 1, true);
                // Advances the record index at SP+0x18 and falls into the outer loop test.
                ctx.R0 = Word(ctx.R13 + 0x00000018);
                ctx.R0 = ((ctx.R0 + 0x00000001) & 0xFFFFFFFF);
                Memory.Write32(ctx.R13 + 0x00000018, ctx.R0);
L_02040C62:
                Scheduler.Cycles += FetchCycles(0x02040C60, 3, true);
                // The outer loop stops when the signed record index reaches 12. Otherwise it
                // begins the next record at 0x02040B0E.
                ctx.R0 = Word(ctx.R13 + 0x00000018);
                alu_out = ctx.R0;
                ctx.N = (((int)(((uint)(alu_out - 0x0000000C))) < 0));
                ctx.Z = ((uint)(alu_out - 0x0000000C) == 0x00000000);
                ctx.C = (ctx.R0 >= ((uint)((0x0000000C))));
                ctx.V = ((((int)(((((uint)(alu_out)) ^ ((uint)(0x0000000C))) & (((uint)(alu_out)) ^ ((uint)(((uint)(alu_out - 0x0000000C)))))))) < 0));
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02040C6A, true);
                    goto L_02040C6A;
                }
                Scheduler.Cycles += FetchCycles(0x02040C60, 1, true);
                Scheduler.Cycles += JumpCycles(0x02040B0E, true);
                goto L_02040B0E;
L_02040C6A:
                Scheduler.Cycles += 1 + FetchCycles(0x02040C60, 3, true);
                // R0 gets the slot count as the return value. The 0x30 frame is dropped, then
                // R3–R7 and the saved R14 value are popped in the order they were pushed.
                ctx.R0 = Word(ctx.R13 + 0x0000001C);
                ctx.R13 = ((ctx.R13 + 0x00000030) & 0xFFFFFFFF);
                var addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                var value = Memory.Read32(addr + 20);
                Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 0x00000018;
                // Jump cost depends on bit 0 of the popped value, which marks a Thumb target.
                Scheduler.Cycles += JumpCycles(value, (value & 1) != 0);
                // A popped value equal to the entry return address is a plain return. Other values
                // matching a label jump back into the body. Values inside 0x02040ABE–0x02040C7F
                // that match no label, a range that also spans the literal words at
                // 0x02040C70–0x02040C7C, raise JumpError. Values outside that range go through
                // IndirectJump and then TailJump.
                if ((value & ~1u) != return_address) {
                    switch (value & ~1u) {
                        case 0x02040ACA: goto L_02040ACA;
                        case 0x02040B0E: goto L_02040B0E;
                        case 0x02040B22: goto L_02040B22;
                        case 0x02040B2A: goto L_02040B2A;
                        case 0x02040B42: goto L_02040B42;
                        case 0x02040B4E: goto L_02040B4E;
                        case 0x02040B5E: goto L_02040B5E;
                        case 0x02040B60: goto L_02040B60;
                        case 0x02040B64: goto L_02040B64;
                        case 0x02040B72: goto L_02040B72;
                        case 0x02040B9A: goto L_02040B9A;
                        case 0x02040C44: goto L_02040C44;
                        case 0x02040C46: goto L_02040C46;
                        case 0x02040C56: goto L_02040C56;
                        case 0x02040C5C: goto L_02040C5C;
                        case 0x02040C62: goto L_02040C62;
                        case 0x02040C6A: goto L_02040C6A;
                    }
                    if ((value & ~1u) >= 0x02040ABEu && (value & ~1u) < 0x02040C80u)
                        throw Recomp.JumpError("FUN_02040ABC", 0x02040C6Eu, value);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, value);
                    Recomp.TailJump(ctx, lr, return_address);
                }
                // Bit 5 of CPSR is the Thumb state bit, taken here from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((value & 1) << 5), 0xFF);
            }
        }
    }
}
