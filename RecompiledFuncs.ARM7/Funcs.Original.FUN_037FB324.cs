/*
 * Saves R4–R7, R11, R12 and R14 on the guest stack, then sets R4 to R1 with bit 0 forced on and
 * continues in FUN_037FB344.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x037FB324
        public static void FUN_037FB324(RecompContext ctx)
        {
            NoteEntry(0x037FB324);
            var savedLR = ctx.R14 & ~1U;
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x037FB324);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x037FB324);
            }
            // Push {r4-r7, r11, r12, r14} — prologue
            var sp = ctx.R13;
            // Seven 4-byte registers take 28 bytes. R4 goes to the lowest address and R14 to
            // spBase + 0x18, and R13 is lowered only after all the stores.
            var spBase = sp - 28;
            Memory.Write32(spBase, ctx.R4);
            Memory.Write32(spBase + 0x04, ctx.R5);
            Memory.Write32(spBase + 0x08, ctx.R6);
            Memory.Write32(spBase + 0x0C, ctx.R7);
            Memory.Write32(spBase + 0x10, ctx.R11);
            Memory.Write32(spBase + 0x14, ctx.R12);
            Memory.Write32(spBase + 0x18, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase, 7);
            ctx.R13 = sp - 28;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // orr r4, r4, #1
            ctx.R4 |= 0x1;
            Scheduler.Cycles += 4;
            // bl 0x037FB344
            var returnAddress = ctx.R14;
            // FUN_037FB344 runs with R14 unchanged, and TailJump then receives the R14 held before
            // that call together with savedLR.
            Funcs.FUN_037FB344(ctx);
            TailJump(ctx, returnAddress, savedLR);
        }
    }
}
