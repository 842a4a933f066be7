/*
 * Resets an object at R0: it stores the constant 0x20FAE2C in the first word, clears bits 0, 1, 2
 * and 6 of the word at +100, and zeroes the eight words from +68 to +96. It then sets the global
 * word at 0x2132374 to the OR of itself with the words at 0x21286D0 and 0x212183C. It makes no
 * calls and returns through LR with R0 unchanged.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202B96C(RecompContext ctx)

        {
            Recomp.NoteEntry(0x0202B96C);
            uint ret = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B960, 10, true) + CPUTiming.FetchCycles(0x0202B980, 16, true) + CPUTiming.FetchCycles(0x0202B9A0, 5, true);
            Recomp.NoteBlock(ctx, 0x0202B96C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202B96C);
            }

            // Each constant load is charged as a literal-pool read at its offset from the method
            // start.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202B96C + 0x40);
            ctx.R1 = 0x20FAE2C;
            ctx.R2 = Loads.Word(ctx.R0 + 100);
            Memory.Write32(ctx.R0 + 0, ctx.R1);
            ctx.R1 = 1;
            // The four AND-NOT steps clear bits 0, 1, 2 and 6, a mask of 0x47; for example, 0xFF
            // becomes 0xB8.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 2;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 4;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 64;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 0;
            Memory.Write32(ctx.R0 + 100, ctx.R2);
            // R1 is zero here, and these stores cover every word from +68 through +96.
            Memory.Write32(ctx.R0 + 96, ctx.R1);
            Memory.Write32(ctx.R0 + 88, ctx.R1);
            Memory.Write32(ctx.R0 + 92, ctx.R1);
            Memory.Write32(ctx.R0 + 68, ctx.R1);
            Memory.Write32(ctx.R0 + 76, ctx.R1);
            Memory.Write32(ctx.R0 + 72, ctx.R1);
            Memory.Write32(ctx.R0 + 84, ctx.R1);
            Memory.Write32(ctx.R0 + 80, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202B96C + 0x44);
            ctx.R2 = 0x2132374;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202B96C + 0x48);
            ctx.R1 = 0x21286D0;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = ctx.R3 | ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x202B96C + 0x4C);
            ctx.R1 = 0x212183C;
            ctx.R1 = Loads.Word(ctx.R1);
            // The OR of all three words is stored back into the first address and also sets N and
            // Z.
            uint tmp_0 = ctx.R1 | ctx.R3;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.R1 = tmp_0;
            Memory.Write32(ctx.R2, ctx.R1);
            // The target is the current LR, checked against ret with bit 0 cleared. An address
            // inside 0x0202B96E–0x0202B9BB raises JumpError, and any other mismatch goes through
            // IndirectJump and then TailJump.
            uint target_0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
            if ((target_0 & ~1u) != ret)
            {
                /* Resolve actual tail call targets */
                switch (target_0 & ~1u)
                {
                    default:
                    {
                        if ((target_0 & ~1u) >= 0x0202B96E && (target_0 & ~1u) < 0x0202B9BC)
                        {
                            throw Recomp.JumpError("FUN_0202B96C", 0x0202B9A8, target_0);
                        }
                        uint lr_ij_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, target_0);
                        /* Tail call: return address is LR, not a literal */
                        Recomp.TailJump(ctx, lr_ij_1, ret);
                        break;
                    }
                }
            }

            // CPSR bit 5, the Thumb state bit, follows bit 0 of LR.
            ctx.WriteCPSR(
                (ctx.CPSR & 0xFFFFFFDF) | (((uint)((ctx.R14 & 1u) != 0 ? 1 : 0)) << 5),
                0b1111_1111);
        }
    }
}
