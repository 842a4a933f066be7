/*
 * Runs a Thumb routine that sets R0 to 0 (N clear, Z set) and returns through R14, charging its
 * cycles to Scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A6324(RecompContext ctx)
        {
            // The argument is the entry address 0x020A6324 in decimal.
            Recomp.NoteEntry(34235172u);
            uint func_020A6324_return = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6320u, 2, true);
            Recomp.NoteBlock(ctx, 0x020A6324u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A6324u);
            uint r0_0 = 0u;
            ctx.N = (int)r0_0 < 0;
            ctx.Z = r0_0 == 0u;
            ctx.R0 = r0_0;
            uint n_8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(n_8, (n_8 & 1u) != 0);
            if ((n_8 & ~1u) != func_020A6324_return)
            {
                // Bit 0 is cleared, so only 0x020A6326 falls in this two-byte range and raises
                // JumpError. Other mismatched addresses go through IndirectJump and TailJump.
                if ((n_8 & ~1u) - 0x020A6326u < 2u)
                    throw Recomp.JumpError("FUN_020A6324", 0x020A6326u, n_8);
                uint tmp_0 = ctx.R14;
                Recomp.IndirectJump(ctx, n_8);
                Recomp.TailJump(ctx, tmp_0, func_020A6324_return);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
