/*
 * Chains five calls in a fixed order over the shared RecompContext registers, using a 16-byte
 * stack frame that saves R2, R3, R4 and R14. The entry R0 is kept in R4, and FUN_020A50C0 receives
 * R1 = 2 and R2 pointing at the frame. The word at the frame base is then loaded as R0 for
 * FUN_02018244, followed by FUN_020171BC and FUN_02017C1C, and FUN_020A44D4 receives the kept
 * value in R0 and the prior R0 in R1. Every block charges fetch and jump cycles to
 * Scheduler.Cycles. Resume and unwinding checks allow re-entry after each call, and the epilogue
 * pops the registers, returns 1 in R0 and checks the popped return address against the entry R14.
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
            ///    FUN_020B12C4:000
            /// 
            ///  Called:
            ///    020a44d4(), 020a50c0(), 020171bc(), 02017c1c(), 02018244()
            /// </summary>
            /// <param name="ctx">The recompiler context</param>
            public static void FUN_020B12C4(RecompContext ctx)
            {
                Recomp.NoteEntry(34280132);
                // The entry R14 with bit 0 masked off. It is the reference for the epilogue, where
                // a popped return address that differs from it takes the jump path.
                uint lastToken = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending, control goes to the label after the first call site whose
                // token TakePendingResume accepts. The event check and the frame push are skipped.
                // With no match, execution starts from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34280144)) goto L0;
                    if (Recomp.TakePendingResume(34280150)) goto L1;
                    if (Recomp.TakePendingResume(34280154)) goto L2;
                    if (Recomp.TakePendingResume(34280158)) goto L3;
                    if (Recomp.TakePendingResume(34280166)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34280128, 6, thumb: true);
                Recomp.NoteBlock(ctx, 34280132);
                // Events are serviced only here at entry, and the later blocks just accumulate
                // cycles.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34280132);
                // Stores R2, R3, R4 and R14 at SP-16, SP-12, SP-8 and SP-4, then drops SP by 16.
                // The epilogue reads these offsets back in the same order.
                uint sp_16 = ctx.R13;
                uint stage_16 = sp_16 - 16;
                Memory.Write32(stage_16, ctx.R2);
                Memory.Write32(stage_16 + 4, ctx.R3);
                Memory.Write32(stage_16 + 8, ctx.R4);
                Memory.Write32(stage_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16, 4, true);
                ctx.R13 = sp_16 - 16;
                // Arguments for FUN_020A50C0 are R1 = 2 and R2 set to the frame base, the slot
                // that holds the saved R2.
                ctx.R1 = 2;
                ctx.R2 = ctx.R13;
                // R4 = R0 + 0, which updates the flags. With a zero operand, C and V are always
                // false, and N and Z reflect R0; for example, R0 = 0 gives Z true. R4 holds the
                // entry R0 until the last call.
                uint __left_3 = ctx.R0;
                uint __right_3 = (uint)((int)0);
                uint __result_3 = __left_3 + __right_3;
                ctx.N = (int)__result_3 < 0;
                ctx.Z = __result_3 == 0;
                ctx.C = __result_3 < __left_3;
                ctx.V = ((int)((__left_3 ^ __result_3) & (__right_3 ^ __result_3))) < 0;
                ctx.R4 = __result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230464, thumb: true);
                // Site token 34280144 plus one gives bit 0 set in R14. After the call, if
                // unwinding is active and TryResumeAt does not claim this site, the function
                // returns immediately.
                ctx.R14 = 34280145;
                Recomp.PushActiveCall(34280144);
                Funcs.FUN_020A50C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280144))
                    return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280128, 3, thumb: true);
                // R0 for FUN_02018244 is the frame-base word as it stands after the first call,
                // which had the slot's address in R2.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33653316, thumb: false);
                ctx.R14 = 34280151;
                Recomp.PushActiveCall(34280150);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280150))
                    return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280128, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33649084, thumb: true);
                ctx.R14 = 34280155;
                Recomp.PushActiveCall(34280154);
                Funcs.FUN_020171BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280154))
                    return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280128, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33651740, thumb: false);
                ctx.R14 = 34280159;
                Recomp.PushActiveCall(34280158);
                Funcs.FUN_02017C1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280158))
                    return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280128, 1, thumb: true) + CPUTiming.FetchCycles(34280160, 3, thumb: true);
                // R1 takes the R0 that FUN_02017C1C returned, and R0 is restored from R4 with
                // flags.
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
                ctx.R14 = 34280167;
                Recomp.PushActiveCall(34280166);
                Funcs.FUN_020A44D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280166))
                    return;
L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280160, 2, thumb: true);
                // Sets R0 = 1 as the result, clearing N and Z. C and V are left as the previous
                // call set them.
                uint __right_7 = (uint)(1);
                ctx.N = (int)__right_7 < 0;
                ctx.Z = __right_7 == 0;
                ctx.R0 = __right_7;
                uint sp_16_0 = ctx.R13;
                uint stage_16_0 = sp_16_0;
                // R2 comes back from the frame base, the slot exposed through R2 and read at L0,
                // so it gets whatever that word now holds.
                ctx.R2 = Memory.Read32(stage_16_0);
                ctx.R3 = Memory.Read32(stage_16_0 + 4);
                ctx.R4 = Memory.Read32(stage_16_0 + 8);
                uint return_29 = Memory.Read32(stage_16_0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16_0, 4, false);
                ctx.R13 = sp_16_0 + 16;
                // Bit 0 of the popped address decides whether Thumb jump timing is charged.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_29, (return_29 & 1) != 0);
                if ((return_29 & 0xFFFFFFFEu) != lastToken)
                {
                    // The unsigned subtraction tests a window. For example, a masked 34280144
                    // yields 10, below 36, so it throws. Values under 34280134 wrap to large
                    // numbers and fall through to IndirectJump.
                    if (((return_29 & 0xFFFFFFFEu) - 34280134) < 36)
                    {
                        throw Recomp.JumpError("FUN_020B12C4", 34280168, return_29);
                    }
                    // R14 is saved before IndirectJump runs and goes with lastToken to TailJump.
                    // Control then reaches the CPSR write below.
                    uint rt_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_29);
                    Recomp.TailJump(ctx, rt_29, lastToken);
                }
                // Bit 5 of CPSR, the Thumb bit, takes bit 0 of the return address, and the rest of
                // CPSR is unchanged.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((return_29 & 1u) << 5), 0xFF);
            }
        }
    }
}
