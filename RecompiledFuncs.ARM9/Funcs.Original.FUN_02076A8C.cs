/*
 * Turns an index in R0 into the address 0x021A1B8C + R0 * 0x256 and continues into FUN_02076A18
 * with that address. R1 is left as given, so the caller's mode passes straight through. Index 3
 * gives 0x021A1B8C + 0x702 = 0x021A228E.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02076A8C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02076A8Cu);
            uint _saved_lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A80u, 6, true);
            Recomp.NoteBlock(ctx, 0x02076A8Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02076A8Cu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076A98u);

            ctx.R2 = 0x00000256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076A9Cu);

            ctx.R3 = 0x021A1B8C;

            ctx.R2 = ctx.R0 * ctx.R2;

            ctx.R0 = ctx.R3 + ctx.R2;
            // N, Z, C and V are all set from the address add, and R2 and R3 are left holding the
            // product and the base.
            ctx.N = ((int)ctx.R0) < 0x00000000;
            ctx.Z = ctx.R0 == 0x00000000;
            ctx.C = ctx.R0 < ctx.R3;
            ctx.V = ((ctx.R3 ^ ctx.R0) & (ctx.R2 ^ ctx.R0)) >> 31 == 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076AA0u);

            // Bit 0 set enters FUN_02076A18 in Thumb state; R14 is not changed before the jump.
            ctx.R3 = 0x02076A19u;
            uint _temp_pc = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_temp_pc, (_temp_pc & 1u) != 0u);
            if ((_temp_pc & ~1u) != _saved_lr)
            {
                // Only targets inside this function's own body past its entry count as errors;
                // FUN_02076A18 lies below that range.
                if ((_temp_pc & ~1u) - 0x02076A8Eu is < 0x16u)
                    throw Recomp.JumpError(nameof(FUN_02076A8C), 0x02076A96u, _temp_pc);
                uint _saved_lr_temp = ctx.R14;
                Recomp.IndirectJump(ctx, _temp_pc);
                Recomp.TailJump(ctx, _saved_lr_temp, _saved_lr);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
