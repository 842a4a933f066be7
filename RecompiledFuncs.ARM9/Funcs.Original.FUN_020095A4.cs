/*
 * Stores R0 as a 32-bit word at 0x2115cf8 + 0x24, that is at 0x2115D1C, and leaves R1 holding the
 * base address. It then returns to the caller with the Thumb bit taken from R14.
 */
namespace RecompiledFuncs.ARM9;

using System;
using Recomp = LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020095A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020095A4u);
            uint stackPortion_1 = ctx.R14 &~1u;
            Scheduler.Cycles += Timing.FetchCycles((uint)(0x020095A0u), 3, true);
            Recomp.NoteBlock(ctx, 0x020095A4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020095A4u);
            // Charges the read of the literal word that supplies the base address loaded into R1.
            Scheduler.Cycles += Timing.ReadWordCycles((uint)(0x020095ACu));
            ctx.R1 = 0x2115cf8;
            Memory.Write32(ctx.R1 + 0x24, ctx.R0);
            uint dest = ctx.R14;
            Scheduler.Cycles += Timing.JumpCycles(dest, (dest & 1) != 0);
            if ((dest &~1u) != stackPortion_1) {
                // Unsigned subtraction turns this into one range test: targets inside this
                // method's own body, 0x020095A6 to 0x020095AF, have no label and throw.
                if ((dest &~1u) - 0x020095A6u < 0xAu) throw Recomp.JumpError("FUN_020095A4", 0x020095A8u, dest);
                uint stackPortion_2 = ctx.R14;
                Recomp.IndirectJump(ctx, dest);
                Recomp.TailJump(ctx, stackPortion_2, stackPortion_1);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
