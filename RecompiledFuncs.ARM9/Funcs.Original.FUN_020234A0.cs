/*
 * Runs a Thumb routine against the emulated CPU state in ctx, charging cycle costs and noting
 * blocks and calls for the scheduler. It saves R1–R7 and LR in a 32-byte stack frame and keeps the
 * incoming R0–R3 in R5, R4, R6 and R7. It then calls FUN_0202D290; a zero result takes a second
 * path. Each path calls FUN_0202D5E8, stores that result on the stack and passes its address to a
 * further routine whose result is returned in R0. Each call site can also be re-entered through
 * the pending-resume labels.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			public static void FUN_020234A0(RecompContext ctx) {
				NoteEntry(33698976u);
				// Bit 0 is cleared so this can later be compared against the popped return
				// address, whose bit 0 only carries the Thumb state.
				uint callerReturn = ctx.R14 & 4294967294u;
				// Each address tested here is the return site of one call below; a match jumps
				// straight to the code after that call, skipping the prologue and any earlier
				// calls.
				if (HasPendingResume)
				{
					if (TakePendingResume(33698994u))
					{
						goto L0;
					}
					if (TakePendingResume(33699004u))
					{
						goto L1;
					}
					if (TakePendingResume(33699012u))
					{
						goto L2;
					}
					if (TakePendingResume(33699024u))
					{
						goto L3;
					}
					if (TakePendingResume(33699030u))
					{
						goto L4;
					}
					if (TakePendingResume(33699032u))
					{
						goto L5;
					}
					if (TakePendingResume(33699056u))
					{
						goto L6;
					}
					if (TakePendingResume(33699064u))
					{
						goto L7;
					}
					if (TakePendingResume(33699078u))
					{
						goto L8;
					}
					if (TakePendingResume(33699080u))
					{
						goto L9;
					}
				}
				Cycles += FetchCycles(33698976u, 9, true);
				NoteBlock(ctx, 33698976u);
				// Pending scheduler events are handled before the body once the cycle count
				// reaches the next event time.
				if (Cycles >= NextEvent)
				{
					HandleEvents(ctx, 33698976u);
				}
				uint spBefore = ctx.R13;
				// Frame layout: R1–R7 at offsets 0–24 and LR at 28, with SP lowered by 32 to
				// match.
				uint frameBase = spBefore - (uint)32;
				Write32(frameBase, ctx.R1);
				Write32(frameBase+4, ctx.R2);
				Write32(frameBase+8, ctx.R3);
				Write32(frameBase+12, ctx.R4);
				Write32(frameBase+16, ctx.R5);
				Write32(frameBase+20, ctx.R6);
				Write32(frameBase+24, ctx.R7);
				Write32(frameBase+28, ctx.R14);
				Cycles -= SequentialSaving(frameBase,8,true);
				ctx.R13 = spBefore - (uint)32;
				// The arguments are moved into R4–R7 so they survive the calls below: R5 takes the
				// incoming R0, R4 the incoming R1, R6 R2 and R7 R3.
				ctx.R4 = ctx.R1;
				ctx.R5 = ctx.R0;
				Cycles += ReadWordCycles(33699084u);
				ctx.R1 = 34580676u;
				ctx.R0 = ctx.R4;
				ctx.R6 = ctx.R2;
				uint r7Src = ctx.R3;
				uint r7Imm = 0u;
				// Adding zero is a flag-setting move: N and Z follow the value, while C and V
				// always come out false.
				uint r7Res = r7Src + r7Imm;
				ctx.N = (int)r7Res < 0;
				ctx.Z = r7Res == 0;
				ctx.C = r7Res < r7Src;
				ctx.V = ((r7Src ^ r7Res) & (r7Imm ^ r7Res)) >= 0x80000000u;
				ctx.R7 = r7Res;
				Cycles += JumpCycles(33739408u, true);
				// LR is the return site plus one, for example 33698994 + 1, so bit 0 marks a Thumb
				// return.
				ctx.R14 = 33698995u;
				PushActiveCall(33698994);
				Funcs.FUN_0202D290(ctx);
				PopActiveCall();
				// If an unwind is under way and it cannot resume at this return site, control
				// returns so the unwind carries on to the caller.
				if (IsUnwinding && !TryResumeAt(33698994))
					return;
				L0:
				Cycles += FetchCycles(33698976u, 2, true);
				uint cmpSrc = ctx.R0;
				uint cmpImm = 0u;
				uint cmpRes = cmpSrc - cmpImm;
				ctx.N = (int)cmpRes < 0;
				ctx.Z = cmpRes == 0;
				ctx.C = cmpSrc >= cmpImm;
				ctx.V = ((cmpSrc ^ cmpImm) & (cmpSrc ^ cmpRes)) >= 0x80000000u;
				// A zero result from FUN_0202D290 skips to L5 instead of running the FUN_0202D3B8
				// path.
				if (ctx.Z)
				{
					Cycles += JumpCycles(33699032u, true);
					goto L5;
				}
				Cycles += FetchCycles(33698976u, 3, true);
				Cycles += ReadWordCycles(33699088u);
				ctx.R0 = 34580681u;
				Cycles += JumpCycles(33739704u, true);
				ctx.R14 = 33699005u;
				PushActiveCall(33699004);
				Funcs.FUN_0202D3B8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699004))
					return;
				L1:
				Cycles += FetchCycles(33698976u, 2, true)+FetchCycles(33699008u, 2, true);
				uint r0Src = ctx.R4;
				uint r0Imm = 0u;
				uint r0Res = r0Src + r0Imm;
				ctx.C = r0Res < r0Src;
				ctx.V = ((r0Src ^ r0Res) & (r0Imm ^ r0Res)) >= 0x80000000u;
				ctx.R0 = r0Res;
				ctx.R1 = 0u;
				// N and Z come from the zero written to R1 rather than from R0, so Z ends up set.
				ctx.N = (int)ctx.R1 < 0;
				ctx.Z = ctx.R1 == 0;
				Cycles += JumpCycles(33740264u, true);
				ctx.R14 = 33699013u;
				PushActiveCall(33699012);
				Funcs.FUN_0202D5E8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699012))
					return;
				L2:
				Cycles += FetchCycles(33699008u, 6, true);
				// The result of FUN_0202D5E8 is stored at SP+4, and that slot's address is passed
				// in R1, so FUN_02023518 receives a pointer to it.
				Write32(ctx.R13+4, ctx.R0);
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R13+4;
				uint r2Src = ctx.R6;
				uint r2Imm = 0u;
				uint r2Res = r2Src + r2Imm;
				ctx.N = (int)r2Res < 0;
				ctx.Z = r2Res == 0;
				ctx.C = r2Res < r2Src;
				ctx.V = ((r2Src ^ r2Res) & (r2Imm ^ r2Res)) >= 0x80000000u;
				ctx.R2 = r2Res;
				Cycles += JumpCycles(33699096u, true);
				ctx.R14 = 33699025u;
				PushActiveCall(33699024);
				Funcs.FUN_02023518(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699024))
					return;
				L3:
				Cycles += FetchCycles(33699008u, 3, true);
				// The result of FUN_02023518 is kept in R4, which L9 returns. It also stays in R0
				// as the argument to FUN_0202D400.
				uint r4Src = ctx.R0;
				uint r4Imm = 0u;
				uint r4Res = r4Src + r4Imm;
				ctx.N = (int)r4Res < 0;
				ctx.Z = r4Res == 0;
				ctx.C = r4Res < r4Src;
				ctx.V = ((r4Src ^ r4Res) & (r4Imm ^ r4Res)) >= 0x80000000u;
				ctx.R4 = r4Res;
				Cycles += JumpCycles(33739776u, true);
				ctx.R14 = 33699031u;
				PushActiveCall(33699030);
				Funcs.FUN_0202D400(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699030))
					return;
				L4:
				Cycles += FetchCycles(33699008u, 1, true);
				Cycles += JumpCycles(33699080u, true);
				goto L9;
				L5:
				Cycles += FetchCycles(33699008u, 3, true);
				// FUN_020236E8 runs only when the word at R5+20 is non-zero and the word read from
				// the fixed address is zero. Otherwise control goes straight to L6.
				ctx.R0 = Word(ctx.R5+20u);
				uint loadedR0 = ctx.R0;
				ctx.Z = loadedR0 == 0;
				if (ctx.Z)
				{
					Cycles += JumpCycles(33699056u, true);
				}
				else
				{
					Cycles += FetchCycles(33699008u, 1, true)+FetchCycles(33699040u, 3, true);
					Cycles += ReadWordCycles(33699092u);
					ctx.R1 = 34739520u;
					ctx.R1 = Word(ctx.R1);
					uint loadedR1 = ctx.R1;
					ctx.Z = loadedR1 == 0;
					if (!ctx.Z)
					{
						Cycles += JumpCycles(33699056u, true);
					}
					else
					{
						// R0 still holds the non-zero word from R5+20, and R1–R3 get the saved
						// second, third and fourth arguments.
						Cycles += FetchCycles(33699040u, 5, true);
						ctx.R1 = ctx.R4;
						ctx.R2 = ctx.R6;
						uint r3Src = ctx.R7;
						uint r3Imm = 0u;
						uint r3Res = r3Src + r3Imm;
						ctx.N = (int)r3Res < 0;
						ctx.Z = r3Res == 0;
						ctx.C = r3Res < r3Src;
						ctx.V = ((r3Src ^ r3Res) & (r3Imm ^ r3Res)) >= 0x80000000u;
						ctx.R3 = r3Res;
						Cycles += JumpCycles(33699560u, true);
						ctx.R14 = 33699057u;
						PushActiveCall(33699056);
						Funcs.FUN_020236E8(ctx);
						PopActiveCall();
						if (IsUnwinding && !TryResumeAt(33699056))
							return;
					}
				}
				L6:
				Cycles += FetchCycles(33699040u, 4, true);
				// The same FUN_0202D5E8 call as at L1, again with R4 and zero as arguments.
				uint r0Src2 = ctx.R4;
				uint r0Imm2 = 0u;
				uint r0Res2 = r0Src2 + r0Imm2;
				ctx.C = r0Res2 < r0Src2;
				ctx.V = ((r0Src2 ^ r0Res2) & (r0Imm2 ^ r0Res2)) >= 0x80000000u;
				ctx.R0 = r0Res2;
				ctx.R1 = 0u;
				ctx.N = (int)ctx.R1 < 0;
				ctx.Z = ctx.R1 == 0;
				Cycles += JumpCycles(33740264u, true);
				ctx.R14 = 33699065u;
				PushActiveCall(33699064);
				Funcs.FUN_0202D5E8(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699064))
					return;
				L7:
				Cycles += FetchCycles(33699040u, 4, true)+FetchCycles(33699072u, 3, true);
				// Here the slot at SP+0 holds the result, and its address goes to FUN_02023374
				// with the other saved arguments.
				Write32(ctx.R13, ctx.R0);
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R13;
				ctx.R2 = ctx.R6;
				uint r3Src2 = ctx.R7;
				uint r3Imm2 = 0u;
				uint r3Res2 = r3Src2 + r3Imm2;
				ctx.N = (int)r3Res2 < 0;
				ctx.Z = r3Res2 == 0;
				ctx.C = r3Res2 < r3Src2;
				ctx.V = ((r3Src2 ^ r3Res2) & (r3Imm2 ^ r3Res2)) >= 0x80000000u;
				ctx.R3 = r3Res2;
				Cycles += JumpCycles(33698676u, true);
				ctx.R14 = 33699079u;
				PushActiveCall(33699078);
				Funcs.FUN_02023374(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(33699078))
					return;
				L8:
				Cycles += FetchCycles(33699072u, 1, true);
				// FUN_02023374's result becomes the return value.
				ctx.R4 = ctx.R0;
				L9:
				Cycles += 1 + FetchCycles(33699072u, 2, true);
				// R4 holds the value to return, which is copied into R0 with flags.
				uint retSrc = ctx.R4;
				uint retImm = 0u;
				uint retRes = retSrc + retImm;
				ctx.N = (int)retRes < 0;
				ctx.Z = retRes == 0;
				ctx.C = retRes < retSrc;
				ctx.V = ((retSrc ^ retRes) & (retImm ^ retRes)) >= 0x80000000u;
				ctx.R0 = retRes;
				uint spFrame = ctx.R13;
				// The epilogue restores R1–R7 and SP. If the popped address is not the caller's
				// return, it is dispatched as follows. The three internal labels are jumped to
				// directly. Any other address within this routine's own span throws a JumpError.
				// Anything else runs through IndirectJump and then TailJump.
				uint popPc;
				{uint popBase=spFrame;ctx.R1=Read32(popBase);ctx.R2=Read32(popBase+4);ctx.R3=Read32(popBase+8);ctx.R4=Read32(popBase+12);ctx.R5=Read32(popBase+16);ctx.R6=Read32(popBase+20);ctx.R7=Read32(popBase+24);popPc=Read32(popBase+28);Cycles-=SequentialSaving(popBase,8,false);ctx.R13=spFrame+(uint)32;Cycles+=JumpCycles(popPc,(popPc&1u)!=0);if ((popPc&0xFFFFFFFEu)!=callerReturn){switch(popPc&0xFFFFFFFEu){case 33699032u: goto L5;case 33699056u: goto L6;case 33699080u: goto L9;}if((popPc&0xFFFFFFFEu)-33698978u<118u)throw JumpError("FUN_020234A0",33699082,popPc);uint savedLr=ctx.R14;IndirectJump(ctx,popPc);TailJump(ctx,savedLr,callerReturn);}}
				// CPSR bit 5 (the Thumb bit) is set from bit 0 of the return address.
				ctx.WriteCPSR(ctx.CPSR & ~32u | (popPc & 1u) << 5, 255);
			}
		}
	}
}
