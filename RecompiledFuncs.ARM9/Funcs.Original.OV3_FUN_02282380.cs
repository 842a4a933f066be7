/*
 * Takes a base address in R0 and a word in R1, then stores 0x022825C4 at the base and calls
 * FUN_0202DFB8 with base + 4. After the call it writes 0xFFFFFFFF at base + 0xA4, overwrites the
 * first word with 0x022825B4, stores the R1 word at base + 0xA8 and returns the base in R0. R3,
 * R4, R5 and the return address are saved on the emulated stack. R5 and R4 carry the base and the
 * word across the call and are restored before returning.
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
        public static void OV3_FUN_02282380(RecompContext ctx)
        {
            NoteEntry(0x02282380);
            // Bit 0 is cleared so this can be compared with the popped return address, and that
            // comparison decides between a plain return and a jump elsewhere.
            uint RecompExitPC = ctx.R14 & ~1u;
            uint R3;
            uint R4;
            uint R5;
            uint R13;
            uint R14;
            uint R_sp;
            uint R_sp2;
            // Claiming a pending resume at 0x02282390, the site just after the call, skips the
            // prologue and the call, because the state they set up already lives in ctx registers
            // and emulated memory.
            if (!HasPendingResume || !TakePendingResume(0x02282390))
            {
                Cycles += FetchCycles(0x02282380, 8, true);
                NoteBlock(ctx, 0x02282380);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x02282380);
                R13 = ctx.R13;
                R_sp = R13 - 0x10;
                Write32(R_sp, ctx.R3);
                Write32(R_sp + 4, ctx.R4);
                Write32(R_sp + 8, ctx.R5);
                Write32(R_sp + 12, ctx.R14);
                Cycles -= SequentialSaving(R_sp, 4, true);
                ctx.R13 = R13 - 16;
                ctx.R5 = ctx.R0;
                Cycles += ReadWordCycles(0x022823A8);
                ctx.R0 = 0x022825C4;
                ctx.R4 = ctx.R1;
                Write32(ctx.R5, ctx.R0);
                R5 = ctx.R5;
                R14 = 0x00000004;
                // The local R13 and R14 are scratch values, not SP and LR. This is a flag-setting
                // add that gives R0 = R5 + 4, with C set on unsigned wrap and V on signed
                // overflow, so R5 = 0x02282AD0 gives 0x02282AD4 and clears all four flags.
                R13 = R5 + R14;
                ctx.N = (int)R13 < 0;
                ctx.Z = R13 == 0;
                ctx.C = R13 < R5;
                ctx.V = (int)((R5 ^ R13) & (R14 ^ R13)) < 0;
                ctx.R0 = R13;
                Cycles += JumpCycles((0x0202DFB8 & ~1u), true);
                ctx.R14 = 0x02282391;
                PushActiveCall(0x02282390);
                Funcs.FUN_0202DFB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02282390))
                    return;
            }
            Cycles += 1 + FetchCycles(0x02282380, 8, true) + FetchCycles(0x022823A0, 4, true);
            ctx.R1 = 0x00000000;
            ctx.R0 = ctx.R5;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R0 + 0x000000A4;
            Write32(ctx.R0, ctx.R1);
            Cycles += ReadWordCycles(0x022823AC);
            ctx.R0 = 0x022825B4;
            Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000A8;
            Write32(ctx.R0, ctx.R4);
            R5 = ctx.R5;
            R14 = 0;
            R13 = R5 + R14;
            ctx.N = (int)R13 < 0;
            ctx.Z = R13 == 0;
            ctx.C = R13 < R5;
            ctx.V = (int)((R5 ^ R13) & (R14 ^ R13)) < 0;
            ctx.R0 = R13;
            R_sp2 = ctx.R13;
            R3 = Read32(R_sp2);
            R4 = Read32(R_sp2 + 4);
            R5 = Read32(R_sp2 + 8);
            R14 = Read32(R_sp2 + 12);
            Cycles -= SequentialSaving(R_sp2, 4, false);
            ctx.R13 = R_sp2 + 0x10;
            ctx.R3 = R3;
            ctx.R4 = R4;
            ctx.R5 = R5;
            Cycles += JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & ~1u) != RecompExitPC)
            {
                // Unsigned subtraction makes this a range test: a target from 0x02282382 to
                // 0x022823AF raises JumpError, while one below that wraps to a large value and is
                // jumped to.
                if ((R14 & ~1u) - 0x02282382 < 0x2E)
                    throw JumpError("OV3_FUN_02282380", 0x022823A6, R14);
                uint RecompReturnLR = ctx.R14;
                IndirectJump(ctx, R14);
                TailJump(ctx, RecompReturnLR, RecompExitPC);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the popped return
            // address, and the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
