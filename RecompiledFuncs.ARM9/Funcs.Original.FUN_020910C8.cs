/*
 * Runs a guest routine on the RecompContext registers and emulated memory. It scans four 176-byte
 * records starting at a fixed address and counts each record whose byte at offset 6 equals 1 and
 * whose signed halfword at offset 2 is not -1; that count is returned in R0. For the first such
 * record only, it calls FUN_02025A28 with R0 = 13 and R1 = a second fixed base plus the halfword
 * times 112. R4 holds the count and R5 the record index across blocks, and R3–R7 and R14 sit in a
 * 24-byte stack frame until the return. The decimal constants are the guest addresses named in the
 * block labels.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 020910C8
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static void FUN_020910C8(RecompContext ctx)
        {
            Recomp.NoteEntry(34148552);
            // The link register at entry, with bit 0 cleared, marks the normal return; any other
            // return target goes through the dispatch at the end.
            uint resumeAddr = ctx.R14 & ~1u;
            // When a resume is pending, execution continues at the matching block and skips the
            // prologue, so the frame and R4–R7 must already hold their loop values.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34148562))
                    goto block_020910D2;
                if (Recomp.TakePendingResume(34148600))
                    goto block_020910F8;
                if (Recomp.TakePendingResume(34148602))
                    goto block_020910FA;
            }
    // HEADER 020910C8
            Scheduler.Cycles += CPUTiming.FetchCycles(34148544, 5, true);
            Recomp.NoteBlock(ctx, 34148552);
            // Pending scheduler events are serviced at block boundaries once the cycle count
            // reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34148552);
            uint sp = ctx.R13;
            // Pushes R3–R7 and R14 as six words at sp-24 to sp-4, with the lowest register at the
            // lowest address; the pop at the end reads the same layout.
            uint frame = sp - 24;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R6);
            Memory.Write32(frame + 16, ctx.R7);
            Memory.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34148612);
            // R7 and R6 are fixed base addresses read from literal words; R4 (count) and R5
            // (index) both start at zero.
            ctx.R7 = 35261388;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34148616);
            ctx.R6 = 35282664;
            ctx.R4 = 0;
            ctx.R5 = 0;
            block_020910D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34148544, 6, true);
            Recomp.NoteBlock(ctx, 34148562);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34148562);
    // HEADER 020910D2
            ctx.R0 = 176;
            // Record address is R6 + R5*176; for R5 = 2 that is R6 + 352.
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R1 + 6);
            // The record is skipped unless its byte at offset 6 equals 1.
            ctx.Z = ctx.R0 - 1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34148602, true);
                goto block_020910FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34148544, 1, true) + CPUTiming.FetchCycles(34148576, 4, true);
            ctx.R0 = 2;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            // R0 becomes 2 - 3 = 0xFFFFFFFF, so a sign-extended halfword of -1 compares equal and
            // the record is skipped.
            ctx.R0 = ctx.R0 - 3;
            ctx.Z = ctx.R1 - ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34148602, true);
                goto block_020910FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34148576, 2, true);
            // Once R4 is nonzero the call is skipped and only the count grows.
            ctx.Z = ctx.R4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34148600, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34148576, 6, true);
            ctx.R2 = 112;
            // R1 = R7 + halfword*112; a halfword of 5 gives R7 + 560.
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R0 = 13;
            {
                uint a = ctx.R7;
                uint b = ctx.R2;
                var sum = a + b;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < a;
                ctx.V = ((uint)((a ^ sum) & (b ^ sum)) & (uint)(1u << 31)) != 0;
                ctx.R1 = sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            // The return address is block_020910F8 with bit 0 set, so the return continues in
            // Thumb state and the count increment still runs after the call.
            ctx.R14 = 34148601;
            Recomp.PushActiveCall(34148600);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt refuses this return point, the method
            // returns without popping its frame; a later pending resume at this address re-enters
            // at block_020910F8.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34148600)) return;
            }
            block_020910F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34148576, 1, true);
            ctx.R4 = ctx.R4 + 1;
            block_020910FA:
            uint returnAddr, target;
            do
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34148576, 3, true);
            ctx.R5 = ctx.R5 + 1;
            {
                uint a = ctx.R5;
                uint b = 4;
                var diff = (uint)(a - b);
                ctx.N = (int)diff < 0;
                ctx.V = (((a ^ b) & (a ^ diff)) & (uint)(1u << 31)) != 0;
                // N != V is the signed less-than test, so the loop runs for R5 = 0..3 and stops at
                // 4.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34148562, true);
                    goto block_020910D2;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34148608, 2, true);
            {
                // R0 = R4 + 0 with flags set returns the count; two qualifying records give R0 =
                // 2.
                uint a = ctx.R4;
                uint b = 0;
                var sum = (uint)(a + b);
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < a;
                ctx.V = (((a ^ sum) & (b ^ sum)) & (uint)(1u << 31)) != 0;
                ctx.R0 = sum;
            }
            // Pops the six saved words, and the saved R14 becomes the return target.
            sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4);
            ctx.R5 = Memory.Read32(sp + 8);
            ctx.R6 = Memory.Read32(sp + 12);
            ctx.R7 = Memory.Read32(sp + 16);
            returnAddr = Memory.Read32(sp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddr, (returnAddr & 1) != 0);
            // Returning to the entry link register is the normal exit.
            if ((returnAddr & ~1u) == resumeAddr)
                goto block_exit;
            target = returnAddr & ~1u;
            // A return target inside this routine resumes the matching block; block_020910FA
            // repeats through the do-while.
            switch (target)
            {
                case 34148562:
                    goto block_020910D2;
                case 34148600:
                    goto block_020910F8;
            }
            }
            while (target == 34148602);
            // Any other target in 34148554..34148619 is not a block start, so it raises a jump
            // error.
            if ((returnAddr & ~1u) - 34148554u < 66u)
                throw Recomp.JumpError("FUN_020910C8", 34148610, returnAddr);
            var tailLR = ctx.R14;
            // Targets outside the routine run through IndirectJump, then TailJump with the link
            // register held before that jump.
            Recomp.IndirectJump(ctx, returnAddr);
            Recomp.TailJump(ctx, tailLR, resumeAddr);
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
            block_exit:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddr & 1u) << 5), 0xFF);
        }
    }
}
