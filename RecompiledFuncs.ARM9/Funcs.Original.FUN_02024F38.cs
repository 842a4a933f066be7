/*
 * Appends a record to a table of 32-byte entries at 0x021218dc, using the word at 0x02121810 as
 * the next free index. The entry gets R1 at offset 0 and the byte that R0 points to at offset 4,
 * and its words at 0x10 through 0x1C are zeroed. The index then goes up by one, and its old value
 * is returned in R0 with N and Z set from it. R3 to R7 are saved on the stack for this work and
 * restored before the return.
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
        /// Address: 0x02024f38
        /// </summary>
        public static void FUN_02024F38(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024F38);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02024f20, 4, true) + CPUTiming.FetchCycles(0x02024f40, 16, true) + CPUTiming.FetchCycles(0x02024f60, 2, true);
            Recomp.NoteBlock(ctx, address: 0x02024F38);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024F38); }
            uint sp8 = ctx.R13;
            uint sp32 = (uint)(sp8 - 0x18);
            Memory.Write32(sp32, ctx.R3);
            Memory.Write32(sp32 + 0x4, ctx.R4);
            Memory.Write32(sp32 + 0x8, ctx.R5);
            Memory.Write32(sp32 + 0xc, ctx.R6);
            Memory.Write32(sp32 + 0x10, ctx.R7);
            Memory.Write32(sp32 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp32, 6, true);
            ctx.R13 = sp8 - 0x18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f64);
            ctx.R6 = 0x02121800;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f68);
            ctx.R2 = 0x021218dc;
            ctx.R5 = Loads.Word(ctx.R6 + 0x10);
            // Shifting by 5 multiplies the index by 32; index 3 gives 0x60, so the entry starts at
            // 0x0212193C.
            ctx.R4 = ctx.R5 << 5;
            Memory.Write32(ctx.R2 + ctx.R4, ctx.R1);
            ctx.R1 = Memory.Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f6c);
            ctx.R0 = 0x021218e0;
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f70);
            ctx.R1 = 0x021218f4;
            ctx.R0 = 0x00000000;
            // R7 points at the entry's offset 0x18, since 0x021218f4 is the table base plus 0x18,
            // and both words there become zero.
            ctx.R7 = ctx.R1 + ctx.R4;
            Memory.Write32(ctx.R1 + ctx.R4, ctx.R0);
            Memory.Write32(ctx.R7 + 0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f74);
            ctx.R0 = 0x021218ec;
            uint sp49 = ctx.R7;
            uint sp50 = sp49;
            // The zeros just stored are read back as a pair and copied to offsets 0x10 and 0x14,
            // which clears them as well.
            ctx.R2 = Memory.Read32(sp50);
            ctx.R3 = Memory.Read32(sp50 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp50, 2, false);
            ctx.R7 = sp49 + 0x8;
            ctx.R0 += ctx.R4;
            uint sp41 = ctx.R0;
            uint sp42 = sp41;
            Memory.Write32(sp42, ctx.R2);
            Memory.Write32(sp42 + 0x4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp42, 2, true);
            ctx.R0 = sp41 + 0x8;
            // The counter goes up by one; with index 3 it stores 4 and the function still returns
            // 3.
            ctx.R0 = ctx.R5 + 0x1;
            Memory.Write32(ctx.R6 + 0x10, ctx.R0);
            uint add = ctx.R5;
            uint add1 = 0x00000000;
            uint add2 = add + add1;
            ctx.N = ((int)add2 < 0);
            ctx.Z = add2 == 0;
            ctx.C = add2 < add;
            ctx.V = ((int)(add ^ add2) & (int)(add1 ^ add2)) < 0;
            ctx.R0 = add2;
            uint sp45 = ctx.R13;
            uint sp46 = sp45;
            ctx.R3 = Memory.Read32(sp46);
            ctx.R4 = Memory.Read32(sp46 + 0x4);
            ctx.R5 = Memory.Read32(sp46 + 0x8);
            ctx.R6 = Memory.Read32(sp46 + 0xc);
            ctx.R7 = Memory.Read32(sp46 + 0x10);
            uint pop54 = Memory.Read32(sp46 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp46, 6, false);
            ctx.R13 = sp45 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop54, (pop54 & 1) != 0);
            if ((pop54 & 0xFFFFFFFE) != returnAddress)
            {
                // Targets 0x02024F3A up to 0x02024F77 lie inside this function and throw.
                if ((pop54 & 0xFFFFFFFE) - 0x02024f3a < 0x3e)
                {
                    throw Recomp.JumpError("FUN_02024F38", 0x02024f62, pop54);
                }
                uint tailcall55 = ctx.R14;
                Recomp.IndirectJump(ctx, pop54);
                Recomp.TailJump(ctx, tailcall55, returnAddress);
            }
            // No call here changes R14, so the Thumb bit comes from the caller's R14.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
