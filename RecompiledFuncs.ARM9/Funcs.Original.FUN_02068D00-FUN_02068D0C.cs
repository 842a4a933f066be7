/*
 * Two recompiled ARM9 routines that charge cycles and run due scheduler events before working on
 * emulated registers and memory. FUN_02068D00 saves r2–r4 and the link register, calls through a
 * pointer read via r0, restores them and returns through the saved value; FUN_02068D0C stores r1
 * and r2 in adjacent words at r0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
public static void FUN_02068D00(RecompContext ctx) {
Recomp.NoteEntry(0x0206_8D00); var retAddr = ctx.R14 & ~1u;
// Main code block
if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206_8D0A)) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x0206_8D00, 5, true);
Recomp.NoteBlock(ctx, 0x0206_8D00);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206_8D00);
var fr = ctx.R13;
var fu = fr - 16u;
Memory.Write32(fu, ctx.R2); Memory.Write32(fu + 4, ctx.R3); Memory.Write32(fu + 8, ctx.R4); Memory.Write32(fu + 12, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(fu, 4, true);
ctx.R13 -= 16;
// The call target comes from two loads: the word r0 points to, then the word 24 bytes past that.
ctx.R4 = Loads.Word(ctx.R0);
ctx.R3 = ctx.R13;
ctx.R4 = Loads.Word(ctx.R4 + 24);
ctx.R14 = 33983755u;
Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R4, (ctx.R4 & 1) != 0);
ctx.R14 = 33983755u;
Recomp.LookupFunc(ctx.R4)(ctx);
// When the callee unwinds and resuming at 0x0206_8D0A fails, this returns at once. The loop below
// is that resume point, which is also entered directly when a pending resume is taken.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206_8D0A)) return;
}
uint jb;
while (true) {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206_8D00, 1, true);
var hp = ctx.R13;
var iu = hp;
ctx.R2 = Memory.Read32(iu); ctx.R3 = Memory.Read32(iu + 4); ctx.R4 = Memory.Read32(iu + 8); jb = Memory.Read32(iu + 12);
Scheduler.Cycles -= CPUTiming.SequentialSaving(iu, 4, false);
ctx.R13 = hp + 16;
Scheduler.Cycles += CPUTiming.JumpCycles(jb, (jb & 1) != 0);
if ((jb & ~1u) != retAddr) {
if ((jb & ~1u) == 0x0206_8D0A) continue;
// Unsigned subtraction wraps for addresses below 0x0206_8D02, so only targets 0x0206_8D02 through
// 0x0206_8D0B, inside this routine, raise the jump error.
if ((jb & ~1u) - 0x0206_8D02u <= 9u) throw Recomp.JumpError("FUN_02068D00", 0x0206_8D0Au, jb);
var jr = ctx.R14;
Recomp.IndirectJump(ctx, jb);
Recomp.TailJump(ctx, jr, retAddr);
}
break;
}
// Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the popped return value.
ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (jb & 1u) << 5, 0xFFu); // setpsr r14
return;
}

public static void FUN_02068D0C(RecompContext ctx) {
Recomp.NoteEntry(0x0206_8D0C); var retAddr = ctx.R14 & ~1u;
// Main code block
Scheduler.Cycles += CPUTiming.FetchCycles(0x0206_8D00, 6, true);
Recomp.NoteBlock(ctx, 0x0206_8D0C);
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206_8D0C);
ctx.R3 = 74;
ctx.R3 = ctx.R3 << 2;
// 74 << 2 = 296, so r1 lands at r0 + 296 and r2 at r0 + 300.
Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
var kr = ctx.R3;
var kp = 4u;
ctx.R3 += kp;
// The flags mirror the add 296 + 4 = 300, so N, Z, C and V all come out false.
ctx.N = (int)ctx.R3 < 0; ctx.Z = ctx.R3 == 0; ctx.C = ctx.R3 < kr; ctx.V = (int)((kr ^ ctx.R3) & (kp ^ ctx.R3)) < 0;
ctx.R1 = ctx.R3;
Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
var ks = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
if ((ks & ~1u) != retAddr) {
if ((ks & ~1u) - 0x0206_8D0Eu <= 9u) throw Recomp.JumpError("FUN_02068D0C", 0x0206_8D16u, ks);
var ku = ctx.R14;
Recomp.IndirectJump(ctx, ks);
Recomp.TailJump(ctx, ku, retAddr);
}
ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFFu); // setpsr r14
return;
}

}
}
