/*
 * Runs a guest Thumb routine that takes an object in R0 and a record pointer in R2, passes the
 * word at object+24 to FUN_020AC2EC, and returns 0 in R0 if that call leaves R0 zero, otherwise 1.
 * On the nonzero path, bit 25 of the record's word at +4 picks one of two helpers. The low 24 bits
 * of that word, scaled by 16, then index either a table at object+32 (for FUN_020A4350) or a base
 * at object+44 (for FUN_020A4174). Registers, flags and the stack live in the shared
 * RecompContext, and Scheduler.Cycles is charged at each fetch, jump and memory access.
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
			public static void FUN_020AEF28(RecompContext ctx)
			{
				Recomp.NoteEntry(0x20AEF28);
				// The Thumb bit is cleared so the popped return address can be compared with it in
				// the epilogue.
				uint RETURN_ADDR = ctx.R14 & ~1u;
				// After an unwind, TakePendingResume picks the label just past the matching call
				// site, so execution continues there without rerunning the prologue.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x20AEF34)) goto bb0;
					if (Recomp.TakePendingResume(0x20AEF56)) goto bb1;
					if (Recomp.TakePendingResume(0x20AEF5C)) goto bb2;
					if (Recomp.TakePendingResume(0x20AEF5E)) goto bb3;
					if (Recomp.TakePendingResume(0x20AEF6C)) goto bb4;
					if (Recomp.TakePendingResume(0x20AEF70)) goto bb5;
				}

				// sequential prefetch: 6 Thumb words from 0x020AEF20
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF20u, 6, /*thumb*/true);
				// bb 0x020AEF28
				Recomp.NoteBlock(ctx, 0x020AEF28);
				// Pending scheduler events run before the block's work once the cycle count
				// reaches NextEvent.
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AEF28);
				{ uint __sp = ctx.R13; uint __base = __sp - 16u;
				// The push stores R3, R4, R5 and LR at ascending addresses below SP, and both
				// epilogues read them back from the same offsets.
				NTRModern.ARM9.Memory.Write32(__base + 0u, ctx.R3);
				NTRModern.ARM9.Memory.Write32(__base + 4u, ctx.R4);
				NTRModern.ARM9.Memory.Write32(__base + 8u, ctx.R5);
				NTRModern.ARM9.Memory.Write32(__base + 12u, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__base, 4, true); ctx.R13 = ctx.R13 - 16u; }
				// R5 and R4 hold the object and record across the calls, since R0 to R3 may be
				// overwritten by a callee under the ARM calling convention.
				ctx.R5 = ctx.R0;
				ctx.R0 = Loads.Word(ctx.R5 + 24u);
				{ uint __a = ctx.R2; uint __b = 0u; uint __r = __a + __b;
				// Adding zero only sets flags: C and V always come out false, and Z is set when R2
				// is zero.
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				ctx.R4 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20AC2ECu, true);
				// The low bit of R14 marks the return as Thumb, and PushActiveCall/PopActiveCall
				// bracket the call.
				ctx.R14 = 0x20AEF35u; Recomp.PushActiveCall(0x20AEF34); Funcs.FUN_020AC2EC(ctx); Recomp.PopActiveCall();
				// During an unwind this frame returns at once unless TryResumeAt accepts this call
				// site, in which case it continues at bb0.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEF34)) return;
				bb0:
				// sequential prefetch: 2 Thumb words from 0x020AEF20
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF20u, 2, /*thumb*/true);
				{ uint __a = ctx.R0; uint __b = 0u; uint __r = __a - __b;
				ctx.Z = (__r == 0u);
				ctx.C = (__a >= __b);
				ctx.V = (int)((uint)((__a ^ __b) & (__a ^ __r))) < 0;
				 }
				// A zero result from FUN_020AC2EC goes straight to bb5, which returns 0.
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20AEF70u, true); goto bb5; }
				// fall-through (Cond fallthrough)
				// sequential prefetch: 4 Thumb words from 0x020AEF20
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF20u, 4, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 1, /*thumb*/true);
				ctx.R0 = 2u;
				ctx.R1 = Loads.Word(ctx.R4 + 4u);
				// 2 << 24 is 0x02000000, so the AND tests bit 25 of the record's word at +4.
				ctx.R0 = ctx.R0 << 24;
				{ uint __r = ctx.R0 & ctx.R1;
				ctx.Z = (__r == 0u);
				 }
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AEF5Eu, true); goto bb3; }
				// fall-through (Cond fallthrough)
				// sequential prefetch: 8 Thumb words from 0x020AEF40
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 8, /*thumb*/true);
				{ uint __a = ctx.R1; uint __r = __a << 8; ctx.R0 = __r;
				 }
				// (R1 << 8) >> 4 keeps the low 24 bits scaled by 16; for example, 0x12345678
				// becomes 0x03456780.
				ctx.R2 = Loads.Word(ctx.R5 + 32u);
				{ uint __a = ctx.R0; uint __r = __a >> 4; ctx.R0 = __r;
				 }
				{ uint __a = ctx.R2; uint __r = __a + ctx.R0; ctx.R1 = __r;
				 }
				// R1 keeps the slot address while R2 receives the word stored in it.
				ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20AEF74u);
				ctx.R0 = 134283264u;
				{ uint __a = ctx.R2; uint __b = ctx.R0; uint __r = __a - __b;
				ctx.Z = (__r == 0u);
				 }
				// On a mismatch, FUN_020A4350 receives the slot address itself in R1.
				if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20AEF56u, true); goto bb1; }
				// fall-through (Cond fallthrough)
				// sequential prefetch: 2 Thumb words from 0x020AEF40
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 2, /*thumb*/true);
				// On a match, R1 becomes the word at slot+4 plus 12.
				ctx.R1 = Loads.Word(ctx.R1 + 4u);
				ctx.R1 = ctx.R1 + 12u;
				bb1:
				// sequential prefetch: 3 Thumb words from 0x020AEF40
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 3, /*thumb*/true);
				{ uint __a = ctx.R4; uint __b = 0u; uint __r = __a + __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				ctx.R0 = __r;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4350u, true);
				ctx.R14 = 0x20AEF5Du; Recomp.PushActiveCall(0x20AEF5C); Funcs.FUN_020A4350(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEF5C)) return;
				// bb2 only jumps to bb4, so both helper paths return 1.
				bb2:
				// sequential prefetch: 1 Thumb words from 0x020AEF40
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 1, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020AEF6Cu, true);
				goto bb4;
				bb3:
				// sequential prefetch: 1 Thumb words from 0x020AEF40, 6 from 0x020AEF60
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF40u, 1, /*thumb*/true);
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020AEF60u, 6, /*thumb*/true);
				{ uint __a = ctx.R1; uint __r = __a << 8; ctx.R1 = __r;
				 }
				// With bit 25 clear, the same scaled offset is added to the base at object+44, and
				// R0 gets the record pointer for FUN_020A4174.
				ctx.R2 = Loads.Word(ctx.R5 + 44u);
				{ uint __a = ctx.R1; uint __r = __a >> 4; ctx.R1 = __r;
				 }
				ctx.R0 = ctx.R4;
				{ uint __a = ctx.R2; uint __b = ctx.R1; uint __r = __a + __b;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.R1 = __r; ctx.C = (__r < __a);
				ctx.V = (int)((uint)((__a ^ __r) & (__b ^ __r))) < 0;
				 }
				Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4174u, true);
				ctx.R14 = 0x20AEF6Du; Recomp.PushActiveCall(0x20AEF6C); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20AEF6C)) return;
				bb4:
				// sequential prefetch: 2 Thumb words from 0x020AEF60
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AEF60u, 2, /*thumb*/true);
				{ uint __r = 1u;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.R0 = __r;
				 }
				uint __popSp = ctx.R13;
				ctx.R3 = Memory.Read32(__popSp + 0u);
				ctx.R4 = Memory.Read32(__popSp + 4u);
				ctx.R5 = Memory.Read32(__popSp + 8u);
				uint __retPop = Memory.Read32(__popSp + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__popSp, 4, false); ctx.R13 = __popSp + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(__retPop, (__retPop & 1u) != 0u);
				// The normal exit applies when the popped LR equals the caller's return address.
				if ((__retPop & ~1u) == RETURN_ADDR) goto __ret;
				// A popped address inside this routine goes to the matching label or raises
				// JumpError. Any other address is run via IndirectJump, then TailJump continues
				// toward RETURN_ADDR.
				switch (__retPop & ~1u) {
					case 0x20AEF56u: goto bb1;
					case 0x20AEF5Eu: goto bb3;
					case 0x20AEF6Cu: goto bb4;
					case 0x20AEF70u: goto bb5;
					default: break;
				}
				if ((__retPop & ~1u) >= 0x020AEF2Au && (__retPop & ~1u) < 0x020AEF78u) throw Recomp.JumpError("FUN_020AEF28", 0x020AEF6Eu, __retPop);
				{ uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __retPop); Recomp.TailJump(ctx, __tr, RETURN_ADDR); }
				// CPSR bit 5, the Thumb state bit, is taken from bit 0 of the popped address.
				__ret:
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retPop & 1u) << 5), 0xFF); return;
				// This path matches bb4 except that it returns 0.
				bb5:
				// sequential prefetch: 2 Thumb words from 0x020AEF60
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AEF60u, 2, /*thumb*/true);
				{ uint __r = 0u;
				ctx.N = ((__r & 0x80000000u) != 0u);
				ctx.Z = (__r == 0u);
				ctx.R0 = __r;
				 }
				uint __popSp1 = ctx.R13;
				ctx.R3 = Memory.Read32(__popSp1 + 0u);
				ctx.R4 = Memory.Read32(__popSp1 + 4u);
				ctx.R5 = Memory.Read32(__popSp1 + 8u);
				uint __retPop1 = Memory.Read32(__popSp1 + 12u);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(__popSp1, 4, false); ctx.R13 = __popSp1 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(__retPop1, (__retPop1 & 1u) != 0u);
				if ((__retPop1 & ~1u) == RETURN_ADDR) goto __ret1;
				switch (__retPop1 & ~1u) {
					case 0x20AEF56u: goto bb1;
					case 0x20AEF5Eu: goto bb3;
					case 0x20AEF6Cu: goto bb4;
					case 0x20AEF70u: goto bb5;
					default: break;
				}
				if ((__retPop1 & ~1u) >= 0x020AEF2Au && (__retPop1 & ~1u) < 0x020AEF78u) throw Recomp.JumpError("FUN_020AEF28", 0x020AEF72u, __retPop1);
				{ uint __tr = ctx.R14; Recomp.IndirectJump(ctx, __retPop1); Recomp.TailJump(ctx, __tr, RETURN_ADDR); }
				__ret1:
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__retPop1 & 1u) << 5), 0xFF);
			}
		}
	}
}
