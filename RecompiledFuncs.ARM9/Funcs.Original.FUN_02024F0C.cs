/*
 * Calls FUN_020043AC and measures its 64-bit R0:R1 result against the start value at offsets 8 and
 * 0xC of the object at R0. The difference goes to offsets 0x10 and 0x14. The pair at 0x18 and 0x1C
 * becomes half the sum of its old value and that difference, shifted right arithmetically. These
 * are the offsets that FUN_02024F38 clears and FUN_02024F78 fills with the same call's result on
 * 32-byte table entries. R3, R4 and R5 are saved on the stack, and R4 holds the object address
 * across the call.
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
        /// Address: 0x02024f0c
        /// </summary>
        public static void FUN_02024F0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02024F0C);
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            uint sp8;
            uint sp12;
            uint add;
            uint add1;
            uint add2;
            // A pending resume at 0x02024F14 skips the push and the call, so R4 must already point
            // at the object.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02024F14))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024f00, 4, true);
                Recomp.NoteBlock(ctx, address: 0x02024F0C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, blockStart: 0x02024F0C); }
                sp8 = ctx.R13;
                sp12 = (uint)(sp8 - 0x10);
                Memory.Write32(sp12, ctx.R3);
                Memory.Write32(sp12 + 0x4, ctx.R4);
                Memory.Write32(sp12 + 0x8, ctx.R5);
                Memory.Write32(sp12 + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp12, 4, true);
                ctx.R13 = sp8 - 0x10;
                add = ctx.R0;
                add1 = 0x00000000;
                add2 = add + add1;
                ctx.N = ((int)add2 < 0);
                ctx.Z = add2 == 0;
                ctx.C = add2 < add;
                ctx.V = ((int)(add ^ add2) & (int)(add1 ^ add2)) < 0;
                ctx.R4 = add2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ac, true);
                ctx.R14 = 0x02024F15;
                Recomp.PushActiveCall(0x02024F14);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();

                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02024F14)) { return; }
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02024f00, 6, true) + CPUTiming.FetchCycles(0x02024f20, 11, true);
            // The start value is read only after the call, so R0:R1 still hold the call's result
            // for the subtraction.
            ctx.R2 = Loads.Word(ctx.R4 + 0x8);
            ctx.R3 = Loads.Word(ctx.R4 + 0xc);
            uint sub = ctx.R0;
            uint sub71 = ctx.R2;
            uint sub72 = sub - sub71;
            // Here C means no borrow: a low word of 5 minus 7 clears C, so the high subtraction
            // below takes away 1 more.
            ctx.C = sub >= sub71;
            ctx.R5 = sub72;
            ctx.R1 = (ctx.R1 - ctx.R3) - (!ctx.C ? 1u : 0u);
            ctx.R0 = Loads.Word(ctx.R4 + 0x18);
            ctx.R2 = Loads.Word(ctx.R4 + 0x1c);
            uint add73 = ctx.R0;
            uint add74 = ctx.R5;
            uint add75 = add73 + add74;
            ctx.C = add75 < add73;
            ctx.R3 = add75;
            uint add76 = ctx.R2;
            uint add77 = ctx.R1;
            // C keeps the carry of the low add into the high add, while V comes from the high add
            // alone.
            uint add78 = (uint)(ctx.C ? 1 : 0);
            uint add79 = (add76 + add77) + add78;
            ctx.V = ((int)(add76 ^ add79) & (int)(add77 ^ add79)) < 0;
            ctx.R2 = add79;
            // The high word of the difference is stored now because R1 is reused for the shifted
            // low word just below.
            Memory.Write32(ctx.R4 + 0x14, ctx.R1);
            // The 64-bit sum is shifted right by one bit. Bit 0 of the high word moves into bit 31
            // of the low word, and the arithmetic shift keeps the high word's sign. For example,
            // old 10 plus difference 6 gives 8.
            ctx.R0 = ctx.R2 << 31;
            ctx.R1 = ctx.R3 >> 1;
            ctx.R1 |= ctx.R0;
            uint asr = (uint)((int)ctx.R2 >> 1);
            ctx.N = ((int)asr < 0);
            ctx.Z = asr == 0;
            // C takes the bit shifted out of the high word, the same bit that moved into bit 31 of
            // the low word.
            ctx.C = (ctx.R2 & 0x00000001) != 0;
            ctx.R2 = asr;
            Memory.Write32(ctx.R4 + 0x10, ctx.R5);
            Memory.Write32(ctx.R4 + 0x18, ctx.R1);
            Memory.Write32(ctx.R4 + 0x1c, ctx.R2);
            uint sp15 = ctx.R13;
            uint sp16 = sp15;
            ctx.R3 = Memory.Read32(sp16);
            ctx.R4 = Memory.Read32(sp16 + 0x4);
            ctx.R5 = Memory.Read32(sp16 + 0x8);
            uint pop80 = Memory.Read32(sp16 + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp16, 4, false);
            ctx.R13 = sp15 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop80, (pop80 & 1) != 0);
            if ((pop80 & 0xFFFFFFFE) != returnAddress)
            {
                // Targets 0x02024F0E up to 0x02024F35 are inside this function and throw; others
                // that differ from the entry R14 are followed indirectly.
                if ((pop80 & 0xFFFFFFFE) - 0x02024f0e < 0x28)
                {
                    throw Recomp.JumpError("FUN_02024F0C", 0x02024f34, pop80);
                }
                uint tailcall81 = ctx.R14;
                Recomp.IndirectJump(ctx, pop80);
                Recomp.TailJump(ctx, tailcall81, returnAddress);
            }
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDF) | ((pop80 & 0x00000001) << 5)), 0x000000FF);
        }
    }
}
