/*
 * Checks and updates a 16-bit state found 836 bytes into a structure, reached through the pointer
 * stored at 0x027F00F4, and uses the halfword at R0+16 as a selector. If the state's bits 4–7
 * equal 1, there are two transitions. Selector 1 with state exactly 0x10 makes three calls and
 * sets the state to 0x11. Selector 0 with state exactly 0x11 makes two calls and sets it to 0x10.
 * A state mismatch returns 1 in R0; both transitions and any other selector return 0.
 */
namespace RecompiledFuncs.ARM7;

using static System.Math;
using static NTRModern.ARM7.Memory;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;
public static partial class Funcs
{
public static partial class Original
{
public static void FUN_027F004C(RecompContext ctx)
{
NoteEntry(0x027F004C);
uint __bxtgt = ctx.R14 & ~1u;
// With a resume pending, jumps straight to the saved call return point or block, skipping the
// prologue, so the pushed frame must still be on the stack.
if (HasPendingResume)
{
if (TakePendingResume(0x027F00A8))
goto pending_block_0x027F00A8;
if (TakePendingResume(0x027F00B0))
goto pending_block_0x027F00B0;
if (TakePendingResume(0x027F00B8))
goto pending_block_0x027F00B8;
if (TakePendingResume(0x027F00C0))
goto block_0x027F00C0;
if (TakePendingResume(0x027F00D0))
goto pending_block_0x027F00D0;
if (TakePendingResume(0x027F00D4))
goto pending_block_0x027F00D4;
if (TakePendingResume(0x027F00D8))
goto block_0x027F00D8;
if (TakePendingResume(0x027F00E0))
goto block_0x027F00E0;
if (TakePendingResume(0x027F00E4))
goto block_0x027F00E4;
if (TakePendingResume(0x027F00E8))
goto block_0x027F00E8;
if (TakePendingResume(0x027F00EC))
goto block_0x027F00EC;
}
// Charges the entry block's cycles first, then lets the scheduler run any due events before guest
// state changes.
Cycles += 82;
NoteBlock(ctx, 0x027F004C);
if (Cycles >= NextEvent)
    HandleEvents(ctx, 0x027F004C);
// Entry: FUN_027F004C
// Stack: PUSH {R3, R4, R5, LR}
ctx.R13 -= 16;
Write32(ctx.R13, ctx.R3);
Write32(ctx.R13 + 4, ctx.R4);
Write32(ctx.R13 + 8, ctx.R5);
Write32(ctx.R13 + 12, ctx.R14);
// Gives back the cycles saved because the four stores are sequential.
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
// Literal-pool load followed by a dereference: R2 ends up holding the structure pointer, and R4
// then points 836 bytes into it.
ctx.R2 = Word(0x027F00F4u);
ctx.R3 = 1u;
ctx.R2 = Word(ctx.R2);
ctx.R5 = 0u;
// Stores 1 into the halfword at R1+2 on every path, before any check.
Write16(ctx.R1 + 2u, (ushort)ctx.R3);
ctx.R4 = ctx.R2 + 836u;
ctx.R2 = Halfword(ctx.R4 + 8u);
// Keeps only bits 4–7, so any state in the 0x10 group passes, e.g. 0x12 & 0xF0 = 0x10.
ctx.R1 = ctx.R2 & 240u;
{ uint __a = ctx.R1, __b = 16u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b; ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0; }
// The conditional move and the conditional return share one Z test: a state outside the 0x10 group
// returns with R0 = 1.
if (!ctx.Z)
{
ctx.R0 = ctx.R3;
}
if (!ctx.Z)
{
Cycles += 22;
goto block_0x027F00EC;
}
Cycles += 14;
// Selector halfword at R0+16: 0 goes to the 0x11 check, 1 goes to the 0x10 check, and any other
// value returns 0 through block E8.
ctx.R1 = Halfword(ctx.R0 + 16u);
ctx.Z = ctx.R1 == 0u;
if (ctx.Z)
{
Cycles += 22;
goto block_0x027F00C0;
}
Cycles += 8;
{ uint __a = ctx.R1, __b = 1u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b; ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0; }
if (!ctx.Z)
{
Cycles += 22;
goto block_0x027F00E8;
}
Cycles += 12;
{ uint __a = ctx.R2, __b = 16u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b; ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0; }
if (!ctx.Z)
{
ctx.R0 = ctx.R3;
}
if (!ctx.Z)
{
Cycles += 22;
goto block_0x027F00EC;
}
Cycles += 14;
// Passes the halfword at R0+18 and the value 1 as the two arguments.
ctx.R0 = Halfword(ctx.R0 + 18u);
ctx.R1 = ctx.R3;
Cycles += 22;
// Call: FUN_027EA4BC
ctx.R14 = 0x027F00A8;
PushActiveCall(0x027F00A8);
Funcs.FUN_027EA4BC(ctx);
PopActiveCall();
// If the callee started an unwind that cannot resume at this return address, this function returns
// and the unwind reaches its caller.
if (IsUnwinding && !TryResumeAt(0x027F00A8)) return;
pending_block_0x027F00A8:
Cycles += 22;
// Clears the halfword at R4+12 with R5, which depends on R5 still holding the 0 set before the
// first call.
Write16(ctx.R4 + 12u, (ushort)ctx.R5);
Cycles += 4;
// Call: FUN_037F8D24
ctx.R14 = 0x027F00B0;
PushActiveCall(0x027F00B0);
Funcs.FUN_037F8D24(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x027F00B0)) return;
pending_block_0x027F00B0:
Cycles += 8;
ctx.R0 = 32768u;
Cycles += 22;
// Call: FUN_027EA884
ctx.R14 = 0x027F00B8;
PushActiveCall(0x027F00B8);
Funcs.FUN_027EA884(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x027F00B8)) return;
pending_block_0x027F00B8:
Cycles += 8;
// Becomes the new state 0x11, stored by block E4.
ctx.R0 = 17u;
Cycles += 22;
goto block_0x027F00E4;
block_0x027F00C0:
Cycles += 8;
{ uint __a = ctx.R2, __b = 17u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0u; ctx.C = __a >= __b; ctx.V = ((int)((__a ^ __b) & (__a ^ __r))) < 0; }
if (!ctx.Z)
{
Cycles += 22;
goto block_0x027F00D8;
}
Cycles += 8;
ctx.R0 = ctx.R5;
Cycles += 22;
// Call: FUN_027EA884
ctx.R14 = 0x027F00D0;
PushActiveCall(0x027F00D0);
Funcs.FUN_027EA884(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x027F00D0)) return;
pending_block_0x027F00D0:
Cycles += 4;
Cycles += 4;
// Call: FUN_037F9068
ctx.R14 = 0x027F00D4;
PushActiveCall(0x027F00D4);
Funcs.FUN_037F9068(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x027F00D4)) return;
pending_block_0x027F00D4:
Cycles += 4;
Cycles += 22;
goto block_0x027F00E0;
block_0x027F00D8:
Cycles += 8;
ctx.R0 = ctx.R3;
Cycles += 22;
goto block_0x027F00EC;
block_0x027F00E0:
Cycles += 4;
// Becomes the new state 0x10; block E4 stores R0 into the state halfword and then falls through to
// return 0.
ctx.R0 = 16u;
block_0x027F00E4:
Cycles += 18;
Write16(ctx.R4 + 8u, (ushort)ctx.R0);
block_0x027F00E8:
Cycles += 4;
ctx.R0 = 0u;
block_0x027F00EC:
// POP {R3, R4, R5, PC}
Cycles += 10;
// Restores the pushed registers and loads the saved return address into R14 so it can be checked.
ctx.R3 = Read32(ctx.R13);
ctx.R4 = Read32(ctx.R13 + 4);
ctx.R5 = Read32(ctx.R13 + 8);
ctx.R14 = Read32(ctx.R13 + 12);
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
ctx.R13 = ctx.R13 + 16u;
Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
// Returning to the address passed in LR ends normally, and end_block copies bit 0 of R14 into the
// CPSR Thumb bit (0x20).
if ((ctx.R14 & ~1u) == __bxtgt)
    goto end_block;
switch (ctx.R14 & ~1u)
{
case 0x027F00C0u:
goto block_0x027F00C0;
case 0x027F00D8u:
goto block_0x027F00D8;
case 0x027F00E0u:
goto block_0x027F00E0;
case 0x027F00E4u:
goto block_0x027F00E4;
case 0x027F00E8u:
goto block_0x027F00E8;
case 0x027F00ECu:
goto block_0x027F00EC;
}
// Unsigned subtraction makes targets below 0x027F004E wrap to large values, so only targets from
// 0x027F004E to 0x027F00F3 without a block throw; all other targets are followed as an indirect
// jump.
if ((((ctx.R14 & ~1u)) - 0x027F004Eu) < 166u)
    throw JumpError("FUN_027F004C", 0x027F00F0u, ctx.R14);
uint __ret_1 = ctx.R14;
IndirectJump(ctx, ctx.R14);
TailJump(ctx, __ret_1, __bxtgt);
end_block:
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
}
}
