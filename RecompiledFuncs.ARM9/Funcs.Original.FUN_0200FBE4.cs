/*
 * Advances a 32-bit state word at 0x020FA460 and returns 15 bits of it. The state becomes
 * state*0x41C64E6D + 0x3039, wrapping modulo 2^32, and R0 returns bits 16 to 30 of the new value,
 * so results range from 0 to 0x7FFF. FUN_0200FC0C writes the same word.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200FBE4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200FBE4);
            var retTarget = ctx.R14 & ~(1u);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200FBE0, 12, true);
            Recomp.NoteBlock(ctx, 0x0200FBE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0200FBE4); }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FBFC);
            ctx.R1 = 0x020FA460u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FC00);
            ctx.R0 = 0x41C64E6Du;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R3 = ctx.R2;
            // The unsigned multiply keeps only the low 32 bits of the product.
            var tmpu0 = ctx.R0 * ctx.R3;
            ctx.R3 = tmpu0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FC04);
            ctx.R0 = 0x00003039u;
            var tmpu1 = ctx.R3;
            var tmpu2 = ctx.R0;
            var tmp12_22 = tmpu1 + tmpu2;
            ctx.V = (int)((tmpu1 ^ tmp12_22) & (tmpu2 ^ tmp12_22)) < 0;
            ctx.R0 = tmp12_22;
            // The new state is stored before the result is derived, so the next call starts from
            // this call's updated state.
            Memory.Write32(ctx.R1, ctx.R0);
            // Example: state 1 becomes 0x41C67EA6; shifting right by 16 gives 0x41C6, which the
            // mask keeps, returning 16838. C receives bit 15, the last bit shifted out.
            var tmpu3 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R1 = tmpu3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200FC08);
            ctx.R0 = 0x00007FFFu;
            var tmpu4 = ctx.R0 & ctx.R1;
            ctx.N = (int)tmpu4 < 0;
            ctx.Z = tmpu4 == 0;
            ctx.R0 = tmpu4;
            uint tmpu5;
            tmpu5 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmpu5, (tmpu5 & 1u) != 0);
            // Returns through the link register; a mismatch inside 0x0200FBE6 to 0x0200FC0B raises
            // a jump error.
            if ((tmpu5 & ~1u) != retTarget)
            {
                if ((tmpu5 & ~1u) - 0x0200FBE6u < 0x26)
                    throw Recomp.JumpError(nameof(FUN_0200FBE4), 0x0200FBFA, tmpu5);
                var tmpLR = ctx.R14;
                Recomp.IndirectJump(ctx, tmpu5);
                Recomp.TailJump(ctx, tmpLR, retTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u) | (ctx.R14 & 0x1u) << 5, 0xFF);
        }

    }
}
