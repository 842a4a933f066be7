/*
 * These two routines emulate ARM9 code on a shared RecompContext, mirroring register, flag, stack,
 * memory and cycle effects. FUN_0200200C calls FUN_02002850 and stores the returned R0 at offset
 * 0x14 of a fixed memory block. When that R0 is 16, 32, 64 or 96, it also writes a chosen word at
 * offset 0x10 of the same block and a second word at offset 0xC. FUN_0200206C reads those two
 * fields back and computes the field at 0x10 plus R1 minus the field at 0xC. It passes that value
 * to FUN_02004F68, or to FUN_01FF97E4 when a word read through a second fixed pointer is all ones.
 * Both routines advance the Scheduler cycle count, service due events on entry, can re-enter
 * mid-body at resume labels, and end each path with a check of the popped return address.
 */
namespace RecompiledFuncs.ARM9
{
	public unsafe static partial class Funcs
	{
		public static partial class Original
		{
			// 0x200200c: FUN_0200200c
			public static void FUN_0200200C(LibRecomp.RecompContext ctx)
			{
				// NoteEntry records entry at 33562636, the address in the heading comment.
				// returnAddress clears bit 0 of R14 so that a return address with the Thumb bit
				// set and one without it compare equal. Every exit compares its popped address
				// against this value.
				LibRecomp.ARM9.Recomp.NoteEntry(33562636);
				uint returnAddress = ctx.R14 & unchecked((uint)~1);
				// When a resume is pending, each TakePendingResume call tests one address in turn,
				// and the first match jumps straight to its label. This skips the prologue and the
				// push, so the later pops read a frame that the earlier run already built.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					// 33562642 (0x2002012) is the point just after the call to FUN_02002850. The
					// remaining addresses are the branch targets, each named by its label in hex.
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562642)) goto lbl_2002012;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562660)) goto lbl_2002024;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562666)) goto lbl_200202A;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562674)) goto lbl_2002032;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562680)) goto lbl_2002038;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562690)) goto lbl_2002042;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562702)) goto lbl_200204E;
				}
				// The entry block's fetch cost is added before NoteBlock and the event check, so
				// HandleEvents sees a cycle count that already includes this block.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562624, 3, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33562636);
				// HandleEvents runs only once Cycles has reached NextEvent, and it is given the
				// block address 33562636.
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33562636);
				}
				// Pushes R3 at the new SP and R14 at SP+4, 8 bytes in all, which matches the
				// layout every exit pops. SP is written only after both stores, and the charged
				// cycles are reduced by SequentialSaving for the two consecutive stores.
				uint _oldSP = ctx.R13;
				uint _newSP = _oldSP - 8;
				// stmfd sp!, { r3, lr }
				NTRModern.ARM9.Memory.Write32(_newSP, ctx.R3);
				NTRModern.ARM9.Memory.Write32(_newSP + 4, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_newSP, 2, true);
				ctx.R13 = _oldSP - 8;
				// The call charges JumpCycles for the target 33564752 and sets R14 to 33562643,
				// which is the resume address 33562642 with bit 0 set. PushActiveCall and
				// PopActiveCall bracket the call.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33564752, true);
				ctx.R14 = 33562643;
				LibRecomp.ARM9.Recomp.PushActiveCall(33562642);
				Funcs.FUN_02002850(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				// If an unwind is in progress and TryResumeAt does not accept 33562642, the method
				// returns at once without popping its frame. Otherwise execution falls through to
				// lbl_2002012, the same point a pending resume lands on.
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33562642)) return;
				lbl_2002012:;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562624, 4, true);
				// R1 gets a fixed word whose read cost is charged for the literal at 33562716. R1
				// holds this block base for the stores at offsets 0x14, 0x10 and 0xC, except on
				// the lbl_200204E path.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562716);
				// ldr r1, [pc, #0x100]
				ctx.R1 = 34683332;
				uint alu_result_ProtUnpackImgSize;
				uint alu_op1_ProtUnpackImgSize;
				// cmp r0, #0x20
				alu_op1_ProtUnpackImgSize = ctx.R0;
				uint alu_op2_ProtUnpackImgSize = 32u;
				// The compare is a 32-bit unsigned subtraction with ARM flag rules: C means no
				// borrow, and V means the operands differ in sign and the result's sign differs
				// from R0. Example: R0 = 0x80000000 gives 0x7FFFFFE0, so N is clear and V is set;
				// N != V then ranks R0 as less than 32.
				alu_result_ProtUnpackImgSize = alu_op1_ProtUnpackImgSize - alu_op2_ProtUnpackImgSize;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize == 0;
				ctx.C = alu_op1_ProtUnpackImgSize >= alu_op2_ProtUnpackImgSize;
				ctx.V = (((int)(alu_op1_ProtUnpackImgSize ^ alu_op2_ProtUnpackImgSize) & (int)(alu_op1_ProtUnpackImgSize ^ alu_result_ProtUnpackImgSize)) < 0);
				// str r0, [r1, #0x14]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 20u, ctx.R0);
				bool bl_condition_ProtUnpackImgSize;
				// Signed greater-than means Z is clear and N equals V. Any R0 above 32 continues
				// at lbl_200202A.
				bl_condition_ProtUnpackImgSize = !ctx.Z && (ctx.N == ctx.V);
				if (bl_condition_ProtUnpackImgSize)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562666, true);
					goto lbl_200202A;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562624, 1, true);
				bool bl_condition_205;
				// This test is reached only when R0 is not greater than 32, so N == V here can
				// only mean R0 equals 32, and that case goes to lbl_200204E.
				bl_condition_205 = ctx.N == ctx.V;
				if (bl_condition_205)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562702, true);
					goto lbl_200204E;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562624, 2, true);
				uint alu_result_ProtUnpackImgSize_1;
				uint alu_op1_ProtUnpackImgSize_1;
				// cmp r0, #0
				alu_op1_ProtUnpackImgSize_1 = ctx.R0;
				uint alu_op2_ProtUnpackImgSize_1 = 0u;
				alu_result_ProtUnpackImgSize_1 = alu_op1_ProtUnpackImgSize_1 - alu_op2_ProtUnpackImgSize_1;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize_1)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize_1 == 0;
				ctx.V = (((int)(alu_op1_ProtUnpackImgSize_1 ^ alu_op2_ProtUnpackImgSize_1) & (int)(alu_op1_ProtUnpackImgSize_1 ^ alu_result_ProtUnpackImgSize_1)) < 0);
				bool bl_condition_ProtUnpackImgSize_1;
				bl_condition_ProtUnpackImgSize_1 = !ctx.Z && (ctx.N == ctx.V);
				if (bl_condition_ProtUnpackImgSize_1)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562660, true);
					goto lbl_2002024;
				}
				// R0 of zero or below gets no further writes. Flags are recomputed against 0
				// before the pop, and C is always set here because any unsigned value is at least
				// 0.
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 2, true);
				// cmp r0, #0
				uint alu_op1_inlined48_ProtUnpackImgSize = ctx.R0;
				uint alu_op2_inlined48_ProtUnpackImgSize = 0u;
				alu_result_ProtUnpackImgSize = alu_op1_inlined48_ProtUnpackImgSize - alu_op2_inlined48_ProtUnpackImgSize;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize == 0;
				ctx.C = alu_op1_inlined48_ProtUnpackImgSize >= alu_op2_inlined48_ProtUnpackImgSize;
				ctx.V = (((int)(alu_op1_inlined48_ProtUnpackImgSize ^ alu_op2_inlined48_ProtUnpackImgSize) & (int)(alu_op1_inlined48_ProtUnpackImgSize ^ alu_result_ProtUnpackImgSize)) < 0);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr30_ProtUnpackImgSize = ctx.R13;
				uint addr_lr30_ProtUnpackImgSize = tmp_lr30_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr30_ProtUnpackImgSize);
				uint tmp_lr30_inlined49_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr30_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr30_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr30_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr30_inlined49_ProtUnpackImgSize, (tmp_lr30_inlined49_ProtUnpackImgSize & 1) != 0);
				// A popped address equal to returnAddress falls through to the CPSR update and
				// returns. Otherwise a matching label is entered directly. An unmatched address
				// inside 33562638 to 33562731 throws JumpError with this pop's location, and any
				// other address goes through IndirectJump and then TailJump with the saved R14.
				if ((tmp_lr30_inlined49_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr30_inlined49_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					// The unsigned subtraction turns addresses below 33562638 into large values,
					// so one compare checks both bounds. For example, 33562650 gives 12, which is
					// below 94, so it throws; 33562600 wraps around and passes on to IndirectJump.
					if ((tmp_lr30_inlined49_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562658u, tmp_lr30_inlined49_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr30_inlined49_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				// Bit 5 of the CPSR (the Thumb flag) is set from bit 0 of the return address before
				// returning.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr30_inlined49_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_2002024 is reached with R0 in 1 to 31. Only R0 == 16 continues to
				// lbl_2002038. Any other value pops and returns, having written only offset 0x14.
				lbl_2002024:;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 2, true);
				uint alu_result_ProtUnpackImgSize_2;
				uint alu_op1_ProtUnpackImgSize_2;
				// cmp r0, #0x10
				alu_op1_ProtUnpackImgSize_2 = ctx.R0;
				uint alu_op2_ProtUnpackImgSize_2 = 16u;
				alu_result_ProtUnpackImgSize_2 = alu_op1_ProtUnpackImgSize_2 - alu_op2_ProtUnpackImgSize_2;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize_2)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize_2 == 0;
				ctx.C = alu_op1_ProtUnpackImgSize_2 >= alu_op2_ProtUnpackImgSize_2;
				ctx.V = (((int)(alu_op1_ProtUnpackImgSize_2 ^ alu_op2_ProtUnpackImgSize_2) & (int)(alu_op1_ProtUnpackImgSize_2 ^ alu_result_ProtUnpackImgSize_2)) < 0);
				bool bl_condition_ProtUnpackImgSize_2;
				// Z alone tests equality with 16, so values such as 15 or 17 fall through to the
				// return.
				bl_condition_ProtUnpackImgSize_2 = ctx.Z;
				if (bl_condition_ProtUnpackImgSize_2)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562680, true);
					goto lbl_2002038;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 1, true);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr34_ProtUnpackImgSize = ctx.R13;
				uint addr_lr34_ProtUnpackImgSize = tmp_lr34_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr34_ProtUnpackImgSize);
				uint tmp_lr34_inlined50_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr34_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr34_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr34_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr34_inlined50_ProtUnpackImgSize, (tmp_lr34_inlined50_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr34_inlined50_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr34_inlined50_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr34_inlined50_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562664u, tmp_lr34_inlined50_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr34_inlined50_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr34_inlined50_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_200202A is reached with R0 above 32, and both tests here reuse the flags of
				// one compare with 64. Values above 64 go to lbl_2002032, exactly 64 goes to
				// lbl_2002042, and 33 to 63 return.
				lbl_200202A:;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 2, true);
				uint alu_result_ProtUnpackImgSize_3;
				uint alu_op1_ProtUnpackImgSize_3;
				// cmp r0, #0x40
				alu_op1_ProtUnpackImgSize_3 = ctx.R0;
				uint alu_op2_ProtUnpackImgSize_3 = 64u;
				alu_result_ProtUnpackImgSize_3 = alu_op1_ProtUnpackImgSize_3 - alu_op2_ProtUnpackImgSize_3;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize_3)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize_3 == 0;
				ctx.C = alu_op1_ProtUnpackImgSize_3 >= alu_op2_ProtUnpackImgSize_3;
				ctx.V = (((int)(alu_op1_ProtUnpackImgSize_3 ^ alu_op2_ProtUnpackImgSize_3) & (int)(alu_op1_ProtUnpackImgSize_3 ^ alu_result_ProtUnpackImgSize_3)) < 0);
				bool bl_condition_ProtUnpackImgSize_3;
				bl_condition_ProtUnpackImgSize_3 = !ctx.Z && (ctx.N == ctx.V);
				if (bl_condition_ProtUnpackImgSize_3)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562674, true);
					goto lbl_2002032;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 1, true);
				bool bl_condition_222;
				// Greater-than has already failed, so Z here means R0 equals 64.
				bl_condition_222 = ctx.Z;
				if (bl_condition_222)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562690, true);
					goto lbl_2002042;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 1, true);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr37_ProtUnpackImgSize = ctx.R13;
				uint addr_lr37_ProtUnpackImgSize = tmp_lr37_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr37_ProtUnpackImgSize);
				uint tmp_lr37_inlined51_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr37_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr37_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr37_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr37_inlined51_ProtUnpackImgSize, (tmp_lr37_inlined51_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr37_inlined51_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr37_inlined51_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr37_inlined51_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562672u, tmp_lr37_inlined51_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr37_inlined51_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr37_inlined51_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_2002032 is reached with R0 above 64. Only 96 branches, to lbl_200204E, the
				// same target as R0 == 32, so those two inputs produce identical writes.
				lbl_2002032:;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 2, true);
				uint alu_result_ProtUnpackImgSize_4;
				uint alu_op1_ProtUnpackImgSize_4;
				// cmp r0, #0x60
				alu_op1_ProtUnpackImgSize_4 = ctx.R0;
				uint alu_op2_ProtUnpackImgSize_4 = 96u;
				alu_result_ProtUnpackImgSize_4 = alu_op1_ProtUnpackImgSize_4 - alu_op2_ProtUnpackImgSize_4;
				ctx.N = ((int)(alu_result_ProtUnpackImgSize_4)) < 0;
				ctx.Z = alu_result_ProtUnpackImgSize_4 == 0;
				ctx.C = alu_op1_ProtUnpackImgSize_4 >= alu_op2_ProtUnpackImgSize_4;
				ctx.V = (((int)(alu_op1_ProtUnpackImgSize_4 ^ alu_op2_ProtUnpackImgSize_4) & (int)(alu_op1_ProtUnpackImgSize_4 ^ alu_result_ProtUnpackImgSize_4)) < 0);
				bool bl_condition_ProtUnpackImgSize_4;
				bl_condition_ProtUnpackImgSize_4 = ctx.Z;
				if (bl_condition_ProtUnpackImgSize_4)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562702, true);
					goto lbl_200204E;
				}
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 1, true);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr40_ProtUnpackImgSize = ctx.R13;
				uint addr_lr40_ProtUnpackImgSize = tmp_lr40_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr40_ProtUnpackImgSize);
				uint tmp_lr40_inlined52_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr40_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr40_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr40_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr40_inlined52_ProtUnpackImgSize, (tmp_lr40_inlined52_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr40_inlined52_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr40_inlined52_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr40_inlined52_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562678u, tmp_lr40_inlined52_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr40_inlined52_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr40_inlined52_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_2002038 handles R0 == 16. It stores the fixed word read from the literal at
				// 33562720 at base+0x10, then stores 0 at base+0xC. R0 returns as 0.
				lbl_2002038:;
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562656, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33562688, 1, true);
				// ldr r0, [pc, #0xc0]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562720);
				ctx.R0 = 109576192;
				// str r0, [r1, #0x10]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 16u, ctx.R0);
				uint alu_result_ProtUnpackInit;
				// mov r0, #0
				uint alu_op1_ProtUnpackInit = 0u;
				// A move updates only N and Z, so C and V keep the values from the compare with
				// 16: C set and V clear.
				alu_result_ProtUnpackInit = alu_op1_ProtUnpackInit;
				ctx.N = ((int)(alu_result_ProtUnpackInit)) < 0;
				ctx.Z = alu_result_ProtUnpackInit == 0;
				ctx.R0 = alu_result_ProtUnpackInit;
				// str r0, [r1, #0xc]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 12u, ctx.R0);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr44_ProtUnpackImgSize = ctx.R13;
				uint addr_lr44_ProtUnpackImgSize = tmp_lr44_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr44_ProtUnpackImgSize);
				uint tmp_lr44_inlined53_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr44_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr44_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr44_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr44_inlined53_ProtUnpackImgSize, (tmp_lr44_inlined53_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr44_inlined53_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr44_inlined53_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr44_inlined53_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562688u, tmp_lr44_inlined53_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr44_inlined53_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr44_inlined53_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_2002042 handles R0 == 64. It stores the fixed word from the literal at
				// 33562724 at base+0x10, then stores 1 << 14 = 16384 (0x4000) at base+0xC. R0
				// returns as 16384.
				lbl_2002042:;
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562688, 6, true);
				// ldr r0, [pc, #0xb8]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562724);
				ctx.R0 = 109658112;
				// str r0, [r1, #0x10]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 16u, ctx.R0);
				// mov r0, #1
				ctx.R0 = 1u;
				// mov r0, r0, lsl #0xe
				uint shifted_ProtUnpackInit = ctx.R0 << 14;
				// setflags
				ctx.N = ((int)(shifted_ProtUnpackInit)) < 0;
				ctx.Z = shifted_ProtUnpackInit == 0;
				// For LSL #14 the carry is bit 18 of the value before the shift (32 minus 14). R0
				// is 1 here, so C clears, and N and Z from 16384 are both clear.
				ctx.C = (ctx.R0 & 0x40000) != 0;
				ctx.R0 = shifted_ProtUnpackInit;
				// str r0, [r1, #0xc]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 12u, ctx.R0);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr47_ProtUnpackImgSize = ctx.R13;
				uint addr_lr47_ProtUnpackImgSize = tmp_lr47_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr47_ProtUnpackImgSize);
				uint tmp_lr47_inlined54_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr47_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr47_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr47_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr47_inlined54_ProtUnpackImgSize, (tmp_lr47_inlined54_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr47_inlined54_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr47_inlined54_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr47_inlined54_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562700u, tmp_lr47_inlined54_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr47_inlined54_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr47_inlined54_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_200204E handles R0 of 32 or 96. R1 now carries the fixed word from the
				// literal at 33562728, so the block base is reloaded into R0 for the stores to
				// base+0x10 and base+0xC. On return R0 holds the base and R1 holds 0, unlike the
				// other paths.
				lbl_200204E:;
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562688, 6, true);
				// ldr r1, [pc, #0xb8]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562728);
				ctx.R1 = 109641728;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562716);
				ctx.R0 = 34683332;
				// str r1, [r0, #0x10]
				NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
				uint alu_result_ProtHeaderIntegration;
				// mov r1, #0
				uint alu_op1_ProtHeaderIntegration_1 = 0u;
				alu_result_ProtHeaderIntegration = alu_op1_ProtHeaderIntegration_1;
				ctx.N = ((int)(alu_result_ProtHeaderIntegration)) < 0;
				ctx.Z = alu_result_ProtHeaderIntegration == 0;
				ctx.R1 = alu_result_ProtHeaderIntegration;
				// str r1, [r0, #0xc]
				NTRModern.ARM9.Memory.Write32(ctx.R0 + 12u, ctx.R1);
				// ldmfd sp!, { r3, pc }
				uint tmp_lr50_ProtUnpackImgSize = ctx.R13;
				uint addr_lr50_ProtUnpackImgSize = tmp_lr50_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr50_ProtUnpackImgSize);
				uint tmp_lr50_inlined55_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr50_ProtUnpackImgSize + 4u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr50_ProtUnpackImgSize, 2, false);
				ctx.R13 = tmp_lr50_ProtUnpackImgSize + 8u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr50_inlined55_ProtUnpackImgSize, (tmp_lr50_inlined55_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr50_inlined55_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr50_inlined55_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562660: goto lbl_2002024;
						case 33562666: goto lbl_200202A;
						case 33562674: goto lbl_2002032;
						case 33562680: goto lbl_2002038;
						case 33562690: goto lbl_2002042;
						case 33562702: goto lbl_200204E;
					}
					if ((tmp_lr50_inlined55_ProtUnpackImgSize & unchecked((uint)~1)) - 33562638 < 94)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200200C", 33562712u, tmp_lr50_inlined55_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr50_inlined55_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr50_inlined55_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
			}

			// 0x200206c: FUN_0200206c
			public static void FUN_0200206C(LibRecomp.RecompContext ctx)
			{
				// Entry works as in FUN_0200200C. The resume points are 33562784, after the call
				// to FUN_02004F68; 33562788, the branch target lbl_20020A4; and 33562794, after
				// the call to FUN_01FF97E4.
				LibRecomp.ARM9.Recomp.NoteEntry(33562732);
				uint returnAddress = ctx.R14 & unchecked((uint)~1);
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562784)) goto lbl_20020A0;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562788)) goto lbl_20020A4;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(33562794)) goto lbl_20020AA;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562720, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33562752, 5, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33562732);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
				{
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33562732);
				}
				// Pushes R3, R4, R5, R6 and R14 at SP through SP+16, 20 bytes in all. The next
				// step reserves 12 more bytes, which hold the three words written at SP, SP+4 and
				// SP+8 before the call to FUN_02004F68.
				uint _oldSP = ctx.R13;
				uint _newSP = _oldSP - 20;
				// stmfd sp!, { r3, r4, r5, r6, lr }
				NTRModern.ARM9.Memory.Write32(_newSP, ctx.R3);
				NTRModern.ARM9.Memory.Write32(_newSP + 4, ctx.R4);
				NTRModern.ARM9.Memory.Write32(_newSP + 8, ctx.R5);
				NTRModern.ARM9.Memory.Write32(_newSP + 12, ctx.R6);
				NTRModern.ARM9.Memory.Write32(_newSP + 16, ctx.R14);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_newSP, 5, true);
				ctx.R13 = _oldSP - 20;
				// sub sp, sp, #0xc
				ctx.R13 = ctx.R13 - 12u;
				// ldr r3, [pc, #0xe0]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562800);
				// R3 gets the same fixed block base that FUN_0200200C uses. The caller's R0 is
				// copied to R5 and R2 to R4, because R0 to R3 are reused below.
				ctx.R3 = 34683332;
				// mov r5, r0
				ctx.R5 = ctx.R0;
				// ldr r6, [r3, #0x10]
				ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 16u);
				// mov r4, r2
				ctx.R4 = ctx.R2;
				// add r6, r6, r1
				ctx.R6 = ctx.R6 + ctx.R1;
				// ldr r1, [r3, #0xc]
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 12u);
				// sub r3, r6, r1
				ctx.R3 = ctx.R6 - ctx.R1;
				// ldr r1, [pc, #0xdc]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33562804);
				// R1 gets a second fixed pointer from the literal at 33562804 and is then loaded
				// through it. R6 becomes ~0 = 0xFFFFFFFF. The compare sets only Z, and equality
				// sends execution to lbl_20020A4.
				ctx.R1 = 34578020;
				// mov r6, #0
				ctx.R6 = 0u;
				// ldr r1, [r1]
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
				// mvn r6, r6
				ctx.R6 = ~ctx.R6;
				// cmp r1, r6
				uint alu_result_ProtUnpackInit_1;
				uint alu_op1_ProtUnpackInit_1;
				alu_op1_ProtUnpackInit_1 = ctx.R1;
				uint alu_op2_ProtUnpackInit_1 = ctx.R6;
				alu_result_ProtUnpackInit_1 = alu_op1_ProtUnpackInit_1 - alu_op2_ProtUnpackInit_1;
				ctx.Z = alu_result_ProtUnpackInit_1 == 0;
				bool bl_condition_ProtUnpackInit;
				bl_condition_ProtUnpackInit = ctx.Z;
				if (bl_condition_ProtUnpackInit)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33562788, true);
					goto lbl_20020A4;
				}
				// When the loaded word is not all ones, this path writes 0, 0 and 1 at SP, SP+4
				// and SP+8. It then sets R0 to the loaded word, R1 to the caller's R0, R2 to the
				// computed value and R3 to the caller's R2.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562752, 11, true);
				// mov r0, #0
				ctx.R0 = 0u;
				// str r0, [sp]
				NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
				// mov r0, #0
				ctx.R0 = 0u;
				// str r0, [sp, #4]
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
				// mov r0, #1
				ctx.R0 = 1u;
				// str r0, [sp, #8]
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
				// mov r0, r1
				ctx.R0 = ctx.R1;
				// mov r2, r3
				ctx.R2 = ctx.R3;
				// mov r1, r5
				ctx.R1 = ctx.R5;
				// add r3, r4, #0
				uint result_ProtUnpackInit_1;
				uint op1_ProtUnpackInit_1 = ctx.R4;
				uint op2_ProtUnpackInit_1 = 0u;
				// Adding 0 copies R4 into R3 and sets N and Z from it. C and V always come out
				// clear, because no carry or sign change can occur.
				result_ProtUnpackInit_1 = op1_ProtUnpackInit_1 + op2_ProtUnpackInit_1;
				ctx.N = ((int)(result_ProtUnpackInit_1)) < 0;
				ctx.Z = result_ProtUnpackInit_1 == 0;
				ctx.C = result_ProtUnpackInit_1 < op1_ProtUnpackInit_1;
				ctx.V = (((int)(op1_ProtUnpackInit_1 ^ result_ProtUnpackInit_1) & (int)(op2_ProtUnpackInit_1 ^ result_ProtUnpackInit_1)) < 0);
				ctx.R3 = result_ProtUnpackInit_1;
				// Calls FUN_02004F68 with R14 = 33562785, which is the resume address 33562784
				// with bit 0 set. Unwinding is handled as in FUN_0200200C.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33574760, true);
				ctx.R14 = 33562785;
				LibRecomp.ARM9.Recomp.PushActiveCall(33562784);
				Funcs.FUN_02004F68(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33562784)) return;
				// lbl_20020A0 releases the 12 reserved bytes, then pops five words, restoring R3
				// to R6. The return check knows only lbl_20020A4 as an internal target, and it
				// rejects other addresses from 33562734 through 33562807.
				lbl_20020A0:;
				// add sp, sp, #0xc
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562784, 2, true);
				ctx.R13 = ctx.R13 + 12u;
				// ldmfd sp!, { r3, r4, r5, r6, pc }
				uint tmp_lr56_ProtUnpackImgSize = ctx.R13;
				uint addr_lr56_ProtUnpackImgSize = tmp_lr56_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr56_ProtUnpackImgSize);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_lr56_ProtUnpackImgSize + 4u);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_lr56_ProtUnpackImgSize + 8u);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_lr56_ProtUnpackImgSize + 12u);
				uint tmp_lr56_inlined57_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr56_ProtUnpackImgSize + 16u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr56_ProtUnpackImgSize, 5, false);
				ctx.R13 = tmp_lr56_ProtUnpackImgSize + 20u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr56_inlined57_ProtUnpackImgSize, (tmp_lr56_inlined57_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr56_inlined57_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr56_inlined57_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562788: goto lbl_20020A4;
					}
					if ((tmp_lr56_inlined57_ProtUnpackImgSize & unchecked((uint)~1)) - 33562734 < 74)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200206C", 33562786u, tmp_lr56_inlined57_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr56_inlined57_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr56_inlined57_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
				return;
				// lbl_20020A4 is reached when the loaded word was all ones. R1 gets the computed
				// value through an add of 0, which leaves C and V clear. R0 and R2 still hold the
				// caller's values, and the 12 reserved bytes stay unwritten.
				lbl_20020A4:;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33562784, 3, true);
				uint result_ProtUnpackInit_2;
				uint op1_ProtUnpackInit_2 = ctx.R3;
				uint op2_ProtUnpackInit_2 = 0u;
				result_ProtUnpackInit_2 = op1_ProtUnpackInit_2 + op2_ProtUnpackInit_2;
				ctx.N = ((int)(result_ProtUnpackInit_2)) < 0;
				ctx.Z = result_ProtUnpackInit_2 == 0;
				ctx.C = result_ProtUnpackInit_2 < op1_ProtUnpackInit_2;
				ctx.V = (((int)(op1_ProtUnpackInit_2 ^ result_ProtUnpackInit_2) & (int)(op2_ProtUnpackInit_2 ^ result_ProtUnpackInit_2)) < 0);
				ctx.R1 = result_ProtUnpackInit_2;
				// This branch is charged a flat 2 cycles. R14 = 33562795 is the resume address
				// 33562794 with bit 0 set.
				NTRModern.ARM9.Scheduler.Cycles += 2;
				ctx.R14 = 33562795;
				LibRecomp.ARM9.Recomp.PushActiveCall(33562794);
				Funcs.FUN_01FF97E4(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33562794)) return;
				// lbl_20020AA uses the same epilogue as lbl_20020A0. R0 to R2 are not written
				// here, so they return as FUN_01FF97E4 left them.
				lbl_20020AA:;
				// add sp, sp, #0xc
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33562784, 2, true);
				ctx.R13 = ctx.R13 + 12u;
				// ldmfd sp!, { r3, r4, r5, r6, pc }
				uint tmp_lr62_ProtUnpackImgSize = ctx.R13;
				uint addr_lr62_ProtUnpackImgSize = tmp_lr62_ProtUnpackImgSize;
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_lr62_ProtUnpackImgSize);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_lr62_ProtUnpackImgSize + 4u);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_lr62_ProtUnpackImgSize + 8u);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_lr62_ProtUnpackImgSize + 12u);
				uint tmp_lr62_inlined58_ProtUnpackImgSize = NTRModern.ARM9.Memory.Read32(addr_lr62_ProtUnpackImgSize + 16u);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_lr62_ProtUnpackImgSize, 5, false);
				ctx.R13 = tmp_lr62_ProtUnpackImgSize + 20u;
				// bx lr
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_lr62_inlined58_ProtUnpackImgSize, (tmp_lr62_inlined58_ProtUnpackImgSize & 1) != 0);
				if ((tmp_lr62_inlined58_ProtUnpackImgSize & unchecked((uint)~1)) != returnAddress)
				{
					switch (tmp_lr62_inlined58_ProtUnpackImgSize & unchecked((uint)~1))
					{
						case 33562788: goto lbl_20020A4;
					}
					// The range check again covers 33562734 through 33562807. The JumpError
					// location 33562796 marks this second exit.
					if ((tmp_lr62_inlined58_ProtUnpackImgSize & unchecked((uint)~1)) - 33562734 < 74)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200206C", 33562796u, tmp_lr62_inlined58_ProtUnpackImgSize);
					var _rare = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_lr62_inlined58_ProtUnpackImgSize);
					LibRecomp.ARM9.Recomp.TailJump(ctx, _rare, returnAddress);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_lr62_inlined58_ProtUnpackImgSize & 0x00000001u) << 5), 0xFF);
			}
		}
	}
}
