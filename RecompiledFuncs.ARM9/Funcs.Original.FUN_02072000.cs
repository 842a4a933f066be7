/*
 * Compares two records given by R0 and R1 and returns 1 in R0 when both distances are within
 * limits held in the R0 record, and 0 otherwise. The first test is |word[R1] - word[R0]| <
 * word[R0+8]. The second test is |word[R1+8] - word[R0+4]| < word[R0+0xC] and runs only when the
 * first passes; both are signed compares. R4 and R14 are kept in 8 bytes below R13, each block
 * adds its cost to Scheduler.Cycles, and resume checks and a return-address dispatch allow
 * re-entry at the later blocks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x2072000
        public static void FUN_02072000(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02072000u);

            // Entry return address with bit 0 cleared; the exit path uses it to recognise a normal
            // return.
            uint __savedLR = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207200Eu))
                {
                    goto Block_221;
                }
                if (Recomp.TakePendingResume(0x0207201Eu))
                {
                    goto Block_223;
                }
                if (Recomp.TakePendingResume(0x02072026u))
                {
                    goto Block_224;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 6, true);
            Recomp.NoteBlock(ctx, 0x02072000u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02072000u);
            }
            // Saves R4 and R14 in the 8 bytes below R13, so R4 can hold the first distance.
            uint r13_above = ctx.R13;
            uint r13_below = r13_above - 0x8;
            Memory.Write32(r13_below, (uint)(ctx.R4));
            Memory.Write32(r13_below + 4, (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_below, 2, true);
            ctx.R13 = r13_below;
            // R2 holds the result and starts at 0, so a failed test returns 0.
            ctx.R4 = (uint)(Loads.Word((uint)(ctx.R1)));
            ctx.R3 = (uint)(Loads.Word((uint)(ctx.R0)));
            ctx.R2 = 0x0;
            // The subtraction sets only N, and a negative difference is negated next to give an
            // absolute value. Example: word[R1] = 7 and word[R0] = 12 give -5, which becomes 5.
            var tr_uint_0x04292924 = (uint)(ctx.R4);
            var tr_uint_0x04292924_r = (uint)((int)tr_uint_0x04292924 - (int)ctx.R3);
            ctx.N = (int)tr_uint_0x04292924_r < 0;
            ctx.R4 = tr_uint_0x04292924_r;
            if (!ctx.N) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207200Eu, true); /* bpl */ goto Block_221; }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 1, true); }
            // A difference of 0x80000000 stays 0x80000000 after negation. It reads as negative, so
            // the signed compare that follows treats it as smaller than any nonnegative limit.
            ctx.R4 = (uint)(0x0u - ctx.R4);
            Block_221:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 3, true);
            // Signed compare with the limit word[R0+8]: N == V means distance >= limit, which
            // exits with R2 still 0. Example: a distance of 5 fails against a limit of 5 and
            // passes against 6.
            ctx.R3 = (uint)(Loads.Word((uint)((int)ctx.R0 + (int)0x8)));
            uint cmp_lhs = ctx.R4;
            uint cmp_rhs = (uint)(ctx.R3);
            var cmp_results = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_results < 0;
            ctx.V = (int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0; // uint to int
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072026u, true); /* bge */ goto Block_224;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 4, true);
                // Second distance: word[R1+8] minus word[R0+4], made absolute in the same way.
                ctx.R3 = (uint)(Loads.Word((uint)((int)ctx.R1 + (int)0x8)));
                ctx.R1 = (uint)(Loads.Word((uint)((int)ctx.R0 + (int)0x4)));
                var tr_uint_0x04292950 = (uint)((int)ctx.R3 - (int)ctx.R1);
                ctx.N = (int)tr_uint_0x04292950 < 0;
                ctx.R1 = tr_uint_0x04292950;
                if (!ctx.N) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207201Eu, true); /* bpl */ goto Block_223; }
                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 1, true); }
                ctx.R1 = (uint)(0x0u - ctx.R1);
            }
            Block_223:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02072000u, 1, true) + CPUTiming.FetchCycles(0x02072020u, 2, true);
            // R0 is overwritten by the second limit word[R0+0xC]. Only a signed distance below it
            // sets R2 = 1.
            ctx.R0 = (uint)(Loads.Word((uint)((int)ctx.R0 + (int)0xC)));
            cmp_lhs = ctx.R1;
            cmp_rhs = (uint)(ctx.R0);
            cmp_results = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_results < 0;
            ctx.V = (int)(((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_results)) >> 31) != 0; // uint to int
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02072026u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02072020u, 1, true);
                ctx.R2 = 0x1;
            }
            Block_224:;
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02072020u, 2, true);
                // Adding 0 sets the flags from R2 and copies it into R0 as the return value, which
                // is 1 only when both tests passed.
                var _sum_s_u_5 = ctx.R2;
                var _sum_o_u_5 = 0x0u;
                var _sum_result_u_5 = _sum_s_u_5 + _sum_o_u_5;
                ctx.N = (int)_sum_result_u_5 < 0;
                ctx.Z = _sum_result_u_5 == 0u;
                ctx.C = _sum_result_u_5 < _sum_s_u_5;
                ctx.V = (((_sum_s_u_5 ^ _sum_result_u_5) & (_sum_o_u_5 ^ _sum_result_u_5)) >> 31) != 0;
                ctx.R0 = (uint)(_sum_result_u_5);
                // Reloads R4 and takes the saved R14 word as the return target, then restores R13
                // by adding 8.
                r13_below = ctx.R13;
                uint tr_above_0x8 = r13_below;
                ctx.R4 = Memory.Read32(tr_above_0x8);
                uint tr_r14_0x8 = Memory.Read32(tr_above_0x8 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tr_above_0x8, 2, false);
                ctx.R13 = r13_below + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tr_r14_0x8, (tr_r14_0x8 & 1u) != 0);
                if ((tr_r14_0x8 & 0xFFFFFFFEu) == __savedLR) { goto Block_225; }
                switch (tr_r14_0x8 & 0xFFFFFFFEu)
                {
                    case 0x0207200Eu: goto Block_221;
                    case 0x0207201Eu: goto Block_223;
                    case 0x02072026u: goto Block_224;
                }
                // Targets from 0x02072002 to 0x02072029 give less than 0x28 after the unsigned
                // subtraction, and any that are not block starts throw. Example: 0x02072010 -
                // 0x02072002 = 0xE throws.
                if ((tr_r14_0x8 & 0xFFFFFFFEu) - 0x02072002u < 0x28) { throw Recomp.JumpError("FUN_02072000", 0x02072028u, tr_r14_0x8); }
                {
                    // Other targets go through IndirectJump, and TailJump then receives the
                    // earlier R14 and the entry return address.
                    uint after_indirect_event_226 = ctx.R14;
                    Recomp.IndirectJump(ctx, tr_r14_0x8);
                    Recomp.TailJump(ctx, after_indirect_event_226, __savedLR);
                }
            }
            Block_225:;
            // Bit 5 of CPSR is set from bit 0 of ctx.R14, not from the reloaded return word, and
            // all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
        }

    }
}
