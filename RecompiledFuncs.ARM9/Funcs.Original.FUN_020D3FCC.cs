/*
 * Reads the halfword at offset 0x2A of the object in R0 and shifts it right by 4 to pick a 4-byte
 * entry in the halfword table at 0x020DDBF8. It returns the second halfword of that entry,
 * sign-extended and multiplied by 4, in R0, and sets N, Z and C from that final shift. R1 is left
 * holding the byte offset into the table. The method uses no stack and returns straight through
 * R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D3FCC(RecompContext ctx)
        {
            const uint Constant_0 = 0x020DDBF8;
            Recomp.NoteEntry(0x020D3FCC);
            uint Constant_1 = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3FC0, 9, true);
            Recomp.NoteBlock(ctx, 0x020D3FCC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D3FCC);
            uint R0_1 = ctx.R0 + 0x2Au;
            ctx.R0 = Loads.Halfword(R0_1);
            // Worked index: halfword 0x35 >> 4 = 3, then << 1 = 6, then + 1 = 7, then << 1 = 14.
            // So R1 = 0xE, and the read is at 0x020DDC06, the second halfword of entry 3.
            ctx.R0 = ((uint)((int)ctx.R0 >> (int)(0x4 & 0x1F)));
            ctx.R0 = ctx.R0 << (int)(0x1 & 0x1F);
            uint R0_4 = ctx.R0;
            uint Constant_2 = 0x1u;
            uint R30_8 = R0_4 + Constant_2;
            // This add writes only V. N, Z and C are set later by the final shift.
            ctx.V = (int)(((R0_4 ^ R30_8) & (Constant_2 ^ R30_8)) & 0x80000000) < 0;
            ctx.R0 = R30_8;
            ctx.R1 = ctx.R0 << (int)(0x1 & 0x1F);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3FE0);
            ctx.R0 = Constant_0;
            uint R0_7 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.SignedHalfword(R0_7);
            uint R0_9 = ctx.R0 << (int)(0x2 & 0x1F);
            ctx.N = (int)R0_9 < 0;
            ctx.Z = R0_9 == 0;
            // C takes bit 30 of the loaded value, which is the last bit shifted out by LSL #2. It
            // must be read before R0 is overwritten on the next line.
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = R0_9;
            uint R14_70 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_70, (R14_70 & 0x1u) != 0);
            if ((R14_70 & ~1u) != Constant_1)
            {
                // This is a range test using unsigned wraparound. Targets from 0x020D3FCE to
                // 0x020D3FE3, inside this method, throw JumpError. Any other target that differs
                // from the entry return address is taken as an indirect tail jump.
                if ((R14_70 & ~1u) - 0x020D3FCE < 0x16u)
                    throw Recomp.JumpError(nameof(FUN_020D3FCC), 0x020D3FDC, R14_70);
                uint R14_71 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_70);
                Recomp.TailJump(ctx, R14_71, Constant_1);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
            return;
        }
    }
}
