/*
 * Clears bit 11 (mask 0x800) of the halfword at 0x4000004 with a read-modify-write, sets N and Z
 * from the result, and returns through the link register. FUN_02002EF4 sets the same bit.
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
        public static void FUN_02002EE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002EE0);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += FetchCycles(0x2002EE0, 6, true);
            Recomp.NoteBlock(ctx, 0x2002EE0);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002EE0); }
            Cycles += ReadWordCycles(0x2002EEC);
            ctx.R2 = 0x4000004;
            Cycles += ReadWordCycles(0x2002EF0);
            // 0xFFFFF7FF has only bit 11 clear, so the AND drops 0x800. The upper 16 bits of the
            // result are cut off by the 16-bit store. For example, a halfword of 0x0C08 becomes
            // 0x0408.
            ctx.R0 = 0xFFFFF7FF;
            ctx.R1 = Halfword(ctx.R2);
            // Because R0 has bit 31 set, N follows bit 31 of R1. R1 came from a halfword read, so
            // its bit 31 is zero unless Halfword returns more than 16 bits.
            ctx.N = (int)(ctx.R0 & ctx.R1) < 0;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            ctx.R0 = ctx.R0 & ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // The range is 0x2002EE2 through 0x2002EF3, which is this function's own code.
                    if (((tmp & ~1U) - 0x2002EE2) < 0x12)
                    {
                        throw Recomp.JumpError("FUN_02002EE0", 0x2002EEA, tmp);
                    }
                    var ret_lr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp);
                    Recomp.TailJump(ctx, ret_lr2, ret_lr);
                }
                // Sets CPSR bit 5 from bit 0 of R14 with write mask 0xFF.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
        }
    }
}
