/*
 * Computes the truncated remainder of one IEEE 754 double by another: x minus y times the integer
 * quotient rounded toward zero, with the sign of x. x arrives in R0:R1 (low word, then high word)
 * and y in R2:R3, and the result leaves in R0:R1. The routine spills the four argument words and
 * R4–R7/LR to the emulated stack, then works on the magnitudes with integer shift-and-subtract,
 * one quotient bit per loop pass. Zero y, infinite or NaN x, and NaN y go through three helper
 * calls instead. Cycle costs accumulate in Scheduler.Cycles, with HandleEvents run at block heads,
 * and resume labels let an unwinding pass re-enter after a call or at a branch target.
 */
using System;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;

#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS1717

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Operates only on the emulated register file in ctx and emulated memory. On entry R14
            /// must hold the caller's return address, with bit 0 set when the caller runs in Thumb
            /// state. Every exit that does not throw or stop for unwinding leaves the result words
            /// in R0 and R1 and restores R4–R7 and R13 from the stack frame built below.
            /// </summary>
            public static void FUN_02013FC0(RecompContext ctx)
            {
                // 33636288 is the routine's own address (hexadecimal 02013FC0) written in decimal,
                // so entry is recorded under the same address that appears in the method name.
                NoteEntry(33636288);
                // Captured before any helper call overwrites R14, with the Thumb bit cleared. Each
                // exit compares the popped return target against this value to tell a plain return
                // to the caller from a jump somewhere else.
                uint addrCheck = ctx.R14 & 4294967294;
                // When a resume is pending, the candidate addresses are tried in order and the
                // first one taken selects the matching label. Each address is the start of a label
                // in this routine; for example, 33636354 is the return point of the first helper
                // call, whose link value 33636355 differs only in the Thumb bit. If none match,
                // execution falls through to the normal entry path.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33636342u)) goto L0;
                    if (TakePendingResume(33636354u)) goto L1;
                    if (TakePendingResume(33636370u)) goto L2;
                    if (TakePendingResume(33636382u)) goto L3;
                    if (TakePendingResume(33636392u)) goto L4;
                    if (TakePendingResume(33636404u)) goto L5;
                    if (TakePendingResume(33636418u)) goto L6;
                    if (TakePendingResume(33636446u)) goto L7;
                    if (TakePendingResume(33636466u)) goto L8;
                    if (TakePendingResume(33636476u)) goto L9;
                    if (TakePendingResume(33636484u)) goto L10;
                    if (TakePendingResume(33636494u)) goto L11;
                    if (TakePendingResume(33636500u)) goto L12;
                    if (TakePendingResume(33636520u)) goto L13;
                    if (TakePendingResume(33636530u)) goto L14;
                    if (TakePendingResume(33636538u)) goto L15;
                    if (TakePendingResume(33636548u)) goto L16;
                    if (TakePendingResume(33636554u)) goto L17;
                    if (TakePendingResume(33636572u)) goto L18;
                    if (TakePendingResume(33636598u)) goto L19;
                    if (TakePendingResume(33636606u)) goto L20;
                    if (TakePendingResume(33636626u)) goto L21;
                    if (TakePendingResume(33636656u)) goto L22;
                    if (TakePendingResume(33636666u)) goto L23;
                    if (TakePendingResume(33636688u)) goto L24;
                    if (TakePendingResume(33636734u)) goto L25;
                    if (TakePendingResume(33636740u)) goto L26;
                    if (TakePendingResume(33636754u)) goto L27;
                    if (TakePendingResume(33636784u)) goto L28;
                    if (TakePendingResume(33636792u)) goto L29;
                    if (TakePendingResume(33636800u)) goto L30;
                    if (TakePendingResume(33636850u)) goto L31;
                    if (TakePendingResume(33636856u)) goto L32;
                    if (TakePendingResume(33636864u)) goto L33;
                    if (TakePendingResume(33636894u)) goto L34;
                    if (TakePendingResume(33636902u)) goto L35;
                    if (TakePendingResume(33636916u)) goto L36;
                    if (TakePendingResume(33636948u)) goto L37;
                    if (TakePendingResume(33636972u)) goto L38;
                    if (TakePendingResume(33636992u)) goto L39;
                    if (TakePendingResume(33636998u)) goto L40;
                    if (TakePendingResume(33637000u)) goto L41;
                    if (TakePendingResume(33637008u)) goto L42;
                }
                // The fetch cost of the entry block is charged in two pieces, split at 33636320,
                // which is 32 bytes past the entry address.
                Scheduler.Cycles += CPUTiming.FetchCycles(33636288, 16, true) + CPUTiming.FetchCycles(33636320, 2, true);
                // Pending events are serviced only at block heads like this one and at the loop
                // heads further down. A long normalisation or division loop therefore still gives
                // the scheduler a chance to run between passes.
                NoteBlock(ctx, 33636288);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636288);
                }
                // Models a full-descending push of R0–R3. The lowest register goes to the lowest
                // address, and SP is lowered by 16 only after all four words are written. The
                // incoming x and y words can then be reloaded later from fixed offsets.
                uint baseSp0 = ctx.R13;
                uint pushAddr0 = baseSp0 - 16;
                Write32(pushAddr0, ctx.R0);
                Write32(pushAddr0 + 4, ctx.R1);
                Write32(pushAddr0 + 8, ctx.R2);
                Write32(pushAddr0 + 12, ctx.R3);
                // A four-word consecutive transfer is charged less than four separate accesses, so
                // the sequential saving for this burst is subtracted from the accumulated cycles.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushAddr0, 4, true);
                ctx.R13 = (uint)(baseSp0 - 16);
                // Second push, of R4–R7 and R14. The saved return address sits in the highest of
                // the five slots, which is the word each exit later pops into R3 as its branch
                // target.
                uint baseSp1 = ctx.R13;
                uint pushAddr1 = baseSp1 - 20;
                Write32(pushAddr1, ctx.R4);
                Write32(pushAddr1 + 4, ctx.R5);
                Write32(pushAddr1 + 8, ctx.R6);
                Write32(pushAddr1 + 12, ctx.R7);
                Write32(pushAddr1 + 16, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushAddr1, 5, true);
                ctx.R13 = (uint)(baseSp1 - 20);
                // Reserves 28 bytes of locals. From here on, sp+0 holds y's normalised high word,
                // sp+4 the low word of y shifted right by the loop count plus two, sp+8 that shift
                // count, sp+12 x's sign bit, sp+16 scratch, sp+20 the final low-word difference
                // and sp+24 the loop counter. sp+28..44 hold the saved R4–R7 and LR, and sp+48..60
                // hold the incoming R0–R3.
                ctx.R13 = (uint)(ctx.R13 - 28);
                // R1 becomes x's high word. Shifting 2 left by 30 yields the mask 0x80000000 in
                // R2.
                ctx.R1 = Word(ctx.R13 + 52);
                ctx.R2 = 2;
                ctx.R2 = ctx.R2 << 30;
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R4 = Word(ctx.R13 + 60);
                // x's sign bit (0 or 0x80000000) is kept at sp+12. Every result path ORs it back
                // in, or uses it to pick a signed zero, so the remainder always carries the sign
                // of x.
                Write32(ctx.R13 + 12, ctx.R0);
                // Clearing the sign with XOR leaves x's high word as a magnitude. Signed compares
                // on it later then order the same way as unsigned ones.
                ctx.R1 = ctx.R1 ^ ctx.R0;
                // R2−1 gives 0x7FFFFFFF, which strips the sign from y's high word into R4. y's
                // sign is never used, because the remainder does not depend on it.
                ctx.R0 = ctx.R2 - 1;
                ctx.R4 = ctx.R4 & ctx.R0;
                ctx.R7 = Word(ctx.R13 + 56);
                // Copying a register by adding zero always produces C and V false and leaves the
                // value unchanged. Here R0 just receives R4, and the next OR recomputes N and Z.
                uint lhs4775 = ctx.R4;
                uint rhs4775 = 0;
                uint res4775 = lhs4775 + rhs4775;
                ctx.C = res4775 < lhs4775;
                ctx.V = (int)((lhs4775 ^ res4775) & (rhs4775 ^ res4775)) < 0;
                ctx.R0 = res4775;
                // R3 holds x's low word. Together with R1 it forms |x| as a 64-bit high:low pair
                // for the rest of the routine.
                ctx.R3 = Word(ctx.R13 + 48);
                // ORing y's magnitude high word with its low word gives zero exactly when y is +0
                // or −0. That case goes to the helper path at L0.
                uint res4780 = (uint)(ctx.R0 | ctx.R7);
                ctx.N = (int)res4780 < 0;
                ctx.Z = res4780 == 0;
                ctx.R0 = res4780;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636342, true);
                }
                else
                {
                    // Compares |hi x| with 0x7FF00000 as signed values. Greater or equal means an
                    // all-ones exponent field, so x is infinite or NaN; for example, +infinity has
                    // high word 0x7FF00000, the difference is zero, and execution takes the helper
                    // path at L0.
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(33636320, 3, true);
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637024);
                    ctx.R0 = 2146435072;
                    uint lhs4785 = ctx.R1;
                    uint rhs4785 = ctx.R0;
                    uint res4785 = (uint)(lhs4785 - rhs4785);
                    ctx.N = (int)res4785 < 0;
                    ctx.Z = res4785 == 0;
                    ctx.C = lhs4785 >= rhs4785;
                    ctx.V = (int)((lhs4785 ^ rhs4785) & (lhs4785 ^ res4785)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636342, true);
                    }
                    else
                    {
                        Scheduler.Cycles += (long)CPUTiming.FetchCycles(33636320, 6, true);
                        // Folds y's low word into a single bit: (−ly | ly) >> 31 is 1 for any
                        // nonzero ly and 0 otherwise. That bit is ORed into |hy|, so one unsigned
                        // compare against 0x7FF00000 detects a NaN y. For example, hy 0x7FF00000
                        // with ly 1 gives 0x7FF00001, which is higher and falls into L0, while ly
                        // 0 (infinity) gives an equal value and branches to L4.
                        ctx.R2 = (uint)(0 - ctx.R7);
                        ctx.R2 = ctx.R2 | ctx.R7;
                        ctx.R2 = ctx.R2 >> 31;
                        ctx.R2 = ctx.R2 | ctx.R4;
                        uint lhs4790 = ctx.R2;
                        uint rhs4790 = ctx.R0;
                        uint res4790 = lhs4790 - rhs4790;
                        ctx.N = (int)res4790 < 0;
                        ctx.Z = res4790 == 0;
                        ctx.C = lhs4790 >= rhs4790;
                        ctx.V = (int)((lhs4790 ^ rhs4790) & (lhs4790 ^ res4790)) < 0;
                        // Lower-or-same, that is C clear or Z set, means y is finite or infinite
                        // and x is finite, so the ordinary magnitude comparison at L4 can begin.
                        if (!ctx.C || ctx.Z)
                        {
                            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636392, true);
                            goto L4;
                        }
                    }
                }
