/*
 * Compares two 64-bit values held as register pairs, r1:r0 and r3:r2, with the high words in r1
 * and r3. It returns 1 in r0 when they differ and 0 when they match, working on the register
 * context ctx. A pair whose high word has bits 30..20 all set, and any other bit besides bit 31
 * set, goes to L_20180c8, which returns 1 and clears CPSR bit 30. Otherwise L_20180ac compares the
 * pairs word by word, and L_20180dc handles a set bit 31 in either high word. Each block adds its
 * fetch or branch cost to Scheduler.Cycles, and every return goes through the same check on r14.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02018098(RecompContext ctx)
        {
            Recomp.NoteEntry(33652888);
            // expectedLr is the return address as it was on entry, with bit 0 cleared. Each BX lr
            // below compares against it to tell a normal return from a jump back into this
            // routine's labels or to somewhere else.
            var expectedLr = ctx.R14 & ~1u;
            // When a resume is pending, the first address for which TakePendingResume returns true
            // picks the label to continue at, skipping the entry block. If none matches, execution
            // starts at the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33652908)) goto L_20180ac;
                if (Recomp.TakePendingResume(33652936)) goto L_20180c8;
                if (Recomp.TakePendingResume(33652956)) goto L_20180dc;
                if (Recomp.TakePendingResume(33652992)) goto L_2018100;
                if (Recomp.TakePendingResume(33653012)) goto L_2018114;
            }

            // 02018098
            Scheduler.Cycles += CPUTiming.FetchCycles(33652864, 2, false) + CPUTiming.FetchCycles(33652896, 1, false);
            Recomp.NoteBlock(ctx, 33652888);
            // Pending events run once the cycle count reaches Scheduler.NextEvent, before this
            // block's instructions change any register.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33652888);
            // Adding 0x200000 to r1 << 1 carries out of 32 bits exactly when r1 << 1 is at least
            // 0xFFE00000, that is, when bits 30..20 of r1 are all set. Bit 31 of r1 is shifted
            // away, so it plays no part in this test.
            ctx.R12 = 2097152;

            // CMN r12,r1,LSL #0x1
            {
                var tmpOp1 = ctx.R12;
                var tmpOp2 = ctx.R1 << 1;
                var tmpResult = tmpOp1 + tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                // An unsigned sum that wrapped past 2^32 is smaller than its first operand, so
                // this comparison yields the carry out. Example: r1 = 0x7FF00000 gives r1 << 1 =
                // 0xFFE00000, and the sum wraps to 0, setting both C and Z.
                ctx.C = tmpResult < tmpOp1;
                ctx.V = (((tmpOp1 ^ tmpResult) & (tmpOp2 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BCS L_2018100
            if (ctx.C)
            {
                // Z is kept from the sum, so L_2018100 can tell exactly 0xFFE00000 (Z set) apart
                // from larger values (Z clear).
                Scheduler.Cycles += CPUTiming.JumpCycles(33652992, false);
                goto L_2018100;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652896, 2, false);

            // CMN r12,r3,LSL #0x1
            {
                // This is the same test on r3, reached only when r1 failed it. On carry, the Z
                // flag from this sum is the one L_2018114 checks.
                var tmpOp1 = ctx.R12;
                var tmpOp2 = ctx.R3 << 1;
                var tmpResult = tmpOp1 + tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpResult < tmpOp1;
                ctx.V = (((tmpOp1 ^ tmpResult) & (tmpOp2 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BCS L_2018114
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33653012, false);
                goto L_2018114;
            }

            // Control falls through to here when neither high word passes the carry test. It also
            // arrives from the resume table, from a matching BX target, or from L_2018100 and
            // L_2018114 once a pair has no extra bits set.
            L_20180ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(33652896, 2, false);
            Recomp.NoteBlock(ctx, 33652908);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33652908);
            // ORRS r12,r3,r1
            {
                // Only N is taken from the OR, so N is set when r1 or r3 has bit 31 set. Z keeps
                // its earlier value, and r12 keeps the OR for use at L_20180dc.
                var result = ctx.R3 | ctx.R1;
                ctx.N = (int) result < 0;
                ctx.R12 = result;
            }
            // BMI L_20180dc
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652956, false);
                goto L_20180dc;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652896, 3, false) + CPUTiming.FetchCycles(33652928, 2, false);

            // CMP r1,r3
            {
                // CMP r1,r3 followed by CMPEQ r0,r2 leaves Z set only when both words match, so r0
                // ends 0 for equal pairs and 1 otherwise. Example: 0x3FF00000:0 against
                // 0x3FF00000:1 has equal high words, CMPEQ computes 0 - 1, Z is clear, and r0 = 1.
                var tmpOp1 = ctx.R1;
                var tmpOp2 = ctx.R3;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // CMPEQ r0,r2
            if (ctx.Z)
            {
                var tmpOp1 = ctx.R0;
                var tmpOp2 = ctx.R2;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // MOVNE r0,#0x1
            if (!ctx.Z)
            {
                ctx.R0 = 1;
            }

            // MOVEQ r0,#0x0
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }

            // BX lr
            {
                // If the r14 target equals expectedLr, control drops to the CPSR update and
                // returns. Otherwise the target is first matched against this routine's own
                // labels.
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != expectedLr)
                {
                    switch (target & ~1u)
                    {
                        case 33652908:
                            goto L_20180ac;
                        case 33652936:
                            goto L_20180c8;
                        case 33652956:
                            goto L_20180dc;
                        case 33652992:
                            goto L_2018100;
                        case 33653012:
                            goto L_2018114;
                    }

                    // Unsigned subtraction turns any target below 33652890 into a large number, so
                    // this one test catches targets from 33652890 up to 33653027 (33652890 + 138 =
                    // 33653028). A target in that range that is not a label is reported through
                    // JumpError.
                    if ((target & ~1u) - 33652890u < 138u)
                        throw Recomp.JumpError("FUN_02018098", 33652932u, target);
                    // Any other target goes to IndirectJump, and TailJump then receives the r14
                    // value read before that call, along with expectedLr.
                    var tailDynamicRa = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                }
            }

            // CPSR bit 5, the Thumb state bit, is rewritten from bit 0 of r14 and passed to
            // WriteCPSR with mask 0xFF.
            ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            L_20180c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33652928, 5, false);
            // Control reaches here when a high word has bits 30..20 all set and either its lower
            // 20 bits or its low word is nonzero.
            Recomp.NoteBlock(ctx, 33652936);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33652936);
            // MOV r0,#0x1
            ctx.R0 = 1;
            // r0 becomes 1, and CPSR bit 30 (the Z flag) is cleared, so the flags also report "not
            // equal".
            ctx.R12 = ctx.CPSR;
            // BIC r12,r12,#0x40000000
            ctx.R12 = ctx.R12 & ~ 0x40000000u;
            ctx.WriteCPSR(ctx.R12, 0x8);
            {
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != expectedLr)
                {
                    switch (target & ~1u)
                    {
                        case 33652908:
                            goto L_20180ac;
                        case 33652936:
                            goto L_20180c8;
                        case 33652956:
                            goto L_20180dc;
                        case 33652992:
                            goto L_2018100;
                        case 33653012:
                            goto L_2018114;
                    }

                    if ((target & ~1u) - 33652890u < 138u)
                        throw Recomp.JumpError("FUN_02018098", 33652952u, target);
                    var tailDynamicRa = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            // Control reaches here when r1 or r3 has bit 31 set, with r12 still holding r3|r1.
            // Shifting r12 left drops bit 31, and ORing in r0 and r2 gives zero only if every
            // other bit of both pairs is zero. Example: r1 = 0x80000000 and r0 = r2 = r3 = 0 gives
            // 0, so r0 = 0 and the routine returns.
            L_20180dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(33652928, 1, false) + CPUTiming.FetchCycles(33652960, 3, false);
            // ORR r12,r0,r12,LSL #0x1
            ctx.R12 = ctx.R0 | (ctx.R12 << 1);

            // ORRS r12,r12,r2
            {
                var result = ctx.R12 | ctx.R2;
                ctx.N = (int) result < 0;
                // Z decides the early return at BXEQ. N is also set here but is not tested on this
                // path.
                ctx.Z = result == 0u;
                ctx.R12 = result;
            }
            // MOVEQ r0,#0x0
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }

            // BXEQ lr
            if (ctx.Z)
            {
                // This early return follows the same target checks as the plain BX lr, with its
                // own address passed to JumpError.
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != expectedLr)
                {
                    switch (target & ~1u)
                    {
                        case 33652908:
                            goto L_20180ac;
                        case 33652936:
                            goto L_20180c8;
                        case 33652956:
                            goto L_20180dc;
                        case 33652992:
                            goto L_2018100;
                        case 33653012:
                            goto L_2018114;
                    }

                    if ((target & ~1u) - 33652890u < 138u)
                        throw Recomp.JumpError("FUN_02018098", 33652968u, target);
                    var tailDynamicRa = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652960, 5, false);

            // CMP r3,r1
            {
                // The operands are swapped compared with the L_20180ac path, so r3 is compared
                // with r1 and r2 with r0. A match still gives r0 = 0 and any difference gives r0 =
                // 1.
                var tmpOp1 = ctx.R3;
                var tmpOp2 = ctx.R1;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // CMPEQ r2,r0
            if (ctx.Z)
            {
                var tmpOp1 = ctx.R2;
                var tmpOp2 = ctx.R0;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // MOVNE r0,#0x1
            if (!ctx.Z)
            {
                ctx.R0 = 1;
            }

            // MOVEQ r0,#0x0
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }

            // BX lr
            {
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != expectedLr)
                {
                    switch (target & ~1u)
                    {
                        case 33652908:
                            goto L_20180ac;
                        case 33652936:
                            goto L_20180c8;
                        case 33652956:
                            goto L_20180dc;
                        case 33652992:
                            goto L_2018100;
                        case 33653012:
                            goto L_2018114;
                    }

                    if ((target & ~1u) - 33652890u < 138u)
                        throw Recomp.JumpError("FUN_02018098", 33652988u, target);
                    var tailDynamicRa = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            // Control comes here from the carry test on r1. Z clear means r1 << 1 exceeded
            // 0xFFE00000, so one of r1's low 20 bits is set. Z set means those bits are zero, and
            // the low word r0 decides.
            L_2018100:
            Scheduler.Cycles += CPUTiming.FetchCycles(33652992, 1, false);
            // BNE L_20180c8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652936, false);
                goto L_20180c8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652992, 2, false);

            // CMP r0,#0x0
            {
                // After comparing with zero, BHI is taken for any nonzero r0, because C is set (r0
                // >= 0) and Z is clear.
                var tmpOp1 = ctx.R0;
                var tmpOp2 = 0u;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BHI L_20180c8
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652936, false);
                goto L_20180c8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652992, 2, false);

            // CMN r12,r3,LSL #0x1
            {
                // r1:r0 did not reach L_20180c8, so r3 now gets the same carry test. Carry clear
                // goes to L_20180ac, and carry set falls into L_2018114 with Z taken from this
                // sum.
                var tmpOp1 = ctx.R12;
                var tmpOp2 = ctx.R3 << 1;
                var tmpResult = tmpOp1 + tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpResult < tmpOp1;
                ctx.V = (((tmpOp1 ^ tmpResult) & (tmpOp2 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BCC L_20180ac
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652908, false);
                goto L_20180ac;
            }

            // This block applies the checks of L_2018100 to r3:r2. Any of r3's low 20 bits set, or
            // a nonzero r2, leads to L_20180c8.
            L_2018114:
            Scheduler.Cycles += CPUTiming.FetchCycles(33652992, 1, false);
            // BNE L_20180c8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652936, false);
                goto L_20180c8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33652992, 2, false);

            // CMP r2,#0x0
            {
                var tmpOp1 = ctx.R2;
                var tmpOp2 = 0u;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BHI L_20180c8
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33652936, false);
                goto L_20180c8;
            }

            // Neither pair led to L_20180c8, so control returns to the ordinary comparison at
            // L_20180ac.
            Scheduler.Cycles += CPUTiming.FetchCycles(33653024, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33652908, false);
            goto L_20180ac;
        }
    }
}
