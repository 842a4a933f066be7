/*
 * Runs one guest ARM routine against the shared register context and emulated memory, and charges
 * its cycle costs to the ARM9 scheduler as it goes. It saves R4–R7 and LR, reserves a 276-byte
 * frame, and passes its argument to FUN_020A532C. It then calls FUN_02032D04 twice, with a frame
 * slot and the selectors 0 and 1, and passes the low halfword of the first answer to FUN_020BDC98.
 * A nonzero result leads to a scaled halfword being written through that result, and the routine
 * returns 0. A zero result sends the frame buffer through four more helpers, and the last helper's
 * result is returned. Each call site is also a labelled resume point, so a pending resume can
 * re-enter the routine right after any call.
 */
using LibRecomp;
using LibRecomp.ARM9;

#pragma warning disable CS0164,CS1690

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_0203A7E4(RecompContext ctx)
		{
			Recomp.NoteEntry(33794020u);
			// The caller's return address with its low mode bit cleared. The exit path compares
			// the popped target against it to recognise an ordinary return.
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			// Each check pairs a value that some call site passes to TryResumeAt with the label
			// that follows that call, so execution continues just after the interrupted call.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33794030u))
				{
					goto Block_0203A7EE;
				}
				if (Recomp.TakePendingResume(33794050u))
				{
					goto Block_0203A802;
				}
				if (Recomp.TakePendingResume(33794062u))
				{
					goto Block_0203A80E;
				}
				if (Recomp.TakePendingResume(33794080u))
				{
					goto Block_0203A820;
				}
				if (Recomp.TakePendingResume(33794094u))
				{
					goto Block_0203A82E;
				}
				if (Recomp.TakePendingResume(33794100u))
				{
					goto Block_0203A834;
				}
				if (Recomp.TakePendingResume(33794110u))
				{
					goto Block_0203A83E;
				}
				if (Recomp.TakePendingResume(33794118u))
				{
					goto Block_0203A846;
				}
				if (Recomp.TakePendingResume(33794122u))
				{
					goto Block_0203A84A;
				}
				if (Recomp.TakePendingResume(33794134u))
				{
					goto Block_0203A856;
				}
				if (Recomp.TakePendingResume(33794156u))
				{
					goto Block_0203A86C;
				}
			}
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794016u, 5, true);
			Recomp.NoteBlock(ctx, 33794020u);
			// Pending scheduler events run before the body once the cycle counter reaches the next
			// event time.
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33794020u);
			}
			// Pushes R4–R7 and LR as one 20-byte block, with the lowest register at the lowest
			// address. The exit reads them back with the same layout.
			uint oldSp = ctx.R13;
			uint pushBase = oldSp - 20;
			NTRModern.ARM9.Memory.Write32(pushBase, ctx.R4);
			NTRModern.ARM9.Memory.Write32(pushBase + 4, ctx.R5);
			NTRModern.ARM9.Memory.Write32(pushBase + 8, ctx.R6);
			NTRModern.ARM9.Memory.Write32(pushBase + 12, ctx.R7);
			NTRModern.ARM9.Memory.Write32(pushBase + 16, ctx.R14);
			NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
			ctx.R13 = oldSp - 20;
			// Reserves 276 bytes of locals: words at offsets 0, 4, 8, 12 and 16, and a 256-byte
			// buffer from offset 20 to the frame's end.
			ctx.R13 -= 276;
			// R4 keeps the argument. Adding zero can never carry or overflow, so C and V end clear
			// in this and every later add-zero move; only N and Z follow the value.
			uint movSrc1 = ctx.R0;
			uint movImm1 = 0u;
			uint movRes1 = movSrc1 + movImm1;
			ctx.N = (int)movRes1 < 0;
			ctx.Z = movRes1 == 0;
			ctx.C = movRes1 < movSrc1;
			ctx.V = (int)((movSrc1 ^ movRes1) & (movImm1 ^ movRes1)) < 0;
			ctx.R4 = movRes1;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
			// R14 gets the resume value plus one, so its low bit is set. The same pattern repeats
			// at every call.
			ctx.R14 = 33794031u;
			Recomp.PushActiveCall(33794030u);
			FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			// If the callee left the routine unwinding and this call site does not take the
			// resume, control leaves without running the rest.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794030u))
			{
				return;
			}
			Block_0203A7EE:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794016u, 9, true) + CPUTiming.FetchCycles(33794048u, 1, true);
			// R6 points at offset 4, which holds the first call's result next to the argument at
			// offset 8. Offsets 12 and 16 receive the same pair.
			ctx.R6 = ctx.R13 + 4;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
			uint movSrc2 = ctx.R6;
			uint movImm2 = 0u;
			uint movRes2 = movSrc2 + movImm2;
			ctx.C = movRes2 < movSrc2;
			ctx.V = (int)((movSrc2 ^ movRes2) & (movImm2 ^ movRes2)) < 0;
			ctx.R0 = movRes2;
			ctx.R1 = 0u;
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R4);
			NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R4);
			uint zeroValue = 0u;
			ctx.N = (int)zeroValue < 0;
			ctx.Z = zeroValue == 0;
			ctx.R5 = zeroValue;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33794051u;
			Recomp.PushActiveCall(33794050u);
			// FUN_02032D04 gets the slot pointer in R0 and selector 0 in R1. R5 is zeroed first;
			// it later serves as the high-word addend or the return value.
			FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794050u))
			{
				return;
			}
			Block_0203A802:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794048u, 6, true);
			// The first answer stays in R4. The call then repeats with selector 1, and R7 becomes
			// 1 for the rounding constant used later.
			ctx.R4 = ctx.R0;
			uint movSrc3 = ctx.R6;
			uint movImm3 = 0u;
			uint movRes3 = movSrc3 + movImm3;
			ctx.C = movRes3 < movSrc3;
			ctx.V = (int)((movSrc3 ^ movRes3) & (movImm3 ^ movRes3)) < 0;
			ctx.R0 = movRes3;
			ctx.R1 = 1u;
			uint oneValue = 1u;
			ctx.N = (int)oneValue < 0;
			ctx.Z = oneValue == 0;
			ctx.R7 = oneValue;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33794063u;
			Recomp.PushActiveCall(33794062u);
			FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794062u))
			{
				return;
			}
			Block_0203A80E:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794048u, 9, true);
			// The second answer is kept at the bottom of the frame for the branch after
			// FUN_020BDC98.
			NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33794164u);
			ctx.R0 = 35242192u;
			// Shifting left and then right by 16 zero-extends the low halfword of the first answer
			// into R2, and C takes bit 15, the last bit shifted out. Example: R4 = 0x12345 gives
			// R2 = 0x2345.
			ctx.R2 = ctx.R4 << 16;
			ctx.R0 = Loads.Word(ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33794168u);
			ctx.R1 = 4100u;
			uint baseAddress = ctx.R0;
			uint fieldOffset = 16u;
			uint fieldAddress = baseAddress + fieldOffset;
			ctx.V = (int)((baseAddress ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
			ctx.R0 = fieldAddress;
			uint halfword = ctx.R2 >> 16;
			ctx.N = (int)halfword < 0;
			ctx.Z = halfword == 0;
			ctx.C = (ctx.R2 & 0x8000) != 0;
			ctx.R2 = halfword;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34331800u, true);
			ctx.R14 = 33794081u;
			Recomp.PushActiveCall(33794080u);
			FUN_020BDC98(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794080u))
			{
				return;
			}
			Block_0203A820:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794080u, 2, true);
			// A nonzero result, kept in R6, takes Block_0203A84A; zero falls through to the buffer
			// path.
			uint lookupResult = ctx.R0;
			ctx.Z = lookupResult == 0;
			ctx.R6 = lookupResult;
			if (!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33794122u, true);
				goto Block_0203A84A;
			}
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794080u, 5, true);
			// R5 points at the buffer at offset 20. The second helper's result is added to that
			// pointer for the third call, which also gets a fixed address and the first answer.
			ctx.R5 = ctx.R13 + 20;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33794172u);
			ctx.R1 = 34587406u;
			uint movSrc4 = ctx.R5;
			uint movImm4 = 0u;
			uint movRes4 = movSrc4 + movImm4;
			ctx.N = (int)movRes4 < 0;
			ctx.Z = movRes4 == 0;
			ctx.C = movRes4 < movSrc4;
			ctx.V = (int)((movSrc4 ^ movRes4) & (movImm4 ^ movRes4)) < 0;
			ctx.R0 = movRes4;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
			ctx.R14 = 33794095u;
			Recomp.PushActiveCall(33794094u);
			FUN_0200FD34(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794094u))
			{
				return;
			}
			Block_0203A82E:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794080u, 3, true);
			uint movSrc5 = ctx.R5;
			uint movImm5 = 0u;
			uint movRes5 = movSrc5 + movImm5;
			ctx.N = (int)movRes5 < 0;
			ctx.Z = movRes5 == 0;
			ctx.C = movRes5 < movSrc5;
			ctx.V = (int)((movSrc5 ^ movRes5) & (movImm5 ^ movRes5)) < 0;
			ctx.R0 = movRes5;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
			ctx.R14 = 33794101u;
			Recomp.PushActiveCall(33794100u);
			FUN_0200FD20(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794100u))
			{
				return;
			}
			Block_0203A834:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794080u, 5, true);
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33794176u);
			ctx.R1 = 34587434u;
			ctx.R0 = ctx.R5 + ctx.R0;
			uint movSrc6 = ctx.R4;
			uint movImm6 = 0u;
			uint movRes6 = movSrc6 + movImm6;
			ctx.N = (int)movRes6 < 0;
			ctx.Z = movRes6 == 0;
			ctx.C = movRes6 < movSrc6;
			ctx.V = (int)((movSrc6 ^ movRes6) & (movImm6 ^ movRes6)) < 0;
			ctx.R2 = movRes6;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33618884u, true);
			ctx.R14 = 33794111u;
			Recomp.PushActiveCall(33794110u);
			FUN_0200FBC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794110u))
			{
				return;
			}
			Block_0203A83E:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794080u, 1, true) + CPUTiming.FetchCycles(33794112u, 3, true);
			// The argument saved at offset 8 and the buffer go to FUN_020A5B64. Its result, moved
			// into R5, becomes the return value.
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			uint movSrc7 = ctx.R5;
			uint movImm7 = 0u;
			uint movRes7 = movSrc7 + movImm7;
			ctx.N = (int)movRes7 < 0;
			ctx.Z = movRes7 == 0;
			ctx.C = movRes7 < movSrc7;
			ctx.V = (int)((movSrc7 ^ movRes7) & (movImm7 ^ movRes7)) < 0;
			ctx.R1 = movRes7;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
			ctx.R14 = 33794119u;
			Recomp.PushActiveCall(33794118u);
			FUN_020A5B64(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794118u))
			{
				return;
			}
			Block_0203A846:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794112u, 2, true);
			ctx.R5 = ctx.R0;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33794156u, true);
			goto Block_0203A86C;
			Block_0203A84A:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794112u, 6, true);
			// Copying the sign bit into R1 turns the second answer into a signed 64-bit value. The
			// same pair is also placed in R2:R3.
			ctx.R0 = Loads.Word(ctx.R13);
			ctx.R1 = (uint)((int)ctx.R0 >> 31);
			ctx.R2 = ctx.R0;
			uint movSrc8 = ctx.R1;
			uint movImm8 = 0u;
			uint movRes8 = movSrc8 + movImm8;
			ctx.N = (int)movRes8 < 0;
			ctx.Z = movRes8 == 0;
			ctx.C = movRes8 < movSrc8;
			ctx.V = (int)((movSrc8 ^ movRes8) & (movImm8 ^ movRes8)) < 0;
			ctx.R3 = movRes8;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
			ctx.R14 = 33794135u;
			Recomp.PushActiveCall(33794134u);
			FUN_020185C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33794134u))
			{
				return;
			}
			Block_0203A856:
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33794112u, 5, true) + CPUTiming.FetchCycles(33794144u, 6, true);
			// Adds 2048 (R7 << 11) to the 64-bit result in R0:R1 and carries into the high word.
			// R5 is zero here, since the ARM calling convention preserves it across calls. The
			// code then takes bits 12–43 of the sum, which is a right shift by 12 rounded to
			// nearest, and shifts that arithmetically right by 8. Example: R0 = 0x200000 and R1 =
			// 0 give 0x200800, then 0x200, then 2.
			ctx.R2 = ctx.R7 << 11;
			uint sumLeft = ctx.R0;
			uint sumRight = ctx.R2;
			uint sum = sumLeft + sumRight;
			ctx.C = sum < sumLeft;
			ctx.R2 = sum;
			ctx.R1 = ctx.R1 + ctx.R5 + (ctx.C ? 1u : 0u);
			ctx.R0 = ctx.R1 << 20;
			ctx.R1 = ctx.R2 >> 12;
			ctx.R1 |= ctx.R0;
			ctx.R2 = (uint)((int)ctx.R1 >> 8);
			// The halfword goes to byte offset 121 << 2 = 484 from the pointer at offset 40 of R6.
			// Control then falls into the exit with R5 = 0 as the return value.
			ctx.R0 = 121u;
			ctx.R1 = Loads.Word(ctx.R6 + 40);
			ctx.R0 <<= 2;
			NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
			Block_0203A86C:
			NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33794144u, 3, true);
			uint movSrc9 = ctx.R5;
			uint movImm9 = 0u;
			uint movRes9 = movSrc9 + movImm9;
			ctx.N = (int)movRes9 < 0;
			ctx.Z = movRes9 == 0;
			ctx.C = movRes9 < movSrc9;
			ctx.V = (int)((movSrc9 ^ movRes9) & (movImm9 ^ movRes9)) < 0;
			ctx.R0 = movRes9;
			// Releases the locals, then pops R4–R7 and the saved LR as the return target.
			ctx.R13 += 276;
			uint popSp = ctx.R13;
			uint popBase = popSp;
			ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase);
			ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 4);
			ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 8);
			ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 12);
			uint returnTarget = NTRModern.ARM9.Memory.Read32(popBase + 16);
			NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
			ctx.R13 = popSp + 20;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
			uint targetAddress = returnTarget & 0xFFFFFFFEu;
			// The target is matched first against the caller, then against two block starts in
			// this routine. Any other target inside the routine's range is an error, and targets
			// outside it are jumped to indirectly before a tail return to the caller.
			if (targetAddress == returnAddress)
			{
				goto ReturnToCaller;
			}
			if (targetAddress == 33794122u)
			{
				goto Block_0203A84A;
			}
			if (targetAddress == 33794156u)
			{
				goto Block_0203A86C;
			}
			// Unsigned subtraction lets one compare cover 33794022 through 33794179, because
			// targets below the start wrap to large values.
			if (targetAddress - 33794022u <= 157)
			{
				throw Recomp.JumpError("FUN_0203A7E4", 33794160u, returnTarget);
			}
			uint savedLr = ctx.R14;
			Recomp.IndirectJump(ctx, returnTarget);
			Recomp.TailJump(ctx, savedLr, returnAddress);
			// Bit 0 of the return target sets or clears CPSR bit 5, the Thumb state flag, so the
			// caller resumes in the matching instruction set.
			ReturnToCaller:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnTarget & 1) << 5), 255);
		}
	}
}
