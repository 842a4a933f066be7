/*
 * Runs a block of emulated Thumb code for the routine at 0x202c6c4, whose R0 points to an object
 * read at fixed offsets. When bit 2 of the word at +100 is set and the word at +68 is nonzero, it
 * calls FUN_0202C814 (only if bits 7–8 of the +100 word are nonzero), FUN_0202C0A0 and
 * FUN_0202C0F0. It then stores R1's low half at +32 and writes a fixed series of 32-bit values to
 * one address, packing coordinates built from the object's fields, R2, R3 and a stacked fifth
 * argument. Cycle accounting runs through Scheduler throughout. A 32-byte stack frame is shared by
 * every path, including resumed ones.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_0202C6C4(RecompContext ctx)
		{
			Recomp.NoteEntry(0x202c6c4);
			// The return address with its Thumb bit cleared, compared at exit to choose a direct
			// return over a jump.
			uint expectedLr = (ctx.R14 & ~1u);
			// A pending resume at one of these addresses re-enters the matching block and skips
			// the prologue, so the 32-byte frame from the earlier entry must still be on the
			// emulated stack.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x202c6d8))
				{
					goto block_2;
				}
				if (Recomp.TakePendingResume(0x202c6e0))
				{
					goto block_3;
				}
				if (Recomp.TakePendingResume(0x202c6f6))
				{
					goto block_8;
				}
				if (Recomp.TakePendingResume(0x202c6fc))
				{
					goto block_9;
				}
				if (Recomp.TakePendingResume(0x202c704))
				{
					goto block_10;
				}
				if (Recomp.TakePendingResume(0x202c800))
				{
					goto block_37;
				}
			}
			// Cycles are charged before the block runs, and due scheduler events are handled
			// before any register or memory changes.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6c0, 9, true);
			Recomp.NoteBlock(ctx, 0x202c6c4);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 0x202c6c4);
			}
			// Pushes R1–R7 and LR. The saved R1–R3 slots at sp+0, sp+4 and sp+8 are later reused
			// as scratch.
			uint sp_04 = ctx.R13;
			uint sp_00 = sp_04 - 32;
			Memory.Write32(sp_00, ctx.R1);
			Memory.Write32(sp_00 + 4, ctx.R2);
			Memory.Write32(sp_00 + 8, ctx.R3);
			Memory.Write32(sp_00 + 12, ctx.R4);
			Memory.Write32(sp_00 + 16, ctx.R5);
			Memory.Write32(sp_00 + 20, ctx.R6);
			Memory.Write32(sp_00 + 24, ctx.R7);
			Memory.Write32(sp_00 + 28, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_00, 8, true);
			ctx.R13 = sp_04 - 32;
			// From here R4 holds the object pointer, R7 the original R1, and R5 and R6 the offsets
			// from R2 and R3.
			ctx.R4 = ctx.R0;
			ctx.R7 = ctx.R1;
			ctx.R1 = Loads.Word(ctx.R4 + 100);
			ctx.R5 = ctx.R2;
			// Isolates bit 2 of the +100 word. For example, 0x04 becomes 0x80000000 after the
			// shift and 1 after the right shift, so execution continues. A zero bit goes straight
			// to the epilogue.
			ctx.R2 = ctx.R1 << 29;
			uint r3_1 = ctx.R3;
			uint r0_3 = (0u);
			uint r6 = r3_1 + r0_3;
			ctx.V = ((int)(((r3_1 ^ r6) & (r0_3 ^ r6)) << 0) < 0);
			ctx.R6 = r6;
			uint r2_1 = (ctx.R2 >> 31);
			ctx.N = ((int)(r2_1 << 0) < 0);
			ctx.Z = (r2_1 == 0u);
			ctx.C = ((ctx.R2 & 0x40000000u) != 0u);
			ctx.R2 = r2_1;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x202c6d8, true);
				goto block_2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6c0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x202c800, true);
			goto block_37;
		block_2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6c0, 3, true);
			// A zero word at +68 also skips all work and exits.
			ctx.R2 = Loads.Word(ctx.R4 + 68);
			uint r0_7 = (ctx.R2);
			uint r1_4 = (0u);
			uint r0_8 = r0_7 - r1_4;
			ctx.N = ((int)(r0_8 << 0) < 0);
			ctx.Z = (r0_8 == 0u);
			ctx.C = (r0_7 >= r1_4);
			ctx.V = ((int)(((r0_7 ^ r1_4) & (r0_7 ^ r0_8)) << 0) < 0);
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x202c6e0, true);
				goto block_3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6c0, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x202c800, true);
			goto block_37;
		block_3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6e0, 7, true);
			// Copies the +72 and +80 words into stack slots so that callees can read or replace
			// them through pointers.
			ctx.R2 = Loads.Word(ctx.R4 + 72);
			ctx.R1 = ctx.R1 << 23;
			Memory.Write32(ctx.R13 + 8, ctx.R2);
			ctx.R2 = Loads.Word(ctx.R4 + 80);
			// Extracts bits 7–8 of the +100 word. For example, 0x180 shifts to 0xC0000000 and then
			// to 3. Zero skips the FUN_0202C814 call.
			uint r1_8 = (ctx.R1 >> 30);
			ctx.N = ((int)(r1_8 << 0) < 0);
			ctx.Z = (r1_8 == 0u);
			ctx.C = ((ctx.R1 & 0x20000000u) != 0u);
			ctx.R1 = r1_8;
			Memory.Write32(ctx.R13 + 4, ctx.R2);
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x202c6f6, true);
				goto block_8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6e0, 4, true);
			// R0 is still the object pointer. R1 and R2 point at the two slots, and the code
			// re-reads the slots after the call.
			ctx.R1 = ctx.R13 + 8;
			ctx.R2 = ctx.R13 + 4;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x202c814, true);
			ctx.R14 = 0x202c6f6 + 1;
			Recomp.PushActiveCall(0x202c6f6);
			Funcs.FUN_0202C814(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202c6f6))
			{
				return;
			}
		block_8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6e0, 3, true);
			// Passes the possibly updated +72 slot value.
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x202c0a0, true);
			ctx.R14 = 0x202c6fc + 1;
			Recomp.PushActiveCall(0x202c6fc);
			Funcs.FUN_0202C0A0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202c6fc))
			{
				return;
			}
		block_9:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c6e0, 2, true) + CPUTiming.FetchCycles(0x202c700, 2, true);
			// Passes the +80 slot value with R1 cleared to zero.
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			uint r1_14 = (0u);
			ctx.N = ((int)(r1_14 << 0) < 0);
			ctx.Z = (r1_14 == 0u);
			ctx.R1 = r1_14;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x202c0f0, true);
			ctx.R14 = 0x202c704 + 1;
			Recomp.PushActiveCall(0x202c704);
			Funcs.FUN_0202C0F0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202c704))
			{
				return;
			}
		block_10:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x202c700, 14, true) + CPUTiming.FetchCycles(0x202c720, 16, true) + CPUTiming.FetchCycles(0x202c740, 16, true) + CPUTiming.FetchCycles(0x202c760, 16, true) + CPUTiming.FetchCycles(0x202c780, 16, true) + CPUTiming.FetchCycles(0x202c7a0, 16, true) + CPUTiming.FetchCycles(0x202c7c0, 16, true) + CPUTiming.FetchCycles(0x202c7e0, 16, true);
			// This store must come first, because the +32 halfword read further down is this
			// value.
			Memory.Write16(ctx.R4 + 32, (ushort)ctx.R7);
			ctx.R0 = 12;
			// Each field-plus-offset sum wraps to a signed 16-bit value. For example, 0x7FF0 plus
			// 0x20 gives 0x8010, which becomes 0xFFFF8010.
			ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			ctx.R1 = ctx.R13 + 32;
			ctx.R0 = ctx.R0 + ctx.R5;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = (uint)(((int)ctx.R0) >> 16);
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R0 = 28;
			ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			ctx.R0 = ctx.R0 + ctx.R5;
			ctx.R0 = ctx.R0 << 16;
			ctx.R7 = (uint)(((int)ctx.R0) >> 16);
			ctx.R0 = 14;
			ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202c804);
			ctx.R5 = 0x22232240u;
			ctx.R0 = ctx.R0 + ctx.R6;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = (uint)(((int)ctx.R0) >> 16);
			ctx.R12 = ctx.R0;
			ctx.R0 = 30;
			ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
			ctx.R0 = ctx.R0 + ctx.R6;
			ctx.R0 = ctx.R0 << 16;
			ctx.R3 = (uint)(((int)ctx.R0) >> 16);
			ctx.R0 = 0;
			// sp+32 is the stack pointer at entry, so this reads the caller's stacked fifth
			// argument as a signed halfword.
			ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
			ctx.R1 = 16;
			ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
			ctx.R3 = ctx.R3 << 16;
			ctx.R1 = ctx.R1 + ctx.R0;
			ctx.R1 = ctx.R1 << 16;
			ctx.R2 = (uint)(((int)ctx.R1) >> 16);
			ctx.R1 = 32;
			// The +32 halfword, which holds the original R1, plus the fifth argument gives R1.
			ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
			ctx.R2 = ctx.R2 << 16;
			ctx.R2 = ctx.R2 >> 16;
			uint r1_31 = (ctx.R1);
			uint r0_10 = (ctx.R0);
			uint r0_11 = r1_31 + r0_10;
			ctx.V = ((int)(((r1_31 ^ r0_11) & (r0_10 ^ r0_11)) << 0) < 0);
			ctx.R0 = r0_11;
			ctx.R0 = ctx.R0 << 16;
			ctx.R1 = (uint)(((int)ctx.R0) >> 16);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202c808);
			ctx.R0 = 0x4000400u;
			ctx.R2 = ctx.R2 << 16;
			// Every following value goes to this same address, so the order of the writes is the
			// format. Each packed word carries one halfword in its low 16 bits and another in its
			// high 16 bits.
			Memory.Write32(ctx.R0, ctx.R5);
			ctx.R5 = 1u;
			Memory.Write32(ctx.R0, ctx.R5);
			ctx.R5 = Loads.Word(ctx.R4 + 4);
			// Takes bits 8–23 of the +4 word as a halfword. For example, 0x00123456 shifts to
			// 0x12345600, and the arithmetic right shift gives 0x1234.
			ctx.R5 = ctx.R5 << 8;
			ctx.R5 = (uint)(((int)ctx.R5) >> 16);
			ctx.R5 = ctx.R5 << 16;
			ctx.R6 = ctx.R5 >> 16;
			ctx.R5 = Loads.Word(ctx.R4 + 8);
			ctx.R5 = ctx.R5 << 8;
			ctx.R5 = (uint)(((int)ctx.R5) >> 16);
			ctx.R5 = ctx.R5 << 16;
			ctx.R5 = ctx.R5 >> 16;
			ctx.R5 = ctx.R5 << 16;
			ctx.R5 = ctx.R5 | ctx.R6;
			Memory.Write32(ctx.R0, ctx.R5);
			// R3 was shifted left earlier, so this recovers the low half of the +30 sum for the
			// final packed write.
			ctx.R5 = ctx.R3 >> 16;
			ctx.R3 = Loads.Word(ctx.R13);
			ctx.R3 = ctx.R3 << 16;
			ctx.R6 = ctx.R3 >> 16;
			ctx.R3 = ctx.R5 << 16;
			ctx.R3 = ctx.R3 | ctx.R6;
			Memory.Write32(ctx.R0, ctx.R3);
			// Unlike the other data words, this one is the sign-extended R1 sum, not a packed
			// pair.
			Memory.Write32(ctx.R0, ctx.R1);
			ctx.R6 = Loads.Word(ctx.R4 + 24);
			ctx.R3 = Loads.Word(ctx.R4 + 4);
			ctx.R6 = ctx.R6 << 8;
			ctx.R3 = ctx.R3 << 8;
			ctx.R6 = (uint)(((int)ctx.R6) >> 16);
			ctx.R3 = (uint)(((int)ctx.R3) >> 16);
			ctx.R6 = ctx.R6 << 16;
			ctx.R3 = ctx.R3 << 16;
			ctx.R6 = ctx.R6 >> 16;
			ctx.R3 = ctx.R3 >> 16;
			ctx.R6 = ctx.R6 << 16;
			ctx.R3 = ctx.R3 | ctx.R6;
			Memory.Write32(ctx.R0, ctx.R3);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202c80c);
			ctx.R3 = 0x22252227u;
			Memory.Write32(ctx.R0, ctx.R3);
			ctx.R3 = ctx.R12;
			ctx.R3 = ctx.R3 << 16;
			ctx.R3 = ctx.R3 >> 16;
			ctx.R2 = ctx.R2 | ctx.R3;
			Memory.Write32(ctx.R0, ctx.R2);
			ctx.R6 = Loads.Word(ctx.R4 + 24);
			ctx.R2 = Loads.Word(ctx.R4 + 20);
			ctx.R6 = ctx.R6 << 8;
			ctx.R2 = ctx.R2 << 8;
			ctx.R6 = (uint)(((int)ctx.R6) >> 16);
			ctx.R2 = (uint)(((int)ctx.R2) >> 16);
			ctx.R6 = ctx.R6 << 16;
			ctx.R2 = ctx.R2 << 16;
			ctx.R6 = ctx.R6 >> 16;
			ctx.R2 = ctx.R2 >> 16;
			ctx.R6 = ctx.R6 << 16;
			ctx.R2 = ctx.R2 | ctx.R6;
			Memory.Write32(ctx.R0, ctx.R2);
			ctx.R2 = ctx.R7 << 16;
			ctx.R6 = ctx.R2 >> 16;
			// R3 still holds the low half of the +14 sum, which goes high, with the +28 sum low.
			ctx.R2 = ctx.R3 << 16;
			ctx.R2 = ctx.R2 | ctx.R6;
			Memory.Write32(ctx.R0, ctx.R2);
			ctx.R3 = Loads.Word(ctx.R4 + 8);
			ctx.R2 = Loads.Word(ctx.R4 + 20);
			ctx.R3 = ctx.R3 << 8;
			ctx.R2 = ctx.R2 << 8;
			ctx.R3 = (uint)(((int)ctx.R3) >> 16);
			ctx.R2 = (uint)(((int)ctx.R2) >> 16);
			ctx.R3 = ctx.R3 << 16;
			ctx.R2 = ctx.R2 << 16;
			ctx.R3 = ctx.R3 >> 16;
			// The R1 sum moves to the upper half to pair with the +30 sum at the end.
			ctx.R1 = ctx.R1 << 16;
			ctx.R1 = ctx.R1 >> 16;
			ctx.R1 = ctx.R1 << 16;
			ctx.R2 = ctx.R2 >> 16;
			uint r3_80 = (ctx.R3);
			ctx.C = ((r3_80 & 65536u) != 0u);
			ctx.R3 = r3_80 << 16;
			ctx.R2 = ctx.R2 | ctx.R3;
			Memory.Write32(ctx.R0, ctx.R2);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202c810);
			ctx.R2 = 0x4127u;
			ctx.R1 = ctx.R1 | ctx.R5;
			Memory.Write32(ctx.R0, ctx.R2);
			Memory.Write32(ctx.R0, ctx.R1);
			uint r1_96 = (0u);
			ctx.N = ((int)(r1_96 << 0) < 0);
			ctx.Z = (r1_96 == 0u);
			ctx.R1 = r1_96;
			// After the last write, control falls through to the epilogue, as the early-exit paths
			// do.
			Memory.Write32(ctx.R0, ctx.R1);
		block_37:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x202c800, 1, true);
			// Restores R1–R7 from the frame, so R1–R3 come back as they were on entry, and takes
			// the saved LR as the return target.
			uint sp_0a = ctx.R13;
			uint sp_06 = sp_0a;
			ctx.R1 = Memory.Read32(sp_06);
			ctx.R2 = Memory.Read32(sp_06 + 4);
			ctx.R3 = Memory.Read32(sp_06 + 8);
			ctx.R4 = Memory.Read32(sp_06 + 12);
			ctx.R5 = Memory.Read32(sp_06 + 16);
			ctx.R6 = Memory.Read32(sp_06 + 20);
			ctx.R7 = Memory.Read32(sp_06 + 24);
			uint sp_02 = Memory.Read32(sp_06 + 28);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_06, 8, false);
			ctx.R13 = sp_0a + 32;
			Scheduler.Cycles += CPUTiming.JumpCycles(sp_02, (sp_02 & 1) != 0);
			// A normal return to the caller only needs the Thumb state bit restored.
			if ((sp_02 & ~1u) == expectedLr)
			{
				goto block_55;
			}
			// A return target inside this routine continues at the matching block.
			switch (sp_02 & ~1u)
			{
			case 0x202c6d8:
				goto block_2;
			case 0x202c6e0:
				goto block_3;
			case 0x202c6f6:
				goto block_8;
			case 0x202c800:
				goto block_37;
			}
			// Other addresses inside this routine's range have no block, so they fail loudly.
			if ((sp_02 & ~1u) >= 0x202c6c6u && (sp_02 & ~1u) <= 0x202c813u)
			{
				throw Recomp.JumpError("FUN_0202C6C4", 0x202c800, sp_02);
			}
			uint ra = ctx.R14;
			// Targets outside this routine are dispatched indirectly, and TailJump then unwinds
			// towards the expected return address.
			Recomp.IndirectJump(ctx, sp_02);
			Recomp.TailJump(ctx, ra, expectedLr);
		block_55:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((sp_02 & 1u) << 5)), 255);
		}
	}
}
