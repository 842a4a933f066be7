/*
 * Calls FUN_0205A5CC on the part of a structure at R0+4 and hands back the structure address in
 * R0, keeping it in R4 across the call. R4 and LR are pushed for the call and popped for the
 * return, and the label after the call lets an unwind resume there. The +4 offset matches the part
 * that FUN_020CF418 initialises through FUN_020CF3D0.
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
        public static void FUN_020CF468(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF468u);
            var tailLR = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point is right after the BL. Entering there skips the push, so the
            // saved R4 and LR must already sit at SP.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CF472u))
                goto L_020CF472;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF460u, 5, true);
            Recomp.NoteBlock(ctx, 0x020CF468u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF468u);
            uint _t0 = ctx.R13; // PUSH R4, LR
            uint _t1 = _t0 - 8u;
            Memory.Write32(_t1 + 0u, ctx.R4);
            Memory.Write32(_t1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 2, true);
            ctx.R13 = _t0 - 8u;
            ctx.R4 = ctx.R0; // ADDS R4, R0, #0 (setflags)
            uint _t2 = ctx.R4; // ADDS R0, R4, #0x4 (setflags)
            uint _t3 = 4u;
            uint _t4 = _t2 + _t3;
            ctx.N = (int)_t4 < 0; ctx.Z = _t4 == 0;
            ctx.C = _t4 < _t2; ctx.V = (int)((_t2 ^ _t4) & (_t3 ^ _t4)) < 0;
            ctx.R0 = _t4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A5CCu, true); // BL FUN_0205a5cc
            // This is the resume label address with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x020CF473u;
            Recomp.PushActiveCall(0x020CF472u);
            Funcs.FUN_0205A5CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF472u)) return;
        L_020CF472:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF460u, 2, true);
            uint _t5 = ctx.R4; // ADDS R0, R4, #0 (setflags)
            uint _t6 = 0u;
            uint _t7 = _t5 + _t6;
            ctx.N = (int)_t7 < 0; ctx.Z = _t7 == 0;
            ctx.C = _t7 < _t5; ctx.V = (int)((_t5 ^ _t7) & (_t6 ^ _t7)) < 0;
            // R0 returns the saved base, and ADDS #0 leaves C and V false.
            ctx.R0 = _t7;
            uint _t8 = ctx.R13; // POP  R4, LR
            uint _t9 = _t8;
            ctx.R4 = Memory.Read32(_t9 + 0u);
            uint _t10 = Memory.Read32(_t9 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t9, 2, false);
            ctx.R13 = _t8 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t10, (_t10 & 1) != 0); // BX LR
            if ((_t10 & ~1u) != tailLR)
            {
                // This rejects a return into this routine's own body, from 0x020CF46A through
                // 0x020CF475. For example, 0x020CF472 minus 0x020CF46A is 8, which is under 12.
                if ((_t10 & ~1u) - 0x020CF46Au < 12u)
                    throw Recomp.JumpError("FUN_020CF468", 0x020CF474u, _t10);
                var _ret = ctx.R14;
                Recomp.IndirectJump(ctx, _t10);
                Recomp.TailJump(ctx, _ret, tailLR);
            }
            // Bit 0 of the return address selects ARM or Thumb state through CPSR bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t10 & 1) << 5), 0xFF);
        }
    }
}
