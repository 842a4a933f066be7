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
        /// Recompiled from ARM9:0x01FF8FE0 to 0x01FF9018.
        /// </summary>
        public static void FUN_01FF8FE0(RecompContext ctx)
        {
            // Dot product of the vectors at r0 and r1, returned in r0. The three products are
            // summed in 64 bits, 0x800 is added, and the sum is shifted right 12 to round to
            // nearest. Example: (0x1000, 0, 0) · (0x2000, 0, 0) = 0x2000000. Adding 0x800 and
            // shifting right 12 gives 0x2000.
            NoteEntry(0x01FF8FE0u);
            var function_tail_return = ctx.R14 & ~1u;
            Scheduler.Cycles += 16L;
            NoteBlock(ctx, 0x01FF8FE0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF8FE0u);
            // 0x01FF8FE0: push { r4, lr }
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // 0x01FF8FE2: ldr r3, [r0, #4]
            ctx.R3 = Word(ctx.R0 + 4);
            // 0x01FF8FE4: ldr r2, [r1, #4]
            ctx.R2 = Word(ctx.R1 + 4);
            // 0x01FF8FE6: ldr r12, [r0, #0]
            ctx.R12 = Word(ctx.R0 + 0);
            // 0x01FF8FE8: smull r4, r14, r3, r2
            long smull_rd2 = (long)(int)(ctx.R3) * (long)(int)(ctx.R2);
            ctx.R4 = (uint)smull_rd2; ctx.R14 = (uint)((ulong)smull_rd2 >> 32);
            // 0x01FF8FEC: ldr r2, [r1, #0]
            ctx.R2 = Word(ctx.R1 + 0);
            // 0x01FF8FEE: ldr r3, [r0, #8]
            ctx.R3 = Word(ctx.R0 + 8);
            // 0x01FF8FF0: smlal r4, r14, r12, r2
            long __smlal_acc4 = (long)(((ulong)ctx.R14 << 32) | ctx.R4) + (long)((int)(ctx.R12)) * (long)((int)(ctx.R2));
            ctx.R4 = (uint)__smlal_acc4;
            ctx.R14 = (uint)((ulong)__smlal_acc4 >> 32);
            // 0x01FF8FF2: ldr r0, [r1, #8]
            ctx.R0 = Word(ctx.R1 + 8);
            // 0x01FF8FF4: smlal r4, r14, r3, r0
            long __smlal_acc7 = (long)(((ulong)ctx.R14 << 32) | ctx.R4) + (long)((int)(ctx.R3)) * (long)((int)(ctx.R0));
            ctx.R4 = (uint)__smlal_acc7;
            ctx.R14 = (uint)((ulong)__smlal_acc7 >> 32);
            // 0x01FF8FF6: mov r0, r4
            ctx.R0 = ctx.R4;
            // 0x01FF8FF8: mov r1, #0x80
            ctx.R1 = 128u;
            // 0x01FF8FFA: lsl r1, r1, #4
            ctx.R1 = ctx.R1 << 4;
            // 0x01FF8FFC: add r0, r0, r1
            var s1 = ctx.R0;
            var s2 = ctx.R1;
            ctx.R0 = s1 + s2;
            ctx.N = (int)(ctx.R0) < 0;
            ctx.Z = (ctx.R0) == 0;
            // This carry is consumed by the adc below. No flag-setting step may be placed between
            // them.
            ctx.C = ctx.R0 < s1;
            ctx.V = ((int)(((s1 ^ ctx.R0) & (s2 ^ ctx.R0)) & 0x80000000)) < 0;
            // 0x01FF8FFE: mov r1, r14
            ctx.R1 = ctx.R14;
            // 0x01FF9000: adc r1, r1, #0
            ctx.R1 = ctx.R1 + (ctx.C ? 1u : 0u);
            // 0x01FF9002: lsr r0, r0, #0xc
            ctx.R0 = ctx.R0 >> 12;
            // 0x01FF9004: orr r0, r0, r1, lsl #20
            ctx.R0 = ctx.R0 | ctx.R1 << 20;
            // 0x01FF9006: pop { r4, pc }
            ctx.R4 = Read32(ctx.R13 + 0);
            // The return address comes from the stack because R14 now holds the high result word.
            var return_address = Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_address, (return_address & 1) != 0);
            if ((return_address & ~1u) != function_tail_return) {
                if ((return_address & ~1u) >= 0x01FF8FE2u && (return_address & ~1u) < 0x01FF901Cu) throw JumpError("FUN_01FF8FE0", 0x01FF9018u, return_address);
                var __original_lr = ctx.R14;
                IndirectJump(ctx, return_address);
                TailJump(ctx, __original_lr, function_tail_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((return_address & 1u) << 5), 255);
        }
    }
}
