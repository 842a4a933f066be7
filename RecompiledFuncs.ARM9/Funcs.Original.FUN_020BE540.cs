/*
 * Runs a guest ARM9 routine on the shared RecompContext registers and emulated memory. It returns
 * in R0 either zero or a pointer to a list node. The routine takes an object in R0 and a pointer
 * to three words in R1. It builds two local three-word records on the stack, one from R1 and one
 * from the object's block at offset 20, and adjusts them by the result of a virtual call. It then
 * walks a linked list reached through the object, testing each node's position against those
 * records with interval-overlap comparisons. Guest time is charged to Scheduler.Cycles block by
 * block, with events serviced at jump targets. The resume_ labels let a pending resume or an
 * unwinding call re-enter the body at a known guest address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
#pragma warning disable CS0162 // Unreachable code
namespace RecompiledFuncs.ARM9; // available to import with: using static RecompiledFuncs.ARM9.Funcs;

public static partial class Funcs
{
	public static partial class Original
	{
		/// <summary>
		/// The frame is 24 bytes of saved registers plus 56 bytes of locals. sp+44..52 holds the
		/// record copied from R1 and sp+32..40 the record from object+20. sp+24 is the result,
		/// sp+12 and sp+16 are per-node match flags, and sp+0, sp+4, sp+8, sp+20 and sp+28 hold
		/// bounds derived before and during the walk.
		/// </summary>
		public static void FUN_020BE540(RecompContext ctx)
		{
			LibRecomp.ARM9.Recomp.NoteEntry(0x020be540);
			// The entry link address with the Thumb bit cleared is kept so the exit can tell a
			// normal return from a jump to some other target.
			var return_addr = ctx.R14 & ~1u;
			// When a resume is pending, control jumps straight to the matching label and skips the
			// prologue. The registers and stack must therefore already hold the state that label
			// expects.
			if (LibRecomp.ARM9.Recomp.HasPendingResume) {
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be556)) goto resume_20be556;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be57a)) goto resume_20be57a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be58a)) goto resume_20be58a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be59e)) goto resume_20be59e;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5ac)) goto resume_20be5ac;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5b0)) goto resume_20be5b0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5c0)) goto resume_20be5c0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5d0)) goto resume_20be5d0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5de)) goto resume_20be5de;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5e0)) goto resume_20be5e0;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be5fc)) goto resume_20be5fc;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be61a)) goto resume_20be61a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be61c)) goto resume_20be61c;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be626)) goto resume_20be626;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be656)) goto resume_20be656;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be660)) goto resume_20be660;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be668)) goto resume_20be668;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be67a)) goto resume_20be67a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be67e)) goto resume_20be67e;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be680)) goto resume_20be680;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be688)) goto resume_20be688;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be68a)) goto resume_20be68a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be692)) goto resume_20be692;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be69a)) goto resume_20be69a;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be69c)) goto resume_20be69c;
				if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020be6a0)) goto resume_20be6a0;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be540, 10, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020be540);
			// Events are serviced once the charged cycles reach NextEvent, before the prologue
			// touches guest memory.
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020be540);
			var b_sp = ctx.R13;
			var ea_sp = b_sp - 24;
			// Pushes R3–R7 and LR as six consecutive words below SP. SequentialSaving then refunds
			// part of the cost because the words form one sequential burst.
			Write32(ea_sp, ctx.R3);
			Write32(ea_sp + 4, ctx.R4);
			Write32(ea_sp + 8, ctx.R5);
			Write32(ea_sp + 12, ctx.R6);
			Write32(ea_sp + 16, ctx.R7);
			Write32(ea_sp + 20, ctx.R14);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_sp, 6, true);
			ctx.R13 = b_sp - 24;
			// Reserves the 56 bytes of locals described above; every later stack offset is
			// relative to this lowered SP.
			ctx.R13 = ctx.R13 - 56;
			ctx.R5 = ctx.R0;
			// The object's flag halfword at +36 stays in R3 until bits 2 and 4 have both been
			// tested.
			ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 36);
			ctx.R0 = 0;
			// Zeroing the result slot first means both the early exit and a walk with no match
			// return 0.
			Write32(ctx.R13 + 24, ctx.R0);
			// Shifting left by 29 and then right by 31 isolates flag bit 2; for example, flags
			// 0x0004 give 1 and flags 0x0003 give 0. A set bit skips all work and returns 0.
			ctx.R0 = ctx.R3 << 29;
			var a_add = ctx.R1;
			var b_add = 0u;
			var add_add = a_add + b_add;
			ctx.V = (~(a_add ^ b_add) & (a_add ^ add_add) & 0x80000000) != 0;
			ctx.R4 = add_add;
			var a_mov = ctx.R0 >> 31;
			ctx.N = (a_mov & 0x80000000) != 0;
			ctx.Z = a_mov == 0;
			// Carry gets the last bit shifted out, bit 30 of the shifted value, which is flag bit
			// 1.
			ctx.C = (ctx.R0 >> 30 & 1) != 0;
			ctx.R0 = a_mov;
			if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be556, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be540, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be6a0, true);
				goto resume_20be6a0;
			}
		resume_20be556:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be540, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be560, 9, true) + 2;
			// Copies three words from the R1 pointer into sp+44..52. The third word is read
			// through Loads.Word after R4 has advanced by 8.
			var ptr_ldm = ctx.R4;
			ctx.R0 = Read32(ptr_ldm);
			ctx.R1 = Read32(ptr_ldm + 4);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr_ldm, 2, false);
			ctx.R4 = ptr_ldm + 8;
			ctx.R2 = ctx.R13 + 44;
			var ea_stm = ctx.R2;
			Write32(ea_stm, ctx.R0);
			Write32(ea_stm + 4, ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_stm, 2, true);
			ctx.R2 = ea_stm + 8;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
			Write32(ctx.R2, ctx.R0);
			// The object's pointer at +20 names a second three-word block, which is copied into
			// sp+32..40 the same way.
			ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 20);
			ctx.R2 = ctx.R13 + 32;
			var ptr_ldm_2 = ctx.R4;
			ctx.R0 = Read32(ptr_ldm_2);
			ctx.R1 = Read32(ptr_ldm_2 + 4);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ptr_ldm_2, 2, false);
			ctx.R4 = ptr_ldm_2 + 8;
			var ea_stm_2 = ctx.R2;
			Write32(ea_stm_2, ctx.R0);
			Write32(ea_stm_2 + 4, ctx.R1);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_stm_2, 2, true);
			ctx.R2 = ea_stm_2 + 8;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
			Write32(ctx.R2, ctx.R0);
			// Flag bit 4 decides whether the third word at sp+52 is reduced by the third word of
			// the other record; for example, 100 and 30 leave 70.
			ctx.R0 = ctx.R3 << 27;
			var a_mov_2 = ctx.R0 >> 31;
			ctx.Z = a_mov_2 == 0;
			ctx.R0 = a_mov_2;
			if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be57a, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be560, 4, true);
				ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
				ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
				var a_sub = ctx.R1;
				var b_sub = ctx.R0;
				ctx.R0 = a_sub - b_sub;
				Write32(ctx.R13 + 52, ctx.R0);
			}
		resume_20be57a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be560, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be580, 5, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
			// The cost of a word read at 0x020be6a8 is charged while 307 is added to the record's
			// third word at sp+40.
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020be6a8);
			ctx.R0 = 307;
			var a_add_2 = ctx.R1;
			var b_add_2 = ctx.R0;
			ctx.R0 = a_add_2 + b_add_2;
			Write32(ctx.R13 + 40, ctx.R0);
			// Adding 0 moves the object into R0 and sets the flags the way a flag-setting move
			// would.
			var a_add_3 = ctx.R5;
			var b_add_3 = 0u;
			var add_add_3 = a_add_3 + b_add_3;
			ctx.N = (add_add_3 & 0x80000000) != 0;
			ctx.Z = add_add_3 == 0;
			ctx.C = add_add_3 < a_add_3;
			ctx.V = (~(a_add_3 ^ b_add_3) & (a_add_3 ^ add_add_3) & 0x80000000) != 0;
			ctx.R0 = add_add_3;
			// This is a virtual dispatch. The first word of the object points to a table, and the
			// entry at +28 is the call target, resolved by LookupFunc. LR is set to 0x020be58b
			// (Thumb bit set) so the callee's return lands at resume_20be58a.
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 28);
			var ptr = ctx.R1;
			ctx.R14 = 0x020be58b;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ptr, (ptr & 1) != 0);
			ctx.R14 = 0x020be58b;
			LibRecomp.ARM9.Recomp.LookupFunc(ptr)(ctx);
			// If the callee is unwinding and this point cannot take the resume, the method returns
			// at once and leaves its guest frame on the stack.
			if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020be58a)) return; }
		resume_20be58a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be580, 2, true);
			// An unsigned result above 3 skips the adjustments; for example, 5 goes straight to
			// resume_20be5e0, while 0 to 3 use the jump table.
			var a_cmp = ctx.R0;
			var b_cmp = 3u;
			var sub_cmp = a_cmp - b_cmp;
			ctx.Z = sub_cmp == 0;
			ctx.C = a_cmp >= b_cmp;
			if (ctx.C && !ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be5e0, true);
				goto resume_20be5e0;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be580, 6, true);
			// The offset byte is read from emulated memory at 0x020be59a plus the result (result 1
			// reads 0x020be59b) and added to 0x020be59c. Only four targets are accepted, and any
			// other value throws SwitchError.
			ctx.R0 = ctx.R0 + 0x020be594;
			ctx.R0 = Read8(ctx.R0 + 6);
			ctx.R0 = ctx.R0 << 16;
			ctx.R0 = (uint)((int)ctx.R0 >> 16);
			var target_b = 0x020be59c + ctx.R0;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_b, true);
			switch (target_b & ~1u)
			{
				case 0x020be59e: goto resume_20be59e;
				case 0x020be5b0: goto resume_20be5b0;
				case 0x020be5c0: goto resume_20be5c0;
				case 0x020be5d0: goto resume_20be5d0;
			}
			throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020BE540", 0x020be598, target_b);
		// Halves sp+40 with rounding toward zero by adding the sign bit before the arithmetic
		// shift. For example, -5 becomes -4 and then -2, and 7 becomes 3. The halved value is
		// stored back and added to sp+52.
		resume_20be59e:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be580, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5a0, 6, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
			ctx.R0 = ctx.R1 >> 31;
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = (uint)((int)ctx.R0 >> 1);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
			Write32(ctx.R13 + 40, ctx.R1);
			var a_add_4 = ctx.R0;
			var b_add_4 = ctx.R1;
			ctx.R0 = a_add_4 + b_add_4;
		// Shared store into sp+52 for both third-word cases. Events are checked here because this
		// block is also reached by a jump.
		resume_20be5ac:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5a0, 2, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020be5ac);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020be5ac);
			Write32(ctx.R13 + 52, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be5e0, true);
			goto resume_20be5e0;
		// Same halving of sp+40 as above, but the half is subtracted from sp+52 instead of added.
		resume_20be5b0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5a0, 8, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
			ctx.R0 = ctx.R1 >> 31;
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = (uint)((int)ctx.R0 >> 1);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
			Write32(ctx.R13 + 40, ctx.R1);
			var a_sub_2 = ctx.R0;
			var b_sub_2 = ctx.R1;
			ctx.R0 = a_sub_2 - b_sub_2;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be5ac, true);
			goto resume_20be5ac;
		// Halves the first word of the object-block record at sp+32 and subtracts it from the
		// first word at sp+44.
		resume_20be5c0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5c0, 8, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
			ctx.R0 = ctx.R1 >> 31;
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = (uint)((int)ctx.R0 >> 1);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44);
			Write32(ctx.R13 + 32, ctx.R1);
			var a_sub_3 = ctx.R0;
			var b_sub_3 = ctx.R1;
			ctx.R0 = a_sub_3 - b_sub_3;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be5de, true);
			goto resume_20be5de;
		// Same halving of sp+32, but the half is added to sp+44.
		resume_20be5d0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5c0, 7, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
			ctx.R0 = ctx.R1 >> 31;
			ctx.R0 = ctx.R1 + ctx.R0;
			ctx.R1 = (uint)((int)ctx.R0 >> 1);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44);
			Write32(ctx.R13 + 32, ctx.R1);
			var a_add_5 = ctx.R0;
			var b_add_5 = ctx.R1;
			ctx.R0 = a_add_5 + b_add_5;
		resume_20be5de:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5c0, 1, true);
			Write32(ctx.R13 + 44, ctx.R0);
		// The first node is the word at +4 of the block pointed to by object+4. The code sets sp+8
		// to sp+52, sp+28 to sp+48, sp+4 to sp+48 plus sp+36, and sp+0 to sp+40 plus 307. It then
		// jumps to the loop test so that a null head returns the result unchanged.
		resume_20be5e0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5e0, 14, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36);
			ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52);
			Write32(ctx.R13 + 8, ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48);
			Write32(ctx.R13 + 28, ctx.R0);
			ctx.R0 = ctx.R0 + ctx.R1;
			Write32(ctx.R13 + 4, ctx.R0);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020be6a8);
			ctx.R0 = 307;
			ctx.R0 = ctx.R1 + ctx.R0;
			Write32(ctx.R13, ctx.R0);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69c, true);
			goto resume_20be69c;
		// Loop head, entered once per node; events are checked here so a long list still lets them
		// run.
		resume_20be5fc:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be5e0, 2, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020be5fc);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020be5fc);
			// The object itself is skipped when it appears in its own list.
			var cmp_cmp = ctx.R4 - ctx.R5;
			ctx.Z = cmp_cmp == 0;
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69a, true);
				goto resume_20be69a;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 4, true);
			// A node is tested only when bit 1 of its flag halfword at +36 is set and bit 2 is
			// clear.
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 36);
			ctx.R1 = ctx.R0 << 30;
			var a_mov_3 = ctx.R1 >> 31;
			ctx.Z = a_mov_3 == 0;
			ctx.R1 = a_mov_3;
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69a, true);
				goto resume_20be69a;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 3, true);
			ctx.R0 = ctx.R0 << 29;
			var a_mov_4 = ctx.R0 >> 31;
			ctx.Z = a_mov_4 == 0;
			ctx.R0 = a_mov_4;
			if (!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69a, true);
				goto resume_20be69a;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 4, true);
			// The node's halfword at +24 is ANDed with the object's halfword at +26, and the node
			// is tested only when the result is zero. For example, 0x0003 & 0x0004 passes, while
			// 0x0006 & 0x0004 skips the node.
			ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 24);
			ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 26);
			var a_tst = ctx.R0;
			var b_tst = ctx.R1;
			var and_tst = a_tst & b_tst;
			ctx.Z = and_tst == 0;
			if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be61a, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 2, true);
				ctx.R0 = 1;
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be61c, true);
				goto resume_20be61c;
			}
		resume_20be61a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 1, true);
			ctx.R0 = 0;
		resume_20be61c:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be600, 2, true);
			var cmp_eq = ctx.R0;
			ctx.Z = cmp_eq == 0;
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69a, true);
				goto resume_20be69a;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be620, 3, true);
			// Passes the node in R0 to FUN_0206067C, bracketed by PushActiveCall and
			// PopActiveCall. The returned R0 is read as a pointer to three words, called p below.
			var a_add_6 = ctx.R4;
			var b_add_6 = 0u;
			var add_add_6 = a_add_6 + b_add_6;
			ctx.N = (add_add_6 & 0x80000000) != 0;
			ctx.Z = add_add_6 == 0;
			ctx.C = add_add_6 < a_add_6;
			ctx.V = (~(a_add_6 ^ b_add_6) & (a_add_6 ^ add_add_6) & 0x80000000) != 0;
			ctx.R0 = add_add_6;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206067c, true);
			ctx.R14 = 0x020be627;
			LibRecomp.ARM9.Recomp.PushActiveCall(0x020be626);
			Funcs.FUN_0206067C(ctx);
			LibRecomp.ARM9.Recomp.PopActiveCall();
			if (LibRecomp.ARM9.Recomp.IsUnwinding) { if (!LibRecomp.ARM9.Recomp.TryResumeAt(0x020be626)) return; }
		resume_20be626:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be620, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be640, 10, true);
			// Sets R2 to sp+44 minus p[0], R3 to sp+8 minus p[2], and R1 to p[1]. Using the node's
			// block q at +20, it stores p[1]+q[1] in sp+20 and forms the limits R7 = q[0]+sp+32
			// and R0 = q[2]+sp+0. Both match flags are cleared for this node.
			ctx.R1 = ctx.R0;
			ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1);
			ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8);
			ctx.R2 = ctx.R2 - ctx.R0;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
			ctx.R3 = ctx.R0 - ctx.R3;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
			ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
			ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
			ctx.R0 = ctx.R1 + ctx.R0;
			Write32(ctx.R13 + 20, ctx.R0);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
			ctx.R7 = ctx.R7 + ctx.R0;
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
			ctx.R0 = ctx.R6 + ctx.R0;
			ctx.R6 = 0;
			Write32(ctx.R13 + 16, ctx.R6);
			Write32(ctx.R13 + 12, ctx.R6);
			var a_sub_4 = ctx.R2;
			var b_sub_4 = 0u;
			var sub_sub = a_sub_4 - b_sub_4;
			ctx.N = (sub_sub & 0x80000000) != 0;
			ctx.V = ((a_sub_4 ^ b_sub_4) & (a_sub_4 ^ sub_sub) & 0x80000000) != 0;
			// A signed test (N equal to V means non-negative) turns R2 into its absolute value.
			if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be656, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be640, 1, true);
				ctx.R2 = 0u - ctx.R2;
			}
		resume_20be656:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be640, 2, true);
			// The first signed test requires |R2| < R7. For example, R2 = -10 and R7 = 12 pass
			// because 10 < 12. The second test requires |R3| < R0. sp+12 becomes 1 only when both
			// pass.
			var a_sub_5 = ctx.R2;
			var b_sub_5 = ctx.R7;
			var sub_sub_2 = a_sub_5 - b_sub_5;
			ctx.N = (sub_sub_2 & 0x80000000) != 0;
			ctx.V = ((a_sub_5 ^ b_sub_5) & (a_sub_5 ^ sub_sub_2) & 0x80000000) != 0;
			if (ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be668, true);
				goto resume_20be668;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be640, 2, true);
			var a_sub_6 = ctx.R3;
			var b_sub_6 = 0u;
			var sub_sub_3 = a_sub_6 - b_sub_6;
			ctx.N = (sub_sub_3 & 0x80000000) != 0;
			ctx.V = ((a_sub_6 ^ b_sub_6) & (a_sub_6 ^ sub_sub_3) & 0x80000000) != 0;
			if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be660, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be640, 1, true);
				ctx.R3 = 0u - ctx.R3;
			}
		resume_20be660:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 2, true);
			var a_cmp_2 = ctx.R3;
			var b_cmp_2 = ctx.R0;
			var sub_cmp_2 = a_cmp_2 - b_cmp_2;
			ctx.N = (sub_cmp_2 & 0x80000000) != 0;
			ctx.V = ((a_cmp_2 ^ b_cmp_2) & (a_cmp_2 ^ sub_cmp_2) & 0x80000000) != 0;
			if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be668, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 2, true);
				ctx.R0 = 1;
				Write32(ctx.R13 + 12, ctx.R0);
			}
		resume_20be668:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 3, true);
			// When the first test fails, control reaches resume_20be692 with sp+16 still 0, so the
			// walk moves to the next node.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
			var cmp_cmp_2 = ctx.R0;
			ctx.Z = cmp_cmp_2 == 0;
			if (ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be692, true);
				goto resume_20be692;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 3, true);
			// Vertical test against sp+28. If p[1] is below it, the node matches only when
			// p[1]+q[1] at sp+20 is strictly greater than sp+28; otherwise control goes to
			// resume_20be680.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28);
			var a_cmp_3 = ctx.R1;
			var b_cmp_3 = ctx.R0;
			var sub_cmp_3 = a_cmp_3 - b_cmp_3;
			ctx.N = (sub_cmp_3 & 0x80000000) != 0;
			ctx.V = ((a_cmp_3 ^ b_cmp_3) & (a_cmp_3 ^ sub_cmp_3) & 0x80000000) != 0;
			if (ctx.N == ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be680, true);
				goto resume_20be680;
			}
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 3, true);
			ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20);
			var a_cmp_4 = ctx.R1;
			var b_cmp_4 = ctx.R0;
			var sub_cmp_4 = a_cmp_4 - b_cmp_4;
			ctx.N = (sub_cmp_4 & 0x80000000) != 0;
			ctx.Z = sub_cmp_4 == 0;
			ctx.V = ((a_cmp_4 ^ b_cmp_4) & (a_cmp_4 ^ sub_cmp_4) & 0x80000000) != 0;
			if (ctx.Z || ctx.N != ctx.V)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be67e, true);
				goto resume_20be67e;
			}
		// Reached on a vertical match; R0 = 1 marks the node as a match.
		resume_20be67a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 2, true);
			LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020be67a);
			if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020be67a);
			ctx.R0 = 1;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be68a, true);
			goto resume_20be68a;
		resume_20be67e:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be660, 1, true);
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be688, true);
			goto resume_20be688;
		// When p[1] is at or above sp+28, the node matches only when sp+4 is strictly greater than
		// p[1]. For example, with sp+48 = 10 and sp+36 = 5, sp+4 is 15, so p[1] = 12 matches and
		// p[1] = 15 does not.
		resume_20be680:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 3, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
			var a_cmp_5 = ctx.R0;
			var b_cmp_5 = ctx.R1;
			var sub_cmp_5 = a_cmp_5 - b_cmp_5;
			ctx.N = (sub_cmp_5 & 0x80000000) != 0;
			ctx.Z = sub_cmp_5 == 0;
			ctx.V = ((a_cmp_5 ^ b_cmp_5) & (a_cmp_5 ^ sub_cmp_5) & 0x80000000) != 0;
			if (ctx.Z || ctx.N != ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be688, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 1, true);
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be67a, true);
				goto resume_20be67a;
			}
		// Reached when the vertical test fails; R0 = 0 marks no match.
		resume_20be688:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 1, true);
			ctx.R0 = 0;
		// A nonzero R0 sets the match flag at sp+16.
		resume_20be68a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 2, true);
			var cmp_cmp_3 = ctx.R0;
			ctx.Z = cmp_cmp_3 == 0;
			if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be692, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 2, true);
				ctx.R0 = 1;
				Write32(ctx.R13 + 16, ctx.R0);
			}
		// A match stores the node in the result slot. Later matches overwrite it, so the last
		// matching node in list order is returned.
		resume_20be692:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 3, true);
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16);
			var cmp_cmp_4 = ctx.R0;
			ctx.Z = cmp_cmp_4 == 0;
			if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be69a, true);
			else
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 1, true);
				Write32(ctx.R13 + 24, ctx.R4);
			}
		// The next node is the word at +12 of the current one.
		resume_20be69a:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 1, true);
			ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12);
		resume_20be69c:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be680, 2, true);
			// A null link ends the walk; any other value loops back to resume_20be5fc.
			var cmp_ne = ctx.R4;
			var b_cmp_6 = 0u;
			var sub_cmp_6 = cmp_ne - b_cmp_6;
			ctx.N = (sub_cmp_6 & 0x80000000) != 0;
			ctx.Z = sub_cmp_6 == 0;
			ctx.C = cmp_ne >= b_cmp_6;
			ctx.V = ((cmp_ne ^ b_cmp_6) & (cmp_ne ^ sub_cmp_6) & 0x80000000) != 0;
			if (!ctx.Z)
			{
				NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020be5fc, true);
				goto resume_20be5fc;
			}
		resume_20be6a0:
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020be6a0, 3, true) + 1;
			// Loads the result, frees the locals, restores R3–R7 and pops the saved LR as the jump
			// target.
			ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
			ctx.R13 = ctx.R13 + 56;
			var ea_ldm = ctx.R13;
			var b_pop = ea_ldm;
			ctx.R3 = Read32(b_pop);
			ctx.R4 = Read32(b_pop + 4);
			ctx.R5 = Read32(b_pop + 8);
			ctx.R6 = Read32(b_pop + 12);
			ctx.R7 = Read32(b_pop + 16);
			var target_pop = Read32(b_pop + 20);
			NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(b_pop, 6, false);
			ctx.R13 = ea_ldm + 24;
			NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_pop, (target_pop & 1) != 0);
			// A target equal to the entry link address is a normal return to the caller.
			if ((target_pop & ~1u) == return_addr) goto return_to_caller;
			// Targets that name labels in this body continue execution there.
			switch (target_pop & ~1u)
			{
				case 0x020be556: goto resume_20be556;
				case 0x020be57a: goto resume_20be57a;
				case 0x020be58a: goto resume_20be58a;
				case 0x020be59e: goto resume_20be59e;
				case 0x020be5ac: goto resume_20be5ac;
				case 0x020be5b0: goto resume_20be5b0;
				case 0x020be5c0: goto resume_20be5c0;
				case 0x020be5d0: goto resume_20be5d0;
				case 0x020be5de: goto resume_20be5de;
				case 0x020be5e0: goto resume_20be5e0;
				case 0x020be5fc: goto resume_20be5fc;
				case 0x020be61a: goto resume_20be61a;
				case 0x020be61c: goto resume_20be61c;
				case 0x020be656: goto resume_20be656;
				case 0x020be660: goto resume_20be660;
				case 0x020be668: goto resume_20be668;
				case 0x020be67a: goto resume_20be67a;
				case 0x020be67e: goto resume_20be67e;
				case 0x020be680: goto resume_20be680;
				case 0x020be688: goto resume_20be688;
				case 0x020be68a: goto resume_20be68a;
				case 0x020be692: goto resume_20be692;
				case 0x020be69a: goto resume_20be69a;
				case 0x020be69c: goto resume_20be69c;
				case 0x020be6a0: goto resume_20be6a0;
			}
			// Other targets inside this method's address range throw JumpError. Targets outside it
			// go through IndirectJump and then TailJump, which is given the saved R14 and the
			// entry return address.
			if ((target_pop & ~1u) is >= (0x020be540 + 2) and < 0x020be6ac)
				throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BE540", 0x020be6a4, target_pop);
			var saved_r14 = ctx.R14;
			LibRecomp.ARM9.Recomp.IndirectJump(ctx, target_pop);
			LibRecomp.ARM9.Recomp.TailJump(ctx, saved_r14, return_addr);
		// CPSR bit 5, the Thumb state bit, is set from the low bit of the popped target so the
		// caller resumes in the matching instruction set.
		return_to_caller:
			ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_pop & 1) << 5), 0xff);
		}
	}
}
