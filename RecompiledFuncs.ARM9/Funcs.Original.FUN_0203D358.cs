/*
 * Reports whether any of the four signed bytes at 0x0219F804 differs from −1. R0 becomes 1 at the
 * first byte that is not 0xFF, and 0 when all four are 0xFF. During the scan R0 holds the constant
 * −1, R3 counts 0–3 and R2 holds the table base. Blocks are chained with goto; each charges its
 * fetch cost to Scheduler.Cycles and runs HandleEvents once NextEvent is reached, and a pending
 * resume may enter at one of three labels. Both bx lr exits tell a plain return from a redirect by
 * comparing R14 with its entry value.
 */
namespace RecompiledFuncs.ARM9;

using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203D358(RecompContext ctx)
        {
            NoteEntry(0x0203D358);
            // Entry return address with bit 0 cleared; each bx lr compares against it to recognise
            // a plain return.
            var __ra = ctx.R14 & ~1u;
            uint __target, __targetAligned;
            // Resuming at a label skips the setup, so R0, R2 and R3 must still hold −1, the table
            // base and the index.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D360))
                    goto L_0203D360;
                if (Recomp.TakePendingResume(0x0203D36A))
                    goto L_0203D36A;
                if (Recomp.TakePendingResume(0x0203D36C))
                    goto L_0203D36C;
            }
            Scheduler.Cycles += FetchCycles(0x0203D340, 4, true);
            NoteBlock(ctx, 0x0203D358);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D358);
            // mov r3,#0
            ctx.R3 = 0u;
            // ldr r2,[pc, #0x18]
            Scheduler.Cycles += ReadWordCycles(0x0203D374);
            ctx.R2 = 0x0219F804u;
            // sub r0,r3,#1
            ctx.R0 = ctx.R3 - 1u;
            // b L0203D36C
            Scheduler.Cycles += JumpCycles(0x0203D36C, true);
            goto L_0203D36C;
            // L0203D360:
            L_0203D360:
            Scheduler.Cycles += FetchCycles(0x0203D360, 3, true);
            NoteBlock(ctx, 0x0203D360);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D360);
            // ldrsb r1,[r2, +r3]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            // cmp r1,r0
            {
                // N is left unchanged; the beq that follows reads only Z.
                var __a = ctx.R1;
                var __b = ctx.R0;
                var __result = __a - __b;
                ctx.Z = __result == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __result)) < 0;
            }
            // beq L0203D36A
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0203D36A, true);
                goto L_0203D36A;
            }
            Scheduler.Cycles += FetchCycles(0x0203D360, 2, true);
            // mov r0,#1
            {
                // A byte other than −1 was found: return 1 at once without reading the remaining
                // bytes.
                var __result = 1u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            // bx lr
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // A mismatched link register is followed as a jump: in-function labels are taken,
            // 0x0203D35A–0x0203D377 throws JumpError, and anything else goes to IndirectJump then
            // TailJump.
            if ((ctx.R14 & ~1u) != __ra)
            {
                if ((ctx.R14 & ~1u) == 0x0203D360)
                    goto L_0203D360;
                if ((ctx.R14 & ~1u) == 0x0203D36A)
                    goto L_0203D36A;
                if ((ctx.R14 & ~1u) == 0x0203D36C)
                    goto L_0203D36C;
                if (((ctx.R14 & ~1u) - 0x0203D35Au) < 0x1E)
                    throw Recomp.JumpError("FUN_0203D358", 0x0203D368u, ctx.R14);
                var __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __returnAddress, __ra);
            }
            // Copies bit 0 of R14 into the CPSR Thumb bit (bit 5) before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            // L0203D36A:
            L_0203D36A:
            Scheduler.Cycles += FetchCycles(0x0203D360, 1, true);
            // add r3,r3,#1
            ctx.R3 = ctx.R3 + 1u;
            // L0203D36C:
            L_0203D36C:
            do
            {
                // Loops while signed R3 < 4 (N != V after R3 − 4): R3 = 2 gives 0xFFFFFFFE with N
                // = 1 and V = 0, so the scan continues; at R3 = 4 it ends.
                Scheduler.Cycles += FetchCycles(0x0203D360, 2, true); { var __rhs = 4u; var __a2 = ctx.R3; var __result = __a2 - __rhs; ctx.N = (int)__result < 0; ctx.C = __a2 >= __rhs; ctx.V = (int)((__a2 ^ __rhs) & (__a2 ^ __result)) < 0; };
                // blt L0203D360
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x0203D360, true);
                    goto L_0203D360;
                }
                Scheduler.Cycles += FetchCycles(0x0203D360, 2, true);
                // mov r0,#0
                {
                    // All four bytes were −1, so the result is 0.
                    var __result = 0u;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.R0 = __result;
                }
                // bx lr
                __target = ctx.R14;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) == __ra)
                    goto L_Return;
                // A target equal to the loop head 0x0203D36C repeats the count check through the
                // do-while condition.
                __targetAligned = __target & ~1u;
                if (__targetAligned == 0x0203D360)
                    goto L_0203D360;
                if (__targetAligned == 0x0203D36A)
                    goto L_0203D36A;
            } while (__targetAligned == 0x0203D36C);
            // Same wrapping range check as the first exit, reported with this exit's address
            // 0x0203D372.
            if (((__target & ~1u) - 0x0203D35Au) < 0x1E)
                throw Recomp.JumpError("FUN_0203D358", 0x0203D372u, __target);
            var __returnAddress2 = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __returnAddress2, __ra);
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
