/*
 * Mirrors six ARM7 routines on a shared RecompContext. Each method charges cycle costs to
 * Scheduler.Cycles, services scheduler events once Cycles reaches NextEvent, keeps register state
 * in ctx, and saves or restores registers on the emulated stack through Memory. Calls to other
 * routines set R14 to a return label and are wrapped in PushActiveCall/PopActiveCall. Those labels
 * let a resume accepted by TakePendingResume re-enter partway through, while IsUnwinding with a
 * refused TryResumeAt makes the method return at once. Each exit compares its branch target with
 * the R14 seen on entry, and only a mismatch goes through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	public static partial class Original
	{

		// Compiled range: 0x027EB148..0x027EB16C

		public static void FUN_027EB148(RecompContext ctx)
		{
			NoteEntry(0x027EB148);
			// Entry return address with bit 0 cleared; the exit compares its branch target against
			// it to tell a plain return from a branch elsewhere.
			var returnLR = ctx.R14 & ~1u;
			// A resume accepted for 0x027EB15C skips the push, the halfword write and the call,
			// and continues with the read, assuming R4 and the stack already hold what the skipped
			// part set up.
			if (!HasPendingResume || !TakePendingResume(0x027EB15C))
			{
				// The block's fixed cost is charged before the event check, so an event due within
				// this block is handled before any of its memory accesses.
				Scheduler.Cycles += 50;
				NoteBlock(ctx, 0x027EB148);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					HandleEvents(ctx, 0x027EB148);
				var sp = ctx.R13;
				var addr_0027EB148 = sp - 8;
				// Pushes R4 then R14 at SP-8, matching the two-word pop at the end; SP itself is
				// lowered only after both writes.
				Memory.Write32(addr_0027EB148, ctx.R4);
				Memory.Write32(addr_0027EB148 + 4, ctx.R14);
				Scheduler.Cycles -= SequentialSaving(addr_0027EB148, 2);
				ctx.R13 = sp - 8;
				// R4 receives a pointer from the literal word at 0x027EB168 and is kept across the
				// call so the result can be read at R4+4.
				ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027EB168);
				// Sets bits 13 and 14 (0x6000) in R0 before its low 16 bits are stored; for R0 =
				// 0x12 the halfword written is 0x6012.
				ctx.R0 = ctx.R0 | 24576;
				NTRModern.ARM7.Memory.Write16(ctx.R4, unchecked((ushort)(ctx.R0)));
				Scheduler.Cycles += 4;
				ctx.R14 = 0x027EB15C;
				PushActiveCall(0x027EB15C);
				Funcs.FUN_037FB224(ctx);
				PopActiveCall();
				// When unwinding and this return address is not accepted for resume, the method
				// returns immediately with SP still lowered by 8.
				if (IsUnwinding && !TryResumeAt(0x027EB15C)) return;
			}
			Scheduler.Cycles += 16;
			// The returned R0 is the halfword four bytes past the address written before the call.
			ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4);
			var addr_0027EB188 = ctx.R13;
			var addr_0027EB18C = addr_0027EB188;
			ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_0027EB18C);
			ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_0027EB18C + 4);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB18C, 2);
			ctx.R13 = addr_0027EB188 + 8;
			var lrBranch_00000001 = ctx.R14;
			Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
			if ((lrBranch_00000001 & ~1u) != returnLR)
			{
				// Unsigned subtraction makes this true only for targets 0x027EB14A through
				// 0x027EB167, because lower addresses wrap to huge values; a target inside this
				// routine raises JumpError.
				if ((lrBranch_00000001 & ~1u) - 0x027EB14A < 30u) throw JumpError("FUN_027EB148", 0x027EB164, lrBranch_00000001);
				// R14 is captured before IndirectJump, which may change ctx, so TailJump gets the
				// popped value together with the entry return address.
				var lrTail = ctx.R14;
				IndirectJump(ctx, lrBranch_00000001);
				TailJump(ctx, lrTail, returnLR);
			}
			// Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, so the caller
			// continues in the instruction set its return address selects.
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}

		// Compiled range: 0x027EB16C..0x027EB19C
		public static void FUN_027EB16C(RecompContext ctx)
		{
			NoteEntry(0x027EB16C);
			var returnLR = ctx.R14 & ~1u;
			// A resume accepted for 0x027EB184 skips setup and the call and goes straight to the
			// result test.
			if (!HasPendingResume || !TakePendingResume(0x027EB184))
			{
				Scheduler.Cycles += 68;
				NoteBlock(ctx, 0x027EB16C);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					HandleEvents(ctx, 0x027EB16C);
				var sp = ctx.R13;
				var addr_0027EB1B4 = sp - 8;
				Memory.Write32(addr_0027EB1B4, ctx.R3);
				Memory.Write32(addr_0027EB1B4 + 4, ctx.R14);
				Scheduler.Cycles -= SequentialSaving(addr_0027EB1B4, 2);
				ctx.R13 = sp - 8;
				ctx.R2 = LibRecomp.ARM7.Loads.Word(0x027EB198);
				// ORs 0x5000 into R0, then stores R1's low half at the pointer from 0x027EB198 and
				// R0's low half two bytes below it; R0 = 3 and R1 = 0xBEEF store 0xBEEF at P and
				// 0x5003 at P-2.
				ctx.R0 = ctx.R0 | 20480;
				NTRModern.ARM7.Memory.Write16(ctx.R2, unchecked((ushort)(ctx.R1)));
				NTRModern.ARM7.Memory.Write16(ctx.R2 - 2, unchecked((ushort)(ctx.R0)));
				Scheduler.Cycles += 4;
				ctx.R14 = 0x027EB184;
				PushActiveCall(0x027EB184);
				Funcs.FUN_037FB224(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x027EB184)) return;
			}
			Scheduler.Cycles += 22;
			var val_0027EB188 = ctx.R0;
			var val_0027EB18C = (uint)(0);
			// Compares R0 with 0; because the subtrahend is 0, C always ends true and V false, so
			// only N and Z depend on R0.
			var res_0027EB188 = val_0027EB188 - val_0027EB18C;
			ctx.N = unchecked((int)res_0027EB188) < 0;
			ctx.Z = res_0027EB188 == 0;
			ctx.C = val_0027EB188 >= val_0027EB18C;
			ctx.V = (((val_0027EB188 ^ val_0027EB18C) & (val_0027EB188 ^ res_0027EB188)) & 0x80000000) != 0;
			// Collapses R0 to 0 when it was zero and to 0xFFFFFFFF otherwise, so R0 = 7 after the
			// call makes the routine return -1.
			if (!ctx.Z) ctx.R0 = 0xFFFFFFFF;
			if (ctx.Z) ctx.R0 = 0;
			var addr_0027EB194 = ctx.R13;
			var addr_0027EB198 = addr_0027EB194;
			ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_0027EB198);
			ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_0027EB198 + 4);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB198, 2);
			ctx.R13 = addr_0027EB194 + 8;
			var lrBranch_00000001 = ctx.R14;
			Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
			if ((lrBranch_00000001 & ~1u) != returnLR)
			{
				// Targets 0x027EB16E through 0x027EB197 inside this routine raise JumpError.
				if ((lrBranch_00000001 & ~1u) - 0x027EB16E < 42u) throw JumpError("FUN_027EB16C", 0x027EB194, lrBranch_00000001);
				var lrTail = ctx.R14;
				IndirectJump(ctx, lrBranch_00000001);
				TailJump(ctx, lrTail, returnLR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}

		// Compiled range: 0x027EB19C..0x027EB1BC
		public static void FUN_027EB19C(RecompContext ctx)
		{
			NoteEntry(0x027EB19C);
			var returnLR = ctx.R14 & ~1u;
			Scheduler.Cycles += 56;
			NoteBlock(ctx, 0x027EB19C);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x027EB19C);
			// No stack frame is built: R2 gets a destination pointer and R12 a branch target, both
			// from literal words.
			ctx.R2 = LibRecomp.ARM7.Loads.Word(0x027EB1B4);
			ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027EB1B8);
			// Splits R0 into halves: R0 = 0xABCD1234 stores 0x1234 at R2, then 0xABCD at R2-2.
			NTRModern.ARM7.Memory.Write16(ctx.R2, unchecked((ushort)(ctx.R0)));
			ctx.R1 = ctx.R0 >> 16;
			NTRModern.ARM7.Memory.Write16(ctx.R2 - 2, unchecked((ushort)(ctx.R1)));
			// The routine ends by branching to R12 instead of returning, so R14 stays the caller's
			// and the branch goes through IndirectJump unless R12 equals the entry return address.
			var lrBranch_00000001 = ctx.R12;
			Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
			if ((lrBranch_00000001 & ~1u) != returnLR)
			{
				// Targets 0x027EB19E through 0x027EB1B3 raise JumpError.
				if ((lrBranch_00000001 & ~1u) - 0x027EB19E < 22u) throw JumpError("FUN_027EB19C", 0x027EB1B0, lrBranch_00000001);
				var lrTail = ctx.R14;
				IndirectJump(ctx, lrBranch_00000001);
				TailJump(ctx, lrTail, returnLR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}

		// Compiled range: 0x027EB1BC..0x027EB224

		public static void FUN_027EB1BC(RecompContext ctx)
		{
			NoteEntry(0x027EB1BC);
			var returnLR = ctx.R14 & ~1u;
			// Three resume points follow the two calls; each is tried in order and jumps into the
			// loop with registers as ctx holds them.
			if (HasPendingResume)
			{
				if (TakePendingResume(0x027EB1D8)) goto L_0x027EB1D8;
				if (TakePendingResume(0x027EB1E8)) goto L_0x027EB1E8;
				if (TakePendingResume(0x027EB208)) goto L_0x027EB208;
			}
			Scheduler.Cycles += 56;
			NoteBlock(ctx, 0x027EB1BC);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x027EB1BC);
			var sp = ctx.R13;
			// Pushes R2 to R8 and R14, eight words, at SP-32; the lowest slot, R2's, is reused
			// below as a scratch word.
			var addr_0027EB1BC = sp - 32;
			Memory.Write32(addr_0027EB1BC, ctx.R2);
			Memory.Write32(addr_0027EB1BC + 4, ctx.R3);
			Memory.Write32(addr_0027EB1BC + 8, ctx.R4);
			Memory.Write32(addr_0027EB1BC + 12, ctx.R5);
			Memory.Write32(addr_0027EB1BC + 16, ctx.R6);
			Memory.Write32(addr_0027EB1BC + 20, ctx.R7);
			Memory.Write32(addr_0027EB1BC + 24, ctx.R8);
			Memory.Write32(addr_0027EB1BC + 28, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB1BC, 8);
			ctx.R13 = sp - 32;
			ctx.R8 = 0;
			// Zeroes the word at SP, the slot that held the saved R2, so the R2 popped at exit is
			// what the loop last left there rather than the caller's R2.
			Memory.Write32(ctx.R13, ctx.R8);
			// Loop state: R7 counts passes from 0, R6 starts at 100, R5 stays 1, R4 points at the
			// scratch word and R8 holds the previous result.
			ctx.R7 = ctx.R8;
			ctx.R6 = 100;
			ctx.R4 = ctx.R13;
			ctx.R5 = 1;
		L_0x027EB1D8:
			Scheduler.Cycles += 16;
			NoteBlock(ctx, 0x027EB1D8);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x027EB1D8);
			// Each pass calls FUN_027F5840 with R0 = R6, R1 = 1 and R2 = address of the scratch
			// word.
			ctx.R0 = ctx.R6;
			ctx.R1 = ctx.R5;
			ctx.R2 = ctx.R4;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB1E8;
			PushActiveCall(0x027EB1E8);
			Funcs.FUN_027F5840(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB1E8)) return;
		L_0x027EB1E8:
			Scheduler.Cycles += 34;
			var val_0027EB1F0 = ctx.R7;
			var val_0027EB1F4 = (uint)(1);
			var res_0027EB1F0 = val_0027EB1F0 - val_0027EB1F4;
			ctx.N = unchecked((int)res_0027EB1F0) < 0;
			ctx.Z = res_0027EB1F0 == 0;
			ctx.C = val_0027EB1F0 >= val_0027EB1F4;
			ctx.V = (((val_0027EB1F0 ^ val_0027EB1F4) & (val_0027EB1F0 ^ res_0027EB1F0)) & 0x80000000) != 0;
			// Z comes from R7 - 1, so only the second pass (R7 = 1) reloads the scratch word and
			// keeps just bit 7 (value & 128) before storing it back.
			if (ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13);
			}
			// R1 passes the previous FUN_027EB938 result, 0 on the first pass, and R0 the low byte
			// of the scratch word.
			ctx.R1 = ctx.R8;
			if (ctx.Z) ctx.R0 = ctx.R0 & 128;
			if (ctx.Z)
			{
				Scheduler.Cycles += 14;
				NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
			}
			ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R13);
			ctx.R0 = ctx.R0 & 255;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB208;
			PushActiveCall(0x027EB208);
			Funcs.FUN_027EB938(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB208)) return;
		L_0x027EB208:
			Scheduler.Cycles += 20;
			// R8 keeps this call's R0 for the next pass; R6 and R7 each step by one, so every call
			// sees R6 = 100 + R7.
			ctx.R7 = ctx.R7 + 1;
			ctx.R8 = ctx.R0;
			var val_0027EB1F8 = ctx.R7;
			var val_0027EB1FC = (uint)(105);
			var res_0027EB1F8 = val_0027EB1F8 - val_0027EB1FC;
			ctx.N = unchecked((int)res_0027EB1F8) < 0;
			ctx.Z = res_0027EB1F8 == 0;
			ctx.C = val_0027EB1F8 >= val_0027EB1FC;
			ctx.V = (((val_0027EB1F8 ^ val_0027EB1FC) & (val_0027EB1F8 ^ res_0027EB1F8)) & 0x80000000) != 0;
			ctx.R6 = ctx.R6 + 1;
			// Clear carry means R7 < 105 unsigned, so passes run for R7 = 0 through 104, 105 in
			// total, the last with R6 = 204.
			if (!ctx.C)
			{
				Scheduler.Cycles += 22;
				goto L_0x027EB1D8;
			}
			Scheduler.Cycles += 10;
			var addr_0027EB218 = ctx.R13;
			var addr_0027EB21C = addr_0027EB218;
			ctx.R2 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C);
			ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 4);
			ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 8);
			ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 12);
			ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 16);
			ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 20);
			ctx.R8 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 24);
			ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_0027EB21C + 28);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB21C, 8);
			ctx.R13 = addr_0027EB218 + 32;
			var lrBranch_00000001 = ctx.R14;
			Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
			if ((lrBranch_00000001 & ~1u) != returnLR)
			{
				// Branch to internal location 0x027EB1D8
				if ((lrBranch_00000001 & ~1u) == 0x027EB1D8) goto L_0x027EB1D8;
				// Targets 0x027EB1BE through 0x027EB223 raise JumpError; the loop label was
				// matched just above.
				if ((lrBranch_00000001 & ~1u) - 0x027EB1BE < 102u) throw JumpError("FUN_027EB1BC", 0x027EB220, lrBranch_00000001);
				var lrTail = ctx.R14;
				IndirectJump(ctx, lrBranch_00000001);
				TailJump(ctx, lrTail, returnLR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}

		// Compiled range: 0x027EB224..0x027EB298

		public static void FUN_027EB224(RecompContext ctx)
		{
			NoteEntry(0x027EB224);
			var returnLR = ctx.R14 & ~1u;
			if (HasPendingResume)
			{
				// Five resume points, one after each call; resuming relies on R4 and R5 already
				// holding 1 and the computed base.
				if (TakePendingResume(0x027EB248)) goto L_0x027EB248;
				if (TakePendingResume(0x027EB25C)) goto L_0x027EB25C;
				if (TakePendingResume(0x027EB26C)) goto L_0x027EB26C;
				if (TakePendingResume(0x027EB27C)) goto L_0x027EB27C;
				if (TakePendingResume(0x027EB28C)) goto L_0x027EB28C;
			}
			Scheduler.Cycles += 54;
			NoteBlock(ctx, 0x027EB224);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				HandleEvents(ctx, 0x027EB224);
			var sp = ctx.R13;
			var addr_0027EB298 = sp - 16;
			Memory.Write32(addr_0027EB298, ctx.R3);
			Memory.Write32(addr_0027EB298 + 4, ctx.R4);
			Memory.Write32(addr_0027EB298 + 8, ctx.R5);
			Memory.Write32(addr_0027EB298 + 12, ctx.R14);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB298, 4);
			ctx.R13 = sp - 16;
			// R1 is loaded twice: first a pointer from the literal at 0x027EB294, then the word it
			// points to, which becomes the base address.
			ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027EB294);
			ctx.R0 = 0;
			ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R1);
			ctx.R2 = 16;
			// R5 = base + 508 + 1024 = base + 1532; with base 0x02000000 that gives 0x020005FC.
			ctx.R1 = ctx.R1 + 508;
			ctx.R5 = ctx.R1 + 1024;
			ctx.R1 = ctx.R5;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027EB248;
			PushActiveCall(0x027EB248);
			// Called with R0 = 0, R1 = R5 and R2 = 16 before the four FUN_027F5840 calls.
			Funcs.FUN_037FE7CC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB248)) return;
		L_0x027EB248:
			Scheduler.Cycles += 20;
			// R4 and R5 are read again after each call, so the code counts on callees keeping both
			// registers.
			ctx.R4 = 1;
			ctx.R1 = ctx.R4;
			ctx.R2 = ctx.R5;
			// The four calls pass R0 = 64, 65, 66 and 67 with R1 = 1 and R2 stepping by 2 from R5;
			// for R5 = 0x020005FC they target 0x020005FC, 0x020005FE, 0x02000600 and 0x02000602.
			ctx.R0 = 64;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB25C;
			PushActiveCall(0x027EB25C);
			Funcs.FUN_027F5840(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB25C)) return;
		L_0x027EB25C:
			Scheduler.Cycles += 16;
			ctx.R1 = ctx.R4;
			ctx.R2 = ctx.R5 + 2;
			ctx.R0 = 65;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB26C;
			PushActiveCall(0x027EB26C);
			Funcs.FUN_027F5840(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB26C)) return;
		L_0x027EB26C:
			Scheduler.Cycles += 16;
			ctx.R1 = ctx.R4;
			ctx.R2 = ctx.R5 + 4;
			ctx.R0 = 66;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB27C;
			PushActiveCall(0x027EB27C);
			Funcs.FUN_027F5840(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB27C)) return;
		L_0x027EB27C:
			Scheduler.Cycles += 16;
			ctx.R1 = ctx.R4;
			ctx.R2 = ctx.R5 + 6;
			ctx.R0 = 67;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027EB28C;
			PushActiveCall(0x027EB28C);
			Funcs.FUN_027F5840(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x027EB28C)) return;
		L_0x027EB28C:
			Scheduler.Cycles += 10;
			var addr_0027EB290 = ctx.R13;
			var addr_0027EB294 = addr_0027EB290;
			ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_0027EB294);
			ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_0027EB294 + 4);
			ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_0027EB294 + 8);
			ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_0027EB294 + 12);
			Scheduler.Cycles -= SequentialSaving(addr_0027EB294, 4);
			ctx.R13 = addr_0027EB290 + 16;
			var lrBranch_00000001 = ctx.R14;
			Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
			if ((lrBranch_00000001 & ~1u) != returnLR)
			{
				// Targets 0x027EB226 through 0x027EB293 raise JumpError.
				if ((lrBranch_00000001 & ~1u) - 0x027EB226 < 110u) throw JumpError("FUN_027EB224", 0x027EB290, lrBranch_00000001);
				var lrTail = ctx.R14;
				IndirectJump(ctx, lrBranch_00000001);
				TailJump(ctx, lrTail, returnLR);
			}
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}

		// Compiled range: 0x027EB298..(end)
		public static void FUN_027EB298(RecompContext ctx)
		{
			NoteEntry(0x027EB298);
			var returnLR = ctx.R14 & ~1u;
			// A resume accepted for 0x027EB2A0 skips setup, so R2 and R3 must already hold the
			// table pointer and the index.
			if (!HasPendingResume || !TakePendingResume(0x027EB2A0))
			{
				Scheduler.Cycles += 10;
				NoteBlock(ctx, 0x027EB298);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					HandleEvents(ctx, 0x027EB298);
				// R2 points to a table of 4-byte entries, each a halfword offset followed by a
				// halfword value; R3 is the entry index.
				ctx.R2 = LibRecomp.ARM7.Loads.Word(0x027EB2CC);
				ctx.R3 = 0;
			}
			do
			{
				Scheduler.Cycles += 58;
				NoteBlock(ctx, 0x027EB2A0);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					HandleEvents(ctx, 0x027EB2A0);
				// Entry i sits at R2 + 4*i; its offset plus 0x04800000 and 0x8000 (0x04808000 in
				// total) is the write address, so offset 0x0010 with value 0x1234 stores 0x1234 at
				// 0x04808010.
				ctx.R0 = ctx.R3 << 2;
				ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + ctx.R0);
				ctx.R1 = ctx.R2 + (ctx.R3 << 2);
				ctx.R0 = ctx.R0 + 75497472;
				ctx.R3 = ctx.R3 + 1;
				ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 2);
				ctx.R0 = ctx.R0 + 32768;
				NTRModern.ARM7.Memory.Write16(ctx.R0, unchecked((ushort)(ctx.R1)));
				var val_0027EB2A4 = ctx.R3;
				var val_0027EB2B4 = (uint)(25);
				var res_0027EB2A4 = val_0027EB2A4 - val_0027EB2B4;
				ctx.N = unchecked((int)res_0027EB2A4) < 0;
				ctx.Z = res_0027EB2A4 == 0;
				ctx.C = val_0027EB2A4 >= val_0027EB2B4;
				ctx.V = (((val_0027EB2A4 ^ val_0027EB2B4) & (val_0027EB2A4 ^ res_0027EB2A4)) & 0x80000000) != 0;
				// R3 was incremented before the compare, so the loop continues while R3 < 25 and
				// copies entries 0 through 24, 25 writes in all.
				if (!ctx.C)
				{
					Scheduler.Cycles += 22;
					continue;
				}
				// Return or branch
				Scheduler.Cycles += 4;
				// Exit is a return through R14 with no stack frame; a return address equal to the
				// loop head continues the copy with R3 as it stands.
				var lrBranch_00000001 = ctx.R14;
				Scheduler.Cycles += JumpCycles(lrBranch_00000001, (lrBranch_00000001 & 1) != 0);
				if ((lrBranch_00000001 & ~1u) != returnLR)
				{
					// Branch to internal location 0x027EB2A0
					if ((lrBranch_00000001 & ~1u) == 0x027EB2A0) continue;
					// Targets 0x027EB29A through 0x027EB2CB raise JumpError.
					if ((lrBranch_00000001 & ~1u) - 0x027EB29A < 50u) throw JumpError("FUN_027EB298", 0x027EB2C8, lrBranch_00000001);
					var lrTail = ctx.R14;
					IndirectJump(ctx, lrBranch_00000001);
					TailJump(ctx, lrTail, returnLR);
				}
				break;
			} while (true);
			ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
