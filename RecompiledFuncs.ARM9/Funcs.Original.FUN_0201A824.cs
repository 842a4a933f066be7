/*
 * Copies two caller structures into a 168-byte stack frame, then runs a dispatch loop over them,
 * acting on the shared RecompContext registers and emulated memory. R0 and R1 arrive as pointers:
 * 112 bytes at R0 and 24 bytes at R1 are copied into the frame. FUN_02019F20 is then called with
 * the 24-byte copy, and FUN_02019F38 on each later pass; both return a code in R0. Codes 0 to 19
 * pick a case through a halfword offset table in emulated memory, and larger codes call
 * FUN_0201AA70 and leave. Cycles are charged to Scheduler.Cycles block by block, and the label
 * after each call can be re-entered through the pending-resume checks at the top.
 */
using LibRecomp;
using NTRModern;
using static NTRModern.ARM9.Memory;
using ARM9Recomp = LibRecomp.ARM9.Recomp;
using ARM9CPUTiming = LibRecomp.ARM9.CPUTiming;
using ARM9Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// R0 points to the 112-byte source and R1 to the 24-byte source. R2 is kept at frame
		/// offset 0 and later becomes FUN_0201AA98's third argument. R14 is the caller's return
		/// address.
		/// </summary>
		public static void FUN_0201A824(RecompContext ctx)
		{
			ARM9Recomp.NoteEntry(33663012u);
			// The caller's return address with bit 0 cleared; the epilogue compares the popped
			// return address with it to tell a plain return from a jump into a block of this
			// routine.
			uint entryTag = ctx.R14 & 0xFFFFFFFEu;
			// While an unwind is being resumed, control re-enters at the label of the recorded
			// address and skips the prologue, so the code after each label relies on the frame and
			// registers set up before it.
			if (ARM9Recomp.HasPendingResume)
			{
				if (ARM9Recomp.TakePendingResume(33663082))
				{
					goto L0;
				}
				if (ARM9Recomp.TakePendingResume(33663100))
				{
					goto L1;
				}
				if (ARM9Recomp.TakePendingResume(33663102))
				{
					goto L2;
				}
				if (ARM9Recomp.TakePendingResume(33663158))
				{
					goto L3;
				}
				if (ARM9Recomp.TakePendingResume(33663190))
				{
					goto L4;
				}
				if (ARM9Recomp.TakePendingResume(33663196))
				{
					goto L5;
				}
				if (ARM9Recomp.TakePendingResume(33663206))
				{
					goto L6;
				}
				if (ARM9Recomp.TakePendingResume(33663212))
				{
					goto L7;
				}
				if (ARM9Recomp.TakePendingResume(33663222))
				{
					goto L8;
				}
				if (ARM9Recomp.TakePendingResume(33663228))
				{
					goto L9;
				}
				if (ARM9Recomp.TakePendingResume(33663234))
				{
					goto L10;
				}
				if (ARM9Recomp.TakePendingResume(33663244))
				{
					goto L11;
				}
				if (ARM9Recomp.TakePendingResume(33663260))
				{
					goto L12;
				}
				if (ARM9Recomp.TakePendingResume(33663262))
				{
					goto L13;
				}
				if (ARM9Recomp.TakePendingResume(33663266))
				{
					goto L14;
				}
				if (ARM9Recomp.TakePendingResume(33663268))
				{
					goto L15;
				}
				if (ARM9Recomp.TakePendingResume(33663274))
				{
					goto L16;
				}
				if (ARM9Recomp.TakePendingResume(33663276))
				{
					goto L17;
				}
			}
			// Charges fetch cycles for the entry block, then lets the scheduler run any due events
			// before any state changes.
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663008, 14, true) + ARM9CPUTiming.FetchCycles(33663040, 16, true) + ARM9CPUTiming.FetchCycles(33663072, 5, true);
			ARM9Recomp.NoteBlock(ctx, 33663012);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				ARM9Recomp.HandleEvents(ctx, 33663012);
			// Pushes R3–R7 and R14 as six words (24 bytes) below SP and refunds the cycles saved
			// by sequential stores; L17 pops them in the same order.
			uint entrySP = ctx.R13;
			uint addr_32 = entrySP - 24u;
			Write32(addr_32, ctx.R3);
			Write32(addr_32 + 4, ctx.R4);
			Write32(addr_32 + 8, ctx.R5);
			Write32(addr_32 + 12, ctx.R6);
			Write32(addr_32 + 16, ctx.R7);
			Write32(addr_32 + 20, ctx.R14);
			Scheduler.Cycles -= ARM9CPUTiming.SequentialSaving(addr_32, 6, true);
			ctx.R13 = entrySP - 24;
			// Reserves the 168-byte frame: offset 0 holds the saved R2, 4..31 are argument areas
			// for the helpers, 32..55 hold the copy of R1's six words, and 56..167 hold the copy
			// of R0's 112 bytes.
			ctx.R13 = ctx.R13 - 168;
			// R6 and R4 keep the two argument pointers for the rest of the routine.
			ctx.R6 = ctx.R1;
			ctx.R4 = ctx.R0;
			// Copies the six words at R6 to frame offsets 32..52, interleaved with the other setup
			// steps.
			ctx.R0 = ARM9Loads.Word(ctx.R6);
			ctx.R3 = ctx.R4;
			Write32(ctx.R13 + 32, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R6 + 4);
			Write32(ctx.R13, ctx.R2);
			Write32(ctx.R13 + 36, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R6 + 8);
			ctx.R3 = ctx.R3 + 28;
			Write32(ctx.R13 + 40, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R6 + 12);
			ctx.R2 = ctx.R13 + 84;
			Write32(ctx.R13 + 44, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R6 + 16);
			// Loop counter for L0: ten passes of 8 bytes each.
			ctx.R5 = 10;
			Write32(ctx.R13 + 48, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R6 + 20);
			Write32(ctx.R13 + 52, ctx.R0);
			// The first seven words at R4 go to offsets 56..80; L0 copies the rest, from R4+28
			// into offset 84.
			ctx.R0 = ARM9Loads.Word(ctx.R4);
			Write32(ctx.R13 + 56, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 4);
			Write32(ctx.R13 + 60, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 8);
			Write32(ctx.R13 + 64, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 12);
			Write32(ctx.R13 + 68, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 16);
			Write32(ctx.R13 + 72, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 20);
			Write32(ctx.R13 + 76, ctx.R0);
			ctx.R0 = ARM9Loads.Word(ctx.R4 + 24);
			Write32(ctx.R13 + 80, ctx.R0);
		// Copies two words per pass from R3 to R2 and advances both by 8. With R5 starting at 10,
		// it moves 80 bytes, R4+28..R4+107, to offsets 84..163, leaving R3 = R4+108 and R2 =
		// frame+164.
		L0:
			Scheduler.Cycles += 1 + ARM9CPUTiming.FetchCycles(33663072, 4, true);
			ARM9Recomp.NoteBlock(ctx, 33663082);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				ARM9Recomp.HandleEvents(ctx, 33663082);
			uint srcAddr = ctx.R3;
			uint srcRange = srcAddr;
			ctx.R0 = Read32(srcRange);
			ctx.R1 = Read32(srcRange + 4);
			Scheduler.Cycles -= ARM9CPUTiming.SequentialSaving(srcRange, 2, false);
			ctx.R3 = srcAddr + 8;
			uint dstAddr = ctx.R2;
			uint dstRange = dstAddr;
			Write32(dstRange, ctx.R0);
			Write32(dstRange + 4, ctx.R1);
			Scheduler.Cycles -= ARM9CPUTiming.SequentialSaving(dstRange, 2, true);
			ctx.R2 = dstAddr + 8;
			uint reg_5 = ctx.R5;
			uint temp_1 = 1;
			// This decrement also sets N, Z, C and V in the context, but only Z decides the
			// branch.
			uint reg_5_1 = reg_5 - temp_1;
			ctx.N = (int)reg_5_1 < 0;
			ctx.Z = (reg_5_1 == 0);
			ctx.C = reg_5 >= temp_1;
			ctx.V = ((((reg_5 ^ temp_1) & (reg_5 ^ reg_5_1))) >> 31) != 0u;
			ctx.R5 = reg_5_1;
			if (!ctx.Z)
			{
				Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663082, true);
				goto L0;
			}
			// The last word, R4+108, lands at offset 164, so the copy fills the frame exactly: 7 +
			// 20 + 1 = 28 words, 112 bytes.
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663072, 5, true);
			ctx.R0 = ARM9Loads.Word(ctx.R3);
			Write32(ctx.R2, ctx.R0);
			// FUN_02019F20 gets the address of the 24-byte copy, and its R0 result is the first
			// code for the dispatch at L2.
			ctx.R0 = ctx.R13 + 32;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660704, true);
			// The return address is the call site plus one, so bit 0 marks Thumb state; every call
			// below follows the same pattern.
			ctx.R14 = 33663101;
			ARM9Recomp.PushActiveCall(33663100);
			Funcs.FUN_02019F20(ctx);
			ARM9Recomp.PopActiveCall();
			// If an unwind is in progress and this call site is not the resume point, the routine
			// returns at once without releasing its frame.
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663100))
				return;
		L1:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663072, 1, true);
			// R7 holds frame+4 and is passed as an argument by the L7 case and the calls after it.
			ctx.R7 = ctx.R13 + 4;
		L2:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663072, 1, true) + ARM9CPUTiming.FetchCycles(33663104, 1, true);
			ARM9Recomp.NoteBlock(ctx, 33663102);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				ARM9Recomp.HandleEvents(ctx, 33663102);
			// Dispatch head: codes above 19, compared unsigned, bypass the table and go to L13.
			uint reg_0 = ctx.R0;
			uint temp_35 = 19;
			uint reg_0_1 = reg_0 - temp_35;
			ctx.N = (int)reg_0_1 < 0;
			ctx.Z = (reg_0_1 == 0);
			ctx.C = reg_0 >= temp_35;
			ctx.V = ((((reg_0 ^ temp_35) & (reg_0 ^ reg_0_1))) >> 31) != 0u;
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663262, true);
				goto L13;
			}
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663104, 6, true);
			uint reg_0_11 = ctx.R0;
			uint reg_0_12 = ctx.R0;
			// The table index is R0*2, added to a base, with a signed halfword read at +6. For R0
			// = 3 the entry is read at 33663112 + 6 + 6 = 33663124, and that offset is added to
			// 33663120.
			uint tableOffset = reg_0_11 + reg_0_12;
			ctx.V = ((((reg_0_11 ^ tableOffset) & (reg_0_12 ^ tableOffset))) >> 31) != 0u;
			ctx.R0 = tableOffset;
			ctx.R0 = ctx.R0 + 33663112;
			ctx.R0 = ARM9Loads.Halfword(ctx.R0 + 6);
			ctx.R0 = ctx.R0 << 16;
			// Sign-extends the halfword by shifting it up 16 bits and then arithmetic-shifting it
			// back, so a negative offset reaches an earlier block.
			uint entryOffset = (uint)((int)ctx.R0 >> 16);
			ctx.N = (int)entryOffset < 0;
			ctx.Z = (entryOffset == 0);
			ctx.C = (ctx.R0 & 0x8000u) != 0u;
			ctx.R0 = entryOffset;
			uint jumpTarget = 33663120u + ctx.R0;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(jumpTarget, true);
			uint jumpBlock = jumpTarget & 0xFFFFFFFEu;
			// Only four targets are accepted (L3, L7, L13 and L15); any other table entry raises
			// SwitchError instead of jumping.
			if (jumpBlock <= 33663212u)
			{
				switch (jumpBlock)
				{
					case 33663158:
						goto L3;
					case 33663212:
						goto L7;
				}
			}
			else
			{
				switch (jumpBlock)
				{
					case 33663262:
						goto L13;
					case 33663268:
						goto L15;
				}
			}
			throw ARM9Recomp.SwitchError("FUN_0201A824", 33663116u, jumpTarget);
		L3:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663136, 5, true) + ARM9CPUTiming.FetchCycles(33663168, 11, true);
			ctx.R3 = ARM9Loads.Word(ctx.R13 + 40);
			// Builds a little-endian 32-bit value from the bytes at R3+1..R3+4, with byte 1
			// lowest, and stores it at offset 20. For bytes 11 22 33 44 the result is 0x44332211.
			ctx.R0 = Read8(ctx.R3 + 4);
			ctx.R5 = Read8(ctx.R3 + 2);
			ctx.R2 = ctx.R0 << 24;
			ctx.R0 = Read8(ctx.R3 + 3);
			ctx.R5 = ctx.R5 << 8;
			ctx.R1 = ctx.R0 << 16;
			ctx.R0 = Read8(ctx.R3 + 1);
			ctx.R0 = ctx.R0 | ctx.R5;
			ctx.R0 = ctx.R0 | ctx.R1;
			ctx.R0 = ctx.R0 | ctx.R2;
			Write32(ctx.R13 + 20, ctx.R0);
			uint reg_3 = ctx.R3;
			uint temp_53 = 5;
			// R0 = R3+5, the byte after those four, is passed to FUN_02019E00 with R1 = frame+24;
			// the R0 that call returns goes straight on to FUN_02019DA0 with R1 = frame+28.
			uint reg_0_2 = reg_3 + temp_53;
			ctx.N = (int)reg_0_2 < 0;
			ctx.Z = (reg_0_2 == 0);
			ctx.C = reg_0_2 < reg_3;
			ctx.V = ((((reg_3 ^ reg_0_2) & (temp_53 ^ reg_0_2))) >> 31) != 0u;
			ctx.R0 = reg_0_2;
			ctx.R1 = ctx.R13 + 24;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660416, true);
			ctx.R14 = 33663191;
			ARM9Recomp.PushActiveCall(33663190);
			Funcs.FUN_02019E00(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663190))
				return;
		L4:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663168, 3, true);
			ctx.R1 = ctx.R13 + 28;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660320, true);
			ctx.R14 = 33663197;
			ARM9Recomp.PushActiveCall(33663196);
			Funcs.FUN_02019DA0(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663196))
				return;
		L5:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663168, 2, true) + ARM9CPUTiming.FetchCycles(33663200, 3, true);
			// Calls FUN_0201AA98 with the first word of the R0 structure, the value built at
			// offset 20 and the saved R2.
			ctx.R0 = ARM9Loads.Word(ctx.R4);
			ctx.R1 = ARM9Loads.Word(ctx.R13 + 20);
			ctx.R2 = ARM9Loads.Word(ctx.R13);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663640, true);
			ctx.R14 = 33663207;
			ARM9Recomp.PushActiveCall(33663206);
			Funcs.FUN_0201AA98(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663206))
				return;
		L6:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663200, 2, true);
			uint reg_0_3 = ctx.R0;
			uint temp_333 = 0;
			uint reg_0_4 = reg_0_3 - temp_333;
			ctx.N = (int)reg_0_4 < 0;
			ctx.Z = (reg_0_4 == 0);
			ctx.C = reg_0_3 >= temp_333;
			ctx.V = ((((reg_0_3 ^ temp_333) & (reg_0_3 ^ reg_0_4))) >> 31) != 0u;
			// A zero result from FUN_0201AA98 goes on to L15 for the next code, and any other
			// value leaves through L17.
			if (ctx.Z)
			{
				Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663268, true);
				goto L15;
			}
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663200, 1, true);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663276, true);
			goto L17;
		L7:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663200, 5, true);
			// Case L7 sets R0 to the word at offset 40 plus one. The three calls that follow each
			// take the previous call's R0 result, with R1 pointing at offsets 4, 8 and 12 in turn.
			ctx.R0 = ARM9Loads.Word(ctx.R13 + 40);
			ctx.R1 = ctx.R7;
			uint reg_0_6 = ctx.R0;
			uint temp_1323 = 1;
			uint reg_0_5 = reg_0_6 + temp_1323;
			ctx.N = (int)reg_0_5 < 0;
			ctx.Z = (reg_0_5 == 0);
			ctx.C = reg_0_5 < reg_0_6;
			ctx.V = ((((reg_0_6 ^ reg_0_5) & (temp_1323 ^ reg_0_5))) >> 31) != 0u;
			ctx.R0 = reg_0_5;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660416, true);
			ctx.R14 = 33663223;
			ARM9Recomp.PushActiveCall(33663222);
			Funcs.FUN_02019E00(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663222))
				return;
		L8:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663200, 3, true);
			ctx.R1 = ctx.R13 + 8;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660416, true);
			ctx.R14 = 33663229;
			ARM9Recomp.PushActiveCall(33663228);
			Funcs.FUN_02019E00(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663228))
				return;
		L9:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663200, 2, true) + ARM9CPUTiming.FetchCycles(33663232, 1, true);
			ctx.R1 = ctx.R13 + 12;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660320, true);
			ctx.R14 = 33663235;
			ARM9Recomp.PushActiveCall(33663234);
			Funcs.FUN_02019DA0(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663234))
				return;
		L10:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663232, 5, true);
			// The FUN_02019DA0 result is kept at offset 16.
			Write32(ctx.R13 + 16, ctx.R0);
			// FUN_0201A7A4 gets the first word of the R0 structure and frame+4; the add of zero
			// only copies R7 into R1 and sets the flags.
			ctx.R0 = ARM9Loads.Word(ctx.R4);
			uint reg_7_1 = ctx.R7;
			uint temp_26 = 0;
			uint reg_0_9 = reg_7_1 + temp_26;
			ctx.N = (int)reg_0_9 < 0;
			ctx.Z = (reg_0_9 == 0);
			ctx.C = reg_0_9 < reg_7_1;
			ctx.V = ((((reg_7_1 ^ reg_0_9) & (temp_26 ^ reg_0_9))) >> 31) != 0u;
			ctx.R1 = reg_0_9;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33662884, true);
			ctx.R14 = 33663245;
			ARM9Recomp.PushActiveCall(33663244);
			Funcs.FUN_0201A7A4(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663244))
				return;
		L11:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663232, 2, true);
			uint reg_0_7 = ctx.R0;
			uint temp_10 = 0;
			uint reg_0_8 = reg_0_7 - temp_10;
			ctx.N = (int)reg_0_8 < 0;
			ctx.Z = (reg_0_8 == 0);
			ctx.C = reg_0_7 >= temp_10;
			ctx.V = ((((reg_0_7 ^ temp_10) & (reg_0_7 ^ reg_0_8))) >> 31) != 0u;
			// A non-zero result skips FUN_0201A7F0 and goes straight to L15.
			if (!ctx.Z)
			{
				Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663268, true);
				goto L15;
			}
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663232, 6, true);
			// FUN_0201A7F0 receives both argument pointers, frame+4 and, in R3, the word at offset
			// 40; whatever it returns, control goes on to L15.
			ctx.R3 = ARM9Loads.Word(ctx.R13 + 40);
			ctx.R0 = ctx.R4;
			ctx.R1 = ctx.R6;
			uint reg_7_2 = ctx.R7;
			uint temp_520 = 0;
			uint reg_0_10 = reg_7_2 + temp_520;
			ctx.N = (int)reg_0_10 < 0;
			ctx.Z = (reg_0_10 == 0);
			ctx.C = reg_0_10 < reg_7_2;
			ctx.V = ((((reg_7_2 ^ reg_0_10) & (temp_520 ^ reg_0_10))) >> 31) != 0u;
			ctx.R2 = reg_0_10;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33662960, true);
			ctx.R14 = 33663261;
			ARM9Recomp.PushActiveCall(33663260);
			Funcs.FUN_0201A7F0(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663260))
				return;
		L12:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663232, 1, true);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663268, true);
			goto L15;
		// Codes above 19, and table entries that point here, call FUN_0201AA70 and then leave
		// without fetching another code.
		L13:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663232, 1, true) + ARM9CPUTiming.FetchCycles(33663264, 1, true);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663600, true);
			ctx.R14 = 33663267;
			ARM9Recomp.PushActiveCall(33663266);
			Funcs.FUN_0201AA70(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663266))
				return;
		L14:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663264, 1, true);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663276, true);
			goto L17;
		// Fetches the next code by calling FUN_02019F38 with the 24-byte copy's address, then
		// returns to the dispatch at L2. The loop ends through L6's non-zero branch, L13, a
		// SwitchError or an unwind.
		L15:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663264, 3, true);
			ctx.R0 = ctx.R13 + 32;
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33660728, true);
			ctx.R14 = 33663275;
			ARM9Recomp.PushActiveCall(33663274);
			Funcs.FUN_02019F38(ctx);
			ARM9Recomp.PopActiveCall();
			if (ARM9Recomp.IsUnwinding && !ARM9Recomp.TryResumeAt(33663274))
				return;
		L16:
			Scheduler.Cycles += ARM9CPUTiming.FetchCycles(33663264, 1, true);
			Scheduler.Cycles += ARM9CPUTiming.JumpCycles(33663102, true);
			goto L2;
		L17:
			uint reg_13;
			uint sp_range_6;
			uint returnAddr;
			uint returnBlock;
			do
			{
				Scheduler.Cycles += 1 + ARM9CPUTiming.FetchCycles(33663264, 3, true);
				// The return value is the word at offset 40, read before the frame is released.
				ctx.R0 = ARM9Loads.Word(ctx.R13 + 40);
				ctx.R13 = ctx.R13 + 168;
				reg_13 = ctx.R13;
				sp_range_6 = reg_13;
				ctx.R3 = Read32(sp_range_6);
				ctx.R4 = Read32(sp_range_6 + 4);
				ctx.R5 = Read32(sp_range_6 + 8);
				ctx.R6 = Read32(sp_range_6 + 12);
				ctx.R7 = Read32(sp_range_6 + 16);
				// Pops R3–R7 and the return address from the six words pushed at entry, then drops
				// them from the stack.
				returnAddr = Read32(sp_range_6 + 20);
				Scheduler.Cycles -= ARM9CPUTiming.SequentialSaving(sp_range_6, 6, false);
				ctx.R13 = reg_13 + 24;
				Scheduler.Cycles += ARM9CPUTiming.JumpCycles(returnAddr, (returnAddr & 1u) != 0u);
				// A return to the caller recorded at entry goes to L18.
				if ((returnAddr & 0xFFFFFFFEu) == entryTag)
					goto L18;
				returnBlock = returnAddr & 0xFFFFFFFEu;
				// A popped address that lands on a block of this routine is followed directly.
				// L17's own address re-runs the epilogue, because the do-while repeats while
				// returnBlock equals it.
				if (returnBlock <= 33663158u)
				{
					switch (returnBlock)
					{
						case 33663082:
							goto L0;
						case 33663102:
							goto L2;
						case 33663158:
							goto L3;
					}
					break;
				}
				if (returnBlock <= 33663262u)
				{
					switch (returnBlock)
					{
						case 33663212:
							goto L7;
						case 33663262:
							goto L13;
					}
					break;
				}
				if (returnBlock == 33663268u)
					goto L15;
			} while (returnBlock == 33663276u);
			// Any other address inside this routine's range, 33663014 up to 33663281, has no block
			// and raises JumpError.
			if ((returnAddr & 0xFFFFFFFEu) - 33663014u < 268u)
				throw ARM9Recomp.JumpError("FUN_0201A824", 33663280u, returnAddr);
			uint callerLink = ctx.R14;
			// An address outside the routine goes through IndirectJump, after which TailJump gets
			// the caller link saved beforehand and the entry tag.
			ARM9Recomp.IndirectJump(ctx, returnAddr);
			ARM9Recomp.TailJump(ctx, callerLink, entryTag);
		// Sets CPSR bit 5, the Thumb state, from the low bit of the return address, as an
		// interworking return does.
		L18:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((returnAddr & 1) << 5), 0xFF);
		}
	}
}
