/*
 * Carries out three ARM Thumb routines on a RecompContext register set and emulated Memory,
 * charging cycles to Scheduler as it goes. FUN_0202C298 reads a two-bit mode from the halfword at
 * r0+96. By mode, it calls FUN_0202C2FC, stores r1 at r0+124, or also rewrites bit 2 of that
 * halfword and stores FUN_0202C328's result, shifted left 12, at r0+100. FUN_0202C2FC skips its
 * call to FUN_02022D44 when r3 is zero and the arguments match the pair kept at +36/+40.
 * FUN_0202C328 reads two byte tables reached from the word at +24.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Takes an object in r0, a passed-through r1 and a flag in r2. The low two bits of the
		/// halfword at r0+96 pick the path: 0 returns at once, 1 and 3 call FUN_0202C2FC with the
		/// word at r0+108 and zero r2/r3, and 2 stores r1 at r0+124. r5 and r6 keep the entry r0
		/// and r2 across the calls.
		/// </summary>
		public static void FUN_0202C298(RecompContext ctx)
		{
			/* Push {r4, r5, r6, lr} */
			uint saved_tb_state = ctx.R14 & 0xFFFFFFFEu;
			// saved_tb_state is the caller's return address with the Thumb bit cleared. Each exit
			// compares the popped LR against it to tell a plain return from a jump elsewhere.
			NoteEntry(33735320u);
