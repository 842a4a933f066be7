/*
 * Emulates a short Thumb routine on the register and flag state in ctx, adding each instruction's
 * cost to Scheduler.Cycles as it runs. r4 and lr are saved on the emulated stack, r4 holds the
 * result across the call to FUN_020A5FA0, and the closing pop restores r4 and loads the return
 * address that decides where control goes next. The labels after the call and at the shared tail
 * let a pending resume re-enter partway through instead of starting over.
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
    /// Calls FUN_020A5FA0 with r1 = -1 and returns -1 in r0 when its result is negative, otherwise 1.
    /// </summary>
    public static void FUN_020A7E60(LibRecomp.RecompContext ctx)
    {
	    Recomp.NoteEntry(0x020A7E60);
		// This is the caller's return address with the Thumb bit cleared; the final pop compares
		// against it to tell a plain return from any other jump.
		var __procEndBits = (uint)ctx.R14 & ~1u;
		if (Recomp.HasPendingResume)
		{
			if (Recomp.TakePendingResume(0x020A7E6C)) goto L_020A7E6C;
			if (Recomp.TakePendingResume(0x020A7E72)) goto L_020A7E72;
		}
		// === BLOCK at 0x020A7E60, 5 insns ===
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E60, 6, true);
		// PUSH {r4, lr}
		Recomp.NoteBlock(ctx, 0x020A7E60);
		if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7E60);
		{
		uint __addr = ctx.R13;
var __reglist_base = (__addr -= 8u);
Memory.Write32(__reglist_base, ctx.R4);
Memory.Write32(__reglist_base + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(__reglist_base, 2, true);
// sp moves only after both words are written, so r4 sits at sp and lr at sp+4, which is the layout
// the final pop reads back.
ctx.R13 = ctx.R13 - 8;
		}
		// MOVS r4, #0x0
		ctx.R4 = 0;
		// MVNS r4, r4
		ctx.R4 = ~ctx.R4;
		// ADDS r1, r4, #0x0
		{
		uint __th_lhs = ctx.R4;
		uint __th_rhs = ((uint)(0u));
		uint __th_result = __th_lhs + __th_rhs;
		ctx.N = (int)__th_result < 0;
		ctx.Z = __th_result == 0;
		ctx.C = __th_result < __th_lhs;
		ctx.V = ((int)((__th_lhs ^ __th_result) & (__th_rhs ^ __th_result)) < 0);
		ctx.R1 = __th_result;
		}
		// BL FUN_020A5FA0
		Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5FA0, true);
		// Bit 0 of the link value marks a Thumb return; the address is the CMP right after the
		// call.
		ctx.R14 = 0x020A7E6D;
		Recomp.PushActiveCall(0x020A7E6C);
		Funcs.FUN_020A5FA0(ctx);
		Recomp.PopActiveCall();
		// When unwinding and this return point cannot resume, control leaves at once without
		// running the rest.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7E6C)) return;
		L_020A7E6C:
		if (true)
		{
			// CMP r0, #0x0
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E60, 2, true);
			{
			uint __cmp_lhs = ctx.R0;
			uint __cmp_rhs = 0u;
			uint __cmp_result = __cmp_lhs - __cmp_rhs;
			ctx.N = (int)__cmp_result < 0;
			// With a zero operand V is always false, so the BLT below is taken exactly when r0 has
			// bit 31 set; for r0 = 0xFFFFFFFE, N = 1 and V = 0, so r4 keeps -1.
			ctx.V = ((int)((__cmp_lhs ^ __cmp_rhs) & (__cmp_lhs ^ __cmp_result)) < 0);
			}
			// BLT 0x020A7E72
			if (ctx.N != ctx.V)
			{
				Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7E72, true);
				goto L_020A7E72;
			}
			Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7E60, 1, true);
			// MOVS r4, #0x1
			ctx.R4 = 1;
		}
		L_020A7E72:
		uint __sweep_target;
		if (true)
		{
		while (true)
		{
			// ADDS r0, r4, #0x0
			Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A7E60, 2, true);
			{
			uint __th_lhs = ctx.R4;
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
// A target equal to the shared tail loops back into it, any other target inside this routine's own
// bytes raises JumpError, and the rest go through IndirectJump and then TailJump.
if ((__sweep_target & ~(uint)1) != (__procEndBits))
{
	if ((__sweep_target & ~(uint)1) == 0x020A7E72)
	{
goto L_020A7E72;
	}
	if ((__sweep_target & ~(uint)1) >= 0x020A7E62 && (__sweep_target & ~(uint)1) <= 0x020A7E75)
	{
		throw Recomp.JumpError("FUN_020A7E60", 0x020A7E74, __sweep_target);
	}
	uint __sweep_lr = ctx.R14;
	Recomp.IndirectJump(ctx, __sweep_target);
	Recomp.TailJump(ctx, __sweep_lr, __procEndBits);
}
			}
			break;
		}
		}
		// CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
		ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (((uint)__sweep_target & 1u) << 5), 0xFF);
    }
}
}
