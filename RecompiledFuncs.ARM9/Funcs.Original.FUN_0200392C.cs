/*
 * Clears four words at the address in R0: the words at R0, R0+4 and R0+8 are set to 0, and the
 * word at R0+12 is read, masked and written back, which also yields 0. It returns through R14 with
 * no stack use and no guest calls, leaving R1 at 0 and R2 at the old word at R0+12 ANDed with
 * 0xFF000000.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200392C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200392cu);
            uint lr = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003920u, 10, true) + CPUTiming.FetchCycles(0x02003940u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200392cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200392cu);
            ctx.R1 = 0x00000000u;
            Memory.Write32(ctx.R0 + 4u, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            ctx.R1 = 0x000000ffu;
            ctx.R2 = Loads.Word(ctx.R0 + 12u);
            uint _lhs = ctx.R1;
            uint _val = _lhs << 24;
            // The carry out of a left shift by 24 is bit 8 of the source, which is 0 for 0xFF.
            ctx.C = (_lhs & 0x100u) != 0u;
            ctx.R1 = _val;
            ctx.R2 &= ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003944u);
            ctx.R1 = 0x00ffffffu;
            // 0xFF000000 and 0x00FFFFFF share no bits, so whatever the old word was, the value
            // stored at R0+12 is 0 and Z is set.
            uint _val2 = ctx.R1 & ctx.R2;
            ctx.N = (int)_val2 < 0;
            ctx.Z = _val2 == 0u;
            ctx.R1 = _val2;
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            uint _next_pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_next_pc, (_next_pc & 1u) != 0u);
            uint _tgt = _next_pc & 0xFFFFFFFEu;
            if (_tgt != lr) {
                // The range check covers 0x0200392e up to 0x02003947 (0x0200392e + 0x1A,
                // exclusive).
                if (_tgt - 0x0200392eu < 0x1Au) {
                    throw Recomp.JumpError("FUN_0200392C", 0x02003942u, _next_pc);
                }
                uint lr_ = ctx.R14;
                Recomp.IndirectJump(ctx, _next_pc);
                Recomp.TailJump(ctx, lr_, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 255);
        }
    }
}
