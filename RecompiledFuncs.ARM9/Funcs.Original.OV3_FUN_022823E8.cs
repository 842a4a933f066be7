/*
 * Saves R4 and the return address, calls FUN_0202E040 with the incoming R0 + 4, and returns the
 * incoming R0 with R4 restored. The steps match OV3_FUN_022823B0 at a different address.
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
        public static void OV3_FUN_022823E8(RecompContext ctx)
        {
            NoteEntry(0x022823E8);
            uint RecompExitPC = ctx.R14 & ~1u;
            uint R4;
            uint R13;
            uint R14;
            uint R_sp;
            // Only the return site 0x022823F2 can be resumed at, and claiming it skips straight to
            // the epilogue.
            if (!HasPendingResume || !TakePendingResume(0x022823F2))
            {
                Cycles += FetchCycles(0x022823E0, 5, true);
                NoteBlock(ctx, 0x022823E8);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x022823E8);
                R13 = ctx.R13;
                R_sp = R13 - 8;
                Write32(R_sp, ctx.R4);
                Write32(R_sp + 4, ctx.R14);
                Cycles -= SequentialSaving(R_sp, 2, true);
                ctx.R13 = R13 - 8;
                ctx.R4 = ctx.R0;
                R4 = ctx.R4;
                R14 = 0x00000004;
                // R0 = R4 + 4 with ADDS-style flags, so R4 = 0x7FFFFFFC gives the sum 0x80000000,
                // which sets N and V and clears Z and C.
                R13 = R4 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R4;
                ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0202E040 & ~1u), true);
                ctx.R14 = 0x022823F3;
                PushActiveCall(0x022823F2);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x022823F2))
                    return;
            }
            Cycles += 1 + FetchCycles(0x022823E0, 2, true);
            R4 = ctx.R4;
            R14 = 0x00000000;
            R13 = R4 + R14;
            ctx.N = (int)R13 < 0;
            ctx.Z = R13 == 0;
            ctx.C = R13 < R4;
            ctx.V = (int)((R4 ^ R13) & (R14 ^ R13)) < 0;
            ctx.R0 = R13;
            // Two words are popped from where the prologue pushed them, R4 first and then the
            // return address, and SP moves back up by 8.
            R_sp = ctx.R13;
            ctx.R4 = Read32(R_sp);
            R14 = Read32(R_sp + 4);
            Cycles -= SequentialSaving(R_sp, 2, false);
            ctx.R13 = R_sp + 0x8;
            Cycles += JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & ~1u) != RecompExitPC)
            {
                // The range from 0x022823EA up to 0x02282487 counts as this routine's own code, so
                // a return into it raises JumpError instead of taking an indirect jump.
                if ((R14 & ~1u) - 0x022823EA < 0x9E)
                    throw JumpError("OV3_FUN_022823E8", 0x022823F4, R14);
                uint RecompReturnLR = ctx.R14;
                IndirectJump(ctx, R14);
                TailJump(ctx, RecompReturnLR, RecompExitPC);
            }
            // Bit 5 of CPSR is the Thumb bit, and it is taken from bit 0 of the
            // popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
