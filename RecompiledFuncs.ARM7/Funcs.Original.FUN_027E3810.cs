/*
 * Passes r1 from the word at 0x027E3820 and r2 = 0x5C to the routine whose address is stored at
 * 0x027E3824. It jumps there with r0 and r14 as the caller left them, so that routine returns to
 * this function's caller.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E3810(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3810);
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E3810);
            // Handles scheduler events before the registers are changed, once the 20 charged
            // cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3810);

            // 027E3810: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E3820);

            // 027E3812: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E3824);

            // 027E3814: movs    r2,#0x5c
            ctx.R2 = 0x0000005C;

            // 027E3816: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// Targets within 0x027E3812..0x027E381F throw. Others, unless equal to lr_entry, are dispatched by
// IndirectJump followed by TailJump with the caller's r14.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E3812 && (target & ~1u) <= 0x027E381F) throw Recomp.JumpError("FUN_027E3810", 0x027E381C, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
