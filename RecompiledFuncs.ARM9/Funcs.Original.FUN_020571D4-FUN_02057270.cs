/*
 * Three emulated Thumb routines share one pattern, driven by the static Recomp, Scheduler and
 * Memory state. Each saves registers on the emulated stack and passes its R0 argument to
 * FUN_020A532C. It then builds a small local record from that result and the argument, and sends
 * it through FUN_02032D04 and further calls before restoring registers. Cycle costs are added to
 * Scheduler.Cycles as blocks run, every call site is bracketed by PushActiveCall/PopActiveCall,
 * and a pending resume lets execution re-enter right after a call site or branch target. On exit
 * the popped return address is compared with the caller's R14 captured at entry: a match returns
 * normally, anything else is redirected to an internal label, rejected, or handed to IndirectJump
 * and TailJump.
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
		/// Returns 1 in R0. Keeps the argument in R4 and picks R5: 120 if the FUN_020A532C result
		/// minus 1 is zero or negative, else the value FUN_02032D04 returns for (sp, 0).
		/// FUN_020CCD14 runs next, then FUN_020CCD44 gets R5, and finally FUN_020A4490 gets the
		/// argument and FUN_020CCD14's result.
		/// </summary>
		public static void FUN_020571D4(RecompContext ctx)
		{
			Recomp.NoteEntry(33911252u);
			// Caller's return address with the Thumb bit cleared; the epilogue compares the popped
			// address against it.
			uint num = ctx.R14 & 0xFFFFFFFEu;
			// A pending resume skips the prologue and jumps to the matching label; the seven
			// addresses are the five call-return points plus the two branch targets.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33911262u))
				{
					goto target0;
				}
				if (Recomp.TakePendingResume(33911286u))
				{
					goto target1;
				}
				if (Recomp.TakePendingResume(33911290u))
				{
					goto target2;
				}
				if (Recomp.TakePendingResume(33911292u))
				{
					goto target3;
				}
				if (Recomp.TakePendingResume(33911296u))
				{
					goto target4;
				}
				if (Recomp.TakePendingResume(33911304u))
				{
					goto target5;
				}
				if (Recomp.TakePendingResume(33911312u))
				{
					goto target6;
				}
			}
			// Entry cycles are charged before the event check so HandleEvents sees them; events
			// are polled only here, at entry.
			Scheduler.Cycles += CPUTiming.FetchCycles(33911232u, 5, true);
			Recomp.NoteBlock(ctx, 33911252u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33911252u);
			}
			// Pushes R3, R4, R5 and LR as four words with R3 at the lowest address, then reserves
			// 16 bytes of locals; the epilogue undoes both in reverse order.
			uint r = ctx.R13;
			uint num2 = r - 16;
			Memory.Write32(num2, ctx.R3);
			Memory.Write32(num2 + 4, ctx.R4);
			Memory.Write32(num2 + 8, ctx.R5);
			Memory.Write32(num2 + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 4, true);
			ctx.R13 = r - 16;
			ctx.R13 -= 16u;
			// Copies the argument into R4 by adding zero, which sets N and Z from the value and
			// always leaves C and V false.
			uint r2 = ctx.R0;
			uint num3 = r2 + 0;
			ctx.N = (int)num3 < 0;
			ctx.Z = num3 == 0;
			ctx.C = num3 < r2;
			ctx.V = (int)((r2 ^ num3) & (0 ^ num3)) < 0;
			ctx.R4 = num3;
			Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
			// The return address is the call site plus one, marking Thumb state; the even call
			// site is what PushActiveCall records and what the resume checks test.
			ctx.R14 = 33911263u;
			Recomp.PushActiveCall(33911262u);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot resume at this call site, return at once so
			// the unwind keeps propagating outward.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911262u))
			{
				return;
			}
			target0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911232u, 1, true) + CPUTiming.FetchCycles(33911264u, 7, true);
			// After these stores, sp+0 and sp+8 hold the FUN_020A532C result, sp+4 and sp+12 hold
			// the argument, and R1 points at sp+0.
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R0 -= 1u;
			Memory.Write32(ctx.R13 + 12, ctx.R4);
			ctx.R1 = ctx.R13;
			Memory.Write32(ctx.R13 + 4, ctx.R4);
			uint r3 = ctx.R0;
			uint num4 = r3 - 0;
			ctx.N = (int)num4 < 0;
			ctx.Z = num4 == 0;
			// Comparing with zero never borrows, so C is set unconditionally.
			ctx.C = true;
			ctx.V = (int)((r3 ^ 0) & (r3 ^ num4)) < 0;
			// Signed less-or-equal test on result minus 1. Result 1 gives 0 with Z set, and result
			// 0 gives 0xFFFFFFFF with N set and V clear; both take the 120 path. Result 3 gives 2
			// and falls through to the call.
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33911290u, true);
				goto target2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33911264u, 4, true);
			uint r4 = ctx.R1;
			uint num5 = r4 + 0;
			ctx.C = num5 < r4;
			ctx.V = (int)((r4 ^ num5) & (0 ^ num5)) < 0;
			ctx.R0 = num5;
			uint num6 = 0u;
			ctx.N = (int)num6 < 0;
			ctx.Z = num6 == 0;
			ctx.R1 = num6;
			Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33911287u;
			Recomp.PushActiveCall(33911286u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911286u))
			{
				return;
			}
			target1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911264u, 2, true);
			uint r5 = ctx.R0;
			uint num7 = r5 + 0;
			ctx.N = (int)num7 < 0;
			ctx.Z = num7 == 0;
			ctx.C = num7 < r5;
			ctx.V = (int)((r5 ^ num7) & (0 ^ num7)) < 0;
			ctx.R5 = num7;
			Scheduler.Cycles += CPUTiming.JumpCycles(33911292u, true);
			goto target3;
			target2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911264u, 1, true);
			// On this path R0 still holds result minus 1 when FUN_020CCD14 is reached.
			uint num8 = 120u;
			ctx.N = (int)num8 < 0;
			ctx.Z = num8 == 0;
			ctx.R5 = num8;
			target3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911264u, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34393364u, true);
			ctx.R14 = 33911297u;
			Recomp.PushActiveCall(33911296u);
			Funcs.FUN_020CCD14(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911296u))
			{
				return;
			}
			target4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911296u, 4, true);
			// Keeps FUN_020CCD14's result in R4 across the next call; R4 is only restored at exit.
			ctx.R4 = ctx.R0;
			uint r6 = ctx.R5;
			uint num9 = r6 + 0;
			ctx.N = (int)num9 < 0;
			ctx.Z = num9 == 0;
			ctx.C = num9 < r6;
			ctx.V = (int)((r6 ^ num9) & (0 ^ num9)) < 0;
			ctx.R0 = num9;
			Scheduler.Cycles += CPUTiming.JumpCycles(34393412u, true);
			ctx.R14 = 33911305u;
			Recomp.PushActiveCall(33911304u);
			Funcs.FUN_020CCD44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911304u))
			{
				return;
			}
			target5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911296u, 4, true);
			// Reloads the argument from sp+4 because R4 has been reused.
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			uint r7 = ctx.R4;
			uint num10 = r7 + 0;
			ctx.N = (int)num10 < 0;
			ctx.Z = num10 == 0;
			ctx.C = num10 < r7;
			ctx.V = (int)((r7 ^ num10) & (0 ^ num10)) < 0;
			ctx.R1 = num10;
			Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
			ctx.R14 = 33911313u;
			Recomp.PushActiveCall(33911312u);
			Funcs.FUN_020A4490(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911312u))
			{
				return;
			}
			target6:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33911296u, 3, true);
			// The return value is always 1.
			uint num11 = 1u;
			ctx.N = (int)num11 < 0;
			ctx.Z = num11 == 0;
			ctx.R0 = num11;
			// Drops the 16-byte local frame, then pops R3, R4, R5 and the return address saved at
			// entry.
			ctx.R13 += 16u;
			uint r8 = ctx.R13;
			uint num12 = r8;
			ctx.R3 = Memory.Read32(num12);
			ctx.R4 = Memory.Read32(num12 + 4);
			ctx.R5 = Memory.Read32(num12 + 8);
			uint num13 = Memory.Read32(num12 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num12, 4, false);
			ctx.R13 = r8 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(num13, (num13 & 1) != 0);
			// A popped address equal to the caller's R14 is an ordinary return and falls through
			// to the CPSR update.
			if ((num13 & 0xFFFFFFFEu) != num)
			{
				// A return address naming one of this routine's own branch targets continues
				// there.
				switch (num13 & 0xFFFFFFFEu)
				{
				case 33911290u:
					goto target2;
				case 33911292u:
					goto target3;
				}
				// Unsigned subtraction wraps addresses below the start to large values, so only
				// addresses from 33911254 to 33911317 are rejected as jumps into the middle of
				// this routine.
				if ((num13 & 0xFFFFFFFEu) - 33911254u < 64)
				{
					throw Recomp.JumpError("FUN_020571D4", 33911316u, num13);
				}
				// For any other address, IndirectJump is given the popped address, then TailJump
				// gets the R14 value read before that call and the entry return address.
				uint r9 = ctx.R14;
				Recomp.IndirectJump(ctx, num13);
				Recomp.TailJump(ctx, r9, num);
			}
			// Clears CPSR bit 5 (Thumb) and sets it from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num13 & 1) << 5), 255);
		}

		/// <summary>
		/// Returns 1. Stores the FUN_020A532C result at sp+4 and sp+12 and the argument at sp+8 and
		/// sp+16. R5 becomes 0 when the result is 2 or less, else the value FUN_02032D04 returns
		/// for (sp+4, 1). The record at sp+4 then goes twice through FUN_02032D04 with 0; the last
		/// result goes with R5 to FUN_020CCAA0, whose result goes with the argument to
		/// FUN_020A4490.
		/// </summary>
		public static void FUN_02057218(RecompContext ctx)
		{
			Recomp.NoteEntry(33911320u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33911330u))
				{
					goto target0;
				}
				if (Recomp.TakePendingResume(33911354u))
				{
					goto target1;
				}
				if (Recomp.TakePendingResume(33911358u))
				{
					goto target2;
				}
				if (Recomp.TakePendingResume(33911360u))
				{
					goto target3;
				}
				if (Recomp.TakePendingResume(33911372u))
				{
					goto target4;
				}
				if (Recomp.TakePendingResume(33911380u))
				{
					goto target5;
				}
				if (Recomp.TakePendingResume(33911392u))
				{
					goto target6;
				}
				if (Recomp.TakePendingResume(33911400u))
				{
					goto target7;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33911296u, 4, true) + CPUTiming.FetchCycles(33911328u, 1, true);
			Recomp.NoteBlock(ctx, 33911320u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33911320u);
			}
			// Pushes R3 to R6 and LR as five words, then reserves 20 bytes of locals.
			uint r = ctx.R13;
			uint num2 = r - 20;
			Memory.Write32(num2, ctx.R3);
			Memory.Write32(num2 + 4, ctx.R4);
			Memory.Write32(num2 + 8, ctx.R5);
			Memory.Write32(num2 + 12, ctx.R6);
			Memory.Write32(num2 + 16, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 5, true);
			ctx.R13 = r - 20;
			ctx.R13 -= 20u;
			uint r2 = ctx.R0;
			uint num3 = r2 + 0;
			ctx.N = (int)num3 < 0;
			ctx.Z = num3 == 0;
			ctx.C = num3 < r2;
			ctx.V = (int)((r2 ^ num3) & (0 ^ num3)) < 0;
			ctx.R4 = num3;
			Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
			ctx.R14 = 33911331u;
			Recomp.PushActiveCall(33911330u);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911330u))
			{
				return;
			}
			target0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911328u, 8, true);
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R0 -= 1u;
			Memory.Write32(ctx.R13 + 16, ctx.R4);
			ctx.R1 = ctx.R13 + 4;
			Memory.Write32(ctx.R13 + 8, ctx.R4);
			uint r3 = ctx.R0;
			// Compares result minus 1 against 1, leaving C as the earlier copy set it. Result 2
			// gives 1 - 1 = 0 with Z set, so R5 = 0. Result 3 gives 1 and takes the call.
			uint num4 = r3 - 1;
			ctx.N = (int)num4 < 0;
			ctx.Z = num4 == 0;
			ctx.V = (int)((r3 ^ 1) & (r3 ^ num4)) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33911358u, true);
				goto target2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33911328u, 4, true);
			uint r4 = ctx.R1;
			uint num5 = r4 + 0;
			ctx.C = num5 < r4;
			ctx.V = (int)((r4 ^ num5) & (0 ^ num5)) < 0;
			ctx.R0 = num5;
			uint num6 = 1u;
			ctx.N = (int)num6 < 0;
			ctx.Z = num6 == 0;
			ctx.R1 = num6;
			Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33911355u;
			Recomp.PushActiveCall(33911354u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911354u))
			{
				return;
			}
			target1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911328u, 2, true);
			ctx.R5 = ctx.R0;
			Scheduler.Cycles += CPUTiming.JumpCycles(33911360u, true);
			goto target3;
			target2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911328u, 1, true);
			ctx.R5 = 0u;
			target3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911360u, 6, true);
			// R6 holds the record pointer sp+4 across both following FUN_02032D04 calls; R4 is
			// cleared here and later stored at sp+0.
			ctx.R6 = ctx.R13 + 4;
			uint r5 = ctx.R6;
			uint num7 = r5 + 0;
			ctx.C = num7 < r5;
			ctx.V = (int)((r5 ^ num7) & (0 ^ num7)) < 0;
			ctx.R0 = num7;
			ctx.R1 = 0u;
			uint num8 = 0u;
			ctx.N = (int)num8 < 0;
			ctx.Z = num8 == 0;
			ctx.R4 = num8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33911373u;
			Recomp.PushActiveCall(33911372u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911372u))
			{
				return;
			}
			target4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911360u, 4, true);
			uint r6 = ctx.R6;
			uint num9 = r6 + 0;
			ctx.C = num9 < r6;
			ctx.V = (int)((r6 ^ num9) & (0 ^ num9)) < 0;
			ctx.R0 = num9;
			uint num10 = 0u;
			ctx.N = (int)num10 < 0;
			ctx.Z = num10 == 0;
			ctx.R1 = num10;
			Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33911381u;
			Recomp.PushActiveCall(33911380u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911380u))
			{
				return;
			}
			target5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911360u, 6, true);
			// Puts 0 at the stack top, the slot an AAPCS callee reads as a fifth argument. It goes
			// with R0 from the last FUN_02032D04 call, R1 = R5, R2 = 0 and R3 = 16.
			Memory.Write32(ctx.R13, ctx.R4);
			uint r7 = ctx.R5;
			uint num11 = r7 + 0;
			ctx.C = num11 < r7;
			ctx.V = (int)((r7 ^ num11) & (0 ^ num11)) < 0;
			ctx.R1 = num11;
			ctx.R2 = 0u;
			uint num12 = 16u;
			ctx.N = (int)num12 < 0;
			ctx.Z = num12 == 0;
			ctx.R3 = num12;
			Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
			ctx.R14 = 33911393u;
			Recomp.PushActiveCall(33911392u);
			Funcs.FUN_020CCAA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911392u))
			{
				return;
			}
			target6:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911392u, 4, true);
			uint r8 = ctx.R0;
			uint num13 = r8 + 0;
			ctx.N = (int)num13 < 0;
			ctx.Z = num13 == 0;
			ctx.C = num13 < r8;
			ctx.V = (int)((r8 ^ num13) & (0 ^ num13)) < 0;
			ctx.R1 = num13;
			// The argument is reloaded from sp+8 because R4 now holds 0.
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
			ctx.R14 = 33911401u;
			Recomp.PushActiveCall(33911400u);
			Funcs.FUN_020A4490(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911400u))
			{
				return;
			}
			target7:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33911392u, 3, true);
			uint num14 = 1u;
			ctx.N = (int)num14 < 0;
			ctx.Z = num14 == 0;
			ctx.R0 = num14;
			// Frees the 20 bytes of locals, then pops R3 to R6 and the return address.
			ctx.R13 += 20u;
			uint r9 = ctx.R13;
			uint num15 = r9;
			ctx.R3 = Memory.Read32(num15);
			ctx.R4 = Memory.Read32(num15 + 4);
			ctx.R5 = Memory.Read32(num15 + 8);
			ctx.R6 = Memory.Read32(num15 + 12);
			uint num16 = Memory.Read32(num15 + 16);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num15, 5, false);
			ctx.R13 = r9 + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(num16, (num16 & 1) != 0);
			if ((num16 & 0xFFFFFFFEu) != num)
			{
				switch (num16 & 0xFFFFFFFEu)
				{
				case 33911358u:
					goto target2;
				case 33911360u:
					goto target3;
				}
				// Rejects return addresses from 33911322 to 33911405; lower ones wrap to large
				// unsigned values and pass this check.
				if ((num16 & 0xFFFFFFFEu) - 33911322u < 84)
				{
					throw Recomp.JumpError("FUN_02057218", 33911404u, num16);
				}
				uint r10 = ctx.R14;
				Recomp.IndirectJump(ctx, num16);
				Recomp.TailJump(ctx, r10, num);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num16 & 1) << 5), 255);
		}

		/// <summary>
		/// Returns 0. Stores the FUN_020A532C result at sp+4 and sp+12 and the argument at sp+8 and
		/// sp+16. Calls FUN_02032D04 with (sp+4, 0), then FUN_020CCE44 with that result in R0, R1 =
		/// R2 = 0, R3 = 16 and 0 at sp+0.
		/// </summary>
		public static void FUN_02057270(RecompContext ctx)
		{
			Recomp.NoteEntry(33911408u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			if (Recomp.HasPendingResume)
			{
				// Three resume points, one after each call site; this routine has no internal
				// branch targets.
				if (Recomp.TakePendingResume(33911418u))
				{
					goto target0;
				}
				if (Recomp.TakePendingResume(33911438u))
				{
					goto target1;
				}
				if (Recomp.TakePendingResume(33911450u))
				{
					goto target2;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33911392u, 5, true);
			Recomp.NoteBlock(ctx, 33911408u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33911408u);
			}
			uint r = ctx.R13;
			uint num2 = r - 12;
			Memory.Write32(num2, ctx.R3);
			Memory.Write32(num2 + 4, ctx.R4);
			Memory.Write32(num2 + 8, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 3, true);
			ctx.R13 = r - 12;
			// Locals take 20 bytes though only 12 were pushed; the epilogue frees the 20 and then
			// pops the 12 separately.
			ctx.R13 -= 20u;
			uint r2 = ctx.R0;
			uint num3 = r2 + 0;
			ctx.N = (int)num3 < 0;
			ctx.Z = num3 == 0;
			ctx.C = num3 < r2;
			ctx.V = (int)((r2 ^ num3) & (0 ^ num3)) < 0;
			ctx.R4 = num3;
			Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
			ctx.R14 = 33911419u;
			Recomp.PushActiveCall(33911418u);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911418u))
			{
				return;
			}
			target0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911392u, 3, true) + CPUTiming.FetchCycles(33911424u, 7, true);
			// R1 briefly holds sp+4 only to be copied into R0, then is cleared for the call.
			ctx.R1 = ctx.R13 + 4;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			uint r3 = ctx.R1;
			uint num4 = r3 + 0;
			ctx.C = num4 < r3;
			ctx.V = (int)((r3 ^ num4) & (0 ^ num4)) < 0;
			ctx.R0 = num4;
			ctx.R1 = 0u;
			Memory.Write32(ctx.R13 + 16, ctx.R4);
			Memory.Write32(ctx.R13 + 8, ctx.R4);
			uint num5 = 0u;
			ctx.N = (int)num5 < 0;
			ctx.Z = num5 == 0;
			// R4 is cleared before the call so the zero survives it and is stored at sp+0
			// afterwards.
			ctx.R4 = num5;
			Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
			ctx.R14 = 33911439u;
			Recomp.PushActiveCall(33911438u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911438u))
			{
				return;
			}
			target1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33911424u, 6, true);
			ctx.R1 = 0u;
			ctx.R2 = 0u;
			uint num6 = 16u;
			ctx.N = (int)num6 < 0;
			ctx.Z = num6 == 0;
			ctx.R3 = num6;
			Memory.Write32(ctx.R13, ctx.R4);
			Scheduler.Cycles += CPUTiming.JumpCycles(34393668u, true);
			ctx.R14 = 33911451u;
			Recomp.PushActiveCall(33911450u);
			Funcs.FUN_020CCE44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33911450u))
			{
				return;
			}
			target2:
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33911424u, 3, true);
			uint num7 = 0u;
			ctx.N = (int)num7 < 0;
			ctx.Z = num7 == 0;
			// The return value is always 0, unlike the two routines above.
			ctx.R0 = num7;
			ctx.R13 += 20u;
			uint r4 = ctx.R13;
			uint num8 = r4;
			ctx.R3 = Memory.Read32(num8);
			ctx.R4 = Memory.Read32(num8 + 4);
			uint num9 = Memory.Read32(num8 + 8);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(num8, 3, false);
			ctx.R13 = r4 + 12;
			Scheduler.Cycles += CPUTiming.JumpCycles(num9, (num9 & 1) != 0);
			if ((num9 & 0xFFFFFFFEu) != num)
			{
				// With no internal branch targets, any non-matching return address from 33911410
				// to 33911455 is rejected.
				if ((num9 & 0xFFFFFFFEu) - 33911410u < 46)
				{
					throw Recomp.JumpError("FUN_02057270", 33911454u, num9);
				}
				uint r5 = ctx.R14;
				Recomp.IndirectJump(ctx, num9);
				Recomp.TailJump(ctx, r5, num);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num9 & 1) << 5), 255);
		}
	}
}
