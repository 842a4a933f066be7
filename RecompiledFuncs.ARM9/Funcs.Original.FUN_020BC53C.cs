/*
 * Stores one constant word at the address held in R0 and returns through R14. Before the store it
 * charges the fetch and literal-load cycles to the scheduler and lets any due events run.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020BC53C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020bc53cu);

                // The caller's link address, without the Thumb bit, is kept so the return can
                // compare against it.
                uint _fastR14Entry = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc520u, 2, true) + CPUTiming.FetchCycles(0x020bc540u, 1, true);
                Recomp.NoteBlock(ctx, 0x020bc53cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc53cu);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc544u);    // literal load
                ctx.R1 = 0x0210c8acu;    // literal at 0x020bc544
                Memory.Write32(ctx.R0, ctx.R1);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A return target other than the entry link address goes through IndirectJump and
                // then TailJump. A target inside this routine's own bytes, 0x020bc53e to
                // 0x020bc547, has no label to enter, so it throws JumpError instead.
                if ((target & ~1u) != _fastR14Entry) { if (((target & ~1u) - 0x020bc53eu) < 10u) { throw Recomp.JumpError("FUN_020BC53C", 0x020bc540u, target); } uint _rt = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _rt, _fastR14Entry); }
                
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); // BX: T := bit0
            }
        }
    }
}
