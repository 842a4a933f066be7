/*
 * Runs one guest ARM routine on a RecompContext. It saves R4–R7 and the link register on the
 * emulated stack and reserves 484 bytes of scratch space. It then fills a record at the address
 * passed in R0, using halfwords read from the address passed in R1 and bytes that nested guest
 * calls write into the scratch buffers. Each call site pushes its resume address, calls the callee
 * and checks for unwinding, so a later entry can jump straight back to the matching label. Cycle
 * costs accumulate in Scheduler.Cycles, and pending events are handled once the count reaches
 * Scheduler.NextEvent.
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
			/// <summary>
			/// Takes the destination record pointer in ctx.R0 and the source pointer in ctx.R1, and
			/// returns through the link value it saved on entry.
			/// </summary>
			public static void FUN_020426C8(RecompContext ctx)
			{
				Recomp.NoteEntry(0x20426c8);
				// Bit 0 is masked off so the later comparison with the popped return address
				// ignores the Thumb bit.
				uint @__funcRet = ctx.R14 & ~1u;
				// On a resumed entry, the prologue is skipped and control jumps to the label after
				// the interrupted call. Each key is that call's R14 value with bit 0 cleared; for
				// example, R14 0x20426db resumes at key 0x20426da, which is L0.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x20426da)) goto L0;
					if (Recomp.TakePendingResume(0x20426ee)) goto L1;
					if (Recomp.TakePendingResume(0x2042708)) goto L2;
					if (Recomp.TakePendingResume(0x2042716)) goto L3;
					if (Recomp.TakePendingResume(0x2042720)) goto L4;
					if (Recomp.TakePendingResume(0x204272e)) goto L5;
					if (Recomp.TakePendingResume(0x204274c)) goto L6;
					if (Recomp.TakePendingResume(0x2042756)) goto L7;
					if (Recomp.TakePendingResume(0x2042768)) goto L8;
					if (Recomp.TakePendingResume(0x2042772)) goto L9;
					if (Recomp.TakePendingResume(0x2042786)) goto L10;
					if (Recomp.TakePendingResume(0x2042790)) goto L11;
					if (Recomp.TakePendingResume(0x204279c)) goto L12;
					if (Recomp.TakePendingResume(0x20427ae)) goto L13;
					if (Recomp.TakePendingResume(0x20427b8)) goto L14;
					if (Recomp.TakePendingResume(0x20427cc)) goto L15;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20426c0, 9, true);
				Recomp.NoteBlock(ctx, 0x20426c8);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20426c8);
				uint @_SP = ctx.R13;
				// The five words are stored upward from SP-20: R4 at the lowest address and LR at
				// SP-4. The epilogue reads them back in the same order from offsets 0 to 16.
				uint @sp_prolog_slot = @_SP - 20u;
				Memory.Write32(@sp_prolog_slot, ctx.R4);
				Memory.Write32(@sp_prolog_slot + 4u, ctx.R5);
				Memory.Write32(@sp_prolog_slot + 8u, ctx.R6);
				Memory.Write32(@sp_prolog_slot + 12u, ctx.R7);
				Memory.Write32(@sp_prolog_slot + 16u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(@sp_prolog_slot, 5, true);
				ctx.R13 = @_SP - 20u;
				// 484 bytes of scratch are reserved. The buffers used below start at SP+468, 416,
				// 364, 312, 260, 208, 156, 104, 52 and 0, each 52 bytes apart.
				ctx.R13 = ctx.R13 - 484u;
				// R4 keeps the source pointer and R5 the destination record, because R0 and R1 are
				// reused as call arguments throughout.
				ctx.R4 = ctx.R1;
				ctx.R1 = Loads.Halfword(ctx.R4);
				ctx.R7 = ctx.R13 + 468u;
				ctx.R5 = ctx.R0;
				uint @lhs0 = ctx.R7;
				uint @sum0 = @lhs0 + 0u;
				// Adding zero leaves the value unchanged. N and Z follow the value, while C and V
				// always come out false.
				ctx.N = (int)@sum0 < 0;
				ctx.Z = @sum0 == 0u;
				ctx.C = @sum0 < @lhs0;
				ctx.V = (int)((@lhs0 ^ @sum0) & (0u ^ @sum0)) < 0;
				ctx.R0 = @sum0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0, true);
				// The return address has bit 0 set, which marks a Thumb-state return for the
				// callee.
				ctx.R14 = 0x20426db;
				Recomp.PushActiveCall(0x20426da);
				Funcs.FUN_0203C8C0(ctx);
				Recomp.PopActiveCall();
				// If the callee is unwinding and this site is not the resume target, the routine
				// returns at once. The pushed registers and the reserved stack are left as they
				// are.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20426da)) return;
				L0:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20426c0, 3, true) + CPUTiming.FetchCycles(0x20426e0, 7, true);
				// The byte at offset 2 of the SP+468 buffer, minus 11, is stored as record byte 0.
				// For example, 20 gives 9. A value under 11 wraps, and only its low 8 bits are
				// kept, so 5 gives 0xFA.
				ctx.R0 = Memory.Read8(ctx.R7 + 2u);
				ctx.R6 = ctx.R13 + 416u;
				ctx.R1 = ctx.R7;
				ctx.R0 = ctx.R0 - 11u;
				Memory.Write8(ctx.R5, (byte)ctx.R0);
				ctx.R0 = Loads.Halfword(ctx.R4);
				// The first source halfword, zero-extended, fills the word at record+4.
				Memory.Write32(ctx.R5 + 4u, ctx.R0);
				uint @lhs1 = ctx.R6;
				uint @sum1 = @lhs1 + 0u;
				ctx.N = (int)@sum1 < 0;
				ctx.Z = @sum1 == 0u;
				ctx.C = @sum1 < @lhs1;
				ctx.V = (int)((@lhs1 ^ @sum1) & (0u ^ @sum1)) < 0;
				ctx.R0 = @sum1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x20426ef;
				Recomp.PushActiveCall(0x20426ee);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20426ee)) return;
				L1:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20426e0, 9, true) + CPUTiming.FetchCycles(0x2042700, 4, true);
				// The first halfword of the SP+416 buffer that the callee filled goes to record+8.
				ctx.R0 = Loads.Halfword(ctx.R6);
				ctx.R6 = 1u;
				ctx.R1 = ctx.R7;
				Memory.Write32(ctx.R5 + 8u, ctx.R0);
				// The source halfword at offset 18 is copied to both record+20 and record+16.
				ctx.R0 = Loads.Halfword(ctx.R4 + 18u);
				Memory.Write32(ctx.R5 + 20u, ctx.R0);
				Memory.Write32(ctx.R5 + 16u, ctx.R0);
				ctx.R0 = ctx.R5;
				uint @lhs2 = ctx.R0;
				uint @sum2 = @lhs2 + 32u;
				ctx.N = (int)@sum2 < 0;
				ctx.Z = @sum2 == 0u;
				ctx.C = @sum2 < @lhs2;
				ctx.V = (int)((@lhs2 ^ @sum2) & (32u ^ @sum2)) < 0;
				ctx.R0 = @sum2;
				// Record byte 32 is set to 1, and R6 also keeps that 1 for the flag chosen at L6.
				Memory.Write8(ctx.R0, (byte)ctx.R6);
				// The second argument in R1 is still the SP+468 buffer, and the first argument is
				// the SP+364 buffer.
				ctx.R0 = ctx.R13 + 364u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x2042709;
				Recomp.PushActiveCall(0x2042708);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042708)) return;
				L2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042700, 7, true);
				ctx.R0 = ctx.R13 + 364u;
				ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
				ctx.R0 = 200u;
				// The halfword at offset 2 of the SP+364 buffer is multiplied by 200 and passed in
				// R0 with 100 in R1. For example, 50 gives 10000. The callee's R0 result is stored
				// at record+24.
				ctx.R0 = ctx.R1 * ctx.R0;
				ctx.R1 = 100u;
				// N and Z are taken from the constant 100, so both are always cleared here.
				ctx.N = (int)ctx.R1 < 0;
				ctx.Z = ctx.R1 == 0u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
				ctx.R14 = 0x2042717;
				Recomp.PushActiveCall(0x2042716);
				Funcs.FUN_020185E8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042716)) return;
				L3:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042700, 5, true);
				Memory.Write32(ctx.R5 + 24u, ctx.R0);
				ctx.R0 = ctx.R13 + 312u;
				uint @lhs3 = ctx.R7;
				uint @sum3 = @lhs3 + 0u;
				ctx.N = (int)@sum3 < 0;
				ctx.Z = @sum3 == 0u;
				ctx.C = @sum3 < @lhs3;
				ctx.V = (int)((@lhs3 ^ @sum3) & (0u ^ @sum3)) < 0;
				ctx.R1 = @sum3;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x2042721;
				Recomp.PushActiveCall(0x2042720);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042720)) return;
				L4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042720, 7, true);
				ctx.R0 = ctx.R13 + 312u;
				ctx.R1 = Loads.Halfword(ctx.R0 + 2u);
				ctx.R0 = 70u;
				// The same steps are repeated with the SP+312 buffer and a factor of 70, so 50
				// gives 3500. The callee's R0 result goes to record+28.
				ctx.R0 = ctx.R1 * ctx.R0;
				ctx.R1 = 100u;
				ctx.N = (int)ctx.R1 < 0;
				ctx.Z = ctx.R1 == 0u;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
				ctx.R14 = 0x204272f;
				Recomp.PushActiveCall(0x204272e);
				Funcs.FUN_020185E8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204272e)) return;
				L5:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042720, 9, true) + CPUTiming.FetchCycles(0x2042740, 6, true);
				Memory.Write32(ctx.R5 + 28u, ctx.R0);
				// Source halfwords at offsets 10 and 14 each fill two record words (+68/+60 and
				// +80/+72), and words +92 and +84 are zeroed.
				ctx.R0 = Loads.Halfword(ctx.R4 + 10u);
				ctx.R1 = ctx.R7;
				Memory.Write32(ctx.R5 + 68u, ctx.R0);
				Memory.Write32(ctx.R5 + 60u, ctx.R0);
				ctx.R0 = Loads.Halfword(ctx.R4 + 14u);
				// R4 stops holding the source pointer here, because no later step reads the source
				// again.
				ctx.R4 = ctx.R13 + 260u;
				Memory.Write32(ctx.R5 + 80u, ctx.R0);
				Memory.Write32(ctx.R5 + 72u, ctx.R0);
				ctx.R0 = 0u;
				Memory.Write32(ctx.R5 + 92u, ctx.R0);
				Memory.Write32(ctx.R5 + 84u, ctx.R0);
				uint @lhs4 = ctx.R4;
				uint @sum4 = @lhs4 + 0u;
				ctx.N = (int)@sum4 < 0;
				ctx.Z = @sum4 == 0u;
				ctx.C = @sum4 < @lhs4;
				ctx.V = (int)((@lhs4 ^ @sum4) & (0u ^ @sum4)) < 0;
				ctx.R0 = @sum4;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x204274d;
				Recomp.PushActiveCall(0x204274c);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x204274c)) return;
				L6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042740, 4, true);
				// Record byte 102 becomes 1 if byte 43 of the SP+260 buffer is nonzero, and 0
				// otherwise. The 1 comes from the R6 value set before L2.
				ctx.R4 = ctx.R4 + 43u;
				ctx.R0 = Memory.Read8(ctx.R4);
				uint @valReg = ctx.R0;
				ctx.Z = (@valReg == 0u);
				if (!ctx.Z) {
					// A taken branch is charged jump cycles to L7, while falling through costs one
					// more fetch before R6 is cleared.
					Scheduler.Cycles += CPUTiming.JumpCycles(0x2042756, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x2042740, 1, true);
					ctx.R6 = 0u;
				}
				L7:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042740, 5, true) + CPUTiming.FetchCycles(0x2042760, 4, true);
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 102u;
				ctx.R7 = ctx.R13 + 468u;
				ctx.R4 = ctx.R13 + 156u;
				Memory.Write8(ctx.R0, (byte)ctx.R6);
				ctx.R0 = ctx.R4;
				uint @lhs5 = ctx.R7;
				uint @sum5 = @lhs5 + 0u;
				ctx.N = (int)@sum5 < 0;
				ctx.Z = @sum5 == 0u;
				ctx.C = @sum5 < @lhs5;
				ctx.V = (int)((@lhs5 ^ @sum5) & (0u ^ @sum5)) < 0;
				ctx.R1 = @sum5;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x2042769;
				Recomp.PushActiveCall(0x2042768);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042768)) return;
				L8:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042760, 5, true);
				ctx.R6 = ctx.R13 + 208u;
				ctx.R0 = ctx.R6;
				uint @lhs6 = ctx.R7;
				uint @sum6 = @lhs6 + 0u;
				ctx.N = (int)@sum6 < 0;
				ctx.Z = @sum6 == 0u;
				ctx.C = @sum6 < @lhs6;
				ctx.V = (int)((@lhs6 ^ @sum6) & (0u ^ @sum6)) < 0;
				ctx.R1 = @sum6;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x2042773;
				Recomp.PushActiveCall(0x2042772);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042772)) return;
				L9:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042760, 7, true) + CPUTiming.FetchCycles(0x2042780, 3, true);
				// Four arguments are set up for FUN_020424AC. R2 is byte 43 of the SP+208 buffer,
				// R3 is byte 42 of the SP+156 buffer, R0 is record+96 and R1 is record+97.
				ctx.R6 = ctx.R6 + 43u;
				ctx.R2 = Memory.Read8(ctx.R6);
				ctx.R4 = ctx.R4 + 42u;
				ctx.R3 = Memory.Read8(ctx.R4);
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R5;
				ctx.R0 = ctx.R0 + 96u;
				uint @lhs7 = ctx.R1;
				uint @sum7 = @lhs7 + 97u;
				ctx.N = (int)@sum7 < 0;
				ctx.Z = @sum7 == 0u;
				ctx.C = @sum7 < @lhs7;
				ctx.V = (int)((@lhs7 ^ @sum7) & (97u ^ @sum7)) < 0;
				ctx.R1 = @sum7;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20424ac, true);
				ctx.R14 = 0x2042787;
				Recomp.PushActiveCall(0x2042786);
				Funcs.FUN_020424AC(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042786)) return;
				L10:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042780, 5, true);
				ctx.R4 = ctx.R13 + 104u;
				ctx.R0 = ctx.R4;
				uint @lhs8 = ctx.R7;
				uint @sum8 = @lhs8 + 0u;
				ctx.N = (int)@sum8 < 0;
				ctx.Z = @sum8 == 0u;
				ctx.C = @sum8 < @lhs8;
				ctx.V = (int)((@lhs8 ^ @sum8) & (0u ^ @sum8)) < 0;
				ctx.R1 = @sum8;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x2042791;
				Recomp.PushActiveCall(0x2042790);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2042790)) return;
				L11:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042780, 5, true);
				// Record byte 103 becomes 1 if byte 45 of the SP+104 buffer is nonzero, and 0
				// otherwise, using the same pattern as record byte 102.
				ctx.R4 = ctx.R4 + 45u;
				ctx.R0 = Memory.Read8(ctx.R4);
				ctx.R1 = 1u;
				uint @valReg2 = ctx.R0;
				ctx.Z = (@valReg2 == 0u);
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x204279c, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x2042780, 1, true);
					ctx.R1 = 0u;
				}
				L12:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x2042780, 2, true) + CPUTiming.FetchCycles(0x20427a0, 7, true);
				ctx.R0 = ctx.R5;
				ctx.R0 = ctx.R0 + 103u;
				ctx.R4 = ctx.R13;
				Memory.Write8(ctx.R0, (byte)ctx.R1);
				ctx.R7 = ctx.R13 + 468u;
				ctx.R0 = ctx.R4;
				uint @lhs9 = ctx.R7;
				uint @sum9 = @lhs9 + 0u;
				ctx.N = (int)@sum9 < 0;
				ctx.Z = @sum9 == 0u;
				ctx.C = @sum9 < @lhs9;
				ctx.V = (int)((@lhs9 ^ @sum9) & (0u ^ @sum9)) < 0;
				ctx.R1 = @sum9;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x20427af;
				Recomp.PushActiveCall(0x20427ae);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20427ae)) return;
				L13:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20427a0, 5, true);
				ctx.R6 = ctx.R13 + 52u;
				ctx.R0 = ctx.R6;
				uint @lhs10 = ctx.R7;
				uint @sum10 = @lhs10 + 0u;
				ctx.N = (int)@sum10 < 0;
				ctx.Z = @sum10 == 0u;
				ctx.C = @sum10 < @lhs10;
				ctx.V = (int)((@lhs10 ^ @sum10) & (0u ^ @sum10)) < 0;
				ctx.R1 = @sum10;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x2075fe4, true);
				ctx.R14 = 0x20427b9;
				Recomp.PushActiveCall(0x20427b8);
				Funcs.FUN_02075FE4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20427b8)) return;
				L14:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x20427a0, 4, true) + CPUTiming.FetchCycles(0x20427c0, 6, true);
				// Four arguments are set up for FUN_020424E8. R2 is byte 45 of the SP+52 buffer,
				// R3 is byte 44 of the SP+0 buffer, R0 is record+98 and R1 is record+99.
				ctx.R6 = ctx.R6 + 45u;
				ctx.R2 = Memory.Read8(ctx.R6);
				ctx.R4 = ctx.R4 + 44u;
				ctx.R3 = Memory.Read8(ctx.R4);
				ctx.R0 = ctx.R5;
				ctx.R1 = ctx.R5;
				ctx.R0 = ctx.R0 + 98u;
				uint @lhs11 = ctx.R1;
				uint @sum11 = @lhs11 + 99u;
				ctx.N = (int)@sum11 < 0;
				ctx.Z = @sum11 == 0u;
				ctx.C = @sum11 < @lhs11;
				ctx.V = (int)((@lhs11 ^ @sum11) & (99u ^ @sum11)) < 0;
				ctx.R1 = @sum11;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20424e8, true);
				ctx.R14 = 0x20427cd;
				Recomp.PushActiveCall(0x20427cc);
				Funcs.FUN_020424E8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20427cc)) return;
				L15:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20427c0, 10, true) + CPUTiming.FetchCycles(0x20427e0, 1, true);
				ctx.R0 = ctx.R5;
				ctx.R1 = 0u;
				ctx.R0 = ctx.R0 + 100u;
				// Record bytes 100 and 104 are both cleared using the zero held in R1.
				Memory.Write8(ctx.R0, (byte)ctx.R1);
				uint @lhs12 = ctx.R5;
				uint @sum12 = @lhs12 + 104u;
				// Only C and V are updated for this add, and N and Z are then set from the
				// constant 107 loaded just after.
				ctx.C = @sum12 < @lhs12;
				ctx.V = (int)((@lhs12 ^ @sum12) & (104u ^ @sum12)) < 0;
				ctx.R5 = @sum12;
				Memory.Write8(ctx.R5, (byte)ctx.R1);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20427e4);
				ctx.R0 = 0x21a4868u;
				ctx.R1 = 107u;
				int @valReg3 = (int)ctx.R1;
				ctx.N = (@valReg3 < 0);
				ctx.Z = (@valReg3 == 0);
				// The word 107 is written to the fixed guest address 0x21a4868 before the frame is
				// torn down.
				Memory.Write32(ctx.R0, ctx.R1);
				// The scratch reservation is released first, so the five saved words sit at SP+0
				// to SP+16 for the pops.
				ctx.R13 = ctx.R13 + 484u;
				uint @__sp = ctx.R13;
				ctx.R4 = Memory.Read32(@__sp);
				ctx.R5 = Memory.Read32(@__sp + 4u);
				ctx.R6 = Memory.Read32(@__sp + 8u);
				ctx.R7 = Memory.Read32(@__sp + 12u);
				uint @prlPC = Memory.Read32(@__sp + 16u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(@__sp, 5, false);
				ctx.R13 = @__sp + 20u;
				Scheduler.Cycles += CPUTiming.JumpCycles(@prlPC, (@prlPC & 1u) != 0u);
				// When the popped return address differs from the entry link value, 0x2042756 and
				// 0x204279c re-enter this routine at L7 and L12. Any other address inside the
				// routine's own range throws JumpError. An address outside it goes through
				// IndirectJump and then TailJump.
				if ((@prlPC & ~1u) != @__funcRet) {
				switch (@prlPC & ~1u) {
				case 0x2042756: goto L7;
				case 0x204279c: goto L12;
				}
				if ((@prlPC & ~1u) is >= 0x20426cau and < 0x20427e8u) {
					throw Recomp.JumpError("FUN_020426C8", 0x20427e0, @prlPC);
				}
				// R14 is read before the indirect jump, so TailJump gets the link value as it
				// stood at that point.
				uint @__retPC = ctx.R14;
				Recomp.IndirectJump(ctx, @prlPC);
				Recomp.TailJump(ctx, @__retPC, @__funcRet);
				}
				// Bit 5 of CPSR is replaced with bit 0 of the return address, so an odd return
				// address sets the Thumb flag and an even one clears it.
				ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((@prlPC & 1u) << 5), 0xFF);
			}
		}
	}
}
