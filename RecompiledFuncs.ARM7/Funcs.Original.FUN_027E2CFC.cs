using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
	// ARM7 @ 0x027E2CFC -- 0x027E2D50
	public static partial class Original
	{
		/// <summary>
		/// Fills the record at R0 with halfwords 0..10 set to zero, type 1 at 12, payload length 3
		/// (in halfwords) at 14, and R1..R3 at 16..20. It then writes a two-halfword trailer right
		/// after the payload (type 1, then 1), sends the record, and returns the trailer's address.
		/// </summary>
		public static void FUN_027E2CFC(LibRecomp.RecompContext ctx)
		{
			LibRecomp.ARM7.Recomp.NoteEntry(0x027E2CFCu);
			// Bit 0 (the Thumb bit) is dropped so the return check below compares addresses only.
			// This must be read before the body reuses R14.
			uint entry_lr = ctx.R14 & 0xFFFFFFFEu;
			uint _r13, _addr;
			// On resume at 0x027E2D48 the prologue, the record writes and the send are skipped.
			// The frame pushed on the first pass is still on the emulated stack and is popped
			// below.
			if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2D48u))
			{
			NTRModern.ARM7.Scheduler.Cycles += 272; // block 0: cycles 0..272
			LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2CFCu);
			if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2CFCu);
			// 0x027E2CFC  push
			_r13 = ctx.R13; _addr = _r13 - 8;
			Write32(_addr, ctx.R4); Write32(_addr + 4, ctx.R14);
			// The word count passed to SequentialSaving must match the number of registers pushed;
			// the pop below uses the same count.
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_addr, 2);
			ctx.R13 = _r13 - 8;
			// 0x027E2D00  mov r14, #0
			ctx.R14 = 0x00000000u;
			// 0x027E2D04  mov r12, #1
			ctx.R12 = 0x00000001u;
			// 0x027E2D08  mov r4, #3
			ctx.R4 = 0x00000003u;
			// 0x027E2D0C  strh r4, [r0, #14]
			Write16(ctx.R0 + 0xEu, (ushort)(ctx.R4 & 0xFFFFu));
			// 0x027E2D10  strh r14, [r0]
			Write16(ctx.R0, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D14  strh r14, [r0, #2]
			Write16(ctx.R0 + 0x2u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D18  strh r14, [r0, #4]
			Write16(ctx.R0 + 0x4u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D1C  strh r14, [r0, #6]
			Write16(ctx.R0 + 0x6u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D20  strh r14, [r0, #8]
			Write16(ctx.R0 + 0x8u, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D24  strh r14, [r0, #10]
			Write16(ctx.R0 + 0xAu, (ushort)(ctx.R14 & 0xFFFFu));
			// 0x027E2D28  strh r12, [r0, #12]
			Write16(ctx.R0 + 0xCu, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2D2C  strh r1, [r0, #16]
			Write16(ctx.R0 + 0x10u, (ushort)(ctx.R1 & 0xFFFFu));
			// 0x027E2D30  strh r2, [r0, #18]
			Write16(ctx.R0 + 0x12u, (ushort)(ctx.R2 & 0xFFFFu));
			// 0x027E2D34  strh r3, [r0, #20]
			Write16(ctx.R0 + 0x14u, (ushort)(ctx.R3 & 0xFFFFu));
			// 0x027E2D38  add r4, r0, r4, lsl #1
			ctx.R4 = ctx.R0 + (ctx.R4 << 1);
			// 0x027E2D3C  strh r12, [r4, #16]
			Write16(ctx.R4 + 0x10u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2D40  strh r12, [r4, #18]
			Write16(ctx.R4 + 0x12u, (ushort)(ctx.R12 & 0xFFFFu));
			// 0x027E2D44  bl FUN_027E11A0
			NTRModern.ARM7.Scheduler.Cycles += 22; // block 1: cycles 272..294 ; bl FUN_027E11A0 -> 27E2D48
			ctx.R14 = 0x027E2D48u;
			LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2D48u);
			FUN_027E11A0(ctx);
			LibRecomp.ARM7.Recomp.PopActiveCall();
			if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2D48u)) return;
			}
			// 0x027E2D48  add r0, r4, #16
			NTRModern.ARM7.Scheduler.Cycles += 14; // block 2: cycles 294..308 ; epilogue LDMFD sp!, {r4,lr} ; return
			// R4 was set to R0 + 3*2 before the send and survives it, since R4 is callee-saved.
			// With length 3 the result is R0 + 6 + 16 = R0 + 22, the trailer.
			ctx.R0 = ctx.R4 + 0x10u;
			// 0x027E2D4C  ldmfd sp!, {r4, lr}
			uint _r13_2 = ctx.R13, _a2 = _r13_2;
			ctx.R4 = Read32(_a2); ctx.R14 = Read32(_a2 + 4);
			NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(_a2, 2);
			ctx.R13 = _r13_2 + 8;
			// 0x027E2D50  bx lr
			uint _ret = ctx.R14;
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(_ret, (_ret & 1) != 0);
			if ((_ret & 0xFFFFFFFEu) != entry_lr) {
				// Unsigned subtraction folds both bounds into one compare. A target below 41823486
				// wraps to a huge value and fails `< 86`, so only 41823486..41823571 throw.
				if ((_ret & 0xFFFFFFFEu) - 41823486u < 86u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2CFC", 41823568u, _ret);
				uint target2 = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, _ret);
				LibRecomp.ARM7.Recomp.TailJump(ctx, target2, entry_lr);
			}
			// As with bx, bit 0 of the return address selects Thumb state in CPSR bit 5.
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
		}
	}
}
