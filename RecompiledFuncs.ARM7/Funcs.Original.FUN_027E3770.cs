/*
 * Jumps to the routine whose address is stored at 0x027E3780, with r1 = 0x284 and r2 = 2 set as
 * arguments and r0 left as the caller passed it. Because r14 is not changed, the jumped-to routine
 * returns to this function's caller.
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
        public static void FUN_027E3770(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3770);
            uint lr_entry = ctx.R14 & ~1u;
            // Charges the block's 18 cycles before the event check, so events that come due within
            // this block are handled before its registers change.
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x027E3770);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3770);

            // 027E3770: ldr     r12,[pc, #12]
            ctx.R12 = Loads.Word(0x027E3780);

            // 027E3772: movw    r1,#0x284
            ctx.R1 = 0x00000284u;

            // 027E3776: movs    r2,#0x2
            ctx.R2 = 0x00000002;

            // 027E3778: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E3772 && (target & ~1u) <= 0x027E377F) throw Recomp.JumpError("FUN_027E3770", 0x027E377C, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Thumb state (CPSR bit 5) follows bit 0 of r14, matching the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
