/*
 * Computes a signed value for an index pair passed in R0 and R1. It returns 0x7fffffff when a
 * check fails, and otherwise the sum of two FUN_0200DFC0 results, which is signed-below 0xE000.
 * Before that, it may run a setup pass: unless bit 31 of the word at 0x219c078+0x3c is already set
 * or bit 9 of the word at 0x219caac is set, it resets that word to bit 31, clears four words at
 * 0x219c1d8 and scans indices 0 to 14, ORing the bit of each accepted index into the word. All
 * values live in the emulated registers of ctx and in emulated memory, with a 72-byte local frame
 * under six pushed words. A pending resume can enter any labelled block, and each callee call ends
 * the routine early when an unwind cannot resume at its call site.
 */
using System;
using System.Runtime.CompilerServices;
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

		public static void FUN_020606A8(RecompContext ctx){
		// Records entry into the routine before any resume check, so the entry is noted even when
		// execution then continues in the middle of the body.
		Recomp.NoteEntry(33949352);
		uint lhs;
		uint rhs;
		uint res;
		uint frame;
		uint popped;
		uint target;
		uint savedLr;
		// Captures the caller's return address with bit 0 cleared before anything else, because
		// R14 is overwritten by every call below; the epilogue compares the popped value against
		// it to choose between a normal return and a jump.
		uint retAddr = ctx.R14 & 4294967294;
		// When a resume is pending, the first matching block address wins and control jumps
		// straight into the body, skipping the prologue, so registers and stack must already match
		// that point. The post-call labels let an interrupted sequence of callee calls continue
		// where it stopped.
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(33949388)) goto L_020606A8_00;
			if (Recomp.TakePendingResume(33949390)) goto L_020606A8_01;
			if (Recomp.TakePendingResume(33949396)) goto L_020606A8_02;
			if (Recomp.TakePendingResume(33949414)) goto L_020606A8_03;
			if (Recomp.TakePendingResume(33949432)) goto L_020606A8_04;
			if (Recomp.TakePendingResume(33949446)) goto L_020606A8_05;
			if (Recomp.TakePendingResume(33949498)) goto L_020606A8_06;
			if (Recomp.TakePendingResume(33949500)) goto L_020606A8_07;
			if (Recomp.TakePendingResume(33949526)) goto L_020606A8_08;
			if (Recomp.TakePendingResume(33949554)) goto L_020606A8_09;
			if (Recomp.TakePendingResume(33949556)) goto L_020606A8_10;
			if (Recomp.TakePendingResume(33949564)) goto L_020606A8_11;
			if (Recomp.TakePendingResume(33949570)) goto L_020606A8_12;
			if (Recomp.TakePendingResume(33949574)) goto L_020606A8_13;
			if (Recomp.TakePendingResume(33949576)) goto L_020606A8_14;
			if (Recomp.TakePendingResume(33949594)) goto L_020606A8_15;
			if (Recomp.TakePendingResume(33949602)) goto L_020606A8_16;
			if (Recomp.TakePendingResume(33949614)) goto L_020606A8_17;
			if (Recomp.TakePendingResume(33949636)) goto L_020606A8_18;
			if (Recomp.TakePendingResume(33949644)) goto L_020606A8_19;
			if (Recomp.TakePendingResume(33949670)) goto L_020606A8_20;
			if (Recomp.TakePendingResume(33949692)) goto L_020606A8_21;
			if (Recomp.TakePendingResume(33949700)) goto L_020606A8_22;
			if (Recomp.TakePendingResume(33949712)) goto L_020606A8_23;
			if (Recomp.TakePendingResume(33949738)) goto L_020606A8_24;
			if (Recomp.TakePendingResume(33949754)) goto L_020606A8_25;
			if (Recomp.TakePendingResume(33949774)) goto L_020606A8_26;
			if (Recomp.TakePendingResume(33949780)) goto L_020606A8_27;
			if (Recomp.TakePendingResume(33949788)) goto L_020606A8_28;
			if (Recomp.TakePendingResume(33949802)) goto L_020606A8_29;
			if (Recomp.TakePendingResume(33949844)) goto L_020606A8_30;
			if (Recomp.TakePendingResume(33949860)) goto L_020606A8_31;
			if (Recomp.TakePendingResume(33949878)) goto L_020606A8_32;
			if (Recomp.TakePendingResume(33949886)) goto L_020606A8_33;
			if (Recomp.TakePendingResume(33949892)) goto L_020606A8_34;
			if (Recomp.TakePendingResume(33949900)) goto L_020606A8_35;
			if (Recomp.TakePendingResume(33949922)) goto L_020606A8_36;
			if (Recomp.TakePendingResume(33949924)) goto L_020606A8_37;
			if (Recomp.TakePendingResume(33949940)) goto L_020606A8_38;
			if (Recomp.TakePendingResume(33949962)) goto L_020606A8_39;
			if (Recomp.TakePendingResume(33949968)) goto L_020606A8_40;
			if (Recomp.TakePendingResume(33949976)) goto L_020606A8_41;
			if (Recomp.TakePendingResume(33950000)) goto L_020606A8_42;
			if (Recomp.TakePendingResume(33950024)) goto L_020606A8_43;
			if (Recomp.TakePendingResume(33950028)) goto L_020606A8_44;
			if (Recomp.TakePendingResume(33950030)) goto L_020606A8_45;
		}
		// Each block charges its fetch cost before its body runs; entry and loop-head blocks also
		// check whether a scheduled event is due.
		Scheduler.Cycles += CPUTiming.FetchCycles(33949344, 11, true);
		Recomp.NoteBlock(ctx,33949352);
		// Events are serviced only once the running cycle count has reached the next event time,
		// so they get their turn at block boundaries.
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 33949352);
		}
		// Pushes R3–R7 and LR as six words below SP, lowest register at the lowest address; the
		// epilogue pops them in the same order. SequentialSaving then takes back the cycles that a
		// sequential multi-word transfer saves.
		frame = ctx.R13 - 24u;
		Memory.Write32(frame,ctx.R3);
		Memory.Write32(frame+4,ctx.R4);
		Memory.Write32(frame+8,ctx.R5);
		Memory.Write32(frame+12,ctx.R6);
		Memory.Write32(frame+16,ctx.R7);
		Memory.Write32(frame+20,ctx.R14);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(frame,6,true);
		ctx.R13 = frame;
		// Reserves 72 bytes of locals: [sp] entry pointer for R4, +4 current index bit, +8 record
		// count, +12 FUN_0206067C result, +16 buffer pointer, +20 FUN_0200DFC0 result, +24
		// halfword match value, +28 and +32 out-values of FUN_020C325C, and three-word buffers at
		// +36, +48 and +60.
		ctx.R13 -= 72u;
		// R4 keeps the first argument and R6 the second across every call, since R4–R7 are
		// callee-saved under the ARM calling convention.
		ctx.R4 = ctx.R0;
		ctx.R6 = ctx.R1;
		// Each constant address is charged as a word read from the address passed to
		// ReadWordCycles before it is placed in a register.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
		ctx.R1 = 2;
		ctx.R0 = Loads.Word(ctx.R0+0x3c);
		// 2 shifted left by 30 is 0x80000000, so the test below looks only at bit 31 of the loaded
		// word.
		ctx.R1 = Shifter.LSL(ctx.R1,30);
		ctx.R7 = 0;
		lhs = ctx.R0 & ctx.R1;
		ctx.Z = lhs == 0;
		// Bit 31 already set means the setup pass is skipped; control goes through L_00 straight
		// to the lookup at L_23 with R7 still 0.
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949388, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949344, 1, true) + CPUTiming.FetchCycles(33949376, 6, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
			// Stores 0x80000000 as the whole word, which also clears every other bit; the loop
			// below ORs one bit back in for each accepted index.
			Memory.Write32(ctx.R0 + 0x3c, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950040);ctx.R0 = 0x219caac;
			ctx.R0 = Loads.Word(ctx.R0);
			// Shifting left 22 and then right 31 isolates bit 9 of the word at 0x219caac. When
			// that bit is clear the setup pass runs; when it is set, control falls into L_00 and
			// skips the pass, leaving only bit 31 set at offset 0x3c.
			ctx.R0 = Shifter.LSL(ctx.R0, 22);
			lhs = ctx.R0 >> 31;
			ctx.Z = lhs == 0u;
			ctx.R0 = lhs;
			if ((ctx.Z))
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33949390, true);
				goto L_020606A8_01;
			}
		}
	L_020606A8_00:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949376, 1, true);
		Scheduler.Cycles += CPUTiming.JumpCycles(33949712, true);
		goto L_020606A8_23;
	L_020606A8_01:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949376, 3, true);
		// R5 points at a four-word table that the first loop clears; R1 (the value stored) and R2
		// (the index) both start at 0, copied from R7.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950044);ctx.R5 = 0x219c1d8;
		ctx.R2 = ctx.R7;
		ctx.R1 = ctx.R7;
	L_020606A8_02:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949376, 6, true);
		Recomp.NoteBlock(ctx,33949396);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 33949396);
		}
		// The index is scaled by 4 for word entries, so the loop zeroes table words 0 to 3.
		ctx.R0 = Shifter.LSL(ctx.R2, 2);
		Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950048);ctx.R0 = 0x219c0d8;
		// Reads a signed byte from a four-entry list at 0x219c0d8. A negative entry is skipped,
		// and any other entry n sets bit n of R7. For bytes 0, 2, -1, 2, R7 ends as 0b101 = 5, and
		// indices 0 and 2 are then excluded from the scan.
		ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
		rhs = ctx.R0;
		res = 0u;
		lhs = rhs - res;
		// These flags match a compare with 0, and N != V holds exactly when the byte is
		// signed-negative.
		ctx.N = (int)lhs < 0; ctx.C = rhs>=res; ctx.V = (((rhs^res) & (rhs^lhs)) >> 31) != 0;
		if ((ctx.N != ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949414, true);
			goto L_020606A8_03;
		}
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949408, 3, true);
		ctx.R3 = 1;
		ctx.R3 = Shifter.LSL(ctx.R3,ctx.R0 & 0xff);
		ctx.R7 = ctx.R7|ctx.R3;
	L_020606A8_03:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949408, 5, true);
		// Incrementing, shifting left 24 and arithmetic-shifting right 24 keeps the counter as a
		// sign-extended byte. The loop repeats while it is signed-below 4, so it runs for 0, 1, 2
		// and 3.
		ctx.R0 = ctx.R2+1;
		ctx.R0 = Shifter.LSL(ctx.R0,24);
		ctx.R2 = (uint)((int)ctx.R0 >> 24);
		lhs = ctx.R2;
		rhs = 4u;
		res = lhs - rhs;
		ctx.N = (int)res < 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.N != ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949396, true);
			goto L_020606A8_02;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949408, 4, true);
		// Loads the number of 6-byte records that L_08 searches and keeps it at [sp+8]; R5 becomes
		// the outer index.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950052);ctx.R0 = 0x20e5b7c;
		ctx.R5 = 0;
		ctx.R0 = Loads.Word(ctx.R0);
		Memory.Write32(ctx.R13 + 8, ctx.R0);
	L_020606A8_04:
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949408, 4, true) + CPUTiming.FetchCycles(33949440, 2, true);
		Recomp.NoteBlock(ctx,33949432);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 33949432);
		}
		// Outer loop over indices 0 to 14. The bit 1 << index is saved at [sp+4] as the mask to OR
		// into shared words later. R1 stays 1 when that bit is already in R7, and a nonzero R1
		// skips the index.
		ctx.R0 = 1;
		ctx.R0 = Shifter.LSL(ctx.R0,ctx.R5 & 0xff);
		ctx.R1 = 1;
		Memory.Write32(ctx.R13 + 4, ctx.R0);
		lhs = ctx.R0 & ctx.R7;
		ctx.Z = lhs == 0;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949446, true);
			goto L_020606A8_05;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949440, 1, true);
		ctx.R1 = 0;
	L_020606A8_05:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949440, 2, true);
		lhs = ctx.R1;
		ctx.Z = lhs == 0u;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949700, true);
			goto L_020606A8_22;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949440, 8, true);
		// Each index has a 598-byte record starting at 0x21a1b8c, and the halfword at offset 20 of
		// that record must be nonzero; for index 2 this reads 0x21a1b8c + 1196 + 20.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950056);ctx.R0 = 598;
		ctx.R1 = ctx.R5;
		ctx.R1 = ctx.R0*ctx.R1;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950060);ctx.R0 = 0x21a1b8c;
		ctx.R0 = ctx.R0 + ctx.R1;
		ctx.R0 = Loads.Halfword(ctx.R0+20);
		lhs = ctx.R0;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949700, true);
			goto L_020606A8_22;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949440, 3, true) + CPUTiming.FetchCycles(33949472, 7, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950064);ctx.R2 = 0x0219c49c;
		// The halfword at 0x219c078+0x1e is the value later matched against entry or record data,
		// kept at [sp+24].
		ctx.R0 = Loads.Halfword(ctx.R0+0x1e);
		Memory.Write32(ctx.R13 + 24, ctx.R0);
		// Entries at 0x219c49c are 16 bytes each. R1 keeps the entry address for the read of
		// offset 2 at L_07, and R0 gets the entry's first halfword.
		ctx.R0 = Shifter.LSL(ctx.R5, 4);
		ctx.R1 = ctx.R2 + ctx.R0;
		ctx.R0 = Loads.Halfword(ctx.R2+ctx.R0);
		// Three bit tests on the first halfword: bits 1 and 0 must both be set and bit 8 must be
		// clear to reach L_07; any other combination lands at L_06, which counts as no match.
		ctx.R2 = Shifter.LSL(ctx.R0,30);
		lhs = ctx.R2 >> 31;
		ctx.Z = lhs == 0u;
		ctx.R2 = lhs;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949498, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949472, 3, true);
			ctx.R2 = Shifter.LSL(ctx.R0,31);
			lhs = ctx.R2 >> 31;
			ctx.Z = lhs == 0u;
			ctx.R2 = lhs;
			if ((ctx.Z))
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33949498, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33949472, 3, true);
				ctx.R0 = Shifter.LSL(ctx.R0,23);
				lhs = ctx.R0 >> 31;
				ctx.Z = lhs == 0u;
				ctx.R0 = lhs;
				if ((ctx.Z))
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33949500, true);
					goto L_020606A8_07;
				}
			}
		}
	L_020606A8_06:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949472, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33949574, true);
		  goto L_020606A8_13;
	L_020606A8_07:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949472, 2, true) + CPUTiming.FetchCycles(33949504, 2, true);
		// The second halfword of the entry decides the match. If it is 0xffff or has bit 15 clear,
		// L_11 compares it directly with [sp+24]. If bit 15 is set, that bit is stripped and the
		// result is searched for in the record list.
		ctx.R0 = Loads.Halfword(ctx.R1+2);
		Scheduler.Cycles +=CPUTiming.ReadWordCycles(33950068);ctx.R1 = 0x0000ffff;
		lhs = ctx.R0-ctx.R1;
		ctx.Z = lhs == 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949564, true);
			goto L_020606A8_11;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949504, 4, true);
		ctx.R1 = 2;
		// 2 << 14 is 0x8000, which is bit 15.
		ctx.R1 = Shifter.LSL(ctx.R1,14);
		lhs = ctx.R1 & ctx.R0;
		ctx.Z = lhs == 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949564, true);
			goto L_020606A8_11;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949504, 5, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950072);ctx.R1 = 0xffff7fff;
		// Clearing bit 15 leaves a key in R12. R0 = 0 starts the search index, and the search is
		// entered at L_10, so a record count of 0 or less gives no match.
		ctx.R0 = ctx.R0 & ctx.R1;
		ctx.R12 = ctx.R0;
		ctx.R0 = 0;
		Scheduler.Cycles += CPUTiming.JumpCycles(33949556, true);
		goto L_020606A8_10;
	L_020606A8_08:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949504, 5, true) + CPUTiming.FetchCycles(33949536, 4, true);
		Recomp.NoteBlock(ctx,33949526);
		if (Scheduler.Cycles >= Scheduler.NextEvent)
		{
			Recomp.HandleEvents(ctx, 33949526);
		}
		// Records are 6 bytes, so search index 3 starts 18 bytes into the table. Byte 0 must equal
		// the key, and the halfword at offset 2 must equal [sp+24].
		ctx.R1 = 6;
		ctx.R2 = ctx.R0;
		ctx.R2 = ctx.R1*ctx.R2;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950076);ctx.R1 = 34495776;
		ctx.R3 = ctx.R1 + ctx.R2;
		ctx.R2 = Memory.Read8(ctx.R1+ctx.R2);
		ctx.R1 = ctx.R12;
		lhs = ctx.R1-ctx.R2;
		ctx.Z = lhs == 0;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949554, true);
			goto L_020606A8_09;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 4, true);
		ctx.R2 = Loads.Halfword(ctx.R3+2);
		// [sp+24] is reloaded on each pass because R1 is reused for the key comparison.
		ctx.R1 = Loads.Word(ctx.R13 + 24);
		lhs = ctx.R1-ctx.R2;
		ctx.Z = lhs == 0;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949554, true);
			goto L_020606A8_09;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33949570, true);
		  goto L_020606A8_12;
	L_020606A8_09:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 1, true);
		ctx.R0 = ctx.R0+1;
	L_020606A8_10:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 3, true);
		// Signed compare of the search index with the count at [sp+8]; the search continues while
		// index < count.
		ctx.R1 = Loads.Word(ctx.R13+8);
		lhs = ctx.R0;
		rhs = ctx.R1;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.N != ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949526, true);
			goto L_020606A8_08;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33949574, true);
		  goto L_020606A8_13;
	L_020606A8_11:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949536, 2, true) + CPUTiming.FetchCycles(33949568, 1, true);
		// Direct-compare path: the entry's second halfword, still in R0, must equal [sp+24].
		ctx.R1 = Loads.Word(ctx.R13 + 24);
		lhs = ctx.R1-ctx.R0;
		ctx.Z = lhs == 0;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949574, true);
			goto L_020606A8_13;
		}
	L_020606A8_12:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949568, 2, true);
		// R0 = 1 marks a match and R0 = 0 a miss; L_14 tests this one value whichever path
		// produced it.
		ctx.R0 = 1;  Scheduler.Cycles += CPUTiming.JumpCycles(33949576, true);
		  goto L_020606A8_14;
	L_020606A8_13:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949568, 1, true);
		ctx.R0 = 0;
	L_020606A8_14:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949568, 2, true);
		lhs = ctx.R0;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949700, true);
			goto L_020606A8_22;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949568, 7, true);
		// R5 * 4 + R5, shifted left 6, is R5 * 320, the record size of the table at 0x219ceac; for
		// index 4 the pointer is 0x219ceac + 1280. The FUN_0206067C result for this record is kept
		// at [sp+12].
		ctx.R1 = Shifter.LSL(ctx.R5,2);
		ctx.R1 = ctx.R5+ctx.R1;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950080);ctx.R0 = 0x219ceac;
		ctx.R1 = Shifter.LSL(ctx.R1,6);
		lhs = ctx.R0;
		rhs = ctx.R1;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
		// R14 gets the call-site address plus 1, so the callee sees a Thumb return address. The
		// active-call push and pop bracket the call; if an unwind is in progress and cannot resume
		// at this site, the routine returns at once without running its epilogue.
		ctx.R14 = 33949595;
		Recomp.PushActiveCall(33949594);
		Funcs.FUN_0206067C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949594))
		{
			return;
		}
	L_020606A8_15:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949568, 3, true) + CPUTiming.FetchCycles(33949600, 1, true);
		Memory.Write32(ctx.R13 + 12, ctx.R0);
		// The second FUN_0206067C call uses the fixed record at 0x219c9ac, record 0 of the table
		// used at L_23. Its result becomes R1 for FUN_02029120, with the earlier result as R2 and
		// the buffer at sp+48 as R0.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950084);ctx.R0 = 0x219c9ac;
		Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
		ctx.R14 = 33949603;
		Recomp.PushActiveCall(33949602);
		Funcs.FUN_0206067C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949602))
		{
			return;
		}
	L_020606A8_16:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949600, 6, true);
		lhs = ctx.R0;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R1 = res;
		ctx.R0 = ctx.R13 + 48;
		ctx.R2 = Loads.Word(ctx.R13 + 12);
		// The buffer address is saved at [sp+16] because R0 is replaced by the call's result.
		Memory.Write32(ctx.R13 + 16, ctx.R0);
		Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
		ctx.R14 = 33949615;
		Recomp.PushActiveCall(33949614);
		Funcs.FUN_02029120(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949614))
		{
			return;
		}
	L_020606A8_17:
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949600, 9, true) + CPUTiming.FetchCycles(33949632, 2, true);
		// Copies the three-word buffer at sp+48 to sp+36, first as a pair of words and then the
		// third word.
		ctx.R2 = Loads.Word(ctx.R13+16);
		ctx.R3 = ctx.R13+36;
		lhs = ctx.R2;
		rhs = lhs;
		ctx.R0 = Memory.Read32(rhs);
		ctx.R1 = Memory.Read32(rhs + 4);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R2,2,false);
		ctx.R2 = lhs + 8;
		lhs = ctx.R3;
		rhs = lhs;
		Memory.Write32(rhs,ctx.R0);
		Memory.Write32(rhs + 4, ctx.R1);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13+36,2,true);
		ctx.R3 = lhs + 8;
		lhs = ctx.R2;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		ctx.R0 = Loads.Word(ctx.R0);
		Memory.Write32(ctx.R13+16,ctx.R2);
		Memory.Write32(ctx.R3,ctx.R0);
		// FUN_0200DFC0 is applied to the third word and then to the first. The two results are
		// added, and the sum is compared with 14 << 12 = 0xE000.
		ctx.R0 = Loads.Word(ctx.R13+44);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949637;
		Recomp.PushActiveCall(33949636);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949636))
		{
			return;
		}
	L_020606A8_18:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949632, 4, true);
		Memory.Write32(ctx.R13 + 20, ctx.R0);
		ctx.R0 = Loads.Word(ctx.R13+36);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949645;
		Recomp.PushActiveCall(33949644);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949644))
		{
			return;
		}
	L_020606A8_19:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949632, 6, true);
		ctx.R1 = Loads.Word(ctx.R13+20);
		ctx.R1 = ctx.R0+ctx.R1;
		ctx.R0 = 14;
		ctx.R0 = Shifter.LSL(ctx.R0,12);
		lhs = ctx.R1;
		rhs = ctx.R0;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		// The index is dropped when the sum is signed-greater than 0xE000, so a sum of exactly
		// 0xE000 still passes; the checks at L_35 and L_41 reject 0xE000 itself.
		if ((!ctx.Z && ctx.N == ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949700, true);
			goto L_020606A8_22;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949632, 4, true) + CPUTiming.FetchCycles(33949664, 3, true);
		// FUN_020C325C receives the record at 0x219c9ac, the word at 0x219c078+0x64, the stored
		// FUN_0206067C result, and sp+28 for an out-value. A zero return drops the index.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R1 = 0x219c078;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950084);ctx.R0 = 0x219c9ac;
		ctx.R1 = Loads.Word(ctx.R1+0x64);
		ctx.R2 = Loads.Word(ctx.R13 + 12);
		ctx.R3 = ctx.R13+28;
		Scheduler.Cycles += CPUTiming.JumpCycles(34353756, true);
		ctx.R14 = 33949671;
		Recomp.PushActiveCall(33949670);
		Funcs.FUN_020C325C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949670))
		{
			return;
		}
	L_020606A8_20:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949664, 2, true);
		lhs = ctx.R0;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949700, true);
			goto L_020606A8_22;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949664, 4, true);
		// A nonzero out-value at [sp+28] also ORs the index bit into the word at 0x219c178+0x60.
		// R1 is loaded before the branch, so L_21 has 0x219c078 on either path.
		ctx.R0 = Loads.Word(ctx.R13 + 28);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R1 = 0x219c078;
		lhs = ctx.R0;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949692, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949664, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950088);ctx.R3 = 0x219c178;
			ctx.R0 = Loads.Word(ctx.R13 + 4);
			ctx.R2 = Loads.Word(ctx.R3+0x60);
			ctx.R0 = ctx.R0|ctx.R2;
			Memory.Write32(ctx.R3 + 0x60, ctx.R0);
		}
	L_020606A8_21:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949664, 2, true) + CPUTiming.FetchCycles(33949696, 2, true);
		// Every accepted index ORs its bit into the word at 0x219c078+0x3c, next to the bit 31 set
		// before the scan; with indices 1 and 3 accepted, the word becomes 0x8000000A.
		ctx.R2 = Loads.Word(ctx.R1+0x3c);
		ctx.R0 = Loads.Word(ctx.R13 + 4);
		ctx.R0 = ctx.R0|ctx.R2;
		Memory.Write32(ctx.R1 + 0x3c, ctx.R0);
	L_020606A8_22:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949696, 5, true);
		// The outer index is sign-extended like the first counter; once it reaches 15 the scan
		// ends and control moves to L_23.
		ctx.R0 = ctx.R5+1;
		ctx.R0 = Shifter.LSL(ctx.R0,24);
		ctx.R5 = (uint)((int)ctx.R0 >> 24);
		lhs = ctx.R5;
		rhs = 15u;
		res = lhs - rhs;
		ctx.N = (int)res < 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.N == ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949712, true);
			goto L_020606A8_23;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949696, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33949432, true);
		  goto L_020606A8_04;
	L_020606A8_23:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949696, 8, true) + CPUTiming.FetchCycles(33949728, 4, true);
		// R0 = 0x219c9ac + R4 * 320 is the first argument's record, kept at [sp] for the
		// FUN_020C325C call at L_41. If bit 9 of the word at offset 256 of that record is set, the
		// result is 0x7fffffff at once.
		ctx.R0 = Shifter.LSL(ctx.R4,2);
		ctx.R0 = ctx.R4+ctx.R0;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950084);ctx.R1 = 0x219c9ac;
		ctx.R0 = Shifter.LSL(ctx.R0,6);
		lhs = ctx.R1;
		rhs = ctx.R0;
		res = lhs+rhs;
		ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		ctx.R1 = 1;
		ctx.R1 = Shifter.LSL(ctx.R1,8);
		Memory.Write32(ctx.R13,ctx.R0);
		ctx.R0 = Loads.Word(ctx.R0+ctx.R1);
		ctx.R0 = Shifter.LSL(ctx.R0,22);
		lhs = ctx.R0>>31;
		ctx.N = (int)lhs < 0; ctx.Z = lhs == 0; ctx.C = (ctx.R0 & 0x40000000u) != 0;
		ctx.R0 = lhs;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949738, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949728, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			  goto L_020606A8_44;
		}
	L_020606A8_24:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949728, 2, true);
		lhs = ctx.R4;
		rhs = 3u;
		res = lhs-rhs;
		// When the first argument is 3 and bits 0 to 30 of the word at 0x219c078+0x3c are all
		// clear, the routine returns the 0x7fffffff just loaded into R0, through L_45.
		ctx.Z = res == 0u; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949754, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949728, 5, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
			ctx.R1 = Loads.Word(ctx.R0 + 0x3c);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950092);ctx.R0 = 0x7fffffff;
			lhs = ctx.R1&ctx.R0;
			ctx.N = (int)lhs < 0; ctx.Z = lhs == 0;
			if ((!ctx.Z))
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33949754, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33949728, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33950030, true);
				  goto L_020606A8_45;
			}
		}
	L_020606A8_25:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949728, 2, true);
		lhs = ctx.R4;
		rhs = 3u;
		res = lhs-rhs;
		ctx.Z = res == 0u; ctx.C = lhs>=rhs;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949780, true);
			goto L_020606A8_27;
		}
		// For a first argument other than 3, the second argument's bit must be set in the word at
		// 0x219c078+0x3c. R2 becomes 0 when it is, and a nonzero R2 returns 0x7fffffff.
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949728, 1, true) + CPUTiming.FetchCycles(33949760, 6, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
		ctx.R2 = 1;
		ctx.R1 = Loads.Word(ctx.R0 + 0x3c);
		ctx.R0 = 1;
		ctx.R0 = Shifter.LSL(ctx.R0,ctx.R6 & 0xff);
		lhs = ctx.R0&ctx.R1;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949774, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 1, true);
			ctx.R2 = 0;
		}
	L_020606A8_26:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 2, true);
		lhs = ctx.R2;
		rhs = 0u;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949780, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 1, true);  Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			  goto L_020606A8_44;
		}
	L_020606A8_27:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 3, true);
		// A first argument of 3 uses record 0 for this lookup; any other value uses its own record
		// in the 0x219c9ac table.
		ctx.R2 = 0;
		lhs = ctx.R4-3;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949788, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 1, true);
			ctx.R2 = ctx.R4;
		}
	L_020606A8_28:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949760, 2, true) + CPUTiming.FetchCycles(33949792, 5, true);
		ctx.R0 = Shifter.LSL(ctx.R2,2);
		ctx.R0 = ctx.R2+ctx.R0;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950084);ctx.R1 = 0x219c9ac;
		ctx.R0 = Shifter.LSL(ctx.R0,6);
		lhs = ctx.R1;
		rhs = ctx.R0;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
		ctx.R14 = 33949803;
		Recomp.PushActiveCall(33949802);
		Funcs.FUN_0206067C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949802))
		{
			return;
		}
	L_020606A8_29:
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949792, 9, true);
		// Copies the three-word FUN_0206067C result into [sp+60], [sp+64] and [sp+68]. R2 keeps
		// the address sp+60, which the L_38 path passes as R0.
		ctx.R5 = ctx.R0;
		ctx.R3 = ctx.R13+60;
		ctx.R2 = ctx.R3;
		lhs = ctx.R5;
		rhs = lhs;
		ctx.R0 = Memory.Read32(rhs);
		ctx.R1 = Memory.Read32(rhs + 4);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R5,2,false);
		ctx.R5 = lhs + 8;
		lhs = ctx.R3;
		rhs = lhs;
		Memory.Write32(rhs,ctx.R0);
		Memory.Write32(rhs + 4, ctx.R1);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13+60,2,true);
		ctx.R3 = lhs + 8;
		ctx.R0 = Loads.Word(ctx.R5);
		// First arguments 0 and 3 always take L_30. Any other first argument takes L_38 only when
		// none of the three copied words equals 0x7fffffff; if any word does, it goes to L_30.
		lhs = ctx.R4;
		rhs = 0u;
		res = lhs-rhs;
		ctx.Z = res == 0u; ctx.C = lhs>=rhs;
		Memory.Write32(ctx.R3,ctx.R0);
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949844, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949792, 2, true);
			lhs = ctx.R4;
			rhs = 3u;
			res = lhs-rhs;
			ctx.Z = res == 0u; ctx.C = lhs>=rhs;
			if ((ctx.Z))
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33949844, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33949824, 4, true);
				ctx.R1 = Loads.Word(ctx.R13 + 60);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33950092);ctx.R0 = 0x7fffffff;
				lhs = ctx.R1;
				rhs = ctx.R0;
				res = lhs-rhs;
				ctx.Z = res == 0u; ctx.C = lhs>=rhs;
				if ((ctx.Z))
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33949844, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(33949824, 3, true);
					ctx.R1 = Loads.Word(ctx.R13 + 64);
					lhs = ctx.R1;
					rhs = ctx.R0;
					res = lhs-rhs;
					ctx.Z = res == 0u; ctx.C = lhs>=rhs;
					if ((ctx.Z))
					{
						Scheduler.Cycles += CPUTiming.JumpCycles(33949844, true);
					}
					else
					{
						Scheduler.Cycles += CPUTiming.FetchCycles(33949824, 3, true);
						ctx.R1 = Loads.Word(ctx.R13 + 68);
						lhs = ctx.R1;
						rhs = ctx.R0;
						res = lhs-rhs;
						ctx.Z = res == 0u; ctx.C = lhs>=rhs;
						if ((!ctx.Z))
						{
							Scheduler.Cycles += CPUTiming.JumpCycles(33949940, true);
							goto L_020606A8_38;
						}
					}
				}
			}
		}
	L_020606A8_30:
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949824, 6, true) + CPUTiming.FetchCycles(33949856, 1, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R0 = 0x219c078;
		// R5 becomes 1 << second argument. It is the test mask here and later the bit ORed into
		// the table at 0x219c1d8.
		ctx.R5 = 1;
		ctx.R5 = Shifter.LSL(ctx.R5,ctx.R6 & 0xff);
		ctx.R0 = Loads.Word(ctx.R0 + 0x3c);
		ctx.R1 = 1;
		lhs = ctx.R0&ctx.R5;
		ctx.Z = lhs == 0u;
		if ((!ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949860, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949856, 1, true);
			ctx.R1 = 0;
		}
	L_020606A8_31:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949856, 2, true);
		lhs = ctx.R1;
		rhs = 0u;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			goto L_020606A8_44;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949856, 7, true);
		// Takes the second argument's record in the 0x219ceac table; FUN_02069B60 is then called
		// with sp+60 and that record's FUN_0206067C result.
		ctx.R0 = Shifter.LSL(ctx.R6,2);
		ctx.R0 = ctx.R6+ctx.R0;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950080);ctx.R1 = 0x219ceac;
		ctx.R0 = Shifter.LSL(ctx.R0,6);
		lhs = ctx.R1;
		rhs = ctx.R0;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		Scheduler.Cycles += CPUTiming.JumpCycles(33949308, true);
		ctx.R14 = 33949879;
		Recomp.PushActiveCall(33949878);
		Funcs.FUN_0206067C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949878))
		{
			return;
		}
	L_020606A8_32:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949856, 4, true);
		lhs = ctx.R0;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R1 = res;
		ctx.R0 = ctx.R13 + 60;
		Scheduler.Cycles += CPUTiming.JumpCycles(33987424, true);
		ctx.R14 = 33949887;
		Recomp.PushActiveCall(33949886);
		Funcs.FUN_02069B60(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949886))
		{
			return;
		}
	L_020606A8_33:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949856, 1, true) + CPUTiming.FetchCycles(33949888, 2, true);
		// The third word goes to FUN_0200DFC0 first and the first word second. R6 then holds the
		// first result, so the second argument is no longer available after this point.
		ctx.R0 = Loads.Word(ctx.R13 + 68);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949893;
		Recomp.PushActiveCall(33949892);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949892))
		{
			return;
		}
	L_020606A8_34:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949888, 4, true);
		lhs = ctx.R0;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R6 = res;
		ctx.R0 = Loads.Word(ctx.R13 + 60);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949901;
		Recomp.PushActiveCall(33949900);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949900))
		{
			return;
		}
	L_020606A8_35:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949888, 5, true);
		ctx.R1 = 14;
		ctx.R0 = ctx.R0+ctx.R6;
		ctx.R1 = Shifter.LSL(ctx.R1,12);
		lhs = ctx.R0;
		rhs = ctx.R1;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		// A signed sum at or above 0xE000 returns 0x7fffffff. Otherwise R0 keeps the sum, which is
		// the return value on both paths below; for results 0x3000 and 0x2000 the routine returns
		// 0x5000.
		if ((ctx.N == ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			goto L_020606A8_44;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949888, 4, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950088);ctx.R1 = 0x219c178;
		ctx.R1 = Loads.Word(ctx.R1+0x60);
		// When the second argument's bit is set in the word at 0x219c178+0x60, it is also ORed
		// into the first argument's word in the table at 0x219c1d8, at offset R4 * 4.
		lhs = ctx.R1&ctx.R5;
		ctx.Z = lhs == 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33949922, true);
		}
		else
		{
			Scheduler.Cycles += CPUTiming.FetchCycles(33949888, 1, true) + CPUTiming.FetchCycles(33949920, 1, true);
			ctx.R1 = 1;  Scheduler.Cycles += CPUTiming.JumpCycles(33949924, true);
			  goto L_020606A8_37;
		}
	L_020606A8_36:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949920, 1, true);
		ctx.R1 = 0;
	L_020606A8_37:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949920, 2, true);
		lhs = ctx.R1;
		rhs = 0u;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950030, true);
			goto L_020606A8_45;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949920, 6, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950044);ctx.R3 = 0x219c1d8;
		lhs = Shifter.LSL(ctx.R4, 2);
		// C is set from bit 30 of R4, the last bit shifted out by LSL 2, so the flag matches the
		// shifted operand.
		ctx.C = (ctx.R4 & 0x40000000u) != 0;
		ctx.R2 = lhs;
		ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
		res = ctx.R1 | ctx.R5;
		ctx.N = (int)res < 0; ctx.Z = res == 0;
		ctx.R1 = res;
		Memory.Write32(ctx.R3 + ctx.R2, ctx.R1);
		Scheduler.Cycles += CPUTiming.JumpCycles(33950030, true);
		goto L_020606A8_45;
	L_020606A8_38:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949920, 6, true) + CPUTiming.FetchCycles(33949952, 5, true);
		ctx.R0 = Shifter.LSL(ctx.R6,2);
		ctx.R0 = ctx.R6+ctx.R0;
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950080);ctx.R1 = 0x219ceac;
		ctx.R0 = Shifter.LSL(ctx.R0,6);
		// R7 = 0x219ceac + R6 * 320 + 116 points into the second argument's record. It is passed
		// to FUN_02069B60 with sp+60 and later to FUN_020C325C.
		ctx.R7 = ctx.R1+ctx.R0;
		ctx.R7 = ctx.R7+68;
		ctx.R7 = ctx.R7+48;
		ctx.R0 = ctx.R2;
		lhs = ctx.R7;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R1 = res;
		Scheduler.Cycles += CPUTiming.JumpCycles(33987424, true);
		ctx.R14 = 33949963;
		Recomp.PushActiveCall(33949962);
		Funcs.FUN_02069B60(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949962))
		{
			return;
		}
	L_020606A8_39:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949952, 3, true);
		ctx.R0 = Loads.Word(ctx.R13 + 68);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949969;
		Recomp.PushActiveCall(33949968);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949968))
		{
			return;
		}
	L_020606A8_40:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949952, 4, true);
		lhs = ctx.R0;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R5 = res;
		ctx.R0 = Loads.Word(ctx.R13 + 60);
		Scheduler.Cycles += CPUTiming.JumpCycles(33611712, true);
		ctx.R14 = 33949977;
		Recomp.PushActiveCall(33949976);
		Funcs.FUN_0200DFC0(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33949976))
		{
			return;
		}
	L_020606A8_41:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949952, 4, true) + CPUTiming.FetchCycles(33949984, 1, true);
		// Same bound as L_35: a signed sum at or above 0xE000 returns 0x7fffffff; otherwise the
		// sum in R5 becomes the return value.
		ctx.R5 = ctx.R0+ctx.R5;
		ctx.R0 = 14;
		ctx.R0 = Shifter.LSL(ctx.R0,12);
		lhs = ctx.R5;
		rhs = ctx.R0;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.N == ctx.V))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			goto L_020606A8_44;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949984, 7, true);
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950036);ctx.R1 = 0x219c078;
		// FUN_020C325C receives the first argument's record from [sp], the word at 0x219c078+0x64,
		// the pointer in R7, and sp+32 for an out-value. A zero return gives 0x7fffffff.
		ctx.R0 = Loads.Word(ctx.R13);
		ctx.R1 = Loads.Word(ctx.R1+0x64);
		lhs = ctx.R7;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R2 = res;
		ctx.R3 = ctx.R13 + 32;
		Scheduler.Cycles += CPUTiming.JumpCycles(34353756, true);
		ctx.R14 = 33950001;
		Recomp.PushActiveCall(33950000);
		Funcs.FUN_020C325C(ctx);
		Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33950000))
		{
			return;
		}
	L_020606A8_42:
		Scheduler.Cycles += CPUTiming.FetchCycles(33949984, 2, true);
		lhs = ctx.R0;
		rhs = 0u;
		res = lhs-rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = lhs>=rhs; ctx.V = (((lhs^rhs) & (lhs^res)) >> 31) != 0;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950028, true);
			goto L_020606A8_44;
		}
		Scheduler.Cycles += CPUTiming.FetchCycles(33949984, 3, true);
		// A nonzero out-value ORs 1 << second argument into the first argument's word at
		// 0x219c1d8; either way, the sum is returned.
		ctx.R0 = Loads.Word(ctx.R13 + 32);
		lhs = ctx.R0;
		ctx.Z = lhs == 0u;
		if ((ctx.Z))
		{
			Scheduler.Cycles += CPUTiming.JumpCycles(33950024, true);
		}
		else
		{
			Scheduler.Cycles += 1+CPUTiming.FetchCycles(33949984, 3, true) + CPUTiming.FetchCycles(33950016, 4, true);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33950044);ctx.R0 = 0x219c1d8;
			lhs = Shifter.LSL(ctx.R4, 2);
			ctx.C = (ctx.R4 & 0x40000000u) != 0;
			ctx.R3 = lhs;
			ctx.R1 = 1;
			ctx.R2 = Loads.Word(ctx.R0 + ctx.R3);
			ctx.R1 = Shifter.LSL(ctx.R1,ctx.R6 & 0xff);
			ctx.R1 = ctx.R1|ctx.R2;
			Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
		}
	L_020606A8_43:
		Scheduler.Cycles += CPUTiming.FetchCycles(33950016, 2, true);
		lhs = ctx.R5;
		rhs = 0u;
		res = lhs+rhs;
		ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res<lhs; ctx.V = (((lhs^res) & (rhs^res)) >> 31) != 0;
		ctx.R0 = res;
		Scheduler.Cycles += CPUTiming.JumpCycles(33950030, true);
		goto L_020606A8_45;
	L_020606A8_44:
		Scheduler.Cycles += CPUTiming.FetchCycles(33950016, 1, true);
		// Shared failure exit: each rejected path loads 0x7fffffff as the result.
		Scheduler.Cycles += CPUTiming.ReadWordCycles(33950092);ctx.R0 = 0x7fffffff;
	L_020606A8_45:
		Scheduler.Cycles += 1+CPUTiming.FetchCycles(33950016, 2, true);
		// Frees the 72 bytes of locals, then pops R3–R7 and the saved LR in push order.
		ctx.R13 = ctx.R13 + 72;
		lhs = ctx.R13;
		rhs = lhs;
		ctx.R3 = Memory.Read32(rhs);
		ctx.R4 = Memory.Read32(rhs + 4);
		ctx.R5 = Memory.Read32(rhs + 8);
		ctx.R6 = Memory.Read32(rhs + 12);
		ctx.R7 = Memory.Read32(rhs + 16);
		popped = Memory.Read32(rhs + 20);
		Scheduler.Cycles -= CPUTiming.SequentialSaving(rhs,6,false);
		ctx.R13 = lhs + 24;
		// The jump cost depends on bit 0 of the popped address, which selects Thumb or ARM timing.
		Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
		target = popped & ~1u;
		// The usual case is that the popped address equals the caller's return address, so control
		// leaves through L_46 with the Thumb bit updated.
		if (target == retAddr) goto L_020606A8_46;
		// A popped address that names a block of this routine continues execution at that block.
		switch (target)
		{
			case 33949388: goto L_020606A8_00;
			case 33949390: goto L_020606A8_01;
			case 33949396: goto L_020606A8_02;
			case 33949414: goto L_020606A8_03;
			case 33949432: goto L_020606A8_04;
			case 33949446: goto L_020606A8_05;
			case 33949498: goto L_020606A8_06;
			case 33949500: goto L_020606A8_07;
			case 33949526: goto L_020606A8_08;
			case 33949554: goto L_020606A8_09;
			case 33949556: goto L_020606A8_10;
			case 33949564: goto L_020606A8_11;
			case 33949570: goto L_020606A8_12;
			case 33949574: goto L_020606A8_13;
			case 33949576: goto L_020606A8_14;
			case 33949692: goto L_020606A8_21;
			case 33949700: goto L_020606A8_22;
			case 33949712: goto L_020606A8_23;
			case 33949738: goto L_020606A8_24;
			case 33949754: goto L_020606A8_25;
			case 33949774: goto L_020606A8_26;
			case 33949780: goto L_020606A8_27;
			case 33949788: goto L_020606A8_28;
			case 33949844: goto L_020606A8_30;
			case 33949860: goto L_020606A8_31;
			case 33949922: goto L_020606A8_36;
			case 33949924: goto L_020606A8_37;
			case 33949940: goto L_020606A8_38;
			case 33950024: goto L_020606A8_43;
			case 33950028: goto L_020606A8_44;
			case 33950030: goto L_020606A8_45;
		}
		// A target inside the routine's span that is not a listed block start raises a jump error.
		// A target outside the span is taken as an indirect jump, followed by a tail jump toward
		// the caller.
		if (target - 33949354u < 742u)
		{
			throw Recomp.JumpError("FUN_020606A8", 33950032, popped);
		}
		savedLr = ctx.R14;
		Recomp.IndirectJump(ctx, popped);
		Recomp.TailJump(ctx, savedLr, retAddr);
	// Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address and every
	// other bit is kept.
	L_020606A8_46:
		ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((popped & 1) << 5), 0xff);
	}
	}
	}
}
