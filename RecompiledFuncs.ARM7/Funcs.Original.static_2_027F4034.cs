/*
 * Tears down a frame laid out like the ones FUN_027F3F8C and static_2_027F4028 end with, then
 * returns through the saved R14. It skips 0x30 bytes of locals, pops ten words into R3 to R11 and
 * R14, and charges timing for the pop and the jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F4034(RecompContext ctx)
        {
            uint savedThumbLR = ctx.R14 & ~1u;
            NoteEntry(0x027F4034);
            Scheduler.Cycles += 14L;
            NoteBlock(ctx, 0x027F4034);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F4034);
            ctx.R13 = ctx.R13 + 0x30;
            uint _tmp_ldm = ctx.R13;
            ctx.R3 = Memory.Read32(_tmp_ldm + 0x0);
            ctx.R4 = Memory.Read32(_tmp_ldm + 0x4);
            ctx.R5 = Memory.Read32(_tmp_ldm + 0x8);
            ctx.R6 = Memory.Read32(_tmp_ldm + 0xC);
            ctx.R7 = Memory.Read32(_tmp_ldm + 0x10);
            ctx.R8 = Memory.Read32(_tmp_ldm + 0x14);
            ctx.R9 = Memory.Read32(_tmp_ldm + 0x18);
            ctx.R10 = Memory.Read32(_tmp_ldm + 0x1C);
            ctx.R11 = Memory.Read32(_tmp_ldm + 0x20);
            ctx.R14 = Memory.Read32(_tmp_ldm + 0x24);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp_ldm, 10);
            ctx.R13 = ctx.R13 + 0x28;
            uint JumpAddress = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(JumpAddress, (JumpAddress & 1) != 0);
            // A return to the entry address, bit 0 ignored, skips the jump checks.
            if ((JumpAddress & ~0x1u) != savedThumbLR)
            {
                // Only 0x027F4036 to 0x027F403F count as inside this method. For example,
                // 0x027F4034 wraps to 0xFFFFFFFE and goes to IndirectJump instead.
                if ((JumpAddress & ~0x1u) - 0x027F4036u < 0xAu) throw JumpError("static_2_027F4034", 0x027F403C, JumpAddress);
                uint _fn_t = ctx.R14; IndirectJump(ctx, JumpAddress); TailJump(ctx, _fn_t, savedThumbLR);
            }
            // Bit 5 is the Thumb state bit, taken from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
