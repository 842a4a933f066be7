/*
 * Runs a small state machine for the object passed in R0 (kept in R4), keyed by the signed
 * halfword at R4+452. Value 0 scans a table of 12-byte entries and records the two with the
 * smallest sums of three rounded FUN_020185C8 results, then sets the key to 2. Value 1 collects up
 * to 8 entries that pass two range tests, lets FUN_020BF184 pick one, and moves to the better of
 * its wrap-around neighbours before setting the key to 2. Value 2 sets the key to 1 when
 * FUN_020BF3BC returns 0 or 4. All paths share one 148-byte stack frame, the cycle counter and
 * resume labels placed after each call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020C1514(RecompContext ctx) {
            // Records entry into the routine before any resume or cycle handling.
            Recomp.NoteEntry(0x020C1514u);
            uint _fn_runtimeEntry = ctx.R14 & ~1u; // Epilogue return address; used by trailing BX/POP {pc}.
            // --- Resume after event callback ---
            if (Recomp.HasPendingResume) {
                // A resumed run jumps straight to the label after the call it was paused in and
                // skips the prologue, because the frame and registers already hold that call's
                // state.
                if (Recomp.TakePendingResume(0x020C152Au)) goto L_0x020C152A;
                if (Recomp.TakePendingResume(0x020C1530u)) goto L_0x020C1530;
                if (Recomp.TakePendingResume(0x020C1532u)) goto L_0x020C1532;
                if (Recomp.TakePendingResume(0x020C1552u)) goto L_0x020C1552;
                if (Recomp.TakePendingResume(0x020C1562u)) goto L_0x020C1562;
                if (Recomp.TakePendingResume(0x020C1592u)) goto L_0x020C1592;
                if (Recomp.TakePendingResume(0x020C15A2u)) goto L_0x020C15A2;
                if (Recomp.TakePendingResume(0x020C15B2u)) goto L_0x020C15B2;
                if (Recomp.TakePendingResume(0x020C1614u)) goto L_0x020C1614;
                if (Recomp.TakePendingResume(0x020C161Eu)) goto L_0x020C161E;
                if (Recomp.TakePendingResume(0x020C1620u)) goto L_0x020C1620;
                if (Recomp.TakePendingResume(0x020C1626u)) goto L_0x020C1626;
                if (Recomp.TakePendingResume(0x020C163Eu)) goto L_0x020C163E;
                if (Recomp.TakePendingResume(0x020C1652u)) goto L_0x020C1652;
                if (Recomp.TakePendingResume(0x020C1672u)) goto L_0x020C1672;
                if (Recomp.TakePendingResume(0x020C1682u)) goto L_0x020C1682;
                if (Recomp.TakePendingResume(0x020C16A2u)) goto L_0x020C16A2;
                if (Recomp.TakePendingResume(0x020C16B2u)) goto L_0x020C16B2;
                if (Recomp.TakePendingResume(0x020C16FAu)) goto L_0x020C16FA;
                if (Recomp.TakePendingResume(0x020C16FCu)) goto L_0x020C16FC;
                if (Recomp.TakePendingResume(0x020C1702u)) goto L_0x020C1702;
                if (Recomp.TakePendingResume(0x020C1714u)) goto L_0x020C1714;
                if (Recomp.TakePendingResume(0x020C1728u)) goto L_0x020C1728;
                if (Recomp.TakePendingResume(0x020C1732u)) goto L_0x020C1732;
                if (Recomp.TakePendingResume(0x020C1744u)) goto L_0x020C1744;
                if (Recomp.TakePendingResume(0x020C174Eu)) goto L_0x020C174E;
                if (Recomp.TakePendingResume(0x020C175Cu)) goto L_0x020C175C;
                if (Recomp.TakePendingResume(0x020C1760u)) goto L_0x020C1760;
                if (Recomp.TakePendingResume(0x020C1766u)) goto L_0x020C1766;
                if (Recomp.TakePendingResume(0x020C177Au)) goto L_0x020C177A;
                if (Recomp.TakePendingResume(0x020C177Eu)) goto L_0x020C177E;
                if (Recomp.TakePendingResume(0x020C1786u)) goto L_0x020C1786;
                if (Recomp.TakePendingResume(0x020C178Cu)) goto L_0x020C178C;
                if (Recomp.TakePendingResume(0x020C178Eu)) goto L_0x020C178E;
            }
            // Cycles for the entry fetch are charged before the event check, so a pending event
            // can run here before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1500u, 6, true) + CPUTiming.FetchCycles(0x020C1520u, 2, true);
            Recomp.NoteBlock(ctx, 0x020C1514u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C1514u);
            {
                #region Prologue
                // Pushes R4-R7 and LR into 20 bytes below SP. The epilogue pops them in the same
                // order, with LR's slot becoming the return target.
                uint _sp = ctx.R13;
                uint _sp_a = _sp - 20;
                Memory.Write32(_sp_a, (uint)(ctx.R4));
                Memory.Write32(_sp_a + 4, (uint)(ctx.R5));
                Memory.Write32(_sp_a + 8, (uint)(ctx.R6));
                Memory.Write32(_sp_a + 12, (uint)(ctx.R7));
                Memory.Write32(_sp_a + 16, (uint)(ctx.R14));
                // The multi-register store is charged as one sequential burst, which is cheaper
                // than five separate accesses, so the saving is subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_a, 5, true);
                ctx.R13 = _sp - 20;
                #endregion
            }
            // Reserves the 148-byte local frame. Slots from SP+4 to SP+112 hold 64-bit halves and
            // running values, and SP+116 to SP+147 holds an 8-word index array that ends exactly
            // at the frame's top.
            ctx.R13 = ctx.R13 - (uint)(148u);
            // R7 becomes 113 << 2 = 452, the offset of the state halfword. The other offsets are
            // derived from it: 452-8 = 444, 452-42 = 410 and 458-6 = 452.
            ctx.R7 = 113u;
            ctx.R4 = ctx.R0;
            ctx.R7 = (uint)((uint)(ctx.R7)) << (int)((int)2);
            // The halfword is sign-extended, so the equality tests below compare the full 32-bit
            // value against 0, 1 and 2.
            ctx.R1 = Loads.SignedHalfword((ctx.R4 + ctx.R7));
            {
                var _r = ctx.R1;
                ctx.Z = _r == 0;
            }
            // A state of 0 runs the nearest-pair scan.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1532u, true);
                goto L_0x020C1532; // BEQ
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 2, true);
            {
                var _a = ctx.R1;
                var _b = 1U;
                var _r = (_a - _b);
                ctx.Z = _r == 0;
            }
            // A state of 1 runs the candidate scan at 0x020C1652.
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C152Au, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1652u, true);
                goto L_0x020C1652; // B
            }
        L_0x020C152A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 2, true);
            {
                var _a = ctx.R1;
                var _b = 2U;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // A state of 2 goes to the FUN_020BF3BC check. Any other value falls through to the
            // return with nothing changed.
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1530u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C177Au, true);
                goto L_0x020C177A; // B
            }
        L_0x020C1530:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 1, true);
            // This is the exit path for state values other than 0, 1 and 2.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C178Eu, true);
            goto L_0x020C178E; // B
        L_0x020C1532:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1520u, 7, true) + CPUTiming.FetchCycles(0x020C1540u, 9, true);
            // 452 - 8 = 444, where a pointer to the entry table's header is stored.
            ctx.R7 = (uint)((uint)(ctx.R7)) - (uint)(8u);
            ctx.R6 = Loads.Word((ctx.R4 + ctx.R7));
            // Word 16 of the header gives the entry count, and the entries start 20 bytes into the
            // header, which is why R6 is advanced by 20.
            ctx.R0 = Loads.Word(ctx.R6 + 16u);
            {
                var _a = ctx.R6;
                var _b = 20U;
                var _r = unchecked(_a + _b);
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R6 = _r;
            }
            // Shifting left then right by 12 keeps the low 20 bits, so the count lies between 0
            // and 0xFFFFF and can never read as negative in the signed test below.
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)12);
            {
                var _r = (uint)((uint)(ctx.R0)) >> (int)((int)12);
                ctx.C = ((uint)(ctx.R0) & (1U << 11)) != 0;
                ctx.R0 = _r;
            }
            Memory.Write32(ctx.R13 + 32u, (uint)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1794u);
            // The two words at +28 and +32 of this fixed address become the starting best and
            // second-best sums at SP+108 and SP+112. Any entry must beat them to be recorded.
            ctx.R0 = 34574224u;
            ctx.R1 = Loads.Word(ctx.R0 + 28u);
            ctx.R0 = Loads.Word(ctx.R0 + 32u);
            Memory.Write32(ctx.R13 + 108u, (uint)(ctx.R1));
            Memory.Write32(ctx.R13 + 112u, (uint)(ctx.R0));
            // FUN_02019D10 receives SP+100 and 8. That range covers the best-index slot at SP+100
            // and the second-best-index slot at SP+104.
            ctx.R0 = ctx.R13 + 100u;
            {
                var _r = 8U;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
            {
                // Every call follows the same pattern. LR gets the resume address with bit 0 set
                // for Thumb, and the call is pushed as active. After the call, if the runtime is
                // unwinding and cannot resume at this address, the routine returns at once with
                // its frame still in place.
                ctx.R14 = 0x020C1553u;
                Recomp.PushActiveCall(0x020C1552u);
                Funcs.FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1552u)) return;
            }
        L_0x020C1552:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1540u, 4, true);
            // The count is reloaded from SP+32 because the call may have changed R0.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R5 = 0u;
            {
                var _a = ctx.R0;
                var _b = 0U;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // BLE is a signed test. Since the count holds only 20 bits, it branches only when the
            // count is 0, and then it skips the loop and acts on whatever the index slots hold.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1626u, true);
                goto L_0x020C1626; // BLE
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1540u, 3, true) + CPUTiming.FetchCycles(0x020C1560u, 1, true);
            // R7 = R4 + 116 (68 + 48). The words at R4+116, +120 and +124 are matched against each
            // entry's words at offsets 0, 4 and 8.
            ctx.R7 = ctx.R4;
            ctx.R7 = (uint)((uint)(ctx.R7)) + (uint)(68u);
            ctx.R7 = (uint)((uint)(ctx.R7)) + (uint)(48u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1620u, true);
            goto L_0x020C1620; // B
        L_0x020C1562:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1560u, 15, true) + CPUTiming.FetchCycles(0x020C1580u, 9, true);
            // This is the loop head. Checking for events on each pass lets scheduled events run
            // during long tables.
            Recomp.NoteBlock(ctx, 0x020C1562u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C1562u);
            // Entries are 12 bytes apart, so index 3 starts at R6 + 36.
            ctx.R0 = 12u;
            ctx.R3 = ctx.R5;
            ctx.R3 = (uint)((uint)(ctx.R0)) * (uint)((uint)(ctx.R3));
            ctx.R2 = ctx.R6 + ctx.R3;
            // The offset-4 difference is stored at SP+36 as a 64-bit value, with its sign word
            // from ASR #31 at SP+40. For example, -5 gets a high word of 0xFFFFFFFF and 5 gets 0.
            ctx.R1 = Loads.Word(ctx.R2 + 4u);
            ctx.R0 = Loads.Word(ctx.R7 + 4u);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.R0 = _r;
            }
            Memory.Write32(ctx.R13 + 36u, (uint)(ctx.R0));
            ctx.R0 = (uint)((int)(ctx.R0) >> 31);
            Memory.Write32(ctx.R13 + 40u, (uint)(ctx.R0));
            // The offset-0 difference is stored the same way, at SP+44 and SP+48.
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R3);
            ctx.R0 = Loads.Word(ctx.R7);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.R0 = _r;
            }
            Memory.Write32(ctx.R13 + 44U, (uint)(ctx.R0));
            ctx.R0 = (uint)((int)(ctx.R0) >> 31);
            Memory.Write32(ctx.R13 + 48U, (uint)(ctx.R0));
            // The offset-8 difference is passed directly. R0:R1 and R2:R3 both receive the same
            // sign-extended value, with the low word in R0 and R2.
            ctx.R1 = Loads.Word(ctx.R2 + 8u);
            ctx.R0 = Loads.Word(ctx.R7 + 8u);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.R0 = _r;
            }
            ctx.R1 = (uint)((int)(ctx.R0) >> 31);
            ctx.R2 = ctx.R0;
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            {
                ctx.R14 = 0x020C1593u;
                Recomp.PushActiveCall(0x020C1592u);
                // The 64-bit result comes back in R0:R1 as low:high.
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1592u)) return;
            }
        L_0x020C1592:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1580u, 7, true) + CPUTiming.FetchCycles(0x020C15A0u, 1, true);
            // The result is parked at SP+52 (low) and SP+20 (high) because the next two calls
            // overwrite R0 to R3.
            Memory.Write32(ctx.R13 + 52u, (uint)(ctx.R0));
            Memory.Write32(ctx.R13 + 20u, (uint)(ctx.R1));
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            ctx.R1 = Loads.Word(ctx.R13 + 48u);
            ctx.R2 = ctx.R0;
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            {
                ctx.R14 = 0x020C15A3u;
                Recomp.PushActiveCall(0x020C15A2u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C15A2u)) return;
            }
        L_0x020C15A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C15A0u, 8, true);
            // The offset-0 result is stored at SP+56 and SP+12.
            Memory.Write32(ctx.R13 + 56u, (uint)(ctx.R0));
            Memory.Write32(ctx.R13 + 12u, (uint)(ctx.R1));
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R1 = Loads.Word(ctx.R13 + 40u);
            ctx.R2 = ctx.R0;
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            {
                ctx.R14 = 0x020C15B3u;
                Recomp.PushActiveCall(0x020C15B2u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C15B2u)) return;
            }
        L_0x020C15B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C15A0u, 7, true) + CPUTiming.FetchCycles(0x020C15C0u, 16, true) + CPUTiming.FetchCycles(0x020C15E0u, 16, true) + CPUTiming.FetchCycles(0x020C1600u, 4, true);
            Memory.Write32(ctx.R13 + 60u, (uint)(ctx.R0));
            Memory.Write32(ctx.R13 + 92u, (uint)(ctx.R1));
            // Each 64-bit result is rounded and narrowed. The code adds 2 << 10 = 2048 to the low
            // word, carries into the high word with ADC, then forms (low >> 12) | (high << 20),
            // which is bits 12 to 43. For example, low 0x3800 and high 0 give (0x3800 + 0x800) >>
            // 12 = 4.
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)10);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.R0 = _r;
            }
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1798u);
            ctx.R1 = 0u;
            // This ADC adds only the carry. For example, low 0xFFFFF900 plus 0x800 wraps to 0x100
            // with C set, so the high word grows by 1.
            ctx.R2 = (uint)((uint)(ctx.R2)) + (uint)((uint)(ctx.R1)) + ((uint)(ctx.C ? 1u : 0u));
            ctx.R0 = (uint)((uint)(ctx.R0)) >> (int)((int)12);
            ctx.R1 = (uint)((uint)(ctx.R2)) << (int)((int)20);
            Memory.Write32(ctx.R13 + 96u, (uint)(ctx.R0));
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R13 + 96u, (uint)(ctx.R0));
            ctx.R0 = 2u;
            Memory.Write32(ctx.R13 + 20u, (uint)(ctx.R2));
            // The second rounding works the same way on the offset-0 result. Its updated high word
            // is written back to SP+12.
            ctx.R1 = Loads.Word(ctx.R13 + 56u);
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)10);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.R0 = _r;
            }
            ctx.R2 = Loads.Word(ctx.R13 + 12u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1798u);
            ctx.R1 = 0u;
            ctx.R2 = (uint)((uint)(ctx.R2)) + (uint)((uint)(ctx.R1)) + ((uint)(ctx.C ? 1u : 0u));
            Memory.Write32(ctx.R13 + 12u, (uint)(ctx.R2));
            ctx.R1 = (uint)((uint)(ctx.R2)) << (int)((int)20);
            ctx.R2 = (uint)((uint)(ctx.R0)) >> (int)((int)12);
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R0 = 2u;
            // The third rounding handles the offset-4 result, with the carry added into the high
            // word reloaded from SP+92.
            ctx.R1 = Loads.Word(ctx.R13 + 60u);
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)10);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1798u);
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R13 + 92u);
            ctx.R0 = (uint)((uint)(ctx.R0)) + (uint)((uint)(ctx.R1)) + ((uint)(ctx.C ? 1u : 0u));
            Memory.Write32(ctx.R13 + 92u, (uint)(ctx.R0));
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)20);
            ctx.R1 = (uint)((uint)(ctx.R3)) >> (int)((int)12);
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 96u);
            // The three rounded values are added into R0, the sum for this entry, using 32-bit
            // wrapping arithmetic.
            ctx.R1 = (uint)((uint)(ctx.R2)) + (uint)((uint)(ctx.R1));
            ctx.R0 = (uint)((uint)(ctx.R0)) + (uint)((uint)(ctx.R1));
            // The comparison is signed against the best sum so far. A strictly smaller sum becomes
            // the new best.
            ctx.R1 = Loads.Word(ctx.R13 + 108u);
            {
                var _a = ctx.R0;
                var _b = ctx.R1;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1614u, true); // BGE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1600u, 6, true);
                // On a new best, the old best sum and index move down to the second-best slots,
                // SP+112 and SP+104, before SP+108 and SP+100 take the new sum and the index in
                // R5.
                Memory.Write32(ctx.R13 + 112u, (uint)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R13 + 100u);
                Memory.Write32(ctx.R13 + 108u, (uint)(ctx.R0));
                Memory.Write32(ctx.R13 + 104u, (uint)(ctx.R1));
                Memory.Write32(ctx.R13 + 100u, (uint)(ctx.R5));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C161Eu, true);
                goto L_0x020C161E; // B
            }
        L_0x020C1614:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1600u, 3, true);
            // A sum that ties or exceeds the best is then compared with the second-best sum. Only
            // a strictly smaller sum replaces the second-best sum and index, so ties keep the
            // earlier entry.
            ctx.R1 = Loads.Word(ctx.R13 + 112u);
            {
                var _a = ctx.R0;
                var _b = ctx.R1;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C161Eu, true); // BGE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1600u, 2, true);
                Memory.Write32(ctx.R13 + 112u, (uint)(ctx.R0));
                Memory.Write32(ctx.R13 + 104u, (uint)(ctx.R5));
            }
        L_0x020C161E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1600u, 1, true);
            // R5 is the entry index, and it advances once per pass.
            ctx.R5 = (uint)((uint)(ctx.R5)) + (uint)(1u);
        L_0x020C1620:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1620u, 3, true);
            // The loop continues while R5 < count in a signed comparison.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            {
                var _a = ctx.R5;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1562u, true);
                goto L_0x020C1562; // BLT
            }
        L_0x020C1626:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1620u, 12, true);
            // The second-best index is stored as the low 16 bits into the halfword at R4+458,
            // which the state-1 path later reads back.
            ctx.R0 = Loads.Word(ctx.R13 + 104u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C179Cu);
            ctx.R7 = 458u;
            ctx.R1 = 12u;
            Memory.Write16((ctx.R4 + ctx.R7), (ushort)(ctx.R0));
            ctx.R2 = Loads.Word(ctx.R13 + 100u);
            ctx.R0 = ctx.R4;
            // Best index * 12 + table base gives the address of the best entry. FUN_020BF1B8
            // receives the object in R0, that entry in R1 and 1 in R2.
            ctx.R1 = (uint)((uint)(ctx.R2)) * (uint)((uint)(ctx.R1));
            {
                var _a = ctx.R6;
                var _b = ctx.R1;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            ctx.R2 = 1u;
            {
                var _r = 1U;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                // R5 = 1 is reused after the call to build the offset 256.
                ctx.R5 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8u, true);
            {
                ctx.R14 = 0x020C163Fu;
                Recomp.PushActiveCall(0x020C163Eu);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C163Eu)) return;
            }
        L_0x020C163E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1620u, 1, true) + CPUTiming.FetchCycles(0x020C1640u, 9, true);
            ctx.R0 = 1u;
            // 1 + 255 = 256. The code clears bit 4 (mask ~16) of the word at R4+256 and writes it
            // back.
            ctx.R0 = (uint)((uint)(ctx.R0)) + (uint)(255U);
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R0));
            ctx.R0 = 16u;
            ctx.R1 = (uint)((uint)(ctx.R1)) & (uint)(~(uint)((uint)(ctx.R0)));
            ctx.R5 = (uint)((uint)(ctx.R5)) + (uint)(255U);
            Memory.Write32((ctx.R4 + ctx.R5), (uint)(ctx.R1));
            ctx.R1 = 2u;
            {
                // R0 = 458 - 6 = 452 and R1 = 2, so the shared store at 0x020C178C sets the state
                // to 2.
                var _a = ctx.R7;
                var _b = 6U;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C178Cu, true);
            goto L_0x020C178C; // B
        L_0x020C1652:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1640u, 7, true) + CPUTiming.FetchCycles(0x020C1660u, 9, true);
            // Setup for state 1: the same header at R4+444 supplies the entry count (low 20 bits,
            // at SP+28) and the table base (header + 20, in R5). R6 starts as the index at 0.
            ctx.R0 = ctx.R7;
            ctx.R0 = (uint)((uint)(ctx.R0)) - (uint)(8u);
            ctx.R5 = Loads.Word((ctx.R4 + ctx.R0));
            ctx.R6 = 0u;
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            ctx.R5 = (uint)((uint)(ctx.R5)) + (uint)(20u);
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)12);
            ctx.R0 = (uint)((uint)(ctx.R0)) >> (int)((int)12);
            Memory.Write32(ctx.R13 + 28u, (uint)(ctx.R0));
            ctx.R0 = 0u;
            // SP+24 counts the collected candidates, starting at 0.
            Memory.Write32(ctx.R13 + 24u, (uint)(ctx.R0));
            // 2 << 11 = 4096, the upper bound for the candidate sum, kept at SP+84.
            ctx.R0 = 2u;
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)11);
            Memory.Write32(ctx.R13 + 84u, (uint)(ctx.R0));
            // 452 - 42 = 410, the largest allowed absolute difference at offset 4.
            ctx.R7 = (uint)((uint)(ctx.R7)) - (uint)(42u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C16FCu, true);
            goto L_0x020C16FC; // B
        L_0x020C1672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1660u, 7, true);
            // This is the candidate loop head, with an event check on each pass like the first
            // scan.
            Recomp.NoteBlock(ctx, 0x020C1672u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020C1672u);
            ctx.R0 = 12u;
            {
                var _a = ctx.R6;
                var _b = ctx.R0;
                var _r = unchecked(_a * _b);
                ctx.R0 = _r;
            }
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R0 + 4u);
            // The code takes the absolute value of the entry's offset-4 word minus R4+120 by
            // negating a negative result. For example, 100 - 600 = -500 becomes 500, which exceeds
            // 410 and skips the entry.
            ctx.R1 = Loads.Word(ctx.R4 + 120u);
            {
                var _a = ctx.R2;
                var _b = ctx.R1;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.R1 = _r;
            }
            if (!ctx.N)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1682u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1680u, 1, true);
                ctx.R1 = 0u - ctx.R1;
            }
        L_0x020C1682:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1680u, 2, true);
            {
                var _a = ctx.R1;
                var _b = ctx.R7;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // The test is a signed greater-than, so a difference of exactly 410 is still checked
            // further.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C16FAu, true);
                goto L_0x020C16FA; // BGT
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1680u, 13, true) + CPUTiming.FetchCycles(0x020C16A0u, 1, true);
            // The offset-8 difference is saved at SP+64 and SP+68 as a 64-bit value. Unlike the
            // first scan, offset 4 is only range-tested and is not added to the sum.
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            ctx.R1 = Loads.Word(ctx.R4 + 124u);
            {
                var _a = ctx.R2;
                var _b = ctx.R1;
                var _r = (_a - _b);
                ctx.R1 = _r;
            }
            Memory.Write32(ctx.R13 + 64u, (uint)(ctx.R1));
            ctx.R1 = (uint)((int)(ctx.R1) >> 31);
            Memory.Write32(ctx.R13 + 68u, (uint)(ctx.R1));
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 116u);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.R0 = _r;
            }
            // The offset-0 difference against R4+116 goes through FUN_020185C8 first. Its result
            // is saved at SP+72 and SP+4.
            ctx.R1 = (uint)((int)(ctx.R0) >> 31);
            ctx.R2 = ctx.R0;
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            {
                ctx.R14 = 0x020C16A3u;
                Recomp.PushActiveCall(0x020C16A2u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C16A2u)) return;
            }
        L_0x020C16A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C16A0u, 8, true);
            Memory.Write32(ctx.R13 + 72u, (uint)(ctx.R0));
            Memory.Write32(ctx.R13 + 4u, (uint)(ctx.R1));
            ctx.R0 = Loads.Word(ctx.R13 + 64u);
            ctx.R1 = Loads.Word(ctx.R13 + 68u);
            ctx.R2 = ctx.R0;
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            {
                ctx.R14 = 0x020C16B3u;
                Recomp.PushActiveCall(0x020C16B2u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C16B2u)) return;
            }
        L_0x020C16B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C16A0u, 7, true) + CPUTiming.FetchCycles(0x020C16C0u, 16, true) + CPUTiming.FetchCycles(0x020C16E0u, 3, true);
            // The offset-8 result is kept in R12:R3 so that R0 to R2 can be reused for rounding.
            ctx.R12 = ctx.R0;
            ctx.R3 = ctx.R1;
            // Both results are rounded with +2048 and an ADC carry, then narrowed to bits 12 to
            // 43, as in the first scan, and added together.
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R13 + 72u);
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)10);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.R2 = _r;
            }
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1798u);
            ctx.R0 = 0u;
            ctx.R1 = (uint)((uint)(ctx.R1)) + (uint)((uint)(ctx.R0)) + ((uint)(ctx.C ? 1u : 0u));
            Memory.Write32(ctx.R13 + 4u, (uint)(ctx.R1));
            ctx.R0 = (uint)((uint)(ctx.R1)) << (int)((int)20);
            ctx.R1 = (uint)((uint)(ctx.R2)) >> (int)((int)12);
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = 2u;
            ctx.R2 = ctx.R12;
            ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)10);
            {
                var _a = ctx.R2;
                var _b = ctx.R0;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.R2 = _r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C1798u);
            ctx.R0 = 0u;
            ctx.R3 = (uint)((uint)(ctx.R3)) + (uint)((uint)(ctx.R0)) + ((uint)(ctx.C ? 1u : 0u));
            ctx.R0 = (uint)((uint)(ctx.R3)) << (int)((int)20);
            ctx.R2 = (uint)((uint)(ctx.R2)) >> (int)((int)12);
            ctx.R2 = ctx.R2 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 84u);
            ctx.R1 = (uint)((uint)(ctx.R1)) + (uint)((uint)(ctx.R2));
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // A sum of 4096 or more rejects the entry, so only sums below 4096 are collected.
            if (ctx.N == ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C16FAu, true); // BGE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C16E0u, 10, true);
                // The old count is loaded twice. One copy is incremented and saved, and the other,
                // times 4, is the slot for this entry's index in the array at SP+116.
                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                ctx.R1 = (uint)((uint)(ctx.R1)) + (uint)(1u);
                Memory.Write32(ctx.R13 + 24u, (uint)(ctx.R1));
                ctx.R0 = (uint)((uint)(ctx.R0)) << (int)((int)2);
                ctx.R1 = (uint)(ctx.R13 + 116u);
                Memory.Write32(ctx.R1 + ctx.R0, (uint)(ctx.R6));
                // Collection stops at the 8th candidate, because the array at SP+116 to SP+147 has
                // room for exactly 8 words.
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                {
                    var _a = ctx.R0;
                    var _b = 8U;
                    var _r = (_a - _b);
                    ctx.Z = _r == 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1702u, true);
                    goto L_0x020C1702; // BEQ
                }
            }
        L_0x020C16FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C16E0u, 1, true);
            // R6 advances, then the loop runs while R6 < entry count in a signed comparison.
            ctx.R6 = (uint)((uint)(ctx.R6)) + (uint)(1u);
        L_0x020C16FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C16E0u, 2, true) + CPUTiming.FetchCycles(0x020C1700u, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            {
                var _a = ctx.R6;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1672u, true);
                goto L_0x020C1672; // BLT
            }
        L_0x020C1702:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1700u, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C179Cu);
            ctx.R7 = 458u;
            ctx.R0 = 12u;
            // R6 becomes the byte offset (index * 12) of the entry whose index is currently stored
            // at R4+458. The 12 in R0 is used as the multiplier.
            ctx.R1 = Loads.SignedHalfword((ctx.R4 + ctx.R7));
            {
                var _a = ctx.R1;
                var _b = 0U;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R6 = _r;
            }
            {
                var _a = ctx.R0;
                var _b = ctx.R6;
                var _r = unchecked(_a * _b);
                ctx.R6 = _r;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C17A0u);
            // FUN_020BF184 receives this fixed address and the candidate count. Its R0 result is
            // used as a slot number in the candidate array.
            ctx.R0 = 34739496u;
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF184u, true);
            {
                ctx.R14 = 0x020C1715u;
                Recomp.PushActiveCall(0x020C1714u);
                Funcs.FUN_020BF184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1714u)) return;
            }
        L_0x020C1714:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1700u, 6, true) + CPUTiming.FetchCycles(0x020C1720u, 2, true);
            // The slot number is scaled by 4 to index the array at SP+116. For example, a result
            // of 2 reads SP+124.
            ctx.R1 = (uint)((uint)(ctx.R0)) << (int)((int)2);
            ctx.R0 = (uint)(ctx.R13 + 116u);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // The chosen entry index replaces the one at R4+458, but R6 still holds the offset of
            // the previous one.
            Memory.Write16((ctx.R4 + ctx.R7), (ushort)(ctx.R0));
            // The code computes the neighbours idx-1 and idx+1 with wrap-around over the full
            // entry count. For example, with 5 entries, idx 0 gives previous 4 and next 1.
            ctx.R1 = ctx.R0 - 1u;
            ctx.R2 = ctx.R0 + 1u;
            {
                var _r = ctx.R0;
                ctx.Z = _r == 0;
            }
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1728u, true); // BNE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1720u, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28u);
                ctx.R1 = ctx.R1 - 1u;
            }
        L_0x020C1728:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1720u, 4, true);
            // When idx is the last index, next wraps to 0. For example, with 5 entries, idx 4
            // gives next 0 and previous 3.
            ctx.R3 = Loads.Word(ctx.R13 + 28u);
            ctx.R3 = ctx.R3 - 1u;
            {
                var _a = ctx.R0;
                var _b = ctx.R3;
                var _r = (_a - _b);
                ctx.Z = _r == 0;
            }
            if (!ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1732u, true); // BNE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1720u, 1, true);
                ctx.R2 = 0u;
            }
        L_0x020C1732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1720u, 7, true) + CPUTiming.FetchCycles(0x020C1740u, 2, true);
            // R7 holds the next neighbour's byte offset, and SP+76 keeps the previous neighbour's
            // offset for the later choice.
            ctx.R0 = 12u;
            ctx.R7 = ctx.R2;
            ctx.R7 = (uint)((uint)(ctx.R0)) * (uint)((uint)(ctx.R7));
            ctx.R0 = (uint)((uint)(ctx.R1)) * (uint)((uint)(ctx.R0));
            Memory.Write32(ctx.R13 + 76u, (uint)(ctx.R0));
            // FUN_020C17A4 receives the previous neighbour's entry in R0 and the entry from the
            // old R4+458 index in R1.
            ctx.R0 = ctx.R5 + ctx.R0;
            {
                var _a = ctx.R5;
                var _b = ctx.R6;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C17A4u, true);
            {
                ctx.R14 = 0x020C1745u;
                Recomp.PushActiveCall(0x020C1744u);
                Funcs.FUN_020C17A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1744u)) return;
            }
        L_0x020C1744:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1740u, 5, true);
            // The first result is saved at SP+80, because the second call with the next
            // neighbour's entry overwrites R0.
            Memory.Write32(ctx.R13 + 80u, (uint)(ctx.R0));
            ctx.R0 = ctx.R5 + ctx.R7;
            {
                var _a = ctx.R5;
                var _b = ctx.R6;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C17A4u, true);
            {
                ctx.R14 = 0x020C174Fu;
                Recomp.PushActiveCall(0x020C174Eu);
                Funcs.FUN_020C17A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C174Eu)) return;
            }
        L_0x020C174E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1740u, 3, true);
            // If the previous neighbour's result is greater in a signed comparison, that neighbour
            // is chosen. Otherwise, including ties, the next neighbour is chosen.
            ctx.R1 = Loads.Word(ctx.R13 + 80u);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = (_a - _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C175Cu, true); // BLE
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1740u, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 76u);
                ctx.R0 = ctx.R4;
                {
                    var _a = ctx.R5;
                    var _b = ctx.R1;
                    var _r = unchecked(_a + _b);
                    ctx.C = _r < _a;
                    ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                    ctx.R1 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1760u, true);
                goto L_0x020C1760; // B
            }
        L_0x020C175C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1740u, 2, true);
            ctx.R0 = ctx.R4;
            {
                var _a = ctx.R5;
                var _b = ctx.R7;
                var _r = unchecked(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
        L_0x020C1760:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1760u, 3, true);
            {
                var _r = 1U;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                // FUN_020BF1B8 receives the object, the chosen neighbour's entry and 1, just like
                // the state-0 path does with its best entry.
                ctx.R2 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF1B8u, true);
            {
                ctx.R14 = 0x020C1767u;
                Recomp.PushActiveCall(0x020C1766u);
                Funcs.FUN_020BF1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C1766u)) return;
            }
        L_0x020C1766:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1760u, 10, true);
            // 1 << 8 = 256. The code clears bit 4 of the word at R4+256, as the state-0 path does.
            ctx.R1 = 1u;
            ctx.R1 = (uint)((uint)(ctx.R1)) << (int)((int)8);
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R1));
            ctx.R0 = 16u;
            ctx.R2 = (uint)((uint)(ctx.R2)) & (uint)(~(uint)((uint)(ctx.R0)));
            Memory.Write32((ctx.R4 + ctx.R1), (uint)(ctx.R2));
            // 256 + 196 = 452, so the state halfword is set to 2 directly here rather than through
            // the shared store.
            ctx.R0 = 2u;
            {
                var _a = ctx.R1;
                var _b = 196U;
                var _r = unchecked(_a + _b);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            Memory.Write16((ctx.R4 + ctx.R1), (ushort)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C178Eu, true);
            goto L_0x020C178E; // B
        L_0x020C177A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1760u, 2, true);
            // R0 still holds the object pointer from entry, because no instruction on the path
            // here changes it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3BCu, true);
            {
                ctx.R14 = 0x020C177Fu;
                Recomp.PushActiveCall(0x020C177Eu);
                Funcs.FUN_020BF3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C177Eu)) return;
            }
        L_0x020C177E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1760u, 1, true) + CPUTiming.FetchCycles(0x020C1780u, 1, true);
            {
                var _a = ctx.R0;
                var _b = 0U;
                var _r = (_a - _b);
                ctx.Z = _r == 0;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // A result of 0 or 4 sets the state to 1. Any other result returns and leaves the
            // state at 2, so the check repeats on later calls.
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C1786u, true); // BEQ
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1780u, 2, true);
                {
                    var _a = ctx.R0;
                    var _b = 4U;
                    var _r = (_a - _b);
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _a >= _b;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C178Eu, true);
                    goto L_0x020C178E; // BNE
                }
            }
        L_0x020C1786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1780u, 3, true);
            ctx.R0 = 113u;
            ctx.R1 = 1u;
            {
                // 113 << 2 = 452 with R1 = 1. The shared store below then writes 1 to the state
                // halfword.
                var _r = (uint)((uint)(ctx.R0)) << (int)((int)2);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = ((uint)(ctx.R0) & (1U << 30)) != 0;
                ctx.R0 = _r;
            }
        L_0x020C178C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C1780u, 1, true);
            // This store is shared by the state-0 path (writes 2) and the state-2 path (writes 1).
            // R0 holds 452 on both.
            Memory.Write16((ctx.R4 + ctx.R0), (ushort)(ctx.R1));
        L_0x020C178E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C1780u, 2, true);
            // Frees the 148-byte frame, so SP points at the saved registers again.
            ctx.R13 = ctx.R13 + (uint)(148u);
            uint _target;
            {
                #region POP {r4-r7, pc}
                uint _sp = ctx.R13;
                uint _sp_a = _sp;
                ctx.R4 = Memory.Read32(_sp_a);
                ctx.R5 = Memory.Read32(_sp_a + 4);
                ctx.R6 = Memory.Read32(_sp_a + 8);
                ctx.R7 = Memory.Read32(_sp_a + 12);
                _target = Memory.Read32(_sp_a + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_a, 5, false);
                ctx.R13 = _sp + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
                // A popped address equal to the caller's return address ends the routine normally
                // through the epilogue.
                if ((_target & ~1u) == _fn_runtimeEntry) goto L_fn_return;
                // A popped address that names a block inside this routine continues at that
                // block's label.
                switch (_target & ~1u) {
                    case 0x020C152Au: goto L_0x020C152A;
                    case 0x020C1530u: goto L_0x020C1530;
                    case 0x020C1532u: goto L_0x020C1532;
                    case 0x020C1562u: goto L_0x020C1562;
                    case 0x020C1614u: goto L_0x020C1614;
                    case 0x020C161Eu: goto L_0x020C161E;
                    case 0x020C1620u: goto L_0x020C1620;
                    case 0x020C1626u: goto L_0x020C1626;
                    case 0x020C1652u: goto L_0x020C1652;
                    case 0x020C1672u: goto L_0x020C1672;
                    case 0x020C1682u: goto L_0x020C1682;
                    case 0x020C16FAu: goto L_0x020C16FA;
                    case 0x020C16FCu: goto L_0x020C16FC;
                    case 0x020C1702u: goto L_0x020C1702;
                    case 0x020C1728u: goto L_0x020C1728;
                    case 0x020C1732u: goto L_0x020C1732;
                    case 0x020C175Cu: goto L_0x020C175C;
                    case 0x020C1760u: goto L_0x020C1760;
                    case 0x020C177Au: goto L_0x020C177A;
                    case 0x020C1786u: goto L_0x020C1786;
                    case 0x020C178Cu: goto L_0x020C178C;
                    case 0x020C178Eu: goto L_0x020C178E;
                }
                // The unsigned subtraction makes addresses below 0x020C1516 wrap to large values,
                // so the test matches only 0x020C1516 to 0x020C17A3. Any target in that range that
                // has no label raises a jump error.
                if ((_target & ~1u) - 0x020C1516u < 0x28Eu)
                    throw Recomp.JumpError("FUN_020C1514", 0x020C1790u, _target);
                // Any other target is taken as an indirect jump, and TailJump then completes the
                // return using the LR saved before the jump.
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _lr, _fn_runtimeEntry);
                #endregion
            }
        // The Thumb state bit (CPSR bit 5) follows bit 0 of the popped return address, so the
        // caller runs in the instruction set its return address encodes.
        L_fn_return:
            #region Epilogue
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((uint)(_target) & 0x00000001u) << 5), 0xFF);
            #endregion
        }
    }
}
