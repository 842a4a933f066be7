/*
 * Tests one bit of the 32-bit flag word at R0 + 0x1D30 and returns 1 in R0 if the bit is set and 0
 * if it is clear, with R1 choosing the bit. For example, a word of 0b1010 with R1 = 1 masks to 2,
 * which is nonzero, so R0 stays 1. N and Z describe the masked value and C takes the shift's carry
 * out.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02031D08(RecompContext ctx) {
            NoteEntry(0x02031D08);
            uint sentinelLr_30 = ctx.R14 & ~1u;
            Scheduler.Cycles += 1L + FetchCycles(0x02031D00, 6, false);
            NoteBlock(ctx, 0x02031D08);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02031D08);
            ctx.R0 = ctx.R0 + 4096u;
            ctx.R2 = Word(ctx.R0 + 0xd30u);
            ctx.R0 = 1u;
            {
                var val = ctx.R2 & LSL(ctx.R0, ctx.R1 & 0xffu);
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
            }

            ctx.C = LSLCarry(ctx.R0, ctx.R1 & 0xffu, ctx.C);
            // R0 already holds 1 from building the mask, so only the clear case needs a write.
            if (ctx.Z)
                ctx.R0 = 0u;
            {
                var tmp_df = ctx.R14;
                Scheduler.Cycles += JumpCycles(tmp_df, (tmp_df & 1u) != 0);
                if ((tmp_df & ~1u) != sentinelLr_30) {
                    if ((tmp_df & ~1u) - 0x2031d0a < 0x16)
                        throw JumpError("FUN_02031D08", 0x2031d1c, tmp_df);
                    {
                        var saved_df = ctx.R14;
                        IndirectJump(ctx, tmp_df);
                        TailJump(ctx, saved_df, sentinelLr_30);
                    }
                }

                // Bit 5 of the CPSR, the Thumb bit, follows bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
