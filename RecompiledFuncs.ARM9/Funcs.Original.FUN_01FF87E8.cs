/*
 * Computes, in 20.12 fixed point, the adjugate of the 3x3 block of a 12-word source matrix scaled
 * by a factor from a helper, plus a new translation, and writes the 12 results to the destination.
 * It returns 0 in R0, or -1 with the destination untouched when the rounded determinant is zero.
 * The work runs in three stages split by calls to FUN_01FF8F58, FUN_01FF8F2C and FUN_01FF9898, and
 * resumeStage picks the first stage to run when a pending resume names one of their return
 * addresses. Values needed after a call are kept in R4–R11 or in the 104-byte frame, so the stage
 * blocks depend on that shared register and stack state.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The source pointer arrives in R0: nine words m0..m8 at offsets 0–32, then t0..t2 at
        /// 36–44. The destination pointer arrives in R1. The C# method returns only when the popped
        /// return address equals the caller's LR; any other popped address is dispatched as a jump.
        /// </summary>
        public static void FUN_01FF87E8(RecompContext ctx)
        {
            Recomp.NoteEntry(33523688u);
            // Bit 0 is cleared so that comparisons with popped return addresses ignore the Thumb
            // bit. Popping this exact address ends the call normally.
            uint savedLR = ctx.R14 & ~1u;
            // 0 runs every stage from entry. 1, 2 or 3 skip the stages that were finished before
            // the matching call, because each later block is guarded by resumeStage <= n.
            int resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                // Each candidate is a return address that a call below puts in R14, so a match
                // resumes right after that call; only the first match is taken.
                if (Recomp.TakePendingResume(33523928u))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(33524116u))
                {
                    resumeStage = 2;
                }
                else if (Recomp.TakePendingResume(33524560u))
                {
                    resumeStage = 3;
                }
            }
            if (resumeStage == 0)
            {
                // Stage 0 charges its cycles first, and HandleEvents runs once the count reaches
                // the next scheduled event, before any register is saved.
                Scheduler.Cycles += 59L;
                Recomp.NoteBlock(ctx, 33523688u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33523688u);
                }
                // Pushes R3–R11 and LR as ten full-descending words: R3 is at the lowest address
                // and the return address is at SP-4, matching the pop order in both epilogues.
                uint sp = ctx.R13;
                uint a = sp - 40u;
                Write32(a, ctx.R3);
                Write32(a + 4u, ctx.R4);
                Write32(a + 8u, ctx.R5);
                Write32(a + 12u, ctx.R6);
                Write32(a + 16u, ctx.R7);
                Write32(a + 20u, ctx.R8);
                Write32(a + 24u, ctx.R9);
                Write32(a + 28u, ctx.R10);
                Write32(a + 32u, ctx.R11);
                Write32(a + 36u, ctx.R14);
                // The saving that SequentialSaving reports for ten consecutive stores from a is
                // taken off the cycle count.
                Scheduler.Cycles -= (long)SequentialSaving(a, 10, true);
                ctx.R13 = sp - 40u;
                // Frame: SP+0 holds the destination pointer, SP+4..12 hold sign words, SP+16..52
                // hold values kept across calls, and SP+56..103 is a 12-word scratch result.
                ctx.R13 = ctx.R13 - 104u;
                // R10 keeps the source pointer for the whole function, and every matrix read below
                // is relative to it.
                ctx.R10 = ctx.R0;
                ctx.R0 = Word(ctx.R10 + 20u);
                ctx.R3 = Word(ctx.R10 + 24u);
                ctx.R2 = Word(ctx.R10 + 12u);
                ctx.R6 = Word(ctx.R10 + 32u);
                // When destination equals source, results go to the scratch area at SP+56, so no
                // source word is overwritten while later steps still read it. Otherwise R9 points
                // straight at the destination. The destination is also saved at SP+0 for the
                // in-place call in stage 2.
                ctx.R9 = ctx.R13 + 56u;
                uint mf_101 = ctx.R10 - ctx.R1;
                ctx.Z = mf_101 == 0u;
                Write32(ctx.R13, ctx.R1);
                if (!ctx.Z)
                {
                    ctx.R9 = ctx.R1;
                }
                // c1 = m3*m8 - m5*m6 as a signed 64-bit value. Each (ulong)(int) product keeps the
                // low 64 bits of the signed product, and the high words are subtracted with the
                // borrow from the low words.
                ulong smul64_p0 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R6;
                ctx.R11 = (uint)smul64_p0;
                ctx.R8 = (uint)(smul64_p0 >> 32);
                ulong smul64_p1 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R3;
                ctx.R7 = (uint)smul64_p1;
                ctx.R1 = (uint)(smul64_p1 >> 32);
                uint sub_p2 = ctx.R11;
                uint sbc_p2 = ctx.R7;
                uint rsb_p2 = sub_p2 - sbc_p2;
                // C is set when the low subtract does not wrap, so the high-word subtract below
                // takes one extra only on a borrow.
                ctx.C = sub_p2 >= sbc_p2;
                ctx.R7 = rsb_p2;
                ctx.R12 = ctx.R8 - ctx.R1 - (ctx.C ? 0u : 1u);
                ctx.R4 = Word(ctx.R10 + 16u);
                ctx.R5 = Word(ctx.R10 + 28u);
                uint add_p3 = ctx.R7;
                uint imm_p3 = 2048u;
                // Adding 2048, half of 4096, before the shift by 12 rounds c1 to nearest. The
                // carry out of the low word is added into the high word before the shift.
                uint sum_p3 = add_p3 + imm_p3;
                ctx.C = sum_p3 < add_p3;
                ctx.R1 = sum_p3;
                // c0 = m4*m8 - m5*m7, built the same way and rounded the same way.
                ulong smul64_p4 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R6;
                ctx.R11 = (uint)smul64_p4;
                ctx.R8 = (uint)(smul64_p4 >> 32);
                ulong smul64_p5 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R5;
                ctx.R7 = (uint)smul64_p5;
                ctx.R6 = (uint)(smul64_p5 >> 32);
                ctx.R0 = ctx.R12 + (ctx.C ? 1u : 0u);
                uint sub_p6 = ctx.R11;
                uint sbc_p6 = ctx.R7;
                uint rsb_p6 = sub_p6 - sbc_p6;
                ctx.C = sub_p6 >= sbc_p6;
                ctx.R7 = rsb_p6;
                ctx.R6 = ctx.R8 - ctx.R6 - (ctx.C ? 0u : 1u);
                // (lo >> 12) | (hi << 20) takes bits 12..43 of the 64-bit value, which is an
                // arithmetic shift right by 12 truncated to 32 bits.
                ctx.R8 = ctx.R1 >> 12;
                ctx.R8 = ctx.R8 | (ctx.R0 << 20);
                // c2 = m3*m7 - m4*m6.
                ulong smul64_p7 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R5;
                ctx.R1 = (uint)smul64_p7;
                ctx.R0 = (uint)(smul64_p7 >> 32);
                uint add_p8 = ctx.R7;
                uint imm_p8 = 2048u;
                uint sum_p8 = add_p8 + imm_p8;
                ctx.C = sum_p8 < add_p8;
                ctx.R7 = sum_p8;
                ulong smul64_p9 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R3;
                ctx.R5 = (uint)smul64_p9;
                ctx.R3 = (uint)(smul64_p9 >> 32);
                ctx.R2 = ctx.R6 + (ctx.C ? 1u : 0u);
                // With the identity block (4096 on the diagonal), c0 is 16777216 + 2048 before the
                // shift, and this yields 4096.
                ctx.R7 = ctx.R7 >> 12;
                ctx.R7 = ctx.R7 | (ctx.R2 << 20);
                uint sub_p10 = ctx.R1;
                uint sbc_p10 = ctx.R5;
                uint rsb_p10 = sub_p10 - sbc_p10;
                ctx.C = sub_p10 >= sbc_p10;
                ctx.R1 = rsb_p10;
                ctx.R5 = ctx.R0 - ctx.R3 - (ctx.C ? 0u : 1u);
                // Determinant = m0*c0 - m1*c1 + m2*c2. The first two products are subtracted in 64
                // bits, and the third is added to that pair with a multiply-accumulate.
                ctx.R2 = Word(ctx.R10);
                uint add_p11 = ctx.R1;
                uint imm_p11 = 2048u;
                uint sum_p11 = add_p11 + imm_p11;
                ctx.C = sum_p11 < add_p11;
                ctx.R6 = sum_p11;
                ctx.R11 = Word(ctx.R10 + 4u);
                ulong smul64_p12 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R7;
                ctx.R4 = (uint)smul64_p12;
                ctx.R3 = (uint)(smul64_p12 >> 32);
                ulong smul64_p13 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R8;
                ctx.R1 = (uint)smul64_p13;
                ctx.R0 = (uint)(smul64_p13 >> 32);
                ctx.R2 = ctx.R5 + (ctx.C ? 1u : 0u);
                ctx.R6 = ctx.R6 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R2 << 20);
                uint sub_p14 = ctx.R4;
                uint sbc_p14 = ctx.R1;
                uint rsb_p14 = sub_p14 - sbc_p14;
                ctx.C = sub_p14 >= sbc_p14;
                ctx.R2 = rsb_p14;
                ctx.R1 = Word(ctx.R10 + 8u);
                ctx.R0 = ctx.R3 - ctx.R0 - (ctx.C ? 0u : 1u);
                ulong smlal64_p15 = (ulong)(int)ctx.R1 * (ulong)(int)ctx.R6 + ((ulong)ctx.R0 << 32 | ctx.R2);
                ctx.R2 = (uint)smlal64_p15;
                ctx.R0 = (uint)(smlal64_p15 >> 32);
                uint add_p16 = ctx.R2;
                uint imm_p16 = 2048u;
                // The determinant gets the same +2048 rounding and shift. For the identity block
                // it comes out as 4096.
                uint sum_p16 = add_p16 + imm_p16;
                ctx.C = sum_p16 < add_p16;
                ctx.V = ((add_p16 ^ sum_p16) & (imm_p16 ^ sum_p16)) >> 31 != 0u;
                ctx.R1 = sum_p16;
                ctx.R2 = ctx.R0 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 >> 12;
                // The sign words (0 or 0xFFFFFFFF) of c1, c0 and c2 are saved because stage 2
                // multiplies these values with unsigned 64-bit multiplies. It needs their high
                // words to make the products signed.
                ctx.R1 = (uint)((int)ctx.R8 >> 31);
                Write32(ctx.R13 + 4u, ctx.R1);
                ctx.R1 = (uint)((int)ctx.R7 >> 31);
                Write32(ctx.R13 + 8u, ctx.R1);
                ctx.R1 = (uint)((int)ctx.R6 >> 31);
                Write32(ctx.R13 + 12u, ctx.R1);
                // The flags come from the rounded determinant, and a zero result takes the early
                // exit. R1 is zeroed before either path runs.
                uint orr_p17 = ctx.R0 | (ctx.R2 << 20);
                ctx.N = (int)orr_p17 < 0;
                ctx.Z = orr_p17 == 0u;
                ctx.C = (ctx.R2 & 4096u) != 0u;
                ctx.R0 = orr_p17;
                ctx.R1 = 0u;
                if (ctx.Z)
                {
                    // Zero determinant: drops the frame, sets R0 to 0 - 1, which is -1, and pops
                    // the saved registers. Nothing is written to the destination.
                    ctx.R13 = ctx.R13 + 104u;
                    ctx.R0 = ctx.R1 - 1u;
                    Scheduler.Cycles += 1L;
                    uint v_early = ctx.R13;
                    uint a_early = v_early;
                    ctx.R3 = Read32(a_early);
                    ctx.R4 = Read32(a_early + 4u);
                    ctx.R5 = Read32(a_early + 8u);
                    ctx.R6 = Read32(a_early + 12u);
                    ctx.R7 = Read32(a_early + 16u);
                    ctx.R8 = Read32(a_early + 20u);
                    ctx.R9 = Read32(a_early + 24u);
                    ctx.R10 = Read32(a_early + 28u);
                    ctx.R11 = Read32(a_early + 32u);
                    uint v_early_ret = Read32(a_early + 36u);
                    Scheduler.Cycles -= (long)SequentialSaving(a_early, 10, false);
                    ctx.R13 = v_early + 40u;
                    Scheduler.Cycles += (long)JumpCycles(v_early_ret, (v_early_ret & 1u) != 0u);
                    // A popped address that is not the caller's but equals the third call's return
                    // address sets resumeStage to 3. That skips every stage block and falls into
                    // the closing epilogue loop.
                    if ((v_early_ret & ~1u) != savedLR && (v_early_ret & ~1u) == 33524560u)
                    {
                        resumeStage = 3;
                    }
                    else
                    {
                        // Any other popped address that is not the caller's is handled as a jump.
                        // An address in the 882-byte window from 33523690 upward throws JumpError;
                        // the rest go through IndirectJump and then TailJump.
                        if ((v_early_ret & ~1u) != savedLR)
                        {
                            if ((v_early_ret & ~1u) - 33523690u <= 0x371u)
                            {
                                throw Recomp.JumpError("FUN_01FF87E8", 0x1FF88D0u, v_early_ret);
                            }
                            uint earlyLR = ctx.R14;
                            Recomp.IndirectJump(ctx, v_early_ret);
                            Recomp.TailJump(ctx, earlyLR, savedLR);
                        }
                        // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the popped return
                        // address, so the caller runs in the state its return address names.
                        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((v_early_ret & 1u) << 5), 0xFF);
                        return;
                    }
                }
                else
                {
                    // Nonzero determinant: R0 holds it and R1 is 0 when FUN_01FF8F58 is called.
                    // R14 is set to stage 1's address, so both a normal return and a resume
                    // continue there.
                    Scheduler.Cycles += 1L;
                    Scheduler.Cycles += 2L;
                    ctx.R14 = 33523928u;
                    Recomp.PushActiveCall(33523928u);
                    Funcs.FUN_01FF8F58(ctx);
                    Recomp.PopActiveCall();
                    // During an unwind that cannot resume at this address, the method returns at
                    // once, leaving the frame and pushed registers on the emulated stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33523928u))
                    {
                        return;
                    }
                }
            }
            if (resumeStage <= 1)
            {
                // Stage 1 computes the other six cofactors from the source with a plain >> 12 and
                // no +2048 rounding, unlike the three from stage 0. It does not read the R0 left
                // by FUN_01FF8F58.
                Scheduler.Cycles += 48L;
                ctx.R1 = Word(ctx.R10 + 8u);
                ctx.R2 = Word(ctx.R10 + 28u);
                ctx.R11 = Word(ctx.R10 + 16u);
                ulong smul64_0335530c = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R1;
                ctx.R0 = (uint)smul64_0335530c;
                ctx.R4 = (uint)(smul64_0335530c >> 32);
                ulong smul64_03355320 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R1;
                ctx.R3 = (uint)smul64_03355320;
                ctx.R2 = (uint)(smul64_03355320 >> 32);
                ctx.R5 = Word(ctx.R10 + 24u);
                // The low and high halves of m4*m2 and m6*m2 are parked at SP+20/24 and SP+28/32
                // while the registers serve other products. They are read back as subtrahends
                // below.
                Write32(ctx.R13 + 24u, ctx.R2);
                Write32(ctx.R13 + 20u, ctx.R3);
                ulong smul64_03355334 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R1;
                ctx.R3 = (uint)smul64_03355334;
                ctx.R2 = (uint)(smul64_03355334 >> 32);
                Write32(ctx.R13 + 32u, ctx.R2);
                ctx.R2 = Word(ctx.R10 + 32u);
                Write32(ctx.R13 + 28u, ctx.R3);
                // m8 is stored at SP+16 and reloaded twice: once for m1*m8 and once for m0*m8.
                Write32(ctx.R13 + 16u, ctx.R2);
                ctx.R5 = Word(ctx.R13 + 16u);
                uint v_03355348 = ctx.R10;
                // R3 = m0 and R14 = m1, loaded as one two-word transfer.
                ctx.R3 = Read32(v_03355348);
                ctx.R14 = Read32(v_03355348 + 4u);
                Scheduler.Cycles -= (long)SequentialSaving(v_03355348, 2, false);
                ulong smul64_0335534c = (ulong)(int)ctx.R14 * (ulong)(int)ctx.R5;
                ctx.R12 = (uint)smul64_0335534c;
                ctx.R5 = (uint)(smul64_0335534c >> 32);
                uint sub_03355350 = ctx.R12;
                uint sbc_03355350 = ctx.R0;
                uint rsb_03355350 = sub_03355350 - sbc_03355350;
                ctx.C = sub_03355350 >= sbc_03355350;
                ctx.R0 = rsb_03355350;
                ctx.R2 = Word(ctx.R10 + 12u);
                // R0:R4 now holds m1*m8 - m2*m7, shifted next into R5.
                ctx.R4 = ctx.R5 - ctx.R4 - (ctx.C ? 0u : 1u);
                ulong smul64_03355360 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R1;
                ctx.R1 = (uint)smul64_03355360;
                ctx.R5 = (uint)(smul64_03355360 >> 32);
                // Only the high word of m3*m2 is stored, at SP+40. Its low word stays in R1 until
                // the last subtract.
                Write32(ctx.R13 + 40u, ctx.R5);
                ctx.R5 = ctx.R0 >> 12;
                ctx.R11 = Word(ctx.R10 + 20u);
                ctx.R5 = ctx.R5 | (ctx.R4 << 20);
                ulong smul64_03355370 = (ulong)(int)ctx.R14 * (ulong)(int)ctx.R11;
                ctx.R4 = (uint)smul64_03355370;
                ctx.R2 = (uint)(smul64_03355370 >> 32);
                ctx.R0 = Word(ctx.R13 + 20u);
                uint sub_03355374 = ctx.R4;
                uint sbc_03355374 = ctx.R0;
                uint rsb_03355374 = sub_03355374 - sbc_03355374;
                ctx.C = sub_03355374 >= sbc_03355374;
                ctx.R4 = rsb_03355374;
                ctx.R0 = Word(ctx.R13 + 24u);
                ctx.R4 = ctx.R4 >> 12;
                ctx.R0 = ctx.R2 - ctx.R0 - (ctx.C ? 0u : 1u);
                // R4 = (m1*m5 - m2*m4) >> 12, using the m4*m2 halves from SP+20/24.
                ctx.R4 = ctx.R4 | (ctx.R0 << 20);
                ctx.R0 = Word(ctx.R13 + 16u);
                ctx.R2 = Word(ctx.R13 + 28u);
                ulong smul64_03355380 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R0;
                ctx.R12 = (uint)smul64_03355380;
                ctx.R0 = (uint)(smul64_03355380 >> 32);
                uint sub_03355384 = ctx.R12;
                uint sbc_03355384 = ctx.R2;
                uint rsb_03355384 = sub_03355384 - sbc_03355384;
                ctx.C = sub_03355384 >= sbc_03355384;
                ctx.R2 = rsb_03355384;
                ctx.R12 = Word(ctx.R13 + 32u);
                ctx.R0 = ctx.R0 - ctx.R12 - (ctx.C ? 0u : 1u);
                ulong smul64_03355388 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R11;
                ctx.R12 = (uint)smul64_03355388;
                ctx.R11 = (uint)(smul64_03355388 >> 32);
                ctx.R3 = Word(ctx.R13 + 40u);
                uint sub_0335538c = ctx.R12;
                uint sbc_0335538c = ctx.R1;
                uint rsb_0335538c = sub_0335538c - sbc_0335538c;
                ctx.N = (int)rsb_0335538c < 0;
                ctx.Z = rsb_0335538c == 0u;
                ctx.C = sub_0335538c >= sbc_0335538c;
                ctx.V = ((sub_0335538c ^ sbc_0335538c) & (sub_0335538c ^ rsb_0335538c)) >> 31 != 0u;
                ctx.R1 = rsb_0335538c;
                ctx.R3 = ctx.R11 - ctx.R3 - (ctx.C ? 0u : 1u);
                ctx.R11 = ctx.R2 >> 12;
                // R11 = (m0*m8 - m2*m6) >> 12, using the m6*m2 halves from SP+28/32.
                ctx.R11 = ctx.R11 | (ctx.R0 << 20);
                ctx.R0 = ctx.R1 >> 12;
                ctx.R0 = ctx.R0 | (ctx.R3 << 20);
                // (m0*m5 - m2*m3) >> 12 goes to SP+36 because stage 2 reads R0 as the value
                // FUN_01FF8F2C leaves there.
                Write32(ctx.R13 + 36u, ctx.R0);
                Scheduler.Cycles += 2L;
                ctx.R14 = 33524116u;
                Recomp.PushActiveCall(33524116u);
                Funcs.FUN_01FF8F2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33524116u))
                {
                    return;
                }
            }
            if (resumeStage <= 2)
            {
                // Stage 2 treats R0 as a factor s. Each entry is s times a cofactor, shifted right
                // 12, stored through R9: 0 = s*c0, 1 = -s*(m1*m8 - m2*m7), 2 = s*(m1*m5 - m2*m4),
                // 3 = -s*c1, 4 = s*(m0*m8 - m2*m6), 5 = -s*(m0*m5 - m2*m3), 6 = s*c2, 7 =
                // -s*(m0*m7 - m1*m6), 8 = s*(m0*m4 - m1*m3).
                Scheduler.Cycles += 109L;
                ulong smul64_03355698 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R5;
                ctx.R2 = (uint)smul64_03355698;
                ctx.R1 = (uint)(smul64_03355698 >> 32);
                ctx.R2 = ctx.R2 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R1 << 20);
                // 0 - x gives the alternating adjugate signs. With s = 4096 and the identity
                // block, index 0 comes out as 4096*4096 >> 12 = 4096, and the off-diagonal entries
                // come out as 0.
                ctx.R5 = 0u - ctx.R2;
                ulong smul64_035556a8 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R4;
                ctx.R2 = (uint)smul64_035556a8;
                ctx.R1 = (uint)(smul64_035556a8 >> 32);
                ctx.R4 = ctx.R2 >> 12;
                ctx.R4 = ctx.R4 | (ctx.R1 << 20);
                ulong smul64_035556ac = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R11;
                ctx.R2 = (uint)smul64_035556ac;
                ctx.R1 = (uint)(smul64_035556ac >> 32);
                ctx.R3 = ctx.R2 >> 12;
                ctx.R3 = ctx.R3 | (ctx.R1 << 20);
                ctx.R1 = Word(ctx.R13 + 36u);
                // The stage-0 cofactors use an unsigned multiply, s*c0. Then s*sign(c0) and
                // sign(s)*c0 are added to the high word, which gives the signed 64-bit product
                // modulo 2^64.
                ulong umul64_035556b0 = (ulong)ctx.R0 * (ulong)ctx.R7;
                ctx.R14 = (uint)umul64_035556b0;
                ctx.R11 = (uint)(umul64_035556b0 >> 32);
                ulong smul64_035556b4 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R1;
                ctx.R2 = (uint)smul64_035556b4;
                ctx.R1 = (uint)(smul64_035556b4 >> 32);
                ctx.R2 = ctx.R2 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R1 << 20);
                ctx.R1 = Word(ctx.R13 + 8u);
                // R12 is the sign word of s, reused for the same correction in all three stage-0
                // products.
                ctx.R12 = (uint)((int)ctx.R0 >> 31);
                uint mla_035556c8 = ctx.R0 * ctx.R1 + ctx.R11;
                ctx.R11 = mla_035556c8;
                uint mla_035556cc = ctx.R12 * ctx.R7 + ctx.R11;
                ctx.R11 = mla_035556cc;
                ctx.R1 = ctx.R14 >> 12;
                ctx.R1 = ctx.R1 | (ctx.R11 << 20);
                // Indices 0 and 1 are stored as one two-word block. Index 0 is also kept at SP+52
                // for the translation step.
                uint v_035556d0 = ctx.R9;
                Write32(v_035556d0, ctx.R1);
                Write32(v_035556d0 + 4u, ctx.R5);
                Scheduler.Cycles -= (long)SequentialSaving(v_035556d0, 2, true);
                Write32(ctx.R13 + 52u, ctx.R1);
                ctx.R1 = Word(ctx.R13 + 4u);
                ulong umul64_035556d4 = (ulong)ctx.R0 * (ulong)ctx.R8;
                ctx.R11 = (uint)umul64_035556d4;
                ctx.R7 = (uint)(umul64_035556d4 >> 32);
                uint mla_035556d8 = ctx.R0 * ctx.R1 + ctx.R7;
                ctx.R7 = mla_035556d8;
                uint mla_035556dc = ctx.R12 * ctx.R8 + ctx.R7;
                ctx.R7 = mla_035556dc;
                ctx.R1 = ctx.R11 >> 12;
                ctx.R1 = ctx.R1 | (ctx.R7 << 20);
                ctx.R1 = 0u - ctx.R1;
                // Index 3 is also kept at SP+44, because R1 is reused right after.
                Write32(ctx.R9 + 8u, ctx.R4);
                Write32(ctx.R9 + 12u, ctx.R1);
                Write32(ctx.R13 + 44u, ctx.R1);
                ulong umul64_035556e4 = (ulong)ctx.R0 * (ulong)ctx.R6;
                ctx.R8 = (uint)umul64_035556e4;
                ctx.R7 = (uint)(umul64_035556e4 >> 32);
                ctx.R1 = Word(ctx.R13 + 12u);
                ctx.R2 = 0u - ctx.R2;
                uint mla_035556f0 = ctx.R0 * ctx.R1 + ctx.R7;
                ctx.R7 = mla_035556f0;
                Write32(ctx.R9 + 16u, ctx.R3);
                uint mla_035556f8 = ctx.R12 * ctx.R6 + ctx.R7;
                ctx.R7 = mla_035556f8;
                ctx.R11 = ctx.R8 >> 12;
                Write32(ctx.R9 + 20u, ctx.R2);
                ctx.R11 = ctx.R11 | (ctx.R7 << 20);
                Write32(ctx.R9 + 24u, ctx.R11);
                // Indices 7 and 8 reload m0, m1, m3, m4, m6 and m7 because no register still holds
                // them. Each inner difference is truncated by >> 12 before it is scaled.
                ctx.R7 = Word(ctx.R10);
                ctx.R1 = Word(ctx.R10 + 28u);
                ctx.R8 = Word(ctx.R10 + 24u);
                ulong smul64_03355704 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R1;
                ctx.R6 = (uint)smul64_03355704;
                ctx.R1 = (uint)(smul64_03355704 >> 32);
                ctx.R7 = Word(ctx.R10 + 4u);
                ulong smul64_03355714 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R7;
                ctx.R12 = (uint)smul64_03355714;
                ctx.R7 = (uint)(smul64_03355714 >> 32);
                uint sub_03355718 = ctx.R6;
                uint sbc_03355718 = ctx.R12;
                uint rsb_03355718 = sub_03355718 - sbc_03355718;
                ctx.C = sub_03355718 >= sbc_03355718;
                ctx.R6 = rsb_03355718;
                ctx.R1 = ctx.R1 - ctx.R7 - (ctx.C ? 0u : 1u);
                ctx.R6 = ctx.R6 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R1 << 20);
                ulong smul64_03355724 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R6;
                ctx.R6 = (uint)smul64_03355724;
                ctx.R1 = (uint)(smul64_03355724 >> 32);
                ctx.R6 = ctx.R6 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R1 << 20);
                ctx.R1 = 0u - ctx.R6;
                // Index 7 is also kept at SP+48 for the translation step.
                Write32(ctx.R9 + 28u, ctx.R1);
                Write32(ctx.R13 + 48u, ctx.R1);
                ctx.R7 = Word(ctx.R10);
                ctx.R1 = Word(ctx.R10 + 16u);
                ctx.R8 = Word(ctx.R10 + 12u);
                ulong smul64_03355738 = (ulong)(int)ctx.R7 * (ulong)(int)ctx.R1;
                ctx.R6 = (uint)smul64_03355738;
                ctx.R1 = (uint)(smul64_03355738 >> 32);
                ctx.R7 = Word(ctx.R10 + 4u);
                ulong smul64_03355748 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R7;
                ctx.R12 = (uint)smul64_03355748;
                ctx.R7 = (uint)(smul64_03355748 >> 32);
                uint sub_0335574c = ctx.R6;
                uint sbc_0335574c = ctx.R12;
                uint rsb_0335574c = sub_0335574c - sbc_0335574c;
                ctx.C = sub_0335574c >= sbc_0335574c;
                ctx.R6 = rsb_0335574c;
                ctx.R1 = ctx.R1 - ctx.R7 - (ctx.C ? 0u : 1u);
                ctx.R6 = ctx.R6 >> 12;
                ctx.R6 = ctx.R6 | (ctx.R1 << 20);
                ulong smul64_03355758 = (ulong)(int)ctx.R0 * (ulong)(int)ctx.R6;
                ctx.R6 = (uint)smul64_03355758;
                ctx.R1 = (uint)(smul64_03355758 >> 32);
                ctx.R8 = ctx.R6 >> 12;
                ctx.R8 = ctx.R8 | (ctx.R1 << 20);
                Write32(ctx.R9 + 32u, ctx.R8);
                // R0 gets the scratch address, both for the comparison with R9 below and as R0 for
                // the FUN_01FF9898 call.
                ctx.R0 = ctx.R13 + 56u;
                // Translation: each new word is the negated, truncated sum of t0, t1 and t2 times
                // one column of the new block. Index 9 = -((n3*t1 + n0*t0 + n6*t2) >> 12), where
                // n0 comes from SP+52, n3 from SP+44 and n6 from R11.
                ctx.R6 = Word(ctx.R10 + 40u);
                ctx.R12 = Word(ctx.R13 + 44u);
                ctx.R14 = Word(ctx.R10 + 36u);
                ulong smul64_0335575c = (ulong)(int)ctx.R12 * (ulong)(int)ctx.R6;
                ctx.R7 = (uint)smul64_0335575c;
                ctx.R6 = (uint)(smul64_0335575c >> 32);
                ctx.R12 = Word(ctx.R13 + 52u);
                ctx.R1 = Word(ctx.R10 + 44u);
                ulong smlal64_03355770 = (ulong)(int)ctx.R12 * (ulong)(int)ctx.R14 + ((ulong)ctx.R6 << 32 | ctx.R7);
                ctx.R7 = (uint)smlal64_03355770;
                ctx.R6 = (uint)(smlal64_03355770 >> 32);
                ulong smlal64_03355774 = (ulong)(int)ctx.R11 * (ulong)(int)ctx.R1 + ((ulong)ctx.R6 << 32 | ctx.R7);
                ctx.R7 = (uint)smlal64_03355774;
                ctx.R6 = (uint)(smlal64_03355774 >> 32);
                ctx.R1 = ctx.R7 >> 12;
                ctx.R1 = ctx.R1 | (ctx.R6 << 20);
                ctx.R1 = 0u - ctx.R1;
                Write32(ctx.R9 + 36u, ctx.R1);
                ctx.R1 = Word(ctx.R10 + 40u);
                ctx.R6 = Word(ctx.R10 + 36u);
                // Index 10 uses n4 in R3, n1 in R5 and n7 from SP+48, paired with t1, t0 and t2.
                ulong smul64_03355788 = (ulong)(int)ctx.R3 * (ulong)(int)ctx.R1;
                ctx.R12 = (uint)smul64_03355788;
                ctx.R11 = (uint)(smul64_03355788 >> 32);
                ulong smlal64_03355798 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R6 + ((ulong)ctx.R11 << 32 | ctx.R12);
                ctx.R12 = (uint)smlal64_03355798;
                ctx.R11 = (uint)(smlal64_03355798 >> 32);
                ctx.R7 = Word(ctx.R10 + 44u);
                ctx.R1 = Word(ctx.R13 + 48u);
                // The compare of R9 with the scratch address sits between the accumulates. Its Z
                // flag decides the branch after index 11, since the multiplies in between set no
                // flags.
                uint sub_0335579c = ctx.R9;
                uint sbc_0335579c = ctx.R0;
                uint rsb_0335579c = sub_0335579c - sbc_0335579c;
                ctx.N = (int)rsb_0335579c < 0;
                ctx.Z = rsb_0335579c == 0u;
                ctx.C = sub_0335579c >= sbc_0335579c;
                ctx.V = ((sub_0335579c ^ sbc_0335579c) & (sub_0335579c ^ rsb_0335579c)) >> 31 != 0u;
                ulong smlal64_033557a0 = (ulong)(int)ctx.R1 * (ulong)(int)ctx.R7 + ((ulong)ctx.R11 << 32 | ctx.R12);
                ctx.R12 = (uint)smlal64_033557a0;
                ctx.R11 = (uint)(smlal64_033557a0 >> 32);
                ctx.R1 = ctx.R12 >> 12;
                ctx.R1 = ctx.R1 | (ctx.R11 << 20);
                ctx.R1 = 0u - ctx.R1;
                Write32(ctx.R9 + 40u, ctx.R1);
                ctx.R1 = Word(ctx.R10 + 40u);
                ctx.R3 = Word(ctx.R10 + 36u);
                // Index 11 uses n5 in R2, n2 in R4 and n8 in R8, paired with t1, t0 and t2.
                ulong smul64_033557b0 = (ulong)(int)ctx.R2 * (ulong)(int)ctx.R1;
                ctx.R6 = (uint)smul64_033557b0;
                ctx.R1 = (uint)(smul64_033557b0 >> 32);
                ulong smlal64_033557c0 = (ulong)(int)ctx.R4 * (ulong)(int)ctx.R3 + ((ulong)ctx.R1 << 32 | ctx.R6);
                ctx.R6 = (uint)smlal64_033557c0;
                ctx.R1 = (uint)(smlal64_033557c0 >> 32);
                ctx.R5 = Word(ctx.R10 + 44u);
                ulong smlal64_033557c4 = (ulong)(int)ctx.R8 * (ulong)(int)ctx.R5 + ((ulong)ctx.R1 << 32 | ctx.R6);
                ctx.R6 = (uint)smlal64_033557c4;
                ctx.R1 = (uint)(smlal64_033557c4 >> 32);
                ctx.R2 = ctx.R6 >> 12;
                ctx.R2 = ctx.R2 | (ctx.R1 << 20);
                ctx.R1 = 0u - ctx.R2;
                Write32(ctx.R9 + 44u, ctx.R1);
                // R9 is not the scratch area, so the twelve results are already in the
                // destination.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                }
                else
                {
                    Scheduler.Cycles += 2L;
                    // In-place case: R0 is the 48-byte scratch result and R1 is the destination
                    // saved at SP+0, which equals the source. FUN_01FF9898 is called only here,
                    // after every source read is done.
                    ctx.R1 = Word(ctx.R13);
                    Scheduler.Cycles += 2L;
                    ctx.R14 = 33524560u;
                    Recomp.PushActiveCall(33524560u);
                    Funcs.FUN_01FF9898(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33524560u))
                    {
                        return;
                    }
                }
            }
            uint v_033557f0_ret;
            // Closing epilogue: sets R0 to 0, drops the frame and pops R3–R11 and the return
            // address. If the popped address is the third call's return address and not the
            // caller's, the loop runs again. Other non-caller addresses follow the same rules as
            // the early exit.
            while (true)
            {
                Scheduler.Cycles += 4L;
                ctx.R0 = 0u;
                ctx.R13 = ctx.R13 + 104u;
                uint v_033557f0 = ctx.R13;
                uint a_033557f0 = v_033557f0;
                ctx.R3 = Read32(a_033557f0);
                ctx.R4 = Read32(a_033557f0 + 4u);
                ctx.R5 = Read32(a_033557f0 + 8u);
                ctx.R6 = Read32(a_033557f0 + 12u);
                ctx.R7 = Read32(a_033557f0 + 16u);
                ctx.R8 = Read32(a_033557f0 + 20u);
                ctx.R9 = Read32(a_033557f0 + 24u);
                ctx.R10 = Read32(a_033557f0 + 28u);
                ctx.R11 = Read32(a_033557f0 + 32u);
                v_033557f0_ret = Read32(a_033557f0 + 36u);
                Scheduler.Cycles -= (long)SequentialSaving(a_033557f0, 10, false);
                ctx.R13 = v_033557f0 + 40u;
                // Bit 0 of the popped address is passed to JumpCycles as the Thumb flag.
                Scheduler.Cycles += (long)JumpCycles(v_033557f0_ret, (v_033557f0_ret & 1u) != 0u);
                if ((v_033557f0_ret & ~1u) != savedLR)
                {
                    if ((v_033557f0_ret & ~1u) == 33524560u)
                    {
                        continue;
                    }
                    // This is the same 882-byte window check as in the early exit: such addresses
                    // throw JumpError instead of being dispatched.
                    if ((v_033557f0_ret & ~1u) - 33523690u <= 0x371u)
                    {
                        throw Recomp.JumpError("FUN_01FF87E8", 0x1FF8B58u, v_033557f0_ret);
                    }
                    uint savedLR2 = ctx.R14;
                    Recomp.IndirectJump(ctx, v_033557f0_ret);
                    Recomp.TailJump(ctx, savedLR2, savedLR);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((v_033557f0_ret & 1u) << 5), 0xFF);
        }
    }
}
