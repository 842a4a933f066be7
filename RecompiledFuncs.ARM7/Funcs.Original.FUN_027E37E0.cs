/*
 * Loads r1 from the word at 0x027E37F0, sets r2 to 1, and jumps to the address held in the word at
 * 0x027E37F4. r0 and r14 stay unchanged, so the jumped-to routine returns to this function's
 * caller.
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
        public static void FUN_027E37E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E37E0);
            // The caller's return address without its Thumb bit, compared with the jump target
            // below.
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E37E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E37E0);

            // 027E37E0: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E37F0);

            // 027E37E2: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E37F4);

            // 027E37E4: movs    r2,#0x1
            ctx.R2 = 0x00000001;

            // 027E37E6: bx      r12
            {
                uint target = ctx.R12;
                // Jump cost depends on the target and on whether its bit 0 selects Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E37E2 && (target & ~1u) <= 0x027E37EF) throw Recomp.JumpError("FUN_027E37E0", 0x027E37EC, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                // CPSR bit 5 is set from bit 0 of r14 before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
