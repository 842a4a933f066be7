/*
 * Runs five Thumb routines against a shared RecompContext register file and charges each step's
 * cost to Scheduler.Cycles, with the nested ThumbFlow helpers holding the shared mechanics. The
 * three longer routines loop over a switch on a program-counter value. ResumePoint picks the
 * starting case, and each case runs one block. Calls out go through ThumbFlow.Call, which sets R14
 * and tracks the active call so that an unwind can stop the routine or resume it. Stack frames use
 * Push and Pop on R13, and each normal exit goes through Leave. The two short routines load R0 and
 * a target word from fixed addresses and leave through that target.
 */
using System;

using NTRModern;
using NTRModern.ARM7;

using NDS = NTRModern.ARM7.Memory;

using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7 
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			private static class ThumbFlow
			{
				/// <summary>
				/// Returns entry unless Recomp has a pending resume. In that case it returns the
				/// first listed point that TakePendingResume accepts, checked in the order given.
				/// If none is accepted, execution still starts at entry.
				/// </summary>
				public static uint ResumePoint(uint entry, params uint[] resumePoints)
				{
					if (Recomp.HasPendingResume)
					{
						foreach (uint point in resumePoints)
						{
							if (Recomp.TakePendingResume(point))
							{
								return point;
							}
						}
					}
					return entry;
				}

				/// <summary>
				/// Cycles are added before HandleEvents runs, so the event check counts this block.
				/// Events are handled only once the total reaches Scheduler.NextEvent.
				/// </summary>
				public static void EnterBlock(RecompContext ctx, uint address, long cycles)
				{
					Scheduler.Cycles += cycles;
					Recomp.NoteBlock(ctx, address);
					if (Scheduler.Cycles >= Scheduler.NextEvent)
					{
						Recomp.HandleEvents(ctx, address);
					}
				}

				/// <summary>
				/// Sets the flags as the subtraction left - right would. Example: left 1, right 2
				/// gives result 0xFFFFFFFF, so N is set. Z is clear, and C is clear because a
				/// borrow occurred. V is clear because (1^2)&amp;(1^0xFFFFFFFF) is 2, which is
				/// non-negative.
				/// </summary>
				public static void Compare(RecompContext ctx, uint left, uint right)
				{
					uint result = left - right;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0u;
					ctx.C = left >= right;
					ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
				}

				/// <summary>
				/// values[0] is stored at the new R13 and the last value just below the old R13, so
				/// Pop with the same count reads them back in argument order. R13 is lowered only
				/// after all writes. The CPUTiming.SequentialSaving amount for the run of words is
				/// taken off the cycle count.
				/// </summary>
				public static void Push(RecompContext ctx, params uint[] values)
				{
					uint frame = ctx.R13 - (uint)(values.Length * 4);
					for (int i = 0; i < values.Length; i++)
					{
						NDS.Write32(frame + (uint)(i * 4), values[i]);
					}
					Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, values.Length);
					ctx.R13 = frame;
				}

				/// <summary>
				/// Reads count words upward from R13, then raises R13 by count * 4. For count 2
				/// that is 8 bytes.
				/// </summary>
				public static uint[] Pop(RecompContext ctx, int count)
				{
					uint frame = ctx.R13;
					uint[] values = new uint[count];
					for (int i = 0; i < count; i++)
					{
						values[i] = NDS.Read32(frame + (uint)(i * 4));
					}
					Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, count);
					ctx.R13 = frame + (uint)(count * 4);
					return values;
				}

				/// <summary>
				/// Returns false only when Recomp is unwinding after the target and TryResumeAt
				/// rejects returnAddress; the caller must then return at once. R14 is set before
				/// the call so the target sees the return address.
				/// </summary>
				public static bool Call(RecompContext ctx, uint returnAddress, Action<RecompContext> target)
				{
					ctx.R14 = returnAddress;
					Recomp.PushActiveCall(returnAddress);
					target(ctx);
					Recomp.PopActiveCall();
					return !(Recomp.IsUnwinding && !Recomp.TryResumeAt(returnAddress));
				}

				public static void AddJumpCycles(uint target)
				{
					// Bit 0 of the target is passed as the Thumb flag.
					Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
				}

				/// <summary>
				/// A target equal to callerReturn, ignoring bit 0, is a plain return and only
				/// updates CPSR. Any other target inside [rangeStart, rangeStart + rangeLength)
				/// throws a jump error. The unsigned subtraction covers both ends with one compare,
				/// because targets below rangeStart wrap to large values. All remaining targets go
				/// to IndirectJump, then TailJump.
				/// </summary>
				public static void Leave(RecompContext ctx, uint target, uint callerReturn, string name, uint errorAddress, uint rangeStart, uint rangeLength)
				{
					uint masked = target & 0xFFFFFFFEu;
					if (masked != callerReturn)
					{
						if (masked - rangeStart < rangeLength)
						{
							throw Recomp.JumpError(name, errorAddress, target);
						}
						// R14 is read before IndirectJump runs, so TailJump gets the link register
						// as it was on entry to Leave.
						uint linkRegister = ctx.R14;
						Recomp.IndirectJump(ctx, target);
						Recomp.TailJump(ctx, linkRegister, callerReturn);
					}
					// Every path that reaches this point replaces CPSR bit 5 with bit 0 of the
					// return address. All other CPSR bits are kept.
					ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
				}
			}

			/// <summary>
			/// Reserves 512 bytes below the saved R4 and R14 and calls FUN_027E37E0 with R0
			/// pointing at that buffer. It then branches on the halfword at R0 + 4. Both paths call
			/// FUN_038050B8, write halfwords at the R0 it leaves, and finish through FUN_0380506C.
			/// </summary>
			public static void FUN_027E6698(RecompContext ctx)
			{
				Recomp.NoteEntry(0x027E6698u);
				// Bit 0 is cleared so that later comparisons with return targets ignore the Thumb
				// bit.
				uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
				// The resume points are every case label except the entry.
				uint pc = ThumbFlow.ResumePoint(0x027E6698u, 0x027E66A8u, 0x027E66B8u, 0x027E66D8u, 0x027E66DCu, 0x027E66ECu, 0x027E66F0u);
				while (true)
				{
					switch (pc)
					{
						case 0x027E6698u:
						{
							ThumbFlow.EnterBlock(ctx, 0x027E6698u, 30L);
							ThumbFlow.Push(ctx, ctx.R4, ctx.R14);
							// The buffer sits below the two pushed words, so the final case must
							// release it before Pop.
							ctx.R13 = ctx.R13 - 512u;
							ctx.R0 = ctx.R13;
							Scheduler.Cycles += 22L;
							if (!ThumbFlow.Call(ctx, 0x027E66A8u, Funcs.FUN_027E37E0))
							{
								return;
							}
							pc = 0x027E66A8u;
							break;
						}
						case 0x027E66A8u:
						{
							Scheduler.Cycles += 14L;
							// R4 keeps this halfword across the call to FUN_038050B8 and is stored
							// at offset 6 later. Zero takes the shorter path at 0x027E66D8.
							ctx.R4 = Loads.Halfword(ctx.R0 + 4u);
							ThumbFlow.Compare(ctx, ctx.R4, 0u);
							if (ctx.Z)
							{
								Scheduler.Cycles += 22L;
								pc = 0x027E66D8u;
								break;
							}
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E66B8u, Funcs.FUN_038050B8))
							{
								return;
							}
							pc = 0x027E66B8u;
							break;
						}
						case 0x027E66B8u:
						{
							Scheduler.Cycles += 88L;
							ctx.R2 = 31u;
							ctx.R1 = 1u;
							NDS.Write16(ctx.R0, (ushort)ctx.R2);
							NDS.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
							// R1 is 1 here, so offset 4 receives 773.
							ctx.R1 = ctx.R1 + 772u;
							NDS.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
							NDS.Write16(ctx.R0 + 6u, (ushort)ctx.R4);
							Scheduler.Cycles += 22L;
							pc = 0x027E66ECu;
							break;
						}
						case 0x027E66D8u:
						{
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E66DCu, Funcs.FUN_038050B8))
							{
								return;
							}
							pc = 0x027E66DCu;
							break;
						}
						case 0x027E66DCu:
						{
							Scheduler.Cycles += 44L;
							// The zero path writes only two halfwords: 31, then 0.
							ctx.R1 = 31u;
							NDS.Write16(ctx.R0, (ushort)ctx.R1);
							ctx.R1 = 0u;
							NDS.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
							pc = 0x027E66ECu;
							break;
						}
						case 0x027E66ECu:
						{
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E66F0u, Funcs.FUN_0380506C))
							{
								return;
							}
							pc = 0x027E66F0u;
							break;
						}
						case 0x027E66F0u:
						{
							Scheduler.Cycles += 14L;
							ctx.R13 = ctx.R13 + 512u;
							uint[] saved = ThumbFlow.Pop(ctx, 2);
							ctx.R4 = saved[0];
							ctx.R14 = saved[1];
							uint returnTarget = ctx.R14;
							ThumbFlow.AddJumpCycles(returnTarget);
							uint masked = returnTarget & 0xFFFFFFFEu;
							// A popped address that lands on one of this routine's join cases, and
							// is not the caller's return, restarts the loop there instead of
							// leaving.
							if (masked != callerReturn && (masked == 0x027E66D8u || masked == 0x027E66ECu))
							{
								pc = masked;
								break;
							}
							// The guarded range runs from 0x027E669A through 0x027E66FB.
							ThumbFlow.Leave(ctx, returnTarget, callerReturn, "FUN_027E6698", 0x027E66F8u, 0x027E669Au, 98u);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Same frame shape as FUN_027E6698, but it saves R3, R4, R5 and R14 and calls
			/// FUN_027E3810. It keeps that call's R0 in R5 so the zero-halfword path can pass R5 +
			/// 8 to FUN_037FE7E4.
			/// </summary>
			public static void FUN_027E66FC(RecompContext ctx)
			{
				Recomp.NoteEntry(0x027E66FCu);
				uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
				uint pc = ThumbFlow.ResumePoint(0x027E66FCu, 0x027E670Cu, 0x027E6720u, 0x027E6740u, 0x027E6744u, 0x027E6768u, 0x027E676Cu, 0x027E6770u);
				while (true)
				{
					switch (pc)
					{
						case 0x027E66FCu:
						{
							ThumbFlow.EnterBlock(ctx, 0x027E66FCu, 30L);
							ThumbFlow.Push(ctx, ctx.R3, ctx.R4, ctx.R5, ctx.R14);
							ctx.R13 = ctx.R13 - 512u;
							ctx.R0 = ctx.R13;
							Scheduler.Cycles += 22L;
							if (!ThumbFlow.Call(ctx, 0x027E670Cu, Funcs.FUN_027E3810))
							{
								return;
							}
							pc = 0x027E670Cu;
							break;
						}
						case 0x027E670Cu:
						{
							Scheduler.Cycles += 18L;
							ctx.R5 = ctx.R0;
							ctx.R4 = Loads.Halfword(ctx.R5 + 4u);
							ThumbFlow.Compare(ctx, ctx.R4, 0u);
							if (ctx.Z)
							{
								Scheduler.Cycles += 22L;
								pc = 0x027E6740u;
								break;
							}
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E6720u, Funcs.FUN_038050B8))
							{
								return;
							}
							pc = 0x027E6720u;
							break;
						}
						case 0x027E6720u:
						{
							Scheduler.Cycles += 88L;
							ctx.R2 = 32u;
							ctx.R1 = 1u;
							NDS.Write16(ctx.R0, (ushort)ctx.R2);
							NDS.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
							// R1 is 1, so offset 4 receives 775.
							ctx.R1 = 776u - ctx.R1;
							NDS.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
							NDS.Write16(ctx.R0 + 6u, (ushort)ctx.R4);
							Scheduler.Cycles += 22L;
							pc = 0x027E676Cu;
							break;
						}
						case 0x027E6740u:
						{
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E6744u, Funcs.FUN_038050B8))
							{
								return;
							}
							pc = 0x027E6744u;
							break;
						}
						case 0x027E6744u:
						{
							Scheduler.Cycles += 64L;
							ctx.R4 = ctx.R0;
							ctx.R0 = 32u;
							NDS.Write16(ctx.R4, (ushort)ctx.R0);
							ctx.R3 = 0u;
							// R0 points into the structure from FUN_027E3810 and R1 into the block
							// from FUN_038050B8, with R2 set to 180.
							ctx.R0 = ctx.R5 + 8u;
							ctx.R1 = ctx.R4 + 8u;
							ctx.R2 = 180u;
							NDS.Write16(ctx.R4 + 2u, (ushort)ctx.R3);
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E6768u, Funcs.FUN_037FE7E4))
							{
								return;
							}
							pc = 0x027E6768u;
							break;
						}
						case 0x027E6768u:
						{
							Scheduler.Cycles += 4L;
							// Puts the block pointer back in R0 for FUN_0380506C.
							ctx.R0 = ctx.R4;
							pc = 0x027E676Cu;
							break;
						}
						case 0x027E676Cu:
						{
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E6770u, Funcs.FUN_0380506C))
							{
								return;
							}
							pc = 0x027E6770u;
							break;
						}
						case 0x027E6770u:
						{
							Scheduler.Cycles += 14L;
							ctx.R13 = ctx.R13 + 512u;
							uint[] saved = ThumbFlow.Pop(ctx, 4);
							ctx.R3 = saved[0];
							ctx.R4 = saved[1];
							ctx.R5 = saved[2];
							ctx.R14 = saved[3];
							uint returnTarget = ctx.R14;
							ThumbFlow.AddJumpCycles(returnTarget);
							uint masked = returnTarget & 0xFFFFFFFEu;
							if (masked != callerReturn && (masked == 0x027E6740u || masked == 0x027E676Cu))
							{
								pc = masked;
								break;
							}
							// The guarded range runs from 0x027E66FE through 0x027E677B.
							ThumbFlow.Leave(ctx, returnTarget, callerReturn, "FUN_027E66FC", 0x027E6778u, 0x027E66FEu, 126u);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Loads R0 and R12 from the words at 0x027E6788 and 0x027E678C and leaves through R12.
			/// R14 is untouched, so a target equal to the caller's return only updates CPSR.
			/// </summary>
			public static void FUN_027E677C(RecompContext ctx)
			{
				Recomp.NoteEntry(0x027E677Cu);
				uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
				ThumbFlow.EnterBlock(ctx, 0x027E677Cu, 16L);
				ctx.R0 = Loads.Word(0x027E6788u);
				ctx.R12 = Loads.Word(0x027E678Cu);
				uint jumpTarget = ctx.R12;
				ThumbFlow.AddJumpCycles(jumpTarget);
				ThumbFlow.Leave(ctx, jumpTarget, callerReturn, "FUN_027E677C", 0x027E6784u, 0x027E677Eu, 10u);
			}

			/// <summary>
			/// Same pattern as FUN_027E677C, using the words at 0x027E679C and 0x027E67A0.
			/// </summary>
			public static void FUN_027E6790(RecompContext ctx)
			{
				Recomp.NoteEntry(0x027E6790u);
				uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
				ThumbFlow.EnterBlock(ctx, 0x027E6790u, 16L);
				ctx.R0 = Loads.Word(0x027E679Cu);
				ctx.R12 = Loads.Word(0x027E67A0u);
				uint jumpTarget = ctx.R12;
				ThumbFlow.AddJumpCycles(jumpTarget);
				ThumbFlow.Leave(ctx, jumpTarget, callerReturn, "FUN_027E6790", 0x027E6798u, 0x027E6792u, 10u);
			}

			/// <summary>
			/// R4 becomes the word at (word at 0x027E683C) + 1360, and the routine branches on the
			/// halfword at R4 + 230. Value 1 runs the 0x027E67D0 path. Value 2 clears the word at
			/// R4 + 28, runs a similar path, then clears R4 + 216. Any other value goes straight to
			/// the exit.
			/// </summary>
			public static void FUN_027E67A4(RecompContext ctx)
			{
				Recomp.NoteEntry(0x027E67A4u);
				uint callerReturn = ctx.R14 & 0xFFFFFFFEu;
				uint pc = ThumbFlow.ResumePoint(0x027E67A4u, 0x027E67D0u, 0x027E67ECu, 0x027E67F0u, 0x027E6810u, 0x027E682Cu, 0x027E6834u);
				while (true)
				{
					switch (pc)
					{
						case 0x027E67A4u:
						{
							ThumbFlow.EnterBlock(ctx, 0x027E67A4u, 50L);
							ThumbFlow.Push(ctx, ctx.R2, ctx.R3, ctx.R4, ctx.R14);
							ctx.R1 = Loads.Word(0x027E683Cu);
							ctx.R0 = Loads.Word(0x027E6840u);
							ctx.R4 = Loads.Word(ctx.R1 + 1360u);
							ctx.R1 = Loads.Halfword(ctx.R4 + 230u);
							// Only Z is set from R1 - 1; N, C and V keep their earlier values.
							ctx.Z = ctx.R1 - 1u == 0u;
							if (!ctx.Z)
							{
								Scheduler.Cycles += 22L;
								pc = 0x027E67F0u;
								break;
							}
							Scheduler.Cycles += 14L;
							ctx.R1 = Loads.Word(ctx.R0);
							ThumbFlow.Compare(ctx, ctx.R1, 0u);
							// When the word at R0 is zero, FUN_037FE2D8 is skipped, but control
							// still continues at 0x027E67D0.
							if (ctx.Z)
							{
								Scheduler.Cycles += 22L;
							}
							else
							{
								Scheduler.Cycles += 4L;
								Scheduler.Cycles += 4L;
								if (!ThumbFlow.Call(ctx, 0x027E67D0u, Funcs.FUN_037FE2D8))
								{
									return;
								}
							}
							pc = 0x027E67D0u;
							break;
						}
						case 0x027E67D0u:
						{
							Scheduler.Cycles += 46L;
							ctx.R0 = Loads.Word(0x027E6840u);
							ctx.R1 = 203u;
							ctx.R12 = 3u;
							ctx.R3 = Loads.Word(0x027E6844u);
							ctx.R2 = ctx.R1 + 60u;
							// The word 3 is stored at R13 beside R0 to R3, and R2 is 203 + 60 =
							// 263.
							NDS.Write32(ctx.R13, ctx.R12);
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E67ECu, Funcs.FUN_037FE138))
							{
								return;
							}
							pc = 0x027E67ECu;
							break;
						}
						case 0x027E67ECu:
						{
							Scheduler.Cycles += 4L;
							Scheduler.Cycles += 22L;
							// Joins the common exit.
							pc = 0x027E6834u;
							break;
						}
						case 0x027E67F0u:
						{
							Scheduler.Cycles += 8L;
							ThumbFlow.Compare(ctx, ctx.R1, 2u);
							if (!ctx.Z)
							{
								Scheduler.Cycles += 22L;
								pc = 0x027E6834u;
								break;
							}
							Scheduler.Cycles += 36L;
							ctx.R1 = 0u;
							NDS.Write32(ctx.R4 + 28u, ctx.R1);
							ctx.R1 = Loads.Word(ctx.R0);
							ThumbFlow.Compare(ctx, ctx.R1, 0u);
							if (ctx.Z)
							{
								Scheduler.Cycles += 22L;
							}
							else
							{
								Scheduler.Cycles += 4L;
								Scheduler.Cycles += 4L;
								if (!ThumbFlow.Call(ctx, 0x027E6810u, Funcs.FUN_037FE2D8))
								{
									return;
								}
							}
							pc = 0x027E6810u;
							break;
						}
						case 0x027E6810u:
						{
							Scheduler.Cycles += 46L;
							ctx.R0 = Loads.Word(0x027E6840u);
							ctx.R2 = 1u;
							ctx.R1 = 200u;
							ctx.R3 = Loads.Word(0x027E6848u);
							NDS.Write32(ctx.R13, ctx.R2);
							// R2 again becomes 263 (200 + 63), with the word 1 stored at R13 this
							// time.
							ctx.R2 = ctx.R1 + 63u;
							Scheduler.Cycles += 4L;
							if (!ThumbFlow.Call(ctx, 0x027E682Cu, Funcs.FUN_037FE138))
							{
								return;
							}
							pc = 0x027E682Cu;
							break;
						}
						case 0x027E682Cu:
						{
							Scheduler.Cycles += 22L;
							ctx.R0 = 0u;
							NDS.Write32(ctx.R4 + 216u, ctx.R0);
							pc = 0x027E6834u;
							break;
						}
						case 0x027E6834u:
						{
							Scheduler.Cycles += 10L;
							uint[] saved = ThumbFlow.Pop(ctx, 4);
							ctx.R2 = saved[0];
							ctx.R3 = saved[1];
							ctx.R4 = saved[2];
							ctx.R14 = saved[3];
							uint returnTarget = ctx.R14;
							ThumbFlow.AddJumpCycles(returnTarget);
							uint masked = returnTarget & 0xFFFFFFFEu;
							// The popped R14 is checked against four internal cases before Leave.
							if (masked != callerReturn && (masked == 0x027E67D0u || masked == 0x027E67F0u || masked == 0x027E6810u || masked == 0x027E6834u))
							{
								pc = masked;
								break;
							}
							// The guarded range runs from 0x027E67A6 through 0x027E683B.
							ThumbFlow.Leave(ctx, returnTarget, callerReturn, "FUN_027E67A4", 0x027E6838u, 0x027E67A6u, 150u);
							return;
						}
					}
				}
			}
		}
	}
}
