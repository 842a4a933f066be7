/*
 * Sets bit 7 (mask 0x80) of the halfword at 0x4000004 with a read-modify-write, then returns
 * through the link register. It undoes what FUN_02002E98 clears.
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
        public static void FUN_02002EA8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002EA8);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002EA0, 6, true);
            Recomp.NoteBlock(ctx, 0x2002EA8);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002EA8); }
            Cycles += ReadWordCycles(0x2002EB4);
            ctx.R2 = 0x4000004;
            ctx.R0 = 0x80;
            ctx.R1 = Halfword(ctx.R2);
            // N and Z come from the OR result. The value is 32-bit here, but only its low 16 bits
            // reach memory through Write16.
            ctx.N = (int)(ctx.R0 | ctx.R1) < 0;
            ctx.Z = (ctx.R0 | ctx.R1) == 0;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // This is true only for targets from 0x2002EAA through 0x2002EB7, inside this
                    // function. An earlier address wraps to a large unsigned value and is not
                    // caught.
                    if (((tmp & ~1U) - 0x2002EAA) < 0xE)
                    {
                        throw Recomp.JumpError("FUN_02002EA8", 0x2002EB2, tmp);
                    }
                    var ret_lr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, ret_lr2, ret_lr);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
