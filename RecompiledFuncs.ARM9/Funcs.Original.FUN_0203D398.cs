/*
 * Computes the address of record R0 in an array of 598-byte records at 0x021A1B8C. It then calls
 * FUN_02076A18 with that address in R0 and 2 in R1, and returns the callee's R0 with negative
 * values replaced by 0. R3 and the link register are pushed around the call and popped at the end,
 * and the popped word serves as the return target. The call is bracketed by PushActiveCall and
 * PopActiveCall; afterwards an unwind in progress ends this function unless TryResumeAt accepts
 * 0x0203D3A8. A pending resume can also enter after the call or at the epilogue.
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
        public static void FUN_0203D398(RecompContext ctx)
        {
            NoteEntry(0x0203D398);
            // Entry return address with bit 0 cleared; the popped return target is checked against
            // it.
            var __ra = ctx.R14 & ~1u;
            uint __target;
            // Resuming at 0x0203D3A8 continues as if the call had just returned, using R0 and the
            // frame already on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203D3A8))
                    goto L_0203D3A8;
                if (Recomp.TakePendingResume(0x0203D3AE))
                    goto L_0203D3AE;
            }
            // stmdb r13!,{r3,lr}
            Scheduler.Cycles += FetchCycles(0x0203D380, 4, true) + FetchCycles(0x0203D3A0, 4, true);
            NoteBlock(ctx, 0x0203D398);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203D398);
            {
                var __spAt = ctx.R13;
                var __sp = __spAt - 8u;
                Memory.Write32(__sp + 0, ctx.R3);
                Memory.Write32(__sp + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(__sp, 2, true);
                ctx.R13 = __spAt - 8u;
            }
            Scheduler.Cycles += ReadWordCycles(0x0203D3B0);
            ctx.R1 = 598u;
            Scheduler.Cycles += ReadWordCycles(0x0203D3B4);
            ctx.R2 = 0x021A1B8Cu;
            // mul r1,r0,r1
            ctx.R1 = ctx.R0 * ctx.R1;
            // add r0,r2,r1
            {
                // R0 = base + index × 598: index 2 gives 1196 (0x4AC), so R0 = 0x021A2038; the
                // multiply wraps at 32 bits.
                var __a = ctx.R2;
                var __b = ctx.R1;
                var __result = __a + __b;
                ctx.C = __result < __a;
                ctx.V = (int)((__a ^ __result) & (__b ^ __result)) < 0;
                ctx.R0 = __result;
            }
            // mov r1,#2
            {
                var __result = 2u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R1 = __result;
            }
            Scheduler.Cycles += JumpCycles(0x02076A18, true);
            // Return point 0x0203D3A8 with bit 0 set, which marks Thumb state for the callee's
            // return.
            ctx.R14 = 0x0203D3A9u;
            Recomp.PushActiveCall(0x0203D3A8);
            Funcs.FUN_02076A18(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way, return at once unless TryResumeAt(0x0203D3A8) accepts
            // resuming here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203D3A8))
                return;
            L_0203D3A8:
            Scheduler.Cycles += FetchCycles(0x0203D3A0, 2, true);
            // cmp r0,#0
            {
                // Signed test of the callee's result: bge keeps R0 when N == V (R0 >= 0 signed);
                // e.g. 0xFFFFFFFF gives N = 1 and V = 0, so it is replaced by 0.
                var __a = ctx.R0;
                var __b = 0u;
                var __result = __a - __b;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __result)) < 0;
            }
            // bge L0203D3AE
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x0203D3AE, true);
                goto L_0203D3AE;
            }
            Scheduler.Cycles += FetchCycles(0x0203D3A0, 1, true);
            // mov r0,#0
            {
                var __result = 0u;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            L_0203D3AE:
            for (; ; )
            {
                Scheduler.Cycles += 1L + FetchCycles(0x0203D3A0, 1, true);
                {
                    // Restores R3, takes the return target from the stacked word, then raises SP
                    // by 8.
                    var __spAt = ctx.R13;
                    ctx.R3 = Memory.Read32(__spAt + 0);
                    __target = Memory.Read32(__spAt + 4);
                    Scheduler.Cycles -= SequentialSaving(__spAt, 2, false);
                    ctx.R13 = __spAt + 8u;
                }
                Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
                if ((__target & ~1u) != __ra)
                {
                    // A target equal to the epilogue label pops another frame; addresses
                    // 0x0203D39A–0x0203D3B7 otherwise throw JumpError.
                    if ((__target & ~1u) == 0x0203D3AE)
                        goto L_0203D3AE;
                    if (((__target & ~1u) - 0x0203D39Au) < 0x1E)
                        throw Recomp.JumpError("FUN_0203D398", 0x0203D3AEu, __target);
                    var __returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __returnAddress, __ra);
                }
                break;
            }
            // Unlike the other exits, the Thumb bit here comes from the popped target rather than
            // from R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target & 1u) << 5), 0xFF);
        }
    }
}
