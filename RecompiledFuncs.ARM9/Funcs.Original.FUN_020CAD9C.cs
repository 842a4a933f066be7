/*
 * Runs a Thumb routine at 0x020CAD9C on the shared RecompContext registers and emulated memory,
 * adding fetch, jump and memory cycles to Scheduler.Cycles as it goes. It saves R3–R7 and LR and
 * reserves a 280-byte frame. It keeps the incoming R0 and the result of FUN_020A532C in that
 * frame, then calls FUN_02032D04 to get an index into a signed byte table. A byte of -1 leads to
 * calls to FUN_0200FD34, FUN_0200FD20, FUN_0200FBC4 and FUN_020A5B64 on a 256-byte frame area; any
 * other byte runs a counted loop of FUN_02076284 calls and returns 0. The while loop dispatches on
 * pc, so each call site is also a point where execution can resume.
 */
using LibRecomp;
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
public static partial class Original {
public static void FUN_020CAD9C(RecompContext ctx) {
Recomp.NoteEntry(34385308);
// 020cad9c
uint returnAddress = ctx.R14 & ~1u;
uint pc = 34385308;
// A pending resume starts execution at the block after the named call site, skipping the prologue;
// the first address that matches wins.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(34385318)) { pc = 34385318; }
else if (Recomp.TakePendingResume(34385338)) { pc = 34385338; }
else if (Recomp.TakePendingResume(34385360)) { pc = 34385360; }
else if (Recomp.TakePendingResume(34385366)) { pc = 34385366; }
else if (Recomp.TakePendingResume(34385374)) { pc = 34385374; }
else if (Recomp.TakePendingResume(34385382)) { pc = 34385382; }
else if (Recomp.TakePendingResume(34385384)) { pc = 34385384; }
else if (Recomp.TakePendingResume(34385392)) { pc = 34385392; }
else if (Recomp.TakePendingResume(34385402)) { pc = 34385402; }
else if (Recomp.TakePendingResume(34385420)) { pc = 34385420; }
else if (Recomp.TakePendingResume(34385436)) { pc = 34385436; }
else if (Recomp.TakePendingResume(34385438)) { pc = 34385438; }
else if (Recomp.TakePendingResume(34385444)) { pc = 34385444; }
}
while (true) {
if (pc == 34385308) {
Scheduler.Cycles += CPUTiming.FetchCycles(0x20CAD80,2,thumb:true) + CPUTiming.FetchCycles(0x20CADA0,3,thumb:true); 
Recomp.NoteBlock(ctx, 34385308);
// Events are checked only here and in the loop-body block, so a long loop still lets scheduled
// events run between iterations.
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34385308); }
uint r13_sp2 = ctx.R13;
uint r13_w2 = r13_sp2 - 24;
// Pushes six words, R3–R7 then LR, in ascending address order; the exit block reads them back in
// the same order.
Memory.Write32(r13_w2, ctx.R3);
Memory.Write32(r13_w2 + 4, ctx.R4);
Memory.Write32(r13_w2 + 8, ctx.R5);
Memory.Write32(r13_w2 + 12, ctx.R6);
Memory.Write32(r13_w2 + 16, ctx.R7);
Memory.Write32(r13_w2 + 20, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_w2, 6, true);
ctx.R13 = r13_sp2 - 24;
// Frame layout: sp+0 holds the fifth call argument, sp+4 a computed pointer, sp+8 to sp+20 four
// saved words, and sp+24 onward 256 bytes up to the pushed registers.
ctx.R13 = ctx.R13 - 280;
// Adding zero moves R0 into R4 with flags set as a Thumb adds would, leaving C and V clear.
uint _30cadc_a = ctx.R0, _30cadc_b = (uint)(0 + (int)(0)), _30cadc_r = _30cadc_a + _30cadc_b;
ctx.N = (int)_30cadc_r < 0; ctx.Z = _30cadc_r == 0;
ctx.C = _30cadc_r < _30cadc_a; ctx.V = (int)((_30cadc_a ^ _30cadc_r) & (_30cadc_b ^ _30cadc_r)) < 0;
ctx.R4 = _30cadc_r;
Scheduler.Cycles += CPUTiming.JumpCycles(34231084,thumb:true); 
ctx.R14 = 34385319;
Recomp.PushActiveCall(34385318);
FUN_020A532C(ctx);
Recomp.PopActiveCall();
// If the callee is unwinding and this site cannot take the resume, the routine returns at once;
// otherwise the next block follows.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385318)) { return; }
pc = 34385318;
}
if (pc == 34385318) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADA0,10,thumb:true); 
// R6 keeps the address sp+8, which is passed as the first argument to FUN_02032D04 here and twice
// more on the loop path, with R1 set to 1 and then 2.
ctx.R6 = ctx.R13 + 8;
// The callee's result goes to sp+16 and sp+8, and the incoming R0, held in R4, goes to sp+20 and
// sp+12.
Memory.Write32(ctx.R13 + 16, ctx.R0);
Memory.Write32(ctx.R13 + 8, ctx.R0);
uint _30cdaa_a = ctx.R6, _30cdaa_b = (uint)(0 + (int)(0)), _30cdaa_r = _30cdaa_a + _30cdaa_b;
ctx.C = _30cdaa_r < _30cdaa_a; ctx.V = (int)((_30cdaa_a ^ _30cdaa_r) & (_30cdaa_b ^ _30cdaa_r)) < 0;
ctx.R0 = _30cdaa_r;
ctx.R1 = (uint)(0);
Memory.Write32(ctx.R13 + 20, ctx.R4);
Memory.Write32(ctx.R13 + 12, ctx.R4);
// R4 is zeroed here and stays 0 on the normal path up to the table read and the loop start, where
// it serves first as a byte offset and then as the loop counter.
uint _30cdb4_r = (uint)(0);
ctx.N = (int)_30cdb4_r < 0; ctx.Z = _30cdb4_r == 0;
ctx.R4 = _30cdb4_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33762564,thumb:true); 
ctx.R14 = 34385339;
Recomp.PushActiveCall(34385338);
FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385338)) { return; }
pc = 34385338;
}
if (pc == 34385338) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADA0,3,thumb:true) + CPUTiming.FetchCycles(0x20CADC0,3,thumb:true); 
Scheduler.Cycles += CPUTiming.ReadWordCycles(34385448);
ctx.R1 = 35256324;
ctx.R5 = ctx.R1 + ctx.R0;
// The byte at 35256324 plus the returned index is sign-extended, so 0xFF reads as -1; R5 keeps the
// byte's address for a later reread.
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
// With R4 = 0 this is -1, so only a table byte of -1 falls through and any other value branches to
// the loop path. Example: byte 0xFF gives R1 = 0xFFFFFFFF, a difference of 0, Z set, no branch.
ctx.R0 = ctx.R4 - 1;
uint _30cddc_x = ctx.R1, _30cddc_y = ctx.R0, _30cddc_r = _30cddc_x - _30cddc_y;
ctx.Z = _30cddc_r == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34385384,thumb:true); pc = 34385384; continue;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADC0,5,thumb:true); 
// R4 now points at the 256-byte area at sp+24, the first argument to FUN_0200FD34, with the
// constant in R1 as the second.
ctx.R4 = ctx.R13 + 24;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34385452);
ctx.R1 = 34658529;
uint _30cdf2_a = ctx.R4, _30cdf2_b = (uint)(0 + (int)(0)), _30cdf2_r = _30cdf2_a + _30cdf2_b;
ctx.N = (int)_30cdf2_r < 0; ctx.Z = _30cdf2_r == 0;
ctx.C = _30cdf2_r < _30cdf2_a; ctx.V = (int)((_30cdf2_a ^ _30cdf2_r) & (_30cdf2_b ^ _30cdf2_r)) < 0;
ctx.R0 = _30cdf2_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33619252,thumb:true); 
ctx.R14 = 34385361;
Recomp.PushActiveCall(34385360);
FUN_0200FD34(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385360)) { return; }
pc = 34385360;
}
if (pc == 34385360) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADC0,3,thumb:true); 
uint _30cdf8_a = ctx.R4, _30cdf8_b = (uint)(0 + (int)(0)), _30cdf8_r = _30cdf8_a + _30cdf8_b;
ctx.N = (int)_30cdf8_r < 0; ctx.Z = _30cdf8_r == 0;
ctx.C = _30cdf8_r < _30cdf8_a; ctx.V = (int)((_30cdf8_a ^ _30cdf8_r) & (_30cdf8_b ^ _30cdf8_r)) < 0;
ctx.R0 = _30cdf8_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33619232,thumb:true); 
ctx.R14 = 34385367;
Recomp.PushActiveCall(34385366);
FUN_0200FD20(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385366)) { return; }
pc = 34385366;
}
if (pc == 34385366) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADC0,4,thumb:true); 
Scheduler.Cycles += CPUTiming.ReadWordCycles(34385456);
ctx.R1 = 34658566;
// The R0 from FUN_0200FD20 is added to the area pointer, so FUN_0200FBC4 works at that offset
// inside the same area.
uint _30cdfe_a = ctx.R4, _30cdfe_b = ctx.R0, _30cdfe_r = _30cdfe_a + _30cdfe_b;
ctx.N = (int)_30cdfe_r < 0; ctx.Z = _30cdfe_r == 0;
ctx.C = _30cdfe_r < _30cdfe_a; ctx.V = (int)((_30cdfe_a ^ _30cdfe_r) & (_30cdfe_b ^ _30cdfe_r)) < 0;
ctx.R0 = _30cdfe_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33618884,thumb:true); 
ctx.R14 = 34385375;
Recomp.PushActiveCall(34385374);
FUN_0200FBC4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385374)) { return; }
pc = 34385374;
}
if (pc == 34385374) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADC0,1,thumb:true) + CPUTiming.FetchCycles(0x20CADE0,3,thumb:true); 
// FUN_020A5B64 gets the incoming R0 saved at sp+12 and the area pointer; its R0 is left as this
// routine's result.
ctx.R0 = Loads.Word(ctx.R13 + 12);
uint _30ce06_a = ctx.R4, _30ce06_b = (uint)(0 + (int)(0)), _30ce06_r = _30ce06_a + _30ce06_b;
ctx.N = (int)_30ce06_r < 0; ctx.Z = _30ce06_r == 0;
ctx.C = _30ce06_r < _30ce06_a; ctx.V = (int)((_30ce06_a ^ _30ce06_r) & (_30ce06_b ^ _30ce06_r)) < 0;
ctx.R1 = _30ce06_r;
Scheduler.Cycles += CPUTiming.JumpCycles(34233188,thumb:true); 
ctx.R14 = 34385383;
Recomp.PushActiveCall(34385382);
FUN_020A5B64(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385382)) { return; }
pc = 34385382;
}
if (pc == 34385382) {
 // Goes straight to the epilogue, skipping the loop and the R0 = 0 that ends it.
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADE0,1,thumb:true) + CPUTiming.JumpCycles(34385444,thumb:true); 
pc = 34385444; continue;
}
if (pc == 34385384) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADE0,4,thumb:true); 
uint _30ce14_a = ctx.R6, _30ce14_b = (uint)(0 + (int)(0)), _30ce14_r = _30ce14_a + _30ce14_b;
ctx.C = _30ce14_r < _30ce14_a; ctx.V = (int)((_30ce14_a ^ _30ce14_r) & (_30ce14_b ^ _30ce14_r)) < 0;
ctx.R0 = _30ce14_r;
uint _30ce16_r = (uint)(1);
ctx.N = (int)_30ce16_r < 0; ctx.Z = _30ce16_r == 0;
ctx.R1 = _30ce16_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33762564,thumb:true); 
ctx.R14 = 34385393;
Recomp.PushActiveCall(34385392);
FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385392)) { return; }
pc = 34385392;
}
if (pc == 34385392) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADE0,5,thumb:true); 
// R7 keeps the result for selector 1 as the second argument of every FUN_02076284 call, and R6
// later takes the result for selector 2 as the loop bound.
ctx.R7 = ctx.R0;
uint _30ce20_a = ctx.R6, _30ce20_b = (uint)(0 + (int)(0)), _30ce20_r = _30ce20_a + _30ce20_b;
ctx.C = _30ce20_r < _30ce20_a; ctx.V = (int)((_30ce20_a ^ _30ce20_r) & (_30ce20_b ^ _30ce20_r)) < 0;
ctx.R0 = _30ce20_r;
uint _30ce22_r = (uint)(2);
ctx.N = (int)_30ce22_r < 0; ctx.Z = _30ce22_r == 0;
ctx.R1 = _30ce22_r;
Scheduler.Cycles += CPUTiming.JumpCycles(33762564,thumb:true); 
ctx.R14 = 34385403;
Recomp.PushActiveCall(34385402);
FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385402)) { return; }
pc = 34385402;
}
if (pc == 34385402) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CADE0,3,thumb:true) + CPUTiming.FetchCycles(0x20CAE00,6,thumb:true); 
// Rereads the same table byte through R5 plus R4, and on the normal path R4 is 0.
ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34385460);
ctx.R1 = 598;
ctx.R6 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34385464);
ctx.R0 = 35265420;
// Example: byte 2 gives 2 * 598 = 1196, so sp+4 receives 35265420 + 1196 = 35266616. A negative
// byte wraps to an address below the base.
uint _30ce42_a = ctx.R2, _30ce42_b = ctx.R1, _30ce42_r = unchecked(_30ce42_a * _30ce42_b);
ctx.R1 = _30ce42_r;
ctx.R0 = ctx.R0 + ctx.R1;
Memory.Write32(ctx.R13 + 4, ctx.R0);
// R5 now holds sp+4, the address of that stored word, and becomes the first argument to each call
// in the loop.
ctx.R5 = ctx.R13 + 4;
// Enters at the test, so a bound of zero or less runs the body zero times.
Scheduler.Cycles += CPUTiming.JumpCycles(34385438,thumb:true); 
pc = 34385438; continue;
}
if (pc == 34385420) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CAE00,8,thumb:true); 
Recomp.NoteBlock(ctx, 34385420);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34385420); }
// The zero at sp+0 is the fifth argument and is written again before every call.
ctx.R0 = 0;
Memory.Write32(ctx.R13, ctx.R0);
ctx.R0 = ctx.R5;
uint _30ce46_a = ctx.R7, _30ce46_b = (uint)(0 + (int)(0)), _30ce46_r = _30ce46_a + _30ce46_b;
ctx.C = _30ce46_r < _30ce46_a; ctx.V = (int)((_30ce46_a ^ _30ce46_r) & (_30ce46_b ^ _30ce46_r)) < 0;
ctx.R1 = _30ce46_r;
ctx.R2 = (uint)(0);
uint _30ce4e_r = (uint)(0);
ctx.N = (int)_30ce4e_r < 0; ctx.Z = _30ce4e_r == 0;
ctx.R3 = _30ce4e_r;
Scheduler.Cycles += CPUTiming.JumpCycles(34038404,thumb:true); 
ctx.R14 = 34385437;
Recomp.PushActiveCall(34385436);
FUN_02076284(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34385436)) { return; }
pc = 34385436;
}
if (pc == 34385436) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CAE00,1,thumb:true); 
ctx.R4 = ctx.R4 + 1;
pc = 34385438;
}
if (pc == 34385438) {
 Scheduler.Cycles += CPUTiming.FetchCycles(0x20CAE00,1,thumb:true) + CPUTiming.FetchCycles(0x20CAE20,1,thumb:true); 
uint _30ce52_a = ctx.R4, _30ce52_b = ctx.R6, _30ce52_r = _30ce52_a - _30ce52_b;
ctx.N = (int)_30ce52_r < 0; ctx.C = _30ce52_a >= _30ce52_b; ctx.V = (int)((_30ce52_a ^ _30ce52_b) & (_30ce52_a ^ _30ce52_r)) < 0;
// N != V is a signed less-than, so R4 runs 0, 1, … up to R6 - 1. For example, R6 = 3 gives three
// calls.
if (ctx.N != ctx.V)
{
Scheduler.Cycles += CPUTiming.JumpCycles(34385420,thumb:true); pc = 34385420; continue;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x20CAE20,1,thumb:true); 
uint _30ce5a_r = (uint)(0);
ctx.N = (int)_30ce5a_r < 0; ctx.Z = _30ce5a_r == 0;
// On the loop path R0 is 0 when the routine returns.
ctx.R0 = _30ce5a_r;
pc = 34385444;
}
if (pc == 34385444) {
 // The epilogue frees the 280-byte frame and then pops R3–R7 and the saved LR from the 24-byte
 // save area.
 Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20CAE20,2,thumb:true); 
