/*
 * Three small ARM routines, each emulated step by step on a RecompContext register set while
 * adding cycle costs and checking for due scheduler events at each block's start. FUN_02079F7C
 * stores zero into a word at R0+12. FUN_02079F84 saves R4 and R14 on the stack, calls
 * FUN_0203C8C0, and hands the caller back the R0 it was given. FUN_02079F90 sorts R0 into 0, 1 or
 * 2 by unsigned thresholds. All three leave through the same path: a jump to a different address
 * becomes a tail call, and bit 0 of the target sets the CPSR state bit.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
	public static unsafe partial class Original {
		public static void FUN_02079F7C(RecompContext ctx) {
			NoteEntry(0x2079f7cu);
			// The entry R14 with bit 0 cleared is the normal return address; any other jump target
			// at exit is treated as a tail call.
			uint returnAddr = ctx.R14 & ~1u;
			Cycles += FetchCycles(0x2079f60u, 2, true) + FetchCycles(0x2079f7cu + 4, 1, true);
			NoteBlock(ctx, 0x2079f7cu);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 0x2079f7cu); }
			uint t0 = 0u;
			ctx.N = (int)(t0) < 0; ctx.Z = t0 == 0; ctx.R1 = t0;
			// Writes the zero from R1 to the word at R0+12, so R0 must hold a valid base address.
			Memory.Write32(ctx.R0 + 0xcu, ctx.R1);
			uint t1 = ctx.R14;
			Cycles += JumpCycles(t1, (t1 & 1u) != 0);
			if ((t1 & ~1u) != returnAddr) {
				// A target inside this routine's own code cannot be reached by a tail call, so the
				// routine throws instead.
				if ((t1 & ~1u) >= 0x2079f7cu + 2 && (t1 & ~1u) < 0x2079f7cu + 6) { // Within function
					throw JumpError("FUN_02079F7C", 0x2079f7cu + 4, t1);
				}
				// Tail call
				uint saveReturn = ctx.R14;
				IndirectJump(ctx, t1);
				TailJump(ctx, saveReturn, returnAddr);
			}
			// Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb flag, as a
			// BX-style return does.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		
		public static void FUN_02079F84(RecompContext ctx) {
			NoteEntry(0x2079f84u);
			uint returnAddr = ctx.R14 & ~1u;
			// When an unwound call is resuming at 0x2079F8C, the prologue and call are skipped and
			// execution continues after the call.
			if (!HasPendingResume || !TakePendingResume(0x2079f8cu)) {
			Cycles += FetchCycles(0x2079f7cu + 4, 4, true);
			NoteBlock(ctx, 0x2079f84u);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 0x2079f84u); }
			uint t0 = ctx.R13;
			uint t1 = t0 - 0x8u;
			Memory.Write32(t1, ctx.R4);
			Memory.Write32(t1 + 0x4u, ctx.R14);
			// Both stores go to consecutive words, so SequentialSaving takes the cheaper
			// sequential-access cost back out of Cycles.
			Cycles -= SequentialSaving(t1, 2, true);
			ctx.R13 = t0 - 0x8u;
			uint t2 = ctx.R0;
			uint t3 = 0x0u;
			uint t4 = t2 + t3;
			ctx.N = (int)(t4) < 0; ctx.Z = t4 == 0; ctx.C = t4 < t2; ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
			// R4 keeps the incoming R0 across the call, because FUN_0203C8C0 may change R0.
			ctx.R4 = t4;
			Cycles += JumpCycles(0x203c8c0u, true);
			ctx.R14 = 0x2079f8cu + 1;
			PushActiveCall(0x2079f8cu);
			Funcs.FUN_0203C8C0(ctx);
			PopActiveCall();
			// If the stack is still unwinding and cannot resume here, the function returns without
			// running its epilogue.
			if (IsUnwinding && !TryResumeAt(0x2079f8cu)) { return; }
			}
			Cycles += 1 + FetchCycles(0x2079f7cu + 4, 2, true);
			uint t5 = ctx.R4;
			uint t6 = 0x0u;
			uint t7 = t5 + t6;
			ctx.N = (int)(t7) < 0; ctx.Z = t7 == 0; ctx.C = t7 < t5; ctx.V = (int)((t5 ^ t7) & (t6 ^ t7)) < 0;
			// Restores the saved argument as the return value, whatever FUN_0203C8C0 left in R0.
			ctx.R0 = t7;
			uint t8 = ctx.R13;
			ctx.R4 = Memory.Read32(t8);
			uint t9 = Memory.Read32(t8 + 4u);
			Cycles -= SequentialSaving(t8, 2, false);
			ctx.R13 = t8 + 0x8u;
			Cycles += JumpCycles(t9, (t9 & 1u) != 0);
			if ((t9 & ~1u) != returnAddr) {
				if ((t9 & ~1u) >= 0x2079f84u + 2 && (t9 & ~1u) < 0x2079f84u + 12) { // Within function
					throw JumpError("FUN_02079F84", 0x2079f84u + 10, t9);
				}
				// Tail call
				uint saveReturn = ctx.R14;
				IndirectJump(ctx, t9);
				TailJump(ctx, saveReturn, returnAddr);
			}
			// The state bit comes from the return address popped off the stack, not from R14.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t9 & 1u) << 5), 0xFF);
		}
		
		public static void FUN_02079F90(RecompContext ctx) {
			NoteEntry(0x2079f90u);
			uint returnAddr = ctx.R14 & ~1u;
			if (HasPendingResume) {
				if (TakePendingResume(0x2079f9cu)) { goto resume_0x2079f9c; }
				if (TakePendingResume(0x2079fa0u)) { goto resume_0x2079fa0; }
			}
			Cycles += FetchCycles(0x2079f7cu + 4, 2, true);
			NoteBlock(ctx, 0x2079f90u);
			if (Cycles >= NextEvent) { HandleEvents(ctx, 0x2079f90u); }
			uint t0 = ctx.R0;
			uint t1 = 0x14u;
			uint t2 = t0 - t1;
			ctx.C = t0 >= t1; ctx.V = (int)((t0 ^ t1) & (t0 ^ t2)) < 0;
			// Carry clear means R0 < 20 unsigned, so R0 = 5 jumps to the block that returns 0.
			if (!ctx.C) {
				Cycles += JumpCycles(0x2079fa0u, true);
				goto resume_0x2079fa0;
			}
			Cycles += FetchCycles(0x2079f7cu + 4, 2, true);
			uint t3 = ctx.R0;
			uint t4 = 0x64u;
			uint t5 = t3 - t4;
			ctx.C = t3 >= t4; ctx.V = (int)((t3 ^ t4) & (t3 ^ t5)) < 0;
			// Here R0 is at least 20; R0 = 50 fails the unsigned test against 100 and returns 1,
			// while R0 = 150 falls through and returns 2.
			if (!ctx.C) {
				Cycles += JumpCycles(0x2079f9cu, true);
				goto resume_0x2079f9c;
			}
			Cycles += FetchCycles(0x2079f7cu + 4, 2, true);
			uint t6 = 0x2u;
			ctx.N = (int)(t6) < 0; ctx.Z = t6 == 0; ctx.R0 = t6;
			uint t7 = ctx.R14;
			Cycles += JumpCycles(t7, (t7 & 1u) != 0);
			if ((t7 & ~1u) != returnAddr) {
				// A return address that lands on one of this routine's own labels continues at
				// that label instead of leaving.
				switch (t7 & ~1u) {
					case 0x2079f9cu: goto resume_0x2079f9c;
					case 0x2079fa0u: goto resume_0x2079fa0;
				}
				if ((t7 & ~1u) >= 0x2079f90u + 2 && (t7 & ~1u) < 0x2079f90u + 20) { // Within function
					throw JumpError("FUN_02079F90", 0x2079f90u + 10, t7);
				}
				// Tail call
				uint saveReturn = ctx.R14;
				IndirectJump(ctx, t7);
				TailJump(ctx, saveReturn, returnAddr);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
			return;
			resume_0x2079f9c:
			Cycles += FetchCycles(0x2079f7cu + 4, 2, true);
			uint t8 = 0x1u;
			ctx.N = (int)(t8) < 0; ctx.Z = t8 == 0; ctx.R0 = t8;
			uint t9 = ctx.R14;
			Cycles += JumpCycles(t9, (t9 & 1u) != 0);
			if ((t9 & ~1u) != returnAddr) {
				switch (t9 & ~1u) {
					case 0x2079f9cu: goto resume_0x2079f9c;
					case 0x2079fa0u: goto resume_0x2079fa0;
				}
				if ((t9 & ~1u) >= 0x2079f90u + 2 && (t9 & ~1u) < 0x2079f90u + 20) { // Within function
					throw JumpError("FUN_02079F90", 0x2079f90u + 14, t9);
				}
				// Tail call
				uint saveReturn = ctx.R14;
				IndirectJump(ctx, t9);
				TailJump(ctx, saveReturn, returnAddr);
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
			return;
			resume_0x2079fa0:
			do {
				Cycles += FetchCycles(0x2079fa0u, 2, true);
				uint t10 = 0x0u;
				ctx.N = (int)(t10) < 0; ctx.Z = t10 == 0; ctx.R0 = t10;
				uint t11 = ctx.R14;
				Cycles += JumpCycles(t11, (t11 & 1u) != 0);
				// Only a return to the entry return address leaves the loop; the switch below may
				// jump back into this block.
				if ((t11 & ~1u) == returnAddr) { break; }
				switch (t11 & ~1u) {
					case 0x2079f9cu: goto resume_0x2079f9c;
					case 0x2079fa0u: goto resume_0x2079fa0;
				}
				if ((t11 & ~1u) >= 0x2079f90u + 2 && (t11 & ~1u) < 0x2079f90u + 20) { // Within function
					throw JumpError("FUN_02079F90", 0x2079f90u + 18, t11);
				}
				// Tail call
				uint saveReturn = ctx.R14;
				IndirectJump(ctx, t11);
				TailJump(ctx, saveReturn, returnAddr);
			} while (true);
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
	}
}
