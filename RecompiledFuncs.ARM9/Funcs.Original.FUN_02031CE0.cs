/*
 * Sets or clears one bit of the 32-bit flag word at R0 + 0x1D30, depending on whether R2 is zero,
 * and then returns through the link register. R1 picks the bit. For example, R1 = 3 with R2
 * nonzero ORs in 8, and R1 = 3 with R2 zero ANDs with ~8. The updated word is written back in both
 * cases.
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
        public static void FUN_02031CE0(RecompContext ctx) {
            NoteEntry(0x02031CE0);
            uint sentinelLr_29 = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02031CE0, 8, false) + FetchCycles(0x02031D00, 2, false);
            NoteBlock(ctx, 0x02031CE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02031CE0);
            // R0 moves 0x1000 ahead so that the 0xD30 offsets below reach base + 0x1D30.
            ctx.R0 = ctx.R0 + 4096u;
            {
                // A compare against zero leaves C set and V clear for any R2, so only Z decides
                // between setting and clearing.
                var val = ctx.R2;
                var other = 0u;
                var resv = val - other;
                ctx.N = (int)resv < 0;
                ctx.Z = resv == 0;
                ctx.C = val >= other;
                ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
            }

            if (!ctx.Z)
                ctx.R3 = Word(ctx.R0 + 0xd30u);
            ctx.R2 = 1u;
            if (!ctx.Z) {
                // Each path charges one extra cycle for its register-specified shift.
                Scheduler.Cycles++;
                ctx.R1 = ctx.R3 | LSL(ctx.R2, ctx.R1 & 0xffu);
            }

            if (ctx.Z) {
                Scheduler.Cycles++;
                ctx.R1 = ~LSL(ctx.R2, ctx.R1 & 0xffu);
            }

            if (ctx.Z)
                ctx.R2 = Word(ctx.R0 + 0xd30u);
            if (ctx.Z)
                ctx.R1 = ctx.R2 & ctx.R1;
            Memory.Write32(ctx.R0 + 0xd30u, ctx.R1);
            {
                var tmp_df = ctx.R14;
                Scheduler.Cycles += JumpCycles(tmp_df, (tmp_df & 1u) != 0);
                // If the return address matches the entry link, the routine returns normally. An
                // address inside this routine's own body throws, and any other address is followed
                // with an indirect jump.
                if ((tmp_df & ~1u) != sentinelLr_29) {
                    if ((tmp_df & ~1u) - 0x2031ce2 < 0x26)
                        throw JumpError("FUN_02031CE0", 0x2031d04, tmp_df);
                    {
                        var saved_e0 = ctx.R14;
                        IndirectJump(ctx, tmp_df);
                        TailJump(ctx, saved_e0, sentinelLr_29);
                    }
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
