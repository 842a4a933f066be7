/*
 * Sets or clears bit 1 of the halfword at R0+3740 according to whether R1 is nonzero. Then, if the
 * word at R0+168 is nonzero, it calls the routine whose address is stored 52 bytes into the block
 * that word's first word points to, with that word in R0. R3-R5 and the return address are pushed
 * on entry and popped at the end. A pending resume jumps straight to the matching label, so a run
 * that was unwound can continue partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
    public static void FUN_0206EC08(RecompContext ctx)
    {
        #pragma warning disable format
        Recomp.NoteEntry(34008072u);
        // This is the caller's return address with bit 0 cleared; the final pop is compared
        // against it to tell a plain return from a jump elsewhere.
        uint fun_end = ctx.R14 &~ 1u;
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(34008082u))
            {
                goto resume_0x0206EC12;
            }
            if (Recomp.TakePendingResume(34008116u))
            {
                goto resume_0x0206EC34;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(34008064u, 4, true);
Recomp.NoteBlock(ctx, 34008072u);
if (Scheduler.Cycles >= Scheduler.NextEvent)
{
    Recomp.HandleEvents(ctx, 34008072u);
} // 0x0206EC08
uint _push = ctx.R13 - 16u; // push r3-r5, r14
Memory.Write32(_push, ctx.R3);
Memory.Write32(_push + 4u, ctx.R4);
Memory.Write32(_push + 8u, ctx.R5);
Memory.Write32(_push + 12u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_push, 4, true);
ctx.R13 = ctx.R13 - 16u; // -0x10
// R5 becomes the flag: it stays 1 when R1 is nonzero and is reset to 0 otherwise.
ctx.R5 = 1u;
ctx.Z = (ctx.R1 == 0);
if (!ctx.Z)
{    // bne       0x0206EC12
    Scheduler.Cycles += CPUTiming.JumpCycles(34008082u, true);
}
else
{
    Scheduler.Cycles += CPUTiming.FetchCycles(34008064u, 1, true);
    ctx.R5 = 0u;
}
resume_0x0206EC12:
    Scheduler.Cycles += CPUTiming.FetchCycles(34008064u, 7, true) + CPUTiming.FetchCycles(34008096u, 7, true);
    Scheduler.Cycles += CPUTiming.ReadWordCycles(34008120u);
    ctx.R4 = 3740u;
    ctx.R3 = 2u;
    ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R4);
    ctx.R2 = ctx.R2 & ~ctx.R3;
            // These shifts keep only bit 0 of R5 and move it to bit 1: R5=1 gives 1<<31 =
            // 0x80000000, then >>30 = 2. A halfword of 0x00F0 with R1=5 becomes 0x00F2; with R1=0
            // bit 1 ends cleared.
            ctx.R3 = ctx.R5 << 16;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 << 31;
            ctx.R3 = ctx.R3 >> 30;
            ctx.R2 = ctx.R2 | ctx.R3;
Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R2); // strh r2, [r0, r4]
ctx.R0 = ctx.R0 + 168u; // +0xA8
ctx.R0 = Loads.Word(ctx.R0); // ldr  r0, [r0, #0xA8]
uint _cmp = ctx.R0 - 0u; // cmp  r0, #0
ctx.N = ((int)_cmp < 0);
ctx.Z = (_cmp == 0);
ctx.C = (ctx.R0 >= 0u);
ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ _cmp)) < 0);
// A zero word at R0+168 skips the call and goes straight to the pop.
if (ctx.Z)
{    // beq       0x0206EC34
    Scheduler.Cycles += CPUTiming.JumpCycles(34008116u, true);
}
else
{
    Scheduler.Cycles += CPUTiming.FetchCycles(34008096u, 3, true);
    ctx.R2 = Loads.Word(ctx.R0); // ldr  r2, [r0]
    ctx.R2 = Loads.Word(ctx.R2 + 52u); // ldr  r2, [r2, #0x34]
    uint _target = ctx.R2;
    // The odd return address marks Thumb state; TryResumeAt below names the same address without
    // that bit.
    ctx.R14 = 34008117u;
    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
    ctx.R14 = 34008117u;
    Recomp.LookupFunc(_target).Invoke(ctx);
    // While unwinding, unless this frame is the resume point, it returns at once and skips the
    // pop, so the pushed words stay on the emulated stack.
    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34008116u))
    {
        return;
    }
}
resume_0x0206EC34:
        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34008096u, 1, true);
        uint _pop = ctx.R13; // pop r3-r5, pc
        ctx.R3 = Memory.Read32(_pop);
        ctx.R4 = Memory.Read32(_pop + 4u);
        ctx.R5 = Memory.Read32(_pop + 8u);
        uint _branch = Memory.Read32(_pop + 12u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop, 4, false);
        ctx.R13 = _pop + 16u;
        Scheduler.Cycles += CPUTiming.JumpCycles(_branch, (_branch & 1) != 0);
// A popped address at one of this function's labels jumps there; any other address inside the
// function throws; an outside one is called, then tail-returned.
if ((_branch >> 1) << 1 != fun_end) {
    if ((_branch >> 1) << 1 == 34008082) goto resume_0x0206EC12;
    if ((_branch >> 1) << 1 == 34008116) goto resume_0x0206EC34;
    // if the destination is to external code, it may or may not be a tail call.
    // either way, calling and then returning early allows us to treat it the same way.
    if ((_branch >> 1) << 1 >= 34008074 && (_branch >> 1) << 1 < 34008124) {
        throw Recomp.JumpError("FUN_0206EC08", 34008116, _branch);
    }
    uint _return = ctx.R14;
    Recomp.IndirectJump(ctx, _branch);
    Recomp.TailJump(ctx, _return, fun_end);
}
// Bit 0 of the popped address is copied into CPSR bit 5, the Thumb state flag.
ctx.WriteCPSR((ctx.CPSR & ~(1U << 5) | ((_branch & 1) << 5)), 0xFF);
return;
    #pragma warning restore format
    }
    }
}
