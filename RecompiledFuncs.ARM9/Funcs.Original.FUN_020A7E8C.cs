/*
 * Emulates a Thumb routine on the register and flag state in ctx, adding each instruction's cost
 * to Scheduler.Cycles. Apart from calling FUN_020A60F4, its steps match FUN_020A7E78: it pushes r4
 * and lr, uses r4 = 1 as the default result, lowers r4 by 2 when the callee's r0 is negative, and
 * copies r4 to r0 before popping. Resume labels after the call and at the tail let an interrupted
 * run continue from those points.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// Calls FUN_020A60F4 with r1 = 1 and returns -1 in r0 when its result is negative, otherwise 1.
    /// </summary>
    public static void FUN_020A7E8C(LibRecomp.RecompContext ctx)
    {
	    Recomp.NoteEntry(0x020A7E8C);
		// The entry return address is masked to drop the Thumb bit so it can be compared with the
		// popped target at exit.
		var __procEndBits = (uint)ctx.R14 & ~1u;
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x020A7E96)) goto L_020A7E96;
			if (Recomp.TakePendingResume(0x020A7E9C)) goto L_020A7E9C;
		}
		// === BLOCK at 0x020A7E8C, 4 insns ===
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E80, 5, true);
		// PUSH {r4, lr}
		Recomp.NoteBlock(ctx, 0x020A7E8C);
		// Scheduled events are handled before the block whenever the cycle count has reached the
		// next event.
		if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7E8C);
		{
		uint __addr = ctx.R13;
var __reglist_base = (__addr -= 8u);
Memory.Write32(__reglist_base, ctx.R4);
Memory.Write32(__reglist_base + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 2, true);
// The pushed frame puts r4 at sp and lr at sp+4, matching the order the final pop reads.
ctx.R13 = ctx.R13 - 8;
		}
		// MOVS r1, #0x1
		ctx.R1 = 1;
		// MOVS r4, #0x1
		{
		uint __mov_result = 1u;
		ctx.N = (int)__mov_result < 0;
		ctx.Z = __mov_result == 0;
		ctx.R4 = __mov_result;
		}
		// BL FUN_020A60F4
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A60F4, true);
		// The link value is the address of the CMP after the call, with bit 0 set for Thumb.
		ctx.R14 = 0x020A7E97;
		Recomp.PushActiveCall(0x020A7E96);
		Funcs.FUN_020A60F4(ctx);
		Recomp.PopActiveCall();
		// A failed resume during unwinding ends the method here without touching r0 or the stack.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7E96)) return;
		L_020A7E96:
		if (true)
		{
			// CMP r0, #0x0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E80, 2, true);
			{
			uint __cmp_lhs = ctx.R0;
			uint __cmp_rhs = 0u;
			uint __cmp_result = __cmp_lhs - __cmp_rhs;
			ctx.N = (int)__cmp_result < 0;
			// With zero as the right operand V stays false, so N alone decides the BGE; for r0 =
			// 5, N = 0 and r4 stays 1.
			ctx.V = ((int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0);
			}
			// BGE 0x020A7E9C
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7E9C, true);
				goto L_020A7E9C;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E80, 1, true);
			// SUBS r4, r4, #0x2
			{
			uint __th_lhs = (uint)ctx.R4;
			uint __th_rhs = ((uint)(2u));
			// Reached only for a negative r0: 1 - 2 gives 0xFFFFFFFF, so the routine returns -1 in
			// r0.
			uint __th_result = __th_lhs - __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_lhs >= __th_rhs;
			ctx.V = ((int)((__th_lhs ^ __th_rhs) & (__th_lhs ^ __th_result)) < 0);
			ctx.R4 = __th_result;
			}
		}
		L_020A7E9C:
		uint __sweep_target;
		if (true)
		{
		while (true)
		{
			// ADDS r0, r4, #0x0
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A7E80, 2, true);
			{
			uint __th_lhs = (uint)ctx.R4;
			uint __th_rhs = ((uint)(0u));
			uint __th_result = __th_lhs + __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_result < __th_lhs;
			ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
			ctx.R0 = __th_result;
			}
			// POP {r4, pc}
			{
			uint __addr = ctx.R13;
var __reglist_base = __addr;
ctx.R4 = Memory.Read32(__reglist_base);
// The return address goes into __sweep_target rather than straight to pc, so the checks below can
// choose between returning, looping back, raising an error, or making an indirect jump.
__sweep_target = Memory.Read32(__reglist_base + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 2, false);
ctx.R13 = ctx.R13 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(__sweep_target, (__sweep_target & 1) != 0);
if ((__sweep_target & ~(uint)1) != (__procEndBits))
{
	if ((__sweep_target & ~(uint)1) == 0x020A7E9C)
	{
goto L_020A7E9C;
	}
	// Any target inside this routine's own bytes, other than the tail label, is treated as an
	// invalid jump.
	if ((__sweep_target & ~(uint)1) >= 0x020A7E8E && (__sweep_target & ~(uint)1) <= 0x020A7E9F)
	{
		throw Recomp.JumpError("FUN_020A7E8C", 0x020A7E9E, __sweep_target);
	}
	uint __sweep_lr = ctx.R14;
	Recomp.IndirectJump(ctx, __sweep_target);
	Recomp.TailJump(ctx, __sweep_lr, __procEndBits);
}
			}
			break;
		}
		}
		// Bit 5 of CPSR is set from bit 0 of the return address.
		ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (((uint)__sweep_target & 1u) << 5), 0xFF);
    }
}
}
