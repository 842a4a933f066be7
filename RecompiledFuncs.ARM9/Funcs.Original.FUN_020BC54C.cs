/*
 * Acts as an empty routine that writes no general register and no memory. It charges one fetch,
 * services due scheduler events, adds the jump cost and returns to the address in R14.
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
            public static void FUN_020BC54C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020bc54cu);

                uint _fastR14Entry = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc540u, 1, true);
                Recomp.NoteBlock(ctx, 0x020bc54cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc54cu);
                }
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A return address that differs from the one captured on entry is dispatched
                // through IndirectJump and TailJump.
                if ((target & ~1u) != _fastR14Entry) { uint _rt = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, _rt, _fastR14Entry); }
                
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFFu); // BX: T := bit0
            }
        }
    }
}
