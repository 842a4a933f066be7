/*
 * Computes a signed difference of two scaled values and stores it in the word at 0x021A5C98 + 48.
 * Each value comes from a 0xB0-byte-strided record whose index is the word at 0x021A5C98 + 104
 * (first value) or + 100 (second value). A byte from the record picks a halfword flag in the table
 * at 0x02107580. If bit 1 of that flag is set, the record's halfword at 0x021A5F36 is tripled;
 * otherwise it is used as is. The first value times the incoming R0 is passed with 100 to
 * FUN_020185E8, and the second value is subtracted from that call's R0 result.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_0208A920(RecompContext ctx) {
			Recomp.NoteEntry(0x0208A920);

			// Entry link address with the Thumb bit cleared; a popped return address equal to it
			// takes the normal exit at L5 instead of the dispatch below.
			uint lr_return = ctx.R14 & 0xFFFFFFFE;
			// With a resume pending, each listed address maps to its label, so execution continues
			// there without re-running the prologue or pushing the stack again.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0208A944)) goto L0;
				if (Recomp.TakePendingResume(0x0208A948)) goto L1;
				if (Recomp.TakePendingResume(0x0208A952)) goto L2;
				if (Recomp.TakePendingResume(0x0208A974)) goto L3;
				if (Recomp.TakePendingResume(0x0208A978)) goto L4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A920, 13u, true);
			Recomp.NoteBlock(ctx, 0x0208A920);
			// Pending scheduler events run once the accumulated cycle count reaches the next event
			// time.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x0208A920);
			// Pushes R3 and R14 as two words below the old stack pointer; R13 is lowered only
			// after both writes, and the epilogue pops the same 8 bytes.
			uint r13_old0 = ctx.R13;
			uint r13_new0 = r13_old0 - 8u;
			Write32(r13_new0, ctx.R3);
			Write32(r13_new0 + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_new0, 2u, true);
			ctx.R13 -= 0x8;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A980);
			ctx.R1 = (uint)0x021A5C98uL;
			ctx.R2 = Loads.Word(ctx.R1 + 104u);
			ctx.R1 = (uint)0xB0u;
			// Record index times 0xB0 gives a byte offset; for example, index 2 gives 352, so the
			// tables at 0x021A5F2C and 0x021A5F36, 10 bytes apart, are read from the same record.
			uint resres0 = ctx.R2 * ctx.R1;
			ctx.R1 = resres0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A984);
			ctx.R2 = (uint)0x021A5F2CuL;
			ctx.R2 = Read8(ctx.R2 + ctx.R1);
			// The byte is doubled because it indexes halfwords in the table at 0x02107580.
			ctx.R3 = ctx.R2 << 1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A988);
			ctx.R2 = (uint)0x02107580uL;
			ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R3);
			ctx.R2 = 0x2;
			uint mid_0208A918_Z = ctx.R2 & ctx.R3;
			ctx.Z = mid_0208A918_Z == 0;
			// Bit 1 clear (Z set) takes L0 and uses the record's halfword unchanged; bit 1 set
			// computes R2 + (R2 << 1), so a halfword of 7 becomes 21.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A944, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A920, 3, true) + CPUTiming.FetchCycles(0x0208A940, 2, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A98C);
				ctx.R2 = (uint)0x021A5F36uL;
				ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
				ctx.R1 = ctx.R2 << 1;
				ctx.R1 = ctx.R2 + ctx.R1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A948, true);
				goto L1;
			}
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A940, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A98C);
			ctx.R2 = (uint)0x021A5F36uL;
			ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A940, 5, true);
			// Scaled value times the caller's R0 becomes the first argument; adding 0 copies it
			// and always clears C and V, and loading 100 leaves N and Z clear.
			uint res0 = ctx.R0 * ctx.R1;
			ctx.R1 = res0;
			uint ads0_1 = ctx.R1;
			uint ads0_2 = 0x0;
			uint add0 = ads0_1 + ads0_2;
			ctx.C = add0 < ads0_1;
			ctx.V = ((int)(((ads0_1 ^ add0) & (ads0_2 ^ add0)) & 0x80000000)) < 0;
			ctx.R0 = add0;
			uint and0 = 0x64u;
			ctx.N = ((int)(and0)) < 0;
			ctx.Z = and0 == 0;
			ctx.R1 = and0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
			// Bit 0 of the return address marks Thumb state; 0x0208A952 is the same address passed
			// to PushActiveCall and checked by TryResumeAt below.
			ctx.R14 = 0x0208A953u;
			Recomp.PushActiveCall(0x0208A952);
			Funcs.FUN_020185E8(ctx);
			Recomp.PopActiveCall();
			// If unwinding is under way and this frame is not where it resumes, the function
			// returns at once and leaves its stack frame as it is.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208A952))
				return;
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A940, 7, true) + CPUTiming.FetchCycles(0x0208A960, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A980);
			ctx.R1 = (uint)0x021A5C98uL;
			// Same lookup as above, but for the record index at offset 100; R0 still holds
			// FUN_020185E8's result.
			ctx.R2 = Loads.Word(ctx.R1 + 100u);
			ctx.R1 = (uint)0xB0u;
			uint resres1 = ctx.R2 * ctx.R1;
			ctx.R1 = resres1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A984);
			ctx.R2 = (uint)0x021A5F2CuL;
			ctx.R2 = Read8(ctx.R2 + ctx.R1);
			ctx.R3 = ctx.R2 << 1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A988);
			ctx.R2 = (uint)0x02107580uL;
			ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R3);
			ctx.R2 = 0x2;
			uint mid_0208A988_Z = ctx.R2 & ctx.R3;
			ctx.Z = mid_0208A988_Z == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A974, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A960, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A98C);
				ctx.R2 = (uint)0x021A5F36uL;
				ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
				ctx.R1 = ctx.R2 << 1;
				ctx.R1 = ctx.R2 + ctx.R1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0208A978, true);
				goto L4;
			}
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0208A960, 2, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A98C);
			ctx.R2 = (uint)0x021A5F36uL;
			ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
		L4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208A960, 4, true);
			uint sub0_1 = ctx.R0;
			uint sub0_2 = ctx.R1;
			// Result minus the second scaled value, with subtract flags: C is set when no borrow
			// occurs.
			uint sub0 = sub0_1 - sub0_2;
			ctx.N = ((int)(sub0)) < 0;
			ctx.Z = sub0 == 0;
			ctx.C = sub0_1 >= sub0_2;
			ctx.V = ((int)((((sub0_1 ^ sub0_2) & (sub0_1 ^ sub0))) & 0x80000000)) < 0;
			ctx.R1 = sub0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208A980);
			ctx.R0 = (uint)0x021A5C98uL;
			Write32(ctx.R0 + 48, ctx.R1);
			uint r13_3 = ctx.R13;
			uint r131 = r13_3;
			ctx.R3 = Read32(r131);
			uint r14_6 = Read32(r131 + 4);
			// Restores R3 and takes the saved R14 as the return address, then releases the 8
			// bytes.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r131, 2u, false);
			ctx.R13 = r13_3 + 0x8;
			Scheduler.Cycles += CPUTiming.JumpCycles(r14_6, (r14_6 & 1) != 0);
			{
				if (((r14_6 & 0xFFFFFFFE) == lr_return)) {
					goto L5;
				}

				uint r141 = r14_6 & 0xFFFFFFFE;
				if (r141 == 0x0208A944) goto L0;
				if (r141 == 0x0208A948) goto L1;
				if (r141 == 0x0208A974) goto L3;
				if (r141 == 0x0208A978) goto L4;
				// Unsigned wrap makes one compare cover 0x0208A922 through 0x0208A98F: 0x0208A950
				// gives 0x2E and throws, while an unlisted address outside the range is jumped to
				// indirectly.
				if ((r14_6 & 0xFFFFFFFE) - 0x208A922 < 0x6E) throw Recomp.JumpError("FUN_0208A920", 0x0208A97E, r14_6);
				uint calltmp_0208A95A = ctx.R14;
				Recomp.IndirectJump(ctx, r14_6);
				Recomp.TailJump(ctx, calltmp_0208A95A, lr_return);
			}
		L5:
			ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((r14_6 & 0x1) << 5), 0xFF);
		}
	}
}
