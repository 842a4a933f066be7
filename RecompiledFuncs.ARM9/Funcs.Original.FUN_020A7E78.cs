/*
 * Emulates a Thumb routine on the register and flag state in ctx, adding each instruction's cost
 * to Scheduler.Cycles. r4 and lr are pushed onto the emulated stack, r4 starts at 1 and is lowered
 * to -1 only on the negative path after FUN_020A5FF0 returns, and the closing pop restores r4 and
 * loads the return address. Resume labels after the call and at the tail let an interrupted run
 * continue from those points.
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
    /// Calls FUN_020A5FF0 with r1 = 1 and returns -1 in r0 when its result is negative, otherwise 1.
    /// </summary>
    public static void FUN_020A7E78(LibRecomp.RecompContext ctx)
    {
	    Recomp.NoteEntry(0x020A7E78);
		// The caller's return address without its Thumb bit is kept so the exit can recognise an
		// ordinary return.
		var __procEndBits = (uint)ctx.R14 & ~1u;
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x020A7E82)) goto L_020A7E82;
			if (Recomp.TakePendingResume(0x020A7E88)) goto L_020A7E88;
		}
		// === BLOCK at 0x020A7E78, 4 insns ===
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E60, 4, true) + CPUTiming.FetchCycles(0x020A7E80, 1, true);
		// PUSH {r4, lr}
		Recomp.NoteBlock(ctx, 0x020A7E78);
		if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7E78);
		{
		uint __addr = ctx.R13;
var __reglist_base = (__addr -= 8u);
Memory.Write32(__reglist_base, ctx.R4);
Memory.Write32(__reglist_base + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 2, true);
// r4 is stored at the new sp and lr at sp+4, which the pop at the end reads in the same order.
ctx.R13 = ctx.R13 - 8;
		}
		// MOVS r1, #0x1
		ctx.R1 = 1;
		// MOVS r4, #0x1
		{
		uint __mov_result = 1u;
		ctx.N = (int)__mov_result < 0;
		ctx.Z = __mov_result == 0;
		// MOVS updates only N and Z, and for the value 1 both end up false; C and V keep their
		// earlier values.
		ctx.R4 = __mov_result;
		}
		// BL FUN_020A5FF0
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5FF0, true);
		ctx.R14 = 0x020A7E83;
		Recomp.PushActiveCall(0x020A7E82);
		Funcs.FUN_020A5FF0(ctx);
		Recomp.PopActiveCall();
		// If an unwind is in progress and cannot resume here, the method returns at once.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7E82)) return;
		L_020A7E82:
		if (true)
		{
			// CMP r0, #0x0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E80, 2, true);
			{
			uint __cmp_lhs = ctx.R0;
			uint __cmp_rhs = 0u;
			uint __cmp_result = __cmp_lhs - __cmp_rhs;
			ctx.N = (int)__cmp_result < 0;
			// Comparing against zero always leaves V false, so the BGE below is taken exactly when
			// r0 has bit 31 clear, which leaves r4 at 1.
			ctx.V = ((int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0);
			}
			// BGE 0x020A7E88
			if (ctx.N == ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7E88, true);
				goto L_020A7E88;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E80, 1, true);
			// SUBS r4, r4, #0x2
			{
			uint __th_lhs = (uint)ctx.R4;
			uint __th_rhs = ((uint)(2u));
			// This step runs only for a negative r0; 1 - 2 wraps to 0xFFFFFFFF, so r4 becomes -1
			// with N set and C cleared.
			uint __th_result = __th_lhs - __th_rhs;
			ctx.N = (int)__th_result < 0;
			ctx.Z = __th_result == 0;
			ctx.C = __th_lhs >= __th_rhs;
			ctx.V = ((int)((__th_lhs ^ __th_rhs) & (__th_lhs ^ __th_result)) < 0);
			ctx.R4 = __th_result;
			}
		}
		L_020A7E88:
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
__sweep_target = Memory.Read32(__reglist_base + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 2, false);
ctx.R13 = ctx.R13 + 8;
Scheduler.Cycles += CPUTiming.JumpCycles(__sweep_target, (__sweep_target & 1) != 0);
// A popped target other than the entry return address either loops back to the tail label, raises
// JumpError if it lands inside this routine, or is followed through IndirectJump and TailJump.
if ((__sweep_target & ~(uint)1) != (__procEndBits))
{
	if ((__sweep_target & ~(uint)1) == 0x020A7E88)
	{
goto L_020A7E88;
	}
	if ((__sweep_target & ~(uint)1) >= 0x020A7E7A && (__sweep_target & ~(uint)1) <= 0x020A7E8B)
	{
		throw Recomp.JumpError("FUN_020A7E78", 0x020A7E8A, __sweep_target);
	}
	uint __sweep_lr = ctx.R14;
	Recomp.IndirectJump(ctx, __sweep_target);
	Recomp.TailJump(ctx, __sweep_lr, __procEndBits);
}
			}
			// The loop body runs once; it exists only so the exit dispatch can jump back to the
			// tail label.
			break;
		}
		}
		// The CPSR Thumb bit follows bit 0 of the return address.
		ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (((uint)__sweep_target & 1u) << 5), 0xFF);
    }
}
}
