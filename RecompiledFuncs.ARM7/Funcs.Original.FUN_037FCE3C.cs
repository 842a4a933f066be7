using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCE3C
         * Entry:    037FCE3C (ARM)
         * Exit:     037FCE60 (return)
         * Size:     36 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCE3C(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCE3Cu);
            // Return address captured at entry with bit 0 dropped, so the final branch can tell a
            // plain return to the caller from any other jump.
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 20; // BlockStep (7 instructions)
            /* @037FCE3C */ Recomp.NoteBlock(ctx, 0x37FCE3Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCE3Cu);
            ctx.R1 = Loads.Word( /* [r0, #0xc] */ ctx.R0 + 12u);
            ctx.R2 = 0;
            ctx.R1 = ctx.R1 & 0xff000000; /* and r1, r1, #0xff000000 */
            // The two masks share no bits, so r1 is always zero here and offset 12 is written as
            // zero, the same as offsets 0, 4 and 8.
            ctx.R1 = ctx.R1 & 0xffffff; /* and r1, r1, #0xffffff */
            Memory.Write32( /* [r0, #4] */ ctx.R0 + 4u, ctx.R2);
            Memory.Write32( /* [r0] */ ctx.R0, ctx.R2);
            Memory.Write32( /* [r0, #8] */ ctx.R0 + 8u, ctx.R2);
            Memory.Write32( /* [r0, #0xc] */ ctx.R0 + 12u, ctx.R1);
            uint _jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles( /* bx lr */ _jumpTarget, ((_jumpTarget) & 1u) != 0u);
            if ((_jumpTarget & ~1u) != resumeReturnThumb) {
                // A target inside this function's body, past its entry, has no block to resume at
                // here, so it raises a jump error.
                if ((_jumpTarget & ~1u) >= 0x37fce3eu && (_jumpTarget & ~1u) < 0x37fce60u) throw Recomp.JumpError("FUN_037FCE3C", 0x37fce5cu, _jumpTarget);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _indirectTargetThumb, resumeReturnThumb);
            }
            // Bit 5 of CPSR is the Thumb bit; bx takes it from bit 0 of the target, so an odd
            // return address resumes in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1) << 5), 0xffu); /* bx lr */
        }
    }
}
