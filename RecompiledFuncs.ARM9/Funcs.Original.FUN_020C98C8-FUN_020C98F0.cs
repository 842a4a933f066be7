/*
 * Two routines work on a record at R0 whose word at +0 is a byte buffer address, +4 a limit and +8
 * a current position. FUN_020C98C8 moves the position by an offset from a chosen origin and stores
 * it only when it stays within 0..limit. FUN_020C98F0 copies bits from that buffer, starting at
 * the position, into a second buffer, and advances the position by one per bit. Both follow the
 * same frame: resume dispatch on entry, cycle charging with event handling at block starts, and a
 * return through a link value that may lead to a local label, another address, or a Thumb-bit
 * update.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Builds a new position in R1 from offset R1 and origin R2. Origin 1 adds the current
			/// position and origin 2 adds the limit at R0+4. The result is stored at R0+8 only if 0
			/// &lt;= R1 &lt;= limit as signed values; otherwise the record is left as it was. R1
			/// holds the computed value on return either way.
			/// </summary>
			public static void FUN_020C98C8(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020C98C8);
				// The link with the Thumb bit cleared is kept so the return can tell a plain
				// return from a jump to some other address.
				uint r14 = ctx.R14 & ~1U;
				// When a resume is pending, each label address is offered to TakePendingResume in
				// turn, and the first one it accepts picks where execution continues.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x020C98D6)) goto loc_020C98D6;
					if (Recomp.TakePendingResume(0x020C98DA)) goto loc_020C98DA;
					if (Recomp.TakePendingResume(0x020C98DE)) goto loc_020C98DE;
					if (Recomp.TakePendingResume(0x020C98E0)) goto loc_020C98E0;
					if (Recomp.TakePendingResume(0x020C98E2)) goto loc_020C98E2;
					if (Recomp.TakePendingResume(0x020C98EE)) goto loc_020C98EE;
				}

				// The block's fetch cycles are charged first, and scheduler events are handled
				// once the count reaches NextEvent.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 2, true);
				Recomp.NoteBlock(ctx, 0x020C98C8);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 0x020C98C8);
				}
				uint origin = ctx.R2;
				// cmp r2, #0
				ctx.Z = (origin == 0);
				// Origin 0 leaves this if without a goto, so it falls into loc_020C98D6, which
				// branches straight to the bounds check with R1 unchanged.
				if (ctx.Z)
				{
					// beq 0x020C98D6
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98D6, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 2, true);
					uint originMinusOne = ctx.R2 - 1;
					ctx.Z = (originMinusOne == 0);
					if (ctx.Z)
					{
						// beq 0x020C98DA
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98DA, true);
						goto loc_020C98DA;
					}
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 2, true);
						uint originMinusTwo = ctx.R2 - 2;
						ctx.Z = (originMinusTwo == 0);
						if (ctx.Z)
						{
							// beq 0x020C98DE
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98DE, true);
							goto loc_020C98DE;
						}
						else
						{
							// Any origin other than 0, 1 or 2 ends up here and keeps R1 as it is,
							// just like origin 0.
							Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 1, true);
							// b 0x020C98E2
							Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98E2, true);
							goto loc_020C98E2;
						}
					}
				}

				loc_020C98D6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 2, true);
				// Origin 0: the offset itself is the new position.
				// b 0x020C98E2
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98E2, true);
				goto loc_020C98E2;
				loc_020C98DA:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 2, true);
				// Origin 1 is relative to the current position. Example: position 40 and offset
				// -10 give 30 at loc_020C98E0.
				ctx.R2 = Loads.Word(ctx.R0 + 8);
				// b 0x020C98E0
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98E0, true);
				goto loc_020C98E0;
				loc_020C98DE:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98C0, 1, true);
				// Origin 2 is relative to the limit. Example: limit 100 and offset -1 give 99.
				ctx.R2 = Loads.Word(ctx.R0 + 4);
				loc_020C98E0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 1, true);
				ctx.R1 = ctx.R1 + ctx.R2;
				loc_020C98E2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 2, true);
				// Because this compares against zero, V is always false, so the blt below is taken
				// exactly when R1 is negative as a signed value. For example, 0xFFFFFFFC (-4)
				// skips the store.
				uint position = ctx.R1;
				uint zero = 0U;
				uint difference = position - zero;
				ctx.N = (int)difference < 0;
				ctx.Z = difference == 0;
				ctx.C = position >= zero;
				ctx.V = (int)((position ^ zero) & (position ^ difference)) < 0;
				if (ctx.N != ctx.V)
				{
					// blt 0x020C98EE
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98EE, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 3, true);
					ctx.R2 = Loads.Word(ctx.R0 + 4);
					uint lhs = ctx.R1;
					uint rhs = ctx.R2;
					uint result = lhs - rhs;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
					// bgt skips the store when R1 is greater than the limit as signed values,
					// while R1 equal to the limit is still stored. Example: with limit 100, 100 is
					// written but 101 is not.
					if (!ctx.Z && ctx.N == ctx.V)
					{
						// bgt 0x020C98EE
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98EE, true);
					}
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 1, true);
						Memory.Write32(ctx.R0 + 8, ctx.R1);
					}
				}

				loc_020C98EE:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 1, true);
				uint target = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
				// A target other than the entry link goes to a label in this routine if it falls
				// in its address range, and otherwise goes through IndirectJump and then TailJump.
				// An in-range address that has no label throws.
				if ((target & ~1U) != r14)
				{
					if (((target & ~1U) >= 0x020C98CA) && ((target & ~1U) < 0x020C98F0))
					{
						switch (target & ~1U)
						{
							case 0x020C98D6:
								goto loc_020C98D6;
							case 0x020C98DA:
								goto loc_020C98DA;
							case 0x020C98DE:
								goto loc_020C98DE;
							case 0x020C98E0:
								goto loc_020C98E0;
							case 0x020C98E2:
								goto loc_020C98E2;
							case 0x020C98EE:
								goto loc_020C98EE;
							default:
								throw Recomp.JumpError("FUN_020C98C8", 0x020C98EE, target);
						}
					}
					uint returnAddress = ctx.R14;
					Recomp.IndirectJump(ctx, target);
					Recomp.TailJump(ctx, returnAddress, r14);
				}
				// Bit 5 of the CPSR is the ARM Thumb state flag, and here it is set from bit 0 of
				// the return address.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 1U) << 5), 0xFF);
			}

			/// <summary>
			/// Copies R1 bits from the record at R0 into the buffer at R2, starting at the record's
			/// position and at destination bit 0, with the count clamped so reading stops at the
			/// limit. On return R0 holds the clamped count, and R3 to R7 are restored.
			/// </summary>
			public static void FUN_020C98F0(RecompContext ctx)
			{
				Recomp.NoteEntry(0x020C98F0);
				uint r14 = ctx.R14 & ~1U;
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x020C990A)) goto loc_020C990A;
					if (Recomp.TakePendingResume(0x020C9914)) goto loc_020C9914;
					if (Recomp.TakePendingResume(0x020C9966)) goto loc_020C9966;
					if (Recomp.TakePendingResume(0x020C998C)) goto loc_020C998C;
					if (Recomp.TakePendingResume(0x020C999A)) goto loc_020C999A;
				}

				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98E0, 8, true) + CPUTiming.FetchCycles(0x020C9900, 3, true);
				Recomp.NoteBlock(ctx, 0x020C98F0);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 0x020C98F0);
				}
				// Saves R3 to R7 and the link in a 24-byte frame below SP, with the lowest
				// register at the lowest address to match the pop at exit.
				uint stackPointer = ctx.R13;
				uint frameBase = stackPointer - 24;
				Memory.Write32(frameBase, ctx.R3);
				Memory.Write32(frameBase + 4, ctx.R4);
				Memory.Write32(frameBase + 8, ctx.R5);
				Memory.Write32(frameBase + 12, ctx.R6);
				Memory.Write32(frameBase + 16, ctx.R7);
				Memory.Write32(frameBase + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 6, true);
				ctx.R13 = stackPointer - 24;
				// For the whole loop, R12 keeps the record pointer, R0 the bit count and R5 the
				// destination buffer.
				ctx.R12 = ctx.R0;
				ctx.R0 = ctx.R1;
				ctx.R1 = ctx.R12;
				ctx.R5 = ctx.R2;
				ctx.R2 = Loads.Word(ctx.R1 + 4);
				ctx.R1 = ctx.R12;
				ctx.R1 = Loads.Word(ctx.R1 + 8);
				ctx.R1 = ctx.R1 + ctx.R0;
				// When position + count is not below the limit, the count becomes count + (limit -
				// end). Example: limit 100, position 90 and count 20 give end 110 and a count of
				// 10.
				uint requestedEnd = ctx.R1;
				uint capacity = ctx.R2;
				uint overflow = requestedEnd - capacity;
				ctx.N = (int)overflow < 0;
				ctx.V = (int)((requestedEnd ^ capacity) & (requestedEnd ^ overflow)) < 0;
				if (ctx.N != ctx.V)
				{
					// blt 0x020C990A
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C990A, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9900, 2, true);
					ctx.R1 = ctx.R2 - ctx.R1;
					ctx.R0 = ctx.R0 + ctx.R1;
				}

				loc_020C990A:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9900, 5, true);
				// R4 is the destination bit index starting at 0. R14 is reused to hold the address
				// of the position field, which is incremented after each bit.
				ctx.R1 = ctx.R12;
				ctx.R1 = ctx.R1 + 8;
				ctx.R4 = 0;
				ctx.R14 = ctx.R1;
				// b 0x020C999A
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C999A, true);
				goto loc_020C999A;
				loc_020C9914:
				Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x020C9900, 6, true) + CPUTiming.FetchCycles(0x020C9920, 16, true);
				Recomp.NoteBlock(ctx, 0x020C9914);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 0x020C9914);
				}
				ctx.R1 = ctx.R12;
				ctx.R1 = Loads.Word(ctx.R1 + 8);
				ctx.R2 = ctx.R12;
				// These two shifts yield 7 for a negative position and 0 otherwise; adding that
				// before the arithmetic shift by 3 makes the byte index round toward zero.
				ctx.R3 = (uint)((int)ctx.R1 >> 2);
				ctx.R3 = ctx.R3 >> 29;
				ctx.R3 = ctx.R1 + ctx.R3;
				ctx.R2 = Loads.Word(ctx.R2);
				ctx.R3 = (uint)((int)ctx.R3 >> 3);
				ctx.R3 = Memory.Read8(ctx.R2 + ctx.R3);
				// The sign, shift-by-29 and rotate steps give the signed remainder of the position
				// by 8, which is position & 7 when the position is not negative. Example: position
				// 10 gives byte 1, bit 2 and shift 5, so mask 0x20 is tested.
				ctx.R2 = ctx.R1 >> 31;
				ctx.R6 = ctx.R1 << 29;
				uint shiftedPosition = ctx.R6;
				uint positionSign = ctx.R2;
				uint rotatedPosition = shiftedPosition - positionSign;
				ctx.C = shiftedPosition >= positionSign;
				ctx.R6 = rotatedPosition;
				ctx.R1 = 29;
				ctx.R6 = Shifter.ROR(ctx.R6, ctx.R1 & 0xFF);
				ctx.R2 = ctx.R2 + ctx.R6;
				ctx.R1 = 7;
				// Bits are counted from the most significant end of each byte, so bit 0 is mask
				// 0x80.
				ctx.R1 = ctx.R1 - ctx.R2;
				uint packedByte = ctx.R3;
				uint addend = 0U;
				uint packedSum = packedByte + addend;
				ctx.C = packedSum < packedByte;
				ctx.R2 = packedSum;
				ctx.R2 = Shifter.ASR(ctx.R2, ctx.R1 & 0xFF);
				ctx.R1 = 1;
				uint bitTest = ctx.R1 & ctx.R2;
				ctx.Z = bitTest == 0;
				// A set source bit takes the OR path and a clear one takes the AND path. Both
				// derive the destination byte index R3 and the bit from R4 the same way the source
				// was derived from the position.
				if (ctx.Z)
				{
					// beq 0x020C9966
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9966, true);
				}
				else
				{
					Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x020C9940, 16, true) + CPUTiming.FetchCycles(0x020C9960, 3, true);
					ctx.R1 = (uint)((int)ctx.R4 >> 2);
					ctx.R1 = ctx.R1 >> 29;
					ctx.R1 = ctx.R4 + ctx.R1;
					ctx.R3 = (uint)((int)ctx.R1 >> 3);
					ctx.R2 = ctx.R4 >> 31;
					ctx.R6 = ctx.R4 << 29;
					uint setShifted = ctx.R6;
					uint setSign = ctx.R2;
					uint setRotated = setShifted - setSign;
					ctx.C = setShifted >= setSign;
					ctx.R6 = setRotated;
					ctx.R1 = 29;
					ctx.R6 = Shifter.ROR(ctx.R6, ctx.R1 & 0xFF);
					ctx.R2 = ctx.R2 + ctx.R6;
					ctx.R1 = 7;
					uint setSeven = ctx.R1;
					uint setBitIndex = ctx.R2;
					uint setShift = setSeven - setBitIndex;
					ctx.C = setSeven >= setBitIndex;
					ctx.R2 = setShift;
					ctx.R1 = 1;
					ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
					ctx.R1 = ctx.R1 << 24;
					ctx.R7 = Memory.Read8(ctx.R5 + ctx.R3);
					ctx.R1 = ctx.R1 >> 24;
					ctx.R1 = ctx.R1 | ctx.R7;
					// b 0x020C998C
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C998C, true);
					goto loc_020C998C;
				}

				loc_020C9966:
				Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x020C9960, 13, true) + CPUTiming.FetchCycles(0x020C9980, 6, true);
				ctx.R1 = (uint)((int)ctx.R4 >> 2);
				ctx.R1 = ctx.R1 >> 29;
				ctx.R1 = ctx.R4 + ctx.R1;
				ctx.R3 = (uint)((int)ctx.R1 >> 3);
				ctx.R2 = ctx.R4 >> 31;
				ctx.R6 = ctx.R4 << 29;
				uint clearShifted = ctx.R6;
				uint clearSign = ctx.R2;
				uint clearRotated = clearShifted - clearSign;
				ctx.C = clearShifted >= clearSign;
				ctx.R6 = clearRotated;
				ctx.R1 = 29;
				ctx.R6 = Shifter.ROR(ctx.R6, ctx.R1 & 0xFF);
				ctx.R2 = ctx.R2 + ctx.R6;
				ctx.R1 = 7;
				uint clearSeven = ctx.R1;
				uint clearBitIndex = ctx.R2;
				uint clearShift = clearSeven - clearBitIndex;
				ctx.C = clearSeven >= clearBitIndex;
				ctx.R2 = clearShift;
				ctx.R1 = 1;
				ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
				// Inverting and then keeping the low 8 bits gives a mask that clears only the
				// target bit. For example, shift 5 gives 0xDF.
				ctx.R1 = ~ctx.R1;
				ctx.R1 = ctx.R1 << 24;
				ctx.R7 = Memory.Read8(ctx.R5 + ctx.R3);
				ctx.R1 = ctx.R1 >> 24;
				ctx.R1 = ctx.R1 & ctx.R7;
				loc_020C998C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9980, 7, true);
				// Stores the updated destination byte, then increments both R4 and the position
				// word at the address held in R14.
				Memory.Write8(ctx.R5 + ctx.R3, (byte)ctx.R1);
				ctx.R1 = ctx.R14;
				ctx.R1 = Loads.Word(ctx.R1);
				ctx.R4 = ctx.R4 + 1;
				ctx.R2 = ctx.R1 + 1;
				ctx.R1 = ctx.R14;
				Memory.Write32(ctx.R1, ctx.R2);
				loc_020C999A:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020C9980, 2, true);
				// The loop runs while R4 < R0 as signed values, so a clamped count of zero or less
				// exits without copying anything.
				uint index = ctx.R4;
				uint count = ctx.R0;
				uint remaining = index - count;
				ctx.N = (int)remaining < 0;
				ctx.Z = remaining == 0;
				ctx.C = index >= count;
				ctx.V = (int)((index ^ count) & (index ^ remaining)) < 0;
				if (ctx.N != ctx.V)
				{
					// blt 0x020C9914
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9914, true);
					goto loc_020C9914;
				}
				else
				{
					Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020C9980, 1, true);
					// Restores the saved registers, takes the return target from the saved link
					// slot and puts SP back to its entry value.
					uint stackTop = ctx.R13;
					ctx.R3 = Memory.Read32(stackTop);
					ctx.R4 = Memory.Read32(stackTop + 4);
					ctx.R5 = Memory.Read32(stackTop + 8);
					ctx.R6 = Memory.Read32(stackTop + 12);
					ctx.R7 = Memory.Read32(stackTop + 16);
					uint returnTarget = Memory.Read32(stackTop + 20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 6, false);
					ctx.R13 = stackTop + 24;
					Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
					// Uses the same return dispatch as FUN_020C98C8, limited to this routine's
					// address range; an in-range address with no label throws.
					if ((returnTarget & ~1U) != r14)
					{
						if (((returnTarget & ~1U) >= 0x020C98F2) && ((returnTarget & ~1U) < 0x020C99A0))
						{
							switch (returnTarget & ~1U)
							{
								case 0x020C990A:
									goto loc_020C990A;
								case 0x020C9914:
									goto loc_020C9914;
								case 0x020C9966:
									goto loc_020C9966;
								case 0x020C998C:
									goto loc_020C998C;
								case 0x020C999A:
									goto loc_020C999A;
								default:
									throw Recomp.JumpError("FUN_020C98F0", 0x020C999E, returnTarget);
							}
						}
						uint returnAddress = ctx.R14;
						Recomp.IndirectJump(ctx, returnTarget);
						Recomp.TailJump(ctx, returnAddress, r14);
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((returnTarget & 1U) << 5), 0xFF);
				}
			}
		}
	}
}
