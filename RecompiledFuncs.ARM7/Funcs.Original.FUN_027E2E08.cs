using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	// ARM7 @ 0x027E2E08 -- 0x027E2E7C
	public static partial class Original
	{
		/// <summary>
		/// Fills the record at R0 with type 3 at 12, payload length 0x22 halfwords at 14, R1 at 16
		/// and zero at 18. FUN_037FE7E4 is handed source R2, destination record + 20 and count
		/// 0x44. The trailer (type, then 5) follows at record + 16 + 2*0x22 = record + 84, which is
		/// also the return value.
		/// </summary>
		public static void FUN_027E2E08(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM7.Recomp.NoteEntry(0x027E2E08u);
			uint entry_lr = ctx.R14 & 0xFFFFFFFEu;
			int resume = 0;
			// A value of n skips the first n gated sections, so the checks follow block order.
			if (LibRecomp.ARM7.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2E54u)) resume = 1;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2E74u)) resume = 2;
			}
			if (resume < 1)
			{
			NTRModern.ARM7.Scheduler.Cycles += 230; // block 0: cycles 0..230
			LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2E08u);
			// Events are handled only at entry, not after the later blocks.
			if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2E08u);
			// 0x027E2E08  push
			uint _r13 = ctx.R13, _addr = _r13 - 16;
			Write32(_addr, ctx.R3); Write32(_addr + 4, ctx.R4);
			Write32(_addr + 8, ctx.R5); Write32(_addr + 12, ctx.R14);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_addr, 4);
			ctx.R13 = _r13 - 16;
			// 0x027E2E0C  mov r4, r0
			ctx.R4 = ctx.R0;
			// 0x027E2E10  mov r3, #0x22
			ctx.R3 = 0x00000022u;
			// 0x027E2E14  mov r12, #0
			ctx.R12 = 0x00000000u;
			// 0x027E2E18  mov r5, #3
			ctx.R5 = 0x00000003u;
			// 0x027E2E1C  mov r0, r2
			ctx.R0 = ctx.R2;
			// 0x027E2E20  strh r1, [r4, #16]
			Write16(ctx.R4 + 0x10u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2E24  strh r3, [r4, #14]
			Write16(ctx.R4 + 0xEu, (ushort)(ctx.R3 & 0xFFFFu));
			// 0x027E2E28  strh r5, [r4, #12]
			Write16(ctx.R4 + 0xCu, (ushort)(ctx.R5 & 0xFFFFu));
			// 0x027E2E2C  add r1, r4, #20
			ctx.R1 = ctx.R4 + 0x14u;
			// 0x027E2E30  mov r2, #0x44
			ctx.R2 = 0x00000044u;
			// 0x027E2E34  strh r12, [r4]
			Write16(ctx.R4, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E38  strh r12, [r4, #2]
			Write16(ctx.R4 + 0x2u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E3C  strh r12, [r4, #4]
			Write16(ctx.R4 + 0x4u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E40  strh r12, [r4, #6]
			Write16(ctx.R4 + 0x6u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E44  strh r12, [r4, #8]
			Write16(ctx.R4 + 0x8u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E48  strh r12, [r4, #10]
			Write16(ctx.R4 + 0xAu, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E4C  strh r12, [r4, #18]
			Write16(ctx.R4 + 0x12u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2E50  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 1: cycles 230..234 ; bl FUN_037FE7E4 -> 27E2E54
			ctx.R14 = 0x027E2E54u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2E54u);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			// On an unwind that does not stop here, return with the frame still pushed, because
			// the resume path skips the prologue and pops it.
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2E54u)) return;
			}
			if (resume < 2)
			{
			// Type and length are reloaded from the record because R14 was overwritten by the
			// call's return address and R12 is not kept across calls.
			NTRModern.ARM7.Scheduler.Cycles += 64; // block 2: cycles 234..298
			// 0x027E2E54  ldrh r1, [r4, #14]
			ctx.R1 = Halfword(ctx.R4 + 0xEu);
			// 0x027E2E58  ldrh r0, [r4, #12]
			ctx.R0 = Halfword(ctx.R4 + 0xCu);
			// 0x027E2E5C  add r5, r4, r1, lsl #1
			ctx.R5 = ctx.R4 + (ctx.R1 << 1);
			// 0x027E2E60  strh r0, [r5, #16]
			Write16(ctx.R5 + 0x10u, (ushort)(ctx.R0 & 0xFFFFu));
			// 0x027E2E64  mov r1, #5
			ctx.R1 = 0x00000005u;
			// 0x027E2E68  mov r0, r4
			ctx.R0 = ctx.R4;
			// 0x027E2E6C  strh r1, [r5, #18]
			Write16(ctx.R5 + 0x12u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2E70  bl FUN_027E11A0
			NTRModern.ARM7.Scheduler.Cycles += 22; // block 3: cycles 298..320 ; bl FUN_027E11A0 -> 27E2E74
			ctx.R14 = 0x027E2E74u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2E74u);
			FUN_027E11A0(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2E74u)) return;
			}
			// 0x027E2E74  add r0, r5, #16
			NTRModern.ARM7.Scheduler.Cycles += 14; // block 4: cycles 320..334 ; epilogue LDMFD sp!, {r3,r4,r5,lr} ; return
			// R5 points at the trailer and is callee-saved across the send: record + 84.
			ctx.R0 = ctx.R5 + 0x10u;
			// 0x027E2E78  ldmfd sp!, {r3, r4, r5, lr}
			uint _r13_2 = ctx.R13, _a2 = _r13_2;
			ctx.R3 = Read32(_a2); ctx.R4 = Read32(_a2 + 4);
			ctx.R5 = Read32(_a2 + 8); ctx.R14 = Read32(_a2 + 12);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_a2, 4);
			ctx.R13 = _r13_2 + 16;
			// 0x027E2E7C  bx lr
			uint _ret = ctx.R14;
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
			if ((_ret & 0xFFFFFFFEu) != entry_lr) {
				// Unsigned wrap lets one compare test both bounds. Targets 41823754..41823871
				// throw; lower ones wrap high and pass through.
				if ((_ret & 0xFFFFFFFEu) - 41823754u < 118u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2E08", 41823868u, _ret);
				uint target2 = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, _ret);
				LibRecomp.ARM7.Recomp.TailJump(ctx, target2, entry_lr);
			}
			// Bit 0 of the return address picks ARM or Thumb state through CPSR bit 5.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
