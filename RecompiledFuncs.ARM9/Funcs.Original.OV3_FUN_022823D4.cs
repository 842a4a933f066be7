/*
 * Saves R4 and the return address, calls FUN_0202E040 with the incoming R0 + 4 and then
 * FUN_0205799C with the incoming R0 itself, and returns that R0 with R4 restored. The body is cut
 * at the return sites 0x022823DE and 0x022823E4, so after an unwind a pending resume at either
 * site skips the work already done. The steps match OV3_FUN_022823C0 apart from addresses and
 * fetch accounting.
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
        public static void OV3_FUN_022823D4(RecompContext ctx)
        {
            NoteEntry(0x022823D4);
            uint RecompExitPC = ctx.R14 & ~1u;
            uint R4;
            uint R13;
            uint R14;
            uint R_sp;
            uint R_sp2;
            // Selects where to re-enter: a resume taken at 0x022823DE sets 1 and skips the
            // prologue and first call, while one at 0x022823E4 sets 2 and skips both calls.
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x022823DE))
                    resumeStage = 1;
                else if (TakePendingResume(0x022823E4))
                    resumeStage = 2;
            }
            if (resumeStage < 1)
            {
                Cycles += FetchCycles(0x022823C0, 5, true);
                NoteBlock(ctx, 0x022823D4);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x022823D4);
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
                ctx.R14 = 0x022823DF;
                PushActiveCall(0x022823DE);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                // Returning here skips the epilogue, so the saved R4 and LR stay on the emulated
                // stack.
                if (IsUnwinding && !TryResumeAt(0x022823DE))
                    return;
            }
            if (resumeStage < 2)
            {
                // This block spans the 0x022823C0 and 0x022823E0 regions, so its fetch cost is
                // charged as one fetch from the first and two from the second.
                Cycles += FetchCycles(0x022823C0, 1, true) + FetchCycles(0x022823E0, 2, true);
                R4 = ctx.R4;
                R14 = 0x00000000;
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0205799C & ~1u), true);
                ctx.R14 = 0x022823E5;
                PushActiveCall(0x022823E4);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022823E4))
                    return;
            }
            Cycles += 1 + FetchCycles(0x022823E0, 2, true);
            R4 = ctx.R4;
            R14 = 0x00000000;
            // R0 = R4 with flags from adding zero, so N and Z follow R4 and C and V clear, and R4
            // = 0 sets Z.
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
                // Targets 0x022823D6 through 0x022823E7 raise JumpError, and subtracting the start
                // in unsigned arithmetic turns lower addresses into large values that fail the
                // test.
                if ((R14 & ~1u) - 0x022823D6 < 0x12)
                    throw JumpError("OV3_FUN_022823D4", 0x022823E6, R14);
                uint RecompReturnLR = ctx.R14;
                IndirectJump(ctx, R14);
                TailJump(ctx, RecompReturnLR, RecompExitPC);
            }
            // The Thumb bit follows bit 0 of the popped return address, and the other
            // CPSR bits are preserved.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
