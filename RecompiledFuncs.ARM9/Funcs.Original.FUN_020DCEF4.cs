/*
 * Copies a four-halfword record into a caller buffer, optionally fills the buffer's next fields,
 * then stores a rounded size, all on emulated ARM registers, memory and cycle counters. The record
 * is reached from R0 through the words at offsets 32, 12 and 36, and kept in R5. The buffer
 * address is the word at R1, kept in R4. If the record's bytes at offsets 0 and 4 match, byte 5
 * chooses the next step. A value of 1 writes two halfwords from R0, and 2 calls FUN_01FF9A60 with
 * a clamped length. Every path ends by storing at R4+4, restoring R4 to R6 and returning through
 * the saved address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020DCEF4(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020dcef4);
			// Entry return address with the Thumb bit cleared, compared at exit to tell a plain
			// return from any other jump.
			var _unv_020dcef4 = ctx.R14 & ~1u;
			// On resume, control goes straight to the recorded label and skips the prologue and
			// its cycle charges.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x020dcf28)) goto L_020dcf28;
				if (Recomp.TakePendingResume(0x020dcf32)) goto L_020dcf32;
				if (Recomp.TakePendingResume(0x020dcf48)) goto L_020dcf48;
				if (Recomp.TakePendingResume(0x020dcf52)) goto L_020dcf52;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcee0, 6, true) + CPUTiming.FetchCycles(0x020dcf00, 12, true);
			Recomp.NoteBlock(ctx, 0x020dcef4);
			// Runs scheduled events once the charged cycles reach the next event time.
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020dcef4); }
			uint _g_020dcef4 = ctx.R13;
			uint _addr_020dcf04 = _g_020dcef4 - 16;
			// Pushes R4, R5, R6 and R14 in ascending order below SP, and SP is lowered only after
			// all four writes.
			Memory.Write32(_addr_020dcf04, ctx.R4);
			Memory.Write32(_addr_020dcf04 + 4, ctx.R5);
			Memory.Write32(_addr_020dcf04 + 8, ctx.R6);
			Memory.Write32(_addr_020dcf04 + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr_020dcf04, 4, true);
			ctx.R13 = _g_020dcef4 - 16;
			ctx.R4 = ctx.R1;
			// Pointer chain R0+32, then +12, then +36 gives the source record kept in R5.
			ctx.R1 = Loads.Word(ctx.R0 + 32);
			ctx.R1 = Loads.Word(ctx.R1 + 12);
			ctx.R5 = Loads.Word(ctx.R1 + 36);
			ctx.R1 = Loads.Word(ctx.R4);
			ctx.R2 = Loads.Halfword(ctx.R5);
			Memory.Write16(ctx.R1, (ushort)ctx.R2);
			ctx.R2 = Loads.Halfword(ctx.R5 + 2);
			Memory.Write16(ctx.R1 + 2, (ushort)ctx.R2);
			ctx.R2 = Loads.Halfword(ctx.R5 + 4);
			Memory.Write16(ctx.R1 + 4, (ushort)ctx.R2);
			ctx.R2 = Loads.Halfword(ctx.R5 + 6);
			Memory.Write16(ctx.R1 + 6, (ushort)ctx.R2);
			// Unequal bytes at record offsets 0 and 4 skip every optional step and go to the final
			// store.
			ctx.R2 = Memory.Read8(ctx.R5 + 4);
			ctx.R1 = Memory.Read8(ctx.R5);
			uint _v_020dcf30 = ctx.R2 - ctx.R1;
			ctx.Z = _v_020dcf30 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf52, true);
				goto L_020dcf52;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf00, 4, true) + CPUTiming.FetchCycles(0x020dcf20, 1, true);
			ctx.R1 = Memory.Read8(ctx.R5 + 5);
			ctx.R3 = Loads.Word(ctx.R4);
			// R3 points 8 bytes into the buffer and is the store target for case 1 and the second
			// argument for case 2.
			ctx.R3 = ctx.R3 + 8;
			uint _s_020dcf4c = ctx.R1 - 1;
			ctx.Z = _s_020dcf4c == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf28, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf20, 2, true);
				uint _s_020dcf4f = ctx.R1 - 2;
				ctx.Z = _s_020dcf4f == 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf32, true);
					goto L_020dcf32;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf20, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf52, true);
				goto L_020dcf52;
			}
		L_020dcf28:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf20, 5, true);
			// Only the low 16 bits of the word at R0+4 are stored.
			ctx.R1 = Loads.Word(ctx.R0 + 4);
			Memory.Write16(ctx.R3, (ushort)ctx.R1);
			ctx.R0 = Loads.Halfword(ctx.R0 + 12);
			Memory.Write16(ctx.R3 + 2, (ushort)ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf52, true);
			goto L_020dcf52;
		L_020dcf32:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf20, 7, true) + CPUTiming.FetchCycles(0x020dcf40, 3, true);
			// The offset is 90 << 2 = 360.
			ctx.R1 = 90;
			ctx.R1 = ctx.R1 << 2;
			ctx.R2 = Loads.Halfword(ctx.R5 + 6);
			ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
			ctx.R6 = ctx.R2;
			ctx.R2 = Loads.Word(ctx.R0 + 4);
			uint _v_020dcf80 = ctx.R1 * ctx.R6;
			ctx.R6 = _v_020dcf80;
			// This subtraction is unsigned, so a word below R6 wraps to a large value.
			ctx.R2 = ctx.R2 - ctx.R6;
			uint _v_020dcf84 = ctx.R2;
			uint _v_020dcf86 = ctx.R1;
			uint _v_020dcf88 = _v_020dcf84 - _v_020dcf86;
			ctx.Z = _v_020dcf88 == 0;
			ctx.C = _v_020dcf84 >= _v_020dcf86;
			// Keeps R2 = min(R2, R1) unsigned. With a halfword of 3 at offset 6 and R1 = 8, R6 =
			// 24. A word of 30 gives 6, which is kept. A word of 40 gives 16, which becomes 8.
			if (!ctx.C || ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf48, true);
				goto L_020dcf48;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf40, 1, true);
			ctx.R2 = ctx.R1;
		L_020dcf48:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020dcf40, 5, true);
			// The call gets R0 = word at R0 plus R6, R1 = buffer+8 and R2 = the clamped length.
			ctx.R0 = Loads.Word(ctx.R0);
			ctx.R1 = ctx.R3;
			uint _v_020dcf80_1 = ctx.R0;
			uint _v_020dcf80_2 = ctx.R6;
			uint _v_020dcf80_3 = _v_020dcf80_1 + _v_020dcf80_2;
			ctx.N = (int)_v_020dcf80_3 < 0;
			ctx.Z = _v_020dcf80_3 == 0;
			ctx.C = _v_020dcf80_3 < _v_020dcf80_1;
			ctx.V = (int)((_v_020dcf80_1 ^ _v_020dcf80_3) & (_v_020dcf80_2 ^ _v_020dcf80_3)) < 0;
			ctx.R0 = _v_020dcf80_3;
			Scheduler.Cycles += 2;
			// The odd return address marks a Thumb return.
			ctx.R14 = 0x020dcf53;
			Recomp.PushActiveCall(0x020dcf52);
			Funcs.FUN_01FF9A60(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot resume here, this returns at once without
			// restoring the saved registers.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020dcf52)) return;
		L_020dcf52:;
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020dcf40, 7, true) + CPUTiming.FetchCycles(0x020dcf60, 1, true);
			ctx.R0 = 90;
			ctx.R0 = ctx.R0 << 2;
			ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
			// Adding 9 and clearing bit 0 rounds to even. A halfword of 7 gives 16, and 8 gives
			// 17, which becomes 16.
			ctx.R0 = 1;
			uint _v_020dcf98 = ctx.R1;
			uint _v_020dcf9a = 9U;
			uint _v_020dcfa0 = _v_020dcf98 + _v_020dcf9a;
			ctx.C = _v_020dcfa0 < _v_020dcf98;
			ctx.V = (int)((_v_020dcf98 ^ _v_020dcfa0) & (_v_020dcf9a ^ _v_020dcfa0)) < 0;
			ctx.R1 = _v_020dcfa0;
			uint _v_020dcf98_1 = ctx.R1 & ~ctx.R0;
			ctx.N = (int)_v_020dcf98_1 < 0;
			ctx.Z = _v_020dcf98_1 == 0;
			ctx.R1 = _v_020dcf98_1;
			Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
			uint _v_020dcfb2 = ctx.R13;
			uint _v_020dcfb4 = _v_020dcfb2;
			ctx.R4 = Memory.Read32(_v_020dcfb4 + 0);
			ctx.R5 = Memory.Read32(_v_020dcfb4 + 4);
			ctx.R6 = Memory.Read32(_v_020dcfb4 + 8);
			uint _v_020dcfa8 = Memory.Read32(_v_020dcfb4 + 12);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_v_020dcfb4, 4, false);
			ctx.R13 = _v_020dcfb2 + 16;
			Scheduler.Cycles += CPUTiming.JumpCycles(_v_020dcfa8, (_v_020dcfa8 & 1) != 0);
			// Popping the entry return address is an ordinary return.
			if ((_v_020dcfa8 & ~1U) == _unv_020dcef4) goto L_020dcef4;
			switch (_v_020dcfa8 & ~1U)
			{
				case 0x020dcf28: goto L_020dcf28;
				case 0x020dcf32: goto L_020dcf32;
				case 0x020dcf48: goto L_020dcf48;
				case 0x020dcf52: goto L_020dcf52;
				default:
					{
						// A target inside this function's range but not at a known label is
						// reported as a jump error. Other targets are run as an indirect tail
						// jump.
						if ((_v_020dcfa8 & ~1U) - 0x020dcef6U < 108U)
						{
							throw Recomp.JumpError("FUN_020DCEF4", 0x020dcf60, _v_020dcfa8);
						}
						var _unv_020dcfa8 = ctx.R14;
						Recomp.IndirectJump(ctx, _v_020dcfa8);
						Recomp.TailJump(ctx, _unv_020dcfa8, _unv_020dcef4);
						break;
					}
			}
		L_020dcef4:;
			// Copies bit 0 of the return address into CPSR bit 5, the Thumb flag.
			ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((_v_020dcfa8 & 1U) << 5), 0xff);
			return;
		}
	}
}
