/*
 * Five routines that run guest Thumb code against the RecompContext registers and emulated Memory,
 * charging Scheduler.Cycles as they go. Each pushes a frame on the guest stack at R13, loads
 * arguments into R0 to R2 and calls FUN_020077F4; the four routines with an 88-byte frame first
 * call FUN_02006C5C on a stack buffer. Pending resume points let a routine re-enter just after one
 * of its inner calls, skipping the blocks already run. On exit the saved registers and return
 * address are popped, and control either returns normally or leaves through IndirectJump and
 * TailJump. FUN_02007AF4, FUN_02007B14, FUN_02007B34 and FUN_02007B54 differ only in their
 * addresses and the value passed in R1 (9, 10, 11, 12).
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
		/// Takes a pointer in R1 and calls FUN_020077F4 with R0 set to that pointer, R1 = 8 and R2
		/// = 1. It then stores zero in the word at pointer+4 and clears bits 4 and 5 of the word at
		/// pointer+12. R0 from FUN_020077F4 is not touched afterwards, so it passes back to the
		/// caller.
		/// </summary>
		public static void FUN_02007AD8(RecompContext ctx)
		{
			Recomp.NoteEntry(33585880u);
			// The caller's return address with bit 0 cleared; the exit code compares the popped
			// address against it to decide whether this is a normal return.
			uint num = ctx.R14 & 0xFFFFFFFEu;
			// Taking a pending resume at 33585894, the address just after the call, skips the
			// prologue and the call. Execution then continues at the epilogue block, relying on R4
			// and the guest stack already holding what the skipped block set up.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33585894u))
			{
				// The block's fetch cycles are charged before the event check below, so that check
				// sees them; resumed entries skip both the charge and the check.
				Scheduler.Cycles += CPUTiming.FetchCycles(33585856u, 4, true) + CPUTiming.FetchCycles(33585888u, 3, true);
				Recomp.NoteBlock(ctx, 33585880u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33585880u);
				}
				// One 8-byte frame: R4 at R13-8 and the return address at R13-4, read back at the
				// same offsets by the pop.
				uint r13 = ctx.R13;
				uint num2 = r13 - 8;
				Memory.Write32(num2, ctx.R4);
				Memory.Write32(num2 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
				ctx.R13 = r13 - 8;
				// R4 keeps the pointer across the call because it is saved in the frame and
				// restored only at exit; the stores after the call address pointer+4 and
				// pointer+12 through it.
				ctx.R4 = ctx.R1;
				uint num3 = ctx.R4;
				uint num4 = 0u;
				uint num5 = num3 + num4;
				// Adding zero always leaves C and V false; N and Z are then overwritten by the
				// move of 1 into R2, leaving both false.
				ctx.C = num5 < num3;
				ctx.V = ((num3 ^ num5) & (num4 ^ num5)) >> 31 != 0;
				ctx.R0 = num5;
				ctx.R1 = 8u;
				uint num6 = (ctx.R2 = 1u);
				ctx.N = (int)num6 < 0;
				ctx.Z = num6 == 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, thumb: true);
				// 33585895 is the resume address 33585894 with bit 0 set, marking a Thumb return.
				ctx.R14 = 33585895u;
				Recomp.PushActiveCall(33585894u);
				FUN_020077F4(ctx);
				Recomp.PopActiveCall();
				// When an unwind is in progress and cannot resume here, the routine returns at
				// once without popping its frame.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585894u))
				{
					return;
				}
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33585888u, 7, true);
			ctx.R1 = 0u;
			Memory.Write32(ctx.R4 + 4, ctx.R1);
			ctx.R2 = Loads.Word(ctx.R4 + 12);
			ctx.R1 = 48u;
			// 48 is 0x30, so this AND clears bits 4 and 5 and keeps the rest; for example 0x3F
			// becomes 0x0F, and Z is set only when the result is zero.
			uint num7 = ctx.R2 & ~ctx.R1;
			ctx.N = (int)num7 < 0;
			ctx.Z = num7 == 0;
			ctx.R2 = num7;
			Memory.Write32(ctx.R4 + 12, ctx.R2);
			// Pops R4 and the return address from the frame pushed above, then raises R13 by 8 to
			// its entry value.
			uint r3 = ctx.R13;
			uint r4 = r3;
			ctx.R4 = Memory.Read32(r4);
			uint addr = Memory.Read32(r4 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r4, 2, false);
			ctx.R13 = r3 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
			// Control leaves through IndirectJump only when the popped address, without bit 0,
			// differs from the caller's R14.
			if ((addr & 0xFFFFFFFEu) != num)
			{
				// Unsigned subtraction: targets from 33585882 to 33585907 give a difference below
				// 26 and throw; 33585890 gives 8, for example. Targets below 33585882 wrap to
				// large values and pass.
				if ((addr & 0xFFFFFFFEu) - 33585882u < 26u)
				{
					throw Recomp.JumpError("FUN_02007AD8", 33585906u, addr);
				}
				// R14 is read before IndirectJump runs and is passed to TailJump together with the
				// expected return address.
				uint r5 = ctx.R14;
				Recomp.IndirectJump(ctx, addr);
				Recomp.TailJump(ctx, r5, num);
			}
			// 0xFFFFFFDF clears only CPSR bit 5, the Thumb state bit, which is then set from bit 0
			// of the return address.
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
		}

		/// <summary>
		/// Pushes R3, R4, R5 and R14, then reserves 72 more bytes, so R13 drops 88 in all. R4 holds
		/// the base of the 72-byte buffer and R5 holds the incoming R0. FUN_02006C5C is called with
		/// R0 = buffer. FUN_020077F4 is then called with R0 = buffer, R1 = 9 and R2 = 0, after R5
		/// is stored at buffer+8.
		/// </summary>
		public static void FUN_02007AF4(RecompContext ctx)
		{
			Recomp.NoteEntry(33585908u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			// 0 runs every block, 1 resumes after FUN_02006C5C and 2 resumes after FUN_020077F4.
			// The guards use == 0 and <= 1, so each later block also runs for the earlier resume
			// points.
			int resumePoint = 0;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33585922u))
				{
					resumePoint = 1;
				}
				else if (Recomp.TakePendingResume(33585934u))
				{
					resumePoint = 2;
				}
			}
			if (resumePoint == 0)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585888u, 6, true) + CPUTiming.FetchCycles(33585920u, 1, true);
				Recomp.NoteBlock(ctx, 33585908u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33585908u);
				}
				// Push order puts R3 lowest and R14 highest, matching the pop that reads them at
				// offsets 0, 4, 8 and 12.
				uint r = ctx.R13;
				uint num2 = r - 16;
				Memory.Write32(num2, ctx.R3);
				Memory.Write32(num2 + 4, ctx.R4);
				Memory.Write32(num2 + 8, ctx.R5);
				Memory.Write32(num2 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 4, true);
				ctx.R13 = r - 16;
				// The 72-byte buffer lies directly below the 16-byte saved area.
				ctx.R13 -= 72;
				ctx.R4 = ctx.R13;
				ctx.R5 = ctx.R0;
				// These flags take N and Z from the buffer address, with C and V false; the later
				// move of 0 into R2 replaces N and Z with false and true.
				uint num3 = ctx.R4;
				uint num4 = 0u;
				uint num5 = num3 + num4;
				ctx.N = (int)num5 < 0;
				ctx.Z = num5 == 0;
				ctx.C = num5 < num3;
				ctx.V = ((num3 ^ num5) & (num4 ^ num5)) >> 31 != 0;
				ctx.R0 = num5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, thumb: true);
				ctx.R14 = 33585923u;
				Recomp.PushActiveCall(33585922u);
				FUN_02006C5C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585922u))
				{
					return;
				}
			}
			if (resumePoint <= 1)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585920u, 6, true);
				uint num7 = ctx.R4;
				uint num8 = 0u;
				uint num9 = num7 + num8;
				ctx.C = num9 < num7;
				ctx.V = ((num7 ^ num9) & (num8 ^ num9)) >> 31 != 0;
				ctx.R0 = num9;
				ctx.R1 = 9u;
				uint num10 = (ctx.R2 = 0u);
				ctx.N = (int)num10 < 0;
				ctx.Z = num10 == 0;
				// R13 points at the same buffer base that R4 holds, so this writes the incoming
				// argument into buffer+8 after the FUN_02006C5C call and before FUN_020077F4.
				Memory.Write32(ctx.R13 + 8, ctx.R5);
				Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, thumb: true);
				ctx.R14 = 33585935u;
				Recomp.PushActiveCall(33585934u);
				FUN_020077F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585934u))
				{
					return;
				}
			}
			// Releases the 72-byte buffer first, then pops R3, R4, R5 and the return address,
			// bringing R13 back to its entry value.
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33585920u, 2, true);
			ctx.R13 += 72;
			uint num6 = ctx.R13;
			uint r2 = num6;
			ctx.R3 = Memory.Read32(r2);
			ctx.R4 = Memory.Read32(r2 + 4);
			ctx.R5 = Memory.Read32(r2 + 8);
			uint addr = Memory.Read32(r2 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
			ctx.R13 = num6 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
			if ((addr & 0xFFFFFFFEu) != num)
			{
				// Throws for popped targets from 33585910 to 33585937, a 28-byte span; lower
				// targets wrap and pass.
				if ((addr & 0xFFFFFFFEu) - 33585910u < 28u)
				{
					throw Recomp.JumpError("FUN_02007AF4", 33585936u, addr);
				}
				uint r3 = ctx.R14;
				Recomp.IndirectJump(ctx, addr);
				Recomp.TailJump(ctx, r3, num);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
		}

		/// <summary>
		/// Same sequence as FUN_02007AF4 with its own addresses, passing 10 in R1 to FUN_020077F4.
		/// </summary>
		public static void FUN_02007B14(RecompContext ctx)
		{
			Recomp.NoteEntry(33585940u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			int resumePoint = 0;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33585954u))
				{
					resumePoint = 1;
				}
				else if (Recomp.TakePendingResume(33585966u))
				{
					resumePoint = 2;
				}
			}
			if (resumePoint == 0)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585920u, 6, true) + CPUTiming.FetchCycles(33585952u, 1, true);
				Recomp.NoteBlock(ctx, 33585940u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33585940u);
				}
				uint r = ctx.R13;
				uint num2 = r - 16;
				Memory.Write32(num2, ctx.R3);
				Memory.Write32(num2 + 4, ctx.R4);
				Memory.Write32(num2 + 8, ctx.R5);
				Memory.Write32(num2 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 4, true);
				ctx.R13 = r - 16;
				ctx.R13 -= 72;
				ctx.R4 = ctx.R13;
				ctx.R5 = ctx.R0;
				uint num3 = ctx.R4;
				uint num4 = 0u;
				uint num5 = num3 + num4;
				ctx.N = (int)num5 < 0;
				ctx.Z = num5 == 0;
				ctx.C = num5 < num3;
				ctx.V = ((num3 ^ num5) & (num4 ^ num5)) >> 31 != 0;
				ctx.R0 = num5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, thumb: true);
				ctx.R14 = 33585955u;
				Recomp.PushActiveCall(33585954u);
				FUN_02006C5C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585954u))
				{
					return;
				}
			}
			if (resumePoint <= 1)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585952u, 6, true);
				uint num7 = ctx.R4;
				uint num8 = 0u;
				uint num9 = num7 + num8;
				ctx.C = num9 < num7;
				ctx.V = ((num7 ^ num9) & (num8 ^ num9)) >> 31 != 0;
				ctx.R0 = num9;
				ctx.R1 = 10u;
				uint num10 = (ctx.R2 = 0u);
				ctx.N = (int)num10 < 0;
				ctx.Z = num10 == 0;
				Memory.Write32(ctx.R13 + 8, ctx.R5);
				Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, thumb: true);
				ctx.R14 = 33585967u;
				Recomp.PushActiveCall(33585966u);
				FUN_020077F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585966u))
				{
					return;
				}
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33585952u, 2, true);
			ctx.R13 += 72;
			uint num6 = ctx.R13;
			uint r2 = num6;
			ctx.R3 = Memory.Read32(r2);
			ctx.R4 = Memory.Read32(r2 + 4);
			ctx.R5 = Memory.Read32(r2 + 8);
			uint addr = Memory.Read32(r2 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
			ctx.R13 = num6 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
			if ((addr & 0xFFFFFFFEu) != num)
			{
				if ((addr & 0xFFFFFFFEu) - 33585942u < 28u)
				{
					// Throws for popped targets from 33585942 to 33585969.
					throw Recomp.JumpError("FUN_02007B14", 33585968u, addr);
				}
				uint r3 = ctx.R14;
				Recomp.IndirectJump(ctx, addr);
				Recomp.TailJump(ctx, r3, num);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
		}

		/// <summary>
		/// Same sequence as FUN_02007AF4 with its own addresses, passing 11 in R1 to FUN_020077F4.
		/// </summary>
		public static void FUN_02007B34(RecompContext ctx)
		{
			Recomp.NoteEntry(33585972u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			int resumePoint = 0;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33585986u))
				{
					resumePoint = 1;
				}
				else if (Recomp.TakePendingResume(33585998u))
				{
					resumePoint = 2;
				}
			}
			if (resumePoint == 0)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585952u, 6, true) + CPUTiming.FetchCycles(33585984u, 1, true);
				Recomp.NoteBlock(ctx, 33585972u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33585972u);
				}
				uint r = ctx.R13;
				uint num2 = r - 16;
				Memory.Write32(num2, ctx.R3);
				Memory.Write32(num2 + 4, ctx.R4);
				Memory.Write32(num2 + 8, ctx.R5);
				Memory.Write32(num2 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 4, true);
				ctx.R13 = r - 16;
				ctx.R13 -= 72;
				ctx.R4 = ctx.R13;
				ctx.R5 = ctx.R0;
				uint num3 = ctx.R4;
				uint num4 = 0u;
				uint num5 = num3 + num4;
				ctx.N = (int)num5 < 0;
				ctx.Z = num5 == 0;
				ctx.C = num5 < num3;
				ctx.V = ((num3 ^ num5) & (num4 ^ num5)) >> 31 != 0;
				ctx.R0 = num5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, thumb: true);
				ctx.R14 = 33585987u;
				Recomp.PushActiveCall(33585986u);
				FUN_02006C5C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585986u))
				{
					return;
				}
			}
			if (resumePoint <= 1)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585984u, 6, true);
				uint num7 = ctx.R4;
				uint num8 = 0u;
				uint num9 = num7 + num8;
				ctx.C = num9 < num7;
				ctx.V = ((num7 ^ num9) & (num8 ^ num9)) >> 31 != 0;
				ctx.R0 = num9;
				ctx.R1 = 11u;
				uint num10 = (ctx.R2 = 0u);
				ctx.N = (int)num10 < 0;
				ctx.Z = num10 == 0;
				Memory.Write32(ctx.R13 + 8, ctx.R5);
				Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, thumb: true);
				ctx.R14 = 33585999u;
				Recomp.PushActiveCall(33585998u);
				FUN_020077F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585998u))
				{
					return;
				}
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33585984u, 2, true);
			ctx.R13 += 72;
			uint num6 = ctx.R13;
			uint r2 = num6;
			ctx.R3 = Memory.Read32(r2);
			ctx.R4 = Memory.Read32(r2 + 4);
			ctx.R5 = Memory.Read32(r2 + 8);
			uint addr = Memory.Read32(r2 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
			ctx.R13 = num6 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
			if ((addr & 0xFFFFFFFEu) != num)
			{
				if ((addr & 0xFFFFFFFEu) - 33585974u < 28u)
				{
					// Throws for popped targets from 33585974 to 33586001.
					throw Recomp.JumpError("FUN_02007B34", 33586000u, addr);
				}
				uint r3 = ctx.R14;
				Recomp.IndirectJump(ctx, addr);
				Recomp.TailJump(ctx, r3, num);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
		}

		/// <summary>
		/// Same sequence as FUN_02007AF4 with its own addresses, passing 12 in R1 to FUN_020077F4.
		/// </summary>
		public static void FUN_02007B54(RecompContext ctx)
		{
			Recomp.NoteEntry(33586004u);
			uint num = ctx.R14 & 0xFFFFFFFEu;
			int resumePoint = 0;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33586018u))
				{
					resumePoint = 1;
				}
				else if (Recomp.TakePendingResume(33586030u))
				{
					resumePoint = 2;
				}
			}
			if (resumePoint == 0)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33585984u, 6, true) + CPUTiming.FetchCycles(33586016u, 1, true);
				Recomp.NoteBlock(ctx, 33586004u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33586004u);
				}
				uint r = ctx.R13;
				uint num2 = r - 16;
				Memory.Write32(num2, ctx.R3);
				Memory.Write32(num2 + 4, ctx.R4);
				Memory.Write32(num2 + 8, ctx.R5);
				Memory.Write32(num2 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 4, true);
				ctx.R13 = r - 16;
				ctx.R13 -= 72;
				ctx.R4 = ctx.R13;
				ctx.R5 = ctx.R0;
				uint num3 = ctx.R4;
				uint num4 = 0u;
				uint num5 = num3 + num4;
				ctx.N = (int)num5 < 0;
				ctx.Z = num5 == 0;
				ctx.C = num5 < num3;
				ctx.V = ((num3 ^ num5) & (num4 ^ num5)) >> 31 != 0;
				ctx.R0 = num5;
				Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, thumb: true);
				ctx.R14 = 33586019u;
				Recomp.PushActiveCall(33586018u);
				FUN_02006C5C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33586018u))
				{
					return;
				}
			}
			if (resumePoint <= 1)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33586016u, 6, true);
				uint num7 = ctx.R4;
				uint num8 = 0u;
				uint num9 = num7 + num8;
				ctx.C = num9 < num7;
				ctx.V = ((num7 ^ num9) & (num8 ^ num9)) >> 31 != 0;
				ctx.R0 = num9;
				ctx.R1 = 12u;
				uint num10 = (ctx.R2 = 0u);
				ctx.N = (int)num10 < 0;
				ctx.Z = num10 == 0;
				Memory.Write32(ctx.R13 + 8, ctx.R5);
				Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, thumb: true);
				ctx.R14 = 33586031u;
				Recomp.PushActiveCall(33586030u);
				FUN_020077F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33586030u))
				{
					return;
				}
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33586016u, 2, true);
			ctx.R13 += 72;
			uint num6 = ctx.R13;
			uint r2 = num6;
			ctx.R3 = Memory.Read32(r2);
			ctx.R4 = Memory.Read32(r2 + 4);
			ctx.R5 = Memory.Read32(r2 + 8);
			uint addr = Memory.Read32(r2 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
			ctx.R13 = num6 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
			if ((addr & 0xFFFFFFFEu) != num)
			{
				if ((addr & 0xFFFFFFFEu) - 33586006u < 28u)
				{
					// Throws for popped targets from 33586006 to 33586033.
					throw Recomp.JumpError("FUN_02007B54", 33586032u, addr);
				}
				uint r3 = ctx.R14;
				Recomp.IndirectJump(ctx, addr);
				Recomp.TailJump(ctx, r3, num);
			}
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((addr & 1) << 5), 255);
		}
	}
}
