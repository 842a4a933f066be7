/*
 * Three Thumb routines run against a shared RecompContext register file and emulated memory,
 * charging Scheduler.Cycles for each block, call and stack burst. Every outgoing call is wrapped
 * in PushActiveCall/PopActiveCall with R14 set to the Thumb return address. If an unwind is under
 * way and TryResumeAt rejects the site, the routine returns early; a later entry with a pending
 * resume jumps straight to the matching label after that call. FUN_020576B8 and FUN_02057734 each
 * build a stack frame, chain several calls through registers and frame words, and return a value
 * in R0. FUN_02057730 only returns.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Entry 020576B8
			/// Calls FUN_020A532C, FUN_02032D04, FUN_020CA00C, FUN_0200FD34, FUN_0200FD20, FUN_0200FBC4, FUN_020A5B64, FUN_02032D04, FUN_020C9FE0
			/// </summary>
			public static void FUN_020576B8(RecompContext ctx)
			{
				NoteEntry(0x020576B8u);
				// Caller's return address with bit 0 cleared; the epilogue compares the popped
				// target with it to tell a plain return from a redirected one.
				uint saveLR = (uint)(ctx.R14 & ~1);

				// Resume at a pending call site.
				if (HasPendingResume)
				{
					// On a resume, each check consumes the pending site if it matches and jumps
					// past that call, skipping the prologue, so the stack frame built on the first
					// pass is reused.
					if (TakePendingResume(0x20576C2u)) goto bl_020576C2;
					if (TakePendingResume(0x20576D6u)) goto bl_020576D6;
					if (TakePendingResume(0x20576E0u)) goto bl_020576E0;
					if (TakePendingResume(0x20576E8u)) goto bl_020576E8;
					if (TakePendingResume(0x20576F6u)) goto bl_020576F6;
					if (TakePendingResume(0x20576FCu)) goto bl_020576FC;
					if (TakePendingResume(0x2057704u)) goto bl_02057704;
					if (TakePendingResume(0x205770Cu)) goto bl_0205770C;
					if (TakePendingResume(0x2057710u)) goto bl_02057710;
					if (TakePendingResume(0x2057718u)) goto bl_02057718;
					if (TakePendingResume(0x2057720u)) goto bl_02057720;
				}

				// Charge the entry block before the event check, so HandleEvents runs once the
				// cycle count reaches NextEvent.
				Scheduler.Cycles += FetchCycles(0x020576A0u, 4, true)
				             + FetchCycles(0x020576C0u, 1, true);
				NoteBlock(ctx, 0x020576B8u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020576B8u);

				// Push R3–R7 and LR as six words (24 bytes), lowest register at the lowest
				// address; SequentialSaving credits back cycles for the sequential burst.
				uint newSP_B6 = ctx.R13 - 24u;
				Write32(newSP_B6, ctx.R3);
				Write32(newSP_B6 + 4, ctx.R4);
				Write32(newSP_B6 + 8, ctx.R5);
				Write32(newSP_B6 + 12, ctx.R6);
				Write32(newSP_B6 + 16, ctx.R7);
				Write32(newSP_B6 + 20, ctx.R14);
				Scheduler.Cycles -= SequentialSaving(newSP_B6, 6, true);
				ctx.R13 = ctx.R13 - 24u;
				// Reserve 272 more bytes; the epilogue must add exactly 272 before popping, or the
				// saved registers would be read from the wrong words.
				ctx.R13 = ctx.R13 - 272u;
				{ uint add_ra_B0 = ctx.R0; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R4 = add_r_B0; }
				// R4 now holds the incoming R0 argument, copied by an add of zero that always
				// clears C and V; FUN_020A532C gets the same R0.
				Scheduler.Cycles += JumpCycles(0x020A532Cu, true);
				// R14 is the call site plus 1, so the callee returns in Thumb state;
				// PushActiveCall records the site for unwinding.
				ctx.R14 = 0x020576C3u;
				PushActiveCall(0x020576C2u);
				Funcs.FUN_020A532C(ctx);
				PopActiveCall();
				// During an unwind that does not resume here, leave at once without popping the
				// frame.
				if (IsUnwinding && !TryResumeAt(0x020576C2u)) return;
				bl_020576C2:
				Scheduler.Cycles += FetchCycles(0x020576C0u, 10, true);
				// R7 keeps the frame base. Frame words: SP+0 and SP+8 get FUN_020A532C's result,
				// SP+4 and SP+12 the original argument, and a 256-byte region starts at SP+16.
				ctx.R7 = ctx.R13;
				Write32(ctx.R13 + 8u, ctx.R0);
				Write32(ctx.R13, ctx.R0);
				{ uint add_ra_B0 = ctx.R7; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				// FUN_02032D04 is called with R0 = frame base and R1 = 0 here, 1 and 2 later. R5
				// is cleared below and is the return value unless the other path replaces it.
				ctx.R1 = 0u;
				Write32(ctx.R13 + 12u, ctx.R4);
				Write32(ctx.R13 + 4u, ctx.R4);
				{ uint mov_s_B0 = 0u; ctx.N = (int)mov_s_B0 < 0; ctx.Z = mov_s_B0 == 0; ctx.R5 = mov_s_B0; }
				Scheduler.Cycles += JumpCycles(0x02032D04u, true);
				ctx.R14 = 0x020576D7u;
				PushActiveCall(0x020576D6u);
				Funcs.FUN_02032D04(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020576D6u)) return;
				bl_020576D6:
				Scheduler.Cycles += FetchCycles(0x020576C0u, 5, true);
				// The first query result stays in R4 for FUN_020CA00C and, on the branch path, for
				// FUN_020C9FE0.
				ctx.R4 = ctx.R0;
				{ uint add_ra_B0 = ctx.R7; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				{ uint mov_s_B0 = 1u; ctx.N = (int)mov_s_B0 < 0; ctx.Z = mov_s_B0 == 0; ctx.R1 = mov_s_B0; }
				Scheduler.Cycles += JumpCycles(0x02032D04u, true);
				ctx.R14 = 0x020576E1u;
				PushActiveCall(0x020576E0u);
				Funcs.FUN_02032D04(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020576E0u)) return;
				bl_020576E0:
				Scheduler.Cycles += FetchCycles(0x020576E0u, 4, true);
				// R6 holds the second query's result for the compare below.
				ctx.R6 = ctx.R0;
				{ uint add_ra_B0 = ctx.R4; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x020CA00Cu, true);
				ctx.R14 = 0x020576E9u;
				PushActiveCall(0x020576E8u);
				Funcs.FUN_020CA00C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020576E8u)) return;
				bl_020576E8:
				Scheduler.Cycles += FetchCycles(0x020576E0u, 2, true);
				{ uint _l = ctx.R6; uint _r = ctx.R0; uint _res = _l - _r; ctx.N = (int)_res < 0; ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0; }
				// Signed less-than on R6 minus FUN_020CA00C's result; only N and V are updated.
				// Example: R6=3, R0=5 gives 0xFFFFFFFE, N set, V clear, so it branches; R6=5, R0=3
				// gives 2 and falls through.
				if (ctx.N != ctx.V)
				{
					Scheduler.Cycles += JumpCycles(0x02057710u, true);
					goto bl_02057710;
				}
				Scheduler.Cycles += FetchCycles(0x020576E0u, 5, true);
				// R4 is repointed to the 256-byte region at SP+16; R1 is the word from the literal
				// pool at 0x02057728, charged as a word read.
				ctx.R4 = ctx.R13 + 16u;
				Scheduler.Cycles += ReadWordCycles(0x02057728u);
				ctx.R1 = 0x020FF384u;
				{ uint add_ra_B0 = ctx.R4; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x0200FD34u, true);
				ctx.R14 = 0x020576F7u;
				PushActiveCall(0x020576F6u);
				Funcs.FUN_0200FD34(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020576F6u)) return;
				bl_020576F6:
				Scheduler.Cycles += FetchCycles(0x020576E0u, 3, true);
				{ uint add_ra_B0 = ctx.R4; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				// FUN_0200FD20 is given the same region; its result is then used as a byte offset
				// into it.
				Scheduler.Cycles += JumpCycles(0x0200FD20u, true);
				ctx.R14 = 0x020576FDu;
				PushActiveCall(0x020576FCu);
				Funcs.FUN_0200FD20(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x020576FCu)) return;
				bl_020576FC:
				Scheduler.Cycles += FetchCycles(0x020576E0u, 2, true) + FetchCycles(0x02057700u, 2, true);
				// R0 becomes R4 plus FUN_0200FD20's result, so FUN_0200FBC4 works at that offset
				// with R1 from the pool at 0x0205772C. Example: a result of 10 gives R0 = SP+26.
				Scheduler.Cycles += ReadWordCycles(0x0205772Cu);
				ctx.R1 = 0x020FF3B9u;
				{ uint add_ra_B0 = ctx.R4; uint add_rb_B0 = ctx.R0; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x0200FBC4u, true);
				ctx.R14 = 0x02057705u;
				PushActiveCall(0x02057704u);
				Funcs.FUN_0200FBC4(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057704u)) return;
				bl_02057704:
				Scheduler.Cycles += FetchCycles(0x02057700u, 4, true);
				// Reload the original argument from SP+4, since the calls overwrote R0, and pass
				// the region as R1.
				ctx.R0 = Word(ctx.R13 + 4u);
				{ uint add_ra_B0 = ctx.R4; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R1 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x020A5B64u, true);
				ctx.R14 = 0x0205770Du;
				PushActiveCall(0x0205770Cu);
				Funcs.FUN_020A5B64(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x0205770Cu)) return;
				bl_0205770C:
				Scheduler.Cycles += FetchCycles(0x02057700u, 2, true);
				// FUN_020A5B64's result becomes the return value; skip the branch-path code.
				ctx.R5 = ctx.R0;
				Scheduler.Cycles += JumpCycles(0x02057720u, true);
				goto bl_02057720;
				bl_02057710:
				Scheduler.Cycles += FetchCycles(0x02057700u, 4, true);
				{ uint add_ra_B0 = ctx.R7; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				{ uint mov_s_B0 = 2u; ctx.N = (int)mov_s_B0 < 0; ctx.Z = mov_s_B0 == 0; ctx.R1 = mov_s_B0; }
				// Third query with selector 2; FUN_020C9FE0 then gets its result in R0, the first
				// query's in R1 and the second's in R2.
				Scheduler.Cycles += JumpCycles(0x02032D04u, true);
				ctx.R14 = 0x02057719u;
				PushActiveCall(0x02057718u);
				Funcs.FUN_02032D04(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057718u)) return;
				bl_02057718:
				Scheduler.Cycles += FetchCycles(0x02057700u, 4, true);
				// R5 is not written on this path, so it returns the 0 set earlier, provided
				// callees preserve R4–R7 as the ARM calling convention requires.
				ctx.R1 = ctx.R4;
				{ uint add_ra_B0 = ctx.R6; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R2 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x020C9FE0u, true);
				ctx.R14 = 0x02057721u;
				PushActiveCall(0x02057720u);
				Funcs.FUN_020C9FE0(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057720u)) return;
				bl_02057720:
				uint retLR_B0;
				// Epilogue: return R5 in R0, release the locals and pop. A target equal to saveLR
				// is a normal return. The two label targets continue there, and 0x02057720 reruns
				// this epilogue on the next frame.
				do
				{
					Scheduler.Cycles += 1L + FetchCycles(0x02057720u, 3, true);
					{ uint add_ra_B0 = ctx.R5; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
					// Undo the 272-byte reservation first so the reads below hit the pushed words.
					ctx.R13 = ctx.R13 + 272u;
					uint newSP_B0 = ctx.R13;
					uint spTemp_B0 = newSP_B0;
					ctx.R3 = Read32(spTemp_B0);
					ctx.R4 = Read32(spTemp_B0 + 4);
					ctx.R5 = Read32(spTemp_B0 + 8);
					ctx.R6 = Read32(spTemp_B0 + 12);
					ctx.R7 = Read32(spTemp_B0 + 16);
					retLR_B0 = Read32(spTemp_B0 + 20);
					Scheduler.Cycles -= SequentialSaving(spTemp_B0, 6, false);
					// Drop the 24 pushed bytes, restoring SP to its value at entry.
					ctx.R13 = newSP_B0 + 24u;
					Scheduler.Cycles += JumpCycles(retLR_B0, (retLR_B0 & 1) != 0);
					if ((retLR_B0 & ~1u) == saveLR) goto bxdone;
					if ((retLR_B0 & ~1u) == 0x02057710u) goto bl_02057710;
				}
				while ((retLR_B0 & ~1u) == 0x02057720u);
				// Any other target inside this routine's own range has no label to land on and is
				// raised as JumpError with the return site; outside targets go through
				// IndirectJump.
				if ((retLR_B0 & ~1u) >= 0x020576BAu && (retLR_B0 & ~1u) < 0x02057730u) throw JumpError("FUN_020576B8", 0x02057724u, retLR_B0);
				uint teardown_R14_B0 = ctx.R14;
				// IndirectJump runs code at the popped address; TailJump is then given the R14
				// captured before it and the entry return address.
				IndirectJump(ctx, retLR_B0);
				TailJump(ctx, teardown_R14_B0, saveLR);
				// Emulate BX: bit 0 of the target becomes the CPSR T bit (bit 5). An odd address
				// keeps Thumb state and an even one selects ARM.
				bxdone:
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retLR_B0 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Entry 02057730
			/// </summary>
			public static void FUN_02057730(RecompContext ctx)
			{
				NoteEntry(0x02057730u);
				uint saveLR = (uint)(ctx.R14 & ~1);
				Scheduler.Cycles += FetchCycles(0x02057720u, 1, true);
				NoteBlock(ctx, 0x02057730u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02057730u);
				{ uint retLR_B0 = ctx.R14; Scheduler.Cycles += JumpCycles(retLR_B0, (retLR_B0 & 1) != 0); if ((retLR_B0 & ~1u) != saveLR) { uint teardown_R14_B0 = ctx.R14; IndirectJump(ctx, retLR_B0); TailJump(ctx, teardown_R14_B0, saveLR); } }
				// T bit taken from bit 0 of R14, as with BX.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
			}

			/// <summary>
			/// Entry 02057734
			/// Calls FUN_02026998, FUN_02026E04, FUN_0202E01C, FUN_0202E0AC, FUN_0202DD10, FUN_0202E0E0, FUN_0202E040
			/// </summary>
			public static void FUN_02057734(RecompContext ctx)
			{
				NoteEntry(0x02057734u);
				uint saveLR = (uint)(ctx.R14 & ~1);

				// Resume at a pending call site.
				if (HasPendingResume)
				{
					// Resume targets, one per call site below, each landing right after its call.
					if (TakePendingResume(0x2057742u)) goto bl_02057742;
					if (TakePendingResume(0x2057748u)) goto bl_02057748;
					if (TakePendingResume(0x205775Cu)) goto bl_0205775C;
					if (TakePendingResume(0x2057762u)) goto bl_02057762;
					if (TakePendingResume(0x205776Cu)) goto bl_0205776C;
					if (TakePendingResume(0x2057774u)) goto bl_02057774;
					if (TakePendingResume(0x205777Eu)) goto bl_0205777E;
				}

				Scheduler.Cycles += FetchCycles(0x02057720u, 6, true)
				             + FetchCycles(0x02057740u, 1, true);
				NoteBlock(ctx, 0x02057734u);
				if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02057734u);
				{ uint str_X_B0 = ctx.R14; uint str_SP_B0 = (ctx.R13 - 16u); Write32(str_SP_B0, ctx.R4); Write32(str_SP_B0 + 4, ctx.R5); Write32(str_SP_B0 + 8, ctx.R6); Write32(str_SP_B0 + 12, str_X_B0); Scheduler.Cycles -= SequentialSaving(str_SP_B0, 4, true); ctx.R13 = ctx.R13 - 16u; }
				{ uint add_ra_B0 = ctx.R13; uint add_rb_B0 = 160u; uint add_r_B0 = add_ra_B0 - add_rb_B0; ctx.R13 = add_r_B0; }
				{ uint mov_s_B0 = ctx.R0;
				  // R4–R6 and LR were pushed (16 bytes) and 160 bytes reserved for a local object
				  // at SP. R5 keeps the incoming argument for FUN_0202E01C.
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R5 = mov_r_B0; }
				{ uint mov_d_B0 = 11u;
				  // MVN of 11 gives R0 = 0xFFFFFFF4 for FUN_02026998, with N set and Z clear.
				  uint mov_r_B0 = ~mov_d_B0;
				  ctx.N = (int)mov_r_B0 < 0; ctx.Z = mov_r_B0 == 0;
				  ctx.R0 = mov_r_B0; }
				Scheduler.Cycles += JumpCycles(0x02026998u, true);
				ctx.R14 = 0x02057743u;
				PushActiveCall(0x02057742u);
				Funcs.FUN_02026998(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057742u)) return;
				bl_02057742:
				Scheduler.Cycles += FetchCycles(0x02057740u, 3, true);
				{ uint add_ra_B0 = ctx.R0; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R4 = add_r_B0; }
				// R4 keeps FUN_02026998's result, which this routine returns; R0 still holds it
				// for FUN_02026E04.
				Scheduler.Cycles += JumpCycles(0x02026E04u, true);
				ctx.R14 = 0x02057749u;
				PushActiveCall(0x02057748u);
				Funcs.FUN_02026E04(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057748u)) return;
				bl_02057748:
				Scheduler.Cycles += FetchCycles(0x02057740u, 10, true);
				// Writes 12 to the word at the pointer FUN_02026E04 returned and 1 to the word
				// after it.
				ctx.R1 = 12u;
				Write32(ctx.R0, ctx.R1);
				ctx.R1 = 1u;
				Write32(ctx.R0 + 4u, ctx.R1);
				// R6 is the base of the 160-byte local object, passed as R0 to each following
				// call; FUN_0202E01C also gets the argument in R1 and 0 in R2.
				ctx.R6 = ctx.R13;
				ctx.R0 = ctx.R6;
				{ uint mov_s_B0 = ctx.R5;
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R1 = mov_r_B0; }
				{ uint mov_s_B0 = 0u;
				  ctx.N = (int)mov_s_B0 < 0; ctx.Z = mov_s_B0 == 0;
				  ctx.R2 = mov_s_B0; }
				Scheduler.Cycles += JumpCycles(0x0202E01Cu, true);
				ctx.R14 = 0x0205775Du;
				PushActiveCall(0x0205775Cu);
				Funcs.FUN_0202E01C(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x0205775Cu)) return;
				bl_0205775C:
				Scheduler.Cycles += FetchCycles(0x02057740u, 2, true) + FetchCycles(0x02057760u, 1, true);
				{ uint add_ra_B0 = ctx.R6; uint add_rb_B0 = 0u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.N = (int)add_r_B0 < 0; ctx.Z = add_r_B0 == 0; ctx.C = add_r_B0 < add_ra_B0; ctx.V = (int)((add_ra_B0 ^ add_r_B0) & (add_rb_B0 ^ add_r_B0)) < 0; ctx.R0 = add_r_B0; }
				Scheduler.Cycles += JumpCycles(0x0202E0ACu, true);
				ctx.R14 = 0x02057763u;
				PushActiveCall(0x02057762u);
				Funcs.FUN_0202E0AC(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057762u)) return;
				bl_02057762:
				Scheduler.Cycles += FetchCycles(0x02057760u, 5, true);
				// FUN_0202E0AC's result is stored at R4+8.
				Write32(ctx.R4 + 8u, ctx.R0);
				{ uint mov_s_B0 = ctx.R6;
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R0 = mov_r_B0; }
				{ uint mov_s_B0 = 1u;
				  ctx.N = (int)mov_s_B0 < 0; ctx.Z = mov_s_B0 == 0;
				  ctx.R1 = mov_s_B0; }
				Scheduler.Cycles += JumpCycles(0x0202DD10u, true);
				ctx.R14 = 0x0205776Du;
				PushActiveCall(0x0205776Cu);
				Funcs.FUN_0202DD10(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x0205776Cu)) return;
				bl_0205776C:
				Scheduler.Cycles += FetchCycles(0x02057760u, 4, true);
				// FUN_0202DD10's result, called with R1 = 1, is stored at R4+0.
				Write32(ctx.R4, ctx.R0);
				{ uint mov_s_B0 = ctx.R6;
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.N = (int)mov_r_B0 < 0; ctx.Z = mov_r_B0 == 0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R0 = mov_r_B0; }
				Scheduler.Cycles += JumpCycles(0x0202E0E0u, true);
				ctx.R14 = 0x02057775u;
				PushActiveCall(0x02057774u);
				Funcs.FUN_0202E0E0(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x02057774u)) return;
				bl_02057774:
				Scheduler.Cycles += FetchCycles(0x02057760u, 5, true);
				// FUN_0202E0E0's return value is discarded; the word at R4+0 is copied to R4+4.
				ctx.R0 = Word(ctx.R4);
				Write32(ctx.R4 + 4u, ctx.R0);
				{ uint mov_s_B0 = ctx.R6;
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.N = (int)mov_r_B0 < 0; ctx.Z = mov_r_B0 == 0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R0 = mov_r_B0; }
				// FUN_0202E040 is the last call on the local object; after it, R4 is moved into R0
				// as the result.
				Scheduler.Cycles += JumpCycles(0x0202E040u, true);
				ctx.R14 = 0x0205777Fu;
				PushActiveCall(0x0205777Eu);
				Funcs.FUN_0202E040(ctx);
				PopActiveCall();
				if (IsUnwinding && !TryResumeAt(0x0205777Eu)) return;
				bl_0205777E:
				Scheduler.Cycles += 1L + FetchCycles(0x02057760u, 1, true) + FetchCycles(0x02057780u, 2, true);
				{ uint mov_s_B0 = ctx.R4;
				  uint mov_d_B0 = 0u;
				  uint mov_r_B0 = mov_s_B0 + mov_d_B0;
				  ctx.N = (int)mov_r_B0 < 0; ctx.Z = mov_r_B0 == 0;
				  ctx.C = mov_r_B0 < mov_s_B0; ctx.V = (int)((mov_s_B0 ^ mov_r_B0) & (mov_d_B0 ^ mov_r_B0)) < 0;
				  ctx.R0 = mov_r_B0; }
				{ uint add_ra_B0 = ctx.R13; uint add_rb_B0 = 160u; uint add_r_B0 = add_ra_B0 + add_rb_B0; ctx.R13 = add_r_B0; }
				// The 160 bytes were released just above; only then do these reads hit the pushed
				// R4–R6 and return address.
				uint newSP_B0 = ctx.R13;
				uint spTemp_B0 = newSP_B0;
				ctx.R4 = Read32(spTemp_B0);
				ctx.R5 = Read32(spTemp_B0 + 4);
				ctx.R6 = Read32(spTemp_B0 + 8);
				uint retLR_B0 = Read32(spTemp_B0 + 12);
				Scheduler.Cycles -= SequentialSaving(spTemp_B0, 4, false);
				ctx.R13 = newSP_B0 + 16u;
				Scheduler.Cycles += JumpCycles(retLR_B0, (retLR_B0 & 1) != 0);
				// When the popped target differs from the entry return address, a target inside
				// 0x02057736–0x02057783 has no label to land on and is raised as an error; any
				// other goes through IndirectJump.
				if ((retLR_B0 & ~1u) != saveLR)
				{
					if ((retLR_B0 & ~1u) >= 0x02057736u && (retLR_B0 & ~1u) < 0x02057784u) throw JumpError("FUN_02057734", 0x02057782u, retLR_B0);
					uint teardown_R14_B0 = ctx.R14;
					IndirectJump(ctx, retLR_B0);
					TailJump(ctx, teardown_R14_B0, saveLR);
				}
				// CPSR T bit set from bit 0 of the popped return address.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retLR_B0 & 1u) << 5), 0xFF);
			}

		}
	}
}
