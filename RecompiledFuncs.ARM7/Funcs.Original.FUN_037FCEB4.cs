using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCEB4
         * Entry:    037FCEB4 (ARM)
         * Exit:     037FCEC4 (indirect)
         * Size:     16 bytes
         * Blocks:   1
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCEB4(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCEB4u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            Scheduler.Cycles += 8; // BlockStep (4 instructions)
            /* @037FCEB4 */ Recomp.NoteBlock(ctx, 0x37FCEB4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCEB4u);
            // r12 is the branch target, read from the literal pool just after the code.
            ctx.R12 = Loads.Word( /* [pc, #0x4] */ 0x37fcec0u);
            // r1 is set to 0x10000000 for the target, and r0 is passed through unchanged.
            ctx.R1 = 0x10000000;
            // lr is left untouched, so the target returns directly to this function's caller.
            uint _jumpTarget = ctx.R12; /* bx r12 */
            Scheduler.Cycles += CPUTiming.JumpCycles( /* bx r12 */ _jumpTarget, ((_jumpTarget) & 1u) != 0u);
            // A target equal to the caller's return address counts as a plain return.
            if ((_jumpTarget & ~1u) != resumeReturnThumb) {
                if ((_jumpTarget & ~1u) >= 0x37fceb6u && (_jumpTarget & ~1u) < 0x37fcec0u) throw Recomp.JumpError("FUN_037FCEB4", 0x37fcebcu, _jumpTarget);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _indirectTargetThumb, resumeReturnThumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1) << 5), 0xffu); /* bx r12 */
        }
    }
}
