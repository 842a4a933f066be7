/*
 * Returns 0 in R0 and goes straight back to R14, clearing N and setting Z as a flag-setting move
 * of zero would.
 */
using System.Runtime;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B0974(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B0974);
            var __RET = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0960, 2, true);
            Recomp.NoteBlock(ctx, 0x020B0974);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B0974); }
            var value = 0u;
            // Casting to int and testing for less than zero checks bit 31, the same N rule the
            // other functions use.
            ctx.N = (int)value < 0;
            ctx.Z = value == 0u;
            ctx.R0 = value;
            var value1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(value1, (value1 & 1u) != 0u);
            if ((value1 & 0xFFFFFFFEu) != __RET)
            {
                // 0x020B0976 + 2 = 0x020B0978, so only 0x020B0976 and 0x020B0977 throw. Other
                // mismatched addresses are dispatched.
                if ((value1 & 0xFFFFFFFEu) - 0x020B0976u < 0x02u) throw Recomp.JumpError("FUN_020B0974", 0x020B0976u, value1);
                var terminateTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value1);
                Recomp.TailJump(ctx, terminateTarget, __RET);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);

            return;
        }
    }
}
