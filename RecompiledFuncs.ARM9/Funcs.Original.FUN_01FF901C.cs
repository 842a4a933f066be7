using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from ARM9:0x01FF901C to 0x01FF9098.
        /// </summary>
        public static void FUN_01FF901C(RecompContext ctx)
        {
            // Cross product out = a × b, with a at r0, b at r1 and out at r2. Each component is a
            // 64-bit difference of two products, plus 0x800, shifted right 12, keeping only bits
            // 12 to 43. Example: (0x1000, 0, 0) × (0, 0x1000, 0) gives (0, 0, 0x1000).
            NoteEntry(0x01FF901Cu);
            var function_tail_return = ctx.R14 & ~1u;
            Scheduler.Cycles += 35L;
            NoteBlock(ctx, 0x01FF901Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF901Cu);
            // 0x01FF901C: push { r4, r5, r6, r7, r8, r14 }
            ctx.R13 -= 24;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R5);
            Write32(ctx.R13 + 8, ctx.R6);
            Write32(ctx.R13 + 12, ctx.R7);
            Write32(ctx.R13 + 16, ctx.R8);
            Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // 0x01FF901E: ldr r5, [r0]
            ctx.R5 = Read32(ctx.R0 + 0);
            // 0x01FF9020: ldr r14, [r0, #4]
            ctx.R14 = Read32(ctx.R0 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R0, 2, false);
            // 0x01FF9022: ldr r6, [r1, #8]
            ctx.R6 = Word(ctx.R1 + 8);
            // 0x01FF9024: ldr r0, [r0, #8]
            ctx.R0 = Word(ctx.R0 + 8);
            // 0x01FF9026: ldr r4, [r1]
            ctx.R4 = Read32(ctx.R1 + 0);
            // 0x01FF9028: ldr r12, [r1, #4]
            ctx.R12 = Read32(ctx.R1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R1, 2, false);
            // 0x01FF902A: smull r8, r7, r14, r6
            long smull_rd8 = (long)(int)(ctx.R14) * (long)(int)(ctx.R6);
            ctx.R8 = (uint)smull_rd8; ctx.R7 = (uint)((ulong)smull_rd8 >> 32);
            // 0x01FF902E: smull r3, r1, r0, r12
            long smull_rd3 = (long)(int)(ctx.R0) * (long)(int)(ctx.R12);
            ctx.R3 = (uint)smull_rd3; ctx.R1 = (uint)((ulong)smull_rd3 >> 32);
            // 0x01FF9030: sub r3, r8, r3
            var s1 = ctx.R8;
            var s2 = ctx.R3;
            ctx.R3 = s1 - s2;
            ctx.C = s1 >= s2;
            // 0x01FF9032: sbc r1, r7
            ctx.R1 = ctx.R7 - ctx.R1 - (ctx.C ? 0u : 1u);
            // add r3, r3, #0x800
            var s3 = ctx.R3;
            var s4 = 0x800u;
            ctx.R3 = s3 + s4;
            // This carry is consumed by the adc after the next two smull, which leave flags alone.
            // The three components are interleaved, so a flag-setting step inserted between a flag
            // producer and its adc or sbc would corrupt the result.
            ctx.C = ctx.R3 < s3;
            // smull r8, r7, r0, r4
            long smull_rd8_2 = (long)(int)(ctx.R0) * (long)(int)(ctx.R4);
            ctx.R8 = (uint)smull_rd8_2; ctx.R7 = (uint)((ulong)smull_rd8_2 >> 32);
            // smull r6, r0, r5, r6
            long smull_rd6 = (long)(int)(ctx.R5) * (long)(int)(ctx.R6);
            ctx.R6 = (uint)smull_rd6; ctx.R0 = (uint)((ulong)smull_rd6 >> 32);
            // adc r1, r1, #0
            ctx.R1 = ctx.R1 + (ctx.C ? 1u : 0u);
            // sub r6, r8, r6
            var s5 = ctx.R8;
            var s6 = ctx.R6;
            ctx.R6 = s5 - s6;
            ctx.C = s5 >= s6;
            // lsr r3, r3, #0xc
            ctx.R3 = ctx.R3 >> 12;
            // sbc r7, r0
            ctx.R7 = ctx.R7 - ctx.R0 - (ctx.C ? 0u : 1u);
            // add r0, r6, #0x800
            var s7 = ctx.R6;
            var s8 = 0x800u;
            ctx.R0 = s7 + s8;
            ctx.C = ctx.R0 < s7;
            // orr r3, r3, r1, lsl #20
            ctx.R3 = ctx.R3 | ctx.R1 << 20;
            // smull r12, r6, r5, r12
            long smull_rd12 = (long)(int)(ctx.R5) * (long)(int)(ctx.R12);
            ctx.R12 = (uint)smull_rd12; ctx.R6 = (uint)((ulong)smull_rd12 >> 32);
            // smull r4, r1, r14, r4
            long smull_rd4 = (long)(int)(ctx.R14) * (long)(int)(ctx.R4);
            ctx.R4 = (uint)smull_rd4; ctx.R1 = (uint)((ulong)smull_rd4 >> 32);
            // adc r5, r7, #0
            ctx.R5 = ctx.R7 + (ctx.C ? 1u : 0u);
            // sub r4, r12, r4
            var s9 = ctx.R12;
            var s10 = ctx.R4;
            ctx.R4 = s9 - s10;
            ctx.C = s9 >= s10;
            // sbc r1, r6, r1
            ctx.R1 = ctx.R6 - ctx.R1 - (ctx.C ? 0u : 1u);
            // lsr r6, r0, #0xc
            ctx.R6 = ctx.R0 >> 12;
            // add r4, r4, #0x800
            var s11 = ctx.R4;
            var s12 = 0x800u;
            ctx.R4 = s11 + s12;
            // Only this last rounding add sets N, Z and V.
            ctx.N = (int)(ctx.R4) < 0;
            ctx.Z = (ctx.R4) == 0;
            ctx.C = ctx.R4 < s11;
            ctx.V = ((int)(((s11 ^ ctx.R4) & (s12 ^ ctx.R4)) & 0x80000000)) < 0;
            // orr r6, r6, r5, lsl #20
            ctx.R6 = ctx.R6 | ctx.R5 << 20;
            // adc r0, r1, #0
            ctx.R0 = ctx.R1 + (ctx.C ? 1u : 0u);
            // lsr r1, r4, #0xc
            ctx.R1 = ctx.R4 >> 12;
            // stmia r2, { r3, r6 }
            Write32(ctx.R2 + 0, ctx.R3);
            Write32(ctx.R2 + 4, ctx.R6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R2, 2, true);
            // orr r1, r1, r0, lsl #20
            ctx.R1 = ctx.R1 | ctx.R0 << 20;
            // str r1, [r2, #8]
            Write32(ctx.R2 + 8, ctx.R1);
            // pop { r4, r5, r6, r7, r8, pc }
            ctx.R4 = Read32(ctx.R13 + 0);
            ctx.R5 = Read32(ctx.R13 + 4);
            ctx.R6 = Read32(ctx.R13 + 8);
            ctx.R7 = Read32(ctx.R13 + 12);
            ctx.R8 = Read32(ctx.R13 + 16);
            // R14 was reused for a.y, so the return address comes from the stack.
            var return_address = Read32(ctx.R13 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 += 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_address, (return_address & 1) != 0);
            if ((return_address & ~1u) != function_tail_return) {
                if ((return_address & ~1u) >= 0x01FF901Eu && (return_address & ~1u) < 0x01FF909Cu) throw JumpError("FUN_01FF901C", 0x01FF9098u, return_address);
                var __original_lr = ctx.R14;
                IndirectJump(ctx, return_address);
                TailJump(ctx, __original_lr, function_tail_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((return_address & 1u) << 5), 255);
        }
    }
}
