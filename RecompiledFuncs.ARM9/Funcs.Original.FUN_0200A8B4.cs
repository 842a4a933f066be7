/*
 * Emulates a Thumb routine that saves r3-r5 and r14, calls FUN_02005F30, and then clears three
 * consecutive words starting at a fixed address. Between the second and third clears it calls
 * FUN_02005FE0 with r0 = 0xE and r1 set to a fixed value. The saved registers are restored in the
 * same order at the end, and the popped return target decides how control leaves. Pending resumes
 * re-enter just after either of the two calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_0200A8B4(RecompContext ctx)
			{
				Recomp.NoteEntry(33597620u);
				uint fn = ctx.R14 & 0xFFFFFFFE;

				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x0200A8BAu)) goto resume_1_0200A8BA;
					if (Recomp.TakePendingResume(0x0200A8CAu)) goto resume_2_0200A8CA;
				}

				Scheduler.Cycles += CPUTiming.FetchCycles(33597600u /* 0x0200A8A0 */, 3, true);

				Recomp.NoteBlock(ctx, 33597620u /* 0x0200A8B4 */);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33597620u /* 0x0200A8B4 */);
				// PUSH r3-r5,r14
				{
					// From sp-16 upward the slots hold r3, r4, r5 and r14. The final pop reads the
					// same four slots in this order and moves sp back up by 16.
					uint @__t38 = ctx.R13;
					uint @__t39 = @__t38 - 16u;
					Memory.Write32(@__t39, ctx.R3);
					Memory.Write32(@__t39 + 4u, ctx.R4);
					Memory.Write32(@__t39 + 8u, ctx.R5);
					Memory.Write32(@__t39 + 12u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(@__t39, 4, true);
					ctx.R13 = @__t38 - 16u;
				}

				Scheduler.Cycles += CPUTiming.JumpCycles(0x02005F30u, true);
				// BL FUN_02005f30
				ctx.R14 = 0x0200A8BBu;
				Recomp.PushActiveCall(0x0200A8BAu);
				Funcs.FUN_02005F30(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A8BAu)) return;
				resume_1_0200A8BA:

				Scheduler.Cycles += CPUTiming.FetchCycles(33597600u /* 0x0200A8A0 */, 3, true) + CPUTiming.FetchCycles(0x0200A8C0u, 5, true);

				// LDR r4, [DAT_0200a8d0]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8D0u);
				// r4 holds the base address and r5 holds zero for all three stores. The store at
				// offset 8 comes after FUN_02005FE0 returns, so it relies on r4 and r5 keeping
				// these values across that call.
				ctx.R4 = 0x021166A0u;

				// MOV r5, #0x0
				ctx.R5 = 0x0u;

				// STR r5, [r4]
				Memory.Write32(ctx.R4, ctx.R5);

				// LDR r1, [DAT_0200a8d4]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8D4u);
				ctx.R1 = 0x0200A8D9u;

				// MOV r0, #0xe
				{
					// MOV sets only N and Z, and both end clear for 0xE. C and V keep their
					// previous values.
					uint result = 0xEu;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.R0 = result;
				}

				// STR r5, [r4, #0x4]
				Memory.Write32(ctx.R4 + 4u, ctx.R5);

				Scheduler.Cycles += CPUTiming.JumpCycles(0x02005FE0u, true);
				// BL FUN_02005fe0
				ctx.R14 = 0x0200A8CBu;
				Recomp.PushActiveCall(0x0200A8CAu);
				Funcs.FUN_02005FE0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A8CAu)) return;
				resume_2_0200A8CA:

				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A8C0u, 2, true);

				// STR r5, [r4, #0x8]
				Memory.Write32(ctx.R4 + 8u, ctx.R5);

				uint @__t41;
				// POP r3-r5,r14
				// BX r14
				{
					uint @__t40 = ctx.R13;
					ctx.R3 = Memory.Read32(@__t40 + 0u);
					ctx.R4 = Memory.Read32(@__t40 + 4u);
					ctx.R5 = Memory.Read32(@__t40 + 8u);
					@__t41 = Memory.Read32(@__t40 + 12u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(@__t40, 4, false);
					ctx.R13 = @__t40 + 16u;
					Scheduler.Cycles += CPUTiming.JumpCycles(@__t41, (@__t41 & 1) != 0);
					uint @__t42 = @__t41 & ~1u;
					// There is no loop here. A target equal to fn returns normally, and one inside
					// the routine raises JumpError tagged with 0x0200A8CC. Any other target is
					// followed via IndirectJump, then TailJump with the saved r14 and fn.
					if (@__t42 != fn)
					{
						if (@__t42 >= 0x0200A8B6u && @__t42 <= 0x0200A8D7u)
							throw Recomp.JumpError("FUN_0200A8B4", 0x0200A8CCu, @__t41);
						uint @__olr = ctx.R14;
						Recomp.IndirectJump(ctx, @__t41);
						Recomp.TailJump(ctx, @__olr, fn);
					}
				}
				ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((@__t41 & 1u) << 5), 0xFF);
			}
		}
	}
}
