/*
 * Initializes a set of fixed memory blocks and runs two callbacks. It saves the caller's
 * registers, calls FUN_020D0E90 and fills a record whose flag words depend on whether the second
 * argument is zero. It stores the results of FUN_020043AC, then loops over indices 0 and 1,
 * calling a function pointer reached through a pointer chain and, when that returns nonzero,
 * calling FUN_02033404. It calls FUN_02031B10 twice, clears a ten-entry table, writes header bytes
 * that include the first argument, and restores the registers. Each call site can be re-entered
 * through a pending resume, and the popped return address decides where control goes next.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020D1B1C(RecompContext ctx) {
			Recomp.NoteEntry(34413340);
			// The caller's return address with bit 0 cleared; the epilogue compares the popped
			// return address against it to detect a plain return.
			uint ret_thumb = ctx.R14 & unchecked((uint)(~1));
			// On a resume after an unwind, control jumps to the label for the matching call site
			// or block and skips the prologue and the register push.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(34413358)) {
					goto L0;
				}
				if (Recomp.TakePendingResume(34413380)) {
					goto L1;
				}
				if (Recomp.TakePendingResume(34413386)) {
					goto L2;
				}
				if (Recomp.TakePendingResume(34413402)) {
					goto L3;
				}
				if (Recomp.TakePendingResume(34413410)) {
					goto L4;
				}
				if (Recomp.TakePendingResume(34413424)) {
					goto L5;
				}
				if (Recomp.TakePendingResume(34413438)) {
					goto L6;
				}
				if (Recomp.TakePendingResume(34413442)) {
					goto L7;
				}
				if (Recomp.TakePendingResume(34413446)) {
					goto L8;
				}
				if (Recomp.TakePendingResume(34413472)) {
					goto L9;
				}
				if (Recomp.TakePendingResume(34413484)) {
					goto L10;
				}
				if (Recomp.TakePendingResume(34413488)) {
					goto L11;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34413312, 2, true) + CPUTiming.FetchCycles(34413344, 7, true);
			Recomp.NoteBlock(ctx, 34413340);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34413340);
			}
			// Pushes R3–R7 and R14 as six words, with R3 at the lowest address, and lowers SP by
			// 24; the epilogue reads the same six offsets back.
			uint packed_sp = ctx.R13;
			uint sp = packed_sp - 24;
			Memory.Write32(sp, ctx.R3);
			Memory.Write32(sp + 4, ctx.R4);
			Memory.Write32(sp + 8, ctx.R5);
			Memory.Write32(sp + 12, ctx.R6);
			Memory.Write32(sp + 16, ctx.R7);
			Memory.Write32(sp + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
			ctx.R13 = packed_sp - 24;
			// R5 keeps the first argument for the byte stored at offset 0 at the end. R4 keeps the
			// second argument; the ADD of zero only updates C and V, and R4 is tested at L0.
			ctx.R5 = ctx.R0;
			uint n19 = ctx.R1;
			uint n20 = 0;
			uint n21 = n19 + n20;
			ctx.C = n21 < n19;
			ctx.V = (int)(((n19 ^ n21) & (n20 ^ n21)) & 0x80000000) < 0;
			ctx.R4 = n21;
			// R0–R2 are the arguments 35, 10 and 0 for FUN_020D0E90; the zero in R6 is later
			// stored into the record.
			ctx.R0 = 35;
			ctx.R1 = 10;
			ctx.R2 = 0;
			uint n22 = 0;
			ctx.N = (int)n22 < 0;
			ctx.Z = n22 == 0;
			ctx.R6 = n22;
			Scheduler.Cycles += CPUTiming.JumpCycles(34410128, true);
			ctx.R14 = 34413359;
			Recomp.PushActiveCall(34413358);
			Funcs.FUN_020D0E90(ctx);
			Recomp.PopActiveCall();
			// If the callee left an unwind pending, TryResumeAt decides whether execution
			// continues at L0 or this method returns at once.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413358)) {
				return;
			}
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413344, 7, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413520);
			// R1 becomes the word at 35250668 plus 480 (30 << 4); offsets 32 through 44 of that
			// record are written next.
			ctx.R0 = 35250668;
			ctx.R1 = Loads.Word(ctx.R0);
			ctx.R0 = 30;
			ctx.R0 = ctx.R0 << 4;
			ctx.R1 = ctx.R1 + ctx.R0;
			uint n23 = ctx.R4;
			uint n24 = 0;
			uint n25 = n23 - n24;
			ctx.Z = n25 == 0;
			ctx.C = n23 >= n24;
			ctx.V = (int)(((n23 ^ n24) & (n23 ^ n25)) & 0x80000000) < 0;
			// A nonzero second argument goes to L1 and writes 0 to +32 and 5 to +36. A zero
			// argument writes 1 and 0 instead.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34413380, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34413344, 2, true) + CPUTiming.FetchCycles(34413376, 2, true);
				ctx.R0 = 1;
				Memory.Write32(ctx.R1 + 32, ctx.R0);
				Memory.Write32(ctx.R1 + 36, ctx.R6);
				Scheduler.Cycles += CPUTiming.JumpCycles(34413386, true);
				goto L2;
			}
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413376, 3, true);
			Memory.Write32(ctx.R1 + 32, ctx.R6);
			ctx.R0 = 5;
			Memory.Write32(ctx.R1 + 36, ctx.R0);
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413376, 8, true);
			// R4 is zeroed here; it is both the value stored at +40 and +44 and the counter for
			// the loop at L4.
			ctx.R4 = 0;
			Memory.Write32(ctx.R1 + 40, ctx.R4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413524);
			ctx.R6 = 36154744;
			Memory.Write32(ctx.R1 + 44, ctx.R4);
			uint n26 = 10;
			ctx.N = (int)n26 < 0;
			ctx.Z = n26 == 0;
			ctx.R0 = n26;
			// Stores byte 10 at offset 4 of block 36154744 before FUN_020043AC; the R0 and R1 it
			// returns go to offsets 100 and 104.
			Memory.Write8(ctx.R6 + 4, (byte)ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(33571756, true);
			ctx.R14 = 34413403;
			Recomp.PushActiveCall(34413402);
			Funcs.FUN_020043AC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413402)) {
				return;
			}
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413376, 3, true) + CPUTiming.FetchCycles(34413408, 1, true);
			Memory.Write32(ctx.R6 + 100, ctx.R0);
			Memory.Write32(ctx.R6 + 104, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413528);
			ctx.R7 = 35242192;
			Memory.Write8(ctx.R6 + 3, (byte)ctx.R4);
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413408, 7, true);
			// Loop body, run for R4 = 0 and R4 = 1, with the block note and the event check
			// repeated on each pass.
			Recomp.NoteBlock(ctx, 34413410);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34413410);
			}
			// Follows the chain: the word at 35242192, then the word it points to, then the word
			// at offset 44 of that. The result is called with R1 = 69, R2 = 65 and R3 = the index.
			ctx.R0 = Loads.Word(ctx.R7);
			ctx.R1 = 69;
			ctx.R6 = Loads.Word(ctx.R0);
			ctx.R2 = 65;
			ctx.R6 = Loads.Word(ctx.R6 + 44);
			uint n27 = ctx.R4;
			uint n28 = 0;
			uint n29 = n27 + n28;
			ctx.N = (int)n29 < 0;
			ctx.Z = n29 == 0;
			ctx.C = n29 < n27;
			ctx.V = (int)(((n27 ^ n29) & (n28 ^ n29)) & 0x80000000) < 0;
			ctx.R3 = n29;
			uint call_target = ctx.R6;
			ctx.R14 = 34413425;
			Scheduler.Cycles += CPUTiming.JumpCycles(call_target, (call_target & 1) != 0);
			ctx.R14 = 34413425;
			// The target is a runtime value, so it is resolved through LookupFunc instead of a
			// direct call.
			Recomp.LookupFunc(call_target).Invoke(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413424)) {
				return;
			}
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413408, 2, true);
			// A zero result skips FUN_02033404 for this index. Otherwise that function is called
			// with R1 = 2, and R2 is 1 for index 0 and 0 for index 1.
			uint n30 = ctx.R0;
			ctx.Z = n30 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34413446, true);
				goto L8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34413408, 2, true);
			uint n31 = ctx.R4;
			uint n32 = 0;
			uint n33 = n31 - n32;
			ctx.Z = n33 == 0;
			ctx.C = n31 >= n32;
			ctx.V = (int)(((n31 ^ n32) & (n31 ^ n33)) & 0x80000000) < 0;
			uint n34;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34413438, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(34413408, 3, true);
				ctx.R1 = 2;
				n34 = 1;
				ctx.N = (int)n34 < 0;
				ctx.Z = n34 == 0;
				ctx.R2 = n34;
				Scheduler.Cycles += CPUTiming.JumpCycles(34413442, true);
				goto L7;
			}
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413408, 1, true) + CPUTiming.FetchCycles(34413440, 1, true);
			ctx.R1 = 2;
			uint n35 = 0;
			ctx.N = (int)n35 < 0;
			ctx.Z = n35 == 0;
			ctx.R2 = n35;
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413440, 2, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(33764356, true);
			ctx.R14 = 34413447;
			Recomp.PushActiveCall(34413446);
			Funcs.FUN_02033404(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413446)) {
				return;
			}
			L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413440, 5, true);
			// The shift pair keeps only the low 8 bits of R4 + 1, so 255 wraps to 0. The loop
			// repeats while R4 < 2 as an unsigned value, that is, while carry is clear.
			ctx.R0 = ctx.R4 + 1;
			ctx.R0 = ctx.R0 << 24;
			ctx.R4 = ctx.R0 >> 24;
			uint n36 = ctx.R4;
			uint n37 = 2;
			uint n38 = n36 - n37;
			ctx.C = n36 >= n37;
			ctx.V = (int)(((n36 ^ n37) & (n36 ^ n38)) & 0x80000000) < 0;
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34413410, true);
				goto L4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34413440, 8, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413528);
			// Both FUN_02031B10 calls get R0 = the word at offset 12 of the object pointed to by
			// the word at 35242192, and R2 = 8. R1 is 0 for the first call and 1 for the second,
			// and R0 is rebuilt before each call.
			ctx.R6 = 35242192;
			ctx.R1 = 0;
			ctx.R0 = Loads.Word(ctx.R6);
			ctx.R2 = 8;
			ctx.R0 = Loads.Word(ctx.R0 + 12);
			uint n39 = 0;
			ctx.N = (int)n39 < 0;
			ctx.Z = n39 == 0;
			ctx.R4 = n39;
			Scheduler.Cycles += CPUTiming.JumpCycles(33757968, false);
			ctx.R14 = 34413473;
			Recomp.PushActiveCall(34413472);
			Funcs.FUN_02031B10(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413472)) {
				return;
			}
			L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413472, 6, true);
			ctx.R0 = Loads.Word(ctx.R6);
			ctx.R1 = 1;
			ctx.R0 = Loads.Word(ctx.R0 + 12);
			uint n40 = 8;
			ctx.N = (int)n40 < 0;
			ctx.Z = n40 == 0;
			ctx.R2 = n40;
			Scheduler.Cycles += CPUTiming.JumpCycles(33757968, false);
			ctx.R14 = 34413485;
			Recomp.PushActiveCall(34413484);
			Funcs.FUN_02031B10(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34413484)) {
				return;
			}
			L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413472, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413532);
			// Fills ten 8-byte entries starting at 36154900 with R1, which is 0 here. Each entry
			// gets a word at R4*8 and a byte at R4*8+4; for example R4 = 3 writes 36154924 and
			// 36154928.
			ctx.R2 = 36154900;
			ctx.R1 = ctx.R4;
			L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(34413472, 8, true) + CPUTiming.FetchCycles(34413504, 1, true);
			Recomp.NoteBlock(ctx, 34413488);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34413488);
			}
			ctx.R0 = ctx.R4 << 3;
			ctx.R3 = ctx.R2 + ctx.R0;
			Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
			ctx.R0 = ctx.R4 + 1;
			ctx.R0 = ctx.R0 << 24;
			ctx.R4 = ctx.R0 >> 24;
			Memory.Write8(ctx.R3 + 4, (byte)ctx.R1);
			uint n41 = ctx.R4;
			uint n42 = 10;
			uint n43 = n41 - n42;
			ctx.N = (int)n43 < 0;
			ctx.Z = n43 == 0;
			ctx.C = n41 >= n42;
			ctx.V = (int)(((n41 ^ n42) & (n41 ^ n43)) & 0x80000000) < 0;
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34413488, true);
				goto L11;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34413504, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34413524);
			// Header of block 36154744: offsets 1 and 2 and the halfword at 6 get R1, which is
			// zero, and offset 0 gets the low byte of the first argument.
			ctx.R0 = 36154744;
			Memory.Write8(ctx.R0 + 1, (byte)ctx.R1);
			Memory.Write8(ctx.R0 + 0, (byte)ctx.R5);
			Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
			Memory.Write8(ctx.R0 + 2, (byte)ctx.R1);
			// Reloads the six pushed slots, takes the saved R14 as the return target, and raises
			// SP by 24.
			uint n44 = ctx.R13;
			uint sp_1 = n44;
			ctx.R3 = Memory.Read32(sp_1);
			ctx.R4 = Memory.Read32(sp_1 + 4);
			ctx.R5 = Memory.Read32(sp_1 + 8);
			ctx.R6 = Memory.Read32(sp_1 + 12);
			ctx.R7 = Memory.Read32(sp_1 + 16);
			uint return_target = Memory.Read32(sp_1 + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 6, false);
			ctx.R13 = n44 + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1) != 0);
			// A return address equal to the entry's, ignoring bit 0, is a normal return through
			// L12.
			if ((return_target & 0xFFFFFFFE) == ret_thumb) {
				goto L12;
			}
			// A popped address that matches an internal label continues at that label. An
			// unmatched address within 194 bytes of 34413342 throws JumpError. Any other address
			// goes to IndirectJump and then TailJump.
			switch (return_target & ~1) {
				case 34413380: goto L1;
				case 34413386: goto L2;
				case 34413410: goto L4;
				case 34413424: goto L5;
				case 34413438: goto L6;
				case 34413442: goto L7;
				case 34413446: goto L8;
				case 34413488: goto L11;
			}
			if ((return_target & 0xFFFFFFFEu) - 34413342u < 194u) {
				throw Recomp.JumpError("FUN_020D1B1C", 34413516, return_target);
			}
			uint ret_thumb1 = ctx.R14;
			Recomp.IndirectJump(ctx, return_target);
			Recomp.TailJump(ctx, ret_thumb1, ret_thumb);
			// Sets CPSR bit 5 from bit 0 of the return address.
			L12:
			ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((return_target & 1) << 5), 0xFF);
		}
	}
}
