/*
 * Emulates two ARM9 Thumb routines that share one shape, working on the RecompContext register
 * file. Each saves R3–R5 and LR on the guest stack, reads a base pointer into R4 from the word at
 * 36170068+4, and keeps its argument R0 in R5 to choose a path through calls to other Funcs
 * routines. With a non-zero argument they first call FUN_020DB2B8 with R0 = base and R1 =
 * argument, and stop if it returns zero; then a halfword at the argument must match a kind (4 or
 * 1) before further calls. With a zero argument they store 1 at base+20720, pass their own entry
 * address with bit 0 set to FUN_0200B3A8 or FUN_0200B470, and hand the result to FUN_020DB294.
 * Steps charge Scheduler.Cycles through CPUTiming, and each call is bracketed with a resume site
 * so an unwinding call stack can re-enter mid-method through the pending-resume checks at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Runs the routine at guest address 34453188, which is 0x020DB6C4 as in its name, and
		/// leaves its results in ctx registers. The exit path pops the saved registers and then
		/// returns, re-enters one of its own blocks, or jumps elsewhere, depending on the popped
		/// return address.
		/// </summary>
		public static void FUN_020DB6C4(RecompContext ctx)
		{
			// NoteEntry comes before the resume check, so it also runs when the method is
			// re-entered after an unwind.
			Recomp.NoteEntry(34453188u);
			// Keeps the caller's return address without the Thumb bit; popped return addresses are
			// compared with it to tell a plain return from a jump. For example, R14 = 0x02001235
			// gives 0x02001234.
			uint returnSignature = ctx.R14 & 0xFFFFFFFEu;
			// On re-entry after an unwind, each TakePendingResume names either a block start or
			// the return site after one of the calls below. A match jumps straight there without
			// pushing again, so the later pop relies on the frame already on the guest stack.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34453206u))
				{
					goto Block_020DB6D6;
				}
				if (Recomp.TakePendingResume(34453210u))
				{
					goto Block_020DB6DA;
				}
				if (Recomp.TakePendingResume(34453226u))
				{
					goto Block_020DB6EA;
				}
				if (Recomp.TakePendingResume(34453236u))
				{
					goto Block_020DB6F4;
				}
				if (Recomp.TakePendingResume(34453238u))
				{
					goto Block_020DB6F6;
				}
				if (Recomp.TakePendingResume(34453248u))
				{
					goto Block_020DB700;
				}
				if (Recomp.TakePendingResume(34453258u))
				{
					goto Block_020DB70A;
				}
				if (Recomp.TakePendingResume(34453276u))
				{
					goto Block_020DB71C;
				}
			}
			// Charges fetch cost for the first instructions and lets the scheduler handle events
			// once Cycles reaches NextEvent, before any guest state changes.
			Scheduler.Cycles += CPUTiming.FetchCycles(34453184u, 5, true);
			Recomp.NoteBlock(ctx, 34453188u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34453188u);
			}
			// Pushes R3, R4, R5 and LR in ascending order below SP: with SP = 0x1000 they land at
			// 0x0FF0, 0x0FF4, 0x0FF8 and 0x0FFC, and SP becomes 0x0FF0. SequentialSaving is then
			// subtracted from Cycles for the four sequential stores.
			uint stackPointer = ctx.R13;
			uint pushBase = stackPointer - 16u;
			Memory.Write32(pushBase, ctx.R3);
			Memory.Write32(pushBase + 4u, ctx.R4);
			Memory.Write32(pushBase + 8u, ctx.R5);
			Memory.Write32(pushBase + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
			ctx.R13 = stackPointer - 16u;
			// The argument moves to R5 so it survives the calls; Z is set here and tested only
			// after the base load, which does not touch the flags.
			uint argument = ctx.R0;
			ctx.Z = argument == 0u;
			ctx.R5 = argument;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453280u);
			// R4 becomes the base pointer read from the word at 36170068+4; the store at
			// base+20720 and the first argument of FUN_020DB294 and FUN_020DB360 are all taken
			// from it.
			ctx.R0 = 36170068u;
			ctx.R4 = Loads.Word(ctx.R0 + 4u);
			// A zero argument skips the lookup call and goes straight to the argument test at
			// Block_020DB6DA, which then takes the zero path.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453210u, true);
				goto Block_020DB6DA;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34453184u, 4, true);
			ctx.R0 = ctx.R4;
			uint moveSource = ctx.R5;
			uint moveAddend = 0u;
			uint moveResult = moveSource + moveAddend;
			// Flags come from adding zero to the argument, so C and V always end false while N and
			// Z reflect R5; the callee gets R0 = base and R1 = argument.
			ctx.N = (int)moveResult < 0;
			ctx.Z = moveResult == 0u;
			ctx.C = moveResult < moveSource;
			ctx.V = (int)((moveSource ^ moveResult) & (moveAddend ^ moveResult)) < 0;
			ctx.R1 = moveResult;
			Scheduler.Cycles += CPUTiming.JumpCycles(34452152u, true);
			// LR is set to the return site 34453206 with bit 0 set to mark Thumb state, and
			// PushActiveCall/PopActiveCall bracket the call with the same site so an unwind can
			// resume there.
			ctx.R14 = 34453207u;
			Recomp.PushActiveCall(34453206u);
			Funcs.FUN_020DB2B8(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot resume at this site, the method returns at
			// once, skipping the rest of its steps including the pop of its frame.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453206u))
			{
				return;
			}
			Block_020DB6D6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453184u, 2, true);
			// Comparing R0 with zero always leaves C true and V false, and only Z is used: a zero
			// result from FUN_020DB2B8 ends the routine through the exit pop at Block_020DB71C.
			uint lookupResult = ctx.R0;
			uint lookupZero = 0u;
			uint lookupDiff = lookupResult - lookupZero;
			ctx.N = (int)lookupDiff < 0;
			ctx.Z = lookupDiff == 0u;
			ctx.C = lookupResult >= lookupZero;
			ctx.V = (int)((lookupResult ^ lookupZero) & (lookupResult ^ lookupDiff)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453276u, true);
				goto Block_020DB71C;
			}
			Block_020DB6DA:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453184u, 2, true);
			// A non-zero argument continues at Block_020DB6F6, so the fall-through below runs only
			// when R5 is zero.
			uint request = ctx.R5;
			uint requestZero = 0u;
			uint requestDiff = request - requestZero;
			ctx.Z = requestDiff == 0u;
			ctx.C = request >= requestZero;
			ctx.V = (int)((request ^ requestZero) & (request ^ requestDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453238u, true);
				goto Block_020DB6F6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34453184u, 1, true) + CPUTiming.FetchCycles(34453216u, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453284u);
			// Stores word 1 at base+20720, then passes 34453189 in R0 to FUN_0200B3A8; that value
			// is this method's entry address 34453188 with the Thumb bit set.
			ctx.R0 = 20720u;
			uint flagValue = 1u;
			ctx.N = (int)flagValue < 0;
			ctx.Z = flagValue == 0u;
			ctx.R1 = flagValue;
			Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453288u);
			ctx.R0 = 34453189u;
			Scheduler.Cycles += CPUTiming.JumpCycles(33600424u, true);
			ctx.R14 = 34453227u;
			Recomp.PushActiveCall(34453226u);
			Funcs.FUN_0200B3A8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453226u))
			{
				return;
			}
			Block_020DB6EA:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453216u, 5, true);
			// Calls FUN_020DB294 with R0 = base, R1 = 4 and R2 = the value FUN_0200B3A8 returned;
			// its result is not tested, and the method just pops and returns.
			ctx.R2 = ctx.R0;
			uint stateBase = ctx.R4;
			uint stateAddend = 0u;
			uint stateSum = stateBase + stateAddend;
			ctx.C = stateSum < stateBase;
			ctx.V = (int)((stateBase ^ stateSum) & (stateAddend ^ stateSum)) < 0;
			ctx.R0 = stateSum;
			uint stateMode = 4u;
			ctx.N = (int)stateMode < 0;
			ctx.Z = stateMode == 0u;
			ctx.R1 = stateMode;
			Scheduler.Cycles += CPUTiming.JumpCycles(34452116u, true);
			ctx.R14 = 34453237u;
			Recomp.PushActiveCall(34453236u);
			Funcs.FUN_020DB294(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453236u))
			{
				return;
			}
			Block_020DB6F4:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453216u, 1, true);
			// Pops R3, R4, R5 and the saved LR from the frame pushed at entry and releases its 16
			// bytes.
			uint popStackPointer = ctx.R13;
			uint popBase = popStackPointer;
			ctx.R3 = Memory.Read32(popBase);
			ctx.R4 = Memory.Read32(popBase + 4u);
			ctx.R5 = Memory.Read32(popBase + 8u);
			uint returnAddress = Memory.Read32(popBase + 12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
			ctx.R13 = popStackPointer + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
			uint savedLinkRegister, jumpTarget;
			// A popped address that differs from the masked entry LR is dispatched by value.
			// Addresses of this method's own blocks are followed with goto: for example,
			// 0x020DB6DB masks to 34453210 and resumes at Block_020DB6DA.
			if ((returnAddress & 0xFFFFFFFEu) != returnSignature)
			{
				jumpTarget = returnAddress & 0xFFFFFFFEu;
				switch (jumpTarget)
				{
				case 34453210u:
					goto Block_020DB6DA;
				case 34453238u:
					goto Block_020DB6F6;
				case 34453276u:
					goto Block_020DB71C;
				}
				// Any other address inside this method's body, 34453190 up to 34453291 (just
				// before FUN_020DB72C at 34453292), has no matching block and raises JumpError.
				// Addresses outside the body go through IndirectJump and then TailJump with the
				// preserved LR and return signature.
				if ((returnAddress & 0xFFFFFFFEu) - 34453190u < 102u)
				{
					throw Recomp.JumpError("FUN_020DB6C4", 34453236u, returnAddress);
				}
				savedLinkRegister = ctx.R14;
				Recomp.IndirectJump(ctx, returnAddress);
				Recomp.TailJump(ctx, savedLinkRegister, returnSignature);
			}
			// Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddress & 1u) << 5), 255u);
			return;
			Block_020DB6F6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453216u, 3, true);
			// Reads the halfword at the argument pointer; only a value of 4 continues, and
			// anything else exits through Block_020DB71C. For example, a halfword of 3 gives
			// kindDiff 0xFFFFFFFF, so Z is false and N is set.
			ctx.R0 = Loads.Halfword(ctx.R5);
			uint requestKind = ctx.R0;
			uint expectedKind = 4u;
			uint kindDiff = requestKind - expectedKind;
			ctx.N = (int)kindDiff < 0;
			ctx.Z = kindDiff == 0u;
			ctx.C = requestKind >= expectedKind;
			ctx.V = (int)((requestKind ^ expectedKind) & (requestKind ^ kindDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453276u, true);
				goto Block_020DB71C;
			}
			// FUN_0200AB40 receives R0 = 4, the halfword just matched, because R0 is not reloaded
			// before the call.
			Scheduler.Cycles += CPUTiming.FetchCycles(34453216u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33598272u, true);
			ctx.R14 = 34453249u;
			Recomp.PushActiveCall(34453248u);
			Funcs.FUN_0200AB40(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453248u))
			{
				return;
			}
			Block_020DB700:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453248u, 5, true);
			// The second FUN_020DB294 call uses R1 = 2 and R2 = the FUN_0200AB40 result, and
			// unlike the zero-argument path its result decides what follows.
			ctx.R2 = ctx.R0;
			uint modeBase = ctx.R4;
			uint modeAddend = 0u;
			uint modeSum = modeBase + modeAddend;
			ctx.C = modeSum < modeBase;
			ctx.V = (int)((modeBase ^ modeSum) & (modeAddend ^ modeSum)) < 0;
			ctx.R0 = modeSum;
			uint modeValue = 2u;
			ctx.N = (int)modeValue < 0;
			ctx.Z = modeValue == 0u;
			ctx.R1 = modeValue;
			Scheduler.Cycles += CPUTiming.JumpCycles(34452116u, true);
			ctx.R14 = 34453259u;
			Recomp.PushActiveCall(34453258u);
			Funcs.FUN_020DB294(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453258u))
			{
				return;
			}
			Block_020DB70A:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453248u, 2, true);
			uint status = ctx.R0;
			uint statusZero = 0u;
			uint statusDiff = status - statusZero;
			ctx.N = (int)statusDiff < 0;
			ctx.Z = statusDiff == 0u;
			ctx.C = status >= statusZero;
			ctx.V = (int)((status ^ statusZero) & (status ^ statusDiff)) < 0;
			// A zero status skips the cleanup. A non-zero status clears the word at 36170068+4,
			// the same word the base pointer was read from, and then calls FUN_020DB360 with R0 =
			// base and R2 = 0.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453276u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34453248u, 7, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34453280u);
				ctx.R0 = 36170068u;
				ctx.R1 = 0u;
				Memory.Write32(ctx.R0 + 4u, ctx.R1);
				uint clearBase = ctx.R4;
				uint clearAddend = 0u;
				uint clearSum = clearBase + clearAddend;
				ctx.C = clearSum < clearBase;
				ctx.V = (int)((clearBase ^ clearSum) & (clearAddend ^ clearSum)) < 0;
				ctx.R0 = clearSum;
				uint clearValue = 0u;
				ctx.N = (int)clearValue < 0;
				ctx.Z = clearValue == 0u;
				ctx.R2 = clearValue;
				Scheduler.Cycles += CPUTiming.JumpCycles(34452320u, true);
				ctx.R14 = 34453277u;
				Recomp.PushActiveCall(34453276u);
				Funcs.FUN_020DB360(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453276u))
				{
					return;
				}
			}
			Block_020DB71C:
			uint exitStackPointer, exitBase, exitReturnAddress;
			// The exit pop repeats while the popped address masks to 34453276, this block's own
			// address, so each pass consumes another 16-byte frame. A match with the entry LR ends
			// at Return, and 34453210 or 34453238 re-enter earlier blocks.
			do
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453248u, 1, true);
				exitStackPointer = ctx.R13;
				exitBase = exitStackPointer;
				ctx.R3 = Memory.Read32(exitBase);
				ctx.R4 = Memory.Read32(exitBase + 4u);
				ctx.R5 = Memory.Read32(exitBase + 8u);
				exitReturnAddress = Memory.Read32(exitBase + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 4, false);
				ctx.R13 = exitStackPointer + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(exitReturnAddress, (exitReturnAddress & 1u) != 0u);
				if ((exitReturnAddress & 0xFFFFFFFEu) == returnSignature)
				{
					goto Return;
				}
				jumpTarget = exitReturnAddress & 0xFFFFFFFEu;
				switch (jumpTarget)
				{
				case 34453210u:
					goto Block_020DB6DA;
				case 34453238u:
					goto Block_020DB6F6;
				}
			}
			while (jumpTarget == 34453276u);
			// Addresses left inside this method's body raise JumpError naming site 34453276; all
			// others continue through IndirectJump and TailJump, as in the early exit.
			if ((exitReturnAddress & 0xFFFFFFFEu) - 34453190u < 102u)
			{
				throw Recomp.JumpError("FUN_020DB6C4", 34453276u, exitReturnAddress);
			}
			uint exitLinkRegister = ctx.R14;
			Recomp.IndirectJump(ctx, exitReturnAddress);
			Recomp.TailJump(ctx, exitLinkRegister, returnSignature);
			// Reached only from the loop above, when the popped address matches the entry LR.
			Return:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((exitReturnAddress & 1u) << 5), 255u);
		}

		/// <summary>
		/// Runs the routine at 34453292 (0x020DB72C) with the same frame, resume and exit handling
		/// as FUN_020DB6C4, but with its own sites, callees and constants: FUN_0200B470 instead of
		/// FUN_0200B3A8, mode 1 instead of 4, an expected halfword kind of 1, and a different
		/// cleanup.
		/// </summary>
		public static void FUN_020DB72C(RecompContext ctx)
		{
			Recomp.NoteEntry(34453292u);
			uint returnSignature = ctx.R14 & 0xFFFFFFFEu;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34453310u))
				{
					goto Block_020DB73E;
				}
				if (Recomp.TakePendingResume(34453314u))
				{
					goto Block_020DB742;
				}
				if (Recomp.TakePendingResume(34453330u))
				{
					goto Block_020DB752;
				}
				if (Recomp.TakePendingResume(34453340u))
				{
					goto Block_020DB75C;
				}
				if (Recomp.TakePendingResume(34453342u))
				{
					goto Block_020DB75E;
				}
				if (Recomp.TakePendingResume(34453362u))
				{
					goto Block_020DB772;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34453280u, 5, true);
			Recomp.NoteBlock(ctx, 34453292u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34453292u);
			}
			uint stackPointer = ctx.R13;
			uint pushBase = stackPointer - 16u;
			Memory.Write32(pushBase, ctx.R3);
			Memory.Write32(pushBase + 4u, ctx.R4);
			Memory.Write32(pushBase + 8u, ctx.R5);
			Memory.Write32(pushBase + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
			ctx.R13 = stackPointer - 16u;
			uint argument = ctx.R0;
			ctx.Z = argument == 0u;
			ctx.R5 = argument;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453364u);
			// Same base pointer load as FUN_020DB6C4: R4 becomes the word at 36170068+4, and R5
			// holds the argument.
			ctx.R0 = 36170068u;
			ctx.R4 = Loads.Word(ctx.R0 + 4u);
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453314u, true);
				goto Block_020DB742;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34453280u, 4, true);
			ctx.R0 = ctx.R4;
			uint moveSource = ctx.R5;
			uint moveAddend = 0u;
			uint moveResult = moveSource + moveAddend;
			ctx.N = (int)moveResult < 0;
			ctx.Z = moveResult == 0u;
			ctx.C = moveResult < moveSource;
			ctx.V = (int)((moveSource ^ moveResult) & (moveAddend ^ moveResult)) < 0;
			ctx.R1 = moveResult;
			Scheduler.Cycles += CPUTiming.JumpCycles(34452152u, true);
			ctx.R14 = 34453311u;
			Recomp.PushActiveCall(34453310u);
			Funcs.FUN_020DB2B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453310u))
			{
				return;
			}
			Block_020DB73E:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453280u, 1, true) + CPUTiming.FetchCycles(34453312u, 1, true);
			// A zero result from FUN_020DB2B8 exits through Block_020DB772; a non-zero result
			// falls through to the argument test.
			uint lookupResult = ctx.R0;
			uint lookupZero = 0u;
			uint lookupDiff = lookupResult - lookupZero;
			ctx.N = (int)lookupDiff < 0;
			ctx.Z = lookupDiff == 0u;
			ctx.C = lookupResult >= lookupZero;
			ctx.V = (int)((lookupResult ^ lookupZero) & (lookupResult ^ lookupDiff)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453362u, true);
				goto Block_020DB772;
			}
			Block_020DB742:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453312u, 2, true);
			uint request = ctx.R5;
			uint requestZero = 0u;
			uint requestDiff = request - requestZero;
			ctx.Z = requestDiff == 0u;
			ctx.C = request >= requestZero;
			ctx.V = (int)((request ^ requestZero) & (request ^ requestDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453342u, true);
				goto Block_020DB75E;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34453312u, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453368u);
			// On the zero-argument path, stores word 1 at base+20720 and then passes this method's
			// own entry address with the Thumb bit, 34453293, to FUN_0200B470.
			ctx.R0 = 20720u;
			uint flagValue = 1u;
			ctx.N = (int)flagValue < 0;
			ctx.Z = flagValue == 0u;
			ctx.R1 = flagValue;
			Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34453372u);
			ctx.R0 = 34453293u;
			Scheduler.Cycles += CPUTiming.JumpCycles(33600624u, true);
			ctx.R14 = 34453331u;
			Recomp.PushActiveCall(34453330u);
			Funcs.FUN_0200B470(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453330u))
			{
				return;
			}
			Block_020DB752:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453312u, 5, true);
			ctx.R2 = ctx.R0;
			uint stateBase = ctx.R4;
			uint stateAddend = 0u;
			uint stateSum = stateBase + stateAddend;
			ctx.C = stateSum < stateBase;
			ctx.V = (int)((stateBase ^ stateSum) & (stateAddend ^ stateSum)) < 0;
			ctx.R0 = stateSum;
			// FUN_020DB294 gets R0 = base, R1 = 1 and R2 = the FUN_0200B470 result; the method
			// then pops and returns without testing it.
			uint stateMode = 1u;
			ctx.N = (int)stateMode < 0;
			ctx.Z = stateMode == 0u;
			ctx.R1 = stateMode;
			Scheduler.Cycles += CPUTiming.JumpCycles(34452116u, true);
			ctx.R14 = 34453341u;
			Recomp.PushActiveCall(34453340u);
			Funcs.FUN_020DB294(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453340u))
			{
				return;
			}
			Block_020DB75C:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453312u, 1, true);
			uint popStackPointer = ctx.R13;
			uint popBase = popStackPointer;
			ctx.R3 = Memory.Read32(popBase);
			ctx.R4 = Memory.Read32(popBase + 4u);
			ctx.R5 = Memory.Read32(popBase + 8u);
			uint returnAddress = Memory.Read32(popBase + 12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
			ctx.R13 = popStackPointer + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
			uint savedLinkRegister, jumpTarget;
			// Same popped-address dispatch as the first routine, using this method's block
			// addresses 34453314, 34453342 and 34453362.
			if ((returnAddress & 0xFFFFFFFEu) != returnSignature)
			{
				jumpTarget = returnAddress & 0xFFFFFFFEu;
				switch (jumpTarget)
				{
				case 34453314u:
					goto Block_020DB742;
				case 34453342u:
					goto Block_020DB75E;
				case 34453362u:
					goto Block_020DB772;
				}
				// The body range is 34453294 to 34453379 (86 addresses), so an unmatched address
				// inside it raises JumpError.
				if ((returnAddress & 0xFFFFFFFEu) - 34453294u < 86u)
				{
					throw Recomp.JumpError("FUN_020DB72C", 34453340u, returnAddress);
				}
				savedLinkRegister = ctx.R14;
				Recomp.IndirectJump(ctx, returnAddress);
				Recomp.TailJump(ctx, savedLinkRegister, returnSignature);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddress & 1u) << 5), 255u);
			return;
			Block_020DB75E:
			Scheduler.Cycles += CPUTiming.FetchCycles(34453312u, 1, true) + CPUTiming.FetchCycles(34453344u, 2, true);
			// On the non-zero argument path, the halfword at the argument must equal 1; there is
			// no extra call before the check and no FUN_020DB294 call after it.
			ctx.R0 = Loads.Halfword(ctx.R5);
			uint requestKind = ctx.R0;
			uint expectedKind = 1u;
			uint kindDiff = requestKind - expectedKind;
			ctx.N = (int)kindDiff < 0;
			ctx.Z = kindDiff == 0u;
			ctx.C = requestKind >= expectedKind;
			ctx.V = (int)((requestKind ^ expectedKind) & (requestKind ^ kindDiff)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34453362u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34453344u, 7, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34453376u);
				// On a match, stores a 16-bit zero at base+20708 and then calls FUN_020DB360 with
				// R0 = base, R1 = 3 and R2 = 0; the word at 36170068+4 is not cleared here.
				ctx.R0 = 20708u;
				ctx.R2 = 0u;
				Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
				uint clearBase = ctx.R4;
				uint clearAddend = 0u;
				uint clearSum = clearBase + clearAddend;
				ctx.C = clearSum < clearBase;
				ctx.V = (int)((clearBase ^ clearSum) & (clearAddend ^ clearSum)) < 0;
				ctx.R0 = clearSum;
				uint clearMode = 3u;
				ctx.N = (int)clearMode < 0;
				ctx.Z = clearMode == 0u;
				ctx.R1 = clearMode;
				Scheduler.Cycles += CPUTiming.JumpCycles(34452320u, true);
				ctx.R14 = 34453363u;
				Recomp.PushActiveCall(34453362u);
				Funcs.FUN_020DB360(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453362u))
				{
					return;
				}
			}
			Block_020DB772:
			uint exitStackPointer, exitBase, exitReturnAddress;
			// Same repeating pop as Block_020DB71C: it loops while the target is 34453362 and
			// re-enters at 34453314 or 34453342.
			do
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34453344u, 1, true);
				exitStackPointer = ctx.R13;
				exitBase = exitStackPointer;
				ctx.R3 = Memory.Read32(exitBase);
				ctx.R4 = Memory.Read32(exitBase + 4u);
				ctx.R5 = Memory.Read32(exitBase + 8u);
				exitReturnAddress = Memory.Read32(exitBase + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 4, false);
				ctx.R13 = exitStackPointer + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(exitReturnAddress, (exitReturnAddress & 1u) != 0u);
				if ((exitReturnAddress & 0xFFFFFFFEu) == returnSignature)
				{
					goto Return;
				}
				jumpTarget = exitReturnAddress & 0xFFFFFFFEu;
				switch (jumpTarget)
				{
				case 34453314u:
					goto Block_020DB742;
				case 34453342u:
					goto Block_020DB75E;
				}
			}
			while (jumpTarget == 34453362u);
			// Addresses inside 34453294 to 34453379 with no block raise JumpError for site
			// 34453362; all others leave through IndirectJump and TailJump.
			if ((exitReturnAddress & 0xFFFFFFFEu) - 34453294u < 86u)
			{
				throw Recomp.JumpError("FUN_020DB72C", 34453362u, exitReturnAddress);
			}
			uint exitLinkRegister = ctx.R14;
			Recomp.IndirectJump(ctx, exitReturnAddress);
			Recomp.TailJump(ctx, exitLinkRegister, returnSignature);
			Return:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((exitReturnAddress & 1u) << 5), 255u);
		}
	}
}
