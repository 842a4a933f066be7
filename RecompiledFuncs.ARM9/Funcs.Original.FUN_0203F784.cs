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
		// ".text" 0x0203F784 - 0x0203F814
		[MethodImpl(MethodImplOptions.AggressiveOptimization)]
		public static void FUN_0203F784(RecompContext ctx)
		{
			Recomp.NoteEntry(33814404u);
			// Return address with the Thumb bit cleared, so the final pop can tell a normal return
			// from a jump elsewhere.
			uint _tmp_0 = ctx.R14 & 4294967294u;
			if (Recomp.HasPendingResume)
			{
				// After an unwind, execution re-enters at the label after the call that was
				// active; each address matches a PushActiveCall below.
				if (Recomp.TakePendingResume(33814426u)) goto L_33814426;
				if (Recomp.TakePendingResume(33814442u)) goto L_33814442;
				if (Recomp.TakePendingResume(33814482u)) goto L_33814482;
				if (Recomp.TakePendingResume(33814500u)) goto L_33814500;
				if (Recomp.TakePendingResume(33814504u)) goto L_33814504;
				if (Recomp.TakePendingResume(33814526u)) goto L_33814526;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f780u, 11, true); // 33814400
			Recomp.NoteBlock(ctx, 33814404u);
			// Pending scheduler events run at block entry once the cycle count reaches NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 33814404u);
			// push {r4, r5, r6, r7, r14}
			uint _ea_0 = ctx.R13 - 20;
			Memory.Write32(_ea_0 + 0, ctx.R4);
			Memory.Write32(_ea_0 + 4, ctx.R5);
			Memory.Write32(_ea_0 + 8, ctx.R6);
			Memory.Write32(_ea_0 + 12, ctx.R7);
			Memory.Write32(_ea_0 + 16, ctx.R14);
			// The five stacked words are sequential, so a saving is taken back off the cycle
			// count.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_0, 5, true);
			ctx.R13 = ctx.R13 - 20;
			// sub sp, sp, #0x24
			ctx.R13 = ctx.R13 - 36;
			// str r1, [sp]
			Memory.Write32(ctx.R13, ctx.R1);
			// mov r1, r3
			ctx.R1 = ctx.R3;
			// ldrh r1, [r1, #8]
			ctx.R1 = Loads.Halfword(ctx.R1 + 8);
			// ldr r2, [pc, #0x7c]
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f80cu); // 33814540
			// Literal-pool word folded in as a constant, with its read cost still charged. The
			// index added to it is the halfword at r3+8 times 4, so index 5 adds 20.
			ctx.R2 = 0x20e35f8u;
			// str r3, [sp, #4]
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			// lsl r1, r1, #2
			ctx.R1 = ctx.R1 << 2;
			// add r5, r2, r1
			uint _tmp_1 = ctx.R2;
			uint _tmp_2 = ctx.R1;
			uint _tmp_3 = _tmp_1 + _tmp_2;
			// This Thumb add sets flags: C when the unsigned sum wraps below the first operand, V
			// on signed overflow.
			ctx.N = (int)_tmp_3 < 0;
			ctx.Z = _tmp_3 == 0;
			ctx.C = _tmp_3 < _tmp_1;
			ctx.V = (int)((_tmp_1 ^ _tmp_3) & (_tmp_2 ^ _tmp_3)) < 0;
			ctx.R5 = _tmp_3;
			// bl #0x2c7f6
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf90u, true); // 33996688
			// The return address is odd to mark Thumb state; the resume label is the same address
			// with bit 0 clear.
			ctx.R14 = 33814427u;
			Recomp.PushActiveCall(33814426u);
			Funcs.FUN_0206BF90(ctx); // 33996688; r14 = 33814427 (resume: 33814426)
			Recomp.PopActiveCall();
			// When unwinding and this frame is not the resume target, return at once so the unwind
			// reaches outer frames.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814426u)) return;
		// The r0 from FUN_0206BF90 is kept at sp+8 as the slot base. r7 starts at 0xFFFFFFFF, so
		// the result is one less than the valid count. sp+0x10 keeps -1 for a comparison below.
		L_33814426:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f780u, 3, true) + CPUTiming.FetchCycles(0x0203f7a0u, 5, true); // 33814400/33814432
			// str r0, [sp, #8]
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			// ldr r0, [sp]
			ctx.R0 = Loads.Word(ctx.R13);
			// mov r7, #0
			ctx.R7 = 0;
			// mvn r7, r7
			ctx.R7 = ~ctx.R7;
			// lsl r0, r0, #2
			ctx.R0 = ctx.R0 << 2;
			// mov r4, #0
			ctx.R4 = 0;
			// add r6, r5, r0
			ctx.R6 = ctx.R5 + ctx.R0;
			// str r7, [sp, #0x10]
			Memory.Write32(ctx.R13 + 16, ctx.R7);
		// Loop head: slot r4 sits at base + r4*48 (slot 5 at base + 240), and its word at +0x10 is
		// set to 1 while it is filled.
		L_33814442:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7a0u, 11, true) + CPUTiming.FetchCycles(0x0203f7c0u, 2, true); // 33814432/33814464
			Recomp.NoteBlock(ctx, 33814442u);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 33814442u);
			// mov r0, #0x30
			ctx.R0 = 48;
			// mov r1, r4
			ctx.R1 = ctx.R4;
			// mul r1, r0, r1
			uint _tmp_4 = ctx.R0 * ctx.R1;
			ctx.R1 = _tmp_4;
			// ldr r0, [sp, #8]
			ctx.R0 = Loads.Word(ctx.R13 + 8);
			// add r5, r0, r1
			ctx.R5 = ctx.R0 + ctx.R1;
			// mov r0, #1
			ctx.R0 = 1;
			// str r0, [r5, #0x10]
			Memory.Write32(ctx.R5 + 16, ctx.R0);
			// ldr r0, [sp]
			ctx.R0 = Loads.Word(ctx.R13);
			// add r1, r0, r4
			ctx.R1 = ctx.R0 + ctx.R4;
			// ldr r0, [sp, #4]
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			// ldrh r0, [r0, #0xa]
			ctx.R0 = Loads.Halfword(ctx.R0 + 10)
			;
			// cmp r1, r0
			uint _tmp_5 = ctx.R1;
			uint _tmp_6 = ctx.R0;
			// Only N and V are needed: bge tests N == V, a signed >= of (first argument + r4)
			// against the halfword at r3+10. At or past that limit the slot keeps its busy word at
			// 1 and is not counted.
			uint _tmp_7 = _tmp_5 - _tmp_6;
			ctx.N = (int)_tmp_7 < 0;
			ctx.V = (int)((_tmp_5 ^ _tmp_6) & (_tmp_5 ^ _tmp_7)) < 0;
			// bge #0x38
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f7feu, true); // 33814526
				goto L_33814526;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7c0u, 7, true); // 33814464
			// lsl r0, r4, #2
			ctx.R0 = ctx.R4 << 2;
			ctx.N = (int)(ctx.R0) < 0;
			ctx.Z = (ctx.R0) == 0;
			// LSL #2 sets C to the last bit shifted out, which is bit 30 of r4.
			ctx.C = (ctx.R4 & (1 << 30)) != 0;
			// str r0, [sp, #0xc]
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			// ldr r1, [sp, #0xc]
			ctx.R1 = Loads.Word(ctx.R13 + 12);
			// add r0, sp, #0x14
			ctx.R0 = ctx.R13 + 20;
			// ldrh r1, [r6, r1]
			ctx.R1 = Loads.Halfword(ctx.R6 + ctx.R1)
			;
			// bl #-0x2f12
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0u, true); // 33802432
			// FUN_0203C8C0 gets r0 = sp+0x14 as an output buffer and r1 = halfword entry r4 from
			// r6. Its byte at +2 and word at +4 are copied below.
			ctx.R14 = 33814483u;
			Recomp.PushActiveCall(33814482u);
			Funcs.FUN_0203C8C0(ctx); // 33802432; r14 = 33814483 (resume: 33814482)
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814482u)) return;
		L_33814482:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7c0u, 7, true); // 33814464
			// ldr r1, [pc, #0x3c]
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203f810u); // 33814544
			ctx.R1 = 0x20fcdecu;
			// ldr r0, [sp, #0xc]
			ctx.R0 = Loads.Word(ctx.R13 + 12);
			// ldr r2, [r1, #0x14]
			ctx.R2 = Loads.Word(ctx.R1 + 20);
			// ldr r1, [sp, #0x10]
			ctx.R1 = Loads.Word(ctx.R13 + 16);
			// ldrh r0, [r6, r0]
			ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0)
			;
			// cmp r2, r1
			uint _tmp_8 = ctx.R2;
			uint _tmp_9 = ctx.R1;
			// When the word at +0x14 of this constant address equals -1, the FUN_0203E628 check is
			// skipped and the entry counts as valid.
			uint _tmp_10 = _tmp_8 - _tmp_9;
			ctx.N = (int)_tmp_10 < 0;
			ctx.Z = _tmp_10 == 0;
			ctx.C = _tmp_8 >= _tmp_9;
			ctx.V = (int)((_tmp_8 ^ _tmp_9) & (_tmp_8 ^ _tmp_10)) < 0;
			// beq #0x6
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f7e8u, true); // 33814504
				goto L_33814504;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7e0u, 2, true); // 33814496
			// bl #-0x11bc
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e628u, true); // 33809960
			ctx.R14 = 33814501u;
			Recomp.PushActiveCall(33814500u);
			Funcs.FUN_0203E628(ctx); // 33809960; r14 = 33814501 (resume: 33814500)
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33814500u)) return;
		L_33814500:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7e0u, 2, true); // 33814496
			// cmp r0, #0
			uint _tmp_11 = ctx.R0;
			// A zero result skips the copy, so the slot is not counted and its busy word stays 1.
			ctx.Z = _tmp_11 == 0;
			// beq #0x14
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f7feu, true); // 33814526
				goto L_33814526;
			}
		// Three values go to +0x20, +0x24 and +0x28, and the busy word is cleared only after all
		// three are written.
		L_33814504:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7e0u, 11, true); // 33814496
			// add r0, sp, #0x14
			ctx.R0 = ctx.R13 + 20;
			// ldrb r0, [r0, #2]
			ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2)
			;
			// add r7, r7, #1
			ctx.R7 = ctx.R7 + 1;
			// str r0, [r5, #0x20]
			Memory.Write32(ctx.R5 + 32, ctx.R0);
			// ldr r0, [sp, #0xc]
			ctx.R0 = Loads.Word(ctx.R13 + 12);
			// ldrh r0, [r6, r0]
			ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0)
			;
			// str r0, [r5, #0x24]
			Memory.Write32(ctx.R5 + 36, ctx.R0);
			// ldr r0, [sp, #0x18]
			ctx.R0 = Loads.Word(ctx.R13 + 24);
			// str r0, [r5, #0x28]
			Memory.Write32(ctx.R5 + 40, ctx.R0);
			// mov r0, #0
			ctx.R0 = 0;
			// str r0, [r5, #0x10]
			Memory.Write32(ctx.R5 + 16, ctx.R0);
		L_33814526:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0203f7e0u, 1, true) + CPUTiming.FetchCycles(0x0203f800u, 2, true); // 33814496/33814528
			// add r4, r4, #1
			ctx.R4 = ctx.R4 + 1;
			uint _tmp_12 = ctx.R4;
			uint _tmp_13 = 6;
			// A signed compare with 6, so the loop body runs exactly six times, for r4 = 0..5.
			uint _tmp_14 = _tmp_12 - _tmp_13;
			ctx.N = (int)_tmp_14 < 0;
			ctx.V = (int)((_tmp_12 ^ _tmp_13) & (_tmp_12 ^ _tmp_14)) < 0;
			// blt #-0x5c
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0203f7aau, true); // 33814442
				goto L_33814442;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203f800u, 3, true); // 33814528
			// mov r0, r7
			uint _tmp_15 = ctx.R7;
			// A Thumb move between low registers sets N and Z, while C and V always end 0 because
			// 0 is added. For example, 3 valid entries return 2 and none returns 0xFFFFFFFF.
			uint _tmp_16 = 0;
			uint _tmp_17 = _tmp_15 + _tmp_16;
			ctx.N = (int)_tmp_17 < 0;
			ctx.Z = _tmp_17 == 0;
			ctx.C = _tmp_17 < _tmp_15;
			ctx.V = (int)((_tmp_15 ^ _tmp_17) & (_tmp_16 ^ _tmp_17)) < 0;
			ctx.R0 = _tmp_17;
			// add sp, sp, #0x24
			ctx.R13 = ctx.R13 + 36;
			// pop {r4, r5, r6, r7, r15}
			uint _ea_1 = ctx.R13;
			uint _tmp_18 = _ea_1;
			ctx.R4 = Memory.Read32(_tmp_18);
			ctx.R5 = Memory.Read32(_tmp_18 + 4);
			ctx.R6 = Memory.Read32(_tmp_18 + 8);
			ctx.R7 = Memory.Read32(_tmp_18 + 12);
			uint _tmp_19 = Memory.Read32(_tmp_18 + 16);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_18, 5, false);
			ctx.R13 = _ea_1 + 20;
			Scheduler.Cycles += CPUTiming.JumpCycles(_tmp_19, (_tmp_19 & 1) != 0);
			// A pop to the caller's address ends normally; any other target is handled as a jump.
			if ((_tmp_19 & ~1u) == _tmp_0) goto L_end;
			switch (_tmp_19 & ~1u)
			{
				case 33814442: goto L_33814442;
				case 33814504: goto L_33814504;
				case 33814526: goto L_33814526;
				default:
				// Targets inside this routine that are not loop labels raise JumpError.
				if ((_tmp_19 & ~1u) >= 0x203f786u && (_tmp_19 & ~1u) <= 0x203f813u)
					throw Recomp.JumpError("FUN_0203F784", 0x0203f808u, _tmp_19);
				// R14 is captured before IndirectJump so TailJump gets the value from the pop.
				uint _tmp_20 = ctx.R14;
				Recomp.IndirectJump(ctx, _tmp_19);
				Recomp.TailJump(ctx, _tmp_20, _tmp_0);
				break;
			}
		L_end:
			ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((_tmp_19 & 1) << 5), 255);
			return;
		}
	}
}
