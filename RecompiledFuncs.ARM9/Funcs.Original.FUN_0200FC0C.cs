/*
 * Stores R0 into the state word at 0x020FA460 that FUN_0200FBE4 advances, so the same stored value
 * always yields the same sequence of results. Example: storing 1 makes the next FUN_0200FBE4 call
 * return 16838. R0 is returned unchanged.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FC0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FC0C);
            var retTarget = ctx.R14 & ~(1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FC00, 3, true);
            Recomp.NoteBlock(ctx, 0x0200FC0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200FC0C); }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FC14);
            ctx.R1 = 0x020FA460u;
            Memory.Write32(ctx.R1, ctx.R0);
            uint tmpu0;
            tmpu0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpu0, (tmpu0 & 1u) != 0);
            if ((tmpu0 & ~1u) != retTarget)
            {
                // Return addresses from 0x0200FC0E to 0x0200FC17 raise a jump error; other
                // mismatches go through IndirectJump and TailJump.
                if ((tmpu0 & ~1u) - 0x0200FC0Eu < 0xa)
                    throw Recomp.JumpError(nameof(FUN_0200FC0C), 0x0200FC10, tmpu0);
                var tmpLR = ctx.R14;
                Recomp.IndirectJump(ctx, tmpu0);
                Recomp.TailJump(ctx, tmpLR, retTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | (ctx.R14 & 0x1u) << 5, 0xFF);
        }

    }
}
