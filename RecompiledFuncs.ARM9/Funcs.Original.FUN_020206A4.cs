/*
 * Looks up a word in an offset table and leaves in R0 either a base address plus that word, or 0.
 * It reads a pointer from 0x211fa4c, loads a base from that pointer plus 0x98, and reads a table
 * offset from base+0x10. The table at base+offset starts with an entry count, followed by one word
 * per index, and R0 on entry is the index. A zero table offset, a negative or out-of-range index,
 * or a zero entry each yield R0 = 0. Every exit is a bx lr that dispatches on R14, and each path
 * adds its cycle cost to Scheduler.Cycles.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// R0 carries the index in and the result out, and R14 holds the return address. R1, R2 and
		/// R3 are overwritten on every path.
		/// </summary>
		public static void FUN_020206A4(RecompContext ctx) {
			Recomp.NoteEntry(0x20206a4u);
			// Keeps the caller's return address with bit 0 cleared. Each bx lr below compares
			// against it to tell a plain return from a jump elsewhere.
			var wiggledRegisters = ctx.R14 & ~1u;
			// When resuming partway through, the pending address picks the label to continue at.
			// The ctx registers must already hold what the straight path would have left there;
			// for example, ret_04 needs R1 and R3 from the earlier blocks.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x20206b8u)) { goto ret_00; }
				if (Recomp.TakePendingResume(0x20206bau)) { goto ret_01; }
				if (Recomp.TakePendingResume(0x20206c2u)) { goto ret_02; }
				if (Recomp.TakePendingResume(0x20206cau)) { goto ret_03; }
				if (Recomp.TakePendingResume(0x20206d4u)) { goto ret_04; }
				if (Recomp.TakePendingResume(0x20206e6u)) { goto ret_05; }
			}
			// Charges the fetch of the 8 instructions before the first branch, then lets the
			// scheduler run any due events before the block's effects.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206a0u, 8, true);
			Recomp.NoteBlock(ctx, 0x20206a4u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x20206a4u); }
			// Charges the word read at 0x20206ec that supplies the constant placed in R1 next.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20206ecu);
			ctx.R1 = /* &0x211fa4c */ 34732620u;
			// ldr r1, [r1]
			ctx.R1 = Word(/* &0x211fa4c */ 34732620u);
			// add r2, r1, #0x98
			ctx.R2 = ctx.R1 + 0x98u;
			// ldr r3, [r2]
			ctx.R3 = Word(ctx.R2);
			// ldr r2, [r3, #0x10]
			ctx.R2 = Word(ctx.R3 + 0x10u);
			// A zero offset at base+0x10 sets R3 to 0, so the check at ret_01 returns 0. Otherwise
			// ret_00 makes R3 the base plus that offset.
			var codeZ = ctx.R2 == 0;
			ctx.Z = codeZ;
			if (codeZ) {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206a0u, 2, true);
				// mov r3, #0
				ctx.R3 = 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206bau, true);
				goto ret_01;
			} else {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206b8u, true);
				goto ret_00;
			}
		ret_00:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206a0u, 1, true);
			// add r3, r3, r2
			ctx.R3 = ctx.R3 + ctx.R2;
		ret_01:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206a0u, 2, true);
			// cmp r3, #0
			var /* r3 */ args0_0 = ctx.R3;
			var /* #0 */ args0_1 = 0u;
			var /* r3 - #0 */ res0_0 = /* r3 */ args0_0 - /* #0 */ args0_1;
			// Comparing with #0 leaves the value unchanged, so C always ends set and V always
			// clear, and only Z decides the branch.
			ctx.Z = /* r3 - #0 */ res0_0 == 0;
			ctx.C = /* r3 */ args0_0 >= /* #0 */ args0_1;
			ctx.V = ((int)(/* r3 */ args0_0 ^ /* #0 */ args0_1) & (int)(/* r3 */ args0_0 ^ /* r3 - #0 */ res0_0)) < 0;
			var codeZ1 = ctx.Z;
			if (codeZ1) {
				// This return path spans two fetch blocks, so its two instruction fetches are
				// split between 0x20206a0 and 0x20206c0.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206a0u, 1, true) + CPUTiming.FetchCycles(0x20206c0u, 1, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN = ctx.R0 >> 31 != 0;
				ctx.N = codeN;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				// Return dispatch, repeated at each bx lr. A target equal to the saved caller
				// address ends the call, and a target equal to one of this function's labels
				// continues there. Any other address inside the function throws, and anything else
				// goes through IndirectJump and then TailJump.
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x20206c2u) {
					if ((ctx.R14 & ~1u) == 0x20206cau) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x20206d4u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x20206e6u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x20206b8u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x20206bau) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x20206c2u) { goto ret_02; }
				}
				// One unsigned subtraction covers the whole range. 0x20206a6 + 0x4a = 0x20206f0 is
				// the first address past it, and for R14 = 0x20206a0 the difference wraps to
				// 0xFFFFFFFA, so nothing is thrown.
				if ((ctx.R14 & ~1u) - 0x20206a6u < 0x4a) { throw Recomp.JumpError("FUN_020206A4", 0x20206c0u, ctx.R14); }
				var returnAddress = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress, wiggledRegisters);
				goto loc_return;
			} else {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206c2u, true);
				goto ret_02;
			}
		ret_02:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206c0u, 2, true);
			var /* r0 */ args1_0 = ctx.R0;
			var /* #0 */ args1_1 = 0u;
			var /* r0 - #0 */ res1_0 = /* r0 */ args1_0 - /* #0 */ args1_1;
			var codeN1 = (int)(/* r0 - #0 */ res1_0) < 0;
			ctx.N = codeN1;
			ctx.C = /* r0 */ args1_0 >= /* #0 */ args1_1;
			ctx.V = ((int)(/* r0 */ args1_0 ^ /* #0 */ args1_1) & (int)(/* r0 */ args1_0 ^ /* r0 - #0 */ res1_0)) < 0;
			// With #0 as operand V stays clear, so GE holds exactly when bit 31 of R0 is clear.
			// Index 5 continues to ret_03, while 0xFFFFFFFF returns 0.
			var codeGE = ctx.N == ctx.V;
			if (codeGE) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206cau, true);
				goto ret_03;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206c0u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN2 = ctx.R0 >> 31 != 0;
				ctx.N = codeN2;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x20206c2u) {
					if ((ctx.R14 & ~1u) == 0x20206cau) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x20206d4u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x20206e6u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x20206b8u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x20206bau) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x20206c2u) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206a6u < 0x4a) { throw Recomp.JumpError("FUN_020206A4", 0x20206c8u, ctx.R14); }
				var returnAddress1 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress1, wiggledRegisters);
				goto loc_return;
			}
		ret_03:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206c0u, 3, true);
			// ldr r2, [r3]
			ctx.R2 = Word(ctx.R3);
			var /* r0 */ args2_0 = ctx.R0;
			var /* r2 */ args2_1 = ctx.R2;
			var /* r0 - r2 */ res2_0 = /* r0 */ args2_0 - /* r2 */ args2_1;
			// Unsigned compare of the index against the count word at the table start. With a
			// count of 5, index 4 clears C and goes on to ret_04, while index 5 sets C and returns
			// 0.
			ctx.C = /* r0 */ args2_0 >= /* r2 */ args2_1;
			ctx.V = ((int)(/* r0 */ args2_0 ^ /* r2 */ args2_1) & (int)(/* r0 */ args2_0 ^ /* r0 - r2 */ res2_0)) < 0;
			var codeCS = ctx.C;
			if (!codeCS) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206d4u, true);
				goto ret_04;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206c0u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN3 = ctx.R0 >> 31 != 0;
				ctx.N = codeN3;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x20206c2u) {
					if ((ctx.R14 & ~1u) == 0x20206cau) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x20206d4u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x20206e6u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x20206b8u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x20206bau) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x20206c2u) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206a6u < 0x4a) { throw Recomp.JumpError("FUN_020206A4", 0x20206d2u, ctx.R14); }
				var returnAddress2 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress2, wiggledRegisters);
				goto loc_return;
			}
		// The entry for index i is the word at R3 + 4 + 4*i, just after the count; i = 3 reads R3
		// + 16. R1 still holds the pointer read from 0x211fa4c, so R0 reloads the same base from
		// R1+0x98, and the result is relative to that base.
		ret_04:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x20206c0u, 6, true) + CPUTiming.FetchCycles(0x20206e0u, 1, true);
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
			// A zero entry returns 0. Any other entry is added to the base in ret_05.
			var codeZ2 = ctx.Z;
			if (!codeZ2) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20206e6u, true);
				goto ret_05;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206e0u, 2, true);
				// mov r0, #0
				ctx.R0 = 0;
				var codeN4 = ctx.R0 >> 31 != 0;
				ctx.N = codeN4;
				ctx.Z = ctx.R0 == 0;
				// bx lr
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, ctx.R14 % 2 != 0);
				if ((ctx.R14 & ~1u) == wiggledRegisters) { goto loc_return; }
				if ((ctx.R14 & ~1u) > 0x20206c2u) {
					if ((ctx.R14 & ~1u) == 0x20206cau) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x20206d4u) { goto ret_04; }
					if ((ctx.R14 & ~1u) == 0x20206e6u) { goto ret_05; }
				} else {
					if ((ctx.R14 & ~1u) == 0x20206b8u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x20206bau) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x20206c2u) { goto ret_02; }
				}
				if ((ctx.R14 & ~1u) - 0x20206a6u < 0x4a) { throw Recomp.JumpError("FUN_020206A4", 0x20206e4u, ctx.R14); }
				var returnAddress3 = ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, returnAddress3, wiggledRegisters);
				goto loc_return;
			}
		// ret_05 adds entry to base with full flags. C marks unsigned wrap, so 0xFFFFFFF0 + 0x20 =
		// 0x10 sets C. V is set only when both operands share a sign that the sum lacks.
		ret_05:
			do {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20206e0u, 2, true);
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
				if ((ctx.R14 & ~1u) > 0x20206c2u) {
					if ((ctx.R14 & ~1u) == 0x20206cau) { goto ret_03; }
					if ((ctx.R14 & ~1u) == 0x20206d4u) { goto ret_04; }
				} else {
					if ((ctx.R14 & ~1u) == 0x20206b8u) { goto ret_00; }
					if ((ctx.R14 & ~1u) == 0x20206bau) { goto ret_01; }
					if ((ctx.R14 & ~1u) == 0x20206c2u) { goto ret_02; }
					// Targets at or below 0x20206c2 that match no label leave the loop here. A
					// target of 0x20206e6 repeats the add through the loop condition, and other
					// higher targets fall out to the range check.
					break;
				}
			} while((ctx.R14 & ~1u) == 0x20206e6u);
			if ((ctx.R14 & ~1u) - 0x20206a6u < 0x4a) { throw Recomp.JumpError("FUN_020206A4", 0x20206e8u, ctx.R14); }
			var returnAddress4 = ctx.R14;
			Recomp.IndirectJump(ctx, ctx.R14);
			Recomp.TailJump(ctx, returnAddress4, wiggledRegisters);
			goto loc_return;
		// Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14. This matches the state that bx
		// selects from its target address.
		loc_return:
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xff);
			return;
		}
	}
}
