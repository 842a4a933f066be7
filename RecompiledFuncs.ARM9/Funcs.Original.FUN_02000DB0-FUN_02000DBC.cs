/*
 * Two routines that each fill a block of words starting at R0, advance R0 past the block, and
 * return through LR. Each first records its entry and charges instruction fetch cycles. If the
 * cycle count has reached the next event, the scheduler runs before any store. Cycles are
 * subtracted back for each multi-word store. On return, execution continues normally when LR still
 * matches its entry value; otherwise the target is dispatched as an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_02000DB0(RecompContext ctx) {
				Recomp.NoteEntry(33557936U);
				// Bit 0 of LR is masked off so the final check compares return addresses only,
				// ignoring the Thumb flag.
				uint entryLR = ctx.R14 & 4294967294U;
				Scheduler.Cycles += CPUTiming.FetchCycles(33557920U, 6, true);
				Recomp.NoteBlock(ctx, 33557936U);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33557936U);
				}

				// str r1, [r0], #4
				uint tmp_14 = ctx.R0;
				// This is a post-indexed store, so R0 moves up by 4 afterwards. With R0 = 0x1000,
				// R1 goes to 0x1000, R2 to 0x100C, zeros to 0x1004 and 0x1008, and R0 ends at
				// 0x100C.
				Memory.Write32((uint)tmp_14, ctx.R1);
				ctx.R0 = (uint)(tmp_14 + 4);
				// mov r1, #0
				ctx.R1 = 0U;
				// str r2, [r0, #8]
				Memory.Write32((uint)(ctx.R0 + 8), ctx.R2);
				// movs r2, #0
				uint tmp_15 = 0U;
				// The value is zero, so N becomes false and Z true; C and V stay as they were.
				ctx.N = ((int)tmp_15) < 0;
				ctx.Z = tmp_15 == 0;
				ctx.R2 = tmp_15;
				// stmia r0!, {r1, r2}
				uint tmp_17 = ctx.R0;
				uint addr_18 = tmp_17;
				Memory.Write32(addr_18, ctx.R1);
				Memory.Write32((uint)(addr_18 + 4), ctx.R2);
				// The second word is sequential, so the cycles reported by SequentialSaving are
				// subtracted.
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_18, 2, true);
				ctx.R0 = (uint)(tmp_17 + 8);
				// bx lr
				uint branchLR = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchLR, (branchLR & 1U) != 0U);
				if (((uint)(branchLR & 4294967294U)) != entryLR) {
					// The unsigned subtraction wraps for lower targets, so one test rejects any
					// return into 0x02000DB2 through 0x02000DBB.
					if (((uint)(branchLR & 4294967294U) - (uint)33557938U) < 10U) {
						throw Recomp.JumpError("FUN_02000DB0", 33557946U, branchLR);
					}
					else {
						uint tmp_21 = ctx.R14;
						Recomp.IndirectJump(ctx, branchLR);
						// TailJump receives the LR captured before IndirectJump ran, together with
						// the entry value.
						Recomp.TailJump(ctx, tmp_21, entryLR);
					}
				}
				// CPSR bit 5, the Thumb state bit, is copied from bit 0 of LR.
				ctx.WriteCPSR(ctx.CPSR & 4294967263 | ((ctx.R14 & 1U) << 5), 255);
			}

			public static void FUN_02000DBC(RecompContext ctx) {
				Recomp.NoteEntry(33557948U);
				uint entryLR = ctx.R14 & 4294967294U;
				// The routine's code spans three address ranges, and fetch cycles are summed over
				// all of them.
				Scheduler.Cycles += CPUTiming.FetchCycles(33557920U, 1, false) + CPUTiming.FetchCycles(33557952U, 8, false) + CPUTiming.FetchCycles(33557984U, 2, false);
				Recomp.NoteBlock(ctx, 33557948U);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33557948U);
				}

				// ldr r2, =0x00001000
				ctx.R2 = 4096U;
				// mov r3, #0
				ctx.R3 = 0U;
				// stmia r0!, {r2, r3}
				uint tmp_22 = ctx.R0;
				uint addr_33 = tmp_22;
				Memory.Write32(addr_33, ctx.R2);
				Memory.Write32((uint)(addr_33 + 4), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_33, 2, true);
				// The 16 words written hold 4096 at word indexes 0, 5, 10 and 15 and zero
				// elsewhere, so R0 ends 64 bytes past its start.
				ctx.R0 = (uint)(tmp_22 + 8);
				// mov r1, #0
				ctx.R1 = 0U;
				// stmia r0!, {r1, r3}
				Memory.Write32((uint)ctx.R0, ctx.R1);
				Memory.Write32((uint)(ctx.R0 + 4), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R0, 2, true);
				ctx.R0 += 8;
				uint tmp_26 = ctx.R0;
				uint addr_37 = tmp_26;
				Memory.Write32(addr_37, ctx.R1);
				Memory.Write32((uint)(addr_37 + 4), ctx.R2);
				Memory.Write32((uint)(addr_37 + 8), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_37, 3, true);
				ctx.R0 = (uint)(tmp_26 + 12);
				uint tmp_27 = ctx.R0;
				uint addr_38 = tmp_27;
				Memory.Write32(addr_38, ctx.R1);
				Memory.Write32((uint)(addr_38 + 4), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_38, 2, true);
				ctx.R0 = (uint)(tmp_27 + 8);
				uint tmp_28 = ctx.R0;
				uint addr_39 = tmp_28;
				Memory.Write32(addr_39, ctx.R1);
				Memory.Write32((uint)(addr_39 + 4), ctx.R2);
				Memory.Write32((uint)(addr_39 + 8), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_39, 3, true);
				ctx.R0 = (uint)(tmp_28 + 12);
				uint tmp_29 = ctx.R0;
				uint addr_40 = tmp_29;
				Memory.Write32(addr_40, ctx.R1);
				Memory.Write32((uint)(addr_40 + 4), ctx.R3);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_40, 2, true);
				ctx.R0 = (uint)(tmp_29 + 8);
				uint tmp_30 = ctx.R0;
				uint addr_41 = tmp_30;
				Memory.Write32(addr_41, ctx.R1);
				Memory.Write32((uint)(addr_41 + 4), ctx.R2);
				Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_41, 2, true);
				ctx.R0 = (uint)(tmp_30 + 8);
				// bx lr
				uint branchLR = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(branchLR, (branchLR & 1U) != 0U);
				if (((uint)(branchLR & 4294967294U)) != entryLR) {
					// Any return into 0x02000DBE through 0x02000DE7 is rejected here.
					if (((uint)(branchLR & 4294967294U) - (uint)33557950U) < 42U) {
						throw Recomp.JumpError("FUN_02000DBC", 33557988U, branchLR);
					}
					else {
						uint tmp_21 = ctx.R14;
						Recomp.IndirectJump(ctx, branchLR);
						Recomp.TailJump(ctx, tmp_21, entryLR);
					}
				}
				ctx.WriteCPSR(ctx.CPSR & 4294967263 | ((ctx.R14 & 1U) << 5), 255);
			}
		}
	}
}
