/*
 * Recompiled ARM7 code in which each ARM block is a method that edits the RecompContext registers
 * and hands control to the next block. The first loop (static_2_027EC250, FUN_027EC298) steps R4
 * up to 104 while counting R5 down. The second loop (static_2_027EC2B0 through FUN_027EC318) steps
 * R8 from 0 to 104 over an inner single-bit mask in R6. Both loops skip indexes listed in the
 * halfword table at R10 and count mismatches from FUN_027EB148 in R7. Passing 32 mismatches leaves
 * through static_2_027EC320. FUN_027EC350 and FUN_027EC364 are separate small routines.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class
Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// One pass of the first loop for index R4. A match with the skip entry R10[R6] advances R6
		/// and skips the check. Otherwise FUN_027EB148(R4) is compared as a 16-bit value with R5,
		/// and a mismatch bumps R7. Both paths end at label_27EC288, which moves R4 up and R5 down
		/// before FUN_027EC298 tests the bound.
		/// </summary>
		public static void static_2_027EC250(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861712u);
			// A pending resume that names the point after the FUN_027EB148 call, or label_27EC288,
			// jumps straight there instead of rerunning the pass from the top.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(41861740u))
				{
					goto label_27EC26C;
				}
				if (Recomp.TakePendingResume(41861768u))
				{
					goto label_27EC288;
				}
			}
			Scheduler.Cycles += 22;
			Recomp.NoteBlock(ctx, 41861712u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861712u);
			// R6 indexes halfwords, so it is doubled into a byte offset: R6 = 3 reads R10 + 6.
			ctx.R0 = ctx.R6 << 1;
			ctx.R0 = Loads.Halfword(ctx.R10 + ctx.R0);
			{
				uint __a = ctx.R4;
				uint __b = ctx.R0;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (ctx.Z)
				ctx.R6 += 1;
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC288;
			}
			Scheduler.Cycles += 8;
			ctx.R0 = ctx.R4; // mov r0,r4
			Scheduler.Cycles += 22;
			ctx.R14 = 41861740u;
			Recomp.PushActiveCall(41861740u);
			Funcs.FUN_027EB148(ctx);
			Recomp.PopActiveCall();
			// If the call is unwinding and this return point is not the resume target, the pass
			// returns at once without touching R4 to R7.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41861740u))
			{
				return;
			}
		label_27EC26C:
			Scheduler.Cycles += 16;
			// The shift pair keeps only the low 16 bits, so 0x12345678 is compared as 0x5678.
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R0 >> 16;
			{
				uint __a = ctx.R0;
				uint __b = ctx.R5;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC288;
			}
			Scheduler.Cycles += 12;
			{
				uint __a = ctx.R7;
				uint __b = 32;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			ctx.R7 += 1;
			// C set and Z clear means R7 was unsigned above 32 before the increment. A mismatch
			// that finds R7 at 33 therefore leaves the loop.
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += 22;
				// A branch to another block is modeled as a call that keeps LR, followed by
				// TailJump with this method's return address.
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC320(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
		label_27EC288:
			Scheduler.Cycles += 16;
			// R5 counts down as a 16-bit value: R5 = 0 becomes 0xFFFF after the shift pair.
			ctx.R0 = ctx.R5 - 1;
			ctx.R0 = ctx.R0 << 16;
			ctx.R4 += 1;
			ctx.R5 = ctx.R0 >> 16;
			Funcs.FUN_027EC298(ctx);
		}
		/// <summary>
		/// Bound of the first loop: another pass runs while R4 is below 105. At 105 the second loop
		/// starts, with index R8 and skip cursor R9 both at 0, and with R4 = 1 as the starting mask
		/// that static_2_027EC2B0 copies into R6.
		/// </summary>
		public static void FUN_027EC298(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861784u);
			Scheduler.Cycles += 8;
			Recomp.NoteBlock(ctx, 41861784u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861784u);
			{
				uint __a = ctx.R4;
				uint __b = 105;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.C)
			{
				Scheduler.Cycles += 22;
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC250(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
			Scheduler.Cycles += 16;
			ctx.R8 = 0;
			ctx.R9 = ctx.R8; // mov r9,r8
			ctx.R4 = 1;
			Scheduler.Cycles += 22;
			uint __savedLR2 = ctx.R14;
			Funcs.FUN_027EC318(ctx);
			Recomp.TailJump(ctx, __savedLR2, __returnPC);
		}
		/// <summary>
		/// Outer step of the second loop for index R8. A match with R10[R9] advances R9 and moves
		/// on through static_2_027EC314. Otherwise the inner loop begins with mask R6 = R4 and
		/// counter R5 = R11.
		/// </summary>
		public static void static_2_027EC2B0(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861808u);
			Scheduler.Cycles += 22;
			Recomp.NoteBlock(ctx, 41861808u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861808u);
			ctx.R0 = ctx.R9 << 1;
			ctx.R0 = Loads.Halfword(ctx.R10 + ctx.R0);
			{
				uint __a = ctx.R8;
				uint __b = ctx.R0;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (ctx.Z)
				ctx.R9 += 1;
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC314(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
			Scheduler.Cycles += 12;
			ctx.R6 = ctx.R4; // mov r6,r4
			ctx.R5 = ctx.R11; // mov r5,r11
			Scheduler.Cycles += 22;
			uint __savedLR2 = ctx.R14;
			Funcs.FUN_027EC30C(ctx);
			Recomp.TailJump(ctx, __savedLR2, __returnPC);
		}
		/// <summary>
		/// Inner step for index R8 and mask R6. FUN_027EB16C gets (R8, R6), then the low 16 bits of
		/// FUN_027EB148(R8) are compared with R6. A mismatch bumps R7 and exits past 32 exactly as
		/// in the first loop.
		/// </summary>
		public static void static_2_027EC2D0(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861840u);
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(41861852u))
				{
					goto label_27EC2DC;
				}
				if (Recomp.TakePendingResume(41861860u))
				{
					goto label_27EC2E4;
				}
				if (Recomp.TakePendingResume(41861888u))
				{
					goto label_27EC300;
				}
			}
			Scheduler.Cycles += 12;
			Recomp.NoteBlock(ctx, 41861840u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861840u);
			ctx.R0 = ctx.R8; // mov r0,r8
			ctx.R1 = ctx.R6; // mov r1,r6
			Scheduler.Cycles += 22;
			ctx.R14 = 41861852u;
			Recomp.PushActiveCall(41861852u);
			Funcs.FUN_027EB16C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41861852u))
			{
				return;
			}
		label_27EC2DC:
			Scheduler.Cycles += 8;
			ctx.R0 = ctx.R8; // mov r0,r8
			Scheduler.Cycles += 22;
			ctx.R14 = 41861860u;
			Recomp.PushActiveCall(41861860u);
			Funcs.FUN_027EB148(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41861860u))
			{
				return;
			}
		label_27EC2E4:
			Scheduler.Cycles += 16;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R0 >> 16;
			{
				uint __a = ctx.R0;
				uint __b = ctx.R6;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC300;
			}
			Scheduler.Cycles += 12;
			{
				uint __a = ctx.R7;
				uint __b = 32;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			ctx.R7 += 1;
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += 22;
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC320(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
		label_27EC300:
			Scheduler.Cycles += 12;
			ctx.R0 = ctx.R6 << 1;
			// The mask shifts within a byte: 1, 2, 4 up to 128, and 128 then becomes 256 & 255 =
			// 0.
			ctx.R6 = ctx.R0 & 255;
			ctx.R5 += 1;
			Funcs.FUN_027EC30C(ctx);
		}
		/// <summary>
		/// Inner bound: passes run while R5 is unsigned below 9, so starting from R11 = 1 there are
		/// 8 passes, and none when R11 is 9 or more. R8 then advances.
		/// </summary>
		public static void FUN_027EC30C(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861900u);
			Scheduler.Cycles += 8;
			Recomp.NoteBlock(ctx, 41861900u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861900u);
			{
				uint __a = ctx.R5;
				uint __b = 9;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.C)
			{
				Scheduler.Cycles += 22;
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC2D0(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
			Scheduler.Cycles += 4;
			ctx.R8 += 1;
			Funcs.FUN_027EC318(ctx);
		}
		/// <summary>
		/// Entry for a skipped index: it bumps R8 without running the inner loop.
		/// </summary>
		public static void static_2_027EC314(RecompContext ctx)
		{
			Recomp.NoteEntry(41861908u);
			Scheduler.Cycles += 4;
			Recomp.NoteBlock(ctx, 41861908u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861908u);
			ctx.R8 += 1;
			Funcs.FUN_027EC318(ctx);
		}
		/// <summary>
		/// Outer bound of the second loop: below 105 the next index runs. At 105, if R7 is nonzero,
		/// bit 3 is set in the halfword 62 bytes into the block 768 bytes past the pointer read
		/// through the literal word. R3 to R11 and LR are then restored, and control returns to the
		/// popped LR.
		/// </summary>
		public static void FUN_027EC318(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861912u);
			Scheduler.Cycles += 8;
			Recomp.NoteBlock(ctx, 41861912u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861912u);
			{
				uint __a = ctx.R8;
				uint __b = 105;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.C)
			{
				Scheduler.Cycles += 22;
				uint __savedLR1 = ctx.R14;
				Funcs.static_2_027EC2B0(ctx);
				Recomp.TailJump(ctx, __savedLR1, __returnPC);
				return;
			}
			Scheduler.Cycles += 38;
			{
				uint __a = ctx.R7;
				uint __b = 0;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = Loads.Word(41861956u);
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = Loads.Word(ctx.R0);
			}
			if (!ctx.Z)
				ctx.R0 += 768;
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Loads.Halfword(ctx.R0 + 62);
			}
			if (!ctx.Z)
				ctx.R1 = ctx.R1 | 8;
			if (!ctx.Z)
			{
				Scheduler.Cycles += 14;
				Write16(ctx.R0 + 62, (ushort)(ctx.R1));
			}
			// Ten words are read upward from R13 in the order R3 to R11, then LR, so the 40-byte
			// frame is dropped.
			ctx.R3 = Read32(ctx.R13 + 0); ctx.R4 = Read32(ctx.R13 + 4); ctx.R5 = Read32(ctx.R13 + 8); ctx.R6 = Read32(ctx.R13 + 12); ctx.R7 = Read32(ctx.R13 + 16); ctx.R8 = Read32(ctx.R13 + 20); ctx.R9 = Read32(ctx.R13 + 24); ctx.R10 = Read32(ctx.R13 + 28); ctx.R11 = Read32(ctx.R13 + 32); ctx.R14 = Read32(ctx.R13 + 36);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 10);
			ctx.R13 += 40;
			{
				uint tgt = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				// A popped address equal to the caller's return PC is an ordinary return. Any
				// other target in this routine's own range raises a jump error, and the rest
				// become indirect jumps.
				if ((tgt & ~1u) != __returnPC)
				{
					if (((tgt & ~1u) - 41861914u) < 42u) throw Recomp.JumpError("FUN_027EC318", 41861952u, tgt);
					uint __LR = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, __LR, __returnPC);
				}
			}
			// Bit 0 of the return address sets the Thumb state by copying it into CPSR bit 5.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
		}
		/// <summary>
		/// Early exit from either loop. Those paths arrive with R7 already at 34 or more, so the
		/// bit-3 write below happens on them before the same restore and return as FUN_027EC318.
		/// </summary>
		public static void static_2_027EC320(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861920u);
			Scheduler.Cycles += 38;
			Recomp.NoteBlock(ctx, 41861920u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861920u);
			{
				uint __a = ctx.R7;
				uint __b = 0;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = Loads.Word(41861956u);
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R0 = Loads.Word(ctx.R0);
			}
			if (!ctx.Z)
				ctx.R0 += 768;
			if (!ctx.Z)
			{
				Scheduler.Cycles += 2;
				ctx.R1 = Loads.Halfword(ctx.R0 + 62);
			}
			if (!ctx.Z)
				ctx.R1 = ctx.R1 | 8;
			if (!ctx.Z)
			{
				Scheduler.Cycles += 14;
				Write16(ctx.R0 + 62, (ushort)(ctx.R1));
			}
			ctx.R3 = Read32(ctx.R13 + 0); ctx.R4 = Read32(ctx.R13 + 4); ctx.R5 = Read32(ctx.R13 + 8); ctx.R6 = Read32(ctx.R13 + 12); ctx.R7 = Read32(ctx.R13 + 16); ctx.R8 = Read32(ctx.R13 + 20); ctx.R9 = Read32(ctx.R13 + 24); ctx.R10 = Read32(ctx.R13 + 28); ctx.R11 = Read32(ctx.R13 + 32); ctx.R14 = Read32(ctx.R13 + 36);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 10);
			ctx.R13 += 40;
			{
				uint tgt = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if ((tgt & ~1u) != __returnPC)
				{
					if (((tgt & ~1u) - 41861922u) < 34u) throw Recomp.JumpError("static_2_027EC320", 41861952u, tgt);
					uint __LR = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, __LR, __returnPC);
				}
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
		}
		/// <summary>
		/// Stores 2048 as a halfword to the address held in the literal word at 41861984, then
		/// returns to LR.
		/// </summary>
		public static void FUN_027EC350(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861968u);
			Scheduler.Cycles += 32;
			Recomp.NoteBlock(ctx, 41861968u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861968u);
			ctx.R0 = Loads.Word(41861984u);
			ctx.R1 = 2048;
			Write16(ctx.R0, (ushort)(ctx.R1));
			{
				uint tgt = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
				if ((tgt & ~1u) != __returnPC)
				{
					if (((tgt & ~1u) - 41861970u) < 14u) throw Recomp.JumpError("FUN_027EC350", 41861980u, tgt);
					uint __LR = ctx.R14;
					Recomp.IndirectJump(ctx, tgt);
					Recomp.TailJump(ctx, __LR, __returnPC);
				}
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
		}
		/// <summary>
		/// Advances a state halfword at [R0] and returns a bitmask in R0: bit 0 means state 2 was
		/// rewritten to 1, and bit 1 means FUN_027F1540 was called. In state 2, ((word at R0+8
		/// &amp; literal mask) &gt;&gt; 1) | 0x8000 is compared with a halfword read through a
		/// literal pointer, and a difference writes 1. In state 1, the word at R0+8 is used as a
		/// pointer, and bit 0 of the halfword there triggers the call. Example: state 2 with
		/// differing values and that bit set returns 3.
		/// </summary>
		public static void FUN_027EC364(RecompContext ctx)
		{
			uint __returnPC = ctx.R14 & ~1u;
			Recomp.NoteEntry(41861988u);
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(41862052u))
				{
					goto label_27EC3A4;
				}
				if (Recomp.TakePendingResume(41862084u))
				{
					goto label_27EC3C4;
				}
				if (Recomp.TakePendingResume(41862088u))
				{
					goto label_27EC3C8;
				}
			}
			Scheduler.Cycles += 36;
			Recomp.NoteBlock(ctx, 41861988u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 41861988u);
			{
				// Pushes R4 and LR. R4 collects the result bits, and both are popped at the
				// return.
				uint __oldSP = ctx.R13 - 8;
				Write32(__oldSP + 0, ctx.R4); Write32(__oldSP + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__oldSP, 2);
			}
			ctx.R13 -= 8u;
			ctx.R1 = Loads.Halfword(ctx.R0); // ldrh r1, [r0]
			ctx.R4 = 0; // mov r4,0
			{
				uint __a = ctx.R1;
				uint __b = 2;
				uint __r = __a - __b;
				ctx.Z = __r == 0;
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC3A4;
			}
			Scheduler.Cycles += 52;
			ctx.R2 = Loads.Word(41862100u);
			ctx.R3 = Loads.Word(ctx.R0 + 8); // ldr r3, [r0, #8]
			ctx.R1 = Loads.Word(41862104u);
			ctx.R2 = Loads.Halfword(ctx.R2);
			ctx.R1 = ctx.R3 & ctx.R1;
			ctx.R1 = ctx.R1 >> 1;
			ctx.R1 = ctx.R1 | 32768;
			{
				uint __a = ctx.R1;
				uint __b = ctx.R2;
				uint __r = __a - __b;
				ctx.Z = __r == 0;
			}
			// Equal values leave the state at 2 and bit 0 clear.
			if (!ctx.Z)
				ctx.R1 = 1;
			if (!ctx.Z)
			{
				Scheduler.Cycles += 14;
				Write16(ctx.R0, (ushort)(ctx.R1));
			}
			if (!ctx.Z)
				ctx.R4 = ctx.R4 | 1;
		label_27EC3A4:
			Scheduler.Cycles += 14;
			// The state is re-read, so a state just set to 1 continues into the state-1 check in
			// the same call.
			ctx.R1 = Loads.Halfword(ctx.R0); // ldrh r1, [r0]
			{
				uint __a = ctx.R1;
				uint __b = 1;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = ((__a ^ __b) & (__a ^ __r)) >> 31 != 0;
			}
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC3C8; // bne 0x027EC3c8
			}
			Scheduler.Cycles += 20;
			ctx.R1 = Loads.Word(ctx.R0 + 8); // ldr r1, [r0, #8]
			ctx.R1 = Loads.Halfword(ctx.R1);
			{
				uint __a = ctx.R1 & 1;
				uint __b = 0;
				uint __r = __a - __b;
				ctx.N = (int)__r < 0; ctx.Z = __r == 0;
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto label_27EC3C8;
			}
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			ctx.R14 = 41862084u;
			Recomp.PushActiveCall(41862084u);
			Funcs.FUN_027F1540(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41862084u))
			{
				return;
			}
		label_27EC3C4:
			Scheduler.Cycles += 4;
			ctx.R4 = ctx.R4 | 2;
		label_27EC3C8:
			do
			{
				Scheduler.Cycles += 14;
				ctx.R0 = ctx.R4; // mov r0,r4
				{
					ctx.R4 = Read32(ctx.R13 + 0); ctx.R14 = Read32(ctx.R13 + 4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2);
					ctx.R13 += 8;
					uint tgt = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(tgt, (tgt & 1) != 0);
					// Popped targets at this routine's two internal labels loop back in place.
					// Other targets are handled as in the loop epilogue.
					if ((tgt & ~1u) != __returnPC)
					{
						switch (tgt & ~1u)
						{
							case 41862088u:
								goto label_27EC3C8;
							case 41862052u:
								goto label_27EC3A4;
						}
						if (((tgt & ~1u) - 41861990u) < 110u) throw Recomp.JumpError("FUN_027EC364", 41862096u, tgt);
					{
						uint __LR = ctx.R14;
						Recomp.IndirectJump(ctx, tgt);
						Recomp.TailJump(ctx, __LR, __returnPC);
					}
					}
				}
				goto label_27EC3E4;
			}
			while (false);
		label_27EC3E4:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
		}
	}
}
