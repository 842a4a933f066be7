/*
 * Scans the four signed bytes at 0x0219F804 for one equal to the full 32-bit value in R0. It
 * returns the matching index 0–3 in R0, or 0xFFFFFFFF when none match. Guest control flow is kept
 * as labelled blocks joined by goto; each block adds its fetch and jump cost to Scheduler.Cycles
 * and calls HandleEvents once the count reaches NextEvent. A pending resume can enter mid-way at
 * one of three labels. Each bx lr compares the link register with its entry value and then returns
 * normally, jumps to an in-function label, throws JumpError inside the function's range, or passes
 * the target to IndirectJump and TailJump.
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
        public static void FUN_0203D338(RecompContext ctx)
        {
            NoteEntry(0x0203D338);
            // Entry return address with bit 0 cleared; any later change to R14 makes a bx lr act
            // as a jump instead of a return.
            var __ra = ctx.R14 & ~1u;
            uint __target, __targetAligned;
            // Resuming at a label skips the setup, so R2 and R3 must already hold the table base
            // and the current index.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D33E))
                    goto L_0203D33E;
                if (Recomp.TakePendingResume(0x0203D348))
                    goto L_0203D348;
                if (Recomp.TakePendingResume(0x0203D34A))
                    goto L_0203D34A;
            }
            // L_0203D338:
            Scheduler.Cycles += FetchCycles(0x0203D320, 3, true);
            NoteBlock(ctx, 0x0203D338);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D338);
            // mov r3,#0
            ctx.R3 = 0u;
            // ldr r2,[pc, #0x18]
            Scheduler.Cycles += ReadWordCycles(0x0203D354);
            // Table base taken from the literal pool; the four scanned bytes start here.
            ctx.R2 = 0x0219F804u;
            // b L0203D34A
            Scheduler.Cycles += JumpCycles(0x0203D34A, true);
            goto L_0203D34A;
            // L0203D33E:
            L_0203D33E:
            Scheduler.Cycles += FetchCycles(0x0203D320, 1, true) + FetchCycles(0x0203D340, 2, true);
            NoteBlock(ctx, 0x0203D33E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D33E);
            // ldrsb r1,[r2, r3]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
            // cmp r1,r0
            {
                // Only Z is computed because the following bne reads nothing else.
                var __rhs = ctx.R0;
                var __a = ctx.R1;
                var __result = __a - __rhs;
                ctx.Z = __result == 0;
            }
            // bne L0203D348
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0203D348, true);
                goto L_0203D348;
            }
            Scheduler.Cycles += FetchCycles(0x0203D340, 2, true);
            // add r0,r3,#0
            {
                // Returns the matching index in R0; adding zero leaves C and V clear, and N clear
                // for indexes 0–3.
                var __a = ctx.R3;
                var __b = 0u;
                var __result = __a + __b;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __a;
                ctx.V = (int)((__a ^ __result) & (__b ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // bx lr
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // A link register that no longer equals the entry value is handled as a jump, not a
            // return.
            if ((ctx.R14 & ~1u) != __ra)
            {
                if ((ctx.R14 & ~1u) == 0x0203D33E)
                    goto L_0203D33E;
                if ((ctx.R14 & ~1u) == 0x0203D348)
                    goto L_0203D348;
                if ((ctx.R14 & ~1u) == 0x0203D34A)
                    goto L_0203D34A;
                // Unsigned range check: addresses below 0x0203D33A wrap to huge values, so only
                // 0x0203D33A–0x0203D357 throw, e.g. 0x0203D340 gives 6 < 0x1E.
                if (((ctx.R14 & ~1u) - 0x0203D33Au) < 0x1E)
                    throw Recomp.JumpError("FUN_0203D338", 0x0203D346u, ctx.R14);
                var __returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __returnAddress, __ra);
            }
            // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5), e.g. R14 =
            // 0x02001235 leaves bit 5 set.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            // L0203D348:
            L_0203D348:
            Scheduler.Cycles += FetchCycles(0x0203D340, 1, true);
            // add r3,r3,#1
            ctx.R3 = ctx.R3 + 1u;
            // L0203D34A:
            L_0203D34A:
            do
            {
                // Computes R3 − 4 for blt, which loops while N != V (signed R3 < 4): R3 = 3 gives
                // 0xFFFFFFFF with N = 1 and V = 0, so it loops; R3 = 4 gives 0 with N = V = 0 and
                // falls through.
                Scheduler.Cycles += FetchCycles(0x0203D340, 2, true); { var __rhs = 4u; var __a2 = ctx.R3; var __result = __a2 - __rhs; ctx.N = (int)__result < 0; ctx.C = __a2 >= __rhs; ctx.V = (int)((__a2 ^ __rhs) & (__a2 ^ __result)) < 0; };
                // blt L0203D33E
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x0203D33E, true);
                    goto L_0203D33E;
                }
                Scheduler.Cycles += FetchCycles(0x0203D340, 3, true);
                // mov r0,#0
                ctx.R0 = 0u;
                // mvn r0,r0
                {
                    // ~0 yields 0xFFFFFFFF, the not-found result, and sets N.
                    var __result = ~ctx.R0;
                    ctx.N = (int)__result < 0;
                    ctx.Z = __result == 0;
                    ctx.R0 = __result;
                }
                // bx lr
                __target = ctx.R14;
                Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) == __ra)
                    goto L_Return;
                // A target equal to the loop head 0x0203D34A repeats the count check through the
                // do-while condition; the other two labels are reached by goto.
                __targetAligned = __target & ~1u;
                if (__targetAligned == 0x0203D33E)
                    goto L_0203D33E;
                if (__targetAligned == 0x0203D348)
                    goto L_0203D348;
            } while (__targetAligned == 0x0203D34A);
            // Same wrapping range check as the first exit, reported with this bx lr's address
            // 0x0203D352.
            if (((__target & ~1u) - 0x0203D33Au) < 0x1E)
                throw Recomp.JumpError("FUN_0203D338", 0x0203D352u, __target);
            var __returnAddress2 = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __returnAddress2, __ra);
            L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
