/*
 * Runs six ARM9 Thumb routines against the register context ctx, the emulated Memory and the
 * Scheduler cycle counter. Each routine follows the same frame: note entry, either resume after
 * its call or run the prologue, push registers, call a shared helper, then pop and return through
 * the saved link word. FUN_02056EE0 and FUN_02056F20 write a constant word at the object in R0 and
 * call FUN_0202DFB8 on R0+4. They then store 0xFFFFFFFF at R0+164, overwrite the first word with a
 * second constant and store R1 at R0+168. FUN_02056F10 and FUN_02056F50 call FUN_0202E040 on R0+4,
 * FUN_02056F60 and FUN_02056F8C work on R0+844 instead, and each routine returns its incoming R0
 * in R0.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
	public static partial class Original {
		/// <summary>
		/// Takes the object address in R0 and a word in R1, moving them into R5 and R4 because the
		/// code after the call reads them from there; returns the object address in R0.
		/// </summary>
		public static void FUN_02056EE0(RecompContext ctx) {
			Recomp.NoteEntry(33910496u);
			// The caller's return address with the Thumb bit cleared, compared with the popped PC
			// at the end to tell a plain return from a redirected one.
			uint lr_ret = ctx.R14 & ~1u;
			// When a resume is pending for the address just after the call, the prologue and call
			// are skipped and execution continues after the call, using the registers and stack
			// already in ctx and memory.
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33910512u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33910496u, 8, true);
				Recomp.NoteBlock(ctx, 33910496u);
				// Pending scheduler events are serviced at block entry once the cycle count
				// reaches the next event time.
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910496u);
				}
				// push {r3, r4, r5, r14}
				{
					// The stack grows downward: four words go to SP-16 through SP-4, lowest
					// register at the lowest address, and SP is lowered only after all stores.
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 16u;
					Memory.Write32(tmp_7, ctx.R3);
					Memory.Write32(tmp_7 + 4u, ctx.R4);
					Memory.Write32(tmp_7 + 8u, ctx.R5);
					Memory.Write32(tmp_7 + 12u, ctx.R14);
					// Four sequential stores cost less than four separate ones, so the saving is
					// taken off the cycles already charged.
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 4, true);
					ctx.R13 = tmp1 - 16u;
				}
				ctx.R5 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33910536u);
				ctx.R0 = 34594344u;
				ctx.R4 = ctx.R1;
				// Puts the first constant in the object's first word before the helper runs; it is
				// replaced after the call.
				Memory.Write32(ctx.R5, ctx.R0);
				// add r0, r5, #4
				{
					uint tmp1 = ctx.R5; uint tmp2 = 4u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					// Carry is set when the unsigned sum wraps, overflow when both operands share
					// a sign the result lacks; for example 0x7FFFFFFC + 4 gives 0x80000000 with V
					// set and C clear.
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742776u, true);
				// The link value is the resume address 33910512 with bit 0 set, so the callee
				// returns in Thumb state.
				ctx.R14 = 33910513u;
				Recomp.PushActiveCall(33910512u);
				FUN_0202DFB8(ctx);
				Recomp.PopActiveCall();
				// If the call unwound the stack and this routine cannot resume at its return
				// point, it returns at once and the rest of the body does not run.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910512u)) { return; }
			}
			// Charges the instructions after the call together, one cycle of which is for the mov.
			Scheduler.Cycles += 1L /* mov r1, #0 */ + CPUTiming.FetchCycles(33910496u, 8, true) + CPUTiming.FetchCycles(33910528u, 4, true);
			ctx.R1 = 0u;
			ctx.R0 = ctx.R5;
			// Inverting zero gives 0xFFFFFFFF, the value stored at object+164.
			ctx.R1 = ~ctx.R1;
			ctx.R0 = ctx.R0 + 164u;
			Memory.Write32(ctx.R0, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33910540u);
			ctx.R0 = 34594280u;
			// Replaces the word written before the call with the second constant.
			Memory.Write32(ctx.R5, ctx.R0);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 168u;
			Memory.Write32(ctx.R0, ctx.R4);
			// add r0, r5, #0
			{
				// Adding zero copies the object address into R0 as the return value while setting
				// N and Z from it; C and V come out clear.
				uint tmp1 = ctx.R5; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
				ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			// pop {r3, r4, r5, r15}
			{
				uint tmp1 = ctx.R13, tmp_7=tmp1;
				ctx.R3 = Memory.Read32(tmp_7);
				ctx.R4 = Memory.Read32(tmp_7+4);
				ctx.R5 = Memory.Read32(tmp_7+8);
				var tmp_63 = Memory.Read32(tmp_7+12);
				// Sequential loads get the same saving as the pushes did.
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 4, false);
				ctx.R13 = tmp1 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp_63, (tmp_63 & 1u) != 0u);
				// If the popped PC is not lr_ret, a target inside this routine's own address range
				// cannot be entered from here and throws; any other target is dispatched
				// indirectly and then handed toward lr_ret.
				if ((tmp_63 & ~1u) != lr_ret) {
					if ((tmp_63 & ~1u) >= 33910498u && (tmp_63 & ~1u) <= 33910542u) { throw Recomp.JumpError("FUN_02056EE0", 33910534u, tmp_63); }
					uint stored_lr = ctx.R14;
					Recomp.IndirectJump(ctx, tmp_63);
					Recomp.TailJump(ctx, stored_lr, lr_ret);
				}
				// The Thumb flag (CPSR bit 5) is taken from bit 0 of the return address.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_63 & 1u) << 5), 0xFF);
			}
		}

		/// <summary>
		/// Keeps the object address from R0 in R4, calls FUN_0202E040 on object+4 and returns the
		/// object address.
		/// </summary>
		public static void FUN_02056F10(RecompContext ctx) {
			Recomp.NoteEntry(33910544u);
			uint lr_ret = ctx.R14 & ~1u;
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33910554u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33910528u, 5, true);
				Recomp.NoteBlock(ctx, 33910544u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910544u);
				}
				// push {r4, r14}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 8u;
					Memory.Write32(tmp_7, ctx.R4);
					Memory.Write32(tmp_7 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, true);
					ctx.R13 = tmp1 - 8u;
				}
				ctx.R4 = ctx.R0;
				// add r0, r4, #4
				{
					uint tmp1 = ctx.R4; uint tmp2 = 4u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
				// 33910555 is the resume address 33910554 with the Thumb bit set.
				ctx.R14 = 33910555u;
				Recomp.PushActiveCall(33910554u);
				FUN_0202E040(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910554u)) { return; }
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910528u, 2, true);
			// add r0, r4, #0
			{
				uint tmp1 = ctx.R4; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
				ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			// pop {r4, r15}
			{
				uint tmp1 = ctx.R13, tmp_7=tmp1;
				ctx.R4 = Memory.Read32(tmp_7);
				var tmp_31 = Memory.Read32(tmp_7+4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, false);
				ctx.R13 = tmp1 + 8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp_31, (tmp_31 & 1u) != 0u);
				if ((tmp_31 & ~1u) != lr_ret) {
					// The guarded range spans this routine's instructions after its entry, so a
					// jump back into its middle is reported rather than run.
					if ((tmp_31 & ~1u) >= 33910546u && (tmp_31 & ~1u) <= 33910556u) { throw Recomp.JumpError("FUN_02056F10", 33910556u, tmp_31); }
					uint stored_lr = ctx.R14;
					Recomp.IndirectJump(ctx, tmp_31);
					Recomp.TailJump(ctx, stored_lr, lr_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_31 & 1u) << 5), 0xFF);
			}
		}

		/// <summary>
		/// Same sequence as FUN_02056EE0, differing only in the two constants written to the
		/// object's first word and the addresses used for timing and resume.
		/// </summary>
		public static void FUN_02056F20(RecompContext ctx) {
			Recomp.NoteEntry(33910560u);
			uint lr_ret = ctx.R14 & ~1u;
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33910576u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33910560u, 8, true);
				Recomp.NoteBlock(ctx, 33910560u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910560u);
				}
				// push {r3, r4, r5, r14}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 16u;
					Memory.Write32(tmp_7, ctx.R3);
					Memory.Write32(tmp_7 + 4u, ctx.R4);
					Memory.Write32(tmp_7 + 8u, ctx.R5);
					Memory.Write32(tmp_7 + 12u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 4, true);
					ctx.R13 = tmp1 - 16u;
				}
				ctx.R5 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33910600u);
				ctx.R0 = 34594328u;
				ctx.R4 = ctx.R1;
				Memory.Write32(ctx.R5, ctx.R0);
				// add r0, r5, #4
				{
					uint tmp1 = ctx.R5; uint tmp2 = 4u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742776u, true);
				ctx.R14 = 33910577u;
				Recomp.PushActiveCall(33910576u);
				FUN_0202DFB8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910576u)) { return; }
			}
			Scheduler.Cycles += 1L /* mov r1, #0 */ + CPUTiming.FetchCycles(33910560u, 8, true) + CPUTiming.FetchCycles(33910592u, 4, true);
			ctx.R1 = 0u;
			ctx.R0 = ctx.R5;
			ctx.R1 = ~ctx.R1;
			ctx.R0 = ctx.R0 + 164u;
			Memory.Write32(ctx.R0, ctx.R1);
			Scheduler.Cycles += CPUTiming.ReadWordCycles(33910604u);
			ctx.R0 = 34594248u;
			Memory.Write32(ctx.R5, ctx.R0);
			ctx.R0 = ctx.R5;
			ctx.R0 = ctx.R0 + 168u;
			Memory.Write32(ctx.R0, ctx.R4);
			// add r0, r5, #0
			{
				uint tmp1 = ctx.R5; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
				ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			// pop {r3, r4, r5, r15}
			{
				uint tmp1 = ctx.R13, tmp_7=tmp1;
				ctx.R3 = Memory.Read32(tmp_7);
				ctx.R4 = Memory.Read32(tmp_7+4);
				ctx.R5 = Memory.Read32(tmp_7+8);
				var tmp_63 = Memory.Read32(tmp_7+12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 4, false);
				ctx.R13 = tmp1 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp_63, (tmp_63 & 1u) != 0u);
				if ((tmp_63 & ~1u) != lr_ret) {
					if ((tmp_63 & ~1u) >= 33910562u && (tmp_63 & ~1u) <= 33910606u) { throw Recomp.JumpError("FUN_02056F20", 33910598u, tmp_63); }
					uint stored_lr = ctx.R14;
					Recomp.IndirectJump(ctx, tmp_63);
					Recomp.TailJump(ctx, stored_lr, lr_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_63 & 1u) << 5), 0xFF);
			}
		}

		/// <summary>
		/// Same sequence as FUN_02056F10 at its own addresses.
		/// </summary>
		public static void FUN_02056F50(RecompContext ctx) {
			Recomp.NoteEntry(33910608u);
			uint lr_ret = ctx.R14 & ~1u;
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33910618u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33910592u, 5, true);
				Recomp.NoteBlock(ctx, 33910608u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910608u);
				}
				// push {r4, r14}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 8u;
					Memory.Write32(tmp_7, ctx.R4);
					Memory.Write32(tmp_7 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, true);
					ctx.R13 = tmp1 - 8u;
				}
				ctx.R4 = ctx.R0;
				// add r0, r4, #4
				{
					uint tmp1 = ctx.R4; uint tmp2 = 4u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
				ctx.R14 = 33910619u;
				Recomp.PushActiveCall(33910618u);
				FUN_0202E040(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910618u)) { return; }
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910592u, 2, true);
			// add r0, r4, #0
			{
				uint tmp1 = ctx.R4; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
				ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			// pop {r4, r15}
			{
				uint tmp1 = ctx.R13, tmp_7=tmp1;
				ctx.R4 = Memory.Read32(tmp_7);
				var tmp_31 = Memory.Read32(tmp_7+4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, false);
				ctx.R13 = tmp1 + 8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp_31, (tmp_31 & 1u) != 0u);
				if ((tmp_31 & ~1u) != lr_ret) {
					if ((tmp_31 & ~1u) >= 33910610u && (tmp_31 & ~1u) <= 33910620u) { throw Recomp.JumpError("FUN_02056F50", 33910620u, tmp_31); }
					uint stored_lr = ctx.R14;
					Recomp.IndirectJump(ctx, tmp_31);
					Recomp.TailJump(ctx, stored_lr, lr_ret);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_31 & 1u) << 5), 0xFF);
			}
		}

		/// <summary>
		/// Stores R1 at object+840, calls FUN_0202DFB8 on object+844, then sets ten halfwords to
		/// 0xFFFF at object offsets 0, 84, ..., 756 before returning the object address.
		/// </summary>
		public static void FUN_02056F60(RecompContext ctx) {
			Recomp.NoteEntry(33910624u);
			uint lr_ret = ctx.R14 & ~1u;
			// The loop gives block_2 and block_4 one scope so a pending resume can jump into the
			// middle of the body; the return at the end means it never repeats from the top.
			while (true) {
// Two resume points exist: just after the helper call at block_2 and at the fill loop head at
// block_4.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(33910642u)) {
goto block_2;
}
if (Recomp.TakePendingResume(33910648u)) {
goto block_4;
}
}
				Scheduler.Cycles += CPUTiming.FetchCycles(33910624u, 9, true);
				Recomp.NoteBlock(ctx, 33910624u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910624u);
				}
				// push {r4, r14}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 8u;
					Memory.Write32(tmp_7, ctx.R4);
					Memory.Write32(tmp_7 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, true);
					ctx.R13 = tmp1 - 8u;
				}
				ctx.R4 = ctx.R0;
				// 210 shifted left by 2 gives 840, the offset where R1 is stored.
				ctx.R0 = 210u;
				// lsl r0, r0, #2 -> imm5=2
				{
					uint tmp1 = ctx.R0;
					// Carry takes the last bit shifted out, bit 30 of the input; for 210 it is 0,
					// and V is left unchanged.
					ctx.C = ((tmp1 >> (32 - 2)) & 1) != 0;
					ctx.R0 = tmp1 << 2;
					ctx.N = (ctx.R0 & 0x80000000) != 0; ctx.Z = ctx.R0 == 0;
				}
				// Stores R1 at object+840 while R0 still holds the offset 840.
				Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
				// add r0, r0, #4
				{
					uint tmp1 = ctx.R0; uint tmp2 = 4u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					// 840 + 4 = 844, so the helper receives object+844.
					ctx.R0 = tmp3;
				}
				// add r0, r4, r0
				{
					uint tmp1 = ctx.R4; uint tmp2 = ctx.R0; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742776u, true);
				ctx.R14 = 33910643u;
				Recomp.PushActiveCall(33910642u);
				FUN_0202DFB8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910642u)) { return; }
