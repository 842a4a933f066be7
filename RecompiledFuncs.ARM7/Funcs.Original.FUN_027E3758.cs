/*
 * Loads r1 from the word at 0x027E3768, sets r2 to 3 and jumps to the routine whose address is
 * held at 0x027E376C. r0 and the caller's r14 are passed on as received, so the jumped-to routine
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
        public static void FUN_027E3758(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E3758);
            // Return address with bit 0 cleared; a jump target equal to it is treated as a plain
            // return.
            uint lr_entry = ctx.R14 & ~1u;
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E3758);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E3758);

            // 027E3758: ldr     r1,[pc, #12]
            ctx.R1 = Loads.Word(0x027E3768);

            // 027E375A: ldr     r12,[pc, #16]
            ctx.R12 = Loads.Word(0x027E376C);

            // 027E375C: movs    r2,#0x3
            ctx.R2 = 0x00000003;

            // 027E375E: bx      r12
            {
                uint target = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
// Any target in 0x027E375A..0x027E3767 lands inside this function's own body or literal words and
// throws a JumpError.
if ((target & ~1u) != lr_entry) { if ((target & ~1u) >= 0x027E375A && (target & ~1u) <= 0x027E3767) throw Recomp.JumpError("FUN_027E3758", 0x027E3764, target); uint rt_lr = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, rt_lr, lr_entry); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
