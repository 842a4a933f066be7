/*
 * Two Thumb routines run on a shared RecompContext, charge emulated cycles to Scheduler.Cycles and
 * let pending events run at block starts. FUN_0205E6F8 first clears the word at offset 60 of a
 * fixed address. It then calls a method through a fixed object's table and passes the result, with
 * a stack buffer, to FUN_020BE0C8. Next it scans four 20-byte records in that buffer and stores
 * the first word of the first matching record into that offset-60 slot. FUN_0205E774 only loads
 * one word into R0. Both end by leaving normally, re-entering one of their own blocks, or jumping
 * indirectly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Across the scan, R4 is the buffer base, R5 the record index, R1 the wanted id 4098, R2
		/// the record size 20 and R3 the flag mask 32896 (0x8080).
		/// </summary>
		public static void FUN_0205E6F8(RecompContext ctx)
		{
			Recomp.NoteEntry(33941240u);
			// Bit 0 only marks Thumb state, so it is masked off; the epilogue compares the popped
			// return address with this to tell a normal return to the caller.
			uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
			// During a resume, the matching TakePendingResume sends control straight to the block
			// after the interrupted call, skipping the prologue; with no match the function starts
			// from the top.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33941260u))
				{
					goto Block_0205E70C;
				}
				if (Recomp.TakePendingResume(33941282u))
				{
					goto Block_0205E722;
				}
				if (Recomp.TakePendingResume(33941290u))
				{
					goto Block_0205E72A;
				}
				if (Recomp.TakePendingResume(33941304u))
				{
					goto Block_0205E738;
				}
				if (Recomp.TakePendingResume(33941312u))
				{
					goto Block_0205E740;
				}
				if (Recomp.TakePendingResume(33941326u))
				{
					goto Block_0205E74E;
				}
				if (Recomp.TakePendingResume(33941328u))
				{
					goto Block_0205E750;
				}
				if (Recomp.TakePendingResume(33941332u))
				{
					goto Block_0205E754;
				}
			}
			Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33941216u, 4, true) + CPUTiming.FetchCycles(33941248u, 6, true));
			Recomp.NoteBlock(ctx, 33941240u);
			// Events are only checked at block entries, so cycles charged between checks can run
			// past NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33941240u);
			}
			uint stackPointer = ctx.R13;
			// R4, R5, R6 and LR go in ascending order, the layout the epilogue reads back;
			// SequentialSaving then refunds the cheaper cost of sequential stores.
			uint frame = stackPointer - 16;
			Memory.Write32(frame, ctx.R4);
			Memory.Write32(frame + 4, ctx.R5);
			Memory.Write32(frame + 8, ctx.R6);
			Memory.Write32(frame + 12u, ctx.R14);
			Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(frame, 4, true);
			ctx.R13 = stackPointer - 16;
			// 8 bytes hold the two stack arguments at SP and SP+4, and 80 bytes hold four 20-byte
			// records from SP+8 (8 + 4 × 20 = 88).
			ctx.R13 -= 88u;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941336u);
			ctx.R0 = 35242232u;
			ctx.R5 = 0u;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941340u);
			ctx.R6 = 35244460u;
			// Cleared first so the slot stays zero if no record matches.
			Memory.Write32(ctx.R0 + 60u, ctx.R5);
			uint objectAddress = ctx.R6;
			uint addend = 0u;
			// Adding zero copies R6 into R0 and sets flags as MOVS does: N and Z from the value, C
			// and V always false.
			uint objectSum = objectAddress + addend;
			ctx.N = (int)objectSum < 0;
			ctx.Z = objectSum == 0;
			ctx.C = objectSum < objectAddress;
			ctx.V = (int)((objectAddress ^ objectSum) & (addend ^ objectSum)) < 0;
			ctx.R0 = objectSum;
			ctx.R1 = Loads.Word(ctx.R0);
			// The object's first word is used as a table of code addresses; the entry at +28 is
			// called with the object in R0.
			ctx.R1 = Loads.Word(ctx.R1 + 28);
			uint callTarget = ctx.R1;
			ctx.R14 = 33941261u;
			Scheduler.Cycles += (long)CPUTiming.JumpCycles(callTarget, (callTarget & 1) != 0);
			ctx.R14 = 33941261u;
			Recomp.LookupFunc(callTarget)(ctx);
			// If a deeper routine is unwinding and this return point is not its resume target,
			// return without running the rest.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941260u))
			{
				return;
			}
			Block_0205E70C:
			Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33941248u, 10, true) + CPUTiming.FetchCycles(33941280u, 1, true));
			ctx.R2 = ctx.R0;
			ctx.R4 = ctx.R13 + 8;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941344u);
			ctx.R0 = 2867u;
			// The stack arguments for FUN_020BE0C8 are the buffer address at SP and 2867 at SP+4;
			// R0 to R3 carry the object, a loaded word, the earlier call's result and another
			// fixed address.
			Memory.Write32(ctx.R13, ctx.R4);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941348u);
			ctx.R1 = 35242104u;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941352u);
			ctx.R3 = 35244576u;
			ctx.R1 = Loads.Word(ctx.R1 + 100);
			uint argumentValue = ctx.R6;
			uint argumentAddend = 0u;
			uint argumentSum = argumentValue + argumentAddend;
			ctx.N = (int)argumentSum < 0;
			ctx.Z = argumentSum == 0;
			ctx.C = argumentSum < argumentValue;
			ctx.V = (int)((argumentValue ^ argumentSum) & (argumentAddend ^ argumentSum)) < 0;
			ctx.R0 = argumentSum;
			Scheduler.Cycles += (long)CPUTiming.JumpCycles(34332872u, true);
			ctx.R14 = 33941283u;
			Recomp.PushActiveCall(33941282u);
			Funcs.FUN_020BE0C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33941282u))
			{
				return;
			}
			Block_0205E722:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941280u, 4, true);
			ctx.R2 = 20u;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941356u);
			ctx.R3 = 32896u;
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941360u);
			ctx.R1 = 4098u;
			// Enters the loop at its bound check with R5 still 0 from the prologue.
			Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941328u, true);
			goto Block_0205E750;
			Block_0205E72A:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941280u, 7, true);
			Recomp.NoteBlock(ctx, 33941290u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33941290u);
			}
			ctx.R6 = ctx.R5;
			// Record n starts at R4 + 20n, so n = 3 gives SP+68; R0 keeps that address for both
			// match branches.
			uint entryOffset = ctx.R2 * ctx.R6;
			ctx.R6 = entryOffset;
			ctx.R0 = ctx.R4 + ctx.R6;
			ctx.R6 = Loads.Halfword(ctx.R4 + ctx.R6);
			ctx.R6 &= ctx.R3;
			uint maskedFlags = ctx.R6;
			uint flagMask = ctx.R3;
			// Both bits of 32896 must be set; a halfword of 0x8000 gives a nonzero difference and
			// falls through to the pointer check.
			uint flagDifference = maskedFlags - flagMask;
			ctx.N = (int)flagDifference < 0;
			ctx.Z = flagDifference == 0;
			ctx.C = maskedFlags >= flagMask;
			ctx.V = (int)((maskedFlags ^ flagMask) & (maskedFlags ^ flagDifference)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941312u, true);
				goto Block_0205E740;
			}
			Block_0205E738:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941280u, 4, true);
			Recomp.NoteBlock(ctx, 33941304u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33941304u);
			}
			// The matching record's first word goes into the slot cleared at the start, and the
			// scan ends.
			ctx.R1 = Loads.Word(ctx.R0);
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941336u);
			ctx.R0 = 35242232u;
			Memory.Write32(ctx.R0 + 60u, ctx.R1);
			Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941332u, true);
			goto Block_0205E754;
			Block_0205E740:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941312u, 3, true);
			ctx.R6 = Loads.Word(ctx.R0 + 16);
			uint recordPointer = ctx.R6;
			// A null pointer at record +16 skips the id test and moves to the next record.
			ctx.Z = recordPointer == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941326u, true);
			}
			else
			{
				Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941312u, 3, true);
				ctx.R6 = Loads.Halfword(ctx.R6 + 2);
				uint recordId = ctx.R6;
				uint wantedId = ctx.R1;
				uint idDifference = recordId - wantedId;
				ctx.N = (int)idDifference < 0;
				ctx.Z = idDifference == 0;
				ctx.C = recordId >= wantedId;
				ctx.V = (int)((recordId ^ wantedId) & (recordId ^ idDifference)) < 0;
				// A record whose pointed-to halfword at +2 equals 4098 is accepted just like a
				// flag match.
				if (!ctx.Z)
				{
					Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941326u, true);
				}
				else
				{
					Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941312u, 1, true);
					Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941304u, true);
					goto Block_0205E738;
				}
			}
			Block_0205E74E:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941312u, 1, true);
			ctx.R5++;
			Block_0205E750:
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941312u, 2, true);
			uint index = ctx.R5;
			uint count = 4u;
			uint indexDifference = index - count;
			ctx.N = (int)indexDifference < 0;
			ctx.Z = indexDifference == 0;
			ctx.C = index >= count;
			ctx.V = (int)((index ^ count) & (index ^ indexDifference)) < 0;
			// A signed R5 < 4 (N ≠ V) loops again, so indexes 0 to 3 are scanned; at R5 = 4
			// control falls into the epilogue.
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += (long)CPUTiming.JumpCycles(33941290u, true);
				goto Block_0205E72A;
			}
			Block_0205E754:
			uint returnAddress;
			uint returnTarget;
			// A return address pointing back into this function resumes that block, and case
			// 33941332 reruns this epilogue through continue.
			while (true)
			{
				Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(33941312u, 2, true));
				ctx.R13 += 88u;
				uint stackTop = ctx.R13;
				uint address = stackTop;
				ctx.R4 = Memory.Read32(address);
				ctx.R5 = Memory.Read32(address + 4);
				ctx.R6 = Memory.Read32(address + 8);
				returnAddress = Memory.Read32(address + 12);
				Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(address, 4, false);
				ctx.R13 = stackTop + 16;
				Scheduler.Cycles += (long)CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
				if ((returnAddress & 0xFFFFFFFEu) == entryReturn)
				{
					goto Exit;
				}
				returnTarget = returnAddress & 0xFFFFFFFEu;
				switch (returnTarget)
				{
				case 33941260u:
					goto Block_0205E70C;
				case 33941290u:
					goto Block_0205E72A;
				case 33941304u:
					goto Block_0205E738;
				case 33941312u:
					goto Block_0205E740;
				case 33941326u:
					goto Block_0205E74E;
				case 33941328u:
					goto Block_0205E750;
				case 33941332u:
					continue;
				}
				break;
			}
			// Any other address inside this function's range is not a block start, so it raises a
			// jump error; addresses elsewhere are dispatched indirectly.
			if (returnTarget - 33941242u < 122u)
			{
				throw Recomp.JumpError("FUN_0205E6F8", 33941334u, returnAddress);
			}
			uint linkRegister = ctx.R14;
			Recomp.IndirectJump(ctx, returnAddress);
			Recomp.TailJump(ctx, linkRegister, entryReturn);
			// Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address in
			// the return address.
			Exit:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddress & 1) << 5), 255);
		}

		/// <summary>
		/// Loads the word at offset 116 of a fixed address into R0 and returns it without a stack
		/// frame.
		/// </summary>
		public static void FUN_0205E774(RecompContext ctx)
		{
			Recomp.NoteEntry(33941364u);
			uint entryReturn = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += (long)CPUTiming.FetchCycles(33941344u, 3, true);
			Recomp.NoteBlock(ctx, 33941364u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33941364u);
			}
			Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33941372u);
			ctx.R0 = 34601228u;
			ctx.R0 = Loads.Word(ctx.R0 + 116);
			uint returnAddress = ctx.R14;
			Scheduler.Cycles += (long)CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
			// A return address other than the caller's link value is an error if it lies in this
			// routine's 10-byte range; otherwise it is dispatched as an indirect jump.
			if ((returnAddress & 0xFFFFFFFEu) != entryReturn)
			{
				if ((returnAddress & 0xFFFFFFFEu) - 33941366u < 10u)
				{
					throw Recomp.JumpError("FUN_0205E774", 33941368u, returnAddress);
				}
				uint linkRegister = ctx.R14;
				Recomp.IndirectJump(ctx, returnAddress);
				Recomp.TailJump(ctx, linkRegister, entryReturn);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}
	}
}