// Special-value path. The same helper is called twice with the four incoming argument words, then
// a second helper is called with the two results, and whatever that helper returns in R0:R1
// becomes this routine's result.
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636320, 5, true) + CPUTiming.FetchCycles(33636352, 1, true);
                // The incoming arguments are reloaded from their spill slots because the registers
                // may have been reused since entry, and the first call may also change R0–R3.
                ctx.R0 = Word(ctx.R13 + 48);
                ctx.R1 = Word(ctx.R13 + 52);
                ctx.R2 = Word(ctx.R13 + 56);
                ctx.R3 = Word(ctx.R13 + 60);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33650872, false);
                // The link value is the return address 33636354 plus 1, marking a Thumb return.
                // PushActiveCall records the call site so an unwinding pass can find where to
                // resume.
                ctx.R14 = 33636355;
                PushActiveCall(33636354);
                Funcs.FUN_020178B8(ctx);
                PopActiveCall();
                // While unwinding, control continues here only if TryResumeAt accepts this return
                // address. Otherwise the routine returns at once without popping its frame,
                // leaving resumption to the machinery behind these calls.
                if (IsUnwinding && !TryResumeAt(33636354)) return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636352, 8, true);
                // The first helper's 64-bit result is moved into R4:R5 so it is not in R0–R3 when
                // the arguments are reloaded for the second call.
                ctx.R4 = ctx.R0;
                uint lhs4794 = ctx.R1;
                uint rhs4794 = 0;
                uint res4794 = lhs4794 + rhs4794;
                ctx.N = (int)res4794 < 0;
                ctx.Z = res4794 == 0;
                ctx.C = res4794 < lhs4794;
                ctx.V = (int)((lhs4794 ^ res4794) & (rhs4794 ^ res4794)) < 0;
                ctx.R5 = res4794;
                ctx.R0 = Word(ctx.R13 + 48);
                ctx.R1 = Word(ctx.R13 + 52);
                ctx.R2 = Word(ctx.R13 + 56);
                ctx.R3 = Word(ctx.R13 + 60);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33650872, false);
                ctx.R14 = 33636371;
                PushActiveCall(33636370);
                Funcs.FUN_020178B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33636370)) return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636352, 6, true);
                // Arranges the operands for the third helper: the second call's result moves to
                // R2:R3, and the first call's result, held in R4:R5, goes back into R0:R1.
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R4;
                uint lhs4799 = ctx.R5;
                uint rhs4799 = 0;
                uint res4799 = lhs4799 + rhs4799;
                ctx.N = (int)res4799 < 0;
                ctx.Z = res4799 == 0;
                ctx.C = res4799 < lhs4799;
                ctx.V = (int)((lhs4799 ^ res4799) & (rhs4799 ^ res4799)) < 0;
                ctx.R1 = res4799;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33658824, false);
                ctx.R14 = 33636383;
                PushActiveCall(33636382);
                Funcs.FUN_020197C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33636382)) return;
// Epilogue for the helper path. R0:R1 still hold the third helper's result, and nothing below
// writes them.
L3:
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636352, 1, true) + CPUTiming.FetchCycles(33636384, 4, true);
                // Unwinds the frame in reverse: 28 bytes of locals, four saved registers, the
                // saved LR popped into R3, then the 16-byte argument spill. That totals 28+16+4+16
                // = 64 bytes, so SP ends equal to its value at entry.
                ctx.R13 = (uint)(ctx.R13 + 28);
                uint frame4800 = ctx.R13;
                uint popAddr4800 = frame4800 + 0;
                ctx.R4 = Read32(popAddr4800);
                ctx.R5 = Read32(popAddr4800 + 4);
                ctx.R6 = Read32(popAddr4800 + 8);
                ctx.R7 = Read32(popAddr4800 + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4800, 4, false);
                ctx.R13 = (uint)(frame4800 + 16);
                uint frame4801 = ctx.R13;
                uint popAddr4801 = frame4801 + 0;
                ctx.R3 = Read32(popAddr4801);
                ctx.R13 = (uint)(frame4801 + 4);
                ctx.R13 = (uint)(ctx.R13 + 16);
                // The popped LR is the branch target. Bit 0 says whether the target runs in Thumb
                // state and is masked off before any address comparison.
                uint target3 = ctx.R3;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target3, (target3 & 1) != 0);
                // A target equal to the caller's return address is the normal return.
                if ((target3 & 4294967294) == addrCheck)
                {
                    // Only bit 5 of CPSR, the Thumb bit, changes here; it is set from bit 0 of the
                    // current the return address, and every other bit is kept.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target3 & 1) << 5), 0xff);
                    return;
                }
                // A target that lands on one of this routine's own labels re-enters that block
                // directly, so a return address altered in memory can still be followed inside the
                // routine. L1, L2 and L3 are absent because they are reached only through the
                // resume dispatch or fall-through after calls.
                switch (target3 & 4294967294)
                {
                    case 33636342: goto L0;
                    case 33636392: goto L4;
                    case 33636404: goto L5;
                    case 33636418: goto L6;
                    case 33636446: goto L7;
                    case 33636466: goto L8;
                    case 33636476: goto L9;
                    case 33636484: goto L10;
                    case 33636494: goto L11;
                    case 33636500: goto L12;
                    case 33636520: goto L13;
                    case 33636530: goto L14;
                    case 33636538: goto L15;
                    case 33636548: goto L16;
                    case 33636554: goto L17;
                    case 33636572: goto L18;
                    case 33636598: goto L19;
                    case 33636606: goto L20;
                    case 33636626: goto L21;
                    case 33636656: goto L22;
                    case 33636666: goto L23;
                    case 33636688: goto L24;
                    case 33636734: goto L25;
                    case 33636740: goto L26;
                    case 33636754: goto L27;
                    case 33636784: goto L28;
                    case 33636792: goto L29;
                    case 33636800: goto L30;
                    case 33636850: goto L31;
                    case 33636856: goto L32;
                    case 33636864: goto L33;
                    case 33636894: goto L34;
                    case 33636902: goto L35;
                    case 33636916: goto L36;
                    case 33636948: goto L37;
                    case 33636972: goto L38;
                    case 33636992: goto L39;
                    case 33636998: goto L40;
                    case 33637000: goto L41;
                    case 33637008: goto L42;
                    default:
                        // Unsigned subtraction turns the range test into one compare: an address
                        // from 33636290 up to 33637043 lies inside the routine but is not a label
                        // start, which is an error. The entry address 33636288 itself wraps to
                        // 0xFFFFFFFE, fails the test and is treated as an outside jump.
                        if ((target3 & 4294967294) - 33636290 < 754u)
                        {
                            // The second argument is the address of the branch instruction at this
                            // exit, so the error names where the bad jump came from.
                            throw JumpError("FUN_02013FC0", 33636390, target3);
                        }
                        else
                        {
                            {
                                // A target outside the routine is entered through the
                                // indirect-jump dispatcher. TailJump then receives the link value
                                // current at this point and this routine's own return address.
                                var oldLR = ctx.R14;
                                IndirectJump(ctx, (uint)(target3));
                                TailJump(ctx, oldLR, addrCheck);
                            }
                        }
                        break;
                }
                // After a tail jump the CPSR Thumb bit is set from bit 0 of the target, exactly as
                // a direct return does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target3 & 1) << 5), 0xff);
                return;
// Magnitude comparison of x and y, high words first. Both high words have their sign cleared, so
// signed compares order them correctly.
L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636384, 2, true);
                uint lhs4805 = ctx.R1;
                uint rhs4805 = ctx.R4;
                uint res4805 = lhs4805 - rhs4805;
                ctx.N = (int)res4805 < 0;
                ctx.Z = res4805 == 0;
                ctx.V = (int)((lhs4805 ^ rhs4805) & (lhs4805 ^ res4805)) < 0;
                // |hi x| greater than |hi y| means |x| > |y| whatever the low words are, so the
                // division at L7 is needed.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636446, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33636384, 2, true);
                uint lhs4810 = ctx.R1;
                uint rhs4810 = ctx.R4;
                uint res4810 = lhs4810 - rhs4810;
                ctx.N = (int)res4810 < 0;
                ctx.Z = res4810 == 0;
                ctx.C = lhs4810 >= rhs4810;
                ctx.V = (int)((lhs4810 ^ rhs4810) & (lhs4810 ^ res4810)) < 0;
                // |hi x| less than |hi y| means |x| < |y|, and the result is x itself (L5).
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636404, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636384, 2, true);
                    uint lhs4812 = ctx.R3;
                    uint rhs4812 = ctx.R7;
                    uint res4812 = lhs4812 - rhs4812;
                    ctx.N = (int)res4812 < 0;
                    ctx.Z = res4812 == 0;
                    ctx.C = lhs4812 >= rhs4812;
                    ctx.V = (int)((lhs4812 ^ rhs4812) & (lhs4812 ^ res4812)) < 0;
                    // With equal high words the low words decide, compared unsigned. lx ≥ ly
                    // continues at L6; lx < ly falls into L5.
                    if (ctx.C)
                    {
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636418, true);
                        goto L6;
                    }
                }
