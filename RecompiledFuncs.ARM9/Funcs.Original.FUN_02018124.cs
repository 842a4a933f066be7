/*
 * Compares r0 and r1 as 32-bit sign-and-magnitude values. It returns 1 in r0 when r0 is greater
 * and 0 otherwise, and sets or clears CPSR bit 29 (the C flag) to match. If either value has bits
 * 30..23 all set along with any lower bit, L_0201816c runs instead and returns 0 with bit 29
 * cleared. Every return checks r14 against expectedLr and rewrites the Thumb bit from bit 0 of
 * r14.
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
        public static void FUN_02018124(RecompContext ctx)
        {
            Recomp.NoteEntry(33653028);
            var expectedLr = ctx.R14 & ~1u;
            // The only resume point is the L_0201816c block.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(33653100))
            {
                goto L_0201816c;
            }

            // 02018124
            Scheduler.Cycles += CPUTiming.FetchCycles(33653024, 4, false);
            Recomp.NoteBlock(ctx, 33653028);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33653028);
            // Comparing 0xFF000000 with a value shifted left by one leaves C clear only when the
            // shifted value is larger, that is, bits 30..23 all set plus some of bits 22..0. CMPCS
            // tests r1 only when r0 has passed. Example: r0 = 0x7F800001 shifts to 0xFF000002, C
            // is clear, and control goes to L_0201816c.
            ctx.R3 = 4278190080;

            // CMP r3,r0,LSL #0x1
            {
                var tmpOp1 = ctx.R3;
                var tmpOp2 = ctx.R0 << 1;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // CMPCS r3,r1,LSL #0x1
            if (ctx.C)
            {
                var tmpOp1 = ctx.R3;
                var tmpOp2 = ctx.R1 << 1;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // BCC L_0201816c
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33653100, false);
                goto L_0201816c;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33653024, 3, false) + CPUTiming.FetchCycles(33653056, 8, false) + CPUTiming.FetchCycles(33653088, 3, false);

            {
                // N is set from bit 31 of r0, which marks a negative magnitude.
                var result = ctx.R0;
                ctx.N = (int) result < 0;
            }
            // BICMI r0,r0,#0x80000000
            if (ctx.N)
            {
                // Clearing bit 31 and then negating turns sign-and-magnitude into two's
                // complement. For example, 0x80000005 becomes 5 and then 0xFFFFFFFB (-5), while
                // 0x80000000 becomes 0, the same as 0x00000000.
                ctx.R0 = ctx.R0 & ~ 0x80000000u;
            }

            // RSBMI r0,r0,#0x0
            if (ctx.N)
            {
                ctx.R0 = 0u - ctx.R0;
            }

            {
                var result = ctx.R1;
                ctx.N = (int) result < 0;
            }
            // BICMI r1,r1,#0x80000000
            if (ctx.N)
            {
                ctx.R1 = ctx.R1 & ~ 0x80000000u;
            }

            // RSBMI r1,r1,#0x0
            if (ctx.N)
            {
                ctx.R1 = 0u - ctx.R1;
            }

            // CMP r0,r1
            {
                // This is a signed compare of the converted values. GT (Z clear and N equal to V)
                // gives r0 = 1. Example: 0x80000003 against 0x00000002 is -3 against 2, which is
                // LE, so r0 = 0.
                var tmpOp1 = ctx.R0;
                var tmpOp2 = ctx.R1;
                var tmpResult = tmpOp1 - tmpOp2;
                ctx.N = (int) tmpResult < 0;
                ctx.Z = tmpResult == 0u;
                ctx.C = tmpOp1 >= tmpOp2;
                ctx.V = (((tmpOp1 ^ tmpOp2) & (tmpOp1 ^ tmpResult)) & (1u << 31)) != 0;
            }
            // MOVGT r0,#0x1
            if (!ctx.Z && ctx.N == ctx.V)
            {
                ctx.R0 = 1;
            }

            // MOVLE r0,#0x0
            if (ctx.Z || ctx.N != ctx.V)
            {
                ctx.R0 = 0;
            }

            // r12 starts from the current CPSR, so only bit 29 changes: it is set for GT and
            // cleared for LE before being written back with mask 0x8.
            ctx.R12 = ctx.CPSR;
            // BICLE r12,r12,#0x20000000
            if (ctx.Z || ctx.N != ctx.V)
            {
                ctx.R12 = ctx.R12 & ~ 0x20000000u;
            }

            // ORRGT r12,r12,#0x20000000
            if (!ctx.Z && ctx.N == ctx.V)
            {
                ctx.R12 = ctx.R12 | 0x20000000u;
            }

            ctx.WriteCPSR(ctx.R12, 0x8);
            {
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1u) != expectedLr)
                {
                    switch (target & ~1u)
                    {
                        case 33653100:
                            goto L_0201816c;
                        default:
                            // Targets from 33653030 up to 33653119 (33653030 + 90 = 33653120) that
                            // are not the resume label are reported through JumpError. Any other
                            // target goes to IndirectJump and then TailJump.
                            if ((target & ~1u) - 33653030u < 90u)
                                throw Recomp.JumpError("FUN_02018124", 33653096u, target);
                            var tailDynamicRa = ctx.R14;
                            Recomp.IndirectJump(ctx, target);
                            Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                            break;
                    }
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            // If a BX target equals this block's own address, the loop re-runs the block through
            // continue. Any other outcome breaks out to the CPSR update and return.
            L_0201816c:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33653088, 5, false);
                // MOV r0,#0x0
                ctx.R0 = 0;
                ctx.R12 = ctx.CPSR;
                // BIC r12,r12,#0x20000000
                ctx.R12 = ctx.R12 & ~ 0x20000000u;
                ctx.WriteCPSR(ctx.R12, 0x8);
                {
                    var target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & ~1u) != expectedLr)
                    {
                        if ((target & ~1u) == 33653100u)
                            continue;
                        if ((target & ~1u) - 33653030u < 90u)
                            throw Recomp.JumpError("FUN_02018124", 33653116u, target);
                        var tailDynamicRa = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tailDynamicRa, expectedLr);
                    }

                    break;
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~ 0x000020u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
