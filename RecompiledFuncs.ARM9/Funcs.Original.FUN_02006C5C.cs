using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x02006C5C
        public static void FUN_02006C5C(RecompContext ctx)
        {
            // Sets the eight words at R0 through R0+28 to zero, except offset 12, which gets 35 <<
            // 8 = 0x2300 (8960). It makes no calls, so it needs no resume entry and pushes
            // nothing.
            Recomp.NoteEntry(0x02006C5CU);
            var retSave00 = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C40U, 2, true) + CPUTiming.FetchCycles(0x02006C60U, 11, true);
            Recomp.NoteBlock(ctx, 0x02006C5CU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006C5CU);
            // 02006C5C: 2123 mov r1, #35
            // 02006C5E: 2200 mov r2, #0
            // 02006C60: 0209 lsl r1, r1, #8
            ctx.R1 = 35U;
            ctx.R2 = 0U;
            var t2 = ctx.R1 << 8;
            // The carry out is bit 24 of 35, so it is always clear.
            ctx.C = (ctx.R1 & 16777216U) != 0;
            ctx.R1 = t2;
            // 02006C62: 4311 orr r1, r2
            var t3 = ctx.R1 | ctx.R2;
            ctx.N = (int)t3 < 0;
            ctx.Z = t3 == 0;
            ctx.R1 = t3;
            // 02006C64: 6082 str r2, [r0, #8]
            Memory.Write32(ctx.R0 + 8U, ctx.R2);
            // 02006C66: 6042 str r2, [r0, #4]
            Memory.Write32(ctx.R0 + 4U, ctx.R2);
            // 02006C68: 6002 str r2, [r0, #0]
            Memory.Write32(ctx.R0, ctx.R2);
            // 02006C6A: 61c2 str r2, [r0, #28]
            Memory.Write32(ctx.R0 + 28U, ctx.R2);
            // 02006C6C: 6182 str r2, [r0, #24]
            Memory.Write32(ctx.R0 + 24U, ctx.R2);
            // 02006C6E: 60c1 str r1, [r0, #12]
            Memory.Write32(ctx.R0 + 12U, ctx.R1);
            // 02006C70: 6102 str r2, [r0, #16]
            Memory.Write32(ctx.R0 + 16U, ctx.R2);
            // 02006C72: 6142 str r2, [r0, #20]
            Memory.Write32(ctx.R0 + 20U, ctx.R2);
            // 02006C74: 4770 bx lr
            var t6 = ctx.R14;
            // Returns through R14, which nothing here overwrites.
            Scheduler.Cycles += CPUTiming.JumpCycles(t6, (t6 & 1U) != 0);
            if ((t6 & ~1U) != retSave00) {
            if ((t6 & ~1U) - 0x02006C5EU < 0x18) throw Recomp.JumpError("FUN_02006C5C", 0x02006C74U, t6);
            var t7 = ctx.R14;
            Recomp.IndirectJump(ctx, t6);
            Recomp.TailJump(ctx, t7, retSave00);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
