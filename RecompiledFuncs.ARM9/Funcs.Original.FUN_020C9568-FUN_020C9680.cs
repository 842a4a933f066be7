/*
 * Eleven ARM9 routines share one shape: each subtracts 24 from R0 and then passes control to a
 * fixed address whose bit 0 is set. Each routine first charges fetch and literal-read cycles and
 * lets the scheduler run any pending events. It then uses the stack as scratch twice: R2 is pushed
 * and popped around loading -24, and the target is pushed and popped so that it arrives in tmp139.
 * On exit R0 is 24 lower with NZCV set from that add, R12 holds the caller's R2, R2 is unchanged
 * and R13 is back where it started. The target goes through IndirectJump and TailJump unless it
 * equals the return address.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>ARM9 Function FUN_020C9568 (0x020C9568-0x020C9584).</summary>
		public static void FUN_020C9568(RecompContext ctx)
		{
			NoteEntry(0x020C9568);
			// The return address with bit 0 cleared, so it can be compared with the target
			// whatever bit 0 each carries. The final CPSR write still reads bit 0 from R14 itself.
			uint ret = ctx.R14 & ~1u;
			// Fetch cost is charged per 32-byte-aligned block, plus a fixed 2 cycles. All nine
			// fetches of this routine fall in the block starting at 0x020C9560.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9560, 9, true);
			NoteBlock(ctx, 0x020C9568);
			// Pending scheduler events run before this routine changes any register or memory,
			// once the cycle counter reaches the next event time.
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9568);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			// The push above preserves R2 across the literal load. This charge is for reading the
			// word at 0x020C957C that holds -24.
			Cycles += CPUTiming.ReadWordCycles(0x020C957C);
			// Adding -24 subtracts 24 from R0 and sets the flags as an add. For example,
			// 0x02100040 becomes 0x02100028 with C set by the unsigned wrap, 24 becomes 0 with Z
			// and C set, and 0x10 becomes 0xFFFFFFF8 with N set and C clear.
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			// The pop restored the caller's R2. Copying it to R12 frees R2 to carry the target and
			// leaves R12 equal to R2 on exit.
			ctx.R12 = ctx.R2;
			// Charge for reading the second literal word, at 0x020C9580, which holds the target.
			Cycles += CPUTiming.ReadWordCycles(0x020C9580);
			ctx.R2 = 0x020C5579;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			// R2 is back to the caller's value before the pop below, so the push and pop only move
			// the target into tmp139.
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			// The jump cost depends on the target and on its bit 0, which is set for every target
			// in these routines.
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			// When the target equals the return address, no jump is made and the method returns to
			// its caller after the CPSR update.
			if ((tmp139 & ~1u) != ret)
			{
				// Unsigned wraparound turns this single test into a range check. It throws only
				// for targets 0x020C956A through 0x020C9583. The entry 0x020C9568 gives a
				// difference of 0xFFFFFFFE and is jumped to like any other address.
				if ((tmp139 & ~1u) - 0x020C956Au < 26u)
					throw JumpError("FUN_020C9568", 0x020C9578, tmp139);
				// R14 is captured before IndirectJump runs and is handed to TailJump together with
				// ret.
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			// The Thumb bit, bit 5 of CPSR, is set from bit 0 of R14 as it stands at this point.
			// For example, 0x02001235 sets it and 0x02001234 clears it.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C9584 (0x020C9584-0x020C95A0).</summary>
		public static void FUN_020C9584(RecompContext ctx)
		{
			NoteEntry(0x020C9584);
			uint ret = ctx.R14 & ~1u;
			// All nine fetches lie in the aligned block at 0x020C9580, which contains the entry
			// 0x020C9584.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9580, 9, true);
			NoteBlock(ctx, 0x020C9584);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9584);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9598);
			// The V flag is set only on signed overflow. For example, R0 = 0x80000010 gives
			// 0x7FFFFFF8 with V and C set.
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C959C);
			// This target differs from the previous routine's only in the constant, and its bit 0
			// is again 1.
			ctx.R2 = 0x020C556D;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C9586 through 0x020C959F.
				if ((tmp139 & ~1u) - 0x020C9586u < 26u)
					throw JumpError("FUN_020C9584", 0x020C9594, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C95A0 (0x020C95A0-0x020C95BC).</summary>
		public static void FUN_020C95A0(RecompContext ctx)
		{
			NoteEntry(0x020C95A0);
			uint ret = ctx.R14 & ~1u;
			// The entry is itself 32-byte aligned, so the block base equals the entry address.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C95A0, 9, true);
			NoteBlock(ctx, 0x020C95A0);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C95A0);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C95B4);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C95B8);
			ctx.R2 = 0x020C62E9;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// The guarded range is 0x020C95A2 through 0x020C95BB. A target below the entry
				// wraps to a large difference and passes.
				if ((tmp139 & ~1u) - 0x020C95A2u < 26u)
					throw JumpError("FUN_020C95A0", 0x020C95B0, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C95BC (0x020C95BC-0x020C95D8).</summary>
		public static void FUN_020C95BC(RecompContext ctx)
		{
			NoteEntry(0x020C95BC);
			uint ret = ctx.R14 & ~1u;
			// This routine straddles a block boundary. The fetches at 0x020C95BC and 0x020C95BE
			// count against the block at 0x020C95A0, and the remaining seven count against
			// 0x020C95C0, for nine in total.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C95A0, 2, true) + CPUTiming.FetchCycles(0x020C95C0, 7, true);
			NoteBlock(ctx, 0x020C95BC);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C95BC);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C95D0);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C95D4);
			ctx.R2 = 0x020C62DD;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C95BE through 0x020C95D7.
				if ((tmp139 & ~1u) - 0x020C95BEu < 26u)
					throw JumpError("FUN_020C95BC", 0x020C95CC, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C95D8 (0x020C95D8-0x020C95F4).</summary>
		public static void FUN_020C95D8(RecompContext ctx)
		{
			NoteEntry(0x020C95D8);
			uint ret = ctx.R14 & ~1u;
			// Four fetches fall before 0x020C95E0 and five after it, still nine in total.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C95C0, 4, true) + CPUTiming.FetchCycles(0x020C95E0, 5, true);
			NoteBlock(ctx, 0x020C95D8);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C95D8);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C95EC);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C95F0);
			ctx.R2 = 0x020C6579;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C95DA through 0x020C95F3.
				if ((tmp139 & ~1u) - 0x020C95DAu < 26u)
					throw JumpError("FUN_020C95D8", 0x020C95E8, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C95F4 (0x020C95F4-0x020C9610).</summary>
		public static void FUN_020C95F4(RecompContext ctx)
		{
			NoteEntry(0x020C95F4);
			uint ret = ctx.R14 & ~1u;
			// The split here is six fetches in the block at 0x020C95E0 and three in the block at
			// 0x020C9600.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C95E0, 6, true) + CPUTiming.FetchCycles(0x020C9600, 3, true);
			NoteBlock(ctx, 0x020C95F4);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C95F4);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9608);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C960C);
			ctx.R2 = 0x020C656D;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C95F6 through 0x020C960F.
				if ((tmp139 & ~1u) - 0x020C95F6u < 26u)
					throw JumpError("FUN_020C95F4", 0x020C9604, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C9610 (0x020C9610-0x020C962C).</summary>
		public static void FUN_020C9610(RecompContext ctx)
		{
			NoteEntry(0x020C9610);
			uint ret = ctx.R14 & ~1u;
			// Eight fetches fall in the block at 0x020C9600 and one in the block at 0x020C9620.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9600, 8, true) + CPUTiming.FetchCycles(0x020C9620, 1, true);
			NoteBlock(ctx, 0x020C9610);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9610);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9624);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C9628);
			ctx.R2 = 0x020C68F9;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C9612 through 0x020C962B.
				if ((tmp139 & ~1u) - 0x020C9612u < 26u)
					throw JumpError("FUN_020C9610", 0x020C9620, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C962C (0x020C962C-0x020C9648).</summary>
		public static void FUN_020C962C(RecompContext ctx)
		{
			NoteEntry(0x020C962C);
			uint ret = ctx.R14 & ~1u;
			// Every fetch of this routine lies in the block at 0x020C9620.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9620, 9, true);
			NoteBlock(ctx, 0x020C962C);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C962C);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9640);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C9644);
			ctx.R2 = 0x020C68ED;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C962E through 0x020C9647.
				if ((tmp139 & ~1u) - 0x020C962Eu < 26u)
					throw JumpError("FUN_020C962C", 0x020C963C, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C9648 (0x020C9648-0x020C9664).</summary>
		public static void FUN_020C9648(RecompContext ctx)
		{
			NoteEntry(0x020C9648);
			uint ret = ctx.R14 & ~1u;
			// Every fetch lies in the block at 0x020C9640.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9640, 9, true);
			NoteBlock(ctx, 0x020C9648);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9648);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C965C);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C9660);
			ctx.R2 = 0x020C6C71;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C964A through 0x020C9663.
				if ((tmp139 & ~1u) - 0x020C964Au < 26u)
					throw JumpError("FUN_020C9648", 0x020C9658, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C9664 (0x020C9664-0x020C9680).</summary>
		public static void FUN_020C9664(RecompContext ctx)
		{
			NoteEntry(0x020C9664);
			uint ret = ctx.R14 & ~1u;
			// The literals at 0x020C9678 and 0x020C967C are charged separately below, so only the
			// nine fetches count against the block at 0x020C9660.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9660, 9, true);
			NoteBlock(ctx, 0x020C9664);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9664);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9678);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C967C);
			ctx.R2 = 0x020C6C65;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C9666 through 0x020C967F.
				if ((tmp139 & ~1u) - 0x020C9666u < 26u)
					throw JumpError("FUN_020C9664", 0x020C9674, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
		/// <summary>ARM9 Function FUN_020C9680 (0x020C9680-0x020C969C).</summary>
		public static void FUN_020C9680(RecompContext ctx)
		{
			NoteEntry(0x020C9680);
			uint ret = ctx.R14 & ~1u;
			// The entry 0x020C9680 is block-aligned, like 0x020C95A0.
			Cycles += 2 + CPUTiming.FetchCycles(0x020C9680, 9, true);
			NoteBlock(ctx, 0x020C9680);
			if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C9680);
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			Cycles += CPUTiming.ReadWordCycles(0x020C9694);
			ctx.R2 = unchecked((uint)-24);
			{ uint a = (uint)(ctx.R2), b = (uint)(ctx.R0), r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a; ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0; ctx.R0 = r; }
			{ var tmp = ctx.R13; ctx.R2 = Read32(tmp); ctx.R13 = tmp + 4; }
			ctx.R12 = ctx.R2;
			Cycles += CPUTiming.ReadWordCycles(0x020C9698);
			ctx.R2 = 0x020C6F15;
			{ var tmp = ctx.R13; Write32(tmp - 4, ctx.R2); ctx.R13 = tmp - 4; }
			ctx.R2 = ctx.R12;
			uint tmp139;
			{ var tmp = ctx.R13; tmp139 = Read32(tmp); ctx.R13 = tmp + 4; }
			Cycles += CPUTiming.JumpCycles(tmp139, (tmp139 & 1u) != 0u);
			if ((tmp139 & ~1u) != ret)
			{
				// This test rejects targets 0x020C9682 through 0x020C969B. Beyond that range, the
				// target passes to IndirectJump unchanged.
				if ((tmp139 & ~1u) - 0x020C9682u < 26u)
					throw JumpError("FUN_020C9680", 0x020C9690, tmp139);
				uint lr = ctx.R14;
				IndirectJump(ctx, tmp139);
				TailJump(ctx, lr, ret);
			}
			// This runs whether or not a jump was made, so on return the Thumb bit always follows
			// R14 bit 0.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
		}
	}
}
