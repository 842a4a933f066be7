/*
 * Fills in a guest object whose address arrives in R0, and returns that same address in R0. R0–R3
 * are kept in R4–R7 across a chain of guest calls. The object's fields come from those registers,
 * from three words the caller left on its stack, and from values the calls return. One call goes
 * through a function address read via the object stored at offset 44. As in the other routine,
 * direct call sites can be resumed by address, and the epilogue can re-enter at internal labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs.Original;
namespace RecompiledFuncs.ARM9;

public partial class Funcs
{
public static partial class Original
{
public static void FUN_020D3AE8(RecompContext ctx) // 020d3ae8h Overlay 31
{
	Recomp.NoteEntry(34421480);
	var fnAddr = ctx.R14 & ~1u;
	// Each pending resume address maps to the label just after its call, skipping the prologue.
	if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34421496)) goto L_020D3AF8; if (Recomp.TakePendingResume(34421512)) goto L_020D3B08; if (Recomp.TakePendingResume(34421538)) goto L_020D3B22; if (Recomp.TakePendingResume(34421556)) goto L_020D3B34; if (Recomp.TakePendingResume(34421562)) goto L_020D3B3A; if (Recomp.TakePendingResume(34421606)) goto L_020D3B66; if (Recomp.TakePendingResume(34421608)) goto L_020D3B68; if (Recomp.TakePendingResume(34421622)) goto L_020D3B76; if (Recomp.TakePendingResume(34421638)) goto L_020D3B86; if (Recomp.TakePendingResume(34421648)) goto L_020D3B90; }
	Scheduler.Cycles += CPUTiming.FetchCycles(34421472, 8, true);
	Recomp.NoteBlock(ctx, 34421480);
	if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421480);
	uint r13 = ctx.R13;
	// There are two 24-byte steps: the first holds the six saved registers, the second is scratch
	// space at the new R13 for outgoing stack arguments. Afterwards, the caller's stack words
	// begin at R13+48.
	uint r13_2 = r13 - 24;
	Memory.Write32(r13_2, ctx.R3);
	Memory.Write32(r13_2 + 4, ctx.R4);
	Memory.Write32(r13_2 + 8, ctx.R5);
	Memory.Write32(r13_2 + 12, ctx.R6);
	Memory.Write32(r13_2 + 16, ctx.R7);
	Memory.Write32(r13_2 + 20, ctx.R14);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 6, true);
	ctx.R13 = r13 - 24;
	ctx.R13 = ctx.R13 - 24;
	ctx.R4 = ctx.R0;
	ctx.R5 = ctx.R1;
	ctx.R6 = ctx.R2;
	uint r0 = ctx.R3;
	uint r2 = (uint)0;
	uint result = r0 + r2;
	ctx.N = (Int32)result < 0;
	ctx.Z = result == 0;
	ctx.C = (UInt32)result < r0;
	ctx.V = (((r0 ^ result) & (r2 ^ result)) & 0x80000000) != 0;
	ctx.R7 = result;
	Scheduler.Cycles += CPUTiming.JumpCycles(33706132, true);
	ctx.R14 = 34421497;
	Recomp.PushActiveCall(34421496);
	Funcs.FUN_02025094(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421496)) return;
	L_020D3AF8:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421472, 4, true) + CPUTiming.FetchCycles(34421504, 1, true);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(34421656);
	// The constant comes from a literal read charged by ReadWordCycles. It becomes the object's
	// first word, and the entry R1 goes to offset 56.
	ctx.R0 = 34681124u;
	Memory.Write32(ctx.R4 + 56, ctx.R5);
	Memory.Write32(ctx.R4, ctx.R0);
	uint r0_1 = ctx.R5;
	ctx.Z = r0_1 == 0;
	// A zero R5 skips the update; otherwise the word R5 points to is incremented by one.
	if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(34421512, true);
	}
	else
	{
		Scheduler.Cycles += CPUTiming.FetchCycles(34421504, 3, true);
		ctx.R0 = Loads.Word(ctx.R5);
		ctx.R0 = ctx.R0 + 1;
		Memory.Write32(ctx.R5, ctx.R0);
	}
	L_020D3B08:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421504, 12, true) + CPUTiming.FetchCycles(34421536, 1, true);
	// With 48 bytes of frame below them, R13+52 and R13+56 are the caller's second and third stack
	// words; they go to offsets 48 and 52.
	ctx.R0 = Loads.Word(ctx.R13 + 52);
	ctx.R5 = (uint)(Int32)(Int16)2;
	Memory.Write32(ctx.R4 + 48, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13 + 56);
	ctx.R1 = ctx.R7;
	Memory.Write32(ctx.R4 + 52, ctx.R0);
	ctx.R0 = (uint)(Int32)(int)0;
	// Offsets 24 and 26 get halfwords 0 and 2. FUN_02029164 then receives R4+32 in R0 and the
	// entry R3 in R1.
	Memory.Write16(ctx.R4 + 24, (UInt16)ctx.R0);
	ctx.R0 = ctx.R4;
	uint r0_2 = ctx.R0;
	uint r2_1 = (uint)(Int32)(int)32;
	uint result_0 = r0_2 + r2_1;
	ctx.N = (Int32)result_0 < 0;
	ctx.Z = result_0 == 0;
	ctx.C = (UInt32)result_0 < r0_2;
	ctx.V = (((r0_2 ^ result_0) & (r2_1 ^ result_0)) & 0x80000000) != 0;
	ctx.R0 = result_0;
	Memory.Write16(ctx.R4 + 26, (UInt16)ctx.R5);
	Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
	ctx.R14 = 34421539;
	Recomp.PushActiveCall(34421538);
	Funcs.FUN_02029164(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421538)) return;
	L_020D3B22:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421536, 9, true);
	// 25 << 14 is 409600, stored at offset 40; the caller's first stack word at R13+48 goes to
	// offset 28.
	ctx.R0 = (uint)(int)25 << 14;
	Memory.Write32(ctx.R4 + 40, ctx.R0);
	ctx.R0 = Loads.Word(ctx.R13 + 48);
	// R5 held 2 before the call, so if the call left R5 unchanged this yields 2 - 130 = -128
	// (0xFFFFFF80), which is passed to FUN_02026998.
	ctx.R5 = ctx.R5 - 130;
	Memory.Write32(ctx.R4 + 28, ctx.R0);
	uint r0_3 = ctx.R5;
	uint r2_2 = (uint)(Int32)(int)0;
	uint result_1 = r0_3 + r2_2;
	ctx.N = (Int32)result_1 < 0;
	ctx.Z = result_1 == 0;
	ctx.C = (UInt32)result_1 < r0_3;
	ctx.V = (((r0_3 ^ result_1) & (r2_2 ^ result_1)) & 0x80000000) != 0;
	ctx.R0 = result_1;
	Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
	ctx.R14 = 34421557;
	Recomp.PushActiveCall(34421556);
	Funcs.FUN_02026998(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421556)) return;
	L_020D3B34:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421536, 3, true);
	uint r0_4 = ctx.R0;
	uint r2_3 = (uint)(Int32)(int)0;
	uint result_2 = r0_4 + r2_3;
	ctx.N = (Int32)result_2 < 0;
	ctx.Z = result_2 == 0;
	ctx.C = (UInt32)result_2 < r0_4;
	ctx.V = (((r0_4 ^ result_2) & (r2_3 ^ result_2)) & 0x80000000) != 0;
	// FUN_02026998's result is kept in R5, and the same value stays in R0 for FUN_02026E04.
	ctx.R5 = result_2;
	Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
	ctx.R14 = 34421563;
	Recomp.PushActiveCall(34421562);
	Funcs.FUN_02026E04(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421562)) return;
	L_020D3B3A:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421536, 3, true) + CPUTiming.FetchCycles(34421568, 3, true);
	// FUN_02026E04's returned R0 is used as a pointer: words 128 and 1 go to its first two slots,
	// and R1 keeps the 1 for a later stack argument.
	ctx.R1 = (uint)(Int32)(int)128;
	Memory.Write32(ctx.R0, ctx.R1);
	ctx.R1 = (uint)(Int32)(int)1;
	Memory.Write32(ctx.R0 + 4, ctx.R1);
	uint r0_5 = ctx.R5;
	ctx.Z = r0_5 == 0;
	// A zero result from FUN_02026998 bypasses FUN_0202B1A4, so offset 44 receives zero.
	if (ctx.Z)
	{
		Scheduler.Cycles += CPUTiming.JumpCycles(34421608, true);
		goto L_020D3B68;
	}
	Scheduler.Cycles += CPUTiming.FetchCycles(34421568, 13, true) + CPUTiming.FetchCycles(34421600, 3, true);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(34421660);
	ctx.R0 = 36154744u;
	// Six outgoing stack words are written to the scratch area: entry R2, the word at offset 68 of
	// the second literal address, two zeros, 1 and 3.
	Memory.Write32(ctx.R13, ctx.R6);
	ctx.R0 = Loads.Word(ctx.R0 + 68);
	ctx.R2 = (uint)(int)0;
	Memory.Write32(ctx.R13 + 4, ctx.R0);
	ctx.R0 = (uint)(int)0;
	Memory.Write32(ctx.R13 + 8, ctx.R0);
	Memory.Write32(ctx.R13 + 12, ctx.R0);
	Memory.Write32(ctx.R13 + 16, ctx.R1);
	ctx.R0 = (uint)(int)3;
	Memory.Write32(ctx.R13 + 20, ctx.R0);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(34421664);
	ctx.R1 = 34739588u;
	uint r0_6 = ctx.R5;
	uint r2_4 = (uint)(Int32)(int)0;
	uint result_3 = r0_6 + r2_4;
	ctx.C = (UInt32)result_3 < r0_6;
	ctx.V = (((r0_6 ^ result_3) & (r2_4 ^ result_3)) & 0x80000000) != 0;
	// R0 takes R5 with add-of-zero C and V (both false); N and Z come from the 3 placed in R3, so
	// both are false.
	ctx.R0 = result_3;
	uint r0_7 = 3;
	ctx.N = (Int32)r0_7 < 0;
	ctx.Z = r0_7 == 0;
	ctx.R3 = r0_7;
	Scheduler.Cycles += CPUTiming.JumpCycles(33730980, true);
	ctx.R14 = 34421607;
	Recomp.PushActiveCall(34421606);
	Funcs.FUN_0202B1A4(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421606)) return;
	L_020D3B66:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421600, 1, true);
	// FUN_0202B1A4's result replaces R5.
	ctx.R5 = ctx.R0;
	L_020D3B68:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421600, 7, true);
	// R5 is stored at offset 44; the call target is the word at offset 36 of the table whose
	// address is that object's first word, with R1 = R4+32.
	Memory.Write32(ctx.R4 + 44, ctx.R5);
	ctx.R0 = ctx.R5;
	ctx.R2 = Loads.Word(ctx.R0);
	ctx.R1 = ctx.R4;
	ctx.R2 = Loads.Word(ctx.R2 + 36);
	uint r1_1 = ctx.R1;
	uint r2_5 = (uint)(Int32)(int)32;
	uint result_4 = r1_1 + r2_5;
	ctx.N = (Int32)result_4 < 0;
	ctx.Z = result_4 == 0;
	ctx.C = (UInt32)result_4 < r1_1;
	ctx.V = (((r1_1 ^ result_4) & (r2_5 ^ result_4)) & 0x80000000) != 0;
	ctx.R1 = result_4;
	uint r2_6 = ctx.R2;
	ctx.R14 = 34421623;
	// This indirect call through LookupFunc is not wrapped in PushActiveCall, but it still checks
	// for an unwind at its return site.
	Scheduler.Cycles += CPUTiming.JumpCycles(r2_6, (r2_6 & 1) != 0);
	ctx.R14 = 34421623;
	Recomp.LookupFunc(r2_6)(ctx);
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421622)) return;
	L_020D3B76:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421600, 5, true) + CPUTiming.FetchCycles(34421632, 3, true);
	// Only the first two stack words are rewritten here, entry R2 and 3. The words from R13+8 up
	// hold whatever they held before, including the values the FUN_0202B1A4 branch wrote if it
	// ran.
	Memory.Write32(ctx.R13, ctx.R6);
	ctx.R3 = (uint)(Int32)(int)3;
	Memory.Write32(ctx.R13 + 4, ctx.R3);
	ctx.R0 = Loads.Word(ctx.R4 + 44);
	Scheduler.Cycles += CPUTiming.ReadWordCycles(34421664);
	ctx.R1 = 34739588u;
	ctx.R2 = (uint)(Int32)(int)0;
	uint r2_7 = ctx.R2;
	ctx.N = (Int32)r2_7 < 0;
	ctx.Z = r2_7 == 0;
	ctx.R2 = r2_7;
	Scheduler.Cycles += CPUTiming.JumpCycles(33731136, true);
	ctx.R14 = 34421639;
	Recomp.PushActiveCall(34421638);
	Funcs.FUN_0202B240(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421638)) return;
	L_020D3B86:
	Scheduler.Cycles += CPUTiming.FetchCycles(34421632, 5, true);
	uint r0_8 = ctx.R4;
	uint r2_8 = (uint)(Int32)(int)0;
	uint result_4_1 = r0_8 + r2_8;
	ctx.C = (UInt32)result_4_1 < r0_8;
	ctx.V = (((r0_8 ^ result_4_1) & (r2_8 ^ result_4_1)) & 0x80000000) != 0;
	ctx.R0 = result_4_1;
	// FUN_020247D8 is called with the object address, 1 and 0.
	ctx.R1 = (uint)(Int32)(int)1;
	uint r2_9 = (uint)(Int32)(int)0;
	ctx.N = (Int32)r2_9 < 0;
	ctx.Z = r2_9 == 0;
	ctx.R2 = r2_9;
	Scheduler.Cycles += CPUTiming.JumpCycles(33703896, true);
	ctx.R14 = 34421649;
	Recomp.PushActiveCall(34421648);
	Funcs.FUN_020247D8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34421648)) return;
	L_020D3B90:
	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34421632, 3, true);
	uint r0_9 = ctx.R4;
	uint r2_10 = (uint)0;
	uint result_6 = r0_9 + r2_10;
	ctx.N = (Int32)result_6 < 0;
	ctx.Z = result_6 == 0;
	ctx.C = (UInt32)result_6 < r0_9;
	ctx.V = (((r0_9 ^ result_6) & (r2_10 ^ result_6)) & 0x80000000) != 0;
	// The return value is the object address from entry.
	ctx.R0 = result_6;
	// The scratch area is dropped before the pop so the reads hit the saved registers; adding 24
	// after the pop restores the caller's R13.
	ctx.R13 = ctx.R13 + 24;
	uint r13_3 = ctx.R13;
	uint r3 = r13_3;
	ctx.R3 = Memory.Read32(r3);
	ctx.R4 = Memory.Read32(r3 + 4);
	ctx.R5 = Memory.Read32(r3 + 8);
	ctx.R6 = Memory.Read32(r3 + 12);
	ctx.R7 = Memory.Read32(r3 + 16);
	uint r14 = Memory.Read32(r3 + 20);
	Scheduler.Cycles -= CPUTiming.SequentialSaving(r3, 6, false);
	ctx.R13 = r13_3 + 24;
	Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
	if ((r14 & ~1u) == fnAddr) goto L_020D3B94;
	// Popped links naming internal sites re-enter at their labels.
	switch (r14 & ~1u)
	{
		case 34421512: goto L_020D3B08;
		case 34421608: goto L_020D3B68;
		case 34421622: goto L_020D3B76;
	}
	// Any other address from 34421482 through 34421667 lies inside this routine without a label,
	// so it raises JumpError.
	if ((r14 & ~1u) - 34421482 < 186) throw Recomp.JumpError("FUN_020D3AE8", 34421652, r14);
	uint r14_1 = ctx.R14;
	Recomp.IndirectJump(ctx, r14);
	Recomp.TailJump(ctx, r14_1, fnAddr);
	// Bit 5 of CPSR, the Thumb state bit, takes bit 0 of the popped link value.
	L_020D3B94:
	ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (((r14 >> 0) & 1) << 5), 0xFF);
}
}
}
