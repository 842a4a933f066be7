/*
 * Sets bit R0 in the halfword at offset 0x534 from a base pointer, which is found by two word
 * loads starting at 0x027ec92c, then returns. It pushes no frame and calls nothing, so it changes
 * only that halfword and R0 to R2.
 */
using System;

using LibRecomp;
using LibRecomp.ARM7;

using NTRModern;
using NTRModern.ARM7;

#pragma warning disable CS0164, CS0219, CS8981, CA1416, SYSLIB0050, SYSLIB0051, CS9274

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC904(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC904);
            uint _entryLR = ctx.R14 & ~1u;
            Scheduler.Cycles += 62;
            Recomp.NoteBlock(ctx, 0x027EC904);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EC904); // 027ec904
            ctx.R2 = Loads.Word(0x027ec92c);
            ctx.R1 = (uint)(1);
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = Shifter.LSL(ctx.R1, ctx.R0 & 0xff);
            ctx.R1 = ctx.R2 + (uint)(5 << 8) /* 0x500 */;
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 52) /* 0x34 */);
            ctx.R0 <<= 0x10;
            // For R0 = 3 the mask is 0x0008, so a stored 0x0001 becomes 0x0009. For R0 from 16 to
            // 31 the bit lands above the low 16 bits, and the halfword is written back unchanged.
            ctx.R0 = ctx.R2 | (ctx.R0 >> 0x10);
            Memory.Write16((uint)(ctx.R1 + 52) /* 0x34 */, (ushort)(ctx.R0));
            uint jmpTgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(jmpTgt, (jmpTgt & 1) != 0);
            if ((jmpTgt & ~1u) != _entryLR) // Tail jump
            {
                // One unsigned compare covers the body, 0x027EC906 to 0x027EC92B, because targets
                // below the start wrap to large values and fail it. A return into the body cannot
                // be followed and raises a jump error.
                if ((jmpTgt & ~1u) - 0x027EC906u < 0x26u)
                {
                    throw Recomp.JumpError("FUN_027EC904", 0x027EC928u, jmpTgt);
                }
                uint savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, jmpTgt);
                Recomp.TailJump(ctx, savedLR, _entryLR);
            }
            // The Thumb state bit, CPSR bit 5, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
