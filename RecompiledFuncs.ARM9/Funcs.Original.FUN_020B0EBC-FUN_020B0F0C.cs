/*
 * Two ARM9 routines run against a shared RecompContext that holds registers, flags and CPSR, with
 * Memory serving as the stack and Scheduler.Cycles counting the time charged by CPUTiming. Each
 * routine saves the registers it uses and its return address below R13 and moves its arguments
 * between registers. It calls other Funcs routines with R14 set to an odd return address, and it
 * picks its R0 result from the sign or zero of what those calls return. Every call is wrapped in
 * PushActiveCall and PopActiveCall and followed by an unwinding check, and a pending resume found
 * at entry can jump straight to the label after any call site. Every exit pops the saved registers
 * and compares the popped return address with the R14 seen at entry, then either returns after
 * setting the Thumb bit, redirects within the routine, raises a jump error, or hands off through
 * IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
public static partial class Funcs
{
public static partial class Original
{
/// <summary>
/// R0, R1 and R3 (moved to R2) flow into FUN_020B0D9C, and the entry R2 is kept in R4. The result
/// is 1 when every check passes, or 0xFFFFFFFF when FUN_020B0D9C or FUN_020A5BA0 returns a negative
/// value.
/// </summary>
public static void FUN_020B0EBC(RecompContext ctx)
{
	Recomp.NoteEntry(0x020B0EBC);
	// The caller's return address is kept with bit 0 cleared, and every exit compares the popped
	// address against it to tell a plain return from a redirected one.
	uint call_ret_w = ctx.R14 & ~1u;
	// Each TakePendingResume tests one call-site address and jumps to the label after that call,
	// skipping the prologue, so registers and stack are used exactly as they stand in ctx.
	if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020B0EC8)) goto resume_0; if (Recomp.TakePendingResume(0x020B0ED8)) goto resume_1; if (Recomp.TakePendingResume(0x020B0EE6)) goto resume_2; if (Recomp.TakePendingResume(0x020B0EF0)) goto resume_3; if (Recomp.TakePendingResume(0x020B0EF8)) goto resume_4; if (Recomp.TakePendingResume(0x020B0EFC)) goto resume_5; if (Recomp.TakePendingResume(0x020B0F04)) goto resume_6; }
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EA0u, 2, true);
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EC0u, 4, true);
	// Queued events are handled as soon as Cycles reach NextEvent, before any of the block's work
	// runs.
	Recomp.NoteBlock(ctx, 0x020B0EBC); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B0EBC); }
	// stmdb r13!, {r3-r7,r14}
	uint addr_440642 = ctx.R13;
	// Six words go below R13, with R3 at the lowest address and R14 at the highest, which is the
	// order both pops read them back.
	uint sp_440642 = addr_440642 - 24;
	Memory.Write32(sp_440642, ctx.R3);
	Memory.Write32(sp_440642 + 4, ctx.R4);
	Memory.Write32(sp_440642 + 8, ctx.R5);
	Memory.Write32(sp_440642 + 12, ctx.R6);
	Memory.Write32(sp_440642 + 16, ctx.R7);
	Memory.Write32(sp_440642 + 20, ctx.R14);
	// The store cost is reduced by whatever SequentialSaving reports for six consecutive words
	// starting at that address.
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(sp_440642, 6, true);
	ctx.R13 = (uint)(addr_440642 - 24);
	// R4 holds the entry R2 across the calls; it becomes the R2 argument of FUN_020A5BA0 and is
	// later tested for zero to choose R6.
	ctx.R4 = ctx.R2;
	ctx.R2 = ctx.R3;
	// Adding zero copies R0 into R5 while setting N and Z from it and clearing C and V, and R5
	// then carries this first argument into every later call.
	ctx.R5 = ctx.R0 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R5 < 0; ctx.Z = ctx.R5 == 0u; ctx.C = false; ctx.V = false;
	// The return address has bit 0 set, so the callee sees a Thumb return; masked to 0x020B0EC8,
	// it matches the active-call mark and the resume label that follows.
	ctx.R14 = 0x020B0EC9u;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0D9Cu, true);
	Recomp.PushActiveCall(0x020B0EC8);
	Funcs.FUN_020B0D9C(ctx);
	Recomp.PopActiveCall();
	// If an unwind is under way and cannot stop at this call site, the routine returns at once so
	// the unwind passes to its caller; otherwise execution continues at resume_0.
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0EC8)) return;
resume_0:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EC0u, 2, true);
	// Comparing R0 with zero leaves V clear, so N != V means R0 is negative. For example, R0 =
	// 0xFFFFFFFF branches to resume_6, and the routine returns 0xFFFFFFFF without making any other
	// call.
	ctx.N = (int)ctx.R0 < 0; ctx.C = true; ctx.V = false;
	if (ctx.N != ctx.V) {
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0F04u, true);
		goto resume_6;
	}
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EC0u, 6, true);
	ctx.R6 = 1u;
	// ~1 gives 0xFFFFFFFE, which is the R1 argument for FUN_020A5000 and stays the value later
	// passed to FUN_020A53CC unless R4 is zero.
	ctx.R6 = ~ctx.R6;
	ctx.R0 = ctx.R5;
	ctx.R1 = ctx.R6 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = false; ctx.V = false;
	ctx.R14 = 0x020B0ED9u;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A5000u, true);
	Recomp.PushActiveCall(0x020B0ED8);
	Funcs.FUN_020A5000(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0ED8)) return;
resume_1:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EC0u, 4, true);
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 3, true);
	ctx.R0 = ctx.R5;
	ctx.R1 = 1u;
	ctx.R2 = ctx.R4 + (uint)(int)(sbyte)(0);
	ctx.C = false; ctx.V = false;
	ctx.R3 = 1u;
	uint tmp_440690 = 1u;
	ctx.N = (int)tmp_440690 < 0; ctx.Z = tmp_440690 == 0u;
	// R7 = 1 survives the call: it is the R1 argument on the failure path at resume_5, and it
	// yields R6 = 1 - 2 = 0xFFFFFFFF when R4 is zero.
	ctx.R7 = tmp_440690;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A5BA0u, true);
	ctx.R14 = 0x020B0EE7u;
	Recomp.PushActiveCall(0x020B0EE6);
	Funcs.FUN_020A5BA0(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0EE6)) return;
resume_2:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 2, true);
	// Only N and V are refreshed here, so Z and C keep whatever FUN_020A5BA0 left, and a negative
	// R0 sends control to resume_5.
	ctx.N = (int)ctx.R0 < 0; ctx.V = false;
	if (ctx.N != ctx.V) {
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0EFCu, true);
		goto resume_5;
	}
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 2, true);
	// When the entry R2, now held in R4, is zero, R6 becomes 0xFFFFFFFF; otherwise it stays
	// 0xFFFFFFFE and resume_3 is entered directly.
	ctx.Z = ctx.R4 == 0u;
	if (!ctx.Z) { Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0EF0u, true); goto resume_3; }
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 1, true);
	ctx.R6 = ctx.R7 - 2u;
resume_3:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 4, true);
	ctx.R0 = ctx.R5;
	ctx.R1 = ctx.R6 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A53CCu, true);
	ctx.R14 = 0x020B0EF9u;
	Recomp.PushActiveCall(0x020B0EF8);
	Funcs.FUN_020A53CC(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0EF8)) return;
resume_4:
	Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020B0EE0u, 2, true);
	// On the success path R0 is 1, with N and Z cleared as a move of 1 would leave them.
	ctx.R0 = 1u;
	ctx.N = false;
	ctx.Z = false;
	// ldmia r13!, {r3-r7,r14}
	uint addr_440842 = ctx.R13;
	ctx.R3 = Memory.Read32(addr_440842);
	ctx.R4 = Memory.Read32(addr_440842 + 4);
	ctx.R5 = Memory.Read32(addr_440842 + 8);
	ctx.R6 = Memory.Read32(addr_440842 + 12);
	ctx.R7 = Memory.Read32(addr_440842 + 16);
	uint ldm_440842 = Memory.Read32(addr_440842 + 20);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_440842, 6, false);
	ctx.R13 = (uint)(addr_440842 + 24);
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(ldm_440842, (ldm_440842 & 1u) != 0);
		// A popped address that differs from the entry R14 is first matched against this routine's
		// own resume labels and jumped to directly.
		if ((ldm_440842 & ~1u) != call_ret_w) {
			{uint r12_tmp_ = ldm_440842 & ~1u;
				switch(r12_tmp_){
			case 0x020B0EF0: goto resume_3;
			case 0x020B0EFC: goto resume_5;
			case 0x020B0F04: goto resume_6;
			}}
			// Unsigned wraparound lets one compare test the window 0x020B0EBE to 0x020B0F09. For
			// example, 0x020B0EF2 - 0x020B0EBC - 2 = 0x34 < 0x4C, so it throws, while 0x020B0EBC
			// itself wraps to 0xFFFFFFFE and falls through to IndirectJump.
			if ((uint)((ldm_440842 & ~1u) - (uint)(0x020B0EBC) - 2u) < 0x4Cu) throw Recomp.JumpError($"FUN_020B0EBC", 0x020B0EFA, ldm_440842);
			// Addresses outside the routine run through IndirectJump, after which TailJump
			// receives R14 as it was before that jump, together with the entry return address.
			uint _cs_tmp_ = ctx.R14; Recomp.IndirectJump(ctx, ldm_440842); Recomp.TailJump(ctx, _cs_tmp_, call_ret_w);
		}
	// CPSR bit 5 (Thumb state) is taken from bit 0 of the return address and all other bits are
	// kept.
	ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ldm_440842 & 1u) << 5), 255);
	return;
resume_5:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0EE0u, 2, true);
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F00u, 2, true);
	// After FUN_020A5BA0 fails, FUN_020A5368 receives R5 and R7 (still 1), and the routine then
	// falls into the 0xFFFFFFFF exit.
	ctx.R0 = ctx.R5;
	ctx.R1 = ctx.R7 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A5368u, true);
	ctx.R14 = 0x020B0F05u;
	Recomp.PushActiveCall(0x020B0F04);
	Funcs.FUN_020A5368(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F04)) return;
resume_6:
	Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020B0F00u, 3, true);
	ctx.R0 = 0u;
	// ~0 gives 0xFFFFFFFF with N set and Z clear, the result shared by both failure branches.
	uint cond_clz_440940 = ~ctx.R0;
	ctx.N = (int)cond_clz_440940 < 0;
	ctx.Z = cond_clz_440940 == 0u;
	ctx.R0 = cond_clz_440940;
	// ldmia r13!, {r3-r7,r14}
	uint addr_440960 = ctx.R13;
	ctx.R3 = Memory.Read32(addr_440960);
	ctx.R4 = Memory.Read32(addr_440960 + 4);
	ctx.R5 = Memory.Read32(addr_440960 + 8);
	ctx.R6 = Memory.Read32(addr_440960 + 12);
	ctx.R7 = Memory.Read32(addr_440960 + 16);
	uint ldm_440960 = Memory.Read32(addr_440960 + 20);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_440960, 6, false);
	ctx.R13 = (uint)(addr_440960 + 24);
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(ldm_440960, (ldm_440960 & 1u) != 0);
		// This exit makes the same redirect checks as the success exit but reports 0x020B0F08 in a
		// jump error.
		if ((ldm_440960 & ~1u) != call_ret_w) {
			{uint r12_tmp_ = ldm_440960 & ~1u;
				switch(r12_tmp_){
			case 0x020B0EF0: goto resume_3;
			case 0x020B0EFC: goto resume_5;
			case 0x020B0F04: goto resume_6;
			}}
			if ((uint)((ldm_440960 & ~1u) - (uint)(0x020B0EBC) - 2u) < 0x4Cu) throw Recomp.JumpError($"FUN_020B0EBC", 0x020B0F08, ldm_440960);
			uint _cs_tmp_ = ctx.R14; Recomp.IndirectJump(ctx, ldm_440960); Recomp.TailJump(ctx, _cs_tmp_, call_ret_w);
		}
	ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ldm_440960 & 1u) << 5), 255);
}
/// <summary>
/// The entry R0 is kept in R5, and the entry R1 becomes the first argument of FUN_02057734. The
/// result is 0, 0xFFFFFFFF, or, when FUN_02057734 returns zero, whatever FUN_020A5B64 leaves in R0.
/// </summary>
public static void FUN_020B0F0C(RecompContext ctx)
{
	Recomp.NoteEntry(0x020B0F0C);
	uint call_ret_w = ctx.R14 & ~1u;
	if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020B0F18)) goto resume_0; if (Recomp.TakePendingResume(0x020B0F24)) goto resume_1; if (Recomp.TakePendingResume(0x020B0F26)) goto resume_2; if (Recomp.TakePendingResume(0x020B0F30)) goto resume_3; if (Recomp.TakePendingResume(0x020B0F3A)) goto resume_4; if (Recomp.TakePendingResume(0x020B0F3E)) goto resume_5; if (Recomp.TakePendingResume(0x020B0F44)) goto resume_6; }
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F00u, 6, true);
	Recomp.NoteBlock(ctx, 0x020B0F0C); if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B0F0C); }
	// stmdb r13!, {r3-r5,r14}
	uint addr_440aa2 = ctx.R13;
	// Four words are stored: R3, R4 and R5 from the lowest address up, then R14, for 16 bytes in
	// total.
	uint sp_440aa2 = addr_440aa2 - 16;
	Memory.Write32(sp_440aa2, ctx.R3);
	Memory.Write32(sp_440aa2 + 4, ctx.R4);
	Memory.Write32(sp_440aa2 + 8, ctx.R5);
	Memory.Write32(sp_440aa2 + 12, ctx.R14);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(sp_440aa2, 4, true);
	ctx.R13 = (uint)(addr_440aa2 - 16);
	ctx.R5 = ctx.R0;
	ctx.R0 = ctx.R1 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;
	// The constant placed in R1 is charged as a word read at 0x020B0F4C.
	Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B0F4Cu);
	ctx.R1 = 0x0210AA7Au;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02057734u, true);
	ctx.R14 = 0x020B0F19u;
	Recomp.PushActiveCall(0x020B0F18);
	Funcs.FUN_02057734(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F18)) return;
resume_0:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F00u, 2, true);
	// R4 keeps FUN_02057734's result; a nonzero value goes to resume_2, and zero falls through to
	// FUN_020A5B64 with R5 and another fixed word.
	ctx.Z = ctx.R0 == 0u;
	ctx.R4 = ctx.R0;
	if (!ctx.Z) {
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0F26u, true);
		goto resume_2;
	}
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F00u, 2, true);
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F20u, 2, true);
	Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B0F50u);
	ctx.R1 = 0x0210AA65u;
	ctx.R0 = ctx.R5 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A5B64u, true);
	ctx.R14 = 0x020B0F25u;
	Recomp.PushActiveCall(0x020B0F24);
	Funcs.FUN_020A5B64(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F24)) return;
resume_1:
	Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020B0F20u, 1, true);
	// ldmia r13!, {r3-r5,r14}
	uint addr_440bea = ctx.R13;
	ctx.R3 = Memory.Read32(addr_440bea);
	ctx.R4 = Memory.Read32(addr_440bea + 4);
	ctx.R5 = Memory.Read32(addr_440bea + 8);
	uint ldm_440bea = Memory.Read32(addr_440bea + 12);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_440bea, 4, false);
	ctx.R13 = (uint)(addr_440bea + 16);
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(ldm_440bea, (ldm_440bea & 1u) != 0);
		if ((ldm_440bea & ~1u) != call_ret_w) {
			{uint r12_tmp_ = ldm_440bea & ~1u;
				switch(r12_tmp_){
			case 0x020B0F26: goto resume_2;
			case 0x020B0F3E: goto resume_5;
			}}
			// The window here is 0x020B0F0E to 0x020B0F57. For example, 0x020B0F30 gives 0x22 <
			// 0x4A and throws a jump error.
			if ((uint)((ldm_440bea & ~1u) - (uint)(0x020B0F0C) - 2u) < 0x4Au) throw Recomp.JumpError($"FUN_020B0F0C", 0x020B0F24, ldm_440bea);
			uint _cs_tmp_ = ctx.R14; Recomp.IndirectJump(ctx, ldm_440bea); Recomp.TailJump(ctx, _cs_tmp_, call_ret_w);
		}
	ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ldm_440bea & 1u) << 5), 255);
	return;
resume_2:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F20u, 5, true);
	Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020B0F54u);
	ctx.R1 = 0x020B0D8Du;
	// FUN_020A5D50 receives the entry R0 from R5, a fixed word in R1, and the nonzero result of
	// FUN_02057734 in R2.
	ctx.R0 = ctx.R5;
	ctx.R2 = ctx.R4 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A5D50u, true);
	ctx.R14 = 0x020B0F31u;
	Recomp.PushActiveCall(0x020B0F30);
	Funcs.FUN_020A5D50(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F30)) return;
resume_3:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F20u, 2, true);
	// A negative result goes to resume_5, but both branches pass R4 to FUN_020577D8, so that call
	// receives FUN_02057734's value whichever way FUN_020A5D50 returns.
	ctx.N = (int)ctx.R0 < 0; ctx.V = false;
	if (ctx.N != ctx.V) {
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020B0F3Eu, true);
		goto resume_5;
	}
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F20u, 3, true);
	ctx.R0 = ctx.R4 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020577D8u, true);
	ctx.R14 = 0x020B0F3Bu;
	Recomp.PushActiveCall(0x020B0F3A);
	Funcs.FUN_020577D8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F3A)) return;
resume_4:
	Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020B0F20u, 2, true);
	// On the success path R0 is 0, with Z set and N clear as a move of zero would leave them.
	ctx.R0 = 0u;
	ctx.N = false;
	ctx.Z = true;
	// ldmia r13!, {r3-r5,r14}
	uint addr_440dea = ctx.R13;
	ctx.R3 = Memory.Read32(addr_440dea);
	ctx.R4 = Memory.Read32(addr_440dea + 4);
	ctx.R5 = Memory.Read32(addr_440dea + 8);
	uint ldm_440dea = Memory.Read32(addr_440dea + 12);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_440dea, 4, false);
	ctx.R13 = (uint)(addr_440dea + 16);
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(ldm_440dea, (ldm_440dea & 1u) != 0);
		if ((ldm_440dea & ~1u) != call_ret_w) {
			{uint r12_tmp_ = ldm_440dea & ~1u;
				switch(r12_tmp_){
			case 0x020B0F26: goto resume_2;
			case 0x020B0F3E: goto resume_5;
			}}
			if ((uint)((ldm_440dea & ~1u) - (uint)(0x020B0F0C) - 2u) < 0x4Au) throw Recomp.JumpError($"FUN_020B0F0C", 0x020B0F3C, ldm_440dea);
			uint _cs_tmp_ = ctx.R14; Recomp.IndirectJump(ctx, ldm_440dea); Recomp.TailJump(ctx, _cs_tmp_, call_ret_w);
		}
	ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ldm_440dea & 1u) << 5), 255);
	return;
resume_5:
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F20u, 1, true);
	Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020B0F40u, 2, true);
	ctx.R0 = ctx.R4 + (uint)(int)(sbyte)(0);
	ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = false; ctx.V = false;
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020577D8u, true);
	ctx.R14 = 0x020B0F45u;
	Recomp.PushActiveCall(0x020B0F44);
	Funcs.FUN_020577D8(ctx);
	Recomp.PopActiveCall();
	if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0F44)) return;
resume_6:
	Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(0x020B0F40u, 3, true);
	ctx.R0 = 0u;
	// ~0 gives 0xFFFFFFFF with N set and Z clear, which is returned when FUN_020A5D50 reports a
	// negative value.
	uint cond_clz_440f20 = ~ctx.R0;
	ctx.N = (int)cond_clz_440f20 < 0;
	ctx.Z = cond_clz_440f20 == 0u;
	ctx.R0 = cond_clz_440f20;
	// ldmia r13!, {r3-r5,r14}
	uint addr_440f40 = ctx.R13;
	ctx.R3 = Memory.Read32(addr_440f40);
	ctx.R4 = Memory.Read32(addr_440f40 + 4);
	ctx.R5 = Memory.Read32(addr_440f40 + 8);
	uint ldm_440f40 = Memory.Read32(addr_440f40 + 12);
	Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_440f40, 4, false);
	ctx.R13 = (uint)(addr_440f40 + 16);
	Scheduler.Cycles += (long)CPUTiming.JumpCycles(ldm_440f40, (ldm_440f40 & 1u) != 0);
		// Redirect handling matches the other exits, with 0x020B0F48 reported in a jump error.
		if ((ldm_440f40 & ~1u) != call_ret_w) {
			{uint r12_tmp_ = ldm_440f40 & ~1u;
				switch(r12_tmp_){
			case 0x020B0F26: goto resume_2;
			case 0x020B0F3E: goto resume_5;
			}}
			if ((uint)((ldm_440f40 & ~1u) - (uint)(0x020B0F0C) - 2u) < 0x4Au) throw Recomp.JumpError($"FUN_020B0F0C", 0x020B0F48, ldm_440f40);
			uint _cs_tmp_ = ctx.R14; Recomp.IndirectJump(ctx, ldm_440f40); Recomp.TailJump(ctx, _cs_tmp_, call_ret_w);
		}
	ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ldm_440f40 & 1u) << 5), 255);
}
}
}
}
