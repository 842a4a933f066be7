/*
 * Runs the Thumb routine at ARM9 address 0x02044824 on the emulated registers in ctx and emulated
 * memory, and charges fetch, literal-load and branch cycles to the Scheduler as it goes. It reads
 * a two-byte table entry chosen by R0, builds one 24-byte record on its stack per count through
 * three helper calls, and copies those records into a block returned by FUN_0206BF14. It then sets
 * several global words and polls a halfword at a fixed address in a loop until bit 1 or bit 0 is
 * seen. Every helper call is bracketed by PushActiveCall/PopActiveCall and followed by an unwind
 * check, and its labels let a pending resume re-enter partway through the body. R0 on return holds
 * word 4 of a record picked by a global index, or 0xFFFFFFFF when bit 1 of the polled halfword is
 * set at exit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and the result pass through ctx. R0 selects the table entry. R1 is saved at
        /// sp+4 and is only ever tested for zero. R4–R7 are reloaded from the frame on exit.
        /// </summary>
        public static void FUN_02044824(RecompContext ctx)
        {
            // This runs before the resume dispatch, so it happens on both a fresh entry and a
            // resumed one.
            Recomp.NoteEntry(0x02044824);
            // Bit 0 of R14 only marks Thumb state, so it is cleared here. The epilogue compares
            // the popped pc with this value to tell a normal return from a jump elsewhere.
            uint _returnAddress = ctx.R14 & ~1u;
            // With a resume pending, the prologue is skipped and control goes straight to the
            // label after the interrupted call or to a block head. TakePendingResume is tried for
            // each candidate in address order until one matches; if none matches, execution falls
            // through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0204483a)) goto L_0204483a;
                if (Recomp.TakePendingResume(0x02044844)) goto L_02044844;
                if (Recomp.TakePendingResume(0x02044850)) goto L_02044850;
                if (Recomp.TakePendingResume(0x02044864)) goto L_02044864;
                if (Recomp.TakePendingResume(0x02044876)) goto L_02044876;
                if (Recomp.TakePendingResume(0x0204487a)) goto L_0204487a;
                if (Recomp.TakePendingResume(0x02044892)) goto L_02044892;
                if (Recomp.TakePendingResume(0x0204489c)) goto L_0204489c;
                if (Recomp.TakePendingResume(0x020448ba)) goto L_020448ba;
                if (Recomp.TakePendingResume(0x020448e4)) goto L_020448e4;
                if (Recomp.TakePendingResume(0x020448f6)) goto L_020448f6;
                if (Recomp.TakePendingResume(0x0204490a)) goto L_0204490a;
                if (Recomp.TakePendingResume(0x02044910)) goto L_02044910;
                if (Recomp.TakePendingResume(0x02044914)) goto L_02044914;
                if (Recomp.TakePendingResume(0x0204492e)) goto L_0204492e;
                if (Recomp.TakePendingResume(0x02044930)) goto L_02044930;
                if (Recomp.TakePendingResume(0x0204494a)) goto L_0204494a;
                if (Recomp.TakePendingResume(0x0204495e)) goto L_0204495e;
                if (Recomp.TakePendingResume(0x02044964)) goto L_02044964;
                if (Recomp.TakePendingResume(0x0204496c)) goto L_0204496c;
                if (Recomp.TakePendingResume(0x0204497a)) goto L_0204497a;
                if (Recomp.TakePendingResume(0x02044982)) goto L_02044982;
                if (Recomp.TakePendingResume(0x0204498c)) goto L_0204498c;
                if (Recomp.TakePendingResume(0x02044994)) goto L_02044994;
                if (Recomp.TakePendingResume(0x0204499a)) goto L_0204499a;
                if (Recomp.TakePendingResume(0x020449a4)) goto L_020449a4;
                if (Recomp.TakePendingResume(0x020449aa)) goto L_020449aa;
                if (Recomp.TakePendingResume(0x020449ae)) goto L_020449ae;
                if (Recomp.TakePendingResume(0x020449be)) goto L_020449be;
                if (Recomp.TakePendingResume(0x020449d4)) goto L_020449d4;
                if (Recomp.TakePendingResume(0x020449dc)) goto L_020449dc;
                if (Recomp.TakePendingResume(0x020449e4)) goto L_020449e4;
                if (Recomp.TakePendingResume(0x020449ea)) goto L_020449ea;
                if (Recomp.TakePendingResume(0x020449ec)) goto L_020449ec;
                if (Recomp.TakePendingResume(0x020449f0)) goto L_020449f0;
                if (Recomp.TakePendingResume(0x020449f2)) goto L_020449f2;
                if (Recomp.TakePendingResume(0x02044a10)) goto L_02044a10;
                if (Recomp.TakePendingResume(0x02044a14)) goto L_02044a14;
                if (Recomp.TakePendingResume(0x02044a1c)) goto L_02044a1c;
            }
            // Charges fetch cost for the 11 two-byte instructions from 0x02044824 to the branch.
            // The first argument is the 32-byte-aligned region those instructions lie in, which is
            // why blocks that cross a region boundary add two FetchCycles terms.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044820, 11, true);
            Recomp.NoteBlock(ctx, 0x02044824);
            // Pending scheduler events are serviced here once the cycle count reaches NextEvent.
            // Only block heads that can be looped to or resumed at carry this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02044824);
            // Push {R4-R7, LR}: five words are stored upward from sp-20, lowest register at the
            // lowest address, in the same order the epilogue reads them back.
            uint sp = ctx.R13;
            uint sp31 = sp - 20u;
            Memory.Write32(sp31, ctx.R4);
            Memory.Write32(sp31 + 4, ctx.R5);
            Memory.Write32(sp31 + 8, ctx.R6);
            Memory.Write32(sp31 + 12, ctx.R7);
            Memory.Write32(sp31 + 16, ctx.R14);
            // The five stores form one sequential burst, so the sequential-access saving is
            // subtracted instead of costing each store as a separate access.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp31, 5, true);
            ctx.R13 = sp - 20;
            // Reserves 204 bytes of locals. sp+0 is an argument word for FUN_020CCAA0, sp+4 holds
            // the caller's R1, sp+8 the record count, sp+12 onward a buffer that callees fill, and
            // sp+60 onward the 24-byte records. The area from sp+60 to the end of the 204 bytes
            // fits six records.
            ctx.R13 -= 204u;
            // The caller's R1 is kept here. After the bit 0 branch of the poll, a zero in this
            // word skips the whole second FUN_02044AAC sequence.
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // Table entries are two bytes long, so the index is doubled. R0 = 3 gives offset 6,
            // and the two byte loads below read bytes 7 and 6 of the table.
            ctx.R1 = ctx.R0 << 1;
            // The constant comes from a PC-relative literal word, so the read of that word is
            // charged before the value is set directly. The same pattern recurs before each large
            // constant below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a28);
            ctx.R0 = 34591137u;
            ctx.R4 = 0u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // The second byte of the entry is the record count. It is parked at sp+8 because R0 is
            // reused, and both loops reload it on every test.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a2c);
            ctx.R0 = 34591136u;
            // The first byte of the entry is a base number held in R6. Each record index is added
            // to it to form the item passed to FUN_02044AAC.
            ctx.R6 = Memory.Read8(ctx.R0 + ctx.R1);
            // The loop is entered at its test, so a count of zero builds no records.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204487a, true);
            goto L_0204487a;
            // Loop body, once for each record index R4 from 0. It fetches data for item R6+R4 into
            // the buffer at sp+16, then derives the record's three words from that buffer.
            L_0204483a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044820, 3, true) + CPUTiming.FetchCycles(0x02044840, 2, true);
            Recomp.NoteBlock(ctx, 0x0204483a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204483a);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a30);
            ctx.R0 = 34809320u;
            uint value82 = ctx.R6;
            uint value83 = ctx.R4;
            uint value84 = value82 + value83;
            // Thumb ADDS updates all four flags. C is set when the unsigned sum wraps, and V is
            // set when both operands share a sign that the result lacks.
            ctx.N = (value84 & 2147483648u) != 0;
            ctx.Z = value84 == 0;
            ctx.C = value84 < value82;
            ctx.V = (int)((value82 ^ value84) & (value83 ^ value84)) < 0;
            ctx.R1 = value84;
            // R2 points the callee at the buffer at sp+16. Later blocks read its byte at sp+16 and
            // its halfword at sp+22.
            ctx.R2 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044aac, true);
            // Bit 0 in the return address marks a Thumb return. PushActiveCall records the call
            // site without that bit, and that address is the one an unwind can resume at.
            ctx.R14 = 0x02044845;
            Recomp.PushActiveCall(0x02044844);
            Funcs.FUN_02044AAC(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame either continues at the label below,
            // when TryResumeAt accepts this address, or returns at once and leaves the unwind to
            // its own caller. Every call in this routine is followed by the same check.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044844)) return;
            L_02044844:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044840, 6, true);
            // FUN_020765C0 gets the buffer at sp+20, the byte at sp+16 that FUN_02044AAC left, and
            // 1.
            ctx.R1 = ctx.R13 + 12u;
            ctx.R1 = Memory.Read8(ctx.R1 + 4u);
            ctx.R0 = ctx.R13 + 20u;
            // The move-immediate form sets N and Z only; C and V keep their earlier values.
            uint value85 = 1u;
            ctx.N = (value85 & 2147483648u) != 0;
            ctx.Z = value85 == 0;
            ctx.R2 = value85;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020765c0, true);
            ctx.R14 = 0x02044851;
            Recomp.PushActiveCall(0x02044850);
            Funcs.FUN_020765C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044850)) return;
            L_02044850:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044840, 8, true) + CPUTiming.FetchCycles(0x02044860, 2, true);
            // R7 = R4 * 24 is the byte offset of this record. Index 2 gives 48, so that record
            // starts at sp+108.
            ctx.R0 = 24u;
            ctx.R7 = ctx.R4;
            uint result86 = ctx.R0 * ctx.R7;
            ctx.R7 = result86;
            ctx.R0 = ctx.R13 + 60u;
            uint value87 = ctx.R0;
            uint value88 = ctx.R7;
            uint value89 = value87 + value88;
            ctx.C = value89 < value87;
            ctx.V = (int)((value87 ^ value89) & (value88 ^ value89)) < 0;
            ctx.R5 = value89;
            ctx.R0 = ctx.R13 + 12u;
            // The halfword at sp+22 in the filled buffer, with R1 = 0, is the input to
            // FUN_0203D120. Its result becomes word 0 of the record.
            ctx.R0 = Loads.Halfword(ctx.R0 + 10u);
            uint value90 = 0u;
            ctx.N = (value90 & 2147483648u) != 0;
            ctx.Z = value90 == 0;
            ctx.R1 = value90;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203d120, true);
            ctx.R14 = 0x02044865;
            Recomp.PushActiveCall(0x02044864);
            Funcs.FUN_0203D120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044864)) return;
            L_02044864:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044860, 9, true);
            ctx.R1 = ctx.R13 + 60u;
            // Word 0 of the record is addressed as sp+60+R7, the same slot R5 points at.
            Memory.Write32(ctx.R1 + ctx.R7, ctx.R0);
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = Memory.Read8(ctx.R0 + 4u);
            ctx.R0 = 21u;
            // Word 4 of the record is the byte read from sp+16. That byte minus 12 then goes to
            // FUN_020C9E54 with R0 = 21; a byte of 5 wraps to 0xFFFFFFF7.
            Memory.Write32(ctx.R5 + 4u, ctx.R1);
            uint value91 = ctx.R1;
            uint value92 = 12u;
            uint value93 = value91 - value92;
            ctx.N = (value93 & 2147483648u) != 0;
            ctx.Z = value93 == 0;
            // For SUBS, C means no borrow (first operand at least the second, unsigned). V is set
            // when the operands differ in sign and the result's sign differs from the first
            // operand.
            ctx.C = value91 >= value92;
            ctx.V = (int)((value91 ^ value92) & (value91 ^ value93)) < 0;
            ctx.R1 = value93;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e54, true);
            ctx.R14 = 0x02044877;
            Recomp.PushActiveCall(0x02044876);
            Funcs.FUN_020C9E54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044876)) return;
            L_02044876:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044860, 2, true);
            // Word 8 of the record is FUN_020C9E54's result, after which the index advances.
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            ctx.R4++;
            L_0204487a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044860, 3, true);
            // Loop test: the count is reloaded from sp+8 and compared as signed. With count 3, R4
            // = 2 gives 0xFFFFFFFF (N set, V clear) and loops again; R4 = 3 gives zero and falls
            // through.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint value94 = ctx.R4;
            uint value95 = ctx.R0;
            uint value96 = value94 - value95;
            ctx.N = (value96 & 2147483648u) != 0;
            ctx.V = (int)((value94 ^ value95) & (value94 ^ value96)) < 0;
            // N differing from V after the subtraction means signed less-than, the BLT condition.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204483a, true);
                goto L_0204483a;
            }
            // With the records built, FUN_0206BF14 is called on the word loaded from a fixed
            // address plus 528 (33 << 4), with R1 = 1 and R2 = 137. Its result is the destination
            // base for the copy loop.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044880, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a34);
            ctx.R0 = 35250668u;
            ctx.R2 = 137u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33u;
            ctx.R0 <<= 4;
            uint value97 = ctx.R1;
            uint value98 = ctx.R0;
            uint value99 = value97 + value98;
            ctx.C = value99 < value97;
            ctx.V = (int)((value97 ^ value99) & (value98 ^ value99)) < 0;
            ctx.R0 = value99;
            uint value100 = 1u;
            ctx.N = (value100 & 2147483648u) != 0;
            ctx.Z = value100 == 0;
            ctx.R1 = value100;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14, true);
            ctx.R14 = 0x02044893;
            Recomp.PushActiveCall(0x02044892);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044892)) return;
            L_02044892:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044880, 5, true);
            // R3 keeps the returned base and R7 the record array at sp+60. R5 indexes records, and
            // R4 counts the copies made.
            ctx.R3 = ctx.R0;
            ctx.R4 = 0u;
            ctx.R5 = 0u;
            ctx.R7 = ctx.R13 + 60u;
            // As in the first loop, entry is at the test, so nothing is copied when the count is
            // zero.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020448ba, true);
            goto L_020448ba;
            L_0204489c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044880, 2, true) + CPUTiming.FetchCycles(0x020448a0, 13, true);
            Recomp.NoteBlock(ctx, 0x0204489c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204489c);
            // Copies words 0, 4 and 8 of source record R5 (24-byte stride from sp+60) to offsets
            // 32, 36 and 40 of destination slot R5 (48-byte stride from R3). Index 1 reads sp+84,
            // sp+88 and sp+92 and writes R3+80, R3+84 and R3+88.
            ctx.R0 = 24u;
            ctx.R1 = ctx.R5;
            uint result101 = ctx.R0 * ctx.R1;
            ctx.R1 = result101;
            ctx.R0 = 48u;
            uint result102 = ctx.R5 * ctx.R0;
            ctx.R0 = result102;
            ctx.R2 = ctx.R7 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R7 + ctx.R1);
            ctx.R0 = ctx.R3 + ctx.R0;
            Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + 4u);
            // R4 and R5 rise together, so R4 equals the count when the loop ends. R4 is stored and
            // reused after the loop.
            ctx.R4++;
            Memory.Write32(ctx.R0 + 36u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2 + 8u);
            ctx.R5++;
            Memory.Write32(ctx.R0 + 40u, ctx.R1);
            L_020448ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020448a0, 3, true);
            // Same signed test as the first loop, against the count reloaded from sp+8.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint value103 = ctx.R5;
            uint value104 = ctx.R0;
            uint value105 = value103 - value104;
            ctx.N = (value105 & 2147483648u) != 0;
            ctx.V = (int)((value103 ^ value104) & (value103 ^ value105)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204489c, true);
                goto L_0204489c;
            }
            // Stores the copy count at the loaded pointer plus 560 (35 << 4).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020448c0, 16, true) + CPUTiming.FetchCycles(0x020448e0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a34);
            ctx.R2 = 35250668u;
            ctx.R1 = 35u;
            ctx.R0 = Loads.Word(ctx.R2);
            ctx.R1 <<= 4;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
            // Looks up a word in a table of 4-byte entries at index count - 1, so a count of 3
            // reads offset 8. The word is stored at R3 + 324, which is 560 - 236.
            ctx.R0 = ctx.R4 - 1u;
            ctx.R5 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a38);
            ctx.R0 = 34592392u;
            ctx.R5 = Loads.Word(ctx.R0 + ctx.R5);
            ctx.R0 = ctx.R1;
            ctx.R0 -= 236u;
            Memory.Write32(ctx.R3 + ctx.R0, ctx.R5);
            // The pointer is reloaded because R0 was overwritten. R1 drops back to 528, so
            // FUN_0206A638 gets the same pointer-plus-528 argument FUN_0206BF14 got, here with R1
            // = 1.
            ctx.R0 = Loads.Word(ctx.R2);
            ctx.R1 -= 32u;
            uint value106 = ctx.R0;
            uint value107 = ctx.R1;
            uint value108 = value106 + value107;
            ctx.C = value108 < value106;
            ctx.V = (int)((value106 ^ value108) & (value107 ^ value108)) < 0;
            ctx.R0 = value108;
            uint value109 = 1u;
            ctx.N = (value109 & 2147483648u) != 0;
            ctx.Z = value109 == 0;
            ctx.R1 = value109;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x020448e5;
            Recomp.PushActiveCall(0x020448e4);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020448e4)) return;
            L_020448e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020448e0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a3c);
            // Read-modify-write of the byte at a fixed address plus 4: bit 1 is set and every
            // other bit is kept.
            ctx.R1 = 34809040u;
            ctx.R0 = 2u;
            ctx.R2 = Memory.Read8(ctx.R1 + 4u);
            // R5 is zeroed here. It is written to a global after the FUN_0205C7B4 call, which gets
            // R0 = 0.
            ctx.R5 = 0u;
            ctx.R0 |= ctx.R2;
            Memory.Write8(ctx.R1 + 4u, (byte)ctx.R0);
            uint value110 = 0u;
            ctx.N = (value110 & 2147483648u) != 0;
            ctx.Z = value110 == 0;
            ctx.R0 = value110;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
            ctx.R14 = 0x020448f7;
            Recomp.PushActiveCall(0x020448f6);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020448f6)) return;
            L_020448f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020448e0, 5, true) + CPUTiming.FetchCycles(0x02044900, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a40);
            ctx.R0 = 35276904u;
            // The copy count in R4 plus 83 goes to the first of three globals. The other two
            // receive 16 and the zero in R5.
            uint value111 = ctx.R4;
            uint value112 = 83u;
            uint value113 = value111 + value112;
            ctx.C = value113 < value111;
            ctx.V = (int)((value111 ^ value113) & (value112 ^ value113)) < 0;
            ctx.R4 = value113;
            Memory.Write32(ctx.R0, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a44);
            ctx.R0 = 35276856u;
            uint value114 = 16u;
            ctx.N = (value114 & 2147483648u) != 0;
            ctx.Z = value114 == 0;
            ctx.R1 = value114;
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a48);
            ctx.R0 = 35276832u;
            // This global, at 35276832, is read again later as the record index that picks the
            // returned value, and also as an offset added to R6.
            Memory.Write32(ctx.R0, ctx.R5);
            // FUN_020249A8 runs once before polling starts and again on every pass in which
            // neither polled bit is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x0204490b;
            Recomp.PushActiveCall(0x0204490a);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204490a)) return;
            L_0204490a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044900, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a4c);
            // Sets up the poll: R4 addresses the halfword read on each pass, and R5 = 2 and R7 = 1
            // are the masks for bit 1 and bit 0.
            ctx.R4 = 34771354u;
            ctx.R7 = 1u;
            uint value115 = 2u;
            ctx.N = (value115 & 2147483648u) != 0;
            ctx.Z = value115 == 0;
            ctx.R5 = value115;
            // Poll head. Each pass calls FUN_02085FFC and then reads the halfword. Bit 1 set exits
            // at once, bit 0 set runs the long sequence, and with neither bit set FUN_020249A8 is
            // called and the poll repeats. The event check here runs on every pass.
            L_02044910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044900, 2, true);
            Recomp.NoteBlock(ctx, 0x02044910);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02044910);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02085ffc, true);
            ctx.R14 = 0x02044915;
            Recomp.PushActiveCall(0x02044914);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044914)) return;
            L_02044914:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044900, 6, true);
            ctx.R0 = Loads.Halfword(ctx.R4);
            // Adding zero is how this copy updates flags; for such copies C and V always come out
            // clear. Here R1 becomes halfword & 2.
            uint value116 = ctx.R0;
            uint value117 = 0u;
            uint value118 = value116 + value117;
            ctx.V = (int)((value116 ^ value118) & (value117 ^ value118)) < 0;
            ctx.R1 = value118;
            ctx.R1 &= ctx.R5;
            // LSL 16 followed by LSR 16 keeps the low 16 bits. The LSR carry is bit 15 of the
            // shifted value, which is always zero after the left shift, so C comes out clear.
            ctx.R1 <<= 16;
            uint value119 = ctx.R1 >> 16;
            ctx.Z = value119 == 0;
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = value119;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044930, true);
                goto L_02044930;
            }
            // Bit 1 set: FUN_020CCAA0 gets R0 = 40, R1 = R2 = 0, R3 = 16 and a zero written at
            // sp+0, then the path joins the common exit.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044920, 7, true);
            ctx.R1 = 0u;
            ctx.R0 = 40u;
            ctx.R2 = 0u;
            uint value120 = 16u;
            ctx.N = (value120 & 2147483648u) != 0;
            ctx.Z = value120 == 0;
            ctx.R3 = value120;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x0204492f;
            Recomp.PushActiveCall(0x0204492e);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204492e)) return;
            L_0204492e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044920, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020449f2, true);
            goto L_020449f2;
            L_02044930:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044920, 4, true);
            // Bit 1 clear: R0 still holds the full halfword, so masking it with R7 = 1 tests bit
            // 0.
            ctx.R0 &= ctx.R7;
            ctx.R0 <<= 16;
            uint value121 = ctx.R0 >> 16;
            ctx.N = (value121 & 2147483648u) != 0;
            ctx.Z = value121 == 0;
            ctx.C = (ctx.R0 & 32768u) != 0;
            ctx.R0 = value121;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020449ec, true);
                goto L_020449ec;
            }
            // Bit 0 set: same call as the bit 1 exit but with R0 = 39. Along the way R7 and the
            // word at sp+0 become 0 and R4 becomes 16; both registers are reused as arguments
            // below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044920, 4, true) + CPUTiming.FetchCycles(0x02044940, 5, true);
            ctx.R7 = 0u;
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            ctx.R3 = 16u;
            Memory.Write32(ctx.R13, ctx.R7);
            uint value122 = 16u;
            ctx.N = (value122 & 2147483648u) != 0;
            ctx.Z = value122 == 0;
            ctx.R4 = value122;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ccaa0, true);
            ctx.R14 = 0x0204494b;
            Recomp.PushActiveCall(0x0204494a);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204494a)) return;
            L_0204494a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044940, 3, true);
            // A zero in the caller's R1, saved at sp+4, goes straight to the common exit and skips
            // the rest of this branch.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint value123 = ctx.R0;
            ctx.Z = value123 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020449f2, true);
                goto L_020449f2;
            }
            // Calls FUN_02044AAC again for item R6 plus the global index re-read from memory, this
            // time with the buffer at sp+12. R5 keeps the global's address for a later read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044940, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a48);
            ctx.R5 = 35276832u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a30);
            ctx.R0 = 34809320u;
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R2 = ctx.R13 + 12u;
            uint value124 = ctx.R6;
            uint value125 = ctx.R1;
            uint value126 = value124 + value125;
            ctx.N = (value126 & 2147483648u) != 0;
            ctx.Z = value126 == 0;
            ctx.C = value126 < value124;
            ctx.V = (int)((value124 ^ value126) & (value125 ^ value126)) < 0;
            ctx.R1 = value126;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044aac, true);
            ctx.R14 = 0x0204495f;
            Recomp.PushActiveCall(0x0204495e);
            Funcs.FUN_02044AAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204495e)) return;
            L_0204495e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044940, 1, true) + CPUTiming.FetchCycles(0x02044960, 2, true);
            // R0 = 16 << 7 = 2048 for FUN_02026998. LSLS takes C from bit 25 of R4 (32 - 7), which
            // is clear for 16.
            uint value127 = ctx.R4 << 7;
            ctx.N = (value127 & 2147483648u) != 0;
            ctx.Z = value127 == 0;
            ctx.C = (ctx.R4 & 33554432u) != 0;
            ctx.R0 = value127;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x02044965;
            Recomp.PushActiveCall(0x02044964);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044964)) return;
            L_02044964:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044960, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a50);
            ctx.R1 = 34598132u;
            uint value128 = ctx.R0;
            uint value129 = 0u;
            uint value130 = value128 + value129;
            ctx.N = (value130 & 2147483648u) != 0;
            ctx.Z = value130 == 0;
            ctx.C = value130 < value128;
            ctx.V = (int)((value128 ^ value130) & (value129 ^ value130)) < 0;
            // FUN_02026998's result is kept in R4 and passed as the first argument to most of the
            // calls that follow.
            ctx.R4 = value130;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c1a0, true);
            ctx.R14 = 0x0204496d;
            Recomp.PushActiveCall(0x0204496c);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204496c)) return;
            L_0204496c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044960, 7, true);
            // The halfword at sp+14, from the buffer filled at sp+12, goes to FUN_02044A64 as R1,
            // with R2 = R4 + 6 and R3 = 1021.
            ctx.R1 = ctx.R13 + 12u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a54);
            ctx.R0 = 34593433u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a58);
            ctx.R3 = 1021u;
            uint value131 = ctx.R4;
            uint value132 = 6u;
            uint value133 = value131 + value132;
            ctx.N = (value133 & 2147483648u) != 0;
            ctx.Z = value133 == 0;
            ctx.C = value133 < value131;
            ctx.V = (int)((value131 ^ value133) & (value132 ^ value133)) < 0;
            ctx.R2 = value133;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044a64, true);
            ctx.R14 = 0x0204497b;
            Recomp.PushActiveCall(0x0204497a);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204497a)) return;
            L_0204497a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044960, 3, true) + CPUTiming.FetchCycles(0x02044980, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a5c);
            // From here R6 no longer holds the base byte from the table entry. It becomes a fixed
            // second argument for FUN_0203C1A0.
            ctx.R6 = 34598140u;
            uint value134 = ctx.R4;
            uint value135 = 0u;
            uint value136 = value134 + value135;
            ctx.N = (value136 & 2147483648u) != 0;
            ctx.Z = value136 == 0;
            ctx.C = value136 < value134;
            ctx.V = (int)((value134 ^ value136) & (value135 ^ value136)) < 0;
            ctx.R0 = value136;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025a54, true);
            ctx.R14 = 0x02044983;
            Recomp.PushActiveCall(0x02044982);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044982)) return;
            L_02044982:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044980, 5, true);
            // R0 = R4 + 2 * FUN_02025A54's result, so a result of 5 points 10 bytes past R4.
            ctx.R0 <<= 1;
            ctx.R0 = ctx.R4 + ctx.R0;
            uint value137 = ctx.R6;
            uint value138 = 0u;
            uint value139 = value137 + value138;
            ctx.N = (value139 & 2147483648u) != 0;
            ctx.Z = value139 == 0;
            ctx.C = value139 < value137;
            ctx.V = (int)((value137 ^ value139) & (value138 ^ value139)) < 0;
            ctx.R1 = value139;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c1a0, true);
            ctx.R14 = 0x0204498d;
            Recomp.PushActiveCall(0x0204498c);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204498c)) return;
            L_0204498c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044980, 4, true);
            // R7 is 0 here, so FUN_0205CE78 gets 0 and R4.
            ctx.R0 = ctx.R7;
            uint value140 = ctx.R4;
            uint value141 = 0u;
            uint value142 = value140 + value141;
            ctx.N = (value142 & 2147483648u) != 0;
            ctx.Z = value142 == 0;
            ctx.C = value142 < value140;
            ctx.V = (int)((value140 ^ value142) & (value141 ^ value142)) < 0;
            ctx.R1 = value142;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ce78, true);
            ctx.R14 = 0x02044995;
            Recomp.PushActiveCall(0x02044994);
            Funcs.FUN_0205CE78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044994)) return;
            L_02044994:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044980, 3, true);
            uint value143 = ctx.R4;
            uint value144 = 0u;
            uint value145 = value143 + value144;
            ctx.N = (value145 & 2147483648u) != 0;
            ctx.Z = value145 == 0;
            ctx.C = value145 < value143;
            ctx.V = (int)((value143 ^ value145) & (value144 ^ value145)) < 0;
            ctx.R0 = value145;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x0204499b;
            Recomp.PushActiveCall(0x0204499a);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204499a)) return;
            L_0204499a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044980, 3, true) + CPUTiming.FetchCycles(0x020449a0, 2, true);
            // FUN_02024700 gets 8, 3 and the zero in R7, and FUN_0205C264 then gets 0.
            ctx.R0 = 8u;
            ctx.R1 = 3u;
            uint value146 = ctx.R7;
            uint value147 = 0u;
            uint value148 = value146 + value147;
            ctx.N = (value148 & 2147483648u) != 0;
            ctx.Z = value148 == 0;
            ctx.C = value148 < value146;
            ctx.V = (int)((value146 ^ value148) & (value147 ^ value148)) < 0;
            ctx.R2 = value148;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
            ctx.R14 = 0x020449a5;
            Recomp.PushActiveCall(0x020449a4);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449a4)) return;
            L_020449a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449a0, 3, true);
            uint value149 = ctx.R7;
            uint value150 = 0u;
            uint value151 = value149 + value150;
            ctx.N = (value151 & 2147483648u) != 0;
            ctx.Z = value151 == 0;
            ctx.C = value151 < value149;
            ctx.V = (int)((value149 ^ value151) & (value150 ^ value151)) < 0;
            ctx.R0 = value151;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264, true);
            ctx.R14 = 0x020449ab;
            Recomp.PushActiveCall(0x020449aa);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449aa)) return;
            L_020449aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449a0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789b8, true);
            ctx.R14 = 0x020449af;
            Recomp.PushActiveCall(0x020449ae);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449ae)) return;
            L_020449ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449a0, 8, true);
            // Same pointer-plus-528 argument as the earlier FUN_0206A638 call, now with R1 = R7 =
            // 0 where that call passed 1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a34);
            ctx.R0 = 35250668u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33u;
            ctx.R0 <<= 4;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint value152 = ctx.R7;
            uint value153 = 0u;
            uint value154 = value152 + value153;
            ctx.N = (value154 & 2147483648u) != 0;
            ctx.Z = value154 == 0;
            ctx.C = value154 < value152;
            ctx.V = (int)((value152 ^ value154) & (value153 ^ value154)) < 0;
            ctx.R1 = value154;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, true);
            ctx.R14 = 0x020449bf;
            Recomp.PushActiveCall(0x020449be);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449be)) return;
            L_020449be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449a0, 1, true) + CPUTiming.FetchCycles(0x020449c0, 10, true);
            // The global index times 24, read from sp+64, gives word 4 of that record, the byte
            // stored from the buffer. Index 1 reads sp+88. FUN_020434C0 then gets that word and R1
            // = R2 = R3 = 1.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = 24u;
            uint value155 = ctx.R1;
            uint value156 = 0u;
            uint value157 = value155 + value156;
            ctx.C = value157 < value155;
            ctx.V = (int)((value155 ^ value157) & (value156 ^ value157)) < 0;
            ctx.R2 = value157;
            uint result158 = ctx.R0 * ctx.R2;
            ctx.R2 = result158;
            ctx.R0 = ctx.R13 + 64u;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R1 = 1u;
            ctx.R2 = 1u;
            uint value159 = 1u;
            ctx.N = (value159 & 2147483648u) != 0;
            ctx.Z = value159 == 0;
            ctx.R3 = value159;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020434c0, true);
            ctx.R14 = 0x020449d5;
            Recomp.PushActiveCall(0x020449d4);
            Funcs.FUN_020434C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449d4)) return;
            L_020449d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449c0, 4, true);
            // FUN_0205ED48 gets 1 and 0, FUN_02024758 gets 8 and 3, and FUN_0205C264 gets 1,
            // before the path joins the common exit.
            ctx.R0 = 1u;
            uint value160 = ctx.R7;
            uint value161 = 0u;
            uint value162 = value160 + value161;
            ctx.N = (value162 & 2147483648u) != 0;
            ctx.Z = value162 == 0;
            ctx.C = value162 < value160;
            ctx.V = (int)((value160 ^ value162) & (value161 ^ value162)) < 0;
            ctx.R1 = value162;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed48, true);
            ctx.R14 = 0x020449dd;
            Recomp.PushActiveCall(0x020449dc);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449dc)) return;
            L_020449dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449c0, 2, true) + CPUTiming.FetchCycles(0x020449e0, 2, true);
            ctx.R0 = 8u;
            uint value163 = 3u;
            ctx.N = (value163 & 2147483648u) != 0;
            ctx.Z = value163 == 0;
            ctx.R1 = value163;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
            ctx.R14 = 0x020449e5;
            Recomp.PushActiveCall(0x020449e4);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449e4)) return;
            L_020449e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449e0, 3, true);
            uint value164 = 1u;
            ctx.N = (value164 & 2147483648u) != 0;
            ctx.Z = value164 == 0;
            ctx.R0 = value164;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205c264, true);
            ctx.R14 = 0x020449eb;
            Recomp.PushActiveCall(0x020449ea);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449ea)) return;
            L_020449ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020449f2, true);
            goto L_020449f2;
            // Neither bit is set: FUN_020249A8 is called and control returns to the poll head.
            L_020449ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449e0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249a8, true);
            ctx.R14 = 0x020449f1;
            Recomp.PushActiveCall(0x020449f0);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020449f0)) return;
            L_020449f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044910, true);
            goto L_02044910;
            // Common exit for all paths out of the poll. The return value starts as word 4 of the
            // record at the global index, read the same way as the FUN_020434C0 argument.
            L_020449f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020449e0, 7, true) + CPUTiming.FetchCycles(0x02044a00, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a48);
            ctx.R0 = 35276832u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 24u;
            uint value165 = ctx.R1;
            uint value166 = 0u;
            uint value167 = value165 + value166;
            ctx.V = (int)((value165 ^ value167) & (value166 ^ value167)) < 0;
            ctx.R2 = value167;
            uint result168 = ctx.R0 * ctx.R2;
            ctx.R2 = result168;
            ctx.R0 = ctx.R13 + 64u;
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a4c);
            // The polled halfword is read again here, so its bit 1 is judged at exit time, not at
            // the moment the poll ended.
            ctx.R0 = 34771354u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            ctx.R1 &= ctx.R0;
            ctx.R1 <<= 16;
            uint value169 = ctx.R1 >> 16;
            ctx.N = (value169 & 2147483648u) != 0;
            ctx.Z = value169 == 0;
            ctx.C = (ctx.R1 & 32768u) != 0;
            ctx.R1 = value169;
            // With bit 1 clear, R4 keeps the record word. With bit 1 set, R4 becomes R0 - 3 while
            // R0 is still 2, giving 0xFFFFFFFF.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044a10, true);
                goto L_02044a10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044a00, 1, true);
            uint value170 = ctx.R0;
            uint value171 = 3u;
            uint value172 = value170 - value171;
            ctx.N = (value172 & 2147483648u) != 0;
            ctx.Z = value172 == 0;
            ctx.C = value170 >= value171;
            ctx.V = (int)((value170 ^ value171) & (value170 ^ value172)) < 0;
            ctx.R4 = value172;
            L_02044a10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044a00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789b8, true);
            ctx.R14 = 0x02044a15;
            Recomp.PushActiveCall(0x02044a14);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044a14)) return;
            L_02044a14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02044a00, 4, true);
            // FUN_0203E43C gets R0 = 1 and R1 = 1 - 2, which wraps to 0xFFFFFFFF.
            ctx.R0 = 1u;
            uint value173 = ctx.R0;
            uint value174 = 2u;
            uint value175 = value173 - value174;
            ctx.N = (value175 & 2147483648u) != 0;
            ctx.Z = value175 == 0;
            ctx.C = value173 >= value174;
            ctx.V = (int)((value173 ^ value174) & (value173 ^ value175)) < 0;
            ctx.R1 = value175;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e43c, true);
            ctx.R14 = 0x02044a1d;
            Recomp.PushActiveCall(0x02044a1c);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02044a1c)) return;
            L_02044a1c:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02044a00, 2, true) + CPUTiming.FetchCycles(0x02044a20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02044a60);
            // Clears the halfword at a fixed address plus 2 just before the return.
            ctx.R0 = 34590188u;
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            // The return value moves into R0, with flags set as a move would set them.
            uint value176 = ctx.R4;
            uint value177 = 0u;
            uint value178 = value176 + value177;
            ctx.N = (value178 & 2147483648u) != 0;
            ctx.Z = value178 == 0;
            ctx.C = value178 < value176;
            ctx.V = (int)((value176 ^ value178) & (value177 ^ value178)) < 0;
            ctx.R0 = value178;
            // Frees the 204 bytes of locals. Pop {R4-R7, PC} then reads the five words the
            // prologue wrote, in the same order.
            ctx.R13 += 204u;
            uint spPre = ctx.R13;
            uint spPop = spPre;
            ctx.R4 = Memory.Read32(spPop);
            ctx.R5 = Memory.Read32(spPop + 4);
            ctx.R6 = Memory.Read32(spPop + 8);
            ctx.R7 = Memory.Read32(spPop + 12);
            uint pc = Memory.Read32(spPop + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spPop, 5, false);
            ctx.R13 = spPre + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
            // Usually the popped pc equals the entry return address and this block is skipped.
            // Popped targets at this routine's block heads jump there directly. Any other address
            // from 0x02044826 up to 0x02044a63 throws JumpError, and an address outside that range
            // goes through IndirectJump and then TailJump.
            if ((pc & ~1u) != _returnAddress) {
                uint targetR14;
                uint target = pc & ~1u;
                // The address comparisons form a binary split, so each popped target is matched
                // within a few tests.
                if (target <= 0x020448bau) {
                    if (target <= 0x0204487au) {
                        if (target == 0x0204483au) goto L_0204483a;
                        if (target == 0x0204487au) goto L_0204487a;
                    } else {
                        if (target == 0x0204489cu) goto L_0204489c;
                        if (target == 0x020448bau) goto L_020448ba;
                    }
                } else if (target <= 0x02044930u) {
                    if (target == 0x02044910u) goto L_02044910;
                    if (target == 0x02044930u) goto L_02044930;
                } else {
                    if (target == 0x020449ecu) goto L_020449ec;
                    if (target == 0x020449f2u) goto L_020449f2;
                    if (target == 0x02044a10u) goto L_02044a10;
                }
                if (target - 0x02044826u < 0x23eu) {
                    throw Recomp.JumpError("FUN_02044824", 0x02044a26u, pc);
                }
                // R14 is captured before IndirectJump runs, so TailJump receives the value as it
                // stood after the pop, along with the entry return address.
                targetR14 = ctx.R14;
                Recomp.IndirectJump(ctx, pc);
                Recomp.TailJump(ctx, targetR14, _returnAddress);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is taken from bit 0 of the popped pc, and the value
            // written keeps every other bit of CPSR.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (pc & 1u) << 5, 255);
        }
    }
}
