/*
 * Runs one recompiled routine on the emulated CPU context, saving R3–R5 and the return address on
 * the emulated stack. It passes the result of FUN_0200AC9C to FUN_0200ACE8 with arguments 2, 7 and
 * 8. It returns 0 when FUN_0200ACE8 returns nonzero or when a word field reached through that
 * result equals 1. Otherwise it calls FUN_02003B80 once or twice on that object and returns a
 * halfword from it rounded up to a multiple of 32. The scheduler cycle count is charged for each
 * block, and the resume labels let an unwound call re-enter at the matching return point.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
	/// <summary>
	/// Auto generated recompiled functions, do not write custom code here.
	/// </summary>
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_0200B140(RecompContext ctx)
			{
				Recomp.NoteEntry(0x0200B140);
				// Return path has Thumb bit set - preserve state.
				uint retTarget = ctx.R14 & ~1u;
				// When a resume is pending, jump straight to the label whose address matches the
				// saved return point, skipping the prologue because the stack frame already
				// exists.
				if(Recomp.HasPendingResume)
				{
					if(Recomp.TakePendingResume(0x0200B146u)) goto L_0200B146;
					if(Recomp.TakePendingResume(0x0200B152u)) goto L_0200B152;
					if(Recomp.TakePendingResume(0x0200B15Au)) goto L_0200B15A;
					if(Recomp.TakePendingResume(0x0200B166u)) goto L_0200B166;
					if(Recomp.TakePendingResume(0x0200B172u)) goto L_0200B172;
					if(Recomp.TakePendingResume(0x0200B17Au)) goto L_0200B17A;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B140, 3, true);
				Recomp.NoteBlock(ctx, 0x0200B140);
				// Runs scheduler events once the accumulated cycles reach the next event time,
				// before any register or memory change in this block.
				if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B140);
				// Pushes R3, R4, R5 and R14 into 16 bytes below SP, lowest address first; every
				// exit path reads them back at the same offsets and adds 16 back to SP.
				uint temp_address_0 = ctx.R13;
				uint write_address_0 = temp_address_0 - 16;
				Memory.Write32(write_address_0, ctx.R3);
				Memory.Write32(write_address_0 + 4, ctx.R4);
				Memory.Write32(write_address_0 + 8, ctx.R5);
				Memory.Write32(write_address_0 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(write_address_0, 4, true);
				ctx.R13 = temp_address_0 - 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC9C, true);
				// The return address carries the low bit set, and the call is resumed at the
				// matching even label 0x0200B146.
				ctx.R14 = 0x0200B147u;
				// The call is bracketed by the active-call markers; if an unwind is in progress
				// and this site cannot take the resume, the function exits without running further
				// code.
				Recomp.PushActiveCall(0x0200B146u); Funcs.FUN_0200AC9C(ctx); Recomp.PopActiveCall(); if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B146u)) return;
			L_0200B146:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B140, 6, true);
				// Keeps the first call's R0 result in R5, which is still saved across later calls;
				// adding zero leaves C and V clear.
				uint reg0 = ctx.R0;
				uint const0 = 0;
				uint res_3 = reg0 + const0;
				ctx.C = res_3 < reg0;
				ctx.V = ((reg0 ^ res_3) & (const0 ^ res_3)) >> 31 != 0;
				ctx.R5 = res_3;
				ctx.R0 = 2;
				ctx.R1 = 7;
				uint imm_1 = 8;
				ctx.N = (int)imm_1 < 0;
				ctx.Z = imm_1 == 0;
				ctx.R2 = imm_1;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8, true);
				ctx.R14 = 0x0200B153u;
				Recomp.PushActiveCall(0x0200B152u); Funcs.FUN_0200ACE8(ctx); Recomp.PopActiveCall(); if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B152u)) return;
			L_0200B152:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B140, 2, true);
				uint reg0_2 = ctx.R0;
				uint const40 = 0;
				uint res_8 = reg0_2 - const40;
				ctx.Z = res_8 == 0;
				ctx.C = reg0_2 >= const40;
				ctx.V = ((reg0_2 ^ const40) & (reg0_2 ^ res_8)) >> 31 != 0;
				// A zero result from FUN_0200ACE8 continues at 0x0200B15A, and any other value
				// falls through to return 0.
				if(ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B15A, true);
					goto L_0200B15A;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B140, 2, true);
				uint imm_2 = 0;
				ctx.N = (int)imm_2 < 0;
				ctx.Z = imm_2 == 0;
				ctx.R0 = imm_2;
				uint temp_address_0_2 = ctx.R13;
				uint temp_address_1 = temp_address_0_2;
				// The pop restores R3–R5 and takes the saved R14 as the jump target.
				ctx.R3 = Memory.Read32(temp_address_1);
				ctx.R4 = Memory.Read32(temp_address_1 + 4);
				ctx.R5 = Memory.Read32(temp_address_1 + 8);
				uint write_address_1 = Memory.Read32(temp_address_1 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_address_1, 4, false);
				ctx.R13 = temp_address_0_2 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(write_address_1, (write_address_1 & 1) != 0);
				// A target equal to the entry R14 (ignoring bit 0) is the normal return, and its
				// bit 0 sets the CPSR T bit (bit 5).
				if ((write_address_1 & ~1u) == retTarget)
				{
					// Use WriteCPSR so managed registers this caller
					// allocates to remap after restoring their backups.
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_1 & 1u) << 5), 0xFF);
					return;
				}
				// Targets that are labels inside this function continue there directly.
				if((write_address_1 & ~1u) == 0x0200B15Au) goto L_0200B15A;
				if((write_address_1 & ~1u) == 0x0200B172u) goto L_0200B172;
				// Unsigned subtraction makes addresses below 0x0200B142 wrap to huge values, so
				// this catches only targets from 0x0200B142 up to 0x0200B185 that are not labels.
				if((write_address_1 & ~1u) - 0x0200B142u < 68)
				{
					throw Recomp.JumpError("FUN_0200B140", 0x0200B158u, write_address_1);
				}
				// Any other target is run through the indirect and tail jump helpers, using R14 as
				// it stood before the jump.
				uint function_reg = ctx.R14; Recomp.IndirectJump(ctx, write_address_1); Recomp.TailJump(ctx, function_reg, retTarget);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_1 & 1u) << 5), 0xFF);
				return;
			L_0200B15A:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B140, 3, true) + CPUTiming.FetchCycles(0x0200B160, 3, true);
				// Loads the word at offset 4 of the object kept in R5 and passes that value plus
				// 12 as R0, with R1 = 4. R4 is also set to 4 for the later call.
				ctx.R0 = Loads.Word(ctx.R5 + 4);
				ctx.R1 = 4;
				uint reg0_3 = ctx.R0;
				uint const12 = 12;
				uint res_11 = reg0_3 + const12;
				ctx.C = res_11 < reg0_3;
				ctx.V = ((reg0_3 ^ res_11) & (const12 ^ res_11)) >> 31 != 0;
				ctx.R0 = res_11;
				uint imm_3 = 4;
				ctx.N = (int)imm_3 < 0;
				ctx.Z = imm_3 == 0;
				ctx.R4 = imm_3;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
				ctx.R14 = 0x0200B167u;
				Recomp.PushActiveCall(0x0200B166u); Funcs.FUN_02003B80(ctx); Recomp.PopActiveCall(); if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B166u)) return;
			L_0200B166:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B160, 4, true);
				// Reloads the pointer, since the call may change R0, then reads the word at its
				// offset 12.
				ctx.R0 = Loads.Word(ctx.R5 + 4);
				ctx.R1 = Loads.Word(ctx.R0 + 12);
				uint reg1 = ctx.R1;
				uint const43 = 1;
				uint res_14 = reg1 - const43;
				ctx.Z = res_14 == 0;
				ctx.C = reg1 >= const43;
				ctx.V = ((reg1 ^ const43) & (reg1 ^ res_14)) >> 31 != 0;
				// When that word is not 1, the branch keeps R0 as the loaded pointer, so the next
				// block gets pointer+60; when it is 1, the function returns 0.
				if(!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B172, true);
					goto L_0200B172;
				}
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B160, 2, true);
				uint imm_4 = 0;
				ctx.N = (int)imm_4 < 0;
				ctx.Z = imm_4 == 0;
				ctx.R0 = imm_4;
				uint temp_address_0_3 = ctx.R13;
				uint temp_address_2 = temp_address_0_3;
				ctx.R3 = Memory.Read32(temp_address_2);
				ctx.R4 = Memory.Read32(temp_address_2 + 4);
				ctx.R5 = Memory.Read32(temp_address_2 + 8);
				uint write_address_2 = Memory.Read32(temp_address_2 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_address_2, 4, false);
				ctx.R13 = temp_address_0_3 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(write_address_2, (write_address_2 & 1) != 0);
				if ((write_address_2 & ~1u) == retTarget)
				{
					// Use WriteCPSR so managed registers this caller
					// allocates to remap after restoring their backups.
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_2 & 1u) << 5), 0xFF);
					return;
				}
				if((write_address_2 & ~1u) == 0x0200B15Au) goto L_0200B15A;
				if((write_address_2 & ~1u) == 0x0200B172u) goto L_0200B172;
				if((write_address_2 & ~1u) - 0x0200B142u < 68)
				{
					throw Recomp.JumpError("FUN_0200B140", 0x0200B170u, write_address_2);
				}
				uint function_reg_2 = ctx.R14; Recomp.IndirectJump(ctx, write_address_2); Recomp.TailJump(ctx, function_reg_2, retTarget);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_2 & 1u) << 5), 0xFF);
				return;
			L_0200B172:
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200B160, 4, true);
				// R1 receives R4, which still holds the 4 set before the first FUN_02003B80 call.
				ctx.R0 = ctx.R0 + 60;
				uint reg4 = ctx.R4;
				uint const0_2 = 0;
				uint res_17 = reg4 + const0_2;
				ctx.N = (int)res_17 < 0;
				ctx.Z = res_17 == 0;
				ctx.C = res_17 < reg4;
				ctx.V = ((reg4 ^ res_17) & (const0_2 ^ res_17)) >> 31 != 0;
				ctx.R1 = res_17;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80, false);
				ctx.R14 = 0x0200B17Bu;
				Recomp.PushActiveCall(0x0200B17Au); Funcs.FUN_02003B80(ctx); Recomp.PopActiveCall(); if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B17Au)) return;
			L_0200B17A:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200B160, 3, true) + CPUTiming.FetchCycles(0x0200B180, 3, true);
				// Reads the halfword at offset 60 of the object again after the call.
				ctx.R0 = Loads.Word(ctx.R5 + 4);
				ctx.R1 = 31;
				ctx.R0 = Loads.Halfword(ctx.R0 + 60);
				uint reg0_5 = ctx.R0;
				uint const31 = 31;
				// Adds 31 and clears the low five bits (R1 = 31), rounding up to a multiple of 32:
				// 40 gives 71 & ~31 = 64, 32 gives 32, 0 gives 0.
				uint res_23 = reg0_5 + const31;
				ctx.C = res_23 < reg0_5;
				ctx.V = ((reg0_5 ^ res_23) & (const31 ^ res_23)) >> 31 != 0;
				ctx.R0 = res_23;
				uint res_24 = ctx.R0 & ~ctx.R1;
				ctx.N = (int)res_24 < 0;
				ctx.Z = res_24 == 0;
				ctx.R0 = res_24;
				uint temp_address_0_5 = ctx.R13;
				uint temp_address_4 = temp_address_0_5;
				// This exit returns the rounded value in R0 and uses the same pop and jump checks
				// as the other two exits.
				ctx.R3 = Memory.Read32(temp_address_4);
				ctx.R4 = Memory.Read32(temp_address_4 + 4);
				ctx.R5 = Memory.Read32(temp_address_4 + 8);
				uint write_address_4 = Memory.Read32(temp_address_4 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_address_4, 4, false);
				ctx.R13 = temp_address_0_5 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(write_address_4, (write_address_4 & 1) != 0);
				if ((write_address_4 & ~1u) == retTarget)
				{
					// Use WriteCPSR so managed registers this caller
					// allocates to remap after restoring their backups.
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_4 & 1u) << 5), 0xFF);
					return;
				}
				if((write_address_4 & ~1u) == 0x0200B15Au) goto L_0200B15A;
				if((write_address_4 & ~1u) == 0x0200B172u) goto L_0200B172;
				if((write_address_4 & ~1u) - 0x0200B142u < 68)
				{
					throw Recomp.JumpError("FUN_0200B140", 0x0200B184u, write_address_4);
				}
				uint function_reg_4 = ctx.R14; Recomp.IndirectJump(ctx, write_address_4); Recomp.TailJump(ctx, function_reg_4, retTarget);
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((write_address_4 & 1u) << 5), 0xFF);
				return;
			}
		}
	}
}
