using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// 0x02062A88
		/// </summary>
		public static void FUN_02062A88(RecompContext ctx)
		{
			Recomp.NoteEntry(33958536u);
			// Bit 0 (the Thumb bit) is cleared so this matches popped return addresses whichever
			// instruction mode the caller used.
			uint _PC2E = ctx.R14 & ~1u;
			// A resume re-enters just after the call whose return address matches. It skips the
			// prologue and any earlier work, and 0x02062AFA goes straight to the pop.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33958564u)) goto L0;
				if (Recomp.TakePendingResume(33958592u)) goto L1;
				if (Recomp.TakePendingResume(33958604u)) goto L2;
				if (Recomp.TakePendingResume(33958642u)) goto L3;
				if (Recomp.TakePendingResume(33958650u)) goto L4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02062A80u, 8, true);
			Recomp.NoteBlock(ctx, 0x02062A88u);
			// Pending events run before the block once the cycle count reaches the next event.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02062A88u);
			// push {r4, r5, r6, r14}
			uint _tmp2F = ctx.R13;
			// Saves r4, r5, r6 and r14 upward from sp-16, the same layout the pop at L4 reads
			// back.
			uint _addr30 = _tmp2F - 16u;
			Memory.Write32(_addr30, ctx.R4);
			Memory.Write32(_addr30 + 4u, ctx.R5);
			Memory.Write32(_addr30 + 8u, ctx.R6);
			Memory.Write32(_addr30 + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr30, 4, true);
			ctx.R13 = _tmp2F - 16u;
			// mov r6, #0x69
			ctx.R6 = 105u;
			// mov r5, r0
			ctx.R5 = ctx.R0;
			// lsl r6, r6, #2
			ctx.R6 = ctx.R6 << 2;
			// ldr r0, [r5, r6]
			ctx.R0 = Loads.Word(ctx.R5 + ctx.R6);
			// mov r4, r1
			ctx.R4 = ctx.R1;
			// cmp r0, #0
			uint _lhs40 = ctx.R0;
			uint _rhs41 = 0u;
			uint _res42 = _lhs40 - _rhs41;
			ctx.N = (int)_res42 < 0;
			ctx.Z = _res42 == 0u;
			ctx.C = _lhs40 >= _rhs41;
			ctx.V = (int)((_lhs40 ^ _rhs41) & (_lhs40 ^ _res42)) < 0;
			// beq L0x02062AFA
			if(ctx.Z) {
				// A null resource pointer at object+0x1A4 (105<<2 = 420 = 0x1A4) skips all
				// cleanup.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02062AFAu, true);
				goto L4;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02062A80u, 4, true) + CPUTiming.FetchCycles(0x02062AA0u, 2, true);
			}
			// add r1, r6, #0x20
			ctx.R1 = ctx.R6;
			// Passes r1 = object+0x1C4 (0x1A4+0x20) and r0 = resource+0x18.
			ctx.R1 = ctx.R1 + 32u;
			// add r0, r0, #0x18
			ctx.R0 = ctx.R0 + 24u;
			// add r1, r5, r1
			uint _lhs43 = ctx.R5;
			uint _rhs44 = ctx.R1;
			uint _res45 = _lhs43 + _rhs44;
			ctx.N = (int)_res45 < 0;
			ctx.Z = _res45 == 0u;
			ctx.C = _res45 < _lhs43;
			ctx.V = (int)((_lhs43 ^ _res45) & (_rhs44 ^ _res45)) < 0;
			ctx.R1 = _res45;
			// bl FUN_0203b2ac
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0203B2ACu, true);
			// This is 0x02062AA4 with bit 0 set for Thumb, and 0x02062AA4 is the resume point L0.
			ctx.R14 = 0x02062AA5u;
			// [ra] call FUN_0203b2ac
			Recomp.PushActiveCall(33958564u);
			Funcs.FUN_0203B2AC(ctx);
			Recomp.PopActiveCall();
			// While unwinding, return unless this call site is the resume target.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958564u)) return;
			L0:
			// mov r0, r6
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02062AA0u, 6, true);
			// The halfword at object+0x1D0 (0x1A4+0x2C) is zeroed whether or not the copy runs.
			ctx.R0 = ctx.R6;
			// mov r1, #0
			ctx.R1 = 0u;
			// add r0, r0, #0x2c
			ctx.R0 = ctx.R0 + 44u;
			// strh r1, [r5, r0]
			Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
			// cmp r4, #0
			ctx.Z = ctx.R4 == 0u;
			// beq L0x02062ACC
			if(ctx.Z) {
				// r4 holds the entry r1, and zero skips the FUN_02029164 call and the copy.
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02062ACCu, true);
				goto L2;
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02062AA0u, 8, true);
			}
			// add r0, r6, #4
			ctx.R0 = ctx.R6 + 4u;
			// ldr r1, [r5, r6]
			ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
			// ldr r0, [r5, r0]
			ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
			// add r1, r1, #0x44
			ctx.R1 = ctx.R1 + 68u;
			// add r0, r0, #4
			ctx.R0 = ctx.R0 + 4u;
			// add r1, r1, #0x30
			uint _lhs46 = ctx.R1;
			uint _rhs47 = 48u;
			uint _res48 = _lhs46 + _rhs47;
			ctx.N = (int)_res48 < 0;
			ctx.Z = _res48 == 0u;
			ctx.C = _res48 < _lhs46;
			ctx.V = (int)((_lhs46 ^ _res48) & (_rhs47 ^ _res48)) < 0;
			ctx.R1 = _res48;
			// bl FUN_02029164
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
			ctx.R14 = 0x02062AC1u;
			// [ra] call FUN_02029164
			Recomp.PushActiveCall(33958592u);
			Funcs.FUN_02029164(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958592u)) return;
			L1:
			// mov r0, r6
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02062AC0u, 6, true);
			// Copies the halfword at object+0x1CE into the address stored at object+0x1A8.
			ctx.R0 = ctx.R6;
			// add r0, r0, #0x2a
			ctx.R0 = ctx.R0 + 42u;
			// ldrh r1, [r5, r0]
			ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
			// add r0, r6, #4
			ctx.R0 = ctx.R6 + 4u;
			// ldr r0, [r5, r0]
			ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
			// strh r1, [r0]
			Memory.Write16(ctx.R0, (ushort)ctx.R1);
			L2:
			// mov r6, #0x69
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02062AC0u, 10, true) + CPUTiming.FetchCycles(0x02062AE0u, 9, true);
			// 0x1A4 is rebuilt because L2 is also reached from the pop dispatch and from a resume.
			ctx.R6 = 105u;
			// lsl r6, r6, #2
			ctx.R6 = ctx.R6 << 2;
			// ldr r2, [r5, r6]
			ctx.R2 = Loads.Word(ctx.R5 + ctx.R6);
			// mov r4, #0
			ctx.R4 = 0u;
			// add r2, r2, #0x44
			ctx.R2 = ctx.R2 + 68u;
			// add r0, r2, #0x94
			ctx.R0 = ctx.R2;
			// Clears bit 0x80 of the halfword at resource+0xD8 (0x44+0x94).
			ctx.R0 = ctx.R0 + 148u;
			// ldrh r1, [r0]
			ctx.R1 = Loads.Halfword(ctx.R0);
			// mov r0, #0x80
			ctx.R0 = 128u;
			// add r2, r2, #0x94
			ctx.R2 = ctx.R2 + 148u;
			// bic r1, r1, r0
			ctx.R1 = ctx.R1 & ~ctx.R0;
			// strh r1, [r2]
			Memory.Write16(ctx.R2, (ushort)ctx.R1);
			// add r1, r6, #0xc
			ctx.R1 = ctx.R6;
			uint _lhs49 = ctx.R1;
			uint _rhs4A = 12u;
			uint _res4B = _lhs49 + _rhs4A;
			ctx.C = _res4B < _lhs49;
			ctx.V = (int)((_lhs49 ^ _res4B) & (_rhs4A ^ _res4B)) < 0;
			ctx.R1 = _res4B;
			// ldr r0, [r5, r6]
			ctx.R0 = Loads.Word(ctx.R5 + ctx.R6);
			// ldr r1, [r5, r1]
			ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
			// mov r2, #0
			uint _res4C = 0u;
			ctx.N = (int)_res4C < 0;
			ctx.Z = _res4C == 0u;
			ctx.R2 = _res4C;
			// bl FUN_0205d78c
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D78Cu, true);
			// FUN_0205D78C gets the resource pointer before L3 clears it.
			ctx.R14 = 0x02062AF3u;
			// [ra] call FUN_0205d78c
			Recomp.PushActiveCall(33958642u);
			Funcs.FUN_0205D78C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958642u)) return;
			L3:
			// mov r0, #0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02062AE0u, 4, true);
			// r4 is 0 here, so the store clears object+0x1A4.
			uint _res4D = 0u;
			ctx.N = (int)_res4D < 0;
			ctx.Z = _res4D == 0u;
			ctx.R0 = _res4D;
			// str r4, [r5, r6]
			Memory.Write32(ctx.R5 + ctx.R6, ctx.R4);
			// bl FUN_020bd9c8
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD9C8u, true);
			ctx.R14 = 0x02062AFBu;
			// [ra] call FUN_020bd9c8
			Recomp.PushActiveCall(33958650u);
			Funcs.FUN_020BD9C8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958650u)) return;
			L4:
			{
				uint _tmp33;
				uint _addr34;
				uint _retPC;
				do
				{
					// pop {r4, r5, r6, r15}
					Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02062AE0u, 1, true);
					_tmp33 = ctx.R13;
					_addr34 = _tmp33;
					ctx.R4 = Memory.Read32(_addr34);
					ctx.R5 = Memory.Read32(_addr34 + 4u);
					ctx.R6 = Memory.Read32(_addr34 + 8u);
					_retPC = Memory.Read32(_addr34 + 12u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr34, 4, false);
					ctx.R13 = _tmp33 + 16u;
					Scheduler.Cycles += CPUTiming.JumpCycles(_retPC, (_retPC & 1u) != 0u);
					// A popped address equal to the entry return address is a normal return.
					if((_retPC & ~1u) == (_PC2E))
					{
						goto L5;
					}
					if((_retPC & ~1u) == (33958604u))
					{
						goto L2;
					}
					// 0x02062AFA is this pop, so it runs again and unwinds another frame.
					if((_retPC & ~1u) == (33958650u))
					{
						goto L4;
					}
					// 0x02062A8A-0x02062AFB
					if((_retPC & ~1u) - 0x02062A8Au < 114u)
					{
						// Any other target inside 0x02062A8A–0x02062AFB has no label to land on.
						throw Recomp.JumpError("FUN_02062A88", 33958650u, _retPC);
					}
					uint _tail2D = ctx.R14;
					Recomp.IndirectJump(ctx, _retPC);
					Recomp.TailJump(ctx, _tail2D, _PC2E);
					goto L5;
				} while(true);
				// Sets CPSR bit 5 (Thumb, mask 32) from bit 0 of the return address.
				L5:ctx.WriteCPSR(ctx.CPSR & ~32u | ((_retPC & 1u) << 5), 255);
			}
		}
	}
}
