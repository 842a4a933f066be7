using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	// ARM7 @ 0x027E2E80 -- 0x027E2EFC
	public static partial class Original
	{
		/// <summary>
		/// Fills the record at R0 with type 4 at 12 and payload length 5 at 14. FUN_037FE7E4 is
		/// handed source R1, destination record + 16 and count 6; then R2 goes at 22 and R3 at 24.
		/// The trailer (type 4, then 6) sits at 16 + 2*5 = 26, which is returned.
		/// </summary>
		public static void FUN_027E2E80(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM7.Recomp.NoteEntry(0x027E2E80u);
			uint entry_lr = ctx.R14 & 0xFFFFFFFEu;
			int resume = 0;
			// A value of n skips the first n gated sections; the order of the checks must follow
			// the blocks.
			if (LibRecomp.ARM7.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2ED0u)) resume = 1;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2EF4u)) resume = 2;
			}
			if (resume < 1)
			{
			NTRModern.ARM7.Scheduler.Cycles += 206; // block 0: cycles 0..206
			LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2E80u);
			// Scheduler events are handled only at entry to this method.
			if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2E80u);
			// 0x027E2E80  push
			uint _r13 = ctx.R13, _addr = _r13 - 24;
			Write32(_addr, ctx.R3); Write32(_addr + 4, ctx.R4);
			Write32(_addr + 8, ctx.R5); Write32(_addr + 12, ctx.R6);
			Write32(_addr + 16, ctx.R7); Write32(_addr + 20, ctx.R14);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_addr, 6);
			ctx.R13 = _r13 - 24;
			// 0x027E2E84  mov r5, r0
			ctx.R5 = ctx.R0;
			// 0x027E2E88  mov r4, #5
			ctx.R4 = 0x00000005u;
			// 0x027E2E8C  mov r14, #0
			ctx.R14 = 0x00000000u;
			// 0x027E2E90  mov r12, #4
			ctx.R12 = 0x00000004u;
			// 0x027E2E94  mov r0, r1
			ctx.R0 = ctx.R1;
			// 0x027E2E98  strh r4, [r5, #14]
			Write16(ctx.R5 + 0xEu, (ushort)(ctx.R4 & 0xFFFFu));
			// 0x027E2E9C  mov r6, #6
			ctx.R6 = 0x00000006u;
			// 0x027E2EA0  mov r4, r2
			ctx.R4 = ctx.R2;
			// 0x027E2EA4  mov r2, r6
			ctx.R2 = ctx.R6;
			// 0x027E2EA8  strh r12, [r5, #12]
			Write16(ctx.R5 + 0xCu, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2EAC  add r1, r5, #16
			ctx.R1 = ctx.R5 + 0x10u;
			// 0x027E2EB0  mov r7, r3
			ctx.R7 = ctx.R3;
			// 0x027E2EB4  strh r14, [r5]
			Write16(ctx.R5, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2EB8  strh r14, [r5, #2]
			Write16(ctx.R5 + 0x2u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2EBC  strh r14, [r5, #4]
			Write16(ctx.R5 + 0x4u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2EC0  strh r14, [r5, #6]
			Write16(ctx.R5 + 0x6u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2EC4  strh r14, [r5, #8]
			Write16(ctx.R5 + 0x8u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2EC8  strh r14, [r5, #10]
			Write16(ctx.R5 + 0xAu, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2ECC  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 1: cycles 206..210 ; bl FUN_037FE7E4 -> 27E2ED0
			ctx.R14 = 0x027E2ED0u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2ED0u);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			// If unwinding does not stop here, return and leave the pushed frame for the resume
			// path to pop.
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2ED0u)) return;
			}
			if (resume < 2)
			{
			// R2 and R3 were parked in callee-saved R4 and R7 so they survive the copy call. R6
			// keeps 6 for the trailer, and type and length are reread because R12 and R14 are not
			// kept.
			NTRModern.ARM7.Scheduler.Cycles += 96; // block 2: cycles 210..306
			// 0x027E2ED0  ldrh r1, [r5, #14]
			ctx.R1 = Halfword(ctx.R5 + 0xEu);
			// 0x027E2ED4  ldrh r0, [r5, #12]
			ctx.R0 = Halfword(ctx.R5 + 0xCu);
			// 0x027E2ED8  strh r4, [r5, #22]
			Write16(ctx.R5 + 0x16u, (ushort)(ctx.R4 & 0xFFFFu));
			// 0x027E2EDC  strh r7, [r5, #24]
			Write16(ctx.R5 + 0x18u, (ushort)(ctx.R7 & 0xFFFFu));
			// 0x027E2EE0  add r4, r5, r1, lsl #1
			ctx.R4 = ctx.R5 + (ctx.R1 << 1);
			// 0x027E2EE4  strh r0, [r4, #16]
			Write16(ctx.R4 + 0x10u, (ushort)(ctx.R0 & 0xFFFFu));
			// 0x027E2EE8  mov r0, r5
			ctx.R0 = ctx.R5;
			// 0x027E2EEC  strh r6, [r4, #18]
			Write16(ctx.R4 + 0x12u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2EF0  bl FUN_027E11A0
			NTRModern.ARM7.Scheduler.Cycles += 22; // block 3: cycles 306..328 ; bl FUN_027E11A0 -> 27E2EF4
			ctx.R14 = 0x027E2EF4u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2EF4u);
			FUN_027E11A0(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2EF4u)) return;
			}
			// 0x027E2EF4  add r0, r4, #16
			NTRModern.ARM7.Scheduler.Cycles += 14; // block 4: cycles 328..342 ; epilogue LDMFD sp!, {r3,r4,r5,r6,r7,lr} ; return
			// R4 was repointed to the trailer before the send: record + 26.
			ctx.R0 = ctx.R4 + 0x10u;
			// 0x027E2EF8  ldmfd sp!, {r3, r4, r5, r6, r7, lr}
			uint _r13_2 = ctx.R13, _a2 = _r13_2;
			ctx.R3 = Read32(_a2); ctx.R4 = Read32(_a2 + 4);
			ctx.R5 = Read32(_a2 + 8); ctx.R6 = Read32(_a2 + 12);
			ctx.R7 = Read32(_a2 + 16); ctx.R14 = Read32(_a2 + 20);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_a2, 6);
			ctx.R13 = _r13_2 + 24;
			// 0x027E2EFC  bx lr
			uint _ret = ctx.R14;
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
			if ((_ret & 0xFFFFFFFEu) != entry_lr) {
				// One unsigned compare covers both ends. Targets 41823874..41823999 throw, and
				// values below wrap past 126.
				if ((_ret & 0xFFFFFFFEu) - 41823874u < 126u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2E80", 41823996u, _ret);
				uint target2 = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, _ret);
				LibRecomp.ARM7.Recomp.TailJump(ctx, target2, entry_lr);
			}
			// CPSR bit 5 (Thumb) follows bit 0 of the return address.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
