/*
 * Tests bit R7 of the halfword at R8 + 386, masked by R9, and branches on the result. If the bit
 * is clear it tail-jumps to static_2_027E56B4. If it is set, it builds arguments from R7 and R8,
 * calls FUN_037FE90C, then clears R4 and tail-jumps to FUN_027E559C. A pending resume at 41833780
 * skips straight to that last step.
 */
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
    public static partial class Funcs
    {
        public static partial class Original
        {

            // Address: 0x27E54E4
            public static void static_2_027E54E4(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(41833700u);
                uint _returnMask = ctx.R14 & 0xFFFFFFFEu;
                // 41833780 is the return address given to FUN_037FE90C, so resuming there skips
                // the whole body and continues at the R4 = 0 tail.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41833780u))
                {
                    Scheduler.Cycles += 32L;
                    Recomp.NoteBlock(ctx, 41833700u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 41833700u);
                    }

                    ctx.R0 = 1u;
                    // R11 becomes a one-bit mask chosen by the low byte of R7, e.g. R7 = 3 gives 1
                    // << 3 = 8.
                    ctx.R11 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R7 & 0xFFu);
                    ctx.R0 = ctx.R8 + 256u;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 130u);
                    ctx.R0 = ctx.R0 & ctx.R9;
                    uint task87 = ctx.R11 & ctx.R0;
                    ctx.N = (int)task87 < 0;
                    ctx.Z = task87 == 0u;
                    // N and Z are kept in ctx as well as tested; a nonzero AND means the R7 bit is
                    // set in the masked halfword.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 96L;
                        ctx.R0 = ctx.R7 << 16;
                        ctx.R0 = ctx.R0 >> 16;
                        Memory.Write32(ctx.R13 + 4u, ctx.R0);
                        ctx.R0 = ctx.R8 + 296u;
                        ctx.R1 = ctx.R7 - 1u;
                        ctx.R2 = 6u;
                        Memory.Write32(ctx.R13 + 12u, ctx.R0);
                        Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
                        uint task90 = ctx.R1 * ctx.R2;
                        ctx.R0 = task90;
                        ctx.R1 = Loads.Word(ctx.R13 + 12u);
                        Memory.Write32(ctx.R13 + 16u, ctx.R0);
                        // R0 = R8 + 296 + (R7 - 1) * 6, e.g. R7 = 3 gives R8 + 308, and R7 = 0
                        // wraps to R8 + 290; the product is also stored at SP + 16, and R1 points
                        // at SP + 24.
                        ctx.R0 = ctx.R1 + ctx.R0;
                        ctx.R1 = ctx.R13 + 24u;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 41833780u;
                        Recomp.PushActiveCall(41833780u);
                        FUN_037FE90C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41833780u))
                        {
                            return;
                        }
                    }
                    else
                    {
                        Scheduler.Cycles += 22L;
                        uint task88 = ctx.R14;
                        static_2_027E56B4(ctx);
                        Recomp.TailJump(ctx, task88, _returnMask);
                        return;
                    }
                }

                Scheduler.Cycles += 8L;
                ctx.R4 = 0u;
                Scheduler.Cycles += 22L;
                uint task94 = ctx.R14;
                FUN_027E559C(ctx);
                Recomp.TailJump(ctx, task94, _returnMask);
            }

        }

    }
