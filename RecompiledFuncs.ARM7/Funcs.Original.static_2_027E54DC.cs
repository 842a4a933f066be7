/*
 * Sets R7 to 1 and hands control to FUN_027E56B8, charging 8 cycles and servicing due scheduler
 * events first, then tail-jumping to the link value saved on entry.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
    public static partial class Funcs
    {
        public static partial class Original
        {

            // Address: 0x27E54DC
            public static void static_2_027E54DC(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(41833692u);
                // Bit 0 of R14 is cleared on entry, before any callee can change R14.
                uint _returnMask = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 41833692u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41833692u);
                }

                ctx.R7 = 1u;
                Scheduler.Cycles += 22L;
                uint task75 = ctx.R14;
                FUN_027E56B8(ctx);
                Recomp.TailJump(ctx, task75, _returnMask);
            }

        }

    }
