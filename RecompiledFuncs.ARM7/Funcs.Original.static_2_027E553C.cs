/*
 * Calls FUN_027E2F00 with R0 = SP + 36, R1 = SP + 24 and R2 = 3, then dispatches on the halfword
 * at R0 + 4. A value of 0 tail-jumps to static_2_027E55A4, and 7 or 12 increment R4 and tail-jump
 * to FUN_027E559C. Any other value calls FUN_027E57EC when R10 is nonzero or FUN_027E57A8 when it
 * is zero, then calls FUN_027E840C with R0 = 1 if R6 is nonzero, and ends by tail-jumping to
 * FUN_027E5220. The resumePoint counter lets the function re-enter after its calls when a pending
 * resume names one of five addresses.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
    public static partial class Funcs
    {
        public static partial class Original
        {

            // Address: 0x27E553C
            public static void static_2_027E553C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(41833788u);
                uint _returnMask = ctx.R14 & 0xFFFFFFFEu;
                // 0 runs from the top; 1 to 5 continue after the matching call, and each block
                // sets resumePoint to select the next block to run.
                int resumePoint = 0;
                if (Recomp.HasPendingResume)
                {
                    // The checks run in order and the first match wins; 41833880 maps to 5, which
                    // no block tests, so it falls through to the final tail jump.
                    if (Recomp.TakePendingResume(41833804u)) { resumePoint = 1; }
                    else if (Recomp.TakePendingResume(41833856u)) { resumePoint = 2; }
                    else if (Recomp.TakePendingResume(41833860u)) { resumePoint = 3; }
                    else if (Recomp.TakePendingResume(41833864u)) { resumePoint = 4; }
                    else if (Recomp.TakePendingResume(41833880u)) { resumePoint = 5; }
                }

                if (resumePoint == 0)
                {
                    Scheduler.Cycles += 16L;
                    Recomp.NoteBlock(ctx, 41833788u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 41833788u);
                    }

                    ctx.R0 = ctx.R13 + 36u;
                    ctx.R1 = ctx.R13 + 24u;
                    ctx.R2 = 3u;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833804u;
                    Recomp.PushActiveCall(41833804u);
                    FUN_027E2F00(ctx);
                    Recomp.PopActiveCall();
                    // When the callee is unwinding and this return address cannot take the resume,
                    // the function returns without running its remaining blocks.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833804u))
                    {
                        return;
                    }

                    resumePoint = 1;
                }

                if (resumePoint == 1)
                {
                    Scheduler.Cycles += 14L;
                    // R0 is read after FUN_027E2F00 returns, so it holds whatever value that call
                    // left in ctx.
                    ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                    uint task98 = ctx.R1;
                    uint task99 = 0u;
                    uint task100 = task98 - task99;
                    ctx.N = (int)task100 < 0;
                    ctx.Z = task100 == 0u;
                    ctx.C = task98 >= task99;
                    ctx.V = (int)((task98 ^ task99) & (task98 ^ task100)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        uint task114 = ctx.R14;
                        static_2_027E55A4(ctx);
                        Recomp.TailJump(ctx, task114, _returnMask);
                        return;
                    }

                    Scheduler.Cycles += 16L;
                    uint task101 = ctx.R1;
                    uint task102 = 7u;
                    uint task103 = task101 - task102;
                    ctx.N = (int)task103 < 0;
                    ctx.Z = task103 == 0u;
                    ctx.C = task101 >= task102;
                    ctx.V = (int)((task101 ^ task102) & (task101 ^ task103)) < 0;
                    // 12 is compared only when the value is not 7, so Z ends true for 7 or 12:
                    // e.g. 12 fails the first test and matches the second, while 5 fails both.
                    if (!ctx.Z)
                    {
                        uint task104 = ctx.R1;
                        uint task105 = 12u;
                        uint task106 = task104 - task105;
                        ctx.N = (int)task106 < 0;
                        ctx.Z = task106 == 0u;
                        ctx.C = task104 >= task105;
                        ctx.V = (int)((task104 ^ task105) & (task104 ^ task106)) < 0;
                    }

                    if (ctx.Z)
                    {
                        // R4 counts these 7 or 12 results before the jump to FUN_027E559C, which
                        // static_2_027E54E4 reaches with R4 cleared to 0 instead.
                        ctx.R4 = ctx.R4 + 1u;
                    }

                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        uint task115 = ctx.R14;
                        FUN_027E559C(ctx);
                        Recomp.TailJump(ctx, task115, _returnMask);
                        return;
                    }

                    Scheduler.Cycles += 20L;
                    uint task107 = ctx.R10;
                    uint task108 = 0u;
                    uint task109 = task107 - task108;
                    ctx.N = (int)task109 < 0;
                    ctx.Z = task109 == 0u;
                    ctx.C = task107 >= task108;
                    ctx.V = (int)((task107 ^ task108) & (task107 ^ task109)) < 0;
                    // These moves leave the flags alone, so the R10 result still decides the
                    // branch; both callees get R0 = 5, R2 = R9, R3 = R5, with R1 still holding the
                    // halfword.
                    ctx.R2 = ctx.R9;
                    ctx.R0 = 5u;
                    ctx.R3 = ctx.R5;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41833856u;
                        Recomp.PushActiveCall(41833856u);
                        FUN_027E57EC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833856u))
                        {
                            return;
                        }

                        // After FUN_027E57EC, block 2 only charges cycles and moves to 4, so
                        // FUN_027E57A8 is skipped.
                        resumePoint = 2;
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                        // An R10 of zero goes to block 3, which makes the FUN_027E57A8 call; a
                        // resume at 41833860 enters the same block.
                        resumePoint = 3;
                    }
                }

                if (resumePoint == 2)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    resumePoint = 4;
                }

                if (resumePoint == 3)
                {
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    ctx.R14 = 41833864u;
                    Recomp.PushActiveCall(41833864u);
                    FUN_027E57A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833864u))
                    {
                        return;
                    }

                    resumePoint = 4;
                }

                if (resumePoint == 4)
                {
                    Scheduler.Cycles += 8L;
                    uint task110 = ctx.R6;
                    uint task111 = 0u;
                    uint task112 = task110 - task111;
                    ctx.N = (int)task112 < 0;
                    ctx.Z = task112 == 0u;
                    ctx.C = task110 >= task111;
                    ctx.V = (int)((task110 ^ task111) & (task110 ^ task112)) < 0;
                    // A nonzero R6 triggers FUN_027E840C with R0 = 1; zero only charges cycles.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R0 = 1u;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 41833880u;
                        Recomp.PushActiveCall(41833880u);
                        FUN_027E840C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833880u))
                        {
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                    }
                }

                // Every path not ended by an earlier tail jump or return, including resume point
                // 5, reaches here.
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                uint task113 = ctx.R14;
                FUN_027E5220(ctx);
                Recomp.TailJump(ctx, task113, _returnMask);
            }

        }

    }
