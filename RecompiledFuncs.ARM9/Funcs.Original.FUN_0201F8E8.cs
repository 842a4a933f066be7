/*
 * Writes zero to the word R0 points to and returns through LR, leaving R1 = 0 with N clear and Z
 * set.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F8E8(RecompContext ctx) {
            Recomp.NoteEntry(0x0201f8e8);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201f8e0, 3, true);
            Recomp.NoteBlock(ctx, 0x0201f8e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201f8e8);
            uint result0 = 0x0u; ctx.N = (result0 >> 31) != 0u; ctx.Z = result0 == 0u;
            ctx.R1 = result0;
            Memory.Write32(ctx.R0, ctx.R1);
            uint addr1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr1, (addr1 & 1u) != 0);
            // If LR differs from ret and falls in 0x0201f8ea..0x0201f8ed, it points inside this
            // short body and throws JumpError. Any other differing address goes through
            // IndirectJump.
            if ((addr1 & ~1u) != ret) {
                if ((addr1 & ~1u) - 0x0201f8eau <= 3u) throw Recomp.JumpError(nameof(FUN_0201F8E8), 0x0201f8ec, addr1);
                uint saved = ctx.R14; Recomp.IndirectJump(ctx, addr1); Recomp.TailJump(ctx, saved, ret);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
