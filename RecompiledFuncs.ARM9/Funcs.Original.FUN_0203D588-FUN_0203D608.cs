/*
 * Three emulated routines that work on ctx registers and emulated memory, charging CPU cycles to
 * Scheduler as they go. FUN_0203D588 and FUN_0203D5BC both take a record index in R0 and locate a
 * record at base 0x021A1B8C with a 598-byte stride. Each walks nine 20-byte entries in that
 * record: the first counts qualifying entries and the second sums points by a byte value, each
 * returning its result in R0. FUN_0203D608 walks a four-byte table at 0x0219F804, calls
 * Funcs.FUN_0203D588 for each entry that is not -1 and sums the results. It can also bump a
 * counter word whose address came in R0. Each routine saves registers on the emulated stack at
 * entry, restores them at exit, and can be re-entered mid-body through its pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Counts the entries in record R0 whose halfword at entry+20 is nonzero and whose byte at
        /// entry+26 is at least 20. The count is returned in R0, and R3–R5 are restored before
        /// return.
        /// </summary>
        public static void FUN_0203D588(RecompContext ctx)
        {
            NoteEntry(0x0203D588);
            // Return address with the Thumb bit cleared; the epilogue compares the popped return
            // address against it to decide whether this is a plain return.
            var linkPC = ctx.R14 & ~1u;
            // --- Prologue ---
            if (HasPendingResume)
            {
                // When an unwound call chain is being resumed, execution re-enters at the loop
                // head or loop tail instead of running the prologue again, taking R1, R4 and R5 as
                // they already stand in ctx.
                if (TakePendingResume(0x0203d598)) goto loc_0203D598;
                if (TakePendingResume(0x0203d5ac)) goto loc_0203D5AC;
            }
            // Charges fetch cycles for this block, then lets the scheduler run any due events
            // before the body continues; the same pattern opens each labelled block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D580, 8, true);
            NoteBlock(ctx, 0x0203D588);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D588);
            {
                // Pushes R3, R4, R5 and R14 as a 16-byte frame, lowest address first, in the same
                // layout the pop at loop exit reads back; R3–R5 serve as scratch, so the caller's
                // values are kept here.
                uint tmp = ctx.R13;
                var uintsp_0 = (tmp - 16);
                ctx.R13 = tmp - 16;
                Memory.Write32(uintsp_0, ctx.R3);
                Memory.Write32(uintsp_0 + 4, ctx.R4);
                Memory.Write32(uintsp_0 + 8, ctx.R5);
                Memory.Write32(uintsp_0 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uintsp_0, 4, true);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D5B4);
            // Builds R5 = 0x021A1B8C + R0 * 598, the start of the selected record; e.g. R0 = 2
            // gives 0x021A1B8C + 1196 = 0x021A2038. The product wraps at 32 bits, and R0 is not
            // range-checked.
            ctx.R1 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D5B8);
            ctx.R2 = 0x021A1B8Cu;
            {
                uint result = ctx.R0 * ctx.R1;
                ctx.R1 = result;
            }
            ctx.R5 = ctx.R2 + ctx.R1;
            // R0 is the running count, R4 the entry index starting at 0, and R1 the fixed 20-byte
            // entry stride.
            ctx.R0 = 0u;
            ctx.R4 = 0u;
            ctx.R1 = 20u;
            loc_0203D598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D580, 4, true) + CPUTiming.FetchCycles(0x0203D5A0, 2, true);
            NoteBlock(ctx, 0x0203D598);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D598);
            // R3 = R5 + R4 * 20 is the current entry; an entry whose halfword at +20 is zero is
            // skipped without touching the count.
            ctx.R2 = ctx.R4;
            var tmp1 = ctx.R1 * ctx.R2;
            ctx.R2 = tmp1;
            ctx.R3 = ctx.R5 + ctx.R2;
            ctx.R2 = Halfword(ctx.R3 + 20u);
            var tmp2 = ctx.R2;
            ctx.Z = tmp2 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5AC, true); goto loc_0203D5AC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5A0, 3, true);
            // Unsigned compare: only byte values 20 through 255 fall through to the increment.
            ctx.R2 = Memory.Read8(ctx.R3 + 26u);
            { uint lhs = ctx.R2; uint rhs = 20u; ctx.C = lhs >= rhs; }
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5AC, true); goto loc_0203D5AC; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5A0, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            loc_0203D5AC:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5A0, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                { uint lhs = ctx.R4; uint rhs = 9u; var tmp_cmp = lhs - rhs; ctx.N = (int)tmp_cmp < 0; ctx.Z = tmp_cmp == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp_cmp)) < 0; }
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D598, true); goto loc_0203D598; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D5A0, 1, true);
                {
                    uint sp = ctx.R13;
                    var spm = sp;
                    // Restores R3–R5 from the frame and takes the saved R14 as the jump target,
                    // leaving R0 holding the count.
                    ctx.R3 = Memory.Read32(spm);
                    ctx.R4 = Memory.Read32(spm + 4);
                    ctx.R5 = Memory.Read32(spm + 8);
                    var tmp10 = Memory.Read32(spm + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spm, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, (tmp10 & 1) != 0);
                    // A popped target equal to the caller's link address is the normal return. A
                    // target equal to one of this routine's labels continues there. Any other
                    // target inside the routine's address range raises JumpError, and anything
                    // outside is handed to IndirectJump followed by TailJump.
                    if ((tmp10 & ~1u) == linkPC) goto loc_return_0203D588;
                    { var t = tmp10 & ~1u; if (t == 0x0203D598) goto loc_0203D598; if (t == 0x0203D5AC) goto loc_0203D5AC; }
                    if ((tmp10 & ~1u) >= 0x0203D58A && (tmp10 & ~1u) < 0x0203D5BC) { throw JumpError("FUN_0203D588", 0x0203D5B2, tmp10); }
                    var tailRet = ctx.R14;
                    IndirectJump(ctx, tmp10);
                    TailJump(ctx, tailRet, linkPC);
                    break;
                }
            } while (true);
            // On return, the Thumb state bit (CPSR bit 5) is set from bit 0 of R14 and cleared
            // otherwise.
            loc_return_0203D588:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Scores record R0 over the same nine 20-byte entries as FUN_0203D588. For each entry with
        /// a nonzero halfword at +20, a byte at +26 in 20..99 adds 50, exactly 100 adds 200, and
        /// any other value adds nothing. The total is returned in R0.
        /// </summary>
        public static void FUN_0203D5BC(RecompContext ctx)
        {
            NoteEntry(0x0203D5BC);
            var linkPC = ctx.R14 & ~1u;
            // --- Prologue ---
            if (HasPendingResume)
            {
                // Five resume points, one per labelled block, so an unwound call can re-enter any
                // branch of the scoring chain.
                if (TakePendingResume(0x0203d5cc)) goto loc_0203D5CC;
                if (TakePendingResume(0x0203d5e2)) goto loc_0203D5E2;
                if (TakePendingResume(0x0203d5e6)) goto loc_0203D5E6;
                if (TakePendingResume(0x0203d5f0)) goto loc_0203D5F0;
                if (TakePendingResume(0x0203d5f6)) goto loc_0203D5F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5A0, 2, true) + CPUTiming.FetchCycles(0x0203D5C0, 6, true);
            NoteBlock(ctx, 0x0203D5BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D5BC);
            {
                uint tmp = ctx.R13;
                var uintsp_0 = (tmp - 16);
                ctx.R13 = tmp - 16;
                Memory.Write32(uintsp_0, ctx.R3);
                Memory.Write32(uintsp_0 + 4, ctx.R4);
                Memory.Write32(uintsp_0 + 8, ctx.R5);
                Memory.Write32(uintsp_0 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uintsp_0, 4, true);
            }
            // Same record address R5 = 0x021A1B8C + R0 * 598 as in FUN_0203D588; R0 then becomes
            // the score accumulator.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D600);
            ctx.R1 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D604);
            ctx.R2 = 0x021A1B8Cu;
            {
                uint result = ctx.R0 * ctx.R1;
                ctx.R1 = result;
            }
            ctx.R5 = ctx.R2 + ctx.R1;
            ctx.R0 = 0u;
            ctx.R4 = 0u;
            ctx.R1 = 20u;
            loc_0203D5CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5C0, 6, true);
            NoteBlock(ctx, 0x0203D5CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D5CC);
            ctx.R2 = ctx.R4;
            var tmp1 = ctx.R1 * ctx.R2;
            ctx.R2 = tmp1;
            ctx.R3 = ctx.R5 + ctx.R2;
            ctx.R2 = Halfword(ctx.R3 + 20u);
            var tmp2 = ctx.R2;
            ctx.Z = tmp2 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5F6, true); goto loc_0203D5F6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5C0, 3, true);
            // The byte is classified by a chain of unsigned compares that branch among three
            // labels.
            ctx.R2 = Memory.Read8(ctx.R3 + 26u);
            {
                uint lhs = ctx.R2;
                uint rhs = 20u;
                ctx.C = lhs >= rhs;
            }
            // Values below 20 go to loc_0203D5E6, where the below-60 test sends them on to
            // loc_0203D5F0 and the equals-100 test fails, so they score 0; e.g. a byte of 10
            // scores 0.
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5E6, true); goto loc_0203D5E6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5C0, 1, true) + CPUTiming.FetchCycles(0x0203D5E0, 1, true);
            { uint lhs = ctx.R2; uint rhs = 60u; ctx.C = lhs >= rhs; }
            // Values 20..59 fall through to the +50 block; 60 and above go to loc_0203D5E6 for the
            // next band.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5E6, true); goto loc_0203D5E6; }
            loc_0203D5E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 2, true);
            NoteBlock(ctx, 0x0203D5E2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D5E2);
            // Shared +50 award, reached directly for 20..59 and by a jump from loc_0203D5E6 for
            // 60..99; e.g. a byte of 45 and a byte of 75 both add 50.
            ctx.R0 = ctx.R0 + 50u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5F6, true); goto loc_0203D5F6;
            loc_0203D5E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 2, true);
            {
                uint lhs = ctx.R2;
                uint rhs = 60u;
                ctx.C = lhs >= rhs;
            }
            // At this point the byte is either below 20 or at least 60; values below 60 go
            // straight to the equals-100 test.
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5F0, true); goto loc_0203D5F0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 2, true);
            { uint lhs = ctx.R2; uint rhs = 100u; ctx.C = lhs >= rhs; }
            // Values of 100 and above go to the equals-100 test, while 60..99 jump back to the +50
            // block.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5F0, true); goto loc_0203D5F0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5E2, true); goto loc_0203D5E2;
            loc_0203D5F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 2, true);
            {
                var tmp_cmp = ctx.R2 - 100u; ctx.Z = tmp_cmp == 0;
            }
            // Only exactly 100 earns 200; 101..255 add nothing, e.g. a byte of 150 scores 0.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5F6, true); goto loc_0203D5F6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 1, true);
            ctx.R0 = ctx.R0 + 200u;
            loc_0203D5F6:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D5E0, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 9u;
                    var tmp_cmp = lhs - rhs;
                    ctx.N = (int)tmp_cmp < 0;
                    ctx.Z = tmp_cmp == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp_cmp)) < 0;
                }
                // Repeats the entry loop for R4 = 0..8, then restores R3–R5 and returns with the
                // score in R0.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D5CC, true); goto loc_0203D5CC; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D5E0, 1, true);
                {
                    uint sp = ctx.R13;
                    var spm = sp;
                    ctx.R3 = Memory.Read32(spm);
                    ctx.R4 = Memory.Read32(spm + 4);
                    ctx.R5 = Memory.Read32(spm + 8);
                    var tmp10 = Memory.Read32(spm + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spm, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, (tmp10 & 1) != 0);
                    // Same return dispatch as in FUN_0203D588, with five internal labels as valid
                    // continuation targets.
                    if ((tmp10 & ~1u) == linkPC) goto loc_return_0203D5BC;
                    { var t = tmp10 & ~1u; if (t == 0x0203D5CC) goto loc_0203D5CC; if (t == 0x0203D5E2) goto loc_0203D5E2; if (t == 0x0203D5E6) goto loc_0203D5E6; if (t == 0x0203D5F0) goto loc_0203D5F0; if (t == 0x0203D5F6) goto loc_0203D5F6; }
                    if ((tmp10 & ~1u) >= 0x0203D5BE && (tmp10 & ~1u) < 0x0203D608) { throw JumpError("FUN_0203D5BC", 0x0203D5FC, tmp10); }
                    var tailRet = ctx.R14;
                    IndirectJump(ctx, tmp10);
                    TailJump(ctx, tailRet, linkPC);
                    break;
                }
            } while (true);
            loc_return_0203D5BC:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Sums, over a four-entry signed-byte table at 0x0219F804, the R0 results of
        /// Funcs.FUN_0203D588 for each entry that is not -1, and returns the sum in R0. If R0 held
        /// a nonzero address on entry, the word there is incremented once for each call that
        /// returned nonzero.
        /// </summary>
        public static void FUN_0203D608(RecompContext ctx)
        {
            NoteEntry(0x0203D608);
            var linkPC = ctx.R14 & ~1u;
            // --- Prologue ---
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203d612)) goto loc_0203D612;
                if (TakePendingResume(0x0203d620)) goto loc_0203D620;
                if (TakePendingResume(0x0203d62e)) goto loc_0203D62E;
                if (TakePendingResume(0x0203d630)) goto loc_0203D630;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D600, 5, true);
            NoteBlock(ctx, 0x0203D608);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D608);
            {
                // Six-word frame holding R3–R7 and R14, since R6 and R7 also carry loop state
                // across the call.
                uint tmp = ctx.R13;
                var uintsp_0 = (tmp - 24);
                ctx.R13 = tmp - 24;
                Memory.Write32(uintsp_0, ctx.R3);
                Memory.Write32(uintsp_0 + 4, ctx.R4);
                Memory.Write32(uintsp_0 + 8, ctx.R5);
                Memory.Write32(uintsp_0 + 12, ctx.R6);
                Memory.Write32(uintsp_0 + 16, ctx.R7);
                Memory.Write32(uintsp_0 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(uintsp_0, 6, true);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203D63C);
            // R7 is the table base, R6 the running total and R4 the table index. R5 keeps the
            // incoming pointer because R0 is reused for each call's argument and result.
            ctx.R7 = 0x0219F804u;
            ctx.R5 = ctx.R0;
            ctx.R6 = 0u;
            ctx.R4 = 0u;
            loc_0203D612:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D600, 5, true);
            NoteBlock(ctx, 0x0203D612);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0203D612);
            // Loads table[R4] sign-extended, so a byte 0xFF becomes 0xFFFFFFFF and equals R1 = ~0.
            // This is the -1 marker that skips the call and leaves the total unchanged.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R4);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            {
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var tmp_cmp = lhs - rhs;
                ctx.N = (int)tmp_cmp < 0;
                ctx.Z = tmp_cmp == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp_cmp)) < 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D630, true); goto loc_0203D630; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D600, 2, true);
            // The table byte in R0 is the argument, and R14 is set to the next address with bit 0
            // set to mark Thumb state. If an unwind is in progress and cannot resume at
            // loc_0203D620, this routine returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D588, true); ctx.R14 = 0x0203d621u; PushActiveCall(0x0203d620); Funcs.FUN_0203D588(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x0203d620)) { return; }
            loc_0203D620:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D620, 2, true);
            {
                var tmp_cmp = ctx.R0;
                ctx.Z = tmp_cmp == 0u;
            }
            // A zero result skips the counter update but still reaches the add, which leaves the
            // total unchanged.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D62E, true); goto loc_0203D62E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D620, 2, true);
            {
                var tmp_cmp = ctx.R5;
                ctx.Z = tmp_cmp == 0u;
            }
            // A zero pointer in R5 disables the counter, so the routine can also be used purely
            // for the sum.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D62E, true); goto loc_0203D62E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D620, 3, true);
            // Read-modify-write of the word at R5, which counts calls that returned nonzero rather
            // than their sum. E.g. results 3, 0 and 2 add 2 to the word and 5 to the total.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 + 1u;
            Memory.Write32(ctx.R5, ctx.R1);
            loc_0203D62E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D620, 1, true);
            ctx.R6 = ctx.R6 + ctx.R0;
            loc_0203D630:
            uint tmp10;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203D620, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                {
                    uint lhs = ctx.R4;
                    uint rhs = 4u;
                    var tmp_cmp = lhs - rhs;
                    ctx.N = (int)tmp_cmp < 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ tmp_cmp)) < 0;
                }
                // Loops for R4 = 0..3, covering the four table entries.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0203D612, true); goto loc_0203D612; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203D620, 2, true);
                {
                    // Adding 0 moves the total into R0 and sets N and Z from it; C and V always
                    // come out clear.
                    var lhs = ctx.R6;
                    var rhs = 0u;
                    var tmp_result = lhs + rhs;
                    ctx.N = (int)tmp_result < 0;
                    ctx.Z = tmp_result == 0u;
                    ctx.C = tmp_result < lhs;
                    ctx.V = (int)((lhs ^ tmp_result) & (rhs ^ tmp_result)) < 0;
                    ctx.R0 = tmp_result;
                }
                {
                    uint sp = ctx.R13;
                    var spm = sp;
                    ctx.R3 = Memory.Read32(spm);
                    ctx.R4 = Memory.Read32(spm + 4);
                    ctx.R5 = Memory.Read32(spm + 8);
                    ctx.R6 = Memory.Read32(spm + 12);
                    ctx.R7 = Memory.Read32(spm + 16);
                    tmp10 = Memory.Read32(spm + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spm, 6, false);
                    ctx.R13 = sp + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, (tmp10 & 1) != 0);
                    // Same return dispatch as the other two routines, with three internal labels
                    // and this routine's own address range.
                    if ((tmp10 & ~1u) == linkPC) goto loc_return_0203D608;
                    { var t = tmp10 & ~1u; if (t == 0x0203D612) goto loc_0203D612; if (t == 0x0203D62E) goto loc_0203D62E; if (t == 0x0203D630) goto loc_0203D630; }
                    if ((tmp10 & ~1u) >= 0x0203D60A && (tmp10 & ~1u) < 0x0203D640) { throw JumpError("FUN_0203D608", 0x0203D638, tmp10); }
                    var tailRet = ctx.R14;
                    IndirectJump(ctx, tmp10);
                    TailJump(ctx, tailRet, linkPC);
                    break;
                }
            } while (true);
            // Here the Thumb bit is taken from bit 0 of the popped return address in tmp10 rather
            // than from R14.
            loc_return_0203D608:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (tmp10 & 1u) << 5, 0xFF);
        }
    }
}
