/*
 * Emulates three Thumb routines of the ARM9 guest that share a RecompContext, guest memory and a
 * cycle counter. FUN_020D4528 takes an object pointer in R0 and increments the word at offset 32.
 * Depending on the new count it returns 0, returns 1, or asks FUN_020D4574 and, on a zero answer,
 * calls itself again on the same object. FUN_020D4574 maps that count through FUN_020D4560, passes
 * it with 11 to FUN_020C9E24, and turns the answer into 1 or 0. Every routine adds fetch and jump
 * cycles to Scheduler.Cycles and ends by checking its popped or link address against the caller's
 * return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		// Function: 0x020D4528
		public static void FUN_020D4528(RecompContext ctx)
		{
			Recomp.NoteEntry(34424104);
			// Holds the caller's return address with bit 0 cleared. Every exit compares its target
			// against it to tell a plain return from a jump elsewhere.
			uint thumbBit = ctx.R14 & 0xFFFFFFFE;
			// When a resume is pending, control re-enters at the label just after the call whose
			// return address is taken. This skips the prologue and its stack push.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34424122)) goto L0;
				if (Recomp.TakePendingResume(34424132)) goto L1;
				if (Recomp.TakePendingResume(34424138)) goto L2;
				if (Recomp.TakePendingResume(34424146)) goto L3;
				if (Recomp.TakePendingResume(34424152)) goto L4;
				if (Recomp.TakePendingResume(34424154)) goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34424096, ((07)), thumb: (true));
			Recomp.NoteBlock(ctx, 34424104);
			// Events are checked after the entry fetch cost is added and before any guest register
			// or memory is touched.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34424104);
			// Pushes R4 then R14 as a pair below SP (R4 at SP-8, R14 at SP-4) and lowers SP by 8.
			// Every exit pops them from the same slots, so the caller's R4 comes back unchanged.
			uint tmp_addr = ctx.R13;
			uint tmp0 = tmp_addr - 8;
			Memory.Write32(tmp0, ctx.R4);
			Memory.Write32(tmp0 + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0, 2, true);
			ctx.R13 = tmp_addr - 8;
			ctx.R4 = ctx.R0;
			// Increments the word at offset 32 of the object in R4 and writes it back. The count
			// persists across the recursive calls below, which pass the same pointer.
			ctx.R1 = Loads.Word((ctx.R4 + 32));
			ctx.R1 += 1;
			Memory.Write32((ctx.R4 + 32), ctx.R1);
			uint tmp1 = ctx.R1;
			uint tmp2 = 31;
			uint tmp3 = tmp1 - tmp2;
			// Signed compare of the new count with 31. V is set when the operands differ in sign
			// and the result's sign differs from the first operand.
			ctx.N = ((int)tmp3 < 0); ctx.Z = (tmp3 == 0); ctx.C = (tmp1 >= tmp2); ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp3)) < 0;
			// N equal to V means count >= 31 signed. For example, a count of 31 gives result 0
			// with N and V clear, so the routine returns 0 at L5.
			if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34424154, (true)); goto L5; }
			Scheduler.Cycles += CPUTiming.FetchCycles(34424096, ((2)), thumb: (true));
			Scheduler.Cycles += CPUTiming.JumpCycles(34424160, (true));
			// The link value is the return point 34424122 with bit 0 set for Thumb. PushActiveCall
			// and TryResumeAt use the even address, which the resume check above also matches.
			ctx.R14 = 34424123;
			Recomp.PushActiveCall(34424122);
			// R1 still holds the incremented count as the argument.
			Funcs.FUN_020D4560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424122)) return;
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424096, ((3)), thumb: (true));
			// R0 is reloaded from offset 32, so the result of the call just made is replaced
			// before the next test.
			ctx.R0 = Loads.Word((ctx.R4 + 32));
			uint tmp4 = ctx.R0;
			uint tmp5 = 27;
			uint tmp6 = tmp4 - tmp5;
			ctx.N = ((int)tmp6 < 0); ctx.C = (tmp4 >= tmp5); ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ tmp6)) < 0;
			uint tmp7; uint tmp8; uint tmp9; uint tmp10; uint tmp11; uint tmp12;
			// Counts below 27 go on to L1. Counts from 27 to 30 fall through and return 1.
			if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34424132, (true)); goto L1; }
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424128, ((2)), thumb: (true));
			tmp7 = (uint)1;
			ctx.N = ((int)tmp7 < 0); ctx.Z = (tmp7 == 0);
			ctx.R0 = tmp7;
			tmp8 = ctx.R13;
			tmp9 = tmp8 + 0;
			ctx.R4 = Memory.Read32(tmp9);
			// Pops the saved R4 and the return address from SP and SP+4, then releases the 8
			// bytes.
			tmp10 = Memory.Read32(tmp9 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp9, 2, (false));
			ctx.R13 = tmp8 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, (tmp10 & 1) != 0);
			// A popped address equal to the caller's return address, ignoring bit 0, is a plain
			// return. Bit 0 of the popped address then sets the Thumb bit (bit 5) of CPSR.
			if ((tmp10 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp10 & 1) << 5, 0xff); return; }
			tmp11 = tmp10 & 4294967294;
			// A popped address inside this routine resumes at the matching local label.
			switch (tmp11)
			{
				case 34424132: goto L1;
				case 34424146: goto L3;
				case 34424154: goto L5;
			}
			// Unsigned subtraction wraps addresses below 34424106 to huge values. One compare
			// therefore rejects any other address from 34424106 to 34424157 that has no label
			// here.
			if ((tmp10 & 4294967294) - 34424106 < 52) throw Recomp.JumpError("FUN_020D4528", 34424130, tmp10);
			tmp12 = ctx.R14;
			// Any other target is handed to IndirectJump. TailJump then gets the current R14 and
			// the caller's return address, and bit 0 of the target sets the Thumb bit.
			Recomp.IndirectJump(ctx, tmp10);
			Recomp.TailJump(ctx, tmp12, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp10 & 1) << 5, 0xff);
			return;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424128, ((3)), thumb: (true));
			// R0 = R4 + 0 passes the object pointer to FUN_020D4574 and sets NZCV as an add would.
			uint r4 = ctx.R4;
			uint r1 = (uint)0;
			uint tmp13 = r4 + r1;
			ctx.N = ((int)tmp13 < 0); ctx.Z = (tmp13 == 0); ctx.C = (tmp13 < r4); ctx.V = (int)((r4 ^ tmp13) & (r1 ^ tmp13)) < 0;
			ctx.R0 = tmp13;
			Scheduler.Cycles += CPUTiming.JumpCycles(34424180, (true));
			ctx.R14 = 34424139;
			Recomp.PushActiveCall(34424138);
			Funcs.FUN_020D4574(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424138)) return;
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424128, ((2)), thumb: (true));
			uint tmp14 = ctx.R0;
			uint tmp15 = (uint)0;
			uint tmp16 = tmp14 - tmp15;
			ctx.Z = (tmp16 == 0); ctx.C = (tmp14 >= tmp15); ctx.V = (int)((tmp14 ^ tmp15) & (tmp14 ^ tmp16)) < 0;
			uint tmp17; uint tmp18; uint tmp19; uint tmp20; uint tmp21;
			// A zero result from FUN_020D4574 goes to L3 for another round. Any other result
			// returns 1.
			if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34424146, (true)); goto L3; }
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424128, ((2)), thumb: (true));
			tmp17 = (uint)1;
			ctx.N = ((int)tmp17 < 0); ctx.Z = (tmp17 == 0);
			ctx.R0 = tmp17;
			tmp18 = ctx.R13;
			tmp19 = tmp18 + 0;
			ctx.R4 = Memory.Read32(tmp19);
			tmp20 = Memory.Read32(tmp19 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp19, 2, (false));
			ctx.R13 = tmp18 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp20, (tmp20 & 1) != 0);
			if ((tmp20 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp20 & 1) << 5, 0xff); return; }
			tmp21 = tmp20 & 4294967294;
			switch (tmp21)
			{
				case 34424132: goto L1;
				case 34424146: goto L3;
				case 34424154: goto L5;
			}
			if ((tmp20 & 4294967294) - 34424106 < 52) throw Recomp.JumpError("FUN_020D4528", 34424144, tmp20);
			tmp12 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp20);
			Recomp.TailJump(ctx, tmp12, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp20 & 1) << 5, 0xff);
			return;
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424128, ((3)), thumb: (true));
			// Calls itself on the same object, and each nested call increments the count again.
			// The chain therefore ends once the count reaches 27 or more, or when FUN_020D4574
			// answers nonzero.
			uint r40 = ctx.R4;
			uint r11 = (uint)0;
			uint tmp22 = r40 + r11;
			ctx.N = ((int)tmp22 < 0); ctx.Z = (tmp22 == 0); ctx.C = (tmp22 < r40); ctx.V = (int)((r40 ^ tmp22) & (r11 ^ tmp22)) < 0;
			ctx.R0 = tmp22;
			Scheduler.Cycles += CPUTiming.JumpCycles(34424104, (true));
			ctx.R14 = 34424153;
			Recomp.PushActiveCall(34424152);
			Funcs.FUN_020D4528(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424152)) return;
		// R0 still holds the nested call's result, which becomes this call's result.
		L4:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424128, ((1)), thumb: (true));
			uint tmp23 = ctx.R13;
			uint tmp24 = tmp23 + 0;
			ctx.R4 = Memory.Read32(tmp24);
			uint tmp25 = Memory.Read32(tmp24 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp24, 2, (false));
			ctx.R13 = tmp23 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp25, (tmp25 & 1) != 0);
			if ((tmp25 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp25 & 1) << 5, 0xff); return; }
			tmp21 = tmp25 & 4294967294;
			switch (tmp21)
			{
				case 34424132: goto L1;
				case 34424146: goto L3;
				case 34424154: goto L5;
			}
			if ((tmp25 & 4294967294) - 34424106 < 52) throw Recomp.JumpError("FUN_020D4528", 34424152, tmp25);
			uint tmp26 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp25);
			Recomp.TailJump(ctx, tmp26, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp25 & 1) << 5, 0xff);
			return;
		// Reached from the count >= 31 test, and returns 0.
		L5:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424128, ((2)), thumb: (true));
			uint tmp27 = (uint)0;
			ctx.N = ((int)tmp27 < 0); ctx.Z = (tmp27 == 0);
			ctx.R0 = tmp27;
			uint tmp28 = ctx.R13;
			uint tmp29 = tmp28 + 0;
			ctx.R4 = Memory.Read32(tmp29);
			uint tmp30 = Memory.Read32(tmp29 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp29, 2, (false));
			ctx.R13 = tmp28 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp30, (tmp30 & 1) != 0);
			if ((tmp30 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp30 & 1) << 5, 0xff); return; }
			tmp21 = tmp30 & 4294967294;
			switch (tmp21)
			{
				case 34424132: goto L1;
				case 34424146: goto L3;
				case 34424154: goto L5;
			}
			if ((tmp30 & 4294967294) - 34424106 < 52) throw Recomp.JumpError("FUN_020D4528", 34424156, tmp30);
			uint tmp31 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp30);
			Recomp.TailJump(ctx, tmp31, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp30 & 1) << 5, 0xff);
		}


		// Function: 0x020D4560
		public static void FUN_020D4560(RecompContext ctx)
		{
			Recomp.NoteEntry(34424160);
			uint thumbBit = ctx.R14 & 0xFFFFFFFE;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34424168)) goto L0;
				if (Recomp.TakePendingResume(34424176)) goto L1;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((2)), thumb: (true));
			Recomp.NoteBlock(ctx, 34424160);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34424160);
			// Maps the value in R1 and returns it in R0. 23 becomes 28, values from 24 to 28 drop
			// by one, and anything else passes through.
			uint tmp27 = ctx.R1;
			uint tmp28 = 23;
			uint tmp29 = tmp27 - tmp28;
			ctx.N = ((int)tmp29 < 0); ctx.Z = (tmp29 == 0); ctx.V = (int)((tmp27 ^ tmp28) & (tmp27 ^ tmp29)) < 0;
			// A value equal to 23 replaces R1 with 28 and skips the range checks.
			if (ctx.Z != false) { Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((2)), thumb: (true)); ctx.R1 = 28; Scheduler.Cycles += CPUTiming.JumpCycles(34424176, (true)); goto L1; }
			Scheduler.Cycles += CPUTiming.JumpCycles(34424168, (true));
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((1)), thumb: (true));
			uint tmp30; uint tmp31; uint tmp32;
			// Reuses the flags of the compare with 23. Since equality was already handled, this
			// branch takes values below 23 (signed) straight to L1.
			if (ctx.Z != false || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34424176, (true)); goto L1; }
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((2)), thumb: (true));
			tmp30 = ctx.R1;
			tmp31 = 29;
			tmp32 = tmp30 - tmp31;
			ctx.N = ((int)tmp32 < 0); ctx.V = (int)((tmp30 ^ tmp31) & (tmp30 ^ tmp32)) < 0;
			// Values of 29 or more (signed) pass unchanged.
			if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(34424176, (true)); goto L1; }
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((1)), thumb: (true));
			// Only 24 to 28 get here. For example, 25 becomes 24.
			ctx.R1 -= 1;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((2)), thumb: (true));
			uint tmp33 = ctx.R1;
			uint tmp34 = (uint)0;
			uint tmp35 = tmp33 + tmp34;
			// R0 = R1 + 0, with NZCV set as for an add. No stack frame was built, so the exit
			// returns through R14 directly.
			ctx.N = ((int)tmp35 < 0); ctx.Z = (tmp35 == 0); ctx.C = (tmp35 < tmp33); ctx.V = (int)((tmp33 ^ tmp35) & (tmp34 ^ tmp35)) < 0;
			ctx.R0 = tmp35;
			uint tmp36; uint tmp37; uint tmp38;
			tmp36 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp36, (tmp36 & 1) != 0);
			if ((tmp36 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff); return; }
			tmp37 = tmp36 & 4294967294;
			// A link address at one of this routine's labels continues there.
			if (tmp37 == 34424168) goto L0;
			if (tmp37 == 34424176) goto L1;
			// Rejects other targets from 34424162 to 34424179, using the same wraparound compare
			// as the other exits.
			if ((tmp36 & 4294967294) - 34424162 < 18) throw Recomp.JumpError("FUN_020D4560", 34424178, tmp36);
			tmp38 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp36);
			Recomp.TailJump(ctx, tmp38, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xff);
		}


		// Function: 0x020D4574
		public static void FUN_020D4574(RecompContext ctx)
		{
			Recomp.NoteEntry(34424180);
			uint thumbBit = ctx.R14 & 0xFFFFFFFE;
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34424188)) goto L0;
				if (Recomp.TakePendingResume(34424198)) goto L1;
				if (Recomp.TakePendingResume(34424206)) goto L2;
				if (Recomp.TakePendingResume(34424210)) goto L3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((4)), thumb: (true));
			Recomp.NoteBlock(ctx, 34424180);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34424180);
			// Saves R3 and R14 as a pair below SP, in the same layout as the push in FUN_020D4528.
			// R3 is restored on both exits.
			uint tmp_addr0 = ctx.R13;
			uint tmp39 = tmp_addr0 - 8;
			Memory.Write32(tmp39, ctx.R3);
			Memory.Write32(tmp39 + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp39, 2, true);
			ctx.R13 = tmp_addr0 - 8;
			// Reads the count at offset 32 of the object in R0 as the argument for FUN_020D4560.
			ctx.R1 = Loads.Word((ctx.R0 + 32));
			Scheduler.Cycles += CPUTiming.JumpCycles(34424160, (true));
			ctx.R14 = 34424189;
			Recomp.PushActiveCall(34424188);
			Funcs.FUN_020D4560(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424188)) return;
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424160, ((2)), thumb: (true)) + CPUTiming.FetchCycles(34424192, ((3)), thumb: (true));
			// Passes the mapped count minus 1 in R1 and 11 in R0. For example, a count of 23 maps
			// to 28 and goes out as 27.
			ctx.R1 = ctx.R0;
			ctx.R0 = 11;
			uint tmp40 = ctx.R1;
			uint tmp41 = (uint)1;
			uint tmp42 = tmp40 - tmp41;
			ctx.N = ((int)tmp42 < 0); ctx.Z = (tmp42 == 0); ctx.C = (tmp40 >= tmp41); ctx.V = (int)((tmp40 ^ tmp41) & (tmp40 ^ tmp42)) < 0;
			ctx.R1 = tmp42;
			Scheduler.Cycles += CPUTiming.JumpCycles(34381348, (true));
			ctx.R14 = 34424199;
			Recomp.PushActiveCall(34424198);
			Funcs.FUN_020C9E24(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34424198)) return;
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34424192, ((2)), thumb: (true));
			// Returns 1 when FUN_020C9E24 answers 2 or 3, and 0 for any other value. An answer of
			// 3 falls through into L2.
			uint tmp43 = ctx.R0;
			uint tmp44 = 2;
			uint tmp45 = tmp43 - tmp44;
			ctx.Z = (tmp45 == 0); ctx.C = (tmp43 >= tmp44); ctx.V = (int)((tmp43 ^ tmp44) & (tmp43 ^ tmp45)) < 0;
			uint tmp46; uint tmp47; uint tmp48; uint tmp49; 
			if (ctx.Z != false) { Scheduler.Cycles += CPUTiming.JumpCycles(34424206, (true)); goto L2; }
			Scheduler.Cycles += CPUTiming.FetchCycles(34424192, ((2)), thumb: (true));
			tmp46 = ctx.R0;
			tmp47 = (uint)3;
			tmp48 = tmp46 - tmp47;
			ctx.Z = (tmp48 == 0); ctx.C = (tmp46 >= tmp47); ctx.V = (int)((tmp46 ^ tmp47) & (tmp46 ^ tmp48)) < 0;
			if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(34424210, (true)); goto L3; }
		L2:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424192, ((2)), thumb: (true));
			tmp49 = (uint)1;
			ctx.N = ((int)tmp49 < 0); ctx.Z = (tmp49 == 0);
			ctx.R0 = tmp49;
			uint tmp50 = ctx.R13;
			uint tmp51 = tmp50 + 0;
			ctx.R3 = Memory.Read32(tmp51);
			uint tmp52 = Memory.Read32(tmp51 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp51, 2, (false));
			ctx.R13 = tmp50 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp52, (tmp52 & 1) != 0);
			if ((tmp52 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp52 & 1) << 5, 0xff); return; }
			uint tmp53 = tmp52 & 4294967294;
			switch (tmp53)
			{
				case 34424206: goto L2;
				case 34424210: goto L3;
			}
			// Targets from 34424182 to 34424213 without a label here are rejected.
			if ((tmp52 & 4294967294) - 34424182 < 32) throw Recomp.JumpError("FUN_020D4574", 34424208, tmp52);
			uint tmp54 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp52);
			Recomp.TailJump(ctx, tmp54, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp52 & 1) << 5, 0xff);
			return;
		L3:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34424192, ((2)), thumb: (true));
			uint tmp55 = (uint)0;
			ctx.N = ((int)tmp55 < 0); ctx.Z = (tmp55 == 0);
			ctx.R0 = tmp55;
			uint tmp56 = ctx.R13;
			uint tmp57 = tmp56 + 0;
			ctx.R3 = Memory.Read32(tmp57);
			uint tmp58 = Memory.Read32(tmp57 + 4); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp57, 2, (false));
			ctx.R13 = tmp56 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp58, (tmp58 & 1) != 0);
			if ((tmp58 & 4294967294) == thumbBit) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp58 & 1) << 5, 0xff); return; }
			uint tmp59 = tmp58 & 4294967294;
			switch (tmp59)
			{
				case 34424206: goto L2;
				case 34424210: goto L3;
			}
			if ((tmp58 & 4294967294) - 34424182 < 32) throw Recomp.JumpError("FUN_020D4574", 34424212, tmp58);
			uint tmp60 = ctx.R14;
			Recomp.IndirectJump(ctx, tmp58);
			Recomp.TailJump(ctx, tmp60, thumbBit);
			ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp58 & 1) << 5, 0xff);
		}

	}
}
