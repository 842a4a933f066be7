/*
 * Builds a table of 16-byte entries at 0x021A4A08 from two constant tables, then fills four
 * 48-byte records from the group of four entries that the argument in R0 selects. The code runs as
 * emulated ARM9 Thumb code on the shared RecompContext registers and guest memory. It reads a
 * count N from 0x020E5B78 and gets a temporary buffer from FUN_02026998. For each index 1..N-1 it
 * scans a range of 10-byte entries at 0x020E770C, using FUN_020C9EE4 with 33 as a test, to decide
 * whether that index gets an entry. The entries are copied, in order or regrouped, into
 * 0x021A4A08, the buffer goes to FUN_02026CE8, counts go into the block at 0x021A47F0, and
 * FUN_0206A638 and five calls to FUN_020249A8 finish; every guest call has a resume label so an
 * unwind can re-enter after it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the group number in R0 and keeps R4-R7 for the caller by saving them in its frame.
        /// It returns through the popped return address, which is checked against the entry R14 at
        /// the end.
        /// </summary>
        public static void FUN_0207CF58(RecompContext ctx)
        {
            // Records entry into this guest function before any resume dispatch or cycle charging
            // happens.
            Recomp.NoteEntry(0x0207CF58);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped target with it to tell a plain return from a jump elsewhere.
            uint _entryLr = ctx.R14 & ~1u;
            // When an unwind is re-entering this function, control jumps straight to the label
            // that follows the call that was interrupted. Each call site below has its address in
            // this list, so adding a call means adding a resume entry here.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207CF7C)) goto L_0207CF7C;
                if (Recomp.TakePendingResume(0x0207CF92)) goto L_0207CF92;
                if (Recomp.TakePendingResume(0x0207CFA8)) goto L_0207CFA8;
                if (Recomp.TakePendingResume(0x0207CFC4)) goto L_0207CFC4;
                if (Recomp.TakePendingResume(0x0207CFD0)) goto L_0207CFD0;
                if (Recomp.TakePendingResume(0x0207CFEC)) goto L_0207CFEC;
                if (Recomp.TakePendingResume(0x0207D002)) goto L_0207D002;
                if (Recomp.TakePendingResume(0x0207D010)) goto L_0207D010;
                if (Recomp.TakePendingResume(0x0207D020)) goto L_0207D020;
                if (Recomp.TakePendingResume(0x0207D032)) goto L_0207D032;
                if (Recomp.TakePendingResume(0x0207D03C)) goto L_0207D03C;
                if (Recomp.TakePendingResume(0x0207D040)) goto L_0207D040;
                if (Recomp.TakePendingResume(0x0207D04A)) goto L_0207D04A;
                if (Recomp.TakePendingResume(0x0207D050)) goto L_0207D050;
                if (Recomp.TakePendingResume(0x0207D052)) goto L_0207D052;
                if (Recomp.TakePendingResume(0x0207D076)) goto L_0207D076;
                if (Recomp.TakePendingResume(0x0207D08E)) goto L_0207D08E;
                if (Recomp.TakePendingResume(0x0207D092)) goto L_0207D092;
                if (Recomp.TakePendingResume(0x0207D094)) goto L_0207D094;
                if (Recomp.TakePendingResume(0x0207D0A4)) goto L_0207D0A4;
                if (Recomp.TakePendingResume(0x0207D0AC)) goto L_0207D0AC;
                if (Recomp.TakePendingResume(0x0207D0D2)) goto L_0207D0D2;
                if (Recomp.TakePendingResume(0x0207D0D4)) goto L_0207D0D4;
                if (Recomp.TakePendingResume(0x0207D0DE)) goto L_0207D0DE;
                if (Recomp.TakePendingResume(0x0207D104)) goto L_0207D104;
                if (Recomp.TakePendingResume(0x0207D106)) goto L_0207D106;
                if (Recomp.TakePendingResume(0x0207D10E)) goto L_0207D10E;
                if (Recomp.TakePendingResume(0x0207D12C)) goto L_0207D12C;
                if (Recomp.TakePendingResume(0x0207D132)) goto L_0207D132;
                if (Recomp.TakePendingResume(0x0207D13A)) goto L_0207D13A;
                if (Recomp.TakePendingResume(0x0207D158)) goto L_0207D158;
                if (Recomp.TakePendingResume(0x0207D18C)) goto L_0207D18C;
                if (Recomp.TakePendingResume(0x0207D19E)) goto L_0207D19E;
                if (Recomp.TakePendingResume(0x0207D1DA)) goto L_0207D1DA;
                if (Recomp.TakePendingResume(0x0207D1DC)) goto L_0207D1DC;
                if (Recomp.TakePendingResume(0x0207D1E0)) goto L_0207D1E0;
            }
            // Charges fetch cycles for the first block, records it and runs due scheduler events
            // before any guest state changes. The same three-step pattern opens every loop head
            // below.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CF40, 4, true) + CPUTiming.FetchCycles(0x0207CF60, 14, true);
            Recomp.NoteBlock(ctx, 0x0207CF58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CF58);
            // Pushes R4, R5, R6, R7 and R14, 20 bytes, with R4 at the lowest address. The epilogue
            // pops them in the same order.
            uint _base = ctx.R13 - 20;
            Write32(_base + 0, ctx.R4);
            Write32(_base + 4, ctx.R5);
            Write32(_base + 8, ctx.R6);
            Write32(_base + 12, ctx.R7);
            Write32(_base + 16, ctx.R14);
            // The five stores form one sequential burst, so the timing model credits back the
            // cycles that a burst saves over single stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 5, true);
            ctx.R13 = _base;
            // A 36-byte frame holds the locals: +0 argument, +4 entry count, +8 current 10-byte
            // entry, +12 N, +16 scan index, +20 chosen index, +24 match count, +28 last index of
            // range and +32 record pointer.
            ctx.R13 = ctx.R13 - 36;
            Write32(ctx.R13 + 0, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1EC);
            ctx.R0 = 0x020E5B78;
            // N is read once here and kept at sp+12; it bounds the group loop and sizes the
            // buffer.
            ctx.R0 = Word(ctx.R0 + 0);
            Write32(ctx.R13 + 12, ctx.R0);
            // These three steps divide N by 4 rounding toward zero. (N asr 1) >>> 30 is 3 for
            // negative N and 0 otherwise, and that bias is added before the arithmetic shift by 2.
            ctx.R0 = (uint)(((int)ctx.R0) >> 1);
            ctx.R1 = ctx.R0 >> 30;
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = (uint)(((int)ctx.R1) >> 2);
            // The entry count is 4*(N/4+1). N=5 gives 8, N=4 gives 8 and N=3 gives 4, so for any N
            // of zero or more the count is a multiple of 4 and larger than N.
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 2;
            Write32(ctx.R13 + 4, ctx.R0);
            // Each entry is 16 bytes, so the byte size is count*16. N=5 gives 128.
            ctx.R0 = ctx.R0 << 4;
            { uint _a = ctx.R0; uint _b = 0; uint _r = _b - _a; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.C = _b >= (_a); ctx.V = ((_b ^ _a) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            // R0 now holds 0 - count*16, with flags set, as the argument to FUN_02026998.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            // The return address carries the Thumb bit so the callee's own return check matches
            // it.
            ctx.R14 = 0x0207CF7D;
            Recomp.PushActiveCall(0x0207CF7C);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it cannot resume at this point, the function returns
            // at once and leaves the registers for the unwinder.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CF7C)) return;

L_0207CF7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CF60, 2, true) + CPUTiming.FetchCycles(0x0207CF80, 9, true);
            // R6 keeps the pointer returned in R0 as the base of the temporary table, 16 bytes per
            // entry, until FUN_02026CE8.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F0);
            ctx.R4 = 0x021A47F0;
            ctx.R0 = 3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F4);
            ctx.R5 = 0x0219E200;
            // Stores 3 at 0x021A47F0+108. Later code reads this word back as a record index into
            // the array that 0x0219E200 points to.
            Write32(ctx.R4 + 108, ctx.R0);
            // The arguments to FUN_0206BF14 are the word at 0x0219E200 plus 144, then 1 and 208.
            ctx.R0 = Word(ctx.R5 + 0);
            ctx.R1 = 1;
            { uint _n = ctx.R0; uint _op2 = 144; uint _r = _n + _op2; ctx.C = _r < _n; ctx.V = ((_n ^ _r) & (_op2 ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            { uint _r = 208; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R2 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            ctx.R14 = 0x0207CF93;
            Recomp.PushActiveCall(0x0207CF92);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CF92)) return;

L_0207CF92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CF80, 7, true) + CPUTiming.FetchCycles(0x0207CFA0, 4, true);
            // The result is kept at sp+32 as the base of the four 48-byte records filled near the
            // end.
            Write32(ctx.R13 + 32, ctx.R0);
            ctx.R2 = Word(ctx.R4 + 108);
            ctx.R1 = 48;
            ctx.R3 = Word(ctx.R5 + 0);
            // Record index 3 times 48 bytes is 144, the same offset passed above, and field +20 of
            // that record is set to 10.
            ctx.R1 = ctx.R2 * ctx.R1;
            ctx.R0 = 10;
            ctx.R1 = ctx.R3 + ctx.R1;
            Write32(ctx.R1 + 20, ctx.R0);
            ctx.R1 = 0;
            // R1 is the index and R0 the zero value. The clear loop is entered at its test, so a
            // count of 0 would clear nothing.
            ctx.R0 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CFC4, true);
            goto L_0207CFC4;

// Zeroes entry i in both the destination table at 0x021A4A08 and the temporary buffer. Every entry
// starts empty, which the later nonzero checks on word 0 depend on.
L_0207CFA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CFA0, 12, true) + CPUTiming.FetchCycles(0x0207CFC0, 2, true);
            Recomp.NoteBlock(ctx, 0x0207CFA8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CFA8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R2 = 0x021A4A08;
            ctx.R3 = ctx.R1 << 4;
            ctx.R4 = ctx.R2 + ctx.R3;
            Write32(ctx.R2 + ctx.R3, ctx.R0);
            Write32(ctx.R4 + 4, ctx.R0);
            Write32(ctx.R4 + 8, ctx.R0);
            ctx.R2 = ctx.R3;
            Write32(ctx.R4 + 12, ctx.R0);
            ctx.R3 = ctx.R6 + ctx.R2;
            Write32(ctx.R6 + ctx.R2, ctx.R0);
            Write32(ctx.R3 + 4, ctx.R0);
            Write32(ctx.R3 + 8, ctx.R0);
            Write32(ctx.R3 + 12, ctx.R0);
            ctx.R1 = ctx.R1 + 1;
// Signed i < count: after the subtraction, N != V means less-than.
L_0207CFC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CFC0, 3, true);
            ctx.R2 = Word(ctx.R13 + 4);
            { uint _a = ctx.R1; uint _b = ctx.R2; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CFA8, true);
                goto L_0207CFA8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CFC0, 3, true);
            // R4 counts filled temporary entries from 0, and R7 is the group index, starting at 1.
            ctx.R4 = 0;
            ctx.R7 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D094, true);
            goto L_0207D094;

// Group body: the 20-byte entry at 0x020E7180 + R7*20 gives a start index in the halfword at +16
// and a length in the halfword at +18.
L_0207CFD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CFC0, 8, true) + CPUTiming.FetchCycles(0x0207CFE0, 6, true);
            Recomp.NoteBlock(ctx, 0x0207CFD0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CFD0);
            ctx.R0 = 20;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1FC);
            ctx.R1 = 0x020E7180;
            ctx.R0 = ctx.R7 * ctx.R0;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Halfword(ctx.R1 + 16);
            ctx.R1 = Halfword(ctx.R1 + 18);
            Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + ctx.R1;
            // The last index is start+length-1. For example start 10 and length 3 scan 10..12; a
            // length of 0 makes last < start, so the scan below does not run.
            ctx.R0 = ctx.R0 - 1;
            Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = 0;
            // The match count at sp+24 starts at 0, and R5 walks the range from start. sp+20
            // already holds start as the default chosen index.
            Write32(ctx.R13 + 24, ctx.R0);
            ctx.R5 = Word(ctx.R13 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D052, true);
            goto L_0207D052;

// Entry k of the 10-byte table at 0x020E770C sits at base + k*10, and its address is kept at sp+8
// for the second test.
L_0207CFEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CFE0, 10, true) + CPUTiming.FetchCycles(0x0207D000, 1, true);
            Recomp.NoteBlock(ctx, 0x0207CFEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CFEC);
            ctx.R0 = 10;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D200);
            ctx.R0 = 0x020E770C;
            { uint _a = ctx.R0; uint _b = ctx.R1; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 8);
            { uint _r = 33; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // First test: FUN_020C9EE4 is called with 33 and the halfword at +2 of entry k.
            ctx.R1 = Halfword(ctx.R1 + 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D003;
            Recomp.PushActiveCall(0x0207D002);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D002)) return;

L_0207D002:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D000, 2, true);
            { uint _a = ctx.R0; uint _b = 0; uint _r = _a - _b; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // If the first test gives zero, k is skipped without being counted.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D050, true);
                goto L_0207D050;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D000, 5, true);
            ctx.R1 = Word(ctx.R13 + 8);
            { uint _r = 33; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            // Second test: the same call on the halfword at +4 of entry k.
            ctx.R1 = Halfword(ctx.R1 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D011;
            Recomp.PushActiveCall(0x0207D010);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D010)) return;

L_0207D010:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D000, 2, true);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            // If only the first test passed, k is counted but sp+20 is left unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D04A, true);
                goto L_0207D04A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D000, 4, true);
            ctx.R0 = Word(ctx.R13 + 28);
            // If both tests passed, k becomes the chosen index. When k is already the last index,
            // no forward scan is needed.
            Write32(ctx.R13 + 20, ctx.R5);
            { uint _a = ctx.R5; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D04A, true);
                goto L_0207D04A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D000, 2, true);
            // The forward scan begins at j = k+1.
            ctx.R0 = ctx.R5 + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D040, true);
            goto L_0207D040;

// Scan body: tests the halfword at +2 of entry j with 33. The first j that passes replaces the
// chosen index and ends the scan.
L_0207D020:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D020, 9, true);
            Recomp.NoteBlock(ctx, 0x0207D020);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D020);
            ctx.R1 = Word(ctx.R13 + 16);
            ctx.R2 = 10;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D200);
            ctx.R1 = 0x020E770C;
            ctx.R0 = 33;
            { uint _a = ctx.R1; uint _b = ctx.R2; uint _r = _a + _b; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R1 = _r; }
            ctx.R1 = Halfword(ctx.R1 + 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D033;
            Recomp.PushActiveCall(0x0207D032);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D032)) return;

L_0207D032:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D020, 2, true);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D03C, true);
                goto L_0207D03C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D020, 3, true);
            ctx.R0 = Word(ctx.R13 + 16);
            Write32(ctx.R13 + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D04A, true);
            goto L_0207D04A;
// j failed the test, so the scan moves on. For example, with k=10 and last=12, if entry 11 fails
// and entry 12 passes, sp+20 becomes 12.
L_0207D03C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D020, 2, true);
            ctx.R0 = Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 + 1;
// Signed j <= last (Z, or N != V) continues the scan. When it runs out, control falls into the
// count step and sp+20 stays k.
L_0207D040:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 5, true);
            Write32(ctx.R13 + 16, ctx.R0);
            ctx.R1 = Word(ctx.R13 + 16);
            ctx.R0 = Word(ctx.R13 + 28);
            { uint _a = ctx.R1; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D020, true);
                goto L_0207D020;
            }
// Counts k, since it passed the first test.
L_0207D04A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 3, true);
            ctx.R0 = Word(ctx.R13 + 24);
            ctx.R0 = ctx.R0 + 1;
            Write32(ctx.R13 + 24, ctx.R0);
L_0207D050:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 1, true);
            ctx.R5 = ctx.R5 + 1;
// The inner loop runs while k <= last, signed.
L_0207D052:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 3, true);
            ctx.R0 = Word(ctx.R13 + 28);
            { uint _a = ctx.R5; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CFEC, true);
                goto L_0207CFEC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 3, true);
            // A group with no k passing the first test gets no temporary entry.
            ctx.R0 = Word(ctx.R13 + 24);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D092, true);
                goto L_0207D092;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D040, 1, true) + CPUTiming.FetchCycles(0x0207D060, 11, true);
            // Fills temporary slot R4 at R6 + R4*16. Word 0 is the group index R7, which is at
            // least 1, so a nonzero word 0 marks a used slot.
            ctx.R1 = Word(ctx.R13 + 28);
            ctx.R2 = 10;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D200);
            ctx.R1 = 0x020E770C;
            ctx.R0 = ctx.R4 << 4;
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R1 = Halfword(ctx.R1 + 4);
            { uint _a = ctx.R6; uint _b = ctx.R0; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R5 = _r; }
            Write32(ctx.R6 + ctx.R0, ctx.R7);
            { uint _r = 33; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D077;
            Recomp.PushActiveCall(0x0207D076);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D076)) return;

L_0207D076:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D060, 5, true) + CPUTiming.FetchCycles(0x0207D080, 7, true);
            // Word +4 is the test result for the +4 halfword of the last entry in the range.
            Write32(ctx.R5 + 4, ctx.R0);
            // Word +8 is the chosen index, and word +12 is the test result for that entry's +4
            // halfword.
            ctx.R0 = Word(ctx.R13 + 20);
            ctx.R1 = Word(ctx.R13 + 20);
            ctx.R2 = 10;
            ctx.R2 = ctx.R1 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D200);
            ctx.R1 = 0x020E770C;
            Write32(ctx.R5 + 8, ctx.R0);
            { uint _a = ctx.R1; uint _b = ctx.R2; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R1 = _r; }
            ctx.R1 = Halfword(ctx.R1 + 4);
            { uint _r = 33; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D08F;
            Recomp.PushActiveCall(0x0207D08E);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D08E)) return;

L_0207D08E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D080, 2, true);
            Write32(ctx.R5 + 12, ctx.R0);
            // At most one slot is filled per group, so at most N-1 slots are used. This is fewer
            // than count, which keeps the writes inside the buffer.
            ctx.R4 = ctx.R4 + 1;
L_0207D092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D080, 1, true);
            ctx.R7 = ctx.R7 + 1;
L_0207D094:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D080, 3, true);
            // Loops while R7 < N, signed, so an N of 1 or less makes no groups.
            ctx.R0 = Word(ctx.R13 + 12);
            { uint _a = ctx.R7; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CFD0, true);
                goto L_0207CFD0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D080, 3, true) + CPUTiming.FetchCycles(0x0207D0A0, 2, true);
            // FUN_020C9EE4(35, 0) picks how the slots are copied out. R5 is the source index for
            // either copy path.
            ctx.R0 = 35;
            ctx.R1 = 0;
            { uint _r = 0; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R5 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207D0A5;
            Recomp.PushActiveCall(0x0207D0A4);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D0A4)) return;

L_0207D0A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0A0, 2, true);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            // A zero result copies all count slots to 0x021A4A08 in place, including the unused
            // ones; R4 keeps the used-slot total.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D12C, true);
                goto L_0207D12C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0A0, 2, true);
            // A nonzero result regroups the slots. R4 becomes the destination index, starting at
            // 0.
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D0D4, true);
            goto L_0207D0D4;
// First pass: used slots whose word +4 is zero are packed first, in order.
L_0207D0AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0A0, 5, true);
            Recomp.NoteBlock(ctx, 0x0207D0AC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D0AC);
            ctx.R0 = ctx.R5 << 4;
            ctx.R2 = Word(ctx.R6 + ctx.R0);
            ctx.R3 = ctx.R6 + ctx.R0;
            { uint _r = ctx.R2; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D0D2, true);
                goto L_0207D0D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0A0, 3, true);
            ctx.R0 = Word(ctx.R3 + 4);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D0D2, true);
                goto L_0207D0D2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0A0, 2, true) + CPUTiming.FetchCycles(0x0207D0C0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R0 = 0x021A4A08;
            ctx.R7 = ctx.R4 << 4;
            ctx.R1 = ctx.R0 + ctx.R7;
            Write32(ctx.R0 + ctx.R7, ctx.R2);
            ctx.R0 = Word(ctx.R3 + 4);
            ctx.R4 = ctx.R4 + 1;
            Write32(ctx.R1 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 8);
            Write32(ctx.R1 + 8, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 12);
            Write32(ctx.R1 + 12, ctx.R0);
L_0207D0D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0C0, 1, true);
            ctx.R5 = ctx.R5 + 1;
L_0207D0D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0C0, 3, true);
            ctx.R0 = Word(ctx.R13 + 4);
            { uint _a = ctx.R5; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D0AC, true);
                goto L_0207D0AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0C0, 2, true);
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D106, true);
            goto L_0207D106;
// Second pass: used slots whose word +4 is nonzero follow. Each used slot lands exactly once, so
// R4 ends equal to the used-slot total.
L_0207D0DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0C0, 1, true) + CPUTiming.FetchCycles(0x0207D0E0, 4, true);
            Recomp.NoteBlock(ctx, 0x0207D0DE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D0DE);
            ctx.R0 = ctx.R5 << 4;
            ctx.R2 = Word(ctx.R6 + ctx.R0);
            ctx.R3 = ctx.R6 + ctx.R0;
            { uint _r = ctx.R2; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D104, true);
                goto L_0207D104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0E0, 3, true);
            ctx.R0 = Word(ctx.R3 + 4);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D104, true);
                goto L_0207D104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D0E0, 9, true) + CPUTiming.FetchCycles(0x0207D100, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R0 = 0x021A4A08;
            ctx.R7 = ctx.R4 << 4;
            ctx.R1 = ctx.R0 + ctx.R7;
            Write32(ctx.R0 + ctx.R7, ctx.R2);
            ctx.R0 = Word(ctx.R3 + 4);
            ctx.R4 = ctx.R4 + 1;
            Write32(ctx.R1 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 8);
            Write32(ctx.R1 + 8, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 12);
            Write32(ctx.R1 + 12, ctx.R0);
L_0207D104:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D100, 1, true);
            ctx.R5 = ctx.R5 + 1;
L_0207D106:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D100, 3, true);
            ctx.R0 = Word(ctx.R13 + 4);
            { uint _a = ctx.R5; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D0DE, true);
                goto L_0207D0DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D100, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D132, true);
            goto L_0207D132;
// Straight copy: slot R5 goes to the same index in the destination table, word by word.
L_0207D10E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D100, 9, true) + CPUTiming.FetchCycles(0x0207D120, 6, true);
            Recomp.NoteBlock(ctx, 0x0207D10E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D10E);
            ctx.R0 = ctx.R5 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R1 = 0x021A4A08;
            ctx.R7 = ctx.R0;
            ctx.R2 = ctx.R1 + ctx.R7;
            ctx.R3 = ctx.R6 + ctx.R0;
            ctx.R1 = Word(ctx.R6 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R0 = 0x021A4A08;
            ctx.R5 = ctx.R5 + 1;
            Write32(ctx.R0 + ctx.R7, ctx.R1);
            ctx.R0 = Word(ctx.R3 + 4);
            Write32(ctx.R2 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 8);
            Write32(ctx.R2 + 8, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 12);
            Write32(ctx.R2 + 12, ctx.R0);
L_0207D12C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D120, 3, true);
            ctx.R0 = Word(ctx.R13 + 4);
            { uint _a = ctx.R5; uint _b = ctx.R0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D10E, true);
                goto L_0207D10E;
            }
// The temporary buffer in R6 is passed to FUN_02026CE8 and is not read again. R5 is set to the
// destination table base for the record loop.
L_0207D132:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D120, 4, true);
            { uint _a = ctx.R6; uint _b = 0; uint _r = _a + _b; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F8);
            ctx.R5 = 0x021A4A08;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0207D13B;
            Recomp.PushActiveCall(0x0207D13A);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D13A)) return;

L_0207D13A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D120, 3, true) + CPUTiming.FetchCycles(0x0207D140, 12, true);
            // Stores used-1 at 0x021A47F0+16 and (used-1)/4, rounded toward zero by the same bias
            // trick, at +112. For example, 6 used slots give 5 and 1, and 0 used gives -1 and 0.
            ctx.R2 = ctx.R4 - 1;
            ctx.R0 = (uint)(((int)ctx.R2) >> 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F0);
            ctx.R1 = 0x021A47F0;
            ctx.R0 = ctx.R0 >> 30;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R4 = 0;
            Write32(ctx.R1 + 16, ctx.R2);
            ctx.R0 = (uint)(((int)ctx.R0) >> 2);
            Write32(ctx.R1 + 112, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D204);
            ctx.R0 = 0x021A4870;
            ctx.R1 = 4;
            // Writes 4 to the word at 0x021A4870.
            Write32(ctx.R0 + 0, ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0);
            // R4 is the record index 0..3, and R7 holds 0 for the flag writes. R6 = argument*4
            // points at the first entry of the selected group of four.
            ctx.R7 = ctx.R4;
            ctx.R6 = ctx.R0 << 2;
// Record R4 is at [sp+32] + R4*48 and is paired with destination entry R6.
L_0207D158:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D140, 4, true) + CPUTiming.FetchCycles(0x0207D160, 1, true);
            Recomp.NoteBlock(ctx, 0x0207D158);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D158);
            ctx.R0 = ctx.R6 << 4;
            ctx.R3 = ctx.R5 + ctx.R0;
            ctx.R0 = Word(ctx.R5 + ctx.R0);
            { uint _r = ctx.R0; ctx.Z = _r == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D18C, true);
                goto L_0207D18C;
            }
            // For a used entry, words are copied crosswise: +4 to record+32, +0 to +36, +12 to
            // +224 and +8 to +228. The words at +16 and +208 are cleared to 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D160, 15, true) + CPUTiming.FetchCycles(0x0207D180, 6, true);
            ctx.R0 = 48;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 * ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R0 = Word(ctx.R13 + 32);
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = Word(ctx.R3 + 4);
            Write32(ctx.R2 + 32, ctx.R0);
            ctx.R0 = Word(ctx.R3 + 0);
            Write32(ctx.R2 + 36, ctx.R0);
            ctx.R0 = ctx.R2;
            ctx.R1 = Word(ctx.R3 + 12);
            ctx.R0 = ctx.R0 + 224;
            Write32(ctx.R0 + 0, ctx.R1);
            ctx.R0 = ctx.R2;
            ctx.R1 = Word(ctx.R3 + 8);
            ctx.R0 = ctx.R0 + 228;
            Write32(ctx.R0 + 0, ctx.R1);
            Write32(ctx.R2 + 16, ctx.R7);
            ctx.R2 = ctx.R2 + 208;
            Write32(ctx.R2 + 0, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D19E, true);
            goto L_0207D19E;
// For an empty entry, the words at +16 and +208 are set to 1.
L_0207D18C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D180, 9, true);
            ctx.R0 = 48;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Word(ctx.R13 + 32);
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 1;
            Write32(ctx.R1 + 16, ctx.R0);
            ctx.R1 = ctx.R1 + 208;
            Write32(ctx.R1 + 0, ctx.R0);
L_0207D19E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D180, 1, true) + CPUTiming.FetchCycles(0x0207D1A0, 3, true);
            // Runs for exactly four records, R4 = 0..3.
            ctx.R4 = ctx.R4 + 1;
            ctx.R6 = ctx.R6 + 1;
            { uint _a = ctx.R4; uint _b = 4; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D158, true);
                goto L_0207D158;
            }
            // In the record whose index is at 0x021A47F0+108, word +40 gets argument+1 and word
            // +44 gets the stored quarter count +1. For example, argument 0 and 6 used slots give
            // 1 and 2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D1A0, 13, true) + CPUTiming.FetchCycles(0x0207D1C0, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F0);
            ctx.R2 = 0x021A47F0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207D1F4);
            ctx.R3 = 0x0219E200;
            ctx.R4 = Word(ctx.R2 + 108);
            ctx.R0 = Word(ctx.R13 + 0);
            ctx.R6 = Word(ctx.R3 + 0);
            ctx.R1 = 48;
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R1 * ctx.R5;
            ctx.R0 = ctx.R0 + 1;
            ctx.R4 = ctx.R6 + ctx.R5;
            Write32(ctx.R4 + 40, ctx.R0);
            ctx.R4 = Word(ctx.R2 + 108);
            ctx.R0 = Word(ctx.R2 + 112);
            ctx.R5 = ctx.R4;
            ctx.R6 = Word(ctx.R3 + 0);
            ctx.R5 = ctx.R1 * ctx.R5;
            ctx.R0 = ctx.R0 + 1;
            ctx.R4 = ctx.R6 + ctx.R5;
            Write32(ctx.R4 + 44, ctx.R0);
            // That same record's address, with R1 = 1, is passed to FUN_0206A638.
            ctx.R0 = Word(ctx.R2 + 108);
            ctx.R3 = Word(ctx.R3 + 0);
            ctx.R1 = ctx.R0 * ctx.R1;
            { uint _a = ctx.R3; uint _b = ctx.R1; uint _r = _a + _b; ctx.C = _r < _a; ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0; ctx.R0 = _r; }
            { uint _r = 1; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R1 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0207D1DB;
            Recomp.PushActiveCall(0x0207D1DA);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D1DA)) return;

L_0207D1DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D1C0, 1, true);
            { uint _r = 5; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.R4 = _r; }
// R4 starts at 5, so FUN_020249A8 is called five times. Scheduler events are checked before each
// call.
L_0207D1DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D1C0, 2, true);
            Recomp.NoteBlock(ctx, 0x0207D1DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207D1DC);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0207D1E1;
            Recomp.PushActiveCall(0x0207D1E0);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207D1E0)) return;

L_0207D1E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207D1E0, 3, true);
            ctx.R4 = ctx.R4 - 1;
            { uint _a = ctx.R4; uint _b = 0; uint _r = _a - _b; ctx.N = (_r & 0x80000000) != 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0; }
            // Repeats while R4 > 0, signed: not Z and N == V.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D1DC, true);
                goto L_0207D1DC;
            }
            // Charges one extra cycle plus the fetch, then tears down the frame.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207D1E0, 2, true);
            // Drops the 36-byte frame, then pops R4-R7 and the return target from the 20 bytes
            // saved at entry.
            ctx.R13 = ctx.R13 + 36;
            uint _pc9 = ctx.R13;
            {
                uint _addr = _pc9;
                ctx.R4 = Read32(_addr);
                ctx.R5 = Read32(_addr + 4);
                ctx.R6 = Read32(_addr + 8);
                ctx.R7 = Read32(_addr + 12);
                uint _target = Read32(_addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 5, false);
                ctx.R13 = _pc9 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // A target other than the entry return address is routed to a matching label in
                // this function.
                if ((_target & ~1u) != _entryLr)
                {
                    uint _t = _target & ~1u;
                    // Compares the address ranges in a nested tree so each label is found with a
                    // few comparisons.
                    if (_t <= 0x0207D094)
                    {
                        if (_t <= 0x0207D03C)
                        {
                            if (_t <= 0x0207CFD0)
                            {
                                if (_t == 0x0207CFA8)
                                goto L_0207CFA8;
                                if (_t == 0x0207CFC4)
                                goto L_0207CFC4;
                                if (_t == 0x0207CFD0)
                                goto L_0207CFD0;
                            }
                            else
                            {
                                if (_t == 0x0207CFEC)
                                goto L_0207CFEC;
                                if (_t == 0x0207D020)
                                goto L_0207D020;
                                if (_t == 0x0207D03C)
                                goto L_0207D03C;
                            }
                        }
                        else if (_t <= 0x0207D050)
                        {
                            if (_t == 0x0207D040)
                            goto L_0207D040;
                            if (_t == 0x0207D04A)
                            goto L_0207D04A;
                            if (_t == 0x0207D050)
                            goto L_0207D050;
                        }
                        else
                        {
                            if (_t == 0x0207D052)
                            goto L_0207D052;
                            if (_t == 0x0207D092)
                            goto L_0207D092;
                            if (_t == 0x0207D094)
                            goto L_0207D094;
                        }
                    }
                    else if (_t <= 0x0207D106)
                    {
                        if (_t <= 0x0207D0D4)
                        {
                            if (_t == 0x0207D0AC)
                            goto L_0207D0AC;
                            if (_t == 0x0207D0D2)
                            goto L_0207D0D2;
                            if (_t == 0x0207D0D4)
                            goto L_0207D0D4;
                        }
                        else
                        {
                            if (_t == 0x0207D0DE)
                            goto L_0207D0DE;
                            if (_t == 0x0207D104)
                            goto L_0207D104;
                            if (_t == 0x0207D106)
                            goto L_0207D106;
                        }
                    }
                    else if (_t <= 0x0207D132)
                    {
                        if (_t == 0x0207D10E)
                        goto L_0207D10E;
                        if (_t == 0x0207D12C)
                        goto L_0207D12C;
                        if (_t == 0x0207D132)
                        goto L_0207D132;
                    }
                    else if (_t <= 0x0207D18C)
                    {
                        if (_t == 0x0207D158)
                        goto L_0207D158;
                        if (_t == 0x0207D18C)
                        goto L_0207D18C;
                    }
                    else
                    {
                        if (_t == 0x0207D19E)
                        goto L_0207D19E;
                        if (_t == 0x0207D1DC)
                        goto L_0207D1DC;
                    }
                    // A target inside this function's own address span that matches no label
                    // cannot be reached, so it raises JumpError.
                    if ((_target & ~1u) - 0x0207CF5Au < 686)
                    {
                        throw Recomp.JumpError("FUN_0207CF58", 0x0207D1E8, _target);
                    }
                    // Any other target runs as an indirect jump, and TailJump then carries control
                    // back toward the saved R14 and the entry return address.
                    uint _retAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _target);
                    Recomp.TailJump(ctx, _retAddr, _entryLr);
                }
                // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address and keeps the
                // other bits.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1) << 5), 0xFF);
            }
        }
    }
}
