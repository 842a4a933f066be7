/*
 * Models a group of short routines on the RecompContext registers, charging each step's cost to
 * Scheduler.Cycles and running HandleEvents whenever the count reaches Scheduler.NextEvent. Each
 * method reads or writes fields at fixed offsets from 36156608: halfwords at +2, +8 and +12, and
 * words at +28, +44, +88, +92 and +96. FUN_020D7224 sets the word at +28 to 3 or 9 depending on
 * what FUN_0200B7F8 returns, FUN_020D7250 replaces a 3 there with the word at +88, and
 * FUN_020D7218 copies +44 back into +28. Methods that make calls bracket each call with a resume
 * point, and a pending resume on entry skips to the matching step. Every method ends by comparing
 * its return target with the caller's R14: a match returns, a target inside the method restarts a
 * step where one is handled or throws JumpError, and any other target goes through IndirectJump
 * and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Saves R3 and the return address, calls FUN_0200BA3C with R0 = 34435533 and R1 and R2
		/// loaded from the halfwords at base+12 and base+2, then returns 1 in R0 if that call gave
		/// 2 and 0 otherwise.
		/// </summary>
		public static void FUN_020D71D0(RecompContext ctx)
		{
			Recomp.NoteEntry(34435536u);
			// The caller's return address with bit 0 cleared; every exit compares the popped or
			// live return target against it to tell an ordinary return from a jump elsewhere.
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			bool resumeAfterCall = false;
			bool resumeAtReturn = false;
			// A pending resume at 34435550 continues right after the FUN_0200BA3C call, and one at
			// 34435558 continues at the return-0 path, so the push and the call are not repeated.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34435550u))
				{
					resumeAfterCall = true;
				}
				else if (Recomp.TakePendingResume(34435558u))
				{
					resumeAtReturn = true;
				}
			}
			if (!resumeAfterCall && !resumeAtReturn)
			{
				// Fetch cost is charged and due events are run before any register or memory work,
				// so events see the state as it was on entry.
				Scheduler.Cycles += CPUTiming.FetchCycles(34435520u, 7, true);
				Recomp.NoteBlock(ctx, 34435536u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 34435536u);
				}
				// Acts as a two-register push: R3 goes to sp-8, the return address to sp-4, and sp
				// drops by 8; every return path pops these same two words, so push and pop must
				// stay paired.
				uint sp = ctx.R13;
				uint addr = sp - 8;
				Memory.Write32(addr, ctx.R3);
				Memory.Write32(addr + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
				ctx.R13 = sp - 8;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34435564u);
				ctx.R2 = 36156608u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34435568u);
				ctx.R0 = 34435533u;
				ctx.R1 = Loads.Halfword(ctx.R2 + 12);
				ctx.R2 = Loads.Halfword(ctx.R2 + 2);
				Scheduler.Cycles += CPUTiming.JumpCycles(33602108u, true);
				// The odd return address carries the Thumb bit; Push/PopActiveCall around the call
				// let an unwind resume at 34435550.
				ctx.R14 = 34435551u;
				Recomp.PushActiveCall(34435550u);
				Funcs.FUN_0200BA3C(ctx);
				Recomp.PopActiveCall();
				// If an unwind is under way and cannot resume here, the method returns at once
				// with its two stack words still pushed.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34435550u))
				{
					return;
				}
			}
			if (!resumeAtReturn)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34435520u, 1, true) + CPUTiming.FetchCycles(34435552u, 1, true);
				// Only Z picks the path: a result of 2 returns 1, anything else goes to the
				// return-0 path at 34435558.
				uint lhs = ctx.R0;
				uint cmprhs = 2;
				uint val = lhs - cmprhs;
				ctx.Z = val == 0;
				ctx.C = lhs >= cmprhs;
				ctx.V = ((int)((lhs ^ cmprhs) & (lhs ^ val))) < 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34435558u, true);
				}
				else
				{
					Scheduler.Cycles += (1 + CPUTiming.FetchCycles(34435552u, 2, true));
					uint opND27 = 1u;
					ctx.N = (int)opND27 < 0;
					ctx.Z = opND27 == 0;
					ctx.R0 = opND27;
					uint sp2 = ctx.R13;
					uint addr2 = sp2;
					ctx.R3 = Memory.Read32(addr2);
					uint data = Memory.Read32(addr2 + 4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
					ctx.R13 = sp2 + 8;
					Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
					uint target = data & 0xFFFFFFFEu;
					// A target equal to lr is a normal return; 34435558 falls into the loop below
					// to run the return-0 path; a target in 34435538..34435571 lies inside this
					// method and throws; anything else goes to IndirectJump and TailJump.
					if (target == lr || target != 34435558u)
					{
						if (target != lr)
						{
							// Example: target 34435540 gives 2, below 34, so it throws; target
							// 34435500 wraps to a huge unsigned value and passes on to
							// IndirectJump.
							if (target - 34435538u < 34u)
							{
								throw Recomp.JumpError("FUN_020D71D0", 34435556u, data);
							}
							uint oldLR = ctx.R14;
							Recomp.IndirectJump(ctx, data);
							Recomp.TailJump(ctx, oldLR, lr);
						}
						// 4294967263 is 0xFFFFFFDF, so only CPSR bit 5 (Thumb) is replaced, by bit
						// 0 of the return address.
						ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((data & 1) << 5), 255);
						return;
					}
				}
			}
			// The return-0 path repeats only while the popped address is 34435558 again, each pass
			// popping another 8 bytes.
			uint data2;
			while (true)
			{
				Scheduler.Cycles += (1 + CPUTiming.FetchCycles(34435552u, 2, true));
				uint opND28 = 0u;
				ctx.N = (int)opND28 < 0;
				ctx.Z = opND28 == 0;
				ctx.R0 = opND28;
				uint sp3 = ctx.R13;
				uint addr3 = sp3;
				ctx.R3 = Memory.Read32(addr3);
				data2 = Memory.Read32(addr3 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr3, 2, false);
				ctx.R13 = sp3 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(data2, (data2 & 1) != 0);
				if ((data2 & 0xFFFFFFFEu) != lr)
				{
					if ((data2 & 0xFFFFFFFEu) == 34435558u)
					{
						continue;
					}
					// Same 34435538..34435571 range as the check above, written as <= 33.
					if ((data2 & 0xFFFFFFFEu) - 34435538 <= 33)
					{
						throw Recomp.JumpError("FUN_020D71D0", 34435560u, data2);
					}
					uint oldLR2 = ctx.R14;
					Recomp.IndirectJump(ctx, data2);
					Recomp.TailJump(ctx, oldLR2, lr);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((data2 & 1) << 5), 255);
		}

		/// <summary>
		/// Stores the low 16 bits of R0 as a halfword at base+8 and returns through R14 without
		/// touching the stack.
		/// </summary>
		public static void FUN_020D71F4(RecompContext ctx)
		{
			Recomp.NoteEntry(34435572u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(34435552u, 3, true);
			Recomp.NoteBlock(ctx, 34435572u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34435572u);
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34435580u);
			ctx.R1 = 36156608u;
			Memory.Write16(ctx.R1 + 8, (ushort)ctx.R0);
			uint data = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
			if ((data & 0xFFFFFFFEu) != lr)
			{
				// Targets 34435574..34435583 fall inside this method and throw; for example
				// 34435580 gives 6.
				if ((data & 0xFFFFFFFEu) - 34435574 <= 9)
				{
					throw Recomp.JumpError("FUN_020D71F4", 34435576u, data);
				}
				uint oldLR = ctx.R14;
				Recomp.IndirectJump(ctx, data);
				Recomp.TailJump(ctx, oldLR, lr);
			}
			// Reads ctx.R14 again here rather than data, so the Thumb bit follows the register as
			// it stands after any TailJump.
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Writes R0 as a word at base+92, with the same return handling as FUN_020D71F4 and a
		/// throwing range of 34435586..34435595.
		/// </summary>
		public static void FUN_020D7200(RecompContext ctx)
		{
			Recomp.NoteEntry(34435584u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(34435584u, 3, true);
			Recomp.NoteBlock(ctx, 34435584u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34435584u);
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34435592u);
			ctx.R1 = 36156608u;
			Memory.Write32(ctx.R1 + 92, ctx.R0);
			uint data = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
			if ((data & 0xFFFFFFFEu) != lr)
			{
				if ((data & 0xFFFFFFFEu) - 34435586 <= 9)
				{
					throw Recomp.JumpError("FUN_020D7200", 34435588u, data);
				}
				uint oldLR = ctx.R14;
				Recomp.IndirectJump(ctx, data);
				Recomp.TailJump(ctx, oldLR, lr);
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Writes R0 as a word at base+96; targets 34435598..34435607 throw.
		/// </summary>
		public static void FUN_020D720C(RecompContext ctx)
		{
			Recomp.NoteEntry(34435596u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(34435584u, 3, true);
			Recomp.NoteBlock(ctx, 34435596u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34435596u);
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34435604u);
			ctx.R1 = 36156608u;
			Memory.Write32(ctx.R1 + 96, ctx.R0);
			uint data = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
			if ((data & 0xFFFFFFFEu) != lr)
			{
				if ((data & 0xFFFFFFFEu) - 34435598 <= 9)
				{
					throw Recomp.JumpError("FUN_020D720C", 34435600u, data);
				}
				uint oldLR = ctx.R14;
				Recomp.IndirectJump(ctx, data);
				Recomp.TailJump(ctx, oldLR, lr);
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Copies the word at base+44 into base+28, the reverse of the copy in step 3 of
		/// FUN_020D7224; targets 34435610..34435619 throw.
		/// </summary>
		public static void FUN_020D7218(RecompContext ctx)
		{
			Recomp.NoteEntry(34435608u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(34435584u, 4, true);
			Recomp.NoteBlock(ctx, 34435608u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34435608u);
			}
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34435616u);
			ctx.R0 = 36156608u;
			ctx.R1 = Loads.Word(ctx.R0 + 44);
			Memory.Write32(ctx.R0 + 28, ctx.R1);
			uint data = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
			if ((data & 0xFFFFFFFEu) != lr)
			{
				if ((data & 0xFFFFFFFEu) - 34435610 <= 9)
				{
					throw Recomp.JumpError("FUN_020D7218", 34435614u, data);
				}
				uint oldLR = ctx.R14;
				Recomp.IndirectJump(ctx, data);
				Recomp.TailJump(ctx, oldLR, lr);
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Calls FUN_0200B7F8 with the caller's R0 moved to R1 and R0 = 34435609. On a result of 2
		/// it copies base+28 into base+44 and sets base+28 to 3; otherwise it calls FUN_020D71AC
		/// and sets base+28 to 9, then pops and returns.
		/// </summary>
		public static void FUN_020D7224(RecompContext ctx)
		{
			Recomp.NoteEntry(34435620u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			// 0: entry, 1: after first call, 2: after second call, 3: copy state, 4: store state
			int step = 0;
			// Each pending resume address maps to a step, so re-entry continues after the matching
			// call or at the matching branch target instead of repeating the push and the calls.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34435630u))
				{
					step = 1;
				}
				else if (Recomp.TakePendingResume(34435638u))
				{
					step = 2;
				}
				else if (Recomp.TakePendingResume(34435644u))
				{
					step = 3;
				}
				else if (Recomp.TakePendingResume(34435652u))
				{
					step = 4;
				}
			}
			if (step == 0)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34435616u, 5, true);
				Recomp.NoteBlock(ctx, 34435620u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 34435620u);
				}
				uint sp = ctx.R13;
				uint addr = sp - 8;
				Memory.Write32(addr, ctx.R3);
				Memory.Write32(addr + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
				ctx.R13 = sp - 8;
				// Adding 0 copies R0 to R1 with ADDS-style flags: N and Z follow R0, while C and V
				// always come out false.
				uint arg = ctx.R0;
				uint arg2 = 0u;
				uint res = arg + arg2;
				ctx.N = ((int)res) < (int)0;
				ctx.Z = res == 0;
				ctx.C = res < arg;
				ctx.V = ((int)((arg ^ res) & (arg2 ^ res))) < 0;
				ctx.R1 = res;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34435656u);
				ctx.R0 = 34435609u;
				Scheduler.Cycles += CPUTiming.JumpCycles(33601528u, true);
				ctx.R14 = 34435631u;
				Recomp.PushActiveCall(34435630u);
				Funcs.FUN_0200B7F8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34435630u))
				{
					return;
				}
				step = 1;
			}
			if (step == 1)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34435616u, 2, true);
				uint lhs = ctx.R0;
				uint cmprhs = 2;
				uint val = lhs - cmprhs;
				ctx.N = ((int)val) < (int)0;
				ctx.Z = val == 0;
				ctx.C = lhs >= cmprhs;
				ctx.V = ((int)((lhs ^ cmprhs) & (lhs ^ val))) < 0;
				// A result of 2 goes straight to step 3; the second call happens only for other
				// results.
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34435644u, true);
					step = 3;
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(34435616u, 2, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(34435500u, true);
					ctx.R14 = 34435639u;
					Recomp.PushActiveCall(34435638u);
					Funcs.FUN_020D71AC(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34435638u))
					{
						return;
					}
					step = 2;
				}
			}
			if (step == 2)
			{
				// Sets R1 = 9 and R0 = base so the shared store in step 4 writes 9 to base+28.
				Scheduler.Cycles += CPUTiming.FetchCycles(34435616u, 3, true);
				uint opND24 = 9u;
				ctx.N = ((int)opND24) < (int)0;
				ctx.Z = opND24 == 0;
				ctx.R1 = opND24;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34435660u);
				ctx.R0 = 36156608u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34435652u, true);
				step = 4;
			}
			uint data;
			while (true)
			{
				// Step 3 falls through into the step 4 store with R1 = 3, so one pass saves the
				// old base+28 into base+44 and then sets base+28 to 3.
				if (step == 3)
				{
					Scheduler.Cycles += (CPUTiming.FetchCycles(34435616u, 2, true) + CPUTiming.FetchCycles(34435648u, 2, true));
					Scheduler.Cycles += CPUTiming.ReadWordCycles(34435660u);
					ctx.R0 = 36156608u;
					ctx.R1 = Loads.Word(ctx.R0 + 28);
					Memory.Write32(ctx.R0 + 44, ctx.R1);
					uint opND25 = 3u;
					ctx.N = ((int)opND25) < (int)0;
					ctx.Z = opND25 == 0;
					ctx.R1 = opND25;
				}
				// The store uses whatever R0 holds; on a resume straight into step 4, R0 is the
				// value already in the context.
				Scheduler.Cycles += (1 + CPUTiming.FetchCycles(34435648u, 2, true));
				Memory.Write32(ctx.R0 + 28, ctx.R1);
				uint sp2 = ctx.R13;
				uint addr2 = sp2;
				ctx.R3 = Memory.Read32(addr2);
				data = Memory.Read32(addr2 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
				ctx.R13 = sp2 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
				uint target = data & 0xFFFFFFFEu;
				// Targets inside this method restart a step: 34435644 runs step 3 again and
				// 34435652 runs step 4 again, each pass popping another frame; any other target
				// leaves the loop.
				if (target == lr)
				{
					ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((data & 1) << 5), 255);
					return;
				}
				if (target == 34435644u)
				{
					step = 3;
					continue;
				}
				if (target != 34435652u)
				{
					break;
				}
				step = 4;
			}
			// 34435622..34435663 covers this method, so any target there other than the two
			// handled steps throws.
			if ((data & 0xFFFFFFFEu) - 34435622 <= 41)
			{
				throw Recomp.JumpError("FUN_020D7224", 34435654u, data);
			}
			uint oldLR = ctx.R14;
			Recomp.IndirectJump(ctx, data);
			Recomp.TailJump(ctx, oldLR, lr);
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((data & 1) << 5), 255);
		}

		/// <summary>
		/// Reads the word at base+28 and, only when it equals 3, replaces it with the word at
		/// base+88, then returns through R14 with no stack use.
		/// </summary>
		public static void FUN_020D7250(RecompContext ctx)
		{
			Recomp.NoteEntry(34435664u);
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			// A pending resume at 34435676 skips the check and goes straight to the return.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34435676u))
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34435648u, 4, true);
				Recomp.NoteBlock(ctx, 34435664u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 34435664u);
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34435680u);
				ctx.R0 = 36156608u;
				ctx.R1 = Loads.Word(ctx.R0 + 28);
				uint lhs = ctx.R1;
				uint cmprhs = 3;
				uint val = lhs - cmprhs;
				ctx.N = ((int)val) < 0;
				ctx.Z = val == 0;
				ctx.C = lhs >= cmprhs;
				ctx.V = ((int)((lhs ^ cmprhs) & (lhs ^ val))) < 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34435676u, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(34435648u, 2, true);
					ctx.R1 = Loads.Word(ctx.R0 + 88);
					Memory.Write32(ctx.R0 + 28, ctx.R1);
				}
			}
			while (true)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34435648u, 1, true);
				uint data = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(data, (data & 1) != 0);
				if ((data & 0xFFFFFFFEu) != lr)
				{
					// 34435676 is the same return point that a resume uses, so the loop runs the
					// return again.
					if ((data & 0xFFFFFFFEu) == 34435676)
					{
						continue;
					}
					// Targets 34435666..34435683 lie inside this method and throw; for example
					// 34435670 gives 4.
					if ((data & 0xFFFFFFFEu) - 34435666 <= 17)
					{
						throw Recomp.JumpError("FUN_020D7250", 34435676u, data);
					}
					uint oldLR = ctx.R14;
					Recomp.IndirectJump(ctx, data);
					Recomp.TailJump(ctx, oldLR, lr);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1) << 5), 255);
		}
	}
}
