/*
 * Three routines that work on one state block at a fixed base (0x021959A8), running against an
 * emulated register context while charging bus and fetch cycles to the scheduler. FUN_02058950
 * steps a counter at offset 0xC down, calling FUN_02001850 each time. When the flags and pointers
 * allow, it also calls a table-supplied function and then FUN_01FF97B4 twice with derived
 * arguments. FUN_02058A0C copies a two-byte table entry chosen by R0 into offsets 1 and 0.
 * FUN_02058A2C dispatches on and clears the halfwords at offsets 0xA and 0x8. The routines that
 * make calls push a frame on entry and resume at the matching label when a pending resume or
 * unwind names one of their return points.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/* size=0xBC bytes */
			public static void FUN_02058950(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02058950u);
				// The caller's return address with the Thumb bit cleared; the epilogue compares
				// the popped PC against it to choose between a plain return and an indirect jump.
				uint funcBase = ctx.R14 & ~1u;
				// A pending resume jumps straight to the label after the call whose return address
				// matches, skipping the prologue, so the stack frame pushed on the first entry
				// must still be in place.
				if (HasPendingResume)
				{
					if (TakePendingResume(0x02058964u)) goto L0;
					if (TakePendingResume(0x0205896Cu)) goto L1;
					if (TakePendingResume(0x0205897Au)) goto L2;
					if (TakePendingResume(0x0205897Cu)) goto L3;
					if (TakePendingResume(0x0205898Au)) goto L4;
					if (TakePendingResume(0x0205898Cu)) goto L5;
					if (TakePendingResume(0x0205899Au)) goto L6;
					if (TakePendingResume(0x020589BEu)) goto L7;
					if (TakePendingResume(0x020589E6u)) goto L8;
					if (TakePendingResume(0x020589F8u)) goto L9;
				}
				// Cycles for the entry block are charged and due scheduler events run before any
				// register or memory is changed.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058940u, 6, true);
				Recomp.NoteBlock(ctx, 0x02058950u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x02058950u);
				{
					// Pushes R3-R7 and LR as six words, R3 at the lowest address; R13 moves only
					// after all stores, and SequentialSaving credits back the cost of the
					// sequential burst.
					uint newSP = ctx.R13 - 24;
					Write32(newSP + 0, ctx.R3);
					Write32(newSP + 4, ctx.R4);
					Write32(newSP + 8, ctx.R5);
					Write32(newSP + 12, ctx.R6);
					Write32(newSP + 16, ctx.R7);
					Write32(newSP + 20, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);
					ctx.R13 = newSP;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020589FCu);
				// R5 and R4 hold the block base and the 0xC offset across the call below, so L0
				// can reload the counter without rebuilding the address.
				ctx.R5 = 0x021959A8;
				ctx.R4 = 0xCu;
				// The counter is read sign-extended; a value of 2 takes the path below, and
				// anything else falls to the test for 1 at L1.
				ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
				{
					uint lhs = ctx.R0;
					uint rhs = 0x2u;
					uint res = (uint)(lhs - rhs);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0205896Cu, true);
					goto L1;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058940u, 2, true) + CPUTiming.FetchCycles(0x02058960u, 2, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A00u);
				// Counter is 2: FUN_02001850 is called with R1 = 8; N and Z mirror a flag-setting
				// move of the constant.
				ctx.R0 = 0x0400006C;
				ctx.N = (((int)(0x8u)) < 0);
				ctx.Z = 0x8u == 0;
				ctx.R1 = 0x8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
				// LR gets the return address with bit 0 set for Thumb; PushActiveCall lets an
				// unwind resume at L0, and if unwinding continues past this frame the routine
				// returns at once.
				ctx.R14 = 0x02058965u;
				Recomp.PushActiveCall(0x02058964u);
				Funcs.FUN_02001850(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058964u))
					return;
				L0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058960u, 4, true);
				// The counter is reloaded because the call may change R0; it is then decremented
				// and stored back, so a stored 2 becomes 1.
				ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
				ctx.R0 = ctx.R0 - 1;
				Write16(ctx.R5 + 0xC, (ushort)ctx.R0);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0205897Cu, true);
				goto L3;
				L1:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058960u, 2, true);
				{
					// R0 still holds the counter from the first load, because only the flags
					// changed since then.
					uint lhs = ctx.R0;
					uint rhs = 0x1u;
					uint res = (uint)(lhs - rhs);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0205897Cu, true);
					goto L3;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058960u, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A00u);
				// Counter is 1: FUN_02001850 is called with R1 = 0, and R4 is set to 0 before the
				// call so that L2 stores it as the new counter.
				ctx.R0 = 0x0400006C;
				ctx.R1 = 0x0u;
				ctx.N = (((int)(0x0u)) < 0);
				ctx.Z = 0x0u == 0;
				ctx.R4 = 0x0u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02001850u, true);
				ctx.R14 = 0x0205897Bu;
				Recomp.PushActiveCall(0x0205897Au);
				Funcs.FUN_02001850(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205897Au))
					return;
				L2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058960u, 1, true);
				// Writes 0 to the counter; counters other than 1 or 2 reach L3 with no call and no
				// store.
				Write16(ctx.R5 + 0xC, (ushort)ctx.R4);
				L3:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058960u, 2, true) + CPUTiming.FetchCycles(0x02058980u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020589FCu);
				ctx.R0 = 0x021959A8;
				// Bit 1 of the halfword at offset 2 sets R0 to 1, which makes L5 exit; R1 keeps
				// the halfword for the bit 0 test.
				ctx.R1 = Halfword(ctx.R0 + 0x2u);
				ctx.R0 = 0x2u;
				uint R1_AND_R0 = ctx.R0 & ctx.R1;
				ctx.Z = R1_AND_R0 == 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0205898Au, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 2, true);
					ctx.R0 = 0x1u;
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0205898Cu, true);
					goto L5;
				}
				L4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 1, true);
				ctx.R0 = 0x0u;
				L5:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 2, true);
				{
					uint lhs = ctx.R0;
					uint rhs = 0x0u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020589F8u, true);
					goto L9;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 4, true);
				// R2 starts at 1 and is cleared when bit 0 is set, so work continues only with bit
				// 0 set and bit 1 clear: 0x1 continues, 0x3 and 0x0 exit.
				ctx.R2 = 0x1u;
				ctx.R0 = ctx.R1;
				R1_AND_R0 = ctx.R0 & ctx.R2;
				ctx.Z = R1_AND_R0 == 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0205899Au, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 1, true);
					ctx.R2 = 0x0u;
				}
				L6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 2, true);
				{
					uint lhs = ctx.R2;
					uint rhs = 0x0u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020589F8u, true);
					goto L9;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058980u, 1, true) + CPUTiming.FetchCycles(0x020589A0u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020589FCu);
				ctx.R0 = 0x021959A8;
				// A zero pointer at offset 0x1C ends the routine.
				ctx.R2 = Word(ctx.R0 + 0x1Cu);
				{
					uint lhs = ctx.R2;
					uint rhs = 0x0u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020589F8u, true);
					goto L9;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020589A0u, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A04u);
				// Any of the low three bits set in the word at this address ends the routine; R6
				// keeps the address so the same word can be read again at L7.
				ctx.R6 = 0x02FFFC3C;
				ctx.R0 = 0x7u;
				ctx.R1 = Word(ctx.R6);
				R1_AND_R0 = ctx.R0 & ctx.R1;
				ctx.N = (((int)(R1_AND_R0)) < 0);
				ctx.Z = R1_AND_R0 == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020589F8u, true);
					goto L9;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020589A0u, 7, true);
				// The halfword at [[block+0x1C]+8], shifted left 13 and then right 16, equals the
				// halfword shifted right 3, because 16 bits shifted by 13 cannot overflow; 0x0040
				// gives R4 = 8.
				ctx.R5 = Word(ctx.R2 + 0x8u);
				ctx.R0 = Halfword(ctx.R5);
				ctx.R0 = ctx.R0 << 13;
				uint R2_SHIFT = ctx.R0 >> 16;
				ctx.N = (((int)(R2_SHIFT)) < 0);
				ctx.Z = R2_SHIFT == 0;
				ctx.C = (ctx.R0 & 0x8000u) != 0;
				ctx.R4 = R2_SHIFT;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A08u);
				// The callee's address is read from the word at 0x020E4330+0xC and resolved by
				// LookupFunc; its R0 result is the base used at L7.
				ctx.R0 = 0x020E4330;
				ctx.R0 = Word(ctx.R0 + 0xCu);
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R0, ((ctx.R0 & 1) != 0));
				ctx.R14 = 0x020589BFu;
				Recomp.LookupFunc(ctx.R0)(ctx);
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020589BEu))
					return;
				L7:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020589A0u, 1, true) + CPUTiming.FetchCycles(0x020589C0u, 16, true) + CPUTiming.FetchCycles(0x020589E0u, 3, true);
				// R7 = result + (0x20 - R4) * 2; with R4 = 8, R7 = result + 48.
				ctx.R1 = 0x20u;
				ctx.R1 = ctx.R1 - ctx.R4;
				ctx.R1 = ctx.R1 << 1;
				ctx.R7 = ctx.R0 + ctx.R1;
				ctx.R0 = Word(ctx.R6);
				// R6 = R4 * 2, and bits 3-4 of the re-read word select a multiple of R6: with R4 =
				// 8 and a field of 1, R0 = 16 and R5 advances by 0xC + 32 = 44.
				ctx.R6 = ctx.R4 << 1;
				ctx.R1 = ctx.R0 >> 3;
				ctx.R0 = 0x3u;
				ctx.R0 = ctx.R0 & ctx.R1;
				uint R6_MUL_R0 = (uint)(ctx.R6 * ctx.R0);
				ctx.R0 = R6_MUL_R0;
				// 0x16 << 6 is 0x580, so the second argument is R7 + 0x580.
				ctx.R1 = 0x16u;
				ctx.R1 = ctx.R1 << 6;
				ctx.R5 = ctx.R5 + 0xCu;
				ctx.R0 = ctx.R0 << 1;
				ctx.R5 = ctx.R5 + ctx.R0;
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R7 + ctx.R1;
				{
					// An add of zero copies R6 into R2 and sets flags; the call below takes R0 =
					// R5, R1 = R7 + 0x580, R2 = R6.
					uint lhs = ctx.R6;
					uint rhs = 0x0u;
					uint res = (uint)(lhs + rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = res < lhs;
					ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
					ctx.R2 = res;
				}
				// This call is charged a fixed 2 cycles instead of a JumpCycles cost.
				Scheduler.Cycles += 2;
				ctx.R14 = 0x020589E7u;
				Recomp.PushActiveCall(0x020589E6u);
				Funcs.FUN_01FF97B4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020589E6u))
					return;
				L8:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020589E0u, 9, true);
				// The second call takes R0 = R5 + R6 and R1 = R7 + 0x5C0, so the first argument
				// advances by R6 and the second by 0x40 from the first call, with R2 again R6.
				ctx.R1 = 0x16u;
				ctx.R1 = ctx.R1 << 6;
				ctx.R0 = ctx.R6;
				ctx.R1 = ctx.R7 + ctx.R1;
				ctx.R0 = ctx.R5 + ctx.R0;
				ctx.R1 = ctx.R1 + 0x40u;
				{
					uint lhs = ctx.R6;
					uint rhs = 0x0u;
					uint res = (uint)(lhs + rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = res < lhs;
					ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
					ctx.R2 = res;
				}
				Scheduler.Cycles += 2;
				ctx.R14 = 0x020589F9u;
				Recomp.PushActiveCall(0x020589F8u);
				Funcs.FUN_01FF97B4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020589F8u))
					return;
				L9:
				uint popSP, newPC, casePos;
				do
				{
					// Restores R3-R7 and reads the saved LR as the new PC, then releases the
					// 24-byte frame.
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020589E0u, 1, true);
					popSP = ctx.R13;
					ctx.R3 = Read32(popSP);
					ctx.R4 = Read32(popSP + 4u);
					ctx.R5 = Read32(popSP + 8u);
					ctx.R6 = Read32(popSP + 12u);
					ctx.R7 = Read32(popSP + 16u);
					newPC = Read32(popSP + 20u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(popSP, 6, false);
					ctx.R13 = popSP + 24u;
					Scheduler.Cycles += CPUTiming.JumpCycles(newPC, ((newPC & 1) != 0));
					// A PC equal to the entry return address is a normal return through L10.
					if ((newPC & ~1u) == funcBase)
						goto L10;
					// Return points inside this routine resume at their label; a PC equal to L9
					// itself pops and dispatches again.
					casePos = newPC & ~1u;
					if (casePos <= 0x0205898Au)
					{
						if (casePos == 0x0205896Cu)
							goto L1;
						if (casePos == 0x0205897Cu)
							goto L3;
						if (casePos == 0x0205898Au)
							goto L4;
						break;
					}
					if (casePos <= 0x0205899Au)
					{
						if (casePos == 0x0205898Cu)
							goto L5;
						if (casePos == 0x0205899Au)
							goto L6;
						break;
					}
					if (casePos == 0x020589BEu)
						goto L7;
				} while (casePos == 0x020589F8u);
				// Unsigned subtraction maps any PC below 0x02058952 to a large value, so only
				// addresses from 0x02058952 through 0x02058A0B count as inside the routine and
				// throw; others leave through IndirectJump and TailJump.
				if (((newPC & ~1u) - 0x02058952u) < 0xBAu) throw Recomp.JumpError("FUN_02058950", 0x020589F8u, newPC);
				{
					uint origLR = ctx.R14;
					IndirectJump(ctx, newPC);
					TailJump(ctx, origLR, funcBase);
				}
				L10:
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((newPC & 0x1u) << 5)), 255);
			}

			/* size=0x20 bytes */
			public static void FUN_02058A0C(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02058A0Cu);
				// The entry LR with bit 0 cleared, compared with LR again at the return.
				uint funcBase = ctx.R14 & ~1u;
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A00u, 9, true);
				Recomp.NoteBlock(ctx, 0x02058A0Cu);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x02058A0Cu);
				// R0 doubled indexes two-byte entries, and C takes the bit shifted out of R0; with
				// R0 = 3, bytes at table+6 and table+7 are read.
				uint R0_SHIFT = ctx.R0 << 1;
				ctx.N = (((int)(R0_SHIFT)) < 0);
				ctx.Z = R0_SHIFT == 0;
				ctx.C = (ctx.R0 & 0x80000000) != 0;
				ctx.R2 = R0_SHIFT;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A20u);
				ctx.R0 = 0x020E4328;
				ctx.R1 = (uint)(Memory.Read8(ctx.R0 + ctx.R2));
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A24u);
				ctx.R0 = 0x021959A8;
				// The entry's first byte goes to offset 1 of the block and its second byte to
				// offset 0, reversing their order.
				Write8(ctx.R0 + 0x1, (byte)ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A28u);
				ctx.R1 = 0x020E4329;
				ctx.R1 = (uint)(Memory.Read8(ctx.R1 + ctx.R2));
				Write8(ctx.R0, (byte)ctx.R1);
				uint R14_INTERWORK = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(R14_INTERWORK, ((R14_INTERWORK & 1) != 0));
				// A return address that differs from the entry value throws if it lies from
				// 0x02058A0E through 0x02058A2B, and otherwise leaves through IndirectJump and
				// TailJump.
				if ((R14_INTERWORK & ~1u) != funcBase)
				{
					if (((R14_INTERWORK & ~1u) - 0x02058A0Eu) < 0x1Eu) throw Recomp.JumpError("FUN_02058A0C", 0x02058A1Cu, R14_INTERWORK);
					uint origLR = ctx.R14;
					IndirectJump(ctx, R14_INTERWORK);
					TailJump(ctx, origLR, funcBase);
				}
				// Bit 0 of LR sets CPSR bit 5, so the return picks Thumb or ARM state.
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 0x1u) << 5)), 255);
			}

			/* size=0x48 bytes */
			public static void FUN_02058A2C(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02058A2Cu);
				uint funcBase = ctx.R14 & ~1u;
				// Each resume address is the return point of one call below, and execution resumes
				// at its label with the entry frame still on the stack.
				if (HasPendingResume)
				{
					if (TakePendingResume(0x02058A3Eu)) goto L0;
					if (TakePendingResume(0x02058A40u)) goto L1;
					if (TakePendingResume(0x02058A48u)) goto L2;
					if (TakePendingResume(0x02058A4Eu)) goto L3;
					if (TakePendingResume(0x02058A6Au)) goto L4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A20u, 5, true);
				Recomp.NoteBlock(ctx, 0x02058A2Cu);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 0x02058A2Cu);
				{
					uint newSP = ctx.R13 - 8;
					Write32(newSP + 0, ctx.R3);
					Write32(newSP + 4, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, true);
					ctx.R13 = newSP;
				}
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A6Cu);
				ctx.R0 = 0x021959A8;
				// The halfword at offset 0xA selects the work: 0 skips to L3, 1 calls
				// FUN_02058268, 2 calls FUN_02057C10, and any other nonzero value calls neither;
				// all nonzero values are cleared at L2.
				ctx.R0 = Halfword(ctx.R0 + 0xAu);
				{
					uint Rd = ctx.R0;
					ctx.Z = Rd == 0;
				}
				if (ctx.Z == true)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A4Eu, true);
					goto L3;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A20u, 2, true);
				{
					uint lhs = ctx.R0;
					uint rhs = 0x1u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A40u, true);
					goto L1;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A20u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02058268u, true);
				ctx.R14 = 0x02058A3Fu;
				Recomp.PushActiveCall(0x02058A3Eu);
				Funcs.FUN_02058268(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058A3Eu))
					return;
				L0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A20u, 1, true);
				// After FUN_02058268 the path joins L2 to clear the selector.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A48u, true);
				goto L2;
				L1:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A40u, 2, true);
				{
					uint lhs = ctx.R0;
					uint rhs = 0x2u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == false)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A48u, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A40u, 2, true);
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02057C10u, true);
					ctx.R14 = 0x02058A49u;
					Recomp.PushActiveCall(0x02058A48u);
					Funcs.FUN_02057C10(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058A48u))
						return;
				}
				L2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A40u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A6Cu);
				ctx.R0 = 0x021959A8;
				ctx.R1 = 0x0u;
				// Clears the selector so the same request is not repeated on the next call.
				Write16(ctx.R0 + 0xAu, (ushort)ctx.R1);
				L3:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A40u, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A6Cu);
				ctx.R1 = 0x021959A8;
				// A zero halfword at offset 0x8 goes straight to the epilogue.
				ctx.R0 = Halfword(ctx.R1 + 0x8u);
				{
					uint lhs = ctx.R0;
					uint rhs = 0x0u;
					uint res = (uint)(lhs - rhs);
					ctx.N = (((int)(res)) < 0);
					ctx.Z = res == 0;
					ctx.C = lhs >= rhs;
					ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
				}
				if (ctx.Z == true)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A6Au, true);
					goto L4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02058A40u, 5, true) + CPUTiming.FetchCycles(0x02058A60u, 5, true);
				ctx.R0 = 0x0u;
				// The flag at offset 0x8 is cleared before the call, and R2 takes the word at
				// offset 0x10.
				Write16(ctx.R1 + 0x8u, (ushort)ctx.R0);
				ctx.R2 = Word(ctx.R1 + 0x10u);
				ctx.R1 = 0x1u;
				// Stores 1 in the lowest stack slot before FUN_02004DA4 is called with R0 = 0, R1
				// = 0x02196040 and R3 = 6 << 12 = 0x6000.
				Write32(ctx.R13, ctx.R1);
				ctx.R3 = 0x6u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058A70u);
				ctx.R1 = 0x02196040;
				uint R3_SHIFT = ctx.R3 << 12;
				ctx.N = (((int)(R3_SHIFT)) < 0);
				ctx.Z = R3_SHIFT == 0;
				// C takes bit 20 of the unshifted R3, the last bit shifted out by a 12-bit left
				// shift.
				ctx.C = (ctx.R3 & 0x100000) != 0;
				ctx.R3 = R3_SHIFT;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DA4u, true);
				ctx.R14 = 0x02058A6Bu;
				Recomp.PushActiveCall(0x02058A6Au);
				Funcs.FUN_02004DA4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058A6Au))
					return;
				L4:
				uint popSP, newPC, casePos;
				do
				{
					// Reloads R3 and the saved LR as the new PC and releases the 8-byte frame.
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058A60u, 1, true);
					popSP = ctx.R13;
					ctx.R3 = Read32(popSP);
					newPC = Read32(popSP + 4u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(popSP, 2, false);
					ctx.R13 = popSP + 8u;
					Scheduler.Cycles += CPUTiming.JumpCycles(newPC, ((newPC & 1) != 0));
					if ((newPC & ~1u) == funcBase)
						goto L5;
					casePos = newPC & ~1u;
					// Known return points inside the routine resume at their label, and a PC equal
					// to L4 pops again.
					if (casePos <= 0x02058A48u)
					{
						if (casePos == 0x02058A40u)
							goto L1;
						if (casePos == 0x02058A48u)
							goto L2;
						break;
					}
					if (casePos == 0x02058A4Eu)
						goto L3;
				} while (casePos == 0x02058A6Au);
				// An in-routine PC from 0x02058A2E through 0x02058A73 that matches no label
				// throws; any other PC leaves through IndirectJump and TailJump.
				if (((newPC & ~1u) - 0x02058A2Eu) < 0x46u) throw Recomp.JumpError("FUN_02058A2C", 0x02058A6Au, newPC);
				{
					uint origLR = ctx.R14;
					IndirectJump(ctx, newPC);
					TailJump(ctx, origLR, funcBase);
				}
				L5:
				ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((newPC & 0x1u) << 5)), 255);
			}
		}
	}
}
