/*
 * Sets bit 11 of the halfword at 0x4000004 with a read-modify-write, then returns through the link
 * register. The mask 0x800 is not loaded as a constant; it is derived by shifting the address
 * itself.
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
        public static void FUN_02002EF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002EF4);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002EE0, 6, true);
            Recomp.NoteBlock(ctx, 0x2002EF4);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002EF4); }
            Cycles += ReadWordCycles(0x2002F00);
            ctx.R2 = 0x4000004;
            ctx.R1 = Halfword(ctx.R2);
            // The shift by 15 leaves the last bit shifted out in C, which is bit 14 of 0x4000004.
            // That bit is 0, so C becomes false.
            ctx.C = (ctx.R2 & 0x4000) != 0;
            // 0x4000004 >> 15 = 0x800, because the low bit pattern 0x4 is shifted away. This gives
            // the mask for bit 11.
            ctx.R0 = ctx.R2 >> 15;
            ctx.N = (int)(ctx.R0 | ctx.R1) < 0;
            ctx.Z = (ctx.R0 | ctx.R1) == 0;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // Only targets from 0x2002EF6 through 0x2002F03, inside this function, are
                    // treated as errors.
                    if (((tmp & ~1U) - 0x2002EF6) < 0xE)
                    {
                        throw Recomp.JumpError("FUN_02002EF4", 0x2002EFE, tmp);
                    }
                    var ret_lr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, ret_lr2, ret_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
