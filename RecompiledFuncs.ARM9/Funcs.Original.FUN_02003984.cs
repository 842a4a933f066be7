/*
 * Sets R1 to 0x10000000 and jumps to the guest code address 0x02003A39 held in R3, where bit 0
 * selects Thumb state for the target at 0x02003A38. This code writes neither R0 nor R2, so their
 * values at entry are the ones passed on to the target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003984(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02003984u);
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003980u, 4, true);
            Recomp.NoteBlock(ctx, 0x02003984u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02003984u);
            ctx.R1 = 0x00000001u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200398cu);
            ctx.R3 = 0x02003A39u;
            uint _lhs = ctx.R1;
            // 1 << 28 is 0x10000000; the carry out is bit 4 of the source, 0 here, and N and Z
            // come out clear.
            uint _val = _lhs << 28;
            ctx.N = (int)_val < 0;
            ctx.Z = _val == 0u;
            ctx.C = (_lhs & 0x10u) != 0u;
            ctx.R1 = _val;
            uint _next_pc = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc, (_next_pc & 1u) != 0u);
            uint _tgt = _next_pc & 0xFFFFFFFEu;
            if (_tgt != lr) {
                // The target 0x02003A38 minus 0x02003986 is 0xB2, which is not below 0x0A, so this
                // never raises JumpError. When the target differs from the return address, it goes
                // to IndirectJump and then TailJump with the saved R14.
                if (_tgt - 0x02003986u < 0x0Au) {
                    throw Recomp.JumpError("FUN_02003984", 0x0200398au, _next_pc);
                }
                uint lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _next_pc);
                Recomp.TailJump(ctx, lr_, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 255);
        }
    }
}
