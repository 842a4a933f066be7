/*
 * Puts 0x27 in R0, with N and Z set from it, and branches to 0x020095ED, the entry address
 * FUN_020095EC notes with bit 0 marking Thumb. Because R14 is untouched, the target returns
 * directly to this method's caller. FUN_020095EC turns 0x27 into 0x2700 in R1.
 */
namespace RecompiledFuncs.ARM9;

using System;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;
using Scheduler = NTRModern.ARM9.Scheduler;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020095E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020095E0u);
            uint stackPortion_1 = ctx.R14 &~1u;
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095E0u), 3, true);
            Recomp.NoteBlock(ctx, 0x020095E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020095E0u);
            Scheduler.Cycles += Timing.ReadWordCycles((uint)(0x020095E8u));
            ctx.R3 = 0x020095ED;
            uint value = 0x27;
            ctx.N = ((int)(value)) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            uint dest = ctx.R3;
            // The target is outside this method's own range, 0x020095E2 to 0x020095EB, so unless
            // it equals the return address it is passed to Recomp.IndirectJump and then
            // Recomp.TailJump.
            Scheduler.Cycles += Timing.JumpCycles(dest, (dest & 1) != 0);
            if ((dest &~1u) != stackPortion_1) {
                if ((dest &~1u) - 0x020095E2u < 0xAu) throw Recomp.JumpError("FUN_020095E0", 0x020095E4u, dest);
                uint stackPortion_2 = ctx.R14;
                Recomp.IndirectJump(ctx, dest);
                Recomp.TailJump(ctx, stackPortion_2, stackPortion_1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
