/*
 * Sets up a 36-byte record picked by the index in R0 from a table whose base word is stored at
 * 0x038000E4. It resets the record's flags and fields and fills its 16 slot bytes with 0xFF, then
 * claims one or more 64-byte entries through FUN_03800F30 and stores their indices in those slots.
 * The entry methods pass state to the helpers only through registers and the stack frame pushed in
 * FUN_037FFFD0: R4 is the record address, R5 a bit mask or entry address, R6 a slot number and R7
 * the last index. Every path ends in FUN_038000B4 or static_1_038000DE, which pop that frame and
 * return to the caller. Cycle counts are added per block, and pending events run whenever the
 * count reaches the scheduler's next event.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.Shifter;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.Recomp;
namespace RecompiledFuncs.ARM7 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Takes the record index in R0 and values in R1, R2 and R3. The ten labels below are
			/// the return points of its calls, so execution can continue at any of them after an
			/// unwind.
			/// </summary>
			public static void FUN_037FFFD0(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(0x037FFFD0U);
				uint saved = ctx.R14 & ~1U;
				// When a resume is pending, jump straight to the label recorded for it and skip
				// the entry work, which already ran before the unwind.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x037FFFF0U)) goto L_0x037FFFF0;
					if (Recomp.TakePendingResume(0x03800014U)) goto L_0x03800014;
					if (Recomp.TakePendingResume(0x03800034U)) goto L_0x03800034;
					if (Recomp.TakePendingResume(0x0380004AU)) goto L_0x0380004A;
					if (Recomp.TakePendingResume(0x0380004EU)) goto L_0x0380004E;
					if (Recomp.TakePendingResume(0x0380005EU)) goto L_0x0380005E;
					if (Recomp.TakePendingResume(0x0380006EU)) goto L_0x0380006E;
					if (Recomp.TakePendingResume(0x03800074U)) goto L_0x03800074;
					if (Recomp.TakePendingResume(0x03800080U)) goto L_0x03800080;
					if (Recomp.TakePendingResume(0x03800086U)) goto L_0x03800086;
				}
				NTRModern.ARM7.Scheduler.Cycles += 0x1EU;
				Recomp.NoteBlock(ctx, 0x037FFFD0U);
				if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FFFD0U);
				// Pushes R1–R7 and R14 as eight words below SP, with R1 at the lowest address,
				// then lowers SP by 32 once all the writes are done.
				uint hi = ctx.R13;
				uint lo = hi - 32U;
				NTRModern.ARM7.Memory.Write32(lo, ctx.R1);
				NTRModern.ARM7.Memory.Write32(lo+4U, ctx.R2);
				NTRModern.ARM7.Memory.Write32(lo+8U, ctx.R3);
				NTRModern.ARM7.Memory.Write32(lo+12U, ctx.R4);
				NTRModern.ARM7.Memory.Write32(lo+16U, ctx.R5);
				NTRModern.ARM7.Memory.Write32(lo+20U, ctx.R6);
				NTRModern.ARM7.Memory.Write32(lo+24U, ctx.R7);
				NTRModern.ARM7.Memory.Write32(lo+28U, ctx.R14);
				NTRModern.ARM7.Scheduler.Cycles -= SequentialSaving(lo, 8);
				ctx.R13 = hi - 32U;
				ctx.R7 = ctx.R1;
				// The copy of R2 at SP+4 is read back after the calls, to form R1+R2 for the field
				// at entry offset 40.
				NTRModern.ARM7.Memory.Write32(ctx.R13 + 4U, ctx.R2);
				ctx.R1 = 0x24U;
				{ uint v1 = 0x038000E4U; uint v0; v0 = Word(v1); ctx.R2 = v0; }
				NTRModern.ARM7.Scheduler.Cycles += Multiply(ctx.R1);
				// Record offset is index times 36; for example, index 3 gives 108 bytes from the
				// table base.
				uint _31 = ctx.R0 * ctx.R1;
				ctx.R1 = _31;
				// The index overwrites the saved-R1 slot at [SP]. FUN_038000B4 reads it as a shift
				// count, and the epilogue later pops it into R1.
				NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
				{ uint v3 = ctx.R2 + ctx.R1; uint v2; v2 = NTRModern.ARM7.Memory.Read8(v3); ctx.R0 = v2; }
				ctx.R5 = ctx.R3;
				// Shifting left 31 and then right 31 keeps only bit 0 of the record's first byte.
				// Z is set when that bit is clear, and the call below is then skipped.
				ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, 31U);
				ctx.R4 = ctx.R2 + ctx.R1;
				uint _37 = LibRecomp.Shifter.LSR(ctx.R0, 31U);
				ctx.Z = _37 == 0;
				ctx.R0 = _37;
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				} else {
				// With bit 0 set, FUN_03800664 is called with R0 = record address before any of
				// the record's fields are rewritten.
				NTRModern.ARM7.Scheduler.Cycles += 6U;
				{ uint u2 = ctx.R4; uint u3 = 0U; uint u4 = u2 + u3; ctx.N = (int)u4 < 0; ctx.Z = u4 == 0U; ctx.C = u4 < u2; ctx.V = (int)((u2 ^ u4) & (u3 ^ u4)) < 0; ctx.R0 = u4; }
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x037FFFF1U;
				Recomp.PushActiveCall(0x037FFFF0U);
				Funcs.FUN_03800664(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FFFF0U)) return;
				}
			L_0x037FFFF0:;
				NTRModern.ARM7.Scheduler.Cycles += 0x26U;
				{ uint v5 = ctx.R4; uint v4; v4 = NTRModern.ARM7.Memory.Read8(v5); ctx.R1 = v4; }
				ctx.R0 = 0x4U;
				// Clears bit 2 (0x4) of the flags byte and keeps its other bits.
				ctx.R1 = ctx.R1 & ~ctx.R0;
				NTRModern.ARM7.Memory.Write8(ctx.R4, (byte)ctx.R1);
				NTRModern.ARM7.Memory.Write32(ctx.R4 + 32U, ctx.R5);
				ctx.R0 = 0x78U;
				NTRModern.ARM7.Memory.Write16(ctx.R4 + 24U, (ushort)ctx.R0);
				// 0x78 + 136 = 0x100, which is the halfword stored at offset 26.
				ctx.R0 = ctx.R0 + 136U;
				NTRModern.ARM7.Memory.Write16(ctx.R4 + 26U, (ushort)ctx.R0);
				ctx.R0 = 0xF0U;
				NTRModern.ARM7.Memory.Write16(ctx.R4 + 28U, (ushort)ctx.R0);
				ctx.R0 = 0x7FU;
				NTRModern.ARM7.Memory.Write8(ctx.R4 + 5U, (byte)ctx.R0);
				ctx.R2 = 0U;
				NTRModern.ARM7.Memory.Write16(ctx.R4 + 6U, (ushort)ctx.R2);
				ctx.R0 = 0x40U;
				NTRModern.ARM7.Memory.Write8(ctx.R4 + 4U, (byte)ctx.R0);
				ctx.R1 = 0xFFU;
			// R2 runs from 0 to 15 and writes 0xFF to record bytes 8..23. N == V means R2 - 16 is
			// not negative, so the loop stops after exactly 16 bytes.
			L_0x03800014:;
				while (true) {
					NTRModern.ARM7.Scheduler.Cycles += 0xAU;
					Recomp.NoteBlock(ctx, 0x03800014U);
					if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03800014U);
					ctx.R0 = ctx.R4 + ctx.R2;
					ctx.R2 = ctx.R2 + 1U;
					NTRModern.ARM7.Memory.Write8(ctx.R0 + 8U, (byte)ctx.R1);
					uint _57 = ctx.R2;
					uint _58 = 0x10U;
					uint _59 = _57 - _58;
					ctx.N = (int)_59 < 0;
					ctx.V = (int)(((_57 ^ _58) & (_57 ^ _59))) < 0;
					if (ctx.N == ctx.V) {
						break;
					}
					NTRModern.ARM7.Scheduler.Cycles += 4U;
				}
				NTRModern.ARM7.Scheduler.Cycles += 0xCU;
				{ uint v7 = 0x038000E8U; uint v6; v6 = Word(v7); ctx.R6 = v6; }
				{ uint v9 = ctx.R6; uint v8; v8 = Word(v9); ctx.R0 = v8; }
				uint _66 = ctx.R0;
				uint _67 = 0U;
				uint _68 = _66 - _67;
				ctx.N = (int)_68 < 0;
				ctx.Z = _68 == 0;
				ctx.C = _66 >= _67;
				ctx.V = (int)(((_66 ^ _67) & (_66 ^ _68))) < 0;
				// A null pointer skips all the second-table setup.
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
					goto L_0x0380004A;
				}
				NTRModern.ARM7.Scheduler.Cycles += 0x10U;
				{ uint v11 = ctx.R4 + 1U; uint v10; v10 = NTRModern.ARM7.Memory.Read8(v11); ctx.R2 = v10; }
				ctx.R1 = 0x24U;
				NTRModern.ARM7.Scheduler.Cycles += Multiply(ctx.R1);
				uint _77 = ctx.R2 * ctx.R1;
				ctx.R1 = _77;
				ctx.R5 = 0U;
				ctx.R0 = ctx.R0 + ctx.R1;
				NTRModern.ARM7.Memory.Write32(ctx.R0 + 64U, ctx.R5);
				// R3 becomes 0xFFFFFFFF, so each halfword store below writes 0xFFFF.
				ctx.R3 = ctx.R5 - 1U;
			L_0x03800034:;
				// Writes 0xFFFF to the 16 halfwords at entry offsets 32..62, recomputing the entry
				// address from the pointer and the byte on every pass.
				while (true) {
					NTRModern.ARM7.Scheduler.Cycles += 0x1AU;
					Recomp.NoteBlock(ctx, 0x03800034U);
					if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03800034U);
					{ uint v13 = ctx.R4 + 1U; uint v12; v12 = NTRModern.ARM7.Memory.Read8(v13); ctx.R0 = v12; }
					ctx.R1 = 0x24U;
					NTRModern.ARM7.Scheduler.Cycles += Multiply(ctx.R1);
					uint _81 = ctx.R0 * ctx.R1;
					ctx.R1 = _81;
					{ uint v15 = ctx.R6; uint v14; v14 = Word(v15); ctx.R2 = v14; }
					ctx.R0 = LibRecomp.Shifter.LSL(ctx.R5, 1U);
					ctx.R1 = ctx.R2 + ctx.R1;
					ctx.R0 = ctx.R0 + ctx.R1;
					ctx.R5 = ctx.R5 + 1U;
					NTRModern.ARM7.Memory.Write16(ctx.R0 + 32U, (ushort)ctx.R3);
					uint _88 = ctx.R5;
					uint _89 = 0x10U;
					uint _90 = _88 - _89;
					ctx.N = (int)_90 < 0;
					ctx.Z = _90 == 0;
					ctx.C = _88 >= _89;
					ctx.V = (int)(((_88 ^ _89) & (_88 ^ _90))) < 0;
					if (ctx.N == ctx.V) {
						break;
					}
					NTRModern.ARM7.Scheduler.Cycles += 4U;
				}
			L_0x0380004A:;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x0380004FU;
				Recomp.PushActiveCall(0x0380004EU);
				// FUN_03800F30 returns an index in R0. A negative value ends through
				// static_1_038000DE, which restores registers and returns without touching the
				// flags byte; otherwise the index is kept in R6.
				Funcs.FUN_03800F30(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380004EU)) return;
			L_0x0380004E:;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				uint _95 = ctx.R0;
				uint _96 = 0U;
				uint _97 = _95 + _96;
				ctx.N = (int)_97 < 0;
				ctx.Z = _97 == 0;
				ctx.C = _97 < _95;
				ctx.V = (int)(((_95 ^ _97) & (_96 ^ _97))) < 0;
				ctx.R6 = _97;
				if (ctx.N) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
					{ uint _104 = ctx.R14; Funcs.static_1_038000DE(ctx); TailJump(ctx, _104, saved); return; }
				}
				NTRModern.ARM7.Scheduler.Cycles += 0xEU;
				{ uint v17 = 0x038000ECU; uint v16; v16 = Word(v17); ctx.R0 = v16; }
				// Entries are 64 bytes apart from the base word at 0x038000EC; for example, index
				// 5 gives base + 0x140. R5 keeps this address across the next calls.
				ctx.R1 = ctx.R6 << 6;
				ctx.R5 = ctx.R0 + ctx.R1;
				uint _105 = ctx.R5;
				uint _106 = 0U;
				uint _107 = _105 + _106;
				ctx.N = (int)_107 < 0;
				ctx.Z = _107 == 0;
				ctx.C = _107 < _105;
				ctx.V = (int)(((_105 ^ _107) & (_106 ^ _107))) < 0;
				ctx.R0 = _107;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x0380005FU;
				Recomp.PushActiveCall(0x0380005EU);
				Funcs.FUN_0380050C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380005EU)) return;
			L_0x0380005E:;
				NTRModern.ARM7.Scheduler.Cycles += 0x14U;
				{ uint v19 = ctx.R13 + 4U; uint v18; v18 = Word(v19); ctx.R0 = v18; }
				NTRModern.ARM7.Memory.Write32(ctx.R5 + 36U, ctx.R7);
				uint _113 = ctx.R7;
				uint _114 = ctx.R0;
				uint _115 = _113 + _114;
				ctx.N = (int)_115 < 0;
				ctx.Z = _115 == 0;
				ctx.C = _115 < _113;
				ctx.V = (int)(((_113 ^ _115) & (_114 ^ _115))) < 0;
				ctx.R0 = _115;
				NTRModern.ARM7.Memory.Write32(ctx.R5 + 40U, ctx.R0);
				// The first claimed index goes into slot byte 8, replacing the 0xFF written by the
				// fill loop.
				NTRModern.ARM7.Memory.Write8(ctx.R4 + 8U, (byte)ctx.R6);
				{ uint v21 = ctx.R5 + 40U; uint v20; v20 = Word(v21); ctx.R0 = v20; }
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x0380006FU;
				Recomp.PushActiveCall(0x0380006EU);
				Funcs.FUN_03800424(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380006EU)) return;
			L_0x0380006E:;
				NTRModern.ARM7.Scheduler.Cycles += 6U;
				uint _120 = ctx.R5;
				uint _121 = 0U;
				uint _122 = _120 + _121;
				ctx.N = (int)_122 < 0;
				ctx.Z = _122 == 0;
				ctx.C = _122 < _120;
				ctx.V = (int)(((_120 ^ _122) & (_121 ^ _122))) < 0;
				ctx.R0 = _122;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x03800075U;
				Recomp.PushActiveCall(0x03800074U);
				Funcs.FUN_038000F0(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800074U)) return;
			L_0x03800074:;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				// Any result other than 0xFE from FUN_038000F0 decrements the word at entry+40 and
				// finishes through FUN_038000B4. Only 0xFE leads on to the mask walk.
				uint _125 = ctx.R0;
				uint _126 = 0xFEU;
				uint _127 = _125 - _126;
				ctx.Z = _127 == 0;
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				} else {
					NTRModern.ARM7.Scheduler.Cycles += 0xAU;
					{ uint v23 = ctx.R5 + 40U; uint v22; v22 = Word(v23); ctx.R0 = v22; }
					uint _129 = ctx.R0;
					uint _130 = 1U;
					uint _131 = _129 - _130;
					ctx.N = (int)_131 < 0;
					ctx.Z = _131 == 0;
					ctx.C = _129 >= _130;
					ctx.V = (int)(((_129 ^ _130) & (_129 ^ _131))) < 0;
					ctx.R0 = _131;
					NTRModern.ARM7.Memory.Write32(ctx.R5 + 40U, ctx.R0);
					NTRModern.ARM7.Scheduler.Cycles += 4U;
					{ uint _134 = ctx.R14; Funcs.FUN_038000B4(ctx); TailJump(ctx, _134, saved); return; }
				}
			L_0x03800080:;
				NTRModern.ARM7.Scheduler.Cycles += 6U;
				uint _135 = ctx.R5;
				uint _136 = 0U;
				uint _137 = _135 + _136;
				ctx.N = (int)_137 < 0;
				ctx.Z = _137 == 0;
				ctx.C = _137 < _135;
				ctx.V = (int)(((_135 ^ _137) & (_136 ^ _137))) < 0;
				ctx.R0 = _137;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x03800087U;
				Recomp.PushActiveCall(0x03800086U);
				Funcs.FUN_03800448(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800086U)) return;
			L_0x03800086:;
				NTRModern.ARM7.Scheduler.Cycles += 8U;
				// R5 takes bits 1..16 of FUN_03800448's result and C takes bit 0; for example,
				// 0x0B gives R5 = 0x5. R6 = 1 pairs the low bit of R5 with slot 1.
				ctx.R0 = LibRecomp.Shifter.LSL(ctx.R0, 15U);
				uint _139 = LibRecomp.Shifter.LSR(ctx.R0, 16U);
				ctx.C = (ctx.R0 & 0x8000U) != 0;
				ctx.R5 = _139;
				uint _141 = 1U;
				ctx.N = (int)_141 < 0;
				ctx.Z = _141 == 0;
				ctx.R6 = _141;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				{ uint _144 = ctx.R14; Funcs.FUN_038000B0(ctx); TailJump(ctx, _144, saved); return; }
			}
			/// <summary>
			/// Performs one step of the mask walk: bit 0 of R5 decides whether slot R6 gets a newly
			/// claimed index.
			/// </summary>
			public static void static_1_0380008E(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(0x0380008EU);
				uint saved = ctx.R14 & ~1U;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(0x03800098U)) goto L_0x03800098;
					if (Recomp.TakePendingResume(0x038000A6U)) goto L_0x038000A6;
					if (Recomp.TakePendingResume(0x038000AAU)) goto L_0x038000AA;
				}
				NTRModern.ARM7.Scheduler.Cycles += 0x6U;
				Recomp.NoteBlock(ctx, 0x0380008EU);
				if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380008EU);
				ctx.R0 = 0x1U;
				uint _146 = ctx.R0 & ctx.R5;
				ctx.N = (int)_146 < 0;
				ctx.Z = _146 == 0;
				// A clear bit skips the claim and goes straight to shifting the mask.
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
					goto L_0x038000AA;
				}
				NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				ctx.R14 = 0x03800099U;
				Recomp.PushActiveCall(0x03800098U);
				Funcs.FUN_03800F30(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800098U)) return;
			L_0x03800098:;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				uint _148 = ctx.R0;
				uint _149 = 0U;
				uint _150 = _148 + _149;
				ctx.N = (int)_150 < 0;
				ctx.Z = _150 == 0;
				ctx.C = _150 < _148;
				ctx.V = (int)(((_148 ^ _150) & (_149 ^ _150))) < 0;
				ctx.R7 = _150;
				// A failed claim ends the walk through FUN_038000B4 and leaves the remaining mask
				// bits unvisited.
				if (ctx.N) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
					{ uint _152 = ctx.R14; Funcs.FUN_038000B4(ctx); TailJump(ctx, _152, saved); return; }
				}
				NTRModern.ARM7.Scheduler.Cycles += 0xCU;
				{ uint v25 = 0x038000ECU; uint v24; v24 = Word(v25); ctx.R0 = v24; }
				ctx.R1 = ctx.R7 << 6;
				uint _158 = ctx.R0;
				uint _159 = ctx.R1;
				uint _160 = _158 + _159;
				ctx.N = (int)_160 < 0;
				ctx.Z = _160 == 0;
				ctx.C = _160 < _158;
				ctx.V = (int)(((_158 ^ _160) & (_159 ^ _160))) < 0;
				ctx.R0 = _160;
				NTRModern.ARM7.Scheduler.Cycles += 4U;
				ctx.R14 = 0x038000A7U;
				Recomp.PushActiveCall(0x038000A6U);
				Funcs.FUN_0380050C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038000A6U)) return;
			L_0x038000A6:;
				NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				// The slot byte is at record + R6 + 8; for example, R6 = 3 gives byte 11.
				ctx.R0 = ctx.R4 + ctx.R6;
				NTRModern.ARM7.Memory.Write8(ctx.R0 + 8U, (byte)ctx.R7);
			L_0x038000AA:;
				NTRModern.ARM7.Scheduler.Cycles += 0x6U;
				// Shifts R5 right by one within 16 bits and moves on to the next slot. For
				// example, a mask of 0b101 fills slots 1 and 3 and then reaches zero.
				ctx.R0 = LibRecomp.Shifter.LSL(ctx.R5, 15U);
				uint _161 = ctx.R6;
				uint _162 = 1U;
				uint _163 = _161 + _162;
				ctx.V = (int)(((_161 ^ _163) & (_162 ^ _163))) < 0;
				ctx.R6 = _163;
				uint _164 = LibRecomp.Shifter.LSR(ctx.R0, 16U);
				ctx.N = (int)_164 < 0;
				ctx.Z = _164 == 0;
				ctx.C = (ctx.R0 & 0x8000U) != 0;
				ctx.R5 = _164;
				// Each step calls FUN_038000B0, which calls back into this method while R5 is
				// nonzero, so the call depth grows by two for each step of the walk.
				Funcs.FUN_038000B0(ctx);
			}
			/// <summary>
			/// Tests whether any mask bits remain: a nonzero R5 runs another walk step, and zero
			/// goes to the finishing code.
			/// </summary>
			public static void FUN_038000B0(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(0x038000B0U);
				uint saved = ctx.R14 & ~1U;
				NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				Recomp.NoteBlock(ctx, 0x038000B0U);
				if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038000B0U);
				uint _173 = ctx.R5;
				uint _174 = 0U;
				uint _175 = _173 - _174;
				ctx.N = (int)_175 < 0;
				ctx.Z = _175 == 0;
				ctx.C = _173 >= _174;
				ctx.V = (int)(((_173 ^ _174) & (_173 ^ _175))) < 0;
				if (!ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
					{ uint _179 = ctx.R14; Funcs.static_1_0380008E(ctx); TailJump(ctx, _179, saved); return; }
				}
				Funcs.FUN_038000B4(ctx);
			}
			/// <summary>
			/// Finishing path: it updates the flags byte and a shared bit mask, then pops the frame
			/// pushed by FUN_037FFFD0 and returns.
			/// </summary>
			public static void FUN_038000B4(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(0x038000B4U);
				uint saved = ctx.R14 & ~1U;
				// A pending resume at 0x038000DE skips the flag updates and goes directly to the
				// pop loop.
				if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x038000DEU)) {
				NTRModern.ARM7.Scheduler.Cycles += 0x26U;
				Recomp.NoteBlock(ctx, 0x038000B4U);
				if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038000B4U);
				{ uint v27 = ctx.R4; uint v26; v26 = NTRModern.ARM7.Memory.Read8(v27); ctx.R2 = v26; }
				// Clearing bit 0 and then ORing in R1 = 1 leaves bit 0 set.
				ctx.R0 = 0x1U;
				ctx.R2 = ctx.R2 & ~ctx.R0;
				ctx.R1 = 0x1U;
				ctx.R0 = ctx.R2;
				ctx.R0 = ctx.R0 | ctx.R1;
				NTRModern.ARM7.Memory.Write8(ctx.R4, (byte)ctx.R0);
				{ uint v29 = ctx.R4; uint v28; v28 = NTRModern.ARM7.Memory.Read8(v29); ctx.R2 = v28; }
				ctx.R0 = 0x2U;
				// Bit 1 (0x2) is cleared as well, and the byte is written back once with both
				// changes.
				ctx.R2 = ctx.R2 & ~ctx.R0;
				{ uint v31 = 0x038000E8U; uint v30; v30 = Word(v31); ctx.R0 = v30; }
				NTRModern.ARM7.Memory.Write8(ctx.R4, (byte)ctx.R2);
				{ uint v33 = ctx.R0; uint v32; v32 = Word(v33); ctx.R3 = v32; }
				uint _190 = ctx.R3;
				uint _191 = 0U;
				uint _192 = _190 - _191;
				ctx.N = (int)_192 < 0;
				ctx.Z = _192 == 0;
				ctx.C = _190 >= _191;
				ctx.V = (int)(((_190 ^ _191) & (_190 ^ _192))) < 0;
				// When the pointer stored at 0x038000E8 is non-null, sets bit (1 << index) in the
				// word at pointer+4, with the index read from [SP]. For example, index 3 ORs in
				// 0x8; only the low byte of the index is used as the shift count.
				if (ctx.Z) {
					NTRModern.ARM7.Scheduler.Cycles += 0x4U;
				} else {
					NTRModern.ARM7.Scheduler.Cycles += 0x12U;
					{ uint v35 = ctx.R13; uint v34; v34 = Word(v35); ctx.R0 = v34; }
					{ uint v37 = ctx.R3 + 4U; uint v36; v36 = Word(v37); ctx.R2 = v36; }
					ctx.R1 = LibRecomp.Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
					uint _198 = ctx.R2;
					uint _199 = 0U;
					uint _200 = _198 + _199;
					ctx.C = _200 < _198;
					ctx.V = (int)(((_198 ^ _200) & (_199 ^ _200))) < 0;
					ctx.R0 = _200;
					uint _203 = ctx.R0 | ctx.R1;
					ctx.N = (int)_203 < 0;
					ctx.Z = _203 == 0;
					ctx.R0 = _203;
					NTRModern.ARM7.Memory.Write32(ctx.R3 + 4U, ctx.R0);
				}
				}
				uint v;
				// Pops R1–R7 (R1 receives the saved index) and then pops the return address into
				// R3, restoring SP to the value it had at entry.
				while (true) {
					NTRModern.ARM7.Scheduler.Cycles += 0xAU;
					uint hi = ctx.R13;
					uint lo = hi;
					ctx.R1 = NTRModern.ARM7.Memory.Read32(lo+0U);
					ctx.R2 = NTRModern.ARM7.Memory.Read32(lo+4U);
					ctx.R3 = NTRModern.ARM7.Memory.Read32(lo+8U);
					ctx.R4 = NTRModern.ARM7.Memory.Read32(lo+12U);
					ctx.R5 = NTRModern.ARM7.Memory.Read32(lo+16U);
					ctx.R6 = NTRModern.ARM7.Memory.Read32(lo+20U);
					ctx.R7 = NTRModern.ARM7.Memory.Read32(lo+24U);
					NTRModern.ARM7.Scheduler.Cycles -= SequentialSaving(lo, 7);
					ctx.R13 = hi + 28U;
					uint p = ctx.R13;
					uint a = p;
					ctx.R3 = NTRModern.ARM7.Memory.Read32(a);
					ctx.R13 = p + 4U;
					v = ctx.R3;
					NTRModern.ARM7.Scheduler.Cycles += JumpCycles(v, (v & 1) != 0);
					// A target equal to the caller's return address ends the loop normally, and a
					// target of 0x038000DE repeats the pop. Targets within 0x038000B6..0x038000E3
					// raise a jump error, and any other target is dispatched through IndirectJump.
					if ((v & ~1U) == saved) break;
					if ((v & ~1U) == 0x038000DEU) continue;
					if ((v & ~1U) - 0x038000B6U < 0x2EU) throw Recomp.JumpError("FUN_038000B4", 0x038000E2U, v);
					uint _209 = ctx.R14; Recomp.IndirectJump(ctx, v); TailJump(ctx, _209, saved);
					break;
				}
				// Bit 5 of CPSR is the Thumb state bit; it is copied from bit 0 of the return
				// address.
				ctx.WriteCPSR((ctx.CPSR & ~32U) | ((v & 1) << 5), 0xFF);
			}
			/// <summary>
			/// Performs only the frame pop and return, with no flag or mask updates; FUN_037FFFD0
			/// ends here when its first claim fails.
			/// </summary>
			public static void static_1_038000DE(LibRecomp.RecompContext ctx) {
				Recomp.NoteEntry(0x038000DEU);
				uint saved = ctx.R14 & ~1U;
				NTRModern.ARM7.Scheduler.Cycles += 0xAU;
				Recomp.NoteBlock(ctx, 0x038000DEU);
				if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038000DEU);
				uint hi = ctx.R13;
				uint lo = hi;
				ctx.R1 = NTRModern.ARM7.Memory.Read32(lo+0U);
				ctx.R2 = NTRModern.ARM7.Memory.Read32(lo+4U);
				ctx.R3 = NTRModern.ARM7.Memory.Read32(lo+8U);
				ctx.R4 = NTRModern.ARM7.Memory.Read32(lo+12U);
				ctx.R5 = NTRModern.ARM7.Memory.Read32(lo+16U);
				ctx.R6 = NTRModern.ARM7.Memory.Read32(lo+20U);
				ctx.R7 = NTRModern.ARM7.Memory.Read32(lo+24U);
				NTRModern.ARM7.Scheduler.Cycles -= SequentialSaving(lo, 7);
				ctx.R13 = hi + 28U;
				uint p = ctx.R13;
				uint a = p;
				ctx.R3 = NTRModern.ARM7.Memory.Read32(a);
				ctx.R13 = p + 4U;
				uint v = ctx.R3;
				NTRModern.ARM7.Scheduler.Cycles += JumpCycles(v, (v & 1) != 0);
				if ((v & ~1U) != saved) {
					// A return target inside 0x038000E0..0x038000E3 raises a jump error; other
					// targets that differ from the caller's go through IndirectJump.
					if ((v & ~1U) - 0x038000E0U < 0x04U) throw Recomp.JumpError("static_1_038000DE", 0x038000E2U, v);
					uint _216 = ctx.R14; Recomp.IndirectJump(ctx, v); TailJump(ctx, _216, saved);
				}
				ctx.WriteCPSR((ctx.CPSR & ~32U) | ((v & 1) << 5), 0xFF);
			}
		}
	}
}
