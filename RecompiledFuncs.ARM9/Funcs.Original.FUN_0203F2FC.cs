/*
 * Builds a table of 27 slots, each 24 bytes, for the record chosen by the argument in R0, then
 * sets two counters from how many slots were filled. The work is done on the RecompContext
 * registers and emulated memory. A called function's result is saved as the slot-table base, and
 * every slot is first marked with 0xFF. Then 27 entries of the chosen record are scanned, and each
 * accepted entry is written into the next free slot. The filled count in R6 is passed twice to
 * FUN_020185E8, and the results set the word at offset 20 from 34809040. Any outside call can
 * unwind, and the entry's pending-resume checks later continue at the matching label.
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
        /// Takes the record number in R0, saves R4–R7 and the link register on entry and restores
        /// them at exit. It keeps a 36-byte frame: [SP+0] and [SP+4] hold the current entry pointer
        /// for the two halves of the scan, [SP+8] the record base, [SP+12] the entry's halfword,
        /// [SP+16] the low half of the argument, and [SP+20] a buffer whose address is passed to
        /// FUN_0203C8C0.
        /// </summary>
        public static void FUN_0203F2FC(RecompContext ctx)
        {
            Recomp.NoteEntry(33813244);
            // ret is the caller's return address with the Thumb bit cleared; the exit compares the
            // popped address against it to tell a plain return from a jump elsewhere.
            var ret = ctx.R14 & ~1u;
            // When an earlier unwind left a pending resume, control goes straight to the label
            // whose address matches. The prologue is not repeated, so the resumed code reads the
            // frame built on the first entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33813270))
                    goto L_0203F30E;
                if (Recomp.TakePendingResume(33813280))
                    goto L_0203F310;
                if (Recomp.TakePendingResume(33813312))
                    goto L_0203F324;
                if (Recomp.TakePendingResume(33813344))
                    goto L_0203F340;
                if (Recomp.TakePendingResume(33813368))
                    goto L_0203F358;
                if (Recomp.TakePendingResume(33813372))
                    goto L_0203F35C;
                if (Recomp.TakePendingResume(33813396))
                    goto L_0203F374;
                if (Recomp.TakePendingResume(33813420))
                    goto L_0203F38C;
                if (Recomp.TakePendingResume(33813444))
                    goto L_0203F3A4;
                if (Recomp.TakePendingResume(33813448))
                    goto L_0203F3A8;
                if (Recomp.TakePendingResume(33813474))
                    goto L_0203F3C0;
                if (Recomp.TakePendingResume(33813480))
                    goto L_0203F3C8;
                if (Recomp.TakePendingResume(33813518))
                    goto L_0203F3EE;
                if (Recomp.TakePendingResume(33813542))
                    goto L_0203F406;
                if (Recomp.TakePendingResume(33813552))
                    goto L_0203F410;
                if (Recomp.TakePendingResume(33813560))
                    goto L_0203F418;
                if (Recomp.TakePendingResume(33813574))
                    goto L_0203F426;
            }
            // Charges fetch cycles for the entry block, then lets due scheduler events run once
            // Cycles reaches NextEvent, before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33813216u, 2, true) + CPUTiming.FetchCycles(33813248u, 11, true);
            Recomp.NoteBlock(ctx, 33813244u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33813244u);
            // Pushes R4–R7 and the link register as five words below SP, lowest register at the
            // lowest address, and credits back the sequential-access saving for the multi-word
            // store; the 36-byte local frame is reserved after that.
            var r13_2 = ctx.R13;
            var r13_3 = r13_2 - 20u;
            Memory.Write32(r13_3, ctx.R4);
            Memory.Write32(r13_3 + 4, ctx.R5);
            Memory.Write32(r13_3 + 8, ctx.R6);
            Memory.Write32(r13_3 + 12, ctx.R7);
            Memory.Write32(r13_3 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 5, true);
            ctx.R13 = r13_2 - 20u;
            ctx.R13 -= 36u;
            // R5 keeps the argument for the record base here and for the low half stored at
            // [SP+16] after the marking loop.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813596u);
            // Record base = 35265420 + argument * 598, stored at [SP+8]; for argument 2 that is
            // 35265420 + 1196 = 35266616. The C and V flags of the add only mirror processor
            // state.
            ctx.R0 = 598u;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R0 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813600u);
            ctx.R2 = 35265420u;
            // R0 becomes 598 + 50 = 648, which equals 27 slots of 24 bytes, and is the first
            // argument to FUN_02026998.
            ctx.R0 += 50u;
            {
                var lhs = ctx.R2;
                var rhs = ctx.R1;
                var r = lhs + rhs;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R1 = r;
            }
            Memory.Write32((ctx.R13 + 8), ctx.R1);
            // R6 counts filled slots and starts at zero; N and Z are set to match a flag-setting
            // move.
            var r6_0 = 0u;
            {
                ctx.N = ((int)r6_0) < 0; ctx.Z = r6_0 == 0;
                ctx.R6 = r6_0;
            }
            {
                // Each call sets R14 to the address after the call with bit 0 set for Thumb and
                // records the call site. After the callee returns, this function returns at once
                // when an unwind is in progress that cannot resume here.
                Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 33813271u;
                Recomp.PushActiveCall(33813270);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813270))
                    return;
            }
        // R0 returned by the call is stored as the slot-table base at offset 72 from 34809040, and
        // later code rereads it from there. R0 = R6 - 1 with R6 still 0 gives 0xFFFFFFFF, whose
        // low byte marks empty slots.
        L_0203F30E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813248u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813604u);
            ctx.R3 = 34809040u;
            ctx.R2 = 0u;
            Memory.Write32((ctx.R3 + 72), ctx.R0);
            ctx.R0 = ctx.R6 - 1u;
            ctx.R7 = 24u;
        // Marks slot R2 for R2 = 0..26 by writing 0xFF to its bytes at +16 and +17. The slot
        // address is base + R2*24, so slot 3 is at base + 72.
        L_0203F310:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813280u, 11, true);
            // Events are checked at every loop head, so the scheduler can still run on each pass
            // of a long scan.
            Recomp.NoteBlock(ctx, 33813280u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33813280u);
            ctx.R1 = ctx.R2;
            ctx.R4 = Loads.Word((ctx.R3 + 72));
            ctx.R1 = ctx.R7 * ctx.R1;
            ctx.R4 = ctx.R4 + ctx.R1;
            Memory.Write8((ctx.R4 + 16), (byte)(ctx.R0));
            ctx.R4 = Loads.Word((ctx.R3 + 72));
            ctx.R2 = ctx.R2 + 1u;
            ctx.R1 = ctx.R4 + ctx.R1;
            Memory.Write8((ctx.R1 + 17), (byte)(ctx.R0));
            {
                {
                    // Only N and V are computed for the compare with 27, because only they are
                    // tested.
                    var lhs = ctx.R2;
                    var rhs = 27u;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            // N != V is the signed less-than test, so marking continues while R2 < 27 and stops
            // after the 27th slot.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813280u, true);
                goto L_0203F310;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813280u, 5, true);
            // Shifting left then right by 16 keeps the low 16 bits of the argument, so 0x00012345
            // becomes 0x2345; this later becomes the halfword at slot +18.
            ctx.R0 = ctx.R5 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813604u);
            // R7 now holds the address whose offset 72 gives the slot-table base, and R4 becomes
            // the entry index 0..26 of the main scan.
            ctx.R7 = 34809040u;
            ctx.R4 = 0u;
            Memory.Write32((ctx.R13 + 16), ctx.R0);
        // Entries 0..8 take this path and entries 9..26 branch to L_0203F374; both read the same
        // entry data but tag the slot differently.
        L_0203F324:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813312u, 4, true);
            Recomp.NoteBlock(ctx, 33813312u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33813312u);
            // [SP+32] is cleared at the start of every entry.
            ctx.R0 = 0;
            Memory.Write32((ctx.R13 + 32), ctx.R0);
            {
                {
                    var lhs = ctx.R4;
                    var rhs = 9u;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813396u, true);
                goto L_0203F374;
            }
            // Entry R4 starts at record base + R4*20, and its halfword lies 20 bytes further on;
            // for R4 = 2 that is base + 60. The entry pointer goes to [SP+4] because the call
            // reuses R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33813312u, 9, true);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word((ctx.R13 + 8));
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword((ctx.R0 + 20));
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            {
                {
                    var lhs = ctx.R1;
                    var rhs = 0u;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            // A zero halfword skips the entry: no slot is used and R6 is unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813518u, true);
                goto L_0203F3EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813312u, 3, true);
            // R0 points at the buffer at [SP+20]; its byte 2 (SP+22) is copied into word +0 of the
            // slot if the entry is accepted.
            ctx.R0 = ctx.R13 + 20u;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33813345u;
                Recomp.PushActiveCall(33813344);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813344))
                    return;
            }
        L_0203F340:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813344u, 9, true);
            // The entry's halfword is read again after the call and kept at [SP+12].
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            ctx.R0 = Loads.Halfword((ctx.R0 + 20));
            Memory.Write32((ctx.R13 + 12), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813608u);
            // If the word at 34590188 + 20 equals 0xFFFFFFFF, the FUN_0203E628 check is skipped
            // and the entry is accepted. Otherwise the halfword is passed to that function, and a
            // zero result rejects the entry.
            ctx.R0 = 34590188u;
            ctx.R1 = Loads.Word((ctx.R0 + 20));
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            {
                {
                    var lhs = ctx.R1;
                    var rhs = ctx.R0;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813372u, true);
                goto L_0203F35C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813344u, 3, true);
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33809960u, true);
                ctx.R14 = 33813369u;
                Recomp.PushActiveCall(33813368);
                Funcs.FUN_0203E628(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813368))
                    return;
            }
        // Z comes from R0 alone, so only a zero return from FUN_0203E628 skips the entry.
        L_0203F358:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813344u, 2, true);
            {
                var lhs = ctx.R0;
                ctx.Z = lhs == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813518u, true);
                goto L_0203F3EE;
            }
        // The slot offset R5 = R6*24 uses the number of slots filled so far, so accepted entries
        // fill slots 0, 1, 2 in order. Byte +16 gets 0 and byte +17 the entry index; entry 4
        // landing in the third slot writes at base + 48.
        L_0203F35C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813344u, 2, true) + CPUTiming.FetchCycles(33813376u, 10, true);
            ctx.R0 = 24u;
            ctx.R5 = ctx.R6;
            ctx.R5 = ctx.R0 * ctx.R5;
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = 0u;
            Memory.Write8((ctx.R1 + 16), (byte)(ctx.R0));
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            {
                var lhs = ctx.R0;
                var rhs = ctx.R5;
                var r = lhs + rhs;
                ctx.N = ((int)r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R0 = r;
            }
            // The flags from the add only mirror processor state; R0 then reloads the entry
            // pointer before joining the shared tail at L_0203F3C0.
            Memory.Write8((ctx.R0 + 17), (byte)(ctx.R4));
            ctx.R0 = Loads.Word((ctx.R13 + 4));
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813474u, true);
                goto L_0203F3C0;
            }
        // Entries 9..26 repeat the steps above, keeping the entry pointer at [SP+0] instead of
        // [SP+4].
        L_0203F374:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813376u, 6, true) + CPUTiming.FetchCycles(33813408u, 3, true);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word((ctx.R13 + 8));
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword((ctx.R0 + 20));
            Memory.Write32(ctx.R13, ctx.R0);
            {
                {
                    var lhs = ctx.R1;
                    var rhs = 0u;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813518u, true);
                goto L_0203F3EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813408u, 3, true);
            ctx.R0 = ctx.R13 + 20u;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 33813421u;
                Recomp.PushActiveCall(33813420);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813420))
                    return;
            }
        L_0203F38C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813408u, 9, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = Loads.Halfword((ctx.R0 + 20));
            Memory.Write32((ctx.R13 + 12), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813608u);
            ctx.R0 = 34590188u;
            ctx.R1 = Loads.Word((ctx.R0 + 20));
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            {
                {
                    var lhs = ctx.R1;
                    var rhs = ctx.R0;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.Z = r == 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813448u, true);
                goto L_0203F3A8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813408u, 1, true) + CPUTiming.FetchCycles(33813440u, 2, true);
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33809960u, true);
                ctx.R14 = 33813445u;
                Recomp.PushActiveCall(33813444);
                Funcs.FUN_0203E628(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813444))
                    return;
            }
        L_0203F3A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813440u, 2, true);
            {
                var lhs = ctx.R0;
                ctx.Z = lhs == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813518u, true);
                goto L_0203F3EE;
            }
        // Byte +16 gets 1 and byte +17 gets the entry index minus 9, so entry 12 is stored as 3;
        // each half thus numbers its entries from zero.
        L_0203F3A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813440u, 12, true) + CPUTiming.FetchCycles(33813472u, 1, true);
            ctx.R0 = 24u;
            ctx.R5 = ctx.R6;
            ctx.R5 = ctx.R0 * ctx.R5;
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = 1u;
            Memory.Write8((ctx.R1 + 16), (byte)(ctx.R0));
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 - 9u;
            {
                var lhs = ctx.R0;
                var rhs = ctx.R5;
                var r = lhs + rhs;
                ctx.N = ((int)r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R0 = r;
            }
            Memory.Write8((ctx.R0 + 17), (byte)(ctx.R1));
            ctx.R0 = Loads.Word(ctx.R13);
        // The byte 26 bytes past the entry pointer is passed to FUN_0203E4AC, and the result is
        // stored as the word at slot +8.
        L_0203F3C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813472u, 3, true);
            ctx.R0 = Memory.Read8((ctx.R0 + 26));
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33809580u, true);
                ctx.R14 = 33813481u;
                Recomp.PushActiveCall(33813480);
                Funcs.FUN_0203E4AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813480))
                    return;
            }
        L_0203F3C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813472u, 6, true);
            ctx.R1 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R1 + ctx.R5;
            Memory.Write32((ctx.R1 + 8), ctx.R0);
            // R0 is set to 1 just before the zero test, so this branch is never taken and the slot
            // is always completed.
            ctx.R0 = 1;
            {
                var lhs = ctx.R0;
                ctx.Z = lhs == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813518u, true);
                goto L_0203F3EE;
            }
            // Fills the rest of the slot: word +0 gets byte 2 of the [SP+20] buffer, word +4 the
            // entry's halfword, and halfword +18 the low half of the argument. R6 is incremented
            // before these stores, but R5 still holds the old offset, so all of them land in the
            // same slot.
            Scheduler.Cycles += CPUTiming.FetchCycles(33813472u, 6, true) + CPUTiming.FetchCycles(33813504u, 7, true);
            ctx.R0 = ctx.R13 + 20u;
            ctx.R1 = Memory.Read8((ctx.R0 + 2));
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R6 = ctx.R6 + 1u;
            Memory.Write32((ctx.R0 + ctx.R5), ctx.R1);
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = Loads.Word((ctx.R13 + 12));
            Memory.Write32((ctx.R1 + 4), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R7 + 72));
            ctx.R1 = ctx.R0 + ctx.R5;
            ctx.R0 = Loads.Word((ctx.R13 + 16));
            Memory.Write16((ctx.R1 + 18), (ushort)(ctx.R0));
        // Moves to the next entry. The scan runs while R4 < 27 by the signed N != V test, so all
        // 27 entries are visited however many slots were filled.
        L_0203F3EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813504u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            {
                {
                    var lhs = ctx.R4;
                    var rhs = 27u;
                    var r = lhs - rhs;
                    ctx.N = ((int)r) < 0;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
                }
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813312u, true);
                goto L_0203F324;
            }
            // Writes 27 to offset 36 and 0 to offset 16 from 34809040, then calls FUN_020185E8
            // with R0 = filled count and R1 = 6. The add of zero and the move of 6 set flags only
            // to mirror the processor.
            Scheduler.Cycles += CPUTiming.FetchCycles(33813504u, 6, true) + CPUTiming.FetchCycles(33813536u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813604u);
            ctx.R5 = 34809040u;
            ctx.R0 = 27u;
            Memory.Write32((ctx.R5 + 36), ctx.R0);
            ctx.R7 = 0u;
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var r = lhs + rhs;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R0 = r;
            }
            {
                ctx.R1 = 6u;
                ctx.N = ((int)ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
            }
            Memory.Write32((ctx.R5 + 16), ctx.R7);
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 33813543u;
                Recomp.PushActiveCall(33813542);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813542))
                    return;
            }
        // The result minus one is stored at offset 20. If that goes negative (a result of 0 gives
        // -1), R4 and the stored word are both reset to 0 from R7.
        L_0203F406:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813536u, 3, true);
            {
                ctx.R0 = ctx.R0 - 1u;
                ctx.N = ((int)ctx.R0) < 0;
                ctx.R4 = ctx.R0;
            }
            Memory.Write32((ctx.R5 + 20), ctx.R4);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813552u, true);
                goto L_0203F410;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813536u, 2, true);
            ctx.R4 = ctx.R7;
            Memory.Write32((ctx.R5 + 20), ctx.R7);
        L_0203F410:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813536u, 4, true);
            {
                // FUN_020185E8 is called again with the same arguments, R6 and 6, and this time
                // its R1 result is tested.
                var lhs = ctx.R6;
                var rhs = 0u;
                var r = lhs + rhs;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R0 = r;
            }
            {
                ctx.R1 = 6u;
                ctx.N = ((int)ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
            }
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 33813561u;
                Recomp.PushActiveCall(33813560);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33813560))
                    return;
            }
        L_0203F418:
            Scheduler.Cycles += CPUTiming.FetchCycles(33813536u, 2, true);
            {
                // The stored word at offset 20 is raised by one only when R1 from that call is
                // nonzero and more than 6 slots were filled.
                var lhs = ctx.R1;
                var rhs = 0u;
                var r = lhs - rhs;
                ctx.Z = r == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813574u, true);
                goto L_0203F426;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813536u, 2, true);
            {
                var lhs = ctx.R6;
                var rhs = 6u;
                var r = lhs - rhs;
                ctx.N = ((int)r) < 0;
                ctx.Z = r == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ r))) < 0;
            }
            // Z or N != V is the signed less-or-equal test, so R6 = 6 leaves the word unchanged
            // even when R1 is nonzero.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33813574u, true);
                goto L_0203F426;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33813568u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33813604u);
            ctx.R0 = 34809040u;
            {
                var lhs = ctx.R4;
                var rhs = 1u;
                var r = lhs + rhs;
                ctx.C = r < lhs;
                ctx.V = ((int)((lhs ^ r) & (rhs ^ r))) < 0;
                ctx.R4 = r;
            }
            Memory.Write32((ctx.R0 + 20), ctx.R4);
        L_0203F426:
            while (true)
            {
                // Writes 89, 16 and 0 to three fixed words, then drops the 36-byte frame and pops
                // R4–R7 and the return address, crediting the sequential-load saving.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33813568u, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33813612u);
                ctx.R0 = 35276904u;
                ctx.R1 = 89u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33813616u);
                ctx.R0 = 35276856u;
                ctx.R1 = 16u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33813620u);
                ctx.R1 = 35276832u;
                var r21 = 0u;
                {
                    ctx.N = ((int)r21) < 0; ctx.Z = r21 == 0;
                    ctx.R0 = r21;
                }
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R13 = ctx.R13 + 36u;
                var r13_4 = ctx.R13;
                var base_3 = r13_4;
                ctx.R4 = Memory.Read32(base_3);
                ctx.R5 = Memory.Read32(base_3 + 4);
                ctx.R6 = Memory.Read32(base_3 + 8);
                ctx.R7 = Memory.Read32(base_3 + 12);
                var target_3 = Memory.Read32(base_3 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_3, 5, false);
                ctx.R13 = r13_4 + 20u;
                // The branch cost depends on whether bit 0 of the popped address selects Thumb
                // state.
                Scheduler.Cycles += CPUTiming.JumpCycles(target_3, (target_3 & 1u) != 0);
                // A popped address equal to the entry link returns to the caller, restoring Thumb
                // state from bit 0 of the popped return address.
                if ((target_3 & ~1u) == ret)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_3 & 1u) << 5), 0xff);
                    return;
                }
                // A popped address that matches one of this function's block starts continues at
                // the matching label instead of leaving.
                switch (target_3 & ~1u)
                {
                case 33813280:
                {
                    goto L_0203F310;
                }

                case 33813312:
                {
                    goto L_0203F324;
                }

                case 33813372:
                {
                    goto L_0203F35C;
                }

                case 33813396:
                {
                    goto L_0203F374;
                }

                case 33813448:
                {
                    goto L_0203F3A8;
                }

                case 33813474:
                {
                    goto L_0203F3C0;
                }

                case 33813518:
                {
                    goto L_0203F3EE;
                }

                case 33813552:
                {
                    goto L_0203F410;
                }

                case 33813574:
                {
                    goto L_0203F426;
                }

                default:
                {
                    {
                        // Any other address in the range checked here is not a known block start
                        // and raises a jump error. An address outside it is followed with an
                        // indirect jump, and TailJump then continues toward the caller using the
                        // saved R14 and ret.
                        if ((target_3 & ~1u) - 33813246u < 378u)
                            throw Recomp.JumpError("FUN_0203F2FC", 33813594u, target_3);
                        var retv_3 = ctx.R14;
                        Recomp.IndirectJump(ctx, target_3);
                        Recomp.TailJump(ctx, retv_3, ret);
                    }

                    // After the indirect path, the Thumb bit is set from the popped address before
                    // returning, as on the plain exit.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_3 & 1u) << 5), 0xff);
                    return;
                }
                }
            }
        }
    }
}
