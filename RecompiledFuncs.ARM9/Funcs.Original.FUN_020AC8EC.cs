/*
 * Stores zero into the three consecutive words at R0, R0+4 and R0+8, using R1 as scratch, and
 * returns to the link register without touching the stack.
 */
#nullable disable
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC8EC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020AC8EC);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC8E0, 5, true);
            NoteBlock(ctx, 0x020AC8EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020AC8EC);
            }
            // The zero passes through R1 with flags, so on return Z is set, N is clear and R1
            // holds 0.
            uint zero = 0x00000000u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R1 = zero;
            Memory.Write32(ctx.R0 + 0x00000000u, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000004u, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000008u, ctx.R1);
            uint target = ctx.R14;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 0x1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // A target of 0x020AC8F0 gives 0x020AC8F0 - 0x020AC8EE = 2, which is under 8, so
                // it throws as a jump inside this function. Lower addresses wrap to large values
                // and go through IndirectJump instead.
                if ((target & 0xFFFFFFFEu) - 0x020AC8EEu < 8u)
                {
                    throw JumpError("FUN_020AC8EC", 0x020AC8F4, target);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, linkRegister, returnAddress);
            }
            // For the return address 0x020AC863 that FUN_020AC82C sets before its call, bit 0 is
            // 1, so the Thumb bit is set.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u & 0xFFFFFFFFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
