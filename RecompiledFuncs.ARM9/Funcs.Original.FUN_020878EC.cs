/*
 * Stores the low byte of R1 at R0 + 0xE and the low halfword of R2 at R0 + 0x10, then returns
 * through R14 without using the stack or setting condition flags.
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
        public static void FUN_020878EC(RecompContext ctx) {
            NoteEntry(0x020878EC);
            var targetReturnPointer = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x020878E0, 3, true);
            NoteBlock(ctx, 0x020878EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020878EC);
            Write8(ctx.R0 + 0xEu, (byte)ctx.R1);
            Write16(ctx.R0 + 0x10u, (ushort)ctx.R2);
            var tmp_020878EC_1 = ctx.R14;
            Scheduler.Cycles += JumpCycles(tmp_020878EC_1, ((tmp_020878EC_1 & 0x1u) != 0));
            // A return address other than the caller's goes through IndirectJump and then
            // TailJump, and one inside this short routine throws JumpError.
            if ((tmp_020878EC_1 & ~1u) != targetReturnPointer) {
                if ((tmp_020878EC_1 & ~1u) >= 0x020878EEu && (tmp_020878EC_1 & ~1u) < 0x020878F2u) throw JumpError("FUN_020878EC", 0x020878F0u, tmp_020878EC_1);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, tmp_020878EC_1);
                TailJump(ctx, returnAddress, targetReturnPointer);
            }
            // Only CPSR bit 5, the Thumb bit, is recomputed, from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 0x1u) << 5), 255);
        }
    }
}
