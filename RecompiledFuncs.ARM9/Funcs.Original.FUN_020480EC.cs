/*
 * Runs one ARM Thumb routine against the register context ctx and adds its cost to
 * Scheduler.Cycles as it goes. The prologue saves R0–R3, then R3–R7 and R14, on the emulated stack
 * and reserves a 16-byte local buffer. The routine then branches on the incoming R1. When R1 is
 * zero, it fills the buffer twice through FUN_0203C8C0 and FUN_020760B4 and passes the difference
 * of the two results on. Otherwise it compares three halfword fields of two records passed on the
 * caller's stack. Both branches end in a shared tail that leaves 1 in R0 when FUN_0203C2F8 returns
 * 2, and 0 otherwise.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp.ARM9;
using CPU = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Inputs live in ctx. R0 points to a structure whose halfwords at +20, +30 and +34 are
		/// read. R1 selects the branch, R3 is passed on as a second value, and two more arguments
		/// sit on the caller's stack. The result is left in R0, and control leaves through the
		/// saved R14 popped in the epilogue.
		/// </summary>
		public static void FUN_020480EC(LibRecomp.RecompContext ctx)
		{
			// Records entry at the routine's own address, 33849580.
			Recomp.NoteEntry(33849580u);
			// Caller's return address with the Thumb bit cleared. The epilogue compares the popped
			// target against it to tell a plain return from a jump to some other address.
			uint r12_221 = ctx.R14 & 0xfffffffeu;
			// Each address tested below is a call site that is also passed to PushActiveCall, and
			// the first one TakePendingResume accepts picks the label to continue from. That skips
			// the prologue and the entry cycle charge, so the stack frame and registers must
			// already be as they were when that call was made.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33849600u))
					goto resume_0x020480E0;
				if (Recomp.TakePendingResume(33849616u))
					goto resume_0x020480F0;
				if (Recomp.TakePendingResume(33849622u))
					goto resume_0x020480F6;
				if (Recomp.TakePendingResume(33849632u))
					goto resume_0x02048100;
				if (Recomp.TakePendingResume(33849638u))
					goto resume_0x02048106;
				if (Recomp.TakePendingResume(33849648u))
					goto resume_0x02048110;
				if (Recomp.TakePendingResume(33849654u))
					goto resume_0x02048116;
				if (Recomp.TakePendingResume(33849660u))
					goto resume_0x0204811C;
				if (Recomp.TakePendingResume(33849668u))
					goto resume_0x02048124;
				if (Recomp.TakePendingResume(33849676u))
					goto resume_0x0204812C;
				if (Recomp.TakePendingResume(33849684u))
					goto resume_0x02048134;
				if (Recomp.TakePendingResume(33849694u))
					goto resume_0x0204813E;
				if (Recomp.TakePendingResume(33849698u))
					goto resume_0x02048142;
				if (Recomp.TakePendingResume(33849700u))
					goto resume_0x02048144;
				if (Recomp.TakePendingResume(33849710u))
					goto resume_0x0204814E;
				if (Recomp.TakePendingResume(33849720u))
					goto resume_0x02048158;
				if (Recomp.TakePendingResume(33849736u))
					goto resume_0x02048168;
				if (Recomp.TakePendingResume(33849744u))
					goto resume_0x02048170;
				if (Recomp.TakePendingResume(33849750u))
					goto resume_0x02048176;
				if (Recomp.TakePendingResume(33849758u))
					goto resume_0x0204817E;
				if (Recomp.TakePendingResume(33849764u))
					goto resume_0x02048184;
				if (Recomp.TakePendingResume(33849770u))
					goto resume_0x0204818A;
				if (Recomp.TakePendingResume(33849786u))
					goto resume_0x0204819A;
				if (Recomp.TakePendingResume(33849794u))
					goto resume_0x020481A2;
				if (Recomp.TakePendingResume(33849800u))
					goto resume_0x020481A8;
				if (Recomp.TakePendingResume(33849808u))
					goto resume_0x020481B0;
				if (Recomp.TakePendingResume(33849814u))
					goto resume_0x020481B6;
				if (Recomp.TakePendingResume(33849820u))
					goto resume_0x020481BC;
				if (Recomp.TakePendingResume(33849832u))
					goto resume_0x020481C8;
				if (Recomp.TakePendingResume(33849838u))
					goto resume_0x020481CE;
				if (Recomp.TakePendingResume(33849846u))
					goto resume_0x020481D6;
				if (Recomp.TakePendingResume(33849854u))
					goto resume_0x020481DE;
				if (Recomp.TakePendingResume(33849860u))
					goto resume_0x020481E4;
				if (Recomp.TakePendingResume(33849868u))
					goto resume_0x020481EC;
				if (Recomp.TakePendingResume(33849874u))
					goto resume_0x020481F2;
				if (Recomp.TakePendingResume(33849880u))
					goto resume_0x020481F8;
				if (Recomp.TakePendingResume(33849884u))
					goto resume_0x020481FC;
				if (Recomp.TakePendingResume(33849890u))
					goto resume_0x02048202;
				if (Recomp.TakePendingResume(33849894u))
					goto resume_0x02048206;
				if (Recomp.TakePendingResume(33849904u))
					goto resume_0x02048210;
				if (Recomp.TakePendingResume(33849908u))
					goto resume_0x02048214;
				if (Recomp.TakePendingResume(33849914u))
					goto resume_0x0204821A;
				if (Recomp.TakePendingResume(33849916u))
					goto resume_0x0204821C;
			}
			// Charges the first block's 10 instruction fetches. Pending events are checked only
			// here at entry, not between the later calls.
			Scheduler.Cycles += CPU.FetchCycles(33849568u, 10, true);
			Recomp.NoteBlock(ctx, 33849580u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 33849580u);
			// First push: the four argument registers go just below the incoming SP, 16 bytes in
			// all.
			uint r12_222 = ctx.R13;
			uint r1_245 = r12_222 - 16u;
			Memory.Write32(r1_245, ctx.R0);
			Memory.Write32(r1_245 + 4u, ctx.R1);
			Memory.Write32(r1_245 + 8u, ctx.R2);
			Memory.Write32(r1_245 + 12u, ctx.R3);
			// The sequential-access saving for the four-word burst is taken back off the count.
			Scheduler.Cycles -= CPU.SequentialSaving(r1_245, 4, true);
			ctx.R13 = r12_222 - 16u;
			uint r12_224 = ctx.R13;
			uint r0_350 = r12_224 - 24u;
			Memory.Write32(r0_350, ctx.R3);
			Memory.Write32(r0_350 + 4u, ctx.R4);
			Memory.Write32(r0_350 + 8u, ctx.R5);
			Memory.Write32(r0_350 + 12u, ctx.R6);
			Memory.Write32(r0_350 + 16u, ctx.R7);
			Memory.Write32(r0_350 + 20u, ctx.R14);
			Scheduler.Cycles -= CPU.SequentialSaving(r0_350, 6, true);
			ctx.R13 = r12_224 - 24u;
			// Reserves the 16-byte local buffer that R5 points to on the R1 == 0 branch.
			ctx.R13 = ctx.R13 - 16u;
			// The cost of reading the constant word at 33849928 is charged, and its value is
			// written into R0 directly.
			Scheduler.Cycles += CPU.ReadWordCycles(33849928u);
			ctx.R0 = 592167179u;
			// Keeps the incoming R1 in R6 across the first call for the branch test after it.
			ctx.R6 = ctx.R1;
			uint r3_12 = ctx.R3;
			uint imm_4_2 = 0u;
			// Adding zero copies R3 into R7 and sets N and Z from it. C and V always come out
			// false because adding zero can neither carry nor overflow. The same pattern recurs
			// for every register copy below.
			uint r7_1 = r3_12 + imm_4_2;
			ctx.N = (int)r7_1 < 0;
			ctx.Z = r7_1 == 0u;
			ctx.C = r7_1 < r3_12;
			ctx.V = (int)((r3_12 ^ r7_1) & (imm_4_2 ^ r7_1)) < 0;
			ctx.R7 = r7_1;
			// R5 and R4 take the two caller stack arguments. Only the R1 != 0 branch still uses
			// them as record pointers.
			ctx.R5 = Loads.Word(ctx.R13 + 56u);
			ctx.R4 = Loads.Word(ctx.R13 + 60u);
			// Call pattern used throughout: charge the jump, set R14 to the return site with bit 0
			// set (33849600 + 1 = 33849601 marks Thumb), bracket the call on the active-call
			// stack, and return at once if unwinding is in progress and TryResumeAt declines this
			// site.
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849601u;
			Recomp.PushActiveCall(33849600u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849600u))
				return;
		resume_0x020480E0:
			Scheduler.Cycles += CPU.FetchCycles(33849600u, 2, true);
			// Compares the saved R1 with 0. Any nonzero value jumps to the record-comparison
			// branch at 33849700.
			uint r0_352 = ctx.R6;
			uint imm_1_2 = 0u;
			uint r16 = r0_352 - imm_1_2;
			ctx.Z = r16 == 0u;
			ctx.C = r0_352 >= imm_1_2;
			ctx.V = (int)((r0_352 ^ imm_1_2) & (r0_352 ^ r16)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849700u, true);
				goto resume_0x02048144;
			}
			Scheduler.Cycles += CPU.FetchCycles(33849600u, 6, true);
			// Reads the halfword at +20 of the structure whose pointer is saved at SP+40, and
			// calls FUN_0203C8C0 with the local buffer in R0 and that halfword in R1.
			ctx.R1 = Loads.Word(ctx.R13 + 40u);
			ctx.R5 = ctx.R13;
			ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
			uint r2_81 = ctx.R5;
			uint imm_2_4 = 0u;
			uint r0_353 = r2_81 + imm_2_4;
			ctx.N = (int)r0_353 < 0;
			ctx.Z = r0_353 == 0u;
			ctx.C = r0_353 < r2_81;
			ctx.V = (int)((r2_81 ^ r0_353) & (imm_2_4 ^ r0_353)) < 0;
			ctx.R0 = r0_353;
			Scheduler.Cycles += CPU.JumpCycles(33802432u, true);
			ctx.R14 = 33849617u;
			Recomp.PushActiveCall(33849616u);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849616u))
				return;
		resume_0x020480F0:
			Scheduler.Cycles += CPU.FetchCycles(33849600u, 3, true);
			uint r2_82 = ctx.R5;
			uint imm_3_4 = 0u;
			uint r0_355 = r2_82 + imm_3_4;
			ctx.N = (int)r0_355 < 0;
			ctx.Z = r0_355 == 0u;
			ctx.C = r0_355 < r2_82;
			ctx.V = (int)((r2_82 ^ r0_355) & (imm_3_4 ^ r0_355)) < 0;
			ctx.R0 = r0_355;
			Scheduler.Cycles += CPU.JumpCycles(34037940u, true);
			ctx.R14 = 33849623u;
			Recomp.PushActiveCall(33849622u);
			Funcs.FUN_020760B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849622u))
				return;
		resume_0x020480F6:
			Scheduler.Cycles += CPU.FetchCycles(33849600u, 5, true);
			// Refills the buffer, this time passing R7 (the incoming R3) as the second argument to
			// FUN_0203C8C0.
			ctx.R4 = ctx.R0;
			ctx.R0 = ctx.R5;
			uint r2_85 = ctx.R7;
			uint imm_4_5 = 0u;
			uint r0_357 = r2_85 + imm_4_5;
			ctx.N = (int)r0_357 < 0;
			ctx.Z = r0_357 == 0u;
			ctx.C = r0_357 < r2_85;
			ctx.V = (int)((r2_85 ^ r0_357) & (imm_4_5 ^ r0_357)) < 0;
			ctx.R1 = r0_357;
			Scheduler.Cycles += CPU.JumpCycles(33802432u, true);
			ctx.R14 = 33849633u;
			Recomp.PushActiveCall(33849632u);
			Funcs.FUN_0203C8C0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849632u))
				return;
		resume_0x02048100:
			Scheduler.Cycles += CPU.FetchCycles(33849632u, 3, true);
			// Calls FUN_020760B4 on the buffer a second time.
			uint r2_88 = ctx.R5;
			uint imm_3_5 = 0u;
			uint r0_359 = r2_88 + imm_3_5;
			ctx.N = (int)r0_359 < 0;
			ctx.Z = r0_359 == 0u;
			ctx.C = r0_359 < r2_88;
			ctx.V = (int)((r2_88 ^ r0_359) & (imm_3_5 ^ r0_359)) < 0;
			ctx.R0 = r0_359;
			Scheduler.Cycles += CPU.JumpCycles(34037940u, true);
			ctx.R14 = 33849639u;
			Recomp.PushActiveCall(33849638u);
			Funcs.FUN_020760B4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849638u))
				return;
		resume_0x02048106:
			Scheduler.Cycles += CPU.FetchCycles(33849632u, 4, true);
			// R4 becomes the second result minus the first, wrapping at 32 bits. R1 is first set
			// to the value used when this difference is not positive.
			ctx.R4 = ctx.R0 - ctx.R4;
			Scheduler.Cycles += CPU.ReadWordCycles(33849932u);
			ctx.R1 = 34598270u;
			uint r4_203 = ctx.R4;
			uint imm_0_19 = 0u;
			uint r0_361 = r4_203 - imm_0_19;
			ctx.N = (int)r0_361 < 0;
			ctx.Z = r0_361 == 0u;
			ctx.C = r4_203 >= imm_0_19;
			ctx.V = (int)((r4_203 ^ imm_0_19) & (r4_203 ^ r0_361)) < 0;
			// Signed test for R4 <= 0 (Z set, or N != V). For example, results 10 then 7 give R4 =
			// 0xFFFFFFFD, so N is set, V is clear, and R1 stays 34598270. A positive difference
			// switches R1 to 34598282.
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849648u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849632u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849936u);
				ctx.R1 = 34598282u;
			}
		resume_0x02048110:
			Scheduler.Cycles += CPU.FetchCycles(33849632u, 3, true);
			// Calls FUN_02025A28 with 4 in R0 and the value just chosen in R1.
			uint imm_0_20 = 4u;
			ctx.N = (int)imm_0_20 < 0;
			ctx.Z = imm_0_20 == 0u;
			ctx.R0 = imm_0_20;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849655u;
			Recomp.PushActiveCall(33849654u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849654u))
				return;
		resume_0x02048116:
			Scheduler.Cycles += CPU.FetchCycles(33849632u, 3, true);
			// Passes the difference in R4 to FUN_0200DFB8.
			uint r0_363 = ctx.R4;
			uint imm_3_6 = 0u;
			uint r16_1 = r0_363 + imm_3_6;
			ctx.N = (int)r16_1 < 0;
			ctx.Z = r16_1 == 0u;
			ctx.C = r16_1 < r0_363;
			ctx.V = (int)((r0_363 ^ r16_1) & (imm_3_6 ^ r16_1)) < 0;
			ctx.R0 = r16_1;
			Scheduler.Cycles += CPU.JumpCycles(33611704u, true);
			ctx.R14 = 33849661u;
			Recomp.PushActiveCall(33849660u);
			Funcs.FUN_0200DFB8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849660u))
				return;
		resume_0x0204811C:
			Scheduler.Cycles += CPU.FetchCycles(33849632u, 2, true) + CPU.FetchCycles(33849664u, 2, true);
			// Moves FUN_0200DFB8's result into R1 and calls FUN_0203D064 with R0 = 3. Loading 3
			// overwrites the N and Z set by the copy.
			uint r0_365 = ctx.R0;
			uint imm_5_34 = 0u;
			uint r17 = r0_365 + imm_5_34;
			ctx.C = r17 < r0_365;
			ctx.V = (int)((r0_365 ^ r17) & (imm_5_34 ^ r17)) < 0;
			ctx.R1 = r17;
			uint imm_3_7 = 3u;
			ctx.N = (int)imm_3_7 < 0;
			ctx.Z = imm_3_7 == 0u;
			ctx.R0 = imm_3_7;
			Scheduler.Cycles += CPU.JumpCycles(33804388u, true);
			ctx.R14 = 33849669u;
			Recomp.PushActiveCall(33849668u);
			Funcs.FUN_0203D064(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849668u))
				return;
		resume_0x02048124:
			Scheduler.Cycles += CPU.FetchCycles(33849664u, 4, true);
			// Calls FUN_02086C98 with the saved structure pointer in R0 and the incoming R3 in R1.
			ctx.R0 = Loads.Word(ctx.R13 + 40u);
			uint r2_100 = ctx.R7;
			uint imm_6_21 = 0u;
			uint r18 = r2_100 + imm_6_21;
			ctx.N = (int)r18 < 0;
			ctx.Z = r18 == 0u;
			ctx.C = r18 < r2_100;
			ctx.V = (int)((r2_100 ^ r18) & (imm_6_21 ^ r18)) < 0;
			ctx.R1 = r18;
			Scheduler.Cycles += CPU.JumpCycles(34106520u, true);
			ctx.R14 = 33849677u;
			Recomp.PushActiveCall(33849676u);
			Funcs.FUN_02086C98(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849676u))
				return;
		resume_0x0204812C:
			Scheduler.Cycles += CPU.FetchCycles(33849664u, 4, true);
			// Keeps FUN_02086C98's result in R4 before R0 is reloaded with a constant for
			// FUN_0203C0D8.
			uint r0_367 = ctx.R0;
			uint imm_0_21 = 0u;
			uint r19 = r0_367 + imm_0_21;
			ctx.N = (int)r19 < 0;
			ctx.Z = r19 == 0u;
			ctx.C = r19 < r0_367;
			ctx.V = (int)((r0_367 ^ r19) & (imm_0_21 ^ r19)) < 0;
			ctx.R4 = r19;
			Scheduler.Cycles += CPU.ReadWordCycles(33849940u);
			ctx.R0 = 1981124394u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849685u;
			Recomp.PushActiveCall(33849684u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849684u))
				return;
		resume_0x02048134:
			Scheduler.Cycles += CPU.FetchCycles(33849664u, 2, true);
			// When FUN_02086C98 returned 0, the second FUN_0203C0D8 call with its own constant is
			// skipped.
			uint r4_210 = ctx.R4;
			uint imm_0_22 = 0u;
			uint r0_369 = r4_210 - imm_0_22;
			ctx.N = (int)r0_369 < 0;
			ctx.Z = r0_369 == 0u;
			ctx.C = r4_210 >= imm_0_22;
			ctx.V = (int)((r4_210 ^ imm_0_22) & (r4_210 ^ r0_369)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849694u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849664u, 3, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849944u);
				ctx.R0 = 3281922069u;
				Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
				ctx.R14 = 33849695u;
				Recomp.PushActiveCall(33849694u);
				Funcs.FUN_0203C0D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849694u))
					return;
			}
		// Calls FUN_0204578C, then jumps to the shared tail at 33849880. The tail begins with
		// another FUN_0204578C call, so this branch makes that call twice in a row.
		resume_0x0204813E:
			Scheduler.Cycles += CPU.FetchCycles(33849664u, 1, true) + CPU.FetchCycles(33849696u, 1, true);
			Scheduler.Cycles += CPU.JumpCycles(33838988u, true);
			ctx.R14 = 33849699u;
			Recomp.PushActiveCall(33849698u);
			Funcs.FUN_0204578C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849698u))
				return;
		resume_0x02048142:
			Scheduler.Cycles += CPU.FetchCycles(33849696u, 1, true);
			Scheduler.Cycles += CPU.JumpCycles(33849880u, true);
			goto resume_0x020481F8;
		resume_0x02048144:
			Scheduler.Cycles += CPU.FetchCycles(33849696u, 5, true);
			ctx.R1 = Loads.Word(ctx.R13 + 40u);
			uint imm_4_12 = 5u;
			ctx.N = (int)imm_4_12 < 0;
			ctx.Z = imm_4_12 == 0u;
			ctx.R0 = imm_4_12;
			ctx.R1 = Loads.Halfword(ctx.R1 + 30u);
			Scheduler.Cycles += CPU.JumpCycles(33708648u, true);
			ctx.R14 = 33849711u;
			Recomp.PushActiveCall(33849710u);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849710u))
				return;
		resume_0x0204814E:
			Scheduler.Cycles += CPU.FetchCycles(33849696u, 5, true);
			// Same call with 6 and the halfword at +34.
			ctx.R1 = Loads.Word(ctx.R13 + 40u);
			uint imm_6_22 = 6u;
			ctx.N = (int)imm_6_22 < 0;
			ctx.Z = imm_6_22 == 0u;
			ctx.R0 = imm_6_22;
			ctx.R1 = Loads.Halfword(ctx.R1 + 34u);
			Scheduler.Cycles += CPU.JumpCycles(33708648u, true);
			ctx.R14 = 33849721u;
			Recomp.PushActiveCall(33849720u);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849720u))
				return;
		resume_0x02048158:
			Scheduler.Cycles += CPU.FetchCycles(33849696u, 4, true);
			// Compares the halfword at +10 of the R5 record (R0) with the one in the R4 record
			// (R1). When they are equal, the output for this field is skipped and the code moves
			// on to field +14.
			ctx.R1 = Loads.Halfword(ctx.R4 + 10u);
			ctx.R0 = Loads.Halfword(ctx.R5 + 10u);
			uint r0_371 = ctx.R0 - ctx.R1;
			ctx.Z = r0_371 == 0u;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849770u, true);
				goto resume_0x0204818A;
			}
			// Reuses R6 as a flag set to 1 only when R5's field is below R4's, compared unsigned.
			// For example, fields 3 and 8 give 3 >= 8 false, so R6 = 1.
			Scheduler.Cycles += CPU.FetchCycles(33849728u, 3, true);
			ctx.R6 = 0u;
			uint r0_372 = ctx.R0;
			uint r1_249 = ctx.R1;
			ctx.C = r0_372 >= r1_249;
			if (ctx.C)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849736u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849728u, 1, true);
				ctx.R6 = 1u;
			}
		resume_0x02048168:
			Scheduler.Cycles += CPU.FetchCycles(33849728u, 3, true);
			// The flag picks the R1 passed to FUN_02025A28 with R0 = 2: 34598294 when R6 is 1, and
			// 34598302 when R6 is 0.
			Scheduler.Cycles += CPU.ReadWordCycles(33849948u);
			ctx.R1 = 34598294u;
			uint r6_62 = ctx.R6;
			uint imm_0_23 = 0u;
			uint r19_1 = r6_62 - imm_0_23;
			ctx.Z = r19_1 == 0u;
			ctx.C = r6_62 >= imm_0_23;
			ctx.V = (int)((r6_62 ^ imm_0_23) & (r6_62 ^ r19_1)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849744u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849728u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849952u);
				ctx.R1 = 34598302u;
			}
		resume_0x02048170:
			Scheduler.Cycles += CPU.FetchCycles(33849728u, 3, true);
			uint imm_0_24 = 2u;
			ctx.N = (int)imm_0_24 < 0;
			ctx.Z = imm_0_24 == 0u;
			ctx.R0 = imm_0_24;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849751u;
			Recomp.PushActiveCall(33849750u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849750u))
				return;
		resume_0x02048176:
			Scheduler.Cycles += CPU.FetchCycles(33849728u, 3, true);
			// Same choice for the FUN_02025A28 call with R0 = 4: 34598310 when R6 is 1, and
			// 34598320 otherwise.
			Scheduler.Cycles += CPU.ReadWordCycles(33849956u);
			ctx.R1 = 34598310u;
			uint r6_64 = ctx.R6;
			uint imm_0_25 = 0u;
			uint r19_2 = r6_64 - imm_0_25;
			ctx.Z = r19_2 == 0u;
			ctx.C = r6_64 >= imm_0_25;
			ctx.V = (int)((r6_64 ^ imm_0_25) & (r6_64 ^ r19_2)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849758u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849728u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849960u);
				ctx.R1 = 34598320u;
			}
		resume_0x0204817E:
			Scheduler.Cycles += CPU.FetchCycles(33849728u, 1, true) + CPU.FetchCycles(33849760u, 2, true);
			uint imm_4_13 = 4u;
			ctx.N = (int)imm_4_13 < 0;
			ctx.Z = imm_4_13 == 0u;
			ctx.R0 = imm_4_13;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849765u;
			Recomp.PushActiveCall(33849764u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849764u))
				return;
		resume_0x02048184:
			Scheduler.Cycles += CPU.FetchCycles(33849760u, 3, true);
			// Calls FUN_0203C0D8 with a constant, then falls through to the field +14 comparison.
			Scheduler.Cycles += CPU.ReadWordCycles(33849964u);
			ctx.R0 = 2551967238u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849771u;
			Recomp.PushActiveCall(33849770u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849770u))
				return;
		resume_0x0204818A:
			Scheduler.Cycles += CPU.FetchCycles(33849760u, 4, true);
			// Field +14 follows the same rules as field +10: equal values skip ahead to field +18.
			ctx.R1 = Loads.Halfword(ctx.R4 + 14u);
			ctx.R0 = Loads.Halfword(ctx.R5 + 14u);
			uint r0_374 = ctx.R0 - ctx.R1;
			ctx.Z = r0_374 == 0u;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849820u, true);
				goto resume_0x020481BC;
			}
			// R6 is reset and set again exactly as for field +10.
			Scheduler.Cycles += CPU.FetchCycles(33849760u, 3, true);
			ctx.R6 = 0u;
			uint r0_375 = ctx.R0;
			uint r1_252 = ctx.R1;
			ctx.C = r0_375 >= r1_252;
			if (ctx.C)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849786u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849760u, 1, true);
				ctx.R6 = 1u;
			}
		resume_0x0204819A:
			Scheduler.Cycles += CPU.FetchCycles(33849760u, 3, true);
			// Same choices of R1 by R6 as for field +10.
			Scheduler.Cycles += CPU.ReadWordCycles(33849948u);
			ctx.R1 = 34598294u;
			uint r6_66 = ctx.R6;
			uint imm_0_26 = 0u;
			uint r19_3 = r6_66 - imm_0_26;
			ctx.Z = r19_3 == 0u;
			ctx.C = r6_66 >= imm_0_26;
			ctx.V = (int)((r6_66 ^ imm_0_26) & (r6_66 ^ r19_3)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849794u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849792u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849952u);
				ctx.R1 = 34598302u;
			}
		resume_0x020481A2:
			Scheduler.Cycles += CPU.FetchCycles(33849792u, 3, true);
			uint imm_0_27 = 2u;
			ctx.N = (int)imm_0_27 < 0;
			ctx.Z = imm_0_27 == 0u;
			ctx.R0 = imm_0_27;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849801u;
			Recomp.PushActiveCall(33849800u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849800u))
				return;
		resume_0x020481A8:
			Scheduler.Cycles += CPU.FetchCycles(33849792u, 3, true);
			Scheduler.Cycles += CPU.ReadWordCycles(33849956u);
			ctx.R1 = 34598310u;
			uint r6_68 = ctx.R6;
			uint imm_0_28 = 0u;
			uint r19_4 = r6_68 - imm_0_28;
			ctx.Z = r19_4 == 0u;
			ctx.C = r6_68 >= imm_0_28;
			ctx.V = (int)((r6_68 ^ imm_0_28) & (r6_68 ^ r19_4)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849808u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849792u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849960u);
				ctx.R1 = 34598320u;
			}
		resume_0x020481B0:
			Scheduler.Cycles += CPU.FetchCycles(33849792u, 3, true);
			uint imm_4_14 = 4u;
			ctx.N = (int)imm_4_14 < 0;
			ctx.Z = imm_4_14 == 0u;
			ctx.R0 = imm_4_14;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849815u;
			Recomp.PushActiveCall(33849814u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849814u))
				return;
		resume_0x020481B6:
			Scheduler.Cycles += CPU.FetchCycles(33849792u, 3, true);
			Scheduler.Cycles += CPU.ReadWordCycles(33849968u);
			// Closes the field +14 output with FUN_0203C0D8 before falling into field +18.
			ctx.R0 = 109018021u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849821u;
			Recomp.PushActiveCall(33849820u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849820u))
				return;
		// Field +18 uses R4 as the flag instead: R4 is 1 when the R4 record's field is at least
		// the R5 record's, tested signed (N == V). The halfwords are zero-extended, so this
		// matches an unsigned test. Unlike +10 and +14, equal values are not skipped: 5 against 5
		// gives 0, N and V are clear, and R4 stays 1.
		resume_0x020481BC:
			Scheduler.Cycles += CPU.FetchCycles(33849792u, 2, true) + CPU.FetchCycles(33849824u, 3, true);
			ctx.R1 = Loads.Halfword(ctx.R4 + 18u);
			ctx.R0 = Loads.Halfword(ctx.R5 + 18u);
			ctx.R4 = 1u;
			uint r0_377 = ctx.R1;
			uint r1_255 = ctx.R0;
			uint r20 = r0_377 - r1_255;
			ctx.N = (int)r20 < 0;
			ctx.V = (int)((r0_377 ^ r1_255) & (r0_377 ^ r20)) < 0;
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849832u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849824u, 1, true);
				ctx.R4 = 0u;
			}
		resume_0x020481C8:
			Scheduler.Cycles += CPU.FetchCycles(33849824u, 3, true);
			// R1 still holds the R4 record's halfword because only the register R4 was reused. R0
			// becomes that field minus the R5 record's field and goes to FUN_0200DFB8.
			uint r1_256 = ctx.R1;
			uint r1_257 = ctx.R0;
			uint r21 = r1_256 - r1_257;
			ctx.N = (int)r21 < 0;
			ctx.Z = r21 == 0u;
			ctx.C = r1_256 >= r1_257;
			ctx.V = (int)((r1_256 ^ r1_257) & (r1_256 ^ r21)) < 0;
			ctx.R0 = r21;
			Scheduler.Cycles += CPU.JumpCycles(33611704u, true);
			ctx.R14 = 33849839u;
			Recomp.PushActiveCall(33849838u);
			Funcs.FUN_0200DFB8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849838u))
				return;
		resume_0x020481CE:
			Scheduler.Cycles += CPU.FetchCycles(33849824u, 4, true);
			// FUN_0200DFB8's result goes to FUN_0203D064 with R0 = 3, as on the other branch.
			uint r0_379 = ctx.R0;
			uint imm_1_6 = 0u;
			uint r20_1 = r0_379 + imm_1_6;
			ctx.C = r20_1 < r0_379;
			ctx.V = (int)((r0_379 ^ r20_1) & (imm_1_6 ^ r20_1)) < 0;
			ctx.R1 = r20_1;
			uint imm_3_8 = 3u;
			ctx.N = (int)imm_3_8 < 0;
			ctx.Z = imm_3_8 == 0u;
			ctx.R0 = imm_3_8;
			Scheduler.Cycles += CPU.JumpCycles(33804388u, true);
			ctx.R14 = 33849847u;
			Recomp.PushActiveCall(33849846u);
			Funcs.FUN_0203D064(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849846u))
				return;
		resume_0x020481D6:
			Scheduler.Cycles += CPU.FetchCycles(33849824u, 3, true);
			// R4 now selects the literals the way R6 did: 34598294 when nonzero, 34598302 when
			// zero.
			Scheduler.Cycles += CPU.ReadWordCycles(33849948u);
			ctx.R1 = 34598294u;
			uint r4_213 = ctx.R4;
			uint imm_0_29 = 0u;
			uint r21_1 = r4_213 - imm_0_29;
			ctx.Z = r21_1 == 0u;
			ctx.C = r4_213 >= imm_0_29;
			ctx.V = (int)((r4_213 ^ imm_0_29) & (r4_213 ^ r21_1)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849854u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849824u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849952u);
				ctx.R1 = 34598302u;
			}
		resume_0x020481DE:
			Scheduler.Cycles += CPU.FetchCycles(33849824u, 1, true) + CPU.FetchCycles(33849856u, 2, true);
			uint imm_2_5 = 2u;
			ctx.N = (int)imm_2_5 < 0;
			ctx.Z = imm_2_5 == 0u;
			ctx.R0 = imm_2_5;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849861u;
			Recomp.PushActiveCall(33849860u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849860u))
				return;
		resume_0x020481E4:
			Scheduler.Cycles += CPU.FetchCycles(33849856u, 3, true);
			// Second choice by R4: 34598310 when nonzero, 34598320 when zero.
			Scheduler.Cycles += CPU.ReadWordCycles(33849956u);
			ctx.R1 = 34598310u;
			uint r4_214 = ctx.R4;
			uint imm_0_30 = 0u;
			uint r21_2 = r4_214 - imm_0_30;
			ctx.Z = r21_2 == 0u;
			ctx.C = r4_214 >= imm_0_30;
			ctx.V = (int)((r4_214 ^ imm_0_30) & (r4_214 ^ r21_2)) < 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849868u, true);
			}
			else
			{
				Scheduler.Cycles += CPU.FetchCycles(33849856u, 1, true);
				Scheduler.Cycles += CPU.ReadWordCycles(33849960u);
				ctx.R1 = 34598320u;
			}
		resume_0x020481EC:
			Scheduler.Cycles += CPU.FetchCycles(33849856u, 3, true);
			uint imm_4_15 = 4u;
			ctx.N = (int)imm_4_15 < 0;
			ctx.Z = imm_4_15 == 0u;
			ctx.R0 = imm_4_15;
			Scheduler.Cycles += CPU.JumpCycles(33708584u, true);
			ctx.R14 = 33849875u;
			Recomp.PushActiveCall(33849874u);
			Funcs.FUN_02025A28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849874u))
				return;
		resume_0x020481F2:
			Scheduler.Cycles += CPU.FetchCycles(33849856u, 3, true);
			// Calls FUN_0203C0D8 with a constant, then falls into the shared tail.
			Scheduler.Cycles += CPU.ReadWordCycles(33849972u);
			ctx.R0 = 1903708979u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849881u;
			Recomp.PushActiveCall(33849880u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849880u))
				return;
		// Shared tail reached by both branches: FUN_0204578C, then FUN_0203C160 with a constant,
		// then FUN_0203C2F8.
		resume_0x020481F8:
			Scheduler.Cycles += CPU.FetchCycles(33849856u, 2, true);
			Scheduler.Cycles += CPU.JumpCycles(33838988u, true);
			ctx.R14 = 33849885u;
			Recomp.PushActiveCall(33849884u);
			Funcs.FUN_0204578C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849884u))
				return;
		resume_0x020481FC:
			Scheduler.Cycles += CPU.FetchCycles(33849856u, 2, true) + CPU.FetchCycles(33849888u, 1, true);
			Scheduler.Cycles += CPU.ReadWordCycles(33849976u);
			ctx.R0 = 3173995688u;
			Scheduler.Cycles += CPU.JumpCycles(33800544u, true);
			ctx.R14 = 33849891u;
			Recomp.PushActiveCall(33849890u);
			Funcs.FUN_0203C160(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849890u))
				return;
		resume_0x02048202:
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 2, true);
			// FUN_0203C2F8's R0 result decides the routine's return value.
			Scheduler.Cycles += CPU.JumpCycles(33800952u, true);
			ctx.R14 = 33849895u;
			Recomp.PushActiveCall(33849894u);
			Funcs.FUN_0203C2F8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849894u))
				return;
		resume_0x02048206:
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 2, true);
			uint r0_382 = ctx.R0;
			uint imm_2_6 = 2u;
			uint r21_3 = r0_382 - imm_2_6;
			ctx.N = (int)r21_3 < 0;
			ctx.Z = r21_3 == 0u;
			ctx.C = r0_382 >= imm_2_6;
			ctx.V = (int)((r0_382 ^ imm_2_6) & (r0_382 ^ r21_3)) < 0;
			// Any result other than 2 goes to the path that returns 0.
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPU.JumpCycles(33849908u, true);
				goto resume_0x02048214;
			}
			// Result 2: calls FUN_0203C0D8 with one constant and then returns 1 in R0.
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 3, true);
			Scheduler.Cycles += CPU.ReadWordCycles(33849980u);
			ctx.R0 = 1394685316u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849905u;
			Recomp.PushActiveCall(33849904u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849904u))
				return;
		resume_0x02048210:
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 2, true);
			uint imm_0_31 = 1u;
			ctx.N = (int)imm_0_31 < 0;
			ctx.Z = imm_0_31 == 0u;
			ctx.R0 = imm_0_31;
			Scheduler.Cycles += CPU.JumpCycles(33849916u, true);
			goto resume_0x0204821C;
		resume_0x02048214:
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 3, true);
			Scheduler.Cycles += CPU.ReadWordCycles(33849984u);
			ctx.R0 = 3391644734u;
			Scheduler.Cycles += CPU.JumpCycles(33800408u, true);
			ctx.R14 = 33849915u;
			Recomp.PushActiveCall(33849914u);
			Funcs.FUN_0203C0D8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33849914u))
				return;
		resume_0x0204821A:
			Scheduler.Cycles += CPU.FetchCycles(33849888u, 1, true);
			uint imm_0_32 = 0u;
			ctx.N = (int)imm_0_32 < 0;
			ctx.Z = imm_0_32 == 0u;
			ctx.R0 = imm_0_32;
		resume_0x0204821C:
			Scheduler.Cycles += 2 + CPU.FetchCycles(33849888u, 2, true) + CPU.FetchCycles(33849920u, 3, true);
			ctx.R13 = ctx.R13 + 16u;
			uint r12_233 = ctx.R13;
			uint r12_234 = r12_233;
			ctx.R3 = Memory.Read32(r12_234);
			ctx.R4 = Memory.Read32(r12_234 + 4u);
			ctx.R5 = Memory.Read32(r12_234 + 8u);
			ctx.R6 = Memory.Read32(r12_234 + 12u);
			ctx.R7 = Memory.Read32(r12_234 + 16u);
			Scheduler.Cycles -= CPU.SequentialSaving(r12_234, 5, false);
			// Skips the five popped words. The next word is the saved R14, read into R3. The
			// following +4 and +16 drop that word and the saved R0–R3 area, so SP rises by 16 + 20
			// + 4 + 16 = 56 and matches its value at entry.
			ctx.R13 = r12_233 + 20u;
			uint r12_235 = ctx.R13;
			uint r12_236 = r12_235;
			ctx.R3 = Memory.Read32(r12_236);
			ctx.R13 = r12_235 + 4u;
			ctx.R13 = ctx.R13 + 16u;
			uint r16_2 = ctx.R3;
			// Charges the return jump, with bit 0 of the target selecting Thumb timing.
			Scheduler.Cycles += CPU.JumpCycles(r16_2, (r16_2 & 1u) != 0u);
			// A target equal to the entry return address is a plain return and needs nothing more
			// than the CPSR update.
			if ((r16_2 & 0xfffffffeu) == r12_221)
			{
			}
			else
			{
				// A target that is one of this routine's own branch or return points resumes at
				// the matching label.
				uint r19_5 = r16_2 & 0xfffffffeu;
				switch (r19_5)
				{
					case 33849648:
						goto resume_0x02048110;
					case 33849694:
						goto resume_0x0204813E;
					case 33849700:
						goto resume_0x02048144;
					case 33849736:
						goto resume_0x02048168;
					case 33849744:
						goto resume_0x02048170;
					case 33849758:
						goto resume_0x0204817E;
					case 33849770:
						goto resume_0x0204818A;
					case 33849786:
						goto resume_0x0204819A;
					case 33849794:
						goto resume_0x020481A2;
					case 33849808:
						goto resume_0x020481B0;
					case 33849820:
						goto resume_0x020481BC;
					case 33849832:
						goto resume_0x020481C8;
					case 33849854:
						goto resume_0x020481DE;
					case 33849868:
						goto resume_0x020481EC;
					case 33849880:
						goto resume_0x020481F8;
					case 33849908:
						goto resume_0x02048214;
					case 33849916:
						goto resume_0x0204821C;
					default:
						// The unsigned subtraction makes targets below 33849582 wrap to large
						// values, so only 33849582..33849987 count as inside the routine. An
						// unlabelled target in that range raises JumpError. A target outside it is
						// run through IndirectJump, followed by TailJump with the caller's return
						// address.
						if ((r16_2 & 0xfffffffeu) - 33849582u < 406u)
							throw Recomp.JumpError("FUN_020480EC", 33849924u, r16_2);
						uint nextAddr = ctx.R14;
						Recomp.IndirectJump(ctx, r16_2);
						Recomp.TailJump(ctx, nextAddr, r12_221);
						break;
				}
			}
			// Sets the Thumb bit (CPSR bit 5) from bit 0 of the popped return target. The 0xFF mask
			// writes the whole control byte.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((r16_2 & 0x1u)) << 5), 0xFF);
		}
	}
}
