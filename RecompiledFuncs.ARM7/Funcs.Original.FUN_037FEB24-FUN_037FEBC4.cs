/*
 * Runs a group of ARM7 Thumb routines against a RecompContext register set, shared Memory and the
 * Scheduler cycle counter. FUN_037FEB24 pushes a 24-byte frame, calls FUN_037FE740 and keeps its
 * R0 in R6. When a halfword flag reads zero, it sets the flag, clears memory, calls three helpers
 * with 0x40000 and runs a countdown loop that writes a halfword and reads it back; after that, or
 * when the flag is already set, it passes R6 to FUN_037FE74C and pops the frame. static_1_037FEB76
 * and FUN_037FEB8E enter that body mid-loop and depend on the frame and registers the outer
 * routine built. FUN_037FEBB8 and FUN_037FEBC4 each branch to an address read from a fixed word,
 * and every method ends by comparing its final target with the caller's return address.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		///  ARM7  0x037feb24  entry: 0x037feb24  frame=24
		/// </summary>
		public static void FUN_037FEB24(RecompContext ctx)
		{
			Recomp.NoteEntry(0x037feb24u);
			// The caller's link register with the Thumb bit cleared; at exit, a popped target
			// equal to this is treated as a plain return, and anything else is dispatched as a
			// jump.
			var returnTarget = ctx.R14 & ~1u;

			// When a resume is pending, control jumps straight to the matching call site or loop
			// label, so the frame push and earlier steps are skipped and the stack must already
			// hold this routine's frame.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x037feb2au)) goto DynRet_0x037feb2a;
				if (Recomp.TakePendingResume(0x037feb46u)) goto L_0x037feb46;
				if (Recomp.TakePendingResume(0x037feb60u)) goto DynRet_0x037feb60;
				if (Recomp.TakePendingResume(0x037feb68u)) goto DynRet_0x037feb68;
				if (Recomp.TakePendingResume(0x037feb6eu)) goto DynRet_0x037feb6e;
				if (Recomp.TakePendingResume(0x037feb76u)) goto L_0x037feb76;
				if (Recomp.TakePendingResume(0x037feb82u)) goto DynRet_0x037feb82;
				if (Recomp.TakePendingResume(0x037feb8cu)) goto L_0x037feb8c;
				if (Recomp.TakePendingResume(0x037feb8eu)) goto L_0x037feb8e;
				if (Recomp.TakePendingResume(0x037feb92u)) goto L_0x037feb92;
				if (Recomp.TakePendingResume(0x037feb98u)) goto DynRet_0x037feb98;
			}

			Scheduler.Cycles += 0x6L;
			Recomp.NoteBlock(ctx, 0x037feb24u);
			// Each block charges its cycles first and services scheduled events once the counter
			// reaches NextEvent, so events can run between any two blocks.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037feb24u);


			// Pushes R3–R7 and LR as six words below the stack pointer. The lowest slot holds R3
			// and the highest holds LR, which is the order the exit code pops them back in.
			var addr_0x037feb24 = ctx.R13;
			Memory.Write32(addr_0x037feb24 - 0x18u, ctx.R3);
			Memory.Write32(addr_0x037feb24 - 0x14u, ctx.R4);
			Memory.Write32(addr_0x037feb24 - 0x10u, ctx.R5);
			Memory.Write32(addr_0x037feb24 - 0xCu, ctx.R6);
			Memory.Write32(addr_0x037feb24 - 0x8u, ctx.R7);
			Memory.Write32(addr_0x037feb24 - 0x4u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x037feb24 - 0x18u, 6);

			// The stack pointer drops only after all six stores, so every offset is taken from the
			// old value.
			ctx.R13 = addr_0x037feb24 - 24; // save
			Scheduler.Cycles += 4L; // MOV or logic instruction

			// Return addresses are stored with bit 0 set to mark a Thumb return, while the resume
			// bookkeeping uses the even address.
			ctx.R14 = 0x037feb2bu;
			Recomp.PushActiveCall(0x037feb2au);
			Funcs.FUN_037FE740(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot resume at this call site, the method returns
			// at once, leaving the frame on the stack and the remaining steps undone.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb2au))
			{
				return;
			}
			DynRet_0x037feb2a:;

			Scheduler.Cycles += 0xEL;
			// R6 keeps FUN_037FE740's result until the final call to FUN_037FE74C, so later steps
			// must not overwrite R6.
			ctx.R6 = ctx.R0;
			ctx.R0 = Loads.Word(0x037feba0u);
			ctx.R1 = Loads.Halfword(ctx.R0);
			var cond_0x037feb40 = ctx.R1;
			ctx.Z = cond_0x037feb40 == 0;
			// A nonzero flag halfword skips all setup and goes straight to the final call and
			// frame pop.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 0x4L;
				goto L_0x037feb92;
			}

			Scheduler.Cycles += 0x16L;
			ctx.R1 = 0x1u;
			// Setting the flag to 1 before any setup makes later calls take the skip path above.
			Memory.Write16(ctx.R0, (ushort)ctx.R1); // save\\ half

			ctx.R0 = 0xe3u;
			ctx.R3 = 0x0u;
			ctx.R1 = Loads.Word(0x037feba4u);
			// 0xE3 << 2 = 0x38C, so a zero word is stored at byte offset 0x38C from the base
			// loaded at 0x037feba4.
			ctx.R0 = ctx.R0 << 2;
			Memory.Write32(ctx.R1 + ctx.R0, ctx.R3);
			ctx.R0 = Loads.Word(0x037feba8u);
			ctx.R2 = ctx.R3;
			// Clearing loop: R2 and R3 both start at 0, and each pass stores R2 (zero) at R0 +
			// R3*4 and then increments R3.
			L_0x037feb46:;
			Scheduler.Cycles += 0xAL;
			Recomp.NoteBlock(ctx, 0x037feb46u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037feb46u);
			ctx.R1 = ctx.R3 << 2;
			ctx.R3 = ctx.R3 + 1;
			Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
			var cond_0x037feb5a = ctx.R3 - 0x20u;
			ctx.N = (int)cond_0x037feb5a < 0;
			ctx.V = (int)((ctx.R3 ^ 0x20u) & (ctx.R3 ^ cond_0x037feb5a)) < 0;
			// N != V after R3 − 0x20 is a signed less-than, so the loop runs for R3 = 0..31 and
			// clears 32 words, which is 128 bytes.
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += 0x4L;
				goto L_0x037feb46;
			}

			Scheduler.Cycles += 0x14L;
			ctx.R5 = 0x1u;
			ctx.R0 = Loads.Word(0x037febacu);
			ctx.R4 = Loads.Word(0x037febb0u);
			// 1 << 18 gives 0x40000, which is passed in R0 to each of the next three calls.
			ctx.R5 = ctx.R5 << 18;
			// R4 keeps this halfword address; the countdown loop later uses R4 − 4.
			Memory.Write16(ctx.R4, (ushort)ctx.R0); // save\\ half

			// Copies R5 into R0 and sets the flags from the result; the flag values are not read
			// before the call.
			var imm_0x037feb62 = 0x0u + ctx.R5;
			ctx.N = (int)imm_0x037feb62 < 0;
			ctx.Z = imm_0x037feb62 == 0;
			ctx.C = imm_0x037feb62 < ctx.R5;
			ctx.V = (int)((ctx.R5 ^ imm_0x037feb62) & (0x0u ^ imm_0x037feb62)) < 0;
			ctx.R0 = imm_0x037feb62;
			Scheduler.Cycles += 0x4L;


			ctx.R14 = 0x037feb61u;
			Recomp.PushActiveCall(0x037feb60u);
			Funcs.FUN_037FEBB8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb60u))
			{
				return;
			}
			DynRet_0x037feb60:;

			Scheduler.Cycles += 0xAL;
			// R1 is loaded from a fixed word just before FUN_037F82E0, and R0 again holds 0x40000.
			ctx.R1 = Loads.Word(0x037febb4u);
			var imm_0x037feb6c = ctx.R5 + 0x0u;
			ctx.N = (int)imm_0x037feb6c < 0;
			ctx.Z = imm_0x037feb6c == 0;
			ctx.C = imm_0x037feb6c < ctx.R5;
			ctx.V = (int)((ctx.R5 ^ imm_0x037feb6c) & (0x0u ^ imm_0x037feb6c)) < 0;
			ctx.R0 = imm_0x037feb6c;
			Scheduler.Cycles += 0x4L;


			ctx.R14 = 0x037feb69u;
			Recomp.PushActiveCall(0x037feb68u);
			Funcs.FUN_037F82E0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb68u))
			{
				return;
			}
			DynRet_0x037feb68:;

			Scheduler.Cycles += 0x6L;
			var imm_0x037feb84 = ctx.R5 + 0x0u;
			ctx.N = (int)imm_0x037feb84 < 0;
			ctx.Z = imm_0x037feb84 == 0;
			ctx.C = imm_0x037feb84 < ctx.R5;
			ctx.V = (int)((ctx.R5 ^ imm_0x037feb84) & (0x0u ^ imm_0x037feb84)) < 0;
			ctx.R0 = imm_0x037feb84;
			Scheduler.Cycles += 0x4L;


			// R5 still holds 0x40000 at this point because the earlier calls are expected to leave
			// it intact.
			ctx.R14 = 0x037feb6fu;
			Recomp.PushActiveCall(0x037feb6eu);
			Funcs.FUN_037F82EC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb6eu))
			{
				return;
			}
			DynRet_0x037feb6e:;

			Scheduler.Cycles += 0x8L;
			// Sets up the countdown: R5 starts at 8, R4 steps back to the previous halfword, and
			// R7 = 0xF masks the read-back value.
			ctx.R5 = 0x8u;
			ctx.R4 = ctx.R4 - 0x4u;
			ctx.R7 = 0xfu;

			Scheduler.Cycles += 0x4L;
			// Jumps to the test first; 8 passes it, so the first value written is 8 << 8 = 0x800.
			goto L_0x037feb8e;
			L_0x037feb76:;
			Scheduler.Cycles += 0xCL;
			Recomp.NoteBlock(ctx, 0x037feb76u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037feb76u);
			// Writes the counter into bits 8 and up of the halfword at R4.
			ctx.R0 = ctx.R5 << 8;
			Memory.Write16(ctx.R4, (ushort)ctx.R0); // save\\ half

			// 0xFA << 2 = 1000, which is passed in R0 to FUN_037FEBC4; C takes bit 30 of the
			// unshifted value.
			ctx.R0 = 0xfau;
			var shifted_0x037feb7e = ctx.R0 << 2;
			ctx.N = (int)shifted_0x037feb7e < 0;
			ctx.Z = shifted_0x037feb7e == 0;
			ctx.C = (ctx.R0 & 0x40000000) != 0;
			ctx.R0 = shifted_0x037feb7e;
			Scheduler.Cycles += 0x4L;
			ctx.R14 = 0x037feb83u;
			Recomp.PushActiveCall(0x037feb82u);
			Funcs.FUN_037FEBC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb82u))
			{
				return;
			}
			DynRet_0x037feb82:;

			Scheduler.Cycles += 0xAL;
			// Reads the halfword back and keeps the low four bits for comparison with the counter.
			ctx.R0 = Loads.Halfword(ctx.R4);
			ctx.R0 = ctx.R0 & ctx.R7;
			var cond_0x037feb88 = ctx.R0 - ctx.R5;
			ctx.Z = cond_0x037feb88 == 0;
			// On a match the counter simply steps down. On a mismatch R5 becomes 8, and the
			// decrement below turns it into 7, so the next value written is 0x700 rather than
			// 0x800.
			if (ctx.Z)
			{
				Scheduler.Cycles += 0x4L;
			}
			else
			{
				Scheduler.Cycles += 0x2L;
				ctx.R5 = 0x8u;
			}
			L_0x037feb8c:;

			Scheduler.Cycles += 0x2L;
			// Example: a match at R5 = 0 leaves R5 = −1, which fails the test and ends the loop.
			ctx.R5 = ctx.R5 - 0x1u;
			L_0x037feb8e:;
			Scheduler.Cycles += 0x4L;
			var cond_0x037feb80 = ctx.R5 - 0x0u;
			ctx.N = (int)cond_0x037feb80 < 0;
			ctx.V = (int)((ctx.R5 ^ 0x0u) & (ctx.R5 ^ cond_0x037feb80)) < 0;
			// N == V after R5 − 0 is a signed greater-or-equal, so the body runs while R5 ≥ 0.
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += 0x4L;
				goto L_0x037feb76;
			}

			L_0x037feb92:;
			Scheduler.Cycles += 0x6L;
			// Copies R6, the saved FUN_037FE740 result, into R0 as the argument for FUN_037FE74C.
			var imm_0x037feb9a = ctx.R6 + 0x0u;
			ctx.N = (int)imm_0x037feb9a < 0;
			ctx.Z = imm_0x037feb9a == 0;
			ctx.C = imm_0x037feb9a < ctx.R6;
			ctx.V = (int)((ctx.R6 ^ imm_0x037feb9a) & (0x0u ^ imm_0x037feb9a)) < 0;
			ctx.R0 = imm_0x037feb9a;
			Scheduler.Cycles += 0x4L;


			ctx.R14 = 0x037feb99u;
			Recomp.PushActiveCall(0x037feb98u);
			Funcs.FUN_037FE74C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb98u))
			{
				return;
			}
			DynRet_0x037feb98:;

			Scheduler.Cycles += 0xAL;
			// Pops R3–R7 from the frame and returns the cycles CPUTiming credits for the five-word
			// sequential load.
			var addr_0x037fec10 = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec10);
			ctx.R4 = Memory.Read32(addr_0x037fec10 + 0x4u);
			ctx.R5 = Memory.Read32(addr_0x037fec10 + 0x8u);
			ctx.R6 = Memory.Read32(addr_0x037fec10 + 0xCu);
			ctx.R7 = Memory.Read32(addr_0x037fec10 + 0x10u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x037fec10, 5);

			ctx.R13 = addr_0x037fec10 + 20; // restore
			// The sixth word, the pushed LR, is popped into R3 and becomes the branch target,
			// leaving R13 back at its value on entry.
			var addr_0x037fec1c = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec1c);
			ctx.R13 = addr_0x037fec1c + 4;
			var addr_0x037febc4 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x037febc4, (addr_0x037febc4 & 1u) != 0);
			// A target other than the caller's return address is handled as a jump rather than a
			// return.
			if ((addr_0x037febc4 & ~1u) != returnTarget)
			{
				var extractedLr = ctx.R14;
				// Targets that are labels in this method continue locally.
				switch (addr_0x037febc4 & ~1u)
				{
					case 0x037feb46u: goto L_0x037feb46;
					case 0x037feb76u: goto L_0x037feb76;
					case 0x037feb8cu: goto L_0x037feb8c;
					case 0x037feb8eu: goto L_0x037feb8e;
					case 0x037feb92u: goto L_0x037feb92;
				}
				// Any other target inside this routine's own range is not a valid entry and raises
				// a JumpError.
				if ((addr_0x037febc4 & ~1u) is >= 0x037feb26u and <= 0x037feb9du) throw Recomp.JumpError("FUN_037FEB24", 0x037feb9cu, addr_0x037febc4);
				// Targets outside the routine run through IndirectJump, and TailJump then uses the
				// link value captured before the jump and the original return target.
				Recomp.IndirectJump(ctx, addr_0x037febc4);
				Recomp.TailJump(ctx, extractedLr, returnTarget);
			}
			// Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((addr_0x037febc4 & 1u) << 5), 0xFF);

		}
		/// <summary>
		///  ARM7  0x037feb76  entry: 0x037feb76  frame=24
		/// </summary>
		public static void static_1_037FEB76(RecompContext ctx)
		{
			Recomp.NoteEntry(0x037feb76u);
			var returnTarget = ctx.R14 & ~1u;

			// Resume entries cover only the call sites and labels reachable from the loop body
			// onward.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x037feb82u)) goto DynRet_0x037feb82;
				if (Recomp.TakePendingResume(0x037feb8cu)) goto L_0x037feb8c;
				if (Recomp.TakePendingResume(0x037feb98u)) goto DynRet_0x037feb98;
			}

			// Enters at the loop body without pushing a frame. R4, R5, R6 and R7 must already hold
			// what FUN_037FEB24 set up, and the stack must hold its 24-byte frame, because the
			// exit pops that frame.
			L_0x037feb76:;
			Scheduler.Cycles += 0xCL;
			Recomp.NoteBlock(ctx, 0x037feb76u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037feb76u);
			ctx.R0 = ctx.R5 << 8;
			Memory.Write16(ctx.R4, (ushort)ctx.R0); // save\\ half

			ctx.R0 = 0xfau;
			var shifted_0x037feb7e = ctx.R0 << 2;
			ctx.N = (int)shifted_0x037feb7e < 0;
			ctx.Z = shifted_0x037feb7e == 0;
			ctx.C = (ctx.R0 & 0x40000000) != 0;
			ctx.R0 = shifted_0x037feb7e;
			Scheduler.Cycles += 0x4L;
			ctx.R14 = 0x037feb83u;
			Recomp.PushActiveCall(0x037feb82u);
			Funcs.FUN_037FEBC4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb82u))
			{
				return;
			}
			DynRet_0x037feb82:;

			Scheduler.Cycles += 0xAL;
			ctx.R0 = Loads.Halfword(ctx.R4);
			ctx.R0 = ctx.R0 & ctx.R7;
			var cond_0x037feb88 = ctx.R0 - ctx.R5;
			ctx.Z = cond_0x037feb88 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += 0x4L;
			}
			else
			{
				Scheduler.Cycles += 0x2L;
				ctx.R5 = 0x8u;
			}
			L_0x037feb8c:;

			// Here the decrement and the R5 ≥ 0 test are one block charging 6 cycles, which
			// matches the 2 + 4 charged on the separate path in FUN_037FEB24.
			Scheduler.Cycles += 0x6L;
			ctx.R5 = ctx.R5 - 0x1u;
			var cond_0x037feb80 = ctx.R5 - 0x0u;
			ctx.N = (int)cond_0x037feb80 < 0;
			ctx.V = (int)((ctx.R5 ^ 0x0u) & (ctx.R5 ^ cond_0x037feb80)) < 0;
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += 0x4L;
				goto L_0x037feb76;
			}

			Scheduler.Cycles += 0x6L;
			var imm_0x037feb9a = ctx.R6 + 0x0u;
			ctx.N = (int)imm_0x037feb9a < 0;
			ctx.Z = imm_0x037feb9a == 0;
			ctx.C = imm_0x037feb9a < ctx.R6;
			ctx.V = (int)((ctx.R6 ^ imm_0x037feb9a) & (0x0u ^ imm_0x037feb9a)) < 0;
			ctx.R0 = imm_0x037feb9a;
			Scheduler.Cycles += 0x4L;


			ctx.R14 = 0x037feb99u;
			Recomp.PushActiveCall(0x037feb98u);
			Funcs.FUN_037FE74C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb98u))
			{
				return;
			}
			DynRet_0x037feb98:;

			Scheduler.Cycles += 0xAL;
			var addr_0x037fec10 = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec10);
			ctx.R4 = Memory.Read32(addr_0x037fec10 + 0x4u);
			ctx.R5 = Memory.Read32(addr_0x037fec10 + 0x8u);
			ctx.R6 = Memory.Read32(addr_0x037fec10 + 0xCu);
			ctx.R7 = Memory.Read32(addr_0x037fec10 + 0x10u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x037fec10, 5);

			ctx.R13 = addr_0x037fec10 + 20; // restore
			var addr_0x037fec1c = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec1c);
			ctx.R13 = addr_0x037fec1c + 4;
			var addr_0x037febc4 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x037febc4, (addr_0x037febc4 & 1u) != 0);
			// Only the label at 0x037feb8c is a valid local jump target here; any other address in
			// this method's range raises a JumpError.
			if ((addr_0x037febc4 & ~1u) != returnTarget)
			{
				if ((addr_0x037febc4 & ~1u) == 0x037feb8cu) goto L_0x037feb8c;
				if ((addr_0x037febc4 & ~1u) is >= 0x037feb78u and <= 0x037feb9du) throw Recomp.JumpError("static_1_037FEB76", 0x037feb9cu, addr_0x037febc4);
				var extractedLr = ctx.R14;
				Recomp.IndirectJump(ctx, addr_0x037febc4);
				Recomp.TailJump(ctx, extractedLr, returnTarget);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((addr_0x037febc4 & 1u) << 5), 0xFF);

		}
		/// <summary>
		///  ARM7  0x037feb8e  entry: 0x037feb8e  frame=24
		/// </summary>
		public static void FUN_037FEB8E(RecompContext ctx)
		{
			Recomp.NoteEntry(0x037feb8eu);
			var returnTarget = ctx.R14 & ~1u;

			// The only resume point is after the call to FUN_037FE74C, which leads straight to the
			// frame pop.
			if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037feb98u)) goto DynRet_0x037feb98;

			Scheduler.Cycles += 0x4L;
			Recomp.NoteBlock(ctx, 0x037feb8eu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037feb8eu);
			// Enters at the countdown test; R5 decides whether the loop body still runs.
			var addr_0x037febca = ctx.R5;
			var cond_0x037febca = addr_0x037febca - 0x0u;
			ctx.N = (int)cond_0x037febca < 0;
			ctx.Z = cond_0x037febca == 0;
			ctx.C = addr_0x037febca >= 0x0u;
			ctx.V = (int)((addr_0x037febca ^ 0x0u) & (addr_0x037febca ^ cond_0x037febca)) < 0;
			// While R5 ≥ 0, the loop continues in static_1_037FEB76, which also pops the frame,
			// and this method only completes the tail jump.
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += 0x4L;
				var extractedLr_static_1_037FEB76 = ctx.R14;
				Funcs.static_1_037FEB76(ctx);
				Recomp.TailJump(ctx, extractedLr_static_1_037FEB76, returnTarget);
				return;
			}

			Scheduler.Cycles += 0x6L;
			// When R5 is negative, the loop is over, and this path makes the final FUN_037FE74C
			// call with the saved R6 and pops the frame itself.
			var imm_0x037feb9a = ctx.R6 + 0x0u;
			ctx.N = (int)imm_0x037feb9a < 0;
			ctx.Z = imm_0x037feb9a == 0;
			ctx.C = imm_0x037feb9a < ctx.R6;
			ctx.V = (int)((ctx.R6 ^ imm_0x037feb9a) & (0x0u ^ imm_0x037feb9a)) < 0;
			ctx.R0 = imm_0x037feb9a;
			Scheduler.Cycles += 0x4L;


			ctx.R14 = 0x037feb99u;
			Recomp.PushActiveCall(0x037feb98u);
			Funcs.FUN_037FE74C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037feb98u))
			{
				return;
			}
			DynRet_0x037feb98:;

			Scheduler.Cycles += 0xAL;
			var addr_0x037fec10 = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec10);
			ctx.R4 = Memory.Read32(addr_0x037fec10 + 0x4u);
			ctx.R5 = Memory.Read32(addr_0x037fec10 + 0x8u);
			ctx.R6 = Memory.Read32(addr_0x037fec10 + 0xCu);
			ctx.R7 = Memory.Read32(addr_0x037fec10 + 0x10u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x037fec10, 5);

			ctx.R13 = addr_0x037fec10 + 20; // restore
			var addr_0x037fec1c = ctx.R13;
			ctx.R3 = Memory.Read32(addr_0x037fec1c);
			ctx.R13 = addr_0x037fec1c + 4;
			var addr_0x037febc8 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x037febc8, (addr_0x037febc8 & 1u) != 0);
			if ((addr_0x037febc8 & ~1u) != returnTarget)
			{
				if ((addr_0x037febc8 & ~1u) is >= 0x037feb90u and <= 0x037feb9du) throw Recomp.JumpError("FUN_037FEB8E", 0x037feb9cu, addr_0x037febc8);
				var extractedLr = ctx.R14;
				Recomp.IndirectJump(ctx, addr_0x037febc8);
				Recomp.TailJump(ctx, extractedLr, returnTarget);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((addr_0x037febc8 & 1u) << 5), 0xFF);

		}
		/// <summary>
		///  ARM7  0x037febb8  entry: 0x037febb8
		/// </summary>
		public static void FUN_037FEBB8(RecompContext ctx)
		{
			Recomp.NoteEntry(0x037febb8u);
			var returnTarget = ctx.R14 & ~1u;

			// The entry block's cycles are charged only on a fresh entry, not when resuming at
			// 0x037febbc.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037febbcu))
			{
				Scheduler.Cycles += 0x2L;
				Recomp.NoteBlock(ctx, 0x037febb8u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037febb8u);
				Scheduler.Cycles += 0x4L;
			}

			// Branches to the address stored in the word at 0x037febc0, reloading it each time
			// round.
			while (true)
			{
				Scheduler.Cycles += 0x4L;
				var addr_0x037febc0 = Loads.Word(0x037febc0u);
				Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x037febc0, false);
				// A target equal to the caller's return address ends the loop, and the Thumb bit
				// is then taken from R14.
				if ((addr_0x037febc0 & ~1u) != returnTarget)
				{
					// A target pointing back at this routine's own branch repeats the load and
					// branch.
					if ((addr_0x037febc0 & ~1u) == 0x037febbcu)
					{
						continue;
					}
					// Any other address inside this short routine is rejected with a JumpError.
					if ((addr_0x037febc0 & ~1u) is >= 0x037febbau and <= 0x037febbfu) throw Recomp.JumpError("FUN_037FEBB8", 0x037febbcu, addr_0x037febc0);
					var extractedLr = ctx.R14;
					// Other targets are run as an indirect jump, after which TailJump returns
					// through the caller's link value.
					Recomp.IndirectJump(ctx, addr_0x037febc0);
					Recomp.TailJump(ctx, extractedLr, returnTarget);
				}
				break;
			}

			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
		/// <summary>
		///  ARM7  0x037febc4  entry: 0x037febc4
		/// </summary>
		public static void FUN_037FEBC4(RecompContext ctx)
		{
			Recomp.NoteEntry(0x037febc4u);
			var returnTarget = ctx.R14 & ~1u;

			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037febc8u))
			{
				Scheduler.Cycles += 0x2L;
				Recomp.NoteBlock(ctx, 0x037febc4u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037febc4u);
				Scheduler.Cycles += 0x4L;
			}

			while (true)
			{
				Scheduler.Cycles += 0x4L;
				// Same pattern as FUN_037FEBB8, with the branch address read from the word at
				// 0x037febcc; R0 reaches the target unchanged.
				var addr_0x037febcc = Loads.Word(0x037febccu);
				Scheduler.Cycles += CPUTiming.JumpCycles(addr_0x037febcc, false);
				if ((addr_0x037febcc & ~1u) != returnTarget)
				{
					if ((addr_0x037febcc & ~1u) == 0x037febc8u)
					{
						continue;
					}
					// Only 0x037febc8 re-runs the branch here; other addresses from 0x037febc6 to
					// 0x037febcb raise a JumpError.
					if ((addr_0x037febcc & ~1u) is >= 0x037febc6u and <= 0x037febcbu) throw Recomp.JumpError("FUN_037FEBC4", 0x037febc8u, addr_0x037febcc);
					var extractedLr = ctx.R14;
					Recomp.IndirectJump(ctx, addr_0x037febcc);
					Recomp.TailJump(ctx, extractedLr, returnTarget);
				}
				break;
			}

			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);

		}
	}
}
