using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
	public static partial class Funcs {
		public static partial class Original {
			/// <summary>
			/// Rounds the digit record at R0 to R1 digits, rounding exact halves to even. The
			/// record holds a signed 16-bit exponent at +2, a digit count byte at +4 and ASCII
			/// digits from +5. For example, "1235" to 3 digits gives "124", and "1245" to 3 digits
			/// also gives "124".
			/// </summary>
			public static void FUN_0200EF80(RecompContext ctx) {
				Recomp.NoteEntry(0x0200EF80);
				// The entry return address with the Thumb bit cleared. Each exit compares R14
				// against it to tell a plain return from a jump that must be dispatched.
				var return_thumb = ((uint)ctx.R14 & ~1u);
				if (Recomp.HasPendingResume) {
					// Detected indirect return target: pending resume at 0x0200EF86 (FUN_0200EF80+0x6)
					if (Recomp.TakePendingResume(0x0200EF86)) goto L_0x0200EF86;
					// Detected indirect return target: pending resume at 0x0200EF96 (FUN_0200EF80+0x16)
					if (Recomp.TakePendingResume(0x0200EF96)) goto L_0x0200EF96;
					// Detected indirect return target: pending resume at 0x0200EFB2 (FUN_0200EF80+0x32)
					if (Recomp.TakePendingResume(0x0200EFB2)) goto L_0x0200EFB2;
					// Detected indirect return target: pending resume at 0x0200EFBE (FUN_0200EF80+0x3E)
					if (Recomp.TakePendingResume(0x0200EFBE)) goto L_0x0200EFBE;
					// Detected indirect return target: pending resume at 0x0200EFCE (FUN_0200EF80+0x4E)
					if (Recomp.TakePendingResume(0x0200EFCE)) goto L_0x0200EFCE;
					// Detected indirect return target: pending resume at 0x0200EFD2 (FUN_0200EF80+0x52)
					if (Recomp.TakePendingResume(0x0200EFD2)) goto L_0x0200EFD2;
					// Detected indirect return target: pending resume at 0x0200EFDA (FUN_0200EF80+0x5A)
					if (Recomp.TakePendingResume(0x0200EFDA)) goto L_0x0200EFDA;
					// Detected indirect return target: pending resume at 0x0200EFE2 (FUN_0200EF80+0x62)
					if (Recomp.TakePendingResume(0x0200EFE2)) goto L_0x0200EFE2;
					// Detected indirect return target: pending resume at 0x0200EFF6 (FUN_0200EF80+0x76)
					if (Recomp.TakePendingResume(0x0200EFF6)) goto L_0x0200EFF6;
					// Detected indirect return target: pending resume at 0x0200EFFE (FUN_0200EF80+0x7E)
					if (Recomp.TakePendingResume(0x0200EFFE)) goto L_0x0200EFFE;
					// Detected indirect return target: pending resume at 0x0200F002 (FUN_0200EF80+0x82)
					if (Recomp.TakePendingResume(0x0200F002)) goto L_0x0200F002;
					// Detected indirect return target: pending resume at 0x0200F008 (FUN_0200EF80+0x88)
					if (Recomp.TakePendingResume(0x0200F008)) goto L_0x0200F008;
					// Detected indirect return target: pending resume at 0x0200F00C (FUN_0200EF80+0x8C)
					if (Recomp.TakePendingResume(0x0200F00C)) goto L_0x0200F00C;
					// Detected indirect return target: pending resume at 0x0200F024 (FUN_0200EF80+0xA4)
					if (Recomp.TakePendingResume(0x0200F024)) goto L_0x0200F024;
					// Detected indirect return target: pending resume at 0x0200F02A (FUN_0200EF80+0xAA)
					if (Recomp.TakePendingResume(0x0200F02A)) goto L_0x0200F02A;
				}
				/* push {r3, r4, r5, r6} */
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EF80, 3, true);
				Recomp.NoteBlock(ctx, 0x0200EF80);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200EF80);
				// R3-R6 are saved at SP-16 in ascending order and restored by every pop below. R0
				// is preserved, but R1 and R2 come back altered.
				var push_values_0 = (uint)ctx.R13;
				var push_address_0 = (uint)(push_values_0 - 16);
				Memory.Write32(push_address_0, ctx.R3);
				Memory.Write32(push_address_0 + 4, ctx.R4);
				Memory.Write32(push_address_0 + 8, ctx.R5);
				Memory.Write32(push_address_0 + 12, ctx.R6);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(push_address_0, 4, true);
				ctx.R13 = (uint)(push_values_0 - 16u);
				/* cmp r1, 0x0 */
				{ uint a = ctx.R1; uint b = 0; uint result = a - b; ctx.N = (int)result < 0; ctx.C = a >= b; var v = (a ^ b) & (a ^ result); ctx.V = (int)v < 0; }
				/* bge _0200EF96 */
				if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EF96, true); goto L_0x0200EF96; }
				// Zero result: exponent 0, count 1, digit '0'. It is reached for a negative R1 and
				// when rounding leaves no nonzero digit.
				L_0x0200EF86:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200EF80, 8, true);
				Recomp.NoteBlock(ctx, 0x0200EF86);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200EF86);
				/* mov r1, 0x0 */
				ctx.R1 = 0u;
				/* strh r1, [r0, 0x2] */
				Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
				/* mov r1, 0x1 */
				ctx.R1 = 1u;
				/* strb r1, [r0, 0x4] */
				Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
				/* mov r1, 0x30 */
				{ uint value = 48u; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R1 = value; }
				/* strb r1, [r0, 0x5] */
				Memory.Write8(ctx.R0 + 5, (byte)ctx.R1);
				/* pop {r3, r4, r5, r6} */
				var values_1 = ctx.R13;
				var address_1 = values_1;
				ctx.R3 = Memory.Read32(address_1);
				ctx.R4 = Memory.Read32(address_1 + 4);
				ctx.R5 = Memory.Read32(address_1 + 8);
				ctx.R6 = Memory.Read32(address_1 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(address_1, 4, false);
				ctx.R13 = values_1 + 16;
				/* bx r14 */
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (((uint)(ctx.R14) & 1u) != 0));
				// A target inside this routine resumes at its label. An unlabeled address in
				// 0x0200EF82..0x0200F02D throws, and anything else leaves through
				// IndirectJump/TailJump.
				if (((uint)(ctx.R14) & 0xFFFFFFFEu) != return_thumb) {
				if ((ctx.R14 & ~1u) == 0x0200EF86) goto L_0x0200EF86;
				if ((ctx.R14 & ~1u) == 0x0200EF96) goto L_0x0200EF96;
				if ((ctx.R14 & ~1u) == 0x0200EFB2) goto L_0x0200EFB2;
				if ((ctx.R14 & ~1u) == 0x0200EFBE) goto L_0x0200EFBE;
				if ((ctx.R14 & ~1u) == 0x0200EFCE) goto L_0x0200EFCE;
				if ((ctx.R14 & ~1u) == 0x0200EFD2) goto L_0x0200EFD2;
				if ((ctx.R14 & ~1u) == 0x0200EFDA) goto L_0x0200EFDA;
				if ((ctx.R14 & ~1u) == 0x0200EFE2) goto L_0x0200EFE2;
				if ((ctx.R14 & ~1u) == 0x0200EFF6) goto L_0x0200EFF6;
				if ((ctx.R14 & ~1u) == 0x0200EFFE) goto L_0x0200EFFE;
				if ((ctx.R14 & ~1u) == 0x0200F002) goto L_0x0200F002;
				if ((ctx.R14 & ~1u) == 0x0200F008) goto L_0x0200F008;
				if ((ctx.R14 & ~1u) == 0x0200F00C) goto L_0x0200F00C;
				if ((ctx.R14 & ~1u) == 0x0200F024) goto L_0x0200F024;
				if ((ctx.R14 & ~1u) == 0x0200F02A) goto L_0x0200F02A;
				if ((((uint)(ctx.R14) & 0xFFFFFFFEu) - 0x0200EF82u) < 172u) { throw Recomp.JumpError("FUN_0200EF80", 0x0200EF94, ctx.R14); }
				var recomp_return_target = (uint)ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, recomp_return_target, return_thumb);
				}
				// Bit 5 (T) of CPSR takes bit 0 of R14, so a return to a Thumb caller stays in
				// Thumb state, as bx does.
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (((uint)(ctx.R14) >> 0 & 1) << 5), 255);
				return;
				// A signed R1 at or above the stored count means nothing is dropped, and the
				// record is left as is.
				L_0x0200EF96:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EF80, 3, true);
				/* ldrb r2, [r0, 0x4] */
				ctx.R2 = Memory.Read8(ctx.R0 + 4);
				/* cmp r1, r2 */
				{ uint a = ctx.R1; uint b = ctx.R2; uint result = a - b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; var v = (a ^ b) & (a ^ result); ctx.V = (int)v < 0; }
				/* bge _0200F02A */
				if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F02A, true); goto L_0x0200F02A; }
				// R3 ends at the first dropped digit, R5+R1. The +1/-1 pair cancels out.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EF80, 2, true) + CPUTiming.FetchCycles(0x0200EFA0, 8, true);
				/* add r5, r0, 0x5 */
				ctx.R5 = ctx.R0 + 5u;
				/* add r3, r5, r1 */
				ctx.R3 = ctx.R5 + ctx.R1;
				/* add r3, 0x1 */
				ctx.R3 = ctx.R3 + 1u;
				/* sub r3, 0x1 */
				ctx.R3 = ctx.R3 - 1u;
				/* ldrb r4, [r3] */
				ctx.R4 = Memory.Read8(ctx.R3);
				/* sub r4, 0x30 */
				ctx.R4 = ctx.R4 - 48u;
				/* lsl r4, r4, 0x18 */
				ctx.R4 = ctx.R4 << 24;
				/* lsr r4, r4, 0x18 */
				ctx.R4 = ctx.R4 >> 24;
				/* cmp r4, 0x5 */
				{ uint result = ctx.R4 - 5u; ctx.Z = result == 0; }
				/* bne _0200EFD2 */
				if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFD2, true); goto L_0x0200EFD2; }
				// The dropped digit is exactly 5. Scan back from the last stored digit toward R3
				// for any nonzero digit after it.
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFA0, 1, true);
				/* add r4, r5, r2 */
				ctx.R4 = ctx.R5 + ctx.R2;
				L_0x0200EFB2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFA0, 3, true);
				Recomp.NoteBlock(ctx, 0x0200EFB2);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200EFB2);
				/* sub r4, 0x1 */
				ctx.R4 = ctx.R4 - 1u;
				/* cmp r4, r3 */
				{ uint a = ctx.R4; uint b = ctx.R3; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; }
				/* bls _0200EFBE */
				if (!ctx.C || ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFBE, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFA0, 3, true);
					/* ldrb r2, [r4] */
					ctx.R2 = Memory.Read8(ctx.R4);
					/* cmp r2, 0x30 */
					{ uint result = ctx.R2 - 48u; ctx.Z = result == 0; }
					/* beq _0200EFB2 */
					if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFB2, true); goto L_0x0200EFB2; }
				}
				// R4 reaching R3 means only zeros follow the 5, so it is an exact half. Round
				// toward the even kept digit.
				L_0x0200EFBE:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFA0, 1, true) + CPUTiming.FetchCycles(0x0200EFC0, 1, true);
				/* cmp r4, r3 */
				{ uint result = ctx.R4 - ctx.R3; ctx.Z = result == 0; }
				/* bne _0200EFCE */
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFCE, true);
				} else {
					// The carry is the low bit of the last kept character. Because '0' is 48, this
					// equals the digit's parity: '3' (51) gives 1, '4' (52) gives 0.
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 6, true);
					/* sub r2, r3, 0x1 */
					ctx.R2 = ctx.R3 - 1u;
					/* ldrb r4, [r2] */
					ctx.R4 = Memory.Read8(ctx.R2);
					/* mov r2, 0x1 */
					ctx.R2 = 1u;
					/* mov r6, r4 */
					ctx.R6 = ctx.R4;
					/* and r6, r2 */
					ctx.R6 = ctx.R6 & ctx.R2;
					/* b _0200EFDA */
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFDA, true);
					goto L_0x0200EFDA;
				}
				// A nonzero digit after the 5 puts the value above half, so it always rounds up.
				L_0x0200EFCE:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 2, true);
				/* mov r6, 0x1 */
				ctx.R6 = 1u;
				/* b _0200EFDA */
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFDA, true);
				goto L_0x0200EFDA;
				// For a dropped digit other than 5, the carry is 1 only when it is above 5.
				L_0x0200EFD2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 3, true);
				/* mov r6, 0x1 */
				ctx.R6 = 1u;
				/* cmp r4, 0x5 */
				{ uint a = ctx.R4; uint b = 5; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; }
				/* bhi _0200EFDA */
				if (ctx.C && !ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFDA, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 1, true);
					/* mov r6, 0x0 */
					ctx.R6 = 0u;
				}
				// R6 is now the carry into the last kept digit. With R1 zero there is no kept
				// digit, and the carry alone decides.
				L_0x0200EFDA:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 2, true);
				/* cmp r1, 0x0 */
				{ uint result = ctx.R1; ctx.Z = result == 0; }
				/* beq _0200F00C */
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F00C, true); goto L_0x0200F00C; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFC0, 1, true) + CPUTiming.FetchCycles(0x0200EFE0, 1, true);
				/* mov r4, 0x0 */
				ctx.R4 = 0u;
				/* mov r5, 0x1 */
				ctx.R5 = 1u;
				// Walks kept digits right to left with the carry in R6. R4 and R5 hold the
				// constants 0 and 1 for resetting it.
				L_0x0200EFE2:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFE0, 9, true);
				Recomp.NoteBlock(ctx, 0x0200EFE2);
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200EFE2);
				/* sub r3, 0x1 */
				ctx.R3 = ctx.R3 - 1u;
				/* ldrb r2, [r3] */
				ctx.R2 = Memory.Read8(ctx.R3);
				/* sub r2, 0x30 */
				ctx.R2 = ctx.R2 - 48u;
				/* add r2, r2, r6 */
				ctx.R2 = ctx.R2 + ctx.R6;
				/* lsl r2, r2, 0x18 */
				ctx.R2 = ctx.R2 << 24;
				/* lsr r2, r2, 0x18 */
				ctx.R2 = ctx.R2 >> 24;
				/* mov r6, r5 */
				ctx.R6 = ctx.R5;
				/* cmp r2, 0x9 */
				{ uint a = ctx.R2; uint b = 9; uint result = a - b; ctx.Z = result == 0; ctx.C = a >= b; }
				/* bhi _0200EFF6 */
				if (ctx.C && !ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFF6, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFE0, 1, true);
					/* mov r6, r4 */
					ctx.R6 = ctx.R4;
				}
				// A digit that became 10 keeps the carry. A digit that is 0 with no carry is a
				// trailing zero. In both cases it is dropped by shrinking R1.
				L_0x0200EFF6:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFE0, 2, true);
				/* cmp r6, 0x0 */
				{ uint result = ctx.R6; ctx.Z = result == 0; }
				/* bne _0200EFFE */
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFFE, true);
				} else {
					Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFE0, 2, true);
					/* cmp r2, 0x0 */
					{ uint result = ctx.R2; ctx.Z = result == 0; }
					/* bne _0200F002 */
					if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F002, true); goto L_0x0200F002; }
				}
				// For example, "1204" to 3 digits drops the '0' and stops at '2', giving "12" with
				// count 2.
				L_0x0200EFFE:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200EFE0, 1, true) + CPUTiming.FetchCycles(0x0200F000, 1, true);
				/* sub r1, 0x1 */
				ctx.R1 = ctx.R1 - 1u;
				/* b _0200F008 */
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F008, true);
				goto L_0x0200F008;
				// The first nonzero digit without carry-out is written back, and the walk ends.
				// Digits to its left are unchanged.
				L_0x0200F002:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200F000, 3, true);
				/* add r2, 0x30 */
				ctx.R2 = ctx.R2 + 48u;
				/* strb r2, [r3] */
				Memory.Write8(ctx.R3, (byte)ctx.R2);
				/* b _0200F00C */
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F00C, true);
				goto L_0x0200F00C;
				L_0x0200F008:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200F000, 2, true);
				/* cmp r1, 0x0 */
				{ uint result = ctx.R1; ctx.Z = result == 0; }
				/* bne _0200EFE2 */
				if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EFE2, true); goto L_0x0200EFE2; }
				// A carry still pending means every kept digit was 9, or R1 was 0 and rounded up.
				// The value becomes "1" one exponent higher. For example, "996" to 2 digits gives
				// "1" with exponent +1.
				L_0x0200F00C:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200F000, 2, true);
				/* cmp r6, 0x0 */
				{ uint result = ctx.R6; ctx.Z = result == 0; }
				/* beq _0200F024 */
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200F024, true); goto L_0x0200F024; }
				// The exponent is stored back through a 16-bit write, so 32767 plus one is read
				// next time as -32768.
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200F000, 8, true) + CPUTiming.FetchCycles(0x0200F020, 2, true);
				/* mov r1, 0x2 */
				ctx.R1 = 2u;
				/* ldrsh r1, [r0, r1] */
				ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
				/* add r1, r1, 0x1 */
				var add_rd = ctx.R1 + 1;
				ctx.C = add_rd < ctx.R1;
				var add_overflow = (ctx.R1 ^ add_rd) & (1 ^ add_rd);
				ctx.V = (int)add_overflow < 0;
				ctx.R1 = add_rd;
				/* strh r1, [r0, 0x2] */
				Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
				/* mov r1, 0x1 */
				ctx.R1 = 1u;
				/* strb r1, [r0, 0x4] */
				Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
				/* mov r1, 0x31 */
				{ uint value = 49u; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R1 = value; }
				/* strb r1, [r0, 0x5] */
				Memory.Write8(ctx.R0 + 5, (byte)ctx.R1);
				/* pop {r3, r4, r5, r6} */
				var values_2 = ctx.R13;
				var address_2 = values_2;
				ctx.R3 = Memory.Read32(address_2);
				ctx.R4 = Memory.Read32(address_2 + 4);
				ctx.R5 = Memory.Read32(address_2 + 8);
				ctx.R6 = Memory.Read32(address_2 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 4, false);
				ctx.R13 = values_2 + 16;
				/* bx r14 */
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (((uint)(ctx.R14) & 1u) != 0));
				if (((uint)(ctx.R14) & 0xFFFFFFFEu) != return_thumb) {
				if ((ctx.R14 & ~1u) == 0x0200EF86) goto L_0x0200EF86;
				if ((ctx.R14 & ~1u) == 0x0200EF96) goto L_0x0200EF96;
				if ((ctx.R14 & ~1u) == 0x0200EFB2) goto L_0x0200EFB2;
				if ((ctx.R14 & ~1u) == 0x0200EFBE) goto L_0x0200EFBE;
				if ((ctx.R14 & ~1u) == 0x0200EFCE) goto L_0x0200EFCE;
				if ((ctx.R14 & ~1u) == 0x0200EFD2) goto L_0x0200EFD2;
				if ((ctx.R14 & ~1u) == 0x0200EFDA) goto L_0x0200EFDA;
				if ((ctx.R14 & ~1u) == 0x0200EFE2) goto L_0x0200EFE2;
				if ((ctx.R14 & ~1u) == 0x0200EFF6) goto L_0x0200EFF6;
				if ((ctx.R14 & ~1u) == 0x0200EFFE) goto L_0x0200EFFE;
				if ((ctx.R14 & ~1u) == 0x0200F002) goto L_0x0200F002;
				if ((ctx.R14 & ~1u) == 0x0200F008) goto L_0x0200F008;
				if ((ctx.R14 & ~1u) == 0x0200F00C) goto L_0x0200F00C;
				if ((ctx.R14 & ~1u) == 0x0200F024) goto L_0x0200F024;
				if ((ctx.R14 & ~1u) == 0x0200F02A) goto L_0x0200F02A;
				if ((((uint)(ctx.R14) & 0xFFFFFFFEu) - 0x0200EF82u) < 172u) { throw Recomp.JumpError("FUN_0200EF80", 0x0200F022, ctx.R14); }
				var recomp_return_target = (uint)ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, recomp_return_target, return_thumb);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (((uint)(ctx.R14) >> 0 & 1) << 5), 255);
				return;
				// R1 at zero here means every kept digit was trimmed as zero, so the result is
				// zero.
				L_0x0200F024:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200F020, 2, true);
				/* cmp r1, 0x0 */
				{ uint a = ctx.R1; uint b = 0; uint result = a - b; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; var v = (a ^ b) & (a ^ result); ctx.V = (int)v < 0; }
				/* beq _0200EF86 */
				if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0200EF86, true); goto L_0x0200EF86; }
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200F020, 1, true);
				/* strb r1, [r0, 0x4] */
				Memory.Write8(ctx.R0 + 4, (byte)ctx.R1);
				// Shared exit for an unchanged record and a shortened count. Bytes past the new
				// count are not cleared.
				L_0x0200F02A:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200F020, 2, true);
				/* pop {r3, r4, r5, r6} */
				var values_3 = ctx.R13;
				var address_3 = values_3;
				ctx.R3 = Memory.Read32(address_3);
				ctx.R4 = Memory.Read32(address_3 + 4);
				ctx.R5 = Memory.Read32(address_3 + 8);
				ctx.R6 = Memory.Read32(address_3 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(address_3, 4, false);
				ctx.R13 = values_3 + 16;
				/* bx r14 */
				Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (((uint)(ctx.R14) & 1u) != 0));
				if (((uint)(ctx.R14) & 0xFFFFFFFEu) != return_thumb) {
				if ((ctx.R14 & ~1u) == 0x0200EF86) goto L_0x0200EF86;
				if ((ctx.R14 & ~1u) == 0x0200EF96) goto L_0x0200EF96;
				if ((ctx.R14 & ~1u) == 0x0200EFB2) goto L_0x0200EFB2;
				if ((ctx.R14 & ~1u) == 0x0200EFBE) goto L_0x0200EFBE;
				if ((ctx.R14 & ~1u) == 0x0200EFCE) goto L_0x0200EFCE;
				if ((ctx.R14 & ~1u) == 0x0200EFD2) goto L_0x0200EFD2;
				if ((ctx.R14 & ~1u) == 0x0200EFDA) goto L_0x0200EFDA;
				if ((ctx.R14 & ~1u) == 0x0200EFE2) goto L_0x0200EFE2;
				if ((ctx.R14 & ~1u) == 0x0200EFF6) goto L_0x0200EFF6;
				if ((ctx.R14 & ~1u) == 0x0200EFFE) goto L_0x0200EFFE;
				if ((ctx.R14 & ~1u) == 0x0200F002) goto L_0x0200F002;
				if ((ctx.R14 & ~1u) == 0x0200F008) goto L_0x0200F008;
				if ((ctx.R14 & ~1u) == 0x0200F00C) goto L_0x0200F00C;
				if ((ctx.R14 & ~1u) == 0x0200F024) goto L_0x0200F024;
				if ((ctx.R14 & ~1u) == 0x0200F02A) goto L_0x0200F02A;
				if ((((uint)(ctx.R14) & 0xFFFFFFFEu) - 0x0200EF82u) < 172u) { throw Recomp.JumpError("FUN_0200EF80", 0x0200F02C, ctx.R14); }
				var recomp_return_target = (uint)ctx.R14;
				Recomp.IndirectJump(ctx, ctx.R14);
				Recomp.TailJump(ctx, recomp_return_target, return_thumb);
				}
				ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (((uint)(ctx.R14) >> 0 & 1) << 5), 255);
				return;
			}
		}
	}
}
