using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
    /// <summary>
    /// Returns the halfword at R0+178 shifted left by 12, with Z set when it is zero; e.g. 0x0005
    /// gives 0x5000.
    /// </summary>
    public static void FUN_0206EBB4(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34007988u);
        uint fun_end = ctx.R14 &~ 1u;
        Scheduler.Cycles += CPUTiming.FetchCycles(34007968u, 4, true);
Recomp.NoteBlock(ctx, 34007988u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34007988u);
} // 0x0206EBB4
uint _sum = ctx.R0 + 178u; // +0xB2
ctx.V = ((int)((ctx.R0 ^ _sum) & (178u ^ _sum)) < 0);
ctx.R0 = _sum;
ctx.R0 = Loads.Halfword(ctx.R0); // ldrh r0, [r0]
ctx.C = (ctx.R0 & (1 << 20)) != 0;
// A 16-bit value shifted by 12 never reaches bit 31, so N always ends clear.
ctx.R0 = ctx.R0 << 12;
ctx.N = ((int)ctx.R0 < 0);
ctx.Z = (ctx.R0 == 0);
uint _branch = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
if ((_branch >> 1) << 1 != fun_end) {
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_branch >> 1) << 1 >= 34007990 && (_branch >> 1) << 1 < 34007996) {
        throw Recomp.JumpError("FUN_0206EBB4", 34007994, _branch);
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
