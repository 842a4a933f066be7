/*
 * Tail-calls the routine addressed by the word at 0x027E380C, with r1 from the word at 0x027E3808,
 * r2 = 9 and the caller's r0. With r14 untouched, that routine returns to whoever called this one.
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
        public static void FUN_027E37F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E37F8);
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E37F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E37F8);

            // 027E37F8: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E3808);

            // 027E37FA: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E380C);

            // 027E37FC: movs    r2,#0x9
            ctx.R2 = 0x00000009;

            // 027E37FE: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// If the target is the caller's return address, nothing is dispatched and the method returns. A
// target from 0x027E37FA to 0x027E3807 throws a JumpError naming 0x027E3804.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E37FA && (target & ~1u) <= 0x027E3807) throw Recomp.JumpError("FUN_027E37F8", 0x027E3804, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
