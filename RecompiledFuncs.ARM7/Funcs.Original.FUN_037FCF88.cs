using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCF88
         * Entry:    037FCF88 (ARM)
         * Exit:     037FCFA4 (return)
         * Size:     28 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCF88(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCF88u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 16; // BlockStep (8 instructions)
            /* @037FCF88 */ Recomp.NoteBlock(ctx, 0x37FCF88u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCF88u);
            // Offset 12 holds a top byte that is kept as it is and a 24-bit count in the low bits.
            ctx.R2 = Loads.Word( /* [r0, #0xc] */ ctx.R0 + 12u);
            ctx.R1 = (ctx.R2 + 1u);
            ctx.R2 = ctx.R2 & 0xff000000; /* and r2, r2, #0xff000000 */
            // The count wraps without carrying into the top byte: 0x10FFFFFF becomes 0x10000000.
            ctx.R1 = ctx.R1 & 0xffffff; /* and r1, r1, #0xffffff */
            ctx.R1 = ctx.R2 | ctx.R1;
            Memory.Write32( /* [r0, #0xc] */ ctx.R0 + 12u, ctx.R1);
            uint _jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles( /* bx lr */ _jumpTarget, ((_jumpTarget) & 1u) != 0u);
            // A target equal to the caller's return address counts as a plain return; anything
            // else is an indirect jump.
            if ((_jumpTarget & ~1u) != resumeReturnThumb) {
                if ((_jumpTarget & ~1u) >= 0x37fcf8au && (_jumpTarget & ~1u) < 0x37fcfa4u) throw Recomp.JumpError("FUN_037FCF88", 0x37fcfa0u, _jumpTarget);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _indirectTargetThumb, resumeReturnThumb);
            }
            // Sets Thumb state from bit 0 of the return address, as bx does.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1) << 5), 0xffu); /* bx lr */
        }
    }
}
