/*
 * Returns 0 in r0, with N cleared and Z set, straight through LR; it saves no registers and
 * touches no memory.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020077F0(RecompContext ctx) {
            Recomp.NoteEntry(0x020077F0u);
            var __retAddr = ctx.R14 & ~1u;
            // Both instructions, mov and bx lr, are charged in the 0x020077E0 region.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020077E0u, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020077F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020077F0u);
            ctx.N = (int)(ctx.R0 = 0) < 0; // mov r0, #0x0;
            ctx.Z = (ctx.R0 = 0) == 0; // r0 = 0;
            var __oldLR = ctx.R14; var __tgt = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__tgt, (__tgt & 1u) != 0u);
            if ((__tgt & ~1u) == __retAddr) goto __done;
            switch (__tgt) {
                default: {
                    // A return target from 0x020077f1 to 0x020077f3 lies inside this function and
                    // throws; any other target than the entry LR is dispatched indirectly.
                    if ((__tgt & ~1u) >= 0x020077f0u + 1u &&
                        (__tgt & ~1u) <= 0x020077f2u + 1u)
                        throw Recomp.JumpError("FUN_020077F0", 0x020077f2u, __tgt);
                    Recomp.IndirectJump(ctx, __tgt); Recomp.TailJump(ctx, __oldLR, __retAddr); break;
                }
            }
            __done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
