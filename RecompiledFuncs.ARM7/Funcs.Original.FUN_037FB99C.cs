/*
 * Runs the two-cycle ARM7 routine at 0x037FB99C, which branches to the address in R1. It charges
 * cycles and lets the scheduler run events that are due. When R1 with bit 0 cleared equals the
 * caller's return address, it simply returns. Otherwise it hands R1 to IndirectJump and then
 * TailJump.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FB99C(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FB99C);
            // Bit 0 is masked off so that a return address and a branch target compare equal
            // whatever their mode bit.
            var old = ctx.R14 & ~1u;

            NTRModern.ARM7.Scheduler.Cycles += 2;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB99C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB99C);

            var target = ctx.R1;
            // The jump cost is charged before the return-or-dispatch decision, so both outcomes
            // pay it.
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != old)
            {
                var ra = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
            }

            // CPSR bit 5 (the Thumb bit) is cleared and then set from bit 0 of R14. For example,
            // R14 = 0x037F0001 sets it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
