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
    /// Copies bit 0 of R1 into bit 4 of the halfword at R0+3740, leaving its other bits alone; e.g.
    /// R1 = 1 turns 0x0003 into 0x0013.
    /// </summary>
    public static void FUN_0206EBBC(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34007996u);
        uint fun_end = ctx.R14 &~ 1u;
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34007968u, 2, true) + CPUTiming.FetchCycles(34008000u, 10, true);
Recomp.NoteBlock(ctx, 34007996u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34007996u);
} // 0x0206EBBC
// R4 is saved because it holds the field offset 3740 during the update.
uint _push = ctx.R13 - 8u; // push r4, r14
Memory.Write32(_push, ctx.R4);
Memory.Write32(_push + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_push, 2, true);
ctx.R13 = ctx.R13 - 8u; // -0x8
Scheduler.Cycles += CPUTiming.ReadWordCycles(34008020u);
ctx.R4 = 3740u;
ctx.R1 = ctx.R1 << 16;
ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R4);
ctx.R1 = ctx.R1 >> 16;
ctx.R3 = 16u;
ctx.R1 = ctx.R1 << 31;
ctx.R2 = ctx.R2 & ~ctx.R3;
ctx.C = (ctx.R1 & (1 << 26)) != 0;
// Left 31 then right 27 moves bit 0 of R1 to bit 4, the bit cleared from R2 above.
ctx.R1 = ctx.R1 >> 27;
ctx.R1 = ctx.R1 | ctx.R2;
ctx.N = ((int)ctx.R1 < 0);
ctx.Z = (ctx.R1 == 0);
    Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1); // strh r1, [r0, r4]
uint _pop = ctx.R13; // pop r4, pc
ctx.R4 = Memory.Read32(_pop);
uint _branch = Memory.Read32(_pop + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop, 2, false);
ctx.R13 = _pop + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
if ((_branch >> 1) << 1 != fun_end) {
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_branch >> 1) << 1 >= 34007998 && (_branch >> 1) << 1 < 34008024) {
        throw Recomp.JumpError("FUN_0206EBBC", 34008018, _branch);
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
