/*
 * Walks up to five 8-byte entries starting at R0 and works on each one in turn. For each entry it
 * compares two signed byte operands, where a flag can swap either operand for a word looked up in
 * the table at R1. It then stores one of two signed byte values into a slot of a 48-byte record in
 * the array at R2. R3 is an exclusive bound on the record index held in entry byte 0. When the
 * store changes a slot numbered 0 to 2 and the record's first word is nonzero, FUN_0206A638 is
 * called on that record twice, first with R1 = 0 and then with R1 = 1. Register state lives in
 * ctx, costs build up in Scheduler.Cycles, and the labels let a pending resume or a popped return
 * address re-enter the body partway through.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02072FC0(LibRecomp.RecompContext ctx)
	{
			Recomp.NoteEntry(0x02072FC0);
			// The caller's return address without its Thumb bit, captured before the push. The pop
			// at L18 compares against it to tell a plain return from any other target.
			uint Tb3Old = ctx.R14 & ~1U;
			// When a resume is pending, each TakePendingResume call tests one label address, and a
			// call that returns true continues at that label without running the prologue.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x02072FCE)) goto L0;
				if (Recomp.TakePendingResume(0x02072FEC)) goto L1;
				if (Recomp.TakePendingResume(0x02072FF0)) goto L2;
				if (Recomp.TakePendingResume(0x02073002)) goto L3;
				if (Recomp.TakePendingResume(0x02073006)) goto L4;
				if (Recomp.TakePendingResume(0x02073018)) goto L5;
				if (Recomp.TakePendingResume(0x0207301E)) goto L6;
				if (Recomp.TakePendingResume(0x02073024)) goto L7;
				if (Recomp.TakePendingResume(0x02073028)) goto L8;
				if (Recomp.TakePendingResume(0x0207302A)) goto L9;
				if (Recomp.TakePendingResume(0x02073034)) goto L10;
				if (Recomp.TakePendingResume(0x02073040)) goto L11;
				if (Recomp.TakePendingResume(0x02073058)) goto L12;
				if (Recomp.TakePendingResume(0x02073072)) goto L13;
				if (Recomp.TakePendingResume(0x02073074)) goto L14;
				if (Recomp.TakePendingResume(0x02073080)) goto L15;
				if (Recomp.TakePendingResume(0x0207308E)) goto L16;
				if (Recomp.TakePendingResume(0x02073092)) goto L17;
				if (Recomp.TakePendingResume(0x0207309C)) goto L18;
			}
			// Each block adds its fetch cost, notes itself and lets due scheduler events run
			// before it does its work.
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FC0, 7, true);
			Recomp.NoteBlock(ctx, 0x02072FC0);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072FC0);
			uint Tb24 = ctx.R13;
			// R1 to R7 and R14 are saved in a 32-byte frame below the old stack pointer, lowest
			// register at the lowest address. The pop at L18 reads them back in the same order.
			uint Tb25 = Tb24 - 32;
			Memory.Write32(Tb25, ctx.R1);
			Memory.Write32(Tb25 + 4, ctx.R2);
			Memory.Write32(Tb25 + 8, ctx.R3);
			Memory.Write32(Tb25 + 12, ctx.R4);
			Memory.Write32(Tb25 + 16, ctx.R5);
			Memory.Write32(Tb25 + 20, ctx.R6);
			Memory.Write32(Tb25 + 24, ctx.R7);
			Memory.Write32(Tb25 + 28, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(Tb25, 8, true);
			ctx.R13 = Tb24 - 32;
			ctx.R5 = ctx.R0;
			// The slots at [sp] and [sp+4] get R1 and R3 again. The loop reads [sp] as the lookup
			// table base and [sp+4] as the bound on entry byte 0.
			Memory.Write32(ctx.R13, ctx.R1);
			ctx.R4 = ctx.R2;
			Memory.Write32(ctx.R13 + 4, ctx.R3);
			// R5 walks the entries, R4 keeps the record array base and R7 counts entries from
			// zero. Control starts at the loop test L17.
			ctx.R7 = 0x00000000U;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02073092U, true);
			goto L17;
		L0:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FC0, 4, true);
			Recomp.NoteBlock(ctx, 0x02072FCE);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02072FCE);
			// R6 is entry byte 0, the record index. An entry whose index is at or above the bound
			// (unsigned compare) is skipped without any store, e.g. index 5 with bound 5.
			ctx.R6 = Memory.Read8(ctx.R5);
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			uint Tb43 = ctx.R6;
			uint Tb44 = ctx.R0;
			ctx.C = Tb43 >= Tb44;
			if (ctx.C) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207308EU, true);
				goto L16;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FC0, 5, true);
			ctx.R0 = ctx.R5 + 4;
			// Byte 7 holds flags: bit 0 sets how the first operand (byte 4) is formed, and bit 1
			// does the same for the second operand (byte 5).
			ctx.R1 = Memory.Read8(ctx.R0 + 3);
			ctx.R2 = 0x00000001U;
			uint Tb56 = ctx.R2 & ctx.R1;
			ctx.Z = Tb56 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072FECU, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FE0, 6, true);
				ctx.R2 = 0U;
				// With bit 0 set, the signed byte is a word index into the table, so byte 0xFF
				// reads the word 4 bytes before the table base (-1 * 4).
				ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
				ctx.R3 = ctx.R2 << 2;
				ctx.R2 = Loads.Word(ctx.R13);
				ctx.R2 = Loads.Word(ctx.R2 + ctx.R3);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02072FF0U, true);
				goto L2;
			}
		L1:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FE0, 2, true);
			// With bit 0 clear, the sign-extended byte itself is the first operand in R2.
			ctx.R2 = 0U;
			ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
		L2:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FE0, 3, true);
			ctx.R3 = 0x00000002U;
			uint Tb91 = ctx.R1 & ctx.R3;
			ctx.Z = Tb91 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073002U, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02072FE0, 5, true) + CPUTiming.FetchCycles(0x02073000, 1, true);
				ctx.R1 = 1U;
				// With bit 1 set, byte 5 indexes the table in the same way, giving the second
				// operand in R3.
				ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
				ctx.R3 = ctx.R1 << 2;
				ctx.R1 = Loads.Word(ctx.R13);
				ctx.R3 = Loads.Word(ctx.R1 + ctx.R3);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073006U, true);
				goto L4;
			}
		L3:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 2, true);
			ctx.R1 = 1U;
			// With bit 1 clear, the sign-extended byte 5 is the second operand.
			ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
		L4:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 4, true);
			// Byte 6 picks the test: 0 is R2 == R3, 1 is R2 > R3 and 2 is R2 < R3, both signed.
			// Any other value leaves the result R1 at zero.
			ctx.R0 = Memory.Read8(ctx.R0 + 2);
			ctx.R1 = 0x00000000U;
			uint Tb128 = ctx.R0;
			ctx.Z = Tb128 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073018U, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 2, true);
				uint Tb140 = ctx.R0 - 1;
				ctx.Z = Tb140 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0207301EU, true);
					goto L6;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 2, true);
				uint Tb146 = ctx.R0 - 2;
				ctx.Z = Tb146 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02073024U, true);
					goto L7;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207302AU, true);
				goto L9;
			}
		L5:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 2, true);
			// Mode 0 sets the result only when both operands are equal.
			uint Tb166 = ctx.R2 - ctx.R3;
			ctx.Z = Tb166 == 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207302AU, true);
				goto L9;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02073028U, true);
			goto L8;
		L6:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073000, 1, true) + CPUTiming.FetchCycles(0x02073020, 1, true);
			uint Tb179 = ctx.R2;
			uint Tb180 = ctx.R3;
			uint Tb181 = Tb179 - Tb180;
			ctx.N = (int)Tb181 < 0;
			ctx.Z = Tb181 == 0;
			// Signed greater-than: the branch to L9 is taken on zero or N != V, that is R2 <= R3.
			// For example, R2 = -1 and R3 = 2 give -3, so R1 stays 0.
			ctx.V = (((int)(Tb179 ^ Tb180) & (int)(Tb179 ^ Tb181)) < 0) ? true : false;
			if (ctx.Z || (ctx.N != ctx.V)) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207302AU, true);
				goto L9;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 1, true);
			Scheduler.Cycles += CPUTiming.JumpCycles(0x02073028U, true);
			goto L8;
		L7:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 2, true);
			uint Tb203 = ctx.R2;
			uint Tb204 = ctx.R3;
			uint Tb205 = Tb203 - Tb204;
			ctx.N = (int)Tb205 < 0;
			ctx.V = (((int)(Tb203 ^ Tb204) & (int)(Tb203 ^ Tb205)) < 0) ? true : false;
			// Signed less-than: N == V means R2 >= R3, so only R2 < R3 reaches L8 and sets R1.
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207302AU, true);
				goto L9;
			}
		L8:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 1, true);
			ctx.R1 = 1U;
		L9:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 2, true);
			// A true result picks signed byte 2 as the value to store, and a false one picks byte
			// 3.
			uint Tb221 = ctx.R1;
			ctx.Z = Tb221 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073034U, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 3, true);
				ctx.R0 = 0x00000002U;
				ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073040U, true);
				goto L11;
			}
		L10:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073020, 6, true);
			ctx.R0 = 0x00000003U;
			ctx.R1 = 0x00000002U;
			ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
			ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
			uint Tb243 = ctx.R1;
			uint Tb244 = ctx.R0;
			uint Tb245 = Tb243 - Tb244;
			ctx.N = (int)Tb245 < 0;
			ctx.Z = Tb245 == 0;
			ctx.C = Tb243 >= Tb244;
			ctx.V = (((int)(Tb243 ^ Tb244) & (int)(Tb243 ^ Tb245)) < 0) ? true : false;
			// On a false result where byte 2 equals byte 3, the whole loop ends at L18 and later
			// entries are not visited.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207309CU, true);
				goto L18;
			}
		L11:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073040U, 7, true);
			// R3 is entry byte 1, a slot index, and R1 is the record address R4 + index * 48. For
			// example, index 2 gives R4 + 96.
			ctx.R3 = Memory.Read8(ctx.R5 + 1);
			ctx.R1 = 0x00000030U;
			uint Tb257 = ctx.R6 * ctx.R1;
			ctx.R1 = Tb257;
			ctx.R1 = ctx.R4 + ctx.R1;
			ctx.R2 = 0x00000000U;
			uint Tb262 = ctx.R3;
			uint Tb263 = 0x00000002U;
			uint Tb264 = Tb262 - Tb263;
			ctx.Z = Tb264 == 0;
			ctx.C = Tb262 >= Tb263;
			// R2 marks a change. It is set only when the slot index is 0, 1 or 2 and the word
			// already in the slot differs from the new value. Larger indices skip the compare but
			// still store.
			if (ctx.C && !ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073058U, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073040U, 4, true);
				ctx.R6 = ctx.R3 << 2;
				ctx.R6 = Loads.Word(ctx.R1 + ctx.R6);
				uint Tb273 = ctx.R0 - ctx.R6;
				ctx.Z = Tb273 == 0;
				if (ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02073058U, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x02073040U, 1, true);
					ctx.R2 = 0x00000001U;
				}
			}
		L12:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073040U, 4, true);
			// The store happens on every path that reaches here. For example, slot 1 is written at
			// record + 4.
			ctx.R3 = ctx.R3 << 2;
			Memory.Write32(ctx.R1 + ctx.R3, ctx.R0);
			uint Tb285 = ctx.R2;
			ctx.Z = Tb285 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207308EU, true);
				goto L16;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073060, 7, true);
			// Only a change leads on. The record address is rebuilt from byte 0, and the record's
			// first word must be nonzero before the calls.
			ctx.R1 = Memory.Read8(ctx.R5);
			ctx.R0 = 0x00000030U;
			ctx.R2 = ctx.R1;
			uint Tb294 = ctx.R0 * ctx.R2;
			ctx.R2 = Tb294;
			ctx.R0 = Loads.Word(ctx.R4 + ctx.R2);
			uint Tb300 = ctx.R0;
			ctx.Z = Tb300 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073072U, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073060, 2, true);
				ctx.R0 = 0x00000001U;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02073074U, true);
				goto L14;
			}
		L13:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073060, 1, true);
			ctx.R0 = 0x00000000U;
		L14:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073060, 2, true);
			uint Tb317 = ctx.R0;
			ctx.Z = Tb317 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207308EU, true);
				goto L16;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073060, 4, true);
			uint Tb325 = ctx.R4;
			uint Tb326 = ctx.R2;
			// First call: R0 holds the record address and R1 = 0.
			uint Tb327 = Tb325 + Tb326;
			ctx.C = (Tb327 < Tb325) ? true : false;
			ctx.V = (((int)(Tb325 ^ Tb327) & (int)(Tb326 ^ Tb327)) < 0) ? true : false;
			ctx.R0 = Tb327;
			uint Tb331 = 0x00000000U;
			ctx.N = (int)Tb331 < 0;
			ctx.Z = Tb331 == 0;
			ctx.R1 = Tb331;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
			// R14 is set to the next instruction's address with bit 0 set for Thumb, and
			// PushActiveCall and PopActiveCall bracket the call with that address.
			ctx.R14 = 0x02073081U;
			Recomp.PushActiveCall(0x02073080);
			Funcs.FUN_0206A638(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and it cannot resume at the next instruction here, this
			// function returns at once and skips the pop at L18.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073080U)) {
				return;
			}
		L15:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073080, 7, true);
			// Second call: byte 0 is read again through R5 to rebuild the same record address,
			// this time with R1 = 1.
			ctx.R1 = Memory.Read8(ctx.R5);
			ctx.R0 = 0x00000030U;
			uint Tb338 = ctx.R1 * ctx.R0;
			ctx.R0 = Tb338;
			uint Tb340 = ctx.R4;
			uint Tb341 = ctx.R0;
			uint Tb342 = Tb340 + Tb341;
			ctx.C = (Tb342 < Tb340) ? true : false;
			ctx.V = (((int)(Tb340 ^ Tb342) & (int)(Tb341 ^ Tb342)) < 0) ? true : false;
			ctx.R0 = Tb342;
			uint Tb346 = 0x00000001U;
			ctx.N = (int)Tb346 < 0;
			ctx.Z = Tb346 == 0;
			ctx.R1 = Tb346;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
			ctx.R14 = 0x0207308FU;
			Recomp.PushActiveCall(0x0207308E);
			Funcs.FUN_0206A638(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207308EU)) {
				return;
			}
		L16:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073080, 2, true);
			// Moves to the next 8-byte entry and counts it, whether or not the entry was
			// processed.
			ctx.R5 = ctx.R5 + 8;
			ctx.R7 = ctx.R7 + 1;
		L17:
			Scheduler.Cycles += CPUTiming.FetchCycles(0x02073080, 2, true);
			uint Tb353 = ctx.R7;
			uint Tb354 = 0x00000005U;
			uint Tb355 = Tb353 - Tb354;
			ctx.N = (int)Tb355 < 0;
			ctx.Z = Tb355 == 0;
			ctx.C = Tb353 >= Tb354;
			ctx.V = (((int)(Tb353 ^ Tb354) & (int)(Tb353 ^ Tb355)) < 0) ? true : false;
			// Signed test of R7 - 5: N == V means R7 >= 5, so at most five entries (R7 = 0 to 4)
			// are visited. An entry whose first word is zero also ends the loop.
			if (ctx.N == ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0207309CU, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x02073080, 3, true);
				ctx.R0 = Loads.Word(ctx.R5);
				uint Tb361 = ctx.R0;
				uint Tb362 = 0x00000000U;
				uint Tb363 = Tb361 - Tb362;
				ctx.N = (int)Tb363 < 0;
				ctx.Z = Tb363 == 0;
				ctx.C = Tb361 >= Tb362;
				ctx.V = (((int)(Tb361 ^ Tb362) & (int)(Tb361 ^ Tb363)) < 0) ? true : false;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x02072FCEU, true);
					goto L0;
				}
			}
		L18:
			uint tmp4_1, tmp4_2;
			do {
				// One extra cycle is added each time the pop runs.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073080, 1, true);
				uint Tb370 = ctx.R13;
				uint Tb371 = Tb370;
				// Restores R1 to R7 from the frame, takes the saved R14 in tmp4_1 as the target,
				// then releases the 32 bytes.
				ctx.R1 = Memory.Read32(Tb371);
				ctx.R2 = Memory.Read32(Tb371 + 4);
				ctx.R3 = Memory.Read32(Tb371 + 8);
				ctx.R4 = Memory.Read32(Tb371 + 12);
				ctx.R5 = Memory.Read32(Tb371 + 16);
				ctx.R6 = Memory.Read32(Tb371 + 20);
				ctx.R7 = Memory.Read32(Tb371 + 24);
				tmp4_1 = Memory.Read32(Tb371 + 28);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(Tb371, 8, false);
				ctx.R13 = Tb370 + 32;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp4_1, (tmp4_1 & 1) != 0);
				// In the usual case the saved address matches the caller's return address, so
				// control leaves through L19.
				if ((tmp4_1 & ~1U) == Tb3Old) goto L19;
				tmp4_2 = tmp4_1 & ~1U;
				// A target inside this function is routed to its label by a binary search over the
				// label addresses. A target equal to the pop's own address repeats the pop.
				if (tmp4_2 <= 0x02073028) {
					if (tmp4_2 <= 0x02073002) {
						if (tmp4_2 <= 0x02072FEC) {
							switch (tmp4_2) {
							case 0x02072FCE: goto L0;
							case 0x02072FEC: goto L1;
							}
						} else {
							switch (tmp4_2) {
							case 0x02072FF0: goto L2;
							case 0x02073002: goto L3;
							}
						}
					} else {
						if (tmp4_2 <= 0x02073018) {
							switch (tmp4_2) {
							case 0x02073006: goto L4;
							case 0x02073018: goto L5;
							}
						} else {
							switch (tmp4_2) {
							case 0x0207301E: goto L6;
							case 0x02073024: goto L7;
							case 0x02073028: goto L8;
							}
						}
					}
				} else {
					if (tmp4_2 <= 0x02073058) {
						if (tmp4_2 <= 0x02073034) {
							switch (tmp4_2) {
							case 0x0207302A: goto L9;
							case 0x02073034: goto L10;
							}
						} else {
							switch (tmp4_2) {
							case 0x02073040: goto L11;
							case 0x02073058: goto L12;
							}
						}
					} else {
						if (tmp4_2 <= 0x02073074) {
							switch (tmp4_2) {
							case 0x02073072: goto L13;
							case 0x02073074: goto L14;
							}
						} else {
							switch (tmp4_2) {
							case 0x0207308E: goto L16;
							case 0x02073092: goto L17;
							}
						}
					}
				}
			} while (tmp4_2 == 0x0207309C);
			// A target in the range 0x02072FC2 to 0x0207309D that matched no label raises an
			// error. For example, 0x0207309D - 0x02072FC2 = 0xDB, which is below 0xDC.
			if (tmp4_2 - 0x02072FC2U < 0xDCU) throw Recomp.JumpError("FUN_02072FC0", 0x0207309C, tmp4_1);
			uint Tb482 = ctx.R14;
			// Any other target runs as an indirect jump. TailJump then gets the R14 read before
			// that jump along with the caller's return address.
			Recomp.IndirectJump(ctx, tmp4_1);
			Recomp.TailJump(ctx, Tb482, Tb3Old);
		// For a normal return, CPSR bit 5 (the Thumb state bit) is taken from bit 0 of the return
		// address.
		L19:
			ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((tmp4_1 & 1) << 5), 255);
	}
    }
}
