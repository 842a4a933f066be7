using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;

using static LibRecomp.Shifter;
using Mem = NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills a rectangle in 4-bit tiled graphics memory. Inputs are r0 tile base, r1 tiles
            /// per 8-line band (scaled by 32 bytes per tile), r2 first x and r3 first line (kept in
            /// r4). Three caller stack words give the exclusive x end, the exclusive line end and
            /// the colour nibble. Lines are grouped in bands of eight because an 8x8 tile at 4 bits
            /// per pixel is 32 bytes, one 32-bit word per line. Every bound test uses bge/blt, so
            /// coordinates compare as signed values.
            /// </summary>
            public static void FUN_0202AEC8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0202aec8u);
                // 0x0202AEC8: push {r4, r5, r6, r7, lr}
                // push {r4, r5, r6, r7, lr}
                uint FUN_0202AEC8_return = ctx.R14 & ~0x1U;
                // A pending resume re-enters at the label for the recorded guest address, skipping
                // the prologue. Registers and the stack frame must already be in the state that
                // address expects.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202AF0EU))
                    {
                        goto HeadCall_0202af0e;
                    }
                    if (Recomp.TakePendingResume(0x0202AF20U))
                    {
                        goto HeadNext_0202af20;
                    }
                    if (Recomp.TakePendingResume(0x0202AF22U))
                    {
                        goto HeadCond_0202af22;
                    }
                    if (Recomp.TakePendingResume(0x0202AF86U))
                    {
                        goto BlockLoop_0202af86;
                    }
                    if (Recomp.TakePendingResume(0x0202AFA8U))
                    {
                        goto LeftMaskLoop_0202afa8;
                    }
                    if (Recomp.TakePendingResume(0x0202AFC0U))
                    {
                        goto LeftMaskDone_0202afc0;
                    }
                    if (Recomp.TakePendingResume(0x0202AFD2U))
                    {
                        goto MiddleDone_0202afd2;
                    }
                    if (Recomp.TakePendingResume(0x0202AFE8U))
                    {
                        goto RightMaskLoop_0202afe8;
                    }
                    if (Recomp.TakePendingResume(0x0202AFF8U))
                    {
                        goto BlockNext_0202aff8;
                    }
                    if (Recomp.TakePendingResume(0x0202AFFAU))
                    {
                        goto BlockCond_0202affa;
                    }
                    if (Recomp.TakePendingResume(0x0202B002U))
                    {
                        goto TailCall_0202b002;
                    }
                    if (Recomp.TakePendingResume(0x0202B014U))
                    {
                        goto TailNext_0202b014;
                    }
                    if (Recomp.TakePendingResume(0x0202B016U))
                    {
                        goto TailCond_0202b016;
                    }
                }
                // The whole entry block is charged before pending scheduler events run, so events
                // fire before any guest state changes, tagged with the block address.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AEC0, 12, true) + CPUTiming.FetchCycles(0x0202AEE0, 16, true) + CPUTiming.FetchCycles(0x0202AF00, 7, true);
                Recomp.NoteBlock(ctx, 0x0202AEC8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202AEC8U);
                }
                ;
                // The five registers go to ascending addresses from the lowered sp in push order,
                // r4 lowest and lr highest. The pop at the end reads them back from the same
                // offsets. The sequential-access saving for five words is taken off the cycle
                // count.
                uint curSP_0202AEC8 = ctx.R13;
                uint newSP_0202AEC8 = curSP_0202AEC8 - 0x14;
                Mem.Write32(newSP_0202AEC8, ctx.R4);
                Mem.Write32(newSP_0202AEC8 + 0x4, ctx.R5);
                Mem.Write32(newSP_0202AEC8 + 0x8, ctx.R6);
                Mem.Write32(newSP_0202AEC8 + 0xc, ctx.R7);
                Mem.Write32(newSP_0202AEC8 + 0x10, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_0202AEC8, 5, true);
                // After this and the 0x44 reservation, the caller's stack arguments sit at sp+0x58
                // (x end), sp+0x5c (line end) and sp+0x60 (colour). sp+0 and sp+4 are the outgoing
                // fifth and sixth arguments for FUN_0202AD90.
                ctx.R13 = curSP_0202AEC8 - 0x14;
                // 0x0202AECA: sub sp, sp, #0x44
                ctx.R13 = ctx.R13 - 0x44;
                // 0x0202AECC: str r0, [sp, #0x8]
                Mem.Write32(ctx.R13 + 0x8, ctx.R0);
                // 0x0202AECE: ldr r0, [sp, #0x5c]
                ctx.R0 = Word(ctx.R13 + 0x5c);
                // 0x0202AED0: mov r4, r3
                ctx.R4 = ctx.R3;
                // 0x0202AED2: str r0, [sp, #0x5c]
                Mem.Write32(ctx.R13 + 0x5c, ctx.R0);
                // 0x0202AED4: ldr r0, [sp, #0x60]
                ctx.R0 = Word(ctx.R13 + 0x60);
                // 0x0202AED6: str r2, [sp, #0x10]
                Mem.Write32(ctx.R13 + 0x10, ctx.R2);
                // 0x0202AED8: str r0, [sp, #0x60]
                Mem.Write32(ctx.R13 + 0x60, ctx.R0);
                // 0x0202AEDA: ldr r3, [sp, #0x60]
                ctx.R3 = Word(ctx.R13 + 0x60);
                // 0x0202AEDC: lsl r2, r0, #0x4
                ctx.R2 = ctx.R0 << 4;
                // 0x0202AEDE: lsl r7, r3, #0x10
                ctx.R7 = ctx.R3 << 16;
                // 0x0202AEE0: lsl r3, r3, #0x14
                ctx.R3 = ctx.R3 << 20;
                // 0x0202AEE2: mov r12, r3
                ctx.R12 = ctx.R3;
                // 0x0202AEE4: ldr r3, [sp, #0x60]
                ctx.R3 = Word(ctx.R13 + 0x60);
                // 0x0202AEE6: ldr r0, [sp, #0x60]
                ctx.R0 = Word(ctx.R13 + 0x60);
                // 0x0202AEE8: lsl r6, r3, #0x1c
                ctx.R6 = ctx.R3 << 28;
                // 0x0202AEEA: lsl r3, r3, #0x18
                ctx.R3 = ctx.R3 << 24;
                // 0x0202AEEC: orr r3, r6
                ctx.R3 = ctx.R3 | ctx.R6;
                // 0x0202AEEE: mov r6, r12
                ctx.R6 = ctx.R12;
                // 0x0202AEF0: orr r3, r6
                ctx.R3 = ctx.R3 | ctx.R6;
                // 0x0202AEF2: str r1, [sp, #0xc]
                Mem.Write32(ctx.R13 + 0xc, ctx.R1);
                // 0x0202AEF4: lsl r1, r0, #0x8
                ctx.R1 = ctx.R0 << 8;
                // 0x0202AEF6: lsl r0, r0, #0xc
                ctx.R0 = ctx.R0 << 12;
                // 0x0202AEF8: orr r3, r7
                ctx.R3 = ctx.R3 | ctx.R7;
                // 0x0202AEFA: orr r0, r3
                ctx.R0 = ctx.R0 | ctx.R3;
                // 0x0202AEFC: orr r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;
                // 0x0202AEFE: mov r1, r2
                ctx.R1 = ctx.R2;
                // 0x0202AF00: orr r1, r0
                ctx.R1 = ctx.R1 | ctx.R0;
                // 0x0202AF02: ldr r0, [sp, #0x60]
                ctx.R0 = Word(ctx.R13 + 0x60);
                // 0x0202AF04: ldr r5, [sp, #0x58]
                ctx.R5 = Word(ctx.R13 + 0x58);
                // 0x0202AF06: orr r0, r1
                ctx.R0 = ctx.R0 | ctx.R1;
                // 0x0202AF08: str r0, [sp, #0x28]
                Mem.Write32(ctx.R13 + 0x28, ctx.R0);
                // 0x0202AF0A: mov r6, #0x7
                ctx.R6 = (uint)(0x7U);
                // 0x0202AF0C: b 0x0202AF22
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AF22, true);
                // sp+0x28 now holds the colour in all eight nibbles, so colour 0x5 gives
                // 0x55555555. This holds only for colours below 16, since a wider value spills
                // into neighbouring nibbles. r6 = 7 is the alignment mask for the head loop. Entry
                // goes straight to the condition, so a first line already on a multiple of 8 makes
                // no helper call.
                goto HeadCond_0202af22;
            // Head loop: each line before the first 8-line boundary goes to FUN_0202AD90 with r0
            // base, r1 stride, r2 line, r3 first x, [sp] x end and [sp+4] colour.
            HeadCall_0202af0e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF00, 9, true);
                Recomp.NoteBlock(ctx, 0x0202AF0EU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202AF0EU);
                }
                // 0x0202AF0E: str r5, [sp, #0x0]
                Mem.Write32(ctx.R13 + 0x0, ctx.R5);
                // 0x0202AF10: ldr r0, [sp, #0x60]
                ctx.R0 = Word(ctx.R13 + 0x60);
                // 0x0202AF12: ldr r1, [sp, #0xc]
                ctx.R1 = Word(ctx.R13 + 0xc);
                // 0x0202AF14: str r0, [sp, #0x4]
                Mem.Write32(ctx.R13 + 0x4, ctx.R0);
                // 0x0202AF16: ldr r0, [sp, #0x8]
                ctx.R0 = Word(ctx.R13 + 0x8);
                // 0x0202AF18: ldr r3, [sp, #0x10]
                ctx.R3 = Word(ctx.R13 + 0x10);
                // 0x0202AF1A: add r2, r4, #0x0
                {
                    uint augend = ctx.R4;
                    uint addend = 0x0U;
                    uint sum = augend + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < augend;
                    ctx.V = (int)((augend ^ sum) & (addend ^ sum)) < 0;
                    ctx.R2 = sum;
                }
                // 0x0202AF1C: bl 0x0202AD90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD90, true);
                // Bit 0 of the return address marks Thumb state, while the active-call and resume
                // bookkeeping uses the even address. If the callee is unwinding and this address
                // is not accepted for resuming, this frame returns at once and leaves r4
                // unchanged.
                ctx.R14 = 0x0202AF21;
                Recomp.PushActiveCall(0x0202AF20U);
                Funcs.FUN_0202AD90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AF20U))
                {
                    return;
                }
            HeadNext_0202af20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF20, 1, true);
                // 0x0202AF20: add r4, #0x1
                ctx.R4 = ctx.R4 + 0x1;
            HeadCond_0202af22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF20, 3, true);
                // 0x0202AF22: mov r0, r4
                ctx.R0 = ctx.R4;
                // 0x0202AF24: tst r0, r6
                uint tstResult = ctx.R0 & ctx.R6;
                ctx.Z = tstResult == 0;
                // 0x0202AF26: bne 0x0202AF0E
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AF0E, true);
                    goto HeadCall_0202af0e;
                }
                // sp+0x14 becomes the line end rounded down to a multiple of 8, and whole bands
                // run while r4 is below it. If r4 already reaches it, all remaining lines go
                // through the per-line tail loop.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF20, 7, true);
                // 0x0202AF28: ldr r0, [sp, #0x5c]
                ctx.R0 = Word(ctx.R13 + 0x5c);
                // 0x0202AF2A: mov r1, #0x7
                ctx.R1 = (uint)(0x7U);
                // 0x0202AF2C: str r0, [sp, #0x14]
                Mem.Write32(ctx.R13 + 0x14, ctx.R0);
                // 0x0202AF2E: bic r0, r1
                ctx.R0 = ctx.R0 & ~ctx.R1;
                // 0x0202AF30: str r0, [sp, #0x14]
                Mem.Write32(ctx.R13 + 0x14, ctx.R0);
                // 0x0202AF32: cmp r4, r0
                {
                    // Only N and V are computed because the following bge reads just N == V. Z and
                    // C keep earlier values.
                    uint minuendOrig = ctx.R4;
                    uint subtrahend = ctx.R0;
                    uint value = minuendOrig - subtrahend;
                    ctx.N = (int)value < 0;
                    ctx.V = (int)((minuendOrig ^ subtrahend) & (minuendOrig ^ value)) < 0;
                }
                // 0x0202AF34: bge 0x0202B016
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B016, true);
                    goto TailCond_0202b016;
                }
                // These per-rectangle constants are computed once for all bands. Take first x 3
                // and x end 21. Whole tiles run from (3+7)&~7 = 8 to 21&~7 = 16, so sp+0x3c =
                // (16-8)>>3 = 1 tile and sp+0x30 = 32 bytes. sp+0x2c = 32 is the byte offset of
                // the first whole tile. sp+0x34 = 0 is the offset of the tile holding x 3, and
                // sp+0x20 = 64 the offset of the tile holding x 21.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0202AF20, 5, true) + CPUTiming.FetchCycles(0x0202AF40, 16, true) + CPUTiming.FetchCycles(0x0202AF60, 16, true) + CPUTiming.FetchCycles(0x0202AF80, 3, true);
                // 0x0202AF36: ldr r0, [sp, #0x10]
                ctx.R0 = Word(ctx.R13 + 0x10);
                // 0x0202AF38: mov r3, r5
                ctx.R3 = ctx.R5;
                // 0x0202AF3A: add r2, r0, #0x7
                ctx.R2 = ctx.R0 + 0x7;
                // 0x0202AF3C: mov r0, r2
                ctx.R0 = ctx.R2;
                // 0x0202AF3E: bic r3, r1
                ctx.R3 = ctx.R3 & ~ctx.R1;
                // 0x0202AF40: bic r0, r1
                ctx.R0 = ctx.R0 & ~ctx.R1;
                // 0x0202AF42: sub r0, r3, r0
                ctx.R0 = ctx.R3 - ctx.R0;
                // 0x0202AF44: asr r0, r0, #0x3
                ctx.R0 = (uint)(((int)ctx.R0) >> 3);
                // 0x0202AF46: str r0, [sp, #0x3c]
                Mem.Write32(ctx.R13 + 0x3c, ctx.R0);
                // 0x0202AF48: ldr r1, [sp, #0x10]
                ctx.R1 = Word(ctx.R13 + 0x10);
                // 0x0202AF4A: mov r0, #0x7
                ctx.R0 = (uint)(0x7U);
                // 0x0202AF4C: and r1, r0
                ctx.R1 = ctx.R1 & ctx.R0;
                // 0x0202AF4E: str r1, [sp, #0x1c]
                Mem.Write32(ctx.R13 + 0x1c, ctx.R1);
                // 0x0202AF50: ldr r3, [sp, #0x1c]
                ctx.R3 = Word(ctx.R13 + 0x1c);
                // 0x0202AF52: mov r6, #0x1
                ctx.R6 = (uint)(0x1U);
                // 0x0202AF54: lsl r3, r3, #0x2
                {
                    // sp+0x38 = (1 << (4 * (first x & 7))) - 1 selects the lower nibbles before
                    // first x in its tile word, so first x 3 gives 0x00000FFF. Those pixels keep
                    // their old value and the rest of the word takes the colour. sp+0x1c == 0
                    // means the start is tile-aligned and the left pass is skipped.
                    uint shifted = ctx.R3 << 2;
                    ctx.C = (ctx.R3 & 0x40000000U) != 0;
                    ctx.R3 = shifted;
                }
                // 0x0202AF56: lsl r6, r3
                ctx.R6 = LSL(ctx.R6, ctx.R3 & 0xffU);
                // 0x0202AF58: sub r3, r6, #0x1
                ctx.R3 = ctx.R6 - 0x1;
                // 0x0202AF5A: str r3, [sp, #0x38]
                Mem.Write32(ctx.R13 + 0x38, ctx.R3);
                // 0x0202AF5C: ldr r3, [sp, #0x10]
                ctx.R3 = Word(ctx.R13 + 0x10);
                // 0x0202AF5E: and r0, r5
                ctx.R0 = ctx.R0 & ctx.R5;
                // 0x0202AF60: str r0, [sp, #0x18]
                Mem.Write32(ctx.R13 + 0x18, ctx.R0);
                // 0x0202AF62: asr r3, r3, #0x3
                ctx.R3 = (uint)(((int)ctx.R3) >> 3);
                // 0x0202AF64: lsl r3, r3, #0x5
                ctx.R3 = ctx.R3 << 5;
                // 0x0202AF66: str r3, [sp, #0x34]
                Mem.Write32(ctx.R13 + 0x34, ctx.R3);
                // 0x0202AF68: ldr r3, [sp, #0x3c]
                ctx.R3 = Word(ctx.R13 + 0x3c);
                // 0x0202AF6A: asr r2, r2, #0x3
                ctx.R2 = (uint)(((int)ctx.R2) >> 3);
                // 0x0202AF6C: lsl r3, r3, #0x5
                ctx.R3 = ctx.R3 << 5;
                // 0x0202AF6E: lsl r2, r2, #0x5
                ctx.R2 = ctx.R2 << 5;
                // 0x0202AF70: mov r1, #0x1
                ctx.R1 = (uint)(0x1U);
                // 0x0202AF72: lsl r0, r0, #0x2
                {
                    // sp+0x24 = (1 << (4 * (x end & 7))) - 1 selects the nibbles before the
                    // exclusive x end, so x end 21 gives 0x000FFFFF. Those take the colour and the
                    // higher nibbles keep their old value. sp+0x18 == 0 skips the right pass.
                    uint shifted = ctx.R0 << 2;
                    ctx.C = (ctx.R0 & 0x40000000U) != 0;
                    ctx.R0 = shifted;
                }
                // 0x0202AF74: lsl r1, r0
                ctx.R1 = LSL(ctx.R1, ctx.R0 & 0xffU);
                // 0x0202AF76: sub r0, r1, #0x1
                ctx.R0 = ctx.R1 - 0x1;
                // 0x0202AF78: str r0, [sp, #0x24]
                Mem.Write32(ctx.R13 + 0x24, ctx.R0);
                // 0x0202AF7A: asr r0, r5, #0x3
                ctx.R0 = (uint)(((int)ctx.R5) >> 3);
                // 0x0202AF7C: lsl r0, r0, #0x5
                ctx.R0 = ctx.R0 << 5;
                // 0x0202AF7E: str r3, [sp, #0x30]
                Mem.Write32(ctx.R13 + 0x30, ctx.R3);
                // 0x0202AF80: str r2, [sp, #0x2c]
                Mem.Write32(ctx.R13 + 0x2c, ctx.R2);
                // 0x0202AF82: str r0, [sp, #0x20]
                Mem.Write32(ctx.R13 + 0x20, ctx.R0);
                // 0x0202AF84: b 0x0202AFFA
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFFA, true);
                goto BlockCond_0202affa;
            // Band body: r6 = base + (r4 >> 3) * stride * 32 is the address of the band's first
            // tile. With stride 32 and r4 = 16 that is base + 2048.
            BlockLoop_0202af86:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF80, 9, true);
                Recomp.NoteBlock(ctx, 0x0202AF86U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202AF86U);
                }
                // 0x0202AF86: ldr r0, [sp, #0xc]
                ctx.R0 = Word(ctx.R13 + 0xc);
                // 0x0202AF88: asr r1, r4, #0x3
                ctx.R1 = (uint)(((int)ctx.R4) >> 3);
                // 0x0202AF8A: mul r1, r0
                ctx.R1 = ctx.R0 * ctx.R1;
                // 0x0202AF8C: ldr r0, [sp, #0x8]
                ctx.R0 = Word(ctx.R13 + 0x8);
                // 0x0202AF8E: lsl r1, r1, #0x5
                ctx.R1 = ctx.R1 << 5;
                // 0x0202AF90: add r6, r0, r1
                ctx.R6 = ctx.R0 + ctx.R1;
                // 0x0202AF92: ldr r0, [sp, #0x1c]
                ctx.R0 = Word(ctx.R13 + 0x1c);
                // 0x0202AF94: cmp r0, #0x0
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0x0;
                }
                // 0x0202AF96: beq 0x0202AFC0
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFC0, true);
                    goto LeftMaskDone_0202afc0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AF80, 4, true) + CPUTiming.FetchCycles(0x0202AFA0, 4, true);
                // 0x0202AF98: ldr r2, [sp, #0x38]
                ctx.R2 = Word(ctx.R13 + 0x38);
                // 0x0202AF9A: ldr r1, [sp, #0x34]
                ctx.R1 = Word(ctx.R13 + 0x34);
                // 0x0202AF9C: mvn r3, r2
                ctx.R3 = ~ctx.R2;
                // 0x0202AF9E: ldr r2, [sp, #0x28]
                ctx.R2 = Word(ctx.R13 + 0x28);
                // 0x0202AFA0: mov r0, #0x0
                ctx.R0 = (uint)(0x0U);
                // 0x0202AFA2: mov r7, r2
                ctx.R7 = ctx.R2;
                // 0x0202AFA4: add r1, r1, r6
                ctx.R1 = ctx.R1 + ctx.R6;
                // 0x0202AFA6: and r7, r3
                ctx.R7 = ctx.R7 & ctx.R3;
            // Left edge covers eight words, one per line of the tile, and each becomes (old &
            // mask) | (colour word & ~mask). r0 counts 0 to 7, and sp+0x40 only parks the byte
            // offset r0 * 4 across the load.
            LeftMaskLoop_0202afa8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFA0, 12, true);
                Recomp.NoteBlock(ctx, 0x0202AFA8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202AFA8U);
                }
                // 0x0202AFA8: lsl r2, r0, #0x2
                ctx.R2 = ctx.R0 << 2;
                // 0x0202AFAA: str r2, [sp, #0x40]
                Mem.Write32(ctx.R13 + 0x40, ctx.R2);
                // 0x0202AFAC: ldr r3, [r1, r2]
                ctx.R3 = Word(ctx.R1 + ctx.R2);
                // 0x0202AFAE: ldr r2, [sp, #0x38]
                ctx.R2 = Word(ctx.R13 + 0x38);
                // 0x0202AFB0: add r0, #0x1
                ctx.R0 = ctx.R0 + 0x1;
                // 0x0202AFB2: and r2, r3
                ctx.R2 = ctx.R2 & ctx.R3;
                // 0x0202AFB4: mov r3, r7
                ctx.R3 = ctx.R7;
                // 0x0202AFB6: orr r3, r2
                ctx.R3 = ctx.R3 | ctx.R2;
                // 0x0202AFB8: ldr r2, [sp, #0x40]
                ctx.R2 = Word(ctx.R13 + 0x40);
                // 0x0202AFBA: cmp r0, #0x8
                {
                    uint value = ctx.R0;
                    uint subtrahend = 0x8;
                    uint compareValue = value - subtrahend;
                    ctx.N = (int)compareValue < 0;
                    ctx.V = (int)((value ^ subtrahend) & (value ^ compareValue)) < 0;
                }
                // 0x0202AFBC: str r3, [r1, r2]
                Mem.Write32(ctx.R1 + ctx.R2, ctx.R3);
                // 0x0202AFBE: blt 0x0202AFA8
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFA8, true);
                    goto LeftMaskLoop_0202afa8;
                }
            // The whole-tile span is skipped when sp+0x3c is zero.
            LeftMaskDone_0202afc0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFC0, 3, true);
                // 0x0202AFC0: ldr r0, [sp, #0x3c]
                ctx.R0 = Word(ctx.R13 + 0x3c);
                // 0x0202AFC2: cmp r0, #0x0
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0x0;
                }
                // 0x0202AFC4: beq 0x0202AFD2
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFD2, true);
                    goto MiddleDone_0202afd2;
                }
                // FUN_01FF97D0 receives r0 = colour word, r1 = address of the first whole tile in
                // this band and r2 = byte count (tiles * 32).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFC0, 6, true);
                // 0x0202AFC6: ldr r1, [sp, #0x2c]
                ctx.R1 = Word(ctx.R13 + 0x2c);
                // 0x0202AFC8: ldr r0, [sp, #0x28]
                ctx.R0 = Word(ctx.R13 + 0x28);
                // 0x0202AFCA: ldr r2, [sp, #0x30]
                ctx.R2 = Word(ctx.R13 + 0x30);
                // 0x0202AFCC: add r1, r6, r1
                {
                    uint augend = ctx.R6;
                    uint addend = ctx.R1;
                    uint sum = augend + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < augend;
                    ctx.V = (int)((augend ^ sum) & (addend ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                // 0x0202AFCE: bl 0x01FF97D0
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0202AFD3;
                Recomp.PushActiveCall(0x0202AFD2U);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202AFD2U))
                {
                    return;
                }
            // The right edge mirrors the left: each of the eight words becomes (old & ~mask) |
            // (colour word & mask), in the tile at sp+0x20 from the band start. r6 is reused as
            // scratch here, which is why the band address is recomputed at the top of every band.
            MiddleDone_0202afd2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFC0, 3, true);
                // 0x0202AFD2: ldr r0, [sp, #0x18]
                ctx.R0 = Word(ctx.R13 + 0x18);
                // 0x0202AFD4: cmp r0, #0x0
                {
                    uint value = ctx.R0;
                    ctx.Z = value == 0x0;
                }
                // 0x0202AFD6: beq 0x0202AFF8
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFF8, true);
                    goto BlockNext_0202aff8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFC0, 4, true) + CPUTiming.FetchCycles(0x0202AFE0, 4, true);
                // 0x0202AFD8: ldr r1, [sp, #0x20]
                ctx.R1 = Word(ctx.R13 + 0x20);
                // 0x0202AFDA: ldr r2, [sp, #0x24]
                ctx.R2 = Word(ctx.R13 + 0x24);
                // 0x0202AFDC: add r1, r1, r6
                ctx.R1 = ctx.R1 + ctx.R6;
                // 0x0202AFDE: ldr r6, [sp, #0x28]
                ctx.R6 = Word(ctx.R13 + 0x28);
                // 0x0202AFE0: ldr r3, [sp, #0x24]
                ctx.R3 = Word(ctx.R13 + 0x24);
                // 0x0202AFE2: mov r0, #0x0
                ctx.R0 = (uint)(0x0U);
                // 0x0202AFE4: mvn r2, r2
                ctx.R2 = ~ctx.R2;
                // 0x0202AFE6: and r3, r6
                ctx.R3 = ctx.R3 & ctx.R6;
            RightMaskLoop_0202afe8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFE0, 8, true);
                Recomp.NoteBlock(ctx, 0x0202AFE8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202AFE8U);
                }
                // 0x0202AFE8: lsl r7, r0, #0x2
                ctx.R7 = ctx.R0 << 2;
                // 0x0202AFEA: ldr r6, [r1, r7]
                ctx.R6 = Word(ctx.R1 + ctx.R7);
                // 0x0202AFEC: add r0, #0x1
                ctx.R0 = ctx.R0 + 0x1;
                // 0x0202AFEE: and r6, r2
                ctx.R6 = ctx.R6 & ctx.R2;
                // 0x0202AFF0: orr r6, r3
                ctx.R6 = ctx.R6 | ctx.R3;
                // 0x0202AFF2: str r6, [r1, r7]
                Mem.Write32(ctx.R1 + ctx.R7, ctx.R6);
                // 0x0202AFF4: cmp r0, #0x8
                {
                    uint value = ctx.R0;
                    uint subtrahend = 0x8;
                    uint compareValue = value - subtrahend;
                    ctx.N = (int)compareValue < 0;
                    ctx.V = (int)((value ^ subtrahend) & (value ^ compareValue)) < 0;
                }
                // 0x0202AFF6: blt 0x0202AFE8
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AFE8, true);
                    goto RightMaskLoop_0202afe8;
                }
            // r4 advances by a whole band. The test at BlockCond is signed against the
            // rounded-down line end in sp+0x14.
            BlockNext_0202aff8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFE0, 1, true);
                // 0x0202AFF8: add r4, #0x8
                ctx.R4 = ctx.R4 + 0x8;
            BlockCond_0202affa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202AFE0, 3, true);
                // 0x0202AFFA: ldr r0, [sp, #0x14]
                ctx.R0 = Word(ctx.R13 + 0x14);
                // 0x0202AFFC: cmp r4, r0
                {
                    uint minuendOrig = ctx.R4;
                    uint subtrahend = ctx.R0;
                    uint value = minuendOrig - subtrahend;
                    ctx.N = (int)value < 0;
                    ctx.V = (int)((minuendOrig ^ subtrahend) & (minuendOrig ^ value)) < 0;
                }
                // 0x0202AFFE: blt 0x0202AF86
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AF86, true);
                    goto BlockLoop_0202af86;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B000, 1, true);
                // 0x0202B000: b 0x0202B016
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B016, true);
                goto TailCond_0202b016;
            // Tail loop: lines from the last band boundary up to the exclusive line end go one at
            // a time to FUN_0202AD90, with the same arguments as the head loop. Example: with
            // bands done up to 16 and line end 21, it is called for 16 through 20.
            TailCall_0202b002:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B000, 9, true);
                Recomp.NoteBlock(ctx, 0x0202B002U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202B002U);
                }
                // 0x0202B002: str r5, [sp, #0x0]
                Mem.Write32(ctx.R13 + 0x0, ctx.R5);
                // 0x0202B004: ldr r0, [sp, #0x60]
                ctx.R0 = Word(ctx.R13 + 0x60);
                // 0x0202B006: ldr r1, [sp, #0xc]
                ctx.R1 = Word(ctx.R13 + 0xc);
                // 0x0202B008: str r0, [sp, #0x4]
                Mem.Write32(ctx.R13 + 0x4, ctx.R0);
                // 0x0202B00A: ldr r0, [sp, #0x8]
                ctx.R0 = Word(ctx.R13 + 0x8);
                // 0x0202B00C: ldr r3, [sp, #0x10]
                ctx.R3 = Word(ctx.R13 + 0x10);
                // 0x0202B00E: add r2, r4, #0x0
                {
                    uint augend = ctx.R4;
                    uint addend = 0x0U;
                    uint sum = augend + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < augend;
                    ctx.V = (int)((augend ^ sum) & (addend ^ sum)) < 0;
                    ctx.R2 = sum;
                }
                // 0x0202B010: bl 0x0202AD90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AD90, true);
                ctx.R14 = 0x0202B015;
                Recomp.PushActiveCall(0x0202B014U);
                Funcs.FUN_0202AD90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B014U))
                {
                    return;
                }
            TailNext_0202b014:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B000, 1, true);
                // 0x0202B014: add r4, #0x1
                ctx.R4 = ctx.R4 + 0x1;
            TailCond_0202b016:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B000, 3, true);
                // 0x0202B016: ldr r0, [sp, #0x5c]
                ctx.R0 = Word(ctx.R13 + 0x5c);
                // 0x0202B018: cmp r4, r0
                {
                    // Unlike the earlier compares, this one writes all four flags, so the caller
                    // sees the flags of this final compare.
                    uint minuendOrig = ctx.R4;
                    uint subtrahend = ctx.R0;
                    uint value = minuendOrig - subtrahend;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.C = minuendOrig >= subtrahend;
                    ctx.V = (int)((minuendOrig ^ subtrahend) & (minuendOrig ^ value)) < 0;
                }
                // 0x0202B01A: blt 0x0202B002
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B002, true);
                    goto TailCall_0202b002;
                }
                // The 0x44 scratch area is released before the pop, so the pop reads the words
                // saved at entry.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202B000, 2, true);
                // 0x0202B01C: add sp, #0x44
                ctx.R13 = ctx.R13 + 0x44;
                // 0x0202B01E: pop {r4, r5, r6, r7, pc}
                uint popSP_0202B01E = ctx.R13;
                ctx.R4 = (uint)(Mem.Read32(popSP_0202B01E));
                ctx.R5 = (uint)(Mem.Read32(popSP_0202B01E + 0x4));
                ctx.R6 = (uint)(Mem.Read32(popSP_0202B01E + 0x8));
                ctx.R7 = (uint)(Mem.Read32(popSP_0202B01E + 0x0C));
                uint popData_0202B01E = (uint)(Mem.Read32(popSP_0202B01E + 0x10));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popSP_0202B01E, 5, false);
                ctx.R13 = popSP_0202B01E + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(popData_0202B01E, (popData_0202B01E & 0x1U) != 0);
                // The word at the saved-lr slot was written from R14 at entry, so a match with the
                // entry link register (Thumb bit cleared) is an ordinary return. A different word
                // decides where execution continues. Addresses with a label here jump back into
                // this function, other addresses inside this function have no label and throw, and
                // anything outside goes through IndirectJump and then TailJump.
                if ((popData_0202B01E & ~0x1U) == FUN_0202AEC8_return)
                {
                    goto FUN_0202AEC8_return;
                }
                switch (popData_0202B01E & ~0x1U)
                {
                    case 0x0202AF0EU: goto HeadCall_0202af0e;
                    case 0x0202AF22U: goto HeadCond_0202af22;
                    case 0x0202AF86U: goto BlockLoop_0202af86;
                    case 0x0202AFA8U: goto LeftMaskLoop_0202afa8;
                    case 0x0202AFC0U: goto LeftMaskDone_0202afc0;
                    case 0x0202AFD2U: goto MiddleDone_0202afd2;
                    case 0x0202AFE8U: goto RightMaskLoop_0202afe8;
                    case 0x0202AFF8U: goto BlockNext_0202aff8;
                    case 0x0202AFFAU: goto BlockCond_0202affa;
                    case 0x0202B002U: goto TailCall_0202b002;
                    case 0x0202B016U: goto TailCond_0202b016;
                }
                if ((popData_0202B01E & ~0x1U) >= 0x0202AECAU && (popData_0202B01E & ~0x1U) <= 0x0202B01FU)
                {
                    throw Recomp.JumpError("FUN_0202AEC8", 0x0202B01EU, popData_0202B01E);
                }
                uint returnPayload = ctx.R14;
                Recomp.IndirectJump(ctx, popData_0202B01E);
                Recomp.TailJump(ctx, returnPayload, FUN_0202AEC8_return);
            // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address, and all other
            // CPSR bits are kept.
            FUN_0202AEC8_return:
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | (popData_0202B01E & 0x1U) << 5, 0xff);
            }
        }
    }
}
