/*
 * Reads the signed word at offset 28 of the structure in R0, multiplies it by 183 and shifts it
 * arithmetically right by 4 to get an index. It returns in R0 the signed halfword at index * 4 in
 * the table at the constant address, then returns through R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02282ABC(RecompContext ctx)
        {
            Recomp.NoteEntry(36186812u);
            uint r14_31 = ctx.R14 & 4294967294u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36186784u, 2, true) + CPUTiming.FetchCycles(36186816u, 6, true);
            Recomp.NoteBlock(ctx, 36186812u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36186812u);
            ctx.R1 = Loads.Word(ctx.R0 + 28u);
            ctx.R0 = 183u;
            // The product wraps at 32 bits. A word of 16 gives 16 * 183 = 2928, then 2928 >> 4 =
            // 183, then byte offset 732.
            uint r1_2188 = ctx.R1 * ctx.R0;
            ctx.R0 = r1_2188;
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            // Shifting left by 2 makes entries 4 bytes wide, and this reads their first halfword;
            // OV2_FUN_02282AD0 reads the second.
            uint r0_2350 = ctx.R0 << 2;
            ctx.N = (int)r0_2350 < 0;
            ctx.Z = r0_2350 == 0u;
            ctx.C = (ctx.R0 & 1073741824u) != 0u;
            ctx.R1 = r0_2350;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36186828u);
            ctx.R0 = 34462712u;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            uint @return = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(@return, (@return & 1u) != 0u);
            if ((@return & 4294967294u) != r14_31)
            {
                if ((@return & 4294967294u) - 36186814u < 18u)
                    throw Recomp.JumpError("OV2_FUN_02282ABC", 36186826u, @return);
                uint r14_32 = ctx.R14;
                Recomp.IndirectJump(ctx, @return);
                Recomp.TailJump(ctx, r14_32, r14_31);
            }
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
