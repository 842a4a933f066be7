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
    /// Calls the table entry at 0x68 of the object pointed to by R0+0xA8, if that pointer is
    /// non-null, then returns.
    /// </summary>
    public static void FUN_0206EBD8(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34008024u);
        uint fun_end = ctx.R14 &~ 1u;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(34008040u))
        {
            goto resume_0x0206EBE8;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34008000u, 4, true) + CPUTiming.FetchCycles(34008032u, 1, true);
Recomp.NoteBlock(ctx, 34008024u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34008024u);
} // 0x0206EBD8
uint _push = ctx.R13 - 8u; // push r3, r14
Memory.Write32(_push, ctx.R3);
Memory.Write32(_push + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_push, 2, true);
ctx.R13 = ctx.R13 - 8u; // -0x8
// R0 is overwritten with the loaded pointer, so on the null path the caller gets R0 = 0.
ctx.R0 = ctx.R0 + 168u; // +0xA8
ctx.R0 = Loads.Word(ctx.R0); // ldr  r0, [r0, #0xA8]
uint _cmp = ctx.R0 - 0u; // cmp  r0, #0
ctx.N = ((int)_cmp < 0);
ctx.Z = (_cmp == 0);
ctx.C = (ctx.R0 >= 0u);
ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ _cmp)) < 0);
if (ctx.Z)
{    // beq       0x0206EBE8
    Scheduler.Cycles += CPUTiming.JumpCycles(34008040u, true);
}
else
{
    Scheduler.Cycles += CPUTiming.FetchCycles(34008032u, 3, true);
    ctx.R2 = Loads.Word(ctx.R0); // ldr  r2, [r0]
    ctx.R2 = Loads.Word(ctx.R2 + 104u); // ldr  r2, [r2, #0x68]
    uint _target = ctx.R2;
    // 34008041 is the resume point 34008040 with bit 0 set, so the callee returns in Thumb state.
    ctx.R14 = 34008041u;
    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
    ctx.R14 = 34008041u;
    Recomp.LookupFunc(_target).Invoke(ctx);
    // Unless an unwind stops here, return at once and leave the frame unpopped so outer frames
    // keep unwinding.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34008040u))
    {
        return;
    }
}
resume_0x0206EBE8:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34008032u, 1, true);
uint _pop = ctx.R13; // pop r3, pc
ctx.R3 = Memory.Read32(_pop);
uint _branch = Memory.Read32(_pop + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop, 2, false);
ctx.R13 = _pop + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
if ((_branch >> 1) << 1 != fun_end) {
    if ((_branch >> 1) << 1 == 34008040) goto resume_0x0206EBE8;
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_branch >> 1) << 1 >= 34008026 && (_branch >> 1) << 1 < 34008042) {
        throw Recomp.JumpError("FUN_0206EBD8", 34008040, _branch);
    }
    uint _return = ctx.R14;
    Recomp.IndirectJump(ctx, _branch);
    Recomp.TailJump(ctx, _return, fun_end);
}
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((_branch & 1) << 5)), 0xFF);
return;
    #pragma warning restore format
    }
    }
}
