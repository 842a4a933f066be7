using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
    /// <summary>
    /// Copies bit 0 of R1 into bit 4 of the halfword at R0+192 and returns R0 pointing at that
    /// halfword; e.g. R1 = 1 turns 0x0100 into 0x0110.
    /// </summary>
    public static void FUN_0206EBEC(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34008044u);
        uint fun_end = ctx.R14 &~ 1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(34008032u, 10, true) + CPUTiming.FetchCycles(34008064u, 3, true);
Recomp.NoteBlock(ctx, 34008044u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34008044u);
} // 0x0206EBEC
ctx.R2 = ctx.R0 + 0u; // +0x0
ctx.R2 = ctx.R2 + 192u; // +0xC0
ctx.R3 = Loads.Halfword(ctx.R2); // ldrh r3, [r2]
ctx.R1 = ctx.R1 << 16;
ctx.R1 = ctx.R1 >> 16;
ctx.R2 = 16u;
ctx.R1 = ctx.R1 << 31;
ctx.R3 = ctx.R3 & ~ctx.R2;
// Bit 0 of R1 went to bit 31 and now lands on bit 4, the bit just cleared in R3.
ctx.R1 = ctx.R1 >> 27;
ctx.R1 = ctx.R1 | ctx.R3;
uint _sum = ctx.R0 + 192u; // +0xC0
ctx.N = ((int)_sum < 0);
ctx.Z = (_sum == 0);
ctx.C = (_sum < ctx.R0);
ctx.V = ((int)((ctx.R0 ^ _sum) & (192u ^ _sum)) < 0);
ctx.R0 = _sum;
    Memory.Write16(ctx.R0, (ushort)ctx.R1); // strh r1, [r0]
    uint _branch = ctx.R14;
    Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
    if ((_branch >> 1) << 1 != fun_end) {
        // if the destination is to external code, it may or may not be a tail call.
        // either way, calling and then returning early allows us to treat it the same way.
        if ((_branch >> 1) << 1 >= 34008046 && (_branch >> 1) << 1 < 34008070) {
            throw Recomp.JumpError("FUN_0206EBEC", 34008068, _branch);
        }
        uint _return = ctx.R14;
        Recomp.IndirectJump(ctx, _branch);
        Recomp.TailJump(ctx, _return, fun_end);
    }
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((ctx.R14 & 1) << 5)), 0xFF);
return;
    #pragma warning restore format
    }
    }
}
