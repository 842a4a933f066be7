/*
 * Scans a table of 8-byte entries and returns in R0 the first word of the last entry, from index 1
 * on, whose signed second word is below a key. If no entry qualifies, it returns entry 0's first
 * word. The table base is read from offset 0x34 of the object in R0 and the index limit from
 * offset 0x30. The key is the signed distance from the object's offset-100 field to the address in
 * R1, divided by 8 and rounded toward zero. R4, R5 and R6 carry the result, index and limit across
 * the loop blocks. The prologue saves R4, R5, R6 and LR on the emulated stack, and the epilogue
 * restores them.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// ARM function <c>FUN_020A92FC</c> at 0x020A92FC (size 0x34).<br/>
    /// Range: 0x020A92FC – 0x020A9330.
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020A92FC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(34247420U);
            // The caller's return address with the Thumb bit cleared. A popped LR equal to it is a
            // plain return; anything else is handled as a jump.
            uint return_address_thumb = (ctx.R14 & ~1U);
            // A pending resume sends control straight to the matching loop block, skipping the
            // prologue and setup, so R1, R3, R4, R5 and R6 must already hold their loop values.
            if (HasPendingResume)
            {
                if (TakePendingResume(34247446U))
                {
                    goto L_0x020a9302_H;
                }
                if (TakePendingResume(34247460U))
                {
                    goto L_0x020a930c_H;
                }
                if (TakePendingResume(34247464U))
                {
                    goto L_0x020a932a_H;
                }
            }
            // Charges the entry block's fetch cost, then lets the scheduler run due events before
            // any emulated state changes.
            Cycles += FetchCycles(34247392U, 2, true) + FetchCycles(34247424U, 11, true);
            NoteBlock(ctx, 34247420U);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 34247420U);
            }
            // 0x020a92fc: stmdb sp!, {r4, r5, r6, lr}
            uint temp_lr_H = ctx.R13;
            // Full-descending push: the four registers fill SP-16 upward in register order, so R4
            // is lowest and LR is at SP-4. The epilogue reads them back from the same offsets.
            uint var_64_H = temp_lr_H - 16;
            Write32(var_64_H, ctx.R4);
            Write32(var_64_H + 4, ctx.R5);
            Write32(var_64_H + 8, ctx.R6);
            Write32(var_64_H + 12, ctx.R14);
            // The cycle total is reduced by the amount SequentialSaving returns for the 4-word
            // burst.
            Cycles -= SequentialSaving(var_64_H, 4, true);
            ctx.R13 = temp_lr_H - 16;
            // 0x020a9304: add r2, r0, #0x64
            ctx.R2 = ctx.R0;
            // R2 becomes R1 minus (R0+100), and the next steps divide it by 8 rounding toward
            // zero. The shift pair adds a bias of 7 only when R2 is negative: R2 = -12 gives -5
            // and -5 >> 3 = -1, while R2 = 20 gives 20 >> 3 = 2.
            ctx.R2 = ctx.R2 + 100U;
            // 0x020a9308: sub r2, r1, r2
            ctx.R2 = ctx.R1 - ctx.R2;
            // 0x020a930c: asr r1, r2, #2
            ctx.R1 = (uint)((int)ctx.R2 >> 2);
            // 0x020a9310: lsr r1, r1, #0x1d
            ctx.R1 = ctx.R1 >> 29;
            // 0x020a9314: add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;
            // 0x020a9318: asr r3, r1, #3
            ctx.R3 = (uint)((int)ctx.R1 >> 3);
            // 0x020a931c: ldr r1, [r0, #0x34]
            ctx.R1 = Word(ctx.R0 + 52U);
            // 0x020a9320: mov r5, #1
            ctx.R5 = 1;
            // 0x020a9324: ldr r4, [r1]
            ctx.R4 = Word(ctx.R1);
            // 0x020a9328: ldr r6, [r0, #0x30]
            ctx.R6 = Word(ctx.R0 + 48U);
            // 0x020a9330: b L_0x020a932a
            Cycles += JumpCycles(34247464U, true);
            // Enters the loop test with these values: R1 is the table base from offset 0x34, R3 is
            // the key, and R5 = 1 is the first index checked. R4 is entry 0's first word as the
            // default result, and R6 is the limit from offset 0x30. If R6 is 1 or less, the body
            // never runs.
            goto L_0x020a932a_H;
        L_0x020a9302_H:
            Cycles += FetchCycles(34247424U, 5, true);
            // Loop body: entry R5 lies at R1 + R5*8, and its second word is compared against the
            // key.
            NoteBlock(ctx, 34247446U);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 34247446U);
            }
            // 0x020a9334: mov r0, r5, lsl #3
            ctx.R0 = ctx.R5 << 3;
            // 0x020a9338: ldr r0, [r1, r0]
            ctx.R2 = ctx.R1 + ctx.R0;
            // R2 keeps the entry address so the next block can read the entry's first word without
            // recomputing it.
            ctx.R0 = Word(ctx.R2 + 4U);
            // 0x020a933c: cmp r0, r3
            uint oper1 = ctx.R0;
            uint oper2 = ctx.R3;
            uint res = oper1 - oper2;
            // Only N and V are set because the signed less-than branch reads only those two flags.
            ctx.N = (int)res < 0;
            ctx.V = (int)((oper1 ^ oper2) & (oper1 ^ res)) < 0;
            // 0x020a9340: blt L_0x020a930c
            if (ctx.N != ctx.V)
            {
                // Entry's second word is below the key, so fall into the block that records its
                // first word and advances the index.
                Cycles += JumpCycles(34247460U, true);
            }
            else
            {
                // Entry's second word is at least the key, so the scan stops here and the last
                // recorded R4 is returned.
                Cycles += 1 + FetchCycles(34247456U, 2, true);
                // 0x020a9354: mov r0, r4
                uint oper1_1 = ctx.R4;
                uint oper2_1 = 0;
                uint res_1 = oper1_1 + oper2_1;
                // The move into R0 is modelled as adding zero with flag updates, so C and V always
                // come out false while N and Z follow R4.
                ctx.N = (int)res_1 < 0;
                ctx.Z = (res_1 == 0);
                ctx.C = (res_1 < oper1_1);
                ctx.V = (int)((oper1_1 ^ res_1) & (oper2_1 ^ res_1)) < 0;
                ctx.R0 = res_1;
                // 0x020a9358: ldmia sp!, {r4, r5, r6, lr}
                uint var_4C_H = ctx.R13;
                uint temp_sp_H = var_4C_H;
                // Restores the registers from the slots the prologue wrote. The saved LR goes into
                // a local, not R14.
                ctx.R4 = Read32(temp_sp_H);
                ctx.R5 = Read32(temp_sp_H + 4U);
                ctx.R6 = Read32(temp_sp_H + 8U);
                uint temp_lr_1 = Read32(temp_sp_H + 12U);
                Cycles -= SequentialSaving(temp_sp_H, 4, false);
                ctx.R13 = var_4C_H + 16;
                // 0x020a935c: bx lr
                Cycles += JumpCycles(temp_lr_1, ((temp_lr_1 & 1) != 0));
                // A return target other than the caller's is dispatched. The three in-function
                // targets jump to their labels, and any other address inside this function's range
                // throws JumpError. Anything else runs through IndirectJump and then TailJump.
                if ((temp_lr_1 & ~1U) != return_address_thumb)
                {
                    switch (temp_lr_1 & ~1U)
                    {
                        case 34247446:
                            goto L_0x020a9302_H;
                        case 34247460:
                            goto L_0x020a930c_H;
                        case 34247464:
                            goto L_0x020a932a_H;
                    }
                    if ((temp_lr_1 & 4294967294U) >= 34247422 && (temp_lr_1 & 4294967294U) < 34247472)
                    {
                        throw JumpError("FUN_020A92FC", 34247458U, temp_lr_1);
                    }
                    uint temp_r14 = ctx.R14;
                    IndirectJump(ctx, temp_lr_1);
                    TailJump(ctx, temp_r14, return_address_thumb);
                }
                // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb bit, which is then set from bit 0
                // of ctx.R14.
                ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
        L_0x020a930c_H:
            Cycles += FetchCycles(34247456U, 2, true);
            // 0x020a9344: ldr r4, [r2]
            ctx.R4 = Word(ctx.R2);
            // 0x020a9348: add r5, r5, #1
            ctx.R5 = ctx.R5 + 1;
        // Loop test, also the first block reached from setup: scanning continues while R5 < R6 as
        // signed values.
        L_0x020a932a_H:
            Cycles += FetchCycles(34247456U, 2, true);
            // 0x020a934c: cmp r5, r6
            uint oper1_2 = ctx.R5;
            uint oper2_2 = ctx.R6;
            uint res_2 = oper1_2 - oper2_2;
            ctx.N = (int)res_2 < 0;
            ctx.V = (int)((oper1_2 ^ oper2_2) & (oper1_2 ^ res_2)) < 0;
            // 0x020a9350: blt L_0x020a9302
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(34247446U, true);
                goto L_0x020a9302_H;
            }
            // Index reached the limit, so the function takes the same exit as the key test and
            // returns R4.
            Cycles += 1 + FetchCycles(34247456U, 2, true);
            // 0x020a9354: mov r0, r4
            uint oper1_3 = ctx.R4;
            uint oper2_3 = 0;
            uint res_3 = oper1_3 + oper2_3;
            ctx.N = (int)res_3 < 0;
            ctx.Z = (res_3 == 0);
            ctx.C = (res_3 < oper1_3);
            ctx.V = (int)((oper1_3 ^ res_3) & (oper2_3 ^ res_3)) < 0;
            ctx.R0 = res_3;
            // 0x020a9358: ldmia sp!, {r4, r5, r6, lr}
            uint var_4C_1_H = ctx.R13;
            uint temp_sp_1_H = var_4C_1_H;
            ctx.R4 = Read32(temp_sp_1_H);
            ctx.R5 = Read32(temp_sp_1_H + 4U);
            ctx.R6 = Read32(temp_sp_1_H + 8U);
            uint temp_lr_2 = Read32(temp_sp_1_H + 12U);
            Cycles -= SequentialSaving(temp_sp_1_H, 4, false);
            ctx.R13 = var_4C_1_H + 16;
            // 0x020a935c: bx lr
            Cycles += JumpCycles(temp_lr_2, ((temp_lr_2 & 1) != 0));
            if ((temp_lr_2 & ~1U) != return_address_thumb)
            {
                switch (temp_lr_2 & ~1U)
                {
                    case 34247446:
                        goto L_0x020a9302_H;
                    case 34247460:
                        goto L_0x020a930c_H;
                    case 34247464:
                        goto L_0x020a932a_H;
                }
                if ((temp_lr_2 & 4294967294U) >= 34247422 && (temp_lr_2 & 4294967294U) < 34247472)
                {
                    throw JumpError("FUN_020A92FC", 34247470U, temp_lr_2);
                }
                uint temp_r14_1 = ctx.R14;
                IndirectJump(ctx, temp_lr_2);
                TailJump(ctx, temp_r14_1, return_address_thumb);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
