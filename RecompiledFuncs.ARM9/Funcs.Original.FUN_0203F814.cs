using LibRecomp;
using NTRModern.ARM9;
using System;
using static LibRecomp.ARM9.Loads;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
	public static partial class Original
	{
		// ".text" 0x0203F814 - 0x0203F878
		[MethodImpl(MethodImplOptions.AggressiveOptimization)]
		public static void FUN_0203F814(RecompContext ctx)
		{
			Recomp.NoteEntry(33814548u);
			// Return address with the Thumb bit cleared, for the comparison after the final pop.
			uint _tmp_0 = ctx.R14 & 4294967294u;
			if (Recomp.HasPendingResume)
			{
				// Resume labels for an unwind; each matches a PushActiveCall address or a loop
				// label.
				if (Recomp.TakePendingResume(33814556u)) goto L_33814556;
				if (Recomp.TakePendingResume(33814572u)) goto L_33814572;
				if (Recomp.TakePendingResume(33814632u)) goto L_33814632;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f800u, 4, true); // 33814528
			Recomp.NoteBlock(ctx, 33814548u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 33814548u);
			// push {r3, r4, r5, r6, r7, r14}
			uint _ea_0 = ctx.R13 - 24;
			Memory.Write32(_ea_0 + 0, ctx.R3);
			Memory.Write32(_ea_0 + 4, ctx.R4);
			Memory.Write32(_ea_0 + 8, ctx.R5);
			Memory.Write32(_ea_0 + 12, ctx.R6);
			Memory.Write32(_ea_0 + 16, ctx.R7);
			Memory.Write32(_ea_0 + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0, 6, true);
			ctx.R13 = ctx.R13 - 24;
			// mov r4, r1
			ctx.R4 = ctx.R1;
			// A Thumb move between low registers sets N and Z, while C and V always end 0 because
			// 0 is added.
			uint _tmp_1 = ctx.R4;
			uint _tmp_2 = 0;
			uint _tmp_3 = _tmp_1 + _tmp_2;
			ctx.N = (int)_tmp_3 < 0;
			ctx.Z = _tmp_3 == 0;
			ctx.C = _tmp_3 < _tmp_1;
			ctx.V = (int)((_tmp_1 ^ _tmp_3) & (_tmp_2 ^ _tmp_3)) < 0;
			ctx.R4 = _tmp_3;
			// bl #0x2c774
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf90u, true); // 33996688
			// Odd return address for Thumb; the resume label is the same address with bit 0 clear.
			ctx.R14 = 33814557u;
			Recomp.PushActiveCall(33814556u);
			Funcs.FUN_0206BF90(ctx); // 33996688; r14 = 33814557 (resume: 33814556)
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814556u)) return;
		L_33814556:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f800u, 2, true) + CPUTiming.FetchCycles(0x0203f820u, 6, true); // 33814528/33814560
			// r12 keeps the slot base returned by FUN_0206BF90 because r0 is reused as scratch.
			ctx.R12 = ctx.R0;
			// mov r3, #0
			ctx.R3 = 0;
			// mov r0, #0x18
			ctx.R0 = 24;
			// mov r5, r4
			ctx.R5 = ctx.R4;
			// ldr r7, [pc, #0x4c]
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f874u); // 33814644
			// Constant base whose word at +0x24 is the entry limit and whose word at +0x48 is the
			// table pointer.
			ctx.R7 = 0x21324d0u;
			// mvn r3, r3
			ctx.R3 = ~ctx.R3;
			// mov r2, #0
			ctx.R2 = 0;
			// mul r5, r0, r5
			uint _tmp_4 = ctx.R0 * ctx.R5;
			// r5 = r4*24 is the byte offset of entry r4 in a table of 24-byte entries, so slot r2
			// reads entry r4 + r2. For example, r4 = 2 and r2 = 1 give offset 72.
			ctx.R5 = _tmp_4;
		L_33814572:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f820u, 10, true) + CPUTiming.FetchCycles(0x0203f840u, 1, true); // 33814560/33814592
			// Loop head: slot r2 sits at base + r2*48, and its word at +0x10 is set to 1 while it
			// is filled.
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33814572u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 33814572u);
			// mov r0, #0x30
			ctx.R0 = 48;
			// mov r1, r2
			ctx.R1 = ctx.R2;
			// mul r1, r0, r1
			uint _tmp_5 = ctx.R0 * ctx.R1;
			ctx.R1 = _tmp_5;
			// mov r0, r12
			ctx.R0 = ctx.R12;
			// add r1, r0, r1
			ctx.R1 = ctx.R0 + ctx.R1;
			// mov r0, #1
			ctx.R0 = 1;
			// str r0, [r1, #0x10]
			Memory.Write32(ctx.R1 + 16, ctx.R0);
			// ldr r0, [r7, #0x24]
			ctx.R0 = Loads.Word(ctx.R7 + 36);
			// add r6, r4, r2
			ctx.R6 = ctx.R4 + ctx.R2;
			// cmp r6, r0
			uint _tmp_6 = ctx.R6;
			uint _tmp_7 = ctx.R0;
			// Signed compare of r4 + r2 with the limit. At or past it the slot keeps its busy word
			// at 1 and is not counted.
			uint _tmp_8 = _tmp_6 - _tmp_7;
			ctx.N = (int)_tmp_8 < 0;
			ctx.V = (int)((_tmp_6 ^ _tmp_7) & (_tmp_6 ^ _tmp_8)) < 0;
			// bge #0x24
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f868u, true); // 33814632
				goto L_33814632;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f840u, 15, true) + CPUTiming.FetchCycles(0x0203f860u, 4, true); // 33814592/33814624
			// ldr r6, [r7, #0x48]
			ctx.R6 = Loads.Word(ctx.R7 + 72);
			// mov r0, #0x18
			ctx.R0 = 24;
			// mul r0, r2, r0
			uint _tmp_9 = ctx.R2 * ctx.R0;
			ctx.R0 = _tmp_9;
			// add r6, r5, r6
			ctx.R6 = ctx.R5 + ctx.R6;
			// ldr r6, [r0, r6]
			ctx.R6 = Loads.Word(ctx.R0 + ctx.R6)
			;
			// add r3, r3, #1
			ctx.R3 = ctx.R3 + 1;
			// str r6, [r1, #0x20]
			Memory.Write32(ctx.R1 + 32, ctx.R6);
			// ldr r6, [r7, #0x48]
			ctx.R6 = Loads.Word(ctx.R7 + 72);
			// add r6, r5, r6
			ctx.R6 = ctx.R5 + ctx.R6;
			// add r6, r0, r6
			ctx.R6 = ctx.R0 + ctx.R6;
			// ldr r6, [r6, #4]
			ctx.R6 = Loads.Word(ctx.R6 + 4)
			;
			// str r6, [r1, #0x24]
			Memory.Write32(ctx.R1 + 36, ctx.R6);
			// ldr r6, [r7, #0x48]
			ctx.R6 = Loads.Word(ctx.R7 + 72);
			// add r6, r5, r6
			ctx.R6 = ctx.R5 + ctx.R6;
			// add r0, r0, r6
			ctx.R0 = ctx.R0 + ctx.R6;
			// ldr r0, [r0, #8]
			ctx.R0 = Loads.Word(ctx.R0 + 8)
			;
			// str r0, [r1, #0x28]
			Memory.Write32(ctx.R1 + 40, ctx.R0);
			// mov r0, #0
			ctx.R0 = 0;
			// str r0, [r1, #0x10]
			Memory.Write32(ctx.R1 + 16, ctx.R0);
		L_33814632:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f860u, 3, true); // 33814624
			// add r2, r2, #1
			ctx.R2 = ctx.R2 + 1;
			uint _tmp_10 = ctx.R2;
			uint _tmp_11 = 6;
			// A signed compare with 6, so the loop runs six times, for r2 = 0..5.
			uint _tmp_12 = _tmp_10 - _tmp_11;
			ctx.N = (int)_tmp_12 < 0;
			ctx.V = (int)((_tmp_10 ^ _tmp_11) & (_tmp_10 ^ _tmp_12)) < 0;
			// blt #-0x44
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f82cu, true); // 33814572
				goto L_33814572;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203f860u, 2, true); // 33814624
			// mov r0, r3
			ctx.R0 = ctx.R3;
			// r3 started at -1, so the result is the valid count minus one, and 0xFFFFFFFF when
			// none is valid.
			uint _tmp_13 = ctx.R0;
			uint _tmp_14 = 0;
			uint _tmp_15 = _tmp_13 + _tmp_14;
			ctx.N = (int)_tmp_15 < 0;
			ctx.Z = _tmp_15 == 0;
			ctx.C = _tmp_15 < _tmp_13;
			ctx.V = (int)((_tmp_13 ^ _tmp_15) & (_tmp_14 ^ _tmp_15)) < 0;
			ctx.R0 = _tmp_15;
			// pop {r3, r4, r5, r6, r7, r15}
			uint _ea_1 = ctx.R13;
			uint _tmp_16 = _ea_1;
			ctx.R3 = Memory.Read32(_tmp_16);
			ctx.R4 = Memory.Read32(_tmp_16 + 4);
			ctx.R5 = Memory.Read32(_tmp_16 + 8);
			ctx.R6 = Memory.Read32(_tmp_16 + 12);
			ctx.R7 = Memory.Read32(_tmp_16 + 16);
			uint _tmp_17 = Memory.Read32(_tmp_16 + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_16, 6, false);
			ctx.R13 = _ea_1 + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_17, (_tmp_17 & 1) != 0);
			// A pop to the caller's address returns normally; loop labels are re-entered, and
			// other in-range targets raise JumpError.
			if ((_tmp_17 & ~1u) == _tmp_0) goto L_end;
			switch (_tmp_17 & ~1u)
			{
				case 33814572: goto L_33814572;
				case 33814632: goto L_33814632;
				default:
				if ((_tmp_17 & ~1u) >= 0x203f816u && (_tmp_17 & ~1u) <= 0x203f877u)
					throw Recomp.JumpError("FUN_0203F814", 0x0203f870u, _tmp_17);
				// R14 is captured before IndirectJump so TailJump gets the value from the pop.
				uint _tmp_18 = ctx.R14;
				Recomp.IndirectJump(ctx, _tmp_17);
				Recomp.TailJump(ctx, _tmp_18, _tmp_0);
				break;
			}
		L_end:
			ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((_tmp_17 & 1) << 5), 255);
			return;
		}
	}
}
