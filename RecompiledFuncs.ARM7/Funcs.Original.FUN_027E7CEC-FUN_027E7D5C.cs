/*
 * Walks a chain of 32-byte records in a table at R7 and moves each one onto one of two chains.
 * Each record's halfword at offset 0 names the next record, and the loop runs until R5 equals the
 * sentinel in the stack slot at R13+196. static_2_027E7B24 handles one record. FUN_027E7CEC either
 * loops back to it or finishes a per-slot step and then either moves on through static_2_027E7AB4
 * or ends in FUN_027E7D5C. Every block adds its cost to Scheduler.Cycles before running, and
 * HandleEvents runs once that total reaches NextEvent. The TakePendingResume checks let an unwound
 * call continue at the label just after it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
	public static partial class Funcs {
		public static partial class Original {
		/// <summary>
		/// Handles record R5 at R4 = R7 + R5*32 (for example, R5 = 3 gives R7+96). R6 points to
		/// where the next record index is kept. Every path ends by reading that next index into R5
		/// and entering FUN_027E7CEC.
		/// </summary>
		public static void static_2_027E7B24(RecompContext ctx) {
			Recomp.NoteEntry(0x27E7B24);
			// On a resumed entry, only the labels after a call or on a loop edge are valid
			// targets, so the first matching address jumps straight into the body.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x27E7B98)) goto L_0x27E7B98;
				if (Recomp.TakePendingResume(0x27E7C00)) goto L_0x27E7C00;
				if (Recomp.TakePendingResume(0x27E7C04)) goto L_0x27E7C04;
				if (Recomp.TakePendingResume(0x27E7CA8)) goto L_0x27E7CA8;
				if (Recomp.TakePendingResume(0x27E7CE8)) goto L_0x27E7CE8;
			}
			Scheduler.Cycles += 164;
			Recomp.NoteBlock(ctx, 0x27E7B24);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E7B24);
			// Offset 8 gains the bits of offset 10 that the mask word at R13+48 allows. The shift
			// left and right by 16 keeps only the low halfword before the OR.
			ctx.R4 = ctx.R7 + ctx.R5 * 32;
			ctx.R1 = Loads.Halfword(ctx.R4 + 10);
			ctx.R0 = Loads.Word(ctx.R13 + 48);
			ctx.R2 = Loads.Halfword(ctx.R4 + 8);
			ctx.R0 = ctx.R1 & ctx.R0;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R2 | ctx.R0 >> 16;
			Memory.Write16(ctx.R4 + 8, (ushort)ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R4 + 8);
			ctx.R1 = Loads.Halfword(ctx.R4 + 6);
			// Offset 6 loses every bit that is now set in offset 8. It is then masked again by the
			// high halfword of the word at R13+172.
			ctx.R0 = ~ctx.R0;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R1 & ctx.R0 >> 16;
			Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
			ctx.R1 = Loads.Halfword(ctx.R4 + 6);
			ctx.R0 = Loads.Word(ctx.R13 + 172);
			ctx.R0 = ctx.R1 & ctx.R0 >> 16;
			Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
			// Offset 10 is cleared once its bits have been folded into offset 8.
			ctx.R0 = 0;
			Memory.Write16(ctx.R4 + 10, (ushort)ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R4 + 6);
			{uint _as = ctx.R0; uint by = 0; uint _do = _as - by; ctx.N = (int)_do < 0; ctx.Z = _do == 0; ctx.C = _as >= by; ctx.V = (((int)(_as ^ by) & (int)(_as ^ _do)) < 0);}
			// A record whose offset 6 ends up zero goes straight to L_0x27E7C00.
			if (ctx.Z) { Scheduler.Cycles += 22; goto L_0x27E7C00; } 
			Scheduler.Cycles += 14;
			ctx.R0 = Loads.Halfword(ctx.R4 + 2);
			// When bit 3 of offset 2 is set, the counter check is skipped and the record goes to
			// L_0x27E7B98. Otherwise a zero counter at offset 18 sends it to L_0x27E7C00.
			uint _if = ctx.R0 & 0x8;
			ctx.Z = _if == 0;
			if (!ctx.Z) { Scheduler.Cycles += 22;
			} else {
			Scheduler.Cycles += 14;
			ctx.R0 = Loads.Halfword(ctx.R4 + 18);
			uint _in = ctx.R0; uint _is = 0; uint _on = _in - _is; ctx.N = (int)_on < 0; ctx.Z = _on == 0; ctx.C = _in >= _is; ctx.V = (((int)(_in ^ _is) & (int)(_in ^ _on)) < 0);
			if (ctx.Z) { Scheduler.Cycles += 22; goto L_0x27E7C00; } 
			}
			L_0x27E7B98:
			Scheduler.Cycles += 160;
			// The counter at offset 18 is decremented only when it is nonzero, so it stops at 0
			// instead of wrapping to 0xFFFF.
			ctx.R0 = Loads.Halfword(ctx.R4 + 18);
			uint _or = ctx.R0;
			ctx.Z = _or == 0;
			if (!ctx.Z) ctx.R0 = ctx.R0 - 1;
			if (!ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
			}
			ctx.R1 = Loads.Halfword(ctx.R4);
			ctx.R0 = Loads.Word(ctx.R13 + 176);
			{uint th = ctx.R1 - ctx.R0; ctx.Z = th == 0;}
			if (ctx.Z) { Scheduler.Cycles += 2;
			ctx.R0 = Loads.Word(ctx.R13 + 124);
			}
			if (ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
			}
			ctx.R1 = Loads.Word(ctx.R13 + 56);
			ctx.R0 = Loads.Word(ctx.R13 + 180);
			// These flags stay valid across the loads and stores below, which do not touch them.
			// They decide how R5 is appended to the chain whose tail index is held at R13+56.
			uint ti = ctx.R1;
			uint tj = ctx.R0;
			uint tk = ti - tj;
			ctx.N = (int)tk < 0;
			ctx.Z = tk == 0;
			ctx.C = ti >= tj;
			ctx.V = (((int)(ti ^ tj) & (int)(ti ^ tk)) < 0);
			// The record's old link is saved through R6 so the walk can continue after the link at
			// R4 is overwritten with the value from R13+128.
			ctx.R0 = Loads.Halfword(ctx.R4);
			Memory.Write16(ctx.R6, (ushort)ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 128);
			Memory.Write16(ctx.R4, (ushort)ctx.R0);
			// When the tail slot equals R13+180, R5 becomes the first entry and is stored at
			// R13+52. Otherwise it is linked from the current tail. For example, a tail of 5
			// writes R5 at R7+160.
			if (ctx.Z) ctx.R0 = ctx.R5 << 16;
			if (ctx.Z) ctx.R0 = ctx.R0 >> 16;
			if (ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write32(ctx.R13 + 52, ctx.R0);
			}
			if (!ctx.Z) { Scheduler.Cycles += 2;
			ctx.R0 = Loads.Word(ctx.R13 + 56);
			}
			if (!ctx.Z) ctx.R0 = ctx.R0 * 32;
			if (!ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R7 + ctx.R0, (ushort)ctx.R5);
			}
			// R5, truncated to 16 bits, becomes the new tail.
			ctx.R0 = ctx.R5 << 16;
			ctx.R0 = ctx.R0 >> 16;
			Memory.Write32(ctx.R13 + 56, ctx.R0);
			Scheduler.Cycles += 22;
			goto L_0x27E7CE8;
			L_0x27E7C00:
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x27E7C04;
			Recomp.PushActiveCall(0x27E7C04);
			// FUN_038050B8 returns in R0 the address of a block that the code below fills.
			Funcs.FUN_038050B8(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress, this returns at once unless TryResumeAt accepts this
			// return address.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E7C04)) return;
			L_0x27E7C04:
			Scheduler.Cycles += 392;
			ctx.R1 = 129;
			Memory.Write16(ctx.R0, (ushort)ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 6);
			ctx.R3 = Loads.Word(ctx.R13 + 184);
			uint tl = ctx.R1;
			ctx.Z = tl == 0;
			// Offset 2 is 15 when the record's offset 6 is nonzero, and 0 otherwise.
			if (ctx.Z) ctx.R1 = 0;
			if (!ctx.Z) ctx.R1 = 15;
			Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
			ctx.R1 = 20;
			Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
			// Record fields at offsets 2–28 are copied into the block. Some land at different
			// offsets; for example, record offset 14 goes to block offset 24.
			ctx.R1 = Loads.Halfword(ctx.R4 + 2);
			Memory.Write16(ctx.R0 + 10, (ushort)ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 4);
			Memory.Write16(ctx.R0 + 12, (ushort)ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 6);
			Memory.Write16(ctx.R0 + 14, (ushort)ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 8);
			Memory.Write16(ctx.R0 + 16, (ushort)ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 14);
			Memory.Write16(ctx.R0 + 24, (ushort)ctx.R1);
			ctx.R1 = Loads.Word(ctx.R4 + 20);
			Memory.Write32(ctx.R0 + 20, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R4 + 24);
			Memory.Write32(ctx.R0 + 28, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R4 + 28);
			Memory.Write32(ctx.R0 + 32, ctx.R1);
			ctx.R1 = Loads.Halfword(ctx.R4 + 16);
			Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
			// The halfword at offset 136 of the structure pointed to by R13+184 selects the order
			// of R9+48 and R9+50. When it is zero, block offset 36 gets the value from R9+48 and
			// offset 38 gets the value from R9+50. When it is nonzero, the two are swapped.
			ctx.R3 = Loads.Halfword(ctx.R3 + 136);
			ctx.R1 = Loads.Halfword(ctx.R9 + 48);
			uint tm = ctx.R3;
			ctx.Z = tm == 0;
			ctx.R2 = Loads.Halfword(ctx.R9 + 50);
			if (ctx.Z) ctx.R3 = ctx.R1;
			if (!ctx.Z) ctx.R3 = ctx.R2;
			Memory.Write16(ctx.R0 + 36, (ushort)ctx.R3);
			ctx.R3 = Loads.Word(ctx.R13 + 184);
			ctx.R3 = Loads.Halfword(ctx.R3 + 136);
			uint tn = ctx.R3;
			uint to = 0;
			uint tp = tn - to;
			ctx.N = (int)tp < 0;
			ctx.Z = tp == 0;
			ctx.C = tn >= to;
			ctx.V = (((int)(tn ^ to) & (int)(tn ^ tp)) < 0);
			if (!ctx.Z) ctx.R2 = ctx.R1;
			Memory.Write16(ctx.R0 + 38, (ushort)ctx.R2);
			Scheduler.Cycles += 4;
			ctx.R14 = 0x27E7CA8;
			Recomp.PushActiveCall(0x27E7CA8);
			// R0 still holds the block address, so FUN_0380506C receives the filled block.
			Funcs.FUN_0380506C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E7CA8)) return;
			L_0x27E7CA8:
			Scheduler.Cycles += 118;
			// This repeats the unlink step from L_0x27E7B98 using the stack slots at R13+188,
			// R13+132 and R13+136.
			ctx.R1 = Loads.Halfword(ctx.R4);
			ctx.R0 = Loads.Word(ctx.R13 + 188);
			uint tq = ctx.R1 - ctx.R0;
			ctx.Z = tq == 0;
			if (ctx.Z) { Scheduler.Cycles += 2;
			ctx.R0 = Loads.Word(ctx.R13 + 132);
			}
			if (ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R6 + 2, (ushort)ctx.R0);
			}
			ctx.R0 = Loads.Halfword(ctx.R4);
			Memory.Write16(ctx.R6, (ushort)ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 136);
			Memory.Write16(ctx.R4, (ushort)ctx.R0);
			// The halfword at R11+250 is the tail of a second chain. When it equals R13+192, R5 is
			// stored at R11+248 as the first entry. Otherwise it is linked from the tail record; a
			// tail of 2 writes R5 at R7+64.
			ctx.R1 = Loads.Halfword(ctx.R11 + 250);
			ctx.R0 = Loads.Word(ctx.R13 + 192);
			uint tr = ctx.R1;
			uint ts = ctx.R0;
			uint tt = tr - ts;
			ctx.N = (int)tt < 0;
			ctx.Z = tt == 0;
			ctx.C = tr >= ts;
			ctx.V = (((int)(tr ^ ts) & (int)(tr ^ tt)) < 0);
			if (ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R11 + 248, (ushort)ctx.R5);
			}
			if (!ctx.Z) ctx.R0 = ctx.R1 * 32;
			if (!ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R7 + ctx.R0, (ushort)ctx.R5);
			}
			Memory.Write16(ctx.R11 + 250, (ushort)ctx.R5);
			L_0x27E7CE8:
			Scheduler.Cycles += 6;
			// The saved next index becomes R5, the index that FUN_027E7CEC tests.
			ctx.R5 = Loads.Halfword(ctx.R6);
			Funcs.FUN_027E7CEC(ctx);
			return;
		}
		
		public static void FUN_027E7CEC(RecompContext ctx) {
			Recomp.NoteEntry(0x27E7CEC);
			// The return address, with bit 0 cleared, is passed to TailJump after a looping call.
			uint _as = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x27E7D44)) goto L_0x27E7D44;
			Scheduler.Cycles += 14;
			Recomp.NoteBlock(ctx, 0x27E7CEC);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E7CEC);
			ctx.R0 = Loads.Word(ctx.R13 + 196);
			// Any index other than the sentinel at R13+196 runs static_2_027E7B24 for that record.
			uint by = ctx.R5; uint _do = ctx.R0; uint _if = by - _do; ctx.N = (int)_if < 0; ctx.Z = _if == 0; ctx.C = by >= _do; ctx.V = (((int)(by ^ _do) & (int)(by ^ _if)) < 0);
			if (!ctx.Z) { Scheduler.Cycles += 22;
			uint _in = ctx.R14;
			Funcs.static_2_027E7B24(ctx);
			Recomp.TailJump(ctx, _in, _as);
			return;
			}
			Scheduler.Cycles += 24;
			// R3 is a word read from a fixed address, used as a marker value. When the tail slot
			// at R13+56 equals it, the splice below is skipped.
			ctx.R3 = Loads.Word(0x27E7E68);
			ctx.R0 = Loads.Word(ctx.R13 + 56);
			ctx.R1 = 0;
			uint _is = ctx.R0 - ctx.R3; ctx.Z = _is == 0;
			if (ctx.Z) { Scheduler.Cycles += 22;
			} else {
			Scheduler.Cycles += 92;
			// R10 selects a 4-byte slot at R9 + R10*4 + 1792; for example, R10 = 2 gives R9+1800.
			// The built chain is spliced in: its tail links to the slot's halfword at +12, and the
			// head from R13+52 replaces that halfword.
			ctx.R0 = ctx.R9 + ctx.R10 * 4;
			ctx.R2 = ctx.R0 + 1792;
			ctx.R0 = Loads.Word(ctx.R13 + 56);
			ctx.R4 = Loads.Halfword(ctx.R2 + 12);
			ctx.R0 = ctx.R0 * 32;
			Memory.Write16(ctx.R7 + ctx.R0, (ushort)ctx.R4);
			ctx.R0 = Loads.Halfword(ctx.R2 + 14);
			// If the slot's halfword at +14 holds the marker, it is set to this chain's tail.
			uint on = ctx.R0 - ctx.R3; ctx.Z = on == 0;
			if (ctx.Z) { Scheduler.Cycles += 2;
			ctx.R0 = Loads.Word(ctx.R13 + 56);
			}
			if (ctx.Z) { Scheduler.Cycles += 14;
			Memory.Write16(ctx.R2 + 14, (ushort)ctx.R0);
			}
			ctx.R0 = ctx.R9 + ctx.R10 * 4;
			ctx.R2 = ctx.R0 + 1792;
			ctx.R0 = Loads.Word(ctx.R13 + 52);
			Memory.Write16(ctx.R2 + 12, (ushort)ctx.R0);
			}
			L_0x27E7D44:
			Scheduler.Cycles += 12;
			// R10 runs up to 4. For example, R10 = 2 becomes 3, and 3−4 is negative, so N != V and
			// static_2_027E7AB4 runs again. R10 = 3 becomes 4, and 4−4 = 0, so execution falls
			// through.
			ctx.R10 = ctx.R10 + 1;
			uint _or = ctx.R10; uint th = 4; uint ti = _or - th; ctx.N = (int)ti < 0; ctx.Z = ti == 0; ctx.C = _or >= th; ctx.V = (((int)(_or ^ th) & (int)(_or ^ ti)) < 0);
			if (ctx.N != ctx.V) { Scheduler.Cycles += 22;
			uint tj = ctx.R14;
			Funcs.static_2_027E7AB4(ctx);
			Recomp.TailJump(ctx, tj, _as);
			return;
			}
			Scheduler.Cycles += 26;
			// After the slots are processed, R0 = R9+1820 is the argument for FUN_037FCEB4, called
			// in FUN_027E7D5C. The word at R9+1844 is set from R1.
			ctx.R0 = ctx.R9 + 796;
			Memory.Write32(ctx.R9 + 1844, ctx.R1);
			ctx.R0 = ctx.R0 + 1024;
			Funcs.FUN_027E7D5C(ctx);
			return;
		}
		
		/// <summary>
		/// Calls FUN_037FCEB4, then clears the halfwords at R8+98 and R8+100 and continues in
		/// FUN_027E7E58.
		/// </summary>
		public static void FUN_027E7D5C(RecompContext ctx) {
			Recomp.NoteEntry(0x27E7D5C);
			uint _as = ctx.R14 & ~1u;
			if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x27E7D60)) goto L_0x27E7D60;
			Scheduler.Cycles += 4;
			Recomp.NoteBlock(ctx, 0x27E7D5C);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E7D5C);
			Scheduler.Cycles += 4;
			ctx.R14 = 0x27E7D60;
			Recomp.PushActiveCall(0x27E7D60);
			Funcs.FUN_037FCEB4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E7D60)) return;
			L_0x27E7D60:
			Scheduler.Cycles += 44;
			ctx.R0 = 0;
			Memory.Write16(ctx.R8 + 98, (ushort)ctx.R0);
			Memory.Write16(ctx.R8 + 100, (ushort)ctx.R0);
			Scheduler.Cycles += 22;
			uint by = ctx.R14;
			Funcs.FUN_027E7E58(ctx);
			Recomp.TailJump(ctx, by, _as);
			return;
		}
		
		/// <summary>
		/// Runs the same steps as FUN_027E7D5C after its call, entered directly without making that
		/// call.
		/// </summary>
		public static void static_2_027E7D60(RecompContext ctx) {
			Recomp.NoteEntry(0x27E7D60);
			uint _as = ctx.R14 & ~1u;
			Scheduler.Cycles += 44;
			Recomp.NoteBlock(ctx, 0x27E7D60);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E7D60);
			ctx.R0 = 0;
			Memory.Write16(ctx.R8 + 98, (ushort)ctx.R0);
			Memory.Write16(ctx.R8 + 100, (ushort)ctx.R0);
			Scheduler.Cycles += 22;
			uint by = ctx.R14;
			Funcs.FUN_027E7E58(ctx);
			Recomp.TailJump(ctx, by, _as);
			return;
		}
		
		/// <summary>
		/// Builds the stack arguments for FUN_027E323C, records R6, R7, R4 and the flag halfword at
		/// R8+104–110, and then runs FUN_027E7E58.
		/// </summary>
		public static void static_2_027E7D70(RecompContext ctx) {
			Recomp.NoteEntry(0x27E7D70);
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x27E7D9C)) goto L_0x27E7D9C;
				if (Recomp.TakePendingResume(0x27E7DF4)) goto L_0x27E7DF4;
				if (Recomp.TakePendingResume(0x27E7E44)) goto L_0x27E7E44;
			}
			Scheduler.Cycles += 26;
			Recomp.NoteBlock(ctx, 0x27E7D70);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x27E7D70);
			ctx.R0 = Loads.SignedHalfword(ctx.R8 + 98);
			// The conditional second compare leaves Z set when either R8+98 or R8+100 holds 1. If
			// neither does, R5 = 0 and FUN_027E8824 is skipped.
			uint _as = ctx.R0; uint by = 1; uint _do = _as - by; ctx.N = (int)_do < 0; ctx.Z = _do == 0; ctx.C = _as >= by; ctx.V = (((int)(_as ^ by) & (int)(_as ^ _do)) < 0);
			if (!ctx.Z) { Scheduler.Cycles += 2;
			ctx.R0 = Loads.SignedHalfword(ctx.R8 + 100);
			}
			if (!ctx.Z) { uint _if = ctx.R0; uint _in = 1; uint _is = _if - _in; ctx.N = (int)_is < 0; ctx.Z = _is == 0; ctx.C = _if >= _in; ctx.V = (((int)(_if ^ _in) & (int)(_if ^ _is)) < 0);
			}
			if (!ctx.Z) ctx.R5 = 0;
			if (!ctx.Z) { Scheduler.Cycles += 22;
			goto L_0x27E7DF4;
			}
			Scheduler.Cycles += 22;
			ctx.R3 = Loads.Halfword(ctx.R8 + 64);
			ctx.R0 = ctx.R4;
			ctx.R1 = ctx.R7;
			ctx.R2 = ctx.R6;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x27E7D9C;
			Recomp.PushActiveCall(0x27E7D9C);
			Funcs.FUN_027E8824(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E7D9C)) return;
			// FUN_027E8824's result is kept in R5, and bit 15 of the halfword at R13+200 is set.
			L_0x27E7D9C:
			Scheduler.Cycles += 36;
			ctx.R1 = Loads.Halfword(ctx.R13 + 200);
			ctx.R5 = ctx.R0;
			ctx.R0 = ctx.R1 | 32768;
			Memory.Write16(ctx.R13 + 200, (ushort)ctx.R0);
			Scheduler.Cycles += 22;
			L_0x27E7DF4:
			Scheduler.Cycles += 172;
			// The six words at R13 through R13+20 are the extra arguments. They are R6 and R4
			// truncated to 16 bits, R5, a halfword read through a fixed address, the flags from
			// R13+200, and the word at R8+124.
			ctx.R0 = ctx.R6 << 16;
			ctx.R0 = ctx.R0 >> 16;
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R0 = Loads.Word(0x27E7E70);
			Memory.Write32(ctx.R13 + 4, ctx.R5);
			ctx.R1 = Loads.Halfword(ctx.R0);
			ctx.R0 = ctx.R4 << 16;
			Memory.Write32(ctx.R13 + 8, ctx.R1);
			ctx.R0 = ctx.R0 >> 16;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			ctx.R0 = Loads.Halfword(ctx.R13 + 200);
			ctx.R3 = ctx.R7 << 16;
			Memory.Write32(ctx.R13 + 16, ctx.R0);
			ctx.R2 = Loads.Word(ctx.R8 + 124);
			ctx.R1 = 0;
			Memory.Write32(ctx.R13 + 20, ctx.R2);
			// The register arguments are R0 = R13+204, R1 = R2 = 0, and R3 = R7 truncated to 16
			// bits.
			ctx.R0 = ctx.R13 + 204;
			ctx.R2 = ctx.R1;
			ctx.R3 = ctx.R3 >> 16;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x27E7E44;
			Recomp.PushActiveCall(0x27E7E44);
			Funcs.FUN_027E323C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27E7E44)) return;
			L_0x27E7E44:
			Scheduler.Cycles += 78;
			Memory.Write16(ctx.R8 + 104, (ushort)ctx.R6);
			ctx.R0 = Loads.Halfword(ctx.R13 + 200);
			Memory.Write16(ctx.R8 + 106, (ushort)ctx.R0);
			Memory.Write16(ctx.R8 + 108, (ushort)ctx.R7);
			Memory.Write16(ctx.R8 + 110, (ushort)ctx.R4);
			Funcs.FUN_027E7E58(ctx);
		}
		}
	}
}
