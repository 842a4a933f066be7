/*
 * Runs a recompiled ARM routine. It saves r4-r7 and lr, builds a 20-byte local frame, and calls
 * FUN_0201000C with 0x7FFFFFFF, 0x0200FC19 and pointers into that frame. The R0:R1 pair that call
 * returns is passed to FUN_02016CE0 and then returned to the caller. Along the way it may store a
 * computed value through the incoming R1 and may write 0x22 to a fixed global. Each step adds to
 * Scheduler.Cycles, and calls are bracketed so an unwind can resume at the label after them.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02010990(RecompContext ctx)
            {
				Recomp.NoteEntry(0x02010990);
				uint returnAddress = (ctx.R14) & 0xFFFFFFFE;
				// With a pending resume, control jumps straight to the matching label, skipping
				// the prologue and its cycle charge.
				if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x020109ae)) goto resume_0x020109ae;
				if (Recomp.TakePendingResume(0x020109bc)) goto resume_0x020109bc;
				if (Recomp.TakePendingResume(0x020109c4)) goto resume_0x020109c4;
				if (Recomp.TakePendingResume(0x020109d0)) goto resume_0x020109d0;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02010980, 8, true) + CPUTiming.FetchCycles(0x020109a0, 7, true);
				Recomp.NoteBlock(ctx, 0x02010990);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02010990);
				// The five registers go below the stack pointer with lr highest. The first 20-byte
				// drop completes the push, and the second reserves the locals.
				uint addrCalc_2 = ctx.R13-(20);
				Memory.Write32(addrCalc_2, (ctx.R4));
				Memory.Write32(addrCalc_2+4, (ctx.R5));
				Memory.Write32(addrCalc_2+8, (ctx.R6));
				Memory.Write32(addrCalc_2+12, (ctx.R7));
				Memory.Write32(addrCalc_2+16, (ctx.R14));
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addrCalc_2, 5, true);
				ctx.R13 = ctx.R13-20;
				ctx.R13 = ctx.R13-20;
				// The incoming R0 is kept in R5, both for the store at sp+4 and for the later sum.
				ctx.R5 = ctx.R0;
				ctx.R0 = 0;
				Memory.Write32(ctx.R13+8, (ctx.R0));
				// add r4, r1, #0
				{
					// Adding zero copies R1 into R4. C and V always end false, and N and Z follow
					// the value.
					uint left_7 = ctx.R1;
					uint right_7 = 0;
					uint sum_7 = left_7 + right_7;
					ctx.N = (int)sum_7 < 0;
					ctx.Z = sum_7 == 0;
					ctx.C = sum_7 < left_7;
					ctx.V = (((left_7 ^ sum_7) & (right_7 ^ sum_7)) & 0x80000000) != 0;
					ctx.R4 = sum_7;
				}
				// Frame after this: [sp] holds the address sp+12, [sp+4] the incoming R0 and
				// [sp+8] zero. The words at sp+12 and sp+16 are read after the calls.
				Memory.Write32(ctx.R13+4, (ctx.R5));
				ctx.R0 = ctx.R13+12;
				Memory.Write32(ctx.R13, (ctx.R0));
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020109d8);
				ctx.R0 = 0x7FFFFFFF;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020109dc);
				ctx.R1 = 0x0200FC19;
				ctx.R2 = ctx.R13+4;
				ctx.R3 = ctx.R13+16;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201000C, true);
				// Bit 0 of R14 marks a Thumb return. The active-call entry lets an unwind resume
				// at the following label.
				ctx.R14 = 0x020109af;
				Recomp.PushActiveCall(0x020109ae);
				Funcs.FUN_0201000C(ctx);
				Recomp.PopActiveCall();
				// During an unwind that is not aimed at this address, the function returns at
				// once.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020109ae)) return;
				resume_0x020109ae:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020109a0, 4, true);
				// The callee's R0 and R1 are kept in R7 and R6 and become this function's result.
				ctx.R7 = ctx.R0;
				ctx.R6 = ctx.R1;
				// Only a non-zero incoming R1 is used, as a pointer. It receives the incoming R0
				// plus the word at sp+16; for example, 0x100 plus 8 stores 0x108.
				ctx.Z = ctx.R4 == 0;
				if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020109bc, true);
				}
				else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020109a0, 3, true);
				ctx.R0 = Loads.Word(ctx.R13+16);
				ctx.R0 = ctx.R5+ctx.R0;
				Memory.Write32(ctx.R4, (ctx.R0));
				}
				resume_0x020109bc:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020109a0, 2, true) + CPUTiming.FetchCycles(0x020109c0, 2, true);
				ctx.R0 = ctx.R7;
				// add r1, r6, #0
				{
					uint left_8 = ctx.R6;
					uint right_8 = 0;
					uint sum_8 = left_8 + right_8;
					ctx.N = (int)sum_8 < 0;
					ctx.Z = sum_8 == 0;
					ctx.C = sum_8 < left_8;
					ctx.V = (((left_8 ^ sum_8) & (right_8 ^ sum_8)) & 0x80000000) != 0;
					ctx.R1 = sum_8;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02016CE0, true);
				ctx.R14 = 0x020109c5;
				Recomp.PushActiveCall(0x020109c4);
				Funcs.FUN_02016CE0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020109c4)) return;
				resume_0x020109c4:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020109c0, 3, true);
				// A non-zero word at sp+12 leads to 0x22 being written to 0x0211771C. Zero skips
				// that store.
				ctx.R0 = Loads.Word(ctx.R13+12);
				ctx.Z = ctx.R0 == 0;
				if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020109d0, true);
				}
				else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020109c0, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020109e0);
				ctx.R0 = 0x0211771C;
				ctx.R1 = 0x22;
				Memory.Write32(ctx.R0, (ctx.R1));
				}
				resume_0x020109d0:
				uint target;
				uint maskedTarget;
				// A popped target equal to the caller's return address leaves normally. A target
				// of 0x020109bc re-enters the earlier block, and 0x020109d0 runs this epilogue
				// again.
				do {
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020109c0, 4, true);
				ctx.R0 = ctx.R7;
				// add r1, r6, #0
				{
					uint left_9 = ctx.R6;
					uint right_9 = 0;
					uint sum_9 = left_9 + right_9;
					ctx.N = (int)sum_9 < 0;
					ctx.Z = sum_9 == 0;
					ctx.C = sum_9 < left_9;
					ctx.V = (((left_9 ^ sum_9) & (right_9 ^ sum_9)) & 0x80000000) != 0;
					ctx.R1 = sum_9;
				}
				// add r13, #20
				ctx.R13 = ctx.R13 + 20;
				// pop {r4-r7, r15}
				uint addrCalc_4 = ctx.R13;
				ctx.R4 = Memory.Read32(addrCalc_4);
				ctx.R5 = Memory.Read32(addrCalc_4 + 4);
				ctx.R6 = Memory.Read32(addrCalc_4 + 8);
				ctx.R7 = Memory.Read32(addrCalc_4 + 12);
				target = Memory.Read32(addrCalc_4 + 16);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addrCalc_4, 5, false);
				ctx.R13 = addrCalc_4 + 20;
				Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
				if ((target & 0xFFFFFFFE) == returnAddress) goto return_to_caller;
				maskedTarget = target & 0xFFFFFFFE;
				if (maskedTarget == 0x020109bc) goto resume_0x020109bc;
				} while (maskedTarget == 0x020109d0);
				// Any other target inside this function is an error. Outside targets run as an
				// indirect jump, then a tail jump back to the original return address.
				if ((target & 0xFFFFFFFE) >= 0x02010992 && (target & 0xFFFFFFFE) < 0x020109e4)
					throw Recomp.JumpError("FUN_02010990", 0x020109d6, target);
				uint savedReturn = ctx.R14;
				Recomp.IndirectJump(ctx, target);
				Recomp.TailJump(ctx, savedReturn, returnAddress);
				return_to_caller:
				// thumb = (the return address & 1)
				ctx.WriteCPSR(ctx.CPSR & ~0b00100000u | ((target & 0x1) << 5), 0b11111111);
            }
        }
    }
}
