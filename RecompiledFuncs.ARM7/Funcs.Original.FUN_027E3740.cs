/*
 * Passes r1 from the word at 0x027E3750 and r2 = 4 to the routine whose address is stored at
 * 0x027E3754. It jumps there with r0 and r14 untouched, so that routine returns straight to this
 * function's caller.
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
        public static void FUN_027E3740(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3740);
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E3740);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3740);

            // 027E3740: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E3750);

            // 027E3742: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E3754);

            // 027E3744: movs    r2,#0x4
            ctx.R2 = 0x00000004;

            // 027E3746: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// Targets from 0x027E3742 to the end of the literal words throw. Any other target except the
// caller's return address is dispatched, keeping the caller's r14.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E3742 && (target & ~1u) <= 0x027E374F) throw Recomp.JumpError("FUN_027E3740", 0x027E374C, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Sets the Thumb bit, CPSR bit 5, from bit 0 of r14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
