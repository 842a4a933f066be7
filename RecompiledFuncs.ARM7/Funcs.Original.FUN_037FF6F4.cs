/*
 * Walks 16 records of 0x54 bytes, starting at the address held in the word at emulated address
 * 0x037FF978. Records whose byte +3 has bit 0 clear are skipped. For each other record it builds
 * three values: R7, R5 and the stack word [sp+4]. They come from record fields, a signed-halfword
 * table whose address is stored at 0x037FF97C, and the results of FUN_037FFA28, FUN_037FF98C,
 * FUN_037FF998 and FUN_037FFE18. Each value is written back only if it changed, and each write
 * sets a bit in byte +3. A record can instead be stopped, which clears its bit 0. All ARM state
 * lives in ctx and emulated memory, and Scheduler.Cycles is advanced per block, with pending
 * events serviced at NoteBlock points.
 */
namespace RecompiledFuncs.ARM7;

using System;
using NTRModern.ARM7;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;

public static partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// R0 on entry is kept at [sp+0] for the whole loop. A nonzero value enables the increment
		/// of word +20 and the call to FUN_037FFDD4, and the value is passed as R1 to FUN_037FFA28.
		/// R4–R7 are restored on exit; on the usual exit path R0 still holds the final index, 16.
		/// </summary>
		public static void FUN_037FF6F4(LibRecomp.RecompContext ctx) {
			Recomp.NoteEntry(0x037FF6F4);
			// The caller's return address with bit 0 cleared. The epilogue compares the popped
			// address with it to choose between a plain return and a jump elsewhere.
			uint saved_ret = ctx.R14 & ~1u;
			// When a resume is pending, execution re-enters at the block where it was suspended
			// instead of rerunning the prologue. Every address listed here needs a matching label
			// below.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x037FF716)) goto L037FF716;
				if (Recomp.TakePendingResume(0x037FF734)) goto L037FF734;
				if (Recomp.TakePendingResume(0x037FF75A)) goto L037FF75A;
				if (Recomp.TakePendingResume(0x037FF760)) goto L037FF760;
				if (Recomp.TakePendingResume(0x037FF774)) goto L037FF774;
				if (Recomp.TakePendingResume(0x037FF776)) goto L037FF776;
				if (Recomp.TakePendingResume(0x037FF77E)) goto L037FF77E;
				if (Recomp.TakePendingResume(0x037FF786)) goto L037FF786;
				if (Recomp.TakePendingResume(0x037FF78C)) goto L037FF78C;
				if (Recomp.TakePendingResume(0x037FF7AC)) goto L037FF7AC;
				if (Recomp.TakePendingResume(0x037FF7B6)) goto L037FF7B6;
				if (Recomp.TakePendingResume(0x037FF7BA)) goto L037FF7BA;
				if (Recomp.TakePendingResume(0x037FF7C4)) goto L037FF7C4;
				if (Recomp.TakePendingResume(0x037FF7CE)) goto L037FF7CE;
				if (Recomp.TakePendingResume(0x037FF7D6)) goto L037FF7D6;
				if (Recomp.TakePendingResume(0x037FF7EA)) goto L037FF7EA;
				if (Recomp.TakePendingResume(0x037FF80A)) goto L037FF80A;
				if (Recomp.TakePendingResume(0x037FF82E)) goto L037FF82E;
				if (Recomp.TakePendingResume(0x037FF836)) goto L037FF836;
				if (Recomp.TakePendingResume(0x037FF83A)) goto L037FF83A;
				if (Recomp.TakePendingResume(0x037FF83C)) goto L037FF83C;
				if (Recomp.TakePendingResume(0x037FF844)) goto L037FF844;
				if (Recomp.TakePendingResume(0x037FF84A)) goto L037FF84A;
				if (Recomp.TakePendingResume(0x037FF858)) goto L037FF858;
				if (Recomp.TakePendingResume(0x037FF86C)) goto L037FF86C;
				if (Recomp.TakePendingResume(0x037FF876)) goto L037FF876;
				if (Recomp.TakePendingResume(0x037FF87E)) goto L037FF87E;
				if (Recomp.TakePendingResume(0x037FF880)) goto L037FF880;
				if (Recomp.TakePendingResume(0x037FF892)) goto L037FF892;
				if (Recomp.TakePendingResume(0x037FF8C0)) goto L037FF8C0;
				if (Recomp.TakePendingResume(0x037FF8C2)) goto L037FF8C2;
				if (Recomp.TakePendingResume(0x037FF8CA)) goto L037FF8CA;
				if (Recomp.TakePendingResume(0x037FF8D4)) goto L037FF8D4;
				if (Recomp.TakePendingResume(0x037FF8DA)) goto L037FF8DA;
				if (Recomp.TakePendingResume(0x037FF8E4)) goto L037FF8E4;
				if (Recomp.TakePendingResume(0x037FF8EE)) goto L037FF8EE;
				if (Recomp.TakePendingResume(0x037FF8F6)) goto L037FF8F6;
				if (Recomp.TakePendingResume(0x037FF8FC)) goto L037FF8FC;
				if (Recomp.TakePendingResume(0x037FF91C)) goto L037FF91C;
				if (Recomp.TakePendingResume(0x037FF93C)) goto L037FF93C;
				if (Recomp.TakePendingResume(0x037FF964)) goto L037FF964;
				if (Recomp.TakePendingResume(0x037FF970)) goto L037FF970;
			}
			// Each block adds its cycle cost up front. Blocks that call NoteBlock also hand
			// control to HandleEvents once the count reaches Scheduler.NextEvent, so events can be
			// serviced in the middle of the loop.
			NTRModern.ARM7.Scheduler.Cycles += 34;
			Recomp.NoteBlock(ctx, 0x037FF6F4);
			if (NTRModern.ARM7.Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x037FF6F4);
			}
			// Saves R4–R7 and LR (five words, 20 bytes); L037FF970 reads them back from the same
			// offsets. The SequentialSaving amount is subtracted from the cycle count for the
			// burst store.
			ctx.R13 = ctx.R13 - 20;
			Memory.Write32(ctx.R13, ctx.R4);
			Memory.Write32(ctx.R13 + 4, ctx.R5);
			Memory.Write32(ctx.R13 + 8, ctx.R6);
			Memory.Write32(ctx.R13 + 12, ctx.R7);
			Memory.Write32(ctx.R13 + 16, ctx.R14);
			Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx.R13, 5);
			// Reserves 44 bytes of locals. [sp+0] holds the incoming R0, [sp+4] a per-record sum
			// and [sp+8] the record index, starting at 0. The rest are masks reloaded by the bit
			// edits: [sp+12]=2; [sp+16], [sp+24], [sp+32], [sp+36] and [sp+40]=0xF8; [sp+20] and
			// [sp+28]=1.
			ctx.R13 = ctx.R13 - 44;
			Memory.Write32(ctx.R13, ctx.R0);
			ctx.R0 = 0;
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			ctx.R0 = 0xF8;
			Memory.Write32(ctx.R13 + 24, ctx.R0);
			Memory.Write32(ctx.R13 + 16, ctx.R0);
			ctx.R0 = 2;
			Memory.Write32(ctx.R13 + 12, ctx.R0);
			ctx.R0 = 0xF8;
			Memory.Write32(ctx.R13 + 32, ctx.R0);
			Memory.Write32(ctx.R13 + 36, ctx.R0);
			Memory.Write32(ctx.R13 + 40, ctx.R0);
			ctx.R0 = 1;
			Memory.Write32(ctx.R13 + 28, ctx.R0);
			Memory.Write32(ctx.R13 + 20, ctx.R0);
			// Loop head, run for indices 0..15. It clears the [sp+4] sum, R7 and R5, and points R4
			// at base + index*0x54; index 3, for example, gives base+0xFC.
			L037FF716:
			NTRModern.ARM7.Scheduler.Cycles += 34;
			Recomp.NoteBlock(ctx, 0x037FF716);
			if (NTRModern.ARM7.Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x037FF716);
			}
			ctx.R1 = Word(ctx.R13 + 8);
			ctx.R0 = 0;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R0 = 0x54;
			// The multiply adds a cycle cost that depends on the operand, as the emulated
			// multiplier's timing does.
			ctx.R2 = ctx.R1;
			Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R2);
			ctx.R2 = ctx.R0 * ctx.R2;
			ctx.R0 = Word(0x037FF978);
			ctx.R7 = 0;
			uint _int = ctx.R0;
			uint _is = ctx.R2;
			ctx.R4 = _int + _is;
			ctx.V = (int)(((_int ^ ctx.R4) & (_is ^ ctx.R4))) < 0;
			// Bit 0 of byte +3 is isolated by shifting it to bit 31 and back. When it is clear,
			// only the index advances.
			ctx.R1 = Memory.Read8(ctx.R4 + 3);
			ctx.R5 = 0;
			ctx.R0 = ctx.R1 << 31;
			uint _or = ctx.R0 >> 31;
			ctx.Z = _or == 0;
			ctx.R0 = _or;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 2;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF964;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			// Bit 1 of byte +3 is set: the record goes straight to the computation at L037FF78C
			// without asking FUN_037FF108. On the way, byte +3 gets bit 3 set and bit 1 cleared;
			// 0x03 becomes 0x0B, then 0x09.
			L037FF734:
			NTRModern.ARM7.Scheduler.Cycles += 6;
			ctx.R0 = ctx.R1 << 30;
			uint _th = ctx.R0 >> 31;
			ctx.N = (int)(_th) < 0;
			ctx.Z = _th == 0;
			ctx.C = (ctx.R0 & 0x40000000) != 0;
			ctx.R0 = _th;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 38;
				ctx.R2 = Word(ctx.R13 + 16);
				ctx.R0 = ctx.R1;
				// The <<24 >>27 pair extracts bits 3–7 as a 5-bit value, and ORing 1 sets its low
				// bit. The <<27 >>24 pair puts the value back at bits 3–7. The same idiom later
				// sets bit 6, 5 or 7 by ORing 8, 4 or 0x10.
				ctx.R1 = ctx.R1 << 24;
				ctx.R0 = ctx.R0 & ~ctx.R2;
				ctx.R2 = ctx.R1 >> 27;
				ctx.R1 = 1;
				ctx.R1 = ctx.R1 | ctx.R2;
				ctx.R1 = ctx.R1 << 27;
				ctx.R1 = ctx.R1 >> 24;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write8(ctx.R4 + 3, (byte)(ctx.R0));
				ctx.R1 = Memory.Read8(ctx.R4 + 3);
				ctx.R0 = Word(ctx.R13 + 12);
				ctx.R1 = ctx.R1 & ~ctx.R0;
				Memory.Write8(ctx.R4 + 3, (byte)(ctx.R1));
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF78C;
			}
			// Bit 1 is clear, so FUN_037FF108 is called with the index. A nonzero R0 continues to
			// the computation; zero stops the record.
			L037FF75A:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R0 = Word(ctx.R13 + 8);
			NTRModern.ARM7.Scheduler.Cycles += 4;
			// Bit 0 of the return address is set, so the callee returns in Thumb state. If the
			// runtime is unwinding after a call and does not resume at the following label, the
			// method returns at once; every call below follows this pattern.
			ctx.R14 = 0x037FF761;
			Recomp.PushActiveCall(0x037FF760);
			Funcs.FUN_037FF108(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF760)) return;
			L037FF760:
			NTRModern.ARM7.Scheduler.Cycles += 4;
			uint ti = ctx.R0;
			ctx.Z = ti == 0;
			if (!ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF78C;
			}
			NTRModern.ARM7.Scheduler.Cycles += 8;
			// Stopping a record: if word +72 is nonzero, FUN_037FB9A0 is called with R0 = record,
			// R1 = 1, R2 = word +76 and R3 = word +72. Otherwise byte +0x22 is zeroed (R7 is still
			// 0 here).
			ctx.R3 = Word(ctx.R4 + 72);
			uint tj = ctx.R3;
			ctx.Z = tj == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF776;
			}
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R2 = Word(ctx.R4 + 76);
			uint tk = ctx.R4;
			uint tl = 0;
			uint tm = tk + tl;
			ctx.C = (tm < tk);
			ctx.V = (int)(((tk ^ tm) & (tl ^ tm))) < 0;
			ctx.R0 = tm;
			uint tn = 1;
			ctx.N = (int)(tn) < 0;
			ctx.Z = tn == 0;
			ctx.R1 = tn;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF775;
			Recomp.PushActiveCall(0x037FF774);
			Funcs.FUN_037FB9A0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF774)) return;
			L037FF774:
			NTRModern.ARM7.Scheduler.Cycles += 2;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF77E;
			L037FF776:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R1 = ctx.R4;
			ctx.R1 = ctx.R1 + 0x22;
			ctx.R0 = ctx.R7;
			Memory.Write8(ctx.R1, (byte)(ctx.R0));
			// Both stop paths zero halfword +36 and load a mask of 1 into R0 ([sp+20] or [sp+28]).
			// L037FF786 then clears bit 0 of byte +3, so later passes skip the record while that
			// bit stays clear.
			L037FF77E:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R0 = 0;
			Memory.Write16(ctx.R4 + 36, (ushort)(ctx.R0));
			ctx.R1 = Memory.Read8(ctx.R4 + 3);
			ctx.R0 = Word(ctx.R13 + 20);
			// Shared tail of the stop paths, also reached from L037FF8CA. It is a NoteBlock point,
			// so events may be handled before byte +3 is written.
			L037FF786:
			NTRModern.ARM7.Scheduler.Cycles += 6;
			Recomp.NoteBlock(ctx, 0x037FF786);
			if (NTRModern.ARM7.Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x037FF786);
			}
			ctx.R1 = ctx.R1 & ~ctx.R0;
			Memory.Write8(ctx.R4 + 3, (byte)(ctx.R1));
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF964;
			// R7 starts as the signed halfword at index byte +9 of the table whose address is
			// stored at 0x037FF97C; the index is doubled to get a byte offset. [sp+4] starts as
			// (byte +8 − byte +5) × 64, so bytes 60 and 64 give −256.
			L037FF78C:
			NTRModern.ARM7.Scheduler.Cycles += 46;
			ctx.R0 = Memory.Read8(ctx.R4 + 9);
			ctx.R1 = ctx.R0 << 1;
			ctx.R0 = Word(0x037FF97C);
			ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
			ctx.R1 = Memory.Read8(ctx.R4 + 8);
			ctx.R7 = ctx.R7 + ctx.R0;
			ctx.R0 = Memory.Read8(ctx.R4 + 5);
			ctx.R0 = ctx.R1 - ctx.R0;
			ctx.R1 = ctx.R0 << 6;
			ctx.R0 = Word(ctx.R13 + 4);
			ctx.R0 = ctx.R0 + ctx.R1;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			// FUN_037FFA28 receives the record in R0 and the incoming argument in R1, and its R0
			// result is added to R7.
			ctx.R1 = Word(ctx.R13 + 0);
			uint to = ctx.R4;
			uint tp = 0;
			uint tq = to + tp;
			ctx.N = (int)(tq) < 0;
			ctx.Z = tq == 0;
			ctx.C = (tq < to);
			ctx.V = (int)(((to ^ tq) & (tp ^ tq))) < 0;
			ctx.R0 = tq;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF7AD;
			Recomp.PushActiveCall(0x037FF7AC);
			Funcs.FUN_037FFA28(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF7AC)) return;
			L037FF7AC:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R7 = ctx.R7 + ctx.R0;
			ctx.R0 = 0x32;
			// The term added to [sp+4] is zero when the signed halfword at +0x32 is zero. It is
			// also zero when word +20 is not below word +24 (signed compare).
			ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0);
			uint tr = ctx.R0;
			ctx.Z = tr == 0;
			if (!ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF7BA;
			}
			L037FF7B6:
			NTRModern.ARM7.Scheduler.Cycles += 4;
			Recomp.NoteBlock(ctx, 0x037FF7B6);
			if (NTRModern.ARM7.Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x037FF7B6);
			}
			ctx.R0 = 0;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF7EA;
			L037FF7BA:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R2 = Word(ctx.R4 + 20);
			ctx.R6 = Word(ctx.R4 + 24);
			uint ts = ctx.R2;
			uint tt = ctx.R6;
			uint tu = ts - tt;
			ctx.N = (int)(tu) < 0;
			ctx.V = (int)(((ts ^ tt) & (ts ^ tu))) < 0;
			if (ctx.N != ctx.V) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 2;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF7B6;
			}
			// Here word +20 < word +24. The halfword +0x32 and the difference word +24 − word +20
			// are sign-extended into pairs R0:R1 and R2:R3 for FUN_037FF98C. That call's R0:R1,
			// with word +24 sign-extended into R2:R3, then goes to FUN_037FF998, and its R0 is the
			// term.
			L037FF7C4:
			NTRModern.ARM7.Scheduler.Cycles += 10;
			uint tv = ctx.R6;
			uint tw = ctx.R2;
			uint tx = tv - tw;
			ctx.V = (int)(((tv ^ tw) & (tv ^ tx))) < 0;
			ctx.R2 = tx;
			ctx.R1 = (uint)((int)ctx.R0 >> 31);
			uint ty = (uint)((int)ctx.R2 >> 31);
			ctx.N = (int)(ty) < 0;
			ctx.Z = ty == 0;
			ctx.C = (ctx.R2 & 0x40000000) != 0;
			ctx.R3 = ty;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF7CF;
			Recomp.PushActiveCall(0x037FF7CE);
			Funcs.FUN_037FF98C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF7CE)) return;
			L037FF7CE:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R3 = (uint)((int)ctx.R6 >> 31);
			uint tz = ctx.R6;
			uint ua = 0;
			uint ub = tz + ua;
			ctx.N = (int)(ub) < 0;
			ctx.Z = ub == 0;
			ctx.C = (ub < tz);
			ctx.V = (int)(((tz ^ ub) & (ua ^ ub))) < 0;
			ctx.R2 = ub;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF7D7;
			Recomp.PushActiveCall(0x037FF7D6);
			Funcs.FUN_037FF998(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF7D6)) return;
			L037FF7D6:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			// When the argument is nonzero and bit 2 of byte +3 is set, word +20 is incremented
			// after the term is computed.
			ctx.R1 = Word(ctx.R13 + 0);
			uint uc = ctx.R1;
			ctx.Z = uc == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 10;
				ctx.R1 = Memory.Read8(ctx.R4 + 3);
				ctx.R1 = ctx.R1 << 29;
				uint ud = ctx.R1 >> 31;
				ctx.Z = ud == 0;
				ctx.R1 = ud;
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 4;
				}
				else {
					NTRModern.ARM7.Scheduler.Cycles += 8;
					ctx.R1 = Word(ctx.R4 + 20);
					ctx.R1 = ctx.R1 + 1;
					Memory.Write32(ctx.R4 + 20, ctx.R1);
				}
			}
			// Adds the signed halfwords at +12 and +6 to R7, and the term plus halfword +14 to
			// [sp+4]. For example, R7 = 100 with +12 = −20 and +6 = 5 gives 85.
			L037FF7EA:
			NTRModern.ARM7.Scheduler.Cycles += 40;
			ctx.R1 = Word(ctx.R13 + 4);
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = 12;
			ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
			ctx.R2 = ctx.R7 + ctx.R1;
			ctx.R1 = 6;
			ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
			ctx.R7 = ctx.R2 + ctx.R1;
			ctx.R1 = 14;
			ctx.R1 = SignedHalfword(ctx.R4 + ctx.R1);
			ctx.R0 = ctx.R0 + ctx.R1;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			ctx.R0 = ctx.R4;
			uint ue = ctx.R0;
			uint uf = 40;
			uint ug = ue + uf;
			ctx.N = (int)(ug) < 0;
			ctx.Z = ug == 0;
			ctx.C = (ug < ue);
			ctx.V = (int)(((ue ^ ug) & (uf ^ ug))) < 0;
			ctx.R0 = ug;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			// FUN_037FFE18 is called with the address record+40. Its result becomes R6, the value
			// that byte +0x28 later routes into one of the sums.
			ctx.R14 = 0x037FF80B;
			Recomp.PushActiveCall(0x037FF80A);
			Funcs.FUN_037FFE18(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF80A)) return;
			L037FF80A:
			NTRModern.ARM7.Scheduler.Cycles += 16;
			ctx.R6 = ctx.R0;
			ctx.R3 = 0;
			// The sign-extended pair is XORed with 0 and ORed together. Z is set only when R6 is
			// zero, which skips all scaling.
			ctx.R1 = (uint)((int)ctx.R6 >> 31);
			ctx.R2 = 0;
			ctx.R2 = ctx.R2 ^ ctx.R1;
			ctx.R3 = ctx.R3 ^ ctx.R6;
			uint uh = ctx.R2 | ctx.R3;
			ctx.Z = uh == 0;
			ctx.R2 = uh;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF84A;
			}
			// Byte +0x28 selects the scaling: 0 or 2 shifts right by 8, 1 multiplies by 60 and
			// shifts right by 14, and any other value shifts right by 14.
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R2 = ctx.R4;
			ctx.R2 = ctx.R2 + 0x28;
			ctx.R2 = Memory.Read8(ctx.R2);
			uint ui = ctx.R2;
			ctx.Z = ui == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF83A;
			}
			NTRModern.ARM7.Scheduler.Cycles += 4;
			uint uj = ctx.R2;
			uint uk = 1;
			uint ul = uj - uk;
			ctx.Z = ul == 0;
			ctx.C = (uj >= uk);
			ctx.V = (int)(((uj ^ uk) & (uj ^ ul))) < 0;
			uint um;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				um = ctx.R2 - 2;
				ctx.Z = um == 0;
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 4;
					goto L037FF83C;
				}
				NTRModern.ARM7.Scheduler.Cycles += 2;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF844;
			}
			// Selector 1: the sign-extended result in R0:R1 and 60 in R2:R3 go to FUN_037FF98C.
			// The R0 and R1 it leaves are used as the low and high words at L037FF844.
			L037FF82E:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R2 = 60;
			uint un = 0;
			ctx.N = (int)(un) < 0;
			ctx.Z = un == 0;
			ctx.R3 = un;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF837;
			Recomp.PushActiveCall(0x037FF836);
			Funcs.FUN_037FF98C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF836)) return;
			L037FF836:
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R6 = ctx.R0;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF844;
			// Selector 0 joins the selector 2 path here.
			L037FF83A:
			NTRModern.ARM7.Scheduler.Cycles += 2;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			// Shifts the 64-bit pair R1:R6 left by 6; with the right shift by 14 below, the net
			// effect is a shift right by 8. R6 = 0x1000 becomes 0x40000 here and 0x10 after
			// L037FF844.
			L037FF83C:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R0 = ctx.R6 >> 26;
			ctx.R1 = ctx.R1 << 6;
			ctx.R1 = ctx.R1 | ctx.R0;
			ctx.R6 = ctx.R6 << 6;
			// Keeps bits 14–45 of the pair R1:R6 as the new R6. Selectors other than 0, 1 and 2
			// arrive here unshifted, so 0x8000 becomes 2.
			L037FF844:
			NTRModern.ARM7.Scheduler.Cycles += 6;
			ctx.R0 = ctx.R1 << 18;
			ctx.R6 = ctx.R6 >> 14;
			ctx.R6 = ctx.R6 | ctx.R0;
			// With a nonzero argument, FUN_037FFDD4 runs on record+0x28 before byte +0x28 is read
			// again to choose which sum gets R6.
			L037FF84A:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R0 = Word(ctx.R13 + 0);
			uint uo = ctx.R0;
			ctx.Z = uo == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 8;
				ctx.R0 = ctx.R4;
				uint up = ctx.R0;
				uint uq = 0x28;
				uint ur = up + uq;
				ctx.N = (int)(ur) < 0;
				ctx.Z = ur == 0;
				ctx.C = (ur < up);
				ctx.V = (int)(((up ^ ur) & (uq ^ ur))) < 0;
				ctx.R0 = ur;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				ctx.R14 = 0x037FF859;
				Recomp.PushActiveCall(0x037FF858);
				Funcs.FUN_037FFDD4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF858)) return;
			}
			L037FF858:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R0 = ctx.R4;
			ctx.R0 = ctx.R0 + 0x28;
			ctx.R0 = Memory.Read8(ctx.R0);
			uint us = ctx.R0;
			ctx.Z = us == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF876;
			}
			NTRModern.ARM7.Scheduler.Cycles += 4;
			uint ut = ctx.R0 - 1;
			ctx.Z = ut == 0;
			uint uu;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				uu = ctx.R0 - 2;
				ctx.Z = uu == 0;
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 4;
					goto L037FF87E;
				}
				NTRModern.ARM7.Scheduler.Cycles += 2;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF880;
			}
			// Selector 1 adds R6 to R7 only when R7 is strictly greater (signed) than the word
			// stored at 0x037FF980.
			L037FF86C:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R0 = Word(0x037FF980);
			uint uv = ctx.R7;
			uint uw = ctx.R0;
			uint ux = uv - uw;
			ctx.N = (int)(ux) < 0;
			ctx.Z = ux == 0;
			ctx.V = (int)(((uv ^ uw) & (uv ^ ux))) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF880;
			}
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R7 = ctx.R7 + ctx.R6;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF880;
			// Selector 0 adds R6 to the [sp+4] sum.
			L037FF876:
			NTRModern.ARM7.Scheduler.Cycles += 10;
			ctx.R0 = Word(ctx.R13 + 4);
			ctx.R0 = ctx.R0 + ctx.R6;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF880;
			// Selector 2 adds R6 to R5. Any other byte value adds R6 nowhere.
			L037FF87E:
			NTRModern.ARM7.Scheduler.Cycles += 2;
			ctx.R5 = ctx.R5 + ctx.R6;
			// Unless byte +4 equals 127, R5 is multiplied by it and rounded down by 128. R5 = 100
			// with byte 64 gives (6400+64)>>7 = 50, and the arithmetic shift keeps negative sums
			// negative.
			L037FF880:
			NTRModern.ARM7.Scheduler.Cycles += 16;
			ctx.R0 = 10;
			// The sbyte cast sign-extends, so a byte of 0xF6 adds −10.
			ctx.R0 = (uint)(sbyte)(Memory.Read8(ctx.R4 + ctx.R0));
			ctx.R5 = ctx.R5 + ctx.R0;
			ctx.R0 = Memory.Read8(ctx.R4 + 4);
			uint uy = ctx.R0 - 127;
			ctx.Z = uy == 0;
			uint uz;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 6;
				NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.Multiply(ctx.R0);
				uz = ctx.R5 * ctx.R0;
				ctx.R0 = uz;
				ctx.R0 = ctx.R0 + 64;
				ctx.R5 = (uint)((int)ctx.R0 >> 7);
			}
			// After signed byte +11 is added to R5, the record is stopped when byte +2 is 3 and R7
			// is not above the word at 0x037FF984. Byte +3 then keeps bits 0–2 and gets bit 4 set,
			// followed by the same FUN_037FB9A0 or byte +0x22 step as the first stop path.
			L037FF892:
			NTRModern.ARM7.Scheduler.Cycles += 16;
			ctx.R0 = 11;
			ctx.R0 = (uint)(sbyte)(Memory.Read8(ctx.R4 + ctx.R0));
			ctx.R5 = ctx.R5 + ctx.R0;
			ctx.R0 = Memory.Read8(ctx.R4 + 2);
			uint va = ctx.R0 - 3;
			ctx.Z = va == 0;
			if (!ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF8D4;
			}
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R0 = Word(0x037FF984);
			uint vb = ctx.R7;
			uint vc = ctx.R0;
			uint vd = vb - vc;
			ctx.N = (int)(vd) < 0;
			ctx.Z = vd == 0;
			ctx.V = (int)(((vb ^ vc) & (vb ^ vd))) < 0;
			if (!ctx.Z && ctx.N == ctx.V) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF8D4;
			}
			NTRModern.ARM7.Scheduler.Cycles += 24;
			ctx.R1 = Memory.Read8(ctx.R4 + 3);
			ctx.R0 = Word(ctx.R13 + 24);
			ctx.R1 = ctx.R1 & ~ctx.R0;
			ctx.R0 = 0x10;
			ctx.R0 = ctx.R0 | ctx.R1;
			Memory.Write8(ctx.R4 + 3, (byte)(ctx.R0));
			ctx.R3 = Word(ctx.R4 + 72);
			uint ve = ctx.R3;
			ctx.Z = ve == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF8C2;
			}
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R2 = Word(ctx.R4 + 76);
			uint vf = ctx.R4;
			uint vg = 0;
			uint vh = vf + vg;
			ctx.C = (vh < vf);
			ctx.V = (int)(((vf ^ vh) & (vg ^ vh))) < 0;
			ctx.R0 = vh;
			uint vi = 1;
			ctx.N = (int)(vi) < 0;
			ctx.Z = vi == 0;
			ctx.R1 = vi;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF8C1;
			Recomp.PushActiveCall(0x037FF8C0);
			Funcs.FUN_037FB9A0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF8C0)) return;
			L037FF8C0:
			NTRModern.ARM7.Scheduler.Cycles += 2;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF8CA;
			L037FF8C2:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R1 = ctx.R4;
			ctx.R1 = ctx.R1 + 0x22;
			ctx.R0 = 0;
			Memory.Write8(ctx.R1, (byte)(ctx.R0));
			L037FF8CA:
			NTRModern.ARM7.Scheduler.Cycles += 14;
			ctx.R0 = 0;
			Memory.Write16(ctx.R4 + 36, (ushort)(ctx.R0));
			ctx.R1 = Memory.Read8(ctx.R4 + 3);
			ctx.R0 = Word(ctx.R13 + 28);
			NTRModern.ARM7.Scheduler.Cycles += 4;
			goto L037FF786;
			// Normal path: FUN_037FF2D4 maps R7 to the value kept in R6. FUN_037FF1F4 takes
			// halfword +60 and the [sp+4] sum and returns the value compared with halfword +38.
			L037FF8D4:
			NTRModern.ARM7.Scheduler.Cycles += 6;
			uint vj = ctx.R7;
			uint vk = 0;
			uint vl = vj + vk;
			ctx.N = (int)(vl) < 0;
			ctx.Z = vl == 0;
			ctx.C = (vl < vj);
			ctx.V = (int)(((vj ^ vl) & (vk ^ vl))) < 0;
			ctx.R0 = vl;
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF8DB;
			Recomp.PushActiveCall(0x037FF8DA);
			Funcs.FUN_037FF2D4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF8DA)) return;
			L037FF8DA:
			NTRModern.ARM7.Scheduler.Cycles += 14;
			uint vm = ctx.R0;
			uint vn = 0;
			uint vo = vm + vn;
			ctx.N = (int)(vo) < 0;
			ctx.Z = vo == 0;
			ctx.C = (vo < vm);
			ctx.V = (int)(((vm ^ vo) & (vn ^ vo))) < 0;
			ctx.R6 = vo;
			ctx.R0 = Halfword(ctx.R4 + 60);
			ctx.R1 = Word(ctx.R13 + 4);
			NTRModern.ARM7.Scheduler.Cycles += 4;
			ctx.R14 = 0x037FF8E5;
			Recomp.PushActiveCall(0x037FF8E4);
			Funcs.FUN_037FF1F4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF8E4)) return;
			// When byte +1 equals 1, the FUN_037FF1F4 result is ANDed with the word stored at
			// 0x037FF988.
			L037FF8E4:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R1 = Memory.Read8(ctx.R4 + 1);
			uint vp = ctx.R1 - 1;
			ctx.Z = vp == 0;
			if (!ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 6;
				ctx.R1 = Word(0x037FF988);
				ctx.R0 = ctx.R0 & ctx.R1;
			}
			// R5 is offset by 64 and clamped to 0..127: −70 gives 0, 80 gives 127 and 0 gives 64.
			L037FF8EE:
			NTRModern.ARM7.Scheduler.Cycles += 4;
			uint vq = ctx.R5 + 64;
			ctx.N = (int)(vq) < 0;
			ctx.R5 = vq;
			if (!ctx.N) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 4;
				ctx.R5 = 0;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF8FC;
			}
			L037FF8F6:
			NTRModern.ARM7.Scheduler.Cycles += 4;
			uint vr = ctx.R5;
			uint vs = 127;
			uint vt = vr - vs;
			ctx.N = (int)(vt) < 0;
			ctx.Z = vt == 0;
			ctx.V = (int)(((vr ^ vs) & (vr ^ vt))) < 0;
			if (ctx.Z || ctx.N != ctx.V) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 2;
				ctx.R5 = 127;
			}
			// Each of the three results is stored only when it differs from the stored copy, and
			// each store sets its own bit in byte +3. Halfword +36 sets bit 6, halfword +38 bit 5
			// and byte +0x23 bit 7.
			L037FF8FC:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R1 = Halfword(ctx.R4 + 36);
			uint vu = ctx.R6 - ctx.R1;
			ctx.Z = vu == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 30;
				Memory.Write16(ctx.R4 + 36, (ushort)(ctx.R6));
				ctx.R3 = Memory.Read8(ctx.R4 + 3);
				ctx.R2 = Word(ctx.R13 + 32);
				ctx.R1 = ctx.R3;
				ctx.R1 = ctx.R1 & ~ctx.R2;
				ctx.R2 = ctx.R3 << 24;
				ctx.R3 = ctx.R2 >> 27;
				ctx.R2 = 8;
				ctx.R2 = ctx.R2 | ctx.R3;
				ctx.R2 = ctx.R2 << 27;
				ctx.R2 = ctx.R2 >> 24;
				ctx.R1 = ctx.R1 | ctx.R2;
				Memory.Write8(ctx.R4 + 3, (byte)(ctx.R1));
			}
			L037FF91C:
			NTRModern.ARM7.Scheduler.Cycles += 8;
			ctx.R1 = Halfword(ctx.R4 + 38);
			uint vv = ctx.R0 - ctx.R1;
			ctx.Z = vv == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 30;
				Memory.Write16(ctx.R4 + 38, (ushort)(ctx.R0));
				ctx.R2 = Memory.Read8(ctx.R4 + 3);
				ctx.R1 = Word(ctx.R13 + 36);
				ctx.R0 = ctx.R2;
				ctx.R0 = ctx.R0 & ~ctx.R1;
				ctx.R1 = ctx.R2 << 24;
				ctx.R2 = ctx.R1 >> 27;
				ctx.R1 = 4;
				ctx.R1 = ctx.R1 | ctx.R2;
				ctx.R1 = ctx.R1 << 27;
				ctx.R1 = ctx.R1 >> 24;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write8(ctx.R4 + 3, (byte)(ctx.R0));
			}
			L037FF93C:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R0 = ctx.R4;
			ctx.R0 = ctx.R0 + (0x23);
			ctx.R0 = Memory.Read8(ctx.R0);
			uint vw = ctx.R5 - ctx.R0;
			ctx.Z = vw == 0;
			if (ctx.Z) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 34;
				ctx.R0 = ctx.R4;
				ctx.R0 = ctx.R0 + (0x23);
				Memory.Write8(ctx.R0, (byte)(ctx.R5));
				ctx.R2 = Memory.Read8(ctx.R4 + 3);
				ctx.R1 = Word(ctx.R13 + 40);
				ctx.R0 = ctx.R2;
				ctx.R0 = ctx.R0 & ~ctx.R1;
				ctx.R1 = ctx.R2 << 24;
				ctx.R2 = ctx.R1 >> 27;
				ctx.R1 = 0x10;
				ctx.R1 = ctx.R1 | ctx.R2;
				ctx.R1 = ctx.R1 << 27;
				ctx.R1 = ctx.R1 >> 24;
				ctx.R0 = ctx.R0 | ctx.R1;
				Memory.Write8(ctx.R4 + 3, (byte)(ctx.R0));
			}
			// Increments the index at [sp+8] and loops back while it is below 16 (signed compare).
			L037FF964:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R0 = Word(ctx.R13 + 8);
			ctx.R0 = ctx.R0 + 1;
			Memory.Write32(ctx.R13 + 8, ctx.R0);
			uint vx = ctx.R0;
			uint vy = 0x10;
			uint vz = vx - vy;
			ctx.N = (int)(vz) < 0;
			ctx.Z = vz == 0;
			ctx.C = (vx >= vy);
			ctx.V = (int)(((vx ^ vy) & (vx ^ vz))) < 0;
			if (ctx.N == ctx.V) {
				NTRModern.ARM7.Scheduler.Cycles += 4;
			}
			else {
				NTRModern.ARM7.Scheduler.Cycles += 2;
				NTRModern.ARM7.Scheduler.Cycles += 4;
				goto L037FF716;
			}
			// Frees the locals, restores R4–R7 and pops the saved LR into R3 as the jump target.
			L037FF970:
			NTRModern.ARM7.Scheduler.Cycles += 12;
			ctx.R13 = ctx.R13 + 44;
			uint wa = ctx.R13;
			uint wb = wa;
			ctx.R4 = Memory.Read32(wb);
			ctx.R5 = Memory.Read32(wb + 4);
			ctx.R6 = Memory.Read32(wb + 8);
			ctx.R7 = Memory.Read32(wb + 12);
			Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(wb, 4);
			ctx.R13 = wa + 16;
			uint wc = ctx.R13;
			uint wd = wc;
			ctx.R3 = Memory.Read32(wd);
			ctx.R13 = wc + 4;
			uint we = ctx.R3;
			// Adds the cycle cost of the jump, with bit 0 of the target selecting the state it is
			// charged for.
			NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(we, (we & 1) != 0);
			// The usual case: the target equals the return address seen on entry, so the method
			// returns.
			if ((we & ~1u) == saved_ret) {
				goto LReturn;
			}
			uint wg;
			// A target that is one of this method's labels continues there. A target inside the
			// method's range that has no label raises JumpError. Any other address goes through
			// IndirectJump and then TailJump, using the LR value at this point and the entry
			// return address.
			switch (wg = (we & ~1u)) {
			case 0x037FF716: goto L037FF716;
			case 0x037FF734: goto L037FF734;
			case 0x037FF75A: goto L037FF75A;
			case 0x037FF776: goto L037FF776;
			case 0x037FF77E: goto L037FF77E;
			case 0x037FF786: goto L037FF786;
			case 0x037FF78C: goto L037FF78C;
			case 0x037FF7B6: goto L037FF7B6;
			case 0x037FF7BA: goto L037FF7BA;
			case 0x037FF7C4: goto L037FF7C4;
			case 0x037FF7EA: goto L037FF7EA;
			case 0x037FF82E: goto L037FF82E;
			case 0x037FF83A: goto L037FF83A;
			case 0x037FF83C: goto L037FF83C;
			case 0x037FF844: goto L037FF844;
			case 0x037FF84A: goto L037FF84A;
			case 0x037FF858: goto L037FF858;
			case 0x037FF86C: goto L037FF86C;
			case 0x037FF876: goto L037FF876;
			case 0x037FF87E: goto L037FF87E;
			case 0x037FF880: goto L037FF880;
			case 0x037FF892: goto L037FF892;
			case 0x037FF8C2: goto L037FF8C2;
			case 0x037FF8CA: goto L037FF8CA;
			case 0x037FF8D4: goto L037FF8D4;
			case 0x037FF8EE: goto L037FF8EE;
			case 0x037FF8F6: goto L037FF8F6;
			case 0x037FF8FC: goto L037FF8FC;
			case 0x037FF91C: goto L037FF91C;
			case 0x037FF93C: goto L037FF93C;
			case 0x037FF964: goto L037FF964;
			case 0x037FF970: goto L037FF970;
			default: {
				if ((we & ~1u) - 0x037FF6F6u < 0x282u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FF6F4", 0x037FF976, we);
				uint wf = ctx.R14;
				LibRecomp.ARM7.Recomp.IndirectJump(ctx, we);
				LibRecomp.ARM7.Recomp.TailJump(ctx, wf, saved_ret);
				break;
			}
			}
			
			// Copies bit 0 of the return target into CPSR bit 5, the Thumb state bit, and leaves
			// the other bits unchanged.
			LReturn:
			ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (((we >> 0 & 1) != 0 ? 1u : 0u) << 5), 0xFF);
		}
	}
}
