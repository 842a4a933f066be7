/*
 * Restores R3 to R11 and R14 from ten words at SP, raises SP by 40, and returns through the
 * restored R14. It pushes nothing itself, so it must be entered with those ten words already on
 * the stack in ascending register order.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_1_037FE518(RecompContext ctx)
        {
            Recomp.NoteEntry(58713368u);
            uint lr_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 58713368u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 58713368u);
            }
            uint sp_0 = ctx.R13;
            uint loadSaveAddr_0 = sp_0;
            // Example: with SP = S, R3 comes from S and R14 from S + 36, and SP ends at S + 40.
            ctx.R3 = Memory.Read32(loadSaveAddr_0);
            ctx.R4 = Memory.Read32(loadSaveAddr_0 + 4u);
            ctx.R5 = Memory.Read32(loadSaveAddr_0 + 8u);
            ctx.R6 = Memory.Read32(loadSaveAddr_0 + 12u);
            ctx.R7 = Memory.Read32(loadSaveAddr_0 + 16u);
            ctx.R8 = Memory.Read32(loadSaveAddr_0 + 20u);
            ctx.R9 = Memory.Read32(loadSaveAddr_0 + 24u);
            ctx.R10 = Memory.Read32(loadSaveAddr_0 + 28u);
            ctx.R11 = Memory.Read32(loadSaveAddr_0 + 32u);
            ctx.R14 = Memory.Read32(loadSaveAddr_0 + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadSaveAddr_0, 10);
            ctx.R13 = sp_0 + 40u;
            // A target from 58713370 to 58713375 raises JumpError. Any other target that differs
            // from the entry R14 goes through IndirectJump and then TailJump.
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != lr_ret)
            {
                if ((target & ~1u) - 58713370u <= 5u)
                {
                    throw Recomp.JumpError("static_1_037FE518", 58713372u, target);
                }
                uint tailLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tailLr, lr_ret);
            }
            // Bit 0 of the restored R14 sets the Thumb bit, CPSR bit 5, for the return.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
