/*
 * Runs a Thumb routine on the emulated ARM9 state in ctx. It spills R0–R3 and a six-word register
 * frame onto the emulated stack. It then makes eight calls in a fixed order, threading results
 * through R0 and passing the caller's R1, a pointer to the spilled arguments after it, the word at
 * offset 0x8C of the incoming R0 object, and the frame bottom between them. Each call site can be
 * stopped by an unwind, and a later pending resume re-enters just after that call, with
 * resumePoint choosing which sections are skipped. The epilogue pops the frame, drops the spill
 * and returns through the saved link value.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B30B4(LibRecomp.RecompContext ctx)
        {
            // Models a flag-setting add: N and Z come from the result, C from unsigned wrap
            // (result < left), and V is set when both operands differ in sign from the result.
            // With right == 0 it acts as a flag-setting move; for example, left 0xFFFFFFFF gives
            // N=1, Z=0, C=0, V=0.
            static uint AddWithFlags(LibRecomp.RecompContext c, uint left, uint right)
            {
                uint result = left + right;
                c.N = (int)result < 0;
                c.Z = result == 0u;
                c.C = result < left;
                c.V = (int)((left ^ result) & (right ^ result)) < 0;
                return result;
            }

            LibRecomp.ARM9.Recomp.NoteEntry(0x020B30B4u);
            // Bit 0 only marks Thumb state, so it is cleared before the comparison with the final
            // jump target.
            uint returnAddress = ctx.R14 & ~1u;

            int resumePoint = 0;
            // The first pending address that matches one of the eight call sites picks where to
            // continue. For example, 0x020B30D0 (the second call) gives 2, which skips the
            // sections holding the first two calls and starts with the setup for the third. With
            // no match, resumePoint stays 0 and the routine runs from the start.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B30C2u)) resumePoint = 1;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B30D0u)) resumePoint = 2;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B30DEu)) resumePoint = 3;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B30EEu)) resumePoint = 4;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B30FCu)) resumePoint = 5;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3106u)) resumePoint = 6;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3110u)) resumePoint = 7;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020B3116u)) resumePoint = 8;
            }

            if (resumePoint == 0)
            {
                // Only the fresh-entry path charges the prologue fetch and checks for due
                // scheduler events; resumed runs skip both.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30A0u, 6, true) + CPUTiming.FetchCycles(0x020B30C0u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020B30B4u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020B30B4u);
                }

                // Spills R0–R3 just below the incoming SP (call it S), so the caller's R1 onward
                // lie contiguously at S-12 and up.
                uint argTop = ctx.R13;
                uint argArea = argTop - 16u;
                Memory.Write32(argArea, ctx.R0);
                Memory.Write32(argArea + 4u, ctx.R1);
                Memory.Write32(argArea + 8u, ctx.R2);
                Memory.Write32(argArea + 12u, ctx.R3);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(argArea, 4, true);
                ctx.R13 = argTop - 16u;

                // Pushes R1–R5 and R14 to S-40. The R1–R3 slots at the frame bottom later serve as
                // a 12-byte area at R13, and the R14 slot is what the epilogue returns through.
                uint frameTop = ctx.R13;
                uint frame = frameTop - 24u;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4u, ctx.R2);
                Memory.Write32(frame + 8u, ctx.R3);
                Memory.Write32(frame + 12u, ctx.R4);
                Memory.Write32(frame + 16u, ctx.R5);
                Memory.Write32(frame + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = frameTop - 24u;

                // R13+0x1C is the 24-byte frame plus 4, which is S-12, the spilled R1. R4 keeps
                // the incoming R0 object pointer for the rest of the routine.
                ctx.R5 = Loads.Word(ctx.R13 + 0x1Cu);
                ctx.R4 = ctx.R0;
                ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
                // The link value is odd (Thumb return), while the even call-site address is the
                // key that TakePendingResume and TryResumeAt match on.
                ctx.R14 = 0x020B30C3u; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B30C2u);
                Funcs.FUN_0200FD20(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee unwound and this call site cannot take the resume, the routine
                // leaves without running the epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B30C2u)) return;
            }

            if (resumePoint <= 1)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30C0u, 7, true);

                // The first call's result plus 0x64 goes to R1, and R0 becomes the word at offset
                // 0x8C of the incoming object.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8Cu;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = AddWithFlags(ctx, ctx.R1, 0x64u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5Cu, true);
                ctx.R14 = 0x020B30D1u; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B30D0u);
                Funcs.FUN_020ABB5C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B30D0u)) return;
            }

            if (resumePoint <= 2)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30C0u, 7, true);

                // Builds a pointer to the spilled arguments after R1: S-12 rounded down to 4
                // (already aligned) plus 4 gives S-8, the spilled R2. R0 is still the previous
                // call's result.
                ctx.R3 = ctx.R13 + 0x1Cu;
                ctx.R2 = 3u;
                ctx.R3 = ctx.R3 & ~ctx.R2;
                ctx.R1 = ctx.R5;
                ctx.R2 = AddWithFlags(ctx, ctx.R3, 4u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F90u, true);
                ctx.R14 = 0x020B30DFu; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B30DEu);
                Funcs.FUN_02002F90(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B30DEu)) return;
            }

            if (resumePoint <= 3)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30C0u, 1, true) + CPUTiming.FetchCycles(0x020B30E0u, 7, true);

                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8Cu;
                // R5 = ~0 = 0xFFFFFFFF, passed here as R1 and in the next call as R2.
                ctx.R5 = 0u;
                ctx.R5 = ~ctx.R5;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5Cu, true);
                ctx.R14 = 0x020B30EFu; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B30EEu);
                Funcs.FUN_020ABB5C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B30EEu)) return;
            }

            if (resumePoint <= 4)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30E0u, 7, true);

                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8Cu;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4Cu, true);
                ctx.R14 = 0x020B30FDu; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B30FCu);
                Funcs.FUN_020A8D4C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B30FCu)) return;
            }

            if (resumePoint <= 5)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B30E0u, 2, true) + CPUTiming.FetchCycles(0x020B3100u, 3, true);

                // From here R5 holds the frame bottom, passed as R0, then R1, then R0 to the last
                // three calls.
                ctx.R5 = ctx.R13;
                ctx.R1 = ctx.R0;
                ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410Cu, true);
                ctx.R14 = 0x020B3107u; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3106u);
                Funcs.FUN_020A410C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3106u)) return;
            }

            if (resumePoint <= 6)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3100u, 5, true);

                // R4 now points 0x38 into the incoming object; the pop below restores R4.
                ctx.R4 = ctx.R4 + 0x38u;
                ctx.R0 = ctx.R4;
                ctx.R1 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
                ctx.R14 = 0x020B3111u; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3110u);
                Funcs.FUN_020A4174(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3110u)) return;
            }

            if (resumePoint <= 7)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3100u, 3, true);

                ctx.R0 = AddWithFlags(ctx, ctx.R5, 0u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
                ctx.R14 = 0x020B3117u; LibRecomp.ARM9.Recomp.PushActiveCall(0x020B3116u);
                Funcs.FUN_020A414C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020B3116u)) return;
            }

            // Pops five words into R1–R5. R1–R3 receive the frame's bottom slots, which were last
            // handed to callees, rather than their values on entry.
            NTRModern.ARM9.Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020B3100u, 4, true);

            uint frameBase = ctx.R13;
            ctx.R1 = Memory.Read32(frameBase);
            ctx.R2 = Memory.Read32(frameBase + 4u);
            ctx.R3 = Memory.Read32(frameBase + 8u);
            ctx.R4 = Memory.Read32(frameBase + 12u);
            ctx.R5 = Memory.Read32(frameBase + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 5, false);
            ctx.R13 = frameBase + 20u;

            // The saved R14 is popped into R3 as the jump target. Another 16 bytes then drop the
            // R0–R3 spill, so R13 ends at S again.
            uint linkSlot = ctx.R13;
            ctx.R3 = Memory.Read32(linkSlot);
            ctx.R13 = linkSlot + 4u;
            ctx.R13 = ctx.R13 + 16u;

            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 0x1u) != 0u);
            // A target other than the caller's return address goes through IndirectJump and then
            // TailJump with the link value current at this point.
            if ((target & ~1u) != returnAddress)
            {
                // The unsigned subtraction tests 0x020B30B6 <= target < 0x020B311E in a single
                // compare, rejecting jumps into this routine's body. The entry 0x020B30B4 instead
                // wraps to 0xFFFFFFFE and passes.
                if ((target & ~1u) - 0x020B30B6u < 0x68u) throw Recomp.JumpError("FUN_020B30B4", 0x020B311Cu, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            // Bit 0 of the return address is copied into the T bit (0x20) of the CPSR.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
