/*
 * Loads r1 from 0x027E37AC and the jump target from 0x027E37B0, sets r2 to 1, and passes control
 * to that target. r0 and r14 are left untouched, so the target's own return goes back to this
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
        public static void FUN_027E379C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E379C);
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E379C);
            // Runs pending scheduler events before any register changes when the added cycles
            // reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E379C);

            // 027E379C: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E37AC);

            // 027E379E: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E37B0);

            // 027E37A0: movs    r2,#0x1
            ctx.R2 = 0x00000001;

            // 027E37A2: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// A target equal to lr_entry skips dispatch, so the method just returns; targets from 0x027E379E
// to 0x027E37AB throw.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E379E && (target & ~1u) <= 0x027E37AB) throw Recomp.JumpError("FUN_027E379C", 0x027E37A8, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
