/*
 * Clears the slot of the table at 0x02273C24 whose index is the word at offset 4 of the structure
 * R0 points to, then returns. The structure and R0 are left unchanged. This undoes the store that
 * FUN_020CF354 makes.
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
        public static void FUN_020CF344( RecompContext ctx) {
            Recomp.NoteEntry(0x020CF344);
            uint returnAddress = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF340, 6, thumb: true);
            Recomp.NoteBlock(ctx, 0x020CF344);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF344);
            ctx.R1 = Word(ctx.R0 + 0x4);
            ctx.R3 = 0;
            uint _d1 = ctx.R1 << 2;
            ctx.N = (int)_d1 < 0;
            ctx.Z = _d1 == 0;
            // The flag-setting shift by two takes carry from bit 30 of the index, the last bit
            // shifted out.
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R2 = _d1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF350);
            ctx.R1 = 0x02273C24;
            // Index 3 gives offset 12, so zero is written to 0x02273C30.
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
            {
                uint _t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1) != 0);
                if ((_t & ~1U) != returnAddress) {
                    // A return target in 0x020CF346..0x020CF353 that is not the caller's address
                    // raises a jump error.
                    if ((_t & ~1U) - (0x020CF342 + 4) < 14) throw Recomp.JumpError("FUN_020CF344", 0x020CF34E, _t);
                    uint ___return = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, ___return, returnAddress);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
