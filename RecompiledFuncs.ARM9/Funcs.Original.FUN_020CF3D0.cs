/*
 * Runs the leaf Thumb routine at 0x020CF3D0. Using R0 as a base address, it zeroes the words at
 * R0+4 and R0+8 and stores 0x020FF650 at R0, leaving R0 unchanged and that constant in R1. It
 * makes no calls and uses no stack, so it has no resume points and returns straight through R14.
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
        public static void FUN_020CF3D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF3D0u);
            var tailLR = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3C0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020CF3D0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF3D0u);
            uint _t0 = 0u; // MOVS R1, #0
            // MOVS of 0 always leaves N false and Z true; C and V are not touched.
            ctx.N = (int)_t0 < 0; ctx.Z = _t0 == 0;
            ctx.R1 = _t0;
            Memory.Write32(ctx.R0 + 4u, ctx.R1); // STR R1, [R0, #0x4]
            Memory.Write32(ctx.R0 + 8u, ctx.R1); // STR R1, [R0, #0x8]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF3DCu);
            ctx.R1 = 0x020FF650u; // LDR  R1, [PC, #0x4]
            Memory.Write32(ctx.R0, ctx.R1); // STR  R1, [R0, #0]
            uint _t1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t1, (_t1 & 1) != 0); // BX LR
            if ((_t1 & ~1u) != tailLR)
            {
                // This rejects a return that lands inside this routine, from 0x020CF3D2 through
                // 0x020CF3DF.
                if ((_t1 & ~1u) - 0x020CF3D2u < 14u)
                    throw Recomp.JumpError("FUN_020CF3D0", 0x020CF3DAu, _t1);
                var _ret = ctx.R14;
                Recomp.IndirectJump(ctx, _t1);
                Recomp.TailJump(ctx, _ret, tailLR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