/* Block head: 0x0202c298 */
			if (HasPendingResume) {
				// While a resume is pending, the pending address is matched against the
				// call-return and branch labels here, and control jumps straight there, skipping
				// the prologue and cycle charge. The decimal constants equal the hex labels, e.g.
				// 33735348 is 0x0202c2b4.
				if (TakePendingResume(33735348u))
					goto l0202c2b4;
				if (TakePendingResume(33735360u))
					goto l0202c2c0;
				if (TakePendingResume(33735366u))
					goto l0202c2c6;
				if (TakePendingResume(33735398u))
					goto l0202c2e6;
				if (TakePendingResume(33735404u))
					goto l0202c2ec;
				if (TakePendingResume(33735408u))
					goto l0202c2f0;
				if (TakePendingResume(33735418u))
					goto l0202c2fa;
			}
			// Charges the block's fetch cost first. Once the total reaches NextEvent, HandleEvents
			// runs before the block changes any register or memory.
			Scheduler.Cycles += CPUTiming.FetchCycles(33735296u, 4, true) + CPUTiming.FetchCycles(33735328u, 5, true);
			NoteBlock(ctx, 33735320u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 33735320u);
			}
			// Stores r4, r5, r6 and LR below SP, lowest register first, then lowers SP by 16. Each
			// exit reads this layout back at offsets 0, 4, 8 and 12.
			Memory.Write32(ctx.R13 -16u, ctx.R4);Memory.Write32(ctx.R13 -12u, ctx.R5);Memory.Write32(ctx.R13 -8u, ctx.R6);Memory.Write32(ctx.R13 -4u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16u, 4, true);
			ctx.R13 -=16u;
			/* Mov r5, r0 */
			ctx.R5=(uint)(ctx.R0);
			/* Add r0, r0, #96 */
			ctx.R0=(uint)(ctx.R0 + 96u);
			/* Ldrh r0, [r0] */
			ctx.R0=(uint)(Loads.Halfword(ctx.R0));
			/* Mov r6, r2 */
			ctx.R6=(uint)(ctx.R2);
			/* Lsl r0, r0, #30 */
			ctx.R0=(uint)(ctx.R0 << 30);
			/* Lsr r0, r0, #30 */
			ctx.R0=(uint)(ctx.R0 >> 30);
			/* Cmp r0, #1 */
			var tmp24_2 = ctx.R0;
			// The Lsl 30/Lsr 30 pair leaves only bits 0-1 of the halfword, so r0 is 0-3. For
			// example, 0x0006 gives 2 and takes the second Beq to l0202c2ec.
			var tmp25_3 = 1u;
			var tmp26_4 = tmp24_2 - tmp25_3;
			ctx.Z = tmp26_4==0;
			ctx.C = (uint)(1u) <= (uint)(tmp24_2);
			ctx.V = ((int)tmp24_2>=0) != ((int)tmp25_3>=0) && ((int)tmp24_2>=0) != ((int)tmp26_4>=0);
			/* Beq 0x0202c2b4 */
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735348u, true);
				goto l0202c2b4;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735328u, 2, true);
			/* Cmp r0, #2 */
			var tmp42_5 = ctx.R0;
			var tmp43_6 = 2u;
			var tmp44_7 = tmp42_5 - tmp43_6;
			ctx.N = (int)(tmp44_7) < 0;
			ctx.Z = tmp44_7==0;
			ctx.C = (uint)(2u) <= (uint)(tmp42_5);
			ctx.V = ((int)tmp42_5>=0) != ((int)tmp43_6>=0) && ((int)tmp42_5>=0) != ((int)tmp44_7>=0);
			/* Beq 0x0202c2ec */
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735404u, true);
				goto l0202c2ec;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735328u, 2, true);
			/* Cmp r0, #3 */
			var tmp62_8 = ctx.R0;
			var tmp63_9 = 3u;
			var tmp64_10 = tmp62_8 - tmp63_9;
			ctx.N = (int)(tmp64_10) < 0;
			ctx.Z = tmp64_10==0;
			ctx.C = (uint)(3u) <= (uint)(tmp62_8);
			ctx.V = ((int)tmp62_8>=0) != ((int)tmp63_9>=0) && ((int)tmp62_8>=0) != ((int)tmp64_10>=0);
			/* Beq 0x0202c2f0 */
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735408u, true);
				goto l0202c2f0;
			}
			// Only mode 0 reaches here; nothing is changed before returning.
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735328u, 1, true);
			/* Pop {r4, r5, r6, lr} */
			var tmp80_11 = ctx.R13;
			var tmp81_12 = tmp80_11;
			ctx.R4=(uint)Memory.Read32(tmp81_12);ctx.R5=(uint)Memory.Read32(tmp81_12+4u);ctx.R6=(uint)Memory.Read32(tmp81_12+8u);var tmp82_13 = (uint)Memory.Read32(tmp81_12+12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp81_12, 4, false);
			ctx.R13 = tmp80_11 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp82_13, (tmp82_13 & 1u) != 0u);
			// A popped LR that differs from the entry LR is handled as a jump. Known labels here
			// are re-entered; any other address from 33735322 up to 33735322 + 98 = 33735420, the
			// next function's entry, raises JumpError. Anything else goes through IndirectJump,
			// then TailJump with the current LR.
			if ((tmp82_13 & 4294967294u) != saved_tb_state) {
				var tmp83_13 = tmp82_13 & 4294967294u;
				if (tmp83_13 == 33735348) { goto l0202c2b4; }
				if (tmp83_13 == 33735366) { goto l0202c2c6; }
				if (tmp83_13 == 33735404) { goto l0202c2ec; }
				if (tmp83_13 == 33735408) { goto l0202c2f0; }
				if ((tmp82_13 & 4294967294u) - 33735322u < 98u) throw Recomp.JumpError("FUN_0202C298", 33735346u, tmp82_13);
				uint tmp84_13 = ctx.R14;
				IndirectJump(ctx, tmp82_13);
				TailJump(ctx, tmp84_13, saved_tb_state);
			}
			// Bit 5 (T) of CPSR is rebuilt from bit 0 of the popped return address, leaving the
			// other low bits as they are.
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp82_13 & 1u) << 5), 0xFF);
			return;
			// Mode 1: r0 gets the word at object+108, r1 passes through untouched, r2 and r3 are
			// zero, and r4 starts at 0 so the flag written below defaults to clear.
			l0202c2b4:
			/* Ldr r0, [r5, #108] */
			Scheduler.Cycles += CPUTiming.FetchCycles(33735328u, 6, true);
			ctx.R0=(uint)(Loads.Word(ctx.R5 + 108u));
			/* Mov r2, #0 */
			ctx.R2=(uint)(0);
			/* Mov r3, #0 */
			ctx.R3=(uint)(0);
			/* Mov r4, #0 */
			var tmp93_14 = 0u;
			ctx.N = (int)tmp93_14 < 0;
			ctx.Z = tmp93_14 == 0u;
			ctx.R4 = tmp93_14;
			Scheduler.Cycles += CPUTiming.JumpCycles(33735420u, true);
			/* Bl 0x0202c2fc */
			ctx.R14=(uint)(33735361u|1);
			PushActiveCall(33735360u);
			Funcs.FUN_0202C2FC(ctx);
			PopActiveCall();
			// If an unwind is in progress and this call site is not where it resumes, the function
			// returns here without popping its saved registers.
			if (IsUnwinding && !TryResumeAt(33735360u)) return;
			l0202c2c0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33735360u, 2, true);
			// r6 still holds the entry r2, so r4 becomes 1 only when that was nonzero.
			var tmp108_15 = ctx.R6;
			ctx.Z = tmp108_15==0;
			/* Beq 0x0202c2c6 */
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735366u, true);
			} else {
			Scheduler.Cycles += CPUTiming.FetchCycles(33735360u, 1, true);
			/* Mov r4, #1 */
			ctx.R4=(uint)(1);
			}
			l0202c2c6:
			/* Mov r0, r5 */
			Scheduler.Cycles += CPUTiming.FetchCycles(33735360u, 13, true) + CPUTiming.FetchCycles(33735392u, 3, true);
			// Rebuilds the halfword at object+96 with bit 2 replaced by bit 0 of r4. Bic clears
			// value 4, Lsl 16/Lsr 16 keeps r4's low halfword, and Lsl 31/Lsr 29 moves bit 0 to bit
			// 2: r4 = 1 gives 0x80000000, then 4. The mode bits 0-1 are kept, and only the low 16
			// bits of r1 are stored.
			ctx.R0=(uint)(ctx.R5);
			/* Add r0, r0, #96 */
			ctx.R0=(uint)(ctx.R0 + 96u);
			/* Ldrh r0, [r0] */
			ctx.R0=(uint)(Loads.Halfword(ctx.R0));
			/* Mov r1, #4 */
			ctx.R1=(uint)(4);
			/* Bic r0, r1 */
			ctx.R0=(uint)(ctx.R0 & ~ctx.R1);
			/* Lsl r1, r4, #16 */
			ctx.R1=(uint)(ctx.R4 << 16);
			/* Lsr r1, r1, #16 */
			ctx.R1=(uint)(ctx.R1 >> 16);
			/* Lsl r1, r1, #31 */
			ctx.R1=(uint)(ctx.R1 << 31);
			/* Lsr r1, r1, #29 */
			ctx.R1=(uint)(ctx.R1 >> 29);
			/* Orr r1, r0 */
			ctx.R1=(uint)(ctx.R1 | ctx.R0);
			/* Mov r0, r5 */
			ctx.R0=(uint)(ctx.R5);
			/* Add r0, r0, #96 */
			var tmp131_16 = ctx.R0;
			var tmp132_17 = 96u;
			var tmp133_18 = tmp131_16 + tmp132_17;
			ctx.N = (int)(tmp133_18) < 0;
			ctx.Z = tmp133_18==0;
			ctx.C = (uint)(tmp133_18) < (uint)(tmp131_16);
			ctx.V = ((int)tmp131_16>=0) == ((int)tmp132_17>=0) && ((int)tmp131_16>=0) != ((int)tmp133_18>=0);
			ctx.R0 = tmp133_18;
			/* Strh r1, [r0] */
			Memory.Write16(ctx.R0,(ushort)(ctx.R1));
			/* Ldr r0, [r5, #108] */
			ctx.R0=(uint)(Loads.Word(ctx.R5 + 108u));
			/* Bl 0x0202c328 */
			Scheduler.Cycles += CPUTiming.JumpCycles(33735464u, true);
			ctx.R14=(uint)(33735399u|1);
			PushActiveCall(33735398u);
			Funcs.FUN_0202C328(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33735398u)) return;
			l0202c2e6:
			/* Lsl r0, r0, #12 */
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735392u, 3, true);
			// r0 is the value left by FUN_0202C328. Shifted left 12, it is stored at object+100,
			// so 3 becomes 0x3000; C takes bit 20, the last bit shifted out.
			var tmp215_19 = ctx.R0 << 12;
			ctx.N = (int)(tmp215_19) < 0;
			ctx.Z = tmp215_19==0;
			ctx.C = ((uint)ctx.R0 & 1048576u)>0;
			ctx.R0 = tmp215_19;
			/* Str r0, [r5, #100] */
			Memory.Write32(ctx.R5 + 100u,ctx.R0);
			var tmp223_20 = ctx.R13;
			var tmp224_21 = tmp223_20;
			ctx.R4=(uint)Memory.Read32(tmp224_21);ctx.R5=(uint)Memory.Read32(tmp224_21+4u);ctx.R6=(uint)Memory.Read32(tmp224_21+8u);var tmp225_22 = (uint)Memory.Read32(tmp224_21+12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp224_21, 4, false);
			ctx.R13 = tmp223_20 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp225_22, (tmp225_22 & 1u) != 0u);
			// Same return check as the mode 0 exit; only the location reported by JumpError
			// differs.
			if ((tmp225_22 & 4294967294u) != saved_tb_state) {
				var tmp226_22 = tmp225_22 & 4294967294u;
				if (tmp226_22 == 33735348) { goto l0202c2b4; }
				if (tmp226_22 == 33735366) { goto l0202c2c6; }
				if (tmp226_22 == 33735404) { goto l0202c2ec; }
				if (tmp226_22 == 33735408) { goto l0202c2f0; }
				if ((tmp225_22 & 4294967294u) - 33735322u < 98u) throw Recomp.JumpError("FUN_0202C298", 33735402u, tmp225_22);
				uint tmp227_22 = ctx.R14;
				IndirectJump(ctx, tmp225_22);
				TailJump(ctx, tmp227_22, saved_tb_state);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp225_22 & 1u) << 5), 0xFF);
			return;
			l0202c2ec:
			/* Str r1, [r5, #124] */
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735392u, 2, true);
			// Mode 2: the caller's r1 is stored at object+124 with no call made.
			Memory.Write32(ctx.R5 + 124u,ctx.R1);
			var tmp233_23 = ctx.R13;
			var tmp234_24 = tmp233_23;
			ctx.R4=(uint)Memory.Read32(tmp234_24);ctx.R5=(uint)Memory.Read32(tmp234_24+4u);ctx.R6=(uint)Memory.Read32(tmp234_24+8u);var tmp235_25 = (uint)Memory.Read32(tmp234_24+12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp234_24, 4, false);
			ctx.R13 = tmp233_23 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp235_25, (tmp235_25 & 1u) != 0u);
			if ((tmp235_25 & 4294967294u) != saved_tb_state) {
				var tmp236_25 = tmp235_25 & 4294967294u;
				if (tmp236_25 == 33735348) { goto l0202c2b4; }
				if (tmp236_25 == 33735366) { goto l0202c2c6; }
				if (tmp236_25 == 33735404) { goto l0202c2ec; }
				if (tmp236_25 == 33735408) { goto l0202c2f0; }
				if ((tmp235_25 & 4294967294u) - 33735322u < 98u) throw Recomp.JumpError("FUN_0202C298", 33735406u, tmp235_25);
				uint tmp237_25 = ctx.R14;
				IndirectJump(ctx, tmp235_25);
				TailJump(ctx, tmp237_25, saved_tb_state);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp235_25 & 1u) << 5), 0xFF);
			return;
			l0202c2f0:
			/* Ldr r0, [r5, #108] */
			Scheduler.Cycles += CPUTiming.FetchCycles(33735392u, 5, true);
			// Mode 3 makes the same call as mode 1, but r4 is not set. The halfword at +96 and the
			// word at +100 are left alone, and the function returns right after FUN_0202C2FC.
			ctx.R0=(uint)(Loads.Word(ctx.R5 + 108u));
			/* Mov r2, #0 */
			ctx.R2=(uint)(0);
			/* Mov r3, #0 */
			var tmp243_26 = 0u;
			ctx.N = (int)tmp243_26 < 0;
			ctx.Z = tmp243_26 == 0u;
			ctx.R3 = tmp243_26;
			Scheduler.Cycles += CPUTiming.JumpCycles(33735420u, true);
			/* Bl 0x0202c2fc */
			ctx.R14=(uint)(33735419u|1);
			PushActiveCall(33735418u);
			Funcs.FUN_0202C2FC(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33735418u)) return;
			l0202c2fa:
			/* Pop {r4, r5, r6, lr} */
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735392u, 1, true);
			var tmp257_27 = ctx.R13;
			var tmp258_28 = tmp257_27;
			ctx.R4=(uint)Memory.Read32(tmp258_28);ctx.R5=(uint)Memory.Read32(tmp258_28+4u);ctx.R6=(uint)Memory.Read32(tmp258_28+8u);var tmp259_29 = (uint)Memory.Read32(tmp258_28+12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp258_28, 4, false);
			ctx.R13 = tmp257_27 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp259_29, (tmp259_29 & 1u) != 0u);
			if ((tmp259_29 & 4294967294u) != saved_tb_state) {
				var tmp260_29 = tmp259_29 & 4294967294u;
				if (tmp260_29 == 33735348) { goto l0202c2b4; }
				if (tmp260_29 == 33735366) { goto l0202c2c6; }
				if (tmp260_29 == 33735404) { goto l0202c2ec; }
				if (tmp260_29 == 33735408) { goto l0202c2f0; }
				if ((tmp259_29 & 4294967294u) - 33735322u < 98u) throw Recomp.JumpError("FUN_0202C298", 33735418u, tmp259_29);
				var tmp261_29 = ctx.R14;
				IndirectJump(ctx, tmp259_29);
				TailJump(ctx, tmp261_29, saved_tb_state);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp259_29 & 1u) << 5), 0xFF);
			}
		
		/// <summary>
		/// Caches the last (r1, r2) pair in the words at r0+36 and r0+40 and calls FUN_02022D44
		/// only when the pair changes or r3 is nonzero. For example, with +36 = 5 and +40 = 7, a
		/// call with r1 = 5, r2 = 7 and r3 = 0 skips FUN_02022D44.
		/// </summary>
		public static void FUN_0202C2FC(RecompContext ctx)
		{
			/* Push {r4, r5, r6, lr} */
			uint saved_tb_state = ctx.R14 & 0xFFFFFFFEu;
			NoteEntry(33735420u);
/* Block head: 0x0202c2fc */
			if (HasPendingResume) {
				if (TakePendingResume(33735444u))
					goto l0202c314;
				if (TakePendingResume(33735460u))
					goto l0202c324;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735392u, 2, true) + CPUTiming.FetchCycles(33735424u, 4, true);
			NoteBlock(ctx, 33735420u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 33735420u);
			}
			Memory.Write32(ctx.R13 -16u, ctx.R4);Memory.Write32(ctx.R13 -12u, ctx.R5);Memory.Write32(ctx.R13 -8u, ctx.R6);Memory.Write32(ctx.R13 -4u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 16u, 4, true);
			ctx.R13 -=16u;
			/* Mov r6, r0 */
			ctx.R6=(uint)(ctx.R0);
			/* Mov r5, r1 */
			ctx.R5=(uint)(ctx.R1);
			/* Mov r4, r2 */
			ctx.R4=(uint)(ctx.R2);
			/* Cmp r3, #0 */
			var tmp16_9 = ctx.R3;
			// A nonzero r3 forces the update path even when the pair is unchanged.
			ctx.Z = tmp16_9==0;
			/* Bne 0x0202c314 */
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735444u, true);
				goto l0202c314;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735424u, 3, true);
			/* Ldr r0, [r6, #36] */
			ctx.R0=(uint)(Loads.Word(ctx.R6 + 36u));
			/* Sub r0, r1, r0 */
			var tmp34_12 = ctx.R5 - ctx.R0;
			/* Cmp r0, #0 */
			ctx.Z = tmp34_12==0;
			/* Bne 0x0202c314 */
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735444u, true);
				goto l0202c314;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735424u, 3, true);
			/* Ldr r0, [r6, #40] */
			ctx.R0=(uint)(Loads.Word(ctx.R6 + 40u));
			/* Cmp r4, r0 */
			var tmp48_15 = ctx.R4;
			var tmp50_16 = ctx.R0;
			var tmp51_17 = tmp48_15 - tmp50_16;
			ctx.N = (int)(tmp51_17) < 0;
			ctx.Z = tmp51_17==0;
			ctx.C = (uint)(tmp50_16) <= (uint)(tmp48_15);
			ctx.V = ((int)tmp48_15>=0) != ((int)tmp50_16>=0) && ((int)tmp48_15>=0) != ((int)tmp51_17>=0);
			/* Beq 0x0202c324 */
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(33735460u, true);
				goto l0202c324;
			}
			l0202c314:
			/* Ldr r0, [r6, #24] */
			Scheduler.Cycles += CPUTiming.FetchCycles(33735424u, 6, true) + CPUTiming.FetchCycles(33735456u, 2, true);
			// Passes the words at +24 and +28 in r0/r1, with the entry r1 and r2 moved to r2/r3.
			// The cached pair is overwritten before the call, so repeating the same arguments with
			// r3 = 0 skips the call next time.
			ctx.R0=(uint)(Loads.Word(ctx.R6 + 24u));
			/* Ldr r1, [r6, #28] */
			ctx.R1=(uint)(Loads.Word(ctx.R6 + 28u));
			/* Mov r2, r5 */
			ctx.R2=(uint)(ctx.R5);
			/* Add r3, r4, #0 */
			var tmp63_18 = ctx.R4;
			var tmp64_19 = 0u;
			var tmp65_20 = tmp63_18 + tmp64_19;
			ctx.N = (int)(tmp65_20) < 0;
			ctx.Z = tmp65_20==0;
			ctx.C = (uint)(tmp65_20) < (uint)(tmp63_18);
			ctx.V = ((int)tmp63_18>=0) == ((int)tmp64_19>=0) && ((int)tmp63_18>=0) != ((int)tmp65_20>=0);
			ctx.R3 = tmp65_20;
			/* Str r4, [r6, #40] */
			Memory.Write32(ctx.R6 + 40u,ctx.R4);
			/* Str r5, [r6, #36] */
			Memory.Write32(ctx.R6 + 36u,ctx.R5);
			/* Bl 0x02022d44 */
			Scheduler.Cycles += CPUTiming.JumpCycles(33697092u, true);
			ctx.R14=(uint)(33735461u|1);
			PushActiveCall(33735460u);
			Funcs.FUN_02022D44(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33735460u)) return;
			// Declared before the loop so the range check after the do-while can still read the
			// popped LR.
			uint tmp90_23, tmp91_23;
			l0202c324:
			/* Pop {r4, r5, r6, lr} */
			do {
			// The pop sits in a loop. A popped LR equal to l0202c324 repeats the pop, and one
			// equal to l0202c314 re-enters the update path. Any other mismatch leaves the loop for
			// the range check (33735422 up to 33735422 + 40 = 33735462), then IndirectJump and
			// TailJump.
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735456u, 1, true);
			var tmp88_21 = ctx.R13;
			var tmp89_22 = tmp88_21;
			ctx.R4=(uint)Memory.Read32(tmp89_22);ctx.R5=(uint)Memory.Read32(tmp89_22+4u);ctx.R6=(uint)Memory.Read32(tmp89_22+8u);tmp90_23 = (uint)Memory.Read32(tmp89_22+12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp89_22, 4, false);
			ctx.R13 = tmp88_21 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp90_23, (tmp90_23 & 1u) != 0u);
			if ((tmp90_23 & 4294967294u) == saved_tb_state) {
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp90_23 & 1u) << 5), 0xFF);
				return;
			}
			tmp91_23 = tmp90_23 & 4294967294u;
			if (tmp91_23 == 33735444) { goto l0202c314; }
			} while (tmp91_23 == 33735460); if ((tmp90_23 & 4294967294u) - 33735422u < 40u) throw Recomp.JumpError("FUN_0202C2FC", 33735460u, tmp90_23);
			uint tmp92_23 = ctx.R14;
			IndirectJump(ctx, tmp90_23);
			TailJump(ctx, tmp92_23, saved_tb_state);
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp90_23 & 1u) << 5), 0xFF);
			}
		
		/// <summary>
		/// Returns a byte in r0 for the object in r0. It calls FUN_020185E8 twice, each time using
		/// the r1 the call leaves. The second call's r1 plus a table byte indexes 4-byte entries of
		/// a second table at +212, and byte 1 of that entry is returned. r3 is pushed and popped
		/// with the others, so a normal return restores it.
		/// </summary>
		public static void FUN_0202C328(RecompContext ctx)
		{
			/* Push {r3, r4, r5, r6, r7, lr} */
			uint saved_tb_state = ctx.R14 & 0xFFFFFFFEu;
			NoteEntry(33735464u);
/* Block head: 0x0202c328 */
			if (HasPendingResume) {
				if (TakePendingResume(33735484u))
					goto l0202c340;
				if (TakePendingResume(33735500u))
					goto l0202c358;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33735456u, 10, true);
			NoteBlock(ctx, 33735464u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				HandleEvents(ctx, 33735464u);
			}
			// Six registers take 24 bytes, r3 lowest; the pop reads LR from the sixth word.
			Memory.Write32(ctx.R13 -24u, ctx.R3);Memory.Write32(ctx.R13 -20u, ctx.R4);Memory.Write32(ctx.R13 -16u, ctx.R5);Memory.Write32(ctx.R13 -12u, ctx.R6);Memory.Write32(ctx.R13 -8u, ctx.R7);Memory.Write32(ctx.R13 -4u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 24u, 6, true);
			ctx.R13 -=24u;
			/* Ldr r1, [r0, #36] */
			ctx.R1=(uint)(Loads.Word(ctx.R0 + 36u));
			/* Ldr r4, [r0, #24] */
			ctx.R4=(uint)(Loads.Word(ctx.R0 + 24u));
			/* Ldr r7, [r0, #40] */
			ctx.R7=(uint)(Loads.Word(ctx.R0 + 40u));
			/* Mov r0, r1 */
			ctx.R0=(uint)(ctx.R1);
			/* Mov r1, r4 */
			ctx.R1=(uint)(ctx.R4);
			/* Add r1, r1, #206 */
			var tmp25_24 = ctx.R1;
			var tmp26_25 = 206u;
			var tmp27_26 = tmp25_24 + tmp26_25;
			ctx.N = (int)(tmp27_26) < 0;
			ctx.Z = tmp27_26==0;
			ctx.C = (uint)(tmp27_26) < (uint)(tmp25_24);
			ctx.V = ((int)tmp25_24>=0) == ((int)tmp26_25>=0) && ((int)tmp25_24>=0) != ((int)tmp27_26>=0);
			ctx.R1 = tmp27_26;
			/* Ldrh r1, [r1] */
			ctx.R1=(uint)(Loads.Halfword(ctx.R1));
			/* Bl 0x020185e8 */
			Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
			ctx.R14=(uint)(33735485u|1);
			PushActiveCall(33735484u);
			Funcs.FUN_020185E8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33735484u)) return;
			l0202c340:
			/* Mov r0, r4 */
			Scheduler.Cycles += CPUTiming.FetchCycles(33735456u, 2, true) + CPUTiming.FetchCycles(33735488u, 6, true);
			// r1 is whatever FUN_020185E8 left and picks a 4-byte entry in the table at (word at
			// +24)+208. For example, r1 = 3 gives r6 = 12, and the byte at table+12 becomes the
			// second call's r1.
			ctx.R0=(uint)(ctx.R4);
			/* Add r0, r0, #208 */
			ctx.R0=(uint)(ctx.R0 + 208u);
			/* Ldr r5, [r0] */
			ctx.R5=(uint)(Loads.Word(ctx.R0));
			/* Lsl r6, r1, #2 */
			ctx.R6=(uint)(ctx.R1 << 2);
			/* Ldrb r1, [r5, r6] */
			ctx.R1=(uint)(Memory.Read8(ctx.R5 + ctx.R6));
			/* Mov r0, r7 */
			ctx.R0=(uint)(ctx.R7);
			/* Add r0, r0, #0 */
			var tmp58_27 = ctx.R0;
			var tmp59_28 = 0u;
			var tmp60_29 = tmp58_27 + tmp59_28;
			ctx.N = (int)(tmp60_29) < 0;
			ctx.Z = tmp60_29==0;
			ctx.C = (uint)(tmp60_29) < (uint)(tmp58_27);
			ctx.V = ((int)tmp58_27>=0) == ((int)tmp59_28>=0) && ((int)tmp58_27>=0) != ((int)tmp60_29>=0);
			ctx.R0 = tmp60_29;
			// Adding zero only sets flags; r0 is the word read from +40.
			Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
			/* Bl 0x020185e8 */
			ctx.R14=(uint)(33735501u|1);
			PushActiveCall(33735500u);
			Funcs.FUN_020185E8(ctx);
			PopActiveCall();
			if (IsUnwinding && !TryResumeAt(33735500u)) return;
			l0202c358:
			/* Add r0, r5, r6 */
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33735488u, 10, true);
			// This reads byte 1 of the same entry, relying on r5 and r6 holding their values
			// across the call.
			ctx.R0=(uint)(ctx.R5 + ctx.R6);
			/* Ldrb r0, [r0, #1] */
			ctx.R0=(uint)(Memory.Read8(ctx.R0 + 1u));
			/* Mov r7, r1 */
			ctx.R7=(uint)(ctx.R1);
			/* Add r4, r4, #212 */
			ctx.R4=(uint)(ctx.R4 + 212u);
			/* Add r0, r7, r0 */
			ctx.R0=(uint)(ctx.R7 + ctx.R0);
			/* Ldr r1, [r4] */
			ctx.R1=(uint)(Loads.Word(ctx.R4));
			/* Lsl r0, r0, #2 */
			ctx.R0=(uint)(ctx.R0 << 2);
			/* Add r0, r1, r0 */
			var tmp112_30 = ctx.R1;
			// The index is the r1 left by the second call plus that byte, times 4, into the table
			// at +212. For example, r1 = 2 and a byte of 5 give offset 28, so the byte at offset
			// 29 is returned.
			var tmp113_31 = ctx.R0;
			var tmp114_32 = tmp112_30 + tmp113_31;
			ctx.N = (int)(tmp114_32) < 0;
			ctx.Z = tmp114_32==0;
			ctx.C = (uint)(tmp114_32) < (uint)(tmp112_30);
			ctx.V = ((int)tmp112_30>=0) == ((int)tmp113_31>=0) && ((int)tmp112_30>=0) != ((int)tmp114_32>=0);
			ctx.R0 = tmp114_32;
			/* Ldrb r0, [r0, #1] */
			ctx.R0=(uint)(Memory.Read8(ctx.R0 + 1u));
			/* Pop {r3, r4, r5, r6, r7, lr} */
			var tmp126_36 = ctx.R13;
			var tmp127_37 = tmp126_36;
			ctx.R3=(uint)Memory.Read32(tmp127_37);ctx.R4=(uint)Memory.Read32(tmp127_37+4u);ctx.R5=(uint)Memory.Read32(tmp127_37+8u);ctx.R6=(uint)Memory.Read32(tmp127_37+12u);ctx.R7=(uint)Memory.Read32(tmp127_37+16u);var tmp128_38 = (uint)Memory.Read32(tmp127_37+20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp127_37, 6, false);
			ctx.R13 = tmp126_36 + 24u;
			Scheduler.Cycles += CPUTiming.JumpCycles(tmp128_38, (tmp128_38 & 1u) != 0u);
			if ((tmp128_38 & 4294967294u) != saved_tb_state) {
				// The range runs from 33735466 up to 33735466 + 54 = 33735520. Unlike the other
				// two methods, no label here is re-entered from a popped LR.
				if ((tmp128_38 & 4294967294u) - 33735466u < 54u) throw Recomp.JumpError("FUN_0202C328", 33735518u, tmp128_38);
				var tmp130_38 = ctx.R14;
				IndirectJump(ctx, tmp128_38);
				TailJump(ctx, tmp130_38, saved_tb_state);
			}
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp128_38 & 1u) << 5), 0xFF);
			}
		}
}
