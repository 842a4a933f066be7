/*
 * Turns an index in R0 into the address 0x021A1B8C + R0 * 0x256 and continues into FUN_020769CC
 * with R1 cleared. With R1 = 0, that routine adds both of its halfword pairs for the address. For
 * index 2 the address is 0x021A1B8C + 0x4AC = 0x021A2038.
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
        public static void FUN_020769FC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020769FCu);
            uint _saved_lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020769E0u, 2, true) + CPUTiming.FetchCycles(0x02076A00u, 5, true);
            Recomp.NoteBlock(ctx, 0x020769FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020769FCu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076A0Cu);

            ctx.R1 = 0x00000256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076A10u);

            ctx.R2 = 0x021A1B8C;

            ctx.R1 = ctx.R0 * ctx.R1;

            ctx.R0 = ctx.R2 + ctx.R1;
            // Only C and V are updated by this add; N and Z are set further down from the cleared
            // R1.
            ctx.C = ctx.R0 < ctx.R2;
            ctx.V = ((ctx.R2 ^ ctx.R0) & (ctx.R1 ^ ctx.R0)) >> 31 == 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02076A14u);

            // 0x020769CD is FUN_020769CC's entry with bit 0 set, so the jump enters it in Thumb
            // state; R14 is not changed before the jump.
            ctx.R3 = 0x020769CDu;

            ctx.R1 = 0x00000000;
            ctx.N = ((int)ctx.R1) < 0x00000000;
            ctx.Z = ctx.R1 == 0x00000000;
            uint _temp_pc = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_temp_pc, (_temp_pc & 1u) != 0u);
            if ((_temp_pc & ~1u) != _saved_lr)
            {
                // Only a target inside this function's own body past the entry counts as an error;
                // FUN_020769CC lies below that range.
                if ((_temp_pc & ~1u) - 0x020769FEu is < 0x1Au)
                    throw Recomp.JumpError(nameof(FUN_020769FC), 0x02076A08u, _temp_pc);
                uint _saved_lr_temp = ctx.R14;
                Recomp.IndirectJump(ctx, _temp_pc);
                Recomp.TailJump(ctx, _saved_lr_temp, _saved_lr);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