ctx.R13 = ctx.R13 + 280;
uint r13_sp9 = ctx.R13;
uint r13_w9 = r13_sp9;
ctx.R3 = Memory.Read32(r13_w9);
ctx.R4 = Memory.Read32(r13_w9 + 4);
ctx.R5 = Memory.Read32(r13_w9 + 8);
ctx.R6 = Memory.Read32(r13_w9 + 12);
ctx.R7 = Memory.Read32(r13_w9 + 16);
uint _30ce62_ln = Memory.Read32(r13_w9 + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_w9, 6, false);
ctx.R13 = r13_sp9 + 24;
// The saved LR is popped into PC, so its bit 0 picks Thumb or ARM timing for the jump and sets the
// state bit written at the end.
Scheduler.Cycles += CPUTiming.JumpCycles(_30ce62_ln, thumb: (_30ce62_ln & 1) != 0);
uint _30ce62_target = _30ce62_ln & ~(uint)1;
if (_30ce62_target != returnAddress)
{
// If the popped value names one of this routine's own blocks, execution continues at that block.
if (_30ce62_target == 34385384 || _30ce62_target == 34385420 || _30ce62_target == 34385438 || _30ce62_target == 34385444) { pc = _30ce62_target; continue; }
// Any other address from 34385310 up to 158 bytes beyond has no block to land on and raises a jump
// error.
if (_30ce62_target - 34385310 < 158) { throw Recomp.JumpError("FUN_020CAD9C", 34385446, _30ce62_ln); }
uint _30ce62_lnh = ctx.R14;
// For an address elsewhere, control moves to the popped address, then TailJump gets the earlier LR
// and the return address.
Recomp.IndirectJump(ctx, _30ce62_ln);
Recomp.TailJump(ctx, _30ce62_lnh, returnAddress);
}
// On a normal return, CPSR bit 5, the Thumb bit, is set from bit 0 of the popped value, and the
// other bits are kept under the 0xFF mask.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_30ce62_ln & 1) << 5), 0xFF);
return;
}
}
}
} // Original
} // Funcs
} // RecompiledFuncs.ARM9
