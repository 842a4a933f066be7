/*
 * Two ARM9 routines run on a RecompContext register set and emulated memory, charging cycles to
 * Scheduler as they go. Each saves registers and the link register on the emulated stack and calls
 * helper routines, passing arguments in R0-R3. Each returns by popping the saved link register and
 * copying its bit 0 into the CPSR T bit. FUN_020A6030 gets a pointer through a stack slot that it
 * passes to FUN_020A40B0, and then fills a local two-word block. FUN_020A60A0 picks one of two
 * ways to fill a local block, depending on bit 27 of a loaded word. Both then pass that block to
 * FUN_020B0008 and FUN_020A414C, and both can be re-entered at the labels listed in their
 * pending-resume checks.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// Takes its argument in R0 and returns in R0: R5 - 1 when FUN_020A40B0 returns zero,
		/// otherwise 0. The saved-register slots at SP+0, SP+4 and SP+8 are reused as locals, so
		/// R1-R3 are popped from those slots rather than keeping their entry values.
		/// </summary>
		public static void FUN_020A6030(RecompContext ctx)
		{
			Recomp.NoteEntry(34234416u);
			// Caller's return address without bit 0; a popped return address equal to it is an
			// ordinary return, and any other value is routed as a jump.
			uint savedSplitCallbackTarget = ctx.R14 & 4294967294u;
			// On re-entry with a pending resume, the entry code is skipped and execution continues
			// at the label whose address matches.
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(34234432u)) {
					goto L_020a6040;
				}
				if (Recomp.TakePendingResume(34234440u)) {
					goto L_020a6048;
				}
				if (Recomp.TakePendingResume(34234448u)) {
					goto L_020a6050;
				}
				if (Recomp.TakePendingResume(34234470u)) {
					goto L_020a6066;
				}
				if (Recomp.TakePendingResume(34234488u)) {
					goto L_020a6078;
				}
				if (Recomp.TakePendingResume(34234498u)) {
					goto L_020a6082;
				}
				if (Recomp.TakePendingResume(34234504u)) {
					goto L_020a6088;
				}
			}
			// Charges the entry block's fetch cycles and lets the scheduler run due events before
			// any register or memory work.
			Scheduler.Cycles += CPUTiming.FetchCycles(34234400u, 8);
			Recomp.NoteBlock(ctx, 34234416u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34234416u);
			}
			// Pushes R1-R5 and LR as a descending 24-byte block with R1 at the lowest address and
			// LR at the highest, and leaves SP at the block base.
			uint sp = ctx.R13;
			uint addr = sp - 24u;
			Memory.Write32(addr + 0u, ctx.R1);
			Memory.Write32(addr + 4u, ctx.R2);
			Memory.Write32(addr + 8u, ctx.R3);
			Memory.Write32(addr + 12u, ctx.R4);
			Memory.Write32(addr + 16u, ctx.R5);
			Memory.Write32(addr + 20u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
			ctx.R13 = sp - 24u;
			// R2 receives a literal-pool constant, and R3 points at local slot SP+8, which is
			// zeroed just below before the call.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34234508u);
			ctx.R2 = 134234112u;
			ctx.R5 = 0u;
			ctx.R3 = ctx.R13 + 8u;
			// Copying R0 into R4 through an add of zero also sets the flags from it; R4 keeps the
			// argument for the later FUN_020B0008 call.
			uint lhs = ctx.R0;
			uint rhs = 0u;
			uint result = lhs + rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0u;
			ctx.C = result < lhs;
			ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
			ctx.R4 = result;
			Memory.Write32(ctx.R13 + 8u, ctx.R5);
			Scheduler.Cycles += CPUTiming.JumpCycles(34226352u);
			// The link value is the return label's address plus 1, so bit 0 marks a Thumb return.
			ctx.R14 = 34234433u;
			Recomp.PushActiveCall(34234432u);
			Funcs.FUN_020A40B0(ctx);
			Recomp.PopActiveCall();
			// If an unwind is in progress and cannot resume at this call's return point, the
			// method exits without running the rest of its body.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234432u)) {
				return;
			}
			L_020a6040:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234432u, 2);
			// Compares the call's result with zero: a nonzero result continues at L_020a6048, and
			// zero falls through to the early return.
			uint lhs_2 = ctx.R0;
			uint rhs_2 = 0u;
			uint res_2 = lhs_2 - rhs_2;
			ctx.N = (int)res_2 < 0;
			ctx.Z = res_2 == 0u;
			ctx.C = lhs_2 >= rhs_2;
			ctx.V = (int)((lhs_2 ^ rhs_2) & (lhs_2 ^ res_2)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34234440u);
				goto L_020a6048;
			}
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34234432u, 2);
			// The result is R5 - 1; with R5 still holding the 0 set before the call, this is
			// 0xFFFFFFFF.
			uint reg1 = ctx.R5;
			uint imm2 = 1u;
			uint res_3 = reg1 - imm2;
			ctx.N = (int)res_3 < 0;
			ctx.Z = res_3 == 0u;
			ctx.C = reg1 >= imm2;
			ctx.V = (int)((reg1 ^ imm2) & (reg1 ^ res_3)) < 0;
			ctx.R0 = res_3;
			// Pops the entry frame; R3 is popped from slot SP+8 rather than restored to its value
			// at entry.
			uint sp_2 = ctx.R13;
			uint addr_2 = sp_2;
			ctx.R1 = Memory.Read32(addr_2 + 0u);
			ctx.R2 = Memory.Read32(addr_2 + 4u);
			ctx.R3 = Memory.Read32(addr_2 + 8u);
			ctx.R4 = Memory.Read32(addr_2 + 12u);
			ctx.R5 = Memory.Read32(addr_2 + 16u);
			uint retAddr = Memory.Read32(addr_2 + 20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 6, false);
			ctx.R13 = sp_2 + 24u;
			Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1) != 0);
			// Any other return address is handled in one of three ways. A label in this method
			// continues there. An unlisted address inside the method's range raises an error. An
			// outside address becomes an indirect jump followed by a tail jump.
			if ((retAddr & 4294967294u) != savedSplitCallbackTarget) {
				switch (retAddr & 4294967294u) {
					case 34234440u: goto L_020a6048;
					case 34234470u: goto L_020a6066;
					case 34234488u: goto L_020a6078;
				}
				// The range runs from two bytes past the entry up to the start of FUN_020A60A0, so
				// it covers this method's body.
				if ((retAddr & 4294967294u) >= 34234418u && (retAddr & 4294967294u) < 34234528u) {
					throw Recomp.JumpError("FUN_020A6030", 34234438u, retAddr);
				}
				uint tailSavedSplitCallback = ctx.R14;
				Recomp.IndirectJump(ctx, retAddr);
				Recomp.TailJump(ctx, tailSavedSplitCallback, savedSplitCallbackTarget);
			}
			// Clears CPSR bit 5 (T) and sets it from bit 0 of the return address.
			ctx.WriteCPSR((uint)((ctx.CPSR & 4294967263u) | ((retAddr & 1) << 5)), (byte)0xFF);
			return;
			L_020a6048:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234432u, 4);
			// Loads the pointer left in slot SP+8, then the word at offset 4 of its target, and
			// passes that word to FUN_020A85DC.
			ctx.R0 = Loads.Word(ctx.R13 + 8u);
			ctx.R0 = Loads.Word(ctx.R0 + 4u);
			Scheduler.Cycles += CPUTiming.JumpCycles(34244060u);
			ctx.R14 = 34234449u;
			Recomp.PushActiveCall(34234448u);
			Funcs.FUN_020A85DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234448u)) {
				return;
			}
			L_020a6050:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234432u, 5);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34234512u);
			// Stores the result at SP+4 and a literal constant at SP+0, forming the two-word block
			// whose address is later passed to FUN_020B0008.
			ctx.R1 = 167804928u;
			Memory.Write32(ctx.R13 + 4u, ctx.R0);
			Memory.Write32(ctx.R13 + 0u, ctx.R1);
			// This compare with zero updates only Z, C and V. A zero result calls FUN_0200DFC8
			// with three literal values and 173 before continuing.
			uint lhs_3 = ctx.R0;
			uint rhs_3 = 0u;
			uint res_4 = lhs_3 - rhs_3;
			ctx.Z = res_4 == 0u;
			ctx.C = lhs_3 >= rhs_3;
			ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ res_4)) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34234470u);
				goto L_020a6066;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34234432u, 3) + CPUTiming.FetchCycles(34234464u, 3);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34234516u);
			ctx.R0 = 34639920u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34234520u);
			ctx.R1 = 34639772u;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34234524u);
			ctx.R2 = 34638629u;
			uint imm5 = 173u;
			ctx.N = (int)imm5 < 0;
			ctx.Z = imm5 == 0u;
			ctx.R3 = imm5;
			Scheduler.Cycles += CPUTiming.JumpCycles(33611720u);
			ctx.R14 = 34234471u;
			Recomp.PushActiveCall(34234470u);
			Funcs.FUN_0200DFC8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234470u)) {
				return;
			}
			L_020a6066:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234464u, 5);
			// 2 << 26 is 0x08000000, so this tests bit 27 of the word at SP+0. When the bit is
			// set, the word at offset 4 of the pointer held at SP+4 is incremented in memory.
			ctx.R0 = 2u;
			ctx.R1 = Loads.Word(ctx.R13 + 0u);
			ctx.R0 = ctx.R0 << 26;
			uint res_6 = ctx.R0 & ctx.R1;
			ctx.Z = res_6 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34234488u);
				goto L_020a6078;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34234464u, 4);
			ctx.R1 = Loads.Word(ctx.R13 + 4u);
			ctx.R0 = Loads.Word(ctx.R1 + 4u);
			ctx.R0 = ctx.R0 + 1u;
			Memory.Write32(ctx.R1 + 4u, ctx.R0);
			L_020a6078:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234464u, 4) + CPUTiming.FetchCycles(34234496u, 1);
			// Puts the original argument back in R0 and passes SP, the two-word block, as R1. R4
			// then holds SP, so the FUN_020A414C call below receives the same block.
			ctx.R0 = ctx.R4;
			ctx.R4 = ctx.R13;
			uint regD6 = ctx.R4;
			uint imm6 = 0u;
			uint result_8 = regD6 + imm6;
			ctx.N = (int)result_8 < 0;
			ctx.Z = result_8 == 0u;
			ctx.C = result_8 < regD6;
			ctx.V = (int)((regD6 ^ result_8) & (imm6 ^ result_8)) < 0;
			ctx.R1 = result_8;
			Scheduler.Cycles += CPUTiming.JumpCycles(34275336u);
			ctx.R14 = 34234499u;
			Recomp.PushActiveCall(34234498u);
			Funcs.FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234498u)) {
				return;
			}
			L_020a6082:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234496u, 3);
			uint regD6_2 = ctx.R4;
			uint imm6_2 = 0u;
			uint result_10 = regD6_2 + imm6_2;
			ctx.N = (int)result_10 < 0;
			ctx.Z = result_10 == 0u;
			ctx.C = result_10 < regD6_2;
			ctx.V = (int)((regD6_2 ^ result_10) & (imm6_2 ^ result_10)) < 0;
			ctx.R0 = result_10;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226508u);
			ctx.R14 = 34234505u;
			Recomp.PushActiveCall(34234504u);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234504u)) {
				return;
			}
			L_020a6088:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34234496u, 2);
			// Returns 0 on this path; R1-R3 are popped from the slots that were reused as locals.
			uint imm7 = 0u;
			ctx.N = (int)imm7 < 0;
			ctx.Z = imm7 == 0u;
			ctx.R0 = imm7;
			uint sp_6 = ctx.R13;
			uint addr_6 = sp_6;
			ctx.R1 = Memory.Read32(addr_6 + 0u);
			ctx.R2 = Memory.Read32(addr_6 + 4u);
			ctx.R3 = Memory.Read32(addr_6 + 8u);
			ctx.R4 = Memory.Read32(addr_6 + 12u);
			ctx.R5 = Memory.Read32(addr_6 + 16u);
			uint retAddr_2 = Memory.Read32(addr_6 + 20u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_6, 6, false);
			ctx.R13 = sp_6 + 24u;
			Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_2, (retAddr_2 & 1) != 0);
			// Uses the same return routing as the early exit, but reports its own address on
			// error.
			if ((retAddr_2 & 4294967294u) != savedSplitCallbackTarget) {
				switch (retAddr_2 & 4294967294u) {
					case 34234440u: goto L_020a6048;
					case 34234470u: goto L_020a6066;
					case 34234488u: goto L_020a6078;
				}
				if ((retAddr_2 & 4294967294u) >= 34234418u && (retAddr_2 & 4294967294u) < 34234528u) {
					throw Recomp.JumpError("FUN_020A6030", 34234506u, retAddr_2);
				}
				uint tailSavedSplitCallback = ctx.R14;
				Recomp.IndirectJump(ctx, retAddr_2);
				Recomp.TailJump(ctx, tailSavedSplitCallback, savedSplitCallbackTarget);
			}
			ctx.WriteCPSR((uint)((ctx.CPSR & 4294967263u) | ((retAddr_2 & 1) << 5)), (byte)0xFF);
		}

		/// <summary>
		/// Takes an object pointer in R0 and a signed value in R1. Its 32-byte frame holds 16 bytes
		/// of saved R3-R5 and LR, with 16 bytes of locals below them at SP+0..SP+15. It returns
		/// whatever FUN_020A414C leaves in R0.
		/// </summary>
		public static void FUN_020A60A0(RecompContext ctx)
		{
			Recomp.NoteEntry(34234528u);
			uint savedSplitCallbackTarget = ctx.R14 & 4294967294u;
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(34234548u)) {
					goto L_020a60b4;
				}
				if (Recomp.TakePendingResume(34234550u)) {
					goto L_020a60b6;
				}
				if (Recomp.TakePendingResume(34234554u)) {
					goto L_020a60ba;
				}
				if (Recomp.TakePendingResume(34234572u)) {
					goto L_020a60cc;
				}
				if (Recomp.TakePendingResume(34234582u)) {
					goto L_020a60d6;
				}
				if (Recomp.TakePendingResume(34234584u)) {
					goto L_020a60d8;
				}
				if (Recomp.TakePendingResume(34234594u)) {
					goto L_020a60e2;
				}
				if (Recomp.TakePendingResume(34234602u)) {
					goto L_020a60ea;
				}
				if (Recomp.TakePendingResume(34234608u)) {
					goto L_020a60f0;
				}
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34234528u, 5);
			Recomp.NoteBlock(ctx, 34234528u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 34234528u);
			}
			// Pushes R3, R4, R5 and LR, then lowers SP by 16 more for local scratch; the exit code
			// releases that space before popping.
			uint sp = ctx.R13;
			uint addr = sp - 16u;
			Memory.Write32(addr + 0u, ctx.R3);
			Memory.Write32(addr + 4u, ctx.R4);
			Memory.Write32(addr + 8u, ctx.R5);
			Memory.Write32(addr + 12u, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
			ctx.R13 = sp - 16u;
			ctx.R13 = ctx.R13 - 16u;
			ctx.R4 = ctx.R0;
			// Signed test for R1 < 0, using N != V after a compare with zero. For example, R1 =
			// 0xFFFFFFFF gives N=1 and V=0, so it skips the index adjustment and calls
			// FUN_020B0028.
			uint lhs = ctx.R1;
			uint rhs = 0u;
			uint result = lhs - rhs;
			ctx.N = (int)result < 0;
			ctx.Z = result == 0u;
			ctx.C = lhs >= rhs;
			ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
			if (ctx.N != ctx.V) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34234550u);
				goto L_020a60b6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34234528u, 5);
			// For R1 >= 0, R1 becomes R1 plus the word at object offset 40, minus 1. For example,
			// R1 = 3 with 10 stored there gives 12, which is passed to FUN_020B0034 with R0
			// unchanged.
			ctx.R2 = Loads.Word(ctx.R4 + 40u);
			ctx.R1 = ctx.R1 + ctx.R2;
			uint lhs_3 = ctx.R1;
			uint rhs_3 = 1u;
			uint res_2 = lhs_3 - rhs_3;
			ctx.N = (int)res_2 < 0;
			ctx.Z = res_2 == 0u;
			ctx.C = lhs_3 >= rhs_3;
			ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ res_2)) < 0;
			ctx.R1 = res_2;
			Scheduler.Cycles += CPUTiming.JumpCycles(34275380u);
			ctx.R14 = 34234549u;
			Recomp.PushActiveCall(34234548u);
			Funcs.FUN_020B0034(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234548u)) {
				return;
			}
			L_020a60b4:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234528u, 1);
			// Branches over the FUN_020B0028 call, so only one of the two routines runs.
			Scheduler.Cycles += CPUTiming.JumpCycles(34234554u);
			goto L_020a60ba;
			L_020a60b6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234528u, 2);
			Scheduler.Cycles += CPUTiming.JumpCycles(34275368u);
			ctx.R14 = 34234555u;
			Recomp.PushActiveCall(34234554u);
			Funcs.FUN_020B0028(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234554u)) {
				return;
			}
			L_020a60ba:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234528u, 3) + CPUTiming.FetchCycles(34234560u, 3);
			// Both paths meet here with the called routine's result in R0. R2 keeps it as a
			// pointer, and the word at R2+0 is tested against bit 27.
			uint regD6 = ctx.R0;
			uint immD6 = 0u;
			uint res_4 = regD6 + immD6;
			ctx.V = (int)((regD6 ^ res_4) & (immD6 ^ res_4)) < 0;
			ctx.R2 = res_4;
			ctx.R0 = 2u;
			ctx.R1 = Loads.Word(ctx.R2 + 0u);
			uint shifted_5 = ctx.R0 << 26;
			// The carry out of LSL #26 is bit 6 of the source (32 - 26 = 6). With R0 = 2 that bit
			// is clear, so C ends as 0.
			ctx.C = (ctx.R0 & 64u) != 0u;
			ctx.R0 = shifted_5;
			uint res_5 = ctx.R0 & ctx.R1;
			ctx.N = (int)res_5 < 0;
			ctx.Z = res_5 == 0u;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(34234584u);
				goto L_020a60d8;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34234560u, 3);
			// When the bit is set, the word at R2+4 goes to FUN_020A8DE0. Its result and the local
			// block at SP+8 then go to FUN_020A4EB0, with R5 recording SP+8.
			ctx.R0 = Loads.Word(ctx.R2 + 4u);
			Scheduler.Cycles += CPUTiming.JumpCycles(34246112u);
			ctx.R14 = 34234573u;
			Recomp.PushActiveCall(34234572u);
			Funcs.FUN_020A8DE0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234572u)) {
				return;
			}
			L_020a60cc:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234560u, 5);
			ctx.R5 = ctx.R13 + 8u;
			ctx.R1 = ctx.R0;
			uint regD6_2 = ctx.R5;
			uint imm6 = 0u;
			uint result_9 = regD6_2 + imm6;
			ctx.N = (int)result_9 < 0;
			ctx.Z = result_9 == 0u;
			ctx.C = result_9 < regD6_2;
			ctx.V = (int)((regD6_2 ^ result_9) & (imm6 ^ result_9)) < 0;
			ctx.R0 = result_9;
			Scheduler.Cycles += CPUTiming.JumpCycles(34229936u);
			ctx.R14 = 34234583u;
			Recomp.PushActiveCall(34234582u);
			Funcs.FUN_020A4EB0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234582u)) {
				return;
			}
			L_020a60d6:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234560u, 1);
			Scheduler.Cycles += CPUTiming.JumpCycles(34234594u);
			goto L_020a60e2;
			L_020a60d8:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234560u, 4) + CPUTiming.FetchCycles(34234592u, 1);
			// When the bit is clear, the block at SP+0 is used instead: FUN_020A4810 gets SP and
			// the pointer in R2. R5 records SP, so the shared tail uses whichever block was
			// filled.
			ctx.R5 = ctx.R13;
			ctx.R0 = ctx.R5;
			uint regD6_4 = ctx.R2;
			uint imm6_3 = 0u;
			uint result_13 = regD6_4 + imm6_3;
			ctx.N = (int)result_13 < 0;
			ctx.Z = result_13 == 0u;
			ctx.C = result_13 < regD6_4;
			ctx.V = (int)((regD6_4 ^ result_13) & (imm6_3 ^ result_13)) < 0;
			ctx.R1 = result_13;
			Scheduler.Cycles += CPUTiming.JumpCycles(34228240u);
			ctx.R14 = 34234595u;
			Recomp.PushActiveCall(34234594u);
			Funcs.FUN_020A4810(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234594u)) {
				return;
			}
			L_020a60e2:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234592u, 4);
			// Shared tail: FUN_020B0008 gets the saved object and the chosen block, then
			// FUN_020A414C gets the block alone.
			ctx.R0 = ctx.R4;
			uint regD6_6 = ctx.R5;
			uint imm6_4 = 0u;
			uint result_15 = regD6_6 + imm6_4;
			ctx.N = (int)result_15 < 0;
			ctx.Z = result_15 == 0u;
			ctx.C = result_15 < regD6_6;
			ctx.V = (int)((regD6_6 ^ result_15) & (imm6_4 ^ result_15)) < 0;
			ctx.R1 = result_15;
			Scheduler.Cycles += CPUTiming.JumpCycles(34275336u);
			ctx.R14 = 34234603u;
			Recomp.PushActiveCall(34234602u);
			Funcs.FUN_020B0008(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234602u)) {
				return;
			}
			L_020a60ea:
			Scheduler.Cycles += CPUTiming.FetchCycles(34234592u, 3);
			uint regD6_7 = ctx.R5;
			uint imm6_5 = 0u;
			uint result_17 = regD6_7 + imm6_5;
			ctx.N = (int)result_17 < 0;
			ctx.Z = result_17 == 0u;
			ctx.C = result_17 < regD6_7;
			ctx.V = (int)((regD6_7 ^ result_17) & (imm6_5 ^ result_17)) < 0;
			ctx.R0 = result_17;
			Scheduler.Cycles += CPUTiming.JumpCycles(34226508u);
			ctx.R14 = 34234609u;
			Recomp.PushActiveCall(34234608u);
			Funcs.FUN_020A414C(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34234608u)) {
				return;
			}
			L_020a60f0:
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34234592u, 2);
			// Releases the 16 local bytes first, so the pop reads the slots written at entry.
			// Because the locals sit below the saved registers, R3 comes back unchanged here.
			ctx.R13 = ctx.R13 + 16u;
			uint sp_7 = ctx.R13;
			uint addr_7 = sp_7;
			ctx.R3 = Memory.Read32(addr_7 + 0u);
			ctx.R4 = Memory.Read32(addr_7 + 4u);
			ctx.R5 = Memory.Read32(addr_7 + 8u);
			uint retAddr_2 = Memory.Read32(addr_7 + 12u);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7, 4, false);
			ctx.R13 = sp_7 + 16u;
			Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_2, (retAddr_2 & 1) != 0);
			// Accepted labels are the two branch targets and the two merge points; the error range
			// ends at the end of this method's body.
			if ((retAddr_2 & 4294967294u) != savedSplitCallbackTarget) {
				switch (retAddr_2 & 4294967294u) {
					case 34234550u: goto L_020a60b6;
					case 34234554u: goto L_020a60ba;
					case 34234584u: goto L_020a60d8;
					case 34234594u: goto L_020a60e2;
				}
				if ((retAddr_2 & 4294967294u) >= 34234530u && (retAddr_2 & 4294967294u) < 34234612u) {
					throw Recomp.JumpError("FUN_020A60A0", 34234610u, retAddr_2);
				}
				uint tailSavedSplitCallback = ctx.R14;
				Recomp.IndirectJump(ctx, retAddr_2);
				Recomp.TailJump(ctx, tailSavedSplitCallback, savedSplitCallbackTarget);
			}
			ctx.WriteCPSR((uint)((ctx.CPSR & 4294967263u) | ((retAddr_2 & 1) << 5)), (byte)0xFF);
		}
	}
}
