/*
 * Runs a Thumb routine against the emulated CPU context, adding fetch and memory cycles to
 * Scheduler as it goes and servicing events at block starts. It saves R3–R7 and LR, reserves 32
 * bytes of locals, then tests the word at 0x0211fa8c. If that word is nonzero, it only calls
 * FUN_0202156C with the second argument and returns. If it is zero, it sets the word to 1, calls
 * FUN_0201ADFC, FUN_0201AE24 eight times, FUN_0200392C, and resets four 380-byte blocks at
 * 0x0211fe40 before calling FUN_0202156C and FUN_02021BA8. Each call is wrapped in
 * Push/PopActiveCall, so an unwind can re-enter here through the pending-resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02021468(RecompContext ctx)
        {
            // The address is given in decimal (33690728 is 0x02021468), and the resume checks
            // below use the same form: for example, 33690750 is 0x0202147E.
            Recomp.NoteEntry(33690728u);
            // This is the caller's return address with the Thumb bit cleared. Both exits compare
            // the popped LR against it to choose between a plain return and a redirected jump.
            uint RETADDR_BASE = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control jumps straight to the label just after the call it
            // belongs to, skipping the prologue and its stack writes.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33690750u)) goto L_0202147e; if (Recomp.TakePendingResume(33690754u)) goto L_02021482; if (Recomp.TakePendingResume(33690770u)) goto L_02021492; if (Recomp.TakePendingResume(33690776u)) goto L_02021498; if (Recomp.TakePendingResume(33690788u)) goto L_020214a4; if (Recomp.TakePendingResume(33690790u)) goto L_020214a6; if (Recomp.TakePendingResume(33690800u)) goto L_020214b0; if (Recomp.TakePendingResume(33690876u)) goto L_020214fc; if (Recomp.TakePendingResume(33690908u)) goto L_0202151c; if (Recomp.TakePendingResume(33690914u)) goto L_02021522; if (Recomp.TakePendingResume(33690936u)) goto L_02021538; if (Recomp.TakePendingResume(33690946u)) goto L_02021542; if (Recomp.TakePendingResume(33690954u)) goto L_0202154a; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1460, 8, true);
            Recomp.NoteBlock(ctx, 0x0202_1468);
            // Events are serviced only at block entries, here and at the two loop heads, and only
            // once the accumulated cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202_1468);
            { var SP = ctx.R13; var __sa = SP - 24u;
            Memory.Write32(__sa, ctx.R3); Memory.Write32(__sa + 4u, ctx.R4);
            Memory.Write32(__sa + 8u, ctx.R5); Memory.Write32(__sa + 12u, ctx.R6);
            Memory.Write32(__sa + 16u, ctx.R7); Memory.Write32(__sa + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sa, 6, true);
            ctx.R13 = SP - 24u; }
            // The extra 32 bytes hold the incoming R0 at [sp] and R1 at [sp+4]; [sp+8]..[sp+28]
            // later hold the block offsets used by the second loop.
            ctx.R13 = ctx.R13 - 32u;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1550);
            ctx.R0 = 0x0211_fa8c;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0);
            { var r = ctx.R1; var m = 0u;
            // This sets flags as for a compare of the loaded word with zero. R0 still holds
            // 0x0211fa8c on the zero path, which the store at L_02021482 relies on.
            var d = r - m; ctx.N = (int)d < 0; ctx.Z = d == 0; ctx.C = r >= m;
            ctx.V = (int)((r ^ m) & (r ^ d)) < 0; }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021482, true); goto L_02021482; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1460, 3, true);
            // On the nonzero path, the second argument saved at [sp+4] is passed in R0.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202156c, true);
            // The return address is the label address with bit 0 set to mark Thumb state:
            // 0x0202147E | 1 = 0x0202147F.
            ctx.R14 = 0x0202147fu;
            Recomp.PushActiveCall(0x0202147eu);
            FUN_0202156C(ctx);
            // If an unwind is in progress and it does not resume at this call site, the method
            // returns at once without popping its frame.
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202147eu)) return;
            L_0202147e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_1460, 1, true) + CPUTiming.FetchCycles(0x0202_1480, 1, true);
            ctx.R13 = ctx.R13 + 32u;
            { var SP = ctx.R13; var __la = SP;
            // Registers are popped in the same order they were pushed. The sixth word is the saved
            // LR, which is used as the return target instead of being loaded into R14.
            ctx.R3 = Memory.Read32(__la); ctx.R4 = Memory.Read32(__la + 4u);
            ctx.R5 = Memory.Read32(__la + 8u); ctx.R6 = Memory.Read32(__la + 12u);
            ctx.R7 = Memory.Read32(__la + 16u); var __ret = Memory.Read32(__la + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__la, 6, false);
            ctx.R13 = SP + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            // A popped address that differs from the entry return address is first matched against
            // this method's own labels.
            if ((__ret & ~1u) != RETADDR_BASE) {
            switch (__ret & ~1u) { case 0x02021482: goto L_02021482; case 0x02021498: goto L_02021498; case 0x020214a6: goto L_020214a6; case 0x020214fc: goto L_020214fc; case 0x02021538: goto L_02021538; }
            // The unsigned subtraction makes this a range test. Addresses from 0x0202146A to
            // 0x0202156B (33690730 + 257) that match no label throw. Lower addresses wrap to large
            // values and fall through to IndirectJump.
            if ((__ret & ~1u) - 33690730u <= 257) throw Recomp.JumpError("FUN_02021468", 33690752u, __ret);
            uint RETADDR = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, RETADDR, RETADDR_BASE); }
            // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret & 1) << 5), 0xFF);
            }
            return;
            // The initialize path is entered with R0 = 0x0211fa8c from the test above.
            L_02021482:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1480, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1554);
            ctx.R7 = 0x0211_fa98;
            ctx.R1 = 1u;
            // Setting the guard word to 1 makes later calls see it nonzero and take the short
            // path.
            Memory.Write32(ctx.R0, ctx.R1);
            var _r = ctx.R7; var _o = 0u;
            var _s = _r + _o;
            ctx.C = _s < _r; ctx.V = (int)((_r ^ _s) & (_o ^ _s)) < 0;
            // R0 = 0x0211fa98 + 0, with add flags set, is the first argument to FUN_0201ADFC; R1 =
            // 0 is the second.
            ctx.R0 = _s;
            ctx.R1 = 0u;
            var _t = 0u;
            ctx.N = (int)_t < 0; ctx.Z = _t == 0;
            // R5, one of the registers saved in the prologue, serves as the loop counter across
            // the calls.
            ctx.R5 = _t;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201adfc, true);
            ctx.R14 = 0x02021493u;
            Recomp.PushActiveCall(0x02021492u);
            FUN_0201ADFC(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021492u)) return;
            L_02021492:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1480, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1558);
            ctx.R4 = 0x0211_fabc;
            // 48 is the stride between the eight addresses handed to FUN_0201AE24.
            ctx.R6 = 48u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020214a6, true);
            goto L_020214a6;
            L_02021498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1480, 4, true) + CPUTiming.FetchCycles(0x0202_14a0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202_1498);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202_1498);
            ctx.R1 = ctx.R5;
            var _v = ctx.R6 * ctx.R1;
            // R1 = 0x0211fabc + R5*48. For R5 = 3 that gives 0x0211fabc + 144 = 0x0211fb4c, while
            // R0 is 0x0211fa98 every time.
            ctx.R1 = _v;
            ctx.R0 = ctx.R7;
            var _x = ctx.R4; var _y = ctx.R1;
            var _z = _x + _y;
            ctx.N = (int)_z < 0; ctx.Z = _z == 0;
            ctx.C = _z < _x;
            ctx.V = (int)((_x ^ _z) & (_y ^ _z)) < 0;
            ctx.R1 = _z;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ae24, true);
            ctx.R14 = 0x020214a5u;
            Recomp.PushActiveCall(0x020214a4u);
            FUN_0201AE24(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020214a4u)) return;
            L_020214a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_14a0, 1, true);
            ctx.R5 = ctx.R5 + 1;
            L_020214a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_14a0, 2, true);
            var _aa = ctx.R5;
            var _ab = 8u;
            var _ac = _aa - _ab;
            ctx.N = (int)_ac < 0; ctx.Z = _ac == 0;
            ctx.C = _aa >= _ab;
            ctx.V = (int)((_aa ^ _ab) & (_aa ^ _ac)) < 0;
            // N != V means signed less-than, so the body runs for R5 = 0 through 7, making eight
            // calls.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02021498u, true); goto L_02021498; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_14a0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_155c);
            ctx.R0 = 0x0211_faa4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200392c, true);
            ctx.R14 = 0x020214b1u;
            Recomp.PushActiveCall(0x020214b0u);
            FUN_0200392C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020214b0u)) return;
            L_020214b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_14a0, 8, true) + CPUTiming.FetchCycles(0x0202_14c0, 16, true) + CPUTiming.FetchCycles(0x0202_14e0, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1560);
            ctx.R1 = 0x0211_fc40;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1550);
            ctx.R0 = 0x0211_fa8c;
            ctx.R7 = 95u;
            // Stores 0x0211fc40 at the guard word + 8, which is 0x0211fa94.
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            // Each offset is 95<<2 = 380 minus a constant, and the 380 written first is
            // overwritten at once. [sp+28] = 280, [sp+24] = 1 (a mask), [sp+20] = 280, [sp+16] =
            // 336, [sp+12] = 300, [sp+8] = 308.
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = ctx.R0 - 100u;
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = ctx.R0 - 100u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R0 - 44u;
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R0 - 80u;
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R6 = 95u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R0 - 72u;
            ctx.R7 = ctx.R7 << 2;
            ctx.R6 = ctx.R6 << 2;
            ctx.R4 = 0u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // R7 = 312 and R6 = 296 stay in registers, and R4 = 0 starts the block index at the
            // loop test.
            ctx.R7 = ctx.R7 - 68u;
            ctx.R6 = ctx.R6 - 84u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021538, true);
            goto L_02021538;
            L_020214fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_14e0, 2, true) + CPUTiming.FetchCycles(0x0202_1500, 14, true);
            Recomp.NoteBlock(ctx, 0x0202_14fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202_14fc);
            ctx.R0 = 95u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = ctx.R4;
            var _ad = ctx.R0 * ctx.R1;
            ctx.R1 = _ad;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1564);
            ctx.R0 = 0x0211_fe40;
            // R5 = 0x0211fe40 + R4*380. For R4 = 2 that is 0x0211fe40 + 760 = 0x02120138.
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // Clears the mask bit (bit 0) in the word at +280. The read and write offsets are both
            // 280, so the word is updated in place.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            var _ae = ctx.R0;
            var _af = 100u;
            var _ag = _ae + _af;
            ctx.N = (int)_ag < 0; ctx.Z = _ag == 0;
            ctx.C = _ag < _ae;
            ctx.V = (int)((_ae ^ _ag) & (_af ^ _ag)) < 0;
            // FUN_02006C5C receives the block base + 100.
            ctx.R0 = _ag;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006c5c, true);
            ctx.R14 = 0x0202151du;
            Recomp.PushActiveCall(0x0202151cu);
            FUN_02006C5C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202151cu)) return;
            L_0202151c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1500, 2, true) + CPUTiming.FetchCycles(0x0202_1520, 1, true);
            var _ah = ctx.R5;
            var _ai = 0u;
            var _aj = _ah + _ai;
            ctx.N = (int)_aj < 0; ctx.Z = _aj == 0;
            ctx.C = _aj < _ah;
            ctx.V = (int)((_ah ^ _aj) & (_ai ^ _aj)) < 0;
            // FUN_0201FEBC receives the block base itself. R5 keeps that base for the stores that
            // follow.
            ctx.R0 = _aj;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201febc, true);
            ctx.R14 = 0x02021523u;
            Recomp.PushActiveCall(0x02021522u);
            FUN_0201FEBC(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021522u)) return;
            L_02021522:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1520, 11, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = 0u;
            // The index is stored before R4 is incremented, so block n gets n at +336.
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R4 = ctx.R4 + 1u;
            // Only the single byte at +300 is cleared. The words at +308, +312 and +296 are zeroed
            // in full.
            Memory.Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + ctx.R7, ctx.R0);
            Memory.Write32(ctx.R5 + ctx.R6, ctx.R0);
            L_02021538:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1520, 2, true);
            var _ak = ctx.R4;
            var _al = 4u;
            var _am = _ak - _al;
            ctx.N = (int)_am < 0; ctx.Z = _am == 0;
            ctx.C = _ak >= _al;
            ctx.V = (int)((_ak ^ _al) & (_ak ^ _am)) < 0;
            // The signed less-than test against 4 covers blocks 0 to 3, which span 1520 bytes.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_14fcu, true); goto L_020214fc; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1520, 2, true) + CPUTiming.FetchCycles(0x0202_1540, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202156c, true);
            ctx.R14 = 0x02021543u;
            Recomp.PushActiveCall(0x02021542u);
            FUN_0202156C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021542u)) return;
            L_02021542:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_1540, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_1568);
            // 0x02120430 equals 0x0211fe40 + 4*380, the address just past the last block. R1
            // carries the first argument saved at [sp].
            ctx.R0 = 0x0212_0430;
            ctx.R1 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021ba8, true);
            ctx.R14 = 0x0202154bu;
            Recomp.PushActiveCall(0x0202154au);
            FUN_02021BA8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202154au)) return;
            L_0202154a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_1540, 2, true);
            // Frees the 32 bytes of locals, then pops as the early exit does.
            ctx.R13 = ctx.R13 + 32u;
            { var SP = ctx.R13; var __la = SP;
            ctx.R3 = Memory.Read32(__la); ctx.R4 = Memory.Read32(__la + 4u);
            ctx.R5 = Memory.Read32(__la + 8u); ctx.R6 = Memory.Read32(__la + 12u);
            ctx.R7 = Memory.Read32(__la + 16u); var __ret = Memory.Read32(__la + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__la, 6, false);
            ctx.R13 = SP + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            if ((__ret & ~1u) != RETADDR_BASE) {
            switch (__ret & ~1u) { case 0x02021482: goto L_02021482; case 0x02021498: goto L_02021498; case 0x020214a6: goto L_020214a6; case 0x020214fc: goto L_020214fc; case 0x02021538: goto L_02021538; }
            // The same range test as the early exit, but this exit reports its own location,
            // 0x0202154C, in the error.
            if ((__ret & ~1u) - 33690730u <= 257) throw Recomp.JumpError("FUN_02021468", 33690956u, __ret);
            uint RETADDR = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, RETADDR, RETADDR_BASE); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret & 1) << 5), 0xFF);
            }
        }
    }
}
