/*
 * Replaces R0 with the word at offset 12 from the address in R0 and returns to R14, without
 * touching the stack or other registers.
 */
using System.Runtime;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B0970(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B0970);
            var __RET = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0960, 2, true);
            Recomp.NoteBlock(ctx, 0x020B0970);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B0970); }
            ctx.R0 = Loads.Word(ctx.R0 + 12); // ldr r0, [r0, #12]
            var value = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(value, (value & 1u) != 0u);
            if ((value & 0xFFFFFFFEu) != __RET)
            {
                // 0x020B0972 + 2 = 0x020B0974, so only 0x020B0972 and 0x020B0973 throw. Any other
                // address that differs from __RET goes through IndirectJump and TailJump.
                if ((value & 0xFFFFFFFEu) - 0x020B0972u < 0x02u) throw Recomp.JumpError("FUN_020B0970", 0x020B0972u, value);
                var terminateTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value);
                Recomp.TailJump(ctx, terminateTarget, __RET);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);

            return;
        }
    }
}
