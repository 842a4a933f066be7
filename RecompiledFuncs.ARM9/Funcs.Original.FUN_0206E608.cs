/*
 * Runs a Thumb routine of the ARM9 guest, with R0 used as the base of a record whose halfwords,
 * bytes and words sit at fixed offsets. After pushing R2–R6 and R14, it first checks bit 1 of the
 * flag halfword at +3740 and the signed counter at +3728. If that bit is clear and +3728 is
 * positive, it updates the counters at +3728, +3730 and +3734, may call two guest routines, and
 * adds scaled values from a table of six-byte rows into the words at +136, +140 and +144. It then
 * rechecks +3728, and when that is zero it uses a 28-byte entry and bits of +3740 to reload or
 * reset that state. Normal exits pop the frame and then return, jump to a label here or jump
 * indirectly, while a pending resume skips the prologue and enters at the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// All guest registers and flags live in ctx, and the method's results are its writes to
		/// guest memory plus the registers it restores from the stack.
		/// </summary>
		public static void FUN_0206E608(RecompContext ctx)
		{
			// The entry is noted before the resume check, so resumed runs are recorded too.
			Recomp.NoteEntry(34006536u);
			// The caller's return address, with the Thumb bit cleared, is captured before the
			// calls below overwrite R14, and the epilogue compares the popped return address
			// against it.
			uint textAddress = ctx.R14 & 0xFFFFFFFEu;
			// A resumed run jumps straight to the label for its address and skips the prologue
			// push, so it depends on a frame already on the stack.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34006560u))
				{
					goto L_00000000;
				}
				if (Recomp.TakePendingResume(34006562u))
				{
					goto L_00000001;
				}
				if (Recomp.TakePendingResume(34006642u))
				{
					goto L_00000002;
				}
				if (Recomp.TakePendingResume(34006664u))
				{
					goto L_00000003;
				}
				if (Recomp.TakePendingResume(34006678u))
				{
					goto L_00000004;
				}
				if (Recomp.TakePendingResume(34006718u))
				{
					goto L_00000005;
				}
				if (Recomp.TakePendingResume(34006750u))
				{
					goto L_00000006;
				}
				if (Recomp.TakePendingResume(34006844u))
				{
					goto L_00000007;
				}
				if (Recomp.TakePendingResume(34006856u))
				{
					goto L_00000008;
				}
				if (Recomp.TakePendingResume(34006918u))
				{
					goto L_00000009;
				}
				if (Recomp.TakePendingResume(34006952u))
				{
					goto L_00000010;
				}
				if (Recomp.TakePendingResume(34007000u))
				{
					goto L_00000011;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34006528u, 7, true);
			Recomp.NoteBlock(ctx, 34006536u);
			// Pending scheduler events are only checked here at the entry block, once enough
			// cycles have built up.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34006536u);
			}
			uint stackPointer = ctx.R13;
			uint frameAddress = stackPointer - 24u;
			// Six words go into a 24-byte frame, R2 at the lowest address and R14 at the highest,
			// and both epilogues pop them in that same order.
			Memory.Write32(frameAddress, ctx.R2);
			Memory.Write32(frameAddress + 4u, ctx.R3);
			Memory.Write32(frameAddress + 8u, ctx.R4);
			Memory.Write32(frameAddress + 12u, ctx.R5);
			Memory.Write32(frameAddress + 16u, ctx.R6);
			Memory.Write32(frameAddress + 20u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 6, true);
			ctx.R13 = stackPointer - 24u;
			uint source = ctx.R0;
			uint zero = 0u;
			// Adding zero copies R0 into R5, which holds the record base for the rest of the
			// routine. V always comes out false, since source ^ sum is 0.
			uint sum = source + zero;
			ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
			ctx.R5 = sum;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34007004u);
			ctx.R0 = 3740u;
			ctx.R1 = Halfword(ctx.R5 + ctx.R0);
			// Shifting left by 30 and then right by 31 isolates bit 1 of the halfword at +3740; C
			// takes bit 30 of the shifted value, the last bit shifted out.
			ctx.R1 = ctx.R1 << 30;
			uint flagBit = ctx.R1 >> 31;
			ctx.N = (int)flagBit < 0;
			ctx.Z = flagBit == 0u;
			ctx.C = (ctx.R1 & 0x40000000u) != 0u;
			ctx.R1 = flagBit;
			uint compareLeft, compareRight, compareResult;
			// If bit 1 is set, the code goes to L0 and leaves at once.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006560u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34006528u, 5, true);
				ctx.R1 = ctx.R0;
				ctx.R1 = ctx.R1 - 12u;
				ctx.R1 = SignedHalfword(ctx.R5 + ctx.R1);
				compareLeft = ctx.R1;
				compareRight = 0u;
				compareResult = compareLeft - compareRight;
				ctx.N = (int)compareResult < 0;
				ctx.Z = compareResult == 0u;
				ctx.C = compareLeft >= compareRight;
				ctx.V = (int)((compareLeft ^ compareRight) & (compareLeft ^ compareResult)) < 0;
				// Not-zero with N equal to V is a signed greater-than. For example, +3728 = 3 goes
				// to L1, while 0 or -1 falls to L0 and exits.
				if (!ctx.Z && ctx.N == ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34006562u, true);
					goto L_00000001;
				}
			}
			L_00000000:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006560u, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
			goto L_00000011;
			L_00000001:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006560u, 15, true) + CPUTiming.FetchCycles(34006592u, 3, true);
			// The unsigned halfword at +3730 goes up by one and the signed counter at +3728 goes
			// down by one. R0 still holds 3740, so the offsets are 3740-10 and 3740-12.
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 10u;
			ctx.R1 = Halfword(ctx.R5 + ctx.R1);
			ctx.R2 = ctx.R1 + 1u;
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 10u;
			Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 12u;
			ctx.R1 = SignedHalfword(ctx.R5 + ctx.R1);
			ctx.R2 = ctx.R1 - 1u;
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 12u;
			Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
			ctx.R1 = ctx.R0 - 6u;
			ctx.R1 = Halfword(ctx.R5 + ctx.R1);
			uint countValue = ctx.R1;
			// If the halfword at +3734 is zero, L7 clears bit 0 of +3740 and the word at +96
			// instead of doing the table work.
			ctx.Z = countValue == 0u;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006844u, true);
				goto L_00000007;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34006592u, 13, true) + CPUTiming.FetchCycles(34006624u, 9, true);
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 14u;
			// R6 is the byte at +3726 minus 4, an entry index scaled by 28 further on. For
			// example, byte 6 gives index 2 and offset 56.
			ctx.R1 = Memory.Read8(ctx.R5 + ctx.R1);
			ctx.R4 = 1u;
			ctx.R6 = ctx.R1 - 4u;
			ctx.R1 = ctx.R0 - 6u;
			ctx.R1 = Halfword(ctx.R5 + ctx.R1);
			ctx.R2 = ctx.R1 - 1u;
			ctx.R1 = ctx.R0 - 6u;
			Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
			// +3734 has just been decremented, and now bit 0 of +3740 is set; R4 is the value ORed
			// in, which is 1.
			ctx.R2 = Halfword(ctx.R5 + ctx.R0);
			ctx.R1 = 1u;
			ctx.R2 = ctx.R2 & ~ctx.R1;
			ctx.R1 = ctx.R2;
			ctx.R1 = ctx.R1 | ctx.R4;
			Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
			// First call: R0 is the record plus 48 and R1 is the record plus 100. The R1
			// computation also sets flags.
			ctx.R0 = ctx.R5;
			ctx.R1 = ctx.R5;
			ctx.R0 = ctx.R0 + 48u;
			uint addBase = ctx.R1;
			uint addOffset = 100u;
			uint addSum = addBase + addOffset;
			ctx.N = (int)addSum < 0;
			ctx.Z = addSum == 0u;
			ctx.C = addSum < addBase;
			ctx.V = (int)((addBase ^ addSum) & (addOffset ^ addSum)) < 0;
			ctx.R1 = addSum;
			Scheduler.Cycles += 2L;
			// The return address is the resume point with the Thumb bit set: 34006642 | 1 =
			// 34006643.
			ctx.R14 = 34006643u;
			Recomp.PushActiveCall(34006642u);
			Funcs.FUN_01FF9898(ctx);
			Recomp.PopActiveCall();
			// If unwinding is under way and resuming at this return point is refused, the method
			// returns with its frame still pushed.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34006642u))
			{
				return;
			}
			L_00000002:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006624u, 7, true) + CPUTiming.FetchCycles(34006656u, 4, true);
			// R4 is 1 on the straight path, so R3 and the word stored at the stack top are both
			// 4096. R2 carries the negated word at +164, and R0 and R1 both point at the record
			// plus 100.
			ctx.R3 = ctx.R4 << 12;
			ctx.R2 = ctx.R5;
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 100u;
			Memory.Write32(ctx.R13, ctx.R3);
			ctx.R2 = ctx.R2 + 164u;
			ctx.R2 = Word(ctx.R2);
			ctx.R1 = ctx.R0;
			uint negSource = ctx.R2;
			uint negZero = 0u;
			uint negResult = negZero - negSource;
			ctx.N = (int)negResult < 0;
			ctx.Z = negResult == 0u;
			ctx.C = negZero >= negSource;
			ctx.V = (int)((negZero ^ negSource) & (negZero ^ negResult)) < 0;
			ctx.R2 = negResult;
			Scheduler.Cycles += 2L;
			ctx.R14 = 34006665u;
			Recomp.PushActiveCall(34006664u);
			Funcs.FUN_01FF877C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34006664u))
			{
				return;
			}
			L_00000003:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006656u, 6, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 164u;
			ctx.R1 = Word(ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34007008u);
			// R4 stays 1 only if the word at +164 equals 0xFFFFF000 after the call; any other
			// value sets R4 to 0.
			ctx.R0 = 4294963200u;
			uint targetDifference = ctx.R1 - ctx.R0;
			ctx.Z = targetDifference == 0u;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006678u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34006656u, 1, true);
				ctx.R4 = 0u;
			}
			L_00000004:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006656u, 3, true);
			uint flagValue = ctx.R4;
			ctx.Z = flagValue == 0u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34007012u);
			ctx.R4 = 3725u;
			uint entryOffset, tableOffset;
			// R4 = 0 takes L5, which adds the table value to +136; R4 = 1 subtracts it here. Both
			// paths leave R2 = 28 * index for L6 to use.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006718u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34006656u, 2, true) + CPUTiming.FetchCycles(34006688u, 15, true);
				ctx.R3 = Memory.Read8(ctx.R5 + ctx.R4);
				ctx.R2 = ctx.R6;
				ctx.R0 = 28u;
				// The row address is record + 28*index + (byte at +3725 + 1)*6 + 3576, where 3576
				// = 3725-149. For example, index 2 with byte 0 gives record + 56 + 6 + 3576.
				entryOffset = ctx.R0 * ctx.R2;
				ctx.R2 = entryOffset;
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 136u;
				ctx.R6 = ctx.R3 + 1u;
				ctx.R3 = 6u;
				ctx.R1 = Word(ctx.R0);
				ctx.R0 = ctx.R5 + ctx.R2;
				tableOffset = ctx.R6 * ctx.R3;
				ctx.R3 = tableOffset;
				ctx.R0 = ctx.R0 + ctx.R3;
				ctx.R4 = ctx.R4 - 149u;
				ctx.R0 = SignedHalfword(ctx.R0 + ctx.R4);
				// The signed halfword is scaled by 4096 before it changes the word at +136.
				ctx.R0 = ctx.R0 << 12;
				ctx.R1 = ctx.R1 - ctx.R0;
				Scheduler.Cycles += CPUTiming.JumpCycles(34006750u, true);
				goto L_00000006;
			}
			L_00000005:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006688u, 1, true) + CPUTiming.FetchCycles(34006720u, 15, true);
			ctx.R3 = Memory.Read8(ctx.R5 + ctx.R4);
			ctx.R2 = ctx.R6;
			ctx.R0 = 28u;
			uint forwardEntryOffset = ctx.R0 * ctx.R2;
			ctx.R2 = forwardEntryOffset;
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 136u;
			ctx.R6 = ctx.R3 + 1u;
			ctx.R3 = 6u;
			ctx.R1 = Word(ctx.R0);
			ctx.R0 = ctx.R5 + ctx.R2;
			uint forwardTableOffset = ctx.R6 * ctx.R3;
			ctx.R3 = forwardTableOffset;
			ctx.R0 = ctx.R0 + ctx.R3;
			ctx.R4 = ctx.R4 - 149u;
			ctx.R0 = SignedHalfword(ctx.R0 + ctx.R4);
			ctx.R0 = ctx.R0 << 12;
			ctx.R1 = ctx.R1 + ctx.R0;
			L_00000006:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006720u, 1, true) + CPUTiming.FetchCycles(34006752u, 16, true) + CPUTiming.FetchCycles(34006784u, 16, true) + CPUTiming.FetchCycles(34006816u, 10, true);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 136u;
			Memory.Write32(ctx.R0, ctx.R1);
			ctx.R0 = ctx.R5;
			// R4 keeps record + 28*index, so the next two fields come from the same six-byte row,
			// at offsets 3578 and 3580.
			ctx.R4 = ctx.R5 + ctx.R2;
			ctx.R0 = ctx.R0 + 140u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34007012u);
			ctx.R2 = 3725u;
			ctx.R1 = Word(ctx.R0);
			ctx.R0 = Memory.Read8(ctx.R5 + ctx.R2);
			ctx.R3 = ctx.R0 + 1u;
			ctx.R0 = 6u;
			uint rowOffset = ctx.R3 * ctx.R0;
			ctx.R0 = rowOffset;
			ctx.R3 = ctx.R2;
			ctx.R0 = ctx.R4 + ctx.R0;
			ctx.R3 = ctx.R3 - 147u;
			ctx.R3 = SignedHalfword(ctx.R0 + ctx.R3);
			ctx.R4 = ctx.R3 << 12;
			ctx.R3 = 1u;
			ctx.R3 = ctx.R3 << 16;
			// The second field, scaled by 4096, gets 1 << 16 added before it goes into the word at
			// +140. For example, a field of 2 adds 8192 + 65536 = 73728.
			ctx.R3 = ctx.R4 + ctx.R3;
			ctx.R3 = ctx.R1 + ctx.R3;
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 140u;
			Memory.Write32(ctx.R1, ctx.R3);
			ctx.R1 = ctx.R5;
			ctx.R1 = ctx.R1 + 144u;
			ctx.R3 = Word(ctx.R1);
			ctx.R1 = ctx.R2;
			ctx.R1 = ctx.R1 - 145u;
			// The third field at 3725-145, scaled by 4096, is added into the word at +144 with no
			// bias.
			ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
			ctx.R0 = ctx.R0 << 12;
			ctx.R1 = ctx.R3 + ctx.R0;
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 144u;
			Memory.Write32(ctx.R0, ctx.R1);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 100u;
			// The word at +96 is set to point at the record plus 100; L7 stores 0 there instead.
			Memory.Write32(ctx.R5 + 96u, ctx.R0);
			ctx.R0 = ctx.R2;
			ctx.R0 = ctx.R0 + 9u;
			// When the halfword at +3734 has reached zero, the byte at +3725 moves up by one,
			// which selects the next six-byte row.
			ctx.R0 = Halfword(ctx.R5 + ctx.R0);
			uint counterValue = ctx.R0;
			ctx.Z = counterValue == 0u;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006856u, true);
				goto L_00000008;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34006816u, 4, true);
			ctx.R0 = Memory.Read8(ctx.R5 + ctx.R2);
			ctx.R0 = ctx.R0 + 1u;
			Memory.Write8(ctx.R5 + ctx.R2, (byte)ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(34006856u, true);
			goto L_00000008;
			L_00000007:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006816u, 2, true) + CPUTiming.FetchCycles(34006848u, 4, true);
			// R0 is still 3740 on this path. Bit 0 of +3740 is cleared, undoing the bit set on the
			// other path.
			ctx.R2 = Halfword(ctx.R5 + ctx.R0);
			ctx.R1 = 1u;
			ctx.R2 = ctx.R2 & ~ctx.R1;
			Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
			ctx.R0 = 0u;
			Memory.Write32(ctx.R5 + 96u, ctx.R0);
			L_00000008:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006848u, 5, true);
			ctx.R0 = 233u;
			// 233 << 4 = 3728: any path that leaves +3728 nonzero exits here.
			ctx.R0 = ctx.R0 << 4;
			ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
			uint offsetValue = ctx.R1;
			uint offsetZero = 0u;
			uint offsetDifference = offsetValue - offsetZero;
			ctx.N = (int)offsetDifference < 0;
			ctx.Z = offsetDifference == 0u;
			ctx.C = offsetValue >= offsetZero;
			ctx.V = (int)((offsetValue ^ offsetZero) & (offsetValue ^ offsetDifference)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
				goto L_00000011;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34006848u, 7, true) + CPUTiming.FetchCycles(34006880u, 9, true);
			// The entry base is record + 3572 (3728-156), indexed by 28 * (byte at +3726 - 4). The
			// entry word's low two bits are compared against the byte at +3725.
			ctx.R1 = ctx.R0 - 2u;
			ctx.R1 = Memory.Read8(ctx.R5 + ctx.R1);
			ctx.R4 = ctx.R1 - 4u;
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 - 156u;
			ctx.R3 = ctx.R5 + ctx.R1;
			ctx.R1 = 28u;
			ctx.R2 = ctx.R4;
			uint slotOffset = ctx.R1 * ctx.R2;
			ctx.R2 = slotOffset;
			ctx.R1 = ctx.R0 - 3u;
			ctx.R6 = Word(ctx.R3 + ctx.R2);
			ctx.R1 = Memory.Read8(ctx.R5 + ctx.R1);
			ctx.R6 = ctx.R6 << 30;
			ctx.R6 = ctx.R6 >> 30;
			uint currentIndex = ctx.R6;
			uint limitIndex = ctx.R1;
			uint indexDifference = currentIndex - limitIndex;
			ctx.Z = indexDifference == 0u;
			ctx.C = currentIndex >= limitIndex;
			// No carry or zero means an unsigned less-than-or-equal. For example, a field of 1
			// with byte 1 goes to L10, and a field of 2 continues here.
			if (!ctx.C || ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006952u, true);
				goto L_00000010;
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34006880u, 7, true) + CPUTiming.FetchCycles(34006912u, 2, true);
			ctx.R6 = 1u;
			uint maskBase = ctx.R0;
			uint maskOffset = 4u;
			uint maskAddress = maskBase - maskOffset;
			ctx.C = maskBase >= maskOffset;
			ctx.R0 = maskAddress;
			// The mask is 1 << index cut to 8 bits; for example, index 3 gives 8. An index of 8 or
			// more leaves a zero mask, so the test then clears R1.
			ctx.R6 = LSL(ctx.R6, ctx.R4 & 255u);
			ctx.R4 = ctx.R6 << 24;
			ctx.R0 = Memory.Read8(ctx.R5 + ctx.R0);
			ctx.R4 = ctx.R4 >> 24;
			ctx.R1 = 1u;
			uint maskTest = ctx.R0 & ctx.R4;
			ctx.Z = maskTest == 0u;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34006918u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34006912u, 1, true);
				ctx.R1 = 0u;
			}
			L_00000009:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006912u, 2, true);
			uint resultFlag = ctx.R1;
			uint resultZero = 0u;
			uint resultDifference = resultFlag - resultZero;
			ctx.N = (int)resultDifference < 0;
			ctx.Z = resultDifference == 0u;
			ctx.C = resultFlag >= resultZero;
			ctx.V = (int)((resultFlag ^ resultZero) & (resultFlag ^ resultDifference)) < 0;
			// If the entry's bit is set in the byte at +3724, R1 is 1 and the routine exits
			// without reloading.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
				goto L_00000011;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34006912u, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34007004u);
			ctx.R1 = 3740u;
			ctx.R0 = Halfword(ctx.R5 + ctx.R1);
			ctx.R0 = ctx.R0 << 27;
			// Shifting left by 27 and then right by 31 isolates bit 4 of the halfword at +3740. If
			// it is clear, the routine exits.
			uint bitValue = ctx.R0 >> 31;
			ctx.N = (int)bitValue < 0;
			ctx.Z = bitValue == 0u;
			ctx.C = (ctx.R0 & 0x40000000u) != 0u;
			ctx.R0 = bitValue;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
				goto L_00000011;
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34006912u, 6, true) + CPUTiming.FetchCycles(34006944u, 4, true);
			// Bits 8–15 of the entry word reload +3728; for example, 0x00001A02 gives 0x1A.
			ctx.R0 = Word(ctx.R3 + ctx.R2);
			ctx.R0 = ctx.R0 << 16;
			ctx.R2 = ctx.R0 >> 24;
			ctx.R0 = ctx.R1;
			ctx.R0 = ctx.R0 - 12u;
			Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
			ctx.R2 = 1u;
			uint offsetBase = ctx.R1;
			uint offsetDelta = 6u;
			uint offsetTarget = offsetBase - offsetDelta;
			ctx.N = (int)offsetTarget < 0;
			ctx.Z = offsetTarget == 0u;
			ctx.C = offsetBase >= offsetDelta;
			ctx.V = (int)((offsetBase ^ offsetDelta) & (offsetBase ^ offsetTarget)) < 0;
			ctx.R0 = offsetTarget;
			// +3734 is set to 1, since R0 is 3740-6.
			Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
			uint restoreStack = ctx.R13;
			// The inline epilogue pops the six saved words and moves R13 back up by 24.
			uint restoreAddress = restoreStack;
			ctx.R2 = Memory.Read32(restoreAddress);
			ctx.R3 = Memory.Read32(restoreAddress + 4u);
			ctx.R4 = Memory.Read32(restoreAddress + 8u);
			ctx.R5 = Memory.Read32(restoreAddress + 12u);
			ctx.R6 = Memory.Read32(restoreAddress + 16u);
			uint linkValue = Memory.Read32(restoreAddress + 20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 6, false);
			ctx.R13 = restoreStack + 24u;
			Scheduler.Cycles += CPUTiming.JumpCycles(linkValue, (linkValue & 1u) != 0u);
			uint linkRegister, jumpTarget;
			// A popped address other than the caller's return address is routed to a label in this
			// routine if one matches.
			if ((linkValue & 0xFFFFFFFEu) != textAddress)
			{
				jumpTarget = linkValue & 0xFFFFFFFEu;
				if (jumpTarget <= 34006750u)
				{
					switch (jumpTarget)
					{
					case 34006560u:
						goto L_00000000;
					case 34006562u:
						goto L_00000001;
					case 34006678u:
						goto L_00000004;
					case 34006718u:
						goto L_00000005;
					case 34006750u:
						goto L_00000006;
					}
				}
				else if (jumpTarget <= 34006856u)
				{
					switch (jumpTarget)
					{
					case 34006844u:
						goto L_00000007;
					case 34006856u:
						goto L_00000008;
					}
				}
				else
				{
					switch (jumpTarget)
					{
					case 34006918u:
						goto L_00000009;
					case 34006952u:
						goto L_00000010;
					case 34007000u:
						goto L_00000011;
					}
				}
				// An address in the 478-byte span starting at 34006538 that matches no label
				// throws. Any other address goes to an indirect jump and tail jump.
				if ((linkValue & 0xFFFFFFFEu) - 34006538u < 478u)
				{
					throw Recomp.JumpError("FUN_0206E608", 34006950u, linkValue);
				}
				linkRegister = ctx.R14;
				Recomp.IndirectJump(ctx, linkValue);
				Recomp.TailJump(ctx, linkRegister, textAddress);
			}
			// CPSR bit 5 is the Thumb flag. On return it is taken from bit 0 of the return address.
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((linkValue & 1u) << 5), 255);
			return;
			L_00000010:
			Scheduler.Cycles += CPUTiming.FetchCycles(34006944u, 6, true);
			ctx.R2 = ctx.R0;
			// Reached with R0 = 3728, so R2 indexes +3740 and bit 4 of it is tested again.
			uint stateBase = ctx.R2;
			uint stateDelta = 12u;
			uint stateOffset = stateBase + stateDelta;
			ctx.V = (int)((stateBase ^ stateOffset) & (stateDelta ^ stateOffset)) < 0;
			ctx.R2 = stateOffset;
			ctx.R2 = Halfword(ctx.R5 + ctx.R2);
			ctx.R2 = ctx.R2 << 27;
			uint stateBit = ctx.R2 >> 31;
			ctx.N = (int)stateBit < 0;
			ctx.Z = stateBit == 0u;
			ctx.C = (ctx.R2 & 0x40000000u) != 0u;
			ctx.R2 = stateBit;
			uint modeValue, modeOne, modeDifference, fieldBase, fieldDelta, fieldOffset;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34006944u, 2, true);
				modeValue = ctx.R1;
				modeOne = 1u;
				modeDifference = modeValue - modeOne;
				ctx.N = (int)modeDifference < 0;
				ctx.Z = modeDifference == 0u;
				ctx.C = modeValue >= modeOne;
				ctx.V = (int)((modeValue ^ modeOne) & (modeValue ^ modeDifference)) < 0;
				// The reset happens only when bit 4 is set and the byte at +3725 is exactly 1.
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(34007000u, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(34006944u, 4, true) + CPUTiming.FetchCycles(34006976u, 12, true);
					ctx.R1 = ctx.R0;
					ctx.R1 = ctx.R1 + 12u;
					ctx.R2 = Halfword(ctx.R5 + ctx.R1);
					ctx.R1 = 16u;
					// Clears bit 4 of +3740, zeroes the byte at +3725, and sets +3728 to 5 and
					// +3734 to 1.
					ctx.R2 = ctx.R2 & ~ctx.R1;
					ctx.R1 = ctx.R0;
					ctx.R1 = ctx.R1 + 12u;
					Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R2);
					ctx.R2 = 0u;
					ctx.R1 = ctx.R0 - 3u;
					Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R2);
					ctx.R1 = 5u;
					Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
					ctx.R1 = 1u;
					fieldBase = ctx.R0;
					fieldDelta = 6u;
					fieldOffset = fieldBase + fieldDelta;
					ctx.N = (int)fieldOffset < 0;
					ctx.Z = fieldOffset == 0u;
					ctx.C = fieldOffset < fieldBase;
					ctx.V = (int)((fieldBase ^ fieldOffset) & (fieldDelta ^ fieldOffset)) < 0;
					ctx.R0 = fieldOffset;
					Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
				}
			}
			L_00000011:
			uint exitStack, exitAddress, exitLink;
			// The loop repeats the pop when the popped address is this epilogue's own address. The
			// in-function labels are entered through goto, and any other address leaves the loop.
			do
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34006976u, 1, true);
				exitStack = ctx.R13;
				exitAddress = exitStack;
				ctx.R2 = Memory.Read32(exitAddress);
				ctx.R3 = Memory.Read32(exitAddress + 4u);
				ctx.R4 = Memory.Read32(exitAddress + 8u);
				ctx.R5 = Memory.Read32(exitAddress + 12u);
				ctx.R6 = Memory.Read32(exitAddress + 16u);
				exitLink = Memory.Read32(exitAddress + 20u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(exitAddress, 6, false);
				ctx.R13 = exitStack + 24u;
				Scheduler.Cycles += CPUTiming.JumpCycles(exitLink, (exitLink & 1u) != 0u);
				// A match with the caller's address goes to the final CPSR write, which sets the
				// Thumb bit from bit 0 of the popped address.
				if ((exitLink & 0xFFFFFFFEu) == textAddress)
				{
					goto L_00000012;
				}
				jumpTarget = exitLink & 0xFFFFFFFEu;
				if (jumpTarget <= 34006750u)
				{
					if (jumpTarget <= 34006562u)
					{
						switch (jumpTarget)
						{
						case 34006560u:
							goto L_00000000;
						case 34006562u:
							goto L_00000001;
						}
						break;
					}
					switch (jumpTarget)
					{
					case 34006678u:
						goto L_00000004;
					case 34006718u:
						goto L_00000005;
					case 34006750u:
						goto L_00000006;
					}
					break;
				}
				if (jumpTarget <= 34006856u)
				{
					switch (jumpTarget)
					{
					case 34006844u:
						goto L_00000007;
					case 34006856u:
						goto L_00000008;
					}
					break;
				}
				switch (jumpTarget)
				{
				case 34006918u:
					goto L_00000009;
				case 34006952u:
					goto L_00000010;
				}
			}
			while (jumpTarget == 34007000u);
			// As in the inline epilogue, an unmatched address inside the routine's span throws,
			// and anything else goes through the indirect and tail jumps.
			if ((exitLink & 0xFFFFFFFEu) - 34006538u < 478u)
			{
				throw Recomp.JumpError("FUN_0206E608", 34007000u, exitLink);
			}
			uint exitLinkRegister = ctx.R14;
			Recomp.IndirectJump(ctx, exitLink);
			Recomp.TailJump(ctx, exitLinkRegister, textAddress);
			L_00000012:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((exitLink & 1u) << 5), 255);
		}
	}
}
