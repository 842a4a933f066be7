/*
 * FUN_020A2D68 takes a record address in R0 and a halfword in R1, stores the halfword at offset
 * 0x108, and then fills the record by running fixed chains of helper calls on emulated guest state
 * held in ctx and in emulated memory. Six results are derived from signed halfwords at offsets
 * 0x118 and 0x11A. Each halfword is shifted left 12 and passed through FUN_020182C8, then
 * FUN_02018F44 or FUN_02019174 depending on its sign, then FUN_020189D8. The results land in a
 * word addressed by the first call's result and at 0xC0 through 0xD0. Later steps fill 0xF8, 0x100
 * and 0xF0 and reset 0xFC, 0x104, 0x106, 0x90 and 0x84, and a final call to FUN_020247D8 ends the
 * chain. Every call is wrapped in active-call bookkeeping and an unwinding check, and all 68
 * labels are listed in the resume table at entry, so execution can re-enter in the middle of the
 * body.
 */
#pragma warning disable RECOMP_GUARD

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Guest calling contract as the body uses it: R0 is the record base, R1 the halfword
			/// to store, and R13 a stack with room for a 24-byte frame. On exit R2–R6 are reloaded
			/// from that frame and R0, R1 and the flags hold whatever the last steps left.
			/// </summary>
			public static void FUN_020A2D68(RecompContext ctx)
			{
				// Registers this entry address before anything else runs, including a resumed
				// entry.
				NoteEntry(0x020A2D68);
				// The entry link register with bit 0 cleared, so the epilogue can compare it
				// against the popped return address whatever the instruction-set bit was.
				uint returnTarget = ctx.R14 & 0xfffffffe;
				// While a resume is pending, execution skips the prologue and jumps to the label
				// matching the resume address. The saved frame and R5 are then expected to be in
				// place already.
				if (HasPendingResume)
				{
					// Each address tested here equals a label's guest address. For labels that
					// follow a call, this is the even form of the return address put in R14 before
					// that call, so the first matching address decides where execution continues.
					if (TakePendingResume(0x020A2D76))
					{
						goto jump_1;
					}
					if (TakePendingResume(0x020A2DA0))
					{
						goto jump_2;
					}
					if (TakePendingResume(0x020A2DAA))
					{
						goto jump_3;
					}
					if (TakePendingResume(0x020A2DAC))
					{
						goto jump_4;
					}
					if (TakePendingResume(0x020A2DB2))
					{
						goto jump_5;
					}
					if (TakePendingResume(0x020A2DBA))
					{
						goto jump_6;
					}
					if (TakePendingResume(0x020A2DBC))
					{
						goto jump_7;
					}
					if (TakePendingResume(0x020A2DD2))
					{
						goto jump_8;
					}
					if (TakePendingResume(0x020A2DDC))
					{
						goto jump_9;
					}
					if (TakePendingResume(0x020A2DDE))
					{
						goto jump_10;
					}
					if (TakePendingResume(0x020A2DE4))
					{
						goto jump_11;
					}
					if (TakePendingResume(0x020A2DEC))
					{
						goto jump_12;
					}
					if (TakePendingResume(0x020A2DF0))
					{
						goto jump_13;
					}
					if (TakePendingResume(0x020A2DFE))
					{
						goto jump_14;
					}
					if (TakePendingResume(0x020A2E0C))
					{
						goto jump_15;
					}
					if (TakePendingResume(0x020A2E16))
					{
						goto jump_16;
					}
					if (TakePendingResume(0x020A2E18))
					{
						goto jump_17;
					}
					if (TakePendingResume(0x020A2E1E))
					{
						goto jump_18;
					}
					if (TakePendingResume(0x020A2E26))
					{
						goto jump_19;
					}
					if (TakePendingResume(0x020A2E2A))
					{
						goto jump_20;
					}
					if (TakePendingResume(0x020A2E44))
					{
						goto jump_21;
					}
					if (TakePendingResume(0x020A2E4E))
					{
						goto jump_22;
					}
					if (TakePendingResume(0x020A2E50))
					{
						goto jump_23;
					}
					if (TakePendingResume(0x020A2E56))
					{
						goto jump_24;
					}
					if (TakePendingResume(0x020A2E5E))
					{
						goto jump_25;
					}
					if (TakePendingResume(0x020A2E62))
					{
						goto jump_26;
					}
					if (TakePendingResume(0x020A2E8C))
					{
						goto jump_27;
					}
					if (TakePendingResume(0x020A2E96))
					{
						goto jump_28;
					}
					if (TakePendingResume(0x020A2E98))
					{
						goto jump_29;
					}
					if (TakePendingResume(0x020A2E9E))
					{
						goto jump_30;
					}
					if (TakePendingResume(0x020A2EA6))
					{
						goto jump_31;
					}
					if (TakePendingResume(0x020A2EA8))
					{
						goto jump_32;
					}
					if (TakePendingResume(0x020A2EB6))
					{
						goto jump_33;
					}
					if (TakePendingResume(0x020A2EC0))
					{
						goto jump_34;
					}
					if (TakePendingResume(0x020A2EC2))
					{
						goto jump_35;
					}
					if (TakePendingResume(0x020A2EC8))
					{
						goto jump_36;
					}
					if (TakePendingResume(0x020A2ED0))
					{
						goto jump_37;
					}
					if (TakePendingResume(0x020A2ED4))
					{
						goto jump_38;
					}
					if (TakePendingResume(0x020A2EE8))
					{
						goto jump_39;
					}
					if (TakePendingResume(0x020A2EF2))
					{
						goto jump_40;
					}
					if (TakePendingResume(0x020A2EF4))
					{
						goto jump_41;
					}
					if (TakePendingResume(0x020A2EFA))
					{
						goto jump_42;
					}
					if (TakePendingResume(0x020A2F02))
					{
						goto jump_43;
					}
					if (TakePendingResume(0x020A2F06))
					{
						goto jump_44;
					}
					if (TakePendingResume(0x020A2F20))
					{
						goto jump_45;
					}
					if (TakePendingResume(0x020A2F2A))
					{
						goto jump_46;
					}
					if (TakePendingResume(0x020A2F2C))
					{
						goto jump_47;
					}
					if (TakePendingResume(0x020A2F32))
					{
						goto jump_48;
					}
					if (TakePendingResume(0x020A2F3A))
					{
						goto jump_49;
					}
					if (TakePendingResume(0x020A2F3E))
					{
						goto jump_50;
					}
					if (TakePendingResume(0x020A2F54))
					{
						goto jump_51;
					}
					if (TakePendingResume(0x020A2F5C))
					{
						goto jump_52;
					}
					if (TakePendingResume(0x020A2F70))
					{
						goto jump_53;
					}
					if (TakePendingResume(0x020A2F72))
					{
						goto jump_54;
					}
					if (TakePendingResume(0x020A2F7C))
					{
						goto jump_55;
					}
					if (TakePendingResume(0x020A2F8E))
					{
						goto jump_56;
					}
					if (TakePendingResume(0x020A2F96))
					{
						goto jump_57;
					}
					if (TakePendingResume(0x020A2F9A))
					{
						goto jump_58;
					}
					if (TakePendingResume(0x020A2FA6))
					{
						goto jump_59;
					}
					if (TakePendingResume(0x020A2FB8))
					{
						goto jump_60;
					}
					if (TakePendingResume(0x020A2FDA))
					{
						goto jump_61;
					}
					if (TakePendingResume(0x020A2FF8))
					{
						goto jump_62;
					}
					if (TakePendingResume(0x020A3000))
					{
						goto jump_63;
					}
					if (TakePendingResume(0x020A3006))
					{
						goto jump_64;
					}
					if (TakePendingResume(0x020A3014))
					{
						goto jump_65;
					}
					if (TakePendingResume(0x020A301C))
					{
						goto jump_66;
					}
					if (TakePendingResume(0x020A3022))
					{
						goto jump_67;
					}
					if (TakePendingResume(0x020A3032))
					{
						goto jump_68;
					}
				}
				// Fetch costs are always charged against a 0x20-aligned base address with an
				// instruction count. A run of instructions that crosses such a boundary is charged
				// to each base separately, as in the sums further down.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2D60, 7, true);
				NoteBlock(ctx, 0x020A2D68);
				// Pending scheduler events are serviced only when the cycle counter has reached
				// the next event, and only once at entry, not at each block.
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A2D68);
				uint stackPointer = ctx.R13;
				// A 24-byte frame holds six words: R2, R3, R4, R5 and R6 at +0 through +16, and
				// the return address from R14 at +20, which the epilogue pops into a local.
				uint frame = stackPointer - 24;
				Write32(frame, ctx.R2);
				Write32(frame + 4, ctx.R3);
				Write32(frame + 8, ctx.R4);
				Write32(frame + 12, ctx.R5);
				Write32(frame + 16, ctx.R6);
				Write32(frame + 20, ctx.R14);
				// The store cost is subtracted rather than added, which is how
				// CPUTiming.SequentialSaving is applied both here and in the epilogue.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
				// SP is lowered only after all six slots are written, so the frame sits at the new
				// R13.
				ctx.R13 = stackPointer - 24;
				// R6 is 0x42 here and becomes 0x42 << 2 = 0x108 below. It is the offset for the
				// halfword store and, after 0xF8 is added, the constant 0x200.
				ctx.R6 = 0x42;
				uint _1 = ctx.R0;
				uint _2 = 0;
				// Adding zero copies R0 into R5 and sets flags like a flag-setting move. The
				// overflow test on x + 0 can never be true, so V always comes out false.
				uint _3 = _1 + _2;
				ctx.V = (int)((_1 ^ _3) & (_2 ^ _3)) < 0;
				ctx.R5 = _3;
				uint _4 = ctx.R6 << 2;
				ctx.N = (int)_4 < 0;
				ctx.Z = _4 == 0;
				// For a left shift by n, carry is the last bit shifted out, bit 32 − n of the
				// source. For n = 2 that is bit 30, hence the 0x40000000 mask.
				ctx.C = (ctx.R6 & 0x40000000) != 0;
				ctx.R6 = _4;
				// Only the low 16 bits of R1 are kept, written at record + 0x108.
				Write16(ctx.R5 + ctx.R6, (ushort)(ctx.R1));
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41EC, true);
				// The return address is the even call-site address + 1; bit 0 set marks Thumb
				// state. The active-call entry and the resume check use the even form.
				ctx.R14 = 0x020A2D77;
				PushActiveCall(0x020A2D76);
				Funcs.FUN_020C41EC(ctx);
				PopActiveCall();
				// After a call that leaves unwinding in progress, execution continues at the next
				// label only when TryResumeAt accepts this return site. Otherwise the method
				// returns at once without running its epilogue.
				if (IsUnwinding && !TryResumeAt(0x020A2D76)) return;
				jump_1:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2D60, 5, true) + CPUTiming.FetchCycles(0x020A2D80, 6, true);
				// R4 keeps the result of FUN_020C41EC. It later serves as the base of the +36
				// store and as the second argument to FUN_02095118.
				ctx.R4 = ctx.R0;
				ctx.R0 = ctx.R5;
				ctx.R0 += 0x6D;
				// The byte at record + 0x6D is an index into a table at 0x021A5EF6 whose entries
				// are 0xB0 bytes apart. Index 2 gives 2 × 0xB0 = 0x160 and a read at 0x021A6056.
				ctx.R0 = Read8(ctx.R0);
				ctx.R1 = 0xB0;
				ctx.R2 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3034);
				ctx.R0 = 0x021A5EF6;
				uint _5 = ctx.R1 * ctx.R2;
				ctx.R2 = _5;
				ctx.R0 = Read8(ctx.R0 + ctx.R2);
				uint _6 = ctx.R0;
				ctx.Z = _6 == 0;
				// A nonzero table byte selects the second formula at jump_7. A zero byte falls
				// through to the first formula.
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DBC, true);
					goto jump_7;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2D80, 7, true);
				// R1 still holds the 0xB0 multiplier, so this makes 0x118, the offset of the
				// signed halfword read next.
				ctx.R1 += 0x68;
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
				// 0x108 + 0xF8 = 0x200.
				ctx.R6 += 0xf8;
				ctx.R0 -= 0x10;
				// The result is 0x200 − (h − 0x10) = 0x210 − h for the signed halfword h. For h =
				// 0x50 it is 0x1C0, and for h = 0x230 it is −0x20.
				ctx.R0 = ctx.R6 - ctx.R0;
				uint _7 = ctx.R0;
				uint _8 = 0;
				uint _9 = _7 - _8;
				ctx.N = (int)_9 < 0;
				ctx.Z = _9 == 0;
				ctx.V = (int)((_7 ^ _8) & (_7 ^ _9)) < 0;
				// Z set, or N different from V, means the signed value is ≤ 0 (a less-or-equal
				// test against zero). So 0x1C0 stays on this path, while 0 or −0x20 goes to
				// jump_4.
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DAC, true);
					goto jump_4;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2D80, 3, true);
				// Shifting left 12 scales the value by 4096: 0x1C0 becomes 0x1C0000. Carry comes
				// from bit 20, the last bit shifted out.
				uint _10 = ctx.R0 << 12;
				ctx.N = (int)_10 < 0;
				ctx.Z = _10 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _10;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2DA1;
				PushActiveCall(0x020A2DA0);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DA0)) return;
				jump_2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 5, true);
				uint _11 = ctx.R0;
				uint _12 = 0;
				uint _13 = _11 + _12;
				ctx.V = (int)((_11 ^ _13) & (_12 ^ _13)) < 0;
				// On the positive path the result of FUN_020182C8 moves to R1 and R0 gets 0x3F <<
				// 24 = 0x3F000000, so FUN_02018F44 receives (constant, result).
				ctx.R1 = _13;
				ctx.R0 = 0x3F;
				uint _14 = ctx.R0 << 24;
				ctx.N = (int)_14 < 0;
				ctx.Z = _14 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _14;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2DAB;
				PushActiveCall(0x020A2DAA);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DAA)) return;
				jump_3:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DBA, true);
				// The positive path skips the non-positive block and meets it at jump_6, which
				// forwards to the shared FUN_020189D8 call at jump_12.
				goto jump_6;
				jump_4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 3, true);
				// On the non-positive path the same scaling applies to a value ≤ 0: −0x20
				// (0xFFFFFFE0) becomes 0xFFFE0000, which is −0x20000.
				uint _15 = ctx.R0 << 12;
				ctx.N = (int)_15 < 0;
				ctx.Z = _15 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _15;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2DB3;
				PushActiveCall(0x020A2DB2);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DB2)) return;
				jump_5:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 4, true);
				// Here the result of FUN_020182C8 stays in R0 and the constant goes to R1, so
				// FUN_02019174 gets the reverse argument order of the positive path.
				ctx.R1 = 0x3F;
				uint _16 = ctx.R1 << 24;
				ctx.N = (int)_16 < 0;
				ctx.Z = _16 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _16;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2DBB;
				PushActiveCall(0x020A2DBA);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DBA)) return;
				jump_6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DEC, true);
				goto jump_12;
				jump_7:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DA0, 2, true) + CPUTiming.FetchCycles(0x020A2DC0, 6, true);
				// This path is taken before R1 was raised to 0x118, so R1 is still 0xB0 and R0
				// becomes 0x118 again.
				ctx.R0 = ctx.R1;
				ctx.R0 += 0x68;
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				ctx.R1 += 0x50;
				ctx.R0 = ctx.R1 - ctx.R0;
				// With R1 = 0xB0 + 0x50 = 0x100, the subtraction gives 0x100 − h and the negation
				// gives h − 0x100. For h = 0x140 the result is 0x40 (positive path); for h = 0x100
				// it is 0 (jump_10).
				ctx.R0 = 0 - ctx.R0;
				uint _17 = ctx.R0;
				uint _18 = 0;
				uint _19 = _17 - _18;
				ctx.N = (int)_19 < 0;
				ctx.Z = _19 == 0;
				ctx.V = (int)((_17 ^ _18) & (_17 ^ _19)) < 0;
				// This is the same signed ≤ 0 test as the first formula, and it picks the same two
				// call patterns.
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DDE, true);
					goto jump_10;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DC0, 3, true);
				uint _20 = ctx.R0 << 12;
				ctx.N = (int)_20 < 0;
				ctx.Z = _20 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _20;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2DD3;
				PushActiveCall(0x020A2DD2);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DD2)) return;
				jump_8:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DC0, 5, true);
				uint _21 = ctx.R0;
				uint _22 = 0;
				uint _23 = _21 + _22;
				ctx.V = (int)((_21 ^ _23) & (_22 ^ _23)) < 0;
				ctx.R1 = _23;
				ctx.R0 = 0x3F;
				uint _24 = ctx.R0 << 24;
				ctx.N = (int)_24 < 0;
				ctx.Z = _24 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _24;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2DDD;
				PushActiveCall(0x020A2DDC);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DDC)) return;
				jump_9:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DC0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2DEC, true);
				goto jump_12;
				jump_10:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DC0, 1, true) + CPUTiming.FetchCycles(0x020A2DE0, 2, true);
				uint _25 = ctx.R0 << 12;
				ctx.N = (int)_25 < 0;
				ctx.Z = _25 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _25;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2DE5;
				PushActiveCall(0x020A2DE4);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DE4)) return;
				jump_11:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DE0, 4, true);
				ctx.R1 = 0x3F;
				uint _26 = ctx.R1 << 24;
				ctx.N = (int)_26 < 0;
				ctx.Z = _26 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _26;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2DED;
				PushActiveCall(0x020A2DEC);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DEC)) return;
				jump_12:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DE0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2DF1;
				PushActiveCall(0x020A2DF0);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DF0)) return;
				jump_13:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DE0, 7, true);
				// The value from FUN_020189D8 is written 36 bytes past the address returned by
				// FUN_020C41EC, not into the record at R5.
				Write32(ctx.R4 + 36, ctx.R0);
				ctx.R0 = ctx.R5;
				// R4 is advanced to that same address (R4 + 0x24) so it can be passed in R1, with
				// record + 0xBC in R0.
				ctx.R4 += 0x24;
				ctx.R0 += 0xbc;
				uint _27 = ctx.R4;
				uint _28 = 0;
				// Adding zero copies R4 into R1. Carry can never be set by adding zero, so C and V
				// are both false.
				uint _29 = _27 + _28;
				ctx.N = (int)_29 < 0;
				ctx.Z = _29 == 0;
				ctx.C = _29 < _27;
				ctx.V = (int)((_27 ^ _29) & (_28 ^ _29)) < 0;
				ctx.R1 = _29;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
				ctx.R14 = 0x020A2DFF;
				PushActiveCall(0x020A2DFE);
				Funcs.FUN_02095118(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2DFE)) return;
				jump_14:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2DE0, 1, true) + CPUTiming.FetchCycles(0x020A2E00, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3038);
				ctx.R0 = 0x11A;
				// The halfword at record + 0x11A is used as is, with no offset applied, then
				// scaled by the same sign-dependent chain.
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				uint _30 = ctx.R0;
				uint _31 = 0;
				uint _32 = _30 - _31;
				ctx.N = (int)_32 < 0;
				ctx.Z = _32 == 0;
				ctx.V = (int)((_30 ^ _31) & (_30 ^ _32)) < 0;
				// Same signed ≤ 0 split: a positive halfword takes the FUN_02018F44 pattern, and
				// zero or negative takes FUN_02019174 at jump_17.
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2E18, true);
					goto jump_17;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E00, 3, true);
				uint _33 = ctx.R0 << 12;
				ctx.N = (int)_33 < 0;
				ctx.Z = _33 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _33;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E0D;
				PushActiveCall(0x020A2E0C);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E0C)) return;
				jump_15:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E00, 5, true);
				uint _34 = ctx.R0;
				uint _35 = 0;
				uint _36 = _34 + _35;
				ctx.V = (int)((_34 ^ _36) & (_35 ^ _36)) < 0;
				ctx.R1 = _36;
				ctx.R0 = 0x3F;
				uint _37 = ctx.R0 << 24;
				ctx.N = (int)_37 < 0;
				ctx.Z = _37 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _37;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2E17;
				PushActiveCall(0x020A2E16);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E16)) return;
				jump_16:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E00, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2E26, true);
				goto jump_19;
				jump_17:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E00, 3, true);
				uint _38 = ctx.R0 << 12;
				ctx.N = (int)_38 < 0;
				ctx.Z = _38 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _38;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E1F;
				PushActiveCall(0x020A2E1E);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E1E)) return;
				jump_18:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E00, 1, true) + CPUTiming.FetchCycles(0x020A2E20, 3, true);
				ctx.R1 = 0x3F;
				uint _39 = ctx.R1 << 24;
				ctx.N = (int)_39 < 0;
				ctx.Z = _39 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _39;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2E27;
				PushActiveCall(0x020A2E26);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E26)) return;
				jump_19:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E20, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2E2B;
				PushActiveCall(0x020A2E2A);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E2A)) return;
				jump_20:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E20, 10, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xc0;
				// The second chain's result goes to record + 0xC0.
				Write32(ctx.R1, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3038);
				ctx.R0 = 0x11A;
				// The halfword at 0x11A is read again and halved before scaling.
				ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				ctx.R0 = ctx.R1 >> 0x1f;
				ctx.R0 = ctx.R1 + ctx.R0;
				// Adding the sign bit before the arithmetic shift rounds toward zero. For −5 the
				// sign bit is 1, −5 + 1 = −4 and −4 >> 1 = −2; for 5 it gives 2; for −1 it gives
				// 0, which takes the ≤ 0 branch.
				ctx.R0 = (uint)((int)ctx.R0 >> 1);
				uint _40 = ctx.R0;
				uint _41 = 0;
				uint _42 = _40 - _41;
				ctx.N = (int)_42 < 0;
				ctx.Z = _42 == 0;
				ctx.V = (int)((_40 ^ _41) & (_40 ^ _42)) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2E50, true);
					goto jump_23;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E20, 1, true) + CPUTiming.FetchCycles(0x020A2E40, 2, true);
				uint _43 = ctx.R0 << 12;
				ctx.N = (int)_43 < 0;
				ctx.Z = _43 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _43;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E45;
				PushActiveCall(0x020A2E44);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E44)) return;
				jump_21:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E40, 5, true);
				uint _44 = ctx.R0;
				uint _45 = 0;
				uint _46 = _44 + _45;
				ctx.V = (int)((_44 ^ _46) & (_45 ^ _46)) < 0;
				ctx.R1 = _46;
				ctx.R0 = 0x3F;
				uint _47 = ctx.R0 << 24;
				ctx.N = (int)_47 < 0;
				ctx.Z = _47 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _47;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2E4F;
				PushActiveCall(0x020A2E4E);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E4E)) return;
				jump_22:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E40, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2E5E, true);
				goto jump_25;
				jump_23:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E40, 3, true);
				uint _48 = ctx.R0 << 12;
				ctx.N = (int)_48 < 0;
				ctx.Z = _48 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _48;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E57;
				PushActiveCall(0x020A2E56);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E56)) return;
				jump_24:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E40, 4, true);
				ctx.R1 = 0x3F;
				uint _49 = ctx.R1 << 24;
				ctx.N = (int)_49 < 0;
				ctx.Z = _49 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _49;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2E5F;
				PushActiveCall(0x020A2E5E);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E5E)) return;
				jump_25:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E40, 1, true) + CPUTiming.FetchCycles(0x020A2E60, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2E63;
				PushActiveCall(0x020A2E62);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E62)) return;
				jump_26:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E60, 13, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xc4;
				// The third chain's result goes to record + 0xC4.
				Write32(ctx.R1, ctx.R0);
				ctx.R0 = ctx.R5;
				ctx.R0 += 0x6D;
				// This repeats the table lookup from the start of the method, with R0 and R1
				// swapped. R0 keeps 0xB0 so the offsets below can be formed from it.
				ctx.R1 = Read8(ctx.R0);
				ctx.R0 = 0xB0;
				ctx.R2 = ctx.R1;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3034);
				ctx.R1 = 0x021A5EF6;
				uint _50 = ctx.R0 * ctx.R2;
				ctx.R2 = _50;
				ctx.R1 = Read8(ctx.R1 + ctx.R2);
				uint _51 = ctx.R1;
				ctx.Z = _51 == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2EA8, true);
					goto jump_32;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E60, 2, true) + CPUTiming.FetchCycles(0x020A2E80, 3, true);
				// On a zero table byte, this chain uses the halfword at 0x118 minus 0x10, without
				// the 0x200 base of the first chain. For h = 0x50 that is 0x40.
				ctx.R0 += 0x68;
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				ctx.R0 -= 0x10;
				uint _52 = ctx.R0;
				uint _53 = 0;
				uint _54 = _52 - _53;
				ctx.N = (int)_54 < 0;
				ctx.Z = _54 == 0;
				ctx.V = (int)((_52 ^ _53) & (_52 ^ _54)) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2E98, true);
					goto jump_29;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E80, 3, true);
				uint _55 = ctx.R0 << 12;
				ctx.N = (int)_55 < 0;
				ctx.Z = _55 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _55;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E8D;
				PushActiveCall(0x020A2E8C);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E8C)) return;
				jump_27:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E80, 5, true);
				uint _56 = ctx.R0;
				uint _57 = 0;
				uint _58 = _56 + _57;
				ctx.V = (int)((_56 ^ _58) & (_57 ^ _58)) < 0;
				ctx.R1 = _58;
				ctx.R0 = 0x3F;
				uint _59 = ctx.R0 << 24;
				ctx.N = (int)_59 < 0;
				ctx.Z = _59 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _59;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2E97;
				PushActiveCall(0x020A2E96);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E96)) return;
				jump_28:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E80, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2EA6, true);
				goto jump_31;
				jump_29:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E80, 3, true);
				uint _60 = ctx.R0 << 12;
				ctx.N = (int)_60 < 0;
				ctx.Z = _60 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _60;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2E9F;
				PushActiveCall(0x020A2E9E);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2E9E)) return;
				jump_30:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2E80, 1, true) + CPUTiming.FetchCycles(0x020A2EA0, 3, true);
				ctx.R1 = 0x3F;
				uint _61 = ctx.R1 << 24;
				ctx.N = (int)_61 < 0;
				ctx.Z = _61 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _61;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2EA7;
				PushActiveCall(0x020A2EA6);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EA6)) return;
				jump_31:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EA0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2ED0, true);
				goto jump_37;
				jump_32:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EA0, 4, true);
				// On a nonzero table byte, the halfword at 0x118 is scaled unchanged.
				ctx.R0 += 0x68;
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				uint _62 = ctx.R0;
				uint _63 = 0;
				uint _64 = _62 - _63;
				ctx.N = (int)_64 < 0;
				ctx.Z = _64 == 0;
				ctx.V = (int)((_62 ^ _63) & (_62 ^ _64)) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2EC2, true);
					goto jump_35;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EA0, 3, true);
				uint _65 = ctx.R0 << 12;
				ctx.N = (int)_65 < 0;
				ctx.Z = _65 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _65;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2EB7;
				PushActiveCall(0x020A2EB6);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EB6)) return;
				jump_33:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EA0, 5, true);
				uint _66 = ctx.R0;
				uint _67 = 0;
				uint _68 = _66 + _67;
				ctx.V = (int)((_66 ^ _68) & (_67 ^ _68)) < 0;
				ctx.R1 = _68;
				ctx.R0 = 0x3F;
				uint _69 = ctx.R0 << 24;
				ctx.N = (int)_69 < 0;
				ctx.Z = _69 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _69;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2EC1;
				PushActiveCall(0x020A2EC0);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EC0)) return;
				jump_34:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EC0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2ED0, true);
				goto jump_37;
				jump_35:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EC0, 3, true);
				uint _70 = ctx.R0 << 12;
				ctx.N = (int)_70 < 0;
				ctx.Z = _70 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _70;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2EC9;
				PushActiveCall(0x020A2EC8);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EC8)) return;
				jump_36:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EC0, 4, true);
				ctx.R1 = 0x3F;
				uint _71 = ctx.R1 << 24;
				ctx.N = (int)_71 < 0;
				ctx.Z = _71 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _71;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2ED1;
				PushActiveCall(0x020A2ED0);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2ED0)) return;
				jump_37:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EC0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2ED5;
				PushActiveCall(0x020A2ED4);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2ED4)) return;
				jump_38:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EC0, 6, true) + CPUTiming.FetchCycles(0x020A2EE0, 1, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xc8;
				// The fourth chain's result goes to record + 0xC8.
				Write32(ctx.R1, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3038);
				ctx.R0 = 0x11A;
				// The fifth chain repeats the unhalved 0x11A read from the second chain.
				ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				uint _72 = ctx.R0;
				uint _73 = 0;
				uint _74 = _72 - _73;
				ctx.N = (int)_74 < 0;
				ctx.Z = _74 == 0;
				ctx.V = (int)((_72 ^ _73) & (_72 ^ _74)) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2EF4, true);
					goto jump_41;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EE0, 3, true);
				uint _75 = ctx.R0 << 12;
				ctx.N = (int)_75 < 0;
				ctx.Z = _75 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _75;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2EE9;
				PushActiveCall(0x020A2EE8);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EE8)) return;
				jump_39:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EE0, 5, true);
				uint _76 = ctx.R0;
				uint _77 = 0;
				uint _78 = _76 + _77;
				ctx.V = (int)((_76 ^ _78) & (_77 ^ _78)) < 0;
				ctx.R1 = _78;
				ctx.R0 = 0x3F;
				uint _79 = ctx.R0 << 24;
				ctx.N = (int)_79 < 0;
				ctx.Z = _79 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _79;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2EF3;
				PushActiveCall(0x020A2EF2);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EF2)) return;
				jump_40:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EE0, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F02, true);
				goto jump_43;
				jump_41:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EE0, 3, true);
				uint _80 = ctx.R0 << 12;
				ctx.N = (int)_80 < 0;
				ctx.Z = _80 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _80;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2EFB;
				PushActiveCall(0x020A2EFA);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2EFA)) return;
				jump_42:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2EE0, 3, true) + CPUTiming.FetchCycles(0x020A2F00, 1, true);
				ctx.R1 = 0x3F;
				uint _81 = ctx.R1 << 24;
				ctx.N = (int)_81 < 0;
				ctx.Z = _81 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _81;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2F03;
				PushActiveCall(0x020A2F02);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F02)) return;
				jump_43:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F00, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2F07;
				PushActiveCall(0x020A2F06);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F06)) return;
				jump_44:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F00, 10, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xcc;
				// The fifth chain's result goes to record + 0xCC.
				Write32(ctx.R1, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3038);
				ctx.R0 = 0x11A;
				// The sixth chain repeats the halved 0x11A value from the third chain, rounded
				// toward zero the same way.
				ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
				ctx.R0 = ctx.R1 >> 0x1f;
				ctx.R0 = ctx.R1 + ctx.R0;
				ctx.R0 = (uint)((int)ctx.R0 >> 1);
				uint _82 = ctx.R0;
				uint _83 = 0;
				uint _84 = _82 - _83;
				ctx.N = (int)_84 < 0;
				ctx.Z = _84 == 0;
				ctx.V = (int)((_82 ^ _83) & (_82 ^ _84)) < 0;
				if (ctx.Z || ctx.N != ctx.V)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F2C, true);
					goto jump_47;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F00, 3, true);
				uint _85 = ctx.R0 << 12;
				ctx.N = (int)_85 < 0;
				ctx.Z = _85 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _85;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2F21;
				PushActiveCall(0x020A2F20);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F20)) return;
				jump_45:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 5, true);
				uint _86 = ctx.R0;
				uint _87 = 0;
				uint _88 = _86 + _87;
				ctx.V = (int)((_86 ^ _88) & (_87 ^ _88)) < 0;
				ctx.R1 = _88;
				ctx.R0 = 0x3F;
				uint _89 = ctx.R0 << 24;
				ctx.N = (int)_89 < 0;
				ctx.Z = _89 == 0;
				ctx.C = (ctx.R0 & 0x100) != 0;
				ctx.R0 = _89;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44, false);
				ctx.R14 = 0x020A2F2B;
				PushActiveCall(0x020A2F2A);
				Funcs.FUN_02018F44(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F2A)) return;
				jump_46:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F3A, true);
				goto jump_49;
				jump_47:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 3, true);
				uint _90 = ctx.R0 << 12;
				ctx.N = (int)_90 < 0;
				ctx.Z = _90 == 0;
				ctx.C = (ctx.R0 & 0x100000) != 0;
				ctx.R0 = _90;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8, false);
				ctx.R14 = 0x020A2F33;
				PushActiveCall(0x020A2F32);
				Funcs.FUN_020182C8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F32)) return;
				jump_48:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 4, true);
				ctx.R1 = 0x3F;
				uint _91 = ctx.R1 << 24;
				ctx.N = (int)_91 < 0;
				ctx.Z = _91 == 0;
				ctx.C = (ctx.R1 & 0x100) != 0;
				ctx.R1 = _91;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174, false);
				ctx.R14 = 0x020A2F3B;
				PushActiveCall(0x020A2F3A);
				Funcs.FUN_02019174(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F3A)) return;
				jump_49:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8, false);
				ctx.R14 = 0x020A2F3F;
				PushActiveCall(0x020A2F3E);
				Funcs.FUN_020189D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F3E)) return;
				jump_50:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F20, 1, true) + CPUTiming.FetchCycles(0x020A2F40, 10, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xd0;
				// The sixth chain's result goes to record + 0xD0, the last of the five consecutive
				// words from 0xC0.
				Write32(ctx.R1, ctx.R0);
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R5;
				ctx.R2 = ctx.R5;
				// FUN_01FF8FC0 receives three addresses inside the record: R0 = record + 0xC8, R1
				// = record + 0xBC and R2 = record + 0xE0.
				ctx.R0 += 0xc8;
				ctx.R1 += 0xbc;
				uint _92 = ctx.R2;
				uint _93 = 0xe0;
				uint _94 = _92 + _93;
				ctx.N = (int)_94 < 0;
				ctx.Z = _94 == 0;
				ctx.C = _94 < _92;
				ctx.V = (int)((_92 ^ _94) & (_93 ^ _94)) < 0;
				ctx.R2 = _94;
				// Calls to FUN_01FF8FC0 and FUN_01FF8F20 are charged a flat 2 cycles instead of
				// CPUTiming.JumpCycles.
				Scheduler.Cycles += 2;
				ctx.R14 = 0x020A2F55;
				PushActiveCall(0x020A2F54);
				Funcs.FUN_01FF8FC0(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F54)) return;
				jump_51:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F40, 4, true);
				ctx.R0 = ctx.R5;
				uint _95 = ctx.R0;
				uint _96 = 0xe0;
				uint _97 = _95 + _96;
				ctx.N = (int)_97 < 0;
				ctx.Z = _97 == 0;
				ctx.C = _97 < _95;
				ctx.V = (int)((_95 ^ _97) & (_96 ^ _97)) < 0;
				// FUN_02099890 is passed record + 0xE0, and its result is stored at record + 0xF8
				// below.
				ctx.R0 = _97;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02099890, true);
				ctx.R14 = 0x020A2F5D;
				PushActiveCall(0x020A2F5C);
				Funcs.FUN_02099890(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F5C)) return;
				jump_52:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F40, 2, true) + CPUTiming.FetchCycles(0x020A2F60, 6, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0xf8;
				Write32(ctx.R1, ctx.R0);
				ctx.R0 = Loads.Word(ctx.R5 + 0x68);
				// Shifting left 26 moves bit 5 to bit 31, and the logical shift right 31 isolates
				// it. A word of 0x20 gives 1, and a word of 0x1F gives 0.
				ctx.R0 <<= 0x1a;
				ctx.R0 >>= 0x1f;
				uint _98 = ctx.R0 - 1;
				ctx.Z = _98 == 0;
				// If the bit is 0, execution falls into jump_53, which sets R0 = 0. If the bit is
				// 1, R0 = 1 and jump_53 is skipped. The value is then tested again at jump_54.
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F70, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F60, 2, true);
					ctx.R0 = 1;
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F72, true);
					goto jump_54;
				}
				jump_53:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F60, 1, true);
				ctx.R0 = 0;
				jump_54:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F60, 2, true);
				uint _99 = ctx.R0;
				ctx.Z = _99 == 0;
				// Zero runs the setup calls at jump_55. Nonzero skips them and goes straight to
				// jump_58 with R4 = 0x12 << 12 = 0x12000.
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F7C, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F60, 3, true);
					ctx.R4 = 0x12;
					ctx.R4 <<= 0xc;
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2F9A, true);
					goto jump_58;
				}
				jump_55:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F60, 2, true) + CPUTiming.FetchCycles(0x020A2F80, 7, true);
				// These two stack-argument slots are the lowest words of the frame, which hold the
				// saved R2 and R3. The epilogue reloads R2 and R3 from these same addresses.
				ctx.R2 = 0;
				Write32(ctx.R13, ctx.R2);
				ctx.R3 = 1;
				Write32(ctx.R13 + 4, ctx.R3);
				uint _100 = ctx.R5;
				uint _101 = 0;
				uint _102 = _100 + _101;
				ctx.V = (int)((_100 ^ _102) & (_101 ^ _102)) < 0;
				ctx.R0 = _102;
				// The arguments to FUN_020A3B2C are R0 = record, R1 = 5, R2 = 0, R3 = 1 << 12 =
				// 0x1000, plus the stack words 0 and 1.
				ctx.R1 = 5;
				uint _103 = ctx.R3 << 12;
				ctx.N = (int)_103 < 0;
				ctx.Z = _103 == 0;
				ctx.C = (ctx.R3 & 0x100000) != 0;
				ctx.R3 = _103;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3B2C, true);
				ctx.R14 = 0x020A2F8F;
				PushActiveCall(0x020A2F8E);
				Funcs.FUN_020A3B2C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F8E)) return;
				jump_56:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F80, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A303C);
				// The literal address goes in R1 and the record in R0 for FUN_020C4A2C.
				ctx.R1 = 0x02108304;
				uint _104 = ctx.R5;
				uint _105 = 0;
				uint _106 = _104 + _105;
				ctx.N = (int)_106 < 0;
				ctx.Z = _106 == 0;
				ctx.C = _106 < _104;
				ctx.V = (int)((_104 ^ _106) & (_105 ^ _106)) < 0;
				ctx.R0 = _106;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
				ctx.R14 = 0x020A2F97;
				PushActiveCall(0x020A2F96);
				Funcs.FUN_020C4A2C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2F96)) return;
				jump_57:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F80, 2, true);
				ctx.R4 = 7;
				// On this path R4 = 7 << 14 = 0x1C000. jump_58 is reached with R4 equal to 0x12000
				// or 0x1C000 depending on the bit-5 test.
				ctx.R4 <<= 0xe;
				jump_58:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2F80, 3, true) + CPUTiming.FetchCycles(0x020A2FA0, 3, true);
				ctx.R6 = 1;
				ctx.R6 <<= 0xc;
				// R6 becomes 0x1000 and is passed in R0, with R4 in R1, to FUN_01FF8F20.
				ctx.R0 = ctx.R6;
				uint _107 = ctx.R4;
				uint _108 = 0;
				uint _109 = _107 + _108;
				ctx.N = (int)_109 < 0;
				ctx.Z = _109 == 0;
				ctx.C = _109 < _107;
				ctx.V = (int)((_107 ^ _109) & (_108 ^ _109)) < 0;
				ctx.R1 = _109;
				Scheduler.Cycles += 2;
				ctx.R14 = 0x020A2FA7;
				PushActiveCall(0x020A2FA6);
				Funcs.FUN_01FF8F20(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2FA6)) return;
				jump_59:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2FA0, 9, true);
				ctx.R1 = ctx.R0 + 1;
				ctx.R0 = ctx.R6 >> 4;
				// The call's result plus one is stored at record + (0x1000 >> 4) = record + 0x100.
				// For a result of 0x11 the stored word is 0x12.
				Write32(ctx.R5 + ctx.R0, ctx.R1);
				ctx.R0 = ctx.R5;
				ctx.R0 += 0xf8;
				// The value stored at 0xF8 is passed with the same R4 to FUN_01FF8F20 again, and
				// that result plus one goes to record + 0xF0.
				ctx.R0 = Loads.Word(ctx.R0);
				uint _110 = ctx.R4;
				uint _111 = 0;
				uint _112 = _110 + _111;
				ctx.N = (int)_112 < 0;
				ctx.Z = _112 == 0;
				ctx.C = _112 < _110;
				ctx.V = (int)((_110 ^ _112) & (_111 ^ _112)) < 0;
				ctx.R1 = _112;
				Scheduler.Cycles += 2;
				ctx.R14 = 0x020A2FB9;
				PushActiveCall(0x020A2FB8);
				Funcs.FUN_01FF8F20(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2FB8)) return;
				jump_60:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2FA0, 4, true) + CPUTiming.FetchCycles(0x020A2FC0, 13, true);
				ctx.R1 = ctx.R0 + 1;
				ctx.R0 = ctx.R5;
				ctx.R0 += 0xf0;
				Write32(ctx.R0, ctx.R1);
				ctx.R0 = ctx.R5;
				// R4 is cleared here and stays in use as the value 0. It is written to 0xFC now,
				// and later passed to FUN_020C4E24 and stored at 0x90.
				ctx.R4 = 0;
				ctx.R0 += 0xfc;
				Write32(ctx.R0, ctx.R4);
				ctx.R0 = 0x41;
				ctx.R1 = 1;
				// 0x41 << 2 = 0x104, so halfwords at record + 0x104 and record + 0x106 are both
				// set to 1.
				ctx.R0 <<= 2;
				Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				ctx.R0 += 2;
				Write16(ctx.R5 + ctx.R0, (ushort)(ctx.R1));
				uint _113 = ctx.R5;
				uint _114 = 0;
				uint _115 = _113 + _114;
				ctx.N = (int)_115 < 0;
				ctx.Z = _115 == 0;
				ctx.C = _115 < _113;
				ctx.V = (int)((_113 ^ _115) & (_114 ^ _115)) < 0;
				ctx.R0 = _115;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4B80, true);
				ctx.R14 = 0x020A2FDB;
				PushActiveCall(0x020A2FDA);
				Funcs.FUN_020C4B80(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A2FDA)) return;
				jump_61:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2FC0, 3, true) + CPUTiming.FetchCycles(0x020A2FE0, 7, true);
				ctx.R0 = ctx.R5;
				ctx.R0 += 0x6D;
				ctx.R1 = Read8(ctx.R0);
				ctx.R0 = 0xB0;
				ctx.R2 = ctx.R1;
				// This is the same lookup as before: R2 = 0xB0 × the byte at record + 0x6D, and
				// the table byte comes from 0x021A5EF6 + R2.
				uint _116 = ctx.R0 * ctx.R2;
				ctx.R2 = _116;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3034);
				ctx.R0 = 0x021A5EF6;
				ctx.R0 = Read8(ctx.R0 + ctx.R2);
				uint _117 = ctx.R0;
				ctx.Z = _117 == 0;
				// A nonzero byte runs FUN_020C4E24(record, 0) and then writes R4 (0) to record +
				// 0x90. A zero byte skips the call and writes 0xB there instead.
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A2FF8, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2FE0, 5, true);
					ctx.R0 = ctx.R5;
					ctx.R1 = 0xb;
					ctx.R0 += 0x90;
					Write16(ctx.R0, (ushort)(ctx.R1));
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3006, true);
					goto jump_64;
				}
				jump_62:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A2FE0, 4, true);
				ctx.R0 = ctx.R5;
				uint _118 = ctx.R4;
				uint _119 = 0;
				uint _120 = _118 + _119;
				ctx.N = (int)_120 < 0;
				ctx.Z = _120 == 0;
				ctx.C = _120 < _118;
				ctx.V = (int)((_118 ^ _120) & (_119 ^ _120)) < 0;
				ctx.R1 = _120;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4E24, true);
				ctx.R14 = 0x020A3001;
				PushActiveCall(0x020A3000);
				Funcs.FUN_020C4E24(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A3000)) return;
				jump_63:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3000, 3, true);
				ctx.R0 = ctx.R5;
				ctx.R0 += 0x90;
				Write16(ctx.R0, (ushort)(ctx.R4));
				jump_64:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3000, 5, true);
				ctx.R0 = ctx.R5;
				ctx.R0 += 0x84;
				// Only a nonzero word at record + 0x84 is passed to FUN_020936EC, after which the
				// field is cleared. A zero word skips both steps.
				ctx.R0 = Loads.Word(ctx.R0);
				uint _121 = ctx.R0;
				uint _122 = 0;
				uint _123 = _121 - _122;
				ctx.N = (int)_123 < 0;
				ctx.Z = _123 == 0;
				// Comparing against zero always leaves carry set, because every unsigned value is
				// ≥ 0.
				ctx.C = _121 >= _122;
				ctx.V = (int)((_121 ^ _122) & (_121 ^ _123)) < 0;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020A301C, true);
					goto jump_66;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3000, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020936EC, true);
				ctx.R14 = 0x020A3015;
				PushActiveCall(0x020A3014);
				Funcs.FUN_020936EC(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A3014)) return;
				jump_65:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3000, 4, true);
				ctx.R0 = ctx.R5;
				ctx.R1 = 0;
				uint _124 = ctx.R0;
				uint _125 = 0x84;
				uint _126 = _124 + _125;
				ctx.C = _126 < _124;
				ctx.V = (int)((_124 ^ _126) & (_125 ^ _126)) < 0;
				ctx.R0 = _126;
				Write32(ctx.R0, ctx.R1);
				jump_66:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3000, 2, true) + CPUTiming.FetchCycles(0x020A3020, 1, true);
				uint _127 = 0;
				ctx.N = (int)_127 < 0;
				ctx.Z = _127 == 0;
				// FUN_020936B4 is called with R0 = 0, and its result always replaces the word at
				// record + 0x84.
				ctx.R0 = _127;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4, true);
				ctx.R14 = 0x020A3023;
				PushActiveCall(0x020A3022);
				Funcs.FUN_020936B4(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A3022)) return;
				jump_67:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3020, 8, true);
				ctx.R1 = ctx.R5;
				ctx.R1 += 0x84;
				Write32(ctx.R1, ctx.R0);
				uint _128 = ctx.R5;
				uint _129 = 0;
				uint _130 = _128 + _129;
				ctx.C = _130 < _128;
				ctx.V = (int)((_128 ^ _130) & (_129 ^ _130)) < 0;
				ctx.R0 = _130;
				// The last call, FUN_020247D8, gets R0 = record, R1 = 2, R2 = 0.
				ctx.R1 = 2;
				uint _131 = 0;
				ctx.N = (int)_131 < 0;
				ctx.Z = _131 == 0;
				ctx.R2 = _131;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
				ctx.R14 = 0x020A3033;
				PushActiveCall(0x020A3032);
				Funcs.FUN_020247D8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020A3032)) return;
				jump_68:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3020, 1, true);
				uint savedStack = ctx.R13;
				uint frameTop = savedStack;
				// R2–R6 come back from the frame at the current SP, but the saved return word goes
				// to a local instead of R14, so R14 still holds the last call's return address.
				ctx.R2 = Read32(frameTop);
				ctx.R3 = Read32(frameTop + 4);
				ctx.R4 = Read32(frameTop + 8);
				ctx.R5 = Read32(frameTop + 12);
				ctx.R6 = Read32(frameTop + 16);
				uint _132 = Read32(frameTop + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frameTop, 6, false);
				// Raising SP by 24 releases the frame that the prologue lowered it by.
				ctx.R13 = savedStack + 24;
				Scheduler.Cycles += CPUTiming.JumpCycles(_132, (_132 & 1) != 0);
				// A popped address equal to the entry R14 ends the method normally. Any other
				// value is handled as a jump.
				if ((_132 & 0xfffffffe) != returnTarget)
				{
					uint _133;
					uint _134 = _132 & 0xfffffffe;
					// The nested range checks narrow the address before a small switch. The 25
					// addresses listed are the same set as the in-method branch targets, so an
					// address matching one of them continues at that label.
					if (_134 <= 0x020A2EA8)
					{
						if (_134 <= 0x020A2E18)
						{
							if (_134 <= 0x020A2DBC)
							{
								switch (_134)
								{
								case 0x020A2DAC:
									goto jump_4;
								case 0x020A2DBA:
									goto jump_6;
								case 0x020A2DBC:
									goto jump_7;
								}
							}
							else
							{
								switch (_134)
								{
								case 0x020A2DDE:
									goto jump_10;
								case 0x020A2DEC:
									goto jump_12;
								case 0x020A2E18:
									goto jump_17;
								}
							}
						}
						else if (_134 <= 0x020A2E5E)
						{
							switch (_134)
							{
							case 0x020A2E26:
								goto jump_19;
							case 0x020A2E50:
								goto jump_23;
							case 0x020A2E5E:
								goto jump_25;
							}
						}
						else
						{
							switch (_134)
							{
							case 0x020A2E98:
								goto jump_29;
							case 0x020A2EA6:
								goto jump_31;
							case 0x020A2EA8:
								goto jump_32;
							}
						}
					}
					else if (_134 <= 0x020A2F3A)
					{
						if (_134 <= 0x020A2EF4)
						{
							switch (_134)
							{
							case 0x020A2EC2:
								goto jump_35;
							case 0x020A2ED0:
								goto jump_37;
							case 0x020A2EF4:
								goto jump_41;
							}
						}
						else
						{
							switch (_134)
							{
							case 0x020A2F02:
								goto jump_43;
							case 0x020A2F2C:
								goto jump_47;
							case 0x020A2F3A:
								goto jump_49;
							}
						}
					}
					else if (_134 <= 0x020A2F7C)
					{
						switch (_134)
						{
						case 0x020A2F70:
							goto jump_53;
						case 0x020A2F72:
							goto jump_54;
						case 0x020A2F7C:
							goto jump_55;
						}
					}
					else if (_134 <= 0x020A2FF8)
					{
						switch (_134)
						{
						case 0x020A2F9A:
							goto jump_58;
						case 0x020A2FF8:
							goto jump_62;
						}
					}
					else
					{
						switch (_134)
						{
						case 0x020A3006:
							goto jump_64;
						case 0x020A301C:
							goto jump_66;
						}
					}
					// The unsigned subtraction flags any address from 0x020A2D6A through
					// 0x020A303F that no case matched; an address below the start wraps to a huge
					// value and passes. A return site such as 0x020A2D76 falls in that range and
					// throws.
					if (_134 - 0x020A2D6A < 0x2D6)
					{
						throw JumpError("FUN_020A2D68", 0x020A3032, _132);
					}
					// For an address outside the method, the current R14 is captured before
					// IndirectJump runs the target. TailJump then receives that R14 and the entry
					// return target.
					_133 = ctx.R14;
					IndirectJump(ctx, _132);
					TailJump(ctx, _133, returnTarget);
				}
				// CPSR bit 5 is cleared and then set again from bit 0 of the return address, so the
				// instruction-set state follows that bit.
				ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (_132 & 1) << 5, 0xff);
			}
		}
	}
}
