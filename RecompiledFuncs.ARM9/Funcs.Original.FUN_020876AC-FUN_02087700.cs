/*
 * Emulates two ARM9 Thumb routines against a RecompContext register file and emulated memory,
 * adding the cost of fetches, literal loads and branches to Scheduler.Cycles and calling
 * HandleEvents once the count reaches Scheduler.NextEvent. Both routines find an entry in a table
 * near 0x021a5ee8 by multiplying the index passed in R0 by 0xB0. FUN_020876AC updates the entry's
 * flag word and may call FUN_020987A4 and FUN_02087654. FUN_02087700 sets the same flag word, then
 * walks a chain of entries or unlinks the entry through two link bytes per entry. Each method
 * saves registers on the emulated stack, returns through the popped link value, and can be
 * re-entered after a call when a resume is pending.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		// Contains blocks:
		// 0x020876ac
		public static void FUN_020876AC(RecompContext ctx)
		{
			NoteEntry(0x20876ac);
			// The caller's return address with the Thumb bit cleared; the epilogue compares the
			// popped link value with it to tell a plain return from a jump.
			uint ret = ctx.R14 & ~1u;
			// With a resume pending, control goes straight to the label after the matching call,
			// skipping the prologue and relying on the frame already on the emulated stack.
			if (HasPendingResume)
			{
				if (TakePendingResume(0x020876e0)) goto L0;
				if (TakePendingResume(0x020876ee)) goto L1;
			}
			Scheduler.Cycles += FetchCycles(0x020876a0, 10, true) + FetchCycles(0x020876c0, 6, true);

			// entry of FUN_020876AC
			NoteBlock(ctx, 0x20876ac);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20876ac);
			// Pushes r4-r6 and lr in ascending order below sp; R13 drops by 16 only after the four
			// writes.
			uint sp = ctx.R13;
			uint pushBase = sp - 16;
			Memory.Write32(pushBase, ctx.R4);
			Memory.Write32(pushBase + 4, ctx.R5);
			Memory.Write32(pushBase + 8, ctx.R6);
			Memory.Write32(pushBase + 12, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(pushBase, 4, true);
			ctx.R13 = sp - 16;
			ctx.R1 = ctx.R0; // mov	r1, r0
			ctx.R3 = 0xB0; // mov	r3, #0xb0
			ctx.R5 = ctx.R1; // mov	r5, r1
			Scheduler.Cycles += ReadWordCycles(0x020876f0);
			ctx.R4 = 0x021a5ef0;
			// R5 becomes the entry offset index*0xB0; for index 3 that is 0x210, so the word at
			// 0x021a5ef0+0x210 is read next.
			uint product = ctx.R3 * ctx.R5;
			ctx.R5 = product; // mul	r5, r3, r5
			ctx.R2 = Word(ctx.R4 + ctx.R5); // ldr	r2, [r4, r5]
			ctx.R0 = 1; // mov	r0, #0x1
			// Sets bit 0 of the entry's flag word, then keeps only the bits allowed by the literal
			// mask before storing the word back.
			ctx.R2 = ctx.R2 | ctx.R0; // orr	r2, r2, r0
			Scheduler.Cycles += ReadWordCycles(0x020876f4);
			ctx.R0 = 0xfffffef5;
			Scheduler.Cycles += ReadWordCycles(0x020876f8);
			ctx.R6 = 0x021a5ef4;
			ctx.R0 = ctx.R0 & ctx.R2; // and	r0, r0, r2
			Memory.Write32(ctx.R4 + ctx.R5, ctx.R0); // str	r0, [r4, r5]
			// A zero byte at 0x021a5ef4+offset skips the call block and goes straight to the
			// bit-30 test at L0.
			ctx.R0 = Memory.Read8(ctx.R6 + ctx.R5); // ldrb	r0, [r6, r5]
			uint cmpLhs = ctx.R0;
			uint cmpRhs = 0;
			uint cmpResult = cmpLhs - cmpRhs;
			ctx.Z = (cmpResult == 0);
			ctx.V = ((int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpResult)) < 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020876e0, true);
				goto L0;
			}
			Scheduler.Cycles += FetchCycles(0x020876c0, 10, true);
			uint addLhs = ctx.R1;
			uint addRhs = 4;
			uint addResult = addLhs + addRhs;
			ctx.C = (addResult < addLhs);
			ctx.V = ((int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0);
			ctx.R1 = addResult; // add	r1, r1, #0x4
			ctx.R2 = 0; // mov	r2, #0x0
			// R3 becomes (index+4)*0xB0, so the byte read from 0x021a5ee8+R3 lies 0x2C0 past the
			// current entry's offset; index 1 gives 0x370.
			uint product2 = ctx.R1 * ctx.R3;
			ctx.R3 = product2;
			Scheduler.Cycles += ReadWordCycles(0x020876fc);
			ctx.R1 = 0x021a5ee8;
			// The byte tested above is cleared before the call, so a later call for the same index
			// skips this block unless the byte is set again.
			Memory.Write8(ctx.R6 + ctx.R5, (byte)ctx.R2); // strb	r2, [r6, r5]
			ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3); // ldrb	r1, [r1, r3]
			ctx.R0 = 5; // mov	r0, #0x5
			uint movResult = 0;
			ctx.N = (int)movResult < 0;
			ctx.Z = (movResult == 0);
			ctx.R3 = movResult;
			Scheduler.Cycles += JumpCycles(0x020987a4, true);
			// FUN_020987A4 gets R0=5, R1 the byte just read, R2=0 and R3=0; R14 holds the return
			// address with bit 0 set for Thumb state.
			ctx.R14 = 0x020876e1;
			PushActiveCall(0x020876e0);
			FUN_020987A4(ctx);
			PopActiveCall();
			// If an unwind is in progress and TryResumeAt rejects this address, the method returns
			// at once without popping its frame; the entry checks can later continue at L0.
			if (IsUnwinding && !TryResumeAt(0x020876e0)) return;
			L0:
			Scheduler.Cycles += FetchCycles(0x020876e0, 5, true);
			ctx.R0 = 1; // mov	r0, #0x1
			// The flag word is read again because the call above could have changed memory.
			ctx.R1 = Word(ctx.R4 + ctx.R5); // ldr	r1, [r4, r5]
			// LSL #30 of 1 gives 0x40000000, so the test checks bit 30 of the flag word; the carry
			// is bit 2 of the source, which is 0 here.
			uint shifted = ctx.R0 << 30;
			ctx.C = (ctx.R0 & 4) != 0;
			ctx.R0 = shifted; // lsl	r0, r0, #0x1e
			uint testResult = ctx.R0 & ctx.R1;
			ctx.N = (int)testResult < 0;
			ctx.Z = (testResult == 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020876ee, true);
				goto L1;
			}
			Scheduler.Cycles += FetchCycles(0x020876e0, 2, true);
			Scheduler.Cycles += JumpCycles(0x02087654, true);
			ctx.R14 = 0x020876ef;
			PushActiveCall(0x020876ee);
			// FUN_02087654 receives R0=0x40000000 and R1 the flag word.
			FUN_02087654(ctx); // bl	FUN_02087654
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020876ee)) return;
			uint target, normalized;
			L1:
			do
			{
				Scheduler.Cycles += 1 + FetchCycles(0x020876e0, 1, true);
				uint popSp = ctx.R13;
				uint popBase = popSp;
				ctx.R4 = Memory.Read32(popBase);
				ctx.R5 = Memory.Read32(popBase + 4);
				ctx.R6 = Memory.Read32(popBase + 8);
				target = Memory.Read32(popBase + 12); // ldmia	sp!, {r4, r5, r6, lr}
				Scheduler.Cycles -= SequentialSaving(popBase, 4, false);
				ctx.R13 = popSp + 16;
				Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
				// A popped address equal to ret is a plain return; L2 then sets the CPSR T bit
				// from bit 0 of the popped value.
				if ((target & ~1u) == ret) goto L2;
				normalized = target & ~1u;
				// A popped address equal to one of this method's return points re-enters the
				// matching label instead of leaving.
				if (normalized == 0x020876e0) goto L0;
			} while (normalized == 0x020876ee);
			// Unsigned subtraction wraps addresses below 0x020876ae to large values, so only
			// 0x020876ae..0x020876ff raise JumpError; other addresses go through IndirectJump and
			// TailJump.
			if ((target & ~1u) - 0x020876aeu < 0x52u) throw JumpError("FUN_020876AC", 0x020876ee, target);
			uint savedLr = ctx.R14;
			IndirectJump(ctx, target);
			TailJump(ctx, savedLr, ret);
			L2:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
		}

		// Contains blocks:
		// 0x02087700
		public static void FUN_02087700(RecompContext ctx)
		{
			NoteEntry(0x2087700);
			// Same return-address and resume handling as FUN_020876AC, with one label per call or
			// branch target.
			uint ret = ctx.R14 & ~1u;
			if (HasPendingResume)
			{
				if (TakePendingResume(0x02087732)) goto L0;
				if (TakePendingResume(0x02087750)) goto L1;
				if (TakePendingResume(0x02087762)) goto L2;
				if (TakePendingResume(0x0208779a)) goto L3;
				if (TakePendingResume(0x020877a0)) goto L4;
				if (TakePendingResume(0x020877b2)) goto L5;
				if (TakePendingResume(0x020877ba)) goto L6;
				if (TakePendingResume(0x020877c8)) goto L7;
				if (TakePendingResume(0x020877d6)) goto L8;
			}
			Scheduler.Cycles += FetchCycles(0x02087700, 16, true) + FetchCycles(0x02087720, 7, true);

			// entry of FUN_02087700
			NoteBlock(ctx, 0x2087700);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2087700);
			uint sp = ctx.R13;
			uint pushBase = sp - 32;
			// Pushing r1-r3 reserves the words at sp+0, sp+4 and sp+8 as locals; the epilogue pops
			// them back into R1-R3, so on the walk path those registers return the local values.
			Memory.Write32(pushBase, ctx.R1);
			Memory.Write32(pushBase + 4, ctx.R2);
			Memory.Write32(pushBase + 8, ctx.R3);
			Memory.Write32(pushBase + 12, ctx.R4);
			Memory.Write32(pushBase + 16, ctx.R5);
			Memory.Write32(pushBase + 20, ctx.R6);
			Memory.Write32(pushBase + 24, ctx.R7);
			Memory.Write32(pushBase + 28, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(pushBase, 8, true);
			ctx.R13 = sp - 32;
			ctx.R5 = ctx.R0; // mov	r5, r0
			ctx.R1 = 0xB0; // mov	r1, #0xb0
			uint product = ctx.R1 * ctx.R5;
			// R5 is the entry offset index*0xB0 and stays the current entry's offset through to
			// the exit.
			ctx.R5 = product; // mul	r5, r1, r5
			Scheduler.Cycles += ReadWordCycles(0x020877e4);
			ctx.R1 = 0x021a5eee;
			ctx.R0 = 0; // mov	r0, #0x0
			// Clears the byte at entry base+6 (0x021a5eee is 0x021a5ee8+6).
			Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R0); // strb	r0, [r1, r5]
			Scheduler.Cycles += ReadWordCycles(0x020877e8);
			ctx.R3 = 0x021a5ef0;
			ctx.R1 = 1; // mov	r1, #0x1
			ctx.R2 = Word(ctx.R3 + ctx.R5); // ldr	r2, [r3, r5]
			ctx.R1 = ctx.R1 | ctx.R2; // orr	r1, r1, r2
			// Sets bit 0 of the entry's flag word, the same word FUN_020876AC masks.
			Memory.Write32(ctx.R3 + ctx.R5, ctx.R1); // str	r1, [r3, r5]
			Scheduler.Cycles += ReadWordCycles(0x020877ec);
			ctx.R1 = 0x021a5eea;
			ctx.R3 = SignedHalfword(ctx.R1 + ctx.R5);
			// R3 holds the signed halfword at base+2 and R2 keeps its address for the reread at
			// L0.
			ctx.R2 = ctx.R1 + ctx.R5; // add	r2, r1, r5
			Scheduler.Cycles += ReadWordCycles(0x020877f0);
			ctx.R1 = 0x1f3;
			ctx.R1 = ctx.R3 - ctx.R1; // sub	r1, r3, r1
			// The shift pairs leave only the low 16 bits of halfword-0x1f3, and "higher than 1"
			// jumps to L0, so only 0x1f3 and 0x1f4 reach the store: 0x1f4 gives 1 and falls
			// through, 0x1f2 wraps to 0xFFFF and skips.
			ctx.R1 = ctx.R1 << 16; // lsl	r1, r1, #0x10
			ctx.R1 = (uint)((int)ctx.R1 >> 16); // asr	r1, r1, #0x10
			ctx.R1 = ctx.R1 << 16; // lsl	r1, r1, #0x10
			ctx.R1 = ctx.R1 >> 16; // lsr	r1, r1, #0x10
			uint cmpLhs = ctx.R1;
			uint cmpRhs = 1;
			uint cmpResult = cmpLhs - cmpRhs;
			ctx.Z = (cmpResult == 0);
			ctx.C = (cmpLhs >= cmpRhs);
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x02087732, true);
				goto L0;
			}
			Scheduler.Cycles += FetchCycles(0x02087720, 2, true);
			Scheduler.Cycles += ReadWordCycles(0x020877f4);
			ctx.R1 = 0x021a5f2c;
			// R0 is still 0 here, so this clears the byte at 0x021a5f2c+offset.
			Memory.Write8(ctx.R1 + ctx.R5, (byte)ctx.R0); // strb	r0, [r1, r5]
			L0:
			Scheduler.Cycles += FetchCycles(0x02087720, 7, true) + FetchCycles(0x02087740, 2, true);
			Scheduler.Cycles += ReadWordCycles(0x020877f8);
			ctx.R0 = 0x021a5f92;
			// R1 and R4 take the entry's link bytes at base+0xaa and base+0xa9; an index of 0
			// counts as no link throughout.
			ctx.R1 = Memory.Read8(ctx.R0 + ctx.R5); // ldrb	r1, [r0, r5]
			Scheduler.Cycles += ReadWordCycles(0x020877fc);
			ctx.R0 = 0x021a5f91;
			ctx.R4 = Memory.Read8(ctx.R0 + ctx.R5); // ldrb	r4, [r0, r5]
			ctx.R0 = 0; // mov	r0, #0x0
			// Rereads the halfword through R2, which is then overwritten with 0x1f5.
			ctx.R3 = SignedHalfword(ctx.R2 + ctx.R0);
			Scheduler.Cycles += ReadWordCycles(0x02087800);
			ctx.R2 = 0x1f5;
			uint cmpResult2 = ctx.R3 - ctx.R2;
			ctx.Z = (cmpResult2 == 0);
			// Only a halfword of exactly 0x1f5 takes this short path, which zeroes the base+0xaa
			// byte of the entry named by R4 and goes to the common exit.
			if (!ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x02087750, true);
				goto L1;
			}
			Scheduler.Cycles += FetchCycles(0x02087740, 6, true);
			ctx.R1 = 176; // mov	r1, #0xb0
			uint addLhs = ctx.R4;
			uint addRhs = 0;
			uint addResult = addLhs + addRhs;
			ctx.C = (addResult < addLhs);
			ctx.V = ((int)((addLhs ^ addResult) & (addRhs ^ addResult)) < 0);
			ctx.R2 = addResult;
			uint product2 = ctx.R1 * ctx.R2;
			ctx.R2 = product2;
			Scheduler.Cycles += ReadWordCycles(0x020877f8);
			ctx.R1 = 0x021a5f92;
			Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R0);
			Scheduler.Cycles += JumpCycles(0x020877d6, true);
			goto L8;
			L1:
			Scheduler.Cycles += FetchCycles(0x02087740, 2, true);
			uint linkValue = ctx.R1;
			ctx.Z = (linkValue == 0);
			// Every case except R1 == 0 with R4 != 0 goes to L6; only that case walks the chain
			// starting at R4.
			if (!ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020877ba, true);
				goto L6;
			}
			Scheduler.Cycles += FetchCycles(0x02087740, 2, true);
			uint nextValue = ctx.R4;
			ctx.Z = (nextValue == 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020877ba, true);
				goto L6;
			}
			Scheduler.Cycles += FetchCycles(0x02087740, 4, true) + FetchCycles(0x02087760, 1, true);
			Scheduler.Cycles += ReadWordCycles(0x02087804);
			ctx.R7 = 0x021a5ee8;
			ctx.R0 = ctx.R7 + ctx.R5; // add	r0, r7, r5
			// Saves the current entry's base at sp+0 and 0x1f5-3 = 0x1f2 at sp+8, since R2 holds
			// 0x1f5 here; both locals survive the calls in the loop.
			Memory.Write32(ctx.R13, ctx.R0); // str	r0, [sp, #0x0]
			ctx.R0 = ctx.R2 - 3; // sub	r0, r2, #0x3
			Memory.Write32(ctx.R13 + 8, ctx.R0); // str	r0, [sp, #0x8]
			L2:
			Scheduler.Cycles += FetchCycles(0x02087760, 15, true) + FetchCycles(0x02087780, 9, true);
			NoteBlock(ctx, 0x2087762);
			// Events are also checked at each loop head, so a long chain still lets HandleEvents
			// run.
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2087762);
			ctx.R0 = 176; // mov	r0, #0xb0
			ctx.R6 = ctx.R4; // mov	r6, r4
			uint product3 = ctx.R0 * ctx.R6;
			ctx.R6 = product3; // mul	r6, r0, r6
			ctx.R0 = ctx.R7 + ctx.R6; // add	r0, r7, r6
			ctx.R0 = ctx.R0 + 0xa9; // add	r0, #0xa9
			// R7+R6+0xa9 is the same byte as 0x021a5f91 plus R4*0xB0; that link is saved at sp+4
			// because the byte is zeroed next and R0 is reused.
			ctx.R0 = Memory.Read8(ctx.R0); // ldrb	r0, [r0]
			ctx.R1 = ctx.R7 + ctx.R6; // add	r1, r7, r6
			ctx.R1 = ctx.R1 + 0xa9; // add	r1, #0xa9
			Memory.Write32(ctx.R13 + 4, ctx.R0); // str	r0, [sp, #0x4]
			ctx.R0 = 0; // mov	r0, #0x0
			// Clears both link bytes of the walked entry and writes 0x11 to its halfword at +0xa2.
			Memory.Write8(ctx.R1, (byte)ctx.R0);
			ctx.R1 = ctx.R7 + ctx.R6; // add	r1, r7, r6
			ctx.R1 = ctx.R1 + 0xaa; // add	r1, #0xaa
			Memory.Write8(ctx.R1, (byte)ctx.R0);
			ctx.R1 = ctx.R7 + ctx.R6; // add	r1, r7, r6
			ctx.R1 = ctx.R1 + 0xa2; // add	r1, #0xa2
			ctx.R0 = 0x11; // mov	r0, #0x11
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			ctx.R1 = Word(ctx.R13); // ldr	r1, [sp, #0x0]
			ctx.R0 = 2; // mov	r0, #0x2
			ctx.R1 = SignedHalfword(ctx.R1 + ctx.R0);
			ctx.R0 = Word(ctx.R13 + 8); // ldr	r0, [sp, #0x8]
			uint cmpLhs3 = ctx.R1;
			uint cmpRhs3 = ctx.R0;
			uint cmpResult3 = cmpLhs3 - cmpRhs3;
			ctx.N = (int)cmpResult3 < 0;
			ctx.Z = (cmpResult3 == 0);
			ctx.C = (cmpLhs3 >= cmpRhs3);
			ctx.V = ((int)((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpResult3)) < 0);
			// Compares the current entry's halfword with 0x1f2; when they differ, the walked
			// entry's halfword at +0xa6 is zeroed, otherwise it keeps its value.
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x0208779a, true);
				goto L3;
			}
			Scheduler.Cycles += FetchCycles(0x02087780, 4, true);
			ctx.R1 = ctx.R7 + ctx.R6; // add	r1, r7, r6
			uint addLhs2 = ctx.R1;
			uint addRhs2 = 0xa6;
			uint addResult2 = addLhs2 + addRhs2;
			ctx.C = (addResult2 < addLhs2);
			ctx.V = ((int)((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2)) < 0);
			ctx.R1 = addResult2;
			uint movResult = 0;
			ctx.N = (int)movResult < 0;
			ctx.Z = (movResult == 0);
			ctx.R0 = movResult;
			Memory.Write16(ctx.R1, (ushort)ctx.R0);
			L3:
			Scheduler.Cycles += FetchCycles(0x02087780, 3, true);
			// FUN_02098ABC receives the first byte of the walked entry.
			ctx.R0 = Memory.Read8(ctx.R7 + ctx.R6);
			Scheduler.Cycles += JumpCycles(0x02098abc, true);
			ctx.R14 = 0x020877a1;
			PushActiveCall(0x020877a0);
			FUN_02098ABC(ctx); // bl	FUN_02098ABC
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020877a0)) return;
			L4:
			Scheduler.Cycles += FetchCycles(0x020877a0, 9, true);
			ctx.R1 = ctx.R7 + ctx.R6; // add	r1, r7, r6
			ctx.R2 = ctx.R7 + ctx.R6; // add	r2, r7, r6
			ctx.R1 = ctx.R1 + 0xa2; // add	r1, #0xa2
			ctx.R2 = ctx.R2 + 0xa6; // add	r2, #0xa6
			// FUN_02089ECC gets R0 the walked index and R1, R2 the +0xa2 and +0xa6 halfwords,
			// reread from memory after the previous call.
			ctx.R1 = Halfword(ctx.R1);
			ctx.R2 = Halfword(ctx.R2);
			uint addLhs3 = ctx.R4;
			uint addRhs3 = 0;
			uint addResult3 = addLhs3 + addRhs3;
			ctx.N = (int)addResult3 < 0;
			ctx.Z = (addResult3 == 0);
			ctx.C = (addResult3 < addLhs3);
			ctx.V = ((int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) < 0);
			ctx.R0 = addResult3;
			Scheduler.Cycles += JumpCycles(0x02089ecc, true);
			ctx.R14 = 0x020877b3;
			PushActiveCall(0x020877b2);
			FUN_02089ECC(ctx); // bl	FUN_02089ECC
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x020877b2)) return;
			L5:
			Scheduler.Cycles += FetchCycles(0x020877a0, 3, true);
			// The saved link becomes the next index: nonzero repeats L2 and zero ends the walk, so
			// links 3 -> 5 -> 0 run the loop for entries 3 and 5.
			ctx.R4 = Word(ctx.R13 + 4); // ldr	r4, [sp, #0x4]
			uint addLhs4 = ctx.R4;
			uint addRhs4 = 0;
			uint addResult4 = addLhs4 + addRhs4;
			ctx.Z = (addResult4 == 0);
			ctx.C = (addResult4 < addLhs4);
			ctx.V = ((int)((addLhs4 ^ addResult4) & (addRhs4 ^ addResult4)) < 0);
			ctx.R0 = addResult4;
			if (!ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x02087762, true);
				goto L2;
			}
			Scheduler.Cycles += FetchCycles(0x020877a0, 1, true);
			Scheduler.Cycles += JumpCycles(0x020877d6, true);
			goto L8;
			L6:
			Scheduler.Cycles += FetchCycles(0x020877a0, 2, true);
			uint linkValue2 = ctx.R1;
			ctx.Z = (linkValue2 == 0);
			// When R1 is nonzero, the entry named by R1 gets R4 in its base+0xa9 byte.
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020877c8, true);
				goto L7;
			}
			Scheduler.Cycles += FetchCycles(0x020877a0, 1, true) + FetchCycles(0x020877c0, 4, true);
			ctx.R0 = 0xb0; // mov	r0, #0xb0
			ctx.R2 = ctx.R1; // mov	r2, r1
			uint product4 = ctx.R0 * ctx.R2;
			ctx.R2 = product4; // mul	r2, r0
			Scheduler.Cycles += ReadWordCycles(0x020877fc);
			ctx.R0 = 0x021a5f91;
			Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R4); // strb	r4, [r0, r2]
			L7:
			Scheduler.Cycles += FetchCycles(0x020877c0, 2, true);
			uint cmpLhs4 = ctx.R4;
			uint cmpRhs4 = 0;
			uint cmpResult4 = cmpLhs4 - cmpRhs4;
			ctx.Z = (cmpResult4 == 0);
			ctx.C = (cmpLhs4 >= cmpRhs4);
			ctx.V = ((int)((cmpLhs4 ^ cmpRhs4) & (cmpLhs4 ^ cmpResult4)) < 0);
			// When R4 is nonzero, the entry named by R4 gets R1 in its base+0xaa byte, so the two
			// neighbours now point at each other; R1=2, R4=7 writes 7 into entry 2 and 2 into
			// entry 7.
			if (ctx.Z)
			{
				Scheduler.Cycles += JumpCycles(0x020877d6, true);
				goto L8;
			}
			Scheduler.Cycles += FetchCycles(0x020877c0, 5, true);
			ctx.R0 = 0xb0; // mov	r0, #0xb0
			uint addLhs5 = ctx.R4;
			uint addRhs5 = 0;
			uint addResult5 = addLhs5 + addRhs5;
			ctx.C = (addResult5 < addLhs5);
			ctx.V = ((int)((addLhs5 ^ addResult5) & (addRhs5 ^ addResult5)) < 0);
			ctx.R2 = addResult5;
			uint product5 = ctx.R0 * ctx.R2;
			ctx.R2 = product5; // mul	r2, r0
			Scheduler.Cycles += ReadWordCycles(0x020877f8);
			ctx.R0 = 0x021a5f92;
			Memory.Write8(ctx.R0 + ctx.R2, (byte)ctx.R1); // strb	r1, [r0, r2]
			uint target, normalized;
			L8:
			do
			{
				Scheduler.Cycles += 1 + FetchCycles(0x020877c0, 5, true) + FetchCycles(0x020877e0, 1, true);
				Scheduler.Cycles += ReadWordCycles(0x020877f8);
				ctx.R0 = 0x021a5f92;
				uint clearValue = 0;
				ctx.N = (int)clearValue < 0;
				ctx.Z = (clearValue == 0);
				ctx.R1 = clearValue;
				// Each path into L8 clears both link bytes of the entry whose offset is in R5.
				Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1);
				Scheduler.Cycles += ReadWordCycles(0x020877fc);
				ctx.R0 = 0x021a5f91;
				Memory.Write8(ctx.R0 + ctx.R5, (byte)ctx.R1); // strb	r1, [r0, r5]
				uint popSp = ctx.R13;
				uint popBase = popSp;
				ctx.R1 = Memory.Read32(popBase);
				ctx.R2 = Memory.Read32(popBase + 4);
				ctx.R3 = Memory.Read32(popBase + 8);
				ctx.R4 = Memory.Read32(popBase + 12);
				ctx.R5 = Memory.Read32(popBase + 16);
				ctx.R6 = Memory.Read32(popBase + 20);
				ctx.R7 = Memory.Read32(popBase + 24);
				target = Memory.Read32(popBase + 28); // ldmia	sp!, {r1, r2, r3, r4, r5, r6, r7, lr}
				Scheduler.Cycles -= SequentialSaving(popBase, 8, false);
				ctx.R13 = popSp + 32;
				Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
				// A popped address equal to ret is a plain return; L9 sets the CPSR T bit from its
				// bit 0.
				if ((target & ~1u) == ret) goto L9;
				normalized = target & ~1u;
				// The range checks pick which return points can match, and break leaves the loop
				// for any other address in that range.
				if (normalized <= 0x02087762)
				{
					switch (normalized)
					{
						case 0x02087732:
							goto L0;
						case 0x02087750:
							goto L1;
						case 0x02087762:
							goto L2;
					}
					break;
				}
				if (normalized <= 0x020877ba)
				{
					switch (normalized)
					{
						case 0x0208779a:
							goto L3;
						case 0x020877ba:
							goto L6;
					}
					break;
				}
				if (normalized == 0x020877c8) goto L7;
			} while (normalized == 0x020877d6);
			// Only addresses 0x02087702..0x02087807 raise JumpError; addresses outside the method
			// go through IndirectJump and TailJump.
			if ((target & ~1u) - 0x02087702u < 0x106u) throw JumpError("FUN_02087700", 0x020877e0, target);
			uint savedLr = ctx.R14;
			IndirectJump(ctx, target);
			TailJump(ctx, savedLr, ret);
			L9:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1) << 5), 0xFF);
		}
	}
}