// |x| < |y|: the remainder is x unchanged. It is reloaded from the entry spill slots sp+48 and
// sp+52 with its sign intact, and the frame is popped as in the helper-path epilogue.
L5:
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636384, 6, true) + CPUTiming.FetchCycles(33636416, 1, true);
                ctx.R0 = Word(ctx.R13 + 48);
                ctx.R1 = Word(ctx.R13 + 52);
                ctx.R13 = (uint)(ctx.R13 + 28);
                uint frame4806 = ctx.R13;
                uint popAddr4806 = frame4806 + 0;
                ctx.R4 = Read32(popAddr4806);
                ctx.R5 = Read32(popAddr4806 + 4);
                ctx.R6 = Read32(popAddr4806 + 8);
                ctx.R7 = Read32(popAddr4806 + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4806, 4, false);
                ctx.R13 = (uint)(frame4806 + 16);
                uint frame4807 = ctx.R13;
                uint popAddr4807 = frame4807 + 0;
                ctx.R3 = Read32(popAddr4807);
                ctx.R13 = (uint)(frame4807 + 4);
                ctx.R13 = (uint)(ctx.R13 + 16);
                uint target10 = ctx.R3;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target10, (target10 & 1) != 0);
                if ((target10 & 4294967294) == addrCheck)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target10 & 1) << 5), 0xff);
                    return;
                }
                switch (target10 & 4294967294)
                {
                    case 33636342: goto L0;
                    case 33636392: goto L4;
                    case 33636404: goto L5;
                    case 33636418: goto L6;
                    case 33636446: goto L7;
                    case 33636466: goto L8;
                    case 33636476: goto L9;
                    case 33636484: goto L10;
                    case 33636494: goto L11;
                    case 33636500: goto L12;
                    case 33636520: goto L13;
                    case 33636530: goto L14;
                    case 33636538: goto L15;
                    case 33636548: goto L16;
                    case 33636554: goto L17;
                    case 33636572: goto L18;
                    case 33636598: goto L19;
                    case 33636606: goto L20;
                    case 33636626: goto L21;
                    case 33636656: goto L22;
                    case 33636666: goto L23;
                    case 33636688: goto L24;
                    case 33636734: goto L25;
                    case 33636740: goto L26;
                    case 33636754: goto L27;
                    case 33636784: goto L28;
                    case 33636792: goto L29;
                    case 33636800: goto L30;
                    case 33636850: goto L31;
                    case 33636856: goto L32;
                    case 33636864: goto L33;
                    case 33636894: goto L34;
                    case 33636902: goto L35;
                    case 33636916: goto L36;
                    case 33636948: goto L37;
                    case 33636972: goto L38;
                    case 33636992: goto L39;
                    case 33636998: goto L40;
                    case 33637000: goto L41;
                    case 33637008: goto L42;
                    default:
                        if ((target10 & 4294967294) - 33636290 < 754u)
                        {
                            throw JumpError("FUN_02013FC0", 33636416, target10);
                        }
                        else
                        {
                            {
                                var oldLR = ctx.R14;
                                IndirectJump(ctx, (uint)(target10));
                                TailJump(ctx, oldLR, addrCheck);
                            }
                        }
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target10 & 1) << 5), 0xff);
                return;
// Reached with equal high words and lx ≥ ly, so a nonzero low-word difference means |x| > |y| and
// branches to L7. A zero difference means |x| == |y|, and the remainder is zero carrying x's sign.
L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636416, 2, true);
                uint lhs4814 = ctx.R3;
                uint rhs4814 = ctx.R7;
                uint res4814 = lhs4814 - rhs4814;
                ctx.Z = res4814 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636446, true);
                }
                else
                {
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636416, 12, true);
                    // Selects the signed zero. The sign word shifted right by 31 is 0 or 1, and
                    // shifted left by 3 gives an offset of 0 or 8 into a table of two-word entries
                    // at 34481724. Low and high result words are read from offset and offset+4. SP
                    // is advanced past the locals before the pops, while the table reads use
                    // absolute addresses and are unaffected.
                    ctx.R0 = Word(ctx.R13 + 12);
                    ctx.R13 = (uint)(ctx.R13 + 28);
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.R2 = ctx.R0 << 3;
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637028);
                    ctx.R0 = 34481724;
                    uint lhs4817 = ctx.R0;
                    uint rhs4817 = ctx.R2;
                    uint res4817 = lhs4817 + rhs4817;
                    ctx.N = (int)res4817 < 0;
                    ctx.Z = res4817 == 0;
                    ctx.C = res4817 < lhs4817;
                    ctx.V = (int)((lhs4817 ^ res4817) & (rhs4817 ^ res4817)) < 0;
                    ctx.R1 = res4817;
                    ctx.R0 = Word(ctx.R0 + ctx.R2);
                    ctx.R1 = Word(ctx.R1 + 4);
                    uint frame4819 = ctx.R13;
                    uint popAddr4819 = frame4819 + 0;
                    ctx.R4 = Read32(popAddr4819);
                    ctx.R5 = Read32(popAddr4819 + 4);
                    ctx.R6 = Read32(popAddr4819 + 8);
                    ctx.R7 = Read32(popAddr4819 + 12);
                    Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4819, 4, false);
                    ctx.R13 = (uint)(frame4819 + 16);
                    uint frame4820 = ctx.R13;
                    uint popAddr4820 = frame4820 + 0;
                    ctx.R3 = Read32(popAddr4820);
                    ctx.R13 = (uint)(frame4820 + 4);
                    ctx.R13 = (uint)(ctx.R13 + 16);
                    uint target15 = ctx.R3;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(target15, (target15 & 1) != 0);
                    if ((target15 & 4294967294) == addrCheck)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target15 & 1) << 5), 0xff);
                        return;
                    }
                    switch (target15 & 4294967294)
                    {
                        case 33636342: goto L0;
                        case 33636392: goto L4;
                        case 33636404: goto L5;
                        case 33636418: goto L6;
                        case 33636446: goto L7;
                        case 33636466: goto L8;
                        case 33636476: goto L9;
                        case 33636484: goto L10;
                        case 33636494: goto L11;
                        case 33636500: goto L12;
                        case 33636520: goto L13;
                        case 33636530: goto L14;
                        case 33636538: goto L15;
                        case 33636548: goto L16;
                        case 33636554: goto L17;
                        case 33636572: goto L18;
                        case 33636598: goto L19;
                        case 33636606: goto L20;
                        case 33636626: goto L21;
                        case 33636656: goto L22;
                        case 33636666: goto L23;
                        case 33636688: goto L24;
                        case 33636734: goto L25;
                        case 33636740: goto L26;
                        case 33636754: goto L27;
                        case 33636784: goto L28;
                        case 33636792: goto L29;
                        case 33636800: goto L30;
                        case 33636850: goto L31;
                        case 33636856: goto L32;
                        case 33636864: goto L33;
                        case 33636894: goto L34;
                        case 33636902: goto L35;
                        case 33636916: goto L36;
                        case 33636948: goto L37;
                        case 33636972: goto L38;
                        case 33636992: goto L39;
                        case 33636998: goto L40;
                        case 33637000: goto L41;
                        case 33637008: goto L42;
                        default:
                            if ((target15 & 4294967294) - 33636290 < 754u)
                            {
                                throw JumpError("FUN_02013FC0", 33636444, target15);
                            }
                            else
                            {
                                {
                                    var oldLR = ctx.R14;
                                    IndirectJump(ctx, (uint)(target15));
                                    TailJump(ctx, oldLR, addrCheck);
                                }
                            }
                            break;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target15 & 1) << 5), 0xff);
                    return;
                }
// Computes x's binary exponent into R0. For a normal x, the test against 1<<20 (the lowest set
// exponent bit in the high word) succeeds and L11 takes the biased exponent minus 1023; for
// example, hx 0x40080000 gives 0x400 − 1023 = 1. Values below 1<<20 are subnormal and are counted
// by shifting.
L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636416, 1, true) + CPUTiming.FetchCycles(33636448, 3, true);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 20;
                uint lhs4821 = ctx.R1;
                uint rhs4821 = ctx.R0;
                uint res4821 = lhs4821 - rhs4821;
                ctx.N = (int)res4821 < 0;
                ctx.V = (int)((lhs4821 ^ rhs4821) & (lhs4821 ^ res4821)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636494, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33636448, 2, true);
                uint lhs4825 = ctx.R1;
                uint rhs4825 = 0;
                uint res4825 = lhs4825 - rhs4825;
                ctx.Z = res4825 == 0;
                // A subnormal x with a nonzero high word is handled at L9. If the high word is
                // zero, only the low word carries bits, and counting starts from −1043 (0xFFFFFBED
                // as a signed word).
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636476, true);
                    goto L9;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33636448, 4, true);
                ctx.R2 = ctx.R3;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637032);
                ctx.R0 = 4294966253;
                uint lhs4829 = ctx.R3;
                uint rhs4829 = 0;
                uint res4829 = lhs4829 - rhs4829;
                ctx.N = (int)res4829 < 0;
                ctx.Z = res4829 == 0;
                ctx.V = (int)((lhs4829 ^ rhs4829) & (lhs4829 ^ res4829)) < 0;
                // If the low word already has bit 31 set, its leading bit is at the top, so −1043
                // stands and the loop is skipped. The same exit is taken for a zero low word.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636500, true);
                    goto L12;
                }
