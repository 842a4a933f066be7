/*
 * Walks a record's entries and sets or clears the same bits in one word of each. R0 points to the
 * record, R1 chooses set (non-zero) or clear (zero), and R2 holds the bit mask. The entry count is
 * the byte at R0+0x18. A sub-block sits at R0 plus the word at R0+8, and is treated as absent when
 * either value is zero. For each index below the count, the entry pointer is the sub-block plus
 * the word in a table slot, and the word at entry+0x10 is ORed with the mask or ANDed with its
 * complement. CONT labels mark branch targets, so a pending resume or a popped address can
 * re-enter the body there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Recompiled from FUN_0201E724
            /// Entry: 0x0201e724
            /// </summary>
            public static void FUN_0201E724(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201E724);
                // The caller's return address is captured before the body overwrites R14 with R1
                // at 0x0201e726. Bit 0, the Thumb marker, is masked off so the final pop can
                // compare against it.
                uint returnAddr = ctx.R14 & ~1u;
                // When a resume is pending for one of this function's branch targets, control
                // jumps straight to that label. This skips the cycle charge, event check and stack
                // push that come before it.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201E73A)) goto CONT0;
                    if (Recomp.TakePendingResume(0x0201E73C)) goto CONT1;
                    if (Recomp.TakePendingResume(0x0201E748)) goto CONT2;
                    if (Recomp.TakePendingResume(0x0201E766)) goto CONT3;
                    if (Recomp.TakePendingResume(0x0201E768)) goto CONT4;
                    if (Recomp.TakePendingResume(0x0201E772)) goto CONT5;
                    if (Recomp.TakePendingResume(0x0201E774)) goto CONT6;
                    if (Recomp.TakePendingResume(0x0201E782)) goto CONT7;
                    if (Recomp.TakePendingResume(0x0201E786)) goto CONT8;
                    if (Recomp.TakePendingResume(0x0201E78E)) goto CONT9;
                }

                // Fetch cost is charged per 32-byte-aligned block of code. The six instructions
                // from 0x0201e724 to 0x0201e72e all lie in the block at 0x0201E720.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E720, 6, true);

                Recomp.NoteBlock(ctx, 0x0201E724);
                // Pending scheduler events are serviced once the cycle count reaches the next
                // event time. The same check runs again at the loop head 0x0201E748.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201E724);
                }

                // 0x0201e724: push {r3, r4, r5, r6, r7, lr}
                { uint pushSp = ctx.R13; uint pushAddr = pushSp - 24u; Memory.Write32(pushAddr, ctx.R3); Memory.Write32(pushAddr + 4u, ctx.R4); Memory.Write32(pushAddr + 8u, ctx.R5); Memory.Write32(pushAddr + 12u, ctx.R6); Memory.Write32(pushAddr + 16u, ctx.R7); Memory.Write32(pushAddr + 20u, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 6, true); ctx.R13 = pushSp - 24u; }
                // 0x0201e726: mov lr, r1
                ctx.R14 = ctx.R1;
                // 0x0201e728: mov r12, r2
                ctx.R12 = ctx.R2;
                // 0x0201e72a: ldrb r6, [r0, #0x18]
                ctx.R6 = Memory.Read8(ctx.R0 + 24u);
                // 0x0201e72c: cmp r0, #0
                { uint a = ctx.R0; ctx.Z = a == 0; }
                // 0x0201e72e: beq 0x201e73a
                if (ctx.Z)
                {
                    // R0 is zero, so the sub-block pointer R2 becomes 0 at CONT0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E73A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E720, 3, true);
                    // 0x0201e730: ldr r1, [r0, #8]
                    ctx.R1 = Loads.Word(ctx.R0 + 8u);
                    // 0x0201e732: cmp r1, #0
                    { uint a = ctx.R1; ctx.Z = a == 0; }
                    // 0x0201e734: beq 0x201e73a
                    if (ctx.Z)
                    {
                        // A zero offset word at R0+8 also means no sub-block, so R2 is cleared at
                        // CONT0.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E73A, true);
                    }
                    else
                    {
                        // Both R0 and its offset are non-zero, so the sub-block is R0 plus the
                        // offset. For example, R0 = 0x02100000 with offset 0x40 gives R2 =
                        // 0x02100040, and the jump skips the clearing at CONT0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E720, 2, true);
                        // 0x0201e736: add r2, r0, r1
                        ctx.R2 = unchecked(ctx.R0 + ctx.R1);
                        // 0x0201e738: b 0x201e73c
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E73C, true);
                        goto CONT1;
                    }
                }
            CONT0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E720, 1, true);
                // 0x0201e73a: mov r2, #0
                ctx.R2 = 0u;
            // From here on, R1 is the loop index starting at 0, and R6 is the entry count.
            CONT1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E720, 2, true);
                // 0x0201e740 opens a new 32-byte block, so its fetch is charged against
                // 0x0201E740, apart from the two instructions before it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 1, true);
                // 0x0201e73c: mov r1, #0
                ctx.R1 = 0u;
                // 0x0201e73e: cmp r6, #0
                { uint a = ctx.R6; uint b = 0u; uint result = unchecked(a - b); ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) >> 31) != 0; }
                // 0x0201e740: bls 0x201e78e
                if (!ctx.C || ctx.Z)
                {
                    // An unsigned compare with 0 always sets C, so this bls is taken only when R6
                    // is 0. A zero count leaves every entry untouched and goes straight to the
                    // epilogue.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E78E, true);
                    goto CONT9;
                }
                // Before the loop, R7 gets the mask's complement for the clear path, and R0 gets
                // the sub-block address plus 4, which serves as the table base.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 3, true);
                // 0x0201e742: mov r0, r12
                ctx.R0 = ctx.R12;
                // 0x0201e744: mvn r7, r0
                ctx.R7 = ~ctx.R0;
                // 0x0201e746: add r0, r2, #4
                ctx.R0 = unchecked(ctx.R2 + 4u);
            // Loop head, re-entered for each index while R1 < R6. Every pass recomputes the entry
            // pointer R5 from the sub-block in R2.
            CONT2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 2, true);
                Recomp.NoteBlock(ctx, 0x0201E748);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201E748);
                }
                // 0x0201e748: cmp r2, #0
                { uint a = ctx.R2; ctx.Z = a == 0; }
                // 0x0201e74a: beq 0x201e772
                if (ctx.Z)
                {
                    // With no sub-block, R5 becomes 0 at CONT5 and no table lookup is done.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E772, true);
                    goto CONT5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 2, true);
                // 0x0201e74c: cmp r0, #0
                { uint a = ctx.R0; ctx.Z = a == 0; }
                // 0x0201e74e: beq 0x201e766
                if (ctx.Z)
                {
                    // R0 (sub-block + 4) can be zero only if R2 wrapped, e.g. R2 = 0xFFFFFFFC. In
                    // that case the slot address R3 becomes 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E766, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 3, true);
                    // 0x0201e750: ldrb r3, [r2, #5]
                    ctx.R3 = Memory.Read8(ctx.R2 + 5u);
                    // 0x0201e752: cmp r1, r3
                    { uint a = ctx.R1; uint b = ctx.R3; ctx.C = a >= b; }
                    // 0x0201e754: bhs 0x201e766
                    if (ctx.C)
                    {
                        // An index at or above the byte limit stored at sub-block+5 has no slot,
                        // so R3 becomes 0 at CONT3.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E766, true);
                    }
                    else
                    {
                        // Slot address = base + h + 4 + index × stride, where h is the halfword at
                        // sub-block+0xA and stride is the halfword at base + h. For example, base
                        // 0x1004, h 0x20, stride 8 and index 2 give 0x1004 + 0x20 + 4 + 16 =
                        // 0x1038.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E740, 5, true);
                        // The instructions 0x0201e756 to 0x0201e75e lie in the 0x0201E740 block
                        // and those from 0x0201e760 lie in the next, so the fetch charge is split
                        // five and three.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 3, true);
                        // 0x0201e756: ldrh r3, [r2, #0xa]
                        ctx.R3 = Loads.Halfword(ctx.R2 + 10u);
                        // 0x0201e758: add r4, r0, r3
                        ctx.R4 = unchecked(ctx.R0 + ctx.R3);
                        // 0x0201e75a: ldrh r3, [r0, r3]
                        ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R3);
                        // 0x0201e75c: add r5, r4, #4
                        ctx.R5 = unchecked(ctx.R4 + 4u);
                        // 0x0201e75e: mov r4, r3
                        ctx.R4 = ctx.R3;
                        // 0x0201e760: mul r4, r1
                        ctx.R4 = unchecked(ctx.R1 * ctx.R4);
                        // 0x0201e762: add r3, r5, r4
                        ctx.R3 = unchecked(ctx.R5 + ctx.R4);
                        // 0x0201e764: b 0x201e768
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E768, true);
                        goto CONT4;
                    }
                }
            // Reached when there is no table base or the index is out of range. The zero slot
            // address then makes R5 zero below.
            CONT3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 1, true);
                // 0x0201e766: mov r3, #0
                ctx.R3 = 0u;
            // A non-zero slot address is dereferenced for a word offset, and the entry pointer R5
            // is the sub-block R2 plus that offset.
            CONT4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 2, true);
                // 0x0201e768: cmp r3, #0
                { uint a = ctx.R3; ctx.Z = a == 0; }
                // 0x0201e76a: beq 0x201e772
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E772, true);
                    goto CONT5;
                }
                // For example, slot word 0x80 with R2 = 0x02100040 gives R5 = 0x021000C0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 3, true);
                // 0x0201e76c: ldr r3, [r3]
                ctx.R3 = Loads.Word(ctx.R3);
                // 0x0201e76e: add r5, r2, r3
                ctx.R5 = unchecked(ctx.R2 + ctx.R3);
                // 0x0201e770: b 0x201e774
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E774, true);
                goto CONT6;
            // Every path that finds no entry arrives here and sets R5 to 0.
            CONT5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 1, true);
                // 0x0201e772: mov r5, #0
                ctx.R5 = 0u;
            // R14 still holds the R1 value passed in, copied at 0x0201e726. It chooses between
            // setting and clearing the mask bits in the word at R5+0x10.
            CONT6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 3, true);
                // 0x0201e774: mov r3, lr
                ctx.R3 = ctx.R14;
                // 0x0201e776: cmp r3, #0
                { uint a = ctx.R3; ctx.Z = a == 0; }
                // 0x0201e778: beq 0x201e782
                if (ctx.Z)
                {
                    // A zero flag takes the clear path at CONT7, which ANDs the word with R7 =
                    // ~mask.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E782, true);
                }
                else
                {
                    // With a non-zero flag, the word is ORed with the mask in R12, e.g. 0x00000005
                    // | 0x00000010 = 0x00000015.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E760, 3, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 1, true);
                    // 0x0201e77a: ldr r4, [r5, #0x10]
                    ctx.R4 = Loads.Word(ctx.R5 + 16u);
                    // 0x0201e77c: mov r3, r12
                    ctx.R3 = ctx.R12;
                    // 0x0201e77e: orr r3, r4
                    ctx.R3 = ctx.R3 | ctx.R4;
                    // 0x0201e780: b 0x201e786
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E786, true);
                    goto CONT8;
                }
            // Clear path: for example, word 0x00000015 with mask 0x10 gives 0x15 & ~0x10 =
            // 0x00000005.
            CONT7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 2, true);
                // 0x0201e782: ldr r3, [r5, #0x10]
                ctx.R3 = Loads.Word(ctx.R5 + 16u);
                // 0x0201e784: and r3, r7
                ctx.R3 = ctx.R3 & ctx.R7;
            // Both paths meet here to store the new word and advance the index. The unsigned
            // compare leaves the loop once R1 reaches R6, so a count of 3 processes indexes 0, 1
            // and 2.
            CONT8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 4, true);
                // 0x0201e786: add r1, #1
                ctx.R1 = unchecked(ctx.R1 + 1u);
                // 0x0201e788: str r3, [r5, #0x10]
                Memory.Write32(ctx.R5 + 16u, ctx.R3);
                // 0x0201e78a: cmp r1, r6
                { uint a = ctx.R1; uint b = ctx.R6; uint result = unchecked(a - b); ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) >> 31) != 0; }
                // 0x0201e78c: blo 0x201e748
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E748, true);
                    goto CONT2;
                }
            // The epilogue restores R3 to R7 and takes the return address from the stack rather
            // than from R14, since R14 was reused for the flag.
            CONT9:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E780, 1, true);

                // 0x0201e78e: pop {r3, r4, r5, r6, r7, pc}
                uint popPc;
                {
                    uint popSp = ctx.R13; uint popAddr = popSp; ctx.R3 = Memory.Read32(popAddr); ctx.R4 = Memory.Read32(popAddr + 4u); ctx.R5 = Memory.Read32(popAddr + 8u); ctx.R6 = Memory.Read32(popAddr + 12u); ctx.R7 = Memory.Read32(popAddr + 16u); popPc = Memory.Read32(popAddr + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false); ctx.R13 = popSp + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0);
                    // Bit 0 of the popped value only selects Thumb state, so it is cleared before
                    // the address is compared.
                    uint target = popPc & ~1u;
                    // When the address matches the caller's, the function returns normally through
                    // nsub_2.
                    if (target == returnAddr) goto nsub_2;
                    // A popped address that equals one of this function's labels re-enters the
                    // body at that label.
                    switch (target)
                    {
                        case 0x0201E73A: goto CONT0;
                        case 0x0201E73C: goto CONT1;
                        case 0x0201E748: goto CONT2;
                        case 0x0201E766: goto CONT3;
                        case 0x0201E768: goto CONT4;
                        case 0x0201E772: goto CONT5;
                        case 0x0201E774: goto CONT6;
                        case 0x0201E782: goto CONT7;
                        case 0x0201E786: goto CONT8;
                        case 0x0201E78E: goto CONT9;
                    }
                    // Unsigned subtraction makes this a range test that holds from 0x0201E726 up
                    // to 0x0201E78F (0x0201E726 + 106 = 0x0201E790). Addresses below the start
                    // wrap to large values and fail it. A target inside the function that is not a
                    // label raises a jump error.
                    if (target - 0x0201E726u < 106u)
                    {
                        throw Recomp.JumpError("FUN_0201E724", 0x0201E78E, popPc);
                    }
                    // Any other address is run through IndirectJump. TailJump then receives the
                    // R14 value read beforehand, together with the entry return address.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, popPc);
                    Recomp.TailJump(ctx, savedLr, returnAddr);
                }
            nsub_2:;
                // Sets or clears the CPSR T bit (bit 5) from bit 0 of the popped address, so the
                // state matches the instruction set the return address selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPc & 1u) << 5), 0xFF);

            }
        }
    }
}
