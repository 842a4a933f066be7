/*
 * Calls FUN_020C9EE4 with the incoming r0 and r1 = 0. If that call returns a signed value of at
 * least 1, it calls FUN_020C9F60 with the result minus one, the original r0 and r2 = 0. A result
 * of 0 or any negative value skips the second call. r4 and r5 are saved and restored around both
 * calls, and a resume label after each call lets an unwound chain re-enter there.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_02089428(RecompContext ctx)
			{
				Recomp.NoteEntry(0x02089428);
				// The return address with the Thumb bit cleared, which the pop loop compares
				// against.
				uint r14_target = ctx.R14 & ~1u;
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x02089434)) goto Block_2089434;
					if (Recomp.TakePendingResume(0x02089442)) goto Block_2089442;
				}
				Cycles += CPUTiming.FetchCycles(0x02089420, 6, true);
				Recomp.NoteBlock(ctx, 0x02089428);
				if (Cycles >= NextEvent)
					Recomp.HandleEvents(ctx, 0x02089428);
				// push {r3, r4, r5, r14}
				uint oldSP = ctx.R13;
				uint sp88 = oldSP - 16;
				Write32(sp88 + 0x0, ctx.R3);
				Write32(sp88 + 0x0 + 4, ctx.R4);
				Write32(sp88 + 0x0 + 8, ctx.R5);
				Write32(sp88 + 0x0 + 12, ctx.R14);
				Cycles -= CPUTiming.SequentialSaving(sp88, 4, true);
				ctx.R13 = oldSP - 16;
				// mov r1, #0
				ctx.R1 = 0;
				// adds r5, r0, r1
				{
					uint lhs = ctx.R0;
					uint rhs = 0;
					uint result = lhs + rhs;
					// Only C and V are set here because the movs that follows overwrites N and Z,
					// and adding zero leaves both C and V false.
					ctx.C = result < lhs;
					ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
					ctx.R5 = result;
				}
				// movs r4, r1
				ctx.R4 = ctx.R1;
				ctx.N = (int)ctx.R4 < 0;
				ctx.Z = ctx.R4 == 0;
				// bl 0x020c9ee4
				Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
				ctx.R14 = 0x02089435;
				Recomp.PushActiveCall(0x02089434);
				Funcs.FUN_020C9EE4(ctx);
				Recomp.PopActiveCall();
				// Pass the unwind up unless it resumes at this call's return point.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089434)) return;
				Block_2089434:
				// cmp r0, #1
				Cycles += CPUTiming.FetchCycles(0x02089420, 2, true);
				{
					uint lhs = ctx.R0;
					uint rhs = 1;
					uint result = lhs - rhs;
					ctx.N = (int)result < 0;
					ctx.Z = result == 0;
					ctx.C = lhs >= rhs;
					ctx.V = ((int)(lhs ^ rhs) & (int)(lhs ^ result)) < 0;
				}
				// This is blt, a signed "less than 1" test. A result of 0 gives N set and V clear,
				// so the second call is skipped, while a result of 3 passes r0 = 2 onward.
				if (ctx.N != ctx.V)
				{
					Cycles += CPUTiming.JumpCycles(0x02089442, true);
				}
				else
				{
					Cycles += CPUTiming.FetchCycles(0x02089420, 4, true) + CPUTiming.FetchCycles(0x02089440, 1, true);
					// sub r0, r0, #1
					ctx.R0 = ctx.R0 - 1;
					// mov r1, r5
					ctx.R1 = ctx.R5;
					// adds r2, r4, #0
					{
						uint lhs = ctx.R4;
						uint rhs = 0;
						uint result = lhs + rhs;
						ctx.N = (int)result < 0;
						ctx.Z = result == 0;
						ctx.C = result < lhs;
						ctx.V = ((int)(lhs ^ result) & (int)(rhs ^ result)) < 0;
						ctx.R2 = result;
					}
					// bl 0x020c9f60
					Cycles += CPUTiming.JumpCycles(0x020C9F60, true);
					// Bit 0 is set so the return stays in Thumb state, and Block_2089442 is both
					// the return point and this call's resume label.
					ctx.R14 = 0x02089443;
					Recomp.PushActiveCall(0x02089442);
					Funcs.FUN_020C9F60(ctx);
					Recomp.PopActiveCall();
					if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02089442)) return;
				}
				Block_2089442:
				uint r0;
				// The loop repeats only when the popped address is this pop block itself, which
				// runs the pop again from the new SP.
				while (true)
				{
					Cycles += 1 + CPUTiming.FetchCycles(0x02089440, 1, true);
					// pop {r3, r4, r5, pc}
					uint esp = ctx.R13;
					ctx.R3 = Read32(esp);
					ctx.R4 = Read32(esp + 0x4);
					ctx.R5 = Read32(esp + 0x8);
					r0 = Read32(esp + 0xC);
					Cycles -= CPUTiming.SequentialSaving(esp, 4, false);
					ctx.R13 = esp + 16;
					Cycles += CPUTiming.JumpCycles(r0, (r0 & 1) != 0);
					if ((r0 & ~1u) != r14_target)
					{
						if ((r0 & ~1u) == 0x02089442u)
							continue;
						// Addresses from 0x0208942A to 0x02089443 (26 bytes) are inside this
						// function with no resumable label, so a jump there throws.
						if ((r0 & ~1u) - 0x0208942Au < 26)
							throw Recomp.JumpError("FUN_02089428", 0x02089442, r0);
						uint target_3 = ctx.R14;
						Recomp.IndirectJump(ctx, r0);
						Recomp.TailJump(ctx, target_3, r14_target);
					}
					break;
				}
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r0 & 1) << 5), 0xFF);
			}
		}
	}
}