// Each pass shifts one more leading zero out and lowers the exponent by 1, stopping once bit 31 is
// set. For lx = 1 that takes 31 passes, ending at −1043 − 31 = −1074.
L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636448, 4, true);
                NoteBlock(ctx, 33636466);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636466);
                }
                ctx.R2 = ctx.R2 << 1;
                ctx.R0 = (uint)(ctx.R0 - 1);
                uint lhs4838 = ctx.R2;
                uint rhs4838 = 0;
                uint res4838 = (uint)(lhs4838 - rhs4838);
                ctx.N = (int)res4838 < 0;
                ctx.Z = res4838 == 0;
                ctx.V = (int)((lhs4838 ^ rhs4838) & (lhs4838 ^ res4838)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636466, true);
                    goto L8;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636448, 1, true);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636500, true);
                    goto L12;
                }
// A subnormal x whose high word is nonzero: shifting left 11 moves bit 20 of the high word to bit
// 31, and counting starts from −1022 (0xFFFFFC02). For example, hx 0x00080000 becomes 0x40000000,
// one pass makes it negative, and the result is −1023.
L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636448, 2, true) + CPUTiming.FetchCycles(33636480, 2, true);
                ctx.R2 = ctx.R1 << 11;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637036);
                ctx.R0 = 4294966274;
                uint lhs4839 = ctx.R2;
                uint rhs4839 = 0;
                uint res4839 = lhs4839 - rhs4839;
                ctx.N = (int)res4839 < 0;
                ctx.Z = res4839 == 0;
                ctx.V = (int)((lhs4839 ^ rhs4839) & (lhs4839 ^ res4839)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636500, true);
                    goto L12;
                }
L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636480, 4, true);
                NoteBlock(ctx, 33636484);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636484);
                }
                ctx.R2 = ctx.R2 << 1;
                ctx.R0 = (uint)(ctx.R0 - 1);
                uint lhs4843 = ctx.R2;
                uint rhs4843 = 0;
                uint res4843 = (uint)(lhs4843 - rhs4843);
                ctx.N = (int)res4843 < 0;
                ctx.Z = res4843 == 0;
                ctx.V = (int)((lhs4843 ^ rhs4843) & (lhs4843 ^ res4843)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636484, true);
                    goto L10;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636480, 1, true);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636500, true);
                    goto L12;
                }
// Normal x: an arithmetic shift right by 20 isolates the biased exponent, since the sign bit is
// already clear, and subtracting 1023 removes the bias.
L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636480, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637040);
                ctx.R0 = 1023;
                ctx.R2 = (uint)((int)ctx.R1 >> 20);
                ctx.R0 = ctx.R2 - ctx.R0;
// Same exponent computation for y, with the result in R2 and R5 as the shifted scratch value. For
// example, hy 0x3FF00000 gives 0x3FF − 1023 = 0.
L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636480, 4, true);
                ctx.R2 = 1;
                ctx.R2 = ctx.R2 << 20;
                uint lhs4850 = ctx.R4;
                uint rhs4850 = ctx.R2;
                uint res4850 = lhs4850 - rhs4850;
                ctx.N = (int)res4850 < 0;
                ctx.V = (int)((lhs4850 ^ rhs4850) & (lhs4850 ^ res4850)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636548, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33636480, 2, true);
                uint lhs4855 = ctx.R4;
                uint rhs4855 = 0;
                uint res4855 = lhs4855 - rhs4855;
                ctx.Z = res4855 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636530, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33636512, 4, true);
                // A subnormal y with a zero high word starts at −1043 and counts the low word's
                // leading zeros. If bit 31 is already set, or ly is zero, the loop is skipped.
                ctx.R5 = ctx.R7;
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637032);
                ctx.R2 = 4294966253;
                uint lhs4859 = ctx.R7;
                uint rhs4859 = 0;
                uint res4859 = lhs4859 - rhs4859;
                ctx.N = (int)res4859 < 0;
                ctx.Z = res4859 == 0;
                ctx.V = (int)((lhs4859 ^ rhs4859) & (lhs4859 ^ res4859)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636554, true);
                    goto L17;
                }
// Loop head for y's low-word count. Each doubling lowers R2 by one until bit 31 of R5 is set,
// mirroring L8.
L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636512, 4, true);
                NoteBlock(ctx, 33636520);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636520);
                }
                ctx.R5 = ctx.R5 << 1;
                ctx.R2 = (uint)(ctx.R2 - 1);
                uint lhs4868 = ctx.R5;
                uint rhs4868 = 0;
                uint res4868 = (uint)(lhs4868 - rhs4868);
                ctx.N = (int)res4868 < 0;
                ctx.Z = res4868 == 0;
                ctx.V = (int)((lhs4868 ^ rhs4868) & (lhs4868 ^ res4868)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636520, true);
                    goto L13;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636512, 1, true);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636554, true);
                    goto L17;
                }
// A subnormal y with a nonzero high word: bit 20 moves to bit 31 and counting starts at −1022,
// mirroring L9.
L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636512, 4, true);
                ctx.R5 = ctx.R4 << (int)(11);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637036);
                ctx.R2 = 4294966274;
                uint lhs4873 = ctx.R5;
                uint rhs4873 = 0;
                uint res4873 = lhs4873 - rhs4873;
                ctx.N = (int)res4873 < 0;
                ctx.Z = res4873 == 0;
                ctx.V = (int)((lhs4873 ^ rhs4873) & (lhs4873 ^ res4873)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636554, true);
                    goto L17;
                }
// Loop head for y's high-word count, mirroring L10. HandleEvents can run between passes.
L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636512, 3, true) + CPUTiming.FetchCycles(33636544, 1, true);
                NoteBlock(ctx, 33636538);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636538);
                }
                ctx.R5 = ctx.R5 << 1;
                ctx.R2 = (uint)(ctx.R2 - 1);
                uint lhs4880 = ctx.R5;
                uint rhs4880 = 0;
                uint res4880 = (uint)(lhs4880 - rhs4880);
                ctx.N = (int)res4880 < 0;
                ctx.Z = res4880 == 0;
                ctx.V = (int)((lhs4880 ^ rhs4880) & (lhs4880 ^ res4880)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636538, true);
                    goto L15;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636544, 1, true);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636554, true);
                    goto L17;
                }
// Normal y: biased exponent minus 1023, as at L11.
L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636544, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637040);
                ctx.R2 = 1023;
                ctx.R5 = (uint)((int)ctx.R4 >> 20);
                ctx.R2 = ctx.R5 - ctx.R2;
// Normalises x's significand into R5:R3. 0xFFFFFC02 (−1022) is the smallest normal exponent.
// Shifted right by 12, the same word gives the mask 0x000FFFFF, which keeps the fraction bits
// before the implicit 1<<20 bit is set. For example, hx 0x40080000 becomes 0x00180000.
L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636544, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637036);
                ctx.R5 = 4294966274;
                uint lhs4888 = ctx.R0;
                uint rhs4888 = ctx.R5;
                uint res4888 = lhs4888 - rhs4888;
                ctx.N = (int)res4888 < 0;
                ctx.V = (int)((lhs4888 ^ rhs4888) & (lhs4888 ^ res4888)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636572, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636544, 6, true);
                    ctx.R5 = ctx.R5 >> (int)(12);
                    ctx.R5 = ctx.R5 & ctx.R1;
                    ctx.R1 = 1;
                    ctx.R1 = ctx.R1 << 20;
                    ctx.R5 = ctx.R5 | ctx.R1;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636606, true);
                    goto L20;
                }
// Subnormal x: n = −1022 − ix is the left shift that moves the leading bit up to bit 20. n is at
// least 1 here because ix < −1022, so the complementary shift 32 − n stays between 1 and 31.
L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636544, 2, true) + CPUTiming.FetchCycles(33636576, 1, true);
                ctx.R6 = ctx.R5 - ctx.R0;
                uint lhs4893 = ctx.R6;
                uint rhs4893 = 31;
                uint res4893 = lhs4893 - rhs4893;
                ctx.N = (int)res4893 < 0;
                ctx.Z = res4893 == 0;
                ctx.C = lhs4893 >= rhs4893;
                ctx.V = (int)((lhs4893 ^ rhs4893) & (lhs4893 ^ res4893)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636598, true);
                }
                else
                {
                    Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33636576, 10, true);
                    ctx.R1 = LSL(ctx.R1, (ctx.R6 & 0xff));
                    // hx << n is parked at sp+16 because R1 is needed for the carried-in low bits.
                    // It is then ORed with lx >> (32 − n) to form the new high word, and lx itself
                    // is shifted left by n.
                    Write32(ctx.R13 + 16, ctx.R1);
                    ctx.R1 = 32;
                    ctx.R5 = ctx.R1 - ctx.R6;
                    uint lhs4894 = ctx.R3;
                    uint rhs4894 = 0;
                    uint res4894 = lhs4894 + rhs4894;
                    ctx.C = res4894 < lhs4894;
                    ctx.R1 = res4894;
                    uint shifted4940 = LSR(ctx.R1, (ctx.R5 & 0xff));
                    ctx.C = LSRCarry(ctx.R1, (ctx.R5 & 0xff), ctx.C);
                    ctx.R1 = shifted4940;
                    ctx.R5 = Word(ctx.R13 + 16);
                    ctx.R3 = LSL(ctx.R3, (ctx.R6 & 0xff));
                    ctx.R5 = ctx.R5 | ctx.R1;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636606, true);
                    goto L20;
                }
