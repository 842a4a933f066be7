/*
 * Divides the unsigned 32-bit value in R0 by the one in R1, leaving the quotient in R0 and the
 * remainder in R1, by carrying out ARM instructions one by one against the RecompContext registers
 * and flags. When the dividend is below the divisor, it returns at once with quotient 0. Otherwise
 * a short normalisation picks how many top dividend bits can be loaded straight into the partial
 * remainder. A computed jump then enters an unrolled run of 32 one-bit restoring-division steps at
 * the point that leaves exactly the remaining bits to process. Cycle costs are added to
 * Scheduler.Cycles block by block, and both return points send LR through the same
 * return-or-redispatch logic.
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
        /// Location - 0x020187FC<br/>
        /// Size - 476 bytes (119 instructions)
        /// </summary>
        public static void static_0_020187FC(RecompContext ctx)
        {
            // Reports entry at the routine's start address, before any resume check or cycle
            // charge.
            Recomp.NoteEntry(0x020187FC);
            // lrVal is the return address held at entry, with bit 0 (the ARM Thumb flag) cleared.
            // Both return points compare the final LR against it to decide between a plain return
            // and jumping elsewhere.
            var lrVal = ctx.R14 & 0xFFFFFFFE;

            // Resume point inside this function
            if (Recomp.HasPendingResume)
            {
                // When execution is being resumed inside this routine, the pending address is
                // matched against the eight step-block labels, which are 48 bytes (four division
                // steps) apart. A match skips the entry bookkeeping and continues from that block,
                // falling through the rest of the unrolled steps to the common exit. If no label
                // matches, the routine starts normally.
                if (Recomp.TakePendingResume(0x02018850)) goto L_02018850;
                if (Recomp.TakePendingResume(0x02018880)) goto L_02018880;
                if (Recomp.TakePendingResume(0x020188B0)) goto L_020188B0;
                if (Recomp.TakePendingResume(0x020188E0)) goto L_020188E0;
                if (Recomp.TakePendingResume(0x02018910)) goto L_02018910;
                if (Recomp.TakePendingResume(0x02018940)) goto L_02018940;
                if (Recomp.TakePendingResume(0x02018970)) goto L_02018970;
                if (Recomp.TakePendingResume(0x020189A0)) goto L_020189A0;
            }

            // Charges fetch time for the four instructions from 0x020187FC to 0x02018808, grouped
            // by the 32-byte line each lies in: one in the line at 0x020187E0 and three in the
            // line at 0x02018800.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020187E0, 1, false) + CPUTiming.FetchCycles(0x02018800, 3, false);
            Recomp.NoteBlock(ctx, 0x020187FC);
            // Pending scheduler events are serviced only here at entry. The unrolled steps below
            // add cycles without checking NextEvent again.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020187FC);

            // 020187FC  cmp         r0, r1
            {
                // Compares dividend R0 with divisor R1. C is set when R0 >= R1 as unsigned values,
                // and the three lo-conditioned instructions below read only C. N, Z and V are
                // still written, so the early return leaves all four flags from this comparison in
                // the context.
                var valA = ctx.R0;
                var valB = ctx.R1;
                var result = unchecked(valA - valB);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = valA >= valB;
                // V is signed overflow of R0 - R1. It is set when the operands differ in sign and
                // the result's sign differs from R0's. For example, 0x7FFFFFFF - 0xFFFFFFFF =
                // 0x80000000 sets V.
                ctx.V = (int)((valA ^ valB) & (valA ^ result)) < 0;
            }
            // 02018800  movlo       r1, r0
            if (!ctx.C) { ctx.R1 = ctx.R0; }
            // 02018804  movlo       r0, #0
            if (!ctx.C) { ctx.R0 = 0; }
            // 02018808  bxlo        lr
            if (!ctx.C)
            {
                // This is the early exit for dividend < divisor: R1 already holds the dividend as
                // the remainder and R0 holds 0 as the quotient. For example, 3 / 10 returns R0 = 0
                // and R1 = 3.
                var ret = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                // When LR, ignoring bit 0, equals the address held at entry, this is an ordinary
                // return and control goes straight to the CPSR update below. Any other target is
                // dispatched again.
                if ((ret & ~1u) != lrVal)
                {
                    // A target equal to one of the step-block labels re-enters the division steps
                    // at that block instead of leaving.
                    switch (ret & ~1u)
                    {
                        case 0x02018850u: goto L_02018850;
                        case 0x02018880u: goto L_02018880;
                        case 0x020188B0u: goto L_020188B0;
                        case 0x020188E0u: goto L_020188E0;
                        case 0x02018910u: goto L_02018910;
                        case 0x02018940u: goto L_02018940;
                        case 0x02018970u: goto L_02018970;
                        case 0x020189A0u: goto L_020189A0;
                    }
                    // Unsigned wraparound makes this a single range test that holds only for
                    // 0x020187FE through 0x020189D7. Addresses below that start wrap to huge
                    // values and fail it. A target inside that range that is not a label has no
                    // entry point here, so it raises JumpError tagged with the bxlo address.
                    if ((ret & ~1u) - 0x020187FEu < 474)
                    {
                        throw Recomp.JumpError("static_0_020187FC", 0x02018808, ret);
                    }
                    // A target outside this routine goes to Recomp.IndirectJump, then to
                    // Recomp.TailJump with the LR read at this point and the entry LR.
                    var indRetPtr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, indRetPtr, lrVal);
                }
                // Copies LR bit 0 into CPSR bit 5, the ARM Thumb state bit, as bx does when it
                // picks the instruction set. Every other CPSR bit is passed through from its
                // current value.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
                return;
            }

            // Charges the sixteen instructions from 0x0201880C through the computed branch at
            // 0x02018848, grouped by 32-byte line as 5, 8 and 3, plus one further cycle.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02018800, 5, false) + CPUTiming.FetchCycles(0x02018820, 8, false) + CPUTiming.FetchCycles(0x02018840, 3, false);
            // 0201880C  mov         r2, #28
            ctx.R2 = 28;
            // 02018810  mov         r3, r0, lsr #4
            ctx.R3 = ctx.R0 >> 4;
            // 02018814  cmp         r1, r3, lsr #12
            {
                // Normalisation: R2 is how many top dividend bits go straight into the partial
                // remainder R3, starting at 28 with R3 = R0 >> 4, the top 28 bits. A skip is
                // usable only while those bits stay below the divisor. The three le tests
                // therefore cut R2 by 16, then 8, then 4 whenever the divisor is at most the bits
                // that skip would load, shifting R3 to match. R2 ends as a multiple of 4 from 0 to
                // 28, with R3 holding the top R2 bits of R0.
                var valA = ctx.R1;
                // R3 >> 12 is R0 >> 16, the top 16 dividend bits. A divisor no larger than that
                // rules out every skip of 16 bits or more.
                var valB = ctx.R3 >> 12;
                var result = unchecked(valA - valB);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                // C is not written here, because le reads only Z, N and V, and the adds at
                // 0x02018840 sets C before anything reads it.
                ctx.V = (int)((valA ^ valB) & (valA ^ result)) < 0;
            }
            // 02018818  suble       r2, r2, #16
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 = ctx.R2 - 16; }
            // 0201881C  movle       r3, r3, lsr #16
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 16; }
            // 02018820  cmp         r1, r3, lsr #4
            {
                // le is a signed test. The shifted values are always non-negative, so a divisor
                // with bit 31 set counts as negative and passes every test. R2 then falls to 0 and
                // R3 to 0, and all 32 steps run.
                var valA = ctx.R1;
                var valB = ctx.R3 >> 4;
                var result = unchecked(valA - valB);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((valA ^ valB) & (valA ^ result)) < 0;
            }
            // 02018824  suble       r2, r2, #8
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 = ctx.R2 - 8; }
            // 02018828  movle       r3, r3, lsr #8
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 8; }
            // 0201882C  cmp         r1, r3
            {
                // The last test compares the divisor with R3 itself, the top R2 bits. For 100 / 7,
                // the first two tests fail, R3 = 100 >> 4 = 6, and 7 <= 6 is false, so R2 stays
                // 28.
                var valA = ctx.R1;
                var valB = ctx.R3;
                var result = unchecked(valA - valB);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((valA ^ valB) & (valA ^ result)) < 0;
            }
            // 02018830  suble       r2, r2, #4
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 = ctx.R2 - 4; }
            // 02018834  movle       r3, r3, lsr #4
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 4; }
            // 02018838  mov         r0, r0, lsl r2
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFF);
            // 0201883C  rsb         r1, r1, #0
            ctx.R1 = unchecked((uint)(0 - ctx.R1));
            // 02018840  adds        r0, r0, r0
            {
                // R0 <<= R2 has moved the unprocessed low bits to the top, and this doubling
                // pushes the first of them into C for the first step's adcs. R1 was negated so
                // that each step can add -divisor. For 100 / 7, R0 = 100 << 28 = 0x40000000
                // becomes 0x80000000 with C = 0.
                var valA = ctx.R0;
                var valB = ctx.R0;
                var valC = unchecked(valA + valB);
                ctx.C = valC < valA;
                ctx.R0 = valC;
            }
            // 02018844  add         r2, r2, r2, lsl #1
            ctx.R2 = ctx.R2 + (ctx.R2 << 1);
            // 02018848  add         pc, pc, r2, lsl #2
            {
                // The ARM pc reads as the branch address plus 8, hence the base 0x02018850. R2 was
                // tripled, so the target is that base plus 12 times the skip, since each step is
                // three 4-byte instructions. This skips exactly R2 of the 32 unrolled steps and
                // leaves 32 - R2 steps for the 32 - R2 bits still in R0. For 100 / 7, R2 = 28
                // gives 0x02018850 + 336 = 0x020189A0, the last block of four steps.
                var pc = 0x02018850u + (ctx.R2 << 2);
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, false);
                // Because the skip is a multiple of 4, the computed targets fall on the eight
                // labels 48 bytes apart.
                switch (pc & ~1u)
                {
                    case 0x02018850u: goto L_02018850;
                    case 0x02018880u: goto L_02018880;
                    case 0x020188B0u: goto L_020188B0;
                    case 0x020188E0u: goto L_020188E0;
                    case 0x02018910u: goto L_02018910;
                    case 0x02018940u: goto L_02018940;
                    case 0x02018970u: goto L_02018970;
                    case 0x020189A0u: goto L_020189A0;
                }

                // Any other value would land between labels, which have no entry point, so it
                // raises SwitchError with the branch address.
                throw Recomp.SwitchError("static_0_020187FC", 0x02018848, pc);
            }

// Entry for a skip of 0, running all 32 steps. Each step is adcs, subcc, adcs. The first adds (R3
// << 1) + C + (-divisor): C brings in the next dividend bit, and carry out is set exactly when the
// shifted remainder is at least the divisor, which leaves it reduced. If carry is clear, subcc
// subtracts the negated divisor, adding the divisor back. The last adcs doubles R0 and adds that
// carry as the new quotient bit, while the bit leaving R0's top becomes the next dividend bit in
// C.
L_02018850:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018840, 4, false) + CPUTiming.FetchCycles(0x02018860, 8, false);
            // 02018850  adcs        r3, r1, r3, lsl #1
            {
                // The carry test widens to ulong so the full sum of both operands and the carry is
                // checked. For example, with divisor 7, valA = 0xFFFFFFF9 and valB = 12 sum to
                // 0x100000005, so C is set and R3 becomes 5.
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018854  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018858  adcs        r0, r0, r0
            {
                // Both operands are R0, so this is R0 * 2 + C. Quotient bits fill R0 from the
                // bottom while dividend bits leave its top.
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 0201885C  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018860  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018864  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018868  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 0201886C  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018870  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018874  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018878  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 0201887C  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 4, running 28 steps. Blocks fall through into each other, so entering any
// label runs every later step down to the exit. Each block charges fetch for its 12 instructions,
// grouped by the two 32-byte lines they span.
L_02018880:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018880, 8, false) + CPUTiming.FetchCycles(0x020188A0, 4, false);
            // 02018880  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018884  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018888  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 0201888C  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018890  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018894  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018898  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 0201889C  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188A0  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188A4  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188A8  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188AC  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 8, running 24 steps.
L_020188B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020188A0, 4, false) + CPUTiming.FetchCycles(0x020188C0, 8, false);
            // 020188B0  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188B4  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188B8  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188BC  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188C0  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188C4  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188C8  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188CC  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188D0  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188D4  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188D8  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188DC  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 12, running 20 steps.
L_020188E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020188E0, 8, false) + CPUTiming.FetchCycles(0x02018900, 4, false);
            // 020188E0  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188E4  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188E8  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188EC  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188F0  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020188F4  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020188F8  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020188FC  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018900  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018904  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018908  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 0201890C  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 16, running 16 steps.
L_02018910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018900, 4, false) + CPUTiming.FetchCycles(0x02018920, 8, false);
            // 02018910  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018914  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018918  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 0201891C  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018920  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018924  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018928  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 0201892C  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018930  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018934  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018938  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 0201893C  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 20, running 12 steps.
L_02018940:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018940, 8, false) + CPUTiming.FetchCycles(0x02018960, 4, false);
            // 02018940  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018944  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018948  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 0201894C  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018950  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018954  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018958  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 0201895C  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018960  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018964  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018968  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 0201896C  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 24, running 8 steps.
L_02018970:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02018960, 4, false) + CPUTiming.FetchCycles(0x02018980, 8, false);
            // 02018970  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018974  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018978  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 0201897C  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018980  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018984  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018988  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 0201898C  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 02018990  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 02018994  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 02018998  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 0201899C  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }

// Entry for a skip of 28: the last four steps, plus the mov and bx, charged as 14 instructions.
// Trace of 100 / 7 from R3 = 6, R0 = 0x80000000, C = 0. Step 1: 12 - 7 gives R3 = 5 and C = 1,
// then R0 = 1 and C = 1. Step 2: 11 - 7 gives R3 = 4, then R0 = 3 and C = 0. Step 3: 8 - 7 gives
// R3 = 1, then R0 = 7 and C = 0. Step 4: 2 < 7 leaves carry clear and subcc restores R3 = 2, then
// R0 = 14.
L_020189A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020189A0, 8, false) + CPUTiming.FetchCycles(0x020189C0, 6, false);
            // 020189A0  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020189A4  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020189A8  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020189AC  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020189B0  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020189B4  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020189B8  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020189BC  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020189C0  adcs        r0, r0, r0
            {
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R0 = valC;
            }
            // 020189C4  adcs        r3, r1, r3, lsl #1
            {
                var valA = ctx.R1;
                var valB = ctx.R3 << 1;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.R3 = valC;
            }
            // 020189C8  subcc       r3, r3, r1
            if (!ctx.C) { ctx.R3 = ctx.R3 - ctx.R1; }
            // 020189CC  adcs        r0, r0, r0
            {
                // Only this final doubling writes N, Z and V as well as C, so the flags on exit
                // describe the quotient. V here is the overflow test for an addition, set when the
                // result's sign differs from both operands'.
                var valA = ctx.R0;
                var valB = ctx.R0;
                var carry = ctx.C ? 1u : 0u;
                var valC = unchecked(valA + valB + carry);
                ctx.N = (int)valC < 0;
                ctx.Z = valC == 0;
                ctx.C = (ulong)valA + valB + carry > 0xFFFFFFFF;
                ctx.V = (int)((valA ^ valC) & (valB ^ valC)) < 0;
                ctx.R0 = valC;
            }
            // 020189D0  mov         r1, r3
            ctx.R1 = ctx.R3;
            // 020189D4  bx          lr
            {
                // The quotient is now in R0 and the remainder, copied from R3, in R1, e.g. 14 and
                // 2 for 100 / 7. Return handling matches the early exit, except that a matching LR
                // jumps to L_Exit.
                var ret = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) == lrVal) goto L_Exit;
                switch (ret & ~1u)
                {
                    case 0x02018850u: goto L_02018850;
                    case 0x02018880u: goto L_02018880;
                    case 0x020188B0u: goto L_020188B0;
                    case 0x020188E0u: goto L_020188E0;
                    case 0x02018910u: goto L_02018910;
                    case 0x02018940u: goto L_02018940;
                    case 0x02018970u: goto L_02018970;
                    case 0x020189A0u: goto L_020189A0;
                }
                // This is the same range test as the early exit, but the JumpError is tagged with
                // this bx address.
                if ((ret & ~1u) - 0x020187FEu < 474)
                {
                    throw Recomp.JumpError("static_0_020187FC", 0x020189D4, ret);
                }
                // A target outside this routine goes to Recomp.IndirectJump, then to
                // Recomp.TailJump with the LR read here and the entry LR.
                var indRetPtr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, indRetPtr, lrVal);
            }
            // Both return paths end by copying LR bit 0 into CPSR bit 5 before returning to the C#
            // caller.
            L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
            return;
        }
    }
}
