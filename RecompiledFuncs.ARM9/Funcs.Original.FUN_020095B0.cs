/*
 * Waits until the 32-bit word at 0x2115cfc differs from 1, then returns that word in R0. Each pass
 * of the loop charges fetch cycles and lets the scheduler run due events before it loads the word
 * again through Loads.Word. R12 keeps the word's address across passes. N, Z, C and V are left as
 * the comparison with 1 sets them.
 */
namespace RecompiledFuncs.ARM9;

using System;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020095B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020095B0u);
            uint stackPortion_1 = ctx.R14 &~1u;
            // A resume at 0x020095B4 enters the loop directly and skips loading R12, so R12 must
            // already hold the address at that point.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020095B4u)) {
                Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095A0u), 1, false);
                Recomp.NoteBlock(ctx, 0x020095B0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020095B0u);
                Scheduler.Cycles += Timing.ReadWordCycles((uint)(0x020095C4u));
                ctx.R12 = 0x2115cfc;
            }
            for (;;) {
                Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095A0u), 3, false);
                Recomp.NoteBlock(ctx, 0x020095B4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020095B4u);
                ctx.R0 = Loads.Word(ctx.R12);
                uint lhs = ctx.R0;
                uint rhs = 1u;
                uint sub_result = lhs - rhs;
                ctx.N = ((int)(sub_result)) < 0;
                ctx.Z = sub_result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ sub_result)) < 0;
                // Z set means the word equals 1, so the loop polls again; any other value,
                // including 0, ends the wait.
                if (ctx.Z) {
                    Scheduler.Cycles += Timing.JumpCycles((uint)(0x020095B4u), false);
                } else {
                    Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095C0u), 1, false);
                    uint dest = ctx.R14;
                    Scheduler.Cycles += Timing.JumpCycles(dest, (dest & 1) != 0);
                    if ((dest &~1u) != stackPortion_1) {
                        // A return to the loop address itself re-enters the polling loop instead
                        // of leaving the method.
                        if ((dest &~1u) == 0x020095B4u) continue;
                        if ((dest &~1u) - 0x020095B2u < 0x16u) throw Recomp.JumpError("FUN_020095B0", 0x020095C0u, dest);
                        uint stackPortion_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, dest);
                        Recomp.TailJump(ctx, stackPortion_2, stackPortion_1);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
