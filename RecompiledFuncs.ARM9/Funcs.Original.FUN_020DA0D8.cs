/*
 * Runs a recompiled ARM9 Thumb routine that claims one of 16 twelve-byte records at 0x0227E25C,
 * inside a block based at 0x0227E238, using the caller's record passed in R0. It returns 0 in
 * three cases: a record already holds both the current key and the caller's first halfword, the
 * number of records with the key is not below a byte limit, or no record can be taken. Otherwise
 * it takes a free record or, when all are in use, one chosen by comparing rounded fixed-point
 * values computed with FUN_020185C8. It fills that record, gives it an entry picked by weights and
 * the 64-bit value at 0x02121528, creates its object if it has none, runs setup calls on that
 * object and returns 1. Guest registers and flags live in the RecompContext, memory goes through
 * Memory and Loads, each block charges its timing to Scheduler.Cycles, and calls that unwind can
 * later resume at the labels listed in the entry dispatch.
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
        /// Expects R0 to point at the caller's record, which is read as halfwords at +0 and +2 and
        /// words at +4, +8 and +12. Leaves 0 or 1 in R0, restores R4–R7 and SP, and leaves through
        /// the LR it saved on entry.
        /// </summary>
        public static void FUN_020DA0D8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020DA0D8);
            // This value is taken before any call overwrites R14, so the epilogue can tell a
            // normal return (the popped word equals this address) from a jump elsewhere. Bit 0 is
            // cleared because it only marks Thumb state.
            uint returnAddr = ctx.R14 & ~1u;
            // When a call chain that unwound is being resumed, each TakePendingResume tests one
            // label and jumps straight to it. The prologue is then skipped, so the frame at R13
            // and the registers must already be in the state that label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020DA0ECu)) goto _020DA0EC;
                if (Recomp.TakePendingResume(0x020DA102u)) goto _020DA102;
                if (Recomp.TakePendingResume(0x020DA106u)) goto _020DA106;
                if (Recomp.TakePendingResume(0x020DA108u)) goto _020DA108;
                if (Recomp.TakePendingResume(0x020DA114u)) goto _020DA114;
                if (Recomp.TakePendingResume(0x020DA11Au)) goto _020DA11A;
                if (Recomp.TakePendingResume(0x020DA128u)) goto _020DA128;
                if (Recomp.TakePendingResume(0x020DA130u)) goto _020DA130;
                if (Recomp.TakePendingResume(0x020DA140u)) goto _020DA140;
                if (Recomp.TakePendingResume(0x020DA168u)) goto _020DA168;
                if (Recomp.TakePendingResume(0x020DA178u)) goto _020DA178;
                if (Recomp.TakePendingResume(0x020DA1A4u)) goto _020DA1A4;
                if (Recomp.TakePendingResume(0x020DA1CEu)) goto _020DA1CE;
                if (Recomp.TakePendingResume(0x020DA1DEu)) goto _020DA1DE;
                if (Recomp.TakePendingResume(0x020DA210u)) goto _020DA210;
                if (Recomp.TakePendingResume(0x020DA216u)) goto _020DA216;
                if (Recomp.TakePendingResume(0x020DA222u)) goto _020DA222;
                if (Recomp.TakePendingResume(0x020DA246u)) goto _020DA246;
                if (Recomp.TakePendingResume(0x020DA26Au)) goto _020DA26A;
                if (Recomp.TakePendingResume(0x020DA28Eu)) goto _020DA28E;
                if (Recomp.TakePendingResume(0x020DA292u)) goto _020DA292;
                if (Recomp.TakePendingResume(0x020DA2A6u)) goto _020DA2A6;
                if (Recomp.TakePendingResume(0x020DA2A8u)) goto _020DA2A8;
                if (Recomp.TakePendingResume(0x020DA2ACu)) goto _020DA2AC;
                if (Recomp.TakePendingResume(0x020DA2C4u)) goto _020DA2C4;
                if (Recomp.TakePendingResume(0x020DA2D2u)) goto _020DA2D2;
                if (Recomp.TakePendingResume(0x020DA2E4u)) goto _020DA2E4;
                if (Recomp.TakePendingResume(0x020DA2ECu)) goto _020DA2EC;
                if (Recomp.TakePendingResume(0x020DA2FEu)) goto _020DA2FE;
                if (Recomp.TakePendingResume(0x020DA314u)) goto _020DA314;
                if (Recomp.TakePendingResume(0x020DA322u)) goto _020DA322;
                if (Recomp.TakePendingResume(0x020DA324u)) goto _020DA324;
            }
            // Each block charges the fetch cost of its instructions to Scheduler.Cycles before it
            // runs, so timing stays in step with the length of the block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA0C0, 4, true) + CPUTiming.FetchCycles(0x020DA0E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020DA0D8);
            // Pending scheduler events are handled only at block starts like this one, once the
            // cycle count has reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA0D8);
            uint sp = ctx.R13;
            // Pushes R4–R7 and LR as five words, lowest register at the lowest address, in the
            // layout the epilogue at _020DA324 reads back.
            uint pushBase = sp - 20;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R7);
            Memory.Write32(pushBase + 16, ctx.R14);
            // The five stores are sequential, so the saving reported by SequentialSaving is taken
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = sp - 20;
            // Reserves 60 more bytes of locals. sp+0 holds the stacked argument for FUN_020BEA10,
            // sp+4 the chosen record's address, sp+8..sp+44 values used by the replacement search,
            // and sp+48..sp+56 a copy of three words from the caller's record.
            ctx.R13 -= 60;
            // R5 keeps the caller's record pointer for the whole method, across every call.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA328);
            ctx.R0 = 0x0227E2B8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R1 = 0x0227E238;
            ctx.R3 = 0;
            // R4 is the current key, the word at 0x0227E2B8+112. R1 is the block base, R7 the
            // 12-byte record stride, R6 the record index, and R3 counts the records whose first
            // halfword equals the key.
            ctx.R4 = Loads.Word(ctx.R0 + 112);
            ctx.R6 = 0;
            ctx.R7 = 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA108, true);
            goto _020DA108;

        // First scan, one record per pass. The record starts at R1 + 36 + 12·R6. Its first
        // halfword is zero-extended and compared with the whole 32-bit key in R4.
        _020DA0EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA0E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020DA0EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA0EC);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R7 * ctx.R0;
            ctx.R2 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R2 + 36);
            ctx.Z = (ctx.R4 - ctx.R0) == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA106, true);
                goto _020DA106;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA0E0, 4, true) + CPUTiming.FetchCycles(0x020DA100, 1, true);
            // Once the key matches, the count goes up before the second halfword is checked, so R3
            // counts every record holding the key, not only full matches.
            ctx.R0 = Loads.Halfword(ctx.R5);
            ctx.R2 = Loads.Halfword(ctx.R2 + 38);
            ctx.R3 = ctx.R3 + 1;
            {
                uint a = ctx.R0;
                uint b = ctx.R2;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            // A record holding both the key and the caller's first halfword falls through to
            // return 0 without writing anything.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA106, true);
                goto _020DA106;
            }
        // Shared exit for each case where nothing is done: R0 = 0 and a jump to the epilogue. It
        // is also reached when the count limit is hit or when no record can be replaced.
        _020DA102:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 2, true);
            Recomp.NoteBlock(ctx, 0x020DA102);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA102);
            ctx.R0 = 0;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA324, true);
            goto _020DA324;

        _020DA106:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 1, true);
            ctx.R6 = ctx.R6 + 1;
        // Loop test for the first scan: a signed R6 < 16, written as N != V, like the other loop
        // tests in this method. The prologue enters here with R6 = 0.
        _020DA108:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 2, true);
            {
                uint a = ctx.R6;
                uint b = (uint)(16);
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA0EC, true);
                goto _020DA0EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 3, true);
            // After all 16 records, the byte at base+4 acts as the limit. Example: with a limit of
            // 2 and two records already holding the key, R3 = 2 is not below 2 and the method
            // returns 0. With R3 = 1 it goes on to pick a record.
            ctx.R0 = Memory.Read8(ctx.R1 + 4);
            {
                uint a = ctx.R3;
                uint b = ctx.R0;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA114, true);
                goto _020DA114;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA102, true);
                goto _020DA102;
            }
        // Second scan: finds the first record whose second halfword is zero, with R0 = 12 as the
        // stride.
        _020DA114:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 3, true);
            ctx.R6 = 0;
            ctx.R0 = 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA128, true);
            goto _020DA128;

        _020DA11A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA100, 3, true) + CPUTiming.FetchCycles(0x020DA120, 3, true);
            Recomp.NoteBlock(ctx, 0x020DA11A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA11A);
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R2 = ctx.R1 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R2 + 38);
            // A zero halfword marks the record as free. R6 keeps its index and the scan stops.
            ctx.Z = (ctx.R2) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA130, true);
                goto _020DA130;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA120, 1, true);
            ctx.R6 = ctx.R6 + 1;
        _020DA128:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA120, 2, true);
            {
                uint a = ctx.R6;
                uint b = (uint)(16);
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA11A, true);
                goto _020DA11A;
            }
            // No free record among the 16, so R6 becomes 0xFFFFFFFF, the "none" marker tested
            // next.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA120, 2, true);
            ctx.R6 = 0;
            ctx.R6 = ~ctx.R6;
        // A found index goes straight to filling at _020DA216. Only the "none" case runs the
        // replacement search below.
        _020DA130:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA120, 4, true);
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            {
                uint a = ctx.R6;
                uint b = ctx.R0;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA216, true);
                goto _020DA216;
            }
            // R4 is zero here and serves twice: as the zero high addend in the rounding below and
            // as the starting index of the third scan.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA120, 4, true);
            ctx.R0 = 0;
            ctx.R4 = 0;
            ctx.N = ((int)ctx.R4) < 0;
            ctx.Z = ctx.R4 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            // The return address is the label's address with bit 0 set for Thumb, while
            // PushActiveCall records the label itself.
            ctx.R14 = 0x020DA141;
            Recomp.PushActiveCall(0x020DA140);
            // FUN_020281F0 is called with R0 = 0. Its result is used as a base pointer whose words
            // at +244 and +252 are read next.
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            // After each call, the method returns at once if the runtime is unwinding and cannot
            // resume at this call's return label. That skips the rest of the body, including the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA140)) return;
        _020DA140:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA140, 16, true) + CPUTiming.FetchCycles(0x020DA160, 4, true);
            ctx.R1 = ctx.R0;
            // sp+16 ends up holding result+244 so it can be reloaded after the calls. sp+8
            // receives the word at that address, and sp+12, set later, the word 8 bytes further
            // on.
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            ctx.R1 = ctx.R1 + 244;
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            ctx.R0 = ctx.R0 + 244;
            ctx.R0 = Loads.Word(ctx.R0);
            // Takes the caller's words at +12 and +4 minus the two reference words. Each
            // difference is sign-extended into a 64-bit pair (low word, then ASR 31 for the high
            // word). The +12 difference is parked at sp+24/sp+28 while the +4 difference is passed
            // first.
            ctx.R2 = Loads.Word(ctx.R5 + 12);
            ctx.R1 = Loads.Word(ctx.R1 + 8);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R13 + 24, ctx.R1);
            ctx.R1 = (uint)(((int)ctx.R1) >> 31);
            Memory.Write32(ctx.R13 + 28, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint)(((int)ctx.R0) >> 31);
            // FUN_020185C8 receives the same 64-bit pair in R0:R1 and in R2:R3. Its R0:R1 result
            // is kept as a 64-bit value: low word at sp+32, high word in R7.
            ctx.R2 = ctx.R0;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA169;
            Recomp.PushActiveCall(0x020DA168);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA168)) return;
        _020DA168:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA160, 8, true);
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R7 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = ctx.R0;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R3 = result;
            }
            // Second call on the parked difference, paired with itself the same way. Its R0:R1
            // result is then moved to R2:R3.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA179;
            Recomp.PushActiveCall(0x020DA178);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA178)) return;
        _020DA178:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA160, 4, true) + CPUTiming.FetchCycles(0x020DA180, 16, true) + CPUTiming.FetchCycles(0x020DA1A0, 2, true);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R0 = 2;
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            // Each 64-bit result gets 0x800 (2 << 10) added, with the carry into the high word,
            // and is then shifted right by 12 across both words as (low >> 12) | (high << 20),
            // keeping 32 bits. This rounds to the nearest multiple of 4096. Example: 0x1800
            // becomes 0x2000 and then 2, while 0x17FF becomes 0x1FFF and then 1.
            ctx.R0 = ctx.R0 << 10;
            {
                uint a = ctx.R1;
                uint b = ctx.R0;
                uint result = a + b;
                ctx.C = result < a;
                ctx.R0 = result;
            }
            ctx.R7 = ctx.R7 + ctx.R4 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R7 << 20;
            ctx.R0 = ctx.R0 >> 12;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 10;
            {
                uint a = ctx.R2;
                uint b = ctx.R1;
                uint result = a + b;
                ctx.C = result < a;
                ctx.R2 = result;
            }
            ctx.R3 = ctx.R3 + ctx.R4 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R3 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R0 = ctx.R0 + ctx.R2;
            // The two rounded values are added and stored at sp+20 as the starting best value. A
            // record is picked below only if its own value is larger than this.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            // sp+12 gets the reference word at result+252, used for the per-record differences.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        // Third scan over all 16 records; it runs only when none is free. Each record's word at +8
        // (base+44 + 12·R4) is followed to an object, then that object's word at +44 is followed,
        // and the words at +0 and +8 found there are measured against the reference words as
        // above.
        _020DA1A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA1A0, 14, true) + CPUTiming.FetchCycles(0x020DA1C0, 7, true);
            Recomp.NoteBlock(ctx, 0x020DA1A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA1A4);
            ctx.R0 = 12;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R0 = 0x0227E238;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = Loads.Word(ctx.R0 + 44);
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R13 + 36, ctx.R1);
            ctx.R1 = (uint)(((int)ctx.R1) >> 31);
            Memory.Write32(ctx.R13 + 40, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R1 = (uint)(((int)ctx.R0) >> 31);
            ctx.R2 = ctx.R0;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA1CF;
            Recomp.PushActiveCall(0x020DA1CE);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA1CE)) return;
        _020DA1CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA1C0, 8, true);
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R7 = ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            ctx.R2 = ctx.R0;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA1DF;
            Recomp.PushActiveCall(0x020DA1DE);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA1DE)) return;
        // Same rounding as above, except the zero used for the carry is loaded into R1 and R3,
        // because R4 now holds the scan index.
        _020DA1DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA1C0, 1, true) + CPUTiming.FetchCycles(0x020DA1E0, 16, true) + CPUTiming.FetchCycles(0x020DA200, 6, true);
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = 2;
            ctx.R2 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = ctx.R1 << 10;
            {
                uint a = ctx.R2;
                uint b = ctx.R1;
                uint result = a + b;
                ctx.C = result < a;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA330);
            ctx.R1 = 0;
            ctx.R7 = ctx.R7 + ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R1 = ctx.R7 << 20;
            ctx.R2 = ctx.R2 >> 12;
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 10;
            {
                uint a = ctx.R3;
                uint b = ctx.R1;
                uint result = a + b;
                ctx.C = result < a;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA330);
            ctx.R3 = 0;
            ctx.R0 = ctx.R0 + ctx.R3 + (ctx.C ? 1u : 0u);
            ctx.R0 = ctx.R0 << 20;
            ctx.R1 = ctx.R1 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = ctx.R2 + ctx.R1;
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            // A signed test sp+20 >= this record's value keeps the current best. Only a strictly
            // larger value replaces it, so ties keep the earlier record, and R6 stays 0xFFFFFFFF
            // if no record beats the first stored value.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA210, true);
                goto _020DA210;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA200, 2, true);
            Memory.Write32(ctx.R13 + 20, ctx.R1);
            ctx.R6 = ctx.R4;
        _020DA210:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA200, 3, true);
            ctx.R4 = ctx.R4 + 1;
            {
                uint a = ctx.R4;
                uint b = (uint)(16);
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA1A4, true);
                goto _020DA1A4;
            }
        // R6 now holds a free index, the index picked by the third scan, or 0xFFFFFFFF; the last
        // case returns 0. R0 is set to the block base for the weight sum that follows.
        _020DA216:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA200, 5, true);
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R0 = 0x0227E238;
            {
                uint a = ctx.R6;
                uint b = ctx.R1;
                uint result = a - b;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA222, true);
                goto _020DA222;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA220, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA102, true);
            goto _020DA102;

        // Fills the record. R4 becomes the byte offset 12·index and sp+4 the record's address. Its
        // halfwords at +0, +2 and +4 get the low 16 bits of the key, the caller's first halfword,
        // and 1.
        _020DA222:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA220, 15, true) + CPUTiming.FetchCycles(0x020DA240, 3, true);
            ctx.R4 = ctx.R6;
            ctx.R1 = 12;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA334);
            ctx.R2 = 0x0227E25C;
            ctx.R4 = ctx.R1 * ctx.R4;
            ctx.R1 = ctx.R2 + ctx.R4;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA328);
            ctx.R1 = 0x0227E2B8;
            // R7 = 0 is the value stored at record+6 if the weighted pick below passes every
            // index.
            ctx.R7 = 0;
            ctx.R1 = Loads.Word(ctx.R1 + 112);
            ctx.R6 = 0;
            Memory.Write16(ctx.R2 + ctx.R4, (ushort)ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA338);
            ctx.R1 = 0x0227E25E;
            Memory.Write16(ctx.R1 + ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA33C);
            ctx.R1 = 0x0227E260;
            ctx.R2 = 1;
            Memory.Write16(ctx.R1 + ctx.R4, (ushort)ctx.R2);
            ctx.R1 = 0;
        // Adds the eight weight bytes at base+26..base+33 into R6.
        _020DA246:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA240, 6, true);
            Recomp.NoteBlock(ctx, 0x020DA246);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA246);
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R2 = Memory.Read8(ctx.R2 + 26);
            ctx.R1 = ctx.R1 + 1;
            ctx.R6 = ctx.R6 + ctx.R2;
            {
                uint a = ctx.R1;
                uint b = (uint)(8);
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA246, true);
                goto _020DA246;
            }
            // Updates the 64-bit value at 0x02121528. FUN_020185C8 receives words +8/+12 in R0:R1
            // and words +0/+4 in R2:R3. Words +16/+20 are added to its result with carry, and the
            // sum is written back to +0/+4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA240, 7, true) + CPUTiming.FetchCycles(0x020DA260, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA340);
            ctx.R2 = 0x02121528;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA340);
            ctx.R0 = 0x02121528;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA340);
            ctx.R1 = 0x02121528;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Word(ctx.R2 + 4);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            // R12 holds the +4 word while R2 is reused for the +0 word.
            ctx.R12 = ctx.R2;
            {
                uint a = ctx.R3;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R2 = result;
            }
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R3 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA26B;
            Recomp.PushActiveCall(0x020DA26A);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA26A)) return;
        _020DA26A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA260, 11, true) + CPUTiming.FetchCycles(0x020DA280, 1, true);
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA340);
            ctx.R1 = 0x02121528;
            ctx.R2 = Loads.Word(ctx.R1 + 16);
            ctx.R1 = Loads.Word(ctx.R1 + 20);
            {
                uint a = ctx.R2;
                uint b = ctx.R3;
                uint result = a + b;
                ctx.C = result < a;
                ctx.R2 = result;
            }
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA340);
            ctx.R0 = 0x02121528;
            // Z is taken from the weight sum. With a zero sum the second call is skipped, and R1
            // keeps the new high word, which the pick below then uses directly.
            ctx.Z = ctx.R6 == 0;
            Memory.Write32(ctx.R0, ctx.R2);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA28E, true);
                goto _020DA28E;
            }
            // Otherwise FUN_020185C8 receives the new high word and the weight sum as two 64-bit
            // values with zero high words. Only R1 of its result is used by the pick.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA280, 6, true);
            ctx.R0 = ctx.R1;
            ctx.R1 = 0;
            {
                uint a = ctx.R6;
                uint b = 0;
                uint result = a + b;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R2 = result;
            }
            {
                uint result = 0;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R3 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020DA28F;
            Recomp.PushActiveCall(0x020DA28E);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA28E)) return;
        _020DA28E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA280, 2, true);
            // The pick starts at index 0.
            ctx.R0 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2A8, true);
            goto _020DA2A8;

        // Weighted pick: each weight is subtracted from R1 in turn, and the first index where R1
        // is no longer positive (signed) selects its halfword. Example: R1 = 4 with weights 3, 0,
        // 5 gives 4−3 = 1, then 1−0 = 1, then 1−5 = −4, so index 2 is chosen. If all eight pass,
        // R7 stays 0.
        _020DA292:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA280, 6, true);
            Recomp.NoteBlock(ctx, 0x020DA292);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020DA292);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R2 = 0x0227E238;
            ctx.R2 = ctx.R2 + ctx.R0;
            ctx.R2 = Memory.Read8(ctx.R2 + 26);
            ctx.R1 = ctx.R1 - ctx.R2;
            {
                uint a = ctx.R1;
                uint b = 0;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2A6, true);
                goto _020DA2A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA280, 1, true) + CPUTiming.FetchCycles(0x020DA2A0, 3, true);
            // The index is doubled because the halfword table at 0x0227E242 (base+10) has 2-byte
            // entries.
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA344);
            ctx.R0 = 0x0227E242;
            ctx.R7 = Loads.Halfword(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2AC, true);
            goto _020DA2AC;

        _020DA2A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2A0, 1, true);
            ctx.R0 = ctx.R0 + 1;
        _020DA2A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2A0, 2, true);
            {
                uint a = ctx.R0;
                uint b = (uint)(8);
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N ^ ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA292, true);
                goto _020DA292;
            }
        // Stores the pick at record+6, then checks the object pointer at record+8. A record that
        // already has an object skips creation.
        _020DA2AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2A0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA348);
            ctx.R0 = 0x0227E262;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA34C);
            ctx.R6 = 0x0227E264;
            Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R7);
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R4);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2EC, true);
                goto _020DA2EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2A0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R0 = 0x0227E238;
            // The byte at base+5 decides: zero creates a new object, and nonzero goes to the setup
            // calls without creating one.
            ctx.R0 = Memory.Read8(ctx.R0 + 5);
            ctx.Z = (ctx.R0) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2C4, true);
                goto _020DA2C4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2C0, 2, true);
            {
                uint a = ctx.R0;
                uint b = 1;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA2EC, true);
            goto _020DA2EC;

        // Creation is a virtual call on the object whose pointer is at 0x0227E2B8+100. The target
        // is the function address at +8 of the table its first word points to, called with R1 = 96
        // and R2 = the caller's record.
        _020DA2C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2C0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA328);
            ctx.R0 = 0x0227E2B8;
            ctx.R1 = 96;
            ctx.R0 = Loads.Word(ctx.R0 + 100);
            {
                uint a = ctx.R5;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R2 = result;
            }
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R3 + 8);
            ctx.R14 = 0x020DA2D3;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 0x020DA2D3;
            // LookupFunc maps the guest address in R3 to its recompiled method. Bit 0 of that
            // address selects Thumb for the jump cost.
            Recomp.LookupFunc(ctx.R3).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA2D2)) return;
        // The returned pointer goes into record+8, and the new object's word at +40 gets the
        // record's address, so each can reach the other.
        _020DA2D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2C0, 7, true) + CPUTiming.FetchCycles(0x020DA2E0, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            Memory.Write32(ctx.R6 + ctx.R4, ctx.R0);
            Memory.Write32(ctx.R0 + 40, ctx.R1);
            ctx.R6 = Loads.Word(ctx.R6 + ctx.R4);
            ctx.R1 = 0;
            {
                uint a = ctx.R6;
                uint b = 0;
                uint result = a + b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = (int)(((a ^ result) & (b ^ result)) & 0x80000000) != 0;
                ctx.R0 = result;
            }
            // Second virtual call on the new object, through entry +16 of its table, with R1 = 0.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 16);
            ctx.R14 = 0x020DA2E5;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 0x020DA2E5;
            Recomp.LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA2E4)) return;
        // Clears bit 1 (mask 2) of the new object's halfword at +36.
        _020DA2E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2E0, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R6 + 36);
            ctx.R0 = 2;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write16(ctx.R6 + 36, (ushort)ctx.R1);
        // Setup for every filled record. FUN_020BEA10 receives the record's object in R0, the
        // caller's halfwords at +2 and +0 in R1 and R2, 0x020F9D8E in R3, and 0x020F9DA4 as a
        // fifth argument stacked at sp+0.
        _020DA2EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2E0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA350);
            ctx.R0 = 0x020F9DA4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA34C);
            // R6 is set to 0x0227E264 again here, because the creation path left it holding the
            // object pointer.
            ctx.R6 = 0x0227E264;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R5 + 2);
            ctx.R2 = Loads.Halfword(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA354);
            ctx.R3 = 0x020F9D8E;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEA10, true);
            ctx.R14 = 0x020DA2FF;
            Recomp.PushActiveCall(0x020DA2FE);
            Funcs.FUN_020BEA10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA2FE)) return;
        // Copies the caller's words at +4, +8 and +12 into sp+48..sp+56 and passes the copy's
        // address in R1 to the object's virtual entry +24, so that callee reads a copy on the
        // stack.
        _020DA2FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA2E0, 1, true) + CPUTiming.FetchCycles(0x020DA300, 10, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = ctx.R13 + 48;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R4);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            ctx.R14 = 0x020DA315;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
            ctx.R14 = 0x020DA315;
            Recomp.LookupFunc(ctx.R2).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA314)) return;
        _020DA314:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA300, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DA32C);
            ctx.R0 = 0x0227E238;
            // When the byte at base+5 is nonzero, FUN_020DA358 is also called, with the record's
            // address taken from sp+4.
            ctx.R0 = Memory.Read8(ctx.R0 + 5);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint result = a - b;
                ctx.N = ((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = a >= b;
                ctx.V = (int)(((a ^ b) & (a ^ result)) & 0x80000000) != 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA322, true);
                goto _020DA322;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA300, 2, true) + CPUTiming.FetchCycles(0x020DA320, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DA358, true);
            ctx.R14 = 0x020DA323;
            Recomp.PushActiveCall(0x020DA322);
            Funcs.FUN_020DA358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020DA322)) return;
        _020DA322:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DA320, 1, true);
            // Success path: R0 = 1.
            ctx.R0 = 1;
            ctx.N = ((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
        // Epilogue: frees the 60 bytes of locals, restores R4–R7, and pops the saved LR into
        // target, undoing the prologue's push.
        _020DA324:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DA320, 2, true);
            ctx.R13 = ctx.R13 + 60;
            uint popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4);
            ctx.R6 = Memory.Read32(popBase + 8);
            ctx.R7 = Memory.Read32(popBase + 12);
            uint target = Memory.Read32(popBase + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A popped value equal to the entry LR is the normal return.
            if ((target & ~1u) == returnAddr) goto _return;
            // A popped address that matches a label in this method continues there, as a jump
            // within the same code.
            switch (target & ~1u)
            {
                case 0x020DA0EC: goto _020DA0EC;
                case 0x020DA102: goto _020DA102;
                case 0x020DA106: goto _020DA106;
                case 0x020DA108: goto _020DA108;
                case 0x020DA114: goto _020DA114;
                case 0x020DA11A: goto _020DA11A;
                case 0x020DA128: goto _020DA128;
                case 0x020DA130: goto _020DA130;
                case 0x020DA1A4: goto _020DA1A4;
                case 0x020DA210: goto _020DA210;
                case 0x020DA216: goto _020DA216;
                case 0x020DA222: goto _020DA222;
                case 0x020DA246: goto _020DA246;
                case 0x020DA28E: goto _020DA28E;
                case 0x020DA292: goto _020DA292;
                case 0x020DA2A6: goto _020DA2A6;
                case 0x020DA2A8: goto _020DA2A8;
                case 0x020DA2AC: goto _020DA2AC;
                case 0x020DA2C4: goto _020DA2C4;
                case 0x020DA2D2: goto _020DA2D2;
                case 0x020DA2E4: goto _020DA2E4;
                case 0x020DA2EC: goto _020DA2EC;
                case 0x020DA314: goto _020DA314;
                case 0x020DA322: goto _020DA322;
                case 0x020DA324: goto _020DA324;
            }
            // Any other address in 0x020DA0DA..0x020DA357 is inside this method but does not start
            // a block, so it raises a jump error. An address outside that range is handed to
            // IndirectJump.
            if ((target & ~1u) - 0x020DA0DAu < 0x27Eu)
                throw Recomp.JumpError("FUN_020DA0D8", 0x020DA326, target);
            // R14 is captured before IndirectJump, so TailJump receives the value it had before
            // the jump, together with returnAddr.
            uint savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, target);
            Recomp.TailJump(ctx, savedLr, returnAddr);
        // This sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller
        // continues in the matching instruction set.
        _return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }
    }
}
