/*
 * Runs a Thumb routine in C#: it saves r3–r5 and lr, reserves 16 bytes of locals, and calls
 * FUN_020A532C with the incoming r0. It then fills a 16-byte block at sp, with that result at +0
 * and +8 and the incoming r0 at +4 and +12, and passes the result to FUN_02060500. The reloaded
 * word at sp+0 and the sign of the second result decide whether FUN_02032D04, FUN_020CCD44 or
 * FUN_020CCCA0 run. On a normal return it leaves 0 in r0. Each call is bracketed by
 * PushActiveCall/PopActiveCall and an unwind check, and the labels after calls are where a pending
 * resume re-enters.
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
			// Original: 0x02057120 (thumb)
			// 76 bytes
			public static void FUN_02057120(RecompContext ctx)
		{
			Recomp.NoteEntry(0x02057120u); // entry
			uint return_target_thumb = (ctx.R14 & ~1u);
			// On re-entry after an unwind, the resume addresses are tried in address order, and
			// the first one TakePendingResume reports skips the prologue and continues right after
			// that call.
			if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x0205712Au)) goto pc_3d;
			if (Recomp.TakePendingResume(0x02057138u)) goto pc_3e;
			if (Recomp.TakePendingResume(0x0205714Au)) goto pc_3f;
			if (Recomp.TakePendingResume(0x0205714Eu)) goto pc_40;
			if (Recomp.TakePendingResume(0x02057150u)) goto pc_41;
			if (Recomp.TakePendingResume(0x0205715Au)) goto pc_42;
			if (Recomp.TakePendingResume(0x0205715Cu)) goto pc_43;
			if (Recomp.TakePendingResume(0x02057166u)) goto pc_44;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057120, 5, true); // 5S wait
			Recomp.NoteBlock(ctx, 0x02057120u);
			// Scheduler events are handled only here at entry, once the cycle counter reaches
			// NextEvent; the blocks after each call do not check again.
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02057120u);
			// The push of r3, r4, r5 and lr stores them upward from entry_sp-16, so lr lands at
			// entry_sp-4, and the final pop reads them back in the same order.
			uint entry_sp = ctx.R13;
			Memory.Write32(entry_sp - 0x00000010u, (uint)ctx.R3); // store
			Memory.Write32(entry_sp - 0x0000000Cu, (uint)ctx.R4); // store
			Memory.Write32(entry_sp - 0x00000008u, (uint)ctx.R5); // store
			Memory.Write32(entry_sp - 0x00000004u, ctx.R14); // store
			Scheduler.Cycles -= CPUTiming.SequentialSaving(entry_sp - 0x00000010u, 4, true); // push save
			ctx.R13 = entry_sp - 0x00000010u;
			// 16 bytes of locals are reserved on top of the 16-byte push, so sp is now
			// entry_sp-32.
			ctx.R13 = (ctx.R13 - 0x00000010u); // sub
			// MOV r5, r0 is modelled as r0 + 0, which sets N and Z from the value and leaves C and
			// V false, because adding 0 can neither carry nor overflow.
			uint t16_3a = ctx.R0;
			uint t16_3b = (uint)(0);
			uint t16_3c = (t16_3a + t16_3b);
			ctx.N = (int)t16_3c < 0;
			ctx.Z = t16_3c == 0u;
			ctx.C = t16_3c < t16_3a;
			ctx.V = (int)(((t16_3a ^ t16_3c) & (t16_3b ^ t16_3c)) & 0x80000000u) != 0;
			ctx.R5 = t16_3c;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true); // BL long
			// lr gets the return address with bit 0 set to mark Thumb state, while the active-call
			// record and the resume check use the even address.
			ctx.R14 = 0x0205712Bu;
			Recomp.PushActiveCall(0x0205712Au);
			Funcs.FUN_020A532C(ctx);
			Recomp.PopActiveCall();
			// If a callee began an unwind and this frame is not the resume target, the function
			// returns at once without running its epilogue.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205712Au)) return;
		pc_3d: // 0x0205712A - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057120, 7, true); // 7I fetch
			Memory.Write32(ctx.R13 + 0x00000000u, ctx.R0); // store
			Memory.Write32(ctx.R13 + 0x00000008u, ctx.R0); // store
			Memory.Write32(ctx.R13 + 0x0000000Cu, (uint)ctx.R5); // store
			// r4 keeps the block address so it can be passed to FUN_02032D04 after FUN_02060500
			// returns.
			ctx.R4 = ctx.R13;
			Memory.Write32(ctx.R13 + 0x00000004u, (uint)ctx.R5); // store
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02060500u, true); // BL long
			ctx.R14 = 0x02057139u;
			Recomp.PushActiveCall(0x02057138u);
			Funcs.FUN_02060500(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057138u)) return;
		pc_3e: // 0x02057138 - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057120, 4, true) + CPUTiming.FetchCycles(0x02057140, 1, true); // 4S fetch + 1I fetch
			ctx.R5 = ctx.R0;
			// The word at sp+0 is reloaded and 1 is subtracted; the compare with 0 leaves V clear,
			// so the branch is taken when the difference is zero or negative. A stored 1 gives 0
			// and a stored 0 gives 0xFFFFFFFF, and both set r1 = 0, while a stored 2 gives 1 and
			// calls FUN_02032D04.
			ctx.R0 = Loads.Word(ctx.R13 + 0x00000000u); // load
			ctx.R0 = (ctx.R0 - 0x00000001u); // sub
			uint eq_3b = ctx.R0;
			uint eq_3c = (uint)(0);
			uint eq_3d = (eq_3b - eq_3c);
			ctx.N = (int)eq_3d < 0;
			ctx.Z = eq_3d == 0u;
			ctx.V = (int)(((eq_3b ^ eq_3c) & (eq_3b ^ eq_3d)) & 0x80000000u) != 0;
			if ((ctx.Z || ctx.N != ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205714E, true); // B cond
			goto pc_40;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 4, true); // 4S fetch
			// FUN_02032D04 gets r0 = the block address and r1 = 0, since 0 shifted left by 30 is
			// still 0, and its result becomes r1.
			uint t16_3e = ctx.R4;
			uint t16_3f = (uint)(0);
			uint t16_40 = (t16_3e + t16_3f);
			ctx.C = t16_40 < t16_3e;
			ctx.V = (int)(((t16_3e ^ t16_40) & (t16_3f ^ t16_40)) & 0x80000000u) != 0;
			ctx.R0 = t16_40;
			uint lsl_2e = (uint)(0) << 30;
			ctx.N = (lsl_2e & 0x80000000u) != 0u;
			ctx.Z = lsl_2e == 0;
			ctx.R1 = lsl_2e;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true); // BL long
			ctx.R14 = 0x0205714Bu;
			Recomp.PushActiveCall(0x0205714Au);
			Funcs.FUN_02032D04(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205714Au)) return;
		pc_3f: // 0x0205714A - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 2, true); // 2S fetch
			ctx.R1 = ctx.R0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057150, true); // B long
			goto pc_41;
		pc_40: // 0x0205714E
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 1, true); // 1S fetch
			ctx.R1 = 0;
		pc_41: // 0x02057150
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 2, true); // 2S fetch
			// This branches on the sign of the FUN_02060500 result in r5. With V clear, N == V
			// means a non-negative value such as 0 or 5, which goes to FUN_020CCCA0, while
			// 0xFFFFFFFF falls through to FUN_020CCD44 with r0 = r1.
			uint cmp_39 = ctx.R5;
			uint cmp_3a = (uint)(0);
			uint cmp_3b = (cmp_39 - cmp_3a);
			ctx.N = (int)cmp_3b < 0;
			ctx.V = (int)(((cmp_39 ^ cmp_3a) & (cmp_39 ^ cmp_3b)) & 0x80000000u) != 0;
			if ((ctx.N == ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205715C, true); // B cond
			goto pc_43;
		}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 3, true); // 3S fetch
			uint t16_41 = ctx.R1;
			uint t16_42 = (uint)(0);
			uint t16_43 = (t16_41 + t16_42);
			ctx.N = (int)t16_43 < 0;
			ctx.Z = t16_43 == 0u;
			ctx.C = t16_43 < t16_41;
			ctx.V = (int)(((t16_41 ^ t16_43) & (t16_42 ^ t16_43)) & 0x80000000u) != 0;
			ctx.R0 = t16_43;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD44u, true); // BL long
			ctx.R14 = 0x0205715Bu;
			Recomp.PushActiveCall(0x0205715Au);
			Funcs.FUN_020CCD44(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205715Au)) return;
		pc_42: // 0x0205715A - call return
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 1, true); // 1S fetch
			// After FUN_020CCD44, control skips the FUN_020CCCA0 call and goes straight to the
			// epilogue block.
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02057166, true); // B long
			goto pc_44;
		pc_43: // 0x0205715C
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02057140, 2, true) + CPUTiming.FetchCycles(0x02057160, 3, true); // 2S fetch + 3S fetch
			// FUN_020CCCA0 gets r0 = r5, r1 from the earlier branch, r2 = 1 and r3 = 0x10, then
			// falls into pc_44.
			uint t16_44 = ctx.R5;
			uint t16_45 = (uint)(0);
			uint t16_46 = (t16_44 + t16_45);
			ctx.C = t16_46 < t16_44;
			ctx.V = (int)(((t16_44 ^ t16_46) & (t16_45 ^ t16_46)) & 0x80000000u) != 0;
			ctx.R0 = t16_46;
			ctx.R2 = 0x00000001u;
			uint lsl_30 = (uint)(0x10) << 0;
			ctx.N = (lsl_30 & 0x80000000u) != 0u;
			ctx.Z = lsl_30 == 0;
			ctx.R3 = lsl_30;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCCA0u, true); // BL long
			ctx.R14 = 0x02057167u;
			Recomp.PushActiveCall(0x02057166u);
			Funcs.FUN_020CCCA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057166u)) return;
			// These are declared outside the loop so the range check and jump after it can read
			// the popped word.
			uint t32_14;
			uint ret_28;
		pc_44: // 0x02057166 - call return
			do
		{
			// The epilogue sets r0 = 0, drops the locals and pops r3–r5 and the return word, which
			// brings sp back to entry_sp.
			Scheduler.Cycles += (1) + CPUTiming.FetchCycles(0x02057160, 3, true); // block 1S + 3N
			uint lsl_31 = (uint)(0) << 30;
			ctx.N = (lsl_31 & 0x80000000u) != 0u;
			ctx.Z = lsl_31 == 0;
			ctx.R0 = lsl_31;
			ctx.R13 = ctx.R13 + 0x00000010u;
			uint mem_16 = ctx.R13;
			uint addr_27 = mem_16;
			ctx.R3 = Memory.Read32(addr_27 + 0x00000000u);
			ctx.R4 = Memory.Read32(addr_27 + 0x00000004u);
			ctx.R5 = Memory.Read32(addr_27 + 0x00000008u);
			t32_14 = Memory.Read32(addr_27 + 0x0000000Cu);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_27, 4, false);
			ctx.R13 = mem_16 + 0x00000010u;
			ret_28 = t32_14 & ~1u;
			Scheduler.Cycles += CPUTiming.JumpCycles(t32_14, (t32_14 & 1u) != 0);
			// 0x0205716A pop {r3-r5, pc}: pop r3-r5, pc - branches to ret_28
			if (ret_28 == return_target_thumb)
				goto epilogue;
			// A popped address that matches a branch target here continues at that label, and the
			// loop re-runs the epilogue only for its own address, 0x02057166.
			switch (ret_28)
			{
				case 0x0205714Eu:
					goto pc_40;
				case 0x02057150u:
					goto pc_41;
				case 0x0205715Cu:
					goto pc_43;
			}
		} while (ret_28 == 0x02057166u);
			// The range starts after the entry address, so a popped 0x02057120 is passed to
			// IndirectJump, while an unlisted address inside the body throws.
			if (ret_28 >= 0x02057122u && ret_28 < 0x0205716Cu)
				throw Recomp.JumpError("FUN_02057120", 0x0205716Au, t32_14);
			// 0x0205716A pop {r3-r5, pc}: pop r3-r5, pc
			uint tmp_30 = ctx.R14;
			Recomp.IndirectJump(ctx, t32_14);
			Recomp.TailJump(ctx, tmp_30, return_target_thumb);
		// CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the return address.
		epilogue:
			ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((t32_14 >> 0) & 1u) << 5), 0x000000FF); // BX lr
		}
	}
	}
}