// Shifts of 32 or more move the low word wholly into the high word. For example, ix = −1074 gives
// n = 52, so hx = lx << 20 and the low word becomes zero; with lx = 1 that yields hx 0x00100000.
L19:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33636576, 4, true);
                ctx.R5 = ctx.R3;
                uint lhs4901 = ctx.R6;
                uint rhs4901 = 32;
                uint res4901 = lhs4901 - rhs4901;
                ctx.C = lhs4901 >= rhs4901;
                ctx.R6 = res4901;
                ctx.R5 = LSL(ctx.R5, (ctx.R6 & 0xff));
                ctx.R3 = 0;
// The same normalisation for y. The normalised high word goes to sp+0 instead of a register and is
// reread at each division pass, while the low word stays in R7.
L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636576, 1, true) + CPUTiming.FetchCycles(33636608, 2, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637036);
                ctx.R1 = 4294966274;
                uint lhs4906 = ctx.R2;
                uint rhs4906 = ctx.R1;
                uint res4906 = lhs4906 - rhs4906;
                ctx.N = (int)res4906 < 0;
                ctx.V = (int)((lhs4906 ^ rhs4906) & (lhs4906 ^ res4906)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636626, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636608, 7, true);
                    ctx.R1 = ctx.R1 >> (int)(12);
                    ctx.R4 = ctx.R4 & ctx.R1;
                    ctx.R1 = 1;
                    ctx.R1 = ctx.R1 << 20;
                    ctx.R1 = ctx.R1 | ctx.R4;
                    Write32(ctx.R13, ctx.R1);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636666, true);
                    goto L23;
                }
// Subnormal y: the same left shift by n = −1022 − iy as for x, with R12 holding the shifted high
// part while the carried-in bits are formed.
L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636608, 3, true);
                ctx.R6 = ctx.R1 - ctx.R2;
                uint lhs4911 = ctx.R6;
                uint rhs4911 = 31;
                uint res4911 = lhs4911 - rhs4911;
                ctx.N = (int)res4911 < 0;
                ctx.Z = res4911 == 0;
                ctx.V = (int)((lhs4911 ^ rhs4911) & (lhs4911 ^ res4911)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636656, true);
                }
                else
                {
                    Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33636608, 4, true) + CPUTiming.FetchCycles(33636640, 8, true);
                    uint lhs4914 = ctx.R4;
                    uint rhs4914 = 0;
                    uint res4914 = lhs4914 + rhs4914;
                    ctx.C = res4914 < lhs4914;
                    ctx.R1 = res4914;
                    ctx.R1 = LSL(ctx.R1, (ctx.R6 & 0xff));
                    ctx.R12 = ctx.R1;
                    ctx.R1 = 32;
                    ctx.R4 = ctx.R7;
                    uint lhs4916 = ctx.R1;
                    uint rhs4916 = ctx.R6;
                    uint res4916 = lhs4916 - rhs4916;
                    ctx.C = lhs4916 >= rhs4916;
                    ctx.R1 = res4916;
                    uint shifted4924 = LSR(ctx.R4, (ctx.R1 & 0xff));
                    ctx.C = LSRCarry(ctx.R4, (ctx.R1 & 0xff), ctx.C);
                    ctx.R4 = shifted4924;
                    ctx.R1 = ctx.R12;
                    ctx.R1 = ctx.R1 | ctx.R4;
                    Write32(ctx.R13, ctx.R1);
                    ctx.R7 = LSL(ctx.R7, (ctx.R6 & 0xff));
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636666, true);
                    goto L23;
                }
// n of 32 or more moves y's low word into its high word at sp+0 and zeroes R7.
L22:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33636640, 5, true);
                ctx.R1 = ctx.R7;
                uint lhs4926 = ctx.R6;
                uint rhs4926 = 32;
                uint res4926 = lhs4926 - rhs4926;
                ctx.C = lhs4926 >= rhs4926;
                ctx.R6 = res4926;
                ctx.R1 = LSL(ctx.R1, (ctx.R6 & 0xff));
                Write32(ctx.R13, ctx.R1);
                ctx.R7 = 0;
// Division setup. n = ix − iy is the number of quotient bits to produce. sp+8 receives n + 2, a
// shift count for the early-zero checks, and sp+24 receives n − 1 as a down-counter. When n is
// zero, the loop is skipped and only the final subtraction at L30 runs.
L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636640, 3, true) + CPUTiming.FetchCycles(33636672, 4, true);
                ctx.R1 = ctx.R0 - ctx.R2;
                ctx.R0 = ctx.R1 + 2;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R1 - 1;
                Write32(ctx.R13 + 24, ctx.R0);
                uint lhs4931 = ctx.R1;
                uint rhs4931 = 0;
                uint res4931 = lhs4931 - rhs4931;
                ctx.Z = res4931 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636800, true);
                    goto L30;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33636672, 4, true);
                // sp+4 caches y's low word shifted right by n + 2. It is compared against x's low
                // word shifted the same way whenever the high-word difference is zero.
                ctx.R0 = Word(ctx.R13 + 8);
                uint lhs4933 = ctx.R7;
                uint rhs4933 = 0;
                uint res4933 = lhs4933 + rhs4933;
                ctx.C = res4933 < lhs4933;
                ctx.R1 = res4933;
                ctx.R1 = LSR(ctx.R1, (ctx.R0 & 0xff));
                Write32(ctx.R13 + 4, ctx.R1);
// One division pass. It subtracts y from the current partial remainder in R5:R3, keeping the
// difference only if it is not negative, then doubles the kept value to bring in the next bit.
// HandleEvents can run here between passes.
L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636672, 5, true);
                NoteBlock(ctx, 33636688);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636688);
                }
                // R4 is the low-word difference and R1 the high-word difference before any borrow.
                // The borrow is applied at L25 once the low words have been compared.
                ctx.R0 = Word(ctx.R13);
                ctx.R4 = ctx.R3 - ctx.R7;
                ctx.R1 = ctx.R5 - ctx.R0;
                uint res4941 = ctx.R1;
                ctx.Z = res4941 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636734, true);
                }
                else
                {
                    // With a zero high-word difference, lx and ly are each shifted right by the
                    // count at sp+8 and compared. If they are equal, the routine returns the
                    // signed zero for x's sign right away instead of finishing the passes.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33636672, 3, true) + CPUTiming.FetchCycles(33636704, 3, true);
                    ctx.R6 = Word(ctx.R13 + 8);
                    uint lhs4946 = ctx.R3;
                    uint rhs4946 = 0;
                    uint res4946 = lhs4946 + rhs4946;
                    ctx.C = res4946 < lhs4946;
                    ctx.R0 = res4946;
                    ctx.R0 = LSR(ctx.R0, (ctx.R6 & 0xff));
                    ctx.R6 = Word(ctx.R13 + 4);
                    uint lhs4947 = ctx.R0;
                    uint rhs4947 = ctx.R6;
                    uint res4947 = lhs4947 - rhs4947;
                    ctx.Z = res4947 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636734, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636704, 12, true);
                        ctx.R0 = Word(ctx.R13 + 12);
                        ctx.R13 = (uint)(ctx.R13 + 28);
                        ctx.R0 = ctx.R0 >> 31;
                        ctx.R2 = ctx.R0 << 3;
                        Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637028);
                        ctx.R0 = 34481724;
                        uint lhs4950 = ctx.R0;
                        uint rhs4950 = ctx.R2;
                        uint res4950 = lhs4950 + rhs4950;
                        ctx.N = (int)res4950 < 0;
                        ctx.Z = res4950 == 0;
                        ctx.C = res4950 < lhs4950;
                        ctx.V = (int)((lhs4950 ^ res4950) & (rhs4950 ^ res4950)) < 0;
                        ctx.R1 = res4950;
                        ctx.R0 = Word(ctx.R0 + ctx.R2);
                        ctx.R1 = Word(ctx.R1 + 4);
                        uint frame4952 = ctx.R13;
                        uint popAddr4952 = frame4952 + 0;
                        ctx.R4 = Read32(popAddr4952);
                        ctx.R5 = Read32(popAddr4952 + 4);
                        ctx.R6 = Read32(popAddr4952 + 8);
                        ctx.R7 = Read32(popAddr4952 + 12);
                        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4952, 4, false);
                        ctx.R13 = (uint)(frame4952 + 16);
                        uint frame4953 = ctx.R13;
                        uint popAddr4953 = frame4953 + 0;
                        ctx.R3 = Read32(popAddr4953);
                        ctx.R13 = (uint)(frame4953 + 4);
                        ctx.R13 = (uint)(ctx.R13 + 16);
                        uint target31 = ctx.R3;
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(target31, (target31 & 1) != 0);
                        if ((target31 & 4294967294) == addrCheck)
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target31 & 1) << 5), 0xff);
                            return;
                        }
                        switch (target31 & 4294967294)
                        {
                            case 33636342: goto L0;
                            case 33636392: goto L4;
                            case 33636404: goto L5;
                            case 33636418: goto L6;
                            case 33636446: goto L7;
                            case 33636466: goto L8;
                            case 33636476: goto L9;
                            case 33636484: goto L10;
                            case 33636494: goto L11;
                            case 33636500: goto L12;
                            case 33636520: goto L13;
                            case 33636530: goto L14;
                            case 33636538: goto L15;
                            case 33636548: goto L16;
                            case 33636554: goto L17;
                            case 33636572: goto L18;
                            case 33636598: goto L19;
                            case 33636606: goto L20;
                            case 33636626: goto L21;
                            case 33636656: goto L22;
                            case 33636666: goto L23;
                            case 33636688: goto L24;
                            case 33636734: goto L25;
                            case 33636740: goto L26;
                            case 33636754: goto L27;
                            case 33636784: goto L28;
                            case 33636792: goto L29;
                            case 33636800: goto L30;
                            case 33636850: goto L31;
                            case 33636856: goto L32;
                            case 33636864: goto L33;
                            case 33636894: goto L34;
                            case 33636902: goto L35;
                            case 33636916: goto L36;
                            case 33636948: goto L37;
                            case 33636972: goto L38;
                            case 33636992: goto L39;
                            case 33636998: goto L40;
                            case 33637000: goto L41;
                            case 33637008: goto L42;
                            default:
                                if ((target31 & 4294967294) - 33636290 < 754u)
                                {
                                    throw JumpError("FUN_02013FC0", 33636732, target31);
                                }
                                else
                                {
                                    {
                                        var oldLR = ctx.R14;
                                        IndirectJump(ctx, (uint)(target31));
                                        TailJump(ctx, oldLR, addrCheck);
                                    }
                                }
                                break;
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target31 & 1) << 5), 0xff);
                        return;
                    }
                }
