/*
 * Two routines each take a record pointer in R0, test flag bits in the word at record offset 8,
 * may call a helper, and then add a fixed amount to the word at record offset 0. FUN_0201DFC0
 * builds a pointer and a value from bytes stored after the address at offset 0, passes them to
 * FUN_0201E4C0, and then adds 9. FUN_0201E008 copies a word from offset 0x108 or 0x10C three times
 * into a stack buffer, hands the buffer to FUN_01FF97FC, and then adds 1. Both keep registers on
 * the emulated stack in memory and charge Scheduler.Cycles as they run.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs { public static partial class Original {
//----------------------------------------------------------
public static void FUN_0201DFC0(RecompContext ctx) {
Recomp.NoteEntry(0x0201dfc0u);
// This is the caller's return address with the Thumb bit cleared. A popped return address equal to
// it is an ordinary return and ends the loop below.
uint GUARD14_0201dfc0 = ctx.R14 & ~1u;
// When a pending resume targets 0x0201dffe, the prologue and the call are skipped. Execution
// continues at the tail block in the loop, whose stack frame is already in memory.
if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(0x0201dffeu)))
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201dfc0u, 7, true);
Recomp.NoteBlock(ctx, 0x0201dfc0u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0201dfc0u); }
uint sp_before = ctx.R13;
// This is the new stack top. R3, R4, R5 and R14 are stored at ascending addresses from here, in
// the same order the epilogue reads them back.
uint GUARD13_0201dfc0 = (uint)(sp_before - 16u);
Memory.Write32(GUARD13_0201dfc0, ctx.R3);
Memory.Write32((uint)(GUARD13_0201dfc0 + 4u), ctx.R4);
Memory.Write32((uint)(GUARD13_0201dfc0 + 8u), ctx.R5);
Memory.Write32((uint)(GUARD13_0201dfc0 + 12u), ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(GUARD13_0201dfc0), 4, true);
ctx.R13 = (uint)(sp_before - 4u*4);
    ctx.R4 = ctx.R0;
    ctx.R0 = 1u;
    // Bit 8 (0x100) of the word at record offset 8 decides whether the helper call is skipped.
    // When it is set, only the counter update below runs.
    ctx.R1 = Loads.Word((uint)(ctx.R4 + 8u));
ctx.R0 = (uint)(ctx.R0 << 8);
    var _and = ctx.R0 & ctx.R1;
    ctx.Z = (_and == 0);
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201dffeu, true);
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201dfc0u, 9, true) + CPUTiming.FetchCycles(0x0201dfe0u, 15, true);
    ctx.R1 = Loads.Word((uint)(ctx.R4 + 0u));
    ctx.R0 = Memory.Read8((uint)(ctx.R1 + 4u));
    ctx.R3 = Memory.Read8((uint)(ctx.R1 + 2u));
    ctx.R5 = Memory.Read8((uint)(ctx.R1 + 1u));
// Bytes 1 to 4 after the base pointer form a little-endian offset. For example, bytes
// 0x10,0x00,0x00,0x00 give 0x10, so the add below makes R0 equal to base+0x10.
ctx.R2 = (uint)(ctx.R0 << 24);
    ctx.R0 = Memory.Read8((uint)(ctx.R1 + 3u));
ctx.R3 = (uint)(ctx.R3 << 8);
ctx.R3 = (uint)(ctx.R3 | ctx.R5);
ctx.R0 = (uint)(ctx.R0 << 16);
ctx.R0 = (uint)(ctx.R0 | ctx.R3);
ctx.R0 = (uint)(ctx.R0 | ctx.R2);
    ctx.R2 = Memory.Read8((uint)(ctx.R1 + 8u));
{ uint _op_B, _op_A, _op_Result;
_op_B = ctx.R1;
_op_A = ctx.R0;
_op_Result = _op_B + _op_A;
ctx.V = (((_op_B ^ _op_Result) & (_op_A ^ _op_Result)) >> 31) != 0;
ctx.R0 = _op_Result;
}
    // Bytes 5 to 8 are assembled into R1 in the same little-endian way, as the second argument of
    // FUN_0201E4C0.
    ctx.R5 = (uint)(ctx.R2 << 24);
    ctx.R2 = Memory.Read8((uint)(ctx.R1 + 7u));
    ctx.R3 = (uint)(ctx.R2 << 16);
    ctx.R2 = Memory.Read8((uint)(ctx.R1 + 5u));
    ctx.R1 = Memory.Read8((uint)(ctx.R1 + 6u));
var __tmp = ctx.R1; ctx.R1 = (uint)(__tmp << 8); ctx.C = ((__tmp >> (32 - 8)) & 1) != 0;
ctx.R1 = (uint)(ctx.R1 | ctx.R2);
ctx.R1 = (uint)(ctx.R1 | ctx.R3);
    var _add = ctx.R1 | ctx.R5;
    ctx.N = (int)(_add) < 0;
    ctx.Z = ((_add) == 0);
    ctx.R1 = _add;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201e4c0u, true);
// Bit 0 is set so that the return point 0x0201dffe is marked as Thumb code.
ctx.R14 = 0x0201dfffu;
                            Recomp.PushActiveCall(0x0201dffeu);
Funcs.FUN_0201E4C0(ctx);
                            Recomp.PopActiveCall();
// If the callee is unwinding and this resume point is not claimed, the frame stays on the emulated
// stack and this method returns at once.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201dffeu)) { return; }
}
}
uint ret_addr;
do
{
Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x0201dfe0u, 1, true) + CPUTiming.FetchCycles(0x0201e000u, 3, true);
    // This adds 9 to the word at record offset 0 whether or not the call ran.
    ctx.R0 = Loads.Word((uint)(ctx.R4 + 0u));
{ uint _op_B0, _op_Result0;
_op_B0 = ctx.R0;
_op_Result0 = _op_B0 + 9u;
ctx.N = (int)(_op_Result0) < 0;
ctx.Z = ((_op_Result0) == 0);
ctx.C = ((_op_Result0) < _op_B0);
ctx.V = (((_op_B0 ^ _op_Result0) & (9u ^ _op_Result0)) >> 31) != 0;
ctx.R0 = _op_Result0;
}
    Memory.Write32((uint)(ctx.R4 + 0u), ctx.R0);
    uint sp = ctx.R13;
    ctx.R3 = Memory.Read32(sp);
    ctx.R4 = Memory.Read32((uint)(sp + 4u));
    ctx.R5 = Memory.Read32((uint)(sp + 8u));
    ret_addr = Memory.Read32((uint)(sp + 12u));
Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
ctx.R13 = sp + 4u*4;
Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1u) != 0u);
// A return into 0x0201dffe runs the tail block again. Any other address inside this function's
// range throws. An address outside it is dispatched as an indirect jump followed by a tail jump.
if ((ret_addr & ~1u) != GUARD14_0201dfc0)
 { if ((ret_addr & ~1u) == 0x0201dffeu) { continue; } else if (unchecked((ret_addr & ~1u) - 0x0201dfc2u) < 68u) { throw Recomp.JumpError("FUN_0201DFC0", 0x0201e004u, ret_addr); }
uint _RET_0201dfc0 = ctx.R14;
Recomp.IndirectJump(ctx, ret_addr);
Recomp.TailJump(ctx, _RET_0201dfc0, GUARD14_0201dfc0); }
break;
} while(true);
// The Thumb bit (bit 5 of CPSR) follows bit 0 of the return address, as a BX return would.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret_addr & 1u) << 5), 0xFF);
}
//----------------------------------------------------------
public static void FUN_0201E008(RecompContext ctx) {
Recomp.NoteEntry(0x0201e008u);
uint GUARD14_0201e008 = ctx.R14 & ~1u;
// The block variable holds the address of the next basic block. The ifs below fall through in
// address order, so starting at a resume block skips every block before it.
uint block = 0x0201e008u;
if (Recomp.HasPendingResume)
{
if (Recomp.TakePendingResume(0x0201e028u)) block = 0x0201e028u;
else if (Recomp.TakePendingResume(0x0201e02au)) block = 0x0201e02au;
else if (Recomp.TakePendingResume(0x0201e040u)) block = 0x0201e040u;
}
uint ret_addr;
while (true)
{
if (block == 0x0201e008u)
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e000u, 9, true);
Recomp.NoteBlock(ctx, 0x0201e008u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0201e008u); }
uint sp_before = ctx.R13;
uint GUARD13_0201e008 = (uint)(sp_before - 12u);
Memory.Write32(GUARD13_0201e008, ctx.R3);
Memory.Write32((uint)(GUARD13_0201e008 + 4u), ctx.R4);
Memory.Write32((uint)(GUARD13_0201e008 + 8u), ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(GUARD13_0201e008), 3, true);
ctx.R13 = (uint)(sp_before - 3u*4);
// This reserves a further 12 bytes below the saved registers as a local buffer. The buffer is
// released again before the pop.
ctx.R13 = (uint)(ctx.R13 - 12u);
    ctx.R4 = ctx.R0;
    ctx.R3 = Loads.Word((uint)(ctx.R4 + 8u));
    // R2 = 0x100 tests bit 8 of the word at record offset 8, and the next test uses 0x200 for bit
    // 9. If either bit is set, execution jumps straight to the counter update.
    ctx.R2 = 1u;
ctx.R2 = (uint)(ctx.R2 << 8);
    ctx.R0 = ctx.R3;
    var _and = ctx.R0 & ctx.R2;
    ctx.Z = (_and == 0);
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201e040u, true);
block = 0x0201e040u;
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e000u, 3, true);
ctx.R0 = (uint)(ctx.R2 << 1);
    var _in = ctx.R0 & ctx.R3;
    ctx.Z = (_in == 0);
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201e040u, true);
block = 0x0201e040u;
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e020u, 2, true);
    // R1 picks the offset of the word to copy. Zero gives 0x100+8 = 0x108. A nonzero value goes
    // through 0x0201e028, which adds 12 for 0x10C.
    var _is = ctx.R1;
    ctx.Z = ((_is) == 0);
if (ctx.Z == false)
{
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201e028u, true);
block = 0x0201e028u;
}
else
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e020u, 2, true);
    var _I = ctx.R2;
    var _or = 8u;
    var _add = _I + _or;
    ctx.C = _add < _I;
    ctx.V = (((_I ^ _add) & (_or ^ _add)) >> 31) != 0;
    ctx.R2 = _add;
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201e02au, true);
block = 0x0201e02au;
}
}
}
}
if (block == 0x0201e028u)
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e020u, 1, true);
{ uint _op_B, _op_Result;
_op_B = ctx.R2;
_op_Result = _op_B + 12u;
ctx.C = _op_Result < _op_B;
ctx.V = (((_op_B ^ _op_Result) & (12u ^ _op_Result)) >> 31) != 0;
ctx.R2 = _op_Result;
}
block = 0x0201e02au;
}
if (block == 0x0201e02au)
{
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201e020u, 11, true);
    // The selected word is stored into all three words of the local buffer.
    ctx.R0 = Loads.Word((uint)(ctx.R4 + ctx.R2));
    Memory.Write32((uint)(ctx.R13 + 2u*4), ctx.R0);
    Memory.Write32((uint)(ctx.R13 + 1u*4), ctx.R0);
    Memory.Write32(ctx.R13, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201e04cu);
// The value 27 is written to the word at address 0x04000400 before the call.
ctx.R1 = 0x04000400u;
ctx.R0 = 27u;
Memory.Write32(ctx.R1, ctx.R0);
// For FUN_01FF97FC, R0 points at the local buffer and R2 holds 12, the buffer's size in bytes. The
// flags come from moving that constant, so N and Z end up clear.
ctx.R0 = ctx.R13;
ctx.N = (int)(3u*4) < 0;
ctx.Z = ((3u*4) == 0);
ctx.R2 = (3u*4);
Scheduler.Cycles += 2u;
ctx.R14 = 0x0201e041u;
                            Recomp.PushActiveCall(0x0201e040u);
Funcs.FUN_01FF97FC(ctx);
                            Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201e040u)) { return; }
block = 0x0201e040u;
}
// Every path reaches this block, which adds 1 to the word at record offset 0.
Scheduler.Cycles += 1u + CPUTiming.FetchCycles(0x0201e040u, 5, true);
    ctx.R0 = Loads.Word((uint)(ctx.R4 + 0u));
{ uint _op_B2, _op_Result2;
_op_B2 = ctx.R0;
_op_Result2 = _op_B2 + 1u;
ctx.N = (int)(_op_Result2) < 0;
ctx.Z = ((_op_Result2) == 0);
ctx.C = ((_op_Result2) < _op_B2);
ctx.V = (((_op_B2 ^ _op_Result2) & (1u ^ _op_Result2)) >> 31) != 0;
ctx.R0 = _op_Result2;
}
    Memory.Write32((uint)(ctx.R4 + 0u), ctx.R0);
    // This drops the 12-byte buffer so that the stack pointer again points at the saved R3, R4 and
    // R14.
    ctx.R13 = (uint)(ctx.R13 + 3u*4);
    uint sp = ctx.R13;
    ctx.R3 = Memory.Read32(sp);
    ctx.R4 = Memory.Read32((uint)(sp + 4u));
    ret_addr = Memory.Read32((uint)(sp + 8u));
Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 3, false);
ctx.R13 = sp + 3u*4;
Scheduler.Cycles += CPUTiming.JumpCycles(ret_addr, (ret_addr & 1u) != 0u);
uint target = ret_addr & ~1u;
if (target == GUARD14_0201e008) break;
// A return into one of the resume blocks continues the loop there. Any other address within this
// function's range throws a jump error.
if (target == 0x0201e028u || target == 0x0201e02au || target == 0x0201e040u) { block = target; continue; }
if (unchecked(target - 0x0201e00au) < 70u) { throw Recomp.JumpError("FUN_0201E008", 0x0201e048u, ret_addr); }
uint _RET_0201e008 = ctx.R14;
Recomp.IndirectJump(ctx, ret_addr);
Recomp.TailJump(ctx, _RET_0201e008, GUARD14_0201e008);
break;
}
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret_addr & 1u) << 5), 0xFF);
}
//----------------------------------------------------------
}}
//----------------------------------------------------------
