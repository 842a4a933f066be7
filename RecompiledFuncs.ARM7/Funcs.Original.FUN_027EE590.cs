/*
 * Sets the 16-bit state halfword 1028 bytes into the structure behind a fixed literal pointer to
 * 131. It then jumps with R0=2 and R1=5 to an address loaded from another literal, leaving R14
 * unchanged so that control can return to this function's caller.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027EE590(RecompContext ctx)
            {
                Recomp.NoteEntry(41870736U);
                var returnAddress = ctx.R14 & 4294967294U;
                Scheduler.Cycles += 56;
                Recomp.NoteBlock(ctx, 41870736U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41870736U);
                }
                ctx.R0 = Loads.Word(41870772U);
                ctx.R12 = Loads.Word(41870776U);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R3 = 131U;
                ctx.R2 = ctx.R1 + 1024U;
                ctx.R0 = 2U;
                ctx.R1 = 5U;
                Memory.Write16(ctx.R2 + 4U, (ushort)ctx.R3);
                var target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 4294967294U) != returnAddress)
                {
                    // Unsigned wrap limits the JumpError check to targets in the 34 bytes from
                    // 41870738; a target equal to the return address skips straight to the
                    // Thumb-bit update.
                    if ((target & 4294967294U) - 41870738U < 34U)
                    {
                        throw Recomp.JumpError("FUN_027EE590", 41870768U, target);
                    }
                    var link = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, link, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }
        }
    }
}
