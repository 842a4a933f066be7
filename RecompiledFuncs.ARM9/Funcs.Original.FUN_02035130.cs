/*
 * Calls FUN_020A532C with the R0 argument, then builds a 16-byte stack block holding two copies of
 * the pair (result, argument) at offsets 0/4 and 8/12. It then calls FUN_02034FD4 with the block's
 * address in R0 and 1 in R1, and puts 0 in R0 before its epilogue. A pending resume jumps to the
 * label after either call, and after each call an unwind that cannot resume here returns at once.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02035130(RecompContext ctx)
        {
            NoteEntry(33771824u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume)
            {
                if (TakePendingResume(33771834u)) goto R_0203513A;
                if (TakePendingResume(33771852u)) goto R_0203514C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33771808u, 5, true);
            NoteBlock(ctx, 33771824u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33771824u);
            // push {r4,r14}
            {
            // push {r4,r14} followed by sub sp,#16 places R4 and the return address above the
            // 16-byte block that FUN_02034FD4 receives.
            uint eab1 = ctx.R13;
            uint eab2 = eab1 - 8u;
            Memory.Write32(eab2, ctx.R4);
            Memory.Write32(eab2 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eab2, 2, true);
            ctx.R13 = eab1 - 8u;
            }
            {
            uint eab4 = ctx.R13;
            uint eab5 = 16u;
            ctx.R13 = eab4 - eab5;
            }
            {
            // R4 keeps the argument across FUN_020A532C so it can be stored into the block
            // afterwards.
            uint eab6 = ctx.R0;
            uint eab7 = 0u;
            uint eab8 = eab6 + eab7;
            ctx.N = (int)eab8 < 0;
            ctx.Z = eab8 == 0;
            ctx.C = eab8 < eab6;
            ctx.V = (int)((eab6 ^ eab8) & (eab7 ^ eab8)) < 0;
            ctx.R4 = eab8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33771835u;
            PushActiveCall(33771834u);
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771834u)) return;
        R_0203513A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33771808u, 3, true) + CPUTiming.FetchCycles(33771840u, 6, true);
            // R1 briefly holds sp and is copied to R0, so FUN_02034FD4 receives the block address
            // in R0, while R1 is then set to 1.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            {
            uint eab9 = ctx.R1;
            uint eaba = 0u;
            uint eabb = eab9 + eaba;
            ctx.C = eabb < eab9;
            ctx.V = (int)((eab9 ^ eabb) & (eaba ^ eabb)) < 0;
            ctx.R0 = eabb;
            }
            {
            uint eabc = 1u;
            ctx.N = (int)eabc < 0;
            ctx.Z = eabc == 0;
            ctx.R1 = eabc;
            }
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33771476u, true);
            ctx.R14 = 33771853u;
            PushActiveCall(33771852u);
            Funcs.FUN_02034FD4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33771852u)) return;
        R_0203514C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33771840u, 3, true);
            // R0 = 0 is the return value, and the flags are set from it before the frame is
            // removed.
            uint eabf = 0u;
            ctx.N = (int)eabf < 0;
            ctx.Z = eabf == 0;
            ctx.R0 = eabf;
            ctx.R13 = ctx.R13 + 16u;
            uint eac3 = ctx.R13;
            uint eac4 = eac3;
            ctx.R4 = Memory.Read32(eac4);
            uint eac5 = Memory.Read32(eac4 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eac4, 2, false);
            ctx.R13 = eac3 + 8u;
            // pop {r4,pc}
            {
            Scheduler.Cycles += CPUTiming.JumpCycles(eac5, (eac5 & 1u) != 0);
            // With no labels to continue at, a popped address other than the return target either
            // lies inside this function (33771826 to 33771857), which throws, or is handed to
            // IndirectJump and TailJump.
            if ((eac5 & 0xFFFFFFFEu) != returnTarget)
            {
            if ((eac5 & 0xFFFFFFFEu) - 33771826u < 32u)
            {
            throw JumpError("FUN_02035130", 33771856u, eac5);
            }
            var target_R14 = ctx.R14;
            IndirectJump(ctx, eac5);
            TailJump(ctx, target_R14, returnTarget);
            }
            }
            // The T bit follows bit 0 of the return address so the caller resumes in its own
            // instruction set.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((eac5 & 1u) << 5), 0xFF);
        }
    }
}
