/*
 * Three Thumb routines run against a RecompContext register file, the emulated Memory and the
 * Scheduler cycle counter. Each first builds an index from R1. A negative R1 goes unchanged to
 * FUN_020B0028. Otherwise R1 plus the word at R0+0x28, minus one, goes to FUN_020B0034. The R0
 * that the callee leaves is then used: FUN_020A5024 returns the word it points to, FUN_020A5040
 * passes it through three more calls with an eight-byte stack buffer, and FUN_020A5080 checks a
 * header word and stores a result through the caller's R2, returning 0 or -1. All three share the
 * same resume-on-entry, cycle charging, unwinding checks after calls, and a pop that returns,
 * jumps inside the routine or hands off to IndirectJump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
	public static partial class Original
	{
		// Entry: 20a5024, End: 20a5040
		public static void FUN_020A5024(RecompContext ctx)
		{
			Recomp.NoteEntry(34230308);
			// The caller's return address is captured before any bl overwrites R14, with the Thumb
			// bit cleared so it can be compared against the popped PC at the end.
			uint return_address = ctx.R14 & ~(uint)1;
			
			// When a resume is pending, execution re-enters just after one of the two calls, or at
			// the join point; 34230324 is 0x020A5034, the instruction after the first bl.
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34230324))
					goto L_020a5034;
				if (Recomp.TakePendingResume(34230326))
					goto L_020a5036;
				if (Recomp.TakePendingResume(34230330))
					goto L_020a503a;
			}
			
			Scheduler.Cycles += CPUTiming.FetchCycles(34230304, 3, true);
			Recomp.NoteBlock(ctx, 34230308);
			// Pending scheduler events are only serviced here at block entry, not between the
			// later blocks of the routine.
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34230308);
			
			// push {r3, lr}
			uint r13_158 = ctx.R13;
			uint temp_0;
			// The frame is 8 bytes: R3 at the new SP and R14 just above it, matching the pop at
			// the end.
			ctx.R13 = r13_158 - 8;
			Memory.Write32(r13_158 - 8, ctx.R3);
			Memory.Write32(r13_158 - 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_158 - 8, 2, true);
			uint temp_1;
			uint temp_2;
			
			// cmp r1, #0
			temp_0 = ctx.R1;
			temp_1 = (uint)0;
			temp_2 = temp_0 - temp_1;
			// Comparing against zero leaves temp_2 equal to R1, so V is always false and the blt
			// below is taken exactly when R1 is negative as a signed value; R1 = 0xFFFFFFFF (-1)
			// sets N and branches.
			ctx.N = (int)(temp_2) < 0;
			ctx.Z = temp_2 == 0;
			ctx.C = temp_0 >= temp_1;
			ctx.V = (int)((temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0;
			
			// blt 0x020a5036
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34230326, true);
				goto L_020a5036;
			}
			// Non-negative path: with R1 = 3 and the word at R0+0x28 equal to 10, R1 becomes 3 +
			// 10 - 1 = 12 before the call.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230304, 5, true);
			
			// ldr r2, [r0, #0x28]
			ctx.R2 = Loads.Word((uint)(ctx.R0 + 40));
			
			// add r1, r1, r2
			ctx.R1 = (uint)(ctx.R1 + ctx.R2);
			
			// subs r1, r1, #1
			temp_0 = ctx.R1;
			temp_1 = (uint)1;
			temp_2 = temp_0 - temp_1;
			ctx.N = (int)(temp_2) < 0;
			ctx.Z = temp_2 == 0;
			ctx.C = temp_0 >= temp_1;
			ctx.V = (int)((temp_0 ^ temp_1) & (temp_0 ^ temp_2)) < 0;
			ctx.R1 = temp_2;
			
			// bl FUN_020b0034 (20b0034)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
				// R14 is the resume point 0x020A5034 with bit 0 set, so the callee returns in
				// Thumb state.
				ctx.R14 = 34230325;
				Recomp.PushActiveCall(34230324);
				Funcs.FUN_020B0034(ctx);
				Recomp.PopActiveCall();
				// If the callee started an unwind and this call site cannot take it over, the
				// routine returns at once and leaves the unwind to its own caller.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230324))
					return;
			}
			// Join point after FUN_020B0034, also a resume target.
			L_020a5034:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230304, 1, true);
			
			// b 0x020a503a
			Scheduler.Cycles += CPUTiming.JumpCycles(34230330, true);
			goto L_020a503a;
			// Negative-R1 path, reached from blt, from a pending resume or from the pop dispatch;
			// R1 reaches FUN_020B0028 unchanged.
			L_020a5036:
			
			// bl FUN_020b0028 (20b0028)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34230304, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34275368, true);
				ctx.R14 = 34230331;
				Recomp.PushActiveCall(34230330);
				Funcs.FUN_020B0028(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230330))
					return;
			}
			L_020a503a:
			Scheduler.Cycles += 1;
			// Both paths meet here, and R0 is whatever the called routine left in it; the
			// routine's result is the word at that address.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230304, 2, true);
			
			// ldr r0, [r0]
			ctx.R0 = Loads.Word((uint)ctx.R0);
			
			// pop {r3, pc}
			uint r13_pop = ctx.R13;
			uint temp_6 = r13_pop;
			ctx.R3 = Memory.Read32(temp_6);
			uint temp_7 = Memory.Read32(temp_6 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_6, 2, false);
			ctx.R13 = r13_pop + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp_7, (temp_7 & 1) != 0);
			// A popped PC equal to the caller's return address is an ordinary return.
			if ((temp_7 & ~(uint)1) == return_address)
				goto l4;
			
			uint jump_target = temp_7 & ~(uint)1;
			// A popped PC naming a label of this routine continues inside it instead of returning.
			if (jump_target == 0x020a5036) goto L_020a5036;
			if (jump_target == 0x020a503a) goto L_020a503a;
			
			// The unsigned subtraction wraps for addresses below 0x020A5026, so only targets from
			// 0x020A5026 up to 0x020A503D that matched no label throw. For example, 0x020A5030
			// gives 0x0A, which is below 24.
			if ((temp_7 & ~(uint)1) - 0x020a5026 < 24) throw Recomp.JumpError("FUN_020A5024", 0x020a503c, temp_7);
			uint return_address_1 = ctx.R14;
			Recomp.IndirectJump(ctx, temp_7);
			// Any other target is run through IndirectJump, and TailJump then receives both the
			// R14 seen at the pop and the saved caller return address.
			Recomp.TailJump(ctx, return_address_1, return_address);
			
			l4: ;
			
			// Copies the return address bit 0 into CPSR bit 5, the Thumb state bit, so the caller
			// runs in the matching state.
			ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (uint)((temp_7 & 1) << 5), 255);
		}
		
		// Entry: 20a5040, End: 20a5080
		public static void FUN_020A5040(RecompContext ctx)
		{
			// Entry 34230336 is 0x020A5040; the resume checks cover the three call sites after the
			// index step and the three later bl instructions.
			Recomp.NoteEntry(34230336);
			uint return_address = ctx.R14 & ~(uint)1;
			
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34230354))
					goto L_020a5052;
				if (Recomp.TakePendingResume(34230356))
					goto L_020a5054;
				if (Recomp.TakePendingResume(34230360))
					goto L_020a5058;
				if (Recomp.TakePendingResume(34230380))
					goto L_020a506c;
				if (Recomp.TakePendingResume(34230388))
					goto L_020a5074;
				if (Recomp.TakePendingResume(34230394))
					goto L_020a507a;
			}
			
			Scheduler.Cycles += CPUTiming.FetchCycles(34230336, 4, true);
			Recomp.NoteBlock(ctx, 34230336);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34230336);
			
			// push {r1, r2, r3, r4, r5, lr}
			uint r13_240 = ctx.R13;
			uint temp_6;
			// Six words are pushed, 24 bytes, with R1 at the new SP and R14 at SP+20; the two
			// lowest slots are later reused as a local buffer.
			ctx.R13 = r13_240 - 24;
			Memory.Write32(r13_240 - 24, ctx.R1);
			Memory.Write32(r13_240 - 20, ctx.R2);
			Memory.Write32(r13_240 - 16, ctx.R3);
			Memory.Write32(r13_240 - 12, ctx.R4);
			Memory.Write32(r13_240 - 8, ctx.R5);
			Memory.Write32(r13_240 - 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_240 - 24, 6, true);
			
			// mov r4, r0
			ctx.R4 = ctx.R0;
			uint temp_7;
			uint temp_8;
			
			// cmp r1, #0
			temp_6 = ctx.R1;
			temp_7 = (uint)0;
			temp_8 = temp_6 - temp_7;
			ctx.N = (int)(temp_8) < 0;
			ctx.Z = temp_8 == 0;
			ctx.C = temp_6 >= temp_7;
			ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
			
			// blt 0x020a5054
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34230356, true);
				goto L_020a5054;
			}
			// Same index rule as in FUN_020A5024, but the base pointer is read through R4, which
			// keeps the incoming R0 across every call.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230336, 5, true);
			
			// ldr r2, [r4, #0x28]
			ctx.R2 = Loads.Word((uint)(ctx.R4 + 40));
			
			// add r1, r1, r2
			ctx.R1 = (uint)(ctx.R1 + ctx.R2);
			
			// subs r1, r1, #1
			temp_6 = ctx.R1;
			temp_7 = (uint)1;
			temp_8 = temp_6 - temp_7;
			ctx.N = (int)(temp_8) < 0;
			ctx.Z = temp_8 == 0;
			ctx.C = temp_6 >= temp_7;
			ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
			ctx.R1 = temp_8;
			
			// bl FUN_020b0034 (20b0034)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
				ctx.R14 = 34230355;
				Recomp.PushActiveCall(34230354);
				Funcs.FUN_020B0034(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230354))
					return;
			}
			L_020a5052:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230336, 1, true);
			
			// b 0x020a5058
			Scheduler.Cycles += CPUTiming.JumpCycles(34230360, true);
			goto L_020a5058;
			L_020a5054:
			
			// bl FUN_020b0028 (20b0028)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34230336, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34275368, true);
				ctx.R14 = 34230361;
				Recomp.PushActiveCall(34230360);
				Funcs.FUN_020B0028(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230360))
					return;
			}
			L_020a5058:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230336, 4, true);
			// From here the code builds a two-word buffer at SP and hands its address to three
			// routines in turn, keeping that address in R5.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230368, 6, true);
			
			// mov r1, r0
			ctx.R1 = ctx.R0;
			
			// ldr r0, =0x1000001
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34230396);
			// The constant is written over the saved R1 slot at SP, and zero over the saved R2
			// slot at SP+4.
			ctx.R0 = (uint)16777217;
			
			// mov r5, sp
			ctx.R5 = ctx.R13;
			
			// str r0, [sp]
			Memory.Write32(ctx.R13, ctx.R0);
			
			// mov r0, #0
			ctx.R0 = (uint)0;
			
			// str r0, [sp, #4]
			Memory.Write32(ctx.R13 + 4, ctx.R0);
			
			// mov r0, r4
			ctx.R0 = ctx.R4;
			uint temp_10;
			uint temp_11;
			uint temp_12;
			
			// adds r2, r5, #0
			temp_10 = ctx.R5;
			temp_11 = (uint)0;
			temp_12 = temp_10 + temp_11;
			ctx.N = (int)(temp_12) < 0;
			ctx.Z = temp_12 == 0;
			ctx.C = temp_12 < temp_10;
			ctx.V = (int)((temp_10 ^ temp_12) & (temp_11 ^ temp_12)) < 0;
			// Adding zero gives R2 = SP with C and V always false; FUN_020ACF3C receives R0 = the
			// incoming R0, R1 = the value left by the index call, and R2 = the buffer.
			ctx.R2 = temp_12;
			
			// bl FUN_020acf3c (20acf3c)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34262844, true);
				ctx.R14 = 34230381;
				Recomp.PushActiveCall(34230380);
				Funcs.FUN_020ACF3C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230380))
					return;
			}
			L_020a506c:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230368, 4, true);
			
			// mov r0, r4
			ctx.R0 = ctx.R4;
			uint temp_13;
			uint temp_14;
			uint temp_15;
			
			// adds r1, r5, #0
			temp_13 = ctx.R5;
			temp_14 = (uint)0;
			temp_15 = temp_13 + temp_14;
			ctx.N = (int)(temp_15) < 0;
			ctx.Z = temp_15 == 0;
			ctx.C = temp_15 < temp_13;
			ctx.V = (int)((temp_13 ^ temp_15) & (temp_14 ^ temp_15)) < 0;
			// FUN_020B0008 gets the incoming R0 again in R0 and the buffer address in R1.
			ctx.R1 = temp_15;
			
			// bl FUN_020b0008 (20b0008)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34275336, true);
				ctx.R14 = 34230389;
				Recomp.PushActiveCall(34230388);
				Funcs.FUN_020B0008(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230388))
					return;
			}
			L_020a5074:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230368, 3, true);
			uint temp_16;
			uint temp_17;
			uint temp_18;
			
			// adds r0, r5, #0
			temp_16 = ctx.R5;
			temp_17 = (uint)0;
			temp_18 = temp_16 + temp_17;
			ctx.N = (int)(temp_18) < 0;
			ctx.Z = temp_18 == 0;
			ctx.C = temp_18 < temp_16;
			ctx.V = (int)((temp_16 ^ temp_18) & (temp_17 ^ temp_18)) < 0;
			// FUN_020A414C gets only the buffer address in R0.
			ctx.R0 = temp_18;
			
			// bl FUN_020a414c (20a414c)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34226508, true);
				ctx.R14 = 34230395;
				Recomp.PushActiveCall(34230394);
				Funcs.FUN_020A414C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230394))
					return;
			}
			L_020a507a:
			Scheduler.Cycles += 1;
			Scheduler.Cycles += CPUTiming.FetchCycles(34230368, 1, true);
			
			// pop {r1, r2, r3, r4, r5, pc}
			uint r13_pop = ctx.R13;
			uint temp_19 = r13_pop;
			// R1 and R2 are reloaded from the buffer slots, so on return they hold the buffer
			// words rather than the values pushed on entry.
			ctx.R1 = Memory.Read32(temp_19);
			ctx.R2 = Memory.Read32(temp_19 + 4);
			ctx.R3 = Memory.Read32(temp_19 + 8);
			ctx.R4 = Memory.Read32(temp_19 + 12);
			ctx.R5 = Memory.Read32(temp_19 + 16);
			uint temp_20 = Memory.Read32(temp_19 + 20);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_19, 6, false);
			ctx.R13 = r13_pop + 24;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp_20, (temp_20 & 1) != 0);
			if ((temp_20 & ~(uint)1) == return_address)
				goto l18;
			
			uint jump_target = temp_20 & ~(uint)1;
			if (jump_target == 0x020a5054) goto L_020a5054;
			if (jump_target == 0x020a5058) goto L_020a5058;
			
			// Targets from 0x020A5042 through 0x020A507F that match no label throw.
			if ((temp_20 & ~(uint)1) - 0x020a5042 < 62) throw Recomp.JumpError("FUN_020A5040", 0x020a507a, temp_20);
			uint return_address_1 = ctx.R14;
			Recomp.IndirectJump(ctx, temp_20);
			Recomp.TailJump(ctx, return_address_1, return_address);
			
			l18: ;
			
			ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (uint)((temp_20 & 1) << 5), 255);
		}
		
		// Entry: 20a5080, End: 20a50c0
		public static void FUN_020A5080(RecompContext ctx)
		{
			// Entry 34230400 is 0x020A5080. R2 holds a pointer that receives the output word, and
			// R0 returns 0 when a word was stored or -1 when it was not.
			Recomp.NoteEntry(34230400);
			uint return_address = ctx.R14 & ~(uint)1;
			
			if (Recomp.HasPendingResume)
			{
				if (Recomp.TakePendingResume(34230418))
					goto L_020a5092;
				if (Recomp.TakePendingResume(34230420))
					goto L_020a5094;
				if (Recomp.TakePendingResume(34230424))
					goto L_020a5098;
				if (Recomp.TakePendingResume(34230446))
					goto L_020a50ae;
				if (Recomp.TakePendingResume(34230448))
					goto L_020a50b0;
				if (Recomp.TakePendingResume(34230454))
					goto L_020a50b6;
			}
			
			Scheduler.Cycles += CPUTiming.FetchCycles(34230400, 4, true);
			Recomp.NoteBlock(ctx, 34230400);
			if (Scheduler.Cycles >= Scheduler.NextEvent)
				Recomp.HandleEvents(ctx, 34230400);
			
			// push {r4, lr}
			uint r13_252 = ctx.R13;
			uint temp_6;
			ctx.R13 = r13_252 - 8;
			Memory.Write32(r13_252 - 8, ctx.R4);
			Memory.Write32(r13_252 - 4, ctx.R14);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_252 - 8, 2, true);
			
			// mov r4, r2
			ctx.R4 = ctx.R2;
			// R4 now holds the caller's output pointer, because R2 is overwritten by the
			// base-pointer load in the index step.
			uint temp_7;
			uint temp_8;
			
			// cmp r1, #0
			temp_6 = ctx.R1;
			temp_7 = (uint)0;
			temp_8 = temp_6 - temp_7;
			ctx.N = (int)(temp_8) < 0;
			ctx.Z = temp_8 == 0;
			ctx.C = temp_6 >= temp_7;
			ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
			
			// blt 0x020a5094
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34230420, true);
				goto L_020a5094;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34230400, 5, true);
			
			// ldr r2, [r0, #0x28]
			ctx.R2 = Loads.Word((uint)(ctx.R0 + 40));
			
			// add r1, r1, r2
			ctx.R1 = (uint)(ctx.R1 + ctx.R2);
			
			// subs r1, r1, #1
			temp_6 = ctx.R1;
			temp_7 = (uint)1;
			temp_8 = temp_6 - temp_7;
			ctx.N = (int)(temp_8) < 0;
			ctx.Z = temp_8 == 0;
			ctx.C = temp_6 >= temp_7;
			ctx.V = (int)((temp_6 ^ temp_7) & (temp_6 ^ temp_8)) < 0;
			ctx.R1 = temp_8;
			
			// bl FUN_020b0034 (20b0034)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34275380, true);
				ctx.R14 = 34230419;
				Recomp.PushActiveCall(34230418);
				Funcs.FUN_020B0034(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230418))
					return;
			}
			L_020a5092:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230400, 1, true);
			
			// b 0x020a5098
			Scheduler.Cycles += CPUTiming.JumpCycles(34230424, true);
			goto L_020a5098;
			L_020a5094:
			
			// bl FUN_020b0028 (20b0028)
			{
				Scheduler.Cycles += CPUTiming.FetchCycles(34230400, 2, true);
				Scheduler.Cycles += CPUTiming.JumpCycles(34275368, true);
				ctx.R14 = 34230425;
				Recomp.PushActiveCall(34230424);
				Funcs.FUN_020B0028(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230424))
					return;
			}
			L_020a5098:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230400, 4, true);
			// The header word at the address in R0 is tested against 1 << 26 = 0x04000000; a clear
			// bit 26 skips to the -1 exit.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 1, true);
			
			// mov r1, #1
			ctx.R1 = (uint)1;
			
			// ldr r2, [r0]
			ctx.R2 = Loads.Word((uint)ctx.R0);
			uint temp_10;
			
			// lsls r1, r1, #26
			temp_10 = ctx.R1 << 26;
			// For a left shift by 26 the carry is bit 6 of the source; R1 is 1 here, so C becomes
			// false.
			ctx.C = (ctx.R1 & 64) != 0;
			ctx.R1 = temp_10;
			
			// tst r1, r2
			temp_10 = ctx.R1 & ctx.R2;
			// Only Z is updated, and that is all the beq below reads.
			ctx.Z = temp_10 == 0;
			
			// beq 0x020a50b6
			if (ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34230454, true);
				goto L_020a50b6;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 4, true);
			
			// ldr r1, =0x5000004
			Scheduler.Cycles += CPUTiming.ReadWordCycles(34230460);
			// Before comparing, R0 is replaced by the word at header+4, which is the value stored
			// on success.
			ctx.R1 = (uint)83886084;
			
			// ldr r0, [r0, #4]
			ctx.R0 = Loads.Word((uint)(ctx.R0 + 4));
			uint temp_12;
			uint temp_13;
			uint temp_14;
			
			// cmp r2, r1
			temp_12 = ctx.R2;
			temp_13 = ctx.R1;
			temp_14 = temp_12 - temp_13;
			ctx.N = (int)(temp_14) < 0;
			ctx.Z = temp_14 == 0;
			ctx.C = temp_12 >= temp_13;
			ctx.V = (int)((temp_12 ^ temp_13) & (temp_12 ^ temp_14)) < 0;
			
			// bne 0x020a50b0
			if (!ctx.Z)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(34230448, true);
				goto L_020a50b0;
			}
			// Only a header exactly equal to 0x5000004 calls FUN_020189D8. That call gets R0 = the
			// word from header+4, R1 = 0x5000004 and R2 = the header, and its R0 then replaces the
			// stored value.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 2, true);
			
			// bl FUN_020189d8 (20189d8)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
				ctx.R14 = 34230447;
				Recomp.PushActiveCall(34230446);
				Funcs.FUN_020189D8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34230446))
					return;
			}
			L_020a50ae:
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 1, true);
			
			// b 0x020a50b0
			Scheduler.Cycles += CPUTiming.JumpCycles(34230448, true);
			
			L_020a50b0:
			Scheduler.Cycles += 1;
			// The stored word is either the word at header+4 or the R0 left by FUN_020189D8.
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 3, true);
			
			// str r0, [r4]
			Memory.Write32(ctx.R4, ctx.R0);
			uint temp_15;
			
			// movs r0, #0
			temp_15 = (uint)0;
			ctx.N = (int)(temp_15) < 0;
			ctx.Z = temp_15 == 0;
			// movs sets only N and Z, so C and V keep their values from the earlier compare.
			ctx.R0 = temp_15;
			
			// pop {r4, pc}
			uint r13_pop = ctx.R13;
			uint temp_16 = r13_pop;
			ctx.R4 = Memory.Read32(temp_16);
			uint temp_17 = Memory.Read32(temp_16 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_16, 2, false);
			ctx.R13 = r13_pop + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp_17, (temp_17 & 1) != 0);
			if ((temp_17 & ~(uint)1) == return_address)
				goto l14;
			
			uint jump_target = temp_17 & ~(uint)1;
			if (jump_target == 0x020a5094) goto L_020a5094;
			if (jump_target == 0x020a5098) goto L_020a5098;
			if (jump_target == 0x020a50b0) goto L_020a50b0;
			if (jump_target == 0x020a50b6) goto L_020a50b6;
			
			if ((temp_17 & ~(uint)1) - 0x020a5082 < 62) throw Recomp.JumpError("FUN_020A5080", 0x020a50b4, temp_17);
			uint return_address_1 = ctx.R14;
			Recomp.IndirectJump(ctx, temp_17);
			Recomp.TailJump(ctx, return_address_1, return_address);
			
			l14: ;
			
			ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (uint)((temp_17 & 1) << 5), 255);
			// This return keeps the success exit from falling through into the -1 block below.
			return;
			
			// Failure exit when bit 26 of the header is clear: nothing is stored and R0 becomes ~0
			// = 0xFFFFFFFF, which is -1.
			L_020a50b6:
			Scheduler.Cycles += 1;
			Scheduler.Cycles += CPUTiming.FetchCycles(34230432, 3, true);
			
			// mov r0, #0
			ctx.R0 = (uint)0;
			uint temp_18;
			
			// mvns r0, r0
			temp_18 = ~ctx.R0;
			ctx.N = (int)(temp_18) < 0;
			ctx.Z = temp_18 == 0;
			ctx.R0 = temp_18;
			
			// pop {r4, pc}
			uint r13_pop_1 = ctx.R13;
			uint temp_19 = r13_pop_1;
			ctx.R4 = Memory.Read32(temp_19);
			uint temp_20 = Memory.Read32(temp_19 + 4);
			Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_19, 2, false);
			ctx.R13 = r13_pop_1 + 8;
			Scheduler.Cycles += CPUTiming.JumpCycles(temp_20, (temp_20 & 1) != 0);
			if ((temp_20 & ~(uint)1) == return_address)
				goto l19;
			
			uint jump_target_1 = temp_20 & ~(uint)1;
			if (jump_target_1 == 0x020a5094) goto L_020a5094;
			if (jump_target_1 == 0x020a5098) goto L_020a5098;
			if (jump_target_1 == 0x020a50b0) goto L_020a50b0;
			if (jump_target_1 == 0x020a50b6) goto L_020a50b6;
			
			// Same range rule as the first exit; only the address passed to JumpError differs.
			if ((temp_20 & ~(uint)1) - 0x020a5082 < 62) throw Recomp.JumpError("FUN_020A5080", 0x020a50ba, temp_20);
			uint return_address_2 = ctx.R14;
			Recomp.IndirectJump(ctx, temp_20);
			Recomp.TailJump(ctx, return_address_2, return_address);
			
			l19: ;
			
			ctx.WriteCPSR(ctx.CPSR & ~(uint)(1 << 5) | (uint)((temp_20 & 1) << 5), 255);
		}
	}
}
