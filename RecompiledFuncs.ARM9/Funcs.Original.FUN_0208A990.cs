/*
 * Runs FUN_0208A920 on the caller's R1, then FUN_0208A268 on the caller's R0, which stays in R4
 * across both calls. If the word FUN_0208A920 stored at 0x021A5C98 + 48 is not negative,
 * FUN_0208A268 gets R1 = 1 and R2 = R3 = 0, and the function returns. If it is negative, the word
 * at + 104 is copied to + 100. A byte from the 0xB0-strided table at 0x021A5EE8 for that record is
 * then stored at R4 + 7. The +48 word is replaced by its absolute value, and FUN_0208A268 gets R1
 * = R2 = R3 = 0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0208A990(RecompContext ctx) {
			Recomp.NoteEntry(0x0208A990);

			uint lr_return = ctx.R14 & 0xFFFFFFFE;
			// Holds the return address popped by whichever epilogue runs, so L6 can set the Thumb
			// bit from it.
			uint lr_popped;
			// With a resume pending, each listed address maps to its label, so execution continues
			// there without pushing R4 and R14 again.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0208A99A)) goto L0;
				if (Recomp.TakePendingResume(0x0208A9AE)) goto L1;
				if (Recomp.TakePendingResume(0x0208A9B0)) goto L2;
				if (Recomp.TakePendingResume(0x0208A9CA)) goto L3;
				if (Recomp.TakePendingResume(0x0208A9DA)) goto L4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A980, 5u, true);
			Recomp.NoteBlock(ctx, 0x0208A990);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0208A990);
			// Pushes R4 and R14 as two words; both epilogues pop the same 8 bytes.
			uint r13_old0 = ctx.R13;
			uint r13_new0 = r13_old0 - 8u;
			Write32(r13_new0, ctx.R4);
			Write32(r13_new0 + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_new0, 2u, true);
			ctx.R13 -= 0x8;
			// R4 keeps the caller's R0 because R0 is overwritten before FUN_0208A268 needs it.
			ctx.R4 = ctx.R0;
			// Copies R1 into R0 as the argument to FUN_0208A920; adding 0 always clears C and V
			// and sets N and Z from the value.
			uint add0_1 = ctx.R1;
			uint add0_2 = 0x0;
			uint add0 = add0_1 + add0_2;
			ctx.N = ((int)(add0)) < 0;
			ctx.Z = add0 == 0;
			ctx.C = add0 < add0_1;
			ctx.V = ((int)(((add0_1 ^ add0) & (add0_2 ^ add0)) & 0x80000000)) < 0;
			ctx.R0 = add0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A920, true);
			ctx.R14 = 0x0208A99Bu;
			Recomp.PushActiveCall(0x0208A99A);
			Funcs.FUN_0208A920(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A99A))
				return;
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A980, 3, true) + CPUTiming.FetchCycles(0x0208A9A0, 1, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A9DC);
			ctx.R1 = (uint)0x021A5C98uL;
			// Reads the difference that FUN_0208A920 stored at offset 48.
			ctx.R0 = Loads.Word(ctx.R1 + 48u);
			uint imm0 = 0x0;
			uint mid_0208A9A2_N = ctx.R0;
			uint cmp0 = mid_0208A9A2_N - imm0;
			ctx.N = ((int)(cmp0)) < 0;
			ctx.V = ((int)(((mid_0208A9A2_N ^ imm0) & (mid_0208A9A2_N ^ cmp0)) & 0x80000000)) < 0;
			// N != V after comparing with 0 means signed less than zero: 0xFFFFFFFB (-5) goes to
			// L2, while 0 or a positive value falls through.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A9B0, true);
				goto L2;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A9A0, 6, true);
			uint ads0_1 = ctx.R4;
			uint ads0_2 = 0x0;
			uint add1 = ads0_1 + ads0_2;
			ctx.C = add1 < ads0_1;
			ctx.V = ((int)(((ads0_1 ^ add1) & (ads0_2 ^ add1)) & 0x80000000)) < 0;
			ctx.R0 = add1;
			// Non-negative path: the argument R0 is the saved caller R0, with R1 = 1 and R2 = R3 =
			// 0.
			ctx.R1 = 0x1;
			ctx.R2 = 0x0;
			ctx.R3 = 0x0;
			ctx.N = ((int)(ctx.R3)) < 0;
			ctx.Z = ctx.R3 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A268, true);
			ctx.R14 = 0x0208A9AFu;
			Recomp.PushActiveCall(0x0208A9AE);
			Funcs.FUN_0208A268(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A9AE))
				return;
		L1:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208A9A0, 1, true);
			uint r13_6 = ctx.R13;
			uint r131 = r13_6;
			ctx.R4 = Read32(r131);
			uint r14_12 = Read32(r131 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r131, 2u, false);
			ctx.R13 = r13_6 + 0x8;
			lr_popped = r14_12;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_12, (r14_12 & 1) != 0);
			{
				if (((r14_12 & 0xFFFFFFFE) == lr_return)) {
					goto L6;
				}

				uint r141_1 = r14_12 & 0xFFFFFFFE;
				if (r141_1 == 0x0208A9B0) goto L2;
				if (r141_1 == 0x0208A9CA) goto L3;
				// 0x0208A992 + 0x52 = 0x0208A9E4; an address in that span that matches no label
				// throws, and any other address is jumped to indirectly.
				if ((r14_12 & 0xFFFFFFFE) - 0x208A992 < 0x52) throw Recomp.JumpError("FUN_0208A990", 0x0208A9AE, r14_12);
				uint calltmp_0208A9CC = ctx.R14;
				Recomp.IndirectJump(ctx, r14_12);
				Recomp.TailJump(ctx, calltmp_0208A9CC, lr_return);
			}
			goto L6;
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A9A0, 8, true) + CPUTiming.FetchCycles(0x0208A9C0, 4, true);
			// R1 still holds 0x021A5C98 from L0; the word at +104 is stored to +100 and,
			// multiplied by 0xB0, becomes the record offset.
			ctx.R3 = Loads.Word(ctx.R1 + 104u);
			ctx.R0 = (uint)0xB0u;
			ctx.R2 = ctx.R3;
			uint resres0 = ctx.R0 * ctx.R2;
			ctx.R2 = resres0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A9E0);
			ctx.R0 = (uint)0x021A5EE8uL;
			Write32(ctx.R1 + 100u, ctx.R3);
			// The table byte for that record goes to byte 7 at the address the caller passed in
			// R0.
			ctx.R0 = Read8(ctx.R0 + ctx.R2);
			Write8(ctx.R4 + 7u, (byte)ctx.R0);
			// Offset 48 is read again; if it is still negative, R2 becomes 0 - R2, so -5 becomes
			// 5, while a non-negative value passes through unchanged.
			ctx.R0 = Loads.Word(ctx.R1 + 48u);
			ctx.R2 = Loads.Word(ctx.R1 + 48u);
			uint imm1 = 0x0;
			uint mid_0208A9B2_N = ctx.R0;
			uint cmp1 = mid_0208A9B2_N - imm1;
			ctx.N = ((int)(cmp1)) < 0;
			ctx.V = ((int)(((mid_0208A9B2_N ^ imm1) & (mid_0208A9B2_N ^ cmp1)) & 0x80000000)) < 0;
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A9CA, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A9C0, 1, true);
				ctx.R2 = 0x0 - ctx.R2;
			}
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A9C0, 8, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A9DC);
			ctx.R0 = (uint)0x021A5C98uL;
			ctx.R1 = 0x0;
			// Writes the absolute value back to offset 48, then calls FUN_0208A268 with R1 = 0
			// rather than the 1 used on the other path.
			Write32(ctx.R0 + 48, ctx.R2);
			uint ads1_1 = ctx.R4;
			uint ads1_2 = 0x0;
			uint add2 = ads1_1 + ads1_2;
			ctx.C = add2 < ads1_1;
			ctx.V = ((int)(((ads1_1 ^ add2) & (ads1_2 ^ add2)) & 0x80000000)) < 0;
			ctx.R0 = add2;
			ctx.R2 = 0x0;
			ctx.R3 = 0x0;
			ctx.N = ((int)(ctx.R3)) < 0;
			ctx.Z = ctx.R3 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A268, true);
			ctx.R14 = 0x0208A9DBu;
			Recomp.PushActiveCall(0x0208A9DA);
			Funcs.FUN_0208A268(ctx);
			Recomp.PopActiveCall();
			// If unwinding is under way and this frame is not where it resumes, the function
			// returns at once.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A9DA))
				return;
		L4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208A9C0, 1, true);
			// Second epilogue, matching the one at L1: restores R4 and pops the return address.
			uint r13_8 = ctx.R13;
			uint r132 = r13_8;
			ctx.R4 = Read32(r132);
			uint r14_18 = Read32(r132 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r132, 2u, false);
			ctx.R13 = r13_8 + 0x8;
			lr_popped = r14_18;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_18, (r14_18 & 1) != 0);
			{
				if (((r14_18 & 0xFFFFFFFE) == lr_return)) {
					goto L6;
				}
				uint r141_3 = r14_18 & 0xFFFFFFFE;
				if (r141_3 == 0x0208A9B0) goto L2;
				if (r141_3 == 0x0208A9CA) goto L3;
				if ((r14_18 & 0xFFFFFFFE) - 0x208A992 < 0x52) throw Recomp.JumpError("FUN_0208A990", 0x0208A9DA, r14_18);
				uint calltmp_0208A9CC1 = ctx.R14;
				Recomp.IndirectJump(ctx, r14_18);
				Recomp.TailJump(ctx, calltmp_0208A9CC1, lr_return);
			}
		L6:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((lr_popped & 0x1) << 5), 0xFF);
		}
	}
}
