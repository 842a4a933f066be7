/*
 * Only returns to LR, with the same cycle charge, event check and return-target handling as the
 * other routines.
 */
using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E2CAC(RecompContext ctx)
            {
                Recomp.NoteEntry(41823404u);
                // The entry LR is kept without bit 0 for comparison with the target below.
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 41823404u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823404u);
                uint r14_334 = ctx.R14; // ADDR:027E2CAC
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_334, (r14_334 & 1u) != 0u);
                // A target other than the entry LR still becomes an indirect jump. Only the two
                // bytes just past the entry count as inside this routine and throw JumpError.
                if ((r14_334 & 0xFFFFFFFEu) != r14_sv)
                {
                    if ((r14_334 & 0xFFFFFFFEu) >= 41823406u && (r14_334 & 0xFFFFFFFEu) <= 41823407u) throw Recomp.JumpError("FUN_027E2CAC", 41823404u, r14_334);
                    uint retAddr_339 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_334);
                    Recomp.TailJump(ctx, retAddr_339, r14_sv);
                }
                // The Thumb bit follows bit 0 of LR.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF); // ADDR:027E2CAC
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
