/*
 * Adds 0x38 to R0 with flags and tail-jumps to 0x020A4175, the Thumb-marked form of 0x020A4174, so
 * that routine runs on the object pointer offset by 0x38. It returns directly only when the
 * caller's return address equals that target.
 */
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B3120(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020B3120u);
            uint returnAddress = ctx.R14 & ~1u;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3120u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B3120u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B3120u);
            }

            // Charges the word load of the jump-target constant set just below.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B3128u);

            ctx.R3 = 0x020A4175u;
            uint operand = ctx.R0;
            uint sum = operand + 0x38u;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < operand;
            ctx.V = (int)((operand ^ sum) & (0x38u ^ sum)) < 0;
            ctx.R0 = sum;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0u);
            if ((target & ~1u) != returnAddress)
            {
                // Rejects targets from 0x020B3122 to 0x020B312B, which lie inside this routine;
                // lower values wrap to large numbers and pass.
                if ((target & ~1u) - 0x020B3122u < 0xAu) throw Recomp.JumpError("FUN_020B3120", 0x020B3124u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            // The T bit (0x20) follows bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
