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
        /// Recompiled from ARM9:0x01FF8FC0 to 0x01FF8FDC.
        /// </summary>
        public static void FUN_01FF8FC0(RecompContext ctx)
        {
            // Subtracts component by component, out = r0 - r1, with r2 as out. Differences wrap
            // modulo 2^32. Example: (5, 7, -3) - (4, 5, -6) gives (1, 2, 3).
            NoteEntry(0x01FF8FC0u);
            var function_tail_return = ctx.R14 & ~1u;
            Scheduler.Cycles += 16L;
            NoteBlock(ctx, 0x01FF8FC0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF8FC0u);
            // 0x01FF8FC0: push { r3, r4 }
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R3);
            Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // 0x01FF8FC2: ldr r4, [r0]
            ctx.R4 = Word(ctx.R0 + 0);
            // 0x01FF8FC4: ldr r3, [r1]
            ctx.R3 = Word(ctx.R1 + 0);
            // 0x01FF8FC6: sub r3, r4, r3
            ctx.R3 = ctx.R4 - ctx.R3;
            // 0x01FF8FC8: str r3, [r2]
            Write32(ctx.R2 + 0, ctx.R3);
            // 0x01FF8FCA: ldr r4, [r0, #4]
            ctx.R4 = Word(ctx.R0 + 4);
            // 0x01FF8FCC: ldr r3, [r1, #4]
            ctx.R3 = Word(ctx.R1 + 4);
            // 0x01FF8FCE: sub r3, r4, r3
            ctx.R3 = ctx.R4 - ctx.R3;
            // 0x01FF8FD0: str r3, [r2, #4]
            Write32(ctx.R2 + 4, ctx.R3);
            // 0x01FF8FD2: ldr r3, [r0, #8]
            ctx.R3 = Word(ctx.R0 + 8);
            // 0x01FF8FD2: ldr r0, [r1, #8]
            ctx.R0 = Word(ctx.R1 + 8);
            // 0x01FF8FD4: sub r0, r3, r0
            var s1 = ctx.R3;
            // Only this last subtraction updates the flags, and r0 is left holding the z
            // difference.
            var s2 = ctx.R0;
            ctx.R0 = s1 - s2;
            ctx.N = (int)(ctx.R0) < 0;
            ctx.Z = (ctx.R0) == 0;
            // C means no borrow here: it is set when s1 >= s2 unsigned.
            ctx.C = s1 >= s2;
            ctx.V = ((int)(((s1 ^ s2) & (s1 ^ ctx.R0)) & 0x80000000)) < 0;
            // 0x01FF8FD6: str r0, [r2, #8]
            Write32(ctx.R2 + 8, ctx.R0);
            // 0x01FF8FD8: ldr r3, [sp]
            ctx.R3 = Read32(ctx.R13 + 0);
            // 0x01FF8FDA: ldr r4, [sp, #4]
            ctx.R4 = Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            // 0x01FF8FDC: add sp, #8
            ctx.R13 += 8;
            // 0x01FF8FDE: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != function_tail_return) {
                if ((ctx.R14 & ~1u) >= 0x01FF8FC2u && (ctx.R14 & ~1u) < 0x01FF8FDEu) throw JumpError("FUN_01FF8FC0", 0x01FF8FDCu, ctx.R14);
                var __original_lr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, __original_lr, function_tail_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
