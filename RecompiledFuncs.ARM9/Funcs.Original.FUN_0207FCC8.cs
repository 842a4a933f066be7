/*
 * Runs one ARM9 routine against a shared register context, memory and cycle scheduler. It zeroes a
 * word and a run of 35 halfwords at fixed addresses, then walks 16 halfword entries of a 38-byte
 * record chosen by R0. A nonzero entry is passed to FUN_0207FC28 along with the caller's R1. When
 * the entry's kind byte is 2, the routine instead calls FUN_020BBA74 and then forwards every
 * nonzero slot of a 12-slot table to FUN_0207FC28. Labels mark branch targets so that pending
 * resumes, loops and computed returns can re-enter mid-body, and each block charges cycles and
 * services due events before it runs.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_0207FCC8(RecompContext ctx)
		{
			NoteEntry(34077896u);
			// The caller's return address with its low bit cleared, compared at exit to choose
			// between a plain return and a dispatch.
			var returnTarget = ctx.R14 & 4294967294u;
			// When an unwound call is resuming, jump straight to the recorded point and skip the
			// prologue; each listed label is a block start or the point just after a call.
			if (HasPendingResume) {
				if (TakePendingResume(34077910u)) {
					goto L34077910;
				}
				if (TakePendingResume(34077938u)) {
					goto L34077938;
				}
				if (TakePendingResume(34077958u)) {
					goto L34077958;
				}
				if (TakePendingResume(34077960u)) {
					goto L34077960;
				}
				if (TakePendingResume(34077980u)) {
					goto L34077980;
				}
				if (TakePendingResume(34077988u)) {
					goto L34077988;
				}
				if (TakePendingResume(34077994u)) {
					goto L34077994;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34077888u, 7, true);
			NoteBlock(ctx, 34077896u);
			// Events are serviced once the accumulated cycles reach the scheduler's next deadline;
			// the same check repeats at each block start.
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 34077896u);
			}
			var stackPointer = ctx.R13;
			var frameBase = stackPointer - 24u;
			// Saves R3–R7 and the link register in a 24-byte frame below SP, in the same order the
			// exit path reads them back.
			Memory.Write32(frameBase, ctx.R3);
			Memory.Write32(frameBase + 4u, ctx.R4);
			Memory.Write32(frameBase + 8u, ctx.R5);
			Memory.Write32(frameBase + 12u, ctx.R6);
			Memory.Write32(frameBase + 16u, ctx.R7);
			Memory.Write32(frameBase + 20u, ctx.R14);
			Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(frameBase, 6, true);
			ctx.R13 = stackPointer - 24u;
			// The caller's R1 overwrites the saved R3 slot at the frame base, so it is reloaded as
			// R1 before each FUN_0207FC28 call and returns to the caller as R3.
			Memory.Write32(ctx.R13, ctx.R1);
			ctx.R3 = 0u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34078004u);
			ctx.R1 = 35276912u;
			// R4 = 0 serves as the fill value for the clearing loop and later as the entry index.
			ctx.R4 = ctx.R3;
			Memory.Write32(ctx.R1, ctx.R3);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34078008u);
			ctx.R1 = 35277032u;
		L34077910:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077888u, 5, true);
			NoteBlock(ctx, 34077910u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 34077910u);
			}
			// Clears the halfword at offset 2*R3; for example, R3 = 4 writes offset 8.
			ctx.R2 = ctx.R3 << 1;
			ctx.R3 = ctx.R3 + 1u;
			Memory.Write16(ctx.R1 + ctx.R2, (ushort)ctx.R4);
			var clearCount = ctx.R3;
			var clearLimit = 35u;
			var clearDiff = clearCount - clearLimit;
			ctx.N = (int)clearDiff < 0;
			ctx.V = (int)((clearCount ^ clearLimit) & (clearCount ^ clearDiff)) < 0;
			// N != V is a signed less-than, so the loop runs for R3 = 0..34 and clears 35
			// halfwords (70 bytes).
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34077910u, true);
				goto L34077910;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34077920u, 9, true);
			ctx.R1 = 38u;
			// Example: R0 = 3 gives offset 114, so R7 = 34508068 + 114, and that record's first
			// byte selects a kind row.
			var recordOffset = ctx.R0 * ctx.R1;
			ctx.R1 = recordOffset;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34078012u);
			ctx.R0 = 34508068u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34078016u);
			ctx.R2 = 34652696u;
			ctx.R7 = ctx.R0 + ctx.R1;
			ctx.R1 = Memory.Read8(ctx.R0 + ctx.R1);
			ctx.R0 = 112u;
			// Each kind row is 112 bytes; a record byte of 2 gives R6 = 34652696 + 224, and R6[R4]
			// is the kind of entry R4.
			var kindOffset = ctx.R1 * ctx.R0;
			ctx.R0 = kindOffset;
			ctx.R6 = ctx.R2 + ctx.R0;
		L34077938:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077920u, 5, true);
			NoteBlock(ctx, 34077938u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 34077938u);
			}
			ctx.R0 = ctx.R4 << 1;
			ctx.R0 = ctx.R7 + ctx.R0;
			// Entry R4 is the halfword at R7 + 6 + 2*R4, so the 16 entries fill record bytes
			// 6..37, within the 38-byte stride. A zero entry skips straight to the increment.
			ctx.R0 = Halfword(ctx.R0 + 6u);
			var entryValue = ctx.R0;
			ctx.Z = entryValue == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34077994u, true);
				goto L34077994;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34077920u, 2, true) + CPUTiming.FetchCycles(34077952u, 1, true);
			ctx.R1 = Memory.Read8(ctx.R6 + ctx.R4);
			var entryKind = ctx.R1;
			var expectedKind = 2u;
			var kindDiff = entryKind - expectedKind;
			ctx.N = (int)kindDiff < 0;
			ctx.Z = kindDiff == 0u;
			ctx.C = entryKind >= expectedKind;
			ctx.V = (int)((entryKind ^ expectedKind) & (entryKind ^ kindDiff)) < 0;
			// A kind other than 2 takes the single-forward path at L34077988, with R0 still
			// holding the entry value.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34077988u, true);
				goto L34077988;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34077952u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34323060u, true);
			// The link value points back into this routine with its low bit set; if unwinding
			// finds no resume point here, the routine returns at once.
			ctx.R14 = 34077959u;
			PushActiveCall(34077958u);
			Funcs.FUN_020BBA74(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34077958u)) {
				return;
			}
		L34077958:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077952u, 1, true);
			ctx.R5 = 0u;
		L34077960:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077952u, 7, true);
			NoteBlock(ctx, 34077960u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 34077960u);
			}
			ctx.R0 = 6u;
			ctx.R1 = ctx.R5;
			var slotOffset = ctx.R0 * ctx.R1;
			ctx.R1 = slotOffset;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34078020u);
			ctx.R0 = 35282520u;
			// Slot R5 is the halfword at 35282520 + 6*R5; zero slots skip the call.
			ctx.R0 = Halfword(ctx.R0 + ctx.R1);
			var slotValue = ctx.R0;
			var slotZero = 0u;
			var slotDiff = slotValue - slotZero;
			ctx.N = (int)slotDiff < 0;
			ctx.Z = slotDiff == 0u;
			ctx.C = slotValue >= slotZero;
			ctx.V = (int)((slotValue ^ slotZero) & (slotValue ^ slotDiff)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34077980u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34077952u, 3, true);
				// R0 holds the slot value; R1 is reloaded from the frame because the previous call
				// may have changed it.
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
				Scheduler.Cycles += CPUTiming.JumpCycles(34077736u, true);
				ctx.R14 = 34077981u;
				PushActiveCall(34077980u);
				Funcs.FUN_0207FC28(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(34077980u)) {
					return;
				}
			}
		L34077980:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077952u, 2, true) + CPUTiming.FetchCycles(34077984u, 1, true);
			ctx.R5 = ctx.R5 + 1u;
			var slotIndex = ctx.R5;
			var slotLimit = 12u;
			var slotIndexDiff = slotIndex - slotLimit;
			ctx.N = (int)slotIndexDiff < 0;
			ctx.V = (int)((slotIndex ^ slotLimit) & (slotIndex ^ slotIndexDiff)) < 0;
			// Visits slots R5 = 0..11, then joins the entry increment.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34077960u, true);
				goto L34077960;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34077984u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34077994u, true);
			goto L34077994;
		L34077988:
			Scheduler.Cycles += CPUTiming.FetchCycles(34077984u, 3, true);
			// The same forwarding as in the slot loop, but R0 holds the entry value.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
			Scheduler.Cycles += CPUTiming.JumpCycles(34077736u, true);
			ctx.R14 = 34077995u;
			PushActiveCall(34077994u);
			Funcs.FUN_0207FC28(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(34077994u)) {
				return;
			}
		L34077994:
			uint returnAddress;
			do
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34077984u, 3, true);
				ctx.R4 = ctx.R4 + 1u;
				var entryIndex = ctx.R4;
				var entryLimit = 16u;
				var entryDiff = entryIndex - entryLimit;
				ctx.N = (int)entryDiff < 0;
				ctx.Z = entryDiff == 0u;
				ctx.C = entryIndex >= entryLimit;
				ctx.V = (int)((entryIndex ^ entryLimit) & (entryIndex ^ entryDiff)) < 0;
				// Every path reaches this point, so each of the entries 0..15 is handled once
				// before the frame is popped.
				if (ctx.N != ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(34077938u, true);
					goto L34077938;
				}
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34077984u, 1, true);
				var savedStack = ctx.R13;
				var restoreBase = savedStack;
				ctx.R3 = Memory.Read32(restoreBase);
				ctx.R4 = Memory.Read32(restoreBase + 4u);
				ctx.R5 = Memory.Read32(restoreBase + 8u);
				ctx.R6 = Memory.Read32(restoreBase + 12u);
				ctx.R7 = Memory.Read32(restoreBase + 16u);
				returnAddress = Memory.Read32(restoreBase + 20u);
				Scheduler.Cycles = Scheduler.Cycles - CPUTiming.SequentialSaving(restoreBase, 6, false);
				ctx.R13 = savedStack + 24u;
				Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
				// In the usual case the saved link equals the return address seen on entry, so the
				// routine exits.
				if ((returnAddress & 4294967294u) == returnTarget) {
					goto L34078040;
				}
				
				var jumpTarget = returnAddress & 4294967294u;
				// A saved value that names one of this routine's labels continues there; 34077994
				// falls through to repeat the do-while.
				switch (jumpTarget)
				{
					case 34077910: goto L34077910;
					case 34077938: goto L34077938;
					case 34077960: goto L34077960;
					case 34077980: goto L34077980;
					case 34077988: goto L34077988;
				}

				if (jumpTarget != 34077994u)
				{
					// Unsigned subtraction wraps addresses below 34077898 to large values, so only
					// addresses 34077898..34078023 that are not labels raise the error.
					if ((returnAddress & 4294967294u) - 34077898u < 126u)
					{
						throw JumpError("FUN_0207FCC8", 34078000u, returnAddress);
					}

					var linkRegister = ctx.R14;
					// Any other address runs as an indirect jump and then tail-returns toward the
					// original return target.
					IndirectJump(ctx, returnAddress);
					TailJump(ctx, linkRegister, returnTarget);
					break;
				}
			} while (true);
		L34078040:
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | (returnAddress & 1u) << 5, 255);
		}
	}
}
