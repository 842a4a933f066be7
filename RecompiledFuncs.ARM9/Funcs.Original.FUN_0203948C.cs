/*
 * Runs one emulated Thumb routine against the register context. It saves R4, R5 and R14, reserves
 * a 52-byte frame with three 12-byte slots at SP+16, SP+28 and SP+40, and builds those slots
 * through a chain of calls. It then obtains and fills a record held in R5 and passes it, with a
 * four-word argument block at SP, to FUN_020679B4, before calling FUN_020B2560 on the slots and
 * returning. Every call site has a label right after it, so an unwinding run can re-enter at the
 * matching label through the TakePendingResume chain at the top. The epilogue pops the saved
 * target and either returns, continues at a label here, throws for another in-range target, or
 * hands off to an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original {
			public static void FUN_0203948C(RecompContext ctx)
			{
				Recomp.NoteEntry(33789068u);
				// Bit 0 of R14 only carries the Thumb flag, so it is masked off here; the epilogue
				// compares the popped target with this value to tell a normal return from any
				// other jump.
				uint returnAddress = ctx.R14 & 4294967294u;
				// The chain tries each call-site key in code order and the first one
				// TakePendingResume accepts picks the label, so each key must equal the
				// PushActiveCall value of the call just before its label: key 33789080 is pushed
				// before FUN_020B2E8C and resumes at L0 right after it.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(33789080u))
					{
						goto L0;
					}
					if (Recomp.TakePendingResume(33789084u))
					{
						goto L1;
					}
					if (Recomp.TakePendingResume(33789094u))
					{
						goto L2;
					}
					if (Recomp.TakePendingResume(33789104u))
					{
						goto L3;
					}
					if (Recomp.TakePendingResume(33789116u))
					{
						goto L4;
					}
					if (Recomp.TakePendingResume(33789128u))
					{
						goto L5;
					}
					if (Recomp.TakePendingResume(33789140u))
					{
						goto L6;
					}
					if (Recomp.TakePendingResume(33789152u))
					{
						goto L7;
					}
					if (Recomp.TakePendingResume(33789160u))
					{
						goto L8;
					}
					if (Recomp.TakePendingResume(33789166u))
					{
						goto L9;
					}
					if (Recomp.TakePendingResume(33789184u))
					{
						goto L10;
					}
					if (Recomp.TakePendingResume(33789186u))
					{
						goto L11;
					}
					if (Recomp.TakePendingResume(33789194u))
					{
						goto L12;
					}
					if (Recomp.TakePendingResume(33789202u))
					{
						goto L13;
					}
					if (Recomp.TakePendingResume(33789210u))
					{
						goto L14;
					}
					if (Recomp.TakePendingResume(33789218u))
					{
						goto L15;
					}
					if (Recomp.TakePendingResume(33789224u))
					{
						goto L16;
					}
					if (Recomp.TakePendingResume(33789228u))
					{
						goto L17;
					}
					if (Recomp.TakePendingResume(33789240u))
					{
						goto L18;
					}
					if (Recomp.TakePendingResume(33789262u))
					{
						goto L19;
					}
					if (Recomp.TakePendingResume(33789268u))
					{
						goto L20;
					}
					if (Recomp.TakePendingResume(33789274u))
					{
						goto L21;
					}
					if (Recomp.TakePendingResume(33789280u))
					{
						goto L22;
					}
					if (Recomp.TakePendingResume(33789286u))
					{
						goto L23;
					}
					if (Recomp.TakePendingResume(33789292u))
					{
						goto L24;
					}
				}
				// Entry costs are charged and due events are handled before the frame is built; a
				// resumed entry jumps past all of this.
				Scheduler.Cycles += CPUTiming.FetchCycles(33789056u, 6, true);
				Recomp.NoteBlock(ctx, 33789068u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
				{
					Recomp.HandleEvents(ctx, 33789068u);
				}
				// Stores R4, R5 and the return address in ascending order below SP, the same
				// layout the epilogue reads back at +0, +4 and +8 after undoing the 52-byte
				// reservation.
				uint sp = ctx.R13;
				uint frame = sp - 12u;
				Memory.Write32(frame, ctx.R4);
				Memory.Write32(frame + 4u, ctx.R5);
				Memory.Write32(frame + 8u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 3, true);
				ctx.R13 = sp - 12u;
				// With the 12 pushed bytes SP drops by 64 in all: SP+0 to SP+15 hold the argument
				// block built at L18, followed by the three 12-byte slots.
				ctx.R13 = ctx.R13 - 52u;
				ctx.R4 = ctx.R13 + 40u;
				// Adding zero copies R4 into R0 while setting flags: N and Z follow the value, C
				// is always false because res can't fall below op, and V is always false because
				// op ^ res is 0. The same pattern recurs before later calls.
				uint op1 = ctx.R4;
				uint imm1 = 0u;
				uint res1 = op1 + imm1;
				ctx.N = (int)res1 < 0;
				ctx.Z = res1 == 0u;
				ctx.C = res1 < op1;
				ctx.V = (int)((op1 ^ res1) & (imm1 ^ res1)) < 0;
				ctx.R0 = res1;
				// Each call charges the branch, stores the return address with bit 0 set (33789080
				// + 1 = 33789081) and records the call site. If an unwind is in progress
				// afterwards and TryResumeAt does not take this site, the routine returns at once
				// and the rest runs later through the resume path.
				Scheduler.Cycles += CPUTiming.JumpCycles(34287244u, true);
				ctx.R14 = 33789081u;
				Recomp.PushActiveCall(33789080u);
				Funcs.FUN_020B2E8C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789080u))
					return;
				L0:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789056u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34287328u, true);
				ctx.R14 = 33789085u;
				Recomp.PushActiveCall(33789084u);
				// The result of FUN_020B2E8C is still in R0 and is the argument here.
				Funcs.FUN_020B2EE0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789084u))
					return;
				L1:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789056u, 2, true) + CPUTiming.FetchCycles(33789088u, 3, true);
				// R1 takes the result of FUN_020B2EE0 while R0 becomes the SP+28 slot, so
				// FUN_020B2590 receives the slot and that value.
				ctx.R5 = ctx.R13 + 28u;
				ctx.R1 = ctx.R0;
				uint op2 = ctx.R5;
				uint imm2 = 0u;
				uint res2 = op2 + imm2;
				ctx.N = (int)res2 < 0;
				ctx.Z = res2 == 0u;
				ctx.C = res2 < op2;
				ctx.V = (int)((op2 ^ res2) & (imm2 ^ res2)) < 0;
				ctx.R0 = res2;
				Scheduler.Cycles += CPUTiming.JumpCycles(34284944u, true);
				ctx.R14 = 33789095u;
				Recomp.PushActiveCall(33789094u);
				Funcs.FUN_020B2590(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789094u))
					return;
				L2:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789088u, 5, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789296u);
				// FUN_020B2B28 gets the SP+16 slot in R0, the SP+28 slot in R1 and a fixed
				// constant in R2.
				ctx.R2 = 34586929u;
				ctx.R0 = ctx.R13 + 16u;
				uint op3 = ctx.R5;
				uint imm3 = 0u;
				uint res3 = op3 + imm3;
				ctx.N = (int)res3 < 0;
				ctx.Z = res3 == 0u;
				ctx.C = res3 < op3;
				ctx.V = (int)((op3 ^ res3) & (imm3 ^ res3)) < 0;
				ctx.R1 = res3;
				Scheduler.Cycles += CPUTiming.JumpCycles(34286376u, true);
				ctx.R14 = 33789105u;
				Recomp.PushActiveCall(33789104u);
				Funcs.FUN_020B2B28(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789104u))
					return;
				L3:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789088u, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789300u);
				ctx.R2 = 35282188u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789304u);
				ctx.R1 = 34586942u;
				// R2 is replaced by the word stored at that fixed address, so FUN_020B28D8
				// receives the SP+40 slot, a constant in R1 and the current value of that word.
				ctx.R2 = Loads.Word(ctx.R2);
				uint op4 = ctx.R4;
				uint imm4 = 0u;
				uint res4 = op4 + imm4;
				ctx.N = (int)res4 < 0;
				ctx.Z = res4 == 0u;
				ctx.C = res4 < op4;
				ctx.V = (int)((op4 ^ res4) & (imm4 ^ res4)) < 0;
				ctx.R0 = res4;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
				ctx.R14 = 33789117u;
				Recomp.PushActiveCall(33789116u);
				Funcs.FUN_020B28D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789116u))
					return;
				L4:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789088u, 2, true) + CPUTiming.FetchCycles(33789120u, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789308u);
				ctx.R2 = 35282152u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789312u);
				ctx.R1 = 34586946u;
				ctx.R2 = Loads.Word(ctx.R2);
				uint op5 = ctx.R4;
				uint imm5 = 0u;
				uint res5 = op5 + imm5;
				ctx.N = (int)res5 < 0;
				ctx.Z = res5 == 0u;
				ctx.C = res5 < op5;
				ctx.V = (int)((op5 ^ res5) & (imm5 ^ res5)) < 0;
				ctx.R0 = res5;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
				ctx.R14 = 33789129u;
				Recomp.PushActiveCall(33789128u);
				Funcs.FUN_020B28D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789128u))
					return;
				L5:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789120u, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789316u);
				ctx.R2 = 35282208u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789320u);
				ctx.R1 = 34586951u;
				ctx.R2 = Loads.Word(ctx.R2);
				uint op6 = ctx.R4;
				uint imm6 = 0u;
				uint res6 = op6 + imm6;
				ctx.N = (int)res6 < 0;
				ctx.Z = res6 == 0u;
				ctx.C = res6 < op6;
				ctx.V = (int)((op6 ^ res6) & (imm6 ^ res6)) < 0;
				ctx.R0 = res6;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
				ctx.R14 = 33789141u;
				Recomp.PushActiveCall(33789140u);
				Funcs.FUN_020B28D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789140u))
					return;
				L6:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789120u, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789324u);
				ctx.R2 = 35282072u;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789328u);
				ctx.R1 = 34586955u;
				// Unlike the three calls before it, this argument is one byte read through
				// Memory.Read8 instead of a word through Loads.Word, so only 8 bits reach
				// FUN_020B28D8.
				ctx.R2 = Memory.Read8(ctx.R2);
				uint op7 = ctx.R4;
				uint imm7 = 0u;
				uint res7 = op7 + imm7;
				ctx.N = (int)res7 < 0;
				ctx.Z = res7 == 0u;
				ctx.C = res7 < op7;
				ctx.V = (int)((op7 ^ res7) & (imm7 ^ res7)) < 0;
				ctx.R0 = res7;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285784u, true);
				ctx.R14 = 33789153u;
				Recomp.PushActiveCall(33789152u);
				Funcs.FUN_020B28D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789152u))
					return;
				L7:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789152u, 4, true);
				ctx.R0 = 35u;
				// ~35 is 0xFFFFFFDC, that is -36 as a signed value; only N and Z are updated, and
				// C and V keep their earlier values.
				uint inverted = ~ctx.R0;
				ctx.N = (int)inverted < 0;
				ctx.Z = inverted == 0u;
				ctx.R0 = inverted;
				Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
				ctx.R14 = 33789161u;
				Recomp.PushActiveCall(33789160u);
				Funcs.FUN_02026998(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789160u))
					return;
				L8:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789152u, 3, true);
				uint op8 = ctx.R0;
				uint imm8 = 0u;
				uint res8 = op8 + imm8;
				ctx.N = (int)res8 < 0;
				ctx.Z = res8 == 0u;
				ctx.C = res8 < op8;
				ctx.V = (int)((op8 ^ res8) & (imm8 ^ res8)) < 0;
				// The result of FUN_02026998 is kept in R5 and also stays in R0 as the argument to
				// FUN_02026E04.
				ctx.R5 = res8;
				Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
				ctx.R14 = 33789167u;
				Recomp.PushActiveCall(33789166u);
				Funcs.FUN_02026E04(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789166u))
					return;
				L9:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789152u, 6, true);
				ctx.R1 = 36u;
				// The pointer returned by FUN_02026E04 receives 36 at offset 0 and 1 at offset 4,
				// whether or not R5 is zero.
				Memory.Write32(ctx.R0, ctx.R1);
				ctx.R1 = 1u;
				Memory.Write32(ctx.R0 + 4u, ctx.R1);
				uint tested = ctx.R5;
				// Only Z is set here; when R5 is zero, FUN_020396AC is skipped and R5 stays zero
				// into L11.
				ctx.Z = tested == 0u;
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33789186u, true);
					goto L11;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33789152u, 3, true);
				uint op9 = ctx.R5;
				uint imm9 = 0u;
				uint res9 = op9 + imm9;
				ctx.N = (int)res9 < 0;
				ctx.Z = res9 == 0u;
				ctx.C = res9 < op9;
				ctx.V = (int)((op9 ^ res9) & (imm9 ^ res9)) < 0;
				ctx.R0 = res9;
				Scheduler.Cycles += CPUTiming.JumpCycles(33789612u, true);
				ctx.R14 = 33789185u;
				Recomp.PushActiveCall(33789184u);
				Funcs.FUN_020396AC(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789184u))
					return;
				L10:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 1, true);
				// On the non-zero path R5 is replaced by the result of FUN_020396AC, so from L11
				// on R5 holds either 0 or that result.
				ctx.R5 = ctx.R0;
				L11:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 4, true);
				uint op10 = ctx.R5;
				uint imm10 = 0u;
				uint res10 = op10 + imm10;
				ctx.N = (int)res10 < 0;
				ctx.Z = res10 == 0u;
				ctx.C = res10 < op10;
				ctx.V = (int)((op10 ^ res10) & (imm10 ^ res10)) < 0;
				ctx.R0 = res10;
				// FUN_020B266C receives R5 and the SP+40 slot.
				ctx.R1 = ctx.R13 + 40u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285164u, true);
				ctx.R14 = 33789195u;
				Recomp.PushActiveCall(33789194u);
				Funcs.FUN_020B266C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789194u))
					return;
				L12:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789332u);
				// R4 stops holding the slot address and holds a fixed constant; FUN_020B27D8 takes
				// it here, the L15 path passes it on, and L19 reloads the same value.
				ctx.R4 = 34808888u;
				uint op11 = ctx.R4;
				uint imm11 = 0u;
				uint res11 = op11 + imm11;
				ctx.N = (int)res11 < 0;
				ctx.Z = res11 == 0u;
				ctx.C = res11 < op11;
				ctx.V = (int)((op11 ^ res11) & (imm11 ^ res11)) < 0;
				ctx.R0 = res11;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285528u, true);
				ctx.R14 = 33789203u;
				Recomp.PushActiveCall(33789202u);
				Funcs.FUN_020B27D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789202u))
					return;
				L13:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 2, true);
				uint cmpLhs = ctx.R0;
				uint cmpRhs = 0u;
				// Comparing with zero always leaves C true and V false, so only Z picks the
				// branch.
				uint cmpRes = cmpLhs - cmpRhs;
				ctx.N = (int)cmpRes < 0;
				ctx.Z = cmpRes == 0u;
				ctx.C = cmpLhs >= cmpRhs;
				ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) < 0;
				// A zero result from FUN_020B27D8 goes to L15, which passes the R4 constant as R1.
				// Otherwise FUN_020B2EE0 is called on that result and its return value is passed
				// instead. Both paths reach L16 with R0 = R5 + 12.
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33789218u, true);
					goto L15;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34287328u, true);
				ctx.R14 = 33789211u;
				Recomp.PushActiveCall(33789210u);
				Funcs.FUN_020B2EE0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789210u))
					return;
				L14:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789184u, 3, true) + CPUTiming.FetchCycles(33789216u, 1, true);
				ctx.R1 = ctx.R0;
				ctx.R0 = ctx.R5;
				uint op12 = ctx.R0;
				uint imm12 = 12u;
				uint res12 = op12 + imm12;
				ctx.N = (int)res12 < 0;
				ctx.Z = res12 == 0u;
				ctx.C = res12 < op12;
				ctx.V = (int)((op12 ^ res12) & (imm12 ^ res12)) < 0;
				ctx.R0 = res12;
				// Skips L15 so the R1 returned by FUN_020B2EE0 is not overwritten.
				Scheduler.Cycles += CPUTiming.JumpCycles(33789224u, true);
				goto L16;
				L15:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789216u, 3, true);
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 12u;
				uint op13 = ctx.R4;
				uint imm13 = 0u;
				uint res13 = op13 + imm13;
				ctx.N = (int)res13 < 0;
				ctx.Z = res13 == 0u;
				ctx.C = res13 < op13;
				ctx.V = (int)((op13 ^ res13) & (imm13 ^ res13)) < 0;
				ctx.R1 = res13;
				L16:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789216u, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34285164u, true);
				ctx.R14 = 33789229u;
				Recomp.PushActiveCall(33789228u);
				Funcs.FUN_020B266C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789228u))
					return;
				L17:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789216u, 6, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789336u);
				// A second fixed constant goes into R4; FUN_020B266C gets R5 + 24 and this value,
				// and L20 passes it to FUN_020B25F4.
				ctx.R4 = 34808900u;
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 24u;
				uint op14 = ctx.R4;
				uint imm14 = 0u;
				uint res14 = op14 + imm14;
				ctx.N = (int)res14 < 0;
				ctx.Z = res14 == 0u;
				ctx.C = res14 < op14;
				ctx.V = (int)((op14 ^ res14) & (imm14 ^ res14)) < 0;
				ctx.R1 = res14;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285164u, true);
				ctx.R14 = 33789241u;
				Recomp.PushActiveCall(33789240u);
				Funcs.FUN_020B266C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789240u))
					return;
				L18:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789216u, 4, true) + CPUTiming.FetchCycles(33789248u, 7, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789340u);
				// Builds four words at SP: R5 at +0, zero at +4 and two odd constants at +8 and
				// +12. R1 points at this block and R0 is 8 for FUN_020679B4.
				ctx.R0 = 33789349u;
				ctx.R1 = ctx.R13;
				Memory.Write32(ctx.R13 + 8u, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789344u);
				ctx.R0 = 33789557u;
				Memory.Write32(ctx.R13, ctx.R5);
				Memory.Write32(ctx.R13 + 12u, ctx.R0);
				ctx.R0 = 0u;
				Memory.Write32(ctx.R13 + 4u, ctx.R0);
				uint moved = 8u;
				ctx.N = (int)moved < 0;
				ctx.Z = moved == 0u;
				ctx.R0 = moved;
				Scheduler.Cycles += CPUTiming.JumpCycles(33978804u, true);
				ctx.R14 = 33789263u;
				Recomp.PushActiveCall(33789262u);
				Funcs.FUN_020679B4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789262u))
					return;
				L19:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789248u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33789332u);
				// The constant loaded at L12 is reloaded directly, because R4 now holds the L17
				// constant.
				ctx.R0 = 34808888u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285044u, true);
				ctx.R14 = 33789269u;
				Recomp.PushActiveCall(33789268u);
				Funcs.FUN_020B25F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789268u))
					return;
				L20:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789248u, 3, true);
				uint op15 = ctx.R4;
				uint imm15 = 0u;
				uint res15 = op15 + imm15;
				ctx.N = (int)res15 < 0;
				ctx.Z = res15 == 0u;
				ctx.C = res15 < op15;
				ctx.V = (int)((op15 ^ res15) & (imm15 ^ res15)) < 0;
				ctx.R0 = res15;
				Scheduler.Cycles += CPUTiming.JumpCycles(34285044u, true);
				ctx.R14 = 33789275u;
				Recomp.PushActiveCall(33789274u);
				Funcs.FUN_020B25F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789274u))
					return;
				L21:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789248u, 3, true);
				// FUN_020B2560 runs on each slot in the reverse of the order they were set up:
				// SP+16, then SP+28, then SP+40.
				ctx.R0 = ctx.R13 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
				ctx.R14 = 33789281u;
				Recomp.PushActiveCall(33789280u);
				Funcs.FUN_020B2560(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789280u))
					return;
				L22:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789280u, 3, true);
				ctx.R0 = ctx.R13 + 28u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
				ctx.R14 = 33789287u;
				Recomp.PushActiveCall(33789286u);
				Funcs.FUN_020B2560(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789286u))
					return;
				L23:
				Scheduler.Cycles += CPUTiming.FetchCycles(33789280u, 3, true);
				ctx.R0 = ctx.R13 + 40u;
				Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
				ctx.R14 = 33789293u;
				Recomp.PushActiveCall(33789292u);
				Funcs.FUN_020B2560(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33789292u))
					return;
				L24:
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33789280u, 2, true);
				// Undoes the 52-byte reservation first, so restoreBase points at the R4, R5 and
				// return target saved in the prologue.
				ctx.R13 = ctx.R13 + 52u;
				uint restoreBase = ctx.R13;
				ctx.R4 = Memory.Read32(restoreBase);
				ctx.R5 = Memory.Read32(restoreBase + 4u);
				uint poppedTarget = Memory.Read32(restoreBase + 8u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 3, false);
				ctx.R13 = restoreBase + 12u;
				// Bit 0 of the popped value decides whether the jump is charged as Thumb.
				Scheduler.Cycles += CPUTiming.JumpCycles(poppedTarget, (poppedTarget & 1u) != 0u);
				// A target equal to the entry return address skips this block and returns
				// normally. The three label addresses inside this routine continue execution
				// there.
				if ((poppedTarget & 4294967294u) != returnAddress)
				{
					switch (poppedTarget & 4294967294u)
					{
						case 33789186u:
							goto L11;
						case 33789218u:
							goto L15;
						case 33789224u:
							goto L16;
					}
					// Unsigned subtraction makes this one range test: targets from 33789070
					// through 33789347 that matched no label throw, and lower addresses wrap to
					// large values and fail it. For example, 33789200 - 33789070 = 130 < 278, so
					// it throws.
					if ((poppedTarget & 4294967294u) - 33789070u < 278u)
					{
						throw Recomp.JumpError("FUN_0203948C", 33789294u, poppedTarget);
					}
					// A target outside the routine goes to IndirectJump, and TailJump then gets
					// R14 as captured before that jump together with the entry return address.
					uint callerReturn = ctx.R14;
					Recomp.IndirectJump(ctx, poppedTarget);
					Recomp.TailJump(ctx, callerReturn, returnAddress);
				}
				// 4294967263 is ~0x20, so this sets only CPSR bit 5, the Thumb state bit, from bit
				// 0 of the popped return address and leaves the other bits as they were.
				ctx.WriteCPSR(ctx.CPSR & 4294967263u | (poppedTarget & 1u) << 5, 255);
			}
		}
	}
}
