/*
 * Runs a Thumb routine that saves R4 and the return address, keeps its incoming R0 in R4 and calls
 * FUN_020A532C. It writes that call's result and the saved R0 as two word pairs into a 16-byte
 * stack frame. It then passes the frame's address to FUN_02032D04 with R1 zero, and calls
 * FUN_02043E50 with whatever registers remain. It returns 0 in R0. Labels after each call let an
 * interrupted call resume through the check at entry.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02050078(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02050078);
            // Caller's return address without the Thumb bit; the exit path compares the popped
            // address against it to tell an ordinary return from an indirect jump.
            uint _t0 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                // When a call below was unwound and is now being resumed, control jumps straight
                // past that call instead of rerunning the prologue.
                if (Recomp.TakePendingResume(0x02050082)) goto L_02050082;
                if (Recomp.TakePendingResume(0x02050094)) goto L_02050094;
                if (Recomp.TakePendingResume(0x02050098)) goto L_02050098;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050060, 4, thumb: true) + CPUTiming.FetchCycles(0x02050080, 1, thumb: true);
            Recomp.NoteBlock(ctx, 0x02050078);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02050078); }
            uint _t1 = ctx.R13;
            uint _a2 = _t1 - 8U;
            Memory.Write32(_a2, ctx.R4);
            Memory.Write32(_a2 + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a2, 2, true);
            ctx.R13 = _t1 - 8U;
            ctx.R13 = ctx.R13 - 16U;
            uint _t2 = ctx.R0;
            uint _t3 = 0U;
            uint _t4 = _t2 + _t3;
            // Adding zero is a flag-setting copy of R0: C and V always end false, while N and Z
            // follow R0.
            ctx.N = (int)_t4 < 0;
            ctx.Z = _t4 == 0;
            ctx.C = _t4 < _t2;
            ctx.V = (((int)((_t2 ^ _t4) & (_t3 ^ _t4))) < 0);
            ctx.R4 = _t4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, thumb: true);
            // Bit 0 set marks the return address as Thumb code: 0x02050082 | 1.
            ctx.R14 = 0x02050083;
            Recomp.PushActiveCall(0x02050082);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // Leaves if an unwind is under way that does not resume at this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050082)) return;
            L_02050082:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050080, 9, thumb: true);
            ctx.R1 = ctx.R13;
            // After this and the two R4 stores, sp+0 and sp+8 hold the result, and sp+4 and sp+12
            // hold the original R0.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint _t5 = ctx.R1;
            uint _t6 = 0U;
            uint _t7 = _t5 + _t6;
            ctx.C = _t7 < _t5;
            ctx.V = (((int)((_t5 ^ _t7) & (_t6 ^ _t7))) < 0);
            ctx.R0 = _t7;
            // mov r1, #0
            uint _t8 = 0U;
            ctx.N = (int)_t8 < 0;
            ctx.Z = _t8 == 0;
            ctx.R1 = _t8;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, thumb: true);
            ctx.R14 = 0x02050095;
            Recomp.PushActiveCall(0x02050094);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050094)) return;
            L_02050094:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02050080, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02043E50, thumb: true);
            ctx.R14 = 0x02050099;
            Recomp.PushActiveCall(0x02050098);
            Funcs.FUN_02043E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02050098)) return;
            L_02050098:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02050080, 3, thumb: true);
            // mov r0, #0
            uint _t9 = 0U;
            ctx.N = (int)_t9 < 0;
            ctx.Z = _t9 == 0;
            ctx.R0 = _t9;
            ctx.R13 = ctx.R13 + 16U;
            uint _t10 = ctx.R13;
            uint _a11 = _t10;
            ctx.R4 = Memory.Read32(_a11);
            uint _t12 = Memory.Read32(_a11 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a11, 2, false);
            // Dropping the 8 bytes pushed at entry returns SP to its value on entry.
            ctx.R13 = _t10 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t12, (_t12 & 1U) != 0);
            if ((_t12 & ~1U) != _t0)
            {
                // A target from 0x0205007A up to 0x0205009D lies inside this routine's own body,
                // so it is reported as a jump error.
                if ((_t12 & ~1U) - 0x0205007A < 0x00000024U) throw Recomp.JumpError("FUN_02050078", 0x0205009C, _t12);
                uint _ret = ctx.R14;
                Recomp.IndirectJump(ctx, _t12);
                Recomp.TailJump(ctx, _ret, _t0);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((_t12 & 1U) << 5), 255);
        }
    }
}
