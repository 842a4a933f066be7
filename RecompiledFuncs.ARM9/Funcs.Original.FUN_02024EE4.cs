/*
 * Stores the fixed word 0x020faaac into the first word of the object whose address comes in R0,
 * then passes the object's second word to FUN_02004998 in R0. The object address stays in R4,
 * which is saved on the stack, across the call. It is returned in R0, so the caller gets back the
 * pointer it passed, whatever the callee leaves.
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
        /// Address: 0x02024ee4
        /// </summary>
        public static void FUN_02024EE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024EE4);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint sp8;
            uint sp12;
            uint add;
            uint add1;
            uint add2;
            // Taking a pending resume at 0x02024EF2 skips the store and the call, so the object
            // address must already be in R4.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02024EF2))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024ee0, 7, true);
                Recomp.NoteBlock(ctx, address: 0x02024EE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024EE4); }
                sp8 = ctx.R13;
                sp12 = (uint)(sp8 - 0x8);
                Memory.Write32(sp12, ctx.R4);
                Memory.Write32(sp12 + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp12, 2, true);
                ctx.R13 = sp8 - 0x8;
                // Adding zero copies R0 to R4 and sets N and Z from the object address, while C
                // and V come out clear.
                add = ctx.R0;
                add1 = 0x00000000;
                add2 = add + add1;
                ctx.N = ((int)add2 < 0);
                ctx.Z = add2 == 0;
                ctx.C = add2 < add;
                ctx.V = ((int)(add ^ add2) & (int)(add1 ^ add2)) < 0;
                ctx.R4 = add2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024ef8);
                ctx.R0 = 0x020faaac;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x02024EF3;
                Recomp.PushActiveCall(0x02024EF2);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();

                // When the callee is unwinding and no resume point at 0x02024EF2 is found, the
                // function returns before R4 and the stack are restored.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02024EF2)) { return; }
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02024ee0, 2, true);
            // R0 becomes the saved object address, with N and Z set from it, replacing whatever
            // FUN_02004998 returned.
            uint cmp1 = ctx.R4;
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
            uint pop89 = Memory.Read32(sp16 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 2, false);
            ctx.R13 = sp15 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop89, (pop89 & 1) != 0);
            if ((pop89 & 0xFFFFFFFE) != returnAddress)
            {
                // Targets 0x02024EE6 up to 0x02024EFB count as inside this function and raise a
                // jump error; any other mismatch jumps indirectly.
                if ((pop89 & 0xFFFFFFFE) - 0x02024ee6 < 0x16)
                {
                    throw Recomp.JumpError("FUN_02024EE4", 0x02024ef4, pop89);
                }
                uint tailcall90 = ctx.R14;
                Recomp.IndirectJump(ctx, pop89);
                Recomp.TailJump(ctx, tailcall90, returnAddress);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((pop89 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
