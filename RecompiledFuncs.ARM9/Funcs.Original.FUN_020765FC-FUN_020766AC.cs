/*
 * Four ARM9 Thumb routines run as C# over a shared RecompContext, charging Scheduler.Cycles as
 * they go and recording call sites so an unwind can re-enter at the label after a call.
 * FUN_020765FC and FUN_02076638 each save registers, reserve a 160-byte stack buffer and pass it
 * in R0 to the same sequence: FUN_0202E01C with a constant in R1 and zero in R2, one or two middle
 * steps, FUN_0202E19C with a pointer and a length, then FUN_0202E040. FUN_020766A4 is a leaf that
 * computes an element address from a table pointer held at offset 12. FUN_020766AC calls two
 * function pointers read from the table that its object's first word points to. Every routine ends
 * by comparing the popped or link address against the return address captured at entry.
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
		/// Saves R3–R7 and LR, then reserves 160 bytes below them as the buffer passed to all four
		/// calls. Incoming R0 is kept in R6 as the source pointer, R1 in R5 as a count and R2 in R4
		/// as a length, so they are available after each call.
		/// </summary>
		public static void FUN_020765FC(RecompContext ctx)
		{
			Recomp.NoteEntry(34039292u);
			// The caller's return address with the Thumb bit cleared, captured before the body
			// overwrites R14. The epilogue compares the popped PC against it to choose between a
			// plain return and a redirect.
			uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
			// When an unwind is resuming into this function, each TakePendingResume probes one
			// recorded return site and jumps to the label just after that call. This skips the
			// prologue and its stack pushes.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34039312u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(34039324u))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(34039336u))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(34039342u))
				{
					goto L3;
				}
			}
			// Charges instruction-fetch cycles for the entry block, split across two
			// 32-byte-aligned addresses.
			Scheduler.Cycles += CPUTiming.FetchCycles(34039264u, 2, true) + CPUTiming.FetchCycles(34039296u, 8, true);
			Recomp.NoteBlock(ctx, 34039292u);
			// Pending scheduler events run here before any guest register or memory is changed.
			// Resumed entries jump past this check.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34039292u);
			}
			uint sp = ctx.R13;
			// Six words (R3–R7, LR) are stored upward from SP-24, with the lowest register at the
			// lowest address. The epilogue reads them back in the same order.
			uint frame = sp - 24u;
			Memory.Write32(frame, ctx.R3);
			Memory.Write32(frame + 4u, ctx.R4);
			Memory.Write32(frame + 8u, ctx.R5);
			Memory.Write32(frame + 12u, ctx.R6);
			Memory.Write32(frame + 16u, ctx.R7);
			Memory.Write32(frame + 20u, ctx.R14);
			// Subtracts the sequential-access saving for the six-word block.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
			ctx.R13 = sp - 24u;
			// Reserves the 160-byte local buffer. From here R13 points at its start, and every
			// call below receives R0 = R13.
			ctx.R13 = ctx.R13 - 160u;
			ctx.R5 = ctx.R1;
			ctx.R6 = ctx.R0;
			uint lengthValue = ctx.R2;
			uint lengthAddend = 0u;
			uint lengthSum = lengthValue + lengthAddend;
			// Adding zero reproduces a flag-setting register move: the sum equals the input, so C
			// and V always come out false.
			ctx.C = lengthSum < lengthValue;
			ctx.V = (int)((lengthValue ^ lengthSum) & (lengthAddend ^ lengthSum)) < 0;
			ctx.R4 = lengthSum;
			// Charges the word read at 34039348 that supplies the constant placed in R1.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34039348u);
			ctx.R1 = 34627195u;
			ctx.R0 = ctx.R13;
			uint zeroValue = 0u;
			ctx.N = (int)zeroValue < 0;
			ctx.Z = zeroValue == 0;
			ctx.R2 = zeroValue;
			Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, thumb: true);
			// Return address 34039312 with bit 0 set, so the callee returns in Thumb state.
			// PushActiveCall records the same site for resumption.
			ctx.R14 = 34039313u;
			Recomp.PushActiveCall(34039312u);
			Funcs.FUN_0202E01C(ctx);
			Recomp.PopActiveCall();
			// If the callee started an unwind that does not resume at this site, the function
			// returns at once and leaves the remaining frames to the unwind.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039312u))
			{
				return;
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039296u, 6, true);
			// R7 keeps the multiplier 28 for both products below.
			ctx.R7 = 28u;
			uint countValue = ctx.R5;
			uint countAddend = 0u;
			uint countSum = countValue + countAddend;
			ctx.C = countSum < countValue;
			ctx.V = (int)((countValue ^ countSum) & (countAddend ^ countSum)) < 0;
			ctx.R1 = countSum;
			ctx.R0 = ctx.R13;
			// The second argument becomes the incoming count times 28; for example, R5 = 3 gives
			// R1 = 84. The product wraps modulo 2^32.
			uint countProduct = ctx.R7 * ctx.R1;
			ctx.R1 = countProduct;
			ctx.N = (int)countProduct < 0;
			ctx.Z = countProduct == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, thumb: true);
			ctx.R14 = 34039325u;
			Recomp.PushActiveCall(34039324u);
			Funcs.FUN_0202E128(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039324u))
			{
				return;
			}
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039296u, 2, true) + CPUTiming.FetchCycles(34039328u, 4, true);
			ctx.R2 = ctx.R4;
			ctx.R0 = ctx.R13;
			uint sourceValue = ctx.R6;
			uint sourceAddend = 0u;
			uint sourceSum = sourceValue + sourceAddend;
			ctx.C = sourceSum < sourceValue;
			ctx.V = (int)((sourceValue ^ sourceSum) & (sourceAddend ^ sourceSum)) < 0;
			ctx.R1 = sourceSum;
			// The length argument is the incoming R2 times 28; for example, 2 gives 56. R1 carries
			// the caller's original R0.
			uint sizeProduct = ctx.R7 * ctx.R2;
			ctx.R2 = sizeProduct;
			ctx.N = (int)sizeProduct < 0;
			ctx.Z = sizeProduct == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, thumb: true);
			ctx.R14 = 34039337u;
			Recomp.PushActiveCall(34039336u);
			Funcs.FUN_0202E19C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039336u))
			{
				return;
			}
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039328u, 3, true);
			// The final call takes only the buffer in R0.
			ctx.R0 = ctx.R13;
			Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, thumb: true);
			ctx.R14 = 34039343u;
			Recomp.PushActiveCall(34039342u);
			Funcs.FUN_0202E040(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039342u))
			{
				return;
			}
		L3:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34039328u, 2, true);
			// Releases the 160-byte buffer first so R13 points at the saved registers. The saved
			// LR is read into poppedPc rather than R14.
			ctx.R13 = ctx.R13 + 160u;
			uint stackTop = ctx.R13;
			uint popBase = stackTop;
			ctx.R3 = Memory.Read32(popBase);
			ctx.R4 = Memory.Read32(popBase + 4u);
			ctx.R5 = Memory.Read32(popBase + 8u);
			ctx.R6 = Memory.Read32(popBase + 12u);
			ctx.R7 = Memory.Read32(popBase + 16u);
			uint poppedPc = Memory.Read32(popBase + 20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
			ctx.R13 = stackTop + 24u;
			Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
			if ((poppedPc & 0xFFFFFFFEu) != returnAddr)
			{
				// A mismatched target inside this function's own body (34039294 to 34039351) has
				// no label to land on and raises JumpError. Any other address is run through
				// IndirectJump and then TailJump toward the caller.
				if ((poppedPc & 0xFFFFFFFEu) - 34039294u < 58u)
				{
					throw Recomp.JumpError("FUN_020765FC", 34039344u, poppedPc);
				}
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, poppedPc);
				Recomp.TailJump(ctx, savedLr, returnAddr);
			}
			// Clears CPSR bit 5 and refills it from bit 0 of the return address, so the Thumb state
			// matches the address returned to.
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedPc & 1) << 5) & 0x20u, 255);
		}

		/// <summary>
		/// Saves R4–R6 and LR, reserves a 160-byte buffer and keeps the incoming R0 in R5 as an
		/// index and R1 in R4 for the later FUN_0202E19C call. The index values zero and 999 are
		/// replaced by call results before the buffer work starts.
		/// </summary>
		public static void FUN_02076638(RecompContext ctx)
		{
			Recomp.NoteEntry(34039352u);
			uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
			// Ten resume sites are probed, one per call in the body.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34039372u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(34039374u))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(34039384u))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(34039386u))
				{
					goto L3;
				}
				if (Recomp.TakePendingResume(34039398u))
				{
					goto L4;
				}
				if (Recomp.TakePendingResume(34039404u))
				{
					goto L5;
				}
				if (Recomp.TakePendingResume(34039418u))
				{
					goto L6;
				}
				if (Recomp.TakePendingResume(34039428u))
				{
					goto L7;
				}
				if (Recomp.TakePendingResume(34039438u))
				{
					goto L8;
				}
				if (Recomp.TakePendingResume(34039444u))
				{
					goto L9;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34039328u, 4, true) + CPUTiming.FetchCycles(34039360u, 2, true);
			Recomp.NoteBlock(ctx, 34039352u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34039352u);
			}
			uint sp = ctx.R13;
			uint frame = sp - 16u;
			Memory.Write32(frame, ctx.R4);
			Memory.Write32(frame + 4u, ctx.R5);
			Memory.Write32(frame + 8u, ctx.R6);
			Memory.Write32(frame + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
			ctx.R13 = sp - 16u;
			ctx.R13 = ctx.R13 - 160u;
			ctx.R5 = ctx.R0;
			ctx.R4 = ctx.R1;
			// A zero index is replaced by the result of FUN_020C9E24, called with R0 = 1 and R1 =
			// 0. Any nonzero index branches straight to L1.
			uint idValue = ctx.R5;
			uint idZero = 0u;
			uint idDiff = idValue - idZero;
			ctx.Z = idDiff == 0;
			ctx.C = idValue >= idZero;
			ctx.V = (int)((idValue ^ idZero) & (idValue ^ idDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34039374u, thumb: true);
				goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 4, true);
			ctx.R0 = 1u;
			uint zeroValue = 0u;
			ctx.N = (int)zeroValue < 0;
			ctx.Z = zeroValue == 0;
			ctx.R1 = zeroValue;
			Scheduler.Cycles += CPUTiming.JumpCycles(34381348u, thumb: true);
			ctx.R14 = 34039373u;
			Recomp.PushActiveCall(34039372u);
			Funcs.FUN_020C9E24(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039372u))
			{
				return;
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 1, true);
			ctx.R5 = ctx.R0;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34039448u);
			// The index is compared with 999, charged as a word read at 34039448. Only an exact
			// match calls FUN_02087144, which receives 999 in R0 and whose result replaces the
			// index.
			ctx.R0 = 999u;
			uint checkValue = ctx.R5;
			uint checkLimit = ctx.R0;
			uint checkDiff = checkValue - checkLimit;
			ctx.N = (int)checkDiff < 0;
			ctx.Z = checkDiff == 0;
			ctx.C = checkValue >= checkLimit;
			ctx.V = (int)((checkValue ^ checkLimit) & (checkValue ^ checkDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34039386u, thumb: true);
				goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34107716u, thumb: true);
			ctx.R14 = 34039385u;
			Recomp.PushActiveCall(34039384u);
			Funcs.FUN_02087144(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039384u))
			{
				return;
			}
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 1, true);
			ctx.R5 = ctx.R0;
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039360u, 3, true) + CPUTiming.FetchCycles(34039392u, 3, true);
			// R6 keeps the buffer address so later steps can reload R0 from it.
			ctx.R6 = ctx.R13;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34039452u);
			ctx.R1 = 34627225u;
			uint bufferValue = ctx.R6;
			uint bufferAddend = 0u;
			uint bufferSum = bufferValue + bufferAddend;
			ctx.C = bufferSum < bufferValue;
			ctx.V = (int)((bufferValue ^ bufferSum) & (bufferAddend ^ bufferSum)) < 0;
			ctx.R0 = bufferSum;
			uint zeroValue2 = 0u;
			ctx.N = (int)zeroValue2 < 0;
			ctx.Z = zeroValue2 == 0;
			ctx.R2 = zeroValue2;
			Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, thumb: true);
			ctx.R14 = 34039399u;
			Recomp.PushActiveCall(34039398u);
			Funcs.FUN_0202E01C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039398u))
			{
				return;
			}
		L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039392u, 3, true);
			uint bufferValue2 = ctx.R6;
			uint bufferAddend2 = 0u;
			uint bufferSum2 = bufferValue2 + bufferAddend2;
			ctx.N = (int)bufferSum2 < 0;
			ctx.Z = bufferSum2 == 0;
			ctx.C = bufferSum2 < bufferValue2;
			ctx.V = (int)((bufferValue2 ^ bufferSum2) & (bufferAddend2 ^ bufferSum2)) < 0;
			ctx.R0 = bufferSum2;
			Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, thumb: true);
			ctx.R14 = 34039405u;
			Recomp.PushActiveCall(34039404u);
			// The R0 result of this call is used at L5 as the value the table entry is subtracted
			// from.
			Funcs.FUN_0202E0AC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039404u))
			{
				return;
			}
		L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039392u, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34039456u);
			ctx.R1 = 34495604u;
			// Reads the halfword at 34495604 + index*2 and subtracts it from that result; for
			// example, index 4 reads the entry at 34495612.
			ctx.R2 = ctx.R5 << 1;
			ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
			ctx.R5 = ctx.R0 - ctx.R1;
			uint lengthValue = ctx.R5;
			uint lengthLimit = 32u;
			uint lengthDiff = lengthValue - lengthLimit;
			ctx.N = (int)lengthDiff < 0;
			ctx.Z = lengthDiff == 0;
			ctx.V = (int)((lengthValue ^ lengthLimit) & (lengthValue ^ lengthDiff)) < 0;
			// This is a signed clamp. A difference of 32 or less, negatives included, is kept, and
			// anything larger becomes 32. For example, 50 - 10 = 40 gives 32, while 30 - 10 = 20
			// stays 20.
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34039418u, thumb: true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34039392u, 1, true);
				ctx.R5 = 32u;
			}
		L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039392u, 3, true) + CPUTiming.FetchCycles(34039424u, 2, true);
			ctx.R6 = ctx.R13;
			uint bufferValue3 = ctx.R6;
			uint bufferAddend3 = 0u;
			uint bufferSum3 = bufferValue3 + bufferAddend3;
			ctx.C = bufferSum3 < bufferValue3;
			ctx.V = (int)((bufferValue3 ^ bufferSum3) & (bufferAddend3 ^ bufferSum3)) < 0;
			ctx.R0 = bufferSum3;
			uint zeroValue3 = 0u;
			ctx.N = (int)zeroValue3 < 0;
			ctx.Z = zeroValue3 == 0;
			// FUN_0202E178 gets the buffer and R2 = 0. On the fall-through path R1 still holds the
			// halfword loaded at L5.
			ctx.R2 = zeroValue3;
			Scheduler.Cycles += CPUTiming.JumpCycles(33743224u, thumb: true);
			ctx.R14 = 34039429u;
			Recomp.PushActiveCall(34039428u);
			Funcs.FUN_0202E178(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039428u))
			{
				return;
			}
		L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039424u, 5, true);
			// FUN_0202E19C receives the buffer, the caller's original R1 and the clamped length.
			ctx.R0 = ctx.R6;
			ctx.R1 = ctx.R4;
			uint copyValue = ctx.R5;
			uint copyAddend = 0u;
			uint copySum = copyValue + copyAddend;
			ctx.N = (int)copySum < 0;
			ctx.Z = copySum == 0;
			ctx.C = copySum < copyValue;
			ctx.V = (int)((copyValue ^ copySum) & (copyAddend ^ copySum)) < 0;
			ctx.R2 = copySum;
			Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, thumb: true);
			ctx.R14 = 34039439u;
			Recomp.PushActiveCall(34039438u);
			Funcs.FUN_0202E19C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039438u))
			{
				return;
			}
		L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039424u, 3, true);
			uint bufferValue4 = ctx.R6;
			uint bufferAddend4 = 0u;
			uint bufferSum4 = bufferValue4 + bufferAddend4;
			ctx.N = (int)bufferSum4 < 0;
			ctx.Z = bufferSum4 == 0;
			ctx.C = bufferSum4 < bufferValue4;
			ctx.V = (int)((bufferValue4 ^ bufferSum4) & (bufferAddend4 ^ bufferSum4)) < 0;
			ctx.R0 = bufferSum4;
			Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, thumb: true);
			ctx.R14 = 34039445u;
			Recomp.PushActiveCall(34039444u);
			Funcs.FUN_0202E040(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039444u))
			{
				return;
			}
		L9:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34039424u, 2, true);
			ctx.R13 = ctx.R13 + 160u;
			uint stackTop = ctx.R13;
			uint popBase = stackTop;
			ctx.R4 = Memory.Read32(popBase);
			ctx.R5 = Memory.Read32(popBase + 4u);
			ctx.R6 = Memory.Read32(popBase + 8u);
			uint poppedPc = Memory.Read32(popBase + 12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
			ctx.R13 = stackTop + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
			// Popped addresses matching the three branch targets inside the body resume at those
			// labels. Other addresses inside 34039354 to 34039459 raise JumpError, and outside
			// addresses go through IndirectJump and then TailJump.
			if ((poppedPc & 0xFFFFFFFEu) != returnAddr)
			{
				switch (poppedPc & 0xFFFFFFFEu)
				{
				case 34039374u:
					goto L1;
				case 34039386u:
					goto L3;
				case 34039418u:
					goto L6;
				}
				if ((poppedPc & 0xFFFFFFFEu) - 34039354u < 106u)
				{
					throw Recomp.JumpError("FUN_02076638", 34039446u, poppedPc);
				}
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, poppedPc);
				Recomp.TailJump(ctx, savedLr, returnAddr);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedPc & 1) << 5) & 0x20u, 255);
		}

		/// <summary>
		/// A leaf routine with no stack frame: R0 = (word at R0+12) + R1*2, and R2 is left holding
		/// the loaded base. For example, base 4096 and R1 = 5 give R0 = 4106.
		/// </summary>
		public static void FUN_020766A4(RecompContext ctx)
		{
			Recomp.NoteEntry(34039460u);
			uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(34039456u, 4, true);
			Recomp.NoteBlock(ctx, 34039460u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34039460u);
			}
			ctx.R2 = Loads.Word(ctx.R0 + 12u);
			ctx.R0 = ctx.R1 << 1;
			uint tableBase = ctx.R2;
			uint tableOffset = ctx.R0;
			uint entryAddr = tableBase + tableOffset;
			ctx.N = (int)entryAddr < 0;
			ctx.Z = entryAddr == 0;
			ctx.C = entryAddr < tableBase;
			// Flags come from the address addition, so C and V report unsigned carry and signed
			// overflow of base plus offset.
			ctx.V = (int)((tableBase ^ entryAddr) & (tableOffset ^ entryAddr)) < 0;
			ctx.R0 = entryAddr;
			// Returns through R14 directly, and the Thumb bit written to CPSR below is taken from
			// R14.
			uint target = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddr)
			{
				if ((target & 0xFFFFFFFEu) - 34039462u < 6u)
				{
					throw Recomp.JumpError("FUN_020766A4", 34039466u, target);
				}
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, savedLr, returnAddr);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1) << 5) & 0x20u, 255);
		}

		/// <summary>
		/// Calls two function pointers in turn, each with R0 = the object, R1 = the incoming
		/// argument and R2 = 0. The first is the word at offset 16 and the second the word at
		/// offset 20 of the table whose address is the object's first word.
		/// </summary>
		public static void FUN_020766AC(RecompContext ctx)
		{
			Recomp.NoteEntry(34039468u);
			uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34039482u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(34039494u))
				{
					goto L1;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34039456u, 7, true);
			Recomp.NoteBlock(ctx, 34039468u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34039468u);
			}
			uint sp = ctx.R13;
			uint frame = sp - 16u;
			Memory.Write32(frame, ctx.R3);
			Memory.Write32(frame + 4u, ctx.R4);
			Memory.Write32(frame + 8u, ctx.R5);
			Memory.Write32(frame + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
			ctx.R13 = sp - 16u;
			ctx.R3 = Loads.Word(ctx.R0);
			// R0 and R1 are kept in R5 and R4 so the second call receives the same values after
			// the first call has used the registers.
			ctx.R5 = ctx.R0;
			ctx.R3 = Loads.Word(ctx.R3 + 16u);
			ctx.R2 = 0u;
			uint argValue = ctx.R1;
			uint argAddend = 0u;
			uint argSum = argValue + argAddend;
			ctx.N = (int)argSum < 0;
			ctx.Z = argSum == 0;
			ctx.C = argSum < argValue;
			ctx.V = (int)((argValue ^ argSum) & (argAddend ^ argSum)) < 0;
			ctx.R4 = argSum;
			uint firstHandler = ctx.R3;
			ctx.R14 = 34039483u;
			Scheduler.Cycles += CPUTiming.JumpCycles(firstHandler, (firstHandler & 1) != 0);
			ctx.R14 = 34039483u;
			// The target is known only at run time, so LookupFunc maps the loaded address to its
			// C# routine before invoking it.
			Recomp.LookupFunc(firstHandler)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039482u))
			{
				return;
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34039456u, 3, true) + CPUTiming.FetchCycles(34039488u, 3, true);
			// R0 and the table pointer are reloaded from R5, because the first handler can change
			// R0 and R3 through ctx.
			ctx.R0 = ctx.R5;
			ctx.R3 = Loads.Word(ctx.R0);
			uint argValue2 = ctx.R4;
			uint argAddend2 = 0u;
			uint argSum2 = argValue2 + argAddend2;
			ctx.C = argSum2 < argValue2;
			ctx.V = (int)((argValue2 ^ argSum2) & (argAddend2 ^ argSum2)) < 0;
			ctx.R1 = argSum2;
			ctx.R3 = Loads.Word(ctx.R3 + 20u);
			uint zeroValue = 0u;
			ctx.N = (int)zeroValue < 0;
			ctx.Z = zeroValue == 0;
			ctx.R2 = zeroValue;
			uint secondHandler = ctx.R3;
			ctx.R14 = 34039495u;
			Scheduler.Cycles += CPUTiming.JumpCycles(secondHandler, (secondHandler & 1) != 0);
			ctx.R14 = 34039495u;
			Recomp.LookupFunc(secondHandler)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34039494u))
			{
				return;
			}
		L1:
			uint stackTop;
			uint popBase;
			uint poppedPc;
			uint savedLr;
			uint target;
			// Each pass pops one four-word frame. A match with the entry return address finishes
			// normally, and a popped address at the first call's return site re-enters at L0. One
			// at the second call's return site pops another frame.
			do
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34039488u, 1, true);
				stackTop = ctx.R13;
				popBase = stackTop;
				ctx.R3 = Memory.Read32(popBase);
				ctx.R4 = Memory.Read32(popBase + 4u);
				ctx.R5 = Memory.Read32(popBase + 8u);
				poppedPc = Memory.Read32(popBase + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
				ctx.R13 = stackTop + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
				if ((poppedPc & 0xFFFFFFFEu) == returnAddr)
				{
					goto L2;
				}
				target = poppedPc & 0xFFFFFFFEu;
				if (target == 34039482u)
				{
					goto L0;
				}
			}
			while (target == 34039494u);
			// Any other address inside 34039470 to 34039495 raises JumpError. Outside addresses go
			// through IndirectJump and TailJump before falling into the CPSR update at L2.
			if ((poppedPc & 0xFFFFFFFEu) - 34039470u < 26u)
			{
				throw Recomp.JumpError("FUN_020766AC", 34039494u, poppedPc);
			}
			savedLr = ctx.R14;
			Recomp.IndirectJump(ctx, poppedPc);
			Recomp.TailJump(ctx, savedLr, returnAddr);
		L2:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedPc & 1) << 5) & 0x20u, 255);
		}
	}
}
