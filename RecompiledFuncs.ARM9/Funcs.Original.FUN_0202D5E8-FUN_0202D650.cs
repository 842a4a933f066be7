/*
 * Two ARM9 routines run as C# over a shared RecompContext register file, emulated Memory and the
 * Scheduler cycle counter. FUN_0202D5E8 can first fill a stack buffer with FUN_0202D55C and then
 * pass it to FUN_02006CEC. It keeps a 16-bit result under 0x7FFF0000, and when FUN_02006CEC
 * returns zero it runs a second FUN_0202D55C and FUN_020D0BC8 pass before returning that word in
 * R0. FUN_0202D650 picks one of three argument layouts for FUN_0202D55C from the first two bytes
 * at R1 and a flag in a table of 32-byte entries, then calls FUN_0202D2EC and FUN_0202D204 on the
 * caller's R0. Both methods save registers on the emulated stack, wrap every call in
 * PushActiveCall/PopActiveCall with an unwinding check, and can re-enter at any call-return label
 * through the pending-resume list at their top.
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
		/// Takes R0 as a source and R1 as a count, and returns the packed word from sp+16 in R0.
		/// </summary>
		public static void FUN_0202D5E8(RecompContext ctx)
		{
			// 33740264 equals 0x0202D5E8, the address in the method name.
			Recomp.NoteEntry(33740264u);
			// Bit 0 is cleared so that a plain return matches at the exit whether or not the
			// caller set the Thumb bit.
			uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
			// Each address here is the return point of one call below; a match skips the prologue
			// and continues at that call's label with ctx and the stack taken as they stand.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33740292u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(33740298u))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(33740302u))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(33740306u))
				{
					goto L3;
				}
				if (Recomp.TakePendingResume(33740344u))
				{
					goto L4;
				}
				if (Recomp.TakePendingResume(33740350u))
				{
					goto L5;
				}
				if (Recomp.TakePendingResume(33740354u))
				{
					goto L6;
				}
				if (Recomp.TakePendingResume(33740358u))
				{
					goto L7;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33740256u, 5, true);
			Recomp.NoteBlock(ctx, 33740264u);
			// Pending events are checked once per entry, after this block's fetch cost is added.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33740264u);
			}
			// This is a push of R3–R6 and LR: five words are stored upward from SP-20, so LR sits
			// highest, and the exit reloads them in the same order.
			uint entrySp = ctx.R13;
			uint frame = entrySp - 20;
			Memory.Write32(frame, ctx.R3);
			Memory.Write32(frame + 4, ctx.R4);
			Memory.Write32(frame + 8, ctx.R5);
			Memory.Write32(frame + 12, ctx.R6);
			Memory.Write32(frame + 16, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
			ctx.R13 = entrySp - 20;
			// Reserves 148 bytes of locals: sp+0 and sp+4 hold stacked arguments, sp+8 to sp+16
			// are result slots, and buffers start at sp+20 and sp+84.
			ctx.R13 -= 148;
			ctx.R5 = ctx.R0;
			uint count = ctx.R1;
			// A zero count skips the first FUN_0202D55C call, and L1 hands the caller's R0 (kept
			// in R5) straight to FUN_02006CEC.
			ctx.Z = count == 0;
			ctx.R4 = count;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33740298u, true);
				goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33740256u, 7, true) + CPUTiming.FetchCycles(33740288u, 2, true);
			ctx.R3 = 0u;
			ctx.R6 = ctx.R13 + 84;
			// Both stacked arguments for FUN_0202D55C are zero.
			Memory.Write32(ctx.R13, ctx.R3);
			ctx.R0 = ctx.R6;
			ctx.R1 = ctx.R5;
			// A move is modelled as adding zero: N and Z follow the value, while C and V always
			// end false because src+0 can neither wrap nor overflow.
			uint movSrc1 = ctx.R4;
			uint movImm1 = 0u;
			uint movRes1 = movSrc1 + movImm1;
			ctx.N = (int)movRes1 < 0;
			ctx.Z = movRes1 == 0;
			ctx.C = movRes1 < movSrc1;
			ctx.V = ((movSrc1 ^ movRes1) & (movImm1 ^ movRes1)) >> 31 != 0;
			ctx.R2 = movRes1;
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
			// The return address is the next label plus 1, with bit 0 set as in the Thumb handling
			// at the exit.
			ctx.R14 = 33740293u;
			Recomp.PushActiveCall(33740292u);
			Funcs.FUN_0202D55C(ctx);
			Recomp.PopActiveCall();
			// During an unwind that this site cannot take, the method returns at once without
			// popping its frame.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740292u))
			{
				return;
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740288u, 3, true);
			// FUN_02006CEC gets sp+8 as its output area and the sp+84 buffer that FUN_0202D55C
			// just filled.
			ctx.R0 = ctx.R13 + 8;
			uint movSrc2 = ctx.R6;
			uint movImm2 = 0u;
			uint movRes2 = movSrc2 + movImm2;
			ctx.N = (int)movRes2 < 0;
			ctx.Z = movRes2 == 0;
			ctx.C = movRes2 < movSrc2;
			ctx.V = ((movSrc2 ^ movRes2) & (movImm2 ^ movRes2)) >> 31 != 0;
			ctx.R1 = movRes2;
			Scheduler.Cycles += CPUTiming.JumpCycles(33740302u, true);
			goto L2;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740288u, 2, true);
			ctx.R0 = ctx.R13 + 8;
			uint movSrc3 = ctx.R5;
			uint movImm3 = 0u;
			uint movRes3 = movSrc3 + movImm3;
			ctx.N = (int)movRes3 < 0;
			ctx.Z = movRes3 == 0;
			ctx.C = movRes3 < movSrc3;
			ctx.V = ((movSrc3 ^ movRes3) & (movImm3 ^ movRes3)) >> 31 != 0;
			ctx.R1 = movRes3;
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740288u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33582316u, true);
			ctx.R14 = 33740307u;
			Recomp.PushActiveCall(33740306u);
			Funcs.FUN_02006CEC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740306u))
			{
				return;
			}
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740288u, 7, true) + CPUTiming.FetchCycles(33740320u, 1, true);
			// The low 16 bits of the word at sp+12 are kept and the top half is set to 0x7FFF, so
			// 0x12345678 becomes 0x7FFF5678, stored at sp+16 as the default return value.
			ctx.R1 = Loads.Word(ctx.R13 + 12);
			ctx.R1 <<= 16;
			ctx.R2 = ctx.R1 >> 16;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33740364u);
			ctx.R1 = 2147418112u;
			ctx.R1 |= ctx.R2;
			Memory.Write32(ctx.R13 + 16, ctx.R1);
			uint cmpSrc = ctx.R0;
			uint cmpImm = 0u;
			uint cmpRes = cmpSrc - cmpImm;
			ctx.N = (int)cmpRes < 0;
			ctx.Z = cmpRes == 0;
			ctx.C = cmpSrc >= cmpImm;
			ctx.V = ((cmpSrc ^ cmpImm) & (cmpSrc ^ cmpRes)) >> 31 != 0;
			// R0 is FUN_02006CEC's result; any nonzero value jumps to L7 and returns the packed
			// word as is.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33740358u, true);
				goto L7;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33740320u, 2, true);
			// R4 still holds the original count, so a zero count again bypasses FUN_0202D55C and
			// passes R5 directly.
			uint testVal = ctx.R4;
			ctx.Z = testVal == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33740350u, true);
				goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33740320u, 9, true);
			ctx.R3 = 0u;
			// The second pass uses the buffer at sp+20, with the same source, count and zero
			// stacked arguments as the first.
			ctx.R6 = ctx.R13 + 20;
			Memory.Write32(ctx.R13, ctx.R3);
			ctx.R0 = ctx.R6;
			ctx.R1 = ctx.R5;
			uint movSrc4 = ctx.R4;
			uint movImm4 = 0u;
			uint movRes4 = movSrc4 + movImm4;
			ctx.N = (int)movRes4 < 0;
			ctx.Z = movRes4 == 0;
			ctx.C = movRes4 < movSrc4;
			ctx.V = ((movSrc4 ^ movRes4) & (movImm4 ^ movRes4)) >> 31 != 0;
			ctx.R2 = movRes4;
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
			ctx.R14 = 33740345u;
			Recomp.PushActiveCall(33740344u);
			Funcs.FUN_0202D55C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740344u))
			{
				return;
			}
		L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740320u, 3, true);
			// FUN_020D0BC8 gets sp+16 and the buffer, and whatever it leaves at sp+16 becomes the
			// return value.
			ctx.R0 = ctx.R13 + 16;
			uint movSrc5 = ctx.R6;
			uint movImm5 = 0u;
			uint movRes5 = movSrc5 + movImm5;
			ctx.N = (int)movRes5 < 0;
			ctx.Z = movRes5 == 0;
			ctx.C = movRes5 < movSrc5;
			ctx.V = ((movSrc5 ^ movRes5) & (movImm5 ^ movRes5)) >> 31 != 0;
			ctx.R1 = movRes5;
			Scheduler.Cycles += CPUTiming.JumpCycles(33740354u, true);
			goto L6;
		L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740320u, 1, true) + CPUTiming.FetchCycles(33740352u, 1, true);
			ctx.R0 = ctx.R13 + 16;
			uint movSrc6 = ctx.R5;
			uint movImm6 = 0u;
			uint movRes6 = movSrc6 + movImm6;
			ctx.N = (int)movRes6 < 0;
			ctx.Z = movRes6 == 0;
			ctx.C = movRes6 < movSrc6;
			ctx.V = ((movSrc6 ^ movRes6) & (movImm6 ^ movRes6)) >> 31 != 0;
			ctx.R1 = movRes6;
		L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740352u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34409416u, true);
			ctx.R14 = 33740359u;
			Recomp.PushActiveCall(33740358u);
			Funcs.FUN_020D0BC8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740358u))
			{
				return;
			}
		L7:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33740352u, 3, true);
			// The return value is read before SP moves back; the 148 local bytes are then released
			// and the five saved words reloaded.
			ctx.R0 = Loads.Word(ctx.R13 + 16);
			ctx.R13 = ctx.R13 + 148;
			uint popSp = ctx.R13;
			uint popBase = popSp;
			ctx.R3 = Memory.Read32(popBase);
			ctx.R4 = Memory.Read32(popBase + 4);
			ctx.R5 = Memory.Read32(popBase + 8);
			ctx.R6 = Memory.Read32(popBase + 12);
			uint poppedPc = Memory.Read32(popBase + 16);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
			ctx.R13 = popSp + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
			// A popped PC other than the entry LR is routed to a matching local label, rejected if
			// it lies inside this method, or jumped to indirectly.
			if ((poppedPc & 0xFFFFFFFEu) != returnTarget)
			{
				switch (poppedPc & 0xFFFFFFFEu)
				{
				case 33740298u:
					goto L1;
				case 33740302u:
					goto L2;
				case 33740350u:
					goto L5;
				case 33740354u:
					goto L6;
				case 33740358u:
					goto L7;
				}
				// The unsigned subtraction turns this into a range check for 33740266..33740367:
				// 33740300 gives 34 and throws, while anything below 33740266 wraps to a large
				// value and falls through.
				if ((poppedPc & 0xFFFFFFFEu) - 33740266u < 102u)
				{
					throw Recomp.JumpError("FUN_0202D5E8", 33740362u, poppedPc);
				}
				// The LR from before the indirect jump and the entry return target go to TailJump,
				// and the CPSR update below still runs afterwards.
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, poppedPc);
				Recomp.TailJump(ctx, savedLr, returnTarget);
			}
			// CPSR bit 5 is the Thumb bit, and it is set from bit 0 of the return address.
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedPc & 1) << 5), 255);
		}

		/// <summary>
		/// Takes R0, R1 as a byte pointer and R2, and returns whatever FUN_0202D204 leaves in R0.
		/// </summary>
		public static void FUN_0202D650(RecompContext ctx)
		{
			Recomp.NoteEntry(33740368u);
			uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33740392u))
				{
					goto L0;
				}
				if (Recomp.TakePendingResume(33740406u))
				{
					goto L1;
				}
				if (Recomp.TakePendingResume(33740432u))
				{
					goto L2;
				}
				if (Recomp.TakePendingResume(33740444u))
				{
					goto L3;
				}
				if (Recomp.TakePendingResume(33740448u))
				{
					goto L4;
				}
				if (Recomp.TakePendingResume(33740454u))
				{
					goto L5;
				}
				if (Recomp.TakePendingResume(33740462u))
				{
					goto L6;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33740352u, 8, true);
			Recomp.NoteBlock(ctx, 33740368u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33740368u);
			}
			// Pushes R2–R6 and LR into 24 bytes with no extra locals, so sp+0 and sp+4 serve as
			// the stacked arguments.
			uint entrySp = ctx.R13;
			uint frame = entrySp - 24;
			Memory.Write32(frame, ctx.R2);
			Memory.Write32(frame + 4, ctx.R3);
			Memory.Write32(frame + 8, ctx.R4);
			Memory.Write32(frame + 12, ctx.R5);
			Memory.Write32(frame + 16, ctx.R6);
			Memory.Write32(frame + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
			ctx.R13 = entrySp - 24;
			ctx.R6 = ctx.R1;
			ctx.R1 = 1u;
			// The signed byte at R1+1 is compared with 58 (ASCII colon), and a match goes straight
			// to L0; sign extension cannot cause a false match because negative values never equal
			// 58.
			ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R1);
			ctx.R4 = ctx.R0;
			ctx.R5 = ctx.R2;
			uint colonDiff = ctx.R1 - 58;
			ctx.Z = colonDiff == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33740392u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33740384u, 4, true);
				ctx.R2 = 0u;
				// Otherwise the byte at R1+0 is compared with 47 (ASCII slash): a match falls into
				// L0 and anything else goes to L1.
				ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R2);
				uint slashDiff = ctx.R1 - 47;
				ctx.Z = slashDiff == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33740406u, true);
					goto L1;
				}
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740384u, 7, true);
			// In this layout both stacked arguments are zero, and FUN_0202D55C receives the
			// caller's R0, R1 and R2 unchanged.
			ctx.R3 = 0u;
			Memory.Write32(ctx.R13, ctx.R3);
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			ctx.R0 = ctx.R4;
			ctx.R1 = ctx.R6;
			uint movSrc1 = ctx.R5;
			uint movImm1 = 0u;
			uint movRes1 = movSrc1 + movImm1;
			ctx.N = (int)movRes1 < 0;
			ctx.Z = movRes1 == 0;
			ctx.C = movRes1 < movSrc1;
			ctx.V = ((movSrc1 ^ movRes1) & (movImm1 ^ movRes1)) >> 31 != 0;
			ctx.R2 = movRes1;
			Scheduler.Cycles += CPUTiming.JumpCycles(33740444u, true);
			goto L3;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740384u, 5, true) + CPUTiming.FetchCycles(33740416u, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33740464u);
			// The word at 34808724 acts as an index, and shifting it left by 5 scales it to
			// 32-byte entries; the tested byte is at offset 1 of the entry at 34808728 + index*32,
			// so index 3 reads 34808825.
			ctx.R1 = 34808724u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33740468u);
			ctx.R3 = 34808729u;
			ctx.R1 = Loads.Word(ctx.R1);
			ctx.R1 <<= 5;
			ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R3 + ctx.R1);
			uint entryFlag = ctx.R3;
			ctx.Z = entryFlag == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33740432u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33740416u, 6, true);
				// Arriving from the slash test, R2 is still 0, so both stacked arguments are zero,
				// R1 becomes 34582388, R2 the caller's R1 and R3 the caller's R2.
				Memory.Write32(ctx.R13, ctx.R2);
				Memory.Write32(ctx.R13 + 4, ctx.R2);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33740472u);
				ctx.R1 = 34582388u;
				ctx.R2 = ctx.R6;
				uint movSrc2 = ctx.R5;
				uint movImm2 = 0u;
				uint movRes2 = movSrc2 + movImm2;
				ctx.N = (int)movRes2 < 0;
				ctx.Z = movRes2 == 0;
				ctx.C = movRes2 < movSrc2;
				ctx.V = ((movSrc2 ^ movRes2) & (movImm2 ^ movRes2)) >> 31 != 0;
				ctx.R3 = movRes2;
				Scheduler.Cycles += CPUTiming.JumpCycles(33740444u, true);
				goto L3;
			}
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740416u, 6, true);
			// With a nonzero flag, the stacked arguments are the caller's R2 and 0, R1 becomes the
			// entry address 34808728 + index*32 (R1 still holds index*32), R2 is 34582384 and R3
			// is the caller's R1.
			Memory.Write32(ctx.R13, ctx.R5);
			Memory.Write32(ctx.R13 + 4, ctx.R2);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33740476u);
			ctx.R2 = 34808728u;
			ctx.R3 = ctx.R6;
			uint addLhs = ctx.R2;
			uint addRhs = ctx.R1;
			uint addRes = addLhs + addRhs;
			ctx.N = (int)addRes < 0;
			ctx.Z = addRes == 0;
			ctx.C = addRes < addLhs;
			ctx.V = ((addLhs ^ addRes) & (addRhs ^ addRes)) >> 31 != 0;
			ctx.R1 = addRes;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33740480u);
			ctx.R2 = 34582384u;
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740416u, 2, true);
			// All three layouts meet here, and R0 still equals the caller's R0 because no path
			// above overwrote it.
			Scheduler.Cycles += CPUTiming.JumpCycles(33740124u, true);
			ctx.R14 = 33740449u;
			Recomp.PushActiveCall(33740448u);
			Funcs.FUN_0202D55C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740448u))
			{
				return;
			}
		L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740448u, 3, true);
			// The caller's R0 is taken again from R4 instead of relying on R0 after FUN_0202D55C.
			uint movSrc3 = ctx.R4;
			uint movImm3 = 0u;
			uint movRes3 = movSrc3 + movImm3;
			ctx.N = (int)movRes3 < 0;
			ctx.Z = movRes3 == 0;
			ctx.C = movRes3 < movSrc3;
			ctx.V = ((movSrc3 ^ movRes3) & (movImm3 ^ movRes3)) >> 31 != 0;
			ctx.R0 = movRes3;
			Scheduler.Cycles += CPUTiming.JumpCycles(33739500u, true);
			ctx.R14 = 33740455u;
			Recomp.PushActiveCall(33740454u);
			Funcs.FUN_0202D2EC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740454u))
			{
				return;
			}
		L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33740448u, 4, true);
			uint movSrc4 = ctx.R4;
			uint movImm4 = 0u;
			uint movRes4 = movSrc4 + movImm4;
			ctx.C = movRes4 < movSrc4;
			ctx.V = ((movSrc4 ^ movRes4) & (movImm4 ^ movRes4)) >> 31 != 0;
			ctx.R0 = movRes4;
			// The last write sets N and Z from the zero moved into R1, so Z ends set and N clear,
			// while C and V come from the move of R4.
			uint zeroVal = 0u;
			ctx.N = (int)zeroVal < 0;
			ctx.Z = zeroVal == 0;
			ctx.R1 = zeroVal;
			Scheduler.Cycles += CPUTiming.JumpCycles(33739268u, true);
			ctx.R14 = 33740463u;
			Recomp.PushActiveCall(33740462u);
			Funcs.FUN_0202D204(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33740462u))
			{
				return;
			}
		L6:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33740448u, 1, true);
			uint popSp = ctx.R13;
			uint popBase = popSp;
			ctx.R2 = Memory.Read32(popBase);
			ctx.R3 = Memory.Read32(popBase + 4);
			ctx.R4 = Memory.Read32(popBase + 8);
			ctx.R5 = Memory.Read32(popBase + 12);
			ctx.R6 = Memory.Read32(popBase + 16);
			uint poppedPc = Memory.Read32(popBase + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
			ctx.R13 = popSp + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
			if ((poppedPc & 0xFFFFFFFEu) != returnTarget)
			{
				switch (poppedPc & 0xFFFFFFFEu)
				{
				case 33740392u:
					goto L0;
				case 33740406u:
					goto L1;
				case 33740432u:
					goto L2;
				case 33740444u:
					goto L3;
				}
				// This checks the range 33740370..33740483, so a popped 33740400 gives 30 and
				// throws.
				if ((poppedPc & 0xFFFFFFFEu) - 33740370u < 114u)
				{
					throw Recomp.JumpError("FUN_0202D650", 33740462u, poppedPc);
				}
				uint savedLr = ctx.R14;
				Recomp.IndirectJump(ctx, poppedPc);
				Recomp.TailJump(ctx, savedLr, returnTarget);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((poppedPc & 1) << 5), 255);
		}
	}
}
