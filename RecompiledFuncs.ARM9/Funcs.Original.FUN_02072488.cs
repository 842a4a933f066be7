/*
 * Looks up record R0 in a table of 4-byte records at a fixed address and stores its two halfwords,
 * zero-extended to 32 bits, through the pointers in R1 and R2. It makes no calls and returns
 * through LR.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02072488(RecompContext ctx)
        {
            Recomp.NoteEntry(34022536u);
            
            uint self = ctx.R14 & ~1u;
            
            Scheduler.Cycles += CPUTiming.FetchCycles(34022528u, 8, true);
            
            Recomp.NoteBlock(ctx, 34022536u);
            
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34022536u);
            }
            
            // Each record is 4 bytes, so index 3 gives offset 12 and reads the halfwords at
            // 34494620 and 34494622; C takes bit 30 of R0, the last bit shifted out.
            uint __lu0 = ctx.R0 << 2;
            
            ctx.N = (int)__lu0 < 0;
            
            ctx.Z = __lu0 == 0;
            
            ctx.C = (ctx.R0 & (1u << 30)) != 0;
            
            ctx.R3 = __lu0;
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34022552u);
            
            ctx.R0 = 34494608u;
            
            ctx.R0 = Halfword(ctx.R0 + ctx.R3);
            
            // The first halfword is stored as a full word, so the upper 16 bits at the R1 target
            // become zero.
            Write32(ctx.R1, ctx.R0);
            
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34022556u);
            
            ctx.R0 = 34494610u;
            
            ctx.R0 = Halfword(ctx.R0 + ctx.R3);
            
            Write32(ctx.R2, ctx.R0);
            
            uint __newPcValue = ctx.R14;
            
            Scheduler.Cycles += CPUTiming.JumpCycles(__newPcValue, (__newPcValue & 1u) != 0);
            // An LR inside this function raises a jump error; any other address that isn't the
            // caller's own goes through an indirect jump and a tail jump.
            if ((__newPcValue & ~1u) != self) {
            if ((__newPcValue & ~1u) - 34022538u < 22u)
                throw Recomp.JumpError("FUN_02072488", 34022550u, __newPcValue);

            uint __lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __newPcValue);
            LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, self);
            }
            // Bit 0 of LR sets the CPSR T flag so the state matches the return target.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
