/*
 * Four routines work on three words of an object at offsets 36, 40 and 44, with the word at +44
 * heading a chain of 16-byte records linked through their own offset 12. FUN_0201B514 pushes a
 * record holding a key from R1 and the current three words. FUN_0201B544 finds a record by key and
 * copies its saved words back. FUN_0201B4F0 rounds the +36 word up and measures it against the +40
 * word, and FUN_0201B4D0 picks follow-up calls from mask bits. All of them keep register state in
 * the shared RecompContext, charge cycles to Scheduler and check each popped return address
 * against the caller's.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
	
	public static partial class Original {
	
		/// <summary>
		/// Takes an object in R0 and a mask in R1. Bit 0 set calls FUN_0201B458 with the original
		/// R0 and R1 = 1, and bit 1 set calls FUN_0201B468 with the original R0. When bit 1 is
		/// clear the routine returns with R0 = 2, the mask loaded for the second test, whether or
		/// not the first call ran.
		/// </summary>
		public static void FUN_0201B4D0(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201b4d0);
			// Return address with the Thumb bit stripped; each popped return address is compared
			// against it to tell a normal return from a jump back into this routine or elsewhere.
			uint __recomp_ret = ctx.R14 & ~1u;
			
			// Resume support for passthrough calls
			if (Recomp.HasPendingResume) {
				// A pending resume re-enters just after the call site it names, skipping the entry
				// cycle charge and the register saves.
				if (Recomp.TakePendingResume(0x0201b4e0)) goto resume_0201b4e0;
				if (Recomp.TakePendingResume(0x0201b4ec)) goto resume_0201b4ec;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4c0, 6, true);
			Recomp.NoteBlock(ctx, 0x0201b4d0);
			// Due scheduler events are serviced once the cycle count reaches the next event time,
			// before this block touches registers or memory.
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x0201b4d0);
			}
			uint r13_0 = ctx.R13;
			uint r13_1 = r13_0 - 16;
			// Emulated push of R3, R4, R5 and LR, lowest address first; SequentialSaving is then
			// subtracted for the four-word burst.
			Memory.Write32(r13_1, ctx.R3);
			Memory.Write32(r13_1 + 4, ctx.R4);
			Memory.Write32(r13_1 + 8, ctx.R5);
			Memory.Write32(r13_1 + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
			ctx.R13 = r13_0 - 16;
			// R4 keeps the mask in a register that survives the first call; R1 becomes both the
			// bit-0 test mask and that call's second argument.
			ctx.R4 = ctx.R1;
			ctx.R1 = (uint)(int)(1);
			uint r0_0 = ctx.R0;
			uint imm_0 = (uint)(int)(0);
			// Adding zero copies R0 into R5 for the second call, and the carry and overflow of an
			// add of zero always come out false.
			uint r5_0 = r0_0 + imm_0;
			ctx.C = r5_0 < r0_0;
			ctx.V = (int)(((r0_0 ^ r5_0) & (imm_0 ^ r5_0)) & 0x80000000u) < 0;
			ctx.R5 = r5_0;
			// Example: mask 3 gives 3 & 1 = 1, Z clear, so FUN_0201B458 runs; mask 2 gives 0 and
			// the call is skipped.
			uint r2_0 = ctx.R1 & ctx.R4;
			ctx.N = r2_0 > 0x7FFFFFFF;
			ctx.Z = r2_0 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b4e0, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4c0, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b458, true);
				// Bit 0 of this link value marks a Thumb return, and resume_0201b4e0 is the
				// matching resume point.
				ctx.R14 = (uint)(0x0201b4e1);
				Recomp.PushActiveCall(0x0201b4e0);
				Funcs.FUN_0201B458(ctx);
				Recomp.PopActiveCall();
				// During an unwind that does not target this call site, control leaves at once
				// without running the rest.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201b4e0)) return;
			}
			resume_0201b4e0:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4e0, 3, true);
			// The value 2 is the bit-1 test mask and stays in R0 as the return value when the test
			// fails.
			ctx.R0 = (uint)(int)(2);
			uint r2_1 = ctx.R0 & ctx.R4;
			ctx.N = r2_1 > 0x7FFFFFFF;
			ctx.Z = r2_1 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b4ec, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4e0, 3, true);
				uint r5_1 = ctx.R5;
				uint r14_4 = (uint)(int)(0);
				// Restores the original object pointer from R5 as the argument to FUN_0201B468.
				uint r2_2 = r5_1 + r14_4;
				ctx.N = r2_2 > 0x7FFFFFFF;
				ctx.Z = r2_2 == 0;
				ctx.C = r2_2 < r5_1;
				ctx.V = (int)(((r5_1 ^ r2_2) & (r14_4 ^ r2_2)) & 0x80000000u) < 0;
				ctx.R0 = r2_2;
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b468, true);
				ctx.R14 = (uint)(0x0201b4ed);
				Recomp.PushActiveCall(0x0201b4ec);
				Funcs.FUN_0201B468(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201b4ec)) return;
			}
			resume_0201b4ec:;
			uint r14_2;
			uint target;
			// Pops the saved registers and the return address. A return matching __recomp_ret ends
			// normally, while the address of an internal resume label re-enters there, looping for
			// the epilogue's own address.
			do {
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201b4e0, 1, true);
				uint r2_3 = ctx.R13;
				uint r0_1 = r2_3;
				ctx.R3 = Memory.Read32(r0_1);
				ctx.R4 = Memory.Read32(r0_1 + 4);
				ctx.R5 = Memory.Read32(r0_1 + 8);
				r14_2 = Memory.Read32(r0_1 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r0_1, 4, false);
				ctx.R13 = r2_3 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0u);
				if ((r14_2 & ~1u) == __recomp_ret) goto indirect_jump_ret;
				target = r14_2 & ~1u;
				if (target == 0x0201b4e0) goto resume_0201b4e0;
			} while (target == 0x0201b4ec);
			// Unsigned range check: any other target from 0x0201b4d2 up to 0x0201b4ed falls in
			// this routine's range without being an entry label, so it is reported as a jump error
			// instead of followed.
			if ((r14_2 & ~1u) - 0x0201b4d2 < 28) throw Recomp.JumpError("FUN_0201B4D0", 0x0201b4ec, r14_2);
			// Targets outside the routine go through IndirectJump, then TailJump is given the
			// saved LR and the caller's return address.
			uint __trap_target = ctx.R14;
			Recomp.IndirectJump(ctx, r14_2);
			Recomp.TailJump(ctx, __trap_target, __recomp_ret);
			indirect_jump_ret:;
			// Bit 5 of the CPSR is the Thumb state bit. It is set from bit 0 of the return address
			// so the caller resumes in the instruction set its return address names.
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_2 & 1u) << 5, 0xFF);
			return;
		}
	
		/// <summary>
		/// Takes an object in R0 and a value in R1 that is passed to FUN_0200DFB8. It rounds the
		/// word at object+36 up with the mask result minus 1, which aligns correctly for a
		/// power-of-two result. It returns the word at object+40 minus the rounded value, or 0 when
		/// the rounded value is above it. The object stays in R4, saved with LR on the emulated
		/// stack.
		/// </summary>
		public static void FUN_0201B4F0(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201b4f0);
			uint __recomp_ret = ctx.R14 & ~1u;
			
			// Resume support for passthrough calls
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0201b4fa)) goto resume_0201b4fa;
				if (Recomp.TakePendingResume(0x0201b510)) goto resume_0201b510;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4e0, 5, true);
			Recomp.NoteBlock(ctx, 0x0201b4f0);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x0201b4f0);
			}
			uint r13_0 = ctx.R13;
			uint r13_1 = r13_0 - 8;
			Memory.Write32(r13_1, ctx.R4);
			Memory.Write32(r13_1 + 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
			ctx.R13 = r13_0 - 8;
			ctx.R4 = ctx.R0;
			uint r1_0 = ctx.R1;
			uint r14_0 = (uint)(int)(0);
			// Moves R1 into R0 as the argument to FUN_0200DFB8.
			uint r0_0 = r1_0 + r14_0;
			ctx.N = r0_0 > 0x7FFFFFFF;
			ctx.Z = r0_0 == 0;
			ctx.C = r0_0 < r1_0;
			ctx.V = (int)(((r1_0 ^ r0_0) & (r14_0 ^ r0_0)) & 0x80000000u) < 0;
			ctx.R0 = r0_0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dfb8, true);
			ctx.R14 = (uint)(0x0201b4fb);
			Recomp.PushActiveCall(0x0201b4fa);
			Funcs.FUN_0200DFB8(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201b4fa)) return;
			resume_0201b4fa:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b4e0, 3, true) + CPUTiming.FetchCycles(0x0201b500, 6, true);
			// R3 gets the word at object+40 through R1 = object+36, then R1 becomes the alignment
			// mask, the call result minus 1.
			ctx.R1 = ctx.R4;
			ctx.R1 = ctx.R1 + 36u;
			ctx.R3 = Loads.Word(ctx.R1 + 4);
			ctx.R1 = ctx.R0 - 1u;
			ctx.R0 = Loads.Word(ctx.R4 + 36);
			// Align up as (base + mask) & ~mask. Example: result 4 and base 0x1001 give (0x1001 +
			// 3) & ~3 = 0x1004.
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R0 = ctx.R0 & ~ctx.R1;
			uint r0_1 = ctx.R0;
			uint r3_2 = ctx.R3;
			uint r0_2 = r0_1 - r3_2;
			ctx.Z = r0_2 == 0;
			// Unsigned compare of the aligned value with the word at +40: equal or below branches
			// to the subtraction, and above falls through to return 0.
			ctx.C = r0_1 >= r3_2;
			ctx.V = (int)(((r0_1 ^ r3_2) & (r0_1 ^ r0_2)) & 0x80000000u) < 0;
			if (!ctx.C || ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b510, true);
			} else {
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201b500, 2, true);
				uint r3_4 = (uint)(int)(0);
				ctx.N = r3_4 > 0x7FFFFFFF;
				ctx.Z = r3_4 == 0;
				ctx.R0 = r3_4;
				uint r2_1 = ctx.R13;
				uint r1_1 = r2_1;
				// Early epilogue pops R4 and the return address; a return into 0x0201b510 resumes
				// at the subtraction block.
				ctx.R4 = Memory.Read32(r1_1);
				uint r0_3 = Memory.Read32(r1_1 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_1, 2, false);
				ctx.R13 = r2_1 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(r0_3, (r0_3 & 1u) != 0u);
				if ((r0_3 & ~1u) != __recomp_ret) {
					if ((r0_3 & ~1u) == 0x0201b510) goto resume_0201b510;
					if ((r0_3 & ~1u) - 0x0201b4f2 < 34) throw Recomp.JumpError("FUN_0201B4F0", 0x0201b50e, r0_3);
					uint __trap_target = ctx.R14;
					Recomp.IndirectJump(ctx, r0_3);
					Recomp.TailJump(ctx, __trap_target, __recomp_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r0_3 & 1u) << 5, 0xFF);
				return;
			}
			resume_0201b510:;
			uint r0_6;
			while (true)
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201b500, 2, true);
				uint r3_1 = ctx.R3;
				uint r0_4 = ctx.R0;
				// Result is the +40 word minus the aligned value. Example: 0x1010 and 0x1004 give
				// 0xC, and equal values give 0.
				uint r0_5 = r3_1 - r0_4;
				ctx.N = r0_5 > 0x7FFFFFFF;
				ctx.Z = r0_5 == 0;
				ctx.C = r3_1 >= r0_4;
				ctx.V = (int)(((r3_1 ^ r0_4) & (r3_1 ^ r0_5)) & 0x80000000u) < 0;
				ctx.R0 = r0_5;
				uint r2_2 = ctx.R13;
				uint r1_3 = r2_2;
				ctx.R4 = Memory.Read32(r1_3);
				r0_6 = Memory.Read32(r1_3 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_3, 2, false);
				ctx.R13 = r2_2 + 8;
				Scheduler.Cycles += CPUTiming.JumpCycles(r0_6, (r0_6 & 1u) != 0u);
				if ((r0_6 & ~1u) != __recomp_ret) {
					// A popped return into 0x0201b510 runs this block again, as in the early
					// epilogue.
					if ((r0_6 & ~1u) == 0x0201b510) continue;
					if ((r0_6 & ~1u) - 0x0201b4f2 < 34) throw Recomp.JumpError("FUN_0201B4F0", 0x0201b512, r0_6);
					uint __trap_target = ctx.R14;
					Recomp.IndirectJump(ctx, r0_6);
					Recomp.TailJump(ctx, __trap_target, __recomp_ret);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r0_6 & 1u) << 5, 0xFF);
			return;
		}
	
		/// <summary>
		/// Calls FUN_0201B3DC with R0 = object+36, R1 = 16 and R2 = 4, and returns 0 on a zero
		/// result. A non-zero result is used as the address of a 16-byte record filled with the key
		/// from R1 and the object's +36, +40 and +44 words. The record's address is then stored at
		/// object+44 and the routine returns 1.
		/// </summary>
		public static void FUN_0201B514(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201b514);
			uint __recomp_ret = ctx.R14 & ~1u;
			
			// Resume support for passthrough calls
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0201b528)) goto resume_0201b528;
				if (Recomp.TakePendingResume(0x0201b530)) goto resume_0201b530;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b500, 6, true) + CPUTiming.FetchCycles(0x0201b520, 4, true);
			Recomp.NoteBlock(ctx, 0x0201b514);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x0201b514);
			}
			uint r13_0 = ctx.R13;
			uint r13_1 = r13_0 - 16;
			Memory.Write32(r13_1, ctx.R4);
			Memory.Write32(r13_1 + 4, ctx.R5);
			Memory.Write32(r13_1 + 8, ctx.R6);
			Memory.Write32(r13_1 + 12, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
			ctx.R13 = r13_0 - 16;
			// R5 = object+36 is the base for the +4 and +8 accesses below, and R6 keeps the key
			// across the call.
			ctx.R5 = ctx.R0;
			ctx.R5 = ctx.R5 + 36u;
			ctx.R6 = ctx.R1;
			// Read before FUN_0201B3DC runs, so the record stores this word as it was on entry
			// even if the call changes it.
			ctx.R4 = Loads.Word(ctx.R0 + 36);
			uint r5_0 = ctx.R5;
			uint imm_0 = (uint)(int)(0);
			uint r0_0 = r5_0 + imm_0;
			ctx.C = r0_0 < r5_0;
			ctx.V = (int)(((r5_0 ^ r0_0) & (imm_0 ^ r0_0)) & 0x80000000u) < 0;
			ctx.R0 = r0_0;
			ctx.R1 = (uint)16;
			uint r2_0 = (uint)(int)(4);
			ctx.N = r2_0 > 0x7FFFFFFF;
			ctx.Z = r2_0 == 0;
			ctx.R2 = r2_0;
			Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b3dc, true);
			ctx.R14 = (uint)(0x0201b529);
			Recomp.PushActiveCall(0x0201b528);
			Funcs.FUN_0201B3DC(ctx);
			Recomp.PopActiveCall();
			if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201b528)) return;
			resume_0201b528:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b520, 2, true);
			uint r0_1 = ctx.R0;
			uint r0_2 = (uint)(int)(0);
			// Compares the call result with zero; zero means no record address, so the routine
			// returns 0.
			uint r2_2 = r0_1 - r0_2;
			ctx.Z = r2_2 == 0;
			ctx.C = r0_1 >= r0_2;
			ctx.V = (int)(((r0_1 ^ r0_2) & (r0_1 ^ r2_2)) & 0x80000000u) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b530, true);
			} else {
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201b520, 2, true);
				uint r0_3 = (uint)(int)(0);
				ctx.N = r0_3 > 0x7FFFFFFF;
				ctx.Z = r0_3 == 0;
				ctx.R0 = r0_3;
				uint r2_3 = ctx.R13;
				uint r1_2 = r2_3;
				ctx.R4 = Memory.Read32(r1_2);
				ctx.R5 = Memory.Read32(r1_2 + 4);
				ctx.R6 = Memory.Read32(r1_2 + 8);
				uint r0_4 = Memory.Read32(r1_2 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_2, 4, false);
				ctx.R13 = r2_3 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(r0_4, (r0_4 & 1u) != 0u);
				if ((r0_4 & ~1u) != __recomp_ret) {
					if ((r0_4 & ~1u) == 0x0201b530) goto resume_0201b530;
					if ((r0_4 & ~1u) - 0x0201b516 < 44) throw Recomp.JumpError("FUN_0201B514", 0x0201b52e, r0_4);
					uint __trap_target = ctx.R14;
					Recomp.IndirectJump(ctx, r0_4);
					Recomp.TailJump(ctx, __trap_target, __recomp_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r0_4 & 1u) << 5, 0xFF);
				return;
			}
			resume_0201b530:;
			uint r0_7;
			while (true)
			{
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201b520, 8, true) + CPUTiming.FetchCycles(0x0201b540, 1, true);
				// Record layout: +0 key, +4 the entry value of object+36, +8 object+40, +12 the
				// previous object+44. Storing the record at object+44 puts it in front, so records
				// chain through offset 12.
				Memory.Write32(ctx.R0, ctx.R6);
				Memory.Write32(ctx.R0 + 4, ctx.R4);
				ctx.R1 = Loads.Word(ctx.R5 + 4);
				Memory.Write32(ctx.R0 + 8, ctx.R1);
				ctx.R1 = Loads.Word(ctx.R5 + 8);
				Memory.Write32(ctx.R0 + 12, ctx.R1);
				Memory.Write32(ctx.R5 + 8, ctx.R0);
				uint r0_6 = (uint)(int)(1);
				ctx.N = r0_6 > 0x7FFFFFFF;
				ctx.Z = r0_6 == 0;
				ctx.R0 = r0_6;
				uint r2_4 = ctx.R13;
				uint r1_5 = r2_4;
				ctx.R4 = Memory.Read32(r1_5);
				ctx.R5 = Memory.Read32(r1_5 + 4);
				ctx.R6 = Memory.Read32(r1_5 + 8);
				r0_7 = Memory.Read32(r1_5 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(r1_5, 4, false);
				ctx.R13 = r2_4 + 16;
				Scheduler.Cycles += CPUTiming.JumpCycles(r0_7, (r0_7 & 1u) != 0u);
				if ((r0_7 & ~1u) != __recomp_ret) {
					if ((r0_7 & ~1u) == 0x0201b530) continue;
					if ((r0_7 & ~1u) - 0x0201b516 < 44) throw Recomp.JumpError("FUN_0201B514", 0x0201b540, r0_7);
					uint __trap_target = ctx.R14;
					Recomp.IndirectJump(ctx, r0_7);
					Recomp.TailJump(ctx, __trap_target, __recomp_ret);
				}
				break;
			}
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r0_7 & 1u) << 5, 0xFF);
			return;
		}
	
		/// <summary>
		/// Searches the chain headed at object+44 for the key in R1, following the +12 links, while
		/// a zero key takes the head record with no search. A found record's +4, +8 and +12 words
		/// are copied to object+36, +40 and +44, which drops it and every record pushed after it,
		/// and R0 becomes 1. An empty chain or no match returns 0. Nothing is saved on the stack,
		/// so the routine returns through LR directly.
		/// </summary>
		public static void FUN_0201B544(RecompContext ctx)
		{
			Recomp.NoteEntry(0x0201b544);
			uint __recomp_ret = ctx.R14 & ~1u;
			
			// Resume support for passthrough calls
			if (Recomp.HasPendingResume) {
				if (Recomp.TakePendingResume(0x0201b550)) goto resume_0201b550;
				if (Recomp.TakePendingResume(0x0201b55c)) goto resume_0201b55c;
				if (Recomp.TakePendingResume(0x0201b564)) goto resume_0201b564;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b540, 4, true);
			Recomp.NoteBlock(ctx, 0x0201b544);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x0201b544);
			}
			// R0 now points at object+36, the base for the head load and the destination of the
			// restore.
			ctx.R0 = ctx.R0 + 36u;
			ctx.R3 = Loads.Word(ctx.R0 + 8);
			uint r0_3 = ctx.R1;
			ctx.Z = r0_3 == 0;
			// Key 0 skips the search, leaving R3 at the head record.
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b55c, true);
				goto resume_0201b55c;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b540, 2, true);
			uint r0_5 = ctx.R3;
			ctx.Z = r0_5 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b55c, true);
				goto resume_0201b55c;
			}
			// Each pass of the search notes the block and services due events, so a long chain
			// still lets the scheduler run.
			resume_0201b550:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b540, 3, true);
			Recomp.NoteBlock(ctx, 0x0201b550);
			if (Scheduler.Cycles >= Scheduler.NextEvent) {
				Recomp.HandleEvents(ctx, 0x0201b550);
			}
			ctx.R2 = Loads.Word(ctx.R3);
			// A match is a record whose +0 word equals R1; R3 then points at that record.
			uint r0_9 = ctx.R2 - ctx.R1;
			ctx.Z = r0_9 == 0;
			if (ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b55c, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b540, 3, true);
				// Follows the link at +12; a zero link ends the search with R3 = 0, which the
				// check below reports as not found.
				ctx.R3 = Loads.Word(ctx.R3 + 12);
				uint r14_3 = ctx.R3;
				ctx.Z = r14_3 == 0;
				if (!ctx.Z) {
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b550, true);
					goto resume_0201b550;
				}
			}
			resume_0201b55c:;
			Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b540, 2, true);
			uint r3_2 = ctx.R3;
			uint r0_15 = (uint)(int)(0);
			uint r0_16 = r3_2 - r0_15;
			// R3 = 0 means an empty chain or no match, so R0 is set to 0 and control returns
			// through LR.
			ctx.Z = r0_16 == 0;
			ctx.C = r3_2 >= r0_15;
			ctx.V = (int)(((r3_2 ^ r0_15) & (r3_2 ^ r0_16)) & 0x80000000u) < 0;
			if (!ctx.Z) {
				Scheduler.Cycles += CPUTiming.JumpCycles(0x0201b564, true);
			} else {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b560, 2, true);
				uint r0_17 = (uint)(int)(0);
				ctx.N = r0_17 > 0x7FFFFFFF;
				ctx.Z = r0_17 == 0;
				ctx.R0 = r0_17;
				uint r14_7 = ctx.R14;
				// LR was not saved, so LR itself is the return target, and internal label
				// addresses re-enter at their block.
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_7, (r14_7 & 1u) != 0u);
				if ((r14_7 & ~1u) != __recomp_ret) {
					uint r3_3 = r14_7 & ~1u;
					switch (r3_3)
					{
						case 0x0201b550: goto resume_0201b550;
						case 0x0201b55c: goto resume_0201b55c;
						case 0x0201b564: goto resume_0201b564;
					}
					// Example: 0x0201b546 + 46 = 0x0201b574, so any other address from 0x0201b546
					// up to 0x0201b573 is a jump error.
					if ((r14_7 & ~1u) - 0x0201b546 < 46) throw Recomp.JumpError("FUN_0201B544", 0x0201b562, r14_7);
					uint __trap_target = ctx.R14;
					Recomp.IndirectJump(ctx, r14_7);
					Recomp.TailJump(ctx, __trap_target, __recomp_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5, 0xFF);
				return;
			}
			resume_0201b564:;
			uint r14_8;
			uint r3_4;
			do {
				Scheduler.Cycles += CPUTiming.FetchCycles(0x0201b560, 8, true);
				ctx.R1 = Loads.Word(ctx.R3 + 4);
				// Copies the record's +4, +8 and +12 words to object+36, +40 and +44, so the new
				// head is the record after the match.
				Memory.Write32(ctx.R0, ctx.R1);
				ctx.R1 = Loads.Word(ctx.R3 + 8);
				Memory.Write32(ctx.R0 + 4, ctx.R1);
				ctx.R1 = Loads.Word(ctx.R3 + 12);
				Memory.Write32(ctx.R0 + 8, ctx.R1);
				uint r0_18 = (uint)(int)(1);
				ctx.N = r0_18 > 0x7FFFFFFF;
				ctx.Z = r0_18 == 0;
				ctx.R0 = r0_18;
				r14_8 = ctx.R14;
				Scheduler.Cycles += CPUTiming.JumpCycles(r14_8, (r14_8 & 1u) != 0u);
				if ((r14_8 & ~1u) == __recomp_ret) goto loc_0201B5D8;
				r3_4 = r14_8 & ~1u;
				switch (r3_4)
				{
					case 0x0201b550: goto resume_0201b550;
					case 0x0201b55c: goto resume_0201b55c;
				}
			} while (r3_4 == 0x0201b564);
			if ((r14_8 & ~1u) - 0x0201b546 < 46) throw Recomp.JumpError("FUN_0201B544", 0x0201b572, r14_8);
			uint __trap_target_1 = ctx.R14;
			Recomp.IndirectJump(ctx, r14_8);
			Recomp.TailJump(ctx, __trap_target_1, __recomp_ret);
			loc_0201B5D8:
			ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (ctx.R14 & 1u) << 5, 0xFF);
			return;
		}
	}
}
