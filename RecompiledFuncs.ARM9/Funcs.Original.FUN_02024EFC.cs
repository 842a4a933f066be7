/*
 * Reads the halfword at 0x04000208 into R0 and then writes 1 there, so the caller gets the value
 * that was there before. It pushes nothing on the stack and returns straight through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x02024efc
        /// </summary>
        public static void FUN_02024EFC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024EFC);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024ee0, 2, true) + CPUTiming.FetchCycles(0x02024f00, 3, true);
            Recomp.NoteBlock(ctx, address: 0x02024EFC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024EFC); }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f08);
            ctx.R2 = 0x04000208;
            // Moving 1 clears both N and Z, and C and V are left as they were.
            uint mov = 0x00000001;
            ctx.N = ((int)mov < 0);
            ctx.Z = mov == 0;
            ctx.R1 = mov;
            ctx.R0 = Loads.Halfword(ctx.R2);
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            uint mov77 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(mov77, (mov77 & 1) != 0);
            if ((mov77 & 0xFFFFFFFE) != returnAddress)
            {
                // Only 0x02024EFE up to 0x02024F0B count as inside this function; other addresses
                // unequal to the entry R14 take the indirect jump.
                if ((mov77 & 0xFFFFFFFE) - 0x02024efe < 0x0e)
                {
                    throw Recomp.JumpError("FUN_02024EFC", 0x02024f04, mov77);
                }
                uint tailcall78 = ctx.R14;
                Recomp.IndirectJump(ctx, mov77);
                Recomp.TailJump(ctx, tailcall78, returnAddress);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
