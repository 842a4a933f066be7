/*
 * Looks up a byte through two tables. R0 times 14 indexes the table at 0x020E6D51, and the byte
 * found there indexes the table at 0x020EFC1C, whose byte is returned in R0. The routine makes no
 * calls and touches no stack, returning straight through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207966C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207966C);
            uint __returnAddress_mask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02079660, 7, true);
            Recomp.NoteBlock(ctx, 0x0207966C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207966C);
            // N and Z follow the product, as a flag-setting multiply sets them. For R0 = 3 the
            // offset is 42, so the first byte comes from 0x020E6D7B; if that byte holds 5, the
            // result is read from 0x020EFC21.
            ctx.R1 = 14u;
            uint __op1 = ctx.R0;
            uint __op2_1 = ctx.R1;
            uint __result_1 = __op1 * __op2_1;
            ctx.R1 = __result_1;
            ctx.N = (int)__result_1 < 0;
            ctx.Z = __result_1 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207967C);
            ctx.R0 = 0x020E6D51;
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02079680);
            ctx.R0 = 0x020EFC1C;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            // Nothing in this routine writes R14, so this compares the current R14 with the mask
            // taken at entry to decide on a plain return. Any other address inside the routine
            // raises JumpError.
            uint __returnAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__returnAddress, (__returnAddress & 1) != 0);
            if ((__returnAddress & ~1u) == __returnAddress_mask) goto __returnLabel;
            if ((__returnAddress & ~1u) >= 0x0207966E && (__returnAddress & ~1u) < 0x02079684)
            {
                throw Recomp.JumpError("FUN_0207966C", 0x02079678, __returnAddress);
            }
            Recomp.IndirectJump(ctx, __returnAddress);
            Recomp.TailJump(ctx, __returnAddress, __returnAddress_mask);
        __returnLabel:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
