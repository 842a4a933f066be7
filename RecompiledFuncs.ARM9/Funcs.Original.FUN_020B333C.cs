/*
 * Draws four rows of two spans each, using two signed-halfword tables at 0x020F0B18 and 0x020F0B00
 * indexed by R0, with R1 as a variant and R2 as a split offset. Each row picks a split point
 * between a left edge from the first table and a right edge 50 units later, then calls
 * FUN_0202AD90 once for each non-empty side, with values derived from R1. Before each of these
 * calls, FUN_02059D88 is called with 2, and its result's word at +8 becomes FUN_0202AD90's first
 * argument. Locals live in a 32-byte area below the six pushed registers, so stack offsets 0 to 28
 * stay valid for the whole loop.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B333C(RecompContext ctx)
        {
            // ── Entry guard (static, fallthrough block) ──
            Recomp.NoteEntry(0x020B333C);
            var _fnMask = ctx.R14 & ~1u; // mask Thumb bit for comparison

            // ── Pending resume dispatch (re-entry support) ──
            if (Recomp.HasPendingResume)
            {
                // Re-entry after an unwind jumps straight to the saved block address, skipping the
                // prologue, so the frame and the slots at sp+8..28 must already hold the values
                // the first pass stored.
                if (Recomp.TakePendingResume(0x020B337A)) goto L_020B337A;
                if (Recomp.TakePendingResume(0x020B3386)) goto L_020B3386;
                if (Recomp.TakePendingResume(0x020B3388)) goto L_020B3388;
                if (Recomp.TakePendingResume(0x020B3390)) goto L_020B3390;
                if (Recomp.TakePendingResume(0x020B3392)) goto L_020B3392;
                if (Recomp.TakePendingResume(0x020B339C)) goto L_020B339C;
                if (Recomp.TakePendingResume(0x020B33A2)) goto L_020B33A2;
                if (Recomp.TakePendingResume(0x020B33AC)) goto L_020B33AC;
                if (Recomp.TakePendingResume(0x020B33C0)) goto L_020B33C0;
                if (Recomp.TakePendingResume(0x020B33CA)) goto L_020B33CA;
                if (Recomp.TakePendingResume(0x020B33DE)) goto L_020B33DE;
            }

            // ── Block 0x020B333C ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3320, 2) + CPUTiming.FetchCycles(0x020B3340, 16) + CPUTiming.FetchCycles(0x020B3360, 13);
            Recomp.NoteBlock(ctx, 0x020B333C);
            // Pending scheduler events run at the start of a block once the cycle count reaches
            // NextEvent, before the block's own work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B333C);
            var _spOld = ctx.R13;
            var _stm = _spOld - (uint)24; /* STMDB (decrement-before) 6 */
            Memory.Write32(_stm, ctx.R3); Memory.Write32(_stm + 4, ctx.R4); Memory.Write32(_stm + 8, ctx.R5); Memory.Write32(_stm + 12, ctx.R6); Memory.Write32(_stm + 16, ctx.R7); Memory.Write32(_stm + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_stm, 6, true);
            ctx.R13 = _spOld - (uint)24;
            // Reserves 32 bytes: sp+0 and sp+4 are the two stack arguments to FUN_0202AD90, and
            // sp+8..28 hold the six per-call constants computed below.
            ctx.R13 = ctx.R13 - (uint)32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B33E8);
            ctx.R3 = 0x020F0B18;
            ctx.R0 = ctx.R0 << 1;
            // R0 was doubled to make a halfword index, so this sign-extends first-table entry R0,
            // the left edge, into R3.
            ctx.R3 = SignedHalfword(ctx.R3 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B33EC);
            ctx.R5 = 0x020F0B00;
            ctx.R4 = 0;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R5 = ctx.R1;
            ctx.R5 = ctx.R5 + (uint)9;
            ctx.R5 = ctx.R5 << 24;
            // The shift pair keeps only the low byte, so R1 = 250 gives (250+9) & 0xFF = 3, stored
            // at sp+20 as the first span's value.
            ctx.R5 = ctx.R5 >> 24;
            Memory.Write32(ctx.R13 + 20, ctx.R5);
            ctx.R5 = ctx.R4;
            Memory.Write32(ctx.R13 + 8, ctx.R3);
            ctx.R3 = 13;
            // R5 is zero here, so this reads second-table entry R0 with sign extension.
            ctx.R0 = SignedHalfword(ctx.R0 + ctx.R5);
            var _product = ctx.R1 * ctx.R3;
            ctx.R3 = _product;
            // Base for the third argument, second-table entry + R1*13 in wrapping uint arithmetic,
            // stored at sp+24; each row later adds its index R4.
            ctx.R0 = ctx.R0 + ctx.R3;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R1 + (uint)6;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8);
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + (uint)50;
            // Right edge = left edge + 50, stored at sp+16.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + ctx.R2;
            // Split point = left edge + R2, stored at sp+12.
            Memory.Write32(ctx.R13 + 12, ctx.R0);

            L_020B337A:
            // ── Block 0x020B337A ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3360, 3) + CPUTiming.FetchCycles(0x020B3380);
            Recomp.NoteBlock(ctx, 0x020B337A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B337A);
            ctx.R7 = Word(ctx.R13 + 8);
            ctx.R5 = Word(ctx.R13 + 16);
            // Only rows 0 and 3 take the next two adjustments, narrowing the span by one at each
            // end; rows 1 and 2 keep the full edges.
            var _test0 = ctx.R4; ctx.Z = _test0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3386); goto L_020B3386; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380, 2);
            var _cmp0 = ctx.R4 - (uint)3; ctx.Z = _cmp0 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3388); goto L_020B3388; }

            L_020B3386:
            // ── Block 0x020B3386 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380);
            ctx.R7 = ctx.R7 + (uint)1;

            L_020B3388:
            // ── Block 0x020B3388 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380, 2);
            var _test1 = ctx.R4; ctx.Z = _test1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3390); goto L_020B3390; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380, 2);
            var _cmp1 = ctx.R4 - (uint)3; ctx.Z = _cmp1 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3392); goto L_020B3392; }

            L_020B3390:
            // ── Block 0x020B3390 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380);
            ctx.R5 = ctx.R5 - (uint)1;

            L_020B3392:
            // ── Block 0x020B3392 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380, 4);
            // Signed compare: R6 becomes max(left, split). With left 10 and R2 = 20, the split is
            // 30 and R6 = 30; with R2 = -5 the split is 5 and R6 stays 10.
            ctx.R0 = Word(ctx.R13 + 12); ctx.R6 = ctx.R7; var _lhs0 = ctx.R7; var _rhs0 = ctx.R0; var _res0 = _lhs0 - _rhs0; ctx.N = (int)_res0 < 0; ctx.Z = _res0 == 0; ctx.V = (int)((_lhs0 ^ _rhs0) & (_lhs0 ^ _res0)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B339C); goto L_020B339C; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380);
            ctx.R6 = ctx.R0;

            L_020B339C:
            // ── Block 0x020B339C ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3380, 2);
            var _lhs1 = ctx.R5; var _rhs1 = ctx.R6; var _res1 = _lhs1 - _rhs1; ctx.N = (int)_res1 < 0; ctx.V = (int)((_lhs1 ^ _rhs1) & (_lhs1 ^ _res1)) < 0;
            // Then R6 is clamped to the right edge, giving R6 = min(right, max(left, split)); with
            // left 10 and R2 = 70, R6 = min(60, 80) = 60.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B33A2); goto L_020B33A2; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33A0);
            ctx.R6 = ctx.R5;

            L_020B33A2:
            // ── Block 0x020B33A2 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33A0, 2);
            var _lhs2 = ctx.R6; var _rhs2 = ctx.R7; var _res2 = _lhs2 - _rhs2; ctx.N = (int)_res2 < 0; ctx.C = _lhs2 >= _rhs2; ctx.V = (int)((_lhs2 ^ _rhs2) & (_lhs2 ^ _res2)) < 0;
            // The first span [R7, R6] is skipped only when R6 < R7 (signed), which can happen in
            // rows 0 and 3 where R7 was raised; an equal pair still produces a call.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B33C0); goto L_020B33C0; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33A0, 3);
            var _imm0 = 2u;
            ctx.N = (int)_imm0 < 0; ctx.Z = _imm0 == 0; ctx.R0 = _imm0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88); ctx.R14 = 0x020B33ADu;
            Recomp.PushActiveCall(0x020B33ACu);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            // When an unwind is in progress and cannot resume at this call's return point, the
            // function leaves at once without restoring registers or the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B33ACu)) { return; }

            L_020B33AC:
            // ── Block 0x020B33AC ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33A0, 10);
            ctx.R2 = Word(ctx.R13 + 24); ctx.R1 = Word(ctx.R13 + 20);
            // Stack arguments: the span end and the first span's byte value from sp+20.
            Memory.Write32(ctx.R13, ctx.R6); Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = Word(ctx.R0 + 8);
            ctx.R1 = 32;
            ctx.R2 = ctx.R4 + ctx.R2;
            // A flag-setting move of R7, the span start, into R3 as the fourth argument.
            var _addend0 = ctx.R7; var _addImm0 = 0u; var _sum0 = _addend0 + _addImm0;
            ctx.N = (int)_sum0 < 0; ctx.Z = _sum0 == 0; ctx.C = _sum0 < _addend0;
            ctx.V = (int)((_addend0 ^ _sum0) & (_addImm0 ^ _sum0)) < 0;
            ctx.R3 = _sum0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD90); ctx.R14 = 0x020B33C1u;
            Recomp.PushActiveCall(0x020B33C0u);
            Funcs.FUN_0202AD90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B33C0u)) { return; }

            L_020B33C0:
            // ── Block 0x020B33C0 ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33C0, 2);
            var _lhs3 = ctx.R6; var _rhs3 = ctx.R5; var _res3 = _lhs3 - _rhs3; ctx.N = (int)_res3 < 0; ctx.C = _lhs3 >= _rhs3; ctx.V = (int)((_lhs3 ^ _rhs3) & (_lhs3 ^ _res3)) < 0;
            // The second span [R6, R5] runs only when R6 < R5 (signed), so a split clamped to the
            // right edge drops it. With left 10, R2 = 20 on row 1, the two calls cover 10..30 and
            // 30..60.
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B33DE); goto L_020B33DE; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33C0, 3);
            var _imm1 = 2u;
            ctx.N = (int)_imm1 < 0; ctx.Z = _imm1 == 0; ctx.R0 = _imm1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88); ctx.R14 = 0x020B33CBu;
            Recomp.PushActiveCall(0x020B33CAu);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B33CAu)) { return; }

            L_020B33CA:
            // ── Block 0x020B33CA ──
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33C0, 10);
            ctx.R2 = Word(ctx.R13 + 24); ctx.R1 = Word(ctx.R13 + 28);
            // Same call shape as the first span, but ending at R5 and using the byte from sp+28,
            // (R1+6) & 0xFF.
            Memory.Write32(ctx.R13, ctx.R5); Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = Word(ctx.R0 + 8);
            ctx.R1 = 32;
            ctx.R2 = ctx.R4 + ctx.R2;
            var _addend1 = ctx.R6; var _addImm1 = 0u; var _sum1 = _addend1 + _addImm1;
            ctx.N = (int)_sum1 < 0; ctx.Z = _sum1 == 0; ctx.C = _sum1 < _addend1;
            ctx.V = (int)((_addend1 ^ _sum1) & (_addImm1 ^ _sum1)) < 0;
            ctx.R3 = _sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD90); ctx.R14 = 0x020B33DFu;
            Recomp.PushActiveCall(0x020B33DEu);
            Funcs.FUN_0202AD90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B33DEu)) { return; }

            L_020B33DE:
            // ── Block 0x020B33DE ──
            uint __retAddr;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B33C0) + CPUTiming.FetchCycles(0x020B33E0, 2);
                // Advances the row index; the flags mirror a CMP against 4.
                ctx.R4 = ctx.R4 + (uint)1; var _count = ctx.R4; var _countRes = _count - (uint)4; ctx.N = (int)_countRes < 0; ctx.Z = _countRes == 0; ctx.C = _count >= (uint)4; ctx.V = (int)((_count ^ (uint)4) & (_count ^ _countRes)) < 0;
                // Signed R4 < 4 loops back, so exactly rows 0 to 3 run on a normal pass.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B337A); goto L_020B337A; }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B33E0, 2);
                ctx.R13 = ctx.R13 + (uint)32;
                // Restores R3–R7 and reads the saved return address rather than writing it to the
                // PC directly, so the target can be dispatched below.
                var _spPop = ctx.R13; var _ldm = _spPop; ctx.R3 = Memory.Read32(_ldm); ctx.R4 = Memory.Read32(_ldm + 4); ctx.R5 = Memory.Read32(_ldm + 8); ctx.R6 = Memory.Read32(_ldm + 12); ctx.R7 = Memory.Read32(_ldm + 16); __retAddr = Memory.Read32(_ldm + 20); Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldm, 6, false);
                ctx.R13 = _spPop + (uint)24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__retAddr, (__retAddr & 1) != 0);
                // A return to the address the caller passed in R14 is the normal exit.
                if ((__retAddr & ~1u) == _fnMask) goto L_Return;
                // A popped address naming one of this function's own blocks is resumed in place;
                // 0x020B33DE re-enters the loop epilogue.
                switch (__retAddr & ~1u)
                {
                    case 0x020B337A: goto L_020B337A;
                    case 0x020B3386: goto L_020B3386;
                    case 0x020B3388: goto L_020B3388;
                    case 0x020B3390: goto L_020B3390;
                    case 0x020B3392: goto L_020B3392;
                    case 0x020B339C: goto L_020B339C;
                    case 0x020B33A2: goto L_020B33A2;
                    case 0x020B33C0: goto L_020B33C0;
                    case 0x020B33DE: continue;
                }
                break;
            } while (true);

            // Any other address inside this function's range (0x020B333E up to 0x020B33EF) has no
            // block to land on and is reported as a jump error.
            if ((__retAddr & ~1u) - 0x020B333E < 0xB2u)
                throw Recomp.JumpError("FUN_020B333C", 0x020B33E6, __retAddr);
            // Addresses outside the function are handed to the indirect-jump machinery, then
            // TailJump receives the current R14 and the entry mask.
            var __fnAddr = ctx.R14; Recomp.IndirectJump(ctx, __retAddr); Recomp.TailJump(ctx, __fnAddr, _fnMask);

            L_Return:
            // ── Return: Thumb state follows the return address ──
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__retAddr & 1u) << 5, 0xFF);
        }
    }
}
