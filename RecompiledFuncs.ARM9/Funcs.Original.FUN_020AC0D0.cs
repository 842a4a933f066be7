/*
 * Fills a two-word header at R0: R1 is stored at +4 and the fixed word 16777224 at +0, that value
 * is also left in R2, and the function returns.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC0D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC0D0u);
            uint _ret0 = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x020AC0C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020AC0D0u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC0D0u);
            // The constant comes from a literal-pool word, so the read of its address is charged.
            // The +4 store happens before the +0 store.
            Cycles += CPUTiming.ReadWordCycles(0x020AC0D8u);
            ctx.R2 = 16777224;
            Write32(ctx.R0 + 4, ctx.R1);
            Write32(ctx.R0, ctx.R2);
            var _tmp0 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(_tmp0, (_tmp0 & 1) != 0);
            // A return address other than the caller's is dispatched as in the longer functions,
            // and addresses inside this function raise JumpError.
            if ((_tmp0 & ~1u) != _ret0) {
                var _target1 = _tmp0 & ~1u;
                if (_target1 - 0x020AC0D2u < 10u) throw Recomp.JumpError("FUN_020AC0D0", 0x020AC0D6u, _tmp0);
                var _ret2 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp0);
                Recomp.TailJump(ctx, _ret2, _ret0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