block_2:;
				Scheduler.Cycles += CPUTiming.FetchCycles(33910624u, 3, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(33910664u);
				// Loop setup: R2 holds the fill value, R3 the counter starting at 0 and R0 the
				// 84-byte stride.
				ctx.R2 = 65535u;
				ctx.R3 = 0u;
				ctx.R0 = 84u;
block_4:;
				Scheduler.Cycles += CPUTiming.FetchCycles(33910624u, 4, true) + CPUTiming.FetchCycles(33910656u, 2, true);
				// The loop head is its own block, so events are checked on every pass.
				Recomp.NoteBlock(ctx, 33910648u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910648u);
				}
				ctx.R1 = ctx.R3;
				// mul r1, r0, r1
				{
					// The multiply sets only N and Z and leaves C and V as they were; R1 becomes
					// the byte offset 84 * R3, for example 252 on the fourth pass.
					uint tmp = ctx.R0 * ctx.R1;
					ctx.N = (tmp & 0x80000000) != 0; ctx.Z = tmp == 0;
					ctx.R1 = tmp;
				}
				// add r3, r3, #1
				{
					uint tmp1 = ctx.R3; uint tmp2 = 1u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R3 = tmp3;
				}
				// Only the low 16 bits of R2 are stored; the offset was computed from R3 before
				// the increment.
				Memory.Write16(ctx.R4 + ctx.R1, (ushort)(ctx.R2 & 0xFFFF));
				// cmp r3, #10
				{
					uint tmp1 = ctx.R3; uint tmp2 = 10u; uint tmp = tmp1 - tmp2;
					ctx.N = (int)tmp < 0; ctx.Z = tmp == 0;
					ctx.C = tmp1 >= tmp2; ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ tmp)) < 0;
				}
				// N xor V after the compare means R3 < 10 as signed numbers, so stores happen for
				// counters 0 through 9, ten in all; after the tenth R3 is 10 and control falls
				// through.
				if (ctx.N ^ ctx.V) {
					Scheduler.Cycles += CPUTiming.JumpCycles(33910648u, true);
goto block_4;
				}
				Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910656u, 2, true);
				// add r0, r4, #0
				{
					uint tmp1 = ctx.R4; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				// pop {r4, r15}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1;
					ctx.R4 = Memory.Read32(tmp_7);
					var tmp_31 = Memory.Read32(tmp_7+4);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, false);
					ctx.R13 = tmp1 + 8u;
					Scheduler.Cycles += CPUTiming.JumpCycles(tmp_31, (tmp_31 & 1u) != 0u);
					if ((tmp_31 & ~1u) != lr_ret) {
						// A popped PC equal to the loop head re-enters the fill loop instead of
						// being reported as an error.
						if ((tmp_31 & ~1u) == 33910648u) { goto block_4; }
						if ((tmp_31 & ~1u) >= 33910626u && (tmp_31 & ~1u) <= 33910666u) { throw Recomp.JumpError("FUN_02056F60", 33910662u, tmp_31); }
						uint stored_lr = ctx.R14;
						Recomp.IndirectJump(ctx, tmp_31);
						Recomp.TailJump(ctx, stored_lr, lr_ret);
					}
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_31 & 1u) << 5), 0xFF);
				}
				return;
			}
		}

		/// <summary>
		/// Keeps the object address in R4, calls FUN_0202E040 on object+844 and returns the object
		/// address.
		/// </summary>
		public static void FUN_02056F8C(RecompContext ctx) {
			Recomp.NoteEntry(33910668u);
			uint lr_ret = ctx.R14 & ~1u;
			if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33910682u)) {
				Scheduler.Cycles += CPUTiming.FetchCycles(33910656u, 7, true);
				Recomp.NoteBlock(ctx, 33910668u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) {
					Recomp.HandleEvents(ctx, 33910668u);
				}
				// push {r4, r14}
				{
					uint tmp1 = ctx.R13, tmp_7=tmp1 - 8u;
					Memory.Write32(tmp_7, ctx.R4);
					Memory.Write32(tmp_7 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, true);
					ctx.R13 = tmp1 - 8u;
				}
				ctx.R4 = ctx.R0;
				// 211 << 2 = 844, the same offset FUN_02056F60 passes to FUN_0202DFB8.
				ctx.R0 = 211u;
				// lsl r0, r0, #2 -> imm5=2
				{
					uint tmp1 = ctx.R0;
					ctx.C = ((tmp1 >> (32 - 2)) & 1) != 0;
					ctx.R0 = tmp1 << 2;
					ctx.N = (ctx.R0 & 0x80000000) != 0; ctx.Z = ctx.R0 == 0;
				}
				// add r0, r4, r0
				{
					uint tmp1 = ctx.R4; uint tmp2 = ctx.R0; uint tmp3 = tmp1 + tmp2;
					ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
					ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
					ctx.R0 = tmp3;
				}
				Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
				ctx.R14 = 33910683u;
				Recomp.PushActiveCall(33910682u);
				FUN_0202E040(ctx);
				Recomp.PopActiveCall();
				// An unwound call that cannot resume here ends the routine without restoring R4 or
				// returning through the stack.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33910682u)) { return; }
			}
			Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33910656u, 2, true);
			// add r0, r4, #0
			{
				uint tmp1 = ctx.R4; uint tmp2 = 0u; uint tmp3 = tmp1 + tmp2;
				ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0;
				ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0;
				ctx.R0 = tmp3;
			}
			// pop {r4, r15}
			{
				uint tmp1 = ctx.R13, tmp_7=tmp1;
				ctx.R4 = Memory.Read32(tmp_7);
				var tmp_31 = Memory.Read32(tmp_7+4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_7, 2, false);
				ctx.R13 = tmp1 + 8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(tmp_31, (tmp_31 & 1u) != 0u);
				if ((tmp_31 & ~1u) != lr_ret) {
					// Guards this routine's own range after its entry, as in the other routines.
					if ((tmp_31 & ~1u) >= 33910670u && (tmp_31 & ~1u) <= 33910684u) { throw Recomp.JumpError("FUN_02056F8C", 33910684u, tmp_31); }
					uint stored_lr = ctx.R14;
					Recomp.IndirectJump(ctx, tmp_31);
					Recomp.TailJump(ctx, stored_lr, lr_ret);
				}
				// Bit 0 of the popped return address selects Thumb or ARM state for the code that
				// runs next.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_31 & 1u) << 5), 0xFF);
			}
		}

	}
}
