/*
 * Translates one Thumb routine that consumes a 16-bit code from an input stream and appends 16-bit
 * values to an output buffer, returning 1 in R0 when the code is handled and 0 when it is not.
 * Code 68 writes a halfword from the argument record as a sequence of table lookups, 73 fetches a
 * 12-byte block through a chain of calls, and 78 runs one of four table or buffer copies picked by
 * a subcode jump table. Every append goes through the same pattern: the word at R4 is the write
 * pointer, it is compared with the end address in R6, advanced by 2, and the halfword is stored at
 * its old value. All emulated state lives in ctx and Memory, while Scheduler.Cycles is charged as
 * blocks run and pending events are serviced at loop heads. Each call to another translated
 * routine is bracketed by PushActiveCall/PopActiveCall and returns early if unwinding cannot
 * resume here.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
/// <summary>
/// On entry R1 points to the output write-pointer word, R2 points to the input read-pointer word,
/// R3 is the output end address, and the first stacked word points to an argument record. R0 is
/// overwritten before it is read.
/// </summary>
public static void FUN_020931BC(RecompContext ctx) {
Recomp.NoteEntry(34156988u);
// Caller's return address with the Thumb bit cleared; the epilogue compares the popped return
// address against it to recognise an ordinary return to the caller.
uint _cr = ctx.R14 & 4294967294u;
// When a resume is pending, each probe tests one resumable address inside this routine and jumps
// straight to its label, so the prologue and its cycle charge are skipped.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(34157030u)) goto L0;
if (Recomp.TakePendingResume(34157036u)) goto L1;
if (Recomp.TakePendingResume(34157042u)) goto L2;
if (Recomp.TakePendingResume(34157050u)) goto L3;
if (Recomp.TakePendingResume(34157072u)) goto L4;
if (Recomp.TakePendingResume(34157078u)) goto L5;
if (Recomp.TakePendingResume(34157104u)) goto L6;
if (Recomp.TakePendingResume(34157112u)) goto L7;
if (Recomp.TakePendingResume(34157116u)) goto L8;
if (Recomp.TakePendingResume(34157118u)) goto L9;
if (Recomp.TakePendingResume(34157124u)) goto L10;
if (Recomp.TakePendingResume(34157150u)) goto L11;
if (Recomp.TakePendingResume(34157158u)) goto L12;
if (Recomp.TakePendingResume(34157162u)) goto L13;
if (Recomp.TakePendingResume(34157164u)) goto L14;
if (Recomp.TakePendingResume(34157176u)) goto L15;
if (Recomp.TakePendingResume(34157188u)) goto L16;
if (Recomp.TakePendingResume(34157194u)) goto L17;
if (Recomp.TakePendingResume(34157196u)) goto L18;
if (Recomp.TakePendingResume(34157204u)) goto L19;
if (Recomp.TakePendingResume(34157214u)) goto L20;
if (Recomp.TakePendingResume(34157246u)) goto L21;
if (Recomp.TakePendingResume(34157254u)) goto L22;
if (Recomp.TakePendingResume(34157266u)) goto L23;
if (Recomp.TakePendingResume(34157280u)) goto L24;
if (Recomp.TakePendingResume(34157292u)) goto L25;
if (Recomp.TakePendingResume(34157298u)) goto L26;
if (Recomp.TakePendingResume(34157300u)) goto L27;
if (Recomp.TakePendingResume(34157308u)) goto L28;
if (Recomp.TakePendingResume(34157318u)) goto L29;
if (Recomp.TakePendingResume(34157350u)) goto L30;
if (Recomp.TakePendingResume(34157360u)) goto L31;
if (Recomp.TakePendingResume(34157364u)) goto L32;
if (Recomp.TakePendingResume(34157374u)) goto L33;
if (Recomp.TakePendingResume(34157382u)) goto L34;
if (Recomp.TakePendingResume(34157408u)) goto L35;
if (Recomp.TakePendingResume(34157416u)) goto L36;
if (Recomp.TakePendingResume(34157426u)) goto L37;
if (Recomp.TakePendingResume(34157430u)) goto L38;
if (Recomp.TakePendingResume(34157432u)) goto L39;
if (Recomp.TakePendingResume(34157454u)) goto L40;
if (Recomp.TakePendingResume(34157460u)) goto L41;
if (Recomp.TakePendingResume(34157466u)) goto L42;
if (Recomp.TakePendingResume(34157474u)) goto L43;
if (Recomp.TakePendingResume(34157494u)) goto L44;
if (Recomp.TakePendingResume(34157504u)) goto L45;
if (Recomp.TakePendingResume(34157510u)) goto L46;
if (Recomp.TakePendingResume(34157512u)) goto L47;
if (Recomp.TakePendingResume(34157520u)) goto L48;
if (Recomp.TakePendingResume(34157530u)) goto L49;
if (Recomp.TakePendingResume(34157538u)) goto L50;
if (Recomp.TakePendingResume(34157540u)) goto L51;
if (Recomp.TakePendingResume(34157542u)) goto L52;
}
// Charges fetch cycles for the opening instructions; HandleEvents runs only once the cycle count
// has reached the next scheduled event.
Scheduler.Cycles += CPUTiming.FetchCycles(34156960u, 2, true) + CPUTiming.FetchCycles(34156992u, 16, true) + CPUTiming.FetchCycles(34157024u, 2, true);
Recomp.NoteBlock(ctx, 34156988u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34156988u);
}
// Six words are saved in ascending order starting at sp-24, so R3 sits lowest and the return
// address sits at sp-4; the epilogue reads them back from the same offsets.
uint _sp0 = ctx.R13;
uint _sa0 = _sp0 - 24u;
Memory.Write32(_sa0, ctx.R3);
Memory.Write32(_sa0 + 4, ctx.R4);
Memory.Write32(_sa0 + 8, ctx.R5);
Memory.Write32(_sa0 + 12, ctx.R6);
Memory.Write32(_sa0 + 16, ctx.R7);
Memory.Write32(_sa0 + 20, ctx.R14);
// Credits the saving from six sequential stores against the cycles already charged.
Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa0, 6, true);
ctx.R13 = _sp0 - 24u;
// Reserves 264 bytes of locals. The offsets used below are: sp+0 a pointer slot, sp+4 a table
// pointer, sp+8..sp+19 a 12-byte block, sp+20 an index, sp+24..sp+39 scratch halfwords, and
// sp+40..sp+151 and sp+152..sp+263 two 112-byte buffers.
ctx.R13 = ctx.R13 - 264;
// 288 is 264 locals plus 24 bytes of saved registers, so this reads the first stacked argument:
// the record pointer.
ctx.R0 = Loads.Word(ctx.R13 + 288);
ctx.R4 = ctx.R1;
// Record byte 0 selects a 176-byte entry. Lines below compute R5 = 35282664 + 176 * byte; for
// example, byte 2 gives 35282664 + 352. R7 keeps 176, which the L23 path reuses.
ctx.R1 = Memory.Read8(ctx.R0);
ctx.R12 = ctx.R2;
ctx.R6 = ctx.R3;
ctx.R2 = ctx.R1;
ctx.R1 = ctx.R12;
ctx.R7 = 176;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157548u);
ctx.R3 = 35282664;
uint _p0 = ctx.R7 * ctx.R2;
ctx.R2 = _p0;
ctx.R5 = ctx.R3 + ctx.R2;
// Loads the input pointer, writes it back advanced by 2, then reads the halfword at the old
// address, consuming one 16-bit code.
ctx.R1 = Loads.Word(ctx.R1);
ctx.R2 = ctx.R12;
ctx.R3 = ctx.R1 + 2;
Memory.Write32(ctx.R2, ctx.R3);
ctx.R1 = Loads.Halfword(ctx.R1);
// Code 68 goes to L32 and 73 goes to L39. Only 78 continues into L2; any other code reaches L31
// through L50 and returns 0.
uint _cmp0 = ctx.R1 - 68;
ctx.Z = _cmp0 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157030u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157364u, true);
goto L32;
}
L0: Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 2, true);
uint _cmp1 = ctx.R1 - 73;
ctx.Z = _cmp1 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157036u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157432u, true);
goto L39;
}
L1: Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 2, true);
uint _lhs0 = ctx.R1;
uint _rhs0 = 78u;
uint _cmp2 = _lhs0 - _rhs0;
ctx.Z = _cmp2 == 0;
ctx.C = _lhs0 >= _rhs0;
ctx.V = (int)((_lhs0 ^ _rhs0) & (_lhs0 ^ _cmp2)) < 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157042u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157538u, true);
goto L50;
}
L2: Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 3, true);
// Record byte 1 is the subcode. The unsigned test below sends anything above 4 to L31 with result
// 0, so only 0 through 4 reach the jump table.
ctx.R0 = Memory.Read8(ctx.R0 + 1);
uint _lhs1 = ctx.R0;
uint _rhs1 = 4u;
uint _cmp3 = _lhs1 - _rhs1;
ctx.Z = _cmp3 == 0;
ctx.C = _lhs1 >= _rhs1;
ctx.V = (int)((_lhs1 ^ _rhs1) & (_lhs1 ^ _cmp3)) < 0;
if (!ctx.C || ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157050u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157360u, true);
goto L31;
}
// The jump table holds halfwords at 34157062 + 2 * subcode. Each is sign-extended by the shift
// pair and added to 34157064; for example, 8 gives 34157072 (L4), 54 gives L9, 100 gives L14 and
// 202 gives L23.
L3: Scheduler.Cycles += CPUTiming.FetchCycles(34157024u, 3, true) + CPUTiming.FetchCycles(34157056u, 3, true);
ctx.R0 = ctx.R0 + ctx.R0;
ctx.R0 = ctx.R0 + 34157056u;
ctx.R0 = Loads.Halfword(ctx.R0 + 6);
ctx.R0 = ctx.R0 << 16;
ctx.R0 = (uint)((int)ctx.R0 >> 16);
uint _ax1 = 34157064u + ctx.R0;
Scheduler.Cycles += CPUTiming.JumpCycles(_ax1, true);
uint _tgt0 = _ax1 & 4294967294u;
if (_tgt0 <= 34157118u) {
switch (_tgt0) {
case 34157072u: goto L4;
case 34157118u: goto L9;
}
} else {
switch (_tgt0) {
case 34157164u: goto L14;
case 34157266u: goto L23;
}
}
// A computed target that matches none of the four labels raises an error instead of continuing.
throw Recomp.SwitchError("FUN_020931BC", 34157060u, _ax1);
L4: Scheduler.Cycles += CPUTiming.FetchCycles(34157056u, 3, true);
// L4 path: R1 counts copied halfwords from 0, and R0 is the base of a table with 112-byte rows.
ctx.R1 = 0u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157552u);
ctx.R0 = 35261388u;
Scheduler.Cycles += CPUTiming.JumpCycles(34157112u, true);
goto L7;
L5: Scheduler.Cycles += CPUTiming.FetchCycles(34157056u, 5, true) + CPUTiming.FetchCycles(34157088u, 4, true);
Recomp.NoteBlock(ctx, 34157078u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157078u);
}
ctx.R2 = 2u;
// The row is the signed halfword at entry+2; the element read is at 35261388 + 112 * row + 2 * R1.
// For example, row 3 with R1 = 1 reads 35261388 + 338.
ctx.R3 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
ctx.R2 = 112u;
uint _p1 = ctx.R3 * ctx.R2;
ctx.R2 = _p1;
ctx.R3 = ctx.R1 << 1;
ctx.R2 = ctx.R0 + ctx.R2;
ctx.R7 = Loads.Halfword(ctx.R3 + ctx.R2);
uint _lhs2 = ctx.R7;
uint _rhs2 = 0u;
uint _cmp4 = _lhs2 - _rhs2;
ctx.Z = _cmp4 == 0;
ctx.C = _lhs2 >= _rhs2;
ctx.V = (int)((_lhs2 ^ _rhs2) & (_lhs2 ^ _cmp4)) < 0;
// A zero element ends the copy early; it is not written, and the result is still 1.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157116u, true);
goto L8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 3, true);
// The output is full when the write pointer equals R6. In that case the routine returns 1 without
// writing.
ctx.R3 = Loads.Word(ctx.R4);
uint _lhs3 = ctx.R3;
uint _rhs3 = ctx.R6;
uint _cmp5 = _lhs3 - _rhs3;
ctx.Z = _cmp5 == 0;
ctx.C = _lhs3 >= _rhs3;
ctx.V = (int)((_lhs3 ^ _rhs3) & (_lhs3 ^ _cmp5)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157104u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L6: Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 4, true);
// The advanced pointer is stored before the halfword is written at the old address, so each append
// takes exactly 2 bytes.
ctx.R2 = ctx.R3 + 2;
Memory.Write32(ctx.R4, ctx.R2);
Memory.Write16(ctx.R3, (ushort)ctx.R7);
ctx.R1 = ctx.R1 + 1u;
L7: Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 2, true);
// N != V after subtracting 6 means R1 < 6 as signed, so at most six halfwords are copied.
uint _lhs4 = ctx.R1;
uint _rhs4 = 6u;
uint _cmp6 = _lhs4 - _rhs4;
ctx.N = (int)_cmp6 < 0;
ctx.C = _lhs4 >= _rhs4;
ctx.V = (int)((_lhs4 ^ _rhs4) & (_lhs4 ^ _cmp6)) < 0;
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157078u, true);
goto L5;
}
L8: Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
L9: Scheduler.Cycles += CPUTiming.FetchCycles(34157088u, 1, true) + CPUTiming.FetchCycles(34157120u, 2, true);
// L9 path: the same copy as L4, but with table 35265420, a row stride of 598 bytes, and a limit of
// 8 halfwords.
ctx.R1 = 0u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157556u);
ctx.R0 = 35265420u;
Scheduler.Cycles += CPUTiming.JumpCycles(34157158u, true);
goto L12;
L10: Scheduler.Cycles += CPUTiming.FetchCycles(34157120u, 9, true);
Recomp.NoteBlock(ctx, 34157124u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157124u);
}
ctx.R2 = 2u;
ctx.R3 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157560u);
ctx.R2 = 598u;
uint _p2 = ctx.R3 * ctx.R2;
ctx.R2 = _p2;
ctx.R3 = ctx.R1 << 1;
ctx.R2 = ctx.R0 + ctx.R2;
ctx.R7 = Loads.Halfword(ctx.R3 + ctx.R2);
uint _lhs5 = ctx.R7;
uint _rhs5 = 0u;
uint _cmp7 = _lhs5 - _rhs5;
ctx.Z = _cmp7 == 0;
ctx.C = _lhs5 >= _rhs5;
ctx.V = (int)((_lhs5 ^ _rhs5) & (_lhs5 ^ _cmp7)) < 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157162u, true);
goto L13;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157120u, 3, true);
ctx.R3 = Loads.Word(ctx.R4);
uint _lhs6 = ctx.R3;
uint _rhs6 = ctx.R6;
uint _cmp8 = _lhs6 - _rhs6;
ctx.Z = _cmp8 == 0;
ctx.C = _lhs6 >= _rhs6;
ctx.V = (int)((_lhs6 ^ _rhs6) & (_lhs6 ^ _cmp8)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157150u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157120u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L11: Scheduler.Cycles += CPUTiming.FetchCycles(34157120u, 1, true) + CPUTiming.FetchCycles(34157152u, 3, true);
ctx.R2 = ctx.R3 + 2;
Memory.Write32(ctx.R4, ctx.R2);
Memory.Write16(ctx.R3, (ushort)ctx.R7);
ctx.R1 = ctx.R1 + 1u;
L12: Scheduler.Cycles += CPUTiming.FetchCycles(34157152u, 2, true);
uint _lhs7 = ctx.R1;
uint _rhs7 = 8u;
uint _cmp9 = _lhs7 - _rhs7;
ctx.N = (int)_cmp9 < 0;
ctx.C = _lhs7 >= _rhs7;
ctx.V = (int)((_lhs7 ^ _rhs7) & (_lhs7 ^ _cmp9)) < 0;
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157124u, true);
goto L10;
}
L13: Scheduler.Cycles += CPUTiming.FetchCycles(34157152u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
L14: Scheduler.Cycles += CPUTiming.FetchCycles(34157152u, 6, true);
// L14 path: the signed halfword at entry+2 is passed in R1 to FUN_0206B9A8 with R0 = sp+152. R7
// keeps that buffer address.
ctx.R1 = 2u;
ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
ctx.R7 = ctx.R13 + 152u;
uint _lhs8 = ctx.R7;
uint _rhs8 = 0u;
uint _cmp10 = _lhs8 + _rhs8;
ctx.N = (int)_cmp10 < 0;
ctx.Z = _cmp10 == 0;
ctx.C = _cmp10 < _lhs8;
ctx.V = (int)((_lhs8 ^ _cmp10) & (_rhs8 ^ _cmp10)) < 0;
ctx.R0 = _cmp10;
Scheduler.Cycles += CPUTiming.JumpCycles(33995176u, true);
ctx.R14 = 34157177u;
Recomp.PushActiveCall(34157176u);
Funcs.FUN_0206B9A8(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157176u)) {
return;
}
L15: Scheduler.Cycles += CPUTiming.FetchCycles(34157152u, 4, true) + CPUTiming.FetchCycles(34157184u, 1, true);
ctx.R0 = 2u;
// R0 becomes 2 - 4 = 0xFFFFFFFE. When the buffer's last word (sp+260, 108 bytes in) equals that
// value, R7 is zeroed, so FUN_0204A298 receives 0 instead of the buffer.
ctx.R1 = Loads.Word(ctx.R13 + 260);
ctx.R0 = ctx.R0 - 4u;
uint _lhs9 = ctx.R1;
uint _rhs9 = ctx.R0;
uint _cmp11 = _lhs9 - _rhs9;
ctx.Z = _cmp11 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157188u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 1, true);
ctx.R7 = 0u;
}
L16: Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 3, true);
uint _lhs10 = ctx.R7;
uint _rhs10 = 0u;
uint _cmp12 = _lhs10 + _rhs10;
ctx.N = (int)_cmp12 < 0;
ctx.Z = _cmp12 == 0;
ctx.C = _cmp12 < _lhs10;
ctx.V = (int)((_lhs10 ^ _cmp12) & (_rhs10 ^ _cmp12)) < 0;
ctx.R0 = _cmp12;
Scheduler.Cycles += CPUTiming.JumpCycles(33858200u, true);
// The R0 returned by FUN_0204A298 becomes the source pointer for the copy loop at L20.
ctx.R14 = 34157195u;
Recomp.PushActiveCall(34157194u);
Funcs.FUN_0204A298(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157194u)) {
return;
}
L17: Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157214u, true);
goto L20;
L18: Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 3, true);
Recomp.NoteBlock(ctx, 34157196u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157196u);
}
// Copy loop body: checks for a full output, then appends the source halfword and advances the
// source by 2.
ctx.R2 = Loads.Word(ctx.R4);
uint _lhs11 = ctx.R2;
uint _rhs11 = ctx.R6;
uint _cmp13 = _lhs11 - _rhs11;
ctx.Z = _cmp13 == 0;
ctx.C = _lhs11 >= _rhs11;
ctx.V = (int)((_lhs11 ^ _rhs11) & (_lhs11 ^ _cmp13)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157204u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L19: Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 5, true);
ctx.R1 = ctx.R2 + 2;
Memory.Write32(ctx.R4, ctx.R1);
ctx.R1 = Loads.Halfword(ctx.R0);
ctx.R0 = ctx.R0 + 2u;
Memory.Write16(ctx.R2, (ushort)ctx.R1);
L20: Scheduler.Cycles += CPUTiming.FetchCycles(34157184u, 1, true) + CPUTiming.FetchCycles(34157216u, 2, true);
// The loop runs until a zero halfword appears; the terminator itself is not copied.
ctx.R1 = Loads.Halfword(ctx.R0);
uint _lhs12 = ctx.R1;
uint _cmp14 = _lhs12 - 0u;
ctx.Z = _cmp14 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157196u, true);
goto L18;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157216u, 9, true);
// Suffix step: the signed byte at entry+5 times 6 indexes a byte table at 35282596. For example, a
// byte of 2 reads offset 12, and a byte of -1 wraps to offset 0xFFFFFFFA.
ctx.R0 = 5u;
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
ctx.R0 = 6u;
ctx.R2 = ctx.R1;
uint _p3 = ctx.R0 * ctx.R2;
ctx.R2 = _p3;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157564u);
ctx.R0 = 35282596;
ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
uint _lhs13 = ctx.R0;
uint _rhs12 = 0u;
uint _cmp15 = _lhs13 - _rhs12;
ctx.Z = _cmp15 == 0;
ctx.C = _lhs13 >= _rhs12;
ctx.V = (int)((_lhs13 ^ _rhs12) & (_lhs13 ^ _cmp15)) < 0;
// A zero table byte skips the suffix and returns 1.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157430u, true);
goto L38;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157216u, 3, true);
// Reserves one more output slot. R0 keeps the old write pointer, which L22 fills.
ctx.R0 = Loads.Word(ctx.R4);
uint _lhs14 = ctx.R0;
uint _rhs13 = ctx.R6;
uint _cmp16 = _lhs14 - _rhs13;
ctx.Z = _cmp16 == 0;
ctx.C = _lhs14 >= _rhs13;
ctx.V = (int)((_lhs14 ^ _rhs13) & (_lhs14 ^ _cmp16)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157246u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157216u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L21: Scheduler.Cycles += CPUTiming.FetchCycles(34157216u, 1, true) + CPUTiming.FetchCycles(34157248u, 3, true);
uint _lhs15 = ctx.R0;
uint _rhs14 = 2u;
uint _cmp17 = _lhs15 + _rhs14;
ctx.V = (int)((_lhs15 ^ _cmp17) & (_rhs14 ^ _cmp17)) < 0;
ctx.R1 = _cmp17;
Memory.Write32(ctx.R4, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157568u);
// On this path the halfword table pointer comes from 34634960+12; the L30 path reads it from
// offset 0 of the same address.
ctx.R1 = 34634960;
ctx.R2 = Loads.Word(ctx.R1 + 12);
L22: Scheduler.Cycles += CPUTiming.FetchCycles(34157248u, 6, true);
Recomp.NoteBlock(ctx, 34157254u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157254u);
}
// The signed byte at entry+4, doubled, indexes that halfword table. The carry set by the shift is
// not read afterwards.
ctx.R1 = 4u;
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
uint _t1 = ctx.R1 << 1;
ctx.C = (ctx.R1 & 0x80000000u) != 0;
ctx.R1 = _t1;
ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
// The chosen halfword is written to the slot reserved at R0, then the routine returns 1.
Memory.Write16(ctx.R0, (ushort)ctx.R1);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
L23: Scheduler.Cycles += CPUTiming.FetchCycles(34157248u, 7, true);
// L23 path: the halfword at entry+64 is converted into the buffer at sp+40. The buffer address is
// also parked at sp+0 because the call clobbers R0.
ctx.R1 = ctx.R5;
uint _lhs16 = ctx.R1;
uint _rhs15 = 64u;
uint _cmp18 = _lhs16 + _rhs15;
ctx.N = (int)_cmp18 < 0;
ctx.Z = _cmp18 == 0;
ctx.C = _cmp18 < _lhs16;
ctx.V = (int)((_lhs16 ^ _cmp18) & (_rhs15 ^ _cmp18)) < 0;
ctx.R1 = _cmp18;
ctx.R1 = Loads.Halfword(ctx.R1);
ctx.R0 = ctx.R13 + 40u;
Memory.Write32(ctx.R13, ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(33995176u, true);
ctx.R14 = 34157281u;
Recomp.PushActiveCall(34157280u);
Funcs.FUN_0206B9A8(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157280u)) {
return;
}
L24: Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 4, true);
ctx.R0 = Loads.Word(ctx.R13 + 148);
// R7 still holds 176 from setup, so 176 - 178 = 0xFFFFFFFE. This is the same sentinel as on the
// L14 path, here tested against the buffer's last word at sp+148.
ctx.R7 = ctx.R7 - 178u;
uint _lhs17 = ctx.R0;
uint _rhs16 = ctx.R7;
uint _cmp19 = _lhs17 - _rhs16;
ctx.N = (int)_cmp19 < 0;
ctx.Z = _cmp19 == 0;
ctx.C = _lhs17 >= _rhs16;
ctx.V = (int)((_lhs17 ^ _rhs16) & (_lhs17 ^ _cmp19)) < 0;
uint _val0;
// When they match, sp+0 is overwritten with 0, so the next call receives 0 instead of the buffer.
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157292u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 2, true);
_val0 = 0u;
ctx.N = (int)_val0 < 0;
ctx.Z = _val0 == 0;
ctx.R0 = _val0;
Memory.Write32(ctx.R13, ctx.R0);
}
L25: Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 3, true);
// Reloads sp+0, either the buffer address or 0, as the argument to FUN_0204A298. Its returned R0
// feeds the copy loop at L29.
ctx.R0 = Loads.Word(ctx.R13);
Scheduler.Cycles += CPUTiming.JumpCycles(33858200u, true);
ctx.R14 = 34157299u;
Recomp.PushActiveCall(34157298u);
Funcs.FUN_0204A298(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157298u)) {
return;
}
L26: Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157318u, true);
goto L29;
L27: Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 3, true);
Recomp.NoteBlock(ctx, 34157300u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157300u);
}
ctx.R2 = Loads.Word(ctx.R4);
uint _lhs18 = ctx.R2;
uint _rhs17 = ctx.R6;
uint _cmp20 = _lhs18 - _rhs17;
ctx.Z = _cmp20 == 0;
ctx.C = _lhs18 >= _rhs17;
ctx.V = (int)((_lhs18 ^ _rhs17) & (_lhs18 ^ _cmp20)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157308u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L28: Scheduler.Cycles += CPUTiming.FetchCycles(34157280u, 2, true) + CPUTiming.FetchCycles(34157312u, 3, true);
ctx.R1 = ctx.R2 + 2;
Memory.Write32(ctx.R4, ctx.R1);
ctx.R1 = Loads.Halfword(ctx.R0);
ctx.R0 = ctx.R0 + 2u;
Memory.Write16(ctx.R2, (ushort)ctx.R1);
L29: Scheduler.Cycles += CPUTiming.FetchCycles(34157312u, 3, true);
ctx.R1 = Loads.Halfword(ctx.R0);
uint _lhs19 = ctx.R1;
uint _cmp21 = _lhs19 - 0u;
ctx.Z = _cmp21 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157300u, true);
goto L27;
}
// After the copy, the same suffix step as on the L14 path runs, using entry+5 and the byte table.
Scheduler.Cycles += CPUTiming.FetchCycles(34157312u, 9, true);
ctx.R0 = 5u;
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
ctx.R0 = 6u;
ctx.R2 = ctx.R1;
uint _p4 = ctx.R0 * ctx.R2;
ctx.R2 = _p4;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157564u);
ctx.R0 = 35282596;
ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
uint _lhs20 = ctx.R0;
uint _rhs18 = 0u;
uint _cmp22 = _lhs20 - _rhs18;
ctx.Z = _cmp22 == 0;
ctx.C = _lhs20 >= _rhs18;
ctx.V = (int)((_lhs20 ^ _rhs18) & (_lhs20 ^ _cmp22)) < 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157312u, 1, true) + CPUTiming.FetchCycles(34157344u, 2, true);
ctx.R0 = Loads.Word(ctx.R4);
uint _lhs21 = ctx.R0;
uint _rhs19 = ctx.R6;
uint _cmp23 = _lhs21 - _rhs19;
ctx.Z = _cmp23 == 0;
ctx.C = _lhs21 >= _rhs19;
ctx.V = (int)((_lhs21 ^ _rhs19) & (_lhs21 ^ _cmp23)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157350u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157344u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L30: Scheduler.Cycles += CPUTiming.FetchCycles(34157344u, 5, true);
uint _lhs22 = ctx.R0;
uint _rhs20 = 2u;
uint _cmp24 = _lhs22 + _rhs20;
ctx.V = (int)((_lhs22 ^ _cmp24) & (_rhs20 ^ _cmp24)) < 0;
ctx.R1 = _cmp24;
Memory.Write32(ctx.R4, ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157568u);
ctx.R1 = 34634960;
// Takes the table pointer from offset 0 of 34634960, then rejoins the shared write at L22.
ctx.R2 = Loads.Word(ctx.R1);
Scheduler.Cycles += CPUTiming.JumpCycles(34157254u, true);
goto L22;
L31: Scheduler.Cycles += CPUTiming.FetchCycles(34157344u, 2, true);
Recomp.NoteBlock(ctx, 34157360u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157360u);
}
// L31 is the only exit that sets R0 to 0; it jumps past L51 straight to the epilogue.
uint _val1 = 0u;
ctx.N = (int)_val1 < 0;
ctx.Z = _val1 == 0;
ctx.R0 = _val1;
Scheduler.Cycles += CPUTiming.JumpCycles(34157542u, true);
goto L52;
L32: Scheduler.Cycles += CPUTiming.FetchCycles(34157344u, 5, true);
// L32 path: the value is the halfword at record+2. R5 becomes a cursor into the scratch area at
// sp+24, and the lookup table pointer from 34634960+8 is kept at sp+4 because R0 is reused for
// calls.
ctx.R7 = Loads.Halfword(ctx.R0 + 2);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157568u);
ctx.R0 = 34634960;
ctx.R5 = ctx.R13 + 24u;
ctx.R0 = Loads.Word(ctx.R0 + 8);
Memory.Write32(ctx.R13 + 4, ctx.R0);
L33: Scheduler.Cycles += CPUTiming.FetchCycles(34157344u, 1, true) + CPUTiming.FetchCycles(34157376u, 3, true);
Recomp.NoteBlock(ctx, 34157374u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157374u);
}
// Calls FUN_020185E8 with R0 = current value and R1 = 10.
uint _lhs23 = ctx.R7;
uint _rhs21 = 0u;
uint _cmp25 = _lhs23 + _rhs21;
ctx.C = _cmp25 < _lhs23;
ctx.V = (int)((_lhs23 ^ _cmp25) & (_rhs21 ^ _cmp25)) < 0;
ctx.R0 = _cmp25;
uint _rhs22 = 10u;
ctx.N = (int)_rhs22 < 0;
ctx.Z = _rhs22 == 0;
ctx.R1 = _rhs22;
Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
ctx.R14 = 34157383u;
Recomp.PushActiveCall(34157382u);
Funcs.FUN_020185E8(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157382u)) {
return;
}
// The loop takes R7 - R0 * 10 as a table index and the returned R0 as the next value. If the call
// returns R7 / 10, then 345 yields indexes 5, 4 and 3.
L34: Scheduler.Cycles += CPUTiming.FetchCycles(34157376u, 11, true);
ctx.R1 = 10u;
uint _p5 = ctx.R0 * ctx.R1;
ctx.R1 = _p5;
ctx.R1 = ctx.R7 - ctx.R1;
ctx.R2 = ctx.R1 << 1;
ctx.R1 = Loads.Word(ctx.R13 + 4);
ctx.R7 = ctx.R0;
ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
// Looked-up halfwords are stored at ascending scratch addresses in the order produced.
Memory.Write16(ctx.R5, (ushort)ctx.R1);
ctx.R5 = ctx.R5 + 2u;
// Because the test comes after the store, a value of 0 still stores one entry. The scratch area
// has room for 8 halfwords.
uint _cmp26 = ctx.R0;
ctx.Z = _cmp26 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157374u, true);
goto L33;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157376u, 2, true);
// R0 marks the scratch start as the lower bound while R5 walks back down from the last stored
// entry.
ctx.R0 = ctx.R13 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(34157426u, true);
goto L37;
L35: Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 3, true);
Recomp.NoteBlock(ctx, 34157408u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157408u);
}
// Output loop body: returns 1 without writing if the output is full.
ctx.R2 = Loads.Word(ctx.R4);
uint _lhs24 = ctx.R2;
uint _rhs23 = ctx.R6;
uint _cmp27 = _lhs24 - _rhs23;
ctx.Z = _cmp27 == 0;
ctx.C = _lhs24 >= _rhs23;
ctx.V = (int)((_lhs24 ^ _rhs23) & (_lhs24 ^ _cmp27)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157416u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L36: Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 5, true);
ctx.R1 = ctx.R2 + 2;
// R5 is decremented before the read, so entries come out in reverse of storage order; for 345 the
// indexes come out as 3, 4 and 5.
ctx.R5 = ctx.R5 - 2u;
Memory.Write32(ctx.R4, ctx.R1);
ctx.R1 = Loads.Halfword(ctx.R5);
Memory.Write16(ctx.R2, (ushort)ctx.R1);
L37: Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 2, true);
// The loop continues while R5 is above the scratch start as unsigned (C set and Z clear), and
// stops once every stored entry is emitted.
uint _lhs25 = ctx.R5;
uint _rhs24 = ctx.R0;
uint _cmp28 = _lhs25 - _rhs24;
ctx.Z = _cmp28 == 0;
ctx.C = _lhs25 >= _rhs24;
ctx.V = (int)((_lhs25 ^ _rhs24) & (_lhs25 ^ _cmp28)) < 0;
if (ctx.C && !ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157408u, true);
goto L35;
}
L38: Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
L39: Scheduler.Cycles += CPUTiming.FetchCycles(34157408u, 4, true) + CPUTiming.FetchCycles(34157440u, 2, true);
// L39 path: the index is the halfword at record+4. R7 holds 35251576, whose word at offset 36 is
// used as a limit.
ctx.R5 = Loads.Halfword(ctx.R0 + 4);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157572u);
ctx.R7 = 35251576;
Memory.Write32(ctx.R13 + 20, ctx.R5);
// A non-negative limit skips setup. A negative one makes the routine compute and store it first.
ctx.R0 = Loads.Word(ctx.R7 + 36);
uint _lhs26 = ctx.R0;
uint _rhs25 = 0u;
uint _cmp29 = _lhs26 - _rhs25;
ctx.N = (int)_cmp29 < 0;
ctx.C = _lhs26 >= _rhs25;
ctx.V = (int)((_lhs26 ^ _rhs25) & (_lhs26 ^ _cmp29)) < 0;
if (ctx.N == ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157474u, true);
goto L43;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157440u, 5, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157576u);
// Setup calls FUN_0202D894 with R0 = 35251452, R1 = the word at 35251576+40, and R2 = 0, then
// calls FUN_0202E0AC on the same address.
ctx.R0 = 35251452;
ctx.R1 = Loads.Word(ctx.R7 + 40);
uint _rhs26 = 0u;
ctx.N = (int)_rhs26 < 0;
ctx.Z = _rhs26 == 0;
ctx.R2 = _rhs26;
Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
ctx.R14 = 34157455u;
Recomp.PushActiveCall(34157454u);
Funcs.FUN_0202D894(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157454u)) {
return;
}
L40: Scheduler.Cycles += CPUTiming.FetchCycles(34157440u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157576u);
ctx.R0 = 35251452;
Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
ctx.R14 = 34157461u;
Recomp.PushActiveCall(34157460u);
Funcs.FUN_0202E0AC(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157460u)) {
return;
}
L41: Scheduler.Cycles += CPUTiming.FetchCycles(34157440u, 3, true);
// FUN_020187F4 receives the R0 returned by FUN_0202E0AC and R1 = 12. Its result becomes the stored
// limit.
uint _rhs27 = 12u;
ctx.N = (int)_rhs27 < 0;
ctx.Z = _rhs27 == 0;
ctx.R1 = _rhs27;
Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
ctx.R14 = 34157467u;
Recomp.PushActiveCall(34157466u);
Funcs.FUN_020187F4(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157466u)) {
return;
}
L42: Scheduler.Cycles += CPUTiming.FetchCycles(34157440u, 3, true) + CPUTiming.FetchCycles(34157472u, 1, true);
// Once stored, the limit is non-negative on later runs only if this result is; FUN_0202E0AC is
// then called once more.
Memory.Write32(ctx.R7 + 36, ctx.R0);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157576u);
ctx.R0 = 35251452;
Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
ctx.R14 = 34157475u;
Recomp.PushActiveCall(34157474u);
Funcs.FUN_0202E0AC(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157474u)) {
return;
}
// Reloads the limit, now set on both paths, and compares the index against it as signed.
L43: Scheduler.Cycles += CPUTiming.FetchCycles(34157472u, 4, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157572u);
ctx.R0 = 35251576;
ctx.R0 = Loads.Word(ctx.R0 + 36);
uint _lhs27 = ctx.R5;
uint _rhs28 = ctx.R0;
uint _cmp30 = _lhs27 - _rhs28;
ctx.N = (int)_cmp30 < 0;
ctx.Z = _cmp30 == 0;
ctx.C = _lhs27 >= _rhs28;
ctx.V = (int)((_lhs27 ^ _rhs28) & (_lhs27 ^ _cmp30)) < 0;
// An index at or above the limit skips both read calls and goes straight to L45.
if (ctx.N == ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157504u, true);
goto L45;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157472u, 6, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34157576u);
ctx.R7 = 35251452;
ctx.R1 = 12u;
uint _lhs28 = ctx.R7;
uint _rhs29 = 0u;
uint _cmp31 = _lhs28 + _rhs29;
ctx.C = _cmp31 < _lhs28;
ctx.V = (int)((_lhs28 ^ _cmp31) & (_rhs29 ^ _cmp31)) < 0;
ctx.R0 = _cmp31;
// The offset is index * 12; for example, index 3 gives 36, passed to FUN_0202E128 with R0 =
// 35251452.
uint _p6 = ctx.R5 * ctx.R1;
ctx.R1 = _p6;
ctx.N = (int)_p6 < 0;
ctx.Z = _p6 == 0;
Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
ctx.R14 = 34157495u;
Recomp.PushActiveCall(34157494u);
Funcs.FUN_0202E128(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157494u)) {
return;
}
L44: Scheduler.Cycles += CPUTiming.FetchCycles(34157472u, 5, true);
uint _lhs29 = ctx.R7;
uint _rhs30 = 0u;
uint _cmp32 = _lhs29 + _rhs30;
ctx.C = _cmp32 < _lhs29;
ctx.V = (int)((_lhs29 ^ _cmp32) & (_rhs30 ^ _cmp32)) < 0;
ctx.R0 = _cmp32;
// FUN_0202E19C is given the same address, destination sp+8 and length 12. This fills the block
// that ends just below the index saved at sp+20.
ctx.R1 = ctx.R13 + 8u;
uint _rhs31 = 12u;
ctx.N = (int)_rhs31 < 0;
ctx.Z = _rhs31 == 0;
ctx.R2 = _rhs31;
Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
ctx.R14 = 34157505u;
Recomp.PushActiveCall(34157504u);
Funcs.FUN_0202E19C(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157504u)) {
return;
}
L45: Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 3, true);
// FUN_020750A0 receives the block at sp+8. Its returned R0 is the source for the copy loop at L49.
ctx.R0 = ctx.R13 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, true);
ctx.R14 = 34157511u;
Recomp.PushActiveCall(34157510u);
Funcs.FUN_020750A0(ctx);
    Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34157510u)) {
return;
}
L46: Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157530u, true);
goto L49;
L47: Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 3, true);
Recomp.NoteBlock(ctx, 34157512u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
Recomp.HandleEvents(ctx, 34157512u);
}
ctx.R2 = Loads.Word(ctx.R4);
uint _lhs30 = ctx.R2;
uint _rhs32 = ctx.R6;
uint _cmp33 = _lhs30 - _rhs32;
ctx.Z = _cmp33 == 0;
ctx.C = _lhs30 >= _rhs32;
ctx.V = (int)((_lhs30 ^ _rhs32) & (_lhs30 ^ _cmp33)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157520u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
}
L48: Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 5, true);
ctx.R1 = ctx.R2 + 2;
Memory.Write32(ctx.R4, ctx.R1);
ctx.R1 = Loads.Halfword(ctx.R0);
ctx.R0 = ctx.R0 + 2u;
Memory.Write16(ctx.R2, (ushort)ctx.R1);
L49: Scheduler.Cycles += CPUTiming.FetchCycles(34157504u, 3, true);
// Copies halfwords until a zero halfword appears. This path adds no suffix and returns 1.
ctx.R1 = Loads.Halfword(ctx.R0);
uint _lhs31 = ctx.R1;
uint _rhs33 = 0u;
uint _cmp34 = _lhs31 - _rhs33;
ctx.Z = _cmp34 == 0;
ctx.C = _lhs31 >= _rhs33;
ctx.V = (int)((_lhs31 ^ _rhs33) & (_lhs31 ^ _cmp34)) < 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34157512u, true);
goto L47;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34157536u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157540u, true);
goto L51;
// Reached only when the code matched none of 68, 73 or 78; it forwards to the 0 result at L31.
L50: Scheduler.Cycles += CPUTiming.FetchCycles(34157536u, 1, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34157360u, true);
goto L31;
// Common exit with result 1. It is also taken when the output fills part-way through.
L51: Scheduler.Cycles += CPUTiming.FetchCycles(34157536u, 1, true);
uint _val2 = 1u;
ctx.N = (int)_val2 < 0;
ctx.Z = _val2 == 0;
ctx.R0 = _val2;
L52: Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34157536u, 2, true);
// Releases the 264 bytes of locals, then restores R3 through R7 from the six saved words. The
// saved return address goes to _pc0 rather than R14.
ctx.R13 = ctx.R13 + 264;
uint _sp1 = ctx.R13;
uint _sa1 = _sp1;
ctx.R3 = Memory.Read32(_sa1);
ctx.R4 = Memory.Read32(_sa1 + 4);
ctx.R5 = Memory.Read32(_sa1 + 8);
ctx.R6 = Memory.Read32(_sa1 + 12);
ctx.R7 = Memory.Read32(_sa1 + 16);
uint _pc0 = Memory.Read32(_sa1 + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa1, 6, false);
ctx.R13 = _sp1 + 24;
Scheduler.Cycles += CPUTiming.JumpCycles(_pc0, (_pc0 & 1u) != 0);
// A return address equal to the caller's (ignoring bit 0) is a normal return and goes to L54.
if ((_pc0 & 4294967294u) == _cr) {
goto L54;
}
// Any other address is checked against this routine's own resume points by nested range tests, and
// a match jumps into the matching label.
uint ein = _pc0 & 4294967294u;
if (ein <= 34157246u) {
if (ein <= 34157118u) {
if (ein <= 34157072u) {
if (ein <= 34157036u) {
switch (ein) {
case 34157030u: goto L0;
case 34157036u: goto L1;
}
goto L53;
}
switch (ein) {
case 34157042u: goto L2;
case 34157050u: goto L3;
case 34157072u: goto L4;
}
goto L53;
}
if (ein <= 34157104u) {
switch (ein) {
case 34157078u: goto L5;
case 34157104u: goto L6;
}
goto L53;
}
switch (ein) {
case 34157112u: goto L7;
case 34157116u: goto L8;
case 34157118u: goto L9;
}
goto L53;
}
if (ein <= 34157164u) {
if (ein <= 34157150u) {
switch (ein) {
case 34157124u: goto L10;
case 34157150u: goto L11;
}
goto L53;
}
switch (ein) {
case 34157158u: goto L12;
case 34157162u: goto L13;
case 34157164u: goto L14;
}
goto L53;
}
if (ein <= 34157196u) {
switch (ein) {
case 34157188u: goto L16;
case 34157196u: goto L18;
}
goto L53;
}
switch (ein) {
case 34157204u: goto L19;
case 34157214u: goto L20;
case 34157246u: goto L21;
}
goto L53;
}
if (ein <= 34157374u) {
if (ein <= 34157308u) {
if (ein <= 34157266u) {
switch (ein) {
case 34157254u: goto L22;
case 34157266u: goto L23;
}
goto L53;
}
switch (ein) {
case 34157292u: goto L25;
case 34157300u: goto L27;
case 34157308u: goto L28;
}
goto L53;
}
if (ein <= 34157350u) {
switch (ein) {
case 34157318u: goto L29;
case 34157350u: goto L30;
}
goto L53;
}
switch (ein) {
case 34157360u: goto L31;
case 34157364u: goto L32;
case 34157374u: goto L33;
}
goto L53;
}
if (ein <= 34157432u) {
if (ein <= 34157416u) {
switch (ein) {
case 34157408u: goto L35;
case 34157416u: goto L36;
}
goto L53;
}
switch (ein) {
case 34157426u: goto L37;
case 34157430u: goto L38;
case 34157432u: goto L39;
}
goto L53;
}
if (ein <= 34157512u) {
switch (ein) {
case 34157474u: goto L43;
case 34157504u: goto L45;
case 34157512u: goto L47;
}
goto L53;
}
switch (ein) {
case 34157520u: goto L48;
case 34157530u: goto L49;
}
switch (ein) {
case 34157538u: goto L50;
case 34157539u: goto L53;
case 34157540u: goto L51;
case 34157541u: goto L53;
case 34157542u: goto L52;
}
// Unsigned subtraction turns addresses below 34156990 into large values, so one comparison selects
// the range 34156990 to 34157579. An address inside that range that is not a label raises a jump
// error.
L53:
if ((_pc0 & 4294967294u) - 34156990u < 590u) {
throw Recomp.JumpError("FUN_020931BC", 34157544u, _pc0);
}
// Addresses outside the routine go to IndirectJump. TailJump then receives the R14 value captured
// before that jump, together with the caller's return address.
uint _lr0 = ctx.R14;
Recomp.IndirectJump(ctx, _pc0);
Recomp.TailJump(ctx, _lr0, _cr);
// The CPSR Thumb bit (bit 5) is set from bit 0 of the return address.
L54:
ctx.WriteCPSR(ctx.CPSR & 4294967263u | (_pc0 & 1u) << 5, 255);
}
    }
}
