/*
 * Builds five arguments and calls FUN_020297B8 for the object at R0, whose header word at R0-4
 * holds a 30-bit size and flag bits. The R2 passed depends on the entry R3: 0x80000000 gives the
 * header size with bit 31 set, 0 gives the plain size, and any other value passes unchanged. The
 * R3 passed is the entry R1 when the entry R2 is nonzero, and 0 otherwise. Before the call it
 * zeroes the byte at R0+2 and passes R0+2 on the stack; afterward it sets bit 14 of the halfword
 * at R0+4.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

using static Funcs;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_02029B08(RecompContext ctx) {
			NoteEntry(0x0202_9B08);
			uint t0 = (uint)(ctx.R14 & 0xFFFF_FFFEu);
			if (HasPendingResume) {
				if (TakePendingResume(0x0202_9B24)) goto L0x0202_9B24;
				if (TakePendingResume(0x0202_9B2E)) goto L0x0202_9B2E;
				if (TakePendingResume(0x0202_9B38)) goto L0x0202_9B38;
				if (TakePendingResume(0x0202_9B42)) goto L0x0202_9B42;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B00, 9, true);
			NoteBlock(ctx, 0x0202_9B08u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0202_9B08);
			uint t1 = ctx.R13;
			// Saves R3, R4, R5 and R14; the slot at SP, which holds the saved R3, is later
			// overwritten with the stack argument.
			uint t2 = t1-16U;
			Write32(t2, ctx.R3);
			Write32(t2+4U, ctx.R4);
			Write32(t2+8U, ctx.R5);
			Write32(t2+12U, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t2, 4, true);
			ctx.R13 = t1-16U;
			ctx.R5 = ctx.R2;
			ctx.R2 = ctx.R3;
			ctx.R3 = 2U;
			ctx.R4 = ctx.R0;
			ctx.R3 = (uint)((int)ctx.R3 << 30);
			// R0 now points at the 16-byte header in front of the object.
			ctx.R0 = ctx.R0 - 16U;
			uint t3 = (uint)((int)ctx.R2 & 0xFFFFFFFF);
			uint t4 = (uint)((int)ctx.R3 & 0xFFFFFFFF);
			// Compares the requested value with 0x80000000, built as 2 << 30.
			uint t5 = t3 - t4;
			ctx.Z = t5 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B24, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B00, 3, true)+CPUTiming.FetchCycles(0x0202_9B20, 2, true);
			ctx.R2 = Word(ctx.R0+12U);
			// Keeps the low 30 bits and sets bit 31; for example, header word 0x40000100 yields
			// 0x80000100.
			ctx.R2 = (uint)((int)ctx.R2 << 2);
			ctx.R2 = ctx.R2 >> 2;
			ctx.R2 = (uint)((int)ctx.R2 | (int)ctx.R3);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B2E, true);
			goto L0x0202_9B2E;
			}
			L0x0202_9B24:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B20, 2, true);
			// A nonzero value other than 0x80000000 is passed through unchanged.
			uint t6 = (uint)((int)ctx.R2 & 0xFFFFFFFF);
			ctx.Z = t6 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B2E, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B20, 3, true);
			// Zero takes the header's size alone, without flag bits.
			ctx.R2 = Word(ctx.R0+12U);
			ctx.R2 = (uint)((int)ctx.R2 << 2);
			ctx.R2 = ctx.R2 >> 2;
			}
			L0x0202_9B2E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B20, 4, true);
			// The zero in R3 both clears the byte at R0+2 and serves as the default fourth
			// argument.
			ctx.R3 = 0U;
			Write8(ctx.R4+2U, (byte)ctx.R3);
			uint t7 = (uint)((int)ctx.R5 & 0xFFFFFFFF);
			ctx.Z = t7 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_9B38, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B20, 1, true);
			ctx.R3 = ctx.R1;
			}
			L0x0202_9B38:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_9B20, 4, true)+CPUTiming.FetchCycles(0x0202_9B40, 1, true);
			uint t8 = ctx.R4;
			uint t9 = 2U;
			uint t10 = t8 + t9;
			ctx.N = (((int)t10) & 0x80000000u) != 0;
			ctx.Z = t10 == 0;
			ctx.C = t10 < t8;
			ctx.V = (((t8 ^ t10) & (t9 ^ t10)) & 0x80000000u) != 0;
			ctx.R5 = t10;
			// R0+2 is stored at SP as the callee's fifth argument; this overwrites the saved R3
			// slot, so R3 returns holding that address.
			Write32(ctx.R13, ctx.R5);
			// The first argument is the word at R0-8, which is header offset +8.
			ctx.R0 = Word(ctx.R0+8U);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020297B8, true);
			ctx.R14 = 0x0202_9B43u;
			PushActiveCall(0x0202_9B42);
			Funcs.FUN_020297B8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x0202_9B42)) {
				return;
			}
			L0x0202_9B42:
			Scheduler.Cycles += 1L+CPUTiming.FetchCycles(0x0202_9B40, 6, true);
			ctx.R0 = 1U;
			ctx.R1 = Halfword(ctx.R4+4U);
			// Sets bit 14 of the halfword at R0+4; for example 0x0012 becomes 0x4012.
			uint t11 = (uint)((int)ctx.R0 << 14);
			ctx.C = (uint)((ctx.R0 & 0x40000U) >> 18) != 0;
			ctx.R0 = t11;
			uint t12 = (uint)((int)ctx.R0 | (int)ctx.R1);
			ctx.N = (((int)t12) & 0x80000000u) != 0;
			ctx.Z = t12 == 0;
			ctx.R0 = t12;
			Write16(ctx.R4+4U, (ushort)ctx.R0);
			uint t13 = ctx.R13;
			uint t14 = t13;
			ctx.R3 = Read32(t14);
			ctx.R4 = Read32(t14+4U);
			ctx.R5 = Read32(t14+8U);
			uint t15 = Read32(t14+12U);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t14, 4, false);
			ctx.R13 = t13+16;
			Scheduler.Cycles += CPUTiming.JumpCycles(t15, (t15 & 1) != 0);
			// Return addresses at one of the three labels continue there; others inside the
			// routine raise JumpError.
			if ((t15 & 0xFFFFFFFE) == t0) goto L_Return;
			switch (t15 & 0xFFFFFFFE) {
			case 0x0202_9B24 : goto L0x0202_9B24;
			case 0x0202_9B2E : goto L0x0202_9B2E;
			case 0x0202_9B38 : goto L0x0202_9B38;
			}
			if ((t15 & 0xFFFFFFFE) - 0x0202_9B0A < 0x44u) {
				throw JumpError("FUN_02029B08", 0x02029B4CU, t15);
			}
			uint t16 = ctx.R14;
			IndirectJump(ctx, t15);
			TailJump(ctx, t16, t0);
			L_Return:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (t15 & 0x00000001U) << 5, 255);
		}
	}
}
