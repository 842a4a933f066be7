/*
 * Runs one ARM7 routine against a register context. It saves R4–R11 and R14, reserves a stack
 * frame, and works on a structure whose address it reads through the pointer at 0x027E3C60 plus
 * 1360, keeping that address in R8. It first settles a halfword state at R8 and clears several
 * fields between calls to FUN_037FE584 and FUN_037FE598, then replays a 16-bit mask through
 * FUN_027E56E4. It then runs a chain of callees that share the buffer at SP+12, each checked
 * through the halfword at offset 4 of the pointer left in R0. A nonzero check or an unhandled kind
 * ends in FUN_027E3C70 and FUN_027E3C54, while the full success path sets the state to 2 and ends
 * in FUN_027E1730 and FUN_027E3C44.
 */
using System;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using Loads = LibRecomp.ARM7.Loads;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using Shifter = LibRecomp.Shifter;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// R13 and the saved registers are not restored within this method; it exits only through
		/// the two TailJump calls or an early return during unwinding.
		/// </summary>
		public static void FUN_027E3918(LibRecomp.RecompContext ctx)
		{
			Recomp.NoteEntry(0x027E3918u);
			// Bit 0 of the link register is cleared before TailJump uses it, so for example
			// 0x02001235 becomes 0x02001234.
			uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
			// When a resume is pending, each TakePendingResume probe matches one post-call address
			// in this routine and jumps to the label just after that call, skipping the prologue.
			// The first match wins, so each address must stay paired with the label that follows
			// its own call.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(0x027E3938u)) goto L_0;
				if (Recomp.TakePendingResume(0x027E3954u)) goto L_1;
				if (Recomp.TakePendingResume(0x027E3960u)) goto L_2;
				if (Recomp.TakePendingResume(0x027E3964u)) goto L_3;
				if (Recomp.TakePendingResume(0x027E3984u)) goto L_4;
				if (Recomp.TakePendingResume(0x027E39B8u)) goto L_5;
				if (Recomp.TakePendingResume(0x027E39BCu)) goto L_6;
				if (Recomp.TakePendingResume(0x027E39E0u)) goto L_7;
				if (Recomp.TakePendingResume(0x027E39F0u)) goto L_8;
				if (Recomp.TakePendingResume(0x027E3A0Cu)) goto L_9;
				if (Recomp.TakePendingResume(0x027E3A38u)) goto L_10;
				if (Recomp.TakePendingResume(0x027E3A44u)) goto L_11;
				if (Recomp.TakePendingResume(0x027E3A54u)) goto L_12;
				if (Recomp.TakePendingResume(0x027E3A5Cu)) goto L_13;
				if (Recomp.TakePendingResume(0x027E3A6Cu)) goto L_14;
				if (Recomp.TakePendingResume(0x027E3A70u)) goto L_15;
				if (Recomp.TakePendingResume(0x027E3A74u)) goto L_16;
				if (Recomp.TakePendingResume(0x027E3A80u)) goto L_17;
				if (Recomp.TakePendingResume(0x027E3A94u)) goto L_18;
				if (Recomp.TakePendingResume(0x027E3AB4u)) goto L_19;
				if (Recomp.TakePendingResume(0x027E3AD0u)) goto L_20;
				if (Recomp.TakePendingResume(0x027E3AE0u)) goto L_21;
				if (Recomp.TakePendingResume(0x027E3AE8u)) goto L_22;
				if (Recomp.TakePendingResume(0x027E3B18u)) goto L_23;
				if (Recomp.TakePendingResume(0x027E3B24u)) goto L_24;
				if (Recomp.TakePendingResume(0x027E3B40u)) goto L_25;
				if (Recomp.TakePendingResume(0x027E3B5Cu)) goto L_26;
				if (Recomp.TakePendingResume(0x027E3B64u)) goto L_27;
				if (Recomp.TakePendingResume(0x027E3B68u)) goto L_28;
				if (Recomp.TakePendingResume(0x027E3B74u)) goto L_29;
				if (Recomp.TakePendingResume(0x027E3B90u)) goto L_30;
				if (Recomp.TakePendingResume(0x027E3BA4u)) goto L_31;
				if (Recomp.TakePendingResume(0x027E3BB0u)) goto L_32;
				if (Recomp.TakePendingResume(0x027E3BBCu)) goto L_33;
				if (Recomp.TakePendingResume(0x027E3BD0u)) goto L_34;
				if (Recomp.TakePendingResume(0x027E3BD8u)) goto L_35;
				if (Recomp.TakePendingResume(0x027E3BECu)) goto L_36;
				if (Recomp.TakePendingResume(0x027E3C08u)) goto L_37;
				if (Recomp.TakePendingResume(0x027E3C1Cu)) goto L_38;
				if (Recomp.TakePendingResume(0x027E3C24u)) goto L_39;
				if (Recomp.TakePendingResume(0x027E3C34u)) goto L_40;
				if (Recomp.TakePendingResume(0x027E3C38u)) goto L_41;
			}
			// Block entry charges the block's cycles and records the block. Once Cycles has
			// reached NextEvent, it lets pending scheduler events run before any register is
			// saved.
			Scheduler.Cycles += 50;
			Recomp.NoteBlock(ctx, 0x027E3918u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3918u);
			uint stackPointer = ctx.R13;
			// Nine registers (R4–R11 and R14) at 4 bytes each give the 36-byte save area directly
			// below the incoming SP, with R4 at the lowest address.
			uint saveBase = stackPointer - 36;
			Memory.Write32(saveBase, ctx.R4);
			Memory.Write32(saveBase + 4, ctx.R5);
			Memory.Write32(saveBase + 8, ctx.R6);
			Memory.Write32(saveBase + 12, ctx.R7);
			Memory.Write32(saveBase + 16, ctx.R8);
			Memory.Write32(saveBase + 20, ctx.R9);
			Memory.Write32(saveBase + 24, ctx.R10);
			Memory.Write32(saveBase + 28, ctx.R11);
			Memory.Write32(saveBase + 32, ctx.R14);
			// The cost reported by CPUTiming.SequentialSaving for the nine sequential words is
			// subtracted from the flat charge added above.
			Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 9);
			ctx.R13 = stackPointer - 36;
			// A further 524 bytes are reserved. SP+12, SP+6 and SP are later passed to callees as
			// buffers, so this must happen before any of those calls.
			ctx.R13 = ctx.R13 - 524u;
			// R8 receives the structure address read through the pointer at 0x027E3C60 plus 1360.
			// It stays fixed for the whole routine, and every state and field access below is
			// relative to it.
			ctx.R0 = Loads.Word(0x027E3C60u);
			ctx.R6 = 0u;
			ctx.R8 = Loads.Word(ctx.R0 + 1360u);
			// R6 stays 0 and R11 stays 1 as constants. R6 is the value written by every field
			// reset. R11 supplies the 1 for the mask-bit shift, the R4 flag, the argument to
			// FUN_027E349C and the store at R8+494.
			ctx.R11 = 1u;
			// R4 starts at 0 and becomes 1 only when the word at R8+12 is found equal to 1 below;
			// that flag decides whether FUN_027E840C runs at L_7.
			ctx.R4 = ctx.R6;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E3938u;
			// Every call follows the same protocol: R14 gets the post-call address, which is
			// pushed as the active call and popped on return. If the callee left the system
			// unwinding and TryResumeAt does not claim this address, the method returns at once.
			Recomp.PushActiveCall(0x027E3938u);
			Funcs.FUN_037FE584(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3938u)) return;
			// Resume target for 0x027E3938; after an unwind, execution re-enters here with
			// registers as held in ctx.
			L_0:;
			Scheduler.Cycles += 18;
			ctx.R1 = Loads.Word(ctx.R8 + 12u);
			// The R0 returned by FUN_037FE584 is kept in R5 and handed back to FUN_037FE598 at
			// L_6, so these two calls bracket the field resets.
			ctx.R5 = ctx.R0;
			// Compare sequences compute all four flags into ctx as a subtraction does: N from the
			// sign, Z on equality, C when no borrow occurs and V on signed overflow. They stay
			// visible in ctx even where no branch reads them.
			uint slotLeft = ctx.R1;
			uint slotRight = 1u;
			uint slotDiff = slotLeft - slotRight;
			ctx.N = ((int)slotDiff < 0);
			ctx.Z = (slotDiff == 0);
			ctx.C = (slotLeft >= slotRight);
			ctx.V = (((int)((slotLeft ^ slotRight) & (slotLeft ^ slotDiff))) < 0);
			// Only a word of exactly 1 at R8+12 runs the block below; any other value goes
			// straight to the state check at L_4 with R4 still 0.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_4;
			}
			Scheduler.Cycles += 14;
			// FUN_027E80C4 gets R0 = 0 (from R4) and R1 = the word at 0x027E3C64; the same word is
			// passed as R0 to FUN_027E840C later when R4 is 1.
			ctx.R1 = Loads.Word(0x027E3C64u);
			ctx.R0 = ctx.R4;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3954u;
			Recomp.PushActiveCall(0x027E3954u);
			Funcs.FUN_027E80C4(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3954u)) return;
			L_1:;
			Scheduler.Cycles += 26;
			// The word at R8+12 is cleared from R4, which is still 0 here, before R4 is switched
			// to 1.
			Memory.Write32(ctx.R8 + 12u, ctx.R4);
			ctx.R4 = ctx.R11;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3960u;
			Recomp.PushActiveCall(0x027E3960u);
			Funcs.FUN_027E6790(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3960u)) return;
			L_2:;
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3964u;
			Recomp.PushActiveCall(0x027E3964u);
			Funcs.FUN_027E1618(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3964u)) return;
			L_3:;
			Scheduler.Cycles += 22;
			// The state at R8 is remapped once: 10 becomes 8, otherwise 9 becomes 7, and other
			// values are left unchanged. The store happens only on a match.
			ctx.R0 = Loads.Halfword(ctx.R8);
			uint stateDiff = ctx.R0 - 10u;
			ctx.Z = (stateDiff == 0);
			if (ctx.Z)
			{ ctx.R0 = 8u; }
			if (ctx.Z)
			{
				Scheduler.Cycles += 14;
				Memory.Write16(ctx.R8, (ushort)ctx.R0);
			}
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 12;
				// R0 still holds the state read above, because the 10 branch did not run.
				uint altStateDiff = ctx.R0 - 9u;
				ctx.Z = (altStateDiff == 0);
				if (ctx.Z)
				{ ctx.R0 = 7u; }
				if (ctx.Z)
				{
					Scheduler.Cycles += 14;
					Memory.Write16(ctx.R8, (ushort)ctx.R0);
				}
			}
			// Adding 249 then 65280 and keeping the low 16 bits gives state − 7 modulo 65536:
			// state 7 gives 0, state 8 gives 1 and state 2 gives 65531.
			L_4:;
			Scheduler.Cycles += 30;
			ctx.R1 = Loads.Halfword(ctx.R8);
			ctx.R0 = ctx.R1 + 249u;
			ctx.R0 = ctx.R0 + 65280u;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R0 >> 16;
			uint modeLeft = ctx.R0;
			uint modeRight = 1u;
			uint modeDiff = modeLeft - modeRight;
			ctx.N = ((int)modeDiff < 0);
			ctx.Z = (modeDiff == 0);
			ctx.C = (modeLeft >= modeRight);
			ctx.V = (((int)((modeLeft ^ modeRight) & (modeLeft ^ modeDiff))) < 0);
			// C && !Z is the unsigned "higher" test. Only results 0 and 1 (state 7 or 8) take the
			// else branch; every other state falls through to L_5, which clears R9.
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 26;
				ctx.R0 = ctx.R8 + 256u;
				// R9 takes the 16-bit mask at R8+386 before L_6 zeroes that halfword, so the loop
				// below replays the mask bits that were set beforehand.
				ctx.R9 = Loads.Halfword(ctx.R0 + 130u);
				ctx.R10 = 1u;
				uint kindLeft = ctx.R1;
				uint kindRight = 7u;
				uint kindDiff = kindLeft - kindRight;
				ctx.N = ((int)kindDiff < 0);
				ctx.Z = (kindDiff == 0);
				ctx.C = (kindLeft >= kindRight);
				ctx.V = (((int)((kindLeft ^ kindRight) & (kindLeft ^ kindDiff))) < 0);
				// R10 ends as 1 for state 7 and 0 for state 8. It becomes the R0 argument of each
				// FUN_027E56E4 call and gates the clear of R8+246.
				if (!ctx.Z)
				{ ctx.R10 = 0u; }
				Scheduler.Cycles += 22;
				goto L_6;
			}
			// Reached for any state other than 7 or 8, so the mask replay is skipped.
			L_5:;
			Scheduler.Cycles += 4;
			ctx.R9 = 0u;
			L_6:;
			// While R5 holds FUN_037FE584's result, the halfwords at R8+386, +134 and +194 and the
			// words at +16, +20 and +28 are all set to 0 from R6.
			Scheduler.Cycles += 120;
			ctx.R0 = ctx.R8 + 256u;
			Memory.Write16(ctx.R0 + 130u, (ushort)ctx.R6);
			Memory.Write16(ctx.R8 + 134u, (ushort)ctx.R6);
			Memory.Write32(ctx.R8 + 20u, ctx.R6);
			Memory.Write32(ctx.R8 + 16u, ctx.R6);
			Memory.Write32(ctx.R8 + 28u, ctx.R6);
			ctx.R0 = ctx.R5;
			Memory.Write16(ctx.R8 + 194u, (ushort)ctx.R6);
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E39E0u;
			Recomp.PushActiveCall(0x027E39E0u);
			Funcs.FUN_037FE598(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E39E0u)) return;
			L_7:;
			Scheduler.Cycles += 8;
			uint flagLeft = ctx.R4;
			uint flagRight = 0u;
			uint flagDiff = flagLeft - flagRight;
			ctx.N = ((int)flagDiff < 0);
			ctx.Z = (flagDiff == 0);
			ctx.C = (flagLeft >= flagRight);
			ctx.V = (((int)((flagLeft ^ flagRight) & (flagLeft ^ flagDiff))) < 0);
			// Runs FUN_027E840C only when the R8+12 block set R4 to 1.
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 10;
				ctx.R0 = Loads.Word(0x027E3C64u);
				Scheduler.Cycles += 22;
				ctx.R14 = 0x027E39F0u;
				Recomp.PushActiveCall(0x027E39F0u);
				Funcs.FUN_027E840C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E39F0u)) return;
			}
			L_8:;
			Scheduler.Cycles += 16;
			uint clearFlag = ctx.R10;
			ctx.Z = (clearFlag == 0);
			if (!ctx.Z)
			{
				Scheduler.Cycles += 14;
				Memory.Write16(ctx.R8 + 246u, (ushort)ctx.R6);
			}
			// A zero mask skips the per-bit loop and goes straight to the table call at L_11.
			uint maskLeft = ctx.R9;
			uint maskRight = 0u;
			uint maskDiff = maskLeft - maskRight;
			ctx.N = ((int)maskDiff < 0);
			ctx.Z = (maskDiff == 0);
			ctx.C = (maskLeft >= maskRight);
			ctx.V = (((int)((maskLeft ^ maskRight) & (maskLeft ^ maskDiff))) < 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_11;
			}
			Scheduler.Cycles += 12;
			// Loop setup: R7 is the bit index 0–15, R5 is the base of 6-byte entries at R8+296,
			// and R4 is a base whose +256 gives R8+394 for bit 0.
			ctx.R7 = 0u;
			ctx.R5 = ctx.R8 + 296u;
			ctx.R4 = ctx.R8 + 138u;
			L_9:;
			Scheduler.Cycles += 10;
			// The loop head repeats the block bookkeeping on each pass, so scheduler events can
			// run inside a long mask replay.
			Recomp.NoteBlock(ctx, 0x027E3A0Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3A0Cu);
			// Bit i of the mask is tested by shifting R11 (1) left by R7; for example, mask 0x0009
			// selects indices 0 and 3.
			uint maskBit = ctx.R9 & Shifter.LSL(ctx.R11, ctx.R7 & 255u);
			ctx.Z = (maskBit == 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 36;
				uint indexLeft = ctx.R7;
				uint indexRight = 0u;
				uint indexDiff = indexLeft - indexRight;
				ctx.N = ((int)indexDiff < 0);
				ctx.Z = (indexDiff == 0);
				ctx.C = (indexLeft >= indexRight);
				ctx.V = (((int)((indexLeft ^ indexRight) & (indexLeft ^ indexDiff))) < 0);
				// The entry pointer goes in R2. Bit 0 uses R8+394, and bit i ≥ 1 uses R8+296 +
				// (i−1)×6: i = 3 gives R8+308 and i = 15 gives R8+380.
				if (ctx.Z)
				{ ctx.R2 = ctx.R4 + 256u; }
				if (!ctx.Z)
				{ ctx.R1 = ctx.R7 - 1u; }
				if (!ctx.Z)
				{ ctx.R0 = 6u; }
				if (!ctx.Z)
				{
					Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R0);
					uint entryAddress = ctx.R1 * ctx.R0 + ctx.R5;
					ctx.R2 = entryAddress;
				}
				// The shift pair keeps the low 16 bits of the index for R1; with R7 ≤ 15 it equals
				// R7.
				ctx.R1 = ctx.R7 << 16;
				ctx.R0 = ctx.R10;
				ctx.R1 = ctx.R1 >> 16;
				Scheduler.Cycles += 22;
				ctx.R14 = 0x027E3A38u;
				Recomp.PushActiveCall(0x027E3A38u);
				Funcs.FUN_027E56E4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A38u)) return;
			}
			L_10:;
			Scheduler.Cycles += 12;
			ctx.R7 = ctx.R7 + 1u;
			uint loopLeft = ctx.R7;
			uint loopRight = 16u;
			uint loopDiff = loopLeft - loopRight;
			ctx.N = ((int)loopDiff < 0);
			ctx.Z = (loopDiff == 0);
			ctx.C = (loopLeft >= loopRight);
			ctx.V = (((int)((loopLeft ^ loopRight) & (loopLeft ^ loopDiff))) < 0);
			// N != V is signed less-than, so the loop repeats while R7 < 16 and visits exactly 16
			// indices when the mask is nonzero.
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_9;
			}
			L_11:;
			Scheduler.Cycles += 16;
			// FUN_037FE878 gets R8+296, 0 and 90, whether or not the loop ran. 90 is 15 × 6, the
			// span of the entries addressed for bits 1 to 15 above.
			ctx.R0 = ctx.R8 + 296u;
			ctx.R1 = 0u;
			ctx.R2 = 90u;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E3A54u;
			Recomp.PushActiveCall(0x027E3A54u);
			Funcs.FUN_037FE878(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A54u)) return;
			L_12:;
			Scheduler.Cycles += 8;
			// SP+12 is the shared frame buffer handed to FUN_027E3828 and to later
			// status-returning callees. Each result is read as the halfword at offset 4 from the
			// R0 they return.
			ctx.R0 = ctx.R13 + 12u;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3A5Cu;
			Recomp.PushActiveCall(0x027E3A5Cu);
			Funcs.FUN_027E3828(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A5Cu)) return;
			L_13:;
			Scheduler.Cycles += 14;
			// Zero continues to FUN_027E3770; nonzero ends through L_14 with R0 = 776.
			ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
			uint firstResult = ctx.R1;
			uint firstZero = 0u;
			uint firstDiff = firstResult - firstZero;
			ctx.N = ((int)firstDiff < 0);
			ctx.Z = (firstDiff == 0);
			ctx.C = (firstResult >= firstZero);
			ctx.V = (((int)((firstResult ^ firstZero) & (firstResult ^ firstDiff))) < 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_16;
			}
			Scheduler.Cycles += 4;
			ctx.R0 = 776u;
			// Common failure exit. Each jump here leaves its result value in R0 (776, 644, 0, or a
			// word from 0x027E3C68 or 0x027E3C6C) for FUN_027E3C70.
			L_14:;
			Scheduler.Cycles += 4;
			Recomp.NoteBlock(ctx, 0x027E3A6Cu);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3A6Cu);
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3A70u;
			Recomp.PushActiveCall(0x027E3A70u);
			Funcs.FUN_027E3C70(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A70u)) return;
			L_15:;
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			// TailJump receives R14 as it stood before FUN_027E3C54 was called, plus the aligned
			// caller address from entry; the method returns right after.
			uint tailReturn = ctx.R14;
			Funcs.FUN_027E3C54(ctx);
			Recomp.TailJump(ctx, tailReturn, returnAddress);
			return;
			L_16:;
			Scheduler.Cycles += 14;
			// R4 now holds a kind halfword from offset 6 of FUN_027E3828's result, and the
			// dispatch at L_18 branches on it.
			ctx.R4 = Loads.Halfword(ctx.R0 + 6u);
			ctx.R0 = ctx.R13 + 12u;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3A80u;
			Recomp.PushActiveCall(0x027E3A80u);
			Funcs.FUN_027E3770(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3A80u)) return;
			L_17:;
			Scheduler.Cycles += 14;
			// A nonzero status from FUN_027E3770 ends with R0 = 644.
			ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
			uint secondResult = ctx.R1;
			uint secondZero = 0u;
			uint secondDiff = secondResult - secondZero;
			ctx.N = ((int)secondDiff < 0);
			ctx.Z = (secondDiff == 0);
			ctx.C = (secondResult >= secondZero);
			ctx.V = (((int)((secondResult ^ secondZero) & (secondResult ^ secondDiff))) < 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 8;
				ctx.R0 = 644u;
				Scheduler.Cycles += 22;
				goto L_14;
			}
			L_18:;
			Scheduler.Cycles += 14;
			// R1 takes the halfword at offset 6 of FUN_027E3770's result, which L_22 and L_29 use
			// as a sub-value.
			ctx.R1 = Loads.Halfword(ctx.R0 + 6u);
			// Dispatch on the kind in R4 with signed compares: 0 → L_34, 16 → L_36, 32 → L_32, 48
			// or 64 → L_22. Every other value, including 17 and 18, goes to L_41.
			uint type32Left = ctx.R4;
			uint type32Right = 32u;
			uint type32Diff = type32Left - type32Right;
			ctx.N = ((int)type32Diff < 0);
			ctx.Z = (type32Diff == 0);
			ctx.C = (type32Left >= type32Right);
			ctx.V = (((int)((type32Left ^ type32Right) & (type32Left ^ type32Diff))) < 0);
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_20;
			}
			Scheduler.Cycles += 4;
			// Reached only with R4 ≤ 32, so N == V here means R4 is exactly 32.
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_32;
			}
			Scheduler.Cycles += 8;
			uint type0Left = ctx.R4;
			uint type0Right = 0u;
			uint type0Diff = type0Left - type0Right;
			ctx.N = ((int)type0Diff < 0);
			ctx.Z = (type0Diff == 0);
			ctx.C = (type0Left >= type0Right);
			ctx.V = (((int)((type0Left ^ type0Right) & (type0Left ^ type0Diff))) < 0);
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 4;
				if (ctx.Z)
				{
					Scheduler.Cycles += 22;
					goto L_34;
				}
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 22;
				goto L_41;
			}
			L_19:;
			Scheduler.Cycles += 8;
			uint type18Left = ctx.R4;
			uint type18Right = 18u;
			uint type18Diff = type18Left - type18Right;
			ctx.N = ((int)type18Diff < 0);
			ctx.Z = (type18Diff == 0);
			ctx.C = (type18Left >= type18Right);
			ctx.V = (((int)((type18Left ^ type18Right) & (type18Left ^ type18Diff))) < 0);
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_41;
			}
			Scheduler.Cycles += 8;
			uint type16Left = ctx.R4;
			uint type16Right = 16u;
			uint type16Diff = type16Left - type16Right;
			ctx.N = ((int)type16Diff < 0);
			ctx.Z = (type16Diff == 0);
			ctx.C = (type16Left >= type16Right);
			ctx.V = (((int)((type16Left ^ type16Right) & (type16Left ^ type16Diff))) < 0);
			// N != V after the compare with 16 means R4 < 16.
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_41;
			}
			Scheduler.Cycles += 4;
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_36;
			}
			Scheduler.Cycles += 8;
			uint type17Left = ctx.R4;
			uint type17Right = 17u;
			uint type17Diff = type17Left - type17Right;
			ctx.N = ((int)type17Diff < 0);
			ctx.Z = (type17Diff == 0);
			ctx.C = (type17Left >= type17Right);
			ctx.V = (((int)((type17Left ^ type17Right) & (type17Left ^ type17Diff))) < 0);
			Scheduler.Cycles += 22;
			goto L_41;
			L_20:;
			Scheduler.Cycles += 8;
			uint type48Left = ctx.R4;
			uint type48Right = 48u;
			uint type48Diff = type48Left - type48Right;
			ctx.N = ((int)type48Diff < 0);
			ctx.Z = (type48Diff == 0);
			ctx.C = (type48Left >= type48Right);
			ctx.V = (((int)((type48Left ^ type48Right) & (type48Left ^ type48Diff))) < 0);
			if (!ctx.Z && ctx.N == ctx.V)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 4;
				if (ctx.Z)
				{
					Scheduler.Cycles += 22;
					goto L_22;
				}
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 22;
				goto L_41;
			}
			L_21:;
			Scheduler.Cycles += 8;
			uint type64Left = ctx.R4;
			uint type64Right = 64u;
			uint type64Diff = type64Left - type64Right;
			ctx.N = ((int)type64Diff < 0);
			ctx.Z = (type64Diff == 0);
			ctx.C = (type64Left >= type64Right);
			ctx.V = (((int)((type64Left ^ type64Right) & (type64Left ^ type64Diff))) < 0);
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_41;
			}
			L_22:;
			// The sub-value minus 2 modulo 65536: R1 = 2 gives 0, R1 = 3 gives 1 and R1 = 1 gives
			// 65535. Only 2 and 3 stay on this path; the rest go to L_29.
			Scheduler.Cycles += 24;
			ctx.R0 = ctx.R1 + 254u;
			ctx.R0 = ctx.R0 + 65280u;
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = ctx.R0 >> 16;
			uint rangeLeft = ctx.R0;
			uint rangeRight = 1u;
			uint rangeDiff = rangeLeft - rangeRight;
			ctx.N = ((int)rangeDiff < 0);
			ctx.Z = (rangeDiff == 0);
			ctx.C = (rangeLeft >= rangeRight);
			ctx.V = (((int)((rangeLeft ^ rangeRight) & (rangeLeft ^ rangeDiff))) < 0);
			if (ctx.C && !ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_29;
			}
			Scheduler.Cycles += 24;
			// FUN_037FE90C is called with R8+394, SP+6 and 6. SP+6 is then passed as R1 to each
			// FUN_027E2F00 attempt, with R2 = 3.
			ctx.R4 = ctx.R13 + 6u;
			ctx.R0 = ctx.R8 + 138u;
			ctx.R1 = ctx.R4;
			ctx.R0 = ctx.R0 + 256u;
			ctx.R2 = 6u;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E3B18u;
			Recomp.PushActiveCall(0x027E3B18u);
			Funcs.FUN_037FE90C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3B18u)) return;
			L_23:;
			Scheduler.Cycles += 12;
			// R5 counts attempts, and R7 = 3 serves as both the R2 argument and the state stored
			// on success.
			ctx.R5 = 0u;
			ctx.R7 = 3u;
			Scheduler.Cycles += 22;
			goto L_28;
			L_24:;
			Scheduler.Cycles += 14;
			Recomp.NoteBlock(ctx, 0x027E3B24u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3B24u);
			// Each attempt proceeds only while the state at R8 is 8; any other state leaves the
			// loop for L_32.
			ctx.R0 = Loads.Halfword(ctx.R8);
			uint stateLeft = ctx.R0;
			uint stateRight = 8u;
			uint stateCompare = stateLeft - stateRight;
			ctx.N = ((int)stateCompare < 0);
			ctx.Z = (stateCompare == 0);
			ctx.C = (stateLeft >= stateRight);
			ctx.V = (((int)((stateLeft ^ stateRight) & (stateLeft ^ stateCompare))) < 0);
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_32;
			}
			Scheduler.Cycles += 16;
			ctx.R0 = ctx.R13 + 12u;
			ctx.R1 = ctx.R4;
			ctx.R2 = ctx.R7;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3B40u;
			Recomp.PushActiveCall(0x027E3B40u);
			Funcs.FUN_027E2F00(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3B40u)) return;
			L_25:;
			Scheduler.Cycles += 14;
			ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
			uint statusLeft = ctx.R0;
			uint statusRight = 0u;
			uint statusDiff = statusLeft - statusRight;
			ctx.N = ((int)statusDiff < 0);
			ctx.Z = (statusDiff == 0);
			ctx.C = (statusLeft >= statusRight);
			ctx.V = (((int)((statusLeft ^ statusRight) & (statusLeft ^ statusDiff))) < 0);
			// Status 0 stores 3 as the new state at L_26, status 7 or 12 counts a retry, and any
			// other status goes to L_32.
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 12;
				uint status7Left = ctx.R0;
				uint status7Right = 7u;
				uint status7Diff = status7Left - status7Right;
				ctx.N = ((int)status7Diff < 0);
				ctx.Z = (status7Diff == 0);
				ctx.C = (status7Left >= status7Right);
				ctx.V = (((int)((status7Left ^ status7Right) & (status7Left ^ status7Diff))) < 0);
				// When the status is not 7, the flags are recomputed against 12, so the Z test
				// below accepts either value.
				if (!ctx.Z)
				{
					uint status12Left = ctx.R0;
					uint status12Right = 12u;
					uint status12Diff = status12Left - status12Right;
					ctx.N = ((int)status12Diff < 0);
					ctx.Z = (status12Diff == 0);
					ctx.C = (status12Left >= status12Right);
					ctx.V = (((int)((status12Left ^ status12Right) & (status12Left ^ status12Diff))) < 0);
				}
				if (ctx.Z)
				{ Scheduler.Cycles += 22; goto L_27; }
				Scheduler.Cycles += 4;
				Scheduler.Cycles += 22;
				goto L_32;
			}
			L_26:;
			Scheduler.Cycles += 22;
			Memory.Write16(ctx.R8, (ushort)ctx.R7);
			Scheduler.Cycles += 22;
			goto L_32;
			L_27:;
			Scheduler.Cycles += 4;
			ctx.R5 = ctx.R5 + 1u;
			L_28:;
			Scheduler.Cycles += 8;
			uint retryLeft = ctx.R5;
			uint retryRight = 2u;
			uint retryDiff = retryLeft - retryRight;
			ctx.N = ((int)retryDiff < 0);
			ctx.Z = (retryDiff == 0);
			ctx.C = (retryLeft >= retryRight);
			ctx.V = (((int)((retryLeft ^ retryRight) & (retryLeft ^ retryDiff))) < 0);
			// Signed less-than against 2 allows two attempts, R5 = 0 and 1. For example, status 7
			// twice leaves R5 = 2 and exits to L_32 with the state unchanged.
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += 22;
				goto L_24;
			}
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			goto L_32;
			L_29:;
			Scheduler.Cycles += 8;
			uint valueLeft = ctx.R1;
			uint valueRight = 1u;
			uint valueDiff = valueLeft - valueRight;
			ctx.N = ((int)valueDiff < 0);
			ctx.Z = (valueDiff == 0);
			ctx.C = (valueLeft >= valueRight);
			ctx.V = (((int)((valueLeft ^ valueRight) & (valueLeft ^ valueDiff))) < 0);
			// Only sub-value 1 continues; values other than 1, 2 and 3 go directly to L_32.
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_32;
			}
			Scheduler.Cycles += 20;
			// FUN_037FE878 is called with SP, 255 and 6, the same routine and argument order used
			// at L_11. SP is then passed as R1 to FUN_027E2F00 with R2 = 3.
			ctx.R5 = ctx.R13;
			ctx.R1 = 255u;
			ctx.R0 = ctx.R5;
			ctx.R2 = 6u;
			Scheduler.Cycles += 4;
			ctx.R14 = 0x027E3B90u;
			Recomp.PushActiveCall(0x027E3B90u);
			Funcs.FUN_037FE878(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3B90u)) return;
			L_30:;
			Scheduler.Cycles += 20;
			ctx.R4 = 3u;
			ctx.R0 = ctx.R13 + 12u;
			ctx.R1 = ctx.R5;
			ctx.R2 = ctx.R4;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3BA4u;
			Recomp.PushActiveCall(0x027E3BA4u);
			Funcs.FUN_027E2F00(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3BA4u)) return;
			L_31:;
			Scheduler.Cycles += 14;
			ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
			uint writeResult = ctx.R0;
			uint writeZero = 0u;
			uint writeDiff = writeResult - writeZero;
			ctx.N = ((int)writeDiff < 0);
			ctx.Z = (writeDiff == 0);
			ctx.C = (writeResult >= writeZero);
			ctx.V = (((int)((writeResult ^ writeZero) & (writeResult ^ writeDiff))) < 0);
			// Status 0 stores R4 (3) as the state, while a nonzero status leaves it as is; both
			// continue at L_32.
			if (ctx.Z)
			{
				Scheduler.Cycles += 14;
				Memory.Write16(ctx.R8, (ushort)ctx.R4);
			}
			L_32:;
			// Reached from kind 32, from the L_22 and L_29 paths, or from L_24 when the state is
			// not 8. It calls FUN_027E2CB0 with SP+12 and 1.
			Scheduler.Cycles += 12;
			ctx.R0 = ctx.R13 + 12u;
			ctx.R1 = 1u;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3BBCu;
			Recomp.PushActiveCall(0x027E3BBCu);
			Funcs.FUN_027E2CB0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3BBCu)) return;
			L_33:;
			Scheduler.Cycles += 14;
			ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
			uint closeResult = ctx.R1;
			uint closeZero = 0u;
			uint closeDiff = closeResult - closeZero;
			ctx.N = ((int)closeDiff < 0);
			ctx.Z = (closeDiff == 0);
			ctx.C = (closeResult >= closeZero);
			ctx.V = (((int)((closeResult ^ closeZero) & (closeResult ^ closeDiff))) < 0);
			// A nonzero status exits through L_14 with R0 = 0; zero falls through to FUN_027E379C.
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 8;
				ctx.R0 = 0u;
				Scheduler.Cycles += 22;
				goto L_14;
			}
			L_34:;
			// Kind 0 enters here directly. A nonzero status from FUN_027E379C exits with R0 = the
			// word at 0x027E3C68.
			Scheduler.Cycles += 8;
			ctx.R0 = ctx.R13 + 12u;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3BD8u;
			Recomp.PushActiveCall(0x027E3BD8u);
			Funcs.FUN_027E379C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3BD8u)) return;
			L_35:;
			Scheduler.Cycles += 14;
			ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
			uint openResult = ctx.R1;
			uint openZero = 0u;
			uint openDiff = openResult - openZero;
			ctx.N = ((int)openDiff < 0);
			ctx.Z = (openDiff == 0);
			ctx.C = (openResult >= openZero);
			ctx.V = (((int)((openResult ^ openZero) & (openResult ^ openDiff))) < 0);
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 10;
				ctx.R0 = Loads.Word(0x027E3C68u);
				Scheduler.Cycles += 22;
				goto L_14;
			}
			L_36:;
			// Kind 16 enters here directly. A nonzero halfword at R8+494 skips FUN_027E349C and
			// goes to L_39.
			Scheduler.Cycles += 18;
			ctx.R0 = ctx.R8 + 256u;
			ctx.R0 = Loads.Halfword(ctx.R0 + 238u);
			uint storedLeft = ctx.R0;
			uint storedRight = 0u;
			uint storedDiff = storedLeft - storedRight;
			ctx.N = ((int)storedDiff < 0);
			ctx.Z = (storedDiff == 0);
			ctx.C = (storedLeft >= storedRight);
			ctx.V = (((int)((storedLeft ^ storedRight) & (storedLeft ^ storedDiff))) < 0);
			if (!ctx.Z)
			{
				Scheduler.Cycles += 22;
				goto L_39;
			}
			Scheduler.Cycles += 12;
			ctx.R0 = ctx.R13 + 12u;
			ctx.R1 = ctx.R11;
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3C08u;
			Recomp.PushActiveCall(0x027E3C08u);
			Funcs.FUN_027E349C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3C08u)) return;
			L_37:;
			Scheduler.Cycles += 14;
			ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
			uint setupResult = ctx.R1;
			uint setupZero = 0u;
			uint setupDiff = setupResult - setupZero;
			ctx.N = ((int)setupDiff < 0);
			ctx.Z = (setupDiff == 0);
			ctx.C = (setupResult >= setupZero);
			ctx.V = (((int)((setupResult ^ setupZero) & (setupResult ^ setupDiff))) < 0);
			// A nonzero status exits with R0 = the word at 0x027E3C6C. Zero sets R8+494 to 1,
			// which makes the check above skip FUN_027E349C while that halfword stays nonzero.
			if (ctx.Z)
			{
				Scheduler.Cycles += 22;
			}
			else
			{
				Scheduler.Cycles += 10;
				ctx.R0 = Loads.Word(0x027E3C6Cu);
				Scheduler.Cycles += 22;
				goto L_14;
			}
			L_38:;
			Scheduler.Cycles += 22;
			ctx.R0 = ctx.R8 + 256u;
			Memory.Write16(ctx.R0 + 238u, (ushort)ctx.R11);
			L_39:;
			// On the success path the state becomes 2 and the word at R8+408 is cleared before
			// FUN_027E1730.
			Scheduler.Cycles += 44;
			ctx.R0 = 2u;
			Memory.Write16(ctx.R8, (ushort)ctx.R0);
			Memory.Write32(ctx.R8 + 408u, ctx.R6);
			Scheduler.Cycles += 22;
			ctx.R14 = 0x027E3C34u;
			Recomp.PushActiveCall(0x027E3C34u);
			Funcs.FUN_027E1730(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E3C34u)) return;
			L_40:;
			Scheduler.Cycles += 4;
			Scheduler.Cycles += 22;
			// Same tail pattern as L_15 but through FUN_027E3C44. R0 here is whatever FUN_027E1730
			// left, unlike the jumps to L_14.
			uint finalReturn = ctx.R14;
			Funcs.FUN_027E3C44(ctx);
			Recomp.TailJump(ctx, finalReturn, returnAddress);
			return;
			L_41:;
			// Catch-all for kinds the dispatch does not handle: exits through L_14 with R0 = 776
			// and R1 = 0.
			Scheduler.Cycles += 12;
			ctx.R0 = 776u;
			ctx.R1 = 0u;
			Scheduler.Cycles += 22;
			goto L_14;
		}
	}
}
