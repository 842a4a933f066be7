/*
 * Jumps to the routine whose address is stored at 0x027E37DC, passing r1 = 0x304, r2 = 1 and the
 * caller's r0. r14 keeps the caller's return address, so the jumped-to routine returns past this
 * function to its caller.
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
        public static void FUN_027E37CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E37CC);
            uint lr_entry = ctx.R14 & ~1u;
            // Adds this block's 18-cycle cost, then handles any scheduler event that has come due.
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x027E37CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E37CC);

            // 027E37CC: ldr     r12,[pc, #12]
            ctx.R12 = Loads.Word(0x027E37DC);

            // 027E37CE: movw    r1,#0x304
            ctx.R1 = 0x00000304u;

            // 027E37D2: movs    r2,#0x1
            ctx.R2 = 0x00000001;

            // 027E37D4: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// Targets from 0x027E37CE through 0x027E37DB fall inside this function and throw. Other targets
// besides the caller's return go through IndirectJump and TailJump.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E37CE && (target & ~1u) <= 0x027E37DB) throw Recomp.JumpError("FUN_027E37CC", 0x027E37D8, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
