/*
 * Saves R4 and keeps the incoming R0, calls FUN_0202C4E8 with the same arguments, and then returns
 * that saved R0 rather than whatever the callee left in R0. The only resume point is the
 * instruction after the call, so a matching pending resume skips the push and the call together.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c4974
        /// </summary>
        public static void FUN_020C4974(RecompContext ctx)
        {
            NoteEntry(0x020c4974);
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // With no pending resume, or one for another address, the prologue and the call run
            // normally; a matching resume starts at the restore of R0.
            if (!HasPendingResume || !TakePendingResume(0x020c497c))
            {
                // 020C4974:       push r4, r14
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4960, 4, true);
                NoteBlock(ctx, 0x020c4974);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020c4974);
                }

                {
                    uint p = ctx.R13;
                    // Two words go below the stack pointer, R4 first and the return address above
                    // it, and the pop reads them back as R4 and the return target.
                    uint addr = p - 8;
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = p - 8;
                }

                // 020C4976:       add r4, r0, #0
                {
                    uint _lhs = ctx.R0;
                    uint _rhs = 0U;
                    uint sum = _lhs + _rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0U;
                    ctx.C = sum < _lhs;
                    ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                    ctx.R4 = sum;
                }
                // 020C4978:       bl #0x1c234
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c4e8, true);
                ctx.R14 = 0x020c497d;
                PushActiveCall(0x020c497c);
                Funcs.FUN_0202C4E8(ctx);
                PopActiveCall();
                // An unwind that does not resume here returns immediately, which skips the
                // epilogue.
                if (IsUnwinding && !TryResumeAt(0x020c497c))
                {
                    return;
                }
            }

            // 020C497C:       add r0, r4, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c4960, 2, true);
            {
                uint _lhs = ctx.R4;
                uint _rhs = 0U;
                uint sum = _lhs + _rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0U;
                ctx.C = sum < _lhs;
                ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                ctx.R0 = sum;
            }
            // 020C497E:       pop r4, r15
            uint recomp_jret;
            {
                uint p = ctx.R13;
                uint addr = p;
                ctx.R4 = Memory.Read32(addr);
                recomp_jret = Memory.Read32(addr + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = p + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(recomp_jret, (recomp_jret & 1) != 0);
                if ((recomp_jret & ~1U) != R14)
                {
                    // Targets from 0x020c4976 through 0x020c497f lie inside this routine and have
                    // no label to go to, so they throw JumpError; for example 0x020c497c gives 6
                    // and throws.
                    if ((recomp_jret & ~1U) - 0x020c4976 < 10)
                    {
                        throw JumpError("FUN_020C4974", 0x020c497e, recomp_jret);
                    }

                    uint new_lr = ctx.R14;
                    IndirectJump(ctx, recomp_jret);
                    TailJump(ctx, new_lr, R14);
                }
            }

            // On the normal return, bit 0 of the popped address picks the caller's instruction
            // set.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((recomp_jret & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
