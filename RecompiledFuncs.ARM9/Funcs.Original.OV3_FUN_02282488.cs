/*
 * Works on the fixed address 0x02282AD0. It first calls OV3_FUN_02282380 on that address with
 * 0x02282594 as the word to store. It then calls FUN_0201AA80 with the address in R0, 0x022823B1
 * in R1 and 0x02282AC4 in R2, and returns whatever R0 that second call leaves. Only R4 and the
 * return address are saved, and R4 holds the fixed address across both calls. The two return sites
 * split the body, so an unwound run can resume after either call.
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
        public static void OV3_FUN_02282488(RecompContext ctx)
        {
            NoteEntry(0x02282488);
            uint RecompExitPC = ctx.R14 & ~1u;
            uint R4;
            uint R13;
            uint R14;
            uint R_sp;
            uint R_sp2;
            int resumeStage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02282494))
                    resumeStage = 1;
                else if (TakePendingResume(0x0228249E))
                    resumeStage = 2;
            }
            if (resumeStage < 1)
            {
                Cycles += FetchCycles(0x02282480, 6, true);
                NoteBlock(ctx, 0x02282488);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02282488);
                R13 = ctx.R13;
                R_sp = R13 - 8;
                Write32(R_sp, ctx.R4);
                Write32(R_sp + 4, ctx.R14);
                Cycles -= SequentialSaving(R_sp, 2, true);
                ctx.R13 = R13 - 8;
                Cycles += ReadWordCycles(0x022824A0);
                // R4 holds the fixed address so it can be passed again as R0 to the second call
                // without being reloaded.
                ctx.R4 = 0x02282AD0;
                Cycles += ReadWordCycles(0x022824A4);
                ctx.R1 = 0x02282594;
                R4 = ctx.R4;
                R14 = 0x00000000;
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x02282380 & ~1u), true);
                ctx.R14 = 0x02282495;
                PushActiveCall(0x02282494);
                Funcs.OV3_FUN_02282380(ctx);
                PopActiveCall();
                // An unwind that does not resume here returns with R4 and LR still on the emulated
                // stack.
                if (IsUnwinding && !TryResumeAt(0x02282494))
                    return;
            }
            if (resumeStage < 2)
            {
                Cycles += FetchCycles(0x02282480, 5, true);
                Cycles += ReadWordCycles(0x022824A8);
                // 0x022823B1 equals the entry of OV3_FUN_022823B0 with bit 0 set, the form used
                // here for Thumb return addresses.
                ctx.R1 = 0x022823B1;
                Cycles += ReadWordCycles(0x022824AC);
                ctx.R2 = 0x02282AC4;
                R4 = ctx.R4;
                R14 = 0x00000000;
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0201AA80 & ~1u), true);
                ctx.R14 = 0x0228249F;
                PushActiveCall(0x0228249E);
                Funcs.FUN_0201AA80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0228249E))
                    return;
            }
            // No instruction sets R0 here, so the result is the R0 left by FUN_0201AA80.
            Cycles += 1 + FetchCycles(0x02282480, 1, true);
            R_sp2 = ctx.R13;
            ctx.R4 = Read32(R_sp2);
            R14 = Read32(R_sp2 + 4);
            Cycles -= SequentialSaving(R_sp2, 2, false);
            ctx.R13 = R_sp2 + 0x8;
            Cycles += JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & ~1u) != RecompExitPC)
            {
                // Any popped target from 0x0228248A through 0x02282ABF raises JumpError, and other
                // mismatches go through IndirectJump and TailJump.
                if ((R14 & ~1u) - 0x0228248A < 0x636)
                    throw JumpError("OV3_FUN_02282488", 0x0228249E, R14);
                uint RecompReturnLR = ctx.R14;
                IndirectJump(ctx, R14);
                TailJump(ctx, RecompReturnLR, RecompExitPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
