/*
 * Runs a recompiled ARM9 Thumb routine on the shared RecompContext registers and flags and the
 * emulated Memory, adding to Scheduler.Cycles as it goes. It saves R3–R5 and the return address,
 * reserves 32 bytes of stack and calls FUN_020A532C on the incoming R0. It then builds two stack
 * blocks: four words made from both values at SP+4, and a three-word copy of the table at
 * 0x219CA20 at SP+20. Results from FUN_02032D04, shifted left by 12, are added into that copy,
 * which goes to FUN_02032954 between paired FUN_020281F0 and FUN_02034EB0 calls. The routine
 * returns 0 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	public static partial class Original {
		public static void FUN_02038024(RecompContext ctx) {
			LibRecomp.ARM9.Recomp.NoteEntry(0x2038024);
			// LR with the Thumb bit cleared. The popped return address is compared with it at the
			// end to choose between a plain return and a jump elsewhere.
			uint initialThunk = ctx.R14 & ~1u;
			// When a resume is pending, control re-enters at the label just after the named call
			// site, skipping the prologue and every step before that call.
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203802E)) goto L_203802E;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038054)) goto L_2038054;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038058)) goto L_2038058;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203805A)) goto L_203805A;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038064)) goto L_2038064;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038076)) goto L_2038076;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038084)) goto L_2038084;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203808A)) goto L_203808A;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2038098)) goto L_2038098;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x203809E)) goto L_203809E;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20380A4)) goto L_20380A4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038020, 5, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2038024);
			// Pending scheduler events are handled once the cycle count reaches the next event
			// time.
			if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2038024);
			uint t0 = ctx.R13;
			uint t1 = t0 - 0x10;
			// Pushes R3, R4, R5 and LR upward from SP-16. The epilogue reads them back in the same
			// order, and LR's slot becomes the return target.
			Memory.Write32(t1, ctx.R3);
			Memory.Write32(t1 + 0x4, ctx.R4);
			Memory.Write32(t1 + 0x8, ctx.R5);
			Memory.Write32(t1 + 0xC, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, true);
			ctx.R13 = t0 - 0x10;
			// Reserves 32 more bytes. SP+0 holds a stack argument, SP+4..SP+19 a four-word block
			// and SP+20..SP+31 a three-word block.
			ctx.R13 -= 0x20;
			uint addr = ctx.R0;
			uint operand2 = 0x0;
			uint result = addr + operand2;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0;
			ctx.C = result < addr;
			ctx.V = (((addr ^ result) & (operand2 ^ result)) >> 31) != 0;
			// Keeps the incoming R0 in R4 across the call so it can be stored twice into the block
			// at SP+4.
			ctx.R4 = result;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
			// The return address has bit 0 set to mark Thumb state. The same call-site address is
			// pushed as the active call and checked if the callee unwinds.
			ctx.R14 = 0x203802F;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x203802E);
			FUN_020A532C(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			// If unwinding is under way and this site can't take the resume, the routine returns
			// at once without running the epilogue.
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203802E)) return;
			L_203802E:
			Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x2038020, 9, true) + CPUTiming.FetchCycles(0x2038040, 6, true);
			ctx.R3 = ctx.R0;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20380AC);
			// Base of a three-word table. The first two words are copied with one paired load and
			// store, and the third separately.
			ctx.R5 = 0x219CA20;
			Memory.Write32(ctx.R13 + 16, ctx.R4);
			Memory.Write32(ctx.R13 + 8, ctx.R4);
			uint t2 = ctx.R5;
			uint t3 = t2;
			ctx.R0 = Memory.Read32(t3);
			ctx.R1 = Memory.Read32(t3 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 2, false);
			ctx.R5 = t2 + 0x8;
			ctx.R4 = ctx.R13 + 20;
			uint t4 = ctx.R4;
			uint t5 = t4;
			Memory.Write32(t5, ctx.R0);
			Memory.Write32(t5 + 4, ctx.R1);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t5, 2, true);
			ctx.R4 = t4 + 0x8;
			ctx.R0 = Loads.Word(ctx.R5);
			// The block at SP+4 ends up as {R3, R0in, R3, R0in}, where R3 is FUN_020A532C's result
			// and R0in is the entry R0.
			Memory.Write32(ctx.R13 + 12, ctx.R3);
			Memory.Write32(ctx.R4, ctx.R0);
			ctx.R0 = ctx.R3 - 0x1;
			ctx.R2 = ctx.R13 + 4;
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			uint lhs = ctx.R0;
			uint rhs = 0x3;
			uint res = lhs - rhs;
			ctx.N = (int)res < 0;
			ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0;
			// Signed test of R3-1 against 3, taken when N differs from V. With R3 = 2, 1-3 = -2
			// sets N with V clear, so R4 becomes 30. With R3 = 5, 4-3 = 1, so R4 comes from
			// FUN_02032D04 with index 2.
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2038058, true);
				goto L_2038058;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038040, 4, true);
			uint addr1 = ctx.R2;
			uint operand21 = 0x0;
			uint result1 = addr1 + operand21;
			ctx.C = result1 < addr1;
			ctx.V = (((addr1 ^ result1) & (operand21 ^ result1)) >> 31) != 0;
			ctx.R0 = result1;
			uint imm = 0x2;
			ctx.N = (int)imm < 0;
			ctx.Z = imm == 0;
			ctx.R1 = imm;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
			ctx.R14 = 0x2038055;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x2038054);
			FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2038054)) return;
			L_2038054:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038040, 2, true);
			ctx.R4 = ctx.R0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x203805A, true);
			goto L_203805A;
			L_2038058:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038040, 1, true);
			// Fallback R4 when R3-1 is below 3. R4 later becomes FUN_02032954's third argument.
			ctx.R4 = 0x1E;
			L_203805A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038040, 3, true) + CPUTiming.FetchCycles(0x2038060, 2, true);
			ctx.R5 = ctx.R13 + 4;
			uint addr2 = ctx.R5;
			uint operand22 = 0x0;
			uint result2 = addr2 + operand22;
			ctx.C = result2 < addr2;
			ctx.V = (((addr2 ^ result2) & (operand22 ^ result2)) >> 31) != 0;
			ctx.R0 = result2;
			uint imm1 = 0x0;
			ctx.N = (int)imm1 < 0;
			ctx.Z = imm1 == 0;
			ctx.R1 = imm1;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
			ctx.R14 = 0x2038065;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x2038064);
			FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2038064)) return;
			L_2038064:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038060, 9, true);
			ctx.R1 = Loads.Word(ctx.R13 + 20);
			// Index 0's result times 4096 is added to the first copied word. Index 1's result is
			// added to the third word at SP+28.
			ctx.R0 = ctx.R0 << 12;
			ctx.R0 = ctx.R1 + ctx.R0;
			Memory.Write32(ctx.R13 + 20, ctx.R0);
			uint addr3 = ctx.R5;
			uint operand23 = 0x0;
			uint result3 = addr3 + operand23;
			ctx.C = result3 < addr3;
			ctx.V = (((addr3 ^ result3) & (operand23 ^ result3)) >> 31) != 0;
			ctx.R0 = result3;
			ctx.R1 = 0x1;
			uint imm2 = 0x1;
			ctx.N = (int)imm2 < 0;
			ctx.Z = imm2 == 0;
			// R5 = 1 is the value later stored at SP+0 as FUN_02032954's stack argument.
			ctx.R5 = imm2;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
			ctx.R14 = 0x2038077;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x2038076);
			FUN_02032D04(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2038076)) return;
			L_2038076:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038060, 5, true) + CPUTiming.FetchCycles(0x2038080, 2, true);
			ctx.R1 = Loads.Word(ctx.R13 + 28);
			ctx.R0 = ctx.R0 << 12;
			uint lhs1 = ctx.R1;
			uint rhs1 = ctx.R0;
			uint result4 = lhs1 + rhs1;
			ctx.C = result4 < lhs1;
			ctx.V = (((lhs1 ^ result4) & (rhs1 ^ result4)) >> 31) != 0;
			ctx.R0 = result4;
			Memory.Write32(ctx.R13 + 28, ctx.R0);
			uint imm3 = 0x0;
			ctx.N = (int)imm3 < 0;
			ctx.Z = imm3 == 0;
			ctx.R0 = imm3;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20281F0, false);
			ctx.R14 = 0x2038085;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x2038084);
			FUN_020281F0(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2038084)) return;
			L_2038084:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038080, 3, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20380AC);
			// FUN_02034EB0 takes R0 as returned by FUN_020281F0 and the table base in R1. The
			// second pair repeats this with R1 = 0.
			ctx.R1 = 0x219CA20;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2034EB0, true);
			ctx.R14 = 0x203808B;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x203808A);
			FUN_02034EB0(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203808A)) return;
			L_203808A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038080, 7, true);
			ctx.R0 = ctx.R13 + 20;
			ctx.R1 = 0x0;
			uint addr4 = ctx.R4;
			uint operand24 = 0x0;
			uint result5 = addr4 + operand24;
			ctx.C = result5 < addr4;
			ctx.V = (((addr4 ^ result5) & (operand24 ^ result5)) >> 31) != 0;
			ctx.R2 = result5;
			uint imm4 = 0x1;
			ctx.N = (int)imm4 < 0;
			ctx.Z = imm4 == 0;
			ctx.R3 = imm4;
			// FUN_02032954 gets the adjusted copy at SP+20, R1 = 0, R2 = R4, R3 = 1, and the word
			// at SP+0.
			Memory.Write32(ctx.R13, ctx.R5);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2032954, true);
			ctx.R14 = 0x2038099;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x2038098);
			FUN_02032954(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2038098)) return;
			L_2038098:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038080, 3, true);
			uint imm5 = 0x0;
			ctx.N = (int)imm5 < 0;
			ctx.Z = imm5 == 0;
			ctx.R0 = imm5;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x20281F0, false);
			ctx.R14 = 0x203809F;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x203809E);
			FUN_020281F0(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x203809E)) return;
			L_203809E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x2038080, 1, true) + CPUTiming.FetchCycles(0x20380A0, 2, true);
			uint imm6 = 0x0;
			ctx.N = (int)imm6 < 0;
			ctx.Z = imm6 == 0;
			ctx.R1 = imm6;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x2034EB0, true);
			ctx.R14 = 0x20380A5;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x20380A4);
			FUN_02034EB0(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20380A4)) return;
			L_20380A4:
			Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x20380A0, 3, true);
			uint imm7 = 0x0;
			ctx.N = (int)imm7 < 0;
			ctx.Z = imm7 == 0;
			ctx.R0 = imm7;
			// Drops the 32-byte area, then pops R3–R5 and the return address pushed in the
			// prologue.
			ctx.R13 += 0x20;
			uint t6 = ctx.R13;
			uint t7 = t6;
			ctx.R3 = Memory.Read32(t7);
			ctx.R4 = Memory.Read32(t7 + 0x4);
			ctx.R5 = Memory.Read32(t7 + 0x8);
			uint t8 = Memory.Read32(t7 + 0xC);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(t7, 4, false);
			ctx.R13 = t6 + 0x10;
			Scheduler.Cycles += CPUTiming.JumpCycles(t8, (t8 & 1) != 0);
			// A return address other than the caller's LR is routed. Two addresses map to labels
			// in this routine. Any other address from 0x2038026 up to 0x20380AF throws, and
			// addresses outside that range go through an indirect jump followed by a tail jump.
			if ((t8 & ~1u) != initialThunk) {
				switch (t8 & ~1u) {
					case 0x2038058: goto L_2038058; case 0x203805A: goto L_203805A;
				}
				if ((t8 & ~1u) >= 0x2038026 && (t8 & ~1u) < 0x20380B0) {
					throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02038024), 0x20380A8, t8);
				}
				uint resume = ctx.R14;
				LibRecomp.ARM9.Recomp.IndirectJump(ctx, t8);
				LibRecomp.ARM9.Recomp.TailJump(ctx, resume, initialThunk);
			}
			// Bit 5 of CPSR is the Thumb state bit, and it is written from bit 0 of the popped return address.
			ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (t8 & 1) << 5, 0xFF);
			return;
		}
	}
}
