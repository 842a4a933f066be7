/*
 * Sets to 1 the word at offset 16 of one 48-byte record in an array whose base pointer is read
 * from a fixed address. The record number is the word at offset 0x6C of the block FUN_02079248
 * uses. Nothing is pushed, and it returns through R14.
 */
namespace RecompiledFuncs.ARM9;

using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from 02079280 to 0207929c. Calling conventions: inputs = [], return value = none, callee-saved = none.
        /// </summary>
        public static void FUN_02079280(RecompContext ctx)
        {
            Recomp.NoteEntry(34050688);
            uint _initialReturnAddress = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(34050688, 10, true);
            Recomp.NoteBlock(ctx, 34050688);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050688);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050708);
            ctx.R0 = 35250688;
            ctx.R3 = 1;
            // R2 is the array base loaded from memory, not the fixed address itself.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050712);
            ctx.R0 = 35276784;
            ctx.R1 = Loads.Word(ctx.R0 + 108);
            // Record address = base + index * 48, wrapping modulo 2^32; index 3 with base P gives
            // P + 144, and the store then goes to P + 160.
            ctx.R0 = 48;
            { uint r_mul = (uint)ctx.R1 * (uint)ctx.R0; ctx.R0 = r_mul; }
            { uint r_add_other = (uint)ctx.R2; uint r_add_op1 = (uint)ctx.R0; uint r_add_result = r_add_other + r_add_op1;
            ctx.N = (int)r_add_result < 0;
            ctx.Z = r_add_result == 0;
            ctx.C = (uint)r_add_result < r_add_other;
            ctx.V = (int)(((r_add_other ^ r_add_result) & (r_add_op1 ^ r_add_result))) < 0;
            ctx.R0 = (uint)r_add_result; }
            Memory.Write32(ctx.R0 + 16, ctx.R3);
            // A return target other than the entry one throws JumpError inside this function's
            // range; any other goes through IndirectJump and TailJump.
            uint r_return_2 = ctx.R14;
            { uint r_pc = r_return_2; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg >= 34050690 && r_pc_arg < 34050716) throw Recomp.JumpError("FUN_02079280", 34050706, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } }
            // The CPSR Thumb bit follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
            return;
        }
    }
}
