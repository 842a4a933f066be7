/*
 * Scans the three bytes starting at 0x20EF9B4 for the first one that shares a set bit with R0. On
 * a match, R0 becomes the byte at the same index from 0x20EF9B1; if no byte matches, R0 becomes 1.
 * Each block adds its cycles to Scheduler.Cycles and runs pending events once NextEvent is
 * reached. Returns go through R14. A value equal to the entry link address ends the call. An
 * address inside this function resumes at the matching label. Any other address leaves through
 * IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207E634(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207E634);
            // The entry link address with the Thumb bit cleared. Each return compares R14 against
            // it to tell an ordinary return from a jump elsewhere.
            uint snapLR = ctx.R14 & ~1U;
            // When resuming after an interruption, control skips straight to whichever of these
            // three labels is pending. If none is taken, execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x207E63A)) goto resume_0207e63a;
                if (Recomp.TakePendingResume(0x207E646)) goto resume_0207e646;
                if (Recomp.TakePendingResume(0x207E648)) goto resume_0207e648;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207E620, 3, true);
            Recomp.NoteBlock(ctx, 0x207E634);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207E634);
            // R3 is the index into the table at R2. Control jumps to the loop test first, so index
            // 0 is checked before any read.
            ctx.R3 = 0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207E650U);
            ctx.R2 = 0x20EF9B4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207E648, true);
            goto resume_0207e648;
            resume_0207e63a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207E620, 3, true);
            Recomp.NoteBlock(ctx, 0x207E63A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207E63A);
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R3);
            // As with ARM TST, only the flags from the AND are kept, and C and V stay unchanged.
            uint tst = ctx.R1 & ctx.R0;
            ctx.N = (int)tst < 0;
            ctx.Z = tst == 0U;
            // Example: R0 = 0x04 with table bytes 0x01, 0x04. Index 0 gives zero, so R3 becomes 1.
            // Index 1 gives 0x04, so R0 is read from 0x20EF9B2.
            if (ctx.Z) goto _FUN_0207E634_1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207E640, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207E654U);
            ctx.R0 = 0x20EF9B1U;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R3);
            uint lr_84d51e6f = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_84d51e6f, (lr_84d51e6f & 1U) != 0U);
            if ((lr_84d51e6f & ~1U) == snapLR)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
            switch (lr_84d51e6f & ~1U)
            {
                case 0x207E63A:
                    goto resume_0207e63a;
                case 0x207E646:
                    goto resume_0207e646;
                case 0x207E648:
                    goto resume_0207e648;
                default:
                    // An address inside the function that is not on a known label cannot be
                    // resumed, so it is raised as an error.
                    if ((lr_84d51e6f & ~1U) is (>= 0x207E636 and <= 0x207E657))
                    {
                        throw Recomp.JumpError("FUN_0207E634", 0x207E644, lr_84d51e6f);
                    }
                    {
                        var retLr_ead0748d = ctx.R14;
                        // Any other target runs as a separate call, and TailJump then continues
                        // from the saved link address before the common exit.
                        Recomp.IndirectJump(ctx, lr_84d51e6f);
                        Recomp.TailJump(ctx, retLr_ead0748d, snapLR);
                        goto __scc_7d0q;
                    }
            }
            _FUN_0207E634_1:
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207E646, true);
            resume_0207e646:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207E640, 1, true);
            ctx.R3 = ctx.R3 + 1U;
            resume_0207e648:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207E640, 2, true);
                // These are the flags of CMP R3, 3. N differing from V means R3 < 3 as a signed
                // value, so indexes 0, 1 and 2 are scanned and 3 ends the loop.
                uint cmp = ctx.R3;
                uint num = ctx.R3 - 3U;
                ctx.N = (int)num < 0;
                ctx.C = cmp >= 3U;
                ctx.V = (int)((cmp ^ 3U) & (cmp ^ num)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207E63A, true);
                    goto resume_0207e63a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207E640, 2, true);
                // No byte matched, so R0 = 1 is the fallback result, with N and Z set as by MOVS.
                ctx.R0 = 1U;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0U;
                uint lr_8df94b46 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_8df94b46, (lr_8df94b46 & 1U) != 0U);
                if ((lr_8df94b46 & ~1U) == snapLR)
                {
                    break;
                }
                switch (lr_8df94b46 & ~1U)
                {
                    case 0x207E63A:
                        goto resume_0207e63a;
                    case 0x207E646:
                        goto resume_0207e646;
                    case 0x207E648:
                        // A return to the loop test simply repeats the loop.
                        continue;
                    default:
                        if ((lr_8df94b46 & ~1U) is (>= 0x207E636 and <= 0x207E657))
                        {
                            throw Recomp.JumpError("FUN_0207E634", 0x207E64E, lr_8df94b46);
                        }
                        {
                            var retLr_ea547777 = ctx.R14;
                            Recomp.IndirectJump(ctx, lr_8df94b46);
                            Recomp.TailJump(ctx, retLr_ea547777, snapLR);
                            goto __scc_7d0q;
                        }
                }
            }
            // Shared exit after a tail jump, where the CPSR Thumb bit again follows bit 0 of R14.
            __scc_7d0q:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
