/*
 * Records a fresh FUN_020043AC result as the start value of one 32-byte entry in the table at
 * 0x021218dc. R0 points at a word that holds the entry index. The entry address stays in R4, which
 * is saved on the stack, across the call, and the R0:R1 the call leaves goes to offsets 8 and 0xC.
 * FUN_02024F0C later subtracts those words from a new result, and R0 and R1 are returned as the
 * call left them.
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
        /// Address: 0x02024f78
        /// </summary>
        public static void FUN_02024F78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024F78);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint sp8;
            uint sp12;
            uint add;
            uint add1;
            uint add2;
            // Taking the pending resume at 0x02024F86 skips the call, so R4 must already hold the
            // entry address.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02024F86))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024f60, 4, true) + CPUTiming.FetchCycles(0x02024f80, 3, true);
                Recomp.NoteBlock(ctx, address: 0x02024F78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024F78); }
                sp8 = ctx.R13;
                sp12 = (uint)(sp8 - 0x8);
                Memory.Write32(sp12, ctx.R4);
                Memory.Write32(sp12 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp12, 2, true);
                ctx.R13 = sp8 - 0x8;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024f8c);
                ctx.R1 = 0x021218dc;
                // The index is scaled by 32 and added to the base; index 2 gives 0x021218dc plus
                // 0x40, which is 0x0212191C.
                ctx.R0 = ctx.R0 << 5;
                add = ctx.R1;
                add1 = ctx.R0;
                add2 = add + add1;
                ctx.N = ((int)add2 < 0);
                ctx.Z = add2 == 0;
                ctx.C = add2 < add;
                ctx.V = ((int)(add ^ add2) & (int)(add1 ^ add2)) < 0;
                ctx.R4 = add2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ac, true);
                ctx.R14 = 0x02024F87;
                Recomp.PushActiveCall(0x02024F86);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();

                // On unwinding with no resume point, the function returns before the result is
                // stored.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02024F86)) { return; }
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02024f80, 3, true);
            Memory.Write32(ctx.R4 + 0x8, ctx.R0);
            Memory.Write32(ctx.R4 + 0xc, ctx.R1);
            uint sp15 = ctx.R13;
            uint sp16 = sp15;
            ctx.R4 = Memory.Read32(sp16);
            uint pop74 = Memory.Read32(sp16 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 2, false);
            ctx.R13 = sp15 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop74, (pop74 & 1) != 0);
            if ((pop74 & 0xFFFFFFFE) != returnAddress)
            {
                // Targets 0x02024F7A up to 0x02024F8F lie inside this function and throw a jump
                // error.
                if ((pop74 & 0xFFFFFFFE) - 0x02024f7a < 0x16)
                {
                    throw Recomp.JumpError("FUN_02024F78", 0x02024f8a, pop74);
                }
                uint tailcall75 = ctx.R14;
                Recomp.IndirectJump(ctx, pop74);
                Recomp.TailJump(ctx, tailcall75, returnAddress);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((pop74 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