// If lx < ly unsigned, the low subtraction borrowed, so the high difference is reduced by one. C
// set means no borrow and skips the decrement.
L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636704, 1, true) + CPUTiming.FetchCycles(33636736, 1, true);
                uint lhs4961 = ctx.R3;
                uint rhs4961 = ctx.R7;
                ctx.C = lhs4961 >= rhs4961;
                if (ctx.C)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636740, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636736, 1, true);
                    ctx.R1 = (uint)(ctx.R1 - 1);
                }
L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636736, 2, true);
                uint lhs4964 = ctx.R1;
                uint rhs4964 = 0;
                uint res4964 = lhs4964 - rhs4964;
                ctx.N = (int)res4964 < 0;
                ctx.V = (int)((lhs4964 ^ rhs4964) & (lhs4964 ^ res4964)) < 0;
                // A negative high difference means y did not fit. The partial remainder is simply
                // doubled: hx = 2·hx + (lx >> 31), lx = 2·lx, with the top bit of the low word
                // carried into the high word.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636754, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636736, 5, true);
                    ctx.R1 = ctx.R3 >> (int)(31);
                    ctx.R0 = ctx.R5 << 1;
                    ctx.R5 = ctx.R1 + ctx.R0;
                    ctx.R3 = ctx.R3 + ctx.R3;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636792, true);
                    goto L29;
                }
// y fit. If both words of the difference are zero, the remainder is exactly zero and the signed
// zero for x's sign is returned at once.
L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636736, 3, true);
                ctx.R0 = ctx.R1;
                uint res4967 = (uint)(ctx.R0 | ctx.R4);
                ctx.Z = res4967 == 0;
                ctx.R0 = res4967;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636784, true);
                }
                else
                {
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636736, 4, true) + CPUTiming.FetchCycles(33636768, 8, true);
                    ctx.R0 = Word(ctx.R13 + 12);
                    ctx.R13 = (uint)(ctx.R13 + 28);
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.R2 = ctx.R0 << 3;
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637028);
                    ctx.R0 = 34481724;
                    uint lhs4978 = ctx.R0;
                    uint rhs4978 = ctx.R2;
                    uint res4978 = lhs4978 + rhs4978;
                    ctx.N = (int)res4978 < 0;
                    ctx.Z = res4978 == 0;
                    ctx.C = res4978 < lhs4978;
                    ctx.V = (int)((lhs4978 ^ res4978) & (rhs4978 ^ res4978)) < 0;
                    ctx.R1 = res4978;
                    ctx.R0 = Word(ctx.R0 + ctx.R2);
                    ctx.R1 = Word(ctx.R1 + 4);
                    uint frame4980 = ctx.R13;
                    uint popAddr4980 = frame4980 + 0;
                    ctx.R4 = Read32(popAddr4980);
                    ctx.R5 = Read32(popAddr4980 + 4);
                    ctx.R6 = Read32(popAddr4980 + 8);
                    ctx.R7 = Read32(popAddr4980 + 12);
                    Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4980, 4, false);
                    ctx.R13 = (uint)(frame4980 + 16);
                    uint frame4981 = ctx.R13;
                    uint popAddr4981 = frame4981 + 0;
                    ctx.R3 = Read32(popAddr4981);
                    ctx.R13 = (uint)(frame4981 + 4);
                    ctx.R13 = (uint)(ctx.R13 + 16);
                    uint target40 = ctx.R3;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(target40, (target40 & 1) != 0);
                    if ((target40 & 4294967294) == addrCheck)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target40 & 1) << 5), 0xff);
                        return;
                    }
                    switch (target40 & 4294967294)
                    {
                        case 33636342: goto L0;
                        case 33636392: goto L4;
                        case 33636404: goto L5;
                        case 33636418: goto L6;
                        case 33636446: goto L7;
                        case 33636466: goto L8;
                        case 33636476: goto L9;
                        case 33636484: goto L10;
                        case 33636494: goto L11;
                        case 33636500: goto L12;
                        case 33636520: goto L13;
                        case 33636530: goto L14;
                        case 33636538: goto L15;
                        case 33636548: goto L16;
                        case 33636554: goto L17;
                        case 33636572: goto L18;
                        case 33636598: goto L19;
                        case 33636606: goto L20;
                        case 33636626: goto L21;
                        case 33636656: goto L22;
                        case 33636666: goto L23;
                        case 33636688: goto L24;
                        case 33636734: goto L25;
                        case 33636740: goto L26;
                        case 33636754: goto L27;
                        case 33636784: goto L28;
                        case 33636792: goto L29;
                        case 33636800: goto L30;
                        case 33636850: goto L31;
                        case 33636856: goto L32;
                        case 33636864: goto L33;
                        case 33636894: goto L34;
                        case 33636902: goto L35;
                        case 33636916: goto L36;
                        case 33636948: goto L37;
                        case 33636972: goto L38;
                        case 33636992: goto L39;
                        case 33636998: goto L40;
                        case 33637000: goto L41;
                        case 33637008: goto L42;
                        default:
                            if ((target40 & 4294967294) - 33636290 < 754u)
                            {
                                throw JumpError("FUN_02013FC0", 33636782, target40);
                            }
                            else
                            {
                                {
                                    var oldLR = ctx.R14;
                                    IndirectJump(ctx, (uint)(target40));
                                    TailJump(ctx, oldLR, addrCheck);
                                }
                            }
                            break;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target40 & 1) << 5), 0xff);
                    return;
                }
// Keeps the difference and doubles it in the same way as L26, carrying lz's top bit into the new
// high word.
L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636768, 4, true);
                ctx.R3 = ctx.R4 >> (int)(31);
                ctx.R0 = ctx.R1 << 1;
                ctx.R5 = ctx.R3 + ctx.R0;
                ctx.R3 = ctx.R4 << 1;
// Decrements the counter at sp+24 and loops while the value before the decrement was at least 1.
// For example, n = 3 stores 2, and passes see 2, 1, 0, so the loop body runs three times in total.
L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636768, 4, true);
                ctx.R0 = Word(ctx.R13 + 24);
                uint lhsCount = ctx.R0;
                uint rhsCount = 1;
                uint resCount = lhsCount - rhsCount;
                ctx.C = lhsCount >= rhsCount;
                ctx.R0 = resCount;
                Write32(ctx.R13 + 24, ctx.R0);
                if (ctx.C)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636688, true);
                    goto L24;
                }
// Final subtraction after the last doubling. R4 holds the high difference and sp+20 the low
// difference, kept in memory so R3 still holds lx if the difference is discarded.
L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636800, 6, true);
                ctx.R0 = Word(ctx.R13);
                ctx.R4 = ctx.R5 - ctx.R0;
                ctx.R0 = ctx.R3 - ctx.R7;
                Write32(ctx.R13 + 20, ctx.R0);
                uint lhs4983 = ctx.R4;
                uint rhs4983 = 0;
                uint res4983 = lhs4983 - rhs4983;
                ctx.Z = res4983 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636850, true);
                }
                else
                {
                    // The same shifted low-word comparison as in the loop, made when the final
                    // high difference is zero. Equal shifted words return the signed zero.
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636800, 7, true);
                    ctx.R0 = Word(ctx.R13 + 8);
                    ctx.R6 = ctx.R3;
                    uint lhs4987 = ctx.R7;
                    uint rhs4987 = 0;
                    uint res4987 = lhs4987 + rhs4987;
                    ctx.C = res4987 < lhs4987;
                    ctx.R1 = res4987;
                    uint shifted4990 = LSR(ctx.R6, (ctx.R0 & 0xff));
                    ctx.C = LSRCarry(ctx.R6, (ctx.R0 & 0xff), ctx.C);
                    ctx.R6 = shifted4990;
                    ctx.R1 = LSR(ctx.R1, (ctx.R0 & 0xff));
                    uint lhs4992 = ctx.R6;
                    uint rhs4992 = ctx.R1;
                    uint res4992 = lhs4992 - rhs4992;
                    ctx.Z = res4992 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636850, true);
                    }
                    else
                    {
                        Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636800, 3, true) + CPUTiming.FetchCycles(33636832, 9, true);
                        ctx.R0 = Word(ctx.R13 + 12);
                        ctx.R13 = (uint)(ctx.R13 + 28);
                        ctx.R0 = ctx.R0 >> 31;
                        ctx.R2 = ctx.R0 << 3;
                        Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637028);
                        ctx.R0 = 34481724;
                        uint lhs4995 = ctx.R0;
                        uint rhs4995 = ctx.R2;
                        uint res4995 = lhs4995 + rhs4995;
                        ctx.N = (int)res4995 < 0;
                        ctx.Z = res4995 == 0;
                        ctx.C = res4995 < lhs4995;
                        ctx.V = (int)((lhs4995 ^ res4995) & (rhs4995 ^ res4995)) < 0;
                        ctx.R1 = res4995;
                        ctx.R0 = Word(ctx.R0 + ctx.R2);
                        ctx.R1 = Word(ctx.R1 + 4);
                        uint frame4997 = ctx.R13;
                        uint popAddr4997 = frame4997 + 0;
                        ctx.R4 = Read32(popAddr4997);
                        ctx.R5 = Read32(popAddr4997 + 4);
                        ctx.R6 = Read32(popAddr4997 + 8);
                        ctx.R7 = Read32(popAddr4997 + 12);
                        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr4997, 4, false);
                        ctx.R13 = (uint)(frame4997 + 16);
                        uint frame4998 = ctx.R13;
                        uint popAddr4998 = frame4998 + 0;
                        ctx.R3 = Read32(popAddr4998);
                        ctx.R13 = (uint)(frame4998 + 4);
                        ctx.R13 = (uint)(ctx.R13 + 16);
                        uint target56 = ctx.R3;
                        Scheduler.Cycles += (long)CPUTiming.JumpCycles(target56, (target56 & 1) != 0);
                        if ((target56 & 4294967294) == addrCheck)
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target56 & 1) << 5), 0xff);
                            return;
                        }
                        switch (target56 & 4294967294)
                        {
                            case 33636342: goto L0;
                            case 33636392: goto L4;
                            case 33636404: goto L5;
                            case 33636418: goto L6;
                            case 33636446: goto L7;
                            case 33636466: goto L8;
                            case 33636476: goto L9;
                            case 33636484: goto L10;
                            case 33636494: goto L11;
                            case 33636500: goto L12;
                            case 33636520: goto L13;
                            case 33636530: goto L14;
                            case 33636538: goto L15;
                            case 33636548: goto L16;
                            case 33636554: goto L17;
                            case 33636572: goto L18;
                            case 33636598: goto L19;
                            case 33636606: goto L20;
                            case 33636626: goto L21;
                            case 33636656: goto L22;
                            case 33636666: goto L23;
                            case 33636688: goto L24;
                            case 33636734: goto L25;
                            case 33636740: goto L26;
                            case 33636754: goto L27;
                            case 33636784: goto L28;
                            case 33636792: goto L29;
                            case 33636800: goto L30;
                            case 33636850: goto L31;
                            case 33636856: goto L32;
                            case 33636864: goto L33;
                            case 33636894: goto L34;
                            case 33636902: goto L35;
                            case 33636916: goto L36;
                            case 33636948: goto L37;
                            case 33636972: goto L38;
                            case 33636992: goto L39;
                            case 33636998: goto L40;
                            case 33637000: goto L41;
                            case 33637008: goto L42;
                            default:
                                if ((target56 & 4294967294) - 33636290 < 754u)
                                {
                                    throw JumpError("FUN_02013FC0", 33636848, target56);
                                }
                                else
                                {
                                    {
                                        var oldLR = ctx.R14;
                                        IndirectJump(ctx, (uint)(target56));
                                        TailJump(ctx, oldLR, addrCheck);
                                    }
                                }
                                break;
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target56 & 1) << 5), 0xff);
                        return;
                    }
                }
