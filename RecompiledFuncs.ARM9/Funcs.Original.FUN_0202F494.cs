/*
 * Emulates an ARM Thumb routine that walks two tables reached from the object in R0 and draws down
 * a signed budget passed in R1. It returns 1 in R0 when both passes finish, or when the second
 * pass is skipped, and returns 0 as soon as the budget goes negative. The first pass runs over
 * 16-byte records starting at +48, with the record count taken from the byte at +8; each record
 * points to a length-prefixed list of 8-byte slots. The second pass runs only when bit 3 of the
 * halfword at +10 is set; it covers an array of item pointers reached through the word at +44. For
 * each non-null item, FUN_0202F540 is called first; only when it returns zero are FUN_02029B50 (on
 * the word at item+28) and FUN_0202F58C (item, 0) called, and the FUN_02029B50 result is
 * subtracted from the budget. Every block charges fetch and jump cycles to Scheduler.Cycles, and
 * the labels named in the pending-resume checks can be entered directly.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_0202F494(RecompContext ctx)
		{
		Recomp.NoteEntry(0x0202f494);
		// The caller's return address without its Thumb bit. At exit it is compared with the
		// popped return address to decide between a plain return and an internal or indirect jump.
		uint lr = ctx.R14 & ~1u;
		// A pending resume skips the prologue and jumps straight to the matching label. Registers
		// and stack locals are expected to hold the values they had when that point was left.
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x0202f4a4))
			{
				goto L_0202f4a4;
			}

			if (Recomp.TakePendingResume(0x0202f4b4))
			{
				goto L_0202f4b4;
			}

			if (Recomp.TakePendingResume(0x0202f4c6))
			{
				goto L_0202f4c6;
			}

			if (Recomp.TakePendingResume(0x0202f4d2))
			{
				goto L_0202f4d2;
			}

			if (Recomp.TakePendingResume(0x0202f4dc))
			{
				goto L_0202f4dc;
			}

			if (Recomp.TakePendingResume(0x0202f4e0))
			{
				goto L_0202f4e0;
			}

			if (Recomp.TakePendingResume(0x0202f4e4))
			{
				goto L_0202f4e4;
			}

			if (Recomp.TakePendingResume(0x0202f4e6))
			{
				goto L_0202f4e6;
			}

			if (Recomp.TakePendingResume(0x0202f4ee))
			{
				goto L_0202f4ee;
			}

			if (Recomp.TakePendingResume(0x0202f506))
			{
				goto L_0202f506;
			}

			if (Recomp.TakePendingResume(0x0202f518))
			{
				goto L_0202f518;
			}

			if (Recomp.TakePendingResume(0x0202f522))
			{
				goto L_0202f522;
			}

			if (Recomp.TakePendingResume(0x0202f52c))
			{
				goto L_0202f52c;
			}

			if (Recomp.TakePendingResume(0x0202f532))
			{
				goto L_0202f532;
			}

			if (Recomp.TakePendingResume(0x0202f534))
			{
				goto L_0202f534;
			}

			if (Recomp.TakePendingResume(0x0202f53a))
			{
				goto L_0202f53a;
			}

			if (Recomp.TakePendingResume(0x0202f53c))
			{
				goto L_0202f53c;
			}
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f480, 6, true) + CPUTiming.FetchCycles(0x0202f4a0, 2, true);
		Recomp.NoteBlock(ctx, 0x0202f494);
		// Event handling runs at the start of each noted block, once the accumulated cycles reach
		// the next scheduled event.
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 0x0202f494);
		}
		uint sp = ctx.R13;
		// Pushes R4–R7 and R14 as five words, lowest address first. The epilogue pops them back in
		// the same order.
		uint temp_r13_20 = sp - 20u;
		Memory.Write32(temp_r13_20, ctx.R4);
		Memory.Write32(temp_r13_20 + 4u, ctx.R5);
		Memory.Write32(temp_r13_20 + 8u, ctx.R6);
		Memory.Write32(temp_r13_20 + 12u, ctx.R7);
		Memory.Write32(temp_r13_20 + 16u, ctx.R14);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_20, 5, true);
		ctx.R13 = sp - 20u;
		// Reserves 20 more bytes for locals: [sp] is the second-pass count, [sp+4] the current
		// item, [sp+8] the inner-list length, [sp+12] the current record's list pointer, and
		// [sp+16] the outer count.
		ctx.R13 -= 20u;
		ctx.R5 = ctx.R0;
		ctx.R0 = Memory.Read8(ctx.R5 + 8u);
		ctx.R4 = ctx.R1;
		ctx.R7 = 0u;
		// The outer count is a single byte, so the first pass covers at most 255 records.
		Memory.Write32(ctx.R13 + 16u, ctx.R0);
		// Enters at the outer loop test, so an outer count of 0 skips straight to the flag check.
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4ee, true);
		goto L_0202f4ee;
		L_0202f4a4:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4a0, 8, true);
		Recomp.NoteBlock(ctx, 0x0202f4a4);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 0x0202f4a4);
		}
		// Records are 16 bytes apart; for example, R7 = 2 reads the list pointer at R5 + 32 + 48 =
		// R5 + 80.
		ctx.R0 = ctx.R7 << 4;
		ctx.R0 = ctx.R5 + ctx.R0;
		ctx.R0 = Loads.Word(ctx.R0 + 48u);
		ctx.R6 = 0u;
		Memory.Write32(ctx.R13 + 12u, ctx.R0);
		// The first word of each list is its length. A length of 0 makes the inner loop run zero
		// times.
		ctx.R0 = Loads.Word(ctx.R0);
		Memory.Write32(ctx.R13 + 8u, ctx.R0);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4e6, true);
		goto L_0202f4e6;
		L_0202f4b4:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4a0, 6, true) + CPUTiming.FetchCycles(0x0202f4c0, 1, true);
		Recomp.NoteBlock(ctx, 0x0202f4b4);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 0x0202f4b4);
		}
		ctx.R0 = Loads.Word(ctx.R13 + 12u);
		// Slots are 8 bytes apart, and their item pointers sit at +8; for example, R6 = 1 reads
		// the word at list + 16.
		ctx.R1 = ctx.R6 << 3;
		ctx.R0 = ctx.R0 + ctx.R1;
		ctx.R0 = Loads.Word(ctx.R0 + 8u);
		Memory.Write32(ctx.R13 + 4u, ctx.R0);
		uint cmpLeft1 = ctx.R0;
		uint cmpRight1 = 0u;
		uint cmpResult1 = cmpLeft1 - cmpRight1;
		ctx.N = (int)cmpResult1 < 0;
		ctx.Z = cmpResult1 == 0u;
		ctx.C = cmpLeft1 >= cmpRight1;
		ctx.V = (int)((cmpLeft1 ^ cmpRight1) & (cmpLeft1 ^ cmpResult1)) < 0;
		// A null item is skipped and does not touch the budget.
		if (ctx.Z)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4e4, true);
			goto L_0202f4e4;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4c0, 2, true);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f540, true);
		// Bit 0 of the return address is set so that the return lands in Thumb state.
		ctx.R14 = 0x0202f4c7;
		Recomp.PushActiveCall(0x0202f4c6);
		Funcs.FUN_0202F540(ctx);
		Recomp.PopActiveCall();
		// If the callee is unwinding and this site does not resume, the function returns
		// immediately, leaving its pushed registers and locals on the emulated stack.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f4c6))
		{
			return;
		}
		L_0202f4c6:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4c0, 2, true);
		uint cmpLeft2 = ctx.R0;
		uint cmpRight2 = 0u;
		uint cmpResult2 = cmpLeft2 - cmpRight2;
		ctx.N = (int)cmpResult2 < 0;
		ctx.Z = cmpResult2 == 0u;
		ctx.C = cmpLeft2 >= cmpRight2;
		ctx.V = (int)((cmpLeft2 ^ cmpRight2) & (cmpLeft2 ^ cmpResult2)) < 0;
		// A nonzero result from FUN_0202F540 skips this item.
		if (!ctx.Z)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4e4, true);
			goto L_0202f4e4;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4c0, 4, true);
		ctx.R0 = Loads.Word(ctx.R13 + 4u);
		ctx.R0 = Loads.Word(ctx.R0 + 28u);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02029b50, true);
		ctx.R14 = 0x0202f4d3;
		Recomp.PushActiveCall(0x0202f4d2);
		Funcs.FUN_02029B50(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f4d2))
		{
			return;
		}
		L_0202f4d2:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4c0, 5, true);
		uint subLeft1 = ctx.R4;
		uint subRight1 = ctx.R0;
		uint subResult1 = subLeft1 - subRight1;
		// Only C and V are updated here; N and Z come from the 0 moved into R1 next.
		ctx.C = subLeft1 >= subRight1;
		ctx.V = (int)((subLeft1 ^ subRight1) & (subLeft1 ^ subResult1)) < 0;
		ctx.R4 = subResult1;
		ctx.R0 = Loads.Word(ctx.R13 + 4u);
		uint movValue1 = 0u;
		ctx.N = (int)movValue1 < 0;
		ctx.Z = movValue1 == 0u;
		ctx.R1 = movValue1;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f58c, true);
		ctx.R14 = 0x0202f4dd;
		Recomp.PushActiveCall(0x0202f4dc);
		Funcs.FUN_0202F58C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f4dc))
		{
			return;
		}
		L_0202f4dc:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4c0, 2, true);
		uint cmpLeft3 = ctx.R4;
		uint cmpRight3 = 0u;
		uint cmpResult3 = cmpLeft3 - cmpRight3;
		ctx.N = (int)cmpResult3 < 0;
		ctx.C = cmpLeft3 >= cmpRight3;
		ctx.V = (int)((cmpLeft3 ^ cmpRight3) & (cmpLeft3 ^ cmpResult3)) < 0;
		// When comparing against 0, C is always set and V always clear, so N == V reduces to R4
		// being non-negative as a signed value. For example, with R4 = 5 and a subtracted value of
		// 8, R4 becomes 0xFFFFFFFD and the code falls through to return 0.
		if (ctx.N == ctx.V)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4e4, true);
			goto L_0202f4e4;
		}
		L_0202f4e0:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 2, true);
		Recomp.NoteBlock(ctx, 0x0202f4e0);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 0x0202f4e0);
		}
		uint movValue2 = 0u;
		ctx.N = (int)movValue2 < 0;
		ctx.Z = movValue2 == 0u;
		ctx.R0 = movValue2;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f53c, true);
		goto L_0202f53c;
		L_0202f4e4:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 1, true);
		ctx.R6 = ctx.R6 + 1u;
		L_0202f4e6:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 3, true);
		ctx.R0 = Loads.Word(ctx.R13 + 8u);
		uint cmpLeft4 = ctx.R6;
		uint cmpRight4 = ctx.R0;
		// The unsigned compare makes this a lower-than test, so a length read as a huge unsigned
		// value keeps the loop running.
		ctx.C = cmpLeft4 >= cmpRight4;
		if (!ctx.C)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4b4, true);
			goto L_0202f4b4;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 1, true);
		ctx.R7 = ctx.R7 + 1u;
		L_0202f4ee:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 3, true);
		ctx.R0 = Loads.Word(ctx.R13 + 16u);
		uint cmpLeft5 = ctx.R7;
		uint cmpRight5 = ctx.R0;
		uint cmpResult5 = cmpLeft5 - cmpRight5;
		ctx.C = cmpLeft5 >= cmpRight5;
		ctx.V = (int)((cmpLeft5 ^ cmpRight5) & (cmpLeft5 ^ cmpResult5)) < 0;
		if (!ctx.C)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4a4, true);
			goto L_0202f4a4;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 4, true);
		// The second pass runs only if bit 3 (value 8) of the halfword at R5+10 is set; otherwise
		// the function returns 1.
		ctx.R1 = Loads.Halfword(ctx.R5 + 10u);
		ctx.R0 = 8u;
		uint masked = ctx.R0 & ctx.R1;
		ctx.Z = masked == 0u;
		if (ctx.Z)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f53a, true);
			goto L_0202f53a;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f4e0, 2, true) + CPUTiming.FetchCycles(0x0202f500, 3, true);
		ctx.R0 = Loads.Word(ctx.R5 + 44u);
		ctx.R6 = 0u;
		// The array length is read once and cached at [sp]; the base pointer is reloaded from
		// R5+44 on every iteration.
		ctx.R0 = Loads.Word(ctx.R0);
		Memory.Write32(ctx.R13, ctx.R0);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f534, true);
		goto L_0202f534;
		L_0202f506:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f500, 6, true);
		Recomp.NoteBlock(ctx, 0x0202f506);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 0x0202f506);
		}
		ctx.R1 = Loads.Word(ctx.R5 + 44u);
		// Entries are 4 bytes apart after the length word; for example, R6 = 3 reads the word at
		// base + 16.
		ctx.R0 = ctx.R6 << 2;
		ctx.R0 = ctx.R1 + ctx.R0;
		ctx.R7 = Loads.Word(ctx.R0 + 4u);
		uint entry = ctx.R7;
		ctx.Z = entry == 0u;
		if (ctx.Z)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f532, true);
			goto L_0202f532;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f500, 3, true);
		uint addLeft1 = ctx.R7;
		uint addRight1 = 0u;
		// Adding 0 copies R7 into R0 as the argument, with N and Z reflecting the item (nonzero
		// here).
		uint addResult1 = addLeft1 + addRight1;
		ctx.N = (int)addResult1 < 0;
		ctx.Z = addResult1 == 0u;
		ctx.C = addResult1 < addLeft1;
		ctx.V = (int)((addLeft1 ^ addResult1) & (addRight1 ^ addResult1)) < 0;
		ctx.R0 = addResult1;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f540, true);
		ctx.R14 = 0x0202f519;
		Recomp.PushActiveCall(0x0202f518);
		Funcs.FUN_0202F540(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f518))
		{
			return;
		}
		L_0202f518:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f500, 2, true);
		uint cmpLeft6 = ctx.R0;
		uint cmpRight6 = 0u;
		uint cmpResult6 = cmpLeft6 - cmpRight6;
		ctx.N = (int)cmpResult6 < 0;
		ctx.Z = cmpResult6 == 0u;
		ctx.C = cmpLeft6 >= cmpRight6;
		ctx.V = (int)((cmpLeft6 ^ cmpRight6) & (cmpLeft6 ^ cmpResult6)) < 0;
		if (!ctx.Z)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f532, true);
			goto L_0202f532;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f500, 2, true) + CPUTiming.FetchCycles(0x0202f520, 1, true);
		ctx.R0 = Loads.Word(ctx.R7 + 28u);
		Scheduler.Cycles += CPUTiming.JumpCycles(0x02029b50, true);
		ctx.R14 = 0x0202f523;
		Recomp.PushActiveCall(0x0202f522);
		Funcs.FUN_02029B50(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f522))
		{
			return;
		}
		L_0202f522:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 5, true);
		// A plain subtraction: the flags for the budget test are set later by the compare.
		ctx.R4 = ctx.R4 - ctx.R0;
		uint addLeft2 = ctx.R7;
		uint addRight2 = 0u;
		uint addResult2 = addLeft2 + addRight2;
		ctx.C = addResult2 < addLeft2;
		ctx.V = (int)((addLeft2 ^ addResult2) & (addRight2 ^ addResult2)) < 0;
		ctx.R0 = addResult2;
		uint movValue3 = 0u;
		ctx.N = (int)movValue3 < 0;
		ctx.Z = movValue3 == 0u;
		ctx.R1 = movValue3;
		Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f58c, true);
		ctx.R14 = 0x0202f52d;
		Recomp.PushActiveCall(0x0202f52c);
		Funcs.FUN_0202F58C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202f52c))
		{
			return;
		}
		L_0202f52c:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 2, true);
		uint cmpLeft7 = ctx.R4;
		uint cmpRight7 = 0u;
		uint cmpResult7 = cmpLeft7 - cmpRight7;
		ctx.N = (int)cmpResult7 < 0;
		ctx.C = cmpLeft7 >= cmpRight7;
		ctx.V = (int)((cmpLeft7 ^ cmpRight7) & (cmpLeft7 ^ cmpResult7)) < 0;
		// The same signed non-negative test as in the first pass. A negative budget leaves through
		// the shared return-0 block.
		if (ctx.N == ctx.V)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f532, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f4e0, true);
			goto L_0202f4e0;
		}
		L_0202f532:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 1, true);
		ctx.R6 = ctx.R6 + 1u;
		L_0202f534:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 3, true);
		ctx.R0 = Loads.Word(ctx.R13);
		uint cmpLeft8 = ctx.R6;
		uint cmpRight8 = ctx.R0;
		uint cmpResult8 = cmpLeft8 - cmpRight8;
		ctx.C = cmpLeft8 >= cmpRight8;
		ctx.V = (int)((cmpLeft8 ^ cmpRight8) & (cmpLeft8 ^ cmpResult8)) < 0;
		if (!ctx.C)
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202f506, true);
			goto L_0202f506;
		}
		L_0202f53a:
		Scheduler.Cycles += CPUTiming.FetchCycles(0x0202f520, 1, true);
		// Reached when both passes complete without the budget going negative, or when bit 3 is
		// clear.
		uint movValue4 = 1u;
		ctx.N = (int)movValue4 < 0;
		ctx.Z = movValue4 == 0u;
		ctx.R0 = movValue4;
		L_0202f53c:
		Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202f520, 2, true);
		// Drops the 20 bytes of locals before popping the five saved words.
		ctx.R13 = ctx.R13 + 20u;
		sp = ctx.R13;
		uint temp_r13_202f53c = sp;
		ctx.R4 = Memory.Read32(temp_r13_202f53c);
		ctx.R5 = Memory.Read32(temp_r13_202f53c + 4u);
		ctx.R6 = Memory.Read32(temp_r13_202f53c + 8u);
		ctx.R7 = Memory.Read32(temp_r13_202f53c + 12u);
		uint temp_r14_202f53c = Memory.Read32(temp_r13_202f53c + 16u);
		// Subtracts the savings for the five-word sequential load, matching the charge taken for
		// the push.
		Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_202f53c, 5, false);
		ctx.R13 = sp + 20u;
		Scheduler.Cycles += CPUTiming.JumpCycles(temp_r14_202f53c, (temp_r14_202f53c & 1u) != 0u);
		// The usual path: the popped return address equals the caller's, so control returns
		// normally.
		if ((temp_r14_202f53c & ~1u) == lr)
		{
			goto L_return;
		}

		uint ra;
		// A popped return address that lands on one of this function's own labels continues
		// execution there.
		switch (temp_r14_202f53c & ~1u)
		{
			case 0x0202f4a4:
				goto L_0202f4a4;
			case 0x0202f4b4:
				goto L_0202f4b4;
			case 0x0202f4e0:
				goto L_0202f4e0;
			case 0x0202f4e4:
				goto L_0202f4e4;
			case 0x0202f4e6:
				goto L_0202f4e6;
			case 0x0202f4ee:
				goto L_0202f4ee;
			case 0x0202f506:
				goto L_0202f506;
			case 0x0202f532:
				goto L_0202f532;
			case 0x0202f534:
				goto L_0202f534;
			case 0x0202f53a:
				goto L_0202f53a;
			case 0x0202f53c:
				goto L_0202f53c;
			default:
			{
				// Any address from 0x0202F496 up to 0x0202F53F that is not a label raises an error
				// (0x0202F496 + 0xAA = 0x0202F540). Addresses below the start wrap to large
				// unsigned values and fail the range test.
				if ((temp_r14_202f53c & ~1u) - 0x0202f496u < 0xaau) { throw Recomp.JumpError("FUN_0202F494", 0x0202f53e, temp_r14_202f53c); }
				// R14 is read before IndirectJump runs, so TailJump receives the value from this
				// point along with the entry return address.
				ra = ctx.R14;
				Recomp.IndirectJump(ctx, temp_r14_202f53c);
				Recomp.TailJump(ctx, ra, lr);
				break;
			}
		}
		// CPSR bit 5 (0x20) is the Thumb state bit; it is set from bit 0 of the return address.
		L_return:
		ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (temp_r14_202f53c & 1u) << 5, 0xFF);
		}
	}
}
