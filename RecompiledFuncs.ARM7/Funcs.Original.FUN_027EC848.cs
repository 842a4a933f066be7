/*
 * Writes the low 16 bits of R1 at offset 10 of the 28-byte record indexed by R0, in the table
 * whose pointer sits at base+796. There is no stack frame and no call, so it returns directly
 * through R14.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC848(RecompContext ctx)
        {
            Recomp.NoteEntry(41863240);
            uint _LR_ = ctx.R14 & ~1u;
            Scheduler.Cycles += 48L;
            Recomp.NoteBlock(ctx, 41863240);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41863240);
            ctx.R3 = Loads.Word(41863268);
            ctx.R2 = 28u;
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R3 = Loads.Word(ctx.R3 + 796u);
            {
                // Record address = R0 * 28 + table pointer. Index 2 writes at table+66, since 56 +
                // 10 = 66.
                Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R2);
                uint _MRES_ = (uint)((int)ctx.R0 * (int)ctx.R2 + (int)ctx.R3);
                ctx.R2 = _MRES_;
            }
            Memory.Write16(ctx.R2 + 10u, (ushort)ctx.R1);
            uint _dest_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_dest_, (_dest_ & 1u) == 1u);
            // A return address other than the entry LR that falls 2 to 27 past the entry value
            // throws JumpError. Any other address goes through IndirectJump and TailJump.
            if ((_dest_ & ~1u) != _LR_)
            {
                if (((_dest_ & ~1u) - 41863242u) < 26u) throw Recomp.JumpError("FUN_027EC848", 41863264u, _dest_);
                uint _tr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _dest_);
                Recomp.TailJump(ctx, _tr_, _LR_);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
