using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	// ARM7 @ 0x027E2F00 -- 0x027E2F70
	public static partial class Original
	{
		/// <summary>
		/// Fills the record at R0 with type 5 at 12 and payload length 4 at 14. FUN_037FE7E4 is
		/// handed source R1, destination record + 16 and count 6; R2 goes at 22. The trailer (type
		/// 5, then 4) sits at 16 + 2*4 = 24, which is returned.
		/// </summary>
		public static void FUN_027E2F00(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM7.Recomp.NoteEntry(0x027E2F00u);
			uint entry_lr = ctx.R14 & 0xFFFFFFFEu;
			int resume = 0;
			// A value of n skips the first n gated sections, so the checks must follow block
			// order.
			if (LibRecomp.ARM7.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2F48u)) resume = 1;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2F68u)) resume = 2;
			}
			if (resume < 1)
			{
			NTRModern.ARM7.Scheduler.Cycles += 198; // block 0: cycles 0..198
			LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2F00u);
			// Scheduler events are handled only here, at entry.
			if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2F00u);
			// 0x027E2F00  push
			uint _r13 = ctx.R13, _addr = _r13 - 24;
			Write32(_addr, ctx.R3); Write32(_addr + 4, ctx.R4);
			Write32(_addr + 8, ctx.R5); Write32(_addr + 12, ctx.R6);
			Write32(_addr + 16, ctx.R7); Write32(_addr + 20, ctx.R14);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_addr, 6);
			ctx.R13 = _r13 - 24;
			// 0x027E2F04  mov r4, r0
			ctx.R4 = ctx.R0;
			// 0x027E2F08  mov r6, #4
			ctx.R6 = 0x00000004u;
			// 0x027E2F0C  mov r5, #0
			ctx.R5 = 0x00000000u;
			// 0x027E2F10  mov r3, #5
			ctx.R3 = 0x00000005u;
			// 0x027E2F14  mov r7, r2
			ctx.R7 = ctx.R2;
			// 0x027E2F18  mov r0, r1
			ctx.R0 = ctx.R1;
			// 0x027E2F1C  strh r6, [r4, #14]
			Write16(ctx.R4 + 0xEu, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2F20  strh r3, [r4, #12]
			Write16(ctx.R4 + 0xCu, (ushort)(ctx.R3 & 0xFFFFu));
			// 0x027E2F24  add r1, r4, #16
			ctx.R1 = ctx.R4 + 0x10u;
			// 0x027E2F28  mov r2, #6
			ctx.R2 = 0x00000006u;
			// 0x027E2F2C  strh r5, [r4]
			Write16(ctx.R4, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F30  strh r5, [r4, #2]
			Write16(ctx.R4 + 0x2u, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F34  strh r5, [r4, #4]
			Write16(ctx.R4 + 0x4u, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F38  strh r5, [r4, #6]
			Write16(ctx.R4 + 0x6u, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F3C  strh r5, [r4, #8]
			Write16(ctx.R4 + 0x8u, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F40  strh r5, [r4, #10]
			Write16(ctx.R4 + 0xAu, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2F44  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 1: cycles 198..202 ; bl FUN_037FE7E4 -> 27E2F48
			ctx.R14 = 0x027E2F48u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2F48u);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			// If unwinding does not stop here, return and leave the pushed frame, since the resume
			// path skips the prologue and pops it.
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2F48u)) return;
			}
			if (resume < 2)
			{
			// R6 holds 4 and serves as both the length at 14 and the trailer's second halfword, so
			// changing one changes both. R2 survives the copy in callee-saved R7.
			NTRModern.ARM7.Scheduler.Cycles += 78; // block 2: cycles 202..280
			// 0x027E2F48  ldrh r1, [r4, #14]
			ctx.R1 = Halfword(ctx.R4 + 0xEu);
			// 0x027E2F4C  ldrh r0, [r4, #12]
			ctx.R0 = Halfword(ctx.R4 + 0xCu);
			// 0x027E2F50  strh r7, [r4, #22]
			Write16(ctx.R4 + 0x16u, (ushort)(ctx.R7 & 0xFFFFu));
			// 0x027E2F54  add r5, r4, r1, lsl #1
			ctx.R5 = ctx.R4 + (ctx.R1 << 1);
			// 0x027E2F58  strh r0, [r5, #16]
			Write16(ctx.R5 + 0x10u, (ushort)(ctx.R0 & 0xFFFFu));
			// 0x027E2F5C  mov r0, r4
			ctx.R0 = ctx.R4;
			// 0x027E2F60  strh r6, [r5, #18]
			Write16(ctx.R5 + 0x12u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2F64  bl FUN_027E11A0
			NTRModern.ARM7.Scheduler.Cycles += 22; // block 3: cycles 280..302 ; bl FUN_027E11A0 -> 27E2F68
			ctx.R14 = 0x027E2F68u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2F68u);
			FUN_027E11A0(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2F68u)) return;
			}
			// 0x027E2F68  add r0, r5, #16
			NTRModern.ARM7.Scheduler.Cycles += 14; // block 4: cycles 302..316 ; epilogue LDMFD sp!, {r3,r4,r5,r6,r7,lr} ; return
			// R5 points at the trailer, record + 24, and is callee-saved across the send.
			ctx.R0 = ctx.R5 + 0x10u;
			// 0x027E2F6C  ldmfd sp!, {r3, r4, r5, r6, r7, lr}
			uint _r13_2 = ctx.R13, _a2 = _r13_2;
			ctx.R3 = Read32(_a2); ctx.R4 = Read32(_a2 + 4);
			ctx.R5 = Read32(_a2 + 8); ctx.R6 = Read32(_a2 + 12);
			ctx.R7 = Read32(_a2 + 16); ctx.R14 = Read32(_a2 + 20);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_a2, 6);
			ctx.R13 = _r13_2 + 24;
			// 0x027E2F70  bx lr
			uint _ret = ctx.R14;
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
			if ((_ret & 0xFFFFFFFEu) != entry_lr) {
				// Unsigned wrap folds both bounds into one test. Targets 41824002..41824115 throw,
				// and lower values wrap high.
				if ((_ret & 0xFFFFFFFEu) - 41824002u < 114u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2F00", 41824112u, _ret);
				uint target2 = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, _ret);
				LibRecomp.ARM7.Recomp.TailJump(ctx, target2, entry_lr);
			}
			// Bit 0 of the return address selects Thumb state in CPSR bit 5.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
