/*
 * Reads the link word at object+148 and, when it is non-zero, calls FUN_0202F410 with that link in
 * R0, then stores zero back into the slot. R4 carries the object across the call and is pushed
 * with LR in an eight-byte frame that the epilogue pops. A pending resume re-enters after the call
 * or at the epilogue, and a popped return address other than the caller's is handled as a jump.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Drops the object's link at +148, passing a non-zero link to FUN_0202F410 first.
/// </summary>
public static void FUN_0202FC4C(RecompContext ctx) {
NoteEntry(0x0202FC4Cu);
uint _sc = ctx.R14 & ~1u;

    if (HasPendingResume) {
        // Resuming after the call still runs the store of zero. Resuming at the epilogue pops the
        // frame the suspended run pushed, so R13 must still point at it.
        if (TakePendingResume(0x0202FC5Cu)) goto Resume_0202FC5C;
        if (TakePendingResume(0x0202FC62u)) goto Resume_0202FC62;
    }

    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC40u, 6, true);
    NoteBlock(ctx, 0x0202FC4Cu);
    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202FC4Cu);
    uint sp = ctx.R13;
    uint spA = sp - 8u;
    Memory.Write32(spA + 0u, ctx.R4);
    Memory.Write32(spA + 4u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(spA, 2, true);
    ctx.R13 = sp - 8u;
    // R4 keeps the object pointer, so the slot can still be addressed after FUN_0202F410 returns.
    ctx.R4 = ctx.R0;
    // A zero link skips both the call and the store, and R0 is already 0 in that case. Either path
    // returns with R0 = 0.
    ctx.R0 = ctx.R0 + 148u;
    ctx.R0 = Loads.Word(ctx.R0);
    uint calc_0 = ctx.R0;
    uint calc_1 = 0u;
    uint calc_2 = calc_0 - calc_1;
    ctx.N = (int)(calc_2) < 0;
    ctx.Z = calc_2 == 0;
    ctx.C = calc_0 >= calc_1;
    ctx.V = ((int)((int)(calc_0 ^ calc_1) & (int)(calc_0 ^ calc_2)) < 0);
    if (ctx.Z) {
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FC62u, true);
        goto Resume_0202FC62;
    }
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC40u, 2, true);
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
    ctx.R14 = 0x0202FC5Du;
    PushActiveCall(0x0202FC5Cu);
    Funcs.FUN_0202F410(ctx);
    PopActiveCall();
    if (IsUnwinding && !TryResumeAt(0x0202FC5Cu)) return;
    Resume_0202FC5C:
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202FC40u, 2, true) + CPUTiming.FetchCycles(0x0202FC60u, 1, true);
    ctx.R0 = 0u;
    uint calc_3 = ctx.R4;
    uint calc_4 = 148u;
    uint calc_5 = calc_3 + calc_4;
    ctx.N = (int)(calc_5) < 0;
    ctx.Z = calc_5 == 0;
    ctx.C = calc_5 < calc_3;
    ctx.V = ((int)((int)(calc_3 ^ calc_5) & (int)(calc_4 ^ calc_5)) < 0);
    ctx.R4 = calc_5;
    // The link is cleared only after FUN_0202F410 has been given it in R0.
    Memory.Write32(ctx.R4, ctx.R0);
Resume_0202FC62:
    uint or_lr;
    // The pop repeats only when the popped LR is this epilogue's own label, and each pass consumes
    // another eight bytes of stack.
    while (true) {
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202FC60u, 1, true);
        uint sp_6 = ctx.R13;
        uint sp_7 = sp_6;
        ctx.R4 = Memory.Read32(sp_7 + 0u);
        or_lr = Memory.Read32(sp_7 + 4u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_7, 2, false);
        ctx.R13 = sp_6 + 8u;
        Scheduler.Cycles += CPUTiming.JumpCycles(or_lr, (or_lr & 1u) != 0);
        if ((or_lr & ~1u) != _sc) {
            if ((or_lr & ~1u) == 0x0202FC62u) continue;
            // Other addresses in 0x0202FC4E..0x0202FC63 have no label and are reported.
            if (((or_lr & ~1u) - 0x0202FC4Eu) < 0x16u) throw JumpError("FUN_0202FC4C", 0x0202FC62u, or_lr);
            uint _rlr = ctx.R14; IndirectJump(ctx, or_lr); TailJump(ctx, _rlr, _sc);
        }
        break;
    }
// Bit 5 of CPSR, the Thumb flag, takes bit 0 of the popped address. For example, 0x0202FC93 sets
// it and 0x0202FC92 clears it.
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((or_lr & 1u) << 5), 0x000000FFu);
}
}
}
}
