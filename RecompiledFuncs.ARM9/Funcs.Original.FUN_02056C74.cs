/*
 * Emulates an ARM9 routine that saves R3 and R14 on the stack, calls FUN_020A532C and then
 * FUN_02053064, sets R0 to 1 with matching N and Z flags, restores the saved pair and returns.
 * Each call is wrapped by PushActiveCall and PopActiveCall with its return site, so an unwind can
 * resume execution just after that call. When a resume is pending for one of the two sites, the
 * steps already done are skipped. Cycles are charged to the scheduler throughout.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02056C74(RecompContext ctx)
            {
                NoteEntry(0x02056C74);

                uint return_target_chk = ctx.R14 & ~1U;

                // 0 runs from the start, 1 resumes after the first call (site 0x02056C7A), and 2
                // resumes after the second (site 0x02056C7E).
                int resume_point = 0;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02056C7A)) resume_point = 1;
                    else if (TakePendingResume(0x02056C7E)) resume_point = 2;
                }
                if (resume_point == 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02056C60, 3, true);
                    NoteBlock(ctx, 0x02056C74);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 0x02056C74);
                    }
                    // Pushes a two-word frame with R3 at SP-8 and the return address at SP-4, then
                    // lowers SP by 8. The epilogue pops these same slots.
                    uint r15_save2 = ctx.R13;
                    uint at_save2 = unchecked((r15_save2 - 8));
                    Memory.Write32(at_save2, ctx.R3);
                    Memory.Write32(at_save2 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(at_save2, 2, true);
                    ctx.R13 = r15_save2 - 8;

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                    // The resume address with bit 0 set, so the callee returns in Thumb state.
                    ctx.R14 = 0x02056C7B;
                    PushActiveCall(0x02056C7A);
                    FUN_020A532C(ctx);
                    PopActiveCall();
                    // While unwinding, execution continues only if this call site is the resume
                    // target. Otherwise the routine returns without running its remaining steps.
                    if (IsUnwinding && !TryResumeAt(0x02056C7A))
                    {
                        return;
                    }
                }
                // Runs both on a fresh entry and when resuming after the first call.
                if (resume_point <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02056C60, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02053064, true);
                    ctx.R14 = 0x02056C7F;
                    PushActiveCall(0x02056C7E);
                    FUN_02053064(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x02056C7E))
                    {
                        return;
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02056C60, 1, true) + CPUTiming.FetchCycles(0x02056C80, 1, true);
                // The result is 1, so N and Z both end up clear.
                uint v0sb_beq = 1;
                ctx.N = (v0sb_beq & 0x80000000U) != 0;
                ctx.Z = v0sb_beq == 0;
                ctx.R0 = v0sb_beq;
                uint r15_save3 = ctx.R13;
                uint sp13_p3 = r15_save3;
                // Pops R3 and the saved return address and raises SP by 8, undoing the entry push.
                ctx.R3 = Memory.Read32(sp13_p3);
                uint sp14_p3 = Memory.Read32(sp13_p3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp13_p3, 2, false);
                ctx.R13 = r15_save3 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp14_p3, (sp14_p3 & 1) == 1);
                if ((sp14_p3 & ~1U) != return_target_chk)
                {
                    // Covers targets 0x02056C76 through 0x02056C81, which lie inside this routine.
                    // These raise an error instead of being followed.
                    if ((sp14_p3 & ~1U) - 0x02056C76 < 12)
                    {
                        throw JumpError("FUN_02056C74", 0x02056C80, sp14_p3);
                    }

                    uint tail_jmp_save = ctx.R14;
                    IndirectJump(ctx, sp14_p3);
                    // If execution reaches here, this was a tail call.
                    TailJump(ctx, tail_jmp_save, return_target_chk);
                }
                // Bit 0 of the popped address selects ARM or Thumb state through CPSR bit 5.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((sp14_p3 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
