/*
 * Fills a structure at R0: four fixed 32-bit words go to offsets 0x0, 0x4, 0x8 and 0xC, and the
 * two words at 0x10 and 0x14 are set to zero. Control then returns to the address in R14, and the
 * CPU's instruction state is taken from that address's low bit.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /*
         * FUN_0200CA38
         *
         * Callees:
         *   (none -- leaf function)
         */
        public static void FUN_0200CA38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200CA38);
            // The entry return target has its Thumb bit cleared; the exit compares the return
            // address against it to tell a plain return from a jump to somewhere else.
            uint entryMask = ctx.R14 & unchecked((uint)~1);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x200CA20, 4, true) + CPUTiming.FetchCycles(0x200CA40, 8, true);
            Recomp.NoteBlock(ctx, 0x200CA38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x200CA38);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200CA50);
            ctx.R1 = 0x67452301;
            // R2 stays zero for both stores to +0x10 and +0x14, and the N and Z flags end up as a
            // move of zero leaves them.
            ctx.R2 = 0x0;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Memory.Write32((uint)(ctx.R0), ctx.R1);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200CA54);
            ctx.R1 = 0xEFCDAB89;
            Memory.Write32((uint)(ctx.R0 + 0x10), ctx.R2);
            Memory.Write32((uint)(ctx.R0 + 0x4), ctx.R1);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200CA58);
            ctx.R1 = 0x98BADCFE;
            Memory.Write32((uint)(ctx.R0 + 0x14), ctx.R2);
            Memory.Write32((uint)(ctx.R0 + 0x8), ctx.R1);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200CA5C);
            ctx.R1 = 0x10325476;
            Memory.Write32((uint)(ctx.R0 + 0xC), ctx.R1);
            var returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 0x1) != 0);
            if ((returnAddress & unchecked((uint)~1)) != entryMask) {
                if ((returnAddress & unchecked((uint)~1)) >= (0x200CA3A & unchecked((uint)~1)) && (returnAddress & unchecked((uint)~1)) <= (0x200CA5E & unchecked((uint)~1)))
                    throw Recomp.JumpError("FUN_0200CA38", 0x200CA4E, returnAddress);
                var nextEntryAddr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, nextEntryAddr, entryMask);
            }
            // Bit 5 of CPSR is the Thumb flag, copied from bit 0 of R14: R14 = 0x02001235 sets it,
            // and an even R14 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
