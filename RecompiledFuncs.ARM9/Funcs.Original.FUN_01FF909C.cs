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
        /// Recompiled from ARM9:0x01FF909C to 0x01FF90F0.
        /// </summary>
        public static void FUN_01FF909C(RecompContext ctx)
        {
            // Length of the vector at r0. The 64-bit sum of squares is shifted left 2 and given to
            // the square-root unit, which yields twice the root. (root + 1) >> 1 then halves it
            // with rounding. Example: (0x1000, 0, 0) squares to 0x1000000, times 4 is 0x4000000,
            // the root is 0x2000, and the result is 0x1000.
            NoteEntry(0x01FF909Cu);
            var function_tail_return = ctx.R14 & ~1u;
            // When a resume at the polling address is pending, the setup is skipped. Polling then
            // relies on R1 already holding the control address.
            if (!HasPendingResume || !TakePendingResume(0x01FF90D4u))
            {
                Scheduler.Cycles += 15L;
                NoteBlock(ctx, 0x01FF909Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF909Cu);
                // 0x01FF909C: ldr r1, [r0, #4]
                ctx.R1 = Word(ctx.R0 + 4);
                // 0x01FF909E: ldr r2, [r0]
                ctx.R2 = Word(ctx.R0 + 0);
                // 0x01FF90A0: smull r12, r3, r1, r1
                long smull_rd12 = (long)(int)(ctx.R1) * (long)(int)(ctx.R1);
                // y² comes first, then x² and z² are accumulated into r3:r12.
                ctx.R12 = (uint)smull_rd12; ctx.R3 = (uint)((ulong)smull_rd12 >> 32);
                // 0x01FF90A4: smlal r12, r3, r2, r2
                long __smlal_acc12 = (long)(((ulong)ctx.R3 << 32) | ctx.R12) + (long)((int)(ctx.R2)) * (long)((int)(ctx.R2));
                ctx.R12 = (uint)__smlal_acc12;
                ctx.R3 = (uint)((ulong)__smlal_acc12 >> 32);
                // 0x01FF90A8: ldr r0, [r0, #8]
                ctx.R0 = Word(ctx.R0 + 8);
                // ldr r1, =0x040002B0
                ctx.R1 = 0x040002B0u;
                // 0x01FF90AE: smlal r12, r3, r0, r0
                long __smlal_acc12_2 = (long)(((ulong)ctx.R3 << 32) | ctx.R12) + (long)((int)(ctx.R0)) * (long)((int)(ctx.R0));
                // The sum is then shifted left 2 across both words, losing its top two bits, and
                // written as the 64-bit input after the control mode is set to 1.
                ctx.R12 = (uint)__smlal_acc12_2;
                ctx.R3 = (uint)((ulong)__smlal_acc12_2 >> 32);
                // 0x01FF90B2: mov r2, #1
                ctx.R2 = 1u;
                // 0x01FF90B4: lsl r0, r3, #2
                ctx.R0 = ctx.R3 << 2;
                // 0x01FF90B6: strh r2, [r1]
                Write16(ctx.R1, (ushort)(ctx.R2));
                // 0x01FF90B8: lsl r2, r12, #2
                ctx.R2 = ctx.R12 << 2;
                // 0x01FF90BA: str r2, [r1, #8]
                Write32(ctx.R1 + 8, ctx.R2);
                // 0x01FF90BE: orr r0, r0, r12, lsr #0x1e
                ctx.R0 = ctx.R0 | ctx.R12 >> 30;
                // 0x01FF90C0: str r0, [r1, #0xc]
                Write32(ctx.R1 + 12, ctx.R0);
            }
            while (true)
            {
                // Polls bit 15 of the control register until it clears. Each busy poll charges 5
                // cycles in total.
                Scheduler.Cycles += 3L;
                NoteBlock(ctx, 0x01FF90D4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF90D4u);
                // ldrh r0, [r1]
                ctx.R0 = Halfword(ctx.R1);
                // tst r0, #0x8000
                var busy = ctx.R0 & 0x8000u;
                ctx.N = (int)(busy) < 0;
                ctx.Z = (busy) == 0;
                ctx.C = false;
                // bne
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    continue;
                }
                // The root is read only after the busy bit clears. The final shift is arithmetic.
                Scheduler.Cycles += 6L;
                // ldr r0, =0x040002B4
                ctx.R0 = 0x040002B4u;
                // ldr r0, [r0]
                ctx.R0 = Word(ctx.R0 + 0);
                // add r0, #1
                ctx.R0 = ctx.R0 + 1;
                // asr r0, r0, #1
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1u) != function_tail_return) {
                    // A return to the polling address re-enters the loop instead of leaving.
                    if ((ctx.R14 & ~1u) == 0x01FF90D4u) continue;
                    if ((ctx.R14 & ~1u) >= 0x01FF909Eu && (ctx.R14 & ~1u) < 0x01FF90FCu) throw JumpError("FUN_01FF909C", 0x01FF90F0u, ctx.R14);
                    var __original_lr = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, __original_lr, function_tail_return);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
