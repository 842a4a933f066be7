/*
 * Runs five calls in a fixed order on the shared RecompContext registers, inside a 16-byte stack
 * frame that saves R2, R3, R4 and R14. The incoming R0 is parked in R4, and FUN_020A50C0 gets R1 =
 * 2 and R2 pointing at the frame. The frame-base word then becomes R0 for FUN_02018244, followed
 * by FUN_02017194 and FUN_02017C1C, and FUN_020A44D4 gets the parked value in R0 and the previous
 * R0 in R1. Each block adds fetch and jump cycles to Scheduler.Cycles. Pending resumes and
 * unwinding let control re-enter after any call, and the epilogue restores the registers, returns
 * 1 in R0 and compares the popped return address with the caller's R14.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using RecompiledFuncs.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            ///  Entry points:
            ///    FUN_020B129C:000
            /// 
            ///  Called:
            ///    020a44d4(), 020a50c0(), 02017194(), 02017c1c(), 02018244()
            /// </summary>
            /// <param name="ctx">The recompiler context</param>
            public static void FUN_020B129C(RecompContext ctx)
            {
                Recomp.NoteEntry(34280092);
                // The caller's return address with bit 0 cleared. The epilogue compares the return
                // address popped from the frame with it, and only a mismatch leaves the plain
                // return path.
                uint lastToken = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the first call-site token that TakePendingResume
                // accepts jumps to the label just after that call. This skips the event check and
                // the frame push. If no token matches, entry runs normally.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34280104)) goto L0;
                    if (Recomp.TakePendingResume(34280110)) goto L1;
                    if (Recomp.TakePendingResume(34280114)) goto L2;
                    if (Recomp.TakePendingResume(34280118)) goto L3;
                    if (Recomp.TakePendingResume(34280126)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34280064, 2, thumb: true) + CPUTiming.FetchCycles(34280096, 4, thumb: true);
                Recomp.NoteBlock(ctx, 34280092);
                // Scheduler events are handled only at this entry check. The blocks after each
                // call add cycles without looking at NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34280092);
                // Pushes R2, R3, R4 and R14 upward from SP-16, then lowers SP by 16. The epilogue
                // reads the same four offsets back.
                uint sp_16 = ctx.R13;
                uint stage_16 = sp_16 - 16;
                Memory.Write32(stage_16, ctx.R2);
                Memory.Write32(stage_16 + 4, ctx.R3);
                Memory.Write32(stage_16 + 8, ctx.R4);
                Memory.Write32(stage_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16, 4, true);
                ctx.R13 = sp_16 - 16;
                // The first call gets R1 = 2 and R2 pointing at the frame base, which is the word
                // holding the saved R2.
                ctx.R1 = 2;
                ctx.R2 = ctx.R13;
                // R4 = R0 + 0 with flags set. C and V always come out false, and N and Z follow
                // R0, so R0 = 0 sets Z. R4 carries the incoming R0 through to the last call.
                uint __left_3 = ctx.R0;
                uint __right_3 = (uint)((int)0);
                uint __result_3 = __left_3 + __right_3;
                ctx.N = (int)__result_3 < 0;
                ctx.Z = __result_3 == 0;
                ctx.C = __result_3 < __left_3;
                ctx.V = ((int)((__left_3 ^ __result_3) & (__right_3 ^ __result_3))) < 0;
                ctx.R4 = __result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230464, thumb: true);
                // The return value is the site token plus one (34280104 + 1), which sets bit 0. If
                // unwinding is under way after the call and TryResumeAt rejects this site, the
                // function returns at once.
                ctx.R14 = 34280105;
                Recomp.PushActiveCall(34280104);
                Funcs.FUN_020A50C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280104))
                    return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280096, 3, thumb: true);
                // Takes the word at the frame base, which the first call could reach through R2,
                // as R0 for FUN_02018244.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33653316, thumb: false);
                ctx.R14 = 34280111;
                Recomp.PushActiveCall(34280110);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280110))
                    return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280096, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33649044, thumb: true);
                ctx.R14 = 34280115;
                Recomp.PushActiveCall(34280114);
                Funcs.FUN_02017194(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280114))
                    return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280096, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33651740, thumb: false);
                ctx.R14 = 34280119;
                Recomp.PushActiveCall(34280118);
                Funcs.FUN_02017C1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280118))
                    return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280096, 4, thumb: true);
                // R1 gets the R0 left by FUN_02017C1C, and R0 gets the incoming value back from
                // R4, with flags set the same way as at entry.
                ctx.R1 = ctx.R0;
                uint __left_6 = ctx.R4;
                uint __right_6 = (uint)((int)0);
                uint __result_6 = __left_6 + __right_6;
                ctx.N = (int)__result_6 < 0;
                ctx.Z = __result_6 == 0;
                ctx.C = __result_6 < __left_6;
                ctx.V = ((int)((__left_6 ^ __result_6) & (__right_6 ^ __result_6))) < 0;
                ctx.R0 = __result_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227412, thumb: true);
                ctx.R14 = 34280127;
                Recomp.PushActiveCall(34280126);
                Funcs.FUN_020A44D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280126))
                    return;
L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280096, 1, thumb: true) + CPUTiming.FetchCycles(34280128, 1, thumb: true);
                // The result is 1 in R0. N and Z are cleared, and C and V keep whatever the last
                // call left.
                uint __right_7 = (uint)(1);
                ctx.N = (int)__right_7 < 0;
                ctx.Z = __right_7 == 0;
                ctx.R0 = __right_7;
                uint sp_16_0 = ctx.R13;
                uint stage_16_0 = sp_16_0;
                // R2 is reloaded from the frame base, the same slot handed out through R2 and read
                // at L0, so it takes that slot's current value.
                ctx.R2 = Memory.Read32(stage_16_0);
                ctx.R3 = Memory.Read32(stage_16_0 + 4);
                ctx.R4 = Memory.Read32(stage_16_0 + 8);
                uint return_29 = Memory.Read32(stage_16_0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16_0, 4, false);
                ctx.R13 = sp_16_0 + 16;
                // Bit 0 of the popped return address selects Thumb timing for the jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_29, (return_29 & 1) != 0);
                if ((return_29 & 0xFFFFFFFEu) != lastToken)
                {
                    // This is an unsigned window check. For example, a masked 34280104 gives 10,
                    // which is under 36, so it throws. Anything below 34280094 wraps to a huge
                    // value and goes on to IndirectJump.
                    if (((return_29 & 0xFFFFFFFEu) - 34280094) < 36)
                    {
                        throw Recomp.JumpError("FUN_020B129C", 34280128, return_29);
                    }
                    // R14 is captured before IndirectJump and passed with lastToken to TailJump.
                    // The CPSR write below still runs afterwards.
                    uint rt_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_29);
                    Recomp.TailJump(ctx, rt_29, lastToken);
                }
                // Bit 0 of the return address goes into CPSR bit 5, the Thumb bit, and the other
                // bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((return_29 & 1u) << 5), 0xFF);
            }
        }
    }
}
