/*
 * Emulates a Thumb routine on the register state in ctx and charges the cost of each step to
 * Scheduler.Cycles. It saves r4 and r14, then writes a fixed word at offset 0xC of a fixed
 * address. It returns early unless FUN_02004A24 yields 1 and the word at offset 0x80 of
 * FUN_020099A4's result is non-zero. Otherwise it cuts FUN_02002F08's result to 16 bits and keeps
 * it in r4. That value is passed in r0 to FUN_020099AC, FUN_020099F4 and FUN_02002F60, with a call
 * to FUN_0200A4B4 in between. Every path ends in the shared pop-and-return block at
 * label_0200A89E.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
	public static partial class Funcs
	{
		public static partial class Original
		{
			public static void FUN_0200A854(RecompContext ctx)
			{
				Recomp.NoteEntry(33597524u);
				// fn is the caller's return address with the Thumb bit cleared. The closing pop
				// compares the popped target against it to tell an ordinary return from any other
				// jump.
				uint fn = ctx.R14 & 0xFFFFFFFE;

				// Each key is the address just after one of the eight calls. A match jumps
				// straight past that call, so the entry cycle charge, the event check and the
				// register push are all skipped on a resumed run.
				if (Recomp.HasPendingResume)
				{
					if (Recomp.TakePendingResume(0x0200A860u)) goto resume_1_0200A860;
					if (Recomp.TakePendingResume(0x0200A868u)) goto resume_2_0200A868;
					if (Recomp.TakePendingResume(0x0200A874u)) goto resume_3_0200A874;
					if (Recomp.TakePendingResume(0x0200A87Eu)) goto resume_4_0200A87E;
					if (Recomp.TakePendingResume(0x0200A882u)) goto resume_5_0200A882;
					if (Recomp.TakePendingResume(0x0200A892u)) goto resume_6_0200A892;
					if (Recomp.TakePendingResume(0x0200A898u)) goto resume_7_0200A898;
					if (Recomp.TakePendingResume(0x0200A89Eu)) goto resume_8_0200A89E;
				}

				Scheduler.Cycles += CPUTiming.FetchCycles(33597504u /* 0x0200A840 */, 6, true);

				Recomp.NoteBlock(ctx, 33597524u /* 0x0200A854 */);
				// Within this routine, pending scheduler events are serviced only here at entry,
				// once the cycle count has reached NextEvent.
				if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33597524u /* 0x0200A854 */);
				// PUSH r4,r14
				{
					// r4 is stored at sp-8 and r14 at sp-4. The pop at label_0200A89E reads these
					// two slots back in the same order.
					uint @__t40 = ctx.R13;
					uint @__t41 = @__t40 - 8u;
					Memory.Write32(@__t41, ctx.R4);
					Memory.Write32(@__t41 + 4u, ctx.R14);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(@__t41, 2, true);
					ctx.R13 = @__t40 - 8u;
				}

				// LDR r1, [DAT_0200a8a0]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8A0u);
				ctx.R1 = 0x0200A4B5u;

				// LDR r0, [DAT_0200a8a4]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8A4u);
				ctx.R0 = 0x021163E0u;

				// STR r1, [r0, #0xc]
				Memory.Write32(ctx.R0 + 0xCu, ctx.R1);

				Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A24u, true);
				// BL FUN_02004a24
				ctx.R14 = 0x0200A861u;
				// R14 gets the return address with bit 0 set, while the active-call record uses
				// the same address without that bit. If an unwind is running after the call and
				// TryResumeAt does not accept this address, the routine returns at once without
				// touching any more state.
				Recomp.PushActiveCall(0x0200A860u);
				Funcs.FUN_02004A24(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A860u)) return;
				resume_1_0200A860:

				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 2, true);

				// CMP r0, #0x1
				{
					// C is set when no borrow occurs (lhs >= rhs), and V is set when the operands
					// differ in sign and the result's sign differs from lhs. With r0 = 1 the
					// result is 0, so Z is set and the BNE below falls through. Any other value,
					// including 0, goes to the shared exit.
					uint lhs = ctx.R0;
					uint rhs = 1u;
					uint result = lhs - rhs;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.C = lhs >= rhs;
					ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
				}

				// BNE 0x0200a89e
				if (!ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A89Eu, true);
					goto label_0200A89E;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 2, true);

				Scheduler.Cycles += CPUTiming.JumpCycles(0x020099A4u, true);
				// BL FUN_020099a4
				ctx.R14 = 0x0200A869u;
				Recomp.PushActiveCall(0x0200A868u);
				Funcs.FUN_020099A4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A868u)) return;
				resume_2_0200A868:

				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 4, true);

				// ADD r0, r0, #0x80
				ctx.R0 = ctx.R0 + 0x80u;

				// LDR r0, [r0]
				ctx.R0 = Loads.Word(ctx.R0);

				// CMP r0, #0x0
				{
					// Comparing with 0 always leaves C set and V clear, so only Z matters here. A
					// zero word at offset 0x80 of FUN_020099A4's result ends the routine early.
					uint lhs = ctx.R0;
					uint rhs = 0u;
					uint result = lhs - rhs;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.C = lhs >= rhs;
					ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
				}

				// BEQ 0x0200a89e
				if (ctx.Z)
				{
					Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A89Eu, true);
					goto label_0200A89E;
				}
				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 2, true);

				Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F08u, false);
				// BLX FUN_02002f08
				ctx.R14 = 0x0200A875u;
				Recomp.PushActiveCall(0x0200A874u);
				Funcs.FUN_02002F08(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A874u)) return;
				resume_3_0200A874:

				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 5, true);

				// LSL r0, r0, #0x10
				ctx.R0 = ctx.R0 << 16;

				// LSR r4, r0, #0x10
				ctx.R4 = ctx.R0 >> 16;

				// ADD r0, r4, #0x0
				{
					// The LSL/LSR pair keeps only the low 16 bits in r4; for example, 0x12345678
					// becomes 0x5678. Adding 0 copies that value to r0 and sets Z from it, while
					// N, C and V always end clear.
					uint lhs = ctx.R4;
					uint rhs = 0u;
					uint result = lhs + rhs;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.C = result < lhs;
					ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
					ctx.R0 = result;
				}

				Scheduler.Cycles += CPUTiming.JumpCycles(0x020099ACu, true);
				// BL FUN_020099ac
				ctx.R14 = 0x0200A87Fu;
				Recomp.PushActiveCall(0x0200A87Eu);
				Funcs.FUN_020099AC(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A87Eu)) return;
				resume_4_0200A87E:

				Scheduler.Cycles += CPUTiming.FetchCycles(33597536u /* 0x0200A860 */, 1, true) + CPUTiming.FetchCycles(0x0200A880u, 1, true);

				Scheduler.Cycles += CPUTiming.JumpCycles(0x020099A4u, true);
				// BL FUN_020099a4
				ctx.R14 = 0x0200A883u;
				// FUN_020099A4 is called a second time. Its result supplies the address whose word
				// at offset 0x80 becomes r2 below.
				Recomp.PushActiveCall(0x0200A882u);
				Funcs.FUN_020099A4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A882u)) return;
				resume_5_0200A882:

				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A880u, 8, true);

				// MOV r2, r0
				ctx.R2 = ctx.R0;

				// ADD r2, #0x80
				{
					uint lhs = ctx.R2;
					uint rhs = 0x80u;
					uint result = lhs + rhs;
					ctx.C = result < lhs;
					ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
					ctx.R2 = result;
				}

				// LDR r1, [DAT_0200a8a8]
				Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A8A8u);
				// The arguments for FUN_0200A4B4 are r0 = 0, r1 = a fixed address, r2 = the word
				// at offset 0x80 of FUN_020099A4's result, and r3 = 0x88.
				ctx.R1 = 0x0211640Cu;

				// LDR r2, [r2]
				ctx.R2 = Loads.Word(ctx.R2);

				// MOV r0, #0x0
				ctx.R0 = 0x0u;

				// MOV r3, #0x88
				{
					// MOV with an immediate sets only N and Z, and both end clear for 0x88. C and
					// V keep the values from the add above.
					uint result = 0x88u;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.R3 = result;
				}

				Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A4B4u, true);
				// BL FUN_0200a4b4
				ctx.R14 = 0x0200A893u;
				Recomp.PushActiveCall(0x0200A892u);
				Funcs.FUN_0200A4B4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A892u)) return;
				resume_6_0200A892:

				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A880u, 3, true);

				// ADD r0, r4, #0x0
				{
					// r0 is rebuilt from r4 before each of the last two calls, because r0 carries
					// each call's result and cannot be assumed to still hold the 16-bit value.
					uint lhs = ctx.R4;
					uint rhs = 0u;
					uint result = lhs + rhs;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.C = result < lhs;
					ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
					ctx.R0 = result;
				}

				Scheduler.Cycles += CPUTiming.JumpCycles(0x020099F4u, true);
				// BL FUN_020099f4
				ctx.R14 = 0x0200A899u;
				Recomp.PushActiveCall(0x0200A898u);
				Funcs.FUN_020099F4(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A898u)) return;
				resume_7_0200A898:

				Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A880u, 3, true);

				// ADD r0, r4, #0x0
				{
					uint lhs = ctx.R4;
					uint rhs = 0u;
					uint result = lhs + rhs;
					ctx.N = ((int)result) < 0;
					ctx.Z = result == 0;
					ctx.C = result < lhs;
					ctx.V = ((int)((lhs ^ result) & (rhs ^ result)) < 0);
					ctx.R0 = result;
				}

				Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F60u, false);
				// BLX FUN_02002f60
				ctx.R14 = 0x0200A89Fu;
				Recomp.PushActiveCall(0x0200A89Eu);
				Funcs.FUN_02002F60(ctx);
				Recomp.PopActiveCall();
				if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A89Eu)) return;
				resume_8_0200A89E:
			label_0200A89E:

				// POP r4,r14
				// BX r14
				uint @__t43;
				// The loop pops r4 and the return target, then dispatches on the target. A target
				// equal to fn is a normal return. A target of 0x0200A89E is this pop itself, so
				// the pop runs again on the stack that has moved up by 8. Any other address inside
				// the routine raises JumpError. Anything outside the routine is followed through
				// IndirectJump, then TailJump with the saved r14 and fn.
				while (true)
				{
					Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A880u, 1, true);
					uint @__t42 = ctx.R13;
					ctx.R4 = Memory.Read32(@__t42 + 0u);
					@__t43 = Memory.Read32(@__t42 + 4u);
					Scheduler.Cycles -= CPUTiming.SequentialSaving(@__t42, 2, false);
					ctx.R13 = @__t42 + 8u;
					Scheduler.Cycles += CPUTiming.JumpCycles(@__t43, (@__t43 & 1) != 0);
					uint @__t44 = @__t43 & ~1u;
					if (@__t44 == fn) break;
					if (@__t44 == 0x0200A89Eu) continue;
					if (@__t44 >= 0x0200A856u && @__t44 <= 0x0200A8ABu)
						throw Recomp.JumpError("FUN_0200A854", 0x0200A89Eu, @__t43);
					uint @__olr = ctx.R14;
					Recomp.IndirectJump(ctx, @__t43);
					Recomp.TailJump(ctx, @__olr, fn);
					break;
				}
				// CPSR bit 5 is the Thumb flag. It is taken from bit 0 of the popped return address
				// so that the state after return matches the return address.
				ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((@__t43 & 1u) << 5), 0xFF);
			}
		}
	}
}
