/*
 * Rewrites the low 15 bits of one entry's word while keeping its upper 17 bits: R0 points to a
 * record, R1 is an entry index and R2 holds the new bits. The entry is found as in FUN_0201E724:
 * the sub-block is at R0 plus the word at R0+8, the slot is at base + h + 4 + index × stride with
 * base = sub-block + 4, and the entry is the sub-block plus the slot's word. Each missing piece
 * yields a zero address. The word at entry+4 becomes (old & 0xFFFF8000) | R2. Only R4 and R5 are
 * saved, and the bx lr return is resolved through a return-address check, a label switch and a
 * range test.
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
            /// Recompiled from FUN_0201E790
            /// Entry: 0x0201e790
            /// </summary>
            public static void FUN_0201E790(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201E790);
                // The return address is captured with bit 0 masked. The body never changes R14, so
                // the closing bx lr normally jumps to exactly this address.
                uint returnAddr = ctx.R14 & ~1u;
                // A pending resume for one of the labels below jumps straight there, skipping the
                // entry charge, the event check and the push.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201E7A0)) goto CONT0;
                    if (Recomp.TakePendingResume(0x0201E7A2)) goto CONT1;
                    if (Recomp.TakePendingResume(0x0201E7BE)) goto CONT2;
                    if (Recomp.TakePendingResume(0x0201E7C0)) goto CONT3;
                    if (Recomp.TakePendingResume(0x0201E7CA)) goto CONT4;
                    if (Recomp.TakePendingResume(0x0201E7CC)) goto CONT5;
                }

                // The three instructions 0x0201e790 to 0x0201e794 fall in the 32-byte block at
                // 0x0201E780, so their fetch is charged there.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 3, true);

                Recomp.NoteBlock(ctx, 0x0201E790);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201E790);
                }

                // 0x0201e790: push {r4, r5}
                { uint pushSp = ctx.R13; uint pushAddr = pushSp - 8u; Memory.Write32(pushAddr, ctx.R4); Memory.Write32(pushAddr + 4u, ctx.R5); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true); ctx.R13 = pushSp - 8u; }
                // 0x0201e792: cmp r0, #0
                { uint a = ctx.R0; ctx.Z = a == 0; }
                // 0x0201e794: beq 0x201e7a0
                if (ctx.Z)
                {
                    // A zero record pointer gives no sub-block: R0 becomes 0 at CONT0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7A0, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 3, true);
                    // 0x0201e796: ldr r3, [r0, #8]
                    ctx.R3 = Loads.Word(ctx.R0 + 8u);
                    // 0x0201e798: cmp r3, #0
                    { uint a = ctx.R3; ctx.Z = a == 0; }
                    // 0x0201e79a: beq 0x201e7a0
                    if (ctx.Z)
                    {
                        // A zero offset word at R0+8 also means no sub-block.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7A0, true);
                    }
                    else
                    {
                        // R0 now becomes the sub-block address itself, e.g. 0x02100000 + 0x40 =
                        // 0x02100040.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E780, 2, true);
                        // 0x0201e79c: add r0, r0, r3
                        ctx.R0 = unchecked(ctx.R0 + ctx.R3);
                        // 0x0201e79e: b 0x201e7a2
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7A2, true);
                        goto CONT1;
                    }
                }
            CONT0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 1, true);
                // 0x0201e7a0: mov r0, #0
                ctx.R0 = 0u;
            // A zero sub-block skips the table lookup and goes to CONT4, where the entry address
            // R3 is set to 0.
            CONT1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 2, true);
                // 0x0201e7a2: cmp r0, #0
                { uint a = ctx.R0; uint b = 0u; uint result = unchecked(a - b); ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) >> 31) != 0; }
                // 0x0201e7a4: beq 0x201e7ca
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7CA, true);
                    goto CONT4;
                }
                // The add sets Z, so the following beq is taken only when R0 + 4 wraps to 0, i.e.
                // when R0 = 0xFFFFFFFC.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 2, true);
                // 0x0201e7a6: add r5, r0, #4
                { uint result = unchecked(ctx.R0 + 4u); ctx.Z = result == 0; ctx.R5 = result; }
                // 0x0201e7a8: beq 0x201e7be
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7BE, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 3, true);
                    // 0x0201e7aa: ldrb r3, [r0, #5]
                    ctx.R3 = Memory.Read8(ctx.R0 + 5u);
                    // 0x0201e7ac: cmp r1, r3
                    { uint a = ctx.R1; uint b = ctx.R3; ctx.C = a >= b; }
                    // 0x0201e7ae: bhs 0x201e7be
                    if (ctx.C)
                    {
                        // An index at or above the byte count at sub-block+5 gives a slot address
                        // of 0 at CONT2.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7BE, true);
                    }
                    else
                    {
                        // R1 is replaced by the slot address base + h + 4 + index × stride, where
                        // base is R5 = sub-block + 4. For example, base 0x1004, h 0x20, stride 8
                        // and index 1 give 0x1004 + 0x20 + 4 + 8 = 0x1030.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 7, true);
                        // 0x0201e7b0: ldrh r3, [r0, #0xa]
                        ctx.R3 = Loads.Halfword(ctx.R0 + 10u);
                        // 0x0201e7b2: add r4, r5, r3
                        ctx.R4 = unchecked(ctx.R5 + ctx.R3);
                        // 0x0201e7b4: ldrh r3, [r5, r3]
                        ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R3);
                        // 0x0201e7b6: add r4, r4, #4
                        ctx.R4 = unchecked(ctx.R4 + 4u);
                        // 0x0201e7b8: mul r1, r3
                        ctx.R1 = unchecked(ctx.R3 * ctx.R1);
                        // 0x0201e7ba: add r1, r4, r1
                        ctx.R1 = unchecked(ctx.R4 + ctx.R1);
                        // 0x0201e7bc: b 0x201e7c0
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7C0, true);
                        goto CONT3;
                    }
                }
            CONT2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7A0, 1, true);
                // 0x0201e7be: mov r1, #0
                ctx.R1 = 0u;
            // A zero slot address falls through to CONT4 with no entry. Otherwise the entry is the
            // sub-block plus the word read from the slot.
            CONT3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7C0, 2, true);
                // 0x0201e7c0: cmp r1, #0
                { uint a = ctx.R1; uint b = 0u; uint result = unchecked(a - b); ctx.Z = result == 0; ctx.C = a >= b; ctx.V = (((a ^ b) & (a ^ result)) >> 31) != 0; }
                // 0x0201e7c2: beq 0x201e7ca
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7CA, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7C0, 3, true);
                    // 0x0201e7c4: ldr r1, [r1]
                    ctx.R1 = Loads.Word(ctx.R1);
                    // 0x0201e7c6: add r3, r0, r1
                    { uint a = ctx.R0; uint b = ctx.R1; uint result = unchecked(a + b); ctx.C = unchecked(result < a); ctx.V = (((a ^ result) & (b ^ result)) >> 31) != 0; ctx.R3 = result; }
                    // 0x0201e7c8: b 0x201e7cc
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7CC, true);
                    goto CONT5;
                }
            CONT4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7C0, 1, true);
                // 0x0201e7ca: mov r3, #0
                ctx.R3 = 0u;
            // All paths meet here with R3 holding the entry address, or 0. The word at R3+4 keeps
            // its upper 17 bits and takes R2 in the low part: 0x12345678 & 0xFFFF8000 =
            // 0x12340000, and with R2 = 0x0123 the stored value is 0x12340123. R2 is not masked,
            // so any of its bits above bit 14 are ORed into the kept part too.
            CONT5:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E7C0, 7, true);
                // 0x0201e7cc: ldr r1, [r3, #4]
                ctx.R1 = Loads.Word(ctx.R3 + 4u);
                // 0x0201e7ce: ldr r0, =0xffff8000
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E7DC);
                // The constant comes from the literal word at 0x0201E7DC. Its read is charged in
                // cycles, but the value itself is used directly.
                ctx.R0 = 0xFFFF8000u;
                // 0x0201e7d0: and r0, r1
                ctx.R0 = ctx.R0 & ctx.R1;
                // 0x0201e7d2: orr r0, r2
                { uint result = ctx.R0 | ctx.R2; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result; }
                // 0x0201e7d4: str r0, [r3, #4]
                Memory.Write32(ctx.R3 + 4u, ctx.R0);

                // 0x0201e7d6: pop {r4, r5}
                { uint popSp = ctx.R13; uint popAddr = popSp; ctx.R4 = Memory.Read32(popAddr); ctx.R5 = Memory.Read32(popAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false); ctx.R13 = popSp + 8u; }
                // 0x0201e7d8: bx lr
                {
                    // The body leaves R14 untouched, so this is normally the caller's return
                    // address.
                    uint jumpTo = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jumpTo, (jumpTo & 1u) != 0);
                    uint target = jumpTo & ~1u;
                    // When the target matches the caller's address, the function returns normally
                    // through nsub_3.
                    if (target == returnAddr) goto nsub_3;
                    // A target that equals one of this function's labels re-enters the body at
                    // that label.
                    switch (target)
                    {
                        case 0x0201E7A0: goto CONT0;
                        case 0x0201E7A2: goto CONT1;
                        case 0x0201E7BE: goto CONT2;
                        case 0x0201E7C0: goto CONT3;
                        case 0x0201E7CA: goto CONT4;
                        case 0x0201E7CC: goto CONT5;
                    }
                    // Unsigned-subtraction range test: 0x0201E792 + 78 = 0x0201E7E0, which covers
                    // the body and the literal word at 0x0201E7DC. A non-label target in that
                    // range raises a jump error.
                    if (target - 0x0201E792u < 78u)
                    {
                        throw Recomp.JumpError("FUN_0201E790", 0x0201E7D8, jumpTo);
                    }
                    // Any other target goes through IndirectJump. TailJump then gets the R14 value
                    // read beforehand, together with the entry return address.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTo);
                    Recomp.TailJump(ctx, savedLr, returnAddr);
                }
            nsub_3:;
                // Sets the CPSR T bit (bit 5) from bit 0 of R14, matching the Thumb or ARM state
                // that the bx target selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);

            }
        }
    }
}
