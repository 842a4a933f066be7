/*
 * Two Thumb routines run here against a shared RecompContext, charging Scheduler.Cycles block by
 * block, pushing the registers they use and calling other Funcs routines with LR set to the Thumb
 * return address. Both build a small stack buffer from the incoming r0 and the result of
 * FUN_020A532C. They call FUN_02032D04 on that buffer with r1 = 1 only when the returned value
 * exceeds 2, then always again with r1 = 0, and pass the results on through r0–r3. FUN_020572A0
 * ends with FUN_020A4490 and returns 1, while FUN_020572E8 repeats FUN_020249A8 and FUN_020CCC2C
 * until the latter returns zero and then returns 0. Every call is wrapped in
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and each entry first looks for
 * a pending resume address so execution can re-enter at a label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Frame after the prologue: sp+0..15 are four local words, sp+16 holds the saved r4 and
        /// sp+20 the saved LR. The argument arrives in r0 and the routine leaves 1 there.
        /// </summary>
        public static void FUN_020572A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205_72A0u);
            // ___target is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped PC against it to tell a plain return from a redirected one.
            var ___target = ctx.R14 & ~1u;
            // Each resume address is either the point just after a call or a branch target. A
            // match jumps straight to that label, skipping the prologue and the event check. With
            // no match, entry proceeds normally.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205_72AAu))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x0205_72C2u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x0205_72C6u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x0205_72C8u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(0x0205_72D0u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(0x0205_72DAu))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(0x0205_72E2u))
                {
                    goto L6;
                }
            }
            // The fetch cost of the entry block is charged before it runs. Once the count reaches
            // NextEvent, scheduled events are serviced before any guest instruction executes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72A0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205_72A0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205_72A0u);
            }
            // PUSH { r4, lr }
            var stackPointer = ctx.R13;
            // As on a full-descending stack, r4 goes at the lower address and LR above it. SP then
            // drops 8 for the push and 16 more for the local area.
            var pushBase = stackPointer - 8u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 2, true);
            ctx.R13 = stackPointer - 8u;
            ctx.R13 = ctx.R13 - 16u;
            {
                // ADDS r4, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_532Cu, true);
            // LR is the call-site address 0x020572AA with bit 0 set (0x020572AB), so the callee
            // returns in Thumb state. The same 0x020572AA names this site for the active-call
            // stack and for resuming.
            ctx.R14 = 0x0205_72ABu;
            Recomp.PushActiveCall(0x0205_72AAu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the routine returns
            // at once and leaves the rest of its body unrun.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72AAu))
            {
                return;
            }
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72A0u, 8, true);
            // The returned r0 goes to sp+0 and sp+8, and the incoming argument held in r4 goes to
            // sp+4 and sp+12, giving two identical pairs. r1 is pointed at the buffer base.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            {
                // CMP r0, #1
                var lhs = ctx.R0;
                var rhs = 1u;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // The branch is taken when r0 - 1 <= 1 as signed values, that is when the returned
            // value is at most 2. Returned 2 gives r0 = 1 with Z set. Returned 0 gives 0xFFFFFFFF
            // with N set and V clear. Returned 3 gives 2 and falls through.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_72C6u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72A0u, 3, true) + CPUTiming.FetchCycles(0x0205_72C0u, 1, true);
            {
                // ADDS r0, r1, #0
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                // N and Z are not written here because the MOVS that follows sets both before
                // anything reads them.
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                // MOVS r1, #1
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04u, true);
            ctx.R14 = 0x0205_72C3u;
            Recomp.PushActiveCall(0x0205_72C2u);
            // This is the first FUN_02032D04 call, on the buffer at sp with r1 = 1. Its r0 result
            // becomes r4 at L1.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72C2u))
            {
                return;
            }
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72C0u, 2, true);
            {
                // ADDS r4, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_72C8u, true);
            goto L3;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72C0u, 1, true);
            // On the branch path r4 is 0, so the value handed on in r1 at L4 is either the first
            // call's result or 0.
            ctx.R4 = 0u;
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72C0u, 4, true);
            // The second FUN_02032D04 call uses the same buffer with r1 = 0 and runs on both
            // paths.
            ctx.R0 = ctx.R13;
            {
                // MOVS r1, #0
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04u, true);
            ctx.R14 = 0x0205_72D1u;
            Recomp.PushActiveCall(0x0205_72D0u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72D0u))
            {
                return;
            }
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72C0u, 5, true);
            {
                // ADDS r1, r4, #0
                var lhs = ctx.R4;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            // FUN_020CCB88 receives the second call's r0 unchanged, along with r1 = r4, r2 = 0 and
            // r3 = 16.
            ctx.R2 = 0u;
            {
                // MOVS r3, #16
                var value = 16u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R3 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C_CB88u, true);
            ctx.R14 = 0x0205_72DBu;
            Recomp.PushActiveCall(0x0205_72DAu);
            Funcs.FUN_020CCB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72DAu))
            {
                return;
            }
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72C0u, 3, true) + CPUTiming.FetchCycles(0x0205_72E0u, 1, true);
            {
                // ADDS r1, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            // sp+4 still holds the incoming argument stored at L0. FUN_020A4490 therefore gets
            // that argument in r0 and FUN_020CCB88's result in r1.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_4490u, true);
            ctx.R14 = 0x0205_72E3u;
            Recomp.PushActiveCall(0x0205_72E2u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72E2u))
            {
                return;
            }
        L6: ;
            // Every path that reaches this block returns 1 in r0, whatever the callees returned.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205_72E0u, 3, true);
            {
                // MOVS r0, #1
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
            }
            // Releasing the 16-byte local area first puts SP on the saved r4, so the pop reads r4
            // at sp and the return address at sp+4, then moves SP back to its entry value.
            ctx.R13 = ctx.R13 + 16u;
            // POP { r4, pc }
            var popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            var returnAddress = Memory.Read32(popBase + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
            ctx.R13 = popBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // A popped address equal to the entry LR is a normal return. Anything else is a jump
            // that execution must follow.
            if ((returnAddress & ~1u) != ___target)
            {
                // Popped addresses that match branch targets inside this routine continue at their
                // labels.
                switch (returnAddress & ~1u)
                {
                    case 0x0205_72C6u:
                        goto L2;
                    case 0x0205_72C8u:
                        goto L3;
                }
                // Unsigned subtraction turns this into a single range test for 0x020572A2 through
                // 0x020572E7, since 0x020572A2 + 70 = 0x020572E8. An address in that range that is
                // not a known label cannot be entered and throws. Addresses below the start wrap
                // to large values and fail the test.
                if ((returnAddress & ~1u) - 0x0205_72A2u < 70u)
                {
                    throw Recomp.JumpError("FUN_020572A0", 0x0205_72E6u, returnAddress);
                }
                // Any other target runs through IndirectJump. TailJump is then given the LR from
                // before that jump and the entry target.
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, ___target);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
        }

        /// <summary>
        /// Frame after the prologue: sp+0..19 are five local words, and sp+20, sp+24 and sp+28 hold
        /// the saved r4, r5 and LR. The routine leaves 0 in r0.
        /// </summary>
        public static void FUN_020572E8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205_72E8u);
            var ___target = ctx.R14 & ~1u;
            // The resume points here include 0x02057328, the loop head, so a resume can re-enter
            // the polling loop partway through.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205_72F2u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x0205_730Au))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x0205_730Eu))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x0205_7310u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(0x0205_731Au))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(0x0205_7326u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(0x0205_7328u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(0x0205_732Cu))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(0x0205_7332u))
                {
                    goto L8;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205_72E8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205_72E8u);
            }
            // PUSH { r4-r5, lr }
            var stackPointer = ctx.R13;
            // Three registers take 12 bytes and 20 more are reserved, for a 32-byte frame in all.
            var pushBase = stackPointer - 12u;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4u, ctx.R5);
            Memory.Write32(pushBase + 8u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 3, true);
            ctx.R13 = stackPointer - 12u;
            ctx.R13 = ctx.R13 - 20u;
            {
                // ADDS r4, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R4 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_532Cu, true);
            ctx.R14 = 0x0205_72F3u;
            Recomp.PushActiveCall(0x0205_72F2u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_72F2u))
            {
                return;
            }
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_72E0u, 7, true) + CPUTiming.FetchCycles(0x0205_7300u, 1, true);
            // This is the same buffer as in FUN_020572A0 but one word higher. sp+4 and sp+12 get
            // the returned value, sp+8 and sp+16 the argument, and r1 = sp+4 points at it. sp+0 is
            // filled later.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R0 - 1u;
            Memory.Write32(ctx.R13 + 16u, ctx.R4);
            ctx.R1 = ctx.R13 + 4u;
            Memory.Write32(ctx.R13 + 8u, ctx.R4);
            {
                // CMP r0, #1
                var lhs = ctx.R0;
                var rhs = 1u;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // The same signed test applies: returned values up to 2 skip the first FUN_02032D04
            // call and leave r5 = 0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_730Eu, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7300u, 4, true);
            {
                // ADDS r0, r1, #0
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            {
                // MOVS r1, #1
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04u, true);
            ctx.R14 = 0x0205_730Bu;
            Recomp.PushActiveCall(0x0205_730Au);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_730Au))
            {
                return;
            }
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7300u, 2, true);
            {
                // ADDS r5, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                // r5 carries this result past the second FUN_02032D04 call and into r1 at L4.
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_7310u, true);
            goto L3;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7300u, 1, true);
            ctx.R5 = 0u;
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7300u, 5, true);
            ctx.R0 = ctx.R13 + 4u;
            ctx.R1 = 0u;
            {
                // MOVS r4, #0
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                // r4 is zeroed here so that the store at L4 writes 0 to sp+0. The argument copy in
                // r4 is not needed afterwards because it already sits in the buffer.
                ctx.R4 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04u, true);
            ctx.R14 = 0x0205_731Bu;
            Recomp.PushActiveCall(0x0205_731Au);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_731Au))
            {
                return;
            }
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7300u, 3, true) + CPUTiming.FetchCycles(0x0205_7320u, 3, true);
            {
                // ADDS r1, r5, #0
                var lhs = ctx.R5;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R2 = 0u;
            {
                // MOVS r3, #16
                var value = 16u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R3 = value;
            }
            // A 0 is written to the bottom of the frame just before FUN_020CCAA0. That call also
            // gets r0 from the second FUN_02032D04 call, r1 = r5, r2 = 0 and r3 = 16.
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C_CAA0u, true);
            ctx.R14 = 0x0205_7327u;
            Recomp.PushActiveCall(0x0205_7326u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_7326u))
            {
                return;
            }
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7320u, 1, true);
            {
                // ADDS r4, r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                // r4 keeps FUN_020CCAA0's result for the whole loop, because r0 is reloaded from
                // it before every FUN_020CCC2C call.
                ctx.R4 = result;
            }
        L6: ;
            // This is the loop head. The block is noted and events are checked on every pass, so
            // scheduled events are serviced between passes however long the loop runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7320u, 2, true);
            Recomp.NoteBlock(ctx, 0x0205_7328u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205_7328u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_49A8u, true);
            ctx.R14 = 0x0205_732Du;
            Recomp.PushActiveCall(0x0205_732Cu);
            // On the first pass r0 is still FUN_020CCAA0's result. On later passes it is the
            // non-zero value FUN_020CCC2C just returned.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_732Cu))
            {
                return;
            }
        L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7320u, 3, true);
            {
                // ADDS r0, r4, #0
                var lhs = ctx.R4;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C_CC2Cu, true);
            ctx.R14 = 0x0205_7333u;
            Recomp.PushActiveCall(0x0205_7332u);
            // FUN_020CCC2C gets the kept result in r0, and its return value decides whether the
            // loop runs again.
            Funcs.FUN_020CCC2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205_7332u))
            {
                return;
            }
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205_7320u, 2, true);
            {
                // CMP r0, #0
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // Any non-zero return, such as 1 or 0xFFFFFFFF, goes back to L6, and only 0 leaves the
            // loop.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205_7328u, true);
                goto L6;
            }
            // After the loop exits, the routine returns 0 in r0.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205_7320u, 3, true);
            {
                // MOVS r0, #0
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
                ctx.R0 = value;
            }
            // SP moves past the 20-byte local area onto the saved r4, r5 and return address. The
            // pop then restores SP to its entry value by adding 12.
            ctx.R13 = ctx.R13 + 20u;
            // POP { r4-r5, pc }
            var popBase = ctx.R13;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4u);
            var returnAddress = Memory.Read32(popBase + 8u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 3, false);
            ctx.R13 = popBase + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            if ((returnAddress & ~1u) != ___target)
            {
                switch (returnAddress & ~1u)
                {
                    // The known branch targets here include the loop head 0x02057328 as well as L2
                    // and L3.
                    case 0x0205_730Eu:
                        goto L2;
                    case 0x0205_7310u:
                        goto L3;
                    case 0x0205_7328u:
                        goto L6;
                }
                // This is a range test for 0x020572EA through 0x0205733B, since 0x020572EA + 82 =
                // 0x0205733C. An unknown address inside that range throws, and one outside it is
                // followed as a jump.
                if ((returnAddress & ~1u) - 0x0205_72EAu < 82u)
                {
                    throw Recomp.JumpError("FUN_020572E8", 0x0205_733Au, returnAddress);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLr, ___target);
            }
            // A popped value with bit 0 set ORs 0x20 into CPSR. An even value clears that bit and
            // switches to ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 255);
        }
    }
}
