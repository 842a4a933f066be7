/*
 * Maps an argument in R0 to a 0-or-1 flag and passes it to FUN_02008E74 along with fixed values.
 * An argument of exactly 1 goes straight to that call. Any other argument is replaced by 0, and
 * FUN_02001774 is called first; FUN_02001780 is then called only if FUN_02001774 returned nonzero
 * in R0. FUN_02008E74 then receives R0 = flag, R1 = 0, R2 = 0 and R3 = 1. R4 and the return
 * address are held in an eight-byte stack frame for the whole body and restored at the end, and
 * each call site records a resume address so a pending resume can re-enter just after it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x02008FB8 (36 bytes)
            /// Calls: ?_02001774, ?_02001780, ?_02008E74
            /// </summary>
            public static void FUN_02008FB8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02008FB8u);
                // Return address with its Thumb bit cleared; the target popped at the end is
                // compared against it to tell a plain return from a jump elsewhere.
                uint returnMask = ctx.R14 & ~1u;
                // Resuming at one of these addresses skips the cycle charge and the push, so the
                // frame already on the stack is reused when the pop runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02008FC6u)) goto L_02008FC6;
                    if (Recomp.TakePendingResume(0x02008FCEu)) goto L_02008FCE;
                    if (Recomp.TakePendingResume(0x02008FDAu)) goto L_02008FDA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FA0u, 4, true);
                Recomp.NoteBlock(ctx, 0x02008FB8u);
                // Once the accumulated cycles reach the next scheduled event, events are handled
                // before the body runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02008FB8u);
                // push {r4, r14}
                uint sp_2008FB8 = ctx.R13;
                // The stack grows down: R4 goes at the new SP and the return address four bytes
                // above it, which is the layout the pop reads back.
                uint addr_2008FB8 = sp_2008FB8 - 8u;
                Memory.Write32(addr_2008FB8, (uint)ctx.R4);
                Memory.Write32(addr_2008FB8 + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2008FB8, 2, true);
                ctx.R13 -= 8u;
                // R4 carries the argument across the calls, because R0 is overwritten by their
                // results.
                ctx.R4 = ctx.R0;
                // cmp r4, #1
                uint flagsLhs_2008FC0 = ctx.R4;
                uint flagsRhs_2008FC0 = 1u;
                uint flagsRes_2008FC0 = flagsLhs_2008FC0 - flagsRhs_2008FC0;
                ctx.Z = flagsRes_2008FC0 == 0u;
                // Carry means no borrow, that is, left >= right as unsigned values.
                ctx.C = flagsLhs_2008FC0 >= flagsRhs_2008FC0;
                // Signed overflow is set when the operands differ in sign and the result's sign
                // differs from the left operand; for example, 0x80000000 - 1 = 0x7FFFFFFF sets V.
                ctx.V = (int)(((flagsLhs_2008FC0 ^ flagsRhs_2008FC0) & (flagsLhs_2008FC0 ^ flagsRes_2008FC0)) & 0x80000000u) != 0;
                // beq 0x2008FCE
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FCEu, true); goto L_02008FCE; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FC0u, 3, true);
                // mov r4, #0
                uint res_2008FC4 = 0u;
                ctx.N = (int)(res_2008FC4 & 0x80000000u) != 0;
                ctx.Z = res_2008FC4 == 0u;
                // Any other argument, for example 5 or 0, becomes flag 0 here.
                ctx.R4 = res_2008FC4;
                // bl 0x2001774
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02001774u, true);
                // This is the return address 0x02008FC6 with bit 0 set, which marks a Thumb
                // return.
                ctx.R14 = 0x02008FC7u;
                Recomp.PushActiveCall(0x02008FC6u);
                RecompiledFuncs.ARM9.Funcs.FUN_02001774(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and this frame cannot resume at
                // 0x02008FC6, the function returns at once, without running the rest of the body
                // or its pop.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008FC6u)) return;
L_02008FC6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FC0u, 2, true);
                // cmp r0, #0
                uint flagsLhs_2008FCA = ctx.R0;
                uint flagsRhs_2008FCA = 0u;
                uint flagsRes_2008FCA = flagsLhs_2008FCA - flagsRhs_2008FCA;
                ctx.N = (int)(flagsRes_2008FCA & 0x80000000u) != 0;
                ctx.Z = flagsRes_2008FCA == 0u;
                ctx.C = flagsLhs_2008FCA >= flagsRhs_2008FCA;
                ctx.V = (int)(((flagsLhs_2008FCA ^ flagsRhs_2008FCA) & (flagsLhs_2008FCA ^ flagsRes_2008FCA)) & 0x80000000u) != 0;
                // beq 0x2008FCE
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02008FCEu, true); }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FC0u, 2, true);
                    // bl 0x2001780
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02001780u, true);
                    ctx.R14 = 0x02008FCFu;
                    Recomp.PushActiveCall(0x02008FCEu);
                    RecompiledFuncs.ARM9.Funcs.FUN_02001780(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008FCEu)) return;
                }
L_02008FCE:
                // add r0, r4, #0
                // mov r1, #0
                // mov r2, #0
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02008FC0u, 6, true);
                // The addend is 0, so the sum equals R4, and carry and overflow therefore always
                // come out false.
                uint sum_02008FD4 = ctx.R4 + 0u;
                bool outCarry_2008FD4 = sum_02008FD4 < (uint)ctx.R4;
                bool outOverflow_2008FD4 = (int)(((uint)ctx.R4 ^ sum_02008FD4) & (0u ^ sum_02008FD4)) < 0;
                ctx.C = outCarry_2008FD4;
                ctx.V = outOverflow_2008FD4;
                ctx.R0 = sum_02008FD4;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                // mov r3, #1
                uint res_2008FD8 = 1u;
                ctx.N = (int)(res_2008FD8 & 0x80000000u) != 0;
                ctx.Z = res_2008FD8 == 0u;
                // For example, an argument of 5 with FUN_02001774 returning 3 runs FUN_02001780,
                // and FUN_02008E74 then sees R0=0, R1=0, R2=0, R3=1.
                ctx.R3 = res_2008FD8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02008E74u, true);
                // bl 0x2008E74
                ctx.R14 = 0x02008FDBu;
                Recomp.PushActiveCall(0x02008FDAu);
                RecompiledFuncs.ARM9.Funcs.FUN_02008E74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02008FDAu)) return;
L_02008FDA:
                // pop {r4, r14}
                // bx r14
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008FC0u, 1, true);
                uint sp_02008FDC = ctx.R13;
                uint addr_02008FDC = sp_02008FDC;
                ctx.R4 = Memory.Read32(addr_02008FDC);
                // The saved return address comes back as the branch target instead of being
                // written to R14.
                uint target_02008FDC = Memory.Read32(addr_02008FDC + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02008FDC, 2, false);
                ctx.R13 = sp_02008FDC + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_02008FDC, (target_02008FDC & 1u) != 0u);
                if ((target_02008FDC & ~1u) != returnMask)
                {
                    if ((target_02008FDC & ~1u) == 0x02008FCEu) goto L_02008FCE;
                    // Because the subtraction is unsigned, this is true only for targets
                    // 0x02008FBA through 0x02008FDB, which lie inside this body but are not a
                    // known label; for example, 0x02008FC0 gives 0x6 and throws, while lower
                    // addresses wrap to large values and pass.
                    if ((target_02008FDC & ~1u) - 0x02008FBAu < 0x22u) throw Recomp.JumpError("FUN_02008FB8", 0x02008FDAu, target_02008FDC);
                    uint _lr_02008FDC = ctx.R14;
                    // A target outside the body is dispatched indirectly, and TailJump is then
                    // given the link value from before the jump together with the expected return
                    // mask.
                    Recomp.IndirectJump(ctx, target_02008FDC);
                    Recomp.TailJump(ctx, _lr_02008FDC, returnMask);
                }
                // CPSR bit 5 is the Thumb bit, set here from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_02008FDC & 1u) << 5), 0xFF);
            }
        }
    }
}
