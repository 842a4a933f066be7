/*
 * Builds a nine-slot work table and fills an output block from a 112-byte record chosen by the
 * first argument, while charging ARM9 Thumb cycle costs. The output block is the R0 result of
 * FUN_020B4BDC called with 14. A first pass scans nine byte pairs of the record and appends a
 * 16-byte slot for each pair that passes a mask test against the third argument. When the third
 * argument is 7, empty pairs also get a slot, taken from a 38-byte entry. The slot count minus one
 * goes to FUN_020185E8, and that result is saved to memory. A second nine-step pass reads slots
 * from second argument × 9 onward, calls FUN_0207966C and FUN_02076AA4, and writes halfwords and
 * bytes into the output block before FUN_020B4C30 is called with 1.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
		/// Function at 0x0207C108
		/// </summary>
		public static void FUN_0207C108(LibRecomp.RecompContext ctx)
		{
			// The return address has its Thumb bit (bit 0) cleared so the epilogue can compare the
			// popped link value against it. When a resume is pending, each TakePendingResume
			// address is the decimal form of the label it jumps to (34062616 is 0x0207C118). Every
			// label in the body is listed, so execution can restart mid-body from registers and
			// stack already held in emulated memory.
			LibRecomp.ARM9.Recomp.NoteEntry(34062600); uint returnAddress = ctx.R14 & 4294967294; if (LibRecomp.ARM9.Recomp.HasPendingResume)
			{
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062616)) { goto L_0207C118; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062634)) { goto L_0207C12A; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062654)) { goto L_0207C13E; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062666)) { goto L_0207C14A; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062728)) { goto L_0207C188; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062774)) { goto L_0207C1B6; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062776)) { goto L_0207C1B8; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062790)) { goto L_0207C1C6; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062806)) { goto L_0207C1D6; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062818)) { goto L_0207C1E2; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062846)) { goto L_0207C1FE; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062884)) { goto L_0207C224; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062910)) { goto L_0207C23E; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062926)) { goto L_0207C24E; }
				if (LibRecomp.ARM9.Recomp.TakePendingResume(34062968)) { goto L_0207C278; }
			}
			// Each block first charges fetch cycles for the Thumb halfwords it executes.
			// ReadWordCycles calls further down charge the literal-pool loads that produce the
			// constant addresses.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062592, 8, true);
			// NoteBlock marks the block head. HandleEvents runs only once accumulated cycles reach
			// the next scheduled event, so the scheduler can advance between blocks.
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34062600); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34062600); }
			// Pushes R4–R7 and LR as five ascending words starting at SP−20. SP is updated only
			// after all five stores, and SequentialSaving refunds cycles for the sequential run.
			var tmp_0207C108_0 = ctx.R13;
			NTRModern.ARM9.Memory.Write32((uint)(tmp_0207C108_0 - 20), ctx.R4);
			NTRModern.ARM9.Memory.Write32((uint)(tmp_0207C108_0 - 20) + 4, ctx.R5);
			NTRModern.ARM9.Memory.Write32((uint)(tmp_0207C108_0 - 20) + 8, ctx.R6);
			NTRModern.ARM9.Memory.Write32((uint)(tmp_0207C108_0 - 20) + 12, ctx.R7);
			NTRModern.ARM9.Memory.Write32((uint)(tmp_0207C108_0 - 20) + 16, ctx.R14);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(tmp_0207C108_0 - 20), 5, true);
			ctx.R13 = (uint)(tmp_0207C108_0 - 20);
			// Reserves 28 bytes of locals. SP+0, +4 and +8 hold the first three arguments. SP+12
			// and SP+16 hold output pointers, SP+20 holds a doubled index, and SP+24 holds a saved
			// byte.
			ctx.R13 = ctx.R13 - 28;
			NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
			var tmp_0207C108_1 = 14u;
			ctx.N = (int)(tmp_0207C108_1) < 0;
			ctx.Z = (tmp_0207C108_1 == 0);
			ctx.R0 = tmp_0207C108_1;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 4, ctx.R1);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 8, ctx.R2);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294748, true);
			// LR is the call site plus one, so the callee returns in Thumb state. If the scheduler
			// is unwinding and cannot resume at this point, the function returns at once without
			// running its epilogue.
			ctx.R14 = 34062617; LibRecomp.ARM9.Recomp.PushActiveCall(34062616); RecompiledFuncs.ARM9.Funcs.FUN_020B4BDC(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062616)) { return; }
			L_0207C118:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062592, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062624, 5, true);
			// The value returned in R0 becomes the output block pointer R4 for the rest of the
			// function.
			ctx.R4 = ctx.R0;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
			ctx.R1 = 112;
			var tmp_0207C108_19 = ctx.R0 * ctx.R1;
			ctx.R1 = tmp_0207C108_19;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062972);
			ctx.R2 = 35261388;
			ctx.R3 = 0;
			// R5 points at the 112-byte record picked by the first argument; for example, argument
			// 2 gives 35261388 + 224 = 35261612.
			ctx.R5 = ctx.R2 + ctx.R1;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			// R0 is the base of the nine 16-byte slots. R1 counts the slots filled by the scan
			// below.
			ctx.R0 = 35277320;
			ctx.R1 = ctx.R3;
			L_0207C12A:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062624, 5, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34062634); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34062634); }
			// Clears only word 0 of each slot (byte offsets 0, 16, … 128); words 4, 8 and 12 keep
			// their old contents until overwritten. The signed less-than test (N != V) loops for
			// R3 = 0..8.
			var tmp_0207C108_25 = ctx.R3 << 4;
			ctx.R2 = tmp_0207C108_25;
			ctx.R3 = ctx.R3 + 1;
			NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
			var tmp_0207C108_29 = ctx.R3;
			var tmp_0207C108_30 = 9u;
			var tmp_0207C108_31 = tmp_0207C108_29 - tmp_0207C108_30;
			ctx.N = (int)(tmp_0207C108_31) < 0;
			ctx.V = ((int)((tmp_0207C108_29 ^ tmp_0207C108_30) & (tmp_0207C108_29 ^ tmp_0207C108_31))) < 0;
			if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062634, true); goto L_0207C12A; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062624, 4, true);
			// Either way R3 ends up holding the byte at offset 13. If it equals the byte at offset
			// 12 the copy is skipped; otherwise R3 is overwritten with it.
			ctx.R3 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R5 + 12);
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R5 + 13);
			var tmp_0207C108_37 = ctx.R3 - ctx.R0;
			ctx.Z = (tmp_0207C108_37 == 0);
			if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062654, true); goto L_0207C13E; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062624, 1, true);
			ctx.R3 = ctx.R0;
			L_0207C13E:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062624, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062656, 5, true);
			ctx.R6 = 38;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062980);
			ctx.R0 = 34498544;
			var tmp_0207C108_61 = ctx.R3 * ctx.R6;
			ctx.R6 = tmp_0207C108_61;
			ctx.R0 = ctx.R0 + ctx.R6;
			ctx.R2 = 0;
			// R12 points into a table of 38-byte entries indexed by that byte; for example, byte 3
			// gives 34498544 + 114 = 34498658.
			ctx.R12 = ctx.R0;
			L_0207C14A:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062656, 7, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34062666); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34062666); }
			// The scan runs over R2 = 0..8. The doubled index is kept at SP+20 because R0 is
			// reused, and it selects the byte pair at record offsets 58+2·R2 and 59+2·R2, so R2 =
			// 3 reads offsets 64 and 65.
			var tmp_0207C108_65 = ctx.R2 << 1;
			ctx.R0 = tmp_0207C108_65;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 20, ctx.R0);
			ctx.R0 = ctx.R5 + ctx.R0;
			ctx.R0 = ctx.R0 + 58;
			ctx.R6 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R0);
			var tmp_0207C108_73 = ctx.R6;
			ctx.Z = (tmp_0207C108_73 == 0);
			// A zero first byte skips the mask test and takes the path at L_0207C188 instead.
			if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062728, true); goto L_0207C188; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062656, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062688, 7, true);
			ctx.R0 = 14;
			ctx.R3 = ctx.R6;
			var tmp_0207C108_80 = ctx.R0 * ctx.R3;
			ctx.R3 = tmp_0207C108_80;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062984);
			ctx.R0 = 34499912;
			ctx.R0 = ctx.R0 + ctx.R3;
			ctx.R3 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R0 + 8);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062988);
			ctx.R0 = 34627672;
			// Two-level lookup: the nonzero byte indexes a 14-byte entry at 34499912, and that
			// entry's byte at +8 indexes a byte table at 34627672. For example, byte 5 reads the
			// entry byte at 34499912 + 70 + 8.
			ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R3);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
			// The looked-up byte is ANDed with the third argument as a mask. With no bits in
			// common, the pair is skipped and R1 does not advance.
			var tmp_0207C108_90 = ctx.R0 & ctx.R3;
			ctx.Z = (tmp_0207C108_90 == 0);
			if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062776, true); goto L_0207C1B8; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062688, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062720, 4, true);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R0 = 35277320;
			// Slot R1, at byte offset 16·R1, receives the nonzero byte in word 0, the pair index
			// R2 in word 4, the pair's second byte in word 8 and zero in word 12. R1 then advances
			// at L_0207C1B6.
			var tmp_0207C108_106 = ctx.R1 << 4;
			ctx.R7 = tmp_0207C108_106;
			ctx.R3 = ctx.R0 + ctx.R7;
			NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R7, ctx.R6);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R3 + 4, ctx.R2);
			ctx.R0 = ctx.R5 + ctx.R0;
			ctx.R0 = ctx.R0 + 59;
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R0);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R3 + 8, ctx.R0);
			ctx.R0 = 0;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R3 + 12, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062774, true);
			goto L_0207C1B6;
			L_0207C188:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062720, 2, true);
			var tmp_0207C108_132 = ctx.R2;
			var tmp_0207C108_133 = 9u;
			var tmp_0207C108_134 = tmp_0207C108_132 - tmp_0207C108_133;
			ctx.N = (int)(tmp_0207C108_134) < 0;
			ctx.V = ((int)((tmp_0207C108_132 ^ tmp_0207C108_133) & (tmp_0207C108_132 ^ tmp_0207C108_134))) < 0;
			if (ctx.N == ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062776, true); goto L_0207C1B8; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062720, 3, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
			var tmp_0207C108_139 = ctx.R0 - 7;
			ctx.Z = (tmp_0207C108_139 == 0);
			// An empty pair produces a slot only when the third argument equals exactly 7;
			// otherwise the index is skipped.
			if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062776, true); goto L_0207C1B8; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062720, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062752, 11, true);
			ctx.R0 = ctx.R12;
			ctx.R0 = ctx.R0 + ctx.R2;
			// Word 0 takes the byte at R12 + 28 + R2 from the 38-byte entry. The byte is also
			// saved at SP+24 so it can index the 14-byte table after R0 is reused.
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R0 + 28);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R3 = 35277320;
			var tmp_0207C108_149 = ctx.R1 << 4;
			ctx.R7 = tmp_0207C108_149;
			ctx.R6 = ctx.R3 + ctx.R7;
			NTRModern.ARM9.Memory.Write32(ctx.R3 + ctx.R7, ctx.R0);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 24, ctx.R0);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R6 + 4, ctx.R2);
			ctx.R0 = 0;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R6 + 8, ctx.R0);
			ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			ctx.R0 = 14;
			var tmp_0207C108_154 = ctx.R3 * ctx.R0;
			ctx.R0 = tmp_0207C108_154;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062984);
			ctx.R3 = 34499912;
			ctx.R0 = ctx.R3 + ctx.R0;
			// On this path, word 12 gets byte +4 of the 14-byte entry selected by that value, and
			// word 8 stays zero, unlike the mask-tested path.
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R0 + 4);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R6 + 12, ctx.R0);
			L_0207C1B6:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062752, 1, true);
			// Both slot-filling paths reach this increment, so R1 counts filled slots. It rises at
			// most once per R2 step, which keeps it at or below 9 in the straight-through flow.
			ctx.R1 = ctx.R1 + 1;
			L_0207C1B8:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062752, 3, true);
			ctx.R2 = ctx.R2 + 1;
			var tmp_0207C108_169 = ctx.R2;
			var tmp_0207C108_170 = 9u;
			var tmp_0207C108_171 = tmp_0207C108_169 - tmp_0207C108_170;
			ctx.N = (int)(tmp_0207C108_171) < 0;
			ctx.V = ((int)((tmp_0207C108_169 ^ tmp_0207C108_170) & (tmp_0207C108_169 ^ tmp_0207C108_171))) < 0;
			// Loops back while R2 < 9 (signed).
			if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062666, true); goto L_0207C14A; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062752, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062784, 3, true);
			var tmp_0207C108_174 = ctx.R1;
			var tmp_0207C108_175 = 1u;
			// FUN_020185E8 receives R0 = slot count − 1 and R1 = 9. With no slots filled, R0 is
			// 4294967295 and C is clear; C is set whenever the count is at least 1.
			var tmp_0207C108_176 = tmp_0207C108_174 - tmp_0207C108_175;
			ctx.C = (tmp_0207C108_174 >= tmp_0207C108_175);
			ctx.V = ((int)((tmp_0207C108_174 ^ tmp_0207C108_175) & (tmp_0207C108_174 ^ tmp_0207C108_176))) < 0;
			ctx.R0 = tmp_0207C108_176;
			var tmp_0207C108_177 = 9u;
			ctx.N = (int)(tmp_0207C108_177) < 0;
			ctx.Z = (tmp_0207C108_177 == 0);
			ctx.R1 = tmp_0207C108_177;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248, false);
			ctx.R14 = 34062791; LibRecomp.ARM9.Recomp.PushActiveCall(34062790); RecompiledFuncs.ARM9.Funcs.FUN_020185E8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062790)) { return; }
			L_0207C1C6:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062784, 8, true);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062992);
			ctx.R1 = 35276784;
			// The result is stored at 35276784+112 and read back after the second loop.
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R1 + 112, ctx.R0);
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R5 + 13);
			ctx.R1 = ctx.R5;
			// Output halfword 0 takes the record byte at offset 13. FUN_0203C1A0 then gets the
			// output block plus 2 in R0 and the record pointer in R1.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R4, (ushort)ctx.R0);
			var tmp_0207C108_191 = ctx.R4;
			var tmp_0207C108_192 = 2u;
			var tmp_0207C108_193 = tmp_0207C108_191 + tmp_0207C108_192;
			ctx.N = (int)(tmp_0207C108_193) < 0;
			ctx.Z = (tmp_0207C108_193 == 0);
			ctx.C = (tmp_0207C108_193 < tmp_0207C108_191);
			ctx.V = ((int)((tmp_0207C108_191 ^ tmp_0207C108_193) & (tmp_0207C108_192 ^ tmp_0207C108_193))) < 0;
			ctx.R0 = tmp_0207C108_193;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608, true);
			ctx.R14 = 34062807; LibRecomp.ARM9.Recomp.PushActiveCall(34062806); RecompiledFuncs.ARM9.Funcs.FUN_0203C1A0(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062806)) { return; }
			L_0207C1D6:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062784, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062816, 1, true);
			ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(int)ctx.R5 + 12);
			ctx.R5 = 0;
			// The output halfword at +14 takes the record byte at offset 12. R5 now becomes the
			// second loop's counter, starting at 0.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R4 + 14, (ushort)ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
			var tmp_0207C108_206 = ctx.R0 << 3;
			ctx.R1 = tmp_0207C108_206;
			// R7 = second argument × 9, computed as x + (x << 3), and is the first slot index the
			// second loop reads. For example, argument 1 starts at slot 9, byte offset 144 from
			// the slot base. R7 rises with R5.
			ctx.R7 = ctx.R0 + ctx.R1;
			L_0207C1E2:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062816, 14, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34062818); if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34062818); }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R1 = 35277320;
			// The second loop runs over R5 = 0..8. R6 points at slot R7, and R4 + 2·R5 is this
			// iteration's halfword base, kept at SP+16 across the call.
			var tmp_0207C108_210 = ctx.R7 << 4;
			ctx.R0 = tmp_0207C108_210;
			ctx.R6 = ctx.R1 + ctx.R0;
			var tmp_0207C108_213 = ctx.R5 << 1;
			ctx.R1 = tmp_0207C108_213;
			var tmp_0207C108_214 = ctx.R4;
			var tmp_0207C108_215 = ctx.R1;
			var tmp_0207C108_216 = tmp_0207C108_214 + tmp_0207C108_215;
			ctx.N = (int)(tmp_0207C108_216) < 0;
			ctx.Z = (tmp_0207C108_216 == 0);
			ctx.C = (tmp_0207C108_216 < tmp_0207C108_214);
			ctx.V = ((int)((tmp_0207C108_214 ^ tmp_0207C108_216) & (tmp_0207C108_215 ^ tmp_0207C108_216))) < 0;
			ctx.R1 = tmp_0207C108_216;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 16, ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R1 = 35277320;
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			// The halfword at +34+2·R5 gets word 0 of slot R7, and the same word is passed to
			// FUN_0207966C. The call's result is written to +16+2·R5.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R1 + 34, (ushort)ctx.R2);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R1 = 35277320;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051692, true);
			ctx.R14 = 34062847; LibRecomp.ARM9.Recomp.PushActiveCall(34062846); RecompiledFuncs.ARM9.Funcs.FUN_0207966C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062846)) { return; }
			L_0207C1FE:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062816, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062848, 6, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R1 + 16, (ushort)ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062976);
			ctx.R0 = 35277320;
			ctx.R1 = ctx.R5 << 4;
			// This test reads word 0 of slot R5, not slot R7. When that word is zero, offsets +52,
			// +70, +88 and +106 for this index are not written.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
			var tmp_0207C108_248 = ctx.R0;
			ctx.Z = (tmp_0207C108_248 == 0);
			if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062926, true); goto L_0207C24E; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062848, 3, true);
			// A nonzero word 12 in slot R7 takes the short path at L_0207C23E; a zero word 12 goes
			// through FUN_02076AA4.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 12);
			var tmp_0207C108_253 = ctx.R1;
			ctx.Z = (tmp_0207C108_253 == 0);
			if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062910, true); goto L_0207C23E; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062848, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062880, 2, true);
			ctx.R0 = ctx.R5 << 1;
			var tmp_0207C108_260 = ctx.R4;
			var tmp_0207C108_261 = ctx.R0;
			var tmp_0207C108_262 = tmp_0207C108_260 + tmp_0207C108_261;
			ctx.N = (int)(tmp_0207C108_262) < 0;
			ctx.Z = (tmp_0207C108_262 == 0);
			ctx.C = (tmp_0207C108_262 < tmp_0207C108_260);
			ctx.V = ((int)((tmp_0207C108_260 ^ tmp_0207C108_262) & (tmp_0207C108_261 ^ tmp_0207C108_262))) < 0;
			ctx.R0 = tmp_0207C108_262;
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 8);
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 12, ctx.R0);
			// The halfword at +52+2·R5 gets slot word 8. FUN_02076AA4 then receives the first
			// argument (from SP+0) and slot word 4.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R0 + 52, (ushort)ctx.R1);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 4);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040484, true);
			ctx.R14 = 34062885; LibRecomp.ARM9.Recomp.PushActiveCall(34062884); RecompiledFuncs.ARM9.Funcs.FUN_02076AA4(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062884)) { return; }
			L_0207C224:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062880, 13, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
			ctx.R1 = ctx.R1 + 70;
			// The result lands at +70+2·R5. The byte at +106+R5 is cleared and +88+2·R5 is zeroed.
			// SP+12 carries the pointer because R0 and R1 are reused.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R1, (ushort)ctx.R0);
			ctx.R1 = ctx.R4 + ctx.R5;
			ctx.R1 = ctx.R1 + 106;
			ctx.R0 = 0;
			NTRModern.ARM9.Memory.Write8((uint)(int)ctx.R1, (byte)ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
			ctx.R1 = 0;
			ctx.R0 = ctx.R0 + 88;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 12, ctx.R0);
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R0, (ushort)ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062926, true);
			goto L_0207C24E;
			L_0207C23E:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062880, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062912, 7, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			ctx.R0 = ctx.R0 + 88;
			// R1 still holds the nonzero slot word 12 from the test, so it is written to +88+2·R5.
			// The byte at +106+R5 is set to 3.
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R0, (ushort)ctx.R1);
			ctx.R1 = ctx.R4 + ctx.R5;
			NTRModern.ARM9.Memory.Write32((uint)(int)ctx.R13 + 16, ctx.R0);
			ctx.R1 = ctx.R1 + 106;
			ctx.R0 = 3;
			NTRModern.ARM9.Memory.Write8((uint)(int)ctx.R1, (byte)ctx.R0);
			L_0207C24E:;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062912, 4, true);
			ctx.R5 = ctx.R5 + 1;
			ctx.R7 = ctx.R7 + 1;
			var tmp_0207C108_280 = ctx.R5;
			var tmp_0207C108_281 = 9u;
			var tmp_0207C108_282 = tmp_0207C108_280 - tmp_0207C108_281;
			ctx.N = (int)(tmp_0207C108_282) < 0;
			ctx.V = ((int)((tmp_0207C108_280 ^ tmp_0207C108_281) & (tmp_0207C108_280 ^ tmp_0207C108_282))) < 0;
			// R5 and R7 advance together, and the loop continues while R5 < 9.
			if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34062818, true); goto L_0207C1E2; }
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34062912, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34062944, 12, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
			ctx.R0 = ctx.R0 + 1;
			// Shifting left and then right by 24 keeps only the low 8 bits, so second argument + 1
			// wraps, with 255 becoming 0. The result goes to output +116.
			ctx.R0 = ctx.R0 << 24;
			ctx.R1 = ctx.R0 >> 24;
			ctx.R0 = ctx.R4;
			ctx.R0 = ctx.R0 + 116;
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R0, (ushort)ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34062992);
			ctx.R0 = 35276784;
			ctx.R4 = ctx.R4 + 118;
			// The FUN_020185E8 result saved earlier is incremented and truncated to 8 bits the
			// same way, then written to output +118.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 112);
			var tmp_0207C108_299 = ctx.R0;
			var tmp_0207C108_300 = 1u;
			var tmp_0207C108_301 = tmp_0207C108_299 + tmp_0207C108_300;
			ctx.V = ((int)((tmp_0207C108_299 ^ tmp_0207C108_301) & (tmp_0207C108_300 ^ tmp_0207C108_301))) < 0;
			ctx.R0 = tmp_0207C108_301;
			ctx.R0 = ctx.R0 << 24;
			var tmp_0207C108_303 = ctx.R0 >> 24;
			ctx.C = ((ctx.R0 & 8388608) != 0);
			ctx.R0 = tmp_0207C108_303;
			NTRModern.ARM9.Memory.Write16((uint)(int)ctx.R4, (ushort)ctx.R0);
			var tmp_0207C108_307 = 1u;
			ctx.N = (int)(tmp_0207C108_307) < 0;
			ctx.Z = (tmp_0207C108_307 == 0);
			ctx.R0 = tmp_0207C108_307;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294832, true);
			// FUN_020B4C30 is called with R0 = 1. Its return is another resume point, like every
			// call above.
			ctx.R14 = 34062969; LibRecomp.ARM9.Recomp.PushActiveCall(34062968); RecompiledFuncs.ARM9.Funcs.FUN_020B4C30(ctx); LibRecomp.ARM9.Recomp.PopActiveCall(); if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34062968)) { return; }
			L_0207C278:;
			NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34062944, 2, true);
			// The epilogue frees the 28 bytes of locals, then reads R4–R7 and the saved LR from
			// the five-word frame. SP ends 20 bytes above that frame.
			ctx.R13 = ctx.R13 + 28;
			var tmp_0207C108_312 = ctx.R13;
			var tmp_0207C108_313 = tmp_0207C108_312;
			ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)tmp_0207C108_313);
			ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(tmp_0207C108_313 + 4));
			ctx.R6 = NTRModern.ARM9.Memory.Read32((uint)(tmp_0207C108_313 + 8));
			ctx.R7 = NTRModern.ARM9.Memory.Read32((uint)(tmp_0207C108_313 + 12));
			var tmp_0207C108_314 = NTRModern.ARM9.Memory.Read32((uint)(tmp_0207C108_313 + 16));
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(tmp_0207C108_313, 5, false);
			ctx.R13 = tmp_0207C108_312 + 20;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_0207C108_314, (tmp_0207C108_314 & 1) != 0);
			// When the popped address differs from the entry return address, control goes there
			// instead of returning. Addresses of this body's labels continue at that label. Any
			// other address inside the body raises JumpError, and addresses outside it go through
			// IndirectJump and TailJump before returning.
			if ((tmp_0207C108_314 & 4294967294) != returnAddress) { switch (tmp_0207C108_314 & 4294967294) { 
			case 34062634: goto L_0207C12A;
			case 34062654: goto L_0207C13E;
			case 34062666: goto L_0207C14A;
			case 34062728: goto L_0207C188;
			case 34062774: goto L_0207C1B6;
			case 34062776: goto L_0207C1B8;
			case 34062818: goto L_0207C1E2;
			case 34062910: goto L_0207C23E;
			case 34062926: goto L_0207C24E;
			// The single unsigned test covers 34062602 ≤ address < 34062996. Addresses below the
			// start wrap to large values and fail the test.
			default: if ((tmp_0207C108_314 & 4294967294) - 34062602u < 394u) throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_0207C108), 34062970, tmp_0207C108_314);  uint tmp_0207C108_315 = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_0207C108_314); LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_0207C108_315, returnAddress); break; } return; }
			// Bit 0 of the return address selects Thumb state. The mask 4294967263 clears CPSR bit
			// 5 before that bit is copied in.
			ctx.WriteCPSR((ctx.CPSR & 4294967263) | ((tmp_0207C108_314 & 1) << 5), 255);
		}
    }
}
