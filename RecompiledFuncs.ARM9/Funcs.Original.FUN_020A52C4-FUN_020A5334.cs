/*
 * Three Thumb routines share one RecompContext register file, emulated memory and the scheduler's
 * cycle counter, and each charges fetch and memory cycles as it runs. FUN_020A52C4 calls one of
 * two helpers depending on the sign of R1, then checks whether the first word of the returned
 * pointer equals 0x0a008000. On a match it stores a field through R6 and walks a chain of records
 * looking for R3. On a mismatch, or when the walk finds nothing, it calls FUN_020A5B64 instead.
 * FUN_020A532C returns the difference of the words at offsets 0x24 and 0x28 of the object in R0.
 * FUN_020A5334 computes that same difference and either calls FUN_020A5368 with the excess over R1
 * or calls FUN_020B0008 until the count reaches R1.
 */
using static LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
public static void FUN_020A52C4(RecompContext ctx) {
NoteEntry(0x020a52c4u);
// r14s keeps the caller's return address with the Thumb bit cleared; every exit compares the
// popped return address against it to tell a plain return from a redirected one.
var r14s = ctx.R14 & ~1u;
// With a resume pending, the prologue is skipped and control lands just after the matching call
// site, so the stack frame and registers must already hold what that call left.
if (HasPendingResume) {
if (TakePendingResume(0x020a52dau)) goto L0;
if (TakePendingResume(0x020a52dcu)) goto L1;
if (TakePendingResume(0x020a52e0u)) goto L2;
if (TakePendingResume(0x020a52f0u)) goto L3;
if (TakePendingResume(0x020a52f2u)) goto L4;
if (TakePendingResume(0x020a5300u)) goto L5;
if (TakePendingResume(0x020a530au)) goto L6;
if (TakePendingResume(0x020a5318u)) goto L7;
if (TakePendingResume(0x020a531au)) goto L8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52c0u, 6, true);
NoteBlock(ctx, 0x020a52c4u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a52c4u);
// Pushes R4, R5, R6 and LR as a 16-byte frame below SP, lowest register at the lowest address;
// each exit path pops the same four words in the same layout.
uint _tmp0 = ctx.R13;
uint _tmp1 = _tmp0 - 16u;
Memory.Write32(_tmp1, ctx.R4);
Memory.Write32(_tmp1 + 4u, ctx.R5);
Memory.Write32(_tmp1 + 8u, ctx.R6);
Memory.Write32(_tmp1 + 12u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp1, 4, true);
ctx.R13 = _tmp0 - 16u;
// The arguments move into callee-saved registers so they survive the helper calls below: R5 holds
// the object, R6 the address written at L4, and R4 the value the chain walk searches for.
ctx.R5 = ctx.R0;
ctx.R6 = ctx.R2;
ctx.R4 = ctx.R3;
{
// Compares R1 with zero; N != V afterwards means R1 is negative as a signed value, which sends
// control to FUN_020B0028 instead.
uint _tcmp0 = ctx.R1;
uint _tcmp1 = 0;
uint _tcmp2 = _tcmp0 - _tcmp1;
ctx.N = (int)_tcmp2 < 0; ctx.Z = _tcmp2 == 0; ctx.C = _tcmp0 >= _tcmp1; ctx.V = (int)((_tcmp0 ^ _tcmp1) & (_tcmp0 ^ _tcmp2)) < 0;
}
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a52dcu, true);
goto L1;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52c0u, 5, true);
// For a non-negative R1 the argument becomes R1 plus the word at offset 0x28 minus one; for
// example, R1 = 2 and a field of 10 pass 11 to FUN_020B0034.
ctx.R2 = Loads.Word(ctx.R5 + 0x28);
ctx.R1 = ctx.R1 + ctx.R2;
{
uint _r1 = ctx.R1, _r2 = 1u, _r3 = _r1 - _r2;
ctx.N = (int)_r3 < 0; ctx.Z = _r3 == 0; ctx.C = _r1 >= _r2; ctx.V = (int)((_r1 ^ _r2) & (_r1 ^ _r3)) < 0;
ctx.R1 = _r3;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034u, true);
// Bit 0 is set in the return address so that returning through it stays in Thumb state.
ctx.R14 = 0x020a52dbu;
PushActiveCall(0x020a52dau);
{ { Funcs.FUN_020B0034(ctx); } }
PopActiveCall();
// If the callee is unwinding and this site cannot resume it, the routine returns at once without
// popping its frame.
if (IsUnwinding && !TryResumeAt(0x020a52dau)) {
return;
}
L0:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52c0u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a52e0u, true);
goto L2;
L1:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52c0u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028u, true);
ctx.R14 = 0x020a52e1u;
PushActiveCall(0x020a52e0u);
{ { Funcs.FUN_020B0028(ctx); } }
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020a52e0u)) {
return;
}
L2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52e0u, 4, true);
// R0 here is the pointer returned by whichever helper ran, and a first word equal to 0x0a008000
// leads to the store and search at L4.
ctx.R2 = Loads.Word(ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5320u);
ctx.R1 = 0x0a008000u;
{
uint _tcmp0 = ctx.R2 - ctx.R1;
ctx.Z = _tcmp0 == 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a52f2u, true);
goto L4;
}
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52e0u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5324u);
// On a mismatch FUN_020A5B64 receives the original object in R0 and 0x02108d12 in R1, and its R0
// becomes this routine's result.
ctx.R1 = 0x02108d12u;
{
uint _a = ctx.R5, _b = 0u, _s = _a + _b;
ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a ^ _s) & (_b ^ _s)) < 0;
ctx.R0 = _s;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64u, true);
ctx.R14 = 0x020a52f1u;
PushActiveCall(0x020a52f0u);
{ { Funcs.FUN_020A5B64(ctx); } }
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020a52f0u)) {
return;
}
L3:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a52e0u, 1, true);
uint _tmp2 = ctx.R13;
uint _tmp3 = _tmp2;
ctx.R4 = Memory.Read32(_tmp3);
ctx.R5 = Memory.Read32(_tmp3 + 4u);
ctx.R6 = Memory.Read32(_tmp3 + 8u);
var _tabs8 = Memory.Read32(_tmp3 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp3, 4, false);
ctx.R13 = _tmp2 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs8, (_tabs8 & 1u) != 0);
// A popped address equal to the entry LR is an ordinary return; any other address is matched
// against this routine's own labels, and one inside the routine that matches none raises a jump
// error.
if ((_tabs8 & ~1u) != r14s) {
switch (_tabs8 & ~1u) {
case 0x020a52dcu: goto L1;
case 0x020a52e0u: goto L2;
case 0x020a52f2u: goto L4;
case 0x020a5300u: goto L5;
case 0x020a530au: goto L6;
case 0x020a531au: goto L8;
}
// The unsigned subtraction accepts exactly 0x020a52c6 up to, but not including, 0x020a532c
// (0x020a52c6 + 0x66).
if ((_tabs8 & ~1u) - 0x020a52c6u < 0x66u) throw JumpError("FUN_020A52C4", 0x020a52f0u, _tabs8);
{
var _tlr9 = ctx.R14;
// A target outside the routine leaves through the indirect-jump path, then TailJump with the
// current LR and the entry return address.
IndirectJump(ctx, _tabs8);
TailJump(ctx, _tlr9, r14s);
}
}
// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs8 & 1u) << 5, 255);
return;
L4:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52e0u, 5, true);
// Z is set from R4 before the loads so the zero test still holds after them; the word at offset
// 0x20 of the record at [R0+4] is stored through R6 on both outcomes.
ctx.R1 = Loads.Word(ctx.R0 + 0x04);
{
uint _tcmp0 = ctx.R4;
uint _tcmp1 = 0;
uint _tcmp2 = _tcmp0 - _tcmp1;
ctx.Z = _tcmp2 == 0; ctx.C = _tcmp0 >= _tcmp1; ctx.V = (int)((_tcmp0 ^ _tcmp1) & (_tcmp0 ^ _tcmp2)) < 0;
}
ctx.R1 = Loads.Word(ctx.R1 + 0x20);
Memory.Write32(ctx.R6, ctx.R1);
// With R4 zero there is nothing to search for, and the routine returns 0 at L8.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a531au, true);
goto L8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a52e0u, 2, true);
ctx.R0 = Loads.Word(ctx.R0 + 0x04);
// The search starts from the word at offset 0x1c of the record at [R0+4].
ctx.R1 = Loads.Word(ctx.R0 + 0x1c);
L5:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5300u, 3, true);
NoteBlock(ctx, 0x020a5300u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a5300u);
// Each step compares the word at offset 0x4c of the current record with R4.
ctx.R0 = Loads.Word(ctx.R1 + 0x4c);
{
uint _tcmp0 = ctx.R0;
uint _tcmp1 = ctx.R4;
uint _tcmp2 = _tcmp0 - _tcmp1;
ctx.Z = _tcmp2 == 0; ctx.C = _tcmp0 >= _tcmp1; ctx.V = (int)((_tcmp0 ^ _tcmp1) & (_tcmp0 ^ _tcmp2)) < 0;
}
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a530au, true);
goto L6;
}
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5300u, 2, true);
{
// A match returns 0 in R0 with Z set and N clear, through the same pop-and-dispatch epilogue used
// elsewhere.
uint _m = 0u;
ctx.N = (int)_m < 0; ctx.Z = _m == 0;
ctx.R0 = _m;
}
uint _tmp10 = ctx.R13;
uint _tmp11 = _tmp10;
ctx.R4 = Memory.Read32(_tmp11);
ctx.R5 = Memory.Read32(_tmp11 + 4u);
ctx.R6 = Memory.Read32(_tmp11 + 8u);
var _tabs12 = Memory.Read32(_tmp11 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp11, 4, false);
ctx.R13 = _tmp10 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs12, (_tabs12 & 1u) != 0);
if ((_tabs12 & ~1u) != r14s) {
switch (_tabs12 & ~1u) {
case 0x020a52dcu: goto L1;
case 0x020a52e0u: goto L2;
case 0x020a52f2u: goto L4;
case 0x020a5300u: goto L5;
case 0x020a530au: goto L6;
case 0x020a531au: goto L8;
}
if ((_tabs12 & ~1u) - 0x020a52c6u < 0x66u) throw JumpError("FUN_020A52C4", 0x020a5308u, _tabs12);
{
var _tlr13 = ctx.R14;
IndirectJump(ctx, _tabs12);
TailJump(ctx, _tlr13, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs12 & 1u) << 5, 255);
return;
L6:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5300u, 3, true);
// The next record is read from offset 0x1c, and a zero word ends the chain; three records with no
// match cost three comparisons and then fall through.
ctx.R1 = Loads.Word(ctx.R1 + 0x1c);
ctx.Z = ctx.R1 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5300u, true);
goto L5;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5300u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5328u);
// When no record matches, FUN_020A5B64 is called with 0x02108d63 in R1, and its result is
// returned.
ctx.R1 = 0x02108d63u;
{
uint _a = ctx.R5, _b = 0u, _s = _a + _b;
ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a ^ _s) & (_b ^ _s)) < 0;
ctx.R0 = _s;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64u, true);
ctx.R14 = 0x020a5319u;
PushActiveCall(0x020a5318u);
{ { Funcs.FUN_020A5B64(ctx); } }
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020a5318u)) {
return;
}
L7:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5300u, 1, true);
uint _tmp14 = ctx.R13;
uint _tmp15 = _tmp14;
ctx.R4 = Memory.Read32(_tmp15);
ctx.R5 = Memory.Read32(_tmp15 + 4u);
ctx.R6 = Memory.Read32(_tmp15 + 8u);
var _tabs16 = Memory.Read32(_tmp15 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp15, 4, false);
ctx.R13 = _tmp14 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs16, (_tabs16 & 1u) != 0);
if ((_tabs16 & ~1u) != r14s) {
switch (_tabs16 & ~1u) {
case 0x020a52dcu: goto L1;
case 0x020a52e0u: goto L2;
case 0x020a52f2u: goto L4;
case 0x020a5300u: goto L5;
case 0x020a530au: goto L6;
case 0x020a531au: goto L8;
}
if ((_tabs16 & ~1u) - 0x020a52c6u < 0x66u) throw JumpError("FUN_020A52C4", 0x020a5318u, _tabs16);
{
var _tlr17 = ctx.R14;
IndirectJump(ctx, _tabs16);
TailJump(ctx, _tlr17, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs16 & 1u) << 5, 255);
return;
L8:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5300u, 2, true);
{
// Reached when R4 was zero, after the field has already been stored through R6; the result is 0.
uint _m = 0u;
ctx.N = (int)_m < 0; ctx.Z = _m == 0;
ctx.R0 = _m;
}
uint _tmp18 = ctx.R13;
uint _tmp19 = _tmp18;
ctx.R4 = Memory.Read32(_tmp19);
ctx.R5 = Memory.Read32(_tmp19 + 4u);
ctx.R6 = Memory.Read32(_tmp19 + 8u);
var _tabs20 = Memory.Read32(_tmp19 + 12u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp19, 4, false);
ctx.R13 = _tmp18 + 16u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs20, (_tabs20 & 1u) != 0);
if ((_tabs20 & ~1u) != r14s) {
switch (_tabs20 & ~1u) {
case 0x020a52dcu: goto L1;
case 0x020a52e0u: goto L2;
case 0x020a52f2u: goto L4;
case 0x020a5300u: goto L5;
case 0x020a530au: goto L6;
case 0x020a531au: goto L8;
}
if ((_tabs20 & ~1u) - 0x020a52c6u < 0x66u) throw JumpError("FUN_020A52C4", 0x020a531cu, _tabs20);
{
var _tlr21 = ctx.R14;
IndirectJump(ctx, _tabs20);
TailJump(ctx, _tlr21, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs20 & 1u) << 5, 255);
}
public static void FUN_020A532C(RecompContext ctx) {
NoteEntry(0x020a532cu);
var r14s = ctx.R14 & ~1u;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5320u, 4, true);
NoteBlock(ctx, 0x020a532cu);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a532cu);
// The result is the word at offset 0x24 minus the word at offset 0x28, with flags from that
// subtraction; for example, 12 and 5 give 7.
ctx.R1 = Loads.Word(ctx.R0 + 0x24);
ctx.R0 = Loads.Word(ctx.R0 + 0x28);
{
uint _r1 = ctx.R1, _r2 = ctx.R0, _r3 = _r1 - _r2;
ctx.N = (int)_r3 < 0; ctx.Z = _r3 == 0; ctx.C = _r1 >= _r2; ctx.V = (int)((_r1 ^ _r2) & (_r1 ^ _r3)) < 0;
ctx.R0 = _r3;
}
var _tlr0 = ctx.R14;
Scheduler.Cycles += CPUTiming.JumpCycles(_tlr0, (_tlr0 & 1) != 0);
if ((_tlr0 & ~1u) != r14s) {
// Targets from 0x020a532e up to, but not including, 0x020a5334 fall inside this routine and are
// rejected.
if ((_tlr0 & ~1u) - 0x020a532eu < 0x06u) throw JumpError("FUN_020A532C", 0x020a5332u, _tlr0);
{
var _tlr1 = ctx.R14;
IndirectJump(ctx, _tlr0);
TailJump(ctx, _tlr1, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
}
public static void FUN_020A5334(RecompContext ctx) {
NoteEntry(0x020a5334u);
var r14s = ctx.R14 & ~1u;
if (HasPendingResume) {
if (TakePendingResume(0x020a534au)) goto L0;
if (TakePendingResume(0x020a534cu)) goto L1;
if (TakePendingResume(0x020a5350u)) goto L2;
if (TakePendingResume(0x020a5358u)) goto L3;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5320u, 6, true) + CPUTiming.FetchCycles(0x020a5340u, 2, true);
NoteBlock(ctx, 0x020a5334u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a5334u);
// Pushes R3 through R7 and LR as a 24-byte frame, and both restores read the same six words back.
uint _tmp0 = ctx.R13;
uint _tmp1 = _tmp0 - 24u;
Memory.Write32(_tmp1, ctx.R3);
Memory.Write32(_tmp1 + 4u, ctx.R4);
Memory.Write32(_tmp1 + 8u, ctx.R5);
Memory.Write32(_tmp1 + 12u, ctx.R6);
Memory.Write32(_tmp1 + 16u, ctx.R7);
Memory.Write32(_tmp1 + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp1, 6, true);
ctx.R13 = _tmp0 - 24u;
// R6 keeps the object and R5 the target count across the calls below.
ctx.R6 = ctx.R0;
ctx.R5 = ctx.R1;
ctx.R2 = Loads.Word(ctx.R6 + 0x24);
ctx.R1 = Loads.Word(ctx.R6 + 0x28);
// R4 receives the same difference that FUN_020A532C returns.
ctx.R4 = ctx.R2 - ctx.R1;
{
uint _tcmp3 = ctx.R4;
uint _tcmp4 = ctx.R5;
uint _tcmp5 = _tcmp3 - _tcmp4;
ctx.N = (int)_tcmp5 < 0; ctx.Z = _tcmp5 == 0; ctx.V = (int)((_tcmp3 ^ _tcmp4) & (_tcmp3 ^ _tcmp5)) < 0;
}
// Z set or N != V means R4 <= R5 as signed values, which takes the loop path at L1.
if (ctx.Z || ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a534cu, true);
goto L1;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5340u, 3, true);
{
// Otherwise FUN_020A5368 gets the object still in R0 and R1 = R4 - R5 (for example, 9 and 6 give
// 3), and its result is returned.
uint _r1 = ctx.R4, _r2 = ctx.R5, _r3 = _r1 - _r2;
ctx.N = (int)_r3 < 0; ctx.Z = _r3 == 0; ctx.C = _r1 >= _r2; ctx.V = (int)((_r1 ^ _r2) & (_r1 ^ _r3)) < 0;
ctx.R1 = _r3;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5368u, true);
ctx.R14 = 0x020a534bu;
PushActiveCall(0x020a534au);
{ { Funcs.FUN_020A5368(ctx); } }
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020a534au)) {
return;
}
L0:;
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5340u, 1, true);
uint _tmp2 = ctx.R13;
uint _tmp3 = _tmp2;
ctx.R3 = Memory.Read32(_tmp3);
ctx.R4 = Memory.Read32(_tmp3 + 4u);
ctx.R5 = Memory.Read32(_tmp3 + 8u);
ctx.R6 = Memory.Read32(_tmp3 + 12u);
ctx.R7 = Memory.Read32(_tmp3 + 16u);
var _tabs4 = Memory.Read32(_tmp3 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp3, 6, false);
ctx.R13 = _tmp2 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs4, (_tabs4 & 1u) != 0);
if ((_tabs4 & ~1u) != r14s) {
switch (_tabs4 & ~1u) {
case 0x020a534cu: goto L1;
case 0x020a5350u: goto L2;
case 0x020a5358u: goto L3;
}
if ((_tabs4 & ~1u) - 0x020a5336u < 0x32u) throw JumpError("FUN_020A5334", 0x020a534au, _tabs4);
{
var _tlr5 = ctx.R14;
IndirectJump(ctx, _tabs4);
TailJump(ctx, _tlr5, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs4 & 1u) << 5, 255);
return;
L1:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5340u, 2, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a5364u);
// R7 holds the fixed second argument for every FUN_020B0008 call and, being callee-saved, survives
// those calls.
ctx.R7 = 0x021a75f8u;
// Entering at L3 tests the count before any call, so R4 equal to R5 makes no call at all.
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5358u, true);
goto L3;
L2:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5340u, 4, true);
NoteBlock(ctx, 0x020a5350u);
if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020a5350u);
// Each call receives the object and the fixed value, and the callee's R0 is discarded because L3
// overwrites it.
ctx.R0 = ctx.R6;
{
uint _a = ctx.R7, _b = 0u, _s = _a + _b;
ctx.N = (int)_s < 0; ctx.Z = _s == 0; ctx.C = _s < _a; ctx.V = (int)((_a ^ _s) & (_b ^ _s)) < 0;
ctx.R1 = _s;
}
Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008u, true);
ctx.R14 = 0x020a5359u;
PushActiveCall(0x020a5358u);
{ { Funcs.FUN_020B0008(ctx); } }
PopActiveCall();
if (IsUnwinding && !TryResumeAt(0x020a5358u)) {
return;
}
L3:;
Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5340u, 4, true);
// R0 takes the count before the increment, so FUN_020B0008 runs once for each value from R4 up to
// R5 minus one; R4 = 3 and R5 = 5 give two calls and an exit with R0 = 5.
ctx.R0 = ctx.R4;
ctx.R4 = ctx.R4 + 1u;
{
uint _tcmp0 = ctx.R0;
uint _tcmp1 = ctx.R5;
uint _tcmp2 = _tcmp0 - _tcmp1;
ctx.N = (int)_tcmp2 < 0; ctx.Z = _tcmp2 == 0; ctx.C = _tcmp0 >= _tcmp1; ctx.V = (int)((_tcmp0 ^ _tcmp1) & (_tcmp0 ^ _tcmp2)) < 0;
}
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5350u, true);
goto L2;
}
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5360u, 1, true);
uint _tmp6 = ctx.R13;
uint _tmp7 = _tmp6;
ctx.R3 = Memory.Read32(_tmp7);
ctx.R4 = Memory.Read32(_tmp7 + 4u);
ctx.R5 = Memory.Read32(_tmp7 + 8u);
ctx.R6 = Memory.Read32(_tmp7 + 12u);
ctx.R7 = Memory.Read32(_tmp7 + 16u);
var _tabs8 = Memory.Read32(_tmp7 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp7, 6, false);
ctx.R13 = _tmp6 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(_tabs8, (_tabs8 & 1u) != 0);
if ((_tabs8 & ~1u) != r14s) {
switch (_tabs8 & ~1u) {
case 0x020a534cu: goto L1;
case 0x020a5350u: goto L2;
case 0x020a5358u: goto L3;
}
// The range check spans 0x020a5336 up to, but not including, 0x020a5368, just as it does at the
// earlier exit.
if ((_tabs8 & ~1u) - 0x020a5336u < 0x32u) throw JumpError("FUN_020A5334", 0x020a5360u, _tabs8);
{
var _tlr9 = ctx.R14;
IndirectJump(ctx, _tabs8);
TailJump(ctx, _tlr9, r14s);
}
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tabs8 & 1u) << 5, 255);
}
}
}
