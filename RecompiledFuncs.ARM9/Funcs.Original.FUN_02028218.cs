/*
 * Recompiled routine that saves R1–R5 and the link register in a 24-byte stack frame, then makes
 * five calls in a fixed order with constant arguments, writing one word to a fixed address between
 * the first two. R4 and R5 hold the constants 1 and 0 that seed the arguments, and R4 becomes
 * 32767 for the last two calls. Each call site registers its return address, so an unwinding run
 * can resume at the matching label. Cycle counts are charged to the shared scheduler as blocks
 * run. The epilogue restores the frame and returns, or jumps onward when the saved return address
 * differs from the entry one.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02028218(RecompContext ctx)
        {
            Recomp.NoteEntry(33718808);
            // The caller's return address with the Thumb bit cleared, compared at exit against the
            // popped one to detect a changed return target.
            var entryTnC = ctx.R14 & 0xFFFFFFFEu;
            // On resume, control jumps straight past the call whose return address is pending,
            // skipping the prologue and earlier calls, so the frame and registers must already be
            // in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33718840)) goto L0;
                if (Recomp.TakePendingResume(33718860)) goto L1;
                if (Recomp.TakePendingResume(33718892)) goto L2;
                if (Recomp.TakePendingResume(33718912)) goto L3;
                if (Recomp.TakePendingResume(33718928)) goto L4;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33718784u, 2, false) + CPUTiming.FetchCycles(33718816u, 6, false));
            Recomp.NoteBlock(ctx, 33718808);
            // Events run once the charged cycles reach the next scheduled event, before any memory
            // is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33718808);
            var _old_r13_SkK = ctx.R13;
            var _new_r13_SkK = _old_r13_SkK - 24u;
            // The slots at SP and SP+4 are overwritten later with 31 and 0 as stack arguments, so
            // R1 and R2 are restored as those values rather than the caller's.
            Memory.Write32(_new_r13_SkK, ctx.R1);
            Memory.Write32(_new_r13_SkK + 4u, ctx.R2);
            Memory.Write32(_new_r13_SkK + 8u, ctx.R3);
            Memory.Write32(_new_r13_SkK + 12u, ctx.R4);
            Memory.Write32(_new_r13_SkK + 16u, ctx.R5);
            Memory.Write32(_new_r13_SkK + 20u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_new_r13_SkK, 6, true);
            ctx.R13 = _old_r13_SkK - 24u;
            ctx.R5 = 0u;
            ctx.R4 = 1u;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            ctx.R3 = ctx.R5;
            ctx.R2 = 10u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33561324u, true);
            ctx.R14 = 33718840u;
            Recomp.PushActiveCall(33718840);
            FUN_02001AEC(ctx);
            // If an unwind is in progress and cannot resume at this call's return address, the
            // function exits without running the rest.
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33718840)) return;
        L0: ;
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33718816u, 2, false) + CPUTiming.FetchCycles(33718848u, 3, false));
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33718932u);
            ctx.R1 = 67109720u;
            // With R4 = 1 this is 2064383, stored as a word at the address in R1.
            ctx.R2 = 2064384u - ctx.R4;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33718936u);
            ctx.R0 = 34482968u;
            Memory.Write32(ctx.R1, ctx.R2);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33561464u, true);
            ctx.R14 = 33718860u;
            Recomp.PushActiveCall(33718860);
            FUN_02001B78(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33718860)) return;
        L1: ;
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33718848u, 5, false) + CPUTiming.FetchCycles(33718880u, 3, false));
            ctx.R0 = 31u;
            // 31 and 0 at SP and SP+4 are stack arguments for FUN_0201C8AC alongside R0–R3.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R3 = ctx.R5;
            ctx.R2 = 3u;
            Memory.Write32(ctx.R13 + 4u, ctx.R5);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33671340u, true);
            ctx.R14 = 33718892u;
            Recomp.PushActiveCall(33718892);
            FUN_0201C8AC(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33718892)) return;
        L2: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33718880u, 5, false);
            // Subtracting the 1 in R4 gives 32767, passed as R0 and R1 here and read again from R4
            // for the next call.
            ctx.R4 = 32768u - ctx.R4;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33671276u, true);
            ctx.R14 = 33718912u;
            Recomp.PushActiveCall(33718912);
            FUN_0201C86C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33718912)) return;
        L3: ;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33718912u, 4, false);
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33671308u, true);
            ctx.R14 = 33718928u;
            Recomp.PushActiveCall(33718928);
            FUN_0201C88C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33718928)) return;
        L4: ;
            Scheduler.Cycles += (long)(1u + CPUTiming.FetchCycles(33718912u, 1, false));
            var _r13_669 = ctx.R13;
            var _addr_670 = _r13_669;
            ctx.R1 = Memory.Read32(_addr_670);
            ctx.R2 = Memory.Read32(_addr_670 + 4u);
            ctx.R3 = Memory.Read32(_addr_670 + 8u);
            ctx.R4 = Memory.Read32(_addr_670 + 12u);
            ctx.R5 = Memory.Read32(_addr_670 + 16u);
            var _tnC = Memory.Read32(_addr_670 + 20u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr_670, 6, false);
            // The frame is released by the same 24 bytes, leaving SP as it was on entry.
            ctx.R13 = _r13_669 + 24u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(_tnC, (_tnC & 1u) != 0u);
            if ((_tnC & ~1u) != entryTnC)
            {
                // Unsigned wraparound makes this one test for 33718810 <= address < 33718940. For
                // example, 33718900 - 33718810 = 90 < 130 throws, while an address below 33718810
                // wraps to a huge value and goes to the indirect jump.
                if ((_tnC & ~1u) - 33718810u < 130u) throw Recomp.JumpError("FUN_02028218", 33718928, _tnC);
                // Any other target is reached by an indirect jump, then TailJump continues with
                // the LR saved before it and the entry address.
                var _retTnC = ctx.R14;
                Recomp.IndirectJump(ctx, _tnC);
                Recomp.TailJump(ctx, _retTnC, entryTnC);
            }
            // Bit 0 of the return address sets CPSR bit 5, returning in Thumb or ARM state to match
            // the caller.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_tnC & 1u) << 5, 0x000000FF);
            // FUNCTION_END
        }
    }
}
