/*
 * Emulates a guest routine that returns 0x7fffffff in R0 to its caller, charging fetch and jump
 * cycles and running due scheduler events before the body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02019160(RecompContext ctx) {
            NoteEntry(0x2019160);
            // PROLOGUE
            var r14 = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x2019160, 2, false);
            NoteBlock(ctx, 0x2019160);
            if (Cycles >= NextEvent) {
                HandleEvents(ctx, 0x2019160);
            }
            // FUNCTION
            ctx.R0 = 0x7fffffff;
            var r14Target = ctx.R14;
            // Bit 0 of the return target marks Thumb state for the jump timing.
            Cycles += CPUTiming.JumpCycles(r14Target, (r14Target & 1u) != 0);
            // Only a target differing from the entry link address, bit 0 ignored, is dispatched
            // indirectly, and one landing inside this routine raises a jump error.
            if ((r14Target & ~1u) != r14) {
                if ((r14Target & ~1u) is >= 0x2019162 and < 0x2019168) throw JumpError("FUN_02019160", 0x2019164, r14Target);
                var tmpR14 = ctx.R14;
                IndirectJump(ctx, r14Target);
                TailJump(ctx, tmpR14, r14);
            }
            // EPILOGUE
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xff);
        }
    }
}
