/*
 * Sets the bit for the index in R0 in the pair of words at 0x2FFFFB0 and 0x2FFFFB4, reversing what
 * FUN_02002F08 clears. Indices 64 to 95 map to bits of the first word, and 96 to 127 map to bits
 * of the second. In both words, bit 31 stands for the lowest index.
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
        public static void FUN_02002F60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2002F60);
            var ret_lr = ctx.R14 & ~1U;
            Cycles += 1U + FetchCycles(0x2002F60, 8, false) + FetchCycles(0x2002F80, 3, false);
            Recomp.NoteBlock(ctx, 0x2002F60);
            if (Cycles >= NextEvent) { Recomp.HandleEvents(ctx, 0x2002F60); }
            Cycles += ReadWordCycles(0x2002F8C);
            ctx.R3 = 0x2FFFFB0;
            // Compares R0 with 96. Only the N flag chooses between the two words below.
            ctx.N = (int)(ctx.R0 - 96) < 0;
            ctx.Z = (ctx.R0 - 96) == 0;
            ctx.C = ctx.R0 >= 96;
            ctx.V = (int)((ctx.R0 ^ 96) & (ctx.R0 ^ (ctx.R0 - 96))) < 0;
            // If R0 is 96 or more (signed result not negative), the second word is used and 96 is
            // subtracted. Otherwise the first word is used and 64 is subtracted. For example, R0 =
            // 0x4B (75) gives 11 in the first word, and R0 = 100 gives 4 in the second.
            if (!ctx.N)
            {
                ctx.R3 = ctx.R3 + 4;
            }
            if (!ctx.N)
            {
                ctx.R0 = ctx.R0 - 96;
            }
            if (ctx.N)
            {
                ctx.R0 = ctx.R0 - 64;
            }
            ctx.R1 = 0x80000000;
            // The mask is 0x80000000 shifted right by the position. Position 11 gives 0x00100000
            // and position 4 gives 0x08000000.
            ctx.R1 = LSR(ctx.R1, ctx.R0 & 255);
            ctx.R2 = Word(ctx.R3);
            // OR-ing the mask sets the bit and leaves the other bits of the word as they are.
            ctx.R2 = ctx.R2 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R2);
            {
                var tmp = ctx.R14;
                Cycles += JumpCycles(tmp, (tmp & 1) != 0);
                if ((tmp & ~1U) != ret_lr)
                {
                    // Targets from 0x2002F62 through 0x2002F8F lie inside this function and raise
                    // an error.
                    if (((tmp & ~1U) - 0x2002F62) < 0x2E)
                    {
                        throw Recomp.JumpError("FUN_02002F60", 0x2002F88, tmp);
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
