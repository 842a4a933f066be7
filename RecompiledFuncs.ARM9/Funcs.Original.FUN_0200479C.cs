/*
 * Clears the words at offsets 0, 8 and 32 of the record at R0 and returns to the link register,
 * with N and Z set as for a zero result.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using MemoryARM9 = global::NTRModern.ARM9.Memory;
using SchedulerARM9 = global::NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x0200479C
        public static void FUN_0200479C(RecompContext ctx)
        {
            NoteEntry(0x0200479C);
            // FUN_0200479C
            uint __naturalTarget = ctx.R14 & ~1u;
            uint indirectNextPC;
            SchedulerARM9.Cycles += CPUTiming.FetchCycles(0x02004780, 2, true) + CPUTiming.FetchCycles(0x020047A0, 3, true);
            NoteBlock(ctx, 0x0200479C);
            if (SchedulerARM9.Cycles >= SchedulerARM9.NextEvent) HandleEvents(ctx, 0x0200479C);
            ctx.R1 = 0x00000000;
            { uint __lhs = 0x00000000; ctx.N = (int)__lhs < 0; ctx.Z = __lhs == 0; }
            // Only offsets 0, 8 and 32 are zeroed; every other field keeps its value.
            MemoryARM9.Write32(ctx.R0, ctx.R1);
            MemoryARM9.Write32(ctx.R0 + 8, ctx.R1);
            MemoryARM9.Write32(ctx.R0 + 32, ctx.R1);
            // Returns directly through the link register, with no stack frame.
            indirectNextPC = ctx.R14;
            SchedulerARM9.Cycles += CPUTiming.JumpCycles(indirectNextPC, (indirectNextPC & 1) != 0);
            if ((indirectNextPC & ~1u) != __naturalTarget)
            {
                // Since 0x0200479E+8 = 0x020047A6, a return address inside this function's body
                // raises JumpError.
                if ((indirectNextPC & ~1u) - 0x0200479Eu < 8)
                    throw JumpError("FUN_0200479C", 0x020047A4, indirectNextPC);
                var __savedLR = ctx.R14; IndirectJump(ctx, indirectNextPC); TailJump(ctx, __savedLR, __naturalTarget);
            }
            // The Thumb bit follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 255); return;
        }
    }
}