// Applies the borrow to the final high difference, then keeps the difference only when it is not
// negative, reloading its low word from sp+20.
L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636832, 2, true);
                uint lhs5000 = ctx.R3;
                uint rhs5000 = ctx.R7;
                ctx.C = lhs5000 >= rhs5000;
                if (ctx.C)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636856, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636832, 1, true);
                    ctx.R4 = (uint)(ctx.R4 - 1);
                }
L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636832, 2, true);
                uint lhs5003 = ctx.R4;
                uint rhs5003 = 0;
                uint res5003 = lhs5003 - rhs5003;
                ctx.N = (int)res5003 < 0;
                ctx.V = (int)((lhs5003 ^ rhs5003) & (lhs5003 ^ res5003)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636864, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636832, 2, true);
                    ctx.R3 = Word(ctx.R13 + 20);
                    ctx.R5 = ctx.R4;
                }
// A remainder of zero in both words returns the signed zero for x's sign.
L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636864, 3, true);
                ctx.R0 = ctx.R5;
                uint res5010 = (uint)(ctx.R0 | ctx.R3);
                ctx.Z = res5010 == 0;
                ctx.R0 = res5010;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636894, true);
                }
                else
                {
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636864, 12, true);
                    ctx.R0 = Word(ctx.R13 + 12);
                    ctx.R13 = (uint)(ctx.R13 + 28);
                    ctx.R0 = ctx.R0 >> 31;
                    ctx.R2 = ctx.R0 << 3;
                    Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637028);
                    ctx.R0 = 34481724;
                    uint lhs5019 = ctx.R0;
                    uint rhs5019 = ctx.R2;
                    uint res5019 = lhs5019 + rhs5019;
                    ctx.N = (int)res5019 < 0;
                    ctx.Z = res5019 == 0;
                    ctx.C = res5019 < lhs5019;
                    ctx.V = (int)((lhs5019 ^ res5019) & (rhs5019 ^ res5019)) < 0;
                    ctx.R1 = res5019;
                    ctx.R0 = Word(ctx.R0 + ctx.R2);
                    ctx.R1 = Word(ctx.R1 + 4);
                    uint frame5021 = ctx.R13;
                    uint popAddr5021 = frame5021 + 0;
                    ctx.R4 = Read32(popAddr5021);
                    ctx.R5 = Read32(popAddr5021 + 4);
                    ctx.R6 = Read32(popAddr5021 + 8);
                    ctx.R7 = Read32(popAddr5021 + 12);
                    Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr5021, 4, false);
                    ctx.R13 = (uint)(frame5021 + 16);
                    uint frame5022 = ctx.R13;
                    uint popAddr5022 = frame5022 + 0;
                    ctx.R3 = Read32(popAddr5022);
                    ctx.R13 = (uint)(frame5022 + 4);
                    ctx.R13 = (uint)(ctx.R13 + 16);
                    uint target65 = ctx.R3;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(target65, (target65 & 1) != 0);
                    if ((target65 & 4294967294) == addrCheck)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target65 & 1) << 5), 0xff);
                        return;
                    }
                    switch (target65 & 4294967294)
                    {
                        case 33636342: goto L0;
                        case 33636392: goto L4;
                        case 33636404: goto L5;
                        case 33636418: goto L6;
                        case 33636446: goto L7;
                        case 33636466: goto L8;
                        case 33636476: goto L9;
                        case 33636484: goto L10;
                        case 33636494: goto L11;
                        case 33636500: goto L12;
                        case 33636520: goto L13;
                        case 33636530: goto L14;
                        case 33636538: goto L15;
                        case 33636548: goto L16;
                        case 33636554: goto L17;
                        case 33636572: goto L18;
                        case 33636598: goto L19;
                        case 33636606: goto L20;
                        case 33636626: goto L21;
                        case 33636656: goto L22;
                        case 33636666: goto L23;
                        case 33636688: goto L24;
                        case 33636734: goto L25;
                        case 33636740: goto L26;
                        case 33636754: goto L27;
                        case 33636784: goto L28;
                        case 33636792: goto L29;
                        case 33636800: goto L30;
                        case 33636850: goto L31;
                        case 33636856: goto L32;
                        case 33636864: goto L33;
                        case 33636894: goto L34;
                        case 33636902: goto L35;
                        case 33636916: goto L36;
                        case 33636948: goto L37;
                        case 33636972: goto L38;
                        case 33636992: goto L39;
                        case 33636998: goto L40;
                        case 33637000: goto L41;
                        case 33637008: goto L42;
                        default:
                            if ((target65 & 4294967294) - 33636290 < 754u)
                            {
                                throw JumpError("FUN_02013FC0", 33636892, target65);
                            }
                            else
                            {
                                {
                                    var oldLR = ctx.R14;
                                    IndirectJump(ctx, (uint)(target65));
                                    TailJump(ctx, oldLR, addrCheck);
                                }
                            }
                            break;
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target65 & 1) << 5), 0xff);
                    return;
                }
// Renormalises the remainder. While the high word is below 1<<20, it is doubled with a carry from
// the low word and iy drops by one. For example, hx 0x00040000 needs two passes to reach
// 0x00100000, lowering iy by 2.
L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636864, 1, true) + CPUTiming.FetchCycles(33636896, 3, true);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 20;
                uint lhs5023 = ctx.R5;
                uint rhs5023 = ctx.R0;
                uint res5023 = lhs5023 - rhs5023;
                ctx.N = (int)res5023 < 0;
                ctx.V = (int)((lhs5023 ^ rhs5023) & (lhs5023 ^ res5023)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636916, true);
                    goto L36;
                }
L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636896, 7, true);
                NoteBlock(ctx, 33636902);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33636902);
                }
                ctx.R4 = ctx.R3 >> (int)(31);
                ctx.R1 = ctx.R5 << 1;
                ctx.R5 = ctx.R4 + ctx.R1;
                ctx.R3 = ctx.R3 + ctx.R3;
                ctx.R2 = (uint)(ctx.R2 - 1);
                uint lhs5030 = ctx.R5;
                uint rhs5030 = ctx.R0;
                uint res5030 = lhs5030 - rhs5030;
                ctx.N = (int)res5030 < 0;
                ctx.V = (int)((lhs5030 ^ rhs5030) & (lhs5030 ^ res5030)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636902, true);
                    goto L35;
                }
