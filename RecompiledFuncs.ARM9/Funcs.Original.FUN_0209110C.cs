/*
 * Runs a guest leaf routine that searches a 12-word table at a fixed address for the value in R0.
 * It returns 1 in R0 at the first match and 0 if none of the twelve words match. R3 is the index
 * and R2 the table base. No stack frame is used, so each exit returns through R14. The decimal
 * constants are the guest addresses in the block labels, and a pending resume can re-enter at
 * three of them.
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
        // Entry: 0209110C
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_0209110C(RecompContext ctx)
        {
            Recomp.NoteEntry(34148620);
            // The entry link register with bit 0 cleared; returning to it is the normal exit.
            uint resumeAddr = ctx.R14 & ~1u;
            // A pending resume enters straight into a loop block, so R2 and R3 must already hold
            // the base and the index.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34148626))
                    goto block_02091112;
                if (Recomp.TakePendingResume(34148638))
                    goto block_0209111E;
                if (Recomp.TakePendingResume(34148640))
                    goto block_02091120;
            }
    // HEADER 0209110C
            Scheduler.Cycles += CPUTiming.FetchCycles(34148608, 3, true);
            Recomp.NoteBlock(ctx, 34148620);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34148620);
            // The index starts at 0, and the jump goes straight to the bound check.
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34148648);
            ctx.R2 = 35282252;
            Scheduler.Cycles += CPUTiming.JumpCycles(34148640, true);
            goto block_02091120;
            block_02091112:
            Scheduler.Cycles += CPUTiming.FetchCycles(34148608, 4, true);
            Recomp.NoteBlock(ctx, 34148626);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34148626);
    // HEADER 02091112
            ctx.R1 = ctx.R3 << 2;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                var diff = (uint)(a - b);
                ctx.Z = diff == 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ diff)) & (uint)(1u << 31)) != 0;
            }
            // On a mismatch only the index increment follows.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34148638, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34148608, 2, true);
            // On a match it returns 1 at once, and the remaining entries are not read.
            ctx.R0 = 1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            var R14BX0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14BX0, (R14BX0 & 1) != 0);
            // A link register other than the entry one is dispatched. Block addresses inside the
            // routine resume there, other inside addresses raise a jump error, and outside ones go
            // through IndirectJump and TailJump.
            if ((R14BX0 & ~1u) != resumeAddr)
            {
                switch (R14BX0 & ~1u)
                {
                    case 34148626:
                        goto block_02091112;
                    case 34148638:
                        goto block_0209111E;
                    case 34148640:
                        goto block_02091120;
                }
                if ((R14BX0 & ~1u) - 34148622u < 30u)
                    throw Recomp.JumpError("FUN_0209110C", 34148636, R14BX0);
                var exitLR = ctx.R14;
                Recomp.IndirectJump(ctx, R14BX0);
                Recomp.TailJump(ctx, exitLR, resumeAddr);
            }
            // CPSR bit 5, the Thumb state bit, follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            }
            block_0209111E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34148608, 1, true);
            ctx.R3 = ctx.R3 + 1;
            block_02091120:
            uint returnAddr, target;
            do
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34148640, 2, true);
            {
                uint a = ctx.R3;
                uint b = 12;
                var diff = (uint)(a - b);
                ctx.N = (int)diff < 0;
                ctx.C = a >= b;
                ctx.V = (((a ^ b) & (a ^ diff)) & (uint)(1u << 31)) != 0;
                // Signed R3 < 12 keeps searching, so indices 0..11 are checked.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34148626, true);
                    goto block_02091112;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34148640, 2, true);
            // When none of the twelve words match, it returns 0.
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            returnAddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            if ((returnAddr & ~1u) == resumeAddr)
                goto block_exit;
            target = returnAddr & ~1u;
            // block_02091120 repeats through the do-while; the other block addresses resume their
            // blocks.
            switch (target)
            {
                case 34148626:
                    goto block_02091112;
                case 34148638:
                    goto block_0209111E;
            }
            }
            while (target == 34148640);
            // Targets in 34148622..34148651 that are not block starts raise a jump error.
            if ((returnAddr & ~1u) - 34148622u < 30u)
                throw Recomp.JumpError("FUN_0209110C", 34148646, returnAddr);
            var tailLR = ctx.R14;
            // Targets outside the routine run through IndirectJump, then TailJump with the link
            // register held before that jump.
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, tailLR, resumeAddr);
            block_exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
