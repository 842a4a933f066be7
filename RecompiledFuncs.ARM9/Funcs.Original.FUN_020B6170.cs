/*
 * Runs one ARM9 Thumb routine as C#. It saves R3–R7 and LR and opens a 128-byte frame. Then, for
 * each of nine slots (R5 = 0..8) of a halfword table whose address is the word at R0+0xC, it loads
 * a 0x6C-byte record into the frame. It finds or fills a 10-entry table of 28-byte entries at
 * 0x0219F250, keyed by the record's first halfword, and passes the entry's data and table values
 * to a chain of calls on the original R0. All machine state is shared through RecompContext
 * registers, N/Z/C/V flags and emulated Memory. Each block charges Scheduler.Cycles, every call is
 * wrapped in PushActiveCall/PopActiveCall with an unwind check, and re-entry with a pending resume
 * jumps straight to the saved return label.
 */
using System;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the object pointer in R0 and the return address in R14, and returns with R3–R7
        /// restored from the frame. It relies on callees keeping R4–R7, as the ARM procedure call
        /// standard requires, because R4 (object), R5 (slot index), R6 and R7 carry state across
        /// calls.
        /// </summary>
        public static void FUN_020B6170(RecompContext ctx) {
            NoteEntry(0x020B6170);
            // Return address with the Thumb bit cleared. The epilogue compares the popped LR
            // against it to tell a normal return from one that was redirected.
            var entryStateKey = ctx.R14 & ~1u;
            // On resume, the method jumps to the label matching the saved return site and skips
            // the prologue, so the frame pushed on the first entry is not pushed again. Only the
            // first TakePendingResume that matches is taken.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B6178)) {
                    goto L_020B6178;
                }
                if (TakePendingResume(0x020B6194)) {
                    goto L_020B6194;
                }
                if (TakePendingResume(0x020B619A)) {
                    goto L_020B619A;
                }
                if (TakePendingResume(0x020B61A0)) {
                    goto L_020B61A0;
                }
                if (TakePendingResume(0x020B61A8)) {
                    goto L_020B61A8;
                }
                if (TakePendingResume(0x020B61BC)) {
                    goto L_020B61BC;
                }
                if (TakePendingResume(0x020B61C6)) {
                    goto L_020B61C6;
                }
                if (TakePendingResume(0x020B61D4)) {
                    goto L_020B61D4;
                }
                if (TakePendingResume(0x020B61D6)) {
                    goto L_020B61D6;
                }
                if (TakePendingResume(0x020B61E2)) {
                    goto L_020B61E2;
                }
                if (TakePendingResume(0x020B61F8)) {
                    goto L_020B61F8;
                }
                if (TakePendingResume(0x020B61FA)) {
                    goto L_020B61FA;
                }
                if (TakePendingResume(0x020B620E)) {
                    goto L_020B620E;
                }
                if (TakePendingResume(0x020B622A)) {
                    goto L_020B622A;
                }
                if (TakePendingResume(0x020B6234)) {
                    goto L_020B6234;
                }
                if (TakePendingResume(0x020B623A)) {
                    goto L_020B623A;
                }
                if (TakePendingResume(0x020B6252)) {
                    goto L_020B6252;
                }
                if (TakePendingResume(0x020B6262)) {
                    goto L_020B6262;
                }
                if (TakePendingResume(0x020B626C)) {
                    goto L_020B626C;
                }
                if (TakePendingResume(0x020B6272)) {
                    goto L_020B6272;
                }
                if (TakePendingResume(0x020B6282)) {
                    goto L_020B6282;
                }
                if (TakePendingResume(0x020B628C)) {
                    goto L_020B628C;
                }
                if (TakePendingResume(0x020B629E)) {
                    goto L_020B629E;
                }
                if (TakePendingResume(0x020B62A8)) {
                    goto L_020B62A8;
                }
                if (TakePendingResume(0x020B62B4)) {
                    goto L_020B62B4;
                }
                if (TakePendingResume(0x020B62CA)) {
                    goto L_020B62CA;
                }
                if (TakePendingResume(0x020B62D0)) {
                    goto L_020B62D0;
                }
                if (TakePendingResume(0x020B62DA)) {
                    goto L_020B62DA;
                }
                if (TakePendingResume(0x020B62E0)) {
                    goto L_020B62E0;
                }
                if (TakePendingResume(0x020B62E8)) {
                    goto L_020B62E8;
                }
                if (TakePendingResume(0x020B62EC)) {
                    goto L_020B62EC;
                }
                if (TakePendingResume(0x020B62F6)) {
                    goto L_020B62F6;
                }
                if (TakePendingResume(0x020B62FC)) {
                    goto L_020B62FC;
                }
                if (TakePendingResume(0x020B6304)) {
                    goto L_020B6304;
                }
                if (TakePendingResume(0x020B6306)) {
                    goto L_020B6306;
                }
                if (TakePendingResume(0x020B630A)) {
                    goto L_020B630A;
                }
                if (TakePendingResume(0x020B6312)) {
                    goto L_020B6312;
                }
                if (TakePendingResume(0x020B631A)) {
                    goto L_020B631A;
                }
                if (TakePendingResume(0x020B6322)) {
                    goto L_020B6322;
                }
                if (TakePendingResume(0x020B632A)) {
                    goto L_020B632A;
                }
                if (TakePendingResume(0x020B6332)) {
                    goto L_020B6332;
                }
                if (TakePendingResume(0x020B6338)) {
                    goto L_020B6338;
                }
            }
            // Each block adds its instruction fetch cost to Scheduler.Cycles before running, and
            // then services events once the running total reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6160, 4, true);
            NoteBlock(ctx, 0x020B6170);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B6170);
            // Emulates PUSH {R3-R7, LR}: six words go to R13-24 in ascending register order. The
            // epilogue reads them back at the same offsets.
            var r13temp = ctx.R13;
            var r13aligned = r13temp - 24;
            Memory.Write32(r13aligned, ctx.R3);
            Memory.Write32(r13aligned + 4, ctx.R4);
            Memory.Write32(r13aligned + 8, ctx.R5);
            Memory.Write32(r13aligned + 12, ctx.R6);
            Memory.Write32(r13aligned + 16, ctx.R7);
            Memory.Write32(r13aligned + 20, ctx.R14);
            // The six stores are charged as one sequential burst, so the saving for sequential
            // access is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13aligned, 6, true);
            ctx.R13 = r13temp - 24;
            // 128-byte frame layout: +0 holds R5*2, +4 the key halfword, +8 the chosen entry
            // index, +0xC the constant 0x7FFF, +0x10..+0x7B a 0x6C-byte record buffer, and +0x7C
            // (124) the record index.
            ctx.R13 = ctx.R13 - 128;
            ctx.R4 = ctx.R0;
            // R5 is the slot counter of the outer loop, which runs for R5 = 0..8.
            ctx.R5 = 0;
        L_020B6178:;
            // Outer loop head. It is charged and event-checked on every pass, so a long run of
            // slots still lets scheduled events fire.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6160, 4, true) + CPUTiming.FetchCycles(0x020B6180, 5, true);
            NoteBlock(ctx, 0x020B6178);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B6178);
            // The table at word R4+0xC holds nine halfword record indices at +0..+0x10. For R5 = 3
            // the index is read from table+6.
            ctx.R1 = Word(ctx.R4 + 0xC);
            ctx.R0 = ctx.R5 << 1;
            ctx.R6 = Halfword(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B633C);
            // A signed-negative word at 0x0219EB84+0x24 triggers the setup calls below, which
            // store a fresh value there. A zero or positive value skips them and goes straight to
            // the bounds test.
            ctx.R7 = 0x0219EB84;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 124, ctx.R6);
            ctx.R0 = Word(ctx.R7 + 0x24);
            {
                // Comparing with zero: N == V afterwards means the value is signed >= 0.
                var temp_x = ctx.R0;
                uint temp_y = 0;
                uint temp_res = temp_x - temp_y;
                ctx.N = (int)temp_res < 0;
                ctx.C = temp_x >= temp_y;
                ctx.V = (int)((temp_x ^ temp_y) & (temp_x ^ temp_res)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61A8, true);
                goto L_020B61A8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6180, 5, true) + CPUTiming.ReadWordCycles(0x020B6340);
            ctx.R0 = 0x0219EB08;
            ctx.R1 = Word(ctx.R7 + 0x28);
            {
                // MOVS R2, #0 also sets N=0 and Z=1. The flags are kept because later code may
                // read them, even though no branch here does.
                uint _localvar = 0;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R2 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
            ctx.R14 = 0x020B6195;
            PushActiveCall(0x020B6194);
            // Called with R0 = 0x0219EB08, R1 = the word at 0x0219EB84+0x28 and R2 = 0.
            Funcs.FUN_0202D894(ctx);
            PopActiveCall();
            // If the callee started an unwind and this frame is not the resume target, the method
            // returns at once. Otherwise it continues at the label just below.
            if (IsUnwinding && !TryResumeAt(0x020B6194))
            {
                return;
            }
        L_020B6194:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6180, 3, true) + CPUTiming.ReadWordCycles(0x020B6340);
            ctx.R0 = 0x0219EB08;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020B619B;
            PushActiveCall(0x020B619A);
            // The return value of this call is left in R0 and is the first argument of
            // FUN_020187F4 below.
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B619A))
            {
                return;
            }
        L_020B619A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6180, 3, true);
            {
                // Second argument 0x6C, the same size used for each record read into the frame
                // buffer.
                uint _localvar = 0x6C;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x020B61A1;
            PushActiveCall(0x020B61A0);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B61A0))
            {
                return;
            }
        L_020B61A0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61A0, 4, true);
            // R7 still holds 0x0219EB84 here, because callees keep R7. The result of FUN_020187F4
            // is stored as the new value tested above.
            Memory.Write32(ctx.R7 + 0x24, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6340);
            ctx.R0 = 0x0219EB08;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020B61A9;
            PushActiveCall(0x020B61A8);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B61A8))
            {
                return;
            }
        L_020B61A8:;
            // Bounds test: only a record index below the stored value loads a record. For example,
            // a stored value of 5 with index 7 skips to L_020B61C6.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61A0, 4, true) + CPUTiming.ReadWordCycles(0x020B633C);
            ctx.R0 = 0x0219EB84;
            ctx.R0 = Word(ctx.R0 + 0x24);
            {
                // Signed comparison of index R6 against the stored value. N == V means R6 >=
                // value.
                uint _localvar = ctx.R6 - ctx.R0;
                ctx.N = (int)_localvar < 0;
                ctx.V = (int)((ctx.R6 ^ ctx.R0) & (ctx.R6 ^ _localvar)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61C6, true);
                goto L_020B61C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61A0, 6, true) + CPUTiming.ReadWordCycles(0x020B6340);
            ctx.R7 = 0x0219EB08;
            ctx.R1 = 0x6C;
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            {
                // Byte offset of the record. Index 3 gives 3 * 0x6C = 0x144, passed with R0 =
                // 0x0219EB08 to FUN_0202E128.
                uint _localvar = ctx.R6 * ctx.R1;
                ctx.R1 = _localvar;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x020B61BD;
            PushActiveCall(0x020B61BC);
            Funcs.FUN_0202E128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B61BC))
            {
                return;
            }
        L_020B61BC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61A0, 2, true) + CPUTiming.FetchCycles(0x020B61C0, 3, true);
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            {
                // Destination is the frame buffer at sp+0x10 with length 0x6C. It ends at sp+0x7C,
                // exactly where the record index is kept.
                uint _localvar = ctx.R13 + 0x10;
                ctx.R1 = _localvar;
            }
            {
                uint _localvar = 0x6C;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R2 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x020B61C7;
            PushActiveCall(0x020B61C6);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B61C6))
            {
                return;
            }
        L_020B61C6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61C0, 5, true);
            // Compares the saved index with ~1 (0xFFFFFFFE). On a match, R0 becomes 0 instead of
            // the buffer address before the halfword load.
            ctx.R0 = 0x00000001;
            ctx.R1 = Word(ctx.R13 + 124);
            ctx.R0 = ~ctx.R0;
            {
                uint _localvar = ctx.R1 - ctx.R0;
                ctx.Z = (_localvar) == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61D4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61C0, 2, true);
                ctx.R0 = 0x00000000;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61D6, true);
                goto L_020B61D6;
            }
        L_020B61D4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61C0, 1, true);
            {
                // R0 points at the record buffer, so the next load takes the record's first
                // halfword.
                uint _localvar = ctx.R13 + 0x10;
                ctx.R0 = _localvar;
            }
        L_020B61D6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61C0, 5, true) + CPUTiming.FetchCycles(0x020B61E0, 1, true);
            // The first halfword of the record is the key used to search the entry table. It is
            // saved at sp+4 for the rest of this slot.
            ctx.R0 = Halfword(ctx.R0);
            ctx.R6 = 0x00000000;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6344);
            // Entry table at 0x0219F250: 10 entries of 0x1C bytes each. Each entry holds a key
            // halfword at +0, a counter halfword at +2 and data from +4.
            ctx.R2 = 0x0219F250;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R7 = 0x0000001c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61FA, true);
            goto L_020B61FA;
        L_020B61E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61E0, 7, true);
            NoteBlock(ctx, 0x020B61E2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B61E2);
            ctx.R0 = ctx.R6;
            {
                uint _localvar = ctx.R7 * ctx.R0;
                ctx.R0 = _localvar;
            }
            // Entry address is base + index*28. Index 3 gives 0x0219F250 + 0x54 = 0x0219F2A4.
            ctx.R1 = Halfword(ctx.R2 + ctx.R0);
            ctx.R3 = ctx.R2 + ctx.R0;
            ctx.R0 = Word(ctx.R13 + 4);
            {
                uint _localvar = ctx.R0 - ctx.R1;
                ctx.Z = (_localvar) == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61F8, true);
            }
            else
            {
                // Hit: the entry's counter is cleared, R6 becomes the entry's data pointer
                // (entry+4), and the search and refill are skipped.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61E0, 4, true);
                ctx.R0 = 0x00000000;
                Memory.Write16(ctx.R3 + 0x2, (ushort)ctx.R0);
                ctx.R6 = ctx.R3 + 0x4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B629E, true);
                goto L_020B629E;
            }
        L_020B61F8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61E0, 1, true);
            ctx.R6 = ctx.R6 + 1;
        L_020B61FA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61E0, 2, true);
            {
                uint _localvar = ctx.R6;
                uint _localvar1 = 0xa;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
            }
            // N != V means signed less-than, so the search covers indices 0..9 and falls through
            // on a miss.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B61E2, true);
                goto L_020B61E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B61E0, 1, true) + CPUTiming.FetchCycles(0x020B6200, 7, true);
            // Miss setup: sp+8 starts at 0xFFFFFFFF, R1 (best score) at 0xFFFFFFFF (signed -1),
            // sp+0xC and R12 at 0x7FFF, and R7 at 0xFFFF, the empty-slot key.
            ctx.R1 = 0x00000000;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R1 >> 17;
            Memory.Write32(ctx.R13 + 0x8, ctx.R1);
            ctx.R2 = 0x00000000;
            ctx.R12 = ctx.R0;
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R7 = ctx.R1 >> 16;
        // Replacement scan over all 10 entries. The first entry always beats the starting score of
        // -1, so sp+8 always ends as a valid index 0..9.
        L_020B620E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6200, 8, true);
            NoteBlock(ctx, 0x020B620E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B620E);
            ctx.R0 = 0x0000001c;
            ctx.R6 = ctx.R2;
            {
                uint _localvar = ctx.R0 * ctx.R6;
                ctx.R6 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6344);
            ctx.R0 = 0x0219F250;
            ctx.R3 = ctx.R0 + ctx.R6;
            ctx.R0 = Halfword(ctx.R0 + ctx.R6);
            {
                // A key of 0xFFFF marks an empty entry, which scores 0x7FFF.
                uint _localvar = ctx.R0 - ctx.R7;
                ctx.Z = (_localvar) == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B622A, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6200, 1, true) + CPUTiming.FetchCycles(0x020B6220, 2, true);
                ctx.R0 = Word(ctx.R13 + 0xc);
                {
                    uint _localvar = ctx.R1;
                    uint _localvar1 = ctx.R0;
                    uint _localvar2 = _localvar - _localvar1;
                    ctx.N = (int)_localvar2 < 0;
                    ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
                }
                // An empty entry wins only if the best score so far is below 0x7FFF. Once one
                // empty entry is chosen, later empty ones do not replace it.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B623A, true);
                    goto L_020B623A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6220, 3, true);
                Memory.Write32(ctx.R13 + 0x8, ctx.R2);
                ctx.R1 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B623A, true);
                goto L_020B623A;
            }
        L_020B622A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6220, 3, true);
            // An occupied entry scores its counter. A counter strictly above the best replaces it,
            // so ties keep the earlier entry.
            ctx.R0 = Halfword(ctx.R3 + 0x2);
            {
                uint _localvar = ctx.R1;
                uint _localvar1 = ctx.R0;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6234, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6220, 2, true);
                Memory.Write32(ctx.R13 + 0x8, ctx.R2);
                ctx.R1 = ctx.R0;
            }
        L_020B6234:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6220, 3, true);
            // Every occupied entry's counter is increased by one after it is compared, and the
            // store keeps only 16 bits. For example, counters 3 (entry 0), empty (entry 1) and 5
            // (entry 2) choose entry 1 with score 0x7FFF and leave counters 4 and 6.
            ctx.R0 = Halfword(ctx.R3 + 0x2);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write16(ctx.R3 + 0x2, (ushort)ctx.R0);
        L_020B623A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6220, 3, true);
            ctx.R2 = ctx.R2 + 1;
            {
                uint _localvar = ctx.R2;
                uint _localvar1 = 0xa;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B620E, true);
                goto L_020B620E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6240, 9, true);
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R1 = 0x0000001c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6348);
            ctx.R7 = 0x0219F36C;
            {
                // R6 becomes the address of the chosen entry. Index 2 gives 0x0219F250 + 56 =
                // 0x0219F288.
                uint _localvar = ctx.R0 * ctx.R1;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6344);
            ctx.R2 = 0x0219F250;
            ctx.R0 = ctx.R7;
            {
                uint _localvar = ctx.R2;
                uint _localvar1 = ctx.R1;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R6 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E088, true);
            ctx.R14 = 0x020B6253;
            PushActiveCall(0x020B6252);
            // Called with R0 = 0x0219F36C. A zero result triggers the FUN_0202D894 call below, in
            // the same pattern as the 0x0219EB08 setup earlier.
            Funcs.FUN_0202E088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6252))
            {
                return;
            }
        L_020B6252:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6240, 2, true);
            {
                uint _localvar = ctx.R0;
                ctx.Z = (_localvar) == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6262, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6240, 5, true) + CPUTiming.FetchCycles(0x020B6260, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B634C);
                // Second argument is the word at 0x0219F350+0x18, with R2 = 0.
                ctx.R1 = 0x0219F350;
                {
                    uint _localvar = ctx.R7;
                    uint _localvar1 = 0;
                    uint _localvar2 = _localvar + _localvar1;
                    ctx.C = _localvar2 < _localvar;
                    ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                    ctx.R0 = _localvar2;
                }
                ctx.R1 = Word(ctx.R1 + 0x18);
                {
                    uint _localvar = 0;
                    ctx.N = (int)_localvar < 0;
                    ctx.Z = (_localvar) == 0;
                    ctx.R2 = _localvar;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true);
                ctx.R14 = 0x020B6263;
                PushActiveCall(0x020B6262);
                Funcs.FUN_0202D894(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020B6262))
                {
                    return;
                }
            }
        L_020B6262:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6260, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6348);
            ctx.R7 = 0x0219F36C;
            // Passes the key from sp+4 as the second argument, with R0 = 0x0219F36C.
            ctx.R1 = Word(ctx.R13 + 0x4);
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x020B626D;
            PushActiveCall(0x020B626C);
            Funcs.FUN_0202E128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B626C))
            {
                return;
            }
        L_020B626C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6260, 3, true);
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
            ctx.R14 = 0x020B6273;
            PushActiveCall(0x020B6272);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6272))
            {
                return;
            }
        L_020B6272:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6260, 7, true);
            ctx.R1 = Word(ctx.R13 + 0x4);
            {
                // Length is the FUN_0202E0AC result minus the key. For example, 0x300 - 0x2F0 =
                // 0x10.
                uint _localvar = ctx.R0 - ctx.R1;
                ctx.R7 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6350);
            // The length is capped at the word at 0x0210B3CC+0x28. A signed difference at or above
            // the cap is replaced by the cap.
            ctx.R0 = 0x0210B3CC;
            ctx.R1 = Word(ctx.R0 + 0x28);
            ctx.R0 = Word(ctx.R0 + 0x28);
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = ctx.R0;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6282, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6280, 1, true);
                ctx.R7 = ctx.R1;
            }
        L_020B6282:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6280, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6348);
            ctx.R0 = 0x0219F36C;
            // Reads R7-1 bytes into the chosen entry's data area at entry+4. With R7 = 0x10 that
            // is 0xF bytes, at entry+4..entry+0x12.
            ctx.R1 = ctx.R6 + 0x4;
            {
                uint _localvar = ctx.R7;
                uint _localvar1 = 0x1;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar >= _localvar1;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
                ctx.R2 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x020B628D;
            PushActiveCall(0x020B628C);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B628C))
            {
                return;
            }
        L_020B628C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6280, 9, true);
            ctx.R0 = 0x00000001;
            // R7 is rounded down to even, and a zero halfword goes at entry+2+R7. For R7 = 0x10
            // that is entry+0x12..0x13. For R7 = 9 it is entry+0xA.
            ctx.R7 = ctx.R7 & ~ctx.R0;
            ctx.R1 = 0x00000000;
            ctx.R0 = ctx.R6 + ctx.R7;
            Memory.Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
            // The counter is reset and the key is written last, so the entry is keyed only after
            // its data is in place. R6 then points at the data, as on the hit path.
            Memory.Write16(ctx.R6 + 0x2, (ushort)ctx.R1);
            ctx.R0 = Word(ctx.R13 + 0x4);
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            ctx.R6 = ctx.R6 + 4;
        // Both hit and miss paths join here with R6 = the entry's data pointer.
        L_020B629E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6280, 1, true) + CPUTiming.FetchCycles(0x020B62A0, 4, true);
            // FUN_020D0924 is called with R0 = the object and R1 = slot + 10, which is 10..18 over
            // the nine slots.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            {
                uint _localvar = ctx.R1;
                uint _localvar1 = 0xa;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
            ctx.R14 = 0x020B62A9;
            PushActiveCall(0x020B62A8);
            Funcs.FUN_020D0924(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62A8))
            {
                return;
            }
        L_020B62A8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62A0, 6, true);
            ctx.R2 = Word(ctx.R4 + 0xc);
            ctx.R1 = Word(ctx.R13);
            // The record index is read again, this time sign-extended, as the second argument. R2
            // is the entry data pointer, and R0 is the value FUN_020D0924 returned.
            ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);
            {
                uint _localvar = ctx.R6;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R2 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEEC, true);
            ctx.R14 = 0x020B62B5;
            PushActiveCall(0x020B62B4);
            Funcs.FUN_020CFEEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62B4))
            {
                return;
            }
        L_020B62B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62A0, 6, true);
            ctx.R1 = Word(ctx.R4 + 0xc);
            ctx.R0 = Word(ctx.R13);
            // R6 keeps table+slot*2 so that the second halfword array can be reached at +0x12
            // below.
            ctx.R6 = ctx.R1 + ctx.R0;
            ctx.R0 = Halfword(ctx.R1 + ctx.R0);
            {
                uint _localvar = ctx.R0;
                ctx.Z = (_localvar) == 0;
            }
            // A zero record index takes the path that passes flag 0 to both FUN_020D051C and
            // FUN_020CFDA4. A nonzero index passes 1 and also calls FUN_020D04F4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B62EC, true);
                goto L_020B62EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62C0, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            {
                uint _localvar = ctx.R1;
                // Second argument is slot + 0x13, which is 0x13..0x1B over the nine slots. The
                // code after the loop continues the series with 0x1C and 0x1D.
                uint _localvar1 = 0x13;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B62CB;
            PushActiveCall(0x020B62CA);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62CA))
            {
                return;
            }
        L_020B62CA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62C0, 3, true);
            // Second halfword array of nine entries, starting right after the first at table+0x12
            // (9 * 2 = 0x12).
            ctx.R1 = Halfword(ctx.R6 + 0x12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
            ctx.R14 = 0x020B62D1;
            PushActiveCall(0x020B62D0);
            Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62D0))
            {
                return;
            }
        L_020B62D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62C0, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            {
                uint _localvar = ctx.R1;
                uint _localvar1 = 0x13;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B62DB;
            PushActiveCall(0x020B62DA);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62DA))
            {
                return;
            }
        L_020B62DA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62C0, 3, true);
            {
                uint _localvar = 0x00000001;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
            ctx.R14 = 0x020B62E1;
            PushActiveCall(0x020B62E0);
            Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62E0))
            {
                return;
            }
        L_020B62E0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62E0, 4, true);
            ctx.R0 = ctx.R4;
            {
                // Second argument is slot + 1, which is 1..9.
                uint _localvar = ctx.R5;
                uint _localvar1 = 0x1;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
            ctx.R14 = 0x020B62E9;
            PushActiveCall(0x020B62E8);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62E8))
            {
                return;
            }
        L_020B62E8:;
            // R1 = 1 is the flag FUN_020CFDA4 receives on the nonzero-index path. R0 is still
            // FUN_020D0918's return value.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62E0, 2, true);
            {
                uint _localvar = 0x00000001;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6306, true);
            goto L_020B6306;
        L_020B62EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62E0, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            {
                uint _localvar = ctx.R1;
                uint _localvar1 = 0x13;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B62F7;
            PushActiveCall(0x020B62F6);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62F6))
            {
                return;
            }
        L_020B62F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62E0, 3, true);
            {
                uint _localvar = 0x00000000;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051C, true);
            ctx.R14 = 0x020B62FD;
            PushActiveCall(0x020B62FC);
            Funcs.FUN_020D051C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B62FC))
            {
                return;
            }
        L_020B62FC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B62E0, 2, true) + CPUTiming.FetchCycles(0x020B6300, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint _localvar = ctx.R5;
                uint _localvar1 = 0x1;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R1 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918, true);
            ctx.R14 = 0x020B6305;
            PushActiveCall(0x020B6304);
            Funcs.FUN_020D0918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6304))
            {
                return;
            }
        L_020B6304:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 1, true);
            {
                uint _localvar = 0x00000000;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
        // Both index paths meet here with R1 set to 1 or 0.
        L_020B6306:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4, true);
            ctx.R14 = 0x020B630B;
            PushActiveCall(0x020B630A);
            Funcs.FUN_020CFDA4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B630A))
            {
                return;
            }
        L_020B630A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 3, true);
            // N == V after comparing with 9 ends the loop, so slots 0..8 are processed, nine
            // passes in all.
            ctx.R5 = ctx.R5 + 0x1;
            {
                uint _localvar = ctx.R5;
                uint _localvar1 = 0x9;
                uint _localvar2 = _localvar - _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.V = (int)((_localvar ^ _localvar1) & (_localvar ^ _localvar2)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6312, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6178, true);
                goto L_020B6178;
            }
        L_020B6312:;
            // After the loop, halfwords at table+0x24 and +0x26, which follow the second array,
            // are passed with ids 0x1C and 0x1D.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 4, true);
            {
                uint _localvar = ctx.R4;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            {
                uint _localvar = 0x1c;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B631B;
            PushActiveCall(0x020B631A);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B631A))
            {
                return;
            }
        L_020B631A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6300, 3, true) + CPUTiming.FetchCycles(0x020B6320, 1, true);
            ctx.R1 = Word(ctx.R4 + 0xc);
            // Table offset 0x24 = 0x12 + 0x12, the first halfword past the second nine-entry
            // array.
            ctx.R1 = Halfword(ctx.R1 + 0x24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
            ctx.R14 = 0x020B6323;
            PushActiveCall(0x020B6322);
            Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6322))
            {
                return;
            }
        L_020B6322:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6320, 4, true);
            {
                uint _localvar = ctx.R4;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            {
                uint _localvar = 0x1d;
                ctx.N = (int)_localvar < 0;
                ctx.Z = (_localvar) == 0;
                ctx.R1 = _localvar;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
            ctx.R14 = 0x020B632B;
            PushActiveCall(0x020B632A);
            Funcs.FUN_020D090C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B632A))
            {
                return;
            }
        L_020B632A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6320, 4, true);
            ctx.R1 = Word(ctx.R4 + 0xc);
            ctx.R1 = Halfword(ctx.R1 + 0x26);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D04F4, true);
            ctx.R14 = 0x020B6333;
            PushActiveCall(0x020B6332);
            Funcs.FUN_020D04F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6332))
            {
                return;
            }
        L_020B6332:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6320, 3, true);
            {
                uint _localvar = ctx.R4;
                uint _localvar1 = 0;
                uint _localvar2 = _localvar + _localvar1;
                ctx.N = (int)_localvar2 < 0;
                ctx.Z = (_localvar2) == 0;
                ctx.C = _localvar2 < _localvar;
                ctx.V = (int)((_localvar ^ _localvar2) & (_localvar1 ^ _localvar2)) < 0;
                ctx.R0 = _localvar2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D093C, true);
            ctx.R14 = 0x020B6339;
            PushActiveCall(0x020B6338);
            // Final call with R0 = the object. Its R0 result passes through untouched, because the
            // epilogue restores only R3–R7.
            Funcs.FUN_020D093C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B6338))
            {
                return;
            }
        L_020B6338:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6320, 2, true);
            // Drops the 128-byte frame and pops R3–R7 and the return address, mirroring the
            // prologue offsets.
            ctx.R13 = ctx.R13 + 128;
            var r13popped = ctx.R13;
            ctx.R3 = Memory.Read32(r13popped);
            ctx.R4 = Memory.Read32(r13popped + 4);
            ctx.R5 = Memory.Read32(r13popped + 8);
            ctx.R6 = Memory.Read32(r13popped + 12);
            ctx.R7 = Memory.Read32(r13popped + 16);
            uint r14value = Memory.Read32(r13popped + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13popped, 6, false);
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14value, (r14value & 1) != 0);
            // Any return address other than the entry LR is dispatched. A match with a local label
            // continues inside this method.
            if ((r14value & ~1u) != entryStateKey)
            {
                switch (r14value & ~1u)
                {
                    case 0x020B6178: goto L_020B6178;
                    case 0x020B61A8: goto L_020B61A8;
                    case 0x020B61C6: goto L_020B61C6;
                    case 0x020B61D4: goto L_020B61D4;
                    case 0x020B61D6: goto L_020B61D6;
                    case 0x020B61E2: goto L_020B61E2;
                    case 0x020B61F8: goto L_020B61F8;
                    case 0x020B61FA: goto L_020B61FA;
                    case 0x020B620E: goto L_020B620E;
                    case 0x020B622A: goto L_020B622A;
                    case 0x020B6234: goto L_020B6234;
                    case 0x020B623A: goto L_020B623A;
                    case 0x020B6262: goto L_020B6262;
                    case 0x020B6282: goto L_020B6282;
                    case 0x020B629E: goto L_020B629E;
                    case 0x020B62EC: goto L_020B62EC;
                    case 0x020B6306: goto L_020B6306;
                    case 0x020B6312: goto L_020B6312;
                    default:
                        // The unsigned subtraction wraps addresses below 0x020B6172 to large
                        // values, so one test covers 0x020B6172..0x020B6353. For example,
                        // 0x020B6200 gives 0x8E and throws, while 0x020B6000 passes on to the
                        // indirect jump.
                        if ((r14value & ~1u) - 0x020B6172u < 0x1E2u)
                        {
                            throw JumpError("FUN_020B6170", 0x020B633A, r14value);
                        }
                        // Jumps to the foreign address, then lets TailJump finish against the
                        // saved LR and the entry key.
                        var tempLR = ctx.R14;
                        IndirectJump(ctx, r14value);
                        TailJump(ctx, tempLR, entryStateKey);
                        break;
                }
            }
            // CPSR bit 5 is the Thumb flag. The 0xffffffdf mask clears it, and it is then set from
            // bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((r14value & 1) << 5), 0xff);
            return;
        }
    }
}
