/*
 * Runs a guest Thumb routine taking an object in R0 and a value in R1. If the word at object+64
 * equals 16777217, it returns at once with R0 unchanged. Otherwise it sets up a two-word local on
 * the stack and calls FUN_020B0008 twice, first with R1 = object+48 and then with R1 = the second
 * argument. It then calls FUN_020AFBF4, FUN_020AFFE0 and finally FUN_020A414C, passing the local's
 * address to the last one. State is shared through RecompContext and guest memory, with cycles
 * charged to Scheduler along the way.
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
		public static partial class Original
		{
			public static void FUN_020AEF78(RecompContext ctx)
			{
				Recomp.NoteEntry(0x20AEF78);
				// Without the Thumb bit, this address is compared with the popped LR.
				uint RETURN_ADDR = ctx.R14 & ~1u;
				// Each pending resume address is the return point of one of the five calls below.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x20AEF96)) goto bb0;
					if (Recomp.TakePendingResume(0x20AEF9E)) goto bb1;
					if (Recomp.TakePendingResume(0x20AEFB4)) goto bb2;
					if (Recomp.TakePendingResume(0x20AEFBC)) goto bb3;
					if (Recomp.TakePendingResume(0x20AEFC2)) goto bb4;
				}

				// sequential prefetch: 4 Thumb words from 0x020AEF60, 4 from 0x020AEF80
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF60u, 4, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF80u, 4, /*thumb*/true);
				// bb 0x020AEF78
				Recomp.NoteBlock(ctx, 0x020AEF78);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AEF78);
				{ uint __sp = ctx.R13; uint __base = __sp - 16u;
				// LR is saved at +12 of the pushed block, and the epilogue reloads it from there.
				NTRModern.ARM9.Memory.Write32(__base + 0u, ctx.R4);
				NTRModern.ARM9.Memory.Write32(__base + 4u, ctx.R5);
				NTRModern.ARM9.Memory.Write32(__base + 8u, ctx.R6);
				NTRModern.ARM9.Memory.Write32(__base + 12u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 4, true); ctx.R13 = ctx.R13 - 16u; }
				// Another 16 bytes are reserved below the push. SP+0 and SP+4 hold stack
				// arguments, and SP+8 and SP+12 hold the local pair.
				ctx.R13 = ctx.R13 - 16u;
				ctx.R5 = ctx.R0;
				ctx.R4 = ctx.R1;
				// This comparison runs after the frame is reserved, so both the early exit and the
				// full path undo the same 32 bytes in bb4.
				ctx.R2 = Loads.Word(ctx.R5 + 64u);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20AEFC8u);
				ctx.R1 = 16777217u;
				{ uint __a = ctx.R2; uint __b = ctx.R1; uint __r = __a - __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__a >= __b);
				ctx.V = (int)((uint)((__a ^ __b) & (__a ^ __r))) < 0;
				 }
				// On equality, R0 has not been touched yet, so the routine returns its first
				// argument.
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20AEFC2u, true); goto bb4; }
				// fall-through (Cond fallthrough)
				// sequential prefetch: 7 Thumb words from 0x020AEF80
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF80u, 7, /*thumb*/true);
				// The local pair becomes 16777217 at SP+8 and zero at SP+12.
				Memory.Write32((ctx.R13 + 8u), ctx.R1);
				ctx.R1 = ctx.R5;
				ctx.R6 = 0u;
				{ uint __a = ctx.R1; uint __b = 48u; uint __r = __a + __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				ctx.R1 = __r;
				 }
				Memory.Write32((ctx.R13 + 12u), ctx.R6);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0008u, true);
				ctx.R14 = 0x20AEF97u; Recomp.PushActiveCall(0x20AEF96); Funcs.FUN_020B0008(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEF96)) return;
				bb0:
				// sequential prefetch: 4 Thumb words from 0x020AEF80
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF80u, 4, /*thumb*/true);
				// R1 is copied from R4 here because R4 is reused for the local's address right
				// after this call.
				ctx.R0 = ctx.R5;
				{ uint __a = ctx.R4; uint __b = 0u; uint __r = __a + __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				ctx.R1 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20B0008u, true);
				ctx.R14 = 0x20AEF9Fu; Recomp.PushActiveCall(0x20AEF9E); Funcs.FUN_020B0008(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEF9E)) return;
				bb1:
				// sequential prefetch: 1 Thumb words from 0x020AEF80, 10 from 0x020AEFA0
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF80u, 1, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFA0u, 10, /*thumb*/true);
				// R4 = SP+8, the local pair's address, which is kept in R4 for the FUN_020A414C
				// call at the end.
				ctx.R4 = ctx.R13;
				{ uint __a = ctx.R4; uint __r = __a + 8u; ctx.R4 = __r;
				 }
				// The pointer at SP+0 and the zero at SP+4 are the fifth and sixth arguments under
				// the ARM calling convention.
				Memory.Write32((ctx.R13 + 0u), ctx.R4);
				Memory.Write32((ctx.R13 + 4u), ctx.R6);
				ctx.R3 = Loads.Word(ctx.R5 + 36u);
				ctx.R1 = ctx.R5;
				ctx.R0 = ctx.R5;
				{ uint __a = ctx.R1; uint __r = __a + 64u; ctx.R1 = __r;
				 }
				ctx.R2 = 2u;
				{ uint __a = ctx.R3; uint __b = 2u; uint __r = __a - __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__a >= __b);
				ctx.V = (int)((uint)((__a ^ __b) & (__a ^ __r))) < 0;
				ctx.R3 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20AFBF4u, true);
				ctx.R14 = 0x20AEFB5u; Recomp.PushActiveCall(0x20AEFB4); Funcs.FUN_020AFBF4(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEFB4)) return;
				bb2:
				// sequential prefetch: 4 Thumb words from 0x020AEFA0
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFA0u, 4, /*thumb*/true);
				{ uint __a = ctx.R5; uint __b = 0u; uint __r = __a + __b; ctx.R0 = __r;
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				 }
				{ uint __r = 2u;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.R1 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20AFFE0u, true);
				ctx.R14 = 0x20AEFBDu; Recomp.PushActiveCall(0x20AEFBC); Funcs.FUN_020AFFE0(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEFBC)) return;
				bb3:
				// sequential prefetch: 2 Thumb words from 0x020AEFA0, 1 from 0x020AEFC0
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFA0u, 2, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEFC0u, 1, /*thumb*/true);
				{ uint __a = ctx.R4; uint __b = 0u; uint __r = __a + __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				ctx.R0 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20A414Cu, true);
				ctx.R14 = 0x20AEFC3u; Recomp.PushActiveCall(0x20AEFC2); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEFC2)) return;
				// The first adjustment drops the locals, and the next four reads restore R4 to R6
				// and the return address.
				bb4:
				uint __retPop;
				do {
					// sequential prefetch: 2 Thumb words from 0x020AEFC0
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AEFC0u, 2, /*thumb*/true);
					ctx.R13 = ctx.R13 + 16u;
					uint __popSp = ctx.R13;
					ctx.R4 = Memory.Read32(__popSp + 0u);
					ctx.R5 = Memory.Read32(__popSp + 4u);
					ctx.R6 = Memory.Read32(__popSp + 8u);
					__retPop = Memory.Read32(__popSp + 12u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(__popSp, 4, false); ctx.R13 = __popSp + 16u;
					Scheduler.Cycles += CPUTiming.JumpCycles(__retPop, (__retPop & 1u) != 0u);
					if ((__retPop & ~1u) == RETURN_ADDR) goto __ret;
					switch (__retPop & ~1u) {
						// A popped address equal to bb4's runs this epilogue again.
						case 0x20AEFC2u: goto bb4;
						default: break;
					}
					// Addresses inside the routine other than bb4 raise JumpError. Outside
					// addresses go through IndirectJump and TailJump.
					if ((__retPop & ~1u) >= 0x020AEF7Au && (__retPop & ~1u) < 0x020AEFCCu) throw Recomp.JumpError("FUN_020AEF78", 0x020AEFC4u, __retPop);
					{ uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __retPop); Recomp.TailJump(ctx, __tr, RETURN_ADDR); }
				} while (false);
				// CPSR bit 5 follows bit 0 of the popped address, setting Thumb or ARM state for
				// the caller.
				__ret:
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retPop & 1u) << 5), 0xFF);
			}
		}
	}
}
