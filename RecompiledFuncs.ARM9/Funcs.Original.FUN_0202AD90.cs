using System;
using System.Runtime.CompilerServices;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Paints pixels from x = r3 up to, but not including, the first stack argument, on row
            /// y = r2, in colour = second stack argument. r0 is the buffer and r1 is the number of
            /// tiles per row. Tiles are 8x8 at 4 bits per pixel, so each is 32 bytes with 4 bytes
            /// per tile row, and each halfword holds 4 pixels, pixel x sitting in nibble x&amp;3.
            /// </summary>
            public static void FUN_0202AD90(LibRecomp.RecompContext ctx)
            {
                // The decimal constants are guest addresses. 33729936 is 0x0202AD90, and each
                // resume or case value is the address of the label it goes to, e.g. 33730002 =
                // 0x0202ADD2.
                NoteEntry(33729936);
                // Holds the entry return address with the Thumb bit cleared, not a stack pointer.
                // The pop compares the popped PC against it to tell an ordinary return from any
                // other jump.
                uint sp_entry = ctx.R14 & (~1u);
                // A resume re-enters at a block start, skipping the prologue and its push.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33730002)) { goto L0x0202add2; }
                    if (TakePendingResume(33730026)) { goto L0x0202adea; }
                    if (TakePendingResume(33730034)) { goto L0x0202adf2; }
                    if (TakePendingResume(33730072)) { goto L0x0202ae18; }
                    if (TakePendingResume(33730102)) { goto L0x0202ae36; }
                    if (TakePendingResume(33730118)) { goto L0x0202ae46; }
                    if (TakePendingResume(33730158)) { goto L0x0202ae6e; }
                    if (TakePendingResume(33730180)) { goto L0x0202ae84; }
                    if (TakePendingResume(33730196)) { goto L0x0202ae94; }
                    if (TakePendingResume(33730222)) { goto L0x0202aeae; }
                    if (TakePendingResume(33730240)) { goto L0x0202aec0; }
                    if (TakePendingResume(33730244)) { goto L0x0202aec4; }
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33729920, 8, true) + CPUTiming.FetchCycles(33729952, 10, true));
                NoteBlock(ctx, 33729936);
                // Events are serviced at block starts, before the block's guest memory accesses.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33729936); }
                // 0x0202ad90: push {r3-r7, r14}
                uint tmp19_entry = ctx.R13;
                // The lowest register goes to the lowest address, matching the read order of the
                // pop at exit.
                uint tmp19_0x02 = tmp19_entry - 24u;
                Memory.Write32(tmp19_0x02 + 0u, ctx.R3);
                Memory.Write32(tmp19_0x02 + 4u, ctx.R4);
                Memory.Write32(tmp19_0x02 + 8u, ctx.R5);
                Memory.Write32(tmp19_0x02 + 12u, ctx.R6);
                Memory.Write32(tmp19_0x02 + 16u, ctx.R7);
                Memory.Write32(tmp19_0x02 + 20u, ctx.R14);
                // A multi-register store is charged as one sequential burst, so the difference is
                // taken off the count.
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(tmp19_0x02, 6, true));
                // With 24 bytes pushed plus the 24 reserved below, sp+0x30 and sp+0x34 reach the
                // caller's first two stack arguments. Locals: [sp] end&3, [sp+4]/[sp+8] first
                // halfword base and offset, [sp+0xc] shift, [sp+0x10] last halfword base,
                // [sp+0x14] row start.
                ctx.R13 = tmp19_entry - 24u;
                // 0x0202ad92: sub r13, #0x18
                ctx.R13 = ctx.R13 - 24u;
                // 0x0202ad94: mov r4, r1
                ctx.R4 = ctx.R1;
                // 0x0202ad96: mov r1, r3
                ctx.R1 = ctx.R3;
                // 0x0202ad98: asr r3, r2, #3
                ctx.R3 = (uint)((int)ctx.R2 >> 3);
                // 0x0202ad9a: mul r3, r4, r3
                uint tmp27_self = ctx.R4;
                // Row start = buffer + (y>>3) * tilesPerRow * 32, with asr keeping a negative y
                // negative. E.g. y=10 with 4 tiles per row gives 1*4*32 = 128 bytes.
                ctx.R3 = tmp27_self * ctx.R3;
                // 0x0202ad9c: mov r5, r0
                ctx.R5 = ctx.R0;
                // 0x0202ad9e: lsl r3, r3, #5
                ctx.R3 = ctx.R3 << 5;
                // 0x0202ada0: add r3, r5, r3
                ctx.R3 = ctx.R5 + ctx.R3;
                // 0x0202ada2: str r3, [r13, #0x14]
                Memory.Write32(ctx.R13 + 20u, ctx.R3);
                // 0x0202ada4: mov r3, #7
                ctx.R3 = 7u;
                // 0x0202ada6: ldr r0, [r13, #0x30]
                ctx.R0 = Word(ctx.R13 + 48u);
                // 0x0202ada8: and r2, r3
                ctx.R2 = ctx.R2 & ctx.R3;
                // 0x0202adaa: asr r4, r1, #2
                ctx.R4 = (uint)((int)ctx.R1 >> 2);
                // 0x0202adac: asr r3, r0, #2
                ctx.R3 = (uint)((int)ctx.R0 >> 2);
                // 0x0202adae: ldr r7, [r13, #0x34]
                ctx.R7 = Word(ctx.R13 + 52u);
                // 0x0202adb0: cmp r4, r3
                uint tmp50_rhs = ctx.R3;
                uint tmp50_lhs = ctx.R4;
                uint tmp50_self = tmp50_lhs - tmp50_rhs;
                // Only Z is produced because bne reads nothing else. Start and end share a
                // halfword when x>>2 matches, e.g. 13 and 15.
                ctx.Z = tmp50_self == 0;
                //   bne #0x202adf2
                if (!ctx.Z) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730034, true)); goto L0x0202adf2; }
                // Single-halfword case. Byte offset = (x>>3)*32 + (y&7)*4 + ((x&7)>>2)*2; e.g.
                // x=13, y&7=2 gives 32+8+2 = 42.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33729952, 6, true) + CPUTiming.FetchCycles(33729984, 9, true));
                // 0x0202adb4: asr r3, r1, #3
                ctx.R3 = (uint)((int)ctx.R1 >> 3);
                // 0x0202adb6: lsl r4, r3, #5
                ctx.R4 = ctx.R3 << 5;
                // 0x0202adb8: ldr r3, [r13, #0x14]
                ctx.R3 = Word(ctx.R13 + 20u);
                // 0x0202adba: lsl r2, r2, #2
                ctx.R2 = ctx.R2 << 2;
                // 0x0202adbc: add r3, r3, r4
                ctx.R3 = ctx.R3 + ctx.R4;
                // 0x0202adbe: add r3, r3, r2
                ctx.R3 = ctx.R3 + ctx.R2;
                // 0x0202adc0: mov r2, #7
                ctx.R2 = 7u;
                // 0x0202adc2: and r2, r1
                ctx.R2 = ctx.R2 & ctx.R1;
                // 0x0202adc4: asr r2, r2, #2
                ctx.R2 = (uint)((int)ctx.R2 >> 2);
                // 0x0202adc6: lsl r2, r2, #1
                ctx.R2 = ctx.R2 << 1;
                // 0x0202adc8: mov r5, #3
                ctx.R5 = 3u;
                // 0x0202adca: and r1, r5
                ctx.R1 = ctx.R1 & ctx.R5;
                // 0x0202adcc: ldrh r4, [r3, r2]
                ctx.R4 = Halfword(ctx.R3 + ctx.R2);
                // 0x0202adce: and r5, r0
                ctx.R5 = ctx.R5 & ctx.R0;
                //   b #0x202adea
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730026, true)); goto L0x0202adea;
                // Replaces nibbles x&3 up to end&3 (exclusive) of one halfword, with shift =
                // nibble*4. Nibble 1 uses mask ~(0xF<<4) = 0xFFFFFF0F.
                L0x0202add2:
                // 0x0202add2: lsl r0, r1, #2
                Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(33729984, 7, true) + CPUTiming.FetchCycles(33730016, 5, true));
                NoteBlock(ctx, 33730002);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33730002); }
                uint tmp67_self = ctx.R1;
                // C takes bit 30, the last bit moved out by a shift of 2.
                ctx.C = (ctx.R1 & 1u << 30) != 0;
                ctx.R0 = tmp67_self << 2;
                // 0x0202add4: mov r6, #0xf
                ctx.R6 = 15u;
                // 0x0202add6: lsl r6, r0
                ctx.R6 = LSL(ctx.R6, ctx.R0 & 255u);
                // 0x0202add8: mvn r6, r6
                ctx.R6 = ~ctx.R6;
                // 0x0202adda: and r6, r4
                ctx.R6 = ctx.R6 & ctx.R4;
                // 0x0202addc: mov r4, r7
                uint tmp79_lhs = ctx.R7;
                // Thumb's low-register mov is an adds #0, so C always comes out clear here.
                uint tmp79_self = tmp79_lhs + 0u;
                ctx.C = tmp79_self < tmp79_lhs;
                ctx.R4 = tmp79_self;
                // 0x0202adde: lsl r4, r0
                ctx.R4 = LSL(ctx.R4, ctx.R0 & 255u);
                // 0x0202ade0: mov r0, r6
                ctx.R0 = ctx.R6;
                // 0x0202ade2: orr r0, r4
                ctx.R0 = ctx.R0 | ctx.R4;
                // 0x0202ade4: lsl r0, r0, #0x10
                ctx.R0 = ctx.R0 << 16;
                // 0x0202ade6: lsr r4, r0, #0x10
                ctx.R4 = ctx.R0 >> 16;
                // 0x0202ade8: add r1, #1
                ctx.R1 = ctx.R1 + 1u;
                // If the start nibble is not below the end nibble, the body never runs and the
                // halfword is written back unchanged.
                L0x0202adea:
                // 0x0202adea: cmp r1, r5
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730016, 2, true));
                uint tmp90_rhs = ctx.R5;
                uint tmp90_lhs = ctx.R1;
                uint tmp90_self = tmp90_lhs - tmp90_rhs;
                ctx.N = (int)tmp90_self < 0;
                ctx.Z = tmp90_self == 0;
                ctx.C = tmp90_lhs >= tmp90_rhs;
                // blt is signed less-than, taken when N differs from V.
                ctx.V = (int)((tmp90_lhs ^ tmp90_rhs) & (tmp90_lhs ^ tmp90_self)) < 0;
                //   blt #0x202add2
                if (ctx.N != ctx.V) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730002, true)); goto L0x0202add2; }
                // The halfword is read, modified and stored once, so pixels outside the range keep
                // their values.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730016, 2, true));
                // 0x0202adee: strh r4, [r3, r2]
                Memory.Write16(ctx.R3 + ctx.R2, (ushort)(ctx.R4));
                //   b #0x202aec4
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730244, true)); goto L0x0202aec4;
                // Start and end in different halfwords: a partial leading halfword, a partial
                // trailing one, then whole halfwords in between.
                L0x0202adf2:
                // 0x0202adf2: mov r3, #3
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730016, 4, true));
                ctx.R3 = 3u;
                // 0x0202adf4: mov r4, r1
                ctx.R4 = ctx.R1;
                // 0x0202adf6: and r4, r3
                uint tmp106_self = ctx.R4;
                uint tmp106_arg = ctx.R3;
                ctx.Z = (tmp106_self & tmp106_arg) == 0;
                // A start that is a multiple of 4 has no partial leading halfword.
                ctx.R4 = tmp106_self & tmp106_arg;
                //   beq #0x202ae46
                if (ctx.Z) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730118, true)); goto L0x0202ae46; }
                // The first halfword's base and offset are spilled to [sp+4] and [sp+8] because
                // the loop needs r5 and r3 for other values.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730016, 3, true) + CPUTiming.FetchCycles(33730048, 12, true));
                // 0x0202adfa: asr r3, r1, #3
                ctx.R3 = (uint)((int)ctx.R1 >> 3);
                // 0x0202adfc: lsl r5, r3, #5
                ctx.R5 = ctx.R3 << 5;
                // 0x0202adfe: ldr r3, [r13, #0x14]
                ctx.R3 = Word(ctx.R13 + 20u);
                // 0x0202ae00: add r5, r3, r5
                ctx.R5 = ctx.R3 + ctx.R5;
                // 0x0202ae02: lsl r3, r2, #2
                ctx.R3 = ctx.R2 << 2;
                // 0x0202ae04: add r3, r5, r3
                ctx.R3 = ctx.R5 + ctx.R3;
                // 0x0202ae06: str r3, [r13, #4]
                Memory.Write32(ctx.R13 + 4u, ctx.R3);
                // 0x0202ae08: mov r3, #7
                ctx.R3 = 7u;
                // 0x0202ae0a: and r3, r1
                ctx.R3 = ctx.R3 & ctx.R1;
                // 0x0202ae0c: asr r3, r3, #2
                ctx.R3 = (uint)((int)ctx.R3 >> 2);
                // 0x0202ae0e: lsl r3, r3, #1
                ctx.R3 = ctx.R3 << 1;
                // 0x0202ae10: ldr r5, [r13, #4]
                ctx.R5 = Word(ctx.R13 + 4u);
                // 0x0202ae12: str r3, [r13, #8]
                Memory.Write32(ctx.R13 + 8u, ctx.R3);
                // 0x0202ae14: ldrh r3, [r5, r3]
                ctx.R3 = Halfword(ctx.R5 + ctx.R3);
                //   b #0x202ae36
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730102, true)); goto L0x0202ae36;
                // Fills nibbles x&3 through 3 of the first halfword; e.g. x=13 colours pixels
                // 13-15.
                L0x0202ae18:
                // 0x0202ae18: lsl r5, r4, #2
                Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(33730048, 4, true) + CPUTiming.FetchCycles(33730080, 11, true));
                NoteBlock(ctx, 33730072);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33730072); }
                uint tmp124_self = ctx.R4;
                ctx.C = (ctx.R4 & 1u << 30) != 0;
                // The shift is spilled to [sp+0xc] because r5 is reused for the mask.
                ctx.R5 = tmp124_self << 2;
                // 0x0202ae1a: mov r6, #0xf
                ctx.R6 = 15u;
                // 0x0202ae1c: lsl r6, r5
                ctx.R6 = LSL(ctx.R6, ctx.R5 & 255u);
                // 0x0202ae1e: str r5, [r13, #0xc]
                Memory.Write32(ctx.R13 + 12u, ctx.R5);
                // 0x0202ae20: mvn r5, r6
                ctx.R5 = ~ctx.R6;
                // 0x0202ae22: mov r6, r3
                ctx.R6 = ctx.R3;
                // 0x0202ae24: and r6, r5
                ctx.R6 = ctx.R6 & ctx.R5;
                // 0x0202ae26: ldr r3, [r13, #0xc]
                ctx.R3 = Word(ctx.R13 + 12u);
                // 0x0202ae28: mov r5, r7
                uint tmp134_lhs = ctx.R7;
                uint tmp134_self = tmp134_lhs + 0u;
                ctx.C = tmp134_self < tmp134_lhs;
                ctx.R5 = tmp134_self;
                // 0x0202ae2a: lsl r5, r3
                ctx.R5 = LSL(ctx.R5, ctx.R3 & 255u);
                // 0x0202ae2c: mov r3, r6
                ctx.R3 = ctx.R6;
                // 0x0202ae2e: orr r3, r5
                ctx.R3 = ctx.R3 | ctx.R5;
                // 0x0202ae30: lsl r3, r3, #0x10
                ctx.R3 = ctx.R3 << 16;
                // 0x0202ae32: lsr r3, r3, #0x10
                ctx.R3 = ctx.R3 >> 16;
                // 0x0202ae34: add r4, #1
                ctx.R4 = ctx.R4 + 1u;
                L0x0202ae36:
                // 0x0202ae36: cmp r4, #4
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730080, 2, true));
                uint tmp148_rhs = 4u;
                uint tmp148_lhs = ctx.R4;
                uint tmp148_self = tmp148_lhs - tmp148_rhs;
                ctx.N = (int)tmp148_self < 0;
                ctx.V = (int)((tmp148_lhs ^ tmp148_rhs) & (tmp148_lhs ^ tmp148_self)) < 0;
                //   blt #0x202ae18
                if (ctx.N != ctx.V) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730072, true)); goto L0x0202ae18; }
                // After the store, x is rounded up to the next multiple of 4: (13+3)&~3 = 16.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730080, 3, true) + CPUTiming.FetchCycles(33730112, 3, true));
                // 0x0202ae3a: ldr r5, [r13, #4]
                ctx.R5 = Word(ctx.R13 + 4u);
                // 0x0202ae3c: ldr r4, [r13, #8]
                ctx.R4 = Word(ctx.R13 + 8u);
                // 0x0202ae3e: add r1, #3
                ctx.R1 = ctx.R1 + 3u;
                // 0x0202ae40: strh r3, [r5, r4]
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)(ctx.R3));
                // 0x0202ae42: mov r3, #3
                ctx.R3 = 3u;
                // 0x0202ae44: bic r1, r3
                ctx.R1 = ctx.R1 & ~ctx.R3;
                // end&3 is kept at [sp] as the trailing loop's bound. Zero means end already lies
                // on a halfword boundary.
                L0x0202ae46:
                // 0x0202ae46: mov r3, #3
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730112, 4, true));
                ctx.R3 = 3u;
                // 0x0202ae48: and r3, r0
                uint tmp166_self = ctx.R3;
                uint tmp166_arg = ctx.R0;
                ctx.Z = (tmp166_self & tmp166_arg) == 0;
                ctx.R3 = tmp166_self & tmp166_arg;
                // 0x0202ae4a: str r3, [r13]
                Memory.Write32(ctx.R13, ctx.R3);
                //   beq #0x202ae94
                if (ctx.Z) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730196, true)); goto L0x0202ae94; }
                // r14 holds the trailing halfword's byte offset; its entry value is already saved
                // by the push.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730112, 9, true) + CPUTiming.FetchCycles(33730144, 7, true));
                // 0x0202ae4e: asr r3, r0, #3
                ctx.R3 = (uint)((int)ctx.R0 >> 3);
                // 0x0202ae50: lsl r4, r3, #5
                ctx.R4 = ctx.R3 << 5;
                // 0x0202ae52: ldr r3, [r13, #0x14]
                ctx.R3 = Word(ctx.R13 + 20u);
                // 0x0202ae54: mov r5, #0
                ctx.R5 = 0u;
                // 0x0202ae56: add r4, r3, r4
                ctx.R4 = ctx.R3 + ctx.R4;
                // 0x0202ae58: lsl r3, r2, #2
                ctx.R3 = ctx.R2 << 2;
                // 0x0202ae5a: add r3, r4, r3
                ctx.R3 = ctx.R4 + ctx.R3;
                // 0x0202ae5c: str r3, [r13, #0x10]
                Memory.Write32(ctx.R13 + 16u, ctx.R3);
                // 0x0202ae5e: mov r3, #7
                ctx.R3 = 7u;
                // 0x0202ae60: and r3, r0
                ctx.R3 = ctx.R3 & ctx.R0;
                // 0x0202ae62: asr r3, r3, #2
                ctx.R3 = (uint)((int)ctx.R3 >> 2);
                // 0x0202ae64: lsl r3, r3, #1
                ctx.R3 = ctx.R3 << 1;
                // 0x0202ae66: ldr r4, [r13, #0x10]
                ctx.R4 = Word(ctx.R13 + 16u);
                // 0x0202ae68: mov r14, r3
                ctx.R14 = ctx.R3;
                // 0x0202ae6a: ldrh r6, [r4, r3]
                ctx.R6 = Halfword(ctx.R4 + ctx.R3);
                //   b #0x202ae84
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730180, true)); goto L0x0202ae84;
                // Fills nibbles 0 through (end&3)-1; e.g. end=22 colours pixels 20 and 21.
                L0x0202ae6e:
                // 0x0202ae6e: lsl r3, r5, #2
                Scheduler.Cycles += (long)(2 + CPUTiming.FetchCycles(33730144, 9, true) + CPUTiming.FetchCycles(33730176, 2, true));
                NoteBlock(ctx, 33730158);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33730158); }
                uint tmp194_self = ctx.R5;
                ctx.C = (ctx.R5 & 1u << 30) != 0;
                ctx.R3 = tmp194_self << 2;
                // 0x0202ae70: mov r4, #0xf
                ctx.R4 = 15u;
                // 0x0202ae72: lsl r4, r3
                ctx.R4 = LSL(ctx.R4, ctx.R3 & 255u);
                // 0x0202ae74: bic r6, r4
                ctx.R6 = ctx.R6 & ~ctx.R4;
                // 0x0202ae76: mov r4, r7
                uint tmp203_lhs = ctx.R7;
                uint tmp203_self = tmp203_lhs + 0u;
                ctx.C = tmp203_self < tmp203_lhs;
                ctx.R4 = tmp203_self;
                // 0x0202ae78: lsl r4, r3
                ctx.R4 = LSL(ctx.R4, ctx.R3 & 255u);
                // 0x0202ae7a: mov r3, r6
                ctx.R3 = ctx.R6;
                // 0x0202ae7c: orr r3, r4
                ctx.R3 = ctx.R3 | ctx.R4;
                // 0x0202ae7e: lsl r3, r3, #0x10
                ctx.R3 = ctx.R3 << 16;
                // 0x0202ae80: lsr r6, r3, #0x10
                ctx.R6 = ctx.R3 >> 16;
                // 0x0202ae82: add r5, #1
                ctx.R5 = ctx.R5 + 1u;
                L0x0202ae84:
                // 0x0202ae84: ldr r3, [r13]
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730176, 3, true));
                ctx.R3 = Word(ctx.R13);
                // 0x0202ae86: cmp r5, r3
                uint tmp217_rhs = ctx.R3;
                uint tmp217_lhs = ctx.R5;
                uint tmp217_self = tmp217_lhs - tmp217_rhs;
                ctx.N = (int)tmp217_self < 0;
                ctx.V = (int)((tmp217_lhs ^ tmp217_rhs) & (tmp217_lhs ^ tmp217_self)) < 0;
                //   blt #0x202ae6e
                if (ctx.N != ctx.V) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730158, true)); goto L0x0202ae6e; }
                // Clearing end's low two bits afterwards stops the middle loop before the trailing
                // halfword, e.g. 22 becomes 20.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730176, 5, true));
                // 0x0202ae8a: ldr r3, [r13, #0x10]
                ctx.R3 = Word(ctx.R13 + 16u);
                // 0x0202ae8c: mov r4, r14
                ctx.R4 = ctx.R14;
                // 0x0202ae8e: strh r6, [r3, r4]
                Memory.Write16(ctx.R3 + ctx.R4, (ushort)(ctx.R6));
                // 0x0202ae90: mov r3, #3
                ctx.R3 = 3u;
                // 0x0202ae92: bic r0, r3
                ctx.R0 = ctx.R0 & ~ctx.R3;
                L0x0202ae94:
                // 0x0202ae94: lsl r5, r7, #0xc
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730176, 6, true) + CPUTiming.FetchCycles(33730208, 7, true));
                // The colour is repeated in all four nibbles and cut to 16 bits, e.g. 5 gives
                // 0x5555, so one store paints 4 pixels.
                ctx.R5 = ctx.R7 << 12;
                // 0x0202ae96: lsl r4, r7, #8
                ctx.R4 = ctx.R7 << 8;
                // 0x0202ae98: orr r4, r5
                ctx.R4 = ctx.R4 | ctx.R5;
                // 0x0202ae9a: lsl r3, r7, #4
                ctx.R3 = ctx.R7 << 4;
                // 0x0202ae9c: orr r3, r4
                ctx.R3 = ctx.R3 | ctx.R4;
                // 0x0202ae9e: orr r3, r7
                ctx.R3 = ctx.R3 | ctx.R7;
                // 0x0202aea0: lsl r4, r2, #2
                ctx.R4 = ctx.R2 << 2;
                // 0x0202aea2: ldr r2, [r13, #0x14]
                ctx.R2 = Word(ctx.R13 + 20u);
                // 0x0202aea4: lsl r3, r3, #0x10
                ctx.R3 = ctx.R3 << 16;
                // 0x0202aea6: lsr r3, r3, #0x10
                ctx.R3 = ctx.R3 >> 16;
                // 0x0202aea8: add r4, r2, r4
                ctx.R4 = ctx.R2 + ctx.R4;
                // 0x0202aeaa: mov r5, #7
                ctx.R5 = 7u;
                //   b #0x202aec0
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730240, true)); goto L0x0202aec0;
                // Each pass stores one halfword at row pointer + (x>>3)*32 + ((x&7)>>2)*2, then
                // steps x by 4; x=16 stores at row pointer + 64.
                L0x0202aeae:
                // 0x0202aeae: mov r6, r1
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730208, 9, true));
                NoteBlock(ctx, 33730222);
                // The event check on this back edge keeps a long run from holding off scheduled
                // events.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 33730222); }
                ctx.R6 = ctx.R1;
                // 0x0202aeb0: asr r2, r1, #3
                ctx.R2 = (uint)((int)ctx.R1 >> 3);
                // 0x0202aeb2: and r6, r5
                ctx.R6 = ctx.R6 & ctx.R5;
                // 0x0202aeb4: lsl r2, r2, #5
                ctx.R2 = ctx.R2 << 5;
                // 0x0202aeb6: asr r6, r6, #2
                ctx.R6 = (uint)((int)ctx.R6 >> 2);
                // 0x0202aeb8: lsl r6, r6, #1
                ctx.R6 = ctx.R6 << 1;
                // 0x0202aeba: add r2, r4, r2
                ctx.R2 = ctx.R4 + ctx.R2;
                // 0x0202aebc: strh r3, [r6, r2]
                Memory.Write16(ctx.R6 + ctx.R2, (ushort)(ctx.R3));
                // 0x0202aebe: add r1, #4
                ctx.R1 = ctx.R1 + 4u;
                L0x0202aec0:
                // 0x0202aec0: cmp r1, r0
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33730240, 2, true));
                uint tmp264_rhs = ctx.R0;
                uint tmp264_lhs = ctx.R1;
                uint tmp264_self = tmp264_lhs - tmp264_rhs;
                ctx.N = (int)tmp264_self < 0;
                ctx.Z = tmp264_self == 0;
                ctx.C = tmp264_lhs >= tmp264_rhs;
                // The compare is signed, so a start at or past the end skips the loop.
                ctx.V = (int)((tmp264_lhs ^ tmp264_rhs) & (tmp264_lhs ^ tmp264_self)) < 0;
                //   blt #0x202aeae
                if (ctx.N != ctx.V) { Scheduler.Cycles += (long)(CPUTiming.JumpCycles(33730222, true)); goto L0x0202aeae; }
                L0x0202aec4:
                // 0x0202aec4: add r13, #0x18
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(33730240, 2, true));
                // Releases the 24-byte local area so the pop finds the pushed slots.
                ctx.R13 = ctx.R13 + 24u;
                // 0x0202aec6: pop {r3-r7, r15}
                uint tmp278_self = ctx.R13;
                uint sp_new_0 = tmp278_self;
                uint tmp279_rd = sp_new_0;
                // Restores r3-r7 from the slots written by the push; the saved r14 becomes the
                // jump target.
                ctx.R3 = Memory.Read32(tmp279_rd);
                ctx.R4 = Memory.Read32(tmp279_rd + 4u);
                ctx.R5 = Memory.Read32(tmp279_rd + 8u);
                ctx.R6 = Memory.Read32(tmp279_rd + 12u);
                ctx.R7 = Memory.Read32(tmp279_rd + 16u);
                uint tmp280_self = Memory.Read32(tmp279_rd + 20u);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(tmp279_rd, 6, false));
                ctx.R13 = sp_new_0 + 24u;
                // Bit 0 of the target selects Thumb timing for the jump.
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(tmp280_self, (tmp280_self & 1u) != 0));
                // Popping the value that was in r14 on entry is an ordinary return.
                if ((tmp280_self & ~1u) == sp_entry) goto dispatch_return;
                // Targets inside this function continue at the matching label.
                switch (tmp280_self & ~1u)
                {
                    case 33730002u: goto L0x0202add2;
                    case 33730026u: goto L0x0202adea;
                    case 33730034u: goto L0x0202adf2;
                    case 33730072u: goto L0x0202ae18;
                    case 33730102u: goto L0x0202ae36;
                    case 33730118u: goto L0x0202ae46;
                    case 33730158u: goto L0x0202ae6e;
                    case 33730180u: goto L0x0202ae84;
                    case 33730196u: goto L0x0202ae94;
                    case 33730222u: goto L0x0202aeae;
                    case 33730240u: goto L0x0202aec0;
                    case 33730244u: goto L0x0202aec4;
                }
                // Any other address from 0x0202AD92 up to 0x0202AEC8 is not a block start here and
                // raises JumpError.
                if ((tmp280_self & ~1u) - 33729938u < 310u) { throw JumpError("FUN_0202AD90", 33730246u, tmp280_self); }
                // Any remaining target is left to IndirectJump, and then TailJump gets the current
                // r14 and the entry return address.
                uint target_sp = ctx.R14;
                IndirectJump(ctx, tmp280_self);
                TailJump(ctx, target_sp, sp_entry);
                dispatch_return:;
                // Sets CPSR bit 5, the Thumb flag, from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp280_self & 1u) << 5), 255);
            }
        }
    }
}
