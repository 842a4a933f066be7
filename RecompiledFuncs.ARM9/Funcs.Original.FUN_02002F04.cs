/*
 * Returns in R0 the halfword found 4 bytes past the address passed in R0. It leaves the other
 * registers and the flags unchanged.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.Shifter;
using RecompiledFuncs.ARM9;
using RecompiledFuncs;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02002F04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002F04);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002F00, 2, true);
            Recomp.NoteBlock(ctx, 0x2002F04);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002F04); }
            // R0 is both the base address going in and the result coming out, so the caller's
            // pointer is lost.
            ctx.R0 = Halfword(ctx.R0 + 4);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // The range here is only 0x2002F06 through 0x2002F07, the two bytes following
                    // the entry instruction.
                    if (((tmp & ~1U) - 0x2002F06) < 0x2)
                    {
                        throw Recomp.JumpError("FUN_02002F04", 0x2002F06, tmp);
                    }
                    var ret_lr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, ret_lr2, ret_lr);
                }
                // The Thumb bit is restored from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
