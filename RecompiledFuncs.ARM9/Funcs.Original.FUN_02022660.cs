/*
 * Looks up entry R1 in a run of 12-byte entries that starts 32 bytes past the base in R0, and
 * returns either the entry's address or 0 in R0. R1 must be non-negative as a signed value and
 * below the word at R0 + 28, compared unsigned; otherwise the result is 0. An entry whose first
 * word is 0xFFFFFFFF also yields 0. Every exit runs the same return sequence, which compares the
 * branch target in R14 with the entry value and restores the Thumb bit.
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
        /// <summary>
        /// PC=0x02022660 (recompiled from FUN_02022660)
        /// </summary>
        public static void FUN_02022660(RecompContext ctx)
        {
            Recomp.NoteEntry(33695328u);
            // tmp_1 keeps the caller's return address with bit 0 cleared. Each exit compares its
            // branch target with it to decide whether a plain return is enough.
            var tmp_1 = ctx.R14 & ~1u;
            // Resume entries for the three block starts. They bypass the earlier checks, so R0 and
            // R1 are used as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33695336u)) goto L0;
                if (Recomp.TakePendingResume(33695346u)) goto L1;
                if (Recomp.TakePendingResume(33695366u)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695328u, 2, true);
            Recomp.NoteBlock(ctx, 33695328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33695328u);
            // Compares R1 with 0 as a signed value: N == V means R1 >= 0 and goes to the bound
            // check. For example, R1 = 0xFFFFFFFF sets N, leaves V clear and returns 0.
            var tmp_2 = ctx.R1;
            var tmp_3 = 0u;
            var tmp_4 = tmp_2 - tmp_3;
            ctx.N = ((int)(tmp_4)) < 0;
            ctx.C = tmp_2 >= tmp_3;
            ctx.V = (int)((tmp_2 ^ tmp_3) & (tmp_2 ^ tmp_4)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695336u, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695328u, 2, true);
            var tmp_5 = 0u;
            ctx.N = ((int)(tmp_5)) < 0;
            ctx.Z = tmp_5 == 0u;
            ctx.R0 = tmp_5;
            // Return sequence: when the target equals the entry return address, bit 0 of R14 sets
            // or clears the CPSR Thumb bit (bit 5) and the method returns.
            var tmp_6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_6, (tmp_6 & 1u) != 0);
            if ((uint)(tmp_6 & ~1u) == tmp_1)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                return;
            }
            // A target inside this routine resumes at the matching block. Any other address within
            // the 40 bytes from 0x2022662 is not a block start and raises JumpError. An address
            // outside that range is handed to IndirectJump and TailJump.
            switch (tmp_6 & ~1u)
            {
                case 0x2022668u:
                    goto L0;
                case 0x2022672u:
                    goto L1;
                case 0x2022686u:
                    goto L2;
            }
            if ((uint)((tmp_6 & ~1u) - 0x2022662u) < 40u)
                throw Recomp.JumpError("FUN_02022660", 33695334u, tmp_6);
            var tmp_7 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_6);
            Recomp.TailJump(ctx, tmp_7, (uint)(tmp_1));
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
            return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695328u, 3, true);
            // The word at R0 + 28 is the upper bound, and the unsigned compare passes only R1 <
            // bound. With a bound of 3, R1 = 3 returns 0 and R1 = 2 continues.
            ctx.R2 = Loads.Word(ctx.R0 + 28u);
            var tmp_8 = ctx.R1;
            var tmp_9 = ctx.R2;
            var tmp_10 = tmp_8 - tmp_9;
            ctx.C = tmp_8 >= tmp_9;
            ctx.V = (int)((tmp_8 ^ tmp_9) & (tmp_8 ^ tmp_10)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695346u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695328u, 2, true);
            var tmp_11 = 0u;
            ctx.N = ((int)(tmp_11)) < 0;
            ctx.Z = tmp_11 == 0u;
            ctx.R0 = tmp_11;
            var tmp_12 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_12, (tmp_12 & 1u) != 0);
            if ((uint)(tmp_12 & ~1u) == tmp_1)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                return;
            }
            switch (tmp_12 & ~1u)
            {
                case 0x2022668u:
                    goto L0;
                case 0x2022672u:
                    goto L1;
                case 0x2022686u:
                    goto L2;
            }
            if ((uint)((tmp_12 & ~1u) - 0x2022662u) < 40u)
                throw Recomp.JumpError("FUN_02022660", 33695344u, tmp_12);
            var tmp_13 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp_12);
            Recomp.TailJump(ctx, tmp_13, (uint)(tmp_1));
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
            return;
        L1:
            Scheduler.Cycles += (CPUTiming.FetchCycles((uint)33695328u, 7, true) + CPUTiming.FetchCycles((uint)33695360u, 2, true));
            // Entry address = R0 + 32 + 12 * R1; for R1 = 2 that is R0 + 56. The address is kept
            // in R1 while its first word is loaded into R0.
            ctx.R2 = 12u;
            ctx.R3 = ctx.R1;
            var tmp_14 = ctx.R2 * ctx.R3;
            ctx.R3 = tmp_14;
            ctx.R0 = ctx.R0 + 32u;
            ctx.R1 = ctx.R0 + ctx.R3;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            // R2 becomes 12 - 13, which wraps to 0xFFFFFFFF. A first word equal to it clears R1,
            // so the result is 0 instead of the entry address.
            ctx.R2 = ctx.R2 - 13u;
            var tmp_15 = ctx.R0 - ctx.R2;
            ctx.Z = tmp_15 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33695366u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695360u, 1, true);
            ctx.R1 = 0u;
        L2:
            while (true)
            {
                // The final move R0 = R1 sets N and Z from the result. The loop exists only so
                // that a return target of 0x2022686 re-runs this block through continue.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33695360u, 2, true);
                var tmp_16 = ctx.R1;
                var tmp_17 = 0u;
                var tmp_18 = tmp_16 + tmp_17;
                ctx.N = ((int)(tmp_18)) < 0;
                ctx.Z = tmp_18 == 0u;
                ctx.C = tmp_18 < tmp_16;
                ctx.V = (int)((tmp_16 ^ tmp_18) & (tmp_17 ^ tmp_18)) < 0;
                ctx.R0 = tmp_18;
                var tmp_19 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_19, (tmp_19 & 1u) != 0);
                if ((uint)(tmp_19 & ~1u) == tmp_1)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                    return;
                }
                switch (tmp_19 & ~1u)
                {
                    case 0x2022668u:
                        goto L0;
                    case 0x2022672u:
                        goto L1;
                    case 0x2022686u:
                        continue;
                }
                if ((uint)((tmp_19 & ~1u) - 0x2022662u) < 40u)
                    throw Recomp.JumpError("FUN_02022660", 33695368u, tmp_19);
                var tmp_20 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_19);
                Recomp.TailJump(ctx, tmp_20, (uint)(tmp_1));
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
                return;
            }
        }

    }

}
