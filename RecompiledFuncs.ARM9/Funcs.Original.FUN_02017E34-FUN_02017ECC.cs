/*
 * Two routines run ARM code as a block-by-block state machine: a local block variable picks a
 * switch case, and each case charges cycles, services due events, updates registers and flags in
 * ctx, then picks the next block or returns through ReturnToCaller. Both first test the top words
 * R1 and R3 with a carry check and return 0 for some of the values it catches. Otherwise they
 * compare R1:R0 with R3:R2 as 64-bit unsigned pairs, swapping the operand order when either top
 * word has its sign bit set. FUN_02017ECC returns the complement of FUN_02017E34's result except
 * where both return 0, and also sets flags in CPSR.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			// FUN_02017E34
			public static void FUN_02017E34(RecompContext ctx) {
				Recomp.NoteEntry(0x02017E34u);
				// Return address with the Thumb bit stripped; ReturnToCaller treats a jump to
				// exactly this address as a normal return rather than an indirect jump.
				uint linkRet = ctx.R14 & ~1u;

				// Mirrors ARM CMP flags: C means no borrow (left >= right unsigned) and V is
				// signed overflow of the subtraction.
				void Compare(uint left, uint right) {
					uint result = left - right;
					ctx.N = (int) result < 0;
					ctx.Z = result == 0u;
					ctx.C = left >= right;
					ctx.V = (int) ((left ^ right) & (left ^ result)) < 0;
				}

				// Mirrors ARM CMN, adding instead of subtracting, so C is the unsigned carry out.
				// With left 0x200000, right 0xFFE00000 gives result 0 with C and Z set, while
				// right 0xFFC00000 gives 0xFFE00000 with no carry.
				void CompareNegative(uint left, uint right) {
					uint result = left + right;
					ctx.N = (int) result < 0;
					ctx.Z = result == 0u;
					ctx.C = result < left;
					ctx.V = (int) ((left ^ result) & (right ^ result)) < 0;
				}

				// Leaves through R14. A target equal to linkRet returns normally, and a target
				// that is one of this routine's block starts continues the loop there through
				// next. Any other address inside the routine throws, and anything else runs as an
				// indirect jump followed by a tail jump. Returns true only for the block-start
				// case.
				bool ReturnToCaller(uint site, out uint next) {
					uint target = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
					uint address = target & ~1u;
					if (address != linkRet) {
						switch (address) {
							case 0x02017E48u:
							case 0x02017E64u:
							case 0x02017E78u:
							case 0x02017EA8u:
							case 0x02017EBCu:
								next = address;
								return true;
						}
						// Unsigned subtraction makes this a single range check: addresses below
						// the start wrap to large values, so only 0x02017E36 through 0x02017ECB
						// throw.
						if (address - 0x02017E36u < 150u) throw Recomp.JumpError("FUN_02017E34", site, target);
						uint returnAddress = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnAddress, linkRet);
					}
					// Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, so the caller
					// resumes in the instruction set the return address selects.
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
					next = 0u;
					return false;
				}

				// A pending resume takes priority over the entry block; the first address
				// accepted, tried in this order, becomes the starting block.
				uint block = 0x02017E34u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x02017E48u)) block = 0x02017E48u;
					else if (Recomp.TakePendingResume(0x02017E64u)) block = 0x02017E64u;
					else if (Recomp.TakePendingResume(0x02017E78u)) block = 0x02017E78u;
					else if (Recomp.TakePendingResume(0x02017EA8u)) block = 0x02017EA8u;
					else if (Recomp.TakePendingResume(0x02017EBCu)) block = 0x02017EBCu;
				}

				// Each case ends by setting block and breaking out of the switch, or by returning;
				// the loop itself has no exit condition.
				while (true) {
					switch (block) {
						case 0x02017E34u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E20u, 3, false);
							Recomp.NoteBlock(ctx, 0x02017E34u);
							// Events are serviced at block entry once the cycle count reaches the
							// next scheduled event.
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017E34u);
							ctx.R12 = 0x200000u;
							// Carry here means R1 << 1 is at least 0xFFE00000, which sends the
							// first pair to 0x02017EA8; the same test on R3 follows.
							CompareNegative(ctx.R12, ctx.R1 << 1);
							if (ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EA8u, false);
								block = 0x02017EA8u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E40u, 2, false);
							CompareNegative(ctx.R12, ctx.R3 << 1);
							if (ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EBCu, false);
								block = 0x02017EBCu;
								break;
							}
							block = 0x02017E48u;
							break;

						case 0x02017E48u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E40u, 2, false);
							Recomp.NoteBlock(ctx, 0x02017E48u);
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017E48u);
							ctx.R12 = ctx.R3 | ctx.R1;
							// Only N is updated; a set sign bit in either top word sends the pair
							// to the swapped comparison at 0x02017E78.
							ctx.N = (int) ctx.R12 < 0;
							if (ctx.N) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E78u, false);
								block = 0x02017E78u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E40u, 4, false) + CPUTiming.FetchCycles(0x02017E60u, 1, false);
							// Compares the pairs as 64-bit unsigned, where the low words decide
							// only when the high words are equal. Example: R1=R3=5, R0=9, R2=3
							// leaves C set and Z clear, so R0 becomes 1.
							Compare(ctx.R1, ctx.R3);
							if (ctx.Z) Compare(ctx.R0, ctx.R2);
							if (ctx.C && !ctx.Z) ctx.R0 = 1u;
							if (!ctx.C || ctx.Z) ctx.R0 = 0u;
							if (ReturnToCaller(0x02017E60u, out block)) break;
							return;

						case 0x02017E64u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E60u, 5, false);
							Recomp.NoteBlock(ctx, 0x02017E64u);
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017E64u);
							// Returns 0 with CPSR bit 29, the carry flag, cleared.
							ctx.R0 = 0u;
							ctx.R12 = ctx.CPSR;
							ctx.R12 = ctx.R12 & 0xDFFFFFFFu;
							ctx.WriteCPSR(ctx.R12, 8);
							if (ReturnToCaller(0x02017E74u, out block)) break;
							return;

						case 0x02017E78u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E60u, 2, false) + CPUTiming.FetchCycles(0x02017E80u, 5, false);
							// R12 still holds R3|R1, so the shift drops the shared sign bit; Z is
							// set only when every other bit of both pairs is zero, and that case
							// returns 0.
							ctx.R12 = ctx.R0 | (ctx.R12 << 1);
							ctx.R12 = ctx.R12 | ctx.R2;
							ctx.N = (int) ctx.R12 < 0;
							ctx.Z = ctx.R12 == 0u;
							if (ctx.Z) ctx.R0 = 0u;
							ctx.R12 = ctx.CPSR;
							ctx.R12 = ctx.R12 & 0xDFFFFFFFu;
							ctx.WriteCPSR(ctx.R12, 8);
							if (ctx.Z) {
								if (ReturnToCaller(0x02017E90u, out block)) break;
								return;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017E80u, 3, false) + CPUTiming.FetchCycles(0x02017EA0u, 2, false);
							// Operands are swapped relative to the 0x02017E48 path, so R0 is 1
							// only when R3:R2 exceeds R1:R0 as 64-bit unsigned.
							Compare(ctx.R3, ctx.R1);
							if (ctx.Z) Compare(ctx.R2, ctx.R0);
							if (ctx.C && !ctx.Z) ctx.R0 = 1u;
							if (!ctx.C || ctx.Z) ctx.R0 = 0u;
							if (ReturnToCaller(0x02017EA4u, out block)) break;
							return;

						case 0x02017EA8u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EA0u, 1, false);
							// Z still comes from the R1 carry test: clear means R1 << 1 was above
							// 0xFFE00000, which returns 0.
							if (!ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E64u, false);
								block = 0x02017E64u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EA0u, 2, false);
							// With R1 << 1 exactly 0xFFE00000, a nonzero low word R0 also returns
							// 0; a zero R0 goes on to test R3 the same way.
							Compare(ctx.R0, 0u);
							if (ctx.C && !ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E64u, false);
								block = 0x02017E64u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EA0u, 2, false);
							// R12 still holds 0x200000 from the entry block.
							CompareNegative(ctx.R12, ctx.R3 << 1);
							if (!ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E48u, false);
								block = 0x02017E48u;
								break;
							}
							block = 0x02017EBCu;
							break;

						case 0x02017EBCu:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EA0u, 1, false);
							// Second-pair counterpart of 0x02017EA8: Z comes from the R3 carry
							// test, and a zero R2 continues to the comparison at 0x02017E48.
							if (!ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E64u, false);
								block = 0x02017E64u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EC0u, 2, false);
							Compare(ctx.R2, 0u);
							if (ctx.C && !ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E64u, false);
								block = 0x02017E64u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EC0u, 1, false);
							Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E48u, false);
							block = 0x02017E48u;
							break;
					}
				}
			}

			// FUN_02017ECC
			public static void FUN_02017ECC(RecompContext ctx) {
				Recomp.NoteEntry(0x02017ECCu);
				uint linkRet = ctx.R14 & ~1u;

				void Compare(uint left, uint right) {
					uint result = left - right;
					ctx.N = (int) result < 0;
					ctx.Z = result == 0u;
					ctx.C = left >= right;
					ctx.V = (int) ((left ^ right) & (left ^ result)) < 0;
				}

				void CompareNegative(uint left, uint right) {
					uint result = left + right;
					ctx.N = (int) result < 0;
					ctx.Z = result == 0u;
					ctx.C = result < left;
					ctx.V = (int) ((left ^ result) & (right ^ result)) < 0;
				}

				bool ReturnToCaller(uint site, out uint next) {
					uint target = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
					uint address = target & ~1u;
					if (address != linkRet) {
						switch (address) {
							case 0x02017EE0u:
							case 0x02017EFCu:
							case 0x02017F14u:
							case 0x02017F38u:
							case 0x02017F4Cu:
							case 0x02017F60u:
								next = address;
								return true;
						}
						// This range check covers 0x02017ECE through 0x02017F6F; lower addresses
						// wrap and go on to the indirect jump.
						if (address - 0x02017ECEu < 162u) throw Recomp.JumpError("FUN_02017ECC", site, target);
						uint returnAddress = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, returnAddress, linkRet);
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
					next = 0u;
					return false;
				}

				uint block = 0x02017ECCu;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x02017EE0u)) block = 0x02017EE0u;
					else if (Recomp.TakePendingResume(0x02017EFCu)) block = 0x02017EFCu;
					else if (Recomp.TakePendingResume(0x02017F14u)) block = 0x02017F14u;
					else if (Recomp.TakePendingResume(0x02017F38u)) block = 0x02017F38u;
					else if (Recomp.TakePendingResume(0x02017F4Cu)) block = 0x02017F4Cu;
					else if (Recomp.TakePendingResume(0x02017F60u)) block = 0x02017F60u;
				}

				while (true) {
					switch (block) {
						case 0x02017ECCu:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EC0u, 3, false);
							Recomp.NoteBlock(ctx, 0x02017ECCu);
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017ECCu);
							ctx.R12 = 0x200000u;
							// Same top-word carry tests as FUN_02017E34, leading to 0x02017F4C for
							// R1 and 0x02017F60 for R3.
							CompareNegative(ctx.R12, ctx.R1 << 1);
							if (ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017F4Cu, false);
								block = 0x02017F4Cu;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EC0u, 2, false);
							CompareNegative(ctx.R12, ctx.R3 << 1);
							if (ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017F60u, false);
								block = 0x02017F60u;
								break;
							}
							block = 0x02017EE0u;
							break;

						case 0x02017EE0u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EE0u, 2, false);
							Recomp.NoteBlock(ctx, 0x02017EE0u);
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017EE0u);
							ctx.R12 = ctx.R3 | ctx.R1;
							ctx.N = (int) ctx.R12 < 0;
							if (ctx.N) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017F14u, false);
								block = 0x02017F14u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EE0u, 5, false);
							// Same 64-bit unsigned comparison with the result inverted: R0 is 1
							// when R1:R0 is at most R3:R2. Example: equal pairs leave Z set, so R0
							// becomes 1.
							Compare(ctx.R1, ctx.R3);
							if (ctx.Z) Compare(ctx.R0, ctx.R2);
							if (!ctx.C || ctx.Z) ctx.R0 = 1u;
							if (ctx.C && !ctx.Z) ctx.R0 = 0u;
							if (ReturnToCaller(0x02017EF8u, out block)) break;
							return;

						case 0x02017EFCu:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017EE0u, 1, false) + CPUTiming.FetchCycles(0x02017F00u, 5, false);
							Recomp.NoteBlock(ctx, 0x02017EFCu);
							if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02017EFCu);
							// Returns 0 with CPSR bit 30 (Z) cleared and bit 29 (C) set.
							ctx.R0 = 0u;
							ctx.R12 = ctx.CPSR;
							ctx.R12 = ctx.R12 & 0xBFFFFFFFu;
							ctx.R12 = ctx.R12 | 0x20000000u;
							ctx.WriteCPSR(ctx.R12, 8);
							if (ReturnToCaller(0x02017F10u, out block)) break;
							return;

						case 0x02017F14u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F00u, 3, false) + CPUTiming.FetchCycles(0x02017F20u, 1, false);
							// Z set means every bit other than the top-word sign bits is zero.
							// That case returns 1 with C cleared and Z set in CPSR; otherwise the
							// swapped comparison at 0x02017F38 runs.
							ctx.R12 = ctx.R0 | (ctx.R12 << 1);
							ctx.R12 = ctx.R12 | ctx.R2;
							ctx.N = (int) ctx.R12 < 0;
							ctx.Z = ctx.R12 == 0u;
							if (ctx.Z) ctx.R0 = 1u;
							if (!ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017F38u, false);
								block = 0x02017F38u;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F20u, 5, false);
							ctx.R12 = ctx.CPSR;
							ctx.R12 = ctx.R12 & 0xDFFFFFFFu;
							ctx.R12 = ctx.R12 | 0x40000000u;
							ctx.WriteCPSR(ctx.R12, 8);
							if (ctx.Z) {
								if (ReturnToCaller(0x02017F34u, out block)) break;
								return;
							}
							block = 0x02017F38u;
							break;

						case 0x02017F38u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F20u, 2, false) + CPUTiming.FetchCycles(0x02017F40u, 3, false);
							// Swapped operands as in FUN_02017E34's sign-bit path, so R0 is 1 when
							// R3:R2 is at most R1:R0 unsigned.
							Compare(ctx.R3, ctx.R1);
							if (ctx.Z) Compare(ctx.R2, ctx.R0);
							if (!ctx.C || ctx.Z) ctx.R0 = 1u;
							if (ctx.C && !ctx.Z) ctx.R0 = 0u;
							if (ReturnToCaller(0x02017F48u, out block)) break;
							return;

						case 0x02017F4Cu:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F40u, 1, false);
							// Z clear from the R1 carry test returns 0 through 0x02017EFC;
							// otherwise a nonzero R0 does too.
							if (!ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EFCu, false);
								block = 0x02017EFCu;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F40u, 2, false);
							Compare(ctx.R0, 0u);
							if (ctx.C && !ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EFCu, false);
								block = 0x02017EFCu;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F40u, 2, false);
							CompareNegative(ctx.R12, ctx.R3 << 1);
							if (!ctx.C) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EE0u, false);
								block = 0x02017EE0u;
								break;
							}
							block = 0x02017F60u;
							break;

						case 0x02017F60u:
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F60u, 1, false);
							// Second-pair counterpart of 0x02017F4C testing R3 and R2; a zero R2
							// continues to the comparison at 0x02017EE0.
							if (!ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EFCu, false);
								block = 0x02017EFCu;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F60u, 2, false);
							Compare(ctx.R2, 0u);
							if (ctx.C && !ctx.Z) {
								Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EFCu, false);
								block = 0x02017EFCu;
								break;
							}
							Scheduler.Cycles += CPUTiming.FetchCycles(0x02017F60u, 1, false);
							Scheduler.Cycles += CPUTiming.JumpCycles(0x02017EE0u, false);
							block = 0x02017EE0u;
							break;
					}
				}
			}
		}
	}
}
