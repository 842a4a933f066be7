/*
 * Clears the upper 16 bits of R0 with a left shift followed by a logical right shift, setting N, Z
 * and C from the result, then returns through R14.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02087918(RecompContext ctx) {
            NoteEntry(0x02087918);
            var targetReturnPointer = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02087900, 3, true);
            NoteBlock(ctx, 0x02087918);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02087918);
            ctx.R0 <<= 16;
            var tmp_02087918_1 = ctx.R0;
            // Example: 0x12345678 becomes 0x5678. The upper half is now zero, so N is never set,
            // and Z is set only when the low half was zero.
            var tmp_02087918_2 = (tmp_02087918_1 >> 16);
            ctx.N = ((int)tmp_02087918_2 < 0);
            ctx.Z = (tmp_02087918_2 == 0);
            // Bit 15 of the left-shifted value is always zero, so C always ends up cleared.
            ctx.C = ((tmp_02087918_1 & 0x8000u) != 0);
            ctx.R0 = tmp_02087918_2;
            var tmp_02087918_3 = ctx.R14;
            Scheduler.Cycles += JumpCycles(tmp_02087918_3, ((tmp_02087918_3 & 0x1u) != 0));
            // For a return elsewhere than the caller, targets inside this routine throw JumpError
            // and others are dispatched through IndirectJump and then TailJump.
            if ((tmp_02087918_3 & ~1u) != targetReturnPointer) {
                if ((tmp_02087918_3 & ~1u) >= 0x0208791Au && (tmp_02087918_3 & ~1u) < 0x0208791Eu) throw JumpError("FUN_02087918", 0x0208791Cu, tmp_02087918_3);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_02087918_3);
                TailJump(ctx, returnAddress, targetReturnPointer);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
