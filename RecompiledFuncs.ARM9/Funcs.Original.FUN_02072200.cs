/*
 * Runs a guest ARM routine on the registers in RecompContext. It saves R4–R7 and LR, reserves a
 * 36-byte frame and has FUN_02019D10 fill a three-word table at SP+0x18. It then copies three
 * words from the R1 argument into the object at R0 and branches on bit 0 of the byte at
 * object+0x48. When that bit is set, it writes per-slot fields into 80-byte elements starting at
 * object+0x600, calls FUN_02071A78 for each slot and clears the bit; when it is clear, it calls
 * function pointers held by the elements and then rewrites at most one slot whose stored halfword
 * differs. Each direct call is bracketed by PushActiveCall/PopActiveCall so an unwind can re-enter
 * at the matching label, and cycles are charged to ARM9.Scheduler throughout.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using ARM9 = NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// On entry R0 is the object pointer (kept in R5), R1 points at three words that are copied into
/// it, R13 is the stack pointer and R14 the return address.
/// </summary>
public static void FUN_02072200(RecompContext ctx) {
	Recomp.NoteEntry(0x02072200);
	// Return address with the Thumb bit cleared, captured before any call overwrites R14; the
	// epilogue compares the popped LR against it to recognise a normal return.
	uint target = ctx.R14 & 0xFFFFFFFE;
	// While an unwind is being resumed, control re-enters at the first label whose address
	// TakePendingResume claims, skipping the prologue; each listed address has a label below.
	if(Recomp.HasPendingResume) {
		if(Recomp.TakePendingResume(0x02072210)) goto L_02072210;
		if(Recomp.TakePendingResume(0x02072226)) goto L_02072226;
		if(Recomp.TakePendingResume(0x02072236)) goto L_02072236;
		if(Recomp.TakePendingResume(0x02072238)) goto L_02072238;
		if(Recomp.TakePendingResume(0x02072240)) goto L_02072240;
		if(Recomp.TakePendingResume(0x0207227e)) goto L_0207227e;
		if(Recomp.TakePendingResume(0x020722be)) goto L_020722be;
		if(Recomp.TakePendingResume(0x020722ce)) goto L_020722ce;
		if(Recomp.TakePendingResume(0x020722de)) goto L_020722de;
		if(Recomp.TakePendingResume(0x020722ec)) goto L_020722ec;
		if(Recomp.TakePendingResume(0x020722f8)) goto L_020722f8;
		if(Recomp.TakePendingResume(0x020722fa)) goto L_020722fa;
		if(Recomp.TakePendingResume(0x02072302)) goto L_02072302;
		if(Recomp.TakePendingResume(0x0207230c)) goto L_0207230c;
		if(Recomp.TakePendingResume(0x0207233c)) goto L_0207233c;
		if(Recomp.TakePendingResume(0x02072346)) goto L_02072346;
		if(Recomp.TakePendingResume(0x02072384)) goto L_02072384;
		if(Recomp.TakePendingResume(0x0207238a)) goto L_0207238a;
		if(Recomp.TakePendingResume(0x0207238c)) goto L_0207238c;
		if(Recomp.TakePendingResume(0x02072392)) goto L_02072392;
		if(Recomp.TakePendingResume(0x02072396)) goto L_02072396;
	}
	// Charges fetch cycles for the block, then lets the scheduler handle due events before guest
	// state changes; the loop heads repeat this pattern.
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072200, 8, true);
	Recomp.NoteBlock(ctx, 0x02072200);
	if(ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072200);
	// Pushes R4–R7 and LR as five consecutive words below the incoming SP, lowest register at the
	// lowest address, matching the layout the epilogue reads back. Example: with SP = 0x1000, R4
	// goes to 0xFEC and LR to 0xFFC.
	uint r13_orig = ctx.R13;
	uint ptr1 = r13_orig - 20;
	Memory.Write32(ptr1, ctx.R4);
	Memory.Write32(ptr1 + 4, ctx.R5);
	Memory.Write32(ptr1 + 8, ctx.R6);
	Memory.Write32(ptr1 + 12, ctx.R7);
	Memory.Write32(ptr1 + 16, ctx.R14);
	ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr1, 5, true);
	ctx.R13 = r13_orig - 20;
	// Reserves 36 more bytes: offsets 0 to 0x14 hold six words used by the set-bit loop, and 0x18
	// to 0x23 hold the three-entry table.
	ctx.R13 -= 36;
	ctx.R5 = ctx.R0;
	// Adding zero copies R1 into R4 while updating flags; with a zero operand C and V always come
	// out false.
	uint lhs0 = ctx.R1;
	uint rhs0 = 0;
	uint sum0 = lhs0 + rhs0;
	ctx.C = (sum0 < (lhs0));
	ctx.V = (((lhs0 ^ sum0) & (rhs0 ^ sum0)) >> 31) != 0;
	ctx.R4 = sum0;
	// FUN_02019D10 gets R0 = SP+0x18 and R1 = 12, the byte size of the three-word table that both
	// later loops index by slot number.
	ctx.R0 = ctx.R13 + 0x18;
	uint cmp = 12;
	ctx.N = (((int)(cmp)) < 0);
	ctx.Z = (cmp == 0);
	ctx.R1 = cmp;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019d10, true);
	// R14 gets the resume address with bit 0 set; if an unwind is in progress after the call and
	// TryResumeAt declines this address, the method returns at once.
	ctx.R14 = 0x02072211;
	Recomp.PushActiveCall(0x02072210);
	Funcs.FUN_02019D10(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072210)) return;
L_02072210:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072200, 8, true) + CPUTiming.FetchCycles(0x02072220, 3, true);
	// Copies the three words at R4 (the original R1) to R5+0x4C, +0x50 and +0x54, then calls
	// FUN_02031E1C with R0 = the word at R5+0xC and R1 = R5+0x4C.
	ctx.R0 = Loads.Word(ctx.R4);
	ctx.R1 = ctx.R5;
	Memory.Write32(ctx.R5 + 0x4C, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R4 + 0x4);
	uint lhs1 = ctx.R1;
	uint rhs1 = 0x4C;
	uint sum1 = lhs1 + rhs1;
	ctx.N = (((int)(sum1)) < 0);
	ctx.Z = (sum1 == 0);
	ctx.C = (sum1 < (lhs1));
	ctx.V = (((lhs1 ^ sum1) & (rhs1 ^ sum1)) >> 31) != 0;
	ctx.R1 = sum1;
	Memory.Write32(ctx.R5 + 0x50, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R4 + 0x8);
	Memory.Write32(ctx.R5 + 0x54, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R5 + 0xC);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02031e1c, false);
	ctx.R14 = 0x02072227;
	Recomp.PushActiveCall(0x02072226);
	Funcs.FUN_02031E1C(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072226)) return;
L_02072226:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072220, 6, true);
	// Isolates bit 0 of the byte at R5+0x48 by shifting it to bit 31 and back; R2 becomes 1 if
	// set, else 0, and is the third argument to FUN_02072058 beside R0 = R5 and R1 = the table.
	ctx.R0 = ctx.R5;
	ctx.R0 += 0x48;
	ctx.R0 = Memory.Read8(ctx.R0);
	ctx.R0 <<= 31;
	uint cmp1 = ctx.R0 >> 31;
	ctx.Z = (cmp1 == 0);
	ctx.R0 = cmp1;
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072236, true);
		goto L_02072236;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072220, 2, true);
	ctx.R2 = 1;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072238, true);
	goto L_02072238;
L_02072236:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072220, 1, true);
	ctx.R2 = 0;
L_02072238:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072220, 4, true);
	uint lhs2 = ctx.R5;
	uint rhs2 = 0;
	uint sum2 = lhs2 + rhs2;
	ctx.N = (((int)(sum2)) < 0);
	ctx.Z = (sum2 == 0);
	ctx.C = (sum2 < (lhs2));
	ctx.V = (((lhs2 ^ sum2) & (rhs2 ^ sum2)) >> 31) != 0;
	ctx.R0 = sum2;
	ctx.R1 = ctx.R13 + 0x18;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072058, true);
	ctx.R14 = 0x02072241;
	Recomp.PushActiveCall(0x02072240);
	Funcs.FUN_02072058(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072240)) return;
L_02072240:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072240, 6, true);
	// The bit is read again after FUN_02072058 returns, so a change made by that call decides the
	// path: set continues below, clear goes to L_020722de.
	ctx.R0 = ctx.R5;
	ctx.R0 += 0x48;
	ctx.R0 = Memory.Read8(ctx.R0);
	ctx.R0 <<= 31;
	uint cmp2 = ctx.R0 >> 31;
	ctx.Z = (cmp2 == 0);
	ctx.R0 = cmp2;
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020722de, true);
		goto L_020722de;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072240, 10, true) + CPUTiming.FetchCycles(0x02072260, 15, true);
	// Builds offsets from 6 << 8 = 0x600 and stores them in the frame: SP+0x14 = R5+0x600, SP+0x10
	// = 0x64C, SP+0xC = 0x618, SP+8 = 0x5F8, SP+4 = 0x6F0, and finally SP = 0x5F8, replacing the
	// 0x600 each step reloaded. R4 = 0 starts the slot counter.
	ctx.R0 = 6;
	ctx.R0 <<= 8;
	Memory.Write32(ctx.R13, ctx.R0);
	ctx.R0 = ctx.R5 + ctx.R0;
	Memory.Write32(ctx.R13 + 0x14, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13);
	ctx.R4 = 0;
	Memory.Write32(ctx.R13 + 0x10, ctx.R0);
	ctx.R0 += 0x4C;
	Memory.Write32(ctx.R13 + 0x10, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13);
	Memory.Write32(ctx.R13 + 0xC, ctx.R0);
	ctx.R0 += 0x18;
	Memory.Write32(ctx.R13 + 0xC, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13);
	Memory.Write32(ctx.R13 + 0x8, ctx.R0);
	ctx.R0 -= 8;
	Memory.Write32(ctx.R13 + 0x8, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13);
	Memory.Write32(ctx.R13 + 0x4, ctx.R0);
	ctx.R0 += 0xF0;
	Memory.Write32(ctx.R13 + 0x4, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13);
	ctx.R0 -= 8;
	Memory.Write32(ctx.R13, ctx.R0);
L_0207227e:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072260, 1, true) + CPUTiming.FetchCycles(0x02072280, 4, true);
	Recomp.NoteBlock(ctx, 0x0207227e);
	if(ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207227e);
	// Reads table[R4]; a null entry skips straight to the increment.
	ctx.R0 = ctx.R4 << 2;
	ctx.R1 = ctx.R13 + 0x18;
	ctx.R2 = Loads.Word(ctx.R1 + ctx.R0);
	uint v = ctx.R2;
	ctx.Z = (v == 0);
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020722be, true);
		goto L_020722be;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072280, 12, true) + CPUTiming.FetchCycles(0x020722a0, 15, true);
	// A non-null entry holds a halfword index, a halfword value and data at entry+4. With index 2,
	// R7 = 160: entry+4 goes to R5+0x6EC, R5 itself to R5+0x6B8 and the value to R5+0x5FC.
	// FUN_02071A78 then gets R0 = R5+0x6A0, R1 = the word at R5+0x6F8 and R2 = the value just
	// stored.
	ctx.R1 = Loads.Halfword(ctx.R2);
	ctx.R3 = 80;
	ctx.R7 = ctx.R1;
	uint mulResult = ctx.R3 * ctx.R7;
	ctx.R7 = mulResult;
	ctx.R3 = ctx.R2 + 4;
	ctx.R2 = Loads.Word(ctx.R13 + 0x10);
	ctx.R6 = ctx.R5 + ctx.R7;
	Memory.Write32(ctx.R6 + ctx.R2, ctx.R3);
	ctx.R2 = Loads.Word(ctx.R13 + 0xC);
	ctx.R3 = ctx.R13 + 0x18;
	Memory.Write32(ctx.R6 + ctx.R2, ctx.R5);
	ctx.R2 = ctx.R1 << 1;
	ctx.R0 = Loads.Word(ctx.R3 + ctx.R0);
	ctx.R2 = ctx.R5 + ctx.R2;
	ctx.R3 = Loads.Halfword(ctx.R0 + 2);
	ctx.R0 = Loads.Word(ctx.R13 + 0x8);
	ctx.R1 = ctx.R1 << 2;
	Memory.Write16(ctx.R2 + ctx.R0, (ushort)(ctx.R3));
	ctx.R3 = ctx.R5 + ctx.R1;
	ctx.R1 = Loads.Word(ctx.R13 + 0x4);
	ctx.R0 = Loads.Word(ctx.R13 + 0x14);
	ctx.R1 = Loads.Word(ctx.R3 + ctx.R1);
	ctx.R3 = Loads.Word(ctx.R13);
	uint lhs3 = ctx.R0;
	uint rhs3 = ctx.R7;
	uint sum3 = lhs3 + rhs3;
	ctx.N = (((int)(sum3)) < 0);
	ctx.Z = (sum3 == 0);
	ctx.C = (sum3 < (lhs3));
	ctx.V = (((lhs3 ^ sum3) & (rhs3 ^ sum3)) >> 31) != 0;
	ctx.R0 = sum3;
	ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R3);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02071a78, true);
	ctx.R14 = 0x020722bf;
	Recomp.PushActiveCall(0x020722be);
	Funcs.FUN_02071A78(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020722be)) return;
L_020722be:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722a0, 1, true) + CPUTiming.FetchCycles(0x020722c0, 4, true);
	// Increments R4 truncated to 16 bits and loops while it is below 3 (unsigned), so slots 0, 1
	// and 2 are each visited once.
	ctx.R0 = ctx.R4 + 1;
	ctx.R0 <<= 16;
	ctx.R4 = ctx.R0 >> 16;
	uint counter = ctx.R4;
	uint limit = 3;
	ctx.C = (counter >= limit);
	if(!ctx.C) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207227e, true);
		goto L_0207227e;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722c0, 3, true);
	// After the loop FUN_020723A4 is called with R0 = R5.
	uint lhs4 = ctx.R5;
	uint rhs4 = 0;
	uint sum4 = lhs4 + rhs4;
	ctx.N = (((int)(sum4)) < 0);
	ctx.Z = (sum4 == 0);
	ctx.C = (sum4 < (lhs4));
	ctx.V = (((lhs4 ^ sum4) & (rhs4 ^ sum4)) >> 31) != 0;
	ctx.R0 = sum4;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020723a4, true);
	ctx.R14 = 0x020722cf;
	Recomp.PushActiveCall(0x020722ce);
	Funcs.FUN_020723A4(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020722ce)) return;
L_020722ce:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722c0, 8, true);
	// Clears only bit 0 of the byte at R5+0x48 and keeps the other bits. R5 is left at R5+0x48 for
	// the store, and the epilogue reloads R5 from the stack.
	ctx.R0 = ctx.R5;
	ctx.R0 += 0x48;
	ctx.R1 = Memory.Read8(ctx.R0);
	ctx.R0 = 1;
	uint lhs5 = ctx.R5;
	uint rhs5 = 72;
	uint sum5 = lhs5 + rhs5;
	ctx.C = (sum5 < (lhs5));
	ctx.V = (((lhs5 ^ sum5) & (rhs5 ^ sum5)) >> 31) != 0;
	ctx.R5 = sum5;
	uint mask = ctx.R0;
	mask = ~mask;
	uint cleared = ctx.R1 & mask;
	ctx.N = (((int)(cleared)) < 0);
	ctx.Z = (cleared == 0);
	ctx.R1 = cleared;
	Memory.Write8(ctx.R5, (byte)(ctx.R1));
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072396, true);
	goto L_02072396;
L_020722de:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722c0, 1, true) + CPUTiming.FetchCycles(0x020722e0, 6, true);
	// Clear-bit path: R6 = R5+0x600 is the first 80-byte element and R4 counts elements. R0 starts
	// at 1 so the first loop test passes.
	ctx.R1 = 6;
	ctx.R1 <<= 8;
	ctx.R0 = 1;
	ctx.R4 = 0;
	ctx.R6 = ctx.R5 + ctx.R1;
	ctx.R7 = 80;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020722fa, true);
	goto L_020722fa;
L_020722ec:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722e0, 6, true);
	Recomp.NoteBlock(ctx, 0x020722ec);
	if(ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020722ec);
	// The element address is R6 + R4*80 (R4 = 1 gives R5+0x650). Its first word points to a table,
	// and the word at +0x18 of that table is called through LookupFunc with R0 = the element; the
	// returned R0 feeds the loop test.
	ctx.R0 = ctx.R4;
	uint mulResult1 = ctx.R7 * ctx.R0;
	ctx.R0 = mulResult1;
	uint lhs6 = ctx.R6;
	uint rhs6 = ctx.R0;
	uint sum6 = lhs6 + rhs6;
	ctx.N = (((int)(sum6)) < 0);
	ctx.Z = (sum6 == 0);
	ctx.C = (sum6 < (lhs6));
	ctx.V = (((lhs6 ^ sum6) & (rhs6 ^ sum6)) >> 31) != 0;
	ctx.R0 = sum6;
	ctx.R1 = Loads.Word(ctx.R0);
	ctx.R1 = Loads.Word(ctx.R1 + 0x18);
	uint callTarget = ctx.R1;
	ctx.R14 = (0x020722f9);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
	ctx.R14 = 0x020722f9;
	Recomp.LookupFunc(callTarget).Invoke(ctx);
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020722f8)) return;
L_020722f8:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722e0, 1, true);
	ctx.R4 += 1;
L_020722fa:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722e0, 2, true);
	// Loops while the last call returned nonzero and R4 < 3 as a signed compare (N != V); a zero
	// return stops the loop early.
	uint v3 = ctx.R0;
	ctx.Z = (v3 == 0);
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072302, true);
		goto L_02072302;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020722e0, 1, true) + CPUTiming.FetchCycles(0x02072300, 1, true);
	uint v4 = ctx.R4;
	uint b6 = 3;
	uint t1 = v4 - b6;
	ctx.N = (((int)(t1)) < 0);
	ctx.V = (((v4 ^ b6) & (v4 ^ t1)) >> 31) != 0;
	if(ctx.N != ctx.V) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020722ec, true);
		goto L_020722ec;
	}
	}
L_02072302:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072300, 2, true);
	// A zero from any element call ends the routine here. Only after three nonzero returns does
	// the slot scan run, with R3 = 0 and R0 = 0x5F8 taken from a literal word whose read is
	// charged separately.
	uint v5 = ctx.R0;
	uint b7 = 0;
	uint t2 = v5 - b7;
	ctx.N = (((int)(t2)) < 0);
	ctx.Z = (t2 == 0);
	ctx.C = (v5 >= (b7));
	ctx.V = (((v5 ^ b7) & (v5 ^ t2)) >> 31) != 0;
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072396, true);
		goto L_02072396;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072300, 3, true);
	ctx.R3 = 0;
	ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207239c);
	ctx.R0 = 0x5f8;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072392, true);
	goto L_02072392;
L_0207230c:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072300, 5, true);
	Recomp.NoteBlock(ctx, 0x0207230c);
	if(ARM9.Scheduler.Cycles >= ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207230c);
	// Scans table slots 0 to 2 with R3; null entries go to the increment.
	ctx.R6 = ctx.R3 << 2;
	ctx.R1 = ctx.R13 + 0x18;
	ctx.R2 = Loads.Word(ctx.R1 + ctx.R6);
	uint entry = ctx.R2;
	ctx.Z = (entry == 0);
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207238c, true);
		goto L_0207238c;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072300, 5, true) + CPUTiming.FetchCycles(0x02072320, 2, true);
	// Compares the entry's value halfword with the one already stored at R5+0x5F8+index*2 (index 1
	// reads R5+0x5FA). Equal values leave the slot as it is, and the scan moves on.
	ctx.R4 = Loads.Halfword(ctx.R2);
	ctx.R2 = Loads.Halfword(ctx.R2 + 0x02);
	ctx.R1 = ctx.R4 << 1;
	ctx.R1 = ctx.R5 + ctx.R1;
	ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
	uint diff = ctx.R1 - ctx.R2;
	ctx.Z = (diff == (0));
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207238c, true);
		goto L_0207238c;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072320, 2, true);
	// A stored halfword of zero skips both teardown calls and goes straight to rewriting the slot.
	uint state = ctx.R1;
	ctx.Z = (state == 0);
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072346, true);
		goto L_02072346;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072320, 10, true);
	// R7 = R5+0x600+index*80 is the element. The word at offset 0 of the table its first word
	// points to is called through LookupFunc with R0 = the element. Afterwards FUN_02071A30 gets
	// the same element unless R7 reads as zero.
	ctx.R0 = 6;
	ctx.R0 <<= 8;
	ctx.R1 = ctx.R5 + ctx.R0;
	ctx.R0 = 80;
	uint mulResult3 = ctx.R4 * ctx.R0;
	ctx.R0 = mulResult3;
	ctx.R7 = ctx.R1 + ctx.R0;
	uint lhs7 = ctx.R7;
	uint rhs7 = 0;
	uint sum7 = lhs7 + rhs7;
	ctx.N = (((int)(sum7)) < 0);
	ctx.Z = (sum7 == 0);
	ctx.C = (sum7 < (lhs7));
	ctx.V = (((lhs7 ^ sum7) & (rhs7 ^ sum7)) >> 31) != 0;
	ctx.R0 = sum7;
	ctx.R1 = Loads.Word(ctx.R0);
	ctx.R1 = Loads.Word(ctx.R1);
	uint callTarget1 = ctx.R1;
	ctx.R14 = (0x0207233d);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
	ctx.R14 = 0x0207233d;
	Recomp.LookupFunc(callTarget1).Invoke(ctx);
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207233c)) return;
L_0207233c:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072320, 2, true);
	uint slot = ctx.R7;
	ctx.Z = (slot == 0);
	if(ctx.Z) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072346, true);
		goto L_02072346;
	}
	}
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072340, 3, true);
	uint lhs8 = ctx.R7;
	uint rhs8 = 0;
	uint sum8 = lhs8 + rhs8;
	ctx.N = (((int)(sum8)) < 0);
	ctx.Z = (sum8 == 0);
	ctx.C = (sum8 < (lhs8));
	ctx.V = (((lhs8 ^ sum8) & (rhs8 ^ sum8)) >> 31) != 0;
	ctx.R0 = sum8;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02071a30, true);
	ctx.R14 = 0x02072347;
	Recomp.PushActiveCall(0x02072346);
	Funcs.FUN_02071A30(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072346)) return;
L_02072346:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072340, 13, true) + CPUTiming.FetchCycles(0x02072360, 16, true) + CPUTiming.FetchCycles(0x02072380, 2, true);
	// Rewrites the slot the same way the set-bit loop does, with offsets derived from R1 = 0x64C:
	// 0x64C-52 = 0x618, 0x64C-84 = 0x5F8, 0x64C-76 = 0x600 and 0x64C+0xA4 = 0x6F0. FUN_02071AF0
	// gets R0 = the element, R1 = the word at R5+0x6F0+index*4 and R2 = the new value.
	ctx.R0 = 80;
	ctx.R3 = ctx.R4;
	uint mulResult5 = ctx.R0 * ctx.R3;
	ctx.R3 = mulResult5;
	ctx.R0 = ctx.R13 + 0x18;
	ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
	ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020723a0);
	ctx.R1 = 0x64c;
	ctx.R0 += 4;
	ctx.R2 = ctx.R5 + ctx.R3;
	Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
	ctx.R0 = ctx.R1;
	ctx.R0 -= 52;
	Memory.Write32(ctx.R2 + ctx.R0, ctx.R5);
	ctx.R0 = ctx.R1;
	ctx.R0 -= 84;
	ctx.R2 = ctx.R5 + ctx.R0;
	ctx.R0 = ctx.R13 + 0x18;
	ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
	ctx.R7 = ctx.R4 << 1;
	// R6 takes the value halfword once its last use as the table offset, just above, is done.
	ctx.R6 = Loads.Halfword(ctx.R0 + 0x2);
	ctx.R0 = ctx.R1;
	ctx.R0 -= 76;
	Memory.Write16(ctx.R2 + ctx.R7, (ushort)(ctx.R6));
	ctx.R2 = ctx.R4 << 2;
	ctx.R0 = ctx.R5 + ctx.R0;
	ctx.R2 = ctx.R5 + ctx.R2;
	ctx.R1 = ctx.R1 + 0xa4;
	ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
	ctx.R0 = ctx.R0 + ctx.R3;
	uint lhs9 = ctx.R6;
	uint rhs9 = 0;
	uint sum9 = lhs9 + rhs9;
	ctx.N = (((int)(sum9)) < 0);
	ctx.Z = (sum9 == 0);
	ctx.C = (sum9 < (lhs9));
	ctx.V = (((lhs9 ^ sum9) & (rhs9 ^ sum9)) >> 31) != 0;
	ctx.R2 = sum9;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02071af0, true);
	ctx.R14 = 0x02072385;
	Recomp.PushActiveCall(0x02072384);
	Funcs.FUN_02071AF0(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02072384)) return;
L_02072384:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072380, 3, true);
	// FUN_020723A4 runs with R0 = R5, then the routine exits without resuming the scan, so at most
	// one differing slot is rewritten per call.
	uint lhs10 = ctx.R5;
	uint rhs10 = 0;
	uint sum10 = lhs10 + rhs10;
	ctx.N = (((int)(sum10)) < 0);
	ctx.Z = (sum10 == 0);
	ctx.C = (sum10 < (lhs10));
	ctx.V = (((lhs10 ^ sum10) & (rhs10 ^ sum10)) >> 31) != 0;
	ctx.R0 = sum10;
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020723a4, true);
	ctx.R14 = 0x0207238b;
	Recomp.PushActiveCall(0x0207238a);
	Funcs.FUN_020723A4(ctx);
	Recomp.PopActiveCall();
	if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207238a)) return;
L_0207238a:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072380, 1, true);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02072396, true);
	goto L_02072396;
L_0207238c:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072380, 3, true);
	// 16-bit increment of the slot counter; the unsigned test below loops while R3 < 3.
	ctx.R1 = ctx.R3 + 1;
	ctx.R1 <<= 16;
	ctx.R3 = ctx.R1 >> 16;
L_02072392:
	ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02072380, 2, true);
	uint v6 = ctx.R3;
	uint b12 = 3;
	uint diff1 = v6 - b12;
	ctx.N = (((int)(diff1)) < 0);
	ctx.Z = (diff1 == 0);
	ctx.C = (v6 >= (b12));
	ctx.V = (((v6 ^ b12) & (v6 ^ diff1)) >> 31) != 0;
	if(!ctx.C) {
	{
		ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0207230c, true);
		goto L_0207230c;
	}
	}
L_02072396:
	ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02072380, 2, true);
	// Frees the 36-byte frame, reloads R4–R7 and the saved LR from the five pushed words and drops
	// those 20 bytes, returning SP to its value on entry.
	uint sp2 = ctx.R13 + 36;
	ctx.R13 = sp2;
	uint sp = sp2;
	ctx.R4 = Memory.Read32(sp);
	ctx.R5 = Memory.Read32(sp + 4);
	ctx.R6 = Memory.Read32(sp + 8);
	ctx.R7 = Memory.Read32(sp + 12);
	uint v8 = Memory.Read32(sp + 16);
	ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 5, false);
	ctx.R13 = (sp2 + 20);
	ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(v8, (v8 & 1) != 0);
	// Normal return: the popped LR matches the entry R14, so only the Thumb bit is updated. A
	// popped address on a label inside this routine jumps there. One in 0x02072202 up to
	// 0x020723A4 without a label raises JumpError, and any other address goes to IndirectJump
	// followed by TailJump.
	if((v8 & ~(uint)(1)) == (target)) {
	 goto epilogue;
	}
	switch(v8 & ~(uint)(1)) {
	case 0x02072236: goto L_02072236;
	case 0x02072238: goto L_02072238;
	case 0x0207227e: goto L_0207227e;
	case 0x020722be: goto L_020722be;
	case 0x020722de: goto L_020722de;
	case 0x020722ec: goto L_020722ec;
	case 0x020722f8: goto L_020722f8;
	case 0x020722fa: goto L_020722fa;
	case 0x02072302: goto L_02072302;
	case 0x0207230c: goto L_0207230c;
	case 0x0207233c: goto L_0207233c;
	case 0x02072346: goto L_02072346;
	case 0x0207238c: goto L_0207238c;
	case 0x02072392: goto L_02072392;
	case 0x02072396: goto L_02072396;
	}
	if((v8 & ~(uint)(1)) >= 0x02072202 && (v8 & ~(uint)(1)) < 0x020723a4) {
		throw Recomp.JumpError("FUN_02072200", 0x02072398, v8);
	}
	var oldLinkReg = ctx.R14;
	Recomp.IndirectJump(ctx, (v8));
	Recomp.TailJump(ctx, oldLinkReg, target);
// Copies bit 0 of the popped return word into CPSR bit 5, the Thumb bit, and leaves the other CPSR bits as they are.
epilogue:
	ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((v8 & 0x1) << 5), 0xff); }
}
}
