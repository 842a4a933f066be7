/*
 * Two Thumb routines run in C# against a shared RecompContext, with each instruction's register,
 * flag, memory and cycle effects spelled out. Both follow one path: save r4 and the return
 * address, call FUN_020A532C with the caller's r0, build a 16-byte stack block from that result
 * and the original argument, pass the block to FUN_02032D04, set r4 to 1 only if that call
 * returned 1 (else 0), hand r4 to a final callee, and return 0. Each routine is split into stages,
 * so a pending resume address can re-enter just after one of its calls. Each call is bracketed by
 * PushActiveCall/PopActiveCall so that an unwind can stop there or leave the routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
	public static unsafe partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>Entrypoint: FUN_02039ff4</summary>
			public static void FUN_02039FF4(RecompContext ctx)
			{
				NoteEntry(0x02039FF4u);
				// Return address with the Thumb bit cleared; the epilogue compares the popped PC
				// with it to tell a plain return to the caller from any other target.
				uint post_lr = ctx.R14 & 0xFFFFFFFEu;
				int stage = 0;
				// The first matching resume address picks the stage. Stages 1, 2 and 4 start just
				// after the matching call, and stage 3 starts at the r4 test before the last call;
				// each `if (stage <= n)` block below is skipped when stage is higher.
				if (HasPendingResume)
				{
					if (TakePendingResume(0x02039FFEu))
						stage = 1; // resume after call at 0x02039ffe
					else if (TakePendingResume(0x0203A012u))
						stage = 2; // resume after call at 0x0203a012
					else if (TakePendingResume(0x0203A018u))
						stage = 3; // resume at 0x0203a018
					else if (TakePendingResume(0x0203A01Eu))
						stage = 4; // resume after call at 0x0203a01e
				}
				if (stage == 0)
				{
					// Stage 0 is a fresh entry: charge the instruction fetch, record the block,
					// and service due scheduler events before touching memory.
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02039FE0u, 5, true);
					NoteBlock(ctx, 0x02039FF4u);
					if (Scheduler.Cycles >= Scheduler.NextEvent)
						HandleEvents(ctx, 0x02039FF4u);
					// PUSH {r4,lr}
					uint t000_0 = ctx.R13;
					// r4 goes to SP-8 and lr to SP-4, the same order the epilogue reads them back;
					// the cycle count is then lowered by SequentialSaving for the two-word burst.
					uint t000_1 = t000_0 - 8u;
					Memory.Write32(t000_1, ctx.R4);
					Memory.Write32(t000_1 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(t000_1, 2, true);
					ctx.R13 = t000_0 - 8u;
					// SUB SP,#0x10
					ctx.R13 = ctx.R13 - 16u;
					// CMP r0,#0x0
					uint t008_0 = ctx.R0;
					// CMP with #0 is done as an add of zero, so N and Z reflect r0; r4 then keeps
					// the argument across the call.
					uint t008_1 = 0x0u;
					uint t008_2 = t008_0 + t008_1;
					ctx.N = (int)t008_2 < 0;
					ctx.Z = t008_2 == 0u;
					ctx.C = t008_2 < t008_0;
					ctx.V = (int)((t008_0 ^ t008_2) & (t008_1 ^ t008_2)) < 0;
					// MOV r4,r0
					ctx.R4 = ctx.R0;
					// BL FUN_020a532c
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
					// Return address 0x02039FFE with bit 0 set for Thumb state: 0x02039FFE | 1 =
					// 0x02039FFF.
					ctx.R14 = 0x2039FFFu;
					PushActiveCall(0x02039FFEu);
					Funcs.FUN_020A532C(ctx);
					PopActiveCall();
					// If the callee started an unwind that does not resume here, leave at once
					// without running the rest.
					if (IsUnwinding && !TryResumeAt(0x02039FFEu))
						return;
				}
				if (stage <= 1)
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x2039FE0u, 1, true) + CPUTiming.FetchCycles(0x203A000u, 9, true);
					// Fills the 16-byte block: [SP] and [SP+8] hold FUN_020A532C's result, and
					// [SP+4] and [SP+12] hold the original argument; r0 becomes SP through an add
					// of zero, and r1 is 0 for FUN_02032D04.
					ctx.R1 = ctx.R13;
					Memory.Write32(ctx.R13 + 8, ctx.R0);
					Memory.Write32(ctx.R13, ctx.R0);
					uint t020_0 = ctx.R1;
					uint t020_1 = 0x0u;
					uint t020_2 = t020_0 + t020_1;
					ctx.C = t020_2 < t020_0;
					ctx.V = (int)((t020_0 ^ t020_2) & (t020_1 ^ t020_2)) < 0;
					ctx.R0 = t020_2;
					ctx.R1 = 0x0u;
					// STR r4,[SP,#0xc]
					Memory.Write32(ctx.R13 + 12, ctx.R4);
					// STR r4,[SP,#0x4]
					Memory.Write32(ctx.R13 + 4, ctx.R4);
					// r4 is cleared here, so it stays 0 unless the next result is exactly 1.
					uint t026_0 = 0x0u;
					ctx.N = (int)t026_0 < 0;
					ctx.Z = t026_0 == 0u;
					ctx.R4 = t026_0;
					// BL FUN_02032d04
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
					ctx.R14 = 0x203A013u;
					PushActiveCall(0x0203A012u);
					Funcs.FUN_02032D04(ctx);
					PopActiveCall();
					if (IsUnwinding && !TryResumeAt(0x0203A012u))
						return;
				}
				if (stage <= 2)
				{
					// SUBS r0,r0,#0x1
					Scheduler.Cycles += CPUTiming.FetchCycles(0x203A000u, 2, true);
					// Only Z is updated. Example: a result of 1 gives 0, Z is set, and r4 becomes
					// 1; a result of 0 gives 0xFFFFFFFF, Z is clear, and the branch leaves r4 at
					// 0.
					uint t040_0 = ctx.R0 - 1u;
					ctx.Z = t040_0 == 0u;
					if (!ctx.Z)
						Scheduler.Cycles += CPUTiming.JumpCycles(0x203A018u, true);
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x203A000u, 1, true);
						// MOV r4,#0x1
						ctx.R4 = 0x1u;
					}
				}
				// The loop repeats only when the popped return address lands back on 0x0203A018,
				// which re-enters at stage 3.
				while (true)
				{
					if (stage <= 3)
					{
						// r0 = r4 (0 or 1) is the argument to FUN_0205D63C.
						Scheduler.Cycles += CPUTiming.FetchCycles(0x203A000u, 3, true);
						uint t048_0 = ctx.R4;
						uint t048_1 = 0x0u;
						uint t048_2 = t048_0 + t048_1;
						ctx.N = (int)t048_2 < 0;
						ctx.Z = t048_2 == 0u;
						ctx.C = t048_2 < t048_0;
						ctx.V = (int)((t048_0 ^ t048_2) & (t048_1 ^ t048_2)) < 0;
						ctx.R0 = t048_2;
						// BL FUN_0205d63c
						Scheduler.Cycles += CPUTiming.JumpCycles(0x205D63Cu, true);
						ctx.R14 = 0x203A01Fu;
						PushActiveCall(0x0203A01Eu);
						Funcs.FUN_0205D63C(ctx);
						PopActiveCall();
						if (IsUnwinding && !TryResumeAt(0x0203A01Eu))
							return;
					}
					// MOV r0,#0x0
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203A000u, 1, true) + CPUTiming.FetchCycles(0x203A020u, 2, true);
					// r0 is set to 0 before the frame is unwound.
					uint t050_0 = 0x0u;
					ctx.N = (int)t050_0 < 0;
					ctx.Z = t050_0 == 0u;
					ctx.R0 = t050_0;
					// ADD SP,#0x10
					ctx.R13 = ctx.R13 + 16u;
					// POP {r4,PC}
					uint t054_0 = ctx.R13;
					uint t054_1 = t054_0;
					// Restores r4 and reads the saved return address from the frame pushed at
					// entry.
					ctx.R4 = Memory.Read32(t054_1);
					uint t054_2 = Memory.Read32(t054_1 + 4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(t054_1, 2, false);
					ctx.R13 = t054_0 + 8u;
					Scheduler.Cycles += CPUTiming.JumpCycles(t054_2, (t054_2 & 1u) != 0);
					// A popped address other than the caller's takes the non-return paths below.
					if ((t054_2 & ~1u) != post_lr)
					{
						if ((t054_2 & ~1u) == 0x0203A018u) // return into this routine
						{
							stage = 3;
							continue;
						}
						// Unsigned subtraction makes this a single range check. Targets 0x02039FF6
						// to 0x0203A023 inside the routine throw, e.g. 0x0203A000 - 0x02039FF6 =
						// 0xA < 46, while lower addresses wrap to huge values and fail the test.
						if ((t054_2 & ~1u) - 0x2039FF6u < 46)
							throw JumpError("FUN_02039FF4", 0x0203A022u, t054_2);
						// Any other target runs through IndirectJump, and TailJump then gets the
						// lr from before that jump together with post_lr.
						uint saved_lr = ctx.R14;
						IndirectJump(ctx, t054_2);
						TailJump(ctx, saved_lr, post_lr);
					}
					// CPSR bit 5 (Thumb state) is set from bit 0 of the return address, and the
					// 0xFF mask writes only the control byte.
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t054_2 & 1u) << 5), 0xFF);
					return;
				}
			}
			/// <summary>Entrypoint: FUN_0203a024</summary>
			public static void FUN_0203A024(RecompContext ctx)
			{
				// Same staged structure as FUN_02039FF4, with every address shifted by 0x30; the
				// final callee is FUN_0205D660 instead.
				NoteEntry(0x0203A024u);
				uint post_lr = ctx.R14 & 0xFFFFFFFEu;
				int stage = 0;
				if (HasPendingResume)
				{
					if (TakePendingResume(0x0203A02Eu))
						stage = 1; // resume after call at 0x0203a02e
					else if (TakePendingResume(0x0203A042u))
						stage = 2; // resume after call at 0x0203a042
					else if (TakePendingResume(0x0203A048u))
						stage = 3; // resume at 0x0203a048
					else if (TakePendingResume(0x0203A04Eu))
						stage = 4; // resume after call at 0x0203a04e
				}
				if (stage == 0)
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0203A020u, 5, true);
					NoteBlock(ctx, 0x0203A024u);
					if (Scheduler.Cycles >= Scheduler.NextEvent)
						HandleEvents(ctx, 0x0203A024u);
					// PUSH {r4,lr}
					uint t038_0 = ctx.R13;
					uint t038_1 = t038_0 - 8u;
					Memory.Write32(t038_1, ctx.R4);
					Memory.Write32(t038_1 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(t038_1, 2, true);
					ctx.R13 = t038_0 - 8u;
					// SUB SP,#0x10
					ctx.R13 = ctx.R13 - 16u;
					// CMP r0,#0x0
					uint t040_0 = ctx.R0;
					uint t040_1 = 0x0u;
					uint t040_2 = t040_0 + t040_1;
					ctx.N = (int)t040_2 < 0;
					ctx.Z = t040_2 == 0u;
					ctx.C = t040_2 < t040_0;
					ctx.V = (int)((t040_0 ^ t040_2) & (t040_1 ^ t040_2)) < 0;
					// MOV r4,r0
					ctx.R4 = ctx.R0;
					// BL FUN_020a532c
					Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
					// 0x0203A02E | 1 marks a Thumb return.
					ctx.R14 = 0x203A02Fu;
					PushActiveCall(0x0203A02Eu);
					Funcs.FUN_020A532C(ctx);
					PopActiveCall();
					if (IsUnwinding && !TryResumeAt(0x0203A02Eu))
						return;
				}
				if (stage <= 1)
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x203A020u, 9, true) + CPUTiming.FetchCycles(0x203A040u, 1, true);
					ctx.R1 = ctx.R13;
					Memory.Write32(ctx.R13 + 8, ctx.R0);
					Memory.Write32(ctx.R13, ctx.R0);
					uint t058_0 = ctx.R1;
					uint t058_1 = 0x0u;
					uint t058_2 = t058_0 + t058_1;
					ctx.C = t058_2 < t058_0;
					ctx.V = (int)((t058_0 ^ t058_2) & (t058_1 ^ t058_2)) < 0;
					ctx.R0 = t058_2;
					ctx.R1 = 0x0u;
					// STR r4,[SP,#0xc]
					Memory.Write32(ctx.R13 + 12, ctx.R4);
					// STR r4,[SP,#0x4]
					Memory.Write32(ctx.R13 + 4, ctx.R4);
					uint t05e_0 = 0x0u;
					ctx.N = (int)t05e_0 < 0;
					ctx.Z = t05e_0 == 0u;
					ctx.R4 = t05e_0;
					// BL FUN_02032d04
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
					ctx.R14 = 0x203A043u;
					PushActiveCall(0x0203A042u);
					Funcs.FUN_02032D04(ctx);
					PopActiveCall();
					if (IsUnwinding && !TryResumeAt(0x0203A042u))
						return;
				}
				if (stage <= 2)
				{
					// SUBS r0,r0,#0x1
					Scheduler.Cycles += CPUTiming.FetchCycles(0x203A040u, 2, true);
					// As before, r4 becomes 1 only when FUN_02032D04 returned exactly 1.
					uint t078_0 = ctx.R0 - 1u;
					ctx.Z = t078_0 == 0u;
					if (!ctx.Z)
						Scheduler.Cycles += CPUTiming.JumpCycles(0x203A048u, true);
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x203A040u, 1, true);
						// MOV r4,#0x1
						ctx.R4 = 0x1u;
					}
				}
				while (true)
				{
					if (stage <= 3)
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x203A040u, 3, true);
						uint t080_0 = ctx.R4;
						uint t080_1 = 0x0u;
						uint t080_2 = t080_0 + t080_1;
						ctx.N = (int)t080_2 < 0;
						ctx.Z = t080_2 == 0u;
						ctx.C = t080_2 < t080_0;
						ctx.V = (int)((t080_0 ^ t080_2) & (t080_1 ^ t080_2)) < 0;
						ctx.R0 = t080_2;
						// BL FUN_0205d660
						Scheduler.Cycles += CPUTiming.JumpCycles(0x205D660u, true);
						ctx.R14 = 0x203A04Fu;
						PushActiveCall(0x0203A04Eu);
						Funcs.FUN_0205D660(ctx);
						PopActiveCall();
						if (IsUnwinding && !TryResumeAt(0x0203A04Eu))
							return;
					}
					// MOV r0,#0x0
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203A040u, 3, true);
					uint t088_0 = 0x0u;
					ctx.N = (int)t088_0 < 0;
					ctx.Z = t088_0 == 0u;
					ctx.R0 = t088_0;
					// ADD SP,#0x10
					ctx.R13 = ctx.R13 + 16u;
					// POP {r4,PC}
					uint t08c_0 = ctx.R13;
					uint t08c_1 = t08c_0;
					ctx.R4 = Memory.Read32(t08c_1);
					uint t08c_2 = Memory.Read32(t08c_1 + 4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(t08c_1, 2, false);
					ctx.R13 = t08c_0 + 8u;
					Scheduler.Cycles += CPUTiming.JumpCycles(t08c_2, (t08c_2 & 1u) != 0);
					// A popped 0x0203A048 re-enters at stage 3, other targets inside 0x0203A026 to
					// 0x0203A053 throw, and the rest go through IndirectJump and TailJump.
					if ((t08c_2 & ~1u) != post_lr)
					{
						if ((t08c_2 & ~1u) == 0x0203A048u) // return into this routine
						{
							stage = 3;
							continue;
						}
						if ((t08c_2 & ~1u) - 0x203A026u < 46)
							throw JumpError("FUN_0203A024", 0x0203A052u, t08c_2);
						uint saved_lr = ctx.R14;
						IndirectJump(ctx, t08c_2);
						TailJump(ctx, saved_lr, post_lr);
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t08c_2 & 1u) << 5), 0xFF);
					return;
				}
			}
		}
	}
}
