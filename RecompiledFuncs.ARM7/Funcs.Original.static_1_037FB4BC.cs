/*
 * Negates the 64-bit value in R1:R0, pops R4 to R7, R11, R12 and R14 from R13, and returns through
 * R14. There are no resume labels, so the only entry is at the top.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using M = NTRModern.ARM7.Memory;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_1_037FB4BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB4BCu);
            uint __lowResumeBit = ctx.R14 & 0xFFFFFFFEu;
            uint r0 = default;
            uint r1 = default;
            uint a_r13_37FB4C4 = default;
            uint addr_r13_37FB4C4 = default;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FB4BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB4BCu);
            }
            // RSBS then RSC from zero. C is true only when R0 was 0, so for example 0:3 becomes
            // FFFFFFFF:FFFFFFFD.
            r0 = ctx.R0;
            uint rsb_r0_0_37FB4BC = 0 - r0;
            ctx.N = (int)rsb_r0_0_37FB4BC < 0;
            ctx.Z = rsb_r0_0_37FB4BC == 0;
            ctx.C = 0 >= r0;
            ctx.V = (int)(((0 ^ r0) & (0 ^ rsb_r0_0_37FB4BC))) < 0;
            ctx.R0 = r0 = rsb_r0_0_37FB4BC;
            r1 = ctx.R1;
            uint sbc_r1_0_37FB4C0 = (uint)(!ctx.C ? 1 : 0);
            uint rsb_result_r1_0_37FB4C0 = 0 - r1 - sbc_r1_0_37FB4C0;
            ctx.R1 = r1 = rsb_result_r1_0_37FB4C0;
            // Seven words are loaded upward from R13, and R13 moves up 28 bytes. The saving from
            // CPUTiming.SequentialSaving is taken off the cycle count.
            a_r13_37FB4C4 = ctx.R13;
            addr_r13_37FB4C4 = a_r13_37FB4C4;
            ctx.R4 = M.Read32(addr_r13_37FB4C4);
            ctx.R5 = M.Read32(addr_r13_37FB4C4 + 4 * 1);
            ctx.R6 = M.Read32(addr_r13_37FB4C4 + 4 * 2);
            ctx.R7 = M.Read32(addr_r13_37FB4C4 + 4 * 3);
            ctx.R11 = M.Read32(addr_r13_37FB4C4 + 4 * 4);
            ctx.R12 = M.Read32(addr_r13_37FB4C4 + 4 * 5);
            ctx.R14 = M.Read32(addr_r13_37FB4C4 + 4 * 6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_r13_37FB4C4, 7);
            ctx.R13 = a_r13_37FB4C4 + 28;
            uint branch_lr_37FB4F4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_lr_37FB4F4, (branch_lr_37FB4F4 & 1u) != 0);
            // This routine has no internal labels, so any return address from 0x037FB4BE to
            // 0x037FB4E3 throws JumpError. Other addresses that differ from the entry one go to
            // IndirectJump and TailJump.
            if ((branch_lr_37FB4F4 & 0xFFFFFFFE) != __lowResumeBit)
            {
                if ((branch_lr_37FB4F4 & 0xFFFFFFFEu) - 0x037FB4BEu < (0x037FB4E4u - 0x037FB4BEu))
                {
                    throw Recomp.JumpError("static_1_037FB4BC", 0x037FB4C8u, branch_lr_37FB4F4);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, branch_lr_37FB4F4);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            // Sets the CPSR Thumb bit from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
