/*
 * Runs up to two follow-up calls on the R0 object, depending on its fields and the R1 argument,
 * which is kept in R4. If the word at offset 36 is 0xFFFFFFFF, FUN_02022C0C is called. Otherwise
 * FUN_02022D44 is called when R1 is nonzero, or when the record pointed to by offset 28 has a zero
 * signed byte at offset 2. After that, FUN_02022BA8 is called whenever the word at offset 32 is
 * non-null. R5 keeps the object across the calls, and R3, R4, R5 and LR are saved on entry and
 * restored at exit.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {

public static partial class Original {

/// <summary>Function at 0202F58C.<br/>
/// Stack slots: 4<br/>
/// Declared registers: R0, R1, R2, R3, R14, R4, R5, R13</summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void FUN_0202F58C(RecompContext ctx) {
Recomp.NoteEntry(0x0202F58Cu);
// The caller's return address without its Thumb bit, used by the epilogue to detect a plain
// return.
uint dispatch = ctx.R14 & ~1u;
// A pending resume re-enters at the matching label, which is either a branch target or the point
// just after one of the three calls.
if (Recomp.HasPendingResume) {
    if (Recomp.TakePendingResume(0x0202F5AEu))
        goto L_0202F5AE;
    if (Recomp.TakePendingResume(0x0202F5B0u))
        goto L_0202F5B0;
    if (Recomp.TakePendingResume(0x0202F5B4u))
        goto L_0202F5B4;
    if (Recomp.TakePendingResume(0x0202F5BEu))
        goto L_0202F5BE;
    if (Recomp.TakePendingResume(0x0202F5C0u))
        goto L_0202F5C0;
    if (Recomp.TakePendingResume(0x0202F5CAu))
        goto L_0202F5CA;
    if (Recomp.TakePendingResume(0x0202F5D8u))
        goto L_0202F5D8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F580u, 8, true);
Recomp.NoteBlock(ctx, 0x0202F58Cu);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F58Cu);
{
    // Pushes four words, R3, R4, R5 and R14, from low to high address; the epilogue pops them in
    // the same layout.
    var _sp = ctx.R13;
    var _pa = _sp - 16u;
    Memory.Write32(_pa, ctx.R3);
    Memory.Write32(_pa + 4u, ctx.R4);
    Memory.Write32(_pa + 8u, ctx.R5);
    Memory.Write32(_pa + 12u, ctx.R14);
    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pa, 4, true);
    ctx.R13 -= 16u;
}
// R5 keeps the object and R4 keeps the argument, because R0 to R3 are overwritten by loads and by
// the callees.
ctx.R5 = ctx.R0;
ctx.R0 = 0u;
ctx.R2 = Loads.Word(ctx.R5 + 36u);
// R0 becomes 0xFFFFFFFF, the value the word at offset 36 is compared against.
ctx.R0 = ~ctx.R0;
ctx.R4 = ctx.R1;
ctx.Z = ctx.R2 - ctx.R0 == 0u;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5C0u, true);
    goto L_0202F5C0;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F580u, 2, true);
}
ctx.N = (int)ctx.R4 < 0;
ctx.Z = ctx.R4 == 0u;
ctx.C = true;
ctx.V = false;
// A nonzero argument goes straight to the FUN_02022D44 call. R2 still holds the word from offset
// 36 there, because that path never reloads R2.
if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5B4u, true);
    goto L_0202F5B4;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 5, true);
}
ctx.R1 = Loads.Word(ctx.R5 + 28u);
ctx.R0 = 2u;
// With a zero argument, the signed byte at offset 2 of the record at offset 28 decides the call. A
// nonzero byte gives R0 = 0 and skips the call; a zero byte gives R0 = 1 and falls into it. This
// pointer is not tested for null.
ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
ctx.Z = ctx.R0 == 0u;
if (!ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5AEu, true);
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 2, true);
    ctx.R0 = 1u;
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5B0u, true);
    goto L_0202F5B0;
}
L_0202F5AE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 1, true);
ctx.R0 = 0u;
L_0202F5B0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 2, true);
ctx.N = (int)ctx.R0 < 0;
ctx.Z = ctx.R0 - 0u == 0u;
ctx.C = true;
ctx.V = false;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5CAu, true);
    goto L_0202F5CA;
}
L_0202F5B4:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 5, true);
ctx.R0 = Loads.Word(ctx.R5 + 24u);
ctx.R1 = Loads.Word(ctx.R5 + 28u);
ctx.R3 = Loads.Word(ctx.R5 + 40u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D44u, true);
// The return address is the resume label with bit 0 set (0x0202F5BE | 1 = 0x0202F5BF), which marks
// a Thumb return.
ctx.R14 = 0x0202F5BFu;
Recomp.PushActiveCall(0x0202F5BEu);
Funcs.FUN_02022D44(ctx);
Recomp.PopActiveCall();
// If the call is unwinding and cannot resume here, this method returns immediately without
// restoring the saved registers.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202F5BEu))
    return;
L_0202F5BE:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5A0u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5CAu, true);
goto L_0202F5CA;
L_0202F5C0:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5C0u, 5, true);
ctx.R0 = Loads.Word(ctx.R5 + 24u);
ctx.R1 = Loads.Word(ctx.R5 + 28u);
// Passes the argument in R2 with add-zero flags, where C and V end up false.
ctx.R2 = ctx.R4 + 0u;
ctx.N = (int)ctx.R2 < 0;
ctx.Z = ctx.R2 == 0u;
ctx.C = ctx.R2 < ctx.R4;
ctx.V = ((ctx.R4 ^ ctx.R2) & (0u ^ ctx.R2)) >> 31 != 0u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C0Cu, true);
ctx.R14 = 0x0202F5CBu;
Recomp.PushActiveCall(0x0202F5CAu);
Funcs.FUN_02022C0C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202F5CAu))
    return;
L_0202F5CA:
Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5C0u, 3, true);
// The third call happens only when the word at offset 32 is non-null; that word is passed as R1,
// with the offset 24 word in R0 and the argument in R2.
ctx.R1 = Loads.Word(ctx.R5 + 32u);
ctx.N = (int)ctx.R1 < 0;
ctx.Z = ctx.R1 == 0u;
ctx.C = true;
ctx.V = false;
if (ctx.Z) {
    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F5D8u, true);
    goto L_0202F5D8;
} else {
    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F5C0u, 4, true);
}
ctx.R0 = Loads.Word(ctx.R5 + 24u);
ctx.R2 = ctx.R4 + 0u;
ctx.N = (int)ctx.R2 < 0;
ctx.Z = ctx.R2 == 0u;
ctx.C = ctx.R2 < ctx.R4;
ctx.V = ((ctx.R4 ^ ctx.R2) & (0u ^ ctx.R2)) >> 31 != 0u;
Scheduler.Cycles += CPUTiming.JumpCycles(0x02022BA8u, true);
ctx.R14 = 0x0202F5D9u;
Recomp.PushActiveCall(0x0202F5D8u);
Funcs.FUN_02022BA8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202F5D8u))
    return;
L_0202F5D8:
uint _pc;
do {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202F5C0u, 1, true);
{
var _sp = ctx.R13;
uint _addr = _sp;
// Restores R3, R4 and R5 and takes the saved return address as the new PC.
ctx.R3 = Memory.Read32(_addr);
ctx.R4 = Memory.Read32(_addr + 4u);
ctx.R5 = Memory.Read32(_addr + 8u);
_pc = Memory.Read32(_addr + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
ctx.R13 = _sp + 16u;
}
Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0u);
if ((_pc & ~1u) == dispatch) goto dispatch_done;
uint t = _pc & ~1u;
if (t <= 0x0202F5B4u) {
    switch (t) {
        case 0x0202F5AE: goto L_0202F5AE;
        case 0x0202F5B0: goto L_0202F5B0;
        case 0x0202F5B4: goto L_0202F5B4;
    }
} else if (t <= 0x0202F5CAu) {
    switch (t) {
        case 0x0202F5C0: goto L_0202F5C0;
        case 0x0202F5CA: goto L_0202F5CA;
    }
} else if (t == 0x0202F5D8) {
    goto L_0202F5D8;
}
// The unsigned subtraction wraps targets below 0x0202F58E to large values, so only addresses from
// 0x0202F58E up to 0x0202F5D9 hit the error for targets that match no label.
if ((_pc & ~1u) - 0x0202F58Eu < 0x4Cu)
    throw Recomp.JumpError("FUN_0202F58C", 0x0202F5D8u, _pc);
uint _tail_lr = ctx.R14;
// Targets outside this method go through the indirect jump and then a tail jump toward the
// original return address.
Recomp.IndirectJump(ctx, _pc);
Recomp.TailJump(ctx, _tail_lr, dispatch);
dispatch_done: ;
} while (false);
// CPSR bit 5 (T) is taken from bit 0 of the popped return address.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_pc & 1u) << 5, 0xFF);
}

}

}
