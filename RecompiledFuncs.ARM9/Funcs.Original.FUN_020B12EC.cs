/*
 * Performs five calls in a fixed order on the shared RecompContext registers within a 16-byte
 * stack frame that holds R2, R3, R4 and R14. R0 on entry is saved in R4, and FUN_020A50C0 is
 * called with R1 = 2 and R2 pointing at the frame. The frame-base word is then passed as R0 to
 * FUN_02018244, after which FUN_020171C4 and FUN_02017C1C run, and FUN_020A44D4 gets the saved R0
 * back plus the previous R0 in R1. Fetch and jump cycles are added to Scheduler.Cycles at every
 * block. Pending resumes and unwinding permit re-entry after each call, and the epilogue restores
 * registers, sets R0 to 1 and checks the popped return address against the entry R14.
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
            ///    FUN_020B12EC:000
            /// 
            ///  Called:
            ///    020a44d4(), 020a50c0(), 020171c4(), 02017c1c(), 02018244()
            /// </summary>
            /// <param name="ctx">The recompiler context</param>
            public static void FUN_020B12EC(RecompContext ctx)
            {
                Recomp.NoteEntry(34280172);
                // Return address from R14 at entry, with bit 0 cleared. The popped return address
                // is later compared with it to decide between a plain return and a jump.
                uint lastToken = ctx.R14 & 0xFFFFFFFEu;
                // If a resume is pending, the first accepted call-site token jumps straight past
                // that call. This bypasses the event check and the frame push. If nothing is
                // accepted, the function runs from entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34280184)) goto L0;
                    if (Recomp.TakePendingResume(34280190)) goto L1;
                    if (Recomp.TakePendingResume(34280194)) goto L2;
                    if (Recomp.TakePendingResume(34280198)) goto L3;
                    if (Recomp.TakePendingResume(34280206)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34280160, 6, thumb: true);
                Recomp.NoteBlock(ctx, 34280172);
                // This is the only point where pending events are handled, and each later block
                // only adds cycles.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34280172);
                // The four registers go to SP-16 through SP-4 in order R2, R3, R4, R14, and SP is
                // then lowered by 16. The epilogue mirrors these offsets.
                uint sp_16 = ctx.R13;
                uint stage_16 = sp_16 - 16;
                Memory.Write32(stage_16, ctx.R2);
                Memory.Write32(stage_16 + 4, ctx.R3);
                Memory.Write32(stage_16 + 8, ctx.R4);
                Memory.Write32(stage_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16, 4, true);
                ctx.R13 = sp_16 - 16;
                // FUN_020A50C0 receives R1 = 2 and R2 = frame base, the word where R2 was saved.
                ctx.R1 = 2;
                ctx.R2 = ctx.R13;
                // Copies R0 into R4 through an add of zero that sets flags. C and V always end
                // false, and N and Z come from R0; for example, R0 = 0 sets Z. R4 keeps the entry
                // R0 for the last call.
                uint __left_3 = ctx.R0;
                uint __right_3 = (uint)((int)0);
                uint __result_3 = __left_3 + __right_3;
                ctx.N = (int)__result_3 < 0;
                ctx.Z = __result_3 == 0;
                ctx.C = __result_3 < __left_3;
                ctx.V = ((int)((__left_3 ^ __result_3) & (__right_3 ^ __result_3))) < 0;
                ctx.R4 = __result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230464, thumb: true);
                // R14 is 34280184 + 1, so bit 0 is set. After each call, active unwinding that
                // TryResumeAt does not accept for this site ends the function right away.
                ctx.R14 = 34280185;
                Recomp.PushActiveCall(34280184);
                Funcs.FUN_020A50C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280184))
                    return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280160, 3, thumb: true);
                // The frame-base word after the first call, which had that address in R2, is
                // passed as R0 to FUN_02018244.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33653316, thumb: false);
                ctx.R14 = 34280191;
                Recomp.PushActiveCall(34280190);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280190))
                    return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280160, 1, thumb: true) + CPUTiming.FetchCycles(34280192, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33649092, thumb: true);
                ctx.R14 = 34280195;
                Recomp.PushActiveCall(34280194);
                Funcs.FUN_020171C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280194))
                    return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280192, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33651740, thumb: false);
                ctx.R14 = 34280199;
                Recomp.PushActiveCall(34280198);
                Funcs.FUN_02017C1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280198))
                    return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280192, 4, thumb: true);
                // R1 gets the R0 produced by FUN_02017C1C, and R0 is reloaded from R4 with flags.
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
                ctx.R14 = 34280207;
                Recomp.PushActiveCall(34280206);
                Funcs.FUN_020A44D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280206))
                    return;
L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280192, 2, thumb: true);
                // Returns 1 in R0 with N and Z cleared. C and V stay as the last call left them.
                uint __right_7 = (uint)(1);
                ctx.N = (int)__right_7 < 0;
                ctx.Z = __right_7 == 0;
                ctx.R0 = __right_7;
                uint sp_16_0 = ctx.R13;
                uint stage_16_0 = sp_16_0;
                // R2 is popped from the frame base, the word passed out through R2 and read at L0,
                // so it takes the slot's present value.
                ctx.R2 = Memory.Read32(stage_16_0);
                ctx.R3 = Memory.Read32(stage_16_0 + 4);
                ctx.R4 = Memory.Read32(stage_16_0 + 8);
                uint return_29 = Memory.Read32(stage_16_0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16_0, 4, false);
                ctx.R13 = sp_16_0 + 16;
                // Thumb or ARM jump timing is chosen by bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_29, (return_29 & 1) != 0);
                if ((return_29 & 0xFFFFFFFEu) != lastToken)
                {
                    // This is an unsigned range test. For example, a masked 34280184 gives 10,
                    // under 36, and raises the jump error. Anything below 34280174 wraps around
                    // and goes to IndirectJump instead.
                    if (((return_29 & 0xFFFFFFFEu) - 34280174) < 36)
                    {
                        throw Recomp.JumpError("FUN_020B12EC", 34280208, return_29);
                    }
                    // R14 is read before IndirectJump and is passed with lastToken to TailJump.
                    // The CPSR write still follows.
                    uint rt_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_29);
                    Recomp.TailJump(ctx, rt_29, lastToken);
                }
                // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address, and the other
                // bits are preserved.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((return_29 & 1u) << 5), 0xFF);
            }
        }
    }
}
