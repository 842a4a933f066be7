/*
 * Replaces bit R0 of the halfword at base+1330 with R1 shifted left by R0, using R12 = base+1328
 * as the block address. It then compares the updated halfword against base+1334. If any bit set at
 * +1330 is clear at +1334, it writes 8 to the halfword address held at one fixed location,
 * otherwise to the address held at another.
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
        public static void FUN_027EC868(RecompContext ctx)
        {
            Recomp.NoteEntry(41863272);
            uint _LR_ = ctx.R14 & ~1u;
            Scheduler.Cycles += 104L;
            Recomp.NoteBlock(ctx, 41863272);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41863272);
            ctx.R3 = Loads.Word(41863348);
            ctx.R2 = 1u;
            ctx.R3 = Loads.Word(ctx.R3);
            {
                // Builds ~(1 << index) so that only the target bit is cleared before the new value
                // is ORed in.
                uint _v_ = Shifter.LSL(ctx.R2, (uint)(ctx.R0 & 0xFF));
                ctx.R2 = _v_;
            }
            {
                uint _v_ = (uint)(~ctx.R2);
                ctx.R2 = _v_;
            }
            ctx.R12 = ctx.R3 + 1328u;
            ctx.R3 = Loads.Halfword(ctx.R12 + 2u);
            ctx.R2 = ctx.R3 & ctx.R2;
            {
                // R1 is shifted without masking, so with index 3 a value of 1 sets bit 3, and a
                // value of 3 sets bits 3 and 4.
                uint _v_ = Shifter.LSL(ctx.R1, (uint)(ctx.R0 & 0xFF));
                ctx.R0 = _v_;
            }
            ctx.R0 = ctx.R2 | ctx.R0;
            Memory.Write16(ctx.R12 + 2u, (ushort)ctx.R0);
            // Both halfwords are reread after the store. Z is set when (halfword at +1330 AND NOT
            // halfword at +1334) is 0. Example: 0x0008 against 0x0008 gives 0.
            ctx.R0 = Loads.Halfword(ctx.R12 + 6u);
            ctx.R1 = Loads.Halfword(ctx.R12 + 2u);
            {
                uint _v_ = (uint)(~ctx.R0);
                ctx.R0 = _v_;
            }
            {
                uint _MRES_ = ctx.R1 & ctx.R0;
                ctx.N = (int)_MRES_ < 0; ctx.Z = _MRES_ == 0u;
            }
            // Exactly one of the two fixed destination addresses receives the halfword 8, chosen
            // by Z, and R1 is set to 8 for either store.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(41863352);
            }
            ctx.R1 = 8u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(41863356);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
            }
            // Mismatched return addresses 2 to 75 past the entry value throw JumpError, and any
            // others are dispatched through IndirectJump and TailJump.
            uint _dest_ = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_dest_, (_dest_ & 1u) == 1u);
            if ((_dest_ & ~1u) != _LR_)
            {
                if (((_dest_ & ~1u) - 41863274u) < 74u) throw Recomp.JumpError("FUN_027EC868", 41863344u, _dest_);
                uint _tr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _dest_);
                Recomp.TailJump(ctx, _tr_, _LR_);
            }
            // The restored Thumb flag comes from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
