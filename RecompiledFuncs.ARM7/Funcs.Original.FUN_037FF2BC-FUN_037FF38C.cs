/*
 * Recompiled ARM7 Thumb routines that work on a shared RecompContext register file, the S.Cycles
 * counter and emulated memory M. Each routine records its entry and keeps the caller's return
 * address with bit 0 cleared. It charges cycles per block and services events that are due, then
 * emulates its instructions on the ctx registers and flags. A call sets R14 to an odd return
 * address and is bracketed by PushActiveCall and PopActiveCall; the pending-resume checks at entry
 * can later jump to that labelled address. At each exit the branch target is compared with the
 * saved return address: a match returns, a known label is re-entered, other in-routine addresses
 * throw, and anything else goes through IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using R = LibRecomp.ARM7.Recomp;
using M = NTRModern.ARM7.Memory;
using S = NTRModern.ARM7.Scheduler;
using L = LibRecomp.ARM7.Loads;
using C = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Branches to the word stored at 0x037FF2C4; when that word equals the caller's return
			/// address the routine simply returns, otherwise it tail-jumps there.
			/// </summary>
			public static void FUN_037FF2BC(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF2BCu);
				uint lr = ctx.R14;
				// Bit 0 only marks Thumb state, so it is masked off before every address
				// comparison.
				uint lr_t = lr & ~1u;
				// A pending resume aimed at 0x037FF2C0 skips the entry block's cycle charge and
				// event check and goes straight to the branch.
				if (!R.HasPendingResume || !R.TakePendingResume(0x037FF2C0u))
				{
					S.Cycles += 2;
					R.NoteBlock(ctx, 0x037FF2BCu);
					// Events are handled only once the counter reaches NextEvent, before this
					// block changes any register.
					if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF2BCu);
					S.Cycles += 4;
				}
				while (true)
				{
					S.Cycles += 4;
					// The target is read from memory on each pass, so the loaded word at run time
					// decides where control goes.
					uint dest = L.Word(0x037FF2C4u);
					S.Cycles += C.JumpCycles(dest, false);
					// A target of 0x037FF2C0 reruns the load, and (dest & ~1) - 0x037FF2BE < 6
					// relies on unsigned wrap so only 0x037FF2BE through 0x037FF2C3 throw;
					// 0x037FF2BA, for example, wraps to a huge value and falls to the tail-call.
					if ((dest & ~1u) == lr_t) break;
					else if ((dest & ~1u) == 0x037FF2C0u) continue;
					else if ((dest & ~1u) - 0x037FF2BEu < 0x6u)
					{
						// internal block jump
						throw R.JumpError("FUN_037FF2BC", 0x037FF2C0u, dest);
					}
					else
					{
						// external tail-call
						uint LR = ctx.R14;
						R.IndirectJump(ctx, dest);
						// TailJump receives the R14 read before IndirectJump ran, together with
						// the saved return address.
						R.TailJump(ctx, LR, lr_t);
					}
					break;
				}
				// Clears the CPSR T bit (0x20) and sets it from bit 0 of R14, so Thumb state
				// matches an odd return address.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Same shape as FUN_037FF2BC, with the target taken from 0x037FF2D0 and the throwing
			/// range 0x037FF2CA through 0x037FF2CF.
			/// </summary>
			public static void FUN_037FF2C8(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF2C8u);
				uint lr = ctx.R14;
				uint lr_t = lr & ~1u;
				if (!R.HasPendingResume || !R.TakePendingResume(0x037FF2CCu))
				{
					S.Cycles += 2;
					R.NoteBlock(ctx, 0x037FF2C8u);
					if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF2C8u);
					S.Cycles += 4;
				}
				while (true)
				{
					S.Cycles += 4;
					uint dest = L.Word(0x037FF2D0u);
					S.Cycles += C.JumpCycles(dest, false);
					if ((dest & ~1u) == lr_t) break;
					else if ((dest & ~1u) == 0x037FF2CCu) continue;
					else if ((dest & ~1u) - 0x037FF2CAu < 0x6u)
					{
						// internal block jump
						throw R.JumpError("FUN_037FF2C8", 0x037FF2CCu, dest);
					}
					else
					{
						// external tail-call
						uint LR = ctx.R14;
						R.IndirectJump(ctx, dest);
						R.TailJump(ctx, LR, lr_t);
					}
					break;
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Raises the signed argument in R0 to the word at 0x037FF320 if below it, otherwise
			/// lowers it to 0 if positive, and passes that value plus the word at 0x037FF324 to
			/// FUN_037FB318. It returns the low 16 bits of the callee's R0 ORed with a level from 0
			/// to 3 shifted left 8, chosen by the thresholds -240, -120 and -60 on the adjusted
			/// value.
			/// </summary>
			public static void FUN_037FF2D4(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF2D4u);
				uint lr = ctx.R14;
				uint lr_t = lr & ~1u;
				// A pending resume for one of these addresses jumps straight to that label,
				// skipping the push and all work before it.
				if (R.HasPendingResume)
				{
					if (R.TakePendingResume(0x037FF2E2u)) goto L_037FF2E2;
					if (R.TakePendingResume(0x037FF2E8u)) goto L_037FF2E8;
					if (R.TakePendingResume(0x037FF2F0u)) goto L_037FF2F0;
					if (R.TakePendingResume(0x037FF2FCu)) goto L_037FF2FC;
					if (R.TakePendingResume(0x037FF308u)) goto L_037FF308;
					if (R.TakePendingResume(0x037FF312u)) goto L_037FF312;
				}
				S.Cycles += 12;
				R.NoteBlock(ctx, 0x037FF2D4u);
				if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF2D4u);
				// push { r4, lr }
				uint plr = ctx.R13;
				uint plr2 = plr - 8;
				M.Write32(plr2 + 0, ctx.R4);
				M.Write32(plr2 + 4, ctx.R14);
				// The two-word store is charged through SequentialSaving, which is subtracted from
				// the counter.
				S.Cycles -= C.SequentialSaving(plr2, 2);
				ctx.R13 = plr - 8;
				// R4 keeps the argument across the call; R0 is reused for the lower bound.
				ctx.R4 = ctx.R0;
				ctx.R0 = L.Word(0x037FF320u);
				// cmp r4, r0
				{
					// Only N and V are computed, because the following N == V test (signed greater
					// or equal) reads nothing else.
					uint lhs = ctx.R4;
					uint rhs = ctx.R0;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// Signed r4 >= bound falls through to the zero check; a smaller value is replaced
				// by the bound and skips that check, e.g. bound -300 and argument -500 gives -300.
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 4;
					ctx.R4 = ctx.R0;
					S.Cycles += 4;
					goto L_037FF2E8;
				}
			L_037FF2E2:;
				S.Cycles += 4;
				// cmp r4, #0x0
				{
					uint lhs = ctx.R4;
					uint rhs = 0x00000000u;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// Z set or N != V means r4 <= 0, so r4 is kept; a positive r4 such as 5 becomes 0.
				if (ctx.Z || ctx.N != ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 2;
					// mov r4, #0x0
					ctx.R4 = 0x00000000u;
				}
			L_037FF2E8:;
				S.Cycles += 10;
				// R0 becomes the adjusted value plus the word at 0x037FF324, the argument for
				// FUN_037FB318.
				ctx.R0 = L.Word(0x037FF324u);
				// add r0, r4, r0
				{
					uint rhs = ctx.R0;
					uint lhs = ctx.R4;
					uint res = lhs + rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < lhs;
					ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
					ctx.R0 = res;
				}
				S.Cycles += 4;
				// The odd return address marks a Thumb return to 0x037FF2F0, which PushActiveCall
				// records as the resume point.
				ctx.R14 = 0x037FF2F1u;
				R.PushActiveCall(0x037FF2F0u);
				Funcs.FUN_037FB318(ctx);
				R.PopActiveCall();
				// If an unwind is in progress and TryResumeAt declines 0x037FF2F0, the routine
				// returns at once, skipping the rest of the body and the pops.
				if (R.IsUnwinding && !R.TryResumeAt(0x037FF2F0u)) return;
			L_037FF2F0:;
				S.Cycles += 8;
				ctx.R2 = 0x000000EFu;
				// ~0xEF is 0xFFFFFF10, i.e. -240; the later thresholds are -240 + 0x78 = -120 and
				// -240 + 0xB4 = -60.
				ctx.R2 = ~ctx.R2;
				// cmp r4, r2
				{
					uint rhs = ctx.R2;
					uint lhs = ctx.R4;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// Below -240 gives level 3, below -120 level 2, below -60 level 1, otherwise 0;
				// e.g. -100 passes the first two tests and stops at level 1.
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 4;
					// mov r1, #0x3
					ctx.R1 = 0x00000003u;
					S.Cycles += 4;
					goto L_037FF312;
				}
			L_037FF2FC:;
				S.Cycles += 8;
				ctx.R1 = ctx.R2;
				// add r1, r1, #0x78
				ctx.R1 = ctx.R1 + 0x78u;
				// cmp r4, r1
				{
					uint rhs = ctx.R1;
					uint lhs = ctx.R4;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 4;
					// mov r1, #0x2
					ctx.R1 = 0x00000002u;
					S.Cycles += 4;
					goto L_037FF312;
				}
			L_037FF308:;
				S.Cycles += 8;
				ctx.R2 = ctx.R2 + 0xB4u;
				// mov r1, #0x1
				ctx.R1 = 0x00000001u;
				// cmp r4, r2
				{
					uint rhs = ctx.R2;
					uint lhs = ctx.R4;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// R1 is preset to 1 and cleared only when r4 >= -60.
				if (ctx.N != ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 2;
					// mov r1, #0x0
					ctx.R1 = 0x00000000u;
				}
			L_037FF312:;
				uint dest;
				while (true)
				{
					S.Cycles += 18;
					// lsl r1, r1, #0x8
					ctx.R1 = ctx.R1 << 8;
					// R0 still holds what FUN_037FB318 left there, and the level lands in bits 8
					// and up; e.g. 0x0012 with level 2 becomes 0x0212.
					ctx.R0 = ctx.R0 | ctx.R1;
					// lsl r0, r0, #0x10
					ctx.R0 = ctx.R0 << 16;
					// lsr r0, r0, #0x10
					{
						// The shift pair keeps only the low 16 bits; C takes bit 15 of the
						// left-shifted value, the last bit moved out by the right shift.
						uint res = ctx.R0 >> 16;
						ctx.N = (int)res < 0;
						ctx.Z = res == 0;
						ctx.C = (ctx.R0 & 0x00008000u) != 0;
						ctx.R0 = res;
					}
					// pop { r4 }
					uint psp = ctx.R13;
					ctx.R4 = M.Read32(psp + 0);
					ctx.R13 = psp + 4;
					// pop { r3 }
					uint ret = ctx.R13;
					// The saved LR is popped into R3 and used as the branch target, not R14.
					ctx.R3 = M.Read32(ret + 0);
					ctx.R13 = ret + 4;
					dest = ctx.R3;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					// The target may land on any label of this routine, so each label is
					// dispatched; other addresses from 0x037FF2D6 through 0x037FF31F throw.
					if ((dest & ~1u) == lr_t) break;
					else if ((dest & ~1u) == 0x037FF2E2u) goto L_037FF2E2;
					else if ((dest & ~1u) == 0x037FF2E8u) goto L_037FF2E8;
					else if ((dest & ~1u) == 0x037FF2FCu) goto L_037FF2FC;
					else if ((dest & ~1u) == 0x037FF308u) goto L_037FF308;
					else if ((dest & ~1u) == 0x037FF312u) continue;
					else if ((dest & ~1u) - 0x037FF2D6u < 0x4Au)
					{
						// internal block jump
						throw R.JumpError("FUN_037FF2D4", 0x037FF31Eu, dest);
					}
					else
					{
						// return
						uint RA = ctx.R14;
						R.IndirectJump(ctx, dest);
						R.TailJump(ctx, RA, lr_t);
					}
					break;
				}
				// The T bit follows bit 0 of the popped target rather than R14.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dest & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Reads a signed byte table whose base is the word at 0x037FF364, folding the index in
			/// R0 into four 32-step ranges. Below 32 it reads table[r0], below 64 table[64 - r0],
			/// below 96 it returns minus table[r0 - 64], and otherwise minus table[128 - r0]; the
			/// comparisons are signed, and each range returns through R14.
			/// </summary>
			public static void FUN_037FF328(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF328u);
				uint lr = ctx.R14;
				uint lr_t = lr & ~1u;
				// Resuming lands on one of the three range checks, each reading R0 as it stands.
				if (R.HasPendingResume)
				{
					if (R.TakePendingResume(0x037FF332u)) goto L_037FF332;
					if (R.TakePendingResume(0x037FF340u)) goto L_037FF340;
					if (R.TakePendingResume(0x037FF352u)) goto L_037FF352;
				}
				S.Cycles += 4;
				R.NoteBlock(ctx, 0x037FF328u);
				if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF328u);
				// cmp r0, #0x20
				{
					uint lhs = ctx.R0;
					uint rhs = 0x00000020u;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// Signed r0 >= 32 moves on to the next range; e.g. r0 = 10 returns table[10]
				// sign-extended.
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 10;
					ctx.R1 = L.Word(0x037FF364u);
					ctx.R0 = (uint)(sbyte)M.Read8(ctx.R1 + ctx.R0);
					uint dest = ctx.R14;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					// A normal return falls through to the CPSR update below; a label of this
					// routine is re-entered, 0x037FF32A through 0x037FF363 throw, and anything
					// else tail-jumps.
					if ((dest & ~1u) != lr_t)
					{
						if ((dest & ~1u) == 0x037FF332u) goto L_037FF332;
						else if ((dest & ~1u) == 0x037FF340u) goto L_037FF340;
						else if ((dest & ~1u) == 0x037FF352u) goto L_037FF352;
						else if ((dest & ~1u) - 0x037FF32Au < 0x3Au)
						{
							throw R.JumpError("FUN_037FF328", 0x037FF330u, dest);
						}
						else
						{
							uint RA = ctx.R14;
							R.IndirectJump(ctx, dest);
							R.TailJump(ctx, RA, lr_t);
						}
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
					return;
				}
			L_037FF332:;
				S.Cycles += 4;
				// cmp r0, #0x40
				{
					uint lhs = ctx.R0;
					uint rhs = 0x00000040u;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 14;
					// mov r1, #0x40
					ctx.R1 = 0x00000040u;
					{
						// R1 = 64 - r0 mirrors the index, e.g. r0 = 40 reads table[24] and r0 = 32
						// reads table[32].
						uint lhs = ctx.R1;
						uint rhs = ctx.R0;
						uint res = lhs - rhs;
						ctx.N = (int)res < 0;
						ctx.Z = res == 0;
						ctx.C = lhs >= rhs;
						ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
						ctx.R1 = res;
					}
					ctx.R0 = L.Word(0x037FF364u);
					ctx.R0 = (uint)(sbyte)M.Read8(ctx.R0 + ctx.R1);
					uint dest = ctx.R14;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					if ((dest & ~1u) != lr_t)
					{
						if ((dest & ~1u) == 0x037FF332u) goto L_037FF332;
						else if ((dest & ~1u) == 0x037FF340u) goto L_037FF340;
						else if ((dest & ~1u) == 0x037FF352u) goto L_037FF352;
						else if ((dest & ~1u) - 0x037FF32Au < 0x3Au)
						{
							throw R.JumpError("FUN_037FF328", 0x037FF33Eu, dest);
						}
						else
						{
							uint RA = ctx.R14;
							R.IndirectJump(ctx, dest);
							R.TailJump(ctx, RA, lr_t);
						}
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
					return;
				}
			L_037FF340:;
				S.Cycles += 4;
				// cmp r0, #0x60
				{
					uint lhs = ctx.R0;
					uint rhs = 0x00000060u;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				if (ctx.N == ctx.V)
				{
					S.Cycles += 4;
				}
				else
				{
					S.Cycles += 18;
					ctx.R1 = L.Word(0x037FF364u);
					// r0 - 64 reuses the first range's entries, e.g. r0 = 70 reads table[6] and
					// returns its negation.
					ctx.R0 = ctx.R0 - 0x40u;
					ctx.R0 = (uint)(sbyte)M.Read8(ctx.R1 + ctx.R0);
					// neg r0, r0
					{
						uint lhs = 0x00000000u;
						uint rhs = ctx.R0;
						uint res = lhs - rhs;
						ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
						ctx.R0 = res;
					}
					// lsl r0, r0, #0x18
					ctx.R0 = ctx.R0 << 24;
					// asr r0, r0, #0x18
					{
						// Truncating the negation to 8 bits and sign-extending keeps the result a
						// signed byte, so an entry of -128 negates to 128 and comes back as -128.
						uint res = (uint)((int)ctx.R0 >> 24);
						ctx.N = (int)res < 0;
						ctx.Z = res == 0;
						ctx.C = (ctx.R0 & 0x00800000u) != 0;
						ctx.R0 = res;
					}
					uint dest = ctx.R14;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					if ((dest & ~1u) != lr_t)
					{
						if ((dest & ~1u) == 0x037FF332u) goto L_037FF332;
						else if ((dest & ~1u) == 0x037FF340u) goto L_037FF340;
						else if ((dest & ~1u) == 0x037FF352u) goto L_037FF352;
						else if ((dest & ~1u) - 0x037FF32Au < 0x3Au)
						{
							throw R.JumpError("FUN_037FF328", 0x037FF350u, dest);
						}
						else
						{
							uint RA = ctx.R14;
							R.IndirectJump(ctx, dest);
							R.TailJump(ctx, RA, lr_t);
						}
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
					return;
				}
			L_037FF352:;
				while (true)
				{
					S.Cycles += 22;
					ctx.R0 = ctx.R0 - 0x60u;
					// mov r1, #0x20
					ctx.R1 = 0x00000020u;
					// R1 = 32 - (r0 - 96) = 128 - r0, so r0 = 100 reads table[28] and r0 = 96
					// reads table[32].
					ctx.R1 = ctx.R1 - ctx.R0;
					ctx.R0 = L.Word(0x037FF364u);
					ctx.R0 = (uint)(sbyte)M.Read8(ctx.R0 + ctx.R1);
					// neg r0, r0
					{
						uint lhs = 0x00000000u;
						uint rhs = ctx.R0;
						uint res = lhs - rhs;
						ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
						ctx.R0 = res;
					}
					// lsl r0, r0, #0x18
					ctx.R0 = ctx.R0 << 24;
					// asr r0, r0, #0x18
					{
						uint res = (uint)((int)ctx.R0 >> 24);
						ctx.N = (int)res < 0;
						ctx.Z = res == 0;
						ctx.C = (ctx.R0 & 0x00800000u) != 0;
						ctx.R0 = res;
					}
					uint dest = ctx.R14;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					// Jumping back to 0x037FF352 reruns this range from the current R0.
					if ((dest & ~1u) == lr_t) break;
					else if ((dest & ~1u) == 0x037FF332u) goto L_037FF332;
					else if ((dest & ~1u) == 0x037FF340u) goto L_037FF340;
					else if ((dest & ~1u) == 0x037FF352u) continue;
					else if ((dest & ~1u) - 0x037FF32Au < 0x3Au)
					{
						// internal block jump
						throw R.JumpError("FUN_037FF328", 0x037FF362u, dest);
					}
					else
					{
						// external tail-call
						uint LR = ctx.R14;
						R.IndirectJump(ctx, dest);
						R.TailJump(ctx, LR, lr_t);
					}
					break;
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Advances a 32-bit state word, whose address is stored at 0x037FF380, to state *
			/// word(0x037FF384) + word(0x037FF388) modulo 2^32, a linear congruential step. It
			/// stores the new state back and returns its upper 16 bits in R0.
			/// </summary>
			public static void FUN_037FF368(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF368u);
				uint lr = ctx.R14;
				uint lr_t = lr & ~1u;
				S.Cycles += 32;
				R.NoteBlock(ctx, 0x037FF368u);
				if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF368u);
				ctx.R1 = L.Word(0x037FF380u);
				ctx.R0 = L.Word(0x037FF384u);
				ctx.R2 = L.Word(ctx.R1);
				ctx.R3 = ctx.R2;
				// Multiply cost depends on the operand value, so it is charged from R3 before the
				// product overwrites it.
				S.Cycles += C.Multiply(ctx.R3);
				ctx.R3 = ctx.R0 * ctx.R3;
				ctx.R0 = L.Word(0x037FF388u);
				{
					uint rhs = ctx.R0;
					uint lhs = ctx.R3;
					uint res = lhs + rhs;
					// Only V is updated by this add; N, Z and C come from the shifts below.
					ctx.V = ((lhs ^ res) & (rhs ^ res)) >> 31 != 0;
					ctx.R0 = res;
				}
				// The new state is stored before the shifts, so the next call starts from it; a
				// new state of 0x12345678 returns 0x1234.
				M.Write32(ctx.R1, ctx.R0);
				// lsr r0, r0, #0x10
				ctx.R0 = ctx.R0 >> 16;
				// lsl r0, r0, #0x10
				ctx.R0 = ctx.R0 << 16;
				// lsr r0, r0, #0x10
				{
					// After the first right shift the upper half is already zero, so the last two
					// shifts leave the value unchanged and only set the flags.
					uint res = ctx.R0 >> 16;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = (ctx.R0 & 0x00008000u) != 0;
					ctx.R0 = res;
				}
				{
					uint dest = ctx.R14;
					S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
					if ((dest & ~1u) != lr_t)
					{
						// With no internal labels, any other target from 0x037FF36A through
						// 0x037FF37F throws.
						if ((dest & ~1u) - 0x037FF36Au < 0x16u)
						{
							throw R.JumpError("FUN_037FF368", 0x037FF37Eu, dest);
						}
						else
						{
							uint RA = ctx.R14;
							R.IndirectJump(ctx, dest);
							R.TailJump(ctx, RA, lr_t);
						}
					}
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Runs its setup once: if the word at the address stored at 0x037FF3C0 is nonzero it
			/// only restores registers and returns. Otherwise it sets that word to 1 and calls
			/// FUN_038013B4. It then calls FUN_037FF3D0 with two stack words, and finally
			/// FUN_037FF3DC, both with R0 set to the word at 0x037FF3C4.
			/// </summary>
			public static void FUN_037FF38C(global::LibRecomp.RecompContext ctx)
			{
				R.NoteEntry(0x037FF38Cu);
				uint lr = ctx.R14;
				uint lr_t = lr & ~1u;
				// Each resume address follows one of the three calls.
				if (R.HasPendingResume)
				{
					if (R.TakePendingResume(0x037FF3A0u)) goto L_037FF3A0;
					if (R.TakePendingResume(0x037FF3B4u)) goto L_037FF3B4;
					if (R.TakePendingResume(0x037FF3BAu)) goto L_037FF3BA;
				}
				S.Cycles += 16;
				R.NoteBlock(ctx, 0x037FF38Cu);
				if (S.Cycles >= S.NextEvent) R.HandleEvents(ctx, 0x037FF38Cu);
				// push { r1, r2, r3, r4, r5, lr }
				uint plr = ctx.R13;
				uint plr2 = plr - 24;
				// Six registers are saved lowest address first, with LR at SP+20; the slots of R1
				// and R2 are later reused for outgoing stack words.
				M.Write32(plr2 + 0, ctx.R1);
				M.Write32(plr2 + 4, ctx.R2);
				M.Write32(plr2 + 8, ctx.R3);
				M.Write32(plr2 + 12, ctx.R4);
				M.Write32(plr2 + 16, ctx.R5);
				M.Write32(plr2 + 20, ctx.R14);
				S.Cycles -= C.SequentialSaving(plr2, 6);
				ctx.R13 = plr - 24;
				// The argument moves to R5 so it is at hand after the first call.
				ctx.R5 = ctx.R0;
				ctx.R0 = L.Word(0x037FF3C0u);
				ctx.R1 = L.Word(ctx.R0);
				// cmp r1, #0x0
				{
					uint lhs = ctx.R1;
					uint rhs = 0x00000000u;
					uint res = lhs - rhs;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0;
				}
				// A nonzero flag skips straight to the epilogue, so later calls do nothing but
				// return.
				if (!ctx.Z)
				{
					S.Cycles += 4;
					goto L_037FF3BA;
				}
				S.Cycles += 8;
				// mov r4, #0x1
				ctx.N = false;
				ctx.Z = false;
				ctx.R4 = 0x00000001u;
				// The flag is set before FUN_038013B4 is called.
				M.Write32(ctx.R0, ctx.R4);
				S.Cycles += 4;
				ctx.R14 = 0x037FF3A1u;
				R.PushActiveCall(0x037FF3A0u);
				Funcs.FUN_038013B4(ctx);
				R.PopActiveCall();
				if (R.IsUnwinding && !R.TryResumeAt(0x037FF3A0u)) return;
			L_037FF3A0:;
				S.Cycles += 26;
				// With R4 still 1 this is 0x400.
				ctx.R0 = ctx.R4 << 10;
				// This word and R5 at SP+4 overwrite the saved R1 and R2 slots; they are the two
				// words at the stack top when FUN_037FF3D0 runs.
				M.Write32(ctx.R13, ctx.R0);
				ctx.R4 = L.Word(0x037FF3C4u);
				ctx.R1 = L.Word(0x037FF3C8u);
				ctx.R3 = L.Word(0x037FF3CCu);
				// add r0, r4, #0x0
				{
					uint a = ctx.R4;
					uint b = 0x00000000u;
					uint res = a + b;
					ctx.C = res < a;
					ctx.V = ((a ^ res) & (b ^ res)) >> 31 != 0;
					ctx.R0 = res;
				}
				// mov r2, #0x0
				ctx.N = false;
				// mov r2, #0 sets Z and clears N, since Thumb immediate moves update flags.
				ctx.Z = true;
				ctx.R2 = 0x00000000u;
				M.Write32(ctx.R13 + 4, ctx.R5);
				S.Cycles += 4;
				ctx.R14 = 0x037FF3B5u;
				R.PushActiveCall(0x037FF3B4u);
				Funcs.FUN_037FF3D0(ctx);
				R.PopActiveCall();
				if (R.IsUnwinding && !R.TryResumeAt(0x037FF3B4u)) return;
			L_037FF3B4:;
				S.Cycles += 6;
				// add r0, r4, #0x0
				{
					uint a = ctx.R4;
					uint b = 0x00000000u;
					uint res = a + b;
					ctx.N = (int)res < 0;
					ctx.Z = res == 0;
					ctx.C = res < a;
					ctx.V = ((a ^ res) & (b ^ res)) >> 31 != 0;
					ctx.R0 = res;
				}
				S.Cycles += 4;
				ctx.R14 = 0x037FF3BBu;
				R.PushActiveCall(0x037FF3BAu);
				Funcs.FUN_037FF3DC(ctx);
				R.PopActiveCall();
				if (R.IsUnwinding && !R.TryResumeAt(0x037FF3BAu)) return;
			L_037FF3BA:;
				uint dest;
				while (true)
				{
					S.Cycles += 10;
					uint psp = ctx.R13;
					// pop { r1, r2, r3, r4, r5 }
					uint psp2 = psp;
					// Popping restores R1 and R2 from the overwritten slots, so they come back as
					// the two stack words written before FUN_037FF3D0 rather than the caller's
					// values; R3 is then replaced by the saved LR.
					ctx.R1 = M.Read32(psp2 + 0);
					ctx.R2 = M.Read32(psp2 + 4);
					ctx.R3 = M.Read32(psp2 + 8);
					ctx.R4 = M.Read32(psp2 + 12);
					ctx.R5 = M.Read32(psp2 + 16);
					S.Cycles -= C.SequentialSaving(psp2, 5);
					ctx.R13 = psp + 20;
					// pop { r3 }
					uint ret = ctx.R13;
					ctx.R3 = M.Read32(ret + 0);
					ctx.R13 = ret + 4;
					{
						dest = ctx.R3;
						S.Cycles += C.JumpCycles(dest, (dest & 1u) != 0);
						// Only 0x037FF3BA is re-entered; other targets from 0x037FF38E through
						// 0x037FF3BF throw.
						if ((dest & ~1u) == lr_t) break;
						else if ((dest & ~1u) == 0x037FF3BAu) continue;
						else if ((dest & ~1u) - 0x037FF38Eu < 0x32u)
						{
							// internal block jump
							throw R.JumpError("FUN_037FF38C", 0x037FF3BEu, dest);
						}
						else
						{
							// return
							uint RA = ctx.R14;
							R.IndirectJump(ctx, dest);
							R.TailJump(ctx, RA, lr_t);
						}
						break;
					}
				}
				// The T bit follows bit 0 of the popped target rather than R14.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dest & 1u) << 5), 0xFF);
			}
		}
	}
}
