/*
 * Jumps to the routine whose address sits at 0x027E3838, with r1 = 0x308, r2 = 2 and the caller's
 * r0 as arguments. Since r14 is unchanged, that routine returns to this function's caller.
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
        public static void FUN_027E3828(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3828);
            // Return address minus its Thumb bit, used to recognise a jump that is really a
            // return.
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x027E3828);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3828);

            // 027E3828: ldr     r12,[pc, #12]
            ctx.R12 = Loads.Word(0x027E3838);

            // 027E382A: movw    r1,#0x308
            ctx.R1 = 0x00000308u;

            // 027E382E: movs    r2,#0x2
            ctx.R2 = 0x00000002;

            // 027E3830: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// A target inside this function after its first instruction, 0x027E382A to 0x027E3837, throws.
// Other non-return targets go to IndirectJump and TailJump.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E382A && (target & ~1u) <= 0x027E3837) throw Recomp.JumpError("FUN_027E3828", 0x027E3834, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Thumb state is taken from bit 0 of r14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
