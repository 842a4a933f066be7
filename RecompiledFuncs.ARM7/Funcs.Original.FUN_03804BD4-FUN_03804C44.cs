/*
 * Runs a short ARM7 routine as four methods that share guest registers through RecompContext.
 * FUN_03804BD4 saves R3-R7 and R14, takes a pointer in R0 and may zero it in R5, then picks a
 * path. A zero R5 leads through FUN_03804C44 into static_1_03804C0E, which polls helpers and
 * either sets R5 to 1 or retries through FUN_03804C44. A nonzero R5 makes FUN_03804C44, or
 * static_1_03804C48 directly, call FUN_03801290 and FUN_037FE74C with R7 and then tail into
 * FUN_03804CEE. The later methods rely on R4 and R7 as FUN_03804BD4 leaves them.
 */
using System;
using LibRecomp;
using static LibRecomp.ARM7.Recomp;
using NTRModern;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static RecompiledFuncs.ARM7.ARM7Helpers;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_03804BD4(RecompContext ctx) {
            NoteEntry(0x03804BD4u);
            // R14 with bit 0 cleared; every TailJump below receives it alongside the saved R14
            // target.
            uint _lrBit = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending for one of the addresses that follow a call, execution
            // skips the entry work and continues at that label.
            if (HasPendingResume) {
                if (TakePendingResume(0x03804BF4u)) goto r_03804BF4;
                if (TakePendingResume(0x03804BFEu)) goto r_03804BFE;
                if (TakePendingResume(0x03804C02u)) goto r_03804C02;
            }
            // Cycles are charged per block and per branch outcome, so taken and untaken paths add
            // different amounts.
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 0x03804BD4u);
            // Events that are already due are handled before the block's own work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x03804BD4u); }
            { uint _sp = ctx.R13; uint _base = _sp - 24;
                Memory.Write32(_base + 0, ctx.R3);
                Memory.Write32(_base + 4, ctx.R4);
                Memory.Write32(_base + 8, ctx.R5);
                Memory.Write32(_base + 12, ctx.R6);
                Memory.Write32(_base + 16, ctx.R7);
                Memory.Write32(_base + 20, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(_base, 6);
                ctx.R13 = _sp - 24;
            }
            // R4 is a base pointer read from a fixed word; the methods below read the halfword at
            // R4 and the word at R4+4.
            ctx.R4 = Word(0x03804CF4);
            { var tmp = ctx.R0; ctx.Z = tmp == 0u; ctx.R5 = tmp; }
            // R5 keeps the incoming R0. A null pointer skips every check, and so does a nonzero
            // first word.
            if (ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 8;
                ctx.R0 = Word(ctx.R5);
                { var tmp = ctx.R0; ctx.Z = tmp == 0u; }
                if (!ctx.Z) { Scheduler.Cycles += 4; } else {
                    // The counter at offset 68 is incremented and written back before it is
                    // compared with the limit at offset 64; a zero limit skips the comparison.
                    Scheduler.Cycles += 16;
                    ctx.R0 = Word(ctx.R5 + 68u);
                    ctx.R1 = ctx.R0 + 1u;
                    ctx.R0 = Word(ctx.R5 + 64u);
                    Memory.Write32(ctx.R5 + 68u, ctx.R1);
                    { var tmp = ctx.R0; ctx.Z = tmp == 0u; }
                    if (ctx.Z) { Scheduler.Cycles += 4; } else {
                        Scheduler.Cycles += 4;
                        { var tmpL = ctx.R1; var tmpR = ctx.R0; var tmp = tmpL - tmpR; ctx.Z = tmp == 0u; ctx.C = tmpL >= tmpR; }
                        // R5 is cleared only when the new count is above the limit (unsigned).
                        // With limit 3, an old count of 3 becomes 4 and clears R5; an old count of
                        // 2 becomes 3 and keeps it.
                        if (!ctx.C || ctx.Z) { Scheduler.Cycles += 4; } else {
                        Scheduler.Cycles += 2;
                            ctx.R5 = 0u;
                        }
                    }
                }
            }
        r_03804BF4:;
            Scheduler.Cycles += 4;
            { var tmpL = ctx.R5; var tmpR = 0u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
            // With R5 nonzero and a nonzero word at R5+60, control leaves through
            // static_1_03804C56. Otherwise it falls into the call below.
            if (ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 8;
                ctx.R0 = Word(ctx.R5 + 60u);
                { var tmpL = ctx.R0; var tmpR = 0u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
                if (!ctx.Z) { Scheduler.Cycles += 4; {
                        uint __target = ctx.R14;
                        Funcs.static_1_03804C56(ctx);
                        TailJump(ctx, __target, _lrBit);
                        return;
                    } }
            }
        r_03804BFE:;
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            // The return address is the resume point 0x03804C02 with bit 0 set.
            ctx.R14 = 0x03804C03u;
            PushActiveCall(0x03804C02u);
            Funcs.FUN_037FE740(ctx);
            PopActiveCall();
            // If the callee is unwinding and this method cannot resume at the following label, it
            // returns at once; the same check follows every call in this file.
            if (IsUnwinding && !TryResumeAt(0x03804C02u)) { return; }
        r_03804C02:;
            Scheduler.Cycles += 10;
            // R7 keeps FUN_037FE740's result until FUN_037FE74C receives it later.
            ctx.R7 = ctx.R0;
            ctx.R0 = Word(ctx.R4 + 4u);
            { var tmpL = ctx.R0; var tmpR = 2u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
            // Any value other than 2 in the word at R4+4 goes to static_1_03804C48, which skips
            // the R5 test.
            if (!ctx.Z) {
                Scheduler.Cycles += 4; {
                    uint __target = ctx.R14;
                    Funcs.static_1_03804C48(ctx);
                    TailJump(ctx, __target, _lrBit);
                    return;
                }
            }
            // For value 2, R5 is forced to zero, so FUN_03804C44 passes control on to
            // static_1_03804C0E.
            Scheduler.Cycles += 4;
            { uint tmpR = 0u; ctx.N = ((int)tmpR) < 0; ctx.Z = tmpR == 0u; ctx.R5 = tmpR; }
            Scheduler.Cycles += 4;
            { uint __target = ctx.R14;
                Funcs.FUN_03804C44(ctx);
                TailJump(ctx, __target, _lrBit);
            }
            }
            /// <summary>
            /// Reached from FUN_03804C44 when R5 is zero. Tests bit 7 of FUN_03804994's result; if
            /// that bit is clear, it asks FUN_038049A0 about the halfword at R4. A set bit or a
            /// zero answer clears the word at R4+4 and a halfword through a loaded pointer, sets R5
            /// to 1 and ends in FUN_03804C44.
            /// </summary>
            public static void static_1_03804C0E(RecompContext ctx) {
            NoteEntry(0x03804C0Eu);
            uint _lrBit = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x03804C14u)) goto r_03804C14;
                if (TakePendingResume(0x03804C22u)) goto r_03804C22;
                if (TakePendingResume(0x03804C26u)) goto r_03804C26;
                if (TakePendingResume(0x03804C3Cu)) goto r_03804C3C;
                if (TakePendingResume(0x03804C3Eu)) goto r_03804C3E;
            }
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03804C0Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x03804C0Eu); }
            ctx.R0 = Word(0x03804CF8);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C15u;
            PushActiveCall(0x03804C14u);
            Funcs.FUN_03804994(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C14u)) { return; }
        r_03804C14:;
            Scheduler.Cycles += 8;
            // R6 becomes R0 AND 128, so only bit 7 counts. R0 = 0x83 gives 128 and jumps ahead,
            // while 0x03 gives 0.
            ctx.R1 = 128u;
            { var tmpL = ctx.R0; var tmpR = 0u; var tmp = tmpL + tmpR; SetNZCV_Add(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); ctx.R6 = tmp; }
            { var _v = ctx.R6 & ctx.R1; ctx.N = ((int)_v) < 0; ctx.Z = _v == 0u; ctx.R6 = _v; }
            if (!ctx.Z) { Scheduler.Cycles += 4; goto r_03804C26; }
            Scheduler.Cycles += 8;
            ctx.R0 = Halfword(ctx.R4 + 0u);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C23u;
            PushActiveCall(0x03804C22u);
            Funcs.FUN_038049A0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C22u)) { return; }
        r_03804C22:;
            Scheduler.Cycles += 4;
            { var tmpL = ctx.R0; var tmpR = 0u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
            // A nonzero result from FUN_038049A0 goes to the retry path at r_03804C3E.
            if (!ctx.Z) { Scheduler.Cycles += 4; goto r_03804C3E; }
        r_03804C26:;
            // Clears the word at R4+4 and writes a zero halfword to the address held in a fixed
            // word. Setting R5 to 1 makes FUN_03804C44 take its nonzero path.
            Scheduler.Cycles += 18;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = Word(0x03804CFC);
            ctx.R1 = 0u;
            ctx.R5 = 1u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            { var tmpL = ctx.R6; var tmpR = 0u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
            // When bit 7 was set, FUN_03804D10 is skipped.
            if (!ctx.Z) {
                Scheduler.Cycles += 4; {
                    uint __target = ctx.R14;
                    Funcs.FUN_03804C44(ctx);
                    TailJump(ctx, __target, _lrBit);
                    return;
                }
            }
            Scheduler.Cycles += 8;
            // FUN_03804D10 receives the same halfword at R4 that FUN_038049A0 saw.
            ctx.R0 = Halfword(ctx.R4 + 0u);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C3Du;
            PushActiveCall(0x03804C3Cu);
            Funcs.FUN_03804D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C3Cu)) { return; }
        r_03804C3C:;
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            { uint __target = ctx.R14;
                Funcs.FUN_03804C44(ctx);
                TailJump(ctx, __target, _lrBit);
                return;
            }
        r_03804C3E:;
            // No line in this method writes R5 on this path. So if R5 is still zero, the call to
            // FUN_03804C44 below leads back into this method and repeats the polling.
            Scheduler.Cycles += 8;
            ctx.R0 = Word(0x03804D00);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C45u;
            PushActiveCall(0x03804C44u);
            Funcs.FUN_037FEBC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C44u)) { return; }
            Funcs.FUN_03804C44(ctx);
            }
            /// <summary>
            /// Dispatches on R5. Zero hands control to static_1_03804C0E. Otherwise it passes a
            /// fixed word to FUN_03801290 and R7 to FUN_037FE74C, then tails into FUN_03804CEE.
            /// </summary>
            public static void FUN_03804C44(RecompContext ctx) {
            NoteEntry(0x03804C44u);
            uint _lrBit = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x03804C4Eu)) goto r_03804C4E;
                if (TakePendingResume(0x03804C54u)) goto r_03804C54;
            }
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 0x03804C44u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x03804C44u); }
            { var tmpL = ctx.R5; var tmpR = 0u; var tmp = tmpL - tmpR; SetNZCV_Sub(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); }
            if (ctx.Z) { Scheduler.Cycles += 4; {
                        uint __target = ctx.R14;
                        Funcs.static_1_03804C0E(ctx);
                        TailJump(ctx, __target, _lrBit);
                        return;
                    } }
            Scheduler.Cycles += 8;
            ctx.R0 = Word(0x03804D04);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C4Fu;
            PushActiveCall(0x03804C4Eu);
            Funcs.FUN_03801290(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C4Eu)) { return; }
        r_03804C4E:;
            // Adding zero with flags copies R7, the value saved after FUN_037FE740, into R0 as the
            // argument.
            Scheduler.Cycles += 6;
            { var tmpL = ctx.R7; var tmpR = 0u; var tmp = tmpL + tmpR; SetNZCV_Add(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); ctx.R0 = tmp; }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C55u;
            PushActiveCall(0x03804C54u);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C54u)) { return; }
        r_03804C54:;
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            { uint __target = ctx.R14;
                // FUN_03804CEE continues with the caller's R14 as its return target.
                Funcs.FUN_03804CEE(ctx);
                TailJump(ctx, __target, _lrBit);
            }
            }
            /// <summary>
            /// Runs the same sequence as FUN_03804C44's nonzero branch but without the R5 test, for
            /// the case where the word at R4+4 is not 2. Its resume addresses match those in
            /// FUN_03804C44.
            /// </summary>
            public static void static_1_03804C48(RecompContext ctx) {
            NoteEntry(0x03804C48u);
            uint _lrBit = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(0x03804C4Eu)) goto r_03804C4E;
                if (TakePendingResume(0x03804C54u)) goto r_03804C54;
            }
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x03804C48u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x03804C48u); }
            ctx.R0 = Word(0x03804D04);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C4Fu;
            PushActiveCall(0x03804C4Eu);
            Funcs.FUN_03801290(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C4Eu)) { return; }
        r_03804C4E:;
            Scheduler.Cycles += 6;
            { var tmpL = ctx.R7; var tmpR = 0u; var tmp = tmpL + tmpR; SetNZCV_Add(out ctx.N, out ctx.Z, out ctx.C, out ctx.V, tmpL, tmpR, tmp); ctx.R0 = tmp; }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03804C55u;
            PushActiveCall(0x03804C54u);
            Funcs.FUN_037FE74C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x03804C54u)) { return; }
        r_03804C54:;
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            { uint __target = ctx.R14;
                Funcs.FUN_03804CEE(ctx);
                TailJump(ctx, __target, _lrBit);
            }
            }
        }
    }
}
