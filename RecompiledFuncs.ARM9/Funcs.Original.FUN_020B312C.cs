/*
 * Runs an ARM Thumb routine against the shared register context `ctx`, emulated memory and the
 * scheduler's cycle counter. It saves R1–R7 and LR on the emulated stack, then reads the word at
 * R1. That word is compared with two constants, which picks one of three paths. Two paths call
 * FUN_020ABB5C, FUN_0200FBC4 and FUN_020A8D4C on the word stored at entry-R0 + 140. The third path
 * fills two stack words and may increment a counter, then calls FUN_020A8D40, FUN_020A8D4C and
 * FUN_020A414C. Each call can be resumed at the label after it, and each exit pops the frame and
 * either returns or dispatches on the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_020B312C(LibRecomp.RecompContext ctx)
			{
				// Records entry into this routine, under the same address that NoteBlock receives
				// below.
				LibRecomp.ARM9.Recomp.NoteEntry(34287916u);
				// Despite its name, this holds the caller's return address from LR with bit 0
				// cleared. Each exit compares the popped return word against it to tell a plain
				// return from a jump elsewhere.
				uint thumbBit = ctx.R14 & 0xFFFFFFFEu;
				// When execution is being resumed, this jumps straight to the label that matches
				// the resume address, skipping the prologue. The list holds the three branch
				// targets and the point just after each call. For example, 34287960 is the value
				// passed to PushActiveCall around the first FUN_020ABB5C call, and it resumes at
				// L_L1.
				if (LibRecomp.ARM9.Recomp.HasPendingResume)
				{
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287946u))
						goto L_L0;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287960u))
						goto L_L1;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287968u))
						goto L_L2;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287982u))
						goto L_L3;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287994u))
						goto L_L4;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34287996u))
						goto L_L5;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288010u))
						goto L_L6;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288018u))
						goto L_L7;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288030u))
						goto L_L8;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288044u))
						goto L_L9;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288056u))
						goto L_L10;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288058u))
						goto L_L11;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288076u))
						goto L_L12;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288084u))
						goto L_L13;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288098u))
						goto L_L14;
					if (LibRecomp.ARM9.Recomp.TakePendingResume(34288106u))
						goto L_L15;
				}
				// Charges the fetch cost of the first block before it runs. Then, if the cycle
				// count has reached the next scheduled event, pending events are handled before
				// any register or memory work.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287904u, 7, true);
				LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34287916u);
				if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
					LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34287916u);
				// 0x020B312C: push {r1,r2,r3,r4,r5,r6,r7,lr}
				uint oldSP = ctx.R13;
				// Eight registers at four bytes each reserve 32 bytes. The values are written
				// upward from the new SP: with SP at 4096, R1 goes to 4064 and LR to 4092.
				uint regList0 = 8;
				uint addr0 = oldSP - regList0 * 4;
				ctx.R13 = addr0;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R1);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R2);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R3);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R4);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R5);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R6);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R7);
				addr0 += 4;
				NTRModern.ARM9.Memory.Write32(addr0, ctx.R14);
				addr0 += 4;
				// Subtracts the saving for the eight sequential stack writes from the cycle total.
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 8, true);
				// Leaves SP 32 bytes below its entry value, which is where R1 was stored. The pops
				// and the [sp] stores below depend on this.
				ctx.R13 = oldSP - 32;
				// 0x020B312E: mov r4, r1
				ctx.R4 = ctx.R1;
				// 0x020B3130: mov r5, r0
				ctx.R5 = ctx.R0;
				// 0x020B3132: ldr r2, [r4, #0]
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x0u);
				// Charges a word read at the literal-pool address used by the `cmp` constant path.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34288112u);
				// 0x020B3134: movs r0, #83886082
				ctx.R0 = 83886082u;
				// 0x020B3136: cmp r2, r0
				uint tmpVar1 = ctx.R2 - ctx.R0;
				// Only Z is produced here, because the branch that follows tests nothing else.
				ctx.Z = tmpVar1 == 0;
				// 0x020B3138: beq #34287946 (FUN_020B3152+0xa)
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287946, true);
					goto L_L0;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287904u, 3, true);
				// 0x020B313A: adds r0, 2
				ctx.R0 = ctx.R0 + 2;
				// R0 is now 83886084, two above the first constant, so this is a second equality
				// test on the same loaded word.
				uint tmpVar2 = ctx.R2 - ctx.R0;
				ctx.Z = tmpVar2 == 0;
				// 0x020B313E: beq #34287996 (FUN_020B3152+0x54)
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34287996, true);
					goto L_L5;
				}
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287936u, 3, true);
				// 0x020B3142: ldr r0, [pc, #308] (=#134217744)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34288116u);
				// The literal is placed straight into R0; only the cycle cost of the pool read is
				// modelled.
				ctx.R0 = 134217744u;
				// 0x020B3144: cmp r2, r0
				tmpVar1 = ctx.R2;
				// The full compare sets all four flags. C is set when no borrow occurs, that is
				// when R2 >= R0 unsigned. V is set when the operands differ in sign and the
				// result's sign differs from R2's; for example, 0x80000000 − 1 sets V.
				uint tmpVar3 = ctx.R0;
				uint tmpVar4 = tmpVar1 - tmpVar3;
				ctx.N = ((int)(tmpVar4) < 0);
				ctx.Z = tmpVar4 == 0;
				ctx.C = tmpVar1 >= tmpVar3;
				ctx.V = ((int)((tmpVar1 ^ tmpVar3) & (tmpVar1 ^ tmpVar4)) < 0);
				// 0x020B3146: bne #34288058 (FUN_020B3152+0x10e)
				if (!ctx.Z)
				{
					// Any word other than the three constants goes to L_L11, with R0 still holding
					// 134217744.
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34288058, true);
					goto L_L11;
				}
				// Adds one cycle on top of the fetch cost for the fall-through block.
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34287936u, 2, true);
				// 0x020B3148: ldr r0, [r4, #4]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4u);
				// The pop reads the eight words back in push order. The eighth word is the return
				// address, and the restored R0 comes from the load just above.
				uint addr1 = ctx.R13;
				// 0x020B314C: pop {r1, r2, r3, r4, r5, r6, r7, pc}
				ctx.R1 = NTRModern.ARM9.Memory.Read32(addr1);
				ctx.R2 = NTRModern.ARM9.Memory.Read32(addr1 + 4);
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr1 + 8);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr1 + 12);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr1 + 16);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr1 + 20);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(addr1 + 24);
				uint tmpVar5 = NTRModern.ARM9.Memory.Read32(addr1 + 28);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr1, 8, false);
				ctx.R13 = addr1 + 32;
				// Bit 0 of the popped address is passed as the Thumb flag for the jump cost.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmpVar5, (tmpVar5 & 1) != 0);
				// If the popped address matches the entry LR, this is an ordinary return.
				// Otherwise the address is treated as a jump target.
				if ((tmpVar5 & 0xFFFFFFFEu) != thumbBit) {
					// Targets inside this routine that have a label are entered directly.
					switch (tmpVar5 & 0xFFFFFFFEu) {
						case 34287946: goto L_L0;
						case 34287996: goto L_L5;
						case 34288058: goto L_L11;
						case 34288076: goto L_L12;
					}
					// The unsigned subtraction wraps any address below 34287918 to a huge value,
					// so one compare covers the window from 34287918 up to 34288127. For example,
					// 34287920 gives 2, which is under 210 and throws; 34287900 wraps and falls
					// through.
					if ((uint)((tmpVar5 & 0xFFFFFFFEu) - 34287918u) < 210u)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B312C", 34287944, tmpVar5);
					// Any other target runs through IndirectJump. TailJump then carries on with
					// the LR saved before that call and the masked entry return address.
					uint returnAddr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmpVar5);
					LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, thumbBit);
				}
				// Sets the T bit (bit 5) from bit 0 of the popped return address, so an odd
				// return address resumes in Thumb state.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpVar5 & 1u) << 5), 255);
				return;
				// Path taken when the word at R1 equals 83886082. R0 becomes entry-R0 + 140, and
				// the word stored there is the first argument.
				L_L0:
				// 0x020B3152: adds r0, r5, 0
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287936u, 7, true);
				ctx.R0 = ctx.R5;
				uint tmpVar6 = ctx.R0;
				// This add updates only C and V; N and Z keep the values from the earlier compare.
				uint tmpVar7 = (uint)140u;
				uint tmpVar8 = tmpVar6 + tmpVar7;
				ctx.C = tmpVar8 < tmpVar6;
				ctx.V = ((int)((tmpVar6 ^ tmpVar8) & (tmpVar7 ^ tmpVar8)) < 0);
				ctx.R0 = tmpVar8;
				// 0x020B3154: ldr r0, [r0, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0u);
				// 0x020B3156: movs r1, #51
				ctx.R1 = 51u;
				// The `movs` sets N and Z from 51, so both end up clear.
				uint tmpVar9 = 51u;
				ctx.N = ((int)(tmpVar9) < 0);
				ctx.Z = tmpVar9 == 0;
				// 0x020B3158: mov r6, r1
				ctx.R6 = tmpVar9;
				// 0x020B315A: bl $+0x2c22e0 (FUN_020ABB5C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34257756, true);
				// LR is set to the call site plus one, giving an odd return address that marks
				// Thumb state.
				ctx.R14 = 34287961u;
				// The active-call record brackets the callee. If an unwind is in progress and this
				// site cannot resume, the routine returns at once. Otherwise execution continues
				// at L_L1.
				LibRecomp.ARM9.Recomp.PushActiveCall(34287960u);
				Funcs.FUN_020ABB5C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287960u))
					return;
				// R0 still holds FUN_020ABB5C's result here, and it is passed on with the constant
				// in R1 and the word at R4+4 in R2.
				L_L1:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287936u, 4, true);
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34288120u);
				// 0x020B315E: ldr r1, [pc, #140] (=#34648728)
				ctx.R1 = 34648728u;
				// 0x020B3160: ldr r2, [r4, #4]
				ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4u);
				// 0x020B3162: bl $+0x2c2a4c (FUN_0200FBC4)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884, true);
				ctx.R14 = 34287969u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34287968u);
				Funcs.FUN_0200FBC4(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287968u))
					return;
				// R6 goes from 51 to 51 − 52 = −1, that is 0xFFFFFFFF. That value becomes the
				// second argument to FUN_020ABB5C.
				L_L2:
				// 0x020B3166: adds r0, r5, 0
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287968u, 7, true);
				ctx.R0 = ctx.R5;
				// 0x020B3168: adds r0, 140
				ctx.R0 = ctx.R0 + 140;
				// 0x020B316A: adds r6, -52
				ctx.R6 = ctx.R6 - 52;
				// 0x020B316C: ldr r0, [r0, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0u);
				// Adding 0 to 0xFFFFFFFF gives N set, Z clear, C clear and V clear.
				uint tmpVar10 = ctx.R6;
				uint tmpVar11 = 0u;
				uint tmpVar12 = tmpVar10 + tmpVar11;
				ctx.N = ((int)(tmpVar12) < 0);
				ctx.Z = tmpVar12 == 0;
				ctx.C = tmpVar12 < tmpVar10;
				ctx.V = ((int)((tmpVar10 ^ tmpVar12) & (tmpVar11 ^ tmpVar12)) < 0);
				// 0x020B316E: adds r1, r6, 0
				ctx.R1 = tmpVar12;
				// 0x020B3170: bl $-0x4a24 (FUN_020ABB5C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34257756, true);
				ctx.R14 = 34287983u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34287982u);
				Funcs.FUN_020ABB5C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287982u))
					return;
				// R5 now stays at entry-R0 + 140 for the rest of this path. The result of the call
				// just made becomes R1, and R2 is again 0xFFFFFFFF.
				L_L3:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287968u, 6, true);
				// 0x020B3174: adds r5, 140
				ctx.R5 = ctx.R5 + 140;
				// 0x020B3176: adds r1, r0, 0
				ctx.R1 = ctx.R0;
				// 0x020B3178: ldr r0, [r5, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x0u);
				uint tmpVar13 = ctx.R6;
				uint tmpVar14 = 0u;
				uint tmpVar15 = tmpVar13 + tmpVar14;
				ctx.N = ((int)(tmpVar15) < 0);
				ctx.Z = tmpVar15 == 0;
				ctx.C = tmpVar15 < tmpVar13;
				ctx.V = ((int)((tmpVar13 ^ tmpVar15) & (tmpVar14 ^ tmpVar15)) < 0);
				// 0x020B317A: adds r2, r6, 0
				ctx.R2 = tmpVar15;
				// 0x020B317C: bl $+0x2c2420 (FUN_020A8D4C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34245964, true);
				ctx.R14 = 34287995u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34287994u);
				Funcs.FUN_020A8D4C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34287994u))
					return;
				// FUN_020A8D4C's result stays in R0 through the pop and becomes the return value.
				L_L4:
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34287968u, 1, true);
				uint addr2 = ctx.R13;
				// 0x020B3182: pop {r1, r2, r3, r4, r5, r6, r7, pc}
				ctx.R1 = NTRModern.ARM9.Memory.Read32(addr2);
				ctx.R2 = NTRModern.ARM9.Memory.Read32(addr2 + 4);
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr2 + 8);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr2 + 12);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr2 + 16);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr2 + 20);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(addr2 + 24);
				uint tmpVar16 = NTRModern.ARM9.Memory.Read32(addr2 + 28);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr2, 8, false);
				ctx.R13 = addr2 + 32;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmpVar16, (tmpVar16 & 1) != 0);
				if ((tmpVar16 & 0xFFFFFFFEu) != thumbBit) {
					switch (tmpVar16 & 0xFFFFFFFEu) {
						case 34287946: goto L_L0;
						case 34287996: goto L_L5;
						case 34288058: goto L_L11;
						case 34288076: goto L_L12;
					}
					// The throw's second argument is this exit's own address, so each exit reports
					// a different location.
					if ((uint)((tmpVar16 & 0xFFFFFFFEu) - 34287918u) < 210u)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B312C", 34287994, tmpVar16);
					uint returnAddr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmpVar16);
					LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, thumbBit);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpVar16 & 1u) << 5), 255);
				return;
				// Path taken when the word at R1 equals 83886084. It starts like L_L0, by loading
				// the word at entry-R0 + 140 and calling FUN_020ABB5C with 51.
				L_L5:
				// 0x020B3186: adds r0, r5, 0
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34287968u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34288000u, 5, true);
				ctx.R0 = ctx.R5;
				// As at L_L0, only C and V are updated by this add.
				uint tmpVar17 = ctx.R0;
				uint tmpVar18 = (uint)140u;
				uint tmpVar19 = tmpVar17 + tmpVar18;
				ctx.C = tmpVar19 < tmpVar17;
				ctx.V = ((int)((tmpVar17 ^ tmpVar19) & (tmpVar18 ^ tmpVar19)) < 0);
				ctx.R0 = tmpVar19;
				// 0x020B3188: ldr r0, [r0, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0u);
				// 0x020B318A: movs r1, #51
				ctx.R1 = 51u;
				uint tmpVar20 = 51u;
				ctx.N = ((int)(tmpVar20) < 0);
				ctx.Z = tmpVar20 == 0;
				// 0x020B318C: mov r6, r1
				ctx.R6 = tmpVar20;
				// 0x020B318E: bl $+0x2c22bc (FUN_020ABB5C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34257756, true);
				ctx.R14 = 34288011u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288010u);
				Funcs.FUN_020ABB5C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288010u))
					return;
				// FUN_020ABB5C's result is kept in R7 across the next call.
				L_L6:
				// 0x020B3192: adds r7, r0, 0
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288000u, 4, true);
				uint tmpVar21 = ctx.R0;
				uint tmpVar22 = 0u;
				uint tmpVar23 = tmpVar21 + tmpVar22;
				ctx.N = ((int)(tmpVar23) < 0);
				ctx.Z = tmpVar23 == 0;
				ctx.C = tmpVar23 < tmpVar21;
				ctx.V = ((int)((tmpVar21 ^ tmpVar23) & (tmpVar22 ^ tmpVar23)) < 0);
				ctx.R7 = tmpVar23;
				// 0x020B3194: ldr r0, [r4, #4]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4u);
				// 0x020B3196: bl $+0x2beef6 (FUN_02018244)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33653316, false);
				ctx.R14 = 34288019u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288018u);
				Funcs.FUN_02018244(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288018u))
					return;
				// FUN_02018244's R1 and R0 results move to R3 and R2. R7, the earlier result,
				// becomes R0, and the constant becomes R1.
				L_L7:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288000u, 6, true);
				// 0x020B319A: adds r3, r1, 0
				ctx.R3 = ctx.R1;
				// 0x020B319C: adds r2, r0, 0
				ctx.R2 = ctx.R0;
				// 0x020B319E: ldr r1, [pc, #20] (=#34648731)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34288124u);
				ctx.R1 = 34648731u;
				uint tmpVar24 = ctx.R7;
				uint tmpVar25 = 0u;
				uint tmpVar26 = tmpVar24 + tmpVar25;
				ctx.N = ((int)(tmpVar26) < 0);
				ctx.Z = tmpVar26 == 0;
				ctx.C = tmpVar26 < tmpVar24;
				ctx.V = ((int)((tmpVar24 ^ tmpVar26) & (tmpVar25 ^ tmpVar26)) < 0);
				// 0x020B31A0: adds r0, r7, 0
				ctx.R0 = tmpVar26;
				// 0x020B31A2: bl $+0x2c2a1e (FUN_0200FBC4)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33618884, true);
				ctx.R14 = 34288031u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288030u);
				Funcs.FUN_0200FBC4(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288030u))
					return;
				// Repeats the L_L2 sequence: R6 goes from 51 to 0xFFFFFFFF, and FUN_020ABB5C is
				// called on the word at R5 + 140.
				L_L8:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288000u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34288032u, 6, true);
				// 0x020B31A6: adds r0, r5, 0
				ctx.R0 = ctx.R5;
				// 0x020B31A8: adds r0, 140
				ctx.R0 = ctx.R0 + 140;
				// 0x020B31AA: adds r6, -52
				ctx.R6 = ctx.R6 - 52;
				// 0x020B31AC: ldr r0, [r0, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x0u);
				uint tmpVar27 = ctx.R6;
				uint tmpVar28 = 0u;
				uint tmpVar29 = tmpVar27 + tmpVar28;
				ctx.N = ((int)(tmpVar29) < 0);
				ctx.Z = tmpVar29 == 0;
				ctx.C = tmpVar29 < tmpVar27;
				ctx.V = ((int)((tmpVar27 ^ tmpVar29) & (tmpVar28 ^ tmpVar29)) < 0);
				// 0x020B31AE: adds r1, r6, 0
				ctx.R1 = tmpVar29;
				// 0x020B31B0: bl $-0x4a54 (FUN_020ABB5C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34257756, true);
				ctx.R14 = 34288045u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288044u);
				Funcs.FUN_020ABB5C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288044u))
					return;
				// R5 is advanced by 140 for good here, as at L_L3. The result of the call just
				// made becomes R1 for FUN_020A8D4C.
				L_L9:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288032u, 6, true);
				// 0x020B31B4: adds r5, 140
				ctx.R5 = ctx.R5 + 140;
				// 0x020B31B6: adds r1, r0, 0
				ctx.R1 = ctx.R0;
				// 0x020B31B8: ldr r0, [r5, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x0u);
				uint tmpVar30 = ctx.R6;
				uint tmpVar31 = 0u;
				uint tmpVar32 = tmpVar30 + tmpVar31;
				ctx.N = ((int)(tmpVar32) < 0);
				ctx.Z = tmpVar32 == 0;
				ctx.C = tmpVar32 < tmpVar30;
				ctx.V = ((int)((tmpVar30 ^ tmpVar32) & (tmpVar31 ^ tmpVar32)) < 0);
				// 0x020B31BA: adds r2, r6, 0
				ctx.R2 = tmpVar32;
				// 0x020B31BC: bl $+0x2c2b90 (FUN_020A8D4C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34245964, true);
				ctx.R14 = 34288057u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288056u);
				Funcs.FUN_020A8D4C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288056u))
					return;
				// As at L_L4, FUN_020A8D4C's result in R0 is returned through the pop.
				L_L10:
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34288032u, 1, true);
				uint addr3 = ctx.R13;
				// 0x020B31C2: pop {r1, r2, r3, r4, r5, r6, r7, pc}
				ctx.R1 = NTRModern.ARM9.Memory.Read32(addr3);
				ctx.R2 = NTRModern.ARM9.Memory.Read32(addr3 + 4);
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr3 + 8);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr3 + 12);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr3 + 16);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr3 + 20);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(addr3 + 24);
				uint tmpVar33 = NTRModern.ARM9.Memory.Read32(addr3 + 28);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr3, 8, false);
				ctx.R13 = addr3 + 32;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmpVar33, (tmpVar33 & 1) != 0);
				if ((tmpVar33 & 0xFFFFFFFEu) != thumbBit) {
					switch (tmpVar33 & 0xFFFFFFFEu) {
						case 34287946: goto L_L0;
						case 34287996: goto L_L5;
						case 34288058: goto L_L11;
						case 34288076: goto L_L12;
					}
					if ((uint)((tmpVar33 & 0xFFFFFFFEu) - 34287918u) < 210u)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B312C", 34288056, tmpVar33);
					uint returnAddr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmpVar33);
					LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, thumbBit);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpVar33 & 1u) << 5), 255);
				return;
				// Reached from the compare with R0 = 134217744, which the subtraction turns into
				// 134217728. That value has only bit 27 set, so the `tst` below checks bit 27 of
				// the loaded word.
				L_L11:
				// 0x020B31C8: ldr r1, [r4, #4]
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288032u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34288064u, 3, true);
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 0x4u);
				// 0x020B31CA: subs r0, r0, #0x10
				ctx.R0 = ctx.R0 - 16;
				// 0x020B31CC: str r2, [sp, #0]
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x0u, ctx.R2);
				// 0x020B31CE: str r1, [sp, #4]
				NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4u, ctx.R1);
				// Z is set when R0 & R2 is zero; in that case the increment below is skipped.
				uint tmpVar34 = ctx.R0 & ctx.R2;
				ctx.Z = tmpVar34 == 0;
				// 0x020B31D2: beq #34288076 (FUN_020B3152+0x1b2)
				if (ctx.Z)
				{
					NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34288076, true);
					goto L_L12;
				}
				// Increments the word at offset 4 of the block that R1 points to, R1 being the
				// word loaded from R4+4.
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288064u, 3, true);
				// 0x020B31D4: ldr r0, [r1, #4]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0x4u);
				// 0x020B31D6: adds r0, 1
				ctx.R0 = ctx.R0 + 1;
				// 0x020B31D8: str r0, [r1, #4]
				NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x4u, ctx.R0);
				// R4 becomes SP, pointing at the two words just stored, and that address is
				// FUN_020A8D40's only argument.
				L_L12:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288064u, 4, true);
				// 0x020B31DA: add r4, sp, 0
				ctx.R4 = ctx.R13 + 0;
				uint tmpVar35 = ctx.R4;
				uint tmpVar36 = 0u;
				uint tmpVar37 = tmpVar35 + tmpVar36;
				ctx.N = ((int)(tmpVar37) < 0);
				ctx.Z = tmpVar37 == 0;
				ctx.C = tmpVar37 < tmpVar35;
				ctx.V = ((int)((tmpVar35 ^ tmpVar37) & (tmpVar36 ^ tmpVar37)) < 0);
				// 0x020B31DC: adds r0, r4, 0
				ctx.R0 = tmpVar37;
				// 0x020B31DE: bl $-0x4ea (FUN_020A8D40)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34245952, true);
				ctx.R14 = 34288085u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288084u);
				Funcs.FUN_020A8D40(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288084u))
					return;
				// R5 is still entry-R0 on this path, so it becomes entry-R0 + 140. The result of
				// FUN_020A8D40 becomes R1.
				L_L13:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288064u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34288096u, 1, true);
				// 0x020B31E2: movs r2, #0
				ctx.R2 = 0u;
				// 0x020B31E4: adds r5, 140
				ctx.R5 = ctx.R5 + 140;
				// This add updates only C and V; N and Z are set by the `mvns` below.
				uint tmpVar38 = ctx.R0;
				uint tmpVar39 = (uint)0u;
				uint tmpVar40 = tmpVar38 + tmpVar39;
				ctx.C = tmpVar40 < tmpVar38;
				ctx.V = ((int)((tmpVar38 ^ tmpVar40) & (tmpVar39 ^ tmpVar40)) < 0);
				// 0x020B31E6: adds r1, r0, 0
				ctx.R1 = tmpVar40;
				// 0x020B31E8: ldr r0, [r5, #0]
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 0x0u);
				// NOT 0 gives 0xFFFFFFFF, so N is set and Z is clear, and R2 passes −1.
				uint tmpVar41 = ~ctx.R2;
				ctx.N = ((int)(tmpVar41) < 0);
				ctx.Z = tmpVar41 == 0;
				// 0x020B31EA: mvns r2, r2
				ctx.R2 = tmpVar41;
				// 0x020B31EC: bl $-0x4db4 (FUN_020A8D4C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34245964, true);
				ctx.R14 = 34288099u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288098u);
				Funcs.FUN_020A8D4C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288098u))
					return;
				// FUN_020A8D4C's result is kept in R5 across the call. FUN_020A414C is then given
				// the stack block address held in R4.
				L_L14:
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34288096u, 4, true);
				// 0x020B31F0: adds r5, r0, 0
				ctx.R5 = ctx.R0;
				// 0x020B31F2: adds r0, r4, 0
				ctx.R0 = ctx.R4;
				uint tmpVar42 = ctx.R0;
				uint tmpVar43 = 0u;
				uint tmpVar44 = tmpVar42 + tmpVar43;
				ctx.N = ((int)(tmpVar44) < 0);
				ctx.Z = tmpVar44 == 0;
				ctx.C = tmpVar44 < tmpVar42;
				ctx.V = ((int)((tmpVar42 ^ tmpVar44) & (tmpVar43 ^ tmpVar44)) < 0);
				// 0x020B31F4: bl $+0x28f94 (FUN_020A414C)
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508, true);
				ctx.R14 = 34288107u;
				LibRecomp.ARM9.Recomp.PushActiveCall(34288106u);
				Funcs.FUN_020A414C(ctx);
				LibRecomp.ARM9.Recomp.PopActiveCall();
				if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34288106u))
					return;
				// Copies the saved FUN_020A8D4C result into R0, so it is returned regardless of
				// what FUN_020A414C left there.
				L_L15:
				// 0x020B31F8: adds r0, r5, 0
				NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34288096u, 2, true);
				uint tmpVar45 = ctx.R5;
				uint tmpVar46 = 0u;
				uint tmpVar47 = tmpVar45 + tmpVar46;
				ctx.N = ((int)(tmpVar47) < 0);
				ctx.Z = tmpVar47 == 0;
				ctx.C = tmpVar47 < tmpVar45;
				ctx.V = ((int)((tmpVar45 ^ tmpVar47) & (tmpVar46 ^ tmpVar47)) < 0);
				ctx.R0 = tmpVar47;
				// This final pop also restores R1 and R2 from the slots overwritten at L_L11.
				uint addr4 = ctx.R13;
				// 0x020B31FC: pop {r1, r2, r3, r4, r5, r6, r7, pc}
				ctx.R1 = NTRModern.ARM9.Memory.Read32(addr4);
				ctx.R2 = NTRModern.ARM9.Memory.Read32(addr4 + 4);
				ctx.R3 = NTRModern.ARM9.Memory.Read32(addr4 + 8);
				ctx.R4 = NTRModern.ARM9.Memory.Read32(addr4 + 12);
				ctx.R5 = NTRModern.ARM9.Memory.Read32(addr4 + 16);
				ctx.R6 = NTRModern.ARM9.Memory.Read32(addr4 + 20);
				ctx.R7 = NTRModern.ARM9.Memory.Read32(addr4 + 24);
				uint tmpVar51 = NTRModern.ARM9.Memory.Read32(addr4 + 28);
				NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr4, 8, false);
				ctx.R13 = addr4 + 32;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmpVar51, (tmpVar51 & 1) != 0);
				if ((tmpVar51 & 0xFFFFFFFEu) != thumbBit) {
					switch (tmpVar51 & 0xFFFFFFFEu) {
						case 34287946: goto L_L0;
						case 34287996: goto L_L5;
						case 34288058: goto L_L11;
						case 34288076: goto L_L12;
					}
					if ((uint)((tmpVar51 & 0xFFFFFFFEu) - 34287918u) < 210u)
						throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B312C", 34288108, tmpVar51);
					uint returnAddr = ctx.R14;
					LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmpVar51);
					LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddr, thumbBit);
				}
				// As at the first exit, the popped address's bit 0 decides Thumb state before the
				// routine ends.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpVar51 & 1u) << 5), 255);
			}

		}
	}
}
