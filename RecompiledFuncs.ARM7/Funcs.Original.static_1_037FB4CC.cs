/*
 * Returns a 64-bit zero in R1:R0 and restores the saved registers. A negative R4 routes the exit
 * through Funcs.static_1_037FB4BC. A non-negative R4 pops R4 to R7, R11, R12 and R14 from R13
 * itself and returns through R14.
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
        public static void static_1_037FB4CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB4CCu);
            uint __lowResumeBit = ctx.R14 & 0xFFFFFFFEu;
            uint old_r4_37FB4D4 = default;
            uint a_r13_37FB4F4 = default;
            uint addr_r13_37FB4F4 = default;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FB4CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB4CCu);
            }
            // The result is set to 0:0 before the sign of R4 is examined.
            ctx.R0 = 0;
            ctx.R1 = 0;
            old_r4_37FB4D4 = ctx.R4;
            // Compares R4 with 0. V is always false against zero, so N != V means R4 is negative.
            uint cmp_r4_37FB4F0 = old_r4_37FB4D4;
            uint cmp_r0_37FB4F0 = 0;
            uint cmp_lhs_r4_37FB4F0 = cmp_r4_37FB4F0 - cmp_r0_37FB4F0;
            ctx.N = (int)cmp_lhs_r4_37FB4F0 < 0;
            ctx.Z = cmp_lhs_r4_37FB4F0 == 0;
            ctx.C = cmp_r4_37FB4F0 >= cmp_r0_37FB4F0;
            ctx.V = (int)(((cmp_r4_37FB4F0 ^ cmp_r0_37FB4F0) & (cmp_r4_37FB4F0 ^ cmp_lhs_r4_37FB4F0))) < 0;
            uint retaddr_37FB4F4 = default;
            // A negative R4 passes the zero result to Funcs.static_1_037FB4BC. Recomp.TailJump
            // then continues at the R14 saved before the call, and this method returns without
            // popping anything itself.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                retaddr_37FB4F4 = ctx.R14;
                Funcs.static_1_037FB4BC(ctx);
                Recomp.TailJump(ctx, retaddr_37FB4F4, __lowResumeBit);
                return;
            }
            Scheduler.Cycles += 6;
            // Non-negative R4: seven words are restored from R13, which moves up 28 bytes, with
            // the sequential-access saving credited to the cycle count.
            a_r13_37FB4F4 = ctx.R13;
            addr_r13_37FB4F4 = a_r13_37FB4F4;
            ctx.R4 = M.Read32(addr_r13_37FB4F4);
            ctx.R5 = M.Read32(addr_r13_37FB4F4 + 4 * 1);
            ctx.R6 = M.Read32(addr_r13_37FB4F4 + 4 * 2);
            ctx.R7 = M.Read32(addr_r13_37FB4F4 + 4 * 3);
            ctx.R11 = M.Read32(addr_r13_37FB4F4 + 4 * 4);
            ctx.R12 = M.Read32(addr_r13_37FB4F4 + 4 * 5);
            ctx.R14 = M.Read32(addr_r13_37FB4F4 + 4 * 6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_r13_37FB4F4, 7);
            ctx.R13 = a_r13_37FB4F4 + 28;
            uint branch_lr_37FB4F4 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_lr_37FB4F4, (branch_lr_37FB4F4 & 1u) != 0);
            // A return address other than the entry one throws if it falls between 0x037FB4CE and
            // 0x037FB4E3, and otherwise goes through IndirectJump.
            if ((branch_lr_37FB4F4 & 0xFFFFFFFE) != __lowResumeBit)
            {
                if ((branch_lr_37FB4F4 & 0xFFFFFFFEu) - 0x037FB4CEu < (0x037FB4E4u - 0x037FB4CEu))
                {
                    throw Recomp.JumpError("static_1_037FB4CC", 0x037FB4E0u, branch_lr_37FB4F4);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, branch_lr_37FB4F4);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
