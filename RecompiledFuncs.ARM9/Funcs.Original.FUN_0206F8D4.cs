/*
 * Scans an array of 16-bit values that ends with a zero, starting at R0, for the value in R1. It
 * leaves in R0 the address of the first match, or 0 if the terminator comes first. Each element is
 * compared with R1 before the zero test, so searching for 0 returns the terminator's address
 * rather than 0. Control enters at the load, loops through the zero test and the 2-byte advance,
 * and leaves by one of two exits that restore Thumb state from R14.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0206F8D4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206F8D4U);
                // Return address with the Thumb bit cleared; a return whose R14 still equals it
                // skips the dispatch and simply exits.
                uint lr0 = ctx.R14 & ~1U;
                // A resumed run re-enters at its saved label instead of starting from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0206F8D6U)) goto L_0206F8D6;
                    if (Recomp.TakePendingResume(0x0206F8DEU)) goto L_0206F8DE;
                    if (Recomp.TakePendingResume(0x0206F8E0U)) goto L_0206F8E0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8C0U, 1, true);
                Recomp.NoteBlock(ctx, 0x0206F8D4U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206F8D4U);
                // Entry jumps straight to the load, so the first element is tested before any
                // advance.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F8E0U, true);
                goto L_0206F8E0;
            L_0206F8D6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8C0U, 2, true);
                Recomp.NoteBlock(ctx, 0x0206F8D6U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206F8D6U);
                {
                    uint lhsF = ctx.R2;
                    uint rhsF = 0u;
                    uint resultF = lhsF - rhsF;
                    ctx.Z  = resultF == 0U;
                    ctx.C  = lhsF >= rhsF;
                    ctx.V  = (((lhsF ^ rhsF) & (lhsF ^ resultF)) >> 31) != 0;
                }
                // Only Z from the compare with zero is used: a zero element that did not match R1
                // ends the search as not found.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F8DEU, true);
                    goto L_0206F8DE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8C0U, 2, true);
                // Not-found exit: flags are set as for a move of 0, and R0 becomes the null
                // result.
                ctx.N = 0U == 1;
                ctx.Z = (((0x00000000u)) == 0);
                ctx.R0 = 0x00000000u;
                {
                    // A return target different from the entry R14 is dispatched: this function's
                    // labels are jumped to, other addresses in its 18-byte range raise an error,
                    // and anything else continues elsewhere.
                    uint s702  = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(s702, (s702 & 1) != 0); if ((s702 & ~1U) != lr0) { var bt703 = s702 & ~1U; switch (bt703) { case 0x0206F8D6U: goto L_0206F8D6; case 0x0206F8DEU: goto L_0206F8DE; case 0x0206F8E0U: goto L_0206F8E0; } if ((s702 & ~1U) - 0x0206F8D6U < 18U) throw Recomp.JumpError("FUN_0206F8D4", 0x0206F8DCU, s702); uint lrTarget704 = ctx.R14; Recomp.IndirectJump(ctx, s702); Recomp.TailJump(ctx, lrTarget704, lr0); }
                    // Sets the CPSR T bit from bit 0 of R14.
                    ctx.WriteCPSR(ctx.CPSR & unchecked(~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            L_0206F8DE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8C0U, 1, true);
                // Step to the next element; for example, R0 = 0x1000 becomes 0x1002.
                ctx.R0 = ctx.R0 + 0x00000002U;
            L_0206F8E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8E0U, 3, true);
                ctx.R2 = Loads.Halfword(ctx.R0);
                {
                    uint lhsF = ctx.R2;
                    uint rhsF = ctx.R1;
                    uint resultF = lhsF - rhsF;
                    ctx.N  = ((int)resultF) < 0;
                    ctx.Z  = resultF == 0U;
                    ctx.C  = lhsF >= rhsF;
                    ctx.V  = (((lhsF ^ rhsF) & (lhsF ^ resultF)) >> 31) != 0;
                }
                // Equality with R1 falls through to return, leaving R0 at the matching element's
                // address.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F8D6U, true);
                    goto L_0206F8D6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206F8E0U, 1, true);
                {
                    uint s705  = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(s705, (s705 & 1) != 0); if ((s705 & ~1U) != lr0) { var bt706 = s705 & ~1U; switch (bt706) { case 0x0206F8D6U: goto L_0206F8D6; case 0x0206F8DEU: goto L_0206F8DE; case 0x0206F8E0U: goto L_0206F8E0; } if ((s705 & ~1U) - 0x0206F8D6U < 18U) throw Recomp.JumpError("FUN_0206F8D4", 0x0206F8E6U, s705); uint lrTarget707 = ctx.R14; Recomp.IndirectJump(ctx, s705); Recomp.TailJump(ctx, lrTarget707, lr0); }
                    ctx.WriteCPSR(ctx.CPSR & unchecked(~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
