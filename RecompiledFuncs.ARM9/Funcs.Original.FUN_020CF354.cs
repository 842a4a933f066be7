/*
 * Stores the index R1 into the word at offset 4 of the structure R0 points to. It then stores that
 * structure's address into slot R1 of the table at 0x02273C24. FUN_020CF344 can later find and
 * clear the same slot from the structure alone.
 */
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using LibRecomp.ARM9;
using LibRecomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF354( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF354);
            uint returnAddress = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF340, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF354);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF354);
            // The index is written before R1 is reused for the table base, so both stores use the
            // R1 passed in.
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            uint _d1 = ctx.R1 << 2;
            ctx.N = (int)_d1 < 0;
            ctx.Z = _d1 == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R2 = _d1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF360);
            ctx.R1 = 0x02273C24;
            // Slot 2 is at 0x02273C2C. The stored value is the structure pointer, and this is what
            // FUN_020CF308 and FUN_020CF324 later pass to FUN_020B5680.
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
            {
                uint _t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                if ((_t & ~1U) != returnAddress) {
                    // A return target in 0x020CF356..0x020CF363 that is not the caller's address
                    // raises a jump error.
                    if ((_t & ~1U) - 0x020CF356 < 14) throw Recomp.JumpError("FUN_020CF354", 0x020CF35C, _t);
                    uint ___return = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, ___return, returnAddress);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
