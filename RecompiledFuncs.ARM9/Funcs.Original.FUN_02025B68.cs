/*
 * Handles one control code taken from a 16-bit text stream and writes output through the caller's
 * output pointer. It pushes R3 to R7 and R14, reserves 216 bytes of locals, reads the code at the
 * cursor, advances the cursor, and picks one of ten cases through a halfword jump table. Most
 * cases parse a decimal argument with FUN_02025B44 and turn it into a source pointer. The source
 * comes from a word table, a 0x70-byte record, a record read through helper calls, or a five- or
 * ten-slot table that caches data loaded by key. Those cases meet at a tail that passes the
 * output-pointer word, the source and the limit to FUN_02025B24; the last case instead stores
 * characters from FUN_020C9E14 one at a time. Each helper call is bracketed by PushActiveCall and
 * PopActiveCall and followed by an unwinding check, and the resume list at entry names those
 * return addresses.
 */
using LibRecomp;
using System;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Handles one control code from a text stream. R1 points at the word holding the
            /// output pointer, R2 at the word holding the read cursor, and R3 is the output limit.
            /// Returns 1 in R0 when the code was handled. Returns 0 when the code is outside 0x63
            /// to 0x77 or its table entry leads to the no-op target.
            /// </summary>
            public static void FUN_02025B68(RecompContext ctx)
            {
                NoteEntry(0x02025B68u);
                // The Thumb bit is cleared so this compares with the popped link at the end; R14 =
                // 0x02000001 gives 0x02000000.
                uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    // On resume, jump straight to the label for the saved address. Each address
                    // here must have a label below and must be a point this function can be
                    // interrupted at; a new call site or checked block needs a line here too.
                    if (TakePendingResume(0x02025B80u)) goto L_02025B80;
                    if (TakePendingResume(0x02025BB6u)) goto L_02025BB6;
                    if (TakePendingResume(0x02025BBCu)) goto L_02025BBC;
                    if (TakePendingResume(0x02025BC0u)) goto L_02025BC0;
                    if (TakePendingResume(0x02025BD8u)) goto L_02025BD8;
                    if (TakePendingResume(0x02025BE4u)) goto L_02025BE4;
                    if (TakePendingResume(0x02025BF0u)) goto L_02025BF0;
                    if (TakePendingResume(0x02025BF6u)) goto L_02025BF6;
                    if (TakePendingResume(0x02025BFAu)) goto L_02025BFA;
                    if (TakePendingResume(0x02025BFEu)) goto L_02025BFE;
                    if (TakePendingResume(0x02025C0Cu)) goto L_02025C0C;
                    if (TakePendingResume(0x02025C0Eu)) goto L_02025C0E;
                    if (TakePendingResume(0x02025C14u)) goto L_02025C14;
                    if (TakePendingResume(0x02025C22u)) goto L_02025C22;
                    if (TakePendingResume(0x02025C28u)) goto L_02025C28;
                    if (TakePendingResume(0x02025C30u)) goto L_02025C30;
                    if (TakePendingResume(0x02025C36u)) goto L_02025C36;
                    if (TakePendingResume(0x02025C3Cu)) goto L_02025C3C;
                    if (TakePendingResume(0x02025C46u)) goto L_02025C46;
                    if (TakePendingResume(0x02025C4Cu)) goto L_02025C4C;
                    if (TakePendingResume(0x02025C52u)) goto L_02025C52;
                    if (TakePendingResume(0x02025C58u)) goto L_02025C58;
                    if (TakePendingResume(0x02025C66u)) goto L_02025C66;
                    if (TakePendingResume(0x02025C7Cu)) goto L_02025C7C;
                    if (TakePendingResume(0x02025C7Eu)) goto L_02025C7E;
                    if (TakePendingResume(0x02025C92u)) goto L_02025C92;
                    if (TakePendingResume(0x02025CAEu)) goto L_02025CAE;
                    if (TakePendingResume(0x02025CB8u)) goto L_02025CB8;
                    if (TakePendingResume(0x02025CBEu)) goto L_02025CBE;
                    if (TakePendingResume(0x02025CD6u)) goto L_02025CD6;
                    if (TakePendingResume(0x02025CE6u)) goto L_02025CE6;
                    if (TakePendingResume(0x02025CF0u)) goto L_02025CF0;
                    if (TakePendingResume(0x02025CF6u)) goto L_02025CF6;
                    if (TakePendingResume(0x02025D04u)) goto L_02025D04;
                    if (TakePendingResume(0x02025D0Eu)) goto L_02025D0E;
                    if (TakePendingResume(0x02025D1Eu)) goto L_02025D1E;
                    if (TakePendingResume(0x02025D20u)) goto L_02025D20;
                    if (TakePendingResume(0x02025D26u)) goto L_02025D26;
                    if (TakePendingResume(0x02025D28u)) goto L_02025D28;
                    if (TakePendingResume(0x02025D2Eu)) goto L_02025D2E;
                    if (TakePendingResume(0x02025D4Au)) goto L_02025D4A;
                    if (TakePendingResume(0x02025D50u)) goto L_02025D50;
                    if (TakePendingResume(0x02025D56u)) goto L_02025D56;
                    if (TakePendingResume(0x02025D5Eu)) goto L_02025D5E;
                    if (TakePendingResume(0x02025D72u)) goto L_02025D72;
                    if (TakePendingResume(0x02025D7Cu)) goto L_02025D7C;
                    if (TakePendingResume(0x02025D82u)) goto L_02025D82;
                    if (TakePendingResume(0x02025D86u)) goto L_02025D86;
                    if (TakePendingResume(0x02025D8Cu)) goto L_02025D8C;
                    if (TakePendingResume(0x02025D96u)) goto L_02025D96;
                    if (TakePendingResume(0x02025D9Cu)) goto L_02025D9C;
                    if (TakePendingResume(0x02025DB8u)) goto L_02025DB8;
                    if (TakePendingResume(0x02025DBEu)) goto L_02025DBE;
                    if (TakePendingResume(0x02025DC4u)) goto L_02025DC4;
                    if (TakePendingResume(0x02025DCCu)) goto L_02025DCC;
                    if (TakePendingResume(0x02025DE0u)) goto L_02025DE0;
                    if (TakePendingResume(0x02025DEAu)) goto L_02025DEA;
                    if (TakePendingResume(0x02025DF8u)) goto L_02025DF8;
                    if (TakePendingResume(0x02025E02u)) goto L_02025E02;
                    if (TakePendingResume(0x02025E18u)) goto L_02025E18;
                    if (TakePendingResume(0x02025E1Au)) goto L_02025E1A;
                    if (TakePendingResume(0x02025E2Eu)) goto L_02025E2E;
                    if (TakePendingResume(0x02025E4Au)) goto L_02025E4A;
                    if (TakePendingResume(0x02025E54u)) goto L_02025E54;
                    if (TakePendingResume(0x02025E5Au)) goto L_02025E5A;
                    if (TakePendingResume(0x02025E72u)) goto L_02025E72;
                    if (TakePendingResume(0x02025E82u)) goto L_02025E82;
                    if (TakePendingResume(0x02025E8Cu)) goto L_02025E8C;
                    if (TakePendingResume(0x02025E92u)) goto L_02025E92;
                    if (TakePendingResume(0x02025EA0u)) goto L_02025EA0;
                    if (TakePendingResume(0x02025EAAu)) goto L_02025EAA;
                    if (TakePendingResume(0x02025EBAu)) goto L_02025EBA;
                    if (TakePendingResume(0x02025EBCu)) goto L_02025EBC;
                    if (TakePendingResume(0x02025EC2u)) goto L_02025EC2;
                    if (TakePendingResume(0x02025F24u)) goto L_02025F24;
                    if (TakePendingResume(0x02025F2Cu)) goto L_02025F2C;
                    if (TakePendingResume(0x02025F3Au)) goto L_02025F3A;
                    if (TakePendingResume(0x02025F40u)) goto L_02025F40;
                    if (TakePendingResume(0x02025F4Eu)) goto L_02025F4E;
                    if (TakePendingResume(0x02025F52u)) goto L_02025F52;
                    if (TakePendingResume(0x02025F54u)) goto L_02025F54;
                }

                // Entry cycles are added before the NextEvent check, so the check includes them.
                Cycles += FetchCycles(0x02025B60u, 11, true);
                NoteBlock(ctx, 0x02025B68u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025B68u);

                // Pushes R3 to R7 and R14 as 6 words, 24 bytes below the old SP, with R3 lowest.
                // The restore at the end reads them in the same order, so both layouts must change
                // together.
                uint oldSp = ctx.R13;
                uint frame = oldSp - 24u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R4);
                Memory.Write32(frame + 8u, ctx.R5);
                Memory.Write32(frame + 12u, ctx.R6);
                Memory.Write32(frame + 16u, ctx.R7);
                Memory.Write32(frame + 20u, ctx.R14);
                Cycles -= SequentialSaving(frame, 6, true);
                ctx.R13 = oldSp - 24u;
                // 0xD8 = 216 bytes of locals. [sp] is the limit, and [sp+4] and [sp+8] are the
                // chosen slot in the ten- and five-slot searches. [sp+12] to [sp+20] hold 0x7FFF,
                // [sp+24] a 12-byte record, [sp+36] and [sp+212] saved indexes, [sp+40] a scratch
                // buffer, and [sp+104] a 108-byte record. [sp+212] is the last word: 212 + 4 =
                // 216.
                ctx.R13 = ctx.R13 - 0xD8u;
                // R4 keeps the pointer to the output-pointer word across every call below.
                ctx.R4 = ctx.R1;
                // R1 = the current cursor, the address of the code halfword. R2 still points at
                // the cursor word, and the cases hand it to FUN_02025B44.
                ctx.R1 = Word(ctx.R2);
                // The limit from R3 is kept at [sp]. It is reloaded as the third argument to
                // FUN_02025B24 and compared with the output pointer in the character loop.
                Memory.Write32(ctx.R13, ctx.R3);
                ctx.R0 = ctx.R1 + 0x2u;
                // The cursor word at *R2 moves 2 bytes past the code halfword before the range
                // check. So even a rejected code, which returns 0, is consumed.
                Memory.Write32(ctx.R2, ctx.R0);
                // The code is read from the old cursor in R1 after the cursor word has already
                // moved on. With a cursor of 0x02300000, the code comes from 0x02300000 and the
                // cursor word then holds 0x02300002.
                ctx.R0 = Halfword(ctx.R1);
                // Codes 0x63 to 0x77 become 0 to 20. A code below 0x63 wraps to a large unsigned
                // value.
                ctx.R0 = ctx.R0 - 0x63u;
                {
                    // Code 0x77 gives 0x14 and still reaches the table; 0x78 gives 0x15, which is
                    // above 0x14, and returns 0.
                    uint lhs = ctx.R0;
                    uint rhs = 0x14u;
                    uint diff = lhs - rhs;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    // !C || Z is unsigned lower-or-same, so only 0 to 0x14 reach the table. For
                    // code 0x62 the value is 0xFFFFFFFF and the function returns 0.
                    if (!ctx.C || ctx.Z)
                    {
                        // In-range path: R0 keeps the 0 to 20 index for the table lookup.
                        Cycles += JumpCycles(0x02025B80u, true);
                    }
                    else
                    {
                        Cycles += FetchCycles(0x02025B60u, 1, true);
                        Cycles += JumpCycles(0x02025F4Eu, true);
                        goto L_02025F4E;
                    }
                }

            L_02025B80:
                Cycles += FetchCycles(0x02025B80u, 6, true);
                {
                    // Doubling turns the index into a byte offset into a table of halfword
                    // entries, so index 2 (code 0x65) becomes 4.
                    uint lhs = ctx.R0;
                    uint rhs = ctx.R0;
                    uint result = lhs + rhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // The table entry is the halfword at 0x02025B86 + 6 + 2 * index, that is
                // 0x02025B8C + 2 * index. Code 0x65 reads 0x02025B90.
                ctx.R0 = ctx.R0 + 0x02025B86u;
                ctx.R0 = Halfword(ctx.R0 + 6u);
                // Shifting left 16 and then arithmetic right 16 sign-extends the entry, so 0xFFF0
                // becomes 0xFFFFFFF0, an offset of -16.
                ctx.R0 = ctx.R0 << 16;
                {
                    // The entry is a signed 16-bit offset; C takes bit 15 as the arithmetic shift
                    // would.
                    uint shifted = (uint)((int)ctx.R0 >> 16);
                    ctx.C = (ctx.R0 & 0x8000u) != 0u;
                    ctx.R0 = shifted;
                }
                // Target = 0x02025B8E + offset. An offset of 0x28 gives 0x02025BB6, the first
                // case. Bit 0 is masked off before matching.
                uint tableTarget = 0x02025B8Eu + ctx.R0;
                Cycles += JumpCycles(tableTarget, true);
                // Only these targets are reachable. An in-range code whose entry leads to
                // 0x02025F4E returns 0, like an out-of-range code.
                switch (tableTarget & 0xFFFFFFFEu)
                {
                    // Case map: 0x02025BB6 tries FUN_0205D684 and then a word table or the record
                    // table; 0x02025C0E indexes the 0x70-byte records; 0x02025C22 fills scratch
                    // through FUN_02076638; 0x02025C36, 0x02025C46 and 0x02025D86 read word
                    // tables; 0x02025C52 uses the five-slot table; 0x02025D28 reads a 12-byte
                    // record; 0x02025D96 reads a 108-byte record and uses the ten-slot table; and
                    // 0x02025EBC stores characters from FUN_020C9E14.
                    case 0x02025BB6u:
                        goto L_02025BB6;
                    case 0x02025C0Eu:
                        goto L_02025C0E;
                    case 0x02025C22u:
                        goto L_02025C22;
                    case 0x02025C36u:
                        goto L_02025C36;
                    case 0x02025C46u:
                        goto L_02025C46;
                    case 0x02025C52u:
                        goto L_02025C52;
                    case 0x02025D28u:
                        goto L_02025D28;
                    case 0x02025D86u:
                        goto L_02025D86;
                    case 0x02025D96u:
                        goto L_02025D96;
                    case 0x02025EBCu:
                        goto L_02025EBC;
                    case 0x02025F4Eu:
                        goto L_02025F4E;
                }
                // A table offset leading anywhere else throws instead of jumping.
                throw SwitchError("FUN_02025B68", 0x02025B8Au, tableTarget);

            L_02025BB6:
                Cycles += FetchCycles(0x02025BA0u, 3, true);
                {
                    // R2 is still the pointer to the cursor word passed in; every case hands it to
                    // FUN_02025B44 and uses the result as an index.
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                // The return address has bit 0 set, marking a Thumb return. 0x02025BBD resumes at
                // label 0x02025BBC.
                ctx.R14 = 0x02025BBDu;
                PushActiveCall(0x02025BBCu);
                // FUN_02025B44 reads decimal digits at the cursor that R0 points at, advances that
                // cursor, and returns the number in R0.
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                // While unwinding, return unless this call site is the resume target. This exit
                // skips the restore at the end, so the saved registers and the locals stay on the
                // emulated stack for a later resume.
                if (IsUnwinding && !TryResumeAt(0x02025BBCu)) return;

            L_02025BBC:
                Cycles += FetchCycles(0x02025BA0u, 2, true);
                // R0 still holds the number parsed by FUN_02025B44, so it is the argument to
                // FUN_0205D684.
                Cycles += JumpCycles(0x0205D684u, true);
                ctx.R14 = 0x02025BC1u;
                PushActiveCall(0x02025BC0u);
                Funcs.FUN_0205D684(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025BC0u)) return;

            L_02025BC0:
                Cycles += FetchCycles(0x02025BC0u, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0u;
                    ctx.R5 = value;
                }
                // Zero from FUN_0205D684 runs three more tests before using the word table. The
                // byte at 0x0219F7F4 must be zero, FUN_020C9E54(0x31, 0) must not return 3, and
                // FUN_020C9E64(0x1BB, 0) must return zero. Any test that fails, and any nonzero
                // result here, uses the 0x70-stride table at 0x02025BFE instead.
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025BFEu, true);
                    goto L_02025BFE;
                }

                Cycles += FetchCycles(0x02025BC0u, 4, true);
                Cycles += ReadWordCycles(0x02025ECCu);
                ctx.R0 = 0x0219F7F4u;
                // Signed byte read; with R5 = 0 on this path it reads 0x0219F7F4 itself.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R5);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint diff = lhs - rhs;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025BFEu, true);
                    goto L_02025BFE;
                }

                Cycles += FetchCycles(0x02025BC0u, 6, true);
                ctx.R0 = 0x31u;
                ctx.R1 = 0u;
                // R6 and R7 keep 0x31 and 0 so the same arguments can be passed again after
                // FUN_020C9E64.
                ctx.R6 = 0x31u;
                {
                    uint value = 0u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R7 = value;
                }
                Cycles += JumpCycles(0x020C9E54u, true);
                ctx.R14 = 0x02025BD9u;
                PushActiveCall(0x02025BD8u);
                Funcs.FUN_020C9E54(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025BD8u)) return;

            L_02025BD8:
                Cycles += FetchCycles(0x02025BC0u, 2, true);
                {
                    // A result of exactly 3 from FUN_020C9E54 sends the code to the record table.
                    uint diff = ctx.R0 - 0x3u;
                    ctx.Z = diff == 0u;
                }
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02025BFEu, true);
                    goto L_02025BFE;
                }

                Cycles += FetchCycles(0x02025BC0u, 2, true) + FetchCycles(0x02025BE0u, 2, true);
                Cycles += ReadWordCycles(0x02025ED0u);
                // FUN_020C9E64 is called with 0x1BB and R7, which is still 0.
                ctx.R0 = 0x1BBu;
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x020C9E64u, true);
                ctx.R14 = 0x02025BE5u;
                PushActiveCall(0x02025BE4u);
                Funcs.FUN_020C9E64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025BE4u)) return;

            L_02025BE4:
                Cycles += FetchCycles(0x02025BE0u, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025BFEu, true);
                    goto L_02025BFE;
                }

                Cycles += FetchCycles(0x02025BE0u, 4, true);
                // FUN_020C9E54 is called again with 0x31 and 0 from R6 and R7. This second result,
                // not the first, becomes the index.
                ctx.R0 = ctx.R6;
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x020C9E54u, true);
                ctx.R14 = 0x02025BF1u;
                PushActiveCall(0x02025BF0u);
                Funcs.FUN_020C9E54(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025BF0u)) return;

            L_02025BF0:
                Cycles += FetchCycles(0x02025BE0u, 3, true);
                // R1 = that result and R0 = R4, the output-pointer word, ready for the common
                // tail.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4;
                {
                    uint lhs = ctx.R1;
                    // The result is offset by 0x62 into the word table at 0x02104DBC that the
                    // 0x02025C46 case indexes directly. Result 2 reads entry 0x64 at 0x02104DBC +
                    // 0x190 = 0x02104F4C.
                    uint rhs = 0x62u;
                    uint result = lhs + rhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }

            // Also the entry of the 0x02025C46 case, which arrives with R1 = the parsed number and
            // R0 = R4.
            L_02025BF6:
                Cycles += FetchCycles(0x02025BE0u, 2, true);
                NoteBlock(ctx, 0x02025BF6u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025BF6u);
                {
                    // R1 is a word index, scaled by 4 here; the word at table + R2 then becomes
                    // the source.
                    uint shifted = ctx.R1 << 2;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0u;
                    ctx.C = (ctx.R1 & 0x40000000u) != 0u;
                    ctx.R2 = shifted;
                }
                Cycles += ReadWordCycles(0x02025ED4u);
                ctx.R1 = 0x02104DBCu;

            // Shared load reached from 0x02025BF6, from 0x02025C36 with table 0x02104974, and from
            // 0x02025D86 with table 0x02104838. On arrival R1 is the table base, R2 the byte
            // offset and R0 the output-pointer word.
            L_02025BFA:
                Cycles += FetchCycles(0x02025BE0u, 2, true);
                NoteBlock(ctx, 0x02025BFAu);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025BFAu);
                // The loaded word is the source pointer. This path jumps to 0x02025D20 and skips
                // 0x02025D1E, because R0 already holds R4.
                ctx.R1 = Word(ctx.R1 + ctx.R2);
                Cycles += JumpCycles(0x02025D20u, true);
                goto L_02025D20;

            // Reached with R5 = the FUN_0205D684 result when it was nonzero, or 0 when a later
            // test failed. With R5 = 2, the byte at 0x0219F7F6 selects the record.
            L_02025BFE:
                Cycles += FetchCycles(0x02025BE0u, 1, true) + FetchCycles(0x02025C00u, 6, true);
                Cycles += ReadWordCycles(0x02025ECCu);
                ctx.R1 = 0x0219F7F4u;
                Cycles += ReadWordCycles(0x02025ED8u);
                ctx.R3 = 0x021A0BCCu;
                // The sign-extended byte times 0x70 is the record offset in the table at
                // 0x021A0BCC. Byte 3 gives 0x150, so 0x021A0D1C.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
                ctx.R1 = 0x70u;
                ctx.R0 = ctx.R4;
                {
                    uint product = ctx.R2 * ctx.R1;
                    ctx.R1 = product;
                }
                {
                    uint lhs = ctx.R3;
                    uint rhs = ctx.R1;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }

            // Merge point for the record cases. R0 = R4 and R1 = the record address are already
            // set, so it goes straight to the tail.
            L_02025C0C:
                Cycles += FetchCycles(0x02025C00u, 1, true);
                NoteBlock(ctx, 0x02025C0Cu);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025C0Cu);
                Cycles += JumpCycles(0x02025D20u, true);
                goto L_02025D20;

            L_02025C0E:
                Cycles += FetchCycles(0x02025C00u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025C15u;
                PushActiveCall(0x02025C14u);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C14u)) return;

            L_02025C14:
                Cycles += FetchCycles(0x02025C00u, 6, true) + FetchCycles(0x02025C20u, 1, true);
                // Number 2 gives 2 * 0x70 = 0xE0 and a source of 0x021A0BCC + 0xE0 = 0x021A0CAC.
                ctx.R3 = ctx.R0;
                ctx.R1 = 0x70u;
                Cycles += ReadWordCycles(0x02025ED8u);
                ctx.R2 = 0x021A0BCCu;
                {
                    // This case indexes the same 0x70-byte table directly with the value from
                    // FUN_02025B44.
                    uint product = ctx.R3 * ctx.R1;
                    ctx.R1 = product;
                }
                ctx.R0 = ctx.R4;
                {
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R1;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                // Jumps to 0x02025C0C with R0 and R1 already set, bypassing the byte lookup at
                // 0x02025BFE.
                Cycles += JumpCycles(0x02025C0Cu, true);
                goto L_02025C0C;

            L_02025C22:
                Cycles += FetchCycles(0x02025C20u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025C29u;
                PushActiveCall(0x02025C28u);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C28u)) return;

            L_02025C28:
                Cycles += FetchCycles(0x02025C20u, 4, true);
                // FUN_02076638 fills the scratch area at sp+40, which is then used as the source.
                ctx.R5 = ctx.R13 + 40u;
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                // FUN_02076638 gets R0 = the parsed number and R1 = sp + 40.
                Cycles += JumpCycles(0x02076638u, true);
                ctx.R14 = 0x02025C31u;
                PushActiveCall(0x02025C30u);
                Funcs.FUN_02076638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C30u)) return;

            L_02025C30:
                Cycles += FetchCycles(0x02025C20u, 3, true);
                // The buffer address is kept in R5 across the call and copied back into R1 here.
                ctx.R0 = ctx.R4;
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x02025C0Cu, true);
                goto L_02025C0C;

            L_02025C36:
                Cycles += FetchCycles(0x02025C20u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025C3Du;
                PushActiveCall(0x02025C3Cu);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C3Cu)) return;

            L_02025C3C:
                Cycles += FetchCycles(0x02025C20u, 2, true) + FetchCycles(0x02025C40u, 3, true);
                ctx.R1 = ctx.R0;
                // R2 = number * 4, so number 3 reads the word at 0x02104974 + 12 = 0x02104980.
                ctx.R2 = ctx.R1 << 2;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += ReadWordCycles(0x02025EDCu);
                // Word table at 0x02104974, indexed by the argument times 4 through the shared
                // load.
                ctx.R1 = 0x02104974u;
                Cycles += JumpCycles(0x02025BFAu, true);
                goto L_02025BFA;

            L_02025C46:
                Cycles += FetchCycles(0x02025C40u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025C4Du;
                PushActiveCall(0x02025C4Cu);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C4Cu)) return;

            L_02025C4C:
                Cycles += FetchCycles(0x02025C40u, 3, true);
                // Here R1 is the raw number, and 0x02025BF6 does the scaling: number 5 reads
                // 0x02104DBC + 20 = 0x02104DD0.
                ctx.R1 = ctx.R0;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025BF6u, true);
                goto L_02025BF6;

            L_02025C52:
                Cycles += FetchCycles(0x02025C40u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025C59u;
                PushActiveCall(0x02025C58u);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025C58u)) return;

            L_02025C58:
                Cycles += FetchCycles(0x02025C40u, 4, true) + FetchCycles(0x02025C60u, 3, true);
                // Records at 0x020E65F4 are 16 bytes apart, and the lookup key is the halfword at
                // their start. Index 3 reads 0x020E65F4 + 0x30 = 0x020E6624.
                ctx.R1 = ctx.R0 << 4;
                Cycles += ReadWordCycles(0x02025EE0u);
                ctx.R0 = 0x020E65F4u;
                // R5 is the slot index for the hit scan and starts at 0.
                ctx.R5 = 0u;
                // R7 keeps the key across the scan, the victim search and the helper calls, and it
                // is written into the refilled slot at the end.
                ctx.R7 = Halfword(ctx.R0 + ctx.R1);
                Cycles += ReadWordCycles(0x02025EE4u);
                ctx.R1 = 0x0219EF64u;
                // Five-slot table at 0x0219EF64 with a 0x1C-byte stride: halfword key at +0,
                // halfword age counter at +2, payload from +4. The payload is what gets passed on
                // as the source. Slot 3 starts at 0x0219EF64 + 3 * 28 = 0x0219EFB8.
                ctx.R6 = 0x1Cu;
                Cycles += JumpCycles(0x02025C7Eu, true);
                goto L_02025C7E;

            L_02025C66:
                Cycles += FetchCycles(0x02025C60u, 6, true);
                // Loop heads and merge points call NoteBlock and test NextEvent, so events due
                // during a slot scan are handled inside the loop.
                NoteBlock(ctx, 0x02025C66u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025C66u);
                // R3 = slot * 28 is the slot offset and R2 the slot address; slot 4 starts at
                // 0x0219EF64 + 112 = 0x0219EFD4.
                ctx.R3 = ctx.R5;
                {
                    uint product = ctx.R6 * ctx.R3;
                    ctx.R3 = product;
                }
                ctx.R0 = Halfword(ctx.R1 + ctx.R3);
                ctx.R2 = ctx.R1 + ctx.R3;
                {
                    uint diff = ctx.R7 - ctx.R0;
                    ctx.Z = diff == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025C7Cu, true);
                }
                else
                {
                    // Hit: the slot's counter is reset to 0 so it counts as the newest, and its
                    // payload at +4 is used without reloading. 0x0219EF66 is the table base + 2,
                    // which is the counter field.
                    Cycles += FetchCycles(0x02025C60u, 5, true);
                    Cycles += ReadWordCycles(0x02025EE8u);
                    ctx.R0 = 0x0219EF66u;
                    ctx.R1 = 0u;
                    Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
                    ctx.R1 = ctx.R2 + 4u;
                    Cycles += JumpCycles(0x02025D1Eu, true);
                    goto L_02025D1E;
                }

            L_02025C7C:
                Cycles += FetchCycles(0x02025C60u, 1, true);
                ctx.R5 = ctx.R5 + 1u;

            L_02025C7E:
                Cycles += FetchCycles(0x02025C60u, 1, true) + FetchCycles(0x02025C80u, 1, true);
                {
                    uint lhs = ctx.R5;
                    uint rhs = 5u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // N != V is signed less-than, so this scans slots 0 to 4 for the key in R7.
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025C66u, true);
                    goto L_02025C66;
                }

                // Victim search setup. R2 = 0xFFFFFFFF acts as a best age of -1, and [sp+8] starts
                // as 0xFFFFFFFF for the chosen slot. [sp+12] and [sp+16] hold 0x7FFF (0xFFFFFFFF
                // >> 17), and R6 holds 0xFFFF (>> 16), the key of an empty slot. Any 16-bit
                // counter, and the empty-slot age 0x7FFF, is above -1, so slot 0 always becomes a
                // candidate and [sp+8] ends as an index from 0 to 4.
                Cycles += FetchCycles(0x02025C80u, 8, true);
                ctx.R2 = 0u;
                ctx.R2 = ~ctx.R2;
                ctx.R0 = ctx.R2 >> 17;
                Memory.Write32(ctx.R13 + 8u, ctx.R2);
                ctx.R3 = 0u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                Memory.Write32(ctx.R13 + 16u, ctx.R0);
                ctx.R6 = ctx.R2 >> 16;

            L_02025C92:
                Cycles += FetchCycles(0x02025C80u, 7, true) + FetchCycles(0x02025CA0u, 1, true);
                NoteBlock(ctx, 0x02025C92u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025C92u);
                // R3 is the slot index 0 to 4, R5 becomes the slot address, and R2 is the best age
                // so far.
                ctx.R0 = 0x1Cu;
                ctx.R1 = ctx.R3;
                {
                    uint product = ctx.R0 * ctx.R1;
                    ctx.R1 = product;
                }
                Cycles += ReadWordCycles(0x02025EE4u);
                ctx.R0 = 0x0219EF64u;
                ctx.R5 = ctx.R0 + ctx.R1;
                ctx.R0 = Halfword(ctx.R0 + ctx.R1);
                {
                    uint diff = ctx.R0 - ctx.R6;
                    ctx.Z = diff == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025CAEu, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025CA0u, 3, true);
                    ctx.R0 = Word(ctx.R13 + 16u);
                    {
                        uint lhs = ctx.R2;
                        uint rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    }
                    // An empty slot counts as age 0x7FFF. It becomes the candidate only when the
                    // best age so far is below 0x7FFF. So the first empty slot wins over later
                    // empty ones, and over any occupied slot whose counter is 0x7FFF or less.
                    if (ctx.N == ctx.V)
                    {
                        // Both branches for an empty slot go to 0x02025CBE, past the increment at
                        // 0x02025CB8, so empty slots never age.
                        Cycles += JumpCycles(0x02025CBEu, true);
                        goto L_02025CBE;
                    }

                    Cycles += FetchCycles(0x02025CA0u, 3, true);
                    // The empty slot becomes the candidate, and R2 takes 0x7FFF from [sp+12] as
                    // the new best age.
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    ctx.R2 = Word(ctx.R13 + 12u);
                    Cycles += JumpCycles(0x02025CBEu, true);
                    goto L_02025CBE;
                }

            L_02025CAE:
                Cycles += FetchCycles(0x02025CA0u, 3, true);
                // Example with ages 3, 9, 9, 1 and 5 in slots 0 to 4: R2 goes from -1 to 3 to 9,
                // slot 2 is not taken on the tie, and [sp+8] ends as 1. The counters are then 4,
                // 10, 10, 2 and 6.
                ctx.R0 = Halfword(ctx.R5 + 2u);
                {
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // N == V means R2 >= counter (signed), so only a strictly larger counter replaces
                // the candidate. On a tie the lower slot index stays chosen, and the scan ends on
                // the slot with the largest age counter.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025CB8u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025CA0u, 2, true);
                    Memory.Write32(ctx.R13 + 8u, ctx.R3);
                    ctx.R2 = ctx.R0;
                }

            L_02025CB8:
                Cycles += FetchCycles(0x02025CA0u, 3, true);
                // Every occupied slot ages by one on each miss, and only on a miss, because a hit
                // leaves before this loop. The (ushort) cast keeps the low 16 bits, so a counter
                // of 0xFFFF is stored back as 0.
                ctx.R0 = Halfword(ctx.R5 + 2u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);

            L_02025CBE:
                Cycles += FetchCycles(0x02025CA0u, 1, true) + FetchCycles(0x02025CC0u, 2, true);
                // R3 counts slots 0 to 4 for the victim search. Once it reaches 5, the slot chosen
                // in [sp+8] is refilled.
                ctx.R3 = ctx.R3 + 1u;
                {
                    uint lhs = ctx.R3;
                    uint rhs = 5u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025C92u, true);
                    goto L_02025C92;
                }

                Cycles += FetchCycles(0x02025CC0u, 9, true);
                // The victim entry is base + slot * 28. Slot 2 gives 0x0219EF64 + 56 = 0x0219EF9C;
                // R5 keeps that address for the writes after the load.
                ctx.R0 = Word(ctx.R13 + 8u);
                ctx.R1 = 0x1Cu;
                Cycles += ReadWordCycles(0x02025EECu);
                // 0x0219EFF4 is the first argument to each helper in this refill: FUN_0202E088,
                // FUN_0202D894, FUN_0202E128, FUN_0202E0AC and FUN_0202E19C.
                ctx.R6 = 0x0219EFF4u;
                {
                    uint product = ctx.R0 * ctx.R1;
                    ctx.R1 = product;
                }
                Cycles += ReadWordCycles(0x02025EE4u);
                ctx.R2 = 0x0219EF64u;
                ctx.R0 = ctx.R6;
                {
                    // R5 = the victim slot address, which is read again after the helper calls.
                    // This relies on the callees keeping R4 to R7, as the ARM calling convention
                    // requires.
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R1;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R5 = result;
                }
                Cycles += JumpCycles(0x0202E088u, true);
                ctx.R14 = 0x02025CD7u;
                PushActiveCall(0x02025CD6u);
                Funcs.FUN_0202E088(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025CD6u)) return;

            L_02025CD6:
                Cycles += FetchCycles(0x02025CC0u, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0u;
                }
                // A zero result from FUN_0202E088 on 0x0219EFF4 leads to FUN_0202D894 with the
                // word at 0x0219EFF0 and 0, before the key is handed to FUN_0202E128.
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025CE6u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025CC0u, 3, true) + FetchCycles(0x02025CE0u, 3, true);
                    Cycles += ReadWordCycles(0x02025EF0u);
                    ctx.R1 = 0x0219EFE4u;
                    {
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint result = lhs + rhs;
                        ctx.C = result < lhs;
                        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    ctx.R1 = Word(ctx.R1 + 12u);
                    {
                        uint value = 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R2 = value;
                    }
                    Cycles += JumpCycles(0x0202D894u, true);
                    ctx.R14 = 0x02025CE7u;
                    PushActiveCall(0x02025CE6u);
                    Funcs.FUN_0202D894(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02025CE6u)) return;
                }

            L_02025CE6:
                Cycles += FetchCycles(0x02025CE0u, 5, true);
                Cycles += ReadWordCycles(0x02025EECu);
                ctx.R6 = 0x0219EFF4u;
                ctx.R1 = ctx.R7;
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E128u, true);
                ctx.R14 = 0x02025CF1u;
                PushActiveCall(0x02025CF0u);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025CF0u)) return;

            L_02025CF0:
                Cycles += FetchCycles(0x02025CE0u, 3, true);
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // FUN_0202E0AC is called with 0x0219EFF4 alone; its result minus the key becomes
                // R6, which sizes the read below.
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025CF7u;
                PushActiveCall(0x02025CF6u);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025CF6u)) return;

            L_02025CF6:
                Cycles += FetchCycles(0x02025CE0u, 5, true) + FetchCycles(0x02025D00u, 1, true);
                // A result of 0x1234 with key 0x1200 gives R6 = 0x34.
                ctx.R6 = ctx.R0 - ctx.R7;
                Cycles += ReadWordCycles(0x02025EF4u);
                ctx.R0 = 0x020FAB20u;
                ctx.R1 = Word(ctx.R0 + 4u);
                ctx.R0 = Word(ctx.R0 + 4u);
                {
                    uint lhs = ctx.R6;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // N != V means R6 < cap (signed), so R6 is kept; otherwise the cap from the word
                // at 0x020FAB24 replaces it. With R6 = 40 and a cap of 24, R6 becomes 24.
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025D04u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025D00u, 1, true);
                    ctx.R6 = ctx.R1;
                }

            L_02025D04:
                Cycles += FetchCycles(0x02025D00u, 5, true);
                Cycles += ReadWordCycles(0x02025EECu);
                ctx.R0 = 0x0219EFF4u;
                // R1 = the payload start, entry + 4; with R6 = 24 after the cap, the call gets R2
                // = 23.
                ctx.R1 = ctx.R5 + 4u;
                {
                    // FUN_0202E19C gets the slot payload at entry + 4 in R1 and R6 - 1 in R2.
                    uint lhs = ctx.R6;
                    uint rhs = 1u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    ctx.R2 = diff;
                }
                Cycles += JumpCycles(0x0202E19Cu, true);
                ctx.R14 = 0x02025D0Fu;
                PushActiveCall(0x02025D0Eu);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D0Eu)) return;

            L_02025D0E:
                Cycles += FetchCycles(0x02025D00u, 8, true);
                ctx.R0 = 1u;
                // Bit 0 is cleared so the halfword store below stays on an even offset; 11 becomes
                // 10.
                ctx.R6 = ctx.R6 & ~ctx.R0;
                ctx.R1 = 0u;
                // The zero halfword goes at entry + R6 + 2, which is payload offset R6 - 2. For R6
                // = 10 that is entry + 12, payload byte 8.
                ctx.R0 = ctx.R5 + ctx.R6;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                // Counter and key are set only after the payload load. Counter 0 makes the
                // refilled slot the newest, and the key written last makes later lookups hit it.
                Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
                Memory.Write16(ctx.R5, (ushort)ctx.R7);
                // On a refill the source is the freshly read payload at entry + 4, the same
                // address a hit passes on.
                ctx.R1 = ctx.R5 + 4u;

            // Merge for the cache and 12-byte record paths. R1 already holds the source, and only
            // R0 = R4 is set here.
            L_02025D1E:
                Cycles += FetchCycles(0x02025D00u, 1, true);
                NoteBlock(ctx, 0x02025D1Eu);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025D1Eu);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }

            // Common tail. FUN_02025B24 gets R0 = the pointer to the output-pointer word, R1 = the
            // source, and R2 = the limit reloaded from [sp], since R2 was overwritten. Every path
            // through here returns 1.
            L_02025D20:
                Cycles += FetchCycles(0x02025D20u, 3, true);
                ctx.R2 = Word(ctx.R13);
                Cycles += JumpCycles(0x02025B24u, true);
                ctx.R14 = 0x02025D27u;
                PushActiveCall(0x02025D26u);
                Funcs.FUN_02025B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D26u)) return;

            L_02025D26:
                Cycles += FetchCycles(0x02025D20u, 1, true);
                Cycles += JumpCycles(0x02025F52u, true);
                goto L_02025F52;

            L_02025D28:
                Cycles += FetchCycles(0x02025D20u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025D2Fu;
                PushActiveCall(0x02025D2Eu);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D2Eu)) return;

            L_02025D2E:
                Cycles += FetchCycles(0x02025D20u, 8, true);
                ctx.R1 = ctx.R0 << 1;
                Cycles += ReadWordCycles(0x02025EF8u);
                ctx.R0 = 0x020E5E70u;
                Cycles += ReadWordCycles(0x02025EFCu);
                ctx.R6 = 0x0219E578u;
                // Halfword from 0x020E5E70 at 2 * argument; index 5 reads 0x020E5E7A. R5 holds it
                // across the setup calls.
                ctx.R5 = Halfword(ctx.R0 + ctx.R1);
                Memory.Write32(ctx.R13 + 36u, ctx.R5);
                // The word at 0x0219E59C (0x0219E578 + 36) is used as a count. A negative value
                // means it is not set yet, and the setup calls run first. N == V here means the
                // count is >= 0.
                ctx.R0 = Word(ctx.R6 + 36u);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025D5Eu, true);
                    goto L_02025D5E;
                }

                Cycles += FetchCycles(0x02025D20u, 1, true) + FetchCycles(0x02025D40u, 5, true);
                Cycles += ReadWordCycles(0x02025F00u);
                // 0x0219E4FC is the first argument to FUN_0202D894, FUN_0202E0AC, FUN_0202E128 and
                // FUN_0202E19C on this path.
                ctx.R7 = 0x0219E4FCu;
                // R1 = the word at 0x0219E5A0 (0x0219E578 + 40), passed with R2 = 0.
                ctx.R1 = Word(ctx.R6 + 40u);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                {
                    uint value = 0u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R2 = value;
                }
                Cycles += JumpCycles(0x0202D894u, true);
                ctx.R14 = 0x02025D4Bu;
                PushActiveCall(0x02025D4Au);
                Funcs.FUN_0202D894(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D4Au)) return;

            L_02025D4A:
                Cycles += FetchCycles(0x02025D40u, 3, true);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025D51u;
                PushActiveCall(0x02025D50u);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D50u)) return;

            L_02025D50:
                Cycles += FetchCycles(0x02025D40u, 3, true);
                {
                    uint value = 0xCu;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R1 = value;
                }
                // FUN_020187F4 gets 12, the same record size used for R5 * 12 and the 12-byte read
                // below. Its result is stored as the count, so later calls skip the setup while it
                // stays nonnegative.
                Cycles += JumpCycles(0x020187F4u, false);
                ctx.R14 = 0x02025D57u;
                PushActiveCall(0x02025D56u);
                Funcs.FUN_020187F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D56u)) return;

            L_02025D56:
                Cycles += FetchCycles(0x02025D40u, 4, true);
                // The new count at 0x0219E59C is written before FUN_0202E0AC runs again on
                // 0x0219E4FC.
                Memory.Write32(ctx.R6 + 36u, ctx.R0);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025D5Fu;
                PushActiveCall(0x02025D5Eu);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D5Eu)) return;

            L_02025D5E:
                Cycles += FetchCycles(0x02025D40u, 1, true) + FetchCycles(0x02025D60u, 3, true);
                Cycles += ReadWordCycles(0x02025EFCu);
                ctx.R0 = 0x0219E578u;
                ctx.R0 = Word(ctx.R0 + 36u);
                {
                    uint lhs = ctx.R5;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // If R5 >= count (signed), the read is skipped. Only an index below the count
                // seeks to R5 * 12 and copies 12 bytes to sp+24; index 4 seeks to 48.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025D7Cu, true);
                    goto L_02025D7C;
                }

                Cycles += FetchCycles(0x02025D60u, 6, true);
                Cycles += ReadWordCycles(0x02025F00u);
                ctx.R6 = 0x0219E4FCu;
                ctx.R1 = 0xCu;
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                {
                    uint product = ctx.R5 * ctx.R1;
                    ctx.R1 = product;
                    ctx.N = (int)product < 0;
                    ctx.Z = product == 0u;
                }
                // FUN_0202E128 gets 0x0219E4FC and the byte offset; FUN_0202E19C then reads 12
                // bytes from it into sp + 24.
                Cycles += JumpCycles(0x0202E128u, true);
                ctx.R14 = 0x02025D73u;
                PushActiveCall(0x02025D72u);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D72u)) return;

            L_02025D72:
                Cycles += FetchCycles(0x02025D60u, 5, true);
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                ctx.R1 = ctx.R13 + 24u;
                {
                    uint value = 0xCu;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R2 = value;
                }
                Cycles += JumpCycles(0x0202E19Cu, true);
                ctx.R14 = 0x02025D7Du;
                PushActiveCall(0x02025D7Cu);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D7Cu)) return;

            L_02025D7C:
                Cycles += FetchCycles(0x02025D60u, 2, true) + FetchCycles(0x02025D80u, 1, true);
                // The 12-byte record at sp+24 goes to FUN_020750A0, whose result becomes the
                // source.
                ctx.R0 = ctx.R13 + 24u;
                Cycles += JumpCycles(0x020750A0u, true);
                ctx.R14 = 0x02025D83u;
                PushActiveCall(0x02025D82u);
                Funcs.FUN_020750A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D82u)) return;

            L_02025D82:
                Cycles += FetchCycles(0x02025D80u, 2, true);
                ctx.R1 = ctx.R0;
                // Goes through 0x02025D1E so that R0 is set back to R4, since R0 held the
                // FUN_020750A0 result.
                Cycles += JumpCycles(0x02025D1Eu, true);
                goto L_02025D1E;

            L_02025D86:
                Cycles += FetchCycles(0x02025D80u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025D8Du;
                PushActiveCall(0x02025D8Cu);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D8Cu)) return;

            L_02025D8C:
                Cycles += FetchCycles(0x02025D80u, 5, true);
                ctx.R1 = ctx.R0;
                // Number 2 reads the word at 0x02104838 + 8 = 0x02104840.
                ctx.R2 = ctx.R1 << 2;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += ReadWordCycles(0x02025F04u);
                // Word table at 0x02104838, indexed the same way.
                ctx.R1 = 0x02104838u;
                Cycles += JumpCycles(0x02025BFAu, true);
                goto L_02025BFA;

            L_02025D96:
                Cycles += FetchCycles(0x02025D80u, 3, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025D9Du;
                PushActiveCall(0x02025D9Cu);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025D9Cu)) return;

            L_02025D9C:
                Cycles += FetchCycles(0x02025D80u, 2, true) + FetchCycles(0x02025DA0u, 6, true);
                ctx.R1 = ctx.R0 << 1;
                Cycles += ReadWordCycles(0x02025F08u);
                ctx.R0 = 0x020E5C34u;
                Cycles += ReadWordCycles(0x02025F0Cu);
                ctx.R6 = 0x0219EB84u;
                ctx.R5 = Halfword(ctx.R0 + ctx.R1);
                // Same scheme as the 0x020E5E70 case with table 0x020E5C34 and count at
                // 0x0219EBA8. Records are 108 bytes (0x6C), read into sp+104, and the index is
                // saved at [sp+212].
                Memory.Write32(ctx.R13 + 212u, ctx.R5);
                ctx.R0 = Word(ctx.R6 + 36u);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025DCCu, true);
                    goto L_02025DCC;
                }

                Cycles += FetchCycles(0x02025DA0u, 6, true);
                Cycles += ReadWordCycles(0x02025F10u);
                // Setup calls FUN_0202D894 with 0x0219EB08, the word at 0x0219EBAC (0x0219EB84 +
                // 40) and 0. It then calls FUN_0202E0AC on 0x0219EB08, FUN_020187F4 on that result
                // and 0x6C, and FUN_0202E0AC again.
                ctx.R7 = 0x0219EB08u;
                ctx.R1 = Word(ctx.R6 + 40u);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                {
                    uint value = 0u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R2 = value;
                }
                Cycles += JumpCycles(0x0202D894u, true);
                ctx.R14 = 0x02025DB9u;
                PushActiveCall(0x02025DB8u);
                Funcs.FUN_0202D894(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DB8u)) return;

            L_02025DB8:
                Cycles += FetchCycles(0x02025DA0u, 3, true);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025DBFu;
                PushActiveCall(0x02025DBEu);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DBEu)) return;

            L_02025DBE:
                Cycles += FetchCycles(0x02025DA0u, 1, true) + FetchCycles(0x02025DC0u, 2, true);
                {
                    uint value = 0x6Cu;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R1 = value;
                }
                Cycles += JumpCycles(0x020187F4u, false);
                ctx.R14 = 0x02025DC5u;
                PushActiveCall(0x02025DC4u);
                Funcs.FUN_020187F4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DC4u)) return;

            L_02025DC4:
                Cycles += FetchCycles(0x02025DC0u, 4, true);
                Memory.Write32(ctx.R6 + 36u, ctx.R0);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025DCDu;
                PushActiveCall(0x02025DCCu);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DCCu)) return;

            L_02025DCC:
                Cycles += FetchCycles(0x02025DC0u, 4, true);
                Cycles += ReadWordCycles(0x02025F0Cu);
                ctx.R0 = 0x0219EB84u;
                ctx.R0 = Word(ctx.R0 + 36u);
                {
                    uint lhs = ctx.R5;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // An index at or past the count skips the 108-byte read, as in the 12-byte case.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025DEAu, true);
                    goto L_02025DEA;
                }

                Cycles += FetchCycles(0x02025DC0u, 6, true);
                Cycles += ReadWordCycles(0x02025F10u);
                ctx.R6 = 0x0219EB08u;
                ctx.R1 = 0x6Cu;
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                {
                    // Seek offset = index * 108, so index 3 seeks to 324 (0x144).
                    uint product = ctx.R5 * ctx.R1;
                    ctx.R1 = product;
                    ctx.N = (int)product < 0;
                    ctx.Z = product == 0u;
                }
                Cycles += JumpCycles(0x0202E128u, true);
                ctx.R14 = 0x02025DE1u;
                PushActiveCall(0x02025DE0u);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DE0u)) return;

            L_02025DE0:
                Cycles += FetchCycles(0x02025DE0u, 5, true);
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // FUN_0202E19C reads 108 bytes into sp + 104, ending just below sp + 212, where
                // the saved index sits.
                ctx.R1 = ctx.R13 + 104u;
                {
                    uint value = 0x6Cu;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R2 = value;
                }
                Cycles += JumpCycles(0x0202E19Cu, true);
                ctx.R14 = 0x02025DEBu;
                PushActiveCall(0x02025DEAu);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025DEAu)) return;

            L_02025DEA:
                Cycles += FetchCycles(0x02025DE0u, 6, true);
                // R0 = ~1 = 0xFFFFFFFE is compared with the saved index. Only on a match is R2 set
                // to 0 instead of sp + 104.
                ctx.R0 = 0x1u;
                ctx.R1 = Word(ctx.R13 + 212u);
                ctx.R0 = ~ctx.R0;
                ctx.R2 = ctx.R13 + 104u;
                {
                    uint diff = ctx.R1 - ctx.R0;
                    ctx.Z = diff == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025DF8u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025DE0u, 1, true);
                    ctx.R2 = 0u;
                }

            L_02025DF8:
                Cycles += FetchCycles(0x02025DE0u, 4, true) + FetchCycles(0x02025E00u, 1, true);
                // The key for the ten-slot table is the first halfword of the record that R2
                // points at.
                ctx.R7 = Halfword(ctx.R2);
                ctx.R5 = 0u;
                Cycles += ReadWordCycles(0x02025F14u);
                ctx.R1 = 0x0219F250u;
                // Ten slots of 0x1C bytes from 0x0219F250, laid out like the five-slot table. A
                // hit resets the counter at 0x0219F252 + offset.
                ctx.R6 = 0x1Cu;
                Cycles += JumpCycles(0x02025E1Au, true);
                goto L_02025E1A;

            L_02025E02:
                Cycles += FetchCycles(0x02025E00u, 6, true);
                NoteBlock(ctx, 0x02025E02u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025E02u);
                // Slot offset = index * 28, so slot 9 starts at 0x0219F250 + 252 = 0x0219F34C.
                ctx.R3 = ctx.R5;
                {
                    uint product = ctx.R6 * ctx.R3;
                    ctx.R3 = product;
                }
                ctx.R0 = Halfword(ctx.R1 + ctx.R3);
                ctx.R2 = ctx.R1 + ctx.R3;
                {
                    uint diff = ctx.R7 - ctx.R0;
                    ctx.Z = diff == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025E18u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025E00u, 5, true);
                    Cycles += ReadWordCycles(0x02025F18u);
                    ctx.R0 = 0x0219F252u;
                    ctx.R1 = 0u;
                    Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
                    // A hit passes on the payload at entry + 4 and goes to the tail without
                    // changing the other slots' counters.
                    ctx.R1 = ctx.R2 + 4u;
                    Cycles += JumpCycles(0x02025EBAu, true);
                    goto L_02025EBA;
                }

            L_02025E18:
                Cycles += FetchCycles(0x02025E00u, 1, true);
                ctx.R5 = ctx.R5 + 1u;

            L_02025E1A:
                Cycles += FetchCycles(0x02025E00u, 2, true);
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0xAu;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // Signed compare; scans slots 0 to 9.
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025E02u, true);
                    goto L_02025E02;
                }

                // Same victim search as the five-slot table. The chosen slot is kept in [sp+4],
                // 0x7FFF in both [sp+20] and R12, and the best age in R1.
                Cycles += FetchCycles(0x02025E00u, 1, true) + FetchCycles(0x02025E20u, 7, true);
                ctx.R1 = 0u;
                ctx.R1 = ~ctx.R1;
                ctx.R0 = ctx.R1 >> 17;
                Memory.Write32(ctx.R13 + 4u, ctx.R1);
                ctx.R2 = 0u;
                ctx.R12 = ctx.R0;
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R6 = ctx.R1 >> 16;

            L_02025E2E:
                Cycles += FetchCycles(0x02025E20u, 8, true);
                NoteBlock(ctx, 0x02025E2Eu);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025E2Eu);
                ctx.R0 = 0x1Cu;
                // Here R2 is the slot index, R5 the offset and R3 the slot address, which are
                // different register roles from the five-slot search.
                ctx.R5 = ctx.R2;
                {
                    uint product = ctx.R0 * ctx.R5;
                    ctx.R5 = product;
                }
                Cycles += ReadWordCycles(0x02025F14u);
                ctx.R0 = 0x0219F250u;
                ctx.R3 = ctx.R0 + ctx.R5;
                ctx.R0 = Halfword(ctx.R0 + ctx.R5);
                {
                    uint diff = ctx.R0 - ctx.R6;
                    ctx.Z = diff == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025E4Au, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025E20u, 1, true) + FetchCycles(0x02025E40u, 2, true);
                    ctx.R0 = Word(ctx.R13 + 20u);
                    {
                        uint lhs = ctx.R1;
                        uint rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    }
                    // An empty slot becomes the candidate only while R1 is below 0x7FFF. Both
                    // branches go to 0x02025E5A, past the age increment.
                    if (ctx.N == ctx.V)
                    {
                        Cycles += JumpCycles(0x02025E5Au, true);
                        goto L_02025E5A;
                    }

                    Cycles += FetchCycles(0x02025E40u, 3, true);
                    Memory.Write32(ctx.R13 + 4u, ctx.R2);
                    // R1 takes 0x7FFF from R12 instead of reloading it from the stack.
                    ctx.R1 = ctx.R12;
                    Cycles += JumpCycles(0x02025E5Au, true);
                    goto L_02025E5A;
                }

            L_02025E4A:
                Cycles += FetchCycles(0x02025E40u, 3, true);
                ctx.R0 = Halfword(ctx.R3 + 2u);
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // Same rule as the five-slot search: only a strictly larger counter replaces the
                // candidate, so a tie keeps the lower slot.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025E54u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025E40u, 2, true);
                    Memory.Write32(ctx.R13 + 4u, ctx.R2);
                    ctx.R1 = ctx.R0;
                }

            L_02025E54:
                Cycles += FetchCycles(0x02025E40u, 3, true);
                ctx.R0 = Halfword(ctx.R3 + 2u);
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write16(ctx.R3 + 2u, (ushort)ctx.R0);

            L_02025E5A:
                Cycles += FetchCycles(0x02025E40u, 3, true);
                ctx.R2 = ctx.R2 + 1u;
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0xAu;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025E2Eu, true);
                    goto L_02025E2E;
                }

                Cycles += FetchCycles(0x02025E60u, 9, true);
                // Victim slot * 28 plus 0x0219F250 is the entry address kept in R5; slot 7 gives
                // 0x0219F250 + 196 = 0x0219F314.
                ctx.R0 = Word(ctx.R13 + 4u);
                ctx.R1 = 0x1Cu;
                Cycles += ReadWordCycles(0x02025F1Cu);
                // 0x0219F36C does here what 0x0219EFF4 does for the five-slot table, and it is the
                // first argument to each helper in this refill.
                ctx.R6 = 0x0219F36Cu;
                {
                    uint product = ctx.R0 * ctx.R1;
                    ctx.R1 = product;
                }
                Cycles += ReadWordCycles(0x02025F14u);
                ctx.R2 = 0x0219F250u;
                ctx.R0 = ctx.R6;
                {
                    uint lhs = ctx.R2;
                    uint rhs = ctx.R1;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R5 = result;
                }
                Cycles += JumpCycles(0x0202E088u, true);
                ctx.R14 = 0x02025E73u;
                PushActiveCall(0x02025E72u);
                Funcs.FUN_0202E088(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025E72u)) return;

            L_02025E72:
                Cycles += FetchCycles(0x02025E60u, 2, true);
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0u;
                }
                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x02025E82u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025E60u, 5, true) + FetchCycles(0x02025E80u, 1, true);
                    Cycles += ReadWordCycles(0x02025F20u);
                    ctx.R1 = 0x0219F350u;
                    {
                        uint lhs = ctx.R6;
                        uint rhs = 0u;
                        uint result = lhs + rhs;
                        ctx.C = result < lhs;
                        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    // The second argument to FUN_0202D894 is the word at 0x0219F368 (0x0219F350 +
                    // 24), with R2 = 0.
                    ctx.R1 = Word(ctx.R1 + 24u);
                    {
                        uint value = 0u;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0u;
                        ctx.R2 = value;
                    }
                    Cycles += JumpCycles(0x0202D894u, true);
                    ctx.R14 = 0x02025E83u;
                    PushActiveCall(0x02025E82u);
                    Funcs.FUN_0202D894(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02025E82u)) return;
                }

            L_02025E82:
                Cycles += FetchCycles(0x02025E80u, 5, true);
                Cycles += ReadWordCycles(0x02025F1Cu);
                ctx.R6 = 0x0219F36Cu;
                ctx.R1 = ctx.R7;
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E128u, true);
                ctx.R14 = 0x02025E8Du;
                PushActiveCall(0x02025E8Cu);
                Funcs.FUN_0202E128(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025E8Cu)) return;

            L_02025E8C:
                Cycles += FetchCycles(0x02025E80u, 3, true);
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x0202E0ACu, true);
                ctx.R14 = 0x02025E93u;
                PushActiveCall(0x02025E92u);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025E92u)) return;

            L_02025E92:
                Cycles += FetchCycles(0x02025E80u, 6, true);
                // With the word at 0x020FAB20 equal to 32 and a difference of 50, R6 becomes 32
                // and FUN_0202E19C gets R2 = 31.
                ctx.R6 = ctx.R0 - ctx.R7;
                Cycles += ReadWordCycles(0x02025EF4u);
                ctx.R0 = 0x020FAB20u;
                // This path caps R6 with the word at 0x020FAB20 itself, where the five-slot path
                // uses 0x020FAB24.
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = Word(ctx.R0);
                {
                    uint lhs = ctx.R6;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x02025EA0u, true);
                }
                else
                {
                    Cycles += FetchCycles(0x02025E80u, 1, true);
                    ctx.R6 = ctx.R1;
                }

            L_02025EA0:
                Cycles += FetchCycles(0x02025EA0u, 5, true);
                Cycles += ReadWordCycles(0x02025F1Cu);
                ctx.R0 = 0x0219F36Cu;
                ctx.R1 = ctx.R5 + 4u;
                {
                    uint lhs = ctx.R6;
                    uint rhs = 1u;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    ctx.R2 = diff;
                }
                Cycles += JumpCycles(0x0202E19Cu, true);
                ctx.R14 = 0x02025EABu;
                PushActiveCall(0x02025EAAu);
                Funcs.FUN_0202E19C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025EAAu)) return;

            L_02025EAA:
                Cycles += FetchCycles(0x02025EA0u, 8, true);
                ctx.R0 = 1u;
                // Same even rounding, terminator and counter/key writes as the five-slot refill.
                ctx.R6 = ctx.R6 & ~ctx.R0;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R5 + ctx.R6;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R1);
                Memory.Write16(ctx.R5, (ushort)ctx.R7);
                ctx.R1 = ctx.R5 + 4u;

            // Both the hit and the refill leave the payload address in R1 here.
            L_02025EBA:
                Cycles += FetchCycles(0x02025EA0u, 1, true);
                Cycles += JumpCycles(0x02025D1Eu, true);
                goto L_02025D1E;

            L_02025EBC:
                Cycles += FetchCycles(0x02025EA0u, 2, true) + FetchCycles(0x02025EC0u, 1, true);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                Cycles += JumpCycles(0x02025B44u, true);
                ctx.R14 = 0x02025EC3u;
                PushActiveCall(0x02025EC2u);
                Funcs.FUN_02025B44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025EC2u)) return;

            // R6 = R7 = 7 is the first argument to both FUN_020CA00C and FUN_020C9E14; R5 counts
            // characters from 0.
            L_02025EC2:
                Cycles += FetchCycles(0x02025EC0u, 4, true);
                ctx.R5 = 0u;
                ctx.R6 = 7u;
                ctx.R7 = 7u;
                Cycles += JumpCycles(0x02025F3Au, true);
                goto L_02025F3A;

            L_02025F24:
                Cycles += FetchCycles(0x02025F20u, 4, true);
                NoteBlock(ctx, 0x02025F24u);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02025F24u);
                // FUN_020C9E14 gets R0 = 7 and R1 = the character index in R5, and its result is
                // the character to store.
                ctx.R0 = ctx.R6;
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                Cycles += JumpCycles(0x020C9E14u, true);
                ctx.R14 = 0x02025F2Du;
                PushActiveCall(0x02025F2Cu);
                Funcs.FUN_020C9E14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025F2Cu)) return;

            L_02025F2C:
                Cycles += FetchCycles(0x02025F20u, 2, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint diff = lhs - rhs;
                    ctx.Z = diff == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // A zero from FUN_020C9E14 ends the loop with return value 1 and nothing written.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x02025F52u, true);
                    goto L_02025F52;
                }

                Cycles += FetchCycles(0x02025F20u, 5, true);
                // The pointer word moves up by 2, and the 16-bit value is stored at its old value,
                // so each character takes 2 bytes.
                ctx.R2 = Word(ctx.R4);
                ctx.R5 = ctx.R5 + 1u;
                // Example: with a pointer of 0x02300000, a limit of 0x02300004 and three
                // characters available, the first goes to 0x02300000 and the second to 0x02300002.
                // The pointer then equals the limit, so the third is not written.
                ctx.R1 = ctx.R2 + 2u;
                Memory.Write32(ctx.R4, ctx.R1);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);

            L_02025F3A:
                Cycles += FetchCycles(0x02025F20u, 3, true);
                {
                    uint lhs = ctx.R7;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                // The count from FUN_020CA00C is fetched again on every pass, and the loop ends
                // once R5 reaches it (signed).
                Cycles += JumpCycles(0x020CA00Cu, true);
                ctx.R14 = 0x02025F41u;
                PushActiveCall(0x02025F40u);
                Funcs.FUN_020CA00C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02025F40u)) return;

            L_02025F40:
                Cycles += FetchCycles(0x02025F40u, 2, true);
                {
                    uint lhs = ctx.R5;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // R5 at or past the count (signed) ends the loop with 1, so a count of 0 or less
                // writes nothing.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x02025F52u, true);
                    goto L_02025F52;
                }

                Cycles += FetchCycles(0x02025F40u, 4, true);
                ctx.R1 = Word(ctx.R4);
                // Before each character the output pointer must be below the limit at [sp]
                // (unsigned); at or past it the function returns 1 without writing.
                ctx.R0 = Word(ctx.R13);
                {
                    uint lhs = ctx.R1;
                    uint rhs = ctx.R0;
                    uint diff = lhs - rhs;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (!ctx.C)
                {
                    Cycles += JumpCycles(0x02025F24u, true);
                    goto L_02025F24;
                }

                Cycles += FetchCycles(0x02025F40u, 1, true);
                Cycles += JumpCycles(0x02025F52u, true);
                goto L_02025F52;

            // Return value 0: the code was not handled.
            L_02025F4E:
                Cycles += FetchCycles(0x02025F40u, 2, true);
                {
                    uint value = 0u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R0 = value;
                }
                Cycles += JumpCycles(0x02025F54u, true);
                goto L_02025F54;

            // Return value 1: the code was handled, including the early exits of the character
            // loop.
            L_02025F52:
                Cycles += FetchCycles(0x02025F40u, 1, true);
                {
                    uint value = 1u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.R0 = value;
                }

            L_02025F54:
                Cycles += 1L + FetchCycles(0x02025F40u, 2, true);
                // The locals are released first, then the six pushed words are read back in push
                // order.
                ctx.R13 = ctx.R13 + 0xD8u;
                uint restoreFrame = ctx.R13;
                ctx.R3 = Memory.Read32(restoreFrame);
                ctx.R4 = Memory.Read32(restoreFrame + 4u);
                ctx.R5 = Memory.Read32(restoreFrame + 8u);
                ctx.R6 = Memory.Read32(restoreFrame + 12u);
                ctx.R7 = Memory.Read32(restoreFrame + 16u);
                // The sixth word, stored from R14 at entry, is popped as the return target rather
                // than into R14.
                uint linkValue = Memory.Read32(restoreFrame + 20u);
                Cycles -= SequentialSaving(restoreFrame, 6, false);
                ctx.R13 = restoreFrame + 24u;
                Cycles += JumpCycles(linkValue, (linkValue & 1u) != 0u);
                // Usual case: the popped link equals the caller's return address.
                if ((linkValue & 0xFFFFFFFEu) == returnAddress)
                    goto L_Return;
                // A popped address inside this function continues at its label.
                switch (linkValue & 0xFFFFFFFEu)
                {
                    case 0x02025B80u:
                        goto L_02025B80;
                    case 0x02025BB6u:
                        goto L_02025BB6;
                    case 0x02025BF6u:
                        goto L_02025BF6;
                    case 0x02025BFAu:
                        goto L_02025BFA;
                    case 0x02025BFEu:
                        goto L_02025BFE;
                    case 0x02025C0Cu:
                        goto L_02025C0C;
                    case 0x02025C0Eu:
                        goto L_02025C0E;
                    case 0x02025C22u:
                        goto L_02025C22;
                    case 0x02025C36u:
                        goto L_02025C36;
                    case 0x02025C46u:
                        goto L_02025C46;
                    case 0x02025C52u:
                        goto L_02025C52;
                    case 0x02025C66u:
                        goto L_02025C66;
                    case 0x02025C7Cu:
                        goto L_02025C7C;
                    case 0x02025C7Eu:
                        goto L_02025C7E;
                    case 0x02025C92u:
                        goto L_02025C92;
                    case 0x02025CAEu:
                        goto L_02025CAE;
                    case 0x02025CB8u:
                        goto L_02025CB8;
                    case 0x02025CBEu:
                        goto L_02025CBE;
                    case 0x02025CE6u:
                        goto L_02025CE6;
                    case 0x02025D04u:
                        goto L_02025D04;
                    case 0x02025D1Eu:
                        goto L_02025D1E;
                    case 0x02025D20u:
                        goto L_02025D20;
                    case 0x02025D28u:
                        goto L_02025D28;
                    case 0x02025D5Eu:
                        goto L_02025D5E;
                    case 0x02025D7Cu:
                        goto L_02025D7C;
                    case 0x02025D86u:
                        goto L_02025D86;
                    case 0x02025D96u:
                        goto L_02025D96;
                    case 0x02025DCCu:
                        goto L_02025DCC;
                    case 0x02025DEAu:
                        goto L_02025DEA;
                    case 0x02025DF8u:
                        goto L_02025DF8;
                    case 0x02025E02u:
                        goto L_02025E02;
                    case 0x02025E18u:
                        goto L_02025E18;
                    case 0x02025E1Au:
                        goto L_02025E1A;
                    case 0x02025E2Eu:
                        goto L_02025E2E;
                    case 0x02025E4Au:
                        goto L_02025E4A;
                    case 0x02025E54u:
                        goto L_02025E54;
                    case 0x02025E5Au:
                        goto L_02025E5A;
                    case 0x02025E82u:
                        goto L_02025E82;
                    case 0x02025EA0u:
                        goto L_02025EA0;
                    case 0x02025EBAu:
                        goto L_02025EBA;
                    case 0x02025EBCu:
                        goto L_02025EBC;
                    case 0x02025F24u:
                        goto L_02025F24;
                    case 0x02025F3Au:
                        goto L_02025F3A;
                    case 0x02025F4Eu:
                        goto L_02025F4E;
                    case 0x02025F52u:
                        goto L_02025F52;
                    case 0x02025F54u:
                        goto L_02025F54;
                }

                // 0x02025B6A + 0x3EE = 0x02025F58. Any address from 0x02025B6A to 0x02025F57 that
                // is not listed above throws, for example 0x02025B6C.
                if ((linkValue & 0xFFFFFFFEu) - 0x02025B6Au < 0x3EEu)
                    throw JumpError("FUN_02025B68", 0x02025F56u, linkValue);
                // Any other address leaves this function; R14 is captured before IndirectJump can
                // change it.
                uint callerLink = ctx.R14;
                IndirectJump(ctx, linkValue);
                TailJump(ctx, callerLink, returnAddress);

            L_Return:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (linkValue & 1u) << 5, 255);
            }
        }
    }
}
