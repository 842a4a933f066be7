/*
 * Three ARM9 routines run here as C# state machines over a shared RecompContext. Each one pushes
 * registers to emulated memory, runs numbered blocks inside a loop while charging fetch, load and
 * branch cycles to NTRModern.ARM9.Scheduler.Cycles, then pops the registers and returns.
 * FUN_02001A34 and FUN_02001A98 set bit 15 of the word at 67110400, then call FUN_02001C18 and
 * then FUN_02001C3C, repeating each call until it returns zero in R0, and finish with a short
 * series of word stores around 67109952; the two differ only in that final series. FUN_02001AEC
 * sets fields in the halfword at 67108960 when R0 is nonzero, and clears some of its bits when R0
 * is zero. A pending resume address held by LibRecomp.ARM9.Recomp lets a routine be re-entered
 * partway through its body. On return, each routine compares the target against the caller's R14
 * and then either returns, re-enters one of its own blocks, raises a jump error for other
 * addresses inside its own range, or hands off through IndirectJump.
 */
namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_02001A34(LibRecomp.RecompContext ctx)
			{
				// Entry is recorded before any pending resume is taken, so it is logged even when
				// execution picks up partway through the body.
				LibRecomp.ARM9.Recomp.NoteEntry(33561140u);
				// The caller's link with bit 0 cleared. The epilogue masks the popped return
				// target the same way and compares it with this value to spot a plain return to
				// the caller.
				uint returnAddress = ctx.R14 & 4294967294u;
				int block = 0;
				// Candidates are tried in order, and the first one taken picks the starting block:
				// 33561156 and 33561168 are the two loop heads, 33561162 and 33561174 follow the
				// two calls, and 33561198 is the tail. If none is taken, block stays 0 and the
				// full prologue runs.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33561156u)) block = 1;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561162u)) block = 2;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561168u)) block = 3;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561174u)) block = 4;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561198u)) block = 5;
				}
				// Declared outside the loop because the CPSR write after the loop reads it.
				uint returnTarget;
				while (true)
				{
					if (block == 0)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561120u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 2, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561140u);
						// Events are serviced only at block starts that call NoteBlock (blocks 0,
						// 1 and 3). Blocks 2 and 4 and the tail charge cycles without checking.
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561140u);
						}
						// Stores R4 and then R14 in an 8-byte frame below SP, then lowers SP by
						// another 8 bytes for two local words, one at SP and one at SP+4. Both
						// locals are read back later.
						uint stackPointer = ctx.R13;
						uint frame = stackPointer - 8u;
						NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
						NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
						NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
						ctx.R13 = stackPointer - 8u;
						ctx.R13 = ctx.R13 - 8u;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561228u);
						ctx.R2 = 67110400u;
						ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
						// 67110400 >> 11 is 32768, so the OR sets bit 15 of the word read from
						// 67110400 and writes it back with its other bits unchanged.
						ctx.R0 = ctx.R2 >> 11;
						ctx.R0 = ctx.R0 | ctx.R1;
						NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
						// R4 holds the address of the local word at SP+4, which block 1 copies
						// into R0 as the argument for FUN_02001C18.
						ctx.R4 = ctx.R13 + 4u;
						block = 1;
					}
					if (block == 1)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 3, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561156u);
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561156u);
						}
						// An add of zero copies R4 into R0. N and Z follow R4, while C and V come
						// out false for any R4 because nothing is added.
						uint source = ctx.R4;
						uint addend = 0u;
						uint sum = source + addend;
						ctx.N = (int)sum < 0;
						ctx.Z = sum == 0u;
						ctx.C = sum < source;
						ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
						ctx.R0 = sum;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561624u, true);
						// The link is the resume address 33561162 with bit 0 set. Return checks
						// mask bit 0 off, so a normal return from the callee lands on block 2.
						ctx.R14 = 33561163u;
						// The push and pop bracket the call on both the normal path and the unwind
						// path, so the active-call stack stays balanced.
						LibRecomp.ARM9.Recomp.PushActiveCall(33561162u);
						Funcs.FUN_02001C18(ctx);
						LibRecomp.ARM9.Recomp.PopActiveCall();
						// If an unwind is under way and TryResumeAt does not accept 33561162, the
						// routine returns at once, before the stack restore and the CPSR write. A
						// successful TryResumeAt lets execution continue into block 2.
						if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33561162u))
						{
							return;
						}
						block = 2;
					}
					if (block == 2)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 2, true);
						uint result = ctx.R0;
						ctx.Z = result == 0u;
						// A nonzero R0 from FUN_02001C18 sends control back to block 1, which
						// reloads R0 from R4 and calls it again. Only a zero result moves on, so
						// results 1, 1, 0 mean three calls.
						if (!ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561156u, true);
							block = 1;
							continue;
						}
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 1, true);
						// The second polling loop passes SP itself, the address of the other local
						// word, to FUN_02001C3C.
						ctx.R4 = ctx.R13;
						block = 3;
					}
					if (block == 3)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 3, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561168u);
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561168u);
						}
						uint source = ctx.R4;
						uint addend = 0u;
						uint sum = source + addend;
						ctx.N = (int)sum < 0;
						ctx.Z = sum == 0u;
						ctx.C = sum < source;
						ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
						ctx.R0 = sum;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561660u, true);
						ctx.R14 = 33561175u;
						LibRecomp.ARM9.Recomp.PushActiveCall(33561174u);
						Funcs.FUN_02001C3C(ctx);
						LibRecomp.ARM9.Recomp.PopActiveCall();
						if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33561174u))
						{
							return;
						}
						block = 4;
					}
					if (block == 4)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 2, true);
						uint result = ctx.R0;
						ctx.Z = result == 0u;
						// Same retry rule as block 2: FUN_02001C3C is called again until it
						// returns zero in R0.
						if (!ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561168u, true);
							block = 3;
							continue;
						}
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561152u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561184u, 6, true);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561232u);
						// Writes 3 to 67109952, then zero to 67109972 (base + 20), then zero back
						// to the base, in that order.
						ctx.R1 = 67109952u;
						ctx.R0 = 3u;
						NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
						ctx.R0 = 0u;
						NTRModern.ARM9.Memory.Write32(ctx.R1 + 20u, ctx.R0);
						NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
						// The local word at SP, whose address was handed to FUN_02001C3C, is
						// copied to base + 8 only when it is nonzero. A zero only charges the
						// branch and leaves base + 8 untouched.
						ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
						uint saved = ctx.R0;
						ctx.Z = saved == 0u;
						if (ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561198u, true);
						}
						else
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561184u, 1, true);
							NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R0);
						}
						// Both branches reach the tail with block 5, which no if-test matches, so
						// control falls straight through to the code after the blocks.
						block = 5;
					}
					// The shared tail runs after a fresh pass, after a resume at 33561198, and
					// after an in-routine return to 33561198.
					NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33561184u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561216u, 5, true);
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561236u);
					ctx.R2 = 67109972u;
					ctx.R3 = 0u;
					ctx.R0 = ctx.R2;
					// R0 is 67109972 - 20 = 67109952. The stores go: zero to 67109972, 2 to
					// 67109952, the local word at SP+4 to 67109960 (67109972 - 12), then zero
					// again to 67109972.
					NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R3);
					ctx.R1 = 2u;
					ctx.R0 = ctx.R0 - 20u;
					NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
					ctx.R0 = ctx.R2;
					ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
					// For these constants, 67109972 - 12 = 67109960 is positive and nonzero, so N,
					// Z and V come out false and C comes out true.
					uint minuend = ctx.R0;
					uint subtrahend = 12u;
					uint difference = minuend - subtrahend;
					ctx.N = (int)difference < 0;
					ctx.Z = difference == 0u;
					ctx.C = minuend >= subtrahend;
					ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
					ctx.R0 = difference;
					NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
					NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R3);
					// Drops the two local words, then pops R4 and the R14 value stored in block 0.
					// The popped link, not ctx.R14, decides where control goes.
					ctx.R13 = ctx.R13 + 8u;
					uint popPointer = ctx.R13;
					uint popAddress = popPointer;
					ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
					returnTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
					ctx.R13 = popPointer + 8u;
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
					// A return to the caller ends the loop. A target equal to a block start in
					// this routine re-enters that block, and 33561198 keeps block at 5 and reruns
					// the tail.
					if ((returnTarget & 4294967294u) == returnAddress)
					{
						break;
					}
					uint target = returnTarget & 4294967294u;
					if (target == 33561156u)
					{
						block = 1;
						continue;
					}
					if (target == 33561168u)
					{
						block = 3;
						continue;
					}
					if (target == 33561198u)
					{
						continue;
					}
					// This is an unsigned range test. The subtraction wraps for targets below
					// 33561142, so only 33561142 through 33561239 (98 addresses) raise the error.
					// For example, 33561140 wraps to a huge value and goes on to the indirect
					// jump.
					if ((returnTarget & 4294967294u) - 33561142u < 98u)
					{
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_02001A34", 33561224u, returnTarget);
					}
					// A target outside the routine goes through IndirectJump. TailJump then
					// receives the R14 value captured before that jump, together with the original
					// caller address.
					uint link = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
					LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
					break;
				}
				// 4294967263 is ~0x20. The CPSR Thumb bit is cleared and then set from bit 0 of the
				// return address.
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTarget & 1u) << 5, 255);
			}

			/// <summary>
			/// Same layout as FUN_02001A34 with every block address raised by 100: the same
			/// prologue, the same two polling loops and the same stores after them. Only the tail
			/// differs.
			/// </summary>
			public static void FUN_02001A98(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(33561240u);
				uint returnAddress = ctx.R14 & 4294967294u;
				int block = 0;
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33561256u)) block = 1;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561262u)) block = 2;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561268u)) block = 3;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561274u)) block = 4;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33561298u)) block = 5;
				}
				uint returnTarget;
				while (true)
				{
					if (block == 0)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561216u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 4, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561240u);
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561240u);
						}
						uint stackPointer = ctx.R13;
						uint frame = stackPointer - 8u;
						NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
						NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R14);
						NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
						ctx.R13 = stackPointer - 8u;
						ctx.R13 = ctx.R13 - 8u;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561316u);
						ctx.R2 = 67110400u;
						ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
						ctx.R0 = ctx.R2 >> 11;
						ctx.R0 = ctx.R0 | ctx.R1;
						NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
						ctx.R4 = ctx.R13 + 4u;
						block = 1;
					}
					if (block == 1)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 3, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561256u);
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561256u);
						}
						uint source = ctx.R4;
						uint addend = 0u;
						uint sum = source + addend;
						ctx.N = (int)sum < 0;
						ctx.Z = sum == 0u;
						ctx.C = sum < source;
						ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
						ctx.R0 = sum;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561624u, true);
						ctx.R14 = 33561263u;
						LibRecomp.ARM9.Recomp.PushActiveCall(33561262u);
						Funcs.FUN_02001C18(ctx);
						LibRecomp.ARM9.Recomp.PopActiveCall();
						if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33561262u))
						{
							return;
						}
						block = 2;
					}
					if (block == 2)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 2, true);
						uint result = ctx.R0;
						ctx.Z = result == 0u;
						if (!ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561256u, true);
							block = 1;
							continue;
						}
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 1, true);
						ctx.R4 = ctx.R13;
						block = 3;
					}
					if (block == 3)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 3, true);
						LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561268u);
						if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
						{
							LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561268u);
						}
						uint source = ctx.R4;
						uint addend = 0u;
						uint sum = source + addend;
						ctx.N = (int)sum < 0;
						ctx.Z = sum == 0u;
						ctx.C = sum < source;
						ctx.V = (int)((source ^ sum) & (addend ^ sum)) < 0;
						ctx.R0 = sum;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561660u, true);
						ctx.R14 = 33561275u;
						LibRecomp.ARM9.Recomp.PushActiveCall(33561274u);
						Funcs.FUN_02001C3C(ctx);
						LibRecomp.ARM9.Recomp.PopActiveCall();
						if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33561274u))
						{
							return;
						}
						block = 4;
					}
					if (block == 4)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 2, true);
						uint result = ctx.R0;
						ctx.Z = result == 0u;
						if (!ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561268u, true);
							block = 3;
							continue;
						}
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561248u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561280u, 8, true);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561320u);
						ctx.R1 = 67109952u;
						ctx.R0 = 3u;
						NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
						ctx.R0 = 0u;
						NTRModern.ARM9.Memory.Write32(ctx.R1 + 20u, ctx.R0);
						NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
						ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
						uint saved = ctx.R0;
						// Here the zero test subtracts zero, so C comes out set and V clear for
						// any saved value, and only Z decides the branch.
						uint zero = 0u;
						uint difference = saved - zero;
						ctx.Z = difference == 0u;
						ctx.C = saved >= zero;
						ctx.V = (int)((saved ^ zero) & (saved ^ difference)) < 0;
						if (ctx.Z)
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561298u, true);
						}
						else
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561280u, 1, true);
							NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R0);
						}
						block = 5;
					}
					// This tail writes 2 to 67109952, the local word at SP+4 to 67109960 (base +
					// 8), then zero to 67109972 (base + 20). Unlike FUN_02001A34, it stores
					// nothing to 67109972 before the others.
					NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33561280u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561312u, 2, true);
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561320u);
					ctx.R1 = 67109952u;
					ctx.R0 = 2u;
					NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
					ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
					NTRModern.ARM9.Memory.Write32(ctx.R1 + 8u, ctx.R0);
					// The zero move sets Z and clears N, while C and V keep whatever earlier code
					// left in them.
					uint cleared = 0u;
					ctx.N = (int)cleared < 0;
					ctx.Z = cleared == 0u;
					ctx.R0 = cleared;
					NTRModern.ARM9.Memory.Write32(ctx.R1 + 20u, ctx.R0);
					ctx.R13 = ctx.R13 + 8u;
					uint popPointer = ctx.R13;
					uint popAddress = popPointer;
					ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
					returnTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
					ctx.R13 = popPointer + 8u;
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
					if ((returnTarget & 4294967294u) == returnAddress)
					{
						break;
					}
					uint target = returnTarget & 4294967294u;
					if (target == 33561256u)
					{
						block = 1;
						continue;
					}
					if (target == 33561268u)
					{
						block = 3;
						continue;
					}
					if (target == 33561298u)
					{
						continue;
					}
					// Targets from 33561242 through 33561323 (82 addresses) lie inside this
					// routine. Any of them that is not one of the three block starts raises a jump
					// error.
					if ((returnTarget & 4294967294u) - 33561242u < 82u)
					{
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_02001A98", 33561314u, returnTarget);
					}
					uint link = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
					LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
					break;
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTarget & 1u) << 5, 255);
			}

			public static void FUN_02001AEC(LibRecomp.RecompContext ctx)
			{
				LibRecomp.ARM9.Recomp.NoteEntry(33561324u);
				uint returnAddress = ctx.R14 & 4294967294u;
				// runLoop starts true, so a resume at 33561360, which skips the entry code, goes
				// straight to the clearing path.
				bool runLoop = true;
				// The entry code runs unless a pending resume at 33561360 is taken. It pushes only
				// R3 and R4, so R14 stays in its register and serves as the return target.
				if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33561360u))
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33561312u, 3, true);
					LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33561324u);
					if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
					{
						LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33561324u);
					}
					uint stackPointer = ctx.R13;
					uint frame = stackPointer - 8u;
					NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
					NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
					NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 2, true);
					ctx.R13 = stackPointer - 8u;
					uint minuend = ctx.R0;
					uint subtrahend = 0u;
					uint difference = minuend - subtrahend;
					ctx.Z = difference == 0u;
					ctx.C = minuend >= subtrahend;
					ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
					// A zero R0 jumps to 33561360 with runLoop still true. A nonzero R0 takes the
					// setting path and returns directly from there.
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33561360u, true);
					}
					else
					{
						NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33561312u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33561344u, 8, true);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561376u);
						ctx.R0 = 67109724u;
						ctx.R2 = ctx.R2 << 8;
						// The low halfword of the incoming R3 is stored to 67109724 before the
						// read-modify-write of 67108960.
						NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R3);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561380u);
						ctx.R0 = 67108960u;
						uint shifted = ctx.R1 << 6;
						// Carry takes bit 26 of R1, the last bit moved out by a left shift of 6.
						ctx.C = (ctx.R1 & 67108864u) != 0u;
						ctx.R1 = shifted;
						ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561384u);
						// 4294951103 is ~16192, so the AND clears bits 6 and 8 through 13 of the
						// halfword read from 67108960. For example, R1 = 1 and R2 = 2 then OR in
						// 512 + 64 + 128 = 704, and Write16 keeps only the low 16 bits.
						ctx.R3 = 4294951103u;
						ctx.R2 = ctx.R2 | ctx.R1;
						ctx.R1 = 128u;
						ctx.R3 = ctx.R3 & ctx.R4;
						ctx.R1 = ctx.R1 | ctx.R2;
						uint combined = ctx.R1 | ctx.R3;
						ctx.N = (int)combined < 0;
						ctx.Z = combined == 0u;
						ctx.R1 = combined;
						NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
						// The setting path pops R3 and R4 itself and returns through R14. If R14
						// points at 33561360, runLoop is set again and the clearing path runs as
						// well.
						uint popPointer = ctx.R13;
						uint popAddress = popPointer;
						ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddress);
						ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
						NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
						ctx.R13 = popPointer + 8u;
						uint returnTarget = ctx.R14;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
						runLoop = false;
						if ((returnTarget & 4294967294u) != returnAddress)
						{
							if ((returnTarget & 4294967294u) == 33561360u)
							{
								runLoop = true;
							}
							else
							{
								if ((returnTarget & 4294967294u) - 33561326u < 66u)
								{
									throw LibRecomp.ARM9.Recomp.JumpError("FUN_02001AEC", 33561358u, returnTarget);
								}
								uint link = ctx.R14;
								LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
								LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
							}
						}
					}
				}
				if (runLoop)
				{
					while (true)
					{
						// 53119 is 65535 - 12416, so the AND clears bits 7, 12 and 13 of the
						// halfword at 67108960 and writes the result back.
						NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33561344u, 7, true);
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561380u);
						ctx.R2 = 67108960u;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33561388u);
						ctx.R0 = 53119u;
						ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R2);
						uint masked = ctx.R0 & ctx.R1;
						ctx.N = (int)masked < 0;
						ctx.Z = masked == 0u;
						ctx.R0 = masked;
						NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
						// Pops the two words below SP into R3 and R4, then returns through R14.
						uint popPointer = ctx.R13;
						uint popAddress = popPointer;
						ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddress);
						ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
						NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
						ctx.R13 = popPointer + 8u;
						uint returnTarget = ctx.R14;
						NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
						// An R14 at 33561360 repeats the clearing path. Other targets from
						// 33561326 through 33561391 raise a jump error, and anything else goes
						// through IndirectJump and TailJump.
						if ((returnTarget & 4294967294u) != returnAddress)
						{
							if ((returnTarget & 4294967294u) == 33561360u)
							{
								continue;
							}
							if ((returnTarget & 4294967294u) - 33561326u < 66u)
							{
								throw LibRecomp.ARM9.Recomp.JumpError("FUN_02001AEC", 33561372u, returnTarget);
							}
							uint link = ctx.R14;
							LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
							LibRecomp.ARM9.Recomp.TailJump(ctx, link, returnAddress);
						}
						break;
					}
				}
				// Unlike the other two routines, the Thumb bit here comes from bit 0 of ctx.R14 as
				// it stands at exit, not from a popped value.
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
			}
		}
	}
}
