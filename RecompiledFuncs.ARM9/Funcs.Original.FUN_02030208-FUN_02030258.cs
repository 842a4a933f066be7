/*
 * Emulates two ARM9 guest routines against a shared RecompContext register set. Each block adds
 * fetch and load cycles to Scheduler.Cycles and runs pending events once the count reaches
 * Scheduler.NextEvent. FUN_02030208 takes an object pointer in R0 and an index in R1, where −1
 * means the index stored at +0x28. It returns either the word at +0x38 or a value derived from the
 * smallest halfword key in a five-slot row. FUN_02030258 scans a five-slot pointer array to build
 * an occupancy mask at +0x26, then uses that mask to enter the object into a table and to store
 * one of two constants through the field at +0x1C. Both routines keep the incoming link register
 * as ReturnAddress, can resume at a block label when Recomp reports a pending resume, and on exit
 * either return, branch to a local label, or hand off through IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Returns the word at R0+0x38 in R0 when R1 matches the halfword at R0+0x28. Otherwise it
		/// returns ((smallest key) − 1) &lt;&lt; 12 from row R1 of a five-slot table, or 0 when no
		/// slot in that row holds a key below 0xFFFF. R1–R3 are clobbered and the flags hold the
		/// last compare or shift.
		/// </summary>
		public static void FUN_02030208(RecompContext ctx) {
			Recomp.NoteEntry(0x02030208);
			// The low bit of the link register marks Thumb state, so it is stripped here. Every
			// exit compares R14 against this value to tell a plain return from a jump.
			var ReturnAddress = ctx.R14 & ~1u;
			// When a resume is pending at one of this routine's block labels, control re-enters
			// directly at that label and skips the entry block.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x02030214)) goto arm9_02030214;
				if (Recomp.TakePendingResume(0x02030220)) goto arm9_02030220;
				if (Recomp.TakePendingResume(0x0203022e)) goto arm9_0203022e;
				if (Recomp.TakePendingResume(0x0203023e)) goto arm9_0203023e;
				if (Recomp.TakePendingResume(0x0203024e)) goto arm9_0203024e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030200, 4, true);
			Recomp.NoteBlock(ctx, 0x02030208);
			// Events are checked only at block heads, so cycles charged inside a block can run
			// past NextEvent until the next check.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030208);
			ctx.R2 = 0x00000000u;
			ctx.R2 = ~ctx.R2;
			// R1 equal to 0xFFFFFFFF (−1) selects the stored index: R1 becomes the signed halfword
			// at R0+0x28, so the comparison that follows is always equal.
			ctx.Z = ctx.R1 - ctx.R2 == 0x00000000;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030214, true);
				goto arm9_02030214;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030200, 2, true);
			ctx.R1 = 0x00000028u;
			ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
			arm9_02030214:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030200, 4, true);
			ctx.R2 = 0x00000028u;
			ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
			// Only Z decides the branch. N, C and V are set so the context mirrors a full compare.
			ctx.N = (Int32)(ctx.R1 - ctx.R2) < 0;
			ctx.Z = ctx.R1 - ctx.R2 == 0x00000000;
			ctx.C = ctx.R1 >= ctx.R2;
			ctx.V = (Int32)((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ ctx.R1 - ctx.R2)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030220, true);
				goto arm9_02030220;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030200, 2, true);
			// When the index matches the stored one, the result is the word at R0+0x38 and the
			// routine returns.
			ctx.R0 = Loads.Word(ctx.R0 + 0x00000038u);
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0b1u) != 0);
			// An R14 still equal to the entry value means a normal return. Any other value either
			// branches to a local label, throws JumpError if it lands inside this routine off a
			// label, or leaves through IndirectJump and TailJump.
			if ((ctx.R14 & 0xFFFFFFFEu) != ReturnAddress) {
				switch (ctx.R14 & 0xFFFFFFFEu) {
					case 0x02030214: goto arm9_02030214;
					case 0x02030220: goto arm9_02030220;
					case 0x0203022e: goto arm9_0203022e;
					case 0x0203023e: goto arm9_0203023e;
					case 0x0203024e: goto arm9_0203024e;
					default: {
						if ((ctx.R14 & 0xFFFFFFFEu) >= 0x0203020a && (ctx.R14 & 0xFFFFFFFEu) < 0x02030258) throw Recomp.JumpError("FUN_02030208", 0x0203021e, ctx.R14);
						var addr_r14_2 = ctx.R14;
						Recomp.IndirectJump(ctx, ctx.R14);
						Recomp.TailJump(ctx, addr_r14_2, ReturnAddress);
						break;
					}
				}
			};
			// Bit 5 of CPSR (the Thumb bit) is set from the low bit of R14, as a BX to that
			// address would do.
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0b1u) << 5), 0xFF);
			return;
			arm9_02030220:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030220, 7, true);
			// Row address: R1 = (word at R0+8) + 4 + index*20, so each row is five 4-byte slots.
			// For example, index 2 gives base+4+40.
			ctx.R0 = Loads.Word(ctx.R0 + 0x00000008u);
			ctx.R3 = 0x00000000u;
			ctx.R2 = ctx.R0 + 0x00000004u;
			ctx.R0 = 0x00000014u;
			ctx.R0 = ctx.R1 * ctx.R0;
			ctx.R1 = ctx.R2 + ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030254);
			// 0xFFFF is both the starting minimum and the marker for no key found, which is tested
			// after the loop.
			ctx.R2 = 0x0000ffffu;
			arm9_0203022e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030220, 4, true);
			Recomp.NoteBlock(ctx, 0x0203022e);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203022e);
			// Reads slot R3 of the row; a null pointer is skipped.
			ctx.R0 = ctx.R3 << 2;
			ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
			ctx.Z = ctx.R0 == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203023e, true);
				goto arm9_0203023e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030220, 3, true);
			ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000004u);
			// The compare is unsigned and strict, so ties and keys of 0xFFFF leave R2 unchanged.
			ctx.C = ctx.R0 >= ctx.R2;
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203023e, true);
				goto arm9_0203023e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030220, 1, true);
			ctx.R2 = ctx.R0;
			arm9_0203023e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030220, 1, true) + CPUTiming.FetchCycles(0x02030240, 2, true);
			ctx.R3 = ctx.R3 + 0x00000001u;
			// N != V is a signed test of R3 < 5, so slots 0 through 4 are visited.
			ctx.N = (Int32)(ctx.R3 - 0x00000005u) < 0;
			ctx.V = (Int32)((ctx.R3 ^ 0x00000005u) & (ctx.R3 ^ ctx.R3 - 0x00000005u)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203022e, true);
				goto arm9_0203022e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030240, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030254);
			// If R2 is still 0xFFFF, every slot was null or held 0xFFFF. The result is then 0,
			// with N clear and Z set.
			ctx.R0 = 0x0000ffffu;
			ctx.Z = ctx.R2 - ctx.R0 == 0x00000000;
			ctx.C = ctx.R2 >= ctx.R0;
			ctx.V = (Int32)((ctx.R2 ^ ctx.R0) & (ctx.R2 ^ ctx.R2 - ctx.R0)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203024e, true);
				goto arm9_0203024e;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030240, 2, true);
			ctx.N = false;
			ctx.Z = true;
			ctx.R0 = 0x00000000u;
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0b1u) != 0);
			if ((ctx.R14 & 0xFFFFFFFEu) != ReturnAddress) {
				switch (ctx.R14 & 0xFFFFFFFEu) {
					case 0x02030214: goto arm9_02030214;
					case 0x02030220: goto arm9_02030220;
					case 0x0203022e: goto arm9_0203022e;
					case 0x0203023e: goto arm9_0203023e;
					case 0x0203024e: goto arm9_0203024e;
					default: {
						if ((ctx.R14 & 0xFFFFFFFEu) >= 0x0203020a && (ctx.R14 & 0xFFFFFFFEu) < 0x02030258) throw Recomp.JumpError("FUN_02030208", 0x0203024c, ctx.R14);
						var addr_r14_4 = ctx.R14;
						Recomp.IndirectJump(ctx, ctx.R14);
						Recomp.TailJump(ctx, addr_r14_4, ReturnAddress);
						break;
					}
				}
			};
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0b1u) << 5), 0xFF);
			return;
			arm9_0203024e:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030240, 3, true);
			// The result is (min − 1) << 12; for example, min 3 gives 2 << 12 = 0x2000, and min 0
			// wraps to 0xFFFFF000. C takes bit 20 of min − 1, the last bit shifted out.
			ctx.V = (Int32)((ctx.R2 ^ 0x00000001u) & (ctx.R2 ^ ctx.R2 - 0x00000001u)) < 0;
			ctx.R0 = ctx.R2 - 0x00000001u;
			ctx.N = (Int32)(ctx.R0 << 12) < 0;
			ctx.Z = ctx.R0 << 12 == 0x00000000;
			ctx.C = (ctx.R0 & 0x00100000u) != 0;
			ctx.R0 = ctx.R0 << 12;
			Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 0b1u) != 0);
			if ((ctx.R14 & 0xFFFFFFFEu) != ReturnAddress) {
				switch (ctx.R14 & 0xFFFFFFFEu) {
					case 0x02030214: goto arm9_02030214;
					case 0x02030220: goto arm9_02030220;
					case 0x0203022e: goto arm9_0203022e;
					case 0x0203023e: goto arm9_0203023e;
					case 0x0203024e: goto arm9_0203024e;
					default: {
						if ((ctx.R14 & 0xFFFFFFFEu) >= 0x0203020a && (ctx.R14 & 0xFFFFFFFEu) < 0x02030258) throw Recomp.JumpError("FUN_02030208", 0x02030252, ctx.R14);
						var addr_r14_5 = ctx.R14;
						Recomp.IndirectJump(ctx, ctx.R14);
						Recomp.TailJump(ctx, addr_r14_5, ReturnAddress);
						break;
					}
				}
			};
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0b1u) << 5), 0xFF);
		}

		/// <summary>
		/// Takes an object pointer in R0; R3–R7 are restored before returning and R0–R2 are
		/// clobbered. Work is done only when the halfword at (word at R0+4)+0x19E equals 1 and the
		/// word at R0+8 is non-null.
		/// </summary>
		public static void FUN_02030258(RecompContext ctx) {
			Recomp.NoteEntry(0x02030258);
			var ReturnAddress = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x02030278)) goto arm9_02030278;
				if (Recomp.TakePendingResume(0x0203028a)) goto arm9_0203028a;
				if (Recomp.TakePendingResume(0x020302a8)) goto arm9_020302a8;
				if (Recomp.TakePendingResume(0x020302c4)) goto arm9_020302c4;
				if (Recomp.TakePendingResume(0x020302c6)) goto arm9_020302c6;
				if (Recomp.TakePendingResume(0x020302cc)) goto arm9_020302cc;
				if (Recomp.TakePendingResume(0x020302e8)) goto arm9_020302e8;
				if (Recomp.TakePendingResume(0x020302ea)) goto arm9_020302ea;
				if (Recomp.TakePendingResume(0x020302ee)) goto arm9_020302ee;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030240, 4, true) + CPUTiming.FetchCycles(0x02030260, 3, true);
			Recomp.NoteBlock(ctx, 0x02030258);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030258);
			// Saves R3–R7 and R14 as six words below SP, lowest register at the lowest address,
			// then drops SP by 0x18. The exit block reads back the same layout.
			var stackAddress = ctx.R13 - 0x00000018u;
			Memory.Write32(stackAddress, ctx.R3);
			Memory.Write32(stackAddress + 0x00000004u, ctx.R4);
			Memory.Write32(stackAddress + 0x00000008u, ctx.R5);
			Memory.Write32(stackAddress + 0x0000000cu, ctx.R6);
			Memory.Write32(stackAddress + 0x00000010u, ctx.R7);
			Memory.Write32(stackAddress + 0x00000014u, ctx.R14);
			// Subtracts the cycles saved by doing the six stores as one sequential burst.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 6, true);
			ctx.R13 = ctx.R13 - 0x00000018u;
			// R4 holds the object pointer for the rest of the routine, which is why R4 is saved.
			ctx.R4 = ctx.R0;
			ctx.R2 = Loads.Word(ctx.R4 + 0x00000004u);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020302f0);
			ctx.R0 = 0x0000019eu;
			ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R0);
			ctx.N = (Int32)(ctx.R0 - 0x00000001u) < 0;
			ctx.Z = ctx.R0 - 0x00000001u == 0x00000000;
			ctx.C = ctx.R0 >= 0x00000001u;
			ctx.V = (Int32)((ctx.R0 ^ 0x00000001u) & (ctx.R0 ^ ctx.R0 - 0x00000001u)) < 0;
			// Any value other than 1 skips all work and goes straight to the restore-and-return
			// block.
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302ee, true);
				goto arm9_020302ee;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030260, 3, true);
			ctx.R1 = Loads.Word(ctx.R4 + 0x00000008u);
			ctx.N = (Int32)(ctx.R1 - 0x00000000u) < 0;
			ctx.Z = ctx.R1 - 0x00000000u == 0x00000000;
			ctx.C = ctx.R1 >= 0x00000000u;
			ctx.V = (Int32)((ctx.R1 ^ 0x00000000u) & (ctx.R1 ^ ctx.R1 - 0x00000000u)) < 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302ee, true);
				goto arm9_020302ee;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030260, 6, true);
			// R3 = word at (word at R4+4)+0xA0; its byte at +0x17 later bounds a loop. R1 steps
			// past the first word of the block at R4+8 to its five slots.
			ctx.R2 = ctx.R2 + 0x000000a0u;
			ctx.R3 = Loads.Word(ctx.R2);
			ctx.R0 = 0x00000000u;
			ctx.R1 = ctx.R1 + 0x00000004u;
			ctx.R2 = 0x00000000u;
			ctx.R6 = 0x00000001u;
			arm9_02030278:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030260, 4, true);
			Recomp.NoteBlock(ctx, 0x02030278);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030278);
			// Builds a mask in R0 with bit i set for each non-null slot i. For example, slots 0
			// and 2 filled gives 0b101 = 5.
			ctx.R5 = ctx.R2 << 2;
			ctx.R5 = Loads.Word(ctx.R1 + ctx.R5);
			ctx.Z = ctx.R5 == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203028a, true);
				goto arm9_0203028a;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02030280, 5, true);
			ctx.C = ctx.R6 + 0x00000000u < ctx.R6;
			ctx.R5 = ctx.R6 + 0x00000000u;
			ctx.R5 = Shifter.LSL(ctx.R5, ctx.R2 & 0xFFu);
			// The shift pair sign-extends the bit from 16 bits; for indexes 0–4 the value is
			// unchanged.
			ctx.R5 = ctx.R5 << 16;
			ctx.R5 = (UInt32)((Int32)ctx.R5 >> 16);
			ctx.R0 = ctx.R0 | ctx.R5;
			arm9_0203028a:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030280, 3, true);
			ctx.R2 = ctx.R2 + 0x00000001u;
			// Loops while R2 < 5 (unsigned), so indexes 0 through 4 are tested.
			ctx.C = ctx.R2 >= 0x00000005u;
			ctx.V = (Int32)((ctx.R2 ^ 0x00000005u) & (ctx.R2 ^ ctx.R2 - 0x00000005u)) < 0;
			if (!ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02030278, true);
				goto arm9_02030278;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030280, 6, true);
			// The mask is stored as a halfword at R4+0x26 and read back sign-extended; only its
			// low bits are tested afterwards.
			Memory.Write16(ctx.R4 + 0x00000026u, (UInt16)ctx.R0);
			ctx.R0 = 0x00000026u;
			ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			ctx.R0 = 0x00000003u;
			// If neither slot 0 nor slot 1 is filled, the table loop is skipped.
			ctx.Z = (ctx.R0 & ctx.R1) == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302cc, true);
				goto arm9_020302cc;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02030280, 2, true) + CPUTiming.FetchCycles(0x020302a0, 4, true);
			// Loop setup: R5 = 0x66 << 2 = 0x198 is a field offset, R2 is the bit index starting
			// at 0, R0 = 1 is the bit to shift, and R6 = 31 masks the shift amount. Entry jumps to
			// the test, so a count of 0 runs no iterations.
			ctx.R5 = 0x00000066u;
			ctx.R2 = 0x00000000u;
			ctx.R0 = 0x00000001u;
			ctx.R5 = ctx.R5 << 2;
			ctx.R6 = 0x0000001fu;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020302c6, true);
			goto arm9_020302c6;
			arm9_020302a8:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020302a0, 10, true);
			Recomp.NoteBlock(ctx, 0x020302a8);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020302a8);
			ctx.R7 = ctx.R2;
			ctx.R7 = ctx.R7 & ctx.R6;
			ctx.C = ctx.R0 + 0x00000000u < ctx.R0;
			ctx.R1 = ctx.R0 + 0x00000000u;
			ctx.R1 = Shifter.LSL(ctx.R1, ctx.R7 & 0xFFu);
			// Bit R2 is looked up in a word array at R4+0x3C, as word R2 >> 5 and bit R2 & 31. For
			// example, index 37 reads the word at R4+0x40 and tests bit 5.
			ctx.R7 = (UInt32)((Int32)ctx.R2 >> 5);
			ctx.R7 = ctx.R7 << 2;
			ctx.R7 = ctx.R4 + ctx.R7;
			ctx.R7 = Loads.Word(ctx.R7 + 0x0000003cu);
			ctx.Z = (ctx.R1 & ctx.R7) == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302c4, true);
				goto arm9_020302c4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302a0, 2, true) + CPUTiming.FetchCycles(0x020302c0, 2, true);
			// For a set bit, R4 is stored into slot R2 of the word array pointed to by field 0x198
			// of the object at R4+4.
			ctx.R1 = Loads.Word(ctx.R4 + 0x00000004u);
			ctx.R7 = Loads.Word(ctx.R1 + ctx.R5);
			ctx.R1 = ctx.R2 << 2;
			Memory.Write32(ctx.R7 + ctx.R1, ctx.R4);
			arm9_020302c4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302c0, 1, true);
			ctx.R2 = ctx.R2 + 0x00000001u;
			arm9_020302c6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302c0, 3, true);
			// The loop bound is the byte at R3+0x17, reread on every pass and compared signed
			// against R2.
			ctx.R1 = Memory.Read8(ctx.R3 + 0x00000017u);
			ctx.N = (Int32)(ctx.R2 - ctx.R1) < 0;
			ctx.C = ctx.R2 >= ctx.R1;
			ctx.V = (Int32)((ctx.R2 ^ ctx.R1) & (ctx.R2 ^ ctx.R2 - ctx.R1)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302a8, true);
				goto arm9_020302a8;
			}
			arm9_020302cc:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302c0, 5, true);
			// Bit 3 of the stored mask (slot 3 filled) gates the final store; without it the
			// routine just returns.
			ctx.R0 = 0x00000026u;
			ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			ctx.R0 = 0x00000008u;
			ctx.N = (Int32)(ctx.R1 & ctx.R0) < 0;
			ctx.Z = (ctx.R1 & ctx.R0) == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302ee, true);
				goto arm9_020302ee;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302c0, 5, true) + CPUTiming.FetchCycles(0x020302e0, 2, true);
			ctx.R1 = Loads.Word(ctx.R4 + 0x00000004u);
			// R0 = 8 << 11 = 0x4000 tests bit 14 of the halfword at +0xA of the structure pointed
			// to by the word at (R4+4)+0x94. The add's C and V are set to mirror the guest ADDS.
			ctx.R0 = ctx.R0 << 11;
			ctx.C = ctx.R1 + 0x00000094u < ctx.R1;
			ctx.V = (Int32)((ctx.R1 ^ ctx.R1 + 0x00000094u) & (0x00000094u ^ ctx.R1 + 0x00000094u)) < 0;
			ctx.R1 = ctx.R1 + 0x00000094u;
			ctx.R1 = Loads.Word(ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R1 + 0x0000000au);
			ctx.N = (Int32)(ctx.R0 & ctx.R1) < 0;
			ctx.Z = (ctx.R0 & ctx.R1) == 0x00000000;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020302e8, true);
				goto arm9_020302e8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302e0, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020302f4);
			// A set bit 14 selects 0x0202F73D; a clear bit selects 0x0202F741 at the next label.
			// Either value is written to offset 0xC of the structure pointed to by the word at
			// R4+0x1C.
			ctx.R1 = 0x0202f73du;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020302ea, true);
			goto arm9_020302ea;
			arm9_020302e8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302e0, 1, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020302f8);
			ctx.R1 = 0x0202f741u;
			arm9_020302ea:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020302e0, 2, true);
			ctx.R0 = Loads.Word(ctx.R4 + 0x0000001cu);
			Memory.Write32(ctx.R0 + 0x0000000cu, ctx.R1);
			arm9_020302ee:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020302e0, 1, true);
			// Restores R3–R7 and reads the saved R14 as the return target, undoing the entry push
			// and releasing 0x18 bytes.
			var popAddress = ctx.R13;
			ctx.R3 = Memory.Read32(popAddress);
			ctx.R4 = Memory.Read32(popAddress + 0x00000004u);
			ctx.R5 = Memory.Read32(popAddress + 0x00000008u);
			ctx.R6 = Memory.Read32(popAddress + 0x0000000cu);
			ctx.R7 = Memory.Read32(popAddress + 0x00000010u);
			var returnTarget = Memory.Read32(popAddress + 0x00000014u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 6, false);
			ctx.R13 = popAddress + 0x00000018u;
			Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0b1u) != 0);
			// Return dispatch works as in FUN_02030208, but on the popped target instead of R14.
			if ((returnTarget & 0xFFFFFFFEu) != ReturnAddress) {
				switch (returnTarget & 0xFFFFFFFEu) {
					case 0x02030278: goto arm9_02030278;
					case 0x0203028a: goto arm9_0203028a;
					case 0x020302a8: goto arm9_020302a8;
					case 0x020302c4: goto arm9_020302c4;
					case 0x020302c6: goto arm9_020302c6;
					case 0x020302cc: goto arm9_020302cc;
					case 0x020302e8: goto arm9_020302e8;
					case 0x020302ea: goto arm9_020302ea;
					case 0x020302ee: goto arm9_020302ee;
					default: {
						if ((returnTarget & 0xFFFFFFFEu) >= 0x0203025a && (returnTarget & 0xFFFFFFFEu) < 0x020302fc) throw Recomp.JumpError("FUN_02030258", 0x020302ee, returnTarget);
						var addr_r14_2 = ctx.R14;
						Recomp.IndirectJump(ctx, returnTarget);
						Recomp.TailJump(ctx, addr_r14_2, ReturnAddress);
						break;
					}
				}
			};
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0b1u) << 5), 0xFF);
		}
	}
}
