/*
 * Sorts one guest list in place, chosen by the category in R1 and ordered by the mode in R0, and
 * adds guest CPU cycles to the scheduler for every step it takes. Control runs from a prologue
 * that builds an 88-byte frame on the guest stack, through either a jump table or the block path,
 * into one of ten nested i/j loops, and leaves through the shared epilogue at L0207AE8E. Loop
 * counters and offsets live only in R4 to R7 and in frame slots. That is why a suspended pass can
 * be re-entered at a label. Each out-of-order pair leads to three calls through a stack scratch
 * slot.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using ntr = NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sorts one list in place by exchanging every pair i &lt; j that is out of order. R0 picks
        /// the mode and R1 the category. Categories 20 to 23 are fixed lists in memory; every other
        /// category is a block of 20-byte records. Mode 0 orders by the rank looked up for each
        /// key, mode 1 by the raw key, and any other mode returns without changes.
        /// </summary>
        public static void FUN_0207AA8C(RecompContext ctx)
        {
            // This runs before the resume dispatch below. A fresh entry and a resumed entry
            // therefore both pass through it with the function's own start address, not with the
            // address of a label inside it.
            NoteEntry(0x0207AA8Cu);
            // The expected return address with its Thumb bit cleared. The epilogue uses it to
            // recognize an ordinary return.
            uint returnTarget = ctx.R14 & ~1u;
            // A block can enter here after suspending for a blocking operation.
            if (HasPendingResume)
            {
                // The pending address is compared against each label in turn, and the first match
                // jumps straight there. That skips the prologue, so the 88-byte frame is not
                // pushed a second time. Code past these labels reads sp+16, sp+20 and similar
                // slots, so a resumed entry depends on R13 still pointing at the frame that the
                // suspended pass built, and on R4 to R7 still holding its counters.
                if (TakePendingResume(0x0207AA9Au)) goto L0207AA9A;
                if (TakePendingResume(0x0207AAAEu)) goto L0207AAAE;
                if (TakePendingResume(0x0207AAB8u)) goto L0207AAB8;
                if (TakePendingResume(0x0207AABAu)) goto L0207AABA;
                if (TakePendingResume(0x0207AAC0u)) goto L0207AAC0;
                if (TakePendingResume(0x0207AAE0u)) goto L0207AAE0;
                if (TakePendingResume(0x0207AAEAu)) goto L0207AAEA;
                if (TakePendingResume(0x0207AAF6u)) goto L0207AAF6;
                if (TakePendingResume(0x0207AB00u)) goto L0207AB00;
                if (TakePendingResume(0x0207AB02u)) goto L0207AB02;
                if (TakePendingResume(0x0207AB0Eu)) goto L0207AB0E;
                if (TakePendingResume(0x0207AB10u)) goto L0207AB10;
                if (TakePendingResume(0x0207AB16u)) goto L0207AB16;
                if (TakePendingResume(0x0207AB2Au)) goto L0207AB2A;
                if (TakePendingResume(0x0207AB34u)) goto L0207AB34;
                if (TakePendingResume(0x0207AB40u)) goto L0207AB40;
                if (TakePendingResume(0x0207AB4Au)) goto L0207AB4A;
                if (TakePendingResume(0x0207AB4Cu)) goto L0207AB4C;
                if (TakePendingResume(0x0207AB58u)) goto L0207AB58;
                if (TakePendingResume(0x0207AB62u)) goto L0207AB62;
                if (TakePendingResume(0x0207AB64u)) goto L0207AB64;
                if (TakePendingResume(0x0207AB6Au)) goto L0207AB6A;
                if (TakePendingResume(0x0207AB8Au)) goto L0207AB8A;
                if (TakePendingResume(0x0207AB96u)) goto L0207AB96;
                if (TakePendingResume(0x0207ABA2u)) goto L0207ABA2;
                if (TakePendingResume(0x0207ABAEu)) goto L0207ABAE;
                if (TakePendingResume(0x0207ABB0u)) goto L0207ABB0;
                if (TakePendingResume(0x0207ABBCu)) goto L0207ABBC;
                if (TakePendingResume(0x0207ABBEu)) goto L0207ABBE;
                if (TakePendingResume(0x0207ABC4u)) goto L0207ABC4;
                if (TakePendingResume(0x0207ABD8u)) goto L0207ABD8;
                if (TakePendingResume(0x0207ABE4u)) goto L0207ABE4;
                if (TakePendingResume(0x0207ABF0u)) goto L0207ABF0;
                if (TakePendingResume(0x0207ABFCu)) goto L0207ABFC;
                if (TakePendingResume(0x0207ABFEu)) goto L0207ABFE;
                if (TakePendingResume(0x0207AC0Au)) goto L0207AC0A;
                if (TakePendingResume(0x0207AC14u)) goto L0207AC14;
                if (TakePendingResume(0x0207AC16u)) goto L0207AC16;
                if (TakePendingResume(0x0207AC1Cu)) goto L0207AC1C;
                if (TakePendingResume(0x0207AC3Cu)) goto L0207AC3C;
                if (TakePendingResume(0x0207AC46u)) goto L0207AC46;
                if (TakePendingResume(0x0207AC52u)) goto L0207AC52;
                if (TakePendingResume(0x0207AC5Cu)) goto L0207AC5C;
                if (TakePendingResume(0x0207AC5Eu)) goto L0207AC5E;
                if (TakePendingResume(0x0207AC6Au)) goto L0207AC6A;
                if (TakePendingResume(0x0207AC6Cu)) goto L0207AC6C;
                if (TakePendingResume(0x0207AC72u)) goto L0207AC72;
                if (TakePendingResume(0x0207AC86u)) goto L0207AC86;
                if (TakePendingResume(0x0207AC90u)) goto L0207AC90;
                if (TakePendingResume(0x0207AC9Cu)) goto L0207AC9C;
                if (TakePendingResume(0x0207ACA6u)) goto L0207ACA6;
                if (TakePendingResume(0x0207ACA8u)) goto L0207ACA8;
                if (TakePendingResume(0x0207ACB4u)) goto L0207ACB4;
                if (TakePendingResume(0x0207ACBEu)) goto L0207ACBE;
                if (TakePendingResume(0x0207ACC6u)) goto L0207ACC6;
                if (TakePendingResume(0x0207ACCCu)) goto L0207ACCC;
                if (TakePendingResume(0x0207ACECu)) goto L0207ACEC;
                if (TakePendingResume(0x0207ACF6u)) goto L0207ACF6;
                if (TakePendingResume(0x0207AD02u)) goto L0207AD02;
                if (TakePendingResume(0x0207AD0Cu)) goto L0207AD0C;
                if (TakePendingResume(0x0207AD0Eu)) goto L0207AD0E;
                if (TakePendingResume(0x0207AD1Eu)) goto L0207AD1E;
                if (TakePendingResume(0x0207AD26u)) goto L0207AD26;
                if (TakePendingResume(0x0207AD2Cu)) goto L0207AD2C;
                if (TakePendingResume(0x0207AD40u)) goto L0207AD40;
                if (TakePendingResume(0x0207AD4Au)) goto L0207AD4A;
                if (TakePendingResume(0x0207AD56u)) goto L0207AD56;
                if (TakePendingResume(0x0207AD60u)) goto L0207AD60;
                if (TakePendingResume(0x0207AD62u)) goto L0207AD62;
                if (TakePendingResume(0x0207AD72u)) goto L0207AD72;
                if (TakePendingResume(0x0207AD9Cu)) goto L0207AD9C;
                if (TakePendingResume(0x0207ADAAu)) goto L0207ADAA;
                if (TakePendingResume(0x0207ADBEu)) goto L0207ADBE;
                if (TakePendingResume(0x0207ADC8u)) goto L0207ADC8;
                if (TakePendingResume(0x0207ADF6u)) goto L0207ADF6;
                if (TakePendingResume(0x0207ADFEu)) goto L0207ADFE;
                if (TakePendingResume(0x0207AE08u)) goto L0207AE08;
                if (TakePendingResume(0x0207AE12u)) goto L0207AE12;
                if (TakePendingResume(0x0207AE14u)) goto L0207AE14;
                if (TakePendingResume(0x0207AE1Cu)) goto L0207AE1C;
                if (TakePendingResume(0x0207AE24u)) goto L0207AE24;
                if (TakePendingResume(0x0207AE38u)) goto L0207AE38;
                if (TakePendingResume(0x0207AE42u)) goto L0207AE42;
                if (TakePendingResume(0x0207AE62u)) goto L0207AE62;
                if (TakePendingResume(0x0207AE6Au)) goto L0207AE6A;
                if (TakePendingResume(0x0207AE74u)) goto L0207AE74;
                if (TakePendingResume(0x0207AE7Eu)) goto L0207AE7E;
                if (TakePendingResume(0x0207AE80u)) goto L0207AE80;
                if (TakePendingResume(0x0207AE88u)) goto L0207AE88;
                // If no pending address matches, execution falls through to the ordinary prologue
                // and runs as a fresh call. The list includes every loop head that calls
                // HandleEvents and every point just after an exchange call.
                if (TakePendingResume(0x0207AE8Eu)) goto L0207AE8E;
            }
            // Cycle cost of the prologue instruction fetches.
            ntr::Scheduler.Cycles += FetchCycles(0x0207AA80u, 6, true);
            // Each NoteBlock call here passes the address of the block it starts, which is the
            // same address handed to HandleEvents on the next line.
            NoteBlock(ctx, 0x0207AA8Cu);
            // Scheduled events may run before any register is saved. HandleEvents receives this
            // block's address so a suspension can resume here.
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AA8Cu);
            // Frame: 20 bytes save R4 to R7 and R14, then 68 bytes of locals, 88 in all. The
            // epilogue pops the same offsets, so both sides must change together.
            uint oldSp = ctx.R13;
            uint newSp = oldSp - 20u;
            // R4 to R7 are saved because the loops below use them as i, j and the byte offsets of
            // the two entries being compared. The epilogue reloads them from these same four slots
            // before returning.
            Write32(newSp, ctx.R4);
            Write32(newSp + 4u, ctx.R5);
            Write32(newSp + 8u, ctx.R6);
            Write32(newSp + 12u, ctx.R7);
            // The return address is saved at frame offset 16, where the epilogue reads it back as
            // the branch target.
            Write32(newSp + 16u, ctx.R14);
            // The five stores form one sequential burst, so part of their cost is credited back.
            ntr::Scheduler.Cycles -= SequentialSaving(newSp, 5, true);
            // R13 is lowered only after all five stores, which use newSp directly.
            ctx.R13 = oldSp - 20u;
            // Local slots: sp+0 and sp+4 hold the record j offset for the block path; sp+8 and
            // sp+12 hold the block base; sp+16 holds the count and sp+20 and sp+24 hold count-1.
            // sp+28 and sp+32 hold the bound 296. sp+36 to sp+39 are scratch for the byte lists,
            // and sp+40, sp+44 and sp+48 are scratch for the other lists.
            ctx.R13 = ctx.R13 - 68u;
            // R1 is not modified by the category test. The block path at L0207AD72 reads R1 again
            // as the category number and multiplies it by 598. The jump-table path uses only R2
            // and ignores R1 until R1 is reloaded with keys.
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 - 20u;
            uint left1 = ctx.R2;
            uint right1 = 3u;
            uint diff1 = left1 - right1;
            // Only Z and C are set, which is all the unsigned lower-or-same test below needs. N
            // and V keep whatever values they held on entry, and no later code in this path reads
            // them before they are overwritten.
            ctx.Z = diff1 == 0u;
            ctx.C = left1 >= right1;
            // Unsigned test of R1 minus 20 against 3. Only categories 20 to 23 reach the jump
            // table. Every other category takes the block path at L0207AD72, including 0 to 19,
            // because for those the subtraction wraps. For example, R1 = 5 gives R2 = 0xFFFFFFF1,
            // which is above 3, while R1 = 22 gives R2 = 2 and uses the table.
            if (!ctx.C || ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AA9Au, true);
            }
            else
            {
                // Categories outside 20 to 23 pay one extra fetch before the jump. The value R1 -
                // 20 left in R2 is discarded, because the block path starts by loading 598 into
                // R2.
                ntr::Scheduler.Cycles += FetchCycles(0x0207AA80u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD72u, true);
                goto L0207AD72;
            }
            // Reached only with R2 holding 0 to 3, that is R1 - 20. R0 still holds the caller's
            // mode unchanged, and it is not examined until the case code that each table target
            // leads to.
            L0207AA9A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AA80u, 3, true) + FetchCycles(0x0207AAA0u, 3, true);
            // R2 is doubled because each jump-table entry is a halfword. The entry for index k is
            // read from 0x0207AAA0 + 2k + 6, that is 0x0207AAA6 + 2k.
            ctx.R2 = ctx.R2 + ctx.R2;
            ctx.R2 = ctx.R2 + 0x0207AAA0u;
            // The four halfword entries are read from the code area itself, at 0x0207AAA6,
            // 0x0207AAA8, 0x0207AAAA and 0x0207AAAC. The table therefore ends at 0x0207AAAD, just
            // before the first case target at 0x0207AAAE.
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 6u);
            // Shifting left by 16 and then arithmetic right by 16 sign-extends the entry, so an
            // offset may be negative relative to the 0x0207AAA8 base.
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = (uint)((int)ctx.R2 >> 16);
            // The jump charge is computed from the raw target before the switch clears bit 0. An
            // odd target is therefore still charged as computed, while the switch matches it to an
            // even label.
            uint tableTarget = 0x0207AAA8u + ctx.R2;
            ntr::Scheduler.Cycles += JumpCycles(tableTarget, true);
            // Only these four targets are accepted. Any other computed address reaches SwitchError
            // below, so a table entry that changes without a matching case here throws at run
            // time.
            switch (tableTarget & ~1u)
            {
                // Each case target starts one category: 0x0207AAAE the 189-entry list, 0x0207AB58
                // the 36-entry byte list, 0x0207AC0A the 45-entry byte list and 0x0207ACB4 the
                // 297-entry list. Every one of them runs the same three-way mode test before its
                // loops.
                case 0x0207AAAEu: goto L0207AAAE;
                case 0x0207AB58u: goto L0207AB58;
                case 0x0207AC0Au: goto L0207AC0A;
                case 0x0207ACB4u: goto L0207ACB4;
            }
            // SwitchError is given the function name, the address of the table read and the
            // computed target. The throw leaves before the epilogue, so the frame built by the
            // prologue is still in place when the exception propagates.
            throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0207AA8C", 0x0207AAA4u, tableTarget);
            L0207AAAE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAA0u, 2, true);
            // Mode 0 ranks keys through the table at 0x020E8094. Mode 1 compares keys directly.
            // Any other mode goes straight to the epilogue.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AAB8u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AAA0u, 2, true);
                uint left2 = ctx.R0;
                uint right2 = 1u;
                uint diff2 = left2 - right2;
                ctx.N = (int)diff2 < 0;
                ctx.Z = diff2 == 0u;
                ctx.C = left2 >= right2;
                ctx.V = (((left2 ^ right2) & (left2 ^ diff2)) >> 31) != 0;
                // Only Z from this compare against 1 decides the branch; the other flags are
                // written but not read.
                if (ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AB0Eu, true);
                    goto L0207AB0E;
                }
                // Any mode other than 0 or 1 ends here with the list unchanged. That includes
                // values above 1 and negative values, which the equality tests see only as "not 0"
                // and "not 1".
                ntr::Scheduler.Cycles += FetchCycles(0x0207AAA0u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
                goto L0207AE8E;
            }
            L0207AAB8:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAA0u, 1, true);
            // Category list of 189 four-byte entries at 0x0219FC78, mode 0. A full sort makes
            // 189*188/2 = 17,766 comparisons.
            ctx.R6 = 0u;
            // Outer loop head, with R6 as i. R4 to R7 stay live across all three exchange calls,
            // so the sort relies on the standard ARM convention that callees preserve R4 to R7. If
            // a callee changed them, the pass would continue at wrong positions.
            L0207AABA:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAA0u, 3, true);
            // Each loop head checks for due events. The longest sort makes 43,956 comparisons, and
            // without these checks no event could run until the whole sort finished.
            NoteBlock(ctx, 0x0207AABAu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AABAu);
            // j starts one past i. R4 is the byte offset of entry i; i = 10 gives 40.
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 2;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AB02u, true);
            goto L0207AB02;
            // Inner loop body for one pair (i, j). The list base is reloaded into R0 every time,
            // because R0 and R1 were overwritten either by the previous pair's rank lookups or by
            // the arguments of the exchange calls.
            L0207AAC0:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAC0u, 5, true);
            NoteBlock(ctx, 0x0207AAC0u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AAC0u);
            // The base is written here as a constant, but the read of the literal word at
            // 0x0207AD7C is still charged. Every reload of a list base in this function costs a
            // memory read in the cycle count, not just an instruction fetch.
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            // R7 is the byte offset of entry j. The key is the low halfword of each four-byte
            // entry.
            ctx.R7 = ctx.R5 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            // An empty entry at j (key 0) is skipped, so it never moves ahead of i.
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB00u, true);
                goto L0207AB00;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAC0u, 3, true);
            // R0 changes meaning here: it held the list base and now holds the key of entry i,
            // read at base plus R4. Key j stays in R1, so both keys are in hand before either zero
            // test decides what to do.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            // An empty entry at i with a filled entry at j is exchanged without a rank lookup,
            // which packs filled entries to the front.
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AAE0u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AAC0u, 8, true);
                // Rank of entry i is the halfword at 0x020E8094 + 2*key.
                ctx.R2 = ctx.R0 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R0 = 0x020E8094u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                // Rank of entry j is read the same way, from the table at 2 times the key. With
                // key i = 5 and key j = 9, the two reads come from 0x020E809E and 0x020E80A6, and
                // the pair swaps only if the first halfword is larger.
                ctx.R2 = ctx.R1 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R1 = 0x020E8094u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                uint left3 = ctx.R0;
                uint right3 = ctx.R1;
                uint diff3 = left3 - right3;
                ctx.Z = diff3 == 0u;
                ctx.C = left3 >= right3;
                // Exchange only when rank(i) is strictly greater than rank(j); equal ranks keep
                // their places.
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AB00u, true);
                    goto L0207AB00;
                }
            }
            // The exchange starts here. It is reached by falling through when rank(i) exceeds
            // rank(j), or by a direct jump when key i is 0 and key j is not. In either case the
            // three calls follow one after another before j advances.
            L0207AAE0:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAE0u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R1 = 0x0219FC78u;
            // Exchange through sp+44. The calls pass (sp+44, i), then (i, j), then (j, sp+44) in
            // R0 and R1.
            ctx.R0 = ctx.R13 + 44u;
            // The add gives the address of entry i, which is base plus 4i. For i = 10 that is
            // 0x0219FC78 + 40 = 0x0219FCA0. The N, Z, C and V flags are written as a side effect
            // of the add instruction; no code in this function tests them before the call.
            uint left4 = ctx.R1;
            uint right4 = ctx.R4;
            uint sum4 = left4 + right4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0u;
            ctx.C = sum4 < left4;
            ctx.V = (((left4 ^ sum4) & (right4 ^ sum4)) >> 31) != 0;
            ctx.R1 = sum4;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            // The return address carries bit 0 set, the Thumb marker, while PushActiveCall records
            // the even address used for resumption.
            ctx.R14 = 0x0207AAEBu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AAEAu); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            // After a call, unwinding from a blocking operation returns from here unless it can
            // resume at this point. All loop state lives in ctx registers and the guest stack, so
            // re-entering at the label continues the same pass.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AAEAu)) return;
            // Resume point after the first call. The second call's arguments are rebuilt from the
            // constant base and from R4 and R7 alone, so a resume here needs only those registers
            // and R13 intact.
            L0207AAEA:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAE0u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R1 = 0x0219FC78u;
            // R0 becomes entry i and R1 becomes entry j. For i = 2 and j = 7 these are base + 8
            // and base + 28, and the pair is passed in that order, i first.
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left5 = ctx.R1;
            uint right5 = ctx.R7;
            uint sum5 = left5 + right5;
            ctx.N = (int)sum5 < 0;
            ctx.Z = sum5 == 0u;
            ctx.C = sum5 < left5;
            ctx.V = (((left5 ^ sum5) & (right5 ^ sum5)) >> 31) != 0;
            ctx.R1 = sum5;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            ctx.R14 = 0x0207AAF7u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AAF6u); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AAF6u)) return;
            L0207AAF6:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AAE0u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            // sp+44 is recomputed from R13 rather than kept in a register. R13 must therefore be
            // the same as it was at the first call, so that the third call names the same scratch
            // slot the first call was given.
            ctx.R1 = ctx.R13 + 44u;
            uint left6 = ctx.R0;
            uint right6 = ctx.R7;
            uint sum6 = left6 + right6;
            ctx.N = (int)sum6 < 0;
            ctx.Z = sum6 == 0u;
            ctx.C = sum6 < left6;
            ctx.V = (((left6 ^ sum6) & (right6 ^ sum6)) >> 31) != 0;
            ctx.R0 = sum6;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            ctx.R14 = 0x0207AB01u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AB00u); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AB00u)) return;
            // Next j. This label is reached after the third call, or directly when key j is 0 or
            // the ranks do not call for a swap.
            L0207AB00:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            // Inner-loop test. It is first entered with j = i + 1, straight from the outer loop
            // head, so a pass with i = 188 would make no comparisons; the outer test stops before
            // that can happen.
            L0207AB02:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 2, true);
            uint left7 = ctx.R5;
            // Signed test j < 189, so j reaches 188, the last of the 189 entries.
            uint right7 = 189u;
            uint diff7 = left7 - right7;
            ctx.N = (int)diff7 < 0;
            ctx.V = (((left7 ^ right7) & (left7 ^ diff7)) >> 31) != 0;
            // N != V is the signed less-than result of the subtraction. Only N and V are computed
            // here because no other flag is tested.
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AAC0u, true);
                goto L0207AAC0;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 3, true);
            // Next i. The outer bound 188 is one less than the inner bound 189, so every pass has
            // at least one pair to compare.
            ctx.R6 = ctx.R6 + 1u;
            uint left8 = ctx.R6;
            // Signed test i < 188. The final pass compares entry 187 with 188.
            uint right8 = 188u;
            uint diff8 = left8 - right8;
            ctx.N = (int)diff8 < 0;
            ctx.Z = diff8 == 0u;
            ctx.C = left8 >= right8;
            ctx.V = (((left8 ^ right8) & (left8 ^ diff8)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AABAu, true);
                goto L0207AABA;
            }
            // The loop exit charges one fetch plus a jump to the shared epilogue. Every sort and
            // every unknown mode in this function leaves through that same label.
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            L0207AB0E:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 1, true);
            // Same 189-entry list in mode 1, ordered by raw halfword key.
            ctx.R6 = 0u;
            // Mode 1 outer loop head. It repeats the mode 0 loop at L0207AABA under its own
            // labels, which gives the mode 1 loop its own resume and event-check addresses.
            L0207AB10:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 3, true);
            NoteBlock(ctx, 0x0207AB10u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AB10u);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 2;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AB4Cu, true);
            goto L0207AB4C;
            L0207AB16:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB00u, 5, true);
            NoteBlock(ctx, 0x0207AB16u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AB16u);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            ctx.R7 = ctx.R5 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB4Au, true);
                goto L0207AB4A;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB20u, 3, true);
            // Key of entry i, read at base plus R4. As in mode 0, a zero here with a nonzero key j
            // goes straight to the exchange without a comparison.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB2Au, true);
            }
            else
            {
                // Raw keys are compared: a key of 40 at i and 7 at j swap; equal keys do not.
                ntr::Scheduler.Cycles += FetchCycles(0x0207AB20u, 2, true);
                uint left9 = ctx.R0;
                uint right9 = ctx.R1;
                uint diff9 = left9 - right9;
                ctx.Z = diff9 == 0u;
                ctx.C = left9 >= right9;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AB4Au, true);
                    goto L0207AB4A;
                }
            }
            // The same three-call sequence as in mode 0, through the same scratch slot sp+44 and
            // the same callee FUN_0207AEA8. Only the label and resume addresses differ.
            L0207AB2A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB20u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R1 = 0x0219FC78u;
            ctx.R0 = ctx.R13 + 44u;
            uint left10 = ctx.R1;
            uint right10 = ctx.R4;
            uint sum10 = left10 + right10;
            ctx.N = (int)sum10 < 0;
            ctx.Z = sum10 == 0u;
            ctx.C = sum10 < left10;
            ctx.V = (((left10 ^ sum10) & (right10 ^ sum10)) >> 31) != 0;
            ctx.R1 = sum10;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            ctx.R14 = 0x0207AB35u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AB34u); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AB34u)) return;
            L0207AB34:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB20u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R1 = 0x0219FC78u;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left11 = ctx.R1;
            uint right11 = ctx.R7;
            uint sum11 = left11 + right11;
            ctx.N = (int)sum11 < 0;
            ctx.Z = sum11 == 0u;
            ctx.C = sum11 < left11;
            ctx.V = (((left11 ^ sum11) & (right11 ^ sum11)) >> 31) != 0;
            ctx.R1 = sum11;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            ctx.R14 = 0x0207AB41u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AB40u); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AB40u)) return;
            L0207AB40:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD7Cu);
            ctx.R0 = 0x0219FC78u;
            ctx.R1 = ctx.R13 + 44u;
            uint left12 = ctx.R0;
            uint right12 = ctx.R7;
            uint sum12 = left12 + right12;
            ctx.N = (int)sum12 < 0;
            ctx.Z = sum12 == 0u;
            ctx.C = sum12 < left12;
            ctx.V = (((left12 ^ sum12) & (right12 ^ sum12)) >> 31) != 0;
            ctx.R0 = sum12;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AEA8u, true);
            ctx.R14 = 0x0207AB4Bu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AB4Au); Funcs.FUN_0207AEA8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AB4Au)) return;
            L0207AB4A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207AB4C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 2, true);
            uint left13 = ctx.R5;
            uint right13 = 189u;
            uint diff13 = left13 - right13;
            ctx.N = (int)diff13 < 0;
            ctx.V = (((left13 ^ right13) & (left13 ^ diff13)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB16u, true);
                goto L0207AB16;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            uint left14 = ctx.R6;
            uint right14 = 188u;
            uint diff14 = left14 - right14;
            ctx.N = (int)diff14 < 0;
            ctx.Z = diff14 == 0u;
            ctx.C = left14 >= right14;
            ctx.V = (((left14 ^ right14) & (left14 ^ diff14)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB10u, true);
                goto L0207AB10;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            // Start of the 36-entry byte list. The mode test has the same shape as at L0207AAAE: 0
            // falls into the mode 0 loop, 1 branches to L0207ABBC, and any other value exits.
            L0207AB58:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB62u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AB40u, 2, true);
                uint left15 = ctx.R0;
                uint right15 = 1u;
                uint diff15 = left15 - right15;
                ctx.N = (int)diff15 < 0;
                ctx.Z = diff15 == 0u;
                ctx.C = left15 >= right15;
                ctx.V = (((left15 ^ right15) & (left15 ^ diff15)) >> 31) != 0;
                if (ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207ABBCu, true);
                    goto L0207ABBC;
                }
                ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
                goto L0207AE8E;
            }
            L0207AB62:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 1, true);
            // Category list of 36 two-byte entries at 0x0219F918 with byte keys, mode 0, exchanged
            // through FUN_02055108.
            ctx.R6 = 0u;
            L0207AB64:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 3, true);
            NoteBlock(ctx, 0x0207AB64u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AB64u);
            ctx.R5 = ctx.R6 + 1u;
            // Entries are two bytes, so R4 = 2*i; i = 10 gives 20.
            ctx.R4 = ctx.R6 << 1;
            ntr::Scheduler.Cycles += JumpCycles(0x0207ABB0u, true);
            goto L0207ABB0;
            // Inner loop body for the byte list. R7 = 2j, so the last entry, j = 35, gives offset
            // 70 and address 0x0219F95E. The 36 two-byte entries fill exactly 72 bytes, up to
            // 0x0219F960, where the 45-entry list begins.
            L0207AB6A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 5, true);
            NoteBlock(ctx, 0x0207AB6Au);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AB6Au);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            ctx.R7 = ctx.R5 << 1;
            // The key is the first byte of each two-byte entry, read as a single byte.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ABAEu, true);
                goto L0207ABAE;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 3, true);
            // Key of entry i, also a single byte. The second byte of each two-byte entry is not
            // read for the comparison; it is used only through the exchange calls.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB8Au, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AB60u, 3, true) + FetchCycles(0x0207AB80u, 5, true);
                // Byte keys range from 0 to 255 and index the same rank table at 0x020E8094 +
                // 2*key. A byte key of 200 reads the halfword at 0x020E8224.
                ctx.R2 = ctx.R0 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R0 = 0x020E8094u;
                // Byte keys use the same halfword rank table as the other lists.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R1 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R1 = 0x020E8094u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                uint left16 = ctx.R0;
                uint right16 = ctx.R1;
                uint diff16 = left16 - right16;
                ctx.Z = diff16 == 0u;
                ctx.C = left16 >= right16;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207ABAEu, true);
                    goto L0207ABAE;
                }
            }
            // The byte lists pass entry addresses that are only two-byte aligned, for example
            // entry 3 at 0x0219F91E, together with the scratch address sp+38.
            L0207AB8A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB80u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R1 = 0x0219F918u;
            ctx.R0 = ctx.R13 + 36u;
            // The scratch slot is sp+38, sp+36 plus 2, and the third call reads it back from the
            // same slot.
            ctx.R0 = ctx.R0 + 2u;
            uint left17 = ctx.R1;
            uint right17 = ctx.R4;
            uint sum17 = left17 + right17;
            ctx.N = (int)sum17 < 0;
            ctx.Z = sum17 == 0u;
            ctx.C = sum17 < left17;
            ctx.V = (((left17 ^ sum17) & (right17 ^ sum17)) >> 31) != 0;
            ctx.R1 = sum17;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207AB97u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AB96u); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AB96u)) return;
            L0207AB96:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AB80u, 5, true) + FetchCycles(0x0207ABA0u, 1, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R1 = 0x0219F918u;
            // R0 = entry i and R1 = entry j, both computed from 0x0219F918. For i = 4 and j = 9
            // these are 0x0219F920 and 0x0219F92A.
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left18 = ctx.R1;
            uint right18 = ctx.R7;
            uint sum18 = left18 + right18;
            ctx.N = (int)sum18 < 0;
            ctx.Z = sum18 == 0u;
            ctx.C = sum18 < left18;
            ctx.V = (((left18 ^ sum18) & (right18 ^ sum18)) >> 31) != 0;
            ctx.R1 = sum18;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207ABA3u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ABA2u); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ABA2u)) return;
            L0207ABA2:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            // The third call gets entry j in R0 and the scratch slot in R1, which reverses the
            // first call's direction. The slot is built by adding 2 to sp+36, so R13 must not have
            // changed since the first call.
            ctx.R1 = ctx.R13 + 36u;
            ctx.R0 = ctx.R0 + ctx.R7;
            uint left19 = ctx.R1;
            uint right19 = 2u;
            uint sum19 = left19 + right19;
            ctx.N = (int)sum19 < 0;
            ctx.Z = sum19 == 0u;
            ctx.C = sum19 < left19;
            ctx.V = (((left19 ^ sum19) & (right19 ^ sum19)) >> 31) != 0;
            ctx.R1 = sum19;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207ABAFu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ABAEu); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ABAEu)) return;
            L0207ABAE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207ABB0:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 2, true);
            uint left20 = ctx.R5;
            // Signed test j < 36, with i < 35 below: 36*35/2 = 630 comparisons for one full sort.
            uint right20 = 36u;
            uint diff20 = left20 - right20;
            ctx.N = (int)diff20 < 0;
            ctx.V = (((left20 ^ right20) & (left20 ^ diff20)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB6Au, true);
                goto L0207AB6A;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 3, true);
            // Next i. The last pass has i = 34 and compares only entries 34 and 35.
            ctx.R6 = ctx.R6 + 1u;
            uint left21 = ctx.R6;
            uint right21 = 35u;
            uint diff21 = left21 - right21;
            ctx.N = (int)diff21 < 0;
            ctx.Z = diff21 == 0u;
            ctx.C = left21 >= right21;
            ctx.V = (((left21 ^ right21) & (left21 ^ diff21)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AB64u, true);
                goto L0207AB64;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            // Mode 1 of the 36-entry list. It uses the same base, the same scratch sp+38 and the
            // same callee FUN_02055108 as mode 0, and differs only in comparing bytes directly
            // instead of through ranks.
            L0207ABBC:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 1, true);
            // Same 36-entry byte list in mode 1, ordered by raw byte key.
            ctx.R6 = 0u;
            L0207ABBE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABA0u, 1, true) + FetchCycles(0x0207ABC0u, 2, true);
            NoteBlock(ctx, 0x0207ABBEu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ABBEu);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 1;
            ntr::Scheduler.Cycles += JumpCycles(0x0207ABFEu, true);
            goto L0207ABFE;
            // Inner loop body for mode 1. Key j is tested for zero first, then key i, in the same
            // order as in mode 0.
            L0207ABC4:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABC0u, 5, true);
            NoteBlock(ctx, 0x0207ABC4u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ABC4u);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            ctx.R7 = ctx.R5 << 1;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ABFCu, true);
                goto L0207ABFC;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABC0u, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ABD8u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207ABC0u, 2, true);
                // Byte keys compare as plain unsigned values: 200 at i and 13 at j swap, while 13
                // at i and 200 at j stay in place.
                uint left22 = ctx.R0;
                uint right22 = ctx.R1;
                uint diff22 = left22 - right22;
                ctx.Z = diff22 == 0u;
                ctx.C = left22 >= right22;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207ABFCu, true);
                    goto L0207ABFC;
                }
            }
            // Exchange for mode 1 of the 36-entry list. The arguments are (sp+38, entry i), then
            // (entry i, entry j), then (entry j, sp+38), exactly as in mode 0.
            L0207ABD8:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABC0u, 4, true) + FetchCycles(0x0207ABE0u, 2, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R1 = 0x0219F918u;
            ctx.R0 = ctx.R13 + 36u;
            ctx.R0 = ctx.R0 + 2u;
            uint left23 = ctx.R1;
            uint right23 = ctx.R4;
            uint sum23 = left23 + right23;
            ctx.N = (int)sum23 < 0;
            ctx.Z = sum23 == 0u;
            ctx.C = sum23 < left23;
            ctx.V = (((left23 ^ sum23) & (right23 ^ sum23)) >> 31) != 0;
            ctx.R1 = sum23;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207ABE5u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ABE4u); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ABE4u)) return;
            L0207ABE4:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABE0u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R1 = 0x0219F918u;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left24 = ctx.R1;
            uint right24 = ctx.R7;
            uint sum24 = left24 + right24;
            ctx.N = (int)sum24 < 0;
            ctx.Z = sum24 == 0u;
            ctx.C = sum24 < left24;
            ctx.V = (((left24 ^ sum24) & (right24 ^ sum24)) >> 31) != 0;
            ctx.R1 = sum24;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207ABF1u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ABF0u); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ABF0u)) return;
            L0207ABF0:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABE0u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD84u);
            ctx.R0 = 0x0219F918u;
            ctx.R1 = ctx.R13 + 36u;
            ctx.R0 = ctx.R0 + ctx.R7;
            uint left25 = ctx.R1;
            uint right25 = 2u;
            uint sum25 = left25 + right25;
            ctx.N = (int)sum25 < 0;
            ctx.Z = sum25 == 0u;
            ctx.C = sum25 < left25;
            ctx.V = (((left25 ^ sum25) & (right25 ^ sum25)) >> 31) != 0;
            ctx.R1 = sum25;
            ntr::Scheduler.Cycles += JumpCycles(0x02055108u, true);
            ctx.R14 = 0x0207ABFDu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ABFCu); Funcs.FUN_02055108(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ABFCu)) return;
            L0207ABFC:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABE0u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207ABFE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ABE0u, 1, true) + FetchCycles(0x0207AC00u, 1, true);
            uint left26 = ctx.R5;
            uint right26 = 36u;
            uint diff26 = left26 - right26;
            ctx.N = (int)diff26 < 0;
            ctx.V = (((left26 ^ right26) & (left26 ^ diff26)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ABC4u, true);
                goto L0207ABC4;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            uint left27 = ctx.R6;
            uint right27 = 35u;
            uint diff27 = left27 - right27;
            ctx.N = (int)diff27 < 0;
            ctx.Z = diff27 == 0u;
            ctx.C = left27 >= right27;
            ctx.V = (((left27 ^ right27) & (left27 ^ diff27)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ABBEu, true);
                goto L0207ABBE;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            L0207AC0A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC14u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 2, true);
                uint left28 = ctx.R0;
                uint right28 = 1u;
                uint diff28 = left28 - right28;
                ctx.N = (int)diff28 < 0;
                ctx.Z = diff28 == 0u;
                ctx.C = left28 >= right28;
                ctx.V = (((left28 ^ right28) & (left28 ^ diff28)) >> 31) != 0;
                if (ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AC6Au, true);
                    goto L0207AC6A;
                }
                ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
                goto L0207AE8E;
            }
            L0207AC14:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 1, true);
            // Category list of 45 two-byte entries at 0x0219F960 with byte keys, mode 0, exchanged
            // through FUN_02055114 with scratch at sp+36.
            ctx.R6 = 0u;
            L0207AC16:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 3, true);
            NoteBlock(ctx, 0x0207AC16u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AC16u);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 1;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AC5Eu, true);
            goto L0207AC5E;
            // R7 = 2j for the 45-entry list. The largest j, 44, gives offset 88, so the last entry
            // sits at 0x0219F9B8 and the list ends at 0x0219F9BA.
            L0207AC1C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC00u, 2, true) + FetchCycles(0x0207AC20u, 3, true);
            NoteBlock(ctx, 0x0207AC1Cu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AC1Cu);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ctx.R7 = ctx.R5 << 1;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC5Cu, true);
                goto L0207AC5C;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC20u, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC3Cu, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AC20u, 8, true);
                ctx.R2 = ctx.R0 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R0 = 0x020E8094u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R1 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R1 = 0x020E8094u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                uint left29 = ctx.R0;
                uint right29 = ctx.R1;
                uint diff29 = left29 - right29;
                ctx.Z = diff29 == 0u;
                ctx.C = left29 >= right29;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AC5Cu, true);
                    goto L0207AC5C;
                }
            }
            // Unlike the 36-entry list, this list uses sp+36 itself as the scratch slot, not
            // sp+38, and FUN_02055114 as the callee. The third call below passes the same sp+36.
            L0207AC3C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC20u, 2, true) + FetchCycles(0x0207AC40u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R1 = 0x0219F960u;
            ctx.R0 = ctx.R13 + 36u;
            uint left30 = ctx.R1;
            uint right30 = ctx.R4;
            uint sum30 = left30 + right30;
            ctx.N = (int)sum30 < 0;
            ctx.Z = sum30 == 0u;
            ctx.C = sum30 < left30;
            ctx.V = (((left30 ^ sum30) & (right30 ^ sum30)) >> 31) != 0;
            ctx.R1 = sum30;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207AC47u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AC46u); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AC46u)) return;
            L0207AC46:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC40u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R1 = 0x0219F960u;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left31 = ctx.R1;
            uint right31 = ctx.R7;
            uint sum31 = left31 + right31;
            ctx.N = (int)sum31 < 0;
            ctx.Z = sum31 == 0u;
            ctx.C = sum31 < left31;
            ctx.V = (((left31 ^ sum31) & (right31 ^ sum31)) >> 31) != 0;
            ctx.R1 = sum31;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207AC53u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AC52u); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AC52u)) return;
            L0207AC52:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC40u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ctx.R1 = ctx.R13 + 36u;
            uint left32 = ctx.R0;
            uint right32 = ctx.R7;
            uint sum32 = left32 + right32;
            ctx.N = (int)sum32 < 0;
            ctx.Z = sum32 == 0u;
            ctx.C = sum32 < left32;
            ctx.V = (((left32 ^ sum32) & (right32 ^ sum32)) >> 31) != 0;
            ctx.R0 = sum32;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207AC5Du;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AC5Cu); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AC5Cu)) return;
            L0207AC5C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC40u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207AC5E:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC40u, 1, true) + FetchCycles(0x0207AC60u, 1, true);
            uint left33 = ctx.R5;
            // Signed test j < 45, with i < 44 below: 45*44/2 = 990 comparisons for one full sort.
            uint right33 = 45u;
            uint diff33 = left33 - right33;
            ctx.N = (int)diff33 < 0;
            ctx.V = (((left33 ^ right33) & (left33 ^ diff33)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC1Cu, true);
                goto L0207AC1C;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 3, true);
            // Next i for the 45-entry mode 0 loop. The final pass has i = 43 and compares entries
            // 43 and 44 only.
            ctx.R6 = ctx.R6 + 1u;
            uint left34 = ctx.R6;
            uint right34 = 44u;
            uint diff34 = left34 - right34;
            ctx.N = (int)diff34 < 0;
            ctx.Z = diff34 == 0u;
            ctx.C = left34 >= right34;
            ctx.V = (((left34 ^ right34) & (left34 ^ diff34)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC16u, true);
                goto L0207AC16;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            L0207AC6A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 1, true);
            // Same 45-entry list in mode 1, ordered by raw byte key.
            ctx.R6 = 0u;
            L0207AC6C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 3, true);
            NoteBlock(ctx, 0x0207AC6Cu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AC6Cu);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 1;
            ntr::Scheduler.Cycles += JumpCycles(0x0207ACA8u, true);
            goto L0207ACA8;
            // Inner loop body for mode 1 of the 45-entry list. Raw byte keys are compared, and a
            // zero key at j is never moved ahead of i.
            L0207AC72:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 5, true);
            NoteBlock(ctx, 0x0207AC72u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AC72u);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ctx.R7 = ctx.R5 << 1;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ACA6u, true);
                goto L0207ACA6;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC60u, 2, true) + FetchCycles(0x0207AC80u, 1, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC86u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AC80u, 2, true);
                uint left35 = ctx.R0;
                uint right35 = ctx.R1;
                uint diff35 = left35 - right35;
                ctx.Z = diff35 == 0u;
                ctx.C = left35 >= right35;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207ACA6u, true);
                    goto L0207ACA6;
                }
            }
            L0207AC86:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC80u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R1 = 0x0219F960u;
            ctx.R0 = ctx.R13 + 36u;
            uint left36 = ctx.R1;
            uint right36 = ctx.R4;
            uint sum36 = left36 + right36;
            ctx.N = (int)sum36 < 0;
            ctx.Z = sum36 == 0u;
            ctx.C = sum36 < left36;
            ctx.V = (((left36 ^ sum36) & (right36 ^ sum36)) >> 31) != 0;
            ctx.R1 = sum36;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207AC91u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AC90u); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AC90u)) return;
            L0207AC90:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC80u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R1 = 0x0219F960u;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left37 = ctx.R1;
            uint right37 = ctx.R7;
            uint sum37 = left37 + right37;
            ctx.N = (int)sum37 < 0;
            ctx.Z = sum37 == 0u;
            ctx.C = sum37 < left37;
            ctx.V = (((left37 ^ sum37) & (right37 ^ sum37)) >> 31) != 0;
            ctx.R1 = sum37;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207AC9Du;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AC9Cu); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AC9Cu)) return;
            L0207AC9C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AC80u, 2, true) + FetchCycles(0x0207ACA0u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD88u);
            ctx.R0 = 0x0219F960u;
            ctx.R1 = ctx.R13 + 36u;
            uint left38 = ctx.R0;
            uint right38 = ctx.R7;
            uint sum38 = left38 + right38;
            ctx.N = (int)sum38 < 0;
            ctx.Z = sum38 == 0u;
            ctx.C = sum38 < left38;
            ctx.V = (((left38 ^ sum38) & (right38 ^ sum38)) >> 31) != 0;
            ctx.R0 = sum38;
            ntr::Scheduler.Cycles += JumpCycles(0x02055114u, true);
            ctx.R14 = 0x0207ACA7u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ACA6u); Funcs.FUN_02055114(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ACA6u)) return;
            L0207ACA6:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207ACA8:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 2, true);
            uint left39 = ctx.R5;
            uint right39 = 45u;
            uint diff39 = left39 - right39;
            ctx.N = (int)diff39 < 0;
            ctx.V = (((left39 ^ right39) & (left39 ^ diff39)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC72u, true);
                goto L0207AC72;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 3, true);
            ctx.R6 = ctx.R6 + 1u;
            uint left40 = ctx.R6;
            uint right40 = 44u;
            uint diff40 = left40 - right40;
            ctx.N = (int)diff40 < 0;
            ctx.Z = diff40 == 0u;
            ctx.C = left40 >= right40;
            ctx.V = (((left40 ^ right40) & (left40 ^ diff40)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AC6Cu, true);
                goto L0207AC6C;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            // Start of the 297-entry list. It has the same three-way mode test as the other fixed
            // lists. Its setup differs because 297 does not fit the small immediate used for the
            // other bounds, so it comes from a literal word.
            L0207ACB4:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ACBEu, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 2, true);
                uint left41 = ctx.R0;
                uint right41 = 1u;
                uint diff41 = left41 - right41;
                ctx.N = (int)diff41 < 0;
                ctx.Z = diff41 == 0u;
                ctx.C = left41 >= right41;
                ctx.V = (((left41 ^ right41) & (left41 ^ diff41)) >> 31) != 0;
                if (ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AD1Eu, true);
                    goto L0207AD1E;
                }
                ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
                goto L0207AE8E;
            }
            L0207ACBE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACA0u, 1, true) + FetchCycles(0x0207ACC0u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD8Cu);
            // Category list of 297 four-byte entries at 0x0219FF6C with halfword keys, mode 0. The
            // inner bound 297 is reloaded at each test. The outer bound 297 - 1 = 296 is stored at
            // sp+28 because R0 is reused for keys and call arguments.
            ctx.R0 = 297u;
            ctx.R6 = 0u;
            ctx.R0 = ctx.R0 - 1u;
            // sp+28 is written once per sort, before the first pass, and then only read by the
            // outer test. An event handled between passes therefore cannot change the bound as
            // long as that slot is left alone.
            Write32(ctx.R13 + 28u, ctx.R0);
            L0207ACC6:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACC0u, 3, true);
            NoteBlock(ctx, 0x0207ACC6u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ACC6u);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 2;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AD0Eu, true);
            goto L0207AD0E;
            // The 297 four-byte entries take 1188 bytes, from 0x0219FF6C up to 0x021A0410. The
            // 189-entry list, at 756 bytes, ends exactly at 0x0219FF6C, so the two lists sit back
            // to back.
            L0207ACCC:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACC0u, 5, true);
            NoteBlock(ctx, 0x0207ACCCu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ACCCu);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            // The key is the low halfword of each four-byte entry, as in the 189-entry list.
            ctx.R7 = ctx.R5 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD0Cu, true);
                goto L0207AD0C;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACC0u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ACECu, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207ACC0u, 2, true) + FetchCycles(0x0207ACE0u, 6, true);
                ctx.R2 = ctx.R0 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R0 = 0x020E8094u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R1 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD80u);
                ctx.R1 = 0x020E8094u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                uint left42 = ctx.R0;
                uint right42 = ctx.R1;
                uint diff42 = left42 - right42;
                ctx.Z = diff42 == 0u;
                ctx.C = left42 >= right42;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AD0Cu, true);
                    goto L0207AD0C;
                }
            }
            L0207ACEC:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACE0u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R1 = 0x0219FF6Cu;
            // Exchange through sp+40 with FUN_0207AE9C, in the same (scratch, i), (i, j), (j,
            // scratch) argument order.
            ctx.R0 = ctx.R13 + 40u;
            uint left43 = ctx.R1;
            uint right43 = ctx.R4;
            uint sum43 = left43 + right43;
            ctx.N = (int)sum43 < 0;
            ctx.Z = sum43 == 0u;
            ctx.C = sum43 < left43;
            ctx.V = (((left43 ^ sum43) & (right43 ^ sum43)) >> 31) != 0;
            ctx.R1 = sum43;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207ACF7u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ACF6u); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ACF6u)) return;
            // Second call for the 297-entry list: entry i in R0, entry j in R1. For i = 100 and j
            // = 200 these are 0x0219FF6C + 400 and 0x0219FF6C + 800.
            L0207ACF6:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ACE0u, 5, true) + FetchCycles(0x0207AD00u, 1, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R1 = 0x0219FF6Cu;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left44 = ctx.R1;
            uint right44 = ctx.R7;
            uint sum44 = left44 + right44;
            ctx.N = (int)sum44 < 0;
            ctx.Z = sum44 == 0u;
            ctx.C = sum44 < left44;
            ctx.V = (((left44 ^ sum44) & (right44 ^ sum44)) >> 31) != 0;
            ctx.R1 = sum44;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207AD03u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AD02u); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AD02u)) return;
            L0207AD02:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            ctx.R1 = ctx.R13 + 40u;
            uint left45 = ctx.R0;
            uint right45 = ctx.R7;
            uint sum45 = left45 + right45;
            ctx.N = (int)sum45 < 0;
            ctx.Z = sum45 == 0u;
            ctx.C = sum45 < left45;
            ctx.V = (((left45 ^ sum45) & (right45 ^ sum45)) >> 31) != 0;
            ctx.R0 = sum45;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207AD0Du;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AD0Cu); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AD0Cu)) return;
            L0207AD0C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207AD0E:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD8Cu);
            // The read of the literal word at 0x0207AD8C is charged on every inner test, which is
            // 297 times in the pass with i = 0. The value itself is written here as the constant
            // 297.
            ctx.R0 = 297u;
            uint left46 = ctx.R5;
            uint right46 = ctx.R0;
            uint diff46 = left46 - right46;
            ctx.N = (int)diff46 < 0;
            ctx.V = (((left46 ^ right46) & (left46 ^ diff46)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ACCCu, true);
                goto L0207ACCC;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 4, true);
            // The outer bound is read back from the stack because R0 was overwritten during the
            // pass.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R6 = ctx.R6 + 1u;
            uint left47 = ctx.R6;
            uint right47 = ctx.R0;
            uint diff47 = left47 - right47;
            ctx.N = (int)diff47 < 0;
            ctx.Z = diff47 == 0u;
            ctx.C = left47 >= right47;
            ctx.V = (((left47 ^ right47) & (left47 ^ diff47)) >> 31) != 0;
            // i runs from 0 to 295, so the last pass compares entry 295 with 296, and the full
            // sort makes 297*296/2 = 43,956 comparisons.
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ACC6u, true);
                goto L0207ACC6;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            L0207AD1E:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD00u, 1, true) + FetchCycles(0x0207AD20u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD8Cu);
            // Same 297-entry list in mode 1. The outer bound goes to sp+32 instead of sp+28.
            ctx.R0 = 297u;
            ctx.R6 = 0u;
            ctx.R0 = ctx.R0 - 1u;
            // sp+28 and sp+32 both hold 296 during their own sort. The mode alone decides which
            // slot is written and read, so the two loops never share a slot.
            Write32(ctx.R13 + 32u, ctx.R0);
            L0207AD26:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD20u, 3, true);
            NoteBlock(ctx, 0x0207AD26u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AD26u);
            ctx.R5 = ctx.R6 + 1u;
            ctx.R4 = ctx.R6 << 2;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AD62u, true);
            goto L0207AD62;
            // Inner loop body for mode 1 of the 297-entry list. The halfword keys and zero rules
            // are the same as in mode 0, but no rank table is read.
            L0207AD2C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD20u, 5, true);
            NoteBlock(ctx, 0x0207AD2Cu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AD2Cu);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            ctx.R7 = ctx.R5 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R7);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD60u, true);
                goto L0207AD60;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD20u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD40u, true);
            }
            else
            {
                // Mode 1 compares raw halfword keys, swapping when the key at i is larger.
                ntr::Scheduler.Cycles += FetchCycles(0x0207AD20u, 2, true);
                uint left48 = ctx.R0;
                uint right48 = ctx.R1;
                uint diff48 = left48 - right48;
                ctx.Z = diff48 == 0u;
                ctx.C = left48 >= right48;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AD60u, true);
                    goto L0207AD60;
                }
            }
            L0207AD40:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD40u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R1 = 0x0219FF6Cu;
            ctx.R0 = ctx.R13 + 40u;
            uint left49 = ctx.R1;
            uint right49 = ctx.R4;
            uint sum49 = left49 + right49;
            ctx.N = (int)sum49 < 0;
            ctx.Z = sum49 == 0u;
            ctx.C = sum49 < left49;
            ctx.V = (((left49 ^ sum49) & (right49 ^ sum49)) >> 31) != 0;
            ctx.R1 = sum49;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207AD4Bu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AD4Au); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AD4Au)) return;
            L0207AD4A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD40u, 6, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R1 = 0x0219FF6Cu;
            ctx.R0 = ctx.R0 + ctx.R4;
            uint left50 = ctx.R1;
            uint right50 = ctx.R7;
            uint sum50 = left50 + right50;
            ctx.N = (int)sum50 < 0;
            ctx.Z = sum50 == 0u;
            ctx.C = sum50 < left50;
            ctx.V = (((left50 ^ sum50) & (right50 ^ sum50)) >> 31) != 0;
            ctx.R1 = sum50;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207AD57u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AD56u); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AD56u)) return;
            L0207AD56:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD40u, 5, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD90u);
            ctx.R0 = 0x0219FF6Cu;
            ctx.R1 = ctx.R13 + 40u;
            uint left51 = ctx.R0;
            uint right51 = ctx.R7;
            uint sum51 = left51 + right51;
            ctx.N = (int)sum51 < 0;
            ctx.Z = sum51 == 0u;
            ctx.C = sum51 < left51;
            ctx.V = (((left51 ^ sum51) & (right51 ^ sum51)) >> 31) != 0;
            ctx.R0 = sum51;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE9Cu, true);
            ctx.R14 = 0x0207AD61u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AD60u); Funcs.FUN_0207AE9C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AD60u)) return;
            L0207AD60:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD60u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L0207AD62:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD60u, 3, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD8Cu);
            ctx.R0 = 297u;
            uint left52 = ctx.R5;
            uint right52 = ctx.R0;
            uint diff52 = left52 - right52;
            ctx.N = (int)diff52 < 0;
            ctx.V = (((left52 ^ right52) & (left52 ^ diff52)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD2Cu, true);
                goto L0207AD2C;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD60u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R6 = ctx.R6 + 1u;
            uint left53 = ctx.R6;
            uint right53 = ctx.R0;
            uint diff53 = left53 - right53;
            ctx.N = (int)diff53 < 0;
            ctx.Z = diff53 == 0u;
            ctx.C = left53 >= right53;
            ctx.V = (((left53 ^ right53) & (left53 ^ diff53)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AD26u, true);
                goto L0207AD26;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD60u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            // Reached for any category outside 20 to 23. R0 still holds the mode, which is tested
            // only after the count has been read and stored.
            L0207AD72:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD60u, 4, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD94u);
            ctx.R2 = 598u;
            // Each category owns a 598-byte block, and R2 becomes the byte offset of that block.
            // For R1 = 3, R2 = 1794: the count is read from 0x021A1BAC + 1794 and the first record
            // sits at 0x021A1B8C + 1794 + 200. The multiply is unsigned 32-bit and wraps for very
            // large R1.
            ctx.R2 = ctx.R1 * ctx.R2;
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AD98u);
            // 0x021A1BAC plus the block offset in R2 is the count halfword of this category's
            // block. For category 0 the offset is 0, so the count is read from 0x021A1BAC itself.
            ctx.R1 = 0x021A1BACu;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AD9Cu, true);
            L0207AD9C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AD80u, 2, true) + FetchCycles(0x0207ADA0u, 2, true);
            // Z is taken from the mode in R0 here, before the branch. The halfword load in between
            // does not touch the flags, so the branch still tests the original mode even though R1
            // changes.
            ctx.Z = ctx.R0 == 0u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
            // The record count is stored before the mode branch because the inner loops of both
            // mode 0 and mode 1 read their bound from sp+16.
            Write32(ctx.R13 + 16u, ctx.R1);
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ADAAu, true);
            }
            else
            {
                // An unknown mode still reads the count and stores it at sp+16 before leaving. It
                // touches no record and makes no exchange call.
                ntr::Scheduler.Cycles += FetchCycles(0x0207ADA0u, 2, true);
                uint left54 = ctx.R0;
                uint right54 = 1u;
                uint diff54 = left54 - right54;
                ctx.N = (int)diff54 < 0;
                ctx.Z = diff54 == 0u;
                ctx.C = left54 >= right54;
                ctx.V = (((left54 ^ right54) & (left54 ^ diff54)) >> 31) != 0;
                if (ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AE24u, true);
                    goto L0207AE24;
                }
                ntr::Scheduler.Cycles += FetchCycles(0x0207ADA0u, 1, true);
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
                goto L0207AE8E;
            }
            // Mode 0 setup. R5 = i starts at 0, and R6 becomes the address of record 0, base +
            // 200. For R1 = 3 the base is 0x021A1B8C + 1794 = 0x021A228E, and record 0 is at
            // 0x021A2356.
            L0207ADAA:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADA0u, 10, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AE94u);
            ctx.R0 = 0x021A1B8Cu;
            ctx.R5 = 0u;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R6 = ctx.R0;
            // sp+8 keeps the block base for mode 0. The inner loop rebuilds key addresses from it,
            // adding 200 again, instead of using R6.
            Write32(ctx.R13 + 8u, ctx.R0);
            // The count, still in R1 from the halfword load, becomes the start of the outer bound.
            // The count is at most 65535, so count-1 is never negative unless the count is 0.
            ctx.R0 = ctx.R1;
            // The outer bound is count minus 1, and the loop compares it signed. A count of 0
            // gives -1 and a count of 1 gives 0, so in both cases no pass runs and no record is
            // touched.
            ctx.R0 = ctx.R0 - 1u;
            // Records begin 200 bytes into the block. The count halfword lies 32 bytes in, since
            // 0x021A1BAC minus 0x021A1B8C is 0x20.
            ctx.R6 = ctx.R6 + 200u;
            Write32(ctx.R13 + 20u, ctx.R0);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE1Cu, true);
            goto L0207AE1C;
            // Outer loop head for mode 0. R4 = j starts at i + 1, and R7 = 20i stays fixed for the
            // whole pass.
            L0207ADBE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADA0u, 1, true) + FetchCycles(0x0207ADC0u, 4, true);
            NoteBlock(ctx, 0x0207ADBEu);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ADBEu);
            ctx.R0 = 20u;
            ctx.R7 = ctx.R5;
            ctx.R4 = ctx.R5 + 1u;
            // R7 is the byte offset of record i among 20-byte records; i = 3 gives 60.
            ctx.R7 = ctx.R0 * ctx.R7;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE14u, true);
            goto L0207AE14;
            L0207ADC8:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADC0u, 9, true);
            NoteBlock(ctx, 0x0207ADC8u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207ADC8u);
            ctx.R0 = 20u;
            // R0 becomes the byte offset of record j, e.g. j = 5 gives 100. It is saved at sp+4
            // because R0 and R1 are reloaded as arguments for every exchange call, and the second
            // and third calls need this offset again.
            ctx.R0 = ctx.R4 * ctx.R0;
            // The base is read again from sp+8 because R1 is about to be overwritten with the key
            // of record j, and the key of record i is read later from the same saved base.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 + 200u;
            // A record's key is its first halfword, so the key of record j is at block offset 200
            // + 20j.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.Z = ctx.R1 == 0u;
            // A record with key 0 at position j is never moved forward, so empty records never
            // overtake filled ones.
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE12u, true);
                goto L0207AE12;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADC0u, 3, true) + FetchCycles(0x0207ADE0u, 3, true);
            // Key of record i, at base + 20i + 200. For i = 3 that is base + 260, the same address
            // as R6 + R7.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R0 + ctx.R7;
            ctx.R0 = ctx.R0 + 200u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                // Key 0 at position i with a nonzero key at j always leads to an exchange. This
                // pushes empty records toward the end before any rank comparison.
                ntr::Scheduler.Cycles += JumpCycles(0x0207ADF6u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207ADE0u, 8, true);
                // Keys index a halfword rank table at 0x020E8094, two bytes per key; key 7 reads
                // 0x020E80A2.
                ctx.R2 = ctx.R0 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AE98u);
                ctx.R0 = 0x020E8094u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R1 << 1;
                ntr::Scheduler.Cycles += ReadWordCycles(0x0207AE98u);
                ctx.R1 = 0x020E8094u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                uint left55 = ctx.R0;
                uint right55 = ctx.R1;
                uint diff55 = left55 - right55;
                ctx.Z = diff55 == 0u;
                ctx.C = left55 >= right55;
                // The pair is exchanged only when rank(i) is strictly greater than rank(j),
                // compared unsigned, so the result is ascending by rank. If ranks were 30 at i and
                // 12 at j they would swap; 12 and 30 would not, and equal ranks stay in place.
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AE12u, true);
                    goto L0207AE12;
                }
            }
            L0207ADF6:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADE0u, 4, true);
            // sp+48 is the 20-byte scratch record for the exchange. The three calls pass (sp+48,
            // record i), then (record i, record j), then (record j, sp+48) in R0 and R1. That
            // order has to be kept together with the slot.
            ctx.R0 = ctx.R13 + 48u;
            // Record i is addressed from R6, the record-0 address, while its key was read through
            // sp+8 + 200. The two agree only because the setup block sets R6 and sp+8 from the
            // same base, so they must be changed together.
            uint left56 = ctx.R6;
            uint right56 = ctx.R7;
            uint sum56 = left56 + right56;
            ctx.N = (int)sum56 < 0;
            ctx.Z = sum56 == 0u;
            ctx.C = sum56 < left56;
            ctx.V = (((left56 ^ sum56) & (right56 ^ sum56)) >> 31) != 0;
            ctx.R1 = sum56;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207ADFFu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207ADFEu); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207ADFEu)) return;
            // Resume point after the first block call. R1 gets record j's offset from sp+4,
            // because the first call's arguments replaced R0 and R1.
            L0207ADFE:
            ntr::Scheduler.Cycles += FetchCycles(0x0207ADE0u, 1, true) + FetchCycles(0x0207AE00u, 4, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // R0 is record i and R1 is record j. R6, R7 and sp+4 must still hold the values set
            // before the first call.
            ctx.R0 = ctx.R6 + ctx.R7;
            uint left57 = ctx.R6;
            uint right57 = ctx.R1;
            uint sum57 = left57 + right57;
            ctx.N = (int)sum57 < 0;
            ctx.Z = sum57 == 0u;
            ctx.C = sum57 < left57;
            ctx.V = (((left57 ^ sum57) & (right57 ^ sum57)) >> 31) != 0;
            ctx.R1 = sum57;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207AE09u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AE08u); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AE08u)) return;
            // Third call: record j in R0 and the scratch record sp+48 in R1. Both addresses are
            // rebuilt from sp+4, R6 and R13 rather than from registers carried over from the
            // second call.
            L0207AE08:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE00u, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R13 + 48u;
            uint left58 = ctx.R6;
            uint right58 = ctx.R0;
            uint sum58 = left58 + right58;
            ctx.N = (int)sum58 < 0;
            ctx.Z = sum58 == 0u;
            ctx.C = sum58 < left58;
            ctx.V = (((left58 ^ sum58) & (right58 ^ sum58)) >> 31) != 0;
            ctx.R0 = sum58;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207AE13u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AE12u); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AE12u)) return;
            L0207AE12:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE00u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L0207AE14:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE00u, 3, true);
            // The count is reloaded from sp+16 on every test because R0 holds keys and call
            // arguments during the pair.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            uint left59 = ctx.R4;
            uint right59 = ctx.R0;
            uint diff59 = left59 - right59;
            ctx.N = (int)diff59 < 0;
            ctx.V = (((left59 ^ right59) & (left59 ^ diff59)) >> 31) != 0;
            // Signed test j < count, with the count taken from sp+16. The last record compared has
            // index count-1.
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ADC8u, true);
                goto L0207ADC8;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE00u, 1, true);
            // Next i. R4 is not reset here; the outer loop head at L0207ADBE sets it to i + 1
            // before the next pass.
            ctx.R5 = ctx.R5 + 1u;
            // Outer test. With a count of 5 the bound is 4, so i runs from 0 to 3 and 4+3+2+1 = 10
            // pairs are compared.
            L0207AE1C:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE00u, 2, true) + FetchCycles(0x0207AE20u, 1, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint left60 = ctx.R5;
            uint right60 = ctx.R0;
            uint diff60 = left60 - right60;
            ctx.N = (int)diff60 < 0;
            ctx.Z = diff60 == 0u;
            ctx.C = left60 >= right60;
            ctx.V = (((left60 ^ right60) & (left60 ^ diff60)) >> 31) != 0;
            // Signed test i < count-1. After the final pass the epilogue is reached through
            // fall-through.
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207ADBEu, true);
                goto L0207ADBE;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE20u, 1, true);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE8Eu, true);
            goto L0207AE8E;
            L0207AE24:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE20u, 10, true);
            ntr::Scheduler.Cycles += ReadWordCycles(0x0207AE94u);
            ctx.R0 = 0x021A1B8Cu;
            // Mode 1 of the block path mirrors mode 0. It keeps the base at sp+12 and the bound at
            // sp+24, and stores the j offset at sp+0 instead of sp+4.
            ctx.R5 = 0u;
            ctx.R0 = ctx.R0 + ctx.R2;
            // R6 is again record 0's address. Mode 1 uses it for the exchange calls, while it
            // reads keys through sp+12 + 200.
            ctx.R6 = ctx.R0;
            Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 - 1u;
            ctx.R6 = ctx.R6 + 200u;
            Write32(ctx.R13 + 24u, ctx.R0);
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE88u, true);
            goto L0207AE88;
            L0207AE38:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE20u, 4, true) + FetchCycles(0x0207AE40u, 1, true);
            NoteBlock(ctx, 0x0207AE38u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AE38u);
            ctx.R0 = 20u;
            ctx.R7 = ctx.R5;
            ctx.R4 = ctx.R5 + 1u;
            ctx.R7 = ctx.R0 * ctx.R7;
            ntr::Scheduler.Cycles += JumpCycles(0x0207AE80u, true);
            goto L0207AE80;
            // Inner loop body for block mode 1. The record j offset 20j is stored at sp+0 before
            // anything else uses R0.
            L0207AE42:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE40u, 9, true);
            NoteBlock(ctx, 0x0207AE42u);
            if (ntr::Scheduler.Cycles >= ntr::Scheduler.NextEvent) HandleEvents(ctx, 0x0207AE42u);
            ctx.R0 = 20u;
            ctx.R0 = ctx.R4 * ctx.R0;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            // sp+0 holds record j's offset for the second and third exchange calls of mode 1.
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 + 200u;
            // Mode 1 reverses mode 0's registers. Key j goes into R0 and is tested for zero first,
            // and key i is then read into R1 from the base still held in R1.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE7Eu, true);
                goto L0207AE7E;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE40u, 5, true);
            // R1 still holds the block base loaded from sp+12, so this reads the key of record i.
            ctx.R1 = ctx.R1 + ctx.R7;
            ctx.R1 = ctx.R1 + 200u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE62u, true);
            }
            else
            {
                ntr::Scheduler.Cycles += FetchCycles(0x0207AE40u, 1, true) + FetchCycles(0x0207AE60u, 1, true);
                // Mode 1 compares raw keys, not ranks. Key 9 at i against key 4 at j swaps, giving
                // ascending key order. Zero keys are treated the same way as in mode 0.
                uint left61 = ctx.R1;
                uint right61 = ctx.R0;
                uint diff61 = left61 - right61;
                ctx.Z = diff61 == 0u;
                ctx.C = left61 >= right61;
                if (!ctx.C || ctx.Z)
                {
                    ntr::Scheduler.Cycles += JumpCycles(0x0207AE7Eu, true);
                    goto L0207AE7E;
                }
            }
            // The same three calls to FUN_0203DC3C as in mode 0, through scratch sp+48. Record j's
            // offset comes from sp+0 instead of sp+4.
            L0207AE62:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE60u, 4, true);
            ctx.R0 = ctx.R13 + 48u;
            uint left62 = ctx.R6;
            uint right62 = ctx.R7;
            uint sum62 = left62 + right62;
            ctx.N = (int)sum62 < 0;
            ctx.Z = sum62 == 0u;
            ctx.C = sum62 < left62;
            ctx.V = (((left62 ^ sum62) & (right62 ^ sum62)) >> 31) != 0;
            ctx.R1 = sum62;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207AE6Bu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AE6Au); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AE6Au)) return;
            L0207AE6A:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE60u, 5, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R0 = ctx.R6 + ctx.R7;
            uint left63 = ctx.R6;
            uint right63 = ctx.R1;
            uint sum63 = left63 + right63;
            ctx.N = (int)sum63 < 0;
            ctx.Z = sum63 == 0u;
            ctx.C = sum63 < left63;
            ctx.V = (((left63 ^ sum63) & (right63 ^ sum63)) >> 31) != 0;
            ctx.R1 = sum63;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207AE75u;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AE74u); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AE74u)) return;
            L0207AE74:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE60u, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R1 = ctx.R13 + 48u;
            uint left64 = ctx.R6;
            uint right64 = ctx.R0;
            uint sum64 = left64 + right64;
            ctx.N = (int)sum64 < 0;
            ctx.Z = sum64 == 0u;
            ctx.C = sum64 < left64;
            ctx.V = (((left64 ^ sum64) & (right64 ^ sum64)) >> 31) != 0;
            ctx.R0 = sum64;
            ntr::Scheduler.Cycles += JumpCycles(0x0203DC3Cu, true);
            ctx.R14 = 0x0207AE7Fu;
            { LibRecomp.ARM9.Recomp.PushActiveCall(0x0207AE7Eu); Funcs.FUN_0203DC3C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); }
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0207AE7Eu)) return;
            L0207AE7E:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE60u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            L0207AE80:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE80u, 3, true);
            // The j bound is the same count at sp+16 that mode 0 uses. Mode 1 writes its own
            // copies of the base and of count-1, but not of the count.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
            uint left65 = ctx.R4;
            uint right65 = ctx.R0;
            uint diff65 = left65 - right65;
            ctx.N = (int)diff65 < 0;
            ctx.V = (((left65 ^ right65) & (left65 ^ diff65)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE42u, true);
                goto L0207AE42;
            }
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE80u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            // Outer test against count-1 at sp+24. When it fails, control falls straight into the
            // epilogue without the separate jump charge that every other exit pays.
            L0207AE88:
            ntr::Scheduler.Cycles += FetchCycles(0x0207AE80u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            uint left66 = ctx.R5;
            uint right66 = ctx.R0;
            uint diff66 = left66 - right66;
            ctx.N = (int)diff66 < 0;
            ctx.Z = diff66 == 0u;
            ctx.C = left66 >= right66;
            ctx.V = (((left66 ^ right66) & (left66 ^ diff66)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                ntr::Scheduler.Cycles += JumpCycles(0x0207AE38u, true);
                goto L0207AE38;
            }
            // Shared exit, reached by every completed sort, by every unknown mode, and by falling
            // through from the block mode 1 loop. One more cycle is added on each exit.
            L0207AE8E:
            ntr::Scheduler.Cycles += 1 + FetchCycles(0x0207AE80u, 2, true);
            // The 68-byte local frame is released first, so the pop reads the slots written by the
            // prologue.
            ctx.R13 = ctx.R13 + 68u;
            // popSp equals the prologue's newSp only if every path has left R13 at its lowered
            // value. Every path here does, because R13 is moved only in the prologue and the
            // epilogue.
            uint popSp = ctx.R13;
            // R4 to R7 get back the caller's values, replacing the counters and offsets used by
            // the loops.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(popSp);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(popSp + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(popSp + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(popSp + 12u);
            // The branch target comes from the guest stack, not from returnTarget. Normally both
            // are the same address.
            uint target = NTRModern.ARM9.Memory.Read32(popSp + 16u);
            // The five loads form one sequential burst, so part of their cost is credited back.
            ntr::Scheduler.Cycles -= SequentialSaving(popSp, 5, false);
            // R13 ends 20 bytes higher than popSp, which is the value it had on entry, so the
            // whole 88-byte frame is released.
            ctx.R13 = popSp + 20u;
            // Bit 0 of the popped address is passed as the second argument to the jump charge.
            // Every other jump charge in this function passes true there.
            ntr::Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
            // Ordinary return: the popped address equals the R14 seen on entry, ignoring bit 0.
            if ((target & ~1u) == returnTarget) goto finish;
            // A popped address that lands on a label of this function continues there instead of
            // returning.
            switch (target & ~1u)
            {
                // A popped value of 0x0207AE8F strips to 0x0207AE8E and runs the epilogue again,
                // popping a further 88 bytes from the current stack.
                case 0x0207AA9Au: goto L0207AA9A;
                case 0x0207AAAEu: goto L0207AAAE;
                case 0x0207AAB8u: goto L0207AAB8;
                case 0x0207AABAu: goto L0207AABA;
                case 0x0207AAC0u: goto L0207AAC0;
                case 0x0207AAE0u: goto L0207AAE0;
                case 0x0207AB00u: goto L0207AB00;
                case 0x0207AB02u: goto L0207AB02;
                case 0x0207AB0Eu: goto L0207AB0E;
                case 0x0207AB10u: goto L0207AB10;
                case 0x0207AB16u: goto L0207AB16;
                case 0x0207AB2Au: goto L0207AB2A;
                case 0x0207AB4Au: goto L0207AB4A;
                case 0x0207AB4Cu: goto L0207AB4C;
                case 0x0207AB58u: goto L0207AB58;
                case 0x0207AB62u: goto L0207AB62;
                case 0x0207AB64u: goto L0207AB64;
                case 0x0207AB6Au: goto L0207AB6A;
                case 0x0207AB8Au: goto L0207AB8A;
                case 0x0207ABAEu: goto L0207ABAE;
                case 0x0207ABB0u: goto L0207ABB0;
                case 0x0207ABBCu: goto L0207ABBC;
                case 0x0207ABBEu: goto L0207ABBE;
                case 0x0207ABC4u: goto L0207ABC4;
                case 0x0207ABD8u: goto L0207ABD8;
                case 0x0207ABFCu: goto L0207ABFC;
                case 0x0207ABFEu: goto L0207ABFE;
                case 0x0207AC0Au: goto L0207AC0A;
                case 0x0207AC14u: goto L0207AC14;
                case 0x0207AC16u: goto L0207AC16;
                case 0x0207AC1Cu: goto L0207AC1C;
                case 0x0207AC3Cu: goto L0207AC3C;
                case 0x0207AC5Cu: goto L0207AC5C;
                case 0x0207AC5Eu: goto L0207AC5E;
                case 0x0207AC6Au: goto L0207AC6A;
                case 0x0207AC6Cu: goto L0207AC6C;
                case 0x0207AC72u: goto L0207AC72;
                case 0x0207AC86u: goto L0207AC86;
                case 0x0207ACA6u: goto L0207ACA6;
                case 0x0207ACA8u: goto L0207ACA8;
                case 0x0207ACB4u: goto L0207ACB4;
                case 0x0207ACBEu: goto L0207ACBE;
                case 0x0207ACC6u: goto L0207ACC6;
                case 0x0207ACCCu: goto L0207ACCC;
                case 0x0207ACECu: goto L0207ACEC;
                case 0x0207AD0Cu: goto L0207AD0C;
                case 0x0207AD0Eu: goto L0207AD0E;
                case 0x0207AD1Eu: goto L0207AD1E;
                case 0x0207AD26u: goto L0207AD26;
                case 0x0207AD2Cu: goto L0207AD2C;
                case 0x0207AD40u: goto L0207AD40;
                case 0x0207AD60u: goto L0207AD60;
                case 0x0207AD62u: goto L0207AD62;
                case 0x0207AD72u: goto L0207AD72;
                case 0x0207AD9Cu: goto L0207AD9C;
                case 0x0207ADAAu: goto L0207ADAA;
                case 0x0207ADBEu: goto L0207ADBE;
                case 0x0207ADC8u: goto L0207ADC8;
                case 0x0207ADF6u: goto L0207ADF6;
                case 0x0207AE12u: goto L0207AE12;
                case 0x0207AE14u: goto L0207AE14;
                case 0x0207AE1Cu: goto L0207AE1C;
                case 0x0207AE24u: goto L0207AE24;
                case 0x0207AE38u: goto L0207AE38;
                case 0x0207AE42u: goto L0207AE42;
                case 0x0207AE62u: goto L0207AE62;
                case 0x0207AE7Eu: goto L0207AE7E;
                case 0x0207AE80u: goto L0207AE80;
                case 0x0207AE88u: goto L0207AE88;
                case 0x0207AE8Eu: goto L0207AE8E;
            }
            // Addresses from 0x0207AA8E up to just below 0x0207AE9C (1038 bytes) lie inside this
            // function but have no label, so they throw JumpError.
            if ((target & ~1u) - 0x0207AA8Eu < 1038u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207AA8C", 0x0207AE90u, target);
            // R14 is captured before the indirect jump so TailJump receives the value held at this
            // point.
            uint callerReturn = ctx.R14;
            // Any address outside this function goes to IndirectJump with the registers as they
            // stand after the pop. TailJump then receives the R14 captured just before, together
            // with the return address recorded on entry.
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
            LibRecomp.ARM9.Recomp.TailJump(ctx, callerReturn, returnTarget);
            // CPSR bit 5, the Thumb state flag, is set from bit 0 of the return address.
            finish:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }
    }
}
