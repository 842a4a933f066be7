/*
 * Looks up a 16-bit value from a halfword table and returns it in R0, using a table base in R0, a
 * packed descriptor in R1 and a position in R2. If bit 29 of R1 is set, R1's low halfword is
 * returned as the value. Otherwise that low halfword is a byte offset from R0 to the table, bits
 * 16–28 are a limit compared with R2, and bits 30 and 31 choose whether R2 counts whole entries,
 * half steps or quarter steps. A position that falls between entries is blended from two
 * neighbouring entries, treating each halfword as three 5-bit fields. Each return path pops the
 * saved R3 and R4 and dispatches on R14: it returns to the caller, re-enters one of the labels, or
 * leaves through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201EB2C(RecompContext ctx) {
            NoteEntry(0x201EB2C);
            // _outerLr keeps the caller's return address with the Thumb bit cleared. A return
            // whose target matches it leaves the method, and any other target goes to the dispatch
            // code below.
            uint _outerLr = ctx.R14 & ~1u;
            // When a resume is pending, control re-enters at the label for the recorded address
            // instead of at the prologue. If none of these addresses is taken, execution falls
            // through to the normal start.
            if (HasPendingResume) {
                if (TakePendingResume(0x201EB40)) goto label_0;
                if (TakePendingResume(0x201EB56)) goto label_1;
                if (TakePendingResume(0x201EB78)) goto label_2;
                if (TakePendingResume(0x201EB7C)) goto label_3;
                if (TakePendingResume(0x201EB86)) goto label_4;
                if (TakePendingResume(0x201EB9E)) goto label_5;
                if (TakePendingResume(0x201EBB0)) goto label_6;
                if (TakePendingResume(0x201EBB4)) goto label_7;
                if (TakePendingResume(0x201EBEE)) goto label_8;
                if (TakePendingResume(0x201EBF2)) goto label_9;
                if (TakePendingResume(0x201EBFC)) goto label_10;
            }
            Scheduler.Cycles += FetchCycles(0x201EB20, 6, thumb: true);
            NoteBlock(ctx, 0x201EB2C);
            // Once the cycle counter reaches the next event, pending scheduler events are serviced
            // before the body runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x201EB2C);
            }
            // Pushes R3 then R4 into an 8-byte frame below the old stack pointer. Every return
            // path reads them back from R13 and R13+4 and adds 8, so R13 must be unchanged at each
            // return.
            uint _T198 = ctx.R13;
            uint _T1A0 = _T198 - 8u;
            Memory.Write32(_T1A0 + 0u, ctx.R3);
            Memory.Write32(_T1A0 + 4u, ctx.R4);
            Scheduler.Cycles -= SequentialSaving(_T1A0, 2, true);
            ctx.R13 = _T198 - 8u;
            // R3 becomes 0x20000000, the bit-29 mask. label_1 doubles it to 0x40000000, so R3 must
            // not be reassigned on the way there.
            ctx.R3 = 0x02u;
            ctx.R3 = ctx.R3 << 28;
            uint _T1B0 = ctx.R1;
            uint _T1B8 = 0u;
            uint _T1C0 = _T1B0 + _T1B8;
            ctx.V = ((_T1B0 ^ _T1C0) & (_T1B8 ^ _T1C0) & 0x80000000u) != 0u;
            ctx.R4 = _T1C0;
            uint _T1C8 = ctx.R4 & ctx.R3;
            ctx.Z = _T1C8 == 0u;
            // Bit 29 clear means a table lookup is needed. Bit 29 set returns the descriptor's low
            // halfword, e.g. R1 = 0x20001234 gives R0 = 0x1234.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB40, thumb: true);
                goto label_0;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x201EB20, 4, thumb: true);
            // Shifting left 16 then right 16 clears the upper half, leaving R0 zero-extended to 16
            // bits.
            ctx.R0 = ctx.R1 << 16;
            uint _T010 = ctx.R0 >> 16;
            ctx.N = (int)_T010 < 0; ctx.Z = _T010 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _T010;
            uint _T028 = ctx.R13;
            uint _T040 = _T028;
            ctx.R3 = Memory.Read32(_T040 + 0u);
            ctx.R4 = Memory.Read32(_T040 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T040, 2, false);
            ctx.R13 = _T028 + 8;
            uint _T058 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T058, thumb: (_T058 & 1u) != 0u);
            // A return to the caller's own address ends the method, and outer_ret then applies the
            // Thumb bit of R14 to CPSR.
            if ((_T058 & ~1u) == _outerLr) {
                goto outer_ret;
            }
            // A target equal to one of this method's block addresses continues at that label
            // rather than leaving the method.
            switch (_T058 & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            // Unsigned wrap lets this single test cover 0x201EB2E up to 0x201EC37, because a
            // target below the start wraps to a huge value and fails. A target in that span that
            // is not a known label is reported through JumpError.
            if ((_T058 & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EB3E, _T058);
            }
            uint _T090 = ctx.R14;
            // Any other target is run by IndirectJump, then TailJump continues toward _outerLr
            // using the R14 value read before the jump.
            IndirectJump(ctx, _T058);
            TailJump(ctx, _T090, _outerLr);
            goto outer_ret;
label_0:
            Scheduler.Cycles += FetchCycles(0x201EB40, 7, thumb: true);
            // R4 becomes R0 plus the low halfword of R1, the table start, with the low halfword
            // acting as a byte offset. Example: R0 = 0x02100000 and R1 = 0x00000040 give R4 =
            // 0x02100040.
            ctx.R4 = ctx.R1 << 16;
            ctx.R4 = ctx.R4 >> 16;
            uint _T0D0 = ctx.R0;
            uint _T0E8 = ctx.R4;
            uint _T100 = _T0D0 + _T0E8;
            ctx.V = ((_T0D0 ^ _T100) & (_T0E8 ^ _T100) & 0x80000000u) != 0u;
            ctx.R4 = _T100;
            ctx.R0 = 0x03u;
            ctx.R0 = ctx.R0 << 30;
            uint _T118 = ctx.R0 & ctx.R1;
            ctx.Z = _T118 == 0u;
            // If bit 31 or bit 30 of R1 is set, R2 is a fractional position handled from label_1.
            // With both clear, R2 is a plain entry index.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB56, thumb: true);
                goto label_1;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x201EB40, 4, thumb: true);
            // Entry R2 sits at byte offset R2*2, so R2 = 5 reads the halfword at R4 + 10.
            uint _T145 = ctx.R2 << 1;
            ctx.N = (int)_T145 < 0; ctx.Z = _T145 == 0u;
            ctx.C = (ctx.R2 & 0x80000000u) != 0u;
            ctx.R0 = _T145;
            ctx.R0 = Halfword(ctx.R4 + 0u + ctx.R0);
            uint _T165 = ctx.R13;
            uint _T178 = _T165;
            ctx.R3 = Memory.Read32(_T178 + 0u);
            ctx.R4 = Memory.Read32(_T178 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T178, 2, false);
            ctx.R13 = _T165 + 8;
            uint _T196 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T196, thumb: (_T196 & 1u) != 0u);
            if ((_T196 & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T196 & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T196 & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EB54, _T196);
            }
            uint _T1CE = ctx.R14;
            IndirectJump(ctx, _T196);
            TailJump(ctx, _T1CE, _outerLr);
            goto outer_ret;
label_1:
            Scheduler.Cycles += FetchCycles(0x201EB40, 5, thumb: true) + FetchCycles(0x201EB60, 1, thumb: true);
            Scheduler.Cycles += ReadWordCycles(0x201EC30);
            // R0 becomes bits 16–28 of R1, the limit that R2 is compared with later, e.g. R1 =
            // 0x40120000 gives R0 = 0x12. R3 is doubled to the bit-30 mask.
            ctx.R0 = 0x1FFF0000u;
            ctx.R3 = ctx.R3 << 1;
            ctx.R0 = ctx.R0 & ctx.R1;
            uint _T1E4 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _T1E4;
            uint _T1FC = ctx.R1 & ctx.R3;
            ctx.Z = _T1FC == 0u;
            // Bit 30 clear, so bit 31 must be set, selects quarter steps at label_4. Bit 30 set
            // selects half steps here, even when bit 31 is also set.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB86, thumb: true);
                goto label_4;
            }
            Scheduler.Cycles += FetchCycles(0x201EB60, 3, thumb: true);
            ctx.R1 = 0x01u;
            uint _T214 = ctx.R1 & ctx.R2;
            ctx.Z = _T214 == 0u;
            // An even half-step position lands exactly on entry R2/2 and is read directly at
            // label_3.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB7C, thumb: true);
                goto label_3;
            }
            Scheduler.Cycles += FetchCycles(0x201EB60, 2, thumb: true);
            uint _T22C = ctx.R2;
            uint _T244 = ctx.R0;
            uint _T25C = _T22C - _T244;
            ctx.Z = _T25C == 0u;
            ctx.C = _T22C >= _T244;
            // Odd positions up to the limit are blended at label_2. The test is unsigned, so R2 <=
            // R0 branches and R2 > R0 falls through.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB78, thumb: true);
                goto label_2;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x201EB60, 6, thumb: true);
            // Past the limit an odd position is not blended: it reads the entry just after index
            // R0/2, at byte offset (R0 & ~1) + 2. Example: R0 = 7 reads the halfword at R4 + 8.
            ctx.R1 = 0x01u;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            uint _T2A6 = ctx.R0;
            uint _T2D8 = ctx.R4;
            uint _T30C = _T2D8 + _T2A6;
            ctx.N = (int)_T30C < 0; ctx.Z = _T30C == 0u;
            ctx.C = _T30C < _T2D8;
            ctx.V = ((_T2D8 ^ _T30C) & (_T2A6 ^ _T30C) & 0x80000000u) != 0u;
            ctx.R0 = _T30C;
            ctx.R0 = Halfword(ctx.R0 + 0x02u);
            uint _T332 = ctx.R13;
            uint _T345 = _T332;
            ctx.R3 = Memory.Read32(_T345 + 0u);
            ctx.R4 = Memory.Read32(_T345 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T345, 2, false);
            ctx.R13 = _T332 + 8;
            uint _T363 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T363, thumb: (_T363 & 1u) != 0u);
            if ((_T363 & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T363 & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T363 & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EB76, _T363);
            }
            uint _T39B = ctx.R14;
            IndirectJump(ctx, _T363);
            TailJump(ctx, _T39B, _outerLr);
            goto outer_ret;
label_2:
            Scheduler.Cycles += FetchCycles(0x201EB60, 2, thumb: true);
            // Odd half-step position R2 lies between entries R2>>1 and (R2>>1)+1, which label_10
            // averages, e.g. R2 = 5 blends entries 2 and 3.
            ctx.R0 = ctx.R2 >> 1;
            Scheduler.Cycles += JumpCycles(0x201EBFC, thumb: true);
            goto label_10;
label_3:
            Scheduler.Cycles += 1 + FetchCycles(0x201EB60, 2, thumb: true) + FetchCycles(0x201EB80, 3, thumb: true);
            ctx.R0 = 0x01u;
            // R2 is even on this path, so clearing bit 0 keeps its value. The even position
            // doubles as the byte offset of entry R2/2, e.g. R2 = 6 reads R4 + 6, which is entry
            // 3.
            uint _T3B1 = ctx.R2 & ~ctx.R0;
            ctx.N = (int)_T3B1 < 0; ctx.Z = _T3B1 == 0u;
            ctx.R2 = _T3B1;
            ctx.R0 = Halfword(ctx.R4 + 0u + ctx.R2);
            uint _T3C9 = ctx.R13;
            uint _T3DC = _T3C9;
            ctx.R3 = Memory.Read32(_T3DC + 0u);
            ctx.R4 = Memory.Read32(_T3DC + 4u);
            Scheduler.Cycles -= SequentialSaving(_T3DC, 2, false);
            ctx.R13 = _T3C9 + 8;
            uint _T3FA = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T3FA, thumb: (_T3FA & 1u) != 0u);
            if ((_T3FA & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T3FA & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T3FA & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EB84, _T3FA);
            }
            uint _T432 = ctx.R14;
            IndirectJump(ctx, _T3FA);
            TailJump(ctx, _T432, _outerLr);
            goto outer_ret;
label_4:
            Scheduler.Cycles += FetchCycles(0x201EB80, 3, thumb: true);
            // The low two bits of R2 are the quarter fraction. Zero means R2 falls exactly on
            // entry R2>>2, which is read at label_9.
            ctx.R1 = 0x03u;
            uint _T44A = ctx.R1 & ctx.R2;
            ctx.Z = _T44A == 0u;
            ctx.R1 = _T44A;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EBF2, thumb: true);
                goto label_9;
            }
            Scheduler.Cycles += FetchCycles(0x201EB80, 2, thumb: true);
            uint _T462 = ctx.R2;
            uint _T4A2 = ctx.R0;
            uint _T4CC = _T462 - _T4A2;
            ctx.Z = _T4CC == 0u;
            ctx.C = _T462 >= _T4A2;
            // Fractional positions up to the limit (unsigned R2 <= R0) are interpolated from
            // label_5.
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EB9E, thumb: true);
                goto label_5;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x201EB80, 7, thumb: true);
            // Past the limit nothing is interpolated: it reads entry (R0>>2) + (R2&3), with the
            // fraction acting as an entry offset. Example: R0 = 9 and R2 = 14 read entry 2 + 2 = 4
            // at R4 + 8.
            ctx.R0 = ctx.R0 >> 2;
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R1 << 1;
            uint _T4F4 = ctx.R4;
            uint _T51C = ctx.R0;
            uint _T548 = _T4F4 + _T51C;
            ctx.N = (int)_T548 < 0; ctx.Z = _T548 == 0u;
            ctx.C = _T548 < _T4F4;
            ctx.V = ((_T4F4 ^ _T548) & (_T51C ^ _T548) & 0x80000000u) != 0u;
            ctx.R0 = _T548;
            ctx.R0 = Halfword(ctx.R1 + ctx.R0);
            uint _T56E = ctx.R13;
            uint _T581 = _T56E;
            ctx.R3 = Memory.Read32(_T581 + 0u);
            ctx.R4 = Memory.Read32(_T581 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T581, 2, false);
            ctx.R13 = _T56E + 8;
            uint _T59F = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T59F, thumb: (_T59F & 1u) != 0u);
            if ((_T59F & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T59F & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T59F & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EB9C, _T59F);
            }
            uint _T5D7 = ctx.R14;
            IndirectJump(ctx, _T59F);
            TailJump(ctx, _T5D7, _outerLr);
            goto outer_ret;
label_5:
            Scheduler.Cycles += FetchCycles(0x201EB80, 1, thumb: true) + FetchCycles(0x201EBA0, 2, thumb: true);
            // Quarter fraction 2 (bit 0 clear) is a midpoint, which label_8 hands to label_10 to
            // average.
            ctx.R0 = 0x01u;
            uint _T5EF = ctx.R0 & ctx.R2;
            ctx.Z = _T5EF == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EBEE, thumb: true);
                goto label_8;
            }
            Scheduler.Cycles += FetchCycles(0x201EBA0, 3, thumb: true);
            // Fraction 1 goes to label_6, where the lower entry gets weight 3. Fraction 3 stays
            // here and swaps the roles, so the upper entry gets weight 3.
            ctx.R0 = 0x02u;
            uint _T607 = ctx.R0 & ctx.R2;
            ctx.Z = _T607 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x201EBB0, thumb: true);
                goto label_6;
            }
            Scheduler.Cycles += FetchCycles(0x201EBA0, 3, thumb: true);
            // When label_7 runs, R0 holds the index weighted 3 and R1 the index weighted 1. Here
            // the upper entry is in R0, e.g. R2 = 11 gives R0 = 3 and R1 = 2.
            ctx.R1 = ctx.R2 >> 2;
            ctx.R0 = ctx.R1 + 1;
            Scheduler.Cycles += JumpCycles(0x201EBB4, thumb: true);
            goto label_7;
label_6:
            Scheduler.Cycles += FetchCycles(0x201EBA0, 2, thumb: true);
            // Fraction 1 gives lower entry R2>>2 weight 3 and the next entry weight 1, e.g. R2 = 9
            // blends entries 2 and 3 as (3*e2 + e3)/4.
            ctx.R0 = ctx.R2 >> 2;
            ctx.R1 = ctx.R0 + 1;
label_7:
            Scheduler.Cycles += 1 + FetchCycles(0x201EBA0, 6, thumb: true) + FetchCycles(0x201EBC0, 16, thumb: true) + FetchCycles(0x201EBE0, 7, thumb: true);
            // Computes floor((3a + b)/4) separately for each 5-bit field, where a is the entry
            // indexed by R0 and b the entry indexed by R1.
            ctx.R0 = ctx.R0 << 1;
            ctx.R2 = Halfword(ctx.R4 + 0u + ctx.R0);
            ctx.R0 = ctx.R1 << 1;
            Scheduler.Cycles += ReadWordCycles(0x201EC34);
            // 0x7C1F selects bits 0–4 and 10–14, and 0x3E0 (0x7C1F >> 5) selects bits 5–9. A
            // weighted field sum is at most 3*31 + 31 = 124, which fits in 7 bits without reaching
            // the next masked field.
            ctx.R3 = 0x7C1Fu;
            ctx.R1 = Halfword(ctx.R4 + 0u + ctx.R0);
            ctx.R4 = ctx.R2;
            ctx.R4 = ctx.R4 & ctx.R3;
            // Adding twice the masked value triples both selected fields at once.
            ctx.R0 = ctx.R4 << 1;
            ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 & ctx.R3;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R4 = ctx.R3 >> 5;
            ctx.R4 = ctx.R4 & ctx.R2;
            ctx.R2 = ctx.R4 << 1;
            ctx.R4 = ctx.R4 + ctx.R2;
            ctx.R2 = ctx.R3 >> 5;
            ctx.R1 = ctx.R1 & ctx.R2;
            uint _T632 = ctx.R4;
            uint _T650 = ctx.R1;
            uint _T684 = _T632 + _T650;
            ctx.V = ((_T632 ^ _T684) & (_T650 ^ _T684) & 0x80000000u) != 0u;
            ctx.R1 = _T684;
            // Shifting right by 2 divides each field sum by 4, and the masks below drop the bits
            // that moved down out of each field.
            ctx.R0 = ctx.R0 >> 2;
            ctx.R2 = ctx.R1 >> 2;
            ctx.R1 = ctx.R3 >> 5;
            // Example with a = 0x001F and b = 0x0000: the low field gives (3*31 + 0) >> 2 = 23, so
            // R0 = 0x0017.
            ctx.R0 = ctx.R0 & ctx.R3;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R1;
            // Clearing the upper half leaves the blended value zero-extended to 16 bits.
            ctx.R0 = ctx.R0 << 16;
            uint _T6F8 = ctx.R0 >> 16;
            ctx.N = (int)_T6F8 < 0; ctx.Z = _T6F8 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = _T6F8;
            uint _T710 = ctx.R13;
            uint _T728 = _T710;
            ctx.R3 = Memory.Read32(_T728 + 0u);
            ctx.R4 = Memory.Read32(_T728 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T728, 2, false);
            ctx.R13 = _T710 + 8;
            uint _T746 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T746, thumb: (_T746 & 1u) != 0u);
            if ((_T746 & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T746 & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T746 & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EBEC, _T746);
            }
            uint _T77E = ctx.R14;
            IndirectJump(ctx, _T746);
            TailJump(ctx, _T77E, _outerLr);
            goto outer_ret;
label_8:
            Scheduler.Cycles += FetchCycles(0x201EBE0, 2, thumb: true);
            // Quarter fraction 2 sits midway between entries R2>>2 and (R2>>2)+1, e.g. R2 = 10
            // averages entries 2 and 3.
            ctx.R0 = ctx.R2 >> 2;
            Scheduler.Cycles += JumpCycles(0x201EBFC, thumb: true);
            goto label_10;
label_9:
            Scheduler.Cycles += 1 + FetchCycles(0x201EBE0, 5, thumb: true);
            // An exact quarter position reads entry R2>>2, e.g. R2 = 12 reads entry 3 at byte
            // offset 6.
            ctx.R0 = ctx.R2 >> 2;
            uint _T7B6 = ctx.R0 << 1;
            ctx.N = (int)_T7B6 < 0; ctx.Z = _T7B6 == 0u;
            ctx.C = (ctx.R0 & 0x80000000u) != 0u;
            ctx.R0 = _T7B6;
            ctx.R0 = Halfword(ctx.R4 + 0u + ctx.R0);
            uint _T7D6 = ctx.R13;
            uint _T7E9 = _T7D6;
            ctx.R3 = Memory.Read32(_T7E9 + 0u);
            ctx.R4 = Memory.Read32(_T7E9 + 4u);
            Scheduler.Cycles -= SequentialSaving(_T7E9, 2, false);
            ctx.R13 = _T7D6 + 8;
            uint _T807 = ctx.R14;
            Scheduler.Cycles += JumpCycles(_T807, thumb: (_T807 & 1u) != 0u);
            if ((_T807 & ~1u) == _outerLr) {
                goto outer_ret;
            }
            switch (_T807 & ~1u) {
                case 0x201EB40: goto label_0;
                case 0x201EB56: goto label_1;
                case 0x201EB78: goto label_2;
                case 0x201EB7C: goto label_3;
                case 0x201EB86: goto label_4;
                case 0x201EB9E: goto label_5;
                case 0x201EBB0: goto label_6;
                case 0x201EBB4: goto label_7;
                case 0x201EBEE: goto label_8;
                case 0x201EBF2: goto label_9;
                case 0x201EBFC: goto label_10;
                default: break;
            }
            if ((_T807 & ~1u) - 0x201EB2Eu < 0x10Au) {
                throw JumpError("FUN_0201EB2C", 0x201EBFA, _T807);
            }
            uint _T83E = ctx.R14;
            IndirectJump(ctx, _T807);
            TailJump(ctx, _T83E, _outerLr);
            goto outer_ret;
label_10:
            for (;;) {
                Scheduler.Cycles += 1 + FetchCycles(0x201EBE0, 2, thumb: true) + FetchCycles(0x201EC00, 16, thumb: true) + FetchCycles(0x201EC20, 7, thumb: true);
                // Averages entry R0 with the entry 2 bytes after it, each 5-bit field becoming
                // floor((a + b)/2). Example: a = 0x001F and b = 0x0001 give low field (31 + 1) >>
                // 1 = 16, so R0 = 0x0010.
                ctx.R0 = ctx.R0 << 1;
                ctx.R2 = Halfword(ctx.R4 + 0u + ctx.R0);
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = Halfword(ctx.R0 + 2u);
                Scheduler.Cycles += ReadWordCycles(0x201EC34);
                ctx.R3 = 0x7C1Fu;
                ctx.R4 = ctx.R2;
                ctx.R0 = ctx.R1;
                ctx.R4 = ctx.R4 & ctx.R3;
                ctx.R0 = ctx.R0 & ctx.R3;
                // A field sum is at most 62 and needs 6 bits. The carry from bits 0–4 lands in bit
                // 5, outside the mask, and the shift by 1 brings it back into bits 0–4.
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R4 = ctx.R3 >> 5;
                ctx.R4 = ctx.R4 & ctx.R2;
                ctx.R2 = ctx.R3 >> 5;
                ctx.R1 = ctx.R1 & ctx.R2;
                uint _T8A6 = ctx.R4;
                uint _T8C4 = ctx.R1;
                uint _T8F8 = _T8A6 + _T8C4;
                ctx.V = ((_T8A6 ^ _T8F8) & (_T8C4 ^ _T8F8) & 0x80000000u) != 0u;
                ctx.R1 = _T8F8;
                ctx.R0 = ctx.R0 >> 1;
                ctx.R2 = ctx.R1 >> 1;
                ctx.R1 = ctx.R3 >> 5;
                // After the shift, bit 9 holds the discarded low bit of the upper field's sum, and
                // the 0x7C1F mask removes it.
                ctx.R0 = ctx.R0 & ctx.R3;
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                uint _T96C = ctx.R0 >> 16;
                ctx.N = (int)_T96C < 0; ctx.Z = _T96C == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = _T96C;
                uint _T984 = ctx.R13;
                uint _T99C = _T984;
                ctx.R3 = Memory.Read32(_T99C + 0u);
                ctx.R4 = Memory.Read32(_T99C + 4u);
                Scheduler.Cycles -= SequentialSaving(_T99C, 2, false);
                ctx.R13 = _T984 + 8;
                uint _T9BA = ctx.R14;
                Scheduler.Cycles += JumpCycles(_T9BA, thumb: (_T9BA & 1u) != 0u);
                if ((_T9BA & ~1u) == _outerLr) {
                    goto outer_ret;
                }
                switch (_T9BA & ~1u) {
                    case 0x201EB40: goto label_0;
                    case 0x201EB56: goto label_1;
                    case 0x201EB78: goto label_2;
                    case 0x201EB7C: goto label_3;
                    case 0x201EB86: goto label_4;
                    case 0x201EB9E: goto label_5;
                    case 0x201EBB0: goto label_6;
                    case 0x201EBB4: goto label_7;
                    case 0x201EBEE: goto label_8;
                    case 0x201EBF2: goto label_9;
                    default: break;
                }
                // This address is tested here instead of in the switch, so a return to 0x201EBFC
                // re-enters the loop.
                if ((_T9BA & ~1u) == 0x201EBFCu) {
                    goto label_10;
                }
                if ((_T9BA & ~1u) - 0x201EB2Eu < 0x10Au) {
                    throw JumpError("FUN_0201EB2C", 0x201EC2C, _T9BA);
                }
                uint _T9F2 = ctx.R14;
                IndirectJump(ctx, _T9BA);
                TailJump(ctx, _T9F2, _outerLr);
                goto outer_ret;
            }
// Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, so the caller resumes in the
// instruction set its return address selects.
outer_ret:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
}