// If iy ≥ −1022, the result is a normal number. 0xFFFFFC02 >> 22 gives 0x3FF (1023), so R0 becomes
// (iy + 1023) << 20, the biased exponent field. The implicit 1<<20 bit is removed before the
// fields are combined. For example, iy = 1 and hx 0x00180000 give 0x00080000 | 0x40000000 =
// 0x40080000.
L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636896, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33637036);
                ctx.R1 = 4294966274;
                uint lhs5034 = ctx.R2;
                uint rhs5034 = ctx.R1;
                uint res5034 = lhs5034 - rhs5034;
                ctx.N = (int)res5034 < 0;
                ctx.V = (int)((lhs5034 ^ rhs5034) & (lhs5034 ^ res5034)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636948, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33636896, 3, true) + CPUTiming.FetchCycles(33636928, 10, true);
                    ctx.R0 = 1;
                    ctx.R0 = ctx.R0 << 20;
                    ctx.R4 = ctx.R5 - ctx.R0;
                    ctx.R0 = ctx.R1 >> (int)(22);
                    ctx.R0 = ctx.R2 + ctx.R0;
                    ctx.R0 = ctx.R0 << 20;
                    uint lhs5037 = ctx.R4;
                    uint rhs5037 = 0;
                    uint res5037 = lhs5037 + rhs5037;
                    ctx.C = res5037 < lhs5037;
                    ctx.V = (int)((lhs5037 ^ res5037) & (rhs5037 ^ res5037)) < 0;
                    ctx.R1 = res5037;
                    ctx.R1 = ctx.R1 | ctx.R0;
                    ctx.R0 = Word(ctx.R13 + 12);
                    // The result words are stored over the incoming R0/R1 spill slots and reloaded
                    // at L42, which shares one epilogue with the subnormal result paths.
                    Write32(ctx.R13 + 48, ctx.R3);
                    uint res5039 = (uint)(ctx.R0 | ctx.R1);
                    ctx.N = (int)res5039 < 0;
                    ctx.Z = res5039 == 0;
                    ctx.R0 = res5039;
                    Write32(ctx.R13 + 52, ctx.R0);
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33637008, true);
                    goto L42;
                }
// A result below the normal range is shifted right by n = −1022 − iy, with R1 still −1022 from the
// check above. For n ≤ 20 both words shift: low bits come in from hx << (32 − n), and hx itself
// moves right by n.
L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636928, 3, true);
                ctx.R0 = ctx.R1 - ctx.R2;
                uint lhs5043 = ctx.R0;
                uint rhs5043 = 20;
                uint res5043 = lhs5043 - rhs5043;
                ctx.N = (int)res5043 < 0;
                ctx.Z = res5043 == 0;
                ctx.V = (int)((lhs5043 ^ rhs5043) & (lhs5043 ^ res5043)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636972, true);
                }
                else
                {
                    Scheduler.Cycles += 3 + CPUTiming.FetchCycles(33636928, 3, true) + CPUTiming.FetchCycles(33636960, 6, true);
                    ctx.R1 = 32;
                    ctx.R2 = ctx.R5;
                    uint lhs5050 = ctx.R1;
                    uint rhs5050 = ctx.R0;
                    uint res5050 = lhs5050 - rhs5050;
                    ctx.C = lhs5050 >= rhs5050;
                    ctx.R1 = res5050;
                    uint shifted5055 = LSR(ctx.R3, (ctx.R0 & 0xff));
                    ctx.C = LSRCarry(ctx.R3, (ctx.R0 & 0xff), ctx.C);
                    ctx.R3 = shifted5055;
                    ctx.R2 = LSL(ctx.R2, (ctx.R1 & 0xff));
                    uint lhs5056 = ctx.R3;
                    uint rhs5056 = 0;
                    uint res5056 = lhs5056 + rhs5056;
                    ctx.C = res5056 < lhs5056;
                    ctx.V = (int)((lhs5056 ^ res5056) & (rhs5056 ^ res5056)) < 0;
                    ctx.R1 = res5056;
                    ctx.R1 = ctx.R1 | ctx.R2;
                    uint shifted5060 = ASR(ctx.R5, (ctx.R0 & 0xff));
                    ctx.C = ASRCarry(ctx.R5, (ctx.R0 & 0xff), ctx.C);
                    ctx.R5 = shifted5060;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33637000, true);
                    goto L41;
                }
// For n from 21 to 31, the low word becomes (hx << (32 − n)) | (lx >> n), and the high word keeps
// only the sign, set at L40.
L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636960, 2, true);
                uint lhs5061 = ctx.R0;
                uint rhs5061 = 31;
                uint res5061 = lhs5061 - rhs5061;
                ctx.N = (int)res5061 < 0;
                ctx.Z = res5061 == 0;
                ctx.V = (int)((lhs5061 ^ rhs5061) & (lhs5061 ^ res5061)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636992, true);
                }
                else
                {
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636960, 8, true);
                    ctx.R1 = 32;
                    ctx.R1 = ctx.R1 - ctx.R0;
                    uint lhs5064 = ctx.R5;
                    uint rhs5064 = 0;
                    uint res5064 = lhs5064 + rhs5064;
                    ctx.C = res5064 < lhs5064;
                    ctx.R2 = res5064;
                    ctx.R2 = LSL(ctx.R2, (ctx.R1 & 0xff));
                    uint lhs5066 = ctx.R3;
                    uint rhs5066 = 0;
                    uint res5066 = lhs5066 + rhs5066;
                    ctx.C = res5066 < lhs5066;
                    ctx.V = (int)((lhs5066 ^ res5066) & (rhs5066 ^ res5066)) < 0;
                    ctx.R1 = res5066;
                    uint shifted5073 = LSR(ctx.R1, (ctx.R0 & 0xff));
                    ctx.C = LSRCarry(ctx.R1, (ctx.R0 & 0xff), ctx.C);
                    ctx.R1 = shifted5073;
                    ctx.R1 = ctx.R1 | ctx.R2;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(33636998, true);
                    goto L40;
                }
// For n of 32 or more, only high-word bits survive: lx = hx shifted right by n − 32, and the high
// word again becomes just the sign.
L39:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33636992, 3, true);
                ctx.R0 = (uint)(ctx.R0 - 32);
                uint lhs5075 = ctx.R5;
                uint rhs5075 = 0;
                uint res5075 = lhs5075 + rhs5075;
                ctx.C = res5075 < lhs5075;
                ctx.V = (int)((lhs5075 ^ res5075) & (rhs5075 ^ res5075)) < 0;
                ctx.R1 = res5075;
                uint shifted5081 = ASR(ctx.R1, (ctx.R0 & 0xff));
                ctx.C = ASRCarry(ctx.R1, (ctx.R0 & 0xff), ctx.C);
                ctx.R1 = shifted5081;
// The high word becomes the sign word, so the OR at L41 produces the sign alone.
L40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636992, 1, true);
                ctx.R5 = Word(ctx.R13 + 12);
// Combines x's sign with the high word, writes both result words into the spill slots, and falls
// into the common epilogue.
L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(33636992, 4, true);
                ctx.R0 = Word(ctx.R13 + 12);
                Write32(ctx.R13 + 48, ctx.R1);
                uint res5086 = (uint)(ctx.R0 | ctx.R5);
                ctx.N = (int)res5086 < 0;
                ctx.Z = res5086 == 0;
                ctx.R0 = res5086;
                Write32(ctx.R13 + 52, ctx.R0);
// Common epilogue for the division paths. It reloads the result into R0:R1 from sp+48 and sp+52,
// then unwinds the same 64 bytes as the other exits.
L42:
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(33636992, 7, true);
                ctx.R0 = Word(ctx.R13 + 48);
                ctx.R1 = Word(ctx.R13 + 52);
                ctx.R13 = (uint)(ctx.R13 + 28);
                uint frame5088 = ctx.R13;
                uint popAddr5088 = frame5088 + 0;
                ctx.R4 = Read32(popAddr5088);
                ctx.R5 = Read32(popAddr5088 + 4);
                ctx.R6 = Read32(popAddr5088 + 8);
                ctx.R7 = Read32(popAddr5088 + 12);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popAddr5088, 4, false);
                ctx.R13 = (uint)(frame5088 + 16);
                uint frame5089 = ctx.R13;
                uint popAddr5089 = frame5089 + 0;
                ctx.R3 = Read32(popAddr5089);
                ctx.R13 = (uint)(frame5089 + 4);
                ctx.R13 = (uint)(ctx.R13 + 16);
                uint target79 = ctx.R3;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target79, (target79 & 1) != 0);
                if ((target79 & 4294967294) == addrCheck)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target79 & 1) << 5), 0xff);
                    return;
                }
                switch (target79 & 4294967294)
                {
                    case 33636342: goto L0;
                    case 33636392: goto L4;
                    case 33636404: goto L5;
                    case 33636418: goto L6;
                    case 33636446: goto L7;
                    case 33636466: goto L8;
                    case 33636476: goto L9;
                    case 33636484: goto L10;
                    case 33636494: goto L11;
                    case 33636500: goto L12;
                    case 33636520: goto L13;
                    case 33636530: goto L14;
                    case 33636538: goto L15;
                    case 33636548: goto L16;
                    case 33636554: goto L17;
                    case 33636572: goto L18;
                    case 33636598: goto L19;
                    case 33636606: goto L20;
                    case 33636626: goto L21;
                    case 33636656: goto L22;
                    case 33636666: goto L23;
                    case 33636688: goto L24;
                    case 33636734: goto L25;
                    case 33636740: goto L26;
                    case 33636754: goto L27;
                    case 33636784: goto L28;
                    case 33636792: goto L29;
                    case 33636800: goto L30;
                    case 33636850: goto L31;
                    case 33636856: goto L32;
                    case 33636864: goto L33;
                    case 33636894: goto L34;
                    case 33636902: goto L35;
                    case 33636916: goto L36;
                    case 33636948: goto L37;
                    case 33636972: goto L38;
                    case 33636992: goto L39;
                    case 33636998: goto L40;
                    case 33637000: goto L41;
                    case 33637008: goto L42;
                    default:
                        if ((target79 & 4294967294) - 33636290 < 754u)
                        {
                            throw JumpError("FUN_02013FC0", 33637020, target79);
                        }
                        else
                        {
                            {
                                var oldLR = ctx.R14;
                                IndirectJump(ctx, (uint)(target79));
                                TailJump(ctx, oldLR, addrCheck);
                            }
                        }
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target79 & 1) << 5), 0xff);
            }
        }
    }
}
#pragma warning restore CS0162
#pragma warning restore CS0164
#pragma warning restore CS1717
