/*
 * Recompiled routine that sets R0 to 1 and its N and Z flags, charges fetch and branch cycles, and
 * returns through LR; if LR differs from its value at entry, control goes through an indirect jump
 * instead.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202CDAC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202cdacu);
            // The Thumb bit is cleared so the return check below compares addresses only.
            uint savedLr = ctx.R14 & ~0x1u;
            Cycles += FetchCycles(0x0202cda0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202cdacu);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0202cdacu);
            ctx.R0 = 0x1; // mov r0, #0x1
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            var tmpLr_2 = ctx.R14;
            Cycles += JumpCycles(tmpLr_2, (tmpLr_2 & 0x1) != 0);
            if ((tmpLr_2 & ~0x1u) == savedLr) {
                // Bit 0 of LR becomes CPSR bit 5 (the Thumb flag), so an odd LR resumes the caller
                // in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0x000000FF);
                return;
            }
            // A target inside this routine's own second halfword is not a valid place to resume,
            // so it raises an error.
            if ((tmpLr_2 & ~0x1u) is >= 0x0202cdaeu and < 0x0202cdb0u) throw Recomp.JumpError("FUN_0202CDAC", 0x0202cdaeu, tmpLr_2);
            var __rt10 = ctx.R14;
            Recomp.IndirectJump(ctx, tmpLr_2);
            Recomp.TailJump(ctx, __rt10, savedLr);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0x000000FF);
        }
    }
}
