/*
 * Computes the same index as OV2_FUN_02282ABC, (word at R0+28 * 183) >> 4. It returns in R0 the
 * signed halfword at byte offset index * 4 + 2 of the same table, the second halfword of each
 * 4-byte entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02282AD0(RecompContext ctx)
        {
            Recomp.NoteEntry(36186832u);
            uint r14_33 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36186816u, 8, true) + CPUTiming.FetchCycles(36186848u, 2, true);
            Recomp.NoteBlock(ctx, 36186832u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36186832u);
            ctx.R1 = Loads.Word(ctx.R0 + 28u);
            ctx.R0 = 183u;
            uint r1_2189 = ctx.R1 * ctx.R0;
            ctx.R0 = r1_2189;
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            // The index becomes index * 2 + 1 in halfwords, and the next shift turns it into
            // bytes. A word of 16 gives 183, then 367, then 734, two bytes past what
            // OV2_FUN_02282ABC reads.
            ctx.R0 = ctx.R0 << 1;
            uint r0_2351 = ctx.R0;
            uint r1_2190 = 1u;
            uint r0_2352 = r0_2351 + r1_2190;
            ctx.V = (int)((r0_2351 ^ r0_2352) & (r1_2190 ^ r0_2352)) < 0;
            ctx.R0 = r0_2352;
            uint r1_2191 = ctx.R0 << 1;
            ctx.N = (int)r1_2191 < 0;
            ctx.Z = r1_2191 == 0u;
            ctx.C = (ctx.R0 & 2147483648u) != 0u;
            ctx.R1 = r1_2191;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36186852u);
            ctx.R0 = 34462712u;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            // Returns to R14. A different target raises JumpError inside this method's 22 bytes or
            // is followed indirectly otherwise, and the Thumb bit comes from R14 bit 0.
            uint r14_32 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_32, (r14_32 & 1u) != 0u);
            if ((r14_32 & 4294967294u) != r14_33)
            {
                if ((r14_32 & 4294967294u) - 36186834u < 22u)
                    throw Recomp.JumpError("OV2_FUN_02282AD0", 36186850u, r14_32);
                uint r14_34 = ctx.R14;
                Recomp.IndirectJump(ctx, r14_32);
                Recomp.TailJump(ctx, r14_34, r14_33);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
