/*
 * Runs four passes, one per slot 0 to 3, over an array of 56-byte records whose base arrives in
 * R1, filling each record according to a mode word that arrives in R0. Mode 0 takes its data from
 * a 112-byte entry chosen through a signed byte table; mode 1 takes its data from the slot's
 * 176-byte entry and from a 112-byte entry chosen by a signed halfword in it; any other mode only
 * clears bits 5 and 6 (mask 0x60) of each record's first halfword. Both filling paths pass
 * record+4 and the 112-byte entry to FUN_0203C1A0. They then call FUN_02079760 twice to get two
 * values and their difference, and for slots 0 to 2 call FUN_020769FC and FUN_02076A8C to get a
 * difference clamped at zero. The stack frame holds the saved R3 to R7 and R14 plus 0x70 bytes of
 * locals: mask constants written once before the loop, the mode, and per-slot pointers and call
 * results. Every block charges its cost to Scheduler.Cycles, and every call records a resume point
 * so an unwind can re-enter at the block after it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

#pragma warning disable CS0164, IDE0059, CA1050, CA1861, CA2211, CA1806

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Reads the mode from R0 and the record base from R1. R3 to R7 and R13 are restored
            /// from the frame before the exit; R0 to R2 keep whatever the last block left in them.
            /// </summary>
            public static void FUN_02079798(RecompContext ctx) {
                // The value passed here is the function name's hex address written in decimal, as
                // are all the block numbers below.
                Recomp.NoteEntry(34051992);
                // The return address with bit 0 cleared. At the exit the popped return address is
                // compared with it, so a plain return is recognised whether or not its Thumb bit
                // is set.
                uint bx_ret = ctx.R14 & ~1u;
                // While an unwind is being replayed, each TakePendingResume test checks one resume
                // point, and the first match jumps straight to that block (34052088 is 0x020797F8,
                // and so on). These jumps skip the prologue, so the frame at R13 and its locals
                // must already hold the values written when the function first ran.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34052088)) goto L_020797F8;
                    if (Recomp.TakePendingResume(34052100)) goto L_02079804;
                    if (Recomp.TakePendingResume(34052102)) goto L_02079806;
                    if (Recomp.TakePendingResume(34052134)) goto L_02079826;
                    if (Recomp.TakePendingResume(34052136)) goto L_02079828;
                    if (Recomp.TakePendingResume(34052152)) goto L_02079838;
                    if (Recomp.TakePendingResume(34052214)) goto L_02079876;
                    if (Recomp.TakePendingResume(34052268)) goto L_020798AC;
                    if (Recomp.TakePendingResume(34052280)) goto L_020798B8;
                    if (Recomp.TakePendingResume(34052292)) goto L_020798C4;
                    if (Recomp.TakePendingResume(34052346)) goto L_020798FA;
                    if (Recomp.TakePendingResume(34052356)) goto L_02079904;
                    if (Recomp.TakePendingResume(34052364)) goto L_0207990C;
                    if (Recomp.TakePendingResume(34052390)) goto L_02079926;
                    if (Recomp.TakePendingResume(34052396)) goto L_0207992C;
                    if (Recomp.TakePendingResume(34052410)) goto L_0207993A;
                    if (Recomp.TakePendingResume(34052422)) goto L_02079946;
                    if (Recomp.TakePendingResume(34052488)) goto L_02079988;
                    if (Recomp.TakePendingResume(34052490)) goto L_0207998A;
                    if (Recomp.TakePendingResume(34052498)) goto L_02079992;
                    if (Recomp.TakePendingResume(34052534)) goto L_020799B6;
                    if (Recomp.TakePendingResume(34052542)) goto L_020799BE;
                    if (Recomp.TakePendingResume(34052594)) goto L_020799F2;
                    if (Recomp.TakePendingResume(34052606)) goto L_020799FE;
                    if (Recomp.TakePendingResume(34052618)) goto L_02079A0A;
                    if (Recomp.TakePendingResume(34052774)) goto L_02079AA6;
                    if (Recomp.TakePendingResume(34052780)) goto L_02079AAC;
                    if (Recomp.TakePendingResume(34052790)) goto L_02079AB6;
                    if (Recomp.TakePendingResume(34052798)) goto L_02079ABE;
                    if (Recomp.TakePendingResume(34052820)) goto L_02079AD4;
                    if (Recomp.TakePendingResume(34052830)) goto L_02079ADE;
                    if (Recomp.TakePendingResume(34052840)) goto L_02079AE8;
                    if (Recomp.TakePendingResume(34052844)) goto L_02079AEC;
                    if (Recomp.TakePendingResume(34052852)) goto L_02079AF4;
                }
                // Charges the fetches of the whole entry block up front, in groups keyed by
                // 32-byte-aligned code addresses, before any of its work runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079780, 4, true) + CPUTiming.FetchCycles(0x020797A0, 16, true) + CPUTiming.FetchCycles(0x020797C0, 16, true) + CPUTiming.FetchCycles(0x020797E0, 12, true);
                Recomp.NoteBlock(ctx, 34051992);
                // Pending scheduler events run only at this entry, at the loop head and at the
                // shared block L_02079926, so a long pass through the loop body delays them until
                // the next of those points.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34051992);

                // Pushes R3 to R7 and R14 as one 24-byte group at the new R13. R3 is saved here
                // only so the exit can restore it.
                uint sp;
                sp = ctx.R13;
                sp -= 24;
                Memory.Write32(sp + 0, ctx.R3);
                Memory.Write32(sp + 4, ctx.R4);
                Memory.Write32(sp + 8, ctx.R5);
                Memory.Write32(sp + 12, ctx.R6);
                Memory.Write32(sp + 16, ctx.R7);
                Memory.Write32(sp + 20, ctx.R14);
                // Grouped stores cost less than separate ones, so the saving is taken off the
                // cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = sp;
                // Reserves 0x70 bytes of locals. [sp+0] holds the mode, [sp+4] the slot's 176-byte
                // entry, [sp+8] a table address, and [sp+12] the record pointer. [sp+16] to
                // [sp+28] hold call results, and [sp+32] to [sp+108] hold mask and offset
                // constants.
                ctx.R13 = ctx.R13 - 0x70;
                // The mode is kept in memory because R0 is overwritten at once; every pass reloads
                // it at L_020797F8.
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = 0x1E;
                // 0x1E covers bits 1 to 4, the field that the low nibble of a byte fills after a
                // shift left by one.
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = 1;
                // R4 is the slot counter and runs from 0 to 3. Because it is 0 here, R4 - 1 gives
                // 0xFFFFFFFF for the two masks that follow.
                ctx.R4 = 0;
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                ctx.R0 = ctx.R4 - 1;
                // 0xFFFFFFFF << 10 gives 0xFFFFFC00, and 0xFFFFFFFF >> 22 gives 0x3FF. The pair
                // splits the halfword at record+2 into a low 10-bit field to replace and upper
                // bits to keep.
                ctx.R0 = ctx.R0 << 10;
                Memory.Write32(ctx.R13 + 44, ctx.R0);
                ctx.R0 = ctx.R4 - 1;
                ctx.R0 = ctx.R0 >> 22;
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052856);
                // The 598 stored first is overwritten at once: 598 + 0x72 = 712 is what stays at
                // [sp+92]. It is later added to the 176-byte entry address to reach a word whose
                // bit 2 is tested.
                ctx.R0 = 598;
                ctx.R6 = ctx.R1;
                Memory.Write32(ctx.R13 + 92, ctx.R0);
                ctx.R0 = ctx.R0 + 0x72;
                Memory.Write32(ctx.R13 + 92, ctx.R0);
                // The second set of masks, 0x1E, 0xFFFFFC00 and 0x3FF at [sp+64] to [sp+88], is
                // read only on the mode 1 path.
                ctx.R0 = 0x1E;
                Memory.Write32(ctx.R13 + 68, ctx.R0);
                Memory.Write32(ctx.R13 + 64, ctx.R0);
                ctx.R0 = 1;
                Memory.Write32(ctx.R13 + 72, ctx.R0);
                ctx.R0 = ctx.R4 - 1;
                ctx.R0 = ctx.R0 << 10;
                Memory.Write32(ctx.R13 + 88, ctx.R0);
                ctx.R0 = ctx.R4 - 1;
                ctx.R0 = ctx.R0 >> 22;
                Memory.Write32(ctx.R13 + 84, ctx.R0);
                // 0xF at [sp+80] and 0xF0 at [sp+76] clear the two lowest nibbles of the halfword
                // at record+18 before they are refilled.
                ctx.R0 = 0xF;
                Memory.Write32(ctx.R13 + 80, ctx.R0);
                ctx.R0 = 0xF0;
                Memory.Write32(ctx.R13 + 76, ctx.R0);
                // 0x60 is stored three times because each exit block that clears bits 5 and 6
                // reads its own copy at [sp+100], [sp+104] or [sp+108].
                ctx.R0 = 0x60;
                Memory.Write32(ctx.R13 + 108, ctx.R0);
                Memory.Write32(ctx.R13 + 104, ctx.R0);
                Memory.Write32(ctx.R13 + 100, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052856);
                // 598 + 0xB2 = 776 stays at [sp+96]; it is the offset from the 176-byte entry of
                // the halfword that mode 1 writes to record+48 and +52.
                ctx.R0 = 598;
                Memory.Write32(ctx.R13 + 96, ctx.R0);
                ctx.R0 = ctx.R0 + 0xB2;
                Memory.Write32(ctx.R13 + 96, ctx.R0);
                // The value 1 at [sp+56] and [sp+60] clears bit 0 of a record's first halfword,
                // and 0x60 at [sp+48] and [sp+52] clears bits 5 and 6.
                ctx.R0 = 1;
                Memory.Write32(ctx.R13 + 60, ctx.R0);
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R0 = 0x60;
                Memory.Write32(ctx.R13 + 52, ctx.R0);
                Memory.Write32(ctx.R13 + 48, ctx.R0);
                // Block: 34052088
L_020797F8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020797E0, 3, true);
                Recomp.NoteBlock(ctx, 34052088);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34052088);
                // Three-way dispatch on the mode. 0 goes to L_02079806; 1 makes mode - 1 zero and
                // goes to L_02079946; any other value, for example 2 (2 - 1 = 1, not zero), goes
                // through L_02079804 to the block that clears 0x60.
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                uint compareValue;
                compareValue = ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052102, true);
                    goto L_02079806;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020797E0, 1, true) + CPUTiming.FetchCycles(0x02079800, 1, true);
                uint s;
                uint mtemp0;
                s = ctx.R0 - 1;
                compareValue = s;
                ctx.Z = compareValue == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052100, true);
                    goto L_02079804;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052422, true);
                goto L_02079946;
                // Block: 34052100
L_02079804:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079800, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052830, true);
                goto L_02079ADE;
                // Block: 34052102
L_02079806:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079800, 6, true);
                // Mode 0 reads a signed byte for this slot from the table at 35256308. A byte of
                // 0xFF sign-extends to 0xFFFFFFFF, equals ~0 and means no entry, so the record
                // only loses bit 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052860);
                ctx.R0 = 35256308;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                compareValue = ctx.R2 - ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052134, true);
                    goto L_02079826;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079800, 7, true) + CPUTiming.FetchCycles(0x02079820, 3, true);
                // The index picks a 112-byte entry, for example index 3 gives 35261388 + 336. Byte
                // 13 of that entry indexes the byte table at 34537116, and a zero there also sends
                // the slot to the path that clears bit 0.
                ctx.R0 = 112;
                ctx.R1 = ctx.R2;
                mtemp0 = ctx.R0 * ctx.R1;
                ctx.R1 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052864);
                ctx.R0 = 35261388;
                ctx.R7 = ctx.R0 + ctx.R1;
                ctx.R1 = Memory.Read8(ctx.R7 + 13);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052868);
                ctx.R0 = 34537116;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                compareValue = ctx.R0;
                ctx.Z = compareValue == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052136, true);
                    goto L_02079828;
                }
                // Block: 34052134
L_02079826:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079820, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052410, true);
                goto L_0207993A;
                // Block: 34052136
L_02079828:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079820, 8, true);
                // The record address is base + slot * 56, for example base + 112 for slot 2. It is
                // kept at [sp+12] because R0 to R2 do not survive the call below.
                ctx.R0 = 56;
                mtemp0 = ctx.R4 * ctx.R0;
                ctx.R0 = mtemp0;
                ctx.R0 = ctx.R6 + ctx.R0;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R0 + 4;
                s = ctx.R7 + 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R1 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608, true);
                // The odd value marks a Thumb return to L_02079838. Push/PopActiveCall bracket the
                // call so an unwind can find this resume point; if the unwind cannot resume here,
                // the function returns at once and leaves its frame in place.
                ctx.R14 = 0x02079839;
                Recomp.PushActiveCall(34052152);
                Funcs.FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052152)) return;
                // Block: 34052152
L_02079838:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079820, 4, true) + CPUTiming.FetchCycles(0x02079840, 15, true);
                // The halfword at record+16 is first set from byte 14 of the 112-byte entry and
                // then masked with 0xFFDF, which clears bit 5. R1 ends up holding record+16 for
                // the optional OR below.
                ctx.R1 = Memory.Read8(ctx.R7 + 14);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R2 = Loads.Halfword(ctx.R0 + 16);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052872);
                ctx.R0 = 0xFFDF;
                ctx.R1 = ctx.R1 + 16;
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Memory.Write16(ctx.R0 + 16, (ushort)ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052876);
                // [sp+8] keeps the address of this slot's byte in a second signed table at
                // 35256324, because the byte is read again after the calls that follow.
                ctx.R0 = 35256324;
                ctx.R2 = 0;
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052876);
                ctx.R0 = 35256324;
                ctx.R2 = ~ctx.R2;
                // A second index of -1 leaves bit 5 of record+16 clear. Otherwise it picks a
                // 598-byte entry at 35265420, and bit 2 of that entry's byte 16 decides whether
                // bit 5 is set again.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                compareValue = ctx.R0 - ctx.R2;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052214, true);
                    goto L_02079876;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079840, 1, true) + CPUTiming.FetchCycles(0x02079860, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052856);
                ctx.R2 = 598;
                mtemp0 = ctx.R0 * ctx.R2;
                ctx.R2 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052880);
                ctx.R0 = 35265420;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R0 + 16);
                ctx.R0 = 4;
                compareValue = ctx.R0 & ctx.R2;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052214, true);
                    goto L_02079876;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079860, 4, true);
                // R1 still holds record+16 from the earlier add, so this OR sets bit 5 there and
                // not in the record's first halfword.
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R0 = 0x20;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 0, (ushort)ctx.R0);
                // Block: 34052214
L_02079876:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079860, 5, true) + CPUTiming.FetchCycles(0x02079880, 16, true) + CPUTiming.FetchCycles(0x020798A0, 6, true);
                // R5 keeps the record address for the rest of the pass. Bits 1 to 4 of the first
                // halfword are replaced by the low nibble of entry byte 13. For example, byte 0x37
                // becomes 0x70000000 after the shift left by 28, and then 0xE after the shift
                // right by 27.
                ctx.R0 = 56;
                ctx.R1 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R1;
                ctx.R1 = mtemp0;
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R1);
                ctx.R2 = Loads.Word(ctx.R13 + 36);
                s = ctx.R6 + ctx.R1;
                ctx.V = (int)((ctx.R6 ^ s) & (ctx.R1 ^ s)) < 0;
                ctx.R5 = s;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R7 + 13);
                ctx.R2 = ctx.R2 << 28;
                s = ctx.R2 >> 27;
                ctx.C = (ctx.R2 & 0x4000000) != 0;
                ctx.R2 = s;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R6 + ctx.R1, (ushort)ctx.R0);
                // Clearing bit 0 with the mask at [sp+32] and then ORing 1 always leaves bit 0
                // set, which marks the slot as filled on this path.
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R1);
                ctx.R2 = Loads.Word(ctx.R13 + 32);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = 1;
                s = ctx.R0 | ctx.R2;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.R0 = s;
                Memory.Write16(ctx.R6 + ctx.R1, (ushort)ctx.R0);
                // Widens halfwords of the 112-byte entry into record words. Halfword 26 goes to
                // record+20, and halfword 24 goes to both record+24 and record+28.
                ctx.R0 = Loads.Halfword(ctx.R7 + 26);
                Memory.Write32(ctx.R5 + 20, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 24);
                Memory.Write32(ctx.R5 + 28, ctx.R0);
                Memory.Write32(ctx.R5 + 24, ctx.R0);
                // The first FUN_02079760 call takes halfwords 16 and 18 of the entry as its two
                // arguments, and its R0 result is kept at [sp+20].
                ctx.R0 = Loads.Halfword(ctx.R7 + 16);
                ctx.R1 = Loads.Halfword(ctx.R7 + 18);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079760, true);
                ctx.R14 = 0x020798AD;
                Recomp.PushActiveCall(34052268);
                Funcs.FUN_02079760(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052268)) return;
                // Block: 34052268
L_020798AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798A0, 6, true);
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 16);
                ctx.R1 = Loads.Halfword(ctx.R7 + 18);
                // The second call passes the first argument plus one. R1 is reloaded from the
                // entry because the first call may have changed it.
                s = ctx.R0 + 1;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ s) & (1u ^ s)) < 0;
                ctx.R0 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079760, true);
                ctx.R14 = 0x020798B9;
                Recomp.PushActiveCall(34052280);
                Funcs.FUN_02079760(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052280)) return;
                // Block: 34052280
L_020798B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798A0, 3, true);
                // A signed comparison. If the second result is below the first, both are treated
                // as zero. For example, 10 then 7 gives 0 at record+32, and record+36 and +40 get
                // the whole word at entry+20.
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                s = ctx.R0 - ctx.R1;
                ctx.N = (int)s < 0;
                ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ s)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052292, true);
                    goto L_020798C4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798A0, 1, true) + CPUTiming.FetchCycles(0x020798C0, 2, true);
                ctx.R1 = 0;
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                // Block: 34052292
L_020798C4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798C0, 14, true) + CPUTiming.FetchCycles(0x020798E0, 8, true);
                // record+32 receives second minus first, and record+36 and +40 both receive the
                // entry's word at +20 minus the first result.
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                ctx.R0 = ctx.R0 - ctx.R1;
                Memory.Write32(ctx.R5 + 32, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R7 + 20);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R5 + 40, ctx.R0);
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                // Only the low 10 bits of record+2 are replaced, taken from halfword 16 of the
                // entry. For example, 0x0412 contributes 0x012, and bits 10 to 15 keep their old
                // value.
                ctx.R1 = Loads.Halfword(ctx.R5 + 2);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                ctx.R2 = Loads.Halfword(ctx.R7 + 16);
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 40);
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                // Reloads the second signed index through [sp+8]; -1 sends the slot to L_0207992C,
                // where bits 5 and 6 are cleared.
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = 0;
                ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                compareValue = ctx.R7 - ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052396, true);
                    goto L_0207992C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798E0, 2, true);
                // A signed test R4 >= 3, so slot 3 never reaches the difference calls and also
                // goes to L_0207992C.
                s = ctx.R4 - 3;
                ctx.N = (int)s < 0;
                ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ s)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052396, true);
                    goto L_0207992C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798E0, 3, true);
                // The index is passed in R0 to FUN_020769FC; its result is saved at [sp+24] before
                // FUN_02076A8C is called with the same index and R1 = 0.
                s = ctx.R7 + 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R0 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040316, true);
                ctx.R14 = 0x020798FB;
                Recomp.PushActiveCall(34052346);
                Funcs.FUN_020769FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052346)) return;
                // Block: 34052346
L_020798FA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020798E0, 3, true) + CPUTiming.FetchCycles(0x02079900, 2, true);
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                s = ctx.R7 + 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R0 = s;
                s = 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.R1 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460, true);
                ctx.R14 = 0x02079905;
                Recomp.PushActiveCall(34052356);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052356)) return;
                // Block: 34052356
L_02079904:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079900, 3, true);
                // Subtracts the second call's result from the saved one and clamps a negative
                // difference to zero, judged by its sign bit. For example, 5 - 8 = -3 is stored as
                // 0.
                ctx.R1 = Loads.Word(ctx.R13 + 24);
                s = ctx.R1 - ctx.R0;
                ctx.N = (int)s < 0;
                ctx.R1 = s;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052364, true);
                    goto L_0207990C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079900, 1, true);
                ctx.R1 = 0;
                // Block: 34052364
L_0207990C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079900, 10, true) + CPUTiming.FetchCycles(0x02079920, 3, true);
                // Bits 5 and 6 of the record's first halfword end as 0x20 (bit 5 set, bit 6
                // clear), and the clamped difference is stored at record+44.
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R2 = Loads.Word(ctx.R13 + 48);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = 0x20;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                Memory.Write32(ctx.R5 + 44, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052856);
                // Reads halfword 18 of the 598-byte entry chosen by the second index; the shared
                // block below stores it.
                ctx.R0 = 598;
                ctx.R1 = ctx.R7;
                mtemp0 = ctx.R0 * ctx.R1;
                ctx.R1 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052880);
                ctx.R0 = 35265420;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Halfword(ctx.R0 + 18);
                // Block: 34052390
L_02079926:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079920, 3, true);
                Recomp.NoteBlock(ctx, 34052390);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34052390);
                Memory.Write32(ctx.R5 + 52, ctx.R0);
                Memory.Write32(ctx.R5 + 48, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052844, true);
                goto L_02079AEC;
                // Block: 34052396
L_0207992C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079920, 7, true);
                // Used when the second index is -1 or the slot is 3. It clears 0x60 through the
                // pointer saved at [sp+12], because R5 may not be set yet at this point on the
                // mode 0 path.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = Loads.Halfword(ctx.R0 + 0);
                ctx.R0 = Loads.Word(ctx.R13 + 52);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Memory.Write16(ctx.R0 + 0, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052844, true);
                goto L_02079AEC;
                // Block: 34052410
L_0207993A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079920, 3, true) + CPUTiming.FetchCycles(0x02079940, 3, true);
                // R2 keeps slot * 56 so the shared store at L_02079AE8 writes to the same record.
                // R0 = 1 makes that block clear bit 0.
                ctx.R0 = 56;
                ctx.R2 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R2;
                ctx.R2 = mtemp0;
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R2);
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052840, true);
                goto L_02079AE8;
                // Block: 34052422
L_02079946:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079940, 13, true) + CPUTiming.FetchCycles(0x02079960, 6, true);
                // Mode 1 clears bit 0 first, so a slot that fails any check below stays unmarked.
                // R5 holds the record for the rest of the pass.
                ctx.R0 = 56;
                ctx.R2 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R2;
                ctx.R2 = mtemp0;
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R2);
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                ctx.R5 = ctx.R6 + ctx.R2;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R6 + ctx.R2, (ushort)ctx.R1);
                // The slot's 176-byte entry is at 35282664 + slot * 176, kept at [sp+4]. The
                // signed halfword at its offset 2 is compared with 2 - 3 = -1, which means no
                // 112-byte entry.
                ctx.R0 = 176;
                ctx.R1 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R1;
                ctx.R1 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052884);
                ctx.R0 = 35282664;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 2;
                ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 - 3;
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                compareValue = ctx.R2 - ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052488, true);
                    goto L_02079988;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079960, 10, true);
                // As in mode 0, the index picks a 112-byte entry, and byte 13 of it must select a
                // nonzero byte in the table at 34537116.
                ctx.R0 = 112;
                ctx.R1 = ctx.R2;
                mtemp0 = ctx.R0 * ctx.R1;
                ctx.R1 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052864);
                ctx.R0 = 35261388;
                ctx.R7 = ctx.R0 + ctx.R1;
                ctx.R1 = Memory.Read8(ctx.R7 + 13);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052868);
                ctx.R0 = 34537116;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
                compareValue = ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052488, true);
                    goto L_02079988;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079980, 4, true);
                // Byte 6 of the 176-byte entry must equal exactly 1; any other value ends the
                // slot's pass with only bit 0 cleared.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Memory.Read8(ctx.R0 + 6);
                compareValue = ctx.R0 - 1;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052490, true);
                    goto L_0207998A;
                }
                // Block: 34052488
L_02079988:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079980, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052844, true);
                goto L_02079AEC;
                // Block: 34052490
L_0207998A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079980, 4, true);
                // FUN_0203C1A0 gets the same arguments as in mode 0: record+4 and the 112-byte
                // entry.
                ctx.R0 = ctx.R5 + 4;
                s = ctx.R7 + 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R1 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608, true);
                ctx.R14 = 0x02079993;
                Recomp.PushActiveCall(34052498);
                Funcs.FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052498)) return;
                // Block: 34052498
L_02079992:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079980, 7, true) + CPUTiming.FetchCycles(0x020799A0, 3, true);
                // record+16 takes the low 16 bits of the word at offset 8 of the 176-byte entry,
                // and then bit 5 is cleared with 0xFFDF.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R5 + 16);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052872);
                ctx.R0 = 0xFFDF;
                ctx.R0 = ctx.R0 & ctx.R1;
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                // A byte 13 value of 54 leaves bits 1 to 4 of the first halfword zero. Any other
                // value fills them with its low nibble shifted left by one, as in mode 0.
                ctx.R2 = Memory.Read8(ctx.R7 + 13);
                compareValue = ctx.R2 - 54;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052534, true);
                    goto L_020799B6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020799A0, 8, true);
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R1 = Loads.Word(ctx.R13 + 64);
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R1 = ctx.R2 << 28;
                ctx.R1 = ctx.R1 >> 27;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052542, true);
                goto L_020799BE;
                // Block: 34052534
L_020799B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020799A0, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = Loads.Word(ctx.R13 + 68);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R5, (ushort)ctx.R1);
                // Block: 34052542
L_020799BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020799A0, 1, true) + CPUTiming.FetchCycles(0x020799C0, 16, true) + CPUTiming.FetchCycles(0x020799E0, 9, true);
                // Sets bit 0 to mark the slot as filled. R1 keeps the record address for the word
                // stores below.
                ctx.R0 = 56;
                mtemp0 = ctx.R4 * ctx.R0;
                ctx.R0 = mtemp0;
                ctx.R3 = Loads.Halfword(ctx.R6 + ctx.R0);
                ctx.R2 = Loads.Word(ctx.R13 + 72);
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R3 = ctx.R3 & ~ctx.R2;
                ctx.R2 = 1;
                ctx.R2 = ctx.R2 | ctx.R3;
                Memory.Write16(ctx.R6 + ctx.R0, (ushort)ctx.R2);
                // record+20 is filled from halfword 0x4A of the 176-byte entry, and record+24 and
                // +28 from halfword 0x48. R0 reaches offset 0x48 through a separate add from the
                // entry address.
                ctx.R0 = 176;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052884);
                ctx.R2 = 35282664;
                mtemp0 = ctx.R4 * ctx.R0;
                ctx.R0 = mtemp0;
                ctx.R2 = ctx.R2 + ctx.R0;
                ctx.R2 = ctx.R2 + 0x4A;
                ctx.R2 = Loads.Halfword(ctx.R2);
                Memory.Write32(ctx.R1 + 20, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052884);
                ctx.R2 = 35282664;
                ctx.R0 = ctx.R2 + ctx.R0;
                s = ctx.R0 + 0x48;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ s) & (0x48u ^ s)) < 0;
                ctx.R0 = s;
                ctx.R0 = Loads.Halfword(ctx.R0);
                Memory.Write32(ctx.R1 + 28, ctx.R0);
                Memory.Write32(ctx.R1 + 24, ctx.R0);
                // The same pair of FUN_02079760 calls as in mode 0, taking halfwords 16 and 18 of
                // the 112-byte entry, with the first result kept at [sp+16].
                ctx.R0 = Loads.Halfword(ctx.R7 + 16);
                ctx.R1 = Loads.Halfword(ctx.R7 + 18);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079760, true);
                ctx.R14 = 0x020799F3;
                Recomp.PushActiveCall(34052594);
                Funcs.FUN_02079760(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052594)) return;
                // Block: 34052594
L_020799F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020799E0, 6, true);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 16);
                ctx.R1 = Loads.Halfword(ctx.R7 + 18);
                s = ctx.R0 + 1;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ s) & (1u ^ s)) < 0;
                ctx.R0 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02079760, true);
                ctx.R14 = 0x020799FF;
                Recomp.PushActiveCall(34052606);
                Funcs.FUN_02079760(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052606)) return;
                // Block: 34052606
L_020799FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020799E0, 1, true) + CPUTiming.FetchCycles(0x02079A00, 2, true);
                // The same signed clamp as in mode 0: a second result below the first zeroes both.
                ctx.R1 = Loads.Word(ctx.R13 + 16);
                s = ctx.R0 - ctx.R1;
                ctx.N = (int)s < 0;
                ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ s)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052618, true);
                    goto L_02079A0A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079A00, 3, true);
                ctx.R1 = 0;
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 16, ctx.R1);
                // Block: 34052618
L_02079A0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079A00, 11, true) + CPUTiming.FetchCycles(0x02079A20, 16, true) + CPUTiming.FetchCycles(0x02079A40, 16, true) + CPUTiming.FetchCycles(0x02079A60, 16, true) + CPUTiming.FetchCycles(0x02079A80, 7, true);
                // R1 is recomputed as the record address because R1 was overwritten by the calls;
                // the three words at +32, +36 and +40 are then stored as in mode 0.
                ctx.R1 = 56;
                ctx.R2 = Loads.Word(ctx.R13 + 16);
                mtemp0 = ctx.R4 * ctx.R1;
                ctx.R1 = mtemp0;
                ctx.R1 = ctx.R6 + ctx.R1;
                ctx.R0 = ctx.R0 - ctx.R2;
                Memory.Write32(ctx.R1 + 32, ctx.R0);
                ctx.R2 = Loads.Word(ctx.R7 + 20);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = ctx.R2 - ctx.R0;
                Memory.Write32(ctx.R1 + 40, ctx.R0);
                Memory.Write32(ctx.R1 + 36, ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R2;
                ctx.R2 = mtemp0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052884);
                ctx.R0 = 35282664;
                // R3 holds the 176-byte entry from here on. The low 10 bits of record+2 come from
                // its halfword at 0x46, and the masks at [sp+84] and [sp+88] keep the upper bits.
                ctx.R3 = ctx.R0 + ctx.R2;
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                ctx.R0 = Loads.Word(ctx.R13 + 88);
                ctx.R7 = ctx.R2;
                ctx.R7 = ctx.R7 & ctx.R0;
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 + 0x46;
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 84);
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R7;
                Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
                // Packs the low nibbles of entry bytes 29, 30, 31 and 32 into bits 0-3, 4-7, 8-11
                // and 12-15 of record+18, one field at a time. For example, bytes 1, 2, 3 and 4
                // give 0x4321.
                ctx.R7 = Loads.Halfword(ctx.R1 + 18);
                ctx.R0 = Loads.Word(ctx.R13 + 80);
                ctx.R2 = Memory.Read8(ctx.R3 + 29);
                ctx.R7 = ctx.R7 & ~ctx.R0;
                ctx.R0 = 15;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R7;
                Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 18);
                ctx.R2 = Loads.Word(ctx.R13 + 76);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R3 + 30);
                ctx.R2 = ctx.R2 << 28;
                ctx.R2 = ctx.R2 >> 24;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R1 + 18);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052888);
                ctx.R0 = 0xFFFFF0FF;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R3 + 31);
                ctx.R3 = ctx.R3 + 32;
                ctx.R2 = ctx.R2 << 28;
                ctx.R2 = ctx.R2 >> 20;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
                ctx.R2 = Loads.Halfword(ctx.R1 + 18);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052892);
                ctx.R0 = 0xFFFF0FFF;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R2 = Memory.Read8(ctx.R3 + 0);
                ctx.R2 = ctx.R2 << 28;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
                // The same second-index checks as in mode 0: a -1 byte or slot 3 goes to
                // L_02079AD4, which only clears 0x60.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34052876);
                ctx.R0 = 35256324;
                ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R0 = 0;
                ctx.R0 = ~ctx.R0;
                compareValue = ctx.R7 - ctx.R0;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052820, true);
                    goto L_02079AD4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079A80, 2, true);
                s = ctx.R4 - 3;
                ctx.N = (int)s < 0;
                ctx.V = (int)((ctx.R4 ^ 3u) & (ctx.R4 ^ s)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052820, true);
                    goto L_02079AD4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079A80, 6, true);
                // Reads the word at the 176-byte entry plus 712, the offset held at [sp+92]. If
                // its bit 2 is set, bit 5 of record+16 is set.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 92);
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = 4;
                compareValue = ctx.R0 & ctx.R1;
                ctx.Z = compareValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052774, true);
                    goto L_02079AA6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079A80, 1, true) + CPUTiming.FetchCycles(0x02079AA0, 3, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 16);
                ctx.R0 = 32;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                // Block: 34052774
L_02079AA6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AA0, 3, true);
                // The same FUN_020769FC and FUN_02076A8C pair as in mode 0. Here the clamped
                // difference is left in R0, not R1.
                s = ctx.R7 + 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R0 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040316, true);
                ctx.R14 = 0x02079AAD;
                Recomp.PushActiveCall(34052780);
                Funcs.FUN_020769FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052780)) return;
                // Block: 34052780
L_02079AAC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AA0, 5, true);
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                s = ctx.R7 + 0;
                ctx.C = s < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ s) & (0u ^ s)) < 0;
                ctx.R0 = s;
                s = 0;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.R1 = s;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040460, true);
                ctx.R14 = 0x02079AB7;
                Recomp.PushActiveCall(34052790);
                Funcs.FUN_02076A8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34052790)) return;
                // Block: 34052790
L_02079AB6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AA0, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                s = ctx.R1 - ctx.R0;
                ctx.N = (int)s < 0;
                ctx.R0 = s;
                if (!ctx.N) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052798, true);
                    goto L_02079ABE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AA0, 1, true);
                ctx.R0 = 0;
                // Block: 34052798
L_02079ABE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AA0, 1, true) + CPUTiming.FetchCycles(0x02079AC0, 10, true);
                // Sets bits 5 and 6 to 0x20 and stores the difference at record+44. The halfword
                // at offset 776 of the 176-byte entry (from [sp+96]) is then loaded for the shared
                // stores at L_02079926.
                ctx.R2 = Loads.Halfword(ctx.R5 + 0);
                ctx.R1 = Loads.Word(ctx.R13 + 100);
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = 32;
                ctx.R1 = ctx.R1 | ctx.R2;
                Memory.Write16(ctx.R5 + 0, (ushort)ctx.R1);
                Memory.Write32(ctx.R5 + 44, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 96);
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052390, true);
                goto L_02079926;
                // Block: 34052820
L_02079AD4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AC0, 5, true);
                // Used when the second index is -1 or the slot is 3. It clears 0x60 through R5,
                // which on this path already holds the record.
                ctx.R1 = Loads.Halfword(ctx.R5 + 0);
                ctx.R0 = Loads.Word(ctx.R13 + 104);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R5, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052844, true);
                goto L_02079AEC;
                // Block: 34052830
L_02079ADE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AC0, 1, true) + CPUTiming.FetchCycles(0x02079AE0, 4, true);
                // Modes other than 0 and 1 only prepare mask 0x60 and the record offset, and then
                // fall into the shared clear below.
                ctx.R0 = 56;
                ctx.R2 = ctx.R4;
                mtemp0 = ctx.R0 * ctx.R2;
                ctx.R2 = mtemp0;
                ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R2);
                ctx.R0 = Loads.Word(ctx.R13 + 108);
                // Block: 34052840
L_02079AE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AE0, 2, true);
                // Clears the bits of R0 in the halfword at R6 + R2. The mask is bit 0 when coming
                // from L_0207993A and 0x60 when coming from L_02079ADE.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R6 + ctx.R2, (ushort)ctx.R1);
                // Block: 34052844
L_02079AEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AE0, 3, true);
                // A signed comparison with 4 ends the loop once R4 reaches 4, so slots 0 to 3 each
                // get exactly one pass.
                ctx.R4 = ctx.R4 + 1;
                s = ctx.R4 - 4;
                ctx.N = (int)s < 0;
                ctx.Z = s == 0;
                ctx.C = ctx.R4 >= 4;
                ctx.V = (int)((ctx.R4 ^ 4u) & (ctx.R4 ^ s)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34052852, true);
                    goto L_02079AF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02079AE0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34052088, true);
                goto L_020797F8;
                // Block: 34052852
L_02079AF4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02079AE0, 2, true);
                // Releases the locals, then restores R3 to R7 and reads the saved return address
                // from the same 24-byte group.
                ctx.R13 = ctx.R13 + 0x70;
                sp = ctx.R13;
                ctx.R3 = Memory.Read32(sp + 0);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                uint saved_pc = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24;
                // The jump cost depends on the return address's Thumb bit. A return address equal
                // to the entry return address, ignoring bit 0, ends the function normally through
                // bx_exit.
                Scheduler.Cycles += CPUTiming.JumpCycles(saved_pc, (saved_pc & 1) != 0);
                if ((saved_pc & ~1U) == bx_ret) goto bx_exit;
                // A return address that names a block of this function jumps straight to it, so
                // the label list must cover every block start the code can return to.
                uint _ji_pc = saved_pc & ~1U;
                if (_ji_pc == 34052088U) goto L_020797F8;
                if (_ji_pc == 34052100U) goto L_02079804;
                if (_ji_pc == 34052102U) goto L_02079806;
                if (_ji_pc == 34052134U) goto L_02079826;
                if (_ji_pc == 34052136U) goto L_02079828;
                if (_ji_pc == 34052214U) goto L_02079876;
                if (_ji_pc == 34052292U) goto L_020798C4;
                if (_ji_pc == 34052364U) goto L_0207990C;
                if (_ji_pc == 34052390U) goto L_02079926;
                if (_ji_pc == 34052396U) goto L_0207992C;
                if (_ji_pc == 34052410U) goto L_0207993A;
                if (_ji_pc == 34052422U) goto L_02079946;
                if (_ji_pc == 34052488U) goto L_02079988;
                if (_ji_pc == 34052490U) goto L_0207998A;
                if (_ji_pc == 34052534U) goto L_020799B6;
                if (_ji_pc == 34052542U) goto L_020799BE;
                if (_ji_pc == 34052618U) goto L_02079A0A;
                if (_ji_pc == 34052774U) goto L_02079AA6;
                if (_ji_pc == 34052798U) goto L_02079ABE;
                if (_ji_pc == 34052820U) goto L_02079AD4;
                if (_ji_pc == 34052830U) goto L_02079ADE;
                if (_ji_pc == 34052840U) goto L_02079AE8;
                if (_ji_pc == 34052844U) goto L_02079AEC;
                if (_ji_pc == 34052852U) goto L_02079AF4;
                // Any other address from 34051994 up to 902 bytes past it lies inside the function
                // but is not a block start, so it throws. The unsigned subtraction also wraps
                // lower addresses to large values, so they fail this test.
                if (_ji_pc - 34051994U < 902U) throw Recomp.JumpError("FUN_02079798", 34052854U, saved_pc);
                // An address outside the function continues through IndirectJump. TailJump then
                // gets the R14 captured before that jump together with bx_ret.
                uint saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, saved_pc);
                Recomp.TailJump(ctx, saved_lr, bx_ret);
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address; every
                // other CPSR bit is written back unchanged.
                bx_exit:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (saved_pc & 1) << 5, 0xFF);
            }

        }
    }
}
