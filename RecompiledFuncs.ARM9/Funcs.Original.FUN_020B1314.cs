/*
 * Issues five calls in a fixed order through the shared RecompContext registers, with a 16-byte
 * stack frame saving R2, R3, R4 and R14. R4 keeps the incoming R0, and FUN_020A50C0 is passed R1 =
 * 2 and R2 pointing at the frame. The word at the frame base then goes to FUN_02018244 as R0,
 * FUN_0201711C and FUN_02017C1C come next, and FUN_020A44D4 is called with the kept R0 and the
 * prior R0 in R1. Each block adds fetch and jump cycles to Scheduler.Cycles. Resume and unwinding
 * handling lets control come back in after any call, and the epilogue pops the frame, returns 1 in
 * R0 and compares the return address with the entry R14.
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
            ///    FUN_020B1314:000
            /// 
            ///  Called:
            ///    020a44d4(), 020a50c0(), 0201711c(), 02017c1c(), 02018244()
            /// </summary>
            /// <param name="ctx">The recompiler context</param>
            public static void FUN_020B1314(RecompContext ctx)
            {
                Recomp.NoteEntry(34280212);
                // The entry R14 without bit 0. The epilogue takes the plain return path only when
                // the popped return address matches it.
                uint lastToken = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume sends control past the call whose token TakePendingResume
                // accepts first. The event check and the frame push are skipped. Without a match,
                // the function starts from entry.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34280224)) goto L0;
                    if (Recomp.TakePendingResume(34280230)) goto L1;
                    if (Recomp.TakePendingResume(34280234)) goto L2;
                    if (Recomp.TakePendingResume(34280238)) goto L3;
                    if (Recomp.TakePendingResume(34280246)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34280192, 6, thumb: true);
                Recomp.NoteBlock(ctx, 34280212);
                // Pending events are dealt with only at this entry check, and later blocks just
                // add cycles.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34280212);
                // Writes R2, R3, R4 and R14 to SP-16 upward and moves SP down by 16. The epilogue
                // reads the same offsets.
                uint sp_16 = ctx.R13;
                uint stage_16 = sp_16 - 16;
                Memory.Write32(stage_16, ctx.R2);
                Memory.Write32(stage_16 + 4, ctx.R3);
                Memory.Write32(stage_16 + 8, ctx.R4);
                Memory.Write32(stage_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16, 4, true);
                ctx.R13 = sp_16 - 16;
                // The first call takes R1 = 2 and R2 = frame base, the slot holding the saved R2.
                ctx.R1 = 2;
                ctx.R2 = ctx.R13;
                // Moves R0 to R4 by adding zero with flags. C and V are always false, and N and Z
                // mirror R0, so R0 = 0 sets Z. R4 holds the entry R0 until the last call.
                uint __left_3 = ctx.R0;
                uint __right_3 = (uint)((int)0);
                uint __result_3 = __left_3 + __right_3;
                ctx.N = (int)__result_3 < 0;
                ctx.Z = __result_3 == 0;
                ctx.C = __result_3 < __left_3;
                ctx.V = ((int)((__left_3 ^ __result_3) & (__right_3 ^ __result_3))) < 0;
                ctx.R4 = __result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34230464, thumb: true);
                // R14 = 34280224 + 1, so bit 0 is set. If unwinding is active after the call and
                // TryResumeAt refuses this site, the function returns straight away.
                ctx.R14 = 34280225;
                Recomp.PushActiveCall(34280224);
                Funcs.FUN_020A50C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280224))
                    return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280224, 3, thumb: true);
                // R0 for FUN_02018244 is the frame-base word after the first call, which was given
                // its address in R2.
                ctx.R0 = Loads.Word(ctx.R13);
                Scheduler.Cycles += CPUTiming.JumpCycles(33653316, thumb: false);
                ctx.R14 = 34280231;
                Recomp.PushActiveCall(34280230);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280230))
                    return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280224, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33648924, thumb: true);
                ctx.R14 = 34280235;
                Recomp.PushActiveCall(34280234);
                Funcs.FUN_0201711C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280234))
                    return;
L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280224, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33651740, thumb: false);
                ctx.R14 = 34280239;
                Recomp.PushActiveCall(34280238);
                Funcs.FUN_02017C1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280238))
                    return;
L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34280224, 4, thumb: true);
                // R1 receives the R0 from FUN_02017C1C, and R0 is restored from R4 with flags.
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
                ctx.R14 = 34280247;
                Recomp.PushActiveCall(34280246);
                Funcs.FUN_020A44D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34280246))
                    return;
L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34280224, 2, thumb: true);
                // R0 = 1 is the result. N and Z are cleared, and C and V keep their prior values.
                uint __right_7 = (uint)(1);
                ctx.N = (int)__right_7 < 0;
                ctx.Z = __right_7 == 0;
                ctx.R0 = __right_7;
                uint sp_16_0 = ctx.R13;
                uint stage_16_0 = sp_16_0;
                // R2 is reloaded from the frame base, the slot exposed through R2 and read at L0,
                // so it takes that word's current content.
                ctx.R2 = Memory.Read32(stage_16_0);
                ctx.R3 = Memory.Read32(stage_16_0 + 4);
                ctx.R4 = Memory.Read32(stage_16_0 + 8);
                uint return_29 = Memory.Read32(stage_16_0 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stage_16_0, 4, false);
                ctx.R13 = sp_16_0 + 16;
                // Bit 0 of the popped address selects the Thumb timing case.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_29, (return_29 & 1) != 0);
                if ((return_29 & 0xFFFFFFFEu) != lastToken)
                {
                    // This is an unsigned window test. For example, a masked 34280224 gives 10,
                    // below 36, so it throws. Values under 34280214 wrap high and reach
                    // IndirectJump.
                    if (((return_29 & 0xFFFFFFFEu) - 34280214) < 36)
                    {
                        throw Recomp.JumpError("FUN_020B1314", 34280248, return_29);
                    }
                    // R14 is kept from before IndirectJump and passed with lastToken to TailJump.
                    // Execution then continues to the CPSR write.
                    uint rt_29 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_29);
                    Recomp.TailJump(ctx, rt_29, lastToken);
                }
                // CPSR bit 5, the Thumb bit, takes bit 0 of the return address, and every other bit
                // is left as is.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((return_29 & 1u) << 5), 0xFF);
            }
        }
    }
}
