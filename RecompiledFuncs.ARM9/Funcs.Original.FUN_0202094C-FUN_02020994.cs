/*
 * Seven routines that work on the shared RecompContext registers, add their modeled cost to
 * Scheduler.Cycles and run any due scheduler events before their own work. Three return a word
 * read from a structure whose pointer is stored at a fixed global. Three store zero at a
 * caller-supplied base in R2 plus an offset. The last aligns a region, takes a 16-byte header off
 * it and chains three external calls. Each exits by comparing LR with the return address captured
 * at entry; a mismatch either raises a jump error or passes control to IndirectJump and TailJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Returns in R0 the word at offset 0x84 of the structure whose address is stored at
		/// 0x0211FA4C; the next two routines repeat this with offsets 0x88 and 0x8C.
		/// </summary>
		public static void FUN_0202094C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0202094Cu);
			// Captured before any work so the exit can tell a plain return from a redirected one;
			// bit 0 is the Thumb marker and is masked off.
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020940u, 5, true);
			Recomp.NoteBlock(ctx, 0x0202094Cu);
			// Due events run at block entry, before the loads, so anything they change is seen by
			// this block.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0202094Cu);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020958u);
			ctx.R0 = 0x0211FA4Cu;
			// The first of two dependent loads: this one fetches the structure pointer and the
			// load after the add fetches the field.
			ctx.R0 = Loads.Word(ctx.R0);
			var baseAddress = ctx.R0;
			var offset = 0x00000084u;
			var sum = baseAddress + offset;
			// Flags follow an ADDS: for example, base 0xFFFFFF80 plus 0x84 wraps to 0x4, so C is
			// set and Z is clear; V is set only when both operands share a sign that the result
			// lacks.
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R0 = sum;
			ctx.R0 = Loads.Word(ctx.R0);
			var pL8 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pL8, ((pL8 & 0x1u) != 0));
			// A return to the address captured at entry skips the redirect path and only updates
			// the CPSR.
			if ((pL8 & ~0x1u) != returnAddress) {
				// Unsigned subtraction makes this a range test: targets 0x0202094E through
				// 0x0202095B lie inside this routine past its entry and raise JumpError, while
				// lower addresses wrap to large values and fall through to IndirectJump.
				if (((pL8 & ~0x1u) - 0x0202094Eu) <= 13u)
					throw Recomp.JumpError(nameof(FUN_0202094C), 0x02020954u, pL8);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pL8);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			// Copies bit 0 of LR into CPSR bit 5, the Thumb state bit, as a BX return would.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		/// <summary>
		/// Same pattern as FUN_0202094C, reading offset 0x88 instead.
		/// </summary>
		public static void FUN_0202095C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0202095Cu);
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020940u, 2, true) + CPUTiming.FetchCycles(0x02020960u, 3, true);
			Recomp.NoteBlock(ctx, 0x0202095Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0202095Cu);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020968u);
			ctx.R0 = 0x0211FA4Cu;
			ctx.R0 = Loads.Word(ctx.R0);
			var baseAddress = ctx.R0;
			var offset = 0x00000088u;
			var sum = baseAddress + offset;
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R0 = sum;
			ctx.R0 = Loads.Word(ctx.R0);
			var pLC = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pLC, ((pLC & 0x1u) != 0));
			if ((pLC & ~0x1u) != returnAddress) {
				if (((pLC & ~0x1u) - 0x0202095Eu) <= 13u)
					throw Recomp.JumpError(nameof(FUN_0202095C), 0x02020964u, pLC);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pLC);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		/// <summary>
		/// Same pattern as FUN_0202094C, reading offset 0x8C instead.
		/// </summary>
		public static void FUN_0202096C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0202096Cu);
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020960u, 5, true);
			Recomp.NoteBlock(ctx, 0x0202096Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0202096Cu);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020978u);
			ctx.R0 = 0x0211FA4Cu;
			ctx.R0 = Loads.Word(ctx.R0);
			var baseAddress = ctx.R0;
			var offset = 0x0000008Cu;
			var sum = baseAddress + offset;
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R0 = sum;
			ctx.R0 = Loads.Word(ctx.R0);
			var pBC = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pBC, ((pBC & 0x1u) != 0));
			if ((pBC & ~0x1u) != returnAddress) {
				if (((pBC & ~0x1u) - 0x0202096Eu) <= 13u)
					throw Recomp.JumpError(nameof(FUN_0202096C), 0x02020974u, pBC);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pBC);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		/// <summary>
		/// Stores zero at R2 + 0x98 and leaves R2 pointing at that word, with R0 = 0; R2 must hold
		/// a valid base on entry. The next two routines repeat this with offsets 0x90 and 0x94.
		/// </summary>
		public static void FUN_0202097C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0202097Cu);
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020960u, 2, true) + CPUTiming.FetchCycles(0x02020980u, 2, true);
			Recomp.NoteBlock(ctx, 0x0202097Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0202097Cu);
			ctx.R0 = 0x00000000u;
			var baseAddress = ctx.R2;
			var offset = 0x00000098u;
			var sum = baseAddress + offset;
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R2 = sum;
			Memory.Write32(ctx.R2, ctx.R0);
			var pCA = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pCA, ((pCA & 0x1u) != 0));
			if ((pCA & ~0x1u) != returnAddress) {
				// The range is narrower because the body is shorter: only targets 0x0202097E
				// through 0x02020983 are in-routine errors.
				if (((pCA & ~0x1u) - 0x0202097Eu) <= 5u)
					throw Recomp.JumpError(nameof(FUN_0202097C), 0x02020982u, pCA);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pCA);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		public static void FUN_02020984(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02020984u);
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020980u, 4, true);
			Recomp.NoteBlock(ctx, 0x02020984u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x02020984u);
			ctx.R0 = 0x00000000u;
			var baseAddress = ctx.R2;
			var offset = 0x00000090u;
			var sum = baseAddress + offset;
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R2 = sum;
			Memory.Write32(ctx.R2, ctx.R0);
			var pCE = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pCE, ((pCE & 0x1u) != 0));
			if ((pCE & ~0x1u) != returnAddress) {
				if (((pCE & ~0x1u) - 0x02020986u) <= 5u)
					throw Recomp.JumpError(nameof(FUN_02020984), 0x0202098Au, pCE);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pCE);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		public static void FUN_0202098C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0202098Cu);
			var returnAddress = ctx.R14 & ~0x1u;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02020980u, 4, true);
			Recomp.NoteBlock(ctx, 0x0202098Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0202098Cu);
			ctx.R0 = 0x00000000u;
			var baseAddress = ctx.R2;
			var offset = 0x00000094u;
			var sum = baseAddress + offset;
			ctx.N = (int)sum < 0;
			ctx.Z = sum == 0u;
			ctx.C = sum < baseAddress;
			ctx.V = (int)((baseAddress ^ sum) & (offset ^ sum)) < 0;
			ctx.R2 = sum;
			Memory.Write32(ctx.R2, ctx.R0);
			var pCE = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(pCE, ((pCE & 0x1u) != 0));
			if ((pCE & ~0x1u) != returnAddress) {
				if (((pCE & ~0x1u) - 0x0202098Eu) <= 5u)
					throw Recomp.JumpError(nameof(FUN_0202098C), 0x02020992u, pCE);
				var LR = ctx.R14;
				Recomp.IndirectJump(ctx, pCE);
				Recomp.TailJump(ctx, LR, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
		}

		public static void FUN_02020994(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02020994u);
			var returnAddress = ctx.R14 & ~0x1u;

			// Models a flag-setting add. With zero as right it copies a register while setting N
			// and Z from the value and clearing C and V, since left + 0 never carries or
			// overflows.
			static uint AddWithFlags(RecompContext context, uint left, uint right)
			{
				var result = left + right;
				context.N = (int)result < 0;
				context.Z = result == 0u;
				context.C = result < left;
				context.V = (int)((left ^ result) & (right ^ result)) < 0;
				return result;
			}

			// Undoes the prologue push: restores R4 to R6, takes the saved LR as the branch target
			// and releases the 16-byte frame. Returns 0 to end the dispatch loop, or a block
			// address when the popped target is one of four known blocks in this routine, so the
			// loop continues there.
			uint PopAndReturn(uint errorAddress)
			{
				var stackPointer = ctx.R13;
				ctx.R4 = Memory.Read32(stackPointer);
				ctx.R5 = Memory.Read32(stackPointer + 4u);
				ctx.R6 = Memory.Read32(stackPointer + 8u);
				var target = Memory.Read32(stackPointer + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 4, false);
				ctx.R13 = stackPointer + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 0x1u) != 0));
				var alignedTarget = target & ~0x1u;
				if (alignedTarget != returnAddress) {
					switch (alignedTarget) {
						case 0x020209A6u:
						case 0x020209B0u:
						case 0x020209C6u:
						case 0x020209DCu:
							return alignedTarget;
					}
					// Any other target from 0x02020996 through 0x020209DF lies inside this routine
					// and cannot be entered, so JumpError reports it with the caller-supplied
					// instruction address.
					if ((alignedTarget - 0x02020996u) <= 73u)
						throw Recomp.JumpError(nameof(FUN_02020994), errorAddress, target);
					var LR = ctx.R14;
					Recomp.IndirectJump(ctx, target);
					Recomp.TailJump(ctx, LR, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 0x1u) << 5), 0xFF);
				return 0u;
			}

			// Holds the guest address of the next basic block to run; 0 ends the loop.
			var block = 0x02020994u;
			// When an unwind left a resume request, the first listed block address that matches is
			// claimed and the loop starts there instead of at the prologue.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020209A6u))
					block = 0x020209A6u;
				else if (Recomp.TakePendingResume(0x020209B0u))
					block = 0x020209B0u;
				else if (Recomp.TakePendingResume(0x020209BEu))
					block = 0x020209BEu;
				else if (Recomp.TakePendingResume(0x020209C6u))
					block = 0x020209C6u;
				else if (Recomp.TakePendingResume(0x020209CEu))
					block = 0x020209CEu;
				else if (Recomp.TakePendingResume(0x020209D8u))
					block = 0x020209D8u;
				else if (Recomp.TakePendingResume(0x020209DCu))
					block = 0x020209DCu;
			}

			while (block != 0u) {
				switch (block) {
					case 0x02020994u: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x02020980u, 6, true) + CPUTiming.FetchCycles(0x020209A0u, 1, true);
						Recomp.NoteBlock(ctx, 0x02020994u);
						if (Scheduler.Cycles >= Scheduler.NextEvent)
							Recomp.HandleEvents(ctx, 0x02020994u);
						// The prologue stores R4, R5, R6 and LR in a 16-byte frame below SP, with
						// R4 at the lowest address; this layout matches the reads in PopAndReturn.
						var stackPointer = ctx.R13;
						var frame = stackPointer - 16u;
						Memory.Write32(frame, ctx.R4);
						Memory.Write32(frame + 4u, ctx.R5);
						Memory.Write32(frame + 8u, ctx.R6);
						Memory.Write32(frame + 12u, ctx.R14);
						Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
						ctx.R13 = stackPointer - 16u;
						// R2 becomes the end (start + length) and R5 the start rounded up to a
						// multiple of 4. For example, R0 = 0x1001 and R1 = 0x40 give R2 = 0x1041
						// and R5 = 0x1004.
						ctx.R2 = ctx.R0 + ctx.R1;
						ctx.R1 = 0x00000003;
						ctx.R5 = ctx.R0 + 0x00000003u;
						ctx.R5 &= ~ctx.R1;
						var left = ctx.R5;
						var right = ctx.R2;
						var difference = left - right;
						ctx.Z = difference == 0u;
						ctx.C = left >= right;
						ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
						// Unsigned lower-or-same test: work continues while R5 <= R2. With R0 =
						// 0x1001 and R1 = 1, R5 = 0x1004 exceeds R2 = 0x1002, so the routine
						// returns 0.
						if (!ctx.C || ctx.Z) {
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020209A6u, true);
							block = 0x020209A6u;
						}
						else {
							Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020209A0u, 2, true);
							ctx.N = false;
							ctx.Z = true;
							ctx.R0 = 0x00000000;
							block = PopAndReturn(0x020209A4u);
						}
						break;
					}
					case 0x020209A6u: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209A0u, 3, true);
						// This is the size left after alignment; in the first example 0x1041 -
						// 0x1004 = 0x3D. Sizes under 16 return 0.
						ctx.R1 = ctx.R2 - ctx.R5;
						var size = ctx.R1;
						var minimum = 0x00000010u;
						var difference = size - minimum;
						ctx.C = size >= minimum;
						ctx.V = (int)((size ^ minimum) & (size ^ difference)) < 0;
						if (ctx.C) {
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020209B0u, true);
							block = 0x020209B0u;
						}
						else {
							Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020209A0u, 2, true);
							ctx.N = false;
							ctx.Z = true;
							ctx.R0 = 0x00000000;
							block = PopAndReturn(0x020209AEu);
						}
						break;
					}
					case 0x020209B0u: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209A0u, 7, true);
						// The call receives the region after a 16-byte header (R0 = R5 + 16, R1 =
						// size - 16, which is 0x2D in the example) with R2 = 0. R6 is zeroed to
						// serve as the failure return value.
						ctx.R0 = ctx.R5;
						ctx.R0 += 0x00000010;
						var size = ctx.R1;
						var header = 0x00000010u;
						var remaining = size - header;
						ctx.C = size >= header;
						ctx.V = (int)((size ^ header) & (size ^ remaining)) < 0;
						ctx.R1 = remaining;
						ctx.R2 = 0x00000000;
						ctx.N = false;
						ctx.Z = true;
						ctx.R6 = 0x00000000;
						Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B484u, true);
						// LR receives the odd, Thumb-marked call-site address. PushActiveCall
						// records 0x020209BE so an unwind can re-enter there through the
						// pending-resume path.
						ctx.R14 = 0x020209BFu;
						Recomp.PushActiveCall(0x020209BEu);
						Funcs.FUN_0201B484(ctx);
						Recomp.PopActiveCall();
						// If an unwind is in progress and this frame is not where it resumes, the
						// routine leaves at once without popping its stack frame.
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020209BEu))
							return;
						block = 0x020209BEu;
						break;
					}
					case 0x020209BEu: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209A0u, 1, true) + CPUTiming.FetchCycles(0x020209C0u, 1, true);
						// The first call's result is kept in R4. If it is zero, the routine
						// returns R6, which is 0.
						var r0 = ctx.R0;
						ctx.Z = r0 == 0u;
						ctx.R4 = r0;
						if (!ctx.Z) {
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020209C6u, true);
							block = 0x020209C6u;
						}
						else {
							Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020209C0u, 2, true);
							ctx.R0 = AddWithFlags(ctx, ctx.R6, 0x00000000u);
							block = PopAndReturn(0x020209C4u);
						}
						break;
					}
					case 0x020209C6u: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209C0u, 4, true);
						// The second call receives the aligned start in R0 and the first call's
						// result in R1.
						ctx.R0 = ctx.R5;
						ctx.R1 = AddWithFlags(ctx, ctx.R4, 0x00000000u);
						Scheduler.Cycles += CPUTiming.JumpCycles(0x02020B9Cu, true);
						ctx.R14 = 0x020209CFu;
						Recomp.PushActiveCall(0x020209CEu);
						Funcs.FUN_02020B9C(ctx);
						Recomp.PopActiveCall();
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020209CEu))
							return;
						block = 0x020209CEu;
						break;
					}
					case 0x020209CEu: {
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209C0u, 2, true);
						// A nonzero result returns R5, the aligned start. A zero result first
						// passes R4 to FUN_0201B4A4 and then returns 0.
						ctx.Z = ctx.R0 == 0u;
						if (!ctx.Z) {
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020209DCu, true);
							block = 0x020209DCu;
							break;
						}
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020209C0u, 3, true);
						ctx.R0 = AddWithFlags(ctx, ctx.R4, 0x00000000u);
						Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B4A4u, true);
						ctx.R14 = 0x020209D9u;
						Recomp.PushActiveCall(0x020209D8u);
						Funcs.FUN_0201B4A4(ctx);
						Recomp.PopActiveCall();
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020209D8u))
							return;
						block = 0x020209D8u;
						break;
					}
					case 0x020209D8u: {
						Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020209C0u, 2, true);
						// R6 is still the zero set before the first call, so this path reports
						// failure.
						ctx.R0 = AddWithFlags(ctx, ctx.R6, 0x00000000u);
						block = PopAndReturn(0x020209DAu);
						break;
					}
					case 0x020209DCu: {
						Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020209C0u, 2, true);
						// Success path: the aligned start, not the first call's result, is
						// returned in R0.
						ctx.R0 = AddWithFlags(ctx, ctx.R5, 0x00000000u);
						block = PopAndReturn(0x020209DEu);
						break;
					}
				}
			}
		}

	}
}
