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
        /// Recompiled from ARM9:0x01FF8F7C to 0x01FF8F98.
        /// </summary>
        public static void FUN_01FF8F7C(RecompContext ctx)
        {
            // Starts a division on the hardware divider. The control register gets mode 1. The
            // numerator's low word is 0 and its high word is r0, so the numerator is r0 << 32. The
            // denominator is r1 with a zero high word. Example: r0 = 3, r1 = 2 gives a numerator
            // of 0x3_00000000 and a denominator of 2. It returns without waiting for or reading a
            // result.
            NoteEntry(0x01FF8F7Cu);
            // The return address with bit 0 cleared, compared at exit to see whether the link
            // register changed.
            var function_tail_return = ctx.R14 & ~1u;
            Scheduler.Cycles += 17L;
            NoteBlock(ctx, 0x01FF8F7Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x01FF8F7Cu);
            // 0x01FF8F7C: push { r3, r4 }
            ctx.R13 -= 8;
            Write32(ctx.R13 + 0, ctx.R3);
            Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            // 0x01FF8F80: ldr r4, [pc, #0x34]
            ctx.R4 = 0x04000280u;
            // 0x01FF8F82: mov r2, #1
            ctx.R2 = 1u;
            // 0x01FF8F84: strh r2, [r4]
            Write16(ctx.R4, (ushort)(ctx.R2));
            // 0x01FF8F86: mov r2, r4
            ctx.R2 = ctx.R4;
            // 0x01FF8F88: mov r3, #0
            ctx.R3 = 0u;
            // 0x01FF8F8A: add r2, #0x10
            ctx.R2 = ctx.R2 + 16;
            // 0x01FF8F8C: str r3, [r2]
            Write32(ctx.R2 + 0, ctx.R3);
            // 0x01FF8F8E: str r0, [r2, #4]
            Write32(ctx.R2 + 4, ctx.R0);
            // 0x01FF8F90: add r4, #0x18
            var s1 = ctx.R4;
            // This Thumb add sets flags. Only its C and V survive, because the mov #0 that follows
            // sets N and Z.
            var s2 = 0x18u;
            ctx.R4 = s1 + s2;
            ctx.C = ctx.R4 < s1;
            ctx.V = ((int)(((s1 ^ ctx.R4) & (s2 ^ ctx.R4)) & 0x80000000)) < 0;
            // 0x01FF8F92: mov r2, #0
            ctx.R2 = 0u;
            // mov #0 always leaves Z set and N clear.
            ctx.N = (int)(0u) < 0;
            ctx.Z = (0u) == 0;
            // 0x01FF8F94: str r1, [r4]
            Write32(ctx.R4 + 0, ctx.R1);
            // 0x01FF8F96: str r2, [r4, #4]
            Write32(ctx.R4 + 4, ctx.R2);
            // 0x01FF8F98: ldr r3, [sp]
            ctx.R3 = Read32(ctx.R13 + 0);
            // 0x01FF8F9A: ldr r4, [sp, #4]
            ctx.R4 = Read32(ctx.R13 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            // 0x01FF8F9C: add sp, #8
            ctx.R13 += 8;
            // 0x01FF8F9E: bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != function_tail_return) {
                // A return target inside this function's own body, past its entry, is raised as a
                // jump error rather than followed.
                if ((ctx.R14 & ~1u) >= 0x01FF8F7Eu && (ctx.R14 & ~1u) < 0x01FF8FA0u) throw JumpError("FUN_01FF8F7C", 0x01FF8F98u, ctx.R14);
                var __original_lr = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, __original_lr, function_tail_return);
            }
            // Bit 5 of CPSR is the Thumb bit. It is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
