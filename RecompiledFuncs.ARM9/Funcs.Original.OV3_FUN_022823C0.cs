/*
 * Saves R4 and the return address and keeps the incoming R0 in R4. It calls FUN_0202E040 with R0 +
 * 4, then FUN_0205799C with the incoming R0, and returns that incoming R0. Because either call can
 * be unwound out of, the body is split at its two return sites, and resumeStage records which
 * stretch has already run.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
        public static void OV3_FUN_022823C0(RecompContext ctx)
        {
            NoteEntry(0x022823C0);
            uint RecompExitPC = ctx.R14 & ~1u;
            uint R4;
            uint R13;
            uint R14;
            uint R_sp;
            uint R_sp2;
            // Stays 0 on a normal entry, becomes 1 to resume after the first call at 0x022823CA
            // and 2 to resume after the second at 0x022823D0. Each block below runs only while
            // resumeStage is below its number.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x022823CA))
                    resumeStage = 1;
                else if (TakePendingResume(0x022823D0))
                    resumeStage = 2;
            }
            if (resumeStage < 1)
            {
                Cycles += FetchCycles(0x022823C0, 5, true);
                NoteBlock(ctx, 0x022823C0);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x022823C0);
                R13 = ctx.R13;
                R_sp = R13 - 8;
                Write32(R_sp, ctx.R4);
                Write32(R_sp + 4, ctx.R14);
                Cycles -= SequentialSaving(R_sp, 2, true);
                ctx.R13 = R13 - 8;
                ctx.R4 = ctx.R0;
                R4 = ctx.R4;
                R14 = 0x00000004;
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0202E040 & ~1u), true);
                ctx.R14 = 0x022823CB;
                PushActiveCall(0x022823CA);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022823CA))
                    return;
            }
            // Runs both after a fresh first call and when resuming at stage 1. It reads R4 from
            // ctx, so it depends on R4 still holding the incoming R0 after FUN_0202E040 returns.
            if (resumeStage < 2)
            {
                Cycles += FetchCycles(0x022823C0, 3, true);
                R4 = ctx.R4;
                R14 = 0x00000000;
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0205799C & ~1u), true);
                ctx.R14 = 0x022823D1;
                PushActiveCall(0x022823D0);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022823D0))
                    return;
            }
            // R0 is set to R4 again here, so the routine returns the incoming R0 whatever
            // FUN_0205799C left in R0.
            Cycles += 1 + FetchCycles(0x022823C0, 2, true);
            R4 = ctx.R4;
            R14 = 0x00000000;
            R13 = R4 + R14;
            ctx.N = (int)R13 < 0;
            ctx.Z = R13 == 0;
            ctx.C = R13 < R4;
            ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
            ctx.R0 = R13;
            R_sp2 = ctx.R13;
            ctx.R4 = Read32(R_sp2);
            R14 = Read32(R_sp2 + 4);
            Cycles -= SequentialSaving(R_sp2, 2, false);
            ctx.R13 = R_sp2 + 0x8;
            Cycles += JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & ~1u) != RecompExitPC)
            {
                // Range test on the popped address: targets 0x022823C2 through 0x022823D3 raise
                // JumpError, and any other mismatch goes through IndirectJump and then TailJump
                // with the saved LR and the exit address.
                if ((R14 & ~1u) - 0x022823C2 < 0x12)
                    throw JumpError("OV3_FUN_022823C0", 0x022823D2, R14);
                uint RecompReturnLR = ctx.R14;
                IndirectJump(ctx, R14);
                TailJump(ctx, RecompReturnLR, RecompExitPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
