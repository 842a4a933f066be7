/*
 * FUN_0202C360 runs a guest routine as a loop over numbered blocks. It saves six registers on the
 * guest stack and calls two helpers when the object's word at offset 80 is nonzero. If a flag bit
 * and a mode field allow it, it subtracts the word at offset 104 from the word at offset 100. Once
 * that result is no longer positive, it steps a value by +1 or −1 and may reload offset 100 from
 * FUN_0202C328's result shifted left by 12. Each call site pushes a resume label, so after an
 * unwinding callee Recomp.TryResumeAt decides whether the loop continues at that block or returns.
 * FUN_0202C420 writes the offset-80 word that FUN_0202C360 tests, and the other four functions
 * tail-jump to a fixed odd address loaded into R3.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Expects R0 to point at the object and R13 at the guest stack. The local block holds the
		/// next label to run, and the loop is left only by a return or a throw.
		/// </summary>
		public static void FUN_0202C360(RecompContext ctx)
		{
			Recomp.NoteEntry(33735520u);
			// Bit 0 is cleared so that a popped target can be compared against this value whether
			// or not it carries the Thumb bit.
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			uint block = 33735520u;
			// The first label that Recomp.TakePendingResume accepts becomes the starting block.
			// Every label pushed before a call below is in this list, so an interrupted call
			// resumes right after itself. If none is taken, the routine starts at the entry block.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33735542u))
				{
					block = 33735542u;
				}
				else if (Recomp.TakePendingResume(33735552u))
				{
					block = 33735552u;
				}
				else if (Recomp.TakePendingResume(33735612u))
				{
					block = 33735612u;
				}
				else if (Recomp.TakePendingResume(33735614u))
				{
					block = 33735614u;
				}
				else if (Recomp.TakePendingResume(33735634u))
				{
					block = 33735634u;
				}
				else if (Recomp.TakePendingResume(33735646u))
				{
					block = 33735646u;
				}
				else if (Recomp.TakePendingResume(33735652u))
				{
					block = 33735652u;
				}
				else if (Recomp.TakePendingResume(33735658u))
				{
					block = 33735658u;
				}
				else if (Recomp.TakePendingResume(33735670u))
				{
					block = 33735670u;
				}
			}
			while (true)
			{
				switch (block)
				{
				case 33735520u:
				{
					// Events are checked only here at entry; the later blocks add cycles without
					// checking NextEvent.
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735520u, 5, thumb: true);
					Recomp.NoteBlock(ctx, 33735520u);
					if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
					{
						Recomp.HandleEvents(ctx, 33735520u);
					}
					uint stack = ctx.R13;
					// Stores R1–R5 and R14 in the 24 bytes below R13, lowest register at the
					// lowest address. Every exit block reads them back from the same offsets and
					// adds 24 to R13.
					uint frame = stack - 24;
					Memory.Write32(frame, ctx.R1);
					Memory.Write32(frame + 4, ctx.R2);
					Memory.Write32(frame + 8, ctx.R3);
					Memory.Write32(frame + 12, ctx.R4);
					Memory.Write32(frame + 16, ctx.R5);
					Memory.Write32(frame + 20, ctx.R14);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
					ctx.R13 = stack - 24;
					// R4 holds the object pointer from here on, and every field access below is
					// relative to it.
					ctx.R4 = ctx.R0;
					// A zero word at offset 80, the word FUN_0202C420 stores, skips both helper
					// calls and goes straight to the flag checks.
					ctx.R2 = Loads.Word(ctx.R4 + 80);
					uint handler = ctx.R2;
					ctx.Z = handler == 0;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735552u, thumb: true);
						block = 33735552u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735520u, 6, thumb: true);
					// R5 keeps the address of the saved registers, passed as R0 to FUN_0202CBC0
					// and as R1 to FUN_02029164. The exit pop reads R1–R3 back from those same
					// bytes.
					ctx.R5 = ctx.R13;
					ctx.R1 = ctx.R4;
					ctx.R0 = ctx.R5;
					uint baseValue = ctx.R1;
					uint offset = 56u;
					uint sum = baseValue + offset;
					ctx.N = (int)sum < 0;
					ctx.Z = sum == 0;
					ctx.C = sum < baseValue;
					ctx.V = ((baseValue ^ sum) & (offset ^ sum)) >>> 31 != 0;
					ctx.R1 = sum;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33737664u, thumb: true);
					// R14 is the resume label plus one, and the same label goes to
					// Recomp.PushActiveCall.
					ctx.R14 = 33735543u;
					Recomp.PushActiveCall(33735542u);
					FUN_0202CBC0(ctx);
					Recomp.PopActiveCall();
					// If an unwind is in progress and TryResumeAt refuses this label, returning
					// passes the unwind to the caller. Otherwise the next block runs as if the
					// call had returned.
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33735542u))
					{
						return;
					}
					block = 33735542u;
					break;
				}
				case 33735542u:
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735520u, 5, thumb: true);
					// R0 = object + 68 and R1 = the saved area at R5. This call is charged as a
					// non-Thumb jump, unlike the others here.
					ctx.R0 = ctx.R4;
					ctx.R0 += 68;
					uint baseValue = ctx.R5;
					uint offset = 0u;
					uint sum = baseValue + offset;
					ctx.N = (int)sum < 0;
					ctx.Z = sum == 0;
					ctx.C = sum < baseValue;
					ctx.V = ((baseValue ^ sum) & (offset ^ sum)) >>> 31 != 0;
					ctx.R1 = sum;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, thumb: false);
					ctx.R14 = 33735553u;
					Recomp.PushActiveCall(33735552u);
					FUN_02029164(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33735552u))
					{
						return;
					}
					block = 33735552u;
					break;
				}
				case 33735552u:
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735552u, 6, thumb: true);
					// Isolates bit 1 of the word at offset 148 by shifting left 30 and then right
					// 31. If that bit is clear, the routine exits with R0 = 0. Example: word 0x6
					// becomes 0x80000000, then 1.
					ctx.R0 = ctx.R4;
					uint baseValue = ctx.R0;
					uint offset = 148u;
					uint sum = baseValue + offset;
					ctx.V = ((baseValue ^ sum) & (offset ^ sum)) >>> 31 != 0;
					ctx.R0 = sum;
					ctx.R0 = Loads.Word(ctx.R0);
					ctx.R0 <<= 30;
					uint enabledBit = ctx.R0 >> 31;
					ctx.N = (int)enabledBit < 0;
					ctx.Z = enabledBit == 0;
					ctx.C = (ctx.R0 & 0x40000000) != 0;
					ctx.R0 = enabledBit;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735670u, thumb: true);
						block = 33735670u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735552u, 7, thumb: true);
					ctx.R0 = ctx.R4;
					ctx.R0 += 96;
					// The low two bits of the halfword at offset 96 form a mode, and only mode 1
					// continues. R0 keeps the whole halfword for the bit tests that follow.
					// Example: 0x000D gives mode 1 with bits 2 and 3 set.
					ctx.R0 = Loads.Halfword(ctx.R0);
					ctx.R1 = ctx.R0 << 30;
					ctx.R1 >>= 30;
					uint mode = ctx.R1;
					uint expectedMode = 1u;
					uint modeDifference = mode - expectedMode;
					ctx.N = (int)modeDifference < 0;
					ctx.Z = modeDifference == 0;
					ctx.C = mode >= expectedMode;
					ctx.V = ((mode ^ expectedMode) & (mode ^ modeDifference)) >>> 31 != 0;
					if (!ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735670u, thumb: true);
						block = 33735670u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735552u, 3, thumb: true);
					// Bit 2 of the halfword, isolated the same way; if it is clear, the routine
					// exits.
					ctx.R1 = ctx.R0 << 29;
					uint activeBit = ctx.R1 >> 31;
					ctx.N = (int)activeBit < 0;
					ctx.Z = activeBit == 0;
					ctx.C = (ctx.R1 & 0x40000000) != 0;
					ctx.R1 = activeBit;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735670u, thumb: true);
						block = 33735670u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735584u, 6, thumb: true);
					// The difference is written back to offset 100 before it is tested. Example:
					// 10 − 4 = 6 stays positive and exits; 5 − 8 = −3 falls through.
					ctx.R2 = Loads.Word(ctx.R4 + 100);
					ctx.R1 = Loads.Word(ctx.R4 + 104);
					ctx.R1 = ctx.R2 - ctx.R1;
					Memory.Write32(ctx.R4 + 100, ctx.R1);
					uint remaining = ctx.R1;
					uint zero = 0u;
					uint comparison = remaining - zero;
					ctx.N = (int)comparison < 0;
					ctx.Z = comparison == 0;
					ctx.C = remaining >= zero;
					ctx.V = ((remaining ^ zero) & (remaining ^ comparison)) >>> 31 != 0;
					// Signed greater-than. Comparing against zero leaves V false, so any positive
					// result exits, while zero or a negative result goes on.
					if (!ctx.Z && ctx.N == ctx.V)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735670u, thumb: true);
						block = 33735670u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735584u, 5, thumb: true);
					// R1 = the pointer at offset 108, and R2 = the word at offset 40 of what it
					// points to, which is the value to be stepped.
					ctx.R1 = Loads.Word(ctx.R4 + 108);
					ctx.R0 = ctx.R0 << 28;
					ctx.R2 = Loads.Word(ctx.R1 + 40);
					// Bit 3 of the halfword picks the step. Clear gives R3 = 1 at block 33735612;
					// set gives R3 = 0xFFFFFFFF, which adds as −1.
					uint directionBit = ctx.R0 >> 31;
					ctx.Z = directionBit == 0;
					ctx.R0 = directionBit;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735612u, thumb: true);
						block = 33735612u;
					}
					else
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735584u, 3, thumb: true);
						ctx.R3 = 0u;
						ctx.R3 = ~ctx.R3;
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735614u, thumb: true);
						block = 33735614u;
					}
					break;
				}
				case 33735612u:
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735584u, 1, thumb: true);
					ctx.R3 = 1u;
					block = 33735614u;
					break;
				}
				case 33735614u:
				{
					// Reads the mode field again. Mode 1 steps the value and reloads offset 100,
					// mode 3 only steps it, and any other mode exits with R0 holding the mode.
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735584u, 1, thumb: true) + CPUTiming.FetchCycles(33735616u, 6, thumb: true);
					ctx.R0 = ctx.R4;
					ctx.R0 += 96;
					ctx.R0 = Loads.Halfword(ctx.R0);
					ctx.R0 = ctx.R0 << 30;
					ctx.R0 >>= 30;
					uint modeDifference = ctx.R0 - 1;
					ctx.Z = modeDifference == 0;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735634u, thumb: true);
						block = 33735634u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735616u, 2, thumb: true);
					uint mode = ctx.R0;
					uint expectedMode = 3u;
					uint comparison = mode - expectedMode;
					ctx.N = (int)comparison < 0;
					ctx.Z = comparison == 0;
					ctx.C = mode >= expectedMode;
					ctx.V = ((mode ^ expectedMode) & (mode ^ comparison)) >>> 31 != 0;
					if (ctx.Z)
					{
						NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735658u, thumb: true);
						block = 33735658u;
						break;
					}
					NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33735616u, 1, thumb: true);
					uint stack = ctx.R13;
					ctx.R1 = Memory.Read32(stack);
					ctx.R2 = Memory.Read32(stack + 4);
					ctx.R3 = Memory.Read32(stack + 8);
					ctx.R4 = Memory.Read32(stack + 12);
					ctx.R5 = Memory.Read32(stack + 16);
					uint target = Memory.Read32(stack + 20);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6, false);
					ctx.R13 = stack + 24;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					// A target equal to the caller's return address is a plain return; any other
					// target is dispatched below.
					if ((target & 0xFFFFFFFEu) != returnAddress)
					{
						// A target that is one of this routine's own block labels re-enters the
						// loop at that block instead of leaving.
						switch (target & 0xFFFFFFFEu)
						{
						case 33735552u:
						case 33735612u:
						case 33735614u:
						case 33735634u:
						case 33735658u:
						case 33735670u:
							block = target & 0xFFFFFFFEu;
							continue;
						}
						// Because the subtraction is unsigned, targets below 33735522 wrap to
						// large values, so only 33735522 through 33735671 throws. That span ends
						// just before FUN_0202C3F8's entry.
						if ((target & 0xFFFFFFFEu) - 33735522u < 150u)
						{
							throw Recomp.JumpError("FUN_0202C360", 33735632u, target);
						}
						// Any other target goes to Recomp.IndirectJump, then to Recomp.TailJump
						// with R14 as it stood before the jump and the return address saved at
						// entry.
						uint link = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, link, returnAddress);
					}
					// Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return
					// address, so execution continues in the instruction set that the return
					// address names.
					ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1) << 5), 255);
					return;
				}
				case 33735634u:
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735616u, 6, thumb: true);
					// R2 = offset-40 word + step. Example: 7 with bit 3 set gives 7 + 0xFFFFFFFF =
					// 6 with carry set; with bit 3 clear it gives 8.
					ctx.R0 = Loads.Word(ctx.R4 + 108);
					uint step = ctx.R3;
					uint current = ctx.R2;
					uint sum = step + current;
					ctx.C = sum < step;
					ctx.V = ((step ^ sum) & (current ^ sum)) >>> 31 != 0;
					ctx.R2 = sum;
					// FUN_0202C2FC receives R0 = the offset-108 pointer, R1 = its word at offset
					// 36, R2 = the stepped value and R3 = 0.
					ctx.R1 = Loads.Word(ctx.R0 + 36);
					uint zero = 0u;
					ctx.N = (int)zero < 0;
					ctx.Z = zero == 0;
					ctx.R3 = zero;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735420u, thumb: true);
					ctx.R14 = 33735647u;
					Recomp.PushActiveCall(33735646u);
					FUN_0202C2FC(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33735646u))
					{
						return;
					}
					block = 33735646u;
					break;
				}
				case 33735646u:
				{
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735616u, 1, thumb: true) + CPUTiming.FetchCycles(33735648u, 2, thumb: true);
					// FUN_0202C328 gets the offset-108 pointer again, and its R0 result feeds the
					// reload of offset 100.
					ctx.R0 = Loads.Word(ctx.R4 + 108);
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735464u, thumb: true);
					ctx.R14 = 33735653u;
					Recomp.PushActiveCall(33735652u);
					FUN_0202C328(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33735652u))
					{
						return;
					}
					block = 33735652u;
					break;
				}
				case 33735652u:
				{
					NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33735648u, 3, thumb: true);
					// The store happens before the pop, while R4 still points at the object.
					// Example: a result of 3 is stored as 0x3000 (12288).
					uint shifted = ctx.R0 << 12;
					ctx.N = (int)shifted < 0;
					ctx.Z = shifted == 0;
					ctx.C = (ctx.R0 & 0x100000) != 0;
					ctx.R0 = shifted;
					Memory.Write32(ctx.R4 + 100, ctx.R0);
					uint stack = ctx.R13;
					ctx.R1 = Memory.Read32(stack);
					ctx.R2 = Memory.Read32(stack + 4);
					ctx.R3 = Memory.Read32(stack + 8);
					ctx.R4 = Memory.Read32(stack + 12);
					ctx.R5 = Memory.Read32(stack + 16);
					uint target = Memory.Read32(stack + 20);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6, false);
					ctx.R13 = stack + 24;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & 0xFFFFFFFEu) != returnAddress)
					{
						switch (target & 0xFFFFFFFEu)
						{
						case 33735552u:
						case 33735612u:
						case 33735614u:
						case 33735634u:
						case 33735658u:
						case 33735670u:
							block = target & 0xFFFFFFFEu;
							continue;
						}
						if ((target & 0xFFFFFFFEu) - 33735522u < 150u)
						{
							throw Recomp.JumpError("FUN_0202C360", 33735656u, target);
						}
						uint link = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, link, returnAddress);
					}
					ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1) << 5), 255);
					return;
				}
				case 33735658u:
				{
					// Mode 3 path: same step and FUN_0202C2FC call as mode 1, but it then exits
					// without calling FUN_0202C328 or writing offset 100.
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735648u, 6, thumb: true);
					ctx.R0 = Loads.Word(ctx.R4 + 108);
					uint step = ctx.R3;
					uint current = ctx.R2;
					uint sum = step + current;
					ctx.C = sum < step;
					ctx.V = ((step ^ sum) & (current ^ sum)) >>> 31 != 0;
					ctx.R2 = sum;
					ctx.R1 = Loads.Word(ctx.R0 + 36);
					uint zero = 0u;
					ctx.N = (int)zero < 0;
					ctx.Z = zero == 0;
					ctx.R3 = zero;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33735420u, thumb: true);
					ctx.R14 = 33735671u;
					Recomp.PushActiveCall(33735670u);
					FUN_0202C2FC(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33735670u))
					{
						return;
					}
					block = 33735670u;
					break;
				}
				case 33735670u:
				{
					// Shared exit for the skipped cases; R0 is left as the previous block set it.
					NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33735648u, 1, thumb: true);
					uint stack = ctx.R13;
					ctx.R1 = Memory.Read32(stack);
					ctx.R2 = Memory.Read32(stack + 4);
					ctx.R3 = Memory.Read32(stack + 8);
					ctx.R4 = Memory.Read32(stack + 12);
					ctx.R5 = Memory.Read32(stack + 16);
					uint target = Memory.Read32(stack + 20);
					NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6, false);
					ctx.R13 = stack + 24;
					NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
					if ((target & 0xFFFFFFFEu) != returnAddress)
					{
						switch (target & 0xFFFFFFFEu)
						{
						case 33735552u:
						case 33735612u:
						case 33735614u:
						case 33735634u:
						case 33735658u:
						case 33735670u:
							block = target & 0xFFFFFFFEu;
							continue;
						}
						if ((target & 0xFFFFFFFEu) - 33735522u < 150u)
						{
							throw Recomp.JumpError("FUN_0202C360", 33735670u, target);
						}
						uint link = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, link, returnAddress);
					}
					ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1) << 5), 255);
					return;
				}
				}
			}
		}

		/// <summary>
		/// Tail-jumps to a fixed address. R0–R2 pass through as the caller set them, and R3 is
		/// overwritten with the address.
		/// </summary>
		public static void FUN_0202C3F8(RecompContext ctx)
		{
			Recomp.NoteEntry(33735672u);
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735648u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 33735672u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33735672u);
			}
			// A word-read cost at the given address is charged before R3 takes the constant.
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33735676u);
			ctx.R3 = 33722281u;
			uint target = ctx.R3;
			// The constant is odd, so the jump is charged as Thumb.
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddress)
			{
				// A target from 33735674 through 33735679 throws.
				if ((target & 0xFFFFFFFEu) - 33735674u <= 5)
				{
					throw Recomp.JumpError("FUN_0202C3F8", 33735674u, target);
				}
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, link, returnAddress);
			}
			// The Thumb bit here comes from R14, not from the jump target.
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Same shape as FUN_0202C3F8 with a different fixed target; its guard covers 33735682
		/// through 33735687.
		/// </summary>
		public static void FUN_0202C400(RecompContext ctx)
		{
			Recomp.NoteEntry(33735680u);
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735680u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 33735680u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33735680u);
			}
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33735684u);
			ctx.R3 = 33714541u;
			uint target = ctx.R3;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddress)
			{
				if ((target & 0xFFFFFFFEu) - 33735682u <= 5)
				{
					throw Recomp.JumpError("FUN_0202C400", 33735682u, target);
				}
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, link, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Before the tail jump, sets R1 to the word at offset 144 of the object in R0 and R2 to 1,
		/// leaving R0 unchanged.
		/// </summary>
		public static void FUN_0202C408(RecompContext ctx)
		{
			Recomp.NoteEntry(33735688u);
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735680u, 6, thumb: true);
			Recomp.NoteBlock(ctx, 33735688u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33735688u);
			}
			ctx.R1 = ctx.R0;
			uint baseValue = ctx.R1;
			uint offset = 144u;
			uint sum = baseValue + offset;
			ctx.C = sum < baseValue;
			ctx.V = ((baseValue ^ sum) & (offset ^ sum)) >>> 31 != 0;
			ctx.R1 = sum;
			ctx.R1 = Loads.Word(ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33735700u);
			// Same target as FUN_0202C418, which jumps there without setting R1 and R2.
			ctx.R3 = 33714281u;
			uint one = 1u;
			ctx.N = (int)one < 0;
			ctx.Z = one == 0;
			ctx.R2 = one;
			uint target = ctx.R3;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddress)
			{
				// The guard spans 33735690 through 33735703 but reports 33735698 as the jump site.
				if ((target & 0xFFFFFFFEu) - 33735690u <= 13)
				{
					throw Recomp.JumpError("FUN_0202C408", 33735698u, target);
				}
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, link, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Jumps to the same address as FUN_0202C408, with R0–R2 as the caller left them.
		/// </summary>
		public static void FUN_0202C418(RecompContext ctx)
		{
			Recomp.NoteEntry(33735704u);
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735680u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 33735704u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33735704u);
			}
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33735708u);
			ctx.R3 = 33714281u;
			uint target = ctx.R3;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddress)
			{
				if ((target & 0xFFFFFFFEu) - 33735706u <= 5)
				{
					throw Recomp.JumpError("FUN_0202C418", 33735706u, target);
				}
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, link, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}

		/// <summary>
		/// Stores R1 as the word at offset 80 of the object in R0. Whether that word is zero
		/// decides whether FUN_0202C360 makes its two helper calls.
		/// </summary>
		public static void FUN_0202C420(RecompContext ctx)
		{
			Recomp.NoteEntry(33735712u);
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33735712u, 2, thumb: true);
			Recomp.NoteBlock(ctx, 33735712u);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 33735712u);
			}
			Memory.Write32(ctx.R0 + 80, ctx.R1);
			// Returns through R14, and the CPSR Thumb bit is taken from its bit 0.
			uint target = ctx.R14;
			NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
			if ((target & 0xFFFFFFFEu) != returnAddress)
			{
				if ((target & 0xFFFFFFFEu) - 33735714u <= 1)
				{
					throw Recomp.JumpError("FUN_0202C420", 33735714u, target);
				}
				uint link = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, link, returnAddress);
			}
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1) << 5), 255);
		}
	}
}
