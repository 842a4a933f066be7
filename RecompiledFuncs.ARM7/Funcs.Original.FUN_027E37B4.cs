/*
 * Forwards to the routine whose address is kept at 0x027E37C8, with r1 read from 0x027E37C4, r2 =
 * 1 and r0 as received. No frame is built and r14 is left alone, so the callee returns directly to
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
        public static void FUN_027E37B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E37B4);
            // Used below to tell a return to the caller apart from a jump elsewhere; bit 0 is
            // dropped because it marks Thumb state rather than address.
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E37B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E37B4);

            // 027E37B4: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E37C4);

            // 027E37B6: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E37C8);

            // 027E37B8: movs    r2,#0x1
            ctx.R2 = 0x00000001;

            // 027E37BA: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E37B6 && (target & ~1u) <= 0x027E37C3) throw Recomp.JumpError("FUN_027E37B4", 0x027E37C0, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // Restores Thumb state from bit 0 of r14, setting or clearing CPSR bit 5.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
