/*
 * Runs a fixed Thumb routine against the register state in RecompContext. It saves R3–R5 and the
 * return address on the guest stack, makes a chain of calls with constant arguments, calls
 * FUN_020249A8 four times in a loop, and returns through the saved address. Each call sits between
 * PushActiveCall and PopActiveCall and is followed by a label. While Recomp is unwinding, the
 * method either resumes at that label through TryResumeAt or returns at once, and on re-entry the
 * pending-resume checks jump straight to the matching label. Scheduler.Cycles is charged for every
 * fetch, jump and stack access.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207CC3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207CC3Cu);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address with it to choose between a plain return and a
            // tail jump.
            var _lr = ctx.R14 & ~1u;
            // Each TakePendingResume matches one post-call address. A matching resume continues
            // right after the call that was in progress, so the prologue does not run again and
            // push a second frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207CC4Cu))
                    goto L_0207CC4C;
                if (Recomp.TakePendingResume(0x0207CC50u))
                    goto L_0207CC50;
                if (Recomp.TakePendingResume(0x0207CC56u))
                    goto L_0207CC56;
                if (Recomp.TakePendingResume(0x0207CC62u))
                    goto L_0207CC62;
                if (Recomp.TakePendingResume(0x0207CC66u))
                    goto L_0207CC66;
                if (Recomp.TakePendingResume(0x0207CC74u))
                    goto L_0207CC74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC20u, 2, true) + CPUTiming.FetchCycles(0x0207CC40u, 6, true);
            Recomp.NoteBlock(ctx, 0x0207CC3Cu);
            // Events are handled once the cycle count reaches the next scheduled event, before
            // this block changes any guest state.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207CC3Cu);
            // Pushes R3, R4, R5 and LR as four words, lowest register at the lowest address, then
            // lowers SP by 16. The epilogue reads the same four offsets in the same order, so the
            // two must stay in step.
            var stackAddress = ctx.R13;
            var spillAddress = stackAddress - 0x00000010u;
            Write32(spillAddress, ctx.R3);
            Write32(spillAddress + 4, ctx.R4);
            Write32(spillAddress + 8, ctx.R5);
            Write32(spillAddress + 12, ctx.R14);
            // Sequential stores cost less than separate accesses, so the saving is taken back off
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillAddress, 4, true);
            ctx.R13 = stackAddress - 0x00000010u;
            // R5 keeps the incoming R0 because R0 is reused for call arguments below. Later it
            // becomes R1 for FUN_0205C818.
            var _add1u = (uint)(ctx.R0);
            var _add1v = (uint)(0x00000000u);
            var _add1r = _add1u + _add1v;
            ctx.C = (_add1r < _add1u);
            ctx.V = (int)(((_add1u ^ _add1r) & (_add1v ^ _add1r)) >> 31) != 0;
            ctx.R5 = _add1r;
            ctx.R0 = 0x00000004u;
            ctx.R1 = 0x00000001u;
            ctx.R2 = 0x00000000u;
            // R4 counts the FUN_020249A8 calls. Starting at 4, it makes the loop body run four
            // times (see the test after the loop).
            var _mov1r = 0x00000004u;
            ctx.N = (int)(_mov1r) < 0;
            ctx.Z = (_mov1r) == 0;
            ctx.R4 = _mov1r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            // The return address has bit 0 set, so the return stays in Thumb state. Every call
            // site below uses the same pattern.
            ctx.R14 = 0x0207CC4Du;
            Recomp.PushActiveCall(0x0207CC4Cu);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and TryResumeAt does not claim this site, the method
            // returns now. The resume checks at entry bring control back to the label below later.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC4Cu))
                return;
            L_0207CC4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
            ctx.R14 = 0x0207CC51u;
            Recomp.PushActiveCall(0x0207CC50u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC50u))
                return;
            L_0207CC50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC40u, 3, true);
            var _mov2r = 0x00000002u;
            ctx.N = (int)(_mov2r) < 0;
            ctx.Z = (_mov2r) == 0;
            ctx.R0 = _mov2r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780u, true);
            ctx.R14 = 0x0207CC57u;
            Recomp.PushActiveCall(0x0207CC56u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC56u))
                return;
            L_0207CC56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC40u, 5, true) + CPUTiming.FetchCycles(0x0207CC60u, 1, true);
            // Arguments for FUN_0205C818 are R0 = 1, R1 = the saved incoming R0, R2 = 0 and R3 =
            // 1.
            ctx.R0 = 0x00000001u;
            var _add2u = (uint)(ctx.R5);
            var _add2v = (uint)(0x00000000u);
            var _add2r = _add2u + _add2v;
            ctx.C = (_add2r < _add2u);
            ctx.V = (int)(((_add2u ^ _add2r) & (_add2v ^ _add2r)) >> 31) != 0;
            ctx.R1 = _add2r;
            ctx.R2 = 0x00000000u;
            var _mov3r = 0x00000001u;
            ctx.N = (int)(_mov3r) < 0;
            ctx.Z = (_mov3r) == 0;
            ctx.R3 = _mov3r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C818u, true);
            ctx.R14 = 0x0207CC63u;
            Recomp.PushActiveCall(0x0207CC62u);
            Funcs.FUN_0205C818(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC62u))
                return;
            // This is the loop head. NoteBlock and the event check run on every pass, not only at
            // entry.
            L_0207CC62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC60u, 2, true);
            Recomp.NoteBlock(ctx, 0x0207CC62u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207CC62u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0207CC67u;
            Recomp.PushActiveCall(0x0207CC66u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC66u))
                return;
            L_0207CC66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC60u, 3, true);
            // Decrements the counter, then compares it with zero as a signed value. The branch is
            // taken when the result is greater than zero (Z clear and N equal to V). With R4 = 4
            // the results are 3, 2, 1 and 0, so FUN_020249A8 runs four times and the loop exits on
            // 0.
            ctx.R4 = ctx.R4 - 0x00000001u;
            var _cmp1u = (uint)(ctx.R4);
            var _cmp1v = (uint)(0x00000000u);
            var _cmp1r = _cmp1u - _cmp1v;
            ctx.N = (int)(_cmp1r) < 0;
            ctx.Z = (_cmp1r) == 0;
            ctx.C = (_cmp1u >= _cmp1v);
            ctx.V = (int)(((_cmp1u ^ _cmp1v) & (_cmp1u ^ _cmp1r)) >> 31) != 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CC62u, true);
                goto L_0207CC62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC60u, 4, true);
            // The last call takes R0 = 8 and R1 = 3.
            ctx.R0 = 0x00000008u;
            var _mov4r = 0x00000003u;
            ctx.N = (int)(_mov4r) < 0;
            ctx.Z = (_mov4r) == 0;
            ctx.R1 = _mov4r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
            ctx.R14 = 0x0207CC75u;
            Recomp.PushActiveCall(0x0207CC74u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC74u))
                return;
            L_0207CC74:
            Scheduler.Cycles += 0x01L + CPUTiming.FetchCycles(0x0207CC60u, 1, true);
            // Restores R3, R4 and R5, reads the saved LR as the return target, and releases the 16
            // bytes.
            var _ldr1addr = ctx.R13;
            var _ldr1a = _ldr1addr;
            ctx.R3 = Read32(_ldr1a);
            ctx.R4 = Read32(_ldr1a + 4);
            ctx.R5 = Read32(_ldr1a + 8);
            var ldrWbAddr = Read32(_ldr1a + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldr1a, 4, false);
            ctx.R13 = _ldr1addr + 0x00000010u;
            var jumpTarget = ldrWbAddr;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            // A popped address that is not the caller's is sorted by value. The loop head is
            // re-entered, any other address inside this routine throws JumpError, and anything
            // else goes to IndirectJump and then TailJump with the current R14 and the caller's
            // address.
            if ((jumpTarget & ~1u) != _lr)
            {
                if ((jumpTarget & ~1u) == 0x0207CC62u) // loop back-edge
                    goto L_0207CC62;
                if ((jumpTarget & ~1u) >= 0x0207CC3Eu && (jumpTarget & ~1u) < 0x0207CC76u) // internal jump
                    throw Recomp.JumpError("FUN_0207CC3C", 0x0207CC74u, jumpTarget);
                var lrVal = ctx.R14;  // tail call
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, lrVal, _lr);
            }
            // Sets the Thumb bit (CPSR bit 5) from bit 0 of the return address before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget & 1) << 5), 0xFF);
        }
    } // Original
}
