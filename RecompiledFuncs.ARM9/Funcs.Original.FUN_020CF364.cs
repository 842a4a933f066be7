/*
 * Sets up three words of the structure at R0: the constant 0x021129FC at offset 0, 0xFFFFFFFF at
 * offset 4 and zero at offset 8. It then returns with R0 unchanged.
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
        public static void FUN_020CF364( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF364);
            uint returnAddress = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF360, 8, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF364);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF364);
            ctx.R1 = 0;
            // NOT of zero gives 0xFFFFFFFF, an index outside the table's range 0 to 40, stored at
            // offset 4.
            ctx.R1 = ~ctx.R1;
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF374);
            ctx.R1 = 0x021129FC;
            Memory.Write32(ctx.R0, ctx.R1);
            { uint _d1 = 0; ctx.N = (int)_d1 < 0; ctx.Z = _d1 == 0; ctx.R1 = _d1; }
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            {
                uint _t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                if ((_t & ~1U) != returnAddress) {
                    // A return target in 0x020CF366..0x020CF377 that is not the caller's address
                    // raises a jump error.
                    if ((_t & ~1U) - 0x020CF366 < 18) throw Recomp.JumpError("FUN_020CF364", 0x020CF372, _t);
                    uint ___return = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, ___return, returnAddress);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
