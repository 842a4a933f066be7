/*
 * Runs a Thumb routine in C#: it saves r3–r5 and lr, reserves 16 bytes, and calls FUN_020A532C
 * with the incoming r0. It stores that result at sp+0 and sp+8 and the incoming r0 at sp+4 and
 * sp+12, then passes the result to FUN_02060574. r1 is then set either from FUN_02032D04 on the
 * block or to 0, depending on the reloaded word at sp+0, and FUN_020CCCA0 runs on both paths. On a
 * normal return it leaves 0 in r0. The labels after calls are where a pending resume re-enters
 * after an unwind.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			// Original: 0x0205716C (thumb)
			// 64 bytes
			public static void FUN_0205716C(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0205716Cu); // entry
			uint return_target_thumb = (ctx.R14 & ~1u);
			// The resume addresses are tried in address order, and the first that
			// TakePendingResume reports jumps past the prologue to the point after that call.
			if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x02057176u)) goto pc_3a;
			if (Recomp.TakePendingResume(0x02057184u)) goto pc_3b;
			if (Recomp.TakePendingResume(0x02057196u)) goto pc_3c;
			if (Recomp.TakePendingResume(0x0205719Au)) goto pc_3d;
			if (Recomp.TakePendingResume(0x0205719Cu)) goto pc_3e;
			if (Recomp.TakePendingResume(0x020571A6u)) goto pc_3f;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057160, 5, true); // 5S wait
			Recomp.NoteBlock(ctx, 0x0205716Cu);
			// Events are handled only at entry, once the cycle counter reaches NextEvent.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205716Cu);
			uint entry_sp = ctx.R13;
			Memory.Write32(entry_sp - 0x00000010u, (uint)ctx.R3); // store
			Memory.Write32(entry_sp - 0x0000000Cu, (uint)ctx.R4); // store
			Memory.Write32(entry_sp - 0x00000008u, (uint)ctx.R5); // store
			Memory.Write32(entry_sp - 0x00000004u, ctx.R14); // store
			Scheduler.Cycles -= CPUTiming.SequentialSaving(entry_sp - 0x00000010u, 4, true); // push save
			// sp is entry_sp-16 after the push and entry_sp-32 after the local reserve; pc_3f
			// undoes both in reverse order.
			ctx.R13 = entry_sp - 0x00000010u;
			ctx.R13 = (ctx.R13 - 0x00000010u); // sub
			// r0 + 0 models MOV, keeping the incoming r0 in r5 with C and V cleared, because
			// adding 0 cannot carry or overflow.
			uint t16_35 = ctx.R0;
			uint t16_36 = (uint)(0);
			uint t16_37 = (t16_35 + t16_36);
			ctx.N = (int)t16_37 < 0;
			ctx.Z = t16_37 == 0u;
			ctx.C = t16_37 < t16_35;
			ctx.V = (int)(((t16_35 ^ t16_37) & (t16_36 ^ t16_37)) & 0x80000000u) != 0;
			ctx.R5 = t16_37;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true); // BL long
			ctx.R14 = 0x02057177u;
			Recomp.PushActiveCall(0x02057176u);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			// If a callee is unwinding and this frame is not the resume target, the function
			// returns without restoring registers.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057176u)) return;
		pc_3a: // 0x02057176 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057160, 5, true) + CPUTiming.FetchCycles(0x02057180, 2, true); // 5S fetch + 2S fetch
			Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0); // store
			Memory.Write32(ctx.R13 + 0x00000008u, ctx.R0); // store
			Memory.Write32(ctx.R13 + 0x0000000Cu, (uint)ctx.R5); // store
			// r4 holds the block address for the later FUN_02032D04 call.
			ctx.R4 = ctx.R13;
			Memory.Write32(ctx.R13 + 0x00000004u, (uint)ctx.R5); // store
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02060574u, true); // BL long
			ctx.R14 = 0x02057185u;
			Recomp.PushActiveCall(0x02057184u);
			Funcs.FUN_02060574(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057184u)) return;
		pc_3b: // 0x02057184 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057180, 5, true); // 5S fetch
			// From here r5 holds the FUN_02060574 result, which becomes r0 for FUN_020CCCA0; the
			// incoming r0 now survives only in the block.
			ctx.R5 = ctx.R0;
			// With V clear, the branch is taken when the word at sp+0 minus 1 is zero or negative.
			// A stored 1 or 0 sets r1 = 0, while a stored 3 gives 2 and calls FUN_02032D04.
			ctx.R0 = Loads.Word(ctx.R13 + 0x00000000u); // load
			ctx.R0 = (ctx.R0 - 0x00000001u); // sub
			uint eq_38 = ctx.R0;
			uint eq_36 = (uint)(0);
			uint eq_37 = (eq_38 - eq_36);
			ctx.N = (int)eq_37 < 0;
			ctx.Z = eq_37 == 0u;
			ctx.V = (int)(((eq_38 ^ eq_36) & (eq_38 ^ eq_37)) & 0x80000000u) != 0;
			if ((ctx.Z || ctx.N != ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205719A, true); // B cond
			goto pc_3d;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057180, 4, true); // 4S fetch
			uint t16_3b = ctx.R4;
			uint t16_3c = (uint)(0);
			uint t16_3d = (t16_3b + t16_3c);
			ctx.C = t16_3d < t16_3b;
			ctx.V = (int)(((t16_3b ^ t16_3d) & (t16_3c ^ t16_3d)) & 0x80000000u) != 0;
			ctx.R0 = t16_3d;
			// 0 shifted left by 30 is 0, so FUN_02032D04 gets r0 = the block address and r1 = 0,
			// and its result becomes r1.
			uint lsl_2d = (uint)(0) << 30;
			ctx.N = (lsl_2d & 0x80000000u) != 0u;
			ctx.Z = lsl_2d == 0;
			ctx.R1 = lsl_2d;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true); // BL long
			ctx.R14 = 0x02057197u;
			Recomp.PushActiveCall(0x02057196u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057196u)) return;
		pc_3c: // 0x02057196 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057180, 2, true); // 2S fetch
			ctx.R1 = ctx.R0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205719C, true); // B long
			goto pc_3e;
		pc_3d: // 0x0205719A
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057180, 1, true); // 1S fetch
			ctx.R1 = 0;
		pc_3e: // 0x0205719C
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057180, 2, true) + CPUTiming.FetchCycles(0x020571A0, 3, true); // 2S fetch + 3S fetch
			// FUN_020CCCA0 gets r0 = r5, r1 from the branch, r2 = 1 and r3 = 0x10, with no further
			// condition.
			uint t16_39 = ctx.R5;
			uint t16_3a = (uint)(0);
			uint t16_3e = (t16_39 + t16_3a);
			ctx.C = t16_3e < t16_39;
			ctx.V = (int)(((t16_39 ^ t16_3e) & (t16_3a ^ t16_3e)) & 0x80000000u) != 0;
			ctx.R0 = t16_3e;
			ctx.R2 = 0x00000001u;
			uint lsl_2f = (uint)(0x10) << 0;
			ctx.N = (lsl_2f & 0x80000000u) != 0u;
			ctx.Z = lsl_2f == 0;
			ctx.R3 = lsl_2f;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCA0u, true); // BL long
			ctx.R14 = 0x020571A7u;
			Recomp.PushActiveCall(0x020571A6u);
			Funcs.FUN_020CCCA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020571A6u)) return;
		pc_3f: // 0x020571A6 - call return
			Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020571A0, 3, true); // block 1S + 3N
			// The epilogue sets r0 = 0, drops the locals and pops r3–r5 and the return word.
			uint lsl_30 = (uint)(0) << 30;
			ctx.N = (lsl_30 & 0x80000000u) != 0u;
			ctx.Z = lsl_30 == 0;
			ctx.R0 = lsl_30;
			ctx.R13 = ctx.R13 + 0x00000010u;
			uint mem_15 = ctx.R13;
			uint addr_28 = mem_15;
			ctx.R3 = Memory.Read32(addr_28 + 0x00000000u);
			ctx.R4 = Memory.Read32(addr_28 + 0x00000004u);
			ctx.R5 = Memory.Read32(addr_28 + 0x00000008u);
			uint t32_13 = Memory.Read32(addr_28 + 0x0000000Cu);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_28, 4, false);
			ctx.R13 = mem_15 + 0x00000010u;
			uint ret_29 = t32_13 & ~1u;
			Scheduler.Cycles += CPUTiming.JumpCycles(t32_13, (t32_13 & 1u) != 0);
			// 0x020571AA pop {r3-r5, pc}: pop r3-r5, pc - branches to ret_29
			if (ret_29 == return_target_thumb)
				goto epilogue;
			// Only the two branch targets are matched here, so a popped 0x020571A6 falls within
			// the range below and throws.
			switch (ret_29)
			{
				case 0x0205719Au:
					goto pc_3d;
				case 0x0205719Cu:
					goto pc_3e;
			}
			// The range starts after the entry address, so a popped 0x0205716C goes to
			// IndirectJump and then TailJump instead of throwing.
			if (ret_29 >= 0x0205716Eu && ret_29 < 0x020571ACu)
				throw Recomp.JumpError("FUN_0205716C", 0x020571AAu, t32_13);
			// 0x020571AA pop {r3-r5, pc}: pop r3-r5, pc
			uint tmp_2e = ctx.R14;
			Recomp.IndirectJump(ctx, t32_13);
			Recomp.TailJump(ctx, tmp_2e, return_target_thumb);
		// CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return address.
		epilogue:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((t32_13 >> 0) & 1u) << 5), 0x000000FF); // BX lr
		}
	}
}
}
