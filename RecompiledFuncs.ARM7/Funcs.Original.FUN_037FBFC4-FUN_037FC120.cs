/*
 * Recompiled ARM7 routines share one pattern: each charges cycles to Scheduler, runs due events,
 * saves registers on the emulated stack at R13, calls other recompiled functions, and returns
 * through the R14 it pops. FUN_037FC03C stores its R0 into the halfword at R1+4 when FUN_037FEA3C
 * returns zero. FUN_037FBFC4 accepts only an R0 equal to that halfword, then clears it and the
 * word at R1+0. In both, a nonzero R3 brackets the work with FUN_037FE5B0/FUN_037FE5C4 and a zero
 * R3 with FUN_037FE584/FUN_037FE598. FUN_037FC0B0 repeats FUN_037FC03C while it returns a positive
 * value, and FUN_037FC100 and FUN_037FC120 jump to addresses read from literal words.
 */
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using System.Runtime.CompilerServices;
using NTRModern;
using static LibRecomp.ARM7.Recomp;
namespace RecompiledFuncs.ARM7
{
	/// <summary>
	///     Recompiled functions.
	/// </summary>
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Takes R0 as a value to match, R1 as a record pointer, R2 as an optional routine
			/// address and R3 as a selector. It returns R0 = 0 on a match. It returns 0xFFFFFFFE
			/// when the halfword at R1+4 differs, and then writes nothing and makes no calls.
			/// </summary>
			public static void FUN_037FBFC4(RecompContext ctx)
			{
				NoteEntry(0x037FBFC4);
				// The caller's return address with bit 0 cleared; the R14 popped at the end is
				// compared with it to tell a plain return from a jump elsewhere.
				uint retTarget = ctx.R14 & ~1u;
				// On a pending resume, control re-enters just after the call whose return address
				// matches, skipping the prologue whose frame was pushed on the first pass.
				if(HasPendingResume)
				{
					if(TakePendingResume(0x037FBFF4)) goto BlockAfterLive1;
					if(TakePendingResume(0x037FBFF8)) goto BlockAfterLive2;
					if(TakePendingResume(0x037FBFFC)) goto BlockAfterLive3;
					if(TakePendingResume(0x037FC014)) goto BlockAfterLive4;
					if(TakePendingResume(0x037FC028)) goto BlockAfterLive5;
					if(TakePendingResume(0x037FC02C)) goto BlockAfterLive6;
					if(TakePendingResume(0x037FC030)) goto BlockAfterLive7;
					if(TakePendingResume(0x037FC034)) goto BlockAfterPops;
					}
					Scheduler.Cycles += 20;
					NoteBlock(ctx, 0x037FBFC4);
					if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FBFC4);
					uint r13_0 = ctx.R13;
					// Pushes R4–R8 and R14 as six words starting 24 bytes below R13, lowest
					// register at the lowest address, the same order BlockAfterPops reads back.
					// SequentialSaving takes off the cycles a burst transfer saves.
					uint tc_0 = r13_0 - 24;
					Memory.Write32(tc_0 + 0, ctx.R4);
					Memory.Write32(tc_0 + 4, ctx.R5);
					Memory.Write32(tc_0 + 8, ctx.R6);
					Memory.Write32(tc_0 + 12, ctx.R7);
					Memory.Write32(tc_0 + 16, ctx.R8);
					Memory.Write32(tc_0 + 20, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_0, 6);
					ctx.R13 = r13_0 - 24;
					// R8 keeps the record pointer across the calls, freeing R1 for the halfword at
					// offset 4.
					ctx.R8 = ctx.R1;
					ctx.R1 = Loads.Halfword(ctx.R8 + 4);
					ctx.R7 = ctx.R2;
					{
						// Mirrors ARM CMP R0, R1. For example, R0 = 3 with halfword 3 gives _r = 0
						// and sets Z, so execution continues. R0 = 3 with halfword 4 leaves Z
						// clear and takes the failure exit.
						uint _opb = ctx.R1;
						uint _r = ctx.R0 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R0 >= _opb;
						ctx.V = (int)((ctx.R0 ^ _opb) & (ctx.R0 ^ _r)) < 0;
					}
					ctx.R6 = ctx.R3;
					// R4 stays zero and is written below as both the cleared halfword and the
					// cleared word.
					ctx.R4 = 0x0;
					if(!ctx.Z) ctx.R0 = 0xFFFFFFFE;
					if(!ctx.Z) 						{
						Scheduler.Cycles += 4;
						goto BlockAfterPops;
					}
					else
					{
						Scheduler.Cycles += 4;
					}
					{
						// Against zero, C is always set and V always clear, so only Z decides. R6
						// chooses which pair of helper calls brackets the update.
						uint _opb = 0x0;
						uint _r = ctx.R6 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R6 >= _opb;
						ctx.V = (int)((ctx.R6 ^ _opb) & (ctx.R6 ^ _r)) < 0;
					}
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
						goto BlockAfterLive2;
					}
					else
					{
						Scheduler.Cycles += 2;
					}
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FBFF4;
					PushActiveCall(0x037FBFF4);
					Funcs.FUN_037FE5B0(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FBFF4)) return;
					BlockAfterLive1:;
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					goto BlockAfterLive3;
				BlockAfterLive2:
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL_OVERRIDE
					ctx.R14 = 0x037FBFFC;
					PushActiveCall(0x037FBFFC);
					Funcs.FUN_037FE584(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FBFFC)) return;
					BlockAfterLive3:;
					Scheduler.Cycles += 8;
					// R5 keeps the opener's R0 result so it can be handed to the matching closing
					// call.
					ctx.R5 = ctx.R0;
					// Clears the halfword that matched R0, after the opener has run.
					Memory.Write16(ctx.R8 + 4, (ushort)ctx.R4);
					{
						uint _opb = 0x0;
						uint _r = ctx.R7 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R7 >= _opb;
						ctx.V = (int)((ctx.R7 ^ _opb) & (ctx.R7 ^ _r)) < 0;
					}
					// A zero R2 means no routine. Otherwise the address is resolved at run time
					// through LookupFunc, with its bit 0 choosing Thumb timing in JumpCycles.
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
					}
					else
					{
						Scheduler.Cycles += 4;
						ctx.R14 = 0x037FC014;
						uint callTarget_0 = ctx.R7;
						Scheduler.Cycles += CPUTiming.JumpCycles(callTarget_0, (callTarget_0 & 1u)!=0u);
						ctx.R14 = 0x037FC014;
						LibRecomp.ARM7.Recomp.LookupFunc(callTarget_0)(ctx);
						if(IsUnwinding && !TryResumeAt(0x037FC014)) return;
					}
					BlockAfterLive4:;
					Scheduler.Cycles += 8;
					// Clears the word at record offset 0 after the optional routine.
					Memory.Write32(ctx.R8 + 0, ctx.R4);
					{
						uint _opb = 0x0;
						uint _r = ctx.R6 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R6 >= _opb;
						ctx.V = (int)((ctx.R6 ^ _opb) & (ctx.R6 ^ _r)) < 0;
					}
					// Set before the branch so both closing calls receive the opener's result in
					// R0.
					ctx.R0 = ctx.R5;
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
						goto BlockAfterLive6;
					}
					else
					{
						Scheduler.Cycles += 2;
					}
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC028;
					PushActiveCall(0x037FC028);
					Funcs.FUN_037FE5C4(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC028)) return;
					BlockAfterLive5:;
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					goto BlockAfterLive7;
				BlockAfterLive6:
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC030;
					PushActiveCall(0x037FC030);
					Funcs.FUN_037FE598(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC030)) return;
					BlockAfterLive7:;
					Scheduler.Cycles += 2;
					// The success code is set only on paths through a closing call; the mismatch
					// path reaches BlockAfterPops still holding 0xFFFFFFFE.
					ctx.R0 = 0x0;
					BlockAfterPops:
					Scheduler.Cycles += 6;
					// Reads back the six words pushed at entry, in the same order, and moves R13
					// up by 24.
					uint r13_1 = ctx.R13;
					uint tc_1 = r13_1;
					ctx.R4 = Memory.Read32(tc_1 + 0);
					ctx.R5 = Memory.Read32(tc_1 + 4);
					ctx.R6 = Memory.Read32(tc_1 + 8);
					ctx.R7 = Memory.Read32(tc_1 + 12);
					ctx.R8 = Memory.Read32(tc_1 + 16);
					ctx.R14 = Memory.Read32(tc_1 + 20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_1, 6);
					ctx.R13 = r13_1 + 24;
					uint targetPC_1 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_1, (targetPC_1 & 1u)!=0u);
					if((targetPC_1 & ~1u) == retTarget) goto Epilogue;
					// A popped address that names one of this function's resume points continues
					// at that label instead of leaving.
					switch(targetPC_1 & ~1u)
					{
						case 0x037FBFF8: goto BlockAfterLive2;
						case 0x037FBFFC: goto BlockAfterLive3;
						case 0x037FC014: goto BlockAfterLive4;
						case 0x037FC02C: goto BlockAfterLive6;
						case 0x037FC030: goto BlockAfterLive7;
						case 0x037FC034: goto BlockAfterPops;
						default: break;
					}
					// Any other address inside this function's own span, 0x037FBFC6 to 0x037FC03B,
					// has no label to land on, so it raises a jump error.
					if((targetPC_1 & ~1u) >= 0x037FBFC6 && (targetPC_1 & ~1u) <= 0x037FC03B)
						throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FBFC4", 0x037FC038, targetPC_1);
					// Addresses outside the function go through IndirectJump, then TailJump with
					// the popped R14 and the entry return address.
					uint savedTarget_1 = ctx.R14;
					LibRecomp.ARM7.Recomp.IndirectJump(ctx, (uint)targetPC_1);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_1, retTarget);
					// Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb bit, so the caller
					// resumes in the state its return address names. For example, an odd R14 sets
					// the bit and an even one clears it.
					Epilogue:
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
				}
			
			/// <summary>
			/// Takes R0 as a value, R1 as a record pointer, R2 as an optional routine and R3 as a
			/// selector, and returns FUN_037FEA3C's result in R0. Only when that result is zero is
			/// the routine called and R0's low half stored at R1+4.
			/// </summary>
			public static void FUN_037FC03C(RecompContext ctx)
			{
				NoteEntry(0x037FC03C);
				uint retTarget = ctx.R14 & ~1u;
				if(HasPendingResume)
				{
					if(TakePendingResume(0x037FC058)) goto BlockAfterLive1;
					if(TakePendingResume(0x037FC05C)) goto BlockAfterLive2;
					if(TakePendingResume(0x037FC060)) goto BlockAfterLive3;
					if(TakePendingResume(0x037FC070)) goto BlockAfterLive4;
					if(TakePendingResume(0x037FC088)) goto BlockAfterLive5;
					if(TakePendingResume(0x037FC08C)) goto BlockAfterLive6;
					if(TakePendingResume(0x037FC09C)) goto BlockAfterLive7;
					if(TakePendingResume(0x037FC0A0)) goto BlockAfterLive8;
					if(TakePendingResume(0x037FC0A4)) goto BlockAfterPops;
					}
					Scheduler.Cycles += 12;
					NoteBlock(ctx, 0x037FC03C);
					if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC03C);
					uint r13_2 = ctx.R13;
					// Pushes R3–R9 and R14 as eight words (32 bytes), so R3 too comes back
					// unchanged to the caller.
					uint tc_2 = r13_2 - 32;
					Memory.Write32(tc_2 + 0, ctx.R3);
					Memory.Write32(tc_2 + 4, ctx.R4);
					Memory.Write32(tc_2 + 8, ctx.R5);
					Memory.Write32(tc_2 + 12, ctx.R6);
					Memory.Write32(tc_2 + 16, ctx.R7);
					Memory.Write32(tc_2 + 20, ctx.R8);
					Memory.Write32(tc_2 + 24, ctx.R9);
					Memory.Write32(tc_2 + 28, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_2, 8);
					ctx.R13 = r13_2 - 32;
					{
						// Sets flags from R3 alone: only N and Z change, and Z picks the bracket
						// pair.
						uint _r = ctx.R3;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
					}
					ctx.R6 = ctx.R3;
					// Parks the arguments in R6–R9 so they outlive the calls: value in R9, record
					// in R8, routine in R7, selector in R6.
					ctx.R9 = ctx.R0;
					ctx.R8 = ctx.R1;
					ctx.R7 = ctx.R2;
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
						goto BlockAfterLive2;
					}
					else
					{
						Scheduler.Cycles += 2;
					}
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC058;
					PushActiveCall(0x037FC058);
					Funcs.FUN_037FE5B0(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC058)) return;
					BlockAfterLive1:;
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					goto BlockAfterLive3;
				BlockAfterLive2:
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL_OVERRIDE
					ctx.R14 = 0x037FC060;
					PushActiveCall(0x037FC060);
					Funcs.FUN_037FE584(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC060)) return;
					BlockAfterLive3:;
					Scheduler.Cycles += 8;
					ctx.R5 = ctx.R0;
					// Passes the original R0 and R1 again, because R0 now holds the opener's
					// result.
					ctx.R0 = ctx.R9;
					ctx.R1 = ctx.R8;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC070;
					PushActiveCall(0x037FC070);
					Funcs.FUN_037FEA3C(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC070)) return;
					BlockAfterLive4:;
					Scheduler.Cycles += 4;
					{
						uint _r = ctx.R0;
						ctx.Z = _r == 0;
					}
					// R4 becomes the return value. A nonzero result jumps to BlockAfterLive6,
					// skipping the routine and the halfword store.
					ctx.R4 = ctx.R0;
					if(!ctx.Z)
					{
						Scheduler.Cycles += 4;
						goto BlockAfterLive6;
					}
					else
					{
						Scheduler.Cycles += 4;
					}
					{
						uint _opb = 0x0;
						uint _r = ctx.R7 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R7 >= _opb;
						ctx.V = (int)((ctx.R7 ^ _opb) & (ctx.R7 ^ _r)) < 0;
					}
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
					}
					else
					{
						Scheduler.Cycles += 4;
						ctx.R14 = 0x037FC088;
						uint callTarget_1 = ctx.R7;
						Scheduler.Cycles += CPUTiming.JumpCycles(callTarget_1, (callTarget_1 & 1u)!=0u);
						ctx.R14 = 0x037FC088;
						LibRecomp.ARM7.Recomp.LookupFunc(callTarget_1)(ctx);
						if(IsUnwinding && !TryResumeAt(0x037FC088)) return;
					}
					BlockAfterLive5:;
					Scheduler.Cycles += 2;
					// Stores the low 16 bits of the original R0 at record offset 4. For example,
					// R0 = 0x00012345 stores 0x2345, the value FUN_037FBFC4 later compares
					// against.
					Memory.Write16(ctx.R8 + 4, (ushort)ctx.R9);
					BlockAfterLive6:;
					Scheduler.Cycles += 6;
					{
						uint _opb = 0x0;
						uint _r = ctx.R6 - _opb;
						ctx.N = (int)_r < 0;
						ctx.Z = _r == 0;
						ctx.C = ctx.R6 >= _opb;
						ctx.V = (int)((ctx.R6 ^ _opb) & (ctx.R6 ^ _r)) < 0;
					}
					ctx.R0 = ctx.R5;
					if(ctx.Z)
					{
						Scheduler.Cycles += 4;
						goto BlockAfterLive8;
					}
					else
					{
						Scheduler.Cycles += 2;
					}
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC09C;
					PushActiveCall(0x037FC09C);
					Funcs.FUN_037FE5C4(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC09C)) return;
					BlockAfterLive7:;
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					goto BlockAfterPops;
				BlockAfterLive8:
					Scheduler.Cycles += 2;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC0A4;
					PushActiveCall(0x037FC0A4);
					Funcs.FUN_037FE598(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC0A4)) return;
					BlockAfterPops:
					Scheduler.Cycles += 8;
					// Set before the pop because the pop restores R4 to the caller's value.
					ctx.R0 = ctx.R4;
					uint r13_3 = ctx.R13;
					uint tc_3 = r13_3;
					ctx.R3 = Memory.Read32(tc_3 + 0);
					ctx.R4 = Memory.Read32(tc_3 + 4);
					ctx.R5 = Memory.Read32(tc_3 + 8);
					ctx.R6 = Memory.Read32(tc_3 + 12);
					ctx.R7 = Memory.Read32(tc_3 + 16);
					ctx.R8 = Memory.Read32(tc_3 + 20);
					ctx.R9 = Memory.Read32(tc_3 + 24);
					ctx.R14 = Memory.Read32(tc_3 + 28);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_3, 8);
					ctx.R13 = r13_3 + 32;
					uint targetPC_2 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_2, (targetPC_2 & 1u)!=0u);
					if((targetPC_2 & ~1u) == retTarget) goto Epilogue;
					// As in FUN_037FBFC4, a popped address that names a resume label continues
					// there. Other addresses in 0x037FC03E to 0x037FC0AF raise a jump error.
					switch(targetPC_2 & ~1u)
					{
						case 0x037FC05C: goto BlockAfterLive2;
						case 0x037FC060: goto BlockAfterLive3;
						case 0x037FC088: goto BlockAfterLive5;
						case 0x037FC08C: goto BlockAfterLive6;
						case 0x037FC0A0: goto BlockAfterLive8;
						case 0x037FC0A4: goto BlockAfterPops;
						default: break;
					}
					if((targetPC_2 & ~1u) >= 0x037FC03E && (targetPC_2 & ~1u) <= 0x037FC0AF)
						throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC03C", 0x037FC0AC, targetPC_2);
					uint savedTarget_2 = ctx.R14;
					LibRecomp.ARM7.Recomp.IndirectJump(ctx, (uint)targetPC_2);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_2, retTarget);
					Epilogue:
					ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
				}
			
			/// <summary>
			/// Builds the retry state and enters FUN_037FC0D4. FUN_037FC0D4 pops without pushing,
			/// so it must be entered only after this prologue has pushed R4–R8 and R14.
			/// </summary>
			public static void FUN_037FC0B0(RecompContext ctx)
			{
				NoteEntry(0x037FC0B0);
				uint retTarget = ctx.R14 & ~1u;
				Scheduler.Cycles += 18;
				NoteBlock(ctx, 0x037FC0B0);
				if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC0B0);
				uint r13_4 = ctx.R13;
				uint tc_4 = r13_4 - 24;
				Memory.Write32(tc_4 + 0, ctx.R4);
				Memory.Write32(tc_4 + 4, ctx.R5);
				Memory.Write32(tc_4 + 8, ctx.R6);
				Memory.Write32(tc_4 + 12, ctx.R7);
				Memory.Write32(tc_4 + 16, ctx.R8);
				Memory.Write32(tc_4 + 20, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_4, 6);
				ctx.R13 = r13_4 - 24;
				// Literal words fill R6 (the record pointer, passed as R1) and R5 (the routine,
				// passed as R2). R8 keeps the caller's R0 as the value, R7 = 0x400 is the argument
				// to FUN_037FBF70 between tries, and R4 = 1 is the selector.
				ctx.R6 = Loads.Word(0x037FC0F8);
				ctx.R5 = Loads.Word(0x037FC0FC);
				ctx.R8 = ctx.R0;
				ctx.R7 = 0x400;
				ctx.R4 = 0x1;
				Scheduler.Cycles += 4;
				// FUNCTION_CALL
				uint savedTarget_3 = ctx.R14;
				Funcs.FUN_037FC0D4(ctx);
				LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_3, retTarget);
			}
		
			/// <summary>
			/// One retry step: calls FUN_037FBF70 with R0 = R7 (0x400 from FUN_037FC0B0), then
			/// enters FUN_037FC0D4 again. It has no frame of its own and relies on R4–R8 as
			/// FUN_037FC0B0 left them.
			/// </summary>
			public static void static_1_037FC0CC(RecompContext ctx)
			{
				NoteEntry(0x037FC0CC);
				Scheduler.Cycles += 4;
				NoteBlock(ctx, 0x037FC0CC);
				if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC0CC);
				ctx.R0 = ctx.R7;
				Scheduler.Cycles += 4;
				// FUNCTION_CALL
				ctx.R14 = 0x037FC0D4;
				PushActiveCall(0x037FC0D4);
				Funcs.FUN_037FBF70(ctx);
				PopActiveCall();
				if(IsUnwinding && !TryResumeAt(0x037FC0D4)) return;
				Funcs.FUN_037FC0D4(ctx);
			}
			
			/// <summary>
			/// Calls FUN_037FC03C(R8, R6, R5, R4) and decides from its result whether to retry or
			/// return. A pending resume at 0x037FC0E8 skips the call and goes straight to the test.
			/// </summary>
			public static void FUN_037FC0D4(RecompContext ctx)
			{
				NoteEntry(0x037FC0D4);
				uint retTarget = ctx.R14 & ~1u;
				if(!HasPendingResume || !TakePendingResume(0x037FC0E8))					{
					Scheduler.Cycles += 10;
					NoteBlock(ctx, 0x037FC0D4);
					if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC0D4);
					ctx.R0 = ctx.R8;
					ctx.R1 = ctx.R6;
					ctx.R2 = ctx.R5;
					ctx.R3 = ctx.R4;
					Scheduler.Cycles += 4;
					// FUNCTION_CALL
					ctx.R14 = 0x037FC0E8;
					PushActiveCall(0x037FC0E8);
					Funcs.FUN_037FC03C(ctx);
					PopActiveCall();
					if(IsUnwinding && !TryResumeAt(0x037FC0E8)) return;
				}
				Scheduler.Cycles += 4;
				{
					uint _opb = 0x0;
					uint _r = ctx.R0 - _opb;
					ctx.N = (int)_r < 0;
					ctx.Z = _r == 0;
					ctx.C = ctx.R0 >= _opb;
					ctx.V = (int)((ctx.R0 ^ _opb) & (ctx.R0 ^ _r)) < 0;
				}
				// !Z && N==V is ARM's GT after a compare with zero. V is clear, so it holds only
				// for a positive signed R0: 1 retries, while 0 or 0xFFFFFFFF exits.
				if(!ctx.Z && ctx.N==ctx.V)
				{
					Scheduler.Cycles += 4;
					uint savedTarget_4 = ctx.R14;
					// The retry re-enters this function through static_1_037FC0CC, so the loop
					// runs as nested C# calls rather than a jump back.
					Funcs.static_1_037FC0CC(ctx);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_4, retTarget);
					return;
				}
				else
				{
					Scheduler.Cycles += 6;
					// Pops the frame FUN_037FC0B0 pushed, leaving FUN_037FC03C's last result in
					// R0.
					uint r13_5 = ctx.R13;
					uint tc_5 = r13_5;
					ctx.R4 = Memory.Read32(tc_5 + 0);
					ctx.R5 = Memory.Read32(tc_5 + 4);
					ctx.R6 = Memory.Read32(tc_5 + 8);
					ctx.R7 = Memory.Read32(tc_5 + 12);
					ctx.R8 = Memory.Read32(tc_5 + 16);
					ctx.R14 = Memory.Read32(tc_5 + 20);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(tc_5, 6);
					ctx.R13 = r13_5 + 24;
					uint targetPC_3 = ctx.R14;
					Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_3, (targetPC_3 & 1u)!=0u);
					if((targetPC_3 & ~1u) == retTarget) goto Epilogue;
					// Addresses in 0x037FC0D6 to 0x037FC0F7 have no landing point here and raise a
					// jump error; others leave through IndirectJump.
					if((targetPC_3 & ~1u) >= 0x037FC0D6 && (targetPC_3 & ~1u) <= 0x037FC0F7)
						throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC0D4", 0x037FC0F4, targetPC_3);
					uint savedTarget_5 = ctx.R14;
					LibRecomp.ARM7.Recomp.IndirectJump(ctx, (uint)targetPC_3);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_5, retTarget);
				}
				Epilogue:
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
			}
			
			/// <summary>
			/// Tail call that keeps R0, sets R1 and R2 from literal words and R3 = 1, then jumps to
			/// the address in the literal word at 0x037FC11C.
			/// </summary>
			public static void FUN_037FC100(RecompContext ctx)
			{
				NoteEntry(0x037FC100);
				uint retTarget = ctx.R14 & ~1u;
				Scheduler.Cycles += 16;
				NoteBlock(ctx, 0x037FC100);
				if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC100);
				ctx.R1 = Loads.Word(0x037FC114);
				ctx.R2 = Loads.Word(0x037FC118);
				ctx.R12 = Loads.Word(0x037FC11C);
				ctx.R3 = 0x1;
				{
					uint jumpTarget_6 = ctx.R12;
					Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_6, (jumpTarget_6 & 1u)!=0u);
				// A target equal to the entry return address acts as a plain return. Otherwise
				// targets within 0x037FC102 to 0x037FC113 raise a jump error, and the rest go
				// through IndirectJump.
				if((jumpTarget_6 & ~1u) != retTarget)
				{
					if((jumpTarget_6 & ~1u) >= 0x037FC102 && (jumpTarget_6 & ~1u) <= 0x037FC113)
						throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC100", 0x037FC110, jumpTarget_6);
					uint savedTarget_6 = ctx.R14;
					LibRecomp.ARM7.Recomp.IndirectJump(ctx, jumpTarget_6);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_6, retTarget);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
				}
			}
			
			/// <summary>
			/// Loads one literal word into R1 and jumps to it with R0 unchanged, handling the
			/// target as FUN_037FC100 does.
			/// </summary>
			public static void FUN_037FC120(RecompContext ctx)
			{
				NoteEntry(0x037FC120);
				uint retTarget = ctx.R14 & ~1u;
				Scheduler.Cycles += 6;
				NoteBlock(ctx, 0x037FC120);
				if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x037FC120);
				ctx.R1 = Loads.Word(0x037FC128);
				{
					uint jumpTarget_7 = ctx.R1;
					Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_7, (jumpTarget_7 & 1u)!=0u);
				if((jumpTarget_7 & ~1u) != retTarget)
				{
					if((jumpTarget_7 & ~1u) >= 0x037FC122 && (jumpTarget_7 & ~1u) <= 0x037FC127)
						throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FC120", 0x037FC124, jumpTarget_7);
					uint savedTarget_7 = ctx.R14;
					LibRecomp.ARM7.Recomp.IndirectJump(ctx, jumpTarget_7);
					LibRecomp.ARM7.Recomp.TailJump(ctx, savedTarget_7, retTarget);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
				}
			}
			
		}
	}
}
