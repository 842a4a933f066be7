/*
 * Runs a routine against the register context ctx, adding fetch, load and jump cycles to the
 * scheduler as it goes. It saves R3–R7 and the return address on the stack and keeps the R0
 * argument in R5 as a base address. It then calls FUN_020CBBF8 on the signed halfwords at R5+8 and
 * R5+0xa, and a nonzero result skips straight to the restore. Otherwise one of two call sequences
 * writes R5+0xe, chosen by whether the halfword at R5+0xa reads as -1. A shared tail then writes
 * R5+0xc and R5+0x10 and makes three more calls, and every call site has a label so a pending
 * resume can re-enter just after it.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.CPUTiming;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
	public static partial class Original {
		public static void FUN_020CBC5C(RecompContext ctx) {
			NoteEntry(0x20cbc5c);
			// __target keeps the caller's return address with bit 0 cleared; the epilogue compares
			// the popped address with it to choose between a plain return and an indirect jump.
			uint __target = ctx.R14 &~ 1u;
			// When execution is resumed, control jumps straight to the label after the call it was
			// suspended in, which skips the prologue, so the saved registers are not pushed a
			// second time.
			if (HasPendingResume) {
				if (TakePendingResume(0x20cbc6c)) goto label_0x20cbc6c;
				if (TakePendingResume(0x20cbc82)) goto label_0x20cbc82;
				if (TakePendingResume(0x20cbc8a)) goto label_0x20cbc8a;
				if (TakePendingResume(0x20cbc96)) goto label_0x20cbc96;
				if (TakePendingResume(0x20cbc9c)) goto label_0x20cbc9c;
				if (TakePendingResume(0x20cbca8)) goto label_0x20cbca8;
				if (TakePendingResume(0x20cbcaa)) goto label_0x20cbcaa;
				if (TakePendingResume(0x20cbcb6)) goto label_0x20cbcb6;
				if (TakePendingResume(0x20cbcc0)) goto label_0x20cbcc0;
				if (TakePendingResume(0x20cbcc6)) goto label_0x20cbcc6;
				if (TakePendingResume(0x20cbcd2)) goto label_0x20cbcd2;
				if (TakePendingResume(0x20cbcda)) goto label_0x20cbcda;
				if (TakePendingResume(0x20cbce2)) goto label_0x20cbce2;
				if (TakePendingResume(0x20cbce8)) goto label_0x20cbce8;
				if (TakePendingResume(0x20cbcee)) goto label_0x20cbcee;
			}
			Scheduler.Cycles += FetchCycles(0x20cbc40, 2, true) + FetchCycles(0x20cbc60, 6, true);
			NoteBlock(ctx, 0x20cbc5c);
			// Events are handled only once the cycle counter has reached the next scheduled event,
			// and only after this block's fetch cost has been added.
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x20cbc5c);
			uint r12 = ctx.R13;
			// Six words (0x18 bytes) are stored from the lowest address upward, R3 at SP-0x18
			// through R14 at SP-4, which is the layout the epilogue reads back.
			uint addr_c9b518 = r12 - 0x18;
			Write32(addr_c9b518, ctx.R3);
			Write32(addr_c9b518+4, ctx.R4);
			Write32(addr_c9b518+8, ctx.R5);
			Write32(addr_c9b518+0xc, ctx.R6);
			Write32(addr_c9b518+0x10, ctx.R7);
			Write32(addr_c9b518+0x14, ctx.R14);
			// The six stores count as one sequential burst, so the saving from SequentialSaving is
			// taken back off the cycle total.
			Cycles -= (long)SequentialSaving(addr_c9b518, 6, true);
			ctx.R13 = r12 - 0x18;
			// Adding zero copies R0 into R5 and always leaves C and V false; N and Z are set by
			// the move of 0xa below instead.
			uint _a = ctx.R0;
			uint _b = 0x0;
			uint _val = (uint)((int)_a + (int)_b);
			ctx.C = _val < _a;
			ctx.V = unchecked(((int)((_a ^ _val) & (_b ^ _val)))) < 0;
			ctx.R5 = _val;
			// R4 = 8 and R7 = 0xa act as offsets from R5 for the two halfwords loaded next.
			ctx.R4 = 0x8;
			uint _r0 = 0xa;
			ctx.N = unchecked((int)(_r0)) < 0;
			ctx.Z = _r0 == 0;
			ctx.R7 = _r0;
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
			ctx.R1 = SignedHalfword(ctx.R5 + ctx.R7);
			Cycles += (long)JumpCycles(0x20cbbf8, true);
			// The link value is the return site plus one, so bit 0 records the instruction state.
			// If the callee is unwinding and no resume point matches, this method returns at once.
			ctx.R14 = 0x20cbc6d;
			PushActiveCall(0x20cbc6c);
			Funcs.FUN_020CBBF8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbc6c)) { return; }
			label_0x20cbc6c:;
			Cycles += FetchCycles(0x20cbc60, 2, true);
			uint _a1 = ctx.R0;
			uint _b1 = 0x0;
			uint _r01 = (uint)((int)_a1 - (int)_b1);
			ctx.N = unchecked((int)(_r01)) < 0;
			ctx.Z = _r01 == 0;
			ctx.C = _a1 >= _b1;
			ctx.V = unchecked(((int)((_a1 ^ _b1) & (_a1 ^ _r01)))) < 0;
			// A nonzero result from FUN_020CBBF8 skips all of the work and goes to the register
			// restore.
			if (!ctx.Z) {
				Cycles += (long)JumpCycles(0x20cbcee, true);
				goto label_0x20cbcee;
			}
			Cycles += FetchCycles(0x20cbc60, 5, true);
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R7);
			ctx.R1 = ctx.R7;
			// R1 becomes 0xa - 0xb = 0xFFFFFFFF, so the comparison is equal only when the
			// sign-extended halfword at R5+0xa is 0xFFFF, that is -1. That case takes the branch
			// at label_0x20cbcaa.
			ctx.R1 -= 0xb;
			uint _a2 = ctx.R0;
			uint _b2 = ctx.R1;
			uint _r02 = (uint)((int)_a2 - (int)_b2);
			ctx.N = unchecked((int)(_r02)) < 0;
			ctx.Z = _r02 == 0;
			ctx.C = _a2 >= _b2;
			ctx.V = unchecked(((int)((_a2 ^ _b2) & (_a2 ^ _r02)))) < 0;
			if (ctx.Z) {
				Cycles += (long)JumpCycles(0x20cbcaa, true);
				goto label_0x20cbcaa;
			}
			Cycles += FetchCycles(0x20cbc60, 3, true)  + FetchCycles(0x20cbc80, 1, true);
			Cycles += (long)ReadWordCycles(0x20cbcf0);
			// R6 holds a fixed base address, and the word at R6+0x2c is loaded again before each
			// call that takes it.
			ctx.R6 = 0x21ab728;
			ctx.R1 = Word(ctx.R6 + 0x2c);
			Cycles += (long)JumpCycles(0x2020c1c, true);
			ctx.R14 = 0x20cbc83;
			PushActiveCall(0x20cbc82);
			Funcs.FUN_02020C1C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbc82)) { return; }
			label_0x20cbc82:;
			Cycles += FetchCycles(0x20cbc80, 4, true);
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R7);
			ctx.R1 = SignedHalfword(ctx.R5 + ctx.R4);
			Cycles += (long)JumpCycles(0x20205dc, true);
			ctx.R14 = 0x20cbc8b;
			PushActiveCall(0x20cbc8a);
			Funcs.FUN_020205DC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbc8a)) { return; }
			label_0x20cbc8a:;
			Cycles += FetchCycles(0x20cbc80, 6, true);
			// The value returned by FUN_020205DC is used as an address. The unsigned halfword read
			// there replaces R4 and is the R0 for both FUN_02020C6C calls, which get 2 and then 4
			// in R1.
			ctx.R4 = Halfword(ctx.R0);
			ctx.R2 = Word(ctx.R6 + 0x2c);
			ctx.R1 = 0x2;
			uint _a3 = ctx.R4;
			uint _b3 = 0x0;
			uint _r03 = (uint)((int)_a3 + (int)_b3);
			ctx.N = unchecked((int)(_r03)) < 0;
			ctx.Z = _r03 == 0;
			ctx.C = _r03 < _a3;
			ctx.V = unchecked(((int)((_a3 ^ _r03) & (_b3 ^ _r03)))) < 0;
			ctx.R0 = _r03;
			Cycles += (long)JumpCycles(0x2020c6c, true);
			ctx.R14 = 0x20cbc97;
			PushActiveCall(0x20cbc96);
			Funcs.FUN_02020C6C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbc96)) { return; }
			label_0x20cbc96:;
			Cycles += FetchCycles(0x20cbc80, 3, true);
			ctx.R0 = Word(ctx.R6 + 0x2c);
			Cycles += (long)JumpCycles(0x2020aa4, true);
			ctx.R14 = 0x20cbc9d;
			PushActiveCall(0x20cbc9c);
			Funcs.FUN_02020AA4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbc9c)) { return; }
			label_0x20cbc9c:;
			Cycles += FetchCycles(0x20cbc80, 2, true)  + FetchCycles(0x20cbca0, 4, true);
			// Only the low 16 bits of FUN_02020AA4's result are stored at R5+0xe.
			Write16(ctx.R5 + 0xe, (ushort)ctx.R0);
			ctx.R2 = Word(ctx.R6 + 0x2c);
			uint _a4 = ctx.R4;
			uint _b4 = 0x0;
			uint _r04 = (uint)((int)_a4 + (int)_b4);
			ctx.C = _r04 < _a4;
			ctx.V = unchecked(((int)((_a4 ^ _r04) & (_b4 ^ _r04)))) < 0;
			ctx.R0 = _r04;
			uint _r05 = 0x4;
			ctx.N = unchecked((int)(_r05)) < 0;
			ctx.Z = _r05 == 0;
			ctx.R1 = _r05;
			Cycles += (long)JumpCycles(0x2020c6c, true);
			ctx.R14 = 0x20cbca9;
			PushActiveCall(0x20cbca8);
			Funcs.FUN_02020C6C(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbca8)) { return; }
			label_0x20cbca8:;
			Cycles += FetchCycles(0x20cbca0, 1, true);
			Cycles += (long)JumpCycles(0x20cbcd2, true);
			// This path then joins the shared tail at label_0x20cbcd2 and skips the -1 branch.
			goto label_0x20cbcd2;
			// Taken when the halfword at R5+0xa is -1. R4 still holds 8 here, so each FUN_02020C54
			// call gets the signed halfword at R5+8 in R0 and 1, 2, then 4 in R1. The FUN_02020AA4
			// result is stored at R5+0xe before the last call.
			label_0x20cbcaa:;
			Cycles += FetchCycles(0x20cbca0, 6, true);
			Cycles += (long)ReadWordCycles(0x20cbcf0);
			ctx.R6 = 0x21ab728;
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
			ctx.R2 = Word(ctx.R6 + 0x2c);
			uint _r06 = 0x1;
			ctx.N = unchecked((int)(_r06)) < 0;
			ctx.Z = _r06 == 0;
			ctx.R1 = _r06;
			Cycles += (long)JumpCycles(0x2020c54, true);
			ctx.R14 = 0x20cbcb7;
			PushActiveCall(0x20cbcb6);
			Funcs.FUN_02020C54(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcb6)) { return; }
			label_0x20cbcb6:;
			Cycles += FetchCycles(0x20cbca0, 5, true);
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
			ctx.R2 = Word(ctx.R6 + 0x2c);
			uint _r07 = 0x2;
			ctx.N = unchecked((int)(_r07)) < 0;
			ctx.Z = _r07 == 0;
			ctx.R1 = _r07;
			Cycles += (long)JumpCycles(0x2020c54, true);
			ctx.R14 = 0x20cbcc1;
			PushActiveCall(0x20cbcc0);
			Funcs.FUN_02020C54(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcc0)) { return; }
			label_0x20cbcc0:;
			Cycles += FetchCycles(0x20cbcc0, 3, true);
			ctx.R0 = Word(ctx.R6 + 0x2c);
			Cycles += (long)JumpCycles(0x2020aa4, true);
			ctx.R14 = 0x20cbcc7;
			PushActiveCall(0x20cbcc6);
			Funcs.FUN_02020AA4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcc6)) { return; }
			label_0x20cbcc6:;
			Cycles += FetchCycles(0x20cbcc0, 6, true);
			Write16(ctx.R5 + 0xe, (ushort)ctx.R0);
			ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
			ctx.R2 = Word(ctx.R6 + 0x2c);
			uint _r08 = 0x4;
			ctx.N = unchecked((int)(_r08)) < 0;
			ctx.Z = _r08 == 0;
			ctx.R1 = _r08;
			Cycles += (long)JumpCycles(0x2020c54, true);
			ctx.R14 = 0x20cbcd3;
			PushActiveCall(0x20cbcd2);
			Funcs.FUN_02020C54(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcd2)) { return; }
			label_0x20cbcd2:;
			// Both paths reach this shared tail. R4 is reloaded with the base address, so the
			// offset or halfword it held before is not used from here on.
			Cycles += FetchCycles(0x20cbcc0, 4, true);
			Cycles += (long)ReadWordCycles(0x20cbcf0);
			ctx.R4 = 0x21ab728;
			ctx.R0 = Word(ctx.R4 + 0x2c);
			Cycles += (long)JumpCycles(0x2020aa4, true);
			ctx.R14 = 0x20cbcdb;
			PushActiveCall(0x20cbcda);
			Funcs.FUN_02020AA4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcda)) { return; }
			label_0x20cbcda:;
			Cycles += FetchCycles(0x20cbcc0, 3, true)  + FetchCycles(0x20cbce0, 1, true);
			Write16(ctx.R5 + 0xc, (ushort)ctx.R0);
			uint _a5 = ctx.R5;
			uint _b5 = 0x0;
			uint _r09 = (uint)((int)_a5 + (int)_b5);
			ctx.N = unchecked((int)(_r09)) < 0;
			ctx.Z = _r09 == 0;
			ctx.C = _r09 < _a5;
			ctx.V = unchecked(((int)((_a5 ^ _r09) & (_b5 ^ _r09)))) < 0;
			ctx.R0 = _r09;
			Cycles += (long)JumpCycles(0x20cbb28, true);
			ctx.R14 = 0x20cbce3;
			PushActiveCall(0x20cbce2);
			Funcs.FUN_020CBB28(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbce2)) { return; }
			label_0x20cbce2:;
			Cycles += FetchCycles(0x20cbce0, 3, true);
			// Stores the low byte of FUN_020CBB28's result at R5+0x10; R0 goes into FUN_020CBBF4
			// unchanged.
			Write8(ctx.R5 + 0x10, (byte)ctx.R0);
			Cycles += (long)JumpCycles(0x20cbbf4, true);
			ctx.R14 = 0x20cbce9;
			PushActiveCall(0x20cbce8);
			Funcs.FUN_020CBBF4(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbce8)) { return; }
			label_0x20cbce8:;
			Cycles += FetchCycles(0x20cbce0, 3, true);
			ctx.R0 = Word(ctx.R4 + 0x2c);
			Cycles += (long)JumpCycles(0x2020b74, true);
			ctx.R14 = 0x20cbcef;
			PushActiveCall(0x20cbcee);
			Funcs.FUN_02020B74(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(0x20cbcee)) { return; }
			label_0x20cbcee:;
			// Restores R3–R7 from the frame and pops the saved link value as the branch target,
			// then moves SP back up by 0x18.
			uint branchTarget_63;
			do {
				Cycles += 1 + (long)FetchCycles(0x20cbce0, 1, true);
				uint sp = ctx.R13;
				uint _addr2 = sp;
				ctx.R3 = Read32(_addr2);
				ctx.R4 = Read32(_addr2 + 0x4);
				ctx.R5 = Read32(_addr2 + 0x8);
				ctx.R6 = Read32(_addr2 + 0xc);
				ctx.R7 = Read32(_addr2 + 0x10);
				branchTarget_63 = Read32(_addr2 + 0x14);
				Cycles -= SequentialSaving(_addr2, 6, false);
				ctx.R13 = sp + 0x18;
				Cycles += (long)JumpCycles(branchTarget_63, (branchTarget_63 & 0x1) == 1);
				// A target equal to the caller's return address ends at the CPSR update. A target
				// equal to one of this method's labels continues there.
				if ((branchTarget_63 &~ 1) == __target) goto label_0x20cbcf0;
				switch (branchTarget_63 &~ 1u) {
					case 0x20cbcaa: goto label_0x20cbcaa;
					case 0x20cbcd2: goto label_0x20cbcd2;
					case 0x20cbcee: goto label_0x20cbcee;
				}
			} while (false);
			// Any other target inside this method's range, 0x20cbc5e up to 0x20cbcf3, has no label
			// and raises JumpError; for example, 0x20cbc70 gives 0x12, which is below 0x96.
			// Addresses below the range wrap to large unsigned values and pass the check.
			if ((branchTarget_63 &~ 1u) - 0x20cbc5e < 0x96) throw JumpError("FUN_020CBC5C", 0x20cbcee, branchTarget_63);
			uint _retAddr = ctx.R14;
			// Any remaining target goes through IndirectJump, then TailJump with the saved R14 and
			// __target.
			IndirectJump(ctx, branchTarget_63);
			TailJump(ctx, _retAddr, __target);
			label_0x20cbcf0:;
			// Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, so the caller
			// resumes in the instruction set its return address encodes. The mask 0xffffffdf clears
			// only that bit.
			ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((branchTarget_63 & 0x1u) << 5), 0xff);
		}
	}
}
