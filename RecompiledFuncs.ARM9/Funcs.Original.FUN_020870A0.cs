/*
 * Runs a fixed series of calls using the caller's R0 and R1. When R1 equals 1 it first calls
 * FUN_0205C264 with 1. It then calls FUN_02025A68 with 11 and the original R0, FUN_0205CEA8 with 0
 * and 257, FUN_02075840 with the original R0, and FUN_0205CEA8 with 0 and 258. Again only when R1
 * equals 1, it ends by calling FUN_0205C264 with 0. The incoming R0 and R1 are kept in R5 and R6
 * across the calls, and each of the six call sites has a resume address, so an unwind can re-enter
 * just after it.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020870A0(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020870A0);
			// Return address with the Thumb bit cleared; the epilogue compares the popped PC with
			// it to tell a normal return from any other jump.
			var lr = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume)
			{
				// Each resume address is the matching call's R14 value with bit 0 cleared, so
				// resuming jumps past the prologue straight to the code after that call.
				if (Recomp.TakePendingResume(0x020870b0)) goto L0;
				if (Recomp.TakePendingResume(0x020870ba)) goto L1;
				if (Recomp.TakePendingResume(0x020870c6)) goto L2;
				if (Recomp.TakePendingResume(0x020870cc)) goto L3;
				if (Recomp.TakePendingResume(0x020870d6)) goto L4;
				if (Recomp.TakePendingResume(0x020870e0)) goto L5;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870A0, 5, true);
			Recomp.NoteBlock(ctx, 0x020870A0);
			// Pending scheduler events are handled before the body runs once the cycle count
			// reaches the next event time.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020870A0);
			var sp = ctx.R13;
			// Six words go from SP-24 upward: R3, R4, R5, R6, R7, then R14 at SP-4. The epilogue
			// reads back the same layout.
			var addr = sp - 24;
			Write32(addr, ctx.R3);
			Write32((uint)(addr + 4), ctx.R4);
			Write32((uint)(addr + 8), ctx.R5);
			Write32((uint)(addr + 12), ctx.R6);
			Write32((uint)(addr + 16), ctx.R7);
			Write32((uint)(addr + 20), ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
			ctx.R13 = sp - 24;
			// R1 and R0 move into R6 and R5 so they are still held after the calls below. R6
			// decides both conditional calls, and R5 is passed twice.
			ctx.R6 = ctx.R1;
			ctx.R5 = ctx.R0;
			/* cmp */
			{
				var __F1 = (uint)ctx.R6;
				var __F2 = 1u;
				var __F3 = __F1 - __F2;
				ctx.Z = __F3 == 0;
				ctx.C = __F1 >= __F2;
				ctx.V = ((__F1 ^ __F2) & (__F1 ^ __F3)) >> 31 != 0;
				/* beq */
				if (!ctx.Z)
				{
					// Any R1 other than 1 skips the first FUN_0205C264 call. For example, R1 = 2
					// leaves Z clear and jumps to L0.
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020870b0, true);
					goto L0;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020870A0, 3, true);
				ctx.R0 = 1;
				ctx.N = ctx.R0 >> 31 != 0;
				ctx.Z = ctx.R0 == 0;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
				// R14 is the return address 0x020870B0 with bit 0 set for Thumb; that value
				// without the bit is the resume address checked on entry.
				ctx.R14 = 0x020870B1;
				Recomp.PushActiveCall(0x020870B0);
				Funcs.FUN_0205C264(ctx);
				Recomp.PopActiveCall();
				// While unwinding, the function returns at once unless this call site is where
				// execution should resume.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870B0))
					return;
			}
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870A0, 5, true);
			ctx.R0 = 0xB;
			/* adds */
			var __A4 = (uint)ctx.R5;
			var __A5 = 0u;
			var __A6 = __A4 + __A5;
			ctx.C = __A6 < __A4;
			ctx.V = (((__A4 ^ __A6) & (__A5 ^ __A6)) >> 31) != 0;
			ctx.R1 = __A6;
			ctx.R4 = ctx.R0;
			ctx.N = ctx.R4 >> 31 != 0;
			ctx.Z = ctx.R4 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
			ctx.R14 = 0x020870BB;
			Recomp.PushActiveCall(0x020870BA);
			Funcs.FUN_02025A68(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870BA))
				return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870A0, 3, true);
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870C0, 3, true);
			ctx.R1 = 0xB;
			ctx.R0 = 0;
			/* adds */
			var __A10 = (uint)ctx.R1;
			var __A11 = 0xF6u;
			// 0xB + 0xF6 = 0x101 (257) becomes R1, with R0 = 0, for FUN_0205CEA8.
			var __A12 = __A10 + __A11;
			ctx.C = __A12 < __A10;
			ctx.V = (((__A10 ^ __A12) & (__A11 ^ __A12)) >> 31) != 0;
			ctx.R1 = __A12;
			// The zero in R7 is the argument for the closing FUN_0205C264 call.
			ctx.R7 = 0;
			ctx.N = ctx.R7 >> 31 != 0;
			ctx.Z = ctx.R7 == 0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
			ctx.R14 = 0x020870C7;
			Recomp.PushActiveCall(0x020870C6);
			Funcs.FUN_0205CEA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870C6))
				return;
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870C0, 3, true);
			/* adds */
			var __A13 = (uint)ctx.R5;
			var __A14 = 0u;
			var __A15 = __A13 + __A14;
			ctx.Z = __A15 == 0;
			ctx.N = __A15 >> 31 != 0;
			ctx.C = __A15 < __A13;
			ctx.V = (((__A13 ^ __A15) & (__A14 ^ __A15)) >> 31) != 0;
			ctx.R0 = __A15;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true);
			ctx.R14 = 0x020870CD;
			Recomp.PushActiveCall(0x020870CC);
			Funcs.FUN_02075840(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870CC))
				return;
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870C0, 5, true);
			// 0xB + 0xF7 = 0x102 (258) becomes R1 for the second FUN_0205CEA8 call.
			ctx.R4 = ctx.R4 + 0xF7;
			ctx.R0 = 0;
			/* adds */
			var __A19 = (uint)ctx.R4;
			var __A20 = 0u;
			var __A21 = __A19 + __A20;
			ctx.Z = __A21 == 0;
			ctx.N = __A21 >> 31 != 0;
			ctx.C = __A21 < __A19;
			ctx.V = (((__A19 ^ __A21) & (__A20 ^ __A21)) >> 31) != 0;
			ctx.R1 = __A21;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8, true);
			ctx.R14 = 0x020870D7;
			Recomp.PushActiveCall(0x020870D6);
			Funcs.FUN_0205CEA8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870D6))
				return;
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020870C0, 2, true);
			/* cmp */
			{
				var __F1 = (uint)ctx.R6;
				var __F2 = 1u;
				var __F3 = __F1 - __F2;
				ctx.N = __F3 >> 31 != 0;
				ctx.Z = __F3 == 0;
				ctx.C = __F1 >= __F2;
				ctx.V = ((__F1 ^ __F2) & (__F1 ^ __F3)) >> 31 != 0;
				/* bne */
				if (!ctx.Z)
				{
					// As at entry, R1 other than 1 skips the call. R1 == 1 calls FUN_0205C264 with
					// R7.
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020870e0, true);
					goto L5;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020870C0, 3, true);
				/* adds */
				var __A26 = (uint)ctx.R7;
				var __A27 = 0u;
				var __A28 = __A26 + __A27;
				ctx.N = __A28 >> 31 != 0;
				ctx.Z = __A28 == 0;
				ctx.C = __A28 < __A26;
				ctx.V = (((__A26 ^ __A28) & (__A27 ^ __A28)) >> 31) != 0;
				ctx.R0 = __A28;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
				ctx.R14 = 0x020870E1;
				Recomp.PushActiveCall(0x020870E0);
				Funcs.FUN_0205C264(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020870E0))
					return;
			}
			L5:
			/* pop {r3, r4, r5, r6, r7, r15} */
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020870E0, 1, true);
			// Restores R3-R7 from the frame, takes the saved R14 as the new PC and moves SP back
			// up by 24.
			addr = ctx.R13;
			var temp1 = addr;
			ctx.R3 = Read32(temp1);
			ctx.R4 = Read32(temp1 + 4);
			ctx.R5 = Read32(temp1 + 8);
			ctx.R6 = Read32(temp1 + 12);
			ctx.R7 = Read32(temp1 + 16);
			var newPC = Read32(temp1 + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp1, 6, false);
			ctx.R13 = addr + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
			if ((newPC & ~1u) == lr)
				goto __skip__;
			var target1 = newPC & ~1u;
			if (target1 == 0x020870b0)
				goto L0;
			if (target1 == 0x020870e0)
				goto L5;
			// Unsigned subtraction wraps targets below 0x020870A2 to large values, so only
			// unmatched targets from 0x020870A2 to 0x020870E1 throw. For example, 0x020870C0 gives
			// 0x1E, which is below 0x40.
			if (target1 - 0x020870A2 < 0x40)
				throw Recomp.JumpError("FUN_020870A0", 0x020870e0, newPC);
			// Any other target is entered as an indirect jump and then handled as a tail call,
			// using the current R14 and the entry return address.
			var __newLr = ctx.R14;
			Recomp.IndirectJump(ctx, newPC);
			Recomp.TailJump(ctx, __newLr, lr);
			// Bit 0x20 (Thumb state) of CPSR follows bit 0 of the return address.
			__skip__:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((newPC & 1) << 5), 0xFF);
		}
	}
}
