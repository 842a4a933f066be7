/*
 * Runs a shift-and-add loop on a 96-bit value R7:R1:R0, with R3:R2 as the amount subtracted once
 * and then added back each pass, while R11:R12 is shifted left one bit per step and R6 counts the
 * steps left. Whenever R7 becomes non-negative, control passes to Funcs.static_1_037FB404. When R6
 * runs out, R4 picks the result: bit 0 clear returns R11:R12, bit 0 set returns R1:R0 shifted
 * right by R5, and a negative R4 negates it. Every exit pops R4 to R7, R11, R12 and R14 from R13
 * and returns through R14.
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
        public static void FUN_037FB41C(RecompContext ctx)
        {
            // __lowResumeBit is the caller's return address with bit 0 cleared. Each exit compares
            // the popped R14 against it to tell an ordinary return from a jump back into this
            // routine.
            Recomp.NoteEntry(0x037FB41Cu);
            uint __lowResumeBit = ctx.R14 & 0xFFFFFFFEu;
            // If the runtime is resuming mid-routine, each of the five internal labels is offered
            // to TakePendingResume in turn. The first one it accepts is jumped to directly,
            // skipping the entry block and its cycle charge.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FB438u)) goto resume_037FB438;
                if (Recomp.TakePendingResume(0x037FB46Cu)) goto resume_037FB46C;
                if (Recomp.TakePendingResume(0x037FB4ACu)) goto resume_037FB4AC;
                if (Recomp.TakePendingResume(0x037FB4BCu)) goto resume_037FB4BC;
                if (Recomp.TakePendingResume(0x037FB4D0u)) goto resume_037FB4D0;
            }
            // These locals only mirror registers. Each one is reloaded from ctx before it is read,
            // so the default values never reach a result.
            uint r0 = default;
            uint r1 = default;
            uint r7 = default;
            uint r12 = default;
            // Charges the entry block's 14 cycles and records the block. If the running total has
            // reached NextEvent, the scheduler's due events run before any register is touched.
            Scheduler.Cycles += 14;
            Recomp.NoteBlock(ctx, 0x037FB41Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB41Cu);
            }
            // 64-bit subtract R1:R0 -= R3:R2. The low word sets C to "no borrow" (R0 >= R2
            // unsigned), and the high word then subtracts that borrow.
            r0 = ctx.R0;
            uint sub_562 = ctx.R2;
            uint sub_r0_562 = r0 - sub_562;
            ctx.C = r0 >= sub_562;
            r0 = sub_r0_562;
            ctx.R0 = r0;
            r1 = ctx.R1;
            uint sbc_r3 = ctx.R3;
            // ARM SBC subtracts NOT carry, so a borrow from the low word becomes 1 here. For
            // example, R0=1 and R2=2 give R0=0xFFFFFFFF and C=false, so R1 loses one extra.
            uint sbc_c4_r3 = (uint)(!ctx.C ? 1 : 0);
            uint sub_r1_r3 = r1 - sbc_r3 - sbc_c4_r3;
            // The new C is computed in 64-bit arithmetic so that R3 plus the borrow cannot wrap
            // before the comparison.
            ctx.C = r1 >= (ulong)sbc_r3 + sbc_c4_r3;
            r1 = sub_r1_r3;
            ctx.R1 = r1;
            // A borrow out of the high word lowers R7 by one, which makes R7 the top word of a
            // 96-bit value. For example, R7:R1:R0 = 0:0:1 minus 0:2 gives
            // FFFFFFFF:FFFFFFFF:FFFFFFFF, which is -1.
            r7 = ctx.R7 - (uint)(!ctx.C ? 1 : 0);
            ctx.R7 = r7;
            // Doubling R12 shifts it left with a 0 entering bit 0. The bit pushed out becomes the
            // new bit 0 of R11, so R11:R12 moves left one place as a 64-bit pair.
            uint adds_r12 = ctx.R12;
            uint adds_r12_again = ctx.R12;
            uint adds_result_r12 = adds_r12 + adds_r12_again;
            ctx.C = adds_result_r12 < adds_r12;
            ctx.R12 = r12 = adds_result_r12;
            ctx.R11 = (ctx.R11 << 1) | (uint)(ctx.C ? 1 : 0);
            // Compares R7 with 0. With a zero operand V always comes out false, so N == V holds
            // exactly when R7 is non-negative as a signed value.
            uint cmpRecDone589 = r7;
            uint cmpRhsDone589 = 0;
            uint cmpResDone589 = cmpRecDone589 - cmpRhsDone589;
            ctx.N = (int)cmpResDone589 < 0;
            ctx.Z = cmpResDone589 == 0;
            ctx.C = cmpRecDone589 >= cmpRhsDone589;
            ctx.V = (int)(((cmpRecDone589 ^ cmpRhsDone589) & (cmpRecDone589 ^ cmpResDone589))) < 0;
            uint retaddr_37FB600 = default;
            // A non-negative R7 ends the routine here. Funcs.static_1_037FB404 is called, then
            // Recomp.TailJump continues at the R14 saved just before that call, and this method
            // returns without touching the loop.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                retaddr_37FB600 = ctx.R14;
                Funcs.static_1_037FB404(ctx);
                Recomp.TailJump(ctx, retaddr_37FB600, __lowResumeBit);
                return;
            }
        // Loop head, also a resume target. Each pass spends one count of R6 before doing any
        // arithmetic.
        resume_037FB438:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FB438u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB438u);
            }
            uint sub_r6_37FB438 = ctx.R6 - 1u;
            ctx.Z = sub_r6_37FB438 == 0;
            ctx.R6 = sub_r6_37FB438;
            // R6 reaching zero leaves the loop and falls through to resume_037FB46C. An R6 of 1 on
            // arrival therefore performs no further shift.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 20;
                // ADDS then ADCS doubles R1:R0 as one 64-bit value. The carry out of R1 is then
                // shifted into the bottom of R7, so all of R7:R1:R0 moves left one bit.
                uint adds_r0_37FB464 = ctx.R0;
                uint adds_result_r0_37FB464 = adds_r0_37FB464 + adds_r0_37FB464;
                ctx.C = adds_result_r0_37FB464 < adds_r0_37FB464;
                ctx.R0 = r0 = adds_result_r0_37FB464;
                r1 = ctx.R1;
                uint adcs_c4_37FB464 = (uint)(ctx.C ? 1 : 0);
                uint adcs_result_r1_37FB464 = r1 + r1 + adcs_c4_37FB464;
                ctx.C = (ulong)r1 + (ulong)r1 + adcs_c4_37FB464 > 0xFFFFFFFF;
                ctx.R1 = r1 = adcs_result_r1_37FB464;
                ctx.R7 = (ctx.R7 << 1) | (uint)(ctx.C ? 1 : 0);
                // Adds R3:R2 back to R1:R0 and carries into R7. For example, -1 doubled is
                // FFFFFFFF:FFFFFFFF:FFFFFFFE; adding 0:2 makes R0=0 with carry, R1=0 with carry
                // and R7=0, giving a total of 0.
                r0 = ctx.R0;
                uint adds_r2_37FB468 = ctx.R2;
                uint adds_result_r0_37FB468 = r0 + adds_r2_37FB468;
                ctx.C = adds_result_r0_37FB468 < r0;
                ctx.R0 = r0 = adds_result_r0_37FB468;
                r1 = ctx.R1;
                uint adcs_r3_37FB468 = ctx.R3;
                uint adcs_c4_37FB468 = (uint)(ctx.C ? 1 : 0);
                uint adcs_result_r1_37FB468 = r1 + adcs_r3_37FB468 + adcs_c4_37FB468;
                ctx.C = (ulong)r1 + (ulong)adcs_r3_37FB468 + adcs_c4_37FB468 > 0xFFFFFFFF;
                ctx.R1 = r1 = adcs_result_r1_37FB468;
                ctx.R7 = ctx.R7 + (uint)(ctx.C ? 1 : 0);
                // Shifts R11:R12 left one bit, the same as in the entry block, so the pair
                // advances once per pass.
                uint adds_r12_37FB470 = ctx.R12;
                uint adds_result_r12_37FB470 = adds_r12_37FB470 + adds_r12_37FB470;
                ctx.C = adds_result_r12_37FB470 < adds_r12_37FB470;
                ctx.R12 = r12 = adds_result_r12_37FB470;
                ctx.R11 = (ctx.R11 << 1) | (uint)(ctx.C ? 1 : 0);
                // The same sign test as at entry, this time on the R7 just updated by the add.
                r7 = ctx.R7;
                uint cmpRecDone589_37FB474 = r7;
                uint cmpRhsDone589_37FB474 = 0;
                uint cmpResDone589_37FB474 = cmpRecDone589_37FB474 - cmpRhsDone589_37FB474;
                ctx.N = (int)cmpResDone589_37FB474 < 0;
                ctx.Z = cmpResDone589_37FB474 == 0;
                ctx.C = cmpRecDone589_37FB474 >= cmpRhsDone589_37FB474;
                ctx.V = (int)(((cmpRecDone589_37FB474 ^ cmpRhsDone589_37FB474) & (cmpRecDone589_37FB474 ^ cmpResDone589_37FB474))) < 0;
                // Once R7 is non-negative, the loop ends through Funcs.static_1_037FB404, exactly
                // as the entry block does.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                    retaddr_37FB600 = ctx.R14;
                    Funcs.static_1_037FB404(ctx);
                    Recomp.TailJump(ctx, retaddr_37FB600, __lowResumeBit);
                    return;
                }
                // R7 is still negative, so the pass is charged and the loop repeats for the next
                // R6 count.
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto resume_037FB438;
            }
        // Reached when R6 hits zero. R3:R2 is added to R1:R0 one final time, but neither C nor R7
        // is updated here.
        resume_037FB46C:
            Scheduler.Cycles += 12;
            r0 = ctx.R0;
            uint adds_r2_37FB478 = ctx.R2;
            uint adds_result_r0_37FB46C = r0 + adds_r2_37FB478;
            ctx.C = adds_result_r0_37FB46C < r0;
            ctx.R0 = r0 = adds_result_r0_37FB46C;
            r1 = ctx.R1;
            uint adcs_r3_37FB470 = ctx.R3;
            uint adcs_c4_37FB470 = (uint)(ctx.C ? 1 : 0);
            uint adcs_result_r1_37FB470 = r1 + adcs_r3_37FB470 + adcs_c4_37FB470;
            ctx.R1 = r1 = adcs_result_r1_37FB470;
            // Bit 0 of R4 chooses the result. When it is clear, R11:R12 replaces R1:R0. When it is
            // set, R1:R0 is shifted right by R5 below. R7 only receives the test value as scratch.
            uint tst_r4_37FB664 = ctx.R4 & (1u << (int)0);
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
                // Compares R5 with 32. Unlike a compare with 0, V can be set here, so N == V is
                // the full signed test R5 >= 32. R7 keeps R5 - 32 for the shift that follows.
                uint cmp_r5_37FB670 = ctx.R5;
                uint cmp_r32_37FB670 = 32;
                uint cmp_lhs_r5_37FB670 = cmp_r5_37FB670 - cmp_r32_37FB670;
                ctx.N = (int)cmp_lhs_r5_37FB670 < 0;
                ctx.V = (int)(((cmp_r5_37FB670 ^ cmp_r32_37FB670) & (cmp_r5_37FB670 ^ cmp_lhs_r5_37FB670))) < 0;
                ctx.R7 = cmp_lhs_r5_37FB670;
                // For a shift of 32 or more, only R1 contributes to the low word. For example,
                // R5=40 gives R0 = R1 >> 8, and resume_037FB4D0 then clears R1.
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
                // For a shift below 32, this is a 64-bit logical right shift split across the two
                // words. For example, R5=8 gives R0 = (R0 >> 8) | (R1 << 24) and R1 = R1 >> 8.
                ctx.R7 = 32u - ctx.R5;
                ctx.R0 = Shifter.LSR(ctx.R0, ctx.R5 & 0xFF);
                ctx.R0 = ctx.R0 | Shifter.LSL(ctx.R1, ctx.R7 & 0xFF);
                ctx.R1 = Shifter.LSR(ctx.R1, ctx.R5 & 0xFF);
                Scheduler.Cycles += 4;
            }
        // The sign of R4 decides the exit. A negative R4 falls into resume_037FB4BC to negate
        // R1:R0; otherwise the result is returned as it stands.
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
                // Pops seven words from R13 upward into R4 to R7, R11, R12 and R14, and moves R13
                // up 28 bytes. The multi-word load is cheaper, so the amount
                // CPUTiming.SequentialSaving reports is taken off the cycle count.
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
                // A popped R14 equal to the entry return address is a plain return. Otherwise,
                // known labels jump back inside, any other address in 0x037FB41E to 0x037FB4E3
                // throws, and anything else goes through IndirectJump. Unsigned wrap makes a
                // single compare test both ends: 0x037FB500 gives 0xE2, which is not below 0xC6.
                if ((old_lr_37FB48C & 0xFFFFFFFE) != __lowResumeBit)
                {
                    switch (old_lr_37FB48C & 0xFFFFFFFE)
                    {
                        case 0x037FB438u: goto resume_037FB438;
                        case 0x037FB46Cu: goto resume_037FB46C;
                        case 0x037FB4ACu: goto resume_037FB4AC;
                        case 0x037FB4BCu: goto resume_037FB4BC;
                        case 0x037FB4D0u: goto resume_037FB4D0;
                    }
                    if ((old_lr_37FB48C & 0xFFFFFFFEu) - 0x037FB41Eu < (0x037FB4E4u - 0x037FB41Eu))
                    {
                        throw Recomp.JumpError("FUN_037FB41C", 0x037FB4B8u, old_lr_37FB48C);
                    }
                    uint __ret57 = ctx.R14;
                    Recomp.IndirectJump(ctx, old_lr_37FB48C);
                    Recomp.TailJump(ctx, __ret57, __lowResumeBit);
                }
                // Sets the Thumb state bit, bit 5 of CPSR, from bit 0 of the return address. The
                // mask first clears the old bit 5.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
                return;
            }
        // Negates R1:R0 as a 64-bit value. For example, 0:5 becomes R0=0xFFFFFFFB with C false,
        // and then R1 = 0 - 0 - 1 = 0xFFFFFFFF, giving -5.
        resume_037FB4BC:
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FB4BCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x037FB4BCu);
            }
            r0 = ctx.R0;
            uint rsb_r0_0_37FB490 = 0 - r0;
            ctx.N = (int)rsb_r0_0_37FB490 < 0;
            ctx.Z = rsb_r0_0_37FB490 == 0;
            // For RSBS from 0, C (no borrow) is true only when R0 was 0. Only then does the high
            // word negate without the extra 1.
            ctx.C = 0 >= r0;
            ctx.V = (int)(((0 ^ r0) & (0 ^ rsb_r0_0_37FB490))) < 0;
            ctx.R0 = r0 = rsb_r0_0_37FB490;
            r1 = ctx.R1;
            uint sbc_r1_0_37FB494 = (uint)(!ctx.C ? 1 : 0);
            uint rsb_result_r1_0_37FB494 = 0 - r1 - sbc_r1_0_37FB494;
            ctx.R1 = r1 = rsb_result_r1_0_37FB494;
            // Restores the same seven saved registers and returns through R14 with the same
            // dispatch as the positive-R4 exit.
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
                    case 0x037FB438u: goto resume_037FB438;
                    case 0x037FB46Cu: goto resume_037FB46C;
                    case 0x037FB4ACu: goto resume_037FB4AC;
                    case 0x037FB4BCu: goto resume_037FB4BC;
                    case 0x037FB4D0u: goto resume_037FB4D0;
                }
                if ((old_lr_37FB48C & 0xFFFFFFFEu) - 0x037FB41Eu < (0x037FB4E4u - 0x037FB41Eu))
                {
                    throw Recomp.JumpError("FUN_037FB41C", 0x037FB4C8u, old_lr_37FB48C);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, old_lr_37FB48C);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
            return;
        // Completes the shift of 32 or more by clearing the high word. A negative R4 then routes
        // to the negation at resume_037FB4BC.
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
            Scheduler.Cycles += 6;
            // Non-negative R4 means no negation: pop the saved registers and return.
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
                    case 0x037FB438u: goto resume_037FB438;
                    case 0x037FB46Cu: goto resume_037FB46C;
                    case 0x037FB4ACu: goto resume_037FB4AC;
                    case 0x037FB4BCu: goto resume_037FB4BC;
                    case 0x037FB4D0u: goto resume_037FB4D0;
                }
                if ((branch_lr_37FB4E0 & 0xFFFFFFFEu) - 0x037FB41Eu < (0x037FB4E4u - 0x037FB41Eu))
                {
                    throw Recomp.JumpError("FUN_037FB41C", 0x037FB4E0u, branch_lr_37FB4E0);
                }
                uint __ret57 = ctx.R14;
                Recomp.IndirectJump(ctx, branch_lr_37FB4E0);
                Recomp.TailJump(ctx, __ret57, __lowResumeBit);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
