/*
 * Finishes an already completed shift-and-add loop: bit 0 of R4 picks either R11:R12 or R1:R0
 * shifted right by R5 as the 64-bit result in R1:R0, and a negative R4 negates it. Each exit pops
 * R4 to R7, R11, R12 and R14 from R13 and returns through R14. Three resume labels let the runtime
 * re-enter at the sign test, the negation or the high-word clear.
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
        public static void static_1_037FB474(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB474u);
            // The caller's return address with bit 0 cleared, compared at each exit to recognise a
            // plain return.
            uint __lowResumeBit = ctx.R14 & 0xFFFFFFFEu;
            // Only the three labels in this routine's range can be resumed. The first one
            // TakePendingResume accepts is jumped to, skipping the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FB4ACu)) goto resume_037FB4AC;
                if (Recomp.TakePendingResume(0x037FB4BCu)) goto resume_037FB4BC;
                if (Recomp.TakePendingResume(0x037FB4D0u)) goto resume_037FB4D0;
            }
            uint old_r4_37FB47C = default;
            uint r0 = default;
            uint r1 = default;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x037FB474u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB474u);
            }
            // R7 receives R4 & 1 as scratch. A clear bit 0 copies R11:R12 into R1:R0 as the
            // result.
            old_r4_37FB47C = ctx.R4;
            uint tst_r4_37FB664 = old_r4_37FB47C & (1u << (int)0);
            ctx.Z = tst_r4_37FB664 == 0;
            ctx.R7 = tst_r4_37FB664;
            if (ctx.Z)
            {
                ctx.R0 = ctx.R12;
            }
            if (ctx.Z)
            {
                ctx.R1 = ctx.R11;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 6;
                uint cmp_r5_37FB670 = ctx.R5;
                uint cmp_r32_37FB670 = 32;
                // Signed compare of R5 with 32. R7 keeps R5 - 32, which is used as the shift
                // amount when R5 is 32 or more.
                uint cmp_lhs_r5_37FB670 = cmp_r5_37FB670 - cmp_r32_37FB670;
                ctx.N = (int)cmp_lhs_r5_37FB670 < 0;
                ctx.V = (int)(((cmp_r5_37FB670 ^ cmp_r32_37FB670) & (cmp_r5_37FB670 ^ cmp_lhs_r5_37FB670))) < 0;
                ctx.R7 = cmp_lhs_r5_37FB670;
                // For R5 >= 32, R0 takes R1 shifted right by R5 - 32. For example, R5=33 gives R0
                // = R1 >> 1, and resume_037FB4D0 clears R1.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Shifter.LSR(ctx.R1, ctx.R7 & 0xFF);
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto resume_037FB4D0;
                }
                Scheduler.Cycles += 16;
                // For R5 < 32, the bits of R1 that fall below bit 0 move into the top of R0. For
                // example, R5=4 gives R0 = (R0 >> 4) | (R1 << 28).
                ctx.R7 = 32u - ctx.R5;
                ctx.R0 = Shifter.LSR(ctx.R0, ctx.R5 & 0xFF);
                ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R7 & 0xFF);
                ctx.R1 = Shifter.LSR(ctx.R1, ctx.R5 & 0xFF);
                Scheduler.Cycles += 4;
            }
        // A non-negative R4 skips the negation and returns straight away. A negative R4 falls into
        // resume_037FB4BC.
        resume_037FB4AC:
            Scheduler.Cycles += 4;
            uint cmp_r4_37FB48C = ctx.R4;
            uint cmp_r0_37FB48C = 0;
            uint cmp_lhs_r4_37FB48C = cmp_r4_37FB48C - cmp_r0_37FB48C;
            ctx.N = (int)cmp_lhs_r4_37FB48C < 0;
            ctx.Z = cmp_lhs_r4_37FB48C == 0;
            ctx.C = cmp_r4_37FB48C >= cmp_r0_37FB48C;
            ctx.V = (int)(((cmp_r4_37FB48C ^ cmp_r0_37FB48C) & (cmp_r4_37FB48C ^ cmp_lhs_r4_37FB48C))) < 0;
            uint old_lr_37FB48C = default;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 6;
                // Pops the seven saved words from R13, moves R13 up 28 bytes, and credits the
                // cycles that CPUTiming.SequentialSaving reports for the burst.
                uint a_r13_37FB490 = ctx.R13;
                uint addr_r13_37FB490 = a_r13_37FB490;
                ctx.R4 = M.Read32(addr_r13_37FB490);
                ctx.R5 = M.Read32(addr_r13_37FB490 + 4 * 1);
                ctx.R6 = M.Read32(addr_r13_37FB490 + 4 * 2);
                ctx.R7 = M.Read32(addr_r13_37FB490 + 4 * 3);
                ctx.R11 = M.Read32(addr_r13_37FB490 + 4 * 4);
                ctx.R12 = M.Read32(addr_r13_37FB490 + 4 * 5);
                ctx.R14 = M.Read32(addr_r13_37FB490 + 4 * 6);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_r13_37FB490, 7);
                ctx.R13 = a_r13_37FB490 + 28;
                old_lr_37FB48C = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(old_lr_37FB48C, (old_lr_37FB48C & 1u) != 0);
                // Returns that do not match the entry address are dispatched as follows. The three
                // labels re-enter this routine, other addresses from 0x037FB476 to 0x037FB4E3
                // throw, and the rest go to IndirectJump.
                if ((old_lr_37FB48C & 0xFFFFFFFE) != __lowResumeBit)
                {
                    switch (old_lr_37FB48C & 0xFFFFFFFE)
                    {
                        case 0x037FB4ACu: goto resume_037FB4AC;
                        case 0x037FB4BCu: goto resume_037FB4BC;
                        case 0x037FB4D0u: goto resume_037FB4D0;
                    }
                    if ((old_lr_37FB48C & 0xFFFFFFFEu) - 0x037FB476u < (0x037FB4E4u - 0x037FB476u))
                    {
                        throw Recomp.JumpError("static_1_037FB474", 0x037FB4B8u, old_lr_37FB48C);
                    }
                    uint __ret57 = ctx.R14;
                    Recomp.IndirectJump(ctx, old_lr_37FB48C);
                    Recomp.TailJump(ctx, __ret57, __lowResumeBit);
                }
                // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5) before
                // returning.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
        resume_037FB4BC:
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FB4BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB4BCu);
            }
            // Two-word negate of R1:R0. For example, 0:1 becomes FFFFFFFF:FFFFFFFF, because C is
            // false whenever R0 was non-zero.
            r0 = ctx.R0;
            uint rsb_r0_0_37FB490 = 0 - r0;
            ctx.N = (int)rsb_r0_0_37FB490 < 0;
            ctx.Z = rsb_r0_0_37FB490 == 0;
            ctx.C = 0 >= r0;
            ctx.V = (int)(((0 ^ r0) & (0 ^ rsb_r0_0_37FB490))) < 0;
            ctx.R0 = r0 = rsb_r0_0_37FB490;
            r1 = ctx.R1;
            uint sbc_r1_0_37FB494 = (uint)(!ctx.C ? 1 : 0);
            uint rsb_result_r1_0_37FB494 = 0 - r1 - sbc_r1_0_37FB494;
            ctx.R1 = r1 = rsb_result_r1_0_37FB494;
            // Restores the saved registers and returns with the same dispatch as the other exits.
            uint ldmStart_37FB498 = ctx.R13;
            uint ldmAddr_37FB498 = ldmStart_37FB498;
            ctx.R4 = M.Read32(ldmAddr_37FB498);
            ctx.R5 = M.Read32(ldmAddr_37FB498 + 4 * 1);
            ctx.R6 = M.Read32(ldmAddr_37FB498 + 4 * 2);
            ctx.R7 = M.Read32(ldmAddr_37FB498 + 4 * 3);
            ctx.R11 = M.Read32(ldmAddr_37FB498 + 4 * 4);
            ctx.R12 = M.Read32(ldmAddr_37FB498 + 4 * 5);
            ctx.R14 = M.Read32(ldmAddr_37FB498 + 4 * 6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr_37FB498, 7);
            ctx.R13 = ldmStart_37FB498 + 28;
            old_lr_37FB48C = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(old_lr_37FB48C, (old_lr_37FB48C & 1u) != 0);
            if ((old_lr_37FB48C & 0xFFFFFFFE) != __lowResumeBit)
            {
                switch (old_lr_37FB48C & 0xFFFFFFFE)
                {
                    case 0x037FB4ACu: goto resume_037FB4AC;
                    case 0x037FB4BCu: goto resume_037FB4BC;
                    case 0x037FB4D0u: goto resume_037FB4D0;
                }
                if ((old_lr_37FB48C & 0xFFFFFFFEu) - 0x037FB476u < (0x037FB4E4u - 0x037FB476u))
                {
                    throw Recomp.JumpError("static_1_037FB474", 0x037FB4C8u, old_lr_37FB48C);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, old_lr_37FB48C);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
            return;
        // Clears the high word left by a shift of 32 or more. The result is negated only when R4
        // is negative.
        resume_037FB4D0:
            Scheduler.Cycles += 6;
            ctx.R1 = 0;
            uint cmp_r4_37FB4D4 = ctx.R4;
            uint cmp_r0_37FB4D4 = 0;
            uint cmp_lhs_r4_37FB4D4 = cmp_r4_37FB4D4 - cmp_r0_37FB4D4;
            ctx.N = (int)cmp_lhs_r4_37FB4D4 < 0;
            ctx.Z = cmp_lhs_r4_37FB4D4 == 0;
            ctx.C = cmp_r4_37FB4D4 >= cmp_r0_37FB4D4;
            ctx.V = (int)(((cmp_r4_37FB4D4 ^ cmp_r0_37FB4D4) & (cmp_r4_37FB4D4 ^ cmp_lhs_r4_37FB4D4))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto resume_037FB4BC;
            }
            // Non-negative R4: pop and return without negating.
            Scheduler.Cycles += 6;
            uint ldmStart_37FB4DC = ctx.R13;
            uint ldmAddr_37FB4DC = ldmStart_37FB4DC;
            ctx.R4 = M.Read32(ldmAddr_37FB4DC);
            ctx.R5 = M.Read32(ldmAddr_37FB4DC + 4 * 1);
            ctx.R6 = M.Read32(ldmAddr_37FB4DC + 4 * 2);
            ctx.R7 = M.Read32(ldmAddr_37FB4DC + 4 * 3);
            ctx.R11 = M.Read32(ldmAddr_37FB4DC + 4 * 4);
            ctx.R12 = M.Read32(ldmAddr_37FB4DC + 4 * 5);
            ctx.R14 = M.Read32(ldmAddr_37FB4DC + 4 * 6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr_37FB4DC, 7);
            ctx.R13 = ldmStart_37FB4DC + 28;
            uint branch_lr_37FB4E0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_lr_37FB4E0, (branch_lr_37FB4E0 & 1u) != 0);
            // The same return dispatch; the address passed to JumpError identifies this exit.
            if ((branch_lr_37FB4E0 & 0xFFFFFFFE) != __lowResumeBit)
            {
                switch (branch_lr_37FB4E0 & 0xFFFFFFFE)
                {
                    case 0x037FB4ACu: goto resume_037FB4AC;
                    case 0x037FB4BCu: goto resume_037FB4BC;
                    case 0x037FB4D0u: goto resume_037FB4D0;
                }
                if ((branch_lr_37FB4E0 & 0xFFFFFFFEu) - 0x037FB476u < (0x037FB4E4u - 0x037FB476u))
                {
                    throw Recomp.JumpError("static_1_037FB474", 0x037FB4E0u, branch_lr_37FB4E0);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, branch_lr_37FB4E0);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
