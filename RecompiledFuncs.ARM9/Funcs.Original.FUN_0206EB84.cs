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
    /// If bit 3 of the halfword at R0+3740 is set and the pointer at R0+0xA8 is non-null, calls
    /// that object's table entry at 0x38; otherwise returns the halfword at R0+3730 shifted left by
    /// 12.
    /// </summary>
    public static void FUN_0206EB84(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34007940u);
        uint fun_end = ctx.R14 &~ 1u;
        // A pending resume enters at a return point directly, skipping the entry charge and the
        // push.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(34007970u))
            {
                goto resume_0x0206EB9A;
            }
            if (Recomp.TakePendingResume(34007972u))
            {
                goto resume_0x0206EB9C;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34007936u, 6, true);
Recomp.NoteBlock(ctx, 34007940u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34007940u);
} // 0x0206EB84
uint _push = ctx.R13 - 8u; // push r3, r14
Memory.Write32(_push, ctx.R3);
Memory.Write32(_push + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_push, 2, true);
ctx.R13 = ctx.R13 - 8u; // -0x8
Scheduler.Cycles += CPUTiming.ReadWordCycles(34007980u);
ctx.R1 = 3740u;
ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
// Shifting left 28 then right 31 isolates bit 3: 0x0008 gives 1, 0x0007 gives 0.
ctx.R1 = ctx.R1 << 28;
ctx.R1 = ctx.R1 >> 31;
ctx.Z = (ctx.R1 == 0);
if (ctx.Z)
{    // beq       0x0206EB9C
    Scheduler.Cycles += CPUTiming.JumpCycles(34007972u, true);
    goto resume_0x0206EB9C;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34007936u, 5, true);
ctx.R1 = ctx.R0 + 0u; // +0x0
ctx.R1 = ctx.R1 + 168u; // +0xA8
ctx.R1 = Loads.Word(ctx.R1); // ldr  r1, [r1, #0xA8]
uint _cmp = ctx.R1 - 0u; // cmp  r1, #0
ctx.Z = (_cmp == 0);
ctx.V = ((int)((ctx.R1 ^ 0u) & (ctx.R1 ^ _cmp)) < 0);
if (ctx.Z)
{    // beq       0x0206EB9C
    Scheduler.Cycles += CPUTiming.JumpCycles(34007972u, true);
    goto resume_0x0206EB9C;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34007936u, 3, true) + CPUTiming.FetchCycles(34007968u, 1, true);
ctx.R0 = ctx.R1 + 0u; // +0x0
ctx.N = ((int)ctx.R0 < 0);
ctx.Z = (ctx.R0 == 0);
ctx.C = (ctx.R0 < ctx.R1);
ctx.V = ((int)((ctx.R1 ^ ctx.R0) & (0u ^ ctx.R0)) < 0);
ctx.R1 = Loads.Word(ctx.R0); // ldr  r1, [r0]
ctx.R1 = Loads.Word(ctx.R1 + 56u); // ldr  r1, [r1, #0x38]
uint _target = ctx.R1;
// 34007971 is the resume point 34007970 with bit 0 set, so the callee returns in Thumb state.
ctx.R14 = 34007971u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
ctx.R14 = 34007971u;
Recomp.LookupFunc(_target).Invoke(ctx);
// Unless an unwind stops here, leave at once so outer frames keep unwinding; the frame stays
// unpopped.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34007970u))
{
    return;
}
resume_0x0206EB9A:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34007968u, 1, true);
uint _pop = ctx.R13; // pop r3, pc
ctx.R3 = Memory.Read32(_pop);
uint _ret = Memory.Read32(_pop + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop, 2, false);
ctx.R13 = _pop + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
if ((_ret >> 1) << 1 != fun_end) {
    // A return into one of this routine's own resume points re-enters it there instead of leaving.
    switch ((_ret >> 1) << 1) {
        case 34007970: goto resume_0x0206EB9A;
        case 34007972: goto resume_0x0206EB9C;
    }
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_ret >> 1) << 1 >= 34007942 && (_ret >> 1) << 1 < 34007988) {
        throw Recomp.JumpError("FUN_0206EB84", 34007970, _ret);
    }
    uint _return = ctx.R14;
    Recomp.IndirectJump(ctx, _ret);
    Recomp.TailJump(ctx, _return, fun_end);
}
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((_ret & 1) << 5)), 0xFF);
return;
resume_0x0206EB9C:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34007968u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34007984u);
// R0 is still the object here on both branches that reach this label.
ctx.R1 = 3730u;
ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1); // ldrh r0, [r0, r1]
ctx.C = (ctx.R0 & (1 << 20)) != 0;
ctx.R0 = ctx.R0 << 12;
ctx.N = ((int)ctx.R0 < 0);
ctx.Z = (ctx.R0 == 0);
uint _pop2 = ctx.R13; // pop r3, pc
ctx.R3 = Memory.Read32(_pop2);
uint _ret2 = Memory.Read32(_pop2 + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop2, 2, false);
ctx.R13 = _pop2 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_ret2, (_ret2 & 1) != 0);
if ((_ret2 >> 1) << 1 != fun_end) {
    switch ((_ret2 >> 1) << 1) {
        case 34007970: goto resume_0x0206EB9A;
        case 34007972: goto resume_0x0206EB9C;
    }
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_ret2 >> 1) << 1 >= 34007942 && (_ret2 >> 1) << 1 < 34007988) {
        throw Recomp.JumpError("FUN_0206EB84", 34007978, _ret2);
    }
    uint _return2 = ctx.R14;
    Recomp.IndirectJump(ctx, _ret2);
    Recomp.TailJump(ctx, _return2, fun_end);
}
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((_ret2 & 1) << 5)), 0xFF);
    #pragma warning restore format
    }
    }
}
