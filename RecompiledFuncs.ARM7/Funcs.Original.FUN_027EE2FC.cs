/*
 * Stores 99 into the state halfword 1028 bytes into the structure behind a fixed literal pointer,
 * and 7 into the halfword 4 bytes past the pointer held 1056 bytes in. It then jumps with R0=2 and
 * R1=4 to an address read from a second literal. Nothing is pushed, so R14 is still the caller's
 * return address when the jump happens.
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
            public static void FUN_027EE2FC(RecompContext ctx)
            {
                Recomp.NoteEntry(41870076U);
                var returnAddress = ctx.R14 & 4294967294U;
                Scheduler.Cycles += 88;
                Recomp.NoteBlock(ctx, 41870076U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 41870076U);
                }
                ctx.R0 = Loads.Word(41870128U);
                ctx.R12 = Loads.Word(41870132U);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = 7U;
                ctx.R0 = ctx.R2 + 4U;
                ctx.R0 = Loads.Word(ctx.R0 + 1052U);
                ctx.R3 = 99U;
                Memory.Write16(ctx.R0 + 4U, (ushort)ctx.R1);
                ctx.R2 = ctx.R2 + 1024U;
                ctx.R0 = 2U;
                ctx.R1 = 4U;
                Memory.Write16(ctx.R2 + 4U, (ushort)ctx.R3);
                var target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the caller's return address only sets the Thumb bit. A target
                // within the 50 bytes from 41870078 throws JumpError, and anything else is handled
                // by IndirectJump and TailJump.
                if ((target & 4294967294U) != returnAddress)
                {
                    if ((target & 4294967294U) - 41870078U < 50U)
                    {
                        throw Recomp.JumpError("FUN_027EE2FC", 41870124U, target);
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
