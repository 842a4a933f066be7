/*
 * Runs a short Thumb routine in C#: it saves r4 and lr, reserves 16 bytes, and keeps the incoming
 * r0 in r4 while FUN_020A532C runs. It fills the block at sp with that result at +0 and +8 and the
 * incoming r0 at +4 and +12. It then calls FUN_02032D04 with the block address and r1 = 0, and
 * passes that call's r0 on to FUN_020604F4. On a normal return it leaves 0 in r0. There are no
 * branches, so the three labels after calls serve only as resume points after an unwind.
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
			// Original: 0x020571AC (thumb)
			// 38 bytes
			public static void FUN_020571AC(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020571ACu); // entry
			uint return_target_thumb = (ctx.R14 & ~1u);
			// The first resume address that TakePendingResume reports picks the call-return label
			// at which to continue.
			if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x020571B6u)) goto pc_3a;
			if (Recomp.TakePendingResume(0x020571C8u)) goto pc_3b;
			if (Recomp.TakePendingResume(0x020571CCu)) goto pc_3c;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020571A0, 5, true); // 5S wait
			Recomp.NoteBlock(ctx, 0x020571ACu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020571ACu);
			// The push stores r4 at entry_sp-8 and lr at entry_sp-4; with the 16-byte local area,
			// sp ends at entry_sp-24.
			uint entry_sp = ctx.R13;
			Memory.Write32(entry_sp - 0x00000008u, (uint)ctx.R4); // store
			Memory.Write32(entry_sp - 0x00000004u, ctx.R14); // store
			Scheduler.Cycles -= CPUTiming.SequentialSaving(entry_sp - 0x00000008u, 2, true); // push save
			ctx.R13 = entry_sp - 0x00000008u;
			ctx.R13 = (ctx.R13 - 0x00000010u); // sub
			uint t16_39 = ctx.R0;
			uint t16_3a = (uint)(0);
			uint t16_3b = (t16_39 + t16_3a);
			ctx.N = (int)t16_3b < 0;
			ctx.Z = t16_3b == 0u;
			ctx.C = t16_3b < t16_39;
			ctx.V = (int)(((t16_39 ^ t16_3b) & (t16_3a ^ t16_3b)) & 0x80000000u) != 0;
			ctx.R4 = t16_3b;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true); // BL long
			ctx.R14 = 0x020571B7u;
			Recomp.PushActiveCall(0x020571B6u);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020571B6u)) return;
		pc_3a: // 0x020571B6 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020571A0, 5, true) + CPUTiming.FetchCycles(0x020571C0, 4, true); // 5S fetch + 4S fetch
			// r1 briefly holds sp, is copied into r0 as the block address with C and V cleared,
			// and is then reset to 0. The r4 stores that follow touch neither register.
			ctx.R1 = ctx.R13;
			Memory.Write32(ctx.R13 + 0x00000008u, ctx.R0); // store
			Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0); // store
			uint t16_3e = ctx.R1;
			uint t16_3f = (uint)(0);
			uint t16_40 = (t16_3e + t16_3f);
			ctx.C = t16_40 < t16_3e;
			ctx.V = (int)(((t16_3e ^ t16_40) & (t16_3f ^ t16_40)) & 0x80000000u) != 0;
			ctx.R0 = t16_40;
			uint lsl_2c = (uint)(0) << 30;
			ctx.N = (lsl_2c & 0x80000000u) != 0u;
			ctx.Z = lsl_2c == 0;
			ctx.R1 = lsl_2c;
			Memory.Write32(ctx.R13 + 0x0000000Cu, ctx.R4); // store
			Memory.Write32(ctx.R13 + 0x00000004u, ctx.R4); // store
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true); // BL long
			ctx.R14 = 0x020571C9u;
			Recomp.PushActiveCall(0x020571C8u);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020571C8u)) return;
		pc_3b: // 0x020571C8 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020571C0, 2, true); // 2S fetch
			// No registers are set between these calls, so FUN_020604F4 receives whatever
			// FUN_02032D04 left in r0–r3.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020604F4, true); // BL long
			ctx.R14 = 0x020571CD;
			Recomp.PushActiveCall(0x020571CCu);
			Funcs.FUN_020604F4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020571CCu)) return;
		pc_3c: // 0x020571CC - call return
			Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x020571C0, 3, true); // block 1S + 3N
			// The epilogue sets r0 = 0, drops the locals, pops r4 and the return word, and returns
			// sp to entry_sp.
			uint lsl_2d = (uint)(0) << 30;
			ctx.N = (lsl_2d & 0x80000000u) != 0u;
			ctx.Z = lsl_2d == 0;
			ctx.R0 = lsl_2d;
			ctx.R13 = ctx.R13 + 0x00000010u;
			uint mem_16 = ctx.R13;
			uint addr_29 = mem_16;
			ctx.R4 = Memory.Read32(addr_29 + 0x00000000u);
			uint t32_14 = Memory.Read32(addr_29 + 0x00000004u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_29, 2, false);
			ctx.R13 = mem_16 + 0x00000008u;
			uint ret_2a = t32_14 & ~1u;
			Scheduler.Cycles += CPUTiming.JumpCycles(t32_14, (t32_14 & 1u) != 0);
			// 0x020571D0 pop {r4, pc}: pop r4, pc - branches to ret_2a
			if (ret_2a == return_target_thumb)
				goto epilogue;
			// No label here is a branch target, so any popped address from 0x020571AE up to
			// 0x020571D1 throws. Any other address, except the entry return, goes to IndirectJump
			// and then TailJump.
			if (ret_2a >= 0x020571AEu && ret_2a < 0x020571D2u)
				throw Recomp.JumpError("FUN_020571AC", 0x020571D0u, t32_14);
			// 0x020571D0 pop {r4, pc}: pop r4, pc
			uint tmp_2b = ctx.R14;
			Recomp.IndirectJump(ctx, t32_14);
			Recomp.TailJump(ctx, tmp_2b, return_target_thumb);
		// CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return address.
		epilogue:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((t32_14 >> 0) & 1u) << 5), 0x000000FF); // BX lr
		}
	}
}
}
