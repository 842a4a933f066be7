/*
 * Emulates a short ARM9 routine that loads the constant 0x02133758 into R0 and returns through
 * R14, adding fetch, load and jump cycles to the scheduler and servicing any due events before the
 * load.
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
            public static void FUN_02056C6C(RecompContext ctx)
            {
                NoteEntry(0x02056C6C);

                // The caller's return address with the Thumb bit cleared. A jump to any other
                // target is not a plain return and goes to the indirect or tail jump path.
                uint return_target_chk = ctx.R14 & ~1U;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02056C60, 2, true);
                NoteBlock(ctx, 0x02056C6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02056C6C);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02056C70);
                ctx.R0 = 0x02133758;
                uint jmp_save1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jmp_save1, (jmp_save1 & 1) == 1);
                if ((jmp_save1 & ~1U) != return_target_chk)
                {
                    // The unsigned subtraction makes one comparison cover 0x02056C6E through
                    // 0x02056C73. Targets inside this routine cannot be followed, so they raise an
                    // error.
                    if ((jmp_save1 & ~1U) - 0x02056C6E < 6)
                    {
                        throw JumpError("FUN_02056C6C", 0x02056C6E, jmp_save1);
                    }

                    uint tail_jmp_save = ctx.R14;
                    IndirectJump(ctx, jmp_save1);
                    // If execution reaches here, this was a tail call.
                    TailJump(ctx, tail_jmp_save, return_target_chk);
                }
                // As with an ARM BX, bit 0 of the return address sets or clears CPSR bit 5, which
                // selects Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
