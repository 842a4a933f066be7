/*
 * Sets R0 to 0 and tail-calls FUN_027E56D0, passing the current R14 and the caller's return target
 * to TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Entry 027E5220. Function ends at 027E5228. Original name: FUN_027E5220.
            public static void FUN_027E5220(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E5220u);
                uint returnTarget = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 0x027E5220u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E5220u);
                // Both of FUN_027E5158's endings after FUN_037FE598 arrive here, so in either case
                // FUN_027E56D0 receives 0 in R0.
                ctx.R0 = 0u;
                Scheduler.Cycles += 22;
                uint R14_27 = ctx.R14;
                Funcs.FUN_027E56D0(ctx);
                Recomp.TailJump(ctx, R14_27, returnTarget);
            }
        }
    }
}
