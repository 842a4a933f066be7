using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	// ARM7 @ 0x027E2D54 -- 0x027E2E04
	public static partial class Original
	{
		/// <summary>
		/// Builds the record at R0 with type 2 at 12 and payload length 0x1F halfwords at 14 (62
		/// bytes from offset 16). The payload comes from three copies, R3 at 22 and four stack
		/// arguments. It sends the record and returns the trailer's address, 16 + 2*0x1F = record +
		/// 78.
		/// </summary>
		public static void FUN_027E2D54(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM7.Recomp.NoteEntry(0x027E2D54u);
			uint entry_lr = ctx.R14 & 0xFFFFFFFEu;
			int resume = 0;
			// Each index names the call whose return address is pending. A value of n skips the
			// first n gated sections, so the checks must stay in block order.
			if (LibRecomp.ARM7.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2DA0u)) resume = 1;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2DB4u)) resume = 2;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2DCCu)) resume = 3;
				else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2DFCu)) resume = 4;
			}
			if (resume < 1)
			{
			NTRModern.ARM7.Scheduler.Cycles += 202; // block 0: cycles 0..202
			LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2D54u);
			// Pending scheduler events are handled only here at entry; the later blocks add cycles
			// without checking.
			if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2D54u);
			// 0x027E2D54  push
			uint _r13 = ctx.R13, _addr = _r13 - 24;
			Write32(_addr, ctx.R3); Write32(_addr + 4, ctx.R4);
			Write32(_addr + 8, ctx.R5); Write32(_addr + 12, ctx.R6);
			Write32(_addr + 16, ctx.R7); Write32(_addr + 20, ctx.R14);
			// The word count must match the six registers pushed; the pop uses the same count.
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_addr, 6);
			ctx.R13 = _r13 - 24;
			// 0x027E2D58  mov r5, r0
			ctx.R5 = ctx.R0;
			// 0x027E2D5C  mov r6, #0
			ctx.R6 = 0x00000000u;
			// 0x027E2D60  mov r4, r1
			ctx.R4 = ctx.R1;
			// 0x027E2D64  mov r0, r2
			ctx.R0 = ctx.R2;
			// 0x027E2D68  mov r14, #2
			ctx.R14 = 0x00000002u;
			// 0x027E2D6C  mov r12, #0x1f
			ctx.R12 = 0x0000001Fu;
			// 0x027E2D70  add r1, r5, #16
			ctx.R1 = ctx.R5 + 0x10u;
			// 0x027E2D74  mov r2, #6
			ctx.R2 = 0x00000006u;
			// 0x027E2D78  mov r7, r3
			ctx.R7 = ctx.R3;
			// 0x027E2D7C  strh r6, [r5]
			Write16(ctx.R5, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D80  strh r6, [r5, #2]
			Write16(ctx.R5 + 0x2u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D84  strh r6, [r5, #4]
			Write16(ctx.R5 + 0x4u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D88  strh r6, [r5, #6]
			Write16(ctx.R5 + 0x6u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D8C  strh r6, [r5, #8]
			Write16(ctx.R5 + 0x8u, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D90  strh r6, [r5, #10]
			Write16(ctx.R5 + 0xAu, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2D94  strh r14, [r5, #12]
			Write16(ctx.R5 + 0xCu, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D98  strh r12, [r5, #14]
			Write16(ctx.R5 + 0xEu, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2D9C  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 1: cycles 202..206 ; bl FUN_037FE7E4 -> 27E2DA0
			ctx.R14 = 0x027E2DA0u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2DA0u);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			// If an unwind is running and does not stop at this return address, leave at once. The
			// pushed frame stays for the resume path, which re-enters after the call and pops it.
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2DA0u)) return;
			}
			if (resume < 2)
			{
			// The fifth argument is read at SP + 24 because the prologue pushed six words; the
			// later ones follow at SP + 28, 32 and 36.
			NTRModern.ARM7.Scheduler.Cycles += 36; // block 2: cycles 206..242
			// 0x027E2DA0  ldr r0, [r13, #24]
			ctx.R0 = Word(ctx.R13 + 0x18u);
			// 0x027E2DA4  add r1, r5, #24
			ctx.R1 = ctx.R5 + 0x18u;
			// 0x027E2DA8  mov r2, #0x20
			ctx.R2 = 0x00000020u;
			// 0x027E2DAC  strh r7, [r5, #22]
			Write16(ctx.R5 + 0x16u, (ushort)(ctx.R7 & 0xFFFFu));
			// 0x027E2DB0  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 3: cycles 242..246 ; bl FUN_037FE7E4 -> 27E2DB4
			ctx.R14 = 0x027E2DB4u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2DB4u);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2DB4u)) return;
			}
			if (resume < 3)
			{
			// The halfword at 56 and 0x10 bytes at 58 fill exactly up to 74, where the last stack
			// argument goes. Offset 76 is the zeroed final payload halfword.
			NTRModern.ARM7.Scheduler.Cycles += 42; // block 4: cycles 246..288
			// 0x027E2DB4  ldrh r1, [r13, #28]
			ctx.R1 = Halfword(ctx.R13 + 0x1Cu);
			// 0x027E2DB8  ldr r0, [r13, #32]
			ctx.R0 = Word(ctx.R13 + 0x20u);
			// 0x027E2DBC  strh r1, [r5, #56]
			Write16(ctx.R5 + 0x38u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2DC0  add r1, r5, #58
			ctx.R1 = ctx.R5 + 0x3Au;
			// 0x027E2DC4  mov r2, #0x10
			ctx.R2 = 0x00000010u;
			// 0x027E2DC8  bl FUN_037FE7E4
			NTRModern.ARM7.Scheduler.Cycles += 4; // block 5: cycles 288..292 ; bl FUN_037FE7E4 -> 27E2DCC
			ctx.R14 = 0x027E2DCCu;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2DCCu);
			FUN_037FE7E4(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2DCCu)) return;
			}
			if (resume < 4)
			{
			// Type and length are read back from the record because R14 now holds a return address
			// and R12 is not kept across calls. The trailer's second halfword is (original R1 >>
			// 1) - 44, cut to 16 bits. For example, R1 = 200 gives 56, and R1 = 80 wraps to
			// 0xFFFC.
			NTRModern.ARM7.Scheduler.Cycles += 110; // block 6: cycles 292..402
			// 0x027E2DCC  ldrh r0, [r13, #36]
			ctx.R0 = Halfword(ctx.R13 + 0x24u);
			// 0x027E2DD0  strh r6, [r5, #76]
			Write16(ctx.R5 + 0x4Cu, (ushort)(ctx.R6 & 0xFFFFu));
			// 0x027E2DD4  ldrh r2, [r5, #14]
			ctx.R2 = Halfword(ctx.R5 + 0xEu);
			// 0x027E2DD8  strh r0, [r5, #74]
			Write16(ctx.R5 + 0x4Au, (ushort)(ctx.R0 & 0xFFFFu));
			// 0x027E2DDC  mov r0, r4, lsr #1
			ctx.R0 = ctx.R4 >> 1;
			// 0x027E2DE0  ldrh r1, [r5, #12]
			ctx.R1 = Halfword(ctx.R5 + 0xCu);
			// 0x027E2DE4  add r4, r5, r2, lsl #1
			ctx.R4 = ctx.R5 + (ctx.R2 << 1);
			// 0x027E2DE8  strh r1, [r4, #16]
			Write16(ctx.R4 + 0x10u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2DEC  sub r1, r0, #44
			ctx.R1 = ctx.R0 - 0x2Cu;
			// 0x027E2DF0  mov r0, r5
			ctx.R0 = ctx.R5;
			// 0x027E2DF4  strh r1, [r4, #18]
			Write16(ctx.R4 + 0x12u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2DF8  bl FUN_027E11A0
			NTRModern.ARM7.Scheduler.Cycles += 22; // block 7: cycles 402..424 ; bl FUN_027E11A0 -> 27E2DFC
			ctx.R14 = 0x027E2DFCu;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2DFCu);
			FUN_027E11A0(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2DFCu)) return;
			}
			// 0x027E2DFC  add r0, r4, #16
			NTRModern.ARM7.Scheduler.Cycles += 14; // block 8: cycles 424..438 ; epilogue LDMFD sp!, {r3,r4,r5,r6,r7,lr} ; return
			// R4 was repointed to the trailer (record + 78) before the send and is callee-saved
			// across it.
			ctx.R0 = ctx.R4 + 0x10u;
			// 0x027E2E00  ldmfd sp!, {r3, r4, r5, r6, r7, lr}
			uint _r13_2 = ctx.R13, _a2 = _r13_2;
			ctx.R3 = Read32(_a2); ctx.R4 = Read32(_a2 + 4);
			ctx.R5 = Read32(_a2 + 8); ctx.R6 = Read32(_a2 + 12);
			ctx.R7 = Read32(_a2 + 16); ctx.R14 = Read32(_a2 + 20);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_a2, 6);
			ctx.R13 = _r13_2 + 24;
			// 0x027E2E04  bx lr
			uint _ret = ctx.R14;
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
			if ((_ret & 0xFFFFFFFEu) != entry_lr) {
				// One unsigned compare covers both bounds. Only targets 41823574..41823751 fall
				// under 178 and throw; anything lower wraps high.
				if ((_ret & 0xFFFFFFFEu) - 41823574u < 178u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2D54", 41823748u, _ret);
				uint target2 = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, _ret);
				LibRecomp.ARM7.Recomp.TailJump(ctx, target2, entry_lr);
			}
			// Bit 0 of the return address sets Thumb state in CPSR bit 5, as bx does.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
