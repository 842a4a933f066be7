/*
 * Reads a sequence of values through a callback supplied by the caller and folds them into an
 * unsigned 32-bit number in a given base, with a small state machine in R5 deciding how each value
 * is treated. On entry R0 is the base (kept in R6), R1 is the limit on counted reads (counted in
 * R7), R2 is the callback address and R3 is the first argument handed to that callback. Three
 * further words on the caller's stack are pointers that receive a count, a flag set when the value
 * 45 is read, and an overflow flag. Each step calls the callback with R1 = 0 and R2 = 0 to get the
 * next value into R4, and the loop at L_02010bbe continues until the reads pass the limit, the
 * callback returns 0xFFFFFFFF, or R5 reaches 32 or 64. On exit the callback is called once more
 * with R1 = the last value and R2 = 1, the count is stored, and R0 returns the accumulated number,
 * or 0 if R5 never reached 4, 16 or 32.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Registers live in ctx and the stack lives in Memory at ctx.R13. The caller's first three
        /// stack words must be writable pointers. R3–R7 are pushed and restored, while R0–R2 and
        /// the flags come back changed.
        /// </summary>
        public static void FUN_020109E4(RecompContext ctx) {
            Recomp.NoteEntry(0x020109E4u);
            // T is the incoming return address with bit 0 cleared; the epilogue compares the
            // popped PC with it to tell an ordinary return from a jump to anywhere else.
            var T = ctx.R14 & 0xFFFFFFFEu;
            // When an unwind is being resumed, each TakePendingResume test checks one address
            // inside this function and jumps straight to its label, so these addresses must stay
            // in step with the labels below.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02010a26u)) goto L_02010a26;
                if (Recomp.TakePendingResume(0x02010a2au)) goto L_02010a2a;
                if (Recomp.TakePendingResume(0x02010a36u)) goto L_02010a36;
                if (Recomp.TakePendingResume(0x02010a38u)) goto L_02010a38;
                if (Recomp.TakePendingResume(0x02010a46u)) goto L_02010a46;
                if (Recomp.TakePendingResume(0x02010a4au)) goto L_02010a4a;
                if (Recomp.TakePendingResume(0x02010a70u)) goto L_02010a70;
                if (Recomp.TakePendingResume(0x02010a74u)) goto L_02010a74;
                if (Recomp.TakePendingResume(0x02010a76u)) goto L_02010a76;
                if (Recomp.TakePendingResume(0x02010a7eu)) goto L_02010a7e;
                if (Recomp.TakePendingResume(0x02010a8au)) goto L_02010a8a;
                if (Recomp.TakePendingResume(0x02010a98u)) goto L_02010a98;
                if (Recomp.TakePendingResume(0x02010aa2u)) goto L_02010aa2;
                if (Recomp.TakePendingResume(0x02010ab2u)) goto L_02010ab2;
                if (Recomp.TakePendingResume(0x02010ab6u)) goto L_02010ab6;
                if (Recomp.TakePendingResume(0x02010ac6u)) goto L_02010ac6;
                if (Recomp.TakePendingResume(0x02010aceu)) goto L_02010ace;
                if (Recomp.TakePendingResume(0x02010ad2u)) goto L_02010ad2;
                if (Recomp.TakePendingResume(0x02010adau)) goto L_02010ada;
                if (Recomp.TakePendingResume(0x02010ae2u)) goto L_02010ae2;
                if (Recomp.TakePendingResume(0x02010ae6u)) goto L_02010ae6;
                if (Recomp.TakePendingResume(0x02010aeeu)) goto L_02010aee;
                if (Recomp.TakePendingResume(0x02010af4u)) goto L_02010af4;
                if (Recomp.TakePendingResume(0x02010afau)) goto L_02010afa;
                if (Recomp.TakePendingResume(0x02010afeu)) goto L_02010afe;
                if (Recomp.TakePendingResume(0x02010b04u)) goto L_02010b04;
                if (Recomp.TakePendingResume(0x02010b14u)) goto L_02010b14;
                if (Recomp.TakePendingResume(0x02010b16u)) goto L_02010b16;
                if (Recomp.TakePendingResume(0x02010b1eu)) goto L_02010b1e;
                if (Recomp.TakePendingResume(0x02010b28u)) goto L_02010b28;
                if (Recomp.TakePendingResume(0x02010b3au)) goto L_02010b3a;
                if (Recomp.TakePendingResume(0x02010b3cu)) goto L_02010b3c;
                if (Recomp.TakePendingResume(0x02010b40u)) goto L_02010b40;
                if (Recomp.TakePendingResume(0x02010b48u)) goto L_02010b48;
                if (Recomp.TakePendingResume(0x02010b52u)) goto L_02010b52;
                if (Recomp.TakePendingResume(0x02010b5eu)) goto L_02010b5e;
                if (Recomp.TakePendingResume(0x02010b62u)) goto L_02010b62;
                if (Recomp.TakePendingResume(0x02010b68u)) goto L_02010b68;
                if (Recomp.TakePendingResume(0x02010b70u)) goto L_02010b70;
                if (Recomp.TakePendingResume(0x02010b74u)) goto L_02010b74;
                if (Recomp.TakePendingResume(0x02010b80u)) goto L_02010b80;
                if (Recomp.TakePendingResume(0x02010b82u)) goto L_02010b82;
                if (Recomp.TakePendingResume(0x02010b90u)) goto L_02010b90;
                if (Recomp.TakePendingResume(0x02010ba8u)) goto L_02010ba8;
                if (Recomp.TakePendingResume(0x02010bb0u)) goto L_02010bb0;
                if (Recomp.TakePendingResume(0x02010bbcu)) goto L_02010bbc;
                if (Recomp.TakePendingResume(0x02010bbeu)) goto L_02010bbe;
                if (Recomp.TakePendingResume(0x02010bd4u)) goto L_02010bd4;
                if (Recomp.TakePendingResume(0x02010be0u)) goto L_02010be0;
                if (Recomp.TakePendingResume(0x02010be6u)) goto L_02010be6;
                if (Recomp.TakePendingResume(0x02010bf4u)) goto L_02010bf4;
            }
            // The entry block's fetch time is charged up front. Every later block charges
            // FetchCycles when it falls through and JumpCycles when it branches, so
            // Scheduler.Cycles follows the path actually taken.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020109e0, 14, true) + CPUTiming.FetchCycles(0x02010a00, 12, true);
            Recomp.NoteBlock(ctx, 0x020109E4u);
            // Pending timed events run once the charged cycles reach Scheduler.NextEvent; the same
            // test sits at L_02010a4a, the head of the loop, so long inputs still let events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020109E4u);
            // The push of R3–R7 and R14 is built on a local copy of SP so that all six stores use
            // the lowered address; ctx.R13 is moved afterwards.
            var R13 = ctx.R13;
            R13 += 0xFFFFFFE8u;
            Memory.Write32((R13) + 0, ctx.R3);
            Memory.Write32((R13) + 4, ctx.R4);
            Memory.Write32((R13) + 8, ctx.R5);
            Memory.Write32((R13) + 12, ctx.R6);
            Memory.Write32((R13) + 16, ctx.R7);
            Memory.Write32((R13) + 20, ctx.R14);
            // The cost of the six consecutive word stores is reduced by the saving that
            // SequentialSaving reports.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(R13, 6, true);
            ctx.R13 = ctx.R13 + 0xFFFFFFE8u;
            // A second 24-byte frame holds the locals: [sp+0] read limit from R1, [sp+4] callback
            // address from R2, [sp+8] callback argument from R3, [sp+12] overflow threshold,
            // [sp+16] accumulated value and [sp+20] count of skipped values. The caller's three
            // stack words now sit at [sp+48], [sp+52] and [sp+56].
            ctx.R13 = ctx.R13 + 0xFFFFFFE8u;
            // R6 holds the base for the rest of the call. A base of 0 is settled later from the
            // input, and the code may replace it with 16, 8 or 10.
            ctx.R6 = ctx.R0;
            // The three caller words are pointers. The final count is written through [sp+48], 1
            // is written through [sp+52] on value 45, and 1 is written through [sp+56] on
            // overflow.
            ctx.R0 = Loads.Word((ctx.R13) + 48);
            Memory.Write32((ctx.R13) + 0, ctx.R1);
            Memory.Write32((ctx.R13) + 48, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13) + 52);
            Memory.Write32((ctx.R13) + 4, ctx.R2);
            Memory.Write32((ctx.R13) + 52, ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13) + 56);
            Memory.Write32((ctx.R13) + 8, ctx.R3);
            Memory.Write32((ctx.R13) + 56, ctx.R0);
            // The skipped-value count, the accumulated value and the threshold all start at 0. A
            // threshold of 0 tells the digit step that it has not been computed yet.
            ctx.R0 = (uint)(0);
            Memory.Write32((ctx.R13) + 20, ctx.R0);
            ctx.R0 = (uint)(0);
            Memory.Write32((ctx.R13) + 16, ctx.R0);
            Memory.Write32((ctx.R13) + 12, ctx.R0);
            ctx.R1 = Loads.Word((ctx.R13) + 20);
            ctx.R0 = Loads.Word((ctx.R13) + 56);
            // R5 starts at 1. The 43/45 step sets 2, a leading 48 sets 4, 8 is set before the
            // first digit, each accumulated digit sets 16, and 32 or 64 stops the loop.
            ctx.R5 = (uint)(1);
            // Both flags behind [sp+56] and [sp+52] are cleared here; R1 is the zero just loaded
            // from [sp+20].
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word((ctx.R13) + 52);
            // R7 counts the reads that go against the limit. It stays 0 if the base check below
            // fails.
            ctx.R7 = (uint)(0);
            Memory.Write32(ctx.R0, ctx.R1);
            {
                // The base is rejected when R6 is negative as a signed number, equals 1, or is
                // above 36; only 0 and 2 to 36 get past.
                var _a = ctx.R6;
                var _b = (uint)(0);
                ctx.N = (int)(_a - _b) < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ (_a - _b))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a26, true);
            }
            else {
                // Reached only for a non-negative base, which is next tested for the single value
                // 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a00, 2, true);
                {
                    var _a = ctx.R6;
                    var _result = _a - (uint)(1);
                    ctx.Z = _result == (uint)(0);
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a26, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a00, 2, true);
                    {
                        // Signed greater-than 36 takes the rejection path; 36 itself is accepted.
                        var _a = ctx.R6;
                        var _b = (uint)(36);
                        var _result = _a - _b;
                        ctx.N = (int)_result < 0;
                        ctx.Z = _result == 0;
                        ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
                    }
                    if (!ctx.Z && (ctx.N == ctx.V)) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a26, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 3, true);
                        // The read limit must be at least 1 (signed) for the first read to happen.
                        // Example: a limit of 0 gives 0 - 1 = 0xFFFFFFFF with N set and V clear,
                        // so the rejection path runs.
                        ctx.R0 = Loads.Word(ctx.R13);
                        {
                            var _a = ctx.R0;
                            var _b = (uint)(1);
                            var _result = _a - _b;
                            ctx.N = (int)_result < 0;
                            ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
                        }
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a2a, true);
                            goto L_02010a2a;
                        }
                    }
                }
            }
// Rejection sets state 64, which makes the loop test exit without reading, so the result is 0 and
// the stored count is 0.
L_02010a26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 2, true);
            ctx.R5 = (uint)(64);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a38, true);
            goto L_02010a38;
// For the first read, R1 is still the zero from [sp+20], so R7 becomes 1. The callback receives R0
// = the caller's R3, R1 = 0 and R2 = 0.
L_02010a2a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 6, true);
            ctx.R0 = ctx.R1;
            ctx.R7 = ctx.R0 + 1u;
            ctx.R0 = ctx.R3;
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            {
                var _a = ctx.R1;
                var _b = (uint)(0);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R2 = _result;
            }
            ctx.R14 = 0x02010a37;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010a37;
            // The callback is found by address at run time through Recomp.LookupFunc and is run on
            // the same ctx; its R0 comes back as the next value.
            Recomp.LookupFunc(ctx.R3)(ctx);
            // If the callee started an unwind, this method returns at once unless TryResumeAt
            // accepts the address just after the call, in which case execution continues at the
            // label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010a36)) return;
L_02010a36:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 1, true);
            // R4 holds the value currently being examined. The value 0xFFFFFFFF ends the loop.
            ctx.R4 = ctx.R0;
L_02010a38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 2, true);
            {
                // With a nonzero base the overflow threshold is computed now. With base 0 the
                // computation waits until the digit step has settled the base.
                var _a = ctx.R6;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a74, true);
                goto L_02010a74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a20, 2, true) + CPUTiming.FetchCycles(0x02010a40, 3, true);
            // FUN_020187F4 is called with R0 = 0xFFFFFFFF and R1 = the base. Its R0 result is kept
            // at [sp+12] and compared with the running value before each multiply.
            ctx.R0 = (uint)(0);
            ctx.R0 = ~ctx.R0;
            {
                var _a = ctx.R6;
                var _b = (uint)(0);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x02010a47;
            // PushActiveCall and PopActiveCall wrap the direct call with its return address, so an
            // unwind through it can resume at L_02010a46.
            Recomp.PushActiveCall(0x02010a46u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010a46)) return;
L_02010a46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a40, 2, true);
            Memory.Write32((ctx.R13) + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Loop body, entered from the loop test while reads remain, R4 is not 0xFFFFFFFF and R5 has
// neither bit 32 nor bit 64.
L_02010a4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a40, 2, true);
            Recomp.NoteBlock(ctx, 0x02010a4au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02010a4au);
            {
                // States above 8 (signed) go to L_02010a70. There 16 rejoins the digit step and
                // any other value goes back to the loop test unchanged.
                var _a = ctx.R5;
                var _b = (uint)(8);
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a70, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a40, 2, true);
                {
                    // A negative state also goes straight back to the loop test.
                    var _a = ctx.R5;
                    var _b = (uint)(0);
                    var _result = _a - _b;
                    ctx.N = (int)_result < 0;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a74, true);
                    goto L_02010a74;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a40, 6, true);
                // Dispatch for R5 from 0 to 8. The signed halfword at 0x02010a5e + 2*R5 is an
                // offset from 0x02010a60. Example: R5 = 2 gives 4 + 0x02010a58 + 6, so the
                // halfword at 0x02010a62 is read.
                ctx.R0 = ctx.R5 + ctx.R5;
                ctx.R0 = ctx.R0 + 0x02010a58u;
                ctx.R0 = Loads.Halfword((ctx.R0) + 6);
                // Shifting left and then arithmetically right by 16 sign-extends the halfword, so
                // an offset may be negative.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)(((int)ctx.R0) >> 16);
                {
                    var _target = (0x02010a60u + ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, true);
                    // Bit 0 of the target is ignored when matching. Only these five labels are
                    // legal, and any other target throws SwitchError naming this function and
                    // 0x02010A5C.
                    switch (_target & ~1u) {
                        case 0x02010a76u:
                            goto L_02010a76;
                        case 0x02010ad2u:
                            goto L_02010ad2;
                        case 0x02010ae6u:
                            goto L_02010ae6;
                        case 0x02010afeu:
                            goto L_02010afe;
                        case 0x02010bbeu:
                            goto L_02010bbe;
                        default: throw Recomp.SwitchError("FUN_020109E4", 0x02010A5C, _target);
                    }
                }
            }
// R5 = 16 re-enters the digit step, so further digits extend the number already built.
L_02010a70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a60, 2, true);
            {
                var _a = ctx.R5;
                var _result = _a - (uint)(16);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010afe, true);
                goto L_02010afe;
            }
L_02010a74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Skip test. Values of 128 or more (unsigned) count as unflagged. Smaller values are looked up in
// the halfword table at 0x020e23f8, at offset value * 2.
L_02010a76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a60, 2, true);
            {
                var _a = ctx.R4;
                var _b = (uint)(128);
                ctx.C = _a >= _b;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a7e, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a60, 2, true);
                ctx.R0 = (uint)(0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a8a, true);
                goto L_02010a8a;
            }
L_02010a7e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a60, 1, true) + CPUTiming.FetchCycles(0x02010a80, 5, true);
            // A word read at 0x02010bfc is charged together with loading the table address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010bfc);
            ctx.R0 = 0x020e23f8u;
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = Loads.Halfword((ctx.R0) + ctx.R1);
            ctx.R0 = (uint)(1);
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R0 & ctx.R1;
// A flagged value is read past: the callback supplies the next value and [sp+20] counts it, while
// R5 stays as it was so this test repeats. R7 is not advanced, so skipped values never count
// against the read limit.
L_02010a8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a80, 2, true);
            {
                var _a = ctx.R0;
                var _b = (uint)(0);
                var _result = _a - _b;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010aa2, true);
                goto L_02010aa2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a80, 5, true);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            ctx.R1 = (uint)(0);
            {
                // This move also sets N and Z from zero, mirroring the flag-setting instruction,
                // before the callback call.
                var _a = (uint)(0);
                ctx.N = (int)_a < 0;
                ctx.Z = _a == 0;
                ctx.R2 = _a;
            }
            ctx.R14 = 0x02010a99;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010a99;
            Recomp.LookupFunc(ctx.R3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010a98)) return;
L_02010a98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010a80, 4, true) + CPUTiming.FetchCycles(0x02010aa0, 1, true);
            // The skipped-value count is kept in memory at [sp+20] rather than in a register, so
            // it lasts across callback calls that may clobber R0–R3.
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word((ctx.R13) + 20);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32((ctx.R13) + 20, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Unflagged value. A value of 43 is read past and sets R5 = 2. A value of 45 is read past, sets R5
// = 2 and writes 1 through [sp+52]. Any other value sets R5 = 2 without a read and stays in R4 for
// the next step.
L_02010aa2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010aa0, 2, true);
            {
                var _a = ctx.R4;
                var _result = _a - (uint)(43);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ab6, true);
                goto L_02010ab6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010aa0, 6, true);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            ctx.R1 = (uint)(0);
            ctx.R2 = (uint)(0);
            {
                // Each read here advances R7 by 1; the add's flags are computed but nothing tests
                // them.
                var _a = ctx.R7;
                var _b = (uint)(1);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R7 = _result;
            }
            ctx.R14 = 0x02010ab3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010ab3;
            Recomp.LookupFunc(ctx.R3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010ab2)) return;
L_02010ab2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010aa0, 2, true);
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ace, true);
            goto L_02010ace;
L_02010ab6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010aa0, 2, true);
            {
                var _a = ctx.R4;
                var _result = _a - (uint)(45);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ace, true);
                goto L_02010ace;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010aa0, 3, true) + CPUTiming.FetchCycles(0x02010ac0, 3, true);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            ctx.R1 = (uint)(0);
            ctx.R2 = (uint)(0);
            {
                var _a = ctx.R7;
                var _b = (uint)(1);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R7 = _result;
            }
            ctx.R14 = 0x02010ac7;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010ac7;
            Recomp.LookupFunc(ctx.R3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010ac6)) return;
L_02010ac6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 4, true);
            ctx.R4 = ctx.R0;
            // The 45 is recorded by writing 1 through the pointer at [sp+52].
            ctx.R0 = Loads.Word((ctx.R13) + 52);
            ctx.R1 = (uint)(1);
            Memory.Write32(ctx.R0, ctx.R1);
// Both the 43 and 45 paths and the no-sign path land here and move on to state 2.
L_02010ace:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 2, true);
            ctx.R5 = (uint)(2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Prefix test. With base 0 or 16, a value of 48 sets R5 = 4 and is read past. Any other base or
// value sets R5 = 8 and stays in R4 for the digit step.
L_02010ad2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 2, true);
            {
                var _a = ctx.R6;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ada, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 2, true);
                {
                    var _a = ctx.R6;
                    var _result = _a - (uint)(16);
                    ctx.Z = _result == (uint)(0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ae2, true);
                    goto L_02010ae2;
                }
            }
L_02010ada:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 2, true);
            {
                var _a = ctx.R4;
                var _result = _a - (uint)(48);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ae2, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ac0, 1, true) + CPUTiming.FetchCycles(0x02010ae0, 1, true);
                // The 48 is consumed by the shared read at L_02010bb0, which advances R7 and loads
                // the next value.
                ctx.R5 = (uint)(4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bb0, true);
                goto L_02010bb0;
            }
L_02010ae2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 2, true);
            ctx.R5 = (uint)(8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// After a leading 48, a value of 88 or 120 fixes the base at 16, sets R5 = 8 and is read past.
// Otherwise base 0 becomes 8, base 16 stays 16, and R5 = 16 so the current value is tried as the
// next digit.
L_02010ae6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 2, true);
            {
                var _a = ctx.R4;
                var _result = _a - (uint)(88);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010aee, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 2, true);
                {
                    var _a = ctx.R4;
                    var _result = _a - (uint)(120);
                    ctx.Z = _result == (uint)(0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010af4, true);
                    goto L_02010af4;
                }
            }
L_02010aee:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 3, true);
            // Setting R5 = 8 rather than 16 means that a value after 88/120 which is not a digit
            // ends with state 64 and a result of 0.
            ctx.R6 = (uint)(16);
            ctx.R5 = (uint)(8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bb0, true);
            goto L_02010bb0;
L_02010af4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 2, true);
            {
                var _a = ctx.R6;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010afa, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 1, true);
                ctx.R6 = (uint)(8);
            }
// The state jumps straight to 16 without a read, so this value goes through the digit step on the
// next loop pass. If that fails, the 48 alone still counts as a number through state 32.
L_02010afa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 2, true);
            ctx.R5 = (uint)(16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Digit step. A base still at 0 here becomes 10. The threshold at [sp+12] is then computed once if
// it is still 0.
L_02010afe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ae0, 1, true) + CPUTiming.FetchCycles(0x02010b00, 1, true);
            {
                var _a = ctx.R6;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b04, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 1, true);
                ctx.R6 = (uint)(10);
            }
L_02010b04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 3, true);
            ctx.R0 = Loads.Word((ctx.R13) + 12);
            {
                var _a = ctx.R0;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b16, true);
                goto L_02010b16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 5, true);
            ctx.R0 = (uint)(0);
            ctx.R0 = ~ctx.R0;
            {
                var _a = ctx.R6;
                var _b = (uint)(0);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R1 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x02010b15;
            Recomp.PushActiveCall(0x02010b14u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010b14)) return;
L_02010b14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 1, true);
            Memory.Write32((ctx.R13) + 12, ctx.R0);
// First route to a digit: a value below 128 whose halfword entry at 0x020e23f8 has bit 8 set gives
// the digit value - 48, which must be below the base in a signed compare.
L_02010b16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 2, true);
            {
                var _a = ctx.R4;
                var _b = (uint)(128);
                ctx.C = _a >= _b;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b1e, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 2, true);
                ctx.R0 = (uint)(0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b28, true);
                goto L_02010b28;
            }
L_02010b1e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b00, 1, true) + CPUTiming.FetchCycles(0x02010b20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010bfc);
            ctx.R0 = 0x020e23f8u;
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = Loads.Halfword((ctx.R0) + ctx.R1);
            ctx.R0 = (uint)(8);
            ctx.R0 = ctx.R0 & ctx.R1;
L_02010b28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 2, true);
            {
                var _a = ctx.R0;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b40, true);
                goto L_02010b40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 3, true);
            // Example: a value of 52 that passes the bit-8 test gives digit 4, which is below base
            // 10 and goes on to accumulation.
            ctx.R4 = ctx.R4 - 48u;
            {
                var _a = ctx.R4;
                var _b = ctx.R6;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b82, true);
                goto L_02010b82;
            }
            // Digit not below the base. R5 = 16 becomes 32, which stops the loop and keeps the
            // number; any other state becomes 64, which stops it with result 0. Then 48 is added
            // back so R4 again holds the value as read.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 2, true);
            {
                var _a = ctx.R5;
                var _result = _a - (uint)(16);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b3a, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 2, true);
                ctx.R5 = (uint)(32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b3c, true);
                goto L_02010b3c;
            }
L_02010b3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 1, true);
            ctx.R5 = (uint)(64);
L_02010b3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b20, 2, true);
            ctx.R4 = ctx.R4 + 48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// Second route, taken when bit 8 is clear. A value below 128 with bit 1 set in its entry at
// 0x020e23f8 is mapped through the byte table at 0x020e2378, and 55 is subtracted.
L_02010b40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 2, true);
            {
                var _a = ctx.R4;
                var _b = (uint)(128);
                ctx.C = _a >= _b;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b48, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 2, true);
                ctx.R0 = (uint)(0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b52, true);
                goto L_02010b52;
            }
L_02010b48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010bfc);
            ctx.R0 = 0x020e23f8u;
            ctx.R1 = ctx.R4 << 1;
            ctx.R1 = Loads.Halfword((ctx.R0) + ctx.R1);
            ctx.R0 = (uint)(1);
            ctx.R0 = ctx.R0 & ctx.R1;
L_02010b52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 2, true);
            {
                var _a = ctx.R0;
                var _result = _a - (uint)(0);
                ctx.Z = _result == (uint)(0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b68, true);
                goto L_02010b68;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 2, true);
            {
                var _a = ctx.R4;
                var _b = (uint)(128);
                ctx.C = _a >= _b;
            }
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b5e, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 2, true);
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b62, true);
                goto L_02010b62;
            }
// The mapped value minus 55 is compared with the base only to decide; R4 itself is mapped again
// below before it is used.
L_02010b5e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b40, 1, true) + CPUTiming.FetchCycles(0x02010b60, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010c00);
            ctx.R0 = 0x020e2378u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
L_02010b62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 3, true);
            ctx.R0 = ctx.R0 - 55u;
            {
                var _a = ctx.R0;
                var _b = ctx.R6;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b74, true);
                goto L_02010b74;
            }
// No digit below the base was found. R5 = 16 becomes 32 and any other state becomes 64, with R4
// left as read for the final callback.
L_02010b68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
            {
                var _a = ctx.R5;
                var _result = _a - (uint)(16);
                ctx.Z = _result == (uint)(0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b70, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
                ctx.R5 = (uint)(32);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
                goto L_02010bbe;
            }
L_02010b70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
            ctx.R5 = (uint)(64);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bbe, true);
            goto L_02010bbe;
// The byte mapping is applied to R4 only when it lies in 0..127 (signed). Then 55 is subtracted to
// form the digit.
L_02010b74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
            {
                var _a = ctx.R4;
                var _b = (uint)(0);
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b80, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
                {
                    var _a = ctx.R4;
                    var _b = (uint)(128);
                    var _result = _a - _b;
                    ctx.N = (int)_result < 0;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b80, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b60, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02010c00);
                    ctx.R0 = 0x020e2378u;
                    ctx.R4 = Memory.Read8(ctx.R0 + ctx.R4);
                }
            }
L_02010b80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b80, 1, true);
            ctx.R4 = ctx.R4 - 55u;
// Accumulation. If the value before this digit is above the threshold at [sp+12] (unsigned), 1 is
// written through the overflow pointer at [sp+56].
L_02010b82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b80, 4, true);
            ctx.R1 = Loads.Word((ctx.R13) + 16);
            ctx.R0 = Loads.Word((ctx.R13) + 12);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _result = _a - _b;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
            }
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010b90, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b80, 3, true);
                ctx.R0 = Loads.Word((ctx.R13) + 56);
                ctx.R1 = (uint)(1);
                Memory.Write32(ctx.R0, ctx.R1);
            }
// The value is multiplied by the base with 32-bit wrap. The flag is also set when the digit
// exceeds 0xFFFFFFFF minus the product, meaning the add would carry out. Example: value 7, base
// 10, digit 3 gives product 70 and a bound of 0xFFFFFFB9, so no flag is set and 73 is stored next.
L_02010b90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010b80, 8, true) + CPUTiming.FetchCycles(0x02010ba0, 1, true);
            ctx.R0 = Loads.Word((ctx.R13) + 16);
            ctx.R1 = ctx.R0;
            ctx.R0 = (uint)(0);
            ctx.R1 = ctx.R6 * ctx.R1;
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 - ctx.R1;
            Memory.Write32((ctx.R13) + 16, ctx.R1);
            {
                var _a = ctx.R4;
                var _b = ctx.R0;
                var _result = _a - _b;
                ctx.Z = _result == 0;
                ctx.C = _a >= _b;
            }
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010ba8, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ba0, 3, true);
                ctx.R0 = Loads.Word((ctx.R13) + 56);
                ctx.R1 = (uint)(1);
                Memory.Write32(ctx.R0, ctx.R1);
            }
// The digit is added and R5 becomes 16. The overflow flag only records the event; the wrapped sum
// is still stored and the loop goes on.
L_02010ba8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ba0, 4, true);
            ctx.R0 = Loads.Word((ctx.R13) + 16);
            ctx.R5 = (uint)(16);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32((ctx.R13) + 16, ctx.R0);
// Shared read: R7 is advanced and the callback's next value replaces R4.
L_02010bb0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ba0, 6, true);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            ctx.R1 = (uint)(0);
            ctx.R2 = (uint)(0);
            {
                var _a = ctx.R7;
                var _b = (uint)(1);
                var _result = _a + _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R7 = _result;
            }
            ctx.R14 = 0x02010bbd;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010bbd;
            Recomp.LookupFunc(ctx.R3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010bbc)) return;
L_02010bbc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ba0, 1, true);
            ctx.R4 = ctx.R0;
// Loop test. The loop stops when R7 exceeds the read limit (signed), when R4 is 0xFFFFFFFF, or
// when R5 has bit 32 or 64 (mask 96); otherwise it returns to L_02010a4a. Example: with a limit of
// 3, the fourth counted read makes R7 = 4 and ends the loop before that value is examined.
L_02010bbe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010ba0, 1, true) + CPUTiming.FetchCycles(0x02010bc0, 2, true);
            ctx.R0 = Loads.Word(ctx.R13);
            {
                var _a = ctx.R7;
                var _b = ctx.R0;
                var _result = _a - _b;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _result)) < 0;
            }
            if (!ctx.Z && (ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bd4, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010bc0, 4, true);
                ctx.R0 = (uint)(0);
                ctx.R0 = ~ctx.R0;
                {
                    var _a = ctx.R4;
                    var _b = ctx.R0;
                    var _result = _a - _b;
                    ctx.Z = _result == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bd4, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02010bc0, 3, true);
                    ctx.R0 = (uint)(96);
                    {
                        var _b = ctx.R5;
                        var _result = ctx.R0 & _b;
                        ctx.Z = _result == 0;
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02010bd4, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02010bc0, 1, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02010a4a, true);
                        goto L_02010a4a;
                    }
                }
            }
// R5 of 4, 16 or 32 (mask 52) means a number was read, and the count goes to L_02010be0. Any other
// state zeroes the result at [sp+16] and stores a count of 0.
L_02010bd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010bc0, 3, true);
            ctx.R0 = (uint)(52);
            {
                var _b = ctx.R5;
                var _result = ctx.R0 & _b;
                ctx.Z = _result == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010be0, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02010bc0, 3, true);
                ctx.R1 = (uint)(0);
                Memory.Write32((ctx.R13) + 16, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02010be6, true);
                goto L_02010be6;
            }
L_02010be0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010be0, 3, true);
            ctx.R0 = Loads.Word((ctx.R13) + 20);
            // The count is R7 - 1 plus the skipped values at [sp+20]; the minus 1 leaves out the
            // last value read, which is handed back to the callback. Example: R7 = 5 with two
            // skipped values stores 5 - 1 + 2 = 6.
            ctx.R1 = ctx.R7 - 1u;
            ctx.R1 = ctx.R1 + ctx.R0;
L_02010be6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02010be0, 7, true);
            ctx.R0 = Loads.Word((ctx.R13) + 48);
            // The count is written through the pointer at [sp+48].
            Memory.Write32((ctx.R0) + 0, ctx.R1);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            ctx.R3 = Loads.Word((ctx.R13) + 4);
            {
                // Final callback call with R0 = the argument from [sp+8], R1 = the last value in
                // R4 and R2 = 1. It runs on every exit path, including rejection.
                var _a = ctx.R4;
                var _b = (uint)(0);
                var _result = _a + _b;
                ctx.C = _result < _a;
                ctx.V = (int)((_a ^ _result) & (_b ^ _result)) < 0;
                ctx.R1 = _result;
            }
            ctx.R2 = 1u;
            {
                var _a = (uint)(1);
                ctx.N = (int)_a < 0;
                ctx.Z = _a == 0;
            }
            ctx.R14 = 0x02010bf5;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x02010bf5;
            Recomp.LookupFunc(ctx.R3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02010bf4)) return;
L_02010bf4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02010be0, 3, true);
            // R0 returns the accumulated value, or 0 from the failure path; the final callback's
            // own R0 is discarded.
            ctx.R0 = Loads.Word((ctx.R13) + 16);
            // The 24-byte local frame is dropped. The pop below then restores R3–R7 and takes the
            // return address from the sixth word.
            ctx.R13 = ctx.R13 + 24u;
            {
                var _base = ctx.R13;
                ctx.R3 = Memory.Read32(_base + 0);
                ctx.R4 = Memory.Read32(_base + 4);
                ctx.R5 = Memory.Read32(_base + 8);
                ctx.R6 = Memory.Read32(_base + 12);
                ctx.R7 = Memory.Read32(_base + 16);
                var _next_pc = Memory.Read32(_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 6, false);
                ctx.R13 = _base + 24u;
                // The Thumb bit in CPSR is taken from bit 0 of the popped address on both the
                // return path and the outgoing path.
                Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc, (_next_pc & 1) != 0);
                // A popped PC equal to T is a normal return. The CPSR T bit (bit 5) is rewritten
                // from bit 0 of the popped return address.
                if ((_next_pc & ~1u) == (T & ~1u)) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_next_pc & 1) << 5), 0xff);
                    return;
                }
                // A popped address other than the caller's continues at the matching label when it
                // lies inside this function.
                switch (_next_pc & ~1u) {
                    case 0x02010a26u:
                        goto L_02010a26;
                    case 0x02010a2au:
                        goto L_02010a2a;
                    case 0x02010a36u:
                        goto L_02010a36;
                    case 0x02010a38u:
                        goto L_02010a38;
                    case 0x02010a4au:
                        goto L_02010a4a;
                    case 0x02010a70u:
                        goto L_02010a70;
                    case 0x02010a74u:
                        goto L_02010a74;
                    case 0x02010a76u:
                        goto L_02010a76;
                    case 0x02010a7eu:
                        goto L_02010a7e;
                    case 0x02010a8au:
                        goto L_02010a8a;
                    case 0x02010a98u:
                        goto L_02010a98;
                    case 0x02010aa2u:
                        goto L_02010aa2;
                    case 0x02010ab2u:
                        goto L_02010ab2;
                    case 0x02010ab6u:
                        goto L_02010ab6;
                    case 0x02010ac6u:
                        goto L_02010ac6;
                    case 0x02010aceu:
                        goto L_02010ace;
                    case 0x02010ad2u:
                        goto L_02010ad2;
                    case 0x02010adau:
                        goto L_02010ada;
                    case 0x02010ae2u:
                        goto L_02010ae2;
                    case 0x02010ae6u:
                        goto L_02010ae6;
                    case 0x02010aeeu:
                        goto L_02010aee;
                    case 0x02010af4u:
                        goto L_02010af4;
                    case 0x02010afau:
                        goto L_02010afa;
                    case 0x02010afeu:
                        goto L_02010afe;
                    case 0x02010b04u:
                        goto L_02010b04;
                    case 0x02010b16u:
                        goto L_02010b16;
                    case 0x02010b1eu:
                        goto L_02010b1e;
                    case 0x02010b28u:
                        goto L_02010b28;
                    case 0x02010b3au:
                        goto L_02010b3a;
                    case 0x02010b3cu:
                        goto L_02010b3c;
                    case 0x02010b40u:
                        goto L_02010b40;
                    case 0x02010b48u:
                        goto L_02010b48;
                    case 0x02010b52u:
                        goto L_02010b52;
                    case 0x02010b5eu:
                        goto L_02010b5e;
                    case 0x02010b62u:
                        goto L_02010b62;
                    case 0x02010b68u:
                        goto L_02010b68;
                    case 0x02010b70u:
                        goto L_02010b70;
                    case 0x02010b74u:
                        goto L_02010b74;
                    case 0x02010b80u:
                        goto L_02010b80;
                    case 0x02010b82u:
                        goto L_02010b82;
                    case 0x02010b90u:
                        goto L_02010b90;
                    case 0x02010ba8u:
                        goto L_02010ba8;
                    case 0x02010bb0u:
                        goto L_02010bb0;
                    case 0x02010bbcu:
                        goto L_02010bbc;
                    case 0x02010bbeu:
                        goto L_02010bbe;
                    case 0x02010bd4u:
                        goto L_02010bd4;
                    case 0x02010be0u:
                        goto L_02010be0;
                    case 0x02010be6u:
                        goto L_02010be6;
                    case 0x02010bf4u:
                        goto L_02010bf4;
                    default:
                        // An address between 0x020109e6 and 0x02010c03 that is not a label cannot
                        // be entered mid-function, so JumpError is raised.
                        if ((_next_pc & ~1u) >= 0x020109e6u && (_next_pc & ~1u) < 0x02010c04u)
                            throw Recomp.JumpError("FUN_020109E4", 0x02010BF8, _next_pc);
                        // Any other address leaves this function. IndirectJump runs the target,
                        // then TailJump receives the R14 from before the jump and T.
                        var _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _next_pc);
                        Recomp.TailJump(ctx, _lr, T);
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_next_pc & 1) << 5), 0xff);
                        return;
                }
            }
        }
    }
}
