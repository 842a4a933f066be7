/*
 * Emulates one ARM9 Thumb routine against a shared register context, charging scheduler cycles for
 * each block and servicing due events at block starts. It copies a 32-byte table from 0x020e2f28
 * into its 92-byte stack frame and sets fields at 0x021324d0. It then runs an outer loop that
 * calls FUN_0203DBD8 and finishes with R0 = 0 when that returns 12. Inside sits an inner loop
 * headed at 0x0205518c: it looks up an index, fills stack buffers and passes values through a
 * chain of helper calls, returning to its head after most outcomes. Branch targets and call return
 * points carry resume labels, so execution can re-enter mid-routine through the pending-resume
 * probes at entry or the address dispatch in the epilogue, which returns normally only when the
 * popped address matches the entry link register.
 */
using System;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;

#nullable enable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{

		/// <summary>Original function <c>FUN_02055120</c> at 0x02055120.</summary>
		public static void FUN_02055120(LibRecomp.RecompContext ctx)
		{
			Recomp.NoteEntry(0x02055120u);
			// The caller's return address is kept with bit 0 cleared. Bit 0 only marks Thumb
			// state, so clearing it lets the epilogue compare it with a popped address that is
			// masked the same way; R14 = 0x0200A001 gives __RET = 0x0200A000.
			var __RET = ctx.R14 & ~1u;
			// A pending resume skips the prologue. The probes are tried in the listed order, and
			// the first that accepts its address jumps to that label. The pushed registers, the
			// 92-byte frame and the registers live at that point must therefore already be in ctx
			// and memory. Labels placed right after a call resume as if that call had just
			// returned. If no probe accepts, entry proceeds normally.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0205512eu)) goto L_02055120_resume_0205512e;
				if (Recomp.TakePendingResume(0x02055140u)) goto L_02055120_resume_02055140;
				if (Recomp.TakePendingResume(0x02055144u)) goto L_02055120_resume_02055144;
				if (Recomp.TakePendingResume(0x0205514eu)) goto L_02055120_resume_0205514e;
				if (Recomp.TakePendingResume(0x02055150u)) goto L_02055120_resume_02055150;
				if (Recomp.TakePendingResume(0x02055156u)) goto L_02055120_resume_02055156;
				if (Recomp.TakePendingResume(0x0205515au)) goto L_02055120_resume_0205515a;
				if (Recomp.TakePendingResume(0x02055162u)) goto L_02055120_resume_02055162;
				if (Recomp.TakePendingResume(0x02055170u)) goto L_02055120_resume_02055170;
				if (Recomp.TakePendingResume(0x0205517au)) goto L_02055120_resume_0205517a;
				if (Recomp.TakePendingResume(0x0205517cu)) goto L_02055120_resume_0205517c;
				if (Recomp.TakePendingResume(0x02055186u)) goto L_02055120_resume_02055186;
				if (Recomp.TakePendingResume(0x0205518cu)) goto L_02055120_resume_0205518c;
				if (Recomp.TakePendingResume(0x020551a0u)) goto L_02055120_resume_020551a0;
				if (Recomp.TakePendingResume(0x020551a4u)) goto L_02055120_resume_020551a4;
				if (Recomp.TakePendingResume(0x020551aau)) goto L_02055120_resume_020551aa;
				if (Recomp.TakePendingResume(0x020551bcu)) goto L_02055120_resume_020551bc;
				if (Recomp.TakePendingResume(0x020551beu)) goto L_02055120_resume_020551be;
				if (Recomp.TakePendingResume(0x020551c2u)) goto L_02055120_resume_020551c2;
				if (Recomp.TakePendingResume(0x020551c4u)) goto L_02055120_resume_020551c4;
				if (Recomp.TakePendingResume(0x020551eau)) goto L_02055120_resume_020551ea;
				if (Recomp.TakePendingResume(0x020551f4u)) goto L_02055120_resume_020551f4;
				if (Recomp.TakePendingResume(0x020551f8u)) goto L_02055120_resume_020551f8;
				if (Recomp.TakePendingResume(0x02055204u)) goto L_02055120_resume_02055204;
				if (Recomp.TakePendingResume(0x02055210u)) goto L_02055120_resume_02055210;
				if (Recomp.TakePendingResume(0x02055218u)) goto L_02055120_resume_02055218;
				if (Recomp.TakePendingResume(0x0205521eu)) goto L_02055120_resume_0205521e;
				if (Recomp.TakePendingResume(0x02055226u)) goto L_02055120_resume_02055226;
				if (Recomp.TakePendingResume(0x0205522cu)) goto L_02055120_resume_0205522c;
				if (Recomp.TakePendingResume(0x02055234u)) goto L_02055120_resume_02055234;
				if (Recomp.TakePendingResume(0x0205523eu)) goto L_02055120_resume_0205523e;
				if (Recomp.TakePendingResume(0x02055244u)) goto L_02055120_resume_02055244;
				if (Recomp.TakePendingResume(0x0205524cu)) goto L_02055120_resume_0205524c;
				if (Recomp.TakePendingResume(0x0205525eu)) goto L_02055120_resume_0205525e;
				if (Recomp.TakePendingResume(0x02055262u)) goto L_02055120_resume_02055262;
				if (Recomp.TakePendingResume(0x02055266u)) goto L_02055120_resume_02055266;
				if (Recomp.TakePendingResume(0x02055272u)) goto L_02055120_resume_02055272;
				if (Recomp.TakePendingResume(0x02055278u)) goto L_02055120_resume_02055278;
				if (Recomp.TakePendingResume(0x0205527eu)) goto L_02055120_resume_0205527e;
				if (Recomp.TakePendingResume(0x02055294u)) goto L_02055120_resume_02055294;
				if (Recomp.TakePendingResume(0x020552a4u)) goto L_02055120_resume_020552a4;
				if (Recomp.TakePendingResume(0x020552aau)) goto L_02055120_resume_020552aa;
				if (Recomp.TakePendingResume(0x020552b0u)) goto L_02055120_resume_020552b0;
				if (Recomp.TakePendingResume(0x020552bcu)) goto L_02055120_resume_020552bc;
				if (Recomp.TakePendingResume(0x020552c6u)) goto L_02055120_resume_020552c6;
				if (Recomp.TakePendingResume(0x020552ceu)) goto L_02055120_resume_020552ce;
				if (Recomp.TakePendingResume(0x020552d0u)) goto L_02055120_resume_020552d0;
				if (Recomp.TakePendingResume(0x020552d8u)) goto L_02055120_resume_020552d8;
				if (Recomp.TakePendingResume(0x020552deu)) goto L_02055120_resume_020552de;
				if (Recomp.TakePendingResume(0x020552e2u)) goto L_02055120_resume_020552e2;
				if (Recomp.TakePendingResume(0x020552e6u)) goto L_02055120_resume_020552e6;
				if (Recomp.TakePendingResume(0x020552e8u)) goto L_02055120_resume_020552e8;
				if (Recomp.TakePendingResume(0x020552ecu)) goto L_02055120_resume_020552ec;
				if (Recomp.TakePendingResume(0x020552eeu)) goto L_02055120_resume_020552ee;
				if (Recomp.TakePendingResume(0x0205530au)) goto L_02055120_resume_0205530a;
				if (Recomp.TakePendingResume(0x0205531cu)) goto L_02055120_resume_0205531c;
				if (Recomp.TakePendingResume(0x02055326u)) goto L_02055120_resume_02055326;
				if (Recomp.TakePendingResume(0x0205532eu)) goto L_02055120_resume_0205532e;
				if (Recomp.TakePendingResume(0x02055336u)) goto L_02055120_resume_02055336;
				if (Recomp.TakePendingResume(0x0205533cu)) goto L_02055120_resume_0205533c;
				if (Recomp.TakePendingResume(0x02055340u)) goto L_02055120_resume_02055340;
				if (Recomp.TakePendingResume(0x02055346u)) goto L_02055120_resume_02055346;
				if (Recomp.TakePendingResume(0x0205534cu)) goto L_02055120_resume_0205534c;
			}
			// Each block begins the same way: it charges the fetch cost of its instructions (seven
			// here), records the block, and calls HandleEvents once the running cycle count
			// reaches the next scheduled event, so events are serviced only between blocks. The
			// address given to FetchCycles is rounded down to a 0x20 boundary; block 0x0205512e,
			// for example, charges against 0x02055120.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055120u, 7, true);
			Recomp.NoteBlock(ctx, 0x02055120u);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x02055120u);
			// Saves R4–R7 and the link register as five words below the entry SP, with the lowest
			// register at the lowest address. With SP = 0x1000 they occupy 0xFEC, 0xFF0, 0xFF4,
			// 0xFF8 and 0xFFC. The epilogue reads the same five words back and uses the last one
			// as the address to continue at.
			var spEntry = ctx.R13;
			var pushAddr = spEntry - 20;
			Memory.Write32(pushAddr, ctx.R4);
			Memory.Write32(pushAddr + 4, ctx.R5);
			Memory.Write32(pushAddr + 8, ctx.R6);
			Memory.Write32(pushAddr + 12, ctx.R7);
			Memory.Write32(pushAddr + 16, ctx.R14);
			// The five consecutive stores earn a reduction from SequentialSaving, which is
			// subtracted from the cycle count. Its last argument is true for stores and false for
			// the block loads further down.
			Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddr, 5, true);
			ctx.R13 = spEntry - 20;
			// The frame below the saved registers is 92 bytes, with these offsets from the new SP.
			// Offsets 0–11 are zeroed before FUN_02045920, and 0–7 later hold stack arguments for
			// FUN_0203DC00. Offset 12 holds a byte pointer, 16 a signed byte, and 20 a buffer
			// passed to FUN_02075CCC. Offset 24 holds a word handed to many helpers. Offsets 28
			// and 76 are buffers passed to FUN_0203C8C0, 44–75 hold a copy of the table at
			// 0x020e2f28, and 88 a zero word.
			ctx.R13 = ctx.R13 - 92;
			ctx.R6 = 0;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055354u);
			// Sets up the table copy: R4 is the source 0x020e2f28, R3 the destination SP+44, and
			// R2 the pair count 4.
			ctx.R4 = 0x020e2f28u;
			Memory.Write32(ctx.R13 + 88, ctx.R6);
			ctx.R3 = ctx.R13 + 44;
			ctx.R2 = 4;
		L_02055120_resume_0205512e:
			Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055120u, 4, true);
			Recomp.NoteBlock(ctx, 0x0205512eu);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x0205512eu);
			// Each pass copies two words as one block load and one block store, advancing R4 and
			// R3 by 8 each. The two consecutive accesses on each side are discounted through
			// SequentialSaving.
			var copySrc = ctx.R4;
			var copySrcAddr = copySrc;
			ctx.R0 = Memory.Read32(copySrcAddr);
			ctx.R1 = Memory.Read32(copySrcAddr + 4);
			Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(copySrcAddr, 2, false);
			ctx.R4 = copySrc + 8;
			var copyDst = ctx.R3;
			var copyDstAddr = copyDst;
			Memory.Write32(copyDstAddr, ctx.R0);
			Memory.Write32(copyDstAddr + 4, ctx.R1);
			Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(copyDstAddr, 2, true);
			ctx.R3 = copyDst + 8;
			// The pair counter decrements with full flags, and the loop repeats while it is not
			// zero. Counting 4, 3, 2, 1 gives four passes and 32 bytes, filling SP+44 through
			// SP+75 with eight words.
			var lhs1 = ctx.R2;
			var rhs1 = 1u;
			var res1 = lhs1 - rhs1;
			ctx.Z = (uint)(res1) == 0;
			ctx.C = lhs1 >= rhs1;
			ctx.V = (((lhs1 ^ rhs1) & (lhs1 ^ res1)) >> 31) != 0;
			ctx.R2 = res1;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205512eu, true);
				goto L_02055120_resume_0205512e;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055120u, 5, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055358u);
			// Two fields of the block at 0x021324d0 are set before the loop: the word at +32 gets
			// 0x0219fa98 and the word at +52 gets 12. The word at +60 is set to 1 later, after
			// FUN_0203D358.
			ctx.R1 = 0x0219fa98u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205535cu);
			ctx.R0 = 0x021324d0u;
			Memory.Write32(ctx.R0 + 32, ctx.R1);
			var imm2 = 12u;
			ctx.N = ((int)(imm2)) < 0;
			ctx.Z = (uint)(imm2) == 0;
			ctx.R1 = imm2;
			Memory.Write32(ctx.R0 + 52, ctx.R1);
		// Head of the outer loop. The first pass falls in here; later passes arrive from
		// 0x02055340 whenever FUN_02045974 returns anything but 2.
		L_02055120_resume_02055140:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 2, true);
			Recomp.NoteBlock(ctx, 0x02055140u);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x02055140u);
			// Every call follows this shape. It charges the jump and sets R14 to the return
			// address plus 1, so the callee comes back in Thumb state. It brackets the call with
			// PushActiveCall/PopActiveCall keyed on that return address. Afterwards it leaves at
			// once if unwinding is under way and TryResumeAt does not claim this return point.
			// When TryResumeAt does claim it, execution simply continues at the label that
			// follows.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203dbd8u, true);
			ctx.R14 = 0x02055145u;
			Recomp.PushActiveCall(0x02055144u);
			Funcs.FUN_0203DBD8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055144u)) return;
		L_02055120_resume_02055144:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 2, true);
			// FUN_0203DBD8's result decides whether the routine finishes. A result of 12 leads to
			// one FUN_0205212C call with a constant and then the epilogue, which returns 0. Any
			// other value goes on to 0x02055150. The compare sets all four flags, but only Z is
			// tested.
			var lhs3 = ctx.R0;
			var rhs3 = 12u;
			var res3 = lhs3 - rhs3;
			ctx.N = ((int)(res3)) < 0;
			ctx.Z = (uint)(res3) == 0;
			ctx.C = lhs3 >= rhs3;
			ctx.V = (((lhs3 ^ rhs3) & (lhs3 ^ res3)) >> 31) != 0;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055150u, true);
				goto L_02055120_resume_02055150;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 3, true);
			// Constants come from the literal pool placed after the routine. The read of the pool
			// word at 0x02055360 is charged, while the value itself is written directly into R0.
			// The same pairing appears before each helper call that takes a constant.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055360u);
			ctx.R0 = 0x048f4f5fu;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205212cu, true);
			ctx.R14 = 0x0205514fu;
			Recomp.PushActiveCall(0x0205514eu);
			Funcs.FUN_0205212C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205514eu)) return;
		L_02055120_resume_0205514e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 1, true);
			Recomp.NoteBlock(ctx, 0x0205514eu);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x0205514eu);
			// Joins the common exit, which sets R0 = 0 and restores the saved registers.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205534cu, true);
			goto L_02055120_resume_0205534c;
		L_02055120_resume_02055150:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 3, true);
			// For any result other than 12, FUN_02052178 is called with a constant. FUN_0203D358
			// is then called with whatever registers that call left.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055364u);
			ctx.R0 = 0x943052ceu;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052178u, true);
			ctx.R14 = 0x02055157u;
			Recomp.PushActiveCall(0x02055156u);
			Funcs.FUN_02052178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055156u)) return;
		L_02055120_resume_02055156:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 2, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203d358u, true);
			ctx.R14 = 0x0205515bu;
			Recomp.PushActiveCall(0x0205515au);
			Funcs.FUN_0203D358(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205515au)) return;
		L_02055120_resume_0205515a:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055140u, 3, true);
			// Turns FUN_0203D358's result into a 0/1 flag in R4. The value 1 is set first and
			// replaced by 0 only when R0 was zero, through a conditional skip around that single
			// instruction. The flag feeds FUN_02041340 and later decides whether the stack table
			// is consulted.
			ctx.R4 = 1;
			var test4 = ctx.R0;
			ctx.Z = test4 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055162u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 1, true);
				ctx.R4 = 0;
			}
		L_02055120_resume_02055162:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 7, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205535cu);
			// Stores 1 to 0x021324d0+60 through R7. The same R7 = 1 is what FUN_0205C7B4 receives
			// if FUN_02041340 returns a negative value below. FUN_02041340 itself gets the flag in
			// R0 and 1 in R1.
			ctx.R0 = 0x021324d0u;
			ctx.R7 = 1u;
			Memory.Write32(ctx.R0 + 60, ctx.R7);
			// Adding zero only copies the register, and C and V always come out clear because the
			// result equals the input. The same pattern recurs wherever a value is moved into an
			// argument register.
			var lhs5 = ctx.R4;
			var rhs5 = 0u;
			var res5 = lhs5 + rhs5;
			ctx.C = res5 < lhs5;
			ctx.V = (((lhs5 ^ res5) & (rhs5 ^ res5)) >> 31) != 0;
			ctx.R0 = res5;
			var imm6 = 1u;
			ctx.N = ((int)(imm6)) < 0;
			ctx.Z = (uint)(imm6) == 0;
			ctx.R1 = imm6;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02041340u, true);
			ctx.R14 = 0x02055171u;
			Recomp.PushActiveCall(0x02055170u);
			Funcs.FUN_02041340(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055170u)) return;
		L_02055120_resume_02055170:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 2, true);
			// FUN_02041340's result becomes R5, the index used for the rest of the routine. A
			// negative result (bit 31 set) falls through: FUN_0205C7B4 is called with R0 = 1,
			// followed by the exit path that passes 0xd4aea328 to FUN_0205212C and returns 0. Zero
			// or positive goes to 0x0205517c.
			var value7 = ctx.R0;
			ctx.N = ((int)(value7)) < 0;
			ctx.R5 = value7;
			if (!ctx.N) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205517cu, true);
				goto L_02055120_resume_0205517c;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 3, true);
			var lhs8 = ctx.R7;
			var rhs8 = 0u;
			var res8 = lhs8 + rhs8;
			ctx.N = ((int)(res8)) < 0;
			ctx.Z = (uint)(res8) == 0;
			ctx.C = res8 < lhs8;
			ctx.V = (((lhs8 ^ res8) & (rhs8 ^ res8)) >> 31) != 0;
			ctx.R0 = res8;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4u, true);
			ctx.R14 = 0x0205517bu;
			Recomp.PushActiveCall(0x0205517au);
			Funcs.FUN_0205C7B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205517au)) return;
		L_02055120_resume_0205517a:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055346u, true);
			goto L_02055120_resume_02055346;
		L_02055120_resume_0205517c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055160u, 2, true);
			// When the flag in R4 is set, R5 is replaced by a word from the stack copy of the
			// table. The address is SP+44 + R5*4, so R5 = 2 reads SP+52, the third word. Only
			// indexes 0 to 7 stay inside the 32 copied bytes. With the flag clear, R5 keeps the
			// helper's result.
			var test9 = ctx.R4;
			ctx.Z = (uint)(test9) == 0;
			if (ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055186u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055180u, 3, true);
				ctx.R1 = (uint)(ctx.R5 << 2);
				ctx.R0 = ctx.R13 + 44;
				ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
			}
		L_02055120_resume_02055186:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055180u, 3, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055368u);
			// Stores 0x0219f804 + R5 at SP+12. The loop below reads the byte four before it, so R5
			// = 7 stores 0x0219f80b and later reads 0x0219f807.
			ctx.R0 = 0x0219f804u;
			ctx.R0 = ctx.R0 + ctx.R5;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
		// Head of the inner loop; the FUN_0205212C call at 0x020552ec jumps back here. This
		// routine does not write R5 or SP+12 on any path that returns here, so each pass starts
		// from the same index.
		L_02055120_resume_0205518c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055180u, 2, true);
			Recomp.NoteBlock(ctx, 0x0205518cu);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x0205518cu);
			// Signed "less or equal" against 3 (Z set, or N differs from V). R5 from 0 to 3 gives
			// FUN_0203FC2C the arguments 1 and R5. R5 of 4 or more falls through: the byte at
			// 0x0219f800 + R5 is read as signed, kept at SP+16, and passed as R1 with R0 = 0. For
			// R5 = 6 and a stored 0xFE, R1 becomes 0xFFFFFFFE, that is -2.
			var lhs10 = ctx.R5;
			var rhs10 = 3u;
			var res10 = lhs10 - rhs10;
			ctx.N = ((int)(res10)) < 0;
			ctx.Z = (uint)(res10) == 0;
			ctx.C = lhs10 >= rhs10;
			ctx.V = (((lhs10 ^ rhs10) & (lhs10 ^ res10)) >> 31) != 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551a0u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055180u, 8, true);
				ctx.R0 = 3u;
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
				// ~3 is 0xFFFFFFFC, so adding it to the pointer from SP+12 steps back 4 bytes.
				ctx.R0 = ~ctx.R0;
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
				Memory.Write32(ctx.R13 + 16, ctx.R0);
				ctx.R0 = 0;
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551a4u, true);
				goto L_02055120_resume_020551a4;
			}
		L_02055120_resume_020551a0:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 2, true);
			ctx.R0 = 1;
			var lhs11 = ctx.R5;
			var rhs11 = 0u;
			var res11 = lhs11 + rhs11;
			ctx.C = res11 < lhs11;
			ctx.V = (((lhs11 ^ res11) & (rhs11 ^ res11)) >> 31) != 0;
			ctx.R1 = res11;
		L_02055120_resume_020551a4:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 3, true);
			// R2 = 0 for FUN_0203FC2C, whose result replaces the flag in R4 from here on.
			var imm12 = 0u;
			ctx.N = ((int)(imm12)) < 0;
			ctx.Z = (uint)(imm12) == 0;
			ctx.R2 = imm12;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203fc2cu, true);
			ctx.R14 = 0x020551abu;
			Recomp.PushActiveCall(0x020551aau);
			Funcs.FUN_0203FC2C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020551aau)) return;
		L_02055120_resume_020551aa:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 3, true);
			// Compares with 0 and branches when N equals V, so a zero or positive R4 continues at
			// 0x020551c4. A negative R4 selects one of two constants for FUN_0205212C and then
			// exits through 0x0205514e with R0 = 0.
			ctx.R4 = ctx.R0;
			var lhs13 = ctx.R4;
			var rhs13 = 0u;
			var res13 = lhs13 - rhs13;
			ctx.N = ((int)(res13)) < 0;
			ctx.V = (((lhs13 ^ rhs13) & (lhs13 ^ res13)) >> 31) != 0;
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551c4u, true);
				goto L_02055120_resume_020551c4;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 4, true);
			// ~0x62 is 0xFFFFFF9D, that is -99. R4 equal to -99 passes 0xe0f1eaa0. Any other
			// negative value passes 0xd4aea328, the same constant used on the other exit path.
			ctx.R0 = 0x62;
			ctx.R0 = ~ctx.R0;
			var lhs14 = ctx.R4;
			var rhs14 = ctx.R0;
			var res14 = lhs14 - rhs14;
			ctx.N = ((int)(res14)) < 0;
			ctx.Z = (uint)(res14) == 0;
			ctx.C = lhs14 >= rhs14;
			ctx.V = (((lhs14 ^ rhs14) & (lhs14 ^ res14)) >> 31) != 0;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551bcu, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 2, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205536cu);
				ctx.R0 = 0xe0f1eaa0u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551beu, true);
				goto L_02055120_resume_020551be;
			}
		L_02055120_resume_020551bc:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055370u);
			ctx.R0 = 0xd4aea328u;
		L_02055120_resume_020551be:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551a0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551c0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205212cu, true);
			ctx.R14 = 0x020551c3u;
			Recomp.PushActiveCall(0x020551c2u);
			Funcs.FUN_0205212C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020551c2u)) return;
		L_02055120_resume_020551c2:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551c0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205514eu, true);
			goto L_02055120_resume_0205514e;
		L_02055120_resume_020551c4:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551c0u, 2, true);
			var lhs15 = ctx.R5;
			var rhs15 = 3u;
			var res15 = lhs15 - rhs15;
			ctx.N = ((int)(res15)) < 0;
			ctx.Z = (uint)(res15) == 0;
			ctx.V = (((lhs15 ^ rhs15) & (lhs15 ^ res15)) >> 31) != 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551f8u, true);
				goto L_02055120_resume_020551f8;
			}
			// For R5 of 4 or more, a base address is derived from the signed byte saved at SP+16:
			// R6 = 0x021a1b8c + 0x256 * byte. Byte 2 gives 0x021a1b8c + 0x4ac = 0x021a2038, and a
			// negative byte moves R6 below 0x021a1b8c. R5 of 3 or less skips to 0x020551f8.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551c0u, 12, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055374u);
			ctx.R0 = 0x256u;
			ctx.R2 = ctx.R1;
			var product16 = ctx.R0 * ctx.R2;
			ctx.R2 = product16;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055378u);
			ctx.R0 = 0x021a1b8cu;
			// Splits R4 into two signed bytes: R0 gets bits 0–7 and R1 bits 8–15, each
			// sign-extended by a left shift of 24 and then an arithmetic right shift of 24. R4 =
			// 0x0103 gives R0 = 3 and R1 = 1. R4 = 0x0085 gives R0 = 0xFFFFFF85 (-123) and R1 = 0.
			ctx.R1 = (uint)((int)ctx.R4 >> 8);
			ctx.R6 = ctx.R0 + ctx.R2;
			ctx.R0 = ctx.R4 << 24;
			ctx.R1 = ctx.R1 << 24;
			ctx.R0 = (uint)((int)ctx.R0 >> 24);
			var highByte17 = (uint)((int)ctx.R1 >> 24);
			ctx.Z = (uint)(highByte17) == 0;
			ctx.R1 = highByte17;
			// The high byte picks the offset used with a stride of 20 bytes. Zero reads the
			// halfword at R6 + 20*R0 + 20; nonzero reads the halfword at R6 + 20*R0 + 200. With R6
			// = 0x021a2038, R4 = 0x0003 reads 0x021a2088 and R4 = 0x0103 reads 0x021a213c.
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551eau, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551e0u, 5, true);
				ctx.R1 = 20u;
				var product18 = ctx.R0 * ctx.R1;
				ctx.R1 = product18;
				var lhs19 = ctx.R6;
				var rhs19 = ctx.R1;
				var res19 = lhs19 + rhs19;
				ctx.N = ((int)(res19)) < 0;
				ctx.Z = (uint)(res19) == 0;
				ctx.C = res19 < lhs19;
				ctx.V = (((lhs19 ^ res19) & (rhs19 ^ res19)) >> 31) != 0;
				ctx.R0 = res19;
				ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020551f4u, true);
				goto L_02055120_resume_020551f4;
			}
		L_02055120_resume_020551ea:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551e0u, 5, true);
			ctx.R1 = 20u;
			var product20 = ctx.R0 * ctx.R1;
			ctx.R1 = product20;
			ctx.R0 = ctx.R6 + ctx.R1;
			var lhs21 = ctx.R0;
			var rhs21 = 200u;
			var res21 = lhs21 + rhs21;
			ctx.N = ((int)(res21)) < 0;
			ctx.Z = (uint)(res21) == 0;
			ctx.C = res21 < lhs21;
			ctx.V = (((lhs21 ^ res21) & (rhs21 ^ res21)) >> 31) != 0;
			ctx.R0 = res21;
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
		L_02055120_resume_020551f4:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551e0u, 2, true);
			// The halfword is kept as a word at SP+24, the slot the later helpers read. This path
			// then joins at 0x02055210, bypassing the FUN_02075BC4 and FUN_02075CCC calls taken
			// when R5 is 3 or less.
			Memory.Write32(ctx.R13 + 24, ctx.R0);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055210u, true);
			goto L_02055120_resume_02055210;
		L_02055120_resume_020551f8:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020551e0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055200u, 2, true);
			// For R5 of 3 or less, FUN_02075BC4 receives R5, the FUN_0203FC2C result, the address
			// SP+24 and 0. SP+24 is read back right after as the first argument of FUN_02075CCC,
			// whose second argument is the buffer at SP+20.
			ctx.R0 = ctx.R5;
			var lhs22 = ctx.R4;
			var rhs22 = 0u;
			var res22 = lhs22 + rhs22;
			ctx.C = res22 < lhs22;
			ctx.V = (((lhs22 ^ res22) & (rhs22 ^ res22)) >> 31) != 0;
			ctx.R1 = res22;
			ctx.R2 = ctx.R13 + 24;
			var imm23 = 0u;
			ctx.N = ((int)(imm23)) < 0;
			ctx.Z = (uint)(imm23) == 0;
			ctx.R3 = imm23;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075bc4u, true);
			ctx.R14 = 0x02055205u;
			Recomp.PushActiveCall(0x02055204u);
			Funcs.FUN_02075BC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055204u)) return;
		L_02055120_resume_02055204:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055200u, 6, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			ctx.R1 = ctx.R13 + 20;
			ctx.R2 = 0u;
			var imm24 = 0u;
			ctx.N = ((int)(imm24)) < 0;
			ctx.Z = (uint)(imm24) == 0;
			ctx.R3 = imm24;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075cccu, true);
			ctx.R14 = 0x02055211u;
			Recomp.PushActiveCall(0x02055210u);
			Funcs.FUN_02075CCC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055210u)) return;
		L_02055120_resume_02055210:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055200u, 4, true);
			// Both paths meet here with a word at SP+24. FUN_0203C8C0 gets the buffer SP+76 and
			// that word, and the calls after it work on SP+76. FUN_020750A0's result goes to
			// FUN_02025A28 with 10, and FUN_0203E918's result goes to FUN_02025A68 with 12.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			ctx.R0 = ctx.R13 + 76;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c8c0u, true);
			ctx.R14 = 0x02055219u;
			Recomp.PushActiveCall(0x02055218u);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055218u)) return;
		L_02055120_resume_02055218:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055200u, 3, true);
			ctx.R0 = ctx.R13 + 76;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020750a0u, true);
			ctx.R14 = 0x0205521fu;
			Recomp.PushActiveCall(0x0205521eu);
			Funcs.FUN_020750A0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205521eu)) return;
		L_02055120_resume_0205521e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055200u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055220u, 3, true);
			var lhs25 = ctx.R0;
			var rhs25 = 0u;
			var res25 = lhs25 + rhs25;
			ctx.C = res25 < lhs25;
			ctx.V = (((lhs25 ^ res25) & (rhs25 ^ res25)) >> 31) != 0;
			ctx.R1 = res25;
			var imm26 = 10u;
			ctx.N = ((int)(imm26)) < 0;
			ctx.Z = (uint)(imm26) == 0;
			ctx.R0 = imm26;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a28u, true);
			ctx.R14 = 0x02055227u;
			Recomp.PushActiveCall(0x02055226u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055226u)) return;
		L_02055120_resume_02055226:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055220u, 3, true);
			ctx.R0 = ctx.R13 + 76;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203e918u, true);
			ctx.R14 = 0x0205522du;
			Recomp.PushActiveCall(0x0205522cu);
			Funcs.FUN_0203E918(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205522cu)) return;
		L_02055120_resume_0205522c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055220u, 4, true);
			var lhs27 = ctx.R0;
			var rhs27 = 0u;
			var res27 = lhs27 + rhs27;
			ctx.C = res27 < lhs27;
			ctx.V = (((lhs27 ^ res27) & (rhs27 ^ res27)) >> 31) != 0;
			ctx.R1 = res27;
			var imm28 = 12u;
			ctx.N = ((int)(imm28)) < 0;
			ctx.Z = (uint)(imm28) == 0;
			ctx.R0 = imm28;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68u, true);
			ctx.R14 = 0x02055235u;
			Recomp.PushActiveCall(0x02055234u);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055234u)) return;
		L_02055120_resume_02055234:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055220u, 5, true);
			// The first byte of the SP+20 buffer, zero-extended by the byte read, goes to
			// FUN_02025A68 with 11.
			ctx.R1 = ctx.R13 + 20;
			ctx.R1 = (uint)Memory.Read8(ctx.R1);
			var imm29 = 11u;
			ctx.N = ((int)(imm29)) < 0;
			ctx.Z = (uint)(imm29) == 0;
			ctx.R0 = imm29;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68u, true);
			ctx.R14 = 0x0205523fu;
			Recomp.PushActiveCall(0x0205523eu);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205523eu)) return;
		L_02055120_resume_0205523e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055220u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 2, true);
			// A constant is passed to FUN_0205212C. FUN_0203C8C0 is then called again with the
			// same SP+24 word, this time with the buffer at SP+28.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205537cu);
			ctx.R0 = 0xe3376258u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205212cu, true);
			ctx.R14 = 0x02055245u;
			Recomp.PushActiveCall(0x02055244u);
			Funcs.FUN_0205212C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055244u)) return;
		L_02055120_resume_02055244:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 4, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			ctx.R0 = ctx.R13 + 28;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c8c0u, true);
			ctx.R14 = 0x0205524du;
			Recomp.PushActiveCall(0x0205524cu);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205524cu)) return;
		L_02055120_resume_0205524c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 4, true);
			// SP+20+17 is SP+37, the tenth byte of the buffer that starts at SP+28. A value of
			// exactly 1 goes to 0x02055262, which passes 0x83f0ebbd to FUN_0205212C and restarts
			// the inner loop.
			ctx.R0 = ctx.R13 + 20;
			ctx.R0 = (uint)Memory.Read8(ctx.R0 + 17);
			var lhs30 = ctx.R0;
			var rhs30 = 1u;
			var res30 = lhs30 - rhs30;
			ctx.N = ((int)(res30)) < 0;
			ctx.Z = (uint)(res30) == 0;
			ctx.C = lhs30 >= rhs30;
			ctx.V = (((lhs30 ^ rhs30) & (lhs30 ^ res30)) >> 31) != 0;
			if (ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055262u, true);
				goto L_02055120_resume_02055262;
			}
			// Otherwise, R5 of 3 or less goes to 0x02055266. For R5 of 4 or more, FUN_0203D32C
			// receives the signed byte from SP+16. A zero result also goes to 0x02055266, and a
			// nonzero one falls into 0x02055262.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 2, true);
			var lhs31 = ctx.R5;
			var rhs31 = 3u;
			var res31 = lhs31 - rhs31;
			ctx.N = ((int)(res31)) < 0;
			ctx.Z = (uint)(res31) == 0;
			ctx.C = lhs31 >= rhs31;
			ctx.V = (((lhs31 ^ rhs31) & (lhs31 ^ res31)) >> 31) != 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055266u, true);
				goto L_02055120_resume_02055266;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 3, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203d32cu, true);
			ctx.R14 = 0x0205525fu;
			Recomp.PushActiveCall(0x0205525eu);
			Funcs.FUN_0203D32C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205525eu)) return;
		L_02055120_resume_0205525e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055240u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 1, true);
			var lhs32 = ctx.R0;
			var rhs32 = 0u;
			var res32 = lhs32 - rhs32;
			ctx.N = ((int)(res32)) < 0;
			ctx.Z = (uint)(res32) == 0;
			ctx.C = lhs32 >= rhs32;
			ctx.V = (((lhs32 ^ rhs32) & (lhs32 ^ res32)) >> 31) != 0;
			if (ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055266u, true);
				goto L_02055120_resume_02055266;
			}
		L_02055120_resume_02055262:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 2, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055380u);
			ctx.R0 = 0x83f0ebbdu;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552e8u, true);
			goto L_02055120_resume_020552e8;
		L_02055120_resume_02055266:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 2, true);
			// The R5 test repeats because 0x02055266 is reached from two places, and R5 of 3 or
			// less goes on to 0x02055272. For R5 of 4 or more, R4 shifted arithmetically right by
			// 8 decides. Zero, as with R4 = 0x0003, passes 0xf4f7db2b to FUN_0205212C and restarts
			// the inner loop. Nonzero, as with R4 = 0x0103, goes on to 0x02055272.
			var lhs33 = ctx.R5;
			var rhs33 = 3u;
			var res33 = lhs33 - rhs33;
			ctx.N = ((int)(res33)) < 0;
			ctx.Z = (uint)(res33) == 0;
			ctx.C = lhs33 >= rhs33;
			ctx.V = (((lhs33 ^ rhs33) & (lhs33 ^ res33)) >> 31) != 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055272u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 2, true);
				var shifted34 = (uint)((int)ctx.R4 >> 8);
				ctx.N = ((int)(shifted34)) < 0;
				ctx.Z = (uint)(shifted34) == 0;
				// The carry is bit 7 of R4, the last bit that an arithmetic shift right by 8
				// pushes out.
				ctx.C = (ctx.R4 & 0x80u) != 0;
				ctx.R0 = shifted34;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055272u, true);
				} else {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 2, true);
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055384u);
					ctx.R0 = 0xf4f7db2bu;
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552e8u, true);
					goto L_02055120_resume_020552e8;
				}
			}
		L_02055120_resume_02055272:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 3, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055388u);
			// Passes a constant to FUN_02052178, then keeps FUN_0203E918's result for SP+76 in R7.
			ctx.R0 = 0x6dfe8a91u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052178u, true);
			ctx.R14 = 0x02055279u;
			Recomp.PushActiveCall(0x02055278u);
			Funcs.FUN_02052178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055278u)) return;
		L_02055120_resume_02055278:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 3, true);
			ctx.R0 = ctx.R13 + 76;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203e918u, true);
			ctx.R14 = 0x0205527fu;
			Recomp.PushActiveCall(0x0205527eu);
			Funcs.FUN_0203E918(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205527eu)) return;
		L_02055120_resume_0205527e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055260u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055280u, 10, true);
			var lhs35 = ctx.R0;
			var rhs35 = 0u;
			var res35 = lhs35 + rhs35;
			ctx.C = res35 < lhs35;
			ctx.V = (((lhs35 ^ res35) & (rhs35 ^ res35)) >> 31) != 0;
			ctx.R7 = res35;
			ctx.R0 = 0u;
			// The three lowest frame words are cleared; they are where the ARM procedure call
			// standard puts arguments past R0–R3. FUN_02045920 is called next with two constants
			// and R2 = R3 = 0.
			Memory.Write32(ctx.R13, ctx.R0);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205538cu);
			ctx.R0 = 0x4a93ae67u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055390u);
			ctx.R1 = 0xd39affddu;
			ctx.R2 = 0u;
			var imm36 = 0u;
			ctx.N = ((int)(imm36)) < 0;
			ctx.Z = (uint)(imm36) == 0;
			ctx.R3 = imm36;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045920u, true);
			ctx.R14 = 0x02055295u;
			Recomp.PushActiveCall(0x02055294u);
			Funcs.FUN_02045920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055294u)) return;
		L_02055120_resume_02055294:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055280u, 2, true);
			// Three-way split on FUN_02045920's result. A result of 0 goes to 0x020552a4. A result
			// of 1 goes to 0x020552d0, after R7 is forced to 1 if it was zero. Any other value
			// reaches 0x020552ce, which passes 0x1af9ba07 to FUN_0205212C and restarts the inner
			// loop.
			var lhs37 = ctx.R0;
			var rhs37 = 0u;
			var res37 = lhs37 - rhs37;
			ctx.N = ((int)(res37)) < 0;
			ctx.Z = (uint)(res37) == 0;
			ctx.C = lhs37 >= rhs37;
			ctx.V = (((lhs37 ^ rhs37) & (lhs37 ^ res37)) >> 31) != 0;
			if (ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552a4u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055280u, 2, true);
				var lhs38 = ctx.R0;
				var rhs38 = 1u;
				var res38 = lhs38 - rhs38;
				ctx.N = ((int)(res38)) < 0;
				ctx.Z = (uint)(res38) == 0;
				ctx.C = lhs38 >= rhs38;
				ctx.V = (((lhs38 ^ rhs38) & (lhs38 ^ res38)) >> 31) != 0;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552ceu, true);
					goto L_02055120_resume_020552ce;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055280u, 2, true);
				var test39 = ctx.R7;
				ctx.Z = (uint)(test39) == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552d0u, true);
					goto L_02055120_resume_020552d0;
				}
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 2, true);
				ctx.R7 = 1u;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552d0u, true);
				goto L_02055120_resume_020552d0;
			}
		L_02055120_resume_020552a4:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 3, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055394u);
			// The 0 case: a constant is passed to FUN_02052178, then FUN_0203E918's result for
			// SP+76 is kept in R3.
			ctx.R0 = 0xcdb59269u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052178u, true);
			ctx.R14 = 0x020552abu;
			Recomp.PushActiveCall(0x020552aau);
			Funcs.FUN_02052178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552aau)) return;
		L_02055120_resume_020552aa:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 3, true);
			ctx.R0 = ctx.R13 + 76;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203e918u, true);
			ctx.R14 = 0x020552b1u;
			Recomp.PushActiveCall(0x020552b0u);
			Funcs.FUN_0203E918(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552b0u)) return;
		L_02055120_resume_020552b0:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 5, true);
			ctx.R3 = ctx.R0;
			ctx.R0 = ctx.R13 + 76;
			// R3 is cleared when the byte at SP+78 is above 10 unsigned; the branch keeps R3 on
			// "lower or same" (C clear or Z set). A byte of 10 sets both C and Z, so R3 stays; a
			// byte of 11 clears it.
			ctx.R0 = (uint)Memory.Read8(ctx.R0 + 2);
			var lhs40 = ctx.R0;
			var rhs40 = 10u;
			var res40 = lhs40 - rhs40;
			ctx.Z = (uint)(res40) == 0;
			ctx.C = lhs40 >= rhs40;
			ctx.V = (((lhs40 ^ rhs40) & (lhs40 ^ res40)) >> 31) != 0;
			if (!ctx.C || ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552bcu, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 1, true);
				ctx.R3 = 0u;
			}
		L_02055120_resume_020552bc:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552a0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 3, true);
			// FUN_02040878 receives the SP+24 word, 7, 0x5f5e0ff and R3, and its result replaces
			// R7.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055398u);
			ctx.R2 = 0x5f5e0ffu;
			var imm41 = 7u;
			ctx.N = ((int)(imm41)) < 0;
			ctx.Z = (uint)(imm41) == 0;
			ctx.R1 = imm41;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040878u, true);
			ctx.R14 = 0x020552c7u;
			Recomp.PushActiveCall(0x020552c6u);
			Funcs.FUN_02040878(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552c6u)) return;
		L_02055120_resume_020552c6:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 3, true);
			ctx.R7 = ctx.R0;
			// Signed "greater than" (Z clear and N equal to V). A positive R7 goes to 0x020552d0.
			// Zero or negative falls to 0x020552e6, which makes the 0x1af9ba07 call and starts a
			// new inner-loop pass.
			var lhs42 = ctx.R7;
			var rhs42 = 0u;
			var res42 = lhs42 - rhs42;
			ctx.N = ((int)(res42)) < 0;
			ctx.Z = (uint)(res42) == 0;
			ctx.C = lhs42 >= rhs42;
			ctx.V = (((lhs42 ^ rhs42) & (lhs42 ^ res42)) >> 31) != 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552d0u, true);
				goto L_02055120_resume_020552d0;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552e6u, true);
			goto L_02055120_resume_020552e6;
		L_02055120_resume_020552ce:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552e6u, true);
			goto L_02055120_resume_020552e6;
		L_02055120_resume_020552d0:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 4, true);
			// FUN_02025A68 gets 12 and R7, the value settled by the 1 case or the 0 case above.
			// FUN_02052178 then gets a constant, and FUN_02045974 is called with what remains in
			// the registers.
			ctx.R0 = 12u;
			var lhs43 = ctx.R7;
			var rhs43 = 0u;
			var res43 = lhs43 + rhs43;
			ctx.N = ((int)(res43)) < 0;
			ctx.Z = (uint)(res43) == 0;
			ctx.C = res43 < lhs43;
			ctx.V = (((lhs43 ^ res43) & (rhs43 ^ res43)) >> 31) != 0;
			ctx.R1 = res43;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02025a68u, true);
			ctx.R14 = 0x020552d9u;
			Recomp.PushActiveCall(0x020552d8u);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552d8u)) return;
		L_02055120_resume_020552d8:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 3, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0205539cu);
			ctx.R0 = 0x849d2fa4u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052178u, true);
			ctx.R14 = 0x020552dfu;
			Recomp.PushActiveCall(0x020552deu);
			Funcs.FUN_02052178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552deu)) return;
		L_02055120_resume_020552de:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552c0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045974u, true);
			ctx.R14 = 0x020552e3u;
			Recomp.PushActiveCall(0x020552e2u);
			Funcs.FUN_02045974(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552e2u)) return;
		L_02055120_resume_020552e2:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 2, true);
			// A result of 2 falls into 0x020552e6 and restarts the inner loop; any other value
			// goes to 0x020552ee.
			var lhs44 = ctx.R0;
			var rhs44 = 2u;
			var res44 = lhs44 - rhs44;
			ctx.N = ((int)(res44)) < 0;
			ctx.Z = (uint)(res44) == 0;
			ctx.C = lhs44 >= rhs44;
			ctx.V = (((lhs44 ^ rhs44) & (lhs44 ^ res44)) >> 31) != 0;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020552eeu, true);
				goto L_02055120_resume_020552ee;
			}
		// 0x020552e6 and 0x020552e8 are shared tails. Whichever constant is in R0 on arrival is
		// passed to FUN_0205212C before control returns to the inner-loop head. That is 0x1af9ba07
		// from here, or 0x83f0ebbd or 0xf4f7db2b from the earlier checks.
		L_02055120_resume_020552e6:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020553a0u);
			ctx.R0 = 0x1af9ba07u;
		L_02055120_resume_020552e8:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 2, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205212cu, true);
			ctx.R14 = 0x020552edu;
			Recomp.PushActiveCall(0x020552ecu);
			Funcs.FUN_0205212C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020552ecu)) return;
		L_02055120_resume_020552ec:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 1, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205518cu, true);
			goto L_02055120_resume_0205518c;
		L_02055120_resume_020552ee:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 2, true);
			// Same R5 split again. R5 of 3 or less goes to 0x02055326; R5 of 4 or more copies a
			// 20-byte entry and hands it to FUN_0203DC00.
			var lhs45 = ctx.R5;
			var rhs45 = 3u;
			var res45 = lhs45 - rhs45;
			ctx.N = ((int)(res45)) < 0;
			ctx.Z = (uint)(res45) == 0;
			ctx.V = (((lhs45 ^ rhs45) & (lhs45 ^ res45)) >> 31) != 0;
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055326u, true);
				goto L_02055120_resume_02055326;
			}
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020552e0u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055300u, 5, true);
			// The entry offset is the low byte of R4, zero-extended here, times 20: R4 = 0x0103
			// gives 60, while 0x85 gives 133*20 = 2660. The source is R6 + offset + 200. For low
			// bytes below 0x80 this matches the address read earlier on the nonzero-high-byte
			// path.
			ctx.R0 = ctx.R4 << 24;
			ctx.R1 = ctx.R0 >> 24;
			ctx.R4 = ctx.R1;
			ctx.R0 = 20u;
			var product46 = ctx.R0 * ctx.R4;
			ctx.R4 = product46;
			// Destination R5 is SP-16, so ten halfwords cover SP-16 to SP+3. R7 is stored at SP+4
			// first and lies just past the copy.
			ctx.R5 = ctx.R13;
			ctx.R5 = ctx.R5 - 16;
			ctx.R3 = ctx.R6 + ctx.R4;
			Memory.Write32(ctx.R13 + 4, ctx.R7);
			ctx.R3 = ctx.R3 + 200;
			ctx.R2 = ctx.R5;
			ctx.R1 = 10u;
		L_02055120_resume_0205530a:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055300u, 6, true);
			Recomp.NoteBlock(ctx, 0x0205530au);
			if ( Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x0205530au);
			// Halfword copy loop counting R1 down from 10. Each pass reads at R3, writes at R2 and
			// moves both on by 2.
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R3);
			ctx.R3 = ctx.R3 + 2;
			Memory.Write16(ctx.R2, (ushort)(ctx.R0));
			ctx.R2 = ctx.R2 + 2;
			var lhs47 = ctx.R1;
			var rhs47 = 1u;
			var res47 = lhs47 - rhs47;
			ctx.N = ((int)(res47)) < 0;
			ctx.Z = (uint)(res47) == 0;
			ctx.C = lhs47 >= rhs47;
			ctx.V = (((lhs47 ^ rhs47) & (lhs47 ^ res47)) >> 31) != 0;
			ctx.R1 = res47;
			if (!ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205530au, true);
				goto L_02055120_resume_0205530a;
			}
			Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055300u, 3, true);
			// The first 16 copied bytes, SP-16 to SP-1, are loaded into R0–R3, and R5 advances to
			// SP. The last 4 bytes stay at SP+0 and R7 at SP+4, the stack argument slots, when
			// FUN_0203DC00 is called.
			var loadBase = ctx.R5;
			var loadAddr = loadBase;
			ctx.R0 = Memory.Read32(loadAddr);
			ctx.R1 = Memory.Read32(loadAddr + 4);
			ctx.R2 = Memory.Read32(loadAddr + 8);
			ctx.R3 = Memory.Read32(loadAddr + 12);
			Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(loadAddr, 4, false);
			ctx.R5 = loadBase + 16;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203dc00u, true);
			ctx.R14 = 0x0205531du;
			Recomp.PushActiveCall(0x0205531cu);
			Funcs.FUN_0203DC00(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205531cu)) return;
		L_02055120_resume_0205531c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055300u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055320u, 3, true);
			// After FUN_0203DC00, the first halfword of the copied entry in memory, at R6 + offset
			// + 200, is set to 0. Control then joins at 0x02055336.
			ctx.R0 = ctx.R6 + ctx.R4;
			ctx.R1 = 0u;
			var lhs48 = ctx.R0;
			var rhs48 = 200u;
			var res48 = lhs48 + rhs48;
			ctx.N = ((int)(res48)) < 0;
			ctx.Z = (uint)(res48) == 0;
			ctx.C = res48 < lhs48;
			ctx.V = (((lhs48 ^ res48) & (rhs48 ^ res48)) >> 31) != 0;
			ctx.R0 = res48;
			Memory.Write16(ctx.R0, (ushort)(ctx.R1));
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055336u, true);
			goto L_02055120_resume_02055336;
		L_02055120_resume_02055326:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055320u, 4, true);
			// For R5 of 3 or less, FUN_0203DC78 receives the SP+24 word and R7. FUN_02075C50 then
			// receives the same word and 1.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			var lhs49 = ctx.R7;
			var rhs49 = 0u;
			var res49 = lhs49 + rhs49;
			ctx.N = ((int)(res49)) < 0;
			ctx.Z = (uint)(res49) == 0;
			ctx.C = res49 < lhs49;
			ctx.V = (((lhs49 ^ res49) & (rhs49 ^ res49)) >> 31) != 0;
			ctx.R1 = res49;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203dc78u, true);
			ctx.R14 = 0x0205532fu;
			Recomp.PushActiveCall(0x0205532eu);
			Funcs.FUN_0203DC78(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205532eu)) return;
		L_02055120_resume_0205532e:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055320u, 4, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			var imm50 = 1u;
			ctx.N = ((int)(imm50)) < 0;
			ctx.Z = (uint)(imm50) == 0;
			ctx.R1 = imm50;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075c50u, true);
			ctx.R14 = 0x02055337u;
			Recomp.PushActiveCall(0x02055336u);
			Funcs.FUN_02075C50(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055336u)) return;
		L_02055120_resume_02055336:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055320u, 3, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020553a4u);
			// Both branches meet here: a constant goes to FUN_02052178, then FUN_02045974 is
			// called.
			ctx.R0 = 0xf39a1f32u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02052178u, true);
			ctx.R14 = 0x0205533du;
			Recomp.PushActiveCall(0x0205533cu);
			Funcs.FUN_02052178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205533cu)) return;
		L_02055120_resume_0205533c:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055320u, 2, true);
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045974u, true);
			ctx.R14 = 0x02055341u;
			Recomp.PushActiveCall(0x02055340u);
			Funcs.FUN_02045974(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02055340u)) return;
		L_02055120_resume_02055340:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055340u, 2, true);
			// A result of 2 ends the routine through 0x02055346. Anything else starts a new
			// outer-loop pass at 0x02055140, which calls FUN_0203DBD8 again and recomputes R4 and
			// R5.
			var lhs51 = ctx.R0;
			var rhs51 = 2u;
			var res51 = lhs51 - rhs51;
			ctx.N = ((int)(res51)) < 0;
			ctx.Z = (uint)(res51) == 0;
			ctx.C = lhs51 >= rhs51;
			ctx.V = (((lhs51 ^ rhs51) & (lhs51 ^ res51)) >> 31) != 0;
			if (ctx.Z) {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055346u, true);
			} else {
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055340u, 1, true);
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02055140u, true);
				goto L_02055120_resume_02055140;
			}
		L_02055120_resume_02055346:
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055340u, 3, true);
			// Exit path, shared with a negative FUN_02041340 result: 0xd4aea328 goes to
			// FUN_0205212C before the epilogue.
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02055370u);
			ctx.R0 = 0xd4aea328u;
			Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205212cu, true);
			ctx.R14 = 0x0205534du;
			Recomp.PushActiveCall(0x0205534cu);
			Funcs.FUN_0205212C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205534cu)) return;
		// The epilogue returns 0 in R0, drops the 92-byte frame, and pops R4–R7 plus the continue
		// address from the five pushed words, in the order they were stored. It sits in a loop
		// because a popped address can point back at this epilogue.
		L_02055120_resume_0205534c:
			uint poppedPc;
			uint target;
			do {
				Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02055340u, 3, true);
				var imm52 = 0u;
				ctx.N = ((int)(imm52)) < 0;
				ctx.Z = (uint)(imm52) == 0;
				ctx.R0 = imm52;
				ctx.R13 = ctx.R13 + 92;
				var spExit = ctx.R13;
				var popAddr = spExit;
				ctx.R4 = Memory.Read32(popAddr);
				ctx.R5 = Memory.Read32(popAddr + 4);
				ctx.R6 = Memory.Read32(popAddr + 8);
				ctx.R7 = Memory.Read32(popAddr + 12);
				poppedPc = Memory.Read32(popAddr + 16);
				Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddr, 5, false);
				ctx.R13 = spExit + 20;
				Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0);
				// The usual case: the popped address, with bit 0 cleared, equals the entry link
				// register, so the routine returns through the CPSR update below.
				if ((poppedPc & ~1u) == __RET) goto L_02055120_return; // ret / return
				// Otherwise the address is matched against this routine's branch targets by nested
				// range tests, each ending in a two-way switch. A hit jumps to that label and
				// continues with the registers just popped; 0x0205518d, for example, gives target
				// 0x0205518c, the inner-loop head. A leaf with no match breaks out of the loop.
				// Target 0x0205534c runs the epilogue again, popping another frame.
				target = poppedPc & ~1u;
				if ( target <= 0x020551f8) {
					if ( target <= 0x0205518c) {
						if ( target <= 0x02055150) {
							if ( target <= 0x02055140) {
								switch (target) {
								case 0x0205512e:
									goto L_02055120_resume_0205512e;
								case 0x02055140:
									goto L_02055120_resume_02055140;
								}
								break;
							}
							switch (target) {
							case 0x0205514e:
								goto L_02055120_resume_0205514e;
							case 0x02055150:
								goto L_02055120_resume_02055150;
							}
							break;
						}
						if ( target <= 0x0205517c) {
							switch (target) {
							case 0x02055162:
								goto L_02055120_resume_02055162;
							case 0x0205517c:
								goto L_02055120_resume_0205517c;
							}
							break;
						}
						switch (target) {
						case 0x02055186:
							goto L_02055120_resume_02055186;
						case 0x0205518c:
							goto L_02055120_resume_0205518c;
						}
						break;
					}
					if ( target <= 0x020551be) {
						if ( target <= 0x020551a4) {
							switch (target) {
							case 0x020551a0:
								goto L_02055120_resume_020551a0;
							case 0x020551a4:
								goto L_02055120_resume_020551a4;
							}
							break;
						}
						switch (target) {
						case 0x020551bc:
							goto L_02055120_resume_020551bc;
						case 0x020551be:
							goto L_02055120_resume_020551be;
						}
						break;
					}
					if ( target <= 0x020551ea) {
						switch (target) {
						case 0x020551c4:
							goto L_02055120_resume_020551c4;
						case 0x020551ea:
							goto L_02055120_resume_020551ea;
						}
						break;
					}
					switch (target) {
					case 0x020551f4:
						goto L_02055120_resume_020551f4;
					case 0x020551f8:
						goto L_02055120_resume_020551f8;
					}
					break;
				}
				if ( target <= 0x020552d0) {
					if ( target <= 0x02055272) {
						if ( target <= 0x02055262) {
							switch (target) {
							case 0x02055210:
								goto L_02055120_resume_02055210;
							case 0x02055262:
								goto L_02055120_resume_02055262;
							}
							break;
						}
						switch (target) {
						case 0x02055266:
							goto L_02055120_resume_02055266;
						case 0x02055272:
							goto L_02055120_resume_02055272;
						}
						break;
					}
					if ( target <= 0x020552bc) {
						switch (target) {
						case 0x020552a4:
							goto L_02055120_resume_020552a4;
						case 0x020552bc:
							goto L_02055120_resume_020552bc;
						}
						break;
					}
					switch (target) {
					case 0x020552ce:
						goto L_02055120_resume_020552ce;
					case 0x020552d0:
						goto L_02055120_resume_020552d0;
					}
					break;
				}
				if ( target <= 0x0205530a) {
					if ( target <= 0x020552e8) {
						switch (target) {
						case 0x020552e6:
							goto L_02055120_resume_020552e6;
						case 0x020552e8:
							goto L_02055120_resume_020552e8;
						}
						break;
					}
					switch (target) {
					case 0x020552ee:
						goto L_02055120_resume_020552ee;
					case 0x0205530a:
						goto L_02055120_resume_0205530a;
					}
					break;
				}
				if ( target <= 0x02055336) {
					switch (target) {
					case 0x02055326:
						goto L_02055120_resume_02055326;
					case 0x02055336:
						goto L_02055120_resume_02055336;
					}
					break;
				}
				if ( target == 0x02055346)
					goto L_02055120_resume_02055346;
			} while (target == 0x0205534c);
			// An unmatched address inside the routine's range raises JumpError. The unsigned
			// subtraction makes this a single test: 0x02055201 gives 0x02055200 - 0x02055122 =
			// 0xDE, below 0x286, so it throws. An address below 0x02055122 wraps to a huge value
			// and passes the test.
			if ((poppedPc & ~1u) - 0x02055122u < 0x286u) {
				throw LibRecomp.ARM9.Recomp.JumpError("FUN_02055120", 0x02055350u, poppedPc);
			}
			// Any other address lies outside the routine. IndirectJump is given that address,
			// TailJump then receives the saved link register and __RET, and execution falls into
			// the CPSR update at the return label.
			var savedLr = ctx.R14;
			LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedPc);
			LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, __RET);
		// CPSR bit 5 is set from bit 0 of the return address, so execution continues in Thumb or
		// ARM state as the return address says. The 0xFF mask limits the write to the control byte.
		L_02055120_return:
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedPc & 1u) << 5, 0x000000FF);
		}

	}

}
