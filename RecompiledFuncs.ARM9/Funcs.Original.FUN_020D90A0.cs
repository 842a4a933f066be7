/*
 * Runs up to three calls through function pointers, bracketed by calls to FUN_02009A08 and
 * FUN_02009A14 that each get the halfword at 36168072. The first call's pointer is the first slot
 * of a table; that table's address is the first word of the object whose address is stored at
 * 36168076. The other two use the table's +8 slot, with arguments picked by the incoming R1. All
 * three share a 32-byte stack buffer at sp+5. A zero result sets bits in the object's halfword at
 * +4 and skips the remaining calls. That path then writes 3 at offset 20 of the structure whose
 * address came in R0.
 */
#pragma warning disable CS0164, CS0219, CS0414
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		public static void FUN_020D90A0(RecompContext ctx)
		{
			Recomp.NoteEntry(34443424u);
			// Bit 0 is masked off so the popped return address can be compared with the entry link
			// in the epilogue regardless of its Thumb bit.
			uint lr = ctx.R14 & 0xFFFFFFFEu;
			// Each resume address is one of the return points set in R14 below with bit 0 cleared,
			// so an unwinding context re-enters just after the matching call.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34443440u)) goto L0;
				if (Recomp.TakePendingResume(34443452u)) goto L1;
				if (Recomp.TakePendingResume(34443472u)) goto L2;
				if (Recomp.TakePendingResume(34443486u)) goto L3;
				if (Recomp.TakePendingResume(34443502u)) goto L4;
				if (Recomp.TakePendingResume(34443528u)) goto L5;
				if (Recomp.TakePendingResume(34443544u)) goto L6;
				if (Recomp.TakePendingResume(34443572u)) goto L7;
				if (Recomp.TakePendingResume(34443588u)) goto L8;
				if (Recomp.TakePendingResume(34443594u)) goto L9;
				if (Recomp.TakePendingResume(34443600u)) goto L10;
				if (Recomp.TakePendingResume(34443608u)) goto L11;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34443424u, 8);
			Recomp.NoteBlock(ctx, 34443424u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34443424u);
			{
				// Saves R3–R7 and the link as one 24-byte block, lowest register at the lowest
				// address; the epilogue reads them back in the same order.
				uint sp = ctx.R13;
				uint address4 = sp - 24;
				Memory.Write32(address4, ctx.R3);
				Memory.Write32(address4 + 4, ctx.R4);
				Memory.Write32(address4 + 8, ctx.R5);
				Memory.Write32(address4 + 12, ctx.R6);
				Memory.Write32(address4 + 16, ctx.R7);
				Memory.Write32(address4 + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(address4, 6, true);
				ctx.R13 = sp - 24;
			}
			// Reserves 40 bytes of locals; the incoming R0 at [sp] is read back at L9, and the
			// 32-byte buffer at sp+5 ends at sp+36, inside this area.
			ctx.R13 = ctx.R13 - 40u;
			Memory.Write32(ctx.R13, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443612u);
			ctx.R0 = 36168072u;
			{
				// Copies R1 into R7, setting flags as an add of zero; R7 survives the first two
				// calls and becomes the table index at L4.
				uint tmp = ctx.R1;
				uint tmp2 = 0;
				uint tmp3 = tmp + tmp2;
				ctx.N = (int)tmp3 < 0;
				ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R7 = tmp3;
			}
			ctx.R0 = Loads.Halfword(ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(33593864u);
			// The return address has bit 0 set, and the epilogue turns that bit into the T bit, so
			// the caller resumes in Thumb state.
			ctx.R14 = 34443441u;
			Recomp.PushActiveCall(34443440u);
			FUN_02009A08(ctx);
			Recomp.PopActiveCall();
			// During an unwind this returns at once, unless this call site is the resume target.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443440u)) return;
			L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443424u, 6);
			// R6 and R0 both end up as sp+5, the buffer start. R6 is kept so it can be passed
			// again as R2 to the first indirect call.
			ctx.R6 = ctx.R13 + 4u;
			ctx.R6 = ctx.R6 + 1u;
			{
				uint tmp = ctx.R6;
				uint tmp2 = 0;
				uint tmp3 = tmp + tmp2;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			{
				uint tmp = 32u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R1 = tmp;
			}
			Scheduler.Cycles += CPUTiming.JumpCycles(33660176u);
			ctx.R14 = 34443453u;
			Recomp.PushActiveCall(34443452u);
			FUN_02019D10(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443452u)) return;
			L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443424u, 2) + CPUTiming.FetchCycles(34443456u, 8);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443616u);
			ctx.R0 = 36168076u;
			ctx.R2 = ctx.R6;
			// R5 holds the object address and is reloaded from 36168076 before each later indirect
			// call, because the calls in between may change it.
			ctx.R5 = Loads.Word(ctx.R0);
			ctx.R1 = 0u;
			{
				uint tmp = ctx.R5;
				uint tmp2 = 0;
				uint tmp3 = tmp + tmp2;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			ctx.R6 = Loads.Word(ctx.R0);
			ctx.R3 = 32u;
			// Two loads: the object's first word, then the first word of the table it points to,
			// which is the call target.
			ctx.R6 = Loads.Word(ctx.R6);
			{
				uint tmp = 1u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R4 = tmp;
			}
			// R4 is set to 1 before this call. A zero R0 from the callee clears R4, and L3 tests
			// R4, so a zero result skips the later calls.
			uint target9 = ctx.R6;
			ctx.R14 = 34443473u;
			Scheduler.Cycles += CPUTiming.JumpCycles(target9, (target9 & 1) != 0);
			ctx.R14 = 34443473u;
			Recomp.LookupFunc(target9)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443472u)) return;
			L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443456u, 2);
			uint tmp10 = ctx.R0;
			ctx.Z = tmp10 == 0;
			if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(34443486u);
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34443456u, 5);
				ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34443620u);
				// 514 is ORed into the object's halfword at +4 before R4 is cleared, so the
				// failure mark is written even though the later calls are skipped.
				ctx.R0 = 514u;
				ctx.R4 = 0u;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
			}
			L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443456u, 1) + CPUTiming.FetchCycles(34443488u, 1);
			uint diff = ctx.R4 - 0u;
			ctx.Z = diff == 0u;
			ctx.C = ctx.R4 >= 0u;
			ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ diff)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34443594u);
				goto L9;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34443488u, 6);
			ctx.R0 = ctx.R13 + 4u;
			{
				uint tmp = ctx.R0;
				uint tmp2 = 1u;
				uint tmp3 = tmp + tmp2;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			ctx.R1 = 0u;
			{
				uint tmp = 32u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R2 = tmp;
			}
			Scheduler.Cycles += 2;
			ctx.R14 = 34443503u;
			Recomp.PushActiveCall(34443502u);
			// The buffer at sp+5 goes in again with 0 and 32 in R1 and R2 before the second
			// indirect call reuses it.
			FUN_01FF997C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443502u)) return;
			L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443488u, 9) + CPUTiming.FetchCycles(34443520u, 4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443616u);
			ctx.R0 = 36168076u;
			ctx.R2 = ctx.R13 + 4u;
			ctx.R5 = Loads.Word(ctx.R0);
			// R6 is the incoming R1 times 8, a byte offset into a table of 8-byte entries. For
			// example, R1 = 3 gives 24, so R1 is loaded from 34577708.
			ctx.R6 = ctx.R7 << 3;
			ctx.R0 = ctx.R5;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443624u);
			ctx.R1 = 34577684u;
			ctx.R7 = Loads.Word(ctx.R0);
			ctx.R1 = Loads.Word(ctx.R1 + ctx.R6);
			// Unlike the first call, this one and the third take the table's +8 slot.
			ctx.R7 = Loads.Word(ctx.R7 + 8u);
			{
				uint tmp = ctx.R2;
				uint tmp2 = 1u;
				uint tmp3 = tmp + tmp2;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R2 = tmp3;
			}
			ctx.R3 = 32u;
			{
				uint tmp = 1u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R4 = tmp;
			}
			uint target23 = ctx.R7;
			ctx.R14 = 34443529u;
			Scheduler.Cycles += CPUTiming.JumpCycles(target23, (target23 & 1) != 0);
			ctx.R14 = 34443529u;
			Recomp.LookupFunc(target23)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443528u)) return;
			L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443520u, 2);
			uint tmp24 = ctx.R0;
			ctx.Z = tmp24 == 0;
			if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(34443544u);
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34443520u, 6);
				ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
				ctx.R0 = 129u;
				// 129 << 2 is 516, which differs from the 514 used after the first call, so the
				// flag shows which stage failed.
				ctx.R0 = ctx.R0 << 2;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
				ctx.R4 = 0u;
			}
			L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443520u, 2);
			uint diff27 = ctx.R4 - 0u;
			ctx.Z = diff27 == 0u;
			ctx.C = ctx.R4 >= 0u;
			ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ diff27)) < 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34443594u);
				goto L9;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34443520u, 2) + CPUTiming.FetchCycles(34443552u, 10);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443616u);
			ctx.R0 = 36168076u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443628u);
			ctx.R1 = 34577688u;
			ctx.R5 = Loads.Word(ctx.R0);
			ctx.R2 = ctx.R13 + 4u;
			ctx.R0 = ctx.R5;
			// 34577688 is 4 past 34577684, so the same R6 offset picks the second word of the
			// entry used for the previous call.
			ctx.R1 = Loads.Word(ctx.R1 + ctx.R6);
			ctx.R6 = Loads.Word(ctx.R0);
			{
				uint tmp = ctx.R2;
				uint tmp2 = 1u;
				uint tmp3 = tmp + tmp2;
				ctx.C = tmp3 < tmp;
				ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R2 = tmp3;
			}
			ctx.R6 = Loads.Word(ctx.R6 + 8u);
			ctx.R3 = 32u;
			{
				uint tmp = 1u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R4 = tmp;
			}
			uint target31 = ctx.R6;
			ctx.R14 = 34443573u;
			Scheduler.Cycles += CPUTiming.JumpCycles(target31, (target31 & 1) != 0);
			ctx.R14 = 34443573u;
			Recomp.LookupFunc(target31)(ctx);
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443572u)) return;
			L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443552u, 2);
			uint tmp32 = ctx.R0;
			ctx.Z = tmp32 == 0;
			if (!ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(34443588u);
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34443552u, 4) + CPUTiming.FetchCycles(34443584u, 2);
				ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
				ctx.R0 = 129u;
				ctx.R0 = ctx.R0 << 2;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
				ctx.R4 = 0u;
			}
			L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443584u, 2);
			uint diff35 = ctx.R4 - 0u;
			ctx.N = (int)diff35 < 0;
			ctx.Z = diff35 == 0u;
			ctx.C = ctx.R4 >= 0u;
			ctx.V = (int)((ctx.R4 ^ 0u) & (ctx.R4 ^ diff35)) < 0;
			// A nonzero R4 means all three calls succeeded, so L9 is skipped. A zero R4 falls
			// through to the same L9 write used by the earlier failures.
			if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(34443594u);
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34443584u, 1);
				Scheduler.Cycles += CPUTiming.JumpCycles(34443600u);
				goto L10;
			}
			L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443584u, 3);
			// Reloads the R0 saved at entry and stores 3 at its offset 20; only failure paths
			// reach here.
			ctx.R0 = Loads.Word(ctx.R13);
			{
				uint tmp = 3u;
				ctx.N = (int)tmp < 0;
				ctx.Z = tmp == 0;
				ctx.R1 = tmp;
			}
			Memory.Write32(ctx.R0 + 20u, ctx.R1);
			L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(34443584u, 4);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34443612u);
			ctx.R0 = 36168072u;
			// FUN_02009A14 gets the same halfword that FUN_02009A08 got at entry, read again here.
			ctx.R0 = Loads.Halfword(ctx.R0);
			Scheduler.Cycles += CPUTiming.JumpCycles(33593876u);
			ctx.R14 = 34443609u;
			Recomp.PushActiveCall(34443608u);
			FUN_02009A14(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443608u)) return;
			L11:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443584u, 2);
			// Frees the locals first, then restores registers from the 24-byte block; the return
			// address is taken from that block, not from R14.
			ctx.R13 = ctx.R13 + 40u;
			uint address37 = ctx.R13;
			ctx.R3 = Memory.Read32(address37);
			ctx.R4 = Memory.Read32(address37 + 4);
			ctx.R5 = Memory.Read32(address37 + 8);
			ctx.R6 = Memory.Read32(address37 + 12);
			ctx.R7 = Memory.Read32(address37 + 16);
			uint returnAddress = Memory.Read32(address37 + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(address37, 6, false);
			ctx.R13 = ctx.R13 + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
			// A popped address other than the entry link is treated as a jump. Known labels in
			// this function are re-entered directly, and any other address inside the function
			// raises a jump error.
			if ((returnAddress & 0xFFFFFFFEu) != lr)
			{
				uint link = ctx.R14;
				switch (returnAddress & 0xFFFFFFFEu)
				{
					case 34443472u: goto L2;
					case 34443486u: goto L3;
					case 34443528u: goto L5;
					case 34443544u: goto L6;
					case 34443572u: goto L7;
					case 34443588u: goto L8;
					case 34443594u: goto L9;
					case 34443600u: goto L10;
				}
				if ((returnAddress & 0xFFFFFFFEu) >= 0x020D90A2u && (returnAddress & 0xFFFFFFFEu) <= 0x020D916Fu) throw Recomp.JumpError("FUN_020D90A0", 34443610u, returnAddress);
				Recomp.IndirectJump(ctx, returnAddress);
				// Leaving through another address hands control over by an indirect jump, then a
				// tail jump with the current link and the entry link.
				Recomp.TailJump(ctx, link, lr);
			}
			// The CPSR T bit (0x20) is taken from bit 0 of the return address.
			ctx.WriteCPSR((uint)((uint)(ctx.CPSR & ~0x00000020) | ((returnAddress & 0x00000001) << 5)), 0xFF);
		}
	}
}
