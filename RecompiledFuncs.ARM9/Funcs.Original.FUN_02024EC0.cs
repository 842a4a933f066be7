/*
 * Adds two 64-bit values kept in the block at 0x02121528 and writes the sum back over the block's
 * first pair of words. The words at offsets 8 and 0xC go to FUN_020185C8 in R0:R1, and those at 0
 * and 4 go in R2:R3. The R0:R1 it leaves is added to the pair at 0x10 and 0x14, and the result
 * replaces the pair at offset 0. R4 holds the block address across the call and is saved on the
 * stack. R0 returns the new high word.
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
        /// Address: 0x02024ec0
        /// </summary>
        public static void FUN_02024EC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024EC0);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint sp8;
            uint sp12;
            // When a pending resume at 0x02024ED0 is taken, the push and the call are skipped and
            // work continues right after the call, so R4 and the stack must already hold what the
            // call left.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02024ED0))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024ec0, 8, true);
                Recomp.NoteBlock(ctx, address: 0x02024EC0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024EC0); }
                sp8 = ctx.R13;
                sp12 = (uint)(sp8 - 0x8);
                Memory.Write32(sp12, ctx.R4);
                Memory.Write32(sp12 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp12, 2, true);
                ctx.R13 = sp8 - 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024ee0);
                ctx.R4 = 0x02121528;
                ctx.R0 = Loads.Word(ctx.R4 + 0x8);
                ctx.R1 = Loads.Word(ctx.R4 + 0xc);
                ctx.R2 = Loads.Word(ctx.R4);
                ctx.R3 = Loads.Word(ctx.R4 + 0x4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185c8, false);
                ctx.R14 = 0x02024ed1;
                Recomp.PushActiveCall(0x02024ED0);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();

                // If the callee is unwinding and this function can't resume at its call site, it
                // returns at once without writing the block.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02024ED0)) { return; }
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02024ec0, 8, true);
            ctx.R2 = Loads.Word(ctx.R4 + 0x10);
            ctx.R3 = Loads.Word(ctx.R4 + 0x14);
            uint add = ctx.R2;
            uint add1 = ctx.R0;
            uint add2 = add + add1;
            ctx.C = add2 < add;
            ctx.R0 = add2;
            // The high words add with the carry of the low add; for example, low 0xFFFFFFFF plus 1
            // gives 0 with C set, so the high sum gains 1.
            ctx.R3 = (ctx.R3 + ctx.R1) + (ctx.C ? 1u : 0u);
            Memory.Write32(ctx.R4, ctx.R0);
            Memory.Write32(ctx.R4 + 0x4, ctx.R3);
            // Adding zero copies R3 into R0 and sets N and Z from it, while C and V always come
            // out clear.
            uint cmp1 = ctx.R3;
            uint cmp2 = 0x00000000;
            uint cmpResult = (cmp1 + cmp2);
            ctx.N = ((int)cmpResult < 0);
            ctx.Z = cmpResult == 0;
            ctx.C = cmpResult < cmp1;
            ctx.V = ((int)(cmp1 ^ cmpResult) & (int)(cmp2 ^ cmpResult)) < 0;
            ctx.R0 = cmpResult;
            uint sp15 = ctx.R13;
            uint sp16 = sp15;
            ctx.R4 = Memory.Read32(sp16);
            uint pop92 = Memory.Read32(sp16 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 2, false);
            ctx.R13 = sp15 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop92, (pop92 & 1) != 0);
            if ((pop92 & 0xFFFFFFFE) != returnAddress)
            {
                // The unsigned subtraction treats targets 0x02024EC2 up to 0x02024EE3 as inside
                // this function and throws; lower addresses wrap to large values and, like higher
                // ones, take the indirect jump.
                if ((pop92 & 0xFFFFFFFE) - 0x02024ec2 < 0x22)
                {
                    throw Recomp.JumpError("FUN_02024EC0", 0x02024ede, pop92);
                }
                uint tailcall93 = ctx.R14;
                Recomp.IndirectJump(ctx, pop92);
                Recomp.TailJump(ctx, tailcall93, returnAddress);
            }
            // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address.
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((pop92 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
