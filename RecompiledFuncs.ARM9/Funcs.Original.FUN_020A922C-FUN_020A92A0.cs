/*
 * Two routines run on an emulated ARM register context (ctx), with stack and heap held in emulated
 * memory, and charge every block's fetch, jump and load/store cost to Scheduler.Cycles. Each
 * method saves registers on the emulated stack, does its work and pops the saved link value. If
 * that value is the caller's return address, it sets the Thumb bit; otherwise it jumps to an
 * internal label or passes control on through IndirectJump and TailJump. The first method walks an
 * array of 8-byte entries and appends each entry into another object's array through helper calls.
 * The second searches an array of 20-byte records for the Nth one whose range contains a key,
 * calls a helper for it and returns a derived pointer, or 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Copies R6 = [R1+0x1C] eight-byte entries from the array at [R1+0x18] onto the end of the
		/// array at [R0+0x18], whose count is [R0+0x1C]. Index R4 runs from 0 while it is below R6
		/// as a signed number.
		/// </summary>
		public static void FUN_020A922C(RecompContext ctx) {
			Recomp.NoteEntry(0x020A922C);
			// Bit 0 only marks Thumb state, so it is masked off before the popped return target is
			// compared with this address.
			uint lr_return = ctx.R14 & ~1u;
			// After an unwind, execution resumes at the label that matches the recorded address
			// instead of rerunning the prologue, so each call-return point and loop head needs its
			// own label here.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020A924C)) goto L0;
				if (Recomp.TakePendingResume(0x020A926A)) goto L1;
				if (Recomp.TakePendingResume(0x020A927A)) goto L2;
				if (Recomp.TakePendingResume(0x020A9290)) goto L3;
				if (Recomp.TakePendingResume(0x020A9296)) goto L4;
				if (Recomp.TakePendingResume(0x020A9298)) goto L5;
				if (Recomp.TakePendingResume(0x020A929C)) goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9220, 7, true);
			Recomp.NoteBlock(ctx, 0x020A922C);
			// Pending scheduler events are serviced at block entry, before any guest state changes
			// in this block.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A922C);
			uint var_R13_282 = ctx.R13;
			uint addr_278 = var_R13_282 - 24;
			// Pushes R3-R7 and LR below the old stack pointer, then reserves 16 more bytes: [sp]
			// holds the source object, [sp+4] holds the destination plus 24 and [sp+8..15] holds a
			// copy of the current entry.
			Memory.Write32(addr_278, ctx.R3);
			Memory.Write32(addr_278 + 0x4u, ctx.R4);
			Memory.Write32(addr_278 + 0x8u, ctx.R5);
			Memory.Write32(addr_278 + 0xCu, ctx.R6);
			Memory.Write32(addr_278 + 0x10u, ctx.R7);
			Memory.Write32(addr_278 + 0x14u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_278, 6, true);
			ctx.R13 = var_R13_282 - 24;
			ctx.R13 -= 16;
			ctx.R6 = Word(ctx.R1 + 0x1C);
			ctx.R5 = ctx.R0;
			Memory.Write32(ctx.R13, ctx.R1);
			var op_289 = ctx.R6;
			var op_291 = 0;
			uint result_293 = op_289 - (uint)op_291;
			ctx.N = (result_293 & 0x80000000) != 0;
			ctx.Z = result_293 == 0;
			ctx.C = op_289 >= (uint)op_291;
			ctx.V = false;
			// An empty source array skips straight to the epilogue, leaving the destination
			// unchanged.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A929C, true);
				goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9220, 3, true);
			ctx.R4 = 0;
			var op_300 = ctx.R6;
			uint op_301 = 0;
			uint result_303 = op_300 - op_301;
			ctx.N = (result_303 & 0x80000000) != 0;
			ctx.Z = result_303 == 0;
			ctx.C = op_300 >= op_301;
			ctx.V = false;
			// V is cleared, so this is a signed "count <= 0" test. A count with the top bit set,
			// such as 0x80000000, copies nothing.
			if (ctx.Z || ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A929C, true);
				goto L6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9240, 6, true);
			Memory.Write32(ctx.R13 + 4U, ctx.R0);
			ctx.R0 = ctx.R0 + 24;
			// R7 ends up as R5+28, which is the same word as the destination count [R5+0x1C]. It
			// is read through R7 and through R5 below.
			ctx.R7 = ctx.R5;
			Memory.Write32(ctx.R13 + 4U, ctx.R0);
			ctx.R7 += 28;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9298, true);
			goto L5;
			L0:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9240, 10, true) + CPUTiming.FetchCycles(0x020A9260, 2, true);
			Recomp.NoteBlock(ctx, 0x020A924C);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A924C);
			ctx.R0 = Word(ctx.R13);
			// Entry address is base + index*8. With index 2 and base 0x1000, the entry is at
			// 0x1010 and its words are read from 0x1010 and 0x1014.
			ctx.R1 = ctx.R4 << 3;
			ctx.R2 = Word(ctx.R0 + 0x18);
			ctx.R0 = ctx.R2 + ctx.R1;
			ctx.R1 = Word(ctx.R2 + ctx.R1);
			ctx.R2 = 0x00000002;
			Memory.Write32(ctx.R13 + 8U, ctx.R1);
			ctx.R0 = Word(ctx.R0 + 0x4);
			ctx.R2 = ctx.R2 << 26;
			Memory.Write32(ctx.R13 + 12U, ctx.R0);
			// Tests bit 27 of the entry's first word (2 << 26 = 0x08000000). When the bit is set,
			// the second word is used as an address and the word at its offset 4 is incremented
			// before the entry is copied.
			var op_347 = ctx.R1;
			uint op_348 = ctx.R2;
			uint result_349 = op_347 & op_348;
			ctx.Z = result_349 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A926A, true);
			}
			else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9260, 3, true);
				ctx.R1 = Word(ctx.R0 + 0x4);
				ctx.R1 = ctx.R1 + 1;
				Memory.Write32(ctx.R0 + 0x4U, ctx.R1);
			}
			L1:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9260, 4, true);
			// The helper runs only while the value at [R5+0x20] is not above the count (unsigned).
			// It receives R5+24 and twice the current count, so a count of 5 passes 10.
			ctx.R1 = Word(ctx.R5 + 0x1C);
			ctx.R0 = Word(ctx.R5 + 0x20);
			var op_353 = ctx.R0;
			var op_354 = ctx.R1;
			uint result_355 = op_353 - (uint)op_354;
			ctx.Z = result_355 == 0;
			ctx.C = op_353 >= (uint)op_354;
			ctx.V = ((op_353 ^ op_354) & (op_353 ^ result_355) & 0x80000000) != 0;
			if (ctx.C && !ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A927A, true);
			}
			else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9260, 4, true);
				ctx.R0 = Word(ctx.R13 + 0x4);
				var op_365 = ctx.R1;
				var op_366 = 1;
				uint result_367 = op_365 << op_366;
				ctx.N = (result_367 & 0x80000000) != 0;
				ctx.Z = result_367 == 0;
				ctx.C = (ctx.R1 & 0x80000000) > 0;
				ctx.R1 = result_367;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46C8, true);
				ctx.R14 = 0x020A927B;
				Recomp.PushActiveCall(0x020A927A);
				Funcs.FUN_020A46C8(ctx);
				Recomp.PopActiveCall();
				// If the callee started an unwind that this method cannot resume, the method
				// returns at once and leaves the restore to the unwinding code.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A927A)) return;
			}
			L2:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9260, 3, true) + CPUTiming.FetchCycles(0x020A9280, 5, true);
			// The count is increased before the slot is filled, but the slot address uses the
			// count read before the increase. With old count 3 and base 0x2000, the slot is
			// 0x2018.
			ctx.R1 = Word(ctx.R7);
			ctx.R0 = Word(ctx.R5 + 0x1C);
			ctx.R1 = ctx.R1 + 1;
			Memory.Write32(ctx.R7, ctx.R1);
			ctx.R1 = Word(ctx.R5 + 0x18);
			var op_378 = 0x00000003;
			ctx.R0 = ctx.R0 << op_378;
			var op_379 = ctx.R1;
			var op_380 = ctx.R0;
			uint result_381 = op_379 + op_380;
			ctx.N = (result_381 & 0x80000000) != 0;
			ctx.Z = result_381 == 0;
			ctx.C = result_381 < op_379;
			ctx.V = ((op_379 ^ result_381) & (op_380 ^ result_381) & 0x80000000) != 0;
			ctx.R0 = result_381;
			// A zero slot address skips the store helper; the second helper below still runs on
			// the stack copy.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9290, true);
			}
			else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9280, 3, true);
				// Passes the slot address in R0 and the address of the stack copy in R1.
				ctx.R1 = ctx.R13 + 0x8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46E4, true);
				ctx.R14 = 0x020A9291;
				Recomp.PushActiveCall(0x020A9290);
				Funcs.FUN_020A46E4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9290)) return;
			}
			L3:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9280, 3, true);
			// Runs on the stack copy after every entry, whether or not it was stored.
			ctx.R0 = ctx.R13 + 0x8u;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
			ctx.R14 = 0x020A9297;
			Recomp.PushActiveCall(0x020A9296);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9296)) return;
			L4:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9280, 1, true);
			ctx.R4 = ctx.R4 + 1;
			L5:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9280, 2, true);
			var op_387 = ctx.R4;
			var op_388 = ctx.R6;
			uint result_389 = op_387 - (uint)op_388;
			ctx.N = (result_389 & 0x80000000) != 0;
			ctx.Z = result_389 == 0;
			ctx.C = op_387 >= (uint)op_388;
			ctx.V = ((op_387 ^ op_388) & (op_387 ^ result_389) & 0x80000000) != 0;
			// Signed "index < count" test. V covers overflow, so it matches the signed check made
			// before the loop.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A924C, true);
				goto L0;
			}
			L6:;
			// Frees the 16-byte scratch area, restores R3-R7 and takes the saved LR as the jump
			// target.
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9280, 2, true);
			ctx.R13 += 16;
			var addr_391 = ctx.R13;
			ctx.R3 = Memory.Read32(addr_391);
			ctx.R4 = Memory.Read32(addr_391 + 4u);
			ctx.R5 = Memory.Read32(addr_391 + 8u);
			ctx.R6 = Memory.Read32(addr_391 + 12u);
			ctx.R7 = Memory.Read32(addr_391 + 16u);
			var target_399 = Memory.Read32(addr_391 + 20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_391, 6, false);
			ctx.R13 += 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(target_399, (target_399 & 1) != 0);
			var addr_393 = target_399;
			// The usual path: the target equals the caller's return address, so the method just
			// falls through to set the Thumb bit.
			if (((uint)addr_393 & ~1u) == lr_return) goto L7;
			switch (addr_393 & ~1u) {
				case 0x020A924C:
					goto L0;
				case 0x020A926A:
					goto L1;
				case 0x020A927A:
					goto L2;
				case 0x020A9290:
					goto L3;
				case 0x020A9298:
					goto L5;
				case 0x020A929C:
					goto L6;
			}
			// Unsigned wrap makes this a single range check: any target from 0x020A922E through
			// 0x020A929F that is not a known label throws. Targets outside that range are handed
			// to IndirectJump.
			if ((addr_393 & ~1u) - 0x020A922Eu <= 0x71u) throw Recomp.JumpError("FUN_020A922C", 0x020A929E, addr_393);
			var lr_old_395 = ctx.R14;
			Recomp.IndirectJump(ctx, addr_393);
			Recomp.TailJump(ctx, lr_old_395, lr_return);
			L7:;
			// Sets or clears CPSR bit 5, the Thumb flag, from bit 0 of the popped target.
			ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((target_399 & 1u) << 5), 0xFF);
		}

		/// <summary>
		/// Finds the R3-th match (counting from 0) among the [R6+0x28] records of 20 bytes at
		/// [R6+0x2C]. A record matches when the key taken from the first stack argument lies within
		/// its words at +8 and +0xC, inclusive and unsigned.
		/// </summary>
		public static void FUN_020A92A0(RecompContext ctx) {
			Recomp.NoteEntry(0x020A92A0);
			uint lr_return = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020A92B8)) goto L0;
				if (Recomp.TakePendingResume(0x020A92E6)) goto L1;
				if (Recomp.TakePendingResume(0x020A92F2)) goto L2;
				if (Recomp.TakePendingResume(0x020A92F4)) goto L3;
				if (Recomp.TakePendingResume(0x020A92F6)) goto L4;
				if (Recomp.TakePendingResume(0x020A92FA)) goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92A0, 10, true);
			Recomp.NoteBlock(ctx, 0x020A92A0);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A92A0);
			uint var_R13_413 = ctx.R13;
			uint addr_409 = var_R13_413 - 32;
			Memory.Write32(addr_409, ctx.R1);
			Memory.Write32(addr_409 + 0x4u, ctx.R2);
			Memory.Write32(addr_409 + 0x8u, ctx.R3);
			Memory.Write32(addr_409 + 0xCu, ctx.R4);
			Memory.Write32(addr_409 + 0x10u, ctx.R5);
			Memory.Write32(addr_409 + 0x14u, ctx.R6);
			Memory.Write32(addr_409 + 0x18u, ctx.R7);
			Memory.Write32(addr_409 + 0x1Cu, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_409, 8, true);
			ctx.R13 = var_R13_413 - 32;
			ctx.R6 = ctx.R0;
			// R7 is the record count, R4 is how many matches to skip, R12 is the incoming R2 and
			// [sp] holds the incoming R1.
			ctx.R7 = Word(ctx.R6 + 0x28);
			ctx.R4 = ctx.R3;
			Memory.Write32(ctx.R13, ctx.R1);
			ctx.R12 = ctx.R2;
			// After the 32-byte push, sp+0x20 is the caller's stack pointer, so this reads the
			// first argument passed on the stack.
			ctx.R3 = Word(ctx.R13 + 0x20);
			ctx.R0 = 0;
			var op_428 = ctx.R7;
			var op_429 = ctx.R4;
			uint result_431 = op_428 - op_429;
			ctx.N = (result_431 & 0x80000000) != 0;
			ctx.Z = result_431 == 0;
			ctx.C = op_428 >= op_429;
			ctx.V = ((op_428 ^ op_429) & (op_428 ^ result_431) & 0x80000000) != 0;
			// If the count is below the skip number, the method returns 0 without scanning. R0
			// stays 0 along every non-matching path.
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92FA, true);
				goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92A0, 2, true);
			ctx.R2 = ctx.R0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92F6, true);
			goto L4;
			L0:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92A0, 4, true) + CPUTiming.FetchCycles(0x020A92C0, 4, true);
			Recomp.NoteBlock(ctx, 0x020A92B8);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A92B8);
			ctx.R1 = 0x00000014;
			var op_435 = ctx.R2;
			var op_436 = ctx.R1;
			// Record offset is index*20. Index 3 gives 60, so the record is at base+60. The offset
			// is stored at [sp+4] for use after the call.
			uint result_437 = op_435 * (uint)op_436;
			ctx.R1 = result_437;
			ctx.R5 = Word(ctx.R6 + 0x2C);
			Memory.Write32(ctx.R13 + 4U, ctx.R1);
			ctx.R1 = ctx.R5 + ctx.R1;
			ctx.R5 = Word(ctx.R1 + 0x8);
			var op_443 = ctx.R5;
			var op_444 = ctx.R3;
			uint result_445 = op_443 - (uint)op_444;
			ctx.Z = result_445 == 0;
			ctx.C = op_443 >= (uint)op_444;
			// A lower bound above the key rejects the record. The next test rejects it when the
			// upper bound at +0xC is below the key.
			if (ctx.C && !ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92F4, true);
				goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92C0, 3, true);
			ctx.R5 = Word(ctx.R1 + 0xC);
			var op_448 = ctx.R5;
			var op_449 = ctx.R3;
			ctx.C = op_448 >= (uint)op_449;
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92F4, true);
				goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92C0, 2, true);
			ctx.Z = (ctx.R4 == 0);
			// Each match found while the skip count is still nonzero decrements the count and
			// moves on, so only the match after R4 earlier ones is used.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92F2, true);
				goto L2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92C0, 7, true) + CPUTiming.FetchCycles(0x020A92E0, 3, true);
			ctx.R0 = Word(ctx.R13);
			ctx.R3 = Word(ctx.R1 + 0x10);
			ctx.R2 = ctx.R0;
			ctx.R1 = ctx.R12;
			var op_453 = ctx.R1;
			var op_454 = ctx.R3;
			uint result_455 = op_453 + (uint)op_454;
			ctx.R1 = result_455;
			ctx.R2 = Word(ctx.R2 + 0x18);
			var op_456 = 0x00000003;
			// Argument R1 becomes [arg+0x18] + (incoming R2 + record[+0x10]) * 8. With 2 and 5,
			// that is base + 56. R2 keeps the base and R3 keeps record[+0x10].
			ctx.R1 = ctx.R1 << op_456;
			var op_457 = ctx.R2;
			var op_458 = ctx.R1;
			uint result_459 = op_457 + op_458;
			ctx.N = (result_459 & 0x80000000) != 0;
			ctx.Z = result_459 == 0;
			ctx.C = result_459 < op_457;
			ctx.V = ((op_457 ^ result_459) & (op_458 ^ result_459) & 0x80000000) != 0;
			ctx.R1 = result_459;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
			ctx.R14 = 0x020A92E7;
			Recomp.PushActiveCall(0x020A92E6);
			Funcs.FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A92E6)) return;
			L1:;
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A92E0, 6, true);
			// The record is found again from [R6+0x2C] and the saved offset. The return value is
			// the word at record+4 plus 0x1C.
			ctx.R1 = Word(ctx.R6 + 0x2C);
			ctx.R0 = Word(ctx.R13 + 0x4);
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R0 = Word(ctx.R0 + 0x4);
			var op_464 = ctx.R0;
			var op_465 = 0x0000001C;
			uint result_466 = op_464 + (uint)op_465;
			ctx.N = (result_466 & 0x80000000) != 0;
			ctx.Z = result_466 == 0;
			ctx.C = result_466 < op_464;
			ctx.V = ((op_464 ^ result_466) & (op_465 ^ result_466) & 0x80000000) != 0;
			ctx.R0 = result_466;
			var addr_422 = ctx.R13;
			ctx.R1 = Memory.Read32(addr_422);
			ctx.R2 = Memory.Read32(addr_422 + 4u);
			ctx.R3 = Memory.Read32(addr_422 + 8u);
			ctx.R4 = Memory.Read32(addr_422 + 12u);
			ctx.R5 = Memory.Read32(addr_422 + 16u);
			ctx.R6 = Memory.Read32(addr_422 + 20u);
			ctx.R7 = Memory.Read32(addr_422 + 24u);
			var target_423 = Memory.Read32(addr_422 + 28u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_422, 8, false);
			ctx.R13 = ctx.R13 + 32;
			Scheduler.Cycles += CPUTiming.JumpCycles(target_423, (target_423 & 1) != 0);
			var addr_425 = target_423;
			// When the popped target is not the caller's return address, control goes to the
			// matching internal label. The cases for odd addresses can never match, because bit 0
			// is masked off.
			if (((uint)addr_425 & ~1u) != lr_return) {
				switch (addr_425 & ~1u) {
					case 0x020A92B8:
						goto L0;
					case 0x020A92F2:
						goto L2;
					case 0x020A92F3:
						break;
					case 0x020A92F4:
						goto L3;
					case 0x020A92F5:
						break;
					case 0x020A92F6:
						goto L4;
					case 0x020A92FA:
						goto L5;
				}
				// Targets from 0x020A92A2 through 0x020A92FB that match no label throw. The
				// subtraction wraps for lower addresses, so they fall outside the range.
				if ((addr_425 & ~1u) - 0x020A92A2u <= 0x59u) throw Recomp.JumpError("FUN_020A92A0", 0x020A92F0, addr_425);
				var lr_old_427 = ctx.R14;
				Recomp.IndirectJump(ctx, addr_425);
				Recomp.TailJump(ctx, lr_old_427, lr_return);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((target_423 & 1u) << 5), 0xFF);
			return;
			L2:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92E0, 1, true);
			ctx.R4 = ctx.R4 - 1;
			L3:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92E0, 1, true);
			ctx.R2 = ctx.R2 + 1;
			L4:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A92E0, 2, true);
			var op_472 = ctx.R2;
			var op_473 = ctx.R7;
			uint result_474 = op_472 - (uint)op_473;
			ctx.N = (result_474 & 0x80000000) != 0;
			ctx.Z = result_474 == 0;
			ctx.C = op_472 >= (uint)op_473;
			ctx.V = ((op_472 ^ op_473) & (op_472 ^ result_474) & 0x80000000) != 0;
			// Unsigned "index < count" test. Once every record has been checked without the skip
			// count reaching zero, the method exits with R0 = 0.
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A92B8, true);
				goto L0;
			}
			L5:;
			uint addr_406;
			uint target_404;
			// Each pass restores R1-R7 and pops a target. A popped target equal to this label's
			// address repeats the pop with the next 32 bytes.
			do {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A92E0, 1, true);
				var addr_403 = ctx.R13;
				ctx.R1 = Memory.Read32(addr_403);
				ctx.R2 = Memory.Read32(addr_403 + 4u);
				ctx.R3 = Memory.Read32(addr_403 + 8u);
				ctx.R4 = Memory.Read32(addr_403 + 12u);
				ctx.R5 = Memory.Read32(addr_403 + 16u);
				ctx.R6 = Memory.Read32(addr_403 + 20u);
				ctx.R7 = Memory.Read32(addr_403 + 24u);
				target_404 = Memory.Read32(addr_403 + 28u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_403, 8, false);
				ctx.R13 = ctx.R13 + 32;
				Scheduler.Cycles += CPUTiming.JumpCycles(target_404, (target_404 & 1) != 0);
				addr_406 = target_404;
				if (((uint)addr_406 & ~1u) == lr_return) goto L7;
				switch (addr_406 & ~1u) {
					case 0x020A92B8:
						goto L0;
					case 0x020A92F2:
						goto L2;
					case 0x020A92F3:
						goto L6;
					case 0x020A92F4:
						goto L3;
					case 0x020A92F5:
						goto L6;
					case 0x020A92F6:
						goto L4;
				}
			} while ((addr_406 & ~1u) == 0x020A92FAu);
			L6:;
			if ((addr_406 & ~1u) - 0x020A92A2u <= 0x59u) throw Recomp.JumpError("FUN_020A92A0", 0x020A92FA, addr_406);
			var lr_old_1145 = ctx.R14;
			Recomp.IndirectJump(ctx, addr_406);
			Recomp.TailJump(ctx, lr_old_1145, lr_return);
			L7:;
			ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((target_404 & 1u) << 5), 0xFF);
		}
	}
}
