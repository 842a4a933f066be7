/*
 * Runs one MD5 compression. Four rounds of 16 steps update the four state words at the pointer
 * passed in R0, using message words from the block at state+24, then add the results back into the
 * state in place. The state pointer, block pointer, four round counters and per-step scratch
 * values sit in a 176-byte frame below six saved registers (R3–R7, R14). Round 1 reads block words
 * in order. Rounds 2–4 pick words through an index table at 0x020F9F1C, and all 64 steps take
 * additive constants in sequence from 0x020F9FDC. A pending resume at a loop head starts execution
 * inside that round, and after the epilogue the popped return address decides whether to return,
 * re-enter a round or jump elsewhere.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // MD5 block transform: the state pointer is in R0, the 64-byte block follows the state at offset 24.
        public static void FUN_0200C700(RecompContext ctx) {
            NoteEntry(0x0200C700u);
            // Captured on entry because round 4 reuses R14 as scratch. Bit 0 is cleared so that it
            // compares directly with the popped return address once its Thumb bit is stripped.
            uint callerReturn = ctx.R14 & ~1u;
            // -1 starts from the prologue, and 0–3 select the loop heads of rounds 1–4. Each later
            // `entry <= n` test lets a resumed call skip the rounds before its own.
            int entry = -1;
            // The addresses are tried in order, and the first match fixes the entry without
            // testing the rest.
            if (HasPendingResume) {
                if (TakePendingResume(0x0200C722u)) {
                    entry = 0;
                } else if (TakePendingResume(0x0200C7E2u)) {
                    entry = 1;
                } else if (TakePendingResume(0x0200C8B0u)) {
                    entry = 2;
                } else if (TakePendingResume(0x0200C95Eu)) {
                    entry = 3;
                }
            }

            // Set by every pass through the epilogue and read after the loop for the Thumb bit.
            uint returnAddress = 0u;
            // Repeats only when the popped return address is one of the four loop heads; the
            // matching round is then re-entered with the registers as the epilogue left them.
            while (true) {
                if (entry < 0) {
                    // Only the prologue path charges fetch cycles for the first 17 instructions; a
                    // resumed entry skips both these cycles and the frame setup.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C700u, 16, true) + CPUTiming.FetchCycles(0x0200C720u, 1, true);
                    EnterBlock(0x0200C700u);
                    // Stores R3–R7 and R14 at ascending addresses just below the incoming stack
                    // pointer, which is the area the epilogue reads back 176 bytes above the new
                    // R13.
                    uint saveArea = ctx.R13 - 24u;
                    Memory.Write32(saveArea, ctx.R3);
                    Memory.Write32(saveArea + 4u, ctx.R4);
                    Memory.Write32(saveArea + 8u, ctx.R5);
                    Memory.Write32(saveArea + 12u, ctx.R6);
                    Memory.Write32(saveArea + 16u, ctx.R7);
                    Memory.Write32(saveArea + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(saveArea, 6, true);
                    // Reserves 176 bytes of locals: +0 state pointer, +4/+8/+12 counters for
                    // rounds 2–4, +16 round-1 counter, +20 block pointer, +24..+108 spilled
                    // message words and +112..+172 spilled constants.
                    ctx.R13 = saveArea - 176u;
                    Memory.Write32(ctx.R13, ctx.R0);
                    // The state pointer is reloaded into R1–R4 so that each register can index one
                    // state word below.
                    ctx.R1 = Loads.Word(ctx.R13);
                    ctx.R2 = Loads.Word(ctx.R13);
                    ctx.R3 = Loads.Word(ctx.R13);
                    ctx.R4 = Loads.Word(ctx.R13);
                    ctx.R5 = 0u;
                    Memory.Write32(ctx.R13 + 20u, ctx.R4);
                    ctx.R4 += 24u;
                    // R0..R3 now hold state words 0..3 as the working a, b, c, d, so the state
                    // pointer survives only in the +0 slot.
                    ctx.R0 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 4u);
                    ctx.R2 = Loads.Word(ctx.R2 + 8u);
                    ctx.R3 = Loads.Word(ctx.R3 + 12u);
                    // Charges the read of the word at 0x0200CA30 that supplies the table address
                    // set next.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CA30u);
                    // R7 advances 16 bytes per loop pass through all four rounds, covering 256
                    // bytes of constants for the 64 steps.
                    ctx.R7 = 0x020F9FDCu;
                    // The block base at state+24 stays in this slot for LoadMessageWord; round 1
                    // advances R4 but never rewrites it.
                    Memory.Write32(ctx.R13 + 20u, ctx.R4);
                    // The counter starts at zero and is incremented at the end of each pass, so
                    // LoopAgain sees 1, 2, 3, 4 and the body runs four times (16 steps).
                    Memory.Write32(ctx.R13 + 16u, ctx.R5);
                }

                if (entry <= 0) {
                    do {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C720u, 15, true) + CPUTiming.FetchCycles(0x0200C740u, 16, true) + CPUTiming.FetchCycles(0x0200C760u, 16, true) + CPUTiming.FetchCycles(0x0200C780u, 16, true) + CPUTiming.FetchCycles(0x0200C7A0u, 16, true) + CPUTiming.FetchCycles(0x0200C7C0u, 14, true);
                        EnterBlock(0x0200C722u);

                        // Each step computes a = b + rotl(a + F(b, c, d) + M + K, s) with F(x, y,
                        // z) = (x & y) | (~x & z); the constant and the message word pass through
                        // stack slots before being added.
                        ctx.R5 = Loads.Word(ctx.R7);
                        Memory.Write32(ctx.R13 + 112u, ctx.R5);
                        ctx.R5 = Loads.Word(ctx.R4);
                        Memory.Write32(ctx.R13 + 24u, ctx.R5);
                        ctx.R5 = ctx.R1 & ctx.R2;
                        Memory.Write32(ctx.R13 + 28u, ctx.R5);
                        ctx.R6 = ~ctx.R1 & ctx.R3;
                        ctx.R5 = Loads.Word(ctx.R13 + 28u);
                        ctx.R5 = ctx.R0 + (ctx.R5 | ctx.R6);
                        ctx.R0 = Loads.Word(ctx.R13 + 24u);
                        ctx.R5 = ctx.R0 + ctx.R5;
                        ctx.R0 = Loads.Word(ctx.R13 + 112u);
                        ctx.R0 += ctx.R5;
                        // The shift pair is a left rotate by 7. For 0x80000001, x << 7 gives
                        // 0x00000080 and x >> 25 gives 0x40, so the result is 0x000000C0.
                        ctx.R5 = ctx.R0 << 7;
                        ctx.R0 = (ctx.R0 >> 25) | ctx.R5;
                        ctx.R5 = Loads.Word(ctx.R7 + 4u);
                        // The roles rotate: the next step updates d (R3) from the new a, then c,
                        // then b, so four steps update each register once.
                        ctx.R0 = ctx.R1 + ctx.R0;

                        Memory.Write32(ctx.R13 + 116u, ctx.R5);
                        ctx.R5 = Loads.Word(ctx.R4 + 4u);
                        Memory.Write32(ctx.R13 + 32u, ctx.R5);
                        ctx.R5 = ctx.R0 & ctx.R1;
                        Memory.Write32(ctx.R13 + 36u, ctx.R5);
                        ctx.R6 = ~ctx.R0 & ctx.R2;
                        ctx.R5 = Loads.Word(ctx.R13 + 36u);
                        ctx.R5 = ctx.R3 + (ctx.R5 | ctx.R6);
                        ctx.R3 = Loads.Word(ctx.R13 + 32u);
                        ctx.R5 = ctx.R3 + ctx.R5;
                        ctx.R3 = Loads.Word(ctx.R13 + 116u);
                        ctx.R3 += ctx.R5;
                        ctx.R5 = ctx.R3 << 12;
                        ctx.R3 = (ctx.R3 >> 20) | ctx.R5;
                        ctx.R5 = Loads.Word(ctx.R7 + 8u);
                        ctx.R3 = ctx.R0 + ctx.R3;

                        Memory.Write32(ctx.R13 + 120u, ctx.R5);
                        ctx.R5 = Loads.Word(ctx.R4 + 8u);
                        Memory.Write32(ctx.R13 + 40u, ctx.R5);
                        ctx.R5 = ctx.R3 & ctx.R0;
                        Memory.Write32(ctx.R13 + 44u, ctx.R5);
                        ctx.R6 = ~ctx.R3 & ctx.R1;
                        ctx.R5 = Loads.Word(ctx.R13 + 44u);
                        ctx.R5 = ctx.R2 + (ctx.R5 | ctx.R6);
                        ctx.R2 = Loads.Word(ctx.R13 + 40u);
                        // The pre-increment block pointer is kept in R6 so that the fourth step
                        // can still read offset +12 after R4 has moved on.
                        ctx.R6 = ctx.R4;
                        ctx.R5 = ctx.R2 + ctx.R5;
                        ctx.R2 = Loads.Word(ctx.R13 + 120u);
                        ctx.R4 += 16u;
                        ctx.R2 += ctx.R5;
                        ctx.R5 = ctx.R2 << 17;
                        ctx.R2 = (ctx.R2 >> 15) | ctx.R5;
                        ctx.R5 = Loads.Word(ctx.R7 + 12u);
                        ctx.R2 = ctx.R3 + ctx.R2;

                        Memory.Write32(ctx.R13 + 124u, ctx.R5);
                        ctx.R5 = Loads.Word(ctx.R6 + 12u);
                        ctx.R7 += 16u;
                        Memory.Write32(ctx.R13 + 48u, ctx.R5);
                        ctx.R5 = ctx.R2 & ctx.R3;
                        Memory.Write32(ctx.R13 + 52u, ctx.R5);
                        ctx.R6 = ~ctx.R2 & ctx.R0;
                        ctx.R5 = Loads.Word(ctx.R13 + 52u);
                        ctx.R5 = ctx.R1 + (ctx.R5 | ctx.R6);
                        ctx.R1 = Loads.Word(ctx.R13 + 48u);
                        ctx.R5 = ctx.R1 + ctx.R5;
                        ctx.R1 = Loads.Word(ctx.R13 + 124u);
                        ctx.R1 += ctx.R5;
                        ctx.R5 = ctx.R1 << 22;
                        ctx.R1 = (ctx.R1 >> 10) | ctx.R5;
                        // The counter lives in memory because R5 and R6 are scratch inside every
                        // step.
                        ctx.R5 = Loads.Word(ctx.R13 + 16u) + 1u;
                        ctx.R1 = ctx.R2 + ctx.R1;
                        Memory.Write32(ctx.R13 + 16u, ctx.R5);
                    } while (LoopAgain(ctx.R5, 0x0200C722u));

                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C7C0u, 2, true) + CPUTiming.FetchCycles(0x0200C7E0u, 1, true);
                    ctx.R4 = 0u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CA34u);
                    // R6 advances 16 bytes per pass through rounds 2–4 and is never reset. Twelve
                    // passes cover 0xC0 bytes, so the index words run from 0x020F9F1C up to
                    // 0x020F9FDC, where the constant table begins.
                    ctx.R6 = 0x020F9F1Cu;
                    Memory.Write32(ctx.R13 + 4u, ctx.R4);
                }

                if (entry <= 1) {
                    do {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C7E0u, 15, true) + CPUTiming.FetchCycles(0x0200C800u, 16, true) + CPUTiming.FetchCycles(0x0200C820u, 16, true) + CPUTiming.FetchCycles(0x0200C840u, 16, true) + CPUTiming.FetchCycles(0x0200C860u, 16, true) + CPUTiming.FetchCycles(0x0200C880u, 16, true) + CPUTiming.FetchCycles(0x0200C8A0u, 6, true);
                        EnterBlock(0x0200C7E2u);

                        // Round 2 uses G(x, y, z) = (x & z) | (y & ~z) with rotations 5, 9, 14 and
                        // 20, and takes message words through the index table rather than in
                        // order.
                        ctx.R4 = Loads.Word(ctx.R7);
                        Memory.Write32(ctx.R13 + 128u, ctx.R4);
                        LoadMessageWord(ctx.R6);
                        Memory.Write32(ctx.R13 + 56u, ctx.R4);
                        ctx.R4 = ctx.R1 & ctx.R3;
                        Memory.Write32(ctx.R13 + 60u, ctx.R4);
                        ctx.R4 = Loads.Word(ctx.R13 + 60u);
                        ctx.R5 = ctx.R2 & ~ctx.R3;
                        ctx.R4 = ctx.R0 + (ctx.R4 | ctx.R5);
                        ctx.R0 = Loads.Word(ctx.R13 + 56u);
                        ctx.R4 = ctx.R0 + ctx.R4;
                        ctx.R0 = Loads.Word(ctx.R13 + 128u);
                        ctx.R0 += ctx.R4;
                        ctx.R4 = ctx.R0 << 5;
                        ctx.R0 = (ctx.R0 >> 27) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 4u);
                        ctx.R0 = ctx.R1 + ctx.R0;

                        Memory.Write32(ctx.R13 + 132u, ctx.R4);
                        LoadMessageWord(ctx.R6 + 4u);
                        Memory.Write32(ctx.R13 + 64u, ctx.R4);
                        ctx.R4 = ctx.R0 & ctx.R2;
                        Memory.Write32(ctx.R13 + 68u, ctx.R4);
                        ctx.R4 = Loads.Word(ctx.R13 + 68u);
                        ctx.R5 = ctx.R1 & ~ctx.R2;
                        ctx.R4 = ctx.R3 + (ctx.R4 | ctx.R5);
                        ctx.R3 = Loads.Word(ctx.R13 + 64u);
                        ctx.R4 = ctx.R3 + ctx.R4;
                        ctx.R3 = Loads.Word(ctx.R13 + 132u);
                        ctx.R3 += ctx.R4;
                        ctx.R4 = ctx.R3 << 9;
                        ctx.R3 = (ctx.R3 >> 23) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 8u);
                        ctx.R3 = ctx.R0 + ctx.R3;

                        Memory.Write32(ctx.R13 + 136u, ctx.R4);
                        LoadMessageWord(ctx.R6 + 8u);
                        Memory.Write32(ctx.R13 + 72u, ctx.R4);
                        ctx.R4 = ctx.R3 & ctx.R1;
                        Memory.Write32(ctx.R13 + 76u, ctx.R4);
                        ctx.R4 = Loads.Word(ctx.R13 + 76u);
                        ctx.R5 = ctx.R0 & ~ctx.R1;
                        ctx.R4 = ctx.R2 + (ctx.R4 | ctx.R5);
                        ctx.R2 = Loads.Word(ctx.R13 + 72u);
                        // R6 is copied to R5 before it advances, so the fourth index (+12) is
                        // still read from the old position.
                        ctx.R5 = ctx.R6;
                        ctx.R4 = ctx.R2 + ctx.R4;
                        ctx.R2 = Loads.Word(ctx.R13 + 136u);
                        ctx.R6 += 16u;
                        ctx.R2 += ctx.R4;
                        ctx.R4 = ctx.R2 << 14;
                        ctx.R2 = (ctx.R2 >> 18) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 12u);
                        ctx.R2 = ctx.R3 + ctx.R2;

                        Memory.Write32(ctx.R13 + 140u, ctx.R4);
                        LoadMessageWord(ctx.R5 + 12u);
                        ctx.R7 += 16u;
                        Memory.Write32(ctx.R13 + 80u, ctx.R4);
                        ctx.R4 = ctx.R2 & ctx.R0;
                        Memory.Write32(ctx.R13 + 84u, ctx.R4);
                        ctx.R4 = Loads.Word(ctx.R13 + 84u);
                        ctx.R5 = ctx.R3 & ~ctx.R0;
                        ctx.R4 = ctx.R1 + (ctx.R4 | ctx.R5);
                        ctx.R1 = Loads.Word(ctx.R13 + 80u);
                        ctx.R4 = ctx.R1 + ctx.R4;
                        ctx.R1 = Loads.Word(ctx.R13 + 140u);
                        ctx.R1 += ctx.R4;
                        ctx.R4 = ctx.R1 << 20;
                        ctx.R1 = (ctx.R1 >> 12) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R13 + 4u) + 1u;
                        ctx.R1 = ctx.R2 + ctx.R1;
                        Memory.Write32(ctx.R13 + 4u, ctx.R4);
                    } while (LoopAgain(ctx.R4, 0x0200C7E2u));

                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C8A0u, 2, true);
                    ctx.R4 = 0u;
                    // Round 3 gets a fresh counter, but R6 carries on through the index table from
                    // where round 2 stopped.
                    Memory.Write32(ctx.R13 + 8u, ctx.R4);
                }

                if (entry <= 2) {
                    do {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C8A0u, 8, true) + CPUTiming.FetchCycles(0x0200C8C0u, 16, true) + CPUTiming.FetchCycles(0x0200C8E0u, 16, true) + CPUTiming.FetchCycles(0x0200C900u, 16, true) + CPUTiming.FetchCycles(0x0200C920u, 16, true) + CPUTiming.FetchCycles(0x0200C940u, 13, true);
                        EnterBlock(0x0200C8B0u);

                        // Round 3 uses H = x ^ y ^ z with rotations 4, 11, 16 and 23; it needs no
                        // spill of intermediate terms.
                        ctx.R4 = Loads.Word(ctx.R7);
                        Memory.Write32(ctx.R13 + 144u, ctx.R4);
                        LoadMessageWord(ctx.R6);
                        Memory.Write32(ctx.R13 + 88u, ctx.R4);
                        ctx.R4 = ctx.R0 + (ctx.R1 ^ ctx.R2 ^ ctx.R3);
                        ctx.R0 = Loads.Word(ctx.R13 + 88u);
                        ctx.R4 = ctx.R0 + ctx.R4;
                        ctx.R0 = Loads.Word(ctx.R13 + 144u);
                        ctx.R0 += ctx.R4;
                        ctx.R4 = ctx.R0 << 4;
                        ctx.R0 = (ctx.R0 >> 28) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 4u);
                        ctx.R0 = ctx.R1 + ctx.R0;

                        Memory.Write32(ctx.R13 + 148u, ctx.R4);
                        LoadMessageWord(ctx.R6 + 4u);
                        Memory.Write32(ctx.R13 + 92u, ctx.R4);
                        ctx.R4 = ctx.R3 + (ctx.R0 ^ ctx.R1 ^ ctx.R2);
                        ctx.R3 = Loads.Word(ctx.R13 + 92u);
                        ctx.R4 = ctx.R3 + ctx.R4;
                        ctx.R3 = Loads.Word(ctx.R13 + 148u);
                        ctx.R3 += ctx.R4;
                        ctx.R4 = ctx.R3 << 11;
                        ctx.R3 = (ctx.R3 >> 21) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 8u);
                        ctx.R3 = ctx.R0 + ctx.R3;

                        Memory.Write32(ctx.R13 + 152u, ctx.R4);
                        LoadMessageWord(ctx.R6 + 8u);
                        ctx.R5 = ctx.R6;
                        Memory.Write32(ctx.R13 + 96u, ctx.R4);
                        ctx.R4 = ctx.R2 + (ctx.R3 ^ ctx.R0 ^ ctx.R1);
                        ctx.R2 = Loads.Word(ctx.R13 + 96u);
                        ctx.R6 += 16u;
                        ctx.R4 = ctx.R2 + ctx.R4;
                        ctx.R2 = Loads.Word(ctx.R13 + 152u);
                        ctx.R2 += ctx.R4;
                        ctx.R4 = ctx.R2 << 16;
                        // A rotation by 16 swaps the halfwords, so 0x12345678 becomes 0x56781234.
                        ctx.R2 = (ctx.R2 >> 16) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R7 + 12u);
                        ctx.R2 = ctx.R3 + ctx.R2;

                        Memory.Write32(ctx.R13 + 156u, ctx.R4);
                        LoadMessageWord(ctx.R5 + 12u);
                        ctx.R7 += 16u;
                        Memory.Write32(ctx.R13 + 100u, ctx.R4);
                        ctx.R4 = ctx.R1 + (ctx.R2 ^ ctx.R3 ^ ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R13 + 100u);
                        ctx.R4 = ctx.R1 + ctx.R4;
                        ctx.R1 = Loads.Word(ctx.R13 + 156u);
                        ctx.R1 += ctx.R4;
                        ctx.R4 = ctx.R1 << 23;
                        ctx.R1 = (ctx.R1 >> 9) | ctx.R4;
                        ctx.R4 = Loads.Word(ctx.R13 + 8u) + 1u;
                        ctx.R1 = ctx.R2 + ctx.R1;
                        Memory.Write32(ctx.R13 + 8u, ctx.R4);
                    } while (LoopAgain(ctx.R4, 0x0200C8B0u));

                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C940u, 2, true);
                    ctx.R4 = 0u;
                    Memory.Write32(ctx.R13 + 12u, ctx.R4);
                }

                // The round-4 loop has no entry guard, so every path runs it, including a resume
                // at entry 3.
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C940u, 1, true) + CPUTiming.FetchCycles(0x0200C960u, 16, true) + CPUTiming.FetchCycles(0x0200C980u, 16, true) + CPUTiming.FetchCycles(0x0200C9A0u, 16, true) + CPUTiming.FetchCycles(0x0200C9C0u, 16, true) + CPUTiming.FetchCycles(0x0200C9E0u, 16, true) + CPUTiming.FetchCycles(0x0200CA00u, 4, true);
                    EnterBlock(0x0200C95Eu);

                    // Round 4 uses I(x, y, z) = y ^ (x | ~z) with rotations 6, 10, 15 and 21.
                    ctx.R4 = Loads.Word(ctx.R7);
                    Memory.Write32(ctx.R13 + 160u, ctx.R4);
                    LoadMessageWord(ctx.R6);
                    Memory.Write32(ctx.R13 + 104u, ctx.R4);
                    ctx.R4 = ctx.R0 + ((~ctx.R3 | ctx.R1) ^ ctx.R2);
                    ctx.R0 = Loads.Word(ctx.R13 + 104u);
                    ctx.R4 = ctx.R0 + ctx.R4;
                    ctx.R0 = Loads.Word(ctx.R13 + 160u);
                    ctx.R0 += ctx.R4;
                    ctx.R4 = ctx.R0 << 6;
                    ctx.R0 = (ctx.R0 >> 26) | ctx.R4;
                    ctx.R4 = Loads.Word(ctx.R7 + 4u);
                    ctx.R0 = ctx.R1 + ctx.R0;

                    Memory.Write32(ctx.R13 + 164u, ctx.R4);
                    LoadMessageWord(ctx.R6 + 4u);
                    Memory.Write32(ctx.R13 + 108u, ctx.R4);
                    ctx.R4 = ctx.R3 + ((~ctx.R2 | ctx.R0) ^ ctx.R1);
                    ctx.R3 = Loads.Word(ctx.R13 + 108u);
                    ctx.R4 = ctx.R3 + ctx.R4;
                    ctx.R3 = Loads.Word(ctx.R13 + 164u);
                    ctx.R3 += ctx.R4;
                    ctx.R4 = ctx.R3 << 10;
                    ctx.R3 = (ctx.R3 >> 22) | ctx.R4;
                    ctx.R4 = Loads.Word(ctx.R7 + 8u);
                    ctx.R3 = ctx.R0 + ctx.R3;

                    Memory.Write32(ctx.R13 + 168u, ctx.R4);
                    LoadMessageWord(ctx.R6 + 8u);
                    ctx.R5 = ctx.R6;
                    // Here R14, and two steps later R12, hold the message word instead of a stack
                    // slot, which is why the caller's return address is taken from R14 on entry
                    // and not at the end.
                    ctx.R14 = ctx.R4;
                    ctx.R2 += (~ctx.R1 | ctx.R3) ^ ctx.R0;
                    ctx.R4 = ctx.R14 + ctx.R2;
                    ctx.R2 = Loads.Word(ctx.R13 + 168u);
                    ctx.R6 += 16u;
                    ctx.R2 += ctx.R4;
                    ctx.R4 = ctx.R2 << 15;
                    ctx.R2 = (ctx.R2 >> 17) | ctx.R4;
                    ctx.R4 = Loads.Word(ctx.R7 + 12u);
                    ctx.R2 = ctx.R3 + ctx.R2;

                    Memory.Write32(ctx.R13 + 172u, ctx.R4);
                    LoadMessageWord(ctx.R5 + 12u);
                    ctx.R7 += 16u;
                    ctx.R12 = ctx.R4;
                    ctx.R1 += (~ctx.R0 | ctx.R2) ^ ctx.R3;
                    ctx.R4 = ctx.R12 + ctx.R1;
                    ctx.R1 = Loads.Word(ctx.R13 + 172u);
                    ctx.R1 += ctx.R4;
                    ctx.R4 = ctx.R1 << 21;
                    ctx.R1 = (ctx.R1 >> 11) | ctx.R4;
                    ctx.R4 = Loads.Word(ctx.R13 + 12u) + 1u;
                    ctx.R1 = ctx.R2 + ctx.R1;
                    Memory.Write32(ctx.R13 + 12u, ctx.R4);
                } while (LoopAgain(ctx.R4, 0x0200C95Eu));

                // Each final working word is added to the state word it started from. The state
                // pointer is reloaded from +0 before each access because R0 doubles as a
                // temporary.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200CA00u, 12, true) + CPUTiming.FetchCycles(0x0200CA20u, 7, true);
                ctx.R4 = Loads.Word(ctx.R13);
                ctx.R4 = Loads.Word(ctx.R4) + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0, ctx.R4);
                ctx.R1 = Loads.Word(ctx.R0 + 4u) + ctx.R1;
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R0 + 8u) + ctx.R2;
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0 + 8u, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R0 + 12u);
                // Only this last addition updates N, Z, C and V, as a flag-setting add does. For
                // 0xFFFFFFFF + 1 the sum is 0, so Z and C are set while N and V stay clear.
                uint addend = ctx.R0;
                uint sum = addend + ctx.R3;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < addend;
                // V is set when both operands share a sign that the sum lacks, as in 0x7FFFFFFF +
                // 1 = 0x80000000.
                ctx.V = (int)((addend ^ sum) & (ctx.R3 ^ sum)) < 0;
                ctx.R1 = sum;
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0 + 12u, ctx.R1);

                // The saved registers lie 176 bytes above the locals. The saved R14 slot is not
                // written back to R14 and becomes returnAddress instead.
                uint restoreArea = ctx.R13 + 176u;
                ctx.R3 = Memory.Read32(restoreArea);
                ctx.R4 = Memory.Read32(restoreArea + 4u);
                ctx.R5 = Memory.Read32(restoreArea + 8u);
                ctx.R6 = Memory.Read32(restoreArea + 12u);
                ctx.R7 = Memory.Read32(restoreArea + 16u);
                returnAddress = Memory.Read32(restoreArea + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreArea, 6, false);
                // For a call that went through the prologue, R13 ends back at its value on entry.
                ctx.R13 = restoreArea + 24u;
                // The jump is charged as Thumb or ARM according to bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);

                // Bit 0 marks a Thumb target. It is stripped for the comparisons and kept for the
                // CPSR update after the loop.
                uint target = returnAddress & ~1u;
                if (target == callerReturn) {
                    break;
                }
                // A return to one of the loop heads re-enters that round on the next pass of the
                // outer loop, skipping the prologue.
                entry = target switch {
                    0x0200C722u => 0,
                    0x0200C7E2u => 1,
                    0x0200C8B0u => 2,
                    0x0200C95Eu => 3,
                    _ => -1,
                };
                if (entry < 0) {
                    // Unsigned wrap turns this into one range test. Targets from 0x0200C702 up to
                    // 0x0200CA37 pass, because 0x0200C702 + 0x336 = 0x0200CA38, while anything
                    // lower wraps to a large value and fails.
                    if (target - 0x0200C702u < 0x336u) {
                        throw JumpError("FUN_0200C700", 0x0200CA2Cu, returnAddress);
                    }
                    // Any other target leaves the function: IndirectJump hands control to the
                    // popped address, and TailJump then gets the current R14 together with the
                    // caller's return address.
                    uint linkRegister = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, linkRegister, callerReturn);
                    break;
                }
            }

            // Bit 5 of the CPSR is the ARM Thumb state bit, and it is set from bit 0 of the popped
            // address. For example, 0x02001235 selects Thumb and 0x02001234 selects ARM.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);

            // Every block entry is recorded, and once the accumulated cycles reach
            // Scheduler.NextEvent the pending scheduler events are handled before the block body
            // runs.
            void EnterBlock(uint address) {
                NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, address);
                }
            }

            // Reads a word index from the index table, scales it by 4 and loads that word from the
            // block base kept at +20; index 5, for example, reads block offset 20. The result is
            // left in R4, and R5 is overwritten with the byte offset, so callers hold nothing in
            // either register across the call.
            void LoadMessageWord(uint indexAddress) {
                ctx.R4 = Loads.Word(indexAddress);
                ctx.R5 = ctx.R4 << 2;
                ctx.R4 = Loads.Word(ctx.R13 + 20u);
                ctx.R4 = Loads.Word(ctx.R4 + ctx.R5);
            }

            // Acts as a signed compare with 4 followed by a branch-if-less: the loop repeats while
            // count < 4, read as N != V. Only N and V are updated, and each taken branch is
            // charged jump cycles back to the loop head.
            bool LoopAgain(uint count, uint loopStart) {
                uint difference = count - 4u;
                ctx.N = (int)difference < 0;
                ctx.V = (int)((count ^ 4u) & (count ^ difference)) < 0;
                if (ctx.N == ctx.V) {
                    return false;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(loopStart, true);
                return true;
            }
        }
    }
}
