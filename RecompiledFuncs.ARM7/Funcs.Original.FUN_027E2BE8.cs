/*
 * Saves R3 and LR, calls FUN_037FDC6C twice (first with one pool word in R0, then with the next),
 * and returns with R3 and LR restored. Each call has a resume label, so an unwound run re-enters
 * after the call that set it.
 */
using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E2BE8(RecompContext ctx)
            {
                Recomp.NoteEntry(41823208u);
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume skips the prologue and any calls already made, so the
                // eight-byte frame must still be on the stack for the epilogue to pop.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(41823220u)) goto pending_resume_41823220;
                    if (Recomp.TakePendingResume(41823228u)) goto pending_resume_41823228;
                }
                Scheduler.Cycles += 28;
                Recomp.NoteBlock(ctx, 41823208u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823208u);
                uint r13_4 = ctx.R13; // ADDR:027E2BE8
                uint __loc_22 = r13_4 - 8u;
                // R3 is pushed alongside LR and popped back unchanged.
                Memory.Write32(__loc_22, ctx.R3);
                Memory.Write32(__loc_22 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_22, 2);
                ctx.R13 = r13_4 - 8u;
                // Only R0 is set before each call. The second call therefore gets R1 to R3 as the
                // first call left them.
                ctx.R0 = Loads.Word(41823236u); // Pool(41823236u)
                Scheduler.Cycles += 4;
                ctx.R14 = 41823220u;
                Recomp.PushActiveCall(41823220u);
                Funcs.FUN_037FDC6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823220u)) return;
                pending_resume_41823220: {}
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(41823240u); // Pool(41823240u)
                Scheduler.Cycles += 4;
                ctx.R14 = 41823228u;
                Recomp.PushActiveCall(41823228u);
                Funcs.FUN_037FDC6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823228u)) return;
                pending_resume_41823228: {}
                Scheduler.Cycles += 10;
                uint r13_30 = ctx.R13;
                uint __loc_23 = r13_30;
                ctx.R3 = Memory.Read32(__loc_23);
                ctx.R14 = Memory.Read32(__loc_23 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_23, 2);
                ctx.R13 = r13_30 + 8u;
                // A target inside this routine has no re-entry label and throws JumpError; a
                // target outside becomes an indirect jump followed by a tail jump.
                uint tgt_56304 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt_56304, (tgt_56304 & 1u) != 0u);
                if ((tgt_56304 & 0xFFFFFFFEu) != r14_sv)
                {
                    if ((tgt_56304 & 0xFFFFFFFEu) >= 41823210u && (tgt_56304 & 0xFFFFFFFEu) <= 41823235u) throw Recomp.JumpError("FUN_027E2BE8", 41823232u, tgt_56304);
                    uint retAddr_313 = ctx.R14;
                    Recomp.IndirectJump(ctx, tgt_56304);
                    Recomp.TailJump(ctx, retAddr_313, r14_sv);
                }
                // The Thumb bit is taken from bit 0 of the return address, as in the other
                // routines here.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
