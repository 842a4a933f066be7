/*
 * Three routines share one block of words addressed by R0. FUN_020D896C fills it: a fixed word at
 * offset 0, two call results at offsets 4 and 8, the incoming R1 at offset 12 and zeros at 16 and
 * 20. FUN_020D89A4 and FUN_020D89C4 write the same fixed word at offset 0, pass the words at
 * offsets 4 and 8 to FUN_02026CE8 in turn and clear offset 12, and FUN_020D89C4 also passes the
 * block to FUN_0205799C. Each routine saves registers on the emulated stack, charges cycles to
 * Scheduler.Cycles and runs due events before its body. Each call is bracketed by
 * PushActiveCall/PopActiveCall, and a resume label after it lets an entry with a pending resume
 * continue past that call. All three return the block pointer in R0 and leave through the saved
 * return address.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			/// <summary>
			/// Takes the block in R0 and a value in R1. R1 is kept in R4 across the calls, and its
			/// negation is the argument to FUN_02026C94.
			/// </summary>
			public static void FUN_020D896C(RecompContext ctx)
			{
				Recomp.NoteEntry(34441580u);
				// Entry link value with bit 0 cleared. At the end it is compared with the popped
				// return address to choose between a plain return and an indirect jump.
				var lr = ctx.R14 & ~1u;
				// Each resume address is a call's return site, so a resumed entry skips the
				// prologue and expects the saved registers to be on the stack already.
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34441596u)) goto resume_0;
					if (Recomp.TakePendingResume(34441604u)) goto resume_1;
					if (Recomp.TakePendingResume(34441612u)) goto resume_2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34441568u, 8, true);
				Recomp.NoteBlock(ctx, 34441580u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 34441580u);
				var sp = ctx.R13;
				// Pushes R3, R4, R5 and LR as four words below SP, lowest register at the lowest
				// address; the epilogue reads them back in the same order.
				var _8 = sp - 16u;
				Write32(_8, ctx.R3);
				Write32(_8 + 4, ctx.R4);
				Write32(_8 + 8, ctx.R5);
				Write32(_8 + 12, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_8, 4, true);
				ctx.R13 = sp - 16u;
				ctx.R5 = ctx.R0;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34441624u);
				ctx.R0 = 34682444u;
				ctx.R4 = ctx.R1;
				Write32(ctx.R5, ctx.R0);
				var _4 = ctx.R4;
				var _18 = 0u;
				// R0 = 0 - R1 with subtract flags. C is set only when R1 is 0. For example, R1 = 5
				// gives R0 = 0xFFFFFFFB with N set and C clear.
				var _15 = _18 - _4;
				ctx.N = (int)(_15) < 0;
				ctx.Z = _15 == 0u;
				ctx.C = _18 >= _4;
				ctx.V = (int)(((_18 ^ _4) & (_18 ^ _15))) < 0;
				ctx.R0 = _15;
				Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
				// The return address is the call site plus one, with bit 0 marking a Thumb return;
				// resume_0 matches the even site 34441596.
				ctx.R14 = 34441597u;
				Recomp.PushActiveCall(34441596u);
				Funcs.FUN_02026C94(ctx);
				Recomp.PopActiveCall();
				// If the callee is unwinding and this frame is not the resume target, the routine
				// leaves at once and writes nothing more to the block.
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441596u)) return;
				resume_0:
				Scheduler.Cycles += CPUTiming.FetchCycles(34441568u, 2, true) + CPUTiming.FetchCycles(34441600u, 2, true);
				// The callee's result in R0 becomes the word at offset 4.
				Write32(ctx.R5 + 4, ctx.R0);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34441628u);
				ctx.R0 = 4294966272u;
				Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
				ctx.R14 = 34441605u;
				Recomp.PushActiveCall(34441604u);
				Funcs.FUN_02026998(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441604u)) return;
				resume_1:
				Scheduler.Cycles += CPUTiming.FetchCycles(34441600u, 4, true);
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34441632u);
				// R0 still holds the FUN_02026998 result, which is stored at offset 8 below, so it
				// is also the first argument to FUN_0200CF9C.
				ctx.R1 = 3988292384u;
				Write32(ctx.R5 + 8, ctx.R0);
				Scheduler.Cycles += CPUTiming.JumpCycles(33607580u, true);
				ctx.R14 = 34441613u;
				Recomp.PushActiveCall(34441612u);
				Funcs.FUN_0200CF9C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441612u)) return;
				resume_2:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34441600u, 6, true);
				ctx.R0 = 0;
				// Offset 12 gets the saved R1; offsets 16 and 20 get zero.
				Write32(ctx.R5 + 12, ctx.R4);
				Write32(ctx.R5 + 16, ctx.R0);
				Write32(ctx.R5 + 20, ctx.R0);
				var _14 = ctx.R5;
				var _31 = 0u;
				// Adding 0 copies R5 into R0 with flags: N and Z follow the pointer, while C and V
				// always end clear because nothing can carry or overflow.
				var _28 = _14 + _31;
				ctx.N = (int)(_28) < 0;
				ctx.Z = _28 == 0u;
				ctx.C = _28 < _14;
				ctx.V = (int)(((_14 ^ _28) & (_31 ^ _28))) < 0;
				ctx.R0 = _28;
				var _13 = ctx.R13;
				var addr_0_200D8B0 = _13;
				// Pops the words pushed on entry. The fourth is the return address, held in _16
				// rather than in LR.
				ctx.R3 = Read32(addr_0_200D8B0);
				ctx.R4 = Read32(addr_0_200D8B0 + 4);
				ctx.R5 = Read32(addr_0_200D8B0 + 8);
				var _16 = Read32(addr_0_200D8B0 + 12);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0_200D8B0, 4, false);
				ctx.R13 = _13 + 16u;
				Scheduler.Cycles += CPUTiming.JumpCycles(_16, (_16 & 1) != 0);
				if ((_16 & ~1u) != lr)
				{
					// The unsigned subtraction wraps addresses below 34441582 to huge values, so
					// only targets from 34441582 through 34441635, inside this routine, throw
					// JumpError; any other differing address is followed as an indirect jump.
					if ((_16 & ~1u) - 34441582u < 54u)
						throw Recomp.JumpError("FUN_020D896C", 34441622u, _16);
					var _4_20D896C = ctx.R14;
					Recomp.IndirectJump(ctx, _16);
					Recomp.TailJump(ctx, _4_20D896C, lr);
				}
				// The CPSR Thumb bit (bit 5) takes bit 0 of the return address.
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_16 & 1u) << 5), 255);
			}
			
			/// <summary>
			/// Reads the layout that FUN_020D896C writes: the words at offsets 4 and 8 go to
			/// FUN_02026CE8 one after the other, then offset 12 is cleared.
			/// </summary>
			public static void FUN_020D89A4(RecompContext ctx)
			{
				Recomp.NoteEntry(34441636u);
				var lr = ctx.R14 & ~1u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34441650u)) goto resume_0;
					if (Recomp.TakePendingResume(34441656u)) goto resume_1;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34441632u, 7, true);
				// 0x020D89A4 equals the entry address 34441636 used in the surrounding calls.
				Recomp.NoteBlock(ctx, 0x020D89A4u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 34441636u);
				var sp = ctx.R13;
				var _8 = sp - 8u;
				Write32(_8, ctx.R4);
				Write32(_8 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_8, 2, true);
				ctx.R13 = sp - 8u;
				var _5 = ctx.R0;
				var _10 = 0u;
				// Copies the block pointer into R4 with flags; C and V always end clear.
				var _6 = _5 + _10;
				ctx.N = (int)(_6) < 0;
				ctx.Z = _6 == 0u;
				ctx.C = _6 < _5;
				ctx.V = (int)(((_5 ^ _6) & (_10 ^ _6))) < 0;
				ctx.R4 = _6;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34441664u);
				ctx.R0 = 34682444u;
				Write32(ctx.R4, ctx.R0);
				// Offset 4 holds the first call result that FUN_020D896C stored.
				ctx.R0 = Word(ctx.R4 + 4);
				Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
				ctx.R14 = 34441651u;
				Recomp.PushActiveCall(34441650u);
				Funcs.FUN_02026CE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441650u)) return;
				
				resume_0:
				Scheduler.Cycles += CPUTiming.FetchCycles(34441632u, 3, true);
				// Offset 8 is read through R4, which still holds the block pointer.
				ctx.R0 = Word(ctx.R4 + 8);
				Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
				ctx.R14 = 34441657u;
				Recomp.PushActiveCall(34441656u);
				Funcs.FUN_02026CE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441656u)) return;
				resume_1:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34441632u, 4, true);
				ctx.R0 = 0;
				// Only offset 12 is zeroed here; offsets 16 and 20 keep their values.
				Write32(ctx.R4 + 12, ctx.R0);
				var _2 = ctx.R4;
				var _17 = 0u;
				var _14 = _2 + _17;
				ctx.N = (int)(_14) < 0;
				ctx.Z = _14 == 0u;
				ctx.C = _14 < _2;
				ctx.V = (int)(((_2 ^ _14) & (_17 ^ _14))) < 0;
				ctx.R0 = _14;
				var _3 = ctx.R13;
				var addr_0_20D8A00 = _3;
				ctx.R4 = Read32(addr_0_20D8A00);
				var _4_20D8A4C = Read32(addr_0_20D8A00 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0_20D8A00, 2, false);
				ctx.R13 = _3 + 8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(_4_20D8A4C, (_4_20D8A4C & 1) != 0);
				if ((_4_20D8A4C & ~1u) != lr)
				{
					// The guard covers 34441638 through 34441667, which runs up to the start of
					// FUN_020D89C4.
					if ((_4_20D8A4C & ~1u) - 34441638u < 30u)
						throw Recomp.JumpError("FUN_020D89A4", 34441662u, _4_20D8A4C);
					var _4_20D89A4 = ctx.R14;
					Recomp.IndirectJump(ctx, _4_20D8A4C);
					Recomp.TailJump(ctx, _4_20D89A4, lr);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_4_20D8A4C & 1u) << 5), 255);
			}
			
			/// <summary>
			/// Repeats the steps of FUN_020D89A4, then also hands the block pointer to FUN_0205799C
			/// before returning it.
			/// </summary>
			public static void FUN_020D89C4(RecompContext ctx)
			{
				Recomp.NoteEntry(34441668u);
				var lr = ctx.R14 & ~1u;
				if (Recomp.HasPendingResume) {
					if (Recomp.TakePendingResume(34441682u)) goto resume_0;
					if (Recomp.TakePendingResume(34441688u)) goto resume_1;
					if (Recomp.TakePendingResume(34441698u)) goto resume_2;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(34441664u, 7, true);
				Recomp.NoteBlock(ctx, 0x020D89C4u);
				if (Scheduler.Cycles >= Scheduler.NextEvent)
					Recomp.HandleEvents(ctx, 34441668u);
				var sp = ctx.R13;
				var _8 = sp - 8u;
				Write32(_8, ctx.R4);
				Write32(_8 + 4, ctx.R14);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(_8, 2, true);
				ctx.R13 = sp - 8u;
				var _1 = ctx.R0;
				var _12 = 0u;
				var _9 = _1 + _12;
				ctx.N = (int)(_9) < 0;
				ctx.Z = _9 == 0u;
				ctx.C = _9 < _1;
				ctx.V = (int)(((_1 ^ _9) & (_12 ^ _9))) < 0;
				ctx.R4 = _9;
				Scheduler.Cycles += CPUTiming.ReadWordCycles(34441704u);
				ctx.R0 = 34682444u;
				Write32(ctx.R4, ctx.R0);
				ctx.R0 = Word(ctx.R4 + 4);
				Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
				ctx.R14 = 34441683u;
				Recomp.PushActiveCall(34441682u);
				Funcs.FUN_02026CE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441682u)) return;
				
				resume_0:
				Scheduler.Cycles += CPUTiming.FetchCycles(34441664u, 3, true);
				ctx.R0 = Word(ctx.R4 + 8);
				Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
				ctx.R14 = 34441689u;
				Recomp.PushActiveCall(34441688u);
				Funcs.FUN_02026CE8(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441688u)) return;
				resume_1:
				Scheduler.Cycles += CPUTiming.FetchCycles(34441664u, 4, true) + CPUTiming.FetchCycles(34441696u, 1, true);
				ctx.R0 = 0;
				// Clears offset 12 before the block goes to FUN_0205799C.
				Write32(ctx.R4 + 12, ctx.R0);
				var _3 = ctx.R4;
				var _18 = 0u;
				var _15 = _3 + _18;
				ctx.N = (int)(_15) < 0;
				ctx.Z = _15 == 0u;
				ctx.C = _15 < _3;
				ctx.V = (int)(((_3 ^ _15) & (_18 ^ _15))) < 0;
				// R0 = R4 is the argument to FUN_0205799C.
				ctx.R0 = _15;
				Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
				ctx.R14 = 34441699u;
				Recomp.PushActiveCall(34441698u);
				Funcs.FUN_0205799C(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34441698u)) return;
				resume_2:
				Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34441696u, 2, true);
				var _4 = ctx.R4;
				var _10 = 0u;
				var _7 = _4 + _10;
				ctx.N = (int)(_7) < 0;
				ctx.Z = _7 == 0u;
				ctx.C = _7 < _4;
				ctx.V = (int)(((_4 ^ _7) & (_10 ^ _7))) < 0;
				// R0 is rebuilt from R4 after the call, so the block pointer, not the callee's
				// result, is returned.
				ctx.R0 = _7;
				var _5 = ctx.R13;
				var addr_0_20D89F8 = _5;
				ctx.R4 = Read32(addr_0_20D89F8);
				var _8_20D89F4 = Read32(addr_0_20D89F8 + 4);
				Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0_20D89F8, 2, false);
				ctx.R13 = _5 + 8u;
				Scheduler.Cycles += CPUTiming.JumpCycles(_8_20D89F4, (_8_20D89F4 & 1) != 0);
				if ((_8_20D89F4 & ~1u) != lr)
				{
					// The guard covers 34441670 through 34441707, the span of this routine.
					if ((_8_20D89F4 & ~1u) - 34441670u < 38u)
						throw Recomp.JumpError("FUN_020D89C4", 34441700u, _8_20D89F4);
					var _4_20D89C4 = ctx.R14;
					Recomp.IndirectJump(ctx, _8_20D89F4);
					Recomp.TailJump(ctx, _4_20D89C4, lr);
				}
				ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_8_20D89F4 & 1u) << 5), 255);
			}
		}
	}
}
