/*
 * Runs the ARM9 routine at 0x02026500 on the register context ctx and emulated memory. It packs
 * register and stack arguments into a 32-bit word and a 16-bit halfword at the address passed in
 * R0. A switch over block addresses drives control: the entry block saves R1–R7 and R14, then
 * chooses one of four packing paths from two tests, whether the third stack argument is 0x100 or
 * 0x300 and whether the first stack argument is 3. Every path ends in the block at 0x020265A8,
 * which stores the results, restores the saved registers and returns. Scheduler.Cycles is charged
 * for each fetched run of instructions and each taken jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_02026500(RecompContext ctx) // entry = 02026500
			{
				LibRecomp.ARM9.Recomp.NoteEntry(33711360u);
				// Caller's return address with the Thumb bit cleared; the popped return address is
				// compared against it to detect a normal return.
				uint r14_address_clean = ctx.R14 & 0xFFFFFFFEu;
				uint block = 33711360u;
				// If a resume is pending, the first of these internal block addresses that
				// TakePendingResume accepts becomes the starting block instead of the entry.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33711394u)) block = 33711394u;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33711430u)) block = 33711430u;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33711474u)) block = 33711474u;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33711498u)) block = 33711498u;
					else if (LibRecomp.ARM9.Recomp.TakePendingResume(33711528u)) block = 33711528u;
				}
				bool running = true;
				uint? return_thumb = null;
				while (running)
				{
					switch (block)
					{
						case 33711360u:
						{
							// Scheduled events are checked only here, at entry, and not at the
							// other blocks.
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711360u, 13, true);
							LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33711360u);
							if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
								LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33711360u);
							// Pushes R1–R7 and R14 as 32 bytes, lowest register at the lowest
							// address; the exit block reads them back from the same offsets.
							uint r13_lr_set = ctx.R13;
							uint r13_target = r13_lr_set - 32;
							NTRModern.ARM9.Memory.Write32(r13_target, ctx.R1);
							NTRModern.ARM9.Memory.Write32(r13_target + 4, ctx.R2);
							NTRModern.ARM9.Memory.Write32(r13_target + 8, ctx.R3);
							NTRModern.ARM9.Memory.Write32(r13_target + 12, ctx.R4);
							NTRModern.ARM9.Memory.Write32(r13_target + 16, ctx.R5);
							NTRModern.ARM9.Memory.Write32(r13_target + 20, ctx.R6);
							NTRModern.ARM9.Memory.Write32(r13_target + 24, ctx.R7);
							NTRModern.ARM9.Memory.Write32(r13_target + 28, ctx.R14);
							NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_target, 8, true);
							ctx.R13 = r13_lr_set - 32;
							ctx.R4 = ctx.R0;
							ctx.R0 = ctx.R1;
							ctx.R5 = 1;
							ctx.R6 = ctx.R2;
							ctx.R14 = ctx.R3;
							// After the push, R13+32 is the caller's first stack argument, so R3,
							// R2, R1 and R7 receive stack arguments 0 to 3. R14 now holds the
							// incoming R3, which the final halfword uses.
							ctx.R1 = Word(ctx.R13 + 40);
							ctx.R5 = ctx.R5 << 8;
							ctx.R3 = Word(ctx.R13 + 32);
							ctx.R2 = Word(ctx.R13 + 36);
							ctx.R7 = Word(ctx.R13 + 44);
							// Example: R1 = 0x100 matches here, R1 = 0x300 matches the second test
							// and falls through to the same block, and R1 = 0x200 goes to
							// 0x02026572.
							uint r1_185 = ctx.R1 - ctx.R5;
							ctx.Z = (r1_185 == 0);
							if (ctx.Z)
							{
								NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711394u, true);
								block = 33711394u;
								break;
							}
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711360u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33711392u, 1, true);
							ctx.R5 = 3;    // r5
							ctx.R5 = ctx.R5 << 8;
							uint r1_205 = ctx.R1 - ctx.R5;
							ctx.Z = (r1_205 == 0);
							if (!ctx.Z)
							{
								NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711474u, true);
								block = 33711474u;
								break;
							}
							// A fall-through into the next block adds no JumpCycles.
							block = 33711394u;
							break;
						}
						case 33711394u:
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711392u, 2, true);
							// The first stack argument equal to 3 chooses the path without the
							// R13+48 field; any other value takes 0x02026546, which adds it.
							uint r3_219 = ctx.R3 - 3;
							ctx.Z = (r3_219 == 0);
							if (!ctx.Z)
							{
								NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711430u, true);
								block = 33711430u;
								break;
							}
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711392u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33711424u, 3, true);
							// The shift pair keeps the low nine bits of R0 and moves them to bits
							// 16–24, e.g. 0x2FF becomes 0x7F800000, then 0x00FF0000.
							ctx.R0 = ctx.R0 << 23;
							ctx.R0 = ctx.R0 >> 7;
							// The shifted field is parked in the stack slot at R13 while R0 is
							// reused, and it is reloaded just before the jump.
							NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
							ctx.R0 = ctx.R2 << 12;
							// R13+60 is the caller's eighth stack argument, placed from bit 25
							// upward.
							ctx.R2 = Word(ctx.R13 + 60);
							// Shifting left 24 and then right 24 keeps only the low 8 bits of R6.
							ctx.R5 = ctx.R6 << 24;
							ctx.R2 = ctx.R2 << 25;
							ctx.R5 = ctx.R5 >> 24;
							ctx.R3 = ctx.R3 << 10;
							ctx.R2 = ctx.R2 | ctx.R5;
							ctx.R2 = ctx.R2 | ctx.R3;
							ctx.R0 = ctx.R0 | ctx.R2;
							uint r7_240 = ctx.R7;
							uint zero_240 = 0;
							uint r7_241 = r7_240 + zero_240;
							// Adding zero leaves R7 unchanged, and the overflow term works out to
							// zero, so V ends false.
							ctx.V = ((r7_240 ^ r7_241) & (zero_240 ^ r7_241)) >> 31 != 0;
							ctx.R2 = r7_241;
							ctx.R2 = ctx.R2 | ctx.R0;
							ctx.R0 = Word(ctx.R13);
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711528u, true);
							block = 33711528u;
							break;
						}
						case 33711430u:
						{
							// This path ORs in both the fifth stack argument (R13+48) at bit 13
							// and the eighth at bit 25.
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711424u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33711456u, 9, true);
							ctx.R0 = ctx.R0 << 23;
							ctx.R0 = ctx.R0 >> 7;
							// R12 holds the shifted field so that R0 is free to build the other
							// fields.
							ctx.R12 = ctx.R0;
							ctx.R0 = ctx.R2 << 12;
							NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
							ctx.R0 = ctx.R6 << 24;
							ctx.R5 = ctx.R3 << 10;
							ctx.R2 = ctx.R0 >> 24;
							ctx.R0 = Word(ctx.R13 + 60);
							ctx.R3 = Word(ctx.R13 + 48);
							ctx.R0 = ctx.R0 << 25;
							ctx.R3 = ctx.R3 << 13;
							ctx.R0 = ctx.R0 | ctx.R3;
							ctx.R0 = ctx.R0 | ctx.R2;
							ctx.R2 = ctx.R5;
							ctx.R2 = ctx.R2 | ctx.R0;
							ctx.R0 = Word(ctx.R13 + 4);
							ctx.R0 = ctx.R0 | ctx.R2;
							var r7_247_176 = ctx.R7;
							uint r8_248 = 0 + 0;
							var r8_251_179 = r7_247_176 + r8_248;
							ctx.V = ((r7_247_176 ^ r8_251_179) & (r8_248 ^ r8_251_179)) >> 31 != 0;
							ctx.R2 = r8_251_179;
							ctx.R2 = ctx.R2 | ctx.R0;
							ctx.R0 = ctx.R12;
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711528u, true);
							block = 33711528u;
							break;
						}
						case 33711474u:
						{
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711456u, 2, true);
							var r3_262 = ctx.R3;    // r3
							uint r8_263 = 3;
							uint r8_264 = r3_262 - r8_263;
							ctx.Z = (r8_264 == 0);
							// V is the signed overflow of R3 − 3.
							ctx.V = ((r3_262 ^ r8_263) & (r3_262 ^ r8_264)) >> 31 != 0;
							if (!ctx.Z)
							{
								NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711498u, true);
								block = 33711498u;
								break;
							}
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711456u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33711488u, 5, true);
							// This path adds neither the bit-13 nor the bit-25 stack field; R7 is
							// ORed in directly.
							ctx.R5 = ctx.R6 << 24;
							ctx.R5 = ctx.R5 >> 24;
							ctx.R3 = ctx.R3 << 10;
							ctx.R0 = ctx.R0 << 23;
							ctx.R2 = ctx.R2 << 12;
							ctx.R3 = ctx.R3 | ctx.R5;
							ctx.R2 = ctx.R2 | ctx.R3;
							ctx.R0 = ctx.R0 >> 7;
							ctx.R2 = ctx.R2 | ctx.R7;
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33711528u, true);
							block = 33711528u;
							break;
						}
						case 33711498u:
						{
							// This path adds the fifth stack argument at bit 13 but not the bit-25
							// field.
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33711488u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33711520u, 4, true);
							ctx.R0 = ctx.R0 << 23;
							ctx.R0 = ctx.R0 >> 7;
							NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
							ctx.R0 = ctx.R2 << 12;
							ctx.R2 = Word(ctx.R13 + 48);
							ctx.R5 = ctx.R6 << 24;
							ctx.R2 = ctx.R2 << 13;
							ctx.R5 = ctx.R5 >> 24;
							ctx.R3 = ctx.R3 << 10;
							ctx.R2 = ctx.R2 | ctx.R5;
							ctx.R2 = ctx.R2 | ctx.R3;
							ctx.R0 = ctx.R0 | ctx.R2;
							var r7_287_213 = ctx.R7;
							uint zero_288 = 0;
							uint r7_288 = r7_287_213 + zero_288;
							ctx.V = ((r7_287_213 ^ r7_288) & (zero_288 ^ r7_288)) >> 31 != 0;
							ctx.R2 = r7_288;
							ctx.R2 = ctx.R2 | ctx.R0;
							ctx.R0 = Word(ctx.R13 + 8);
							// Falls through into the store block without adding JumpCycles.
							block = 33711528u;
							break;
						}
						case 33711528u:
						{
							NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33711520u, 12, true);
							// R1, the third stack argument, enters the stored word unshifted.
							ctx.R0 = ctx.R0 | ctx.R2;
							ctx.R0 = ctx.R0 | ctx.R1;
							NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
							// R13+56 and R13+52 are the seventh and sixth stack arguments.
							ctx.R0 = Word(ctx.R13 + 56);
							ctx.R1 = Word(ctx.R13 + 52);
							ctx.R2 = ctx.R0 << 12;
							ctx.R0 = ctx.R14;
							uint r0_303_228 = ctx.R0 << 10;
							// C takes bit 22 of R0, the last bit pushed out by a left shift of 10.
							ctx.C = (ctx.R0 & 0x400000) != 0;
							ctx.R0 = r0_303_228;
							ctx.R0 = ctx.R0 | ctx.R1;
							uint r0_307 = ctx.R0 | ctx.R2;
							// N and Z reflect the full 32-bit value, but only its low 16 bits are
							// stored. Of that value, only the low 6 bits of R14 and the low 4 bits
							// of the seventh stack argument survive.
							ctx.N = (int)(r0_307) < 0;
							ctx.Z = (r0_307 == 0);
							ctx.R0 = r0_307;
							NTRModern.ARM9.Memory.Write16(ctx.R4 + 4, (ushort)(r0_307));
							// Restores R1–R7 from the slots written at entry; the return address
							// comes from slot 28.
							uint r13_popped = ctx.R13;
							ctx.R1 = NTRModern.ARM9.Memory.Read32(r13_popped);
							ctx.R2 = NTRModern.ARM9.Memory.Read32(r13_popped + 4);
							ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_popped + 8);
							ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_popped + 12);
							ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_popped + 16);
							ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_popped + 20);
							ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_popped + 24);
							uint return_target = NTRModern.ARM9.Memory.Read32(r13_popped + 28);
							NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_popped, 8, false);
							ctx.R13 = r13_popped + 32;
							NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(return_target, (return_target & 1u) != 0);
							uint return_target_clean = return_target & 0xFFFFFFFEu;
							// A return to the caller's address ends the loop and records the
							// popped Thumb bit for the CPSR update.
							if (return_target_clean == r14_address_clean)
							{
								return_thumb = return_target & 1u;
								running = false;
								break;
							}
							// A return address that is one of this routine's block starts
							// continues inside the loop.
							if (return_target_clean == 33711394u || return_target_clean == 33711430u
								|| return_target_clean == 33711474u || return_target_clean == 33711498u
								|| return_target_clean == 33711528u)
							{
								block = return_target_clean;
								break;
							}
							// The unsigned subtraction wraps lower addresses to large values, so
							// only 0x02026502–0x020265BF throws. That is any other address inside
							// the routine that is not a block start.
							if (return_target_clean - 33711362u < 190u)
								throw LibRecomp.ARM9.Recomp.JumpError("FUN_02026500", 33711550u, return_target);
							// Any other target is handed to IndirectJump, then TailJump, using R14
							// as it was before the jump.
							uint r14_before_jump = ctx.R14;
							LibRecomp.ARM9.Recomp.IndirectJump(ctx, return_target);
							LibRecomp.ARM9.Recomp.TailJump(ctx, r14_before_jump, r14_address_clean);
							running = false;
							break;
						}
					}
				}
				// The Thumb bit (CPSR bit 5) is set from bit 0 of the popped return address on a
				// normal return, and from bit 0 of R14 otherwise.
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (return_thumb ?? (ctx.R14 & 1u)) << 5, 255);
			}
		}
	}
}
