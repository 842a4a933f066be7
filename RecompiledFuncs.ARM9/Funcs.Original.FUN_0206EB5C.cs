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
    /// Copies three words from the fixed block at 0x020E4D2C to the address in R0; R0 returns the
    /// third word.
    /// </summary>
    public static void FUN_0206EB5C(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34007900u);
        uint fun_end = ctx.R14 &~ 1u;
        // Fetch cost splits by 32-byte line: 2 instructions in the line at 0x0206EB40, 5 in the
        // line at 0x0206EB60.
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34007872u, 2, true) + CPUTiming.FetchCycles(34007904u, 5, true);
Recomp.NoteBlock(ctx, 34007900u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34007900u);
} // 0x0206EB5C
Scheduler.Cycles += CPUTiming.ReadWordCycles(34007916u);
ctx.R2 = 34491692u; // 0x020E4D2C
ctx.R3 = ctx.R0 + 0u; // +0x0
ctx.N = ((int)ctx.R3 < 0);
ctx.Z = (ctx.R3 == 0);
ctx.C = (ctx.R3 < ctx.R0);
ctx.V = ((int)((ctx.R0 ^ ctx.R3) & (0u ^ ctx.R3)) < 0);
uint _src = ctx.R2;
ctx.R0 = Memory.Read32(_src); // ldmia r2!, {r0, r1}
ctx.R1 = Memory.Read32(_src + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_src, 2, false);
ctx.R2 = _src + 8u; // +0x8
uint _dst = ctx.R3;
Memory.Write32(_dst, ctx.R0); // stmia r3!, {r0, r1}
Memory.Write32(_dst + 4u, ctx.R1);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_dst, 2, true);
ctx.R3 = _dst + 8u; // +0x8
ctx.R0 = Loads.Word(ctx.R2); // ldr  r0, [r2]
Memory.Write32(ctx.R3, ctx.R0); // str  r0, [r3]
uint _branch = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
if ((_branch >> 1) << 1 != fun_end) {
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_branch >> 1) << 1 >= 34007902 && (_branch >> 1) << 1 < 34007920) {
        throw Recomp.JumpError("FUN_0206EB5C", 34007912, _branch);
    }
    uint _return = ctx.R14;
    Recomp.IndirectJump(ctx, _branch);
    Recomp.TailJump(ctx, _return, fun_end);
}
// Bit 5 is the Thumb bit; it follows bit 0 of R14 so the caller resumes in its own instruction
// set.
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((ctx.R14 & 1) << 5)), 0xFF);
return;
    #pragma warning restore format
    }
    }
}
