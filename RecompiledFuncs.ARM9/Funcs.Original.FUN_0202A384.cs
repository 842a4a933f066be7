/*
 * Compacts doubly linked lists of nodes held in emulated memory, applying ARM register semantics
 * to ctx and charging fetch, load and branch cycles to Scheduler.Cycles. A table pointer, picked
 * from a word array by a global index, gives two groups of 32-byte list headers: the first pass
 * walks the group at table+12 and the second the group at table+16. In each pass a node swaps
 * places with its predecessor when the predecessor is not the header, has bit 31 of word 12 clear,
 * and has a 30-bit size at least as large as the node's. A swap also merges a following free node
 * into the predecessor, passes old and new positions to FUN_020297B8 and rewrites a halfword in
 * the node's payload. Each pass counts down its own copy of the budget passed in R0, and R0
 * returns 1 if any swap completed, else 0.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// R3–R7, SP and the return target are saved on entry and restored before any exit path
		/// except the early return on unwind.
		/// </summary>
		public static void FUN_0202A384(RecompContext ctx)
		{
			Recomp.NoteEntry(33727364u);
			// Bit 0 of LR is the Thumb flag of the caller, so it is cleared here to compare with
			// the popped PC at exit; an LR of 0x1001 becomes 0x1000.
			uint returnAddress = ctx.R14 & 4294967294u;
			// When a callee unwound and a resume was recorded, each TakePendingResume tests one
			// block address and the first match jumps into that block, skipping the prologue and
			// reusing the stack slots left there.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(33727394u))
				{
					goto label_0;
				}
				if (Recomp.TakePendingResume(33727418u))
				{
					goto label_1;
				}
				if (Recomp.TakePendingResume(33727540u))
				{
					goto label_2;
				}
				if (Recomp.TakePendingResume(33727542u))
				{
					goto label_3;
				}
				if (Recomp.TakePendingResume(33727558u))
				{
					goto label_4;
				}
				if (Recomp.TakePendingResume(33727576u))
				{
					goto label_5;
				}
				if (Recomp.TakePendingResume(33727584u))
				{
					goto label_6;
				}
				if (Recomp.TakePendingResume(33727600u))
				{
					goto label_7;
				}
				if (Recomp.TakePendingResume(33727624u))
				{
					goto label_8;
				}
				if (Recomp.TakePendingResume(33727626u))
				{
					goto label_9;
				}
				if (Recomp.TakePendingResume(33727642u))
				{
					goto label_10;
				}
				if (Recomp.TakePendingResume(33727644u))
				{
					goto label_11;
				}
				if (Recomp.TakePendingResume(33727654u))
				{
					goto label_12;
				}
				if (Recomp.TakePendingResume(33727666u))
				{
					goto label_13;
				}
				if (Recomp.TakePendingResume(33727678u))
				{
					goto label_14;
				}
				if (Recomp.TakePendingResume(33727682u))
				{
					goto label_15;
				}
				if (Recomp.TakePendingResume(33727728u))
				{
					goto label_16;
				}
				if (Recomp.TakePendingResume(33727856u))
				{
					goto label_17;
				}
				if (Recomp.TakePendingResume(33727858u))
				{
					goto label_18;
				}
				if (Recomp.TakePendingResume(33727874u))
				{
					goto label_19;
				}
				if (Recomp.TakePendingResume(33727896u))
				{
					goto label_20;
				}
				if (Recomp.TakePendingResume(33727906u))
				{
					goto label_21;
				}
				if (Recomp.TakePendingResume(33727926u))
				{
					goto label_22;
				}
				if (Recomp.TakePendingResume(33727934u))
				{
					goto label_23;
				}
				if (Recomp.TakePendingResume(33727944u))
				{
					goto label_24;
				}
				if (Recomp.TakePendingResume(33727946u))
				{
					goto label_25;
				}
				if (Recomp.TakePendingResume(33727956u))
				{
					goto label_26;
				}
			}
			// The prologue's fetch cost is charged up front, and at each block start HandleEvents
			// runs once the cycle count reaches NextEvent.
			Scheduler.Cycles += CPUTiming.FetchCycles(33727360u, 14, true)
				+ CPUTiming.FetchCycles(33727392u, 1, true);
			// entry/prologue block
			Recomp.NoteBlock(ctx, 33727364u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33727364u); }
			uint sp = ctx.R13;
			// Pushes R3–R7 and LR as six words below SP, with R3 lowest; SequentialSaving credits
			// back cycles for the burst store.
			uint stackAddress = sp - 24;
			Memory.Write32(stackAddress, ctx.R3);
			Memory.Write32(stackAddress + 4, ctx.R4);
			Memory.Write32(stackAddress + 8, ctx.R5);
			Memory.Write32(stackAddress + 12, ctx.R6);
			Memory.Write32(stackAddress + 16, ctx.R7);
			Memory.Write32(stackAddress + 20, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress, 6, true);
			ctx.R13 = sp - 24;
			// 72 bytes of locals: sp+0 fifth argument to FUN_020297B8, sp+4 second-pass budget,
			// sp+8 node size in pass two, sp+12 pass-one header index, sp+16 pass-one budget,
			// sp+20..32 and sp+36..48 header, end marker, payload pointer and old position per
			// pass, sp+52 table pointer, sp+56..68 halfword masks.
			ctx.R13 = ctx.R13 - 72;
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727960u);
			// The word at this address is an index scaled by 4 into the word array that starts one
			// word later; an index of 3 reads the word 12 bytes past 34783876.
			ctx.R0 = 34783872u;
			ctx.R0 = Loads.Word(ctx.R0);
			ctx.R1 = ctx.R0 << 2;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727964u);
			ctx.R0 = 34783876u;
			ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
			// The header index starts at 0, and the budget is copied to sp+16 so the first pass
			// counts down without touching sp+4, which the second pass uses.
			ctx.R1 = 0u;
			Memory.Write32(ctx.R13 + 12, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R13 + 4);
			Memory.Write32(ctx.R13 + 52, ctx.R0);
			// R0 = 0 is the result unless a swap sets it to 1.
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 16, ctx.R1);
			Scheduler.Cycles += CPUTiming.JumpCycles(33727666u, true);
			// Enters the first pass at its loop test, so a header count of zero or less runs no
			// iteration.
			goto label_13;
			label_0:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727392u, 12, true);
			// block
			Recomp.NoteBlock(ctx, 33727394u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33727394u); }
			// Header i lives at [table+12] + i*32; i = 2 gives base + 64. sp+24 holds header+16,
			// the end marker of that list, and the walk starts at the word at header+4.
			ctx.R1 = Loads.Word(ctx.R13 + 52);
			ctx.R2 = Loads.Word(ctx.R1 + 12);
			ctx.R1 = Loads.Word(ctx.R13 + 12);
			ctx.R1 = ctx.R1 << 5;
			ctx.R1 = ctx.R2 + ctx.R1;
			Memory.Write32(ctx.R13 + 20, ctx.R1);
			Memory.Write32(ctx.R13 + 24, ctx.R1);
			ctx.R1 = ctx.R1 + 16;
			Memory.Write32(ctx.R13 + 24, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R13 + 20);
			ctx.R2 = Loads.Word(ctx.R1 + 4);
			Scheduler.Cycles += CPUTiming.JumpCycles(33727644u, true);
			goto label_11;
			label_1:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727392u, 3, true)
				+ CPUTiming.FetchCycles(33727424u, 2, true);
			// block
			Recomp.NoteBlock(ctx, 33727418u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33727418u); }
			// R5 takes word 0 of the node (its back link) and R6 word 4 (its forward link),
			// captured before relinking changes them.
			ctx.R5 = Loads.Word(ctx.R2);
			ctx.R1 = Loads.Word(ctx.R13 + 20);
			ctx.R6 = Loads.Word(ctx.R2 + 4);
			// A node whose back link is the header itself is first in its list and stays put.
			uint alu = ctx.R5 - ctx.R1;
			ctx.Z = alu == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727642u, true);
				goto label_10;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727424u, 3, true);
			// Bit 31 set in the predecessor's word 12 also blocks the swap.
			ctx.R1 = Loads.Word(ctx.R5 + 12);
			uint shift = ctx.R1 >> 31;
			ctx.Z = shift == 0;
			ctx.R3 = shift;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727642u, true);
				goto label_10;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727424u, 7, true);
			ctx.R3 = Loads.Word(ctx.R2 + 12);
			// Shifting left then right by 2 keeps the low 30 bits as a size; the swap needs
			// predecessor size >= node size, compared unsigned.
			ctx.R1 = ctx.R1 << 2;
			ctx.R3 = ctx.R3 << 2;
			ctx.R7 = ctx.R3 >> 2;
			ctx.R1 = ctx.R1 >> 2;
			uint alu_1 = ctx.R1;
			uint aluRhs = ctx.R7;
			ctx.C = alu_1 >= aluRhs;
			if (!ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727642u, true);
				goto label_10;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727424u, 4, true)
				+ CPUTiming.FetchCycles(33727456u, 16, true)
				+ CPUTiming.FetchCycles(33727488u, 3, true);
			// sp+28 keeps the node's payload pointer (node+16) and sp+32 its word 8, both used
			// after the relinking.
			ctx.R0 = ctx.R2;
			Memory.Write32(ctx.R13 + 28, ctx.R0);
			ctx.R0 = ctx.R0 + 16;
			Memory.Write32(ctx.R13 + 28, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R2 + 8);
			ctx.R4 = Loads.Word(ctx.R5 + 8);
			Memory.Write32(ctx.R13 + 32, ctx.R0);
			// These six stores exchange node and predecessor: the node takes the predecessor's
			// back link, the predecessor takes the node's forward link, each points at the other,
			// and both outer neighbours are repointed.
			ctx.R0 = Loads.Word(ctx.R5);
			Memory.Write32(ctx.R2, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R2 + 4);
			Memory.Write32(ctx.R5 + 4, ctx.R0);
			Memory.Write32(ctx.R2 + 4, ctx.R5);
			Memory.Write32(ctx.R5, ctx.R2);
			ctx.R0 = Loads.Word(ctx.R2);
			Memory.Write32(ctx.R0 + 4, ctx.R2);
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			Memory.Write32(ctx.R0, ctx.R5);
			// The node takes the predecessor's old word 8 and the predecessor's moves up by the
			// node size; a predecessor at 0x2000 and node size 0x20 give node 0x2000 and
			// predecessor 0x2020.
			Memory.Write32(ctx.R2 + 8, ctx.R4);
			ctx.R0 = ctx.R4 + ctx.R7;
			Memory.Write32(ctx.R5 + 8, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 24);
			// No merge when the node that followed is the list's end marker or has bit 31 set.
			uint alu_2 = ctx.R6 - ctx.R0;
			ctx.Z = alu_2 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727542u, true);
				goto label_3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727488u, 3, true);
			ctx.R1 = Loads.Word(ctx.R6 + 12);
			uint shift_1 = ctx.R1 >> 31;
			ctx.Z = shift_1 == 0;
			ctx.R0 = shift_1;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727542u, true);
				goto label_3;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727488u, 10, true)
				+ CPUTiming.FetchCycles(33727520u, 10, true);
			// The merged word keeps the predecessor's top two bits and adds the follower's 30-bit
			// size, masked to 30 bits; 0x40000010 plus a size of 8 gives 0x40000018.
			ctx.R0 = 3u;
			ctx.R2 = Loads.Word(ctx.R5 + 12);
			ctx.R0 = ctx.R0 << 30;
			ctx.R0 = ctx.R0 & ctx.R2;
			ctx.R2 = ctx.R2 << 2;
			ctx.R1 = ctx.R1 << 2;
			ctx.R2 = ctx.R2 >> 2;
			ctx.R1 = ctx.R1 >> 2;
			ctx.R2 = ctx.R2 + ctx.R1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 & ctx.R2;
			ctx.R0 = ctx.R0 | ctx.R1;
			Memory.Write32(ctx.R5 + 12, ctx.R0);
			// The follower is unlinked: the predecessor's forward link skips it and the next
			// node's back link points to the predecessor. The add of zero only copies R6 into R1
			// with flags.
			ctx.R0 = Loads.Word(ctx.R6 + 4);
			uint adder = ctx.R6;
			uint adder_1 = 0u;
			uint adder_2 = adder + adder_1;
			ctx.N = (int)adder_2 < 0;
			ctx.Z = adder_2 == 0;
			ctx.C = adder_2 < adder;
			ctx.V = (int)((adder ^ adder_2) & (adder_1 ^ adder_2)) < 0;
			ctx.R1 = adder_2;
			Memory.Write32(ctx.R5 + 4, ctx.R0);
			Memory.Write32(ctx.R0, ctx.R5);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727972u);
			// FUN_02029AF8 receives the unlinked follower in R1 and a fixed address in R0.
			ctx.R0 = 34783916u;
			Scheduler.Cycles += CPUTiming.JumpCycles(33725176u, true);
			ctx.R14 = 33727541u;
			Recomp.PushActiveCall(33727540u); // BL FUN_02029af8
			Funcs.FUN_02029AF8(ctx);
			Recomp.PopActiveCall();
			// If the callee is unwinding and no resume is set here, this returns at once; the
			// label below is the re-entry point for a later resume.
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727540u)) { return; }
			label_2:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727520u, 1, true);
			// After a merge R6 reloads the predecessor's new forward link so the walk skips the
			// merged node.
			ctx.R6 = Loads.Word(ctx.R5 + 4);
			label_3:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727520u, 5, true)
				+ CPUTiming.FetchCycles(33727552u, 3, true);
			// FUN_020297B8 gets R0 = the node's new position, R1 = its old word 8, R2 = its size,
			// R3 = 0 and a zero word at sp+0 as fifth argument.
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 0, ctx.R0);
			ctx.R1 = Loads.Word(ctx.R13 + 32);
			ctx.R0 = ctx.R4;
			uint adder_3 = ctx.R7;
			uint adder_4 = 0u;
			uint adder_5 = adder_3 + adder_4;
			ctx.C = adder_5 < adder_3;
			ctx.V = (int)((adder_3 ^ adder_5) & (adder_4 ^ adder_5)) < 0;
			ctx.R2 = adder_5;
			uint alu_3 = 0u;
			ctx.N = (int)alu_3 < 0;
			ctx.Z = alu_3 == 0;
			ctx.R3 = alu_3;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724344u, true);
			ctx.R14 = 33727559u;
			Recomp.PushActiveCall(33727558u); // BL FUN_020297b8
			Funcs.FUN_020297B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727558u)) { return; }
			label_4:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727552u, 6, true);
			// The low three bits of the halfword at payload+6 select an extra step, taken only
			// when they equal 5.
			ctx.R0 = Loads.Word(ctx.R13 + 28);
			ctx.R0 = Loads.Halfword(ctx.R0 + 6);
			ctx.R0 = ctx.R0 << 29;
			ctx.R0 = ctx.R0 >> 29;
			uint alu_4 = ctx.R0 - 5;
			ctx.Z = alu_4 == 0;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727600u, true);
				goto label_7;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727552u, 3, true);
			// Both positions pass through FUN_02029BA0 and the results become R0 and R1 of a
			// second FUN_020297B8 call with half the size; size 0x20 gives 0x10.
			uint adder_6 = ctx.R4;
			uint adder_7 = 0u;
			uint adder_8 = adder_6 + adder_7;
			ctx.N = (int)adder_8 < 0;
			ctx.Z = adder_8 == 0;
			ctx.C = adder_8 < adder_6;
			ctx.V = (int)((adder_6 ^ adder_8) & (adder_7 ^ adder_8)) < 0;
			ctx.R0 = adder_8;
			Scheduler.Cycles += CPUTiming.JumpCycles(33725344u, true);
			ctx.R14 = 33727577u;
			Recomp.PushActiveCall(33727576u); // BL FUN_02029ba0
			Funcs.FUN_02029BA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727576u)) { return; }
			label_5:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727552u, 4, true);
			uint adder_9 = ctx.R0;
			uint adder_10 = 0u;
			uint adder_11 = adder_9 + adder_10;
			ctx.N = (int)adder_11 < 0;
			ctx.Z = adder_11 == 0;
			ctx.C = adder_11 < adder_9;
			ctx.V = (int)((adder_9 ^ adder_11) & (adder_10 ^ adder_11)) < 0;
			ctx.R5 = adder_11;
			ctx.R0 = Loads.Word(ctx.R13 + 32);
			Scheduler.Cycles += CPUTiming.JumpCycles(33725344u, true);
			ctx.R14 = 33727585u;
			Recomp.PushActiveCall(33727584u); // BL FUN_02029ba0
			Funcs.FUN_02029BA0(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727584u)) { return; }
			label_6:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727584u, 8, true);
			ctx.R1 = ctx.R0;
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 0, ctx.R0);
			uint adder_12 = ctx.R5;
			uint adder_13 = 0u;
			uint adder_14 = adder_12 + adder_13;
			ctx.V = (int)((adder_12 ^ adder_14) & (adder_13 ^ adder_14)) < 0;
			ctx.R0 = adder_14;
			uint shift_2 = ctx.R7 >> 1;
			ctx.C = (ctx.R7 & 1) != 0;
			ctx.R2 = shift_2;
			uint alu_5 = 0u;
			ctx.N = (int)alu_5 < 0;
			ctx.Z = alu_5 == 0;
			ctx.R3 = alu_5;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724344u, true);
			ctx.R14 = 33727601u;
			Recomp.PushActiveCall(33727600u); // BL FUN_020297b8
			Funcs.FUN_020297B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727600u)) { return; }
			label_7:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727584u, 4, true);
			// If table word 20 is zero, or the new position is below 109445120, the stored value
			// is position >> 3; otherwise 131072 is subtracted first. Position 0x100 on the first
			// path gives 0x20.
			ctx.R0 = Loads.Word(ctx.R13 + 52);
			ctx.R0 = Loads.Word(ctx.R0 + 20);
			uint alu_6 = ctx.R0;
			ctx.Z = alu_6 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727624u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33727584u, 3, true)
					+ CPUTiming.ReadWordCycles(33727976u);
				ctx.R0 = 109445120u;
				uint alu_7 = ctx.R4;
				uint aluRhs_1 = ctx.R0;
				ctx.C = alu_7 >= aluRhs_1;
				if (!ctx.C)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33727624u, true);
				}
				else
				{
					Scheduler.Cycles += CPUTiming.FetchCycles(33727584u, 1, true)
						+ CPUTiming.FetchCycles(33727616u, 4, true);
					ctx.R0 = 2u;
					ctx.R0 = ctx.R0 << 16;
					ctx.R0 = ctx.R4 - ctx.R0;
					ctx.R1 = ctx.R0 >> 3;
					Scheduler.Cycles += CPUTiming.JumpCycles(33727626u, true);
					goto label_9;
				}
			}
			label_8:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727616u, 1, true);
			ctx.R1 = ctx.R4 >> 3;
			label_9:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727616u, 8, true);
			ctx.R0 = Loads.Word(ctx.R13 + 28);
			// The value is stored as the halfword at payload+4, so only its low 16 bits survive.
			Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
			// Each swap spends one unit of first-pass budget and sets R0 = 1; the signed test
			// sends a budget of zero or less to label_12, which ends the whole pass.
			ctx.R1 = Loads.Word(ctx.R13 + 16);
			ctx.R0 = 1u;
			ctx.R1 = ctx.R1 - 1;
			Memory.Write32(ctx.R13 + 16, ctx.R1);
			uint alu_8 = ctx.R1;
			uint aluRhs_2 = 0u;
			uint alu_9 = alu_8 - aluRhs_2;
			ctx.N = (int)alu_9 < 0;
			ctx.Z = alu_9 == 0;
			ctx.V = (int)((alu_8 ^ aluRhs_2) & (alu_8 ^ alu_9)) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727654u, true);
				goto label_12;
			}
			label_10:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727616u, 1, true);
			// The walk resumes from the saved successor, because after the swap the node's own
			// forward link points back at its predecessor.
			ctx.R2 = ctx.R6;
			label_11:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727616u, 2, true);
			// A null link or the list's end marker ends this list.
			uint alu_10 = ctx.R2;
			ctx.Z = alu_10 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727654u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 3, true);
				ctx.R1 = Loads.Word(ctx.R13 + 24);
				uint alu_11 = ctx.R2 - ctx.R1;
				ctx.Z = alu_11 == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33727418u, true);
					goto label_1;
				}
			}
			label_12:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 3, true);
			// A spent budget ends the first pass; otherwise the next header is taken.
			ctx.R1 = Loads.Word(ctx.R13 + 16);
			uint alu_12 = ctx.R1;
			uint aluRhs_3 = 0u;
			uint alu_13 = alu_12 - aluRhs_3;
			ctx.N = (int)alu_13 < 0;
			ctx.Z = alu_13 == 0;
			ctx.V = (int)((alu_12 ^ aluRhs_3) & (alu_12 ^ alu_13)) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727678u, true);
				goto label_14;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 3, true);
			ctx.R1 = Loads.Word(ctx.R13 + 12);
			ctx.R1 = ctx.R1 + 1;
			Memory.Write32(ctx.R13 + 12, ctx.R1);
			label_13:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 5, true);
			// The loop test compares the index signed against table word 4, the header count of
			// this group.
			ctx.R1 = Loads.Word(ctx.R13 + 52);
			ctx.R2 = Loads.Word(ctx.R1 + 4);
			ctx.R1 = Loads.Word(ctx.R13 + 12);
			uint alu_14 = ctx.R1;
			uint aluRhs_4 = ctx.R2;
			uint alu_15 = alu_14 - aluRhs_4;
			ctx.N = (int)alu_15 < 0;
			ctx.V = (int)((alu_14 ^ aluRhs_4) & (alu_14 ^ alu_15)) < 0;
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727678u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(33727394u, true);
				goto label_0;
			}
			label_14:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727648u, 1, true)
				+ CPUTiming.FetchCycles(33727680u, 1, true);
			// The second pass reuses R7 as its header index, starting at 0.
			ctx.R7 = 0u;
			Scheduler.Cycles += CPUTiming.JumpCycles(33727946u, true);
			goto label_25;
			label_15:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727680u, 15, true)
				+ CPUTiming.FetchCycles(33727712u, 8, true);
			// block
			Recomp.NoteBlock(ctx, 33727682u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33727682u); }
			// Second-pass headers sit at [table+16] + index*32, with their end marker at header+16
			// in sp+40.
			ctx.R1 = Loads.Word(ctx.R13 + 52);
			ctx.R2 = Loads.Word(ctx.R1 + 16);
			ctx.R1 = ctx.R7 << 5;
			ctx.R1 = ctx.R2 + ctx.R1;
			Memory.Write32(ctx.R13 + 36, ctx.R1);
			Memory.Write32(ctx.R13 + 40, ctx.R1);
			ctx.R1 = ctx.R1 + 16;
			Memory.Write32(ctx.R13 + 40, ctx.R1);
			ctx.R1 = Loads.Word(ctx.R13 + 36);
			ctx.R2 = Loads.Word(ctx.R1 + 4);
			// 0x3FFFFFFF << 13 wraps to 0xFFFFE000 and >> 17 gives 0x1FFF; the two pairs of slots
			// hold identical values, one pair per encoding below.
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 << 13;
			Memory.Write32(ctx.R13 + 68, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 >> 17;
			Memory.Write32(ctx.R13 + 64, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 << 13;
			Memory.Write32(ctx.R13 + 60, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 >> 17;
			Memory.Write32(ctx.R13 + 56, ctx.R1);
			Scheduler.Cycles += CPUTiming.JumpCycles(33727934u, true);
			goto label_23;
			label_16:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727712u, 5, true);
			// block
			Recomp.NoteBlock(ctx, 33727728u);
			if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33727728u); }
			// Same tests as the first pass, but R4 holds the successor and the node size goes to
			// sp+8 because R7 is in use as the index.
			ctx.R5 = Loads.Word(ctx.R2);
			ctx.R1 = Loads.Word(ctx.R13 + 36);
			ctx.R4 = Loads.Word(ctx.R2 + 4);
			uint alu_16 = ctx.R5 - ctx.R1;
			ctx.Z = alu_16 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727926u, true);
				goto label_22;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727712u, 3, true);
			ctx.R1 = Loads.Word(ctx.R5 + 12);
			uint shift_3 = ctx.R1 >> 31;
			ctx.Z = shift_3 == 0;
			ctx.R3 = shift_3;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727926u, true);
				goto label_22;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727744u, 9, true);
			ctx.R3 = Loads.Word(ctx.R2 + 12);
			ctx.R1 = ctx.R1 << 2;
			ctx.R3 = ctx.R3 << 2;
			ctx.R3 = ctx.R3 >> 2;
			Memory.Write32(ctx.R13 + 8, ctx.R3);
			ctx.R3 = ctx.R1 >> 2;
			ctx.R1 = Loads.Word(ctx.R13 + 8);
			uint alu_17 = ctx.R3;
			uint alu_18 = ctx.R1;
			ctx.C = alu_17 >= alu_18;
			if (!ctx.C)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727926u, true);
				goto label_22;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727744u, 7, true)
				+ CPUTiming.FetchCycles(33727776u, 16, true)
				+ CPUTiming.FetchCycles(33727808u, 1, true);
			ctx.R0 = ctx.R2;
			Memory.Write32(ctx.R13 + 44, ctx.R0);
			ctx.R0 = ctx.R0 + 16;
			Memory.Write32(ctx.R13 + 44, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R2 + 8);
			// R6 takes the predecessor's old word 8, which becomes the node's new position.
			ctx.R6 = Loads.Word(ctx.R5 + 8);
			Memory.Write32(ctx.R13 + 48, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R5);
			Memory.Write32(ctx.R2, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R2 + 4);
			Memory.Write32(ctx.R5 + 4, ctx.R0);
			Memory.Write32(ctx.R2 + 4, ctx.R5);
			Memory.Write32(ctx.R5, ctx.R2);
			ctx.R0 = Loads.Word(ctx.R2);
			Memory.Write32(ctx.R0 + 4, ctx.R2);
			ctx.R0 = Loads.Word(ctx.R5 + 4);
			Memory.Write32(ctx.R0, ctx.R5);
			// As in the first pass, the node takes the predecessor's old position and the
			// predecessor moves up by the node size.
			ctx.R0 = ctx.R1;
			Memory.Write32(ctx.R2 + 8, ctx.R6);
			ctx.R0 = ctx.R6 + ctx.R0;
			Memory.Write32(ctx.R5 + 8, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R13 + 40);
			// The merge step matches the first pass, with R4 as the follower.
			uint alu_19 = ctx.R4 - ctx.R0;
			ctx.Z = alu_19 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727858u, true);
				goto label_18;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727808u, 3, true);
			ctx.R1 = Loads.Word(ctx.R4 + 12);
			uint shift_4 = ctx.R1 >> 31;
			ctx.Z = shift_4 == 0;
			ctx.R0 = shift_4;
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727858u, true);
				goto label_18;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727808u, 12, true)
				+ CPUTiming.FetchCycles(33727840u, 8, true);
			ctx.R0 = 3u;
			ctx.R2 = Loads.Word(ctx.R5 + 12);
			ctx.R0 = ctx.R0 << 30;
			ctx.R0 = ctx.R0 & ctx.R2;
			ctx.R2 = ctx.R2 << 2;
			ctx.R1 = ctx.R1 << 2;
			ctx.R2 = ctx.R2 >> 2;
			ctx.R1 = ctx.R1 >> 2;
			ctx.R2 = ctx.R2 + ctx.R1;
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727968u);
			ctx.R1 = 1073741823u;
			ctx.R1 = ctx.R1 & ctx.R2;
			ctx.R0 = ctx.R0 | ctx.R1;
			Memory.Write32(ctx.R5 + 12, ctx.R0);
			ctx.R0 = Loads.Word(ctx.R4 + 4);
			uint adder_15 = ctx.R4;
			uint adder_16 = 0u;
			uint adder_17 = adder_15 + adder_16;
			ctx.N = (int)adder_17 < 0;
			ctx.Z = adder_17 == 0;
			ctx.C = adder_17 < adder_15;
			ctx.V = (int)((adder_15 ^ adder_17) & (adder_16 ^ adder_17)) < 0;
			ctx.R1 = adder_17;
			Memory.Write32(ctx.R5 + 4, ctx.R0);
			Memory.Write32(ctx.R0, ctx.R5);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33727980u);
			// FUN_02029AF8 gets a different fixed address in R0 here than in the first pass.
			ctx.R0 = 34783896u;
			Scheduler.Cycles += CPUTiming.JumpCycles(33725176u, true);
			ctx.R14 = 33727857u;
			Recomp.PushActiveCall(33727856u); // BL FUN_02029af8
			Funcs.FUN_02029AF8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727856u)) { return; }
			label_17:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727840u, 1, true);
			// R4 reloads the predecessor's new forward link after the merge.
			ctx.R4 = Loads.Word(ctx.R5 + 4);
			label_18:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727840u, 7, true)
				+ CPUTiming.FetchCycles(33727872u, 1, true);
			// Same argument layout for FUN_020297B8: R0 = new position, R1 = old position, R2 =
			// size, R3 and sp+0 zero.
			ctx.R0 = 0u;
			Memory.Write32(ctx.R13 + 0, ctx.R0);
			ctx.R1 = Loads.Word(ctx.R13 + 48);
			ctx.R2 = Loads.Word(ctx.R13 + 8);
			uint adder_18 = ctx.R6;
			uint adder_19 = 0u;
			uint adder_20 = adder_18 + adder_19;
			ctx.C = adder_20 < adder_18;
			ctx.V = (int)((adder_18 ^ adder_20) & (adder_19 ^ adder_20)) < 0;
			ctx.R0 = adder_20;
			uint alu_20 = 0u;
			ctx.N = (int)alu_20 < 0;
			ctx.Z = alu_20 == 0;
			ctx.R3 = alu_20;
			Scheduler.Cycles += CPUTiming.JumpCycles(33724344u, true);
			ctx.R14 = 33727875u;
			Recomp.PushActiveCall(33727874u); // BL FUN_020297b8
			Funcs.FUN_020297B8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33727874u)) { return; }
			label_19:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727872u, 5, true);
			// Bit 13 of the halfword at payload+4 picks the encoding; bits 13–15 are kept and the
			// low 13 bits are replaced.
			ctx.R0 = Loads.Word(ctx.R13 + 44);
			ctx.R1 = Loads.Halfword(ctx.R0 + 4);
			ctx.R0 = ctx.R1 << 18;
			uint shift_5 = ctx.R0 >> 31;
			ctx.Z = shift_5 == 0;
			ctx.R0 = shift_5;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727896u, true);
			}
			else
			{
				// With bit 13 set, (position << 13) >> 16 takes bits 3–18, so the low field
				// becomes (position >> 3) & 0x1FFF.
				Scheduler.Cycles += CPUTiming.FetchCycles(33727872u, 6, true);
				ctx.R0 = Loads.Word(ctx.R13 + 60);
				ctx.R0 = ctx.R0 & ctx.R1;
				ctx.R1 = ctx.R6 << 13;
				ctx.R2 = ctx.R1 >> 16;
				ctx.R1 = Loads.Word(ctx.R13 + 56);
				Scheduler.Cycles += CPUTiming.JumpCycles(33727906u, true);
				goto label_21;
			}
			label_20:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727872u, 4, true)
				+ CPUTiming.FetchCycles(33727904u, 1, true);
			// With bit 13 clear the field is (position >> 4) & 0x1FFF; position 0x12340 and
			// halfword 0x8000 give 0x9234.
			ctx.R0 = Loads.Word(ctx.R13 + 68);
			ctx.R0 = ctx.R0 & ctx.R1;
			ctx.R1 = ctx.R6 << 12;
			ctx.R2 = ctx.R1 >> 16;
			ctx.R1 = Loads.Word(ctx.R13 + 64);
			label_21:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727904u, 10, true);
			ctx.R1 = ctx.R1 & ctx.R2;
			ctx.R1 = ctx.R1 | ctx.R0;
			ctx.R0 = Loads.Word(ctx.R13 + 44);
			Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
			// The second pass counts down sp+4 directly; at zero or less it leaves the current
			// list and advances the header index instead of ending the pass.
			ctx.R1 = Loads.Word(ctx.R13 + 4);
			ctx.R0 = 1u;
			ctx.R1 = ctx.R1 - 1;
			Memory.Write32(ctx.R13 + 4, ctx.R1);
			uint alu_21 = ctx.R1;
			uint aluRhs_5 = 0u;
			uint alu_22 = alu_21 - aluRhs_5;
			ctx.N = (int)alu_22 < 0;
			ctx.Z = alu_22 == 0;
			ctx.V = (int)((alu_21 ^ aluRhs_5) & (alu_21 ^ alu_22)) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727944u, true);
				goto label_24;
			}
			label_22:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727904u, 3, true);
			// A skipped node also leaves the list once the budget is spent.
			ctx.R1 = Loads.Word(ctx.R13 + 4);
			uint alu_23 = ctx.R1;
			uint aluRhs_6 = 0u;
			uint alu_24 = alu_23 - aluRhs_6;
			ctx.N = (int)alu_24 < 0;
			ctx.Z = alu_24 == 0;
			ctx.V = (int)((alu_23 ^ aluRhs_6) & (alu_23 ^ alu_24)) < 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727944u, true);
				goto label_24;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(33727904u, 1, true);
			// The walk continues from the successor saved before the swap.
			ctx.R2 = ctx.R4;
			label_23:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727904u, 1, true)
				+ CPUTiming.FetchCycles(33727936u, 1, true);
			uint alu_25 = ctx.R2;
			ctx.Z = alu_25 == 0;
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727944u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33727936u, 3, true);
				ctx.R1 = Loads.Word(ctx.R13 + 40);
				uint alu_26 = ctx.R2 - ctx.R1;
				ctx.Z = alu_26 == 0;
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(33727728u, true);
					goto label_16;
				}
			}
			label_24:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727936u, 1, true);
			// Moves to the next second-pass header.
			ctx.R7 = ctx.R7 + 1;
			label_25:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727936u, 4, true);
			// The index is compared signed with table word 8, the header count of the second
			// group.
			ctx.R1 = Loads.Word(ctx.R13 + 52);
			ctx.R1 = Loads.Word(ctx.R1 + 8);
			uint alu_27 = ctx.R7;
			uint aluRhs_7 = ctx.R1;
			uint alu_28 = alu_27 - aluRhs_7;
			ctx.N = (int)alu_28 < 0;
			ctx.Z = alu_28 == 0;
			ctx.C = alu_27 >= aluRhs_7;
			ctx.V = (int)((alu_27 ^ aluRhs_7) & (alu_27 ^ alu_28)) < 0;
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33727956u, true);
			}
			else
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(33727936u, 1, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(33727682u, true);
				goto label_15;
			}
			label_26:
			Scheduler.Cycles += CPUTiming.FetchCycles(33727936u, 2, true)
				+ 1;
			// Drops the locals, then pops the saved R3–R7 and the return target; SequentialSaving
			// credits back the burst load.
			ctx.R13 = ctx.R13 + 72;
			// pop {r3, r4, r5, r6, r7, pc}
			uint stackAddress_1 = ctx.R13;
			uint address = stackAddress_1;
			ctx.R3 = Memory.Read32(address);
			address += 4;
			ctx.R4 = Memory.Read32(address);
			address += 4;
			ctx.R5 = Memory.Read32(address);
			address += 4;
			ctx.R6 = Memory.Read32(address);
			address += 4;
			ctx.R7 = Memory.Read32(address);
			address += 4;
			uint target = Memory.Read32(address);
			address += 4;
			Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddress_1, 6, false);
			ctx.R13 = ctx.R13 + 24;
			// Branch cost depends on the Thumb bit of the popped target.
			Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
			// The normal return: the popped target matches the caller's LR.
			if ((target & 4294967294u) == returnAddress)
			{
				goto label_27;
			}
			// Any other target that is a block start in this function jumps straight to that
			// block.
			uint bxTarget = target & 4294967294u;
			if (bxTarget <= 33727666u)
			{
				if (bxTarget <= 33727624u)
				{
					if (bxTarget <= 33727418u)
					{
						switch (bxTarget)
						{
							case 33727394u:
							goto label_0;
							case 33727418u:
							goto label_1;
						}
					}
					else
					{
						switch (bxTarget)
						{
							case 33727542u:
							goto label_3;
							case 33727600u:
							goto label_7;
							case 33727624u:
							goto label_8;
						}
					}
				}
				else if (bxTarget <= 33727642u)
				{
					switch (bxTarget)
					{
						case 33727626u:
						goto label_9;
						case 33727642u:
						goto label_10;
					}
				}
				else
				{
					switch (bxTarget)
					{
						case 33727644u:
						goto label_11;
						case 33727654u:
						goto label_12;
						case 33727666u:
						goto label_13;
					}
				}
			}
			else if (bxTarget <= 33727896u)
			{
				if (bxTarget <= 33727682u)
				{
					switch (bxTarget)
					{
						case 33727678u:
						goto label_14;
						case 33727682u:
						goto label_15;
					}
				}
				else
				{
					switch (bxTarget)
					{
						case 33727728u:
						goto label_16;
						case 33727858u:
						goto label_18;
						case 33727896u:
						goto label_20;
					}
				}
			}
			else if (bxTarget <= 33727934u)
			{
				switch (bxTarget)
				{
					case 33727906u:
					goto label_21;
					case 33727926u:
					goto label_22;
					case 33727934u:
					goto label_23;
				}
			}
			else
			{
				switch (bxTarget)
				{
					case 33727944u:
					goto label_24;
					case 33727946u:
					goto label_25;
				}
				if (bxTarget == 33727956u)
				{
					goto label_26;
				}
			}
			// A target inside this function's body that is not a known block start raises
			// JumpError.
			if (bxTarget - 33727366u < 618u)
			{
				throw Recomp.JumpError(@"FUN_0202A384", 33727958u, target);
			}
			// Targets elsewhere go through IndirectJump, then TailJump with the LR at this point
			// and this function's own return address.
			uint tailReturn = ctx.R14;
			Recomp.IndirectJump(ctx, target);
			Recomp.TailJump(ctx, tailReturn, returnAddress);
			// Clears CPSR bit 5 with the mask and copies bit 0 of the target into it, so the Thumb
			// state follows the return address.
			label_27:
			ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 0xFF);
		}
	}
}
