using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
public static partial class Original
{
    /// <summary>
    /// Writes 0x01000001 and 0 to the two words at r0.
    /// </summary>
    /// <remarks>
    /// int * __fastcall FUN_020a7ea0(int *param_1)
    /// 
    /// {
    ///   *param_1 = 0x1000001;
    ///   param_1[1] = 0;
    ///   return param_1;
    /// }
    /// </remarks>
    public static void FUN_020A7EA0(LibRecomp.RecompContext ctx)
    {
	    Recomp.NoteEntry(0x020A7EA0);
		// No call is made and r14 is not changed, so BX lr targets exactly this address and the
		// method falls through.
		var __procEndBits = (uint)ctx.R14 & ~1u;
		// === BLOCK at 0x020A7EA0, 5 insns ===
		Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7EA0, 5, true);
		Recomp.NoteBlock(ctx, 0x020A7EA0);
		if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A7EA0);
		// LDR r1, =0x1000001
		Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7EAC);
		// 16777217 is 0x01000001, the literal the LDR loads.
		ctx.R1 = 16777217u;
		// STR r1, [r0, #0x0]
		Memory.Write32(ctx.R0, ctx.R1);
		// MOVS r1, #0x0
		{
		uint __mov_result = 0u;
		ctx.N = (int)__mov_result < 0;
		ctx.Z = __mov_result == 0;
		ctx.R1 = __mov_result;
		}
		// STR r1, [r0, #0x4]
		Memory.Write32(ctx.R0 + 4u, ctx.R1);
		// BX lr
		uint __sweep_target = ctx.R14;
		Scheduler.Cycles += CPUTiming.JumpCycles(__sweep_target, (__sweep_target & 1) != 0);
		if ((__sweep_target & ~(uint)1) != (__procEndBits))
		{
			if ((__sweep_target & ~(uint)1) >= 0x020A7EA2 && (__sweep_target & ~(uint)1) <= 0x020A7EAF)
			{
				throw Recomp.JumpError("FUN_020A7EA0", 0x020A7EA8, __sweep_target);
			}
			uint __sweep_lr = ctx.R14;
			Recomp.IndirectJump(ctx, __sweep_target);
			Recomp.TailJump(ctx, __sweep_lr, __procEndBits);
		}
		// The CPSR Thumb bit follows bit 0 of the caller's return address.
		ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
    }
}
}
