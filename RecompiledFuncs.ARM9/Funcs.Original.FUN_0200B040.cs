/*
 * Stores 0x0200b075 at 0x021166ac + 8 and 0 at 0x021166ac + 12; the first value is FUN_0200B074's
 * entry with the Thumb bit set. It then loads R0 = 0x021166b4 and R1 = 0x3E8 and branches to
 * 0x020090c1 without pushing anything, leaving R14 as the caller set it.
 */
using LibRecomp;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B040(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B040u);
            uint lr_0 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b040, 10, true);
            Recomp.NoteBlock(ctx, 0x0200b040);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b040);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b054);
            // Literal loads are charged through ReadWordCycles before each constant lands in its
            // register.
            ctx.R1 = 0x0200b075u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b058);
            ctx.R0 = 0x021166acu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b05c);
            ctx.R3 = 0x020090c1u;
            Memory.Write32(ctx.R0 + 0x8u, ctx.R1);
            ctx.R1 = 0x0u;
            Memory.Write32(ctx.R0 + 0xCu, ctx.R1);
            // 0xFA << 2 = 0x3E8 goes into R1. Bit 30 of 0xFA is clear, so C ends false.
            ctx.R1 = 0xFAu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b060);
            ctx.R0 = 0x021166b4u;
            uint val_4 = ctx.R1 << 0x2;
            ctx.N = ((int)(val_4) < 0) ? true : false;
            ctx.Z = (val_4 == 0) ? true : false;
            ctx.C = ((ctx.R1 & 0x40000000u) != 0) ? true : false;
            ctx.R1 = val_4;
            uint dest_4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_4, ((dest_4 & 1u) != 0));
            // A target inside 0x0200b042 to 0x0200b063 raises JumpError. Otherwise IndirectJump
            // runs the target, and TailJump gets the unchanged R14 and the entry return address.
            if ((dest_4 & ~1u) != lr_0)
            {
                if ((dest_4 & ~1u) - (0x0200b042u) is >= 0x0u and < 0x22u)
                {
                    throw Recomp.JumpError("FUN_0200B040", 0x0200b052u, dest_4);
                }
                uint returnAddr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_4);
                Recomp.TailJump(ctx, returnAddr_2, lr_0);
            }
            // The Thumb bit is taken from bit 0 of R14 as it stands here.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
