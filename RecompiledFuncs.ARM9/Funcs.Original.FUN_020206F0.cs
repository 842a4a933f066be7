/*
 * Performs the same offset-table lookup as the neighbouring routine, but takes the table offset
 * from base+0x14. The base is the word at the pointer from 0x211fa4c plus 0x98, and R0 is the
 * index. R0 ends as base plus the indexed entry, or as 0 when the offset is zero, the index is
 * negative or not below the count, or the entry is zero. Resume labels, cycle charging and the R14
 * dispatch at each bx lr mirror that routine, using this function's own addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// On entry R0 is the index and R14 the return address. On exit R0 is the result, and R1 to
		/// R3 are clobbered.
		/// </summary>
		public static void FUN_020206F0(RecompContext ctx) {
			Recomp.NoteEntry(0x20206f0u);
			// Return address with bit 0 cleared, used at each bx lr to recognise a plain return to
			// the caller.
			var wiggledRegisters = ctx.R14 & ~1u;
			// A pending resume continues at the label for its address. This relies on ctx already
			// holding the register values that the straight path would have produced at that
			// point.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x2020704u)) { goto ret_00; }
				if (Recomp.TakePendingResume(0x2020706u)) { goto ret_01; }
				if (Recomp.TakePendingResume(0x202070eu)) { goto ret_02; }
				if (Recomp.TakePendingResume(0x2020716u)) { goto ret_03; }
				if (Recomp.TakePendingResume(0x2020720u)) { goto ret_04; }
				if (Recomp.TakePendingResume(0x2020732u)) { goto ret_05; }
			}
			// The entry address 0x20206f0 lies in the fetch block at 0x20206e0, which is charged
			// for the first 8 instructions. Due events then run before any register changes.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206e0u, 8, true);
			Recomp.NoteBlock(ctx, 0x20206f0u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20206f0u); }
			// Charges the read of the literal word at 0x2020738 that supplies the constant loaded
			// into R1.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2020738u);
			ctx.R1 = /* &0x211fa4c */ 34732620u;
			// ldr r1, [r1]
			ctx.R1 = Word(/* &0x211fa4c */ 34732620u);
			// add r2, r1, #0x98
			ctx.R2 = ctx.R1 + 0x98u;
			// ldr r3, [r2]
			ctx.R3 = Word(ctx.R2);
			// ldr r2, [r3, #0x14]
			ctx.R2 = Word(ctx.R3 + 0x14u);
			// If the word at base+0x14 is 0, R3 becomes 0 and the lookup returns 0. Otherwise
			// ret_00 adds that offset to the base still in R3.
			var codeZ = ctx.R2 == 0;
			ctx.Z = codeZ;
			if (codeZ) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
				// mov r3, #0
				ctx.R3 = 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2020706u, true);
				goto ret_01;
			} else {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2020704u, true);
				goto ret_00;
			}
		ret_00:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 1, true);
			// add r3, r3, r2
			ctx.R3 = ctx.R3 + ctx.R2;
		ret_01:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
			// cmp r3, #0
			var /* r3 */ args0_0 = ctx.R3;
			var /* #0 */ args0_1 = 0u;
			var /* r3 - #0 */ res0_0 = /* r3 */ args0_0 - /* #0 */ args0_1;
			ctx.Z = /* r3 - #0 */ res0_0 == 0;
			ctx.C = /* r3 */ args0_0 >= /* #0 */ args0_1;
			// Against #0 the subtraction yields R3 itself, so V is always clear and C always set,
			// and the branch depends on Z alone.
			ctx.V = ((int)(/* r3 */ args0_0 ^ /* #0 */ args0_1) & (int)(/* r3 */ args0_0 ^ /* r3 - #0 */ res0_0)) < 0;
			var codeZ1 = ctx.Z;
			if (codeZ1) {
				// Unlike the 0x10 variant, this whole return path sits in one fetch block, so both
				// fetches are charged to 0x2020700.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN = ctx.R0 >> 31 != 0;
				ctx.N = codeN;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				// Each bx lr ends the call if R14 equals the caller's address, and jumps to a
				// label if R14 equals one of the resume addresses. Any other address inside the
				// function throws, and any other address outside it is passed to IndirectJump and
				// TailJump.
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x202070eu) {
					if ((ctx.R14 & ~1u) == 0x2020716u) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x2020720u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x2020732u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x2020704u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x2020706u) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x202070eu) { goto ret_02; }
				}
				// Range 0x20206f2 up to 0x20206f2 + 0x4a = 0x202073c, exclusive. An address below
				// it wraps, so R14 = 0x20206f0 gives 0xFFFFFFFE and does not throw.
				if ((ctx.R14 & ~1u) - 0x20206f2u < 0x4a) { throw Recomp.JumpError("FUN_020206F0", 0x202070cu, ctx.R14); }
				var returnAddress = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress, wiggledRegisters);
				goto loc_return;
			} else {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x202070eu, true);
				goto ret_02;
			}
		ret_02:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
			var /* r0 */ args1_0 = ctx.R0;
			var /* #0 */ args1_1 = 0u;
			var /* r0 - #0 */ res1_0 = /* r0 */ args1_0 - /* #0 */ args1_1;
			var codeN1 = (int)(/* r0 - #0 */ res1_0) < 0;
			ctx.N = codeN1;
			ctx.C = /* r0 */ args1_0 >= /* #0 */ args1_1;
			ctx.V = ((int)(/* r0 */ args1_0 ^ /* #0 */ args1_1) & (int)(/* r0 */ args1_0 ^ /* r0 - #0 */ res1_0)) < 0;
			// V is clear here, so GE means R0 is non-negative as a signed value. An index of
			// 0x80000000 takes the else branch and returns 0.
			var codeGE = ctx.N == ctx.V;
			if (codeGE) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2020716u, true);
				goto ret_03;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN2 = ctx.R0 >> 31 != 0;
				ctx.N = codeN2;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x202070eu) {
					if ((ctx.R14 & ~1u) == 0x2020716u) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x2020720u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x2020732u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x2020704u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x2020706u) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x202070eu) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206f2u < 0x4a) { throw Recomp.JumpError("FUN_020206F0", 0x2020714u, ctx.R14); }
				var returnAddress1 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress1, wiggledRegisters);
				goto loc_return;
			}
		ret_03:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 3, true);
			// ldr r2, [r3]
			ctx.R2 = Word(ctx.R3);
			var /* r0 */ args2_0 = ctx.R0;
			var /* r2 */ args2_1 = ctx.R2;
			var /* r0 - r2 */ res2_0 = /* r0 */ args2_0 - /* r2 */ args2_1;
			// The index is compared unsigned to the count word at R3. For a count of 2, indices 0
			// and 1 clear C and continue, while 2 and above return 0.
			ctx.C = /* r0 */ args2_0 >= /* r2 */ args2_1;
			ctx.V = ((int)(/* r0 */ args2_0 ^ /* r2 */ args2_1) & (int)(/* r0 */ args2_0 ^ /* r0 - r2 */ res2_0)) < 0;
			var codeCS = ctx.C;
			if (!codeCS) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2020720u, true);
				goto ret_04;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020700u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN3 = ctx.R0 >> 31 != 0;
				ctx.N = codeN3;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x202070eu) {
					if ((ctx.R14 & ~1u) == 0x2020716u) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x2020720u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x2020732u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x2020704u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x2020706u) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x202070eu) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206f2u < 0x4a) { throw Recomp.JumpError("FUN_020206F0", 0x202071eu, ctx.R14); }
				var returnAddress2 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress2, wiggledRegisters);
				goto loc_return;
			}
		// The seven instructions of this block are charged to the fetch block at 0x2020720. The
		// entry is read from R3 + 4 + 4*index, so index 1 reads R3 + 8. The base is then reloaded
		// through R1, which still holds the pointer from 0x211fa4c.
		ret_04:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2020720u, 7, true);
			// lsl r0, r0, #2
			ctx.R0 = ctx.R0 << 2;
			// add r0, r3, r0
			ctx.R0 = ctx.R3 + ctx.R0;
			// ldr r2, [r0, #4]
			ctx.R2 = Word(ctx.R0 + 0x4u);
			// add r1, #0x98
			ctx.R1 = ctx.R1 + 0x98u;
			// ldr r0, [r1]
			ctx.R0 = Word(ctx.R1);
			var /* r2 */ args3_0 = ctx.R2;
			var /* #0 */ args3_1 = 0u;
			var /* r2 - #0 */ res3_0 = /* r2 */ args3_0 - /* #0 */ args3_1;
			ctx.Z = /* r2 - #0 */ res3_0 == 0;
			ctx.C = /* r2 */ args3_0 >= /* #0 */ args3_1;
			ctx.V = ((int)(/* r2 */ args3_0 ^ /* #0 */ args3_1) & (int)(/* r2 */ args3_0 ^ /* r2 - #0 */ res3_0)) < 0;
			// A zero entry means no value for this index and returns 0. A non-zero entry goes on
			// to be added to the base.
			var codeZ2 = ctx.Z;
			if (!codeZ2) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2020732u, true);
				goto ret_05;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020720u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN4 = ctx.R0 >> 31 != 0;
				ctx.N = codeN4;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x202070eu) {
					if ((ctx.R14 & ~1u) == 0x2020716u) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x2020720u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x2020732u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x2020704u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x2020706u) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x202070eu) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206f2u < 0x4a) { throw Recomp.JumpError("FUN_020206F0", 0x2020730u, ctx.R14); }
				var returnAddress3 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress3, wiggledRegisters);
				goto loc_return;
			}
		// R0 = base + entry with add flags. Carry is set when the unsigned sum wraps below base;
		// for example, 0x80000000 + 0x80000000 gives 0 with C and V set.
		ret_05:
			do {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2020720u, 2, true);
				// add r0, r0, r2
				var /* r0 */ args4_0 = ctx.R0;
				var /* r2 */ args4_1 = ctx.R2;
				var /* r0 + r2 */ res4_0 = /* r0 */ args4_0 + /* r2 */ args4_1;
				var codeN5 = (int)(/* r0 + r2 */ res4_0) < 0;
				ctx.N = codeN5;
				ctx.Z = /* r0 + r2 */ res4_0 == 0;
				ctx.C = /* r0 + r2 */ res4_0 < /* r0 */ args4_0;
				ctx.V = ((int)(/* r0 */ args4_0 ^ /* r0 + r2 */ res4_0) & (int)(/* r2 */ args4_1 ^ /* r0 + r2 */ res4_0)) < 0;
				ctx.R0 = /* r0 + r2 */ res4_0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x202070eu) {
					if ((ctx.R14 & ~1u) == 0x2020716u) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x2020720u) { goto ret_04; }
				} else {
					if ((ctx.R14 & ~1u) == 0x2020704u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x2020706u) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x202070eu) { goto ret_02; }
					// Reached for low targets that match no label. A target of 0x2020732 loops
					// back to redo the add, and any other high target leaves through the loop
					// condition.
					break;
				}
			} while((ctx.R14 & ~1u) == 0x2020732u);
			if ((ctx.R14 & ~1u) - 0x20206f2u < 0x4a) { throw Recomp.JumpError("FUN_020206F0", 0x2020734u, ctx.R14); }
			var returnAddress4 = ctx.R14;
			Recomp.IndirectJump(ctx, ctx.R14);
			Recomp.TailJump(ctx, returnAddress4, wiggledRegisters);
			goto loc_return;
		// Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, just as bx switches state
		// based on its target's low bit.
		loc_return:
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
			return;
		}
	}
}
