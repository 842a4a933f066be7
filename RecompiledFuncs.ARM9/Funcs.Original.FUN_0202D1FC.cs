/*
 * Forwards the call unchanged to 0x0200C699 by loading that address into R3 and branching to it.
 * R0–R2 and R14 pass through, so the target uses the caller's arguments and returns to the caller.
 * The odd address selects Thumb state for the target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x0202D1FC, size 0x8
        public static void FUN_0202D1FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D1FC);
            uint tailTarget_0x0202D1FC = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D1E0, 2, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D1FC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D1FC); }
            // The literal load is charged as a separate word read from the pool just after the
            // code.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D200);
            // 0x0202D1FC: ldr r3                          , =0x0200C699
            ctx.R3 = 33605273u;
            // 0x0202D1FE: bx r3
            {
                uint _tc0 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                if ((_tc0 & ~1u) != tailTarget_0x0202D1FC)
                {
                    // Only 0x0202D1FE to 0x0202D203 count as landing inside this body, and those
                    // throw. The fixed target lies outside that range and goes through the
                    // indirect-jump path.
                    if ((_tc0 & ~1u) - 0x0202D1FEu < 0x6u)
                        throw Recomp.JumpError("FUN_0202D1FC", 0x0202D1FE, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D1FC);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return;
            // 0x0202D200: .word 0x0200C699
        }
    }
}
