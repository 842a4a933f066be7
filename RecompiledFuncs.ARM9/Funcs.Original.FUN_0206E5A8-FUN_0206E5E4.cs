/*
 * Two routines operate on the register and flag state in ctx. They read from memory and add to a
 * shared cycle counter, which triggers HandleEvents once it reaches NextEvent. FUN_0206E5A8 tests
 * the object in R0 and returns 1 or 0 in R0, calling two function addresses loaded through the
 * object's first word. FUN_0206E5E4 tests a halfword bit at offset 192, the word at offset 184 and
 * a byte behind that pointer, and also returns 1 or 0. Each routine can enter at an internal label
 * when a resume is pending. Each exit compares its jump address with R14 as it was on entry, and
 * falls back to label jumps, JumpError, or IndirectJump and TailJump when they differ.
 */
namespace RecompiledFuncs.ARM9
{
	using System;
	using LibRecomp.ARM9;
	using static LibRecomp.ARM9.Recomp;
	using static NTRModern.ARM9.Scheduler;
	using static NTRModern.ARM9.Memory;
	using static LibRecomp.ARM9.CPUTiming;
	using static LibRecomp.ARM9.Loads;
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_0206E5A8(LibRecomp.RecompContext ctx)
			{
				NoteEntry(34006440u);
				// The entry return address with its Thumb bit cleared; every exit compares its
				// jump target against this to tell a plain return from any other jump.
				uint tailTarget = ctx.R14 & ~1u;
				// When a call is being resumed, this jumps straight to the label whose address
				// TakePendingResume accepts, skipping the prologue and the cycle charge.
				if (HasPendingResume)
				{
					if (TakePendingResume(34006472u))
						goto L_0206E5C8;
					if (TakePendingResume(34006484u))
						goto L_0206E5D4;
					if (TakePendingResume(34006488u))
						goto L_0206E5D8;
					if (TakePendingResume(34006492u))
						goto L_0206E5DC;
				}
				Cycles += FetchCycles(34006432u, 7, true);
				NoteBlock(ctx, 34006440u);
				if (Cycles >= NextEvent)
					HandleEvents(ctx, 34006440u);
				{
					// Stores R4 and the return address below the stack pointer and lowers R13 by
					// 8; both epilogues read them back in the same order.
					uint _rfe_sp = ctx.R13;
					uint _rfe_addr = _rfe_sp - 8u;
					Write32(_rfe_addr, ctx.R4);
					Write32(_rfe_addr + 4u, ctx.R14);
					Cycles -= SequentialSaving(_rfe_addr, 2, true);
					ctx.R13 = _rfe_sp - 8u;
				}
				// R4 keeps the object pointer across the two calls, since each call returns its
				// result in R0.
				ctx.R4 = ctx.R0;
				ctx.R1 = ctx.R4;
				ctx.R1 = ctx.R1 + 184;
				// A zero word at offset 184 makes the routine return 1 without calling anything.
				ctx.R1 = Loads.Word(ctx.R1);
				{
					uint rn2 = ctx.R1;
					uint operand2 = 0;
					uint result = rn2 - operand2;
					ctx.Z = result == 0;
					ctx.C = rn2 >= operand2;
					ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
				}
				if (ctx.Z)
				{
					Cycles += JumpCycles(34006488u, true);
					goto L_0206E5D8;
				}
				Cycles += FetchCycles(34006432u, 5, true) + FetchCycles(34006464u, 1, true);
				ctx.R1 = ctx.R4;
				ctx.R1 = ctx.R1 + 180;
				ctx.R2 = Loads.Halfword(ctx.R1);
				Cycles += ReadWordCycles(34006496u);
				// The halfword is zero-extended, so only a stored value of 65535 gives Z and takes
				// the return-1 path.
				ctx.R1 = 65535;
				{
					uint rn2 = ctx.R2;
					uint operand2 = ctx.R1;
					uint result = rn2 - operand2;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = rn2 >= operand2;
					ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
				}
				if (ctx.Z)
				{
					Cycles += JumpCycles(34006488u, true);
					goto L_0206E5D8;
				}
				Cycles += FetchCycles(34006464u, 3, true);
				// R0 still holds the object; its first word is read as a table, and the entry at
				// offset 64 of that table is the call target.
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R1 = Loads.Word(ctx.R1 + 64);
				uint funcTarget = ctx.R1;
				// Bit 0 is set in the return address so the call returns in Thumb state; 34006472
				// becomes 34006473.
				ctx.R14 = 34006473u;
				Cycles += JumpCycles(funcTarget, (funcTarget & 1) != 0);
				ctx.R14 = 34006473u;
				LookupFunc(funcTarget)(ctx);
				// If the callee is unwinding, execution continues here only when TryResumeAt
				// accepts this return address; otherwise the routine returns at once.
				if (IsUnwinding && !TryResumeAt(34006472u))
					return;
			L_0206E5C8:
				Cycles += FetchCycles(34006464u, 2, true);
				{
					uint rn2 = ctx.R0;
					uint operand2 = 0;
					uint result = rn2 - operand2;
					ctx.Z = result == 0;
					ctx.C = rn2 >= operand2;
					ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
				}
				// A nonzero result from the first call returns 1.
				if (!ctx.Z)
				{
					Cycles += JumpCycles(34006488u, true);
					goto L_0206E5D8;
				}
				Cycles += FetchCycles(34006464u, 4, true);
				{
					// Adding zero copies the object back into R0 for the second call; with a zero
					// operand, C and V always end up false.
					uint rn2 = ctx.R4;
					uint operand2 = 0;
					uint result = rn2 + operand2;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = result < rn2;
					ctx.V = (int)((rn2 ^ result) & (operand2 ^ result)) < 0;
					ctx.R0 = result;
				}
				ctx.R1 = Loads.Word(ctx.R0);
				ctx.R1 = Loads.Word(ctx.R1 + 28);
				uint secondTarget = ctx.R1;
				ctx.R14 = 34006485u;
				Cycles += JumpCycles(secondTarget, (secondTarget & 1) != 0);
				ctx.R14 = 34006485u;
				LookupFunc(secondTarget)(ctx);
				if (IsUnwinding && !TryResumeAt(34006484u))
					return;
			L_0206E5D4:
				Cycles += FetchCycles(34006464u, 2, true);
				{
					uint rn2 = ctx.R0;
					uint operand2 = 0;
					uint result = rn2 - operand2;
					ctx.Z = result == 0;
					ctx.C = rn2 >= operand2;
					ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
				}
				// A nonzero result from the second call returns 0, while zero falls through to the
				// return-1 path below.
				if (!ctx.Z)
				{
					Cycles += JumpCycles(34006492u, true);
					goto L_0206E5DC;
				}
			L_0206E5D8:
				Cycles += 1L + FetchCycles(34006464u, 2, true);
				{
					uint imm = 1;
					ctx.N = (int)imm < 0;
					ctx.Z = imm == 0;
					ctx.R0 = imm;
				}
				{
					// Restores R4 and reads the saved return address, raising R13 by 8 to undo the
					// prologue.
					uint _rfe_sp = ctx.R13;
					uint _rfe_addr = _rfe_sp;
					ctx.R4 = Read32(_rfe_addr);
					uint _rfe_pc = Read32(_rfe_addr + 4u);
					Cycles -= SequentialSaving(_rfe_addr, 2, false);
					ctx.R13 = _rfe_sp + 8u;
					Cycles += JumpCycles(_rfe_pc, (_rfe_pc & 1) != 0);
					// A popped address other than the entry return address is first matched
					// against the four resume labels.
					if ((_rfe_pc & ~1u) != tailTarget)
					{
						switch (_rfe_pc & ~1u)
						{
							case 34006472u:
								goto L_0206E5C8;
							case 34006484u:
								goto L_0206E5D4;
							case 34006488u:
								goto L_0206E5D8;
							case 34006492u:
								goto L_0206E5DC;
						}
						// The unsigned subtraction folds the range check into one compare. An
						// address from 34006442 to 34006499 that isn't a label throws, while
						// anything below wraps to a large value and passes.
						if ((_rfe_pc & ~1u) - 34006442u < 58u)
							throw JumpError("FUN_0206E5A8", 34006490u, _rfe_pc);
						uint _tail_lr = ctx.R14;
						// Any other address goes to IndirectJump, then TailJump receives the
						// current R14 and the entry return address.
						IndirectJump(ctx, _rfe_pc);
						TailJump(ctx, _tail_lr, tailTarget);
					}
					// Sets the CPSR T bit (bit 5) from bit 0 of the jump target, so an odd address
					// continues in Thumb state.
					ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_rfe_pc & 1u) << 5, 255);
					return;
				}
			L_0206E5DC:
				Cycles += 1L + FetchCycles(34006464u, 2, true);
				{
					// This path returns 0; the epilogue that follows works like the return-1 path
					// above.
					uint imm = 0;
					ctx.N = (int)imm < 0;
					ctx.Z = imm == 0;
					ctx.R0 = imm;
				}
				{
					uint _rfe_sp = ctx.R13;
					uint _rfe_addr = _rfe_sp;
					ctx.R4 = Read32(_rfe_addr);
					uint _rfe_pc = Read32(_rfe_addr + 4u);
					Cycles -= SequentialSaving(_rfe_addr, 2, false);
					ctx.R13 = _rfe_sp + 8u;
					Cycles += JumpCycles(_rfe_pc, (_rfe_pc & 1) != 0);
					if ((_rfe_pc & ~1u) != tailTarget)
					{
						switch (_rfe_pc & ~1u)
						{
							case 34006472u:
								goto L_0206E5C8;
							case 34006484u:
								goto L_0206E5D4;
							case 34006488u:
								goto L_0206E5D8;
							case 34006492u:
								goto L_0206E5DC;
						}
						if ((_rfe_pc & ~1u) - 34006442u < 58u)
							throw JumpError("FUN_0206E5A8", 34006494u, _rfe_pc);
						uint _tail_lr = ctx.R14;
						IndirectJump(ctx, _rfe_pc);
						TailJump(ctx, _tail_lr, tailTarget);
					}
					ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_rfe_pc & 1u) << 5, 255);
				}
			}

			public static void FUN_0206E5E4(LibRecomp.RecompContext ctx)
			{
				NoteEntry(34006500u);
				uint tailTarget = ctx.R14 & ~1u;
				if (HasPendingResume)
				{
					if (TakePendingResume(34006526u))
						goto L_0206E5FE;
					if (TakePendingResume(34006530u))
						goto L_0206E602;
				}
				Cycles += FetchCycles(34006496u, 6, true);
				NoteBlock(ctx, 34006500u);
				if (Cycles >= NextEvent)
					HandleEvents(ctx, 34006500u);
				// Unlike the routine above, this one saves nothing on the stack and returns
				// through R14 directly.
				ctx.R1 = ctx.R0;
				{
					uint rn2 = ctx.R1;
					uint operand2 = 192;
					uint result = rn2 + operand2;
					ctx.V = (int)((rn2 ^ result) & (operand2 ^ result)) < 0;
					ctx.R1 = result;
				}
				ctx.R1 = Loads.Halfword(ctx.R1);
				// Shifting left 30 then right 31 keeps only bit 1 of the halfword: 2 becomes
				// 2147483648 and then 1, while 1 becomes 1073741824 and then 0.
				ctx.R1 = ctx.R1 << 30;
				{
					uint rm1 = ctx.R1;
					uint result = rm1 >> 31;
					ctx.Z = result == 0;
					// C takes the last bit shifted out, which is bit 0 of the halfword.
					ctx.C = (rm1 & 1U << 30) != 0;
					ctx.R1 = result;
				}
				// A set bit skips the remaining tests and falls through to the return-1 label.
				if (!ctx.Z)
					Cycles += JumpCycles(34006526u, true);
				else
				{
					Cycles += FetchCycles(34006496u, 4, true);
					ctx.R0 = ctx.R0 + 184;
					// A zero pointer at offset 184 also returns 1; otherwise the byte at offset 3
					// behind it decides.
					ctx.R0 = Loads.Word(ctx.R0);
					{
						uint rn2 = ctx.R0;
						uint operand2 = 0;
						uint result = rn2 - operand2;
						ctx.Z = result == 0;
						ctx.C = rn2 >= operand2;
						ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
					}
					if (ctx.Z)
						Cycles += JumpCycles(34006526u, true);
					else
					{
						Cycles += FetchCycles(34006496u, 3, true);
						ctx.R0 = Read8(ctx.R0 + 3u);
						{
							uint rn2 = ctx.R0;
							uint operand2 = 0;
							uint result = rn2 - operand2;
							ctx.Z = result == 0;
							ctx.C = rn2 >= operand2;
							ctx.V = (int)((rn2 ^ operand2) & (rn2 ^ result)) < 0;
						}
						// A zero byte returns 0, and a nonzero byte falls through to return 1.
						if (ctx.Z)
						{
							Cycles += JumpCycles(34006530u, true);
							goto L_0206E602;
						}
					}
				}
			L_0206E5FE:
				Cycles += FetchCycles(34006496u, 1, true) + FetchCycles(34006528u, 1, true);
				{
					uint imm = 1;
					ctx.N = (int)imm < 0;
					ctx.Z = imm == 0;
					ctx.R0 = imm;
				}
				{
					uint rdLo_tmp = ctx.R14;
					Cycles += JumpCycles(rdLo_tmp, (rdLo_tmp & 1) != 0);
					if ((rdLo_tmp & ~1u) != tailTarget)
					{
						switch (rdLo_tmp & ~1u)
						{
							case 34006526u:
								goto L_0206E5FE;
							case 34006530u:
								goto L_0206E602;
						}
						// Addresses from 34006502 to 34006533 that aren't one of the two labels
						// throw.
						if ((rdLo_tmp & ~1u) - 34006502u < 32u)
							throw JumpError("FUN_0206E5E4", 34006528u, rdLo_tmp);
						uint _tail_lr = ctx.R14;
						IndirectJump(ctx, rdLo_tmp);
						TailJump(ctx, _tail_lr, tailTarget);
					}
					// The T bit comes from R14, the same value as the jump target checked above.
					ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
					return;
				}
			L_0206E602:
				Cycles += FetchCycles(34006528u, 2, true);
				{
					uint imm = 0;
					ctx.N = (int)imm < 0;
					ctx.Z = imm == 0;
					ctx.R0 = imm;
				}
				{
					uint rdLo_tmp = ctx.R14;
					Cycles += JumpCycles(rdLo_tmp, (rdLo_tmp & 1) != 0);
					if ((rdLo_tmp & ~1u) != tailTarget)
					{
						switch (rdLo_tmp & ~1u)
						{
							case 34006526u:
								goto L_0206E5FE;
							case 34006530u:
								goto L_0206E602;
						}
						if ((rdLo_tmp & ~1u) - 34006502u < 32u)
							throw JumpError("FUN_0206E5E4", 34006532u, rdLo_tmp);
						uint _tail_lr = ctx.R14;
						IndirectJump(ctx, rdLo_tmp);
						TailJump(ctx, _tail_lr, tailTarget);
					}
					ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
				}
			}
		}
	}
}
