/*
 * Thumb code runs over the register and flag state held in a RecompContext, charging cycles to
 * Scheduler before each block. FUN_020D5B08 walks 31 fixed-size entries reached through a pointer
 * in the object passed in R0. It picks either an entry that matches the record in R1 or the first
 * free entry. It may then fill that entry from the record through two calls to FUN_01FF9A60 and
 * mark it with 1. FUN_020D5B84 loads a global word into R0 and tail-jumps into FUN_020D5B94.
 * FUN_020D5B94 clears one flag bit and sets another in a halfword of that object.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

		/// <summary>
		/// Takes R0 as the object whose word at +200 points to an array of 0x7C-byte entries, and
		/// R1 as the record to match by the 6 bytes at +4. R4 keeps the chosen entry and R5 the
		/// index, and both survive the calls.
		/// </summary>
		public static void FUN_020D5B08(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020D5B08);
			// The Thumb bit is cleared so the popped return address can be compared with this
			// value at the exit.
			var fnReturn = ctx.R14 & 0xFFFFFFFEu;
			// On a resume the code skips the prologue and re-enters at the label where the call or
			// block was left.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x020D5B14)) goto L_020D5B14;
				if (Recomp.TakePendingResume(0x020D5B2E)) goto L_020D5B2E;
				if (Recomp.TakePendingResume(0x020D5B38)) goto L_020D5B38;
				if (Recomp.TakePendingResume(0x020D5B48)) goto L_020D5B48;
				if (Recomp.TakePendingResume(0x020D5B4A)) goto L_020D5B4A;
				if (Recomp.TakePendingResume(0x020D5B4E)) goto L_020D5B4E;
				if (Recomp.TakePendingResume(0x020D5B6E)) goto L_020D5B6E;
				if (Recomp.TakePendingResume(0x020D5B7A)) goto L_020D5B7A;
				if (Recomp.TakePendingResume(0x020D5B7E)) goto L_020D5B7E;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B00, 6, true);
			Recomp.NoteBlock(ctx, 0x020D5B08);
			// Pending scheduler events run as soon as the cycle count reaches NextEvent, before
			// the block's own work.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020D5B08);
			uint temp1 = ctx.R13;
			uint temp2 = temp1 - 24;
			Write32(temp2, ctx.R3);
			Write32(temp2 + 4, ctx.R4);
			Write32(temp2 + 8, ctx.R5);
			Write32(temp2 + 12, ctx.R6);
			Write32(temp2 + 16, ctx.R7);
			Write32(temp2 + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp2, 6, true);
			ctx.R13 = temp1 - 24;
			// The entry R0 overwrites the slot that held the pushed R3. The exit therefore hands
			// back the entry R0 in R3, not the caller's R3.
			Write32(ctx.R13, ctx.R0);
			ctx.R7 = ctx.R1;
			// R4 = 0 means no entry is chosen yet. R5 starts at 1, so entry 0 is never looked at.
			ctx.R4 = 0x00000000;
			ctx.R5 = 0x00000001;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B4A, true);
			goto L_020D5B4A;
		L_020D5B14:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B00, 6, true) + CPUTiming.FetchCycles(0x020D5B20, 3, true);
			Recomp.NoteBlock(ctx, 0x020D5B14);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020D5B14);
			// The object pointer is reloaded from the stack slot on every pass, because R0 is
			// reused for scratch values.
			ctx.R0 = Word(ctx.R13);
			ctx.R0 = ctx.R0 + 200;
			ctx.R1 = Word(ctx.R0);
			ctx.R0 = 0x0000007C;
			// The entry address is base + R5 * 0x7C. For example, R5 = 3 gives base + 372.
			ctx.R0 = ctx.R5 * ctx.R0;
			ctx.R6 = ctx.R1 + ctx.R0;
			ctx.R0 = Word(ctx.R6 + 16);
			temp2 = ctx.R0;
			// A nonzero word at entry+16 marks an entry in use, which is then compared. Zero marks
			// a free entry.
			ctx.Z = temp2 == 0;
			uint temp3;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B2E, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B20, 2, true);
				// Only the first free entry is kept. A later free one sees R4 already set and just
				// moves on.
				temp3 = ctx.R4;
				ctx.Z = temp3 == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B48, true);
					goto L_020D5B48;
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B20, 2, true);
					ctx.R4 = ctx.R6;
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B48, true);
					goto L_020D5B48;
				}
			}
		L_020D5B2E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B20, 5, true);
			// The call gets R0 = entry+4, R1 = record+4 and R2 = 6. A zero result in R0 is taken
			// as a match.
			ctx.R0 = ctx.R6 + 4;
			temp2 = ctx.R7;
			temp3 = 0x00000004;
			uint temp4 = temp2 + temp3;
			ctx.C = temp4 < temp2;
			ctx.V = (int)(~(temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
			ctx.R1 = temp4;
			uint temp5 = 0x00000006;
			ctx.N = (int)temp5 < 0;
			ctx.Z = temp5 == 0;
			ctx.R2 = temp5;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E4C4, true);
			ctx.R14 = 0x020D5B39u;
			Recomp.PushActiveCall(0x020D5B38);
			Funcs.FUN_0200E4C4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5B38))
				return;
		L_020D5B38:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B20, 2, true);
			temp2 = ctx.R0;
			ctx.Z = temp2 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B48, true);
			}
			else
			{
				// On a match, the halfword at record+88 is copied to entry+20 and the entry is
				// chosen. The loop ends at once, even if a free entry was already kept.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B20, 2, true) + CPUTiming.FetchCycles(0x020D5B40, 4, true);
				ctx.R0 = ctx.R7;
				ctx.R0 = ctx.R0 + 88;
				ctx.R0 = Halfword(ctx.R0);
				ctx.R4 = ctx.R6;
				Write16(ctx.R6 + 20, (ushort)(ctx.R0));
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B4E, true);
				goto L_020D5B4E;
			}
		L_020D5B48:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B40, 1, true);
			ctx.R5 = ctx.R5 + 1;
		// The loop runs while R5 < 32 (signed N != V), so it covers indices 1 to 31. At 32 it
		// falls through to the checks below.
		L_020D5B4A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B40, 2, true);
			temp2 = ctx.R5;
			temp3 = 0x00000020;
			temp4 = temp2 - temp3;
			ctx.N = (int)temp4 < 0;
			ctx.V = (int)((temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B14, true);
				goto L_020D5B14;
			}
		L_020D5B4E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B40, 2, true);
			temp2 = ctx.R4;
			temp3 = 0x00000000;
			temp4 = temp2 - temp3;
			ctx.N = (int)temp4 < 0;
			ctx.Z = temp4 == 0;
			ctx.C = temp2 >= temp3;
			ctx.V = (int)((temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
			// With no entry chosen, the function returns without writing anything.
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B7E, true);
				goto L_020D5B7E;
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B40, 6, true);
				// The word at record+80 must equal this constant, or the function returns. R5 now
				// holds record+80 for the second call.
				ctx.R1 = Word(ctx.R7 + 80);
				ctx.R5 = ctx.R7;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5B80);
				ctx.R0 = 0x4D334453;
				ctx.R5 = ctx.R5 + 80;
				temp2 = ctx.R1;
				temp3 = ctx.R0;
				temp4 = temp2 - temp3;
				ctx.N = (int)temp4 < 0;
				ctx.Z = temp4 == 0;
				ctx.C = temp2 >= temp3;
				ctx.V = (int)((temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B7E, true);
					goto L_020D5B7E;
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B40, 1, true) + CPUTiming.FetchCycles(0x020D5B60, 2, true);
					// R5 + 8 is record+88, the same halfword copied on a match. The unsigned test
					// lets only 0 or 1 go on.
					ctx.R0 = ctx.R5 + 8;
					ctx.R0 = Halfword(ctx.R0);
					temp2 = ctx.R0;
					temp3 = 0x00000002;
					temp4 = temp2 - temp3;
					ctx.N = (int)temp4 < 0;
					ctx.Z = temp4 == 0;
					ctx.C = temp2 >= temp3;
					ctx.V = (int)((temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
					if (ctx.C)
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5B7E, true);
						goto L_020D5B7E;
					}
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B60, 5, true);
						// The first call gets R0 = record+4, R1 = entry+4 and R2 = 6.
						ctx.R0 = ctx.R7 + 4;
						temp2 = ctx.R4;
						temp3 = 0x00000004;
						temp4 = temp2 + temp3;
						ctx.C = temp4 < temp2;
						ctx.V = (int)(~(temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
						ctx.R1 = temp4;
						temp5 = 0x00000006;
						ctx.N = (int)temp5 < 0;
						ctx.Z = temp5 == 0;
						ctx.R2 = temp5;
						Scheduler.Cycles += 2;
						ctx.R14 = 0x020D5B6Fu;
						Recomp.PushActiveCall(0x020D5B6E);
						Funcs.FUN_01FF9A60(ctx);
						Recomp.PopActiveCall();
						if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5B6E))
							return;
					}
				}
			}
		// The second call gets R0 = record+80, R1 = entry+12 and R2 = 0x70. Note that 12 + 0x70
		// equals the 0x7C entry stride.
		L_020D5B6E:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B60, 6, true);
			ctx.R1 = ctx.R4;
			ctx.R0 = ctx.R5;
			temp2 = ctx.R1;
			temp3 = 0x0000000C;
			temp4 = temp2 + temp3;
			ctx.C = temp4 < temp2;
			ctx.V = (int)(~(temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
			ctx.R1 = temp4;
			temp5 = 0x00000070;
			ctx.N = (int)temp5 < 0;
			ctx.Z = temp5 == 0;
			ctx.R2 = temp5;
			Scheduler.Cycles += 2;
			ctx.R14 = 0x020D5B7Bu;
			Recomp.PushActiveCall(0x020D5B7A);
			Funcs.FUN_01FF9A60(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5B7A))
				return;
		L_020D5B7A:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B60, 2, true);
			temp5 = 0x00000001;
			ctx.N = (int)temp5 < 0;
			ctx.Z = temp5 == 0;
			ctx.R0 = temp5;
			// The chosen entry's first word is set to 1. This happens only after both calls have
			// returned.
			Write32(ctx.R4, ctx.R0);
		// The epilogue pops R3 to R7 and the return address, then releases the 24 bytes.
		L_020D5B7E:
			uint spRestore;
			do
			{
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5B60, 1, true);
				uint temp6 = ctx.R13;
				uint temp7 = temp6;
				ctx.R3 = Read32(temp7);
				ctx.R4 = Read32(temp7 + 4);
				ctx.R5 = Read32(temp7 + 8);
				ctx.R6 = Read32(temp7 + 12);
				ctx.R7 = Read32(temp7 + 16);
				spRestore = Read32(temp7 + 20);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp7, 6, false);
				ctx.R13 = temp6 + 24;
				Scheduler.Cycles += CPUTiming.JumpCycles(spRestore, (spRestore & 1u) != 0);
				// The normal return is when the popped address equals the caller's LR with the
				// Thumb bit cleared.
				if ((spRestore & ~1u) == fnReturn)
					break;
				// A popped address that matches a label re-enters the loop. Any other address
				// inside the function raises JumpError. Addresses outside go to IndirectJump and
				// then TailJump.
				switch (spRestore & ~1u)
				{
					case 0x020D5B14u:
						goto L_020D5B14;
					case 0x020D5B2Eu:
						goto L_020D5B2E;
					case 0x020D5B48u:
						goto L_020D5B48;
					case 0x020D5B4Au:
						goto L_020D5B4A;
					case 0x020D5B4Eu:
						goto L_020D5B4E;
					case 0x020D5B7Eu:
						goto L_020D5B7E;
					default:
					{
						if ((spRestore & ~1u) >= 0x020D5B0Au && (spRestore & ~1u) <= 0x020D5B82u)
							throw Recomp.JumpError("FUN_020D5B08", 0x020D5B7Eu, spRestore);
						uint temp8 = ctx.R14;
						Recomp.IndirectJump(ctx, spRestore);
						Recomp.TailJump(ctx, temp8, fnReturn);
					}
					break;
				}
			} while (false);
			// CPSR bit 5, the Thumb state bit, is taken from bit 0 of the popped address.
			ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((spRestore & 1) << 5), 0xFF);
			return;
		}

		/// <summary>
		/// Loads the word stored at 0x0227AE64 into R0, then branches through R3 to 0x020D5B95.
		/// That address is FUN_020D5B94 with the Thumb bit set.
		/// </summary>
		public static void FUN_020D5B84(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020D5B84);
			var fnReturn = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B80, 4, true);
			Recomp.NoteBlock(ctx, 0x020D5B84);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020D5B84);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5B8C);
			ctx.R0 = 0x0227AE64;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5B90);
			ctx.R3 = 0x020D5B95;
			ctx.R0 = Word(ctx.R0);
			uint temp2 = ctx.R3;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp2, (temp2 & 1u) != 0);
			// 0x020D5B94 lies outside the checked range, so unless it equals the return address
			// the branch goes through IndirectJump and then TailJump.
			if ((temp2 & ~1u) != fnReturn)
			{
				if ((temp2 & ~1u) >= 0x020D5B86u && (temp2 & ~1u) <= 0x020D5B92u)
					throw Recomp.JumpError("FUN_020D5B84", 0x020D5B8Au, temp2);
				uint temp3 = ctx.R14;
				Recomp.IndirectJump(ctx, temp2);
				Recomp.TailJump(ctx, temp3, fnReturn);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xFF);
			return;
		}

		/// <summary>
		/// Clears bit 3 (0x8) and sets bit 4 (0x10) of the halfword at R0+172. For example, 0x000D
		/// becomes 0x0005 and then 0x0015.
		/// </summary>
		public static void FUN_020D5B94(RecompContext ctx)
		{
			Recomp.NoteEntry(0x020D5B94);
			var fnReturn = ctx.R14 & 0xFFFFFFFEu;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5B80, 6, true) + CPUTiming.FetchCycles(0x020D5BA0, 10, true);
			Recomp.NoteBlock(ctx, 0x020D5B94);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 0x020D5B94);
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 + 172;
			ctx.R2 = Halfword(ctx.R1);
			ctx.R1 = 0x00000008;
			ctx.R2 = ctx.R2 & ~ctx.R1;
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 + 172;
			Write16(ctx.R1, (ushort)(ctx.R2));
			ctx.R1 = ctx.R0;
			ctx.R1 = ctx.R1 + 172;
			// The halfword is read again after the first store, so the OR works on the value just
			// written.
			ctx.R2 = Halfword(ctx.R1);
			ctx.R1 = 0x00000010;
			uint temp2 = ctx.R0;
			uint temp3 = 0x000000AC;
			uint temp4 = temp2 + temp3;
			ctx.C = temp4 < temp2;
			ctx.V = (int)(~(temp2 ^ temp3) & (temp2 ^ temp4)) < 0;
			// On return, R0 is the object plus 172 and R1 is the new halfword. N and Z reflect R1,
			// and C and V come from the add.
			ctx.R0 = temp4;
			uint temp5 = ctx.R1 | ctx.R2;
			ctx.N = (int)temp5 < 0;
			ctx.Z = temp5 == 0;
			ctx.R1 = temp5;
			Write16(ctx.R0, (ushort)(ctx.R1));
			uint temp6 = ctx.R14;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp6, (temp6 & 1u) != 0);
			// The function returns through LR. Any address other than the caller's return is
			// handled like the exit of FUN_020D5B08.
			if ((temp6 & ~1u) != fnReturn)
			{
				if ((temp6 & ~1u) >= 0x020D5B96u && (temp6 & ~1u) <= 0x020D5BB2u)
					throw Recomp.JumpError("FUN_020D5B94", 0x020D5BB2u, temp6);
				uint temp7 = ctx.R14;
				Recomp.IndirectJump(ctx, temp6);
				Recomp.TailJump(ctx, temp7, fnReturn);
			}
			ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1) << 5), 0xFF);
			return;
		}

    }
}
