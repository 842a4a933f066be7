/*
 * Stores R0 into the halfword at R4+8 and returns 0 in R0. It pops R3, R4, R5 and the return
 * address from a frame it never pushed, so the stack must already hold those four words in that
 * order.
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
public static void FUN_027F00E4(RecompContext ctx)
{
NoteEntry(0x027F00E4);
uint __bxtgt = ctx.R14 & ~1u;
Cycles += 32;
NoteBlock(ctx, 0x027F00E4);
if (Cycles >= NextEvent)
    HandleEvents(ctx, 0x027F00E4);
// Entry: FUN_027F00E4
Write16(ctx.R4 + 8u, (ushort)ctx.R0);
ctx.R0 = 0u;
// POP {R3, R4, R5, PC}
ctx.R3 = Read32(ctx.R13);
ctx.R4 = Read32(ctx.R13 + 4);
ctx.R5 = Read32(ctx.R13 + 8);
ctx.R14 = Read32(ctx.R13 + 12);
Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
ctx.R13 = ctx.R13 + 16u;
Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
if ((ctx.R14 & ~1u) != __bxtgt)
{
// Unsigned range test: popped targets from 0x027F00E6 to 0x027F00F3 fall inside this routine and
// throw, while any other target is followed indirectly.
if ((((ctx.R14 & ~1u)) - 0x027F00E6u) < 14u)
    throw JumpError("FUN_027F00E4", 0x027F00F0u, ctx.R14);
uint __ret_2 = ctx.R14;
IndirectJump(ctx, ctx.R14);
TailJump(ctx, __ret_2, __bxtgt);
}
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
}
}
}
